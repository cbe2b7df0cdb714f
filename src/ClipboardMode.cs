/// <summary>
/// What the editors' clipboard holds: nothing, or a copied zone or channel.
/// </summary>
public enum ClipboardMode
{
    None,
    Copy
}
