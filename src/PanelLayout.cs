using System.Drawing;
using System.Windows.Forms;
using Pelratix.Windows.Forms;

/// <summary>
/// Builds the layout the section and item panels share: a title over a table of labelled rows
/// (caption, input, optional second input).
/// </summary>
internal static class PanelLayout
{
    /// <summary>
    /// Gives the panel its title and returns the empty table that fills the rest of it.
    /// </summary>
    internal static TableLayoutPanel Init(UserControl panel, string name, string title)
    {
        TableLayoutPanel table = new TableLayoutPanel();
        table.AutoScroll = true;
        table.ColumnCount = 3;
        table.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
        table.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
        table.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
        table.Dock = DockStyle.Fill;
        table.Name = "tlpMain";

        Label lblTitle = new Label();
        lblTitle.BackColor = Color.Silver;
        lblTitle.Dock = DockStyle.Top;
        lblTitle.Font = new Font(panel.Font.FontFamily, 15.75F, FontStyle.Bold);
        lblTitle.Name = "lblTitle";
        lblTitle.Size = new Size(213, 28);
        lblTitle.Text = title;
        lblTitle.TextAlign = ContentAlignment.MiddleCenter;

        panel.AutoScaleMode = AutoScaleMode.Font;
        panel.Name = name;
        panel.Controls.Add(table);
        panel.Controls.Add(lblTitle);
        return table;
    }

    /// <summary>
    /// Adds a row of the caption and the controls; the row is shown only when visible is set.
    /// The label is named after the first control ("nudWidth" gives "lblWidth").
    /// </summary>
    internal static Label AddRow(TableLayoutPanel table, string caption, bool visible, params Control[] controls)
    {
        int row = table.RowCount++;
        table.RowStyles.Add(new RowStyle(SizeType.AutoSize));
        Label label = new Label();
        label.Anchor = AnchorStyles.Right;
        label.AutoSize = true;
        label.Name = "lbl" + controls[0].Name.TrimStart("abcdefghijklmnopqrstuvwxyz".ToCharArray());
        label.Text = caption;
        label.Visible = visible;
        table.Controls.Add(label, 0, row);
        for (int i = 0; i < controls.Length; i++)
        {
            controls[i].Visible = visible;
            table.Controls.Add(controls[i], i + 1, row);
        }
        return label;
    }

    internal static ExNumericUpDown Number(string name, decimal maximum)
    {
        ExNumericUpDown box = new ExNumericUpDown();
        box.Maximum = maximum;
        box.Name = name;
        box.Size = new Size(100, 21);
        return box;
    }

    internal static CheckBox Check(string name)
    {
        CheckBox box = new CheckBox();
        box.AutoSize = true;
        box.Name = name;
        return box;
    }

    internal static ComboBox Choice(string name)
    {
        ComboBox box = new ComboBox();
        box.DropDownStyle = ComboBoxStyle.DropDownList;
        box.Name = name;
        box.Size = new Size(160, 20);
        return box;
    }

    internal static TextBox Text(string name)
    {
        TextBox box = new TextBox();
        box.Name = name;
        box.Size = new Size(160, 21);
        return box;
    }

    /// <summary>
    /// A read-only box for a value that is not edited here.
    /// </summary>
    internal static TextBox Value(string name)
    {
        TextBox box = Text(name);
        box.ReadOnly = true;
        return box;
    }
}
