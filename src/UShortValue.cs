/*
 * Holds one 16-bit unsigned number as a ValueNode and reports ItemKind.UShortValue. Values come in
 * through the Value setter, which accepts any boxed number, or through CopyFrom, which reads
 * another node by its Kind. Both paths narrow the input to ushort. Clone and CopyFrom carry the
 * tag along with the number.
 */
using System;

// ReSharper disable once CheckNamespace
internal sealed class UShortValue : ValueNode {
    private ushort ushortValue;

    public ushort GetUShortValue() {
        return ushortValue;
    }

    public void SetUShortValue(
        ushort value) {
        ushortValue = value;
    }

    public override object Value {
        get {
            return

                GetUShortValue();
        }
        // In the listed cases, explicit casts keep the low 16 bits of an integer in an unchecked
        // context, so int 70000 stores 4464 and int -1 stores 65535. Float and double values are
        // truncated toward zero first.
        set {
            // check value type

            switch (value) {
                case short shortValue:
                    SetUShortValue((ushort) shortValue);
                    break;
                case int intValue:
                    SetUShortValue((ushort) intValue);
                    break;
                case long longValue:
                    SetUShortValue((ushort) longValue);
                    break;
                case uint uintValue:
                    SetUShortValue((ushort) uintValue);
                    break;
                case ulong ulongValue:
                    SetUShortValue((ushort) ulongValue);
                    break;
                case float floatValue:
                    SetUShortValue((ushort) floatValue);
                    break;
                case double doubleValue:
                    SetUShortValue((ushort) doubleValue);
                    break;
                // Other types, such as byte, ushort, decimal or string, go through
                // Convert.ToUInt16. It throws OverflowException outside 0 to 65535 instead of
                // wrapping, rounds halves to even (2.5 becomes 2), and turns null into 0.
                default:
                    SetUShortValue(Convert.ToUInt16(value));
                    break;
            }
        }
    }

    /// <summary>
    /// The copy gets the same number and the tag returned by GetTag.
    /// </summary>
    public override ValueNode
        Clone() {
        var copy = new UShortValue();
        copy.SetUShortValue(ushortValue);
        copy.SetTag(GetTag());
        return copy;
    }

    public override ItemKind Kind {
        get {
            return ItemKind.UShortValue;
        }
    }

    public override ValueNode CopyFrom(
        ValueNode source) {
        // The tag is set before the kind is examined, so an unsupported kind throws
        // ArgumentOutOfRangeException after the tag has already been replaced.
        SetTag(source.GetTag());

        switch (source.Kind) {
            // Convert.ToByte maps true to 1 and false to 0.
            case ItemKind.BoolNode:
                SetUShortValue(Convert.ToByte(((BoolNode) source).GetValue()));
                break;
            case ItemKind.ByteValue:
                SetUShortValue((ushort) ((ByteValue) source).GetValue());
                break;
            case ItemKind.Int32Value:
                SetUShortValue((ushort) ((Int32Value) source).GetValue());
                break;
            case ItemKind.Int16Value:
                SetUShortValue((ushort) ((Int16Value) source).GetValue());
                break;
            case ItemKind.Int64Value:
                SetUShortValue((ushort) ((Int64Value) source).GetValue());
                break;
            case ItemKind.UShortValue:
                SetUShortValue(((UShortValue) source).GetUShortValue());
                break;
            case ItemKind.UIntPtrValue:
                SetUShortValue((ushort) ((UIntPtrValue) source).GetValue());
                break;
            case ItemKind.LongValue:
                SetUShortValue((ushort) ((LongValue) source).GetValue());
                break;
            case ItemKind.UInt64Value:
                SetUShortValue((ushort) ((UInt64Value) source).GetValue());
                break;
            case ItemKind.BooleanValue:
                SetUShortValue(Convert.ToUInt16(((BooleanValue) source).GetValue()));
                break;
            // Unlike the casts, Convert.ToUInt16 rounds a decimal to the nearest integer, with
            // halves going to even, and throws OverflowException outside 0 to 65535.
            case ItemKind.DecimalValue:
                SetUShortValue(Convert.ToUInt16(((DecimalValue) source).GetValue()));
                break;
            case ItemKind.IntPtrValue:
                // The value is narrowed in two steps, first to int and then to ushort, so the
                // stored number is the low 16 bits of that int.
                SetUShortValue((ushort) (int) ((IntPtrValue) source).GetValue());
                break;
            case ItemKind.NativeIntValue:
                SetUShortValue((ushort) (uint) ((NativeIntValue) source).Address());
                break;
            case ItemKind.FloatNode:
                SetUShortValue((ushort) ((FloatNode) source).GetValue());
                break;
            case ItemKind.DoubleNode:
                SetUShortValue((ushort) ((DoubleNode) source).GetValue());
                break;
            // Any kind without a case here throws; for handled kinds the method returns this node
            // so calls can be chained.
            default:
                throw new ArgumentOutOfRangeException();
        }

        return this;
    }
};
