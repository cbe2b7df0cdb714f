using System.Collections;
using System.Collections.Generic;

namespace Pelratix.App.BaseClass.Datas
{
    /// <summary>
    /// The programmable buttons: the primary set (five slots and the one-touch calls) and the
    /// secondary set (three slots).
    /// </summary>
    public sealed class ButtonSettingsData
    {
        private readonly ButtonGroup primary = new ButtonGroup(5, 4);

        private readonly ButtonGroup secondary = new ButtonGroup(3, 0);

        public ButtonGroup GetPrimaryButtons()
        {
            return primary;
        }

        public ButtonGroup GetMainGroup()
        {
            return primary;
        }

        public ButtonGroup GetSecondaryButtons()
        {
            return secondary;
        }

        public ButtonGroup GetAltGroup()
        {
            return secondary;
        }

        public void SetMainGroup(int value)
        {
            primary.SetValue(value);
        }
    }

    /// <summary>
    /// One button set: its own value (ToString writes it), the main button's value pair, the
    /// slots' value pairs by index, and its one-touch calls when enumerated. The code gives no
    /// number of one-touch calls; the primary set has 4.
    /// </summary>
    public sealed class ButtonGroup : IEnumerable
    {
        private int value;

        private readonly IntPair main = new IntPair();

        private readonly IntPair[] slots;

        private readonly List<OneTouchCallConfig> calls = new List<OneTouchCallConfig>();

        public ButtonGroup(int slotCount, int callCount)
        {
            slots = new IntPair[slotCount];
            for (int i = 0; i < slotCount; i++)
            {
                slots[i] = new IntPair();
            }
            for (int i = 0; i < callCount; i++)
            {
                calls.Add(new OneTouchCallConfig());
            }
        }

        public IntPair this[int index]
        {
            get
            {
                return slots[index];
            }
        }

        /// <summary>
        /// The one-touch call at the index; the file reader fills them in document order.
        /// </summary>
        public OneTouchCallConfig GetCall(int index)
        {
            return calls[index];
        }

        public void SetValue(int value)
        {
            this.value = value;
        }

        public int GetPrimaryValue()
        {
            return main.First();
        }

        public void SetFirstValue(int value)
        {
            main.First(value);
        }

        public int GetSecondaryValue()
        {
            return main.Second();
        }

        public void SetSecondValue(int value)
        {
            main.Second(value);
        }

        public IEnumerator GetEnumerator()
        {
            return calls.GetEnumerator();
        }

        public override string ToString()
        {
            return value.ToString();
        }
    }
}
