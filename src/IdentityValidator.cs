/// <summary>
/// The identity a radio reports is kept only when it is readable text.
/// </summary>
internal static class IdentityValidator
{
    /// <summary>
    /// True for a non-empty text of printable ASCII characters only.
    /// </summary>
    public static bool IsValid(string identity)
    {
        if (string.IsNullOrEmpty(identity))
        {
            return false;
        }
        foreach (char c in identity)
        {
            if (c < ' ' || c > '~')
            {
                return false;
            }
        }
        return true;
    }
}
