/*
 * Controller behind the colour-group dictionary forms. It checks permission, opens the forms with
 * itself as their controller, loads their data and passes saves on to the CRMGrupyKolorow entity.
 * The crmGrupaKolorow field holds the group currently being worked on: Dodaj, IntDodaj and
 * IntModyfikuj set it, and GetDataKoloryGrupy reads it.
 */
using System.Windows.Forms;
using Infra;
using Infra.Bazy;
using Infra.Bazy.N;
using Infra.Importy;
using Infra.Standardy;
using Infra.Bezpieczenstwo;
using Infra.Formy;
using Infra.Drukowanie;

namespace CRM
{
    [InfraExecutable("Infra", "CRM")]
    [DbVersion(2, 66)]
    public class CntrlCRMGrupyKolorow
    {
        #region Fields
        private FrmCRMGrupyKolorow frmMain;
        private Uprawnienia upr;
        /// <summary>
        /// Current group, reachable by the forms through this controller; it starts null.
        /// </summary>
        public CRMGrupyKolorow crmGrupaKolorow;
        #endregion

        #region Constructors

        public CntrlCRMGrupyKolorow(Uprawnienia pUpr)
        {
            upr = pUpr;
        }

        public static CntrlCRMGrupyKolorow DajUchwyt(Uprawnienia pUpr)
        {
            return new CntrlCRMGrupyKolorow(pUpr);
        }

        #endregion   Constructors

        #region Decukey-Metody dostępne bezpośrednio dla operatora

        [InfraExecutable("Infra", "CRM: Słownik grup kolorów")]
        [InfraPerm("CRM", "SLOWNIKI", "WIDOK")]
        public void PokazSlownik()
        {
            // Without CRM/SLOWNIKI/WIDOK only the no-permission dialog appears; otherwise the
            // dictionary is shown modally and disposed once closed.
            if (upr.CzyUprawniony("CRM", "SLOWNIKI", "WIDOK"))
            {
                frmMain = new FrmCRMGrupyKolorow(upr, this);
                frmMain.ShowDialog();
                frmMain.Dispose();
            }
            else
                OknaDialogowe.BrakUprawnieniaDoFunkcji();
        }

        #endregion  Decukey-Funkcje dostępne bezpośrednio dla operatora

        #region Metody uniwersalne dla każdej klasy biznesowej

        public DSCRMGrupyKolorow GetData(DSCRMGrupyKolorow ds)
        {
            // Both tables are cleared first so repeated calls do not keep stale rows.
            ds.CRMGrupyKolorow.Clear();
            ds.CRMGrupyKolorow_Kolory.Clear();
            CRMGrupyKolorow.DajWszystko(ds);
            CRMGrupyKolorow_Kolory.DajWszystko(ds);
            // The link rows lack a colour name and flag, so each is completed from CRMKolory; an
            // atrybut1 of 'T' maps to true and any other char to false.
            foreach (DSCRMGrupyKolorow.CRMGrupyKolorow_KoloryRow dr in ds.Tables["CRMGrupyKolorow_Kolory"].Rows)
            {
                try
                {
                    CRMKolory k;
                    k = CRMKolory.DajObiekt(dr.KodKoloru);
                    dr.Nazwa = k.nazwa;
                    dr.Atrybut1Logiczny = (k.atrybut1 == 'T') ? true : false;
                }
                catch
                {
                    // Any failure in the colour lookup, such as a null result, leaves the row with
                    // an empty name and false.
                    dr.Nazwa = "";
                    dr.Atrybut1Logiczny = false;
                }
            }
            return ds;
        }

        public DSCRMKolory GetDataKoloryGrupy(DSCRMKolory ds)
        {
            ds.CRMKolory.Clear();
            // Without a current group that has a code, the table is left empty.
            if (crmGrupaKolorow != null && crmGrupaKolorow.kod != null)
                CRMKolory.DajWszystkoGrupa(ds, crmGrupaKolorow.kod);
            return ds;
        }

        internal void IntModyfikuj(CRMGrupyKolorow ent)
        {
            ent.Modyfikuj();
            // Kept as current after saving so later calls such as GetDataKoloryGrupy work on this
            // group.
            crmGrupaKolorow = ent;
        }

        internal void IntDodaj(CRMGrupyKolorow ent)
        {
            ent.Dopisz();
            crmGrupaKolorow = ent;
        }


        internal bool CzyIstnieje(string pKodGrupy)
        {
            return CRMGrupyKolorow.CzyIstnieje(pKodGrupy);
        }

        internal CRMGrupyKolorow DajObiekt(string pKodGrupy)
        {
            return CRMGrupyKolorow.DajObiekt(pKodGrupy);
        }

        internal void Usun(CRMGrupyKolorow ent)
        {
            ent.Usun();
        }

        public CRMGrupyKolorow Dodaj(IWin32Window oknoRodzica)
        {
            // A new empty group becomes current before the add form opens.
            crmGrupaKolorow = new CRMGrupyKolorow();
            FrmCRMGrupyKolorowDM frmCRMGrupyKolorowDM = new FrmCRMGrupyKolorowDM(upr, this);
            return frmCRMGrupyKolorowDM.Dodaj(oknoRodzica);
        }

        public CRMGrupyKolorow Modyfikuj(CRMGrupyKolorow ent, IWin32Window oknoRodzica)
        {
            FrmCRMGrupyKolorowDM frmCRMGrupyKolorowDM = new FrmCRMGrupyKolorowDM(upr, this);
            return frmCRMGrupyKolorowDM.Modyfikuj(ent, oknoRodzica);
        }

        public CRMGrupyKolorow Szukaj(CRMGrupyKolorow ent, IWin32Window oknoRodzica)
        {
            FrmCRMGrupyKolorow frmCRMGrupyKolorow = new FrmCRMGrupyKolorow(upr, this);
            return frmCRMGrupyKolorow.Szukaj(oknoRodzica);
        }




        public void EdytujKolory(IWin32Window oknoRodzica)
        {
            FrmEdytujKoloryGrupyKolorow frmEdytujKoloryGrupyKolorow = new FrmEdytujKoloryGrupyKolorow(upr, this);
            frmEdytujKoloryGrupyKolorow.ShowDialog(oknoRodzica);
        }

        #endregion  Metody uniwersalne dla każdej klasy biznesowej
    }
}
