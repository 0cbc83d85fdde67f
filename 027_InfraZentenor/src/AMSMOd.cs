/*
 * Maps rows of the AMSMOd table to objects and back, keyed by the four columns rok, syZak, syStan
 * and syMOd. Static methods read the table into a DataSet, a DataTable or a single object through
 * the shared `baza` helper, and DataRow2AMSMOd turns each row into an instance. Instance methods
 * insert, update or delete the row for the object's current key values. Every call with a null key
 * or string sends DBNull with size 1; a set int is sent with size 4 and a string with its length.
 * SetBaza and SetUprawnienia must be called before any data method, because `baza` and `upr` are
 * static and shared by all instances.
 */
using System;
using System.Data;
using Infra.Formy;

namespace Infra.Zentenor
{
    /// <summary>
    /// Kod klasy dziedzinowej
    /// </summary>
    [Infra.Formy.InitDb]
    [Infra.Formy.InitUpr]
    public class AMSMOd:Infra.Standardy.IKlasaDziedzinowa
    {
        /// <summary>
        /// Field initializers give 0, "" and DateTime.MinValue; DataRow2AMSMOd keeps these whenever
        /// reading a column throws.
        /// </summary>
        public System.Nullable<int> rok = 0;
        public System.Nullable<int> syZak = 0;
        public System.Nullable<int> syStan = 0;
        public System.Nullable<int> syMOd = 0;
        public String naMOd = "";
        public String opis = "";
        public String oper = "";
        public System.Nullable<DateTime> dataCzas = DateTime.MinValue;

        /// <summary>
        /// Shared database helper for every instance; it stays null until SetBaza is called.
        /// </summary>
        private static Infra.Bazy.DostepBd baza;

        /// <summary>
        /// Shared permissions object; its Login is written to the Oper column on insert and update.
        /// </summary>
        private static Infra.Bezpieczenstwo.Uprawnienia upr;

        public static void SetBaza(Infra.Bazy.DostepBd baza1)
        { baza = baza1; }

        public static void SetUprawnienia(Infra.Bezpieczenstwo.Uprawnienia upr1)
        { upr = upr1; }

        public AMSMOd(System.Nullable<int> rok, System.Nullable<int> syZak, System.Nullable<int> syStan, System.Nullable<int> syMOd, String naMOd, String opis, String oper, System.Nullable<DateTime> dataCzas)
        {
            this.rok = rok;
            this.syZak = syZak;
            this.syStan = syStan;
            this.syMOd = syMOd;
            this.naMOd = naMOd;
            this.opis = opis;
            this.oper = oper;
            this.dataCzas = dataCzas;
        }

        public AMSMOd()
        {
        }

        /// <summary>
        ///Pobieranie wszystkich rekordw z tabeli. Tabela 'AMSMOd'
        /// </summary>
        /// <param name="ds">DataSet do ktrego zostan zaadowane dane</param>
        /// <returns>Dane w DataSecie</returns>
        public static System.Data.DataSet DajWszystko(System.Data.DataSet ds)
        {
            // The query names the columns in lower case, while the key below looks them up as
            // "Rok" and so on; this works because DataColumnCollection lookups fall back to a
            // case-insensitive match.
            baza.PolDajDS_DA("select rok, syZak, syStan, syMOd, naMOd, opis, oper, dataCzas from AMSMOd", "AMSMOd", ds);
            // Setting the four-column key lets callers find rows by key in the loaded table, and
            // fails if the loaded rows repeat a key.
            ds.Tables["AMSMOd"].PrimaryKey =
                                new System.Data.DataColumn[]{
                                ds.Tables["AMSMOd"].Columns["Rok"],
                                ds.Tables["AMSMOd"].Columns["SyZak"],
                                ds.Tables["AMSMOd"].Columns["SyStan"],
                                ds.Tables["AMSMOd"].Columns["SyMOd"]
                                };
            return ds;
        }

        /// <summary>
        ///Pobieranie danych z bazy dla wybranego rekordu
        /// </summary>
        /// <param name="rok">Rok</param>
        /// <param name="syZak">SyZak</param>
        /// <param name="syStan">SyStan</param>
        /// <param name="syMOd">SyMOd</param>
        /// <returns ></returns>
        public static AMSMOd DajObiekt(
            System.Nullable<int> rok, 
            System.Nullable<int> syZak, 
            System.Nullable<int> syStan, 
            System.Nullable<int> syMOd)
        {
            // A null argument becomes DBNull, and in SQL "Rok = NULL" is not true, so a null key
            // finds no row.
            System.Data.DataTable dt = 
                baza.PolDajDT_DA(
                "select rok, syZak, syStan, syMOd, naMOd, opis, oper, dataCzas from AMSMOd where Rok=@0 AND SyZak=@1 AND SyStan=@2 AND SyMOd=@3", 
                rok == null ? DBNull.Value : (object)rok, System.Data.DbType.Int32, rok == null ? 1 : 4,
                syZak == null ? DBNull.Value : (object)syZak, System.Data.DbType.Int32, syZak == null ? 1 : 4,
                syStan == null ? DBNull.Value : (object)syStan, System.Data.DbType.Int32, syStan == null ? 1 : 4,
                syMOd == null ? DBNull.Value : (object)syMOd, System.Data.DbType.Int32, syMOd == null ? 1 : 4
                );
            AMSMOd x = null;
            // Only the first matching row is converted; an empty result gives null.
            if (dt.Rows.Count > 0)
            {
                x = DataRow2AMSMOd(dt.Rows[0]);
            }
            return x;
        }

        public static bool CzyIstnieje(
            System.Nullable<int> rok,
            System.Nullable<int> syZak,
            System.Nullable<int> syStan,
            System.Nullable<int> syMOd)
        {
            // The cast to int below unboxes the returned object, so the helper must return a boxed
            // int.
            object wynik = 
            baza.PolDajInt(
                "select count(*) from AMSMOd where Rok=@0 AND SyZak=@1 AND SyStan=@2 AND SyMOd=@3",
                rok == null ? DBNull.Value : (object)rok, System.Data.DbType.Int32, rok == null ? 1 : 4,
                syZak == null ? DBNull.Value : (object)syZak, System.Data.DbType.Int32, syZak == null ? 1 : 4,
                syStan == null ? DBNull.Value : (object)syStan, System.Data.DbType.Int32, syStan == null ? 1 : 4,
                syMOd == null ? DBNull.Value : (object)syMOd, System.Data.DbType.Int32, syMOd == null ? 1 : 4);
            
            return ((int) wynik) > 0;
        }

        /// <summary>
        /// Metoda dopisuje do bazy wartoci wszystkich pl tej klasy
        /// </summary>
        /// <returns>true jeli nie wystpiy bdy</returns>
        public bool Dopisz()
        {
            // The Oper column gets upr.Login and DataCzas gets the server's GetDate(); the
            // object's own oper and dataCzas fields are not sent.
            baza.PolBezW("insert into AMSMOd(Rok, SyZak, SyStan, SyMOd, NaMOd, Opis, Oper, DataCzas) values (@0, @1, @2, @3, @4, @5, @6, GetDate())",
                rok == null ? DBNull.Value : (object)rok, System.Data.DbType.Int32, rok == null ? 1 : 4,
                syZak == null ? DBNull.Value : (object)syZak, System.Data.DbType.Int32, syZak == null ? 1 : 4,
                syStan == null ? DBNull.Value : (object)syStan, System.Data.DbType.Int32, syStan == null ? 1 : 4,
                syMOd == null ? DBNull.Value : (object)syMOd, System.Data.DbType.Int32, syMOd == null ? 1 : 4,
                naMOd == null ? DBNull.Value : (object)naMOd, System.Data.DbType.AnsiString, naMOd == null ? 1 : naMOd.Length,
                opis == null ? DBNull.Value : (object)opis, System.Data.DbType.AnsiString, opis == null ? 1 : opis.Length,
                upr.Login, System.Data.DbType.AnsiString, upr.Login.Length
            );
            // The result is always true; a failure reaches the caller as an exception from the
            // helper.
            return true;
        }

        /// <summary>
        /// Metoda modyfikuje do bazy wartoci wszystkich pl tej klasy
        /// </summary>
        /// <returns>true jeli nie wystpiy bdy</returns>
        public bool Modyfikuj()
        {
            // Parameters @7 to @10 repeat the current key values, so the row matched is the one
            // with these keys and the key columns are written back unchanged.
            baza.PolBezW("update AMSMOd set Rok=@0, SyZak=@1, SyStan=@2, SyMOd=@3, NaMOd=@4, Opis=@5, Oper=@6, DataCzas=GetDate() where Rok=@7 and SyZak=@8 and SyStan=@9 and SyMOd=@10",
                rok == null ? DBNull.Value : (object)rok,                    System.Data.DbType.Int32, rok == null ? 1 : 4,
                syZak == null ? DBNull.Value : (object)syZak,                    System.Data.DbType.Int32, syZak == null ? 1 : 4,
                syStan == null ? DBNull.Value : (object)syStan,                    System.Data.DbType.Int32, syStan == null ? 1 : 4,
                syMOd == null ? DBNull.Value : (object)syMOd,                    System.Data.DbType.Int32, syMOd == null ? 1 : 4,
                naMOd == null ? DBNull.Value : (object)naMOd, System.Data.DbType.AnsiString, naMOd == null ? 1 : naMOd.Length,
                opis == null ? DBNull.Value : (object)opis, System.Data.DbType.AnsiString, opis == null ? 1 : opis.Length,
                upr.Login, System.Data.DbType.AnsiString, upr.Login.Length,
                rok == null ? DBNull.Value : (object)rok, System.Data.DbType.Int32, rok == null ? 1 : 4,
                syZak == null ? DBNull.Value : (object)syZak, System.Data.DbType.Int32, syZak == null ? 1 : 4,
                syStan == null ? DBNull.Value : (object)syStan, System.Data.DbType.Int32, syStan == null ? 1 : 4,
                syMOd == null ? DBNull.Value : (object)syMOd, System.Data.DbType.Int32, syMOd == null ? 1 : 4
            );
            return true;
        }

        /// <summary>
        /// Metoda usuwa obiekt z bazy tego obiektu (para kluczy)
        /// </summary>
        /// <returns>true jeli nie wystpiy bdy</returns>
        public bool Usun()
        {
            // Whether a transaction was really opened decides below whether it is committed or
            // rolled back and whether the connection is closed.
            baza.OtworzPolaczenie();
            bool wynik = baza.OtworzTransakcje();
            // These assignments change only the object; the database row gets the login and time
            // from Modyfikuj.
            oper = upr.Login;
            dataCzas = DateTime.Now;

            try
            {
                // The row is first rewritten, stamping Oper with the login and DataCzas with the
                // server time, and only then deleted, inside the same transaction when one was
                // opened.
                Modyfikuj();
                baza.PolBezW(
                    "delete from AMSMOd where Rok=@0 and SyZak=@1 and SyStan=@2 and SyMOd=@3 ",
                    rok == null ? DBNull.Value : (object)rok, System.Data.DbType.Int32, rok == null ? 1 : 4,
                    syZak == null ? DBNull.Value : (object)syZak, System.Data.DbType.Int32, syZak == null ? 1 : 4,
                    syStan == null ? DBNull.Value : (object)syStan, System.Data.DbType.Int32, syStan == null ? 1 : 4,
                    syMOd == null ? DBNull.Value : (object)syMOd, System.Data.DbType.Int32, syMOd == null ? 1 : 4);
                // Gdy miaem transakcj robio commit
                if (wynik)
                {
                    baza.ZamknijTransakcje(true);
                    baza.ZamknijPolaczenie();
                }
            }
            catch (Exception w)
            {
                // On failure the transaction is rolled back when one was opened, and the exception
                // is thrown again so the caller still sees it.
                if (wynik)
                {
                    baza.ZamknijTransakcje(false);
                    baza.ZamknijPolaczenie();
                }
                throw (w);
            }
            return true;
        }

        /// <summary>
        /// Metoda zamienia wiersze z tabeli na obiekt klasy 
        /// </summary>
        /// <param name="dr">Jeden wiersz DataRow</param>
        /// <returns>Obiekt klasy AMSMOd lub pusty gdy jest bd</returns>
        public static AMSMOd DataRow2AMSMOd(DataRow dr)
        {
            // Each column is read in its own try block, so a bad or missing column leaves only
            // that field at its default and the rest are still filled.
            try
            {
                AMSMOd x = new AMSMOd();
                try
                {
                    // Values go through ToString and int.Parse, so any column type whose text is
                    // an integer works; DBNull gives null, for example a null Rok gives rok ==
                    // null instead of 0.
                    x.rok = !dr.IsNull("Rok") ? (int?)int.Parse(dr["Rok"].ToString()) : (int?)null;
                }
                catch { }

                try
                {
                    x.syZak = !dr.IsNull("SyZak") ? (int?)int.Parse(dr["SyZak"].ToString()) : (int?)null;
                }
                catch { }

                try
                {
                    x.syStan = !dr.IsNull("SyStan") ? (int?)int.Parse(dr["SyStan"].ToString()) : (int?)null;
                }
                catch { }

                try
                {
                    x.syMOd = !dr.IsNull("SyMOd") ? (int?)int.Parse(dr["SyMOd"].ToString()) : (int?)null;
                }
                catch { }

                try
                {
                    x.naMOd = !dr.IsNull("NaMOd") ? (String)dr["NaMOd"].ToString() : (String)null;
                }
                catch { }

                try
                {
                    x.opis = !dr.IsNull("Opis") ? (String)dr["Opis"].ToString() : (String)null;
                }
                catch { }

                try
                {
                    x.oper = !dr.IsNull("Oper") ? (String)dr["Oper"].ToString() : (String)null;
                }
                catch { }

                try
                {
                    // DateTime.Parse reads the text form of the value using the current culture.
                    x.dataCzas = !dr.IsNull("DataCzas") ? (DateTime?)DateTime.Parse(dr["DataCzas"].ToString()) : (DateTime?)null;
                }
                catch { }

                return x;
            }
            catch
            {
                return null;
            }
        }

        public static int SzukajPozWDT(AMSMOd x, DataTable dt)
        {
            // Keys are compared as text; a null int? and a DBNull cell both give "", so a null key
            // matches a null cell. For example, rok 5 matches a cell holding 5 because both read
            // "5".
            if (x != null)
            {
                int i = 0;
                while (i < dt.Rows.Count &&
                     (dt.Rows[i]["Rok"].ToString() != x.rok.ToString() ||
                     dt.Rows[i]["SyZak"].ToString() != x.syZak.ToString() ||
                     dt.Rows[i]["SyStan"].ToString() != x.syStan.ToString() ||
                     dt.Rows[i]["SyMOd"].ToString() != x.syMOd.ToString())
                   )
                {
                    i++;
                }
                // Reaching the row count means no row matched, so -1 is returned; a null object
                // also gives -1.
                if (i != dt.Rows.Count)
                {
                    return i;
                }
            }
            return -1;
        }

        /// <summary>
        /// Gives the first row whose column, read as text, equals wartKolumny, converted to an
        /// object; no match or a missing column gives null.
        /// </summary>
        public static AMSMOd SzukajPozWDTPoKolumnie(String nazwaKolumny,String wartKolumny, DataTable dt)
        {
            try
            {
                int i = 0;
                while (i < dt.Rows.Count &&
                     dt.Rows[i][nazwaKolumny].ToString() != wartKolumny)
                {
                    i++;
                }
                if (i == dt.Rows.Count)
                {
                    return null;
                }
                return DataRow2AMSMOd(dt.Rows[i]);
            }
            catch { return null; }
        }

        /*
         * Metody potrzebne dla dostpu przez bazy klas SLOWNIKOW
         * */
        #region IKlasaDziedzinowa Members

        public Infra.Standardy.IKlasaDziedzinowa I_PobierzObiekt(string klucz)
        {
            // These interface members return fixed values (null, false, "", "") and read neither
            // the key nor the database.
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
        ///Pobieranie wszystkich rekordw dla podanej wartoci klucza. Tabela 'AMSMOd'
        /// </summary>
        /// <param name="rok"></param>
        /// <param name="ds"></param>
        /// <returns ></returns>
        public static System.Data.DataSet DajWszystko(int rok, System.Data.DataSet ds)
        {
            // Loads only the rows of one year, with the same four-column key as the unfiltered
            // overload.
            baza.PolDajDS_DA("select rok, syZak, syStan, syMOd, naMOd, opis, oper, dataCzas from AMSMOd where rok=@0", "AMSMOd", ds, rok, System.Data.DbType.Int32, 4);
            ds.Tables["AMSMOd"].PrimaryKey =
                                new System.Data.DataColumn[]{
                                ds.Tables["AMSMOd"].Columns["Rok"],
                                ds.Tables["AMSMOd"].Columns["SyZak"],
                                ds.Tables["AMSMOd"].Columns["SyStan"],
                                ds.Tables["AMSMOd"].Columns["SyMOd"]
                                };
            return ds;
        }
        public static System.Data.DataSet DajWszystkoCOpis(int rok, System.Data.DataSet ds)
        {
            // COpis joins the number and the name, for example syMOd 12 and naMOd "Kowal" give "12
            // - Kowal"; a NULL naMOd makes COpis NULL under SQL Server's default concatenation
            // rules.
            baza.PolDajDS_DA("select rok, syZak, syStan, syMOd, CONVERT(VARCHAR, syMOd)+' - '+naMOd as COpis, naMOd, opis, oper, dataCzas from AMSMOd where rok=@0", "AMSMOd", ds, rok, System.Data.DbType.Int32, 4);
            ds.Tables["AMSMOd"].PrimaryKey =
                                new System.Data.DataColumn[]{
                                    ds.Tables["AMSMOd"].Columns["Rok"],
                                    ds.Tables["AMSMOd"].Columns["SyZak"],
                                    ds.Tables["AMSMOd"].Columns["SyStan"],
                                    ds.Tables["AMSMOd"].Columns["SyMOd"]
                                };
            return ds;
        }
    }
}
