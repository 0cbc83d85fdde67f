using System;
using System.Data;
using Infra.GarmeTor.XKPSlowniki;
using Infra.GarmeTor.XKP;
using Infra.Formy;
using Infra.GarmeTor.XKP.Pomocnicze;
using Infra.Bazy;
using Infra.Standardy;
using Infra.Bezpieczenstwo;
using System.Windows.Forms;
using Infra.Narzedzia;

namespace Infra.GarmeTor
{
	[InitDb]
	public class CtrlXSwieta : WywolaniePozycjiInfraMenu<IObslugaWOkresieWywolaniaInfraMenu>
	{
		private static DostepBd baza;
		KPKALENDDataSet dataset;

		private TabXSwietaROB refOknoTabXSwietaROB;

		public static void SetBaza(DostepBd baza1)
		{ baza = baza1; }

		/// <summary>
		/// referencja jedynego obiektu dataset[KPKALENDDataSet], jaki 
		/// istnieje w aplikacji, inicjowany w edytorze
		/// </summary>

		public KPKALENDDataSet RefKPKALENDDataSet
		{
			get { return dataset; }
			set { dataset = value; }
		}

		// tryb pracy slownika: 
		// pelna obsluga, przegladanie, nieprzegladanie, wyszukiwanie	
		XKP.StrukturyDanychKP.TrybPracySlownikaEnum trybPracySlownika = XKP.StrukturyDanychKP.TrybPracySlownikaEnum.PelnaObsluga;
		
		/// <summary>
		/// Tryb pracy slownika: pelna obsluga, przegladanie, nieprzegladanie, wyszukiwanie
		/// </summary>
		public XKP.StrukturyDanychKP.TrybPracySlownikaEnum TrybPracySlownika
		{
			get	{return trybPracySlownika;}
		}

		// constr.
		private CtrlXSwieta(Uprawnienia par_uprawnienia): 
			base(par_uprawnienia)
		{
			
		}

		/// <summary>
		/// Returns null when initialisation fails, so callers must check the result.
		/// </summary>
		public static CtrlXSwieta DajUchwyt(Uprawnienia par_uprawnienia)
		{
			CtrlXSwieta lcSlow = new CtrlXSwieta(par_uprawnienia);

			if (lcSlow.InicjowanieObiektow())
			{ return lcSlow; }
			else
				return null;
		}

		private bool InicjowanieObiektow()
		{
			bool lcBlad = true;

			dataset = new KPKALENDDataSet();

			return lcBlad;
		}
		#region WywolanieSlownikaPrzez...

		// kontrakty wywolania

		/// <summary>
		/// Wywolanie slownika świąt z pełną obsługą
		/// </summary>
		[InfraExecutable("Infra","Słownik świąt z pełną obsługą")]
		[InfraPerm("XX", "SLOW", "SWIETA")]
		public void WywolanieSlXSwietaPelnaObsluga()
		{
			trybPracySlownika = StrukturyDanychKP.TrybPracySlownikaEnum.PelnaObsluga;

			// okreslenie trybu pracy slownika

			if (ObslugaWywolaniaInfraMenu == null)
			{
				ObslugaWywolaniaInfraMenu = SlXSwieta.InitSlownik(this);
				WczytanieDanychDataSet();
			};

			if (ObslugaWywolaniaInfraMenu.Visible)
				ObslugaWywolaniaInfraMenu.Activate();
			else
				ObslugaWywolaniaInfraMenu.WywolanieInfraMenu(DateTime.Now.Year, null);
		}

		/// <summary>
		/// Wywolanie slownika z pełną obsługą
		/// </summary>
		/// <param name="rok"></param>
		/// <param name="blokowaniezmianyroku"></param>
		/// <param name="oknoRodzica"></param>
		public void WywolanieSlownikPelnaObsluga(int rok, bool blokowaniezmianyroku, IWin32Window oknoRodzica)
		{
			trybPracySlownika = StrukturyDanychKP.TrybPracySlownikaEnum.PelnaObsluga;

			// okreslenie trybu pracy slownika
			SlXSwieta lcOknoSlownika = ObslugaWywolaniaInfraMenu as SlXSwieta;

			// The window and the dataset load are created on first use only; later calls reuse the
			// same window and its data.
			if (ObslugaWywolaniaInfraMenu == null)
			{
				ObslugaWywolaniaInfraMenu = lcOknoSlownika = 
					SlXSwieta.InitSlownik(this); 
				
				WczytanieDanychDataSet();
			};

			lcOknoSlownika.OtworzOknoPelnaObsluga(rok, blokowaniezmianyroku, oknoRodzica);
		}

		/// <summary>
		/// Wywolanie slownika świąt z wyborem (pomocniczo)
		/// </summary>
		/// <param name="rok"></param>
		/// <param name="oknoRodzica"></param>
		/// <returns></returns>
		public XSwieta WywolanieSlownikPomoc(int rok, IWin32Window oknoRodzica)
		{
			trybPracySlownika = StrukturyDanychKP.TrybPracySlownikaEnum.Pomoc;
			
			// okreslenie trybu pracy slownika
			SlXSwieta lcOknoSlownika = ObslugaWywolaniaInfraMenu as SlXSwieta;

			if (ObslugaWywolaniaInfraMenu == null)
			{
				ObslugaWywolaniaInfraMenu = lcOknoSlownika = 
					SlXSwieta.InitSlownik(this);
				WczytanieDanychDataSet();
			};

			XSwieta kpsl = lcOknoSlownika.Szukaj(rok, oknoRodzica);
			return kpsl;
		}

		/// <summary>
		/// Wywolanie slownika świąt z pełną obsługą pomocniczo (bez wyboru)
		/// </summary>
		/// <param name="rok"></param>
		/// <param name="oknoRodzica"></param>
		/// <returns></returns>
		public XSwieta WywolanieSlownikPomocZPelnaObsluga(int rok, IWin32Window oknoRodzica)
		{
			trybPracySlownika = StrukturyDanychKP.TrybPracySlownikaEnum.PelnaObslugaBezWyboru;
			
			// okreslenie trybu pracy slownika
			SlXSwieta lcOknoSlownika = ObslugaWywolaniaInfraMenu as SlXSwieta;

			if (ObslugaWywolaniaInfraMenu == null)
			{
				ObslugaWywolaniaInfraMenu = lcOknoSlownika = 
					SlXSwieta.InitSlownik(this);
				WczytanieDanychDataSet();
			};

			XSwieta kpsl = lcOknoSlownika.Szukaj(rok, oknoRodzica);
			return kpsl;
		}
		#endregion

		#region metody obslugujace slownik (wszystkie poza dostepem do bazy danych)

		#region podzial na operacje i delegacje

		public bool XSWIETAGenerujStaleRuchome(int rok)
		{
			KPKALENDDataSet.XSwietaDataTable tabkpsl = null;
			// Every insert and update below runs in one transaction. Any exception rolls all of it
			// back and returns false, and the exception itself is dropped.
			baza.OtworzPolaczenie();
			baza.OtworzTransakcje();

			try
			{
				// swieta stale - dopisanie do bazy danych brakujacych obiektow
				XSwieta.XSWIETAGenerujStale(dataset, rok, UprawnieniaOperatora.Login);

				// aktualizacja obnizania wymiaru CZP
				foreach (KPKALENDDataSet.XSwietaRow xs in dataset.XSwieta)
				{
					// Only fixed holidays of the requested year are rechecked; movable ones keep
					// the flag set when they are inserted.
					if (xs.DataDD.Year == rok && xs.RodzajSwieta == 
						StrukturyDanychKP.RodzajSwieta.Stale.Symbol)
					{
						// obniza wymiar CZP w sobote
						bool obnizaWymCZP = xs.DataDD.DayOfWeek != DayOfWeek.Sunday;
						if (xs.ObnizaWymCZP != obnizaWymCZP)
						{
							xs.ObnizaWymCZP = obnizaWymCZP;
							XSwieta.DataRow2XSwieta(xs).Modyfikuj();
						}
					}
				}

				// obsluga swiat ruchomych
				if (rok >= 1900 && rok <= 2099)
				{
					// rozwiazanie ogolne kalkulacji dat swiat ruchomych

					// misja - kalkulacja daty Wielkanocy
					DateTime na = WyliczDateWielkanocy(rok);
					// Easter Monday is one day after Easter Sunday, Pentecost Sunday 49 days after
					// it, and Corpus Christi 60 days after it, which is always a Thursday.
					DateTime po = na.AddDays(1);
					DateTime zs = na.AddDays(7*7);
					DateTime bc = na.AddDays(7*8+4);

					// A row is added only when no row exists for that date, so running the
					// generator again for the same year adds nothing twice. A date already used by
					// another holiday is left unchanged.
					if (dataset.XSwieta.FindByDataDD(na) == null)	// brak daty niedzieli wielkanocnej -> wprowadzenie
					{
						KPKALENDDataSet.XSwietaRow dr = dataset.XSwieta.NewXSwietaRow();
						dr.DataDD = na;
						dr.NazwaSwieta = "Wielkanoc - niedziela";
						dr.RodzajSwieta = StrukturyDanychKP.RodzajSwieta.Ruchome.Symbol;
						dr.ObnizaWymCZP = false;
						dr.DataOK = true;
						dr.Aktywny = true;
						dr.Oper = this.uprawnienia.Login;
						dr.DataCzas = DateTime.Now;

						dataset.XSwieta.AddXSwietaRow(dr);
						XSwieta.DataRow2XSwieta(dr).Dopisz();
					};

					if (dataset.XSwieta.FindByDataDD(po) == null)	// brak daty Poniedziałku Wielkanocnego -> wprowadzenie
					{
						KPKALENDDataSet.XSwietaRow dr = dataset.XSwieta.NewXSwietaRow();
						dr.DataDD = po;
						dr.NazwaSwieta = "Wielkanoc - poniedziałek";
						dr.RodzajSwieta = StrukturyDanychKP.RodzajSwieta.Ruchome.Symbol;
						dr.ObnizaWymCZP = true;
						dr.DataOK = true;
						dr.Aktywny = true;
						dr.Oper = this.uprawnienia.Login;
						dr.DataCzas = DateTime.Now;

						dataset.XSwieta.AddXSwietaRow(dr);
						XSwieta.DataRow2XSwieta(dr).Dopisz();
					};

					if (dataset.XSwieta.FindByDataDD(zs) == null)	// brak daty Zielonych Świątek -> wprowadzenie
					{
						KPKALENDDataSet.XSwietaRow dr = dataset.XSwieta.NewXSwietaRow();
						dr.DataDD = zs;
						dr.NazwaSwieta = "Zielone Świątki";
						dr.RodzajSwieta = StrukturyDanychKP.RodzajSwieta.Ruchome.Symbol;
						dr.ObnizaWymCZP = false;
						dr.DataOK = true;
						dr.Aktywny = true;
						dr.Oper = this.uprawnienia.Login;
						dr.DataCzas = DateTime.Now;

						dataset.XSwieta.AddXSwietaRow(dr);
						XSwieta.DataRow2XSwieta(dr).Dopisz();
					};

					if (dataset.XSwieta.FindByDataDD(bc) == null)	// brak daty Bożego Ciała -> wprowadzenie
					{
						KPKALENDDataSet.XSwietaRow dr = dataset.XSwieta.NewXSwietaRow();
						dr.DataDD = bc;
						dr.NazwaSwieta = "Boże Ciało";
						dr.RodzajSwieta = StrukturyDanychKP.RodzajSwieta.Ruchome.Symbol;
						dr.ObnizaWymCZP = true;
						dr.DataOK = true;
						dr.Aktywny = true;
						dr.Oper = this.uprawnienia.Login;
						dr.DataCzas = DateTime.Now;

						dataset.XSwieta.AddXSwietaRow(dr);
						XSwieta.DataRow2XSwieta(dr).Dopisz();
					};			
				}
				else
				{
					// ograniczone rozwiazanie kalkulacji dat swiat ruchomych (synchrom. z rokiem poprzednim)

					if (dataset.XSwieta.CzyKompletSwietaRuchome(rok))
					{

						tabkpsl = dataset.XSwieta;
						dataset.PobierzTabXSwietaROB_UzupDatySwiat(tabkpsl, rok);
					}
					else
					{
						tabkpsl = new KPKALENDDataSet.XSwietaDataTable();
						// The generated rows go into a separate table so that they are shown for
						// correction without mixing into the dictionary's own XSwieta table.
						tabkpsl.Merge(XSwieta.XSWIETAGenerujRuchome(rok, UprawnieniaOperatora.Login), false, MissingSchemaAction.Ignore);
						dataset.PobierzTabXSwietaROB_UzupDatySwiat(tabkpsl, rok);
					}
				}
			}
			catch (Exception)
			{
				baza.ZamknijTransakcje(false);
				baza.ZamknijPolaczenie();
				return false;
			};

			baza.ZamknijTransakcje(true);
			baza.ZamknijPolaczenie();

			return true;
		}


		public DateTime WyliczDateWielkanocy(int rok)
		{
			if (rok < 1900 || rok > 2099) throw new ArgumentException("Rok musi być z zakresu 1900 - 2099", "rok");

			// Mamy co roku wyliczyć datę Wielkanocy. Dla ułatwienia użyjmy do obliczeń następujących zmiennych: 
			//  rok - rok dla którego robimy obliczenia 
			//  a = 24, c = 5 (stałe) 
			//  m = rok MOD 19 (modulo) 
			//  n - reszta z dzielenia rok/4 
			//  d = rok MOD 7 

			int a = 24;
			int c = 5;
			// m, n and d are the year's remainders mod 19, 4 and 7; a = 24 and c = 5 hold for
			// 1900-2099 only, which is why the caller and the guard above accept only that range.
			double m = rok % 19;
			double n = rok % 4;
			double d = rok % 7;

			// Dalej obliczamy: 
			//  e = (m * 19 + a) MOD 30 
			//  f = (2n + 4d + 6e + c) MOD 7 
			// Wielkanoc jest w niedzielę, która następuje po 21 marca+e+f. Czyli, mamy dwie możliwości: 
			// 1) 22+e+f<=31 - Wielkanoc w marcu bądź 
			// 2) w przeciwnym razie - Wielkanoc w kwietniu. 

			int e = (int)((m*19 + a)%30);
			int f = (int)((2*n + 4*d + 6*e + c)%7);

			DateTime dt;

			// Easter falls on March 22+e+f when that is at most 31, otherwise on April e+f-9.
			// Example for 2024: m=10, n=0, d=1, e=4, f=3, so 22+4+3=29 and Easter is March 31.
			if ((22 + e + f) <= 31)
			{
				// January 1 plus two months plus 21 days is March 22, so adding e and f lands on
				// March 22+e+f.
				dt = new DateTime(rok, 1, 1);
				dt = dt.AddMonths(2);
				dt = dt.AddDays(21);
				dt = dt.AddDays(e);
				dt = dt.AddDays(f);
			}
			else
			{
				// January 1 plus three months is April 1; adding e+f-10 gives April e+f-9, the
				// same day count continued past March 31.
				dt = new DateTime(rok, 1, 1);
				dt = dt.AddMonths(3);
				dt = dt.AddDays(e);
				dt = dt.AddDays(f);
				dt = dt.AddDays(-10);
			};
			// wyjątki reguły: 26 kwietnia -> 19 kwietnia, 25 kwietnia (m > 10) -> 18 kwietnia
			if (f == 6 && (e == 29 || e == 28 && m > 10)) dt = dt.AddDays(-7);

			return dt;
		}
		#endregion

		#region obsluga XSwietaROB - tabeli reprezentujacej te same daty jak w XSwieta, ale do komunikacji z uzytkownikiem

		public void WywolanieTabXSwietaROB_UzupDatySwiat(IWin32Window owner, int rok)
		{
			// The review window opens only when generation has filled the review table.
			if (dataset.XSwietaROB.Rows.Count > 0)
			{
				if (refOknoTabXSwietaROB == null)
				{
					refOknoTabXSwietaROB = new TabXSwietaROB();
				};

				refOknoTabXSwietaROB.OtworzOkno_UzupDatySwiat(owner, this, rok);
			}
		}
		#endregion

		// metody obslugujace dataset kryteriow

		/// <summary>
		/// wczytanie zawartosci dataset przy starcie slownika
		/// </summary>
		public void WczytanieDanychDataSet()
		{
			if (dataset == null)
				return;

			// wyzerowanie flag TableAdap. wykonania operacji spec. na tablicy
			dataset.CzyszczeniePrzedWczytaniemDanych();

			// wczytanie danych
			try
			{
				// A load error is swallowed and leaves the dataset as it was before the call.
				dataset = (Infra.GarmeTor.XKPSlowniki.KPKALENDDataSet)
					XSwieta.DajWszystko(dataset);
			}
			catch
			{ }
		}

		// aktualizacja wiersza w datatable na podstawie danych wprowadzonych przez uzytkownika
		public void ZapamietanieDanychDataSet(XSwieta kpsl)
		{
			dataset.XSwieta.AktualizujRekord(kpsl);
		}

		public void ZapamietanieXSwietaROB()
		{
			// uzupelnienie pola DataOK wlasciwa wartoscia
			dataset.XSwietaROB.WeryfikacjaDataOK();

			// aktualizacja XSwieta wartosciami z XSwietaROB
			if (AktualizacjaWgXSwietaROB())
				// aktualizacja XSwietaROB wartosciami z XSwieta
				dataset.ZapiszTabXSwietaROB();
		}

		public bool ZapisanieDanychDoBazy(XSwieta kpsl)
		{
			baza.OtworzPolaczenie();
			baza.OtworzTransakcje();
			try
			{
				kpsl.dataCzas = System.DateTime.Now;

				if (UprawnieniaOperatora != null)
				{
					kpsl.oper = UprawnieniaOperatora.Login;
				};

				// The decision between update and insert is made on the database row for the date,
				// not on the cached table.
				if (XSwieta.CzyIstnieje(kpsl.dataDD))
				{
					kpsl.Modyfikuj();
				}
				else
				{
					kpsl.Dopisz();
				};			
			}
			catch (System.Exception)
			{
				baza.ZamknijTransakcje(false);
				baza.ZamknijPolaczenie();
				return false;
			};
			baza.ZamknijTransakcje(true);
			baza.ZamknijPolaczenie();

			return true;
		}

		public bool UsuniecieZapisu(XSwieta kpsl, Form oknowywolujace)
		{
			baza.OtworzPolaczenie();
			baza.OtworzTransakcje();

			try
			{
				// The cached row is removed only after the database delete, so a failure leaves
				// the cache unchanged.
				if (kpsl.Usun())
				{
					dataset.XSwieta.UsunZapisSlownika(kpsl.dataDD);
				};
			}
			catch (System.Exception)
			{
				baza.ZamknijTransakcje(false);
				baza.ZamknijPolaczenie();
				return false;
			};

			baza.ZamknijTransakcje(true);
			baza.ZamknijPolaczenie();

			return true;
		}

		public bool AktualizacjaWgXSwietaROB()
		{
			baza.OtworzPolaczenie();
			baza.OtworzTransakcje();
			try
			{
				// usuniecie zaznaczonych rekordow
				XSwieta.UsunWgXSwietaROB(dataset.XSwietaROB);
				// Deletion must come first; inserting first would collide with the existing rows
				// for the same dates.
				XSwieta.DopiszWgXSwietaROB(dataset.XSwietaROB);
			}
			catch (System.Exception)
			{
				baza.ZamknijTransakcje(false);
				baza.ZamknijPolaczenie();
				return false;
			};
			baza.ZamknijTransakcje(true);
			baza.ZamknijPolaczenie();

			return true;
		}

		#endregion
	}

	[InitDb]
	public class XSwieta:IKlasaDziedzinowa, INazwaSkr, INazwaPelna, IDajWszystko
	{
		private static DostepBd baza;
		static public void SetBaza(DostepBd baza1)
		{ baza = baza1; }

		/// <summary>
		/// 1753-01-01 is the lowest date that SQL Server's datetime accepts.
		/// </summary>
		public System.DateTime dataDD = System.Convert.ToDateTime("1-1-1753");
		public string nazwaSwieta = "";
		public string rodzajSwieta = "";
		public bool obnizaWymCZP;
		public bool dataOK;
		public bool aktywny;
		public string oper = "";
		public System.DateTime dataCzas = System.Convert.ToDateTime("1-1-1753");

		public XSwieta(System.DateTime dataDD, string nazwaSwieta, string rodzajSwieta, bool obnizaWymCZP, bool dataOK, bool aktywny, string oper, System.DateTime dataCzas)
		{
			this.dataDD = dataDD;
			this.nazwaSwieta = nazwaSwieta;
			this.rodzajSwieta = rodzajSwieta;
			this.obnizaWymCZP = obnizaWymCZP;
			this.dataOK = dataOK;
			this.aktywny = aktywny;
			this.oper = oper;
			this.dataCzas = dataCzas;
		}

		public XSwieta()
		{
		}

		static public  System.Data.DataSet DajWszystko(System.Data.DataSet ds)
		{
			string sql = "select dataDD, nazwaSwieta, rodzajSwieta, obnizaWymCZP, dataOK, aktywny, oper, dataCzas " +
				"from XSwieta"; // bez "order by dataDD"
			baza.PolDajDS_DA(sql, "XSwieta", ds);
			// Keying by DataDD makes FindByDataDD work and enforces one holiday per date in the
			// cached table.
			ds.Tables["XSwieta"].PrimaryKey = new System.Data.DataColumn[]{ds.Tables["XSwieta"].Columns["DataDD"]};
			return ds;
		}

		static public  XSwieta DajObiekt(System.DateTime dataDD)
		{
			string sql = "select dataDD, nazwaSwieta, rodzajSwieta, obnizaWymCZP, dataOK, aktywny, oper, dataCzas " +
				"from XSwieta where DataDD=@0";
			System.Data.DataTable tab = baza.PolDajDT_DA(sql, dataDD, System.Data.DbType.DateTime, 4);

			XSwieta obiekt = null;

			if (tab.Rows.Count > 0) 
			{
				obiekt = DataRow2XSwieta(tab.Rows[0]);
			};

			return obiekt;
		}


		static public  bool CzyIstnieje(System.DateTime dataDD)
		{
			string sql = "select count(*) from XSwieta where DataDD=@0";
			int liczba = baza.PolDajInt(sql, dataDD, System.Data.DbType.DateTime, 4);


			return (liczba >0);
		}

		public  bool Dopisz()
		{
			string sql = "insert into XSwieta(DataDD, NazwaSwieta, RodzajSwieta, ObnizaWymCZP, DataOK, " +
				"Aktywny, Oper, DataCzas) " +
				"values (@0, @1, @2, @3, @4, @5, @6, @7)";

			baza.PolBezW(sql, dataDD, System.Data.DbType.DateTime, 4,
				nazwaSwieta, System.Data.DbType.AnsiString, nazwaSwieta.Length, 
				rodzajSwieta, System.Data.DbType.AnsiString, rodzajSwieta.Length, 
				obnizaWymCZP, System.Data.DbType.Boolean, 1, 
				dataOK, System.Data.DbType.Boolean, 1, 
				aktywny, System.Data.DbType.Boolean, 1, 
				oper, System.Data.DbType.AnsiString, oper.Length, 
				dataCzas, System.Data.DbType.DateTime, 4);			

			return true;
		}

		public  bool Modyfikuj()
		{
			// The key is updated to the same value it is found by, so this can never move a
			// holiday to a different date.
			string sql = "update XSwieta set DataDD=@0, NazwaSwieta=@1, RodzajSwieta=@2, ObnizaWymCZP=@3, DataOK=@4, " +
				"Aktywny=@5, Oper=@6, DataCzas=@7 where DataDD=@8";

			baza.PolBezW(sql, dataDD, System.Data.DbType.DateTime, 4,
				nazwaSwieta, System.Data.DbType.AnsiString, nazwaSwieta.Length,
				rodzajSwieta, System.Data.DbType.AnsiString, rodzajSwieta.Length,
				obnizaWymCZP, System.Data.DbType.Boolean, 1,
				dataOK, System.Data.DbType.Boolean, 1, 
				aktywny, System.Data.DbType.Boolean, 1,
				oper, System.Data.DbType.AnsiString, oper.Length, 
				dataCzas, System.Data.DbType.DateTime, 4, 
				dataDD, System.Data.DbType.DateTime, 4);
			return true;
		}

		public  bool Usun()
		{
			string sql = "delete from XSwieta where DataDD=@0 ";

			baza.PolBezW(sql, dataDD, System.Data.DbType.DateTime, 4);
			return true;
		}

		/// <summary>
		/// Zamien krotkę danych typu XSwieta (DataRow) w obiekt dziedzinowy: XSwieta.
		/// </summary>
		/// <param name="dr"></param>
		/// <returns></returns>
		static public  XSwieta DataRow2XSwieta(System.Data.DataRow dr)
		{
			try
			{
				XSwieta x = new XSwieta();

				// Each field is parsed separately, so a missing or unparsable column keeps its
				// default instead of losing the whole row.
				try
				{ 
					x.dataDD = DateTime.Parse(dr["DataDD"].ToString());
				} catch
				{ }

				try
				{ 
					x.nazwaSwieta = dr["NazwaSwieta"].ToString();
				} catch
				{ }

				try
				{ 
					x.rodzajSwieta = dr["RodzajSwieta"].ToString();
				} catch
				{ }

				try
				{ 
					x.obnizaWymCZP = Boolean.Parse(dr["ObnizaWymCZP"].ToString());
				} catch
				{ }

				try
				{ 
					x.dataOK = Boolean.Parse(dr["DataOK"].ToString());
				} catch
				{ }

				try
				{ 
					x.aktywny = Boolean.Parse(dr["Aktywny"].ToString());
				} catch
				{ }

				try
				{ 
					x.oper = dr["Oper"].ToString();
				} catch
				{ }

				try
				{ 
					x.dataCzas = DateTime.Parse(dr["DataCzas"].ToString());
				} catch
				{ }

				return x;
			}
			catch
			{
				return null;
			};
		}

		static public  int SzukajPozWDT(XSwieta x, System.Data.DataTable dt)
		{
			if (x != null)
			{
				int i = 0;
				// Dates are compared as strings in the current culture's format, the same way for
				// both sides.
				while ((i < dt.Rows.Count) && (dt.Rows[i]["DataDD"].ToString() != x.dataDD.ToString()))
				{
					i++;
				};
	
				if (i != dt.Rows.Count)
					return i;
				else
					return -1;
			} 
			else
				return -1;
		}

		static public  XSwieta SzukajPozWDTPoKolumnie(string nazwaKolumny, string wartKolumny, System.Data.DataTable dt)
		{
			try
			{
				int i = 0;
				while ((i < dt.Rows.Count) && (dt.Rows[i][nazwaKolumny].ToString() != wartKolumny))
				{
					i++;
				};

				if (i == dt.Rows.Count)
					return null;
				else
					return XSwieta.DataRow2XSwieta(dt.Rows[i]);
			}
			catch
			{
				return null;
			}
		}
		static public  void DajXSwietaRok(System.Data.DataSet ds, int rok)
		{			
			string sql = "select * from XSwieta where (year(DataDD)=@0)";
			baza.PolDajDS_DA(sql, "XSwieta", ds, rok, System.Data.DbType.Int32, 4);
		}

		static public void XSWIETAGenerujStale(System.Data.DataSet ds, int rok, string oper)
		{
			System.DateTime aktCzas = DateTime.Now;
			string ruchome = StrukturyDanychKP.RodzajSwieta.Ruchome.Symbol;

			string sql;

			// Copies each non-movable holiday of the previous year forward by one year, skipping
			// dates already present in the target year. DataOK becomes 1 only when CHARINDEX finds
			// 'SR' at position 1 (1+1=2, which NULLIF turns to null, then 0); any other position
			// gives a nonzero value, cast to 1.
			sql = "INSERT XSwieta (DataDD, NazwaSwieta, RodzajSwieta, ObnizaWymCZP, DataOK, Aktywny, Oper, DataCzas) " +
				"(SELECT DATEADD(year, 1, DataDD), NazwaSwieta, RodzajSwieta, ObnizaWymCZP, " +
				"CAST(ISNULL(NULLIF(CHARINDEX('SR', RodzajSwieta) + 1, 2), 0) AS bit), Aktywny, @0, @1 " +
				"FROM dbo.XSwieta " +
				"WHERE (YEAR(DataDD) = @2 - 1) " +
				"AND (NOT (DATEADD(year, 1, DataDD) IN " +
				"(SELECT DataDD FROM XSwieta WHERE (YEAR(DataDD) = @3)) )) " +
				"AND (RodzajSwieta <> @4))";
			// The parameters are positional: @0 oper, @1 time, @2 and @3 the year, @4 the movable
			// symbol. Their order must match the placeholders in the SQL.
			baza.PolBezW(sql, 
				oper, System.Data.DbType.AnsiString, oper.Length,
				aktCzas, System.Data.DbType.DateTime, 4,
				rok, System.Data.DbType.Int32, 4,
				rok, System.Data.DbType.Int32, 4,
				ruchome, System.Data.DbType.AnsiString, ruchome.Length);

			string sql2;
			sql2 = "select * from XSwieta where (year(DataDD)=@0)";
			baza.PolDajDS_DA(sql2, "XSwieta", ds, rok, System.Data.DbType.Int32, 4);

		}

		/// <summary>
		/// funkcja: wygeneruj swieta ruchome na podstawie swiat ruchomych z roku poprzedniego,
		/// przesunietych o rok, z pominieciem dat juz istniejacych w danym roku
		/// </summary>
		/// <param name="rok"></param>
		/// <param name="oper"></param>
		/// <returns></returns>
		static public System.Data.DataTable XSWIETAGenerujRuchome(int rok, string oper)
		{
			System.DateTime aktCzas = DateTime.Now;
			string ruchome = StrukturyDanychKP.RodzajSwieta.Ruchome.Symbol;

			string sql;
			// Same shift-by-one-year rule as the fixed holidays, restricted to movable rows. It
			// only reads; nothing is inserted.
			sql = "SELECT DATEADD(year, 1, DataDD) AS DataDD, " +
				"NazwaSwieta, RodzajSwieta, ObnizaWymCZP, " +
				"CAST(ISNULL(NULLIF(CHARINDEX('SR', RodzajSwieta) + 1, 2), 0) AS bit) AS DataOK," +
				"Aktywny, @0 AS Oper, @1 AS DataCzas " +
				"FROM dbo.XSwieta WHERE (RodzajSwieta=@4) " +
				"AND (YEAR(DataDD) = @2 - 1) " +
				"AND (NOT (DATEADD(year, 1, DataDD) IN " +
				"(SELECT DataDD FROM XSwieta WHERE (YEAR(DataDD) = @3)) ))";

			return baza.PolDajDT_DA(sql, 
				oper, System.Data.DbType.AnsiString, oper.Length,
				aktCzas, System.Data.DbType.DateTime, 4,
				rok, System.Data.DbType.Int32, 4,
				rok, System.Data.DbType.Int32, 4,
				ruchome, System.Data.DbType.AnsiString, ruchome.Length);
		}

		static public void UsunWgXSwietaROB(KPKALENDDataSet.XSwietaROBDataTable xswietarob)
		{
			string fraza = "";
			string or = "";  // ' or ' jeśli dalsze argumenty do dołaczenia
			System.Collections.Generic.List<object> parametry = new System.Collections.Generic.List<object>();
			int nr = 0;

			if (xswietarob.Rows.Count < 1) 
				return;

			foreach(KPKALENDDataSet.XSwietaROBRow row in xswietarob)
			{
				// Builds one DELETE with an OR term per review row. Each date adds three list
				// items (value, type, size) in the order the data layer expects. An empty table
				// returns early, because "()" would be invalid SQL.
				fraza = fraza + or + "DataDD=@" + nr;
				parametry.Add((DateTime)row.dataTEMPLATE);
				parametry.Add(System.Data.DbType.DateTime);
				parametry.Add(4);
				nr++;
				or = " or ";				
			}
			fraza = "(" + fraza + ")";

			string sql = "delete from XSwieta where " + fraza;

			baza.PolBezW(sql, parametry.ToArray());

		}


		static public void DopiszWgXSwietaROB(KPKALENDDataSet.XSwietaROBDataTable xswietarob)
		{
			foreach(KPKALENDDataSet.XSwietaROBRow row in xswietarob)
			{
				DataRow2XSwieta(row).Dopisz();
			}
		}

		// implementacje metod interfejsu IKlasaDziedzinowa

		public  IKlasaDziedzinowa I_PobierzObiekt(string klucz)
		{
			return null;
		}

		public  bool I_SprawdzPoprawnosc(string klucz)
		{
			return false;
		}

		public  string I_PobierzOpis(string klucz)
		{
			return "";
		}

		// implementacja metod interfejsu INazwaSkr

		public  string I_DajKlucz()
		{
			return "";
		}

		public  string DajNazweSkr()
		{
			return this.nazwaSwieta.Trim();
		}

		// implementacja metody z INazwaPelna

		public  string DajNazwePelna()
		{
			return this.nazwaSwieta.Trim();
		}

		// implementacja IDajWszystko

		/// <summary>
		/// Wszystko - slownik obsługuje jeden system sloików, dlatego obslugujemy tymczasowo
		/// wszystkie rekordy slownika bez wzgledu na slownik
		/// </summary>
		/// <param name="ds"></param>
		/// <param name="sySlow"></param>
		/// <returns></returns>
		public  System.Data.DataSet DajWszystkoOkresO(System.Data.DataSet ds, string sySlow)
		{
			XSwieta.DajWszystko(ds);

			return ds;
		}

		public static DateTime DajDateBezSwiatSobotNiedzielWstecz(DateTime data)
		{
			// Steps backward until the day is neither Saturday, Sunday nor present in XSwieta.
			// Every entry counts, whatever its flag, and each check queries the database.
			do
			{
				if (data.DayOfWeek == DayOfWeek.Sunday) // niedziela
					data = data.AddDays(-1);

				if (data.DayOfWeek == DayOfWeek.Saturday) // sobota
					data = data.AddDays(-1);
			
				if (CzyIstnieje(data))		// swięta
					data = data.AddDays(-1);
			}
			while (data.DayOfWeek == DayOfWeek.Sunday || data.DayOfWeek == DayOfWeek.Saturday || CzyIstnieje(data));

			return data;
		}

		public static DateTime DajDateBezSwiatSobotNiedzielDoPrzodu(DateTime data)
		{
			// Steps forward by the same rule. A holiday followed by a weekend is handled by
			// looping until none of the three conditions holds.
			do
			{
				if (data.DayOfWeek == DayOfWeek.Saturday) // sobota
					data = data.AddDays(1);

				if (data.DayOfWeek == DayOfWeek.Sunday) // niedziela
					data = data.AddDays(1);

				if (CzyIstnieje(data))		// swięta
					data = data.AddDays(1);
			}
			while (data.DayOfWeek == DayOfWeek.Sunday || data.DayOfWeek == DayOfWeek.Saturday || CzyIstnieje(data));

			return data;
		}

		/// <summary>
		/// Wyszukuje kolejnej daty bez świąt pełnych i obniżajacych wymiar CZP, czyli nie obniżajacym wymaigu CZP
		/// </summary>
		/// <param name="data"></param>
		/// <returns></returns>
		public static DateTime DajDateBezSwiatSobotNiedzielDoPrzoduTylkoObnizaWymCZP(DateTime data)
		{
			// Only holidays that lower the norm are skipped, both inside the loop and in the exit
			// test; a holiday without the flag is returned as it is.
			do
			{
				if (data.DayOfWeek == DayOfWeek.Saturday) // sobota
					data = data.AddDays(1);

				if (data.DayOfWeek == DayOfWeek.Sunday) // niedziela
					data = data.AddDays(1);

				XSwieta pozXSwieta = XSwieta.DajObiekt(data);	// swięta
				if ((pozXSwieta != null) && (pozXSwieta.obnizaWymCZP))
					data = data.AddDays(1);
			}
			while (
				data.DayOfWeek == DayOfWeek.Sunday || 
				data.DayOfWeek == DayOfWeek.Saturday || 
				CzyIstnieje(data) && DajObiekt(data).obnizaWymCZP);

			return data;
		}

		/// <summary>
		/// Wyszukuje kolejnej date bez dni wolnych od pracy typu Sobota, Niedziela
		/// </summary>
		/// <param name="data"></param>
		/// <returns></returns>
		public static DateTime DajDateBezSobotNiedzielDoPrzoduTylkoObnizaWymCZP(DateTime data)
		{
			do
			{
				if (data.DayOfWeek == DayOfWeek.Saturday) // sobota
					data = data.AddDays(1);

				if (data.DayOfWeek == DayOfWeek.Sunday) // niedziela
					data = data.AddDays(1);
			}
			while (
				data.DayOfWeek == DayOfWeek.Sunday || 
				data.DayOfWeek == DayOfWeek.Saturday);

			return data;
		}

		/// <summary>
		/// Wyszukuje kolejnej date bez dni wolnych od pracy typu Niedziela
		/// </summary>
		/// <param name="data"></param>
		/// <returns></returns>
		public static DateTime DajDateBezNiedzielDoPrzoduTylkoObnizaWymCZP(DateTime data)
		{
			do
			{
				if (data.DayOfWeek == DayOfWeek.Sunday) // niedziela
					data = data.AddDays(1);
			}
			while 
				(
				data.DayOfWeek == DayOfWeek.Sunday
				);

			return data;
		}

		/// <summary>
		/// Wyszukuje kolejnej daty bez świąt
		/// </summary>
		/// <param name="data"></param>
		/// <returns></returns>
		public static DateTime DajDateBezSwiatDoPrzoduTylkoObnizaWymCZP(DateTime data)
		{
			// A date moves forward only past holidays flagged as lowering the norm; an unflagged
			// holiday is returned as it is.
			do
			{
				XSwieta pozXSwieta = XSwieta.DajObiekt(data);	// swięta
				if ((pozXSwieta != null) && (pozXSwieta.obnizaWymCZP))
					data = data.AddDays(1);
			}
			while (
				CzyIstnieje(data) && DajObiekt(data).obnizaWymCZP
				);

			return data;
		}
		
		public static DateTime[] DajSwietaZOkresu(DateTime dataOd, DateTime dataDo)
		{
			// BETWEEN includes both ends, and only holidays that lower the working-time norm are
			// listed.
			string sql = 
				"SELECT DataDD\r\n"+
				"FROM XSwieta\r\n"+
				"WHERE DataDD BETWEEN @0 AND @1\r\n" +
				"\tAND ObnizaWymCZP = 1";
			System.Collections.Generic.List<DateTime> listaSwiat = 
				new System.Collections.Generic.List<DateTime>();

			using (System.Data.IDataReader ctrl =
			       baza.PolDajDataReader(
			       	sql,
			       	dataOd, System.Data.DbType.DateTime, 4,
			       	dataDo, System.Data.DbType.DateTime, 4))
			{
				while (ctrl.Read())
				{
					listaSwiat.Add(ctrl.GetDateTime(0));
				}
			}
				
			return listaSwiat.ToArray();
		}
	}
}
