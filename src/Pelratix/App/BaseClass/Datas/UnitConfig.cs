namespace Pelratix.App.BaseClass.Datas
{
    /// <summary>
    /// The units a channel's values may take. The code lists no units, so the list is empty and
    /// any unit text may be typed.
    /// </summary>
    public sealed class UnitConfig
    {
        public bool CustomizeEnable
        {
            get
            {
                return true;
            }
        }

        public object[] GetItems()
        {
            return new object[0];
        }

        /// <summary>
        /// The text without surrounding spaces; null becomes empty.
        /// </summary>
        public string Normalize(string text)
        {
            return text == null ? string.Empty : text.Trim();
        }
    }
}
