/*
 * Opens the XMediaKategorie dictionary forms and serves as their back end. Each public call builds
 * a new form with the stored permissions and passes this controller in, so the form can call back
 * into the internal methods to load the list and to add, change or delete entries. Those methods
 * hand the work to the entity itself.
 */
using System.Windows.Forms;
using Infra.Bazy;
using Infra.Bezpieczenstwo;

namespace Infra.GarmeTor {
    public class CntrlXMediaKategorie {

        private Uprawnienia upr;

        public CntrlXMediaKategorie(Uprawnienia upr) {
            this.upr = upr;
        }

        public XMediaKategorie Szukaj(IWin32Window oknoRodzica) {
            FrmXMediaKategorie f = new FrmXMediaKategorie(upr, this);
            return f.Szukaj(oknoRodzica);
        }

        /// <summary>
        /// A modal window blocks until the user closes it, while a non-modal one returns at once
        /// and stays open beside its parent.
        /// </summary>
        public void PokazSlownik(bool modal, IWin32Window oknoRodzica) {
            FrmXMediaKategorie f = new FrmXMediaKategorie(upr, this);
            if (modal)
                f.ShowDialog(oknoRodzica);
            else
                f.Show(oknoRodzica);
        }

        /// <summary>
        /// The table is cleared before the reload, so it is refilled from empty rather than added
        /// to what the form already holds.
        /// </summary>
        internal void GetData(DSXMediaKategorie ds) {
            ds.XMediaKategorie.Clear();
            XMediaKategorie.DajWszystko(ds);
        }

        internal XMediaKategorie Dopisz(IWin32Window oknoRodzica) {
            FrmXMediaKategorieDM f = new FrmXMediaKategorieDM(upr, this);
            return f.Dopisz(oknoRodzica);
        }

        internal XMediaKategorie Modyfikuj(XMediaKategorie ent, IWin32Window oknoRodzica) {
            FrmXMediaKategorieDM f = new FrmXMediaKategorieDM(upr, this);
            return f.Modyfikuj(ent, oknoRodzica);
        }

        internal void DopiszInt(XMediaKategorie ent) {
            ent.Dopisz();
        }
        internal void ModyfikujInt(XMediaKategorie ent) {
            ent.Modyfikuj();
        }
        internal void Usun(XMediaKategorie ent){
            ent.Usun();
        }
    }
}
