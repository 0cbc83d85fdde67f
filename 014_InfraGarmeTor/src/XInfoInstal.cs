/*
 * Maps rows of the XInfoInstal table, keyed by the pair tabela + syInfo, to objects and back.
 * Static methods load rows into a DataSet, fetch or count one record by key and search an already
 * loaded DataTable. Instance methods insert, update and delete the row for the object's own key.
 * All database work goes through the static DostepBd set by SetBaza, and writes take the user's
 * login from the static Uprawnienia set by SetUprawnienia, so both must be set first. Each string
 * parameter is passed as a triple of value, DbType and length, with null sent as DBNull and length
 * 1.
 */
using System;
using System.Data;
using Infra.Bezpieczenstwo;
using Infra.Bazy;
using Infra.Standardy;
using Infra.Formy;

namespace Infra.GarmeTor
{
    [InitDb]
    [InitUpr]
	public class XInfoInstal : Infra.Standardy.IKlasaDziedzinowa
	{
// -------------------------------------
		#region  Pola
		public string 		tabela;
		/// <summary>
		/// Together with tabela this forms the key used in every where clause and in the primary
		/// key set on loaded tables.
		/// </summary>
		public string 		syInfo;
		public string 		naInfo;
		public string 		grupaInfo;
		public string 		info1Nazwa;
		public string 		info1War;
		public string 		info2Nazwa;
		public string 		info2War;
		public string 		opis;
		/// <summary>
		/// Dopisz and Update do not send this field; they write upr.Login to the Oper column
		/// instead.
		/// </summary>
		public string 		oper;
		/// <summary>
		/// The database stamps DataCzas with GetDate() on insert and update, so this value only
		/// holds what was loaded or what Usun assigns.
		/// </summary>
		public DateTime? 	dataCzas;
		  
		#endregion
// -------------------------------------
		#region  Baza i uprawnienia
		
		static DostepBd		baza;

		/// <summary>
		/// Static and shared by every instance; must be called before any query or write, since
		/// every method dereferences baza.
		/// </summary>
		public static void SetBaza(DostepBd baza1){ baza=baza1; }

		
		
		static Uprawnienia     upr;

		/// <summary>
		/// Must also be set before Dopisz, Update or Usun, which all read upr.Login.
		/// </summary>
		public static void SetUprawnienia(Uprawnienia upr1){ upr=upr1; }

		#endregion
// -------------------------------------
        #region  Konstruktor
		public XInfoInstal(string tabela, string syInfo, string naInfo, string grupaInfo, string info1Nazwa, string info1War, string info2Nazwa, string info2War, string opis, string oper, DateTime? dataCzas)
		{
			this.tabela=tabela;
			this.syInfo=syInfo;
			this.naInfo=naInfo;
			this.grupaInfo=grupaInfo;
			this.info1Nazwa=info1Nazwa;
			this.info1War=info1War;
			this.info2Nazwa=info2Nazwa;
			this.info2War=info2War;
			this.opis=opis;
			this.oper=oper;
			this.dataCzas=dataCzas;
		}

		/// <summary>
		/// Used by DataRow2XInfoInstal; all fields start as null.
		/// </summary>
		public XInfoInstal()
		{
		}
		#endregion
// -------------------------------------      
		#region Zdjêcie wszystkiego 
		
		public static DataSet GetAll(DataSet ds)
		{
			baza.PolDajDS_DA("select tabela, syInfo, naInfo, grupaInfo, info1Nazwa, info1War, info2Nazwa, info2War, opis, oper, dataCzas from XInfoInstal",
				"XInfoInstal", ds);
			// A two-column primary key lets callers use Rows.Find with a tabela and syInfo pair;
			// the column names resolve even though the select uses lower-case names, because
			// DataTable column lookup falls back to a case-insensitive match.
			ds.Tables["XInfoInstal"].PrimaryKey=new DataColumn[] {ds.Tables["XInfoInstal"].Columns["Tabela"], ds.Tables["XInfoInstal"].Columns["SyInfo"]};
			return ds;
		}

		#endregion
// -------------------------------------	
        #region GetRecord
		public static XInfoInstal GetRecord(string tabela, string syInfo)
		{
			string tekst="select tabela, syInfo, naInfo, grupaInfo, info1Nazwa, info1War, info2Nazwa, info2War, opis, oper, dataCzas from XInfoInstal where Tabela=@0 AND SyInfo=@1";
			// A null key is sent as DBNull with length 1, because a length cannot be taken from
			// null.
			DataTable dt=baza.PolDajDT_DA(tekst, new object[] {
									tabela==null ? (object)DBNull.Value : tabela,DbType.AnsiString,tabela==null?1:tabela.Length, 
									syInfo==null ? (object)DBNull.Value : syInfo,DbType.AnsiString,syInfo==null?1:syInfo.Length}); 
			// Stays null when no row matches; if several rows match, only the first is used.
			XInfoInstal ans = null;
			if(dt.Rows.Count>0)
			{
				ans=DataRow2XInfoInstal(dt.Rows[0]);
			}
			return ans;
		}

		#endregion
// -------------------------------------
		#region CzyIstnieje

		public static bool CzyIstnieje(string tabela, string syInfo)
		{
			string tekst="select count(*) from XInfoInstal where Tabela=@0 AND SyInfo=@1";
			int n=baza.PolDajInt(tekst, new object[] {
									tabela==null ? (object)DBNull.Value : tabela,DbType.AnsiString,tabela==null?1:tabela.Length, 
									syInfo==null ? (object)DBNull.Value : syInfo,DbType.AnsiString,syInfo==null?1:syInfo.Length});
			return n>0;
		}

		#endregion
// -------------------------------------
		#region Dopisz
		public bool Dopisz()
		{
			// Oper and DataCzas are not taken from the object: @9 receives the login and DataCzas
			// comes from the server clock.
			string tekst="insert into XInfoInstal(Tabela, " +
				"SyInfo, " +
				"NaInfo, " +
				"GrupaInfo, " +
				"Info1Nazwa, " +
				"Info1War, " +
				"Info2Nazwa, " +
				"Info2War, " +
				"Opis, " +
				"Oper, " +
				"DataCzas) values (@0, @1, @2, @3, @4, @5, @6, @7, @8, @9, GetDate())";
			baza.PolBezW(tekst, new object[] {
											  tabela==null ? (object)DBNull.Value : tabela,DbType.AnsiString,tabela==null?1:tabela.Length, 
											  syInfo==null ? (object)DBNull.Value : syInfo,DbType.AnsiString,syInfo==null?1:syInfo.Length, 
											  naInfo==null ? (object)DBNull.Value : naInfo,DbType.AnsiString,naInfo==null?1:naInfo.Length, 
											  grupaInfo==null ? (object)DBNull.Value : grupaInfo,DbType.AnsiString,grupaInfo==null?1:grupaInfo.Length, 
											  info1Nazwa==null ? (object)DBNull.Value : info1Nazwa,DbType.AnsiString,info1Nazwa==null?1:info1Nazwa.Length, 
											  info1War==null ? (object)DBNull.Value : info1War,DbType.AnsiString,info1War==null?1:info1War.Length, 
											  info2Nazwa==null ? (object)DBNull.Value : info2Nazwa,DbType.AnsiString,info2Nazwa==null?1:info2Nazwa.Length, 
											  info2War==null ? (object)DBNull.Value : info2War,DbType.AnsiString,info2War==null?1:info2War.Length, 
											  opis==null ? (object)DBNull.Value : opis,DbType.AnsiString,opis==null?1:opis.Length, 
											  upr.Login,DbType.AnsiString,upr.Login.Length});
			// Returns true whenever PolBezW returns without throwing; the affected row count is
			// not looked at.
			return true;
		} 

		#endregion
// -------------------------------------
		#region Update

		public bool Update()
		{
			// The where clause uses the same tabela and syInfo values as the set clause, so the
			// row updated is the one matching the object's current key; changing a key field and
			// then calling Update targets the new key, not the row that was loaded.
			string tekst="update XInfoInstal set Tabela=@0, SyInfo=@1, NaInfo=@2, GrupaInfo=@3, Info1Nazwa=@4, Info1War=@5, Info2Nazwa=@6, Info2War=@7, Opis=@8, Oper=@9, DataCzas=GetDate() where Tabela=@10 and SyInfo=@11";
			baza.PolBezW(tekst, new object[] {	tabela==null ? (object)DBNull.Value : tabela,DbType.AnsiString,tabela==null?1:tabela.Length, 
												 syInfo==null ? (object)DBNull.Value : syInfo,DbType.AnsiString,syInfo==null?1:syInfo.Length, 
												 naInfo==null ? (object)DBNull.Value : naInfo,DbType.AnsiString,naInfo==null?1:naInfo.Length, 
												 grupaInfo==null ? (object)DBNull.Value : grupaInfo,DbType.AnsiString,grupaInfo==null?1:grupaInfo.Length, 
												 info1Nazwa==null ? (object)DBNull.Value : info1Nazwa,DbType.AnsiString,info1Nazwa==null?1:info1Nazwa.Length, 
												 info1War==null ? (object)DBNull.Value : info1War,DbType.AnsiString,info1War==null?1:info1War.Length, 
												 info2Nazwa==null ? (object)DBNull.Value : info2Nazwa,DbType.AnsiString,info2Nazwa==null?1:info2Nazwa.Length, 
												 info2War==null ? (object)DBNull.Value : info2War,DbType.AnsiString,info2War==null?1:info2War.Length, 
												 opis==null ? (object)DBNull.Value : opis,DbType.AnsiString,opis==null?1:opis.Length, 
												 upr.Login,DbType.AnsiString,upr.Login.Length, 
												 tabela==null ? (object)DBNull.Value : tabela,DbType.AnsiString,tabela==null?1:tabela.Length, 
												 syInfo==null ? (object)DBNull.Value : syInfo,DbType.AnsiString,syInfo==null?1:syInfo.Length}); 

			return true;
		}

		#endregion
// -------------------------------------
		#region Usun

		public bool Usun()
		{
			baza.OtworzPolaczenie();
			// The transaction and connection are only closed here when OtworzTransakcje returned
			// true.
			bool transakcja=baza.OtworzTransakcje();
			oper=upr.Login;
			dataCzas=DateTime.Now;
			try 
			{
				// Update runs first, inside the same transaction, stamping the row with the
				// current login and server time just before it is deleted; on failure the rollback
				// undoes both steps.
				Update();
				String sql="";

				sql="delete from XInfoInstal where Tabela=@0 and SyInfo=@1 ";
				baza.PolBezW(sql,new object[] { 
											  tabela==null ? (object)DBNull.Value : tabela,DbType.AnsiString,tabela==null?1:tabela.Length, 
											  syInfo==null ? (object)DBNull.Value : syInfo,DbType.AnsiString,syInfo==null?1:syInfo.Length});
		
				if (transakcja)
				{
					baza.ZamknijTransakcje(true);
					baza.ZamknijPolaczenie();
				}
			}
			catch(Exception e)
			{
				if (transakcja)
				{
					baza.ZamknijTransakcje(false);
					baza.ZamknijPolaczenie();
				}
				throw e;
			}
			return true;
		}
		#endregion
// -------------------------------------
		#region DataRow2XInfoInstal
		
		public static XInfoInstal DataRow2XInfoInstal(DataRow dr)
		{
			try
			{
				XInfoInstal x=new XInfoInstal();
				// Each column is read in its own try, so a missing column leaves just that field
				// null. A DBNull value becomes an empty string rather than null.
				try { x.tabela=dr["Tabela"].ToString(); } catch { }
				try { x.syInfo=dr["SyInfo"].ToString(); } catch { }
				try { x.naInfo=dr["NaInfo"].ToString(); } catch { }
				try { x.grupaInfo=dr["GrupaInfo"].ToString(); } catch { }
				try { x.info1Nazwa=dr["Info1Nazwa"].ToString(); } catch { }
				try { x.info1War=dr["Info1War"].ToString(); } catch { }
				try { x.info2Nazwa=dr["Info2Nazwa"].ToString(); } catch { }
				try { x.info2War=dr["Info2War"].ToString(); } catch { }
				try { x.opis=dr["Opis"].ToString(); } catch { }
				try { x.oper=dr["Oper"].ToString(); } catch { }
				// Parsed from its string form with the current culture; an empty or unparsable
				// value leaves dataCzas null.
				try { x.dataCzas=DateTime.Parse(dr["DataCzas"].ToString()); } catch { }
				return x;
			}
			catch{return null;}
		}
		#endregion
// -------------------------------------
		#region FindIndexInTable

		public static int FindIndexInTable(XInfoInstal x, DataTable dt) 
		{ 
			if(x!=null)
			{
				int i = 0;
				// Linear scan comparing Tabela and SyInfo as strings. For example, with rows
				// (A,1),(A,2) and x = (A,2), the loop stops at i = 1.
				for (i = 0; i < dt.Rows.Count && ( dt.Rows[i]["Tabela"].ToString()!= x.tabela.ToString() 
					|| dt.Rows[i]["SyInfo"].ToString()!= x.syInfo.ToString()); i++);
				// When the loop runs off the end, i equals Rows.Count, which means no match.
				if (i != dt.Rows.Count) 
				{
					return i;
				}
				else
				{
					return -1;				 
				}
			}
			else
			{
				return -1;				 
			}
		}    
		public static XInfoInstal FindByColumn(string nazwaKolumny, string wartKolumny, DataTable dt) 
		{ 
			try
			{
				int i = 0;
				// Stops at the first row whose column, converted to a string, equals wartKolumny
				// exactly.
				for (i = 0; i < dt.Rows.Count && dt.Rows[i][nazwaKolumny].ToString() != wartKolumny; i++);
				if (i != dt.Rows.Count) 
				{
					return DataRow2XInfoInstal(dt.Rows[i]);
				}
				else
				{
					return null;				 
				}
			}
			catch
			{return null;}
		}    

		#endregion
// -------------------------------------
        #region Metody interfejsu IKlasaDziedzinowa

        public Infra.Standardy.IKlasaDziedzinowa I_PobierzObiekt(string klucz)
        {
            // The interface methods are stubs that return null, false or an empty string, so
            // GetKey and I_DajKlucz yield no usable key.
            return null;
        }
        public bool I_SprawdzPoprawnosc(string klucz)
        {
            return false;
        }
        public string I_PobierzOpis(String klucz)
        {
            return "";
        }
        public string I_DajKlucz() { return GetKey(); }
        public String GetKey()
        {
            return "";
        }

        #endregion
/////////////////////////////////////////////////////
        #region tablica-metody pomocnicze
        
        public static DataSet DajWszystkoTablica(DataSet ds, string tablica)
        {
            // Loads only the rows whose tabela equals tablica; this parameter is passed as
            // DbType.String rather than AnsiString.
            baza.PolDajDS_DA(
@"select tabela, 
syInfo, 
naInfo, 
grupaInfo, 
info1Nazwa, 
info1War, 
info2Nazwa, 
info2War, 
opis, 
oper, 
dataCzas 
from XInfoInstal
where tabela=@0",
                "XInfoInstal", ds,tablica,DbType.String,tablica.Length);
            ds.Tables["XInfoInstal"].PrimaryKey = new DataColumn[] { ds.Tables["XInfoInstal"].Columns["Tabela"], ds.Tables["XInfoInstal"].Columns["SyInfo"] };
            return ds;
        }

        /// <summary>
        /// Zwraca ilość informacji charakteryzujących daną tabelę i daną 
        /// instalację, które nie są używane przez  danego kontrachenta.
        /// </summary>
        /// <param name="tablica"></param>Nazwa tablicy (XCechy, XSlOpl)
        /// <param name="sySlow"></param>Symbol słownika
        /// <param name="syKth"></param>Symbol kontrachenta
        /// <returns></returns>
        public static int IleNieuzytychDlakontrachenta(string tablica, string sySlow,  string syKth)
        {
            // Counts rows for tablica whose SyInfo has no XSlKthInfo entry for the given SySlow
            // and SyKth. For example, SyInfo values A, B and C with only A present give 2. Under
            // SQL NOT IN rules, a NULL SyInfo returned by the subquery makes the count 0.
            return baza.PolDajInt(
                @"select count(SyInfo)
from XInfoInstal
where tabela=@0 AND SyInfo not in 
(SELECT SyInfo from XSlKthInfo WHERE SySlow=@1 AND SyKth=@2)",tablica,
                DbType.String,tablica.Length,sySlow, DbType.String,sySlow.Length,
                syKth, DbType.String,syKth.Length
                );
        }

        #endregion

  
	}
}
