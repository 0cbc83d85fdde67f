/*
 * Maps rows of the XSlAnalJez table to objects and back. Static readers fill a DataSet or
 * DataTable through one static DostepBd, and instance methods insert, update or delete the row
 * described by the object's fields. SetBaza must run before any database method, and
 * SetUprawnienia before Usun, because the connection and permissions are static fields shared by
 * every instance. DataRow2XSlAnalJez turns a fetched row into an object, and the two Find helpers
 * search a table that is already loaded, without going back to the database.
 */
using System;
using System.Data;

using Infra.Bazy;
using Infra.Formy;
using Infra.Bezpieczenstwo;
using Infra.Wydruki;
using Infra.Standardy;

using C1.Win.C1TrueDBGrid;

namespace Infra.GarmeTor
{
    //*****************************************************************

    [InitDb]
    [InitUpr]
    public class XSlAnalJez : IKlasaDziedzinowa
    {
        /// <summary>
        /// First of the four key parts, with sySlow, syAnal and LanguageSymbol; the queries bind it
        /// as Int16 of size 2, except GetAllByPeriod, which binds Int32 of size 4.
        /// </summary>
        public int okresO;
        /// <summary>
        /// Static, so every instance and every static method use the one connection given to
        /// SetBaza.
        /// </summary>
        private static DostepBd baza;
        /// <summary>
        /// Read only by Usun, which takes the current operator's Login from it.
        /// </summary>
        private static Uprawnienia upr;
        //dostęp do bazy

        public static void SetBaza(DostepBd baza1)
        {
            baza = baza1;
        }
        //dostęp do uprawnień

        public static void SetUprawnienia(Uprawnienia upr1)
        {
            upr = upr1;
        }

        public string sySlow = "";
        public string syAnal = "";
        public string LanguageShortName = "";
        public string naPelnaJez = "";
        public string LanguageSymbol = "";
        public string operZaloz = "";
        /// <summary>
        /// Day and month are both 1, so this parse gives 1 January 1753 whatever the culture's date
        /// order; DataRow2XSlAnalJez keeps this value when a row's date cannot be parsed.
        /// </summary>
        public DateTime dataCzasZaloz = Convert.ToDateTime("1-1-1753");
        public string oper = "";
        public DateTime dataCzas = Convert.ToDateTime("1-1-1753");

        //*****************************************************************


        public XSlAnalJez(int okresO, string sySlow, string syAnal, string nazwaSkrJez, string naPelnaJez,
                            string syJezyka, string operZaloz, DateTime dataCzasZaloz, string oper, DateTime dataCzas)
        {
            // The parameters nazwaSkrJez and syJezyka fill LanguageShortName and LanguageSymbol,
            // matching the NazwaSkrJez and SyJezyka columns.
            this.okresO = okresO;
            this.sySlow = sySlow;
            this.syAnal = syAnal;
            this.LanguageShortName = nazwaSkrJez;
            this.naPelnaJez = naPelnaJez;
            this.LanguageSymbol = syJezyka;
            this.operZaloz = operZaloz;
            this.dataCzasZaloz = dataCzasZaloz;
            this.oper = oper;
            this.dataCzas = dataCzas;
        }


        //*****************************************************************


        public XSlAnalJez()
        {
        }


        //*****************************************************************

        public static DataSet GetAll(DataSet ds)
        {
            // Fills a table named "XSlAnalJez" inside the caller's DataSet and hands the same
            // DataSet back; the key below is set on whatever that table holds after the fill.
            baza.PolDajDS_DA("select " +
                           "okresO, sySlow, syAnal, nazwaSkrJez, naPelnaJez, syJezyka, operZaloz, dataCzasZaloz, oper, dataCzas" +
                           " from XSlAnalJez", "XSlAnalJez", ds);

            //ważne! ustawia klucz
            ds.Tables["XSlAnalJez"].PrimaryKey = new DataColumn[]{ds.Tables["XSlAnalJez"].Columns["OkresO"],
                                          ds.Tables["XSlAnalJez"].Columns["SySlow"], 
                                          ds.Tables["XSlAnalJez"].Columns["SyAnal"],
                                          ds.Tables["XSlAnalJez"].Columns["SyJezyka"],};

            return ds;
        }
        public static XSlAnalJez GetByKey(int okresO, string sySlow, string syAnal, string syJezyka)
        {
            // Each parameter is a triple of value, DbType and size, with strings sized by their
            // own Length; a null key string throws at .Length before any query runs.
            DataTable dt = baza.PolDajDT_DA("select " +
                           "okresO, sySlow, syAnal, nazwaSkrJez, naPelnaJez, syJezyka, operZaloz, dataCzasZaloz, oper, dataCzas" +
                           " from XSlAnalJez where OkresO=@0 AND SySlow=@1 AND SyAnal=@2 AND SyJezyka=@3",
                            okresO, DbType.Int16, 2, sySlow, DbType.AnsiString, sySlow.Length, syAnal, DbType.AnsiString, syAnal.Length, syJezyka, DbType.AnsiString, syJezyka.Length);
            XSlAnalJez x = null;
            // Only the first returned row is used; with no match the result stays null.
            if (dt.Rows.Count > 0)
            {
                x = DataRow2XSlAnalJez(dt.Rows[0]);
            }
            return x;
        }

        public static bool CzyIstnieje(int okresO, string sySlow, string syAnal, string syJezyka)
        {
            // Counts rather than loads rows, so a caller can test for a key before Dopisz and
            // avoid a duplicate insert.
            int ile = baza.PolDajInt("select count(*) " +
                           "from XSlAnalJez where OkresO=@0 AND SySlow=@1 AND SyAnal=@2 AND SyJezyka=@3",
                            okresO, DbType.Int16, 2, sySlow, DbType.AnsiString, sySlow.Length, syAnal, DbType.AnsiString, syAnal.Length, syJezyka, DbType.AnsiString, syJezyka.Length);
            if (ile > 0)
                return true;
            else
                return false;
        }
        public bool Dopisz()
        {
            // Writes all ten fields in column order; the dates go as DateTime with size 4. The
            // method always returns true, so the result says nothing about what the insert did.
            baza.PolBezW("insert into XSlAnalJez(OkresO, SySlow, SyAnal, NazwaSkrJez, NaPelnaJez, SyJezyka, OperZaloz, DataCzasZaloz, " +
                                                        "Oper, DataCzas) " +
                           " values (@0, @1, @2, @3, @4, @5, @6, @7, @8, @9)",
                            okresO, DbType.Int16, 2, sySlow, DbType.AnsiString, sySlow.Length, syAnal, DbType.AnsiString, syAnal.Length, LanguageShortName, DbType.AnsiString, LanguageShortName.Length,
                            naPelnaJez, DbType.AnsiString, naPelnaJez.Length, LanguageSymbol, DbType.AnsiString, LanguageSymbol.Length, operZaloz, DbType.AnsiString, operZaloz.Length, dataCzasZaloz, DbType.DateTime, 4,
                             oper, DbType.AnsiString, oper.Length, dataCzas, DbType.DateTime, 4);

            return true;
        }


        //*****************************************************************


        public bool Update()
        {
            // The where clause takes its key from the same fields that the set clause writes. If
            // okresO is changed from 3 to 4 before the call, the update looks for a row with key 4
            // and leaves the row with key 3 untouched.
            baza.PolBezW("update XSlAnalJez set " +
                            "OkresO=@0, SySlow=@1, SyAnal=@2, NazwaSkrJez=@3, NaPelnaJez=@4, SyJezyka=@5, OperZaloz=@6, DataCzasZaloz=@7, " +
                            "Oper=@8, DataCzas=@9 "+
                            " where OkresO=@10 and SySlow=@11 and SyAnal=@12 and SyJezyka=@13",
                            okresO, DbType.Int16, 2, sySlow, DbType.AnsiString, sySlow.Length, syAnal, DbType.AnsiString, syAnal.Length, LanguageShortName, DbType.AnsiString, LanguageShortName.Length,
                            naPelnaJez, DbType.AnsiString, naPelnaJez.Length, LanguageSymbol, DbType.AnsiString, LanguageSymbol.Length, operZaloz, DbType.AnsiString, operZaloz.Length, dataCzasZaloz, DbType.DateTime, 4,
                             oper, DbType.AnsiString, oper.Length, dataCzas, DbType.DateTime, 4, okresO, DbType.Int16, 2, sySlow, DbType.AnsiString, sySlow.Length, syAnal, DbType.AnsiString, syAnal.Length,
                             LanguageSymbol, DbType.AnsiString, LanguageSymbol.Length);
            return true;
        }


        //*****************************************************************

        public bool Usun()
        {
            // Deletion first stamps oper and dataCzas and saves them through Update, then deletes
            // the row, both in one transaction.
            baza.OtworzPolaczenie();
            // jestT is true only when this call opened the transaction; otherwise an outer caller
            // owns it, and commit, rollback and closing are left to that caller.
            bool jestT = baza.OtworzTransakcje();
            oper = upr.Login;
            dataCzas = DateTime.Now;
            try
            {
                Update();
                baza.PolBezW("delete from XSlAnalJez where OkresO=@0 and SySlow=@1 and SyAnal=@2 and SyJezyka=@3 ", okresO, DbType.Int16, 2, sySlow, DbType.AnsiString, sySlow.Length, syAnal, DbType.AnsiString, syAnal.Length,
                                 LanguageSymbol, DbType.AnsiString, LanguageSymbol.Length);

                if (jestT)
                { baza.ZamknijTransakcje(true); baza.ZamknijPolaczenie(); }
            }
            catch (Exception e)
            {
                // Rolls back the update and the delete together, then passes the exception on to
                // the caller.
                if (jestT)
                { baza.ZamknijTransakcje(false); baza.ZamknijPolaczenie(); }
                throw e;
            }
            return true;
        }


        //*****************************************************************

        public static XSlAnalJez DataRow2XSlAnalJez(DataRow dr)
        {
            try
            {
                // Each column is read in its own try, so a missing column or an unparsable value
                // leaves only that field at its default. For example, a DBNull DataCzas gives ""
                // from ToString, DateTime.Parse throws, and dataCzas stays at 1 January 1753.
                XSlAnalJez X = new XSlAnalJez();
                try { X.okresO = int.Parse(dr["OkresO"].ToString()); }
                catch { }
                try { X.sySlow = dr["SySlow"].ToString(); }
                catch { }
                try { X.syAnal = dr["SyAnal"].ToString(); }
                catch { }
                try { X.LanguageShortName = dr["NazwaSkrJez"].ToString(); }
                catch { }
                try { X.naPelnaJez = dr["NaPelnaJez"].ToString(); }
                catch { }
                try { X.LanguageSymbol = dr["SyJezyka"].ToString(); }
                catch { }
                try { X.operZaloz = dr["OperZaloz"].ToString(); }
                catch { }
                try { X.dataCzasZaloz = DateTime.Parse(dr["DataCzasZaloz"].ToString()); }
                catch { }
                try { X.oper = dr["Oper"].ToString(); }
                catch { }
                try { X.dataCzas = DateTime.Parse(dr["DataCzas"].ToString()); }
                catch { }
                return X;
            }
            catch { return null; }
        }
        /// <summary>
        /// Linear search that compares the four key columns as strings: okresO 5 matches a row
        /// whose OkresO prints as "5". Returns the row index, or -1 when nothing matches or x is
        /// null.
        /// </summary>
        public static int FindIndexInTable(XSlAnalJez x, DataTable dt)
        {
            if (x != null)
            {
                int i = 0;
                for (; i < dt.Rows.Count; ++i)
                    if (dt.Rows[i]["OkresO"].ToString() == x.okresO.ToString() &&
                    dt.Rows[i]["SySlow"].ToString() == x.sySlow.ToString() &&
                    dt.Rows[i]["SyAnal"].ToString() == x.syAnal.ToString() &&
                    dt.Rows[i]["SyJezyka"].ToString() == x.LanguageSymbol.ToString())
                        break;
                if (i != dt.Rows.Count)
                    return i;
                else
                    return -1;
            }
            return -1;
        }
        public static XSlAnalJez FindByColumn(string nazwaKolumny, string wartKolumny, DataTable dt)
        {
            try
            {
                int i = 0;
                // Stops at the first row whose column text equals wartKolumny exactly, so with
                // duplicate values later rows are never returned.
                for (; i < dt.Rows.Count; ++i)
                    if (dt.Rows[i][nazwaKolumny].ToString() == wartKolumny)
                        break;
                // An unknown column name throws inside the loop, and the catch turns that into
                // null, the same result as no match.
                if (i == dt.Rows.Count)
                    return null;
                else
                    return DataRow2XSlAnalJez(dt.Rows[i]);
            }
            catch
            {
                return null;
            }
        }

        #region IKlasaDziedzinowa Members

        /// <summary>
        /// These interface members return fixed values and never touch the database: null, false
        /// and "".
        /// </summary>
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

        /// <summary>
        /// Delegates to GetKey, which returns "" for every object, so all instances report the same
        /// key.
        /// </summary>
        public string I_DajKlucz() { return GetKey(); }

        public string GetKey()
        {
            return "";
        }
        public static DataSet GetAllByLanguage(DataSet ds, string syJezyka)
        {
            // Binds the language symbol as DbType.String, while the other queries send SyJezyka as
            // AnsiString.
            baza.PolDajDS_DA("select " +
                           "okresO, sySlow, syAnal, nazwaSkrJez, naPelnaJez, syJezyka, operZaloz, dataCzasZaloz, oper, dataCzas" +
                           " from XSlAnalJez WHERE SyJezyka=@0", "XSlAnalJez", ds, syJezyka, DbType.String, syJezyka.Length);
            //ważne! ustawia klucz
            ds.Tables["XSlAnalJez"].PrimaryKey = new DataColumn[]{ds.Tables["XSlAnalJez"].Columns["OkresO"],
                                          ds.Tables["XSlAnalJez"].Columns["SySlow"], 
                                          ds.Tables["XSlAnalJez"].Columns["SyAnal"],
                                          ds.Tables["XSlAnalJez"].Columns["SyJezyka"],};
            return ds;
        }

        public static DataSet GetAllByPeriod(int okres, DataSet ds)
        {
            // Loads only the rows of one period into the same "XSlAnalJez" table and sets the same
            // four-column key.
            baza.PolDajDS_DA("select " +
                           "okresO, sySlow, syAnal, nazwaSkrJez, naPelnaJez, syJezyka, operZaloz, dataCzasZaloz, oper, dataCzas" +
                           " from XSlAnalJez where OkresO=@0", "XSlAnalJez", ds, okres, DbType.Int32, 4);

            //ważne! ustawia klucz
            ds.Tables["XSlAnalJez"].PrimaryKey = new DataColumn[]{ds.Tables["XSlAnalJez"].Columns["OkresO"],
                                          ds.Tables["XSlAnalJez"].Columns["SySlow"], 
                                          ds.Tables["XSlAnalJez"].Columns["SyAnal"],
                                          ds.Tables["XSlAnalJez"].Columns["SyJezyka"],};

            return ds;
        }
        #endregion
    }
}
