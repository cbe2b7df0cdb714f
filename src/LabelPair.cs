/// <summary>
/// Holds a key string and a value string, set once through private setters in the constructor.
/// Either may be null.
/// </summary>
internal sealed class LabelPair
{
    private string key;

    private string value;

    public LabelPair(string key, string value)
    {
        SetKey(key);
        SetValue(value);
    }

    public string GetKey()
    {
        return key;
    }

    private void SetKey(string p)
    {
        key = p;
    }

    public string GetValue()
    {
        return value;
    }

    private void SetValue(string p)
    {
        value = p;
    }
}
