/*
 * Handles the personal-data window FrmXKOPEWOS_OSOBISTE for the person selected in the parent
 * ICtrlXKOPEWOS controller. Opening the window and saving changes each check the operator's rights
 * and throw BrakUprawnienException without them. The data load fills the shared dataset's XKOP,
 * KPKOP and KPKOPWykszt tables for the person, and keeps an XKOP object for the window. The helper
 * methods build code descriptions from the KPSlRozne dictionaries and refresh the lookup lists for
 * countries and nationalities.
 */
using Infra.Bezpieczenstwo;
using Infra.KP.Dziedzinowa;
using Infra.KP.Slowniki.KPSlRozne.Logika;
using Infra.KP.Slowniki.KPSlRozne.Model;
using Infra.GarmeTor.XKPSlowniki;
using System.Windows.Forms;

namespace Infra.GarmeTor.XKP.XKOPEWOS
{
    /*
     * Kontroler klasy FrmXKOPEWOS_OSOBISTE
     */
    public class CtrlXKOPEWOS_OSOBISTE : CtrlOknoWybranaOsobaXKOP
    {
        private ICtrlXKOPEWOS cntrlXKOPEWOS;
        private FrmXKOPEWOS_OSOBISTE oknoEdycji;
        public static readonly string idElementKolekcji = "XKOPEWOS_OSOBISTE";
        public static readonly string opismenuElementKolekcji = "Osobiste";
        /// <summary>
        /// This is null until data is loaded and whenever the person has no XKOP row.
        /// </summary>
        private XKOP xKop;

        public CtrlXKOPEWOS_OSOBISTE(ICtrlXKOPEWOS cntrlXKOPEWOS)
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

        public ICtrlXKOPEWOS CntrlXKOPEWOS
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
        public void WywolanieKPEWOS_OSOBISTE(Form oknowywolujace)
        {
            this.CntrlXKOPEWOS.WybranaOsoba.InicjowanieKolekcjiWybranychOsob(WyborOsobKontekst.WyborOsobDataSet.XKOPWybraneOsobyforWYBOROSOB);
            this.OtwarcieOknaDoEdycji(oknowywolujace);
        }


        public override void OtwarcieOknaDoEdycji(Form oknowywolania)
        {
            // Opening the window needs the OSOBISTE path, while saving checks the separate
            // PERSONAL/ZMIANA path.
            if (!this.cntrlXKOPEWOS.UprawnieniaOperatora.CzyUprawniony("KP", "EWOSOB", "OSOBISTE"))
            {
                throw new BrakUprawnienException();
            }

            // The cached window is replaced when it is missing, disposing or cannot take focus.
            if (this.oknoEdycji == null || this.oknoEdycji.Disposing || !this.oknoEdycji.CanFocus)
            {
                this.oknoEdycji = new FrmXKOPEWOS_OSOBISTE(this);
            }
            this.oknoEdycji.OtworzOknoDoEdycji(oknowywolania);
        }

        public override bool WczytanieDanychWybranejOsobyDataSet()
        {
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
            
            // The KPKOP row is looked up with the parent's SymbolXNagObEw. The XKOP row above uses
            // the selected person's symbol.
            cntrlXKOPEWOS.EWOSDataSet.KPKOP.PobierzRekord(cntrlXKOPEWOS.SymbolXNagObEw, this.WybranaOsoba.NrEwid);
            cntrlXKOPEWOS.EWOSDataSet.KPKOPWykszt.PobierzRekordy(this.WybranaOsoba.NrEwid);
            // There is no false path. Errors from the loads propagate as exceptions.
            return true;
        }

        public KPKOP Modyfikuj(KPKOP ent)
        {
            if (!this.cntrlXKOPEWOS.UprawnieniaOperatora.CzyUprawniony("KP", "EWOSOB", "PERSONAL", "ZMIANA"))
            {
                throw new BrakUprawnienException();
            }

            // The entity is saved first, and then its values are copied into the dataset's KPKOP
            // row, so the window shows what was stored.
            ent.Modyfikuj();
            cntrlXKOPEWOS.EWOSDataSet.KPKOP.AktualizujRekord(ent);
            return ent;
        }

        public string DajOpisKodWykszt(string kodWykszt)
        {
            KPSlRozne ent = KPSlRozne.DajObiekt(XKPConst.KPSlRozneSymbSlowKodWykszt, kodWykszt);
            // When the code is not in the dictionary, an empty KPSlRozne stands in. The text is
            // then the code followed by a space and whatever nazwa that object holds.
            if (ent == null)
                ent = new KPSlRozne();
            return string.Format("{0} {1}", kodWykszt, ent.nazwa);
        }

        public string DajOpisKodZawodu(string kodZawodu)
        {
            KPSlRozne ent = KPSlRozne.DajObiekt(XKPConst.KPSlRozneSymbSlowKodZawodu, kodZawodu);
            if (ent == null)
                ent = new KPSlRozne();
            return string.Format("{0} {1}", kodZawodu, ent.nazwa);
        }

        internal void OdswiezPanstwa()
        {
            // The table is emptied before loading so it holds only the freshly read countries.
            cntrlXKOPEWOS.EWOSDataSet.XPanstwa.Clear();
            cntrlXKOPEWOS.EWOSDataSet.XPanstwa.PobierzRekordy();
        }

        internal void OdswiezNarodowosci(DSKPSlRozne ds)
        {
            // The caller's dataset is cleared first. It is then filled through a new
            // CntrlKPSlRozne that receives the operator's rights.
            ds.Clear();
            CntrlKPSlRozne cntrlKPSlRozne = new CntrlKPSlRozne(cntrlXKOPEWOS.UprawnieniaOperatora);
            cntrlKPSlRozne.DajKPSlRozne(XKPConst.KPSlRozneSymbSlowNarodowosc, ds);
        }
        

    }
}
