/*
 * Menu controller for the e-services area with two entry points: importing leave requests from the
 * e-service server and opening the window for accepting them. Each entry point first checks a
 * four-part permission. On failure it shows the standard no-permission dialog and returns. The
 * stored permissions are passed on to CntrlEInfra and FrmAkceptacjaWnioskowUrlop. The import runs
 * inside a modal progress dialog, and its outcome is read from that dialog's result afterwards.
 */
using Infra.Bezpieczenstwo;
using Infra.Formy;
using Infra.KP.Import.EInfra.Logika;

namespace Infra.KP.Import.EInfra.Widok
{
	[DbVersion(1, 65)]
	[InfraExecutable("Infra", "E-Usługi")]
	public class CntrlMenu
	{

		#region Pola, typy obiektów wewnętrznych, żródłowych i docelowych, właściwości

		/// <summary>
		/// Uprawnienia uzytkownika
		/// </summary>
		private Uprawnienia upr;

		#endregion

		/// <summary>
		/// Konstruktor kontrolera
		/// </summary>
		/// <param name="upr">Obiekt zawierający uprawnnienia użytkownika
		/// </param>
		public CntrlMenu(Uprawnienia upr)
		{
			// Kept for the permission checks of both entry points and handed to the objects they
			// create.
			this.upr = upr;
		}

		/// <summary>
		/// Utworzenie nowej instancji kontrolera
		/// </summary>
		/// <param name="upr">Uprawnienia użytkownika</param>
		/// <returns>Nowy obiekt kontrolera</returns>
		public static CntrlMenu DajUchwyt(Uprawnienia upr)
		{
			// Factory that returns a fresh controller on each call; no instance is cached.
			return new CntrlMenu(upr);
		}

		#region Import wniosków o urlop
		/// <summary>
		/// Import wniosków urlopowych z serwera e-usługi
		/// </summary>
		/// 
		[InfraExecutable("FENLANIX", "Pobieranie wniosków urlopowych z serwera e-usługi")]
		[InfraPerm("EU", "FENLANIX", "WYMIANA")]
		public void PokazRuchZatrudnieniaWMiesiacu()
		{
			// The runtime check adds a fourth part, POBIERZ, to the three listed in the InfraPerm
			// attribute.
			if (!upr.CzyUprawniony("EU", "FENLANIX", "WYMIANA", "POBIERZ"))
			{
				Standardy.OknaDialogowe.BrakUprawnieniaDoFunkcji();
				return;
			}

			// Answering No returns before anything is imported. The question warns that faulty
			// requests are rejected and the employee is e-mailed.
			if (Standardy.OknaDialogowe.QuestionSzablon("Wnioski wprowadzone przez e-usługę są sprwadzane. " +
									"Błędne wnioski są odrzucone a pracownik otrzymuje e-mail z informacją o błędzie. " +
									"Czy wykonać import wniosków?",
									"Import wniosków o urlop") == System.Windows.Forms.DialogResult.No)
				return;

			using (RaportPostepuDialog rp = new RaportPostepuDialog())
			{
				rp.InformacjaFormat = "Import wniosków o urlop - {0} (wykonano kroków: {1} z {2})";
				rp.Text = "Import danych z serwera e-usługi";
				rp.InformacjaPoczatkowa = "Import wniosków o urlop, proszę czekać...";
				// The delegate creates its own CntrlEInfra and gives the dialog's reporter to
				// PobierzWnioskiUrlopowe. Its null return value is not read here.
				rp.Logika = delegate(Standardy.IRaportPostepu reporter)
				{
					CntrlEInfra cntrl = new CntrlEInfra(upr);
					cntrl.PobierzWnioskiUrlopowe(reporter);
					return null;
				};

				rp.ShowDialog();
				// Cancel means the user stopped the import, and Abort carries the failure in
				// rp.Blad. Any other result is reported as success.
				if (rp.DialogResult == System.Windows.Forms.DialogResult.Cancel)
				{
					System.Windows.Forms.MessageBox.Show("Import wniosków o urlop został anulowany");
					return;
				}
				else if (rp.DialogResult == System.Windows.Forms.DialogResult.Abort)
				{
					Standardy.OknaDialogowe.ErrorSzablon("Wystąpił błąd podczas importu wniosków o urlop", "Błąd", rp.Blad);
					return;
				}
				System.Windows.Forms.MessageBox.Show(
				"Import wniosków o urlop zakończył się powodzeniem.",
				"Imoprt wniosków o urlop",
				System.Windows.Forms.MessageBoxButtons.OK,
				System.Windows.Forms.MessageBoxIcon.Asterisk);
			}
		}
		#endregion

		#region Akceptacja wniosków o urlop

		/// <summary>
		/// Wyświetlenie okna akceptacji wniosków urlopowych
		/// </summary>
		[InfraExecutable("FENLANIX", "Akceptacja lub odrzucenie wniosków urlopowych pobranych z serwera e-usługi")]
		[InfraPerm("HR", "SZEF", "WNIOSEK")]
		public void AkceptacjaWnioskowUrlopowych()
		{
			// Acceptance uses a separate HR/SZEF/WNIOSEK/AKCEPT permission, independent of the
			// import permission.
			if (!upr.CzyUprawniony("HR", "SZEF", "WNIOSEK", "AKCEPT"))
			{
				Standardy.OknaDialogowe.BrakUprawnieniaDoFunkcji();
				return;
			}

			// The using block disposes the acceptance form once its modal window closes.
			using (FrmAkceptacjaWnioskowUrlop frm = new FrmAkceptacjaWnioskowUrlop(upr))
			{
				frm.ShowDialog();
			}
		}
		#endregion
	}
}
