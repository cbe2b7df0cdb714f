/*
 * Pairs an integer id with a name, and compares and orders pairs by id first and then by name. It
 * holds three shared instances whose ids come from SignalItem. Their names are localized text
 * looked up once in the static constructor.
 */
using System;

public sealed class IdName : IComparable<IdName>, IEquatable<IdName>
{
    private int id;

    private string name;

    private static IdName first;

    private static IdName second;

    private static IdName third;

    static IdName()
    {
        first = new IdName(SignalItem.GetFirstSpecialId(), LocalizedStrings.FindTextByCode(3629));
        second = new IdName(SignalItem.GetSecondSpecialId(), LocalizedStrings.FindTextByCode(3630));
        third = new IdName(SignalItem.GetThirdSpecialId(), LocalizedStrings.FindTextByCode(3631));
    }

    public IdName(int id, string name)
    {
        this.id = id;
        this.name = name;
    }

    public int ID
    {
        get
        {
            return id;
        }
    }

    public string Name
    {
        get
        {
            return name;
        }
    }

    internal static IdName GetFirst()
    {
        return first;
    }

    internal static IdName GetSecond()
    {
        return second;
    }

    internal static IdName GetThird()
    {
        return third;
    }

    /// <summary>
    /// Ties on id fall back to the culture-sensitive string comparison of names. A null other
    /// throws NullReferenceException.
    /// </summary>
    public int CompareTo(IdName other)
    {
        if (id != other.ID)
        {
            return id.CompareTo(other.ID);
        }
        return name.CompareTo(other.Name);
    }

    /// <summary>
    /// Equal pairs have equal ids, and GetHashCode returns the id, so equal pairs share a slot of a
    /// hashed collection.
    /// </summary>
    public bool Equals(IdName other)
    {
        if (id != other.id)
        {
            return false;
        }
        // Names are compared with string.Equals, which is ordinal and case-sensitive.
        if (!name.Equals(other.Name))
        {
            return false;
        }
        return true;
    }

    public override int GetHashCode()
    {
        return id;
    }
}
