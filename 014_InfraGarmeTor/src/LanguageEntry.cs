/*
 * Maps rows of the XNagObEwJez table, keyed by the pair SyJezyka and SySlow, to LanguageEntry
 * objects and back. Static methods read through the shared DostepBd set by SetBaza. DajWszystko
 * fills a DataSet, and DajObiekt and CzyIstnieje query one key pair. DataRow2XNagObEwJez turns a
 * row into an object for DajObiekt and the DataTable search helpers. Dopisz, Modyfikuj and Usun
 * write the object's fields back, and Usun also takes the operator login from the Uprawnienia set
 * by SetUprawnienia. Both statics must be assigned before these methods run, because each method
 * dereferences them without a check.
 */
using System;
using Infra.Bazy;
using Infra.Formy;
using System.Data;
using System.Windows.Forms;
using Infra.Bezpieczenstwo;
using Infra.Narzedzia;
using Infra.Standardy;
using verrsql = System.Data.SqlClient;


namespace Infra.GarmeTor
{
    [InitDb]
    [InitUpr]
    public class LanguageEntry : IKlasaDziedzinowa
    {   private static DostepBd baza;
        /// <summary>
        /// Only Usun reads this, taking Login from it as the operator stamped on the row before
        /// deletion. It is null until SetUprawnienia runs.
        /// </summary>
        private static Uprawnienia upr;

        /// <summary>
        /// The field is static, so this replaces the connection for every LanguageEntry method and
        /// instance at once.
        /// </summary>
        public static void SetBaza(DostepBd baza1)
        { baza = baza1; }

        public static void SetUprawnienia(Uprawnienia upr1)
        { upr = upr1; }


		// sekcja pól rekordu
        public string syJezyka = "";
        public string sySlow = "";
        public string nzSlowJez = "";
        public string operZaloz = "";
        /// <summary>
        /// The default 1-1-1753 lies within the range of a SQL Server datetime, so a new object can
        /// be inserted without setting its dates. Convert.ToDateTime parses the text with the
        /// current culture, and day and month are both 1, so the order does not matter.
        /// </summary>
        public DateTime dataCzasZaloz = Convert.ToDateTime("1-1-1753");
        public string oper = "";
        public DateTime dataCzas = Convert.ToDateTime("1-1-1753");

        // konstruktor
        public LanguageEntry(string syJezyka, string sySlow, string nzSlowJez, string operZaloz, DateTime dataCzasZaloz, string oper, DateTime dataCzas)
        {
            this.syJezyka = syJezyka;
            this.sySlow = sySlow;
            this.nzSlowJez = nzSlowJez;
            this.operZaloz = operZaloz;
            this.dataCzasZaloz = dataCzasZaloz;
            this.oper = oper;
            this.dataCzas = dataCzas;
        }


        // konstruktor bezparametrowy
        public LanguageEntry()
        {
        }


        // pobranie wszystkich z bazy danych w postaci DataSet
        public static DataSet DajWszystko(DataSet ds)
        {
            // Loads every row into a table named XNagObEwJez inside the caller's DataSet and
            // returns that same DataSet instance.
            baza.PolDajDS_DA("select syJezyka, sySlow, nzSlowJez, operZaloz, dataCzasZaloz, oper, dataCzas from XNagObEwJez", "XNagObEwJez", ds);

            // Declaring SyJezyka and SySlow as the primary key lets callers use Rows.Find on the
            // pair and makes the DataTable reject two rows with the same pair. The column lookup
            // ignores case when there is no exact match, so it finds the lower-case names used in
            // the select.
            ds.Tables["XNagObEwJez"].PrimaryKey = new DataColumn[] { ds.Tables["XNagObEwJez"].Columns["SyJezyka"], ds.Tables["XNagObEwJez"].Columns["SySlow"] };

            return ds;
        }

        // pobranie obiektu z bazy danych dla kolumn klucza podstawowego. Jeśli nie znaleziony zwróci null.
        public static LanguageEntry DajObiekt(string syJezyka, string sySlow)
        {
            // Parameters follow the SQL as triples of value, DbType and size, bound in order to
            // @0, @1 and so on. Both keys must be non-null, because their Length is read.
            DataTable dt = baza.PolDajDT_DA("select syJezyka, sySlow, nzSlowJez, operZaloz, dataCzasZaloz, oper, dataCzas from XNagObEwJez where SyJezyka=@0 AND SySlow=@1", syJezyka, DbType.AnsiString, syJezyka.Length, sySlow, DbType.AnsiString, sySlow.Length);

            LanguageEntry ob = null;

            // With the pair as key at most one row is expected. Only the first row is converted,
            // and null is returned when no row matches.
            if (dt.Rows.Count > 0)
            {   ob = DataRow2XNagObEwJez(dt.Rows[0]);
            }

            return ob;
        }


        // sprawdzenie czy w bazie istnieje określony rekord dla danych kolumn klucza głównego
        public static bool CzyIstnieje(string syJezyka, string sySlow)
        {
            // Counts matching rows instead of loading them; any count above zero gives true.
            return (baza.PolDajInt("select count(*) from XNagObEwJez where SyJezyka=@0 AND SySlow=@1", syJezyka, DbType.AnsiString, syJezyka.Length, sySlow, DbType.AnsiString, sySlow.Length) > 0);
        }


        // zapisanie obiektu do bazy - dopisanie
        public bool Dopisz()
        {
            // Every string field is sent as AnsiString with its current length, so none may be
            // null; the field initializers keep them at empty strings. The result is true whenever
            // PolBezW returns without throwing.
            baza.PolBezW("insert into XNagObEwJez(SyJezyka, SySlow, NzSlowJez, OperZaloz, DataCzasZaloz, Oper, DataCzas) values (@0, @1, @2, @3, @4, @5, @6)", syJezyka, DbType.AnsiString, syJezyka.Length, sySlow, DbType.AnsiString, sySlow.Length, nzSlowJez, DbType.AnsiString, nzSlowJez.Length, operZaloz, DbType.AnsiString, operZaloz.Length, dataCzasZaloz, DbType.DateTime, 4, oper, DbType.AnsiString, oper.Length, dataCzas, DbType.DateTime, 4);

            return true;
        }

        // zapisanie obiektu do bazy - modyfikacja
        public bool Modyfikuj()
        {
            // The key columns are set to the same values used in the where clause (@7, @8), so
            // this cannot change a key. If syJezyka or sySlow was edited in memory, the statement
            // targets the row with the new pair instead.
            baza.PolBezW("update XNagObEwJez set SyJezyka=@0, SySlow=@1, NzSlowJez=@2, OperZaloz=@3, DataCzasZaloz=@4, Oper=@5, DataCzas=@6 where SyJezyka=@7 and SySlow=@8", syJezyka, DbType.AnsiString, syJezyka.Length, sySlow, DbType.AnsiString, sySlow.Length, nzSlowJez, DbType.AnsiString, nzSlowJez.Length, operZaloz, DbType.AnsiString, operZaloz.Length, dataCzasZaloz, DbType.DateTime, 4, oper, DbType.AnsiString, oper.Length, dataCzas, DbType.DateTime, 4, syJezyka, DbType.AnsiString, syJezyka.Length, sySlow, DbType.AnsiString, sySlow.Length);

            return true;
        }


        // zapisanie obiektu do bazy - usuniecie. Klucz musi byc wlasciwie okreslony.
        public bool Usun()
        {   baza.OtworzPolaczenie();
            // Commit or rollback, and closing the connection, happen only when OtworzTransakcje
            // returns true. Otherwise they are left to the code that already holds the
            // transaction.
            bool czyTran = baza.OtworzTransakcje();

            // The login and current time go into the fields so that the Modyfikuj call below
            // writes them into Oper and DataCzas.
            oper = upr.Login;
            dataCzas = DateTime.Now;

            try
            {
               // Runs before the delete and inside the same transaction, so the row carries the
               // deleting operator and time when it is removed. A failure in either statement goes
               // to the catch.
               Modyfikuj();
               baza.PolBezW("delete from XNagObEwJez where SyJezyka=@0 and SySlow=@1 ", syJezyka, DbType.AnsiString, syJezyka.Length, sySlow, DbType.AnsiString, sySlow.Length);

               if (czyTran)
               {   baza.ZamknijTransakcje(true);
                   baza.ZamknijPolaczenie();
               }

            }
            catch(Exception ex)
            {   if(czyTran)
                {   baza.ZamknijTransakcje(false);
                    baza.ZamknijPolaczenie();
                }

                // After the rollback, the exception is thrown again so the caller still sees the
                // failure.
                throw ex;
            }

            return true;
        }


        //konwersja DataRow do obiektu
        public static LanguageEntry DataRow2XNagObEwJez(DataRow dr)
        {
            try
            {
                LanguageEntry x = new LanguageEntry();

                try
                {
                    // Each column is read in its own try block. A missing column or a value that
                    // cannot be converted leaves that field at its initializer value, and the
                    // remaining fields are still filled.
                    x.syJezyka = dr["SyJezyka"].ToString();
                }
                catch
                {
                }

                try
                {
                    x.sySlow = dr["SySlow"].ToString();
                }
                catch
                {
                }

                try
                {
                    x.nzSlowJez = dr["NzSlowJez"].ToString();
                }
                catch
                {
                }

                try
                {
                    x.operZaloz = dr["OperZaloz"].ToString();
                }
                catch
                {
                }

                try
                {
                    // A DBNull date gives an empty string, DateTime.Parse throws on it, and the
                    // field keeps 1-1-1753.
                    x.dataCzasZaloz = DateTime.Parse(dr["DataCzasZaloz"].ToString());
                }
                catch
                {
                }

                try
                {
                    x.oper = dr["Oper"].ToString();
                }
                catch
                {
                }

                try
                {
                    x.dataCzas = DateTime.Parse(dr["DataCzas"].ToString());
                }
                catch
                {
                }


                return x;
            }
            catch
            {

                // The outer catch returns null to callers such as DajObiekt and
                // SzukajPozWDTPoKolumnie.
                return null;
            }
        }


        // szukanie pozycji w tabeli zgodnej z obiektem. Jeśli nie znalezione zwraca -1.
        public static int SzukajPozWDT(LanguageEntry x, DataTable dt)
        {
            // Linear scan comparing both key columns as strings. Example: for x with keys
            // ("a","b") and rows ("c","b") then ("a","b"), the loop stops at ix 1 and returns 1. A
            // null x, or no match, gives -1.
            if (x != null)
            {
                int ix = 0;
                while (ix < dt.Rows.Count && (dt.Rows[ix]["SyJezyka"].ToString() != x.syJezyka.ToString() || dt.Rows[ix]["SySlow"].ToString() != x.sySlow.ToString()))
                {
                    ix++;
                }
                if (ix != dt.Rows.Count)
                {
                    return ix;
                }
                else
                {
                    return -1;
                }
            }
            else
            {
                return -1;
            }
        }



        // szukanie w DataTable pozycji po wskazaniu kolumny oraz wartości w kolumnie. Jeśli nie znaleziony null.
        public static LanguageEntry SzukajPozWDTPoKolumnie(string nazwaKolumny, string wartKolumny, DataTable dt)
        {
            try
            {
                int ix = 0;
                // Returns the first row whose column text equals wartKolumny, converted to an
                // object. An unknown column name throws inside the try, so null means either no
                // match or a bad column.
                while (ix < dt.Rows.Count && dt.Rows[ix][nazwaKolumny].ToString() != wartKolumny)
                {
                    ix++;
                }
                if (ix == dt.Rows.Count)
                {
                    return null;
                }
                else
                {
                    return DataRow2XNagObEwJez(dt.Rows[ix]);
                }
            }
            catch
            {
                return null;
            }

        }


        // metody interfejsu IKlasaDziedzinowa

        public IKlasaDziedzinowa I_PobierzObiekt(string klucz)
        {
            // The interface methods return fixed values and do not look at klucz.
            return null;
        }


        public bool I_SprawdzPoprawnosc(string klucz)
        {
            return false;
        }

        // pobierz opis dla listy słownikowej w hierarchii
        public string I_PobierzOpis(string klucz)
        {
            return "";
        }


        public string I_DajKlucz()
        {
            return "";
        }

    }
}
