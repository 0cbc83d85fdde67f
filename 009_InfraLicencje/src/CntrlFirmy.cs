using System.Windows.Forms;

using Infra.Standardy;
using Infra.Serwisy;
using Infra.Bazy;
using Infra.Bezpieczenstwo;

namespace Infra.Licencje
	{
		/// <summary>
		/// Kontroler odpowiedzialny za prace udostepnionych przez modul interfejsow u³atwiajacych prace z licencjami (firmy).
		/// </summary>
		/// <remarks>
		/// Dokumentacja
		/// Use case
		/// <code>
		///	public void PokazSlownik()
		/// </code>
		/// Metoda inicjuje okno slownika z licencjami (firmy).
		/// <code>
		/// public void PokazSlownik(bool modal)
		/// </code>
		/// <para>
		/// Metoda inicjuje w trybie modalnym lub niemodalnym okno slownika z licencjami (firmy).
		/// </para>
		/// <para>Parametry:</para>
		/// <param name="modal">wybor trybu wyswietlania okna (modalne lub niemodalne)</param>
		/// <code>
		/// public Firmy Szukaj()
		/// </code>
		/// <para>
		/// Metoda incjuje w trybie modalnym okno slownika z licencjami (firmy) umozliwiajac jej wybranie przez uzytkownika. 
		/// </para>
		/// <para>Wartosci zwracane: Obiekt klasy Firmy (ew. null).</para>
		/// </remarks>

		public class CntrlFirmy
			{
			/// <summary>
			/// These permissions are handed to every window this controller opens.
			/// </summary>
			Infra.Bezpieczenstwo.Uprawnienia upr;
			public CntrlFirmy(Infra.Bezpieczenstwo.Uprawnienia upr)
				{
				this.upr = upr;
				}
			/// <summary>
			/// Metoda statyczna zwracajaca uchwyt do nowej instacji klasy.
			/// </summary>
			public static CntrlFirmy DajUchwyt(Infra.Bezpieczenstwo.Uprawnienia upr)
				{
                return new CntrlFirmy(upr);
				}

			/// <summary>
			/// Metoda inicjuje okno slownika z licencjami (firmy).
			/// </summary>
			public void PokazSlownik()
				{
				// With no argument the dictionary window opens as modal.
				PokazSlownik(true);
				}

			/// <summary>
			/// Metoda inicjuje w trybie modalnym lub niemodalnym okno slownika z licencjami (firmy).
			/// </summary>
			/// <param name="modal">wybor trybu wyswietlania okna (modalne lub niemodalne)</param>
			public void PokazSlownik(bool modal)
				{
				FrmFirmy frmLicencje = new FrmFirmy(upr, this);
				if (modal)
					frmLicencje.ShowDialog();
				else
					frmLicencje.Show();
				}

			public Firmy Szukaj()
				{
				FrmFirmy frmLicencje = new FrmFirmy(upr, this);
				// Opens a new dictionary window in selection mode; null can be returned when
				// nothing is chosen.
				return frmLicencje.Szukaj();
				}

			/// <summary>
			/// Dodaj and Modyfikuj only open the edit window; DodajInt, ModyfikujInt and Usun do
			/// the database writes.
			/// </summary>
			internal Firmy Dodaj()
				{
				FrmFirmyDM frmLicencjeDM = new FrmFirmyDM(upr, this);
				return frmLicencjeDM.Dodaj();
				}
			internal Firmy Modyfikuj(Firmy ent)
				{
				FrmFirmyDM frmLicencjeDM = new FrmFirmyDM(upr, this);
				return frmLicencjeDM.Modyfikuj(ent);
				}

			internal void DodajInt(Firmy ent)
				{
				ent.Dopisz();
				}
			internal void ModyfikujInt(Firmy ent)
				{
				ent.Modyfikuj();
				}
			internal void Usun(Firmy ent)
				{
				ent.Usun();
				}

			internal DSFirmy GetData(DSFirmy ds)
				{
				// The table is cleared first so that refilling it does not collide with rows
				// already held under the primary key.
				ds.Firmy.Clear();
				// The as cast gives null if DajWszystko returns a set that is not a DSFirmy.
				return Firmy.DajWszystko(ds) as DSFirmy;
				}
		}
	}
