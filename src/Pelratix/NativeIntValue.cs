/*
 * Holds an unsigned native-size integer as a ValueNode and converts other numeric nodes into it.
 * Assign copies the source's name and then switches on its kind. Integer kinds are cast to
 * UIntPtr, Float and Double pass through ulong, and Boolean becomes 0 or 1. Char, Object,
 * DateTime, Array, Reference and any unlisted kind throw ArgumentOutOfRangeException. Clone copies
 * the address and the name into a new node.
 */
using System;

namespace Pelratix
{
	internal sealed class NativeIntValue : ValueNode
	{
		public nuint Address()
		{
			return this.address;
		}

		public void Address(nuint value)
		{
			this.address = value;
		}

		public override ValueNode Clone()
		{
			NativeIntValue copy = new NativeIntValue();
			copy.Address(this.address);
			copy.SetName(this.GetName());
			return copy;
		}

		public override object Value
		{
			get
			{
				return this.Address();
			}
			set
			{
				// Unboxing needs a boxed nuint; a boxed value of any other type throws
				// InvalidCastException.
				this.Address((nuint)value);
			}
		}

		public override ItemKind Kind
		{
			get
			{
				return ItemKind.UIntPtr;
			}
		}

		public override ValueNode Assign(ValueNode source)
		{
			// The name is set before the switch, so it changes even when the kind is rejected.
			this.SetName(source.GetName());
			switch (source.Kind)
			{
			case ItemKind.UIntPtr:
				this.Address(((NativeIntValue)source).Address());
				break;
			case ItemKind.Int32:
				this.Address((UIntPtr)(uint)((ByteValue)source).GetValue());
				break;
			case ItemKind.Int16:
				this.Address((UIntPtr)(ulong)((Int16Value)source).GetShortValue());
				break;
			case ItemKind.UInt16:
				this.Address((UIntPtr)(uint)((UShortValue)source).GetUShortValue());
				break;
			case ItemKind.IntPtr:
				this.Address((UIntPtr)((UIntPtrValue)source).GetPointer());
				break;
			case ItemKind.Int64:
				this.Address((UIntPtr)(ulong)((LongValue)source).GetLongValue());
				break;
			case ItemKind.UInt64:
				this.Address((UIntPtr)((UInt64Value)source).GetValue());
				break;
			case ItemKind.Decimal:
				this.Address((nuint)((DecimalValue)source).GetRawValue());
				break;
			case ItemKind.Float:
				// Casting a floating-point value to ulong drops the fraction, so 3.9 becomes 3.
				this.Address((UIntPtr)(ulong)((FloatNode)source).GetFloatValue());
				break;
			case ItemKind.Double:
				this.Address((UIntPtr)(ulong)((DoubleNode)source).GetDoubleValue());
				break;
			case ItemKind.Boolean:
				// Convert.ToUInt64 turns true into 1 and false into 0.
				this.Address(new UIntPtr(Convert.ToUInt64(((BooleanValue)source).GetBoolValue())));
				break;
			case ItemKind.Char:
			case ItemKind.Object:
			case ItemKind.DateTime:
			case ItemKind.Array:
			case ItemKind.Reference:
				throw new ArgumentOutOfRangeException();
			default:
				throw new ArgumentOutOfRangeException();
			}
			return this;
		}

		private nuint address;
	}
}
