/// <summary>
/// A cursor that IsReady() moves to its next value; false once there is none.
/// </summary>
internal interface IStatusReporter
{
    bool IsReady();
}

/// <summary>
/// A cursor over values of T: __n8874505bce0de269cbcb4ded() returns the current one, Refresh()
/// releases the cursor.
/// </summary>
internal interface dw<T> : IStatusReporter
{
    T __n8874505bce0de269cbcb4ded();

    void Refresh();
}

/// <summary>
/// A sequence of values of T that hands out a cursor over them.
/// </summary>
internal interface jo<T>
{
    dw<T> __n0497ea4561be0d27ff0a6e23();
}

internal static class IteratorHolders
{
    /// <summary>
    /// Yields the value given to the constructor limit times; it is its own cursor.
    /// </summary>
    internal sealed class RepeatingIterator : jo<int>, dw<int>
    {
        private readonly int value;

        public int limit;

        public RepeatingIterator(int value)
        {
            this.value = value;
        }

        public dw<int> __n0497ea4561be0d27ff0a6e23()
        {
            return this;
        }

        public bool IsReady()
        {
            if (limit <= 0)
            {
                return false;
            }
            limit--;
            return true;
        }

        public int __n8874505bce0de269cbcb4ded()
        {
            return value;
        }

        public void Refresh()
        {
            limit = 0;
        }
    }
}
