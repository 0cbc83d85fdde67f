/*
 * Controller behind the AMRodzWNP dictionary form: it opens the FrmAMRodzWNP list window and the
 * FrmAMRodzWNPDM add/edit dialog and hands itself to both. The forms then call back into it for
 * data and for deletes. The same Uprawnienia object is kept for every call and passed to each
 * form. Record-level results come back as AMRodzWNP objects, or null when a dialog is not
 * confirmed with OK.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Infra.BazySQL;
using Infra.Standardy;
using Infra.Formy;
using Infra.Bezpieczenstwo;
using Infra.Zentenor.WyborRoku;

namespace Infra.Zentenor
{
    [InfraExecutable("NAM", "Słownik rodzajów WNP")]
    public class CntrlAMRodzWNP
    {
        private Uprawnienia upr;

        public CntrlAMRodzWNP(Uprawnienia upr)
        {
            this.upr = upr;
        }

        public static CntrlAMRodzWNP DajUchwyt(Uprawnienia upr)
        {
            return new CntrlAMRodzWNP(upr);
        }

        [InfraExecutable("NAM", "Słownik rodzajów WNP")]
        [InfraPerm("NAM", "SLOW", "RODZWNP")]
        public void PokazSlownik()
        {
            PokazSlownik(true, null);
        }

        public void PokazSlownik(bool modal, IWin32Window oknoRodzica, AMRodzWNP obiekt = null)
        {
            // The permission check runs before any form is built, so a user without the
            // NAM/SLOW/RODZWNP right gets only the denial dialog, in both modal and non-modal
            // mode.
            if (!upr.CzyUprawniony("NAM", "SLOW", "RODZWNP"))
            {
                OknaDialogowe.BrakUprawnieniaDoFunkcji();
                return;
            }
            if (modal)
            {
                using (var f = new FrmAMRodzWNP(this, upr, obiekt))
                    f.ShowDialog(oknoRodzica);
            }
            else
            {
                var f = new FrmAMRodzWNP(this, upr, obiekt);
                f.Show(oknoRodzica);
            }
        }

        /// <summary>
        /// Opens the list in selection mode and returns the chosen record only when the dialog ends
        /// with OK. Unlike PokazSlownik, this method does not check permissions itself.
        /// </summary>
        public AMRodzWNP Szukaj(Form owner, AMRodzWNP obiekt = null)
        {
            using (var f = new FrmAMRodzWNP(this, upr, obiekt))
            {
                f.Szukaj();
                if (f.ShowDialog(owner) == DialogResult.OK)
                    return f.DaneWprowadzoneWybranyObiekt;
                else
                    return null;
            }
        }

        public void GetData(DataSet ds)
        {
            // Loads records for the year currently held by CntrlWyborRoku, so the list follows
            // whatever year was last selected.
            AMRodzWNP.DajWszystko(CntrlWyborRoku.Rok, ds);
        }

        public bool Usun(AMRodzWNP obiekt)
        {
            // The operator login and current time are stamped on the object before deletion, so
            // the delete records who removed the entry and when.
            obiekt.oper = upr.Login;
            obiekt.dataCzas = DateTime.Now;
            return obiekt.Usun();
        }

        public AMRodzWNP Dopisz(Form owner)
        {
            using (FrmAMRodzWNPDM f = new FrmAMRodzWNPDM(upr, this, null))
            {
                if (f.ShowDialog(owner) == DialogResult.OK)
                    return f.DaneWprowadzoneObiekt;
                else
                    return null;
            }
        }

        public AMRodzWNP Modyfikuj(Form owner, AMRodzWNP modyfikowany)
        {
            // Passing null opens the dialog for a new entry, as Dopisz does; passing an existing
            // object edits it. Null is returned on cancel.
            using (FrmAMRodzWNPDM f = new FrmAMRodzWNPDM(upr, this, modyfikowany))
            {
                if (f.ShowDialog(owner) == DialogResult.OK)
                    return f.DaneWprowadzoneObiekt;
                else
                    return null;
            }
        }
   }
}
