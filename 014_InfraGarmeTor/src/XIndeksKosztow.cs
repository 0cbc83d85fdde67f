/*
 * Maps one row of the XIndeksKosztow table to an object, and reads, inserts, updates and deletes
 * such rows through static database and permissions objects. SetBaza and SetUprawnienia must set
 * those objects before any database method runs. Rows are keyed by IndeksK.
 * TworzNowyJezeliNieIstnieje and the four-string DajObiekt find a row by its four text columns and
 * insert one with the next free key when none matches. DataRow2XIndeksKosztow turns any fetched
 * row into an object, and the two SzukajPozWDT methods search rows already loaded in a DataTable.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.OleDb;
using Infra.Korzen;
using Infra.Standardy;
using Infra.Bazy;
using Infra.Bezpieczenstwo;
using Infra.RTypy;
using Infra.Formy;
using Infra.Narzedzia;
using Infra.Wydruki;

namespace Infra.GarmeTor
{
    [InitDb]//@TYLKO_WINDOWS
    [InitUpr]//@TYLKO_WINDOWS
    public class XIndeksKosztow : IKlasaDziedzinowa
    {
        //pola publiczne
        
        public Int32? okresO;
        public Int32? indeksK;
        public String oper;
        public DateTime? dataCzas;

        /// <summary>
        /// Shared by every instance and null until SetBaza is called, so each query method depends
        /// on that call coming first.
        /// </summary>
        private static DostepBd baza;//@TYLKO_WINDOWS
        /// <summary>
        /// Supplies Login, which the write methods store in the Oper column.
        /// </summary>
        private static Uprawnienia upr;//@TYLKO_WINDOWS
        public static void SetBaza(DostepBd baza1)//@TYLKO_WINDOWS
        {
            baza = baza1;//@TYLKO_WINDOWS
        }//@TYLKO_WINDOWS
        public static void SetUprawnienia(Uprawnienia upr1)//@TYLKO_WINDOWS
        {
            upr = upr1;//@TYLKO_WINDOWS
        }//@TYLKO_WINDOWS


        /// <summary>
        /// The text fields start as empty strings, so an object from the default constructor never
        /// holds null here.
        /// </summary>
        public String syZak = "";
        public String syStan = "";
        public String kontoKosztow = "";
        public String syZlec = "";
        //konstruktory i metody
        public XIndeksKosztow()
        {
        }

        public static DataSet DajWszystko(DataSet ds)//@TYLKO_WINDOWS
        {//@TYLKO_WINDOWS
            baza.PolDajDS_DA
                ("select " +
                "okresO, indeksK, syZak, syStan, kontoKosztow, syZlec, oper, dataCzas " +
                "from XIndeksKosztow"
                , "XIndeksKosztow", ds);//@TYLKO_WINDOWS
            // Setting IndeksK as the primary key lets callers find rows of the filled table by
            // key. The column lookup ignores case, so it also matches the lowercase name in the
            // select.
            ds.Tables["XIndeksKosztow"].PrimaryKey =//@TYLKO_WINDOWS
                new DataColumn[] { ds.Tables["XIndeksKosztow"].Columns["IndeksK"] };//@TYLKO_WINDOWS
            return ds;//@TYLKO_WINDOWS
        }//@TYLKO_WINDOWS

        public static XIndeksKosztow DajObiekt(Int32? indeksK)//@TYLKO_WINDOWS
        {//@TYLKO_WINDOWS
            // Each query argument comes as a value, type and size triple, bound to @0, @1 and so
            // on in order. A null key is sent as DBNull with size 1; otherwise it is sent as a
            // 4-byte Int32.
            DataTable dt = baza.PolDajDT_DA
                ("select " +
                "okresO, indeksK, syZak, syStan, kontoKosztow, syZlec, oper, dataCzas " +
                "from XIndeksKosztow "
                + "where "
                + "IndeksK=@0"
                , !indeksK.HasValue ? DBNull.Value : (object)indeksK, DbType.Int32, !indeksK.HasValue ? 1 : 4);//@TYLKO_WINDOWS

            XIndeksKosztow o = null;//@TYLKO_WINDOWS
            // Only the first row is used, and no match gives null.
            if (dt.Rows.Count > 0)//@TYLKO_WINDOWS
            {//@TYLKO_WINDOWS
                o = DataRow2XIndeksKosztow(dt.Rows[0]);//@TYLKO_WINDOWS
            }//@TYLKO_WINDOWS
            return o;//@TYLKO_WINDOWS
        }//@TYLKO_WINDOWS

        public static bool CzyIstnieje(Int32? indeksK)//@TYLKO_WINDOWS
        {//@TYLKO_WINDOWS
            return baza.PolDajInt
                ("select count(*) from XIndeksKosztow "
                + "where "
                + "IndeksK=@0"
                , !indeksK.HasValue ? DBNull.Value : (object)indeksK, DbType.Int32, !indeksK.HasValue ? 1 : 4) > 0;//@TYLKO_WINDOWS
        }//@TYLKO_WINDOWS

        //@TYLKO_WINDOWS
        public Boolean Usun()
        {//@TYLKO_WINDOWS
            baza.OtworzPolaczenie();//@TYLKO_WINDOWS
            // wTrans tells whether this call opened the transaction. Only then does Usun commit or
            // roll back and close the connection, leaving an outer transaction to its owner.
            Boolean wTrans = baza.OtworzTransakcje();//@TYLKO_WINDOWS
            this.oper = upr.Login;//@TYLKO_WINDOWS
            this.dataCzas = DateTime.Now;//@TYLKO_WINDOWS
            try
            {//@TYLKO_WINDOWS
                // Modyfikuj runs first inside the same transaction, writing the current Login and
                // the server time to the row just before the row is deleted.
                Modyfikuj();//@TYLKO_WINDOWS
                baza.PolBezW("delete from XIndeksKosztow " +//@TYLKO_WINDOWS
                "where IndeksK=@0 ",//@TYLKO_WINDOWS
                         !this.indeksK.HasValue ? DBNull.Value : (object)this.indeksK, DbType.Int32, !this.indeksK.HasValue ? 1 : 4//@TYLKO_WINDOWS
                 );//@TYLKO_WINDOWS
                if (wTrans) { baza.ZamknijTransakcje(true); baza.ZamknijPolaczenie(); }//@TYLKO_WINDOWS

            }//@TYLKO_WINDOWS
            catch (Exception ex)//@TYLKO_WINDOWS
            {//@TYLKO_WINDOWS
                // On failure the transaction opened here is rolled back and the exception is
                // passed on, so Usun returns true only when both statements succeed.
                if (wTrans) { baza.ZamknijTransakcje(false); baza.ZamknijPolaczenie(); }//@TYLKO_WINDOWS

                throw ex;//@TYLKO_WINDOWS
            }//@TYLKO_WINDOWS
            return true;//@TYLKO_WINDOWS
        }


        public static int SzukajPozWDT(XIndeksKosztow x, DataTable dt)
        {
            if (x != null)
            {
                int i = 0;
                // Keys are compared as strings, so a row whose IndeksK is 7 matches an x.indeksK
                // of 7. A null x.indeksK gives an empty string, which also matches a row whose
                // IndeksK is DBNull.
                while (i < dt.Rows.Count && dt.Rows[i]["IndeksK"].ToString() != x.indeksK.ToString())
                    i++;
                // Reaching the end without a match is reported as -1, the same result as for a
                // null x.
                if (i != dt.Rows.Count) return i;
                return -1;
            }
            return -1;
        }

        public static XIndeksKosztow SzukajPozWDTPoKolumnie(string nazwaKolumny,
            string wartKolumny, DataTable dt)
        {
            try
            {
                int i = 0;
                while (i < dt.Rows.Count &&
                dt.Rows[i][nazwaKolumny].ToString() != wartKolumny)
                    i++;
                // Null means no row matched. A missing column or any other failure in the scan is
                // also turned into null by the catch.
                if (i == dt.Rows.Count) return null;

                return DataRow2XIndeksKosztow(dt.Rows[i]);
            }
            catch { return null; }
        }

        #region IKlasaDziedzinowa Members

        /// <summary>
        /// The interface members ignore klucz and return null, false or an empty string.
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

        #region Konstruktor XIndeksKosztow

        public XIndeksKosztow(Int32? okresO, Int32? indeksK, String syZak, String syStan, String kontoKosztow, String syZlec, String oper, DateTime? dataCzas)
        {
            this.okresO = okresO;
            this.indeksK = indeksK;
            // Null strings become empty here, while oper and dataCzas keep null. This matches what
            // DataRow2XIndeksKosztow produces for null columns.
            if (syZak != null) this.syZak = syZak; else this.syZak = "";
            if (syStan != null) this.syStan = syStan; else this.syStan = "";
            if (kontoKosztow != null) this.kontoKosztow = kontoKosztow; else this.kontoKosztow = "";
            if (syZlec != null) this.syZlec = syZlec; else this.syZlec = "";
            this.oper = oper;
            this.dataCzas = dataCzas;
        }
        #endregion

        #region Zapis danych

        public Boolean Dopisz()//@TYLKO_WINDOWS
        {//@TYLKO_WINDOWS
            // Oper and DataCzas are not taken from the object: the current Login and the server's
            // GetDate() are stored instead. okresO is sent as Int16 with size 2, and a null string
            // is sent as an empty string with size 1.
            baza.PolBezW//@TYLKO_WINDOWS
                ("insert into XIndeksKosztow(" +//@TYLKO_WINDOWS
                "OkresO, IndeksK, SyZak, SyStan, KontoKosztow, SyZlec, Oper, DataCzas) " +//@TYLKO_WINDOWS
                "values (@0, @1, @2, @3, @4, @5, @6, GetDate())",//@TYLKO_WINDOWS
                !this.okresO.HasValue ? DBNull.Value : (object)this.okresO, DbType.Int16, !this.okresO.HasValue ? 1 : 2,//@TYLKO_WINDOWS
                !this.indeksK.HasValue ? DBNull.Value : (object)this.indeksK, DbType.Int32, !this.indeksK.HasValue ? 1 : 4,//@TYLKO_WINDOWS
                this.syZak == null ? "" : this.syZak, DbType.AnsiString, this.syZak == null ? 1 : this.syZak.Length,//@TYLKO_WINDOWS
                this.syStan == null ? "" : this.syStan, DbType.AnsiString, this.syStan == null ? 1 : this.syStan.Length,//@TYLKO_WINDOWS
                this.kontoKosztow == null ? "" : this.kontoKosztow, DbType.AnsiString, this.kontoKosztow == null ? 1 : this.kontoKosztow.Length,//@TYLKO_WINDOWS
                this.syZlec == null ? "" : this.syZlec, DbType.AnsiString, this.syZlec == null ? 1 : this.syZlec.Length,//@TYLKO_WINDOWS
                upr.Login, DbType.AnsiString, upr.Login.Length//@TYLKO_WINDOWS
                );//@TYLKO_WINDOWS
            return true;//@TYLKO_WINDOWS
        }//@TYLKO_WINDOWS


        public Boolean Modyfikuj()//@TYLKO_WINDOWS
        {//@TYLKO_WINDOWS
            // IndeksK is set from @1 and matched by @7 with the same value, so the row keeps its
            // key. The object's oper and dataCzas are again replaced by Login and the server time.
            baza.PolBezW//@TYLKO_WINDOWS
                ("update XIndeksKosztow set " +//@TYLKO_WINDOWS
                "OkresO=@0, IndeksK=@1, SyZak=@2, SyStan=@3, KontoKosztow=@4, SyZlec=@5, Oper=@6, DataCzas=GetDate() " +//@TYLKO_WINDOWS
                "where IndeksK=@7",//@TYLKO_WINDOWS
                !this.okresO.HasValue ? DBNull.Value : (object)this.okresO, DbType.Int16, !this.okresO.HasValue ? 1 : 2,//@TYLKO_WINDOWS
                !this.indeksK.HasValue ? DBNull.Value : (object)this.indeksK, DbType.Int32, !this.indeksK.HasValue ? 1 : 4,//@TYLKO_WINDOWS
                this.syZak == null ? "" : this.syZak, DbType.AnsiString, this.syZak == null ? 1 : this.syZak.Length,//@TYLKO_WINDOWS
                this.syStan == null ? "" : this.syStan, DbType.AnsiString, this.syStan == null ? 1 : this.syStan.Length,//@TYLKO_WINDOWS
                this.kontoKosztow == null ? "" : this.kontoKosztow, DbType.AnsiString, this.kontoKosztow == null ? 1 : this.kontoKosztow.Length,//@TYLKO_WINDOWS
                this.syZlec == null ? "" : this.syZlec, DbType.AnsiString, this.syZlec == null ? 1 : this.syZlec.Length,//@TYLKO_WINDOWS
                upr.Login, DbType.AnsiString, upr.Login.Length,//@TYLKO_WINDOWS
                !this.indeksK.HasValue ? DBNull.Value : (object)this.indeksK, DbType.Int32, !this.indeksK.HasValue ? 1 : 4//@TYLKO_WINDOWS
                );//@TYLKO_WINDOWS
            return true;//@TYLKO_WINDOWS
        }//@TYLKO_WINDOWS

        #endregion

        #region Utilities

        public static XIndeksKosztow DataRow2XIndeksKosztow(DataRow dr)
        {
            try
            {
                XIndeksKosztow o = new XIndeksKosztow();
                // Each column is read in its own try block, so a missing column or an unparsable
                // value leaves that field at its default and the remaining fields are still
                // filled. That default is null, or an empty string for the four text fields.
                try { o.okresO = (!dr.IsNull("OkresO")) ? Int32.Parse(dr["OkresO"].ToString()) : (Int32?)null; }
                catch { }
                try { o.indeksK = (!dr.IsNull("IndeksK")) ? Int32.Parse(dr["IndeksK"].ToString()) : (Int32?)null; }
                catch { }
                try { o.syZak = dr.IsNull("SyZak") ? "" : dr["SyZak"].ToString(); }
                catch { }
                try { o.syStan = dr.IsNull("SyStan") ? "" : dr["SyStan"].ToString(); }
                catch { }
                try { o.kontoKosztow = dr.IsNull("KontoKosztow") ? "" : dr["KontoKosztow"].ToString(); }
                catch { }
                try { o.syZlec = dr.IsNull("SyZlec") ? "" : dr["SyZlec"].ToString(); }
                catch { }
                // Unlike the other text columns, a null Oper stays null.
                try { o.oper = dr.IsNull("Oper") ? null : dr["Oper"].ToString(); }
                catch { }
                // The date goes through its string form, so DateTime.Parse relies on the current
                // culture reading back what ToString wrote.
                try { o.dataCzas = (!dr.IsNull("DataCzas")) ? DateTime.Parse(dr["DataCzas"].ToString()) : (DateTime?)null; }
                catch { }
                return o;
            }
            catch { return null; }
        }

        //@TYLKO_WINDOWS
        public static XIndeksKosztow DajObiekt(string syZak, string syStan, string kontoKosztow,
                                                string syZlec)
        {
            // Delegates to TworzNowyJezeliNieIstnieje, so this lookup inserts a new row when none
            // matches.
            return TworzNowyJezeliNieIstnieje(syZak, syStan, kontoKosztow, syZlec);
        }

        private static XIndeksKosztow DajObiektWew(string syZak, string syStan, string kontoKosztow,
                                                string syZlec)//@TYLKO_WINDOWS
        {//@TYLKO_WINDOWS
            // COALESCE makes a NULL column equal to an empty string, and null arguments are sent
            // as empty strings, so null and empty inputs find the same row. Only the first
            // matching row is used.
            DataTable dt = baza.PolDajDT_DA
                (
                "SELECT okresO, indeksK, syZak, syStan, kontoKosztow, syZlec, oper, dataCzas " +
                "FROM XIndeksKosztow " +
                "WHERE " +
                "COALESCE(SyZak, '')=@0 AND COALESCE(SyStan, '')=@1 AND " +
                "COALESCE(KontoKosztow, '')=@2 AND COALESCE(SyZlec, '')=@3",
                
                syZak == null ? "" : syZak, DbType.AnsiString, syZak == null ? 1 : syZak.Length,
                syStan == null ? "" : syStan, DbType.AnsiString, syStan == null ? 1 : syStan.Length,
                kontoKosztow == null ? "" : kontoKosztow, DbType.AnsiString, kontoKosztow == null ? 1 : kontoKosztow.Length,
                syZlec == null ? "" : syZlec, DbType.AnsiString, syZlec == null ? 1 : syZlec.Length);

            XIndeksKosztow o = null;//@TYLKO_WINDOWS
            if (dt.Rows.Count > 0)//@TYLKO_WINDOWS
            {//@TYLKO_WINDOWS
                o = DataRow2XIndeksKosztow(dt.Rows[0]);//@TYLKO_WINDOWS
            }//@TYLKO_WINDOWS
            return o;//@TYLKO_WINDOWS
        }//@TYLKO_WINDOWS

        //@TYLKO_WINDOWS
        public static XIndeksKosztow TworzNowyJezeliNieIstnieje(string syZak, string syStan, 
            string kontoKosztow, string syZlec)
        {
            XIndeksKosztow o = DajObiektWew(syZak, syStan, kontoKosztow, syZlec);
            // An existing row is returned as it is, and nothing is written.
            if (o != null) return o;

            // The period comes from CntrlXOkresy.okresFirmy when one is set, and is 0 otherwise.
            int okresO = 0;
            if (CntrlXOkresy.okresFirmy != null)
                okresO = CntrlXOkresy.okresFirmy.okresO;

            int indeksK = -1;
            try
            {
                // The new key is one above the largest present, so a maximum of 41 gives 42. If
                // the query throws, indeksK stays -1.
                indeksK = baza.PolDajInt("select max(IndeksK) from XIndeksKosztow") + 1;
            }
            catch { }
            // Any key below 1 is raised to 1, whether it comes from a failed query or from a
            // maximum of 0 or less.
            if (indeksK < 1)
                indeksK = 1;
            // The returned object holds the client's DateTime.Now, while Dopisz stores the
            // server's GetDate() in DataCzas.
            o = new XIndeksKosztow((Int32?)okresO, (Int32?)indeksK,
                syZak, syStan, kontoKosztow, syZlec,
                upr.Login, DateTime.Now);
            o.Dopisz();
            return o;
        }

        #endregion
    }
}
