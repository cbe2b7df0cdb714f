/// <summary>
/// A value and its caption for a bound combo box.
/// </summary>
internal sealed class ChoiceItem
{
    public ChoiceItem(int value, string text)
    {
        Value = value;
        Text = text;
    }

    public int Value { get; private set; }

    public string Text { get; private set; }
}
