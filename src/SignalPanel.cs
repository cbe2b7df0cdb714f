/*
 * Shows one program config at a time. SetConfig keeps the config and copies its ID and six values
 * into the controls. On Validated, a value is written back only when the project options report
 * that the model supports it. The same options decide, at construction, which rows are shown.
 */
using System;
using System.Windows.Forms;
using Pelratix.Windows.Forms;

/// <summary>
/// One program config: its ID and values, each shown when the model has it. Only the current
/// config is kept; its edits are written back when focus leaves the page.
/// </summary>
public sealed class SignalPanel : UserControl
{
    private Project project;
    private ProjectOptions source;
    private ProgramConfig mConfig;
    private TableLayoutPanel tlpMain;
    private TextBox tbId;
    private ExNumericUpDown nudWidth;
    private ExNumericUpDown nudCapacity;
    private ExNumericUpDown nudPriority;
    private ExNumericUpDown nudHeight;
    private ExNumericUpDown nudThreshold;
    private ExNumericUpDown nudLimit;

    internal SignalPanel(ref Project project)
    {
        this.project = project;
        // The options are read before InitializeComponent, which uses them for row visibility.
        source = project.GetData().GetOptions();
        InitializeComponent();
    }

    public void SetConfig(ProgramConfig config)
    {
        mConfig = config;
        // The ID is display-only and is never written back.
        tbId.Text = config.ID.ToString();
        nudWidth.Value = config.GetWidth();
        nudCapacity.Value = config.GetCapacity();
        nudPriority.Value = config.GetPriority();
        nudHeight.Value = config.GetHeight();
        nudThreshold.Value = config.GetThreshold();
        nudLimit.Value = config.GetLimit();
    }

    private void SignalPanel_Validated(object sender, EventArgs e)
    {
        // No config is set until SetConfig has been called.
        if (mConfig == null)
        {
            return;
        }
        // Unsupported fields keep their stored values even though SetConfig loaded them into
        // hidden controls.
        if (source.HasWidth())
            mConfig.SetWidth((int)nudWidth.Value);
        if (source.HasCapacity())
            mConfig.SetCapacity((int)nudCapacity.Value);
        if (source.HasPriority())
            mConfig.SetPriority((int)nudPriority.Value);
        if (source.HasHeight())
            mConfig.SetHeight((int)nudHeight.Value);
        if (source.HasThreshold())
            mConfig.SetThreshold((int)nudThreshold.Value);
        if (source.HasLimit())
            mConfig.SetLimit((int)nudLimit.Value);
    }

    private void InitializeComponent()
    {
        tlpMain = PanelLayout.Init(this, "SignalPanel", "Program config");
        tbId = PanelLayout.Value("tbId");
        nudWidth = PanelLayout.Number("nudWidth", ProgramConfig.MaxByte());
        nudCapacity = PanelLayout.Number("nudCapacity", ProgramConfig.MaxByte());
        nudPriority = PanelLayout.Number("nudPriority", ProgramConfig.MaxByte());
        nudHeight = PanelLayout.Number("nudHeight", ProgramConfig.MaxByte());
        nudThreshold = PanelLayout.Number("nudThreshold", ProgramConfig.MaxByte());
        nudLimit = PanelLayout.Number("nudLimit", ProgramConfig.MaxByte());
        PanelLayout.AddRow(tlpMain, "ID", true, tbId);
        PanelLayout.AddRow(tlpMain, "Width", source.HasWidth(), nudWidth);
        PanelLayout.AddRow(tlpMain, "Capacity", source.HasCapacity(), nudCapacity);
        PanelLayout.AddRow(tlpMain, "Priority", source.HasPriority(), nudPriority);
        PanelLayout.AddRow(tlpMain, "Height", source.HasHeight(), nudHeight);
        PanelLayout.AddRow(tlpMain, "Threshold", source.HasThreshold(), nudThreshold);
        PanelLayout.AddRow(tlpMain, "Limit", source.HasLimit(), nudLimit);
        Validated += new EventHandler(SignalPanel_Validated);
    }
}
