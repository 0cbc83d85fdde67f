/*
 * Keeps one current key pair (sySlow, syKlucz) and uses it to list, add and edit XSlKthInfo
 * records through the forms it creates. The key comes either from the current row of a
 * BindingSource or, with the second constructor, is fixed at creation. A form hands its
 * DSXSlKthInfo to GetData; from then on, each change of the BindingSource's current row refills
 * that data set for the new key. Dopisz and Modyfikuj open a FrmXSlKthInfoDM bound to the same
 * key, while the *Int methods call the entity's own Dopisz, Modyfikuj or Usun without any form.
 */
using System;
using System.Windows.Forms;
using Infra.Bezpieczenstwo;
using Infra.Standardy;

namespace Infra.GarmeTor {
    class CntrlXSlKthInfo {
        private Uprawnienia upr;
        private BindingSource bds;
        private DSXSlKthInfo ds;
        private string sySlow = "";
        private string syKlucz = "";

        /// <summary>
        /// Calls the handler once right after subscribing, so the key matches the row that is
        /// current at construction; ds is still null, so nothing is loaded yet.
        /// </summary>
        public CntrlXSlKthInfo(Uprawnienia upr, BindingSource bds) {
            this.upr = upr;
            this.bds = bds;
            bds.CurrentChanged += bds_CurrentChanged;
            bds_CurrentChanged(null, null);
        }

        /// <summary>
        /// With a fixed key, bds stays null and no CurrentChanged handler is attached, so the key
        /// never follows a grid row.
        /// </summary>
        public CntrlXSlKthInfo(Uprawnienia upr, string sySlow, string syKlucz) {
            this.upr = upr;
            this.sySlow = sySlow;
            this.syKlucz = syKlucz;
        }

        /// <summary>
        /// When there is no current row, or it has no SySlow or SyKth column, the key is cleared to
        /// empty strings. No data is loaded while ds is still null before the form calls GetData;
        /// a GetData failure is shown to the user.
        /// </summary>
        void bds_CurrentChanged(object sender, EventArgs e) {
            try {
                System.Data.DataRow dr = ((System.Data.DataRowView)bds.Current).Row;
                sySlow = dr["SySlow"].ToString();
                syKlucz = dr["SyKth"].ToString();
                if (ds != null) {
                    try {
                        GetData(ds);
                    }
                    catch (Exception ex) {
                        MessageBox.Show(ex.Message, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    };
                }
            }
            catch {
                sySlow = "";
                syKlucz = "";
            }
        }

        public FrmXSlKthInfo DajFrmXSlKthInfo(Form topForm) {
            return new FrmXSlKthInfo(upr, this, topForm);
        }

        // Używane przez Frm
        internal void GetData(DSXSlKthInfo ds) {
            // Keeps ds so later row changes reload into this same data set. The table is cleared
            // first so rows loaded for the previous key do not stay mixed in with the new ones.
            this.ds = ds;
            ds.XSlKthInfo.Clear();
            XSlKthInfo.DajWszystkoXSlKth(ds, sySlow, syKlucz);
        }

        // Używane przez FrmDm
        internal void GetDataDM(DSXSlKthInfoDM ds) {
            // Does not depend on the current key: it fills XInfoInstal with the entries for the
            // table name "XSlKthInfo".
            ds.XInfoInstal.Clear();
            XInfoInstal.DajWszystkoTablica(ds, "XSlKthInfo");
        }

        internal XSlKthInfo Dopisz(IWin32Window oknoRodzica) {
            // The add form opens only when the count returned for this key and table is above
            // zero; otherwise a notice is shown and null is returned, the same result as a
            // cancelled add.
            if (XInfoInstal.IleNieuzytychDlakontrachenta("XSlKthInfo", sySlow, syKlucz) > 0) {
                FrmXSlKthInfoDM frmXSlKthInfoDM = new FrmXSlKthInfoDM(sySlow, syKlucz, this, upr);
                return frmXSlKthInfoDM.Dopisz(oknoRodzica);
            }
            else
                OknaDialogowe.AsteriskSzablon("Kontrahent ma już dopisany komplet informacji dodatkowych", "Uwaga");
            return null;
        }

        internal XSlKthInfo Modyfikuj(XSlKthInfo ent, IWin32Window oknoRodzica) {
            FrmXSlKthInfoDM frmXSlKthInfoDM = new FrmXSlKthInfoDM(sySlow, syKlucz, this, upr);
            return frmXSlKthInfoDM.Modyfikuj(ent, oknoRodzica);
        }

        // Dostępne bezpośrednio dla modułu DM 
        internal void DopiszInt(XSlKthInfo ent) {
            // These three skip the dialogs entirely and pass the entity straight to its own
            // database methods.
            ent.Dopisz();
        }

        internal void ModyfikujInt(XSlKthInfo ent) {
            ent.Modyfikuj();
        }

        internal void UsunInt(XSlKthInfo ent) {
           ent.Usun();
        }
    }
}
