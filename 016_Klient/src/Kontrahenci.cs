/*
 * Maps rows of the Kontrahenci table to objects and back, keyed on the pair RdKth and SlKth. The
 * database access object and the permissions object are static and shared, so SetBaza and
 * SetUprawnienia must run before any query or write. Dopisz, Modyfikuj and Usun write the
 * instance's fields, stamping Oper with the current login and DataCzas with the server time.
 * Lookups turn rows into objects through DataRow2Kontrahenci, and two helpers search an already
 * loaded DataTable in memory.
 */
using System;
using System.Linq;
using System.Data;
using Infra.Bezpieczenstwo;
using Infra.Bazy;
using Infra.Standardy;
using Infra.Formy;

namespace Klient
{
    [InitDb]
    [InitUpr]
    public class Kontrahenci : IKlasaDziedzinowa
    {
        public string rdKth;
        public string slKth;
        public string nazwaSkr;
        public string nazwa;
        public string ulica;
        public string miejscowosc;
        public string nIP;
        public string eMail;
        public string oper;
        public Nullable<DateTime> dataCzas;

        /// <summary>
        /// Shared by every instance and static method. It is null until SetBaza runs, so any query
        /// made before then throws a NullReferenceException.
        /// </summary>
        static DostepBd baza;
        /// <summary>
        /// Supplies the Login written to Oper. It must be set before Dopisz, Modyfikuj or Usun, or
        /// reading upr.Login throws.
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

        public Kontrahenci(string rdKth, string slKth, string nazwaSkr, string nazwa, string ulica, string miejscowosc, string nIP, string eMail, string oper, Nullable<DateTime> dataCzas)
        {
            this.rdKth = rdKth;
            this.slKth = slKth;
            this.nazwaSkr = nazwaSkr;
            this.nazwa = nazwa;
            this.ulica = ulica;
            this.miejscowosc = miejscowosc;
            this.nIP = nIP;
            this.eMail = eMail;
            this.oper = oper;
            this.dataCzas = dataCzas;
        }

        public Kontrahenci ()
	    {}

        /// <summary>
        /// Fills the Kontrahenci table of the given DataSet and sets its primary key to RdKth plus
        /// SlKth, so callers can use Rows.Find with both values. The names "RdKth" and "SlKth"
        /// still resolve against the selected rdKth and slKth columns because DataColumnCollection
        /// lookup ignores case.
        /// </summary>
        public static DataSet DajWszystko(DataSet ds)
        {
            baza.PolDajDS_DA("select rdKth, slKth, nazwaSkr, nazwa, ulica, miejscowosc, nIP, eMail, oper, dataCzas from Kontrahenci", "Kontrahenci", ds);
            ds.Tables["Kontrahenci"].PrimaryKey = new DataColumn[] { ds.Tables["Kontrahenci"].Columns["RdKth"], ds.Tables["Kontrahenci"].Columns["SlKth"] };
            return ds;
        }
        
        public static Kontrahenci DajObiekt(string rdKth, string slKth)
        {
            // Each parameter is a value, type and size triplet. A null key is sent as DBNull with
            // size 1; otherwise the size is the string length, so "AB" goes with size 2.
            DataTable dt = baza.PolDajDT_DA("select rdKth, slKth, nazwaSkr, nazwa, ulica, miejscowosc, nIP, eMail, oper, dataCzas from Kontrahenci where RdKth=@0 AND SlKth=@1",
                (object)rdKth ?? DBNull.Value, DbType.AnsiString, rdKth == null ? 1 : rdKth.Length,
                (object)slKth ?? DBNull.Value, DbType.AnsiString, slKth == null ? 1 : slKth.Length);
            Kontrahenci x = null;
            // Only the first row is used, and no matching row gives null.
            if (dt.Rows.Count > 0) x = DataRow2Kontrahenci(dt.Rows[0]);
            return x;
        }
        
        public static bool CzyIstnieje(string rdKth, string slKth)
        {
            // Counts matching rows instead of loading them. The result is true when at least one
            // row has both keys.
            return baza.PolDajInt("select count(*) from Kontrahenci where RdKth=@0 AND SlKth=@1",
                (object)rdKth ?? DBNull.Value, DbType.AnsiString, rdKth == null ? 1 : rdKth.Length,
                (object)slKth ?? DBNull.Value, DbType.AnsiString, slKth == null ? 1 : slKth.Length) > 0;
        }
        
        /// <summary>
        /// Inserts the instance. Oper is taken from upr.Login and DataCzas from the server's
        /// GetDate(), so the object's own oper and dataCzas fields are not written. The method
        /// returns true whenever PolBezW returns.
        /// </summary>
        public bool Dopisz()
        {
            baza.PolBezW("insert into Kontrahenci(RdKth, SlKth, NazwaSkr, Nazwa, Ulica, Miejscowosc, NIP, EMail, Oper, DataCzas) values (@0, @1, @2, @3, @4, @5, @6, @7, @8, GetDate())",
                (object)rdKth ?? DBNull.Value, DbType.AnsiString, rdKth == null ? 1 : rdKth.Length,
                (object)slKth ?? DBNull.Value, DbType.AnsiString, slKth == null ? 1 : slKth.Length,
                (object)nazwaSkr ?? DBNull.Value, DbType.AnsiString, nazwaSkr == null ? 1 : nazwaSkr.Length,
                (object)nazwa ?? DBNull.Value, DbType.AnsiString, nazwa == null ? 1 : nazwa.Length,
                (object)ulica ?? DBNull.Value, DbType.AnsiString, ulica == null ? 1 : ulica.Length,
                (object)miejscowosc ?? DBNull.Value, DbType.AnsiString, miejscowosc == null ? 1 : miejscowosc.Length,
                (object)nIP ?? DBNull.Value, DbType.AnsiString, nIP == null ? 1 : nIP.Length,
                (object)eMail ?? DBNull.Value, DbType.AnsiString, eMail == null ? 1 : eMail.Length,
                upr.Login, DbType.AnsiString, upr.Login.Length);
            return true;
        }
        
        public bool Modyfikuj()
        {
            // The key fields appear twice: @0 and @1 set the columns, and @9 and @10 locate the
            // row. Both pairs come from the same fields, so this rewrites the row with its current
            // key and cannot change the key.
            baza.PolBezW("update Kontrahenci set RdKth=@0, SlKth=@1, NazwaSkr=@2, Nazwa=@3, Ulica=@4, Miejscowosc=@5, NIP=@6, EMail=@7, Oper=@8, DataCzas=GetDate() where RdKth=@9 and SlKth=@10",
                (object)rdKth ?? DBNull.Value, DbType.AnsiString, rdKth == null ? 1 : rdKth.Length,
                (object)slKth ?? DBNull.Value, DbType.AnsiString, slKth == null ? 1 : slKth.Length,
                (object)nazwaSkr ?? DBNull.Value, DbType.AnsiString, nazwaSkr == null ? 1 : nazwaSkr.Length,
                (object)nazwa ?? DBNull.Value, DbType.AnsiString, nazwa == null ? 1 : nazwa.Length,
                (object)ulica ?? DBNull.Value, DbType.AnsiString, ulica == null ? 1 : ulica.Length,
                (object)miejscowosc ?? DBNull.Value, DbType.AnsiString, miejscowosc == null ? 1 : miejscowosc.Length,
                (object)nIP ?? DBNull.Value, DbType.AnsiString, nIP == null ? 1 : nIP.Length,
                (object)eMail ?? DBNull.Value, DbType.AnsiString, eMail == null ? 1 : eMail.Length,
                upr.Login, DbType.AnsiString, upr.Login.Length,
                (object)rdKth ?? DBNull.Value, DbType.AnsiString, rdKth == null ? 1 : rdKth.Length,
                (object)slKth ?? DBNull.Value, DbType.AnsiString, slKth == null ? 1 : slKth.Length);
            return true;
        }

        public bool Usun()
        {
            baza.OtworzPolaczenie();
            // Commit, rollback and closing happen only when wew is true. Otherwise those steps are
            // left to whoever holds the transaction.
            bool wew = baza.OtworzTransakcje();
            // These values change only the object in memory. Modyfikuj sends upr.Login and
            // GetDate() itself, so the stored DataCzas is the server time, not this DateTime.Now.
            oper = upr.Login;
            dataCzas = DateTime.Now;
            try
            {
                Modyfikuj(); // pozostawia slad usuniecia
                baza.PolBezW("delete from Kontrahenci where RdKth=@0 and SlKth=@1 ", (object)rdKth ?? DBNull.Value, DbType.AnsiString, rdKth == null ? 1 : rdKth.Length,
                (object)slKth ?? DBNull.Value, DbType.AnsiString, slKth == null ? 1 : slKth.Length);
                if (wew) { baza.ZamknijTransakcje(true); baza.ZamknijPolaczenie(); }
            }
            catch (Exception ex)
            {
                // The transaction is rolled back only when it was opened here. The exception is
                // then passed on to the caller.
                if (wew) { baza.ZamknijTransakcje(false); baza.ZamknijPolaczenie(); }
                throw ex;
            }
            return true;
        }

        /// <summary>
        /// Builds an object from a row by column name. Each field is read in its own try, so a
        /// missing column or bad value leaves only that field null; the outer catch returns null
        /// for anything else.
        /// </summary>
        public static Kontrahenci DataRow2Kontrahenci(DataRow dr)
        {
            try
            {
                Kontrahenci x = new Kontrahenci();

                try { x.rdKth = dr.IsNull("RdKth") ? null : dr["RdKth"].ToString(); } catch { x.rdKth = null; }
                try { x.slKth = dr.IsNull("SlKth") ? null : dr["SlKth"].ToString(); } catch { x.slKth = null; }
                try { x.nazwaSkr = dr.IsNull("NazwaSkr") ? null : dr["NazwaSkr"].ToString(); } catch { x.nazwaSkr = null; }
                try { x.nazwa = dr.IsNull("Nazwa") ? null : dr["Nazwa"].ToString(); } catch { x.nazwa = null; }
                try { x.ulica = dr.IsNull("Ulica") ? null : dr["Ulica"].ToString(); } catch { x.ulica = null; }
                try { x.miejscowosc = dr.IsNull("Miejscowosc") ? null : dr["Miejscowosc"].ToString(); } catch { x.miejscowosc = null; }
                try { x.nIP = dr.IsNull("NIP") ? null : dr["NIP"].ToString(); } catch { x.nIP = null; }
                try { x.eMail = dr.IsNull("EMail") ? null : dr["EMail"].ToString(); } catch { x.eMail = null; }
                try { x.oper = dr.IsNull("Oper") ? null : dr["Oper"].ToString(); } catch { x.oper = null; }
                // DataCzas is converted through ToString and DateTime.Parse, so it depends on the
                // current culture's date format. A parse failure leaves the field null.
                try { x.dataCzas = dr.IsNull("DataCzas") ? (DateTime?)null : DateTime.Parse(dr["DataCzas"].ToString()); } catch { x.dataCzas = null; }

                return x;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Scans dt from the top for the first row whose RdKth and SlKth text both equal the
        /// object's keys, and returns its index. It returns -1 when x is null or nothing matches.
        /// For example, keys ("A","1") against rows ("B","1"),("A","1") give 1.
        /// </summary>
        public static int SzukajPozWDT(Kontrahenci x, DataTable dt)
        {
            if (x != null)
            {
                int i = 0;
                while (i < dt.Rows.Count && (dt.Rows[i]["RdKth"].ToString() != x.rdKth.ToString() || dt.Rows[i]["SlKth"].ToString() != x.slKth.ToString())) i++;
                if (i != dt.Rows.Count) return i;
                else return -1;
            }
            else return -1;
        }

        /// <summary>
        /// Returns the first row whose named column, compared as text, equals wartKolumny,
        /// converted to an object. It returns null when no row matches or when the column does not
        /// exist, because the catch absorbs that error.
        /// </summary>
        public static Kontrahenci SzukajPozWDTPoKolumnie(string nazwaKolumny, string wartKolumny, DataTable dt)
        {
            try
            {
                int i = 0;
                while (i < dt.Rows.Count && dt.Rows[i][nazwaKolumny].ToString() != wartKolumny) i++;
                if (i == dt.Rows.Count) return null;
                else return DataRow2Kontrahenci(dt.Rows[i]);
            }
            catch { return null; }
        }

        /// <summary>
        /// The interface members return fixed values (null, false and empty strings) whatever klucz
        /// is passed.
        /// </summary>
        public IKlasaDziedzinowa I_PobierzObiekt(string klucz) { return null; }
        public bool I_SprawdzPoprawnosc(string klucz) { return false; }
        public string I_PobierzOpis(string klucz) { return ""; }
        public string I_DajKlucz() { return ""; }
    }
}
