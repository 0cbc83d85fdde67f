// Stand-in for the ComponentOne C1TrueDBGrid: event data of expanding or collapsing a band (a group level).
using System;

namespace C1.Win.C1TrueDBGrid
{
    public class BandEventArgs : EventArgs
    {
        public BandEventArgs(int band)
        {
            Band = band;
        }

        public int Band { get; private set; }
        public bool Cancel { get; set; }
    }
}
