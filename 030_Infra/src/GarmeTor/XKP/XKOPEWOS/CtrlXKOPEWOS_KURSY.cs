/*
 * Runs one person's KPKOPKursy records inside the shared XKOPEWOS controller. It checks
 * permissions under the KURSY key and opens or reuses the FrmXKOPEWOS_KURSY window.
 * WczytanieDanychWybranejOsobyDataSet refreshes the selected person and the XKOP entity and loads
 * the course rows into EWOSDataSet. Add and edit go through FrmXKOPEWOS_KURSY_Dopisz, which is
 * disposed when each call ends. Delete and print check their own permissions before acting.
 */
using System;
using System.Windows.Forms;
using Infra.KP.Dziedzinowa;
using Infra.Bezpieczenstwo;
using C1.Win.C1FlexGrid;
using Infra.Typy;
using Infra.Formy;

namespace Infra.GarmeTor.XKP.XKOPEWOS
{
    public class CtrlXKOPEWOS_KURSY : CtrlOknoWybranaOsobaXKOP
    {
        ICtrlXKOPEWOS cntrlXKOPEWOS;
        /// <summary>
        /// Cached edit window; it is replaced only when missing, disposing or unable to take focus.
        /// </summary>
        FrmXKOPEWOS_KURSY oknoEdycji;
        /// <summary>
        /// Set from the person's XKOP row on each load, or null when that row is missing.
        /// </summary>
        private XKOP xKop;

        #region Konstruktory
        public CtrlXKOPEWOS_KURSY(ICtrlXKOPEWOS  cntrlXKOPEWOS)
            : base(cntrlXKOPEWOS)
        {
            this.cntrlXKOPEWOS = cntrlXKOPEWOS;
            wybranaosobaXKOP = this.cntrlXKOPEWOS.WybranaOsoba;
        }
        #endregion

        #region Metody i właściwości interfejsu IControlElementKolekcji

        public static readonly string idElementKolekcji = "XKOPEWOS_KURSY";
        public static readonly string opismenuElementKolekcji = "Kursy, szkolenia";

        public override string IDElementKolekcji
        {
            get { return idElementKolekcji; }
        }

        public override string OPISMENUElementKolekcji
        {
            get { return opismenuElementKolekcji; }
        }
        #endregion

        public ICtrlXKOPEWOS CntrlXKOPEWOS
        {
            get { return cntrlXKOPEWOS;; }
        }
        public XKOP WybranyXKOP
        {
            get { return xKop; }
        }

        #region Metody i właściwości interfejsu IControlOwner
        public void WywolanieKPEWOS_KURSY(System.Windows.Forms.Form oknowywolujace)
        {
            // The selected-person collection is filled before the window opens.
            CntrlXKOPEWOS.WybranaOsoba.InicjowanieKolekcjiWybranychOsob(WyborOsobKontekst.WyborOsobDataSet.XKOPWybraneOsobyforWYBOROSOB);
            OtwarcieOknaDoEdycji(oknowywolujace);
        }


        public override void OtwarcieOknaDoEdycji(System.Windows.Forms.Form oknowywolania)
        {
            // Without the KURSY permission BrakUprawnienException is thrown before any window is
            // created.
            if (!cntrlXKOPEWOS.UprawnieniaOperatora.CzyUprawniony(
                "KP",
                "EWOSOB",
                "KURSY"))
                throw new BrakUprawnienException();


            // Reuses the existing window unless it is null, being disposed, or cannot take focus.
            if ((oknoEdycji == null) || oknoEdycji.Disposing || (!oknoEdycji.CanFocus))
            {
                oknoEdycji = new FrmXKOPEWOS_KURSY(this);
            }
            oknoEdycji.OtworzOknoDoEdycji(oknowywolania);
        }

        public override bool WczytanieDanychWybranejOsobyDataSet()
        {
            wybranaosobaXKOP = cntrlXKOPEWOS.WybranaOsoba;

            // The XKOP row is looked up by the person's symbol and NrEwid; a missing row makes
            // WybranyXKOP return null.
            XKOPEWOSDataSet.XKOPRow xKOPRow = cntrlXKOPEWOS.EWOSDataSet.XKOP.PobierzRekord(
                        WybranaOsoba.SymbolXNagObEw, WybranaOsoba.NrEwid);
            if (xKOPRow != null)
                this.xKop = XKOP.DataRow2XKOP(xKOPRow);
            else
                this.xKop = null;

            // KPKOP uses the controller's symbol, and course rows are read by NrEwid alone; the
            // return values are not used.
            cntrlXKOPEWOS.EWOSDataSet.KPKOP.PobierzRekord(cntrlXKOPEWOS.SymbolXNagObEw, WybranaOsoba.NrEwid);
            cntrlXKOPEWOS.EWOSDataSet.KPKOPKursy.PobierzRekordy(WybranaOsoba.NrEwid);


            // Returns true even when nothing was found.
            return true;
        }
        #endregion

        #region Operacje na danych
        /// <summary>
        /// Either EDYCJA or NOWY is enough. The entity is saved with Dopisz only after OK; any
        /// other dialog result returns null.
        /// </summary>
        public KPKOPKursy Dopisz(System.Windows.Forms.IWin32Window oknoRodzica)
        {
            Uprawnienia uprawnienia = cntrlXKOPEWOS.UprawnieniaOperatora;

            if ((!uprawnienia.CzyUprawniony("KP", "EWOSOB", "KURSY", "EDYCJA")) &&
                   (!uprawnienia.CzyUprawniony("KP", "EWOSOB", "KURSY", "NOWY")))
                throw new BrakUprawnienException();

            KPKOPKursy ret = null;

            // The dialog gets the operator's permissions and is disposed when the using block
            // ends, after its entity has been taken.
            using (FrmXKOPEWOS_KURSY_Dopisz frm = new FrmXKOPEWOS_KURSY_Dopisz(CntrlXKOPEWOS.UprawnieniaOperatora))
            {
                if (frm.Dopisz(WybranaOsoba.NrEwid, oknoRodzica) == System.Windows.Forms.DialogResult.OK)
                {
                    ret = frm.KPKOPKursy;

                    ret.Dopisz();
                }
            }
            return ret;
        }
        /// <summary>
        /// Either EDYCJA or ZMIANA is enough; an unconfirmed dialog returns null.
        /// </summary>
        public KPKOPKursy Modyfikuj(KPKOPKursy ent, System.Windows.Forms.IWin32Window oknoRodzica)
        {
            Uprawnienia uprawnienia = cntrlXKOPEWOS.UprawnieniaOperatora;

            if ((!uprawnienia.CzyUprawniony("KP", "EWOSOB", "KURSY", "EDYCJA")) &&
                   (!uprawnienia.CzyUprawniony("KP", "EWOSOB", "KURSY", "ZMIANA")))
                throw new BrakUprawnienException();

            KPKOPKursy ret = null;

            using (FrmXKOPEWOS_KURSY_Dopisz frm = new FrmXKOPEWOS_KURSY_Dopisz(CntrlXKOPEWOS.UprawnieniaOperatora))
            {
                if (frm.Modyfikuj(ent, oknoRodzica) == System.Windows.Forms.DialogResult.OK)
                {
                    ret = frm.KPKOPKursy;

                    // The start date and course code read from ent are passed with the entity
                    // returned by the form.
                    ret.Modyfikuj(ent.dataRozpoczecia.Value, ent.kodKursu);
                }
            }
            return ret;
        }

        public void UsunInt(KPKOPKursy ent)
        {
            Uprawnienia uprawnienia = cntrlXKOPEWOS.UprawnieniaOperatora;

            // Either EDYCJA or USUN allows the delete, which is done without confirmation.
            if ((!uprawnienia.CzyUprawniony("KP", "EWOSOB", "KURSY", "EDYCJA")) &&
                   (!uprawnienia.CzyUprawniony("KP", "EWOSOB", "KURSY", "USUN")))
                throw new BrakUprawnienException();

            ent.Usun();
        }

        public void Drukuj(InfraFlexGrid grid, BindingSource dane, IWin32Window oknoRodzica)
        {
            if (!cntrlXKOPEWOS.UprawnieniaOperatora.CzyUprawniony(
                   "KP",
                   "EWOSOB",
                   "KURSY",
                   "DRUK"))
                throw new BrakUprawnienException();

            string tytul = "Ewidencja osobowa. Kursy, szkolenia.";
            // Trim cuts only outer spaces. An empty Imie2 leaves a trailing space that is removed,
            // while an empty Imie1 leaves a double space.
            string podtytul = string.Format("{0} {1} {2}", wybranaosobaXKOP.Nazwisko, wybranaosobaXKOP.Imie1, wybranaosobaXKOP.Imie2).Trim();
            string odtytul2 = "Pracownik: " + podtytul;

            DrukowanieGrida dg = new DrukowanieGrida(grid, dane);
            dg.Tytul = tytul;
            dg.Podtytul = odtytul2;

            Infra.GarmeTor.XFirmaCechy daneFirmy = Infra.GarmeTor.DaneFirmy.CntrlDaneFirmy.DajDomyslneXFirmaCechy();
            // With no default company data, the company name stays null.
            dg.NazwaFirmy = daneFirmy != null ? daneFirmy.naSkrFirmy : null;
            dg.PokazPodgladWydruku(oknoRodzica);
        }
        #endregion
    }

}
