using System;
using System.Windows.Forms;

/// <summary>
/// One RX group: its ID and its member contacts, read only (the group offers no way to change
/// its members).
/// </summary>
public sealed class ValuePanel : UserControl
{
    private Project project;
    private TableLayoutPanel tlpMain;
    private TextBox tbId;
    private ListBox lstMembers;

    internal ValuePanel(ref Project project)
    {
        this.project = project;
        InitializeComponent();
    }

    /// <summary>
    /// Members are contact ids; each is shown by its contact's name, or by the id when no contact
    /// has it.
    /// </summary>
    public void SetOption(ChannelOption option)
    {
        tbId.Text = option.ID.ToString();
        lstMembers.Items.Clear();
        SignalContainer contacts = project.GetData().GetChannelData();
        for (int i = 0; i < option.GetCount(); i++)
        {
            ChannelSetting contact = contacts.FindById(SignalTypes.Digital, option[i]) ?? contacts.FindById(SignalTypes.Analog, option[i]);
            lstMembers.Items.Add(contact != null ? contact.Name : option[i].ToString());
        }
    }

    private void InitializeComponent()
    {
        tlpMain = PanelLayout.Init(this, "ValuePanel", "RX group");
        tbId = PanelLayout.Value("tbId");
        lstMembers = new ListBox();
        lstMembers.Name = "lstMembers";
        lstMembers.Size = new System.Drawing.Size(160, 160);
        PanelLayout.AddRow(tlpMain, "ID", true, tbId);
        PanelLayout.AddRow(tlpMain, "Members", true, lstMembers);
    }
}
