/*
 * Five classes (OpcjeWydruki, Parametry, ParametryWydruki, Teksty, Wersje) each map one database
 * table of the same name onto public fields and share one pattern. A static connection is built by
 * SetBaza from the third line of connection.udl. Static queries (DajWszystko, DajObiekt,
 * CzyIstnieje) read rows by key, and instance methods (Dopisz, Modyfikuj, Usun) write the current
 * field values with positional parameters @0, @1, … passed as value, DbType, size triples.
 * DataRow2X turns a row back into an object, and the SzukajPoz methods scan an already loaded
 * DataTable in memory. SetBaza of a class must run before any other database method of that class,
 * because until then its baza field is null.
 */
using System;
using System.Linq;
using System.Data;
using Infra;
using Infra.Bazy;
using Infra.Formy;

namespace Infra.Licencje
{
    /// <summary>
    /// Row of table OpcjeWydruki identified by the pair symbolWydruku plus syParam, with wartosc as
    /// the only non-key value; the same pair is the DataSet key, the WHERE clause of every keyed
    /// query and the match rule of SzukajPozWDT.
    /// </summary>
    [InitDb]
    public class OpcjeWydruki : Infra.Standardy.IKlasaDziedzinowa
    {
        /// <summary>
        /// Static, so one connection serves every instance of this class; it stays null until
        /// SetBaza succeeds, and each of the other four classes keeps its own separate copy.
        /// </summary>
        private static DostepBd baza;
        /// <summary>
        /// The connection comes from the file, not from the argument: the first two lines are read
        /// and dropped, and the third goes to FabrykaDostepu.DajDostepBd. The relative name
        /// resolves against the current working directory, and a missing file throws from the
        /// StreamReader constructor before try, leaving baza as it was.
        /// </summary>
        public static void SetBaza(DostepBd baza1)
        {
            System.IO.StreamReader sr = new System.IO.StreamReader("connection.udl");
            try
            {
            string st;
            st = sr.ReadLine();
            st = sr.ReadLine();
            baza = FabrykaDostepu.DajDostepBd(sr.ReadLine());
            }
            finally
            {
                // Closing in finally releases the file even when DajDostepBd throws, so a failed
                // call can be retried without the file staying open.
                sr.Close();
            }
        }

        public string symbolWydruku = "";
        public string syParam = "";
        public string wartosc = "";
      
        /// <summary>
        /// Values are stored as given with no checks; a null string here makes Dopisz, Modyfikuj or
        /// Usun throw at .Length before any SQL is sent.
        /// </summary>
        public OpcjeWydruki(string symbolWydruku, string syParam, 
            string wartosc)
        {
            this.symbolWydruku = symbolWydruku;
            this.syParam = syParam;
            this.wartosc = wartosc;
        }

        public OpcjeWydruki()
        {
        }
             
        /// <summary>
        /// Fills the caller's DataSet under the table name OpcjeWydruki and returns the same
        /// instance. Setting the two-column PrimaryKey afterwards lets the table's Rows.Find and
        /// duplicate checks work by symbolWydruku plus syParam.
        /// </summary>
        public static DataSet DajWszystko(DataSet ds)
        {
            baza.PolDajDS_DA("select symbolWydruku, syParam, wartosc " +
                "from OpcjeWydruki", 
                "OpcjeWydruki", ds);
            // The SQL selects lowercase symbolWydruku, but the key uses SymbolWydruku;
            // DataColumnCollection lookup by name ignores case when only one column matches, so
            // both refer to the same column.
            ds.Tables["OpcjeWydruki"].PrimaryKey = new DataColumn[] { ds.Tables["OpcjeWydruki"].Columns["SymbolWydruku"], ds.Tables["OpcjeWydruki"].Columns["SyParam"], };            
            return ds;
        }
    
        /// <summary>
        /// Returns null when no row matches, otherwise builds the object from the first row only.
        /// Each string parameter is sent as AnsiString with its own length as size, e.g. "FV" gives
        /// size 2.
        /// </summary>
        public static OpcjeWydruki DajObiekt(string symbolWydruku, string syParam)        
        {
            DataTable dt = baza.PolDajDT_DA("select symbolWydruku, syParam, wartosc " +
                 "from OpcjeWydruki where " +
                "SymbolWydruku=@0 AND SyParam=@1", 
            symbolWydruku, System.Data.DbType.AnsiString, symbolWydruku.Length, syParam, System.Data.DbType.AnsiString, syParam.Length);
            OpcjeWydruki x = null;
            if (dt.Rows.Count > 0)
            {
                x = DataRow2OpcjeWydruki(dt.Rows[0]);
            }
            return x;
        }
		
		/// <summary>
		/// True when count(*) for the key pair is above zero; it uses the same parameters as
		/// DajObiekt but transfers no row data.
		/// </summary>
		public static bool CzyIstnieje(string symbolWydruku, string syParam)
		{
			return baza.PolDajInt("select count(*) from OpcjeWydruki where " +
                "SymbolWydruku=@0 AND SyParam=@1",
                symbolWydruku, System.Data.DbType.AnsiString, symbolWydruku.Length, syParam, System.Data.DbType.AnsiString, syParam.Length) > 0;
		}
        
        /// <summary>
        /// Inserts the current fields as a new row and returns true whenever PolBezW returns
        /// without throwing, so the bool never reports failure on its own.
        /// </summary>
        public bool Dopisz()
        {
            baza.PolBezW("insert into OpcjeWydruki(SymbolWydruku, SyParam, " +
            "Wartosc) values (@0, @1, @2)", 
            symbolWydruku, System.Data.DbType.AnsiString, symbolWydruku.Length, syParam, System.Data.DbType.AnsiString, syParam.Length, wartosc, System.Data.DbType.AnsiString, wartosc.Length);
            return true;
        }
        
        public bool Modyfikuj()
        {
            baza.PolBezW("update OpcjeWydruki set SymbolWydruku=@0, SyParam=@1, " +
                "Wartosc=@2 where SymbolWydruku=@3 and " +
                "SyParam=@4", 
            symbolWydruku, System.Data.DbType.AnsiString, symbolWydruku.Length, syParam, System.Data.DbType.AnsiString, syParam.Length, wartosc, System.Data.DbType.AnsiString, wartosc.Length, symbolWydruku, System.Data.DbType.AnsiString, symbolWydruku.Length, syParam, System.Data.DbType.AnsiString, syParam.Length);
            return true;
        }

        /// <summary>
        /// Deletes by the object's current key pair; wartosc is ignored.
        /// </summary>
        public bool Usun()
        {
            baza.PolBezW("delete from OpcjeWydruki where " +
                "SymbolWydruku=@0 and " +
                "SyParam=@1 ", 
            symbolWydruku, System.Data.DbType.AnsiString, symbolWydruku.Length, syParam, System.Data.DbType.AnsiString, syParam.Length);
            return true;
        }

        /// <summary>
        /// Each column is copied in its own try, so a missing column leaves just that field at its
        /// default "" while the others still fill. A null dr throws inside every inner try and is
        /// swallowed, giving an object with all fields "" rather than null.
        /// </summary>
        public static OpcjeWydruki DataRow2OpcjeWydruki(DataRow dr)
        {
            try
            {
                OpcjeWydruki x = new OpcjeWydruki();
                try
                {
                    x.symbolWydruku = dr["SymbolWydruku"].ToString();
                }
                catch
                {}
			    try
                {
                    x.syParam = dr["SyParam"].ToString();
                }
                catch
                {}
			    try
                {
                    x.wartosc = dr["Wartosc"].ToString();
                }
                catch
                {}
                return x;
            }
            catch
            {
                return null;
            }
        }
        
        /// <summary>
        /// Linear search of dt comparing ToString forms of both key columns, returning the first
        /// matching row index or -1. A null x returns -1 at once, but a null dt with a non-null x
        /// throws, because nothing here catches it.
        /// </summary>
        public static int SzukajPozWDT(OpcjeWydruki x, DataTable dt)
        {
            if (x != null)
            {
                int i = 0;
                // The loop body is empty; the condition advances i until both columns equal x's
                // values. For example, with rows (A,p1) and (A,p2) and x = (A,p2), i stops at 1.
                for (; i < dt.Rows.Count &&
                     (dt.Rows[i]["SymbolWydruku"].ToString() != x.symbolWydruku.ToString() ||
                      dt.Rows[i]["SyParam"].ToString() != x.syParam.ToString());
                i++) ;
                if (i != dt.Rows.Count)
                    return i; 
                else
                    return -1;
            }
            else return -1;
        }

        /// <summary>
        /// Finds the first row whose named column, as text, equals wartKolumny and converts it. An
        /// unknown column name or a null dt throws inside try and yields null, the same as "not
        /// found".
        /// </summary>
        public static OpcjeWydruki SzukajPozWDTPoKolumnie(string nazwaKolumny, string wartKolumny ,DataTable dt)
        {
            try
            {
                int i = 0;
                for (; i < dt.Rows.Count && dt.Rows[i][nazwaKolumny].ToString() != wartKolumny; 
                i++) ;
                if (i == dt.Rows.Count)
                    return null;

                return DataRow2OpcjeWydruki(dt.Rows[i]);
            }
            catch
            {
                return null;
            }
        }

		/// <summary>
		/// The four interface members return fixed values and ignore klucz: null object, false,
		/// empty description and empty key.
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
	}

    /// <summary>
    /// Row of table Parametry keyed by syParam alone; syGrupy and naGrupy are group columns stored
    /// on every row, and typ is a single character.
    /// </summary>
    [InitDb]
    public class Parametry : Infra.Standardy.IKlasaDziedzinowa
    {
        private static DostepBd baza;
        public static void SetBaza(DostepBd baza1)
        {
            System.IO.StreamReader sr = new System.IO.StreamReader("connection.udl");
            try
            {
            string st;
            st = sr.ReadLine();
            st = sr.ReadLine();
            baza = FabrykaDostepu.DajDostepBd(sr.ReadLine());
            }
            finally
            {
                sr.Close();
            }
        }

        public string syGrupy = "";
        public string naGrupy = "";
        public string syParam = "";
        public string naParam = "";
        /// <summary>
        /// Stays '\0' when the Typ column is empty or missing, because DataRow2Parametry swallows
        /// the indexing failure.
        /// </summary>
        public char typ;
        public string dodOpisParam = "";
      
        public Parametry(string syGrupy, string naGrupy, string syParam, 
            string naParam, char typ, string dodOpisParam)
        {
            this.syGrupy = syGrupy;
            this.naGrupy = naGrupy;
            this.syParam = syParam;
            this.naParam = naParam;
            this.typ = typ;
            this.dodOpisParam = dodOpisParam;
        }

        public Parametry()
        {
        }
             
        /// <summary>
        /// Rows arrive ordered by sygrupy, then syparam, so the DataTable lists parameters grouped
        /// by group; the primary key is SyParam only, matching DajObiekt, CzyIstnieje and Usun.
        /// </summary>
        public static DataSet DajWszystko(DataSet ds)
        {
       baza.PolDajDS_DA("select syGrupy, naGrupy, syParam, naParam, typ, " +
                "dodOpisParam from Parametry order by sygrupy, syparam", 
                "Parametry", ds);
            ds.Tables["Parametry"].PrimaryKey = new DataColumn[] { ds.Tables["Parametry"].Columns["SyParam"], };            
            return ds;
        }
    
        /// <summary>
        /// Single-column lookup by syParam; null when absent, otherwise the first returned row.
        /// </summary>
        public static Parametry DajObiekt(string syParam)        
        {
            DataTable dt = baza.PolDajDT_DA("select syGrupy, naGrupy, syParam, naParam, typ, " +
                "dodOpisParam " +
                "from Parametry where " +
                "SyParam=@0", 
            syParam, System.Data.DbType.AnsiString, syParam.Length);
            Parametry x = null;
            if (dt.Rows.Count > 0)
            {
                x = DataRow2Parametry(dt.Rows[0]);
            }
            return x;
        }
		
		public static bool CzyIstnieje(string syParam)
		{
			return baza.PolDajInt("select count(*) from Parametry where " +
                "SyParam=@0",
                syParam, System.Data.DbType.AnsiString, syParam.Length) > 0;
		}
        
        /// <summary>
        /// Six values in column order; typ goes as StringFixedLength with size 1, and every other
        /// field as AnsiString sized to its length.
        /// </summary>
        public bool Dopisz()
        {
            baza.PolBezW("insert into Parametry(SyGrupy, NaGrupy, SyParam, " +
            "NaParam, Typ, DodOpisParam) values (@0, @1, @2, " +
            "@3, @4, @5)", 
            syGrupy, System.Data.DbType.AnsiString, syGrupy.Length, naGrupy, System.Data.DbType.AnsiString, naGrupy.Length, syParam, System.Data.DbType.AnsiString, syParam.Length, naParam, System.Data.DbType.AnsiString, naParam.Length, typ, System.Data.DbType.StringFixedLength, 1, dodOpisParam, System.Data.DbType.AnsiString, dodOpisParam.Length);
            return true;
        }
        
        public bool Modyfikuj()
        {
            baza.PolBezW("update Parametry set SyGrupy=@0, NaGrupy=@1, SyParam=@2, " +
                "NaParam=@3, Typ=@4, DodOpisParam=@5 where " +
                "SyParam=@6", 
            syGrupy, System.Data.DbType.AnsiString, syGrupy.Length, naGrupy, System.Data.DbType.AnsiString, naGrupy.Length, syParam, System.Data.DbType.AnsiString, syParam.Length, naParam, System.Data.DbType.AnsiString, naParam.Length, typ, System.Data.DbType.StringFixedLength, 1, dodOpisParam, System.Data.DbType.AnsiString, dodOpisParam.Length, syParam, System.Data.DbType.AnsiString, syParam.Length);
            return true;
        }

        public bool Usun()
        {
            // Deletes by syParam alone; any other field values on the object don't affect which
            // row goes.
            baza.PolBezW("delete from Parametry where " +
                "SyParam=@0 ", 
            syParam, System.Data.DbType.AnsiString, syParam.Length);
            return true;
        }

        public static Parametry DataRow2Parametry(DataRow dr)
        {
            try
            {
                Parametry x = new Parametry();
                try
                {
                    x.syGrupy = dr["SyGrupy"].ToString();
                }
                catch
                {}
			    try
                {
                    x.naGrupy = dr["NaGrupy"].ToString();
                }
                catch
                {}
			    try
                {
                    x.syParam = dr["SyParam"].ToString();
                }
                catch
                {}
			    try
                {
                    x.naParam = dr["NaParam"].ToString();
                }
                catch
                {}
			    try
                {
                    // Takes the first character of the column text; DBNull gives "" and [0]
                    // throws, caught below, so typ keeps its previous value ('\0' on a new
                    // object).
                    x.typ = dr["Typ"].ToString()[0];
                }
                catch
                {}
			    try
                {
                    x.dodOpisParam = dr["DodOpisParam"].ToString();
                }
                catch
                {}
                return x;
            }
            catch
            {
                return null;
            }
        }
        
        /// <summary>
        /// Matches on SyParam only, in line with this table's single-column key; returns the first
        /// matching index or -1, and -1 for a null x.
        /// </summary>
        public static int SzukajPozWDT(Parametry x, DataTable dt)
        {
            if (x != null)
            {
                int i = 0;
                for (; i < dt.Rows.Count &&
                     (dt.Rows[i]["SyParam"].ToString() != x.syParam.ToString());
                i++) ;
                if (i != dt.Rows.Count)
                    return i; 
                else
                    return -1;
            }
            else return -1;
        }

        /// <summary>
        /// Same generic search as the other classes: any column by text, null when nothing matches
        /// or when the column name or dt is invalid.
        /// </summary>
        public static Parametry SzukajPozWDTPoKolumnie(string nazwaKolumny, string wartKolumny ,DataTable dt)
        {
            try
            {
                int i = 0;
                for (; i < dt.Rows.Count && dt.Rows[i][nazwaKolumny].ToString() != wartKolumny; 
                i++) ;
                if (i == dt.Rows.Count)
                    return null;

                return DataRow2Parametry(dt.Rows[i]);
            }
            catch
            {
                return null;
            }
        }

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
        /// <summary>
        /// Returns each distinct SyGrupy plus NaGrupy pair; if one SyGrupy appears with two
        /// different NaGrupy texts, it comes back as two rows.
        /// </summary>
        public static DataTable DajSyGrupy()
		{
			return baza.PolDajDT_DA("select distinct SyGrupy, " +
                "NaGrupy from Parametry");
		}
    }

    /// <summary>
    /// Row of table ParametryWydruki, built like OpcjeWydruki: key symbolWydruku plus syParam and
    /// one wartosc value, with every query aimed at this table instead.
    /// </summary>
    [InitDb]
    public class ParametryWydruki : Infra.Standardy.IKlasaDziedzinowa
    {
        /// <summary>
        /// Separate static connection for this class; calling SetBaza on another class doesn't set
        /// it.
        /// </summary>
        private static DostepBd baza;
        public static void SetBaza(DostepBd baza1)
        {
            System.IO.StreamReader sr = new System.IO.StreamReader("connection.udl");
            try
            {
            string st;
            st = sr.ReadLine();
            st = sr.ReadLine();
            baza = FabrykaDostepu.DajDostepBd(sr.ReadLine());
            }
            finally
            {
                sr.Close();
            }
        }

        public string symbolWydruku = "";
        public string syParam = "";
        public string wartosc = "";
      
        public ParametryWydruki(string symbolWydruku, string syParam, 
            string wartosc)
        {
            this.symbolWydruku = symbolWydruku;
            this.syParam = syParam;
            this.wartosc = wartosc;
        }

        public ParametryWydruki()
        {
        }
             
        /// <summary>
        /// Loads every row into the ParametryWydruki table of ds and keys it by the two columns, so
        /// a later Rows.Find on that table takes two values.
        /// </summary>
        public static DataSet DajWszystko(DataSet ds)
        {
            baza.PolDajDS_DA("select symbolWydruku, syParam, wartosc " +
                "from ParametryWydruki", 
                "ParametryWydruki", ds);
            ds.Tables["ParametryWydruki"].PrimaryKey = new DataColumn[] { ds.Tables["ParametryWydruki"].Columns["SymbolWydruku"], ds.Tables["ParametryWydruki"].Columns["SyParam"], };            
            return ds;
        }
    
        /// <summary>
        /// Two-part key lookup; a null symbolWydruku or syParam throws at .Length before the query.
        /// </summary>
        public static ParametryWydruki DajObiekt(string symbolWydruku, string syParam)        
        {
            DataTable dt = baza.PolDajDT_DA("select symbolWydruku, syParam, wartosc " +
                 "from ParametryWydruki where " +
                "SymbolWydruku=@0 AND SyParam=@1", 
            symbolWydruku, System.Data.DbType.AnsiString, symbolWydruku.Length, syParam, System.Data.DbType.AnsiString, syParam.Length);
            ParametryWydruki x = null;
            if (dt.Rows.Count > 0)
            {
                x = DataRow2ParametryWydruki(dt.Rows[0]);
            }
            return x;
        }
		
		/// <summary>
		/// Existence test by count(*) over the two key columns; the result is true for any count
		/// above zero.
		/// </summary>
		public static bool CzyIstnieje(string symbolWydruku, string syParam)
		{
			return baza.PolDajInt("select count(*) from ParametryWydruki where " +
                "SymbolWydruku=@0 AND SyParam=@1",
                symbolWydruku, System.Data.DbType.AnsiString, symbolWydruku.Length, syParam, System.Data.DbType.AnsiString, syParam.Length) > 0;
		}
        
        /// <summary>
        /// Inserts all three fields; returns true whenever the call returns without throwing.
        /// </summary>
        public bool Dopisz()
        {
            baza.PolBezW("insert into ParametryWydruki(SymbolWydruku, SyParam, " +
            "Wartosc) values (@0, @1, @2)", 
            symbolWydruku, System.Data.DbType.AnsiString, symbolWydruku.Length, syParam, System.Data.DbType.AnsiString, syParam.Length, wartosc, System.Data.DbType.AnsiString, wartosc.Length);
            return true;
        }
        
        /// <summary>
        /// Key columns are set to the values already used in WHERE, so in effect only Wartosc
        /// changes.
        /// </summary>
        public bool Modyfikuj()
        {
            baza.PolBezW("update ParametryWydruki set SymbolWydruku=@0, SyParam=@1, " +
                "Wartosc=@2 where SymbolWydruku=@3 and " +
                "SyParam=@4", 
            symbolWydruku, System.Data.DbType.AnsiString, symbolWydruku.Length, syParam, System.Data.DbType.AnsiString, syParam.Length, wartosc, System.Data.DbType.AnsiString, wartosc.Length, symbolWydruku, System.Data.DbType.AnsiString, symbolWydruku.Length, syParam, System.Data.DbType.AnsiString, syParam.Length);
            return true;
        }

        /// <summary>
        /// Removes the row matching both key parts.
        /// </summary>
        public bool Usun()
        {
            baza.PolBezW("delete from ParametryWydruki where " +
                "SymbolWydruku=@0 and " +
                "SyParam=@1 ", 
            symbolWydruku, System.Data.DbType.AnsiString, symbolWydruku.Length, syParam, System.Data.DbType.AnsiString, syParam.Length);
            return true;
        }

        /// <summary>
        /// Per-column tries: missing or failing columns leave "" in the field while the rest still
        /// convert.
        /// </summary>
        public static ParametryWydruki DataRow2ParametryWydruki(DataRow dr)
        {
            try
            {
                ParametryWydruki x = new ParametryWydruki();
                try
                {
                    x.symbolWydruku = dr["SymbolWydruku"].ToString();
                }
                catch
                {}
			    try
                {
                    x.syParam = dr["SyParam"].ToString();
                }
                catch
                {}
			    try
                {
                    x.wartosc = dr["Wartosc"].ToString();
                }
                catch
                {}
                return x;
            }
            catch
            {
                return null;
            }
        }
        
        /// <summary>
        /// Both key columns must match as text for a row to count; returns the index or -1.
        /// </summary>
        public static int SzukajPozWDT(ParametryWydruki x, DataTable dt)
        {
            if (x != null)
            {
                int i = 0;
                for (; i < dt.Rows.Count &&
                     (dt.Rows[i]["SymbolWydruku"].ToString() != x.symbolWydruku.ToString() ||
                      dt.Rows[i]["SyParam"].ToString() != x.syParam.ToString());
                i++) ;
                if (i != dt.Rows.Count)
                    return i; 
                else
                    return -1;
            }
            else return -1;
        }

        /// <summary>
        /// Returns null both when no row matches and when the lookup throws, so callers can't tell
        /// the two cases apart.
        /// </summary>
        public static ParametryWydruki SzukajPozWDTPoKolumnie(string nazwaKolumny, string wartKolumny ,DataTable dt)
        {
            try
            {
                int i = 0;
                for (; i < dt.Rows.Count && dt.Rows[i][nazwaKolumny].ToString() != wartKolumny; 
                i++) ;
                if (i == dt.Rows.Count)
                    return null;

                return DataRow2ParametryWydruki(dt.Rows[i]);
            }
            catch
            {
                return null;
            }
        }

		/// <summary>
		/// Fixed interface results regardless of klucz: null, false, "" and "".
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
	}

    /// <summary>
    /// Row of table Teksty keyed by the numeric pair lpTekstu plus modul; DajWszystkoNModul and
    /// DajWszystkoModul also join table Systemy on modul = Systems.Id to bring in s.Kod.
    /// </summary>
    [InitDb]
    public class Teksty : Infra.Standardy.IKlasaDziedzinowa
    {
        /// <summary>
        /// Key parts and length are ints on the object; in SQL, lpTekstu is sent as Int16 with size
        /// 2, and modul and dlugoscTekstu as Int32 with size 4.
        /// </summary>
        public int lpTekstu;
        public int modul;
        public int dlugoscTekstu;
        private static DostepBd baza;
        public static void SetBaza(DostepBd baza1)
        {
            System.IO.StreamReader sr = new System.IO.StreamReader("connection.udl");
            try
            {
            string st;
            st = sr.ReadLine();
            st = sr.ReadLine();
            baza = FabrykaDostepu.DajDostepBd(sr.ReadLine());
            }
            finally
            {
                sr.Close();
            }
        }

        /// <summary>
        /// Only this field is initialised to ""; the int fields default to 0.
        /// </summary>
        public string tekst250 = "";
      
        public Teksty(int lpTekstu, int modul, int dlugoscTekstu, 
            string tekst250)
        {
            this.lpTekstu = lpTekstu;
            this.modul = modul;
            this.dlugoscTekstu = dlugoscTekstu;
            this.tekst250 = tekst250;
        }

        public Teksty()
        {
        }
             
        /// <summary>
        /// Loads Teksty into ds with a key of LpTekstu plus Modul; the columns are numeric here,
        /// unlike in DajWszystkoModul.
        /// </summary>
        public static DataSet DajWszystko(DataSet ds)
        {
            baza.PolDajDS_DA("select lpTekstu, modul, dlugoscTekstu, " +
                "tekst250 from Teksty", 
                "Teksty", ds);
            ds.Tables["Teksty"].PrimaryKey = new DataColumn[] { ds.Tables["Teksty"].Columns["LpTekstu"], ds.Tables["Teksty"].Columns["Modul"], };            
            return ds;
        }
    
		
		/// <summary>
		/// Adds NModul from s.Kod next to the numeric modul; the WHERE join drops any Teksty row
		/// whose modul has no Systemy.Id, and rows are ordered by modul, then lptekstu.
		/// </summary>
		public static DataSet DajWszystkoNModul(DataSet ds)
		{
			baza.PolDajDS_DA("select lpTekstu, modul, s.Kod as NModul, dlugoscTekstu, " +
                "tekst250 from Teksty, Systemy s where modul=s.Id order by modul, lptekstu",
				"Teksty", ds);
            ds.Tables["Teksty"].PrimaryKey = new DataColumn[] { ds.Tables["Teksty"].Columns["LpTekstu"], ds.Tables["Teksty"].Columns["Modul"], };            
            return ds;
		}
        
		
		/// <summary>
		/// Here the Modul column holds s.Kod instead of the id, so the table key LpTekstu plus
		/// Modul is formed with the code; if such rows are passed to DataRow2Teksty, a non-numeric
		/// code fails int.Parse and modul stays 0.
		/// </summary>
		public static DataSet DajWszystkoModul(DataSet ds)
		{		
			baza.PolDajDS_DA("select t.lpTekstu, s.Kod Modul, t.dlugoscTekstu, " +
                "t.tekst250 from Teksty t, Systemy s where s.Id=t.Modul",
				"Teksty", ds);
            ds.Tables["Teksty"].PrimaryKey = new DataColumn[] { ds.Tables["Teksty"].Columns["LpTekstu"], ds.Tables["Teksty"].Columns["Modul"], };            
            return ds;
		}

        /// <summary>
        /// Lookup by both numeric key parts; returns null when no row comes back.
        /// </summary>
        public static Teksty DajObiekt(int lpTekstu, int modul)        
        {
            DataTable dt = baza.PolDajDT_DA("select lpTekstu, modul, dlugoscTekstu, " +
                "tekst250 " +
                "from Teksty where " +
                "LpTekstu=@0 AND Modul=@1", 
            lpTekstu, System.Data.DbType.Int16, 2, modul, System.Data.DbType.Int32, 4);
            Teksty x = null;
            if (dt.Rows.Count > 0)
            {
                x = DataRow2Teksty(dt.Rows[0]);
            }
            return x;
        }
		
		/// <summary>
		/// True when at least one row has this LpTekstu and Modul.
		/// </summary>
		public static bool CzyIstnieje(int lpTekstu, int modul)
		{
			return baza.PolDajInt("select count(*) from Teksty where " +
                "LpTekstu=@0 AND Modul=@1",
                lpTekstu, System.Data.DbType.Int16, 2, modul, System.Data.DbType.Int32, 4) > 0;
		}
        
        /// <summary>
        /// Inserts all four fields; tekst250 is sent as AnsiString sized to its current length.
        /// </summary>
        public bool Dopisz()
        {
            baza.PolBezW("insert into Teksty(LpTekstu, Modul, DlugoscTekstu, " +
            "Tekst250) values (@0, @1, @2, @3)", 
            lpTekstu, System.Data.DbType.Int16, 2, modul, System.Data.DbType.Int32, 4, dlugoscTekstu, System.Data.DbType.Int32, 4, tekst250, System.Data.DbType.AnsiString, tekst250.Length);
            return true;
        }
        
        public bool Modyfikuj()
        {
            baza.PolBezW("update Teksty set LpTekstu=@0, Modul=@1, DlugoscTekstu=@2, " +
                "Tekst250=@3 where LpTekstu=@4 and " +
                "Modul=@5", 
            lpTekstu, System.Data.DbType.Int16, 2, modul, System.Data.DbType.Int32, 4, dlugoscTekstu, System.Data.DbType.Int32, 4, tekst250, System.Data.DbType.AnsiString, tekst250.Length, lpTekstu, System.Data.DbType.Int16, 2, modul, System.Data.DbType.Int32, 4);
            return true;
        }

        public bool Usun()
        {
            // Deletes by LpTekstu and Modul; the other two fields are ignored.
            baza.PolBezW("delete from Teksty where " +
                "LpTekstu=@0 and " +
                "Modul=@1 ", 
            lpTekstu, System.Data.DbType.Int16, 2, modul, System.Data.DbType.Int32, 4);
            return true;
        }

        public static Teksty DataRow2Teksty(DataRow dr)
        {
            try
            {
                Teksty x = new Teksty();
                try
                {
                    // Ints are read by parsing the column text; DBNull gives "", which int.Parse
                    // rejects, so the field stays 0 and the other fields still load.
                    x.lpTekstu = int.Parse(dr["LpTekstu"].ToString());
                }
                catch
                {}
			    try
                {
                    x.modul = int.Parse(dr["Modul"].ToString());
                }
                catch
                {}
			    try
                {
                    x.dlugoscTekstu = int.Parse(dr["DlugoscTekstu"].ToString());
                }
                catch
                {}
			    try
                {
                    x.tekst250 = dr["Tekst250"].ToString();
                }
                catch
                {}
                return x;
            }
            catch
            {
                return null;
            }
        }
        
        /// <summary>
        /// Compares text forms of ints on both sides; for x with lpTekstu 5 and modul 2, a row
        /// holding 5 and 2 gives "5" and "2" on both sides and matches.
        /// </summary>
        public static int SzukajPozWDT(Teksty x, DataTable dt)
        {
            if (x != null)
            {
                int i = 0;
                for (; i < dt.Rows.Count &&
                     (dt.Rows[i]["LpTekstu"].ToString() != x.lpTekstu.ToString() ||
                      dt.Rows[i]["Modul"].ToString() != x.modul.ToString());
                i++) ;
                if (i != dt.Rows.Count)
                    return i; 
                else
                    return -1;
            }
            else return -1;
        }

        /// <summary>
        /// Text comparison of any column: for a numeric column, pass the number as text, e.g. "12".
        /// </summary>
        public static Teksty SzukajPozWDTPoKolumnie(string nazwaKolumny, string wartKolumny ,DataTable dt)
        {
            try
            {
                int i = 0;
                for (; i < dt.Rows.Count && dt.Rows[i][nazwaKolumny].ToString() != wartKolumny; 
                i++) ;
                if (i == dt.Rows.Count)
                    return null;

                return DataRow2Teksty(dt.Rows[i]);
            }
            catch
            {
                return null;
            }
        }

		/// <summary>
		/// Interface members ignore klucz and return null, false, "" and "".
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
	}

    /// <summary>
    /// Row of table Wersje keyed by symbolWydruku plus wersja; modul is an ordinary column that the
    /// join queries map to Systemy.
    /// </summary>
    [InitDb]
    public class Wersje : Infra.Standardy.IKlasaDziedzinowa
    {
        /// <summary>
        /// Numeric module id sent as Int32; it isn't part of the key, so Modyfikuj can change it.
        /// </summary>
        public int modul;
        private static DostepBd baza;
        public static void SetBaza(DostepBd baza1)
        {
            System.IO.StreamReader sr = new System.IO.StreamReader("connection.udl");
            try
            {
            string st;
            st = sr.ReadLine();
            st = sr.ReadLine();
            baza = FabrykaDostepu.DajDostepBd(sr.ReadLine());
            }
            finally
            {
                sr.Close();
            }
        }

        public string symbolWydruku = "";
        public string wersja = "";
        public string tytulWersji = "";
      
        public Wersje(string symbolWydruku, int modul, string wersja, string tytulWersji)
        {
            this.symbolWydruku = symbolWydruku;
            this.modul = modul;
            this.wersja = wersja;
            this.tytulWersji = tytulWersji;
        }

        public Wersje()
        {
        }
             
        /// <summary>
        /// Key is SymbolWydruku plus Wersja, so two rows that differ only in modul can't both be
        /// loaded into the keyed table.
        /// </summary>
        public static DataSet DajWszystko(DataSet ds)
        {
            baza.PolDajDS_DA("select symbolWydruku, modul, wersja, tytulWersji " +
                "from Wersje", 
                "Wersje", ds);
            ds.Tables["Wersje"].PrimaryKey = new DataColumn[] { ds.Tables["Wersje"].Columns["SymbolWydruku"], ds.Tables["Wersje"].Columns["Wersja"], };            
            return ds;
        }
    
		
		/// <summary>
		/// Adds NModul from s.Kod, and the join drops any version whose modul has no match in
		/// systemy; no ORDER BY, so the row order is the database's.
		/// </summary>
		public static DataSet DajWszystkoNModul(DataSet ds)
		{
            baza.PolDajDS_DA("select symbolWydruku, modul, wersja, tytulWersji, s.Kod as NModul " +
                "from Wersje, systemy s where modul=s.Id",
				"Wersje", ds);
            ds.Tables["Wersje"].PrimaryKey = new DataColumn[] { ds.Tables["Wersje"].Columns["SymbolWydruku"], ds.Tables["Wersje"].Columns["Wersja"], };            
            return ds;
		}
        
		
		/// <summary>
		/// Modul holds the system code instead of the id; the key still uses SymbolWydruku plus
		/// Wersja, so that replacement doesn't affect it.
		/// </summary>
		public static DataSet DajWszystkoModul(DataSet ds)
		{		
			baza.PolDajDS_DA("select w.symbolWydruku, s.Kod Modul, w.wersja, w.tytulWersji " +
                "from Wersje w, Systemy s where s.Id=w.Modul",
				"Wersje", ds);
            ds.Tables["Wersje"].PrimaryKey = new DataColumn[] { ds.Tables["Wersje"].Columns["SymbolWydruku"], ds.Tables["Wersje"].Columns["Wersja"], };            
            return ds;
		}

        /// <summary>
        /// Lookup by symbolWydruku plus wersja; returns null when absent.
        /// </summary>
        public static Wersje DajObiekt(string symbolWydruku, string wersja)        
        {
            DataTable dt = baza.PolDajDT_DA("select symbolWydruku, modul, wersja, tytulWersji " +
                 "from Wersje where " +
                "SymbolWydruku=@0 AND Wersja=@1", 
            symbolWydruku, System.Data.DbType.AnsiString, symbolWydruku.Length, wersja, System.Data.DbType.AnsiString, wersja.Length);
            Wersje x = null;
            if (dt.Rows.Count > 0)
            {
                x = DataRow2Wersje(dt.Rows[0]);
            }
            return x;
        }
		
		/// <summary>
		/// Counts rows with both key parts and reports whether any exist.
		/// </summary>
		public static bool CzyIstnieje(string symbolWydruku, string wersja)
		{
			return baza.PolDajInt("select count(*) from Wersje where " +
                "SymbolWydruku=@0 AND Wersja=@1",
                symbolWydruku, System.Data.DbType.AnsiString, symbolWydruku.Length, wersja, System.Data.DbType.AnsiString, wersja.Length) > 0;
		}
        
        /// <summary>
        /// Inserts the four fields in column order, with modul as Int32.
        /// </summary>
        public bool Dopisz()
        {
            baza.PolBezW("insert into Wersje(SymbolWydruku, Modul, Wersja, " +
            "TytulWersji) values (@0, @1, @2, @3)", 
            symbolWydruku, System.Data.DbType.AnsiString, symbolWydruku.Length, modul, System.Data.DbType.Int32, 4, wersja, System.Data.DbType.AnsiString, wersja.Length, tytulWersji, System.Data.DbType.AnsiString, tytulWersji.Length);
            return true;
        }
        
        public bool Modyfikuj()
        {
            baza.PolBezW("update Wersje set SymbolWydruku=@0, Modul=@1, Wersja=@2, " +
                "TytulWersji=@3 where SymbolWydruku=@4 and " +
                "Wersja=@5", 
            symbolWydruku, System.Data.DbType.AnsiString, symbolWydruku.Length, modul, System.Data.DbType.Int32, 4, wersja, System.Data.DbType.AnsiString, wersja.Length, tytulWersji, System.Data.DbType.AnsiString, tytulWersji.Length, symbolWydruku, System.Data.DbType.AnsiString, symbolWydruku.Length, wersja, System.Data.DbType.AnsiString, wersja.Length);
            return true;
        }

        public bool Usun()
        {
            // Deletes by symbolWydruku plus wersja regardless of modul.
            baza.PolBezW("delete from Wersje where " +
                "SymbolWydruku=@0 and " +
                "Wersja=@1 ", 
            symbolWydruku, System.Data.DbType.AnsiString, symbolWydruku.Length, wersja, System.Data.DbType.AnsiString, wersja.Length);
            return true;
        }

        /// <summary>
        /// Strings are copied by ToString, and modul by int.Parse, which leaves 0 on empty or
        /// non-numeric text; each field fails on its own.
        /// </summary>
        public static Wersje DataRow2Wersje(DataRow dr)
        {
            try
            {
                Wersje x = new Wersje();
                try
                {
                    x.symbolWydruku = dr["SymbolWydruku"].ToString();
                }
                catch
                {}
			    try
                {
                    x.modul = int.Parse(dr["Modul"].ToString());
                }
                catch
                {}
			    try
                {
                    x.wersja = dr["Wersja"].ToString();
                }
                catch
                {}
			    try
                {
                    x.tytulWersji = dr["TytulWersji"].ToString();
                }
                catch
                {}
                return x;
            }
            catch
            {
                return null;
            }
        }
        
        /// <summary>
        /// Matches SymbolWydruku and Wersja as text; modul plays no part, in line with the table
        /// key.
        /// </summary>
        public static int SzukajPozWDT(Wersje x, DataTable dt)
        {
            if (x != null)
            {
                int i = 0;
                for (; i < dt.Rows.Count &&
                     (dt.Rows[i]["SymbolWydruku"].ToString() != x.symbolWydruku.ToString() ||
                      dt.Rows[i]["Wersja"].ToString() != x.wersja.ToString());
                i++) ;
                if (i != dt.Rows.Count)
                    return i; 
                else
                    return -1;
            }
            else return -1;
        }

        /// <summary>
        /// First row whose named column equals the text, converted by DataRow2Wersje; null when not
        /// found or on any failure.
        /// </summary>
        public static Wersje SzukajPozWDTPoKolumnie(string nazwaKolumny, string wartKolumny ,DataTable dt)
        {
            try
            {
                int i = 0;
                for (; i < dt.Rows.Count && dt.Rows[i][nazwaKolumny].ToString() != wartKolumny; 
                i++) ;
                if (i == dt.Rows.Count)
                    return null;

                return DataRow2Wersje(dt.Rows[i]);
            }
            catch
            {
                return null;
            }
        }

		/// <summary>
		/// Fixed interface results with klucz unused: null, false, "" and "".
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
	}
}
