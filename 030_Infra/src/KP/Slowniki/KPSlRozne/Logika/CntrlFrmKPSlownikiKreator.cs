/*
 * Runs the user-dictionary wizard. It lists the dictionaries matching "5%[^?]", creates a new user
 * dictionary, renames one, and opens the reorganisation window for the selected dictionary.
 * PokazSlownik and PokazKreator both check the KP/SLOWNIKI/ROZNE/KREATOR permission. PokazSlownik
 * shows a message when the permission is missing, while PokazKreator throws. PokazKreator creates
 * the form and stores it in widok, and the handlers the form calls back all use widok. The same
 * CntrlKPSlRozne instance is passed to the reorganisation controller, so both work through one
 * logic object.
 */
namespace Infra.KP.Slowniki.KPSlRozne.Logika
{
    using Infra.Bezpieczenstwo;
    using Infra.Formy;
    using Infra.KP.Dziedzinowa;
    using Infra.KP.Slowniki.KPSlRozne.Widok;
    using Infra.Standardy;
    using Infra.GarmeTor.XKP;
    using System;
    using System.Windows.Forms;

    [DbVersion(1, 0x2b), InfraExecutable("Infra", "KP słowniki różne")]
    public class CntrlFrmKPSlownikiKreator
    {
        private FrmKPSlownikiKreator widok;
        private Uprawnienia upr;
        private CntrlKPSlRozne logika;

        /// <summary>
        /// Builds its own logic object from the same permissions.
        /// </summary>
        public CntrlFrmKPSlownikiKreator(Uprawnienia upr) : this(upr, new CntrlKPSlRozne(upr))
        {
        }

        public CntrlFrmKPSlownikiKreator(Uprawnienia upr, CntrlKPSlRozne logika)
        {
            this.upr = upr;
            this.logika = logika;
        }

        public static CntrlFrmKPSlownikiKreator DajUchwyt(Uprawnienia upr)
        {
            return new CntrlFrmKPSlownikiKreator(upr);
        }

        internal void InicjalizujWidok()
        {
            this.OdswiezDane();
        }

        /// <summary>
        /// Runs the reorganisation for the selected dictionary's symbol.
        /// </summary>
        internal void ObsluzZadanieReorganizuj(IWin32Window oknoRodzica)
        {
            if (this.widok.WybranyWiersz != null)
            {
                new CntrlFrmKPSlownikiReorganizuj(this.upr, this.logika).PokazOkno(this.widok.WybranyWiersz.symbSlow, oknoRodzica);
            }
            else
            {
                this.widok.PokazOstrzezenie("Uwaga", "Nie znaznaczono pozycji.");
            }
        }

        /// <summary>
        /// Cancelling the name dialog does nothing. On OK the dictionary is created, the list is
        /// reloaded and the new row is selected, and a hint about Reorganizuj is shown. A failure
        /// is shown as an add error. The name dialog is disposed in every case.
        /// </summary>
        internal void ObsluzZadanieTworzNowy(IWin32Window oknoRodzica)
        {
            FrmKPSlownikiD widDodajZmien = new FrmKPSlownikiD();
            if (widDodajZmien.ShowDialog(oknoRodzica) == DialogResult.OK)
            {
                string wpisanaNazwa = widDodajZmien.WpisanaNazwa;
                try
                {
                    KPSlowniki noweKpSlowniki = this.logika.DopiszKPSlownikiUzytkownika(wpisanaNazwa);
                    this.OdswiezDane();
                    this.widok.WybierzWiersz(noweKpSlowniki.symbSlow);
                    this.widok.PokazKomunikat("Możesz przenieść do nowego słownika teksty z innych własnych słowników wykonując akcję \"Reorganizuj\". Pozwoli Ci to uporządkować swój skorowidz.", "Dodawanie słownika");
                }
                catch (Exception err)
                {
                    this.widok.PokazBladDodawania(err);
                }
            }
            widDodajZmien.Dispose();
        }

        /// <summary>
        /// Reorganizuj is enabled for any selected row. Zmień nazwę is enabled only when the row is
        /// not the built-in dictionary XKPConst.KPSlRozneSymbSlowTekstyUzytkownika.
        /// </summary>
        internal void ObsluzZadanieZmianaWiersza()
        {
            bool flag = false;
            bool flag2 = false;
            if (this.widok.WybranyWiersz != null)
            {
                flag = true;
                if (this.widok.WybranyWiersz.symbSlow != XKPConst.KPSlRozneSymbSlowTekstyUzytkownika)
                {
                    flag2 = true;
                }
            }
            this.widok.PrzyciskReorganizujWlaczony = flag;
            this.widok.PrzyciskZmienNazweWlaczony = flag2;
        }

        /// <summary>
        /// A null or empty name from the rename view skips the save and the reload.
        /// </summary>
        internal void ObsluzZadanieZmienNazwe()
        {
            if (this.widok.WybranyWiersz != null)
            {
                string nowaNazwa = this.widok.PokazWidokZmianyNazwy();
                if (!string.IsNullOrEmpty(nowaNazwa))
                {
                    this.logika.ZmienNazweSlownika(this.widok.WybranyWiersz.symbSlow, nowaNazwa);
                    this.OdswiezDane();
                }
            }
            else
            {
                this.widok.PokazOstrzezenie("Uwaga", "Nie znaznaczono pozycji.");
            }
        }

        /// <summary>
        /// The wizard lists dictionaries with the mask "5%[^?]", which differs from the "5%" the
        /// reorganisation window uses.
        /// </summary>
        private void OdswiezDane()
        {
            this.logika.DajKPSlownikiMaska(this.widok.DSKPSlowniki, "5%[^?]");
        }

        [InfraPerm("KP", "SLOWNIKI", "ROZNE"), InfraExecutable("FENLANIX", "Kreator słowników użytkownika")]
        public void PokazSlownik()
        {
            if (!this.upr.CzyUprawniony(new string[] { "KP", "SLOWNIKI", "ROZNE", "KREATOR" }))
            {
                OknaDialogowe.BrakUprawnieniaDoFunkcji();
            }
            else
            {
                this.PokazKreator();
            }
        }

        /// <summary>
        /// Throws BrakUprawnienException instead of showing a message, so a caller that goes around
        /// PokazSlownik still cannot open the wizard without the permission. The dialog is shown
        /// without an owner window.
        /// </summary>
        public void PokazKreator()
        {
            if (!this.upr.CzyUprawniony(new string[] { "KP", "SLOWNIKI", "ROZNE", "KREATOR" }))
            {
                throw new BrakUprawnienException();
            }
            this.widok = new FrmKPSlownikiKreator(this);
            this.widok.ShowDialog();
        }
    }
}
