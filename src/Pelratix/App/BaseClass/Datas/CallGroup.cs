using System;

namespace Pelratix.App.BaseClass.Datas
{
    /// <summary>
    /// A zone: a numbered, named group of channels owned by the project's ChannelCollection. Zones
    /// sort by name.
    /// </summary>
    public sealed class CallGroup : ICloneable, IComparable
    {
        private string name = string.Empty;

        private int number;

        private bool group;

        private ChannelCollection owner;

        private readonly HierarchicalItems signals;

        public CallGroup()
        {
            signals = new HierarchicalItems(this);
        }

        public string GetName()
        {
            return name;
        }

        public void SetName(string value)
        {
            name = value;
        }

        public int GetNumber()
        {
            return number;
        }

        public void SetNumber(int value)
        {
            number = value;
        }

        public int GetId()
        {
            return number;
        }

        public int GetCode()
        {
            return group ? 1 : 0;
        }

        public bool IsGroup()
        {
            return group;
        }

        public void SetGroup(bool value)
        {
            group = value;
        }

        public ChannelCollection GetOwner()
        {
            return owner;
        }

        public ChannelCollection GetChannels()
        {
            return owner;
        }

        public void SetOwner(ChannelCollection value)
        {
            owner = value;
        }

        public HierarchicalItems GetSignals()
        {
            return signals;
        }

        public HierarchicalItems GetItems()
        {
            return signals;
        }

        public HierarchicalItems GetMembers()
        {
            return signals;
        }

        /// <summary>
        /// A zone outside a collection takes any number of channels; inside one, at most the
        /// collection's per-zone maximum.
        /// </summary>
        public bool CanAddItems()
        {
            return owner == null || signals.Count < owner.MaxCallCount();
        }

        public bool CanAddSignal()
        {
            return CanAddItems();
        }

        /// <summary>
        /// Detaches the zone from its collection before it is added to one.
        /// </summary>
        public void ResetState()
        {
            owner = null;
        }

        /// <summary>
        /// The copy has no owner and holds clones of the channels, so changing it leaves this zone
        /// unchanged.
        /// </summary>
        public object Clone()
        {
            CallGroup copy = new CallGroup();
            copy.name = name;
            copy.number = number;
            copy.group = group;
            foreach (SignalItem signal in signals)
            {
                // Add numbers a channel of an unowned zone from zero; the copy keeps the original
                // number and order.
                SignalItem item = signal.Clone();
                copy.signals.Add(item);
                item.SetIndex(signal.GetIndex());
                item.SetOrder(signal.GetOrder());
            }
            return copy;
        }

        public int CompareTo(object obj)
        {
            CallGroup other = obj as CallGroup;
            if (other == null)
            {
                return 1;
            }
            return name.CompareTo(other.name);
        }
    }
}
