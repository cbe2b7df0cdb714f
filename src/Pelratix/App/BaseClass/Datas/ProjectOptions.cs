/*
 * Answers every field and section query with a constant, and hands out one shared ButtonOption.
 * The methods marked override replace FieldVisibility's answers. The others are new members that a
 * call through a FieldVisibility reference never reaches. Three implicit conversions let a
 * ProjectOptions be passed where a FeatureSupport, OptionalFeatures or DefaultFeatureSet is
 * expected; each builds a fresh object and ignores its source. The single field never changes, so
 * an instance's answers stay the same for its whole life.
 */
namespace Pelratix.App.BaseClass.Datas
{
    /// <summary>
    /// What a project has and shows: the sections the file export includes, the fields the
    /// settings, options and button panels show, and the fields of each list item. One object
    /// serves all these. Every section and field is on but jump mode.
    /// </summary>
    public sealed class ProjectOptions : FieldVisibility
    {
        /// <summary>
        /// This is the one ButtonOption that every Get...Option accessor returns. It is created
        /// with the object and never replaced, so all those accessors give the same reference.
        /// </summary>
        private readonly ButtonOption buttonOption = new ButtonOption();

        /// <summary>
        /// The button and scan sets have every feature their pages and the XML ask about.
        /// </summary>
        public static implicit operator FeatureSupport(ProjectOptions options)
        {
            // The options argument is never read, so a null ProjectOptions converts as well. Each
            // conversion makes a new ButtonFeatures, so two conversions do not yield the same
            // object.
            return new ButtonFeatures();
        }

        public static implicit operator OptionalFeatures(ProjectOptions options)
        {
            // Likewise returns a new ScanFeatures on each call without reading the argument. The
            // result is the scan set, although the target type is named OptionalFeatures.
            return new ScanFeatures();
        }

        public static implicit operator DefaultFeatureSet(ProjectOptions options)
        {
            // Unlike the other two conversions, the target and the result are the same type: a
            // plain new DefaultFeatureSet. Its answers are DefaultFeatureSet's own, with nothing
            // overridden here.
            return new DefaultFeatureSet();
        }

        /// <summary>
        /// The Display queries carry no override, so a call made through a FieldVisibility
        /// reference never reaches them. Each one except DisplayJumpMode returns true.
        /// </summary>
        public bool DisplayAIFareTime()
        {
            return true;
        }

        public bool DisplayAreaCode()
        {
            return true;
        }

        public bool DisplayAutoClear()
        {
            return true;
        }

        public bool DisplayAutoClearTime()
        {
            return true;
        }

        public bool DisplayDeviceId()
        {
            return true;
        }

        public bool DisplayDeviceIdx()
        {
            return true;
        }

        public bool DisplayDevicePw()
        {
            return true;
        }

        public bool DisplayDollarEndTime()
        {
            return true;
        }

        public bool DisplayDollarStartTime()
        {
            return true;
        }

        public bool DisplayFms()
        {
            return true;
        }

        public bool DisplayGateIndex()
        {
            return true;
        }

        public bool DisplayInitEnable()
        {
            return true;
        }

        public bool DisplayInitPw()
        {
            return true;
        }

        public bool DisplayInitType()
        {
            return true;
        }

        /// <summary>
        /// The settings panel never shows jump mode, so it neither fills nor writes it.
        /// </summary>
        public bool DisplayJumpMode()
        {
            return false;
        }

        /// <summary>
        /// From here on every Display query returns true again; only the jump-mode query above
        /// differs.
        /// </summary>
        public bool DisplayKbdLock()
        {
            return true;
        }

        public bool DisplayKeyClearType()
        {
            return true;
        }

        public bool DisplayLogServer()
        {
            return true;
        }

        public bool DisplayMasterDevice()
        {
            return true;
        }

        public bool DisplayMasterPw()
        {
            return true;
        }

        public bool DisplayMtrAlarm()
        {
            return true;
        }

        public bool DisplayMtrAlarmTime()
        {
            return true;
        }

        public bool DisplayRoundDelayTime()
        {
            return true;
        }

        public bool DisplayRsvLockShare()
        {
            return true;
        }

        /// <summary>
        /// DisplayScannedReadDelayTime, like the other time queries, only says whether a field
        /// shows. It holds no time value.
        /// </summary>
        public bool DisplayScannedReadDelayTime()
        {
            return true;
        }

        public bool DisplaySubTitle()
        {
            return true;
        }

        public bool DisplaySumLocMode()
        {
            return true;
        }

        public bool DisplayTryCount()
        {
            return true;
        }

        public bool DisplayUnionLockOff()
        {
            return true;
        }

        public bool DisplayUnlockBellOn()
        {
            return true;
        }

        public bool DisplayUnlockShowStatus()
        {
            return true;
        }

        public bool DisplayUserInput()
        {
            return true;
        }

        /// <summary>
        /// The Has queries are plain constants. HasExtra alone is an override, so among them only
        /// it changes what a FieldVisibility reference reports.
        /// </summary>
        public bool HasAdvancedFields()
        {
            return true;
        }

        public bool HasBdfSettings()
        {
            return true;
        }

        public bool HasBoardSettings()
        {
            return true;
        }

        public bool HasCapacity()
        {
            return true;
        }

        public bool HasExtendedSettings()
        {
            return true;
        }

        /// <summary>
        /// Replaces FieldVisibility's HasExtra with true. As a virtual override it also answers
        /// calls made through a base reference.
        /// </summary>
        public override bool HasExtra()
        {
            return true;
        }

        public bool HasFirstReserved()
        {
            return true;
        }

        public bool HasHeight()
        {
            return true;
        }

        public bool HasHfdSettings()
        {
            return true;
        }

        public bool HasLimit()
        {
            return true;
        }

        /// <summary>
        /// HasOption01 to HasOption25 are numbered like MenuSettingsData's 25 options, and each
        /// returns true. No method here takes an index, so every number has its own method.
        /// </summary>
        public bool HasOption01()
        {
            return true;
        }

        public bool HasOption02()
        {
            return true;
        }

        public bool HasOption03()
        {
            return true;
        }

        public bool HasOption04()
        {
            return true;
        }

        public bool HasOption05()
        {
            return true;
        }

        public bool HasOption06()
        {
            return true;
        }

        public bool HasOption07()
        {
            return true;
        }

        public bool HasOption08()
        {
            return true;
        }

        public bool HasOption09()
        {
            return true;
        }

        public bool HasOption10()
        {
            return true;
        }

        public bool HasOption11()
        {
            return true;
        }

        public bool HasOption12()
        {
            return true;
        }

        public bool HasOption13()
        {
            return true;
        }

        public bool HasOption14()
        {
            return true;
        }

        public bool HasOption15()
        {
            return true;
        }

        public bool HasOption16()
        {
            return true;
        }

        public bool HasOption17()
        {
            return true;
        }

        public bool HasOption18()
        {
            return true;
        }

        public bool HasOption19()
        {
            return true;
        }

        public bool HasOption20()
        {
            return true;
        }

        public bool HasOption21()
        {
            return true;
        }

        public bool HasOption22()
        {
            return true;
        }

        public bool HasOption23()
        {
            return true;
        }

        public bool HasOption24()
        {
            return true;
        }

        public bool HasOption25()
        {
            return true;
        }

        public bool HasPriority()
        {
            return true;
        }

        public bool HasSecondReserved()
        {
            return true;
        }

        public bool HasSection1()
        {
            return true;
        }

        public bool HasSection2()
        {
            return true;
        }

        public bool HasSection3()
        {
            return true;
        }

        public bool HasSection4()
        {
            return true;
        }

        /// <summary>
        /// HasBdfSettings, HasBoardSettings, HasHfdSettings and HasSplbSettings share prefixes with
        /// MenuSettingsData's option names but read none of those options. Each is a constant true.
        /// </summary>
        public bool HasSplbSettings()
        {
            return true;
        }

        public bool HasThreshold()
        {
            return true;
        }

        public bool HasValue()
        {
            return true;
        }

        public bool HasWidth()
        {
            return true;
        }

        /// <summary>
        /// All seventeen Include queries return true, so a check on any of them never skips its
        /// section.
        /// </summary>
        public bool IncludeButtonSettings()
        {
            return true;
        }

        public bool IncludeCallGroups()
        {
            return true;
        }

        public bool IncludeChannelOptions()
        {
            return true;
        }

        public bool IncludeChannels()
        {
            return true;
        }

        public bool IncludeConfigEntries()
        {
            return true;
        }

        public bool IncludeFirstChannelList()
        {
            return true;
        }

        public bool IncludeGeneralSettings()
        {
            return true;
        }

        public bool IncludeGpsSettings()
        {
            return true;
        }

        public bool IncludeItemRecords()
        {
            return true;
        }

        public bool IncludeMdcEntries()
        {
            return true;
        }

        public bool IncludeMenuSettings()
        {
            return true;
        }

        public bool IncludePowerOnPassword()
        {
            return true;
        }

        public bool IncludeScanSettings()
        {
            return true;
        }

        public bool IncludeSecondChannelList()
        {
            return true;
        }

        public bool IncludeShortMessages()
        {
            return true;
        }

        public bool IncludeSignalingSystem()
        {
            return true;
        }

        public bool IncludeSignals()
        {
            return true;
        }

        /// <summary>
        /// Each named getter of MenuSettingsData, including GetFindFreq, has an Is query of the
        /// same name here, from IsAuxAmp to IsSquelchOnOff. Each returns true regardless of the
        /// stored settings, so turning an option off in MenuSettingsData leaves these answers
        /// unchanged.
        /// </summary>
        public bool IsAuxAmp()
        {
            return true;
        }

        public bool IsAuxFilter()
        {
            return true;
        }

        public bool IsBdfAmp()
        {
            return true;
        }

        public bool IsBdfAttn()
        {
            return true;
        }

        public bool IsBdfFilter()
        {
            return true;
        }

        public bool IsBoardAmp()
        {
            return true;
        }

        public bool IsBoardAttn()
        {
            return true;
        }

        public bool IsBoardFilter()
        {
            return true;
        }

        public bool IsBypass()
        {
            return true;
        }

        public bool IsCompassBottom()
        {
            return true;
        }

        public bool IsCompassMid()
        {
            return true;
        }

        public bool IsCompassTop()
        {
            return true;
        }

        public bool IsCompression()
        {
            return true;
        }

        public bool IsExtAnt()
        {
            return true;
        }

        public bool IsExternAt2506()
        {
            return true;
        }

        /// <summary>
        /// IsFindFreq pairs with GetFindFreq, which reads menuValue rather than an option. Its
        /// answer is still a constant.
        /// </summary>
        public bool IsFindFreq()
        {
            return true;
        }

        public bool IsHfdAmp()
        {
            return true;
        }

        public bool IsHfdAttn()
        {
            return true;
        }

        public bool IsLinearExtDischarge()
        {
            return true;
        }

        public bool IsOverload()
        {
            return true;
        }

        public bool IsRecSelect()
        {
            return true;
        }

        /// <summary>
        /// IsRepeatingCount, IsRepeatingEnable, IsRxRuleEnable and IsTxRuleEnable have no
        /// counterpart in MenuSettingsData. They sit among the menu names only because of
        /// alphabetical order.
        /// </summary>
        public bool IsRepeatingCount()
        {
            return true;
        }

        public bool IsRepeatingEnable()
        {
            return true;
        }

        public bool IsRxRuleEnable()
        {
            return true;
        }

        public bool IsSimulator()
        {
            return true;
        }

        public bool IsSplb()
        {
            return true;
        }

        public bool IsSplbAmp()
        {
            return true;
        }

        public bool IsSplbExtra()
        {
            return true;
        }

        public bool IsSquelchOnOff()
        {
            return true;
        }

        public bool IsTxRuleEnable()
        {
            return true;
        }

        /// <summary>
        /// ShowAdvancedField01 to 07 and, further down, ShowField01 to 24 are two separate numbered
        /// series, so the same number names a different method in each.
        /// </summary>
        public bool ShowAdvancedField01()
        {
            return true;
        }

        public bool ShowAdvancedField02()
        {
            return true;
        }

        public bool ShowAdvancedField03()
        {
            return true;
        }

        public bool ShowAdvancedField04()
        {
            return true;
        }

        public bool ShowAdvancedField05()
        {
            return true;
        }

        public bool ShowAdvancedField06()
        {
            return true;
        }

        public bool ShowAdvancedField07()
        {
            return true;
        }

        /// <summary>
        /// The Show queries (without the trailing s) are not overrides, so they answer only calls
        /// made through a ProjectOptions reference. Like the rest, they return true.
        /// </summary>
        public bool ShowAnalysisMode()
        {
            return true;
        }

        public bool ShowAutoAnalysis()
        {
            return true;
        }

        public bool ShowAutoDetectMode()
        {
            return true;
        }

        public bool ShowBeginSynch()
        {
            return true;
        }

        public bool ShowCreateSize()
        {
            return true;
        }

        public bool ShowDefaultDetectTime()
        {
            return true;
        }

        public bool ShowDefaultSchUnit()
        {
            return true;
        }

        public bool ShowDefaultSchValue()
        {
            return true;
        }

        public bool ShowDelayAfter()
        {
            return true;
        }

        public bool ShowDelayBefore()
        {
            return true;
        }

        public bool ShowDependencyForm()
        {
            return true;
        }

        public bool ShowDetailForm()
        {
            return true;
        }

        public bool ShowEndSynch()
        {
            return true;
        }

        /// <summary>
        /// Each of the 24 ShowFieldNN queries returns true, so a caller that checks them by number
        /// finds all 24 shown. There is no ShowField25.
        /// </summary>
        public bool ShowField01()
        {
            return true;
        }

        public bool ShowField02()
        {
            return true;
        }

        public bool ShowField03()
        {
            return true;
        }

        public bool ShowField04()
        {
            return true;
        }

        public bool ShowField05()
        {
            return true;
        }

        public bool ShowField06()
        {
            return true;
        }

        public bool ShowField07()
        {
            return true;
        }

        public bool ShowField08()
        {
            return true;
        }

        public bool ShowField09()
        {
            return true;
        }

        public bool ShowField10()
        {
            return true;
        }

        public bool ShowField11()
        {
            return true;
        }

        public bool ShowField12()
        {
            return true;
        }

        public bool ShowField13()
        {
            return true;
        }

        public bool ShowField14()
        {
            return true;
        }

        public bool ShowField15()
        {
            return true;
        }

        public bool ShowField16()
        {
            return true;
        }

        public bool ShowField17()
        {
            return true;
        }

        public bool ShowField18()
        {
            return true;
        }

        public bool ShowField19()
        {
            return true;
        }

        public bool ShowField20()
        {
            return true;
        }

        public bool ShowField21()
        {
            return true;
        }

        public bool ShowField22()
        {
            return true;
        }

        public bool ShowField23()
        {
            return true;
        }

        public bool ShowField24()
        {
            return true;
        }

        /// <summary>
        /// The form size, view and state queries are all true at once. ShowMaximizedForm and
        /// ShowMinimizedForm therefore both answer true, and neither excludes the other here.
        /// </summary>
        public bool ShowFormSizeMode()
        {
            return true;
        }

        public bool ShowLoadMode()
        {
            return true;
        }

        public bool ShowLueFormNormSize()
        {
            return true;
        }

        public bool ShowLueFormSize()
        {
            return true;
        }

        public bool ShowMaximizedForm()
        {
            return true;
        }

        public bool ShowMinRangeCalcMode()
        {
            return true;
        }

        public bool ShowMinimizedForm()
        {
            return true;
        }

        public bool ShowOpenCount()
        {
            return true;
        }

        public bool ShowOpenMode()
        {
            return true;
        }

        public bool ShowPrimaryMode()
        {
            return true;
        }

        public bool ShowResetMode()
        {
            return true;
        }

        public bool ShowSameFormSize()
        {
            return true;
        }

        public bool ShowSameFormView()
        {
            return true;
        }

        public bool ShowSignAskDelete()
        {
            return true;
        }

        public bool ShowSignPosUpdate()
        {
            return true;
        }

        public bool ShowSignShape()
        {
            return true;
        }

        public bool ShowWizQuestMode()
        {
            return true;
        }

        public bool ShowWizQuestion()
        {
            return true;
        }

        /// <summary>
        /// The Shows family mixes both kinds. ShowsActive, ShowsCapacity, ShowsGroup, ShowsOwner,
        /// ShowsParent, ShowsReadOnly and ShowsSortOrder are new members. The rest override
        /// FieldVisibility, so they also answer through a base reference.
        /// </summary>
        public bool ShowsActive()
        {
            return true;
        }

        public override bool ShowsBreakMode()
        {
            return true;
        }

        public bool ShowsCapacity()
        {
            return true;
        }

        /// <summary>
        /// ShowsCode, like every override in this class, returns a constant without calling base.
        /// FieldVisibility's own logic for these members therefore never runs on a ProjectOptions.
        /// </summary>
        public override bool ShowsCode()
        {
            return true;
        }

        public override bool ShowsDefault()
        {
            return true;
        }

        public override bool ShowsDefaultValue()
        {
            return true;
        }

        public override bool ShowsEnableFlags()
        {
            return true;
        }

        public override bool ShowsFontName()
        {
            return true;
        }

        public override bool ShowsFontNameAlt()
        {
            return true;
        }

        public bool ShowsGroup()
        {
            return true;
        }

        public override bool ShowsLevel()
        {
            return true;
        }

        public override bool ShowsMode()
        {
            return true;
        }

        /// <summary>
        /// ShowsOption is distinct both from HasOption01 to 25 and from button accessors such as
        /// GetOption0.
        /// </summary>
        public override bool ShowsOption()
        {
            return true;
        }

        public bool ShowsOwner()
        {
            return true;
        }

        public bool ShowsParent()
        {
            return true;
        }

        public override bool ShowsPercentage()
        {
            return true;
        }

        public override bool ShowsPercentageAlt()
        {
            return true;
        }

        public override bool ShowsPrimary()
        {
            return true;
        }

        public bool ShowsReadOnly()
        {
            return true;
        }

        public override bool ShowsReserved()
        {
            return true;
        }

        public bool ShowsSortOrder()
        {
            return true;
        }

        /// <summary>
        /// All nineteen accessors from GetAltFirstOption to GetThirdOption return buttonOption.
        /// Every button slot, whether main, secondary or alternate, reports the same two answers,
        /// and ReferenceEquals holds between any two of them.
        /// </summary>
        public ButtonOption GetAltFirstOption()
        {
            return buttonOption;
        }

        public ButtonOption GetAltMainOption()
        {
            return buttonOption;
        }

        public ButtonOption GetAltSecondOption()
        {
            return buttonOption;
        }

        public ButtonOption GetAltThirdOption()
        {
            return buttonOption;
        }

        public ButtonOption GetFifthOption()
        {
            return buttonOption;
        }

        public ButtonOption GetFirstOption()
        {
            return buttonOption;
        }

        public ButtonOption GetFourthOption()
        {
            return buttonOption;
        }

        public ButtonOption GetMainOption()
        {
            return buttonOption;
        }

        /// <summary>
        /// GetOption0 to GetOption4 and GetSecondaryOption0 to 2 count from 0, unlike HasOption01
        /// to 25, which start at 01.
        /// </summary>
        public ButtonOption GetOption0()
        {
            return buttonOption;
        }

        public ButtonOption GetOption1()
        {
            return buttonOption;
        }

        public ButtonOption GetOption2()
        {
            return buttonOption;
        }

        public ButtonOption GetOption3()
        {
            return buttonOption;
        }

        public ButtonOption GetOption4()
        {
            return buttonOption;
        }

        public ButtonOption GetSecondOption()
        {
            return buttonOption;
        }

        public ButtonOption GetSecondaryMainOption()
        {
            return buttonOption;
        }

        public ButtonOption GetSecondaryOption0()
        {
            return buttonOption;
        }

        public ButtonOption GetSecondaryOption1()
        {
            return buttonOption;
        }

        public ButtonOption GetSecondaryOption2()
        {
            return buttonOption;
        }

        public ButtonOption GetThirdOption()
        {
            return buttonOption;
        }
    }

    /// <summary>
    /// The button settings' features: the group value (two), the secondary set (three) and the
    /// one-touch calls (four).
    /// </summary>
    public sealed class ButtonFeatures : FeatureSupport
    {
        /// <summary>
        /// Overrides three of FeatureSupport's queries. Anything else FeatureSupport declares keeps
        /// its base answer.
        /// </summary>
        public override bool HasMainGroupValue()
        {
            return true;
        }

        public override bool HasAltGroup()
        {
            return true;
        }

        public override bool HasOneTouchCalls()
        {
            return true;
        }
    }

    /// <summary>
    /// The scan settings' features: whether scanning is on (one) and the timeout (two).
    /// </summary>
    public sealed class ScanFeatures : OptionalFeatures
    {
        /// <summary>
        /// Overrides two of OptionalFeatures's queries. The implicit conversion from ProjectOptions
        /// creates a new instance of this class on every call.
        /// </summary>
        public override bool HasEnableSwitch()
        {
            return true;
        }

        public override bool HasTimeout()
        {
            return true;
        }
    }

    /// <summary>
    /// A button's options: it is shown, with its second value.
    /// </summary>
    public sealed class ButtonOption
    {
        /// <summary>
        /// ButtonOption has no fields, so sharing one instance across every accessor in
        /// ProjectOptions changes no answer. Both methods return true on every call.
        /// </summary>
        public bool IsEnabled()
        {
            return true;
        }

        public bool HasSecondValue()
        {
            return true;
        }
    }
}
