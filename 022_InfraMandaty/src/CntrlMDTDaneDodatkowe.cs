/*
 * Opens the FrmMDTDaneDodatkowe form either as a permission-checked modal browser or as a search
 * dialog that hands back the picked MDTDaneDodatkowe entry, giving it the shared upr and dluznik.
 */
using Infra.Standardy;
using System.Windows.Forms;
using Infra.Bezpieczenstwo;

namespace Infra.Mandaty
{
    public class CntrlMDTDaneDodatkowe
    {
        private Uprawnienia upr;
        private MDTDluznicy dluznik;

        public CntrlMDTDaneDodatkowe(Uprawnienia upr,
                   MDTDluznicy dluznik)
        {
            this.dluznik = dluznik;
            this.upr = upr;
        }

        public void PokazSlownik(IWin32Window parent)
        {
            // Without this permission the user sees a no-permission dialog and no form opens;
            // Szukaj does no such check.
            if (!upr.CzyUprawniony("MDT", "SLOW",
                "DLUZNICY"))
            {
                OknaDialogowe.BrakUprawnieniaDoFunkcji();
                return;
            }
            // The using block disposes the form once the modal dialog closes.
            using (FrmMDTDaneDodatkowe c = new FrmMDTDaneDodatkowe(dluznik, 
                this, upr))
            {
                c.ShowDialog(parent);
            }
        }

        public MDTDaneDodatkowe Szukaj(MDTDaneDodatkowe ent, IWin32Window parent)
        {
            // Stays null unless the form's Szukaj returns DialogResult.OK, so cancelling yields
            // null.
            MDTDaneDodatkowe wynik = null;
            using (FrmMDTDaneDodatkowe c = new FrmMDTDaneDodatkowe(dluznik, 
                this, upr))
            {
                if (c.Szukaj(ent, parent) == DialogResult.OK)
                {
                    wynik = c.wartosc;
                }
            }
            return wynik;
        }

    }
    
}
