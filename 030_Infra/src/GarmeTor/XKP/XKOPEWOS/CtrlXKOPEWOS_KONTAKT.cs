/*
 * Gives the selected person's media records a window within the shared XKOPEWOS controller, with
 * no add, edit or print actions of its own. Opening needs the KONTAKTY permission.
 * WczytanieDanychWybranejOsobyDataSet refreshes the selected person and XKOP entity and loads
 * XMedia rows into EWOSDataSet.
 */
using System.Windows.Forms;
using Infra.GarmeTor.DaneFirmy;
using C1.Win.C1FlexGrid;
using System.Windows;

namespace Infra.GarmeTor.XKP.XKOPEWOS
{
    public class CtrlXKOPEWOS_KONTAKT : CtrlOknoWybranaOsobaXKOP
    {
        ICtrlXKOPEWOS cntrlXKOPEWOS;
        /// <summary>
        /// Cached window, reused while it can still take focus.
        /// </summary>
        FrmXKOPEWOS_KONTAKT oknoEdycji;
        private XKOP xKop;

        #region Konstruktory
        public CtrlXKOPEWOS_KONTAKT(ICtrlXKOPEWOS cntrlXKOPEWOS)
            : base(cntrlXKOPEWOS)
        {
            this.cntrlXKOPEWOS = cntrlXKOPEWOS;
            wybranaosobaXKOP = this.cntrlXKOPEWOS.WybranaOsoba;
        }
        #endregion

        #region Metody i właściwości interfejsu IControlElementKolekcji

        public static readonly string idElementKolekcji = "XKOPEWOS_KONTAKT";
        public static readonly string opismenuElementKolekcji = "Kontakty";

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
        public void WywolanieKPEWOS_KONTAKT(System.Windows.Forms.Form oknowywolujace)
        {
            // Fills the selected-person collection before opening the window.
            CntrlXKOPEWOS.WybranaOsoba.InicjowanieKolekcjiWybranychOsob(WyborOsobKontekst.WyborOsobDataSet.XKOPWybraneOsobyforWYBOROSOB);
            OtwarcieOknaDoEdycji(oknowywolujace);
        }


        public override void OtwarcieOknaDoEdycji(System.Windows.Forms.Form oknowywolania)
        {
            // Note that the permission key here is KONTAKTY, unlike the element id.
            if (!cntrlXKOPEWOS.UprawnieniaOperatora.CzyUprawniony(
                "KP",
                "EWOSOB",
                "KONTAKTY"))
                throw new Infra.Bezpieczenstwo.BrakUprawnienException();


            // A new window is built only when none exists, it is disposing, or it cannot take
            // focus.
            if ((oknoEdycji == null) || oknoEdycji.Disposing || (!oknoEdycji.CanFocus))
            {
                oknoEdycji = new FrmXKOPEWOS_KONTAKT(this);
            }
            oknoEdycji.OtworzOknoDoEdycji(oknowywolania);
        }

        public override bool WczytanieDanychWybranejOsobyDataSet()
        {
            wybranaosobaXKOP = cntrlXKOPEWOS.WybranaOsoba;

            XKOPEWOSDataSet.XKOPRow xKOPRow = cntrlXKOPEWOS.EWOSDataSet.XKOP.PobierzRekord(
                        WybranaOsoba.SymbolXNagObEw, WybranaOsoba.NrEwid);
            if (xKOPRow != null)
                this.xKop = XKOP.DataRow2XKOP(xKOPRow);
            else
                this.xKop = null;

            // XMedia rows are read by the person's symbol and NrEwid; no KPKOP row is loaded for
            // this element.
            cntrlXKOPEWOS.EWOSDataSet.XMedia.PobierzRekordy(WybranaOsoba.SymbolXNagObEw, WybranaOsoba.NrEwid);


            // Returns true on every path.
            return true;
        }
        #endregion

    }
}
