/*
 * Holds one channel's data as private fields behind get and set methods. Several alternate names
 * read or write the same fields: GetNumber, GetId, the SignalSource overloads and GetSignalList.
 * The channel keeps a link to the HierarchicalItems list that holds it, and derives its zone and
 * project collection from that list, giving null while it is unattached. Detach removes it from
 * that list and clears the link. Clone gives a shallow copy that is in no list. Reset uses
 * reflection over the instance fields to restore new-item defaults while keeping identity and
 * state.
 */
using System.Reflection;

namespace Pelratix.App.BaseClass.Datas
{
    /// <summary>
    /// A channel of a zone: its number (index) across the project, its order within the zone, its
    /// name and type, and the settings the signal editor and the files read and write.
    /// </summary>
    public sealed class SignalItem
    {
        /// <summary>
        /// Single backing value for GetIndex, GetNumber and GetId, so SetIndex changes what all
        /// three return; Clone and Reset both keep it.
        /// </summary>
        private int index;

        /// <summary>
        /// SetOrder stores any int with no range or uniqueness check in this class; Clone and Reset
        /// keep it.
        /// </summary>
        private int order;

        /// <summary>
        /// Starts as an empty string, unlike the string settings further down (fontName, fontStyle,
        /// highUnit, lowUnit), which start as null.
        /// </summary>
        private string name = string.Empty;

        /// <summary>
        /// New channels are Digital, but Reset keeps the current type rather than returning it to
        /// Digital.
        /// </summary>
        private SignalTypes signalType = SignalTypes.Digital;

        /// <summary>
        /// The list holding this channel; null means unattached, and then GetGroup and GetChannels
        /// return null and Detach does nothing.
        /// </summary>
        private HierarchicalItems items;

        /// <summary>
        /// Read by IsHidden; both Clone and Reset carry it over unchanged.
        /// </summary>
        private bool hidden;

        /// <summary>
        /// Read by IsFlagged; both Clone and Reset carry it over unchanged.
        /// </summary>
        private bool flagged;

        /// <summary>
        /// The special member ids of a scan list. The code gives no numbers; these are kept above
        /// every channel number.
        /// </summary>
        public static int GetFirstSpecialId()
        {
            // The three special ids are distinct and count down by one, 65535, 65534 and 65533, so
            // a member id can be matched against each separately.
            return 65535;
        }

        public static int GetSecondSpecialId()
        {
            return 65534;
        }

        public static int GetThirdSpecialId()
        {
            return 65533;
        }

        /// <summary>
        /// A new program config's limit. The code gives no number; 1 is a plain choice.
        /// </summary>
        public static int GetDefaultLimit()
        {
            // Computed on each call and not stored on any channel, so changing it affects only
            // configs created afterwards.
            return 1;
        }

        public int GetIndex()
        {
            return index;
        }

        /// <summary>
        /// Reads the same field as GetIndex; there is no separate number to keep in step.
        /// </summary>
        public int GetNumber()
        {
            return index;
        }

        /// <summary>
        /// Also reads the index field, so an id and a number always agree for one channel.
        /// </summary>
        public int GetId()
        {
            return index;
        }

        public void SetIndex(int value)
        {
            index = value;
        }

        public int GetOrder()
        {
            return order;
        }

        public void SetOrder(int value)
        {
            order = value;
        }

        public string GetName()
        {
            return name;
        }

        public void SetName(string value)
        {
            name = value;
        }

        /// <summary>
        /// Despite its name, this overload only renames the channel: it forwards to SetName, which
        /// stores the value as given.
        /// </summary>
        public void SignalSource(string value)
        {
            SetName(value);
        }

        public SignalTypes GetSignalType()
        {
            return signalType;
        }

        /// <summary>
        /// The parameterless overload reads the type, not the name, while the string overload above
        /// writes the name; which field is touched depends only on the argument.
        /// </summary>
        public SignalTypes SignalSource()
        {
            return signalType;
        }

        public void SetSignalType(SignalTypes value)
        {
            signalType = value;
        }

        /// <summary>
        /// Forwards to SetSignalType, so both setters write the same field.
        /// </summary>
        public void SignalSource(SignalTypes value)
        {
            SetSignalType(value);
        }

        public HierarchicalItems GetItems()
        {
            return items;
        }

        /// <summary>
        /// Returns the same list reference as GetItems.
        /// </summary>
        public HierarchicalItems GetSignalList()
        {
            return items;
        }

        /// <summary>
        /// Only sets the back-reference: it neither adds the channel to the list nor removes it
        /// from an earlier one. Callers keep the list and this field in step, because Detach
        /// removes the channel from whatever list this field names.
        /// </summary>
        public void SetItems(HierarchicalItems value)
        {
            items = value;
        }

        /// <summary>
        /// The zone holding the channel, or null.
        /// </summary>
        public CallGroup GetGroup()
        {
            // Asks the holding list for its owner; when the channel is unattached this
            // short-circuits to null without touching the list.
            return items == null ? null : items.GetOwner();
        }

        /// <summary>
        /// The project's zones the channel belongs to, or null.
        /// </summary>
        public ChannelCollection GetChannels()
        {
            // Uses the list's root node rather than its owner, so a channel yields both its zone
            // and the whole collection from one link.
            return items == null ? null : items.GetRootNode();
        }

        /// <summary>
        /// Takes the channel out of its zone's list.
        /// </summary>
        public void Detach()
        {
            if (items != null)
            {
                // Remove is called while items still points at the list; clearing the link
                // afterwards makes a second Detach a no-op.
                items.Remove(this);
                items = null;
            }
        }

        public bool IsHidden()
        {
            return hidden;
        }

        public bool IsFlagged()
        {
            return flagged;
        }

        /// <summary>
        /// A digital channel's contact (ChannelSetting) id.
        /// </summary>
        public int GetChannelId()
        {
            // Reads closeNoPathId, so SetCloseNoPathId is how this value changes.
            return GetCloseNoPathId();
        }

        /// <summary>
        /// An analog channel's signaling (MdcEntry) id.
        /// </summary>
        public int GetToneValue()
        {
            // Reads openPathId, so SetOpenPathId is how this value changes.
            return GetOpenPathId();
        }

        /// <summary>
        /// A copy with the same number, order, name, type and settings, in no zone.
        /// </summary>
        public SignalItem Clone()
        {
            // MemberwiseClone copies every field, including hidden, flagged and all settings.
            // String fields share the same immutable strings, so a later set on either object does
            // not affect the other.
            SignalItem copy = (SignalItem)MemberwiseClone();
            // The copy starts in no list: GetGroup and GetChannels return null for it, and its
            // Detach does nothing until SetItems links it.
            copy.items = null;
            return copy;
        }

        /// <summary>
        /// Sets every setting back to a new channel's; number, order, name, type and zone stay.
        /// </summary>
        public void Reset()
        {
            // The fresh instance carries only the field initializers: name empty, type Digital,
            // and every other field zero, false or null.
            SignalItem fresh = new SignalItem();
            // The values to keep are copied into the fresh item first, so the loop below writes
            // them back unchanged while every other field takes the fresh default.
            fresh.index = index;
            fresh.order = order;
            fresh.name = name;
            fresh.signalType = signalType;
            fresh.items = items;
            fresh.hidden = hidden;
            fresh.flagged = flagged;
            // GetFields with Instance and NonPublic returns every private instance field
            // SignalItem declares, including any added later; a new field is reset unless it is
            // copied into fresh above. Field order does not matter because each assignment is
            // independent. Example: a channel with index 7, openPathId 12 and highUnit "V" ends
            // with index 7, openPathId 0 and highUnit null.
            foreach (FieldInfo field in typeof(SignalItem).GetFields(BindingFlags.Instance | BindingFlags.NonPublic))
            {
                field.SetValue(this, field.GetValue(fresh));
            }
        }

        /// <summary>
        /// None of the settings fields has an initializer, so a new or Reset channel holds 0,
        /// false, decimal zero or a null string in each.
        /// </summary>
        private bool accumulate;
        private int backCharSet;
        private int backColor;
        private int backColumn;
        private int backRow;
        private int backShape;
        private int borderColor;
        private int breakMode;
        private int calType;
        private int checkTypeId;
        private int closeNoPathId;
        private int closePath;
        private int code;
        private bool defaultValue;
        private int delay;
        private int encoding;
        private int extra;
        private int failSafeId;
        private int fillColor;
        private int filter;
        /// <summary>
        /// Null on a new or Reset channel, so readers of GetFontName must allow for null.
        /// </summary>
        private string fontName;
        private int fontSize;
        private string fontStyle;
        private int fontUnit;
        private int frontCharSet;
        private int frontColor;
        private int frontColumn;
        private int frontRow;
        private int frontShape;
        private bool fullScale;
        private bool hiEvent;
        /// <summary>
        /// Decimal, so threshold fractions are stored exactly; it starts at zero like lowThreshold.
        /// </summary>
        private decimal highThreshold;
        private string highUnit;
        private int highVoltage;
        private bool invert;
        private int itemRecordId;
        private int kind;
        private int level;
        private bool linear;
        private int linkId;
        private bool linked;
        private bool loEvent;
        private int lowSpan;
        private decimal lowThreshold;
        private string lowUnit;
        private int lowVoltage;
        private int mode;
        private bool noLog;
        private bool novlt;
        private bool novrd;
        private int openNcPathId;
        private int openPathId;
        private int option;
        private int outputDisplay;
        private int percentage;
        private bool pnivEvent;
        private int powerType;
        private bool primaryEnabled;
        private int range;
        private int sample;
        private int sampling;
        private int scale;
        private bool scaled;
        private int secondOpenPathId;
        private bool secondaryEnabled;
        private int startingPoint;
        private int style;
        private bool sua;
        private int subType;
        private bool testEnable;
        private bool unipolar;
        private int unitType;

        /// <summary>
        /// The settings the file import reads back; their getters follow.
        /// </summary>
        public void SetLinkId(int value)
        {
            linkId = value;
        }

        public void SetPrimaryEnabled(bool value)
        {
            primaryEnabled = value;
        }

        public void SetSecondaryEnabled(bool value)
        {
            secondaryEnabled = value;
        }

        /// <summary>
        /// Writes defaultValue, which IsDefault reads back.
        /// </summary>
        public void SetDefault(bool value)
        {
            defaultValue = value;
        }

        public void SetMode(int value)
        {
            mode = value;
        }

        public void SetBreakMode(int value)
        {
            breakMode = value;
        }

        public void SetLevel(int value)
        {
            level = value;
        }

        public void SetFontName(string value)
        {
            fontName = value;
        }

        public void SetOption(int value)
        {
            option = value;
        }

        public void SetCode(int value)
        {
            code = value;
        }

        public void SetExtra(int value)
        {
            extra = value;
        }

        public void SetFrontColor(int value)
        {
            frontColor = value;
        }

        public void SetBackColor(int value)
        {
            backColor = value;
        }

        public void SetFrontShape(int value)
        {
            frontShape = value;
        }

        public void SetBackShape(int value)
        {
            backShape = value;
        }

        public void SetFontStyle(string value)
        {
            fontStyle = value;
        }

        public void SetFontUnit(int value)
        {
            fontUnit = value;
        }

        public void SetFontSize(int value)
        {
            fontSize = value;
        }

        public void SetFrontCharSet(int value)
        {
            frontCharSet = value;
        }

        public void SetBackCharSet(int value)
        {
            backCharSet = value;
        }

        public void SetFrontRow(int value)
        {
            frontRow = value;
        }

        public void SetFrontColumn(int value)
        {
            frontColumn = value;
        }

        public void SetBackRow(int value)
        {
            backRow = value;
        }

        public void SetBackColumn(int value)
        {
            backColumn = value;
        }

        public void SetFillColor(int value)
        {
            fillColor = value;
        }

        public void SetStyle(int value)
        {
            style = value;
        }

        /// <summary>
        /// A flag of its own: SetLinkId does not change it, and IsLinked reads only this flag.
        /// </summary>
        public void SetLinked(bool value)
        {
            linked = value;
        }

        public void SetBorderColor(int value)
        {
            borderColor = value;
        }

        public void SetEncoding(int value)
        {
            encoding = value;
        }

        public bool GetAccumulate()
        {
            return accumulate;
        }

        public void SetAccumulate(bool value)
        {
            accumulate = value;
        }

        public int GetBackCharSet()
        {
            return backCharSet;
        }

        public int GetBackColor()
        {
            return backColor;
        }

        public int GetBackColumn()
        {
            return backColumn;
        }

        public int GetBackRow()
        {
            return backRow;
        }

        public int GetBackShape()
        {
            return backShape;
        }

        public int GetBorderColor()
        {
            return borderColor;
        }

        public int GetBreakMode()
        {
            return breakMode;
        }

        public int GetCalType()
        {
            return calType;
        }

        public void SetCalType(int value)
        {
            calType = value;
        }

        public int GetCheckTypeId()
        {
            return checkTypeId;
        }

        public void SetCheckTypeId(int value)
        {
            checkTypeId = value;
        }

        /// <summary>
        /// GetChannelId returns this same value.
        /// </summary>
        public int GetCloseNoPathId()
        {
            return closeNoPathId;
        }

        public void SetCloseNoPathId(int value)
        {
            closeNoPathId = value;
        }

        public int GetClosePath()
        {
            return closePath;
        }

        public void SetClosePath(int value)
        {
            closePath = value;
        }

        public int GetCode()
        {
            return code;
        }

        /// <summary>
        /// Returns what SetDefault stored, false for a new channel.
        /// </summary>
        public bool IsDefault()
        {
            return defaultValue;
        }

        public int GetDelay()
        {
            return delay;
        }

        public void SetDelay(int value)
        {
            delay = value;
        }

        public int GetEncoding()
        {
            return encoding;
        }

        public int GetExtra()
        {
            return extra;
        }

        public int GetFailSafeId()
        {
            return failSafeId;
        }

        public void SetFailSafeId(int value)
        {
            failSafeId = value;
        }

        public int GetFillColor()
        {
            return fillColor;
        }

        public int GetFilter()
        {
            return filter;
        }

        public void SetFilter(int value)
        {
            filter = value;
        }

        public string GetFontName()
        {
            return fontName;
        }

        public int GetFontSize()
        {
            return fontSize;
        }

        public string GetFontStyle()
        {
            return fontStyle;
        }

        public int GetFontUnit()
        {
            return fontUnit;
        }

        public int GetFrontCharSet()
        {
            return frontCharSet;
        }

        public int GetFrontColor()
        {
            return frontColor;
        }

        public int GetFrontColumn()
        {
            return frontColumn;
        }

        public int GetFrontRow()
        {
            return frontRow;
        }

        public int GetFrontShape()
        {
            return frontShape;
        }

        public bool GetFullScale()
        {
            return fullScale;
        }

        public void SetFullScale(bool value)
        {
            fullScale = value;
        }

        public bool GetHiEvent()
        {
            return hiEvent;
        }

        public void SetHiEvent(bool value)
        {
            hiEvent = value;
        }

        /// <summary>
        /// Neither threshold setter compares against the other, so nothing in this class requires
        /// the low threshold to stay below the high one.
        /// </summary>
        public decimal GetHighThreshold()
        {
            return highThreshold;
        }

        public void SetHighThreshold(decimal value)
        {
            highThreshold = value;
        }

        /// <summary>
        /// Null on a new channel until SetHighUnit is called.
        /// </summary>
        public string GetHighUnit()
        {
            return highUnit;
        }

        public void SetHighUnit(string value)
        {
            highUnit = value;
        }

        public int GetHighVoltage()
        {
            return highVoltage;
        }

        public void SetHighVoltage(int value)
        {
            highVoltage = value;
        }

        public bool GetInvert()
        {
            return invert;
        }

        public void SetInvert(bool value)
        {
            invert = value;
        }

        public int GetItemRecordId()
        {
            return itemRecordId;
        }

        public void SetItemRecordId(int value)
        {
            itemRecordId = value;
        }

        public int GetKind()
        {
            return kind;
        }

        public void SetKind(int value)
        {
            kind = value;
        }

        public int GetLevel()
        {
            return level;
        }

        public bool GetLinear()
        {
            return linear;
        }

        public void SetLinear(bool value)
        {
            linear = value;
        }

        /// <summary>
        /// Independent of IsLinked; a channel can hold a nonzero link id while its linked flag is
        /// false, or the reverse.
        /// </summary>
        public int GetLinkId()
        {
            return linkId;
        }

        public bool IsLinked()
        {
            return linked;
        }

        public bool GetLoEvent()
        {
            return loEvent;
        }

        public void SetLoEvent(bool value)
        {
            loEvent = value;
        }

        public int GetLowSpan()
        {
            return lowSpan;
        }

        public void SetLowSpan(int value)
        {
            lowSpan = value;
        }

        public decimal GetLowThreshold()
        {
            return lowThreshold;
        }

        public void SetLowThreshold(decimal value)
        {
            lowThreshold = value;
        }

        /// <summary>
        /// Null on a new channel until SetLowUnit is called.
        /// </summary>
        public string GetLowUnit()
        {
            return lowUnit;
        }

        public void SetLowUnit(string value)
        {
            lowUnit = value;
        }

        public int GetLowVoltage()
        {
            return lowVoltage;
        }

        public void SetLowVoltage(int value)
        {
            lowVoltage = value;
        }

        public int GetMode()
        {
            return mode;
        }

        public bool GetNoLog()
        {
            return noLog;
        }

        public void SetNoLog(bool value)
        {
            noLog = value;
        }

        public bool GetNovlt()
        {
            return novlt;
        }

        public void SetNovlt(bool value)
        {
            novlt = value;
        }

        public bool GetNovrd()
        {
            return novrd;
        }

        public void SetNovrd(bool value)
        {
            novrd = value;
        }

        public int GetOpenNcPathId()
        {
            return openNcPathId;
        }

        public void SetOpenNcPathId(int value)
        {
            openNcPathId = value;
        }

        /// <summary>
        /// GetToneValue returns this same value.
        /// </summary>
        public int GetOpenPathId()
        {
            return openPathId;
        }

        public void SetOpenPathId(int value)
        {
            openPathId = value;
        }

        public int GetOption()
        {
            return option;
        }

        public int GetOutputDisplay()
        {
            return outputDisplay;
        }

        public void SetOutputDisplay(int value)
        {
            outputDisplay = value;
        }

        public int GetPercentage()
        {
            return percentage;
        }

        public void SetPercentage(int value)
        {
            percentage = value;
        }

        public bool GetPnivEvent()
        {
            return pnivEvent;
        }

        public void SetPnivEvent(bool value)
        {
            pnivEvent = value;
        }

        public int GetPowerType()
        {
            return powerType;
        }

        public void SetPowerType(int value)
        {
            powerType = value;
        }

        /// <summary>
        /// Returns what SetPrimaryEnabled stored; it is independent of IsSecondaryEnabled.
        /// </summary>
        public bool IsPrimaryEnabled()
        {
            return primaryEnabled;
        }

        public int GetRange()
        {
            return range;
        }

        public void SetRange(int value)
        {
            range = value;
        }

        public int GetSample()
        {
            return sample;
        }

        public void SetSample(int value)
        {
            sample = value;
        }

        public int GetSampling()
        {
            return sampling;
        }

        public void SetSampling(int value)
        {
            sampling = value;
        }

        public int GetScale()
        {
            return scale;
        }

        public void SetScale(int value)
        {
            scale = value;
        }

        public bool GetScaled()
        {
            return scaled;
        }

        public void SetScaled(bool value)
        {
            scaled = value;
        }

        /// <summary>
        /// A separate field from openPathId; GetToneValue reads only openPathId, so setting this
        /// one leaves the tone value unchanged.
        /// </summary>
        public int GetSecondOpenPathId()
        {
            return secondOpenPathId;
        }

        public void SetSecondOpenPathId(int value)
        {
            secondOpenPathId = value;
        }

        /// <summary>
        /// Returns what SetSecondaryEnabled stored, false for a new channel.
        /// </summary>
        public bool IsSecondaryEnabled()
        {
            return secondaryEnabled;
        }

        public int GetStartingPoint()
        {
            return startingPoint;
        }

        public void SetStartingPoint(int value)
        {
            startingPoint = value;
        }

        public int GetStyle()
        {
            return style;
        }

        public bool GetSua()
        {
            return sua;
        }

        public void SetSua(bool value)
        {
            sua = value;
        }

        public int GetSubType()
        {
            return subType;
        }

        public void SetSubType(int value)
        {
            subType = value;
        }

        public bool GetTestEnable()
        {
            return testEnable;
        }

        public void SetTestEnable(bool value)
        {
            testEnable = value;
        }

        public bool GetUnipolar()
        {
            return unipolar;
        }

        public void SetUnipolar(bool value)
        {
            unipolar = value;
        }

        public int GetUnitType()
        {
            return unitType;
        }

        /// <summary>
        /// Like every setter here, it stores the value as given with no check, and Reset returns it
        /// to 0.
        /// </summary>
        public void SetUnitType(int value)
        {
            unitType = value;
        }
    }
}
