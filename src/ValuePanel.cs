using System;
using System.Collections.Generic;
using System.Windows.Forms;

/// <summary>
/// One RX group: its ID and its member contacts. Only the current group is kept; its members are
/// written back when focus leaves the page.
/// </summary>
public sealed class ValuePanel : UserControl
{
    private Project project;
    private ChannelOption mOption;
    private List<ChannelSetting> contacts = new List<ChannelSetting>();
    private TableLayoutPanel tlpMain;
    private TextBox tbId;
    private CheckedListBox clbMembers;

    internal ValuePanel(ref Project project)
    {
        this.project = project;
        InitializeComponent();
    }

    /// <summary>
    /// The digital contacts, which the channel editor offers, are listed; the group's members are
    /// checked.
    /// </summary>
    public void SetOption(ChannelOption option)
    {
        mOption = option;
        tbId.Text = option.ID.ToString();
        contacts = project.GetData().GetChannelData().GetChannelSettings();
        clbMembers.Items.Clear();
        foreach (ChannelSetting contact in contacts)
        {
            clbMembers.Items.Add(contact.Name, option.ContainsMember(contact.ID));
        }
    }

    /// <summary>
    /// Members are added and removed by the checks; a member no listed contact has stays.
    /// </summary>
    private void ValuePanel_Validated(object sender, EventArgs e)
    {
        if (mOption == null)
        {
            return;
        }
        for (int i = 0; i < contacts.Count; i++)
        {
            if (!clbMembers.GetItemChecked(i))
                mOption.RemoveMember(contacts[i].ID);
            else if (!mOption.ContainsMember(contacts[i].ID))
                mOption.AddMember(contacts[i].ID);
        }
    }

    private void InitializeComponent()
    {
        tlpMain = PanelLayout.Init(this, "ValuePanel", "RX group");
        tbId = PanelLayout.Value("tbId");
        clbMembers = new CheckedListBox();
        clbMembers.CheckOnClick = true;
        clbMembers.Name = "clbMembers";
        clbMembers.Size = new System.Drawing.Size(160, 160);
        PanelLayout.AddRow(tlpMain, "ID", true, tbId);
        PanelLayout.AddRow(tlpMain, "Members", true, clbMembers);
        Validated += new EventHandler(ValuePanel_Validated);
    }
}
