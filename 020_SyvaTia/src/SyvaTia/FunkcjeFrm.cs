/*
 * Shows the function dictionary in a grid bound to ds.Funkcje, which cntrl fills. Every add,
 * modify and delete goes through the controller and is followed by a full reload of the same
 * dataset. With wybor set, an extra button and double-clicking a row call Wybierz, which stores
 * the current row and closes the window with OK. Szukaj turns that result into the returned
 * function.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Infra.Standardy;

namespace SyvaTia
{
    /// <summary>
    /// Słownik funkcji (znaczników wzorców): przegląd, dodawanie, modyfikacja, usuwanie, a w trybie
    /// wyboru także wybór funkcji.
    /// </summary>
    public class FunkcjeFrm : SlownikFrm
    {
        private readonly FunkcjeCntrl cntrl;
        private readonly DSFunkcje ds = new DSFunkcje();
        private Funkcje wybrana;

        public FunkcjeFrm(FunkcjeCntrl cntrl)
            : this(cntrl, false)
        {
        }

        /// <summary>
        /// The selection button and the double-click handler exist only when wybor is true, so
        /// Szukaj on a plain instance can only return null.
        /// </summary>
        public FunkcjeFrm(FunkcjeCntrl cntrl, bool wybor)
        {
            this.cntrl = cntrl;
            Text = "Funkcje wzorców";
            DodajPrzycisk("Zamknij", (s, e) => Close());
            if (wybor)
                DodajPrzycisk("Wybierz", (s, e) => Wybierz());
            DodajPrzycisk("Usuń", (s, e) => Usun());
            DodajPrzycisk("Modyfikuj", (s, e) => Modyfikuj());
            DodajPrzycisk("Dodaj", (s, e) => Dodaj());
            if (wybor)
                siatka.CellDoubleClick += (s, e) => Wybierz();
            // Data is loaded in the constructor, before the window is shown.
            Odswiez();
        }

        private void Odswiez()
        {
            // The same ds instance is refilled on each refresh and rebound to the grid.
            cntrl.GetData(ds);
            siatka.DataSource = ds.Funkcje;
        }

        private Funkcje Biezaca
        {
            // A new Funkcje is built from the current row each time this is read; with no row it
            // is null.
            get { return BiezacyWiersz != null ? Funkcje.DataRow2Funkcje(BiezacyWiersz) : null; }
        }

        private void Dodaj()
        {
            Funkcje f = cntrl.Dodaj(this);
            Odswiez();
            // The controller returns null when adding was cancelled; the grid is reloaded anyway,
            // but the selection is not moved.
            if (f != null)
                UstawNa("funkcja", f.funkcja);
        }

        private void Modyfikuj()
        {
            Funkcje f = Biezaca;
            if (f == null)
                return;
            cntrl.Modyfikuj(f, this);
            Odswiez();
            // The symbol read before the change is used to reselect the row after the reload.
            UstawNa("funkcja", f.funkcja);
        }

        private void Usun()
        {
            Funkcje f = Biezaca;
            if (f == null)
                return;
            // Only a Yes answer deletes; any other answer leaves the row.
            if (OknaDialogowe.QuestionSzablon("Usunąć funkcję " + f.funkcja + "?", "Usuwanie") != DialogResult.Yes)
                return;
            cntrl.Usun(f);
            Odswiez();
        }

        private void Wybierz()
        {
            wybrana = Biezaca;
            // With no current row, the window stays open.
            if (wybrana != null)
            {
                DialogResult = DialogResult.OK;
                Close();
            }
        }

        /// <summary>Pokazuje słownik do wyboru; zwraca wybraną funkcję albo null.</summary>
        public Funkcje Szukaj(IWin32Window oknoRodzica)
        {
            // Closing in any other way than Wybierz returns null.
            return ShowDialog(oknoRodzica) == DialogResult.OK ? wybrana : null;
        }
    }
}
