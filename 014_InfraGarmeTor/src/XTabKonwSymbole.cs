/*
 * Maps rows of the XTabKonwSymbole table to objects and back through a static DostepBd handle and
 * an Uprawnienia object. SetBaza must run before any data method, because every query goes through
 * baza, and SetUprawnienia must run before Dopisz, Modyfikuj or Usun, because those read
 * upr.Login. Bulk reads fill a DataTable named XTabKonwSymbole in the caller's DataSet and key it
 * on OkresO, SyTabKonw and SymbolSySlow. Single reads turn a DataRow into an object with
 * DataRow2XTabKonwSymbole. Every shown query passes each SQL parameter as a value, DbType and size
 * triple. Some filtered reads take the period from CntrlXOkresy.okresFirmy.okresO instead of from
 * an argument.
 */
using System;
using System.Windows.Forms;
using Infra.Bazy;
using Infra.Narzedzia;
using Infra.Bezpieczenstwo;
using System.Data;
using System.Data.SqlClient;
using Infra.SyAnalizaUtil;
using Infra.Standardy;
using Infra.Formy;

namespace Infra.GarmeTor
{
    [InitDb]
    [InitUpr]
    public class XTabKonwSymbole : IKlasaDziedzinowa
    {
        /// <summary>
        /// okresO, syTabKonw and symbolSySlow together form the key that DajObiekt, CzyIstnieje,
        /// Modyfikuj, Usun and SzukajPozWDT match on.
        /// </summary>
        public int? okresO;
        public String syTabKonw;
        public String symbolSySlow;
        public String nzSymbolSySlow;
        public int? okresODocelowy;
        public String konto;
        public String analityka;
        public String nzAnalitykiKonta;
        /// <summary>
        /// Dopisz does not send operZaloz or dataCzasZaloz; it writes upr.Login and the server's
        /// GetDate() into those columns. Modyfikuj does send both fields from the object.
        /// </summary>
        public String operZaloz;
        public DateTime? dataCzasZaloz;
        /// <summary>
        /// Dopisz and Modyfikuj send neither oper nor dataCzas; they store upr.Login and GetDate()
        /// in those columns instead.
        /// </summary>
        public String oper;
        public DateTime? dataCzas;

        /// <summary>
        /// Shared by all instances and null until SetBaza runs, so any data method called earlier
        /// throws NullReferenceException.
        /// </summary>
        private static DostepBd baza;
        public static void SetBaza(DostepBd baza1)
        {
            baza = baza1;
        }
        /// <summary>
        /// Shared by all instances; only the write paths (Dopisz, Modyfikuj, Usun) dereference it,
        /// through upr.Login.
        /// </summary>
        private static Uprawnienia upr;
        public static void SetUprawnienia(Uprawnienia upr1)
        {
            upr = upr1;
        }

                  /// <summary>
                  /// Copies all twelve values as given, with no checks; nulls stay null and are
                  /// later sent as DBNull.Value.
                  /// </summary>
                  public XTabKonwSymbole(
                  int? okresO
                , String syTabKonw
                , String symbolSySlow
                , String nzSymbolSySlow
                , int? okresODocelowy
                , String konto
                , String analityka
                , String nzAnalitykiKonta
                , String operZaloz
                , DateTime? dataCzasZaloz
                , String oper
                , DateTime? dataCzas
                    )
                   {
                  this.okresO = okresO;
                  this.syTabKonw = syTabKonw;
                  this.symbolSySlow = symbolSySlow;
                  this.nzSymbolSySlow = nzSymbolSySlow;
                  this.okresODocelowy = okresODocelowy;
                  this.konto = konto;
                  this.analityka = analityka;
                  this.nzAnalitykiKonta = nzAnalitykiKonta;
                  this.operZaloz = operZaloz;
                  this.dataCzasZaloz = dataCzasZaloz;
                  this.oper = oper;
                  this.dataCzas = dataCzas;
                   }

        /// <summary>
        /// Used by DataRow2XTabKonwSymbole, which fills the fields one by one afterwards.
        /// </summary>
        public XTabKonwSymbole()
        {
        }

        /// <summary>
        /// Loads every row, across all periods, into the table XTabKonwSymbole of ds and returns
        /// that same ds. The PrimaryKey lookup uses "OkresO" while the query selects okresO; this
        /// works because DataColumnCollection falls back to a case-insensitive name match.
        /// </summary>
        public static DataSet DajWszystko(DataSet ds)
        {
            
                baza.PolDajDS_DA("select okresO, syTabKonw, symbolSySlow, nzSymbolSySlow, okresODocelowy, konto, analityka, nzAnalitykiKonta, operZaloz, dataCzasZaloz, oper, dataCzas from XTabKonwSymbole", "XTabKonwSymbole", ds);
                ds.Tables["XTabKonwSymbole"].PrimaryKey =
                    new System.Data.DataColumn[] {
                        ds.Tables["XTabKonwSymbole"].Columns["OkresO"]
, ds.Tables["XTabKonwSymbole"].Columns["SyTabKonw"]
, ds.Tables["XTabKonwSymbole"].Columns["SymbolSySlow"]
                    };
                return ds;
        }

        public static XTabKonwSymbole DajObiekt(int? okresO, String syTabKonw, String symbolSySlow)
        {
            // Each nullable argument becomes a triple: null gives (DBNull.Value, type, 1), okresO
            // gives (value, Int16, 2), and a string gives (value, AnsiString, Length). For
            // example, syTabKonw "AB" gives ("AB", AnsiString, 2).
            DataTable dt = baza.PolDajDT_DA("select okresO, syTabKonw, symbolSySlow, nzSymbolSySlow, okresODocelowy, konto, analityka, nzAnalitykiKonta, operZaloz, dataCzasZaloz, oper, dataCzas from XTabKonwSymbole where OkresO=@0 AND SyTabKonw=@1 AND SymbolSySlow=@2"
                , okresO == null ? DBNull.Value : (Object)okresO, DbType.Int16, okresO == null ? 1 : 2, syTabKonw == null ? DBNull.Value : (Object)syTabKonw, DbType.AnsiString, syTabKonw == null ? 1 : syTabKonw.Length, symbolSySlow == null ? DBNull.Value : (Object)symbolSySlow, DbType.AnsiString, symbolSySlow == null ? 1 : symbolSySlow.Length
            );
            XTabKonwSymbole res = null;
            // Only the first returned row is used; with no match the method returns null.
            if (dt.Rows.Count > 0)
            {
                res = DataRow2XTabKonwSymbole(dt.Rows[0]);
            }

            return res;
        }

        public static bool CzyIstnieje(int? okresO, String syTabKonw, String symbolSySlow)
        {
            // Returns true when at least one row has the given key, using the same parameter
            // triples as DajObiekt.
            return baza.PolDajInt("select count(*) from XTabKonwSymbole where OkresO=@0 AND SyTabKonw=@1 AND SymbolSySlow=@2", okresO == null ? DBNull.Value : (Object)okresO, DbType.Int16, okresO == null ? 1 : 2, syTabKonw == null ? DBNull.Value : (Object)syTabKonw, DbType.AnsiString, syTabKonw == null ? 1 : syTabKonw.Length, symbolSySlow == null ? DBNull.Value : (Object)symbolSySlow, DbType.AnsiString, symbolSySlow == null ? 1 : symbolSySlow.Length
                    ) > 0;
        }

        public bool Dopisz()
        {
            // The SQL has ten placeholders, @0 to @9. @8 and @9 both receive upr.Login, filling
            // OperZaloz and Oper, and both timestamps come from GetDate(). The method returns true
            // whenever PolBezW returns without throwing.
            baza.PolBezW("insert into XTabKonwSymbole(OkresO, SyTabKonw, SymbolSySlow, NzSymbolSySlow, OkresODocelowy, Konto, Analityka, NzAnalitykiKonta, OperZaloz, DataCzasZaloz, Oper, DataCzas) values (@0, @1, @2, @3, @4, @5, @6, @7, @8, GetDate(), @9, GetDate())", okresO == null ? DBNull.Value : (Object)okresO, DbType.Int16, okresO == null ? 1 : 2, syTabKonw == null ? DBNull.Value : (Object)syTabKonw, DbType.AnsiString, syTabKonw == null ? 1 : syTabKonw.Length, symbolSySlow == null ? DBNull.Value : (Object)symbolSySlow, DbType.AnsiString, symbolSySlow == null ? 1 : symbolSySlow.Length, nzSymbolSySlow == null ? DBNull.Value : (Object)nzSymbolSySlow, DbType.AnsiString, nzSymbolSySlow == null ? 1 : nzSymbolSySlow.Length, okresODocelowy == null ? DBNull.Value : (Object)okresODocelowy, DbType.Int16, okresODocelowy == null ? 1 : 2, konto == null ? DBNull.Value : (Object)konto, DbType.AnsiString, konto == null ? 1 : konto.Length, analityka == null ? DBNull.Value : (Object)analityka, DbType.AnsiString, analityka == null ? 1 : analityka.Length, nzAnalitykiKonta == null ? DBNull.Value : (Object)nzAnalitykiKonta, DbType.AnsiString, nzAnalitykiKonta == null ? 1 : nzAnalitykiKonta.Length, upr.Login, DbType.AnsiString, upr.Login.Length, upr.Login, DbType.AnsiString, upr.Login.Length                 );
            return true;
        }

        public bool Modyfikuj()
        {
            // Matches on @11 to @13 and sets the key columns to @0 to @2, which hold the same
            // three fields, so this method cannot change a row's key. Oper takes upr.Login and
            // DataCzas takes server time; OperZaloz and DataCzasZaloz are written from the object,
            // and a non-null date is sent with size 4.
            baza.PolBezW("update XTabKonwSymbole set OkresO=@0, SyTabKonw=@1, SymbolSySlow=@2, NzSymbolSySlow=@3, OkresODocelowy=@4, Konto=@5, Analityka=@6, NzAnalitykiKonta=@7, OperZaloz=@8, DataCzasZaloz=@9, Oper=@10, DataCzas=GetDate() where OkresO=@11 and SyTabKonw=@12 and SymbolSySlow=@13", okresO == null ? DBNull.Value : (Object)okresO, DbType.Int16, okresO == null ? 1 : 2, syTabKonw == null ? DBNull.Value : (Object)syTabKonw, DbType.AnsiString, syTabKonw == null ? 1 : syTabKonw.Length, symbolSySlow == null ? DBNull.Value : (Object)symbolSySlow, DbType.AnsiString, symbolSySlow == null ? 1 : symbolSySlow.Length, nzSymbolSySlow == null ? DBNull.Value : (Object)nzSymbolSySlow, DbType.AnsiString, nzSymbolSySlow == null ? 1 : nzSymbolSySlow.Length, okresODocelowy == null ? DBNull.Value : (Object)okresODocelowy, DbType.Int16, okresODocelowy == null ? 1 : 2, konto == null ? DBNull.Value : (Object)konto, DbType.AnsiString, konto == null ? 1 : konto.Length, analityka == null ? DBNull.Value : (Object)analityka, DbType.AnsiString, analityka == null ? 1 : analityka.Length, nzAnalitykiKonta == null ? DBNull.Value : (Object)nzAnalitykiKonta, DbType.AnsiString, nzAnalitykiKonta == null ? 1 : nzAnalitykiKonta.Length, operZaloz == null ? DBNull.Value : (Object)operZaloz, DbType.AnsiString, operZaloz == null ? 1 : operZaloz.Length, dataCzasZaloz == null ? DBNull.Value : (Object)dataCzasZaloz, DbType.DateTime, dataCzasZaloz == null ? 1 : 4, upr.Login, DbType.AnsiString, upr.Login.Length, okresO == null ? DBNull.Value : (Object)okresO, DbType.Int16, okresO == null ? 1 : 2, syTabKonw == null ? DBNull.Value : (Object)syTabKonw, DbType.AnsiString, syTabKonw == null ? 1 : syTabKonw.Length, symbolSySlow == null ? DBNull.Value : (Object)symbolSySlow, DbType.AnsiString, symbolSySlow == null ? 1 : symbolSySlow.Length                 );
            return true;
        }

        public bool Usun()
        {
            // Commit and close below happen only when OtworzTransakcje returned true. Otherwise
            // the connection and transaction stay open for the caller to finish.
            baza.OtworzPolaczenie();
            bool czyCzPoZm = baza.OtworzTransakcje();

            // Only the in-memory object gets these values; Modyfikuj sends upr.Login and GetDate()
            // to the row, not these fields.
            oper = upr.Login;
            dataCzas = DateTime.Now;
            try
            {
                // The update runs before the delete inside the same transaction, so the row
                // carries the deleting login at the moment it is removed.
                Modyfikuj();
                baza.PolBezW("delete from XTabKonwSymbole where OkresO=@0 and SyTabKonw=@1 and SymbolSySlow=@2 ", okresO == null ? DBNull.Value : (Object)okresO, DbType.Int16, okresO == null ? 1 : 2, syTabKonw == null ? DBNull.Value : (Object)syTabKonw, DbType.AnsiString, syTabKonw == null ? 1 : syTabKonw.Length, symbolSySlow == null ? DBNull.Value : (Object)symbolSySlow, DbType.AnsiString, symbolSySlow == null ? 1 : symbolSySlow.Length                );

                if (czyCzPoZm)
                {
                    baza.ZamknijTransakcje(true);
                    baza.ZamknijPolaczenie();
                }
            }
            catch (Exception ex)
            {
		        // When this call opened the transaction, it rolls back with
		        // ZamknijTransakcje(false) and closes before rethrowing; otherwise the exception
		        // alone goes up to the caller.
		        if (czyCzPoZm)
                {
                       baza.ZamknijTransakcje(false);
                       baza.ZamknijPolaczenie();
                }
                throw ex;
            }
            return true;
        }

        /// <summary>
        /// Each field is read in its own try, so a missing column or an unparsable value leaves
        /// that field null without stopping the others.
        /// </summary>
        public static XTabKonwSymbole DataRow2XTabKonwSymbole(DataRow dr)
        {
            try
            {
                XTabKonwSymbole XTabKonwSymbole_ = new XTabKonwSymbole();
                // A DBNull OkresO gives "" from ToString(), so int.Parse throws FormatException
                // and okresO stays null. A value such as 2023 parses to 2023.
                try { XTabKonwSymbole_.okresO = int.Parse(dr["OkresO"].ToString()); }
                catch { }
                try { XTabKonwSymbole_.syTabKonw = dr.IsNull("SyTabKonw") ? null : dr["SyTabKonw"].ToString(); }
                catch { }
                try { XTabKonwSymbole_.symbolSySlow = dr.IsNull("SymbolSySlow") ? null : dr["SymbolSySlow"].ToString(); }
                catch { }
                try { XTabKonwSymbole_.nzSymbolSySlow = dr.IsNull("NzSymbolSySlow") ? null : dr["NzSymbolSySlow"].ToString(); }
                catch { }
                try { XTabKonwSymbole_.okresODocelowy = int.Parse(dr["OkresODocelowy"].ToString()); }
                catch { }
                try { XTabKonwSymbole_.konto = dr.IsNull("Konto") ? null : dr["Konto"].ToString(); }
                catch { }
                try { XTabKonwSymbole_.analityka = dr.IsNull("Analityka") ? null : dr["Analityka"].ToString(); }
                catch { }
                try { XTabKonwSymbole_.nzAnalitykiKonta = dr.IsNull("NzAnalitykiKonta") ? null : dr["NzAnalitykiKonta"].ToString(); }
                catch { }
                try { XTabKonwSymbole_.operZaloz = dr.IsNull("OperZaloz") ? null : dr["OperZaloz"].ToString(); }
                catch { }
                // DateTime.Parse reads the text produced by ToString() under the current culture;
                // DBNull gives "", which throws, so the field stays null.
                try { XTabKonwSymbole_.dataCzasZaloz = DateTime.Parse(dr["DataCzasZaloz"].ToString()); }
                catch { }
                try { XTabKonwSymbole_.oper = dr.IsNull("Oper") ? null : dr["Oper"].ToString(); }
                catch { }
                try { XTabKonwSymbole_.dataCzas = DateTime.Parse(dr["DataCzas"].ToString()); }
                catch { }


                return XTabKonwSymbole_;
            }
            catch
            {
                // Reached only if something outside the per-field try blocks throws.
                return null;
            }
        }

        /// <summary>
        /// Linear scan that compares the three key columns as text. For a null x it returns -1;
        /// otherwise it returns the first matching row index or -1.
        /// </summary>
        public static int SzukajPozWDT(XTabKonwSymbole x, DataTable dt)
        {
            if (x != null)
            {
                int i;
                // A null okresO turns into "" and matches a row whose OkresO is DBNull, since
                // DBNull.ToString() is also "". A null syTabKonw or symbolSySlow makes its
                // .ToString() call throw NullReferenceException, which is not caught here.
                for (i = 0; i < dt.Rows.Count && !(dt.Rows[i]["OkresO"].ToString() == x.okresO.ToString() && dt.Rows[i]["SyTabKonw"].ToString() == x.syTabKonw.ToString() && dt.Rows[i]["SymbolSySlow"].ToString() == x.symbolSySlow.ToString()); i++)
                {
                }
                // The loop stops at the first match, so an i below Count means a row was found.
                if (i != dt.Rows.Count)
                {
                    return i;
                }
                return -1;
            }
            return -1;
        }
        /// <summary>
        /// Returns the first row whose named column, as text, equals wartKolumny, converted to an
        /// object. Returns null when no row matches or when anything throws, for example an unknown
        /// column name.
        /// </summary>
        public static XTabKonwSymbole SzukajPozWDTPoKolumnie(string nazwaKolumny, string wartKolumny, DataTable dt)
        {
            try
            {
                int i;
                for (i = 0; i < dt.Rows.Count && dt.Rows[i][nazwaKolumny].ToString() != wartKolumny; i++)
                {
                }
                if (i == dt.Rows.Count)
                {
                    return null;
                }
                return DataRow2XTabKonwSymbole(dt.Rows[i]);
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// These interface members ignore klucz and return fixed values: null, false, "" and "".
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

		/// <summary>
		/// Filters on both periods passed in, sending them as Int32 with size 4, and sets the same
		/// three-column key on the filled table.
		/// </summary>
		public static DataSet DajWszystkoOkresODocelowy (DataSet ds, int okresO, int okresODocelowy) 
		{
			baza.PolDajDS_DA ("select okresO, syTabKonw, symbolSySlow, nzSymbolSySlow, okresODocelowy, konto, analityka, nzAnalitykiKonta, operZaloz, dataCzasZaloz, oper, dataCzas from XTabKonwSymbole where OkresO=@0 AND OkresODocelowy=@1", "XTabKonwSymbole", ds 
				, okresO, System.Data.DbType.Int32, 4 
				, okresODocelowy, System.Data.DbType.Int32, 4
			);
			ds.Tables ["XTabKonwSymbole"].PrimaryKey = new System.Data.DataColumn [] {
			ds.Tables ["XTabKonwSymbole"].Columns ["OkresO"], ds.Tables ["XTabKonwSymbole"].Columns ["SyTabKonw"], ds.Tables ["XTabKonwSymbole"].Columns ["SymbolSySlow"]
			};
			return ds;
		}

		/// <summary>
		/// Counts rows for the current company period and the given syTabKonw, which is sent as
		/// DbType.String. Any exception, including a null syTabKonw failing on .Length, returns 0.
		/// </summary>
		public static int IleSymboliDlaTablicyKonwersji (string syTabKonw) 
		{
			try 
			{
				return baza.PolDajInt ("select count(*) from XTabKonwSymbole where OkresO=@0 and SyTabKonw=@1", CntrlXOkresy.okresFirmy.okresO, System.Data.DbType.Int16, 2, syTabKonw, System.Data.DbType.String, syTabKonw.Length);
			}
			catch 
			{
				return 0;
			}
		}

		/// <summary>
		/// Loads only the rows of the current company period into the same named table and key.
		/// </summary>
		public static DataSet DajWszystkoFrmTabKonwObKonto (DataSet ds) 
		{
			baza.PolDajDS_DA ("select okresO, syTabKonw, symbolSySlow, nzSymbolSySlow, okresODocelowy, konto, analityka, nzAnalitykiKonta, operZaloz, dataCzasZaloz, oper, dataCzas from XTabKonwSymbole where OkresO=@0", "XTabKonwSymbole", ds, CntrlXOkresy.okresFirmy.okresO, System.Data.DbType.Int16, 2);
			ds.Tables ["XTabKonwSymbole"].PrimaryKey = new System.Data.DataColumn [] {
			ds.Tables ["XTabKonwSymbole"].Columns ["OkresO"], ds.Tables ["XTabKonwSymbole"].Columns ["SyTabKonw"], ds.Tables ["XTabKonwSymbole"].Columns ["SymbolSySlow"]
			};
			return ds;
		}

		/// <summary>
		/// Filters on the current company period and one syTabKonw. A null syTabKonw throws on
		/// .Length, and nothing here catches it.
		/// </summary>
		public static DataSet DajWszystkoOkresOSyTabKonw (DataSet ds, string syTabKonw) 
		{
			baza.PolDajDS_DA ("select okresO, syTabKonw, symbolSySlow, nzSymbolSySlow, okresODocelowy, konto, analityka, nzAnalitykiKonta, operZaloz, dataCzasZaloz, oper, dataCzas from XTabKonwSymbole where OkresO=@0 and SyTabKonw=@1", "XTabKonwSymbole", ds, CntrlXOkresy.okresFirmy.okresO, System.Data.DbType.Int16, 2, syTabKonw, System.Data.DbType.String, syTabKonw.Length);
			ds.Tables ["XTabKonwSymbole"].PrimaryKey = new System.Data.DataColumn [] {
			ds.Tables ["XTabKonwSymbole"].Columns ["OkresO"], ds.Tables ["XTabKonwSymbole"].Columns ["SyTabKonw"], ds.Tables ["XTabKonwSymbole"].Columns ["SymbolSySlow"]
			};
			return ds;
		}
    }
}
