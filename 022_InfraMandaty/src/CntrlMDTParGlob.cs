/*
 * Opens the parameter window of the Mandaty module after a permission check, then feeds it data.
 * The form receives this controller and calls GetData to refill its dataset. GetData loads every
 * row when syGrupy is empty and otherwise only that group's rows.
 */
using Infra.Bazy;
using Infra.Bezpieczenstwo;
using Infra.Formy;
using System.Windows.Forms;

namespace Infra.Mandaty
{
    [DbVersion(1, 18)]
    [InfraExecutable("MDT", "Parametry modułu Mandaty")]
    public class CntrlMDTParGlob
    {
        Uprawnienia upr;
        private string syGrupy = "";

        public CntrlMDTParGlob(Uprawnienia upr, string syGrupy)
        {
            this.upr = upr;
            this.syGrupy = syGrupy;
        }

        [InfraPerm("MDT", "PAR", "WYKAZ")]
        [InfraExecutable("MDT", "Parametry modułu Mandaty")]
        public void PokazSlownik()
        {
            PokazSlownik(true, null);
        }

        public void PokazSlownik(bool modal, IWin32Window oknoRodzica)
        {
            // Without the MDT/PAR/WYKAZ permission the user sees the standard refusal dialog and
            // no form is created.
            if (!upr.CzyUprawniony("MDT", "PAR", "WYKAZ"))
            {
                Standardy.OknaDialogowe.BrakUprawnieniaDoFunkcji();
                return;
            }
            MDTParGlob.Wyczysc();
            FrmMDTParGlob frmMDTParGlob = new FrmMDTParGlob(upr, this);
            // ShowDialog blocks, so the using disposes the form once it closes; Show returns at
            // once, so a modeless form is not disposed here.
            if (modal) using (frmMDTParGlob) frmMDTParGlob.ShowDialog(oknoRodzica);
            else frmMDTParGlob.Show(oknoRodzica);
        }

        public static CntrlMDTParGlob DajUchwyt(Uprawnienia upr)
        {
            return new CntrlMDTParGlob(upr, "");
        }

        internal void GetData(DSMDTParGlob ds)
        {
            ds.MDTParGlob.Clear();
            if (syGrupy == "") MDTParGlob.DajWszystko(ds);
            else MDTParGlob.DajWszystkoSyGrupy(ds, syGrupy);
        }
    }
}
