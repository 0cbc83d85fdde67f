using System.Windows.Forms;
using Infra.Formy;
using Infra.Standardy;
using Infra.Bezpieczenstwo;
using System.Net.Mail;

namespace Faktura
{
	[InfraExecutable(gKod: "FAKT", gNazwa: "FAKTURA")]
	[DbVersion(3, 53)]  //wersja 3.53
	class CntrlFARejFakt
	{
        /// <summary>
        /// Set only by Modyfikuj; null until the first edit through this controller.
        /// </summary>
        public FARejFakt faRejFakt;

        public static CntrlFARejFakt DajUchwyt(Uprawnienia pUpr)
        {
            return new CntrlFARejFakt(pUpr);
        }
        public int rejestrFaktur;
        Uprawnienia upr;
        FrmFARejFakt frmMain;
        /// <summary>
        /// Holds the permission set used for the WIDOK check and passed to every form this
        /// controller opens.
        /// </summary>
        public CntrlFARejFakt(Uprawnienia pUpr)
        {
            upr = pUpr;
        }

        [InfraExecutable("FAKT", "FAKTURA: Rejestry faktur")]
        [InfraPerm("FAKT", "SLOWNIKI", "WIDOK")]
        public void PokazSlownik()
        {
            // The permission is checked here as well as declared by the attribute; without rights
            // the dialog is never created and frmMain keeps its previous value.
            if (upr.CzyUprawniony("FAKT", "SLOWNIKI", "WIDOK"))
            {
                frmMain = new FrmFARejFakt(upr, this);
                frmMain.ShowDialog(null);
            }
            else OknaDialogowe.BrakUprawnieniaDoFunkcji();
        }

        public DSRejFakt GetData(DSRejFakt ds)
        {
            // Cleared first because the fill appends into the existing table, so calling this
            // again would otherwise stack duplicate rows.
            ds.FARejFakt.Clear();
            FARejFakt.DajWszystko(ds);
            return ds;
        }
        

        #region Interfejs

        internal void IntModyfikuj(FARejFakt ent)
        {
            ent.Modyfikuj();
        }

        /// <summary>
        /// Interfejs dla FrmFARejFaktDM.
        /// </summary>
        /// <param name="ent"></param>
        /// <returns></returns>
        internal void IntDodaj(FARejFakt ent)
        {
            ent.Dopisz();
        }

        /// <summary>
        /// Interfejs dla FrmFARejFaktDM.
        /// </summary>
        /// <param name="pRejestrFaktur"></param>
        /// <returns></returns>
        internal bool CzyIstnieje(string pRejestrFaktur)
        {
            return FARejFakt.CzyIstnieje(pRejestrFaktur);
        }

        /// <summary>
        /// Interfejs dla FrmFARejFaktDM.
        /// </summary>
        /// <param name="pRejestrFaktur"></param>
        /// <returns></returns>
        internal FARejFakt DajObiekt(string pRejestrFaktur)
        {
            return FARejFakt.DajObiekt(pRejestrFaktur);
        }

        /// <summary>
        /// Interfejs dla FrmFARejFakt.
        /// </summary>
        /// <param name="ent"></param>
        /// <returns></returns>
        internal void Usun(FARejFakt ent)
        {
            ent.Usun();
        }

        /// <summary>
        /// Pokazuje formularz dodawania {Rejestr faktur}
        /// </summary>
        /// <param name="oknoRodzica"></param>
        /// <returns>Dodany do bazy obiekt lub nic, jeśli użytkownik nie chciał dodawać</returns>
        public FARejFakt Dodaj(IWin32Window oknoRodzica)
        {
            FrmFARejFaktDM f = new FrmFARejFaktDM(upr, this);
            return f.Dodaj(oknoRodzica);
        }

        /// <summary>
        /// Pokazuje formularz modyfikacji {Rejestr faktur}
        /// </summary>
        /// <param name="oknoRodzica"></param>
        /// <returns>Zmodyfikowany w bazie obiekt lub nic, jeśli użytkownik nie chciał modyfikować</returns>
        public FARejFakt Modyfikuj(FARejFakt ent, IWin32Window oknoRodzica)
        {
            // Stored so the edit form can reach the entity being edited through this controller;
            // Dodaj does not set it, so after an add it still points at the last edited register.
            faRejFakt = ent;
            FrmFARejFaktDM f = new FrmFARejFaktDM(upr, this);
            return f.Modyfikuj(ent, oknoRodzica);
        }

        /// <summary>
        /// Pokazuje formularz szukania {Rejestr faktur}
        /// </summary>
        /// <param name="oknoRodzica"></param>
        /// <returns>Obiekt znaleziony w bazie lub nic, jeśli użytkownik nie chciał wybierać</returns>
        public FARejFakt Szukaj(IWin32Window oknoRodzica)
        {
            FrmFARejFakt f = new FrmFARejFakt(upr, this);
            return f.Szukaj(oknoRodzica);
        }
        #endregion
    }
}
