/*
 * Edits the zone passed to SetGroup: its number, its code, and its channels listed by their order
 * value. The editor is told through three events: a channel was chosen, the channel order changed,
 * or the zone number changed. Moving a channel swaps two channels' order values and then refills
 * the sorted list.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using Pelratix.Windows.Forms;

/// <summary>
/// One zone: its number and code, and its channels in zone order. Choosing a channel (double-click
/// or Enter) tells the editor to select it; moving a channel up or down changes the zone's order.
/// Only the current zone is kept; the number is written back when focus leaves the page.
/// </summary>
public sealed class HostPanel : UserControl
{
    private Project project;
    private CallGroup mGroup;
    private TableLayoutPanel tlpMain;
    private ExNumericUpDown nudNumber;
    private TextBox tbCode;
    private ListView lvSignals;
    private Button btnUp;
    private Button btnDown;

    private event EventHandler<SettingsChangedEventArgs> SignalSelected;

    private event EventHandler<SettingsChangedEventArgs> GroupChanged;

    private event EventHandler<SettingsChangedEventArgs> GroupRefresh;

    internal HostPanel(ref Project project)
    {
        this.project = project;
        InitializeComponent();
    }

    public void AddSignalSelectedHandler(EventHandler<SettingsChangedEventArgs> handler)
    {
        SignalSelected += handler;
    }

    public void AddGroupChangedHandler(EventHandler<SettingsChangedEventArgs> handler)
    {
        GroupChanged += handler;
    }

    public void AddGroupRefreshHandler(EventHandler<SettingsChangedEventArgs> handler)
    {
        GroupRefresh += handler;
    }

    public CallGroup GetGroup()
    {
        return mGroup;
    }

    public void SetGroup(CallGroup group)
    {
        mGroup = group;
        // Maximum is set before Value because NumericUpDown rejects a value outside its range.
        // Taking the larger of the limit and the current number lets an out-of-limit number still
        // load; for example, a limit of 16 channels and number 20 gives a maximum of 20.
        nudNumber.Maximum = Math.Max(group.GetOwner().MaxChannelCount() - 1, group.GetNumber());
        nudNumber.Value = group.GetNumber();
        tbCode.Text = group.GetCode().ToString();
        LoadSignals();
    }

    private void LoadSignals()
    {
        lvSignals.Items.Clear();
        // The channels are copied into a new list before sorting, so the zone's own collection
        // keeps its order.
        ArrayList signals = new ArrayList(mGroup.GetSignals());
        signals.Sort(new HierarchicalItems.OrderComparer());
        foreach (SignalItem signal in signals)
        {
            ListViewItem item = new ListViewItem(signal.GetName());
            item.SubItems.Add(signal.GetSignalType().ToString());
            item.SubItems.Add(signal.GetNumber().ToString());
            item.Tag = signal;
            lvSignals.Items.Add(item);
        }
    }

    /// <summary>
    /// A number another zone has is not taken; after a change the editor refills the zone's node.
    /// </summary>
    private void HostPanel_Validated(object sender, EventArgs e)
    {
        int number = (int)nudNumber.Value;
        // A rejected number stays shown in the control until SetGroup is called again.
        if (mGroup == null || number == mGroup.GetNumber() || mGroup.GetOwner().ContainsNumber(number))
        {
            return;
        }
        mGroup.SetNumber(number);
        // No channel goes with a number change, so the event carries null.
        OnGroupEvent(GroupRefresh, null);
    }

    private void lvSignals_ItemActivate(object sender, EventArgs e)
    {
        if (lvSignals.SelectedItems.Count > 0)
            OnGroupEvent(SignalSelected, (SignalItem)lvSignals.SelectedItems[0].Tag);
    }

    /// <summary>
    /// Swaps the selected channel's order with its neighbour's, in the given direction.
    /// </summary>
    private void MoveSignal(int step)
    {
        if (lvSignals.SelectedIndices.Count == 0)
        {
            return;
        }
        int index = lvSignals.SelectedIndices[0];
        // At the top or bottom of the list there is no neighbour in that direction, so nothing
        // moves.
        if (index + step < 0 || index + step >= lvSignals.Items.Count)
        {
            return;
        }
        SignalItem signal = (SignalItem)lvSignals.Items[index].Tag;
        SignalItem other = (SignalItem)lvSignals.Items[index + step].Tag;
        int order = signal.GetOrder();
        signal.SetOrder(other.GetOrder());
        other.SetOrder(order);
        // Because the list is sorted by order, the refill puts the moved channel at index + step.
        // For example, moving up from row 2 swaps orders with row 1, and the channel reappears at
        // row 1, which is then selected again.
        LoadSignals();
        lvSignals.Items[index + step].Selected = true;
        OnGroupEvent(GroupChanged, signal);
    }

    private void OnGroupEvent(EventHandler<SettingsChangedEventArgs> handler, SignalItem signal)
    {
        if (handler != null)
            handler.Invoke(this, new SettingsChangedEventArgs(signal));
    }

    /// <summary>
    /// HideSelection is off so the chosen row stays highlighted while Up or Down has focus. The
    /// number control starts with a maximum of 0 until SetGroup raises it.
    /// </summary>
    private void InitializeComponent()
    {
        tlpMain = PanelLayout.Init(this, "HostPanel", "Zone");
        nudNumber = PanelLayout.Number("nudNumber", 0);
        tbCode = PanelLayout.Value("tbCode");
        lvSignals = new ListView();
        lvSignals.Columns.Add("Name", 120);
        lvSignals.Columns.Add("Type", 80);
        lvSignals.Columns.Add("Number", 60);
        lvSignals.FullRowSelect = true;
        lvSignals.HideSelection = false;
        lvSignals.MultiSelect = false;
        lvSignals.Name = "lvSignals";
        lvSignals.Size = new System.Drawing.Size(280, 300);
        lvSignals.View = View.Details;
        lvSignals.ItemActivate += new EventHandler(lvSignals_ItemActivate);
        btnUp = new Button();
        btnUp.Name = "btnUp";
        btnUp.Text = "Up";
        btnUp.Click += (sender, e) => MoveSignal(-1);
        btnDown = new Button();
        btnDown.Name = "btnDown";
        btnDown.Text = "Down";
        btnDown.Click += (sender, e) => MoveSignal(1);
        PanelLayout.AddRow(tlpMain, "Number", true, nudNumber);
        PanelLayout.AddRow(tlpMain, "Code", true, tbCode);
        PanelLayout.AddRow(tlpMain, "Channels", true, lvSignals);
        PanelLayout.AddRow(tlpMain, "Order", true, btnUp, btnDown);
        Validated += new EventHandler(HostPanel_Validated);
    }
}
