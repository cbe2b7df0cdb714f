/*
 * Keeps ChannelOption items in CollectionBase's inner list, up to a fixed capacity, with distinct
 * IDs and names when items enter through TryAdd. TryAdd swaps a taken ID for the lowest free one.
 * It swaps an empty or taken name for the lowest free number formatted with numberFormat, then
 * sets this collection as the item's owner. Because fewer than capacity items are present, a free
 * ID in 0..capacity-1 and a free name among 1..capacity always exist. Lookups scan the list in
 * order.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace Pelratix
{
	public sealed class PageCollection : CollectionBase
	{
		public PageCollection(string numberFormat, int capacity, int numberBase)
		{
			this.numberFormat = numberFormat;
			this.capacity = capacity;
			this.numberBase = numberBase;
			base.InnerList.Clear();
		}

		public bool HasRoom()
		{
			return base.InnerList != null && base.InnerList.Count < this.capacity;
		}

		internal int GetNumberBase()
		{
			return this.numberBase;
		}

		public bool TryAdd(ChannelOption option)
		{
			bool result;
			try
			{
				if (this.HasRoom())
				{
					int num = option.ID;
					string text = option.Name;
					if (this.ContainsId(num))
					{
						// At most capacity - 1 IDs are in use, so this loop always stops on a free
						// ID below capacity.
						for (num = 0; num < this.capacity; num++)
						{
							if (!this.ContainsId(num))
							{
								break;
							}
						}
					}
					if (string.IsNullOrEmpty(text))
					{
						// Default names are one-based: ID 0 is named by the number 1.
						text = (num + 1).ToString(this.numberFormat);
					}
					if (this.ContainsName(text))
					{
						int num3;
						// The numbering starts again at 1 whatever the ID is; if "1" and "2" are
						// taken, the name becomes "3" (after formatting).
						for (num3 = 1; num3 <= this.capacity; num3++)
						{
							text = num3.ToString(this.numberFormat);
							if (!this.ContainsName(text))
							{
								break;
							}
						}
					}
					option.ID = num;
					option.Name = text;
					option.SetOwner(this);
					base.InnerList.Add(option);
					result = true;
				}
				else
				{
					result = false;
				}
			}
			catch
			{
				result = false;
			}
			return result;
		}

		public bool ContainsName(string name)
		{
			foreach (object obj in base.InnerList)
			{
				ChannelOption option = (ChannelOption)obj;
				// string.Equals(string) is an ordinal, case-sensitive comparison.
				if (option.Name.Equals(name))
				{
					return true;
				}
			}
			return false;
		}

		public bool ContainsId(int id)
		{
			foreach (object obj in base.InnerList)
			{
				ChannelOption option = (ChannelOption)obj;
				if (option.ID.Equals(id))
				{
					return true;
				}
			}
			return false;
		}

		public ChannelOption FindByName(string name)
		{
			foreach (object obj in base.InnerList)
			{
				ChannelOption option = (ChannelOption)obj;
				if (option.Name.Equals(name))
				{
					return option;
				}
			}
			return null;
		}

		public ChannelOption FindById(int id)
		{
			foreach (object obj in base.InnerList)
			{
				ChannelOption option = (ChannelOption)obj;
				if (option.ID.Equals(id))
				{
					return option;
				}
			}
			return null;
		}

		public List<ChannelOption> GetAll()
		{
			List<ChannelOption> list = new List<ChannelOption>();
			foreach (object obj in base.InnerList)
			{
				ChannelOption item = (ChannelOption)obj;
				list.Add(item);
			}
			return list;
		}

		public void SortItems()
		{
			if (this.Count > 1)
			{
				// The order comes from the items' own IComparable implementation.
				base.InnerList.Sort();
			}
		}

		public void RemoveItem(ChannelOption option)
		{
			base.InnerList.Remove(option);
		}

		private string numberFormat;

		private int capacity;

		private int numberBase;
	}
}
