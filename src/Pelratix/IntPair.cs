/*
 * Holds two integers behind paired getter and setter overloads; GetPrimaryValue, SetFirstValue,
 * GetSecondaryValue and SetSecondValue forward to the same two fields, so both styles of access
 * read and write the same state.
 */
namespace Pelratix
{
	public sealed class IntPair
	{
		public int First()
		{
			return this.first;
		}

		public void First(int value)
		{
			this.first = value;
		}

		public int Second()
		{
			return this.second;
		}

		public void Second(int value)
		{
			this.second = value;
		}

		public int GetPrimaryValue()
		{
			return this.First();
		}

		public void SetFirstValue(int value)
		{
			this.First(value);
		}

		public int GetSecondaryValue()
		{
			return this.Second();
		}

		public void SetSecondValue(int value)
		{
			this.Second(value);
		}

		private int first;

		private int second;
	}
}
