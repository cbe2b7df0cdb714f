using System;
using System.Collections.Generic;

namespace Pelratix.App.BaseClass.Datas
{
    /// <summary>
    /// The signaling system: its switches, the MDC entries and the red alert (program) configs.
    /// Each list is bounded; Add gives an item a free ID and a unique name.
    /// </summary>
    public sealed class SignalingSystemData
    {
        private readonly List<MdcEntry> entries = new List<MdcEntry>();

        private readonly List<ProgramConfig> configs = new List<ProgramConfig>();

        private readonly int entryCapacity;

        private readonly int configCapacity;

        private bool rxRuleEnable;

        private bool txRuleEnable;

        private bool repeating;

        private int repeatingCount;

        public SignalingSystemData(int entryCapacity, int configCapacity)
        {
            this.entryCapacity = entryCapacity;
            this.configCapacity = configCapacity;
        }

        public bool GetRxRuleEnable()
        {
            return rxRuleEnable;
        }

        public void SetRxRuleEnable(bool value)
        {
            rxRuleEnable = value;
        }

        public bool GetTxRuleEnable()
        {
            return txRuleEnable;
        }

        public void SetTxRuleEnable(bool value)
        {
            txRuleEnable = value;
        }

        public bool GetRepeating()
        {
            return repeating;
        }

        public void SetRepeating(bool value)
        {
            repeating = value;
        }

        /// <summary>
        /// The repeat count, which the file reader reads as a number beside the switch.
        /// </summary>
        public void SetRepeatingCount(int value)
        {
            repeatingCount = value;
        }

        public int GetRepeatingCount()
        {
            return repeatingCount;
        }

        /// <summary>
        /// A copy of the list; the entries are shared.
        /// </summary>
        public List<MdcEntry> GetMdcEntries()
        {
            return new List<MdcEntry>(entries);
        }

        public List<MdcEntry> GetEntries()
        {
            return GetMdcEntries();
        }

        /// <summary>
        /// A copy of the list; the configs are shared.
        /// </summary>
        public List<ProgramConfig> GetRedAlerts()
        {
            return new List<ProgramConfig>(configs);
        }

        public List<ProgramConfig> GetConfigEntries()
        {
            return GetRedAlerts();
        }

        public List<ProgramConfig> GetConfigs()
        {
            return GetRedAlerts();
        }

        public List<ProgramConfig> GetProgramConfigs()
        {
            return GetRedAlerts();
        }

        public int GetEntryCount()
        {
            return entries.Count;
        }

        public int GetConfigCount()
        {
            return configs.Count;
        }

        public bool CanAddEntry()
        {
            return entries.Count < entryCapacity;
        }

        public bool CanAddConfig()
        {
            return configs.Count < configCapacity;
        }

        public MdcEntry FindEntry(int id)
        {
            return entries.Find(entry => entry.ID == id);
        }

        public MdcEntry FindEntry(string name)
        {
            return entries.Find(entry => entry.Name == name);
        }

        public ProgramConfig FindConfig(int id)
        {
            return configs.Find(config => config.ID == id);
        }

        public ProgramConfig FindConfig(string name)
        {
            return configs.Find(config => config.Name == name);
        }

        public bool ContainsEntryName(string name)
        {
            return FindEntry(name) != null;
        }

        public bool ContainsConfigName(string name)
        {
            return FindConfig(name) != null;
        }

        /// <summary>
        /// Whether an analog channel's signaling id names an MDC entry.
        /// </summary>
        public bool IsInRange(int id)
        {
            return FindEntry(id) != null;
        }

        /// <summary>
        /// Refused when full. A taken ID is replaced by the lowest free one; an empty or taken name
        /// by the lowest free number.
        /// </summary>
        public bool Add(MdcEntry entry)
        {
            if (entry == null || !CanAddEntry())
            {
                return false;
            }
            entry.ID = FreeId(entry.ID, id => FindEntry(id) != null, entryCapacity);
            entry.Name = FreeName(entry.Name, entry.ID, ContainsEntryName, entryCapacity);
            entries.Add(entry);
            return true;
        }

        public bool Add(ProgramConfig config)
        {
            if (config == null || !CanAddConfig())
            {
                return false;
            }
            config.ID = FreeId(config.ID, id => FindConfig(id) != null, configCapacity);
            config.Name = FreeName(config.Name, config.ID, ContainsConfigName, configCapacity);
            configs.Add(config);
            return true;
        }

        public void RemoveEntry(MdcEntry entry)
        {
            entries.Remove(entry);
        }

        public void RemoveConfig(ProgramConfig config)
        {
            configs.Remove(config);
        }

        public void SortEntries()
        {
            entries.Sort((x, y) => x.CompareTo(y));
        }

        public void SortConfigs()
        {
            configs.Sort((x, y) => x.CompareTo(y));
        }

        /// <summary>
        /// The ID itself when free, else the lowest free ID below capacity.
        /// </summary>
        internal static int FreeId(int id, Predicate<int> taken, int capacity)
        {
            if (!taken(id))
            {
                return id;
            }
            for (id = 0; id < capacity && taken(id); id++)
            {
            }
            return id;
        }

        /// <summary>
        /// The name itself when set and free, else the one-based ID, else the lowest free number.
        /// </summary>
        internal static string FreeName(string name, int id, Predicate<string> taken, int capacity)
        {
            if (string.IsNullOrEmpty(name))
            {
                name = (id + 1).ToString();
            }
            for (int i = 1; taken(name) && i <= capacity; i++)
            {
                name = i.ToString();
            }
            return name;
        }
    }
}
