namespace Pelratix.Windows.Forms
{
    /// <summary>
    /// The characters a PasswordBox accepts: any, letters and digits, or digits only.
    /// </summary>
    public enum PasswordTypes
    {
        Password,
        AlphaNumeric,
        Numeric
    }
}
