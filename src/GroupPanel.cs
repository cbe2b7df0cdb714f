/*
 * Shows the signaling system's RX rule, TX rule and repeating switches, and writes edits back. The
 * model's options are read in the constructor before the rows are built, because each row's
 * visibility comes from them. Load reads the values and registers LoadData as the project's
 * refresh handler. Validated writes back only the switches whose rows are shown.
 */
using System;
using System.Windows.Forms;

/// <summary>
/// The signaling system's own values, each shown when the model has it.
/// </summary>
public sealed class GroupPanel : UserControl
{
    private Project project;
    private ProjectOptions source;
    private SignalingSystemData signaling;
    private TableLayoutPanel tlpMain;
    private CheckBox chkRxRule;
    private CheckBox chkTxRule;
    private CheckBox chkRepeating;

    internal GroupPanel(ref Project project)
    {
        this.project = project;
        source = project.GetData().GetOptions();
        InitializeComponent();
    }

    private void GroupPanel_Load(object sender, EventArgs e)
    {
        LoadData();
        project.GetSettings().RegisterRefreshHandler(new MethodInvoker(LoadData));
    }

    private void GroupPanel_Validated(object sender, EventArgs e)
    {
        SaveData();
    }

    private void LoadData()
    {
        // A refresh may arrive off the UI thread, so the call is posted again to this control's
        // thread first.
        if (InvokeRequired)
        {
            Invoke(new MethodInvoker(LoadData));
            return;
        }
        signaling = project.GetData().GetSignalingSystem();
        chkRxRule.Checked = signaling.GetRxRuleEnable();
        chkTxRule.Checked = signaling.GetTxRuleEnable();
        chkRepeating.Checked = signaling.GetRepeating();
    }

    private void SaveData()
    {
        // If Validated fires before the first load, there is nothing to write to.
        if (signaling == null)
        {
            return;
        }
        // A hidden switch is never written, so its checkbox state cannot change the data.
        if (source.IsRxRuleEnable())
            signaling.SetRxRuleEnable(chkRxRule.Checked);
        if (source.IsTxRuleEnable())
            signaling.SetTxRuleEnable(chkTxRule.Checked);
        if (source.IsRepeatingEnable())
            signaling.SetRepeating(chkRepeating.Checked);
    }

    private void InitializeComponent()
    {
        tlpMain = PanelLayout.Init(this, "GroupPanel", "Signaling");
        chkRxRule = PanelLayout.Check("chkRxRule");
        chkTxRule = PanelLayout.Check("chkTxRule");
        chkRepeating = PanelLayout.Check("chkRepeating");
        PanelLayout.AddRow(tlpMain, "RX rule", source.IsRxRuleEnable(), chkRxRule);
        PanelLayout.AddRow(tlpMain, "TX rule", source.IsTxRuleEnable(), chkTxRule);
        PanelLayout.AddRow(tlpMain, "Repeating", source.IsRepeatingEnable(), chkRepeating);
        Load += new EventHandler(GroupPanel_Load);
        Validated += new EventHandler(GroupPanel_Validated);
    }
}
