/// <summary>
/// Radio-chip tone capabilities with none, invert and customize options turned on; its CTCSS and
/// DCS lists return static arrays shared by every instance.
/// </summary>
public sealed class RadioToneCapabilities : ToneCapabilityBase {
	private static double[] _toneFrequencies;
	private static string[] _ctcssList;
	private static string[] _dcsList;
	public override SubAudioChipType SubAudioChip
	{
		get { return SubAudioChipType.Radio; }
	}

	public override bool NoneEnable
	{
		get { return true; }
	}

	public override bool InvertEnable
	{
		get { return true; }
	}
	public override bool CustomizeEnable
	{
		get { return true; }
	}
	
	public override string[] listCTCS
	{
		get { return _ctcssList; }
	}

	public override string[] listDCS
	{
		get { return _dcsList; }
	}
}
