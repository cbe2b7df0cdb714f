using System;
using System.Windows.Forms;

/// <summary>
/// The main window: an MDI container for the project editors. Its Window menu is the strip's MDI
/// window list; ProjectImporter shows and hides it as editors open and close. The commands hand
/// this window to ProjectImporter and the dialogs as their owner.
/// </summary>
public class MainForm : Form
{
    private MenuStrip menuStrip;

    private ToolStripMenuItem menuFile;

    private ToolStripMenuItem menuFileNew;

    private ToolStripMenuItem menuFileOpen;

    private ToolStripMenuItem menuFileSave;

    private ToolStripMenuItem menuFileSaveAs;

    private ToolStripMenuItem menuFileExport;

    private ToolStripMenuItem menuFileImport;

    private ToolStripMenuItem menuFileClose;

    private ToolStripMenuItem menuFileExit;

    private ToolStripMenuItem menuRadio;

    private ToolStripMenuItem menuRadioRead;

    private ToolStripMenuItem menuRadioWrite;

    private ToolStripMenuItem menuSettings;

    private ToolStripMenuItem menuSettingsFont;

    private ToolStripMenuItem menuWindow;

    public MainForm()
    {
        InitializeComponent();
    }

    private ToolStripMenuItem CreateItem(string name, string text, EventHandler click)
    {
        ToolStripMenuItem item = new ToolStripMenuItem(text, null, click);
        item.Name = name;
        return item;
    }

    private void InitializeComponent()
    {
        this.menuStrip = new MenuStrip();
        this.menuFile = new ToolStripMenuItem();
        this.menuFileNew = CreateItem("menuFileNew", "&New...", this.menuFileNew_Click);
        this.menuFileOpen = CreateItem("menuFileOpen", "&Open...", this.menuFileOpen_Click);
        this.menuFileSave = CreateItem("menuFileSave", "&Save", this.menuFileSave_Click);
        this.menuFileSaveAs = CreateItem("menuFileSaveAs", "Save &As...", this.menuFileSaveAs_Click);
        this.menuFileExport = CreateItem("menuFileExport", "&Export...", this.menuFileExport_Click);
        this.menuFileImport = CreateItem("menuFileImport", "&Import...", this.menuFileImport_Click);
        this.menuFileClose = CreateItem("menuFileClose", "&Close", this.menuFileClose_Click);
        this.menuFileExit = CreateItem("menuFileExit", "E&xit", this.menuFileExit_Click);
        this.menuRadio = new ToolStripMenuItem();
        this.menuRadioRead = CreateItem("menuRadioRead", "&Read from radio...", this.menuRadioRead_Click);
        this.menuRadioWrite = CreateItem("menuRadioWrite", "&Write to radio...", this.menuRadioWrite_Click);
        this.menuSettings = new ToolStripMenuItem();
        this.menuSettingsFont = CreateItem("menuSettingsFont", "&Font...", this.menuSettingsFont_Click);
        this.menuWindow = new ToolStripMenuItem();
        this.menuStrip.SuspendLayout();
        this.SuspendLayout();
        //
        // menuStrip
        //
        this.menuStrip.Items.AddRange(new ToolStripItem[] {
            this.menuFile,
            this.menuRadio,
            this.menuSettings,
            this.menuWindow});
        this.menuStrip.MdiWindowListItem = this.menuWindow;
        this.menuStrip.Name = "menuStrip";
        //
        // menuFile
        //
        this.menuFile.DropDownItems.AddRange(new ToolStripItem[] {
            this.menuFileNew,
            this.menuFileOpen,
            this.menuFileSave,
            this.menuFileSaveAs,
            this.menuFileExport,
            this.menuFileImport,
            this.menuFileClose,
            new ToolStripSeparator(),
            this.menuFileExit});
        this.menuFile.Name = "menuFile";
        this.menuFile.Text = "&File";
        this.menuFile.DropDownOpening += new EventHandler(this.menu_DropDownOpening);
        //
        // menuRadio
        //
        this.menuRadio.DropDownItems.AddRange(new ToolStripItem[] {
            this.menuRadioRead,
            this.menuRadioWrite});
        this.menuRadio.Name = "menuRadio";
        this.menuRadio.Text = "&Radio";
        this.menuRadio.DropDownOpening += new EventHandler(this.menu_DropDownOpening);
        //
        // menuSettings
        //
        this.menuSettings.DropDownItems.AddRange(new ToolStripItem[] {
            this.menuSettingsFont});
        this.menuSettings.Name = "menuSettings";
        this.menuSettings.Text = "&Settings";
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

    /// <summary>
    /// The commands that work on a project are enabled only while an editor is active.
    /// </summary>
    private void menu_DropDownOpening(object sender, EventArgs e)
    {
        // When no child is open, ActiveMdiChild is null and the test is false. A child of another
        // type also leaves these commands disabled.
        bool editorActive = this.ActiveMdiChild is ProjectEditorForm;
        this.menuFileSave.Enabled = editorActive;
        this.menuFileSaveAs.Enabled = editorActive;
        this.menuFileExport.Enabled = editorActive;
        this.menuFileClose.Enabled = editorActive;
        this.menuRadioRead.Enabled = editorActive;
        this.menuRadioWrite.Enabled = editorActive;
    }

    private void menuFileNew_Click(object sender, EventArgs e)
    {
        ProjectImporter.NewProject(this);
    }

    private void menuFileOpen_Click(object sender, EventArgs e)
    {
        ProjectImporter.OpenProject(this);
    }

    private void menuFileSave_Click(object sender, EventArgs e)
    {
        ProjectImporter.SaveActiveDocument(this);
    }

    private void menuFileSaveAs_Click(object sender, EventArgs e)
    {
        ProjectImporter.SaveActiveDocumentAs(this);
    }

    private void menuFileExport_Click(object sender, EventArgs e)
    {
        ProjectImporter.ExportProject(this);
    }

    private void menuFileImport_Click(object sender, EventArgs e)
    {
        ProjectImporter.ImportProject(this);
    }

    private void menuFileClose_Click(object sender, EventArgs e)
    {
        // This item has no shortcut key, so it is reached only through the File menu. That menu
        // enables it only while an editor is active.
        this.ActiveMdiChild.Close();
    }

    private void menuFileExit_Click(object sender, EventArgs e)
    {
        this.Close();
    }

    private void menuRadioRead_Click(object sender, EventArgs e)
    {
        ShowRadioDialog(WriteMode.Read);
    }

    private void menuRadioWrite_Click(object sender, EventArgs e)
    {
        ShowRadioDialog(WriteMode.Write);
    }

    private void ShowRadioDialog(WriteMode mode)
    {
        // A form shown with ShowDialog is not disposed when it closes. The using block releases
        // it.
        using (IdWriterForm dialog = new IdWriterForm())
        {
            // The mode is set before ShowDialog, because ShowDialog blocks until the dialog is
            // closed.
            dialog.SetMode(mode);
            dialog.ShowDialog(this);
        }
    }

    private void menuSettingsFont_Click(object sender, EventArgs e)
    {
        using (FontPickerForm dialog = new FontPickerForm())
        {
            dialog.AddFontChanged(this.OnFontChanged);
            dialog.ShowDialog(this);
        }
    }

    /// <summary>
    /// The picker has saved the new font; each open editor applies it.
    /// </summary>
    private void OnFontChanged(object value)
    {
        foreach (Form child in this.MdiChildren)
        {
            ((ProjectEditorForm)child).ApplySavedFont();
        }
    }
}
