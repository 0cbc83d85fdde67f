using System;
using System.Collections.Generic;
using System.Data;

using Infra.Bazy;
using Infra.Bezpieczenstwo;
using Infra.Formy;
using Infra.Standardy;
using Infra.Typy;


namespace Infra.GarmeTor
{
	/// <summary>
	/// Opis obiektu: Waluty - Wykaz Walut.
	/// Odpowiada tabeli w MDB/MSSQL.
	/// @Legacy 10d
	/// </summary>
	[InitDb,InitUpr]
	public class CurrencyList: IKlasaDziedzinowa
	{
		public int jePrzelicz;

		public int iSO;
		public bool aktywny;
		static Infra.Bazy.DostepBd baza;
		static Infra.Bezpieczenstwo.Uprawnienia upr;
		/// <summary>
		/// Returns code and name pairs for active currencies only, in the order the database yields
		/// them, since the query has no ORDER BY. Rows with a null name would fail in GetString, so
		/// the name column must be filled for active rows.
		/// </summary>
		public static KodOpis[] DajWszystkoAktywneSkrot()
		{
			string strSQL = @"SELECT	SyWaluty, NaWaluty
FROM	XWykazWalut
WHERE	Aktywny = 1";

			List<KodOpis> opisy = new List<KodOpis>();

			using (IDataReader dr = baza.PolDajDataReader(strSQL))
			{
				while (dr.Read())
				{
					opisy.Add(new KodOpis(dr.GetString(0), dr.GetString(1)));
				}
			}

			return opisy.ToArray();
		}

		/// <summary>
		/// Metoda ustawiajaca SERWER SQL
		/// </summary>
		/// <param name="baza1">Instancja DostepBd dla obiektu/edytora</param>
		public static void SetBaza(Infra.Bazy.DostepBd baza1)
		{
			// Connection shared by every instance and static method; it must be set before any
			// query, otherwise each method fails on a null reference.
			baza = baza1;
		}

		/// <summary>
		/// Metoda ustawiajaca uprawnienia
		/// </summary>
		/// <param name="upr1">Instancja uprawnien edytora obiektu</param>
		public static void SetUprawnienia(Infra.Bezpieczenstwo.Uprawnienia upr1)
		{
			// Only Usun reads this, to stamp the login of the operator who deletes a row.
			upr = upr1;
		}

		/// <summary>
		/// Właściwość: Sygnatura walut
		/// </summary>
		public string syWaluty="";
        /// <summary>
        /// Właściwość: Nazwa waluty
        /// </summary>
        public string naWaluty = "";
        /// <summary>
        /// Status rekordu
        /// 
        /// "U"-Usunięty,"M"-Modyfikowany,"N"-Nowy
        /// </summary>
        public string status = "";
        /// <summary>
        /// Operator
        /// </summary>
        public string oper = "";
        /// <summary>
        /// Data i czas
        /// </summary>
        public DateTime dataCzas=Convert.ToDateTime("1-1-1753");


		/// <summary>
		/// Konstruktor obiektu
		/// </summary>
		/// <param name="syWaluty"></param>
		/// <param name="naWaluty"></param>
		/// <param name="jePrzelicz"></param>
		/// <param name="iSO"></param>
		/// <param name="aktywny"></param>
		/// <param name="status"></param>
		/// <param name="oper"></param>
		/// <param name="dataCzas"></param>
		public CurrencyList(string syWaluty, string naWaluty, int jePrzelicz, int iSO, bool aktywny, string status, string oper, DateTime dataCzas)
		{
			this.syWaluty=syWaluty;
			this.naWaluty=naWaluty;
			this.jePrzelicz=jePrzelicz;
			this.iSO=iSO;
			this.aktywny=aktywny;
			this.status=status;
			this.oper=oper;
			this.dataCzas=dataCzas;
		}

		/// <summary>
		/// Konstruktor obiektów na potrzeby Interface
		/// </summary>
		public CurrencyList()
		{
		}

		/// <summary>
		/// Metoda zwracająca wszystkie rekordy
		/// </summary>
		/// <param name="ds">Wypełniany DataSet, musi zawierac tabele: XWykazWalut i wypełnione PrimaryKey</param>
		/// <returns>Wypełniony DS</returns>
		static public DataSet DajWszystko(DataSet ds)
		{
			// The key is set after filling so that callers can look rows up with Rows.Find by
			// currency code; a DataSet without this table still works because the fill creates it.
			baza.PolDajDS_DA("select syWaluty, naWaluty, jePrzelicz, iSO, aktywny, status, oper, dataCzas from XWykazWalut", "XWykazWalut", ds);
			// Ustawianie wartości kluczy
			ds.Tables["XWykazWalut"].PrimaryKey = new DataColumn[]{ds.Tables["XWykazWalut"].Columns["SyWaluty"]};
			return ds;
		}

		/// <summary>
		/// Metoda zwracająca wszystkie aktywne rekordy
		/// </summary>
		/// <param name="ds">Wypełniany DataSet, musi zawierac tabele: XWykazWalut i wypełnione PrimaryKey</param>
		/// <returns>Wypełniony DS</returns>
		static public DataSet DajWszystkoAktywne(DataSet ds)
		{
			baza.PolDajDS_DA("select syWaluty, naWaluty, jePrzelicz, iSO, aktywny, status, oper, dataCzas from XWykazWalut where Aktywny=1", "XWykazWalut", ds);
			// Ustawianie wartości kluczy
			ds.Tables["XWykazWalut"].PrimaryKey = new DataColumn[]{ds.Tables["XWykazWalut"].Columns["SyWaluty"]};
			return ds;
		}

		/// <summary>
		/// Metoda zwracająca wszystkie rekordy bez waluty PLN
		/// </summary>
		/// <param name="ds">Wypełniany DataSet, musi zawierac tabele: XWykazWalut i wypełnione PrimaryKey</param>
		static public DataSet DajWszystkoAktywneBezPLN(DataSet ds)
		{
			// The home currency code is written into the query, so this list and
			// CzySaAktywneBezPLN always leave out exactly the code PLN and no other.
			baza.PolDajDS_DA("select syWaluty, naWaluty, jePrzelicz, iSO, aktywny, status, oper, dataCzas from XWykazWalut WHERE Aktywny=1 AND SyWaluty!='PLN'", "XWykazWalut", ds);
			// Ustawianie wartości kluczy
			ds.Tables["XWykazWalut"].PrimaryKey = new DataColumn[] { ds.Tables["XWykazWalut"].Columns["SyWaluty"] };
			return ds;
		}

		/// <summary>
		/// Metoda zwracająca rekord dla podanej waluty
		/// </summary>
		/// <param name="pSyWaluty"></param>
		/// <param name="ds">Wypełniany DataSet, musi zawierac tabele: XWykazWalut i wypełnione PrimaryKey</param>
		static public DataSet DajWszystkoDlaWaluty(string pSyWaluty, DataSet ds)
		{
			// Unlike DajObiekt, this filters on Aktywny=1 as well, so an inactive currency gives
			// an empty table here. The parameter length comes from the code itself, so a null code
			// throws before any query runs.
			baza.PolDajDS_DA("select * from XWykazWalut WHERE Aktywny=1 AND SyWaluty=@0", "XWykazWalut", ds, pSyWaluty, System.Data.DbType.AnsiString, pSyWaluty.Length);
			// Ustawianie wartości kluczy
			ds.Tables["XWykazWalut"].PrimaryKey = new DataColumn[] { ds.Tables["XWykazWalut"].Columns["SyWaluty"] };
			return ds;
		}

		/// <summary>
		/// Metoda sprawdzająca czy istnieje waluta różna od stadardowej waluty krajowej
		/// </summary>
		/// <returns>liczba aktywnych walut innych niż PLN</returns>
		static public int CzySaAktywneBezPLN()
		{
			// Returns a count rather than a flag; callers test it against zero.
			return baza.PolDajInt("select count(*) from XWykazWalut where Aktywny=1 AND SyWaluty<>'PLN'");
		}

		/// <summary>
		/// Metoda zwracająca waluty rozliczeń wykorzystane w dekretach rozrachunkowych
		/// </summary>
		static public KodOpis[] DajWalutyWykorzystaneWRDekretach()
		{
			// The LEFT JOIN keeps codes used in entries even when they are missing from the
			// register; their name then comes back null and becomes an empty string below.
			string strSQL = @"SELECT	DISTINCT FKRdekrety.SyWalRozl, XWykazWalut.NaWaluty
FROM	FKRDekrety
LEFT OUTER JOIN XWykazWalut
	ON	FKRdekrety.SyWalRozl = XWykazWalut.SyWaluty";

			List<KodOpis> kolekcja = new List<KodOpis>();

			using (IDataReader dr = baza.PolDajDataReader(strSQL))
			{
				while (dr.Read())
				{
					string syWal = dr.GetString(0);
					string naWal = dr.IsDBNull(1) ? "" : dr.GetString(1);
					kolekcja.Add(new KodOpis(syWal, naWal));
				}
			}

			return kolekcja.ToArray();
		}

		/// <summary>
		/// Metoda zwracająca waluty wykorzystane w dekretach walutowych
		/// </summary>
		static public KodOpis[] DajWalutyWykorzystaneWDekretach()
		{
			// UNION merges the debit and credit columns and drops duplicates, so a currency
			// appearing on both sides is listed once. Nulls are filtered inside, so GetString(0)
			// never sees one.
			string strSQL = @"SELECT	DekWal.SyWal, XWykazWalut.NaWaluty
FROM	
(
	SELECT DISTINCT SyWalWN SyWal FROM FKDekretyWaluta WHERE SyWalWN IS NOT NULL
	UNION
	SELECT DISTINCT SyWalMA SyWal FROM FKDekretyWaluta WHERE SyWalMA IS NOT NULL
) DekWal
LEFT OUTER JOIN XWykazWalut
	ON	DekWal.SyWal = XWykazWalut.SyWaluty
ORDER BY DekWal.SyWal";

			List<KodOpis> kolekcja = new List<KodOpis>();

			using (IDataReader dr = baza.PolDajDataReader(strSQL))
			{
				while (dr.Read())
				{
					string syWal = dr.GetString(0);
					string naWal = dr.IsDBNull(1) ? "" : dr.GetString(1);
					kolekcja.Add(new KodOpis(syWal, naWal));
				}
			}

			return kolekcja.ToArray();
		}

		/// <summary>
		/// Metoda zwracająca rekord dla podanego klucza
		/// </summary>
		/// <param name="syWaluty">klucz</param>
		static public CurrencyList DajObiekt(string syWaluty)
		{
			// Reads by key without the active filter and returns null when no row matches, so
			// callers must check the result.
			DataTable dt = baza.PolDajDT_DA("select syWaluty, naWaluty, jePrzelicz, iSO, aktywny, status, oper, dataCzas from XWykazWalut where SyWaluty=@0", syWaluty, System.Data.DbType.AnsiString, syWaluty.Length);

			CurrencyList x = null;

			if(dt.Rows.Count>0)
			{
				x = DataRow2XWykazWalut(dt.Rows[0]);
			}

			return x;
		}

        /// <summary>
        /// Metoda sprawdzająca czy istnieje obiekt
        /// </summary>
        /// <param name="syWaluty">klucz</param>
        static public bool CzyIstnieje(string syWaluty)
        {
            return baza.PolDajInt("select count(*) from XWykazWalut where SyWaluty=@0", syWaluty, System.Data.DbType.AnsiString, syWaluty.Length) > 0;
        }

		/// <summary>
		/// Metoda dopisująca obiekt do bazy
		/// </summary>
        public bool Dopisz()
        {
			// Sizes passed with each value: text lengths follow the current string, so empty
			// strings are sent as length zero; JePrzelicz and ISO go out as Int16 and must fit in
			// -32768..32767.
			baza.PolBezW("insert into XWykazWalut(SyWaluty, NaWaluty, JePrzelicz, ISO, Aktywny, Status, Oper, DataCzas) " +
				"values (@0, @1, @2, @3, @4, @5, @6, @7)", 
				syWaluty, System.Data.DbType.AnsiString,syWaluty.Length,
				naWaluty, System.Data.DbType.AnsiString, naWaluty.Length,
				jePrzelicz, System.Data.DbType.Int16, 2,
				iSO, System.Data.DbType.Int16, 2,
				aktywny, System.Data.DbType.Boolean, 1,
				status, System.Data.DbType.AnsiString, status.Length,
				oper, System.Data.DbType.AnsiString, oper.Length,
				dataCzas, System.Data.DbType.DateTime, 4);
            return true;
        }

		/// <summary>
		/// Metoda zmieniająca dane w obiekcie
		/// </summary>
        public bool Modyfikuj()
        {
			// The row is found by the current syWaluty and the key is written back unchanged, so
			// this cannot rename a currency; changing syWaluty first just updates a different row,
			// or none at all.
			baza.PolBezW("update XWykazWalut set SyWaluty=@0, NaWaluty=@1, JePrzelicz=@2, ISO=@3, Aktywny=@4, Status=@5, Oper=@6, DataCzas=@7 where SyWaluty=@8",
				syWaluty, System.Data.DbType.AnsiString,syWaluty.Length,
				naWaluty, System.Data.DbType.AnsiString, naWaluty.Length,
				jePrzelicz, System.Data.DbType.Int16, 2,
				iSO, System.Data.DbType.Int16, 2,
				aktywny, System.Data.DbType.Boolean, 1,
				status, System.Data.DbType.AnsiString, status.Length,
				oper, System.Data.DbType.AnsiString, oper.Length,
				dataCzas, System.Data.DbType.DateTime, 4,
				syWaluty, System.Data.DbType.AnsiString, syWaluty.Length);
            return true;
        }

		/// <summary>
		/// Metoda usuwająca obiekt
		/// </summary>
        public bool Usun()
        {
			// The update before the delete stores the operator and time on the row, so whatever
			// records deletions can see who removed it. Both steps share one transaction so that
			// either both happen or neither does.
			baza.OtworzPolaczenie();
			bool jestTrans = baza.OtworzTransakcje();

			this.oper = upr.Login;
			this.dataCzas = DateTime.Now;

			try
			{
				this.Modyfikuj();
				baza.PolBezW("delete from XWykazWalut where SyWaluty=@0 ", syWaluty, System.Data.DbType.AnsiString, syWaluty.Length);

				// Commits and closes only when this call opened the transaction; inside an outer
				// transaction the caller decides.
				if (jestTrans) { baza.ZamknijTransakcje(true); baza.ZamknijPolaczenie(); };
			}
			catch (Exception e)
			{
				if (jestTrans) { baza.ZamknijTransakcje(false); baza.ZamknijPolaczenie(); };
				// Rethrowing with throw e resets the stack trace to this line.
				throw e;
			}
            return true;
        }

		/// <summary>
		/// Metoda konwertująca DataRow do obiektu
		/// </summary>
		public static CurrencyList DataRow2XWykazWalut(DataRow dr)
		{
			// Each field is read on its own, so a missing column or an unparsable value leaves
			// that field at its default instead of discarding the whole row. For example, a null
			// DataCzas keeps the default date.
			try 
			{
				CurrencyList x = new CurrencyList();
				try{x.syWaluty = dr["SyWaluty"].ToString();}catch{}
				try{x.naWaluty = dr["NaWaluty"].ToString();}catch{}
				try{x.jePrzelicz = int.Parse(dr["JePrzelicz"].ToString());}catch{}
				try{x.iSO = int.Parse(dr["ISO"].ToString());}catch{}
				try{x.aktywny = bool.Parse(dr["Aktywny"].ToString());}catch{}
				try{x.status = dr["Status"].ToString();}catch{}
				try{x.oper = dr["Oper"].ToString();}catch{}
				try{x.dataCzas = DateTime.Parse(dr["DataCzas"].ToString());}catch{}
				return x;
			}
			catch (Exception)
			{
				return null;
			}
		}

		/// <summary>
		/// Metoda szukająca pozycji w tablicy, wg klucza głównego
		/// </summary>
		/// <param name="x">obiekt do odszukania</param>
		/// <param name="dt">tablica do przeszukania</param>
		public static int SzukajPozWDT(CurrencyList x, DataTable dt)
		{
			// Compares codes as exact, case-sensitive strings and returns the row index, or -1
			// when nothing matches or x is null.
			if (x != null) 
			{
				int i = 0;
				while(i<dt.Rows.Count && dt.Rows[i]["SyWaluty"].ToString()!=x.syWaluty.ToString())i++;

				if(i!=dt.Rows.Count) return i; 
				else return -1;
			} 
			else return -1;
		}

		/// <summary>
		/// Metoda szukająca pozycji w tablicy, wg wskazanej kolumny
		/// </summary>
		/// <param name="nazwaKolumny">nazwa kolumny</param>
		/// <param name="wartKolumny">wartosc w komorce</param>
		/// <param name="dt">tablica do przeszukania</param>
		public static CurrencyList SzukajPozWDTPoKolumnie(string nazwaKolumny, string wartKolumny, DataTable dt)
		{
			// Any error, such as an unknown column name, gives null, the same as no match.
			try 
			{
				int i = 0;
				while(i<dt.Rows.Count && dt.Rows[i][nazwaKolumny].ToString()!=wartKolumny)i++;

				if(i!=dt.Rows.Count) return DataRow2XWykazWalut(dt.Rows[i]); 
				else return null;
			} 
			catch
			{
				return null;
			}
		}

		#region IKlasaDziedzinowa Members

		public IKlasaDziedzinowa I_PobierzObiekt(string klucz)
		{
			return DajObiekt(klucz);
		}

		public bool I_SprawdzPoprawnosc(string klucz)
		{
			return CzyIstnieje(klucz);
		}

		public string I_PobierzOpis(string klucz)
		{
			// Throws when the key does not exist, because DajObiekt then returns null.
			return DajObiekt(klucz).naWaluty;
		}

		public string I_DajKlucz()
		{
			return syWaluty;
		}

		#endregion
    }
}
