using System;
using System.Windows.Forms;

/// <summary>
/// The head node's page: the project's product, model and version, read only.
/// </summary>
public sealed class OverviewPanel : UserControl
{
    private Project project;
    private TableLayoutPanel tlpMain;
    private TextBox tbProduct;
    private TextBox tbModel;
    private TextBox tbVersion;

    internal OverviewPanel(ref Project project)
    {
        this.project = project;
        InitializeComponent();
    }

    /// <summary>
    /// The device info is copied in place when a file or the radio's data is applied, so the
    /// values are read again on each reload.
    /// </summary>
    private void OverviewPanel_Load(object sender, EventArgs e)
    {
        LoadData();
        project.GetSettings().RegisterRefreshHandler(new MethodInvoker(LoadData));
    }

    private void LoadData()
    {
        if (InvokeRequired)
        {
            Invoke(new MethodInvoker(LoadData));
            return;
        }
        ArchiveEntryRecord device = project.GetData().GetDevice();
        tbProduct.Text = device.GetHead().ProductName;
        tbModel.Text = device.GetModel().ModelCode;
        tbVersion.Text = device.GetVersion().ToString();
    }

    private void InitializeComponent()
    {
        tlpMain = PanelLayout.Init(this, "OverviewPanel", "Overview");
        tbProduct = PanelLayout.Value("tbProduct");
        tbModel = PanelLayout.Value("tbModel");
        tbVersion = PanelLayout.Value("tbVersion");
        PanelLayout.AddRow(tlpMain, "Product", true, tbProduct);
        PanelLayout.AddRow(tlpMain, "Model", true, tbModel);
        PanelLayout.AddRow(tlpMain, "Version", true, tbVersion);
        Load += new EventHandler(OverviewPanel_Load);
    }
}
