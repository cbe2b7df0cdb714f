using System;
using System.Collections.Generic;
using System.Windows.Forms;

/// <summary>
/// The short messages: one text box per message slot.
/// </summary>
public sealed class TextListPanel : UserControl
{
    private Project project;
    private Board messages;
    private TableLayoutPanel tlpMain;
    private List<TextBox> textBoxes = new List<TextBox>();

    internal TextListPanel(ref Project project)
    {
        this.project = project;
        InitializeComponent();
    }

    private void TextListPanel_Load(object sender, EventArgs e)
    {
        LoadData();
        project.GetSettings().RegisterRefreshHandler(new MethodInvoker(LoadData));
    }

    /// <summary>
    /// Edits are written back only here, after focus leaves the page.
    /// </summary>
    private void TextListPanel_Validated(object sender, EventArgs e)
    {
        SaveData();
    }

    /// <summary>
    /// Applying a file or the radio's data replaces the messages object, so it is fetched again.
    /// </summary>
    private void LoadData()
    {
        if (InvokeRequired)
        {
            Invoke(new MethodInvoker(LoadData));
            return;
        }
        messages = project.GetData().GetShortMessages();
        for (int i = 0; i < textBoxes.Count; i++)
        {
            textBoxes[i].Text = messages.GetCell(i).Text;
        }
    }

    private void SaveData()
    {
        if (messages == null)
        {
            return;
        }
        for (int i = 0; i < textBoxes.Count; i++)
        {
            messages.GetCell(i).Text = textBoxes[i].Text;
        }
    }

    private void InitializeComponent()
    {
        tlpMain = PanelLayout.Init(this, "TextListPanel", "Short messages");
        Board board = project.GetData().GetShortMessages();
        for (int i = 0; board.GetCell(i) != null; i++)
        {
            TextBox box = PanelLayout.Text("tbMessage" + (i + 1).ToString("00"));
            box.MaxLength = PayloadBuilder.TextLength / 2;
            textBoxes.Add(box);
            PanelLayout.AddRow(tlpMain, "Message " + (i + 1), true, box);
        }
        Load += new EventHandler(TextListPanel_Load);
        Validated += new EventHandler(TextListPanel_Validated);
    }
}
