/*
 * Entry point for the WITD decision screens. Each public method opens a modal form built with this
 * controller and the caller's permissions, and disposes the form when the dialog closes.
 */
using Infra.Bezpieczenstwo;
using Infra.Formy;
using Infra.Standardy;
using Infra.WgAdm.WgDej;
using Infra.Mandaty.Support;
using Wydruki;
using Infra.GarmeTor;
using Infra.DBAccess;

namespace Infra.Mandaty.DecyzjeWITD {
    [InfraExecutable("MDT", "Słownik decyzji WITD")]
    public class CntrlDecyzjeWITD
    {
        private Uprawnienia upr;

        public CntrlDecyzjeWITD(Uprawnienia upr)
        {
            this.upr = upr;
        }

        /// <summary>
        /// Factory that returns a new controller on each call.
        /// </summary>
        public static CntrlDecyzjeWITD DajUchwyt(Uprawnienia upr)
        {
            return new CntrlDecyzjeWITD(upr);
        }

        [InfraExecutable("MDT", "Odsetki decyzji WITD")]
        [InfraPerm("MDT", "SLOW", "DECYZJEWITD")]
        public void PokazOdsetki()
        {
            // Without the MDT/SLOW/DECYZJEWITD permission a message is shown and no form opens;
            // PokazSlownik applies the same check.
            if (!upr.CzyUprawniony("MDT", "SLOW", "DECYZJEWITD")) { OknaDialogowe.BrakUprawnieniaDoFunkcji(); return; }

            using (FrmOdsetkiDecyzjiWITD frm = new FrmOdsetkiDecyzjiWITD(this, upr))
            {
                frm.ShowDialog();
            }
        }

        [InfraExecutable("MDT", "Słownik decyzji WITD")]
        [InfraPerm("MDT", "SLOW", "DECYZJEWITD")]
        public void PokazSlownik()
        {
            if (!upr.CzyUprawniony("MDT", "SLOW", "DECYZJEWITD")) { OknaDialogowe.BrakUprawnieniaDoFunkcji(); return; }

            using (FrmDecyzjeWITD frm = new FrmDecyzjeWITD(this, upr))
            {
                frm.ShowDialog();
            }
        }

        [InfraExecutable("MDT", "Wykaz tytułów wykonawczych WITD")]
        public void PokazRaport()
        {
            using (FrmRaportTytulyWybor frm = new FrmRaportTytulyWybor(this, upr))
            {
                frm.ShowDialog();
            }
        }

        /// <summary>
        /// Opens the dictionary form in search mode starting from ent; returns the selected
        /// frm.wartosc only when the dialog ends with OK, otherwise null, for example when it is
        /// cancelled.
        /// </summary>
        public MDTDecyzjeWITD Szukaj(MDTDecyzjeWITD ent, System.Windows.Forms.IWin32Window parent)
        {
            MDTDecyzjeWITD res = null;
            using (FrmDecyzjeWITD frm = new FrmDecyzjeWITD(this, upr))
            {
                if (frm.Szukaj(ent, parent) == System.Windows.Forms.DialogResult.OK)
                {
                    res = frm.wartosc;
                }
            }
            return res;
        }
    }
}
