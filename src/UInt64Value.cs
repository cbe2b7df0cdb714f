/// <summary>
/// Holds one ulong as a ValueNode. It is filled from boxed numbers through Value, or from another
/// node through ConvertFrom, which also copies that node's tag and returns the node itself. Clone
/// copies both the number and the tag.
/// </summary>
internal sealed class UInt64Value : ValueNode
{
    ulong ulongValue;

    public ulong GetValue()
    {
        return ulongValue;
    }

    public void SetValue(ulong value)
    {
        ulongValue = value;
    }

    public override object Value
    {
        get
        {
            return GetValue();
        }
        set
        {
            // Known boxed types are unboxed to their exact type and then cast. In an unchecked
            // context a negative short, int or long wraps, so -1 becomes 18446744073709551615.
            if (value is short)
            {
                SetValue((ulong)(short)value);
            }
            else
            {
                if (value is int)
                {
                    SetValue((ulong)(int)value);
                }
                else
                {
                    if (value is long)
                    {
                        SetValue((ulong)(long)value);
                    }
                    else
                    {
                        // Float and double are truncated toward zero, so 2.9 becomes 2.
                        if (value is float)
                        {
                            SetValue((ulong)(float)value);
                        }
                        else
                        {
                            if (value is double)
                            {
                                SetValue((ulong)(double)value);
                            }
                            else
                            {
                                // Other types, including a boxed ulong, uint or ushort, go to
                                // Convert.ToUInt64. It throws OverflowException for negative or
                                // too large values.
                                SetValue(System.Convert.ToUInt64(value));
                            }
                        }
                    }
                }
            }
        }
    }

    public override ValueNode Clone()
    {
        UInt64Value copy = new UInt64Value();
        copy.SetValue(ulongValue);
        copy.Tag(Tag());
        return copy;
    }

    public override ItemKind Kind
    {
        get
        {
            // Fixed; ConvertFrom reads a UInt64Value source in its UInt64 case.
            return ItemKind.UInt64;
        }
    }

    public override ValueNode ConvertFrom(ValueNode source)
    {
        Tag(source.Tag());
        // Each case casts the source to the node type it names and converts its value. A source of
        // another runtime type throws InvalidCastException. An unlisted kind throws
        // ArgumentOutOfRangeException after the tag is already copied.
        switch (source.Kind)
        {
            case ItemKind.Boolean:
                SetValue((ulong)System.Convert.ToByte(((BoolNode)source).ReadValue()));
                break;
            case ItemKind.Byte:
                SetValue((ulong)((ByteValue)source).GetValue());
                break;
            case ItemKind.SByte:
                SetValue((ulong)((Int32Value)source).ReadValue());
                break;
            case ItemKind.Int16:
                SetValue((ulong)((Int16Value)source).ReadValue());
                break;
            case ItemKind.Int32:
                SetValue((ulong)((Int64Value)source).ReadValue());
                break;
            case ItemKind.Char:
                SetValue((ulong)((DoubleNode)source).ReadValue());
                break;
            case ItemKind.SChar:
                SetValue((ulong)((FloatNode)source).ReadValue());
                break;
            case ItemKind.UInt16:
                SetValue((ulong)((LongValue)source).ReadValue());
                break;
            case ItemKind.UInt64:
                SetValue(((UInt64Value)source).GetValue());
                break;
            // The Single and Double cases use Convert.ToUInt64, which range-checks. Most other
            // cases use plain casts.
            case ItemKind.Single:
                SetValue(System.Convert.ToUInt64((object)((BooleanValue)source).ReadValue()));
                break;
            case ItemKind.Double:
                SetValue(System.Convert.ToUInt64(((DecimalValue)source).ReadValue()));
                break;
            case ItemKind.IntPtr:
                SetValue((ulong)(long)(System.IntPtr)((IntPtrValue)source).ReadValue());
                break;
            case ItemKind.UIntPtr:
                SetValue((ulong)(System.UIntPtr)((NativeIntValue)source).Address());
                break;
            case ItemKind.UInt32:
                SetValue((ulong)((UShortValue)source).GetUShortValue());
                break;
            case ItemKind.Int64:
                SetValue((ulong)((UIntPtrValue)source).ReadValue());
                break;
            default:
                throw new System.ArgumentOutOfRangeException();
        }
        // Returns this node, overwritten in place.
        return this;
    }
}
