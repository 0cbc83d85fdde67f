/*
 * Maps rows of the KPParGlob table, keyed by the pair OkresO and SyParam, to objects with one
 * public field per column, and offers static lookups plus instance insert, update and delete. All
 * SQL goes through the static baza, and writes stamp the operator from the static upr, so SetBaza
 * and SetUprawnienia must be called before any database call. DataRow2KPParGlob turns rows into
 * objects and also backs the DataTable search helpers. DajWartosc and ZapiszWartosc treat
 * TekstParam as the parameter's value, with period 0 as the default.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;
using Infra.Bazy;
using System.Data.SqlTypes;
using Infra.Bezpieczenstwo;
using Infra.Narzedzia;
using Infra.Buforowanie;
using Infra.Standardy;
using Infra.Formy;

namespace Infra.GarmeTor.XKP.Dziedzinowa
{
	[InitDb]
	[InitUpr]
	public class KPParGlob : IKlasaDziedzinowa, IParametr
	{
		/// <summary>
		/// The public fields mirror the table columns one to one; nullable types let a missing
		/// database value stay null.
		/// </summary>
		public int? okresO;
		public string syParam;
		public char? typ;
		public string naParam;
		public string syGrupy;
		public string naGrupy;
		public string tekstParam;
		public string dodOpisParam;
		public string tabelaListaWartosci;
		public string status;
		public bool? aktywna;
		public string oper;
		public DateTime? dataCzas;

        /// <summary>
        /// Shared by all instances and static methods; it stays null until SetBaza is called, so
        /// any query before then throws NullReferenceException.
        /// </summary>
        private static Infra.Bazy.DostepBd baza;
        /// <summary>
        /// Supplies the Login that Dopisz and Modyfikuj write into the Oper column.
        /// </summary>
        private static Infra.Bezpieczenstwo.Uprawnienia upr;

        public static void SetBaza(Infra.Bazy.DostepBd baza1)
        {
            KPParGlob.baza = baza1;
        }

        public static void SetUprawnienia(Infra.Bezpieczenstwo.Uprawnienia upr1)
        {
            KPParGlob.upr = upr1;
        }
  
		public KPParGlob(int? okresO, string syParam, char? typ, string naParam, string syGrupy, string naGrupy, string tekstParam, string dodOpisParam, string tabelaListaWartosci, string status, bool? aktywna, string oper, DateTime? dataCzas)
		{
			this.okresO = okresO;
			this.syParam = syParam;
			this.typ = typ;
			this.naParam = naParam;
			this.syGrupy = syGrupy;
			this.naGrupy = naGrupy;
			this.tekstParam = tekstParam;
			this.dodOpisParam = dodOpisParam;
			this.tabelaListaWartosci = tabelaListaWartosci;
			this.status = status;
			this.aktywna = aktywna;
			this.oper = oper;
			this.dataCzas = dataCzas;
		}

		public KPParGlob()
		{
		}

		#region funkcje odczytu i zapisu obiektu do bazy danych i do formularzy

		/// <summary>
		/// Fills a table named KPParGlob in the given DataSet and sets its key to OkresO plus
		/// SyParam, which enables Rows.Find on that pair. The SELECT uses lower camel case names,
		/// but DataTable name lookup falls back to a case-insensitive match, so Columns["OkresO"]
		/// still finds them.
		/// </summary>
		public static DataSet DajWszystko(DataSet ds)
		{
			baza.PolDajDS_DA("select okresO, syParam, typ, naParam, syGrupy, naGrupy, tekstParam, dodOpisParam, tabelaListaWartosci, status, aktywna, oper, dataCzas from KPParGlob", "KPParGlob", ds);
			ds.Tables["KPParGlob"].PrimaryKey = new DataColumn[] { ds.Tables["KPParGlob"].Columns["OkresO"], ds.Tables["KPParGlob"].Columns["SyParam"] };
			return ds;
		}

		public static KPParGlob DajObiekt(int? okresO, string syParam)
		{
			// Arguments come in threes for each parameter: value, DbType and length. A null value
			// becomes DBNull.Value with length 1; for example, okresO 5 gives (5, Int16, 2) and
			// syParam "ABC" gives ("ABC", AnsiString, 3).
			DataTable dt = baza.PolDajDT_DA("select okresO, syParam, typ, naParam, syGrupy, naGrupy, tekstParam, dodOpisParam, tabelaListaWartosci, status, aktywna, oper, dataCzas from KPParGlob where OkresO=@0 AND SyParam=@1",
				okresO == null ? DBNull.Value : (object)okresO, DbType.Int16, okresO == null ? 1 : 2, syParam == null ? DBNull.Value : (object)syParam, DbType.AnsiString, syParam == null ? 1 : syParam.Length);
			KPParGlob kpparglob = null;
			if (dt.Rows.Count > 0)
				kpparglob = DataRow2KPParGlob(dt.Rows[0]);
			return kpparglob;
		}

		public static bool CzyIstnieje(int? okresO, string syParam)
		{
			int i = baza.PolDajInt("select count(*) from KPParGlob where OkresO=@0 AND SyParam=@1",
				okresO == null ? DBNull.Value : (object)okresO, DbType.Int16, okresO == null ? 1 : 2, syParam == null ? DBNull.Value : (object)syParam, DbType.AnsiString, syParam == null ? 1 : syParam.Length);
			return i > 0;
		}

		/// <summary>
		/// Inserts the current field values, except that Oper comes from upr.Login and DataCzas
		/// from the server clock via GetDate(), so the instance's oper and dataCzas are not sent.
		/// It always returns true; database errors surface as exceptions.
		/// </summary>
		public bool Dopisz()
		{
			baza.PolBezW("insert into KPParGlob(OkresO, SyParam, Typ, NaParam, SyGrupy, NaGrupy, TekstParam, DodOpisParam, TabelaListaWartosci, Status, Aktywna, Oper, DataCzas) values (@0, @1, @2, @3, @4, @5, @6, @7, @8, @9, @10, @11, GetDate())",
				okresO == null ? DBNull.Value : (object)okresO, DbType.Int16, okresO == null ? 1 : 2, syParam == null ? DBNull.Value : (object)syParam, DbType.AnsiString, syParam == null ? 1 : syParam.Length, 
				typ == null ? DBNull.Value : (object)typ, DbType.StringFixedLength, typ == null ? 1 : 1, naParam == null ? DBNull.Value : (object)naParam, DbType.AnsiString, naParam == null ? 1 : naParam.Length, 
				syGrupy == null ? DBNull.Value : (object)syGrupy, DbType.AnsiString, syGrupy == null ? 1 : syGrupy.Length, naGrupy == null ? DBNull.Value : (object)naGrupy, DbType.AnsiString, naGrupy == null ? 1 : naGrupy.Length, 
				tekstParam == null ? DBNull.Value : (object)tekstParam, DbType.AnsiString, tekstParam == null ? 1 : tekstParam.Length, dodOpisParam == null ? DBNull.Value : (object)dodOpisParam, DbType.AnsiString, dodOpisParam == null ? 1 : dodOpisParam.Length, 
				tabelaListaWartosci == null ? DBNull.Value : (object)tabelaListaWartosci, DbType.AnsiString, tabelaListaWartosci == null ? 1 : tabelaListaWartosci.Length, status == null ? DBNull.Value : (object)status, DbType.AnsiString, status == null ? 1 : status.Length, 
				aktywna == null ? DBNull.Value : (object)aktywna, DbType.Boolean, aktywna == null ? 1 : 1, upr.Login, DbType.AnsiString, upr.Login.Length);
			return true;
		}

		public bool Modyfikuj()
		{
			// The WHERE clause reuses the object's own OkresO and SyParam, which SET also writes,
			// so this updates only the row already holding that key and cannot move it to a new
			// one.
			baza.PolBezW("update KPParGlob set OkresO=@0, SyParam=@1, Typ=@2, NaParam=@3, SyGrupy=@4, NaGrupy=@5, TekstParam=@6, DodOpisParam=@7, TabelaListaWartosci=@8, Status=@9, Aktywna=@10, Oper=@11, DataCzas=GetDate() where OkresO=@12 and SyParam=@13",
				okresO == null ? DBNull.Value : (object)okresO, DbType.Int16, okresO == null ? 1 : 2, syParam == null ? DBNull.Value : (object)syParam, DbType.AnsiString, syParam == null ? 1 : syParam.Length,
				typ == null ? DBNull.Value : (object)typ, DbType.StringFixedLength, typ == null ? 1 : 1, naParam == null ? DBNull.Value : (object)naParam, DbType.AnsiString, naParam == null ? 1 : naParam.Length,
				syGrupy == null ? DBNull.Value : (object)syGrupy, DbType.AnsiString, syGrupy == null ? 1 : syGrupy.Length, naGrupy == null ? DBNull.Value : (object)naGrupy, DbType.AnsiString, naGrupy == null ? 1 : naGrupy.Length,
				tekstParam == null ? DBNull.Value : (object)tekstParam, DbType.AnsiString, tekstParam == null ? 1 : tekstParam.Length, dodOpisParam == null ? DBNull.Value : (object)dodOpisParam, DbType.AnsiString, dodOpisParam == null ? 1 : dodOpisParam.Length,
				tabelaListaWartosci == null ? DBNull.Value : (object)tabelaListaWartosci, DbType.AnsiString, tabelaListaWartosci == null ? 1 : tabelaListaWartosci.Length, status == null ? DBNull.Value : (object)status, DbType.AnsiString, status == null ? 1 : status.Length,
				aktywna == null ? DBNull.Value : (object)aktywna, DbType.Boolean, aktywna == null ? 1 : 1, upr.Login, DbType.AnsiString, upr.Login.Length,
				okresO == null ? DBNull.Value : (object)okresO, DbType.Int16, okresO == null ? 1 : 2, syParam == null ? DBNull.Value : (object)syParam, DbType.AnsiString, syParam == null ? 1 : syParam.Length);
			return true;
		}

		/// <summary>
		/// Deletes this object's row after first rewriting it through Modyfikuj, so Oper and
		/// DataCzas record who deleted it and when.
		/// </summary>
		public bool Usun()
		{
            baza.OtworzPolaczenie();
            // When OtworzTransakcje returns false, the commit or rollback and the closing below
            // are skipped.
            bool transakcja = baza.OtworzTransakcje();

			// These are local stamps only; Modyfikuj sends upr.Login and GetDate() itself.
			oper = upr.Login;
			dataCzas = DateTime.Now;
            
            try
            {
                // Order matters: the audit update must run before the delete, because afterwards
                // no row with this key remains to update.
                Modyfikuj();
				baza.PolBezW("delete from KPParGlob where OkresO=@0 and SyParam=@1 ",
					okresO == null ? DBNull.Value : (object)okresO, DbType.Int16, okresO == null ? 1 : 2, syParam == null ? DBNull.Value : (object)syParam, DbType.AnsiString, syParam == null ? 1 : syParam.Length);

                if (transakcja) { baza.ZamknijTransakcje(true); baza.ZamknijPolaczenie(); }
			}
            catch (Exception e)
            {
                // On any failure the transaction is rolled back (false) before the exception is
                // rethrown.
                if (transakcja) { baza.ZamknijTransakcje(false); baza.ZamknijPolaczenie(); }
                throw e;
            }
			return true;
		} 

		/// <summary>
		/// Each column is read in its own try block, so a missing or unparsable column leaves just
		/// that field null while the rest still load. For example, an empty Typ string makes [0]
		/// throw and typ stays null.
		/// </summary>
		public static KPParGlob DataRow2KPParGlob(DataRow dr)
		{
			try
			{
				KPParGlob kpparglob = new KPParGlob();

				try { kpparglob.okresO = dr.IsNull("OkresO") ? default(int?) : int.Parse(dr["OkresO"].ToString()); } catch { }	
				try { kpparglob.syParam = dr.IsNull("SyParam") ? null : dr["SyParam"].ToString(); } catch { }	
				try { kpparglob.typ = dr.IsNull("Typ") ? default(char?) : dr["Typ"].ToString()[0]; } catch { }	
				try { kpparglob.naParam = dr.IsNull("NaParam") ? null : dr["NaParam"].ToString(); } catch { }	
				try { kpparglob.syGrupy = dr.IsNull("SyGrupy") ? null : dr["SyGrupy"].ToString(); } catch { }	
				try { kpparglob.naGrupy = dr.IsNull("NaGrupy") ? null : dr["NaGrupy"].ToString(); } catch { }	
				try { kpparglob.tekstParam = dr.IsNull("TekstParam") ? null : dr["TekstParam"].ToString(); } catch { }
				try { kpparglob.dodOpisParam = dr.IsNull("DodOpisParam") ? null : dr["DodOpisParam"].ToString(); } catch { }
				try { kpparglob.tabelaListaWartosci = dr.IsNull("TabelaListaWartosci") ? null : dr["TabelaListaWartosci"].ToString(); } catch { }
				try { kpparglob.status = dr.IsNull("Status") ? null : dr["Status"].ToString(); } catch { }
				try { kpparglob.aktywna = dr.IsNull("Aktywna") ? default(bool?) : bool.Parse(dr["Aktywna"].ToString()); } catch { }	
				try { kpparglob.oper = dr.IsNull("Oper") ? null : dr["Oper"].ToString(); } catch { }	
				try { kpparglob.dataCzas = dr.IsNull("DataCzas") ? default(DateTime?) : DateTime.Parse(dr["DataCzas"].ToString()); } catch { }

				return kpparglob;
			}
			catch { return null; }
		}
		#endregion
		#region funkcje do wspomagania pracy na buforze danych DataTable

		/// <summary>
		/// A linear scan that compares the text form of both key columns and returns the row index,
		/// or -1 when x is null or no row matches. A null okresO prints as an empty string, as does
		/// a DBNull cell, so the two compare equal.
		/// </summary>
		public static int SzukajPozWDT(KPParGlob x, DataTable dt)
		{
			if (x != null)
			{
				int i;
				for (i = 0; i < dt.Rows.Count && (dt.Rows[i]["OkresO"].ToString() != x.okresO.ToString() || dt.Rows[i]["SyParam"].ToString() != x.syParam.ToString()); i++) ;
				if (i != dt.Rows.Count)
					return i;
				else
					return -1;
			}
			return -1;
		}

		public static KPParGlob SzukajPozWDTPoKolumnie(string nazwaKolumny, string wartKolumny, DataTable dt)
		{
			try
			{
				int i;
				// Returns the first row whose column text equals wartKolumny; an unknown column
				// name throws inside the try and becomes null.
				for (i = 0; i < dt.Rows.Count && dt.Rows[i][nazwaKolumny].ToString() != wartKolumny; i++) ;
				if (i == dt.Rows.Count)
					return null;
				else
					return KPParGlob.DataRow2KPParGlob(dt.Rows[i]);
			}
			catch
			{
				return null;
			}
		}
		#endregion

		/// <summary>
		/// Counts rows matching type, group and text across every period, without looking at OkresO
		/// or SyParam.
		/// </summary>
		public static bool CzyIstnieje(char typ, string syGrupy, string tekstParam)
		{
			return baza.PolDajInt("select count(*) from KPParGlob where typ=@0 AND SyGrupy=@1 and TekstParam=@2", typ, DbType.AnsiStringFixedLength, 1, syGrupy, DbType.AnsiString, syGrupy.Length, tekstParam, DbType.AnsiString, tekstParam.Length) > 0;
		}

		/// <summary>
		/// Loads the same rows as DajWszystko, but with every column and under the table name
		/// XParGlob, keeping the same two-column key.
		/// </summary>
		public static DataSet DajWszystkoJakoXParGlob(DataSet ds)
		{
			baza.PolDajDS_DA("select * from KPParGlob", "XParGlob", ds);
			ds.Tables["XParGlob"].PrimaryKey = new DataColumn[] { ds.Tables["XParGlob"].Columns["OkresO"], ds.Tables["XParGlob"].Columns["SyParam"] };
			return ds;
		}

		public static string DajWartosc(string syParam)
		{
			return DajWartosc(0, syParam);
		}

		public static void ZapiszWartosc(string syParam, string wartosc)
		{
			// Only TekstParam changes; Modyfikuj rewrites every column from the loaded values,
			// plus the current login and server time.
			KPParGlob kpparglob = DajObiekt(0, syParam);
			kpparglob.tekstParam = wartosc;
			kpparglob.Modyfikuj();
		}

		public static string DajWartosc(int okresO, string syParam)
		{
			const string SQL = "SELECT\tTekstParam\r\n" +
			"FROM\tKPParGlob\r\n" +
			"WHERE\tOkresO = @0\r\n" +
			"\tAND\tSyParam = @1";

			string wartosc = null;
			// The using block disposes the reader. Only the first row is read, and no row or a
			// DBNull value yields null.
			using (IDataReader dr = baza.PolDajDataReader(SQL, okresO, DbType.Int16, 2, syParam, DbType.AnsiString, syParam.Length))
				if (dr.Read() && !dr.IsDBNull(0)) wartosc = dr.GetString(0);

			return wartosc;
		}

		#region IKlasaDziedzinowa Members

		/// <summary>
		/// These IKlasaDziedzinowa members ignore the key and return fixed empty results: null,
		/// false or an empty string.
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
		/// Delegates to DajObiekt, so an unknown period and symbol pair yields null.
		/// </summary>
		public IParametr DajParametr(int okresO, string parametr)
		{
			return DajObiekt(okresO, parametr);
		}

		public string DajWartosc()
		{
			return tekstParam;
		}

		#endregion
	}
}
