/*
 * Computes, stores and shows employment statistics from HR staff records at three levels: daily
 * snapshots, monthly averages, and point series built from several daily snapshots. Each public
 * entry point checks the HR/PULPITM/STATYS permission and opens a selection form. That form calls
 * back into this controller to calculate, recalculate, delete or show results. A calculation runs
 * stored procedures in a transaction, first for people and then once for each structure-model
 * definition whose segments cover the modelled dictionaries. Presentation reads the calculated
 * rows and groups them into a two-level dictionary keyed by a primary and a secondary criterion
 * code, then flattens that into a DSStatystykiPrezentacja dataset with sort keys and a grand
 * total. The public field imiennie is set by the monthly entry points and decides which conditions
 * form PokazStatystykiMiesieczne opens.
 */
using System;
using System.Linq;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.Collections.Generic;

using C1.Win.C1Input;
using Infra.Bazy;
using Infra.GarmeTor;
using Infra.Typy;
using Infra.Bezpieczenstwo;
using Infra.Standardy;
using Infra.Narzedzia;
using Infra.KP.Dziedzinowa;
using Infra.GarmeTor.Funkcje;
using Infra.KP.Statystyki.Dziedzinowa;
using Infra.KP.Statystyki.KlasyUlotne;
using Infra.KP.Statystyki.Prezentacja;
using Infra.KP.Statystyki.DataSety;
using Infra.Formy;
using Infra.GarmeTor.XKP;
using System.IO;

namespace Infra.KP.Statystyki
{
	using XOkresy = Infra.GarmeTor.XOkresy;

	/// <summary>
	/// Kontroler funkcji do obliczania i wyświetlania statystyk zatrudnienia.
	/// </summary>
	[InfraExecutable("Infra", "Statystyki zatrudnienia")]
	[DbVersion(1, 47)]
	public class CntrlKPStatystyki
	{
		// PRECYZJA STATYSTYK
		private const int PrecyzjaStatystyk = 6;

		// JEDNOSTKI
		internal const string JednostkaOsobyOpis = "Osoby";
		/// <summary>
		/// Unit codes fill the unit choice lists built further down. The daily and point lists
		/// offer both people and etaty, while the monthly list offers only etaty.
		/// </summary>
		internal const string JendostkaOsobyKod = "O";
		internal const string JednostkaEtatyOpis = "Etaty";
		internal const string JednostkaEtatyKod = "E";

		// STATUSY ZATRUDNIONYCH
		internal const string StatusZatrudnPracownikOpis = "Pracownik";
		/// <summary>
		/// Status codes are passed as the status filter to the KPStZatrD and KPStZatrS row queries.
		/// Each of the three status list builders adds these same four entries in the same order.
		/// </summary>
		internal const string StatusZatrudnPracownikKod = "P";
		internal const string StatusZatrudnUczenOpis = "Uczeń";
		internal const string StatusZatrudnUczenKod = "U";
		internal const string StatusZatrudnTymczasowyOpis = "Tymczasowy";
		internal const string StatusZatrudnTymczasowyKod = "T";
		internal const string StatusZatrudnStazystaOpis = "Stażysta";
		internal const string StatusZatrudnStazystaKod = "S";

		// KRYTERIUM "PUSTE"
		internal const string KryteriumPusteOpis = "(brak)";
		/// <summary>
		/// When this code is chosen as the secondary criterion, WyznaczKluczSumowania returns the
		/// same key for every row. Each primary group then has exactly one secondary bucket.
		/// </summary>
		internal const string KryteriumPusteKod = "";

		// KRYTERIA SUMOWANIA
		internal const string Kryterium1Opis = "Model struktury organizacyjnej";
		/// <summary>
		/// The criterion codes are the case labels of WyznaczKluczSumowania. Code 1 alone uses
		/// structure-model segments. Code 2 switches on civil-law contracts in the row queries.
		/// Code 3 needs the age-range table. Code 19 is the only secondary criterion offered for
		/// point statistics.
		/// </summary>
		internal const string Kryterium1Kod = "1";
		internal const string Kryterium2Opis = "Typ umowy o zatrudnienie";
		internal const string Kryterium2Kod = "2";
		internal const string Kryterium3Opis = "Wiek (w latach)";
		internal const string Kryterium3Kod = "3";
		internal const string Kryterium4Opis = "Kod umowy";
		internal const string Kryterium4Kod = "4";
		internal const string Kryterium5Opis = "Kod zwolnienia";
		internal const string Kryterium5Kod = "5";
		internal const string Kryterium6Opis = "Zakład";
		internal const string Kryterium6Kod = "6";
		internal const string Kryterium7Opis = "Komórka organizacyjna";
		internal const string Kryterium7Kod = "7";
		internal const string Kryterium8Opis = "Stanowisko służbowe";
		internal const string Kryterium8Kod = "8";
		internal const string Kryterium9Opis = "Rodzaj stanowiska służbowego";
		internal const string Kryterium9Kod = "9";
		internal const string Kryterium10Opis = "System wynagradzania";
		internal const string Kryterium10Kod = "10";
		internal const string Kryterium11Opis = "Miejsce wypłaty";
		internal const string Kryterium11Kod = "11";
		internal const string Kryterium12Opis = "Kod zwieszenia";
		internal const string Kryterium12Kod = "12";
		internal const string Kryterium13Opis = "Kod niepełnosprawności";
		internal const string Kryterium13Kod = "13";
		internal const string Kryterium14Opis = "Kod wykształcenia";
		internal const string Kryterium14Kod = "14";
		internal const string Kryterium15Opis = "Kod wykształcenia GUS";
		internal const string Kryterium15Kod = "15";
		internal const string Kryterium16Opis = "Kod zawodu";
		internal const string Kryterium16Kod = "16";
		internal const string Kryterium17Opis = "Kod zawodu GUS";
		internal const string Kryterium17Kod = "17";
		internal const string Kryterium18Opis = "Status umowy (ważna, zawieszona)";
		internal const string Kryterium18Kod = "18";
		internal const string Kryterium19Opis = "Data pomiaru";
		internal const string Kryterium19Kod = "19";

		// INNE, UŻYWANE PRZY SORTOVANIU STATYSTYK etc.
		internal const string PrzedzialWiekuInny = "Inny";
		internal const string KrytModelStrOpisKolPrez = "Segment struktury";

		/// <summary>
		/// Czy statystyki miesięczne mają być prezentowane imiennie.
		/// </summary>
		public Boolean imiennie;
		private Boolean vCzyDniRobocze;
		private Boolean vCzyKorektaOChorobowe;

		/// <summary>
		/// Permission context kept for the controller's lifetime. It is passed to every form and
		/// used for every permission check, every database connection and every model lookup in
		/// this class.
		/// </summary>
		private Uprawnienia upr;
		
		/// <summary>
		/// Konstruktor kontrolera statystyk.
		/// Zapamiętuje uprawnienia użytkownika.
		/// </summary>
		/// <param name="upr"></param>
		public CntrlKPStatystyki(Uprawnienia upr)
		{
			this.upr = upr;
		}

		/// <summary>
		/// Builds a new controller on each call, so the imiennie flag and the permission context
		/// are never shared between two handles.
		/// </summary>
		public static CntrlKPStatystyki DajUchwyt(Uprawnienia upr)
		{
			return new CntrlKPStatystyki(upr);
		}

		/// <summary>
		/// Metoda realizująca funkcję FENLANIX.
		/// Tak naprawdę odwołuje się do bazy XKP, a nie FENLANIX.
		/// </summary>
		[InfraExecutable("FENLANIX", "Statystyki zatrudnienia - stany dzienne - XKP")]
		[InfraPerm("HR", "PULPITM", "STATYS")]
		public void StatystykiDzienneXKP()
		{
			// Each entry point checks the permission itself and otherwise shows the standard
			// no-permission dialog. StatystykiDzienne then repeats the same check before opening
			// its form.
			if (upr.CzyUprawniony("HR", "PULPITM", "STATYS"))
			{
				// The XNagObEw dictionary symbol becomes the sySlow value that every later
				// calculate, delete and show call receives from the selection form.
				var xnob = XKPConst.SymbolXNagObEw;
				StatystykiDzienne(xnob);
			}
			else
			{
				OknaDialogowe.BrakUprawnieniaDoFunkcji();
			}
		}

		/// <summary>
		/// Metoda realizująca funkcję FENLANIX.
		/// Tak naprawdę odwołuje się do bazy XKP, a nie FENLANIX.
		/// </summary>
		[InfraExecutable("FENLANIX", "Statystyki zatrudnienia - stany średnie - XKP")]
		[InfraPerm("HR", "PULPITM", "STATYS")]
		public void StatystykiSredniomiesieczneXKP()
		{
			if (upr.CzyUprawniony("HR", "PULPITM", "STATYS"))
			{
				var xnob = XKPConst.SymbolXNagObEw;
				// A null parent window is passed, so the selection form opens modally without an
				// explicit owner.
				StatystykiSredniomiesieczne(xnob, null);
			}
			else
			{
				OknaDialogowe.BrakUprawnieniaDoFunkcji();
			}
		}

		/// <summary>
		/// Metoda realizująca funkcję FENLANIX.
		/// Tak naprawdę odwołuje się do bazy XKP, a nie FENLANIX.
		/// </summary>
		[InfraExecutable("FENLANIX", "Statystyki zatrudnienia - stany średnie imienne - XKP")]
		[InfraPerm("HR", "PULPITM", "STATYS")]
		public void StatystykiSredniomiesieczneImienneXKP()
		{
			if (upr.CzyUprawniony("HR", "PULPITM", "STATYS"))
			{
				var xnob = XKPConst.SymbolXNagObEw;
				StatystykiSredniomiesieczneImienne(xnob, null);
			}
			else
			{
				OknaDialogowe.BrakUprawnieniaDoFunkcji();
			}
		}

		/// <summary>
		/// Metoda realizująca funkcję FENLANIX.
		/// Tak naprawdę odwołuje się do bazy XKP, a nie FENLANIX.
		/// </summary>
		[InfraExecutable("FENLANIX", "Statystyki zatrudnienia - stany punktowe - XKP")]
		[InfraPerm("HR", "PULPITM", "STATYS")]
		public void StatystykiPunktoweXKP()
		{
			if (upr.CzyUprawniony("HR", "PULPITM", "STATYS"))
			{
				var xnob = XKPConst.SymbolXNagObEw;
				StatystykiPunktowe(xnob, null);
			}
			else
			{
				OknaDialogowe.BrakUprawnieniaDoFunkcji();
			}
		}

		/// <summary>
		/// Wyliczenie stanu zatrudnienia osób niepełnosprawnych do składki na PFRON za wybrany miesiąc (wydruk).
		/// </summary>
		[InfraExecutable("FENLANIX", "PFRON - średni stan zatrudnienia osób niepełnosprawnych - XKP")]
		[InfraPerm("HR", "PULPITM", "STATYS")]
		public void SredniStanZatrOsNiepXKP()
		{
			// The using block disposes the PFRON conditions form once its modal dialog returns,
			// whatever the user chose.
			using (Infra.KP.PFRON.FrmSredniStanZatrOsNiepWarunki frm = new Infra.KP.PFRON.FrmSredniStanZatrOsNiepWarunki(upr))
				frm.ShowDialog();
		}

		#region sterowanie kontrolą paskową nagłówka
		/// <summary>
		/// Wyświetla menu i przypowiadające mu funkcje dla statystyk dziennych.
		/// </summary>
		/// <param name="sySlow">Symbol słownika, dla którego wyświetlamy statystyki dzienne.</param>
		public void StatystykiDzienne(string sySlow)
		{
			if (upr.CzyUprawniony("HR", "PULPITM", "STATYS"))
			{
				// The selection form receives this controller, so its buttons call back into the
				// calculate, recalculate, delete and show methods of this instance.
				FrmStatystykiDzienneWybor frmPasek = new FrmStatystykiDzienneWybor(upr, this, sySlow);
				frmPasek.ShowDialog();
			}
			else
			{
				OknaDialogowe.BrakUprawnieniaDoFunkcji();
			}
		}

		/// <summary>
		/// Użytkownik wybiera, na jaki dzień wykonać obliczenie. 
		/// </summary>
		/// <returns>Czy realizacja nowego naliczenia przebiegła bez przeszkód? Jak użytkownik kliknie cancel, to zwróc false.</returns>
		public Boolean NoweNaliczenieDzienneWyborDaty(string sySlow)
		{
			// The active company period bounds both the proposed date and the range of dates the
			// picker accepts.
			XOkresy okresAktywny = CntrlXOkresy.okresFirmy;

			FrmWyborDaty frmWyborDaty = new FrmWyborDaty();

			// The validation marks any picked date that already has a daily archive record as a
			// critical error. The dialog therefore cannot return an existing calculation date. An
			// empty value is not checked here.
			frmWyborDaty._CustomValidation +=
				delegate(object sender, CustomValidationEventArgs e)
					{
						InfraDateEdit et = sender as InfraDateEdit;

						if (et != null)
						{
							if (!et.ValueIsDbNull)
							{
								DateTime wybraneKryterium = et.Value;
								if (KPStArchD.CzyIstnieje(sySlow, wybraneKryterium))
								{
									e.CriticalError = true;
									e.ErrorMessage = "Jest już takie naliczenie";
								}
							}
						}
					};

			// Today's date is clamped into the active period: a date after dataDo becomes dataDo,
			// and a date before dataOd becomes dataOd.
			System.DateTime proponowanaData = System.DateTime.Now;
			if (proponowanaData > okresAktywny.dataDo) proponowanaData = okresAktywny.dataDo;
			else if (proponowanaData < okresAktywny.dataOd) proponowanaData = okresAktywny.dataOd;

			DateTime? ilePokazac = frmWyborDaty.PokazOkno(
				"Statystyki - stan dzienny - obliczenie",
				"Obliczenie na dzień:",
				proponowanaData,
				okresAktywny.dataOd,
				okresAktywny.dataDo);

			// A cancelled dialog returns null, nothing is calculated and the method reports false.
			if (ilePokazac.HasValue)
			{
				NoweNaliczenieDzienne(sySlow, ilePokazac.Value);
				return true;
			}

			return false;
		}

		/// <summary>
		/// Metoda realizująca naliczenie dzienne.
		/// </summary>
		public void NoweNaliczenieDzienne(string sySlow, DateTime dataNaliczenia)
		{
			// The period comes from the calculation date itself, not from the active company
			// period. Model definitions are therefore taken from the period the date belongs to.
			Int32 okresO = XOkresy.DajOkresDlaDaty(dataNaliczenia, true).okresO;

			// The splash window is closed in the finally block, so it disappears both after
			// success and when an exception propagates.
			SplashDialog splashDialog = new SplashDialog("Naliczanie statystyk", "Proszę czekać - trwa naliczanie - etap 1...");
			splashDialog.Show();

			DostepBd baza = upr.DajDostepBd();
			baza.OtworzPolaczenie();
			// This method commits, rolls back and closes the connection only if its own
			// OtworzTransakcje call reported that it opened a transaction. An outer caller that
			// already opened one keeps control of it.
			Boolean czyTransakcjaZostalaOtwarta = baza.OtworzTransakcje();

			try
			{

				// etap 1
				KPStatytykiProcedurySkladowane.KPGenStanZatrData(baza, upr, dataNaliczenia);

				// etap 2
				splashDialog.Napis = "Proszę czekać - trwa naliczenie - etap 2...";
				// Stage 2 runs the segment calculation once for each structure-model definition of
				// the module in this period. The definitions considered are those whose segments
				// include the unit, organisational cell, position or pay-system dictionaries, or
				// any dictionary from DajSySlowDowolnyWyborOsob.
				var modelowaneKryteria = new[] { XKPConst.SymbolXZaklad, XKPConst.SymbolSlKOrg, XKPConst.SymbolSlStPr, XKPConst.SymbolSlSysPl };
				var segmenty = modelowaneKryteria.Union(XNagObEw.DajSySlowDowolnyWyborOsob()).Distinct().ToArray();
				var numeryDefinicji = CntrlXSOWykaz.DajUchwyt(upr).DajNumeryDefinicjiDlaModeliZSegmentami(XKPConst.SymbolModulu, okresO, segmenty);

				foreach (int nrDef in numeryDefinicji)
				{
					WykonajNaliczenieSODzienne(baza, upr, dataNaliczenia, nrDef, okresO);
				}

				// The commit comes only after both stages finish for all definitions. A failure in
				// any stage rolls back everything this call wrote.
				if (czyTransakcjaZostalaOtwarta)
				{
					baza.ZamknijTransakcje(true);
				}

			}
			catch
			{
				if (czyTransakcjaZostalaOtwarta)
				{
					baza.ZamknijTransakcje(false);
				}
				throw;
			}
			finally
			{
				if (czyTransakcjaZostalaOtwarta)
				{
					baza.ZamknijPolaczenie();
				}

				splashDialog.Close();
			}

		}

		/// <summary>
		/// Metoda realizująca naliczenie dzienne.
		/// Odwołuje się tylko do statystyk segmentu w strukturze organizacyjnej.
		/// </summary>
		public void WykonajNaliczenieSODzienne(DostepBd baza, Uprawnienia upr, DateTime dataNaliczenia, int nrDef, int okresO)
		{
			// wykonanie obliczeń SQL
			KPStatytykiProcedurySkladowane.KPGenStanSOData(baza, upr, dataNaliczenia, nrDef, okresO);
		}

		/// <summary>
		/// Metoda realizująca naliczenie miesięczne.
		/// </summary>
		public void WykonajNaliczenieSOMiesieczne(DostepBd baza, Uprawnienia upr, int lpNaliczenia, int nrDef, int okresO)
		{
			// The monthly number encodes year and month, so this overload decodes them before
			// calling the stored procedure. For example, 509 gives year 5 and month 9.
			int rok, miesiac;
			DajRokMiesiacNaliczenia(lpNaliczenia, out rok, out miesiac);

			// wykonanie obliczeń SQL
			KPStatytykiProcedurySkladowane.KPGenStanSOMc(baza, upr, lpNaliczenia, rok, miesiac, nrDef, okresO);
		}

		/// <summary>
		/// Usuwa naliczenie dzienne.
		/// </summary>
		public void UsunNaliczenieDzienne(string sySlow, DateTime data)
		{
			// When no archive record exists for this dictionary and date, the method returns
			// without touching the database.
			KPStArchD archiwum = KPStArchD.DajObiekt(sySlow, data);
			if (archiwum != null)
			{
				DostepBd baza = upr.DajDostepBd();
				baza.OtworzPolaczenie();
				Boolean czyTransakcjaZostalaOtwarta = baza.OtworzTransakcje();

				try
				{
					// usunięcie starych naliczeń
					KPStZatrSoD.UsunNaliczenia(sySlow, data);
					KPStZatrD.UsunNaliczenia(sySlow, data);

					// The archive record is deleted after the KPStZatrSoD and KPStZatrD rows for
					// the same dictionary and date, within the same transaction.
					archiwum.Usun();

					if (czyTransakcjaZostalaOtwarta)
					{
						baza.ZamknijTransakcje(true);
					}

				}
				catch
				{
					if (czyTransakcjaZostalaOtwarta)
					{
						baza.ZamknijTransakcje(false);
					}
					throw;
				}
				finally
				{
					if (czyTransakcjaZostalaOtwarta)
					{
						baza.ZamknijPolaczenie();
					}
				}
			}
		}

		/// <summary>
		/// Prezentowanie naliczonych statystyk dziennych.
		/// </summary>
		public void PokazStatystykiDzienne(string sySlow, DateTime dataNaliczenia, IWin32Window oknoRodzica)
		{
			// The conditions form collects the criteria and then calls back into this controller
			// to sum and present the chosen day.
			FrmWarunkiPrezentacji frmWarunki = new FrmWarunkiPrezentacji(upr, this, sySlow);
			frmWarunki.PokazKryteriaDzienne(dataNaliczenia, oknoRodzica);
		}

		/// <summary>
		/// Przelicza naliczenie dzienne, to jest najpierw usuwa stare, a potem wykonuje nowe obliczenia.
		/// </summary>
		public void PrzeliczNaliczenieDzienne(string sySlow, DateTime dataNaliczenia)
		{
			// Przy przenoszeniu okresu firmy statystyki z okresu poprzedniego nie są przenoszone.
			// Więc tutaj należy uruchomić przenoszenie statystyk funkcją kopiującą dane z poprzedniego okresu.

			try
			{
				// The copy happens only when the active company period has no KPKUPiCSlowSO rows
				// and a previous period exists that has some. In every other case this block does
				// nothing.
				if (!KPKUPiCSlowSO.CzyIstniejaWierszeWOkresie(CntrlXOkresy.okresFirmy.okresO))
				{
					var okresPoprzedni = XOkresy.DajPoprzedniOkresO(CntrlXOkresy.okresFirmy.okresO);
					if (okresPoprzedni.HasValue && KPKUPiCSlowSO.CzyIstniejaWierszeWOkresie(okresPoprzedni.Value))
					{
						KPKUPiCSlowSO.KopiujTabeleDoNowegoOkresu(upr, CntrlXOkresy.okresFirmy.okresO, okresPoprzedni.Value);
					}
				}
			}
			catch
			{
				throw;
			}

			DostepBd baza = upr.DajDostepBd();
			baza.OtworzPolaczenie();
			Boolean czyTransakcjaZostalaOtwarta = baza.OtworzTransakcje();

			try
			{

				// Deletion runs before the new calculation inside one transaction. When this
				// method opened the transaction, a failure in either step rolls back both.
				UsunNaliczenieDzienne(sySlow, dataNaliczenia);
				NoweNaliczenieDzienne(sySlow, dataNaliczenia);

				if (czyTransakcjaZostalaOtwarta)
				{
					baza.ZamknijTransakcje(true);
				}
			}

			catch
			{
				if (czyTransakcjaZostalaOtwarta)
				{
					baza.ZamknijTransakcje(false);
				}
				throw;
			}
			finally
			{
				if (czyTransakcjaZostalaOtwarta)
				{
					baza.ZamknijPolaczenie();
				}
			}
		}

		/// <summary>
		/// Sprawdza, czy istnieje naliczenie dzienne dla podanej daty.
		/// </summary>
		public Boolean CzyIstniejeNaliczenie(string sySlow, DateTime dataNaliczenia)
		{
			return KPStArchD.CzyIstnieje(sySlow, dataNaliczenia);
		}

		/// <summary>
		/// Zwraca informację, czy naliczone statystyki dzienne są aktualne w stosunku do stanu struktury organizacyjnej i kartotek pracowników.
		/// </summary>
		public Boolean CzyNaliczenieJestAktualne(string sySlow, DateTime dataNaliczenia)
		{
			return KPStArchD.CzyStatystykaAktualna(sySlow, dataNaliczenia);
		}

		/// <summary>
		/// Zwraca dataset zawierający naliczone dzienne stany zatrudnionych wg wybranych kryteriów.
		/// </summary>
		public DSStatystykiPrezentacja DajNaliczonaStatystykeDzienna(DateTime dataStanu, string kryteriumPodst, string kryteriumDod, string statusZatrudnionych, DSPrzedzialWieku dsPrzedzialy, int? nrDef)
		{
			// A null model number becomes -1, which the summing methods treat as "no structure
			// model". The flag keeps the grand total from filtering primary rows by AdresPop.
			bool czyUzywanyModelStruktury = nrDef.HasValue;
			if (!czyUzywanyModelStruktury)
			{
				nrDef = -1;
			}

			Dictionary<string, Dictionary<string, StatystykiSuma>> wyliczonaStatystyka =
				SumujStatystykiDzienne(dataStanu,
					kryteriumPodst,
					kryteriumDod,
					statusZatrudnionych,
					dsPrzedzialy,
					nrDef.Value
				);

			return DajDataSetPrezentacji(wyliczonaStatystyka, czyUzywanyModelStruktury);
		}

		/// <summary>
		/// Zwraca dla danego dnia liczbę osób w bazie.
		/// </summary>
		/// <param name="uwzglednijZawieszonych">Jeżeli ma być sprawdzone, czy osoba jest aktywna, to w tym argumencie należy przesłać false.</param>
		public Int32 DajLiczbeOsobDanegoDnia(DateTime dataStanu, Boolean uwzglednijZawieszonych)
		{
			return KPStZatrD.DajLiczbeOsob(dataStanu, uwzglednijZawieszonych);
		}

		/// <summary>
		/// Zwraca na dany dzień liczbę zatrudnionych o podanym statusie zatrudnienia.
		/// </summary>
		public Int32 DajLiczbeOsobDanegoDnia(DateTime dataStanu, string statusZatrudnienia, Boolean uwzglednijZawieszonych)
		{
			return KPStZatrD.DajLiczbeOsob(dataStanu, statusZatrudnienia, uwzglednijZawieszonych);
		}

		#endregion sterowanie kontrolą paskową nagłówka

		#region statystyki średniomiesięczne

		/// <summary>
		/// Wyświetla menu i przypowiadające mu funkcje dla statystyk średniomiesięcznych.
		/// </summary>
		public void StatystykiSredniomiesieczne(string sySlow, IWin32Window oknoRodzica)
		{
			if (upr.CzyUprawniony("HR", "PULPITM", "STATYS"))
			{
				// The flag is set before the form opens, so PokazStatystykiMiesieczne, called back
				// from that form, opens the non-personal conditions form.
				imiennie = false;
				FrmStatystykiMiesieczneWybor frmPasek = new FrmStatystykiMiesieczneWybor(upr, this, sySlow);
				frmPasek.ShowDialog(oknoRodzica);
			}
			else
			{
				OknaDialogowe.BrakUprawnieniaDoFunkcji();
			}
		}

		/// <summary>
		/// Wyświetla menu i przypowiadające mu funkcje dla statystyk średniomiesięcznych imiennych.
		/// </summary>
		public void StatystykiSredniomiesieczneImienne(string sySlow, IWin32Window oknoRodzica)
		{
			if (upr.CzyUprawniony("HR", "PULPITM", "STATYS"))
			{
				// Same flow as the non-personal entry point. Setting the flag to true makes
				// PokazStatystykiMiesieczne open the per-person conditions form instead.
				imiennie = true;
				FrmStatystykiMiesieczneWybor frmPasek = new FrmStatystykiMiesieczneWybor(upr, this, sySlow);
				frmPasek.ShowDialog(oknoRodzica);
			}
			else
			{
				OknaDialogowe.BrakUprawnieniaDoFunkcji();
			}
		}

		/// <summary>
		/// Użytkownik wybiera, na który miesiąc wykonać obliczenie. 
		/// </summary>
		/// <returns>Czy realizacja nowego naliczenia przebiegła bez przeszkód? Jak użytkownik kliknie cancel, to zwróc false.</returns>
		public Boolean NoweNaliczenieMiesieczneWyborDaty(string sySlow)
		{
			XOkresy okresAktywny = CntrlXOkresy.okresFirmy;

			FrmWyborDaty frmWyborDaty = new FrmWyborDaty();

			frmWyborDaty._CustomValidation +=
				delegate(object sender, CustomValidationEventArgs e)
				{
					InfraDateEdit ide = sender as InfraDateEdit;

					if (ide != null)
					{
						if (!ide.ValueIsDbNull)
						{
							DateTime wybraneKryterium = ide.Value;
							// The picked date is turned into the monthly number before the
							// existence check. Any day of an already calculated month is therefore
							// rejected.
							int lpNaliczenia = DajLPNaliczeniaMiesieczne(wybraneKryterium.Year, wybraneKryterium.Month);
							if (KPStArchS.CzyIstnieje(sySlow, lpNaliczenia))
							{
								e.CriticalError = true;
								e.ErrorMessage = "Jest już takie naliczenie";
							}
						}
					}
				};

			System.DateTime proponowanaData = System.DateTime.Now;
			if (proponowanaData > okresAktywny.dataDo) proponowanaData = okresAktywny.dataDo;
			else if (proponowanaData < okresAktywny.dataOd) proponowanaData = okresAktywny.dataOd;

			// The picker shows only year and month, and only the Year and Month of the returned
			// value are used afterwards.
			frmWyborDaty.FormatDaty = FormatTypeEnum.YearAndMonth;

			DateTime? ilePokazac = frmWyborDaty.PokazOkno(
				"Statystyki - stan miesieczny - obliczenie",
				"Obliczenie na miesiąc:",
				proponowanaData,
				okresAktywny.dataOd,
				okresAktywny.dataDo);

			if (ilePokazac.HasValue)
			{
				NoweNaliczenieMiesieczne(sySlow, ilePokazac.Value.Year, ilePokazac.Value.Month);
				return true;
			}

			return false;
		}

		/// <summary>
		/// Realizuje naliczenie miesięczne.
		/// </summary>
		/// <param name="lpNaliczenia">Numer kolejny naliczenia - jest kluczem w tablicy SQLowej.</param>
		public void NoweNaliczenieMiesieczne(string sySlow, int lpNaliczenia)
		{
			int rok, miesiac;
			// Decodes the number, for example 509 into year 5 and month 9, and delegates to the
			// year and month overload.
			DajRokMiesiacNaliczenia(lpNaliczenia, out rok, out miesiac);
			NoweNaliczenieMiesieczne(sySlow, rok, miesiac);
		}

		/// <summary>
		/// Daje wygodniejszy sposób na ustalenie bieżącej wartości argumentu lpNaliczenia.
		/// </summary>
		public void NoweNaliczenieMiesieczne(string sySlow, int rok, int miesiac)
		{
			// The period is the one containing the last day of the month, so the models in force
			// at month end drive the segment calculation.
			Int32 okresO = DajOkresODlaStatystykMiesiecznych(rok, miesiac);
			int lpNaliczenia = DajLPNaliczeniaMiesieczne(rok, miesiac);

			SplashDialog splashDialog = new SplashDialog("Naliczanie statystyk", "Proszę czekać - trwa naliczanie - etap 1...");
			splashDialog.Show();

			DostepBd baza = upr.DajDostepBd();
			baza.OtworzPolaczenie();
			Boolean czyTransakcjaZostalaOtwarta = baza.OtworzTransakcje();

			try
			{

				// etap 1
				KPStatytykiProcedurySkladowane.KPGenStanZatrMc(baza, upr, lpNaliczenia, rok, miesiac);

				// etap 2
				splashDialog.Napis = "Proszę czekać - trwa naliczenie - etap 2...";
				// Model selection is the same as in the daily calculation, but uses the period of
				// the month's last day.
				var modelowaneKryteria = new[] { XKPConst.SymbolXZaklad, XKPConst.SymbolSlKOrg, XKPConst.SymbolSlStPr, XKPConst.SymbolSlSysPl };
				var segmenty = modelowaneKryteria.Union(XNagObEw.DajSySlowDowolnyWyborOsob()).Distinct().ToArray();
				var numeryDefinicji = CntrlXSOWykaz.DajUchwyt(upr).DajNumeryDefinicjiDlaModeliZSegmentami(XKPConst.SymbolModulu, okresO, segmenty);

				foreach (int nrDef in numeryDefinicji)
				{
					WykonajNaliczenieSOMiesieczne(baza, upr, lpNaliczenia, rok, miesiac, nrDef, okresO);
				}

				if (czyTransakcjaZostalaOtwarta)
				{
					baza.ZamknijTransakcje(true);
				}
			}
			catch (Exception e)
			{
				if (czyTransakcjaZostalaOtwarta)
				{
					baza.ZamknijTransakcje(false);
				}
				throw e;
			}
			finally
			{
				if (czyTransakcjaZostalaOtwarta)
				{
					baza.ZamknijPolaczenie();
				}

				splashDialog.Close();
			}

		}

		/// <summary>
		/// Realizuje naliczenie miesięczne.
		/// Odwołuje się tylko do statystyk segmentu w strukturze organizacyjnej.
		/// </summary>
		public void WykonajNaliczenieSOMiesieczne(DostepBd baza, Uprawnienia upr, int lpNaliczenia, int rok, int miesiac, int nrDef, int okresO)
		{
			// wykonanie obliczeń SQL
			KPStatytykiProcedurySkladowane.KPGenStanSOMc(baza, upr, lpNaliczenia, rok, miesiac, nrDef, okresO);
		}

		/// <summary>
		/// Usuwa naliczenie miesięczne.
		/// </summary>
		public void UsunNaliczenieMiesieczne(string sySlow, int lpNaliczenia)
		{
			// When no monthly archive record exists, nothing is deleted. Otherwise the KPStZatrSoS
			// and KPStZatrS rows go first and the archive record last, in one transaction.
			KPStArchS archiwum = KPStArchS.DajObiekt(sySlow, lpNaliczenia);
			if (archiwum != null)
			{

				DostepBd baza = upr.DajDostepBd();
				baza.OtworzPolaczenie();
				Boolean czyTransakcjaZostalaOtwarta = baza.OtworzTransakcje();

				try
				{
					// usunięcie starych naliczeń
					KPStZatrSoS.UsunNaliczenia(sySlow, lpNaliczenia);
					KPStZatrS.UsunNaliczenia(sySlow, lpNaliczenia);

					archiwum.Usun();

					if (czyTransakcjaZostalaOtwarta)
					{
						baza.ZamknijTransakcje(true);
					}
				}
				catch
				{
					if (czyTransakcjaZostalaOtwarta)
					{
						baza.ZamknijTransakcje(false);
					}
					throw;
				}
				finally
				{
					if (czyTransakcjaZostalaOtwarta)
					{
						baza.ZamknijPolaczenie();
					}
				}
			}
		}

		/// <summary>
		/// Prezentowanie naliczonych statystyk miesięcznych.
		/// </summary>
		public void PokazStatystykiMiesieczne(string sySlow, int lpNaliczenia, IWin32Window oknoRodzica)
		{
			// The form is chosen by the imiennie flag, which the last monthly entry point called
			// on this controller instance set.
			if (!imiennie)
			{
				FrmWarunkiPrezentacji frmWarunki = new FrmWarunkiPrezentacji(upr, this, sySlow);
				frmWarunki.PokazKryteriaMiesieczne(lpNaliczenia, oknoRodzica);
			}
			else
			{
				FrmWarunkiPrezentacjiImienne frmWarunki = new FrmWarunkiPrezentacjiImienne(upr, this, sySlow);
				frmWarunki.PokazKryteriaMiesieczne(lpNaliczenia, oknoRodzica);
			}
		}

		/// <summary>
		/// Przelicza naliczenie miesięczne, to jest najpierw usuwa stare, a potem wykonuje nowe obliczenia.
		/// </summary>
		/// <param name="rokMiesiac"></param>
		public void PrzeliczNaliczenieMiesieczne(string sySlow, RokMiesiac rokMiesiac)
		{
			// Rok and Miesiac are cast to int, turned into the monthly number, and then handed to
			// the number-based overload.
			PrzeliczNaliczenieMiesieczne(sySlow, (int)rokMiesiac.Rok, (int)rokMiesiac.Miesiac);
		}

		/// <summary>
		/// Daje wygodniejszy sposób na ustalenie bieżącej wartości argumentu lpNaliczenia.
		/// </summary>
		public void PrzeliczNaliczenieMiesieczne(string sySlow, int rok, int miesiac)
		{
			int lpNaliczenia = DajLPNaliczeniaMiesieczne(rok, miesiac);
			PrzeliczNaliczenieMiesieczne(sySlow, lpNaliczenia);
		}

		/// <summary>
		/// Przelicza naliczenie miesięczne, to jest najpierw usuwa stare, a potem wykonuje nowe obliczenia.
		/// </summary>
		/// <param name="lpNaliczenia"></param>
		public void PrzeliczNaliczenieMiesieczne(string sySlow, int lpNaliczenia)
		{
			// The same ownership rule as elsewhere applies: commit, rollback and connection
			// closing happen here only when this call opened the transaction.
			DostepBd baza = upr.DajDostepBd();
			baza.OtworzPolaczenie();
			Boolean czyTransakcjaZostalaOtwarta = baza.OtworzTransakcje();

			try
			{
				UsunNaliczenieMiesieczne(sySlow, lpNaliczenia);
				NoweNaliczenieMiesieczne(sySlow, lpNaliczenia);

				if (czyTransakcjaZostalaOtwarta)
				{
					baza.ZamknijTransakcje(true);
				}
			}

			catch
			{
				if (czyTransakcjaZostalaOtwarta)
				{
					baza.ZamknijTransakcje(false);
				}
				throw;
			}
			finally
			{
				if (czyTransakcjaZostalaOtwarta)
				{
					baza.ZamknijPolaczenie();
				}
			}
		}

		/// <summary>
		/// Sprawdza, czy istnieje naliczenie miesięczne.
		/// </summary>
		public Boolean CzyIstniejeNaliczenieMiesieczne(string sySlow, RokMiesiac rokMiesiac)
		{
			return CzyIstniejeNaliczenieMiesieczne(sySlow, (int)rokMiesiac.Rok, (int)rokMiesiac.Miesiac);
		}

		/// <summary>
		/// Sprawdza, czy istnieje naliczenie miesięczne.
		/// </summary>
		public Boolean CzyIstniejeNaliczenieMiesieczne(string sySlow, int rok, int miesiac)
		{
			int lpNaliczenia = DajLPNaliczeniaMiesieczne(rok, miesiac);
			return KPStArchS.CzyIstnieje(sySlow, lpNaliczenia);
		}

		/// <summary>
		/// Zwraca informację, czy statystyki miesięcznego stanu organizacji i zatrudnienia są aktualne w stosunku do stanu kartotek pracowników i struktury organizacyjnej.
		/// </summary>
		public Boolean CzyNaliczenieMiesieczneJestAktualne(string sySlow, RokMiesiac rokMiesiac)
		{
			return CzyNaliczenieMiesieczneJestAktualne(sySlow, (int)rokMiesiac.Rok, (int)rokMiesiac.Miesiac);
		}

		/// <summary>
		/// Zwraca informację, czy statystyki miesięcznego stanu organizacji i zatrudnienia są aktualne w stosunku do stanu kartotek pracowników i struktury organizacyjnej.
		/// </summary>
		public Boolean CzyNaliczenieMiesieczneJestAktualne(string sySlow, int rok, int miesiac)
		{
			Int32 okresO = DajOkresODlaStatystykMiesiecznych(rok, miesiac);
			// Staleness is judged against the period that contains the last day of the month.
			return KPStArchS.CzyStatystykaAktualna( sySlow, rok, miesiac, okresO);
		}

		/// <summary>
		/// Wczytuje do datasetu wiersze naliczenia miesięcznego do sumowania, bez modelu struktury organizacyjnej.
		/// </summary>
		public DSDaneSumowanieMiesieczne DajWierszeMiesieczne(string sySlow, int rok, int miesiac, string filtrStatusZatrudnionych, bool uwzglednicUmowyCywilnoprawne)
		{
			var ret = new DSDaneSumowanieMiesieczne();
			// Rows are read without any structure model. They are filtered by the status filter,
			// and civil-law contracts are included only on request.
			var lpNaliczania = DajLPNaliczeniaMiesieczne(rok, miesiac);
			KPStZatrS.DajWszystkoDoSumowaniaBezSO(ret, lpNaliczania, sySlow, filtrStatusZatrudnionych, uwzglednicUmowyCywilnoprawne);
			return ret;
		}

		#endregion

		#region statystyki punktowe

		/// <summary>
		/// Wyświetla menu i przypowiadające mu funkcje dla statystyk punktowych.
		/// </summary>
		public void StatystykiPunktowe(string sySlow, IWin32Window oknoRodzica)
		{
			if (upr.CzyUprawniony("HR", "PULPITM", "STATYS"))
			{
				FrmStatystykiPunktoweWybor frmPasek = new FrmStatystykiPunktoweWybor(upr, this, sySlow);
				frmPasek.ShowDialog(oknoRodzica);
			}
			else
			{
				OknaDialogowe.BrakUprawnieniaDoFunkcji();
			}
		}

		/// <summary>
		/// Prezentowanie naliczonych statystyk punktowych.
		/// </summary>
		public void PokazStatystykiPunktowe(string sySlow, DateTime[] datyNaliczenia, IWin32Window oknoRodzica)
		{
			if (upr.CzyUprawniony("HR", "PULPITM", "STATYS"))
			{
				// The array is sorted in place, so the caller's array comes back sorted. Its first
				// and last elements then bound the archive query.
				Array.Sort(datyNaliczenia);
				DateTime dataOd = datyNaliczenia[0];
				DateTime dataDo = datyNaliczenia[datyNaliczenia.Length-1];

				// sprawdźmy status naliczeń i w razie potrzeby wykonajmy je
				DSKPStArchD wszystkieNaliczeniaWPrzedziale = new DSKPStArchD();
				KPStArchD.DajWszystkoZPrzedzialu(wszystkieNaliczeniaWPrzedziale, dataOd, dataDo);
				// Every requested date starts as pending. A date found in the archive leaves the
				// list and is recalculated only if its calculation is stale.
				List<DateTime> zalegleNaliczenia = new List<DateTime>(datyNaliczenia);
				foreach (DSKPStArchD.KPStArchDRow naliczenia in wszystkieNaliczeniaWPrzedziale.KPStArchD)
				{
					if (zalegleNaliczenia.Contains(naliczenia.DataStanu))
					{
						zalegleNaliczenia.Remove(naliczenia.DataStanu);
						if (!CzyNaliczenieJestAktualne(XKPConst.SymbolXNagObEw, naliczenia.DataStanu))
						{
							PrzeliczNaliczenieDzienne(sySlow, naliczenia.DataStanu);
						}
					}
				}
				// The dates still pending have no archive record, so they are calculated from
				// scratch before the conditions form opens.
				foreach (DateTime data in zalegleNaliczenia)
				{
					NoweNaliczenieDzienne(sySlow, data);
				}

				FrmWarunkiPrezentacji frmWarunki = new FrmWarunkiPrezentacji(upr, this, sySlow);
				frmWarunki.PokazKryteriaPunktowe(datyNaliczenia, oknoRodzica);
			}
			else
			{
				OknaDialogowe.BrakUprawnieniaDoFunkcji();
			}
		}

		#endregion

		#region prywatne metody służące do sumowania stanów zatrudnienia

		/// <summary>
		/// Zwraca stany średnie osoby dla podanego typu umowy w podanym miesiącu.
		/// </summary>
		public KPStZatrS[] DajWszystkoStanySrednieOsobaTypUmow(int nrEwid, char typUmowy, char podstDodat, RokMiesiac rokMiesiac)
		{
			int lpNaliczenia = DajLPNaliczeniaMiesieczne((int)rokMiesiac.Rok, (int)rokMiesiac.Miesiac);
			// A stale monthly calculation is recalculated first, so the rows returned reflect the
			// current records for this person.
			if (!CzyNaliczenieMiesieczneJestAktualne(XKPConst.SymbolXNagObEw, rokMiesiac))
			{
				PrzeliczNaliczenieMiesieczne(XKPConst.SymbolXNagObEw, lpNaliczenia);
			}

			DataSet ds = new DataSet();
			KPStZatrS.DajWszystkoLpNaliczeniaNrEwid(XKPConst.SymbolXNagObEw, lpNaliczenia,  nrEwid, typUmowy, podstDodat, ds);

			// Each row of the first result table is converted to a KPStZatrS object. An empty
			// table yields an empty array.
			return ds.Tables[0].Rows.Cast<DataRow>().Select(r => KPStZatrS.DataRow2KPStZatrS(r)).ToArray();
		}

		#endregion

		#region prywatne metody sumowania w datasetach

		/// <summary>
		/// Wczytuje wiersze do sumowania do datasetu.
		/// </summary>
		private void DajDaneSumowaniaDzienne(DSDaneSumowanieDzienne ds, string kryteriumPodst, DateTime dataStanu, string status, int nrDef, bool uwzglednijUmowyCywilnoprawne)
		{
			DostepBd baza = upr.DajDostepBd();
			baza.OtworzPolaczenie();
			Boolean czyTransakcjaZostalaOtwarta = baza.OtworzTransakcje();

			try
			{
				// Only the structure-model criterion needs the segment calculation. It runs for
				// the requested model in the period of dataStanu, and then the rows tagged with
				// that model are read.
				if (CzyKryteriumObslugujeModelSO(kryteriumPodst))
				{
					WykonajNaliczenieSODzienne(baza, upr, dataStanu, nrDef, XOkresy.DajOkresDlaDaty(dataStanu, true).okresO);
					KPStZatrD.DajWszystkoDoSumowania(ds, dataStanu, XKPConst.SymbolXNagObEw, status, nrDef, uwzglednijUmowyCywilnoprawne);
				}
				else
				{
					KPStZatrD.DajWszystkoDoSumowaniaBezSO(ds, dataStanu, XKPConst.SymbolXNagObEw, status, uwzglednijUmowyCywilnoprawne);
				}
			}

			catch
			{
				// On failure the transaction is rolled back, if this call opened it. The
				// connection is closed in finally under the same condition.
				if (czyTransakcjaZostalaOtwarta)
				{
					baza.ZamknijTransakcje(false);
				}
				throw;
			}
			finally
			{
				if (czyTransakcjaZostalaOtwarta)
				{
					baza.ZamknijPolaczenie();
				}
			}
		}

		private void DajDaneSumowaniaMiesieczne(DSDaneSumowanieMiesieczne ds, string kryteriumPodst, int lpNaliczenia, string status, int nrDef, bool uwzglednijUmowyCywilnoprawne)
		{
			DostepBd baza = upr.DajDostepBd();
			baza.OtworzPolaczenie();
			Boolean czyTransakcjaZostalaOtwarta = baza.OtworzTransakcje();

			try
			{
				if (CzyKryteriumObslugujeModelSO(kryteriumPodst))
				{
					// For monthly data the segment calculation receives the active company period,
					// not a period derived from lpNaliczenia.
					WykonajNaliczenieSOMiesieczne(baza, upr, lpNaliczenia, nrDef, CntrlXOkresy.okresFirmy.okresO);
					KPStZatrS.DajWszystkoDoSumowania(ds, lpNaliczenia, XKPConst.SymbolXNagObEw, status, nrDef, uwzglednijUmowyCywilnoprawne);
				}
				else
				{
					KPStZatrS.DajWszystkoDoSumowaniaBezSO(ds, lpNaliczenia, XKPConst.SymbolXNagObEw, status, uwzglednijUmowyCywilnoprawne);
				}
			}

			catch
			{
				if (czyTransakcjaZostalaOtwarta)
				{
					baza.ZamknijTransakcje(false);
				}
				throw;
			}
			finally
			{
				if (czyTransakcjaZostalaOtwarta)
				{
					baza.ZamknijPolaczenie();
				}
			}
		}

		/// <summary>
		/// Wyznaczenie klucza dla kryterium.
		/// </summary>
		private String WyznaczKluczSumowania(String kryterium, DSPrzedzialWieku dsPrzedzialy, IDaneDoSumowania row)
		{
			String wynik = "";

			// Turns one row into its grouping key for the given criterion code. An unknown code
			// throws ArgumentException with the code in the message.
			switch (kryterium)
			{
				case KryteriumPusteKod:
					wynik = KryteriumPusteKod;
					break;
				case Kryterium1Kod:
					// The structure-model key is the row's LpPrez number as text. The padding in
					// PosortujKluczePodstwowe later orders these keys numerically.
					wynik = row.LpPrez.ToString();
					break;
				case Kryterium2Kod:
					wynik = row.TypUmowy;
					break;
				case Kryterium3Kod:
					// wiek
					// ustalam przedział wieku;
					DSPrzedzialWieku.PrzedzialyWiekuRow przedzial = WyznaczPrzedzial(row.Wiek, dsPrzedzialy);
					if (przedzial != null)
					{
						wynik = String.Format("{0}-{1}", przedzial.Od, przedzial.Do);
					}
					else
					{
						wynik = PrzedzialWiekuInny;
					}
					break;
				case Kryterium4Kod:
					wynik = row.KodUmowy;
					break;
				case Kryterium5Kod:
					wynik = row.KodZwoln;
					break;
				case Kryterium6Kod:
					wynik = row.Zaklad;
					break;
				case Kryterium7Kod:
					wynik = row.Komorka;
					break;
				case Kryterium8Kod:
					wynik = row.StanowPr;
					break;
				case Kryterium9Kod:
					wynik = row.RodzStanPr;
					break;
				case Kryterium10Kod:
					wynik = row.SysWynagr;
					break;
				case Kryterium11Kod:
					wynik = row.MiejsceWyplaty;
					break;
				case Kryterium12Kod:
					wynik = row.KodZawiesz;
					break;
				case Kryterium13Kod:
					wynik = row.KodInwal;
					break;
				case Kryterium14Kod:
					wynik = row.KodWykszt;
					break;
				case Kryterium15Kod:
					wynik = row.KodWyksztGUS;
					break;
				case Kryterium16Kod:
					wynik = row.KodZawodu;
					break;
				case Kryterium17Kod:
					wynik = row.KodZawoduGUS;
					break;
				case Kryterium18Kod:
					wynik = row.StatusUmowy;
					break;
				case Kryterium19Kod:
					// The date key uses the yyyyMMdd format, so the string order of keys equals
					// date order.
					wynik = row.DataStanu.ToString("yyyyMMdd");
					break;
				default:
					throw new ArgumentException("Niepoprawny kod kryterium do statystyk: " + kryterium);
			}

			return wynik;
		}

		internal DSPrzedzialWieku.PrzedzialyWiekuRow WyznaczPrzedzial(int wiek, DSPrzedzialWieku dsPrzedzialy)
		{
			// Ranges include both ends and are checked in table order, so with overlapping ranges
			// the first match wins. When nothing matches, the method returns null.
			foreach (DSPrzedzialWieku.PrzedzialyWiekuRow row in dsPrzedzialy.PrzedzialyWieku)
			{
				if (wiek >= row.Od && wiek <= row.Do)
				{
					return row;
				}
			}

			return null;
		}

		#endregion

		#region publiczne metody pomocnicze

		/// <summary>
		/// Metoda ustala LpNaliczeniaMiesieczne dla podanej daty.
		/// </summary>
		public static Int32 DajLPNaliczeniaMiesieczne(RokMiesiac rokMiesiac)
		{
			return DajLPNaliczeniaMiesieczne((int)rokMiesiac.Rok, (int)rokMiesiac.Miesiac);
		}

		/// <summary>
		/// Metoda ustala LpNaliczeniaMiesieczne dla podanej daty.
		/// </summary>
		public static Int32 DajLPNaliczeniaMiesieczne(int rok, int miesiac)
		{
			// Packs year and month into one number; for example, year 5 and month 9 give 509.
			// Months 1 to 12 stay below 100, so two different months never produce the same
			// number.
			return rok * 100 + miesiac;
		}

		public static void DajRokMiesiacNaliczenia(int lpNaliczenia, out int rok, out int miesiac)
		{
			// Inverse of DajLPNaliczeniaMiesieczne: 509 % 100 gives month 9, and 509 / 100 gives
			// year 5.
			miesiac = lpNaliczenia % 100;
			rok = lpNaliczenia / 100;
		}

		/// <summary>
		/// Ustala okres, do którego należy ostatni dzień podanego miesiąca.
		/// </summary>
		private Int32 DajOkresODlaStatystykMiesiecznych(int rok, int miesiac)
		{
			// Adding one month to the first day also handles month 12, whose next first day falls
			// in the following year. Stepping back one day then lands on the month's last day.
			DateTime data = new DateTime(rok, miesiac, 1);

			// pierwszy dzień następnego miesiąca, a potem dzień wcześniej - ostatni dzień podanego miesiąca
			data = data.AddMonths(1); 

			return XOkresy.DajOkresDlaDaty(data.AddDays(-1), true).okresO;
		}

		/// <summary>
		/// Konwertuje etat w postaci tekstowej wg. schematu __8/__8, np.  8/8 lub 4/8 lub 16/16
		/// na liczbe decymalną, do ewentualnego sumowania.
		/// </summary>
		private decimal DajEtatDec(string etat, int precyzja)
		{
			// Expects three characters, a separator at index 3 and the denominator after it. "  4/
			// 8" gives 4 and 8, so 0.5; " 16/ 16" gives 1. decimal.Parse accepts the leading
			// spaces.
			string lewaCzesc = etat.Substring(0, 3);
			string prawaCzesc = etat.Substring(4);
			decimal dec_lewaCzesc = decimal.Parse(lewaCzesc);
			decimal dec_prawaCzesc = decimal.Parse(prawaCzesc);

			// Zmiana sposobu liczenia etatów.
			return Math.Round((dec_lewaCzesc / dec_prawaCzesc), precyzja);
		}

		/// <summary>
		/// Wykonuje sumowanie.
		/// </summary>
		private void AktualizujStatystyke(StatystykiSuma statSuma, IDaneDoSumowania row, decimal etat, decimal mnoznik)
		{
			// Women are recognised by "K" in either case, and every other value counts as men. An
			// etat of exactly 1 goes to the PZ columns; any other value goes to NZ.
			if (row.Plec == "K" || row.Plec == "k")
			{
				if (etat == (decimal)1)
				{
					// O columns add mnoznik and E columns add etat times mnoznik. For example, a
					// half-time person with mnoznik 20 adds 20 to O and 10 to E.
					statSuma.IloscOKPZ += mnoznik;
					statSuma.IloscEKPZ += etat * mnoznik;
				}
				else
				{
					statSuma.IloscOKNZ += mnoznik;
					statSuma.IloscEKNZ += etat * mnoznik;
				}
			}
			else
			{
				if (etat == (decimal)1)
				{
					statSuma.IloscOMPZ += mnoznik;
					statSuma.IloscEMPZ += etat * mnoznik;
				}
				else
				{
					statSuma.IloscOMNZ += mnoznik;
					statSuma.IloscEMNZ += etat * mnoznik;
				}
			}

			// A non-empty EmRen that is neither "\0" nor only spaces also counts the row in the ER
			// columns, on top of its sex and etat columns.
			if (!String.IsNullOrEmpty(row.EmRen) && row.EmRen != "\0" &&  row.EmRen.Trim() != "")
			{
				statSuma.IloscOER += mnoznik;
				statSuma.IloscEER += etat * mnoznik;
			}

			// People under 18 are counted once more in the Mlod columns, so the category columns
			// overlap and are not additive.
			if (row.Wiek < 18)
			{
				statSuma.IloscOMlod += mnoznik;
				statSuma.IloscEMlod += etat * mnoznik;
			}
		}

		private DSStatystykiPrezentacja DajDataSetPrezentacji(Dictionary<string, Dictionary<string, StatystykiSuma>> statystyki, bool uzywanyModelStruktury)
		{
			DSStatystykiPrezentacja ds = new DSStatystykiPrezentacja();

			// Each primary key gets one KluczePodst row, which takes AdresPop and its description
			// from the first sum found for it. Each secondary bucket becomes a StatystykiSuma
			// child row linked to that parent.
			foreach (Dictionary<string, StatystykiSuma> nawias in statystyki.Values)
			{
				foreach (StatystykiSuma stat in nawias.Values)
				{
					if (ds.KluczePodst.FindByKluczPodst(stat.KluczPodst) == null)
					{
						ds.KluczePodst.AddKluczePodstRow(
							stat.KluczPodst,
							stat.OpisKluczPodst,
							stat.AdresPop,
							null);
					}
					DSStatystykiPrezentacja.KluczePodstRow podst = ds.KluczePodst.FindByKluczPodst(stat.KluczPodst);

					ds.StatystykiSuma.AddStatystykiSumaRow(
						stat.IloscEMlod,
						stat.IloscEER,
						stat.IloscEMNZ,
						stat.IloscEKNZ,
						stat.IloscEMPZ,
						stat.IloscEKPZ,
						stat.IloscOMlod,
						stat.IloscOER,
						stat.IloscOMNZ,
						stat.IloscOKNZ,
						stat.IloscOMPZ,
						stat.IloscOKPZ,
						stat.KluczDod,
						podst,
						stat.OpisKluczPodst,
						stat.OpisKluczDod,
						null);
				}
			}

			// The order matters: the secondary sort keys are built from the KluczPodstSort values
			// that the first call fills in.
			PosortujKluczePodstwowe(ds);
			PosortujKluczeDodatkowe(ds);

			// The grand total here comes from the plain sums. The point path recomputes it after
			// averaging.
			WyliczSumeOgolna(ds, uzywanyModelStruktury);

			return ds;
		}

		private void PosortujKluczePodstwowe(DSStatystykiPrezentacja statystyki)
		{
			// Trzeba wyznaczyć maksymalną długość klucza podstawowego.
			Int32 maksDlugosc = 0;
			// Keys are left-padded with spaces to the longest key, so that text order matches
			// numeric order. For example, "9" and "10" become " 9" and "10".
			foreach (DSStatystykiPrezentacja.KluczePodstRow row in statystyki.KluczePodst.Rows)
			{
				Int32 dlugosc = row.KluczPodst.Length;
				if (dlugosc > maksDlugosc)
				{
					maksDlugosc = dlugosc;
				}
			}

			// Teraz trzeba każdy klucz dodatkowy podstawowo przekonwertować na klucz
			// odpowiedniej długości.
			foreach (DSStatystykiPrezentacja.KluczePodstRow row in statystyki.KluczePodst)
			{
				String zrodlo = row.KluczPodst;
				row.KluczPodstSort = zrodlo.PadLeft(maksDlugosc, ' ');
			}

			// Only the default view is sorted; the table itself keeps its rows in insertion order.
			statystyki.KluczePodst.DefaultView.Sort = "[" + statystyki.KluczePodst.KluczPodstSortColumn.ColumnName + "] asc";
		}

		private void PosortujKluczeDodatkowe(DSStatystykiPrezentacja statystyki)
		{
			// Trzeba wyznaczyć maksymalną długość klucza dodatkowego.
			Int32 maksDlugosc = 0;
			foreach (DSStatystykiPrezentacja.StatystykiSumaRow row in statystyki.StatystykiSuma.Rows)
			{
				Int32 dlugosc = row.KluczDod.Length;
				if (dlugosc > maksDlugosc)
				{
					maksDlugosc = dlugosc;
				}
			}

			// Teraz trzeba każdy klucz dodatkowy podstawowo przekonwertować na klucz
			// odpowiedniej długości.
			foreach (DSStatystykiPrezentacja.StatystykiSumaRow row in statystyki.StatystykiSuma)
			{
				String zrodlo = row.KluczDod;
				// Prefixing the parent's padded key keeps child rows grouped under their primary
				// key, and only then orders them by secondary key.
				row.KluczDodSort = row.KluczePodstRow.KluczPodstSort + zrodlo.PadLeft(maksDlugosc, ' ');
			}

			statystyki.StatystykiSuma.DefaultView.Sort = "[" + statystyki.StatystykiSuma.KluczDodSortColumn.ColumnName + "] asc";
		}

		private StatystykiSuma DajPierwszaWartosc(Dictionary<string, StatystykiSuma> stat)
		{
			// Returns the first value the dictionary enumerates, or null when the dictionary is
			// empty.
			IEnumerator<StatystykiSuma> en = stat.Values.GetEnumerator();
			if (en.MoveNext())
			{
				return en.Current;
			}
			return null;
		}

		private void DostosujDataSetPrezentacjiPunktowe(DSStatystykiPrezentacja ds, bool uzywanyModelStruktury)
		{
			// Expressions are removed and the columns made writable so that the weighted averages
			// computed below can be stored in them.
			var podst = ds.KluczePodst;
			podst.SumaIloscEERColumn.Expression = null;
			podst.SumaIloscEERColumn.ReadOnly = false;
			podst.SumaIloscEKNZColumn.Expression = null;
			podst.SumaIloscEKNZColumn.ReadOnly = false;
			podst.SumaIloscEKPZColumn.Expression = null;
			podst.SumaIloscEKPZColumn.ReadOnly = false;
			podst.SumaIloscEMlodColumn.Expression = null;
			podst.SumaIloscEMlodColumn.ReadOnly = false;
			podst.SumaIloscEMNZColumn.Expression = null;
			podst.SumaIloscEMNZColumn.ReadOnly = false;
			podst.SumaIloscEMPZColumn.Expression = null;
			podst.SumaIloscEMPZColumn.ReadOnly = false;
			podst.SumaIloscEOKColumn.Expression = null;
			podst.SumaIloscEOKColumn.ReadOnly = false;
			podst.SumaIloscEOMColumn.Expression = null;
			podst.SumaIloscEOMColumn.ReadOnly = false;
			podst.SumaIloscEONZColumn.Expression = null;
			podst.SumaIloscEONZColumn.ReadOnly = false;
			podst.SumaIloscEOPZColumn.Expression = null;
			podst.SumaIloscEOPZColumn.ReadOnly = false;
			podst.SumaIloscOERColumn.Expression = null;
			podst.SumaIloscOERColumn.ReadOnly = false;
			podst.SumaIloscOKNZColumn.Expression = null;
			podst.SumaIloscOKNZColumn.ReadOnly = false;
			podst.SumaIloscOKPZColumn.Expression = null;
			podst.SumaIloscOKPZColumn.ReadOnly = false;
			podst.SumaIloscOMlodColumn.Expression = null;
			podst.SumaIloscOMlodColumn.ReadOnly = false;
			podst.SumaIloscOMNZColumn.Expression = null;
			podst.SumaIloscOMNZColumn.ReadOnly = false;
			podst.SumaIloscOMPZColumn.Expression = null;
			podst.SumaIloscOMPZColumn.ReadOnly = false;
			podst.SumaIloscOOKColumn.Expression = null;
			podst.SumaIloscOOKColumn.ReadOnly = false;
			podst.SumaIloscOOMColumn.Expression = null;
			podst.SumaIloscOOMColumn.ReadOnly = false;
			podst.SumaIloscOONZColumn.Expression = null;
			podst.SumaIloscOONZColumn.ReadOnly = false;
			podst.SumaIloscOOPZColumn.Expression = null;
			podst.SumaIloscOOPZColumn.ReadOnly = false;
			// Pod Mono kolumna po zdjęciu wyrażenia nie wraca do wartości domyślnej (zostaje DBNull albo ostatnia suma):
			// średnia ważona niżej zaczyna od zera.
			foreach (DSStatystykiPrezentacja.KluczePodstRow kluczePodst in ds.KluczePodst)
				foreach (DataColumn kolumna in podst.Columns)
					if (kolumna.ColumnName.StartsWith("SumaIlosc"))
						kluczePodst[kolumna] = 0m;

			foreach (DSStatystykiPrezentacja.KluczePodstRow kluczePodst in ds.KluczePodst)
			{
				// Child rows come through the KluczePodst_StatystykiSuma relation. In point
				// statistics each child row stands for one measurement date.
				DSStatystykiPrezentacja.StatystykiSumaRow[] sumy = (DSStatystykiPrezentacja.StatystykiSumaRow[])kluczePodst.GetChildRows("KluczePodst_StatystykiSuma");

				Int32 licznik = 0;
				Int32 ileStatystykDoWarunkow = sumy.Length - 1;

				decimal mnoznik = 1;
				foreach (DSStatystykiPrezentacja.StatystykiSumaRow sumaRow in sumy)
				{
					// Trapezoid weighting: the first and last child rows count half and the rest
					// count fully. With three points 10, 12 and 14, the sum is 5 + 12 + 7 = 24.
					if (licznik == 0 || licznik == ileStatystykDoWarunkow)
					{
						mnoznik = (decimal)0.5;
					}
					else
					{
						mnoznik = 1;
					}

					kluczePodst.SumaIloscEER += mnoznik * sumaRow.IloscEER;
					kluczePodst.SumaIloscEKNZ += mnoznik * sumaRow.IloscEKNZ;
					kluczePodst.SumaIloscEKPZ += mnoznik * sumaRow.IloscEKPZ;
					kluczePodst.SumaIloscEMlod += mnoznik * sumaRow.IloscEMlod;
					kluczePodst.SumaIloscEMNZ += mnoznik * sumaRow.IloscEMNZ;
					kluczePodst.SumaIloscEMPZ += mnoznik * sumaRow.IloscEMPZ;
					kluczePodst.SumaIloscEOK += mnoznik * sumaRow.IloscEOK;
					kluczePodst.SumaIloscEOM += mnoznik * sumaRow.IloscEOM;
					kluczePodst.SumaIloscEONZ += mnoznik * sumaRow.IloscEONZ;
					kluczePodst.SumaIloscEOPZ += mnoznik * sumaRow.IloscEOPZ;
					kluczePodst.SumaIloscOER += mnoznik * sumaRow.IloscOER;
					kluczePodst.SumaIloscOKNZ += mnoznik * sumaRow.IloscOKNZ;
					kluczePodst.SumaIloscOKPZ += mnoznik * sumaRow.IloscOKPZ;
					kluczePodst.SumaIloscOMlod += mnoznik * sumaRow.IloscOMlod;
					kluczePodst.SumaIloscOMNZ += mnoznik * sumaRow.IloscOMNZ;
					kluczePodst.SumaIloscOMPZ += mnoznik * sumaRow.IloscOMPZ;
					kluczePodst.SumaIloscOOK += mnoznik * sumaRow.IloscOOK;
					kluczePodst.SumaIloscOOM += mnoznik * sumaRow.IloscOOM;
					kluczePodst.SumaIloscOONZ += mnoznik * sumaRow.IloscOONZ;
					kluczePodst.SumaIloscOOPZ += mnoznik * sumaRow.IloscOOPZ;

					licznik++;
				}

				// podziel sumy końcowe przez factor = (liczba dat) - 1
				decimal factor = Convert.ToDecimal(sumy.Length - 1);
				// Dividing by the number of intervals, n − 1, turns the weighted sum into an
				// average. In the example above this gives 24 / 2 = 12.
				kluczePodst.SumaIloscEER = kluczePodst.SumaIloscEER / factor;
				kluczePodst.SumaIloscEKNZ = kluczePodst.SumaIloscEKNZ / factor;
				kluczePodst.SumaIloscEKPZ = kluczePodst.SumaIloscEKPZ / factor;
				kluczePodst.SumaIloscEMlod = kluczePodst.SumaIloscEMlod / factor;
				kluczePodst.SumaIloscEMNZ = kluczePodst.SumaIloscEMNZ / factor;
				kluczePodst.SumaIloscEMPZ = kluczePodst.SumaIloscEMPZ / factor;
				kluczePodst.SumaIloscEOK = kluczePodst.SumaIloscEOK / factor;
				kluczePodst.SumaIloscEOM = kluczePodst.SumaIloscEOM / factor;
				kluczePodst.SumaIloscEONZ = kluczePodst.SumaIloscEONZ / factor;
				kluczePodst.SumaIloscEOPZ = kluczePodst.SumaIloscEOPZ / factor;
				kluczePodst.SumaIloscOER = kluczePodst.SumaIloscOER / factor;
				kluczePodst.SumaIloscOKNZ = kluczePodst.SumaIloscOKNZ / factor;
				kluczePodst.SumaIloscOKPZ = kluczePodst.SumaIloscOKPZ / factor;
				kluczePodst.SumaIloscOMlod = kluczePodst.SumaIloscOMlod / factor;
				kluczePodst.SumaIloscOMNZ = kluczePodst.SumaIloscOMNZ / factor;
				kluczePodst.SumaIloscOMPZ = kluczePodst.SumaIloscOMPZ / factor;
				kluczePodst.SumaIloscOOK = kluczePodst.SumaIloscOOK / factor;
				kluczePodst.SumaIloscOOM = kluczePodst.SumaIloscOOM / factor;
				kluczePodst.SumaIloscOONZ = kluczePodst.SumaIloscOONZ / factor;
				kluczePodst.SumaIloscOOPZ = kluczePodst.SumaIloscOOPZ / factor;
			}

			// The grand total is rebuilt from the averaged values, replacing the one
			// DajDataSetPrezentacji computed from plain sums.
			WyliczSumeOgolna(ds, uzywanyModelStruktury);
		}

		/// <summary>
		/// Usuwa daty poza przedziałem lat, w którym jest stosowany dany model struktury organizacyjnej.
		/// </summary>
		private DateTime[] FiltrujDatyBezModeluSO(DateTime[] datyNaliczenia, int nrDef)
		{
			// Each date gets a flag saying whether the model exists in that date's period. The
			// period and flag are fetched again only when a date falls outside the cached period.
			var czyModelObowiazujeWTymDniu = new bool[datyNaliczenia.Length];

			XOkresy okresDlaDaty = null;
			bool czyModelObowiazuje = false;
			for (int i = 0; i < datyNaliczenia.Length; i++)
			{
				DateTime data = datyNaliczenia[i];

				if (okresDlaDaty == null || okresDlaDaty.dataOd > data || okresDlaDaty.dataDo < data)
				{
					okresDlaDaty = XOkresy.DajOkresDlaDaty(data, true);
					czyModelObowiazuje = XSOUser.CzyIstnieje(okresDlaDaty.okresO, nrDef, XKPConst.SymbolModulu);
				}

				czyModelObowiazujeWTymDniu[i] = czyModelObowiazuje;
			}

			// usuwam z przodu i z tyłu to, co nie ma znaczenia dla statystyk punktowych
			int poczatek = 0;
			// Only leading and trailing dates without the model are dropped; dates inside the kept
			// range stay even when their flag is false. For example, flags F,T,F,T,F keep
			// positions 1 to 3.
			while (poczatek < czyModelObowiazujeWTymDniu.Length && !czyModelObowiazujeWTymDniu[poczatek])
			{ 
				poczatek++; 
			}
			int koniec = czyModelObowiazujeWTymDniu.Length;
			while (koniec > 0 && !czyModelObowiazujeWTymDniu[koniec-1])
			{
				koniec--;
			}

			// When no date has the model, poczatek reaches the array length and koniec reaches 0,
			// so Math.Max yields an empty array.
			var ret = new DateTime[Math.Max(koniec - poczatek, 0)];
			for (int i = poczatek; i < koniec; i++)
			{
				ret[i-poczatek] = datyNaliczenia[i];
			}

			return ret;
		}
		#endregion

		#region prywatne metody pomocnicze
		/// <summary>
		/// Daje archiwum naliczeń dziennych dla bieżącego okresu firmy.
		/// </summary>
		internal void DajNaliczeniaDzienne(DSKPStArchD ds, string sySlow)
		{
			// The table is cleared first, so the dataset ends up holding only the archive of the
			// active company period.
			ds.KPStArchD.Clear();
			Int32 okresO = CntrlXOkresy.okresFirmy.okresO;
			KPStArchD.DajWszystkoOkresO(ds, okresO);
		}

		/// <summary>
		/// Daje archiwum naliczeń średnich dla bieżącego okresu firmy.
		/// </summary>
		internal void DajNaliczeniaSrednie(DSKPStArchS ds, string sySlow)
		{
			ds.KPStArchS.Clear();
			Int32 okresO = CntrlXOkresy.okresFirmy.okresO;
			KPStArchS.DajWszystkoOkresO(ds, okresO);
		}

		/// <summary>
		/// Zwraca słownik statusu osób do sumowania dziennego.
		/// </summary>
		internal void DajStatusOsobDzienne(DSKluczWartosc ds)
		{
			ds.Clear();
			ds.KluczWartosc.AddKluczWartoscRow(StatusZatrudnPracownikOpis, StatusZatrudnPracownikKod);
			ds.KluczWartosc.AddKluczWartoscRow(StatusZatrudnUczenOpis, StatusZatrudnUczenKod);
			ds.KluczWartosc.AddKluczWartoscRow(StatusZatrudnTymczasowyOpis, StatusZatrudnTymczasowyKod);
			ds.KluczWartosc.AddKluczWartoscRow(StatusZatrudnStazystaOpis, StatusZatrudnStazystaKod);
		}

		/// <summary>
		/// Zwraca słownik statusu osób przy sumowaniu miesięcznym.
		/// </summary>
		internal void DajStatusOsobMiesieczne(DSKluczWartosc ds)
		{
			ds.Clear();
			ds.KluczWartosc.AddKluczWartoscRow(StatusZatrudnPracownikOpis, StatusZatrudnPracownikKod);
			ds.KluczWartosc.AddKluczWartoscRow(StatusZatrudnUczenOpis, StatusZatrudnUczenKod);
			ds.KluczWartosc.AddKluczWartoscRow(StatusZatrudnTymczasowyOpis, StatusZatrudnTymczasowyKod);
			ds.KluczWartosc.AddKluczWartoscRow(StatusZatrudnStazystaOpis, StatusZatrudnStazystaKod);
		}

		/// <summary>
		/// Zwraca słownik statusu osób przy sumowaniu punktowym.
		/// </summary>
		internal void DajStatusOsobPunktowe(DSKluczWartosc ds)
		{
			ds.Clear();
			ds.KluczWartosc.AddKluczWartoscRow(StatusZatrudnPracownikOpis, StatusZatrudnPracownikKod);
			ds.KluczWartosc.AddKluczWartoscRow(StatusZatrudnUczenOpis, StatusZatrudnUczenKod);
			ds.KluczWartosc.AddKluczWartoscRow(StatusZatrudnTymczasowyOpis, StatusZatrudnTymczasowyKod);
			ds.KluczWartosc.AddKluczWartoscRow(StatusZatrudnStazystaOpis, StatusZatrudnStazystaKod);
		}

		/// <summary>
		/// Zwraca słownik jednostek dla sumowania dziennego.
		/// </summary>
		/// <param name="ds"></param>
		internal void DajJednostkiSumowaniaDzienne(DSKluczWartosc ds)
		{
			ds.Clear();
			ds.KluczWartosc.AddKluczWartoscRow(JednostkaOsobyOpis, JendostkaOsobyKod);
			ds.KluczWartosc.AddKluczWartoscRow(JednostkaEtatyOpis, JednostkaEtatyKod);
		}

		/// <summary>
		/// Zwraca słownik jednostek dla sumowania miesięcznego.
		/// </summary>
		/// <param name="ds"></param>
		internal void DajJednostkiSumowaniaMiesieczne(DSKluczWartosc ds)
		{
			// Monthly sums offer only the etaty unit.
			ds.Clear();
			ds.KluczWartosc.AddKluczWartoscRow(JednostkaEtatyOpis, JednostkaEtatyKod);
		}

		/// <summary>
		/// Zwraca słownik jednostek dla sumowania punktowego.
		/// </summary>
		internal void DajJednostkiSumowaniaPunktowe(DSKluczWartosc ds)
		{
			ds.Clear();
			ds.KluczWartosc.AddKluczWartoscRow(JednostkaOsobyOpis, JendostkaOsobyKod);
			ds.KluczWartosc.AddKluczWartoscRow(JednostkaEtatyOpis, JednostkaEtatyKod);
		}

		/// <summary>
		/// Zwraca słownik kryteriów podstawowych skl. danych (dziennych).
		/// </summary>
		internal void DajKryteriaPodstawoweDzienne(DSKluczWartosc ds)
		{
			// The primary list offers criteria 1 to 18. Criterion 19, the date, is kept for the
			// point secondary list.
			ds.Clear();
			ds.KluczWartosc.AddKluczWartoscRow(Kryterium1Opis, Kryterium1Kod);
			ds.KluczWartosc.AddKluczWartoscRow(Kryterium2Opis, Kryterium2Kod);
			ds.KluczWartosc.AddKluczWartoscRow(Kryterium3Opis, Kryterium3Kod);
			ds.KluczWartosc.AddKluczWartoscRow(Kryterium4Opis, Kryterium4Kod);
			ds.KluczWartosc.AddKluczWartoscRow(Kryterium5Opis, Kryterium5Kod);
			ds.KluczWartosc.AddKluczWartoscRow(Kryterium6Opis, Kryterium6Kod);
			ds.KluczWartosc.AddKluczWartoscRow(Kryterium7Opis, Kryterium7Kod);
			ds.KluczWartosc.AddKluczWartoscRow(Kryterium8Opis, Kryterium8Kod);
			ds.KluczWartosc.AddKluczWartoscRow(Kryterium9Opis, Kryterium9Kod);
			ds.KluczWartosc.AddKluczWartoscRow(Kryterium10Opis, Kryterium10Kod);
			ds.KluczWartosc.AddKluczWartoscRow(Kryterium11Opis, Kryterium11Kod);
			ds.KluczWartosc.AddKluczWartoscRow(Kryterium12Opis, Kryterium12Kod);
			ds.KluczWartosc.AddKluczWartoscRow(Kryterium13Opis, Kryterium13Kod);
			ds.KluczWartosc.AddKluczWartoscRow(Kryterium14Opis, Kryterium14Kod);
			ds.KluczWartosc.AddKluczWartoscRow(Kryterium15Opis, Kryterium15Kod);
			ds.KluczWartosc.AddKluczWartoscRow(Kryterium16Opis, Kryterium16Kod);
			ds.KluczWartosc.AddKluczWartoscRow(Kryterium17Opis, Kryterium17Kod);
			ds.KluczWartosc.AddKluczWartoscRow(Kryterium18Opis, Kryterium18Kod);
		}

		/// <summary>
		/// Zwraca słownik kryteriów podstawowych skl. danych (miesięcznych).
		/// </summary>
		internal void DajKryteriaPodstawoweMiesieczne(DSKluczWartosc ds)
		{
			ds.Clear();
			ds.KluczWartosc.AddKluczWartoscRow(Kryterium1Opis, Kryterium1Kod);
			ds.KluczWartosc.AddKluczWartoscRow(Kryterium2Opis, Kryterium2Kod);
			ds.KluczWartosc.AddKluczWartoscRow(Kryterium3Opis, Kryterium3Kod);
			ds.KluczWartosc.AddKluczWartoscRow(Kryterium4Opis, Kryterium4Kod);
			ds.KluczWartosc.AddKluczWartoscRow(Kryterium5Opis, Kryterium5Kod);
			ds.KluczWartosc.AddKluczWartoscRow(Kryterium6Opis, Kryterium6Kod);
			ds.KluczWartosc.AddKluczWartoscRow(Kryterium7Opis, Kryterium7Kod);
			ds.KluczWartosc.AddKluczWartoscRow(Kryterium8Opis, Kryterium8Kod);
			ds.KluczWartosc.AddKluczWartoscRow(Kryterium9Opis, Kryterium9Kod);
			ds.KluczWartosc.AddKluczWartoscRow(Kryterium10Opis, Kryterium10Kod);
			ds.KluczWartosc.AddKluczWartoscRow(Kryterium11Opis, Kryterium11Kod);
			ds.KluczWartosc.AddKluczWartoscRow(Kryterium12Opis, Kryterium12Kod);
			ds.KluczWartosc.AddKluczWartoscRow(Kryterium13Opis, Kryterium13Kod);
			ds.KluczWartosc.AddKluczWartoscRow(Kryterium14Opis, Kryterium14Kod);
			ds.KluczWartosc.AddKluczWartoscRow(Kryterium15Opis, Kryterium15Kod);
			ds.KluczWartosc.AddKluczWartoscRow(Kryterium16Opis, Kryterium16Kod);
			ds.KluczWartosc.AddKluczWartoscRow(Kryterium17Opis, Kryterium17Kod);
			ds.KluczWartosc.AddKluczWartoscRow(Kryterium18Opis, Kryterium18Kod);
		}

		/// <summary>
		/// Zwraca słownik kryteriów podstawowych skl. danych (punktowych).
		/// </summary>
		internal void DajKryteriaPodstawowePunktowe(DSKluczWartosc ds)
		{
			ds.Clear();
			ds.KluczWartosc.AddKluczWartoscRow(Kryterium1Opis, Kryterium1Kod);
			ds.KluczWartosc.AddKluczWartoscRow(Kryterium2Opis, Kryterium2Kod);
			ds.KluczWartosc.AddKluczWartoscRow(Kryterium3Opis, Kryterium3Kod);
			ds.KluczWartosc.AddKluczWartoscRow(Kryterium4Opis, Kryterium4Kod);
			ds.KluczWartosc.AddKluczWartoscRow(Kryterium5Opis, Kryterium5Kod);
			ds.KluczWartosc.AddKluczWartoscRow(Kryterium6Opis, Kryterium6Kod);
			ds.KluczWartosc.AddKluczWartoscRow(Kryterium7Opis, Kryterium7Kod);
			ds.KluczWartosc.AddKluczWartoscRow(Kryterium8Opis, Kryterium8Kod);
			ds.KluczWartosc.AddKluczWartoscRow(Kryterium9Opis, Kryterium9Kod);
			ds.KluczWartosc.AddKluczWartoscRow(Kryterium10Opis, Kryterium10Kod);
			ds.KluczWartosc.AddKluczWartoscRow(Kryterium11Opis, Kryterium11Kod);
			ds.KluczWartosc.AddKluczWartoscRow(Kryterium12Opis, Kryterium12Kod);
			ds.KluczWartosc.AddKluczWartoscRow(Kryterium13Opis, Kryterium13Kod);
			ds.KluczWartosc.AddKluczWartoscRow(Kryterium14Opis, Kryterium14Kod);
			ds.KluczWartosc.AddKluczWartoscRow(Kryterium15Opis, Kryterium15Kod);
			ds.KluczWartosc.AddKluczWartoscRow(Kryterium16Opis, Kryterium16Kod);
			ds.KluczWartosc.AddKluczWartoscRow(Kryterium17Opis, Kryterium17Kod);
			ds.KluczWartosc.AddKluczWartoscRow(Kryterium18Opis, Kryterium18Kod);
		}

		/// <summary>
		/// Zwraca słownik kryteriów dodatkowych skl. danych (dziennych).
		/// </summary>
		internal void DajKryteriaDodatkoweDzienne(DSKluczWartosc ds)
		{
			// The secondary list begins with the no-criterion entry and leaves out criterion 1, so
			// the structure model can only be the primary grouping.
			ds.Clear();
			ds.KluczWartosc.AddKluczWartoscRow(KryteriumPusteOpis, KryteriumPusteKod);
			ds.KluczWartosc.AddKluczWartoscRow(Kryterium2Opis, Kryterium2Kod);
			ds.KluczWartosc.AddKluczWartoscRow(Kryterium3Opis, Kryterium3Kod);
			ds.KluczWartosc.AddKluczWartoscRow(Kryterium4Opis, Kryterium4Kod);
			ds.KluczWartosc.AddKluczWartoscRow(Kryterium5Opis, Kryterium5Kod);
			ds.KluczWartosc.AddKluczWartoscRow(Kryterium6Opis, Kryterium6Kod);
			ds.KluczWartosc.AddKluczWartoscRow(Kryterium7Opis, Kryterium7Kod);
			ds.KluczWartosc.AddKluczWartoscRow(Kryterium8Opis, Kryterium8Kod);
			ds.KluczWartosc.AddKluczWartoscRow(Kryterium9Opis, Kryterium9Kod);
			ds.KluczWartosc.AddKluczWartoscRow(Kryterium10Opis, Kryterium10Kod);
			ds.KluczWartosc.AddKluczWartoscRow(Kryterium11Opis, Kryterium11Kod);
			ds.KluczWartosc.AddKluczWartoscRow(Kryterium12Opis, Kryterium12Kod);
			ds.KluczWartosc.AddKluczWartoscRow(Kryterium13Opis, Kryterium13Kod);
			ds.KluczWartosc.AddKluczWartoscRow(Kryterium14Opis, Kryterium14Kod);
			ds.KluczWartosc.AddKluczWartoscRow(Kryterium15Opis, Kryterium15Kod);
			ds.KluczWartosc.AddKluczWartoscRow(Kryterium16Opis, Kryterium16Kod);
			ds.KluczWartosc.AddKluczWartoscRow(Kryterium17Opis, Kryterium17Kod);
			ds.KluczWartosc.AddKluczWartoscRow(Kryterium18Opis, Kryterium18Kod);
		}

		/// <summary>
		/// Zwraca słownik kryteriów dodatkowych skl. danych (miesięcznych).
		/// </summary>
		internal void DajKryteriaDodatkoweMiesieczne(DSKluczWartosc ds)
		{
			ds.Clear();
			ds.KluczWartosc.AddKluczWartoscRow(KryteriumPusteOpis, KryteriumPusteKod);
			ds.KluczWartosc.AddKluczWartoscRow(Kryterium2Opis, Kryterium2Kod);
			ds.KluczWartosc.AddKluczWartoscRow(Kryterium3Opis, Kryterium3Kod);
			ds.KluczWartosc.AddKluczWartoscRow(Kryterium4Opis, Kryterium4Kod);
			ds.KluczWartosc.AddKluczWartoscRow(Kryterium5Opis, Kryterium5Kod);
			ds.KluczWartosc.AddKluczWartoscRow(Kryterium6Opis, Kryterium6Kod);
			ds.KluczWartosc.AddKluczWartoscRow(Kryterium7Opis, Kryterium7Kod);
			ds.KluczWartosc.AddKluczWartoscRow(Kryterium8Opis, Kryterium8Kod);
			ds.KluczWartosc.AddKluczWartoscRow(Kryterium9Opis, Kryterium9Kod);
			ds.KluczWartosc.AddKluczWartoscRow(Kryterium10Opis, Kryterium10Kod);
			ds.KluczWartosc.AddKluczWartoscRow(Kryterium11Opis, Kryterium11Kod);
			ds.KluczWartosc.AddKluczWartoscRow(Kryterium12Opis, Kryterium12Kod);
			ds.KluczWartosc.AddKluczWartoscRow(Kryterium13Opis, Kryterium13Kod);
			ds.KluczWartosc.AddKluczWartoscRow(Kryterium14Opis, Kryterium14Kod);
			ds.KluczWartosc.AddKluczWartoscRow(Kryterium15Opis, Kryterium15Kod);
			ds.KluczWartosc.AddKluczWartoscRow(Kryterium16Opis, Kryterium16Kod);
			ds.KluczWartosc.AddKluczWartoscRow(Kryterium17Opis, Kryterium17Kod);
			ds.KluczWartosc.AddKluczWartoscRow(Kryterium18Opis, Kryterium18Kod);
		}

		/// <summary>
		/// Zwraca słownik kryteriów dodatkowych skl. danych (punktowych).
		/// </summary>
		internal void DajKryteriaDodatkowePunktowe(DSKluczWartosc ds)
		{
			ds.Clear();
			// Point statistics always use the measurement date as the secondary key. Both
			// SumujStatystykiPunktowe and the weighting in DostosujDataSetPrezentacjiPunktowe rely
			// on this.
			ds.KluczWartosc.AddKluczWartoscRow(Kryterium19Opis, Kryterium19Kod);
		}

		/// <summary>
		/// Sprawdza, czy sumowanie przez dane kryterium obsługuje segmenty.
		/// </summary>
		internal bool CzyKryteriumObslugujeModelSO(string kryteriumKod)
		{
			// Only criterion 1 groups by structure-model segments, so it alone triggers the
			// segment calculation and model-tagged row reads.
			return kryteriumKod == Kryterium1Kod;
		}

		/// <summary>
		/// Metoda daje wszystkie nr definicji SO obecnie zdefiniowane dla modułu HR.
		/// </summary>
		internal void DajModeleSO(DataSet ds)
		{
			// Lists the module's models for the active company period only.
			new CntrlXSOUser(upr).DajModeleModulu(ds, CntrlXOkresy.okresFirmy.okresO, XKPConst.SymbolModulu);
		}

		/// <summary>
		/// Metoda daje wszystkie nr definicji SO zdefiniowane dla modułu HR, dla okresów obejmujących przekazane daty.
		/// </summary>
		internal void DajModeleSO(DSXSOUserMod ds, DateTime[] datyNaliczenia)
		{
			var ddo = new CntrlXSOUser(upr);

			XOkresy okresDlaDaty = null;
			DSXSOUserMod dsTmp = new DSXSOUserMod();
			// Dates are walked from last to first, fetching models once per period. A model number
			// already in ds, whether from a later period or put there by the caller, is not added
			// again, so rows from the periods of the last dates win.
			for (int i = datyNaliczenia.Length - 1; i >= 0; i--)
			{
				DateTime data = datyNaliczenia[i];

				if (okresDlaDaty == null || okresDlaDaty.dataOd > data || okresDlaDaty.dataDo < data)
				{
					okresDlaDaty = XOkresy.DajOkresDlaDaty(data, true);
					dsTmp.Clear();
					ddo.DajModeleModulu(dsTmp, okresDlaDaty.okresO, XKPConst.SymbolModulu);

					foreach (DSXSOUserMod.XSOUserRow nowyRow in dsTmp.XSOUser)
					{
						bool dodacDoDataSetu = true;
						foreach (DSXSOUserMod.XSOUserRow staryRow in ds.XSOUser)
						{
							if (staryRow.NrDef == nowyRow.NrDef)
							{
								dodacDoDataSetu = false;
								break;
							}
						}

						if (dodacDoDataSetu)
						{
							ds.XSOUser.AddXSOUserRow(
								nowyRow.OkresO,
								nowyRow.NrDef,
								nowyRow.TypModulUser,
								nowyRow.SymbolModulu,
								nowyRow.Oper,
								nowyRow.DataCzas,
								nowyRow.SymbolModZal,
								nowyRow.NzDefSO,
								nowyRow.Status,
								nowyRow.TypSlownie,
								nowyRow.StatusSlownie);
						}
					}
				}
			}
		}

		/// <summary>
		/// Pozwala wyszukać model SO modułu HR, także roboczy.
		/// </summary>
		internal XSOUser WyszukajModelSO(IWin32Window oknoRodzica)
		{
			return new CntrlXSOUser(upr).SzukajTakzeRobocze(XKPConst.SymbolModulu, oknoRodzica);
		}

		/// <summary>
		/// Metoda sprawdza, czy na podstawie definicji SO dostępnej obecnie poprzez XSOWykaz, modele o podanym nrDef są właściwe do statystyk.
		/// Robi taką weryfikację dla wszystkich modeli SO obecnie zdefiniowanych.
		/// </summary>
		internal bool CzyModelWlasciwyDoStatystyk(int nrDef)
		{
			// Uses the same segment list as the calculation stages. A model counts as suitable
			// exactly when those stages would calculate it for the active period.
			var modelowaneKryteria = new[] { XKPConst.SymbolXZaklad, XKPConst.SymbolSlKOrg, XKPConst.SymbolSlStPr, XKPConst.SymbolSlSysPl };
			var segmenty = modelowaneKryteria.Union(XNagObEw.DajSySlowDowolnyWyborOsob()).Distinct().ToArray();
			var numeryDefinicji = CntrlXSOWykaz.DajUchwyt(upr).DajNumeryDefinicjiDlaModeliZSegmentami(XKPConst.SymbolModulu, CntrlXOkresy.okresFirmy.okresO, segmenty);

			foreach(int nr in numeryDefinicji)
			{
				if (nr == nrDef)
					return true;
			}

			return false;
		}

		/// <summary>
		/// Metoda sprawdza, czy na podstawie definicji SO dostępnej obecnie poprzez XSOWykaz, 
		/// modele o podanym nrDef są właściwe do statystyk dla którejkolwiek z podanych dat.
		/// </summary>
		internal bool CzyModelWlasciwyDoStatystyk(int nrDef, DateTime[] datyNaliczenia)
		{
			var modelowaneKryteria = new[] { XKPConst.SymbolXZaklad, XKPConst.SymbolSlKOrg, XKPConst.SymbolSlStPr, XKPConst.SymbolSlSysPl };
			var segmenty = modelowaneKryteria.Union(XNagObEw.DajSySlowDowolnyWyborOsob()).Distinct().ToArray();

			XOkresy okresDlaDaty = null;
			// Returns true at the first date whose period lists the model. For an empty array or
			// no match it returns false.
			foreach (DateTime data in datyNaliczenia) 
			{
				if (okresDlaDaty == null || okresDlaDaty.dataOd > data || okresDlaDaty.dataDo < data)
				{
					okresDlaDaty = XOkresy.DajOkresDlaDaty(data, true);
				}

				var numeryDefinicji = CntrlXSOWykaz.DajUchwyt(upr).DajNumeryDefinicjiDlaModeliZSegmentami(XKPConst.SymbolModulu, okresDlaDaty.okresO, segmenty);
				foreach (int nr in numeryDefinicji)
				{
					if (nr == nrDef)
						return true;
				}
			}

			return false;
		}

		/// <summary>
		/// Sprawdza, czy należy wczytać przedziały wieku.
		/// </summary>
		internal bool CzyWczytacPrzedzialyLat(string kryteriumKod)
		{
			// Only the age criterion needs the age-range table to be loaded.
			return kryteriumKod == Kryterium3Kod;
		}

		/// <summary>
		/// Sumuje statystyki dzienne.
		/// </summary>
		internal Dictionary<string, Dictionary<string, StatystykiSuma>> SumujStatystykiDzienne(
			DateTime dataStanu,
			string kryteriumPodst,
			string kryteriumDod,
			string status,
			DSPrzedzialWieku dsPrzedzialy)
		{
			// -1 is the value that means "no structure model" in every summing path.
			return SumujStatystykiDzienne(dataStanu, kryteriumPodst, kryteriumDod, status, dsPrzedzialy, -1);
		}

		/// <summary>
		/// Sumuje statystyki dzienne.
		/// </summary>
		internal Dictionary<string, Dictionary<string, StatystykiSuma>> SumujStatystykiDzienne(
			DateTime dataStanu,
			string kryteriumPodst,
			string kryteriumDod,
			string status,
			DSPrzedzialWieku dsPrzedzialy,
			int nrDef)
		{
			// A fresh description cache is created for summing a single day.
			return SumujStatystykiDzienne(dataStanu, kryteriumPodst, kryteriumDod, status, dsPrzedzialy, nrDef, new OpisStatystykCache(this, upr));
		}

		/// <summary>
		/// Sumuje statystyki dzienne.
		/// </summary>
		internal Dictionary<string, Dictionary<string, StatystykiSuma>> SumujStatystykiDzienne(
			DateTime dataStanu,
			string kryteriumPodst,
			string kryteriumDod,
			string status,
			DSPrzedzialWieku dsPrzedzialy,
			int nrDef,
			OpisStatystykCache opisCache)
		{
			DSDaneSumowanieDzienne ds = new DSDaneSumowanieDzienne();

			bool uwzglednijUmowyCywilnoprawne = false;
			// Civil-law contracts are read only when either the primary or the secondary criterion
			// is contract type.
			if (kryteriumPodst == Kryterium2Kod || kryteriumDod == Kryterium2Kod)
			{
				uwzglednijUmowyCywilnoprawne = true;
			}
			DajDaneSumowaniaDzienne(ds, kryteriumPodst, dataStanu, status, nrDef, uwzglednijUmowyCywilnoprawne);

			Dictionary<string, Dictionary<string, StatystykiSuma>> statystyki = new Dictionary<string, Dictionary<string, StatystykiSuma>>();

			foreach (DSDaneSumowanieDzienne.KPStZatrDRow row in ds.KPStZatrD)
			{
				// Rows are grouped in two levels, first by primary key and then by secondary key.
				// The first row met for a bucket supplies its AdresPop and both descriptions.
				string kluczPodst = WyznaczKluczSumowania(kryteriumPodst, dsPrzedzialy,  row);
				string kluczDod = WyznaczKluczSumowania(kryteriumDod, dsPrzedzialy, row);

				if (!statystyki.ContainsKey(kluczPodst))
				{
					statystyki.Add(kluczPodst, new Dictionary<string, StatystykiSuma>());
				}

				Dictionary<string, StatystykiSuma> nawias = statystyki[kluczPodst];

				if (!nawias.ContainsKey(kluczDod))
				{
					var nowyStat = new StatystykiSuma();
					nowyStat.AdresPop = row.AdresPop;
					nowyStat.KluczPodst = kluczPodst;
					nowyStat.KluczDod = kluczDod;
					nowyStat.OpisKluczPodst = opisCache.DajOpis(kryteriumPodst, kluczPodst, dsPrzedzialy, nrDef, row);
					nowyStat.OpisKluczDod = opisCache.DajOpis(kryteriumDod, kluczDod, dsPrzedzialy, nrDef, row);

					nawias.Add(kluczDod, nowyStat);
				}

				StatystykiSuma statSuma = nawias[kluczDod];

				// Daily counts use the row's decimal etat and a multiplier of 1, so the O columns
				// count people.
				AktualizujStatystyke(statSuma, row, row.EtatDec, 1);
			}

			return statystyki;
		}

		/// <summary>
		/// Sumuje statystyki miesięczne.
		/// </summary>
		internal Dictionary<string, Dictionary<string, StatystykiSuma>> SumujStatystykiMiesieczne(
			int lpNaliczenia,
			string kryteriumPodst,
			string kryteriumDod,
			string status,
			DSPrzedzialWieku dsPrzedzialy)
		{
			return SumujStatystykiMiesieczne(lpNaliczenia, kryteriumPodst, kryteriumDod, status, dsPrzedzialy, -1);
		}

		/// <summary>
		/// Sumuje statystyki miesięczne.
		/// </summary>
		internal Dictionary<string, Dictionary<string, StatystykiSuma>> SumujStatystykiMiesieczne(
			int lpNaliczenia,
			string kryteriumPodst,
			string kryteriumDod,
			string status,
			DSPrzedzialWieku dsPrzedzialy,
			int nrDef)
		{
			var opisCache = new OpisStatystykCache(this, upr);
			DSDaneSumowanieMiesieczne ds = new DSDaneSumowanieMiesieczne();

			bool uwzglednijUmowyCywilnoprawne = false;
			if (kryteriumPodst == Kryterium2Kod || kryteriumDod == Kryterium2Kod)
			{
				uwzglednijUmowyCywilnoprawne = true;
			}
			DajDaneSumowaniaMiesieczne(ds, kryteriumPodst, lpNaliczenia, status, nrDef, uwzglednijUmowyCywilnoprawne);

			Dictionary<string, Dictionary<string, StatystykiSuma>> statystyki = new Dictionary<string, Dictionary<string, StatystykiSuma>>();

			foreach (DSDaneSumowanieMiesieczne.KPStZatrSRow row in ds.KPStZatrS)
			{
				string kluczPodst = WyznaczKluczSumowania(kryteriumPodst, dsPrzedzialy, row);
				string kluczDod = WyznaczKluczSumowania(kryteriumDod, dsPrzedzialy, row);

				if (!statystyki.ContainsKey(kluczPodst))
				{
					statystyki.Add(kluczPodst, new Dictionary<string, StatystykiSuma>());
				}

				Dictionary<string, StatystykiSuma> nawias = statystyki[kluczPodst];

				if (!nawias.ContainsKey(kluczDod))
				{
					var nowyStat = new StatystykiSuma();
					nowyStat.AdresPop = row.AdresPop;
					nowyStat.KluczPodst = kluczPodst;
					nowyStat.KluczDod = kluczDod;
					nowyStat.OpisKluczPodst = opisCache.DajOpis(kryteriumPodst, kluczPodst, dsPrzedzialy, nrDef, row);
					nowyStat.OpisKluczDod = opisCache.DajOpis(kryteriumDod, kluczDod, dsPrzedzialy, nrDef, row);

					nawias.Add(kluczDod, nowyStat);
				}

				StatystykiSuma statSuma = nawias[kluczDod];

				// Monthly rows are weighted by their DniEtatoPrac days, and their etat is parsed
				// from the text form at 6-digit precision.
				AktualizujStatystyke(statSuma, row, DajEtatDec(row.Etat, PrecyzjaStatystyk), row.DniEtatoPrac);
			}

			int rok, miesiac;
			DajRokMiesiacNaliczenia(lpNaliczenia, out rok, out miesiac);
			// Day-weighted totals are divided by the number of days in the month, from the current
			// culture's calendar, and rounded to 6 places. A half-time person with 15 days in a
			// 30-day month adds 15 and 7.5, which become 0.5 people and 0.25 etat.
			var dzieniWMiesiacu = (decimal)System.Globalization.CultureInfo.CurrentCulture.Calendar.GetDaysInMonth(rok, miesiac);
			foreach (Dictionary<string, StatystykiSuma> nawias in statystyki.Values)
			{
				foreach (StatystykiSuma stat in nawias.Values)
				{
					stat.IloscEER = Math.Round(stat.IloscEER / dzieniWMiesiacu, PrecyzjaStatystyk);
					stat.IloscEKNZ = Math.Round(stat.IloscEKNZ / dzieniWMiesiacu, PrecyzjaStatystyk);
					stat.IloscEKPZ = Math.Round(stat.IloscEKPZ / dzieniWMiesiacu, PrecyzjaStatystyk);
					stat.IloscEMlod = Math.Round(stat.IloscEMlod / dzieniWMiesiacu, PrecyzjaStatystyk);
					stat.IloscEMNZ = Math.Round(stat.IloscEMNZ / dzieniWMiesiacu, PrecyzjaStatystyk);
					stat.IloscEMPZ = Math.Round(stat.IloscEMPZ / dzieniWMiesiacu, PrecyzjaStatystyk);
					stat.IloscOER = Math.Round(stat.IloscOER / dzieniWMiesiacu, PrecyzjaStatystyk);
					stat.IloscOKNZ = Math.Round(stat.IloscOKNZ / dzieniWMiesiacu, PrecyzjaStatystyk);
					stat.IloscOKPZ = Math.Round(stat.IloscOKPZ / dzieniWMiesiacu, PrecyzjaStatystyk);
					stat.IloscOMlod = Math.Round(stat.IloscOMlod / dzieniWMiesiacu, PrecyzjaStatystyk);
					stat.IloscOMNZ = Math.Round(stat.IloscOMNZ / dzieniWMiesiacu, PrecyzjaStatystyk);
					stat.IloscOMPZ = Math.Round(stat.IloscOMPZ / dzieniWMiesiacu, PrecyzjaStatystyk);
				}
			}

			return statystyki;
		}

		/// <summary>
		/// Sumuje statystyki punktowe.
		/// </summary>
		internal Dictionary<string, Dictionary<string, StatystykiSuma>> SumujStatystykiPunktowe(
			DateTime[] datyNaliczenia,
			string kryteriumPodst,
			string kryteriumDod,
			string status,
			DSPrzedzialWieku dsPrzedzialy)
		{
			return SumujStatystykiPunktowe(datyNaliczenia, kryteriumPodst, kryteriumDod, status, dsPrzedzialy, -1);
		}

		/// <summary>
		/// Sumuje statystyki punktowe.
		/// </summary>
		internal Dictionary<string, Dictionary<string, StatystykiSuma>> SumujStatystykiPunktowe(
			DateTime[] datyNaliczenia,
			string kryteriumPodst,
			string kryteriumDod,
			string status,
			DSPrzedzialWieku dsPrzedzialy,
			int nrDef)
		{
			OpisStatystykCache opisCache = new OpisStatystykCache(this, upr);
			// One cache serves every date, with multi-period support switched on, so descriptions
			// are reused across dates from different periods.
			opisCache.ObslugaWieluOkresO = true;

			// With a model, dates outside its range are trimmed first, and at least two must
			// remain because the averaging divides by the number of dates minus one.
			if (nrDef >= 0)
			{
				datyNaliczenia = FiltrujDatyBezModeluSO(datyNaliczenia, nrDef);
				if (datyNaliczenia.Length < 2)
				{
					throw new InvalidOperationException("Wybrany model struktury organizacyjnej musi występować dla przynajmniej dwóch punktów pomiarowych");
				}
			}

			// wczytujemy naliczone dzienne statystyki
			Dictionary<string, Dictionary<string, StatystykiSuma>> wybraneStatystykiPunktowe = new Dictionary<string, Dictionary<string, StatystykiSuma>>();
			Dictionary<string, Dictionary<string, StatystykiSuma>> wszystkieStatystykiDzienne;
			foreach (DateTime dataStanu in datyNaliczenia)
			{
				// Each date is summed on its own, sharing the description cache.
				wszystkieStatystykiDzienne = SumujStatystykiDzienne(dataStanu, kryteriumPodst, kryteriumDod, status, dsPrzedzialy, nrDef, opisCache);

				// iterujemy po KLUCZU PODSTAWOWYM
				foreach (string kluczPodst in wszystkieStatystykiDzienne.Keys)
				{
					// pierwsza wartość dla klucza podstawowego - źródło AdresPop i opisu klucza podstawowego
					StatystykiSuma stat1 = DajPierwszaWartosc(wszystkieStatystykiDzienne[kluczPodst]);

					// iterujemy po TERMINACH PUNKTU POMIAROWEGO
					for (int i = datyNaliczenia.Length - 1; i >= 0; i--)
					{
						// For each primary key found on this date, a bucket is filled for every
						// requested date. It holds the real sums where this date's result has that
						// date's key, and otherwise an empty StatystykiSuma copying the primary
						// key, AdresPop and description from stat1.
						bool czyWgraliSumyDlaDatyDlaKluczaPodst = false;

						StanyPunktoweOpisKluczHelper h = new StanyPunktoweOpisKluczHelper(datyNaliczenia[i]);
						string kluczDod = WyznaczKluczSumowania(kryteriumDod, dsPrzedzialy, h);

						StatystykiSuma nowyStat;
						if (wszystkieStatystykiDzienne[kluczPodst].ContainsKey(kluczDod))
						{
							nowyStat = wszystkieStatystykiDzienne[kluczPodst][kluczDod];
							czyWgraliSumyDlaDatyDlaKluczaPodst = true;
						}
						else
						{
							nowyStat = new StatystykiSuma();
							nowyStat.AdresPop = stat1.AdresPop;
							nowyStat.KluczPodst = stat1.KluczPodst;
							nowyStat.OpisKluczPodst = stat1.OpisKluczPodst;
							nowyStat.KluczDod = kluczDod;
							nowyStat.OpisKluczDod = opisCache.DajOpis(kryteriumDod, kluczDod, dsPrzedzialy, nrDef, h);
						}

						if (!wybraneStatystykiPunktowe.ContainsKey(kluczPodst))
						{
							wybraneStatystykiPunktowe.Add(kluczPodst, new Dictionary<string, StatystykiSuma>());
						}
						Dictionary<string, StatystykiSuma> slownikWartosci = wybraneStatystykiPunktowe[kluczPodst];

						// wartość wczytana dla danej daty zawsze zastępuje wcześniej wstawioną pustą wartość,
						// nawet gdy dla innej daty klucz dodatkowy był już w słowniku
						if (!slownikWartosci.ContainsKey(kluczDod) || czyWgraliSumyDlaDatyDlaKluczaPodst)
						{
							// As a result, every primary key ends up with one entry per date. An
							// entry is empty where the key had no rows that day, so the average
							// runs over all the points.
							slownikWartosci[kluczDod] = nowyStat;
						}
					}
				}
			}

			return wybraneStatystykiPunktowe;
		}

		/// <summary>
		/// Wylicza sumę ogólną danych.
		/// </summary>
		internal void WyliczSumeOgolna(DSStatystykiPrezentacja ds, bool uzywanyModelStruktury)
		{
			// Clearing first makes a second call replace the total row instead of adding another.
			ds.SumaOgolna.Clear();
			DSStatystykiPrezentacja.SumaOgolnaRow suma = ds.SumaOgolna.NewSumaOgolnaRow();

			// jeżeli używany jest model struktury organizacyjnej, sumuję tylko wiersze z pustym AdresPop, żeby nie liczyć podwójnie
			foreach (DSStatystykiPrezentacja.KluczePodstRow row in ds.KluczePodst.Rows)
			{
				// Without a model, every primary row is added to the total.
				if (!uzywanyModelStruktury || String.IsNullOrEmpty(row.AdresPop))
				{
					suma.IloscEER += row.SumaIloscEER;
					suma.IloscEKNZ += row.SumaIloscEKNZ;
					suma.IloscEKPZ += row.SumaIloscEKPZ;
					suma.IloscEMlod += row.SumaIloscEMlod;
					suma.IloscEMNZ += row.SumaIloscEMNZ;
					suma.IloscEMPZ += row.SumaIloscEMPZ;

					suma.IloscOER += row.SumaIloscOER;
					suma.IloscOKNZ += row.SumaIloscOKNZ;
					suma.IloscOKPZ += row.SumaIloscOKPZ;
					suma.IloscOMlod += row.SumaIloscOMlod;
					suma.IloscOMNZ += row.SumaIloscOMNZ;
					suma.IloscOMPZ += row.SumaIloscOMPZ;
				}
			}

			ds.SumaOgolna.AddSumaOgolnaRow(suma);
		}

		/// <summary>
		/// Prezentuje wyliczone statystyki dzienne.
		/// </summary>
		internal void PokazStatystykiDzienne(
			DateTime dataStanu,
			string kryteriumPodst,
			string kryteriumDod,
			string statusZatrudnionych,
			DSPrzedzialWieku dsPrzedzialy,
			int nrDef,
			IStatystykiPrezentacja prezentacja,
			IWin32Window oknoRodzica)
		{
			// przelicz statystyki, jeżeli naliczenie nie jest aktualne
			if (!CzyNaliczenieJestAktualne(XKPConst.SymbolXNagObEw, dataStanu))
			{
				// A stale day is recalculated before its rows are summed.
				PrzeliczNaliczenieDzienne(XKPConst.SymbolXNagObEw, dataStanu);
			}

			DSStatystykiPrezentacja ds = DajNaliczonaStatystykeDzienna(dataStanu, kryteriumPodst, kryteriumDod, statusZatrudnionych, dsPrzedzialy, nrDef);

			// The presentation object receives the finished dataset together with the parent
			// window.
			prezentacja.Pokaz(ds, oknoRodzica);
		}

		/// <summary>
		/// Prezentuje wyliczone statystyki miesięczne.
		/// </summary>
		internal void PokazStatystykiMiesieczne(
			int lpNaliczenia,
			int rok,
			int miesiac,
			string kryteriumPodst,
			string kryteriumDod,
			string statusZatrudnionych,
			DSPrzedzialWieku dsPrzedzialy,
			int nrDef,
			IStatystykiPrezentacja prezentacja,
			IWin32Window oknoRodzica)
		{

			// przelicz statystyki, jeżeli naliczenie nie jest aktualne
			if (!CzyNaliczenieMiesieczneJestAktualne(XKPConst.SymbolXNagObEw, rok, miesiac))
			{
				PrzeliczNaliczenieMiesieczne(XKPConst.SymbolXNagObEw, lpNaliczenia);
			}

			// A model is in use when nrDef >= 0, which matches the -1 sentinel used elsewhere.
			bool czyUzywanyModelStruktury = nrDef >= 0;
			Dictionary<string, Dictionary<string, StatystykiSuma>> wyliczonaStatystyka = SumujStatystykiMiesieczne(lpNaliczenia, kryteriumPodst, kryteriumDod, statusZatrudnionych, dsPrzedzialy, nrDef);
			DSStatystykiPrezentacja ds = DajDataSetPrezentacji(wyliczonaStatystyka, czyUzywanyModelStruktury);

			prezentacja.Pokaz(ds, oknoRodzica);
		}

		/// <summary>
		/// Prezentuje wyliczone statystyki miesięczne imienne.
		/// </summary>
		internal void PokazStatystykiMiesieczneImienne(
			int lpNaliczenia, 
			int rok, 
			int miesiac, 
			Dictionary<string, string> opcje, 
			DSROBOsoby dsROBOsoby,
			string plikWynikowy,
			bool czyDniRobocze)
		{

			// przelicz statystyki, jeżeli naliczenie nie jest aktualne
			if (!CzyNaliczenieMiesieczneJestAktualne(XKPConst.SymbolXNagObEw, rok, miesiac))
			{
				PrzeliczNaliczenieMiesieczne(XKPConst.SymbolXNagObEw, lpNaliczenia);
			}

			// An existing result file is deleted first, so the tables are created in a new file.
			if (File.Exists(plikWynikowy))
			{
				File.Delete(plikWynikowy);
			}
			// The connection targets the result file in the Excel 8.0 format. It is closed and
			// disposed in finally, even when a command fails.
			ExcelSQL excel = new ExcelSQL(String.Format("file://{0};Excel 8.0", plikWynikowy));
			excel.OtworzPolaczenie();
			try
			{
				StringBuilder tekst = new StringBuilder();
				tekst.Append("CREATE TABLE ")
					.Append("[Warunki prezentacji]");
				tekst.Append(" ([Warunek] VARCHAR(200), [Wartosc] VARCHAR(200))");
				excel.PolBezW(tekst.ToString());

				tekst = new StringBuilder();
				tekst.Append("CREATE TABLE ")
					.Append("[Sumy] ")
					.Append("([Kod] VARCHAR(200), ")
					.Append("[Nr ewid] INT, ")
					.Append("[Nazwisko i imiona] VARCHAR(200), ")
					.Append("[Etat] DECIMAL(8,2), ");
				// Both the day column's header and the value written for each row depend on
				// czyDniRobocze.
				if (!czyDniRobocze)
				{
					tekst.Append("[Dni kalendarzowe] INT, ");
				}
				else
				{
					tekst.Append("[Dni nominalne] INT, ");
				}
				tekst.Append("[W tym korekta etatu o dni chor.] DECIMAL(8,2), ")
					.Append("[Węzeł struktury] VARCHAR(200))");
				excel.PolBezW(tekst.ToString());

				// Reprezentacja warunków
				EksportujWarunek(excel, "", "");
				foreach (KeyValuePair<string, string> centum in opcje)
				{
					EksportujWarunek(excel, centum.Key, centum.Value);
				}

				// Reprezentacja wyników
				foreach (DSROBOsoby.ROBOsobyRow row in dsROBOsoby.Tables[0].Rows)
				{
					// One Sumy row is written for each row of the first table of dsROBOsoby.
					EksportujWiersz(excel, row.Kod, row.NrEwid, row.Nazwisko, row.Etat, czyDniRobocze ? row.DniPracy : row.DniNomin, row.KorektaChor, row.AdresPoprzednika);
				}
			}
			finally
			{
				excel.ZamknijPolaczenie();
				excel.Dispose();
			}
		}

		private void EksportujWarunek(ExcelSQL excel, String nazwaWarunku, String wartosc)
		{
			StringBuilder tekst = new StringBuilder();
			tekst.Append("INSERT INTO ")
				.Append("[Warunki prezentacji]")
				.Append(" VALUES ('");
			// Both texts pass through DajTekstDoSql, so apostrophes inside them do not end the SQL
			// literal.
			tekst.Append(DajTekstDoSql(nazwaWarunku)).Append("', '")
				.Append(DajTekstDoSql(wartosc))
				.Append("')");
			excel.PolBezW(tekst.ToString());
		}

		private void EksportujWiersz(ExcelSQL excel, String kod, Int32 nrEwid, String nazwisko, Decimal etat, Int32 dni, Decimal korektaChor, String adresPop)
		{
			StringBuilder tekst = new StringBuilder();
			tekst.Append("INSERT INTO ")
				.Append("[Sumy] VALUES (");
			// Every value, numbers included, is written as a quoted literal. Numbers are appended
			// with their default ToString formatting.
			tekst.Append("'").Append(DajTekstDoSql(kod)).Append("', ")
				.Append("'").Append(nrEwid).Append("', ")
				.Append("'").Append(DajTekstDoSql(nazwisko)).Append("', ")
				.Append("'").Append(etat).Append("', ")
				.Append("'").Append(dni).Append("', ")
				.Append("'").Append(korektaChor).Append("', ")
				.Append("'").Append(DajTekstDoSql(adresPop)).Append("')");
			excel.PolBezW(tekst.ToString());
		}

		/// <summary>
		/// Zamienia apostrofy na podwójne, aby tekst można było bezpiecznie wstawić do polecenia SQL.
		/// </summary>
		private static string DajTekstDoSql(string wartosc)
		{
			// Doubles each apostrophe, so a'b becomes a''b. Null stays null, and
			// StringBuilder.Append then adds nothing.
			return wartosc == null ? null : wartosc.Replace("'", "''");
		}

		/// <summary>
		/// Prezentuje wyliczone statystyki punktowe.
		/// </summary>
		internal void PokazStatystykiPunktowe(
			DateTime[] datyNaliczenia,
			string kryteriumPodst,
			string kryteriumDod,
			string statusZatrudnionych,
			DSPrzedzialWieku dsPrzedzialy,
			int nrDef, 
			IStatystykiPrezentacja prezentacja,
			IWin32Window oknoRodzica)
		{

			// sprawdź, czy należy ponaliczać statystyki dzienne
			foreach (DateTime naliczenieDzienne in datyNaliczenia)
			{
				// Every stale date is recalculated before the point sums are built.
				if (!CzyNaliczenieJestAktualne(XKPConst.SymbolXNagObEw, naliczenieDzienne))
				{
					PrzeliczNaliczenieDzienne(XKPConst.SymbolXNagObEw, naliczenieDzienne);
				}
			}

			bool czyUzywanyModelStruktury = nrDef >= 0;

			// The points are summed and flattened, and then the primary totals are replaced by
			// weighted averages before the dataset is shown.
			Dictionary<string, Dictionary<string, StatystykiSuma>> wyliczonaStatystyka = SumujStatystykiPunktowe(datyNaliczenia, kryteriumPodst, kryteriumDod, statusZatrudnionych, dsPrzedzialy, nrDef);
			DSStatystykiPrezentacja ds = DajDataSetPrezentacji(wyliczonaStatystyka, czyUzywanyModelStruktury);

			// dla statystyk punktowych sumy klucza podstawowego liczone są jako średnia ważona z punktów pomiarowych
			DostosujDataSetPrezentacjiPunktowe(ds, czyUzywanyModelStruktury);

			prezentacja.Pokaz(ds, oknoRodzica);
		}
		#endregion
	}
}
