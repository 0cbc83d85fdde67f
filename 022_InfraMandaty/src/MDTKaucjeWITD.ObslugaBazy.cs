/*
 * Reads and writes rows of table MDTKaucjeWITD through a static DostepBd, and stamps each insert
 * or update with the login from a static Uprawnienia, so SetBaza and SetUprawnienia must run
 * before any other member. Static readers either fill a DataSet table keyed on NumerProtokolu or
 * build one object from a row through DataRow2MDTKaucjeWITD. Instance methods send the object's
 * fields as positional parameters @0, @1 and so on, each given as a value, a DbType and a size.
 * NumerProtokolu is the column every lookup, update and delete filters on.
 */
using System;
using System.Data;
using System.Linq;

using Infra.Bazy;
using Infra.Bezpieczenstwo;
using Infra.Formy;
using Infra.Standardy;

namespace Infra.Mandaty
{
    [InitDb]
    [InitUpr]
    public partial class MDTKaucjeWITD : IKlasaDziedzinowa
    {
        /// <summary>
        /// Shared by all instances and static methods; it stays null until SetBaza is called, and
        /// any query before that throws NullReferenceException.
        /// </summary>
        private static DostepBd baza;
        /// <summary>
        /// Supplies Login for the Oper column on every write, so it must be set, with a non-null
        /// Login, before Dopisz, Modyfikuj or Usun.
        /// </summary>
        private static Uprawnienia upr;

        public static void SetBaza(DostepBd baza1)
        {
            baza = baza1;
        }

        public static void SetUprawnienia(Uprawnienia upr1)
        {
            upr = upr1;
        }

        #region KONSTRUKTORY

        /// <summary>
        /// Copies each argument to its field without checks; oper and dataCzas are kept on the
        /// object, but the writes store the login and server time instead.
        /// </summary>
        public MDTKaucjeWITD(string decyzja, DateTime? dataWplaty, string dokumentWplaty, string wB, string numerProtokolu, decimal? kwota, DateTime? dataPrzeksiegowania, int? dluznik, string uwagi, string oper, DateTime? dataCzas)
        {
            this.decyzja = decyzja;
            this.dataWplaty = dataWplaty;
            this.dokumentWplaty = dokumentWplaty;
            this.wB = wB;
            this.numerProtokolu = numerProtokolu;
            this.kwota = kwota;
            this.dataPrzeksiegowania = dataPrzeksiegowania;
            this.dluznik = dluznik;
            this.uwagi = uwagi;
            this.oper = oper;
            this.dataCzas = dataCzas;
        }

        public MDTKaucjeWITD()
        {

        }
        #endregion

        #region FUNKCJE STATYCZNE

        /// <summary>
        /// Fills a table named MDTKaucjeWITD inside ds and returns the same ds.
        /// </summary>
        public static DataSet DajWszystko(DataSet ds)
        {
            baza.PolDajDS_DA(@"select 
                                    decyzja, 
                                    dataWplaty, 
                                    dokumentWplaty, 
                                    wB, 
                                    numerProtokolu, 
                                    kwota, 
                                    dataPrzeksiegowania, 
                                    dluznik, 
                                    uwagi, 
                                    oper, 
                                    dataCzas 
                                    from MDTKaucjeWITD", "MDTKaucjeWITD", ds);
            // Keying on NumerProtokolu lets callers use Rows.Find, and DataTable throws here if
            // the loaded column holds a duplicate or null; the name finds the lowercase alias
            // because column lookup falls back to a case-insensitive match.
            ds.Tables["MDTKaucjeWITD"].PrimaryKey = new DataColumn[] { ds.Tables["MDTKaucjeWITD"].Columns["NumerProtokolu"] };

            return ds;
        }

        public static MDTKaucjeWITD DajObiekt(string numerProtokolu)
        {
            // A null number is sent as DBNull with size 1, and an equality test against NULL
            // matches no row in SQL, so the method then returns null.
            DataTable dt = baza.PolDajDT_DA(@"select 
                                    decyzja, 
                                    dataWplaty, 
                                    dokumentWplaty, 
                                    wB, 
                                    numerProtokolu, 
                                    kwota, 
                                    dataPrzeksiegowania, 
                                    dluznik, 
                                    uwagi, 
                                    oper, 
                                    dataCzas 
                                    from MDTKaucjeWITD where NumerProtokolu=@0", (object)numerProtokolu ?? DBNull.Value, System.Data.DbType.AnsiString, numerProtokolu == null ? 1 : numerProtokolu.Length);

            MDTKaucjeWITD x = null;
            // With several rows sharing a number, only the first row returned is used.
            if (dt.Rows.Count > 0) x = DataRow2MDTKaucjeWITD(dt.Rows[0]);

            return x;
        }

        public static bool CzyIstnieje(string numerProtokolu)
        {
            // Counts matches instead of loading them, so a duplicated number also gives true.
            return baza.PolDajInt("select count(*) from MDTKaucjeWITD where NumerProtokolu=@0", (object)numerProtokolu ?? DBNull.Value, System.Data.DbType.AnsiString, numerProtokolu == null ? 1 : numerProtokolu.Length) > 0;
        }

        #endregion

        #region FUNKCJE NIESTATYCZNE

        /// <summary>
        /// Returns true whenever the call completes; failures reach the caller only as exceptions.
        /// </summary>
        public bool Dopisz()
        {
            // Parameters come in triples of value, DbType and size: strings send their Length,
            // dates and ints 4, the decimal 5, and a null sends DBNull with size 1. For example,
            // wB "AB" goes as "AB", AnsiString, 2. Oper takes upr.Login and DataCzas takes the
            // server's GetDate(), not the object's oper and dataCzas.
            baza.PolBezW(@"insert into MDTKaucjeWITD(Decyzja, DataWplaty, DokumentWplaty, WB, NumerProtokolu, Kwota, DataPrzeksiegowania, Dluznik, Uwagi, Oper, DataCzas) values (@0, @1, @2, @3, @4, @5, @6, @7, @8, @9, GetDate())",
                                                                    (object)decyzja ?? DBNull.Value, System.Data.DbType.AnsiString, decyzja == null ? 1 : decyzja.Length,
                                                                    dataWplaty == null ? DBNull.Value : (object)dataWplaty, System.Data.DbType.DateTime, dataWplaty == null ? 1 : 4, 
                                                                    (object)dokumentWplaty ?? DBNull.Value, System.Data.DbType.AnsiString, dokumentWplaty == null ? 1 : dokumentWplaty.Length,
                                                                    (object)wB ?? DBNull.Value, System.Data.DbType.AnsiString, wB == null ? 1 : wB.Length,
                                                                    (object)numerProtokolu ?? DBNull.Value, System.Data.DbType.AnsiString, numerProtokolu == null ? 1 : numerProtokolu.Length,
                                                                    new DecimalParameter(kwota == null ? DBNull.Value : (object)kwota, 10, 2), System.Data.DbType.Decimal, 5,
                                                                    dataPrzeksiegowania == null ? DBNull.Value : (object)dataPrzeksiegowania, System.Data.DbType.DateTime, dataPrzeksiegowania == null ? 1 : 4,
                                                                    dluznik == null ? DBNull.Value : (object)dluznik, System.Data.DbType.Int32, dluznik == null ? 1 : 4, 
                                                                    (object)uwagi ?? DBNull.Value, System.Data.DbType.AnsiString, uwagi == null ? 1 : uwagi.Length, 
                                                                    upr.Login, System.Data.DbType.AnsiString, upr.Login.Length);
            return true;
        }

        /// <summary>
        /// Matches the row by the object's current numerProtokolu, so it can't change the key;
        /// Modyfikuj(string) does that.
        /// </summary>
        public bool Modyfikuj() 
        {
            // @4 and @10 carry the same value, so the key column is rewritten with what it already
            // holds; no affected-row count is checked.
            baza.PolBezW(@"update MDTKaucjeWITD set 
                            Decyzja=@0, 
                            DataWplaty=@1, 
                            DokumentWplaty=@2, 
                            WB=@3, 
                            NumerProtokolu=@4, 
                            Kwota=@5, 
                            DataPrzeksiegowania=@6, 
                            Dluznik=@7, 
                            Uwagi=@8, 
                            Oper=@9,
                            DataCzas=GetDate()
                            where NumerProtokolu=@10",
                            (object)decyzja ?? DBNull.Value, System.Data.DbType.AnsiString, decyzja == null ? 1 : decyzja.Length,
                            dataWplaty == null ? DBNull.Value : (object)dataWplaty, System.Data.DbType.DateTime, dataWplaty == null ? 1 : 4,
                            (object)dokumentWplaty ?? DBNull.Value, System.Data.DbType.AnsiString, dokumentWplaty == null ? 1 : dokumentWplaty.Length,
                            (object)wB ?? DBNull.Value, System.Data.DbType.AnsiString, wB == null ? 1 : wB.Length,
                            (object)numerProtokolu ?? DBNull.Value, System.Data.DbType.AnsiString, numerProtokolu == null ? 1 : numerProtokolu.Length,
                            new DecimalParameter(kwota == null ? DBNull.Value : (object)kwota, 10, 2), System.Data.DbType.Decimal, 5,
                            dataPrzeksiegowania == null ? DBNull.Value : (object)dataPrzeksiegowania, System.Data.DbType.DateTime, dataPrzeksiegowania == null ? 1 : 4,
                            dluznik == null ? DBNull.Value : (object)dluznik, System.Data.DbType.Int32, dluznik == null ? 1 : 4, 
                            (object)uwagi ?? DBNull.Value, System.Data.DbType.AnsiString, uwagi == null ? 1 : uwagi.Length, 
                            upr.Login, System.Data.DbType.AnsiString, upr.Login.Length,
                            (object)numerProtokolu ?? DBNull.Value, System.Data.DbType.AnsiString, numerProtokolu == null ? 1 : numerProtokolu.Length);
            return true;
        }

        /// <summary>
        /// Stamps the row with the current login and server time through Modyfikuj and then deletes
        /// it, both inside one transaction.
        /// </summary>
        public bool Usun()
        {
            baza.OtworzPolaczenie();
            // When this returns false, Usun neither commits, rolls back nor closes, leaving the
            // transaction and connection to whoever opened them.
            bool lokalna = baza.OtworzTransakcje();
            // These only bring the in-memory object in line with what Modyfikuj writes; the SQL
            // takes Login and GetDate() directly.
            oper = upr.Login;
            dataCzas = DateTime.Now;
            try
            {
                Modyfikuj();
                baza.PolBezW(@"delete from MDTKaucjeWITD where NumerProtokolu=@0 ",
                            (object)numerProtokolu ?? DBNull.Value, System.Data.DbType.AnsiString, numerProtokolu == null ? 1 : numerProtokolu.Length);

                if (lokalna)
                {
                    baza.ZamknijTransakcje(true);
                    baza.ZamknijPolaczenie();
                }            
            }
            catch (Exception e)
            {
                // Rolls back only a transaction that Usun opened, then passes the exception on to
                // the caller.
                if (lokalna)
                {
                    baza.ZamknijTransakcje(false);
                    baza.ZamknijPolaczenie();
                }

                throw e;
            }

            return true;
        }

        /// <summary>
        /// Builds the object field by field, each in its own try/catch, so a missing column or an
        /// unparsable value leaves just that field at its initializer. For example, a Kwota that
        /// decimal.Parse rejects leaves kwota at 0 while the other fields still load. A null dr
        /// throws inside every inner try, which yields an all-default object rather than null.
        /// </summary>
        public static MDTKaucjeWITD DataRow2MDTKaucjeWITD(DataRow dr)
        {
            try
            {
                MDTKaucjeWITD v = new MDTKaucjeWITD();
                try { v.decyzja = dr.IsNull("Decyzja") ? null : dr["Decyzja"].ToString(); }
                catch { }
                try { v.dataWplaty = dr.IsNull("DataWplaty") ? (DateTime?)null :  DateTime.Parse(dr["DataWplaty"].ToString()); }
                catch { }
                try { v.dokumentWplaty = dr.IsNull("DokumentWplaty") ? null : dr["DokumentWplaty"].ToString(); }
                catch { }
                try { v.wB = dr.IsNull("WB") ? null : dr["WB"].ToString(); }
                catch { }
                try { v.numerProtokolu = dr.IsNull("NumerProtokolu") ? null : dr["NumerProtokolu"].ToString(); }
                catch { }
                try { v.kwota = dr.IsNull("Kwota") ? (decimal?)null :  decimal.Parse(dr["Kwota"].ToString()); }
                catch { }
                try { v.dataPrzeksiegowania = dr.IsNull("DataPrzeksiegowania") ? (DateTime?)null :  DateTime.Parse(dr["DataPrzeksiegowania"].ToString()); }
                catch { }
                try { v.dluznik = dr.IsNull("Dluznik") ? (int?)null :  int.Parse(dr["Dluznik"].ToString()); }
                catch { }
                try { v.uwagi = dr.IsNull("Uwagi") ? null : dr["Uwagi"].ToString(); }
                catch { }
                try { v.oper = dr.IsNull("Oper") ? null : dr["Oper"].ToString(); }
                catch { }
                try { v.dataCzas = dr.IsNull("DataCzas") ? (DateTime?)null :  DateTime.Parse(dr["DataCzas"].ToString()); }
                catch { }
                

                return v;
            }
            catch
            {
                // Reached only if something outside the per-field guards throws.
                return null;
            }
        }

        /// <summary>
        /// Returns the index of the first row whose NumerProtokolu text equals x.numerProtokolu
        /// under ordinal, case-sensitive string comparison, or -1 when x is null or nothing
        /// matches.
        /// </summary>
        public static int SzukajPozWDT(MDTKaucjeWITD x, DataTable dt)
        {
            if (x != null)
            {
                int i = 0;
                // The empty loop body only advances i to a match or to the end, so i equal to
                // Rows.Count means not found; with the match in the second of three rows, i stops
                // at 1.
                for (; i < dt.Rows.Count && dt.Rows[i]["NumerProtokolu"].ToString() != x.numerProtokolu; i++) ;
                if (i != dt.Rows.Count) return i;
                else return -1;
            }
            else return -1;
        }

        /// <summary>
        /// Same scan as SzukajPozWDT, but on any named column and returning the object built from
        /// the matching row; no match, or an unknown column that throws inside the try, gives null.
        /// </summary>
        public static MDTKaucjeWITD SzukajPozWDTPoKolumnie(string nazwaKolumny, string wartKolumny, DataTable dt)
        {
            try
            {
                int i = 0;
                for (; i < dt.Rows.Count && dt.Rows[i][nazwaKolumny].ToString() != wartKolumny; i++) ;
                if (i == dt.Rows.Count) return null;
                return DataRow2MDTKaucjeWITD(dt.Rows[i]);
            }
            catch
            {
                return null;
            }
        }
        #endregion

        #region IKlasaDziedzinowa Members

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




        /// <summary>
        /// Adds the debtor's NzSkr as DluznikNazwa through a left outer join, so rows without a
        /// debtor, or with an unmatched one, stay in with DluznikNazwa null.
        /// </summary>
        public static DataSet DajWszystkoDluznikOpis(DataSet ds, MDTDluznicyWITD dl)
        {
            // With dl null no filter is appended; otherwise dl.symbol is written into the SQL
            // text, so for symbol 12 the tail reads "where dluznik is null or dluznik=12".
            baza.PolDajDS_DA(@"select 
                                k.decyzja, 
                                k.dataWplaty, 
                                k.dokumentWplaty, 
                                k.WB, 
                                k.numerProtokolu, 
                                k.kwota, 
                                k.dataPrzeksiegowania, 
                                k.dluznik, 
                                d.NzSkr DluznikNazwa, 
                                k.Uwagi, 
                                k.oper, 
                                k.dataCzas 
                                from MDTKaucjeWITD k left outer join GetMDTDluznicyWITD d on k.Dluznik=d.Symbol " + (dl == null ? "" : "where dluznik is null or dluznik=" + dl.symbol.ToString()), "MDTKaucjeWITD", ds);
            // Same key as DajWszystko, so either table can be searched with Rows.Find on
            // NumerProtokolu.
            ds.Tables["MDTKaucjeWITD"].PrimaryKey = new DataColumn[] { ds.Tables["MDTKaucjeWITD"].Columns["NumerProtokolu"] };

            return ds;
        }







        public bool Modyfikuj(string staryNumerProtokolu)
        {
            baza.PolBezW(@"update MDTKaucjeWITD set 
                            Decyzja=@0, 
                            DataWplaty=@1, 
                            DokumentWplaty=@2, 
                            WB=@3, 
                            NumerProtokolu=@4, 
                            Kwota=@5, 
                            DataPrzeksiegowania=@6, 
                            Dluznik=@7, 
                            Uwagi=@8, 
                            Oper=@9,
                            DataCzas=GetDate()
                            where NumerProtokolu=@10",
                            (object)decyzja ?? DBNull.Value, System.Data.DbType.AnsiString, decyzja == null ? 1 : decyzja.Length,
                            dataWplaty == null ? DBNull.Value : (object)dataWplaty, System.Data.DbType.DateTime, dataWplaty == null ? 1 : 4,
                            (object)dokumentWplaty ?? DBNull.Value, System.Data.DbType.AnsiString, dokumentWplaty == null ? 1 : dokumentWplaty.Length,
                            (object)wB ?? DBNull.Value, System.Data.DbType.AnsiString, wB == null ? 1 : wB.Length,
                            (object)numerProtokolu ?? DBNull.Value, System.Data.DbType.AnsiString, numerProtokolu == null ? 1 : numerProtokolu.Length,
                            new DecimalParameter(kwota == null ? DBNull.Value : (object)kwota, 10, 2), System.Data.DbType.Decimal, 5,
                            dataPrzeksiegowania == null ? DBNull.Value : (object)dataPrzeksiegowania, System.Data.DbType.DateTime, dataPrzeksiegowania == null ? 1 : 4,
                            dluznik == null ? DBNull.Value : (object)dluznik, System.Data.DbType.Int32, dluznik == null ? 1 : 4, 
                            (object)uwagi ?? DBNull.Value, System.Data.DbType.AnsiString, uwagi == null ? 1 : uwagi.Length, 
                            upr.Login, System.Data.DbType.AnsiString, upr.Login.Length,
                            (object)staryNumerProtokolu ?? DBNull.Value, System.Data.DbType.AnsiString, staryNumerProtokolu == null ? 1 : staryNumerProtokolu.Length);
            return true;
        }
    }
}
