/*
 * Keeps a project's list of CallGroup channels, bounded by limits read from the project's
 * capabilities, and keeps channel numbers and names unique as channels come in. AddNewChannel and
 * AddChannelInternal both take the first free number from FindFirstGapIndex and fall back to
 * MakeUniqueName when a name clashes. AddNewChannel only builds the channel and does not store it;
 * AddChannelInternal is what puts a channel into the list and claims ownership. The remaining
 * methods scan every channel and its signals to answer lookups, build filtered IdName lists, or
 * decide whether a channel may be removed.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Pelratix.App.BaseClass.Datas;

public sealed class ChannelCollection : System.Collections.CollectionBase {
	private Project _project;
	private string _numberFormat;
	private string _title;
	/// <summary>
	/// A null project throws ArgumentNullException; the number format and title are stored as
	/// given.
	/// </summary>
	internal ChannelCollection(Project project, string numberFormat, string title) {
		if (project != null) {
			_project = project;
		} else {
			throw new ArgumentNullException(StringDecoder.GetString(1914264491), StringDecoder.GetString(1914264433));
		}

		SetNumberFormat(numberFormat);
		SetTitle(title);
	}

	/// <summary>
	/// The limit is read from the capabilities on every call, so HasRoom and FindFirstGapIndex
	/// follow any change to it.
	/// </summary>
	public int MaxChannelCount() {
		if (_project == null) return 0;
		return _project.GetCapabilities().MaxChannelCount();
	}

	public int MaxGroupCount() {
		if (_project == null) return 0;
		return _project.GetCapabilities().MaxGroupCount();
	}

	public int MaxSignalCount() {
		if (_project == null) return 0;
		return _project.GetCapabilities().MaxSignalCount();
	}

	public int MaxCallCount() {
		if (_project == null) return 0;
		return _project.GetCapabilities().MaxCallCount();
	}

	public string GetNumberFormat() {
		return _numberFormat;
	}

	private void SetNumberFormat(string numberFormat) {
		_numberFormat = numberFormat;
	}

	public string GetTitle() {
		return _title;
	}

	private void SetTitle(string title) {
		_title = title;
	}

	public Dimensions GetPrimaryItemOrDefault() {
		// Falls back to default dimensions when any link in the chain is null.
		if (_project == null || _project.GetCapabilities() == null || _project.GetCapabilities().GetPrimaryItem() == null) {
			return Dimensions.CreateDefault();
		}

		return _project.GetCapabilities().GetPrimaryItem().GetDimensions();
	}

	public CallGroup this[string name] {
		get { return FindByName(name); }
	}

	public CallGroup GetChannelAt(int number) {
		return FindByNumber(number);
	}

	public bool HasRoom() {
		// With a limit of 16 and 16 channels this returns false.
		return (Count < MaxChannelCount());
	}

	public bool HasSpareSignalSlots() {
		// Totals signals over all channels against one project-wide limit: channels holding 10, 10
		// and 5 signals with a limit of 32 give 25 < 32, so true.
		int count = 0;
		foreach (CallGroup channel in this) {
			count += channel.GetSignals().Count;
		}

		return (count < MaxSignalCount());
	}

	public CallGroup AddNewChannel() {
		if (HasRoom()) {
			CallGroup channel = new CallGroup();
			channel.SetNumber(FindFirstGapIndex());
			// Numbers are zero-based, but names show the one-based position; number 0 with format
			// "000" gives "001".
			string str = (channel.GetNumber() + 1).ToString(GetNumberFormat()); //Convert index to position
			if (ContainsName(str)) {
				channel.SetName(MakeUniqueName(str));
			}
			else {
				channel.SetName(str);
			}
			return channel;
		}

		return null;
	}

	public int FindFirstGapIndex() {
		// Scans numbers from 0 up to the channel limit minus one; if every one is taken, 0 is
		// returned.
		for (int i = 0; i < MaxChannelCount(); i++) {
			if (ContainsNumber(i) == false) return i;
		}

		return 0;
	}

	public string MakeUniqueName(string name) {
		string alternativeName;

		int i = 1;
		while (true) {
			var suffix = StringDecoder.GetString(1914264140) + i.ToString();
			// The name is shortened to 8 minus the suffix length so name plus suffix stays within
			// eight characters; the counter rises until no channel has the result.
			alternativeName = LocalizedStrings.ShortenLabel(name, 8 - suffix.Length) + suffix;
			if (ContainsName(alternativeName) == false) {
				break;
			}
			i++;
		}
		return alternativeName;
	}

	public bool TryAddObject(object value) {
		// Null or anything that is not a CallGroup yields false rather than an exception.
		CallGroup channel = value as CallGroup;
		if (channel == null) {
			return false;
		}

		return TryAddChannel(channel);
	}

	public bool TryAddChannel(CallGroup channel) {
		return AddChannelInternal(channel, false);
	}

	/// <summary>
	/// Add a channel into the channel collection
	/// </summary>
	/// <param name="channel">channel</param>
	/// <param name="keepGroup">keep the channel's group flag as it is</param>
	/// <returns>Valid is True; InValid is false;</returns>
	public bool AddChannelInternal(CallGroup channel, bool keepGroup) {
		if (channel != null) {
			// A channel already owned by this collection is left untouched and reported as added.
			if (channel.GetOwner() == this) {
				return true;
			}
			else if (HasRoom()) {
				channel.ResetState();
				// A clashing number is replaced by the first free one.
				if (ContainsNumber(channel.GetNumber())) {
					channel.SetNumber(FindFirstGapIndex());
				}
				if (!keepGroup) {
					// Unless told to keep it, the group flag becomes whether the group limit still
					// has room, so channels beyond that limit come in as non-groups.
					channel.SetGroup(CanAddGroup());
				}
				// Null or empty names also go through MakeUniqueName.
				if (String.IsNullOrEmpty(channel.GetName()) || ContainsName(channel.GetName())) {
					channel.SetName(MakeUniqueName(channel.GetName()));
				}
				channel.SetOwner(this);
				if (channel.GetSignals().Count > 0) {
					// Signals are cloned aside and the list emptied, the channel is stored, then a
					// fresh clone of each signal is added back; the channel therefore ends up
					// holding new signal objects added after it is owned and in the list.
					CallGroup copy = channel.Clone() as CallGroup;
					channel.GetSignals().Clear();
					InnerList.Add(channel);
					foreach (SignalItem signal in copy.GetSignals()) {
						channel.GetSignals().Add(signal.Clone());
					}
					// The temporary copy's signal list is emptied once its signals have been
					// cloned back.
					copy.GetSignals().Clear();
				}
				else {
					InnerList.Add(channel);
				}
				return true;
			}
			else {
				return false;
			}
		}
		else {
			return false;
		}
	}

	public bool CanAddGroup() {
		// Without a group limit any channel may be a group; _project is used here without a null
		// check.
		if (_project.GetCapabilities().LimitsGroupCount()) {
			int count = 0;
			foreach (CallGroup channel in InnerList) {
				if (channel.IsGroup()) {
					count++;
				}
			}

			return count < _project.GetCapabilities().MaxGroupCount();
		}

		return true;
	}

	public bool ContainsNumber(int number) {
		foreach (CallGroup channel in InnerList) {
			if (channel.GetNumber().Equals(number)) {
				return true;
			}
		}

		return false;
	}

	public bool ContainsName(string name) {
		foreach (CallGroup channel in InnerList) {
			// String.Equals(string) is an exact, case-sensitive ordinal match.
			if (channel.GetName().Equals(name)) {
				return true;
			}
		}

		return false;
	}

	public bool ContainsSignalNumber(int number) {
		foreach (CallGroup channel in InnerList) {
			if (channel.GetSignals().ContainsIndex(number)) {
				return true;
			}
		}

		return false;
	}

	public bool ContainsSignalName(string name) {
		foreach (CallGroup channel in InnerList) {
			if (channel.GetSignals().ContainsName(name)) {
				return true;
			}
		}

		return false;
	}

	private CallGroup FindByName(string name) {
		foreach (CallGroup channel in InnerList) {
			if (channel.GetName().Equals(name)) {
				return channel;
			}
		}

		return null;
	}

	private CallGroup FindByNumber(int number) {
		foreach (CallGroup channel in InnerList) {
			if (channel.GetNumber().Equals(number)) {
				return channel;
			}
		}

		return null;
	}

	public SignalItem GetSignalByNumber(int number) {
		foreach (CallGroup channel in InnerList) {
			if (channel.GetSignals().ContainsIndex(number)) {
				// Assumes the signal list's indexer takes the same number that ContainsIndex
				// accepted.
				return channel.GetSignals()[number];
			}
		}

		return null;
	}

	public List<IdName> ListAllSignalPairs() {
		List<IdName> items = new List<IdName>();
		foreach (CallGroup channel in InnerList) {
			foreach (SignalItem signal in channel.GetSignals()) {
				items.Add(new IdName(signal.GetNumber(), signal.GetName()));
			}
		}

		return items;
	}

	public List<IdName> ListNonHiddenSignals() {
		List<IdName> items = new List<IdName>();
		foreach (CallGroup channel in InnerList) {
			foreach (SignalItem signal in channel.GetSignals()) {
				if (!signal.IsHidden()) {
					items.Add(new IdName(signal.GetNumber(), signal.GetName()));
				}
			}
		}

		return items;
	}

	public List<IdName> ListDigitalGroupSignals(SignalContainer container) {
		List<IdName> items = new List<IdName>();
		foreach (CallGroup channel in InnerList) {
			foreach (SignalItem signal in channel.GetSignals()) {
				// Kept only if non-analog, visible, bound to a non-default channel id, and that
				// digital channel exists with a Group call type.
				if (signal.GetSignalType() != SignalTypes.Analog && !signal.IsHidden() && signal.GetChannelId() != ChannelSetting.GetDefaultId()) {
					ChannelSetting setting = container.FindById(SignalTypes.Digital, signal.GetChannelId()); //Null when the channel does not exist
					if (setting != null && setting.GetCallType() == CallTypes.Group)
					{
						items.Add(new IdName(signal.GetNumber(), signal.GetName()));
					}
				}
			}
		}

		return items;
	}

	/// <summary>
	/// Analog signals are skipped; any non-analog signal that is hidden, on the default id, or not
	/// bound to an existing group channel gives false. No channels or no signals gives true.
	/// </summary>
	public bool IsDigitalGroupCompatible(SignalContainer container) {
		foreach (CallGroup channel in InnerList) {
			foreach (SignalItem signal in channel.GetSignals()) {
				if (signal.GetSignalType() != SignalTypes.Analog) {
					if (!signal.IsHidden() && signal.GetChannelId() != ChannelSetting.GetDefaultId()) {
						ChannelSetting setting = container.FindById(SignalTypes.Digital, signal.GetChannelId()); //Null when the channel does not exist
						if (setting != null && setting.GetCallType() == CallTypes.Group)
						{
							continue;
						}
						return false;
					}
					return false;
				}
			}
		}

		return true;
	}

	public List<IdName> ListAnalogSignalsInRange(SignalingSystemData data) {
		List<IdName> items = new List<IdName>();
		foreach (CallGroup channel in InnerList) {
			foreach (SignalItem signal in channel.GetSignals()) {
				// Kept only if analog, visible, and its tone value lies in the system's range.
				if (signal.GetSignalType() == SignalTypes.Analog && !signal.IsHidden() && data.IsInRange(signal.GetToneValue())) {
					items.Add(new IdName(signal.GetNumber(), signal.GetName()));
				}
			}

		}
		return items;
	}

	/// <summary>
	/// Hidden analog signals are never checked, so they cannot make this false.
	/// </summary>
	public bool AllAnalogWithinRange(SignalingSystemData data) {
		foreach (CallGroup channel in InnerList) {
			foreach (SignalItem signal in channel.GetSignals())
			{
				if (signal.GetSignalType() == SignalTypes.Analog && !signal.IsHidden() && !data.IsInRange(signal.GetToneValue())) {
					return false;
				}
			}

		}
		return true;
	}

	public List<IdName> ListSignalsWithFlag() {
		List<IdName> items = new List<IdName>();
		foreach (CallGroup channel in InnerList) {
			foreach (SignalItem signal in channel.GetSignals()) {
				if (!signal.IsHidden() && signal.IsFlagged()) {
					items.Add(new IdName(signal.GetNumber(), signal.GetName()));
				}
			}
		}
		return items;
	}

	public List<NamedEntry> ToRecords() {
		List<NamedEntry> items = new List<NamedEntry>();
		foreach (CallGroup channel in InnerList) {
			// One record per channel, in current list order.
			items.Add(new NamedEntry(channel.GetNumber(), channel.GetName(), channel.IsGroup()));
		}

		return items;
	}

	public void SortChannels() {
		if (Count > 1) {
			// ArrayList.Sort with no comparer relies on CallGroup's own IComparable ordering.
			InnerList.Sort();
		}
	}

	/// <summary>
	/// A channel is in use while a scan list of the project holds one of its signals.
	/// </summary>
	public bool IsInUse(CallGroup channel) {
		// Every record is checked against every signal number of the channel; a channel with no
		// signals is never in use.
		foreach (ItemRecord record in _project.GetData().GetItemRecords()) {
			foreach (SignalItem signal in channel.GetSignals()) {
				if (record.ContainsChild(signal.GetNumber())) {
					return true;
				}
			}
		}

		return false;
	}

	public void RemoveChannel(CallGroup channel) {
		if (channel != null) {
			InnerList.Remove(channel);
			// Ownership is cleared only if this collection held it, so a channel owned elsewhere
			// keeps its owner.
			if (channel.GetOwner() == this) channel.SetOwner(null);
		}
	}

	public bool AllOthersEmpty(CallGroup channel) {
		foreach (CallGroup other in InnerList) {
			// Skips the given channel by reference, not by number or name.
			if (other == channel) continue;
			if (other.GetSignals().Count > 0) {
				return false;
			}
		}

		return true;
	}


	public bool CanRemoveChannel(CallGroup channel) {
		// More than one signal always allows removal; with zero or one, removal is refused only
		// when every other channel is empty too, e.g. a single-signal channel beside empty ones
		// gives false.
		if (channel.GetSignals().Count > 1) {
			return true;
		}

		if (AllOthersEmpty(channel)) {
			return false;
		}

		return true;
	}
}
