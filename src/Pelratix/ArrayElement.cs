/*
 * Represents one slot of an Array as an ElementNode, found by a 64-bit index, and reads and writes
 * it through Array.GetValue and Array.SetValue. Assign and Clone copy the array reference, the
 * index, the container and the name, so both nodes then point at the same array object.
 */
using System;

namespace Pelratix
{
	internal sealed class ArrayElement : ElementNode
	{
		public Array GetArray()
		{
			return this.array;
		}

		public void SetArray(Array value)
		{
			this.array = value;
		}

		public long GetIndex()
		{
			return this.index;
		}

		public void SetIndex(long value)
		{
			this.index = value;
		}

		public override object ReadElement()
		{
			return this.array.GetValue(this.index);
		}

		public override void WriteElement(object value)
		{
			this.array.SetValue(value, this.index);
		}

		public override ItemKind Kind
		{
			get
			{
				return ItemKind.ArrayElement;
			}
		}

		public override ValueNode Assign(ValueNode source)
		{
			this.SetName(source.GetName());
			// The name is copied before the kind check, so a source of the wrong kind still
			// renames this node before the exception is thrown.
			if (source.Kind != ItemKind.ArrayElement)
			{
				throw new ArgumentOutOfRangeException();
			}
			ArrayElement element = (ArrayElement)source;
			this.SetArray(element.GetArray());
			this.SetIndex(element.GetIndex());
			this.SetContainer(element.GetContainer());
			return this;
		}

		public override ValueNode Clone()
		{
			ArrayElement copy = new ArrayElement();
			copy.SetArray(this.array);
			copy.SetIndex(this.index);
			copy.SetContainer(this.GetContainer());
			copy.SetName(this.GetName());
			return copy;
		}

		public override bool IsSameElement(ElementNode other)
		{
			ArrayElement element = (ArrayElement)other;
			// Array's == compares references, so a match needs the same index in the very same
			// array instance.
			return this.GetIndex() == element.GetIndex() && this.GetArray() == element.GetArray();
		}

		private Array array;

		private long index;
	}
}
