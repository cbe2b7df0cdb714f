/// <summary>
/// The base of the nodes that hold one plain value; a clone carries the value and the tag.
/// </summary>
internal abstract class ValueHolder<T> : ValueNode
{
    private T value;

    public T GetValue()
    {
        return value;
    }

    public override object Value
    {
        get
        {
            return value;
        }
        set
        {
            this.value = (T)value;
        }
    }

    public override ValueNode Clone()
    {
        return (ValueNode)MemberwiseClone();
    }
}

internal sealed class BoolNode : ValueHolder<bool>
{
    public override ItemKind Kind
    {
        get
        {
            return ItemKind.BoolNode;
        }
    }

    public bool aoy()
    {
        return GetValue();
    }
}

internal sealed class Int32Value : ValueHolder<int>
{
    public override ItemKind Kind
    {
        get
        {
            return ItemKind.Int32Value;
        }
    }

    public int wr()
    {
        return GetValue();
    }
}

internal sealed class Int16Value : ValueHolder<short>
{
    public override ItemKind Kind
    {
        get
        {
            return ItemKind.Int16Value;
        }
    }

    public short apa()
    {
        return GetValue();
    }

    public short GetShortValue()
    {
        return GetValue();
    }
}

internal sealed class Int64Value : ValueHolder<long>
{
    public override ItemKind Kind
    {
        get
        {
            return ItemKind.Int64Value;
        }
    }

    public long bak()
    {
        return GetValue();
    }
}

internal sealed class LongValue : ValueHolder<long>
{
    public override ItemKind Kind
    {
        get
        {
            return ItemKind.LongValue;
        }
    }

    public long bnn()
    {
        return GetValue();
    }

    public long GetLongValue()
    {
        return GetValue();
    }
}

internal sealed class UIntPtrValue : ValueHolder<System.UIntPtr>
{
    public override ItemKind Kind
    {
        get
        {
            return ItemKind.UIntPtrValue;
        }
    }

    public System.UIntPtr cdj()
    {
        return GetValue();
    }

    public System.UIntPtr GetPointer()
    {
        return GetValue();
    }
}

internal sealed class BooleanValue : ValueHolder<bool>
{
    public override ItemKind Kind
    {
        get
        {
            return ItemKind.BooleanValue;
        }
    }

    public bool bai()
    {
        return GetValue();
    }

    public bool GetBoolValue()
    {
        return GetValue();
    }
}

internal sealed class DecimalValue : ValueHolder<object>
{
    public override ItemKind Kind
    {
        get
        {
            return ItemKind.DecimalValue;
        }
    }

    public object cdm()
    {
        return GetValue();
    }

    public object GetRawValue()
    {
        return GetValue();
    }
}

internal sealed class IntPtrValue : ValueHolder<System.IntPtr>
{
    public override ItemKind Kind
    {
        get
        {
            return ItemKind.IntPtrValue;
        }
    }

    public System.IntPtr apd()
    {
        return GetValue();
    }
}

internal sealed class FloatNode : ValueHolder<float>
{
    public override ItemKind Kind
    {
        get
        {
            return ItemKind.FloatNode;
        }
    }

    public float cdh()
    {
        return GetValue();
    }

    public float GetFloatValue()
    {
        return GetValue();
    }
}

internal sealed class DoubleNode : ValueHolder<double>
{
    public override ItemKind Kind
    {
        get
        {
            return ItemKind.DoubleNode;
        }
    }

    public double bza()
    {
        return GetValue();
    }

    public double GetDoubleValue()
    {
        return GetValue();
    }
}
