/*
 * Opens the debtor dictionary in one of two ways, both built on FrmMDTDluznicy and the permission
 * object passed to the constructor. PokazSlownik checks the MDT/SLOW/DLUZNICY right first and
 * shows a no-permission dialog instead of the form. Szukaj shows the form as a picker.
 */
namespace Infra.Mandaty {
    using System.Windows.Forms;
    using Infra.Bezpieczenstwo;
    using Infra.Formy;
    using Infra.Standardy;
    
    [InfraExecutable("MDT", "Słownik dłużników")]
    public class CntrlMDTDluznicy {
        Uprawnienia upr;

        public CntrlMDTDluznicy(Uprawnienia upr) {
            this.upr = upr;
        }

        public static CntrlMDTDluznicy DajUchwyt(Uprawnienia upr) {
            return new CntrlMDTDluznicy(upr);
        }


        [InfraExecutable("MDT", "Słownik dłużników"), InfraPerm("MDT", "SLOW", "DLUZNICY")]
        public void PokazSlownik() {
            if (!upr.CzyUprawniony("MDT", "SLOW", "DLUZNICY")) {
                OknaDialogowe.BrakUprawnieniaDoFunkcji();
                return;
            }
            using (FrmMDTDluznicy frm = new FrmMDTDluznicy(this, upr)) {
                frm.ShowDialog();
            }
        }

        /// <summary>
        /// Returns the form's wartosc only when the picker closes with OK; on any other result it
        /// returns null. It does not check permissions itself.
        /// </summary>
        public MDTDluznicy Szukaj(MDTDluznicy ent, IWin32Window parent) {
            MDTDluznicy ent2 = null;
            using (FrmMDTDluznicy frm = new FrmMDTDluznicy(this, upr)) {
                if (frm.Szukaj(ent, parent) == DialogResult.OK) {
                    ent2 = frm.wartosc;
                }
            }
            return ent2;
        }

    }
}
