/// <summary>
/// A squelch mode kept in the top byte of an int.
/// </summary>
internal enum RtrSquelchLevel
{
}
