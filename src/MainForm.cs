using System;
using System.Windows.Forms;

/// <summary>
/// The main window: an MDI container for the project editors. Its Window menu is the strip's MDI
/// window list; ProjectImporter shows and hides it as editors open and close.
/// </summary>
public class MainForm : Form
{
    private MenuStrip menuStrip;

    private ToolStripMenuItem menuFile;

    private ToolStripMenuItem menuFileExit;

    private ToolStripMenuItem menuWindow;

    public MainForm()
    {
        InitializeComponent();
    }

    private void InitializeComponent()
    {
        this.menuStrip = new MenuStrip();
        this.menuFile = new ToolStripMenuItem();
        this.menuFileExit = new ToolStripMenuItem();
        this.menuWindow = new ToolStripMenuItem();
        this.menuStrip.SuspendLayout();
        this.SuspendLayout();
        //
        // menuStrip
        //
        this.menuStrip.Items.AddRange(new ToolStripItem[] {
            this.menuFile,
            this.menuWindow});
        this.menuStrip.MdiWindowListItem = this.menuWindow;
        this.menuStrip.Name = "menuStrip";
        //
        // menuFile
        //
        this.menuFile.DropDownItems.AddRange(new ToolStripItem[] {
            this.menuFileExit});
        this.menuFile.Name = "menuFile";
        this.menuFile.Text = "&File";
        //
        // menuFileExit
        //
        this.menuFileExit.Name = "menuFileExit";
        this.menuFileExit.Text = "E&xit";
        this.menuFileExit.Click += new EventHandler(this.menuFileExit_Click);
        //
        // menuWindow
        //
        this.menuWindow.Name = "menuWindow";
        this.menuWindow.Text = "&Window";
        this.menuWindow.Enabled = false;
        this.menuWindow.Visible = false;
        //
        // MainForm
        //
        this.ClientSize = new System.Drawing.Size(1024, 720);
        this.Controls.Add(this.menuStrip);
        this.IsMdiContainer = true;
        this.MainMenuStrip = this.menuStrip;
        this.Name = "MainForm";
        this.Text = "Radio Configuration Editor";
        this.menuStrip.ResumeLayout(false);
        this.menuStrip.PerformLayout();
        this.ResumeLayout(false);
        this.PerformLayout();
    }

    private void menuFileExit_Click(object sender, EventArgs e)
    {
        this.Close();
    }
}
