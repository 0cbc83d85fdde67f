/*
 * Maps rows of the EMTran table to objects and back. Every lookup, update and delete is keyed on
 * seven columns: OkresO, Rok, Mies, SyMag, SyDok, NrDok and LpDow. All database work goes through
 * the static baza and upr, which every instance shares. SetBaza and SetUprawnienia must therefore
 * run before any query method, or the first call on the null reference throws. Rows read as a
 * DataTable pass through DataRow2EMTran to become objects. Writes build positional parameter
 * triples of value, DbType and size from the object's fields.
 */
using System;
using System.Data;
using System.Xml.Serialization;

using Infra.Bazy;
using Infra.Formy;
using Infra.Standardy;
using Infra.Bezpieczenstwo;

namespace Infra.NEM {
	[InitDb()]
	[InitUpr()]
	public class EMTran : IKlasaDziedzinowa {    
		public int? okresO;
		public int? rok;
		public int? mies;
		public string syMag;
		public string syDok;
		public int? nrDok;
		public int? lpDow;
		public string syMat;
		public int? wyrCen;
		public decimal? ilo;
		public decimal? cenaEw;
		public decimal? warEw;
		public int? lpDz;
		public bool? przetran;
		public DateTime? fILIFOData;
		public int? fILIFONrKol;
		/// <summary>
		/// oper and dataCzas are not sent by Dopisz or Modyfikuj; those methods write upr.Login and
		/// the server's GetDate() into the row instead.
		/// </summary>
		public string oper;
		public DateTime? dataCzas;

		/// <summary>
		/// Shared by all instances and static methods and null until SetBaza runs, so each query
		/// method depends on it being set first.
		/// </summary>
		private static DostepBd baza;
		public static void SetBaza(DostepBd baza1) {
			baza = baza1;
		}

		/// <summary>
		/// Supplies the Login that insert and update write into the Oper column, replacing the
		/// instance's own oper.
		/// </summary>
		private static Uprawnienia upr;
		public static void SetUprawnienia(Uprawnienia upr1) {
			upr = upr1;
		}

		// konstruktor z inicjalizacja
		public EMTran(int? okresO, int? rok, int? mies, string syMag, string syDok, int? nrDok, int? lpDow, string syMat, int? wyrCen, decimal? ilo, decimal? cenaEw, decimal? warEw, int? lpDz, bool? przetran, DateTime? fILIFOData, int? fILIFONrKol, string oper, DateTime? dataCzas) {
			this.okresO = okresO;
			this.rok = rok;
			this.mies = mies;
			this.syMag = syMag;
			this.syDok = syDok;
			this.nrDok = nrDok;
			this.lpDow = lpDow;
			this.syMat = syMat;
			this.wyrCen = wyrCen;
			this.ilo = ilo;
			this.cenaEw = cenaEw;
			this.warEw = warEw;
			this.lpDz = lpDz;
			this.przetran = przetran;
			this.fILIFOData = fILIFOData;
			this.fILIFONrKol = fILIFONrKol;
			this.oper = oper;
			this.dataCzas = dataCzas;
		}
		
		// konstruktor bez inicjalizacji
		public EMTran() {
		}

		// pobranie wszystkich wierszy do DataSet
		public static DataSet DajWszystko(DataSet ds) {
			baza.PolDajDS_DA("select okresO, rok, mies, syMag, syDok, nrDok, lpDow, syMat, wyrCen, ilo, cenaEw, warEw, lpDz, przetran, fILIFOData, fILIFONrKol, oper, dataCzas from EMTran", "EMTran", ds);
			// The PrimaryKey is set after filling, so duplicate seven-part keys in the loaded data
			// cause an exception. Names are given in a different case from the select list, which
			// still resolves because DataTable column lookup by name falls back to a
			// case-insensitive match.
			ds.Tables["EMTran"].PrimaryKey = new DataColumn[] {ds.Tables["EMTran"].Columns["OkresO"], ds.Tables["EMTran"].Columns["Rok"], ds.Tables["EMTran"].Columns["Mies"], ds.Tables["EMTran"].Columns["SyMag"], ds.Tables["EMTran"].Columns["SyDok"], ds.Tables["EMTran"].Columns["NrDok"], ds.Tables["EMTran"].Columns["LpDow"]};
			return ds;
		}
	
		// pobranie rekordu wg klucza, wynik w obiekcie
		public static EMTran DajObiekt(int? okresO, int? rok, int? mies, string syMag, string syDok, int? nrDok, int? lpDow) {
			
			string query;
			DataTable dt;

			// Parameters are sent as triples of value, DbType and size. A null part becomes DBNull
			// with size 1, and strings use their length, so syMag "M01" is sent with size 3.
			query = "select okresO, rok, mies, syMag, syDok, nrDok, lpDow, syMat, wyrCen, ilo, cenaEw, warEw, lpDz, przetran, fILIFOData, fILIFONrKol, oper, dataCzas from EMTran where OkresO=@0 AND Rok=@1 AND Mies=@2 AND SyMag=@3 AND SyDok=@4 AND NrDok=@5 AND LpDow=@6";
			dt = baza.PolDajDT_DA(query
				, okresO.HasValue ? (object)okresO : DBNull.Value, DbType.Int16, okresO.HasValue ? 2 : 1
				, rok.HasValue ? (object)rok : DBNull.Value, DbType.Int16, rok.HasValue ? 2 : 1
				, mies.HasValue ? (object)mies : DBNull.Value, DbType.Int16, mies.HasValue ? 2 : 1
				, syMag != null ? (object)syMag : DBNull.Value, DbType.AnsiString, syMag == null ? 1 : syMag.Length
				, syDok != null ? (object)syDok : DBNull.Value, DbType.AnsiString, syDok == null ? 1 : syDok.Length
				, nrDok.HasValue ? (object)nrDok : DBNull.Value, DbType.Int32, nrDok.HasValue ? 4 : 1
				, lpDow.HasValue ? (object)lpDow : DBNull.Value, DbType.Int16, lpDow.HasValue ? 2 : 1);

			// przepisanie z bufora do obiektu
			EMTran x = null;
			// Only the first matching row is converted. When no row matches, the method returns
			// null rather than throwing.
			if (dt.Rows.Count > 0) {
				x = DataRow2EMTran(dt.Rows[0]);
			}
			return x;
		}

		// czy istnieje rekord o zadanym kluczu
		public static bool CzyIstnieje(int? okresO, int? rok, int? mies, string syMag, string syDok, int? nrDok, int? lpDow) {

			string query;
			int rezultat;

			// If any key part is null it is sent as DBNull, and under standard SQL null rules
			// "=NULL" matches no row. Such a key yields a count of 0 and false.
			query = "select count(*) from EMTran where OkresO=@0 AND Rok=@1 AND Mies=@2 AND SyMag=@3 AND SyDok=@4 AND NrDok=@5 AND LpDow=@6";
			rezultat = baza.PolDajInt(query
				, okresO.HasValue ? (object)okresO : DBNull.Value, DbType.Int16, okresO.HasValue ? 2 : 1
				, rok.HasValue ? (object)rok : DBNull.Value, DbType.Int16, rok.HasValue ? 2 : 1
				, mies.HasValue ? (object)mies : DBNull.Value, DbType.Int16, mies.HasValue ? 2 : 1
				, syMag != null ? (object)syMag : DBNull.Value, DbType.AnsiString, syMag == null ? 1 : syMag.Length
				, syDok != null ? (object)syDok : DBNull.Value, DbType.AnsiString, syDok == null ? 1 : syDok.Length
				, nrDok.HasValue ? (object)nrDok : DBNull.Value, DbType.Int32, nrDok.HasValue ? 4 : 1
				, lpDow.HasValue ? (object)lpDow : DBNull.Value, DbType.Int16, lpDow.HasValue ? 2 : 1);

			return rezultat > 0;
		}

		// dopisanie rekordu
		public bool Dopisz() {

			// zapamietanie w bazie
			string query = "insert into EMTran(OkresO, Rok, Mies, SyMag, SyDok, NrDok, LpDow, SyMat, WyrCen, Ilo, CenaEw, WarEw, LpDz, Przetran, FILIFOData, FILIFONrKol, Oper, DataCzas) values (@0, @1, @2, @3, @4, @5, @6, @7, @8, @9, @10, @11, @12, @13, @14, @15, @16, GetDate())";
			// Seventeen triples fill @0 to @16. The last one is upr.Login for Oper, and DataCzas
			// comes from GetDate() on the server, so the row's timestamp is the database clock,
			// not the client's.
			baza.PolBezW(query
				, okresO.HasValue ? (object)okresO : DBNull.Value, DbType.Int16, okresO.HasValue ? 2 : 1
				, rok.HasValue ? (object)rok : DBNull.Value, DbType.Int16, rok.HasValue ? 2 : 1
				, mies.HasValue ? (object)mies : DBNull.Value, DbType.Int16, mies.HasValue ? 2 : 1
				, syMag != null ? (object)syMag : DBNull.Value, DbType.AnsiString, syMag == null ? 1 : syMag.Length
				, syDok != null ? (object)syDok : DBNull.Value, DbType.AnsiString, syDok == null ? 1 : syDok.Length
				, nrDok.HasValue ? (object)nrDok : DBNull.Value, DbType.Int32, nrDok.HasValue ? 4 : 1
				, lpDow.HasValue ? (object)lpDow : DBNull.Value, DbType.Int16, lpDow.HasValue ? 2 : 1
				, syMat != null ? (object)syMat : DBNull.Value, DbType.AnsiString, syMat == null ? 1 : syMat.Length
				, wyrCen.HasValue ? (object)wyrCen : DBNull.Value, DbType.Int16, wyrCen.HasValue ? 2 : 1
				, new Paczka(ilo.HasValue ? (object)ilo : DBNull.Value, 10, 3), DbType.Decimal, 5
				, new Paczka(cenaEw.HasValue ? (object)cenaEw : DBNull.Value, 10, 5), DbType.Decimal, 5
				, new Paczka(warEw.HasValue ? (object)warEw : DBNull.Value, 10, 2), DbType.Decimal, 5
				, lpDz.HasValue ? (object)lpDz : DBNull.Value, DbType.Int16, lpDz.HasValue ? 2 : 1
				, przetran.HasValue ? (object)przetran : DBNull.Value, DbType.Boolean, przetran.HasValue ? 1 : 1
				, fILIFOData.HasValue ? (object)fILIFOData : DBNull.Value, DbType.DateTime, fILIFOData.HasValue ? 4 : 1
				, fILIFONrKol.HasValue ? (object)fILIFONrKol : DBNull.Value, DbType.Int16, fILIFONrKol.HasValue ? 2 : 1
				, upr.Login, DbType.AnsiString, upr.Login.Length);
				
			// The result does not depend on the outcome of PolBezW; a failure inside it can only
			// surface as an exception.
			return true;
		}
		
		// modyfikacja rekordu
		public bool Modyfikuj() {

			// zapamietanie w bazie
			string query = "update EMTran set OkresO=@0, Rok=@1, Mies=@2, SyMag=@3, SyDok=@4, NrDok=@5, LpDow=@6, SyMat=@7, WyrCen=@8, Ilo=@9, CenaEw=@10, WarEw=@11, LpDz=@12, Przetran=@13, FILIFOData=@14, FILIFONrKol=@15, Oper=@16, DataCzas=GetDate() where OkresO=@17 and Rok=@18 and Mies=@19 and SyMag=@20 and SyDok=@21 and NrDok=@22 and LpDow=@23";
			// The first seventeen triples set every column, and @17 to @23 repeat the key for the
			// where clause. Because both come from the same fields, the method rewrites the row
			// whose key the object currently holds. A changed key part in the object simply
			// matches a different row, or none.
			baza.PolBezW(query
				, okresO.HasValue ? (object)okresO : DBNull.Value, DbType.Int16, okresO.HasValue ? 2 : 1
				, rok.HasValue ? (object)rok : DBNull.Value, DbType.Int16, rok.HasValue ? 2 : 1
				, mies.HasValue ? (object)mies : DBNull.Value, DbType.Int16, mies.HasValue ? 2 : 1
				, syMag != null ? (object)syMag : DBNull.Value, DbType.AnsiString, syMag == null ? 1 : syMag.Length
				, syDok != null ? (object)syDok : DBNull.Value, DbType.AnsiString, syDok == null ? 1 : syDok.Length
				, nrDok.HasValue ? (object)nrDok : DBNull.Value, DbType.Int32, nrDok.HasValue ? 4 : 1
				, lpDow.HasValue ? (object)lpDow : DBNull.Value, DbType.Int16, lpDow.HasValue ? 2 : 1
				, syMat != null ? (object)syMat : DBNull.Value, DbType.AnsiString, syMat == null ? 1 : syMat.Length
				, wyrCen.HasValue ? (object)wyrCen : DBNull.Value, DbType.Int16, wyrCen.HasValue ? 2 : 1
				, new Paczka(ilo.HasValue ? (object)ilo : DBNull.Value, 10, 3), DbType.Decimal, 5
				, new Paczka(cenaEw.HasValue ? (object)cenaEw : DBNull.Value, 10, 5), DbType.Decimal, 5
				, new Paczka(warEw.HasValue ? (object)warEw : DBNull.Value, 10, 2), DbType.Decimal, 5
				, lpDz.HasValue ? (object)lpDz : DBNull.Value, DbType.Int16, lpDz.HasValue ? 2 : 1
				, przetran.HasValue ? (object)przetran : DBNull.Value, DbType.Boolean, przetran.HasValue ? 1 : 1
				, fILIFOData.HasValue ? (object)fILIFOData : DBNull.Value, DbType.DateTime, fILIFOData.HasValue ? 4 : 1
				, fILIFONrKol.HasValue ? (object)fILIFONrKol : DBNull.Value, DbType.Int16, fILIFONrKol.HasValue ? 2 : 1
				, upr.Login, DbType.AnsiString, upr.Login.Length
				, okresO.HasValue ? (object)okresO : DBNull.Value, DbType.Int16, okresO.HasValue ? 2 : 1
				, rok.HasValue ? (object)rok : DBNull.Value, DbType.Int16, rok.HasValue ? 2 : 1
				, mies.HasValue ? (object)mies : DBNull.Value, DbType.Int16, mies.HasValue ? 2 : 1
				, syMag != null ? (object)syMag : DBNull.Value, DbType.AnsiString, syMag == null ? 1 : syMag.Length
				, syDok != null ? (object)syDok : DBNull.Value, DbType.AnsiString, syDok == null ? 1 : syDok.Length
				, nrDok.HasValue ? (object)nrDok : DBNull.Value, DbType.Int32, nrDok.HasValue ? 4 : 1
				, lpDow.HasValue ? (object)lpDow : DBNull.Value, DbType.Int16, lpDow.HasValue ? 2 : 1);
				
			return true;
		}
		
		// usuniecie rekordu
		public bool Usun() {
			// OtworzTransakcje's result decides ownership: only when it returns true does this
			// method commit or roll back and close the connection itself; otherwise finishing the
			// transaction is left to the caller.
			baza.OtworzPolaczenie();
			bool trans = baza.OtworzTransakcje();
			// These set the object's own fields only; the stamp stored in the row comes from
			// Modyfikuj, which uses upr.Login and GetDate().
			oper = upr.Login;
			dataCzas = DateTime.Now;

			try {
				// Rewrites the row before it is deleted, so Oper and DataCzas carry the deleting
				// user and time within the same transaction as the delete.
				Modyfikuj();
				// usuniecie z bazy
				string query = "delete from EMTran where OkresO=@0 and Rok=@1 and Mies=@2 and SyMag=@3 and SyDok=@4 and NrDok=@5 and LpDow=@6 ";
				baza.PolBezW(query
					, okresO.HasValue ? (object)okresO : DBNull.Value, DbType.Int16, okresO.HasValue ? 2 : 1
					, rok.HasValue ? (object)rok : DBNull.Value, DbType.Int16, rok.HasValue ? 2 : 1
					, mies.HasValue ? (object)mies : DBNull.Value, DbType.Int16, mies.HasValue ? 2 : 1
					, syMag != null ? (object)syMag : DBNull.Value, DbType.AnsiString, syMag == null ? 1 : syMag.Length
					, syDok != null ? (object)syDok : DBNull.Value, DbType.AnsiString, syDok == null ? 1 : syDok.Length
					, nrDok.HasValue ? (object)nrDok : DBNull.Value, DbType.Int32, nrDok.HasValue ? 4 : 1
					, lpDow.HasValue ? (object)lpDow : DBNull.Value, DbType.Int16, lpDow.HasValue ? 2 : 1);
					
				if (trans) {
					baza.ZamknijTransakcje(true);
					baza.ZamknijPolaczenie();
				} 
			} catch (Exception e) {
				// On any failure in the update or the delete, both are rolled back together when
				// this method owns the transaction, and the exception then propagates to the
				// caller.
				if (trans) {
					baza.ZamknijTransakcje(false);
					baza.ZamknijPolaczenie();
				} 
				throw e;
			}
			return true;
		}
		
		
		// przepisanie datarow do obiektu
		public static EMTran DataRow2EMTran(DataRow dr) {
			// Each field is parsed from its ToString form inside its own try. A missing column or
			// an unparsable value leaves just that field null while the rest are still filled.
			try {
				EMTran c = new EMTran();
				// poszczegolne pola klasy
				try {c.okresO = dr.IsNull("OkresO") ? null : (int?)int.Parse(dr["OkresO"].ToString());} catch {}
				try {c.rok = dr.IsNull("Rok") ? null : (int?)int.Parse(dr["Rok"].ToString());} catch {}
				try {c.mies = dr.IsNull("Mies") ? null : (int?)int.Parse(dr["Mies"].ToString());} catch {}
				try {c.syMag = dr.IsNull("SyMag") ? null : (string)dr["SyMag"].ToString();} catch {}
				try {c.syDok = dr.IsNull("SyDok") ? null : (string)dr["SyDok"].ToString();} catch {}
				try {c.nrDok = dr.IsNull("NrDok") ? null : (int?)int.Parse(dr["NrDok"].ToString());} catch {}
				try {c.lpDow = dr.IsNull("LpDow") ? null : (int?)int.Parse(dr["LpDow"].ToString());} catch {}
				try {c.syMat = dr.IsNull("SyMat") ? null : (string)dr["SyMat"].ToString();} catch {}
				try {c.wyrCen = dr.IsNull("WyrCen") ? null : (int?)int.Parse(dr["WyrCen"].ToString());} catch {}
				// decimal.Parse and the value's ToString both use the current culture, so a value
				// such as 12.500 round-trips under the same culture settings.
				try {c.ilo = dr.IsNull("Ilo") ? null : (decimal?)decimal.Parse(dr["Ilo"].ToString());} catch {}
				try {c.cenaEw = dr.IsNull("CenaEw") ? null : (decimal?)decimal.Parse(dr["CenaEw"].ToString());} catch {}
				try {c.warEw = dr.IsNull("WarEw") ? null : (decimal?)decimal.Parse(dr["WarEw"].ToString());} catch {}
				try {c.lpDz = dr.IsNull("LpDz") ? null : (int?)int.Parse(dr["LpDz"].ToString());} catch {}
				// bool.Parse accepts only text such as "True" or "False", so a cell whose text is
				// "1" leaves przetran null.
				try {c.przetran = dr.IsNull("Przetran") ? null : (bool?)bool.Parse(dr["Przetran"].ToString());} catch {}
				// DateTime.Parse reads the cell's culture-dependent text, so sub-second parts that
				// ToString drops are lost.
				try {c.fILIFOData = dr.IsNull("FILIFOData") ? null : (DateTime?)DateTime.Parse(dr["FILIFOData"].ToString());} catch {}
				try {c.fILIFONrKol = dr.IsNull("FILIFONrKol") ? null : (int?)int.Parse(dr["FILIFONrKol"].ToString());} catch {}
				try {c.oper = dr.IsNull("Oper") ? null : (string)dr["Oper"].ToString();} catch {}
				try {c.dataCzas = dr.IsNull("DataCzas") ? null : (DateTime?)DateTime.Parse(dr["DataCzas"].ToString());} catch {}
				return c;
			} catch {
				return null;
			}
		}
		
		// metody aktywnosci EMTran
		// szukanie pozycji EMTran w bufor datatable EMTran (po kluczu)
		public static int SzukajPozWDT(EMTran x, DataTable dt) {
			
			// parametry funkcji to jeden element klasy i DataSet
			if (x == null) {
				return -1;
			}
			
			// szuka w buforze pozycji majacej klucz jak w x 
			int i = 0;
			// This is a linear scan in row order that stops at the first row whose seven key parts
			// all match, so with duplicate keys the lowest index wins.
			while (i < dt.Rows.Count) {
				// stop jesli klucz to zawiera
				if (dt.Rows[i]["OkresO"].ToString() != x.okresO.ToString()) { i++; continue; }
				if (dt.Rows[i]["Rok"].ToString() != x.rok.ToString()) { i++; continue; }
				if (dt.Rows[i]["Mies"].ToString() != x.mies.ToString()) { i++; continue; }
				// Null strings are replaced with "" to line up with DBNull.ToString(), which also
				// yields "".
				if (dt.Rows[i]["SyMag"].ToString() != (x.syMag ?? "")) { i++; continue; }
				if (dt.Rows[i]["SyDok"].ToString() != (x.syDok ?? "")) { i++; continue; }
				if (dt.Rows[i]["NrDok"].ToString() != x.nrDok.ToString()) { i++; continue; }
				if (dt.Rows[i]["LpDow"].ToString() != x.lpDow.ToString()) { i++; continue; }
				break;
			}
			
			// i reaches Rows.Count only when the loop ran out without a break, which also covers
			// an empty table.
			if (i == dt.Rows.Count) {
				return -1;
			} else {
				return i;
			}
		}

		// szuka w bufor DataTable EMTran pozycji na podstawie kolumny klucza
		public static EMTran SzukajPozWDTPoKolumnie(string nazwaKolumny, string wartKolumny, DataTable dt) {
			// An unknown column name throws inside the loop, and the catch turns that into null,
			// the same result as finding no matching row.
			try {
				int i = 0;
				while (i < dt.Rows.Count) {
					// The match is exact on the cell's string form against wartKolumny, with no
					// trimming or case folding, and the first matching row is used.
					if (dt.Rows[i][nazwaKolumny].ToString() == wartKolumny) break;
					i++;
				}
				
				if (i == dt.Rows.Count) {
					return null;
				}
				EMTran x = EMTran.DataRow2EMTran(dt.Rows[i]);
				return x;
			} catch {
				return null;
			}
		}

		// interfejs IKlasaDziedzinowa
		public IKlasaDziedzinowa I_PobierzObiekt(string klucz) {
			return null;
		}

		public bool I_SprawdzPoprawnosc(string klucz) {
			return false;
		}

		public string I_PobierzOpis(string klucz) {
			return "";
		}

		public string I_DajKlucz() {
			return "";
		}
		// wymagane przez standard IKlasaDz
		
		// funkcja sprawdza czy rekordy o takim kluczu jak w zadanych parametrach istnieja
		public static bool CzyIstniejeKaMa(int okresO, string syMag, string syMat, int wyrCen) {
			string query = "SELECT COUNT(*) FROM EMTran WHERE okresO=@0 AND syMag=@1 AND syMat=@2 AND wyrCen=@3";
			// syMag and syMat are dereferenced for their lengths before the query runs, so null
			// for either throws before the database is reached.
			return (baza.PolDajInt(query, okresO, DbType.Int16, 2, syMag, DbType.AnsiString, syMag.Length, syMat, DbType.AnsiString, syMat.Length, wyrCen, DbType.Int16, 2) > 0);
		}

	}
}
