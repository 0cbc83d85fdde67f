/*
 * Handles the professional-qualifications window FrmXKOPEWOS_UPRZAWOD for the person selected in
 * the parent ICtrlXKOPEWOS controller. Each public action checks the operator's rights first and
 * throws BrakUprawnienException when they are missing. The data load fills the shared dataset's
 * XKOP, KPKOP and KPKOPUprZawod tables for the person. Dopisz and Modyfikuj run the
 * FrmXKOPEWOS_UPRZAWOD_Dopisz dialog and save its KPKOPUprZawod only when it returns OK. UsunInt
 * deletes without a dialog. Drukuj shows a print preview of the window's grid.
 */
using Infra.Bezpieczenstwo;
using Infra.KP.Dziedzinowa;
using Infra.GarmeTor.DaneFirmy;
using Infra.Formy;
using System;
using System.Windows.Forms;
namespace Infra.GarmeTor.XKP.XKOPEWOS
{
    /*
     * Kontroler klasy FrmXKOPEWOS_UPRZAWOD
     */
    public class CtrlXKOPEWOS_UPRZAWOD : CtrlOknoWybranaOsobaXKOP
    {
        private ICtrlXKOPEWOS cntrlXKOPEWOS;
        private FrmXKOPEWOS_UPRZAWOD oknoEdycji;
        public static readonly string idElementKolekcji = "XKOPEWOS_UPRZAWOD";
        public static readonly string opismenuElementKolekcji = "Uprawnienia zawodowe";
        /// <summary>
        /// This is null until data is loaded and whenever the person has no XKOP row.
        /// </summary>
        private XKOP xKop;

        public CtrlXKOPEWOS_UPRZAWOD(ICtrlXKOPEWOS  cntrlXKOPEWOS)
            : base(cntrlXKOPEWOS)
        {
            this.cntrlXKOPEWOS = cntrlXKOPEWOS;
            this.wybranaosobaXKOP = this.cntrlXKOPEWOS.WybranaOsoba;
        }

        public override string IDElementKolekcji
        {
            get
            {
                return idElementKolekcji;
            }
        }

        public override string OPISMENUElementKolekcji
        {
            get
            {
                return opismenuElementKolekcji;
            }
        }

        public ICtrlXKOPEWOS  CntrlXKOPEWOS
        {
            get { return cntrlXKOPEWOS; }
        }

        public XKOP WybranyXKOP
        {
            get { return xKop; }
        }

        /*
         * Aktywacja modułu
         */
        public void WywolanieKPEWOS_UPRZAWOD(Form oknowywolujace)
        {
            // The selected-person collection is filled from the dataset's
            // XKOPWybraneOsobyforWYBOROSOB table before the window opens.
            this.CntrlXKOPEWOS.WybranaOsoba.InicjowanieKolekcjiWybranychOsob(WyborOsobKontekst.WyborOsobDataSet.XKOPWybraneOsobyforWYBOROSOB);
            this.OtwarcieOknaDoEdycji(oknowywolujace);
        }


        public override void OtwarcieOknaDoEdycji(Form oknowywolania)
        {
            // Opening the window checks the path ending in UPRZAW, while each action below checks
            // paths under UPRZAWOD.
            if (!this.cntrlXKOPEWOS.UprawnieniaOperatora.CzyUprawniony("KP", "EWOSOB", "UPRZAW"))
            {
                throw new BrakUprawnienException();
            }

            // A window that is missing, disposing or cannot take focus is replaced by a new one
            // bound to this controller.
            if (this.oknoEdycji == null || this.oknoEdycji.Disposing || !this.oknoEdycji.CanFocus)
            {
                this.oknoEdycji = new FrmXKOPEWOS_UPRZAWOD(this);
            }
            this.oknoEdycji.OtworzOknoDoEdycji(oknowywolania);
        }

       

        public override bool WczytanieDanychWybranejOsobyDataSet()
        {
            // The selected person is read again from the parent so that the loaded rows belong to
            // the current choice.
            this.wybranaosobaXKOP = cntrlXKOPEWOS.WybranaOsoba;
            
            //pobieranie danych
            XKOPEWOSDataSet.XKOPRow xkopRow = cntrlXKOPEWOS.EWOSDataSet.XKOP.PobierzRekord(this.WybranaOsoba.SymbolXNagObEw, this.WybranaOsoba.NrEwid);
            if (xkopRow != null)
            {
                this.xKop = XKOP.DataRow2XKOP(xkopRow);
            }
            else
            {
                this.xKop = null;
            }
            
            // KPKOP is looked up with the parent's SymbolXNagObEw. XKOP uses the person's own
            // symbol.
            cntrlXKOPEWOS.EWOSDataSet.KPKOP.PobierzRekord(cntrlXKOPEWOS.SymbolXNagObEw, this.WybranaOsoba.NrEwid);
            cntrlXKOPEWOS.EWOSDataSet.KPKOPUprZawod.PobierzRekordy(this.WybranaOsoba.NrEwid);
            // There is no false path. Load failures propagate as exceptions.
            return true;
        }

        public KPKOPUprZawod Dopisz(IWin32Window oknoRodzica)
        {
            Uprawnienia upr = this.cntrlXKOPEWOS.UprawnieniaOperatora;
            // The operator needs either the general EDYCJA right or the NOWY right.
            if (!(upr.CzyUprawniony("KP", "EWOSOB", "UPRZAWOD", "EDYCJA") || upr.CzyUprawniony("KP", "EWOSOB", "UPRZAWOD", "NOWY")))
            {
                throw new BrakUprawnienException();
            }

            KPKOPUprZawod ent = null;
            FrmXKOPEWOS_UPRZAWOD_Dopisz frm = new FrmXKOPEWOS_UPRZAWOD_Dopisz(CntrlXKOPEWOS.UprawnieniaOperatora);

            // The dialog gets the person's number. A cancelled dialog leaves ent null, and nothing
            // is saved.
            if (DialogResult.OK == frm.Dopisz(WybranaOsoba.NrEwid, oknoRodzica))
            {
                ent = frm.KPKOPUprZawod;
                ent.Dopisz();
            }
            return ent;
        }

        public KPKOPUprZawod Modyfikuj(KPKOPUprZawod ent, IWin32Window oknoRodzica)
        {
            Uprawnienia upr = this.cntrlXKOPEWOS.UprawnieniaOperatora;
            // The operator needs either the general EDYCJA right or the ZMIANA right.
            if (!(upr.CzyUprawniony("KP", "EWOSOB", "UPRZAWOD", "EDYCJA") || upr.CzyUprawniony("KP", "EWOSOB", "UPRZAWOD", "ZMIANA")))
            {
                throw new BrakUprawnienException();
            }

            KPKOPUprZawod ent2 = null;
            FrmXKOPEWOS_UPRZAWOD_Dopisz frm = new FrmXKOPEWOS_UPRZAWOD_Dopisz(CntrlXKOPEWOS.UprawnieniaOperatora);

            if (DialogResult.OK == frm.Modyfikuj(ent, oknoRodzica))
            {
                ent2 = frm.KPKOPUprZawod;
                // The dialog's object is saved with kodUprZawod and dataNabycia read from ent, the
                // object handed in, rather than from the dialog's result. dataNabycia must have a
                // value, or .Value throws.
                ent2.Modyfikuj(ent.kodUprZawod, ent.dataNabycia.Value);
            }
            return ent2;
        }

        public void UsunInt(KPKOPUprZawod ent)
        {
            Uprawnienia upr = this.cntrlXKOPEWOS.UprawnieniaOperatora;
            // The operator needs either the general EDYCJA right or the USUN right. There is no
            // confirmation dialog, so the entry is deleted right away.
            if (!(upr.CzyUprawniony("KP", "EWOSOB", "UPRZAWOD", "EDYCJA") || upr.CzyUprawniony("KP", "EWOSOB", "UPRZAWOD", "USUN")))
            {
                throw new BrakUprawnienException();
            }

            ent.Usun();
        }

        public void Drukuj(InfraFlexGrid grid, BindingSource dane, IWin32Window oknoRodzica)
        {
            if (!cntrlXKOPEWOS.UprawnieniaOperatora.CzyUprawniony("KP", "EWOSOB", "UPRZAWOD", "DRUK"))
            {
                throw new BrakUprawnienException();
            }

            string tytul = "Ewidencja osobowa. Uprawnienia zawodowe.";
            // Missing name parts leave trailing spaces that Trim removes before the subtitle is
            // built.
            string nazwisko_imiona = string.Format("{0} {1} {2}", wybranaosobaXKOP.Nazwisko, wybranaosobaXKOP.Imie1, wybranaosobaXKOP.Imie2).Trim();
            string podtytul = "Pracownik: " + nazwisko_imiona;

            XFirmaCechy firmaDomyslna = CntrlDaneFirmy.DajDomyslneXFirmaCechy();

            Formy.DrukowanieGrida drukGrida = new Formy.DrukowanieGrida(grid, dane)
            {
                Tytul = tytul,
                Podtytul = podtytul,
                NazwaFirmy = firmaDomyslna == null ? null : firmaDomyslna.naSkrFirmy,
            };

            drukGrida.PokazPodgladWydruku(oknoRodzica);
        }
    }
}
