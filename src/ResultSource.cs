/// <summary>
/// Something that says which kind of result it gives.
/// </summary>
internal abstract class ResultSource
{
    public abstract ResultValue __n3fcff390b19bacb45eb02d51();
}

internal enum ResultValue
{
    Name
}
