/*
 * Maps rows of the XTPKPrzeciwstawne table, keyed by OkresO, Konto, Strona and KontoPrzeciw, to
 * XTPKPrzeciwstawne objects and back. The static baza and upr must be set through SetBaza and
 * SetUprawnienia before any call. Reads fill DataSet tables, some joined with XTPKOpis for account
 * names, or build single objects via DataRow2XTPKPrzeciwstawne. Writes stamp the operator from
 * upr.Login. Both deletion paths, for one row or for all rows of an account, first update the
 * audit columns and then delete, inside one transaction.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Infra.Standardy;
using Infra.Formy;

namespace Infra.GarmeTor
{
    /// <summary>
    /// Odpowiedzialność: XTPKPrzeciwstawne.
    /// </summary>
    [InitDb]
    [InitUpr]
    [DbVersion(1, 31)]
    public class XTPKPrzeciwstawne : IKlasaDziedzinowa
    {
        /// <summary>
        /// Shared by every instance; all queries and writes go through it.
        /// </summary>
        private static Infra.Bazy.DostepBd baza;
        /// <summary>
        /// Supplies the Login written as operator by Dopisz, Modyfikuj and
        /// UsunPrzeciwstawneDlaKonta.
        /// </summary>
        private static Infra.Bezpieczenstwo.Uprawnienia upr;

        public static void SetBaza(Infra.Bazy.DostepBd baza1){baza=baza1;}
        public static void SetUprawnienia(Infra.Bezpieczenstwo.Uprawnienia upr1) { upr = upr1; }

        public int okresO;
        public string konto = "";
        public string strona = "";
        public string kontoPrzeciw = "";
        public bool czyRaportPrzeciw;
        public string opis255 = "";
        public bool blokada;
        public string operZaloz = "";
        public DateTime dataCzasZaloz = Convert.ToDateTime("1-1-1753");
        public string oper = "";
        public DateTime dataCzas = Convert.ToDateTime("1-1-1753");

        public XTPKPrzeciwstawne() { }

        public XTPKPrzeciwstawne(int okresO, string konto, string strona, string kontoPrzeciw, bool czyRaportPrzeciw, string opis255, bool blokada, string operZaloz, DateTime dataCzasZaloz, string oper, DateTime dataCzas){
            this.okresO = okresO;
            this.konto = konto;
            this.strona = strona;
            this.kontoPrzeciw = kontoPrzeciw;
            this.czyRaportPrzeciw = czyRaportPrzeciw;
            this.opis255 = opis255;
            this.blokada = blokada;
            this.operZaloz = operZaloz;
            this.dataCzasZaloz = dataCzasZaloz;
            this.oper = oper;
            this.dataCzas = dataCzas;
        }

        /// <summary>
        /// Loads every row of every period into table XTPKPrzeciwstawne of ds and keys it by the
        /// four key columns. The capitalised column lookups find the lower-case selected names
        /// because DataColumnCollection matches case-insensitively when no exact match exists.
        /// </summary>
        public static DataSet DajWszystko(DataSet ds){
            baza.PolDajDS_DA("select okresO, konto, strona, kontoPrzeciw, czyRaportPrzeciw, opis255, blokada, operZaloz, dataCzasZaloz, oper, dataCzas from XTPKPrzeciwstawne", "XTPKPrzeciwstawne", ds);
            ds.Tables["XTPKPrzeciwstawne"].PrimaryKey = new DataColumn[] {ds.Tables["XTPKPrzeciwstawne"].Columns["OkresO"], ds.Tables["XTPKPrzeciwstawne"].Columns["Konto"], ds.Tables["XTPKPrzeciwstawne"].Columns["Strona"], ds.Tables["XTPKPrzeciwstawne"].Columns["KontoPrzeciw"]};
            return ds;
        }

        /// <summary>
        /// Returns the row with this four-part key as an object, or null. A null string argument
        /// throws when its Length is read for the parameter size.
        /// </summary>
        public static XTPKPrzeciwstawne DajObiekt(int okresO, string konto, string strona, string kontoPrzeciw){
            DataTable dt = baza.PolDajDT_DA("select okresO, konto, strona, kontoPrzeciw, czyRaportPrzeciw, opis255, blokada, operZaloz, dataCzasZaloz, oper, dataCzas from XTPKPrzeciwstawne where OkresO=@0 AND Konto=@1 AND Strona=@2 AND KontoPrzeciw=@3",
                okresO, DbType.Int16,2, konto, DbType.AnsiString,konto.Length, strona, DbType.AnsiString,strona.Length, kontoPrzeciw, DbType.AnsiString,kontoPrzeciw.Length);
            XTPKPrzeciwstawne xx = null;
            if(dt.Rows.Count > 0) xx = DataRow2XTPKPrzeciwstawne(dt.Rows[0]);
            return xx;
        }
        /// <summary>
        /// True when at least one row has the four-part key.
        /// </summary>
        public static bool CzyIstnieje(int okresO, string konto, string strona, string kontoPrzeciw){
            return baza.PolDajInt("select count(*) from XTPKPrzeciwstawne where OkresO=@0 AND Konto=@1 AND Strona=@2 AND KontoPrzeciw=@3", okresO, DbType.Int16,2, konto, DbType.AnsiString,konto.Length, strona, DbType.AnsiString,strona.Length, kontoPrzeciw, DbType.AnsiString,kontoPrzeciw.Length) > 0;
        }

        /// <summary>
        /// Ignores the instance's operZaloz, dataCzasZaloz, oper and dataCzas. Both operator
        /// columns get upr.Login and both time columns get the server's GetDate(). It always
        /// returns true; errors propagate.
        /// </summary>
        public bool Dopisz() {
            baza.PolBezW("insert into XTPKPrzeciwstawne(OkresO, Konto, Strona, KontoPrzeciw, CzyRaportPrzeciw, Opis255, Blokada, OperZaloz, DataCzasZaloz, Oper, DataCzas) " +
            "values (@0, @1, @2, @3, @4, @5, @6, @7, GetDate(), @8, GetDate())", okresO, DbType.Int16,2, konto, DbType.AnsiString,konto.Length, strona, DbType.AnsiString,strona.Length, kontoPrzeciw, DbType.AnsiString,kontoPrzeciw.Length, czyRaportPrzeciw, DbType.Boolean,1, opis255, DbType.AnsiString,opis255.Length, blokada, DbType.Boolean,1, upr.Login, DbType.AnsiString,upr.Login.Length, upr.Login, DbType.AnsiString,upr.Login.Length);
            return true;
        }
        /// <summary>
        /// Keeps OperZaloz and DataCzasZaloz from the fields, writes upr.Login as Oper and the
        /// server time as DataCzas. The WHERE uses the same key values as the SET, so only non-key
        /// columns change.
        /// </summary>
        public bool Modyfikuj() {
            baza.PolBezW("update XTPKPrzeciwstawne set OkresO=@0, Konto=@1, Strona=@2, KontoPrzeciw=@3, CzyRaportPrzeciw=@4, Opis255=@5, Blokada=@6, OperZaloz=@7, DataCzasZaloz=@8, Oper=@9, DataCzas=GetDate() " +
            "where OkresO=@10 and Konto=@11 and Strona=@12 and KontoPrzeciw=@13", okresO, DbType.Int16,2, konto, DbType.AnsiString,konto.Length, strona, DbType.AnsiString,strona.Length, kontoPrzeciw, DbType.AnsiString,kontoPrzeciw.Length, czyRaportPrzeciw, DbType.Boolean,1, opis255, DbType.AnsiString,opis255.Length, blokada, DbType.Boolean,1, operZaloz, DbType.AnsiString,operZaloz.Length, dataCzasZaloz, DbType.DateTime,4, upr.Login, DbType.AnsiString,upr.Login.Length, okresO, DbType.Int16,2, konto, DbType.AnsiString,konto.Length, strona, DbType.AnsiString,strona.Length, kontoPrzeciw, DbType.AnsiString,kontoPrzeciw.Length);
            return true;
        }
        /// <summary>
        /// The assignments to oper and dataCzas below update only this object, since Modyfikuj
        /// writes upr.Login and GetDate() itself. The update and the delete share one transaction
        /// when OtworzTransakcje returns true.
        /// </summary>
        public bool Usun() {
            baza.OtworzPolaczenie();
            bool trans = baza.OtworzTransakcje();
            oper = upr.Login;
            dataCzas = DateTime.Now;
            try
            {
                Modyfikuj();
                baza.PolBezW("delete from XTPKPrzeciwstawne where OkresO=@0 and Konto=@1 and Strona=@2 and KontoPrzeciw=@3 ", okresO, DbType.Int16,2, konto, DbType.AnsiString,konto.Length, strona, DbType.AnsiString,strona.Length, kontoPrzeciw, DbType.AnsiString,kontoPrzeciw.Length);
              
                if (trans)
                {
                    baza.ZamknijTransakcje(true);
                    baza.ZamknijPolaczenie();
                }
            }
            catch (Exception e)
            {
                // Rolls back only a transaction this call opened, then rethrows.
                if (trans)
                {
                    baza.ZamknijTransakcje(false);
                    baza.ZamknijPolaczenie();
                }
                throw e;
            }
            return true;
        }

        /// <summary>
        /// Each field is read in its own try, so a missing column or bad value leaves the default.
        /// bool.Parse accepts the "True"/"False" text that ToString gives for a bool column; a
        /// DBNull gives "" and leaves false.
        /// </summary>
        public static XTPKPrzeciwstawne DataRow2XTPKPrzeciwstawne(System.Data.DataRow dr) {
            try
            {
                XTPKPrzeciwstawne x = new XTPKPrzeciwstawne();
                try { x.okresO = int.Parse(dr["OkresO"].ToString()); } catch { }
                try { x.konto = dr["Konto"].ToString(); } catch { }
                try { x.strona = dr["Strona"].ToString(); } catch { }
                try { x.kontoPrzeciw = dr["KontoPrzeciw"].ToString(); } catch { }
                try { x.czyRaportPrzeciw = bool.Parse(dr["CzyRaportPrzeciw"].ToString()); } catch { }
                try { x.opis255 = dr["Opis255"].ToString(); } catch { }
                try { x.blokada = bool.Parse(dr["Blokada"].ToString()); } catch { }
                try { x.operZaloz = dr["OperZaloz"].ToString(); } catch { }
                // Convert.ToDateTime keeps a DateTime value as it is, milliseconds included; a text
                // value is parsed in the current culture.
                try { x.dataCzasZaloz = Convert.ToDateTime(dr["DataCzasZaloz"]); } catch { }
                try { x.oper = dr["Oper"].ToString(); } catch { }
                // The round trip through ToString drops fractions of a second; a DBNull gives ""
                // and leaves the 1-1-1753 default.
                try { x.dataCzas = DateTime.Parse(dr["DataCzas"].ToString()); } catch { }
                
            return x;
            }
            catch
            {
                return null; //jesli zle dane
            }
        }

        /// <summary>
        /// Linear scan over the four key columns compared as strings, with all four evaluated on
        /// every row because of the single &amp;; returns the first matching index or -1. Example:
        /// okresO 3 matches a row whose OkresO prints as "3".
        /// </summary>
        public static int SzukajPozWDT(XTPKPrzeciwstawne x, DataTable dt){
            //szuka pozycji DataRow w DataTable
            if (x == null) return -1; //nie znaleziono
            int i = 0;
            while (i < dt.Rows.Count) {
                if(dt.Rows[i]["OkresO"].ToString() == x.okresO.ToString() &
                    dt.Rows[i]["Konto"].ToString() == x.konto.ToString() &
                    dt.Rows[i]["Strona"].ToString() == x.strona.ToString() &
                    dt.Rows[i]["KontoPrzeciw"].ToString() == x.kontoPrzeciw.ToString() )
                    break;
                i++;
            }
            if(i != dt.Rows.Count)
                return i;
            
            return -1; //nie znaleziono
        }

        /// <summary>
        /// Returns the first row whose named column string equals wartKolumny, as an object. No
        /// match, a missing column or a null dt all give null.
        /// </summary>
        public static XTPKPrzeciwstawne SzukajPozWDTPoKolumnie(string nazwaKolumny, string wartKolumny, DataTable dt) {
            //jesli nie znajdzie to zwraca null
            try
            {
                int i = 0;
                while (i < dt.Rows.Count && dt.Rows[i][nazwaKolumny].ToString() != wartKolumny)
                    i++;
                if (i == dt.Rows.Count)
                    return null;
                return DataRow2XTPKPrzeciwstawne(dt.Rows[i]);
            }
            catch
            {
                return null;
            }
        }


        /// <summary>
        /// These interface members return fixed values whatever klucz is.
        /// </summary>
        public IKlasaDziedzinowa I_PobierzObiekt(string klucz) { return null; }
        public bool I_SprawdzPoprawnosc(string klucz) { return false; }
        public string I_PobierzOpis(string klucz) { return ""; }
        public string I_DajKlucz() { return "";}

        /// <summary>
        /// Same result as DajWszystko(ds) restricted to one period. Here the period is sent as
        /// Int32 of size 4, while the other queries send it as Int16 of size 2.
        /// </summary>
        public static System.Data.DataSet DajWszystko(int okres, System.Data.DataSet ds)
        {
            baza.PolDajDS_DA("select okresO, konto, strona, kontoPrzeciw, czyRaportPrzeciw, opis255, blokada, operZaloz, dataCzasZaloz, oper, dataCzas from XTPKPrzeciwstawne where OkresO=@0", "XTPKPrzeciwstawne", ds, okres, DbType.Int32, 4);
            ds.Tables["XTPKPrzeciwstawne"].PrimaryKey = new DataColumn[] { ds.Tables["XTPKPrzeciwstawne"].Columns["OkresO"], ds.Tables["XTPKPrzeciwstawne"].Columns["Konto"], ds.Tables["XTPKPrzeciwstawne"].Columns["Strona"], ds.Tables["XTPKPrzeciwstawne"].Columns["KontoPrzeciw"] };
            return ds;
        }

        /// <summary>
        /// The inner join with XTPKOpis on period and opposing account adds that account's name as
        /// NzKontaPrzeciw, and rows with no XTPKOpis match are left out. Konto is renamed
        /// KontoParent, which the key then uses with Strona and KontoPrzeciw.
        /// </summary>
        public static System.Data.DataSet DajWszystkoFrmFKTPKPrzeciwstawne(System.Data.DataSet ds, int okresO)
        {
            baza.PolDajDS_DA("select p.konto KontoParent, p.strona, p.kontoPrzeciw, x.nzKonta NzKontaPrzeciw, p.czyRaportPrzeciw, p.Opis255, p.Blokada, p.operZaloz, p.dataCzasZaloz, p.oper, p.dataCzas from XTPKPrzeciwstawne p, XTPKOpis x where p.OkresO=@0 and p.okreso=x.okreso and p.kontoprzeciw=x.konto", "XTPKPrzeciwstawne", ds,
                            okresO, DbType.Int16, 2);
            ds.Tables["XTPKPrzeciwstawne"].PrimaryKey = new DataColumn[] {
                ds.Tables["XTPKPrzeciwstawne"].Columns["KontoParent"],
                ds.Tables["XTPKPrzeciwstawne"].Columns["Strona"],
                ds.Tables["XTPKPrzeciwstawne"].Columns["KontoPrzeciw"]
            };
            return ds;
        }

        /// <summary>
        /// Lists the opposing accounts for one account and side, with their XTPKOpis names, in
        /// table KontaPrzeciwstawne. kontoPrzeciw comes back as Konto, the only key column. Strings
        /// are sent as DbType.String here, not AnsiString.
        /// </summary>
        public static System.Data.DataSet DajWszystkoFrmFKTPKPrzeciwstawneAktualizacja(System.Data.DataSet ds, int okresO, string strona, string konto)
        {
            baza.PolDajDS_DA("select p.kontoPrzeciw Konto, x.nzKonta NzKonta from XTPKPrzeciwstawne p, XTPKOpis x where p.OkresO=@0 and p.okreso=x.okreso and p.kontoprzeciw=x.konto and p.Strona=@1 and p.Konto=@2", "KontaPrzeciwstawne", ds,
                           okresO, DbType.Int16, 2, strona, DbType.String, strona.Length, konto, DbType.String, konto.Length);
            ds.Tables["KontaPrzeciwstawne"].PrimaryKey = new DataColumn[] {
                ds.Tables["KontaPrzeciwstawne"].Columns["Konto"]
            };
            return ds;
        }

        /// <summary>
        /// Removes every row of period okresO where konto is on either side. Example: konto "A"
        /// deletes both (A, side, B) and (B, side, A).
        /// </summary>
        public static void UsunPrzeciwstawneDlaKonta(string konto, int okresO)
        {
            baza.OtworzPolaczenie();
            bool trans = baza.OtworzTransakcje();
            try
            {
                // Stamps the operator and the client clock DateTime.Now, not the server GetDate()
                // used elsewhere, on exactly the rows the next statement deletes.
                baza.PolBezW("update XTPKPrzeciwstawne set Oper=@0, DataCzas=@1 where (konto=@2 OR kontoPrzeciw=@3) and OkresO=@4",
                    upr.Login, DbType.String, upr.Login.Length, System.DateTime.Now, DbType.DateTime, 4, konto,
                    DbType.String, konto.Length, konto, DbType.String, konto.Length, okresO, DbType.Int16, 2);

                baza.PolBezW("Delete from XTPKPrzeciwstawne where (konto=@0 OR kontoPrzeciw=@1) and OkresO=@2",
                    konto, DbType.String, konto.Length, konto, DbType.String, konto.Length, okresO, DbType.Int16, 2);

                if (trans)
                {
                    baza.ZamknijTransakcje(true);
                    baza.ZamknijPolaczenie();
                }
            }
            catch (Exception e)
            {
                // Rolls back only when this call opened the transaction, then rethrows.
                if (trans)
                {
                    baza.ZamknijTransakcje(false);
                    baza.ZamknijPolaczenie();
                }
                throw e;
            }
        }
        /// <summary>
        /// Funkcja wgrywająca dane dla OTPK w danym okresie O, );
        /// jeżeli konto==null to ładuje wszystkie wiersze
        /// </summary>
        /// <param name="okresO">Okres sprawozdawczy O</param>
        /// <param name="konto">Pozycja analityczna na podstawie której odbywa się filtrowanie. Jeśli NULL wszystkie wiersze</param>
        /// <param name="ds">Dataset do którego dla odbywa się załadunek danych</param>
        public static void DajXTPKPrzeciwstawneDlaKontaDoKartoteki(int okresO, string konto, System.Data.DataSet ds)
        {
            // @1 appears twice but is one parameter. When konto is null, DBNull is sent, "@1 IS
            // NULL" is true, and the Konto test no longer filters.
            string sql = "SELECT\tOkresO, Konto, Strona, KontoPrzeciw, CzyRaportPrzeciw\r\nFROM\tXTPKPrzeciwstawne\r\nWHERE\tOkresO = @0\r\n\tAND\t(@1 IS NULL OR Konto = @1)";

            // A null konto gets parameter size 1 since it has no Length. Unlike the DajWszystko
            // methods, no primary key is set on the filled table.
            baza.PolDajDS_DA(sql, "XTPKPrzeciwstawne", ds, okresO, DbType.Int16, 2, konto ?? (object)DBNull.Value, DbType.AnsiString, konto != null ? konto.Length : 1);
        }

        /// <summary>
        /// Loads the same five columns for one period, optionally limited to accounts listed in
        /// #WybraneKonta; no primary key is set on the result.
        /// </summary>
        public static void DajXTPKPrzeciwstawneDlaKontaDoKartoteki(int okresO, bool wyborKont, System.Data.DataSet ds)
        {
            string sql = "SELECT\tOkresO, Konto, Strona, KontoPrzeciw, CzyRaportPrzeciw\r\nFROM\tXTPKPrzeciwstawne";
            // #WybraneKonta is a SQL Server temporary table, so it must already exist in the
            // session this query runs on, or the query fails; the inner join keeps only rows whose
            // Konto appears there as KontoTPK.
            if (wyborKont)
                sql += "\r\nINNER JOIN\t#WybraneKonta\r\n\tON\tXTPKPrzeciwstawne.Konto = #WybraneKonta.KontoTPK\r\n";
            sql += "\r\nWHERE\tOkresO = @0";
            baza.PolDajDS_DA(sql, "XTPKPrzeciwstawne", ds, okresO, DbType.Int16, 2);
        }
    }
}
