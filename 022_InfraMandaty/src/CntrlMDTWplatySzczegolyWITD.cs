/*
 * Shows a modal details form for one payment and fills a caller's DataSet with that payment's
 * data, sharing the permissions object given at construction.
 */
using System.Windows.Forms;
using System.Data;
using Infra.Bezpieczenstwo;

namespace Infra.Mandaty
{
    public class CntrlMDTWplatySzczegolyWITD
    {
        private Uprawnienia upr;

        public CntrlMDTWplatySzczegolyWITD(Uprawnienia upr)
        {
            this.upr = upr;
        }

        public void Pokaz(MDTWplatyWITD wplata, IWin32Window owner)
        {
            // The form receives this controller and the permissions, and is disposed once the
            // dialog closes.
            using (FrmMDTWplatySzczegolyWITD f = new FrmMDTWplatySzczegolyWITD(wplata, this, upr))
            {
                f.ShowDialog(owner);
            }
        }

        public void GetData(MDTWplatyWITD wplata, System.Data.DataSet ds)
        {
            // Fills the given DataSet in place through the static loader.
            MDTWplatySzczegolyWITD.DajWszystkoRodzWplatyO(wplata, ds);
        }
    }
}
