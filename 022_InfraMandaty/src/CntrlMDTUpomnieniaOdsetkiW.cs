/*
 * Shows a modal interest form for one reminder record, handing the form this controller and the
 * permissions given at construction, and fills a caller's DataSet for a reminder through
 * MDTUpomnieniaOdsetkiW.DajWszystko.
 */
using System.Data;
using System.Windows.Forms;
using Infra.Bezpieczenstwo;
using Infra.Wydruki;
using Infra.NFK;
using Infra.Importujace;

namespace Infra.Mandaty
{
    public class CntrlMDTUpomnieniaOdsetkiW
    {

        Uprawnienia upr;

        public CntrlMDTUpomnieniaOdsetkiW(Uprawnienia upr)
        {
            this.upr = upr;
        }

        public void Pokaz(
            MDTUpomnieniaW upom,
            IWin32Window owner// podpowiedź okna do pokazania modalnie
            )
        {
            // The using block disposes the form once ShowDialog returns.
            using (FrmMDTUpomnieniaOdsetkiW f = new FrmMDTUpomnieniaOdsetkiW(upom, this, upr))
            {
                f.ShowDialog(owner);
            }
        }

        /// <summary>
        /// Fills the caller's DataSet rather than creating one.
        /// </summary>
        public void GetData(
            MDTUpomnieniaW upom, DataSet ds)
        {
            MDTUpomnieniaOdsetkiW.DajWszystko(
                upom, ds);
        }


    }
}
