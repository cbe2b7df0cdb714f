/// <summary>
/// What a radio's sub-audio chip supports, and its CTCSS and DCS code lists.
/// </summary>
public abstract class ToneCapabilityBase
{
    public abstract SubAudioChipType SubAudioChip { get; }

    public abstract bool NoneEnable { get; }

    public abstract bool InvertEnable { get; }

    public abstract bool CustomizeEnable { get; }

    public abstract string[] listCTCS { get; }

    public abstract string[] listDCS { get; }
}

public enum SubAudioChipType
{
    Radio
}
