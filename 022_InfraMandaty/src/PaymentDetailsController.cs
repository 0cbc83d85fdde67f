/*
 * Shows a payment in a modal details form that receives this controller and the stored
 * permissions, and fills a caller-supplied DataSet with that payment's data.
 */
using System.Windows.Forms;
using System.Data;

// Controller

namespace Infra.Mandaty {
    public class PaymentDetailsController
    {
        Infra.Bezpieczenstwo.Uprawnienia upr;

        public PaymentDetailsController(Infra.Bezpieczenstwo.Uprawnienia upr)
        {
            this.upr = upr;
        }

        public void Pokaz(MDTWplatyW wplata, IWin32Window owner)
        {
            // The using block disposes the form once the modal dialog has closed.
            using (FrmMDTWplatySzczegolyW f = new FrmMDTWplatySzczegolyW(wplata, this, upr))
            {
                f.ShowDialog(owner);
            }
        }


        public void GetData(MDTWplatyW wplata, DataSet ds)
        {
            PaymentDetail.DajWszystkoRodzWplatyO(wplata, ds);
        }


    }
}
