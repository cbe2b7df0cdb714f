namespace Pelratix.App.BaseClass.Datas
{
    /// <summary>
    /// A short message slot: its ID and text. An empty text is a free slot.
    /// </summary>
    public sealed class Cell
    {
        public Cell(int id)
        {
            ID = id;
            Text = string.Empty;
        }

        public int ID { get; private set; }

        public string Text { get; set; }

        /// <summary>
        /// The message slot a new one-touch call uses: the first.
        /// </summary>
        public static int GetDefaultSlotNumber()
        {
            return 0;
        }
    }
}
