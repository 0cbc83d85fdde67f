// Stand-in for the ComponentOne C1FlexGrid: event data of validating an edit before it is written to the cell.
using System;
using System.Windows.Forms;

namespace C1.Win.C1FlexGrid
{
    public class ValidateEditEventArgs : EventArgs
    {
        public ValidateEditEventArgs(int row, int col, CheckEnum checkbox)
        {
            Row = row;
            Col = col;
            Checkbox = checkbox;
        }

        public int Row { get; private set; }
        public int Col { get; private set; }
        public CheckEnum Checkbox { get; private set; }
        public bool Cancel { get; set; }
    }
}
