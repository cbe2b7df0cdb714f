/// <summary>
/// Supplies the marker that StringDecoder mixes into its key.
/// </summary>
internal static class KeyMarker
{
    public static long Get()
    {
        return 0;
    }
}
