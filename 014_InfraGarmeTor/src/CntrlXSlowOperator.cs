using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

using Infra.Standardy;
using Infra.Konwersje;
using Infra.GarmeTor.Refleksja;



namespace Infra.GarmeTor
{
	/// <summary>
	/// Kontroler do obsługi ograniczeń operatorów do słowników.
	/// </summary>
	[Infra.Formy.InfraExecutable("Infra", "Słownik uprawnienia do obszaru danych")]
	[Infra.Formy.DbVersion(1, 49)]
	public class CntrlXSlowOperator : ICntrlXSlowOperator
	{
		#region Stałe działań

		/// <summary>
		/// Działanie dopisania.
		/// </summary>
		public const string DzialanieDopisz = "Dopisz";
		/// <summary>
		/// Opis działania dopisania.
		/// </summary>
		public const string DzialanieDopiszOpis = "Dopisz";
		/// <summary>
		/// Działanie zmiany.
		/// </summary>
		public const string DzialanieZmien = "Zmien";
		/// <summary>
		/// Opis działania zmiany.
		/// </summary>
		public const string DzialanieZmienOpis = "Zmień";
		/// <summary>
		/// Działanie usunięcia.
		/// </summary>
		public const string DzialanieUsun = "Usun";
		/// <summary>
		/// Opis działania usunięcia.
		/// </summary>
		public const string DzialanieUsunOpis = "Usuń";
		/// <summary>
		/// Działanie wyboru.
		/// </summary>
		public const string DzialanieWybor = "Wybor";
		/// <summary>
		/// Opis działania wyboru.
		/// </summary>
		public const string DzialanieWyborOpis = "Wybór";
		/// <summary>
		/// Działanie edycji.
		/// </summary>
		public const string DzialanieEdycja = "Edycja";
		/// <summary>
		/// Opis działania edycji.
		/// </summary>
		public const string DzialanieEdycjaOpis = "Edycja";
		/// <summary>
		/// Działanie edycji umowy.
		/// </summary>
		public const string DzialanieUmowaEdycja = "UmowaEdycja";
		/// <summary>
		/// Opis działania edycji umowy.
		/// </summary>
		public const string DzialanieUmowaEdycjaOpis = "Umowa edycja";
		/// <summary>
		/// Działanie edycji płac.
		/// </summary>
		public const string DzialaniePlaceEdycja = "PlaceEdycja";
		/// <summary>
		/// Opis działania edycji płac.
		/// </summary>
		public const string DzialaniePlaceEdycjaOpis = "Płace edycja";

		#endregion

		#region zmienne prywatne klasy CntrlXSlowOperator

		/// <summary>
		/// Uprawnienia.
		/// </summary>
		private Infra.Bezpieczenstwo.Uprawnienia upr;

		#endregion

		#region Publiczne metody

		/// <summary>
		/// Konstruktor kontrolera operatora ograniczeń do słowników.
		/// </summary>
		/// <param name="upr">Uprawnienia.</param>
		public CntrlXSlowOperator(Infra.Bezpieczenstwo.Uprawnienia upr)
		{
			this.upr = upr;
		}


		/// <summary>
		/// Funkcja pobierania uchwytu do kontrolera obsługi ograniczeń operatorów do słowników.
		/// </summary>
		/// <param name="upr">Uprawnienia.</param>
		/// <returns></returns>
		public static CntrlXSlowOperator DajUchwyt(Infra.Bezpieczenstwo.Uprawnienia upr)
		{
			return new CntrlXSlowOperator(upr);
		}

		/// <summary>
		/// Funkcja definiowania ograniczeń uprawnień dla zakładów.
		/// </summary>
		[Infra.Formy.InfraExecutable("Infra", "Obszary uprawnień dla zakładów")]
		[Infra.Formy.InfraPerm("XX", "ADMIN", "PRAWAOP")]
		public void DefiniowanieOgraniczenZaklady()
		{
			string sySlow = "XSZ";

			DictionaryHeader xno = CntrlXNagObEw.DajUchwyt(upr).DajXNagObEw(sySlow);

			// A missing header for the dictionary symbol produces a warning instead of opening the
			// dialog.
			if (xno != null)
				DefiniowanieOgraniczen(xno.tabela, xno.sySlow, xno.nzSlow);
			else
				OknaDialogowe.WarningSzablon("Brak definicji nagłówka obiektu ewidencyjnego dla symobolu słownika: " + sySlow);
		}

		/// <summary>
		/// Funkcja definiowania ograniczeń uprawnień dla stanowisk kosztów.
		/// </summary>
		[Infra.Formy.InfraExecutable("Infra", "Obszary uprawnień dla stanowisk kosztów")]
		[Infra.Formy.InfraPerm("XX", "ADMIN", "PRAWAOP")]
		public void DefiniowanieOgraniczenStanowiskaKosztow()
		{
			string sySlow = "XST";

			DictionaryHeader xno = CntrlXNagObEw.DajUchwyt(upr).DajXNagObEw(sySlow);

			if (xno != null)
				DefiniowanieOgraniczen(xno.tabela, xno.sySlow, xno.nzSlow);
			else
				OknaDialogowe.WarningSzablon("Brak definicji nagłówka obiektu ewidencyjnego dla symobolu słownika: " + sySlow);
		}

		/// <summary>
		/// Funkcja definiowania ograniczeń uprawnień dla kontrahentów.
		/// </summary>
		[Infra.Formy.InfraExecutable("Infra", "Obszary uprawnień dla kontrachentów")]
		[Infra.Formy.InfraPerm("XX", "ADMIN", "PRAWAOP")]
		public void DefiniowanieOgraniczenKontrachenci()
		{
			CntrlXNagObEw cntrlXNagObEw = new CntrlXNagObEw(upr);

			// Only the first symbol from the dictionaries of kind 'K' is used. When nothing is
			// returned, the method ends without any message.
			string[] sySlowK = cntrlXNagObEw.WybierzSySlow(false, 'K', null);
			if ((sySlowK != null) && (sySlowK.Length > 0))
			{
				string sySlow = sySlowK[0];
				DictionaryHeader xno = cntrlXNagObEw.DajXNagObEw(sySlow);
				if (xno != null)
					DefiniowanieOgraniczen(xno.tabela, xno.sySlow, xno.nzSlow);
				else
					OknaDialogowe.WarningSzablon("Brak definicji nagłówka obiektu ewidencyjnego dla symobolu słownika: " + sySlow);
			}
		}

		/// <summary>
		/// Funkcja definiowania ograniczeń uprawnień dla list osobowych.
		/// </summary>
		[Infra.Formy.InfraExecutable("Infra", "Obszary uprawnień dla list osobowych")]
		[Infra.Formy.InfraPerm("XX", "ADMIN", "PRAWAOP")]
		public void DefiniowanieOgraniczenListyOsobowe()
		{
			CntrlXNagObEw cntrlXNagObEw = new CntrlXNagObEw(upr);

			// Only the first symbol from the dictionaries of kind 'O' is used. An empty result
			// ends the method without a message.
			string[] sySlowO = cntrlXNagObEw.WybierzSySlow(false, 'O', null);
			if ((sySlowO != null) && (sySlowO.Length > 0))
			{
				string sySlow = sySlowO[0];
				DictionaryHeader xno = cntrlXNagObEw.DajXNagObEw(sySlow);
				if (xno != null)
					DefiniowanieOgraniczen(xno.tabela, xno.sySlow, xno.nzSlow);
				else
					OknaDialogowe.WarningSzablon("Brak definicji nagłówka obiektu ewidencyjnego dla symobolu słownika: " + sySlow);
			}
		}

		/// <summary>
		/// Funkcja definiowania ograniczeń uprawnień dla komórek organizacyjnych.
		/// </summary>
		[Infra.Formy.InfraExecutable("Infra", "Obszary uprawnień dla komórek organizacyjnych")]
		[Infra.Formy.InfraPerm("XX", "ADMIN", "PRAWAOP")]
		public void DefiniowanieOgraniczenKomorkiOrganizacyjne()
		{
			String sySlow = "XSK";

			DictionaryHeader xno = CntrlXNagObEw.DajUchwyt(upr).DajXNagObEw(sySlow);

			if (xno != null)
				DefiniowanieOgraniczen(xno.tabela, xno.sySlow, xno.nzSlow);
			else
				OknaDialogowe.WarningSzablon("Brak definicji nagłówka obiektu ewidencyjnego dla symobolu słownika: " + sySlow);
		}

		/// <summary>
		/// Funkcja definiowania ograniczeń uprawnień dla stanowisk pracy.
		/// </summary>
		[Infra.Formy.InfraExecutable("Infra", "Obszary uprawnień dla stanowisk pracy")]
		[Infra.Formy.InfraPerm("XX", "ADMIN", "PRAWAOP")]
		public void DefiniowanieOgraniczenStanowiskaPracy()
		{
			string sySlow = "XSS";

			DictionaryHeader xno = CntrlXNagObEw.DajUchwyt(upr).DajXNagObEw(sySlow);

			if (xno != null)
				DefiniowanieOgraniczen(xno.tabela, xno.sySlow, xno.nzSlow);
			else
				OknaDialogowe.WarningSzablon("Brak definicji nagłówka obiektu ewidencyjnego dla symobolu słownika: " + sySlow);
		}

		/// <summary>
		/// Funkcja definiowania ograniczeń uprawnień dla systemów wynagradzania.
		/// </summary>
		[Infra.Formy.InfraExecutable("Infra", "Obszary uprawnień dla systemów wynagradzania")]
		[Infra.Formy.InfraPerm("XX", "ADMIN", "PRAWAOP")]
		public void DefiniowanieOgraniczenSystemyWynagradzania()
		{
			string sySlow = "XSW";

			DictionaryHeader xno = CntrlXNagObEw.DajUchwyt(upr).DajXNagObEw(sySlow);

			if (xno != null)
				DefiniowanieOgraniczen(xno.tabela, xno.sySlow, xno.nzSlow);
			else
				OknaDialogowe.WarningSzablon("Brak definicji nagłówka obiektu ewidencyjnego dla symobolu słownika: " + sySlow);
		}

		/// <summary>
		/// Funkcja definiowania ograniczeń uprawnień dla segmentów struktury.
		/// </summary>
		[Infra.Formy.InfraExecutable("Infra", "Obszary uprawnień dla segmentów struktury")]
		[Infra.Formy.InfraPerm("XX", "ADMIN", "PRAWAOP")]
		public void DefiniowanieOgraniczenSegmentyStruktury()
		{
			CntrlXNagObEw cntrlXNagObEw = CntrlXNagObEw.DajUchwyt(upr);

			// Only the first symbol from the dictionaries of kind 'S' is used. An empty result
			// ends the method without a message.
			string[] sySlowS = cntrlXNagObEw.WybierzSySlow(false, 'S', null);
			if ((sySlowS != null) && (sySlowS.Length > 0))
			{
				string sySlow = sySlowS[0];
				DictionaryHeader xno = cntrlXNagObEw.DajXNagObEw(sySlow);
				if (xno != null)
					DefiniowanieOgraniczen(xno.tabela, xno.sySlow, xno.nzSlow);
				else
					OknaDialogowe.WarningSzablon("Brak definicji nagłówka obiektu ewidencyjnego dla symobolu słownika: " + sySlow);
			}
		}
        [Infra.Formy.InfraExecutable("FENLANIX", "Obszary uprawnień - przydział list osob. do pozostałych operatorów")]
        [Infra.Formy.InfraPerm("KP", "EWOSOB", "NADZORCA")]
        public void DefiniowanieOgraniczenListyOsobInniOper()
        {
            // This entry point needs its own KP/EWOSOB/NADZORCA permission. DefiniowanieOgraniczen
            // then also checks XX/ADMIN/PRAWAOP, so the user needs both.
            if (!upr.CzyUprawniony("KP", "EWOSOB", "NADZORCA"))
            {
                OknaDialogowe.BrakUprawnieniaDoFunkcji();
            }
            else
            {
                string sySlow = Infra.GarmeTor.XKP.XKPConst.SymbolXNagObEw;
                DictionaryHeader xnagObEw = CntrlXNagObEw.DajUchwyt(this.upr).DajXNagObEw(sySlow);
                if (xnagObEw != null)
                    this.DefiniowanieOgraniczen(xnagObEw.tabela, xnagObEw.sySlow, xnagObEw.nzSlow);
                else
                    OknaDialogowe.WarningSzablon("Brak definicji nagłówka obiektu ewidencyjnego dla symobolu słownika: " + sySlow);
            }
        }

        /// <summary>
        /// Funkcja definiowania ograniczeń uprawnień.
        /// </summary>
        public void DefiniowanieOgraniczen(string tabela, string sySlow, string nazwaTabeli, params string[] dzialaniaDodatkowe)
		{
			// Every entry point ends up here, so the XX/ADMIN/PRAWAOP check applies even when this
			// is called directly.
			if (upr.CzyUprawniony("XX", "ADMIN", "PRAWAOP"))
			{
				// Rules whose validity has ended are removed before the operator picker opens, so
				// the dialog shows only the rules that still apply.
				WyczyscSlownik();
				using (FrmXSlowOperatorWyborOperatora fXso = new FrmXSlowOperatorWyborOperatora(upr, this, tabela, sySlow, nazwaTabeli, dzialaniaDodatkowe))
					fXso.ShowDialog();
			}
			else
				OknaDialogowe.BrakUprawnieniaDoFunkcji();
		}

		/// <summary>
		/// Funkcja do definiowania ograniczeń dla konkretnego <paramref name="oper">operatora</paramref>.
		/// </summary>
		public void DefiniowanieOgraniczenDlaOperatora(string tabela, string sySlow, string nazwaTabeli, string oper, params string[] dzialaniaDodatkowe)
		{
			if (upr.CzyUprawniony("XX", "ADMIN", "PRAWAOP"))
			{
				using (FrmXSlowOperator fXso = new FrmXSlowOperator(upr, this, tabela, sySlow, nazwaTabeli, oper, dzialaniaDodatkowe))
					fXso.ShowDialog();
			}
			else
				OknaDialogowe.BrakUprawnieniaDoFunkcji();
		}


		/// <summary>
		/// Funkcja zwracająca jako wynik symbole obiektów z <paramref name="symbole">tablicy</paramref> symboli, do których
		/// dany <paramref name="oper">operator</paramref> ma ograniczenia  w słowniku o <paramref name="sySlow">symbolu</paramref>,
		/// dla <paramref name="dzialanie">działania</paramref>. Zwracana tablica nie będzie zawierała symboli obiektów,
		/// do których dany operator nie ma ograinczenia sprawdzanego działania.
		/// </summary>
		public string[] DajUprawnioneSymboleOperatora(string sySlow, string oper, string dzialanie, string[] symbole)
		{
			List<string> res = new List<string>();

			DictionaryHeader xno = new CntrlXNagObEw(upr).DajXNagObEw(sySlow);
			// When the dictionary header is missing, the result is an empty array, so nothing is
			// allowed.
			if (xno != null)
			{
				string tabela = xno.tabela;
				int okresO = CntrlXOkresy.okresFirmy.okresO;

				DSXSlowOperator ds = new DSXSlowOperator();
				XSlowOperator.DajOgraniczeniaOperatoraDlaDzialania(ds, tabela, sySlow, oper, okresO, dzialanie);

				foreach (string sym in symbole)
				{
					bool czyDozw = true;

					// With no rows for this operator and action, every symbol is allowed. Once at
					// least one rule exists, a symbol that no rule covers is denied.
					if (ds.XSlowOperator.Rows.Count > 0)
					{
						czyDozw = false;

						foreach (DSXSlowOperator.XSlowOperatorRow regula in ds.XSlowOperator.Rows)
						{
							// Only the first matching rule counts. Later rules for the same symbol
							// are ignored, which is why the order of priorities matters.
							if (CzySymbolObjetyRegula(regula, sym))
							{
								// sprawdzanego operatora objęto regulą
								czyDozw = regula.Dozwolone;
								break;
							}
						}
					}

					if (czyDozw)
						res.Add(sym);
				}
			}

			return res.ToArray();
		}


		/// <summary>
		/// Funkcja zwracająca jako wynik symbole obiektów z <paramref name="symbole">tablicy</paramref> symboli, do których
		/// dany <paramref name="oper">operator</paramref> ma ograniczenia  w słowniku o <paramref name="sySlow">symbolu</paramref>,
		/// dla <paramref name="dzialanie">działania</paramref>. Zwracana tablica nie będzie zawierała symboli obiektów,
		/// do których dany operator nie ma ograinczenia sprawdzanego działania.
		/// </summary>
		public string[] DajUprawnioneSymboleOperatora(string sySlow, string oper, string dzialanie, string[] symbole, DateTime dataSprawdzenia)
		{
			List<string> res = new List<string>();

			DictionaryHeader xno = new CntrlXNagObEw(upr).DajXNagObEw(sySlow);
			// When the dictionary header is missing, the result is an empty array, so nothing is
			// allowed.
			if (xno != null)
			{
				string tabela = xno.tabela;
				int okresO = CntrlXOkresy.okresFirmy.okresO;

				DSXSlowOperator ds = new DSXSlowOperator();
				XSlowOperator.DajOgraniczeniaOperatoraDlaDzialania(ds, tabela, sySlow, oper, okresO, dzialanie, dataSprawdzenia);

				foreach (string sym in symbole)
				{
					bool czyDozw = true;

					if (ds.XSlowOperator.Rows.Count > 0)
					{
						czyDozw = false;

						foreach (DSXSlowOperator.XSlowOperatorRow regula in ds.XSlowOperator.Rows)
						{
							if (CzySymbolObjetyRegula(regula, sym))
							{
								// sprawdzanego operatora objęto regulą
								czyDozw = regula.Dozwolone;
								break;
							}
						}
					}

					if (czyDozw)
						res.Add(sym);
				}
			}

			return res.ToArray();
		}

		/// <summary>
		/// Funkcja zwracająca <paramref name="true">prawdę</paramref> jeżeli dany <paramref name="oper">operator</paramref>
		/// ma ograniczone uprawnienia w słowniku o <paramref name="sySlow">symbolu</paramref> dla <paramref name="dzialanie">działania</paramref>,
		/// które dotyczą <paramref name="symbol">symbolu</paramref> obektu danego słownika.
		/// </summary>
		public bool CzyUprawniony(string sySlow, string oper, string dzialanie, string symbol)
		{
			DictionaryHeader xno = new CntrlXNagObEw(upr).DajXNagObEw(sySlow);

			// When the dictionary has no header, the check returns false, so the action is denied.
			if (xno == null) return false;

			return CzyUprawniony(xno.tabela, sySlow, oper, dzialanie, symbol);
		}


		/// <summary>
		/// Funkcja zwracająca <paramref name="true">prawdę</paramref> jeżeli dany <paramref name="oper">operator</paramref>
		/// ma ograniczone uprawnienia w słowniku o <paramref name="sySlow">symbolu</paramref> dla <paramref name="dzialanie">działania</paramref>,
		/// które dotyczą <paramref name="symbol">symbolu</paramref> obektu danego słownika.
		/// </summary>
		public bool CzyUprawniony(string sySlow, string oper, string dzialanie, string symbol, DateTime dataSprawdzenia)
		{
			DictionaryHeader xno = new CntrlXNagObEw(upr).DajXNagObEw(sySlow);

			// When the dictionary has no header, the check returns false, so the action is denied.
			if (xno == null) return false;

			return CzyUprawniony(xno.tabela, sySlow, oper, dzialanie, symbol, dataSprawdzenia);
		}

		/// <summary>
		/// Funkcja zwracająca <paramref name="true">prawdę</paramref> jeżeli dany <paramref name="oper">operator</paramref>
		/// ma ograniczone uprawnienia w słowniku o <paramref name="sySlow">symbolu</paramref> dla <paramref name="dzialanie">działania</paramref>,
		/// które dotyczą <paramref name="symbol">symbolu</paramref> obektu danego słownika.
		/// </summary>
		public bool CzyUprawniony(string tabela, string sySlow, string oper, string dzialanie, string symbol)
		{
			bool res = false;

			int okresO = CntrlXOkresy.okresFirmy.okresO;

			DSXSlowOperator ds = new DSXSlowOperator();
			XSlowOperator.DajOgraniczeniaOperatoraDlaDzialania(ds, tabela, sySlow, oper, okresO, dzialanie);
			res = true;

			// An empty rule set means no restriction, so the result stays true. Once any rule
			// exists, the default becomes deny.
			if (ds.XSlowOperator.Rows.Count > 0) // bardziej ogólnie, bo na wszystkie działania, ale np. WYBÓR brak funkcji
			{
				//przeszukiwanie przefiltorwanej tabeli XSlowOperator do momentu znalezienia reguły pasującej do symbolu
				res = false;

				foreach (DSXSlowOperator.XSlowOperatorRow regula in ds.XSlowOperator.Rows)
				{
					// The first rule covering the symbol gives the answer through its Dozwolone
					// flag. Any rules after it are not consulted.
					if (CzySymbolObjetyRegula(regula, symbol))
					{
						// operatora objęto regulą
						res = regula.Dozwolone;
						break;
					}
				}
			}

			return res;
		}

		/// <summary>
		/// Funkcja zwracająca <paramref name="true">prawdę</paramref> jeżeli dany <paramref name="oper">operator</paramref>
		/// ma ograniczone uprawnienia w słowniku o <paramref name="sySlow">symbolu</paramref> dla <paramref name="dzialanie">działania</paramref>,
		/// które dotyczą <paramref name="symbol">symbolu</paramref> obektu danego słownika.
		/// </summary>
		public bool CzyUprawniony(string tabela, string sySlow, string oper, string dzialanie, string symbol, DateTime dataSprawdzenia)
		{
			bool res = false;

			int okresO = CntrlXOkresy.okresFirmy.okresO;

			DSXSlowOperator ds = new DSXSlowOperator();
			XSlowOperator.DajOgraniczeniaOperatoraDlaDzialania(ds, tabela, sySlow, oper, okresO, dzialanie, dataSprawdzenia);
			res = true;

			if (ds.XSlowOperator.Rows.Count > 0) // bardziej ogólnie, bo na wszystkie działania, ale np. WYBÓR brak funkcji
			{
				//przeszukiwanie przefiltorwanej tabeli XSlowOperator do momentu znalezienia reguły pasującej do symbolu
				res = false;

				foreach (DSXSlowOperator.XSlowOperatorRow regula in ds.XSlowOperator.Rows)
				{
					if (CzySymbolObjetyRegula(regula, symbol))
					{
						// operatora objęto regulą
						res = regula.Dozwolone;
						break;
					}
				}
			}

			return res;
		}

		/// <summary>
		/// Funkcja czyszcząca słownik zawierający ograniczenia uprawnień - poprzez usunięcie reguł operatorów
		/// ze skończoną ważnością.
		/// </summary>
		public void WyczyscSlownik()
		{
			XSlowOperator.UsunNiedzialajaceOgraniczenia();
		}

		/// <summary>
		/// Funkcja wywołująca okno dialogowe umożliwiające wybór operatora.
		/// </summary>
		/// <param name="oknoRodzica">Uchwyt okna rodzica.</param>
		/// <returns>Symbol operatora, jeżeli wybrano operatora. Wartość pusta w przeciwnym wypadku.</returns>
		public string SzukajOperatora(IWin32Window oknoRodzica)
		{
			return SzukajOperatora(false, oknoRodzica);
		}

		/// <summary>
		/// Funkcja wywołująca okno dialogowe umożliwiające wybór operatora.
		/// </summary>
		/// <param name="showInTaskbar">Czy formatka ma pokazywać się na pasku zadań</param>
		/// <param name="oknoRodzica">Uchwyt okna rodzica.</param>
		/// <returns>Symbol operatora, jeżeli wybrano operatora. Wartość pusta w przeciwnym wypadku.</returns>
		public string SzukajOperatora(bool showInTaskbar, IWin32Window oknoRodzica)
		{
			FrmWyborOperatora fKzep = new FrmWyborOperatora(upr, this);
			return fKzep.SzukajOperatora(showInTaskbar, oknoRodzica);
		}

		/// <summary>
		/// Funkcja wywołująca okno dialogowe prezentujące ograniczenia operatorów. Użytkownik nie ma możliwości
		/// modyfikacji tych reguł.
		/// </summary>
		/// <param name="tabela">Symbol tabeli, do której nastąpi przypięcie uprawnień.</param>
		/// <param name="sySlow">Symbol słownika, którego obiekty będą limitowane przez uprawnienia.</param>
		/// <param name="nazwaTabeli">Długa nazwa tabeli przechowującej słownik.</param>
		/// <param name="oper">Operator, dla którego prezentowane są ograniczenia.</param>
		/// <param name="dzialanie">Działanie ograniczane przez bieżące uprawnienia.</param>
		/// <param name="oknoRodzica">Uchwyt okna rodzica.</param>
		public void PokazOgraniczeniaOperatora(string tabela, string sySlow, string nazwaTabeli, string oper, string dzialanie, IWin32Window oknoRodzica)
		{
			FrmXSlowOperator fXso = new FrmXSlowOperator(upr, this, tabela, sySlow, nazwaTabeli, oper);
			fXso.PokazOgraniczeniaDlaDzialania(dzialanie, oknoRodzica);
		}

		#endregion

		#region Metody wewnętrzne

		/// <summary>
		/// Funkcja dodająca do tabeli z operatorami tych użytkowników, którzy nie mają żadnych ograniczeń.
		/// </summary>
		/// <param name="ds">Dataset z operatorami i ograniczeniami.</param>
		/// <returns>Tabela z użytkownikami wraz z kodami i nazwami (wraz z uzupełnionymi użytkownikami bez hierarchii).</returns>
		private DataSet DodajUzytkownikowBezOgraniczen(DSXSlowOperWyborOperatora ds)
		{
			Dictionary<string, string> wszyscy = new Dictionary<string, string>();

			// Dictionary.Add throws ArgumentException if the user list holds the same operator
			// code twice.
			foreach (DataRow r in upr.uzytkownicy.Rows)
			{
				wszyscy.Add(r[0].ToString(), r[1].ToString());
			}

			// Operators who already have restrictions get their display name filled in and are
			// taken out of the pool. Whoever is left has no restrictions and is added as a row
			// with all flags set to false.
			foreach (DSXSlowOperWyborOperatora.XSlowOperatorUprRow xsoKZRow in ds.XSlowOperatorUpr)
			{
				if (wszyscy.ContainsKey(xsoKZRow.Operator))
				{
					xsoKZRow.NazwaOper = wszyscy[xsoKZRow.Operator];
					wszyscy.Remove(xsoKZRow.Operator);
				}
			}

			foreach (string nowyOper in wszyscy.Keys)
				ds.XSlowOperatorUpr.AddXSlowOperatorUprRow(nowyOper, wszyscy[nowyOper], false, false, false, false, false);

			return ds;
		}


		/// <summary>
		/// Funkcja sprawdza czy dany <paramref name="symbol">symbol</paramref> jest objęty wskazaną <paramref name="regula">regułą ograniczeń uprawnień</paramref> do danego słownika.
		/// </summary>
		private bool CzySymbolObjetyRegula(DSXSlowOperator.XSlowOperatorRow regula, string symbol)
		{
			// Rules are tried in the order the query returned them, and the first one that covers
			// the symbol decides. A rule matches in one of three ways: by wildcard mask when
			// KodToMaska is set, by a single code when Kod32 is not empty, or otherwise by an
			// inclusive ZakresOd32..ZakresDo32 range.
			bool res = false;

			string sySlow = regula.SySlow.ToUpper();
			if (!regula.KodToMaska)
			{
				if (!string.IsNullOrEmpty(regula.Kod32))
				{
					// For XKP and for dictionary symbols starting with "O", codes are compared as
					// integers, so "007" matches a rule code "7". Both codes must parse as int,
					// otherwise int.Parse throws FormatException or OverflowException.
					if ((sySlow == "XKP") || (sySlow.StartsWith("O")))
					{
						int regKod = int.Parse(regula.Kod32);
						int symKod = int.Parse(symbol);

						res = (regKod == symKod);
					}
					else
					{
						// For the other dictionaries, codes are compared as strings, ignoring
						// case.
						if (regula.Kod32.ToUpper() == symbol.ToUpper())
							res = true;
					}
				}
				else
				{
					// Here the range is numeric, inclusive at both ends. A rule with bounds 10..20
					// covers "15" and "020", but not "9".
					if ((sySlow == "XKP") || (sySlow.StartsWith("O")))
					{
						int zakresOd = int.Parse(regula.ZakresOd32);
						int zakresDo = int.Parse(regula.ZakresDo32);
						int symKod = int.Parse(symbol);

						res = ((symKod >= zakresOd) && (symKod <= zakresDo));
					}
					else
					{
						// Here the range is compared as text, ignoring case, so "100" falls inside
						// "1".."2", because the comparison runs character by character and not by
						// number.
						if ((string.Compare(symbol, regula.ZakresOd32, true) >= 0) && (string.Compare(symbol, regula.ZakresDo32, true) <= 0))
							res = true;
					}
				}
			}
			else
				res = Strings.PorownajWildcard(regula.Kod32, symbol, true);

			return res;
		}

		/// <summary>
		/// Funkcja wypełnia <paramref name="ds">dataset</paramref> danymi o ograniczeniach wszystkich operatorów do słownika o wskazanym symbolu.
		/// </summary>
		internal DSXSlowOperWyborOperatora DajDaneOgraniczeniaOperatorow(DSXSlowOperWyborOperatora ds, string tabela, string sySlow, params string[] ograniczeniaDodatkowe)
		{
			// The table is cleared first, so that calling this again does not add duplicate
			// operator rows.
			ds.XSlowOperatorUpr.Clear();

			int okresO = CntrlXOkresy.okresFirmy.okresO;
			// The restrictions are read for the company's current period, okresO.
			XSlowOperator.DajOperatorowZOgraniczeniami(ds, tabela, sySlow, okresO, ograniczeniaDodatkowe);

			DodajUzytkownikowBezOgraniczen(ds);

			return ds;
		}

		/// <summary>
		/// Funkcja wypełnia <paramref name="ds">dataset</paramref> danymi o wszystkich operatorach.
		/// </summary>
		internal void DajWszystkichOperatorow(DSXSlowOperWyborOperatora ds)
		{
			// Lists every user with all flags set to false, whatever restrictions they have.
			ds.XSlowOperatorUpr.Clear();
			foreach (DataRow r in upr.uzytkownicy.Rows)
			{
				ds.XSlowOperatorUpr.AddXSlowOperatorUprRow(r[0].ToString(), r[1].ToString(), false, false, false, false, false);
			}
		}


		/// <summary>
		/// Funkcja wypełnia <paramref name="ds">dataset</paramref> danymi o ograniczeniach wskazanego <paramref name="oper">operatora</paramref> do słownika o wskazanym symbolu.
		/// </summary>
		internal DSXSlowOperator DajOgraniczeniaOperatora(DSXSlowOperator ds, string tabela, string sySlow, string oper, params string[] ograniczeniaDodatkowe)
		{
			ds.XSlowOperator.Clear();

			int okresO = CntrlXOkresy.okresFirmy.okresO;
			// The extra restriction arguments are not passed on here. The restrictions are read
			// for the current period only.
			XSlowOperator.DajOgraniczeniaOperatora(ds, tabela, sySlow, oper, okresO);

			return ds;

		}

		/// <summary>
		/// Funkcja zwraca <paramref name="dataset">dataset</paramref> z nazwami standardowych działań.
		/// </summary>
		internal DSXSlowOperatorKluczWartosc DajStandardoweDzialania()
		{
			DSXSlowOperatorKluczWartosc ds = new DSXSlowOperatorKluczWartosc();

			// The rows are added in this order and pair each display text with its stored action
			// code. The code is the value kept with the rules.
			ds.KluczWartosc.AddKluczWartoscRow(DzialanieDopiszOpis, DzialanieDopisz);
			ds.KluczWartosc.AddKluczWartoscRow(DzialanieZmienOpis, DzialanieZmien);
			ds.KluczWartosc.AddKluczWartoscRow(DzialanieUsunOpis, DzialanieUsun);
			ds.KluczWartosc.AddKluczWartoscRow(DzialanieEdycjaOpis, DzialanieEdycja);
			ds.KluczWartosc.AddKluczWartoscRow(DzialanieWyborOpis, DzialanieWybor);
			ds.KluczWartosc.AddKluczWartoscRow(DzialanieUmowaEdycjaOpis, DzialanieUmowaEdycja);
			ds.KluczWartosc.AddKluczWartoscRow(DzialaniePlaceEdycjaOpis, DzialaniePlaceEdycja);

            return ds;

		}

		/// <summary>
		/// Funkcja zwraca wybrany <paramref name="symbol">symbol</paramref> po ewentualnym wywołaniu odpowiedniego ze słowników,
		/// bez wywoływania okna reguł uprawnień.
		/// </summary>
		internal string SzukajSymbolu(string sySlow, IWin32Window oknoRodzica)
		{
			CntrlRefleksja cntrlRefleksja = new CntrlRefleksja(upr);
			IKlasaDziedzinowa kd = cntrlRefleksja.DajObiektSzukanie(sySlow, oknoRodzica);

			// Returns null when the search window gives back no object.
			if (kd != null)
				return kd.I_DajKlucz();

			return null;
		}

		/// <summary>
		/// Funkcja sprawdzająca czy symbol o wskazanej <paramref name="tabela">tabeli</paramref> i <paramref name="klucz">kluczu</paramref> istnieje.
		/// </summary>
		internal bool CzySymbolIstnieje(string sySlow, string klucz)
		{
			CntrlRefleksja cntrlRefleksja = new CntrlRefleksja(upr);
			// The symbol counts as existing when the reflection lookup returns an object for it.
			return (cntrlRefleksja.DajObiekt(sySlow, klucz) != null);
		}

		/// <summary>
		/// Funkcja zwracająca numer linii ograniczenia dla obiektu o wskazanym <paramref name="sySlow">symbolu obiektu</paramref>.
		/// </summary>
		internal int DajNastepneLP(string tabela, string sySlow, string oper, string dzialanie)
		{
			return XSlowOperator.DajKolejnyNumerLP(tabela, sySlow, oper, dzialanie);
		}

		/// <summary>
		/// Funkcja zwracająca nastepny <paramref name="priorytet">priorytet</paramref> ograniczenia obiektu o wskazanym <paramref name="sySlow">symbolu obiektu</paramref>.
		/// </summary>
		internal int DajNastepnyPriorytet(string tabela, string sySlow, string oper, string dzialanie)
		{
			return XSlowOperator.DajKolejnyPriorytet(tabela, sySlow, oper, dzialanie);
		}


		/// <summary>
		/// Funkcja przesuwa <paramref name="xso">ograniczenie operatora</paramref> o priorytet wyżej,
		/// zamienia z ograniczeniem dalszym w kolejności.
		/// </summary>
		internal void PrzesunPriorytetWGore(XSlowOperator xso)
		{
			// A rule at priority 1, or with no priority, is not moved up. Otherwise it swaps
			// places with the rule one step lower, for example 3 becomes 2 and the old 2 becomes
			// 3.
			if ((xso.priorytet ?? 0) > 1)
			{
				XSlowOperator xsoDalej = XSlowOperator.DajObiektPriorytet(xso._operator, xso.sySlow, xso.tabela, xso.dzialanie, xso.priorytet.Value-1);
				// When no rule sits at priority-1, the method changes nothing and leaves the
				// priorities untouched.
				if (xsoDalej == null) return;

				xsoDalej.priorytet = xsoDalej.priorytet + 1;
				xso.priorytet = xso.priorytet - 1;

				Infra.Bazy.DostepBd dostepBd = upr.DajDostepBd();
				dostepBd.OtworzPolaczenie();
				// Both updates run in one transaction, so a failure leaves neither of them saved
				// and no two rules end up sharing a priority.
				dostepBd.OtworzTransakcje();
				try
				{
					xso.Modyfikuj();
					xsoDalej.Modyfikuj();

					dostepBd.ZamknijTransakcje(true);
				}
				catch
				{
					// The transaction is rolled back and the exception is thrown again. The
					// in-memory priorities have already been changed, though, and are not
					// restored.
					dostepBd.ZamknijTransakcje(false);
					throw;
				}
				finally
				{
					dostepBd.ZamknijPolaczenie();
				}

			}
		}


		/// <summary>
		/// Funkcja przesuwa <paramref name="xso">ograniczenie operatora</paramref> o priorytet niżej,
		/// zamienia z ograniczeniem bliższym w kolejności.
		/// </summary>
		internal void PrzesunPriorytetWDol(XSlowOperator xso)
		{
			// Moving down swaps the rule with the one at priority+1. When there is no such rule,
			// which is the case for the last one, nothing changes.
			if ((xso.priorytet ?? 0) > 0)
			{
				XSlowOperator xsoBliej = XSlowOperator.DajObiektPriorytet(xso._operator, xso.sySlow, xso.tabela, xso.dzialanie, xso.priorytet.Value+1);

				if (xsoBliej == null) return;

				xsoBliej.priorytet = xsoBliej.priorytet - 1;
				xso.priorytet = xso.priorytet + 1;

				Infra.Bazy.DostepBd dostepBd = upr.DajDostepBd();
				dostepBd.OtworzPolaczenie();
				// Both updates run in one transaction, so the two priorities change together or
				// not at all.
				dostepBd.OtworzTransakcje();
				try
				{
					xso.Modyfikuj();
					xsoBliej.Modyfikuj();

					dostepBd.ZamknijTransakcje(true);
				}
				catch
				{
					dostepBd.ZamknijTransakcje(false);
					throw;
				}
				finally
				{
					dostepBd.ZamknijPolaczenie();
				}

			}
		}




		/// <summary>
		/// Funkcja wywołująca okno dialogowe (w jego instancji) służącego dodawaniu operatora.
		/// </summary>
		/// <param name="oknoRodzica">Uchwyt okna rodzica.</param>
		/// <param name="tabela">Symbol tabeli, do której nastąpi przypięcie uprawnień.</param>
		/// <param name="sySlow">Symbol słownika, którego obiekty będą limitowane przez uprawnienia.</param>
		/// <param name="nazwaTabeli">Długa nazwa tabeli przechowującej słownik.</param>
		/// <param name="oper">Operator, dla którego dodane zostanie ograniczenie.</param>
		/// <returns></returns>
		internal XSlowOperator Dodaj(IWin32Window oknoRodzica, string tabela, string sySlow, string nazwaTabeli, string oper, params string[] dzialaniaDodatkowe)
		{
			FrmXSlowOperatorDM fso = new FrmXSlowOperatorDM(upr, this, tabela, sySlow, nazwaTabeli, oper, dzialaniaDodatkowe);
			return fso.Dodaj(oknoRodzica);
		}


		/// <summary>
		/// Funkcja wywołująca okno dialogowe (w jego instancji) służącego edycji wskazanego operatora.
		/// </summary>
		/// <param name="tabela">Symbol tabeli, do której nastąpi przypięcie uprawnień.</param>
		/// <param name="oknoRodzica">Uchwyt okna rodzica.</param>
		/// <param name="sySlow">Symbol słownika, którego obiekty będą limitowane przez uprawnienia.</param>
		/// <param name="nazwaTabeli">Długa nazwa tabeli przechowującej słownik.</param>
		/// <param name="oper">Operator, dla którego edytowane będzie ograniczenie.</param>
		/// <param name="xso">Obiekt, zawierający zapamiętane ograniczenie operatora.</param>
		///<param name="dzialaniaDodatkowe">Działania dodatkowe.</param>
		/// <returns><see cref="XSlowOperator">Obiekt</see> opisujący ograniczenie.</returns>
		internal XSlowOperator Modyfikuj(string tabela, IWin32Window oknoRodzica, string sySlow, string nazwaTabeli, string oper, XSlowOperator xso, params string[] dzialaniaDodatkowe)
		{
			FrmXSlowOperatorDM fso = new FrmXSlowOperatorDM(upr, this, tabela, sySlow, nazwaTabeli, oper, dzialaniaDodatkowe);
			return fso.Modyfikuj(xso, oknoRodzica);
		}

		/// <summary>
		/// Funkcja wywołująca to okno dialogowe (w jego instancji) służącego testowaniu ograniczenia operatora.
		/// </summary>
		/// <param name="modalnie">Flaga modalności okna.</param>
		/// <param name="tabela">Symbol tabeli, do której nastąpi przypięcie uprawnień.</param>
		/// <param name="oknoRodzica">Uchwyt okna rodzica.</param>
		/// <param name="sySlow">Symbol słownika, którego obiekty będą limitowane przez uprawnienia.</param>
		/// <param name="nazwaTabeli">Długa nazwa tabeli przechowującej słownik.</param>
		/// <param name="oper">Operator, dla którego edytowane będzie ograniczenie.</param>
		/// <param name="dzialaniaDodatkowe">Działania dodatkowe.</param>
		internal void TestujUprawnienia(bool modalnie, IWin32Window oknoRodzica, string tabela, string sySlow, string nazwaTabeli, string oper, params string[] dzialaniaDodatkowe)
		{
			FrmXSlowOperatorTest fso = new FrmXSlowOperatorTest(upr, this, tabela, sySlow, nazwaTabeli, oper, dzialaniaDodatkowe);

			// When the window is not modal, the call returns at once and the test window stays
			// open alongside the parent.
			if (modalnie)
				fso.ShowDialog(oknoRodzica);
			else
				fso.Show(oknoRodzica);
		}

		/// <summary>
		/// Funkcja wywołująca metodę dopisania <paramref name="ent">obiektu</paramref> do bazy danych.
		/// </summary>
		internal void DodajInt(XSlowOperator ent)
		{
			ent.Dopisz();
		}

		/// <summary>
		/// Funkcja wywołująca metodę modyfikacji <paramref name="ent">obiektu</paramref> w bazie danych.
		/// </summary>
		internal void ModyfikujInt(XSlowOperator ent)
		{
			ent.Modyfikuj();
		}

		/// <summary>
		/// Funkcja wywołująca metodę usunięcia <paramref name="ent">obiektu</paramref> z bazy danych.
		/// </summary>
		internal void Usun(XSlowOperator ent)
		{
			// A rule with a priority first has the priorities of the rules after it shifted down
			// by one, and then it is deleted in the same transaction. This keeps the sequence free
			// of gaps. For example, deleting priority 2 out of 1..4 leaves 1..3.
			if ((ent.priorytet ?? 0) > 0)
			{
				Infra.Bazy.DostepBd dostepBd = upr.DajDostepBd();
				dostepBd.OtworzPolaczenie();
				dostepBd.OtworzTransakcje();

				try
				{
					XSlowOperator.DekrementujPriorytety(ent.tabela, ent.sySlow, ent._operator, ent.dzialanie, ent.priorytet.Value);
					ent.Usun();

					dostepBd.ZamknijTransakcje(true);
				}
				catch
				{
					dostepBd.ZamknijTransakcje(false);
					throw;
				}
				finally
				{
					dostepBd.ZamknijPolaczenie();
				}
			}
			else
			{
				// A rule with no priority, or a priority of 0, is deleted without renumbering the
				// others and without an explicit transaction.
				ent.Usun();
			}
		}

		/// <summary>
		/// Funkcja usuwająca wszystkie ograniczenia operatora do obiektów słownika.
		/// </summary>
		internal void UsunWszystkieOgraniczenia(string tabela, string sySlow, string oper)
		{
			// Removes all of the operator's restrictions for this dictionary in the current
			// period, without renumbering any priorities.
			XSlowOperator.UsunOgraniczeniaOperatora(tabela, sySlow, oper,CntrlXOkresy.okresFirmy.okresO);
		}


		#endregion
	}
}
