/*
 * Maps rows of the XSZlecWyk table to objects and back; each row is keyed by okresO, syStan and
 * syZlec and carries open, close and deadline dates, a description, a status and operator stamps.
 * Before any other member runs, SetBaza and SetUprawnienia must be called, because every query
 * goes through the shared static baza and every write reads upr.Login. Reads either fill a DataSet
 * table with a three-column primary key, or build an object through DataRow2XSZlecWyk. Writes send
 * each field as a value, DbType and length triple. Usun wraps an update and a delete in one
 * transaction, and the internal helpers count or take min/max over all rows of one syZlec in a
 * period.
 */
using System;
using System.Data;
using Infra.Bazy;
using Infra.Bezpieczenstwo;
using System.Windows.Forms;
using Infra.Standardy;
using Infra.Formy;

namespace Infra.GarmeTor
{
	/// <summary>
	/// Each instance holds one row in public fields, and a null field is sent as DBNull.
	/// </summary>
	[InitUpr]
	[InitDb]
	public class WorkOrderExecution : IKlasaDziedzinowa
	{
		/// <summary>
		/// okresO, syStan and syZlec together form the key that every WHERE clause and the DataSet
		/// primary key use.
		/// </summary>
		public int? okresO;
		public string syStan;
		public string syZlec;
		/// <summary>
		/// OpenDate and CloseDate map to the DzOtw and DzZam columns; the constructor takes them as
		/// dzOtw and dzZam.
		/// </summary>
		public DateTime? OpenDate;
		public DateTime? CloseDate;
		public DateTime? dzTerminWyk;
		public string opis;
		public string status;
		public string operOtw;
		public DateTime? dataOtw;
		/// <summary>
		/// None of the writes send oper and dataCzas from these fields; they store upr.Login and
		/// the server's GetDate() instead.
		/// </summary>
		public string oper;
		public DateTime? dataCzas;

        #region Definicja pol obiektu w bazie danych
        /// <summary>
        /// It is shared by all instances and is null until SetBaza runs, so any query made before
        /// that throws NullReferenceException.
        /// </summary>
        static DostepBd baza;
		/// <summary>
		/// Only Login is read, as the operator stamp; it must be non-null because its Length is
		/// taken as the parameter length.
		/// </summary>
		static Uprawnienia upr;
		public static void SetBaza(DostepBd baza1)
		{
			baza = baza1;
		}

		public static void SetUprawnienia(Uprawnienia upr1)
		{
			upr = upr1;
		}
		#endregion

        #region Konstruktory
		public WorkOrderExecution()
        {

        }

		public WorkOrderExecution(int? okresO, string syStan, string syZlec, DateTime? dzOtw, DateTime? dzZam, DateTime? dzTerminWyk, string opis, string status, string operOtw, DateTime? dataOtw, string oper, DateTime? dataCzas)
        {
			this.okresO = okresO;
			this.syStan = syStan;
			this.syZlec = syZlec;
			this.OpenDate = dzOtw;
			this.CloseDate = dzZam;
			this.dzTerminWyk = dzTerminWyk;
			this.opis = opis;
            this.status = status;
			this.operOtw = operOtw;
			this.dataOtw = dataOtw;
			this.oper = oper;
			this.dataCzas = dataCzas;
        }
        #endregion

        #region Pobieranie obiektu
    	/// <summary>
    	/// Loads every row into a table named XSZlecWyk in ds and returns the same ds. The select
    	/// names the column okresO while the key lookup uses OkresO; DataColumnCollection falls
    	/// back to a case-insensitive match, so the lookup resolves. Setting PrimaryKey throws if
    	/// duplicate keys were loaded.
    	/// </summary>
    	public static DataSet DajWszystko(DataSet ds)
		{
			baza.PolDajDS_DA("select okresO, syStan, syZlec, dzOtw, dzZam, dzTerminWyk, opis, status, operOtw, dataOtw, oper, dataCzas from XSZlecWyk", "XSZlecWyk", ds);

			(ds.Tables["XSZlecWyk"]).PrimaryKey = 
				new System.Data.DataColumn[3]{
					ds.Tables["XSZlecWyk"].Columns["OkresO"],
					ds.Tables["XSZlecWyk"].Columns["SyStan"],
					ds.Tables["XSZlecWyk"].Columns["SyZlec"]} ;
			return ds;
		}
		
		public static WorkOrderExecution DajObiekt(int? okresO, string syStan, string syZlec)
		{
			// Each parameter is a triple of value, DbType and length: okresO goes as Int16 with
			// length 2, strings go with their own Length, and null values go as DBNull with length
			// 1. Under standard SQL semantics, a null key part compared with = matches no row.
			DataTable tabela=baza.PolDajDT_DA("select okresO, syStan, syZlec, dzOtw, dzZam, dzTerminWyk, opis, status, operOtw, dataOtw, oper, dataCzas from XSZlecWyk where OkresO=@0 AND SyStan=@1 AND SyZlec=@2", new object[] { (okresO==null)?DBNull.Value:(object)okresO,DbType.Int16,(okresO==null)?1:2, (syStan==null)?DBNull.Value:(object)syStan,DbType.AnsiString,(syStan==null)?1:syStan.Length, (syZlec==null)?DBNull.Value:(object)syZlec,DbType.AnsiString,(syZlec==null)?1:syZlec.Length});
			WorkOrderExecution xszlecwyk=null;
			// Only the first row is mapped; with no match the method returns null.
			if(tabela.Rows.Count>0) xszlecwyk=DataRow2XSZlecWyk(tabela.Rows[0]);
				
			return xszlecwyk;
		}

		public static bool CzyIstnieje(int? okresO, string syStan, string syZlec)
		{
			// Returns true when at least one row has this key, using the same parameter triples as
			// DajObiekt.
			return (int)baza.PolDajInt("select count(*) from XSZlecWyk where OkresO=@0 AND SyStan=@1 AND SyZlec=@2", new object[] { (okresO==null)?DBNull.Value:(object)okresO,DbType.Int16,(okresO==null)?1:2, (syStan==null)?DBNull.Value:(object)syStan,DbType.AnsiString,(syStan==null)?1:syStan.Length, (syZlec==null)?DBNull.Value:(object)syZlec,DbType.AnsiString,(syZlec==null)?1:syZlec.Length})>0;
		}
		#endregion

        #region Dopisywanie, modyfikacja, usuwanie na bazie
        public bool Dopisz()
		{
			// Parameters @0 to @9 follow the column order and @10 is upr.Login, while DataCzas
			// comes from the server clock.
			baza.PolBezW("insert into XSZlecWyk(OkresO, SyStan, SyZlec, DzOtw, DzZam, DzTerminWyk, Opis, Status, OperOtw, DataOtw, Oper, DataCzas) values (@0, @1, @2, @3, @4, @5, @6, @7, @8, @9, @10, GetDate())", new object[] { (okresO==null)?DBNull.Value:(object)okresO,DbType.Int16,(okresO==null)?1:2, (syStan==null)?DBNull.Value:(object)syStan,DbType.AnsiString,(syStan==null)?1:syStan.Length, (syZlec==null)?DBNull.Value:(object)syZlec,DbType.AnsiString,(syZlec==null)?1:syZlec.Length, (OpenDate==null)?DBNull.Value:(object)OpenDate,DbType.DateTime,(OpenDate==null)?1:4, (CloseDate==null)?DBNull.Value:(object)CloseDate,DbType.DateTime,(CloseDate==null)?1:4, (dzTerminWyk==null)?DBNull.Value:(object)dzTerminWyk,DbType.DateTime,(dzTerminWyk==null)?1:4, (opis==null)?DBNull.Value:(object)opis,DbType.AnsiString,(opis==null)?1:opis.Length, (status==null)?DBNull.Value:(object)status,DbType.AnsiString,(status==null)?1:status.Length, (operOtw==null)?DBNull.Value:(object)operOtw,DbType.AnsiString,(operOtw==null)?1:operOtw.Length, (dataOtw==null)?DBNull.Value:(object)dataOtw,DbType.DateTime,(dataOtw==null)?1:4, upr.Login,DbType.AnsiString,upr.Login.Length});
			// The method has no path that returns false.
			return true;
		}
		
		public bool Modyfikuj()
		{
			// The WHERE values @11 to @13 repeat the object's current key, the same values as @0
			// to @2, so the key columns are rewritten with themselves. Example: if syZlec was
			// changed in memory from Z1 to Z2, the update looks for Z2 and leaves the Z1 row
			// untouched.
			baza.PolBezW("update XSZlecWyk set OkresO=@0, SyStan=@1, SyZlec=@2, DzOtw=@3, DzZam=@4, DzTerminWyk=@5, Opis=@6, Status=@7, OperOtw=@8, DataOtw=@9, Oper=@10, DataCzas=GetDate() where OkresO=@11 and SyStan=@12 and SyZlec=@13", new object[] { (okresO==null)?DBNull.Value:(object)okresO,DbType.Int16,(okresO==null)?1:2, (syStan==null)?DBNull.Value:(object)syStan,DbType.AnsiString,(syStan==null)?1:syStan.Length, (syZlec==null)?DBNull.Value:(object)syZlec,DbType.AnsiString,(syZlec==null)?1:syZlec.Length, (OpenDate==null)?DBNull.Value:(object)OpenDate,DbType.DateTime,(OpenDate==null)?1:4, (CloseDate==null)?DBNull.Value:(object)CloseDate,DbType.DateTime,(CloseDate==null)?1:4, (dzTerminWyk==null)?DBNull.Value:(object)dzTerminWyk,DbType.DateTime,(dzTerminWyk==null)?1:4, (opis==null)?DBNull.Value:(object)opis,DbType.AnsiString,(opis==null)?1:opis.Length, (status==null)?DBNull.Value:(object)status,DbType.AnsiString,(status==null)?1:status.Length, (operOtw==null)?DBNull.Value:(object)operOtw,DbType.AnsiString,(operOtw==null)?1:operOtw.Length, (dataOtw==null)?DBNull.Value:(object)dataOtw,DbType.DateTime,(dataOtw==null)?1:4, upr.Login,DbType.AnsiString,upr.Login.Length, (okresO==null)?DBNull.Value:(object)okresO,DbType.Int16,(okresO==null)?1:2, (syStan==null)?DBNull.Value:(object)syStan,DbType.AnsiString,(syStan==null)?1:syStan.Length, (syZlec==null)?DBNull.Value:(object)syZlec,DbType.AnsiString,(syZlec==null)?1:syZlec.Length});
			return true;
		}

		public bool Usun()
		{

            // Commit or rollback, and closing the connection, happen only when OtworzTransakcje
            // returns true; otherwise this method ends neither.
            baza.OtworzPolaczenie();
            bool czyMaTransakcje = baza.OtworzTransakcje();
            // These assignments change only the object; Modyfikuj itself writes upr.Login and
            // GetDate().
            oper = upr.Login;
            dataCzas = DateTime.Now;
            try
            {
                // The row is first rewritten, which stamps Oper and DataCzas, and then deleted. If
                // either step throws, the transaction is rolled back when this call opened it, and
                // the exception is rethrown.
                this.Modyfikuj();
                baza.PolBezW("delete from XSZlecWyk where OkresO=@0 and SyStan=@1 and SyZlec=@2 ", new object[] { (okresO==null)?DBNull.Value:(object)okresO,DbType.Int16,(okresO==null)?1:2, (syStan==null)?DBNull.Value:(object)syStan,DbType.AnsiString,(syStan==null)?1:syStan.Length, (syZlec==null)?DBNull.Value:(object)syZlec,DbType.AnsiString,(syZlec==null)?1:syZlec.Length});
                if (czyMaTransakcje)
                {
                    baza.ZamknijTransakcje(true);
                    baza.ZamknijPolaczenie();
                }
            }
            catch (Exception err)
            {
                if (czyMaTransakcje)
                {
                    baza.ZamknijTransakcje(false);
                    baza.ZamknijPolaczenie();
                }
                throw err;
            }
			return true;
		}
		#endregion

        #region Funkcje obslugi obiektu: nawiązanie z DataRow, DataTable; napis informacyjny
        /// <summary>
        /// Each column is read in its own try block, so a missing column or a value that cannot be
        /// parsed leaves only that field null. Dates go through ToString and DateTime.Parse, so
        /// they round-trip via the current culture's text format.
        /// </summary>
        public static WorkOrderExecution DataRow2XSZlecWyk(DataRow dr)
		{
			try
            {
                WorkOrderExecution xszlecwyk = new WorkOrderExecution();
                try { xszlecwyk.okresO = int.Parse(dr["OkresO"].ToString());  }
                catch { }
                try { xszlecwyk.syStan = dr["SyStan"].ToString();  }
                catch { }
                try { xszlecwyk.syZlec = dr["SyZlec"].ToString();  }
                catch { }
                try { xszlecwyk.OpenDate = DateTime.Parse(dr["DzOtw"].ToString());  }
                catch { }
                try { xszlecwyk.CloseDate = DateTime.Parse(dr["DzZam"].ToString());  }
                catch { }
                try { xszlecwyk.dzTerminWyk = DateTime.Parse(dr["DzTerminWyk"].ToString());  }
                catch { }
                try { xszlecwyk.opis = dr["Opis"].ToString();  }
                catch { }
                try { xszlecwyk.status = dr["Status"].ToString();  }
                catch { }
                try { xszlecwyk.operOtw = dr["OperOtw"].ToString();  }
                catch { }
                try { xszlecwyk.dataOtw = DateTime.Parse(dr["DataOtw"].ToString());  }
                catch { }
                try { xszlecwyk.oper = dr["Oper"].ToString();  }
                catch { }
                try { xszlecwyk.dataCzas = DateTime.Parse(dr["DataCzas"].ToString());  }
                catch { }
				return xszlecwyk;
			}
			catch
			{
				return null;
			}
		}

		// zwraca indeks do obiektu w tabeli. Szuka na podstawie wzorca i klucza podstawowego
		// Jezeli nie odnajdzie to zwraca -1
		public static int SzukajPozWDT(WorkOrderExecution x, DataTable dt)
		{
			// Scans the rows in order and compares the string forms of the three key columns,
			// returning the first matching index. Example: with rows (5,S1,Z1) and (5,S2,Z1) and
			// x=(5,S2,Z1), the result is 1. Because of short-circuiting, x.syStan and x.syZlec are
			// dereferenced only once a row matches on OkresO, and they must be non-null then.
			if(x!=null)
			{
				int i=0;
				for(; i<dt.Rows.Count && 
					(dt.Rows[i]["OkresO"].ToString()!= x.okresO.ToString() || 
					 dt.Rows[i]["SyStan"].ToString()!= x.syStan.ToString() ||
					 dt.Rows[i]["SyZlec"].ToString()!= x.syZlec.ToString() ); i++);
				if(i!=dt.Rows.Count) return i; 
				else return -1;
			}
			else return -1;
		}

		// nazwa kolumny po ktorej szukamy oraz wartosc w tej kolumnie
		public static WorkOrderExecution SzukajPozWDTPoKolumnie(string nazwaKolumny, string wartKolumny, DataTable dt)
		{
			try
			{
				int i = 0;
				// Stops at the first row whose cell text equals wartKolumny. An unknown column
				// name throws inside the loop, and the catch turns that into null, the same result
				// as no match.
				for (; i < dt.Rows.Count && dt.Rows[i][nazwaKolumny].ToString() != wartKolumny; i++) ;
				if (i == dt.Rows.Count) return null;
				return DataRow2XSZlecWyk(dt.Rows[i]);
			}
			catch
			{
				return null;
			}
		}
        #endregion

        #region Funkcje interfejsu IKlasaDziedzinowa
        public IKlasaDziedzinowa I_PobierzObiekt(string klucz)
		{
			// These IKlasaDziedzinowa members return fixed values (null, false, empty text)
			// without reading the key, the object or the database.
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

        #region Nowe funkcje dodane dla SZlecWyk
        public bool DopiszDataOtw()
        {
            // Unlike Dopisz, this also stamps OperOtw and DataOtw from upr.Login and GetDate(), so
            // the operOtw and dataOtw fields are not sent; @8 and @9 both carry upr.Login.
            baza.PolBezW("insert into XSZlecWyk(OkresO, SyStan, SyZlec, DzOtw, DzZam, DzTerminWyk, Opis, Status, OperOtw, DataOtw, Oper, DataCzas) values (@0, @1, @2, @3, @4, @5, @6, @7, @8, GetDate(), @9, GetDate())", new object[] { (okresO == null) ? DBNull.Value : (object)okresO, DbType.Int16, (okresO == null) ? 1 : 2, (syStan == null) ? DBNull.Value : (object)syStan, DbType.AnsiString, (syStan == null) ? 1 : syStan.Length, (syZlec == null) ? DBNull.Value : (object)syZlec, DbType.AnsiString, (syZlec == null) ? 1 : syZlec.Length, (OpenDate == null) ? DBNull.Value : (object)OpenDate, DbType.DateTime, (OpenDate == null) ? 1 : 4, (CloseDate == null) ? DBNull.Value : (object)CloseDate, DbType.DateTime, (CloseDate == null) ? 1 : 4, (dzTerminWyk == null) ? DBNull.Value : (object)dzTerminWyk, DbType.DateTime, (dzTerminWyk == null) ? 1 : 4, (opis == null) ? DBNull.Value : (object)opis, DbType.AnsiString, (opis == null) ? 1 : opis.Length, (status == null) ? DBNull.Value : (object)status, DbType.AnsiString, (status == null) ? 1 : status.Length, upr.Login, DbType.AnsiString, upr.Login.Length, upr.Login, DbType.AnsiString, upr.Login.Length });
            return true;
        }

        public static DataSet DajWszystkoOkresOMod(DataSet ds, int okresO)
        {
            // The left outer joins keep every XSZlecWyk row of the period even without matching
            // rows, and the joined columns then come back NULL. SK joins on ZW.syStan, while ZG
            // joins through Z, so a row missing in XSZlec also leaves the group columns NULL.
            string sql = @"select ZW.okresO, ZW.syStan, ZW.syZlec, ZW.dzOtw, ZW.dzZam, ZW.dzTerminWyk, ZW.opis, ZW.status, ZW.operOtw, ZW.dataOtw, ZW.oper, ZW.dataCzas, SK.NaStan, Z.syGrZlec, ZG.naGrZlec, Z.naZlec, SK.syZak
                               from XSZlecWyk ZW LEFT OUTER JOIN XSZlec Z ON ZW.okresO = Z.okresO AND ZW.syZlec = Z.syZlec
                                                 LEFT OUTER JOIN XSZlecGrupy ZG ON Z.okresO = ZG.okresO AND Z.syGrZlec = ZG.syGrZlec
                                                 LEFT OUTER JOIN XStanKosz SK ON SK.okresO = ZW.okresO AND SK.syStan = ZW.syStan
                               WHERE ZW.okresO = @0";
            baza.PolDajDS_DA(sql, "XSZlecWyk", ds, new object[] { okresO, DbType.Int16, 2 });

            (ds.Tables["XSZlecWyk"]).PrimaryKey =
                new System.Data.DataColumn[3]{
					ds.Tables["XSZlecWyk"].Columns["OkresO"],
					ds.Tables["XSZlecWyk"].Columns["SyStan"],
					ds.Tables["XSZlecWyk"].Columns["SyZlec"]};
            return ds;
        }

        public static DataSet DajWszystkoOkresODruk(DataSet ds, int okresO)
        {
            // Z.dawca picks the source of dawcaSymb and nazwaZleceniodawcy: 0 takes Z.syStan and
            // the SK name found via ZW.syStan, and any other value takes Z.SyKth and K.naSkrKth.
            // With no XSZlec match, Z.dawca is NULL, so WHEN 0 fails and the ELSE branch yields
            // NULL from the unmatched Z and K.
            string sql = @"select ZW.okresO, ZW.syStan, ZW.syZlec, ZW.dzOtw, ZW.dzZam, ZW.dzTerminWyk, ZW.opis, ZW.status, ZW.operOtw, ZW.dataOtw, ZW.oper, ZW.dataCzas, SK.NaStan, Z.syGrZlec, ZG.naGrZlec, Z.naZlec, SK.syZak, 
                               CASE Z.dawca
                                 WHEN 0 THEN Z.syStan
	                             ELSE Z.SyKth
                                 END AS dawcaSymb,
                               CASE Z.dawca
	                             WHEN 0 THEN SK.naStan
                                 ELSE K.naSkrKth
                                 END AS nazwaZleceniodawcy
                               from XSZlecWyk ZW LEFT OUTER JOIN XSZlec Z ON ZW.okresO = Z.okresO AND ZW.syZlec = Z.syZlec
                                                 LEFT OUTER JOIN XSZlecGrupy ZG ON Z.okresO = ZG.okresO AND Z.syGrZlec = ZG.syGrZlec
                                                 LEFT OUTER JOIN XStanKosz SK ON SK.okresO = ZW.okresO AND SK.syStan = ZW.syStan
            									 LEFT OUTER JOIN XSlKth K ON Z.sySlowKth = K.sySlow AND Z.syKth = K.syKth
                               WHERE ZW.okresO = @0";
            baza.PolDajDS_DA(sql, "XSZlecWyk", ds, new object[] { okresO, DbType.Int16, 2 });

            (ds.Tables["XSZlecWyk"]).PrimaryKey =
                new System.Data.DataColumn[3]{
					ds.Tables["XSZlecWyk"].Columns["OkresO"],
					ds.Tables["XSZlecWyk"].Columns["SyStan"],
					ds.Tables["XSZlecWyk"].Columns["SyZlec"]};
            return ds;
        }

        internal static int IlePustychDatZamkniecia(int okresO, string syZlec)
        {
            // Counts the rows of one syZlec in the period that still have no close date.
            return (int)baza.PolDajInt("select count(*) from XSZlecWyk where OkresO=@0 AND SyZlec=@1 AND DzZam IS NULL", new object[] { okresO, DbType.Int16, 2, (syZlec == null) ? DBNull.Value : (object)syZlec, DbType.AnsiString, (syZlec == null) ? 1 : syZlec.Length });
        }

        internal static int IlePustychDatZamknieciaBezStan(int okresO, string syZlec, string syStan)
        {
            // Same count, but leaving out one syStan, which must be non-null because its Length is
            // read. Rows with a NULL SyStan also drop out, since <> against NULL is not true.
            return (int)baza.PolDajInt("select count(*) from XSZlecWyk where OkresO=@0 AND SyZlec=@1 AND DzZam IS NULL AND SyStan <> @2", new object[] { okresO, DbType.Int16, 2, (syZlec == null) ? DBNull.Value : (object)syZlec, DbType.AnsiString, (syZlec == null) ? 1 : syZlec.Length, syStan, DbType.AnsiString, syStan.Length });
        }

        internal static int DajLiczbeWykonawcow(int okresO, string syZlec)
        {
            // Counts all rows for the syZlec in the period, across every syStan.
            return (int)baza.PolDajInt("select count(*) from XSZlecWyk where OkresO=@0 AND SyZlec=@1", new object[] { okresO, DbType.Int16, 2, (syZlec == null) ? DBNull.Value : (object)syZlec, DbType.AnsiString, (syZlec == null) ? 1 : syZlec.Length });
        }

        internal static DateTime DajNajmlodszaDateZamkniecia(int okresO, string syZlec)
        {
            // max(DzZam) gives the latest close date, and MAX skips NULL values. Unlike the count
            // helpers, syZlec must be non-null here because its Length is read.
            return baza.PolDajDateTime("select max(DzZam) from XSZlecWyk where okresO=@0 AND SyZlec=@1", new object[] { okresO, DbType.Int16, 2, syZlec, DbType.AnsiString, syZlec.Length });
        }

        internal static DateTime DajNajmlodszaDateZamknieciaBezStan(int okresO, string syZlec, string syStan)
        {
            // Same as above but excluding rows of the given syStan; both strings must be non-null.
            return baza.PolDajDateTime("select max(DzZam) from XSZlecWyk where okresO=@0 AND SyZlec=@1 AND SyStan <> @2", new object[] { okresO, DbType.Int16, 2, syZlec, DbType.AnsiString, syZlec.Length, syStan, DbType.AnsiString, syStan.Length });
        }

        internal static DateTime DajNajstarszaDateOtwarcia(int okresO, string syZlec)
        {
            // min(DzOtw) gives the earliest open date, and MIN skips NULL values.
            return baza.PolDajDateTime("select min(DzOtw) from XSZlecWyk where okresO=@0 AND SyZlec=@1", new object[] { okresO, DbType.Int16, 2, syZlec, DbType.AnsiString, syZlec.Length });
        }
        #endregion
    }



}
