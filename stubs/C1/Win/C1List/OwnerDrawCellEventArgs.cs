// Stand-in for the ComponentOne C1List: event data of drawing one cell of the combo's list (DrawItem).
using System;
using System.Drawing;

namespace C1.Win.C1List
{
    public class OwnerDrawCellEventArgs : EventArgs
    {
        internal OwnerDrawCellEventArgs(Graphics g, int row, int col, Rectangle cellRect, string text, Style style)
        {
            Graphics = g;
            Row = row;
            Col = col;
            CellRect = cellRect;
            Text = text;
            Style = style;
        }

        public Graphics Graphics { get; private set; }
        public int Row { get; private set; }
        public int Col { get; private set; }
        public Rectangle CellRect { get; private set; }
        public string Text { get; private set; }
        public Style Style { get; private set; }
        /// <summary>Set when the handler drew the cell.</summary>
        public bool Handled { get; set; }
    }
}
