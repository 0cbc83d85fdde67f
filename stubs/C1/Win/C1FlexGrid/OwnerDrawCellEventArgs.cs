// Stand-in for the ComponentOne C1FlexGrid: event data of drawing one cell in OwnerDraw mode; the handler may change
// the text and style, draw parts itself (DrawCell) or all of it (Handled).
using System;
using System.Drawing;

namespace C1.Win.C1FlexGrid
{
    public class OwnerDrawCellEventArgs : EventArgs
    {
        private readonly Action<OwnerDrawCellEventArgs, DrawCellFlags> draw;

        internal OwnerDrawCellEventArgs(Graphics g, int row, int col, Rectangle bounds, CellStyle style, string text, Image image,
            Action<OwnerDrawCellEventArgs, DrawCellFlags> draw)
        {
            Graphics = g;
            Row = row;
            Col = col;
            Bounds = bounds;
            Style = style;
            Text = text;
            Image = image;
            this.draw = draw;
        }

        public Graphics Graphics { get; private set; }
        public int Row { get; private set; }
        public int Col { get; private set; }
        public Rectangle Bounds { get; private set; }
        /// <summary>The style the cell is drawn with; a handler may give another.</summary>
        public CellStyle Style { get; set; }
        public string Text { get; set; }
        public Image Image { get; set; }
        /// <summary>Set when the handler drew the cell itself.</summary>
        public bool Handled { get; set; }

        internal DrawCellFlags Drawn { get; private set; }

        /// <summary>Draws the given parts of the cell now (with the current Style and Text).</summary>
        public void DrawCell(DrawCellFlags flags)
        {
            draw(this, flags);
            Drawn |= flags;
        }

        public void DrawCell() => DrawCell(DrawCellFlags.All);
    }
}
