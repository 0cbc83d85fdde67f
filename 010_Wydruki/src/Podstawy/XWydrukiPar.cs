/*
 * Reads and writes per-operator print parameters kept in the XWydrukiPar table, one row per
 * operator, module, printout, language and parameter symbol. The static members share one database
 * handle and one permissions object, which SetBaza and SetUprawnienia must set before any query
 * runs. DajWszystko loads a user's rows and first copies any missing ones from the rows stored
 * under the operator 'Instalacja', which act as the template set. Instance methods insert, update
 * or delete the row matching the object's five key fields. DataRow2XWydrukiPar and the two search
 * helpers turn loaded rows back into objects or find their positions.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Xml.Serialization;
using C1.Win.C1Preview;
using XOkresy;
using Nar=Narzedzia;
using Wydruki.Podstawy;

namespace Wydruki.Podstawy
{
    /// <summary>
    /// Holds one parameter row. Its key is Operator, symbolModulu, symbolWydruku, syJezyka and
    /// syParam, the same five columns used in every WHERE clause and in the DataTable primary key.
    /// </summary>
    [Infra.Formy.InitDb()]
    [Infra.Formy.InitUpr()]
    public class XWydrukiPar : Infra.Standardy.IKlasaDziedzinowa
    {
        /// <summary>
        /// Stays '\0' when a row's Typ text is empty or missing, because reading its first
        /// character then fails and the value is kept.
        /// </summary>
        public char typ = '\0';
        public bool aktywna = false;
        /// <summary>
        /// Shared by all instances and static methods; until SetBaza has run, every database method
        /// fails on a null reference.
        /// </summary>
        private static Infra.Bazy.DostepBd baza;
        /// <summary>
        /// Only Usun reads it, to stamp the deleting login into oper.
        /// </summary>
        private static Infra.Bezpieczenstwo.Uprawnienia upr;

        public static void SetBaza(Infra.Bazy.DostepBd baza1)
        {
            baza = baza1;
        }

        public static void SetUprawnienia(Infra.Bezpieczenstwo.Uprawnienia upr1)
        {
            upr = upr1;
        }

        public string Operator = "", syJezyka = "", symbolModulu = "", symbolWydruku = "", syGrupy = "", naGrupy = "", syParam = "", naParam = "", tekstParam = "",
                status = "", dodOpisParam = "", operZal = "";
        /// <summary>
        /// Whether the text is read day-first or month-first, it gives January 1, 1753. Rows whose
        /// date cannot be read keep this value.
        /// </summary>
        public DateTime dataCzasZal = Convert.ToDateTime("1-1-1753");
        public string oper = "";
        public DateTime dataCzas = Convert.ToDateTime("1-1-1753");
        public string tekstParamInstal = "";   // tekst domyslny z instalacji

        /// <summary>
        /// Copies each argument into the field of the same name; nothing is checked, so null
        /// strings here would later fail at the .Length calls used to size query parameters.
        /// </summary>
        public XWydrukiPar(string Operator, string syJezyka, string symbolModulu, string symbolWydruku, string syGrupy, string syParam, char typ, string naParam, string tekstParam,
                    string status, bool aktywna, string dodOpisParam, string operZal, DateTime dataCzasZal, string oper, DateTime dataCzas, string tekstParamInstal, string naGrupy)
        {
            this.Operator = Operator;
            this.syJezyka = syJezyka;
            this.symbolModulu = symbolModulu;
            this.symbolWydruku = symbolWydruku;
            this.syGrupy = syGrupy;
            this.syParam = syParam;
            this.typ = typ;
            this.naParam = naParam;
            this.tekstParam = tekstParam;
            this.status = status;
            this.aktywna = aktywna;
            this.dodOpisParam = dodOpisParam;
            this.operZal = operZal;
            this.dataCzasZal = dataCzasZal;
            this.oper = oper;
            this.dataCzas = dataCzas;
            this.tekstParamInstal = tekstParamInstal;
            this.naGrupy = naGrupy;
        }

        public XWydrukiPar()
        {
        }

        /// <summary>
        /// Fills table "XWydrukiPar" in ds with the operator's rows, sorted by group and then by
        /// parameter. If the operator has fewer rows than 'Instalacja' has for the same module,
        /// printout and language, the missing ones are copied first and the table is loaded again.
        /// Example: 'Instalacja' has 10 rows and the operator has 7, so 3 are inserted and the
        /// reload returns 10. Called with Operator 'Instalacja', both counts use the same filter
        /// and are equal, so no copy is made.
        /// </summary>
        public static DataSet DajWszystko(DataSet ds, string syJezyka, string symbolModulu, string symbolWydruku, string Operator)
        {
            baza.PolDajDS_DA("select operator, symbolModulu, symbolWydruku, syParam, syJezyka, syGrupy, naGrupy, typ, naParam, tekstParam, tekstParamInstal, status, aktywna, dodOpisParam, operZal, dataCzasZal, oper, dataCzas from XWydrukiPar " +
                "where SyJezyka=@0 and SymbolModulu=@1 and SymbolWydruku=@2 and Operator=@3 ORDER BY SyGrupy ASC, SyParam ASC", "XWydrukiPar", ds, syJezyka, DbType.AnsiString, syJezyka.Length, symbolModulu, DbType.AnsiString, symbolModulu.Length,
                symbolWydruku, DbType.AnsiString, symbolWydruku.Length, Operator, DbType.AnsiString, Operator.Length);
            // Setting the five-column key lets callers use Rows.Find and stops duplicate keys from
            // being added to the table later.
            ds.Tables["XWydrukiPar"].PrimaryKey = new DataColumn[] { ds.Tables["XWydrukiPar"].Columns["Operator"], ds.Tables["XWydrukiPar"].Columns["SymbolModulu"], ds.Tables["XWydrukiPar"].Columns["SymbolWydruku"],
                        ds.Tables["XWydrukiPar"].Columns["SyJezyka"], ds.Tables["XWydrukiPar"].Columns["SyParam"]};

            int il = baza.PolDajInt("select count(*) from XWydrukiPar where SyJezyka=@0 and SymbolModulu=@1 and SymbolWydruku=@2 and Operator='Instalacja'", syJezyka, DbType.AnsiString, syJezyka.Length,
                symbolModulu, DbType.AnsiString, symbolModulu.Length, symbolWydruku, DbType.AnsiString, symbolWydruku.Length);
            // Only the row counts are compared: an operator with at least as many rows as the
            // template gets no copy, even if some parameter symbols differ.
            if (ds.Tables["XWydrukiPar"].Rows.Count < il)
            {
                UzupelnijParametryDlaOperatora(syJezyka, symbolModulu, symbolWydruku, Operator);
                baza.PolDajDS_DA("select operator, symbolModulu, symbolWydruku, syParam, syJezyka, syGrupy, naGrupy, typ, naParam, tekstParam, tekstParamInstal, status, aktywna, dodOpisParam, operZal, dataCzasZal, oper, dataCzas from XWydrukiPar " +
                "where SyJezyka=@0 and SymbolModulu=@1 and SymbolWydruku=@2 and Operator=@3 ORDER BY SyGrupy ASC, SyParam ASC", "XWydrukiPar", ds, syJezyka, DbType.AnsiString, syJezyka.Length, symbolModulu, DbType.AnsiString, symbolModulu.Length,
                symbolWydruku, DbType.AnsiString, symbolWydruku.Length, Operator, DbType.AnsiString, Operator.Length);
                ds.Tables["XWydrukiPar"].PrimaryKey = new DataColumn[] { ds.Tables["XWydrukiPar"].Columns["Operator"], ds.Tables["XWydrukiPar"].Columns["SymbolModulu"], ds.Tables["XWydrukiPar"].Columns["SymbolWydruku"],
                        ds.Tables["XWydrukiPar"].Columns["SyJezyka"], ds.Tables["XWydrukiPar"].Columns["SyParam"]};
            }

            return ds;
        }

        /// <summary>
        /// Returns null when no row matches; if several did, only the first would be used.
        /// </summary>
        public static XWydrukiPar DajObiekt(string Operator, string syJezyka, string symbolModulu, string symbolWydruku, string syParam)
        {
            DataTable dt = baza.PolDajDT_DA("select operator, syJezyka, symbolModulu, symbolWydruku, syGrupy, naGrupy, syParam, typ, naParam, tekstParam, status, aktywna, dodOpisParam, operZal, dataCzasZal, oper, dataCzas, tekstParamInstal from XWydrukiPar " +
                "where Operator=@0 AND SymbolModulu=@1 AND SymbolWydruku=@2 AND SyJezyka=@3 AND SyParam=@4",
                Operator, DbType.AnsiString, Operator.Length, symbolModulu, DbType.AnsiString, symbolModulu.Length, symbolWydruku, DbType.AnsiString, symbolWydruku.Length, syJezyka, DbType.AnsiString, syJezyka.Length,
                syParam, DbType.AnsiString, syParam.Length);
            XWydrukiPar x = null;
            if (dt.Rows.Count > 0)
            {
                x = DataRow2XWydrukiPar(dt.Rows[0]);
            }
            return x;
        }

        /// <summary>
        /// True when at least one row has this full five-part key.
        /// </summary>
        public static bool CzyIstnieje(string Operator, string syJezyka, string symbolModulu, string symbolWydruku, string syParam)
        {
            return baza.PolDajInt("select count(*) from XWydrukiPar where Operator=@0 AND SymbolModulu=@1 AND SymbolWydruku=@2 AND SyJezyka=@3 AND SyParam=@4",
                        Operator, DbType.AnsiString, Operator.Length, symbolModulu, DbType.AnsiString, symbolModulu.Length, symbolWydruku, DbType.AnsiString, symbolWydruku.Length, syJezyka, DbType.AnsiString, syJezyka.Length,
                        syParam, DbType.AnsiString, syParam.Length) > 0;
        }

        /// <summary>
        /// Checks only operator, module, printout and language, so any single parameter row is
        /// enough to return true.
        /// </summary>
        public static bool CzySaParametryOperatora(string Operator, string syJezyka, string symbolModulu, string symbolWydruku)
        {
            return baza.PolDajInt("select count(*) from XWydrukiPar where Operator=@0 AND SymbolModulu=@1 AND SymbolWydruku=@2 AND SyJezyka=@3",
                        Operator, DbType.AnsiString, Operator.Length, symbolModulu, DbType.AnsiString, symbolModulu.Length, symbolWydruku, DbType.AnsiString, symbolWydruku.Length, syJezyka, DbType.AnsiString, syJezyka.Length) > 0;
        }

        /// <summary>
        /// Each parameter is passed as a triple of value, DbType and size. String sizes come from
        /// the current text lengths, and typ is sent as a one-character fixed string. A failing
        /// insert, for example on a duplicate key, reaches the caller as an exception; otherwise
        /// the result is always true.
        /// </summary>
        public bool Dopisz()
        {
            baza.PolBezW("insert into XWydrukiPar(Operator, SyJezyka, SymbolModulu, SymbolWydruku, SyGrupy, NaGrupy, SyParam, Typ, NaParam, " +
                   "TekstParam, Status, Aktywna, DodOpisParam, OperZal, DataCzasZal, Oper, DataCzas, TekstParamInstal) values (" +
                   "@0, @1, @2, @3, @4, @5, @6, @7, @8, @9, @10, @11, @12, @13, @14, @15, @16, @17)",
                   Operator, DbType.AnsiString, Operator.Length, syJezyka, DbType.AnsiString, syJezyka.Length, symbolModulu, DbType.AnsiString, symbolModulu.Length, symbolWydruku, DbType.AnsiString, symbolWydruku.Length, syGrupy,
                   DbType.AnsiString, syGrupy.Length, naGrupy, DbType.AnsiString, naGrupy.Length, syParam, DbType.AnsiString, syParam.Length, typ, DbType.StringFixedLength, 1, naParam, DbType.AnsiString, naParam.Length,
                   tekstParam, DbType.AnsiString, tekstParam.Length, status, DbType.AnsiString, status.Length, aktywna, DbType.Boolean, 1, dodOpisParam, DbType.AnsiString, dodOpisParam.Length, operZal, DbType.AnsiString, operZal.Length,
                   dataCzasZal, DbType.DateTime, 4, oper, DbType.AnsiString, oper.Length, dataCzas, DbType.DateTime, 4, tekstParamInstal, DbType.AnsiString, tekstParamInstal.Length);

            return true;
        }

        /// <summary>
        /// The WHERE clause uses the same field values as the SET list. The update therefore only
        /// reaches a row whose key already equals the object's current key, and it cannot move a
        /// row to a new key. Always returns true if no exception is thrown.
        /// </summary>
        public bool Modyfikuj()
        {
            baza.PolBezW("update XWydrukiPar set Operator=@0, SyJezyka=@1, SymbolModulu=@2, SymbolWydruku=@3, SyGrupy=@4, NaGrupy= @5, SyParam=@6, Typ=@7, NaParam=@8, TekstParam=@9, " +
                "Status=@10, Aktywna=@11, DodOpisParam=@12, OperZal=@13, DataCzasZal=@14, Oper=@15, DataCzas=@16, TekstParamInstal=@17 where Operator=@18 and SymbolModulu=@19 and SymbolWydruku=@20 and SyJezyka=@21 and SyParam=@22",
                   Operator, DbType.AnsiString, Operator.Length, syJezyka, DbType.AnsiString, syJezyka.Length, symbolModulu, DbType.AnsiString, symbolModulu.Length, symbolWydruku, DbType.AnsiString, symbolWydruku.Length,
                   syGrupy, DbType.AnsiString, syGrupy.Length, naGrupy, DbType.AnsiString, naGrupy.Length, syParam, DbType.AnsiString, syParam.Length, typ, DbType.StringFixedLength, 1, naParam, DbType.AnsiString, naParam.Length,
                   tekstParam, DbType.AnsiString, tekstParam.Length, status, DbType.AnsiString, status.Length, aktywna, DbType.Boolean, 1, dodOpisParam, DbType.AnsiString, dodOpisParam.Length, operZal, DbType.AnsiString, operZal.Length,
                   dataCzasZal, DbType.DateTime, 4, oper, DbType.AnsiString, oper.Length, dataCzas, DbType.DateTime, 4, tekstParamInstal, DbType.AnsiString, tekstParamInstal.Length,
                   Operator, DbType.AnsiString, Operator.Length, symbolModulu, DbType.AnsiString, symbolModulu.Length, symbolWydruku, DbType.AnsiString, symbolWydruku.Length, syJezyka, DbType.AnsiString, syJezyka.Length, syParam, DbType.AnsiString, syParam.Length);
            return true;
        }

        /// <summary>
        /// Writes the current login and time into oper and dataCzas with an update, then deletes
        /// the row, both inside one transaction.
        /// </summary>
        public bool Usun()
        {
            baza.OtworzPolaczenie();
            // Only when this call returns true does the method commit or roll back and close the
            // connection; otherwise both stay open for the code that opened them.
            bool oldAT = baza.OtworzTransakcje();
            this.oper = upr.Login;
            this.dataCzas = System.DateTime.Now;

            try
            {
                // The update must come before the delete, because once the row is gone the WHERE
                // clause matches nothing.
                this.Modyfikuj();
                baza.PolBezW("delete from XWydrukiPar where Operator=@0 and SymbolModulu=@1 and SymbolWydruku=@2 and SyJezyka=@3 and SyParam=@4 ",
                                    this.Operator, DbType.AnsiString, this.Operator.Length, this.symbolModulu, DbType.AnsiString, this.symbolModulu.Length, this.symbolWydruku, DbType.AnsiString, this.symbolWydruku.Length, this.syJezyka, DbType.AnsiString, this.syJezyka.Length,
                                    this.syParam, DbType.AnsiString, this.syParam.Length);
                if (oldAT)
                {
                    baza.ZamknijTransakcje(true);
                    baza.ZamknijPolaczenie();
                }
            }
            catch (Exception ee)
            {
                if (oldAT)
                {
                    baza.ZamknijTransakcje(false);
                    baza.ZamknijPolaczenie();
                }
                // Rethrown after the rollback, so callers still see the failure.
                throw (ee);
            }
            return true;
        }

        /// <summary>
        /// Every field is read inside its own try, so a missing column or an unreadable value
        /// leaves only that field at its default and the rest of the row is still read.
        /// </summary>
        public static XWydrukiPar DataRow2XWydrukiPar(DataRow dr)
        {
            try
            {
                XWydrukiPar x = new XWydrukiPar();
                try { x.Operator = dr["Operator"].ToString(); }
                catch { }
                try { x.syJezyka = dr["SyJezyka"].ToString(); }
                catch { }
                try { x.symbolModulu = dr["SymbolModulu"].ToString(); }
                catch { }
                try { x.symbolWydruku = dr["SymbolWydruku"].ToString(); }
                catch { }
                try { x.syGrupy = dr["SyGrupy"].ToString(); }
                catch { }
                try { x.naGrupy = dr["NaGrupy"].ToString(); }
                catch { }
                try { x.syParam = dr["SyParam"].ToString(); }
                catch { }
                try { x.typ = dr["Typ"].ToString()[0]; }
                catch { }
                try { x.naParam = dr["NaParam"].ToString(); }
                catch { }
                try { x.tekstParam = dr["TekstParam"].ToString(); }
                catch { }
                try { x.status = dr["Status"].ToString(); }
                catch { }
                // Boolean.Parse accepts only "True" or "False" in any letter case; a DBNull cell
                // gives an empty string, the parse fails, and aktywna stays false.
                try { x.aktywna = Boolean.Parse(dr["Aktywna"].ToString()); }
                catch { }
                try { x.dodOpisParam = dr["DodOpisParam"].ToString(); }
                catch { }
                try { x.operZal = dr["OperZal"].ToString(); }
                catch { }
                // The date is taken from the cell value itself. If that fails, the 1753 default is
                // kept.
                try { x.dataCzasZal = Convert.ToDateTime(dr["DataCzasZal"]); }
                catch { }
                try { x.oper = dr["Oper"].ToString(); }
                catch { }
                // Parsed from the cell's text, so the result depends on the current culture's date
                // format; on failure the 1753 default stays.
                try { x.dataCzas = DateTime.Parse(dr["DataCzas"].ToString()); }
                catch { }
                try { x.tekstParamInstal = dr["TekstParamInstal"].ToString(); }
                catch { }

                return x;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Scans dt in order and returns the index of the first row whose five key columns equal
        /// x's fields as text, or -1 when none matches or x is null. Example: if the match is the
        /// second of three rows, the result is 1. The comparison is ordinal and case-sensitive.
        /// </summary>
        public static int SzukajPozWDT(XWydrukiPar x, DataTable dt)
        {
            if (x != null)
            {
                int i = 0;
                while (i < dt.Rows.Count)
                {
                    if (dt.Rows[i]["Operator"].ToString() == x.Operator.ToString() &&
                        dt.Rows[i]["SymbolModulu"].ToString() == x.symbolModulu.ToString() &&
                        dt.Rows[i]["SymbolWydruku"].ToString() == x.symbolWydruku.ToString() &&
                        dt.Rows[i]["SyJezyka"].ToString() == x.syJezyka.ToString() &&
                        dt.Rows[i]["SyParam"].ToString() == x.syParam.ToString())
                        break;
                    i++;
                }
                if (i != dt.Rows.Count) return i;
                else return -1;
            }
            else return -1;
        }


        /// <summary>
        /// Returns the first row whose given column, read as text, equals wartKolumny, converted to
        /// an object. The result is null when no row matches, and also when the column name is
        /// unknown or dt is null, since the catch turns those errors into null.
        /// </summary>
        public static XWydrukiPar SzukajPozWDTPoKolumnie(string nazwaKolumny, string wartKolumny, DataTable dt)
        {
            try
            {
                int i = 0;
                while (i < dt.Rows.Count && dt.Rows[i][nazwaKolumny].ToString() != wartKolumny) i++;
                if (i == dt.Rows.Count) return null;
                return XWydrukiPar.DataRow2XWydrukiPar(dt.Rows[i]);
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Copies each 'Instalacja' row for this module, printout and language to the given
        /// operator, in one transaction. Each copy gets 'Instalacja' as creator and modifier and
        /// the current time in both date fields.
        /// </summary>
        private static void UzupelnijParametryDlaOperatora(string syJezyka, string symbolModulu, string symbolWydruku, string Operator)
        {
            DataSet ds = new DataSet();
            ds.Tables.Add(new DataTable("XWydrukuPar"));
            // With 'Instalacja' as operator, DajWszystko finds the counts equal and only loads, so
            // it does not call back into this method.
            XWydrukiPar.DajWszystko(ds, syJezyka, symbolModulu, symbolWydruku, "Instalacja");

            baza.OtworzPolaczenie();
            baza.OtworzTransakcje();
            try
            {
                foreach (DataRow r in ds.Tables["XWydrukiPar"].Rows)
                {
                    // Parameters the Operator already has are skipped before the insert, whatever
                    // message the server gives for a duplicate key.
                    if (CzyIstnieje(Operator, syJezyka, symbolModulu, symbolWydruku, r["SyParam"].ToString()))
                        continue;
                    // Unlike DataRow2XWydrukiPar, these reads are not guarded: an empty Typ or an
                    // unparsable Aktywna throws, and the outer catch rolls back every row copied
                    // so far.
                    XWydrukiPar x = new XWydrukiPar(Operator, syJezyka, symbolModulu, symbolWydruku, r["SyGrupy"].ToString(), r["SyParam"].ToString(), r["Typ"].ToString()[0],
                        r["NaParam"].ToString(), r["TekstParam"].ToString(), r["Status"].ToString(), Boolean.Parse(r["Aktywna"].ToString()),
                        r["DodOpisParam"].ToString(), "Instalacja", System.DateTime.Now, "Instalacja", System.DateTime.Now, r["TekstParamInstal"].ToString(), r["NaGrupy"].ToString());
                    try
                    {
                        x.Dopisz();
                    }
                    catch (Exception ee)
                    {
                        // A duplicate-key failure is recognised only by "PRIMARY KEY" in the
                        // upper-cased message, and that row is skipped; any other error ends the
                        // loop and rolls the whole batch back.
                        if (ee.Message.ToUpper().IndexOf("PRIMARY KEY") < 0) throw ee;
                    }
                }
                // Commits and closes in every successful case, whatever state the connection had
                // before.
                baza.ZamknijTransakcje(true);
                baza.ZamknijPolaczenie();
            }
            catch
            {
                baza.ZamknijTransakcje(false);
                baza.ZamknijPolaczenie();
                throw;
            }
        }

        /// <summary>
        /// Returns null for any key; no lookup is made.
        /// </summary>
        public Infra.Standardy.IKlasaDziedzinowa I_PobierzObiekt(string klucz)
        {
            return null;
        }

        /// <summary>
        /// Returns false for every key.
        /// </summary>
        public bool I_SprawdzPoprawnosc(string klucz)
        {
            return false;
        }

        /// <summary>
        /// Returns an empty description for every key.
        /// </summary>
        public string I_PobierzOpis(string klucz)
        {
            return "";
        }

        /// <summary>
        /// Returns an empty string instead of a key built from the object's fields.
        /// </summary>
        public string I_DajKlucz()
        {
            return "";
        }
    }
}
