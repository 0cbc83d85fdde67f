/*
 * Moves entries between one target dictionary (symbSlow) and the other dictionaries matching "5%".
 * It keeps two datasets in the view. DSDostepne holds the other dictionaries and their entries,
 * and DSSlownik holds the target's entries. Each move deletes a row on one side, copies it to the
 * other side, and is recorded in pozycjeDodane or pozycjeUsuniete, where moving an entry back
 * undoes the earlier record. ObsluzZadanieOk passes both lists to ReorganizujSlownik. PokazOkno
 * sets symbSlow and creates both lists, so it must run before any handler. The second constructor
 * accepts any IFrmKPSlownikiReorganizuj in place of the default form.
 */
namespace Infra.KP.Slowniki.KPSlRozne.Logika
{
    using Infra.Bezpieczenstwo;
    using Infra.KP.Dziedzinowa;
    using Infra.KP.Slowniki.KPSlRozne.Model;
    using Infra.KP.Slowniki.KPSlRozne.Widok;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows.Forms;

    public class CntrlFrmKPSlownikiReorganizuj
    {
        private IFrmKPSlownikiReorganizuj widok;
        private Uprawnienia upr;
        private ICntrlKPSlRozne logika;
        private string symbSlow;
        /// <summary>
        /// Entries moved into the target during this session and not moved back.
        /// </summary>
        private List<KPSlRozne> pozycjeDodane;
        /// <summary>
        /// Entries moved out of the target during this session and not moved back.
        /// </summary>
        private List<KPSlRozne> pozycjeUsuniete;

        public CntrlFrmKPSlownikiReorganizuj(Uprawnienia upr, ICntrlKPSlRozne logika)
        {
            this.upr = upr;
            this.logika = logika;
            this.widok = new FrmKPSlownikiReorganizuj(this);
        }

        public CntrlFrmKPSlownikiReorganizuj(Uprawnienia upr, ICntrlKPSlRozne logika, IFrmKPSlownikiReorganizuj widok)
        {
            this.upr = upr;
            this.logika = logika;
            this.widok = widok;
        }

        /// <summary>
        /// Both buttons start disabled until the user selects something. The available side is
        /// loaded, and then the target dictionary's own row and its entries are deleted from it, so
        /// only other dictionaries remain. AcceptChanges removes those rows for good instead of
        /// leaving them marked as deleted. The target's entries then go into DSSlownik, and its
        /// name is shown.
        /// </summary>
        public void InicjalizujWidok()
        {
            this.widok.PrzyciskDodajPozycjeWlaczony = false;
            this.widok.PrzyciskUsunPozycjeWlaczony = false;
            DSKPSlowniki DS = this.widok.DSDostepne;
            this.logika.DajKPSlownikiMaska(DS, "5%");
            this.logika.DajKPSlRozneMaska(DS, "5%");
            // ToArray makes a fixed list of the rows first, so deleting them does not change a
            // table that is still being enumerated.
            DSKPSlowniki.KPSlRozneRow[] przenoszoneDoSlownika = (from wiersz in DS.KPSlRozne.Cast<DSKPSlowniki.KPSlRozneRow>()
                where wiersz.SymbSlow == this.symbSlow
                select wiersz).ToArray<DSKPSlowniki.KPSlRozneRow>();
            DSKPSlowniki.KPSlownikiRow wierszSlownika = DS.KPSlowniki.FindBySymbSlow(this.symbSlow);
            foreach (DSKPSlowniki.KPSlRozneRow wiersz in przenoszoneDoSlownika)
            {
                wiersz.Delete();
            }
            wierszSlownika.Delete();
            DS.AcceptChanges();
            this.logika.DajKPSlRozne(this.symbSlow, this.widok.DSSlownik);
            this.widok.OdswiezDrzewoDostepnych();
            KPSlowniki pobranySlownik = this.logika.DajObiektKPSlowniki(this.symbSlow);
            this.widok.NazwaSlownikaDocelowego = pobranySlownik.nazwa;
        }

        /// <summary>
        /// When pozycjeUsuniete already holds an entry with the same kod, the move is treated as
        /// undoing that removal. Otherwise the entry is recorded in pozycjeDodane.
        /// </summary>
        public void ObsluzZadanieDodajPozycje()
        {
            if (this.widok.WybranaPozycjaDostepne != null)
            {
                int indexWiersza = this.widok.IndexWierszaDostepnych;
                KPSlRozne pozycja = this.widok.WybranaPozycjaDostepne;
                if (this.pozycjeUsuniete.Exists(elem => elem.kod == pozycja.kod))
                {
                    this.pozycjeUsuniete.Remove(pozycja);
                }
                else
                {
                    this.pozycjeDodane.Add(pozycja);
                }
                // The row is found by the entry's own symbSlow and kod. The copy keeps that
                // symbSlow, so a later move back can return it to its source dictionary.
                this.widok.DSDostepne.KPSlRozne.FindBySymbSlowKod(pozycja.symbSlow, pozycja.kod).Delete();
                this.widok.DSDostepne.AcceptChanges();
                DSKPSlRozne.KPSlRozneRow nowaPozycja = this.widok.DSSlownik.KPSlRozne.NewKPSlRozneRow();
                // dataCzas and domyslny are read with .Value, so both must have values.
                nowaPozycja.DataCzas = pozycja.dataCzas.Value;
                nowaPozycja.Domyslny = pozycja.domyslny.Value;
                nowaPozycja.Kod = pozycja.kod;
                nowaPozycja.KodGUS = pozycja.kodGUS;
                nowaPozycja.KodZus = pozycja.kodZus;
                nowaPozycja.Nazwa = pozycja.nazwa;
                nowaPozycja.Oper = pozycja.oper;
                nowaPozycja.Opis = pozycja.opis;
                nowaPozycja.SymbSlow = pozycja.symbSlow;
                this.widok.DSSlownik.KPSlRozne.AddKPSlRozneRow(nowaPozycja);
                this.widok.DSSlownik.AcceptChanges();
                this.widok.OdswiezDrzewoDostepnych();
                // Restores the row index after the tree is rebuilt, so the selection stays at the
                // same position.
                this.widok.IndexWierszaDostepnych = indexWiersza;
            }
        }

        /// <summary>
        /// The logic layer is called only when something was moved. When it throws, the window
        /// stays open and shows the error.
        /// </summary>
        public void ObsluzZadanieOk()
        {
            try
            {
                if ((this.pozycjeDodane.Count > 0) || (this.pozycjeUsuniete.Count > 0))
                {
                    this.logika.ReorganizujSlownik(this.symbSlow, this.pozycjeDodane, this.pozycjeUsuniete);
                }
                this.widok.DialogResult = DialogResult.OK;
                this.widok.Close();
            }
            catch (Exception err)
            {
                this.widok.PokazBladModyfikacji(err);
            }
        }

        /// <summary>
        /// At least one available dictionary is needed, because an entry moved out needs a
        /// dictionary to go to. Matching against pozycjeDodane is done by kod, the same way as in
        /// ObsluzZadanieDodajPozycje.
        /// </summary>
        public void ObsluzZadanieUsunPozycje()
        {
            if ((this.widok.WybranaPozycjaSlownik != null) && (this.widok.DSDostepne.KPSlowniki.Count > 0))
            {
                KPSlRozne pozycja = this.widok.WybranaPozycjaSlownik;
                if (this.pozycjeDodane.Exists(elem => elem.kod == pozycja.kod))
                {
                    this.pozycjeDodane.Remove(pozycja);
                }
                else
                {
                    this.pozycjeUsuniete.Add(pozycja);
                }
                this.widok.DSSlownik.KPSlRozne.FindBySymbSlowKod(pozycja.symbSlow, pozycja.kod).Delete();
                this.widok.DSSlownik.AcceptChanges();
                // An entry that belonged to the target goes to the first available dictionary,
                // KPSlowniki[0]. For example, a target entry goes to that first dictionary, while
                // an entry added earlier from dictionary X keeps symbSlow X and goes back there.
                // The change is made on the same object that was just added to pozycjeUsuniete.
                if (pozycja.symbSlow == this.symbSlow)
                {
                    pozycja.symbSlow = this.widok.DSDostepne.KPSlowniki[0].SymbSlow;
                }
                DSKPSlowniki.KPSlRozneRow nowaPozycja = this.widok.DSDostepne.KPSlRozne.NewKPSlRozneRow();
                nowaPozycja.DataCzas = pozycja.dataCzas.Value;
                nowaPozycja.Domyslny = pozycja.domyslny.Value;
                nowaPozycja.Kod = pozycja.kod;
                nowaPozycja.KodGUS = pozycja.kodGUS;
                nowaPozycja.KodZus = pozycja.kodZus;
                nowaPozycja.Nazwa = pozycja.nazwa;
                nowaPozycja.Oper = pozycja.oper;
                nowaPozycja.Opis = pozycja.opis;
                nowaPozycja.SymbSlow = pozycja.symbSlow;
                this.widok.DSDostepne.KPSlRozne.AddKPSlRozneRow(nowaPozycja);
                this.widok.DSDostepne.AcceptChanges();
                this.widok.OdswiezDrzewoDostepnych();
            }
        }

        public void ObsluzZadanieZmianaPozycjiDostepny()
        {
            if (this.widok.WybranaPozycjaDostepne != null)
            {
                this.widok.PrzyciskDodajPozycjeWlaczony = true;
            }
            else
            {
                this.widok.PrzyciskDodajPozycjeWlaczony = false;
            }
        }

        /// <summary>
        /// Uses the same condition as ObsluzZadanieUsunPozycje, so the button is enabled only when
        /// that handler would act.
        /// </summary>
        public void ObsluzZadanieZmianaPozycjiSlownik()
        {
            if ((this.widok.WybranaPozycjaSlownik != null) && (this.widok.DSDostepne.KPSlowniki.Count > 0))
            {
                this.widok.PrzyciskUsunPozycjeWlaczony = true;
            }
            else
            {
                this.widok.PrzyciskUsunPozycjeWlaczony = false;
            }
        }

        /// <summary>
        /// Starts each call with empty move lists and returns true only when the dialog ends with
        /// OK.
        /// </summary>
        public bool PokazOkno(string symbSlow, IWin32Window oknoRodzica)
        {
            this.symbSlow = symbSlow;
            this.pozycjeDodane = new List<KPSlRozne>();
            this.pozycjeUsuniete = new List<KPSlRozne>();
            bool wynik = false;
            if (this.widok.ShowDialog(oknoRodzica) == DialogResult.OK)
            {
                wynik = true;
            }
            return wynik;
        }
    }
}
