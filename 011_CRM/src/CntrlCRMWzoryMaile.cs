/*
 * Opens the CRMWzoryMaile dictionary for users holding the CRM/SLOWNIKI/WIDOK permission and
 * supplies its forms with data. PokazSlownik checks the permission, optionally remembers a status
 * filter and shows FrmCRMWzoryMaile as a dialog with this controller passed in. GetData refills
 * DSCRMWzoryMaile through CRMWzoryMaile.DajWszystko, filtered when a status symbol was set. Dodaj
 * and Modyfikuj hand the work to a new FrmCRMWzoryMaileDM, and Szukaj to a new list form.
 */
namespace CRM
{
	using Infra.Formy;
    using Infra.Bezpieczenstwo;
    using Infra.Bazy;
    using Infra.Standardy;
    using NFK;
	using System.Windows.Forms;

	[InfraExecutable("Infra", "CRM")]
	[DbVersion(2, 71)]
	internal class CntrlCRMWzoryMaile
	{
		public CRMWzoryMaile crmWzoryMaile; //bufor dla tabeli CRM_Wzory_Maile

		private FrmCRMWzoryMaile frmMain;

		private Uprawnienia upr;

		/// <summary>
		/// Null means no filter; only the two-argument PokazSlownik sets it, and it stays for later
		/// GetData calls on this instance.
		/// </summary>
		private string statusSymbol; //filtrowanie

		public CntrlCRMWzoryMaile(Uprawnienia pUpr)
		{
			upr = pUpr;
		}

		public static CntrlCRMWzoryMaile DajUchwyt(Uprawnienia pUpr)
		{
			CntrlCRMWzoryMaile ctrl = new CntrlCRMWzoryMaile(pUpr);
			return ctrl;
		}		

		[InfraExecutable("Infra", "CRM: Wzorce eMail-i")]
		[InfraPerm("CRM", "SLOWNIKI", "WIDOK")]
		public void PokazSlownik()
		{
			if (upr.CzyUprawniony("CRM", "SLOWNIKI", "WIDOK"))
			{				
                frmMain = new FrmCRMWzoryMaile(upr, this);
				frmMain.ShowDialog(null);
			}
			else Infra.Standardy.OknaDialogowe.BrakUprawnieniaDoFunkcji();
		}

        public void PokazSlownik(string pStatusSymbol, IWin32Window oknoRodzica)
        {
            if (upr.CzyUprawniony("CRM", "SLOWNIKI", "WIDOK"))
            {
                statusSymbol = pStatusSymbol;
                frmMain = new FrmCRMWzoryMaile(upr, this);
                frmMain.ShowDialog(oknoRodzica);
            }
            else Infra.Standardy.OknaDialogowe.BrakUprawnieniaDoFunkcji();
        }

		public DSCRMWzoryMaile GetData(DSCRMWzoryMaile ds)
		{
			// Clearing first keeps repeated refreshes from piling up rows.
			ds.CRMWzoryMaile.Clear();

            if(statusSymbol == null)
                CRMWzoryMaile.DajWszystko(ds);
            else
                CRMWzoryMaile.DajWszystko(ds, statusSymbol);

            return ds;
		}		

        public CRMWzoryMaile Dodaj(IWin32Window oknoRodzica)
        {
            FrmCRMWzoryMaileDM frm = new FrmCRMWzoryMaileDM(upr, this);
            return frm.Dodaj(oknoRodzica);
        }

        public CRMWzoryMaile Modyfikuj(CRMWzoryMaile ent, IWin32Window oknoRodzica)
        {
            FrmCRMWzoryMaileDM frm = new FrmCRMWzoryMaileDM(upr, this);
            return frm.Modyfikuj(ent, oknoRodzica);
        }

        /// <summary>
        /// ent is not passed on; the form's own Szukaj decides the result.
        /// </summary>
        public CRMWzoryMaile Szukaj(CRMWzoryMaile ent, IWin32Window oknoRodzica)
        {
            FrmCRMWzoryMaile frm = new FrmCRMWzoryMaile(upr, this);
            return frm.Szukaj(oknoRodzica);
        }
	}
}
