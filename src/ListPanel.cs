using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Pelratix.Windows.Forms;

/// <summary>
/// One scan list: its ID, its values, each shown when the model has it, and its member channels.
/// Only the current list is kept; its edits are written back when focus leaves the page.
/// </summary>
public sealed class ListPanel : UserControl
{
    /// <summary>
    /// The options are read once in the constructor, so the rows shown and the fields written back
    /// stay fixed for the panel's life.
    /// </summary>
    private Project project;
    private ProjectOptions filter;
    private ItemRecord mRecord;
    private List<IdName> channels = new List<IdName>();
    private TableLayoutPanel tlpMain;
    private TextBox tbId;
    private CheckBox chkReadOnly;
    private ExNumericUpDown nudOwner;
    private ExNumericUpDown nudSortOrder;
    private ExNumericUpDown nudCapacity;
    private ExNumericUpDown nudParent;
    private CheckBox chkActive;
    private ExNumericUpDown nudGroup;
    private CheckedListBox clbMembers;

    internal ListPanel(ref Project project)
    {
        this.project = project;
        filter = project.GetData().GetOptions();
        InitializeComponent();
    }

    /// <summary>
    /// All channels are listed; those in the scan list are checked.
    /// </summary>
    public void SetItem(ItemRecord record)
    {
        mRecord = record;
        tbId.Text = record.ID.ToString();
        chkReadOnly.Checked = record.IsReadOnly();
        nudOwner.Value = record.GetOwnerId();
        nudSortOrder.Value = record.GetSortOrder();
        nudCapacity.Value = record.GetCapacity();
        nudParent.Value = record.GetParentId();
        chkActive.Checked = record.IsActive();
        nudGroup.Value = record.GetGroupId();
        // The channel list is reloaded on every SetItem. Its order sets the order of the check
        // boxes, and Validated matches the two by index.
        channels = project.GetData().GetCallGroups().ListAllSignalPairs();
        clbMembers.Items.Clear();
        foreach (IdName channel in channels)
        {
            clbMembers.Items.Add(channel.Name, record.ContainsChild(channel.ID));
        }
    }

    /// <summary>
    /// Members are added and removed by the checks; the list refuses members past its limit.
    /// </summary>
    private void ListPanel_Validated(object sender, EventArgs e)
    {
        // Validated can fire before SetItem has given the panel a record. In that case there is
        // nothing to write back.
        if (mRecord == null)
        {
            return;
        }
        // A field whose row is hidden keeps the record's own value. Writing back the unset control
        // would overwrite it.
        if (filter.ShowsReadOnly())
            mRecord.SetReadOnly(chkReadOnly.Checked);
        if (filter.ShowsOwner())
            mRecord.SetOwnerId((int)nudOwner.Value);
        if (filter.ShowsSortOrder())
            mRecord.SetSortOrder((int)nudSortOrder.Value);
        if (filter.ShowsCapacity())
            mRecord.SetCapacity((int)nudCapacity.Value);
        if (filter.ShowsParent())
            mRecord.SetParentId((int)nudParent.Value);
        if (filter.ShowsActive())
            mRecord.SetActive(chkActive.Checked);
        if (filter.ShowsGroup())
            mRecord.SetGroupId((int)nudGroup.Value);
        // Item i of clbMembers is channels[i] because SetItem fills both in the same order. Every
        // channel is applied, checked or not.
        for (int i = 0; i < channels.Count; i++)
        {
            if (clbMembers.GetItemChecked(i))
                mRecord.AddChild(channels[i].ID);
            else
                mRecord.RemoveChild(channels[i].ID);
        }
    }

    private void InitializeComponent()
    {
        tlpMain = PanelLayout.Init(this, "ListPanel", "Scan list");
        tbId = PanelLayout.Value("tbId");
        chkReadOnly = PanelLayout.Check("chkReadOnly");
        nudOwner = PanelLayout.Number("nudOwner", 65535);
        nudSortOrder = PanelLayout.Number("nudSortOrder", 65535);
        nudCapacity = PanelLayout.Number("nudCapacity", 65535);
        nudParent = PanelLayout.Number("nudParent", 65535);
        chkActive = PanelLayout.Check("chkActive");
        nudGroup = PanelLayout.Number("nudGroup", 65535);
        clbMembers = new CheckedListBox();
        clbMembers.CheckOnClick = true;
        clbMembers.Name = "clbMembers";
        clbMembers.Size = new System.Drawing.Size(160, 160);
        PanelLayout.AddRow(tlpMain, "ID", true, tbId);
        PanelLayout.AddRow(tlpMain, "Read only", filter.ShowsReadOnly(), chkReadOnly);
        PanelLayout.AddRow(tlpMain, "Owner", filter.ShowsOwner(), nudOwner);
        PanelLayout.AddRow(tlpMain, "Sort order", filter.ShowsSortOrder(), nudSortOrder);
        PanelLayout.AddRow(tlpMain, "Capacity", filter.ShowsCapacity(), nudCapacity);
        PanelLayout.AddRow(tlpMain, "Parent", filter.ShowsParent(), nudParent);
        PanelLayout.AddRow(tlpMain, "Active", filter.ShowsActive(), chkActive);
        PanelLayout.AddRow(tlpMain, "Group", filter.ShowsGroup(), nudGroup);
        PanelLayout.AddRow(tlpMain, "Channels", true, clbMembers);
        Validated += new EventHandler(ListPanel_Validated);
    }
}
