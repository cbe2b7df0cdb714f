/*
 * Tests the project data model built from a one-version test product: section capacity limits,
 * name clashes, the IDs and numbers given to new items, the rule that keeps a zone's last channel,
 * zone cloning, the sort orders and applying a read radio image. Every test builds fresh data
 * through NewData, so no state passes from one test to the next. Each test drives the model's
 * collections directly and checks counts, names and object identity.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Pelratix;
using Pelratix.App.BaseClass.Datas;
using Xunit;

public class DataModelTests
{
    /// <summary>
    /// The product lists the single Dimensions(1, 0), and the project is created with that same
    /// one.
    /// </summary>
    private static ImageData NewData()
    {
        ProductModel model = new ProductModel("Test", "T1", "TP", new[] { new Dimensions(1, 0) });
        return Project.Create(model, new Dimensions(1, 0), true).GetData();
    }

    [Fact]
    public void AddingPastASectionsCapacityIsRefused()
    {
        ImageData data = NewData();
        // Every add must succeed while HasRoom reports room; the first add after it reports none
        // must return false.
        while (data.GetRxGroups().HasRoom())
        {
            Assert.True(data.GetRxGroups().TryAdd(new ChannelOption()));
        }
        Assert.False(data.GetRxGroups().TryAdd(new ChannelOption()));

        CallGroup zone = data.GetZones()["1"];
        // Once the zone is full, CreateChildItem returns null, and the channel count equals
        // MaxCallCount.
        while (zone.CanAddItems())
        {
            Assert.True(zone.GetSignals().Add(zone.GetSignals().CreateChildItem()));
        }
        Assert.Null(zone.GetSignals().CreateChildItem());
        Assert.Equal(data.MaxCallCount(), zone.GetSignals().Count);
    }

    [Fact]
    public void DuplicateNamesAreMadeUniqueOrRefused()
    {
        ImageData data = NewData();
        ChannelSetting contact = data.GetSignals().CreateSignal(SignalTypes.Digital, CallTypes.Private);
        // The new contact takes the name of the first digital contact, yet TryAddSignal accepts
        // it, and the digital names then count as two distinct ones.
        contact.Name = data.GetSignals().GetDigitalSignals()[0].Name;
        Assert.True(data.GetSignals().TryAddSignal(contact));
        Assert.Equal(2, data.GetSignals().GetDigitalSignals().Select(c => c.Name).Distinct().Count());

        // An MDC entry with a clashing name is also accepted, and it ends up with a different name
        // from the first entry.
        MdcEntry entry = new MdcEntry { Name = data.GetMdcData().GetEntries()[0].Name };
        Assert.True(data.GetMdcData().Add(entry));
        Assert.NotEqual(data.GetMdcData().GetEntries()[0].Name, entry.Name);

        ChannelOption option = new ChannelOption();
        data.GetRxGroups().TryAdd(option);
        // RX groups and item records refuse the taken name through TrySetName returning false; a
        // free name such as "Other" is accepted.
        Assert.False(option.TrySetName(data.GetRxGroups().GetAll()[0].Name));
        ItemRecord record = new ItemRecord();
        data.GetItemRecords().Add(record);
        Assert.False(record.TrySetName(data.GetItemRecords().GetItems()[0].Name));
        Assert.True(record.TrySetName("Other"));
    }

    [Fact]
    public void IdsAndNumbersAreTakenFromTheFreeOnes()
    {
        ImageData data = NewData();
        ProgramConfig config = new ProgramConfig();
        // The first config has ID 0, so the added one takes ID 1 and the name "2".
        Assert.Equal(0, data.GetMdcData().GetConfigs()[0].ID);
        Assert.True(data.GetMdcData().Add(config));
        Assert.Equal(1, config.ID);
        Assert.Equal("2", config.Name);

        // A new zone gets number 1, and its first channel gets index 1 and order 1.
        CallGroup zone = data.GetCallGroups().AddNewChannel();
        Assert.Equal(1, zone.GetNumber());
        Assert.True(data.GetCallGroups().TryAddChannel(zone));
        SignalItem channel = zone.GetSignals().CreateChildItem();
        Assert.Equal(1, channel.GetIndex());
        Assert.Equal(1, channel.GetOrder());
    }

    [Fact]
    public void TheLastChannelOfTheZonesCannotBeRemoved()
    {
        ImageData data = NewData();
        CallGroup zone = data.GetCallGroups()["1"];
        // While zone "1" holds its single channel it cannot be removed; once a second channel is
        // added, it can.
        Assert.False(data.GetCallGroups().CanRemoveChannel(zone));
        SignalItem channel = zone.GetSignals().CreateChildItem();
        zone.GetSignals().Add(channel);
        Assert.True(data.GetCallGroups().CanRemoveChannel(zone));

        // Removing a channel and adding the same object back succeeds, and the count returns to 2.
        // Removing the zone and adding it back puts the same instance under "1".
        zone.GetSignals().Remove(channel);
        Assert.True(zone.GetSignals().Add(channel));
        Assert.Equal(2, zone.GetSignals().Count);
        data.GetCallGroups().RemoveChannel(zone);
        Assert.True(data.GetCallGroups().TryAddChannel(zone));
        Assert.Same(zone, data.GetCallGroups()["1"]);
    }

    [Fact]
    public void ListedChannelPairsAreFoundByAnEqualPair()
    {
        ChannelCollection zones = NewData().GetCallGroups();
        // The set is built from one call, and the first pair of a second call is looked up in it,
        // so IdName equality and hashing must agree for the lookup to pass.
        HashSet<IdName> pairs = new HashSet<IdName>(zones.ListAllSignalPairs());
        Assert.Contains(zones.ListAllSignalPairs()[0], pairs);
    }

    [Fact]
    public void AClonedZoneIsIndependentOfItsSource()
    {
        ImageData data = NewData();
        CallGroup zone = data.GetCallGroups()["1"];
        // The copy has no owner. Renaming the copy or its channel leaves the source's names alone,
        // and the copy's channel is a different object.
        CallGroup copy = (CallGroup)zone.Clone();
        SignalItem channel = copy.GetSignals().GetByName("1");
        channel.SetName("Changed");
        copy.SetName("Copy");
        Assert.Null(copy.GetOwner());
        Assert.Equal("1", zone.GetName());
        Assert.Equal("1", zone.GetSignals().GetByName("1").GetName());
        Assert.NotSame(channel, zone.GetSignals().GetByName("1"));
    }

    [Fact]
    public void EachSortFollowsItsDocumentedOrder()
    {
        ImageData data = NewData();
        GeneralSettingsData contacts = data.GetSignals();
        // A digital contact of call type All named "A" and a private one named "Z" join the
        // existing contact "1". Sorting by name must give Z, 1, A, and sorting by call type must
        // give 1, A, Z.
        ChannelSetting all = contacts.CreateSignal(SignalTypes.Digital, CallTypes.All);
        all.Name = "A";
        ChannelSetting own = contacts.CreateSignal(SignalTypes.Digital, CallTypes.Private);
        own.Name = "Z";
        contacts.TryAddSignal(all);
        contacts.TryAddSignal(own);
        contacts.SortByName(SignalTypes.Digital);
        Assert.Equal(new[] { "Z", "1", "A" }, contacts.GetDigitalSignals().Select(c => c.Name));
        contacts.SortByCallType(SignalTypes.Digital);
        Assert.Equal(new[] { "1", "A", "Z" }, contacts.GetDigitalSignals().Select(c => c.Name));

        // After Sort, the record named "0" comes first, and a new record compares below it.
        ItemRecord record = new ItemRecord { Name = "0" };
        data.GetItemRecords().Add(record);
        data.GetItemRecords().Sort();
        Assert.Same(record, data.GetItemRecords().GetItems()[0]);
        Assert.True(new ItemRecord().CompareTo(record) < 0);

        // A second channel named "0" is added. SortByName puts "1" at index 1; SortByNumber puts
        // "1" back at index 0.
        HierarchicalItems channels = data.GetCallGroups()["1"].GetSignals();
        SignalItem second = channels.CreateChildItem();
        second.SetName("0");
        channels.Add(second);
        channels.SortByName();
        Assert.Same(second, channels.GetByName("0"));
        Assert.Equal(1, channels.IndexOfItem(channels.GetByName("1")));
        channels.SortByNumber();
        Assert.Equal(0, channels.IndexOfItem(channels.GetByName("1")));
    }

    [Fact]
    public void ApplyCopiesAReadImageIntoTheProject()
    {
        ImageData data = NewData();
        int reloads = 0;
        // The handler counts reloads. The null Apply and ApplyConfig together must raise it twice.
        data.AddReloadedHandler(new MethodInvoker(() => reloads++));
        Assert.True(data.Apply((DeviceConfig)null));

        // The read image carries gate index 42, identity "ID" and one new zone with two channels.
        // After ApplyConfig the project has RadioId 42, that identity, one call group "1" owned by
        // the project's own collection with two channels, and no RX groups.
        DeviceConfig read = data.CreateImage(new Dimensions(1, 0));
        read.GetGeneralSettings().GateIdx(42);
        read.GetIdentity().SetValue("ID");
        CallGroup zone = read.GetZones().AddNewChannel();
        read.GetZones().TryAddChannel(zone);
        zone.GetSignals().Add(zone.GetSignals().CreateChildItem());
        zone.GetSignals().Add(zone.GetSignals().CreateChildItem());

        Assert.True(data.ApplyConfig(read));
        Assert.Equal(2, reloads);
        Assert.Equal(42, data.GetConfig().RadioId());
        Assert.Equal("ID", data.GetDeviceInfo().GetValue());
        Assert.Single(data.GetCallGroups());
        Assert.Same(data.GetCallGroups(), data.GetCallGroups()["1"].GetOwner());
        Assert.Equal(2, data.GetCallGroups()["1"].GetSignals().Count);
        Assert.Empty(data.GetRxGroups());
    }
}
