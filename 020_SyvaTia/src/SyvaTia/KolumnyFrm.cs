/*
 * Lists the columns of table functions in a grid and lets the user add, modify, delete or pick
 * one. Each operation goes through KolumnyCntrl, and the grid is reloaded afterwards. The static
 * Kolumny.funkcja holds shared state: reading the current row copies that row's function into it,
 * and EdytujTabele fixes it to one function together with a row filter. Wybierz closes the form
 * with OK and keeps the picked column, which Szukaj returns to its caller.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Infra.Standardy;

namespace SyvaTia
{
    /// <summary>
    /// Kolumny funkcji tablicowych: przegląd wszystkich albo, przy edycji tabeli, kolumn jednej
    /// funkcji (Kolumny.funkcja), z dodawaniem, modyfikacją, usuwaniem i wyborem.
    /// </summary>
    public class KolumnyFrm : SlownikFrm
    {
        private readonly KolumnyCntrl cntrl;
        private readonly DSKolumny ds = new DSKolumny();
        /// <summary>
        /// Set by Wybierz; Szukaj returns it only when the dialog closed with OK, so an earlier
        /// pick never leaks out of a cancelled dialog.
        /// </summary>
        private Kolumny wybrana;
        /// <summary>
        /// Null means every function's columns are listed; once EdytujTabele sets it, the grid is
        /// filtered to that function and Dodaj adds columns to it.
        /// </summary>
        private string tylkoFunkcja;

        public KolumnyFrm(KolumnyCntrl cntrl)
        {
            this.cntrl = cntrl;
            Text = "Kolumny tablic";
            // The button bar flows right to left, so the first button added, Zamknij, ends up
            // rightmost and Dodaj leftmost.
            DodajPrzycisk("Zamknij", (s, e) => Close());
            DodajPrzycisk("Wybierz", (s, e) => Wybierz());
            DodajPrzycisk("Usuń", (s, e) => Usun());
            DodajPrzycisk("Modyfikuj", (s, e) => Modyfikuj());
            DodajPrzycisk("Dodaj", (s, e) => Dodaj());
            siatka.CellDoubleClick += (s, e) => Wybierz();
            // tylkoFunkcja is still null here, so the first load lists all columns; EdytujTabele
            // reloads with its filter.
            Odswiez();
        }

        private void Odswiez()
        {
            cntrl.GetData(ds);
            DataView widok = new DataView(ds.Kolumny);
            // Sorts rows by function and then by column number, so each function's columns stay
            // together in order.
            widok.Sort = "funkcja, kolumnaNr";
            if (tylkoFunkcja != null)
                widok.RowFilter = "funkcja = '" + tylkoFunkcja.Replace("'", "''") + "'";
            siatka.DataSource = widok;
        }

        private Kolumny Biezaca
        {
            get
            {
                DataRow r = BiezacyWiersz;
                if (r == null)
                    return null;
                // Reading the current row also overwrites the shared Kolumny.funkcja with that
                // row's function before the row is converted.
                Kolumny.funkcja = r["funkcja"].ToString();
                return Kolumny.DataRow2Kolumny(r);
            }
        }

        private void Dodaj()
        {
            // In the unfiltered view a new column needs a selected row, and evaluating Biezaca is
            // what copies that row's function into Kolumny.funkcja.
            if (tylkoFunkcja == null && Biezaca == null)
                return;
            if (tylkoFunkcja != null)
                Kolumny.funkcja = tylkoFunkcja;
            cntrl.Dodaj(this);
            Odswiez();
        }

        private void Modyfikuj()
        {
            Kolumny k = Biezaca;
            if (k == null)
                return;
            cntrl.Modyfikuj(k, this);
            Odswiez();
        }

        private void Usun()
        {
            Kolumny k = Biezaca;
            if (k == null)
                return;
            // Deletion only goes ahead when the user answers Yes; the question names the column by
            // number and name.
            if (OknaDialogowe.QuestionSzablon("Usunąć kolumnę " + k.kolumnaNr + " (" + k.kolumnaNazwa + ")?", "Usuwanie") != DialogResult.Yes)
                return;
            cntrl.Usun(k);
            Odswiez();
        }

        private void Wybierz()
        {
            wybrana = Biezaca;
            if (wybrana != null)
            {
                DialogResult = DialogResult.OK;
                Close();
            }
        }

        /// <summary>
        /// Pokazuje kolumny jednej funkcji (tabeli) z grupy; nowe kolumny dostają kolejne numery.
        /// </summary>
        public void EdytujTabele(bool modal, string grupa, string funkcja, IWin32Window oknoRodzica)
        {
            // Both the filter and the shared Kolumny.funkcja must be set before Odswiez and before
            // any add, so new columns land in this function.
            tylkoFunkcja = funkcja;
            Kolumny.funkcja = funkcja;
            Text = "Kolumny tablicy " + funkcja + (string.IsNullOrEmpty(grupa) ? "" : " (" + grupa + ")");
            Odswiez();
            if (modal)
                ShowDialog(oknoRodzica);
            else
                Show(oknoRodzica);
        }

        /// <summary>Pokazuje kolumny do wyboru; zwraca wybraną albo null.</summary>
        public Kolumny Szukaj(IWin32Window oknoRodzica)
        {
            // Returns null if the dialog was closed any way other than through Wybierz.
            return ShowDialog(oknoRodzica) == DialogResult.OK ? wybrana : null;
        }
    }
}
