/// <summary>
/// What the radio dialog does: write the project to the radio, or read the radio into it.
/// </summary>
public enum WriteMode
{
    Write,
    Read
}
