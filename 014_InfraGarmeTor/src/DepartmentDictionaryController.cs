/*
 * Opens the FrmXPKDDzialy form for browsing or picking a record, passing it this controller so the
 * form can call back for its data. The permissions and module given at construction are shared by
 * all calls: the form gets the permissions, and row loading and the period lookup both use the
 * module.
 */
using System.Windows.Forms;
using System.Data.Common;

using Infra.Narzedzia;
using Infra.Bezpieczenstwo;
using System.Windows.Forms;

namespace Infra.GarmeTor
{
    public class DepartmentDictionaryController
    {

        Infra.Bezpieczenstwo.Uprawnienia upr;
        string modul = "";
        public DepartmentDictionaryController(Uprawnienia upr, string modul)
        {

            this.upr = upr;
            this.modul = modul;

        }
        public static DepartmentDictionaryController Create(Uprawnienia upr, string modul)
        {

            return new DepartmentDictionaryController(upr, modul);

        }
        public void PokazSlownik(bool modal, IWin32Window oknoRodzica)
        {
            FrmXPKDDzialy ft = new FrmXPKDDzialy(upr, this);
            ft.Przegladaj();
            // A modal form is disposed once ShowDialog returns, while a modeless form outlives
            // this method.
            if (modal)
                using (ft) ft.ShowDialog(oknoRodzica);
            else
                ft.Show(oknoRodzica);
        }
        public XPKDDzialy Search(IWin32Window oknoRodzica)
        {
            FrmXPKDDzialy ft = new FrmXPKDDzialy(upr, this);
            using (ft) return ft.Szukaj(oknoRodzica);
        }

        internal DepartmentDataSet GetData(DepartmentDataSet ds)
        {
            // Clearing first keeps rows from an earlier load out of the reused dataset.
            ds.XPKDDzialy.Clear();

            XPKDDzialy.DajWszystkoRok(ds, modul);
            return ds;
        }

        internal XOkresyModuly GetModulePeriod()
        {
            return XOkresyModuly.DajOkres(CntrlXOkresy.okresFirmy.okresO, modul);
        }
    }
}
