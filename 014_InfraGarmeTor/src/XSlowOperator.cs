/*
 * Maps rows of the XSlowOperator table to objects of the same name. Reads and writes them through
 * the static DostepBd handle and stamps the Oper column with the Uprawnienia login. Rows are
 * addressed by a six-part key: operator, sySlow, tabela, okres, dzialanie and lp. Besides
 * single-row CRUD, static queries gather an operator's restrictions for a period or an action, and
 * helpers renumber lp and priorytet. Every SQL call passes its parameters in groups of three
 * (value, DbType, size), with null sent as DBNull.Value and size 1. SetBaza and SetUprawnienia
 * must run before any database method, since each one dereferences these static fields.
 */
using System;
using System.Data;
using Infra.Bazy;
using Infra.Standardy;
using Infra.Formy;
using Infra.Bezpieczenstwo;
using System.Data.Common;

namespace Infra.GarmeTor
{
    [InitDb]
    [InitUpr]
    public class XSlowOperator : IKlasaDziedzinowa
    {
        /// <summary>
        /// Key part: login of the operator the restriction applies to; the leading underscore keeps
        /// the name apart from the C# keyword.
        /// </summary>
        public string _operator;
        public string sySlow;
        public string tabela;
        public string kod32;
        /// <summary>
        /// Key part: period number; the queries below treat 0 as a row valid in any period whose
        /// years overlap the validity dates.
        /// </summary>
        public Nullable<int> okres;
        /// <summary>
        /// Key part: sequence number among rows with the same tabela, sySlow, operator and
        /// dzialanie; DajKolejnyNumerLP gives the next one.
        /// </summary>
        public Nullable<int> lp;
        public string zakresOd32;
        public string zakresDo32;
        public Nullable<bool> kodToMaska;
        public Nullable<bool> dozwolone;
        public Nullable<DateTime> dataWaznosciOd;
        public Nullable<DateTime> dataWaznosciDo;
        /// <summary>
        /// Key part: action name; DajOperatorowZOgraniczeniami checks it for the values Dopisz,
        /// Zmien, Usun, Edycja and Wybor.
        /// </summary>
        public string dzialanie;
        /// <summary>
        /// Ordering among rows of one action; the DlaDzialania queries sort by it, and
        /// DajKolejnyPriorytet and DekrementujPriorytety keep it numbered.
        /// </summary>
        public Nullable<int> priorytet;
        /// <summary>
        /// Login recorded on the row; on insert and update it comes from upr.Login, not from this
        /// field.
        /// </summary>
        public string oper;
        /// <summary>
        /// Time of the last write; on insert and update the server's GetDate() sets it, not this
        /// field.
        /// </summary>
        public Nullable<DateTime> dataCzas;

        /// <summary>
        /// Shared by all instances and static methods; it stays null until SetBaza is called, so
        /// any query before that throws NullReferenceException.
        /// </summary>
        private static DostepBd baza = null;
        public static void SetBaza(DostepBd baza1) { baza = baza1; }
        /// <summary>
        /// Supplies Login for the Oper column in Dopisz, Modyfikuj, Usun and
        /// UsunOgraniczeniaOperatora; it must be set first.
        /// </summary>
        private static Uprawnienia upr = null;
        public static void SetUprawnienia(Uprawnienia upr1) { upr = upr1; }

        public XSlowOperator()
        {
        }
        /// <summary>
        /// Copies each of the sixteen values unchanged; nothing is checked and nothing is read from
        /// the database.
        /// </summary>
        public XSlowOperator(string _operator, string sySlow, string tabela, string kod32, Nullable<int> okres, Nullable<int> lp, string zakresOd32, string zakresDo32, Nullable<bool> kodToMaska, Nullable<bool> dozwolone, Nullable<DateTime> dataWaznosciOd, Nullable<DateTime> dataWaznosciDo, string dzialanie, Nullable<int> priorytet, string oper, Nullable<DateTime> dataCzas)
        {
            this._operator = _operator;
            this.sySlow = sySlow;
            this.tabela = tabela;
            this.kod32 = kod32;
            this.okres = okres;
            this.lp = lp;
            this.zakresOd32 = zakresOd32;
            this.zakresDo32 = zakresDo32;
            this.kodToMaska = kodToMaska;
            this.dozwolone = dozwolone;
            this.dataWaznosciOd = dataWaznosciOd;
            this.dataWaznosciDo = dataWaznosciDo;
            this.dzialanie = dzialanie;
            this.priorytet = priorytet;
            this.oper = oper;
            this.dataCzas = dataCzas;
        }

        /// <summary>
        /// Loads every row into a table named XSlowOperator in ds, then sets the six-part key on
        /// it. Setting PrimaryKey fails if the loaded rows hold a duplicate key. The column names
        /// are looked up as Operator and so on, while the SELECT returns lower-case names;
        /// DataColumnCollection lookup falls back to a case-insensitive match.
        /// </summary>
        public static DataSet DajWszystko(DataSet ds)
        {
            baza.PolDajDS_DA("select operator, sySlow, tabela, kod32, okres, lp, zakresOd32, zakresDo32, kodToMaska, dozwolone, dataWaznosciOd, dataWaznosciDo, dzialanie, priorytet, oper, dataCzas from XSlowOperator", "XSlowOperator", ds);
            ds.Tables["XSlowOperator"].PrimaryKey = new DataColumn[] { ds.Tables["XSlowOperator"].Columns["Operator"], ds.Tables["XSlowOperator"].Columns["SySlow"], ds.Tables["XSlowOperator"].Columns["Tabela"], ds.Tables["XSlowOperator"].Columns["Okres"], ds.Tables["XSlowOperator"].Columns["Dzialanie"], ds.Tables["XSlowOperator"].Columns["Lp"] };
            return ds;
        }
        /// <summary>
        /// Returns the first row that matches all six key values, turned into an object by
        /// DataRow2XSlowOperator, or null when no row matches. Int16 values go with size 2, and
        /// strings with their own length.
        /// </summary>
        public static XSlowOperator DajObiekt(string _operator, string sySlow, string tabela, Nullable<int> okres, Nullable<int> lp, string dzialanie)
        {
            DataTable dt = baza.PolDajDT_DA("select operator, sySlow, tabela, kod32, okres, lp, zakresOd32, zakresDo32, kodToMaska, dozwolone, dataWaznosciOd, dataWaznosciDo, dzialanie, priorytet, oper, dataCzas from XSlowOperator where Operator=@0 AND SySlow=@1 AND Tabela=@2 AND Okres=@3 AND Dzialanie=@4 AND Lp=@5"
                                             , (object)_operator ?? DBNull.Value, DbType.AnsiString, _operator == null ? 1 : _operator.Length
                                             , (object)sySlow ?? DBNull.Value, DbType.AnsiString, sySlow == null ? 1 : sySlow.Length
                                             , (object)tabela ?? DBNull.Value, DbType.AnsiString, tabela == null ? 1 : tabela.Length
                                             , okres == null ? DBNull.Value : (object)okres, DbType.Int16, okres == null ? 1 : 2
                                             , (object)dzialanie ?? DBNull.Value, DbType.AnsiString, dzialanie == null ? 1 : dzialanie.Length
                                             , lp == null ? DBNull.Value : (object)lp, DbType.Int16, lp == null ? 1 : 2
                                            );
            XSlowOperator x = null;
            if (dt.Rows.Count > 0)
                x = DataRow2XSlowOperator(dt.Rows[0]);
            return x;
        }
        /// <summary>
        /// Counts the rows matching the six-part key and reports whether there is at least one; the
        /// WHERE clause is the same as in DajObiekt.
        /// </summary>
        public static bool CzyIstnieje(string _operator, string sySlow, string tabela, Nullable<int> okres, Nullable<int> lp, string dzialanie)
        {
            return baza.PolDajInt("select count(*) from XSlowOperator where Operator=@0 AND SySlow=@1 AND Tabela=@2 AND Okres=@3 AND Dzialanie=@4 AND Lp=@5"
                                  , (object)_operator ?? DBNull.Value, DbType.AnsiString, _operator == null ? 1 : _operator.Length
                                  , (object)sySlow ?? DBNull.Value, DbType.AnsiString, sySlow == null ? 1 : sySlow.Length
                                  , (object)tabela ?? DBNull.Value, DbType.AnsiString, tabela == null ? 1 : tabela.Length
                                  , okres == null ? DBNull.Value : (object)okres, DbType.Int16, okres == null ? 1 : 2
                                  , (object)dzialanie ?? DBNull.Value, DbType.AnsiString, dzialanie == null ? 1 : dzialanie.Length
                                  , lp == null ? DBNull.Value : (object)lp, DbType.Int16, lp == null ? 1 : 2
                                 ) > 0;
        }
        public Boolean Dopisz()
        {
            baza.PolBezW("insert into XSlowOperator(Operator, SySlow, Tabela, Kod32, Okres, Lp, ZakresOd32, ZakresDo32, KodToMaska, Dozwolone, DataWaznosciOd, DataWaznosciDo, Dzialanie, Priorytet, Oper, DataCzas) values (@0, @1, @2, @3, @4, @5, @6, @7, @8, @9, @10, @11, @12, @13, @14, GetDate())"
                         , (object)_operator ?? DBNull.Value, DbType.AnsiString, _operator == null ? 1 : _operator.Length
                         , (object)sySlow ?? DBNull.Value, DbType.AnsiString, sySlow == null ? 1 : sySlow.Length
                         , (object)tabela ?? DBNull.Value, DbType.AnsiString, tabela == null ? 1 : tabela.Length
                         , (object)kod32 ?? DBNull.Value, DbType.AnsiString, kod32 == null ? 1 : kod32.Length
                         , okres == null ? DBNull.Value : (object)okres, DbType.Int16, okres == null ? 1 : 2
                         , lp == null ? DBNull.Value : (object)lp, DbType.Int16, lp == null ? 1 : 2
                         , (object)zakresOd32 ?? DBNull.Value, DbType.AnsiString, zakresOd32 == null ? 1 : zakresOd32.Length
                         , (object)zakresDo32 ?? DBNull.Value, DbType.AnsiString, zakresDo32 == null ? 1 : zakresDo32.Length
                         , kodToMaska == null ? DBNull.Value : (object)kodToMaska, DbType.Boolean, kodToMaska == null ? 1 : 1
                         , dozwolone == null ? DBNull.Value : (object)dozwolone, DbType.Boolean, dozwolone == null ? 1 : 1
                         , dataWaznosciOd == null ? DBNull.Value : (object)dataWaznosciOd, DbType.DateTime, dataWaznosciOd == null ? 1 : 4
                         , dataWaznosciDo == null ? DBNull.Value : (object)dataWaznosciDo, DbType.DateTime, dataWaznosciDo == null ? 1 : 4
                         , (object)dzialanie ?? DBNull.Value, DbType.AnsiString, dzialanie == null ? 1 : dzialanie.Length
                         , priorytet == null ? DBNull.Value : (object)priorytet, DbType.Int16, priorytet == null ? 1 : 2
                         , upr.Login, DbType.AnsiString, upr.Login.Length
                        );
            return true;
        }
        public Boolean Modyfikuj()
        {
            baza.PolBezW("update XSlowOperator set Operator=@0, SySlow=@1, Tabela=@2, Kod32=@3, Okres=@4, Lp=@5, ZakresOd32=@6, ZakresDo32=@7, KodToMaska=@8, Dozwolone=@9, DataWaznosciOd=@10, DataWaznosciDo=@11, Dzialanie=@12, Priorytet=@13, Oper=@14, DataCzas=GetDate() where Operator=@15 and SySlow=@16 and Tabela=@17 and Okres=@18 and Dzialanie=@19 and Lp=@20"
                         , (object)_operator ?? DBNull.Value, DbType.AnsiString, _operator == null ? 1 : _operator.Length
                         , (object)sySlow ?? DBNull.Value, DbType.AnsiString, sySlow == null ? 1 : sySlow.Length
                         , (object)tabela ?? DBNull.Value, DbType.AnsiString, tabela == null ? 1 : tabela.Length
                         , (object)kod32 ?? DBNull.Value, DbType.AnsiString, kod32 == null ? 1 : kod32.Length
                         , okres == null ? DBNull.Value : (object)okres, DbType.Int16, okres == null ? 1 : 2
                         , lp == null ? DBNull.Value : (object)lp, DbType.Int16, lp == null ? 1 : 2
                         , (object)zakresOd32 ?? DBNull.Value, DbType.AnsiString, zakresOd32 == null ? 1 : zakresOd32.Length
                         , (object)zakresDo32 ?? DBNull.Value, DbType.AnsiString, zakresDo32 == null ? 1 : zakresDo32.Length
                         , kodToMaska == null ? DBNull.Value : (object)kodToMaska, DbType.Boolean, kodToMaska == null ? 1 : 1
                         , dozwolone == null ? DBNull.Value : (object)dozwolone, DbType.Boolean, dozwolone == null ? 1 : 1
                         , dataWaznosciOd == null ? DBNull.Value : (object)dataWaznosciOd, DbType.DateTime, dataWaznosciOd == null ? 1 : 4
                         , dataWaznosciDo == null ? DBNull.Value : (object)dataWaznosciDo, DbType.DateTime, dataWaznosciDo == null ? 1 : 4
                         , (object)dzialanie ?? DBNull.Value, DbType.AnsiString, dzialanie == null ? 1 : dzialanie.Length
                         , priorytet == null ? DBNull.Value : (object)priorytet, DbType.Int16, priorytet == null ? 1 : 2
                         , upr.Login, DbType.AnsiString, upr.Login.Length
                         , (object)_operator ?? DBNull.Value, DbType.AnsiString, _operator == null ? 1 : _operator.Length
                         , (object)sySlow ?? DBNull.Value, DbType.AnsiString, sySlow == null ? 1 : sySlow.Length
                         , (object)tabela ?? DBNull.Value, DbType.AnsiString, tabela == null ? 1 : tabela.Length
                         , okres == null ? DBNull.Value : (object)okres, DbType.Int16, okres == null ? 1 : 2
                         , (object)dzialanie ?? DBNull.Value, DbType.AnsiString, dzialanie == null ? 1 : dzialanie.Length
                         , lp == null ? DBNull.Value : (object)lp, DbType.Int16, lp == null ? 1 : 2
                        );
            return true;
        }
        /// <summary>
        /// Deletes this object's row after first updating it with the caller's login and a fresh
        /// DataCzas through Modyfikuj. Both statements run inside the transaction opened here.
        /// </summary>
        public Boolean Usun()
        {
            baza.OtworzPolaczenie();
            // lok is true only when this call opened the transaction. Only then does this method
            // commit or roll back and close the connection; otherwise it leaves both open.
            Boolean lok = baza.OtworzTransakcje();
            // These two assignments only change the object in memory; Modyfikuj writes upr.Login
            // and GetDate() to the row instead.
            oper = upr.Login;
            dataCzas = DateTime.Now;
            try
            {
                // Must come before the delete: the update needs the row to still exist, and
                // together they leave the login on the row just before it goes.
                Modyfikuj();
                // Same six-part key as Modyfikuj's WHERE clause, so it removes the row that was
                // just stamped.
                baza.PolBezW("delete from XSlowOperator where Operator=@0 and SySlow=@1 and Tabela=@2 and Okres=@3 and Dzialanie=@4 and Lp=@5 "
                             , (object)_operator ?? DBNull.Value, DbType.AnsiString, _operator == null ? 1 : _operator.Length
                             , (object)sySlow ?? DBNull.Value, DbType.AnsiString, sySlow == null ? 1 : sySlow.Length
                             , (object)tabela ?? DBNull.Value, DbType.AnsiString, tabela == null ? 1 : tabela.Length
                             , okres == null ? DBNull.Value : (object)okres, DbType.Int16, okres == null ? 1 : 2
                             , (object)dzialanie ?? DBNull.Value, DbType.AnsiString, dzialanie == null ? 1 : dzialanie.Length
                             , lp == null ? DBNull.Value : (object)lp, DbType.Int16, lp == null ? 1 : 2
                            );
                if (lok)
                {
                    baza.ZamknijTransakcje(true);
                    baza.ZamknijPolaczenie();
                }
            }
            catch (Exception ex)
            {
                // The rollback and close are done only for a transaction opened here; the
                // exception then goes on to the caller either way.
                if (lok)
                {
                    baza.ZamknijTransakcje(false);
                    baza.ZamknijPolaczenie();
                }
                throw (ex);
            }
            return true;
        }

        /// <summary>
        /// Builds an object from a DataRow by reading each column in its own try block. A missing
        /// column or a value that fails to parse leaves just that field null, and the rest still
        /// fill. The outer catch returns null only if something fails outside those blocks.
        /// </summary>
        public static XSlowOperator DataRow2XSlowOperator(DataRow dr)
        {
            try
            {
                XSlowOperator x = new XSlowOperator();
                try
                {
                    x._operator = dr.IsNull("Operator") ? null : dr["Operator"].ToString();
                }
                catch { }
                try
                {
                    x.sySlow = dr.IsNull("SySlow") ? null : dr["SySlow"].ToString();
                }
                catch { }
                try
                {
                    x.tabela = dr.IsNull("Tabela") ? null : dr["Tabela"].ToString();
                }
                catch { }
                try
                {
                    x.kod32 = dr.IsNull("Kod32") ? null : dr["Kod32"].ToString();
                }
                catch { }
                try
                {
                    // Numbers go through text: an Okres value of 3 becomes "3", and int.Parse
                    // gives back 3.
                    x.okres = dr.IsNull("Okres") ? (int?)null : int.Parse(dr["Okres"].ToString());
                }
                catch { }
                try
                {
                    x.lp = dr.IsNull("Lp") ? (int?)null : int.Parse(dr["Lp"].ToString());
                }
                catch { }
                try
                {
                    x.zakresOd32 = dr.IsNull("ZakresOd32") ? null : dr["ZakresOd32"].ToString();
                }
                catch { }
                try
                {
                    x.zakresDo32 = dr.IsNull("ZakresDo32") ? null : dr["ZakresDo32"].ToString();
                }
                catch { }
                try
                {
                    // A Boolean column gives "True" or "False" from ToString, which bool.Parse
                    // accepts. Any other text is caught, and the field stays null.
                    x.kodToMaska = dr.IsNull("KodToMaska") ? (bool?)null : bool.Parse(dr["KodToMaska"].ToString());
                }
                catch { }
                try
                {
                    x.dozwolone = dr.IsNull("Dozwolone") ? (bool?)null : bool.Parse(dr["Dozwolone"].ToString());
                }
                catch { }
                try
                {
                    // The DateTime round-trips through ToString and Parse under the current
                    // culture. Parts finer than the default string format, such as milliseconds,
                    // are dropped.
                    x.dataWaznosciOd = dr.IsNull("DataWaznosciOd") ? (DateTime?)null : DateTime.Parse(dr["DataWaznosciOd"].ToString());
                }
                catch { }
                try
                {
                    x.dataWaznosciDo = dr.IsNull("DataWaznosciDo") ? (DateTime?)null : DateTime.Parse(dr["DataWaznosciDo"].ToString());
                }
                catch { }
                try
                {
                    x.dzialanie = dr.IsNull("Dzialanie") ? null : dr["Dzialanie"].ToString();
                }
                catch { }
                try
                {
                    x.priorytet = dr.IsNull("Priorytet") ? (int?)null : int.Parse(dr["Priorytet"].ToString());
                }
                catch { }
                try
                {
                    x.oper = dr.IsNull("Oper") ? null : dr["Oper"].ToString();
                }
                catch { }
                try
                {
                    x.dataCzas = dr.IsNull("DataCzas") ? (DateTime?)null : DateTime.Parse(dr["DataCzas"].ToString());
                }
                catch { }
                return x;
            }
            catch
            {
                return null;
            }
        }
        /// <summary>
        /// Linear search for the row whose six key columns equal x's key as text. Returns its
        /// index, or -1 for a null x or no match.
        /// </summary>
        public static int SzukajPozWDT(XSlowOperator x, DataTable dt)
        {
            if (x == null)
                return -1;
            int ind = 0;
            // Comparison is on strings: a null okres or lp gives "" from Nullable.ToString, and a
            // DBNull cell also gives "", so the two match. Okres 5 matches a cell holding 5, since
            // both give "5".
            while (ind < dt.Rows.Count && (dt.Rows[ind]["Operator"].ToString() != x._operator.ToString() || dt.Rows[ind]["SySlow"].ToString() != x.sySlow.ToString() || dt.Rows[ind]["Tabela"].ToString() != x.tabela.ToString() || dt.Rows[ind]["Okres"].ToString() != x.okres.ToString() || dt.Rows[ind]["Dzialanie"].ToString() != x.dzialanie.ToString() || dt.Rows[ind]["Lp"].ToString() != x.lp.ToString()))
                ind++;
            // ind equals Rows.Count only when the loop ran past the end, which means no row
            // matched.
            if (ind != dt.Rows.Count)
                return ind;
            return -1;
        }
        /// <summary>
        /// Returns the first row whose column nazwaKolumny reads exactly as wartKolumny, turned
        /// into an object. Returns null when nothing matches or when any exception occurs, such as
        /// an unknown column name.
        /// </summary>
        public static XSlowOperator SzukajPozWDTPoKolumnie(String nazwaKolumny, String wartKolumny, DataTable dt)
        {
            try
            {
                int ind = 0;
                while (ind < dt.Rows.Count && dt.Rows[ind][nazwaKolumny].ToString() != wartKolumny)
                    ind++;
                if (ind == dt.Rows.Count)
                    return null;
                else
                    return XSlowOperator.DataRow2XSlowOperator(dt.Rows[ind]);
            }
            catch
            {
                return null;
            }
        }
        /// <summary>
        /// Each of the four interface members returns a fixed value (null, false, "", "") and does
        /// not look at klucz.
        /// </summary>
        public IKlasaDziedzinowa I_PobierzObiekt(String klucz)
        {
            return null;
        }
        public Boolean I_SprawdzPoprawnosc(String klucz)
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

        /// <summary>
        /// Builds one row per operator for a tabela and sySlow in period okresO. Each action column
        /// is 1 if the operator has any row with that dzialanie, else 0. The fixed columns are
        /// dopisz, zmien, usun, edycja and wybor, and each string in ograniczeniaDodatkowe adds one
        /// more column named after it. The result goes into ds as table XSlowOperatorUpr.
        /// </summary>
        public static DataSet DajOperatorowZOgraniczeniami(DataSet ds, string tabela, string sySlow, int okresO, params string[] ograniczeniaDodatkowe)
        {
            // The correlated subqueries filter only on tabela, sySlow, operator and dzialanie, not
            // on okres or dates. A flag is therefore 1 if such a row exists in any period, even
            // though the outer WHERE limits which operators are listed.
            String selectStr = @"SELECT operator, 
                        CASE WHEN (SELECT COUNT(*) FROM XSlowOperator _inner WHERE _inner.tabela = _outer.tabela AND _inner.sySlow = _outer.sySlow AND _inner.operator = _outer.operator AND _inner.dzialanie = 'Dopisz') > 0 THEN 1 ELSE 0 END AS dopisz,
                        CASE WHEN (SELECT COUNT(*) FROM XSlowOperator _inner WHERE _inner.tabela = _outer.tabela AND _inner.sySlow = _outer.sySlow AND _inner.operator = _outer.operator AND _inner.dzialanie = 'Zmien') > 0 THEN 1 ELSE 0 END AS zmien,
                        CASE WHEN (SELECT COUNT(*) FROM XSlowOperator _inner WHERE _inner.tabela = _outer.tabela AND _inner.sySlow = _outer.sySlow AND _inner.operator = _outer.operator AND _inner.dzialanie = 'Usun') > 0 THEN 1 ELSE 0 END AS usun,
                        CASE WHEN (SELECT COUNT(*) FROM XSlowOperator _inner WHERE _inner.tabela = _outer.tabela AND _inner.sySlow = _outer.sySlow AND _inner.operator = _outer.operator AND _inner.dzialanie = 'Edycja') > 0 THEN 1 ELSE 0 END AS edycja,
                        CASE WHEN (SELECT COUNT(*) FROM XSlowOperator _inner WHERE _inner.tabela = _outer.tabela AND _inner.sySlow = _outer.sySlow AND _inner.operator = _outer.operator AND _inner.dzialanie = 'Wybor') > 0 THEN 1 ELSE 0 END AS wybor";
            // The action name sits inside a quoted literal with ' doubled, and it names the column
            // inside brackets with ] doubled. An entry Druk therefore adds a 0/1 column [Druk]
            // that tests dzialanie = 'Druk'.
            foreach (string og in ograniczeniaDodatkowe)
                selectStr += ", CASE WHEN (SELECT COUNT(*) FROM XSlowOperator _inner WHERE _inner.tabela = _outer.tabela AND _inner.sySlow = _outer.sySlow AND _inner.operator = _outer.operator AND _inner.dzialanie = '" + og.Replace("'", "''") + "') > 0 THEN 1 ELSE 0 END AS [" + og.Replace("]", "]]") + "]";
            selectStr += " FROM XSlowOperator _outer, XOkresy XO";
            // An operator is listed if it has a row for exactly this period, or an okres=0 row
            // whose validity years overlap the period's years. The comparison uses YEAR only: a
            // row valid until any day of the year before the period's start year is left out. A
            // row valid until any day of the start year itself is kept.
            selectStr += " WHERE XO.okresO = @0 AND tabela = @1 AND sySlow = @2 AND (okres = @3 OR (okres=0 AND (DataWaznosciOd IS NULL OR YEAR(DataWaznosciOd) <= YEAR(XO.DataDo)) AND (DataWaznosciDo IS NULL OR YEAR(DataWaznosciDo) >= YEAR(XO.DataOd))))";

            // With tabela and sySlow fixed by the WHERE clause, the grouping leaves one row per
            // operator.
            selectStr += " GROUP BY tabela, sySlow, operator";

            // okresO is bound twice, once as @0 for the XOkresy match and once as @3 for the okres
            // comparison. tabela and sySlow are read for their Length, so null values throw before
            // the query runs.
            baza.PolDajDS_DA(selectStr, "XSlowOperatorUpr", ds, okresO, DbType.Int16, 2, tabela, DbType.AnsiString, tabela.Length, sySlow, DbType.AnsiString, sySlow.Length, okresO, DbType.Int16, 2);


            return ds;
        }
        /// <summary>
        /// Returns all rows of one operator for a tabela and sySlow that apply to period okresO, by
        /// the same year-overlap rule as DajOperatorowZOgraniczeniami. The rows are ordered by
        /// action and then priorytet, and the table is keyed like DajWszystko.
        /// </summary>
        public static DataSet DajOgraniczeniaOperatora(DataSet ds, String tabela, String sySlow, String oper, int okresO)
        {
            baza.PolDajDS_DA(@"SELECT XSO.operator, XSO.sySlow, XSO.tabela, XSO.kod32, XSO.okres, XSO.lp, XSO.zakresOd32, XSO.zakresDo32, XSO.kodToMaska, XSO.dozwolone, XSO.dataWaznosciOd, XSO.dataWaznosciDo, XSO.dzialanie, XSO.priorytet, XSO.oper, XSO.dataCzas 
                                FROM XSlowOperator XSO, XOkresy XO
                                WHERE XO.okresO = @0 AND tabela = @1 AND sySlow = @2 AND operator=@3 AND (okres = @4 OR (okres=0 AND (DataWaznosciOd IS NULL OR YEAR(DataWaznosciOd) <= YEAR(XO.DataDo)) AND (DataWaznosciDo IS NULL OR YEAR(DataWaznosciDo) >= YEAR(XO.DataOd))))
                                ORDER BY tabela, sySlow, operator, dzialanie, priorytet"
                                , "XSlowOperator", ds, okresO, DbType.Int16, 2, tabela, DbType.AnsiString, tabela.Length, sySlow, DbType.AnsiString, sySlow.Length, oper, DbType.AnsiString, oper.Length, okresO, DbType.Int16, 2);
            ds.Tables["XSlowOperator"].PrimaryKey = new DataColumn[] { ds.Tables["XSlowOperator"].Columns["Operator"], ds.Tables["XSlowOperator"].Columns["SySlow"], ds.Tables["XSlowOperator"].Columns["Tabela"], ds.Tables["XSlowOperator"].Columns["Okres"], ds.Tables["XSlowOperator"].Columns["Dzialanie"], ds.Tables["XSlowOperator"].Columns["Lp"] };
            return ds;
        }
        /// <summary>
        /// Returns one operator's rows for a single action, valid at the server's current time and
        /// in period okresO or period 0, ordered by priorytet. Unlike the year checks above, the
        /// validity test compares full datetimes. A null DataWaznosciOd or DataWaznosciDo is
        /// widened to the lowest or a far-future datetime, so a missing bound never excludes a row.
        /// </summary>
        public static DataSet DajOgraniczeniaOperatoraDlaDzialania(DataSet ds, String tabela, String sySlow, String oper, int okresO, String dzialanie)
        {
            // The join to XOkresy adds no columns. It only requires a row with OkresO = @4, so an
            // unknown period gives an empty result.
            baza.PolDajDS_DA(@"SELECT XSO.operator, XSO.sySlow, XSO.tabela, XSO.kod32, XSO.okres, XSO.lp, XSO.zakresOd32, XSO.zakresDo32, XSO.kodToMaska, XSO.dozwolone, XSO.dataWaznosciOd, XSO.dataWaznosciDo, XSO.dzialanie, XSO.priorytet, XSO.oper, XSO.dataCzas
                                FROM XSlowOperator XSO
	                                JOIN XOkresy XO ON XO.OkresO = @4
                                WHERE tabela = @0 AND 
	                                  sySlow = @1 AND 
                                      operator=@2 AND 
                                      dzialanie=@3 AND 
	                                  (okres = 0 OR okres = @4) AND
	                                  GETDATE() BETWEEN COALESCE(DataWaznosciOd, CONVERT(datetime, '1753-01-01', 120)) AND COALESCE(DataWaznosciDo, CONVERT(datetime, '9999-01-01', 120))
                                ORDER BY priorytet"
                                , "XSlowOperator", ds, tabela, DbType.AnsiString, tabela.Length, sySlow, DbType.AnsiString, sySlow.Length, oper, DbType.AnsiString, oper.Length, dzialanie, DbType.AnsiString, dzialanie.Length, okresO, DbType.Int16, 2);
            ds.Tables["XSlowOperator"].PrimaryKey = new DataColumn[] { ds.Tables["XSlowOperator"].Columns["Operator"], ds.Tables["XSlowOperator"].Columns["SySlow"], ds.Tables["XSlowOperator"].Columns["Tabela"], ds.Tables["XSlowOperator"].Columns["Okres"], ds.Tables["XSlowOperator"].Columns["Dzialanie"], ds.Tables["XSlowOperator"].Columns["Lp"] };
            return ds;
        }
        public static DataSet DajOgraniczeniaOperatoraDlaDzialania(DataSet ds, String tabela, String sySlow, String oper, int okresO, String dzialanie, DateTime dataSprawdzenia)
        {
            baza.PolDajDS_DA(@"SELECT XSO.operator, XSO.sySlow, XSO.tabela, XSO.kod32, XSO.okres, XSO.lp, XSO.zakresOd32, XSO.zakresDo32, XSO.kodToMaska, XSO.dozwolone, XSO.dataWaznosciOd, XSO.dataWaznosciDo, XSO.dzialanie, XSO.priorytet, XSO.oper, XSO.dataCzas
                                FROM XSlowOperator XSO
	                                JOIN XOkresy XO ON XO.OkresO = @4
                                WHERE tabela = @0 AND 
	                                  sySlow = @1 AND 
                                      operator=@2 AND 
                                      dzialanie=@3 AND 
	                                  (okres = 0 OR okres = @4) AND
                                      @5 BETWEEN COALESCE(DataWaznosciOd, CONVERT(datetime, '1753-01-01', 120)) AND COALESCE(DataWaznosciDo, CONVERT(datetime, '9999-01-01', 120))
                                ORDER BY priorytet"
                                , "XSlowOperator", ds, tabela, DbType.AnsiString, tabela.Length, sySlow, DbType.AnsiString, sySlow.Length, oper, DbType.AnsiString, oper.Length, dzialanie, DbType.AnsiString, dzialanie.Length, okresO, DbType.Int16, 2, dataSprawdzenia, DbType.DateTime, 4);
            ds.Tables["XSlowOperator"].PrimaryKey = new DataColumn[] { ds.Tables["XSlowOperator"].Columns["Operator"], ds.Tables["XSlowOperator"].Columns["SySlow"], ds.Tables["XSlowOperator"].Columns["Tabela"], ds.Tables["XSlowOperator"].Columns["Okres"], ds.Tables["XSlowOperator"].Columns["Dzialanie"], ds.Tables["XSlowOperator"].Columns["Lp"] };
            return ds;
        }

        /// <summary>
        /// Gives max(Lp)+1 over tabela, sySlow, operator and action across all periods. When there
        /// are no rows, COALESCE gives 0 and the result is 1; a failed query is rethrown.
        /// </summary>
        public static Int32 DajKolejnyNumerLP(string tabela, string sySlow, string oper, string dzialanie)
        {
            return baza.PolDajInt("Select COALESCE(max(LP), 0) from XSlowOperator where tabela=@0 and sySlow=@1 and Operator=@2 and dzialanie=@3", tabela, DbType.AnsiString, tabela.Length, sySlow, DbType.AnsiString, sySlow.Length, oper, DbType.AnsiString, oper.Length, dzialanie, DbType.AnsiString, dzialanie.Length) + 1;
        }
        internal static void UsunNiedzialajaceOgraniczenia()
        {
            // The pair is compared as one string with a four-bar separator. Without it, tabela AB
            // with sySlow C and tabela A with sySlow BC would both read ABC, which the separator
            // keeps apart.
            String czymSzukac = @"DELETE FROM XSlowOperator
                            WHERE LEFT(SySlow, 1) IN ('X', 'O', 'S', 'K', 'R', 'I') 
	                        AND Tabela + '||||' + SySlow NOT IN (SELECT Tabela + '||||' + SySlow FROM XNagObEw)";
            baza.PolBezW(czymSzukac);
        }
        /// <summary>
        /// Gives max(priorytet)+1 over rows with the same tabela, sySlow, operator and action in
        /// every period; with no rows, COALESCE gives 0 and the result is 1.
        /// </summary>
        internal static Int32 DajKolejnyPriorytet(string tabela, string sySlow, string oper, string dzialanie)
        {
            return baza.PolDajInt("Select COALESCE(max(priorytet), 0) from XSlowOperator where tabela=@0 and sySlow=@1 and operator=@2 and dzialanie=@3", tabela, DbType.AnsiString, tabela.Length, sySlow, DbType.AnsiString, sySlow.Length, oper, DbType.AnsiString, oper.Length, dzialanie, DbType.AnsiString, dzialanie.Length) + 1;
        }
        /// <summary>
        /// Moves down by one every priority above priorytetGraniczny for one operator's action.
        /// With priorities 1, 2, 3 and 4 and a bound of 2, rows 1 and 2 stay and rows 3 and 4
        /// become 2 and 3.
        /// </summary>
        internal static void DekrementujPriorytety(string tabela, string sySlow, string oper, string dzialanie, int priorytetGraniczny)
        {
            baza.PolBezW("UPDATE XSlowOperator SET priorytet = priorytet - 1 WHERE tabela=@0 AND sySlow=@1 AND operator=@2 AND dzialanie=@3 AND priorytet > @4", tabela, DbType.AnsiString, tabela.Length, sySlow, DbType.AnsiString, sySlow.Length, oper, DbType.AnsiString, oper.Length, dzialanie, DbType.AnsiString, dzialanie.Length, priorytetGraniczny, DbType.Int16, 2);
        }
        /// <summary>
        /// Removes all of one operator's rows for a tabela and sySlow that apply to period okresO.
        /// It first sets Oper to the current login on exactly the rows the delete will remove, then
        /// deletes them. Both statements run inside one transaction when this call opened it.
        /// </summary>
        public static void UsunOgraniczeniaOperatora(String tabela, String sySlow, String oper, int okresO)
        {
            baza.OtworzPolaczenie();
            Boolean lok = baza.OtworzTransakcje();
            try
            {
                // The period dates come from scalar subqueries on XOkresy instead of a join. The
                // year-overlap rule matches DajOgraniczeniaOperatora, so the update and the delete
                // cover the same rows.
                baza.PolBezW(@"UPDATE XSlowOperator
                           SET oper = @0
                           WHERE tabela = @1 AND sySlow = @2 AND operator=@3 AND (okres = @4 OR (okres=0 AND (DataWaznosciOd IS NULL OR YEAR(DataWaznosciOd) <= (SELECT YEAR(XO.DataDo) FROM XOkresy XO WHERE XO.okresO = @4)) AND (DataWaznosciDo IS NULL OR YEAR(DataWaznosciDo) >= (SELECT YEAR(XO.DataOd) FROM XOkresy XO WHERE XO.okresO = @4))))"
                             , upr.Login, DbType.AnsiString, upr.Login.Length, tabela, DbType.AnsiString, tabela.Length, sySlow, DbType.AnsiString, sySlow.Length, oper, DbType.AnsiString, oper.Length, okresO, DbType.Int16, 2);
                baza.PolBezW(@"DELETE FROM XSlowOperator
                           WHERE tabela = @0 AND sySlow = @1 AND operator=@2 AND (okres = @3 OR (okres=0 AND (DataWaznosciOd IS NULL OR YEAR(DataWaznosciOd) <= (SELECT YEAR(XO.DataDo) FROM XOkresy XO WHERE XO.okresO=@3)) AND (DataWaznosciDo IS NULL OR YEAR(DataWaznosciDo) >= (SELECT YEAR(XO.DataOd) FROM XOkresy XO WHERE XO.okresO=@3))))"
                             , tabela, DbType.AnsiString, tabela.Length, sySlow, DbType.AnsiString, sySlow.Length, oper, DbType.AnsiString, oper.Length, okresO, DbType.Int16, 2);
                if (lok)
                {
                    baza.ZamknijTransakcje(true);
                    baza.ZamknijPolaczenie();
                }
            }
            catch
            {
                // The transaction is rolled back only if it was opened here, and throw; passes the
                // original exception on with its stack trace.
                if (lok)
                {
                    baza.ZamknijTransakcje(false);
                    baza.ZamknijPolaczenie();
                }
                throw;
            }
        }

        /// <summary>
        /// Finds a row by operator, sySlow, tabela, dzialanie and priorytet, ignoring okres and lp.
        /// It returns the first matching row as an object, or null when none matches.
        /// </summary>
        public static XSlowOperator DajObiektPriorytet(string _operator, string sySlow, string tabela, string dzialanie, int priorytet)
        {
            DataTable dt = baza.PolDajDT_DA("select operator, sySlow, tabela, kod32, okres, lp, zakresOd32, zakresDo32, kodToMaska, dozwolone, dataWaznosciOd, dataWaznosciDo, dzialanie, priorytet, oper, dataCzas from XSlowOperator where Operator=@0 AND SySlow=@1 AND Tabela=@2 AND Dzialanie=@3 AND Priorytet=@4"
                                             , (object)_operator ?? DBNull.Value, DbType.AnsiString, _operator == null ? 1 : _operator.Length
                                             , (object)sySlow ?? DBNull.Value, DbType.AnsiString, sySlow == null ? 1 : sySlow.Length
                                             , (object)tabela ?? DBNull.Value, DbType.AnsiString, tabela == null ? 1 : tabela.Length
                                             , (object)dzialanie ?? DBNull.Value, DbType.AnsiString, dzialanie == null ? 1 : dzialanie.Length
                                             , priorytet, DbType.Int16, 2
                                            );
            XSlowOperator x = null;
            if (dt.Rows.Count > 0)
                x = DataRow2XSlowOperator(dt.Rows[0]);
            return x;
        }
        /// <summary>
        /// Returns the first row for a sySlow and tabela, from any operator, period or action, or
        /// null. There is no ORDER BY, so which row comes first is up to the database.
        /// </summary>
        public static XSlowOperator DajObiektPobranie(string sySlow, string tabela)
        {
            DataTable dt = baza.PolDajDT_DA("select operator, sySlow, tabela, kod32, okres, lp, zakresOd32, zakresDo32, kodToMaska, dozwolone, dataWaznosciOd, dataWaznosciDo, dzialanie, priorytet, oper, dataCzas from XSlowOperator where SySlow=@0 AND Tabela=@1"
                                             , (object)sySlow ?? DBNull.Value, DbType.AnsiString, sySlow == null ? 1 : sySlow.Length
                                             , (object)tabela ?? DBNull.Value, DbType.AnsiString, tabela == null ? 1 : tabela.Length
                                            );
            XSlowOperator x = null;
            if (dt.Rows.Count > 0)
                x = DataRow2XSlowOperator(dt.Rows[0]);
            return x;
        }
    }
}
