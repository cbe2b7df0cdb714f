/// <summary>
/// A node holding one value of some kind, with a tag that copies and assignments carry along.
/// </summary>
internal abstract class ValueNode
{
    private object tag;

    public abstract ValueNode Clone();

    public abstract object Value { get; set; }

    public virtual bool IsUnsupported
    {
        get
        {
            return false;
        }
    }

    /// <summary>
    /// The node's kind. A subclass overrides Kind or GetKind(); each base member returns the other.
    /// </summary>
    public virtual ItemKind Kind
    {
        get
        {
            return GetKind();
        }
    }

    public virtual ItemKind GetKind()
    {
        return Kind;
    }

    /// <summary>
    /// Takes the value and tag of source and returns this node. A subclass overrides one of Assign,
    /// CopyFrom and ConvertFrom; the base members pass the call round until it reaches that one.
    /// </summary>
    public virtual ValueNode Assign(ValueNode source)
    {
        return CopyFrom(source);
    }

    public virtual ValueNode CopyFrom(ValueNode source)
    {
        return ConvertFrom(source);
    }

    public virtual ValueNode ConvertFrom(ValueNode source)
    {
        return Assign(source);
    }

    /// <summary>
    /// The tag, also read and written as GetTag, GetNativeId and GetName.
    /// </summary>
    public object Tag()
    {
        return tag;
    }

    public void Tag(object value)
    {
        tag = value;
    }

    public object GetTag()
    {
        return tag;
    }

    public void SetTag(object value)
    {
        tag = value;
    }

    public object GetNativeId()
    {
        return tag;
    }

    public void SetNativeId(object value)
    {
        tag = value;
    }

    public object GetName()
    {
        return tag;
    }

    public void SetName(object value)
    {
        tag = value;
    }
}
