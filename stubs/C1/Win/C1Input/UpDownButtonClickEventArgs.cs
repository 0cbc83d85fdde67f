// Stand-in for the ComponentOne C1Input: event data of UpDownButtonClick, the step direction (1 up, -1 down).
using System;

namespace C1.Win.C1Input
{
    public class UpDownButtonClickEventArgs : EventArgs
    {
        public UpDownButtonClickEventArgs(int delta)
        {
            Delta = delta;
        }

        public int Delta { get; private set; }
        /// <summary>Set by a handler that did the step itself.</summary>
        public bool Done { get; set; }
    }
}
