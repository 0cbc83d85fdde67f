using System;

namespace Infra.Formy
{
    /// <summary>
    /// Argumenty zdarzenia CommandClick przycisku DropDownButton: Akcja to numer wybranej pozycji
    /// menu, czyli indeks w tablicy Commands.
    /// </summary>
    public class DropDownClickEventArgs : EventArgs
    {
        private readonly int akcja;

        public DropDownClickEventArgs(int akcja)
        {
            this.akcja = akcja;
        }

        /// <summary>Indeks wybranej pozycji w Commands.</summary>
        public int Akcja
        {
            get { return akcja; }
        }
    }
}
