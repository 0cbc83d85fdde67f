/*
 * Maps rows of the FAFaktPozDodInfo table to objects of this class and back, using a database
 * helper and a permissions object held in static fields. Single-object reads run a parameterized
 * query and convert the first matching DataRow through DataRow2FAFaktPozDodInfo, while the DataSet
 * reads fill a caller-supplied DataSet. Instance methods insert, update and delete the row named
 * by the object's five key fields. Writes take Oper from the current login and DataCzas from the
 * server clock rather than from the object. Two helpers search an already loaded DataTable by
 * comparing values as strings.
 */
namespace Faktura {
	using System;
	using System.Data;
	using System.Data.SqlClient;
	using Infra.Bazy;
	using Infra.Standardy;
	using Infra.Formy;
	using Infra.Bezpieczenstwo;

	/// <summary>
	/// One object holds one table row in public fields, one per column. Rows are identified by the
	/// five fields rejestrFaktur, nrFaktury, rokSprzedazy, miesiacSprzedazy and lp, as every
	/// key-based where clause shows. The five fields ending in Zal form a second reference of the
	/// same shape, which DajObiektWgZal searches on.
	/// </summary>
	[InitDb]
	[InitUpr]
	public class FAFaktPozDodInfo : IKlasaDziedzinowa {
		
		/// <summary>
		/// Shared by every instance and static method. SetBaza must run before any query, because
		/// each data method dereferences this field directly.
		/// </summary>
		private static DostepBd baza;
		/// <summary>
		/// Dopisz, Modyfikuj and Usun read Login from this object, so SetUprawnienia must run
		/// before any write.
		/// </summary>
		private static Uprawnienia upr;
		public static void SetBaza(DostepBd baza1) { baza = baza1;}
		public static void SetUprawnienia(Uprawnienia upr1) {upr = upr1;}
		
		/// <summary> pole w bazie typu string </summary> 
		public string rejestrFaktur = "";

		/// <summary> pole w bazie typu int </summary> 
		public int? nrFaktury = 0;

		/// <summary> pole w bazie typu int </summary> 
		public int? rokSprzedazy = 0;

		/// <summary> pole w bazie typu int </summary> 
		public int? miesiacSprzedazy = 0;

		/// <summary> pole w bazie typu int </summary> 
		public int? lp = 0;

		/// <summary> pole w bazie typu string </summary> 
		public string rejestrFakturZal = "";

		/// <summary> pole w bazie typu int </summary> 
		public int? nrFakturyZal = 0;

		/// <summary> pole w bazie typu int </summary> 
		public int? rokSprzedazyZal = 0;

		/// <summary> pole w bazie typu int </summary> 
		public int? miesiacSprzedazyZal = 0;

		/// <summary> pole w bazie typu int </summary> 
		public int? lpZal = 0;

		/// <summary> pole w bazie typu bool </summary> 
		public bool? rozliczonaZaliczka = false;

		/// <summary> pole w bazie typu string </summary> 
		public string kluczInfo = "";

		/// <summary> pole w bazie typu string </summary> 
		public string oper = "";

		/// <summary> pole w bazie typu DateTime </summary> 
		public DateTime? dataCzas = DateTime.MinValue;

		/// <summary>
		/// Copies every argument as given, nulls included, so the field initializer defaults do not
		/// apply to values passed here.
		/// </summary>
		public FAFaktPozDodInfo(string rejestrFaktur, int? nrFaktury, int? rokSprzedazy, int? miesiacSprzedazy, int? lp, string rejestrFakturZal, int? nrFakturyZal, int? rokSprzedazyZal, int? miesiacSprzedazyZal, int? lpZal, bool? rozliczonaZaliczka, string kluczInfo, string oper, DateTime? dataCzas) {
			this.rejestrFaktur = rejestrFaktur;
			this.nrFaktury = nrFaktury;
			this.rokSprzedazy = rokSprzedazy;
			this.miesiacSprzedazy = miesiacSprzedazy;
			this.lp = lp;
			this.rejestrFakturZal = rejestrFakturZal;
			this.nrFakturyZal = nrFakturyZal;
			this.rokSprzedazyZal = rokSprzedazyZal;
			this.miesiacSprzedazyZal = miesiacSprzedazyZal;
			this.lpZal = lpZal;
			this.rozliczonaZaliczka = rozliczonaZaliczka;
			this.kluczInfo = kluczInfo;
			this.oper = oper;
			this.dataCzas = dataCzas;
		}

		/// <summary>
		/// Leaves the initializer defaults in place: empty strings, zeros, false and
		/// DateTime.MinValue. DataRow2FAFaktPozDodInfo starts from these.
		/// </summary>
		public FAFaktPozDodInfo() {
		}

		/// <summary>pobiera dataset o nazwie tabeli FAFaktPozDodInfo, ktora zawiera wszystkie rekordy</summary>
		public static System.Data.DataSet DajWszystko(System.Data.DataSet ds) {
			// PolDajDS_DA fills a table named FAFaktPozDodInfo inside the caller's DataSet, and
			// the next line looks that table up by name, so the two names must stay equal.
			baza.PolDajDS_DA("select rejestrFaktur, nrFaktury, rokSprzedazy, miesiacSprzedazy, lp, rejestrFakturZal, nrFakturyZal, rokSprzedazyZal, miesiacSprzedazyZal, lpZal, rozliczonaZaliczka, kluczInfo, oper, dataCzas from FAFaktPozDodInfo", "FAFaktPozDodInfo", ds);
			// Declaring the five-part key as the table's primary key lets callers use Rows.Find on
			// it, and makes the table reject a second row with the same key. DajWszystkoDlaFaktury
			// does not set this.
			ds.Tables["FAFaktPozDodInfo"].PrimaryKey = new DataColumn[] { ds.Tables["FAFaktPozDodInfo"].Columns["RejestrFaktur"], ds.Tables["FAFaktPozDodInfo"].Columns["NrFaktury"], ds.Tables["FAFaktPozDodInfo"].Columns["RokSprzedazy"], ds.Tables["FAFaktPozDodInfo"].Columns["MiesiacSprzedazy"], ds.Tables["FAFaktPozDodInfo"].Columns["Lp"] };
			return ds;
		}
		
		/// <summary>pobiera rekord o zadanym kluczu (wartosci wszystkich elementow ...) </summary>
		public static FAFaktPozDodInfo DajObiekt(string rejestrFaktur, int? nrFaktury, int? rokSprzedazy, int? miesiacSprzedazy, int? lp) {
			// Each parameter is passed as a triple of value, DbType and size. A null string or an
			// int? without a value is sent as DBNull with size 1, an int with size 4, and a string
			// with its length. In SQL a comparison with NULL is never true, so a null key part
			// matches no row.
			DataTable dt = baza.PolDajDT_DA("select rejestrFaktur, nrFaktury, rokSprzedazy, miesiacSprzedazy, lp, rejestrFakturZal, nrFakturyZal, rokSprzedazyZal, miesiacSprzedazyZal, lpZal, rozliczonaZaliczka, kluczInfo, oper, dataCzas from FAFaktPozDodInfo where RejestrFaktur=@0 AND NrFaktury=@1 AND RokSprzedazy=@2 AND MiesiacSprzedazy=@3 AND Lp=@4", (object)rejestrFaktur ?? System.DBNull.Value, System.Data.DbType.AnsiString, rejestrFaktur == null ? 1 : rejestrFaktur.Length, !nrFaktury.HasValue ? (object)System.DBNull.Value : (object)nrFaktury, System.Data.DbType.Int32, !nrFaktury.HasValue ? 1 : 4, !rokSprzedazy.HasValue ? (object)System.DBNull.Value : (object)rokSprzedazy, System.Data.DbType.Int32, !rokSprzedazy.HasValue ? 1 : 4, !miesiacSprzedazy.HasValue ? (object)System.DBNull.Value : (object)miesiacSprzedazy, System.Data.DbType.Int32, !miesiacSprzedazy.HasValue ? 1 : 4, !lp.HasValue ? (object)System.DBNull.Value : (object)lp, System.Data.DbType.Int32, !lp.HasValue ? 1 : 4);
			FAFaktPozDodInfo res = null;
			// If no row matches, res stays null. If several match, only the first is converted.
			if (dt.Rows.Count > 0) {
				res = DataRow2FAFaktPozDodInfo(dt.Rows[0]);
			}
			return res;
		}

		///<summary>sprawdza, czy istnieje rekord o zadanym kluczu</summary>
		public static bool CzyIstnieje(string rejestrFaktur, int? nrFaktury, int? rokSprzedazy, int? miesiacSprzedazy, int? lp) {
			// Uses the same key binding as DajObiekt, but counts rows instead of loading them. Any
			// count above zero gives true.
			return baza.PolDajInt("select count(*) from FAFaktPozDodInfo where RejestrFaktur=@0 AND NrFaktury=@1 AND RokSprzedazy=@2 AND MiesiacSprzedazy=@3 AND Lp=@4", (object)rejestrFaktur ?? System.DBNull.Value, System.Data.DbType.AnsiString, rejestrFaktur == null ? 1 : rejestrFaktur.Length, !nrFaktury.HasValue ? (object)System.DBNull.Value : (object)nrFaktury, System.Data.DbType.Int32, !nrFaktury.HasValue ? 1 : 4, !rokSprzedazy.HasValue ? (object)System.DBNull.Value : (object)rokSprzedazy, System.Data.DbType.Int32, !rokSprzedazy.HasValue ? 1 : 4, !miesiacSprzedazy.HasValue ? (object)System.DBNull.Value : (object)miesiacSprzedazy, System.Data.DbType.Int32, !miesiacSprzedazy.HasValue ? 1 : 4, !lp.HasValue ? (object)System.DBNull.Value : (object)lp, System.Data.DbType.Int32, !lp.HasValue ? 1 : 4) > 0;
		}
		
		///<summary>dopisuje rekord o zadanym kluczu</summary>
		public bool Dopisz() {
			// Binds thirteen parameters, @0 to @12. Oper is filled from upr.Login, not from the
			// oper field, and DataCzas comes from the server's GetDate(), so the object's oper and
			// dataCzas values are not written. Both rozliczonaZaliczka branches give size 1.
			baza.PolBezW("insert into FAFaktPozDodInfo(RejestrFaktur, NrFaktury, RokSprzedazy, MiesiacSprzedazy, Lp, RejestrFakturZal, NrFakturyZal, RokSprzedazyZal, MiesiacSprzedazyZal, LpZal, RozliczonaZaliczka, KluczInfo, Oper, DataCzas) values (@0, @1, @2, @3, @4, @5, @6, @7, @8, @9, @10, @11, @12, GetDate())", (object)rejestrFaktur ?? System.DBNull.Value, System.Data.DbType.AnsiString, rejestrFaktur == null ? 1 : rejestrFaktur.Length, !nrFaktury.HasValue ? (object)System.DBNull.Value : (object)nrFaktury, System.Data.DbType.Int32, !nrFaktury.HasValue ? 1 : 4, !rokSprzedazy.HasValue ? (object)System.DBNull.Value : (object)rokSprzedazy, System.Data.DbType.Int32, !rokSprzedazy.HasValue ? 1 : 4, !miesiacSprzedazy.HasValue ? (object)System.DBNull.Value : (object)miesiacSprzedazy, System.Data.DbType.Int32, !miesiacSprzedazy.HasValue ? 1 : 4, !lp.HasValue ? (object)System.DBNull.Value : (object)lp, System.Data.DbType.Int32, !lp.HasValue ? 1 : 4, (object)rejestrFakturZal ?? System.DBNull.Value, System.Data.DbType.AnsiString, rejestrFakturZal == null ? 1 : rejestrFakturZal.Length, !nrFakturyZal.HasValue ? (object)System.DBNull.Value : (object)nrFakturyZal, System.Data.DbType.Int32, !nrFakturyZal.HasValue ? 1 : 4, !rokSprzedazyZal.HasValue ? (object)System.DBNull.Value : (object)rokSprzedazyZal, System.Data.DbType.Int32, !rokSprzedazyZal.HasValue ? 1 : 4, !miesiacSprzedazyZal.HasValue ? (object)System.DBNull.Value : (object)miesiacSprzedazyZal, System.Data.DbType.Int32, !miesiacSprzedazyZal.HasValue ? 1 : 4, !lpZal.HasValue ? (object)System.DBNull.Value : (object)lpZal, System.Data.DbType.Int32, !lpZal.HasValue ? 1 : 4, !rozliczonaZaliczka.HasValue ? (object)System.DBNull.Value : (object)rozliczonaZaliczka, System.Data.DbType.Boolean, !rozliczonaZaliczka.HasValue ? 1 : 1, (object)kluczInfo ?? System.DBNull.Value, System.Data.DbType.AnsiString, kluczInfo == null ? 1 : kluczInfo.Length, upr.Login, System.Data.DbType.AnsiString, upr.Login.Length);
			// This is the method's only return statement, so the result is true whenever it
			// returns and carries no outcome of the insert.
			return true;
		}

		/// <summary>modyfikuje rekord</summary>
		public bool Modyfikuj() {
			// Parameters @0 to @12 are the new values and @13 to @17 are the where key. Both are
			// bound from the same five key fields, so the key columns are rewritten with their
			// current values and this method cannot move a row to a different key. As in Dopisz,
			// Oper comes from the login and DataCzas from GetDate().
			baza.PolBezW("update FAFaktPozDodInfo set RejestrFaktur=@0, NrFaktury=@1, RokSprzedazy=@2, MiesiacSprzedazy=@3, Lp=@4, RejestrFakturZal=@5, NrFakturyZal=@6, RokSprzedazyZal=@7, MiesiacSprzedazyZal=@8, LpZal=@9, RozliczonaZaliczka=@10, KluczInfo=@11, Oper=@12, DataCzas=GetDate() where RejestrFaktur=@13 and NrFaktury=@14 and RokSprzedazy=@15 and MiesiacSprzedazy=@16 and Lp=@17", (object)rejestrFaktur ?? System.DBNull.Value, System.Data.DbType.AnsiString, rejestrFaktur == null ? 1 : rejestrFaktur.Length, !nrFaktury.HasValue ? (object)System.DBNull.Value : (object)nrFaktury, System.Data.DbType.Int32, !nrFaktury.HasValue ? 1 : 4, !rokSprzedazy.HasValue ? (object)System.DBNull.Value : (object)rokSprzedazy, System.Data.DbType.Int32, !rokSprzedazy.HasValue ? 1 : 4, !miesiacSprzedazy.HasValue ? (object)System.DBNull.Value : (object)miesiacSprzedazy, System.Data.DbType.Int32, !miesiacSprzedazy.HasValue ? 1 : 4, !lp.HasValue ? (object)System.DBNull.Value : (object)lp, System.Data.DbType.Int32, !lp.HasValue ? 1 : 4, (object)rejestrFakturZal ?? System.DBNull.Value, System.Data.DbType.AnsiString, rejestrFakturZal == null ? 1 : rejestrFakturZal.Length, !nrFakturyZal.HasValue ? (object)System.DBNull.Value : (object)nrFakturyZal, System.Data.DbType.Int32, !nrFakturyZal.HasValue ? 1 : 4, !rokSprzedazyZal.HasValue ? (object)System.DBNull.Value : (object)rokSprzedazyZal, System.Data.DbType.Int32, !rokSprzedazyZal.HasValue ? 1 : 4, !miesiacSprzedazyZal.HasValue ? (object)System.DBNull.Value : (object)miesiacSprzedazyZal, System.Data.DbType.Int32, !miesiacSprzedazyZal.HasValue ? 1 : 4, !lpZal.HasValue ? (object)System.DBNull.Value : (object)lpZal, System.Data.DbType.Int32, !lpZal.HasValue ? 1 : 4, !rozliczonaZaliczka.HasValue ? (object)System.DBNull.Value : (object)rozliczonaZaliczka, System.Data.DbType.Boolean, !rozliczonaZaliczka.HasValue ? 1 : 1, (object)kluczInfo ?? System.DBNull.Value, System.Data.DbType.AnsiString, kluczInfo == null ? 1 : kluczInfo.Length, upr.Login, System.Data.DbType.AnsiString, upr.Login.Length, (object)rejestrFaktur ?? System.DBNull.Value, System.Data.DbType.AnsiString, rejestrFaktur == null ? 1 : rejestrFaktur.Length, !nrFaktury.HasValue ? (object)System.DBNull.Value : (object)nrFaktury, System.Data.DbType.Int32, !nrFaktury.HasValue ? 1 : 4, !rokSprzedazy.HasValue ? (object)System.DBNull.Value : (object)rokSprzedazy, System.Data.DbType.Int32, !rokSprzedazy.HasValue ? 1 : 4, !miesiacSprzedazy.HasValue ? (object)System.DBNull.Value : (object)miesiacSprzedazy, System.Data.DbType.Int32, !miesiacSprzedazy.HasValue ? 1 : 4, !lp.HasValue ? (object)System.DBNull.Value : (object)lp, System.Data.DbType.Int32, !lp.HasValue ? 1 : 4);
			return true;
		}

		/// <summary>usuwa rekord, wczesniej zapisujac w nim operatora i czas</summary>
		public bool Usun() {
			// The update and delete below run on this connection, so they share one transaction
			// when OtworzTransakcje reports true.
			baza.OtworzPolaczenie();
			// Only when t is true does this method commit, roll back or close the connection. When
			// t is false it does none of these in either path.
			bool t = baza.OtworzTransakcje();
			this.oper=upr.Login;
			// Modyfikuj writes GetDate() instead of this field, so this assignment changes only
			// the object, while the stored row gets the server time.
			this.dataCzas=System.DateTime.Now;
			try {
				// Runs before the delete so the row carries the current login in Oper and a fresh
				// DataCzas at the moment it is removed.
				this.Modyfikuj();
				baza.PolBezW("delete from FAFaktPozDodInfo where RejestrFaktur=@0 and NrFaktury=@1 and RokSprzedazy=@2 and MiesiacSprzedazy=@3 and Lp=@4 ", (object)rejestrFaktur ?? System.DBNull.Value, System.Data.DbType.AnsiString, rejestrFaktur == null ? 1 : rejestrFaktur.Length, !nrFaktury.HasValue ? (object)System.DBNull.Value : (object)nrFaktury, System.Data.DbType.Int32, !nrFaktury.HasValue ? 1 : 4, !rokSprzedazy.HasValue ? (object)System.DBNull.Value : (object)rokSprzedazy, System.Data.DbType.Int32, !rokSprzedazy.HasValue ? 1 : 4, !miesiacSprzedazy.HasValue ? (object)System.DBNull.Value : (object)miesiacSprzedazy, System.Data.DbType.Int32, !miesiacSprzedazy.HasValue ? 1 : 4, !lp.HasValue ? (object)System.DBNull.Value : (object)lp, System.Data.DbType.Int32, !lp.HasValue ? 1 : 4);
				// The commit is reached only if both the update and the delete returned without an
				// exception.
				if (t) { baza.ZamknijTransakcje(true); baza.ZamknijPolaczenie();}
			} catch (Exception ex) { if (t) { baza.ZamknijTransakcje(false); baza.ZamknijPolaczenie(); } throw ex;}
			return true;
		}
		
		/// <summary>zwraca rekord FAFaktPozDodInfo (wartosci wszystkich elementow ...) z datarow</summary>
		public static FAFaktPozDodInfo DataRow2FAFaktPozDodInfo(DataRow dr) {
			// Each field has its own try, so one unreadable column does not stop the rest. A
			// failed field keeps the default from the parameterless constructor, not null. For
			// example, a row missing the Lp column leaves lp at 0. A database NULL, in contrast,
			// sets the field to null.
			try {
				FAFaktPozDodInfo w = new FAFaktPozDodInfo();
				try {w.rejestrFaktur = (dr.IsNull("RejestrFaktur") ? (string)null : (string)dr["RejestrFaktur"].ToString());} catch {}
				try {w.nrFaktury = (dr.IsNull("NrFaktury") ? (int?)null : (int?)int.Parse(dr["NrFaktury"].ToString()));} catch {}
				try {w.rokSprzedazy = (dr.IsNull("RokSprzedazy") ? (int?)null : (int?)int.Parse(dr["RokSprzedazy"].ToString()));} catch {}
				try {w.miesiacSprzedazy = (dr.IsNull("MiesiacSprzedazy") ? (int?)null : (int?)int.Parse(dr["MiesiacSprzedazy"].ToString()));} catch {}
				try {w.lp = (dr.IsNull("Lp") ? (int?)null : (int?)int.Parse(dr["Lp"].ToString()));} catch {}
				try {w.rejestrFakturZal = (dr.IsNull("RejestrFakturZal") ? (string)null : (string)dr["RejestrFakturZal"].ToString());} catch {}
				try {w.nrFakturyZal = (dr.IsNull("NrFakturyZal") ? (int?)null : (int?)int.Parse(dr["NrFakturyZal"].ToString()));} catch {}
				try {w.rokSprzedazyZal = (dr.IsNull("RokSprzedazyZal") ? (int?)null : (int?)int.Parse(dr["RokSprzedazyZal"].ToString()));} catch {}
				try {w.miesiacSprzedazyZal = (dr.IsNull("MiesiacSprzedazyZal") ? (int?)null : (int?)int.Parse(dr["MiesiacSprzedazyZal"].ToString()));} catch {}
				try {w.lpZal = (dr.IsNull("LpZal") ? (int?)null : (int?)int.Parse(dr["LpZal"].ToString()));} catch {}
				try {w.rozliczonaZaliczka = (dr.IsNull("RozliczonaZaliczka") ? (bool?)null : (bool?)bool.Parse(dr["RozliczonaZaliczka"].ToString()));} catch {}
				try {w.kluczInfo = (dr.IsNull("KluczInfo") ? (string)null : (string)dr["KluczInfo"].ToString());} catch {}
				try {w.oper = (dr.IsNull("Oper") ? (string)null : (string)dr["Oper"].ToString());} catch {}
				// The value goes through ToString and then DateTime.Parse, so it round-trips
				// through the current culture's date format.
				try {w.dataCzas = (dr.IsNull("DataCzas") ? (DateTime?)null : (DateTime?)DateTime.Parse(dr["DataCzas"].ToString()));} catch {}
				// The outer catch turns any failure outside the per-field blocks into a null
				// result. Callers that convert rows therefore may receive null.
				return w;}
			catch {return null;}
		}

		/// <summary>szuka pozycji obiektu w datatable, zwraca index</summary>
		public static int SzukajPozWDT(FAFaktPozDodInfo x, System.Data.DataTable dt) {
			// A null x skips the search and gives -1.
			if (x != null) {
				int i = 0;
				while (i < dt.Rows.Count && !(dt.Rows[i]["RejestrFaktur"].ToString()==x.rejestrFaktur.ToString() && dt.Rows[i]["NrFaktury"].ToString()==x.nrFaktury.ToString() && dt.Rows[i]["RokSprzedazy"].ToString()==x.rokSprzedazy.ToString() && dt.Rows[i]["MiesiacSprzedazy"].ToString()==x.miesiacSprzedazy.ToString() && dt.Rows[i]["Lp"].ToString()==x.lp.ToString())) i++;
				// If the loop ran past the last row, no row matched and control falls through to
				// -1. Otherwise i is the index of the first match.
				if (i != dt.Rows.Count) return i; 
			}
			return -1;
		}

		/// <summary>szuka w datatable obiektu, ktory ma w kolumnie nazwaKolumny wartosc wartKolumny, zwraca ten obiekt, uwaga: wszystko zamieniane na stringi podczas porownywania</summary>
		public static FAFaktPozDodInfo SzukajPozWDTPoKolumnie(string nazwaKolumny, string wartKolumny, System.Data.DataTable dt) {
			try {
				int i = 0;
				// Stops at the first row whose column text equals wartKolumny. The comparison is
				// ordinal and case-sensitive, and a DBNull cell compares as "".
				for (; i < dt.Rows.Count && (dt.Rows[i][nazwaKolumny].ToString() != wartKolumny); i++);
				if (i == dt.Rows.Count) return null;
				return DataRow2FAFaktPozDodInfo(dt.Rows[i]);
			} catch {		
				return null;
			}
		}
		
		public IKlasaDziedzinowa I_PobierzObiekt(string klucz) {return null;}

		public bool I_SprawdzPoprawnosc(string klucz) {return false;}	
		
		public string I_PobierzOpis(string klucz) {return "";}

		public string I_DajKlucz() {return "";}



		/// <summary>pobiera rekord dla zadanej pozycji faktury zaliczkowej</summary>
		public static FAFaktPozDodInfo DajObiektWgZal(string rejestrFakturZal, int nrFakturyZal, int rokSprzedazyZal, int miesiacSprzedazyZal, int lpZal) {
			// rejestrFakturZal.Length is read before the query, so a null register throws here
			// instead of reaching the database. The int arguments are non-nullable, so every part
			// is always bound as a value. If several rows point at the same advance-invoice line,
			// only the first is returned.
			DataTable dt = baza.PolDajDT_DA("select * from FAFaktPozDodInfo where RejestrFakturZal=@0 AND NrFakturyZal=@1 AND RokSprzedazyZal=@2 AND MiesiacSprzedazyZal=@3 AND LpZal=@4", rejestrFakturZal, System.Data.DbType.AnsiString, rejestrFakturZal.Length, nrFakturyZal, System.Data.DbType.Int32, 32, rokSprzedazyZal, System.Data.DbType.Int32, 32, miesiacSprzedazyZal, System.Data.DbType.Int32, 32, lpZal, System.Data.DbType.Int32, 32);
			FAFaktPozDodInfo res = null;
			if (dt.Rows.Count > 0) {
				res = DataRow2FAFaktPozDodInfo(dt.Rows[0]);
			}
			return res;
		}

		/// <summary>pobiera dataset o nazwie tabeli FAFaktPozDodInfo, ktora zawiera rekordy dla zadanej faktury</summary>
		public static System.Data.DataSet DajWszystkoDlaFaktury(string rejestrFaktur, int nrFaktury, int rokSprzedazy, int miesiacSprzedazy, System.Data.DataSet ds) {
			// Selects the rows that share the first four key parts, so all line numbers of one
			// invoice come back. Unlike DajWszystko, no primary key is set on the filled table,
			// and rejestrFaktur must not be null because its Length is read.
			baza.PolDajDS_DA("select * from FAFaktPozDodInfo where RejestrFaktur=@0 AND NrFaktury=@1 AND RokSprzedazy=@2 AND MiesiacSprzedazy=@3", "FAFaktPozDodInfo", ds, rejestrFaktur, System.Data.DbType.AnsiString, rejestrFaktur.Length, nrFaktury, System.Data.DbType.Int32, 32, rokSprzedazy, System.Data.DbType.Int32, 32, miesiacSprzedazy, System.Data.DbType.Int32, 32);
			return ds;
		}

		/// <summary>pobiera rekord o zadanym kluczu info</summary>
		public static FAFaktPozDodInfo DajObiekt(string kluczInfo) {
			// kluczInfo is not part of the key, so several rows may hold the same value. Only the
			// first returned row is converted, and a null kluczInfo is bound as NULL and matches
			// none.
			DataTable dt = baza.PolDajDT_DA("select rejestrFaktur, nrFaktury, rokSprzedazy, miesiacSprzedazy, lp, rejestrFakturZal, nrFakturyZal, rokSprzedazyZal, miesiacSprzedazyZal, lpZal, rozliczonaZaliczka, kluczInfo, oper, dataCzas from FAFaktPozDodInfo where kluczInfo=@0", (object)kluczInfo ?? System.DBNull.Value, System.Data.DbType.AnsiString, kluczInfo == null ? 1 : kluczInfo.Length);
			FAFaktPozDodInfo res = null;
			if (dt.Rows.Count > 0) {
				res = DataRow2FAFaktPozDodInfo(dt.Rows[0]);
			}
			return res;
		}

	}

	

}
