/// <summary>
/// The base of the nodes that hold one plain value; a clone carries the value and the tag.
/// </summary>
internal abstract class ValueHolder<T> : ValueNode
{
    /// <summary>
    /// The held value; it stays default(T) until Value is set, so a new Int32Value reads 0 and a
    /// new DecimalValue reads null.
    /// </summary>
    private T value;

    public T GetValue()
    {
        return value;
    }

    /// <summary>
    /// The setter unboxes to exactly T, so the boxed type must match: setting Value = 5 (a boxed
    /// int) on an Int64Value throws InvalidCastException and needs 5L, and null on any value-type
    /// holder throws. DecimalValue, whose T is object, takes any object.
    /// </summary>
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

    /// <summary>
    /// MemberwiseClone makes a shallow copy of the value field and the base tag field; a
    /// DecimalValue copy shares the same referenced object as its source.
    /// </summary>
    public override ValueNode Clone()
    {
        return (ValueNode)MemberwiseClone();
    }
}

/// <summary>
/// BoolNode and BooleanValue both hold a bool and differ only in the kind they report.
/// </summary>
internal sealed class BoolNode : ValueHolder<bool>
{
    public override ItemKind Kind
    {
        get
        {
            return ItemKind.BoolNode;
        }
    }

    public bool ReadValue()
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

    public int ReadValue()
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

    public short ReadValue()
    {
        return GetValue();
    }

    public short GetShortValue()
    {
        return GetValue();
    }
}

/// <summary>
/// Int64Value and LongValue both hold a long and differ only in their kind and LongValue's extra
/// getter.
/// </summary>
internal sealed class Int64Value : ValueHolder<long>
{
    public override ItemKind Kind
    {
        get
        {
            return ItemKind.Int64Value;
        }
    }

    public long ReadValue()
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

    public long ReadValue()
    {
        return GetValue();
    }

    public long GetLongValue()
    {
        return GetValue();
    }
}

/// <summary>
/// Holds a pointer-sized unsigned value; GetPointer returns the same value as ReadValue.
/// </summary>
internal sealed class UIntPtrValue : ValueHolder<System.UIntPtr>
{
    public override ItemKind Kind
    {
        get
        {
            return ItemKind.UIntPtrValue;
        }
    }

    public System.UIntPtr ReadValue()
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

    public bool ReadValue()
    {
        return GetValue();
    }

    public bool GetBoolValue()
    {
        return GetValue();
    }
}

/// <summary>
/// Holds an object rather than a decimal, so ReadValue and GetRawValue return whatever was stored,
/// boxed or not.
/// </summary>
internal sealed class DecimalValue : ValueHolder<object>
{
    public override ItemKind Kind
    {
        get
        {
            return ItemKind.DecimalValue;
        }
    }

    public object ReadValue()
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

    public System.IntPtr ReadValue()
    {
        return GetValue();
    }
}

/// <summary>
/// The second getter on this and the following classes returns the same stored value as ReadValue.
/// </summary>
internal sealed class FloatNode : ValueHolder<float>
{
    public override ItemKind Kind
    {
        get
        {
            return ItemKind.FloatNode;
        }
    }

    public float ReadValue()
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

    public double ReadValue()
    {
        return GetValue();
    }

    public double GetDoubleValue()
    {
        return GetValue();
    }
}
