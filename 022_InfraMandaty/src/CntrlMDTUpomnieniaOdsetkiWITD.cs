/*
 * Shows the interest form for one reminder and supplies its data: Pokaz opens
 * FrmMDTUpomnieniaOdsetkiWITD modally with this controller and the stored permissions and disposes
 * it on close, and GetData hands the DataSet load to MDTUpomnieniaOdsetkiWITD.DajWszystko.
 */
using System.Windows.Forms;
using Infra.Bezpieczenstwo;
using System.Data;

namespace Infra.Mandaty
{
    public class CntrlMDTUpomnieniaOdsetkiWITD
    {
        private Uprawnienia upr = null;

        public CntrlMDTUpomnieniaOdsetkiWITD(Uprawnienia upr)
        {
            this.upr = upr;
        }


        public void Pokaz(MDTUpomnieniaWITD upom, IWin32Window owner) 
        {
            using (FrmMDTUpomnieniaOdsetkiWITD frmM = new FrmMDTUpomnieniaOdsetkiWITD(upom, this, this.upr))
                frmM.ShowDialog(owner);
        }   
      
        public void GetData(MDTUpomnieniaWITD upom, DataSet ds)
        {
            MDTUpomnieniaOdsetkiWITD.DajWszystko(upom, ds);
        }

    }
}
