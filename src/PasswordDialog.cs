using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// Asks for the password of an encrypted project file. It is shown again after each wrong try, so
/// the entered text is cleared each time it is shown.
/// </summary>
public sealed class PasswordDialog : Form
{
    private TableLayoutPanel tableLayoutPanel;

    private Label labelPassword;

    private TextBox textBoxPassword;

    private Button buttonOK;

    private Button buttonCancel;

    public PasswordDialog()
    {
        InitializeComponent();
        this.Shown += (sender, e) => this.textBoxPassword.Clear();
    }

    public string GetPassword()
    {
        // Read after ShowDialog returns. The text stays until the next show clears it.
        return this.textBoxPassword.Text;
    }

    private void InitializeComponent()
    {
        this.tableLayoutPanel = new TableLayoutPanel();
        this.labelPassword = new Label();
        this.textBoxPassword = new TextBox();
        this.buttonOK = new Button();
        this.buttonCancel = new Button();
        this.tableLayoutPanel.SuspendLayout();
        this.SuspendLayout();
        //
        // tableLayoutPanel
        //
        this.tableLayoutPanel.ColumnCount = 2;
        this.tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 40F));
        this.tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 60F));
        this.tableLayoutPanel.Controls.Add(this.labelPassword, 0, 0);
        this.tableLayoutPanel.Controls.Add(this.textBoxPassword, 1, 0);
        this.tableLayoutPanel.Controls.Add(this.buttonOK, 0, 1);
        this.tableLayoutPanel.Controls.Add(this.buttonCancel, 1, 1);
        this.tableLayoutPanel.Dock = DockStyle.Fill;
        this.tableLayoutPanel.Name = "tableLayoutPanel";
        this.tableLayoutPanel.RowCount = 2;
        //
        // labelPassword
        //
        this.labelPassword.Anchor = AnchorStyles.Left;
        this.labelPassword.AutoSize = true;
        this.labelPassword.Name = "labelPassword";
        this.labelPassword.Text = "Password";
        //
        // textBoxPassword
        //
        this.textBoxPassword.Dock = DockStyle.Fill;
        this.textBoxPassword.Name = "textBoxPassword";
        this.textBoxPassword.UseSystemPasswordChar = true;
        //
        // buttonOK
        //
        this.buttonOK.DialogResult = DialogResult.OK;
        this.buttonOK.Name = "buttonOK";
        this.buttonOK.Text = "OK";
        //
        // buttonCancel
        //
        this.buttonCancel.DialogResult = DialogResult.Cancel;
        this.buttonCancel.Name = "buttonCancel";
        this.buttonCancel.Text = "Cancel";
        //
        // PasswordDialog
        //
        this.AcceptButton = this.buttonOK;
        this.CancelButton = this.buttonCancel;
        this.ClientSize = new Size(300, 80);
        this.Controls.Add(this.tableLayoutPanel);
        this.FormBorderStyle = FormBorderStyle.FixedDialog;
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "PasswordDialog";
        this.ShowInTaskbar = false;
        this.StartPosition = FormStartPosition.CenterParent;
        this.Text = "Password";
        this.tableLayoutPanel.ResumeLayout(false);
        this.tableLayoutPanel.PerformLayout();
        this.ResumeLayout(false);
    }
}
