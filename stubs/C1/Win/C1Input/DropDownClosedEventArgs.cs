// Stand-in for the ComponentOne C1Input: event data of DropDownClosed, whether the drop-down posted its changes.
using System;

namespace C1.Win.C1Input
{
    public class DropDownClosedEventArgs : EventArgs
    {
        public DropDownClosedEventArgs(bool selectedValue)
        {
            SelectedValue = selectedValue;
        }

        /// <summary>True when the drop-down closed with its changes posted.</summary>
        public bool SelectedValue { get; private set; }
    }
}
