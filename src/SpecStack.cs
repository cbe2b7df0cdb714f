using System.Collections.Generic;

/// <summary>
/// A last-in first-out stack: aso pushes, asn pops.
/// </summary>
internal sealed class SpecStack<T> : Stack<T>
{
    public void aso(T item)
    {
        Push(item);
    }

    public T asn()
    {
        return Pop();
    }
}
