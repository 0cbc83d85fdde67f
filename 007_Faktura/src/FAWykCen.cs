/*
 * Maps rows of the FAWykCen table to objects and back, with static reads (the whole table into a
 * DataSet, one row by key, an existence check) and instance writes (insert, update, delete). All
 * database work goes through the static baza, and inserts and updates take Oper from the static
 * upr's Login, so SetBaza and SetUprawnienia must be called before any other member. Query rows
 * become objects through DataRow2FAWykCen, which the key lookup and the column search share.
 * Deletion runs the update and then the delete, and commits or rolls back only if OtworzTransakcje
 * returned true.
 */
using System;
using System.Data;

namespace Faktura
{
    /// <summary>
    /// Each public field mirrors one column of FAWykCen; kodCennika, nazwa and maxUpust are written
    /// to the database as DBNull when they are null.
    /// </summary>
    [Infra.Formy.InitDb]
    [Infra.Formy.InitUpr]
    public class FAWykCen : Infra.Standardy.IKlasaDziedzinowa
    {
        public string kodCennika;

        public string nazwa;

        public decimal? maxUpust;

        /// <summary>
        /// oper and dataCzas are filled only when a row is read back; Dopisz and Modyfikuj do not
        /// send them, and use upr.Login and the server's GetDate() instead.
        /// </summary>
        public string oper;

        public DateTime? dataCzas;

        /// <summary>
        /// Shared by every instance and static method, and set through SetBaza and SetUprawnienia.
        /// </summary>
        private static Infra.Bazy.DostepBd baza;
        private static Infra.Bezpieczenstwo.Uprawnienia upr;

        public static void SetBaza(Infra.Bazy.DostepBd baza1) { baza = baza1; }

        public static void SetUprawnienia(Infra.Bezpieczenstwo.Uprawnienia upr1) { upr = upr1; }

        #region Warstwa dostępu do danych
        public FAWykCen(
            string kodCennika,
            string nazwa,
            decimal? maxUpust,
            string oper,
            DateTime? dataCzas)
        {
            this.kodCennika = kodCennika;
            this.nazwa = nazwa;
            this.maxUpust = maxUpust;
            this.oper = oper;
            this.dataCzas = dataCzas;
        }
        public FAWykCen()
        {
        }

        //////<summary>
        ////// Pobiera dataset z danymi do pól FAWykCen
        //////</summary>
        public static DataSet DajWszystko(DataSet ds)
        {
            // After the helper loads rows into the table named FAWykCen of ds, KodCennika becomes
            // its primary key, so rows can be found with Rows.Find; the column lookup is
            // case-insensitive, so it matches the selected kodCennika.
            baza.PolDajDS_DA(@"select kodCennika, nazwa, maxUpust, oper, dataCzas from FAWykCen", "FAWykCen", ds);
            ds.Tables["FAWykCen"].PrimaryKey =
                new DataColumn[] { ds.Tables["FAWykCen"].Columns["KodCennika"] };
            return ds;
        }

        //////<summary>
        ////// Pobiera obiekt FAWykCen
        //////</summary>
        public static FAWykCen DajObiekt(string kodCennika)
        {
            // A null key is sent as DBNull with size 1; otherwise the size is the key's length,
            // e.g. "AB" gives 2. Every string parameter here follows the same pattern. Only the
            // first row found is used, and null is returned when none match.
            DataTable dt = baza.PolDajDT_DA
                          (@"select kodCennika, nazwa, maxUpust, oper, dataCzas from FAWykCen where KodCennika=@0",
                              kodCennika == null ? (object)System.DBNull.Value : kodCennika, System.Data.DbType.AnsiString,
                              kodCennika == null ? 1 : kodCennika.Length);

            FAWykCen obiekt1 = null;
            if (dt.Rows.Count > 0) obiekt1 = DataRow2FAWykCen(dt.Rows[0]);
            return obiekt1;
        }

        //////<summary>
        ////// Sprawdza czy istnieje obiekt
        //////</summary>
        public static bool CzyIstnieje(string kodCennika)
        {
            // True when count(*) for the key is at least 1.
            int res = baza.PolDajInt(@"select count(*) from FAWykCen where KodCennika=@0",
                                     kodCennika == null ? (object)System.DBNull.Value : kodCennika, System.Data.DbType.AnsiString,
                                     kodCennika == null ? 1 : kodCennika.Length);
            return res > 0;
        }

        //////<summary>
        ////// Dopisz
        //////</summary>
        public bool Dopisz()
        {
            // Oper comes from upr.Login and DataCzas from the server clock, so those two fields
            // are not sent. maxUpust goes wrapped in Infra.Bazy.Paczka as a Decimal. The method
            // returns true whenever PolBezW returns, and failures come out as exceptions.
            baza.PolBezW(@"insert into FAWykCen(KodCennika, Nazwa, MaxUpust, Oper, DataCzas) values (@0, @1, @2, @3, GetDate())",
                         kodCennika == null ? (object)System.DBNull.Value : kodCennika, System.Data.DbType.AnsiString,
                         kodCennika == null ? 1 : kodCennika.Length,
                         nazwa == null ? (object)System.DBNull.Value : nazwa, System.Data.DbType.AnsiString,
                         nazwa == null ? 1 : nazwa.Length,
                         new Infra.Bazy.Paczka(maxUpust == null ? (object)System.DBNull.Value : maxUpust, 4, 1), System.Data.DbType.Decimal, 5,
                         upr.Login, System.Data.DbType.AnsiString, upr.Login.Length); return true;
        }

        //////<summary>
        ////// Modyfikuj
        //////</summary>
        public bool Modyfikuj()
        {
            // The SET value @0 and the WHERE key @4 both come from the same kodCennika. This can
            // change Nazwa and MaxUpust of an existing row, but it cannot move the row to a new
            // key.
            baza.PolBezW(@"update FAWykCen set KodCennika=@0, Nazwa=@1, MaxUpust=@2, Oper=@3, DataCzas=GetDate() where KodCennika=@4",
                         kodCennika == null ? (object)System.DBNull.Value : kodCennika, System.Data.DbType.AnsiString,
                         kodCennika == null ? 1 : kodCennika.Length,
                         nazwa == null ? (object)System.DBNull.Value : nazwa, System.Data.DbType.AnsiString,
                         nazwa == null ? 1 : nazwa.Length,
                         new Infra.Bazy.Paczka(maxUpust == null ? (object)System.DBNull.Value : maxUpust, 4, 1), System.Data.DbType.Decimal, 5,
                         upr.Login, System.Data.DbType.AnsiString, upr.Login.Length,
                         kodCennika == null ? (object)System.DBNull.Value : kodCennika, System.Data.DbType.AnsiString,
                         kodCennika == null ? 1 : kodCennika.Length); return true;
        }

        //////<summary>
        ////// Usuwanie
        //////</summary>
        public bool Usun()
        {
            baza.OtworzPolaczenie();
            // When trans is false, this method neither commits, rolls back nor closes anything.
            bool trans = baza.OtworzTransakcje();

            // These lines set only the object's own fields; Modyfikuj sends upr.Login and
            // GetDate() itself.
            oper = upr.Login;
            dataCzas = DateTime.Now;

            try
            {
                // The row is first updated, which stamps Oper and DataCzas, and then deleted. When
                // trans is true both run in one transaction, so a failed delete also rolls back
                // the update.
                Modyfikuj();
                baza.PolBezW(@"delete from FAWykCen where KodCennika=@0 ",
                             kodCennika == null ? (object)System.DBNull.Value : kodCennika, System.Data.DbType.AnsiString,
                             kodCennika == null ? 1 : kodCennika.Length);

                if (trans)
                {
                    baza.ZamknijTransakcje(true);
                    baza.ZamknijPolaczenie();
                }
            }
            catch (Exception e1)
            {
                // On failure, the code rolls back when trans is true and then rethrows, so Usun
                // never returns false.
                if (trans)
                {
                    baza.ZamknijTransakcje(false);
                    baza.ZamknijPolaczenie();
                }

                throw e1;
            }
            
            return true;
        }
        #endregion

        /// <summary>
        /// Each column is read in its own try, so a missing column, or a value that Decimal.Parse
        /// or DateTime.Parse rejects, leaves only that field null. The outer catch returns null for
        /// anything else.
        /// </summary>
        public static FAWykCen DataRow2FAWykCen(DataRow dr)
        {
            try
            {
                FAWykCen obiekt1 = new FAWykCen();
                try { obiekt1.kodCennika = dr.IsNull("KodCennika") ? null : (dr["KodCennika"].ToString()); }
                catch { /* niech będzie null */ }
                try { obiekt1.nazwa = dr.IsNull("Nazwa") ? null : (dr["Nazwa"].ToString()); }
                catch { /* niech będzie null */ }
                try { obiekt1.maxUpust = dr.IsNull("MaxUpust") ? null : (Decimal?)(Decimal.Parse(dr["MaxUpust"].ToString())); }
                catch { /* niech będzie null */ }
                try { obiekt1.oper = dr.IsNull("Oper") ? null : (dr["Oper"].ToString()); }
                catch { /* niech będzie null */ }
                try { obiekt1.dataCzas = dr.IsNull("DataCzas") ? null : (DateTime?)(DateTime.Parse(dr["DataCzas"].ToString())); }
                catch { /* niech będzie null */ }
                return obiekt1;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Linear scan comparing KodCennika as text with x.kodCennika. It returns the first
        /// matching row index, or -1 when x is null or nothing matches.
        /// </summary>
        public static int SzukajPozWDT(FAWykCen x, DataTable dt)
        {
            if (x != null)
            {
                int i = 0;
                while (i < dt.Rows.Count &&
                    !(dt.Rows[i]["KodCennika"].ToString() == x.kodCennika.ToString())) i++;
                if (i != dt.Rows.Count) return i;
            }
            return -1;
        }

        /// <summary>
        /// Returns the first row whose named column, as text, equals wartKolumny, converted by
        /// DataRow2FAWykCen. It returns null when nothing matches or the lookup throws, e.g. for an
        /// unknown column name.
        /// </summary>
        public static FAWykCen SzukajPozWDTPoKolumnie(string nazwaKolumny, string wartKolumny, DataTable dt)
        {
            try
            {
                int i = 0;
                while (i < dt.Rows.Count && !(dt.Rows[i][nazwaKolumny].ToString() == wartKolumny)) i++;
                if (i != dt.Rows.Count) return DataRow2FAWykCen(dt.Rows[i]);
                return null;
            }
            catch
            {
                return null;
            }
        }

        #region Standardy.IKlasaDzedzinowa Members

        /// <summary>
        /// The IKlasaDziedzinowa members return fixed values whatever klucz is: no object, false,
        /// and empty strings.
        /// </summary>
        public Infra.Standardy.IKlasaDziedzinowa I_PobierzObiekt(string klucz)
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

    }
}
