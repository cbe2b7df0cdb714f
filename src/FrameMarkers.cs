/// <summary>
/// The single bytes of the radio protocol and of the file frames.
/// </summary>
internal static class FrameMarkers
{
    public static byte Ack()
    {
        return 0x06;
    }

    public static byte Nak()
    {
        return 0x15;
    }

    public static byte Eot()
    {
        return 0x04;
    }

    public static byte Exit()
    {
        return 0x18;
    }

    public static byte Wait()
    {
        return 0x13;
    }

    /// <summary>
    /// The command of a read request, 'R'.
    /// </summary>
    public static byte Read()
    {
        return 0x52;
    }

    /// <summary>
    /// The command of a write request, 'W', which ComputeChecksum looks for.
    /// </summary>
    public static byte Write()
    {
        return 0x57;
    }

    /// <summary>
    /// The first byte of a frame.
    /// </summary>
    public static byte GetStartMarker()
    {
        return 0x02;
    }

    /// <summary>
    /// The last byte of a frame.
    /// </summary>
    public static byte GetEndMarker()
    {
        return 0x03;
    }

    /// <summary>
    /// The command of a frame that carries a section, 'D'.
    /// </summary>
    public static byte GetDataMarker()
    {
        return 0x44;
    }
}
