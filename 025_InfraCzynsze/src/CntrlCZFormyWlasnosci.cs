/*
 * Controller that opens the ownership-form dictionary windows for one user's privileges.
 * PokazSlownik shows the main form modally after a CZYNSZE dictionary view check, otherwise it
 * shows a no-permission message. Dodaj and Modyfikuj create an edit dialog and return the object
 * it produces. Szukaj opens the main form and returns its result. GetData refills a typed dataset
 * from the table through CZFormyWlasnosci.DajWszystko.
 */
namespace Infra.Czynsze
{
	using Infra.Formy;
	using System.Windows.Forms;
	using Infra.Bazy;
	using Infra.Bezpieczenstwo;
	using Infra.Standardy;
	using Infra.Repozytoria;

	[InfraExecutable("CZM","Czynsze")]
	[DbVersion(2,81)]
	public class CntrlCZFormyWlasnosci
	{
		public CZFormyWlasnosci czFormyWlasnosci;

		private FrmCZFormyWlasnosci frmMain;
		private Uprawnienia upr;
		private string statusSymbol;
		public CntrlCZFormyWlasnosci(Uprawnienia pUpr)
		{
			this.upr = pUpr;
		}

		public static CntrlCZFormyWlasnosci DajUchwyt(Uprawnienia pUpr)
		{
			return new CntrlCZFormyWlasnosci(pUpr);
		}

		[InfraExecutable("CZM","Czynsze: Formy własności")]
		[InfraPerm("CZYNSZE","SLOWNIKI","WIDOK")]
		public void PokazSlownik()
		{
			if (upr.CzyUprawniony("CZYNSZE","SLOWNIKI","WIDOK"))
			{
				frmMain = new FrmCZFormyWlasnosci(upr, this);
				// A null owner shows the dialog without a parent window.
				frmMain.ShowDialog(null);
			}
			else
			{
				OknaDialogowe.BrakUprawnieniaDoFunkcji();
			}
		}

		public void PokazSlownik(string pStatusSymbol, IWin32Window oknoRodzica)
		{
			// This overload checks the same CZYNSZE dictionary permission as the parameterless
			// overload.
			if (upr.CzyUprawniony("CZYNSZE","SLOWNIKI","WIDOK"))
			{
				this.statusSymbol = pStatusSymbol;
				frmMain = new FrmCZFormyWlasnosci(upr, this);
				frmMain.ShowDialog(oknoRodzica);
			}
			else
			{
				OknaDialogowe.BrakUprawnieniaDoFunkcji();
			}
		}

		public DSCZFormyWlasnosci GetData(DSCZFormyWlasnosci ds)
		{
			// The table is cleared before the fill, so that reloading cannot duplicate rows or
			// clash on the primary key set by DajWszystko.
			ds.CZFormyWlasnosci.Clear();
			CZFormyWlasnosci.DajWszystko(ds);
			return ds;
		}



		public CZFormyWlasnosci Dodaj(IWin32Window oknoRodzica)
		{
			// Each call creates a new dialog bound to this controller and returns whatever object
			// the dialog returns.
			FrmCZFormyWlasnosciDM dialog = new FrmCZFormyWlasnosciDM(upr, this);
			return dialog.Dodaj(oknoRodzica);
		}


		public CZFormyWlasnosci Modyfikuj(CZFormyWlasnosci ent, IWin32Window oknoRodzica)
		{
			FrmCZFormyWlasnosciDM dialog = new FrmCZFormyWlasnosciDM(upr, this);
			return dialog.Modyfikuj(ent, oknoRodzica);
		}

		public CZFormyWlasnosci Szukaj(IWin32Window oknoRodzica)
		{
			FrmCZFormyWlasnosci f = new FrmCZFormyWlasnosci(upr, this);
			// The main form is reused here for selection, and the chosen object is taken from its
			// Szukaj result.
			return f.Szukaj(oknoRodzica);
		}

	}
}
