/// <summary>
/// Something that says which kind of result it gives.
/// </summary>
internal abstract class ResultSource
{
    public abstract ResultKind GetResultKind();
}

internal enum ResultKind
{
    Name
}
