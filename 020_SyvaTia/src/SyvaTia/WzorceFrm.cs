/*
 * Shows the templates loaded by WzorceCntrl.GetData in a grid and passes each button to the
 * controller. After any change it reloads the grid and, where the template is known, moves the
 * cursor back onto its symbol. Adding, copying and modifying are refused while
 * Wzorce.BezPrawaDoEdycji is set. Deletion is also refused for a template with blokadaEdycji set.
 * Opening the document and choosing a template are always allowed. Wybierz closes with OK and
 * keeps the symbol that Szukaj returns.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Infra.Standardy;

namespace SyvaTia
{
    /// <summary>
    /// Wzorce bieżącej kategorii i typu (Wzorce.SetKategoria / SetTyp): dodawanie, kopiowanie,
    /// modyfikacja, usuwanie, edycja dokumentu i wybór wzorca.
    /// </summary>
    public class WzorceFrm : SlownikFrm
    {
        private readonly WzorceCntrl cntrl;
        private readonly DSWzorce ds = new DSWzorce();
        /// <summary>
        /// Filled only by Wybierz, just before the form closes with OK.
        /// </summary>
        private string wybranySymbol;

        public WzorceFrm(WzorceCntrl cntrl)
        {
            this.cntrl = cntrl;
            Text = "Wzorce dokumentów";
            DodajPrzycisk("Zamknij", (s, e) => Close());
            DodajPrzycisk("Wybierz", (s, e) => Wybierz());
            DodajPrzycisk("Edytuj dokument", (s, e) => Edytuj());
            DodajPrzycisk("Usuń", (s, e) => Usun());
            DodajPrzycisk("Modyfikuj", (s, e) => Modyfikuj());
            DodajPrzycisk("Kopiuj", (s, e) => Kopiuj());
            DodajPrzycisk("Dodaj", (s, e) => Dodaj());
            siatka.CellDoubleClick += (s, e) => Wybierz();
            Odswiez();
        }

        protected void Odswiez()
        {
            cntrl.GetData(ds);
            // Binds the table itself, so the grid shows the rows that GetData has just loaded into
            // ds.
            siatka.DataSource = ds.Wzorce;
        }

        private Wzorce Biezacy
        {
            // Converts the selected grid row into a Wzorce entity, or gives null when no row is
            // current.
            get { return BiezacyWiersz != null ? Wzorce.DataRow2Wzorce(BiezacyWiersz) : null; }
        }

        private void Dodaj()
        {
            if (Wzorce.BezPrawaDoEdycji)
                return;
            // A null result means the add dialog was cancelled; the grid is reloaded either way,
            // but the cursor moves only onto a new symbol.
            Wzorce w = cntrl.Dodaj(this);
            Odswiez();
            if (w != null)
                UstawNa("symbol", w.symbol);
        }

        private void Kopiuj()
        {
            Wzorce w = Biezacy;
            if (w == null || Wzorce.BezPrawaDoEdycji)
                return;
            Wzorce kopia = cntrl.Kopiuj(w, this);
            Odswiez();
            if (kopia != null)
                UstawNa("symbol", kopia.symbol);
        }

        private void Modyfikuj()
        {
            Wzorce w = Biezacy;
            if (w == null || Wzorce.BezPrawaDoEdycji)
                return;
            cntrl.Modyfikuj(w, this);
            Odswiez();
            // Modification keeps the symbol, so the cursor can return to the same template after
            // the reload.
            UstawNa("symbol", w.symbol);
        }

        private void Usun()
        {
            Wzorce w = Biezacy;
            // A template with blokadaEdycji set cannot be deleted, even by a user who has edit
            // rights.
            if (w == null || Wzorce.BezPrawaDoEdycji || w.blokadaEdycji)
                return;
            if (OknaDialogowe.QuestionSzablon("Usunąć wzorzec " + w.symbol + "?", "Usuwanie") != DialogResult.Yes)
                return;
            cntrl.Usun(w);
            Odswiez();
        }

        private void Edytuj()
        {
            Wzorce w = Biezacy;
            // Opening the document is not checked against BezPrawaDoEdycji, unlike the other
            // changes.
            if (w != null)
                cntrl.OtworzOknoEdycjiWzorca(w, this);
        }

        private void Wybierz()
        {
            Wzorce w = Biezacy;
            if (w == null)
                return;
            wybranySymbol = w.symbol;
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>Pokazuje wzorce do wyboru; zwraca symbol wybranego albo null.</summary>
        public string Szukaj(IWin32Window oknoRodzica)
        {
            // Returns null unless the form was closed through Wybierz.
            return ShowDialog(oknoRodzica) == DialogResult.OK ? wybranySymbol : null;
        }
    }
}
