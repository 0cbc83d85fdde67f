/*
 * Maps rows of the KPRaportyPytania table, keyed by report symbol, report number, group symbol and
 * question number, to objects, and reads, inserts, updates and deletes them. Every data method
 * goes through the static DostepBd and Uprawnienia set by SetBaza and SetUprawnienia, so both
 * setters must run first. Queries pass each parameter as a triple of value, DbType and size. Rows
 * come back as objects through DataRow2KPRaportyPytania, or as DataSet tables that callers can
 * then search with the SzukajPozWDT helpers.
 */
namespace Infra.KP.Dziedzinowa {
	using System;
	using System.Data;
	using Infra.Standardy;
	using Infra.Bazy;
	using Infra.Bezpieczenstwo;
	using Infra.Formy;

	[InitDb]
	[InitUpr]
	public class KPRaportyPytania: IKlasaDziedzinowa {		
		public string syRaportu;
		public int? nrRaportu;
		public string syGrupyRap;
		public int? lpPytania;
		public string oper;
		public DateTime? dataCzas;
		/// <summary>
		/// Shared by all instances; null until SetBaza is called, and every query method
		/// dereferences it.
		/// </summary>
		private static DostepBd baza;
		/// <summary>
		/// Supplies Login, which is written to the Oper column on insert and update.
		/// </summary>
		private static Uprawnienia upr;
		public static void SetBaza(DostepBd baza1) {
			baza = baza1;
		}
		public static void SetUprawnienia(Uprawnienia upr1) {
			upr = upr1;
		}
		public KPRaportyPytania(string syRaportu, int? nrRaportu, string syGrupyRap, int? lpPytania, string oper, DateTime? dataCzas) {
			this.syRaportu = syRaportu;
			this.nrRaportu = nrRaportu;
			this.syGrupyRap = syGrupyRap;
			this.lpPytania = lpPytania;
			this.oper = oper;
			this.dataCzas = dataCzas;
		}
		public KPRaportyPytania() {
		}
		public static DataSet DajWszystko(DataSet ds) {
			baza.PolDajDS_DA("select syRaportu, nrRaportu, syGrupyRap, lpPytania, oper, dataCzas from KPRaportyPytania", "KPRaportyPytania", ds);
			// Sets the four key columns as a composite primary key so rows can be found by the
			// full key inside the DataSet.
			ds.Tables["KPRaportyPytania"].PrimaryKey = new DataColumn[] {ds.Tables["KPRaportyPytania"].Columns["SyRaportu"],ds.Tables["KPRaportyPytania"].Columns["NrRaportu"],ds.Tables["KPRaportyPytania"].Columns["SyGrupyRap"],ds.Tables["KPRaportyPytania"].Columns["LpPytania"]};
			return ds;
		}
		public static KPRaportyPytania DajObiekt(string syRaportu, int? nrRaportu, string syGrupyRap, int? lpPytania) {
			// Nulls go as DBNull with size 1; strings use their length as size (e.g. "AB" gives
			// 2), and the Int16 numbers use size 2.
			DataTable dt = baza.PolDajDT_DA("select syRaportu, nrRaportu, syGrupyRap, lpPytania, oper, dataCzas from KPRaportyPytania where SyRaportu=@0 AND NrRaportu=@1 AND SyGrupyRap=@2 AND LpPytania=@3", 
				syRaportu==null ? DBNull.Value : (object)syRaportu,DbType.AnsiString,syRaportu==null ? 1 : syRaportu.Length,
				!nrRaportu.HasValue ? DBNull.Value : (object)nrRaportu,DbType.Int16,!nrRaportu.HasValue ? 1 : 2,
				syGrupyRap==null ? DBNull.Value : (object)syGrupyRap,DbType.AnsiString,syGrupyRap==null ? 1 : syGrupyRap.Length,
				!lpPytania.HasValue ? DBNull.Value : (object)lpPytania,DbType.Int16,!lpPytania.HasValue ? 1 : 2);
			KPRaportyPytania el = null;
			// Only the first matching row is mapped; with no match the result stays null.
			if (dt.Rows.Count>0) el = DataRow2KPRaportyPytania(dt.Rows[0]);
			return el;
		}
		public static bool CzyIstnieje(string syRaportu, int? nrRaportu, string syGrupyRap, int? lpPytania) {
			// Sends the same parameter triples as DajObiekt, and any count above zero counts as
			// existing.
			return baza.PolDajInt("select count(*) from KPRaportyPytania where SyRaportu=@0 AND NrRaportu=@1 AND SyGrupyRap=@2 AND LpPytania=@3",
				syRaportu==null ? DBNull.Value : (object)syRaportu,DbType.AnsiString,syRaportu==null ? 1 : syRaportu.Length,
				!nrRaportu.HasValue ? DBNull.Value : (object)nrRaportu,DbType.Int16,!nrRaportu.HasValue ? 1 : 2,
				syGrupyRap==null ? DBNull.Value : (object)syGrupyRap,DbType.AnsiString,syGrupyRap==null ? 1 : syGrupyRap.Length,
				!lpPytania.HasValue ? DBNull.Value : (object)lpPytania,DbType.Int16,!lpPytania.HasValue ? 1 : 2)>0;
		}		
		public bool Dopisz() {
			// Oper comes from upr.Login and DataCzas from the server's GetDate(), so the object's
			// own oper and dataCzas fields are not written.
			baza.PolBezW("insert into KPRaportyPytania(SyRaportu, NrRaportu, SyGrupyRap, LpPytania, Oper, DataCzas) values (@0, @1, @2, @3, @4, GetDate())",
				syRaportu==null ? DBNull.Value : (object)syRaportu,DbType.AnsiString,syRaportu==null ? 1 : syRaportu.Length,
				!nrRaportu.HasValue ? DBNull.Value : (object)nrRaportu,DbType.Int16,!nrRaportu.HasValue ? 1 : 2,
				syGrupyRap==null ? DBNull.Value : (object)syGrupyRap,DbType.AnsiString,syGrupyRap==null ? 1 : syGrupyRap.Length,
				!lpPytania.HasValue ? DBNull.Value : (object)lpPytania,DbType.Int16,!lpPytania.HasValue ? 1 : 2,
				upr.Login,DbType.AnsiString,upr.Login.Length);
			return true;
		}
		public bool Modyfikuj() {
			// Both the SET values and the WHERE key come from the same current fields, so the
			// statement targets the row that has this object's key.
			baza.PolBezW("update KPRaportyPytania set SyRaportu=@0, NrRaportu=@1, SyGrupyRap=@2, LpPytania=@3, Oper=@4, DataCzas=GetDate() where SyRaportu=@5 and NrRaportu=@6 and SyGrupyRap=@7 and LpPytania=@8",
				syRaportu==null ? DBNull.Value : (object)syRaportu,DbType.AnsiString,syRaportu==null ? 1 : syRaportu.Length,
				!nrRaportu.HasValue ? DBNull.Value : (object)nrRaportu,DbType.Int16,!nrRaportu.HasValue ? 1 : 2,
				syGrupyRap==null ? DBNull.Value : (object)syGrupyRap,DbType.AnsiString,syGrupyRap==null ? 1 : syGrupyRap.Length,
				!lpPytania.HasValue ? DBNull.Value : (object)lpPytania,DbType.Int16,!lpPytania.HasValue ? 1 : 2,
				upr.Login,DbType.AnsiString,upr.Login.Length,
				syRaportu==null ? DBNull.Value : (object)syRaportu,DbType.AnsiString,syRaportu==null ? 1 : syRaportu.Length,
				!nrRaportu.HasValue ? DBNull.Value : (object)nrRaportu,DbType.Int16,!nrRaportu.HasValue ? 1 : 2,
				syGrupyRap==null ? DBNull.Value : (object)syGrupyRap,DbType.AnsiString,syGrupyRap==null ? 1 : syGrupyRap.Length,
				!lpPytania.HasValue ? DBNull.Value : (object)lpPytania,DbType.Int16,!lpPytania.HasValue ? 1 : 2);
			return true;
		}
		public bool Usun() {
			// OtworzTransakcje's result decides whether this call commits or rolls back and
			// closes; when it returns false, both statements run without those steps here.
			baza.OtworzPolaczenie();
			bool transakcja = baza.OtworzTransakcje();
			oper = upr.Login;
			dataCzas = DateTime.Now;
			try {
				// Stamps the row with the current login and server time right before the delete,
				// in the same transaction when one was opened here.
				this.Modyfikuj();
				baza.PolBezW("delete from KPRaportyPytania where SyRaportu=@0 and NrRaportu=@1 and SyGrupyRap=@2 and LpPytania=@3 ",
					syRaportu==null ? DBNull.Value : (object)syRaportu,DbType.AnsiString,syRaportu==null ? 1 : syRaportu.Length,
					!nrRaportu.HasValue ? DBNull.Value : (object)nrRaportu,DbType.Int16,!nrRaportu.HasValue ? 1 : 2,
					syGrupyRap==null ? DBNull.Value : (object)syGrupyRap,DbType.AnsiString,syGrupyRap==null ? 1 : syGrupyRap.Length,
					!lpPytania.HasValue ? DBNull.Value : (object)lpPytania,DbType.Int16,!lpPytania.HasValue ? 1 : 2);
				if (transakcja) {
					baza.ZamknijTransakcje(true);
					baza.ZamknijPolaczenie();
				}
			} catch (Exception ex) {
				if (transakcja) {
					baza.ZamknijTransakcje(false);
					baza.ZamknijPolaczenie();
				}
				// Rethrows after any rollback so the caller still sees the failure.
				throw ex;
			}
			return true;
		}
		/// <summary>
		/// Each field is read in its own try, so a missing or unparsable column leaves only that
		/// field null and the rest are still filled.
		/// </summary>
		public static KPRaportyPytania DataRow2KPRaportyPytania(DataRow dr) {
			try {
				KPRaportyPytania el = new KPRaportyPytania();
				try {el.syRaportu = dr.IsNull("SyRaportu") ? null : dr["SyRaportu"].ToString();} catch {}
				// Numbers are parsed from their string form, e.g. a stored 7 becomes "7" and then
				// 7.
				try {el.nrRaportu = dr.IsNull("NrRaportu") ? (int?)null : int.Parse(dr["NrRaportu"].ToString());} catch {}
				try {el.syGrupyRap = dr.IsNull("SyGrupyRap") ? null : dr["SyGrupyRap"].ToString();} catch {}
				try {el.lpPytania = dr.IsNull("LpPytania") ? (int?)null : int.Parse(dr["LpPytania"].ToString());} catch {}
				try {el.oper = dr.IsNull("Oper") ? null : dr["Oper"].ToString();} catch {}
				try {el.dataCzas = dr.IsNull("DataCzas") ? (DateTime?)null : DateTime.Parse(dr["DataCzas"].ToString());} catch {}
				return el;
			} catch {
				return null;
			}
		}
		/// <summary>
		/// Scans linearly for the first row whose four key columns match x when both are turned
		/// into strings; returns its index, or -1 when there is no match or x is null.
		/// </summary>
		public static int SzukajPozWDT(KPRaportyPytania x, DataTable dt) { 
			if(x!=null) {
				int i=0;
				for(;i<dt.Rows.Count && !(dt.Rows[i]["SyRaportu"].ToString()==x.syRaportu.ToString() && dt.Rows[i]["NrRaportu"].ToString()==x.nrRaportu.ToString() && dt.Rows[i]["SyGrupyRap"].ToString()==x.syGrupyRap.ToString() && dt.Rows[i]["LpPytania"].ToString()==x.lpPytania.ToString()) ;i++) ;
				if(i!=dt.Rows.Count) return i;
				else return -1;
			} else return -1;
		}			
		/// <summary>
		/// Returns the first row whose column text equals wartKolumny, mapped to an object; an
		/// unknown column or any other exception gives null, as does no match.
		/// </summary>
		public static KPRaportyPytania SzukajPozWDTPoKolumnie(string nazwaKolumny, string wartKolumny, DataTable dt) { 
			try {
				int i=0;
				for(;i<dt.Rows.Count && dt.Rows[i][nazwaKolumny].ToString()!=wartKolumny ;i++) ;
				if(i==dt.Rows.Count) return null;
				else return DataRow2KPRaportyPytania(dt.Rows[i]);
			} catch {
				return null;
			}
		}			
		// metody z interfejsu
		public IKlasaDziedzinowa I_PobierzObiekt(string klucz) { return null;}
		/// <summary>
		/// The interface members return fixed values whatever key is passed.
		/// </summary>
		public bool I_SprawdzPoprawnosc(string klucz) { return false;}
		public string I_PobierzOpis(string klucz) { return "";}
		public string I_DajKlucz() { return "";}
		#region Wlasne
		public static void DajWszystkoSyRaportuDlaOperatora(string syRaportu, string oper, DataSet ds)
		{
			// The LEFT join keeps questions that have no definition, with a null TrescPytania
			// column; the INNER join drops questions whose report has no KPRaportyTytuly row.
			string sel =
				@"SELECT	KPRaportyPytania.*, KPRaportyDefPytania.TrescPytania KPRaportyDefPytaniaTrescPytania
FROM	KPRaportyPytania
LEFT OUTER JOIN KPRaportyDefPytania
    ON  KPRaportyPytania.LpPytania = KPRaportyDefPytania.LpPytania
INNER JOIN KPRaportyTytuly Tytuly
    ON  KPRaportyPytania.SyRaportu = Tytuly.SyRaportu
    AND KPRaportyPytania.NrRaportu = Tytuly.NrRaportu
WHERE	(@0 IS NULL
		OR  KPRaportyPytania.SyRaportu = @0)
    AND (Tytuly.Prywatny = 0
        OR  Tytuly.Oper = @1)
ORDER BY	KPRaportyPytania.SyRaportu, KPRaportyPytania.NrRaportu, KPRaportyPytania.SyGrupyRap, KPRaportyPytania.LpPytania"
; // tytuly prywatne sa widoczne tylko dla wlasciciela
			// oper must not be null, because its Length is read to set the parameter size.
			baza.PolDajDS_DA(sel, "KPRaportyPytania", ds,
				syRaportu != null ? syRaportu : (object)DBNull.Value, DbType.AnsiString, syRaportu == null ? 1 : syRaportu.Length,
				oper, DbType.AnsiString, oper.Length);

		}
		/// <summary>
		/// Deletes every question row of one report in a single statement, without the Oper and
		/// DataCzas stamping that Usun does first.
		/// </summary>
		public static void UsunWszystkoDlaRaportu(string syRaportu, int nrRaportu)
		{
			string del = 
@"DELETE FROM KPRaportyPytania
WHERE   SyRaportu = @0
    AND NrRaportu = @1"
;
			// Here the report number goes as Int32 with size 4, while the other methods send it as
			// Int16 with size 2.
			baza.PolBezW(del, syRaportu, DbType.AnsiString, syRaportu.Length,
				nrRaportu, DbType.Int32, 4);
		}
		#endregion
	}
}
