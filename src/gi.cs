/// <summary>
/// Supplies the marker that StringDecoder mixes into its key.
/// </summary>
internal static class gi
{
    public static long brp()
    {
        return 0;
    }
}
