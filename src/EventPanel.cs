/*
 * Lists the project's zones with their name, number and channel count, and raises a selection
 * event for the zone that is chosen. Handlers are added through AddGroupSelectedHandler, and the
 * list is filled only when Reload is called.
 */
using System;
using System.Windows.Forms;

/// <summary>
/// All zones in a list; choosing one (double-click or Enter) tells the editor, which selects the
/// zone's node.
/// </summary>
public sealed class EventPanel : UserControl
{
    private Project project;
    private TableLayoutPanel tlpMain;
    private ListView lvGroups;

    private event EventHandler<ItemEventArgs> GroupSelected;

    internal EventPanel(ref Project project)
    {
        this.project = project;
        InitializeComponent();
    }

    public void AddGroupSelectedHandler(EventHandler<ItemEventArgs> handler)
    {
        GroupSelected += handler;
    }

    /// <summary>
    /// Refills the list from the project's zones.
    /// </summary>
    public void Reload()
    {
        lvGroups.Items.Clear();
        foreach (CallGroup group in project.GetData().GetCallGroups())
        {
            ListViewItem item = new ListViewItem(group.GetName());
            item.SubItems.Add(group.GetNumber().ToString());
            item.SubItems.Add(group.GetSignals().Count.ToString());
            // The zone object is stored on the row, so an activation can hand back the zone itself
            // and not just its caption.
            item.Tag = group;
            lvGroups.Items.Add(item);
        }
    }

    private void lvGroups_ItemActivate(object sender, EventArgs e)
    {
        // The handler is copied to a local so that the null check and the call see the same
        // handler list.
        EventHandler<ItemEventArgs> handler = GroupSelected;
        // MultiSelect is off, so the first selected item is the one activated; an activation with
        // nothing selected is ignored.
        if (handler != null && lvGroups.SelectedItems.Count > 0)
            handler.Invoke(this, new ItemEventArgs((CallGroup)lvGroups.SelectedItems[0].Tag));
    }

    private void InitializeComponent()
    {
        tlpMain = PanelLayout.Init(this, "EventPanel", "Zones");
        lvGroups = new ListView();
        lvGroups.Columns.Add("Name", 120);
        lvGroups.Columns.Add("Number", 60);
        lvGroups.Columns.Add("Channels", 60);
        lvGroups.FullRowSelect = true;
        lvGroups.MultiSelect = false;
        lvGroups.Name = "lvGroups";
        lvGroups.Size = new System.Drawing.Size(260, 300);
        lvGroups.View = View.Details;
        lvGroups.ItemActivate += new EventHandler(lvGroups_ItemActivate);
        PanelLayout.AddRow(tlpMain, "Zones", true, lvGroups);
    }
}
