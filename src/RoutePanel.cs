using System;
using System.Windows.Forms;
using Pelratix.Windows.Forms;

/// <summary>
/// One contact: its ID, type and call type, and its sort key, mask and flags. Only the current
/// contact is kept; its edits are written back when focus leaves the page.
/// </summary>
public sealed class RoutePanel : UserControl
{
    private ChannelSetting mChannel;
    private TableLayoutPanel tlpMain;
    private TextBox tbId;
    private TextBox tbSignalType;
    private TextBox tbCallType;
    private ExNumericUpDown nudSortKey;
    private ExNumericUpDown nudMask;
    private ExNumericUpDown nudFlags;

    internal RoutePanel(ref Project project)
    {
        InitializeComponent();
    }

    public void SetChannel(ChannelSetting channel)
    {
        mChannel = channel;
        tbId.Text = channel.ID.ToString();
        tbSignalType.Text = channel.GetSignalType().ToString();
        tbCallType.Text = channel.GetCallType().ToString();
        nudSortKey.Value = channel.GetSortKey();
        nudMask.Value = channel.GetMask();
        nudFlags.Value = channel.GetFlags();
    }

    /// <summary>
    /// The mask is fixed for the call type All.
    /// </summary>
    private void RoutePanel_Validated(object sender, EventArgs e)
    {
        if (mChannel == null)
        {
            return;
        }
        mChannel.SetSortKey((int)nudSortKey.Value);
        mChannel.SetMask((int)nudMask.Value);
        mChannel.SetFlags((int)nudFlags.Value);
    }

    private void InitializeComponent()
    {
        tlpMain = PanelLayout.Init(this, "RoutePanel", "Contact");
        tbId = PanelLayout.Value("tbId");
        tbSignalType = PanelLayout.Value("tbSignalType");
        tbCallType = PanelLayout.Value("tbCallType");
        nudSortKey = PanelLayout.Number("nudSortKey", 65535);
        nudMask = PanelLayout.Number("nudMask", 16777215);
        nudFlags = PanelLayout.Number("nudFlags", 255);
        PanelLayout.AddRow(tlpMain, "ID", true, tbId);
        PanelLayout.AddRow(tlpMain, "Type", true, tbSignalType);
        PanelLayout.AddRow(tlpMain, "Call type", true, tbCallType);
        PanelLayout.AddRow(tlpMain, "Sort key", true, nudSortKey);
        PanelLayout.AddRow(tlpMain, "Mask", true, nudMask);
        PanelLayout.AddRow(tlpMain, "Flags", true, nudFlags);
        Validated += new EventHandler(RoutePanel_Validated);
    }
}
