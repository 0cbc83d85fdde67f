/*
 * Maps rows of the KPKOPJezyki table, keyed by nrEwid plus syJezyka, to objects and back through a
 * static DostepBd and Uprawnienia that SetBaza and SetUprawnienia must fill before any query runs.
 * Reads return a DataSet, a DataTable or one object built by DataRow2KPKOPJezyki. Writes pass each
 * value with its DbType and a size, sending DBNull with size 1 for nulls, and stamp Oper from
 * upr.Login and DataCzas from the server clock. Usun updates the row before deleting it, in a
 * transaction it opens itself when it can.
 */
namespace Infra.KP.Dziedzinowa
{
    using System;
    using Infra.Bazy;
    using Infra.GarmeTor.XKP.XKOPEWOS;
    using System.Data;
    using Infra.Formy;
    using Infra.GarmeTor.XKP;
    using Infra.Standardy;
    using Infra.Bezpieczenstwo;

    // klasa generowana automatycznie

    [InitDb]
    [InitUpr]
    public class KPKOPJezyki : IKlasaDziedzinowa
    {
        /// <summary>
        /// together with syJezyka this is the row key used in every where clause and in the primary
        /// key set by DajWszystko.
        /// </summary>
        public Nullable<Int32> nrEwid;

        public string syJezyka;

        public string stopZnajom;

        /// <summary>
        /// oper and dataCzas are filled by reads only; Dopisz and Modyfikuj send upr.Login and
        /// GetDate() instead of these fields.
        /// </summary>
        public string oper;

        public Nullable<DateTime> dataCzas;

        /// <summary>
        /// shared by every instance and static method; until SetBaza runs it is null and any query
        /// throws NullReferenceException.
        /// </summary>
        private static DostepBd baza;

        /// <summary>
        /// only Login is read from it, by the write methods.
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

        // konstruktory
        public KPKOPJezyki(Nullable<Int32> nrEwid, string syJezyka, string stopZnajom, string oper, Nullable<DateTime> dataCzas)
        {
            this.nrEwid = nrEwid;
            this.syJezyka = syJezyka;
            this.stopZnajom = stopZnajom;
            this.oper = oper;
            this.dataCzas = dataCzas;
        }

        public KPKOPJezyki()
        {
        }

        public static DataSet DajWszystko(DataSet ds)
        {
            baza.PolDajDS_DA("select nrEwid, syJezyka, stopZnajom, oper, dataCzas from KPKOPJezyki", "KPKOPJezyki", ds);
            // column lookup by name ignores case, so the lower-case names from the select are
            // found; the two-column key lets Rows.Find locate a row by number and language.
            ds.Tables["KPKOPJezyki"].PrimaryKey = new DataColumn[] { ds.Tables["KPKOPJezyki"].Columns["NrEwid"], ds.Tables["KPKOPJezyki"].Columns["SyJezyka"] };
            return ds;
        }


        public static KPKOPJezyki DajObiekt(Nullable<Int32> nrEwid, string syJezyka)
        {
            // the size argument is 4 for Int32, the string length for AnsiString and 1 for a null,
            // so a three-letter code goes with size 3.
            DataTable dt = baza.PolDajDT_DA("select nrEwid, syJezyka, stopZnajom, oper, dataCzas from KPKOPJezyki where NrEwid=@0 AND SyJezyka=@1", (object)nrEwid ?? DBNull.Value, DbType.Int32, nrEwid == null ? 1 : 4, (object)syJezyka ?? DBNull.Value, DbType.AnsiString, syJezyka == null ? 1 : syJezyka.Length);

            KPKOPJezyki x = null;
            // no matching row gives null; only the first row is converted.
            if (dt.Rows.Count > 0)
                x = DataRow2KPKOPJezyki(dt.Rows[0]);
            return x;
        }

        public static bool CzyIstnieje(Nullable<Int32> nrEwid, string syJezyka)
        {
            // true when the count is at least one.
            int l = baza.PolDajInt("select count(*) from KPKOPJezyki where NrEwid=@0 AND SyJezyka=@1", (object)nrEwid ?? DBNull.Value, DbType.Int32, nrEwid == null ? 1 : 4, (object)syJezyka ?? DBNull.Value, DbType.AnsiString, syJezyka == null ? 1 : syJezyka.Length);
            return l > 0;
        }

        public bool Dopisz()
        {
            // DataCzas comes from GetDate() on the server and Oper from upr.Login, so a null Login
            // throws at Length; the result is true whatever the insert did.
            baza.PolBezW("insert into KPKOPJezyki(NrEwid, SyJezyka, StopZnajom, Oper, DataCzas) values (@0, @1, @2, @3, GetDate())", (object)nrEwid ?? DBNull.Value, DbType.Int32, nrEwid == null ? 1 : 4, (object)syJezyka ?? DBNull.Value, DbType.AnsiString, syJezyka == null ? 1 : syJezyka.Length, (object)stopZnajom ?? DBNull.Value, DbType.AnsiString, stopZnajom == null ? 1 : stopZnajom.Length, upr.Login, DbType.AnsiString, upr.Login.Length);
            return true;
        }

        // modyfikacja rejestracji w bazie
        public bool Modyfikuj()
        {
            // the where clause uses the same nrEwid and syJezyka that are set, so this cannot
            // change the key; Modyfikuj(string) does that.
            baza.PolBezW("update KPKOPJezyki set NrEwid=@0, SyJezyka=@1, StopZnajom=@2, Oper=@3, DataCzas=GetDate() where NrEwid=@4 and SyJezyka=@5", (object)nrEwid ?? DBNull.Value, DbType.Int32, nrEwid == null ? 1 : 4, (object)syJezyka ?? DBNull.Value, DbType.AnsiString, syJezyka == null ? 1 : syJezyka.Length, (object)stopZnajom ?? DBNull.Value, DbType.AnsiString, stopZnajom == null ? 1 : stopZnajom.Length, upr.Login, DbType.AnsiString, upr.Login.Length, (object)nrEwid ?? DBNull.Value, DbType.Int32, nrEwid == null ? 1 : 4, (object)syJezyka ?? DBNull.Value, DbType.AnsiString, syJezyka == null ? 1 : syJezyka.Length);
            return true;
        }

        // usuniecie rejestracji
        public bool Usun()
        {
            baza.OtworzPolaczenie();
            // only when this returned true does the method commit or roll back and close the
            // connection, leaving an outer transaction to its caller.
            bool jestTrans = baza.OtworzTransakcje();
            // these fields are not sent by Modyfikuj, which writes upr.Login and GetDate()
            // directly.
            oper = upr.Login;
            dataCzas = DateTime.Now;
            try
            {
                // najpierw modyfikuje (zeby cos sie zalogowalo)
                Modyfikuj();
                // a potem usuwam
                baza.PolBezW("delete from KPKOPJezyki where NrEwid=@0 and SyJezyka=@1 ", (object)nrEwid ?? DBNull.Value, DbType.Int32, nrEwid == null ? 1 : 4, (object)syJezyka ?? DBNull.Value, DbType.AnsiString, syJezyka == null ? 1 : syJezyka.Length);

                if (jestTrans)
                {
                    baza.ZamknijTransakcje(true);
                    baza.ZamknijPolaczenie();
                }
            }
            catch (Exception e)
            {
                // on any failure the update and delete are rolled back together before the
                // exception is passed on.
                if (jestTrans)
                {
                    baza.ZamknijTransakcje(false);
                    baza.ZamknijPolaczenie();
                }
                throw e;
            }
            return true;
        }

        public static KPKOPJezyki DataRow2KPKOPJezyki(DataRow dr)
        {
            // each field has its own try, so a missing column or bad value leaves just that field
            // null and the rest still load; for example a row without Oper throws inside IsNull,
            // is caught, and oper stays null.
            try
            {
                KPKOPJezyki x = new KPKOPJezyki();
                // konwertuj kolejne pola
                try { x.nrEwid = dr.IsNull("NrEwid") ? (Nullable<Int32>)null : Int32.Parse(dr["NrEwid"].ToString()); }
                catch { }
                try { x.syJezyka = dr.IsNull("SyJezyka") ? null : dr["SyJezyka"].ToString(); }
                catch { }
                try { x.stopZnajom = dr.IsNull("StopZnajom") ? null : dr["StopZnajom"].ToString(); }
                catch { }
                try { x.oper = dr.IsNull("Oper") ? null : dr["Oper"].ToString(); }
                catch { }
                // the value goes through ToString and DateTime.Parse, so it depends on the current
                // culture.
                try { x.dataCzas = dr.IsNull("DataCzas") ? (Nullable<DateTime>)null : DateTime.Parse(dr["DataCzas"].ToString()); }
                catch { }
                return x;
            }
            catch
            {
                // jezeli cos sie nie udalo, to zwróc null, ale nic nie zglaszaj
                return null;
            }
        }

        // szuka pozycji o danych kluczach glownych
        public static int SzukajPozWDT(KPKOPJezyki x, DataTable dt)
        {
            // a null object gives -1; otherwise the scan compares both key cells as text, so
            // nrEwid 5 matches a cell printing "5".
            if (x != null)
            {
                int i = 0;
                while (i < dt.Rows.Count && (dt.Rows[i]["NrEwid"].ToString() != x.nrEwid.ToString() || dt.Rows[i]["SyJezyka"].ToString() != x.syJezyka.ToString()))
                    i++;
                // i reaching Rows.Count means no row matched.
                if (i != dt.Rows.Count) return i;
                return -1;
            }
            return -1;
        }

        // jw. na podstawie podanej kolumny
        public static KPKOPJezyki SzukajPozWDTPoKolumnie(string nazwaKolumny, string wartKolumny, DataTable dt)
        {
            try
            {
                int i = 0;
                // linear scan comparing the cell's text with the given value; the first match is
                // converted.
                while (i < dt.Rows.Count && dt.Rows[i][nazwaKolumny].ToString() != wartKolumny)
                    i++;
                if (i != dt.Rows.Count)
                    return DataRow2KPKOPJezyki(dt.Rows[i]);
                return null;
            }
            catch
            {
                // an unknown column name throws inside the loop and ends up here as null.
                return null;
            }
        }


        // ponizej nieuzywane, pozostalosc po generatorze
        public IKlasaDziedzinowa I_PobierzObiekt(string klucz) { return null; }
        /// <summary>
        /// these interface members return fixed values and touch no data.
        /// </summary>
        public bool I_SprawdzPoprawnosc(string klucz) { return false; }
        public string I_PobierzOpis(string klucz) { return ""; }
        public string I_DajKlucz() { return ""; }

        #region METODY KONTROLEROW
        public static XKOPEWOSDataSet DajWszystkoXKOPEWOSDataSet(XKOPEWOSDataSet ds, Int32 nrEwid)
        {
            // the left joins keep every language row; COALESCE shows the raw code when a
            // dictionary has no matching name, and @1 limits KPSlRozne to one dictionary.
            const string k_komSQL = " SELECT " +
            "       KPJez.NrEwid, KPJez.SyJezyka, KPJez.StopZnajom, KPJez.Oper, KPJez.DataCzas, COALESCE(XJez.Nazwa, KPJez.SyJezyka) XJezykiNazwa, COALESCE(SlRoz.Nazwa, KPJez.StopZnajom) KPSlRozneNazwa" +
            " FROM KPKOPJezyki KPJez" +
            "	LEFT OUTER JOIN XJezyki XJez ON KPJez.SyJezyka = XJez.SyJezyka" +
            "    LEFT OUTER JOIN KPSlRozne SlRoz ON KPJez.StopZnajom = SlRoz.Kod " +
            "        AND SlRoz.SymbSlow = @1" +
            " WHERE KPJez.NrEwid = @0";
            string symbSlow = XKPConst.KPSlRozneSymbSlowJezyki;
            // rows are loaded into the typed table named by ds.KPKOPJezyki, for one nrEwid only.
            baza.PolDajDS_DA(k_komSQL, ds.KPKOPJezyki.TableName, ds, nrEwid, DbType.Int32, 4, symbSlow, DbType.AnsiString, symbSlow.Length);
            return ds;
        }

        public static DataTable DajKPKJEZYKI(Int32 nrewid)
        {
            // returns only the two names, sorted by language name; a code missing from XJezyki
            // gives a null Nazwa.
            return baza.PolDajDT_DA("SELECT t1.Nazwa as Nazwa, t2.Nazwa as Stopien " +
                "FROM KPKOPJezyki AS t LEFT OUTER JOIN XJezyki AS t1 ON t.SyJezyka = t1.SyJezyka " +
                "LEFT OUTER JOIN KPSlRozne AS t2 ON t2.SymbSlow = '106' AND t.StopZnajom = t2.Kod " +
                "WHERE (t.NrEwid = @0) ORDER BY Nazwa", nrewid, DbType.Int32, 4);
        }
        #endregion

        #region ===================== Metody do obslugi slownika: Stopien Znajomosci =================

        public static bool CzyIstniejeStopienZnajomosci(string stopienZnajomosci)
        {
            const string k_komSQL = " SELECT COUNT(*)" +
                                    " FROM KPKOPJezyki" +
                                    " WHERE StopZnajom= @0";

            // true when any row uses the given code; a null argument throws at Length.
            return baza.PolDajInt(k_komSQL, stopienZnajomosci, DbType.AnsiString, stopienZnajomosci.Length) > 0;
        }
        #endregion

        #region IKlasaDziedzinowa Members

        // modyfikacja rejestracji w bazie
        public bool Modyfikuj(string poprzedniSyJezyka)
        {
            // the where clause uses poprzedniSyJezyka, so the row's language code can change while
            // nrEwid stays the same.
            baza.PolBezW("update KPKOPJezyki set NrEwid=@0, SyJezyka=@1, StopZnajom=@2, Oper=@3, DataCzas=GetDate() where NrEwid=@4 and SyJezyka=@5", (object)nrEwid ?? DBNull.Value, DbType.Int32, nrEwid == null ? 1 : 4, (object)syJezyka ?? DBNull.Value, DbType.AnsiString, syJezyka == null ? 1 : syJezyka.Length, (object)stopZnajom ?? DBNull.Value, DbType.AnsiString, stopZnajom == null ? 1 : stopZnajom.Length, upr.Login, DbType.AnsiString, upr.Login.Length, (object)nrEwid ?? DBNull.Value, DbType.Int32, nrEwid == null ? 1 : 4, (object)poprzedniSyJezyka ?? DBNull.Value, DbType.AnsiString, poprzedniSyJezyka == null ? 1 : poprzedniSyJezyka.Length);
            return true;
        }

        #endregion
    }
}
