using Infra.Bezpieczenstwo;
using Infra.Formy;
using Infra.Standardy;
using System;
using System.Windows.Forms;

namespace Infra.Zentenor {
	/// <summary>Okno słownika zakładów</summary>
	[InfraExecutable("NAM", "Słownik zakładów")]
	public class CntrlAMSZakl {

		private Uprawnienia upr;

		/// <summary>Konstruktor - nie używany do tworzenia obiektu, do tego jest statyczna metoda DajUchwyt</summary>
		public CntrlAMSZakl(Uprawnienia upr) { this.upr = upr; }

		/// <summary>Zwraca obiekt obsługujący słownik zakładów</summary>
		public static CntrlAMSZakl DajUchwyt(Uprawnienia upr) {
		  return new CntrlAMSZakl(upr);
		}

		/// <summary>Pokazuje modalnie okno słownika</summary>
		[InfraExecutable("NAM", "Słownik zakładów")]
		[InfraPerm("NAM", "SLOW", "SZAKL")]
		public void PokazSlownik() { PokazSlownik(true, null); }

		/// <summary>Okno słownika zakładów</summary>
		public void PokazSlownik(bool modal, IWin32Window oknoRodzica, AMSZakl obiekt = null) {
			// The permission is checked on every call, so callers that skip the parameterless
			// overload are still covered; without it the user gets a dialog and nothing opens.
			if (!upr.CzyUprawniony("NAM", "SLOW", "SZAKL")) {
				OknaDialogowe.BrakUprawnieniaDoFunkcji();
				return;
			}
			if(modal) {
				using(FrmAMSZakl fs = new FrmAMSZakl(this, upr, obiekt)) {
					fs.ShowDialog(oknoRodzica);
				}
			}
			else {
				// Not disposed here: a modeless form must outlive this call, so a using block
				// would close it at once.
				FrmAMSZakl fs = new FrmAMSZakl(this, upr, obiekt);
				fs.Show(oknoRodzica);
			}
		}

		/// <summary>Pokazuje okno aby wybrać jeden z tabeli</summary>
		/// <param name="owner">Uchwyt okna do którego ma być ustawione, jako moda</param>
		public AMSZakl Szukaj(Form owner, AMSZakl obiekt = null) {
			using(FrmAMSZakl fs = new FrmAMSZakl(this, upr, obiekt)) {
				fs.Szukaj();
				// Any result other than OK, including closing the window, yields null, so callers
				// must handle null as "nothing picked".
				if(fs.ShowDialog(owner) == DialogResult.OK) return fs.DaneWprowadzoneWybranyObiekt;
				else return null;
			}
		}

		/// <summary>Pobiera rekordy</summary>
		public void GetData(System.Data.DataSet ds) {
			// Only records for the year currently chosen in the year selector are loaded into ds.
			AMSZakl.DajWszystko(WyborRoku.CntrlWyborRoku.Rok, ds);
		}

		/// <summary>Usuwa zakład z bazy</summary>
		public bool Usun(AMSZakl obiekt) {
			// The operator and time are set before Usun so the deletion record carries who removed
			// it and when.
			obiekt.oper = upr.Login;
			obiekt.dataCzas = DateTime.Now;
			return obiekt.Usun();
		}

		/// <summary>Dodaje nowy zakład</summary>
		/// <param name="owner">Uchwyt okna do którego ma zostać ustawiony, jako owner</param>
		public AMSZakl Dopisz(Form owner) {
			// Passing null opens the form for a new plant; Modyfikuj passes the existing one
			// instead.
			using(FrmAMSZaklDM f = new FrmAMSZaklDM(upr, this, null)) {
				if(f.ShowDialog(owner) == DialogResult.OK) return f.DaneWprowadzoneObiekt;
				else return null;
			}
		}

		/// <summary>Formularz do podejrzenia i modyfikacji zakładu</summary>
		/// <param name="owner">Uchwyt okna do którego ma zostać ustawiony, jako owner</param>
		/// <param name="modyfikowany">Wybrany zakład</param>
		public AMSZakl Modyfikuj(Form owner, AMSZakl modyfikowany) {
			using(FrmAMSZaklDM f = new FrmAMSZaklDM(upr, this, modyfikowany)) {
				if(f.ShowDialog(owner) == DialogResult.OK) return f.DaneWprowadzoneObiekt;
				else return null;
			}
		}
	}
}
