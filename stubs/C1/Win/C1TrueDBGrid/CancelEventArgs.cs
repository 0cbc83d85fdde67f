// Stand-in for the ComponentOne C1TrueDBGrid: event data of the cancellable grid events (BeforeOpen, BeforeClose).
using System;

namespace C1.Win.C1TrueDBGrid
{
    public class CancelEventArgs : EventArgs
    {
        public CancelEventArgs() { }

        public bool Cancel { get; set; }
    }
}
