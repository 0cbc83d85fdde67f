/*
 * Holds one row in the list of service-period documents to choose for printing. It carries the
 * same employee, name, date, print-flag and DataRow members as the plain document row, and adds
 * the period values, the contract number and the document symbol and number.
 */
using System;

namespace Infra.KP.PrzetwarzanieSeryjne.Model
{
    /// <summary>
    /// Model danych przedstawiajacy wiersz z informacjami o dokumencie dot stazu pracy podczas wyboru dokumentow do wydruku.
    /// </summary>
    internal class WyborDokumentuDrukStaz
    {
        #region Properties

        public int NrEwid { get; set; }

        public string Imie { get; set; }

        public string Imie2 { get; set; }

        public string Nazwisko { get; set; }

        public DateTime DataZmiany { get; set; }

        public bool Drukowac { get; set; }

        /// <summary>
        /// Staz and WymiarStazu are decimals, so they can hold fractional values.
        /// </summary>
        public decimal Staz { get; set; }

        public decimal WymiarStazu { get; set; }

        public string NrUmowy { get; set; }

        public string SymbolDokumentu { get; set; }

        public string NrDokumentu { get; set; }

        public string NazwiskoImie
        {
            get
            {
                // Built the same way as in the plain row: Nazwisko, Imie and Imie2 joined by
                // single spaces, then trimmed at both ends only.
                string nazwiskoImie = this.Nazwisko + " " + this.Imie + " " + this.Imie2;
                return nazwiskoImie.Trim();
            }
        }

        public System.Data.DataRow DataRow { get; set; }

        #endregion Properties
    }
}
