/*
 * Reads and writes rows of the CRMSlownikiJez table, each holding a name for one code of one
 * dictionary in one language, keyed by kodSlownika, kod and jezyk. The static SetBaza and
 * SetUprawnienia must run first, because every query goes through the shared baza and every insert
 * or update stamps upr.Login as the operator. The loaders either fill a DataSet table with a
 * three-column primary key or map single rows to objects through DataRow2CRMSlownikiJez. Dopisz,
 * Modyfikuj and Usun write the current object's fields back, and Usun wraps an update and a delete
 * in one transaction.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;

using Infra.Bazy;
using Infra.Bezpieczenstwo;
using Infra.Standardy;

using Infra.Formy;

namespace CRM
{
    [InitDb]
    [InitUpr]
    public class CRMSlownikiJez : IKlasaDziedzinowa
    {

    #region pola klasy

        //klucz: kodSlownika, kod, jezyk
        public string kodSlownika;
        public string kod;

        //komentarze,opisy
        public string jezyk;
        public string nazwa;

        /// <summary>
        /// oper and dataCzas are filled only when rows are read; Dopisz and Modyfikuj ignore them
        /// and write upr.Login and the server's GetDate() instead.
        /// </summary>
        public string oper;
        public DateTime? dataCzas;
    #endregion

    #region Inicjalizacja

        /// <summary>
        /// Both static references are shared by all instances and stay null until SetBaza and
        /// SetUprawnienia are called, so any data method called earlier throws a
        /// NullReferenceException.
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
    #endregion

    #region konstruktory
        //konstruktor
        public CRMSlownikiJez(string kodSlownika, string kod, string jezyk, string nazwa, string oper, DateTime? dataCzas)
        {
            this.kodSlownika = kodSlownika;
            this.kod = kod;
            this.jezyk = jezyk;
            this.nazwa = nazwa;
            this.oper = oper;
            this.dataCzas = dataCzas;
        }

        //konstruktor bezparametrowy
        public CRMSlownikiJez()
        {
        }
    #endregion

    #region wczytywanie/zwracanie danych

        public static DataSet DajWszystko(DataSet ds)
        {
            baza.PolDajDS_DA("select kodSlownika, kod, jezyk, nazwa, oper, dataCzas from CRMSlownikiJez", "CRMSlownikiJez", ds);
            // The three-column primary key lets callers use Rows.Find with (kodSlownika, kod,
            // jezyk); column lookup by name is case-insensitive, so it matches the lower-case
            // names in the select.
            ds.Tables["CRMSlownikiJez"].PrimaryKey = new DataColumn[] { ds.Tables["CRMSlownikiJez"].Columns["KodSlownika"], ds.Tables["CRMSlownikiJez"].Columns["Kod"], ds.Tables["CRMSlownikiJez"].Columns["Jezyk"] };
            return ds;
        }

        public static CRMSlownikiJez DajObiekt(string kodSlownika, string kod, string jezyk)
        {
            // Each parameter is passed as a value, DbType and size triple bound to @0, @1 and @2
            // in order; a null key becomes DBNull.Value with size 1, while kod "AB", for example,
            // is sent as AnsiString with size 2.
            DataTable dt = baza.PolDajDT_DA("select kodSlownika, kod, jezyk, nazwa, oper, dataCzas from CRMSlownikiJez where KodSlownika=@0 AND Kod=@1 AND Jezyk=@2", kodSlownika == null ? DBNull.Value : (object)kodSlownika, DbType.AnsiString, kodSlownika == null ? 1 : kodSlownika.Length, kod == null ? DBNull.Value : (object)kod, DbType.AnsiString, kod == null ? 1 : kod.Length, jezyk == null ? DBNull.Value : (object)jezyk, DbType.AnsiString, jezyk == null ? 1 : jezyk.Length);
            CRMSlownikiJez obiekt = null;
            // Only the first row is mapped; when nothing matches, the method returns null.
            if (dt.Rows.Count > 0)
                obiekt = DataRow2CRMSlownikiJez(dt.Rows[0]);
            return obiekt;
        }

        public static bool CzyIstnieje(string kodSlownika, string kod, string jezyk)
        {
            // True when at least one row has the given key.
            return baza.PolDajInt("select count(*) from CRMSlownikiJez where KodSlownika=@0 AND Kod=@1 AND Jezyk=@2", kodSlownika == null ? DBNull.Value : (object)kodSlownika, DbType.AnsiString, kodSlownika == null ? 1 : kodSlownika.Length, kod == null ? DBNull.Value : (object)kod, DbType.AnsiString, kod == null ? 1 : kod.Length, jezyk == null ? DBNull.Value : (object)jezyk, DbType.AnsiString, jezyk == null ? 1 : jezyk.Length) > 0;
        }
    #endregion

    #region dodaj/modyfikuj/usun
        //dodaj
        public bool Dopisz()
        {
            // The insert takes DataCzas from the server and Oper from upr.Login rather than from
            // the object; the method returns true whenever the call completes.
            baza.PolBezW("insert into CRMSlownikiJez(KodSlownika, Kod, Jezyk, Nazwa, Oper, DataCzas) values (@0, @1, @2, @3, @4, GetDate())", kodSlownika == null ? DBNull.Value : (object)kodSlownika, DbType.AnsiString, kodSlownika == null ? 1 : kodSlownika.Length, kod == null ? DBNull.Value : (object)kod, DbType.AnsiString, kod == null ? 1 : kod.Length, jezyk == null ? DBNull.Value : (object)jezyk, DbType.AnsiString, jezyk == null ? 1 : jezyk.Length, nazwa == null ? DBNull.Value : (object)nazwa, DbType.AnsiString, nazwa == null ? 1 : nazwa.Length, upr.Login, DbType.AnsiString, upr.Login.Length);
            return true;
        }

        //modyfikuj
        public bool Modyfikuj()
        {
            // The WHERE clause reuses the object's current key fields, so the row is found by the
            // key it already has and in effect only Nazwa, Oper and DataCzas change; changing a
            // key field in the object before the call targets a different row.
            baza.PolBezW("update CRMSlownikiJez set KodSlownika=@0, Kod=@1, Jezyk=@2, Nazwa=@3, Oper=@4, DataCzas=GetDate() where KodSlownika=@5 and Kod=@6 and Jezyk=@7", kodSlownika == null ? DBNull.Value : (object)kodSlownika, DbType.AnsiString, kodSlownika == null ? 1 : kodSlownika.Length, kod == null ? DBNull.Value : (object)kod, DbType.AnsiString, kod == null ? 1 : kod.Length, jezyk == null ? DBNull.Value : (object)jezyk, DbType.AnsiString, jezyk == null ? 1 : jezyk.Length, nazwa == null ? DBNull.Value : (object)nazwa, DbType.AnsiString, nazwa == null ? 1 : nazwa.Length, upr.Login, DbType.AnsiString, upr.Login.Length, kodSlownika == null ? DBNull.Value : (object)kodSlownika, DbType.AnsiString, kodSlownika == null ? 1 : kodSlownika.Length, kod == null ? DBNull.Value : (object)kod, DbType.AnsiString, kod == null ? 1 : kod.Length, jezyk == null ? DBNull.Value : (object)jezyk, DbType.AnsiString, jezyk == null ? 1 : jezyk.Length);
            return true;
        }

        //usun
        public bool Usun()
        {
            baza.OtworzPolaczenie();
            // ot tells whether this call opened the transaction; commit or rollback and closing
            // the connection happen here only when it is true, and otherwise they are left to the
            // caller.
            bool ot = baza.OtworzTransakcje();

            oper = upr.Login;
            dataCzas = DateTime.Now;

            try
            {
                // The update runs first, so the row carries the current login and server time in
                // Oper and DataCzas just before it is deleted, within the same transaction as the
                // delete.
                Modyfikuj();
                baza.PolBezW("delete from CRMSlownikiJez where KodSlownika=@0 and Kod=@1 and Jezyk=@2 ", kodSlownika == null ? DBNull.Value : (object)kodSlownika, DbType.AnsiString, kodSlownika == null ? 1 : kodSlownika.Length, kod == null ? DBNull.Value : (object)kod, DbType.AnsiString, kod == null ? 1 : kod.Length, jezyk == null ? DBNull.Value : (object)jezyk, DbType.AnsiString, jezyk == null ? 1 : jezyk.Length);
                if (ot) { baza.ZamknijTransakcje(true); baza.ZamknijPolaczenie(); }
            }
            catch (Exception ex)
            {
                // On any failure the transaction this method opened is rolled back, undoing both
                // the update and the delete, and the exception is rethrown.
                if (ot) { baza.ZamknijTransakcje(false); baza.ZamknijPolaczenie(); }
                throw ex;
            };
            
            return true;
        }
    #endregion

    #region Konwersja DataRow 2 opakowanie

        public static CRMSlownikiJez DataRow2CRMSlownikiJez(DataRow dr)
        {
            try
            {
                CRMSlownikiJez CRMSlownikiJez = new CRMSlownikiJez();

                // Each column is read inside its own try, so a missing column leaves that field
                // null while the rest still fill; the outer catch returns null only if creating
                // the object fails.
                try { CRMSlownikiJez.kodSlownika = dr.IsNull("KodSlownika") ? null : dr["KodSlownika"].ToString(); }
                catch { }
                try { CRMSlownikiJez.kod = dr.IsNull("Kod") ? null : dr["Kod"].ToString(); }
                catch { }
                try { CRMSlownikiJez.jezyk = dr.IsNull("Jezyk") ? null : dr["Jezyk"].ToString(); }
                catch { }
                try { CRMSlownikiJez.nazwa = dr.IsNull("Nazwa") ? null : dr["Nazwa"].ToString(); }
                catch { }
                try { CRMSlownikiJez.oper = dr.IsNull("Oper") ? null : dr["Oper"].ToString(); }
                catch { }
                // DataCzas is converted through its string form with DateTime.Parse under the
                // current culture; a null column gives a null dataCzas.
                try { CRMSlownikiJez.dataCzas = dr.IsNull("DataCzas") ? new DateTime?() : DateTime.Parse(dr["DataCzas"].ToString()); }
                catch { }

                return CRMSlownikiJez;
            }
            catch
            {
                return null;
            }
        }
    #endregion

    #region funkcje statyczne

        //funkcja zwraca indeks pozycji w DataTable o podanej wartosci obiektu CRMSlownikiJez;  
        //  gdy nie istnieje taki obiekt to zwracana jest watrosc -1
        public static int SzukajPozWDT(CRMSlownikiJez x, DataTable dt)
        {
            if (x != null)
            {
                int i = 0;
                // A linear scan compares the string forms of the three key columns. For example,
                // if only row 2 matches, the loop stops at i = 2 and returns that index; if
                // nothing matches, i ends equal to Rows.Count and the result is -1. The key fields
                // of x must be non-null because ToString is called on them.
                for (; (i < dt.Rows.Count) && ((dt.Rows[i]["KodSlownika"].ToString() != x.kodSlownika.ToString()) || (dt.Rows[i]["Kod"].ToString() != x.kod.ToString()) || (dt.Rows[i]["Jezyk"].ToString() != x.jezyk.ToString())); i++) ;

                if (i != dt.Rows.Count)
                    return i;
                else
                    return -1;
            }
            else return -1;
        }

        public static CRMSlownikiJez SzukajPozWDTPoKolumnie(string nazwaKolumny, string wartKolumny, DataTable dt)
        {
            try
            {
                int i = 0;
                // Returns the first row whose column, as a string, equals wartKolumny; an unknown
                // column name throws inside the try, so null means either no match or a failed
                // lookup.
                for (; (i < dt.Rows.Count) && (dt.Rows[i][nazwaKolumny].ToString() != wartKolumny); i++) ;

                if (i == dt.Rows.Count) return null;
                else
                    return DataRow2CRMSlownikiJez(dt.Rows[i]);
            }
            catch
            {
                return null;
            }
        }

    #endregion



    #region obsluga funkcji uzytkowych interfejsow ogolnoslownikowych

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



        public static DataSet DajWszystkoDlaSlownika(DataSet ds, string pKodSlownika)
        {
            // pKodSlownika must not be null because its Length sets the parameter size; select *
            // returns all table columns, ordered by Kod and then Jezyk.
            baza.PolDajDS_DA("select * from CRMSlownikiJez where KodSlownika=@0 order by Kod, Jezyk", "CRMSlownikiJez", ds, pKodSlownika, DbType.AnsiString, pKodSlownika.Length);
            ds.Tables["CRMSlownikiJez"].PrimaryKey = new DataColumn[] { ds.Tables["CRMSlownikiJez"].Columns["KodSlownika"], ds.Tables["CRMSlownikiJez"].Columns["Kod"], ds.Tables["CRMSlownikiJez"].Columns["Jezyk"] };
            return ds;
        }
        public static DataSet DajWszystkoDlaSlownikaPozycji(DataSet ds, string pKodSlownika, string pKod)
        {
            baza.PolDajDS_DA("select * from CRMSlownikiJez where KodSlownika=@0 and Kod=@1 order by Kod, Jezyk", "CRMSlownikiJez", ds, pKodSlownika, DbType.AnsiString, pKodSlownika.Length, pKod, DbType.AnsiString, pKod.Length);
            ds.Tables["CRMSlownikiJez"].PrimaryKey = new DataColumn[] { ds.Tables["CRMSlownikiJez"].Columns["KodSlownika"], ds.Tables["CRMSlownikiJez"].Columns["Kod"], ds.Tables["CRMSlownikiJez"].Columns["Jezyk"] };
            return ds;
        }

        public static void UsunWszystkoDlaSlownikKod(string pKodSlownika, string pKod)
        {
            // Removes every language row for one dictionary code in a single statement, with no
            // transaction and without the stamping update that Usun performs first.
            baza.PolBezW("delete from CRMSlownikiJez where KodSlownika=@0 and Kod=@1", pKodSlownika, DbType.AnsiString, pKodSlownika.Length, pKod, DbType.AnsiString, pKod.Length);
        }
    }
}
