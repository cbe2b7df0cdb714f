/*
 * Describes one channel setting by signal type, call type, id, name, mask, sort key and flags. It
 * also keeps one shared default instance, built when the class is first used. When the call type
 * is CallTypes.All, the mask is a fixed width chosen by the signal type and the stored value is
 * ignored. SetMask reads the call type at the time of the call, so changing the call type
 * afterwards can leave a fixed width in the stored mask. Instances sort by signal type first and
 * then by name.
 */
using System;

public sealed class ChannelSetting : ICloneable, IComparable
{
    int mask;

    static ChannelSetting defaultSetting;

    SignalContainer category;

    Pelratix.App.BaseClass.Datas.CallTypes callType;

    Pelratix.App.BaseClass.Datas.SignalTypes signalType;

    int id;

    string name;

    int sortKey;

    int flags;

    /// <summary>
    /// Runs once before first use. GetDefault then returns this same instance, so changes made
    /// through it are seen by every caller.
    /// </summary>
    static ChannelSetting()
    {
        defaultSetting = new ChannelSetting();
        defaultSetting.SetSignalType(Pelratix.App.BaseClass.Datas.SignalTypes.Digital);
        defaultSetting.SetCallType(Pelratix.App.BaseClass.Datas.CallTypes.None);
        defaultSetting.Name = LocalizedStrings.FindTextByCode(2105);
        defaultSetting.ID = GetDefaultId();
    }

    internal static int GetDefaultId()
    {
        return 65535;
    }

    internal static int GetMaxSlot()
    {
        return 255;
    }

    internal static ChannelSetting GetDefault()
    {
        return defaultSetting;
    }

    internal SignalContainer GetCategory()
    {
        return category;
    }

    internal void SetCategory(SignalContainer p)
    {
        category = p;
    }

    internal Pelratix.App.BaseClass.Datas.CallTypes GetCallType()
    {
        return callType;
    }

    internal void SetCallType(Pelratix.App.BaseClass.Datas.CallTypes p)
    {
        callType = p;
    }

    internal Pelratix.App.BaseClass.Datas.SignalTypes GetSignalType()
    {
        return signalType;
    }

    internal void SetSignalType(Pelratix.App.BaseClass.Datas.SignalTypes p)
    {
        signalType = p;
    }

    public int ID
    {
        get
        {
            return id;
        }
        set
        {
            id = value;
        }
    }

    public string Name
    {
        get
        {
            return name;
        }
        set
        {
            name = value;
        }
    }

    /// <summary>
    /// Example: with CallTypes.All and SignalTypes.Analog this returns 65535 whatever was stored;
    /// with All and any other signal type it returns 16777215.
    /// </summary>
    internal int GetMask()
    {
        if (GetCallType() != Pelratix.App.BaseClass.Datas.CallTypes.All)
        {
            return mask;
        }
        if (GetSignalType() != Pelratix.App.BaseClass.Datas.SignalTypes.Analog)
        {
            return 16777215;
        }
        return 65535;
    }

    internal void SetMask(int p)
    {
        if (GetCallType() == Pelratix.App.BaseClass.Datas.CallTypes.All)
        {
            if (GetSignalType() != Pelratix.App.BaseClass.Datas.SignalTypes.Analog)
            {
                mask = 16777215;
            }
            else
            {
                mask = 65535;
            }
        }
        else
        {
            mask = p;
        }
    }

    internal int GetSortKey()
    {
        return sortKey;
    }

    internal void SetSortKey(int p)
    {
        sortKey = p;
    }

    internal int GetFlags()
    {
        return flags;
    }

    internal void SetFlags(int p)
    {
        flags = p;
    }

    /// <summary>
    /// The copy takes only call type, signal type and name; id, mask, sort key, flags and category
    /// keep their defaults.
    /// </summary>
    public object Clone()
    {
        ChannelSetting copy = new ChannelSetting();
        copy.SetCallType(GetCallType());
        copy.SetSignalType(GetSignalType());
        copy.Name = Name;
        return copy;
    }

    public int CompareTo(object obj)
    {
        ChannelSetting other = obj as ChannelSetting;
        if (other == null)
        {
            return 1;
        }
        // Within one signal type, names decide using the culture-sensitive string.CompareTo. A
        // null Name on this instance throws NullReferenceException.
        if (other.GetSignalType() == GetSignalType())
        {
            return Name.CompareTo(other.Name);
        }
        // Across signal types the enum values decide. A null or non-ChannelSetting argument sorts
        // before this one.
        return ((Enum)GetSignalType()).CompareTo(other.GetSignalType());
    }
}
