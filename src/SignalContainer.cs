/*
 * Abstract container that keeps two lists of channel settings, one analog and one digital, each
 * capped by a limit that a subclass sets through the protected setters. A subclass sets the label
 * format and both limits first; with the default limit of zero, every add is refused. CreateSignal
 * builds a setting with a mask chosen from its signal and call type. TryAddSignal routes a setting
 * to the list for its signal type, refuses it if the list is full or already holds an all-call
 * entry, replaces a clashing ID or name, and links the setting back to this container. The
 * remaining methods look up, sort, remove or copy entries.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Pelratix.App.BaseClass.Datas;

/// <summary>
/// 繁殖波设备公共类
/// </summary>
public abstract class SignalContainer
{
    /// <summary>
    /// 用于格式化ID的字符串
    /// </summary>
    private string labelFormat;
    /// <summary>
    /// 模拟信道限制数量
    /// </summary>
    private int analogLimit;
    /// <summary>
    /// 数字信道限制数量
    /// </summary>
    private int digitalLimit;
    /// <summary>
    /// 模拟信道数据
    /// </summary>
    private List<ChannelSetting> analogSignals = new List<ChannelSetting>();
    /// <summary>
    /// 数字信道数据
    /// </summary>
    protected List<ChannelSetting> DigitalSignals = new List<ChannelSetting>();

    /// <summary>
    /// 默认构造函数
    /// </summary>
    protected SignalContainer()
    {
    }

    /// <summary>
    /// 繁殖波数据格式化后的ID字符串
    /// </summary>
    public string Label()
    {
        // Returns the format string that TryAddSignal passes to int.ToString to build default
        // channel names.
        return this.labelFormat;
    }

    /// <summary>
    /// 设置繁殖波数据格式化后的字符串
    /// </summary>
    /// <param name="format"></param>
    protected void Label(string format)
    {
        // Must be set before channels are added without a name; otherwise the generated names use
        // whatever format is stored here.
        this.labelFormat = format;
    }

    /// <summary>
    /// 繁殖波模拟信道限制数量
    /// </summary>
    public int AnalogLimit()
    {
        return this.analogLimit;
    }

    /// <summary>
    /// 设置繁殖波模拟信道限制数量
    /// </summary>
    /// <param name="limit"></param>
    protected void AnalogLimit(int limit)
    {
        this.analogLimit = limit;
    }

    /// <summary>
    /// 繁殖波数字信道限制数量
    /// </summary>
    public int DigitalLimit()
    {
        return this.digitalLimit;
    }

    /// <summary>
    /// 设置繁殖波数字信道限制数量
    /// </summary>
    /// <param name="limit"></param>
    protected void DigitalLimit(int limit)
    {
        this.digitalLimit = limit;
    }

    /// <summary>
    /// 繁殖波模拟信道数量是否未达到限制
    /// </summary>
    public bool HasAnalogRoom()
    {
        // The count must be strictly below the limit, so a limit of 0, the field default, means no
        // analog channel can be added.
        if (null != this.analogSignals && this.analogSignals.Count < this.AnalogLimit())
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// 繁殖波数字信道数量是否未达到限制
    /// </summary>
    public bool HasDigitalRoom()
    {
        // The digital check works the same way: for example, with a limit of 16 and 16 entries
        // stored, this returns false.
        if (null != this.DigitalSignals && this.DigitalSignals.Count < this.DigitalLimit())
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// 获取繁殖波中的模拟信道数量
    /// </summary>
    public int AnalogCount()
    {
        // A null list counts as zero channels.
        return this.analogSignals != null ? this.analogSignals.Count : 0;
    }

    /// <summary>
    /// 获取繁殖波中的数字信道数量
    /// </summary>
    public int DigitalCount()
    {
        return this.DigitalSignals != null ? this.DigitalSignals.Count : 0;
    }

    /// <summary>
    /// 创建基础的通道信息
    /// </summary>
    /// <param name="signalType">模拟或数字通道</param>
    /// <param name="callType">私有、组呼或全网</param>
    public virtual ChannelSetting CreateSignal(SignalTypes signalType, CallTypes callType)
    {
        // The type and call type are stored on the new setting before the mask is chosen, so the
        // caller always gets both filled in.
        ChannelSetting signal = new ChannelSetting();
        signal.SetSignalType(signalType);
        signal.SetCallType(callType);

        // For analog, only the three listed call types are accepted, and each gets a fixed mask;
        // any other call type throws.
        if (signalType == SignalTypes.Analog)
        {
            if (callType == CallTypes.Private)
            {
                signal.SetMask(1);
            }
            else if (callType == CallTypes.Group)
            {
                signal.SetMask(57344);
            }
            else if (callType == CallTypes.All)
            {
                signal.SetMask(65535);
            }
            else
            {
                throw new ArgumentException(StringDecoder.GetString(1914264192));
            }
        }
        else if (callType == CallTypes.All)
        {
            signal.SetMask(0xFFFFFF);
        }
        else
        {
            signal.SetMask(1);
        }
        return signal;
    }

    /// <summary>
    /// 将通道数据加入到繁殖波列表中
    /// </summary>
    /// <param name="signal"></param>
    public bool TryAddSignal(ChannelSetting signal)
    {
        List<ChannelSetting> signals;
        bool hasRoom;
        // The limit chosen below also bounds the search loops for a free ID and a free name.
        int limit = 0;
        try
        {
            if (null == signal)
            {
                return false;
            }

            // Any signal type other than analog goes to the digital list.
            if (signal.GetSignalType() == SignalTypes.Analog)
            {
                signals = this.analogSignals;
                hasRoom = this.HasAnalogRoom();
                limit = this.AnalogLimit();
            }
            else
            {
                signals = this.DigitalSignals;
                hasRoom = this.HasDigitalRoom();
                limit = this.DigitalLimit();
            }

            if (!hasRoom)
            {
                // 到达限制数量，不能再添加
                return false;
            }

            // Each list may hold at most one all-call channel, so a second one is refused.
            if (signal.GetCallType().Equals(CallTypes.All) && this.ContainsAllCall(signals))
            {
                return false;
            }

            int id = signal.ID;
            string name = signal.Name;
            // The mask is read here and written back unchanged after the ID and name are settled.
            int mask = signal.GetMask();
            name = signal.Name;

            // 判断ID是否重复
            if (this.ContainsId(signals, id))
            {
                // 重新设置ID
                for (id = 0; id < limit; id++)
                {
                    // 是否已存在某个ID
                    if (!this.ContainsId(signals, id))
                    {
                        break;
                    }
                }
            }

            // 设置名称
            if (string.IsNullOrEmpty(name))
            {
                // Default names are one-based. For example, with ID 2 and a label format of "000",
                // the name becomes "003".
                name = (id + 1).ToString(this.Label());
            }

            // 判断名称是否重复
            if (this.ContainsName(signals, name))
            {
                // The free-name search starts at 1 and stops at the first formatted number not
                // already used as a name in this list.
                for (int i = 1; i <= limit; i++)
                {
                    name = i.ToString(this.Label());
                    // 是否已存在某个名称
                    if (!this.ContainsName(signals, name))
                    {
                        break;
                    }
                }
            }

            signal.ID = id;
            signal.SetMask(mask);
            signal.Name = name;
            // Links the setting back to the container that now owns it.
            signal.SetCategory(this);

            // The setting is added only after all the checks have passed, so a refused setting is
            // never in the list.
            signals.Add(signal);

            return true;
        }
        catch
        {
        }

        return false;
    }

    /// <summary>
    /// 判断携带是否存在全网通道
    /// </summary>
    private bool ContainsAllCall(List<ChannelSetting> signals)
    {
        foreach (ChannelSetting signal in signals)
        {
            // Only the first all-call entry matters, so the scan stops there.
            if (signal.GetCallType().Equals(CallTypes.All))
            {
                return true;
            }
        }

        return false;
    }

    /// <summary>
    /// 判断指定类型的通道中是否已存在全网通道
    /// </summary>
    /// <param name="signalType"></param>
    /// <returns></returns>
    public bool HasAllCall(SignalTypes signalType)
    {
        List<ChannelSetting> signals;
        // Like the other lookups, any type other than analog selects the digital list.
        if (signalType == SignalTypes.Analog)
        {
            signals = this.analogSignals;
        }
        else
        {
            signals = this.DigitalSignals;
        }

        return this.ContainsAllCall(signals);
    }

    /// <summary>
    /// 判断集合中是否已存在相同ID的通道数据
    /// </summary>
    /// <param name="signals"></param>
    /// <param name="id"></param>
    private bool ContainsId(List<ChannelSetting> signals, int id)
    {
        foreach (ChannelSetting signal in signals)
        {
            int signalId = signal.ID;
            // Matches on the ID value; the search stops at the first hit.
            if (signalId.Equals(id))
            {
                return true;
            }
        }

        return false;
    }

    /// <summary>
    /// 判断提供的集合中是否已存在相同ID的通道数据
    /// </summary>
    /// <param name="signalType"></param>
    /// <param name="id"></param>
    /// <returns></returns>
    public bool HasId(SignalTypes signalType, int id)
    {
        List<ChannelSetting> signals;
        if (signalType == SignalTypes.Analog)
        {
            signals = this.analogSignals;
        }
        else
        {
            signals = this.DigitalSignals;
        }

        return this.ContainsId(signals, id);
    }

    /// <summary>
    /// 判断集合中是否已存在相同名称的通道数据
    /// </summary>
    /// <param name="signals"></param>
    /// <param name="name"></param>
    private bool ContainsName(List<ChannelSetting> signals, string name)
    {
        foreach (ChannelSetting signal in signals)
        {
            // Uses ordinal, case-sensitive string equality, so two names that differ only in
            // letter case are both allowed.
            if (signal.Name.Equals(name))
            {
                return true;
            }
        }

        return false;
    }

    /// <summary>
    /// 判断提供的集合中是否已存在相同名称的通道数据
    /// </summary>
    /// <param name="signalType"></param>
    /// <param name="name"></param>
    /// <returns></returns>
    public bool HasName(SignalTypes signalType, string name)
    {
        List<ChannelSetting> signals;
        if (signalType == SignalTypes.Analog)
        {
            signals = this.analogSignals;
        }
        else
        {
            signals = this.DigitalSignals;
        }

        // Does the same match as ContainsName, but on the list chosen by signal type.
        foreach (ChannelSetting signal in signals)
        {
            if (signal.Name.Equals(name))
            {
                return true;
            }
        }

        return false;
    }

    /// <summary>
    /// 获取相同ID的通道数据
    /// </summary>
    /// <param name="signalType"></param>
    /// <param name="id"></param>
    /// <returns></returns>
    public ChannelSetting FindById(SignalTypes signalType, int id)
    {
        List<ChannelSetting> signals;
        if (signalType == SignalTypes.Analog)
        {
            signals = this.analogSignals;
        }
        else
        {
            signals = this.DigitalSignals;
        }

        // Returns the first setting whose ID matches, or null if none does.
        foreach (ChannelSetting signal in signals)
        {
            int signalId = signal.ID;
            if (signalId.Equals(id))
            {
                return signal;
            }
        }

        return null;
    }

    /// <summary>
    /// 获取相同名称的通道数据
    /// </summary>
    /// <param name="signalType"></param>
    /// <param name="name"></param>
    /// <returns></returns>
    public ChannelSetting FindByName(SignalTypes signalType, string name)
    {
        List<ChannelSetting> signals;
        if (signalType == SignalTypes.Analog)
        {
            signals = this.analogSignals;
        }
        else
        {
            signals = this.DigitalSignals;
        }

        // Returns the first setting whose name matches exactly, or null if none does.
        foreach (ChannelSetting signal in signals)
        {
            if (signal.Name.Equals(name))
            {
                return signal;
            }
        }

        return null;
    }

    /// <summary>
    /// 按名称进行排序
    /// </summary>
    public void SortByCallType(SignalTypes signalType)
    {
        List<ChannelSetting> signals;
        if (signalType == SignalTypes.Analog)
        {
            signals = this.analogSignals;
        }
        else
        {
            signals = this.DigitalSignals;
        }
        // The list is sorted in place by name only, using NameComparer; lists with fewer than two
        // entries are left alone.
        if (signals.Count > 1)
        {
            signals.Sort(new NameComparer());
        }
    }

    /// <summary>
    /// 按呼叫类型和名称进行排序
    /// </summary>
    /// <param name="signalType"></param>
    public void SortByName(SignalTypes signalType)
    {
        List<ChannelSetting> signals;
        if (signalType == SignalTypes.Analog)
        {
            signals = this.analogSignals;
        }
        else
        {
            signals = this.DigitalSignals;
        }
        // The list is sorted in place by call type first and then by name, using
        // CallTypeNameComparer.
        if (signals.Count > 1)
        {
            signals.Sort(new CallTypeNameComparer());
        }
    }

    /// <summary>
    /// 按呼叫类型和名称排序的比较类
    /// </summary>
    private sealed class CallTypeNameComparer : IComparer<ChannelSetting>
    {
        public int Compare(ChannelSetting x, ChannelSetting y)
        {
            // A null y with a non-null x returns 1, and a null x returns -1, so null entries are
            // placed before the others.
            if (null != x && null == y)
            {
                return 1;
            }

            if (null == x || null == y)
            {
                return -1;
            }

            if (x.GetCallType() != y.GetCallType())
            {
                // The enum values are compared, so call types are ordered by their underlying
                // numbers before names are compared.
                return x.GetCallType().CompareTo(y.GetCallType());
            }
            return x.Name.CompareTo(y.Name);
        }
    }
    /// <summary>
    /// 按名称排序的比较类
    /// </summary>
    private sealed class NameComparer : IComparer<ChannelSetting>
    {
        public int Compare(ChannelSetting x, ChannelSetting y)
        {
            if (null != x && null == y)
            {
                return 1;
            }

            if (null == x || null == y)
            {
                return -1;
            }

            // Uses culture-sensitive string comparison.
            int rv = x.Name.CompareTo(y.Name);

            return rv;
        }
    }

    /// <summary>
    /// 删除指定通道
    /// </summary>
    /// <param name="signal"></param>
    public void RemoveSignal(ChannelSetting signal)
    {
        if (null == signal)
        {
            return;
        }
        // The list is chosen from the setting's current signal type, so a setting whose type was
        // changed after it was added is looked for in the other list.
        if (signal.GetSignalType() == SignalTypes.Analog)
        {
            // List.Remove deletes only the first equal entry and does nothing if there is no
            // match.
            this.analogSignals.Remove(signal);
            return;
        }

        this.DigitalSignals.Remove(signal);
    }

    /// <summary>
    /// 获取模拟信道
    /// </summary>
    /// <returns></returns>
    public List<ChannelSetting> GetAnalogSignals()
    {
        // Returns a new list holding the same setting objects, so adding to or removing from the
        // result does not change the container. Editing a setting in it does change the stored
        // one.
        List<ChannelSetting> result = new List<ChannelSetting>();
        if (this.DigitalSignals != null)
        {
            foreach (ChannelSetting signal in this.analogSignals)
            {
                result.Add(signal);
            }
        }
        return result;
    }

    /// <summary>
    /// 获取全部数字信道
    /// </summary>
    /// <returns></returns>
    public List<ChannelSetting> GetDigitalSignals()
    {
        List<ChannelSetting> result = new List<ChannelSetting>();
        if (this.DigitalSignals != null)
        {
            foreach (ChannelSetting signal in this.DigitalSignals)
            {
                result.Add(signal);
            }
        }
        return result;
    }

    /// <summary>
    /// 获取群呼数字信道
    /// </summary>
    /// <returns></returns>
    public List<ChannelSetting> GetGroupSignals()
    {
        // Only digital entries whose call type is group are copied; analog entries are never
        // included.
        List<ChannelSetting> result = new List<ChannelSetting>();
        if (this.DigitalSignals != null)
        {
            foreach (ChannelSetting signal in this.DigitalSignals)
            {
                if (signal.GetCallType() != CallTypes.Group)
                {
                    continue;
                }
                result.Add(signal);
            }
        }
        return result;
    }

    /// <summary>
    /// 创建信道列表
    /// </summary>
    /// <param name="test"></param>
    /// <returns></returns>
    public abstract List<ChannelSetting> CreateSignals(bool test);
}
