/*
 * Opens the debtor dictionary window, either to browse it or to pick one debtor. The global
 * parameter "80WspDluz" chooses between two forms. Browsing first checks the user's permission.
 * Searching converts records between DebtorRecord and MDTDluznicy when the second form is used.
 */
namespace Infra.Mandaty
{
	#region Using

	using Infra.Bezpieczenstwo;
	using Infra.Formy;
	using Infra.Standardy;

	#endregion

	[InfraExecutable("MDT", "Słownik dłużników - ważenie")]
	public class DebtorController
	{
		#region Pola

		private Infra.Bezpieczenstwo.Uprawnienia upr;

		#endregion

		#region Konstruktor
		public DebtorController(Infra.Bezpieczenstwo.Uprawnienia upr)
		{
			this.upr = upr;
		}

		public static DebtorController DajUchwyt(Infra.Bezpieczenstwo.Uprawnienia upr)
		{
			return new DebtorController(upr);
		}

		#endregion

		#region Funkcje

		[InfraExecutable("MDT", "Słownik dłużników - ważenie")]
		[InfraPerm("MDT", "SLOW", "DLUZNICYW")]
		public void PokazSlownik()
		{
			if(!upr.CzyUprawniony("MDT", "SLOW", "DLUZNICYW"))
			{
				OknaDialogowe.BrakUprawnieniaDoFunkcji();
				return;
			}

			// Only the exact text of bool.FalseString selects FrmMDTDluznicyW. Any other value,
			// including lowercase "false", selects FrmMDTDluznicy.
			if(MDTParGlob.DajObiekt("80WspDluz").tekstParam == bool.FalseString)
			{
				using(FrmMDTDluznicyW w = new FrmMDTDluznicyW(this, upr))
				{
					w.ShowDialog();
				}
			}
			else
			{
				using(FrmMDTDluznicy w = new FrmMDTDluznicy(new CntrlMDTDluznicy(upr), upr))
				{
					w.ShowDialog();
				}
			}
		}

		/// <summary>
		/// Returns null unless the user confirms the dialog with OK. Unlike PokazSlownik, this
		/// method does no permission check of its own.
		/// </summary>
		public DebtorRecord Szukaj(DebtorRecord ent, System.Windows.Forms.IWin32Window parent)
		{
			DebtorRecord wynik = null;

			if(MDTParGlob.DajObiekt("80WspDluz").tekstParam == bool.FalseString)
			{
				using(FrmMDTDluznicyW w = new FrmMDTDluznicyW(this, upr))
				{
					if(w.Szukaj(ent, parent) == System.Windows.Forms.DialogResult.OK)
					{
						wynik = w.wartosc;
					}
				}
			}
			else
			{
				using(FrmMDTDluznicy w = new FrmMDTDluznicy(new CntrlMDTDluznicy(upr), upr))
				{
					MDTDluznicy wd = null;
					// A null starting record stays null rather than being converted.
					if(ent != null)
					{
						wd = new MDTDluznicy(ent);
					}

					if(w.Szukaj(wd, parent) == System.Windows.Forms.DialogResult.OK)
					{
						// The chosen MDTDluznicy is wrapped back into a DebtorRecord, so callers
						// get the same type from either form.
						wynik = new DebtorRecord(w.wartosc);
					}
				}
			}

			return wynik;
		}
		#endregion
	}
}
