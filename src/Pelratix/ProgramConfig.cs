/*
 * Holds a program's ID, name and six integer settings, with defaults set in the constructor, and
 * orders configs by Name so that lists of them can be sorted.
 */
using System;

namespace Pelratix
{
	public sealed class ProgramConfig : IComparable
	{
		public ProgramConfig()
		{
			this.ID = 0;
			this.SetWidth(0);
			this.SetHeight(0);
			// The default limit comes from SignalItem rather than a constant.
			this.SetLimit(SignalItem.GetDefaultLimit());
			this.SetPriority(15);
			this.SetThreshold(5);
			this.SetCapacity(10);
		}

		internal static int MaxByte()
		{
			// 255 is the largest value a byte can hold.
			return 255;
		}

		public int ID { get; set; }

		public string Name { get; set; }

		internal int GetWidth()
		{
			return this.width;
		}

		internal void SetWidth(int value)
		{
			this.width = value;
		}

		internal int GetHeight()
		{
			return this.height;
		}

		internal void SetHeight(int value)
		{
			this.height = value;
		}

		internal int GetLimit()
		{
			return this.limit;
		}

		internal void SetLimit(int value)
		{
			this.limit = value;
		}

		internal int GetPriority()
		{
			return this.priority;
		}

		internal void SetPriority(int value)
		{
			this.priority = value;
		}

		internal int GetThreshold()
		{
			return this.threshold;
		}

		internal void SetThreshold(int value)
		{
			this.threshold = value;
		}

		internal int GetCapacity()
		{
			return this.capacity;
		}

		internal void SetCapacity(int value)
		{
			this.capacity = value;
		}

		public int CompareTo(object obj)
		{
			ProgramConfig other = obj as ProgramConfig;
			if (other == null)
			{
				// Returning 1 ranks this config above null or any object that is not a
				// ProgramConfig.
				return 1;
			}
			// string.CompareTo compares using the current culture.
			return this.Name.CompareTo(other.Name);
		}

		private int width;

		private int height;

		private int limit;

		private int priority;

		private int threshold;

		private int capacity;
	}
}
