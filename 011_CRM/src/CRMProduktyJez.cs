/*
 * Maps rows of the CRMProduktyJez table to objects and back; each row is keyed by group code,
 * product code and language. Static methods fill a caller's DataSet or DataTable through the
 * shared DostepBd, look up or count one key, and delete by group and product. Instance methods
 * insert, update or delete the row matching the object's key. Both static handles are set through
 * SetBaza and SetUprawnienia and must be in place before any query. The login from Uprawnienia is
 * written to Oper on every insert and update.
 */
using System;
using System.Linq;
using System.Data;
using Infra.Bazy;
using Infra.Bezpieczenstwo;
using Infra.Standardy;
using Infra.Wyjatki;
using Infra.Formy;

namespace CRM {
[InitDb, InitUpr]
	public class CRMProduktyJez : IKlasaDziedzinowa {

            /// <summary>
            /// The fields mirror the table columns; kodGrupy, kodProduktu and jezyk together form
            /// the key used in every WHERE clause and in the DataTable primary keys.
            /// </summary>
            public string kodGrupy;
            public string kodProduktu;
            public string jezyk;
            public string nazwa;
            public string jednMiary;
            public string oper;
            public DateTime? dataCzas;

       /// <summary>
       /// Shared by all instances and static methods; it stays null until SetBaza is called, so any
       /// query made before that fails.
       /// </summary>
       static DostepBd baza;
        static Uprawnienia upr;

        /// <summary>
        /// pKodGrupy must not be null, since its Length is passed as the parameter size.
        /// </summary>
        public static DataSet DajWszystkoDlaGrupy(DataSet ds, string pKodGrupy)
        {

            baza.PolDajDS_DA("select * from CRMProduktyJez" + " where KodGrupy=@0", "CRMProduktyJez", ds, pKodGrupy, DbType.AnsiString, pKodGrupy.Length);
            // Setting the composite key after the fill lets callers use Rows.Find with group,
            // product and language values.
            ds.Tables["CRMProduktyJez"].PrimaryKey = new DataColumn[] { ds.Tables["CRMProduktyJez"].Columns["KodGrupy"], ds.Tables["CRMProduktyJez"].Columns["KodProduktu"], ds.Tables["CRMProduktyJez"].Columns["Jezyk"] };
            return ds;
        }


        public static DataSet DajWszystkoDlaGrupaProdukt(DataSet ds, string pKodGrupy, string pKodProduktu)
        {

            baza.PolDajDS_DA("select * from CRMProduktyJez" + " where KodGrupy=@0 and KodProduktu=@1", "CRMProduktyJez", ds, pKodGrupy, DbType.AnsiString, pKodGrupy.Length, pKodProduktu, DbType.AnsiString, pKodProduktu.Length);
            ds.Tables["CRMProduktyJez"].PrimaryKey = new DataColumn[] { ds.Tables["CRMProduktyJez"].Columns["KodGrupy"], ds.Tables["CRMProduktyJez"].Columns["KodProduktu"], ds.Tables["CRMProduktyJez"].Columns["Jezyk"] };
            return ds;
        }


        /// <summary>
        /// Removes every language variant of one product in a single statement, without the audit
        /// update that Usun performs.
        /// </summary>
        public static void UsunWszystkoDlaGrupaProdukt(string pKodGrupy, string pKodProduktu)
        {

            baza.PolBezW("delete from CRMProduktyJez where KodGrupy=@0 and KodProduktu=@1", pKodGrupy, DbType.AnsiString, pKodGrupy.Length, pKodProduktu, DbType.AnsiString, pKodProduktu.Length);
        }

        public static void SetBaza(DostepBd baza1)
        {
            baza = baza1;
        }

        public static void SetUprawnienia(Uprawnienia upr1)
        {
            upr = upr1;
        }

        public CRMProduktyJez(string kodGrupy, string kodProduktu, string jezyk, string nazwa, string jednMiary, string oper, DateTime? dataCzas)
        {
            this.kodGrupy = kodGrupy;
            this.kodProduktu = kodProduktu;
            this.jezyk = jezyk;
            this.nazwa = nazwa;
            this.jednMiary = jednMiary;
            this.oper = oper;
            this.dataCzas = dataCzas;
        }

        public CRMProduktyJez()
        {
        }

        /// <summary>
        /// Selects lower-case column names, but the key assignment still finds them because
        /// DataTable column lookup falls back to a case-insensitive match.
        /// </summary>
        public static DataSet DajWszystko(DataSet ds)
        {
            baza.PolDajDS_DA("select kodGrupy, kodProduktu, jezyk, nazwa, jednMiary, oper, dataCzas" + " from CRMProduktyJez", "CRMProduktyJez", ds);
            ds.Tables["CRMProduktyJez"].PrimaryKey = new DataColumn[] { ds.Tables["CRMProduktyJez"].Columns["KodGrupy"], ds.Tables["CRMProduktyJez"].Columns["KodProduktu"], ds.Tables["CRMProduktyJez"].Columns["Jezyk"] };
            return ds;
        }

        public static CRMProduktyJez DajObiekt(string kodGrupy, string kodProduktu, string jezyk)
        {
            // Arguments come in value, DbType, size triples bound to @0, @1 and @2 in order. A
            // null key is sent as DBNull with size 1, and SQL equality with NULL never matches, so
            // a null part yields no row.
            DataTable dt = baza.PolDajDT_DA("select kodGrupy, kodProduktu, jezyk, nazwa, jednMiary, oper, dataCzas" + " from CRMProduktyJez" + " where KodGrupy=@0 AND KodProduktu=@1 AND Jezyk=@2", (object)kodGrupy ?? DBNull.Value, DbType.AnsiString, kodGrupy == null ? 1 : kodGrupy.Length, (object)kodProduktu ?? DBNull.Value, DbType.AnsiString, kodProduktu == null ? 1 : kodProduktu.Length, (object)jezyk ?? DBNull.Value, DbType.AnsiString, jezyk == null ? 1 : jezyk.Length);

            CRMProduktyJez wynik = null;
            // When several rows match, only the first is mapped; when none match, null is
            // returned.
            if (dt.Rows.Count > 0)
                wynik = DataRow2CRMProduktyJez(dt.Rows[0]);

            return wynik;
        }

        public static bool CzyIstnieje(string kodGrupy, string kodProduktu, string jezyk)
        {
            return baza.PolDajInt("select count(*) from CRMProduktyJez" + " where KodGrupy=@0 AND KodProduktu=@1 AND Jezyk=@2", (object)kodGrupy ?? DBNull.Value, DbType.AnsiString, kodGrupy == null ? 1 : kodGrupy.Length, (object)kodProduktu ?? DBNull.Value, DbType.AnsiString, kodProduktu == null ? 1 : kodProduktu.Length, (object)jezyk ?? DBNull.Value, DbType.AnsiString, jezyk == null ? 1 : jezyk.Length) > 0;
        }

        public bool Dopisz()
        {
            // The oper and dataCzas fields are not sent: Oper takes the current login and DataCzas
            // takes the server clock from GetDate().
            baza.PolBezW("insert into CRMProduktyJez(KodGrupy, KodProduktu, Jezyk, Nazwa, JednMiary, Oper, DataCzas)" + " values (@0, @1, @2, @3, @4, @5, GetDate())", (object)kodGrupy ?? DBNull.Value, DbType.AnsiString, kodGrupy == null ? 1 : kodGrupy.Length, (object)kodProduktu ?? DBNull.Value, DbType.AnsiString, kodProduktu == null ? 1 : kodProduktu.Length, (object)jezyk ?? DBNull.Value, DbType.AnsiString, jezyk == null ? 1 : jezyk.Length, (object)nazwa ?? DBNull.Value, DbType.AnsiString, nazwa == null ? 1 : nazwa.Length, (object)jednMiary ?? DBNull.Value, DbType.AnsiString, jednMiary == null ? 1 : jednMiary.Length, upr.Login, DbType.AnsiString, upr.Login.Length);
            return true;
        }

        public bool Modyfikuj()
        {
            // The key columns are set to the same values the WHERE clause matches, so in effect
            // only Nazwa, JednMiary, Oper and DataCzas change, and a key cannot be renamed here.
            // Database errors propagate; the method only ever returns true.
            baza.PolBezW("update CRMProduktyJez set KodGrupy=@0, KodProduktu=@1, Jezyk=@2, Nazwa=@3, JednMiary=@4" + ", Oper=@5, DataCzas=GetDate()" + " where KodGrupy=@6 and KodProduktu=@7 and Jezyk=@8", (object)kodGrupy ?? DBNull.Value, DbType.AnsiString, kodGrupy == null ? 1 : kodGrupy.Length, (object)kodProduktu ?? DBNull.Value, DbType.AnsiString, kodProduktu == null ? 1 : kodProduktu.Length, (object)jezyk ?? DBNull.Value, DbType.AnsiString, jezyk == null ? 1 : jezyk.Length, (object)nazwa ?? DBNull.Value, DbType.AnsiString, nazwa == null ? 1 : nazwa.Length, (object)jednMiary ?? DBNull.Value, DbType.AnsiString, jednMiary == null ? 1 : jednMiary.Length, upr.Login, DbType.AnsiString, upr.Login.Length, (object)kodGrupy ?? DBNull.Value, DbType.AnsiString, kodGrupy == null ? 1 : kodGrupy.Length, (object)kodProduktu ?? DBNull.Value, DbType.AnsiString, kodProduktu == null ? 1 : kodProduktu.Length, (object)jezyk ?? DBNull.Value, DbType.AnsiString, jezyk == null ? 1 : jezyk.Length);
            return true;
        }

        public bool Usun()
        {
            baza.OtworzPolaczenie();
            // Commit or rollback and closing happen below only when this call returned true;
            // otherwise the transaction and connection are left open here.
            bool czyJestTran = baza.OtworzTransakcje();

            this.oper = upr.Login;
            this.dataCzas = DateTime.Now;

            try
            {
                // The row is first updated so Oper and DataCzas carry the deleting user and time,
                // then deleted in the same transaction; if either step throws, both are rolled
                // back together.
                Modyfikuj();
                baza.PolBezW("delete from CRMProduktyJez where KodGrupy=@0 and KodProduktu=@1 and Jezyk=@2 ", (object)kodGrupy ?? DBNull.Value, DbType.AnsiString, kodGrupy == null ? 1 : kodGrupy.Length, (object)kodProduktu ?? DBNull.Value, DbType.AnsiString, kodProduktu == null ? 1 : kodProduktu.Length, (object)jezyk ?? DBNull.Value, DbType.AnsiString, jezyk == null ? 1 : jezyk.Length);
                if (czyJestTran)
                {
                    baza.ZamknijTransakcje(true);
                    baza.ZamknijPolaczenie();
                }
            }
            catch (Exception e)
            {
                if (czyJestTran)
                {
                    baza.ZamknijTransakcje(false);
                    baza.ZamknijPolaczenie();
                }
                // The exception is rethrown after rollback, so callers see the failure rather than
                // a false result.
                throw e;
            }
            return true;
        }


        public static CRMProduktyJez DataRow2CRMProduktyJez(DataRow dr)
        {
            try
            {
                CRMProduktyJez wynik = new CRMProduktyJez();
                // Each column is read in its own try, so a missing column or bad value leaves just
                // that field null while the others are still filled.
                try { wynik.kodGrupy = dr.IsNull("KodGrupy") ? null : dr["KodGrupy"].ToString(); }
                catch { };
                try { wynik.kodProduktu = dr.IsNull("KodProduktu") ? null : dr["KodProduktu"].ToString(); }
                catch { };
                try { wynik.jezyk = dr.IsNull("Jezyk") ? null : dr["Jezyk"].ToString(); }
                catch { };
                try { wynik.nazwa = dr.IsNull("Nazwa") ? null : dr["Nazwa"].ToString(); }
                catch { };
                try { wynik.jednMiary = dr.IsNull("JednMiary") ? null : dr["JednMiary"].ToString(); }
                catch { };
                try { wynik.oper = dr.IsNull("Oper") ? null : dr["Oper"].ToString(); }
                catch { };
                // The value is converted to text and parsed back, so the result depends on the
                // current culture's date format.
                try { wynik.dataCzas = dr.IsNull("DataCzas") ? null : (DateTime?)DateTime.Parse(dr["DataCzas"].ToString()); }
                catch { };
                return wynik;
            }
            catch
            {
                return null;
            }
        }

        public static int SzukajPozWDT(CRMProduktyJez x, DataTable dt)
        {
            if (x != null)
            {
                int i;
                // Linear scan comparing the text of the three key columns. For rows (A,P1,PL) and
                // (A,P1,EN) and x = (A,P1,EN), the loop stops at i = 1 and 1 is returned.
                for (i = 0; i < dt.Rows.Count && (dt.Rows[i]["KodGrupy"].ToString() != x.kodGrupy.ToString() || dt.Rows[i]["KodProduktu"].ToString() != x.kodProduktu.ToString() || dt.Rows[i]["Jezyk"].ToString() != x.jezyk.ToString()); i++) ;
                if (i != dt.Rows.Count)
                    return i;
                else
              return -1;
            }
            else
                return -1;
        }

        public static CRMProduktyJez SzukajPozWDTPoKolumnie(string nazwaKolumny, string wartKolumny, DataTable dt)
        {
            try
            {
                int i;
                // Returns the first row whose column text equals wartKolumny. An unknown column
                // name throws inside the try and also yields null, so null can mean either no
                // match or a bad column.
                for (i = 0; i < dt.Rows.Count && dt.Rows[i][nazwaKolumny].ToString() != wartKolumny; i++) ;
                if (i == dt.Rows.Count)
                    return null;
                else
                    return DataRow2CRMProduktyJez(dt.Rows[i]);

            }
            catch
            {
                return null;
            }
        }


    /// <summary>
    /// These interface members return a fixed null, false or empty string and do not use the klucz
    /// argument.
    /// </summary>
    public IKlasaDziedzinowa I_PobierzObiekt(string klucz){
        return null;}
    public bool I_SprawdzPoprawnosc(string klucz){
        return false;}
    public string I_PobierzOpis(string klucz){
        return "";}
    public string I_DajKlucz(){
        return "";}
	}
}
