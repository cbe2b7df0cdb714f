/*
 * Reads an exported project XML back into the in-memory model, one section or record per method.
 * Three section readers start from the document root, select their section and compare a version
 * child with the version passed in; the contact and zone readers take their node from the caller.
 * Only after the version check are child elements copied into the targets, with each optional
 * element guarded by a flag on the passed options object. Contacts, RX groups and zones are looked
 * up by ID or number and created when absent, so importing into a filled project updates matches
 * in place. The two void helpers throw to the channel reader that called them, which turns the
 * throw into false, and values set before a throw stay set.
 */
using System;
using System.Xml;
using Pelratix.App.BaseClass.Datas;

/// <summary>
/// The import's readers of the sections that have no reader in ProjectImporter.ImportSettings.cs
/// and ProjectImporter.Export.cs. Each reads back, element for element, what its writer in
/// ProjectImporter.Export.cs to ProjectImporter.ExportChannels.cs writes; like the readers there, a
/// missing section counts as success, a version mismatch skips the section, and any exception
/// returns false.
/// </summary>
internal sealed partial class ProjectImporter
{
    /// <summary>
    /// The general settings as WriteGeneralSettings writes them; each setting is read at its first
    /// position, as later positions repeat it or write it altered.
    /// </summary>
    private static bool ReadGeneralSettings(ref XmlDocument doc, GeneralSettingsData settings, ProjectOptions visibility, byte version)
    {
        try
        {
            // If the root element is absent, the first SelectSingleNode returns null and the
            // second call throws, so only a missing section under a present root gives the early
            // true.
            XmlNode node = doc.SelectSingleNode(StringDecoder.GetString(1914267202)).SelectSingleNode(StringDecoder.GetString(1914266740));
            if (node == null) return true;
            // The version child's text must equal the byte in decimal exactly: version 3 matches
            // "3" but not "03" or " 3". A missing version child makes the indexer return null,
            // which throws and returns false.
            if (!version.ToString().Equals(node[StringDecoder.GetString(1914267235)].InnerText)) return true;

            if (visibility.ShowField01()) settings.SetWizQuestion(GetChildText(node, StringDecoder.GetString(1914266722)));
            if (visibility.ShowField02()) settings.SetLueFormSize(GetChildText(node, StringDecoder.GetString(1914266653)));
            if (visibility.ShowField03()) settings.SetOpenMode(GetChildText(node, StringDecoder.GetString(1914266632)));
            if (visibility.ShowField05()) settings.SetDetailForm(GetChildText(node, StringDecoder.GetString(1914266687)));
            if (visibility.ShowField06()) settings.SetAutoAnalysis(GetChildText(node, StringDecoder.GetString(1914266664)));
            // This setting is read with no visibility check, unlike every other setting here.
            settings.SetAutoBeraShift(GetChildText(node, StringDecoder.GetString(1914267077)));
            if (visibility.ShowField07()) settings.SetDelayBefore(GetChildText(node, StringDecoder.GetString(1914267120)));
            if (visibility.ShowField08()) settings.SetDelayAfter(GetChildText(node, StringDecoder.GetString(1914270175)));
            if (visibility.ShowField10()) settings.SetSignAskDelete(GetChildText(node, StringDecoder.GetString(1914267034)));
            if (visibility.ShowField11()) settings.SetSameFormSize(GetChildText(node, StringDecoder.GetString(1914267061)));
            if (visibility.ShowField12()) settings.SetWizQuestMode(GetChildText(node, StringDecoder.GetString(1914267066)));
            if (visibility.ShowField17()) settings.SetAutoDetectMode(GetChildText(node, StringDecoder.GetString(1914266898)));
            if (visibility.ShowField23()) settings.SetResetMode(GetChildText(node, StringDecoder.GetString(1914268292)));
            if (visibility.ShowField24()) settings.SetDefaultSchValue(GetChildText(node, StringDecoder.GetString(1914268299)));
            // Each advanced field needs both this group flag and its own flag; with the group flag
            // off, none of the three is read, whatever their own flags say.
            if (visibility.HasAdvancedFields())
            {
                if (visibility.ShowAdvancedField04()) settings.SetDependencyForm(GetChildText(node, StringDecoder.GetString(1914268281)));
                if (visibility.ShowAdvancedField05()) settings.SetLueFormNormSize(GetChildText(node, StringDecoder.GetString(1914268188)));
                if (visibility.ShowAdvancedField07()) settings.SetOpenCount(GetChildText(node, StringDecoder.GetString(1914268205)));
            }
            return true;
        }
        catch (Exception ex) { ex.ToString(); }
        // Settings set before the exception keep their new values; this false does not roll them
        // back.
        return false;
    }

    /// <summary>
    /// One contact list as WriteProject and WriteAddress write it: the first list holds the analog
    /// contacts, the second the digital ones. Contacts are matched by ID, or created.
    /// </summary>
    private static bool ReadAddresses(XmlNode node, GeneralSettingsData settings, ProjectOptions options, byte version, bool second)
    {
        try
        {
            // Unlike the document-level readers, this one gets its node from the caller, and a
            // null node counts as an absent list.
            if (node == null) return true;
            if (!version.ToString().Equals(node[StringDecoder.GetString(1914267235)].InnerText)) return true;
            // The flag picks the contact set that IDs are matched in, so ID 4 in the first list
            // and ID 4 in the second are two different contacts.
            SignalTypes type = second ? SignalTypes.Digital : SignalTypes.Analog;
            foreach (XmlNode xn in node.SelectNodes(StringDecoder.GetString(1914262867)))
            {
                int id = Convert.ToInt32(GetChildText(xn, StringDecoder.GetString(1914265526)));
                // Enum.Parse is case-sensitive here and throws on text that is neither a member
                // name nor a number; that ends the whole list with false, and contacts already
                // read are kept.
                CallTypes callType = (CallTypes)Enum.Parse(typeof(CallTypes), GetChildText(xn, StringDecoder.GetString(1914268865)));
                ChannelSetting setting = settings.FindById(type, id);
                // A new contact gets the parsed call type at creation and the file's ID before
                // TryAddSignal. The result of the add is not checked, and the fields below are
                // written to the object either way.
                if (setting == null) { setting = settings.CreateSignal(type, callType); setting.ID = id; settings.TryAddSignal(setting); }
                setting.Name = GetChildText(xn, StringDecoder.GetString(1914265475));
                setting.SetSortKey(Convert.ToInt32(GetChildText(xn, StringDecoder.GetString(1914272532))));
                setting.SetMask(Convert.ToInt32(GetChildText(xn, StringDecoder.GetString(1914268892))));
                // The call type is set again so that a contact that already existed also takes the
                // file's call type.
                setting.SetCallType(callType);
                setting.SetFlags(Convert.ToInt32(GetChildText(xn, StringDecoder.GetString(1914268912))));
            }
            return true;
        }
        catch (Exception ex) { ex.ToString(); }
        return false;
    }

    /// <summary>
    /// The RX groups as WriteProject and WriteRxGroup write them, matched by ID or created.
    /// </summary>
    private static bool ReadRxGroups(ref XmlDocument doc, PageCollection options, byte version)
    {
        try
        {
            // This is the same root lookup as in the general settings: a missing root throws and
            // gives false, and a missing section gives true.
            XmlNode node = doc.SelectSingleNode(StringDecoder.GetString(1914267202)).SelectSingleNode(StringDecoder.GetString(1914268903));
            if (node == null) return true;
            if (!version.ToString().Equals(node[StringDecoder.GetString(1914267235)].InnerText)) return true;
            foreach (XmlNode xn in node.SelectNodes(StringDecoder.GetString(1914268831)))
            {
                int id = Convert.ToInt32(GetChildText(xn, StringDecoder.GetString(1914265526)));
                ChannelOption option = options.FindById(id);
                // A new group is given the file's ID before TryAdd, whose result is not checked.
                if (option == null) { option = new ChannelOption(); option.ID = id; options.TryAdd(option); }
                option.Name = GetChildText(xn, StringDecoder.GetString(1914265475));
                // Members are not cleared first, so a matched group receives the file's members
                // through AddMember on top of whatever it already holds; ReadScanList clears
                // first. A missing member container makes SelectSingleNode return null and the
                // method return false.
                foreach (XmlNode member in xn.SelectSingleNode(StringDecoder.GetString(1914268813)).SelectNodes(StringDecoder.GetString(1914268862)))
                {
                    // Convert.ToInt32 throws FormatException on non-numeric text and
                    // OverflowException outside the int range; either one returns false, and
                    // groups read earlier are kept.
                    option.AddMember(Convert.ToInt32(member.InnerText));
                }
            }
            return true;
        }
        catch (Exception ex) { ex.ToString(); }
        return false;
    }

    /// <summary>
    /// The zones as WriteProject and WriteZone write them, matched by number or created; a
    /// member channel that no zone holds yet is created in the zone, and the channel section fills
    /// it.
    /// </summary>
    private static bool ReadZones(XmlNode node, int version, ChannelCollection groups, ProjectOptions options)
    {
        try
        {
            // No null check precedes this indexer, so the caller must pass an existing node; a
            // null one throws and the method returns false. The version here is an int, compared
            // by its decimal text.
            if (!version.ToString().Equals(node[StringDecoder.GetString(1914267235)].InnerText)) return true;
            foreach (XmlNode xn in node.SelectNodes(StringDecoder.GetString(1914268835)))
            {
                int id = Convert.ToInt32(GetChildText(xn, StringDecoder.GetString(1914265526)));
                CallGroup zone = groups.GetChannelAt(id);
                // A new zone is numbered from the file before TryAddChannel, whose result is not
                // checked.
                if (zone == null) { zone = new CallGroup(); zone.SetNumber(id); groups.TryAddChannel(zone); }
                zone.SetName(GetChildText(xn, StringDecoder.GetString(1914265475)));
                // Any non-zero number is true: "1" and "2" give true, "0" gives false, and
                // non-numeric text throws.
                zone.SetGroup(Convert.ToInt32(GetChildText(xn, StringDecoder.GetString(1914268758))) != 0);
                foreach (XmlNode member in xn.SelectSingleNode(StringDecoder.GetString(1914268813)).SelectNodes(StringDecoder.GetString(1914268862)))
                {
                    int number = Convert.ToInt32(member.InnerText);
                    // For example, if zone 1 already holds channel 5 and zone 2 also lists 5, zone
                    // 2 gets no item for it.
                    if (groups.GetSignalByNumber(number) == null)
                    {
                        // Only the index is set here. The item is placed with Add after
                        // CreateChildItem, and its other fields wait for the channel section.
                        SignalItem item = zone.GetSignals().CreateChildItem();
                        item.SetIndex(number);
                        zone.GetSignals().Add(item);
                    }
                }
            }
            return true;
        }
        catch (Exception ex) { ex.ToString(); }
        return false;
    }

    /// <summary>
    /// The part of a channel WriteChannelCommon writes, element for element.
    /// </summary>
    private static void ReadChannelCommon(XmlNode node, SignalItem item, FieldVisibility visibility)
    {
        // SetLevel, SetMode, SetBreakMode, SetDefault, SetPrimaryEnabled, SetSecondaryEnabled,
        // SetPercentage and SetFontName are each called at two positions below, from different
        // elements. The later call wins whenever it runs, so moving a line changes which value the
        // item ends with. SetLinkId may be replaced again by ReadDigitalChannel.
        item.SetLinkId(Convert.ToInt32(GetChildText(node, StringDecoder.GetString(1914268763))));
        if (visibility.ShowsEnableFlags())
        {
            item.SetPrimaryEnabled(Convert.ToBoolean(GetChildText(node, StringDecoder.GetString(1914268791))));
            item.SetSecondaryEnabled(Convert.ToBoolean(GetChildText(node, StringDecoder.GetString(1914268781))));
        }
        if (visibility.ShowsDefault()) item.SetDefault(Convert.ToBoolean(GetChildText(node, StringDecoder.GetString(1914268674))));
        item.SetMode(Convert.ToInt32(GetChildText(node, StringDecoder.GetString(1914268721))));
        item.SetBreakMode(Convert.ToInt32(GetChildText(node, StringDecoder.GetString(1914268706))));
        item.SetLevel(Convert.ToInt32(GetChildText(node, StringDecoder.GetString(1914269146))));
        if (visibility.ShowsFontName()) item.SetFontName(GetChildText(node, StringDecoder.GetString(1914269169)));
        if (visibility.ShowsLevel()) item.SetLevel(Convert.ToInt32(GetChildText(node, StringDecoder.GetString(1914269153))));
        if (visibility.ShowsPercentage()) item.SetPercentage(Convert.ToInt32(GetChildText(node, StringDecoder.GetString(1914269072))));
        if (visibility.ShowsDefaultValue()) item.SetDefault(Convert.ToBoolean(GetChildText(node, StringDecoder.GetString(1914269058))));
        if (visibility.ShowsBreakMode()) item.SetBreakMode(Convert.ToInt32(GetChildText(node, StringDecoder.GetString(1914269116))));
        if (visibility.ShowsPrimary()) item.SetPrimaryEnabled(Convert.ToBoolean(GetChildText(node, StringDecoder.GetString(1914269097))));
        if (visibility.ShowsPercentageAlt()) item.SetPercentage(Convert.ToInt32(GetChildText(node, StringDecoder.GetString(1914269016))));
        // This later secondary-enabled read has no flag, so it always replaces the one read under
        // ShowsEnableFlags.
        item.SetSecondaryEnabled(Convert.ToBoolean(GetChildText(node, StringDecoder.GetString(1914269002))));
        if (visibility.ShowsOption()) item.SetOption(Convert.ToInt32(GetChildText(node, StringDecoder.GetString(1914269031))));
        if (visibility.ShowsCode()) item.SetCode(Convert.ToInt32(GetChildText(node, StringDecoder.GetString(1914269033))));
        if (visibility.ShowsFontNameAlt()) item.SetFontName(GetChildText(node, StringDecoder.GetString(1914268933)));
        if (visibility.ShowsMode()) item.SetMode(Convert.ToInt32(GetChildText(node, StringDecoder.GetString(1914268983))));
    }

    /// <summary>
    /// The display fields WriteAnalogChannel and WriteMixedChannel both write, in their order.
    /// </summary>
    private static void ReadChannelDisplay(XmlNode node, SignalItem item, bool font, bool frontCharSet, bool backCharSet, bool frontPosition, bool backRow, bool backColumn)
    {
        // The four font elements share one flag, and the front row and column share another. Every
        // setter here replaces any value the caller set earlier, such as a font name from
        // ReadChannelCommon.
        if (font)
        {
            item.SetFontName(GetChildText(node, StringDecoder.GetString(1914245782)));
            item.SetFontStyle(GetChildText(node, StringDecoder.GetString(1914245787)));
            item.SetFontUnit(Convert.ToInt32(GetChildText(node, StringDecoder.GetString(1914245768))));
            item.SetFontSize(Convert.ToInt32(GetChildText(node, StringDecoder.GetString(1914245818))));
        }
        if (frontCharSet) item.SetFrontCharSet(Convert.ToInt32(GetChildText(node, StringDecoder.GetString(1914245800))));
        if (backCharSet) item.SetBackCharSet(Convert.ToInt32(GetChildText(node, StringDecoder.GetString(1914245720))));
        if (frontPosition)
        {
            item.SetFrontRow(Convert.ToInt32(GetChildText(node, StringDecoder.GetString(1914245744))));
            item.SetFrontColumn(Convert.ToInt32(GetChildText(node, StringDecoder.GetString(1914245742))));
        }
        if (backRow) item.SetBackRow(Convert.ToInt32(GetChildText(node, StringDecoder.GetString(1914245659))));
        if (backColumn) item.SetBackColumn(Convert.ToInt32(GetChildText(node, StringDecoder.GetString(1914245647))));
    }

    /// <summary>
    /// A digital channel as WriteDigitalChannel writes it after ID, Name and type.
    /// </summary>
    private static bool ReadDigitalChannel(XmlNode node, SignalItem item, FeatureFlags flags)
    {
        try
        {
            // The common fields come first, then the digital-only elements; with ShowNovrd on,
            // SetLinkId replaces the link ID that ReadChannelCommon set.
            ReadChannelCommon(node, item, flags);
            if (flags.ShowNovrd()) item.SetLinkId(Convert.ToInt32(GetChildText(node, StringDecoder.GetString(1914260012))));
            if (flags.HasFrontRow()) item.SetFrontRow(Convert.ToInt32(GetChildText(node, StringDecoder.GetString(1914246086))));
            if (flags.ShowCloseNoPath()) item.SetStyle(Convert.ToInt32(GetChildText(node, StringDecoder.GetString(1914246134))));
            // SetOption and SetCode below can replace the values ReadChannelCommon read under
            // ShowsOption and ShowsCode.
            if (flags.HasOption()) item.SetOption(Convert.ToInt32(GetChildText(node, StringDecoder.GetString(1914267077))));
            // ShowFailSafe guards SetBorderColor, ShowAccumulate guards SetCode, ShowDelay guards
            // SetFrontShape and ShowCheckType guards SetBackShape. The flag names don't match the
            // fields they fill, so go by these pairings.
            if (flags.ShowFailSafe()) item.SetBorderColor(Convert.ToInt32(GetChildText(node, StringDecoder.GetString(1914246115))));
            if (flags.ShowAccumulate()) item.SetCode(Convert.ToInt32(GetChildText(node, StringDecoder.GetString(1914246035))));
            if (flags.HasEncoding()) item.SetEncoding(Convert.ToInt32(GetChildText(node, StringDecoder.GetString(1914246024))));
            if (flags.ShowDelay()) item.SetFrontShape(Convert.ToInt32(GetChildText(node, StringDecoder.GetString(1914246053))));
            if (flags.ShowCheckType()) item.SetBackShape(Convert.ToInt32(GetChildText(node, StringDecoder.GetString(1914245968))));
            return true;
        }
        catch (Exception ex) { ex.ToString(); }
        return false;
    }

    /// <summary>
    /// An analog channel as WriteAnalogChannel writes it after ID, Name and type.
    /// </summary>
    private static bool ReadAnalogChannel(XmlNode node, SignalItem item, AnalogSettings settings)
    {
        try
        {
            // The order is common fields, then colours and shapes, then the display block, then
            // fill colour and style. This order decides which value wins where ReadChannelCommon
            // and ReadChannelDisplay both set the font name.
            ReadChannelCommon(node, item, settings);
            if (settings.HasExtra()) item.SetExtra(Convert.ToInt32(GetChildText(node, StringDecoder.GetString(1914268972))));
            if (settings.HasFrontColor()) item.SetFrontColor(Convert.ToInt32(GetChildText(node, StringDecoder.GetString(1914245855))));
            if (settings.HasBackColor()) item.SetBackColor(Convert.ToInt32(GetChildText(node, StringDecoder.GetString(1914245839))));
            if (settings.HasFrontShape()) item.SetFrontShape(Convert.ToInt32(GetChildText(node, StringDecoder.GetString(1914245873))));
            if (settings.HasBackShape()) item.SetBackShape(Convert.ToInt32(GetChildText(node, StringDecoder.GetString(1914245857))));
            ReadChannelDisplay(node, item, settings.HasFont(), settings.HasFrontCharSet(), settings.HasBackCharSet(), settings.HasFrontPosition(), settings.HasBackRow(), settings.HasBackColumn());
            if (settings.HasFillColor()) item.SetFillColor(Convert.ToInt32(GetChildText(node, StringDecoder.GetString(1914245693))));
            if (settings.HasStyle()) item.SetStyle(Convert.ToInt32(GetChildText(node, StringDecoder.GetString(1914246101))));
            return true;
        }
        catch (Exception ex) { ex.ToString(); }
        return false;
    }

    /// <summary>
    /// A channel of another type as WriteMixedChannel writes it after ID, Name and type.
    /// </summary>
    private static bool ReadMixedChannel(XmlNode node, SignalItem item, MixedSettings settings)
    {
        try
        {
            // After the common fields, this reads the same element names the digital reader uses
            // and then those the analog reader uses, so a channel of this type carries both sets.
            ReadChannelCommon(node, item, settings);
            // The link element is read as a bool for SetLinked, while ReadDigitalChannel parses
            // the element of the same name as an int; here its text must be a bool such as True or
            // False.
            if (settings.HasLink()) item.SetLinked(Convert.ToBoolean(GetChildText(node, StringDecoder.GetString(1914260012))));
            if (settings.HasFrontRow()) item.SetFrontRow(Convert.ToInt32(GetChildText(node, StringDecoder.GetString(1914246086))));
            if (settings.HasStyleRow()) item.SetStyle(Convert.ToInt32(GetChildText(node, StringDecoder.GetString(1914246134))));
            if (settings.HasOption()) item.SetOption(Convert.ToInt32(GetChildText(node, StringDecoder.GetString(1914267077))));
            if (settings.HasBorderColor()) item.SetBorderColor(Convert.ToInt32(GetChildText(node, StringDecoder.GetString(1914246115))));
            if (settings.HasCode()) item.SetCode(Convert.ToInt32(GetChildText(node, StringDecoder.GetString(1914246035))));
            if (settings.HasEncoding()) item.SetEncoding(Convert.ToInt32(GetChildText(node, StringDecoder.GetString(1914246024))));
            if (settings.HasFrontShape()) item.SetFrontShape(Convert.ToInt32(GetChildText(node, StringDecoder.GetString(1914246053))));
            if (settings.HasBackShape()) item.SetBackShape(Convert.ToInt32(GetChildText(node, StringDecoder.GetString(1914245968))));
            if (settings.HasExtra()) item.SetExtra(Convert.ToInt32(GetChildText(node, StringDecoder.GetString(1914268972))));
            if (settings.HasFrontColor()) item.SetFrontColor(Convert.ToInt32(GetChildText(node, StringDecoder.GetString(1914245855))));
            if (settings.HasBackColor()) item.SetBackColor(Convert.ToInt32(GetChildText(node, StringDecoder.GetString(1914245839))));
            // Front and back shapes are each read twice, first from the digital-side elements and
            // then from the analog-side ones. SetStyle likewise ends with the element read after
            // the display block. With both flags on, the later read wins.
            if (settings.HasFrontShapeAlt()) item.SetFrontShape(Convert.ToInt32(GetChildText(node, StringDecoder.GetString(1914245873))));
            if (settings.HasBackShapeAlt()) item.SetBackShape(Convert.ToInt32(GetChildText(node, StringDecoder.GetString(1914245857))));
            ReadChannelDisplay(node, item, settings.HasFont(), settings.HasFrontCharSet(), settings.HasBackCharSet(), settings.HasFrontPosition(), settings.HasBackRow(), settings.HasBackColumn());
            if (settings.HasFillColor()) item.SetFillColor(Convert.ToInt32(GetChildText(node, StringDecoder.GetString(1914245693))));
            if (settings.HasStyle()) item.SetStyle(Convert.ToInt32(GetChildText(node, StringDecoder.GetString(1914246101))));
            return true;
        }
        catch (Exception ex) { ex.ToString(); }
        return false;
    }

    /// <summary>
    /// The scan settings as WriteProject and WriteScanSettings write them.
    /// </summary>
    private static bool ReadScanSettings(ref XmlDocument doc, ConnectionSettings settings, OptionalFeatures features, byte version)
    {
        try
        {
            // This is the same root-then-section lookup as in the other document-level readers.
            XmlNode node = doc.SelectSingleNode(StringDecoder.GetString(1914267202)).SelectSingleNode(StringDecoder.GetString(1914245954));
            if (node == null) return true;
            if (!version.ToString().Equals(node[StringDecoder.GetString(1914267235)].InnerText)) return true;
            // Each of the two fields is read only when its feature exists; with both off, a
            // matching section changes nothing and still returns true.
            if (features.HasTimeout()) settings.SetTimeoutMs(Convert.ToInt32(GetChildText(node, StringDecoder.GetString(1914246013))));
            if (features.HasEnableSwitch()) settings.SetEnabled(Convert.ToBoolean(GetChildText(node, StringDecoder.GetString(1914245996))));
            return true;
        }
        catch (Exception ex) { ex.ToString(); }
        return false;
    }

    /// <summary>
    /// One scan list as WriteScanList writes it; the caller has matched it by ID or created it,
    /// and the ID is set from the entry's number.
    /// </summary>
    private static bool ReadScanList(XmlNode node, ItemRecord record, ProjectOptions filter)
    {
        try
        {
            // The ID is replaced by the file's value even though the caller matched the record by
            // it.
            record.ID = Convert.ToInt32(GetChildText(node, StringDecoder.GetString(1914265526)));
            record.Name = GetChildText(node, StringDecoder.GetString(1914265475));
            if (filter.ShowsReadOnly()) record.SetReadOnly(Convert.ToBoolean(GetChildText(node, StringDecoder.GetString(1914245912))));
            if (filter.ShowsOwner()) record.SetOwnerId(Convert.ToInt32(GetChildText(node, StringDecoder.GetString(1914245940))));
            if (filter.ShowsSortOrder()) record.SetSortOrder(Convert.ToInt32(GetChildText(node, StringDecoder.GetString(1914245922))));
            if (filter.ShowsCapacity()) record.SetCapacity(Convert.ToInt32(GetChildText(node, StringDecoder.GetString(1914245335))));
            if (filter.ShowsParent()) record.SetParentId(Convert.ToInt32(GetChildText(node, StringDecoder.GetString(1914245315))));
            if (filter.ShowsActive()) record.SetActive(Convert.ToBoolean(GetChildText(node, StringDecoder.GetString(1914245370))));
            if (filter.ShowsGroup()) record.SetGroupId(Convert.ToInt32(GetChildText(node, StringDecoder.GetString(1914245353))));
            // Children are cleared before the member list is read, so a re-import replaces the
            // list rather than appending to it. A missing member container throws after the clear,
            // which leaves the record with no children and the method returning false.
            record.ClearChildren();
            foreach (XmlNode child in node.SelectSingleNode(StringDecoder.GetString(1914268813)).SelectNodes(StringDecoder.GetString(1914268862)))
            {
                record.AddChild(Convert.ToInt32(child.InnerText));
            }
            return true;
        }
        catch (Exception ex) { ex.ToString(); }
        return false;
    }
}
