using System;

/// <summary>
/// A pair of whole numbers: a dialog's width and height, a model's version (major, minor) or a
/// frequency band (minimum, maximum). Two pairs with the same numbers are equal.
/// </summary>
public class Dimensions : IEquatable<Dimensions>
{
    private readonly int first;

    private readonly int second;

    public Dimensions(int first, int second)
    {
        this.first = first;
        this.second = second;
    }

    /// <summary>
    /// The pair used where a project has no model version of its own.
    /// </summary>
    public static Dimensions CreateDefault()
    {
        return new Dimensions(0, 0);
    }

    public int GetFirst()
    {
        return first;
    }

    public int GetSecond()
    {
        return second;
    }

    public int GetMinimum()
    {
        return first;
    }

    public int GetMaximum()
    {
        return second;
    }

    public bool Matches(int first, int second)
    {
        return this.first == first && this.second == second;
    }

    public bool Equals(Dimensions other)
    {
        return other != null && Matches(other.first, other.second);
    }

    public override bool Equals(object obj)
    {
        return Equals(obj as Dimensions);
    }

    public override int GetHashCode()
    {
        return first * 397 ^ second;
    }

    public override string ToString()
    {
        return first + "." + second;
    }
}
