using System;

namespace Pelratix
{
	/// <summary>
	/// One line of a language file: a code, '=', then the text. A line without a whole number before
	/// the first '=' is not valid. Records sort by ascending code.
	/// </summary>
	internal sealed class LookupRecord : IComparable<LookupRecord>
	{
		public LookupRecord(string line)
		{
			int separator = line == null ? -1 : line.IndexOf('=');
			this.valid = separator > 0 && int.TryParse(line.Substring(0, separator), out this.code);
			if (this.valid)
			{
				this.text = line.Substring(separator + 1);
			}
		}

		public bool IsValid()
		{
			return this.valid;
		}

		public int GetCode()
		{
			return this.code;
		}

		public string GetText()
		{
			return this.text;
		}

		public int CompareTo(LookupRecord other)
		{
			return this.code.CompareTo(other.code);
		}

		private readonly bool valid;

		private readonly int code;

		private readonly string text;
	}
}
