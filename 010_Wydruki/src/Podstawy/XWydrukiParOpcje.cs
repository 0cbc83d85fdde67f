/*
 * Reads and writes rows of the XWydrukiParOpcje table, which hold per-operator options of one
 * printout in one module and language. It works through a static DostepBd and Uprawnienia, and
 * SetBaza and SetUprawnienia must be called before any database method. Rows stored under the
 * operator name Instalacja serve as a template: when DajWszystko finds the requested operator with
 * fewer rows, UzupelnijParametryDlaOperatora copies the missing ones in one transaction and the
 * rows are loaded again. An instance mirrors one row, and Dopisz, Modyfikuj and Usun write it
 * using Operator, SymbolModulu, SymbolWydruku and SyParam as the key.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Infra.Bazy;
using Infra.Bezpieczenstwo;
using Narzedzia.Slowniki;
using Infra.Standardy;
using Infra.Formy;

namespace Wydruki.Podstawy
{
    [InitUpr()]
    [InitDb()]
    public class XWydrukiParOpcje : IKlasaDziedzinowa
    {
        public string Operator = "";
        public string symbolModulu = "";
        public string symbolWydruku = "";
        public string syParam = "";
        public string syJezyka = "";
        public string syGrupy = "";
        public string naGrupy = "";
        /// <summary>
        /// Written as a one-character fixed-length string and read back as the first character of
        /// the column text.
        /// </summary>
        public char typ; 
        public string naParam = "";
        public string tekstParam = "";
        public string tekstParamInstal = "";
        public string status = "";
        public bool aktywna;
        public string dodOpisParam = "";
        public string operZal = "";
        /// <summary>
        /// Convert.ToDateTime uses the current culture, but with day and month both 1 either order
        /// gives 1 January 1753; DataRow2XWydrukiParOpcje keeps this value when a date column can't
        /// be converted.
        /// </summary>
        public DateTime dataCzasZal = Convert.ToDateTime("1-1-1753");
        public string oper = "";
        public DateTime dataCzas = Convert.ToDateTime("1-1-1753");

        /// <summary>
        /// Shared by all instances and static methods; until SetBaza and SetUprawnienia are called
        /// these are null, and any database method, or Usun's read of the login, throws
        /// NullReferenceException.
        /// </summary>
        private static DostepBd baza;
        private static Uprawnienia upr;
        public static void SetBaza(DostepBd baza1) { baza = baza1; }
        public static void SetUprawnienia(Uprawnienia upr1) { upr = upr1; }


        public XWydrukiParOpcje(string Operator, string symbolModulu, string symbolWydruku, string syParam, string syJezyka, string syGrupy, string naGrupy, char typ, string naParam, string tekstParam, string tekstParamInstal, string status, bool aktywna, string dodOpisParam, string operZal, DateTime dataCzasZal, string oper, DateTime dataCzas)
        {
            this.Operator = Operator; this.symbolModulu = symbolModulu; this.symbolWydruku = symbolWydruku; this.syParam = syParam; this.syJezyka = syJezyka; this.syGrupy = syGrupy; this.naGrupy = naGrupy; this.typ = typ; this.naParam = naParam; this.tekstParam = tekstParam; this.tekstParamInstal = tekstParamInstal; this.status = status; this.aktywna = aktywna; this.dodOpisParam = dodOpisParam; this.operZal = operZal; this.dataCzasZal = dataCzasZal; this.oper = oper; this.dataCzas = dataCzas;
        }
       
        public XWydrukiParOpcje()
        {
        }

        /// <summary>
        /// Fills the XWydrukiParOpcje table of ds with one operator's options for a language,
        /// module and printout, sorted by group and then parameter symbol, and returns the same ds.
        /// Each string argument is read for its length, so none may be null.
        /// </summary>
        public static DataSet DajWszystko(DataSet ds, string syJezyka, string symbolModulu, string symbolWydruku, string Operator)
        {
            baza.PolDajDS_DA("select operator, symbolModulu, symbolWydruku, syParam, syJezyka, syGrupy, naGrupy, typ, naParam, tekstParam, tekstParamInstal, status, aktywna, dodOpisParam, operZal, dataCzasZal, oper, dataCzas from XWydrukiParOpcje where SyJezyka=@0 and SymbolModulu=@1 and SymbolWydruku=@2 and Operator=@3 ORDER BY SyGrupy ASC, SyParam ASC", "XWydrukiParOpcje", ds, syJezyka, System.Data.DbType.AnsiString, syJezyka.Length, symbolModulu, System.Data.DbType.AnsiString, symbolModulu.Length, symbolWydruku, System.Data.DbType.AnsiString, symbolWydruku.Length, Operator, System.Data.DbType.AnsiString, Operator.Length);
            // The key is Operator, SymbolModulu, SymbolWydruku and SyParam, without the language,
            // the same four columns the where clauses of DajObiekt, CzyIstnieje, Modyfikuj and
            // Usun use.
            ds.Tables["XWydrukiParOpcje"].PrimaryKey = new DataColumn[] { ds.Tables["XWydrukiParOpcje"].Columns["Operator"], ds.Tables["XWydrukiParOpcje"].Columns["SymbolModulu"], ds.Tables["XWydrukiParOpcje"].Columns["SymbolWydruku"], ds.Tables["XWydrukiParOpcje"].Columns["SyParam"] };

            // Counts the template rows stored under Instalacja for the same language, module and
            // printout.
            int iloscParametrowInstal = baza.PolDajInt("select count (*) from XWydrukiParOpcje where SyJezyka=@0 and SymbolModulu=@1 and SymbolWydruku=@2 and Operator='Instalacja'", syJezyka, System.Data.DbType.AnsiString, syJezyka.Length, symbolModulu, System.Data.DbType.AnsiString, symbolModulu.Length, symbolWydruku, System.Data.DbType.AnsiString, symbolWydruku.Length);
            // Example: the template has 5 options and the operator 3, so 3 < 5 and the 2 missing
            // ones are copied; with 5 of 5 nothing happens. An operator with no rows always takes
            // this branch, even when the template is empty and nothing gets copied, while
            // Instalacja itself never does.
            if (Operator != "Instalacja" && ((ds.Tables["XWydrukiParOpcje"].Rows.Count == 0) || (ds.Tables["XWydrukiParOpcje"].Rows.Count < iloscParametrowInstal)))
            {
                // The copies go into the database, not into ds, so the table is queried again and
                // its key set again to show them.
                UzupelnijParametryDlaOperatora(syJezyka, symbolModulu, symbolWydruku, Operator);
                baza.PolDajDS_DA("select operator, symbolModulu, symbolWydruku, syParam, syJezyka, syGrupy, naGrupy, typ, naParam, tekstParam, tekstParamInstal, status, aktywna, dodOpisParam, operZal, dataCzasZal, oper, dataCzas from XWydrukiParOpcje where SyJezyka=@0 and SymbolModulu=@1 and SymbolWydruku=@2 and Operator=@3 ORDER BY SyGrupy ASC, SyParam ASC", "XWydrukiParOpcje", ds, syJezyka, System.Data.DbType.AnsiString, syJezyka.Length, symbolModulu, System.Data.DbType.AnsiString, symbolModulu.Length, symbolWydruku, System.Data.DbType.AnsiString, symbolWydruku.Length, Operator, System.Data.DbType.AnsiString, Operator.Length);
                ds.Tables["XWydrukiParOpcje"].PrimaryKey = new DataColumn[] { ds.Tables["XWydrukiParOpcje"].Columns["Operator"], ds.Tables["XWydrukiParOpcje"].Columns["SymbolModulu"], ds.Tables["XWydrukiParOpcje"].Columns["SymbolWydruku"], ds.Tables["XWydrukiParOpcje"].Columns["SyParam"] };
            }
            return ds;
        }

        /// <summary>
        /// Returns null when no row matches. The query has no language filter, so if the key exists
        /// in several languages the first row returned is used.
        /// </summary>
        public static XWydrukiParOpcje DajObiekt(string Operator, string symbolModulu, string symbolWydruku, string syParam)
        {
            DataTable tab = baza.PolDajDT_DA("select operator, symbolModulu, symbolWydruku, syParam, syJezyka, syGrupy, naGrupy, typ, naParam, tekstParam, tekstParamInstal, status, aktywna, dodOpisParam, operZal, dataCzasZal, oper, dataCzas from XWydrukiParOpcje where Operator=@0 AND SymbolModulu=@1 AND SymbolWydruku=@2 AND SyParam=@3", Operator, System.Data.DbType.AnsiString, Operator.Length, symbolModulu, System.Data.DbType.AnsiString, symbolModulu.Length, symbolWydruku, System.Data.DbType.AnsiString, symbolWydruku.Length, syParam, System.Data.DbType.AnsiString, syParam.Length);
            XWydrukiParOpcje ret = null;
            if(tab.Rows.Count>0)ret = DataRow2XWydrukiParOpcje(tab.Rows[0]);
            return ret;
        }

        /// <summary>
        /// Matches the four-column key without the language, so a row under another language with
        /// the same key also counts.
        /// </summary>
        public static bool CzyIstnieje(string Operator, string symbolModulu, string symbolWydruku, string syParam)
        {
            return baza.PolDajInt("select count(*) from XWydrukiParOpcje where Operator=@0 AND SymbolModulu=@1 AND SymbolWydruku=@2 AND SyParam=@3", Operator, System.Data.DbType.AnsiString, Operator.Length, symbolModulu, System.Data.DbType.AnsiString, symbolModulu.Length, symbolWydruku, System.Data.DbType.AnsiString, symbolWydruku.Length, syParam, System.Data.DbType.AnsiString, syParam.Length) > 0;
        }

        /// <summary>
        /// True when the operator has at least one option for this language, module and printout.
        /// </summary>
        public static bool CzySaOpcjeOperatora(string Operator, string syJezyka, string symbolModulu, string symbolWydruku)
        {
            return baza.PolDajInt("select count(*) from XWydrukiParOpcje where Operator=@0 AND SymbolModulu=@1 AND SymbolWydruku=@2 AND SyJezyka=@3", Operator, System.Data.DbType.AnsiString, Operator.Length, symbolModulu, System.Data.DbType.AnsiString, symbolModulu.Length, symbolWydruku, System.Data.DbType.AnsiString, symbolWydruku.Length, syJezyka, System.Data.DbType.AnsiString, syJezyka.Length) > 0;
        }

        /// <summary>
        /// Same test as CzySaOpcjeOperatora but across all operators, Instalacja included.
        /// </summary>
        public static bool CzySaOpcjeWydruku(string syJezyka, string symbolModulu, string symbolWydruku)
        {
            return baza.PolDajInt("select count(*) from XWydrukiParOpcje where SymbolModulu=@0 AND SymbolWydruku=@1 AND SyJezyka=@2", symbolModulu, System.Data.DbType.AnsiString, symbolModulu.Length, symbolWydruku, System.Data.DbType.AnsiString, symbolWydruku.Length, syJezyka, System.Data.DbType.AnsiString, syJezyka.Length) > 0;
        }

        /// <summary>
        /// Inserts every field of this object as a new row. The result is a constant true and says
        /// nothing about success; UzupelnijParametryDlaOperatora looks for failures as exceptions
        /// instead.
        /// </summary>
        public bool Dopisz()
        {
            baza.PolBezW("insert into XWydrukiParOpcje(Operator, SymbolModulu, SymbolWydruku, SyParam, SyJezyka, SyGrupy, NaGrupy, Typ, NaParam, TekstParam, TekstParamInstal, Status, Aktywna, DodOpisParam, OperZal, DataCzasZal, Oper, DataCzas) values (@0, @1, @2, @3, @4, @5, @6, @7, @8, @9, @10, @11, @12, @13, @14, @15, @16, @17)", Operator, System.Data.DbType.AnsiString, Operator.Length, symbolModulu, System.Data.DbType.AnsiString, symbolModulu.Length, symbolWydruku, System.Data.DbType.AnsiString, symbolWydruku.Length, syParam, System.Data.DbType.AnsiString, syParam.Length, syJezyka, System.Data.DbType.AnsiString, syJezyka.Length, syGrupy, System.Data.DbType.AnsiString, syGrupy.Length, naGrupy, System.Data.DbType.AnsiString, naGrupy.Length, typ, DbType.StringFixedLength, 1, naParam, System.Data.DbType.AnsiString, naParam.Length, tekstParam, System.Data.DbType.AnsiString, tekstParam.Length, tekstParamInstal, System.Data.DbType.AnsiString, tekstParamInstal.Length, status, System.Data.DbType.AnsiString, status.Length, aktywna, DbType.Boolean, 1, dodOpisParam, System.Data.DbType.AnsiString, dodOpisParam.Length, operZal, System.Data.DbType.AnsiString, operZal.Length, dataCzasZal, DbType.DateTime, 4, oper, System.Data.DbType.AnsiString, oper.Length, dataCzas, DbType.DateTime, 4);
            return true;
        }

        public bool Modyfikuj()
        {
            // The where clause takes the same field values as the set clause, so the row updated
            // is the one whose key equals the object's current key fields; changing Operator,
            // SymbolModulu, SymbolWydruku or SyParam on the object points the update at a
            // different row rather than renaming one. Returns true whatever happened.
            baza.PolBezW("update XWydrukiParOpcje set Operator=@0, SymbolModulu=@1, SymbolWydruku=@2, SyParam=@3, SyJezyka=@4, SyGrupy=@5, NaGrupy=@6, Typ=@7, NaParam=@8, TekstParam=@9, TekstParamInstal=@10, Status=@11, Aktywna=@12, DodOpisParam=@13, OperZal=@14, DataCzasZal=@15, Oper=@16, DataCzas=@17 where Operator=@18 and SymbolModulu=@19 and SymbolWydruku=@20 and SyParam=@21", Operator, System.Data.DbType.AnsiString, Operator.Length, symbolModulu, System.Data.DbType.AnsiString, symbolModulu.Length, symbolWydruku, System.Data.DbType.AnsiString, symbolWydruku.Length, syParam, System.Data.DbType.AnsiString, syParam.Length, syJezyka, System.Data.DbType.AnsiString, syJezyka.Length, syGrupy, System.Data.DbType.AnsiString, syGrupy.Length, naGrupy, System.Data.DbType.AnsiString, naGrupy.Length, typ, DbType.StringFixedLength, 1, naParam, System.Data.DbType.AnsiString, naParam.Length, tekstParam, System.Data.DbType.AnsiString, tekstParam.Length, tekstParamInstal, System.Data.DbType.AnsiString, tekstParamInstal.Length, status, System.Data.DbType.AnsiString, status.Length, aktywna, DbType.Boolean, 1, dodOpisParam, System.Data.DbType.AnsiString, dodOpisParam.Length, operZal, System.Data.DbType.AnsiString, operZal.Length, dataCzasZal, DbType.DateTime, 4, oper, System.Data.DbType.AnsiString, oper.Length, dataCzas, DbType.DateTime, 4, Operator, System.Data.DbType.AnsiString, Operator.Length, symbolModulu, System.Data.DbType.AnsiString, symbolModulu.Length, symbolWydruku, System.Data.DbType.AnsiString, symbolWydruku.Length, syParam, System.Data.DbType.AnsiString, syParam.Length);
            return true;
        }

        public bool Usun()
        {
            baza.OtworzPolaczenie();
            // Commit, rollback and closing the connection below happen only when OtworzTransakcje
            // returns true; when it returns false this method does none of the three.
            bool czyTransakcja = baza.OtworzTransakcje();
            // The deleting user's login and the current time are written into the row by Modyfikuj
            // just before the delete, inside the same transaction.
            oper = upr.Login;
            dataCzas = System.DateTime.Now;
            try
            {
                Modyfikuj();
                baza.PolBezW("delete from XWydrukiParOpcje where Operator=@0 and SymbolModulu=@1 and SymbolWydruku=@2 and SyParam=@3 ", Operator, System.Data.DbType.AnsiString, Operator.Length, symbolModulu, System.Data.DbType.AnsiString, symbolModulu.Length, symbolWydruku, System.Data.DbType.AnsiString, symbolWydruku.Length, syParam, System.Data.DbType.AnsiString, syParam.Length);
                if (czyTransakcja)
                {
                    baza.ZamknijTransakcje(true);
                    baza.ZamknijPolaczenie();
                }
            }
            catch (System.Exception ex)
            {
                if (czyTransakcja)
                {
                    baza.ZamknijTransakcje(false);
                    baza.ZamknijPolaczenie();
                }
                //blad usuwania danych, przekazywane do warstwy wyzszej (GUI)
                throw ex;
            }
            return true;
        }

        /// <summary>
        /// Each column is read in its own try, so a missing column or an unconvertible value leaves
        /// that field at its default without losing the rest; even a null row yields an object with
        /// all defaults.
        /// </summary>
        public static XWydrukiParOpcje DataRow2XWydrukiParOpcje(DataRow dr)
        {
            try
            {
                XWydrukiParOpcje ret = new XWydrukiParOpcje();
                try { ret.Operator = dr["Operator"].ToString(); }catch{}
                try { ret.symbolModulu = dr["SymbolModulu"].ToString(); }catch{}
                try { ret.symbolWydruku = dr["SymbolWydruku"].ToString(); }catch{}
                try { ret.syParam = dr["SyParam"].ToString(); }catch{}
                try { ret.syJezyka = dr["SyJezyka"].ToString(); }catch{}
                try { ret.syGrupy = dr["SyGrupy"].ToString(); }catch{}
                try { ret.naGrupy = dr["NaGrupy"].ToString(); }catch{}
                // An empty or DBNull column gives an empty string, indexing it throws, and typ
                // stays '\0'.
                try { ret.typ = dr["Typ"].ToString()[0]; }catch{}
                try { ret.naParam = dr["NaParam"].ToString(); }catch{}
                try { ret.tekstParam = dr["TekstParam"].ToString(); }catch{}
                try { ret.tekstParamInstal = dr["TekstParamInstal"].ToString(); }catch{}
                try { ret.status = dr["Status"].ToString(); }catch{}
                // bool.Parse accepts True or False in any letter case; DBNull gives an empty
                // string, which fails, so aktywna stays false.
                try { ret.aktywna = bool.Parse(dr["Aktywna"].ToString()); }catch{}
                try { ret.dodOpisParam = dr["DodOpisParam"].ToString(); }catch{}
                try { ret.operZal = dr["OperZal"].ToString(); }catch{}
                // DBNull can't be converted to DateTime, so a null date keeps the 1753 default;
                // DataCzas below ends the same way through a failed DateTime.Parse of the empty
                // string.
                try { ret.dataCzasZal = Convert.ToDateTime(dr["DataCzasZal"]); }catch{}
                try { ret.oper = dr["Oper"].ToString(); }catch{}
                try { ret.dataCzas = DateTime.Parse(dr["DataCzas"].ToString()); }catch{}

                return ret;
            }catch{return null;}

        }

        /// <summary>
        /// Scans rows in order for the one whose four key columns, compared as text, equal those of
        /// x; returns its index, or -1 when x is null or no row matches. dt must not be null.
        /// </summary>
        public static int SzukajPozWDT(XWydrukiParOpcje x, DataTable dt)
        {
            if (x != null)
            {

                int poz = 0;
                while (poz < dt.Rows.Count && (dt.Rows[poz]["Operator"].ToString()!=x.Operator.ToString() || dt.Rows[poz]["SymbolModulu"].ToString() != x.symbolModulu.ToString() || dt.Rows[poz]["SymbolWydruku"].ToString() != x.symbolWydruku.ToString() || dt.Rows[poz]["SyParam"].ToString() != x.syParam.ToString()))
                    poz++;
                if (poz != dt.Rows.Count) return poz;
                else return -1;
            }
            else return -1;
        }

        /// <summary>
        /// Returns the first row whose column text equals wartKolumny, converted to an object, or
        /// null when none matches; an unknown column name or a null dt also ends in null through
        /// the catch.
        /// </summary>
        public static XWydrukiParOpcje SzukajPozWDTPoKolumnie(string nazwaKolumny, string wartKolumny, DataTable dt)
        {
            try
            {
                int poz = 0;
                // DBNull compares as an empty string here, so searching for "" also finds null
                // cells.
                while (poz < dt.Rows.Count && dt.Rows[poz][nazwaKolumny].ToString() != wartKolumny)
                    poz++;
                if (poz == dt.Rows.Count) return null;
                else return DataRow2XWydrukiParOpcje(dt.Rows[poz]);
            }
            catch { return null; }
        }

        #region IKlasaDziedzinowa Members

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

        /// <summary>
        /// Copies each template option the operator lacks into rows of that operator, all within
        /// one transaction.
        /// </summary>
        private static void UzupelnijParametryDlaOperatora(string syJezyka, string symbolModulu, string symbolWydruku, string Operator)
        {
            DataSet dsP = new DataSet();
            dsP.Tables.Add(new DataTable("XWydrukuParOpcje"));
            // Passing Instalacja as the operator keeps DajWszystko from calling back into this
            // method.
            DajWszystko(dsP, syJezyka, symbolModulu, symbolWydruku, "Instalacja");
            baza.OtworzPolaczenie();
            baza.OtworzTransakcje();
            try
            {
                foreach (DataRow dr in dsP.Tables["XWydrukiParOpcje"].Rows)
                {
                    // Options the operator already has are skipped before the insert, whatever
                    // message the server gives for a duplicate key.
                    if (CzyIstnieje(Operator, symbolModulu, symbolWydruku, dr["SyParam"].ToString()))
                        continue;
                    // The copy takes group, name, type, texts, status and active flag from the
                    // template row, but gets the target operator and requested language, OperZal
                    // Instalacja, Oper INFRA, and the current time for both timestamps.
                    XWydrukiParOpcje xw = new XWydrukiParOpcje(Operator, symbolModulu, symbolWydruku, dr["SyParam"].ToString(), syJezyka, dr["SyGrupy"].ToString(), dr["NaGrupy"].ToString(), dr["Typ"].ToString()[0], dr["NaParam"].ToString(), dr["TekstParam"].ToString(), dr["TekstParamInstal"].ToString(), dr["Status"].ToString(), bool.Parse(dr["Aktywna"].ToString()), dr["DodOpisParam"].ToString(), "Instalacja", System.DateTime.Now, "INFRA", System.DateTime.Now);
                    try
                    {
                        xw.Dopisz();
                    }
                    catch (System.Exception ee)
                    {
                        // A failed insert whose message contains PRIMARY KEY, in any letter case,
                        // is ignored as an existing row; any other error is rethrown and reaches
                        // the rollback below.
                        if (ee.Message.ToUpper().IndexOf("PRIMARY KEY") < 0)
                            throw ee;
                    }
                }
                //wszystko ok, robie commit
                baza.ZamknijTransakcje(true);
                baza.ZamknijPolaczenie();
            }
            catch
            {
                //blad, ida cofnac transakcje
                baza.ZamknijTransakcje(false);
                // Any error rolls back every row copied in this call and is passed on, so the
                // caller does not go on with options silently missing.
                baza.ZamknijPolaczenie();
                throw;
            }
        }
    }
}
