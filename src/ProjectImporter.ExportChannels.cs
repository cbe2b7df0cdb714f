/*
 * Writes project settings and channel records out as XML through an XmlWriter, with one helper per
 * record kind. Every element and field name comes from StringDecoder by numeric key. Each value
 * goes out as its ToString text through WriteElement; font name and style are passed as they are.
 * WriteConfigEntry, WriteAddress, WriteRxGroup, WriteScanList and WritePowerOnPassword open and
 * close their own element. The other helpers write only child fields, so the caller must have the
 * right element open. An options object passed with each record decides which optional fields
 * appear, and every helper turns any exception into a false result.
 */
using System;
using System.Xml;

internal sealed partial class ProjectImporter {
	/// <summary>
	/// Writes one config element holding ID and Name, then up to six fields in a fixed order:
	/// width, capacity, priority, height, threshold, limit. Each optional field appears only when
	/// its Has check on source is true, but its value is read from config, so source decides only
	/// whether a field is present. With every check false the element holds just ID and Name.
	/// </summary>
	private static bool WriteConfigEntry(XmlWriter writer, ProgramConfig config, ProjectOptions source) {
		bool result;
		try {
			writer.WriteStartElement(StringDecoder.GetString(1914269449));
			WriteElement(writer, StringDecoder.GetString(1914265526), config.ID.ToString());
			WriteElement(writer, StringDecoder.GetString(1914265475), config.Name.ToString());
			if (source.HasWidth()) WriteElement(writer, StringDecoder.GetString(1914269191), config.GetWidth().ToString());
			if (source.HasCapacity()) WriteElement(writer, StringDecoder.GetString(1914269479), config.GetCapacity().ToString());
			if (source.HasPriority()) WriteElement(writer, StringDecoder.GetString(1914269598), config.GetPriority().ToString());
			if (source.HasHeight()) WriteElement(writer, StringDecoder.GetString(1914267947), config.GetHeight().ToString());
			if (source.HasThreshold()) WriteElement(writer, StringDecoder.GetString(1914269625), config.GetThreshold().ToString());
			if (source.HasLimit()) WriteElement(writer, StringDecoder.GetString(1914269541), config.GetLimit().ToString());
			writer.WriteEndElement();
			result = true;
		} catch (Exception ex) {
			ex.ToString();
			// A false result means writing stopped part-way: fields already written stay in the
			// writer, and the element opened above is not closed here.
			return false;
		}
		return result;
	}

	/// <summary>
	/// Writes one address element with all seven fields unconditionally: ID, Name, sort key, mask,
	/// call type, signal type and flags. The ID, Name and signal-type keys are the same ones the
	/// config and channel writers use.
	/// </summary>
	private static bool WriteAddress(XmlWriter writer, ChannelSetting setting) {
		bool result;
		try {
			writer.WriteStartElement(StringDecoder.GetString(1914262867));
			WriteElement(writer, StringDecoder.GetString(1914265526), setting.ID.ToString());
			WriteElement(writer, StringDecoder.GetString(1914265475), setting.Name.ToString());
			WriteElement(writer, StringDecoder.GetString(1914272532), setting.GetSortKey().ToString());
			WriteElement(writer, StringDecoder.GetString(1914268892), setting.GetMask().ToString());
			WriteElement(writer, StringDecoder.GetString(1914268865), setting.GetCallType().ToString());
			WriteElement(writer, StringDecoder.GetString(1914267417), setting.GetSignalType().ToString());
			WriteElement(writer, StringDecoder.GetString(1914268912), setting.GetFlags().ToString());
			writer.WriteEndElement();
			result = true;
		} catch (Exception ex) {
			ex.ToString();
			return false;
		}
		return result;
	}

	/// <summary>
	/// Writes one group element: ID, Name, then a nested list holding one member entry per index.
	/// For example, GetCount of 3 writes option[0], option[1] and option[2] in that order. GetCount
	/// is re-read on each pass, and a count of 0 still writes an empty list element.
	/// </summary>
	private static bool WriteRxGroup(XmlWriter writer, ChannelOption option) {
		bool result;
		try {
			writer.WriteStartElement(StringDecoder.GetString(1914268831));
			WriteElement(writer, StringDecoder.GetString(1914265526), option.ID.ToString());
			WriteElement(writer, StringDecoder.GetString(1914265475), option.Name.ToString());
			// The list and member keys are shared with WriteZone and WriteScanList, so all three
			// produce member lists of the same shape.
			writer.WriteStartElement(StringDecoder.GetString(1914268813));
			for (int index = 0; index < option.GetCount(); index++) WriteElement(writer, StringDecoder.GetString(1914268862), option[index].ToString());
			writer.WriteEndElement();
			// The first close above ends the member list and this one ends the group; swapping
			// them would break the nesting.
			writer.WriteEndElement();
			result = true;
		} catch (Exception ex) {
			ex.ToString();
			return false;
		}
		return result;
	}

	/// <summary>
	/// Writes into the caller's open element: ID, name and code, then a member list with one entry
	/// per SignalItem in GetMembers, giving only each item's ID. Members appear in enumeration
	/// order, and an empty group still gets an empty list element.
	/// </summary>
	private static bool WriteZone(XmlWriter writer, CallGroup group, byte length) {
		try {
			WriteElement(writer, StringDecoder.GetString(1914265526), group.GetId().ToString());
			WriteElement(writer, StringDecoder.GetString(1914265475), group.GetName().ToString());
			WriteElement(writer, StringDecoder.GetString(1914268758), group.GetCode().ToString());
			writer.WriteStartElement(StringDecoder.GetString(1914268813));
			foreach (SignalItem item in group.GetMembers()) {
				WriteElement(writer, StringDecoder.GetString(1914268862), item.GetId().ToString());
			}
			writer.WriteEndElement();
		} catch (Exception ex) {
			ex.ToString();
			return false;
		}
		return true;
	}

	/// <summary>
	/// Opens no element. It writes into the element the caller has open, after the caller's ID,
	/// Name and type fields.
	/// </summary>
	private static bool WriteChannelCommon(XmlWriter writer, SignalItem item, FieldVisibility visibility) {
		try {
			// The link ID is written first and unconditionally, so the common block of every
			// channel layout begins with it.
			WriteElement(writer, StringDecoder.GetString(1914268763), item.GetLinkId().ToString());
			// Primary and secondary enabled states are written as a pair, or not at all, under
			// this check.
			if (visibility.ShowsEnableFlags()) {
				bool primaryEnabled = item.IsPrimaryEnabled();
				WriteElement(writer, StringDecoder.GetString(1914268791), primaryEnabled.ToString());
				bool secondaryEnabled = item.IsSecondaryEnabled();
				WriteElement(writer, StringDecoder.GetString(1914268781), secondaryEnabled.ToString());
			}
			if (visibility.ShowsDefault()) {
				bool isDefault = item.IsDefault();
				WriteElement(writer, StringDecoder.GetString(1914268674), isDefault.ToString());
			}
			// Mode, break mode and level are always written here. ShowsMode, ShowsBreakMode and
			// ShowsLevel below can write the same values again under other keys, so a channel may
			// carry each of them twice.
			WriteElement(writer, StringDecoder.GetString(1914268721), item.GetMode().ToString());
			WriteElement(writer, StringDecoder.GetString(1914268706), item.GetBreakMode().ToString());
			WriteElement(writer, StringDecoder.GetString(1914269146), item.GetLevel().ToString());
			visibility.ShowsReserved();
			// Font name goes out as the string GetFontName returns. It may appear twice, under
			// this key and under the ShowsFontNameAlt key further down.
			if (visibility.ShowsFontName()) WriteElement(writer, StringDecoder.GetString(1914269169), item.GetFontName());
			if (visibility.ShowsLevel()) WriteElement(writer, StringDecoder.GetString(1914269153), item.GetLevel().ToString());
			if (visibility.ShowsPercentage()) WriteElement(writer, StringDecoder.GetString(1914269072), item.GetPercentage().ToString());
			if (visibility.ShowsDefaultValue()) WriteElement(writer, StringDecoder.GetString(1914269058), item.IsDefault().ToString());
			if (visibility.ShowsBreakMode()) WriteElement(writer, StringDecoder.GetString(1914269116), item.GetBreakMode().ToString());
			if (visibility.ShowsPrimary()) WriteElement(writer, StringDecoder.GetString(1914269097), item.IsPrimaryEnabled().ToString());
			if (visibility.ShowsPercentageAlt()) WriteElement(writer, StringDecoder.GetString(1914269016), item.GetPercentage().ToString());
			// Secondary-enabled state is written here with no check, so it appears even when
			// ShowsEnableFlags is false.
			WriteElement(writer, StringDecoder.GetString(1914269002), item.IsSecondaryEnabled().ToString());
			if (visibility.ShowsOption()) WriteElement(writer, StringDecoder.GetString(1914269031), item.GetOption().ToString());
			if (visibility.ShowsCode()) WriteElement(writer, StringDecoder.GetString(1914269033), item.GetCode().ToString());
			if (visibility.ShowsFontNameAlt()) WriteElement(writer, StringDecoder.GetString(1914268933), item.GetFontName());
			if (visibility.ShowsMode())
				WriteElement(writer, StringDecoder.GetString(1914268983), item.GetMode().ToString());
		} catch (Exception ex) {
			ex.ToString();
			return false;
		}
		return true;
	}

	/// <summary>
	/// Writes one analog channel into the caller's open element in three parts. First come ID, name
	/// and signal type, then WriteChannelCommon with settings as its visibility argument. Last come
	/// the display fields, each gated by a Has check on settings. Field order is fixed by the order
	/// of these steps.
	/// </summary>
	private static bool WriteAnalogChannel(XmlWriter writer, SignalItem item, AnalogSettings settings) {
		try {
			WriteElement(writer, StringDecoder.GetString(1914265526), item.GetId().ToString());
			WriteElement(writer, StringDecoder.GetString(1914265475), item.GetName().ToString());
			WriteElement(writer, StringDecoder.GetString(1914267417), item.GetSignalType().ToString());
			WriteChannelCommon(writer, item, settings);
			if (settings.HasExtra()) {
				WriteElement(writer, StringDecoder.GetString(1914268972), item.GetExtra().ToString());
			}
			if (settings.HasFrontColor()) {
				WriteElement(writer, StringDecoder.GetString(1914245855), item.GetFrontColor().ToString());
			}
			if (settings.HasBackColor()) {
				WriteElement(writer, StringDecoder.GetString(1914245839), item.GetBackColor().ToString());
			}
			if (settings.HasFrontShape()) {
				WriteElement(writer, StringDecoder.GetString(1914245873), item.GetFrontShape().ToString());
			}
			if (settings.HasBackShape()) {
				WriteElement(writer, StringDecoder.GetString(1914245857), item.GetBackShape().ToString());
			}
			// The font group is written whole or not at all: name, style, unit and size together.
			if (settings.HasFont()) {
				WriteElement(writer, StringDecoder.GetString(1914245782), item.GetFontName());
				WriteElement(writer, StringDecoder.GetString(1914245787), item.GetFontStyle());
				WriteElement(writer, StringDecoder.GetString(1914245768), item.GetFontUnit().ToString());
				WriteElement(writer, StringDecoder.GetString(1914245818), item.GetFontSize().ToString());
			}
			if (settings.HasFrontCharSet()) {
				WriteElement(writer, StringDecoder.GetString(1914245800), item.GetFrontCharSet().ToString());
			}
			if (settings.HasBackCharSet()) {
				WriteElement(writer, StringDecoder.GetString(1914245720), item.GetBackCharSet().ToString());
			}
			// Front row and column share one check, while back row and back column are gated
			// separately below.
			if (settings.HasFrontPosition()) {
				WriteElement(writer, StringDecoder.GetString(1914245744), item.GetFrontRow().ToString());
				WriteElement(writer, StringDecoder.GetString(1914245742), item.GetFrontColumn().ToString());
			}
			if (settings.HasBackRow()) {
				WriteElement(writer, StringDecoder.GetString(1914245659), item.GetBackRow().ToString());
			}
			if (settings.HasBackColumn()) {
				WriteElement(writer, StringDecoder.GetString(1914245647), item.GetBackColumn().ToString());
			}
			if (settings.HasFillColor()) {
				WriteElement(writer, StringDecoder.GetString(1914245693), item.GetFillColor().ToString());
			}
			if (settings.HasStyle()) {
				WriteElement(writer, StringDecoder.GetString(1914246101), item.GetStyle().ToString());
			}
		} catch (Exception ex) {
			ex.ToString();
			return false;
		}
		return true;
	}

	/// <summary>
	/// Uses the same element names as WriteMixedChannel for link, row, style, option, border
	/// colour, code, encoding and the two shapes. The two layouts therefore share names even where
	/// their checks differ.
	/// </summary>
	private static bool WriteDigitalChannel(XmlWriter writer, SignalItem item, FeatureFlags flags) {
		try {
			WriteElement(writer, StringDecoder.GetString(1914265526), item.GetId().ToString());
			WriteElement(writer, StringDecoder.GetString(1914265475), item.GetName().ToString());
			WriteElement(writer, StringDecoder.GetString(1914267417), item.GetSignalType().ToString());
			// flags also acts as the visibility for the common block, so the checks inside
			// WriteChannelCommon and the ones below all come from this one object.
			WriteChannelCommon(writer, item, flags);
			// The value under this element name is GetLinkId here, while WriteMixedChannel writes
			// IsLinked under the same name.
			if (flags.ShowNovrd()) WriteElement(writer, StringDecoder.GetString(1914260012), item.GetLinkId().ToString());
			if (flags.HasFrontRow()) WriteElement(writer, StringDecoder.GetString(1914246086), item.GetFrontRow().ToString());
			// From here the value written doesn't follow the check's name: ShowCloseNoPath writes
			// GetStyle, ShowFailSafe GetBorderColor, ShowAccumulate GetCode, ShowDelay
			// GetFrontShape and ShowCheckType GetBackShape. Map fields by getter and key, not by
			// check name.
			if (flags.ShowCloseNoPath()) WriteElement(writer, StringDecoder.GetString(1914246134), item.GetStyle().ToString());
			if (flags.HasOption()) WriteElement(writer, StringDecoder.GetString(1914267077), item.GetOption().ToString());
			if (flags.ShowFailSafe()) WriteElement(writer, StringDecoder.GetString(1914246115), item.GetBorderColor().ToString());
			if (flags.ShowAccumulate()) WriteElement(writer, StringDecoder.GetString(1914246035), item.GetCode().ToString());
			if (flags.HasEncoding()) WriteElement(writer, StringDecoder.GetString(1914246024), item.GetEncoding().ToString());
			if (flags.ShowDelay())
				WriteElement(writer, StringDecoder.GetString(1914246053), item.GetFrontShape().ToString());
			if (flags.ShowCheckType()) WriteElement(writer, StringDecoder.GetString(1914245968), item.GetBackShape().ToString());
		} catch (Exception ex) {
			ex.ToString();
			return false;
		}
		return true;
	}

	/// <summary>
	/// Combines the flag fields of WriteDigitalChannel with the display fields of WriteAnalogChannel,
	/// in that order.
	/// </summary>
	private static bool WriteMixedChannel(XmlWriter writer, SignalItem item, MixedSettings settings) {
		try {
			WriteElement(writer, StringDecoder.GetString(1914265526), item.GetId().ToString());
			WriteElement(writer, StringDecoder.GetString(1914265475), item.GetName().ToString());
			WriteElement(writer, StringDecoder.GetString(1914267417), item.GetSignalType().ToString());
			// The mixed layout shares the ID, name, type and common-block opening of the analog
			// and digital writers, so all three layouts begin the same way.
			WriteChannelCommon(writer, item, settings);
			if (settings.HasLink()) WriteElement(writer, StringDecoder.GetString(1914260012), item.IsLinked().ToString());
			// Front row can appear twice: here under one key, and again with the front column when
			// HasFrontPosition is true.
			if (settings.HasFrontRow()) {
				WriteElement(writer, StringDecoder.GetString(1914246086), item.GetFrontRow().ToString());
			}
			if (settings.HasStyleRow()) {
				// Style is written here under HasStyleRow and may be written again under another
				// key by HasStyle at the end.
				WriteElement(writer, StringDecoder.GetString(1914246134), item.GetStyle().ToString());
			}
			if (settings.HasOption()) WriteElement(writer, StringDecoder.GetString(1914267077), item.GetOption().ToString());
			if (settings.HasBorderColor()) WriteElement(writer, StringDecoder.GetString(1914246115), item.GetBorderColor().ToString());
			if (settings.HasCode()) WriteElement(writer, StringDecoder.GetString(1914246035), item.GetCode().ToString());
			if (settings.HasEncoding()) WriteElement(writer, StringDecoder.GetString(1914246024), item.GetEncoding().ToString());
			// Front and back shapes each have two gated entries under different keys, one here and
			// one under the Alt checks below, so either or both may appear.
			if (settings.HasFrontShape()) WriteElement(writer, StringDecoder.GetString(1914246053), item.GetFrontShape().ToString());
			if (settings.HasBackShape()) WriteElement(writer, StringDecoder.GetString(1914245968), item.GetBackShape().ToString());
			if (settings.HasExtra()) WriteElement(writer, StringDecoder.GetString(1914268972), item.GetExtra().ToString());
			if (settings.HasFrontColor()) WriteElement(writer, StringDecoder.GetString(1914245855), item.GetFrontColor().ToString());
			if (settings.HasBackColor()) WriteElement(writer, StringDecoder.GetString(1914245839), item.GetBackColor().ToString());
			if (settings.HasFrontShapeAlt()) WriteElement(writer, StringDecoder.GetString(1914245873), item.GetFrontShape().ToString());
			if (settings.HasBackShapeAlt()) WriteElement(writer, StringDecoder.GetString(1914245857), item.GetBackShape().ToString());
			if (settings.HasFont()) {
				WriteElement(writer, StringDecoder.GetString(1914245782), item.GetFontName());
				WriteElement(writer, StringDecoder.GetString(1914245787), item.GetFontStyle());
				WriteElement(writer, StringDecoder.GetString(1914245768), item.GetFontUnit().ToString());
				WriteElement(writer, StringDecoder.GetString(1914245818), item.GetFontSize().ToString());
			}
			if (settings.HasFrontCharSet()) {
				WriteElement(writer, StringDecoder.GetString(1914245800), item.GetFrontCharSet().ToString());
			}
			if (settings.HasBackCharSet()) {
				WriteElement(writer, StringDecoder.GetString(1914245720), item.GetBackCharSet().ToString());
			}
			if (settings.HasFrontPosition()) {
				WriteElement(writer, StringDecoder.GetString(1914245744), item.GetFrontRow().ToString());
				WriteElement(writer, StringDecoder.GetString(1914245742), item.GetFrontColumn().ToString());
			}
			if (settings.HasBackRow()) {
				WriteElement(writer, StringDecoder.GetString(1914245659), item.GetBackRow().ToString());
			}
			if (settings.HasBackColumn()) {
				WriteElement(writer, StringDecoder.GetString(1914245647), item.GetBackColumn().ToString());
			}
			if (settings.HasFillColor()) {
				WriteElement(writer, StringDecoder.GetString(1914245693), item.GetFillColor().ToString());
			}
			if (settings.HasStyle()) {
				WriteElement(writer, StringDecoder.GetString(1914246101), item.GetStyle().ToString());
			}
		} catch (Exception ex) {
			ex.ToString();
			return false;
		}
		return true;
	}

	/// <summary>
	/// Writes into the caller's open element the length, then the timeout in milliseconds and the
	/// enabled state, each only when features reports it. Values come from connection; presence
	/// comes from features. For example, length 12 with HasTimeout true, a 500 ms timeout and
	/// HasEnableSwitch false writes "12" and "500" only.
	/// </summary>
	private static bool WriteScanSettings(XmlWriter writer, ConnectionSettings connection, OptionalFeatures features, byte length) {
		bool result;
		try {
			WriteElement(writer, StringDecoder.GetString(1914267235), length.ToString());
			if (features.HasTimeout()) {
				WriteElement(writer, StringDecoder.GetString(1914246013), connection.GetTimeoutMs().ToString());
			}
			if (features.HasEnableSwitch()) {
				// A bool's ToString gives "True" or "False", so that is the text stored for the
				// enabled state.
				WriteElement(writer, StringDecoder.GetString(1914245996), connection.IsEnabled().ToString());
			}
			result = true;
		} catch (Exception ex) {
			ex.ToString();
			return false;
		}
		return result;
	}

	/// <summary>
	/// Writes one list element: ID and Name, then up to seven fields gated by filter, then a member
	/// list with one entry per child. For example, GetChildCount of 2 writes record[0] and
	/// record[1]. The count is re-read on each pass, and zero children still give an empty member
	/// list.
	/// </summary>
	private static bool WriteScanList(XmlWriter writer, ItemRecord record, ProjectOptions filter) {
		int index;
		bool result;
		try {
			writer.WriteStartElement(StringDecoder.GetString(1914266845));
			WriteElement(writer, StringDecoder.GetString(1914265526), record.ID.ToString());
			WriteElement(writer, StringDecoder.GetString(1914265475), record.Name.ToString());
			// Each optional field comes from record and its presence from filter. Their order is
			// fixed: read-only, owner, sort order, capacity, parent, active, group.
			if (filter.ShowsReadOnly()) {
				WriteElement(writer, StringDecoder.GetString(1914245912), record.IsReadOnly().ToString());
			}
			if (filter.ShowsOwner()) {
				WriteElement(writer, StringDecoder.GetString(1914245940), record.GetOwnerId().ToString());
			}
			if (filter.ShowsSortOrder()) {
				WriteElement(writer, StringDecoder.GetString(1914245922), record.GetSortOrder().ToString());
			}
			if (filter.ShowsCapacity()) {
				WriteElement(writer, StringDecoder.GetString(1914245335), record.GetCapacity().ToString());
			}
			if (filter.ShowsParent()) {
				WriteElement(writer, StringDecoder.GetString(1914245315), record.GetParentId().ToString());
			}
			if (filter.ShowsActive()) {
				WriteElement(writer, StringDecoder.GetString(1914245370), record.IsActive().ToString());
			}
			if (filter.ShowsGroup()) {
				WriteElement(writer, StringDecoder.GetString(1914245353), record.GetGroupId().ToString());
			}
			writer.WriteStartElement(StringDecoder.GetString(1914268813));
			for (index = 0; index < record.GetChildCount(); index++)
				WriteElement(writer, StringDecoder.GetString(1914268862), record[index].ToString());
			writer.WriteEndElement();
			// The first close above ends the member list and this one ends the list element
			// itself.
			writer.WriteEndElement();
			result = true;
		} catch (Exception ex) {
			ex.ToString();
			return false;
		}
		return result;
	}

	/// <summary>
	/// Writes one element holding length, enabled state, password and mode, always in that order
	/// and with no optional fields.
	/// </summary>
	private static bool WritePowerOnPassword(XmlWriter writer, PowerOnPwdData password, byte length) {
		bool result;
		try {
			writer.WriteStartElement(StringDecoder.GetString(1914266977));
			// Length uses the same element name as in WriteScanSettings.
			WriteElement(writer, StringDecoder.GetString(1914267235), length.ToString());
			WriteElement(writer, StringDecoder.GetString(1914245254), password.IsPasswordEnabled().ToString());
			// This field uses the same key as the enclosing element, so the password value sits in
			// a child element with the same name as its parent.
			WriteElement(writer, StringDecoder.GetString(1914266977), password.GetPassword().ToString());
			WriteElement(writer, StringDecoder.GetString(1914245303), password.GetPasswordMode().ToString());
			writer.WriteEndElement();
			result = true;
		} catch (Exception ex) {
			ex.ToString();
			return false;
		}
		return result;
	}

	/// <summary>
	/// Writes the pair's first and second values into the caller's open element. The result is true
	/// only once both are written; if either throws, control falls past the catch to false.
	/// </summary>
	private static bool WriteRangeInfo(XmlWriter writer, IntPair pair) {
		try {
			WriteElement(writer, StringDecoder.GetString(1914268568), pair.First().ToString());
			WriteElement(writer, StringDecoder.GetString(1914268553), pair.Second().ToString());
			return true;
		} catch (Exception ex) {
			ex.ToString();
		}
		return false;
	}
}
