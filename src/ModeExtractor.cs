/// <summary>
/// Keeps only an int's top byte as the enum, e.g. 0x12345678 → 0x12000000.
/// </summary>
internal static class ModeExtractor
{
	public static RtrSquelchLevel ExtractHighByteMode(int value)
	{
		return (RtrSquelchLevel)(value & unchecked((int)0xFF000000));
	}
}
