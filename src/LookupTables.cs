using System.Collections.Generic;

/// <summary>
/// The editor's tables from tree node names to sections, built on first use.
/// </summary>
internal static class LookupTables
{
    public static Dictionary<string, int> SectionsByName;

    public static Dictionary<string, int> SectionsByParentName;
}
