/// <summary>
/// Base answers to four type questions, all false, which subclasses can override.
/// </summary>
public class FeatureFlags : FieldVisibility
{
    public virtual bool IsArray()
    {
        return false;
    }

    public virtual bool IsInteger()
    {
        return false;
    }

    public virtual bool IsUnsigned()
    {
        return false;
    }

    public virtual bool IsCollection()
    {
        return false;
    }
}
