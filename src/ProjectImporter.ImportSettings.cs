/*
 * Loads saved settings from an XML project document into the app's data objects. Each top-level
 * reader finds the root element, then its own section under it. It compares that section's version
 * marker with the expected byte and then copies child values into the target object, converting
 * each one. Capability and option flags decide which children are read at all. The signaling
 * readers do the same work on a parent node that the caller supplies. Every reader catches all
 * exceptions and returns false, but values already set before the failure stay applied.
 */
using System;
using System.Xml;
using Pelratix.App.BaseClass.Datas;

internal sealed partial class ProjectImporter
{
    /// <summary>
    /// Fills the main and alternate button groups and the one-touch call list from the button
    /// section. It returns true when the section is missing or its version differs, and false on
    /// any exception. Which values are read depends on the support and options flags. An option
    /// that is disabled leaves its button values untouched even when the XML contains them.
    /// </summary>
    private static bool ReadButtonSettings(ref XmlDocument doc, ButtonSettingsData buttons, FeatureSupport support, ProjectOptions options, byte version)
    {
        try
        {
            // If the document has no root element, root is null and the next line throws, so the
            // method returns false rather than true.
            XmlNode root = doc.SelectSingleNode(StringDecoder.GetString(1914267202));
            XmlNode node = root.SelectSingleNode(StringDecoder.GetString(1914268632));
            // A missing section counts as success and makes no changes. A missing root counts as
            // failure.
            if (node == null) return true;
            XmlNode groupNode = null;
            XmlNode itemNode = null;
            // If the section exists but has no marker element, versionElement is null and reading
            // InnerText throws. The catch then turns this into a false return.
            XmlElement versionElement = node[StringDecoder.GetString(1914267235)];
            string versionText = versionElement.InnerText;
            // The marker must equal the byte's decimal text exactly, with an ordinal comparison:
            // version = 3 gives "3", so "03" or " 3" do not match. On a mismatch the whole section is
            // skipped but the method still reports success, leaving every existing button value as
            // it was.
            if (!version.ToString().Equals(versionText)) return true;
            string value = null;

            // The group-level value is read straight from the section node, not from the group
            // node fetched below. It is gated by the support flag, not by the options.
            if (support.HasMainGroupValue())
            {
                // Convert.ToInt32 throws on non-numeric or out-of-range text. That ends the method
                // with false and skips everything after this point.
                value = GetChildText(node, StringDecoder.GetString(1914268661));
                buttons.SetMainGroup(Convert.ToInt32(value));
            }
            // The main group node is looked up only inside this branch. If the option is disabled,
            // a missing group node cannot cause a failure.
            if (options.GetMainOption().IsEnabled())
            {
                // The same two child keys name the first and second values in the group node and
                // in every item node below. Only the parent node differs.
                groupNode = node.SelectSingleNode(StringDecoder.GetString(1914268653));
                value = GetChildText(groupNode, StringDecoder.GetString(1914268568));
                buttons.GetMainGroup().SetFirstValue(Convert.ToInt32(value));
                // The second value is read only when the option has one. An option with a single
                // value needs only the first child.
                if (options.GetMainOption().HasSecondValue())
                {
                    value = GetChildText(groupNode, StringDecoder.GetString(1914268553));
                    buttons.GetMainGroup().SetSecondValue(Convert.ToInt32(value));
                }
            }

            // The item container is looked up whether or not any item option is enabled. If it is
            // absent, groupNode is null and the first enabled item below throws, so the method
            // returns false.
            groupNode = node.SelectSingleNode(StringDecoder.GetString(1914268601));
            if (options.GetFirstOption().IsEnabled())
            {
                // Each item option maps to a fixed index: the first option fills index 0 and the
                // fifth fills index 4. The item's element key decides which XML node feeds that
                // index.
                itemNode = groupNode.SelectSingleNode(StringDecoder.GetString(1914268591));
                value = GetChildText(itemNode, StringDecoder.GetString(1914268568));
                buttons.GetMainGroup()[0].SetFirstValue(Convert.ToInt32(value));
                if (options.GetFirstOption().HasSecondValue())
                {
                    value = GetChildText(itemNode, StringDecoder.GetString(1914268553));
                    buttons.GetMainGroup()[0].SetSecondValue(Convert.ToInt32(value));
                }
            }

            // Same pattern as index 0, with its own item key, filling index 1.
            if (options.GetSecondOption().IsEnabled())
            {
                itemNode = groupNode.SelectSingleNode(StringDecoder.GetString(1914268509));
                value = GetChildText(itemNode, StringDecoder.GetString(1914268568));
                buttons.GetMainGroup()[1].SetFirstValue(Convert.ToInt32(value));
                if (options.GetSecondOption().HasSecondValue())
                {
                    value = GetChildText(itemNode, StringDecoder.GetString(1914268553));
                    buttons.GetMainGroup()[1].SetSecondValue(Convert.ToInt32(value));
                }
            }

            // Same pattern, filling index 2.
            if (options.GetThirdOption().IsEnabled())
            {
                itemNode = groupNode.SelectSingleNode(StringDecoder.GetString(1914268483));
                value = GetChildText(itemNode, StringDecoder.GetString(1914268568));
                buttons.GetMainGroup()[2].SetFirstValue(Convert.ToInt32(value));
                if (options.GetThirdOption().HasSecondValue())
                {
                    value = GetChildText(itemNode, StringDecoder.GetString(1914268553));
                    buttons.GetMainGroup()[2].SetSecondValue(Convert.ToInt32(value));
                }
            }

            // Same pattern, filling index 3.
            if (options.GetFourthOption().IsEnabled())
            {
                itemNode = groupNode.SelectSingleNode(StringDecoder.GetString(1914268529));
                value = GetChildText(itemNode, StringDecoder.GetString(1914268568));
                buttons.GetMainGroup()[3].SetFirstValue(Convert.ToInt32(value));
                if (options.GetFourthOption().HasSecondValue())
                {
                    value = GetChildText(itemNode, StringDecoder.GetString(1914268553));
                    buttons.GetMainGroup()[3].SetSecondValue(Convert.ToInt32(value));
                }
            }

            // Same pattern, filling index 4, the last item in the main group.
            if (options.GetFifthOption().IsEnabled())
            {
                itemNode = groupNode.SelectSingleNode(StringDecoder.GetString(1914268519));
                value = GetChildText(itemNode, StringDecoder.GetString(1914268568));
                buttons.GetMainGroup()[4].SetFirstValue(Convert.ToInt32(value));
                if (options.GetFifthOption().HasSecondValue())
                {
                    value = GetChildText(itemNode, StringDecoder.GetString(1914268553));
                    buttons.GetMainGroup()[4].SetSecondValue(Convert.ToInt32(value));
                }
            }

            // The alternate group node and all of its options are touched only when the alternate group
            // is supported. Files without that group then load cleanly on devices lacking it.
            if (support.HasAltGroup())
            {
                // The alternate group node is fetched inside this branch, just like the main group
                // node above.
                if (options.GetAltMainOption().IsEnabled())
                {
                    groupNode = node.SelectSingleNode(StringDecoder.GetString(1914268437));
                    value = GetChildText(groupNode, StringDecoder.GetString(1914268568));
                    buttons.GetAltGroup().SetFirstValue(Convert.ToInt32(value));
                    if (options.GetAltMainOption().HasSecondValue())
                    {
                        value = GetChildText(groupNode, StringDecoder.GetString(1914268553));
                        buttons.GetAltGroup().SetSecondValue(Convert.ToInt32(value));
                    }
                }

                // The alternate item container reuses the main container's item keys for indexes 0
                // to 2. It has only three item options, so no fourth or fifth item is read.
                groupNode = node.SelectSingleNode(StringDecoder.GetString(1914268418));
                if (options.GetAltFirstOption().IsEnabled())
                {
                    // This reuses the first-item key from the main container, but here it looks
                    // under the alternate container node.
                    itemNode = groupNode.SelectSingleNode(StringDecoder.GetString(1914268591));
                    value = GetChildText(itemNode, StringDecoder.GetString(1914268568));
                    buttons.GetAltGroup()[0].SetFirstValue(Convert.ToInt32(value));
                    if (options.GetAltFirstOption().HasSecondValue())
                    {
                        value = GetChildText(itemNode, StringDecoder.GetString(1914268553));
                        buttons.GetAltGroup()[0].SetSecondValue(Convert.ToInt32(value));
                    }
                }
                // Same pattern, filling alternate index 1.
                if (options.GetAltSecondOption().IsEnabled())
                {
                    itemNode = groupNode.SelectSingleNode(StringDecoder.GetString(1914268509));
                    value = GetChildText(itemNode, StringDecoder.GetString(1914268568));
                    buttons.GetAltGroup()[1].SetFirstValue(Convert.ToInt32(value));
                    if (options.GetAltSecondOption().HasSecondValue())
                    {
                        value = GetChildText(itemNode, StringDecoder.GetString(1914268553));
                        buttons.GetAltGroup()[1].SetSecondValue(Convert.ToInt32(value));
                    }
                }
                // Same pattern, filling alternate index 2.
                if (options.GetAltThirdOption().IsEnabled())
                {
                    itemNode = groupNode.SelectSingleNode(StringDecoder.GetString(1914268483));
                    value = GetChildText(itemNode, StringDecoder.GetString(1914268568));
                    buttons.GetAltGroup()[2].SetFirstValue(Convert.ToInt32(value));
                    if (options.GetAltThirdOption().HasSecondValue())
                    {
                        value = GetChildText(itemNode, StringDecoder.GetString(1914268553));
                        buttons.GetAltGroup()[2].SetSecondValue(Convert.ToInt32(value));
                    }
                }
            }

            // The one-touch list is read only when HasOneTouchCalls. If the list node is
            // absent, SelectNodes on null throws and the method returns false.
            if (support.HasOneTouchCalls())
            {
                groupNode = node.SelectSingleNode(StringDecoder.GetString(1914268466));
                XmlNodeList items = groupNode.SelectNodes(StringDecoder.GetString(1914267863));
                // The i-th item in document order goes to one-touch call i of the main group. Reordering the
                // XML reassigns the codes, call types and targets to different buttons.
                for (int i = 0; i < items.Count; i++)
                {
                    // For one call, three child values are set in turn. If the second or third
                    // value fails to parse, the earlier ones stay set on that call and the method
                    // returns false.
                    buttons.GetMainGroup().GetCall(i).SetCallId(Convert.ToInt32(GetChildText(items[i], StringDecoder.GetString(1914267842))));
                    // Enum.Parse is case-sensitive here, so the text must match an
                    // OneTouchCallTypes member name exactly. Numeric text is also accepted by
                    // Enum.Parse.
                    buttons.GetMainGroup().GetCall(i).SetCallType((OneTouchCallTypes)Enum.Parse(typeof(OneTouchCallTypes), GetChildText(items[i], StringDecoder.GetString(1914267890))));
                    buttons.GetMainGroup().GetCall(i).SetSlotNumber(Convert.ToInt32(GetChildText(items[i], StringDecoder.GetString(1914267881))));
                }
            }

            return true;
        }
        catch (Exception ex)
        {
            // Every exception type ends up here, and the method falls through to return false. All
            // assignments made before the throw remain in buttons.
            ex.ToString();
        }

        return false;
    }

    /// <summary>
    /// Copies message text into board cells, matching each message to a cell by the numeric id in
    /// its child element. An absent section or a version mismatch returns true without changes.
    /// </summary>
    private static bool ReadShortMessages(ref XmlDocument doc, Board board, ProjectOptions source, byte version)
    {
        try
        {
            XmlNode root = doc.SelectSingleNode(StringDecoder.GetString(1914267202));
            XmlNode node = root.SelectSingleNode(StringDecoder.GetString(1914267782));
            if (node == null) return true;
            XmlElement versionElement = node[StringDecoder.GetString(1914267235)];
            if (!version.ToString().Equals(versionElement.InnerText)) return true;
            // Every matching element is processed in document order. If two elements carry the
            // same id, the later one's text overwrites the earlier one's in that cell.
            XmlNodeList messageNodes = node.SelectNodes(StringDecoder.GetString(1914267835));
            foreach (XmlNode messageNode in messageNodes)
            {
                // The id text must parse as an Int32, or the method returns false. Messages
                // already copied stay in their cells.
                int id = Convert.ToInt32(GetChildText(messageNode, StringDecoder.GetString(1914265526)));
                Cell cell = board.GetCell(id);
                // The text is stored exactly as read, with no conversion. An empty element gives
                // whatever GetChildText returns for it.
                cell.Text = GetChildText(messageNode, StringDecoder.GetString(1914264814));
            }
            return true;
        }
        catch (Exception ex) { ex.ToString(); }
        // This is reached only through the catch above.
        return false;
    }

    /// <summary>
    /// Reads the menu section into menu, one optional setting at a time, each gated by
    /// availability. The result rules are the same as for the other top-level readers.
    /// </summary>
    private static bool ReadMenuSettings(ref XmlDocument doc, MenuSettingsData menu, ProjectOptions availability, byte version)
    {
        string value = null;
        try
        {
            XmlNode root = doc.SelectSingleNode(StringDecoder.GetString(1914267202));
            XmlNode node = root.SelectSingleNode(StringDecoder.GetString(1914267734)); if (node == null) return true;
            // A missing marker element throws here, returning false. A marker that does not match
            // returns true and reads nothing.
            XmlElement versionElement = node[StringDecoder.GetString(1914267235)]; string versionText = versionElement.InnerText; if (!version.ToString().Equals(versionText)) return true;

            // This is the only integer setting in the section. Every other menu value goes through
            // Convert.ToBoolean.
            if (availability.IsFindFreq()) { value = GetChildText(node, StringDecoder.GetString(1914267713)); menu.SetFindFreq(Convert.ToInt32(value)); }

            // Convert.ToBoolean accepts "true" or "false" in any letter case. Text such as "1" or
            // "yes" throws, so the method returns false.
            if (availability.IsSquelchOnOff()) { value = GetChildText(node, StringDecoder.GetString(1914267835)); menu.SetSquelchOnOff(Convert.ToBoolean(value)); }

            // A setting in this group is read only when both the group flag and its own flag are
            // set. If the group flag is off, every setting under it is skipped, even where its own
            // flag is on.
            if (availability.HasBdfSettings())
            {
                if (availability.IsBdfFilter()) { value = GetChildText(node, StringDecoder.GetString(1914267772)); menu.SetBdfFilter(Convert.ToBoolean(value)); }
                if (availability.IsBdfAmp()) { value = GetChildText(node, StringDecoder.GetString(1914267756)); menu.SetBdfAmp(Convert.ToBoolean(value)); }
                if (availability.IsBdfAttn()) { value = GetChildText(node, StringDecoder.GetString(1914267678)); menu.SetBdfAttn(Convert.ToBoolean(value)); }
                if (availability.IsCompression()) { value = GetChildText(node, StringDecoder.GetString(1914267658)); menu.SetCompression(Convert.ToBoolean(value)); }
                if (availability.IsAuxFilter()) { value = GetChildText(node, StringDecoder.GetString(1914267685)); menu.SetAuxFilter(Convert.ToBoolean(value)); }
                if (availability.IsAuxAmp()) { value = GetChildText(node, StringDecoder.GetString(1914267688)); menu.SetAuxAmp(Convert.ToBoolean(value)); }
                // This is the last setting in the first group. A failure on any earlier line in
                // the group stops the method before this one.
                if (availability.IsOverload()) { value = GetChildText(node, StringDecoder.GetString(1914268121)); menu.SetOverload(Convert.ToBoolean(value)); }
            }

            // Same two-level gating as the group above, covering two settings.
            if (availability.HasHfdSettings())
            {
                if (availability.IsHfdAttn()) { value = GetChildText(node, StringDecoder.GetString(1914268149)); menu.SetHfdAttn(Convert.ToBoolean(value)); }
                if (availability.IsHfdAmp()) { value = GetChildText(node, StringDecoder.GetString(1914268132)); menu.SetHfdAmp(Convert.ToBoolean(value)); }
            }

            // Same two-level gating, covering three settings.
            if (availability.HasBoardSettings())
            {
                if (availability.IsBoardFilter()) { value = GetChildText(node, StringDecoder.GetString(1914268052)); menu.SetBoardFilter(Convert.ToBoolean(value)); }
                if (availability.IsBoardAmp()) { value = GetChildText(node, StringDecoder.GetString(1914268059)); menu.SetBoardAmp(Convert.ToBoolean(value)); }
                if (availability.IsBoardAttn()) { value = GetChildText(node, StringDecoder.GetString(1914268040)); menu.SetBoardAttn(Convert.ToBoolean(value)); }
            }

            // This is the largest group, with twelve settings. Each one is read independently, and
            // the first conversion failure stops the rest.
            if (availability.HasSplbSettings())
            {
                if (availability.IsCompassTop()) { value = GetChildText(node, StringDecoder.GetString(1914268095)); menu.SetCompassTop(Convert.ToBoolean(value)); }
                if (availability.IsSplbExtra()) { value = GetChildText(node, StringDecoder.GetString(1914270175)); menu.SetSplbExtra(Convert.ToBoolean(value)); }
                if (availability.IsCompassMid()) { value = GetChildText(node, StringDecoder.GetString(1914268079)); menu.SetCompassMid(Convert.ToBoolean(value)); }
                if (availability.IsCompassBottom()) { value = GetChildText(node, StringDecoder.GetString(1914267993)); menu.SetCompassBottom(Convert.ToBoolean(value)); }
                if (availability.IsSplb()) { value = GetChildText(node, StringDecoder.GetString(1914267978)); menu.SetSplb(Convert.ToBoolean(value)); }
                if (availability.IsRecSelect()) { value = GetChildText(node, StringDecoder.GetString(1914267061)); menu.SetRecSelect(Convert.ToBoolean(value)); }
                if (availability.IsLinearExtDischarge()) { value = GetChildText(node, StringDecoder.GetString(1914268005)); menu.SetLinearExtDischarge(Convert.ToBoolean(value)); }
                if (availability.IsSimulator()) { value = GetChildText(node, StringDecoder.GetString(1914266977)); menu.SetSimulator(Convert.ToBoolean(value)); }
                if (availability.IsExternAt2506()) { value = GetChildText(node, StringDecoder.GetString(1914268009)); menu.SetExternAt2506(Convert.ToBoolean(value)); }
                if (availability.IsExtAnt()) { value = GetChildText(node, StringDecoder.GetString(1914267935)); menu.SetExtAnt(Convert.ToBoolean(value)); }
                if (availability.IsBypass()) { value = GetChildText(node, StringDecoder.GetString(1914267912)); menu.SetBypass(Convert.ToBoolean(value)); }
                if (availability.IsSplbAmp()) { value = GetChildText(node, StringDecoder.GetString(1914268299)); menu.SetSplbAmp(Convert.ToBoolean(value)); }
            }

            // Reached only when every gated conversion succeeded, or when nothing was gated on.
            return true;
        }
        catch (Exception ex) { ex.ToString(); } return false;
    }

    /// <summary>
    /// Reads the time-zone settings. Unlike the other readers, it uses no flags: all six values are
    /// required once the section and version match.
    /// </summary>
    private static bool ReadGpsSettings(ref XmlDocument doc, TimeZoneSetting zone, ProjectOptions lines, byte version)
    {
        try
        {
            XmlNode root = doc.SelectSingleNode(StringDecoder.GetString(1914267202));
            XmlNode node = root.SelectSingleNode(StringDecoder.GetString(1914267961)); if (node == null) return true;
            XmlElement versionElement = node[StringDecoder.GetString(1914267235)]; string versionText = versionElement.InnerText; if (!version.ToString().Equals(versionText)) return true;
            string value = null;

            // The setters run in this fixed order. If, say, the precision text fails to parse,
            // mode, step, format and scale are already set and the zone index is not.
            value = GetChildText(node, StringDecoder.GetString(1914267947)); zone.SetMode(Convert.ToInt32(value));
            value = GetChildText(node, StringDecoder.GetString(1914269406)); zone.SetStep(Convert.ToInt32(value));
            // The format is passed through as text, so it is the only value here that cannot fail
            // to convert.
            zone.SetFormat(GetChildText(node, StringDecoder.GetString(1914269389)));
            value = GetChildText(node, StringDecoder.GetString(1914269427)); zone.SetScale(Convert.ToInt32(value));
            value = GetChildText(node, StringDecoder.GetString(1914269422)); zone.SetPrecision(Convert.ToInt32(value));
            value = GetChildText(node, StringDecoder.GetString(1914269341)); zone.SetZoneIndex(Convert.ToInt32(value));

            return true;
        }
        catch (Exception ex) { ex.ToString(); } return false;
    }

    /// <summary>
    /// Reads rule and repeat settings from a node the caller passes in. It does no section lookup
    /// or version check of its own, so the caller must supply the right node.
    /// </summary>
    private static bool ReadSignalingValues(XmlNode node, SignalingSystemData signaling, ProjectOptions flags)
    {
        try
        {
            string value = null;
            // Each flag guards one child. The three Boolean values use Convert.ToBoolean, and the
            // repeat count uses Convert.ToInt32.
            if (flags.IsRxRuleEnable()) { value = GetChildText(node, StringDecoder.GetString(1914269365)); signaling.SetRxRuleEnable(Convert.ToBoolean(value)); }
            if (flags.IsTxRuleEnable()) { value = GetChildText(node, StringDecoder.GetString(1914269350)); signaling.SetTxRuleEnable(Convert.ToBoolean(value)); }
            if (flags.IsRepeatingEnable()) { value = GetChildText(node, StringDecoder.GetString(1914269277)); signaling.SetRepeating(Convert.ToBoolean(value)); }
            if (flags.IsRepeatingCount()) { value = GetChildText(node, StringDecoder.GetString(1914269303)); signaling.SetRepeatingCount(Convert.ToInt32(value)); }
            // Reached when all enabled values converted. If none are enabled, it returns true with
            // no changes.
            return true;

        }
        catch (Exception ex) { ex.ToString(); } return false;
    }

    /// <summary>
    /// Merges MDC entries from a child collection under parent into signaling. Entries are matched
    /// by ID, and an entry is created for an ID not yet present. The features object decides which
    /// numeric fields are read for each entry.
    /// </summary>
    private static bool ReadMdcEntries(XmlNode parent, SignalingSystemData signaling, DefaultFeatureSet features, byte version)
    {
        try
        {
            string value = null;
            // Unlike the top-level sections, a missing collection node here returns false
            // rather than true. Callers therefore see an absent list as a failure.
            XmlNode node = parent.SelectSingleNode(StringDecoder.GetString(1914269291)); if (node == null) return false;
            // A version mismatch still returns true, so only a missing collection node counts as
            // failure here.
            XmlElement element = node[StringDecoder.GetString(1914267235)]; if (!version.ToString().Equals(element.InnerText)) return true;
            // The entry elements are processed in document order, and each one updates the entry
            // found or created for its ID.
            XmlNodeList nodes = node.SelectNodes(StringDecoder.GetString(1914272532));
            foreach (XmlNode xn in nodes)
            {
                value = GetChildText(xn, StringDecoder.GetString(1914265526));
                // A new entry is added to signaling before its name and fields are read. If a
                // later conversion in the same element throws, that partly filled entry stays in
                // signaling and the method returns false.
                MdcEntry entry = signaling.FindEntry(Convert.ToInt32(value)); if (entry == null) { entry = new MdcEntry(); entry.ID = Convert.ToInt32(value); signaling.Add(entry); }
                // The name is taken as text for both existing and new entries, replacing any
                // earlier name.
                entry.Name = GetChildText(xn, StringDecoder.GetString(1914265475));
                // A field whose flag is off keeps whatever the entry already held. Several field
                // keys here are the same keys the config reader and the time-zone reader use.
                if (features.HasField13()) { value = GetChildText(xn, StringDecoder.GetString(1914269191)); entry.SetField13(Convert.ToInt32(value)); }
                if (features.HasField11()) { value = GetChildText(xn, StringDecoder.GetString(1914269239)); entry.SetField11(Convert.ToInt32(value)); }
                if (features.HasField10()) { value = GetChildText(xn, StringDecoder.GetString(1914269230)); entry.SetField10(Convert.ToInt32(value)); }
                if (features.HasField09()) { value = GetChildText(xn, StringDecoder.GetString(1914269659)); entry.SetField09(Convert.ToInt32(value)); }
                if (features.HasField12()) { value = GetChildText(xn, StringDecoder.GetString(1914269687)); entry.SetField12(Convert.ToInt32(value)); }
                if (features.HasField07()) { value = GetChildText(xn, StringDecoder.GetString(1914269672)); entry.SetField07(Convert.ToInt32(value)); }
                features.HasField18();
                // The remaining fields follow the same pattern: one flag, one child, one integer
                // conversion.
                if (features.HasField16()) { value = GetChildText(xn, StringDecoder.GetString(1914269598)); entry.SetField16(Convert.ToInt32(value)); }
                if (features.HasField04()) { value = GetChildText(xn, StringDecoder.GetString(1914269620)); entry.SetField04(Convert.ToInt32(value)); }
                if (features.HasField14()) { value = GetChildText(xn, StringDecoder.GetString(1914267947)); entry.SetField14(Convert.ToInt32(value)); }
                if (features.HasField17()) { value = GetChildText(xn, StringDecoder.GetString(1914269625)); entry.SetField17(Convert.ToInt32(value)); }
                if (features.HasField08()) { value = GetChildText(xn, StringDecoder.GetString(1914269525)); entry.SetField08(Convert.ToInt32(value)); }
                if (features.HasField05()) { value = GetChildText(xn, StringDecoder.GetString(1914269531)); entry.SetField05(Convert.ToInt32(value)); }
                if (features.HasField06()) { value = GetChildText(xn, StringDecoder.GetString(1914269515)); entry.SetField06(Convert.ToInt32(value)); }
                // This is the last field read for each entry. If it fails, the entry keeps every
                // field set before it.
                if (features.HasField15()) { value = GetChildText(xn, StringDecoder.GetString(1914269541)); entry.SetField15(Convert.ToInt32(value)); }
            }
            return true;
        }
        catch (Exception ex) { ex.ToString(); } return false;
    }

    /// <summary>
    /// Merges program configs from a child collection under parent into signaling. The rules match
    /// the MDC reader: a missing collection returns false, a version mismatch returns true, and an
    /// ID is either found or created.
    /// </summary>
    private static bool ReadConfigEntries(XmlNode parent, SignalingSystemData signaling, ProjectOptions entries, byte version)
    {
        try {
            string value = null;
            XmlNode node = parent.SelectSingleNode(StringDecoder.GetString(1914269457)); if (node == null) return false;
            XmlElement element = node[StringDecoder.GetString(1914267235)]; if (!version.ToString().Equals(element.InnerText)) return true;
            XmlNodeList nodes = node.SelectNodes(StringDecoder.GetString(1914269449));
            foreach(XmlNode xn in nodes)
            {
                value = GetChildText(xn, StringDecoder.GetString(1914265526));
                // A config with a new ID is added before its other values are read. A later
                // failure leaves it in signaling with only the values set so far.
                ProgramConfig config = signaling.FindConfig(Convert.ToInt32(value)); if (config == null) { config = new ProgramConfig(); config.ID = Convert.ToInt32(value); signaling.Add(config); }
                config.Name = GetChildText(xn, StringDecoder.GetString(1914265475));
                // Each gated value is an integer. Duplicate IDs in the XML update one config, and
                // the later element wins.
                if (entries.HasWidth()) { value = GetChildText(xn, StringDecoder.GetString(1914269191)); config.SetWidth(Convert.ToInt32(value)); }
                entries.HasFirstReserved();
                entries.HasSecondReserved();
                if (entries.HasCapacity()) { value = GetChildText(xn, StringDecoder.GetString(1914269479)); config.SetCapacity(Convert.ToInt32(value)); }
                if (entries.HasPriority()) { value = GetChildText(xn, StringDecoder.GetString(1914269598)); config.SetPriority(Convert.ToInt32(value)); }
                if (entries.HasHeight()) { value = GetChildText(xn, StringDecoder.GetString(1914267947)); config.SetHeight(Convert.ToInt32(value)); }
                if (entries.HasThreshold()) { value = GetChildText(xn, StringDecoder.GetString(1914269625)); config.SetThreshold(Convert.ToInt32(value)); }
                // This is the last gated value, and it is read only when the limit flag is set.
                if (entries.HasLimit()) { value = GetChildText(xn, StringDecoder.GetString(1914269541)); config.SetLimit(Convert.ToInt32(value)); }
            }

            // Reached when every config element converted without an exception. An empty
            // collection also reaches it, with no changes.
            return true;
        }catch(Exception e) { e.ToString(); }return false;
    }
}
