/// <summary>
/// A cursor that MoveNext() moves to its next value; false once there is none.
/// </summary>
internal interface ICursor
{
    bool MoveNext();
}

/// <summary>
/// A cursor over values of T: GetCurrent() returns the current one, Release() releases the cursor.
/// </summary>
internal interface ICursor<T> : ICursor
{
    T GetCurrent();

    void Release();
}

/// <summary>
/// A sequence of values of T that hands out a cursor over them.
/// </summary>
internal interface ISequence<T>
{
    ICursor<T> GetCursor();
}

internal static class IteratorHolders
{
    /// <summary>
    /// Yields the value given to the constructor limit times; it is its own cursor.
    /// </summary>
    internal sealed class RepeatingIterator : ISequence<int>, ICursor<int>
    {
        private readonly int value;

        public int limit;

        public RepeatingIterator(int value)
        {
            this.value = value;
        }

        public ICursor<int> GetCursor()
        {
            return this;
        }

        public bool MoveNext()
        {
            if (limit <= 0)
            {
                return false;
            }
            limit--;
            return true;
        }

        public int GetCurrent()
        {
            return value;
        }

        public void Release()
        {
            limit = 0;
        }
    }
}
