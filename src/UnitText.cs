/// <summary>
/// The unit texts the signal editor tests: the default unit and which units are digital or
/// voltages.
/// </summary>
internal static class UnitText
{
    /// <summary>
    /// Shown for a blank unit or one not in the unit list.
    /// </summary>
    public const string Default = "V";

    public static bool IsDigital(string unit)
    {
        return unit == "Digital";
    }

    public static bool IsVoltage(string unit)
    {
        return unit == "V" || unit == "mV";
    }
}
