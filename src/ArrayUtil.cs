/// <summary>
/// Compares two int arrays element by element. The same reference counts as equal, and that
/// includes both being null. One null is unequal, and arrays of different length are unequal before
/// any element is read.
/// </summary>
internal static class ArrayUtil
{
    public static bool ArrayEquals(int[] first, int[] second)
    {
        bool result;
        if (first == second)
        {
            result = true;
        }
        else
        {
            if (first == null || second == null)
            {
                result = false;
            }
            else
            {
                if (first.Length != second.Length)
                {
                    result = false;
                }
                else
                {
                    for (int i = 0; i < first.Length; i++)
                    {
                        if (first[i] != second[i])
                        {
                            // The first mismatch returns at once and skips the remaining elements.
                            return false;
                        }
                    }
                    result = true;
                }
            }
        }
        return result;
    }
}
