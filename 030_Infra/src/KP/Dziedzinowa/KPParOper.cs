/*
 * Stores per-operator overrides of parameters, keyed by period (okresO), parameter name (syParam)
 * and operator (operatr), in the KPParOper table. The class provides the same CRUD mapping as the
 * other domain classes, with okresO bound as Int16 and the strings bound as AnsiString sized to
 * their length. It also offers lookups that join KPParGlob to this table, so an operator's value
 * replaces the global one when present and the global value is used otherwise. As with the sibling
 * classes, SetBaza and SetUprawnienia must run before any call that touches the database or stamps
 * the login.
 */
using System;
using System.Data;
using System.Collections; // Umożliwia posługiwanie się klasami kontenerowymi (ArrayList, Queue, Stack...)
using System.Globalization; // Umożliwia kulturę krajów
using System.Reflection; // Umożliwia inspekcję kodu
using System.Threading; // Umożliwia obsługę wielowątkowości
using System.Text; // Umożliwia kodowania
using System.Windows.Forms;
using System.Text.RegularExpressions; // Umożliwia obsługę wyrażeń regularnych
using Infra.Bazy;
using Infra.Bezpieczenstwo;
using Infra.Formy;
using Infra.Narzedzia;

using Infra.Standardy;


namespace Infra.KP.Dziedzinowa
{
	[InitDb]
	[InitUpr]
	public class KPParOper : IKlasaDziedzinowa
	{

/****************** pola (atrybuty) klasy ************************/
		public Nullable<int>	okresO;
	
		public string	syParam;
		/* Nazwa parametru. */
	
		public string	operatr;
	
		public string	tekstParam;
		/* Wartość parametru w postaci tesktowej. */
	
		public string	oper;
		/* Login operatora wykonującego daną czynnośc, kto wykonał modyfikację tego wiersza. */
	
		public Nullable<DateTime>	dataCzas;
		/* Aktualna data i czas serwera bazy danych w momencie wykonania modyfikacji tego wiersza w KPParOper. */

/***** pola (atrybuty) statyczne klasy - dostępne globalnie z całej aplikacji *****/
        static Infra.Bazy.DostepBd baza;
        /// <summary>
        /// Static and shared across all instances. Every static lookup below, including the
        /// KPParGlob joins, goes through this connection.
        /// </summary>
        public static void SetBaza(Infra.Bazy.DostepBd baza1) { baza = baza1; }
        static Infra.Bezpieczenstwo.Uprawnienia upr;
        public static void SetUprawnienia(Infra.Bezpieczenstwo.Uprawnienia upr1) { upr = upr1; }

/****************** konstruktory klasy ***********************/
		public KPParOper(Nullable<int> okresO, string syParam, string operatr, string tekstParam, string oper, Nullable<DateTime> dataCzas)
		{
			this.okresO = okresO;
			this.syParam = syParam;
			this.operatr = operatr;
			this.tekstParam = tekstParam;
			this.oper = oper;
			this.dataCzas = dataCzas;
		}
		
		public KPParOper()
		{
		}

/*********************** metody statyczne klasy *********************/
        public static DataSet DajWszystko(DataSet ds)
        {
            baza.PolDajDS_DA("select okresO, syParam, operatr, tekstParam, oper, dataCzas from KPParOper", "KPParOper", ds);
            // The primary key is made of all three key columns, so Rows.Find needs the period,
            // parameter and operator together, and two rows with the same triple are rejected.
            ds.Tables["KPParOper"].PrimaryKey = new System.Data.DataColumn[] { ds.Tables["KPParOper"].Columns["OkresO"]
			, ds.Tables["KPParOper"].Columns["SyParam"]
			, ds.Tables["KPParOper"].Columns["Operatr"] };
            return ds;
        }
		

/*********************** KLUCZE OBCE **************************/

		public static KPParOper DajObiekt(Nullable<int> okresO, string syParam, string operatr)
		{
            // Each key part becomes DBNull when null, with size 1. A non-null string is sized to
            // its Length, so for syParam "ABC" the size is 3.
            DataTable dt = baza.PolDajDT_DA("select okresO, syParam, operatr, tekstParam, oper, dataCzas from KPParOper where OkresO=@0 AND SyParam=@1 AND Operatr=@2"
				, okresO==null ? (object)System.DBNull.Value : okresO, System.Data.DbType.Int16, okresO==null ? 1 : 2
				, syParam==null ? (object)System.DBNull.Value : syParam, System.Data.DbType.AnsiString, syParam==null ? 1 : syParam.Length
				, operatr==null ? (object)System.DBNull.Value : operatr, System.Data.DbType.AnsiString, operatr==null ? 1 : operatr.Length
				);
			KPParOper kpParOper = null;
			if (dt.Rows.Count!=0)
			{
				kpParOper = DataRow2KPParOper(dt.Rows[0]);
				return kpParOper;
			}
			return null;
		}

		public static bool CzyIstnieje(Nullable<int> okresO, string syParam, string operatr)
		{
			return baza.PolDajInt("select count(*) from KPParOper where OkresO=@0 AND SyParam=@1 AND Operatr=@2"
				, okresO==null ? (object)System.DBNull.Value : okresO, System.Data.DbType.Int16, okresO==null ? 1 : 2
				, syParam==null ? (object)System.DBNull.Value : syParam, System.Data.DbType.AnsiString, syParam==null ? 1 : syParam.Length
				, operatr==null ? (object)System.DBNull.Value : operatr, System.Data.DbType.AnsiString, operatr==null ? 1 : operatr.Length
				) > 0;
		}

		public bool Dopisz()
		{
            // The object's Oper and DataCzas are ignored. The row always records the current login
            // and the server's GetDate().
            baza.PolBezW("insert into KPParOper(OkresO, SyParam, Operatr, TekstParam, Oper, DataCzas) values (@0, @1, @2, @3, @4, GetDate())"
				, okresO==null ? (object)System.DBNull.Value : okresO, System.Data.DbType.Int16, okresO==null ? 1 : 2
				, syParam==null ? (object)System.DBNull.Value : syParam, System.Data.DbType.AnsiString, syParam==null ? 1 : syParam.Length
				, operatr==null ? (object)System.DBNull.Value : operatr, System.Data.DbType.AnsiString, operatr==null ? 1 : operatr.Length
				, tekstParam==null ? (object)System.DBNull.Value : tekstParam, System.Data.DbType.AnsiString, tekstParam==null ? 1 : tekstParam.Length
				, upr.Login, System.Data.DbType.AnsiString, upr.Login.Length
				);
			return true;
		}

		public bool Modyfikuj()
		{
            // Parameters @5 to @7 repeat @0 to @2 from the same fields, so the WHERE clause finds
            // the row by its current triple and the SET leaves the key unchanged. Only TekstParam
            // and the stamp columns actually change.
            baza.PolBezW("update KPParOper set OkresO=@0, SyParam=@1, Operatr=@2, TekstParam=@3, Oper=@4, DataCzas=GetDate() where OkresO=@5 and SyParam=@6 and Operatr=@7"
				, okresO==null ? (object)System.DBNull.Value : okresO, System.Data.DbType.Int16, okresO==null ? 1 : 2
				, syParam==null ? (object)System.DBNull.Value : syParam, System.Data.DbType.AnsiString, syParam==null ? 1 : syParam.Length
				, operatr==null ? (object)System.DBNull.Value : operatr, System.Data.DbType.AnsiString, operatr==null ? 1 : operatr.Length
				, tekstParam==null ? (object)System.DBNull.Value : tekstParam, System.Data.DbType.AnsiString, tekstParam==null ? 1 : tekstParam.Length
				, upr.Login, System.Data.DbType.AnsiString, upr.Login.Length
				, okresO==null ? (object)System.DBNull.Value : okresO, System.Data.DbType.Int16, okresO==null ? 1 : 2
				, syParam==null ? (object)System.DBNull.Value : syParam, System.Data.DbType.AnsiString, syParam==null ? 1 : syParam.Length
				, operatr==null ? (object)System.DBNull.Value : operatr, System.Data.DbType.AnsiString, operatr==null ? 1 : operatr.Length);
			return true;
		}

        public bool Usun()
        {
            baza.OtworzPolaczenie();
            // As in the other domain classes, commit, rollback and closing the connection happen
            // here only when OtworzTransakcje returns true.
            bool mozna_wycofac = baza.OtworzTransakcje();
            oper = upr.Login;
            dataCzas = DateTime.Now;
            try
            {
                // The update runs before the delete so the row carries the deleting operator and
                // time at the moment it is removed, within the same transaction.
                Modyfikuj();
                baza.PolBezW("delete from KPParOper where OkresO=@0 and SyParam=@1 and Operatr=@2 "
                    , okresO==null ? (object)System.DBNull.Value : okresO,System.Data.DbType.Int16, okresO==null ? 1 : 2
                    , syParam==null ? (object)System.DBNull.Value : syParam, System.Data.DbType.AnsiString, syParam==null ? 1 : syParam.Length
                    , operatr==null ? (object)System.DBNull.Value : operatr, System.Data.DbType.AnsiString, operatr==null ? 1 : operatr.Length
                    );
                if (mozna_wycofac)
                {
                    baza.ZamknijTransakcje(true);
                    baza.ZamknijPolaczenie();
                }
            }
            catch (Exception e)
            {
                if (mozna_wycofac)
                {
                    baza.ZamknijTransakcje(false);
                    baza.ZamknijPolaczenie();
                }
                throw e;
            }
            return true;
        }

		public static KPParOper DataRow2KPParOper(DataRow dr)
		{
			try
			{
				KPParOper kpParOper           = new KPParOper();
				// Each field is read in its own try block, so a bad OkresO value leaves only
				// okresO null and the three string columns are still copied.
				try{kpParOper.okresO			= dr.IsNull("OkresO")		? (Nullable<int>)     null	: int     .Parse(dr["OkresO"]		.ToString());}catch(System.Exception){}
				try{kpParOper.syParam		= dr.IsNull("SyParam")		? (string)            null	: dr["SyParam"]		.ToString();			}catch(System.Exception){}
				try{kpParOper.operatr		= dr.IsNull("Operatr")		? (string)            null	: dr["Operatr"]		.ToString();			}catch(System.Exception){}
				try{kpParOper.tekstParam		= dr.IsNull("TekstParam")	? (string)            null	: dr["TekstParam"]		.ToString();			}catch(System.Exception){}
				try{kpParOper.oper			= dr.IsNull("Oper")			? (string)            null	: dr["Oper"]			.ToString();			}catch(System.Exception){}
				try{kpParOper.dataCzas		= dr.IsNull("DataCzas")		? (Nullable<DateTime>)null	: DateTime.Parse(dr["DataCzas"]		.ToString());			}catch(System.Exception){}
				return kpParOper;
			}
			catch(System.Exception)
			{
				return null;
			}
		}

		// szuka obiektu w datatable
		// zwraca wiersz (row) w datatable
		public static int SzukajPozWDT(KPParOper x, DataTable dt)
		{
			if (x!=null)
			{
			    int i;
			    // The loop keeps going while any of the three key parts differ and stops at the
			    // first row where all three match. Each part is compared by its text form, so a
			    // null okresO matches a DBNull cell, since both give "".
			    for (i = 0; (i < dt.Rows.Count) && (dt.Rows[i]["OkresO"].ToString()!=x.okresO.ToString() || dt.Rows[i]["SyParam"].ToString()!=x.syParam.ToString() || dt.Rows[i]["Operatr"].ToString()!=x.operatr.ToString()); i++);
			    if (i != dt.Rows.Count)
			        return i;
	
				return -1;
			}
			return -1;
		}
		
		// szuka obiektu w datatable po wybranej kolumnie
		// zwraca obiekt
		public static KPParOper SzukajPozWDTPoKolumnie(string nazwaKolumny, string wartKolumny, DataTable dt)
		{
		    try
		    {
                int i;
                // The column comparison is exact and case-sensitive, and only the first matching
                // row is converted. An unknown column name throws inside the try and comes back as
                // null.
                for (i = 0; (i < dt.Rows.Count) && (dt.Rows[i][nazwaKolumny].ToString() != wartKolumny); i++) ;
                if (i == dt.Rows.Count) return null;
                return DataRow2KPParOper(dt.Rows[i]);
		    }
		    catch (System.Exception) { return null; }
		}

/*********************** I_IKlasaDziedzinowa ***********************/
        public IKlasaDziedzinowa I_PobierzObiekt(string klucz)
        {
            // These members return constants, so this class offers nothing through the generic
            // IKlasaDziedzinowa lookup.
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
		/// Returns the parameter's effective text for an operator. The global row drives the query,
		/// and the operator row is LEFT JOINed on the same period and name; COALESCE then chooses
		/// the operator's TekstParam when it is not NULL and the global one otherwise. Example:
		/// global "10" with an operator row "20" gives "20", while with no operator row it gives
		/// "10". If there is no global row, the result is null even when an operator row exists.
		/// </summary>
		public static string DajWartoscParametruWgOperLubGlob(string syParam, string oper)
		{
			const string zSQL =
				@"SELECT	Glob.OkresO, Glob.SyParam, COALESCE(Oper.Operatr, @1) Operatr, COALESCE(Oper.TekstParam, Glob.TekstParam) TekstParam, COALESCE(Oper.Oper, Glob.Oper) Oper, COALESCE(Oper.DataCzas, Glob.DataCzas) DataCzas
FROM	KPParGlob Glob
LEFT OUTER JOIN KPParOper Oper
	ON	Oper.OkresO = Glob.OkresO
	AND	Oper.SyParam = Glob.SyParam
	AND Oper.Operatr = @1
WHERE	Glob.SyParam = @0";
		    string result = null;
		
		    // Both arguments are sized with .Length, so syParam and oper must be non-null. Unlike
		    // the other lookups, no DBNull substitution is done here.
		    using (IDataReader x = baza.PolDajDataReader(zSQL, syParam, DbType.AnsiString, syParam.Length, oper, DbType.AnsiString, oper.Length))
		    {
                if (x.Read())
                {
                    // Only the first row is read, and column 3 is the coalesced TekstParam. The
                    // filter is on SyParam alone, so a parameter stored for several periods yields
                    // one row per period.
                    result = x.GetString(3);
                }
            }
            return result;
		}

		/// <summary>
		/// Reads only the operator's own row for period 0, with no fallback to the global value;
		/// null means no such row or no stored value.
		/// </summary>
		public static string DajWartoscParametru(string syParam, string oper)
		{
			// The period is fixed at 0 in the SQL itself, and there is no join to KPParGlob.
			const string zSQL =
				@"SELECT	TekstParam
FROM	KPParOper
WHERE	OkresO = 0
    AND SyParam = @0
    AND Operatr = @1";
		    string result = null;
		
		    using (IDataReader x = baza.PolDajDataReader(zSQL, syParam, DbType.AnsiString, syParam.Length, oper, DbType.AnsiString, oper.Length))
		    {
                if (x.Read())
                {
                    result = x.IsDBNull(0) ? null : x.GetString(0);
                }
            }
            return result;
		}

		public static KPParOper DajObiektLubDajWgParGlob(Nullable<int> okresO, string syParam, string operatr)
		{
			// The result has the same shape as a KPParOper row, with the global period and name
			// and Operatr coalesced to @2. The returned object therefore always carries the
			// requested operator, even when its text, Oper and DataCzas come from the global row.
			const string zSQL =
				@"SELECT	Glob.OkresO, Glob.SyParam, COALESCE(Oper.Operatr, @2) Operatr, COALESCE(Oper.TekstParam, Glob.TekstParam) TekstParam, COALESCE(Oper.Oper, Glob.Oper) Oper, COALESCE(Oper.DataCzas, Glob.DataCzas) DataCzas
FROM	KPParGlob Glob
LEFT OUTER JOIN KPParOper Oper
	ON	Oper.OkresO = Glob.OkresO
	AND	Oper.SyParam = Glob.SyParam
	AND Oper.Operatr = @2
WHERE	Glob.SyParam = @1
    AND Glob.OkresO = @0";
            // Unlike DajWartoscParametruWgOperLubGlob, this method filters on the period as well
            // and binds null arguments as DBNull. The parameters are bound in the order okresO,
            // syParam, operatr to match @0, @1, @2.
            DataTable dt = baza.PolDajDT_DA(zSQL
				, okresO==null ? (object)System.DBNull.Value : okresO, System.Data.DbType.Int16, okresO==null ? 1 : 2
				, syParam==null ? (object)System.DBNull.Value : syParam, System.Data.DbType.AnsiString, syParam==null ? 1 : syParam.Length
				, operatr==null ? (object)System.DBNull.Value : operatr, System.Data.DbType.AnsiString, operatr==null ? 1 : operatr.Length
				);
			KPParOper kpParOper = null;
			// A missing global row yields null here regardless of any operator row, because
			// KPParGlob is the driving table of the join.
			if (dt.Rows.Count!=0)
			{
				kpParOper = DataRow2KPParOper(dt.Rows[0]);
				return kpParOper;
			}
			return null;
		}

		/// <summary>
		/// Fills a table named XParGlob with every global parameter whose Status is 'usr', merged
		/// with the given operator's overrides. Unlike DajWszystko, no primary key is set on the
		/// result table.
		/// </summary>
		public static DataSet DajWszystkoJakoXParGlob(string operatr, DataSet ds)
		{
			// Status is marked only when the operator's value is neither NULL nor empty. For
			// example, 'usr' with operator "abc" holding "5" becomes 'usr-abc'. An empty-string
			// override still replaces the global TekstParam, because COALESCE skips only NULL, but
			// in that case Status stays 'usr'.
			const string zSQL =
				@"SELECT	Glob.OkresO, Glob.SyParam, Glob.Typ, Glob.NaParam, Glob.SyGrupy, Glob.NaGrupy, COALESCE(Oper.TekstParam, Glob.TekstParam) TekstParam, Glob.DodOpisParam, Glob.TabelaListaWartosci, CASE WHEN Oper.TekstParam IS NOT NULL AND Oper.TekstParam <> '' THEN Glob.[Status] + '-' + Oper.Operatr ELSE Glob.[Status] END [Status], Glob.Aktywna, COALESCE(Oper.Oper, Glob.Oper) Oper, COALESCE(Oper.DataCzas, Glob.DataCzas) DataCzas
FROM	KPParGlob Glob
LEFT OUTER JOIN KPParOper Oper
	ON	Oper.OkresO = Glob.OkresO
	AND	Oper.SyParam = Glob.SyParam
	AND Oper.Operatr = @0
WHERE   Glob.[Status] = 'usr'";
            // operatr is sized with .Length and is not converted to DBNull, so it must be
            // non-null.
            baza.PolDajDS_DA(zSQL, "XParGlob", ds, operatr, DbType.AnsiString, operatr.Length);
            return ds;
		}
	}
}
