using System.Collections;
using System.Collections.Generic;

namespace Pelratix.App.BaseClass.Datas
{
    /// <summary>
    /// The scan lists: a bounded list of ItemRecord with unique IDs and names, each holding at most
    /// GetMemberLimit() members.
    /// </summary>
    public sealed class Category : CollectionBase
    {
        private readonly int capacity;

        private readonly int memberLimit;

        public Category(int capacity, int memberLimit)
        {
            this.capacity = capacity;
            this.memberLimit = memberLimit;
        }

        /// <summary>
        /// The most members a scan list holds.
        /// </summary>
        public int GetMemberLimit()
        {
            return memberLimit;
        }

        /// <summary>
        /// Whether a scan list has the name.
        /// </summary>
        public bool ContainsName(string name)
        {
            return Find(name) != null;
        }

        public bool CanAdd()
        {
            return Count < capacity;
        }

        public ItemRecord Find(string name)
        {
            foreach (ItemRecord record in InnerList)
            {
                if (record.Name == name)
                {
                    return record;
                }
            }
            return null;
        }

        public ItemRecord FindRecord(int id)
        {
            foreach (ItemRecord record in InnerList)
            {
                if (record.ID == id)
                {
                    return record;
                }
            }
            return null;
        }

        /// <summary>
        /// Refused when full. A taken ID is replaced by the lowest free one; an empty or taken name
        /// by the lowest free number.
        /// </summary>
        public bool Add(ItemRecord record)
        {
            if (record == null || !CanAdd())
            {
                return false;
            }
            record.ID = SignalingSystemData.FreeId(record.ID, id => FindRecord(id) != null, capacity);
            record.Name = SignalingSystemData.FreeName(record.Name, record.ID, ContainsName, capacity);
            record.SetCategory(this);
            InnerList.Add(record);
            return true;
        }

        public bool AddRecord(ItemRecord record)
        {
            return Add(record);
        }

        public void Remove(ItemRecord record)
        {
            InnerList.Remove(record);
        }

        /// <summary>
        /// Sorts by name (ItemRecord's own order).
        /// </summary>
        public void Sort()
        {
            InnerList.Sort();
        }

        public List<ItemRecord> GetItems()
        {
            List<ItemRecord> items = new List<ItemRecord>();
            foreach (ItemRecord record in InnerList)
            {
                items.Add(record);
            }
            return items;
        }

        public List<ItemRecord> GetItemRecords()
        {
            return GetItems();
        }
    }
}
