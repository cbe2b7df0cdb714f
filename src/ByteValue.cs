/// <summary>
/// Holds one byte as a ValueNode and fills it from other values. The Value property takes boxed
/// numbers of any width and narrows them. ConvertFrom reads a number out of another node, chosen by
/// that node's Kind, and also copies its tag. Both paths write only through SetValue. ConvertFrom
/// returns the node itself, so a call can be chained.
/// </summary>
internal sealed class ByteValue : ValueNode
{
    /// <summary>
    /// The only state besides the tag kept by the base node; it is zero until set.
    /// </summary>
    byte byteValue;

    public byte GetValue()
    {
        return byteValue;
    }

    public void SetValue(byte value)
    {
        byteValue = value;
    }

    /// <summary>
    /// The copy carries both the byte and the tag, so it keeps the same state as
    /// the original and not only the number.
    /// </summary>
    public override ValueNode Clone()
    {
        ByteValue copy = new ByteValue();
        copy.SetValue(byteValue);
        copy.Tag(Tag());
        return copy;
    }

    public override object Value
    {
        get
        {
            return GetValue();
        }
        set
        {
            // Each known boxed type must be unboxed to its exact type before the cast to byte,
            // because unboxing an int straight to byte throws InvalidCastException. In an
            // unchecked context the cast keeps only the low 8 bits, so an int of 300 is stored as
            // 44.
            if (value is short)
            {
                SetValue((byte)(short)value);
            }
            else
            {
                if (value is int)
                {
                    SetValue((byte)(int)value);
                }
                else
                {
                    if (value is long)
                    {
                        SetValue((byte)(long)value);
                    }
                    else
                    {
                        if (value is ushort)
                        {
                            SetValue((byte)(ushort)value);
                        }
                        else
                        {
                            if (value is uint)
                            {
                                SetValue((byte)(uint)value);
                            }
                            else
                            {
                                if (value is ulong)
                                {
                                    SetValue((byte)(ulong)value);
                                }
                                else
                                {
                                    // Floating values are truncated toward zero, so 7.9 becomes 7.
                                    // In an unchecked context, values outside 0 to 255 throw no
                                    // exception here.
                                    if (value is float)
                                    {
                                        SetValue((byte)(float)value);
                                    }
                                    else
                                    {
                                        if (value is double)
                                        {
                                            SetValue((byte)(double)value);
                                        }
                                        else
                                        {
                                            // Anything else, such as a boxed byte, sbyte, decimal
                                            // or string, goes to Convert.ToByte. It checks the
                                            // range and throws OverflowException rather than
                                            // wrapping.
                                            SetValue(System.Convert.ToByte(value));
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
    }

    public override ItemKind Kind
    {
        get
        {
            // Fixed, so ConvertFrom meets a ByteValue source in its Byte case.
            return ItemKind.Byte;
        }
    }

    /// <summary>
    /// The tag is taken from the source before the switch, so it is copied even when the
    /// switch then throws for an unknown kind.
    /// </summary>
    public override ValueNode ConvertFrom(ValueNode source)
    {
        Tag(source.Tag());
        // The case picks which concrete node type the source is cast to. A source whose runtime
        // type does not match its case fails with InvalidCastException before anything is stored.
        switch (source.Kind)
        {
            case ItemKind.Boolean:
                // The Boolean, Single and Double cases go through Convert.ToByte, which
                // range-checks. The other cases use plain casts that drop the high bits.
                SetValue(System.Convert.ToByte(((BoolNode)source).ReadValue()));
                break;
            case ItemKind.Byte:
                SetValue(((ByteValue)source).GetValue());
                break;
            case ItemKind.SByte:
                SetValue((byte)((Int32Value)source).ReadValue());
                break;
            case ItemKind.Int16:
                SetValue((byte)((Int16Value)source).ReadValue());
                break;
            case ItemKind.UInt16:
                SetValue((byte)((LongValue)source).ReadValue());
                break;
            case ItemKind.Int32:
                SetValue((byte)((Int64Value)source).ReadValue());
                break;
            case ItemKind.Single:
                SetValue(System.Convert.ToByte((object)((BooleanValue)source).ReadValue()));
                break;
            case ItemKind.Char:
                SetValue((byte)((DoubleNode)source).ReadValue());
                break;
            case ItemKind.SChar:
                SetValue((byte)((FloatNode)source).ReadValue());
                break;
            case ItemKind.IntPtr:
                SetValue((byte)(int)(System.IntPtr)((IntPtrValue)source).ReadValue());
                break;
            case ItemKind.UIntPtr:
                SetValue((byte)(uint)(System.UIntPtr)((NativeIntValue)source).Address());
                break;
            case ItemKind.UInt32:
                SetValue((byte)((UShortValue)source).GetUShortValue());
                break;
            case ItemKind.Int64:
                SetValue((byte)((UIntPtrValue)source).ReadValue());
                break;
            case ItemKind.UInt64:
                SetValue((byte)((UInt64Value)source).GetValue());
                break;
            case ItemKind.Double:
                SetValue(System.Convert.ToByte(((DecimalValue)source).ReadValue()));
                break;
            default:
                throw new System.ArgumentOutOfRangeException();
        }
        // Returns the same node it was called on, now overwritten, not a new one.
        return this;
    }
}
