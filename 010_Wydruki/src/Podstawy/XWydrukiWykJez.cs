/*
 * Reads and writes rows of the XWydrukiWykJez table, where each row is keyed by language, module
 * and printout symbol and holds the titles, flags and call target of one printout. All database
 * work goes through a static DostepBd that SetBaza must set before any method here runs a query.
 * Static Daj… methods fill DataSets or DataTables, and DataRow2XWydrukiWykJez turns one row into
 * an object. Dopisz, Modyfikuj and Usun write an object's fields back. DajMethodInvoker builds a
 * Wydruki.Wykaz.MethodInvoker from a row's PlikDLL, NazwaMetody and SciezkaKlasy values.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Reflection;
using C1.Win.C1FlexGrid;
using C1.Win.C1Input;
using C1.Win.C1Report;
using Infra;
using Infra.Bazy;
using Infra.Bezpieczenstwo;
using Infra.Daty;
using Infra.Formy;
using Infra.Standardy;
using Narzedzia;
using Wydruki;
using Wydruki.Podstawy;
using Wydruki.Wykaz;

namespace Wydruki.Podstawy
{
    [InitDb]
    [InitUpr]
    public class XWydrukiWykJez : IKlasaDziedzinowa
    {
        /// <summary>
        /// Each field mirrors one table column, and the first three fields form the key. Strings
        /// start as "" because Dopisz and Modyfikuj read .Length on every string, so a null field
        /// would throw before any SQL is sent.
        /// </summary>
        public string syJezyka = "";
        public string symbolModulu = "";
        public string symbolWydruku = "";
        public string wersjaOd = "";
        public string tytul1 = "";
        public string tytul2 = "";
        public string tytul3 = "";
        public string tytul4 = "";
        public string tytulSkrot = "";
        public bool czyTlumacz = false;
        public bool czyWydrukZListy = false;
        public string opis512 = "";
        public string kluczUprawnienie = "";
        public string plikDLL = "";
        public string nazwaMetody = "";
        public string sciezkaKlasy = "";
        public string operZaloz = "";
        /// <summary>
        /// 1753-01-01 is the lowest value SQL Server's datetime type accepts, so an unset date can
        /// still be written.
        /// </summary>
        public DateTime dataCzasZaloz = Convert.ToDateTime("1-1-1753");
        public string oper = "";
        public DateTime dataCzas = Convert.ToDateTime("1-1-1753");
        /// <summary>
        /// Shared by all instances and static methods, and null until SetBaza is called.
        /// </summary>
        static DostepBd baza;
        /// <summary>
        /// Read only in Usun, which copies its Login into oper. DajMethodInvoker takes its own
        /// Uprawnienia argument instead.
        /// </summary>
        static Uprawnienia upr;

        /// <summary>
        /// Must run before any query method here, or baza is null.
        /// </summary>
        public static void SetBaza(DostepBd baza1)
        {
            baza = baza1;
        }
        public static void SetUprawnienia(Uprawnienia upr1)
        {
            upr = upr1;
        }



		/// <summary>
		/// Arguments are stored as given. A null string argument is not replaced by "", so it will
		/// make Dopisz or Modyfikuj throw at .Length.
		/// </summary>
		public XWydrukiWykJez(
			string syJezyka,  string symbolModulu,  string symbolWydruku,  string wersjaOd,  string tytul1,  string tytul2,  string tytul3,  string tytul4,  string tytulSkrot,  bool czyTlumacz,  bool czyWydrukZListy,  string opis512,  string kluczUprawnienie,  string plikDLL,  string nazwaMetody,  string sciezkaKlasy,  string operZaloz,  DateTime dataCzasZaloz,  string oper,  DateTime dataCzas)
		{
			this.syJezyka = syJezyka;
			this.symbolModulu = symbolModulu;
			this.symbolWydruku = symbolWydruku;
			this.wersjaOd = wersjaOd;
			this.tytul1 = tytul1;
			this.tytul2 = tytul2;
			this.tytul3 = tytul3;
			this.tytul4 = tytul4;
			this.tytulSkrot = tytulSkrot;
			this.czyTlumacz = czyTlumacz;
			this.czyWydrukZListy = czyWydrukZListy;
			this.opis512 = opis512;
			this.kluczUprawnienie = kluczUprawnienie;
			this.plikDLL = plikDLL;
			this.nazwaMetody = nazwaMetody;
			this.sciezkaKlasy = sciezkaKlasy;
			this.operZaloz = operZaloz;
			this.dataCzasZaloz = dataCzasZaloz;
			this.oper = oper;
			this.dataCzas = dataCzas;
		}

		/// <summary>
		/// Leaves every field at its default: empty strings, false flags and 1753 dates.
		/// DataRow2XWydrukiWykJez starts from this.
		/// </summary>
		public XWydrukiWykJez()
		{
        }
		/// <summary>
		/// Looks up the row by its full key and passes SciezkaKlasy, NazwaMetody and PlikDLL, in
		/// that order, to MethodInvoker along with the caller's upr. Rows[0] is read without a
		/// count check, so a missing row throws instead of returning null.
		/// </summary>
		public static Wydruki.Wykaz.MethodInvoker DajMethodInvoker(string syJezyka, string symbolModulu, string symbolWydruku, Uprawnienia upr)
		{
            string sql = "select PlikDLL, NazwaMetody, SciezkaKlasy from XWydrukiWykJez where SyJezyka=@0 AND SymbolModulu=@1 AND SymbolWydruku=@2";
			// Parameters go as triples of value, DbType and size, with each string's length used
			// as its size.
			DataTable dt = baza.PolDajDT_DA (sql, syJezyka, DbType.AnsiString, syJezyka.Length, symbolModulu, DbType.AnsiString, symbolModulu.Length, symbolWydruku, DbType.AnsiString, symbolWydruku.Length);

            return new Wydruki.Wykaz.MethodInvoker(dt.Rows [0]["SciezkaKlasy"].ToString(), dt.Rows[0]["NazwaMetody"].ToString(), dt.Rows[0]["PlikDLL"].ToString(), upr);
		}

		/// <summary>
		/// Loads rows for every language into the "XWydrukiWykJez" table of ds. It then sets the
		/// three-column primary key so callers can use Rows.Find with (language, module, symbol).
		/// PlikDLL, NazwaMetody and SciezkaKlasy are not selected.
		/// </summary>
		public static DataSet DajWszystko (DataSet ds)
		{
			baza.PolDajDS_DA ("select syJezyka, symbolModulu, symbolWydruku, wersjaOd, tytul1, tytul2, tytul3, tytul4, tytulSkrot, czyTlumacz, czyWydrukZListy, opis512, kluczUprawnienie, operZaloz, dataCzasZaloz, oper, dataCzas from XWydrukiWykJez", "XWydrukiWykJez", ds); 
			ds.Tables["XWydrukiWykJez"].PrimaryKey = new DataColumn[] { ds.Tables["XWydrukiWykJez"].Columns["SyJezyka"], ds.Tables["XWydrukiWykJez"].Columns["SymbolModulu"], ds.Tables["XWydrukiWykJez"].Columns["SymbolWydruku"] };
			return ds;
		}
		/// <summary>
		/// Same as DajWszystko but only for 'PL' rows, plus a computed TytulOpis column. The "\r\n"
		/// in this C# string is turned into real CR LF characters inside the SQL literal, so the
		/// four titles appear on separate lines.
		/// </summary>
		public static DataSet DajWszystkoPL (DataSet ds)
		{
			baza.PolDajDS_DA ("select syJezyka, symbolModulu, symbolWydruku, wersjaOd, tytul1, tytul2, tytul3, tytul4, tytulSkrot, tytul1+'\r\n'+tytul2+'\r\n'+tytul3+'\r\n'+tytul4 TytulOpis, czyTlumacz, czyWydrukZListy, opis512, kluczUprawnienie, operZaloz, dataCzasZaloz, oper, dataCzas from XWydrukiWykJez where SyJezyka='PL'", "XWydrukiWykJez", ds);
			ds.Tables["XWydrukiWykJez"].PrimaryKey = new DataColumn[] { ds.Tables["XWydrukiWykJez"].Columns["SyJezyka"], ds.Tables["XWydrukiWykJez"].Columns["SymbolModulu"], ds.Tables["XWydrukiWykJez"].Columns["SymbolWydruku"] };
			return ds;
		}
		/// <summary>
		/// The PL rows of one module only. Here modul is passed as DbType.String, while the other
		/// methods pass key values as AnsiString.
		/// </summary>
		public static DataSet DajWszystkoPLModul (DataSet ds, string modul)
		{
			baza.PolDajDS_DA ("select syJezyka, symbolModulu, symbolWydruku, wersjaOd, tytul1, tytul2, tytul3, tytul4, tytulSkrot, tytul1+'\r\n'+tytul2+'\r\n'+tytul3+'\r\n'+tytul4 TytulOpis, czyTlumacz, czyWydrukZListy, opis512, kluczUprawnienie, operZaloz, dataCzasZaloz, oper, dataCzas from XWydrukiWykJez where SyJezyka='PL' AND symbolModulu=@0", "XWydrukiWykJez", ds, modul, DbType.String, modul.Length);
			ds.Tables["XWydrukiWykJez"].PrimaryKey = new DataColumn[] { ds.Tables["XWydrukiWykJez"].Columns["SyJezyka"], ds.Tables["XWydrukiWykJez"].Columns["SymbolModulu"], ds.Tables["XWydrukiWykJez"].Columns["SymbolWydruku"] };
			return ds;
		}
		/// <summary>
		/// Loads the single row for a full key. KluczUprawnienie is not selected, so objects built
		/// from this row keep it as "".
		/// </summary>
		public static DataSet DajWszystkoSyJezykaSyModuluSyWydruku (DataSet ds, string syJezyka, string symbolModulu, string symbolWydruku)
		{
			baza.PolDajDS_DA ("select syJezyka, symbolModulu, symbolWydruku, wersjaOd, tytul1, tytul2, tytul3, tytul4, tytulSkrot, czyTlumacz, czyWydrukZListy, opis512, operZaloz, dataCzasZaloz, oper, dataCzas from XWydrukiWykJez where SyJezyka=@0 and SymbolModulu=@1 and SymbolWydruku=@2", "XWydrukiWykJez", ds, syJezyka, DbType.AnsiString, syJezyka.Length, symbolModulu, DbType.AnsiString, symbolModulu.Length, symbolWydruku, DbType.AnsiString, symbolWydruku.Length);
			ds.Tables["XWydrukiWykJez"].PrimaryKey = new DataColumn[] { ds.Tables["XWydrukiWykJez"].Columns["SyJezyka"], ds.Tables["XWydrukiWykJez"].Columns["SymbolModulu"], ds.Tables["XWydrukiWykJez"].Columns["SymbolWydruku"] };
			return ds;
		}
		/// <summary>
		/// Joins XJezyki to list the code and name of each language the given printout exists in.
		/// No primary key is set on the result.
		/// </summary>
		public static DataSet DajJezykiWydruku (DataSet ds, string symbolModulu, string symbolWydruku)
		{
			baza.PolDajDS_DA ("select j.syJezyka, j.Nazwa from XWydrukiWykJez x, XJezyki j where x.SyJezyka=j.SyJezyka and SymbolModulu=@0 and SymbolWydruku=@1", "XWydrukiWykJez", ds, symbolModulu, DbType.AnsiString, symbolModulu.Length, symbolWydruku, DbType.AnsiString, symbolWydruku.Length);
			return ds;
		}

		/// <summary>
		/// Selects every column, so the object it returns is complete enough for Modyfikuj or Usun.
		/// Returns null when no row matches.
		/// </summary>
		public static XWydrukiWykJez DajObiekt(string syJezyka, string symbolModulu, string symbolWydruku)
		{
            string sql = "select syJezyka, symbolModulu, symbolWydruku, wersjaOd, tytul1, tytul2, tytul3, tytul4, tytulSkrot, czyTlumacz, czyWydrukZListy, opis512, kluczUprawnienie, plikDLL, nazwaMetody, sciezkaKlasy, operZaloz, dataCzasZaloz, oper, dataCzas from XWydrukiWykJez where SyJezyka=@0 AND SymbolModulu=@1 AND SymbolWydruku=@2";
			DataTable dt = baza.PolDajDT_DA (sql, syJezyka, DbType.AnsiString, syJezyka.Length, symbolModulu, DbType.AnsiString, symbolModulu.Length, symbolWydruku, DbType.AnsiString, symbolWydruku.Length);

            XWydrukiWykJez obj = null;
            if (dt.Rows.Count > 0)
                obj = DataRow2XWydrukiWykJez(dt.Rows[0]);
            return obj;
		}

    	/// <summary>
    	/// True when at least one row has the given key.
    	/// </summary>
    	public static bool CzyIstnieje (string syJezyka, string symbolModulu, string symbolWydruku)
    	{
  	    	return baza.PolDajInt ("select count(*) from XWydrukiWykJez where SyJezyka=@0 AND SymbolModulu=@1 AND SymbolWydruku=@2", syJezyka, DbType.AnsiString, syJezyka.Length, symbolModulu, DbType.AnsiString, symbolModulu.Length, symbolWydruku, DbType.AnsiString, symbolWydruku.Length) > 0;  	    	
    	}

        /// <summary>
        /// True when the printout has at least one row whose language is not 'PL'.
        /// </summary>
        public static bool CzySaWersjeJezykowe(string symbolModulu, string symbolWydruku)
        {
            return baza.PolDajInt("select count(*) from XWydrukiWykJez where SyJezyka<>'PL' AND SymbolModulu=@0 AND SymbolWydruku=@1", symbolModulu, DbType.AnsiString, symbolModulu.Length, symbolWydruku, DbType.AnsiString, symbolWydruku.Length) > 0;
        }
    	public bool Dopisz()
        {
			baza.PolBezW(
@"insert into XWydrukiWykJez(SyJezyka, SymbolModulu, SymbolWydruku, WersjaOd, Tytul1, Tytul2, Tytul3, Tytul4, TytulSkrot, CzyTlumacz, CzyWydrukZListy, Opis512, KluczUprawnienie, PlikDLL, NazwaMetody, SciezkaKlasy, OperZaloz, DataCzasZaloz, Oper, DataCzas) values (@0, @1, @2, @3, @4, @5, @6, @7, @8, @9, @10, @11, @12, @13, @14, @15, @16, @17, @18, @19)"
				, syJezyka, DbType.AnsiString, syJezyka.Length, symbolModulu, DbType.AnsiString, symbolModulu.Length, symbolWydruku, DbType.AnsiString, symbolWydruku.Length, wersjaOd, DbType.AnsiString, wersjaOd.Length, tytul1, DbType.AnsiString, tytul1.Length, tytul2, DbType.AnsiString, tytul2.Length, tytul3, DbType.AnsiString, tytul3.Length, tytul4, DbType.AnsiString, tytul4.Length, tytulSkrot, DbType.AnsiString, tytulSkrot.Length, czyTlumacz, DbType.Boolean, 1, czyWydrukZListy, DbType.Boolean, 1, opis512, DbType.AnsiString, opis512.Length, kluczUprawnienie, DbType.AnsiString, kluczUprawnienie.Length, plikDLL, DbType.AnsiString, plikDLL.Length, nazwaMetody, DbType.AnsiString, nazwaMetody.Length, sciezkaKlasy, DbType.AnsiString, sciezkaKlasy.Length, operZaloz, DbType.AnsiString, operZaloz.Length, dataCzasZaloz, DbType.DateTime, 4, oper, DbType.AnsiString, oper.Length, dataCzas, DbType.DateTime, 4);
			return true;

		}

		public bool Modyfikuj()
		{
			baza.PolBezW(
@"update XWydrukiWykJez set SyJezyka=@0, SymbolModulu=@1, SymbolWydruku=@2, WersjaOd=@3, Tytul1=@4, Tytul2=@5, Tytul3=@6, Tytul4=@7, TytulSkrot=@8, CzyTlumacz=@9, CzyWydrukZListy=@10, Opis512=@11, KluczUprawnienie=@12, PlikDLL=@13, NazwaMetody=@14, SciezkaKlasy=@15, OperZaloz=@16, DataCzasZaloz=@17, Oper=@18, DataCzas=@19 where SyJezyka=@20 and SymbolModulu=@21 and SymbolWydruku=@22"
				, syJezyka, DbType.AnsiString, syJezyka.Length, symbolModulu, DbType.AnsiString, symbolModulu.Length, symbolWydruku, DbType.AnsiString, symbolWydruku.Length, wersjaOd, DbType.AnsiString, wersjaOd.Length, tytul1, DbType.AnsiString, tytul1.Length, tytul2, DbType.AnsiString, tytul2.Length, tytul3, DbType.AnsiString, tytul3.Length, tytul4, DbType.AnsiString, tytul4.Length, tytulSkrot, DbType.AnsiString, tytulSkrot.Length, czyTlumacz, DbType.Boolean, 1, czyWydrukZListy, DbType.Boolean, 1, opis512, DbType.AnsiString, opis512.Length, kluczUprawnienie, DbType.AnsiString, kluczUprawnienie.Length, plikDLL, DbType.AnsiString, plikDLL.Length, nazwaMetody, DbType.AnsiString, nazwaMetody.Length, sciezkaKlasy, DbType.AnsiString, sciezkaKlasy.Length, operZaloz, DbType.AnsiString, operZaloz.Length, dataCzasZaloz, DbType.DateTime, 4, oper, DbType.AnsiString, oper.Length, dataCzas, DbType.DateTime, 4, syJezyka, DbType.AnsiString, syJezyka.Length, symbolModulu, DbType.AnsiString, symbolModulu.Length, symbolWydruku, DbType.AnsiString, symbolWydruku.Length);
			return true;
		}

		/// <summary>
		/// Stamps oper and dataCzas and writes them to the row with Modyfikuj, then deletes the
		/// row. Both steps run in one transaction.
		/// </summary>
		public bool Usun()
		{
			baza.OtworzPolaczenie();
			// When OtworzTransakcje returns false, commit, rollback and closing are left to
			// whoever opened the transaction.
			bool wewatr = baza.OtworzTransakcje();
			oper = upr.Login;
			dataCzas = DateTime.Now;

			try
			{
				Modyfikuj();
				baza.PolBezW(@"delete from XWydrukiWykJez where SyJezyka=@0 and SymbolModulu=@1 and SymbolWydruku=@2 "
					, syJezyka, DbType.AnsiString, syJezyka.Length, symbolModulu, DbType.AnsiString, symbolModulu.Length, symbolWydruku, DbType.AnsiString, symbolWydruku.Length);
				if (wewatr) { baza.ZamknijTransakcje(true); baza.ZamknijPolaczenie(); };
			}
			catch (Exception ex)
			{
				// The transaction is rolled back before the exception is passed on to the caller.
				if (wewatr) { baza.ZamknijTransakcje(false); baza.ZamknijPolaczenie(); };
				throw ex;
			}
			return true;
		}

		/// <summary>
		/// Each column is read in its own try block. A missing column, such as PlikDLL in rows from
		/// DajWszystko, or an unparseable value leaves that field at its default instead of
		/// stopping the copy.
		/// </summary>
		public static XWydrukiWykJez DataRow2XWydrukiWykJez(DataRow dr)
		{
            try
            {
                XWydrukiWykJez rob = new XWydrukiWykJez();
                try { rob.syJezyka = dr["SyJezyka"].ToString(); }
                catch { }
                try { rob.symbolModulu = dr["SymbolModulu"].ToString(); }
                catch { }
                try { rob.symbolWydruku = dr["SymbolWydruku"].ToString(); }
                catch { }
                try { rob.wersjaOd = dr["WersjaOd"].ToString(); }
                catch { }
                try { rob.tytul1 = dr["Tytul1"].ToString(); }
                catch { }
                try { rob.tytul2 = dr["Tytul2"].ToString(); }
                catch { }
                try { rob.tytul3 = dr["Tytul3"].ToString(); }
                catch { }
                try { rob.tytul4 = dr["Tytul4"].ToString(); }
                catch { }
                try { rob.tytulSkrot = dr["TytulSkrot"].ToString(); }
                catch { }
                // A bit column prints as "True" or "False", which Boolean.Parse accepts. A DBNull
                // prints as "", which fails, so the flag stays false.
                try { rob.czyTlumacz = Boolean.Parse(dr["CzyTlumacz"].ToString()); }
                catch { }
                try { rob.czyWydrukZListy = Boolean.Parse(dr["CzyWydrukZListy"].ToString()); }
                catch { }
                try { rob.opis512 = dr["Opis512"].ToString(); }
                catch { }
                try { rob.kluczUprawnienie = dr["KluczUprawnienie"].ToString(); }
                catch { }
                try { rob.plikDLL = dr["PlikDLL"].ToString(); }
                catch { }
                try { rob.nazwaMetody = dr["NazwaMetody"].ToString(); }
                catch { }
                try { rob.sciezkaKlasy = dr["SciezkaKlasy"].ToString(); }
                catch { }
                try { rob.operZaloz = dr["OperZaloz"].ToString(); }
                catch { }
                // The value is taken from the cell itself. If that fails, the field keeps the
                // 1753-01-01 default.
                try { rob.dataCzasZaloz = Convert.ToDateTime(dr["DataCzasZaloz"]); }
                catch { }
                try { rob.oper = dr["Oper"].ToString(); }
                catch { }
                // Unlike DataCzasZaloz, this goes through DateTime.ToString() and Parse, whose
                // default format has no fractional seconds. For example, 12:00:00.750 is read back
                // as 12:00:00. DBNull gives "", which fails and keeps the 1753 default.
                try { rob.dataCzas = DateTime.Parse(dr["DataCzas"].ToString()); }
                catch { }
                return rob;
            }
            catch
            {
                return null;
            }
		}
        /// <summary>
        /// Linear scan comparing the three key columns as case-sensitive strings. It returns the
        /// first matching index, or -1 when x is null or no row matches. For example, with an empty
        /// table, poz stays 0, which equals Count, so the result is -1. An unknown column name
        /// throws, because there is no catch here.
        /// </summary>
        public static int SzukajPozWDT(XWydrukiWykJez x, DataTable dt)
		{
            if (x == null)
                return -1;
			int poz = 0;                        			
            while (poz < dt.Rows.Count && (!(dt.Rows[poz]["SyJezyka"].ToString() == x.syJezyka.ToString() &&
                dt.Rows[poz]["SymbolModulu"].ToString() == x.symbolModulu.ToString() &&
                dt.Rows[poz]["SymbolWydruku"].ToString() == x.symbolWydruku.ToString())))                    
				poz++;
			
			if (poz == dt.Rows.Count)
				return -1;
			else 
				return poz;
		}
		/// <summary>
		/// Returns the first row whose named column, as text, equals wartKolumny, converted to an
		/// object. A missing row and any exception, such as an unknown column name, both give null.
		/// </summary>
		public static XWydrukiWykJez SzukajPozWDTPoKolumnie (string nazwaKolumny, string wartKolumny, DataTable dt)
		{
			try
			{
				int poz = 0;			
				while (poz < dt.Rows.Count && dt.Rows[poz][nazwaKolumny].ToString() != wartKolumny)
					poz++;			
				if (poz == dt.Rows.Count)
					return null;
				else 					
                    return DataRow2XWydrukiWykJez(dt.Rows[poz]);				
			}			
			catch
			{
				return null;
			}
		}


        #region IKlasaDziedzinowa Members

        /// <summary>
        /// These interface members return fixed values (null, false, "", "") whatever klucz is.
        /// </summary>
        public IKlasaDziedzinowa I_PobierzObiekt(string klucz)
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

		#region Wykaz Wydruk

		/// <summary>
		/// Selects all columns of the 'PL' rows into ds without setting a primary key.
		/// </summary>
		public static System.Data.DataSet XWydrukiWykJezWykazWydruk(System.Data.DataSet ds)
		{
			string sqlStr = @"SELECT     *
                                        FROM         XWydrukiWykJez  WHERE SyJezyka='PL'";
			return baza.PolDajDS_DA(sqlStr, "XWydrukiWykJez", ds);
		}

		#endregion


        /// <summary>
        /// Returns the distinct printout symbols of one module that match a LIKE pattern, sorted.
        /// maska is used as given, so the caller supplies the wildcards. For example, "AB%" matches
        /// every symbol starting with AB.
        /// </summary>
        public static string[] DajSymboleWydrukowZMaski(string modul, string maska)
        {
            string sql = @"SELECT	DISTINCT SymbolWydruku
FROM	XWydrukiWykJez
WHERE	SymbolModulu = @0
    AND SymbolWydruku LIKE @1
ORDER BY SymbolWydruku";

            var ret = new List<string>();
            // The using block disposes of the reader once all rows have been copied into ret.
            using (IDataReader dr = baza.PolDajDataReader(sql, modul, DbType.AnsiString, modul.Length, maska, DbType.AnsiString, maska.Length))
            {
                while (dr.Read())
                    ret.Add(dr.GetString(0));
            }
            return ret.ToArray();
        }
    }
}
