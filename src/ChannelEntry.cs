/// <summary>
/// One wrapper of a type: array (with its rank in index), by-ref or pointer.
/// </summary>
internal struct ChannelEntry
{
    public int index;

    public ChannelRecord channel;
}

internal enum ChannelRecord
{
    Array,
    ByRef,
    Pointer
}
