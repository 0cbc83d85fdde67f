/*
 * Shows FrmMDTUpomnieniaOdsetki modally for one MDTUpomnienia object and hands the form this
 * controller and the permissions; GetData fills a caller's DataSet through
 * MDTUpomnieniaOdsetki.DajWszystko.
 */
using Infra.Bezpieczenstwo;
using System.Windows.Forms;
using Infra.Bazy;
using System.Data;

namespace Infra.Mandaty
{
    public class CntrlMDTUpomnieniaOdsetki
    {
        private Uprawnienia upr;


        public CntrlMDTUpomnieniaOdsetki(Uprawnienia upr)
        {
            this.upr = upr;
        }

        /// <summary>
        /// Pokazuje dialog główny
        /// </summary>
        /// <param name="upom">Upomnienie, dla którego pokazywany jest dialog</param>
        /// <param name="owner"></param>
        public void Pokaz(MDTUpomnienia upom, IWin32Window owner)
        {
            // The using block disposes the form as soon as ShowDialog returns.
            using (FrmMDTUpomnieniaOdsetki frm = new FrmMDTUpomnieniaOdsetki(upom, this, upr))
            {
                frm.ShowDialog(owner);
            }
        }

        public void GetData(MDTUpomnienia upom, DataSet ds)
        {
            MDTUpomnieniaOdsetki.DajWszystko(upom, ds);
        }
    }
}
