/// <summary>
/// How the editors' clipboard content was taken.
/// </summary>
public enum SelectionMode
{
    Copy
}
