/*
 * Maps rows of the KPRaportyDefPytaniaJez table, keyed on the pair SyJezyka and LpPytania, to
 * objects and back, using static DostepBd and Uprawnienia handles that SetBaza and SetUprawnienia
 * must set first. Every keyed query, the update and the delete match on both parts of the key.
 * DajWszystkoDlaJezyka joins this table to KPRaportyDefPytania, so each base question can be
 * listed with its text in one language beside the base text.
 */
using Infra.Formy;
using System;
using System.Linq;
using Infra.Standardy;

namespace Infra.KP.Dziedzinowa {
	[InitDb]
	[InitUpr]
	public class KPRaportyDefPytaniaJez : IKlasaDziedzinowa { 
			public string syJezyka;
			public int? lpPytania;
			public string trescPytania;
			public string oper;
			public DateTime? dataCzas;
			private static Infra.Bazy.DostepBd baza;
			private static Infra.Bezpieczenstwo.Uprawnienia upr;
			public static void SetBaza (Infra.Bazy.DostepBd baza1){baza = baza1;}
			public static void SetUprawnienia (Infra.Bezpieczenstwo.Uprawnienia upr1){upr = upr1;}
			public KPRaportyDefPytaniaJez(string syJezyka,int? lpPytania,string trescPytania,string oper,DateTime? dataCzas) { 
				 this.syJezyka = syJezyka;
				 this.lpPytania = lpPytania;
				 this.trescPytania = trescPytania;
				 this.oper = oper;
				 this.dataCzas = dataCzas;
			}
			public KPRaportyDefPytaniaJez() { 
			}

			public static System.Data.DataSet DajWszystko(System.Data.DataSet ds) {
				baza.PolDajDS_DA(@"select syJezyka, lpPytania, trescPytania, oper, dataCzas from KPRaportyDefPytaniaJez", "KPRaportyDefPytaniaJez", ds);
				// The two-column primary key lets callers find a row with Rows.Find given both
				// language and number. Loading two rows with the same pair makes this throw.
				ds.Tables["KPRaportyDefPytaniaJez"].PrimaryKey = new System.Data.DataColumn[] {ds.Tables["KPRaportyDefPytaniaJez"].Columns["SyJezyka"], ds.Tables["KPRaportyDefPytaniaJez"].Columns["LpPytania"]};
				return ds;
			}

			public static KPRaportyDefPytaniaJez DajObiekt(string syJezyka,int? lpPytania) {
				// SyJezyka is @0 and LpPytania is @1. A null part is sent as DBNull with size 1.
				System.Data.DataTable dt = baza.PolDajDT_DA(@"select syJezyka, lpPytania, trescPytania, oper, dataCzas from KPRaportyDefPytaniaJez where SyJezyka=@0 AND LpPytania=@1"
,syJezyka ?? (object)System.DBNull.Value,System.Data.DbType.AnsiString, syJezyka == null ? 1 : syJezyka.Length,lpPytania ?? (object)System.DBNull.Value,System.Data.DbType.Int16, (lpPytania == null) ? 1 : 2
);
				KPRaportyDefPytaniaJez wyn = null;
				if (dt.Rows.Count > 0) {
					wyn = DataRow2KPRaportyDefPytaniaJez(dt.Rows[0]);
				}
				return wyn;
			}

			public static bool CzyIstnieje(string syJezyka,int? lpPytania) {
				return baza.PolDajInt(@"select count(*) from KPRaportyDefPytaniaJez where SyJezyka=@0 AND LpPytania=@1"
,syJezyka ?? (object)System.DBNull.Value,System.Data.DbType.AnsiString, syJezyka == null ? 1 : syJezyka.Length,lpPytania ?? (object)System.DBNull.Value,System.Data.DbType.Int16, (lpPytania == null) ? 1 : 2
) >  0;
			}

			public  bool Dopisz() {
				// Oper and DataCzas are taken from upr.Login and the server GetDate(), so the oper
				// and dataCzas fields are not written.
				baza.PolBezW(@"insert into KPRaportyDefPytaniaJez(SyJezyka, LpPytania, TrescPytania, Oper, DataCzas) values (@0, @1, @2, @3, GetDate())"
,syJezyka ?? (object)System.DBNull.Value,System.Data.DbType.AnsiString, syJezyka == null ? 1 : syJezyka.Length,lpPytania ?? (object)System.DBNull.Value,System.Data.DbType.Int16, (lpPytania == null) ? 1 : 2,trescPytania ?? (object)System.DBNull.Value,System.Data.DbType.AnsiString, trescPytania == null ? 1 : trescPytania.Length,upr.Login,System.Data.DbType.AnsiString, upr.Login.Length);
				return true;
			}

			public  bool Modyfikuj() {
				// @4 and @5 repeat SyJezyka and LpPytania as the WHERE key, so the update rewrites
				// the row under the same language and number.
				baza.PolBezW(@"update KPRaportyDefPytaniaJez set SyJezyka=@0, LpPytania=@1, TrescPytania=@2, Oper=@3, DataCzas=GetDate() where SyJezyka=@4 and LpPytania=@5"
,syJezyka ?? (object)System.DBNull.Value,System.Data.DbType.AnsiString, syJezyka == null ? 1 : syJezyka.Length,lpPytania ?? (object)System.DBNull.Value,System.Data.DbType.Int16, (lpPytania == null) ? 1 : 2,trescPytania ?? (object)System.DBNull.Value,System.Data.DbType.AnsiString, trescPytania == null ? 1 : trescPytania.Length,upr.Login,System.Data.DbType.AnsiString, upr.Login.Length,syJezyka ?? (object)System.DBNull.Value,System.Data.DbType.AnsiString, syJezyka == null ? 1 : syJezyka.Length,lpPytania ?? (object)System.DBNull.Value,System.Data.DbType.Int16, (lpPytania == null) ? 1 : 2);
				return true;
			}

			public  bool Usun() {
				baza.OtworzPolaczenie();
				// Commits or rolls back only a transaction that this call opened; inside an outer
				// transaction the caller decides.
				bool zamknijTransakcje = baza.OtworzTransakcje();
				oper = upr.Login;
				dataCzas = DateTime.Now;
				try {
					// The update stamps Oper and DataCzas on the row right before it is deleted,
					// in the same transaction.
					Modyfikuj();
					baza.PolBezW(@"delete from KPRaportyDefPytaniaJez where SyJezyka=@0 and LpPytania=@1 "
,syJezyka ?? (object)System.DBNull.Value,System.Data.DbType.AnsiString, syJezyka == null ? 1 : syJezyka.Length,lpPytania ?? (object)System.DBNull.Value,System.Data.DbType.Int16, (lpPytania == null) ? 1 : 2);
					if (zamknijTransakcje) {
						baza.ZamknijTransakcje(true);
						baza.ZamknijPolaczenie();
					}
				} catch (Exception e) {
					if (zamknijTransakcje) {
						baza.ZamknijTransakcje(false);
						baza.ZamknijPolaczenie();
					}
					throw e;
				}
				return true;
			}

			/// <summary>
			/// Fields are filled one by one, each in its own try. A non-numeric LpPytania therefore
			/// leaves lpPytania null while the text columns are still read.
			/// </summary>
			public static KPRaportyDefPytaniaJez DataRow2KPRaportyDefPytaniaJez(System.Data.DataRow dr) {
				try {
					KPRaportyDefPytaniaJez tmpKPRaportyDefPytaniaJez = new KPRaportyDefPytaniaJez();
					try {
						tmpKPRaportyDefPytaniaJez.syJezyka = (dr.IsNull("SyJezyka") ? null 
						: dr["SyJezyka"].ToString());
					} catch { }
					try {
						tmpKPRaportyDefPytaniaJez.lpPytania = (dr.IsNull("LpPytania") ? new Nullable<int>() 
						: int.Parse(dr["LpPytania"].ToString()));
					} catch { }
					try {
						tmpKPRaportyDefPytaniaJez.trescPytania = (dr.IsNull("TrescPytania") ? null 
						: dr["TrescPytania"].ToString());
					} catch { }
					try {
						tmpKPRaportyDefPytaniaJez.oper = (dr.IsNull("Oper") ? null 
						: dr["Oper"].ToString());
					} catch { }
					try {
						tmpKPRaportyDefPytaniaJez.dataCzas = (dr.IsNull("DataCzas") ? new Nullable<DateTime>() 
						: DateTime.Parse(dr["DataCzas"].ToString()));
					} catch { }
					return tmpKPRaportyDefPytaniaJez;
				} catch {
					return null;
				}
			}

			/// <summary>
			/// A row matches only when both SyJezyka and LpPytania equal the object's values as
			/// strings. For an object with "EN" and 3, a row with "EN" and 4 is skipped. Returns
			/// the index, or -1.
			/// </summary>
			public static int SzukajPozWDT(KPRaportyDefPytaniaJez x,System.Data.DataTable dt) {
				if (x != null) {
					int i = 0;
					while ( i < dt.Rows.Count && (dt.Rows[i]["SyJezyka"].ToString() != x.syJezyka.ToString() || dt.Rows[i]["LpPytania"].ToString() != x.lpPytania.ToString())) i++;
					if (i != dt.Rows.Count) return i;
					else return -1;
				}
				return -1;
			}

			public static KPRaportyDefPytaniaJez SzukajPozWDTPoKolumnie(string nazwaKolumny, string wartKolumny ,System.Data.DataTable dt) {
				try {
					int i = 0;
					while ( i < dt.Rows.Count && (dt.Rows[i][nazwaKolumny].ToString() != wartKolumny)) i++;
					if (i != dt.Rows.Count) return DataRow2KPRaportyDefPytaniaJez(dt.Rows[i]);
					else return null;
				} catch {
					return null;
				}
			}
		
		
		
		public IKlasaDziedzinowa I_PobierzObiekt(string klucz) {
			return null;
		}
		
		public bool I_SprawdzPoprawnosc(string klucz) {
			return false;
		}

		public string I_PobierzOpis(string klucz) {
			return "";
		}

		public string I_DajKlucz()
		{
			return "";
		}

		/// <summary>
		/// The left outer join keeps every row of KPRaportyDefPytania, including questions with no
		/// translation. For pSyJezyka "EN" and a question 5 without an EN row, the result has
		/// SyJezyka "EN", LpPytania 5, TrescPytania null and the base text in PLTrescPytania.
		/// SyJezyka is the parameter itself, not a joined column, so it is filled even when no
		/// translation exists.
		/// </summary>
		public static void DajWszystkoDlaJezyka(string pSyJezyka, System.Data.DataSet ds)
		{
			String sql = @"SELECT	@0 as SyJezyka, KPRaportyDefPytania.LpPytania,
            KPRaportyDefPytaniaJez.TrescPytania,
            KPRaportyDefPytania.TrescPytania as PLTrescPytania
FROM	KPRaportyDefPytania 
        left outer join KPRaportyDefPytaniaJez
            on  KPRaportyDefPytaniaJez.SyJezyka=@0 and 
                KPRaportyDefPytania.LpPytania=KPRaportyDefPytaniaJez.LpPytania";
			// The result goes into ds as table KPRaportyDefPytaniaJez without a primary key.
			// pSyJezyka must not be null, because its Length sizes the parameter.
			baza.PolDajDS_DA(sql, "KPRaportyDefPytaniaJez", ds, pSyJezyka, System.Data.DbType.AnsiString, pSyJezyka.Length);
		}

	}
}
