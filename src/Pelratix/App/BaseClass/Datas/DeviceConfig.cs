/*
 * Keeps one radio model's configuration image as section objects that start empty with fixed
 * capacities. Each section is handed out through several accessors that all return the same
 * object. A new project then calls AddDefaults. A radio read goes into a fresh image from
 * CreateImage; Apply, ApplyConfig or Commit then take over its sections, refill the zone
 * collection and run the reload handlers, and Commit then runs the change handlers. Apply replaces
 * most section fields, so a section fetched before an Apply is no longer this image's section
 * afterwards.
 */
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Pelratix.App.BaseClass.Datas
{
    /// <summary>
    /// A model's image: every section, its capacities and features, and the
    /// handlers told of commits and reloads. The project's data is one (ImageData); the radio's read
    /// result fills another before ApplyConfig copies it in. The callers' several names for one
    /// section are forwarding members here.
    /// </summary>
    public class DeviceConfig
    {
        // The code gives no capacities; these are plain numbers, the same for every model and
        // version.
        private const int AnalogContactLimit = 128;

        /// <summary>
        /// Passed with the analog limit to GeneralSettingsData, which holds both contact lists.
        /// </summary>
        private const int DigitalContactLimit = 1024;

        /// <summary>
        /// Capacity of the RX group collection built in the constructor.
        /// </summary>
        private const int RxGroupLimit = 64;

        /// <summary>
        /// Zone cap; MaxChannelCount and MaxGroupCount both return this, not ChannelLimit.
        /// </summary>
        private const int ZoneLimit = 64;

        /// <summary>
        /// Channel cap, returned by MaxSignalCount.
        /// </summary>
        private const int ChannelLimit = 1024;

        /// <summary>
        /// Channels per zone, returned by MaxCallCount.
        /// </summary>
        private const int ZoneChannelLimit = 16;

        /// <summary>
        /// Number of scan lists, the first Category constructor argument.
        /// </summary>
        private const int ScanListLimit = 64;

        /// <summary>
        /// Members per scan list, the second Category argument.
        /// </summary>
        private const int ScanMemberLimit = 16;

        /// <summary>
        /// MDC entries and, next, red alerts size the SignalingSystemData.
        /// </summary>
        private const int MdcEntryLimit = 16;

        private const int RedAlertLimit = 16;

        /// <summary>
        /// Slot count of the Board that holds the short messages.
        /// </summary>
        private const int MessageLimit = 32;

        /// <summary>
        /// The layout version of every section block; the code gives none, so 1.
        /// </summary>
        private const byte LayoutVersion = 1;

        /// <summary>
        /// CreateImage passes this on, so a read image belongs to the same project.
        /// </summary>
        private readonly Project project;

        /// <summary>
        /// Readonly and changed only in place by CopyFrom, so every reference handed out by
        /// GetDeviceInfo and its aliases stays current after an Apply.
        /// </summary>
        private readonly ArchiveEntryRecord deviceInfo;

        /// <summary>
        /// Built once and never replaced; GetFeatures returns this same object.
        /// </summary>
        private readonly ProjectFeatures features = new ProjectFeatures();

        /// <summary>
        /// One options object behind GetOptions, GetFieldVisibility and GetOptionAvailability.
        /// </summary>
        private readonly ProjectOptions options = new ProjectOptions();

        /// <summary>
        /// Readonly: Apply empties and refills this collection instead of replacing it, so code
        /// holding the result of GetZones() still sees the current zones.
        /// </summary>
        private readonly ChannelCollection zones;

        /// <summary>
        /// Not readonly because Apply swaps in the other image's object; the same holds for each
        /// section field down to scanLists.
        /// </summary>
        private GeneralSettingsData generalSettings;

        private ButtonSettingsData buttonSettings;

        private Board shortMessages;

        private MenuSettingsData menuSettings;

        private PowerOnPwdData powerOnPassword;

        private TimeZoneSetting gpsSettings;

        private SignalingSystemData signaling;

        private PageCollection rxGroups;

        private ConnectionSettings scanSettings;

        private Category scanLists;

        /// <summary>
        /// Run by Commit and CommitChanges; duplicates are allowed, so a handler added twice runs
        /// twice.
        /// </summary>
        private readonly List<MethodInvoker> changedHandlers = new List<MethodInvoker>();

        /// <summary>
        /// Run at the end of every Apply(DeviceConfig) that gets through all zones, including one
        /// given null.
        /// </summary>
        private readonly List<MethodInvoker> reloadedHandlers = new List<MethodInvoker>();

        /// <summary>
        /// Builds every section, empty, for the model and version.
        /// </summary>
        internal DeviceConfig(Project project, ProductModel model, Dimensions version)
        {
            this.project = project;
            // The version only reaches deviceInfo; every layout version method still returns
            // LayoutVersion.
            deviceInfo = new ArchiveEntryRecord(model, version);
            zones = new ChannelCollection(project, "0", "0");
            // Contacts are capped at 128 analog and 1024 digital.
            generalSettings = new GeneralSettingsData("0", AnalogContactLimit, DigitalContactLimit);
            buttonSettings = new ButtonSettingsData();
            shortMessages = new Board(MessageLimit);
            menuSettings = new MenuSettingsData();
            powerOnPassword = new PowerOnPwdData();
            gpsSettings = new TimeZoneSetting();
            signaling = new SignalingSystemData(MdcEntryLimit, RedAlertLimit);
            rxGroups = new PageCollection("0", RxGroupLimit, 0);
            scanSettings = new ConnectionSettings();
            scanLists = new Category(ScanListLimit, ScanMemberLimit);
        }

        /// <summary>
        /// Gives a new project one item in each list whose last item the editor keeps: a contact of
        /// each type, an RX group, a zone with a channel, a scan list, an MDC entry and a config.
        /// </summary>
        internal void AddDefaults()
        {
            // Two contacts, digital before analog, each built by the same GeneralSettingsData that
            // then holds it.
            generalSettings.TryAddSignal(generalSettings.CreateSignal(SignalTypes.Digital, CallTypes.Group));
            generalSettings.TryAddSignal(generalSettings.CreateSignal(SignalTypes.Analog, CallTypes.Group));
            rxGroups.TryAdd(new ChannelOption());
            // The zone is made, added to the zone collection, then given one channel made by its
            // own signal list's CreateChildItem.
            CallGroup zone = zones.AddNewChannel();
            zones.TryAddChannel(zone);
            zone.GetSignals().Add(zone.GetSignals().CreateChildItem());
            scanLists.Add(new ItemRecord());
            // One MDC entry and one ProgramConfig go into the same SignalingSystemData.
            signaling.Add(new MdcEntry());
            signaling.Add(new ProgramConfig());
        }

        public Project GetProject()
        {
            return project;
        }

        /// <summary>
        /// Returns the zone cap (64), not the channel cap.
        /// </summary>
        public int MaxChannelCount()
        {
            return ZoneLimit;
        }

        /// <summary>
        /// The channel cap, 1024.
        /// </summary>
        public int MaxSignalCount()
        {
            return ChannelLimit;
        }

        /// <summary>
        /// Channels per zone, 16.
        /// </summary>
        public int MaxCallCount()
        {
            return ZoneChannelLimit;
        }

        /// <summary>
        /// Zones are not limited by their group flag, so MaxGroupCount is only read when this is
        /// true.
        /// </summary>
        public bool LimitsGroupCount()
        {
            return false;
        }

        /// <summary>
        /// Returns the same 64 zone cap as MaxChannelCount.
        /// </summary>
        public int MaxGroupCount()
        {
            return ZoneLimit;
        }

        /// <summary>
        /// GetPrimaryItem, GetHardware, GetDeviceInfo, GetDevice, GetModelInfo and GetIdentity all
        /// return the one deviceInfo object, so a change made through any alias is seen through
        /// all.
        /// </summary>
        public ArchiveEntryRecord GetPrimaryItem()
        {
            return deviceInfo;
        }

        public ArchiveEntryRecord GetHardware()
        {
            return deviceInfo;
        }

        public ArchiveEntryRecord GetDeviceInfo()
        {
            return deviceInfo;
        }

        public ArchiveEntryRecord GetDevice()
        {
            return deviceInfo;
        }

        public ArchiveEntryRecord GetModelInfo()
        {
            return deviceInfo;
        }

        /// <summary>
        /// Returns LayoutVersion, 1, like every version method below.
        /// </summary>
        public byte GetModelVersion()
        {
            return LayoutVersion;
        }

        /// <summary>
        /// Each section's layout version: Get...Version() for the files, ...Section() for the
        /// radio.
        /// </summary>
        public byte GetGeneralSettingsVersion()
        {
            return LayoutVersion;
        }

        public byte GeneralSettingsSection()
        {
            return LayoutVersion;
        }

        public byte GetButtonSettingsVersion()
        {
            return LayoutVersion;
        }

        public byte ButtonSettingsSection()
        {
            return LayoutVersion;
        }

        public byte GetShortMessageVersion()
        {
            return LayoutVersion;
        }

        public byte GetShortMessagesVersion()
        {
            return LayoutVersion;
        }

        public byte ShortMessageSection()
        {
            return LayoutVersion;
        }

        public byte GetMenuSettingsVersion()
        {
            return LayoutVersion;
        }

        public byte MenuSettingsSection()
        {
            return LayoutVersion;
        }

        public byte GetPowerOnPasswordVersion()
        {
            return LayoutVersion;
        }

        public byte PowerOnPwdSection()
        {
            return LayoutVersion;
        }

        public byte GetGpsSettingsVersion()
        {
            return LayoutVersion;
        }

        public byte GpsSettingsSection()
        {
            return LayoutVersion;
        }

        public byte GetSignalingVersion()
        {
            return LayoutVersion;
        }

        public byte GetSignalingSystemVersion()
        {
            return LayoutVersion;
        }

        public byte SignalingSystemSection()
        {
            return LayoutVersion;
        }

        public byte GetMdcVersion()
        {
            return LayoutVersion;
        }

        public byte MdcSection()
        {
            return LayoutVersion;
        }

        public byte GetRedAlertVersion()
        {
            return LayoutVersion;
        }

        public byte GetConfigVersion()
        {
            return LayoutVersion;
        }

        public byte DigitalRedAlertSection()
        {
            return LayoutVersion;
        }

        public byte GetAnalogAddressVersion()
        {
            return LayoutVersion;
        }

        public byte AnalogAddressSection()
        {
            return LayoutVersion;
        }

        public byte GetDigitalAddressVersion()
        {
            return LayoutVersion;
        }

        public byte DigitalAddressSection()
        {
            return LayoutVersion;
        }

        public byte GetRxGroupVersion()
        {
            return LayoutVersion;
        }

        public byte GetChannelOptionVersion()
        {
            return LayoutVersion;
        }

        public byte RxGroupSection()
        {
            return LayoutVersion;
        }

        public byte GetZoneVersion()
        {
            return LayoutVersion;
        }

        public byte GetCallGroupVersion()
        {
            return LayoutVersion;
        }

        public byte ZoneSection()
        {
            return LayoutVersion;
        }

        public byte GetChannelVersion()
        {
            return LayoutVersion;
        }

        public byte ChannelSection()
        {
            return LayoutVersion;
        }

        public byte GetScanSettingsVersion()
        {
            return LayoutVersion;
        }

        public byte ScanSettingsSection()
        {
            return LayoutVersion;
        }

        public byte GetScanVersion()
        {
            return LayoutVersion;
        }

        public byte GetItemRecordVersion()
        {
            return LayoutVersion;
        }

        public byte ScanSection()
        {
            return LayoutVersion;
        }

        public ProjectFeatures GetFeatures()
        {
            return features;
        }

        public ProjectOptions GetOptions()
        {
            return options;
        }

        /// <summary>
        /// Same object as GetOptions and GetOptionAvailability.
        /// </summary>
        public ProjectOptions GetFieldVisibility()
        {
            return options;
        }

        public ProjectOptions GetOptionAvailability()
        {
            return options;
        }

        /// <summary>
        /// Returns a new instance on each call, so two calls never return the same object;
        /// DigitalSettings holds no state, so nothing set on it is kept.
        /// </summary>
        public DigitalSettings GetDigitalSettings()
        {
            return new DigitalSettings();
        }

        public AnalogSettings GetAnalogSettings()
        {
            return new AnalogSettings();
        }

        public MixedSettings GetMixedSettings()
        {
            return new MixedSettings();
        }

        /// <summary>
        /// Constant false for every image.
        /// </summary>
        public bool IsEventMode()
        {
            return false;
        }

        /// <summary>
        /// GetGeneralSettings and its five aliases below return the current generalSettings field,
        /// which Apply replaces.
        /// </summary>
        public GeneralSettingsData GetGeneralSettings()
        {
            return generalSettings;
        }

        public GeneralSettingsData GetConfig()
        {
            return generalSettings;
        }

        public GeneralSettingsData GetBuffer()
        {
            return generalSettings;
        }

        public GeneralSettingsData GetSignals()
        {
            return generalSettings;
        }

        public GeneralSettingsData GetChannelData()
        {
            return generalSettings;
        }

        public GeneralSettingsData GetChannelTable()
        {
            return generalSettings;
        }

        public ButtonSettingsData GetButtonSettings()
        {
            return buttonSettings;
        }

        public Board GetShortMessages()
        {
            return shortMessages;
        }

        public Board GetBoard()
        {
            return shortMessages;
        }

        public MenuSettingsData GetMenuSettings()
        {
            return menuSettings;
        }

        public PowerOnPwdData GetPowerOnPassword()
        {
            return powerOnPassword;
        }

        public PowerOnPwdData GetPowerOnPwd()
        {
            return powerOnPassword;
        }

        public TimeZoneSetting GetGpsSettings()
        {
            return gpsSettings;
        }

        public TimeZoneSetting GetTimeZoneSetting()
        {
            return gpsSettings;
        }

        public SignalingSystemData GetSignaling()
        {
            return signaling;
        }

        public SignalingSystemData GetSignalingSystem()
        {
            return signaling;
        }

        public SignalingSystemData GetMdcData()
        {
            return signaling;
        }

        public SignalingSystemData GetProgramTable()
        {
            return signaling;
        }

        /// <summary>
        /// All five RX group accessors return the current field, which Apply replaces.
        /// </summary>
        public PageCollection GetChannelOptions()
        {
            return rxGroups;
        }

        public PageCollection GetChannelOptionSet()
        {
            return rxGroups;
        }

        public PageCollection GetRxGroups()
        {
            return rxGroups;
        }

        public PageCollection GetPages()
        {
            return rxGroups;
        }

        public PageCollection GetChannelOptionTable()
        {
            return rxGroups;
        }

        public ChannelCollection GetCallGroups()
        {
            return zones;
        }

        public ChannelCollection GetZones()
        {
            return zones;
        }

        public ChannelCollection GetChannels()
        {
            return zones;
        }

        /// <summary>
        /// The file export writes this as the zone section's version.
        /// </summary>
        public int GetCallGroupCount()
        {
            // Returns the zone layout version widened to int, so 1.
            return GetZoneVersion();
        }

        /// <summary>
        /// The fail-safe choices: every channel by number and name.
        /// </summary>
        public DeviceConfig GetIdNameTable()
        {
            // Returns this image itself; GetIdNames on it lists the channels.
            return this;
        }

        public List<IdName> GetIdNames()
        {
            // Built from the zones on each call, so it reflects the zones at call time.
            return zones.ListAllSignalPairs();
        }

        public ConnectionSettings GetScanSettings()
        {
            return scanSettings;
        }

        public Category GetScanList()
        {
            return scanLists;
        }

        public Category GetCategory()
        {
            return scanLists;
        }

        public Category GetItemRecords()
        {
            return scanLists;
        }

        public Category GetItems()
        {
            return scanLists;
        }

        public Category GetItemRecordTable()
        {
            return scanLists;
        }

        /// <summary>
        /// A new, empty image of this project for the radio's read result.
        /// </summary>
        public DeviceConfig CreateImage(Dimensions version)
        {
            // Same project and model as this image but the given version; sections start empty,
            // AddDefaults is not run and no handlers are carried over.
            return new DeviceConfig(project, deviceInfo.GetModel(), version);
        }

        /// <summary>
        /// Copies another image's device info and sections into this one and tells the reload
        /// handlers. Zones are moved in with their channels; a null image changes nothing.
        /// </summary>
        public bool Apply(DeviceConfig other)
        {
            // A null image skips the copy but still runs the reload handlers and returns true.
            if (other != null)
            {
                // Device info is copied into the kept object, while the sections below are taken
                // as the other image's own objects, so both images then share them.
                deviceInfo.CopyFrom(other.deviceInfo);
                generalSettings = other.generalSettings;
                buttonSettings = other.buttonSettings;
                shortMessages = other.shortMessages;
                menuSettings = other.menuSettings;
                powerOnPassword = other.powerOnPassword;
                gpsSettings = other.gpsSettings;
                signaling = other.signaling;
                rxGroups = other.rxGroups;
                scanSettings = other.scanSettings;
                scanLists = other.scanLists;
                // Old zones are dropped before the other image's zones are added.
                zones.Clear();
                // Iterates a snapshot copy, so the loop keeps working if adding a zone here
                // changes the other image's collection.
                foreach (CallGroup zone in new ArrayList(other.zones))
                {
                    // At the first zone refused it returns false at once: the sections above are
                    // already taken, later zones are not added and no reload handler runs.
                    if (!zones.AddChannelInternal(zone, true))
                    {
                        return false;
                    }
                }
            }
            Notify(reloadedHandlers);
            return true;
        }

        /// <summary>
        /// Takes a file header's device info.
        /// </summary>
        public void Apply(ArchiveEntryRecord entry)
        {
            // Only copies; no handler runs.
            deviceInfo.CopyFrom(entry);
        }

        /// <summary>
        /// The device info, which takes the identity the radio reports.
        /// </summary>
        public ArchiveEntryRecord GetIdentity()
        {
            return deviceInfo;
        }

        /// <summary>
        /// Same as Apply(config): reload handlers only, no change handlers.
        /// </summary>
        public bool ApplyConfig(DeviceConfig config)
        {
            return Apply(config);
        }

        /// <summary>
        /// Applies the config, if any, and tells the change handlers.
        /// </summary>
        public bool Commit(DeviceConfig config)
        {
            // With an image, Apply runs first, so its reload handlers fire before the change
            // handlers; if Apply fails, no change handler runs.
            if (config != null && !Apply(config))
            {
                return false;
            }
            Notify(changedHandlers);
            return true;
        }

        public void CommitChanges()
        {
            // Only the change handlers run; no section is touched.
            Commit(null);
        }

        public void AddChangedHandler(MethodInvoker handler)
        {
            changedHandlers.Add(handler);
        }

        /// <summary>
        /// Removes by delegate equality, so a new delegate for the same method removes the old.
        /// </summary>
        public void RemoveChangedHandler(MethodInvoker handler)
        {
            changedHandlers.Remove(handler);
        }

        public void AddReloadedHandler(MethodInvoker handler)
        {
            reloadedHandlers.Add(handler);
        }

        public void RemoveReloadedHandler(MethodInvoker handler)
        {
            // List.Remove takes out only the first match, so a handler added twice still runs once
            // after one removal.
            reloadedHandlers.Remove(handler);
        }

        /// <summary>
        /// Same as AddReloadedHandler.
        /// </summary>
        public void RegisterRefreshHandler(MethodInvoker handler)
        {
            AddReloadedHandler(handler);
        }

        /// <summary>
        /// Only registers a reload handler; nothing runs now.
        /// </summary>
        public void Send(MethodInvoker handler)
        {
            AddReloadedHandler(handler);
        }

        private static void Notify(List<MethodInvoker> handlers)
        {
            // Loops over a copy, so a handler may add or remove handlers while they are being
            // notified; such changes take effect from the next notification. An exception from one
            // handler stops the rest.
            foreach (MethodInvoker handler in handlers.ToArray())
            {
                handler();
            }
        }
    }
}
