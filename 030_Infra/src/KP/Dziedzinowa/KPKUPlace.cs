/*
 * Maps rows of the KPKUPlace table, each keyed by person, contract type, contract number, change
 * date and component code, to objects and back. It uses a static DostepBd and Uprawnienia shared
 * by all instances, set through SetBaza and SetUprawnienia. Instance methods insert, update and
 * delete the row whose key equals the object's current five key fields. Static methods read single
 * rows, whole contracts or date-bounded slices into DataTable or DataSet objects, and run bulk
 * deletes or date moves for one contract. Rows read back are turned into objects by
 * DataRow2KPKUPlace, and query parameters are passed as value, DbType and size triples.
 */
using System;
using System.Data;
using Infra.Standardy;
using Infra.Bazy;
using System.Windows.Forms;
using Infra.Bezpieczenstwo;
using Infra.Formy;

// Tabela: KPKUPlace
// Obiekty tej klasy reprezentuja wiersze tabeli

namespace Infra.KP.Dziedzinowa
{
	/// <summary>
	/// Each instance holds one row of the table, and all instances share baza and upr, so SetBaza
	/// must run before any method that touches the database.
	/// </summary>
	[InitDb, InitUpr]
	public class KPKUPlace : IKlasaDziedzinowa
	{
		// Pola prywatne i ich wlasciwosci publiczne

		public System.Int32? nrEwid;								// - Identyfikator osoby

		/// <summary>
		/// Sent as a one-character fixed-length parameter and read back as the first character of
		/// the column text; an empty column text throws inside DataRow2KPKUPlace's per-field catch
		/// and leaves this field null.
		/// </summary>
		public System.Char? typUmowy;								// - Typ umowy

		public string nrUmowy;										// - Numer umowy

		public System.DateTime? dataZmiany;							// - Data zmiany zapisów

		public string kodSkladn;									// - Kod składnika

		public string kodSklPodstawy;								// - Kod składnika, którego odnosi siê dany składnik (np. dla podatku jest to sk³adnik wynagrodzenia)

		/// <summary>
		/// Sent wrapped in a Paczka together with the bytes 6 and 2, as procPodstawy is; wartosc is
		/// wrapped with 10 and 2 instead.
		/// </summary>
		public System.Decimal? kwotaBazowa;							// - Kwota bazowa, procent od której jest naliczany składnik

		public System.Decimal? procPodstawy;						// - Kwota w procentach, od której jest naliczony składnik

		public System.DateTime? dataWazn;							// - Data do której działa wprowadzona zmiana

		public string kateg;										// - Kategoria składnika

		public string waluta;										// - Waluta składnika

		public System.Decimal? wartosc;								// - Wartoœæ podstawowa (stawka, kwota, etc.)

		/// <summary>
		/// Dopisz and Modyfikuj never send this field; they send upr.Login, or a single space in
		/// Dopisz when upr is null, so assigning it only changes the in-memory object.
		/// </summary>
		public string oper;											// - Operator

		/// <summary>
		/// Ignored on write: the insert and the update both store the server's GetDate() in
		/// DataCzas instead.
		/// </summary>
		public System.DateTime? dataCzas;							// - Data i czas wprowadzenia pomiaru





		// Wlasciwosci statyczne

		private static DostepBd baza;

		/// <summary>
		/// Modyfikuj and Usun read upr.Login directly, so SetUprawnienia must be called before
		/// them; only Dopisz accepts a null upr.
		/// </summary>
		private static Uprawnienia upr;

		public static void SetBaza(DostepBd baza1) { baza = baza1; }

		public static void SetUprawnienia(Uprawnienia upr1) { upr = upr1; }





		// Konstruktor

		public KPKUPlace(System.Int32? nrEwid, System.Char? typUmowy, string nrUmowy, System.DateTime? dataZmiany, string kodSkladn, string kodSklPodstawy, System.Decimal? kwotaBazowa, System.Decimal? procPodstawy, System.DateTime? dataWazn, string kateg, string waluta, System.Decimal? wartosc, string oper, System.DateTime? dataCzas )
		{
			this.nrEwid = nrEwid;
			this.typUmowy = typUmowy;
			this.nrUmowy = nrUmowy;
			this.dataZmiany = dataZmiany;
			this.kodSkladn = kodSkladn;
			this.kodSklPodstawy = kodSklPodstawy;
			this.kwotaBazowa = kwotaBazowa;
			this.procPodstawy = procPodstawy;
			this.dataWazn = dataWazn;
			this.kateg = kateg;
			this.waluta = waluta;
			this.wartosc = wartosc;
			this.oper = oper;
			this.dataCzas = dataCzas;
		}

		/// <summary>
		/// Leaves every field null; DataRow2KPKUPlace starts from this and fills the fields one at
		/// a time.
		/// </summary>
		public KPKUPlace()
		{

		}





		// Metody statyczne

		public static DataSet DajWszystko(DataSet ds)
		{
			// Loads the whole table, with no filter, into a table named KPKUPlace in the caller's
			// DataSet and returns that same DataSet.
			baza.PolDajDS_DA(
				"select nrEwid, typUmowy, nrUmowy, dataZmiany, kodSkladn, kodSklPodstawy, kwotaBazowa, procPodstawy, dataWazn, kateg, waluta, wartosc, oper, dataCzas " +
				"from KPKUPlace"
				, "KPKUPlace", ds);
			// Declares the five key columns as the primary key so callers can use Rows.Find. The
			// name lookups match the lowercase selected columns because DataColumnCollection falls
			// back to a case-insensitive match, and setting the key throws if the loaded rows
			// repeat a key.
			ds.Tables["KPKUPlace"].PrimaryKey = new DataColumn[] {
				ds.Tables["KPKUPlace"].Columns["NrEwid"],
				ds.Tables["KPKUPlace"].Columns["NrUmowy"],
				ds.Tables["KPKUPlace"].Columns["KodSkladn"],
				ds.Tables["KPKUPlace"].Columns["DataZmiany"],
				ds.Tables["KPKUPlace"].Columns["TypUmowy"]};
			return ds;
		}

		public static KPKUPlace DajObiekt(System.Int32? nrEwid, System.Char? typUmowy, string nrUmowy, System.DateTime? dataZmiany, string kodSkladn )
		{
			// Sizes are 4 for Int32 and DateTime, the string length for strings, and 1 for a char
			// or any null. A null key part goes in as DBNull, which under standard SQL comparison
			// matches no row, so the method then returns null.
			DataTable dt = baza.PolDajDT_DA(
				"select nrEwid, typUmowy, nrUmowy, dataZmiany, kodSkladn, kodSklPodstawy, kwotaBazowa, procPodstawy, dataWazn, kateg, waluta, wartosc, oper, dataCzas " +
				"from KPKUPlace where NrEwid=@0 AND NrUmowy=@1 AND KodSkladn=@2 AND DataZmiany=@3 AND TypUmowy=@4",
				(object)nrEwid ?? System.DBNull.Value, DbType.Int32, !nrEwid.HasValue ? 1 : 4, nrUmowy ?? (object)System.DBNull.Value, DbType.AnsiString, nrUmowy == null ? 1 : nrUmowy.Length, kodSkladn ?? (object)System.DBNull.Value, DbType.AnsiString, kodSkladn == null ? 1 : kodSkladn.Length, (object)dataZmiany ?? System.DBNull.Value, DbType.DateTime, !dataZmiany.HasValue ? 1 : 4, (object)typUmowy ?? System.DBNull.Value, DbType.StringFixedLength, !typUmowy.HasValue ? 1 : 1);
			// When the query returns several rows only the first becomes the object; an empty
			// result gives null.
			KPKUPlace kpKUPlace = null; if (dt.Rows.Count > 0) kpKUPlace = DataRow2KPKUPlace(dt.Rows[0]);
			return kpKUPlace;
		}

		public static bool CzyIstnieje(System.Int32? nrEwid, System.Char? typUmowy, string nrUmowy, System.DateTime? dataZmiany, string kodSkladn )
		{
			// Uses the same five-part key filter as DajObiekt but only counts rows; a count of one
			// or more gives true.
			int ile = baza.PolDajInt(
				"select count(*) from KPKUPlace where NrEwid=@0 AND NrUmowy=@1 AND KodSkladn=@2 AND DataZmiany=@3 AND TypUmowy=@4",
				(object)nrEwid ?? System.DBNull.Value, DbType.Int32, !nrEwid.HasValue ? 1 : 4, nrUmowy ?? (object)System.DBNull.Value, DbType.AnsiString, nrUmowy == null ? 1 : nrUmowy.Length, kodSkladn ?? (object)System.DBNull.Value, DbType.AnsiString, kodSkladn == null ? 1 : kodSkladn.Length, (object)dataZmiany ?? System.DBNull.Value, DbType.DateTime, !dataZmiany.HasValue ? 1 : 4, (object)typUmowy ?? System.DBNull.Value, DbType.StringFixedLength, !typUmowy.HasValue ? 1 : 1);
			return ile > 0;
		}





		// Metody dostepu do bazy

		public bool Dopisz()
		{
			// Inserts the object's fields as a new row, with Oper taken from upr.Login and
			// DataCzas from the server clock. True is returned whenever PolBezW returns without
			// throwing, so failures reach the caller only as exceptions.
			baza.PolBezW("insert into KPKUPlace(NrEwid, TypUmowy, NrUmowy, DataZmiany, KodSkladn, KodSklPodstawy, KwotaBazowa, "
				+ "ProcPodstawy, DataWazn, Kateg, Waluta, Wartosc, Oper, DataCzas) "
				+ "values (@0, @1, @2, @3, @4, @5, @6, @7, @8, @9, @10, @11, @12, GetDate())",
				(object)nrEwid ?? System.DBNull.Value, DbType.Int32, !nrEwid.HasValue ? 1 : 4, (object)typUmowy ?? System.DBNull.Value, DbType.StringFixedLength, !typUmowy.HasValue ? 1 : 1, nrUmowy ?? (object)System.DBNull.Value, DbType.AnsiString, nrUmowy == null ? 1 : nrUmowy.Length, (object)dataZmiany ?? System.DBNull.Value, DbType.DateTime, !dataZmiany.HasValue ? 1 : 4, kodSkladn ?? (object)System.DBNull.Value, DbType.AnsiString, kodSkladn == null ? 1 : kodSkladn.Length, kodSklPodstawy ?? (object)System.DBNull.Value, DbType.AnsiString, kodSklPodstawy == null ? 1 : kodSklPodstawy.Length, new Paczka(kwotaBazowa ?? (object)System.DBNull.Value, (byte)6, (byte)2), DbType.Decimal, 5, new Paczka(procPodstawy ?? (object)System.DBNull.Value, (byte)6, (byte)2), DbType.Decimal, 5, (object)dataWazn ?? System.DBNull.Value, DbType.DateTime, !dataWazn.HasValue ? 1 : 4, kateg ?? (object)System.DBNull.Value, DbType.AnsiString, kateg == null ? 1 : kateg.Length, waluta ?? (object)System.DBNull.Value, DbType.AnsiString, waluta == null ? 1 : waluta.Length, new Paczka(wartosc ?? (object)System.DBNull.Value, (byte)10, (byte)2), DbType.Decimal, 5, upr == null ? " " : upr.Login, DbType.AnsiString, upr == null ? 1 : upr.Login.Length);
			return true;
		}

		public bool Modyfikuj()
		{
			// The WHERE values @13 to @17 are the same current fields as the SET values @0 to @4,
			// so this cannot move a row to a new key. Changing a key field on the object and then
			// calling Modyfikuj targets the row that already has the new key, and updates nothing
			// if no such row exists.
			baza.PolBezW("update KPKUPlace set NrEwid=@0, TypUmowy=@1, NrUmowy=@2, DataZmiany=@3, KodSkladn=@4, KodSklPodstawy=@5, "
				+ "KwotaBazowa=@6, ProcPodstawy=@7, DataWazn=@8, Kateg=@9, Waluta=@10, Wartosc=@11, "
				+ "Oper=@12, DataCzas=GetDate() "
				+ "where NrEwid=@13 and NrUmowy=@14 and KodSkladn=@15 and DataZmiany=@16 and TypUmowy=@17",
				(object)nrEwid ?? System.DBNull.Value, DbType.Int32, !nrEwid.HasValue ? 1 : 4, (object)typUmowy ?? System.DBNull.Value, DbType.StringFixedLength, !typUmowy.HasValue ? 1 : 1, nrUmowy ?? (object)System.DBNull.Value, DbType.AnsiString, nrUmowy == null ? 1 : nrUmowy.Length, (object)dataZmiany ?? System.DBNull.Value, DbType.DateTime, !dataZmiany.HasValue ? 1 : 4, kodSkladn ?? (object)System.DBNull.Value, DbType.AnsiString, kodSkladn == null ? 1 : kodSkladn.Length, kodSklPodstawy ?? (object)System.DBNull.Value, DbType.AnsiString, kodSklPodstawy == null ? 1 : kodSklPodstawy.Length, new Paczka(kwotaBazowa ?? (object)System.DBNull.Value, (byte)6, (byte)2), DbType.Decimal, 5, new Paczka(procPodstawy ?? (object)System.DBNull.Value, (byte)6, (byte)2), DbType.Decimal, 5, (object)dataWazn ?? System.DBNull.Value, DbType.DateTime, !dataWazn.HasValue ? 1 : 4, kateg ?? (object)System.DBNull.Value, DbType.AnsiString, kateg == null ? 1 : kateg.Length, waluta ?? (object)System.DBNull.Value, DbType.AnsiString, waluta == null ? 1 : waluta.Length, new Paczka(wartosc ?? (object)System.DBNull.Value, (byte)10, (byte)2), DbType.Decimal, 5, upr.Login, DbType.AnsiString, upr.Login.Length, (object)nrEwid ?? System.DBNull.Value, DbType.Int32, !nrEwid.HasValue ? 1 : 4, nrUmowy ?? (object)System.DBNull.Value, DbType.AnsiString, nrUmowy == null ? 1 : nrUmowy.Length, kodSkladn ?? (object)System.DBNull.Value, DbType.AnsiString, kodSkladn == null ? 1 : kodSkladn.Length, (object)dataZmiany ?? System.DBNull.Value, DbType.DateTime, !dataZmiany.HasValue ? 1 : 4, (object)typUmowy ?? System.DBNull.Value, DbType.StringFixedLength, !typUmowy.HasValue ? 1 : 1);
			return true;
		}

		public bool Usun()
		{
			// Opens the connection and a transaction so the update and the delete below succeed or
			// fail together. Only when OtworzTransakcje returned true does this method commit or
			// roll back and close the connection; otherwise it leaves them to the caller.
			baza.OtworzPolaczenie();
			bool czyTransakcja = baza.OtworzTransakcje();
			oper = upr.Login;
			dataCzas = DateTime.Now;
			try
			{
				// Runs in the same transaction as the delete, so the row is first rewritten with
				// the current login in Oper and the server time in DataCzas, then removed.
				Modyfikuj();
				baza.PolBezW("delete from KPKUPlace where NrEwid=@0 and NrUmowy=@1 and KodSkladn=@2 and DataZmiany=@3 and TypUmowy=@4 ",
				(object)nrEwid ?? System.DBNull.Value, DbType.Int32, !nrEwid.HasValue ? 1 : 4, nrUmowy ?? (object)System.DBNull.Value, DbType.AnsiString, nrUmowy == null ? 1 : nrUmowy.Length, kodSkladn ?? (object)System.DBNull.Value, DbType.AnsiString, kodSkladn == null ? 1 : kodSkladn.Length, (object)dataZmiany ?? System.DBNull.Value, DbType.DateTime, !dataZmiany.HasValue ? 1 : 4, (object)typUmowy ?? System.DBNull.Value, DbType.StringFixedLength, !typUmowy.HasValue ? 1 : 1);
				
				if (czyTransakcja == true) { baza.ZamknijTransakcje(true); baza.ZamknijPolaczenie(); }
			}
			catch (Exception e)
			{
				// On any failure the transaction is rolled back, when it was opened here, and the
				// exception is rethrown to the caller.
				if (czyTransakcja == true) { baza.ZamknijTransakcje(false); baza.ZamknijPolaczenie(); }
				throw e;
			}
			return true;
		}





		// Metody statyczne dostepu do bazy

		public static KPKUPlace DataRow2KPKUPlace(DataRow dr)
		{
			try
			{
				// Each column is converted from its string form in its own try block, so a missing
				// column or a failed parse leaves just that field null while the rest are still
				// filled. The outer catch returns null only if something outside those blocks
				// throws.
				KPKUPlace kpKUPlace = new KPKUPlace();
				try { kpKUPlace.nrEwid = dr.IsNull("NrEwid") ? null : (System.Int32?)Int32.Parse(dr["NrEwid"].ToString()); }
				catch { }
				try { kpKUPlace.typUmowy = dr.IsNull("TypUmowy") ? null : (System.Char?)dr["TypUmowy"].ToString()[0]; }
				catch { }
				try { kpKUPlace.nrUmowy = dr.IsNull("NrUmowy") ? null : dr["NrUmowy"].ToString(); }
				catch { }
				// Dates are parsed from their ToString text in the current culture, the same
				// culture that produced that text.
				try { kpKUPlace.dataZmiany = dr.IsNull("DataZmiany") ? null : (System.DateTime?)DateTime.Parse(dr["DataZmiany"].ToString()); }
				catch { }
				try { kpKUPlace.kodSkladn = dr.IsNull("KodSkladn") ? null : dr["KodSkladn"].ToString(); }
				catch { }
				try { kpKUPlace.kodSklPodstawy = dr.IsNull("KodSklPodstawy") ? null : dr["KodSklPodstawy"].ToString(); }
				catch { }
				try { kpKUPlace.kwotaBazowa = dr.IsNull("KwotaBazowa") ? null : (System.Decimal?)Decimal.Parse(dr["KwotaBazowa"].ToString()); }
				catch { }
				try { kpKUPlace.procPodstawy = dr.IsNull("ProcPodstawy") ? null : (System.Decimal?)Decimal.Parse(dr["ProcPodstawy"].ToString()); }
				catch { }
				try { kpKUPlace.dataWazn = dr.IsNull("DataWazn") ? null : (System.DateTime?)DateTime.Parse(dr["DataWazn"].ToString()); }
				catch { }
				try { kpKUPlace.kateg = dr.IsNull("Kateg") ? null : dr["Kateg"].ToString(); }
				catch { }
				try { kpKUPlace.waluta = dr.IsNull("Waluta") ? null : dr["Waluta"].ToString(); }
				catch { }
				try { kpKUPlace.wartosc = dr.IsNull("Wartosc") ? null : (System.Decimal?)Decimal.Parse(dr["Wartosc"].ToString()); }
				catch { }
				try { kpKUPlace.oper = dr.IsNull("Oper") ? null : dr["Oper"].ToString(); }
				catch { }
				try { kpKUPlace.dataCzas = dr.IsNull("DataCzas") ? null : (System.DateTime?)DateTime.Parse(dr["DataCzas"].ToString()); }
				catch { }
				return kpKUPlace;
			}
			catch { return null; }
		}

		public static int SzukajPozWDT(KPKUPlace x, DataTable dt)
		{
			// Returns -1 for a null x. Otherwise it scans the rows in order and returns the index
			// of the first whose five key columns, compared as text, equal the object's fields.
			if (x != null)
			{
				int cnt = 0;
				for (; cnt < dt.Rows.Count; cnt++)
					if (dt.Rows[cnt]["NrEwid"].ToString() == x.nrEwid.ToString() && dt.Rows[cnt]["NrUmowy"].ToString() == x.nrUmowy.ToString() && dt.Rows[cnt]["KodSkladn"].ToString() == x.kodSkladn.ToString() && dt.Rows[cnt]["DataZmiany"].ToString() == x.dataZmiany.ToString() && dt.Rows[cnt]["TypUmowy"].ToString() == x.typUmowy.ToString()) break;
				if (cnt != dt.Rows.Count) return cnt;
				else return -1;
			}
			else return -1;
		}

		public static KPKUPlace SzukajPozWDTPoKolumnie(string nazwaKolumny, string wartKolumny, DataTable dt)
		{
			try
			{
				// Returns the first row whose named column, as text, equals wartKolumny, converted
				// to an object. No match, an unknown column name or any other exception yields
				// null.
				int pos = 0;
				for (; pos < dt.Rows.Count; pos++)
					if (dt.Rows[pos][nazwaKolumny].ToString() == wartKolumny)
						break;
				if (pos == dt.Rows.Count)
					return null;
				return DataRow2KPKUPlace(dt.Rows[pos]);
			}
			catch { return null; }
		}





		// Implementacja interfejsu IKlasaDziedzinowa

		public IKlasaDziedzinowa I_PobierzObiekt(string klucz)	// - Pobiera obiekt o określonym kluczu
		{
			return null;
		}

		public bool I_SprawdzPoprawnosc(string klucz)			// - Sprawdza czy obiekt o określonym kluczu istnieje w bazie (spójność danych)
		{
			return false;
		}

		public string I_PobierzOpis(string klucz)				// - Pobiera opis obiektu o określonym kluczu
		{
			return "";
		}

		public string I_DajKlucz()								// - Daje klucz (jednoznacznie identyfikujący obiekt) typu string
		{
			return "";
		}





			/// <summary>
			/// Fills only the five key fields; the data fields stay null.
			/// </summary>
			public KPKUPlace(int nrewid, char typumowy, string nrumowy, DateTime datazmiany, string kodskladnika)
		{
			this.typUmowy = typumowy;
			this.nrEwid = nrewid;
			this.nrUmowy = nrumowy;
			this.dataZmiany = datazmiany;
			this.kodSkladn = kodskladnika;
		}

		/// <summary>
		/// True if the contract has any row at exactly that change date, whatever its KodSkladn.
		/// </summary>
		public static bool CzyIstniejeDataZmiany(int nrEwid, char typUmowy, string nrUmowy, DateTime dataZmiany)
		{
			string s = @"SELECT	COUNT(*)
FROM	KPKUPlace
WHERE	NrEwid = @0
	AND	TypUmowy = @1
	AND	NrUmowy = @2
	AND	DataZmiany = @3";
			return baza.PolDajInt(s, nrEwid, DbType.Int32, 4, typUmowy, DbType.AnsiStringFixedLength, 1,
				nrUmowy, DbType.AnsiString, nrUmowy.Length, dataZmiany, DbType.DateTime, 4) > 0;
		}

		/// <summary>
		/// Works like CzyIstniejeDataZmiany but is narrowed to one component code.
		/// </summary>
		public static bool CzyIstniejeDataZmianyDlaSkladnika(int nrEwid, char typUmowy, string nrUmowy, string kodSkladn, DateTime dataZmiany)
		{
			string s = @"SELECT	COUNT(*)
FROM	KPKUPlace
WHERE	NrEwid = @0
	AND	TypUmowy = @1
	AND	NrUmowy = @2
    AND KodSkladn = @3
	AND	DataZmiany = @4";
			return baza.PolDajInt(s, nrEwid, DbType.Int32, 4, typUmowy, DbType.AnsiStringFixedLength, 1,
				nrUmowy, DbType.AnsiString, nrUmowy.Length
                , kodSkladn , DbType.String, kodSkladn.Length
                , dataZmiany, DbType.DateTime, 4) > 0;
		}

		/// <summary>
		/// Returns the latest row for the component dated on or before dataZmiany. With rows at
		/// change dates D1 &lt; D2 and a query date between them, the descending sort puts D1 first
		/// and its row is returned; no earlier row gives null.
		/// </summary>
		public static KPKUPlace DajObiektPrzedData(System.Int32? nrEwid, System.Char? typUmowy, string nrUmowy, System.DateTime? dataZmiany, string kodSkladn)
		{
			DataTable dt = baza.PolDajDT_DA(
				"select * " +
				"from KPKUPlace where NrEwid=@0 AND NrUmowy=@1 AND KodSkladn=@2 AND DataZmiany<=@3 AND TypUmowy=@4 order by DataZmiany desc",
				(object)nrEwid ?? System.DBNull.Value, DbType.Int32, !nrEwid.HasValue ? 1 : 4, nrUmowy ?? (object)System.DBNull.Value, DbType.AnsiString, nrUmowy == null ? 1 : nrUmowy.Length, kodSkladn ?? (object)System.DBNull.Value, DbType.AnsiString, kodSkladn == null ? 1 : kodSkladn.Length, (object)dataZmiany ?? System.DBNull.Value, DbType.DateTime, !dataZmiany.HasValue ? 1 : 4, (object)typUmowy ?? System.DBNull.Value, DbType.StringFixedLength, !typUmowy.HasValue ? 1 : 1);
			KPKUPlace kpuPlace = null; if (dt.Rows.Count > 0) kpuPlace = DataRow2KPKUPlace(dt.Rows[0]);
			return kpuPlace;
		}

		public static bool UsunDateZmiany(int nrewid, char typumowy, string nrumowy, DateTime datazmiany)
		{
			// Deletes every component row of the contract at that exact change date, not just one
			// component.
			baza.PolBezW("delete from KPKUPlace where NrEwid=@0 and TypUmowy=@1 and NrUmowy=@2 and DataZmiany=@3",
				nrewid, DbType.Int32, 4, typumowy, DbType.StringFixedLength, 1, nrumowy, DbType.AnsiString, nrumowy.Length,
				datazmiany, DbType.DateTime, 4);
			return true;
		}

		public static DataSet WarunkiWynagrDoUmowy(int nrewid, char typumowy, string nrumowy, DataSet ds)
		{
			// Loads all rows of one contract, across all dates and components, into the KPKUPlace
			// table of ds. It sets the same five key columns in a different order.
			baza.PolDajDS_DA("select * from KPKUPlace where NrEwid=@0 and TypUmowy=@1 and NrUmowy=@2",
				"KPKUPlace", ds, nrewid, DbType.Int32, 4, typumowy, DbType.StringFixedLength, 1, nrumowy, DbType.AnsiString, nrumowy.Length);
			ds.Tables["KPKUPlace"].PrimaryKey = new DataColumn[] {
				ds.Tables["KPKUPlace"].Columns["NrEwid"],
				ds.Tables["KPKUPlace"].Columns["TypUmowy"],
				ds.Tables["KPKUPlace"].Columns["NrUmowy"],
				ds.Tables["KPKUPlace"].Columns["DataZmiany"],
				ds.Tables["KPKUPlace"].Columns["KodSkladn"]};
			return ds;
		}

		public static DataSet DajWszystkoNrEwidTypUmowyNrUmowyDataZmiany(int nrEwid, char typUmowy, string nrUmowy, DateTime data, DataSet ds)
		{
			// data.Date drops the time of day, so only rows whose DataZmiany is stored at midnight
			// of that day match.
			baza.PolDajDS_DA
				("select nrEwid, typUmowy, nrUmowy, dataZmiany, kodSkladn, kodSklPodstawy, kwotaBazowa, " +
					"procPodstawy, dataWazn, kateg, waluta, wartosc, oper, dataCzas " +
					"from KPKUPlace " +
					"where NrEwid=@0 AND TypUmowy=@1 AND NrUmowy=@2 AND DataZmiany=@3",
					"KPKUPlace", ds, nrEwid, DbType.Int32, 4, typUmowy, DbType.String, 1, nrUmowy, DbType.String, nrUmowy.Length,
					data.Date, DbType.DateTime, 4
				);
			ds.Tables["KPKUPlace"].PrimaryKey = new DataColumn[] {
				ds.Tables["KPKUPlace"].Columns["NrEwid"],
				ds.Tables["KPKUPlace"].Columns["NrUmowy"],
				ds.Tables["KPKUPlace"].Columns["KodSkladn"],
				ds.Tables["KPKUPlace"].Columns["DataZmiany"],
				ds.Tables["KPKUPlace"].Columns["TypUmowy"]};
			return ds;
		}

		public static DataTable DajWierszeNrEwidTypUmowyNrUmowyDoDaty(int nrEwid, char typUmowy, string nrUmowy, DateTime pDataZmianyDo, bool wszystkieZmianyDoDaty)
		{
			string s;
			// When false, the subquery finds the single latest change date of the whole contract
			// at or before the limit and returns only rows of that date, so a component with no
			// row at that date is left out even if it had one earlier. When true, every row up to
			// the limit is returned. Both are sorted by component, then date.
			if (!wszystkieZmianyDoDaty)
			s= @"SELECT	Place.* 
FROM	KPKUPlace Place
WHERE	NrEwid = @0
	AND TypUmowy = @1 
	AND NrUmowy = @2 
	AND DataZmiany = (SELECT MAX(DataZmiany)
					FROM	KPKUPlace Wew
					WHERE	Wew.NrEwid = Place.NrEwid
						AND	Wew.TypUmowy = Place.TypUmowy
						AND	Wew.NrUmowy= Place.NrUmowy
						AND	Wew.DataZmiany <= @3)
ORDER BY KodSkladn, DataZmiany";
			else
s = @"SELECT	Place.* 
FROM	KPKUPlace Place
WHERE	NrEwid = @0
	AND TypUmowy = @1 
	AND NrUmowy = @2 
	AND DataZmiany <= @3
ORDER BY KodSkladn, DataZmiany";
			// The limit is pDataZmianyDo.Date, so a change stored later on that same day, with a
			// time past midnight, is excluded.
			return baza.PolDajDT_DA(s, nrEwid, DbType.Int32, 4, typUmowy, DbType.String, 1, nrUmowy, DbType.String, nrUmowy.Length, pDataZmianyDo.Date, DbType.DateTime, 4);
		}

		public static DataTable DajWierszeNrEwidTypUmowyNrUmowyDoDaty(int nrEwid, char typUmowy, string nrUmowy, DateTime pDataZmianyDo, DataTable dt)
		{
			// Uses the same latest-change-date selection as the false branch of the other
			// overload, and also drops rows whose DataWazn lies before the limit date; a null
			// DataWazn counts as open-ended.
			string s = @"SELECT	Place.* 
FROM	KPKUPlace Place
WHERE	NrEwid = @0
	AND TypUmowy = @1 
	AND NrUmowy = @2 
	AND DataZmiany = (SELECT MAX(DataZmiany)
					FROM	KPKUPlace Wew
					WHERE	Wew.NrEwid = Place.NrEwid
						AND	Wew.TypUmowy = Place.TypUmowy
						AND	Wew.NrUmowy= Place.NrUmowy
						AND	Wew.DataZmiany <= @3)
    AND (DataWazn IS NULL OR DataWazn >= @3)
ORDER BY KodSkladn, DataZmiany";
			// Rows are loaded into dt's own DataSet under dt.TableName, so dt must belong to a
			// DataSet; the same dt is returned rather than a new table.
			baza.PolDajDS_DA(s, dt.TableName, dt.DataSet, nrEwid, DbType.Int32, 4, typUmowy, DbType.String, 1, nrUmowy, DbType.String, nrUmowy.Length, pDataZmianyDo.Date, DbType.DateTime, 4);
			return dt;
		}

		public static DataTable Lista_KodSkladn_Z_DatyZmiany(int nrewid, char typumowy, string nrumowy, DateTime datazmiany)
		{
			// Returns a one-column table of the component codes present at exactly that change
			// date.
			return baza.PolDajDT_DA("select KodSkladn " +
				"from KPKUPlace where NrEwid=@0 AND TypUmowy=@1 AND NrUmowy=@2 AND DataZmiany=@3",
				"KPKUPlace", nrewid, DbType.Int32, 4, typumowy, DbType.String, 1, nrumowy, DbType.String, nrumowy.Length,
				datazmiany, DbType.Date, 2);
		}

		public static void ZmienDateUmowy(int nrEwid, char typUmowy, string nrUmowy, DateTime poprzedniaDataZmiany, DateTime nowaDataZmiany)
		{
			// Moves every row of the contract from one change date to another, with @3 as the old
			// date and @4 as the new one. Oper and DataCzas are left as they were, unlike in
			// Modyfikuj.
			string s = @"UPDATE	KPKUPlace
SET		DataZmiany = @4
WHERE	NrEwid = @0
	AND	TypUmowy = @1
	AND	NrUmowy = @2
	AND DataZmiany = @3";
			baza.PolBezW(s, nrEwid, DbType.Int32, 4, typUmowy, DbType.AnsiStringFixedLength, 1,
				nrUmowy, DbType.AnsiString, nrUmowy.Length, poprzedniaDataZmiany, DbType.DateTime, 4, nowaDataZmiany, DbType.DateTime, 4);
		}

		public static void UsunWpisyPrzedData(int nrEwid, char typUmowy, string nrUmowy, DateTime dataUmowyOd)
		{
			// Strict less-than, so rows dated exactly dataUmowyOd are kept.
			string s = @"DELETE	FROM KPKUPlace
WHERE	NrEwid = @0
	AND	TypUmowy = @1
	AND NrUmowy = @2
	AND DataZmiany < @3";
			baza.PolBezW(s, nrEwid, DbType.Int32, 4, typUmowy, DbType.AnsiStringFixedLength, 1,
				nrUmowy, DbType.AnsiString, nrUmowy.Length, dataUmowyOd, DbType.DateTime, 4);
		}
		
		public static void UsunWpisyPoDacie(int nrEwid, char typUmowy, string nrUmowy, DateTime dataUmowyDo)
		{
			// Strict greater-than, so rows dated exactly dataUmowyDo are kept.
			string s = @"DELETE	FROM KPKUPlace
WHERE	NrEwid = @0
	AND	TypUmowy = @1
	AND NrUmowy = @2
	AND DataZmiany > @3";
			baza.PolBezW(s, nrEwid, DbType.Int32, 4, typUmowy, DbType.AnsiStringFixedLength, 1,
				nrUmowy, DbType.AnsiString, nrUmowy.Length, dataUmowyDo, DbType.DateTime, 4);
		}

		public static DataSet DajKPKUPlaceBezKPKHP(DataTable dt)
		{
			// The left join keeps every KPKUPlace row, and KHP.DataZmiany is null only where KPKHP
			// has no row with the same four values. The result therefore lists, across all people,
			// each contract and change date that exists here but not in KPKHP, once each thanks to
			// DISTINCT.
			string s = @"SELECT	DISTINCT Place.NrEwid, Place.TypUmowy, Place.NrUmowy, Place.DataZmiany
FROM	KPKUPlace Place
LEFT OUTER JOIN KPKHP KHP
	ON  KHP.NrEwid = Place.NrEwid
	AND KHP.TypUmowy = Place.TypUmowy
	AND KHP.NrUmowy = Place.NrUmowy
	AND KHP.DataZmiany = Place.DataZmiany
WHERE	KHP.DataZmiany IS NULL";
			// Fills dt's DataSet under dt.TableName and returns that DataSet, not the table.
			baza.PolDajDS_DA(s, dt.TableName, dt.DataSet);
			return dt.DataSet;
		}
	}
}
