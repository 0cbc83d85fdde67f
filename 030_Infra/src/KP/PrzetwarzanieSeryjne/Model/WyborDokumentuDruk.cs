/*
 * Holds one row in the list of documents to choose for printing: the employee number, name parts,
 * change date, a print flag and the source DataRow, plus a combined display name.
 */
using System;

namespace Infra.KP.PrzetwarzanieSeryjne.Model
{
    /// <summary>
    /// Model danych przedstawiajacy wiersz z informacjami o dokumencie podczas jego wyboru do wydruku.
    /// </summary>
    internal class WyborDokumentuDruk
    {
        #region Properties

        public int NrEwid { get; set; }
        public string Imie { get; set; }
        public string Imie2 { get; set; }
        public string Nazwisko { get; set; }
        public DateTime DataZmiany { get; set; }
        public bool Drukowac { get; set; }

        public string NazwiskoImie
        {
            get
            {
                // Null parts join as empty text, so Nazwisko "N", Imie "I" and a null Imie2 give
                // "N I " and then "N I"; Trim removes only the outer spaces, so an empty Imie
                // leaves a double space inside.
                string nazwiskoImie = this.Nazwisko + " " + this.Imie + " " + this.Imie2;
                return nazwiskoImie.Trim();
            }
        }

        public System.Data.DataRow DataRow { get; set; }

        #endregion Properties
    }
}
