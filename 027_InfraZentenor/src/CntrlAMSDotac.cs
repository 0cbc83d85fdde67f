/*
 * Entry point for the subsidies dictionary. It checks the user's right before opening FrmAMSDotac
 * as a browser, and it opens FrmAMSDotacDM for adding or editing, returning what that dialog saved
 * or null on cancel. GetData loads only the rows for the year currently chosen in CntrlWyborRoku,
 * and Usun stamps the operator before delegating to AMSDotac.Usun.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Infra.Standardy;
using Infra.Bazy;
using Infra.Zentenor;
using Infra.Formy;
using Infra.Zentenor.Properties;
using Infra.Bezpieczenstwo;
using C1.Win.C1FlexGrid;
using System.Xml.Serialization;


namespace Infra.Zentenor
{
    [InfraExecutable("NAM", "Słownik dofinansowań")]
    public class CntrlAMSDotac
    {
        private Uprawnienia upr;
        public CntrlAMSDotac (Uprawnienia upr)
        {
            this.upr = upr;
        }
        public static CntrlAMSDotac DajUchwyt(Uprawnienia upr)
        {
            return new CntrlAMSDotac(upr);
        }

        [InfraExecutable("NAM", "Słownik dofinansowań")]
        [InfraPerm("NAM", "SLOW", "SDOTAC")]
        public void PokazSlownik()
        {
            this.PokazSlownik(true, null);
        }

        public void PokazSlownik(bool modal, IWin32Window oknoRodzica, AMSDotac obiekt = null)
        {
            // Without the NAM/SLOW/SDOTAC right only a message is shown and no form is created.
            if (this.upr.CzyUprawniony("NAM", "SLOW", "SDOTAC"))
            {
                // A modal form is disposed by the using block once ShowDialog returns; a modeless
                // one stays open after this method returns.
                if (modal)
                    using (FrmAMSDotac frm = new FrmAMSDotac(this, this.upr, obiekt))
                        frm.ShowDialog(oknoRodzica);
                else
                {
                    FrmAMSDotac frm = new FrmAMSDotac(this, this.upr, obiekt);
                    frm.Show(oknoRodzica);
                }
            }
            else
            {
                OknaDialogowe.BrakUprawnieniaDoFunkcji();
            }
        }

        public AMSDotac Szukaj(Form owner, AMSDotac obiekt = null)
        {
            using (FrmAMSDotac frm = new FrmAMSDotac(this, this.upr, obiekt))
            {
                // Search mode is set before the dialog is shown. On OK the object picked in the
                // form is returned, otherwise null.
                frm.Szukaj();
                if (frm.ShowDialog(owner) == DialogResult.OK)
                    return frm.DaneWprowadzoneWybranyObiekt;
                else
                    return null;
            }
        }

        public void GetData(DataSet ds)
        {
            AMSDotac.DajWszystko(WyborRoku.CntrlWyborRoku.Rok, ds);
        }

        public bool Usun(AMSDotac obiekt)
        {
            // AMSDotac.Usun sets oper and dataCzas again before it rewrites and deletes the row.
            obiekt.oper = this.upr.Login;
            obiekt.dataCzas = DateTime.Now;
            return obiekt.Usun();
        }

        public AMSDotac Dopisz(Form owner)
        {
            using (FrmAMSDotacDM frm = new FrmAMSDotacDM(this.upr, this))
            {
                // FrmAMSDotacDM writes to the database itself when OK is pressed, so the returned
                // object is already saved.
                if (frm.ShowDialog(owner) == DialogResult.OK)
                    return frm.DaneWprowadzoneObiekt;
                else
                    return null;
            }
        }
        public AMSDotac Modyfikuj(Form owner, AMSDotac modyfikowany)
        {
            using (FrmAMSDotacDM frm = new FrmAMSDotacDM(this.upr, this, modyfikowany))
            {
                if (frm.ShowDialog(owner) == DialogResult.OK)
                    return frm.DaneWprowadzoneObiekt;
                else
                    return null;
            }
        }
    }


}
