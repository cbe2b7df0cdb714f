using System;
using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// Asks for the model and the model version of a new project. The models come from ModelCatalog,
/// the versions from the chosen model's entries; the constructor with arguments preselects them.
/// </summary>
public sealed class NewProjectDialog : Form
{
    private TableLayoutPanel tableLayoutPanel;

    private Label labelModel;

    private ComboBox comboBoxModel;

    private Label labelVersion;

    private ComboBox comboBoxVersion;

    private Button buttonOK;

    private Button buttonCancel;

    public NewProjectDialog()
        : this(null, null)
    {
    }

    public NewProjectDialog(ProductModel model, Dimensions version)
    {
        InitializeComponent();
        // Adding the items leaves SelectedIndex at -1. The versions are filled only once a model
        // is selected below.
        this.comboBoxModel.Items.AddRange(ModelCatalog.GetModels());
        if (model != null)
        {
            // If the value is not in the list, SelectedIndex stays at -1. The next step then falls
            // back to the first model.
            this.comboBoxModel.SelectedItem = ModelCatalog.FindModel(model.ModelCode);
        }
        if (this.comboBoxModel.SelectedIndex == -1 && this.comboBoxModel.Items.Count > 0)
        {
            // Selecting a model raises SelectedIndexChanged, which refills the versions and
            // selects the first one. So the version must be preselected after this.
            this.comboBoxModel.SelectedIndex = 0;
        }
        if (version != null)
        {
            // A version that is not among the chosen model's entries leaves the first entry
            // selected.
            this.comboBoxVersion.SelectedItem = version;
        }
    }

    public ProductModel GetModel()
    {
        return this.comboBoxModel.SelectedItem as ProductModel;
    }

    public Dimensions GetVersion()
    {
        return this.comboBoxVersion.SelectedItem as Dimensions;
    }

    private void comboBoxModel_SelectedIndexChanged(object sender, EventArgs e)
    {
        this.comboBoxVersion.Items.Clear();
        if (GetModel() != null)
        {
            this.comboBoxVersion.Items.AddRange(GetModel().GetEntries());
        }
        if (this.comboBoxVersion.Items.Count > 0)
        {
            this.comboBoxVersion.SelectedIndex = 0;
        }
    }

    private void comboBoxVersion_SelectedIndexChanged(object sender, EventArgs e)
    {
        this.buttonOK.Enabled = GetModel() != null && GetVersion() != null;
    }

    private void InitializeComponent()
    {
        this.tableLayoutPanel = new TableLayoutPanel();
        this.labelModel = new Label();
        this.comboBoxModel = new ComboBox();
        this.labelVersion = new Label();
        this.comboBoxVersion = new ComboBox();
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
        this.tableLayoutPanel.Controls.Add(this.labelModel, 0, 0);
        this.tableLayoutPanel.Controls.Add(this.comboBoxModel, 1, 0);
        this.tableLayoutPanel.Controls.Add(this.labelVersion, 0, 1);
        this.tableLayoutPanel.Controls.Add(this.comboBoxVersion, 1, 1);
        this.tableLayoutPanel.Controls.Add(this.buttonOK, 0, 2);
        this.tableLayoutPanel.Controls.Add(this.buttonCancel, 1, 2);
        this.tableLayoutPanel.Dock = DockStyle.Fill;
        this.tableLayoutPanel.Name = "tableLayoutPanel";
        this.tableLayoutPanel.RowCount = 3;
        //
        // labelModel
        //
        this.labelModel.Anchor = AnchorStyles.Left;
        this.labelModel.AutoSize = true;
        this.labelModel.Name = "labelModel";
        this.labelModel.Text = "Model";
        //
        // comboBoxModel
        //
        this.comboBoxModel.Dock = DockStyle.Fill;
        this.comboBoxModel.DropDownStyle = ComboBoxStyle.DropDownList;
        this.comboBoxModel.Name = "comboBoxModel";
        this.comboBoxModel.SelectedIndexChanged += new EventHandler(this.comboBoxModel_SelectedIndexChanged);
        //
        // labelVersion
        //
        this.labelVersion.Anchor = AnchorStyles.Left;
        this.labelVersion.AutoSize = true;
        this.labelVersion.Name = "labelVersion";
        this.labelVersion.Text = "Version";
        //
        // comboBoxVersion
        //
        this.comboBoxVersion.Dock = DockStyle.Fill;
        this.comboBoxVersion.DropDownStyle = ComboBoxStyle.DropDownList;
        this.comboBoxVersion.Name = "comboBoxVersion";
        this.comboBoxVersion.SelectedIndexChanged += new EventHandler(this.comboBoxVersion_SelectedIndexChanged);
        //
        // buttonOK
        //
        this.buttonOK.DialogResult = DialogResult.OK;
        this.buttonOK.Enabled = false;
        this.buttonOK.Name = "buttonOK";
        this.buttonOK.Text = "OK";
        //
        // buttonCancel
        //
        this.buttonCancel.DialogResult = DialogResult.Cancel;
        this.buttonCancel.Name = "buttonCancel";
        this.buttonCancel.Text = "Cancel";
        //
        // NewProjectDialog
        //
        this.AcceptButton = this.buttonOK;
        this.CancelButton = this.buttonCancel;
        this.ClientSize = new Size(300, 110);
        this.Controls.Add(this.tableLayoutPanel);
        this.FormBorderStyle = FormBorderStyle.FixedDialog;
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "NewProjectDialog";
        this.ShowInTaskbar = false;
        this.StartPosition = FormStartPosition.CenterParent;
        this.Text = "New project";
        this.tableLayoutPanel.ResumeLayout(false);
        this.tableLayoutPanel.PerformLayout();
        this.ResumeLayout(false);
    }
}
