/*
 * Maps rows of the KPSlStPr dictionary table, keyed by symbol plus code, to objects, and reads,
 * checks, inserts, updates and deletes them through a static database handle. SetBaza must run
 * before any method that queries, and SetUprawnienia before Modyfikuj, because both fields stay
 * null until then. Reads fill a caller-supplied DataSet or DataTable, or go through
 * DataRow2KPSlStPr to build objects. The interface members take a composite key, split it into
 * symbol and code, and reuse the same lookups. Dates at or below the minimum are written as NULL,
 * and NULL dates are read back as the zero date.
 */
using System;
using System.Linq;
using System.Data;
using Infra.Standardy;
using Infra.Bazy;
using Infra.GarmeTor;
using Infra.Bezpieczenstwo;
using Infra.GarmeTor.Slowniki;
using Infra.GarmeTor.Refleksja;
using Infra.GarmeTor.XKP;
using Infra.Formy;

namespace Infra.KP.Slowniki
{
    [InitDb]
    [InitUpr]
    public class KPSlStPr : IKlasaDziedzinowa, IDajWszystko, INazwaPelna, INazwaSkr
    {
        /// <summary>
        /// Shared by all instances and static methods; it is null until SetBaza is called.
        /// </summary>
        static DostepBd baza;

        /// <summary>
        /// Only Modyfikuj reads it, to resolve the global parameter through reflection.
        /// </summary>
        static Uprawnienia upr;

        public static void SetBaza(DostepBd baza1)
        {
            baza = baza1;
        }

        public string sySlow = "";
        public string kod = "";
        public string nazwa = "";
        public string nazwaSkr = "";
        public char rodzajStPr;
        /// <summary>
        /// Culture-dependent parse of a fixed date; this default stays in place when
        /// DataRow2KPSlStPr cannot parse the column.
        /// </summary>
        public DateTime odDnia = Convert.ToDateTime("1-1-1753");
        public DateTime doDnia = Convert.ToDateTime("1-1-1753");
        public int waga;
        public string oper = "";
        public DateTime dataCzas = Convert.ToDateTime("1-1-1753");

        public KPSlStPr(string sySlow, string kod, string nazwa, string nazwaSkr, char rodzajStPr, DateTime odDnia, DateTime doDnia, int waga, string oper, DateTime dataCzas)
        {
            this.sySlow = sySlow;
            this.kod = kod;
            this.nazwa = nazwa;
            this.nazwaSkr = nazwaSkr;
            this.rodzajStPr = rodzajStPr;
            this.odDnia = odDnia;
            this.doDnia = doDnia;
            this.waga = waga;
            this.oper = oper;
            this.dataCzas = dataCzas;
        }

        public KPSlStPr()
        {
        }

        /// <summary>
        /// Loads every row into a table named KPSlStPr inside ds. It then sets the composite key
        /// SySlow+Kod so callers can use Rows.Find; the column names resolve despite the lowercase
        /// select aliases because DataColumnCollection lookup ignores case.
        /// </summary>
        public static DataSet DajWszystko(DataSet ds)
        {
            baza.PolDajDS_DA("select sySlow, kod, nazwa, nazwaSkr, rodzajStPr, odDnia, doDnia, waga, oper, dataCzas from KPSlStPr", "KPSlStPr", ds);
            ds.Tables["KPSlStPr"].PrimaryKey = new DataColumn[] {
              ds.Tables["KPSlStPr"].Columns["SySlow"],
              ds.Tables["KPSlStPr"].Columns["Kod"]
           };
            return ds;
        }

        /// <summary>
        /// Returns the first matching row as an object, or null when none matches. Parameter sizes
        /// come from the string lengths, so a null symbol or code throws before the query runs.
        /// </summary>
        public static KPSlStPr DajObiekt(string sySlow, string kod)
        {
            DataTable dt = baza.PolDajDT_DA("select sySlow, kod, nazwa, nazwaSkr, rodzajStPr, odDnia, doDnia, waga, oper, dataCzas from KPSlStPr where SySlow=@0 AND Kod=@1"
                , sySlow, DbType.AnsiString, sySlow.Length, kod, DbType.AnsiString, kod.Length);
            KPSlStPr obiekt = null;
            if (dt.Rows.Count > 0)
            {
                obiekt = DataRow2KPSlStPr(dt.Rows[0]);
            }

            return obiekt;
        }


        public static bool CzyIstnieje(string sySlow, string kod)
        {
            // True when at least one row has the symbol and code; a count of 2 or more is also
            // treated as true.
            return baza.PolDajInt("select count(*) from KPSlStPr where SySlow=@0 AND Kod=@1", sySlow, DbType.AnsiString, sySlow.Length, kod, DbType.AnsiString, kod.Length) > 0;
        }


        /// <summary>
        /// Returns true unconditionally, even when no row matched the key.
        /// </summary>
        public bool Usun()
        {
            baza.PolBezW("delete from KPSlStPr where SySlow=@0 and Kod=@1 ",
                sySlow, DbType.AnsiString, sySlow.Length,
                kod, DbType.AnsiString, kod.Length);
            return true;
        }

        /// <summary>
        /// Szukanie pozycji w wierszu dt
        /// </summary>
        public static int SzukajPozWDT(KPSlStPr x, DataTable dt)
        {
            // Linear scan comparing both key columns as strings, returning the row index or -1.
            // For example, with rows (A,1),(A,2) and x=(A,2), i stops at 1; with x=(B,1), i
            // reaches Count and the result is -1.
            if (x != null)
            {
                int i = 0;
                while (i < dt.Rows.Count && (dt.Rows[i]["SySlow"].ToString() != x.sySlow.ToString() ||
                    dt.Rows[i]["Kod"].ToString() != x.kod.ToString()))
                    i++;
                if (i != dt.Rows.Count)
                    return i;
                else
                    return -1;
            }
            else return -1;
        }

        /// <summary>
        /// Szukanie obiektu w datatable po konkretnej kolumnie
        /// </summary>
        public static KPSlStPr SzukajPozWDTPoKolumnie(string nazwaKolumny, string wartKolumny, DataTable dt)
        {
            // The catch turns any error into null, so an unknown column name looks the same as no
            // matching value.
            try
            {
                int i = 0;
                // The first row whose column text equals the value wins, and later duplicates are
                // ignored.
                while (i < dt.Rows.Count && dt.Rows[i][nazwaKolumny].ToString() != wartKolumny)
                    i++;
                if (i != dt.Rows.Count)
                    return KPSlStPr.DataRow2KPSlStPr(dt.Rows[i]);
                else
                    return null;
            }
            catch { return null; }
        }


        public static void SetUprawnienia(Uprawnienia upr1)
        {
            upr = upr1;
        }

        public static DataSet DajObszarSlownika(string syslow, DataSet ds)
        {
            // Unlike DajWszystko this selects all columns, filtered by one symbol; the key is set
            // the same way.
            baza.PolDajDS_DA("select * from KPSlStPr where SySlow=@0", "KPSlStPr", ds, syslow, DbType.AnsiString, syslow.Length);
            ds.Tables["KPSlStPr"].PrimaryKey = new DataColumn[] {
               ds.Tables["KPSlStPr"].Columns["SySlow"],
               ds.Tables["KPSlStPr"].Columns["Kod"]
            };

            return ds;
        }

        /// <summary>
        /// Pobiera z bbazy listę nazw stanowisk pracy
        /// </summary>
        /// <returns>tablica nazw typów stanowisk</returns>
        public static string[] DajNazwySkrStanowiskPracy()
        {
            // DISTINCT means entries that share a short name in different symbols come back once. A
            // NULL name would fail the string cast.
            string sql = @"SELECT DISTINCT NazwaSkr
FROM KPSlStPr";
            DataTable dt = baza.PolDajDT_DA(sql);

            // The array is sized to the distinct rows, so the loop fills every slot.
            string[] tablNazw = new string[dt.Rows.Count];

            for (int i = 0; i < tablNazw.Length; i++)
            {
                tablNazw[i] = (string)dt.Rows[i][0];
            }

            return tablNazw;
        }

        /// <summary>
        /// Always returns true once the insert call returns. The date size argument follows the
        /// NULL choice: 1 for DBNull and 4 for a real date.
        /// </summary>
        public bool Dopisz()
        {
            // pola odDnia oraz doDnia zależnie od tego, czy są zerowe: daty niezerowe jako daty, zerowe jako NULL
            baza.PolBezW("insert into KPSlStPr(SySlow, Kod, Nazwa, NazwaSkr, RodzajStPr, OdDnia, DoDnia, Waga, Oper, DataCzas) values (@0, @1, @2, @3, @4, @5, @6, @7, @8, @9)",
            sySlow, DbType.AnsiString, sySlow.Length,
            kod, DbType.AnsiString, kod.Length,
            nazwa, DbType.AnsiString, nazwa.Length,
            nazwaSkr, DbType.AnsiString, nazwaSkr.Length,
            rodzajStPr, DbType.StringFixedLength, 1,
            odDnia <= XKPConst.DataMinimalna ? (object)DBNull.Value : odDnia, DbType.DateTime, odDnia <= XKPConst.DataMinimalna ? 1 : 4,
            doDnia <= XKPConst.DataMinimalna ? (object)DBNull.Value : doDnia, DbType.DateTime, doDnia <= XKPConst.DataMinimalna ? 1 : 4,
            waga, DbType.Int16, 2,
            oper, DbType.AnsiString, oper.Length,
            dataCzas, DbType.DateTime, 4);

            return true;
        }

        public bool Modyfikuj()
        {
            // Records whether this call opened the connection and transaction. Only then does it
            // commit, close or roll back, so a caller's open transaction covers both the update
            // and the analytics rename.
            bool prawdaJaNaczele = false;
            try
            {
                if (!baza.CzyOtwarta())
                {
                    baza.OtworzPolaczenie();
                    baza.OtworzTransakcje();
                    prawdaJaNaczele = true;
                }

                // pola odDnia oraz doDnia zależnie od tego, czy są zerowe: daty niezerowe jako daty, zerowe jako NULL
                baza.PolBezW("update KPSlStPr set Nazwa=@2, NazwaSkr=@3, RodzajStPr=@4, OdDnia=@5, DoDnia=@6, Waga=@7, Oper=@8, DataCzas=@9 where SySlow=@0 and Kod=@1",
                    sySlow, DbType.AnsiString, sySlow.Length,
                    kod, DbType.AnsiString, kod.Length,
                    nazwa, DbType.AnsiString, nazwa.Length,
                    nazwaSkr, DbType.AnsiString, nazwaSkr.Length,
                    rodzajStPr, DbType.StringFixedLength, 1,
                    odDnia <= XKPConst.DataMinimalna ? (object)DBNull.Value : odDnia, DbType.DateTime, odDnia <= XKPConst.DataMinimalna ? 1 : 4,
                    doDnia <= XKPConst.DataMinimalna ? (object)DBNull.Value : doDnia, DbType.DateTime, doDnia <= XKPConst.DataMinimalna ? 1 : 4,
                    waga, DbType.Int16, 2,
                    oper, DbType.AnsiString, oper.Length,
                    dataCzas, DbType.DateTime, 4); 

                // Reads the global parameter 05AktTPK for the current company period. The rename
                // below runs only when its value equals bool.TrueString ("True"); a missing
                // parameter skips it.
                IParametr par = new CntrlRefleksja(upr).DajParametr("NFK.dll", "Infra.NFK.FKParGlob", "05AktTPK", CntrlXOkresy.okresFirmy.okresO);
                if (par !=  null && par.DajWartosc() == bool.TrueString)
                {
                    // Passes the trimmed short and full names, so the analytics description
                    // follows the edited dictionary entry.
                    XTPKOpis.AktualizujNazweAnalityki(CntrlXOkresy.okresFirmy.okresO, sySlow, kod, DajNazweSkr(), DajNazwePelna());
                }

                if (prawdaJaNaczele)
                {
                    // The commit and close go through the static baza that opened the connection.
                    baza.ZamknijTransakcje(true);
                    baza.ZamknijPolaczenie();
                }

                return true;
            }
            catch (Exception e)
            {
                // Rollback and close happen only for a connection this call opened, and the
                // exception is then rethrown to the caller.
                if (prawdaJaNaczele)
                {
                    baza.ZamknijTransakcje(false);
                    baza.ZamknijPolaczenie();
                }
                throw e;
            }
        }


        /// <summary>
        /// Each field has its own try, so a missing column or an unparsable value leaves only that
        /// field at its default instead of failing the whole row.
        /// </summary>
        public static KPSlStPr DataRow2KPSlStPr(DataRow dr)
        {
            try
            {
                KPSlStPr obj = new KPSlStPr();
                try
                {
                    obj.sySlow = dr["SySlow"].ToString();
                }
                catch
                {
                }
                try
                {
                    obj.kod = dr["Kod"].ToString();
                }
                catch
                {
                }
                try
                {
                    obj.nazwa = dr["Nazwa"].ToString();
                }
                catch
                {
                }
                try
                {
                    obj.nazwaSkr = dr["NazwaSkr"].ToString();
                }
                catch
                {
                }
                try
                {
                    // An empty value makes [0] throw, and the catch leaves rodzajStPr as '\0'.
                    obj.rodzajStPr = dr["RodzajStPr"].ToString()[0];
                }
                catch
                {
                }

                try // obsługa NULL (jako data zerowa)
                {
                    if (dr["OdDnia"] == DBNull.Value)
                        obj.odDnia = XKPConst.DataZerowa;
                    else
                        obj.odDnia = DateTime.Parse(dr["OdDnia"].ToString());
                }
                catch
                {
                }
                try // obsługa NULL (jako data zerowa)
                {
                    if (dr["DoDnia"] == DBNull.Value)
                        obj.doDnia = XKPConst.DataZerowa;
                    else
                        obj.doDnia = DateTime.Parse(dr["DoDnia"].ToString());
                }
                catch
                {
                }
                try
                {
                    // Parsing goes through text, so a non-numeric value leaves waga at 0.
                    obj.waga = Int32.Parse(dr["Waga"].ToString());
                }
                catch
                {
                }
                try
                {
                    obj.oper = dr["Oper"].ToString();
                }
                catch
                {
                }
                try
                {
                    obj.dataCzas = DateTime.Parse(dr["DataCzas"].ToString());
                }
                catch
                {
                }
                return obj;
            }
            catch
            {
                return null;
            }
        }


        #region dla modelu dokumentu

        /// <summary>
        /// Fills a table named Elementy with Kod and the short name under the alias Nazwa, for one
        /// symbol and period. The join with XOkresy yields no rows when the period does not exist.
        /// </summary>
        public static DataSet DajOpisyElementowDlaModelu(int okresO, String sySlow, DataSet ds)
        {
            // The period's start date must lie inside OdDnia..DoDnia, both ends inclusive; a NULL
            // end leaves that side of the range open.
            baza.PolDajDS_DA("SELECT KP.Kod Kod, KP.NazwaSkr Nazwa from KPSlStPr KP, XOkresy XO WHERE XO.okresO = @0 AND KP.SySlow = @1 AND (KP.OdDnia is null OR KP.OdDnia <= XO.DataOd) AND (KP.DoDnia is null OR XO.DataOd <= KP.DoDnia)", "Elementy", ds,
                okresO, DbType.Int16, 2, sySlow, DbType.AnsiString, sySlow.Length);
            return ds;
        }

        public static DataSet DajOpisElementuDlaModelu(int okresO, String sySlow, String kod, DataSet ds)
        {
            // Same as the method above, narrowed to one code, so it returns zero rows or one.
            baza.PolDajDS_DA("SELECT KP.Kod Kod, KP.NazwaSkr Nazwa from KPSlStPr KP, XOkresy XO WHERE XO.okresO = @0 AND KP.SySlow = @1 AND KP.Kod = @2 AND (KP.OdDnia is null OR KP.OdDnia <= XO.DataOd) AND (KP.DoDnia is null OR XO.DataOd <= KP.DoDnia)", "Elementy", ds,
                okresO, DbType.Int16, 2,
                sySlow, DbType.AnsiString, sySlow.Length,
                kod, DbType.AnsiString, kod.Length);
            return ds;
        }

        static public string CzlonPrzed(String symbolXNagObEw)
        {
            // Returns its argument unchanged.
            return symbolXNagObEw;
        }
        #endregion

        #region Implementacja IKlasaDziedzinowa

        /// <summary>
        /// The key holds only the code, as for KPSlKOrg and KPSlSysPl: the account analytics and
        /// the dictionary fields take it as the code, and lookups put the symbol in front of it
        /// (CntrlRefleksja: sySlow + "\n" + klucz).
        /// </summary>
        string KluczObiektu
        {
            get { return kod; }
        }

        string SySlowZKlucza(string klucz)
        {
            // Splits into at most 3 parts, so everything after a second separator stays in the
            // third part and is ignored. For example, "sym<sep>kod" gives sym and kod, while a key
            // with no separator gives the whole key as the symbol and "" as the code.
            string[] kl = klucz.Split(XKPConst.ZnakiCzlonyKluczaPSK, 3, StringSplitOptions.None);
            if (kl.Length > 0)
                return kl[0];
            else
                return "";
        }

        string KodZKlucza(string klucz)
        {
            string[] kl = klucz.Split(XKPConst.ZnakiCzlonyKluczaPSK, 3, StringSplitOptions.None);
            if (kl.Length > 1)
                return kl[1];
            else
                return "";
        }

        /// <summary>
        /// Expects a key that starts with the symbol; the bare code from I_DajKlucz would be read
        /// as a symbol with an empty code.
        /// </summary>
        public IKlasaDziedzinowa I_PobierzObiekt(string klucz)
        {
            return DajObiekt(SySlowZKlucza(klucz), KodZKlucza(klucz));
        }

        public bool I_SprawdzPoprawnosc(string klucz)
        {
            return CzyIstnieje(SySlowZKlucza(klucz), KodZKlucza(klucz));
        }

        public string I_PobierzOpis(string klucz)
        {
            // Returns the untrimmed full name, or "" when no row matches.
            KPSlStPr SlStPr = DajObiekt(SySlowZKlucza(klucz), KodZKlucza(klucz));
            string opis = "";
            if (SlStPr != null)
            {
                opis = SlStPr.nazwa;
            }
            return opis;
        }

        public string I_DajKlucz()
        {
            return KluczObiektu;
        }

        public DataSet DajWszystkoOkresO(DataSet ds, string sySlow)
        {
            // Despite its name, this filters only by symbol, and it binds that symbol as
            // DbType.String where other queries use AnsiString.
            baza.PolDajDS_DA("select sySlow, kod, nazwa, nazwaSkr, rodzajStPr, odDnia, doDnia, waga, oper, dataCzas from KPSlStPr where SySlow=@0", "KPSlStPr", ds, sySlow, DbType.String, sySlow.Length);
            ds.Tables["KPSlStPr"].PrimaryKey = new DataColumn[] {
                ds.Tables["KPSlStPr"].Columns["SySlow"],
                ds.Tables["KPSlStPr"].Columns["Kod"]
            };
            return ds;
        }

        public string DajNazwePelna()
        {
            // Trimmed so padded CHAR values compare and display cleanly; a null nazwa would throw
            // here.
            return nazwa.Trim();
        }

        public string DajNazweSkr()
        {
            return nazwaSkr.Trim();
        }

        #endregion
    }
}
