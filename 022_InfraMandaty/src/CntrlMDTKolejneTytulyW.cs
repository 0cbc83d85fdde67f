/*
 * Keeps the caller's permissions and opens FrmMDTKolejneTytulyW modally for one decision, handing
 * over itself and those permissions.
 */
using Infra.Bazy;
using Infra.Standardy;
using Infra.Slowniki;
using Infra.Bezpieczenstwo;
using Infra.Formy;
using Infra.Drukowanie;
using Infra.Reporty;
using Infra.Wydruki;
using C1.Win.C1Report;
using System.Windows.Forms;
using Infra.DropContainer;

namespace Infra.Mandaty
{
    public class CntrlMDTKolejneTytulyW
    {
        Uprawnienia upr;
        
        public CntrlMDTKolejneTytulyW(Uprawnienia upr)
        {
            this.upr = upr;
        }

        public void Pokaz(DebtDecisionRecord decyzja, IWin32Window owner)
        {
            // The using block disposes the window as soon as ShowDialog returns, so every call
            // builds a fresh window.
            using (FrmMDTKolejneTytulyW frmPok = new FrmMDTKolejneTytulyW(decyzja, this, upr))
            {
                frmPok.ShowDialog(owner);
            }
        }
    }
}
