using System;
using System.Collections.Generic;

namespace Pelratix.App.BaseClass.Datas
{
    /// <summary>
    /// An RX group: an ID, a name unique in its PageCollection, and the contact ids it holds. RX
    /// groups sort by name.
    /// </summary>
    public sealed class ChannelOption : IComparable
    {
        private PageCollection owner;

        private readonly List<int> members = new List<int>();

        public int ID { get; set; }

        public string Name { get; set; }

        /// <summary>
        /// The id that stands for no RX group.
        /// </summary>
        public static int GetNoneId()
        {
            return 65535;
        }

        public void SetOwner(PageCollection value)
        {
            owner = value;
        }

        public int GetCount()
        {
            return members.Count;
        }

        public int this[int index]
        {
            get
            {
                return members[index];
            }
        }

        /// <summary>
        /// Adds a contact id; the file import and PayloadReader fill the list this way.
        /// </summary>
        public void AddMember(int id)
        {
            members.Add(id);
        }

        public bool ContainsMember(int id)
        {
            return members.Contains(id);
        }

        /// <summary>
        /// Removes every occurrence of a contact id; the RX group panel unticks members this way.
        /// </summary>
        public void RemoveMember(int id)
        {
            members.RemoveAll(member => member == id);
        }

        /// <summary>
        /// Refuses a name another RX group of the same collection has.
        /// </summary>
        public bool TrySetName(string name)
        {
            if (owner != null && owner.ContainsName(name))
            {
                return false;
            }
            Name = name;
            return true;
        }

        public int CompareTo(object obj)
        {
            ChannelOption other = obj as ChannelOption;
            if (other == null)
            {
                return 1;
            }
            return Name.CompareTo(other.Name);
        }
    }
}
