/// <summary>
/// A node whose value lives in a slot elsewhere: Value reads and writes that slot.
/// </summary>
internal abstract class ElementNode : ValueNode
{
    private object container;

    public abstract object ReadElement();

    public abstract void WriteElement(object value);

    public abstract bool IsSameElement(ElementNode other);

    public object GetContainer()
    {
        return container;
    }

    public void SetContainer(object value)
    {
        container = value;
    }

    public override object Value
    {
        get
        {
            return ReadElement();
        }
        set
        {
            WriteElement(value);
        }
    }
}
