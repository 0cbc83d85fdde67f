using System;
using System.Data;
using Infra;
using Infra.Bazy;
using Infra.Bezpieczenstwo;
using Infra.Formy;
using Infra.Standardy;
using Infra.Klasy;
using Infra.Narzedzia;

namespace Faktura
{
	/// <summary>
	/// Wszystkie nr systemu jakie istnieja dla rejestru fakturowego
	/// </summary>
	[InitUpr]
	[InitDb]
	public class FARejNrSyst : IKlasaDziedzinowa 
	{
		// odwołanie do klasy abstrakcji bazy danych
		static DostepBd baza;

		// uprawnienia
		static Uprawnienia upr;
		
		// akcesory - settery do zmiennych statycznych klasy
		public static void SetBaza(DostepBd baza1)
		{
			baza = baza1;
		}
		public static void SetUprawnienia(Uprawnienia upr1)
		{
			upr = upr1;
		}

		// pola klasy - składowe krotki tabeli
		public String rejestrFaktur = "";
		public Char? nrSystemu = '\0';
		public String oper = "";
		public DateTime? dataCzas = DateTime.MinValue;

		// konstruktor z parametrami
		public FARejNrSyst
			(
			String rejestrFaktur,
			Char? nrSystemu,
			String oper,
			DateTime? dataCzas
			)
		{
			this.rejestrFaktur = rejestrFaktur;
			this.nrSystemu = nrSystemu;
			this.oper = oper;
			this.dataCzas = dataCzas;
		}
		// konstruktor bez parametrów (pusty)
		public FARejNrSyst
			(
			)
		{
		}
		// statyczne metody publiczne
		// ///////////////////////////

		// pobranie całej zawartości tabeli
		public static DataSet DajWszystko(DataSet ds)
		{
			baza.PolDajDS_DA("select rejestrFaktur, nrSystemu, oper, dataCzas from FARejNrSyst", "FARejNrSyst", ds);
			// The primary key on the filled table allows lookups by register through Rows.Find. It
			// assumes the returned rows are unique per register.
			ds.Tables["FARejNrSyst"].PrimaryKey = new DataColumn[] { ds.Tables["FARejNrSyst"].Columns["RejestrFaktur"] };
			return ds;
		}

		// utworzenie na podstawie klucza obcego
		public static FARejNrSyst DajObiekt(String rejestrFaktur)
		{
			// A null register is sent as DBNull with size 1. "RejestrFaktur = NULL" matches no
			// row, so a null key returns null here.
			DataTable dt = baza.PolDajDT_DA(
				"select rejestrFaktur, nrSystemu, oper, dataCzas from FARejNrSyst where RejestrFaktur=@0",
				rejestrFaktur==null ? (Object)DBNull.Value : rejestrFaktur, DbType.AnsiString, rejestrFaktur==null ? 1 : rejestrFaktur.Length
				);
			// Null is returned when no row matches. Only the first row is used if several match.
			FARejNrSyst dc = null;
			if (dt.Rows.Count > 0)
				dc = DataRow2FARejNrSyst(dt.Rows[0]);
			return dc;
		}

		// czy istnieje taki obiekt?
		public static bool CzyIstnieje(String rejestrFaktur)
		{
			// This asks the database directly. Rows loaded earlier into a DataSet are not
			// consulted.
			return baza.PolDajInt(
				"select count(*) from FARejNrSyst where RejestrFaktur=@0",
				rejestrFaktur==null ? (Object)DBNull.Value : rejestrFaktur, DbType.AnsiString, rejestrFaktur==null ? 1 : rejestrFaktur.Length
				) > 0;
		}

		// dopisanie aktualnego obiektu do bazy danych
		public bool Dopisz()
		{
			// Oper is always the current login, and DataCzas is always the server time. The values
			// held in the oper and dataCzas fields are ignored.
			baza.PolBezW(
				"insert into FARejNrSyst" +
				"(RejestrFaktur, NrSystemu, Oper, DataCzas) " +
				"values (@0, @1, @2, GetDate())",
				this.rejestrFaktur==null ? (Object)DBNull.Value : this.rejestrFaktur, DbType.AnsiString, this.rejestrFaktur==null ? 1 : this.rejestrFaktur.Length, 
				this.nrSystemu==null ? (Object)DBNull.Value : this.nrSystemu, DbType.StringFixedLength, 
				1, 
				upr.Login, DbType.AnsiString, upr.Login.Length 
				);
			return true;
		}
		// modyfikacja rekordu
		public bool Modyfikuj()
		{
			// The register is both the SET value and the WHERE key, so it cannot be renamed here.
			// A changed register simply updates no row.
			baza.PolBezW(
				"update FARejNrSyst set " +
				"RejestrFaktur=@0, NrSystemu=@1, Oper=@2, DataCzas=GetDate() where " +
				"RejestrFaktur=@3",
				this.rejestrFaktur==null ? (Object)DBNull.Value : this.rejestrFaktur, DbType.AnsiString, this.rejestrFaktur==null ? 1 : this.rejestrFaktur.Length, 
				this.nrSystemu==null ? (Object)DBNull.Value : this.nrSystemu, DbType.StringFixedLength, 
				1, 
				upr.Login, DbType.AnsiString, upr.Login.Length, 
				this.rejestrFaktur==null ? (Object)DBNull.Value : this.rejestrFaktur, DbType.AnsiString, this.rejestrFaktur==null ? 1 : this.rejestrFaktur.Length  
				);
			return true;
		}
		// usuniecie z bazy danych obiektu
		public bool Usun()
		{
			// otworz polaczenie
			baza.OtworzPolaczenie();
			// otwórz transakcję
			bool transWew = baza.OtworzTransakcje();
			// These are set before the update so the object mirrors the login and time written
			// just before deletion.
			this.oper = upr.Login;
			this.dataCzas = DateTime.Now;
			// The update and the delete run in one transaction. The last login is then stamped on
			// the row right before it is removed, and both steps commit or roll back together.
			try
			{
				// zapamietaj informację o użytkowniku usuwającym
				this.Modyfikuj();
				// polecenie SQL
				baza.PolBezW(
					"delete from FARejNrSyst where " +
					"RejestrFaktur=@0 ",
					this.rejestrFaktur==null ? (Object)DBNull.Value : this.rejestrFaktur, DbType.AnsiString, this.rejestrFaktur==null ? 1 : this.rejestrFaktur.Length 
					);
				// zamknij transakcję jeżeli była otwarta
				if (transWew)
				{
					// The transaction is committed and the connection closed only when this method
					// opened the transaction. An outer caller's transaction is left for that
					// caller to finish.
					baza.ZamknijTransakcje(true);
					// zamknij połączenie z bd
					baza.ZamknijPolaczenie();
				}
			}
			catch (Exception e)
			{
				// On failure the work is rolled back only if this method owns the transaction. In
				// every case the exception is rethrown to the caller.
				if (transWew)
				{
					baza.ZamknijTransakcje(false);
					// zamknij połączenie z bd
					baza.ZamknijPolaczenie();
				}
				throw e;
			}
			return true;
		}
		// konwersja datarow do pojedynczego FARejNrSyst
		public static FARejNrSyst DataRow2FARejNrSyst(DataRow dr)
		{
			try
			{
				// Fields that cannot be read keep the defaults of the empty constructor: "" for
				// text, '\0' for the system number and DateTime.MinValue for the time.
				FARejNrSyst ndc = new FARejNrSyst();
				// konwersja zawartości wierszowej tabeli na pola obiektu
				// pola mogą być nullami - stąd try-catch
				try { ndc.rejestrFaktur = dr.IsNull("RejestrFaktur") ? null : dr["RejestrFaktur"].ToString(); } catch { }
				// Only the first character of the stored value is kept. An empty string fails the
				// indexer and leaves '\0'.
				try { ndc.nrSystemu = dr.IsNull("NrSystemu") ? (Char?)null : dr["NrSystemu"].ToString()[0]; } catch { }
				try { ndc.oper = dr.IsNull("Oper") ? null : dr["Oper"].ToString(); } catch { }
				// The value goes through ToString and DateTime.Parse, so it depends on the current
				// culture reading its own output back.
				try { ndc.dataCzas = dr.IsNull("DataCzas") ? (DateTime?)null : DateTime.Parse(dr["DataCzas"].ToString()); } catch { }
				// ////////////////////////////////////////////////
				return ndc;
			}
			catch
			{
				// Null is returned only if creating the object fails. Failures on single fields
				// are swallowed above.
				return null;
			}
		}
		// sprawdza czy dany obiekt jest w datatable
		// zwraca pozycję, gdzie występuje, albo -1
		public static Int32 SzukajPozWDT(FARejNrSyst x, DataTable dt)
		{
			// sprawdź czy x nie jest nullem, bo to uchroni przed 
			// sypnięciem się o zaw.tabelę, gdy jest nullem
			if (x != null)
			{
				// szukaj żądanego obiektu w datatable
				Int32 i=0;
				while (i<dt.Rows.Count && dt.Rows[i]["RejestrFaktur"].ToString() != x.rejestrFaktur.ToString()) i++;
				// zwróc pozycję w datatable, gdzie jest żądany obiekt, albo -1
				if (i != dt.Rows.Count)
					return i;
				else
					return -1;
			}
			// A null object is treated as not found, the same as a missing register.
			return -1;
		}
		// zwraca obiekt zadanej klasy będący w datatable w polu
		// o zadanej nazwie i wartości
		public static FARejNrSyst SzukajPozWDTPoKolumnie(String nazwaKolumny, String wartKolumny, DataTable dt)
		{
			// A missing column or a null table yields null instead of an exception, the same as
			// when no row matches.
			try
			{
				// szukaj żądanego obiektu w datatable
				Int32 i=0;
				while (i<dt.Rows.Count && dt.Rows[i][nazwaKolumny].ToString() != wartKolumny) i++;
				// zwróc pozycję w datatable, gdzie jest żądany obiekt, albo null
				if (i != dt.Rows.Count)
					return FARejNrSyst.DataRow2FARejNrSyst(dt.Rows[i]);
				else
					return null;
			}
			catch
			{
				return null;
			}
		}
		/////////////////////////////////////////////////
		// interfejs klas dziedzinowych - C'mon!!!
		public IKlasaDziedzinowa I_PobierzObiekt(string klucz)
		{
			return null;
		}
		public bool I_SprawdzPoprawnosc(string klucz)
		{
			return false;
		}
		public string I_PobierzOpis(string klucz)
		{
			return "";
		}
		public string I_DajKlucz()
		{
			return "";
		}
	}
}
