using System;

namespace Pelratix.App.BaseClass.Datas
{
    /// <summary>
    /// An MDC signaling entry: an ID, a name unique in the signaling system, and its values. The
    /// reader's SetFieldNN and SetValue set the value the writer's GetEntryValueNN writes under the
    /// same element. Entries sort by name.
    /// </summary>
    public sealed class MdcEntry : IComparable
    {
        private int entryValue01;

        private int entryValue02;

        private int entryValue03;

        private int entryValue04;

        private decimal entryValue05;

        private int entryValue06;

        private int entryValue07;

        private int entryValue08;

        private int entryValue09;

        private int entryValue10;

        private int entryValue11;

        private int entryValue12;

        private int entryValue13;

        private int entryValue14;

        public int ID { get; set; }

        public string Name { get; set; }

        /// <summary>
        /// The id that stands for no MDC entry.
        /// </summary>
        public static int GetNoneId()
        {
            return 65535;
        }

        public int GetEntryValue01()
        {
            return entryValue01;
        }

        public int GetEntryValue02()
        {
            return entryValue02;
        }

        public int GetEntryValue03()
        {
            return entryValue03;
        }

        public int GetEntryValue04()
        {
            return entryValue04;
        }

        public decimal GetEntryValue05()
        {
            return entryValue05;
        }

        public int GetEntryValue06()
        {
            return entryValue06;
        }

        public int GetEntryValue07()
        {
            return entryValue07;
        }

        public int GetEntryValue08()
        {
            return entryValue08;
        }

        public int GetEntryValue09()
        {
            return entryValue09;
        }

        public int GetEntryValue10()
        {
            return entryValue10;
        }

        public int GetEntryValue11()
        {
            return entryValue11;
        }

        public int GetEntryValue12()
        {
            return entryValue12;
        }

        public int GetEntryValue13()
        {
            return entryValue13;
        }

        public int GetEntryValue14()
        {
            return entryValue14;
        }

        public void SetValue(int value)
        {
            entryValue08 = value;
        }

        public void SetField05(int value)
        {
            entryValue12 = value;
        }

        public void SetField06(int value)
        {
            entryValue13 = value;
        }

        public void SetField07(int value)
        {
            entryValue06 = value;
        }

        public void SetField08(int value)
        {
            entryValue11 = value;
        }

        public void SetField09(int value)
        {
            entryValue04 = value;
        }

        public void SetField10(int value)
        {
            entryValue03 = value;
        }

        public void SetField11(int value)
        {
            entryValue02 = value;
        }

        public void SetField13(int value)
        {
            entryValue01 = value;
        }

        public void SetField14(int value)
        {
            entryValue09 = value;
        }

        public void SetField15(int value)
        {
            entryValue14 = value;
        }

        public void SetField16(int value)
        {
            entryValue07 = value;
        }

        public void SetField17(int value)
        {
            entryValue10 = value;
        }

        public void SetValue(decimal value)
        {
            entryValue05 = value;
        }

        public int CompareTo(object obj)
        {
            MdcEntry other = obj as MdcEntry;
            if (other == null)
            {
                return 1;
            }
            return Name.CompareTo(other.Name);
        }
    }
}
