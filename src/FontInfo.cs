/// <summary>
/// A character set offered by the font picker: its caption and its GDI charset id.
/// </summary>
internal sealed class FontInfo
{
    public FontInfo(string name, int gdiID)
    {
        Name = name;
        GdiID = gdiID;
    }

    public string Name { get; private set; }

    /// <summary>
    /// The GDI charset id; it fits in a byte.
    /// </summary>
    public int GdiID { get; private set; }
}
