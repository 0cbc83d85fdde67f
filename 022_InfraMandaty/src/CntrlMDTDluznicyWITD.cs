/*
 * Opens the WITD debtor dictionary and lets callers pick a debtor from it, after a permission
 * check. The global parameters "100ProgFK_" and "110SySlow_" decide which dictionary is used: this
 * module's own form or the generic dictionary in CntrlXSlKth. Szukaj opens the form in lookup mode
 * and returns the chosen entry.
 */
using Infra.Formy;
using Infra.Bezpieczenstwo;
using Infra.Baza;
using System.Windows.Forms;
using Infra.Standardy;
using Infra.Obiekty;
using Infra.GarmeTor;

namespace Infra.Mandaty
{
    [InfraExecutable("MDT", "Słownik dłużników WITD")]
    public class CntrlMDTDluznicyWITD
    {
        Uprawnienia upr;

        public CntrlMDTDluznicyWITD(Uprawnienia upr)
        {
            this.upr = upr;
        }

        /// <summary>
        /// Each call creates a new instance.
        /// </summary>
        public static CntrlMDTDluznicyWITD DajUchwyt(Uprawnienia upr)
        {
            return new CntrlMDTDluznicyWITD(upr);
        }

        [InfraExecutable("MDT", "Słownik dłużników WITD")]
        [InfraPerm("MDT", "SLOW", "DLUZNICYWITD")]
        public void PokazSlownik()
        {
            // The permission check runs before any parameters are read. Without the permission,
            // only the message is shown.
            if (!upr.CzyUprawniony("MDT", "SLOW", "DLUZNICYWITD")) {
                OknaDialogowe.BrakUprawnieniaDoFunkcji();
                return;
            }
            MDTParGlob parProgFK = MDTParGlob.DajObiekt("100ProgFK_");
            MDTParGlob parSyKth = MDTParGlob.DajObiekt("110SySlow_");
            
            // A missing "100ProgFK_" setting counts the same as any value other than "INFRA", and
            // so does a missing "110SySlow_": this module's own debtor form opens.
            if (parProgFK == null || parProgFK.tekstParam != "INFRA" || parSyKth == null)
            {
                using (FrmMDTDluznicyWITD frm = new FrmMDTDluznicyWITD(this, upr)) { frm.ShowDialog(); }
            }
            else
            {
                CntrlXSlKth sl = new CntrlXSlKth(upr);

                // The text of "110SySlow_" is passed as a one-element array.
                sl.PokazSlownik(new string[]{parSyKth.tekstParam}, null);
            }
        }

        public MDTDluznicyWITD Szukaj(MDTDluznicyWITD ent, IWin32Window parent)
        {
            MDTParGlob parProgFK = MDTParGlob.DajObiekt("100ProgFK_");
            MDTParGlob parSyKth = MDTParGlob.DajObiekt("110SySlow_");
            // Only "100ProgFK_" matters here. When it is "INFRA", the method returns null and
            // opens no window.
            if (parProgFK == null || parProgFK.tekstParam != "INFRA")
            {
                MDTDluznicyWITD r = null;
                using (FrmMDTDluznicyWITD frm = new FrmMDTDluznicyWITD(this, upr)) {
                    // The result stays null unless the dialog returns OK.
                    if (frm.Szukaj(ent, parent) == DialogResult.OK) {
                        r = frm.wartosc;
                    }
                }
                return r;
            }
            else
            {
                return null;
            }
        }
    }
}
