using System.Collections.Generic;

namespace Pelratix.App.BaseClass.Datas
{
    /// <summary>
    /// The short messages: a fixed number of slots, numbered from 0.
    /// </summary>
    public sealed class Board
    {
        private readonly List<Cell> cells = new List<Cell>();

        public Board(int capacity)
        {
            for (int i = 0; i < capacity; i++)
            {
                cells.Add(new Cell(i));
            }
        }

        /// <summary>
        /// The slot with the ID, or null.
        /// </summary>
        public Cell GetCell(int id)
        {
            return cells.Find(cell => cell.ID == id);
        }

        /// <summary>
        /// The slots holding a message, in ID order.
        /// </summary>
        public List<Cell> GetOccupiedCells()
        {
            return cells.FindAll(cell => !string.IsNullOrEmpty(cell.Text));
        }

        public List<Cell> GetItems()
        {
            return GetOccupiedCells();
        }
    }
}
