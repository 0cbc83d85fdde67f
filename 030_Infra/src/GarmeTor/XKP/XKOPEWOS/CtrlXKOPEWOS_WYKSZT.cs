/*
 * Handles the education and occupations view for the person selected in the parent personnel
 * controller. It checks operator rights, opens or reuses the edit form, and loads the person's
 * records into the shared EWOSDataSet. It also adds, modifies, deletes and prints entries. Each
 * confirmed add or modify, and each delete, ends in PoprawWyksztalcenieWKPKOP. That method
 * recomputes the education summary on the person's KPKOP object and copies it into the matching
 * dataset row.
 */
namespace Infra.GarmeTor.XKP.XKOPEWOS
{
    using System;
    using System.Windows.Forms;
    using Infra.Bezpieczenstwo;
    using Formy;
    using KP.Dziedzinowa;
    using Narzedzia;
    using GarmeTor;
    using GarmeTor.XKP.Dziedzinowa;

    public class CtrlXKOPEWOS_WYKSZT : CtrlOknoWybranaOsobaXKOP
    {
        public static readonly String idElementKolekcji = "XKOPEWOS_WYKSZT";
        public static readonly String opismenuElementKolekcji = "Wykształcenie, zawody";

        /// <summary>
        /// Parent controller that supplies the selected person, the EWOSDataSet, the operator
        /// rights and the record symbol.
        /// </summary>
        private ICtrlXKOPEWOS cntrlXKOPEWOS;
        public override String IDElementKolekcji { get { return idElementKolekcji; } }
        public override String OPISMENUElementKolekcji { get { return opismenuElementKolekcji; } }

        /// <summary>
        /// Cached edit form, reused across openings while it is still usable.
        /// </summary>
        private FrmXKOPEWOS_WYKSZT oknoEdycji;

        /// <summary>
        /// Set on each data load; stays null when the person has no XKOP row.
        /// </summary>
        private XKOP xKop;

        #region Konstruktory

        public CtrlXKOPEWOS_WYKSZT(ICtrlXKOPEWOS cntrlXKOPEWOS)
            : base(cntrlXKOPEWOS)
        {
            this.cntrlXKOPEWOS = cntrlXKOPEWOS;
            // Taken at construction and taken again on every data load, so it follows the parent's
            // current selection.
            this.wybranaosobaXKOP = this.cntrlXKOPEWOS.WybranaOsoba;
        }

        public ICtrlXKOPEWOS CntrlXKOPEWOS { get { return cntrlXKOPEWOS; } }

        public XKOP WybranyXKOP { get { return xKop; } }

        #endregion
        public void WywolanieKPEWOS_WYKSZT(Form oknowywolujace)
        {
            // Rebuilds the selected-person collection from the selection dataset's XKOP table
            // before the form opens.
            CntrlXKOPEWOS.WybranaOsoba.InicjowanieKolekcjiWybranychOsob(WyborOsobKontekst.WyborOsobDataSet.XKOPWybraneOsobyforWYBOROSOB);
            OtwarcieOknaDoEdycji(oknowywolujace);
        }

        #region CtrlOkno

        public override void OtwarcieOknaDoEdycji(Form oknowywolania)
        {
            // Only the base KP/EWOSOB/WYKSZT right is checked here; without it no form is created
            // or shown.
            if (!cntrlXKOPEWOS.UprawnieniaOperatora.CzyUprawniony("KP", "EWOSOB", "WYKSZT"))
            {
                throw new BrakUprawnienException();
            }

            // A disposing or unfocusable form is replaced with a new one bound to this controller;
            // otherwise the existing instance is reopened.
            if (oknoEdycji == null || oknoEdycji.Disposing || !oknoEdycji.CanFocus)
            {
                oknoEdycji = new FrmXKOPEWOS_WYKSZT(this);
            }

            oknoEdycji.OtworzOknoDoEdycji(oknowywolania);
        }

        public override bool WczytanieDanychWybranejOsobyDataSet()
        {
            this.wybranaosobaXKOP = cntrlXKOPEWOS.WybranaOsoba;

            // Looks up the XKOP row by the selected person's symbol and record number.
            XKOPEWOSDataSet.XKOPRow xkopRow = cntrlXKOPEWOS.EWOSDataSet.XKOP.PobierzRekord(WybranaOsoba.SymbolXNagObEw, WybranaOsoba.NrEwid);
            if (xkopRow != null)
            {
                xKop = XKOP.DataRow2XKOP(xkopRow);
            }
            else
            {
                xKop = null;
            }

            int nrewid = WybranaOsoba.NrEwid;
            // Return values are ignored; these calls run only for their effect on the dataset
            // tables.
            cntrlXKOPEWOS.EWOSDataSet.KPKOP.PobierzRekord(cntrlXKOPEWOS.SymbolXNagObEw, nrewid);
            cntrlXKOPEWOS.EWOSDataSet.KPKOPWykszt.PobierzRekordy(nrewid);

            // Returns true even when no XKOP row was found.
            return true;
        }

        #endregion

        #region Wykształcenie

        public KPKOPWykszt Dopisz(IWin32Window oknoRodzica)
        {
            Uprawnienia uprawnienia = this.cntrlXKOPEWOS.UprawnieniaOperatora;
            // Either EDYCJA or NOWY is enough; the exception is thrown only when both are missing.
            if (!uprawnienia.CzyUprawniony("KP", "EWOSOB", "WYKSZT", "EDYCJA") &&
                !uprawnienia.CzyUprawniony("KP", "EWOSOB", "WYKSZT", "NOWY"))
            {
                throw new BrakUprawnienException();
            }

            KPKOPWykszt nwEnt = null;
            FrmXKOPEWOS_WYKSZT_Dopisz frmWYKSZT_Dop = new FrmXKOPEWOS_WYKSZT_Dopisz(CntrlXKOPEWOS.UprawnieniaOperatora);
            // Any result other than OK returns null and changes nothing.
            if (frmWYKSZT_Dop.Dopisz(WybranaOsoba.NrEwid, oknoRodzica) == DialogResult.OK)
            {
                nwEnt = frmWYKSZT_Dop.KPKOPWykszt;
                nwEnt.Dopisz();

                PoprawWyksztalcenieWKPKOP();
            }
            return nwEnt;
        }

        public KPKOPWykszt Modyfikuj(KPKOPWykszt ent, IWin32Window oknoRodzica)
        {
            Uprawnienia uprawnienia = this.cntrlXKOPEWOS.UprawnieniaOperatora;
            // EDYCJA or ZMIANA grants modification.
            if (!uprawnienia.CzyUprawniony("KP", "EWOSOB", "WYKSZT", "EDYCJA") &&
                !uprawnienia.CzyUprawniony("KP", "EWOSOB", "WYKSZT", "ZMIANA"))
            {
                throw new BrakUprawnienException();
            }

            KPKOPWykszt nwEnt = null;
            FrmXKOPEWOS_WYKSZT_Dopisz frmWYKSZT_Dop = new FrmXKOPEWOS_WYKSZT_Dopisz(CntrlXKOPEWOS.UprawnieniaOperatora);
            if (frmWYKSZT_Dop.Modyfikuj(ent, oknoRodzica) == DialogResult.OK)
            {
                nwEnt = frmWYKSZT_Dop.KPKOPWykszt;
                // Passes the original entity's glowneRownol and dataUkonczenia; reading Value on a
                // null nullable throws InvalidOperationException.
                nwEnt.Modyfikuj(ent.glowneRownol.Value, ent.dataUkonczenia.Value);

                PoprawWyksztalcenieWKPKOP();
            }
            return nwEnt;
        }

        public void UsunInt(KPKOPWykszt ent)
        {
            Uprawnienia uprawnienia = this.cntrlXKOPEWOS.UprawnieniaOperatora;
            // EDYCJA or USUN grants deletion.
            if (!uprawnienia.CzyUprawniony("KP", "EWOSOB", "WYKSZT", "EDYCJA") &&
                !uprawnienia.CzyUprawniony("KP", "EWOSOB", "WYKSZT", "USUN"))
            {
                throw new BrakUprawnienException();
            }

            // Deletes without asking for confirmation, then recomputes the summary fields.
            ent.Usun();
            PoprawWyksztalcenieWKPKOP();
        }

        public void Drukuj(InfraFlexGrid grid, BindingSource dane, IWin32Window oknoRodzica)
        {
            if (!this.cntrlXKOPEWOS.UprawnieniaOperatora.CzyUprawniony("KP", "EWOSOB", "WYKSZT", "DRUK"))
            {
                throw new BrakUprawnienException();
            }

            String tytul = "Ewidencja osobowa. Wykształcenie, zawody.";
            // Trim drops the trailing space left by an empty Imie2, but a space between the names
            // stays doubled when Imie1 is empty.
            String osoba = String.Format("{0} {1} {2}", wybranaosobaXKOP.Nazwisko, wybranaosobaXKOP.Imie1, wybranaosobaXKOP.Imie2).Trim();
            String podtytul = "Pracownik: " + osoba;
            DrukowanieGrida drukujXKOP =
                new DrukowanieGrida(grid, dane, C1.Win.C1Report.OrientationEnum.Landscape) { Tytul = tytul, Podtytul = podtytul };
            XFirmaCechy firmaCechy = GarmeTor.DaneFirmy.CntrlDaneFirmy.DajDomyslneXFirmaCechy();
            // With no default company features the printout carries no company name.
            drukujXKOP.NazwaFirmy = firmaCechy != null ? firmaCechy.naSkrFirmy : null;
            drukujXKOP.PokazPodgladWydruku(oknoRodzica);
        }

        /// <summary>
        /// Recomputes the person's summary from their education entries via DajDaneWyksztalcenia,
        /// writes it to the KPKOP object and calls Modyfikuj on it.
        /// </summary>
        private void PoprawWyksztalcenieWKPKOP()
        {
            int nrewid = WybranaOsoba.NrEwid;
            KPKOP kpkop = KPKOP.DajObiekt(CntrlXKOPEWOS.SymbolXNagObEw, nrewid);

            string tytulNauk, kodWykszt, kodZawoduWyucz;
            KPKOPWykszt.DajDaneWyksztalcenia(nrewid, out kodWykszt, out tytulNauk, out kodZawoduWyucz);

            kpkop.tytulNauk = tytulNauk;
            kpkop.kodWykszt = kodWykszt;
            kpkop.kodZawoduWyucz = kodZawoduWyucz;
            kpkop.Modyfikuj();
            // Copies the new values into the KPKOP row held in the dataset so that row matches the
            // modified object.
            cntrlXKOPEWOS.EWOSDataSet.KPKOP.PobierzRekord(kpkop.sySlow, kpkop.nrEwid).AktualizujWyksztalcenie(kpkop);
        }

        #endregion
    }
}
