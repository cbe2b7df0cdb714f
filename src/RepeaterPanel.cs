/*
 * Edits a GPS setting object fetched from the project data. LoadData copies it into the controls
 * on Load and again on every project refresh, and SaveData writes the controls back when the
 * control is validated. Until the first load the object is null, so saving does nothing.
 */
using System;
using System.Windows.Forms;
using Pelratix.Windows.Forms;

/// <summary>
/// The GPS settings: mode, step, format, scale, precision and time zone.
/// </summary>
public sealed class RepeaterPanel : UserControl
{
    private Project project;
    private TimeZoneSetting gps;
    private TableLayoutPanel tlpMain;
    private ExNumericUpDown nudMode;
    private ExNumericUpDown nudStep;
    private TextBox tbFormat;
    private ExNumericUpDown nudScale;
    private ExNumericUpDown nudPrecision;
    private ComboBox cbTimeZone;

    internal RepeaterPanel(ref Project project)
    {
        this.project = project;
        InitializeComponent();
    }

    private void RepeaterPanel_Load(object sender, EventArgs e)
    {
        LoadData();
        // This is registered after the first LoadData, so later refreshes reload the page. The
        // handler may run off the UI thread, which is why LoadData checks InvokeRequired.
        project.GetSettings().RegisterRefreshHandler(new MethodInvoker(LoadData));
    }

    private void RepeaterPanel_Validated(object sender, EventArgs e)
    {
        SaveData();
    }

    /// <summary>
    /// A zone missing from the system list has index -1 and leaves the list without a selection.
    /// </summary>
    private void LoadData()
    {
        // Invoke re-runs LoadData on the control's thread and the return stops the calling
        // thread's pass, so the body runs once on the UI thread.
        if (InvokeRequired)
        {
            Invoke(new MethodInvoker(LoadData));
            return;
        }
        // The setting is fetched again on every load, so SaveData writes to whatever object the
        // project holds at the last refresh.
        gps = project.GetData().GetGpsSettings();
        nudMode.Value = gps.GetMode();
        nudStep.Value = gps.GetStep();
        tbFormat.Text = gps.GetFormat();
        nudScale.Value = gps.GetScale();
        nudPrecision.Value = gps.GetPrecision();
        cbTimeZone.SelectedIndex = gps.GetZoneIndex();
    }

    /// <summary>
    /// No selection writes index -1, which the setting turns into the local zone.
    /// </summary>
    private void SaveData()
    {
        // The setting is null before the first Load, and returning here keeps an early validation
        // from touching it.
        if (gps == null)
        {
            return;
        }
        gps.SetMode((int)nudMode.Value);
        gps.SetStep((int)nudStep.Value);
        gps.SetFormat(tbFormat.Text);
        gps.SetScale((int)nudScale.Value);
        gps.SetPrecision((int)nudPrecision.Value);
        gps.SetZoneIndex(cbTimeZone.SelectedIndex);
    }

    private void InitializeComponent()
    {
        tlpMain = PanelLayout.Init(this, "RepeaterPanel", "GPS");
        nudMode = PanelLayout.Number("nudMode", 255);
        nudStep = PanelLayout.Number("nudStep", 255);
        tbFormat = PanelLayout.Text("tbFormat");
        tbFormat.MaxLength = PayloadBuilder.TextLength / 2;
        nudScale = PanelLayout.Number("nudScale", 255);
        nudPrecision = PanelLayout.Number("nudPrecision", 255);
        cbTimeZone = PanelLayout.Choice("cbTimeZone");
        cbTimeZone.Width = 320;
        foreach (TimeZoneInfo zone in TimeZoneSetting.SystemTimeZones)
        {
            cbTimeZone.Items.Add(zone.DisplayName);
        }
        PanelLayout.AddRow(tlpMain, "Mode", true, nudMode);
        PanelLayout.AddRow(tlpMain, "Step", true, nudStep);
        PanelLayout.AddRow(tlpMain, "Format", true, tbFormat);
        PanelLayout.AddRow(tlpMain, "Scale", true, nudScale);
        PanelLayout.AddRow(tlpMain, "Precision", true, nudPrecision);
        PanelLayout.AddRow(tlpMain, "Time zone", true, cbTimeZone);
        Load += new EventHandler(RepeaterPanel_Load);
        Validated += new EventHandler(RepeaterPanel_Validated);
    }
}
