/// <summary>
/// One wrapper of a type: array (with its rank), by-ref or pointer.
/// </summary>
internal struct TypeSpec
{
    public int rank;

    public TypeSpecKind kind;
}

internal enum TypeSpecKind
{
    Array,
    ByRef,
    Pointer
}
