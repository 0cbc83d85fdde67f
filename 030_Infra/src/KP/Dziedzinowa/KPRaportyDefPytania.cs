/*
 * Maps rows of the KPRaportyDefPytania table to objects and back, using static DostepBd and
 * Uprawnienia handles that SetBaza and SetUprawnienia must set before any query or write. Reads
 * either fill a DataSet table or build one object per row through DataRow2KPRaportyDefPytania.
 * Writes send each value as a triple of value, DbType and size, and take Oper from the login and
 * DataCzas from the server clock.
 */
using Infra.Formy;
using System;
using System.Linq;
using Infra.Standardy;

namespace Infra.KP.Dziedzinowa {
	[InitDb]
	[InitUpr]
	public class KPRaportyDefPytania : IKlasaDziedzinowa { 
			public int? lpPytania;
			public string syGrupyRap;
			public string trescPytania;
			public string oper;
			public DateTime? dataCzas;
			private static Infra.Bazy.DostepBd baza;
			private static Infra.Bezpieczenstwo.Uprawnienia upr;
			public static void SetBaza (Infra.Bazy.DostepBd baza1){baza = baza1;}
			public static void SetUprawnienia (Infra.Bezpieczenstwo.Uprawnienia upr1){upr = upr1;}
			public KPRaportyDefPytania(int? lpPytania,string syGrupyRap,string trescPytania,string oper,DateTime? dataCzas) { 
				 this.lpPytania = lpPytania;
				 this.syGrupyRap = syGrupyRap;
				 this.trescPytania = trescPytania;
				 this.oper = oper;
				 this.dataCzas = dataCzas;
			}
			public KPRaportyDefPytania() { 
			}

			/// <summary>
			/// Making LpPytania the primary key lets callers use Rows.Find on the loaded table, and
			/// it throws if the loaded rows repeat a LpPytania.
			/// </summary>
			public static System.Data.DataSet DajWszystko(System.Data.DataSet ds) {
				baza.PolDajDS_DA(@"select lpPytania, syGrupyRap, trescPytania, oper, dataCzas from KPRaportyDefPytania", "KPRaportyDefPytania", ds);
				ds.Tables["KPRaportyDefPytania"].PrimaryKey = new System.Data.DataColumn[] {ds.Tables["KPRaportyDefPytania"].Columns["LpPytania"]};
				return ds;
			}

			public static KPRaportyDefPytania DajObiekt(int? lpPytania) {
				// A null key is sent as DBNull with size 1, otherwise with size 2. If no row comes
				// back the result is null; otherwise only the first row is mapped.
				System.Data.DataTable dt = baza.PolDajDT_DA(@"select lpPytania, syGrupyRap, trescPytania, oper, dataCzas from KPRaportyDefPytania where LpPytania=@0"
,lpPytania ?? (object)System.DBNull.Value,System.Data.DbType.Int16, (lpPytania == null) ? 1 : 2
);
				KPRaportyDefPytania wyn = null;
				if (dt.Rows.Count > 0) {
					wyn = DataRow2KPRaportyDefPytania(dt.Rows[0]);
				}
				return wyn;
			}

			public static bool CzyIstnieje(int? lpPytania) {
				return baza.PolDajInt(@"select count(*) from KPRaportyDefPytania where LpPytania=@0"
,lpPytania ?? (object)System.DBNull.Value,System.Data.DbType.Int16, (lpPytania == null) ? 1 : 2
) >  0;
			}

			public  bool Dopisz() {
				// Oper and DataCzas come from upr.Login and GetDate(), not from the fields. String
				// sizes are their lengths, so syGrupyRap "AB" is sent with size 2 and null with
				// size 1.
				baza.PolBezW(@"insert into KPRaportyDefPytania(LpPytania, SyGrupyRap, TrescPytania, Oper, DataCzas) values (@0, @1, @2, @3, GetDate())"
,lpPytania ?? (object)System.DBNull.Value,System.Data.DbType.Int16, (lpPytania == null) ? 1 : 2,syGrupyRap ?? (object)System.DBNull.Value,System.Data.DbType.AnsiString, syGrupyRap == null ? 1 : syGrupyRap.Length,trescPytania ?? (object)System.DBNull.Value,System.Data.DbType.AnsiString, trescPytania == null ? 1 : trescPytania.Length,upr.Login,System.Data.DbType.AnsiString, upr.Login.Length);
				return true;
			}

			public  bool Modyfikuj() {
				// @4 is the WHERE key and comes from the same lpPytania as @0, so the row keeps
				// its key.
				baza.PolBezW(@"update KPRaportyDefPytania set LpPytania=@0, SyGrupyRap=@1, TrescPytania=@2, Oper=@3, DataCzas=GetDate() where LpPytania=@4"
,lpPytania ?? (object)System.DBNull.Value,System.Data.DbType.Int16, (lpPytania == null) ? 1 : 2,syGrupyRap ?? (object)System.DBNull.Value,System.Data.DbType.AnsiString, syGrupyRap == null ? 1 : syGrupyRap.Length,trescPytania ?? (object)System.DBNull.Value,System.Data.DbType.AnsiString, trescPytania == null ? 1 : trescPytania.Length,upr.Login,System.Data.DbType.AnsiString, upr.Login.Length,lpPytania ?? (object)System.DBNull.Value,System.Data.DbType.Int16, (lpPytania == null) ? 1 : 2);
				return true;
			}

			public  bool Usun() {
				// OtworzTransakcje reports whether this call opened the transaction. Only then
				// does Usun commit or roll back and close; an outer transaction is left to its
				// owner.
				baza.OtworzPolaczenie();
				bool zamknijTransakcje = baza.OtworzTransakcje();
				oper = upr.Login;
				dataCzas = DateTime.Now;
				try {
					// Updating first stamps the row with the current login and server time just
					// before the delete, in the same transaction.
					Modyfikuj();
					baza.PolBezW(@"delete from KPRaportyDefPytania where LpPytania=@0 "
,lpPytania ?? (object)System.DBNull.Value,System.Data.DbType.Int16, (lpPytania == null) ? 1 : 2);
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
			/// Each column is read in its own try, so a missing or unparsable column leaves only
			/// that field at its default. For example, a row without Oper still yields an object,
			/// with oper null.
			/// </summary>
			public static KPRaportyDefPytania DataRow2KPRaportyDefPytania(System.Data.DataRow dr) {
				try {
					KPRaportyDefPytania tmpKPRaportyDefPytania = new KPRaportyDefPytania();
					try {
						tmpKPRaportyDefPytania.lpPytania = (dr.IsNull("LpPytania") ? new Nullable<int>() 
						: int.Parse(dr["LpPytania"].ToString()));
					} catch { }
					try {
						tmpKPRaportyDefPytania.syGrupyRap = (dr.IsNull("SyGrupyRap") ? null 
						: dr["SyGrupyRap"].ToString());
					} catch { }
					try {
						tmpKPRaportyDefPytania.trescPytania = (dr.IsNull("TrescPytania") ? null 
						: dr["TrescPytania"].ToString());
					} catch { }
					try {
						tmpKPRaportyDefPytania.oper = (dr.IsNull("Oper") ? null 
						: dr["Oper"].ToString());
					} catch { }
					try {
						tmpKPRaportyDefPytania.dataCzas = (dr.IsNull("DataCzas") ? new Nullable<DateTime>() 
						: DateTime.Parse(dr["DataCzas"].ToString()));
					} catch { }
					return tmpKPRaportyDefPytania;
				} catch {
					return null;
				}
			}

			/// <summary>
			/// Returns the index of the first row whose LpPytania string equals the object's, or
			/// -1. A null lpPytania prints as "" and so matches a row whose LpPytania is DBNull.
			/// </summary>
			public static int SzukajPozWDT(KPRaportyDefPytania x,System.Data.DataTable dt) {
				if (x != null) {
					int i = 0;
					while ( i < dt.Rows.Count && (dt.Rows[i]["LpPytania"].ToString() != x.lpPytania.ToString())) i++;
					if (i != dt.Rows.Count) return i;
					else return -1;
				}
				return -1;
			}

			/// <summary>
			/// Returns null when nothing matches or when the lookup throws, for example on an
			/// unknown column name.
			/// </summary>
			public static KPRaportyDefPytania SzukajPozWDTPoKolumnie(string nazwaKolumny, string wartKolumny ,System.Data.DataTable dt) {
				try {
					int i = 0;
					while ( i < dt.Rows.Count && (dt.Rows[i][nazwaKolumny].ToString() != wartKolumny)) i++;
					if (i != dt.Rows.Count) return DataRow2KPRaportyDefPytania(dt.Rows[i]);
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
		/// No primary key is set on the filled table. syRapotru must not be null, because its
		/// Length sizes the parameter.
		/// </summary>
		public static void DajWszystkoSyRaportu(String syRapotru, System.Data.DataSet ds)
		{
			String sql = @"SELECT    *
FROM    KPRaportyDefPytania
WHERE   SyGrupyRap = @0";
			baza.PolDajDS_DA(sql, "KPRaportyDefPytania", ds, syRapotru, System.Data.DbType.AnsiString, syRapotru.Length);
		}

	}
}
