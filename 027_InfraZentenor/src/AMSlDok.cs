/*
 * Reads and writes rows of the AMSlDok table, keyed by year (Rok) plus SyDok, and maps them to and
 * from AMSlDok objects. The static database handle and the permissions object are shared by all
 * instances and must be set through SetBaza and SetUprawnienia before any query runs. Every query
 * passes its parameters as triples of value, DbType and size. Results come back through
 * DataRow2AMSlDok, which builds an object from a single DataRow. Dopisz and Modyfikuj stamp Oper
 * with the current login and DataCzas with the server clock, and Usun runs Modyfikuj and then the
 * delete, inside a transaction when it can open one.
 */
using System;
using System.Data;


using Infra;
using Infra.Bazy;
using Infra.Formy;
using Infra.Standardy;
using Infra.Bezpieczenstwo;


namespace Infra.Zentenor
{
    [InitDb, InitUpr]
    public class AMSlDok: IKlasaDziedzinowa
    {
        /// <summary>
        /// Static, so every AMSlDok in the process uses the same connection; a null handle makes
        /// every query throw NullReferenceException.
        /// </summary>
        private static DostepBd baza; 
        private static Uprawnienia upr;
        public static void SetBaza(DostepBd baza1) 
        {
            baza = baza1;
        }
        public static void SetUprawnienia(Uprawnienia upr1)
        {
            upr = upr1;
        }
        public int? rok = 0;
        public string syDok = "";
        public string naDok = "";
        public string grDok = "";
        public string roOper = "";
        public string syOper = "";
        public string grNr = "";
        public string oper = "";
        public DateTime? dataCzas = DateTime.MinValue;
        public AMSlDok(int? rok, string syDok, string naDok, string grDok, string roOper, string syOper, string grNr, string oper, DateTime? dataCzas)
        {
            this.rok = rok;
            this.syDok = syDok;
            this.naDok = naDok;
            this.grDok = grDok;
            this.roOper = roOper;
            this.syOper = syOper;
            this.grNr = grNr;
            this.oper = oper;
            this.dataCzas = dataCzas;
        }
        public AMSlDok() { }


        /// <summary>
        /// Fills the "AMSlDok" table of the given DataSet with every row, so Rows.Find can then
        /// look up a row by its Rok and SyDok pair.
        /// </summary>
        public static DataSet DajWszystko(DataSet ds)
        {
            baza.PolDajDS_DA(@"select rok, syDok, naDok, grDok, roOper, syOper, grNr, oper, dataCzas from AMSlDok", "AMSlDok",ds);
            ds.Tables["AMSlDok"].PrimaryKey = new DataColumn[2] { ds.Tables["AMSlDok"].Columns["Rok"], ds.Tables["AMSlDok"].Columns["SyDok"] };
            return ds;
        }

        /// <summary>
        /// Passes a null key part as DBNull with size 1; an int uses size 4 and a string uses its
        /// length, so "AB" is sent with size 2. Returns only the first row, or null when there is
        /// no match.
        /// </summary>
        public static AMSlDok DajObiekt(int? rok, string syDok)
        {
            DataTable dt = baza.PolDajDT_DA(@"select rok, syDok, naDok, grDok, roOper, syOper, grNr, oper, dataCzas from AMSlDok where Rok=@0 AND SyDok=@1", rok==null?(object)DBNull.Value:rok, DbType.Int32,rok==null?1:4, syDok==null?(object)DBNull.Value:syDok, DbType.AnsiString,syDok==null?1:syDok.Length );
            AMSlDok x = null;
            if (dt.Rows.Count > 0)
                x = DataRow2AMSlDok(dt.Rows[0]);
            return x;
        }

        public static bool CzyIstnieje(int? rok, string syDok)
        {
            return baza.PolDajInt(@"select count(*) from AMSlDok where Rok=@0 AND SyDok=@1", rok==null?(object)DBNull.Value:rok, DbType.Int32,rok==null?1:4, syDok==null?(object)DBNull.Value:syDok, DbType.AnsiString,syDok==null?1:syDok.Length ) > 0;
        }

        /// <summary>
        /// Writes upr.Login rather than the oper field, and the server's GetDate() rather than
        /// dataCzas. It returns true whenever PolBezW returns, so failures reach the caller only as
        /// exceptions.
        /// </summary>
        public bool Dopisz()
        {
            baza.PolBezW(@"insert into AMSlDok(Rok, SyDok, NaDok, GrDok, RoOper, SyOper, GrNr, Oper, DataCzas) values (@0, @1, @2, @3, @4, @5, @6, @7, GetDate())",
                rok==null?(object)DBNull.Value:rok, DbType.Int32,rok==null?1:4,
                syDok==null?(object)DBNull.Value:syDok, DbType.AnsiString,syDok==null?1:syDok.Length,
                naDok==null?(object)DBNull.Value:naDok, DbType.AnsiString,naDok==null?1:naDok.Length,
                grDok==null?(object)DBNull.Value:grDok, DbType.AnsiString,grDok==null?1:grDok.Length,
                roOper==null?(object)DBNull.Value:roOper, DbType.AnsiString,roOper==null?1:roOper.Length,
                syOper==null?(object)DBNull.Value:syOper, DbType.AnsiString,syOper==null?1:syOper.Length,
                grNr==null?(object)DBNull.Value:grNr, DbType.AnsiString,grNr==null?1:grNr.Length,
                upr.Login, DbType.AnsiString,upr.Login.Length);
            return true;
        }

        /// <summary>
        /// The WHERE clause uses the same rok and syDok that are written to the SET clause.
        /// Changing either field in memory therefore targets a different row; it does not rename
        /// the current one.
        /// </summary>
        public bool Modyfikuj()
        {
            baza.PolBezW(@"update AMSlDok set Rok=@0, SyDok=@1, NaDok=@2, GrDok=@3, RoOper=@4, SyOper=@5, GrNr=@6, Oper=@7, DataCzas=GetDate() where Rok=@8 and SyDok=@9",
                rok==null?(object)DBNull.Value:rok, DbType.Int32,rok==null?1:4,
                syDok==null?(object)DBNull.Value:syDok, DbType.AnsiString,syDok==null?1:syDok.Length,
                naDok==null?(object)DBNull.Value:naDok, DbType.AnsiString,naDok==null?1:naDok.Length,
                grDok==null?(object)DBNull.Value:grDok, DbType.AnsiString,grDok==null?1:grDok.Length,
                roOper==null?(object)DBNull.Value:roOper, DbType.AnsiString,roOper==null?1:roOper.Length,
                syOper==null?(object)DBNull.Value:syOper, DbType.AnsiString,syOper==null?1:syOper.Length,
                grNr==null?(object)DBNull.Value:grNr, DbType.AnsiString,grNr==null?1:grNr.Length,
                upr.Login, DbType.AnsiString,upr.Login.Length,
                rok==null?(object)DBNull.Value:rok, DbType.Int32,rok==null?1:4,
                syDok==null?(object)DBNull.Value:syDok, DbType.AnsiString,syDok==null?1:syDok.Length);
            return true;
        }

        public bool Usun()
        {
            // The transaction is committed or rolled back, and the connection closed, only when
            // OtworzTransakcje returns true; otherwise both are left as they were.
            baza.OtworzPolaczenie();
            bool czy_transakcja = baza.OtworzTransakcje();
            oper = upr.Login;
            dataCzas = DateTime.Now;
            try
            {
                // The update stamps the current login and server time on the row before the
                // delete. Both statements fall in the same transaction when one was opened here.
                this.Modyfikuj();

                baza.PolBezW(@"delete from AMSlDok where Rok=@0 and SyDok=@1 ", rok==null?(object)DBNull.Value:rok, DbType.Int32,rok==null?1:4, syDok==null?(object)DBNull.Value:syDok, DbType.AnsiString,syDok==null?1:syDok.Length);

                if (czy_transakcja)
                {
                    baza.ZamknijTransakcje(true);
                    baza.ZamknijPolaczenie();
                }
            }
            catch (Exception ex)
            {
                if (czy_transakcja)
                {
                    baza.ZamknijTransakcje(false);
                    baza.ZamknijPolaczenie();
                }
                // Rethrows after the rollback so the caller still sees the failure.
                throw (ex);
            }
            return true;
        }

        /// <summary>
        /// Each field sits in its own try, so a missing column or an unparsable value leaves that
        /// field at its initializer default (0, "" or DateTime.MinValue) and does not drop the row.
        /// DBNull becomes null, and Rok is parsed from its text, so a value of 5 becomes 5.
        /// </summary>
        public static AMSlDok DataRow2AMSlDok(DataRow dr)
        {
            try
            {
                AMSlDok x = new AMSlDok();
                try { x.rok = dr.IsNull("Rok")?(int?)null:int.Parse(dr["Rok"].ToString()); } catch { }
                try { x.syDok = dr.IsNull("SyDok")?null:dr["SyDok"].ToString(); } catch { }
                try { x.naDok = dr.IsNull("NaDok")?null:dr["NaDok"].ToString(); } catch { }
                try { x.grDok = dr.IsNull("GrDok")?null:dr["GrDok"].ToString(); } catch { }
                try { x.roOper = dr.IsNull("RoOper")?null:dr["RoOper"].ToString(); } catch { }
                try { x.syOper = dr.IsNull("SyOper")?null:dr["SyOper"].ToString(); } catch { }
                try { x.grNr = dr.IsNull("GrNr")?null:dr["GrNr"].ToString(); } catch { }
                try { x.oper = dr.IsNull("Oper")?null:dr["Oper"].ToString(); } catch { }
                try { x.dataCzas = dr.IsNull("DataCzas")?(DateTime?)null:DateTime.Parse(dr["DataCzas"].ToString()); } catch { }
                return x;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Scans rows in order and compares Rok and SyDok as text. A null x.rok gives "", which
        /// equals DBNull's text, so it matches a row whose Rok is null. Returns the index of the
        /// first match, or -1; x.syDok must not be null.
        /// </summary>
        public static int SzukajPozWDT(AMSlDok x, DataTable dt)
        {
            if (x != null)
            {
                int i = 0;
                for (; i < dt.Rows.Count && (dt.Rows[i]["Rok"].ToString() != x.rok.ToString() || dt.Rows[i]["SyDok"].ToString() != x.syDok.ToString()); i++);
                if (i != dt.Rows.Count)
                    return i;
                else
                    return -1;
            }
            else
                return -1;
        }
        /// <summary>
        /// Returns the first row whose column text equals wartKolumny, converted to an object. An
        /// unknown column name throws inside the try and yields null, as does a missing value.
        /// </summary>
        public static AMSlDok SzukajPozWDTPoKolumnie(string nazwaKolumny, string wartKolumny, DataTable dt)
        {
            try
            {
                int i = 0;
                for (; i < dt.Rows.Count && dt.Rows[i][nazwaKolumny].ToString() != wartKolumny; i++) ;
                if (i == dt.Rows.Count)
                    return null;
                else
                    return DataRow2AMSlDok(dt.Rows[i]);
            }
            catch
            {
                return null;
            }
        }



        // Implementacja interfejsu IKlasaDziedzinowa
        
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
        /// Without an ORDER BY, when several rows share the year and roOper, which one comes back
        /// is up to the database.
        /// </summary>
        public static AMSlDok DajObiektRoOper(int? rok, string roOper)
        {
            DataTable dt = baza.PolDajDT_DA(@"select rok, syDok, naDok, grDok, roOper, syOper, grNr, oper, dataCzas from AMSlDok where Rok=@0 AND roOper=@1", rok == null ? (object)DBNull.Value : rok, DbType.Int32, rok == null ? 1 : 4, roOper == null ? (object)DBNull.Value : roOper, DbType.AnsiString, roOper == null ? 1 : roOper.Length);
            AMSlDok x = null;
            if (dt.Rows.Count > 0)
                x = DataRow2AMSlDok(dt.Rows[0]);
            return x;
        }

        public static DataSet DajRok(int rok, DataSet ds)
        {
            baza.PolDajDS_DA(@"select * from AMSlDok where rok=@0", "AMSlDok", ds, rok, DbType.Int32,32);
            ds.Tables["AMSlDok"].PrimaryKey = new DataColumn[2] { ds.Tables["AMSlDok"].Columns["Rok"], ds.Tables["AMSlDok"].Columns["SyDok"] };
            return ds;
        }

        /// <summary>
        /// syOper and roOper must be non-null, because their Length is read for the parameter size.
        /// </summary>
        public static bool CzyIstnieje(int rok, string syOper, string roOper)
        {
            return baza.PolDajInt(@"select count(*) from AMSlDok where Rok=@0 AND SyOper=@1 and RoOper=@2", rok, DbType.Int32, 32, syOper, DbType.AnsiString, syOper.Length, roOper, DbType.AnsiString, roOper.Length) > 0;
        }

        /// <summary>
        /// Returns the first row of the year whose SyDok is greater than or equal to the given
        /// text, in SyDok order. With keys "A1" and "B2", passing "B" returns "B2".
        /// </summary>
        public static AMSlDok DajPierwszy(int rok, string syDok)
        {
            DataTable dt = baza.PolDajDT_DA( @"select * from AMSlDok where Rok=@0 AND SyDok>=@1 order by SyDok", rok, DbType.Int32, 32, syDok, DbType.AnsiString, syDok.Length);
            
            AMSlDok x = null;
            if (dt.Rows.Count > 0)
                x = DataRow2AMSlDok(dt.Rows[0]);
            return x;
        }

        /// <summary>
        /// Like the two-argument overload, but restricted to one roOper. A null roOper is sent with
        /// size 1, and SQL equality with null matches no rows, so the result is null.
        /// </summary>
        public static AMSlDok DajPierwszy(int rok, string roOper, string syDok)
        {
             DataTable dt = baza.PolDajDT_DA(
                @"select * from AMSlDok where Rok=@0 AND RoOper=@1 and SyDok>=@2 order by SyDok",
                rok, DbType.Int32, 32,
                roOper, DbType.AnsiString, roOper == null ? 1 : roOper.Length,
                syDok, DbType.AnsiString, syDok.Length);
             AMSlDok x = null;
             if (dt.Rows.Count > 0)
                 x = DataRow2AMSlDok(dt.Rows[0]);
             return x;
        }
    }
}
