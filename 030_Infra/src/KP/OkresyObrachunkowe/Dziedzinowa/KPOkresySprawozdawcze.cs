/*
 * Reads and writes rows of the KPOkresySprawozdawcze table, keyed by okresO, rok and mies, and
 * converts them to and from instances of this class. All queries go through the static DostepBd
 * set by SetBaza, and every write stamps the login from the static Uprawnienia set by
 * SetUprawnienia, so both setters must run before any data method. Reads either fill a named table
 * in a caller's DataSet or turn a DataRow into an object through DataRow2KPOkresySprawozdawcze.
 * Writes take their values from the instance's public fields, with null fields sent as DBNull.
 * Several queries skip rows whose rok or mies is 0 and treat the rest as the months of an okresO.
 */
using System;
using System.Data;
using System.Linq;
using System.Text;

using Infra.Bazy;
using Infra.Formy;
using Infra.Bezpieczenstwo;
using Infra.Standardy;

namespace Infra.KP.OkresyObrachunkowe.Dziedzinowa
{
	/// <summary>
	/// Instance fields mirror the table columns one to one; static members hold the shared
	/// connection and permission objects used by every query.
	/// </summary>
	[InitDb]
	[InitUpr]
	public class KPOkresySprawozdawcze : IKlasaDziedzinowa
	{
		// atrybuty do dostepu do BD
		private static DostepBd baza;
		/// <summary>
		/// Read for upr.Login on every insert and update; a null value here makes those methods
		/// throw.
		/// </summary>
		private static Uprawnienia upr;

		// metody do dostepu do klasy statycznych obiektów

		public static void SetBaza(DostepBd baza1)
		{
			// Replaces the connection for all instances at once, since the field is static.
			baza = baza1;
		}

		public static void SetUprawnienia(Uprawnienia upr1)
		{
			upr = upr1;
		}

		// pola klasy
		
		public int? okresO;
		/// <summary>
		/// Together with okresO and mies this forms the key used in every WHERE clause; all three
		/// are bound as Int16 with size 2.
		/// </summary>
		public int? rok;
		public int? mies;
		public string symbolModulu;
		/// <summary>
		/// Compared against the literal 'Z' in IleNiezamknietychMiesiecyOkresu and matched exactly
		/// in DajPierwszyMiesiacOkresuOStatusie.
		/// </summary>
		public string status;
		public bool? czyPonowneOtwarcie;
		public bool? blokada;
		public string operOtw;
		public DateTime? dataOtw = null;
		public DateTime? dataOstOper = null;
		public string operZamkn;
		public DateTime? dataZamkn = null;
		public string operPonowneOtw;
		public DateTime? dataPonowneOtw = null;
		public string operBlokada;
		public DateTime? dataBlokada = null;
		/// <summary>
		/// Not sent by any write here: inserts and updates bind upr.Login to the Oper column
		/// instead.
		/// </summary>
		public string oper;
		/// <summary>
		/// Likewise ignored by writes, which set DataCzas to the server's GetDate().
		/// </summary>
		public DateTime? dataCzas = null;

		/// <summary>
		/// Arguments follow the same order as the columns in the SELECT lists below.
		/// </summary>
		public KPOkresySprawozdawcze(int? okresO, int? rok, int? mies, string symbolModulu, string status, bool? czyPonowneOtwarcie, bool? blokada, string operOtw, DateTime? dataOtw, DateTime? dataOstOper, string operZamkn, DateTime? dataZamkn, string operPonowneOtw, DateTime? dataPonowneOtw, string operBlokada, DateTime? dataBlokada, string oper, DateTime? dataCzas)
		{
			this.okresO = okresO;
			this.rok = rok;
			this.mies = mies;
			this.symbolModulu = symbolModulu;
			this.status = status;
			this.czyPonowneOtwarcie = czyPonowneOtwarcie;
			this.blokada = blokada;
			this.operOtw = operOtw;
			this.dataOtw = dataOtw;
			this.dataOstOper = dataOstOper;
			this.operZamkn = operZamkn;
			this.dataZamkn = dataZamkn;
			this.operPonowneOtw = operPonowneOtw;
			this.dataPonowneOtw = dataPonowneOtw;
			this.operBlokada = operBlokada;
			this.dataBlokada = dataBlokada;
			this.oper = oper;
			this.dataCzas = dataCzas;
		}

		/// <summary>
		/// Used by DataRow2KPOkresySprawozdawcze, which then fills the fields one by one and leaves
		/// a field null if its column is missing or fails to parse.
		/// </summary>
		public KPOkresySprawozdawcze()
		{
		}

		/// <summary>
		/// Loads the whole table into ds under the table name KPOkresySprawozdawcze and returns the
		/// same DataSet.
		/// </summary>
		public static DataSet DajWszystko(DataSet ds)
		{
			baza.PolDajDS_DA(
				"select okresO, rok, mies, symbolModulu, status, czyPonowneOtwarcie, blokada, operOtw, dataOtw, dataOstOper, operZamkn, dataZamkn, operPonowneOtw, dataPonowneOtw, operBlokada, dataBlokada, oper, dataCzas from KPOkresySprawozdawcze",
				"KPOkresySprawozdawcze", ds);

			// Column lookup by name falls back to a case-insensitive match, so "OkresO" finds the
			// selected "okresO". The key enables Rows.Find, and setting it throws if the loaded
			// rows have duplicate or null key values.
			ds.Tables["KPOkresySprawozdawcze"].PrimaryKey = new DataColumn[] { ds.Tables["KPOkresySprawozdawcze"].Columns["OkresO"], ds.Tables["KPOkresySprawozdawcze"].Columns["Rok"], ds.Tables["KPOkresySprawozdawcze"].Columns["Mies"]};

			return ds;
		}
		
		/// <summary>
		/// Returns null when no row matches. Only the first row is converted.
		/// </summary>
		public static KPOkresySprawozdawcze DajObiekt(int? okresO, int? rok, int? mies)
		{
			// Each parameter is a value, DbType and size triple in @0, @1, @2 order; a null key
			// part becomes DBNull with size 1.
			DataTable dt = baza.PolDajDT_DA(
				"select okresO, rok, mies, symbolModulu, status, czyPonowneOtwarcie, blokada, operOtw, dataOtw, dataOstOper, operZamkn, dataZamkn, operPonowneOtw, dataPonowneOtw, operBlokada, dataBlokada, oper, dataCzas from KPOkresySprawozdawcze where OkresO=@0 AND Rok=@1 AND Mies=@2",
				new object[] { okresO == null ? DBNull.Value : (object)okresO, DbType.Int16, okresO == null ? 1 : 2, rok == null ? DBNull.Value : (object)rok, DbType.Int16, rok == null ? 1 : 2, mies == null ? DBNull.Value : (object)mies, DbType.Int16, mies == null ? 1 : 2 });
			KPOkresySprawozdawcze poz = null;
			
			if (dt.Rows.Count > 0)
			{
				poz = DataRow2KPOkresySprawozdawcze(dt.Rows[0]);
			}
			
			return poz;
		}
		
		/// <summary>
		/// A null key part is bound as NULL, and in SQL a comparison with NULL is never true, so
		/// such a call returns false.
		/// </summary>
		public static bool CzyIstnieje(int? okresO, int? rok, int? mies)
		{
			return (baza.PolDajInt("select count(*) from KPOkresySprawozdawcze where OkresO=@0 AND Rok=@1 AND Mies=@2",
				new object[] { okresO == null ? DBNull.Value : (object)okresO, DbType.Int16, okresO == null ? 1 : 2, rok == null ? DBNull.Value : (object)rok, DbType.Int16, rok == null ? 1 : 2, mies == null ? DBNull.Value : (object)mies, DbType.Int16, mies == null ? 1 : 2 }) > 0);
		}

        /// <summary>
        /// Inserts the current fields as a new row. Oper comes from upr.Login and DataCzas from the
        /// server clock, so 17 parameters fill 18 columns. It always returns true; a database error
        /// surfaces as an exception from PolBezW.
        /// </summary>
        public bool Dopisz()
        {
			// Strings are sized by their current Length, booleans by 1 and dates by 4; null values
			// get DBNull with size 1 whatever their type.
			baza.PolBezW(
				"insert into KPOkresySprawozdawcze(OkresO, Rok, Mies, SymbolModulu, Status, CzyPonowneOtwarcie, Blokada, OperOtw, DataOtw, DataOstOper, OperZamkn, DataZamkn, OperPonowneOtw, DataPonowneOtw, OperBlokada, DataBlokada, Oper, DataCzas) values (@0, @1, @2, @3, @4, @5, @6, @7, @8, @9, @10, @11, @12, @13, @14, @15, @16, GetDate())",
				new object[] { okresO == null ? DBNull.Value : (object)okresO, DbType.Int16, okresO == null ? 1 : 2, rok == null ? DBNull.Value : (object)rok, DbType.Int16, rok == null ? 1 : 2, mies == null ? DBNull.Value : (object)mies, DbType.Int16, mies == null ? 1 : 2, /*symbolModulu*/ symbolModulu == null ? DBNull.Value : (object)symbolModulu, DbType.AnsiString, symbolModulu == null ? 1 : symbolModulu.Length, /*status*/ status == null ? DBNull.Value : (object)status, DbType.AnsiString, status == null ? 1 : status.Length, /*czyPonowneOtwarcie*/ czyPonowneOtwarcie == null ? DBNull.Value : (object)czyPonowneOtwarcie, DbType.Boolean, czyPonowneOtwarcie == null ? 1 : 1, /*blokada*/ blokada == null ? DBNull.Value : (object)blokada, DbType.Boolean, blokada == null ? 1 : 1, /*operOtw*/ operOtw == null ? DBNull.Value : (object)operOtw, DbType.AnsiString, operOtw == null ? 1 : operOtw.Length, /*dataOtw*/ dataOtw == null ? DBNull.Value : (object)dataOtw, DbType.DateTime, dataOtw == null ? 1 : 4, /*dataOstOper*/ dataOstOper == null ? DBNull.Value : (object)dataOstOper, DbType.DateTime, dataOstOper == null ? 1 : 4, /*operZamkn*/ operZamkn == null ? DBNull.Value : (object)operZamkn, DbType.AnsiString, operZamkn == null ? 1 : operZamkn.Length, /*dataZamkn*/ dataZamkn == null ? DBNull.Value : (object)dataZamkn, DbType.DateTime, dataZamkn == null ? 1 : 4, /*operPonowneOtw*/ operPonowneOtw == null ? DBNull.Value : (object)operPonowneOtw, DbType.AnsiString, operPonowneOtw == null ? 1 : operPonowneOtw.Length, /*dataPonowneOtw*/ dataPonowneOtw == null ? DBNull.Value : (object)dataPonowneOtw, DbType.DateTime, dataPonowneOtw == null ? 1 : 4, /*operBlokada*/ operBlokada == null ? DBNull.Value : (object)operBlokada, DbType.AnsiString, operBlokada == null ? 1 : operBlokada.Length, /*dataBlokada*/ dataBlokada == null ? DBNull.Value : (object)dataBlokada, DbType.DateTime, dataBlokada == null ? 1 : 4, upr.Login, DbType.AnsiString, upr.Login.Length });

            return true;
        }

        /// <summary>
        /// Rewrites every column of the row whose key equals the current okresO, rok and mies.
        /// Those values feed both SET and WHERE, so this method cannot move a row to a new key.
        /// </summary>
        public bool Modyfikuj()
        {
			// The key triple is passed twice: as @0 to @2 for SET and again as @17 to @19 for
			// WHERE.
			baza.PolBezW(
				"update KPOkresySprawozdawcze set OkresO=@0, Rok=@1, Mies=@2, SymbolModulu=@3, Status=@4, CzyPonowneOtwarcie=@5, Blokada=@6, OperOtw=@7, DataOtw=@8, DataOstOper=@9, OperZamkn=@10, DataZamkn=@11, OperPonowneOtw=@12, DataPonowneOtw=@13, OperBlokada=@14, DataBlokada=@15, Oper=@16, DataCzas=GetDate() where OkresO=@17 and Rok=@18 and Mies=@19",
				new object[] { okresO == null ? DBNull.Value : (object)okresO, DbType.Int16, okresO == null ? 1 : 2, rok == null ? DBNull.Value : (object)rok, DbType.Int16, rok == null ? 1 : 2, mies == null ? DBNull.Value : (object)mies, DbType.Int16, mies == null ? 1 : 2, /*symbolModulu*/ symbolModulu == null ? DBNull.Value : (object)symbolModulu, DbType.AnsiString, symbolModulu == null ? 1 : symbolModulu.Length, /*status*/ status == null ? DBNull.Value : (object)status, DbType.AnsiString, status == null ? 1 : status.Length, /*czyPonowneOtwarcie*/ czyPonowneOtwarcie == null ? DBNull.Value : (object)czyPonowneOtwarcie, DbType.Boolean, czyPonowneOtwarcie == null ? 1 : 1, /*blokada*/ blokada == null ? DBNull.Value : (object)blokada, DbType.Boolean, blokada == null ? 1 : 1, /*operOtw*/ operOtw == null ? DBNull.Value : (object)operOtw, DbType.AnsiString, operOtw == null ? 1 : operOtw.Length, /*dataOtw*/ dataOtw == null ? DBNull.Value : (object)dataOtw, DbType.DateTime, dataOtw == null ? 1 : 4, /*dataOstOper*/ dataOstOper == null ? DBNull.Value : (object)dataOstOper, DbType.DateTime, dataOstOper == null ? 1 : 4, /*operZamkn*/ operZamkn == null ? DBNull.Value : (object)operZamkn, DbType.AnsiString, operZamkn == null ? 1 : operZamkn.Length, /*dataZamkn*/ dataZamkn == null ? DBNull.Value : (object)dataZamkn, DbType.DateTime, dataZamkn == null ? 1 : 4, /*operPonowneOtw*/ operPonowneOtw == null ? DBNull.Value : (object)operPonowneOtw, DbType.AnsiString, operPonowneOtw == null ? 1 : operPonowneOtw.Length, /*dataPonowneOtw*/ dataPonowneOtw == null ? DBNull.Value : (object)dataPonowneOtw, DbType.DateTime, dataPonowneOtw == null ? 1 : 4, /*operBlokada*/ operBlokada == null ? DBNull.Value : (object)operBlokada, DbType.AnsiString, operBlokada == null ? 1 : operBlokada.Length, /*dataBlokada*/ dataBlokada == null ? DBNull.Value : (object)dataBlokada, DbType.DateTime, dataBlokada == null ? 1 : 4, upr.Login, DbType.AnsiString, upr.Login.Length,   okresO == null ? DBNull.Value : (object)okresO, DbType.Int16, okresO == null ? 1 : 2, rok == null ? DBNull.Value : (object)rok, DbType.Int16, rok == null ? 1 : 2, mies == null ? DBNull.Value : (object)mies, DbType.Int16, mies == null ? 1 : 2 });

            return true;
        }
		
		/// <summary>
		/// Deletes the row with this key after first updating it, so the row carries the current
		/// login and server time just before removal. When OtworzTransakcje reports that a new
		/// transaction was opened, the update and delete commit or roll back together. Otherwise no
		/// commit, rollback or close happens here.
		/// </summary>
		public bool Usun()
		{
			baza.OtworzPolaczenie();
			bool transakcja = baza.OtworzTransakcje();
			
			oper = upr.Login;
			// The update below writes DataCzas with GetDate(), so this in-memory value is not what
			// reaches the row.
			dataCzas = DateTime.Now;
			
			try
			{
				// Runs inside the same transaction as the delete, so a failure in either step
				// rolls back both when this method owns the transaction.
				this.Modyfikuj();
				baza.PolBezW("delete from KPOkresySprawozdawcze where OkresO=@0 and Rok=@1 and Mies=@2 ", new object[] { okresO == null ? DBNull.Value : (object)okresO, DbType.Int16, okresO == null ? 1 : 2, rok == null ? DBNull.Value : (object)rok, DbType.Int16, rok == null ? 1 : 2, mies == null ? DBNull.Value : (object)mies, DbType.Int16, mies == null ? 1 : 2 });
				if (transakcja)
				{
					baza.ZamknijTransakcje(true);
					baza.ZamknijPolaczenie();
				}
			}
			catch (Exception e)
			{
				if (transakcja)
				{
					baza.ZamknijTransakcje(false);
					baza.ZamknijPolaczenie();
				}

				// Rethrows after rollback, so callers see the failure and never get true.
				throw e;
			}
			
			return true;
		}

        /// <summary>
        /// Builds an object from any DataRow, including one with only some of the columns. Each
        /// field has its own try, so a missing column (IsNull throws) or an unparsable value leaves
        /// just that field null.
        /// </summary>
        public static KPOkresySprawozdawcze DataRow2KPOkresySprawozdawcze(DataRow dr)
        {
            try
            {
                KPOkresySprawozdawcze tmpObiekt = new KPOkresySprawozdawcze();

                // Numbers go through ToString and int.Parse, so a stored 3 becomes "3" and then 3.
                try { tmpObiekt.okresO = (!dr.IsNull("OkresO")) ? (int?)int.Parse(dr["OkresO"].ToString()) : null; }
                catch { }
                try { tmpObiekt.rok = (!dr.IsNull("Rok")) ? (int?)int.Parse(dr["Rok"].ToString()) : null; }
                catch { }
                try { tmpObiekt.mies = (!dr.IsNull("Mies")) ? (int?)int.Parse(dr["Mies"].ToString()) : null; }
                catch { }
                try { tmpObiekt.symbolModulu = dr.IsNull("SymbolModulu") ? null : dr["SymbolModulu"].ToString(); }
                catch { }
                try { tmpObiekt.status = dr.IsNull("Status") ? null : dr["Status"].ToString(); }
                catch { }
                // bool.ToString gives "True" or "False", which bool.Parse accepts back.
                try { tmpObiekt.czyPonowneOtwarcie = (!dr.IsNull("CzyPonowneOtwarcie")) ? (bool?)bool.Parse(dr["CzyPonowneOtwarcie"].ToString()) : null; }
                catch { }
                try { tmpObiekt.blokada = (!dr.IsNull("Blokada")) ? (bool?)bool.Parse(dr["Blokada"].ToString()) : null; }
                catch { }
                try { tmpObiekt.operOtw = dr.IsNull("OperOtw") ? null : dr["OperOtw"].ToString(); }
                catch { }
                // The date is turned to text and parsed back in the same current culture.
                try { tmpObiekt.dataOtw = (!dr.IsNull("DataOtw")) ? (DateTime?)DateTime.Parse(dr["DataOtw"].ToString()) : null; }
                catch { }
                try { tmpObiekt.dataOstOper = (!dr.IsNull("DataOstOper")) ? (DateTime?)DateTime.Parse(dr["DataOstOper"].ToString()) : null; }
                catch { }
                try { tmpObiekt.operZamkn = dr.IsNull("OperZamkn") ? null : dr["OperZamkn"].ToString(); }
                catch { }
                try { tmpObiekt.dataZamkn = (!dr.IsNull("DataZamkn")) ? (DateTime?)DateTime.Parse(dr["DataZamkn"].ToString()) : null; }
                catch { }
                try { tmpObiekt.operPonowneOtw = dr.IsNull("OperPonowneOtw") ? null : dr["OperPonowneOtw"].ToString(); }
                catch { }
                try { tmpObiekt.dataPonowneOtw = (!dr.IsNull("DataPonowneOtw")) ? (DateTime?)DateTime.Parse(dr["DataPonowneOtw"].ToString()) : null; }
                catch { }
                try { tmpObiekt.operBlokada = dr.IsNull("OperBlokada") ? null : dr["OperBlokada"].ToString(); }
                catch { }
                try { tmpObiekt.dataBlokada = (!dr.IsNull("DataBlokada")) ? (DateTime?)DateTime.Parse(dr["DataBlokada"].ToString()) : null; }
                catch { }
                try { tmpObiekt.oper = dr.IsNull("Oper") ? null : dr["Oper"].ToString(); }
                catch { }
                try { tmpObiekt.dataCzas = (!dr.IsNull("DataCzas")) ? (DateTime?)DateTime.Parse(dr["DataCzas"].ToString()) : null; }
                catch { }

                return tmpObiekt;
            }
            catch { return  null; }
        }
		
		
		/// <summary>
		/// Returns the index of the first row whose three key cells match x by string form, or -1
		/// when x is null or nothing matches. Example: x with okresO 3, rok 2, mies 5 matches a row
		/// whose cells read "3", "2" and "5".
		/// </summary>
		public static int SzukajPozWDT(KPOkresySprawozdawcze x, DataTable dt)
		{
			if(x == null)
				return -1;
			
			int i = 0;
			for (; i < dt.Rows.Count; i++)
			{
				// A null key part in x renders as "", as does a DBNull cell, so null parts match
				// empty cells.
				if (dt.Rows[i]["OkresO"].ToString() == x.okresO.ToString() && dt.Rows[i]["Rok"].ToString() == x.rok.ToString() && dt.Rows[i]["Mies"].ToString() == x.mies.ToString())
					break;
			}
			
			if (i != dt.Rows.Count)
				return i;
			else
				return -1;
		}

		
		/// <summary>
		/// Linear scan for the first row whose named column, as text, equals wartKolumny. Any
		/// exception, such as an unknown column name, also yields null, so null does not tell a
		/// miss from an error.
		/// </summary>
		public static KPOkresySprawozdawcze SzukajPozWDTPoKolumnie(string nazwaKolumny, string wartKolumny, DataTable dt)
		{
			try
			{
				int i = 0;
				for (; i < dt.Rows.Count; i++)
				{
					if (dt.Rows[i][nazwaKolumny].ToString() == wartKolumny)
						break;
				}

				if (i == dt.Rows.Count)
					return null;
				else
					return DataRow2KPOkresySprawozdawcze(dt.Rows[i]);
			}
			catch {return  null; }
		}

		// metody z interfejsu IKlasaDziedzinowa

		public IKlasaDziedzinowa I_PobierzObiekt(string klucz)
		{
			// The IKlasaDziedzinowa members below ignore klucz and return fixed values: null,
			// false and empty strings.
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
   		/// Counts the months of one okresO, those with rok and mies both nonzero, whose status
   		/// differs from 'Z'. Rows with a NULL status are not counted, since a comparison with NULL
   		/// is never true.
   		/// </summary>
   		public static int IleNiezamknietychMiesiecyOkresu(int okresO)
		{
			StringBuilder sb = new StringBuilder();
			sb.Append("SELECT COUNT(*) FROM KPOkresySprawozdawcze WHERE okresO=@0 AND rok <> 0 AND mies <> 0");
			// The letter is a constant in the SQL text; only okresO is bound as a parameter.
			sb.Append(" AND STATUS <> '").Append("Z").Append("'");

            // This overload takes one value, type and size triple directly instead of an object
            // array.
            return baza.PolDajInt(sb.ToString(), okresO, DbType.Int16, 2);
		}

		/// <summary>
		/// Like DajWszystko, but loads only the months of one okresO and leaves out rows with rok
		/// or mies equal to 0.
		/// </summary>
		public static DataSet DajWszystkoOkresO(DataSet ds, int okresO)
		{
			baza.PolDajDS_DA(
				"select okresO, rok, mies, symbolModulu, status, czyPonowneOtwarcie, blokada, operOtw, dataOtw, dataOstOper, operZamkn, dataZamkn, operPonowneOtw, dataPonowneOtw, operBlokada, dataBlokada, oper, dataCzas from KPOkresySprawozdawcze where okresO = @0 AND rok <> 0 AND mies <> 0",
				"KPOkresySprawozdawcze", ds, okresO, DbType.Int16, 2);

			ds.Tables["KPOkresySprawozdawcze"].PrimaryKey = new DataColumn[] { ds.Tables["KPOkresySprawozdawcze"].Columns["OkresO"], ds.Tables["KPOkresySprawozdawcze"].Columns["Rok"], ds.Tables["KPOkresySprawozdawcze"].Columns["Mies"] };

			return ds;
		}

		/// <summary>
		/// Finds the latest month of an okresO by ranking rows on rok * 100 + mies. Example: rok 5,
		/// mies 12 gives 512 and rok 6, mies 1 gives 601, so the rok 6 row wins. Returns null when
		/// the okresO has no month rows.
		/// </summary>
		public static KPOkresySprawozdawcze DajOstatniMiesiacOkresu(int okresO)
		{
			StringBuilder sb = new StringBuilder();
			sb.Append("SELECT okresO, rok, mies, symbolModulu, status, czyPonowneOtwarcie, blokada, operOtw, dataOtw, dataOstOper, operZamkn, dataZamkn, operPonowneOtw, dataPonowneOtw, operBlokada, dataBlokada, oper, dataCzas from KPOkresySprawozdawcze");
			// @0 appears in both the outer query and the subquery but is bound once by the single
			// triple passed below.
			sb.Append(" WHERE OkresO=@0 AND (rok * 100 + mies) = ");
			sb.Append("(SELECT MAX(rok * 100 + mies) FROM KPOkresySprawozdawcze WHERE OkresO=@0 AND rok <> 0 AND mies <> 0)");

			DataTable dt = baza.PolDajDT_DA(sb.ToString(), okresO, DbType.Int16, 2);

			KPOkresySprawozdawcze poz = null;

			if (dt.Rows.Count > 0)
			{
				poz = DataRow2KPOkresySprawozdawcze(dt.Rows[0]);
			}

			return poz;
		}

		/// <summary>
		/// Same ranking as DajOstatniMiesiacOkresu but takes the minimum among months whose status
		/// equals the argument. status must not be null, because its Length is read when binding.
		/// </summary>
		public static KPOkresySprawozdawcze DajPierwszyMiesiacOkresuOStatusie(int okresO, string status)
		{
			StringBuilder sb = new StringBuilder();
			sb.Append("SELECT okresO, rok, mies, symbolModulu, status, czyPonowneOtwarcie, blokada, operOtw, dataOtw, dataOstOper, operZamkn, dataZamkn, operPonowneOtw, dataPonowneOtw, operBlokada, dataBlokada, oper, dataCzas from KPOkresySprawozdawcze");
			sb.Append(" WHERE OkresO=@0 AND (rok * 100 + mies) = ");
			sb.Append("(SELECT MIN(rok * 100 + mies) FROM KPOkresySprawozdawcze");
			sb.Append(" WHERE OkresO=@0 AND status=@1 AND rok <> 0 AND mies <> 0)");

			// Binds okresO as @0 and status as @1; both uses of @0 share the first triple.
			DataTable dt = baza.PolDajDT_DA(sb.ToString(), okresO, DbType.Int16, 2, status, DbType.AnsiString, status.Length);

			KPOkresySprawozdawcze poz = null;

			if (dt.Rows.Count > 0)
			{
				poz = DataRow2KPOkresySprawozdawcze(dt.Rows[0]);
			}

			return poz;
		}

        /// <summary>
        /// Inserts a new row as an opening. OperOtw is set to the login and DataOtw to the server's
        /// GETDATE(), so the operOtw and dataOtw fields are not sent, and later placeholders shift
        /// down by one compared with Dopisz.
        /// </summary>
        public bool DopiszOtworz()
        {
            // The login appears twice in the array: once as @7 for OperOtw and once as @15 for
            // Oper.
            baza.PolBezW(
                "insert into KPOkresySprawozdawcze(OkresO, Rok, Mies, SymbolModulu, Status, CzyPonowneOtwarcie, Blokada, OperOtw, DataOtw, DataOstOper, OperZamkn, DataZamkn, OperPonowneOtw, DataPonowneOtw, OperBlokada, DataBlokada, Oper, DataCzas) values (@0, @1, @2, @3, @4, @5, @6, @7, GETDATE(), @8, @9, @10, @11, @12, @13, @14, @15, GetDate())",
                new object[] { okresO == null ? DBNull.Value : (object)okresO, DbType.Int16, okresO == null ? 1 : 2, rok == null ? DBNull.Value : (object)rok, DbType.Int16, rok == null ? 1 : 2, mies == null ? DBNull.Value : (object)mies, DbType.Int16, mies == null ? 1 : 2, /*symbolModulu*/ symbolModulu == null ? DBNull.Value : (object)symbolModulu, DbType.AnsiString, symbolModulu == null ? 1 : symbolModulu.Length, /*status*/ status == null ? DBNull.Value : (object)status, DbType.AnsiString, status == null ? 1 : status.Length, /*czyPonowneOtwarcie*/ czyPonowneOtwarcie == null ? DBNull.Value : (object)czyPonowneOtwarcie, DbType.Boolean, czyPonowneOtwarcie == null ? 1 : 1, /*blokada*/ blokada == null ? DBNull.Value : (object)blokada, DbType.Boolean, blokada == null ? 1 : 1, upr.Login, DbType.AnsiString, upr.Login.Length, /*dataOstOper*/ dataOstOper == null ? DBNull.Value : (object) dataOstOper, DbType.DateTime, dataOstOper == null ? 1 : 4, /*operZamkn*/ operZamkn == null ? DBNull.Value : (object)operZamkn, DbType.AnsiString, operZamkn == null ? 1 : operZamkn.Length, /*dataZamkn*/ dataZamkn == null ? DBNull.Value : (object)dataZamkn, DbType.DateTime, dataZamkn == null ? 1 : 4, /*operPonowneOtw*/ operPonowneOtw == null ? DBNull.Value : (object)operPonowneOtw, DbType.AnsiString, operPonowneOtw == null ? 1 : operPonowneOtw.Length, /*dataPonowneOtw*/ dataPonowneOtw == null ? DBNull.Value : (object)dataPonowneOtw, DbType.DateTime, dataPonowneOtw == null ? 1 : 4, /*operBlokada*/ operBlokada == null ? DBNull.Value : (object)operBlokada, DbType.AnsiString, operBlokada == null ? 1 : operBlokada.Length, /*dataBlokada*/ dataBlokada == null ? DBNull.Value : (object)dataBlokada, DbType.DateTime, dataBlokada == null ? 1 : 4, upr.Login, DbType.AnsiString, upr.Login.Length });

            return true;
        }


        /// <summary>
        /// Changes only Status, the close stamps and the audit columns of the row with this key. It
        /// also clears CzyPonowneOtwarcie and leaves all other columns as they are.
        /// </summary>
        public bool ModyfikujZamknijOkres()
        {
            // Status comes from the instance field, so callers set status to the closed value
            // before calling; OperZamkn and Oper both receive the login.
            baza.PolBezW(
                "update KPOkresySprawozdawcze set Status=@0, CzyPonowneOtwarcie='false', OperZamkn=@1, DataZamkn=GETDATE(), Oper=@2, DataCzas=GetDate() where OkresO=@3 and Rok=@4 and Mies=@5",
                new object[] { /*status*/ status == null ? DBNull.Value : (object)status, DbType.AnsiString, status == null ? 1 : status.Length, upr.Login, DbType.AnsiString, upr.Login.Length, upr.Login, DbType.AnsiString, upr.Login.Length, okresO == null ? DBNull.Value : (object)okresO, DbType.Int16, okresO == null ? 1 : 2, rok == null ? DBNull.Value : (object)rok, DbType.Int16, rok == null ? 1 : 2, mies == null ? DBNull.Value : (object)mies, DbType.Int16, mies == null ? 1 : 2 });

            return true;
        }

        /// <summary>
        /// Mirrors ModyfikujZamknijOkres for a reopening: it sets CzyPonowneOtwarcie to true and
        /// stamps OperPonowneOtw and DataPonowneOtw instead of the close columns.
        /// </summary>
        public bool ModyfikujOtworzPonownieOkres()
        {
            // Parameter layout matches the close update: status, login twice, then the three key
            // parts as @3 to @5.
            baza.PolBezW(
                "update KPOkresySprawozdawcze set Status=@0, CzyPonowneOtwarcie='true', OperPonowneOtw=@1, DataPonowneOtw=GETDATE(), Oper=@2, DataCzas=GetDate() where OkresO=@3 and Rok=@4 and Mies=@5",
                new object[] { /*status*/ status == null ? DBNull.Value : (object)status, DbType.AnsiString, status == null ? 1 : status.Length, upr.Login, DbType.AnsiString, upr.Login.Length, upr.Login, DbType.AnsiString, upr.Login.Length, okresO == null ? DBNull.Value : (object)okresO, DbType.Int16, okresO == null ? 1 : 2, rok == null ? DBNull.Value : (object)rok, DbType.Int16, rok == null ? 1 : 2, mies == null ? DBNull.Value : (object)mies, DbType.Int16, mies == null ? 1 : 2 });

            return true;
        }
    }
}
