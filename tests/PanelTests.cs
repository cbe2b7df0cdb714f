/*
 * Tests that the editor panels write their edits into the model item only when Validated is
 * raised, and that setting another item shows that item's values. OnValidated is called through
 * reflection, because validation normally needs a focus change that a test form never has. Each
 * panel is driven through its named child controls, which Find looks up.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using Pelratix;
using Pelratix.App.BaseClass.Datas;
using Xunit;

public class PanelTests
{
    /// <summary>
    /// OnValidated is protected on Control, so reflection raises Validated, and with it each
    /// panel's write-back handler.
    /// </summary>
    private static void Validate(Control panel)
    {
        typeof(Control).GetMethod("OnValidated", BindingFlags.NonPublic | BindingFlags.Instance)
            .Invoke(panel, new object[] { EventArgs.Empty });
    }

    /// <summary>
    /// Searches nested controls too; a missing name throws when index 0 is read.
    /// </summary>
    private static T Find<T>(Control panel, string name) where T : Control
    {
        return (T)panel.Controls.Find(name, true)[0];
    }

    [Fact]
    public void PanelEditsReachTheItemAndAnotherItemShowsItsOwnValues()
    {
        ProductModel model = new ProductModel("Test", "T1", "TP", new[] { new Dimensions(1, 0) });
        Project project = Project.Create(model, new Dimensions(1, 0), true);
        ImageData data = project.GetData();
        ProgramConfig first = data.GetMdcData().GetProgramConfigs()[0];
        ProgramConfig second = new ProgramConfig();
        Assert.True(data.GetMdcData().Add(second));
        second.SetWidth(3);

        SignalPanel signalPanel = new SignalPanel(ref project);
        signalPanel.SetConfig(first);
        // The width 7 reaches the first config only after Validate, and switching to the second
        // config shows its own width of 3 and its ID.
        Find<NumericUpDown>(signalPanel, "nudWidth").Value = 7;
        Validate(signalPanel);
        Assert.Equal(7, first.GetWidth());
        signalPanel.SetConfig(second);
        Assert.Equal(3, Find<NumericUpDown>(signalPanel, "nudWidth").Value);
        Assert.Equal(second.ID.ToString(), Find<TextBox>(signalPanel, "tbId").Text);

        ItemRecord record = data.GetItemRecords().GetItems()[0];
        int channel = data.GetZones().ListAllSignalPairs()[0].ID;
        ListPanel listPanel = new ListPanel(ref project);
        listPanel.SetItem(record);
        // Clearing the active check and checking the first member writes both into the record; a
        // new record then shows as active with nothing checked.
        Find<CheckBox>(listPanel, "chkActive").Checked = false;
        Find<CheckedListBox>(listPanel, "clbMembers").SetItemChecked(0, true);
        Validate(listPanel);
        Assert.False(record.IsActive());
        Assert.True(record.ContainsChild(channel));
        listPanel.SetItem(new ItemRecord());
        Assert.True(Find<CheckBox>(listPanel, "chkActive").Checked);
        Assert.False(Find<CheckedListBox>(listPanel, "clbMembers").GetItemChecked(0));

        HierarchicalItems channels = data.GetZones()["1"].GetSignals();
        SignalItem last = channels.CreateChildItem();
        Assert.True(channels.Add(last));
        // The new channel's order is set just below that of channel "1"; after HostPanel.SetGroup
        // the new channel sits at index 1.
        last.SetOrder(channels.GetByName("1").GetOrder() - 1);
        HostPanel hostPanel = new HostPanel(ref project);
        hostPanel.SetGroup(data.GetZones()["1"]);
        Assert.Equal(1, channels.IndexOfItem(last));

        ChannelOption rxGroup = data.GetRxGroups().GetAll()[0];
        ValuePanel valuePanel = new ValuePanel(ref project);
        valuePanel.SetOption(rxGroup);
        // Checking the first listed contact makes it the group's only member, so the member at
        // index 0 is that contact's ID.
        Find<CheckedListBox>(valuePanel, "clbMembers").SetItemChecked(0, true);
        Validate(valuePanel);
        Assert.Equal(1, rxGroup.GetCount());
        Assert.Equal(data.GetChannelData().GetDigitalSignals()[0].ID, rxGroup[0]);
    }
}
