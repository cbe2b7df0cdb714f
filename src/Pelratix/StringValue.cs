/*
 * Wraps a string as a ValueNode. Assign copies the source's name first, accepts only String and
 * Decimal sources, and throws ArgumentOutOfRangeException for any other kind; Clone copies the
 * text and the name.
 */
using System;

namespace Pelratix
{
	internal sealed class StringValue : ValueNode
	{
		public string GetText()
		{
			return this.text;
		}

		public void SetText(string value)
		{
			this.text = value;
		}

		public override object Value
		{
			get
			{
				return this.GetText();
			}
			set
			{
				// A null value passes the cast and is stored as null text.
				this.SetText((string)value);
			}
		}

		public override ItemKind Kind
		{
			get
			{
				return ItemKind.String;
			}
		}

		public override ValueNode Assign(ValueNode source)
		{
			this.SetName(source.GetName());
			ItemKind kind = source.Kind;
			if (kind == ItemKind.String)
			{
				this.SetText(((StringValue)source).GetText());
				return this;
			}
			if (kind == ItemKind.Decimal)
			{
				this.SetText((string)((DecimalValue)source).GetRawValue());
				return this;
			}
			throw new ArgumentOutOfRangeException();
		}

		public override ValueNode Clone()
		{
			StringValue copy = new StringValue();
			copy.SetText(this.text);
			copy.SetName(this.GetName());
			return copy;
		}

		private string text;
	}
}
