/*
 * Reads and writes rows of the EMMagDok table, which pairs a period, a magazyn symbol and a
 * document symbol with a module, an active flag and a description. Every database method works
 * through the static baza connection object, and the write methods also use upr for the operator
 * login, so SetBaza and SetUprawnienia must run before any of them. Each SQL parameter is passed
 * as a triple of value, DbType and size. Rows come back as DataSets keyed on OkresO, SyMag and
 * SyDok, or are turned into objects by DataRow2EMMagDok.
 */
using System;
using System.Data;
using System.Text;
using Infra.Uklady;
using Infra.Bazy;
using Infra.Bezpieczenstwo;
using Infra.Formy;
using Infra.Standardy;

namespace Infra.NEM
{
    /// <summary>
    /// Klasa specyfikacji magazynowych
    /// </summary>
    [InitDb()]
    [InitUpr()]
    public class EMMagDok : IKlasaDziedzinowa
    {
        /// <summary>
        /// Okres ogólny
        /// </summary>
        public int? okresO;

        /// <summary>
        /// Symbol magazynu
        /// </summary>
        public string syMag;

        /// <summary>
        /// Symbol dokumentu
        /// </summary>
        public string syDok;

        /// <summary>
        /// Symbol modułu
        /// </summary>
        public string symbolModulu;

        /// <summary>
        /// Czy aktywny (0/1)
        /// </summary>
        public bool? aktywny;

        /// <summary>
        /// Opis
        /// </summary>
        public string opis;

        /// <summary>
        /// Operator
        /// </summary>
        public string oper;

        /// <summary>
        /// Czas operacji
        /// </summary>
        public DateTime? dataCzas;

        #region Bloki prywatne

        /// <summary>
        /// Shared by all instances and static methods. While it is null, every database method
        /// throws NullReferenceException.
        /// </summary>
        private static DostepBd baza;

        /// <summary>
        /// Only its Login is read here: Dopisz, Modyfikuj and Usun write it to the Oper column.
        /// </summary>
        private static Uprawnienia upr;

        #endregion Bloki prywatne

        #region Metody inicjalizujące

        public static void SetBaza(DostepBd baza1)
        {
            baza = baza1;
        }

        public static void SetUprawnienia(Uprawnienia upr1)
        {
            upr = upr1;
        }

        #endregion Metody inicjalizujące

        #region Konstruktory

        /// <summary>
        /// Copies every field as given and does no validation or database access.
        /// </summary>
        public EMMagDok(int? okresO, string syMag, string syDok, string symbolModulu, bool? aktywny, string opis, string oper, DateTime? dataCzas)
        {
            this.okresO = okresO;
            this.syMag = syMag;
            this.syDok = syDok;
            this.symbolModulu = symbolModulu;
            this.aktywny = aktywny;
            this.opis = opis;
            this.oper = oper;
            this.dataCzas = dataCzas;
        }

        public EMMagDok() { }

        #endregion Konstruktory

        #region Metody DB

        /// <summary>
        /// Loads the whole table, with no period filter, into the table named EMMagDok of the given
        /// DataSet and returns that same DataSet.
        /// </summary>
        public static DataSet DajWszystko(DataSet ds)
        {
            baza.PolDajDS_DA("select okresO, syMag, syDok, symbolModulu, aktywny, opis, oper, dataCzas" + 
                    " from EMMagDok", "EMMagDok", ds);

            // The select returns lowercase column names. The capitalised lookups still resolve
            // because a DataColumnCollection falls back to a case-insensitive match when no exact
            // name matches.
            ds.Tables["EMMagDok"].PrimaryKey = new DataColumn[] {
                    ds.Tables["EMMagDok"].Columns["OkresO"],
                    ds.Tables["EMMagDok"].Columns["SyMag"],
                    ds.Tables["EMMagDok"].Columns["SyDok"]};

            return ds;
        }

        public static EMMagDok DajObiekt(int? okresO, string syMag, string syDok)
        {
            // The size argument is 2 for the Int16 period and the string length for symbols. A
            // null value is sent as DBNull with size 1.
            DataTable dt = baza.PolDajDT_DA(
                    "select okresO, syMag, syDok, symbolModulu, aktywny, opis, oper, dataCzas" + 
                    " from EMMagDok where OkresO=@0 AND SyMag=@1 AND SyDok=@2",
                    okresO ?? (object)DBNull.Value, DbType.Int16, okresO == null ? 1 : 2,
                    syMag ?? (object)DBNull.Value, DbType.AnsiString, syMag == null ? 1 : syMag.Length,
                    syDok ?? (object)DBNull.Value, DbType.AnsiString, syDok == null ? 1 : syDok.Length);

            EMMagDok x = null;
            // When no row matches, the method returns null instead of an empty object.
            if (dt.Rows.Count > 0)
                x = DataRow2EMMagDok(dt.Rows[0]);
            return x;
        }

        /// <summary>
        /// Uses the same key as DajObiekt but only counts rows, so no object is built.
        /// </summary>
        public static bool CzyIstnieje(int? okresO, string syMag, string syDok)
        {
            return baza.PolDajInt("select count(*) from EMMagDok" + 
                    " where OkresO=@0 AND SyMag=@1 AND SyDok=@2",
                    okresO ?? (object)DBNull.Value, DbType.Int16, okresO == null ? 1 : 2,
                    syMag ?? (object)DBNull.Value, DbType.AnsiString, syMag == null ? 1 : syMag.Length,
                    syDok ?? (object)DBNull.Value, DbType.AnsiString, syDok == null ? 1 : syDok.Length) > 0;
        }

        public bool Dopisz()
        {
            // The stored DataCzas is the server time from GetDate(), and Oper is the current
            // login, so the oper and dataCzas fields of this object are ignored. Failures surface
            // only as exceptions; the return value is always true.
            baza.PolBezW(
                    "insert into EMMagDok(OkresO, SyMag, SyDok, SymbolModulu, Aktywny, Opis, Oper, DataCzas)" + 
                    " values (@0, @1, @2, @3, @4, @5, @6, GetDate())",
                        okresO ?? (object)DBNull.Value, DbType.Int16, okresO == null ? 1 : 2,
                        syMag ?? (object)DBNull.Value, DbType.AnsiString, syMag == null ? 1 : syMag.Length,
                        syDok ?? (object)DBNull.Value, DbType.AnsiString, syDok == null ? 1 : syDok.Length,
                        symbolModulu ?? (object)DBNull.Value, DbType.AnsiString, symbolModulu == null ? 1 : symbolModulu.Length,
                        aktywny ?? (object)DBNull.Value, DbType.Boolean, aktywny == null ? 1 : 1,
                        opis ?? (object)DBNull.Value, DbType.AnsiString, opis == null ? 1 : opis.Length,
                        upr.Login, DbType.AnsiString, upr.Login.Length);
            return true;
        }

        public bool Modyfikuj()
        {
            // The key columns are set and matched with the same field values, so this call never
            // moves a row to a new key. To change a key, delete the row and add it again.
            baza.PolBezW(
                    "update EMMagDok set OkresO=@0, SyMag=@1, SyDok=@2, SymbolModulu=@3, Aktywny=@4, Opis=@5, Oper=@6, DataCzas=GetDate()" + 
                    " where OkresO=@7 and SyMag=@8 and SyDok=@9",
                        okresO ?? (object)DBNull.Value, DbType.Int16, okresO == null ? 1 : 2,
                        syMag ?? (object)DBNull.Value, DbType.AnsiString, syMag == null ? 1 : syMag.Length,
                        syDok ?? (object)DBNull.Value, DbType.AnsiString, syDok == null ? 1 : syDok.Length,
                        symbolModulu ?? (object)DBNull.Value, DbType.AnsiString, symbolModulu == null ? 1 : symbolModulu.Length,
                        aktywny ?? (object)DBNull.Value, DbType.Boolean, aktywny == null ? 1 : 1,
                        opis ?? (object)DBNull.Value, DbType.AnsiString, opis == null ? 1 : opis.Length,
                        upr.Login, DbType.AnsiString, upr.Login.Length,
                        okresO ?? (object)DBNull.Value, DbType.Int16, okresO == null ? 1 : 2,
                        syMag ?? (object)DBNull.Value, DbType.AnsiString, syMag == null ? 1 : syMag.Length,
                        syDok ?? (object)DBNull.Value, DbType.AnsiString, syDok == null ? 1 : syDok.Length);
            return true;
        }

        public bool Usun()
        {
            // The update and the delete run in one transaction. trans tells whether this call must
            // commit or roll it back and close the connection itself.
            baza.OtworzPolaczenie();

            bool trans = baza.OtworzTransakcje();

            oper = upr.Login;

            dataCzas = DateTime.Now;

            try
            {
                // Stamps the row with the current login and server time just before it is deleted.
                // If the delete fails, the rollback undoes this update too.
                this.Modyfikuj();
                baza.PolBezW(
                        "delete from EMMagDok where OkresO=@0 and SyMag=@1 and SyDok=@2 ",
                            okresO ?? (object)DBNull.Value, DbType.Int16, okresO == null ? 1 : 2,
                            syMag ?? (object)DBNull.Value, DbType.AnsiString, syMag == null ? 1 : syMag.Length,
                            syDok ?? (object)DBNull.Value, DbType.AnsiString, syDok == null ? 1 : syDok.Length);

                if (trans)
                {
                    baza.ZamknijTransakcje(true);
                    baza.ZamknijPolaczenie();
                }
            }
            catch (Exception ex)
            {
                // Rolls back only a transaction this method opened, then rethrows so the caller
                // sees the failure.
                if (trans)
                {
                    baza.ZamknijTransakcje(false);
                    baza.ZamknijPolaczenie();
                }
                throw ex;
            }
            return true;
        }

        #endregion Metody DB

        #region Metody konwersji

        /// <summary>
        /// Each column is read in its own try, so a missing column or a value that cannot be parsed
        /// leaves only that field unset. For example, a DBNull in DataCzas becomes "" through
        /// ToString, DateTime.Parse throws, and dataCzas stays null. String columns holding DBNull
        /// become "", not null.
        /// </summary>
        public static EMMagDok DataRow2EMMagDok(DataRow dr)
        {
            try
            {
                EMMagDok x = new EMMagDok();

                try { x.okresO = Int32.Parse(dr["OkresO"].ToString()); }
                catch { }

                try { x.syMag = dr["SyMag"].ToString(); }
                catch { }

                try { x.syDok = dr["SyDok"].ToString(); }
                catch { }

                try { x.symbolModulu = dr["SymbolModulu"].ToString(); }
                catch { }

                // Boolean.Parse accepts the "True" or "False" text that a bool column gives
                // through ToString.
                try { x.aktywny = Boolean.Parse(dr["Aktywny"].ToString()); }
                catch { }

                try { x.opis = dr["Opis"].ToString(); }
                catch { }

                try { x.oper = dr["Oper"].ToString(); }
                catch { }

                try { x.dataCzas = DateTime.Parse(dr["DataCzas"].ToString()); }
                catch { }

                return x;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Zwraca indeks w DataTable
        /// </summary>
        /// <returns>Pozycja w DataTable</returns>
        public static int SzukajPozWDT(EMMagDok x, DataTable dt)
        {
            if (x != null)
            {
                int indeks;

                // Linear scan that compares the string forms of the three key columns. A null
                // okresO gives "", and so does a null symbol, which matches DBNull cells because
                // those also give "".
                for (indeks = 0; indeks < dt.Rows.Count 
                    && !(dt.Rows[indeks]["OkresO"].ToString() == x.okresO.ToString()
                    && dt.Rows[indeks]["SyMag"].ToString() == (x.syMag ?? "")
                    && dt.Rows[indeks]["SyDok"].ToString() == (x.syDok ?? "")); indeks++) ;

                    // The loop stops at the first match. If nothing matches, indeks ends equal to
                    // Rows.Count, so three rows with no match give 3 and the method returns -1.
                    return indeks != dt.Rows.Count ? indeks : -1;
            }
            else return -1;
        }

        /// <summary>
        /// Returns the first row whose column text equals wartKolumny, as an object. An unknown
        /// column name throws inside the try and gives null. A null wartKolumny never matches,
        /// because ToString never returns null.
        /// </summary>
        public static EMMagDok SzukajPozWDTPoKolumnie(string nazwaKolumny, string wartKolumny, DataTable dt)
        {
            try
            {
                int indeks;

                for (indeks = 0; indeks < dt.Rows.Count
                    && dt.Rows[indeks][nazwaKolumny].ToString() != wartKolumny; indeks++) ;

                return indeks != dt.Rows.Count ? DataRow2EMMagDok(dt.Rows[indeks]) : null;
            }
            catch { return null; }
        }

        #endregion Metody konwersji

        #region Metody interaktywne

        public IKlasaDziedzinowa I_PobierzObiekt(String klucz)
        {
            return null;
        }

        public bool I_SprawdzPoprawnosc(String klucz)
        {
            return false;
        }

        public String I_PobierzOpis(String klucz)
        {
            return "";
        }

        public String I_DajKlucz()
        {
            return "";
        }

         #endregion Metody interaktywne

        /// <summary>
        /// Ignores the magazyn: it reports whether any magazyn in the period already uses this
        /// document symbol.
        /// </summary>
        public static bool CzySymbolDokumetuWystepuje(int okresO, string syDok)
        {
            return baza.PolDajInt("select count(*) from EMMagDok" +
                    " where OkresO=@0 AND SyDok=@1", okresO, DbType.Int16, 2,
                    syDok ?? (object)DBNull.Value, DbType.AnsiString, syDok == null ? 1 : syDok.Length) > 0;
        }

        /// <summary>
        /// Metoda pobierająca wszystkie rekordy z tabelii EMMagDok wraz z opisem symbolu magazynu i
        /// opisu dokumentu z kolejnych dwóch tabeli.
        /// </summary>
        /// <param name="ds">Repozytorium pobranych danych</param>
        /// <returns>Repozytorium pobranych danych</returns>
        public static DataSet DajWszystkoMod(DataSet ds, int okresO)
        {
            // Builds one read-only query for a single period. It adds magazyn, document, zakład
            // and operation names, plus a Polish text that describes how the document acts on
            // stock.
            StringBuilder sb = new StringBuilder();
            sb.Append("select MD.okresO, MD.syMag, MD.syDok, MD.symbolModulu, MD.aktywny, MD.opis, MD.oper, MD.dataCzas, M.naMag, D.naDok, D.syOperacji, Z.naZak, Z.lokalizacja AS LokalizacjaZakl, ");
            // The WHEN branches are tried in order, so przychFun wins over rozchFun. For example,
            // przychFun '-' with rozchFun '+' gives "Zmniejsza przychody". Only documents with
            // neither sign and no specj = 1 fall to the ELSE text.
            sb.Append("CASE");
            sb.Append(" WHEN D.przychFun = '").Append("+").Append("'");
            sb.Append(" THEN '").Append("Zwiększa przychody").Append("'");
            sb.Append(" WHEN D.przychFun = '").Append("-").Append("'");
            sb.Append(" THEN '").Append("Zmniejsza przychody").Append("'");
            sb.Append(" WHEN D.rozchFun = '").Append("+").Append("'");
            sb.Append(" THEN '").Append("Zwiększa rozchody").Append("'");
            sb.Append(" WHEN D.rozchFun = '").Append("-").Append("'");
            sb.Append(" THEN '").Append("Zmniejsza rozchody").Append("'");
            sb.Append(" WHEN D.specj = 1");
            sb.Append(" THEN '").Append("Operacja specjalna").Append("'");
            sb.Append(" ELSE '").Append("Błędna definicja działania").Append("'");
            sb.Append(" END as Dzialanie, ");
            sb.Append("D.syGrNr, PD.naOperacji ");
            // Left joins keep every EMMagDok row of the period even when a joined record is
            // missing; its columns are then null. XZaklady is reached through EMMagazyny, so with
            // no magazyn the zakład columns are null as well.
            sb.Append("FROM EMMagDok MD LEFT OUTER JOIN");
            sb.Append(" EMMagazyny M");
            sb.Append(" ON MD.syMag = M.syMag AND MD.okresO = M.okresO LEFT OUTER JOIN");
            sb.Append(" XSDok D");
            sb.Append(" ON MD.syDok = D.syDok AND MD.okresO = D.okresO AND MD.symbolModulu = D.symbolModulu LEFT OUTER JOIN");
            sb.Append(" XZaklady Z");
            sb.Append(" ON M.syZak = Z.syZak AND M.okresO = Z.okresO LEFT OUTER JOIN");
            sb.Append(" XParDok PD");
            sb.Append(" ON D.syOperacji = PD.syOperacji AND D.okresO = PD.okresO");
            sb.Append(" where MD.okresO=@0");
            baza.PolDajDS_DA(sb.ToString(), "EMMagDok", ds, okresO, DbType.Int16, 2);

            // The same three-column key as DajWszystko, so code that searches the table by key
            // works on either result.
            ds.Tables["EMMagDok"].PrimaryKey = new DataColumn[] {
                    ds.Tables["EMMagDok"].Columns["OkresO"],
                    ds.Tables["EMMagDok"].Columns["SyMag"],
                    ds.Tables["EMMagDok"].Columns["SyDok"]};

            return ds;
        }
    }
}
