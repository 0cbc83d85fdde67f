/*
 * Controller for the colour dictionary. It keeps the user's permissions and opens the list and
 * add/modify forms, handing itself to each form it creates. GetData and GetDataJez fill the typed
 * DSCRMKolory DataSet, and the internal methods forward single-colour operations to CRMKolory.
 */
using System.Data;
using System.Windows.Forms;
using Infra.Bezpieczenstwo;
using Infra;
using Infra.Formy;

namespace CRM
{
    [InfraExecutable("Infra", "CRM")]
    [DbVersion(2, 66)]
    public class CntrlCRMKolory
    {
        /// <summary>
        /// Set by Modyfikuj to the colour being edited, before the edit form opens.
        /// </summary>
        public CRMKolory crmKolor;
        public int kodKoloru;
        public int okresO;
        private FrmCRMKolory frmMain;
        private Uprawnienia upr;

        public CntrlCRMKolory(Uprawnienia pUpr)
        { 
            upr = pUpr; 
        }

        public static CntrlCRMKolory DajUchwyt(Uprawnienia pUpr)
        { 
            return new CntrlCRMKolory(pUpr); 
        }

        [InfraExecutable("Infra", "CRM: Słownik kolorów")]
        [InfraPerm("CRM", "SLOWNIKI", "WIDOK")]
        public void PokazSlownik()
        {
            // Without the CRM/SLOWNIKI/WIDOK permission no form is created, and only the
            // no-permission dialog is shown.
            if (upr.CzyUprawniony("CRM", "SLOWNIKI", "WIDOK"))
            {
                frmMain = new FrmCRMKolory(upr, this);
                frmMain.ShowDialog();
            }
            else Infra.Standardy.OknaDialogowe.BrakUprawnieniaDoFunkcji();
        }

        public DSCRMKolory GetData(DSCRMKolory ds)
        {
            // Both tables are cleared before loading, so rows from an earlier call do not remain.
            ds.CRMKolory.Clear();
            ds.CRMKoloryJez.Clear();
            CRMKolory.DajWszystko(ds); CRMKoloryJez.DajWszystko(ds); 

            foreach (DataRow dataRow in ds.Tables["CRMKolory"].Rows)
            { 
                DSCRMKolory.CRMKoloryRow dataRowCRMKolory = (DSCRMKolory.CRMKoloryRow)dataRow;
                // Atrybut1Logiczny is derived from Atrybut1: "T" gives true and any other value
                // false. If reading Atrybut1 throws, as a typed row does for DBNull, the catch
                // also sets false.
                try { dataRowCRMKolory.Atrybut1Logiczny = dataRowCRMKolory.Atrybut1 == "T";} 
                catch { dataRowCRMKolory.Atrybut1Logiczny = false; } } return ds; }

        /* KOLORY */ 
        internal void IntModyfikuj(CRMKolory ent) { ent.Modyfikuj(); }
        internal void IntDodaj(CRMKolory ent) { ent.Dopisz(); }
        internal bool CzyIstnieje(int pkodKoloru) { return CRMKolory.CzyIstnieje(pkodKoloru); }
        internal CRMKolory DajObiekt(int pkodKoloru) { return CRMKolory.DajObiekt(pkodKoloru); }
        internal void Usun(CRMKolory ent) { ent.Usun(); }
        
        public CRMKolory Dodaj(IWin32Window oknoRodzica) 
        { 
            FrmCRMKoloryDM frmDodajModyfikuj = new FrmCRMKoloryDM(upr, this); 
            return frmDodajModyfikuj.Dodaj(oknoRodzica);
        }

        public CRMKolory Modyfikuj(CRMKolory ent, IWin32Window oknoRodzica) 
        { 
            crmKolor = ent;
            FrmCRMKoloryDM frmDodajModyfikuj = new FrmCRMKoloryDM(upr, this); 
            return frmDodajModyfikuj.Modyfikuj(ent, oknoRodzica); 
        }

        public CRMKolory Szukaj(CRMKolory ent, IWin32Window oknoRodzica) 
        { 
            FrmCRMKolory frmSzukaj = new FrmCRMKolory(upr, this); 
            return frmSzukaj.Szukaj(oknoRodzica);
        }

        /* KOLORY JĘZYKI */
        public DSCRMKolory GetDataJez(DSCRMKolory dsKoloryJez, int pkodKoloru)
        {
            // Clearing first leaves only the rows of pkodKoloru, since DajWszystkoDlaKoloru adds
            // to the table.
            dsKoloryJez.CRMKoloryJez.Clear();
            CRMKoloryJez.DajWszystkoDlaKoloru(dsKoloryJez, pkodKoloru);
            return dsKoloryJez;
        }

        public CRMKoloryJez DodajJezyk(IWin32Window oknoRodzica) 
        { 
            FrmCRMKoloryJezDM frmDodajModyfikuj = new FrmCRMKoloryJezDM(upr, this); 
            return frmDodajModyfikuj.Dodaj(oknoRodzica);
        }

        public CRMKoloryJez ModyfikujJez(CRMKoloryJez ent, IWin32Window oknoRodzica) 
        { 
            FrmCRMKoloryJezDM frmDodajModyfikuj = new FrmCRMKoloryJezDM(upr, this); 
            return frmDodajModyfikuj.Modyfikuj(ent, oknoRodzica); 
        }
    }
}
