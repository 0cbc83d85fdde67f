/*
 * Maps rows of the XSlKthInfo table to objects and back, keyed by the three columns sySlow, syKth
 * and syInfo. The static fields baza and upr must be set through SetBaza and SetUprawnienia before
 * use: baza runs every query, and upr supplies the login written to Oper. Read methods either fill
 * a DataSet table named XSlKthInfo and give it a three-column primary key, or return the first
 * matching row converted by DataRow2XSlKthInfo. Write methods pass each value as a value, DbType
 * and size triple, and let the server's GetDate() set DataCzas. Usun calls Modyfikuj and then
 * deletes the row, using a transaction when one is opened.
 */
using System;
using System.Data;
using Infra.Bazy;
using Infra.Bezpieczenstwo;

namespace Infra.GarmeTor
{
	using Infra.Formy;
	
    [
		InitDb(),
		InitUpr()		
	]
    public class XSlKthInfo : Standardy.IKlasaDziedzinowa
	{
	
	/// <summary>
	/// First of the three key columns; with syKth and syInfo it forms the where clause of
	/// DajObiekt, CzyIstnieje, Modyfikuj and Usun.
	/// </summary>
	public string sySlow;
		
	public string syKth;
		
	public string syInfo;
		
	public string tabela;
		
	public string grupaInfo;
		
	public string info1War;
		
	public string info2War;
		
	public string opis;
		
	/// <summary>
	/// Filled on read only; Dopisz and Modyfikuj send upr.Login instead of this field.
	/// </summary>
	public string oper;
		
	/// <summary>
	/// Stays null when DataRow2XSlKthInfo cannot parse the column; writes ignore it and store
	/// GetDate() on the server.
	/// </summary>
	public DateTime? dataCzas;
		
	/// <summary>
	/// Shared by every instance and static method; until SetBaza is called, any query throws a
	/// NullReferenceException.
	/// </summary>
	private static DostepBd baza = null;
	/// <summary>
	/// Used only by Dopisz, Modyfikuj and Usun, which read its Login; it must be set before any of
	/// them runs.
	/// </summary>
	private static Uprawnienia upr = null;
	
    static public void SetBaza(DostepBd baza1)
	{
        baza = baza1;
	}
	
    static public void SetUprawnienia(Uprawnienia upr1)
	{
        upr = upr1;
	}

	
	/// <summary>
	/// Copies the values as given; oper and dataCzas set here never reach the database, because
	/// writes replace them.
	/// </summary>
	public XSlKthInfo(
		string sySlow,
		string syKth,
		string syInfo,
		string tabela,
		string grupaInfo,
		string info1War,
		string info2War,
		string opis,
		string oper,
		DateTime? dataCzas)
	{
		this.sySlow = sySlow;
		
		this.syKth = syKth;
		
		this.syInfo = syInfo;
		
		this.tabela = tabela;
		
		this.grupaInfo = grupaInfo;
		
		this.info1War = info1War;
		
		this.info2War = info2War;
		
		this.opis = opis;
		
		this.oper = oper;
		
		this.dataCzas = dataCzas;
		
	}
	
	/// <summary>
	/// Used by DataRow2XSlKthInfo to build an empty object and fill it field by field.
	/// </summary>
	public XSlKthInfo()
	{
	}

        /// <summary>
		/// pobiera wszystkie wiersze z tabeli XSlKthInfo
		/// </summary>
		/// <param name="ds">dataset, do którego są pobierane wiersze</param>
        /// <returns>zwraca DataSet z wszystkimi wierszami tabeli XSlKthInfo</returns>	
        static public DataSet DajWszystko(DataSet  ds)
        {
			// Loads every row into the table named XSlKthInfo in ds. The key below names the
			// columns with capitals, which DataColumnCollection matches case-insensitively when
			// there is no exact-case match.
			baza.PolDajDS_DA("select " + 
			"sySlow, " +
			"syKth, " +
			"syInfo, " +
			"tabela, " +
			"grupaInfo, " +
			"info1War, " +
			"info2War, " +
			"opis, " +
			"oper, " +
			"dataCzas" +
			" from XSlKthInfo"
			,"XSlKthInfo",ds);
			// Lets callers use Rows.Find with three values; assigning the key throws if the loaded
			// rows hold duplicate or null key values.
			ds.Tables["XSlKthInfo"].PrimaryKey = new DataColumn[]{
			ds.Tables["XSlKthInfo"].Columns["SySlow"],
			ds.Tables["XSlKthInfo"].Columns["SyKth"], 
			ds.Tables["XSlKthInfo"].Columns["SyInfo"]
			};
			return ds;
        }
        
        /// <summary>
		/// Pobiera obiekt z tabeli XSlKthInfo o zadanym kluczu
		/// </summary>
		/// <param name="sySlow">sySlow kodu komunikatu</param>
		/// <param name="syKth">syKth kodu komunikatu</param>
		/// <param name="syInfo">syInfo kodu komunikatu</param>
        /// <returns>zwraca obiekt będący wieszem z tabeli  XSlKthInfo o zadanym kluczu</returns>
        static public XSlKthInfo DajObiekt(
		string sySlow, string syKth, string syInfo)
        {
			// Each key goes in as a value, AnsiString, length triple, so "AB" is sent with size 2.
			// A null key becomes DBNull with size 1, and because SQL = against NULL is never true,
			// a null key matches no row.
			DataTable dt = baza.PolDajDT_DA("select "+		
					"sySlow, "+
					"syKth, "+
					"syInfo, "+
					"tabela, "+
					"grupaInfo, "+
					"info1War, "+
					"info2War, "+
					"opis, "+
					"oper, "+
					"dataCzas "+
		             "from XSlKthInfo where "+
		             "SySlow=@0"+
		             " AND SyKth=@1"+
		             " AND SyInfo=@2",
		             
					(sySlow==null? (object)DBNull.Value : sySlow)
					,DbType.AnsiString,(sySlow==null? 1 : sySlow.Length)
					,(syKth==null? (object)DBNull.Value : syKth)
					,DbType.AnsiString,(syKth==null? 1 : syKth.Length)
					,(syInfo==null? (object)DBNull.Value : syInfo)
					,DbType.AnsiString,(syInfo==null? 1 : syInfo.Length)
			);
             
            XSlKthInfo ret = null;
            // Returns null when nothing matches; otherwise only the first returned row is
            // converted.
            if(dt.Rows.Count>0)
				ret = DataRow2XSlKthInfo(dt.Rows[0]);
            return ret;
        }
        
        /// <summary>
		/// Sprawdza, czy w bazie istnieje obiekt o podanym kluczu
		/// </summary>
		/// <param name="sySlow">sySlow kodu komunikatu</param>
		/// <param name="syKth">syKth kodu komunikatu</param>
		/// <param name="syInfo">syInfo kodu komunikatu</param>
        /// <returns>zwraca true jeśli istnieje obiekt z taką wartością kluczy</returns>
        static public bool CzyIstnieje(string sySlow, string syKth, string syInfo)
        {
            // Uses the same null handling as DajObiekt, so a null key always gives false.
            return baza.PolDajInt("select count(*) from XSlKthInfo where "+
             "SySlow=@0"+        
            " AND SyKth=@1"+        
            " AND SyInfo=@2"
            ,(sySlow==null? (object)DBNull.Value : sySlow)
			   ,DbType.AnsiString,(sySlow==null? 1 : sySlow.Length)
			   ,(syKth==null? (object)DBNull.Value : syKth)
			   ,DbType.AnsiString,(syKth==null? 1 : syKth.Length)
			   ,(syInfo==null? (object)DBNull.Value : syInfo)
			   ,DbType.AnsiString,(syInfo==null? 1 : syInfo.Length)
			   ) > 0;  
        }
        
        /// <summary>
		/// Dopisuje obiekt na koniec tabeli
		/// </summary>
        /// <returns>zawsze zwraca true</returns>
		public bool Dopisz()
        {
			// @0 to @8 bind to the nine triples below, in order. The ninth value is upr.Login, not
			// the oper field. The method returns true whenever PolBezW returns without throwing.
			baza.PolBezW("insert into XSlKthInfo(" +
			"SySlow, "+
			"SyKth, "+
			"SyInfo, "+
			"Tabela, "+
			"GrupaInfo, "+
			"Info1War, "+
			"Info2War, "+
			"Opis, "+
			"Oper, "+
			"DataCzas) "+ 			 
			 "values ("+
			 		
			 		"@0, "+
			 		
			 		"@1, "+
			 		
			 		"@2, "+
			 		
			 		"@3, "+
			 		
			 		"@4, "+
			 		
			 		"@5, "+
			 		
			 		"@6, "+
			 		
			 		"@7, "+
			 		
			 		"@8, "+
			 		"GetDate())"
			 
			,
 			
			(sySlow==null? (object)DBNull.Value : sySlow)
			,DbType.AnsiString,(sySlow==null? 1 : sySlow.Length)
			,(syKth==null? (object)DBNull.Value : syKth)
			,DbType.AnsiString,(syKth==null? 1 : syKth.Length)
			,(syInfo==null? (object)DBNull.Value : syInfo)
			,DbType.AnsiString,(syInfo==null? 1 : syInfo.Length)
			,(tabela==null? (object)DBNull.Value : tabela)
			,DbType.AnsiString,(tabela==null? 1 : tabela.Length)
			,(grupaInfo==null? (object)DBNull.Value : grupaInfo)
			,DbType.AnsiString,(grupaInfo==null? 1 : grupaInfo.Length)
			,(info1War==null? (object)DBNull.Value : info1War)
			,DbType.AnsiString,(info1War==null? 1 : info1War.Length)
			,(info2War==null? (object)DBNull.Value : info2War)
			,DbType.AnsiString,(info2War==null? 1 : info2War.Length)
			,(opis==null? (object)DBNull.Value : opis)
			,DbType.AnsiString,(opis==null? 1 : opis.Length)
			,upr.Login
			,DbType.AnsiString,(upr.Login.Length));
     	    return true;
        }
        
        /// <summary>
		/// Modyfikuje obiekt - wstawia go w miejsce obiektu o zadanym kluczu
		/// </summary>
        /// <returns>zawsze zwraca true</returns>
        public bool Modyfikuj()
        {
			// Writes the key columns back with their current values, and the where clause @9 to
			// @11 repeats them. If a key field was changed in memory before the call, the update
			// looks for the new key, and the row with the old key is left as it was.
			baza.PolBezW("update XSlKthInfo set "+						
			"SySlow=@0"+
			", "+			
			"SyKth=@1"+
			", "+			
			"SyInfo=@2"+
			", "+			
			"Tabela=@3"+
			", "+			
			"GrupaInfo=@4"+
			", "+			
			"Info1War=@5"+
			", "+			
			"Info2War=@6"+
			", "+			
			"Opis=@7"+
			", "+			
			"Oper=@8"+
			", DataCzas=GetDate()"+ 
			" where SySlow=@9 and SyKth=@10 and SyInfo=@11"
			,
		    
			(sySlow==null? (object)DBNull.Value : sySlow)
			,DbType.AnsiString,(sySlow==null? 1 : sySlow.Length)
			,(syKth==null? (object)DBNull.Value : syKth)
			,DbType.AnsiString,(syKth==null? 1 : syKth.Length)
			,(syInfo==null? (object)DBNull.Value : syInfo)
			,DbType.AnsiString,(syInfo==null? 1 : syInfo.Length)
			,(tabela==null? (object)DBNull.Value : tabela)
			,DbType.AnsiString,(tabela==null? 1 : tabela.Length)
			,(grupaInfo==null? (object)DBNull.Value : grupaInfo)
			,DbType.AnsiString,(grupaInfo==null? 1 : grupaInfo.Length)
			,(info1War==null? (object)DBNull.Value : info1War)
			,DbType.AnsiString,(info1War==null? 1 : info1War.Length)
			,(info2War==null? (object)DBNull.Value : info2War)
			,DbType.AnsiString,(info2War==null? 1 : info2War.Length)
			,(opis==null? (object)DBNull.Value : opis)
			,DbType.AnsiString,(opis==null? 1 : opis.Length)
			,upr.Login
			,DbType.AnsiString,(upr.Login.Length)

			,(sySlow==null? (object)DBNull.Value : sySlow)
			,DbType.AnsiString,(sySlow==null? 1 : sySlow.Length)
			,(syKth==null? (object)DBNull.Value : syKth)
			,DbType.AnsiString,(syKth==null? 1 : syKth.Length)
			,(syInfo==null? (object)DBNull.Value : syInfo)
			,DbType.AnsiString,(syInfo==null? 1 : syInfo.Length)
			);
            return true;
        }

        /// <summary>
		/// Usuwa  wiersz z tabeli  XSlKthInfo o kluczu będącym wartością atrybutów tej klasy
		/// </summary>
        /// <returns>zawsze zwraca true</returns>
        public bool Usun()
        {
            // Commit, rollback and closing the connection happen only when isTrans is true;
            // otherwise this method closes nothing.
            baza.OtworzPolaczenie();
            bool isTrans = baza.OtworzTransakcje();
            // Modyfikuj writes upr.Login and GetDate() regardless, so these two assignments only
            // change this object.
            oper = upr.Login;
            dataCzas = DateTime.Now;
            try
            {
				// The update runs before the delete in the same transaction, so the deleted row
				// last carries the deleting login and time in Oper and DataCzas.
				this.Modyfikuj();
				baza.PolBezW("delete from XSlKthInfo where "+
				"SySlow=@0 and "+
				"SyKth=@1 and "+
				"SyInfo=@2 "
				
				,
				
				(sySlow==null? (object)DBNull.Value : sySlow)
				,DbType.AnsiString,(sySlow==null? 1 : sySlow.Length)
				,(syKth==null? (object)DBNull.Value : syKth)
				,DbType.AnsiString,(syKth==null? 1 : syKth.Length)
				,(syInfo==null? (object)DBNull.Value : syInfo)
				,DbType.AnsiString,(syInfo==null? 1 : syInfo.Length)
				);
				
				if(isTrans)
				{
					baza.ZamknijTransakcje(true);
					baza.ZamknijPolaczenie();
				}
			}
			catch(Exception e)
			{
				if(isTrans)
				{
					baza.ZamknijTransakcje(false);
					baza.ZamknijPolaczenie();
				}
				// Rethrows after the rollback; throw e resets the exception's stack trace to this
				// line.
				throw e;
			}
			return true;
		}

        /// <summary>
        /// Reads each column in its own try block, so a missing column, or a null dr, leaves only
        /// the fields involved null. DBNull turns into an empty string through ToString, not into
        /// null.
        /// </summary>
        static public XSlKthInfo DataRow2XSlKthInfo(DataRow dr)
        {
            try
            {
                XSlKthInfo x=new XSlKthInfo();                
				try {x.sySlow = dr["SySlow"].ToString();} catch { }
				try {x.syKth = dr["SyKth"].ToString();} catch { }
				try {x.syInfo = dr["SyInfo"].ToString();} catch { }
				try {x.tabela = dr["Tabela"].ToString();} catch { }
				try {x.grupaInfo = dr["GrupaInfo"].ToString();} catch { }
				try {x.info1War = dr["Info1War"].ToString();} catch { }
				try {x.info2War = dr["Info2War"].ToString();} catch { }
				try {x.opis = dr["Opis"].ToString();} catch { }
				try {x.oper = dr["Oper"].ToString();} catch { }
				// Round-trips through ToString and DateTime.Parse in the current culture, so
				// fractions of a second may be lost. For DBNull, Parse("") throws, and dataCzas
				// stays null.
				try {x.dataCzas = DateTime.Parse(dr["DataCzas"].ToString());} catch { }
				
                return x;                      
            }
            catch
            {                
                return null;
            }            
        }

        /// <summary>
        /// Linear scan comparing the text of the three key columns. For rows (A,1,X) and (A,1,Y)
        /// and x = (A,1,Y), the loop stops at i = 1 and returns 1. If no row matches, i reaches
        /// Rows.Count and the result is -1. A null key field in x throws at ToString.
        /// </summary>
        static public int SzukajPozWDT(XSlKthInfo x, DataTable dt)
        {           
            if (x == null) return -1;            
            int i=0;                        
            while(i<dt.Rows.Count &&                 
			!(dt.Rows[i]["SySlow"].ToString()==x.sySlow.ToString() && 
			dt.Rows[i]["SyKth"].ToString()==x.syKth.ToString() && 
			dt.Rows[i]["SyInfo"].ToString()==x.syInfo.ToString()))                     							                
                i++;            
            if(i!=dt.Rows.Count)
                return i;            
            else 
                return -1;
        }

		/// <summary>
		/// Returns the first row whose column text equals wartKolumny. An unknown column name, a
		/// null dt or any other exception gives null instead of throwing.
		/// </summary>
		static public XSlKthInfo SzukajPozWDTPoKolumnie(string nazwaKolumny, string wartKolumny, System.Data.DataTable dt)
		{						
            try
            {                                    
			    int i=0;
			    while (i< dt.Rows.Count && dt.Rows[i][nazwaKolumny].ToString()!=wartKolumny) i++;
				if (i==dt.Rows.Count) return null;						
				return XSlKthInfo.DataRow2XSlKthInfo(dt.Rows[i]);								            	
            }
			catch 
			{
				return null;			
			}
		}
		
	#region IKLasaDziedzinowa
		/// <summary>
		/// The interface members ignore klucz and return fixed values: null, false, an empty string
		/// and an empty string.
		/// </summary>
		public Infra.Standardy.IKlasaDziedzinowa I_PobierzObiekt(string klucz) 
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
	#endregion
	
    /// <summary>
		/// pobiera wszystkie wiersze z tabeli XSlKthInfo z nazwami komunikatu
		/// </summary>
		/// <param name="ds">dataset, do którego są pobierane wiersze</param>
		/// <param name="sySlow">sySlow dla którego mają być pobrane komunikaty</param>
		/// <param name="syKlucz">syKth dla którego mają być pobrane komunikaty</param>
        /// <returns>zwraca DataSet z wszystkimi wierszami tabeli XSlKthInfo</returns>	
        static public DataSet DajWszystkoXSlKth(DataSet  ds, string sySlow, string syKlucz)
        {
			// Joins XInfoInstal on SyInfo and Tabela to add Info1Nazwa and Info2Nazwa, so rows
			// without a matching XInfoInstal row are left out. Parameters are typed String, and a
			// null argument throws at Length before the query runs.
			baza.PolDajDS_DA("select "+
			"i.sySlow, "+
			"i.syKth, "+
			"i.syInfo, "+
			"i.tabela, "+
			"i.grupaInfo, "+
			"x.Info1Nazwa, "+
			"i.info1War, "+
			"x.Info2Nazwa, "+
			"i.info2War, "+
			"i.opis, "+
			"i.oper, "+
			"i.dataCzas"+
			" from XSlKthInfo i, XInfoInstal x" +
			 " where i.SyInfo=x.SyInfo AND i.Tabela=x.Tabela AND "+
			 "SySlow=@0 AND "+
			 "SyKth=@1"
			,"XSlKthInfo",ds
            ,sySlow
            ,DbType.String,sySlow.Length
            ,syKlucz
            ,DbType.String,syKlucz.Length
            );
			// The key depends on the SySlow, SyKth and SyInfo columns being in the joined result.
			ds.Tables["XSlKthInfo"].PrimaryKey = new DataColumn[]{
			ds.Tables["XSlKthInfo"].Columns["SySlow"],
			ds.Tables["XSlKthInfo"].Columns["SyKth"], 
			ds.Tables["XSlKthInfo"].Columns["SyInfo"]
			};
			return ds;
        }
        
        /// <summary>
        /// Same test as CzyIstnieje, but with String parameters and no null handling, so any null
        /// argument throws a NullReferenceException.
        /// </summary>
        static public bool CzyJuzSyInfoWykorzystane(string sySlow, string syKlucz, string syInfo)
        {			
			return 
			baza.PolDajInt("select count(*) from XSlKthInfo where "+
			"SySlow=@0 and "+
			"SyKth=@1 and "+
			"SyInfo=@2"
			,
            sySlow
            ,DbType.String,sySlow.Length
            ,syKlucz
            ,DbType.String,syKlucz.Length
			,syInfo
			,DbType.String,syInfo.Length
			) >0;
        }		
     
        	  /// <summary>
		/// pobiera wszystkie wiersze z tabeli XSlKthInfo z nazwami komunikatu
		/// </summary>
		/// <param name="ds">dataset, do którego są pobierane wiersze</param>
		/// <param name="sySlow">sySlow dla którego mają być pobrane komunikaty</param>
		/// <param name="syKlucz">syKth dla którego mają być pobrane komunikaty</param>
        /// <returns>zwraca DataSet z wszystkimi wierszami tabeli XSlKthInfo</returns>	
        static public DataSet DajWszystkoXSlKthMetryczka(DataSet  ds, string sySlow, string syKlucz)
        {
			// Same join as DajWszystkoXSlKth, but it selects NaInfo instead of tabela and leaves
			// out opis, oper and dataCzas. DataRow2XSlKthInfo on these rows leaves tabela, opis,
			// oper and dataCzas null.
			baza.PolDajDS_DA("select "+
			"i.sySlow, "+
			"i.syKth, "+
			"i.syInfo, "+
			"x.NaInfo, "+
			"i.grupaInfo, "+
			"x.Info1Nazwa, "+
			"i.info1War, "+
			"x.Info2Nazwa, "+
			"i.info2War "+
			" from XSlKthInfo i, XInfoInstal x" +
			 " where i.SyInfo=x.SyInfo AND i.Tabela=x.Tabela AND "+
			 "SySlow=@0 AND "+
			 "SyKth=@1"
			,"XSlKthInfo",ds
            ,sySlow
            ,DbType.String,sySlow.Length
            ,syKlucz
            ,DbType.String,syKlucz.Length
            );
			ds.Tables["XSlKthInfo"].PrimaryKey = new DataColumn[]{  
			ds.Tables["XSlKthInfo"].Columns["SySlow"],          
			ds.Tables["XSlKthInfo"].Columns["SyKth"],           
			ds.Tables["XSlKthInfo"].Columns["SyInfo"]           
			};
			return ds;
        }
		
        /// <summary>
        /// Filters on sySlow, syInfo and info1War rather than on the full key, so several rows can
        /// match; only the first one the database returns is converted.
        /// </summary>
        static public XSlKthInfo DajObiektDlaSyInfo(string sySlow, string syInfo, string info1War)
        {
		    DataTable dt = baza.PolDajDT_DA(
					"select "+		
					"sySlow, "+
					"syKth, "+
					"syInfo, "+
					"tabela, "+
					"grupaInfo, "+
					"info1War, "+
					"info2War, "+
					"opis, "+
					"oper, "+
					"dataCzas "+
		            "from XSlKthInfo where "+
		            "SySlow = @0 AND SyInfo=@1 AND info1War=@2",
					
					(sySlow==null? (object)DBNull.Value : sySlow)
                    ,DbType.AnsiString,(sySlow==null? 1 : sySlow.Length)
                    ,(syInfo==null? (object)DBNull.Value : syInfo)
                    ,DbType.AnsiString,(syInfo==null? 1 : syInfo.Length)
                    ,(info1War==null? (object)DBNull.Value : info1War)
                    ,DbType.AnsiString,(info1War==null? 1 : info1War.Length)
			);

            XSlKthInfo ret = null;
            if(dt.Rows.Count>0)
				ret = DataRow2XSlKthInfo(dt.Rows[0]);
            return ret;
        }
        
         /// <summary>
         /// Uses the same filter and null handling as DajObiekt: a null key matches nothing and the
         /// result is null.
         /// </summary>
         static public XSlKthInfo DajObiektDlaKthSyInfo(string sySlow, string syKth, string syInfo)
        {
		    DataTable dt = baza.PolDajDT_DA(
					"select "+		
					"sySlow, "+
					"syKth, "+
					"syInfo, "+
					"tabela, "+
					"grupaInfo, "+
					"info1War, "+
					"info2War, "+
					"opis, "+
					"oper, "+
					"dataCzas "+
		            "from XSlKthInfo where "+
		            "SySlow = @0 AND SyKth=@1 AND SyInfo=@2",
					
					(sySlow==null? (object)DBNull.Value : sySlow)
                    ,DbType.AnsiString,(sySlow==null? 1 : sySlow.Length)
                    ,(syKth==null? (object)DBNull.Value : syKth)
                    ,DbType.AnsiString,(syKth==null? 1 : syKth.Length)
                    ,(syInfo==null? (object)DBNull.Value : syInfo)
                    ,DbType.AnsiString,(syInfo==null? 1 : syInfo.Length)
			);

            XSlKthInfo ret = null;
            if(dt.Rows.Count>0)
				ret = DataRow2XSlKthInfo(dt.Rows[0]);
            return ret;
        }
		
        /// <summary>
        /// Returns rows with the given SyInfo for every sySlow and syKth. A null pSyInfo is sent as
        /// DBNull and matches nothing.
        /// </summary>
        static public DataSet DajWszystkoDlaSyInfo(string pSyInfo, DataSet ds)
        {
			baza.PolDajDS_DA("select "+
			"sySlow, "+
			"syKth, "+
			"syInfo, "+
			"tabela, "+
			"grupaInfo, "+
			"info1War, "+
			"info2War, "+
			"opis, "+
			"oper, "+
			"dataCzas" +
			" from XSlKthInfo" +
			" where SyInfo=@0",
			"XSlKthInfo",ds
                    ,(pSyInfo==null? (object)DBNull.Value : pSyInfo)
                    ,DbType.AnsiString,(pSyInfo==null? 1 : pSyInfo.Length)
					);
			// The three-column key can be set here, because every selected row still carries all
			// of SySlow, SyKth and SyInfo.
			ds.Tables["XSlKthInfo"].PrimaryKey = new DataColumn[]{
			ds.Tables["XSlKthInfo"].Columns["SySlow"],
			ds.Tables["XSlKthInfo"].Columns["SyKth"], 
			ds.Tables["XSlKthInfo"].Columns["SyInfo"]
			};
			return ds;
        }
    }
}
