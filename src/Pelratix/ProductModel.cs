/*
 * Describes one product by name and two codes, plus an array of Dimensions entries fixed at
 * construction. FindEntry and HasEntry scan the entries in order and stop at the first one whose
 * Matches accepts both integers; FindEntry returns that entry or null, and HasEntry reports
 * whether one exists.
 */
namespace Pelratix
{
	public sealed class ProductModel
	{
		public ProductModel(string productName, string modelCode, string productCode, Dimensions[] entries)
		{
			this.ProductName = productName;
			this.ModelCode = modelCode;
			this.ProductCode = productCode;
			this.SetEntries(entries);
		}

		public string ProductName
		{
			get
			{
				return this.productName;
			}
			// The setters are private, so name and codes cannot change after construction.
			private set
			{
				this.productName = value;
			}
		}

		public string ModelCode
		{
			get
			{
				return this.modelCode;
			}
			private set
			{
				this.modelCode = value;
			}
		}

		public string ProductCode
		{
			get
			{
				return this.productCode;
			}
			private set
			{
				this.productCode = value;
			}
		}

		internal Dimensions[] GetEntries()
		{
			// Returns the stored array itself, so changes a caller makes to its elements are seen
			// here.
			return this.entries;
		}

		private void SetEntries(Dimensions[] value)
		{
			this.entries = value;
		}

		public Dimensions FindEntry(int first, int second)
		{
			int index = 0;
			while (index < this.GetEntries().Length && !this.GetEntries()[index].Matches(first, second))
			{
				index++;
			}
			// index equals Length only when no entry matched.
			if (index < this.GetEntries().Length)
			{
				return this.GetEntries()[index];
			}
			return null;
		}

		internal bool HasEntry(int first, int second)
		{
			int index = 0;
			while (index < this.GetEntries().Length && !this.GetEntries()[index].Matches(first, second))
			{
				index++;
			}
			return index < this.GetEntries().Length;
		}

		public override string ToString()
		{
			return this.ProductName;
		}

		private string productName;

		private string modelCode;

		private string productCode;

		private Dimensions[] entries;
	}
}
