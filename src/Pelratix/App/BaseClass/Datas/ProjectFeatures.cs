/*
 * Answers the editor's questions about a model with constants: two methods build call-type lists
 * and the rest return true. The class has no state and nothing depends on the model, so every
 * instance gives the same answers and callers may create or share instances freely.
 */
using System.Collections.Generic;

namespace Pelratix.App.BaseClass.Datas
{
    /// <summary>
    /// The sections and editor commands a model offers. The models this program knows have every
    /// section, so the editor's panels, nodes and commands all agree.
    /// </summary>
    public sealed class ProjectFeatures
    {
        /// <summary>
        /// The call types of new analog contacts: those SignalContainer.CreateSignal takes.
        /// </summary>
        public List<CallTypes> GetAnalogCallTypes()
        {
            // A new list is built on each call, so a caller that adds or removes items changes
            // only its own copy.
            return new List<CallTypes> { CallTypes.Private, CallTypes.Group, CallTypes.All };
        }

        public List<CallTypes> GetDigitalCallTypes()
        {
            // The first three entries match the analog list in order, so indexes 0 to 2 name the
            // same call type in both lists. Dispatch, Repeater and PC appear only here, at indexes
            // 3 to 5.
            return new List<CallTypes> { CallTypes.Private, CallTypes.Group, CallTypes.All, CallTypes.Dispatch, CallTypes.Repeater, CallTypes.PC };
        }

        /// <summary>
        /// All seven rename queries return true, so renaming is offered alike for channels, channel
        /// options, groups, item records, MDC entries, program configs and signals.
        /// </summary>
        public bool CanRenameChannelOptions()
        {
            return true;
        }

        public bool CanRenameChannels()
        {
            return true;
        }

        public bool CanRenameGroups()
        {
            return true;
        }

        public bool CanRenameItemRecords()
        {
            return true;
        }

        public bool CanRenameMdcEntries()
        {
            return true;
        }

        public bool CanRenameProgramConfigs()
        {
            return true;
        }

        public bool CanRenameSignals()
        {
            return true;
        }

        /// <summary>
        /// The sort queries, including the by-name, by-number and by-call-type variants, all return
        /// true. Each answers independently of the others.
        /// </summary>
        public bool CanSortChannelOptions()
        {
            return true;
        }

        public bool CanSortChannels()
        {
            return true;
        }

        public bool CanSortChannelsByCallType()
        {
            return true;
        }

        public bool CanSortChannelsByName()
        {
            return true;
        }

        public bool CanSortGroups()
        {
            return true;
        }

        public bool CanSortItemRecords()
        {
            return true;
        }

        public bool CanSortMdcEntries()
        {
            return true;
        }

        public bool CanSortProgramConfigs()
        {
            return true;
        }

        public bool CanSortSignals()
        {
            return true;
        }

        public bool CanSortSignalsByName()
        {
            return true;
        }

        public bool CanSortSignalsByNumber()
        {
            return true;
        }

        /// <summary>
        /// Every Has query returns true. HasPowerOnPassword and HasPowerOnPwd are separate methods
        /// with the same answer, so a caller may use either.
        /// </summary>
        public bool HasAnalogAddress()
        {
            return true;
        }

        public bool HasAnalogChannels()
        {
            return true;
        }

        public bool HasCallGroups()
        {
            return true;
        }

        public bool HasChannelOptions()
        {
            return true;
        }

        public bool HasChannels()
        {
            return true;
        }

        public bool HasDigitalAddress()
        {
            return true;
        }

        public bool HasDigitalChannels()
        {
            return true;
        }

        public bool HasDigitalRedAlert()
        {
            return true;
        }

        public bool HasGps()
        {
            return true;
        }

        public bool HasGroups()
        {
            return true;
        }

        public bool HasItemList()
        {
            return true;
        }

        public bool HasItemRecords()
        {
            return true;
        }

        public bool HasMdc()
        {
            return true;
        }

        public bool HasMenu()
        {
            return true;
        }

        public bool HasMenuSettings()
        {
            return true;
        }

        public bool HasOptions()
        {
            return true;
        }

        public bool HasOverview()
        {
            return true;
        }

        public bool HasPowerOnPassword()
        {
            return true;
        }

        public bool HasPowerOnPwd()
        {
            return true;
        }

        public bool HasProgramConfigs()
        {
            return true;
        }

        public bool HasRepeaters()
        {
            return true;
        }

        public bool HasSchedule()
        {
            return true;
        }

        public bool HasSettings()
        {
            return true;
        }

        public bool HasSignals()
        {
            return true;
        }

        /// <summary>
        /// HasTextList is the last query. The class has no fields, so no call changes a later
        /// answer.
        /// </summary>
        public bool HasTextList()
        {
            return true;
        }
    }
}
