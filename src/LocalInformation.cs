/*
 * Holds the entry point, an empty debug logger, and NamedEntry, an entry ordered and compared by
 * ID and then Name.
 */
using System;

internal sealed class DebugLogger
{
    /// <summary>
    /// Calls are dropped at compile time unless DEBUG is defined; the body is empty either way.
    /// </summary>
    [System.Diagnostics.Conditional("DEBUG")]
    public static void LogDebug(string message)
    {

    }
}

internal static class Startup
{
    /// <summary>
    /// Windows Forms needs the main thread in a single-threaded apartment.
    /// </summary>
    [System.STAThread]
    static void Main()
    {
        AppStarter.Run();
    }
}

public sealed class NamedEntry : IComparable<NamedEntry>, IEquatable<NamedEntry>
{
    int id;
    string name;
    bool active;
    public NamedEntry(int id, string name, bool active)
    {
        ID = id;
        Name = name;
        Active = active;
    }
    public int ID
    {
        get
        {
            return id;
        }
        private set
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
        private set
        {
            name = value;
        }
    }
    public bool Active
    {
        get
        {
            return active;
        }
        set
        {
            active = value;
        }
    }
    public int CompareTo(NamedEntry other)
    {
        // Orders by ID and falls back to Name only on equal IDs, e.g. (2, "b") sorts before (3,
        // "a"); other must not be null.
        return (this.ID == other.ID)?this.Name.CompareTo(other.Name):this.ID.CompareTo(other.ID);
    }
    public bool Equals(NamedEntry other)
    {
        return this.ID == other.ID && this.Name.Equals(other.Name);
    }
}
