/*
 * Holds one MDC entry as a plain record: an ID, a name and fourteen private values, thirteen of
 * them int and field12 a decimal, each read and written only through its own GetFieldNN and
 * SetFieldNN pair. No setter checks or clamps, so every value reads back exactly as it was stored.
 * The IComparable implementation lets a list of entries be sorted by name with List.Sort or
 * Array.Sort, and GetNoneId supplies a fixed ID for callers to use as the no-entry value.
 */
using System;

namespace Pelratix.App.BaseClass.Datas
{
    /// <summary>
    /// An MDC signaling entry: an ID, a name unique in the signaling system, and its values. The
    /// reader's SetFieldNN sets the value the writer's GetFieldNN writes under the same element;
    /// the fields stand in the order the writer writes them. Entries sort by name.
    /// </summary>
    public sealed class MdcEntry : IComparable
    {
        /// <summary>
        /// Every value field starts at 0, or 0m for field12, until its setter runs. The numbers in
        /// the names run from 04 to 17 and are not in declaration order.
        /// </summary>
        private int field13;

        private int field11;

        private int field10;

        private int field09;

        private decimal field12;

        private int field07;

        private int field16;

        private int field04;

        private int field14;

        private int field17;

        private int field08;

        private int field05;

        private int field06;

        private int field15;

        public int ID { get; set; }

        /// <summary>
        /// Name starts null, and CompareTo calls Name.CompareTo on this entry, so an entry needs a
        /// name before it is sorted.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// The id that stands for no MDC entry.
        /// </summary>
        public static int GetNoneId()
        {
            // Returns the same constant on every call. Nothing in this class stops ID from being
            // set to it.
            return 65535;
        }

        public int GetField13()
        {
            return field13;
        }

        public int GetField11()
        {
            return field11;
        }

        public int GetField10()
        {
            return field10;
        }

        public int GetField09()
        {
            return field09;
        }

        public decimal GetField12()
        {
            return field12;
        }

        public int GetField07()
        {
            return field07;
        }

        public int GetField16()
        {
            return field16;
        }

        public int GetField04()
        {
            return field04;
        }

        public int GetField14()
        {
            return field14;
        }

        public int GetField17()
        {
            return field17;
        }

        public int GetField08()
        {
            return field08;
        }

        public int GetField05()
        {
            return field05;
        }

        public int GetField06()
        {
            return field06;
        }

        public int GetField15()
        {
            return field15;
        }

        public void SetField04(int value)
        {
            field04 = value;
        }

        public void SetField05(int value)
        {
            field05 = value;
        }

        public void SetField06(int value)
        {
            field06 = value;
        }

        public void SetField07(int value)
        {
            field07 = value;
        }

        public void SetField08(int value)
        {
            field08 = value;
        }

        public void SetField09(int value)
        {
            field09 = value;
        }

        public void SetField10(int value)
        {
            field10 = value;
        }

        public void SetField11(int value)
        {
            field11 = value;
        }

        public void SetField13(int value)
        {
            field13 = value;
        }

        public void SetField14(int value)
        {
            field14 = value;
        }

        public void SetField15(int value)
        {
            field15 = value;
        }

        public void SetField16(int value)
        {
            field16 = value;
        }

        public void SetField17(int value)
        {
            field17 = value;
        }

        /// <summary>
        /// field12 is the only value stored as decimal, so this setter and its getter take decimal
        /// where the others take int.
        /// </summary>
        public void SetField12(decimal value)
        {
            field12 = value;
        }

        public int CompareTo(object obj)
        {
            MdcEntry other = obj as MdcEntry;
            // A null argument, or an object of another type, makes this entry compare as greater.
            if (other == null)
            {
                return 1;
            }
            // string.CompareTo is culture-sensitive, so "alpha" sorts before "Beta" even though
            // ordinal order would put "Beta" first. An other.Name of null makes this entry compare
            // as greater.
            return Name.CompareTo(other.Name);
        }
    }
}
