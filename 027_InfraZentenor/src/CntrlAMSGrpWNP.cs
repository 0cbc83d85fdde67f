/*
 * Runs the AMSGrpWNP screens: the dictionary form, the pick-one search, and the add and edit
 * dialogs. Each form receives this controller and the user's Uprawnienia. PokazSlownik checks the
 * NAM/SLOW/SGRPWNP permission before it shows anything, but Szukaj, Dopisz and Modyfikuj make no
 * such check themselves. The dialog methods return the object the form exposes after OK, or null
 * for any other result.
 */
using System;
using System.Windows.Forms;
using Infra.Standardy;
using Infra.Formy;
using Infra.Bezpieczenstwo;
using Infra.Bazy;
namespace Infra.Zentenor
{
    [InfraExecutable("NAM", "Słownik grup WNP")]
    public class CntrlAMSGrpWNP
    {
        private Uprawnienia upr;

        public CntrlAMSGrpWNP(Uprawnienia upr)
        {
            this.upr = upr;
        }
        public static CntrlAMSGrpWNP DajUchwyt(Uprawnienia upr)
        {
            return new CntrlAMSGrpWNP(upr);
        }
        [InfraExecutable("NAM", "Słownik grup WNP")]
        [InfraPerm("NAM", "SLOW", "SGRPWNP")]
        public void PokazSlownik()
        {
            PokazSlownik(true, null);
        }
        /// <summary>
        /// A modal form is disposed by using when it closes. A modeless form is left to WinForms,
        /// which disposes a form shown with Show when it closes.
        /// </summary>
        public void PokazSlownik(bool modal, IWin32Window oknoRodzica, AMSGrpWNP obiekt = null)
        {
            if (!upr.CzyUprawniony("NAM", "SLOW", "SGRPWNP"))
            {
                OknaDialogowe.BrakUprawnieniaDoFunkcji();
                return;
            }

            if (modal)
            {
                using (FrmAMSGrpWNP frmAMSGrpWNP = new FrmAMSGrpWNP(this, upr, obiekt))
                {
                    frmAMSGrpWNP.ShowDialog(oknoRodzica);
                }
            }
            else
            {
                FrmAMSGrpWNP frmAMSGrpWNP = new FrmAMSGrpWNP(this, upr, obiekt);
                frmAMSGrpWNP.Show(oknoRodzica);
            }
        }
        public AMSGrpWNP Szukaj(Form owner, AMSGrpWNP obiekt = null)
        {
            using (FrmAMSGrpWNP frmAMSGrpWNP = new FrmAMSGrpWNP(this, upr, obiekt))
            {
                // Szukaj is called on the form before it is shown. The chosen object is read
                // before the using block disposes the form.
                frmAMSGrpWNP.Szukaj();
                if (frmAMSGrpWNP.ShowDialog(owner) == DialogResult.OK)
                {
                    return frmAMSGrpWNP.DaneWprowadzoneWybranyObiekt;
                }
                else
                {
                    return null;
                }
            }
        }
        public void GetData(System.Data.DataSet ds)
        {
            // Loads only rows for the year currently held in WyborRoku.CntrlWyborRoku.Rok.
            AMSGrpWNP.DajWszystko(WyborRoku.CntrlWyborRoku.Rok, ds);
        }
        public bool Usun(AMSGrpWNP obiekt)
        {
            // Stamps oper and dataCzas before the delete, and AMSGrpWNP.Usun then sets them again
            // itself.
            obiekt.oper = upr.Login;
            obiekt.dataCzas = DateTime.Now;
            return obiekt.Usun();

        }
        public AMSGrpWNP Dopisz(Form owner)
        {
            // Uses the same dialog as Modyfikuj but passes null in place of an existing object.
            using (FrmAMSGrpWNPDM dlg = new FrmAMSGrpWNPDM(upr, this, null))
            {
                if (dlg.ShowDialog(owner) == DialogResult.OK)
                {
                    return dlg.DaneWprowadzoneObiekt;
                }
                else
                {
                    return null;
                }
            }
        }
        public AMSGrpWNP Modyfikuj(Form owner, AMSGrpWNP modyfikowany)
        {
            using (FrmAMSGrpWNPDM dlg = new FrmAMSGrpWNPDM(upr, this, modyfikowany))
            {
                if (dlg.ShowDialog(owner) == DialogResult.OK)
                {
                    return dlg.DaneWprowadzoneObiekt;
                }
                else
                {
                    return null;
                }
            }
        }

    }
}
