/*
 * Maps rows of the XTabKonwXNagObEw table to objects and back, using a static database handle and
 * a static permissions object that SetBaza and SetUprawnienia must set before any query or write
 * runs. Lookups either query the database by SySlow or SySlowWe and convert the first returned row
 * through DataRow2XTabKonwXNagObEw, or scan an already loaded DataTable. Inserts and updates stamp
 * Oper with the current login and DataCzas with the server clock. Usun first rewrites the row
 * through Update and then deletes it, committing or rolling back only when OtworzTransakcje
 * returned true.
 */
using System;
using System.Data;
using C1.Win.C1FlexGrid;
using Infra.Bazy;
using Infra.Narzedzia;
using Infra.Bezpieczenstwo;
using Infra.Wydruki2;
using C1.Win.C1Input;
using C1.Win.C1List;
using Infra.Standardy;
namespace Infra.GarmeTor
{
	using Infra.Formy;

	 [InitDb]
	 [InitUpr]
	 public class XTabKonwXNagObEw : IKlasaDziedzinowa
	{
		// encje
		// sygnatura: SySlow
		public String sySlow;
		// sygnatura: SySlowWe
		public String sySlowWe;
		// sygnatura: TypGrupyWeMagic
		public Char? typGrupyWeMagic;
		// sygnatura: TabelaWe
		public String tabelaWe;
		// sygnatura: SySlowWy
		public String sySlowWy;
		// sygnatura: TypGrupyWyMagic
		public Char? typGrupyWyMagic;
		// sygnatura: TabelaWy
		public String tabelaWy;
		/// <summary>
		/// Dopisz and Update ignore this field and send upr.Login, so its value matters only after
		/// it is read back.
		/// </summary>
		public String oper;
		/// <summary>
		/// Writes take this value from the database's GetDate(), not from this field.
		/// </summary>
		public DateTime? dataCzas;
		// STALE
		private static DostepBd baza;
		/// <summary>
		/// Shared by every instance; until the setters run, any method using these throws
		/// NullReferenceException.
		/// </summary>
		private static Uprawnienia upr;
		
		public static void SetBaza(DostepBd baza1)
			{
				baza = baza1;
			}

		public static void SetUprawnienia(Uprawnienia upr1)
			{
				upr = upr1;
			}

		// Konstruktor obiektu wewnetrznej sytuacji merytorycznej 
		public XTabKonwXNagObEw(String sySlow, String sySlowWe, Char? typGrupyWeMagic, String tabelaWe, String sySlowWy, Char? typGrupyWyMagic, String tabelaWy, String oper, DateTime? dataCzas)
		{
			this.sySlow = sySlow;
			this.sySlowWe = sySlowWe;
			this.typGrupyWeMagic = typGrupyWeMagic;
			this.tabelaWe = tabelaWe;
			this.sySlowWy = sySlowWy;
			this.typGrupyWyMagic = typGrupyWyMagic;
			this.tabelaWy = tabelaWy;
			this.oper = oper;
			this.dataCzas = dataCzas;
		}

		// Konstruktor obiektu wewnetrznej sytuacji merytorycznej
		public XTabKonwXNagObEw()
		{}

		// Zwraca wszystkie obiekty w Datasecie
		public static DataSet GetAll(DataSet ds)
		{
			baza.PolDajDS_DA("select sySlow, sySlowWe, typGrupyWeMagic, tabelaWe, sySlowWy, typGrupyWyMagic, tabelaWy, oper, dataCzas from XTabKonwXNagObEw", "XTabKonwXNagObEw", ds);
			// Setting the key fails if the loaded SySlow values repeat or contain nulls; the
			// column lookup ignores case, so "SySlow" finds "sySlow".
			ds.Tables["XTabKonwXNagObEw"].PrimaryKey = new DataColumn[] {ds.Tables["XTabKonwXNagObEw"].Columns["SySlow"]};
			return ds;
		}
		
		// Zwraca encje
		public static XTabKonwXNagObEw FindBySymbol(String sySlow)
		{
			// A null key is sent as DBNull with size 1, and under standard SQL null comparison it
			// matches no row, so the method returns null.
			DataTable dt = baza.PolDajDT_DA("select sySlow, sySlowWe, typGrupyWeMagic, tabelaWe, sySlowWy, typGrupyWyMagic, tabelaWy, oper, dataCzas from XTabKonwXNagObEw where SySlow=@0", sySlow == null ? DBNull.Value : (object) sySlow, DbType.AnsiString, sySlow == null ? 1 : sySlow.Length);
			XTabKonwXNagObEw xtabkonwxnagobew = null;
			// When several rows match, only the first is used.
			if (dt.Rows.Count > 0)
				xtabkonwxnagobew = DataRow2XTabKonwXNagObEw(dt.Rows[0]);
			return xtabkonwxnagobew;
		}

		// Czy istnieje w bazie obiekt o podanym kluczu w sensie NEWIDU
		public static Boolean CzyIstnieje(String sySlow)
		{
			return baza.PolDajInt("select count(*) from XTabKonwXNagObEw where SySlow=@0", sySlow == null ? DBNull.Value : (object) sySlow, DbType.AnsiString, sySlow == null ? 1 : sySlow.Length) > 0;
		}

		// Dopisz do bazy danych, zwraca true/false
		public bool Dopisz()
		{
			// Each parameter is a triple of value, DbType and size; strings use their length and
			// nulls use 1, so "AB" becomes ("AB", AnsiString, 2). The chars go as
			// StringFixedLength of size 1, and @7 is the login.
			baza.PolBezW("insert into XTabKonwXNagObEw(SySlow, SySlowWe, TypGrupyWeMagic, TabelaWe, SySlowWy, TypGrupyWyMagic, TabelaWy, Oper, DataCzas) values (@0, @1, @2, @3, @4, @5, @6, @7, GetDate())", sySlow == null ? DBNull.Value : (object) sySlow, DbType.AnsiString, sySlow == null ? 1 : sySlow.Length, sySlowWe == null ? DBNull.Value : (object) sySlowWe, DbType.AnsiString, sySlowWe == null ? 1 : sySlowWe.Length, typGrupyWeMagic == null ? DBNull.Value : (object) typGrupyWeMagic, DbType.StringFixedLength, typGrupyWeMagic == null ? 1 : 1, tabelaWe == null ? DBNull.Value : (object) tabelaWe, DbType.AnsiString, tabelaWe == null ? 1 : tabelaWe.Length, sySlowWy == null ? DBNull.Value : (object) sySlowWy, DbType.AnsiString, sySlowWy == null ? 1 : sySlowWy.Length, typGrupyWyMagic == null ? DBNull.Value : (object) typGrupyWyMagic, DbType.StringFixedLength, typGrupyWyMagic == null ? 1 : 1, tabelaWy == null ? DBNull.Value : (object) tabelaWy, DbType.AnsiString, tabelaWy == null ? 1 : tabelaWy.Length, upr.Login, DbType.AnsiString, upr.Login.Length);
			// The result is true whenever PolBezW returns; it does not reflect the number of rows
			// written.
			return true;
		}

		// Modyfikuj w bazie danych, zwraca true/false
		public bool Update()
		{
			// @0 and @8 both carry sySlow, so this method cannot change a row's key; it rewrites
			// the other columns of the row with the same key.
			baza.PolBezW("update XTabKonwXNagObEw set SySlow=@0, SySlowWe=@1, TypGrupyWeMagic=@2, TabelaWe=@3, SySlowWy=@4, TypGrupyWyMagic=@5, TabelaWy=@6, Oper=@7, DataCzas=GetDate() where SySlow=@8", sySlow == null ? DBNull.Value : (object) sySlow, DbType.AnsiString, sySlow == null ? 1 : sySlow.Length, sySlowWe == null ? DBNull.Value : (object) sySlowWe, DbType.AnsiString, sySlowWe == null ? 1 : sySlowWe.Length, typGrupyWeMagic == null ? DBNull.Value : (object) typGrupyWeMagic, DbType.StringFixedLength, typGrupyWeMagic == null ? 1 : 1, tabelaWe == null ? DBNull.Value : (object) tabelaWe, DbType.AnsiString, tabelaWe == null ? 1 : tabelaWe.Length, sySlowWy == null ? DBNull.Value : (object) sySlowWy, DbType.AnsiString, sySlowWy == null ? 1 : sySlowWy.Length, typGrupyWyMagic == null ? DBNull.Value : (object) typGrupyWyMagic, DbType.StringFixedLength, typGrupyWyMagic == null ? 1 : 1, tabelaWy == null ? DBNull.Value : (object) tabelaWy, DbType.AnsiString, tabelaWy == null ? 1 : tabelaWy.Length, upr.Login, DbType.AnsiString, upr.Login.Length, sySlow == null ? DBNull.Value : (object) sySlow, DbType.AnsiString, sySlow == null ? 1 : sySlow.Length);
			return true;
		}

		// Usuñ z bazy, zwraca true/false
		public bool Usun()
		{
			baza.OtworzPolaczenie();
			bool ktr = baza.OtworzTransakcje();
			// After the call the object's fields show the deleting login and the local time,
			// though the row itself gets GetDate().
			oper = upr.Login;
			dataCzas = DateTime.Now;
			try
			{
				// The update stamps Oper and DataCzas on the row just before it is deleted, inside
				// the same transaction when ktr is true.
				Update();
				baza.PolBezW("delete from XTabKonwXNagObEw where SySlow=@0 ", sySlow == null ? DBNull.Value : (object) sySlow, DbType.AnsiString, sySlow == null ? 1 : sySlow.Length);
				// When ktr is false, the connection and transaction are left for the caller to
				// close.
				if (ktr)
				{
					baza.ZamknijTransakcje(true);
					baza.ZamknijPolaczenie();
				}
			}
			catch (Exception ex)
			{
				if (ktr)
				{
					baza.ZamknijTransakcje(false);
					baza.ZamknijPolaczenie();
				}
				// The exception is rethrown after rollback, so failure never shows up as a false
				// return.
				throw ex;
			}
			return true;
		}

		// Konwertuje DataRow na typ XTabKonwXNagObEw
		public static XTabKonwXNagObEw DataRow2XTabKonwXNagObEw(DataRow dr)
		{
			// The outer catch covers only object creation; each column has its own catch, so a
			// missing or unconvertible column leaves that field null and the remaining fields are
			// still filled.
			try
			{
				XTabKonwXNagObEw xtabkonwxnagobew = new XTabKonwXNagObEw();
				try
				{
					xtabkonwxnagobew.sySlow = dr.IsNull("SySlow") ? null : dr["SySlow"].ToString();
				}
				catch {}	
				try
				{
					xtabkonwxnagobew.sySlowWe = dr.IsNull("SySlowWe") ? null : dr["SySlowWe"].ToString();
				}
				catch {}	
				try
				{
					// Only the first character is kept, so "AB" gives 'A'; an empty string throws
					// inside the try and leaves the field null.
					xtabkonwxnagobew.typGrupyWeMagic = dr.IsNull("TypGrupyWeMagic") ? (Char?) null : dr["TypGrupyWeMagic"].ToString()[0];
				}
				catch {}	
				try
				{
					xtabkonwxnagobew.tabelaWe = dr.IsNull("TabelaWe") ? null : dr["TabelaWe"].ToString();
				}
				catch {}	
				try
				{
					xtabkonwxnagobew.sySlowWy = dr.IsNull("SySlowWy") ? null : dr["SySlowWy"].ToString();
				}
				catch {}	
				try
				{
					xtabkonwxnagobew.typGrupyWyMagic = dr.IsNull("TypGrupyWyMagic") ? (Char?) null : dr["TypGrupyWyMagic"].ToString()[0];
				}
				catch {}	
				try
				{
					xtabkonwxnagobew.tabelaWy = dr.IsNull("TabelaWy") ? null : dr["TabelaWy"].ToString();
				}
				catch {}	
				try
				{
					xtabkonwxnagobew.oper = dr.IsNull("Oper") ? null : dr["Oper"].ToString();
				}
				catch {}	
				try
				{
					// The value goes through its string form, so parsing depends on the current
					// culture matching the one ToString used.
					xtabkonwxnagobew.dataCzas = dr.IsNull("DataCzas") ? (DateTime?) null : DateTime.Parse(dr["DataCzas"].ToString());
				}
				catch {}	
				return xtabkonwxnagobew;
			}
			catch
			{
				return null;
			}
		}

		// Zwraca pozycja w data table obiektu o zadanym kluczu
		public static int FindRowIndex(XTabKonwXNagObEw x, DataTable dt)
		{
			// Before the scan, x.sySlow must not be null, because its ToString is called for every
			// row.
			if (x == null)
				return -1;
			
			int i = 0;
			while (i < dt.Rows.Count && dt.Rows[i]["SySlow"].ToString() != x.sySlow.ToString())
				i++;
			
			// i reaches Rows.Count only when nothing matched; with three rows and a match at index
			// 1, the result is 1.
			if (i != dt.Rows.Count)
				return i;
			else
				return -1;
		}

		// Zwraca obiekt z data table na podstawie wartosci we wskazanej kolumnie
		public static XTabKonwXNagObEw FindByColumn(String nazwaKolumny, String wartKolumny, DataTable dt)
		{
			try
			{
				int i = 0;
				// DBNull's string form is empty, so searching for "" matches null cells; an
				// unknown column name throws, and the catch turns that into null.
				while (i < dt.Rows.Count && dt.Rows[i][nazwaKolumny].ToString() != wartKolumny)
					i++;
				
				if (i == dt.Rows.Count)
					return null;
				else
					return DataRow2XTabKonwXNagObEw(dt.Rows[i]);
			}
			catch
			{
				return null;
			}
		}

		/// <summary>
		/// These members return fixed values; GetKey always returns an empty string, so I_DajKlucz
		/// does too.
		/// </summary>
		public IKlasaDziedzinowa I_PobierzObiekt(string klucz) { return null; }
		public bool I_SprawdzPoprawnosc(string klucz) { return false; }
		public string I_PobierzOpis(string klucz) { return ""; }
		public string I_DajKlucz() { return GetKey(); }
		public string GetKey() { return ""; }
		#region Dodatkowe metody i funkcje
		// Zwraca encje
		public static XTabKonwXNagObEw DajObiekt_SySlowWe(String sySlowWe)
		{
			// SySlowWe is not the key set in GetAll, so several rows may match; with no ORDER BY,
			// which of them comes first is up to the database.
			DataTable dt = baza.PolDajDT_DA("select sySlow, sySlowWe, typGrupyWeMagic, tabelaWe, sySlowWy, typGrupyWyMagic, tabelaWy, oper, dataCzas from XTabKonwXNagObEw where SySlowWe=@0", sySlowWe == null ? DBNull.Value : (object) sySlowWe, DbType.AnsiString, sySlowWe == null ? 1 : sySlowWe.Length);
			XTabKonwXNagObEw xtabkonwxnagobew = null;
			if (dt.Rows.Count > 0)
				xtabkonwxnagobew = DataRow2XTabKonwXNagObEw(dt.Rows[0]);
			return xtabkonwxnagobew;
		}
		#endregion
	}
}
