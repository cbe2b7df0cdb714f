/// <summary>
/// Mutable holder for one int, read and written through GetValue and SetValue.
/// </summary>
internal sealed class Record
{
    private int value;

    public int GetValue()
    {
        return value;
    }

    public void SetValue(int value)
    {
        this.value = value;
    }
}
