using System.Collections.Generic;

/// <summary>
/// A last-in first-out stack of the wrappers of a type.
/// </summary>
internal sealed class SpecStack<T> : Stack<T>
{
    public void PushItem(T item)
    {
        Push(item);
    }

    public T PopItem()
    {
        return Pop();
    }
}
