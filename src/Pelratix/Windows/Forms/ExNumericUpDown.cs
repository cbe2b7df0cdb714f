using System;
using System.Windows.Forms;

namespace Pelratix.Windows.Forms
{
    /// <summary>
    /// A NumericUpDown that can keep its value on the step grid (Minimum plus a whole number of
    /// Increments) and show a text instead of the number at the minimum or maximum.
    /// </summary>
    public class ExNumericUpDown : NumericUpDown
    {
        private string minimumText;

        private string maximumText;

        /// <summary>
        /// When set, a value off the grid is moved down to the grid step below it.
        /// </summary>
        public bool Arithmetic { get; set; }

        /// <summary>
        /// Shown instead of the number while the value is at Minimum; null or empty shows the number.
        /// </summary>
        public string MinimumText
        {
            get { return minimumText; }
            set { minimumText = value; UpdateEditText(); }
        }

        /// <summary>
        /// Shown instead of the number while the value is at Maximum; null or empty shows the number.
        /// </summary>
        public string MaximumText
        {
            get { return maximumText; }
            set { maximumText = value; UpdateEditText(); }
        }

        /// <summary>
        /// Setting the snapped value raises this again, so listeners only see values on the grid.
        /// </summary>
        protected override void OnValueChanged(EventArgs e)
        {
            if (Arithmetic && Increment > 0)
            {
                decimal snapped = Minimum + Math.Floor((Value - Minimum) / Increment) * Increment;
                if (snapped != Value)
                {
                    Value = snapped;
                    return;
                }
            }
            base.OnValueChanged(e);
        }

        /// <summary>
        /// A limit text is not a number, so parsing it later fails and keeps the value.
        /// </summary>
        protected override void UpdateEditText()
        {
            if (UserEdit)
                ParseEditText();
            string text = null;
            if (Value == Minimum)
                text = minimumText;
            else if (Value == Maximum)
                text = maximumText;
            if (string.IsNullOrEmpty(text))
            {
                base.UpdateEditText();
                return;
            }
            ChangingText = true;
            Text = text;
        }
    }
}
