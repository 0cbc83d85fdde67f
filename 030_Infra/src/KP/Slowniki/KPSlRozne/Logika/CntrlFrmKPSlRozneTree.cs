/*
 * A modal tree of dictionaries and their entries that match a mask, from which the user picks an
 * entry name or quickly adds a new one. PokazDrzewo stores maska and nazwa, creates the form and
 * shows it. It returns the form's WybranaNazwa only on OK. The form calls back InicjalizujWidok
 * and the ObsluzZadanie handlers. These read widok, maska and nazwa, so they work only after
 * PokazDrzewo has set them. Data goes through CntrlKPSlRozne into the form's DSKPSlowniki dataset,
 * and after each change the tree is rebuilt from that dataset.
 */
namespace Infra.KP.Slowniki.KPSlRozne.Logika
{
    using Infra.Bezpieczenstwo;
    using Infra.KP.Slowniki.KPSlRozne.Widok;
    using System;
    using System.Windows.Forms;

    public class CntrlFrmKPSlRozneTree
    {
        private FrmKPSlRozneTree widok;
        private Uprawnienia upr;
        private CntrlKPSlRozne logika;
        private string maska;
        private string nazwa;

        public CntrlFrmKPSlRozneTree(Uprawnienia upr, CntrlKPSlRozne logika)
        {
            this.upr = upr;
            this.logika = logika;
        }

        /// <summary>
        /// Loads the data first, because ZaznaczWierszONazwie can only select a row that is already
        /// in the tree. The initial name is also put into the add text box.
        /// </summary>
        internal void InicjalizujWidok()
        {
            this.OdswiezDane();
            this.widok.TekstDoDopisania = this.nazwa;
            this.widok.ZaznaczWierszONazwie(this.nazwa);
        }

        /// <summary>
        /// Needs a selected dictionary and a non-blank trimmed text; when the text is blank nothing
        /// happens. When the name already exists, nothing is added, but its row is selected and the
        /// text is cleared. When the add returns null, the text is left as it was. Any exception is
        /// shown as an add error and not passed on.
        /// </summary>
        internal void ObsluzZadanieDopisz(IWin32Window oknoRodzica)
        {
            try
            {
                if (this.widok.WybranySymbSlow != null)
                {
                    string nazwaDoDopisania = this.widok.TekstDoDopisania.Trim();
                    if (!string.IsNullOrEmpty(nazwaDoDopisania))
                    {
                        bool dopisane = true;
                        // The existing name is looked up by maska, not by the selected dictionary,
                        // so a name in any matching dictionary counts as present. For example, "
                        // Kierowca " is trimmed to "Kierowca" and added only when that lookup
                        // returns null.
                        if (this.logika.DajKodDlaNazwyIMaskiKPSlRozne(this.maska, nazwaDoDopisania) == null)
                        {
                            if (this.logika.DopiszKPSlRozneSzybkoLubWidok(this.widok.WybranySymbSlow, nazwaDoDopisania, oknoRodzica) != null)
                            {
                                this.OdswiezDane();
                            }
                            else
                            {
                                dopisane = false;
                            }
                        }
                        if (dopisane)
                        {
                            this.widok.ZaznaczWierszONazwie(nazwaDoDopisania);
                            this.widok.TekstDoDopisania = string.Empty;
                        }
                    }
                }
                else
                {
                    this.widok.PokazOstrzezenie("Nie wybrano słownika docelowego", "Dopisywanie");
                }
            }
            catch (Exception err)
            {
                this.widok.PokazBladDodawania(err);
            }
        }

        internal void ObsluzZadanieOK()
        {
            this.widok.DialogResult = DialogResult.OK;
            this.widok.Close();
        }

        /// <summary>
        /// OK is enabled only when both a dictionary and an entry code are selected. The caption
        /// shows the name of the selected dictionary, taken from the dataset.
        /// </summary>
        internal void ObsluzZadanieZmianaWiersza()
        {
            string symbSlow = this.widok.WybranySymbSlow;
            var DS = this.widok.DSKPSlowniki;
            if (symbSlow != null)
            {
                string nazwa = DS.KPSlowniki.FindBySymbSlow(symbSlow).Nazwa;
                this.widok.NazwaWybranegoSlownika = nazwa;
                if (this.widok.WybranyKod != null)
                {
                    this.widok.WlaczonyPrzyciskOk = true;
                }
                else
                {
                    this.widok.WlaczonyPrzyciskOk = false;
                }
            }
            else
            {
                this.widok.WlaczonyPrzyciskOk = false;
            }
        }

        /// <summary>
        /// Fills the form's dataset first with the dictionaries and then with the entries matching
        /// maska, and then rebuilds the tree.
        /// </summary>
        internal void OdswiezDane()
        {
            var DS = this.widok.DSKPSlowniki;
            this.logika.DajKPSlownikiMaska(DS, this.maska);
            this.logika.DajKPSlRozneMaska(DS, this.maska);
            this.widok.OdswiezDrzewoSlownikow();
        }

        /// <summary>
        /// A new form is created for each call, so every call starts from freshly loaded data.
        /// </summary>
        public string PokazDrzewo(string maska, string nazwa, IWin32Window oknoRodzica)
        {
            this.widok = new FrmKPSlRozneTree(this);
            this.maska = maska;
            this.nazwa = nazwa;
            string wybranaNazwa = null;
            if (this.widok.ShowDialog(oknoRodzica) == DialogResult.OK)
            {
                wybranaNazwa = this.widok.WybranaNazwa;
            }
            return wybranaNazwa;
        }
    }
}
