/*
 * Stores and reads translated names of product parameters, one row per group code, product code,
 * parameter code and language, in the CRMProduktyParJez table. SetBaza and SetUprawnienia fill
 * static fields that all instances share, and every data method uses them, so both must be called
 * first. Lookups, existence checks, inserts, updates and deletes build parameterised SQL from the
 * four key parts. Rows are mapped to objects by DataRow2CRMProduktyParJez. DajWszystko and
 * DajWszystkoGrupaProduktKod fill a DataSet table whose primary key is set to the same four
 * columns.
 */
using System;
using System.Data;
using Infra.Bazy;
using Infra.Reports;
using Infra.Narzedzia;
using Infra.Formy;
using Infra.Standardy;
using Infra.Bezpieczenstwo;
using C1.C1Report;
namespace CRM {
    /// <summary>
    /// Tłumaczenie słownika parametrów
    /// </summary>
    [InitDb(),InitUpr()]
    public class CRMProduktyParJez : IKlasaDziedzinowa {
        /// <summary>
        /// Nazwa grupy produktów/kategorii
        /// </summary>
        public string kodGrupy;
        public string kodProduktu;
        /// <summary>
        /// Kod parametru w obrębie Produktu
        /// </summary>
        public string kod;
        /// <summary>
        /// Symbol języka 2znakowy bez polskich znakóww
        /// </summary>
        public string jezyk;
        
        /// <summary>
        /// Tłumaczenie dla języka
        /// </summary>
        public string nazwa;
        /// <summary>
        /// Login of the last user who wrote the row; the insert and update statements take it from
        /// the permissions object, not from this field.
        /// </summary>
        public string oper;
        /// <summary>
        /// Time of the last write; the database sets it with GetDate() on insert and update, so a
        /// value assigned here is not stored.
        /// </summary>
        public DateTime? dataCzas;
        /// <summary>
        /// Shared by every instance and set through SetBaza; any data method called before that
        /// fails on a null reference.
        /// </summary>
        private static DostepBd baza;
        private static Uprawnienia upr;
        public static void SetBaza(DostepBd baza1) {
            baza = baza1;
        }
        public static void SetUprawnienia(Uprawnienia upr1)
        {
            upr = upr1;
        }

        public CRMProduktyParJez(string kodGrupy, string kodProduktu, string kod, string jezyk, string nazwa, string oper, DateTime? dataCzas) {
            this.kodGrupy = kodGrupy;
            this.kodProduktu = kodProduktu;
            this.kod = kod;
            this.jezyk = jezyk;
            this.nazwa = nazwa;
            this.oper = oper;
            this.dataCzas = dataCzas;
        }
        public CRMProduktyParJez() {
        }
        
        /// <summary>
        /// Loads every translation into the "CRMProduktyParJez" table of ds. It then sets the
        /// four-column key, which enables Rows.Find by that key and makes the table reject
        /// duplicate keys.
        /// </summary>
        public static DataSet DajWszystko(DataSet ds) {
            baza.PolDajDS_DA("select kodGrupy, kodProduktu, kod, jezyk, nazwa, oper, dataCzas from CRMProduktyParJez", "CRMProduktyParJez", ds);
            ds.Tables["CRMProduktyParJez"].PrimaryKey = new System.Data.DataColumn[] { ds.Tables["CRMProduktyParJez"].Columns["KodGrupy"], ds.Tables["CRMProduktyParJez"].Columns["KodProduktu"], ds.Tables["CRMProduktyParJez"].Columns["Kod"], ds.Tables["CRMProduktyParJez"].Columns["Jezyk"] };
            return ds;
        }
        public static CRMProduktyParJez DajObiekt(string kodGrupy, string kodProduktu, string kod, string jezyk) {
            // A null key part is sent as DBNull with length 1, and any other value as AnsiString
            // with its own length; every query below uses this same pattern.
            DataTable dt = baza.PolDajDT_DA("select kodGrupy, kodProduktu, kod, jezyk, nazwa, oper, dataCzas from CRMProduktyParJez where KodGrupy=@0 AND KodProduktu=@1 AND Kod=@2 AND Jezyk=@3", kodGrupy == null ? DBNull.Value : (object)kodGrupy, DbType.AnsiString, kodGrupy == null ? 1 : kodGrupy.Length, kodProduktu == null ? DBNull.Value : (object)kodProduktu, DbType.AnsiString, kodProduktu == null ? 1 : kodProduktu.Length, kod == null ? DBNull.Value : (object)kod, DbType.AnsiString, kod == null ? 1 : kod.Length, jezyk == null ? DBNull.Value : (object)jezyk, DbType.AnsiString, jezyk == null ? 1 : jezyk.Length);
            CRMProduktyParJez rv = null;
            // Returns only the first matching row, or null when nothing matches.
            if (dt.Rows.Count > 0) {
                rv = DataRow2CRMProduktyParJez(dt.Rows[0]);
            }
            return rv;
        }
        public static bool CzyIstnieje(string kodGrupy, string kodProduktu, string kod, string jezyk) {
            // Counts the matching rows, so any count above zero means the translation exists.
            return baza.PolDajInt("select count(*) from CRMProduktyParJez where KodGrupy=@0 AND KodProduktu=@1 AND Kod=@2 AND Jezyk=@3", kodGrupy == null ? DBNull.Value : (object)kodGrupy, DbType.AnsiString, kodGrupy == null ? 1 : kodGrupy.Length, kodProduktu == null ? DBNull.Value : (object)kodProduktu, DbType.AnsiString, kodProduktu == null ? 1 : kodProduktu.Length, kod == null ? DBNull.Value : (object)kod, DbType.AnsiString, kod == null ? 1 : kod.Length, jezyk == null ? DBNull.Value : (object)jezyk, DbType.AnsiString, jezyk == null ? 1 : jezyk.Length) > 0;
        }
        public bool Dopisz() {
            // Oper is filled from upr.Login and DataCzas from the server clock, so the object's
            // oper and dataCzas fields are ignored. Errors from the call are not caught, so true
            // is the only value ever returned.
            baza.PolBezW("insert into CRMProduktyParJez(KodGrupy, KodProduktu, Kod, Jezyk, Nazwa, Oper, DataCzas) values (@0, @1, @2, @3, @4, @5, GetDate())", kodGrupy == null ? DBNull.Value : (object)kodGrupy, DbType.AnsiString, kodGrupy == null ? 1 : kodGrupy.Length, kodProduktu == null ? DBNull.Value : (object)kodProduktu, DbType.AnsiString, kodProduktu == null ? 1 : kodProduktu.Length, kod == null ? DBNull.Value : (object)kod, DbType.AnsiString, kod == null ? 1 : kod.Length, jezyk == null ? DBNull.Value : (object)jezyk, DbType.AnsiString, jezyk == null ? 1 : jezyk.Length, nazwa == null ? DBNull.Value : (object)nazwa, DbType.AnsiString, nazwa == null ? 1 : nazwa.Length, upr.Login, DbType.AnsiString, upr.Login.Length);
            return true;
        }
        public bool Modyfikuj() {
            // The key columns are set to the same values they are matched on, so in effect only
            // Nazwa, Oper and DataCzas change. A row whose key does not match is left unchanged
            // without an error.
            baza.PolBezW("update CRMProduktyParJez set KodGrupy=@0, KodProduktu=@1, Kod=@2, Jezyk=@3, Nazwa=@4, Oper=@5, DataCzas=GetDate() where KodGrupy=@6 and KodProduktu=@7 and Kod=@8 and Jezyk=@9", kodGrupy == null ? DBNull.Value : (object)kodGrupy, DbType.AnsiString, kodGrupy == null ? 1 : kodGrupy.Length, kodProduktu == null ? DBNull.Value : (object)kodProduktu, DbType.AnsiString, kodProduktu == null ? 1 : kodProduktu.Length, kod == null ? DBNull.Value : (object)kod, DbType.AnsiString, kod == null ? 1 : kod.Length, jezyk == null ? DBNull.Value : (object)jezyk, DbType.AnsiString, jezyk == null ? 1 : jezyk.Length, nazwa == null ? DBNull.Value : (object)nazwa, DbType.AnsiString, nazwa == null ? 1 : nazwa.Length, upr.Login, DbType.AnsiString, upr.Login.Length, kodGrupy == null ? DBNull.Value : (object)kodGrupy, DbType.AnsiString, kodGrupy == null ? 1 : kodGrupy.Length, kodProduktu == null ? DBNull.Value : (object)kodProduktu, DbType.AnsiString, kodProduktu == null ? 1 : kodProduktu.Length, kod == null ? DBNull.Value : (object)kod, DbType.AnsiString, kod == null ? 1 : kod.Length, jezyk == null ? DBNull.Value : (object)jezyk, DbType.AnsiString, jezyk == null ? 1 : jezyk.Length);
            return true;
        }
        public bool Usun() {
            baza.OtworzPolaczenie();
            // Commit or rollback and closing the connection happen only when OtworzTransakcje
            // returned true.
            bool otwarlem = baza.OtworzTransakcje();
            oper = upr.Login;
            dataCzas = DateTime.Now;
            try {
                // Runs the update first in the same transaction, so the row is stamped with the
                // current login and server time just before the delete. If either statement
                // throws, the transaction is rolled back and the exception is rethrown.
                Modyfikuj();
                baza.PolBezW("delete from CRMProduktyParJez where KodGrupy=@0 and KodProduktu=@1 and Kod=@2 and Jezyk=@3 ", kodGrupy == null ? DBNull.Value : (object)kodGrupy, DbType.AnsiString, kodGrupy == null ? 1 : kodGrupy.Length, kodProduktu == null ? DBNull.Value : (object)kodProduktu, DbType.AnsiString, kodProduktu == null ? 1 : kodProduktu.Length, kod == null ? DBNull.Value : (object)kod, DbType.AnsiString, kod == null ? 1 : kod.Length, jezyk == null ? DBNull.Value : (object)jezyk, DbType.AnsiString, jezyk == null ? 1 : jezyk.Length);
                if (otwarlem) {
                    baza.ZamknijTransakcje(true);
                    baza.ZamknijPolaczenie();
                }
            } catch (System.Exception e) {
                if (otwarlem) {
                    baza.ZamknijTransakcje(false);
                    baza.ZamknijPolaczenie();
                }
                throw (e);
            }
            return true;
        }
        
        /// <summary>
        /// Each column is read inside its own try, so a missing or unreadable column leaves that
        /// field null instead of failing the whole mapping. The outer catch returns null only if
        /// creating the object itself fails.
        /// </summary>
        public static CRMProduktyParJez DataRow2CRMProduktyParJez(DataRow dr) {
            try {
                CRMProduktyParJez rv = new CRMProduktyParJez();
                try {
                    rv.kodGrupy = dr.IsNull("KodGrupy") ? null : dr["KodGrupy"].ToString();
                } catch {
                }
                try {
                    rv.kodProduktu = dr.IsNull("KodProduktu") ? null : dr["KodProduktu"].ToString();
                } catch {
                }
                try {
                    rv.kod = dr.IsNull("Kod") ? null : dr["Kod"].ToString();
                } catch {
                }
                try {
                    rv.jezyk = dr.IsNull("Jezyk") ? null : dr["Jezyk"].ToString();
                } catch {
                }
                try {
                    rv.nazwa = dr.IsNull("Nazwa") ? null : dr["Nazwa"].ToString();
                } catch {
                }
                try {
                    rv.oper = dr.IsNull("Oper") ? null : dr["Oper"].ToString();
                } catch {
                }
                try {
                    // DataCzas is converted through its string form with DateTime.Parse; a parse
                    // failure leaves the field null.
                    rv.dataCzas = dr.IsNull("DataCzas") ? null : (DateTime?)DateTime.Parse(dr["DataCzas"].ToString());
                } catch {
                }
                return rv;
            } catch {
                return null;
            }
        }
        /// <summary>
        /// Scans the rows in order and compares the four key columns as strings. It returns the
        /// index of the first row whose four keys all match, or -1 when there is no match or x is
        /// null. For example, a match in the third row returns 2.
        /// </summary>
        public static int SzukajPozWDT(CRMProduktyParJez x, DataTable dt) {
            if (x != null) {
                int i = 0;
                while ((i < dt.Rows.Count) && (
                    dt.Rows[i]["KodGrupy"].ToString() != x.kodGrupy.ToString()
                    || dt.Rows[i]["KodProduktu"].ToString() != x.kodProduktu.ToString()
                    || dt.Rows[i]["Kod"].ToString() != x.kod.ToString()
                    || dt.Rows[i]["Jezyk"].ToString() != x.jezyk.ToString()
                    )) i++;
                if (i != dt.Rows.Count) return i;
                return -1;
            } else return -1;
        }
        /// <summary>
        /// Returns the first row whose column, read as a string, equals wartKolumny, mapped to an
        /// object. It returns null when no row matches or when any exception occurs, such as an
        /// unknown column name.
        /// </summary>
        public static CRMProduktyParJez SzukajPozWDTPoKolumnie(string nazwaKolumny, string wartKolumny, DataTable dt) {
            try {
                int i = 0;
                while ((i < dt.Rows.Count) && (
                    dt.Rows[i][nazwaKolumny].ToString() != wartKolumny)
                    ) i++;
                if (i == dt.Rows.Count) return null;
                return DataRow2CRMProduktyParJez(dt.Rows[i]);
            } catch {
                return null;
            }
        }

        #region IKlasaDziedzinowa Members

        /// <summary>
        /// These interface members return fixed values (null, false, empty string) and do not touch
        /// the database.
        /// </summary>
        public Infra.Standardy.IKlasaDziedzinowa I_PobierzObiekt(string klucz) {
            return null;
        }

        public bool I_SprawdzPoprawnosc(string klucz) {
            return false;
        }

        public string I_PobierzOpis(string klucz) {
            return "";
        }

        public string I_DajKlucz() {
            return "";
        }

        /// <summary>
        /// Loads every language's translation of one parameter with select *. It sets the same
        /// four-column key as DajWszystko, so both fill the table in the same way.
        /// </summary>
        public static DataSet DajWszystkoGrupaProduktKod(string kodGrupy, string kodProduktu, string kod, DataSet ds)
        {
            baza.PolDajDS_DA("select * from CRMProduktyParJez where KodGrupy=@0 AND KodProduktu=@1 AND Kod=@2", "CRMProduktyParJez", ds, kodGrupy == null ? DBNull.Value : (object)kodGrupy, DbType.AnsiString, kodGrupy == null ? 1 : kodGrupy.Length, kodProduktu == null ? DBNull.Value : (object)kodProduktu, DbType.AnsiString, kodProduktu == null ? 1 : kodProduktu.Length, kod == null ? DBNull.Value : (object)kod, DbType.AnsiString, kod == null ? 1 : kod.Length);
            ds.Tables["CRMProduktyParJez"].PrimaryKey = new System.Data.DataColumn[] { ds.Tables["CRMProduktyParJez"].Columns["KodGrupy"], ds.Tables["CRMProduktyParJez"].Columns["KodProduktu"], ds.Tables["CRMProduktyParJez"].Columns["Kod"], ds.Tables["CRMProduktyParJez"].Columns["Jezyk"] };
            return ds;
        }

        #endregion
    }
}
