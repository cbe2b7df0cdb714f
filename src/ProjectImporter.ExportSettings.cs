/*
 * Serializes a project's settings into XML through a caller-supplied XmlWriter, one section per
 * method: general settings, buttons, short messages, menu options, GPS/time-zone values, signaling
 * values and single call-list entries. Most sections open a wrapper element, write a version child
 * first, then write one child per value that its options, support or feature object allows, and
 * close the wrapper. Element names come from StringDecoder by numeric id, and several ids are
 * reused across sections, so a name is only meaningful inside its enclosing section. Every method
 * returns true when it finishes and false when any call inside throws. A false result can leave
 * elements opened by the method still open on the writer.
 */
using System;
using System.Xml;
using System.Text;

sealed partial class ProjectImporter
{
    #region MemberRegionSaveMethods
    /// <summary>
    /// Writes the general-settings section. visibility decides which values appear, and version is
    /// stored as the first child. The result is true only if every write succeeds. On any exception
    /// the error text goes to Log.Write and the result is false, so callers should check it before
    /// writing further sections.
    /// </summary>
    private static bool WriteGeneralSettings(XmlWriter writer, GeneralSettingsData settings, ProjectOptions visibility, byte version)
    {
        try
        {
            // Opens the section wrapper. The matching WriteEndElement near the end of the try
            // closes it, so any value added here must sit between the two calls to keep the XML
            // balanced.
            writer.WriteStartElement(StringDecoder.GetString(1914266740));
            // The version byte is written in decimal, for example 7 becomes the text "7". The same
            // element id opens every versioned section in this file.
            WriteElement(writer, StringDecoder.GetString(1914267235), version.ToString());
            // Each ShowFieldNN check is independent. A false result omits that element entirely,
            // writing no empty placeholder, so a reader must treat every gated element as
            // optional.
            if (visibility.ShowField01())
            {
                WriteElement(writer, StringDecoder.GetString(1914266722), settings.GetSetting01().ToString());
            }
            if (visibility.ShowField02())
            {
                WriteElement(writer, StringDecoder.GetString(1914266653), settings.GetSetting02().ToString());
            }
            if (visibility.ShowField03())
            {
                WriteElement(writer, StringDecoder.GetString(1914266632), settings.GetSetting03().ToString());
            }
            if (visibility.ShowField04())
            {
                WriteElement(writer, StringDecoder.GetString(1914265475), settings.GetSetting03().ToString());
            }
            if (visibility.ShowField05())
            {
                WriteElement(writer, StringDecoder.GetString(1914266687), settings.GetSetting04().ToString());
            }
            if (visibility.ShowField06())
            {
                WriteElement(writer, StringDecoder.GetString(1914266664), settings.GetSetting05().ToString());
            }
            // GetSetting06 is written with no visibility check, so this element is present in
            // every general section that completes. It falls between the ShowField06 and
            // ShowField07 elements.
            WriteElement(writer, StringDecoder.GetString(1914267077), settings.GetSetting06().ToString());
            if (visibility.ShowField07())
            {
                WriteElement(writer, StringDecoder.GetString(1914267120), settings.GetSetting07().ToString());
            }
            if (visibility.ShowField08())
            {
                WriteElement(writer, StringDecoder.GetString(1914270175), settings.GetSetting08().ToString());
            }
            if (visibility.ShowField09())
            {
                WriteElement(writer, StringDecoder.GetString(1914267106), settings.GetSetting06().ToString());
            }
            if (visibility.ShowField10())
            {
                WriteElement(writer, StringDecoder.GetString(1914267034), settings.GetSetting09().ToString());
            }
            if (visibility.ShowField11())
            {
                WriteElement(writer, StringDecoder.GetString(1914267061), settings.GetSetting10().ToString());
            }
            if (visibility.ShowField12())
            {
                WriteElement(writer, StringDecoder.GetString(1914267066), settings.GetSetting11().ToString());
            }
            if (visibility.ShowField13())
            {
                WriteElement(writer, StringDecoder.GetString(1914266962), settings.GetSetting07().ToString());
            }
            if (visibility.ShowField14())
            {
                WriteElement(writer, StringDecoder.GetString(1914266944), settings.GetSetting04().ToString());
            }
            if (visibility.ShowField15())
            {
                WriteElement(writer, StringDecoder.GetString(1914266994), settings.GetSetting08().ToString());
            }
            if (visibility.ShowField16())
            {
                // Every occurrence of the string decoded from 1914245481 is removed before
                // writing. The same removal is applied to a value further down and to the format
                // in WriteGpsSettings, so those values never contain it in the file.
                WriteElement(writer, StringDecoder.GetString(1914266977), settings.GetSetting05().Replace(StringDecoder.GetString(1914245481), string.Empty));
            }
            if (visibility.ShowField17())
            {
                WriteElement(writer, StringDecoder.GetString(1914266898), settings.GetSetting12().ToString());
            }
            if (visibility.ShowField18())
            {
                WriteElement(writer, StringDecoder.GetString(1914266932), settings.GetSetting09().ToString());
            }
            if (visibility.ShowField19())
            {
                WriteElement(writer, StringDecoder.GetString(1914266924), settings.GetSetting08().ToString());
            }
            if (visibility.ShowField20())
            {
                WriteElement(writer, StringDecoder.GetString(1914268381), settings.GetSetting11().ToString());
            }
            if (visibility.ShowField21())
            {
                WriteElement(writer, StringDecoder.GetString(1914268361), settings.GetSetting01().Replace(StringDecoder.GetString(1914245481), string.Empty));
            }
            if (visibility.ShowField22())
            {
                WriteElement(writer, StringDecoder.GetString(1914268386), settings.GetSetting01().ToString());
            }
            if (visibility.ShowField23())
            {
                WriteElement(writer, StringDecoder.GetString(1914268292), settings.GetSetting13().ToString());
            }
            if (visibility.ShowField24())
            {
                WriteElement(writer, StringDecoder.GetString(1914268299), settings.GetSetting14().ToString());
            }
            // The seven ShowAdvancedFieldNN checks are consulted only when HasAdvancedFields
            // returns true. When it returns false, none of these elements is written, whatever the
            // individual checks would say.
            if (visibility.HasAdvancedFields())
            {
                if (visibility.ShowAdvancedField01())
                {
                    WriteElement(writer, StringDecoder.GetString(1914268344), settings.GetSetting14().ToString());
                }
                if (visibility.ShowAdvancedField02())
                {
                    WriteElement(writer, StringDecoder.GetString(1914268252), settings.GetSetting12().ToString());
                }
                if (visibility.ShowAdvancedField03())
                {
                    WriteElement(writer, StringDecoder.GetString(1914268234), settings.GetSetting02().ToString());
                }
                if (visibility.ShowAdvancedField04())
                {
                    WriteElement(writer, StringDecoder.GetString(1914268281), settings.GetSetting15().ToString());
                }
                if (visibility.ShowAdvancedField05())
                {
                    WriteElement(writer, StringDecoder.GetString(1914268188), settings.GetSetting16().ToString());
                }
                if (visibility.ShowAdvancedField06())
                {
                    WriteElement(writer, StringDecoder.GetString(1914268215), settings.GetSetting13().ToString());
                }
                if (visibility.ShowAdvancedField07())
                {
                    WriteElement(writer, StringDecoder.GetString(1914268205), settings.GetSetting17().ToString());
                }
            }
            // Closes the section wrapper. This is reached only when every write above succeeded;
            // after an exception the wrapper stays open on the writer.
            writer.WriteEndElement();
            return true;
        }
        catch (Exception err)
        {
            // The whole exception, including its stack trace, is written to the log before the
            // method falls through to return false.
            Log.Write(err.ToString());
        }
        return false;
    }

    /// <summary>
    /// Writes the button section. support decides which whole blocks exist (the main collection
    /// value, the alternate group and the one-touch list), and options decides which per-button
    /// blocks and second values appear. Each button block holds a primary-value child and,
    /// optionally, a second-value child.
    /// </summary>
    private static bool WriteButtonSettings(XmlWriter writer, ButtonSettingsData settings, FeatureSupport support, ProjectOptions options, byte version)
    {
        try
        {
            writer.WriteStartElement(StringDecoder.GetString(1914268632));
            WriteElement(writer, StringDecoder.GetString(1914267235), version.ToString());
            // Writes the whole primary collection's ToString result as one element, separate from
            // the per-button values below.
            if (support.HasMainGroupValue())
            {
                WriteElement(writer, StringDecoder.GetString(1914268661), settings.GetPrimaryButtons().ToString());
            }
            // Main block: the primary value of the collection itself, plus its second value when
            // HasSecondValue is true. Both child names are shared by every button block in this
            // method.
            if (options.GetMainOption().IsEnabled())
            {
                writer.WriteStartElement(StringDecoder.GetString(1914268653));
                WriteElement(writer, StringDecoder.GetString(1914268568), settings.GetPrimaryButtons().GetPrimaryValue().ToString());
                if (options.GetMainOption().HasSecondValue())
                {
                    WriteElement(writer, StringDecoder.GetString(1914268553), settings.GetPrimaryButtons().GetSecondaryValue().ToString());
                }
                writer.WriteEndElement();
            }
            // This container is always written, even when none of the five options is enabled. In
            // that case it is empty.
            writer.WriteStartElement(StringDecoder.GetString(1914268601));
            // Option k reads GetPrimaryButtons()[k]; for example, GetOption3 reads index 3 under
            // element id 1914268529. Every enabled option therefore needs that index to exist in
            // the collection. An out-of-range index throws, and the method returns false with
            // elements left open.
            if (options.GetOption0().IsEnabled())
            {
                writer.WriteStartElement(StringDecoder.GetString(1914268591));
                WriteElement(writer, StringDecoder.GetString(1914268568), settings.GetPrimaryButtons()[0].GetPrimaryValue().ToString());
                if (options.GetOption0().HasSecondValue())
                {
                    WriteElement(writer, StringDecoder.GetString(1914268553), settings.GetPrimaryButtons()[0].GetSecondaryValue().ToString());
                }
                writer.WriteEndElement();
            }
            if (options.GetOption1().IsEnabled())
            {
                writer.WriteStartElement(StringDecoder.GetString(1914268509));
                WriteElement(writer, StringDecoder.GetString(1914268568), settings.GetPrimaryButtons()[1].GetPrimaryValue().ToString());
                if (options.GetOption1().HasSecondValue())
                {
                    WriteElement(writer, StringDecoder.GetString(1914268553), settings.GetPrimaryButtons()[1].GetSecondaryValue().ToString());
                }
                writer.WriteEndElement();
            }
            if (options.GetOption2().IsEnabled())
            {
                writer.WriteStartElement(StringDecoder.GetString(1914268483));
                WriteElement(writer, StringDecoder.GetString(1914268568), settings.GetPrimaryButtons()[2].GetPrimaryValue().ToString());
                if (options.GetOption2().HasSecondValue())
                {
                    WriteElement(writer, StringDecoder.GetString(1914268553), settings.GetPrimaryButtons()[2].GetSecondaryValue().ToString());
                }
                writer.WriteEndElement();
            }
            if (options.GetOption3().IsEnabled())
            {
                writer.WriteStartElement(StringDecoder.GetString(1914268529));
                WriteElement(writer, StringDecoder.GetString(1914268568), settings.GetPrimaryButtons()[3].GetPrimaryValue().ToString());
                if (options.GetOption3().HasSecondValue())
                {
                    WriteElement(writer, StringDecoder.GetString(1914268553), settings.GetPrimaryButtons()[3].GetSecondaryValue().ToString());
                }
                writer.WriteEndElement();
            }
            if (options.GetOption4().IsEnabled())
            {
                writer.WriteStartElement(StringDecoder.GetString(1914268519));
                WriteElement(writer, StringDecoder.GetString(1914268568), settings.GetPrimaryButtons()[4].GetPrimaryValue().ToString());
                if (options.GetOption4().HasSecondValue())
                {
                    WriteElement(writer, StringDecoder.GetString(1914268553), settings.GetPrimaryButtons()[4].GetSecondaryValue().ToString());
                }
                writer.WriteEndElement();
            }
            // Closes the primary container opened before GetOption0, so the alternate-group and
            // one-touch blocks below are siblings of it, not children.
            writer.WriteEndElement();
            // The secondary main block and its container are written only when the alternate group is
            // supported. Without it the section has no secondary button data at all.
            if (support.HasAltGroup())
            {
                // The secondary main block mirrors the primary one but reads GetSecondaryButtons()
                // and uses its own element id.
                if (options.GetSecondaryMainOption().IsEnabled())
                {
                    writer.WriteStartElement(StringDecoder.GetString(1914268437));
                    WriteElement(writer, StringDecoder.GetString(1914268568), settings.GetSecondaryButtons().GetPrimaryValue().ToString());
                    if (options.GetSecondaryMainOption().HasSecondValue())
                    {
                        WriteElement(writer, StringDecoder.GetString(1914268553), settings.GetSecondaryButtons().GetSecondaryValue().ToString());
                    }
                    writer.WriteEndElement();
                }
                // The secondary container reuses the per-button element ids of the primary
                // container (for example 1914268591 for index 0). A reader distinguishes them only
                // by which container encloses them.
                writer.WriteStartElement(StringDecoder.GetString(1914268418));
                // The secondary group has three options, indices 0 to 2, against five in the
                // primary group. No element is written for a secondary index 3 or 4.
                if (options.GetSecondaryOption0().IsEnabled())
                {
                    writer.WriteStartElement(StringDecoder.GetString(1914268591));
                    WriteElement(writer, StringDecoder.GetString(1914268568), settings.GetSecondaryButtons()[0].GetPrimaryValue().ToString());
                    if (options.GetSecondaryOption0().HasSecondValue())
                    {
                        WriteElement(writer, StringDecoder.GetString(1914268553), settings.GetSecondaryButtons()[0].GetSecondaryValue().ToString());
                    }
                    writer.WriteEndElement();
                }
                if (options.GetSecondaryOption1().IsEnabled())
                {
                    writer.WriteStartElement(StringDecoder.GetString(1914268509));
                    WriteElement(writer, StringDecoder.GetString(1914268568), settings.GetSecondaryButtons()[1].GetPrimaryValue().ToString());
                    if (options.GetSecondaryOption1().HasSecondValue())
                    {
                        WriteElement(writer, StringDecoder.GetString(1914268553), settings.GetSecondaryButtons()[1].GetSecondaryValue().ToString());
                    }
                    writer.WriteEndElement();
                }
                if (options.GetSecondaryOption2().IsEnabled())
                {
                    writer.WriteStartElement(StringDecoder.GetString(1914268483));
                    WriteElement(writer, StringDecoder.GetString(1914268568), settings.GetSecondaryButtons()[2].GetPrimaryValue().ToString());
                    if (options.GetSecondaryOption2().HasSecondValue())
                    {
                        WriteElement(writer, StringDecoder.GetString(1914268553), settings.GetSecondaryButtons()[2].GetSecondaryValue().ToString());
                    }
                    writer.WriteEndElement();
                }
                writer.WriteEndElement();
            }
            // Each item of GetPrimaryButtons() becomes one child element, written by
            // WriteOneTouchCall. An empty collection still yields the empty outer element.
            if (support.HasOneTouchCalls())
            {
                writer.WriteStartElement(StringDecoder.GetString(1914268466));
                // Iterates GetPrimaryButtons() in its enumeration order, so the file order of
                // one-touch entries follows that collection.
                foreach (OneTouchCallConfig config in settings.GetPrimaryButtons())
                {
                    // The per-item wrapper is opened and closed here, so WriteOneTouchCall runs
                    // inside an already open element and writes into it.
                    writer.WriteStartElement(StringDecoder.GetString(1914267863));
                    WriteOneTouchCall(writer, config);
                    writer.WriteEndElement();
                }
                writer.WriteEndElement();
            }
            // Closes the outer button section opened at the start. Every nested block above was
            // closed before this point.
            writer.WriteEndElement();
            return true;
        }
        catch (Exception err)
        {
            // On any exception the method falls through to return false. Nothing is logged here,
            // unlike WriteGeneralSettings.
            err.ToString();
        }
        return false;
    }

    /// <summary>
    /// Writes the short-message section: the version, then one wrapper per cell returned by
    /// GetOccupiedCells, in that order. A board with no occupied cells yields a section holding
    /// only the version child.
    /// </summary>
    private static bool WriteShortMessages(XmlWriter writer, Board board, byte version)
    {
        try
        {
            writer.WriteStartElement(StringDecoder.GetString(1914267782));
            WriteElement(writer, StringDecoder.GetString(1914267235), version.ToString());
            foreach (Cell cell in board.GetOccupiedCells())
            {
                writer.WriteStartElement(StringDecoder.GetString(1914267835));
                // WriteShortMessage fills the wrapper opened just above with one cell's content.
                // The wrapper is closed here after it returns.
                WriteShortMessage(writer, cell);
                writer.WriteEndElement();
            }
            writer.WriteEndElement();
            return true;
        }
        catch (Exception err)
        {
            err.ToString();
        }
        return false;
    }

    /// <summary>
    /// Writes the menu section. After the version come the two ungated-by-group values, then four
    /// groups (BDF, HFD, board, SPLB), each guarded by a Has check that must pass before its
    /// individual Is checks are consulted.
    /// </summary>
    private static bool WriteMenuSettings(XmlWriter writer, MenuSettingsData settings, ProjectOptions availability, byte version)
    {
        try
        {
            writer.WriteStartElement(StringDecoder.GetString(1914267734));
            WriteElement(writer, StringDecoder.GetString(1914267235), version.ToString());
            if (availability.IsFindFreq())
            {
                WriteElement(writer, StringDecoder.GetString(1914267713), settings.GetFindFreq().ToString());
            }
            if (availability.IsSquelchOnOff())
            {
                // This element name id also names each cell element in WriteShortMessages; the two are
                // told apart only by their enclosing section.
                WriteElement(writer, StringDecoder.GetString(1914267835), settings.GetSquelchOnOff().ToString());
            }
            // BDF group: up to seven values, from BdfFilter through Overload. All of them are
            // skipped when HasBdfSettings is false.
            if (availability.HasBdfSettings())
            {
                if (availability.IsBdfFilter())
                {
                    WriteElement(writer, StringDecoder.GetString(1914267772), settings.GetBdfFilter().ToString());
                }
                if (availability.IsBdfAmp())
                {
                    WriteElement(writer, StringDecoder.GetString(1914267756), settings.GetBdfAmp().ToString());
                }
                if (availability.IsBdfAttn())
                {
                    WriteElement(writer, StringDecoder.GetString(1914267678), settings.GetBdfAttn().ToString());
                }
                if (availability.IsCompression())
                {
                    WriteElement(writer, StringDecoder.GetString(1914267658), settings.GetCompression().ToString());
                }
                if (availability.IsAuxFilter())
                {
                    WriteElement(writer, StringDecoder.GetString(1914267685), settings.GetAuxFilter().ToString());
                }
                if (availability.IsAuxAmp())
                {
                    WriteElement(writer, StringDecoder.GetString(1914267688), settings.GetAuxAmp().ToString());
                }
                if (availability.IsOverload())
                {
                    WriteElement(writer, StringDecoder.GetString(1914268121), settings.GetOverload().ToString());
                }
            }
            // HFD group: up to two values, attenuation and amplifier.
            if (availability.HasHfdSettings())
            {
                if (availability.IsHfdAttn())
                {
                    WriteElement(writer, StringDecoder.GetString(1914268149), settings.GetHfdAttn().ToString());
                }
                if (availability.IsHfdAmp())
                {
                    WriteElement(writer, StringDecoder.GetString(1914268132), settings.GetHfdAmp().ToString());
                }
            }
            // Board group: up to three values, filter, amplifier and attenuation.
            if (availability.HasBoardSettings())
            {
                if (availability.IsBoardFilter())
                {
                    WriteElement(writer, StringDecoder.GetString(1914268052), settings.GetBoardFilter().ToString());
                }
                if (availability.IsBoardAmp())
                {
                    WriteElement(writer, StringDecoder.GetString(1914268059), settings.GetBoardAmp().ToString());
                }
                if (availability.IsBoardAttn())
                {
                    WriteElement(writer, StringDecoder.GetString(1914268040), settings.GetBoardAttn().ToString());
                }
            }
            // SPLB group: up to twelve values in the fixed order shown. Several element ids here
            // also appear in the general section.
            if (availability.HasSplbSettings())
            {
                if (availability.IsCompassTop())
                {
                    WriteElement(writer, StringDecoder.GetString(1914268095), settings.GetCompassTop().ToString());
                }
                if (availability.IsSplbExtra())
                {
                    // Element id 1914270175 is also used for GetSetting08 in WriteGeneralSettings.
                    // The two are separated only by their section wrapper.
                    WriteElement(writer, StringDecoder.GetString(1914270175), settings.GetSplbExtra().ToString());
                }
                if (availability.IsCompassMid())
                {
                    WriteElement(writer, StringDecoder.GetString(1914268079), settings.GetCompassMid().ToString());
                }
                if (availability.IsCompassBottom())
                {
                    WriteElement(writer, StringDecoder.GetString(1914267993), settings.GetCompassBottom().ToString());
                }
                if (availability.IsSplb())
                {
                    WriteElement(writer, StringDecoder.GetString(1914267978), settings.GetSplb().ToString());
                }
                if (availability.IsRecSelect())
                {
                    // Element id 1914267061 also names GetSetting10 in the general section.
                    WriteElement(writer, StringDecoder.GetString(1914267061), settings.GetRecSelect().ToString());
                }
                if (availability.IsLinearExtDischarge())
                {
                    WriteElement(writer, StringDecoder.GetString(1914268005), settings.GetLinearExtDischarge().ToString());
                }
                if (availability.IsSimulator())
                {
                    // Element id 1914266977 also names the general section's ShowField16 value.
                    WriteElement(writer, StringDecoder.GetString(1914266977), settings.GetSimulator().ToString());
                }
                if (availability.IsExternAt2506())
                {
                    WriteElement(writer, StringDecoder.GetString(1914268009), settings.GetExternAt2506().ToString());
                }
                if (availability.IsExtAnt())
                {
                    WriteElement(writer, StringDecoder.GetString(1914267935), settings.GetExtAnt().ToString());
                }
                if (availability.IsBypass())
                {
                    WriteElement(writer, StringDecoder.GetString(1914267912), settings.GetBypass().ToString());
                }
                if (availability.IsSplbAmp())
                {
                    // Element id 1914268299 also names the general section's ShowField24 value.
                    WriteElement(writer, StringDecoder.GetString(1914268299), settings.GetSplbAmp().ToString());
                }
            }
            writer.WriteEndElement();
            return true;
        }
        catch (Exception err)
        {
            err.ToString();
        }
        return false;
    }

    /// <summary>
    /// Writes the GPS/time-zone section. It has no gating at all: it always writes the version and
    /// six values in this fixed order, so a completed section always has seven children.
    /// </summary>
    private static bool WriteGpsSettings(XmlWriter writer, TimeZoneSetting setting, ProjectOptions source, byte version)
    {
        try
        {
            writer.WriteStartElement(StringDecoder.GetString(1914267961));
            WriteElement(writer, StringDecoder.GetString(1914267235), version.ToString());
            WriteElement(writer, StringDecoder.GetString(1914267947), setting.GetMode().ToString());
            WriteElement(writer, StringDecoder.GetString(1914269406), setting.GetStep().ToString());
            // Only the format value gets the substring removal. The other five values are written
            // through ToString unchanged.
            var format = setting.GetFormat().Replace(StringDecoder.GetString(1914245481), string.Empty);
            WriteElement(writer, StringDecoder.GetString(1914269389), format);
            WriteElement(writer, StringDecoder.GetString(1914269427), setting.GetScale().ToString());
            WriteElement(writer, StringDecoder.GetString(1914269422), setting.GetPrecision().ToString());
            // The zone index is the last child. Readers that rely on position will find it
            // seventh, after the version.
            WriteElement(writer, StringDecoder.GetString(1914269341), setting.GetZoneIndex().ToString());
            writer.WriteEndElement();
            return true;
        }
        catch (Exception err)
        {
            err.ToString();
        }
        return false;
    }

    /// <summary>
    /// Writes signaling values straight into whatever element is currently open. The caller must
    /// open the enclosing element before this call and close it afterwards, because this method
    /// writes no wrapper of its own.
    /// </summary>
    private static bool WriteSignalingValues(XmlWriter writer, SignalingSystemData data, ProjectOptions source, byte version)
    {
        try
        {
            WriteElement(writer, StringDecoder.GetString(1914267235), version.ToString());
            // Four independent gates. For example, repeating count can be written without
            // repeating enable, and a reader must accept any subset of the four.
            if (source.IsRxRuleEnable())
            {
                WriteElement(writer, StringDecoder.GetString(1914269365), data.GetRxRuleEnable().ToString());
            }
            if (source.IsTxRuleEnable())
            {
                WriteElement(writer, StringDecoder.GetString(1914269350), data.GetTxRuleEnable().ToString());
            }
            if (source.IsRepeatingEnable())
            {
                WriteElement(writer, StringDecoder.GetString(1914269277), data.GetRepeating().ToString());
            }
            if (source.IsRepeatingCount())
            {
                WriteElement(writer, StringDecoder.GetString(1914269303), data.GetRepeatingCount().ToString());
            }
            // Returns true without closing anything, since no element was opened here.
            return true;
        }
        catch (Exception err)
        {
            // On any exception the result is false. Children written before the throw stay in the
            // caller's open element.
            err.ToString();
        }
        return false;
    }

    /// <summary>
    /// Writes one call-list entry as its own element. Unlike the other sections it carries no
    /// version child. The ID and name are always written; every later value is written only when
    /// its HasFieldNN check returns true.
    /// </summary>
    private static bool WriteMdcEntry(XmlWriter writer, MdcEntry entry, DefaultFeatureSet features)
    {
        try
        {
            // Opens one entry's wrapper. The caller decides where it sits and calls this method
            // once per entry.
            writer.WriteStartElement(StringDecoder.GetString(1914272532));
            // ID and Name are converted with ToString. The name element's id also names the
            // general section's ShowField04 value.
            WriteElement(writer, StringDecoder.GetString(1914265526), entry.ID.ToString());
            WriteElement(writer, StringDecoder.GetString(1914265475), entry.Name.ToString());
            // Values are emitted in the order of these checks (13, 11, 10, 09, 12, 07, 16, 04, 14,
            // 17, 08, 05, 06, 15), not in numeric field order. Reordering them changes the file
            // layout.
            if (features.HasField13())
            {
                WriteElement(writer, StringDecoder.GetString(1914269191), entry.GetField13().ToString());
            }
            if (features.HasField11())
            {
                WriteElement(writer, StringDecoder.GetString(1914269239), entry.GetField11().ToString());
            }
            if (features.HasField10())
            {
                WriteElement(writer, StringDecoder.GetString(1914269230), entry.GetField10().ToString());
            }
            if (features.HasField09())
            {
                WriteElement(writer, StringDecoder.GetString(1914269659), entry.GetField09().ToString());
            }
            if (features.HasField12())
            {
                WriteElement(writer, StringDecoder.GetString(1914269687), entry.GetField12().ToString());
            }
            if (features.HasField07())
            {
                WriteElement(writer, StringDecoder.GetString(1914269672), entry.GetField07().ToString());
            }
            features.HasField18();
            if (features.HasField16())
            {
                WriteElement(writer, StringDecoder.GetString(1914269598), entry.GetField16().ToString());
            }
            if (features.HasField04())
            {
                WriteElement(writer, StringDecoder.GetString(1914269620), entry.GetField04().ToString());
            }
            if (features.HasField14())
            {
                // Element id 1914267947 is also the mode element in WriteGpsSettings. The entry
                // wrapper keeps the two apart.
                WriteElement(writer, StringDecoder.GetString(1914267947), entry.GetField14().ToString());
            }
            if (features.HasField17())
            {
                WriteElement(writer, StringDecoder.GetString(1914269625), entry.GetField17().ToString());
            }
            if (features.HasField08())
            {
                WriteElement(writer, StringDecoder.GetString(1914269525), entry.GetField08().ToString());
            }
            if (features.HasField05())
            {
                WriteElement(writer, StringDecoder.GetString(1914269531), entry.GetField05().ToString());
            }
            if (features.HasField06())
            {
                WriteElement(writer, StringDecoder.GetString(1914269515), entry.GetField06().ToString());
            }
            if (features.HasField15())
            {
                WriteElement(writer, StringDecoder.GetString(1914269541), entry.GetField15().ToString());
            }
            // Closes the entry wrapper. This is reached only when every write above succeeded.
            writer.WriteEndElement();
            return true;
        }
        catch (Exception err)
        {
            // Any exception leads to a false result, with the entry wrapper possibly still open on
            // the writer.
            err.ToString();
        }
        return false;
    }
    #endregion MemberRegionSaveMethods
}
