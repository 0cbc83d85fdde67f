/*
 * Opens FrmMDTKolejneTytulyWITD as a modal dialog for one MDTDecyzjeWITD, passing the form this
 * controller and the permissions given at construction, and disposes it when it closes.
 */
using Infra.Bezpieczenstwo;
using System.Windows.Forms;
namespace Infra.Mandaty
{

    public class CntrlMDTKolejneTytulyWITD
    {
        Uprawnienia upr;
        
        public CntrlMDTKolejneTytulyWITD(Uprawnienia upr)
        {
            this.upr = upr;
        }

        public void Pokaz(MDTDecyzjeWITD decyzja, IWin32Window owner)
        {
            using (FrmMDTKolejneTytulyWITD fnr = new FrmMDTKolejneTytulyWITD(decyzja,this, upr))
            {
                fnr.ShowDialog(owner);
            }
        }
    }
}
