/*
 * Integer value node whose CopyFrom accepts only another integer node and whose Clone returns a
 * new node with the same value and native id.
 */
using System;

internal sealed class IntegerItem : UnsupportedValue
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

    public override ItemKind GetKind()
    {
        return ItemKind.Integer;
    }

    public override ValueNode CopyFrom(ValueNode source)
    {
        // The native id is copied before the kind check, so a non-integer source still overwrites
        // it before the exception.
        SetNativeId(source.GetNativeId());
        if (source.GetKind() == ItemKind.Integer)
            SetValue(((IntegerItem)source).GetValue());
        else
            throw new ArgumentOutOfRangeException();
        return this;
    }

    public override ValueNode Clone()
    {
        var copy = new IntegerItem();
        copy.SetValue(value);
        copy.SetNativeId(GetNativeId());
        return copy;
    }
}
