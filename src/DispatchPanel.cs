/*
 * Shows the model's scan timeout and its on/off switch, and writes edits back. The constructor
 * reads the model's options before it builds the rows, because each row's visibility is fixed from
 * them at build time. On Load the values are read from the project, and LoadData is registered as
 * the project's refresh handler. On Validated, only the values whose rows are shown are written
 * back.
 */
using System;
using System.Windows.Forms;
using Pelratix.Windows.Forms;

/// <summary>
/// The scan settings: the timeout and whether scanning is on, each shown when the model has it.
/// </summary>
public sealed class DispatchPanel : UserControl
{
    private Project project;
    private OptionalFeatures features;
    private ConnectionSettings scanSettings;
    private TableLayoutPanel tlpMain;
    private ExNumericUpDown nudTimeout;
    private CheckBox chkEnabled;

    internal DispatchPanel(ref Project project)
    {
        this.project = project;
        features = project.GetData().GetOptions();
        InitializeComponent();
    }

    private void DispatchPanel_Load(object sender, EventArgs e)
    {
        LoadData();
        project.GetSettings().RegisterRefreshHandler(new MethodInvoker(LoadData));
    }

    private void DispatchPanel_Validated(object sender, EventArgs e)
    {
        SaveData();
    }

    private void LoadData()
    {
        // A refresh may arrive off the UI thread, so the call is posted again to this control's
        // thread before any control is touched.
        if (InvokeRequired)
        {
            Invoke(new MethodInvoker(LoadData));
            return;
        }
        scanSettings = project.GetData().GetScanSettings();
        nudTimeout.Value = scanSettings.GetTimeoutMs();
        chkEnabled.Checked = scanSettings.IsEnabled();
    }

    private void SaveData()
    {
        // If Validated fires before Load has run, there is nothing to write to yet.
        if (scanSettings == null)
        {
            return;
        }
        if (features.HasTimeout())
            scanSettings.SetTimeoutMs((int)nudTimeout.Value);
        if (features.HasEnableSwitch())
            scanSettings.SetEnabled(chkEnabled.Checked);
    }

    private void InitializeComponent()
    {
        tlpMain = PanelLayout.Init(this, "DispatchPanel", "Scan");
        nudTimeout = PanelLayout.Number("nudTimeout", 65535);
        chkEnabled = PanelLayout.Check("chkEnabled");
        PanelLayout.AddRow(tlpMain, "Timeout (ms)", features.HasTimeout(), nudTimeout);
        PanelLayout.AddRow(tlpMain, "Enabled", features.HasEnableSwitch(), chkEnabled);
        Load += new EventHandler(DispatchPanel_Load);
        Validated += new EventHandler(DispatchPanel_Validated);
    }
}
