/*
 * Runs one person's KPKOPJezyki records inside the shared XKOPEWOS controller. It checks
 * permissions under the JEZYKI key and opens or reuses the FrmXKOPEWOS_JEZYKI window.
 * WczytanieDanychWybranejOsobyDataSet refreshes the selected person, the XKOP entity and the
 * language rows in EWOSDataSet. Dopisz, Modyfikuj and UsunInt each check a permission pair, and
 * Drukuj checks DRUK, before acting.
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
    public class CtrlXKOPEWOS_JEZYKI : CtrlOknoWybranaOsobaXKOP
    {
        ICtrlXKOPEWOS cntrlXKOPEWOS;
        /// <summary>
        /// Cached edit window; it is replaced only when missing, disposing or unable to take focus.
        /// </summary>
        FrmXKOPEWOS_JEZYKI oknoEdycji;
        /// <summary>
        /// Set from the person's XKOP row on each data load, or null when the row is missing.
        /// </summary>
        private XKOP xKop;

        #region Konstruktory
        public CtrlXKOPEWOS_JEZYKI(ICtrlXKOPEWOS cntrlXKOPEWOS)
            : base(cntrlXKOPEWOS)
        {
            this.cntrlXKOPEWOS = cntrlXKOPEWOS;
            wybranaosobaXKOP = this.cntrlXKOPEWOS.WybranaOsoba;
        }
        #endregion

        #region Metody i właściwości interfejsu IControlElementKolekcji

        public static readonly string idElementKolekcji = "XKOPEWOS_JEZYKI";
        public static readonly string opismenuElementKolekcji = "Języki obce";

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
            get { return cntrlXKOPEWOS; ; }
        }
        public XKOP WybranyXKOP
        {
            get { return xKop; }
        }

        #region Metody i właściwości interfejsu IControlOwner
        public void WywolanieKPEWOS_JEZYKI(System.Windows.Forms.Form oknowywolujace)
        {
            // The selected-person collection is filled before the window opens.
            CntrlXKOPEWOS.WybranaOsoba.InicjowanieKolekcjiWybranychOsob(WyborOsobKontekst.WyborOsobDataSet.XKOPWybraneOsobyforWYBOROSOB);
            OtwarcieOknaDoEdycji(oknowywolujace);
        }

        public override void OtwarcieOknaDoEdycji(System.Windows.Forms.Form oknowywolania)
        {
            // A missing JEZYKI permission throws BrakUprawnienException before any window is
            // touched.
            if (!cntrlXKOPEWOS.UprawnieniaOperatora.CzyUprawniony(
                "KP",
                "EWOSOB",
                "JEZYKI"))
                throw new BrakUprawnienException();


            // Reuses the open window unless it is null, being disposed, or cannot take focus.
            if ((oknoEdycji == null) || oknoEdycji.Disposing || (!oknoEdycji.CanFocus))
            {
                oknoEdycji = new FrmXKOPEWOS_JEZYKI(this);
            }
            oknoEdycji.OtworzOknoDoEdycji(oknowywolania);
        }

        public override bool WczytanieDanychWybranejOsobyDataSet()
        {
            wybranaosobaXKOP = cntrlXKOPEWOS.WybranaOsoba;

            // The XKOP row is looked up by the person's symbol and NrEwid; without it WybranyXKOP
            // returns null.
            XKOPEWOSDataSet.XKOPRow xKOPRow = cntrlXKOPEWOS.EWOSDataSet.XKOP.PobierzRekord(
                        WybranaOsoba.SymbolXNagObEw, WybranaOsoba.NrEwid);
            if (xKOPRow != null)
                this.xKop = XKOP.DataRow2XKOP(xKOPRow);
            else
                this.xKop = null;

            // KPKOP is looked up with the controller's symbol, and language rows by NrEwid alone;
            // the return values are not used.
            cntrlXKOPEWOS.EWOSDataSet.KPKOP.PobierzRekord(cntrlXKOPEWOS.SymbolXNagObEw, WybranaOsoba.NrEwid);
            cntrlXKOPEWOS.EWOSDataSet.KPKOPJezyki.PobierzRekordy(WybranaOsoba.NrEwid);


            // Returns true whether or not any rows were found.
            return true;
        }
        #endregion

        #region Operacje na danych
        /// <summary>
        /// Either EDYCJA or NOWY is enough. The dialog gets the operator's permissions, and the
        /// entity is saved with Dopisz only after OK; otherwise null is returned.
        /// </summary>
        public KPKOPJezyki Dopisz(System.Windows.Forms.IWin32Window oknoRodzica)
        {
            Uprawnienia uprawnienia = cntrlXKOPEWOS.UprawnieniaOperatora;

            if ((!uprawnienia.CzyUprawniony("KP", "EWOSOB", "JEZYKI", "EDYCJA")) &&
                   (!uprawnienia.CzyUprawniony("KP", "EWOSOB", "JEZYKI", "NOWY")))
                throw new BrakUprawnienException();

            KPKOPJezyki ret = null;

            FrmXKOPEWOS_JEZYKI_Dopisz frm = new FrmXKOPEWOS_JEZYKI_Dopisz(uprawnienia);

            if (frm.Dopisz(WybranaOsoba.NrEwid, oknoRodzica) == System.Windows.Forms.DialogResult.OK)
            {
                ret = frm.KPKOPJezyki;

                ret.Dopisz();
            }
            return ret;
        }
        /// <summary>
        /// Either EDYCJA or ZMIANA is enough; an unconfirmed dialog returns null.
        /// </summary>
        public KPKOPJezyki Modyfikuj(KPKOPJezyki ent, System.Windows.Forms.IWin32Window oknoRodzica)
        {
            Uprawnienia uprawnienia = cntrlXKOPEWOS.UprawnieniaOperatora;

            if ((!uprawnienia.CzyUprawniony("KP", "EWOSOB", "JEZYKI", "EDYCJA")) &&
                   (!uprawnienia.CzyUprawniony("KP", "EWOSOB", "JEZYKI", "ZMIANA")))
                throw new BrakUprawnienException();

            KPKOPJezyki ret = null;

            FrmXKOPEWOS_JEZYKI_Dopisz frm = new FrmXKOPEWOS_JEZYKI_Dopisz(uprawnienia);

            if (frm.Modyfikuj(ent, oknoRodzica) == System.Windows.Forms.DialogResult.OK)
            {
                ret = frm.KPKOPJezyki;

                // The language symbol read from ent is passed along with the entity returned by
                // the form.
                ret.Modyfikuj(ent.syJezyka);
            }
            return ret;
        }

        public void UsunInt(KPKOPJezyki ent)
        {
            Uprawnienia uprawnienia = cntrlXKOPEWOS.UprawnieniaOperatora;

            // Either EDYCJA or USUN allows the delete, which runs without confirmation.
            if ((!uprawnienia.CzyUprawniony("KP", "EWOSOB", "JEZYKI", "EDYCJA")) &&
                   (!uprawnienia.CzyUprawniony("KP", "EWOSOB", "JEZYKI", "USUN")))
                throw new BrakUprawnienException();

            ent.Usun();
        }

        public void Drukuj(InfraFlexGrid grid, BindingSource dane, IWin32Window oknoRodzica)
        {
            if (!cntrlXKOPEWOS.UprawnieniaOperatora.CzyUprawniony(
                   "KP",
                   "EWOSOB",
                   "JEZYKI",
                   "DRUK"))
                throw new BrakUprawnienException();

            string tytul = "Ewidencja osobowa. Znajomość języków obcych.";
            // Trim cuts only outer spaces. An empty Imie2 leaves a trailing space that is removed,
            // while an empty Imie1 leaves a double space.
            string podtytul = string.Format("{0} {1} {2}", wybranaosobaXKOP.Nazwisko, wybranaosobaXKOP.Imie1, wybranaosobaXKOP.Imie2).Trim();
            string odtytul2 = "Pracownik: " + podtytul;

            Infra.GarmeTor.XFirmaCechy daneFirmy = Infra.GarmeTor.DaneFirmy.CntrlDaneFirmy.DajDomyslneXFirmaCechy();
            DrukowanieGrida dg = new DrukowanieGrida(grid, dane);
            dg.Tytul = tytul;
            dg.Podtytul = odtytul2;
            // With no default company data, the company name stays null.
            dg.NazwaFirmy = daneFirmy != null ? daneFirmy.naSkrFirmy : null;
            dg.PokazPodgladWydruku(oknoRodzica);
        }
        #endregion
    }

}
