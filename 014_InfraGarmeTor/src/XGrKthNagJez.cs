/*
 * Maps rows of the XGrKthNagJez table, keyed by the triple syJezyka, syGrKth, syGrKth2, to objects
 * of this class and back through the static DostepBd connection. SetBaza and SetUprawnienia must
 * run before any data method, because every query goes through baza and every write reads the
 * login from upr. The static readers fill a DataSet or look up one row, then turn rows into
 * objects with DataRow2XGrKthNagJez. Dopisz, Modyfikuj and Usun write the instance's own field
 * values, and Usun wraps an update and a delete in one transaction.
 */
#region Using

using System;
using Infra.Formy;
using Infra.Standardy;
using C1.Win.C1FlexGrid;
using Infra.Bazy;
using Infra.Bezpieczenstwo;
using Infra.FormyNarzedzia;
using Infra;
using Infra.Narzedzia;
using System.Data;

#endregion
namespace Infra.GarmeTor
{
    [InitDb]
    [InitUpr]
    public class XGrKthNagJez : IKlasaDziedzinowa
    {
        #region Atrybuty

            /// <summary>
            /// The first three fields form the composite key used in every WHERE clause and as the
            /// DataTable primary key. Dopisz and Modyfikuj ignore oper and dataCzas and write the
            /// current login and server time instead.
            /// </summary>
            public string syJezyka;
            public string syGrKth;
            public string syGrKth2;
            public string nzGrKthJez;
            public string oper;
            public DateTime? dataCzas;

        #endregion

        #region Atrybuty klasowe

            /// <summary>
            /// Shared by all instances and set only through SetBaza. Any data method called before
            /// that fails on a null reference.
            /// </summary>
            static DostepBd baza;
            /// <summary>
            /// Supplies Login for the Oper column on every insert and update. Login must be
            /// non-null, since its Length is read.
            /// </summary>
            static Uprawnienia upr;
            public static void SetBaza(DostepBd baza1)
            {
                baza = baza1;
            }
            public static void SetUprawnienia(Uprawnienia upr1)
            {
                upr = upr1;
            }

        #endregion

        #region Metody

            #region Konstruktory
                /// <summary>
                /// Copies the values as given, with no checks, so a key part may be null and is
                /// then sent as DBNull by the write methods.
                /// </summary>
                public XGrKthNagJez(string syJezyka, string syGrKth, string syGrKth2, string nzGrKthJez, string oper, DateTime? dataCzas)
                {
                    this.syJezyka = syJezyka;
                    this.syGrKth = syGrKth;
                    this.syGrKth2 = syGrKth2;
                    this.nzGrKthJez = nzGrKthJez;
                    this.oper = oper;
                    this.dataCzas = dataCzas;
                }

                /// <summary>
                /// Used by DataRow2XGrKthNagJez, which fills the fields one by one afterwards.
                /// </summary>
                public XGrKthNagJez()
                {
                }
            #endregion
            #region DajWszystko

                /// <summary>
                /// Loads every row into a table named XGrKthNagJez inside the caller's DataSet and
                /// returns that same DataSet.
                /// </summary>
                public static DataSet DajWszystko(DataSet ds)
                {
                    baza.PolDajDS_DA(
                                "select syJezyka, syGrKth, syGrKth2, nzGrKthJez, oper, dataCzas from XGrKthNagJez"
                                , "XGrKthNagJez", ds);
                    // The query returns lower-case names such as syJezyka. DataColumnCollection
                    // falls back to a case-insensitive match, so SyJezyka still finds the column.
                    // The key lets callers use Rows.Find with the three key values.
                    ds.Tables["XGrKthNagJez"].PrimaryKey = new DataColumn[] { 
                                ds.Tables["XGrKthNagJez"].Columns["SyJezyka"],
                                ds.Tables["XGrKthNagJez"].Columns["SyGrKth"],
                                ds.Tables["XGrKthNagJez"].Columns["SyGrKth2"]
                                 };
                    return ds;
                }
                /// <summary>
                /// Restricts the rows to one language and joins XGrKthNag to add its nzGrKth column
                /// next to the translated name. syJezyka must not be null, because its Length is
                /// taken as the parameter size. Rows with no matching XGrKthNag entry are left out
                /// by the inner join.
                /// </summary>
                public static DataSet DajWszystko(DataSet ds, string syJezyka)
                {
                    baza.PolDajDS_DA(
                            "select j.syJezyka, j.syGrKth, j.syGrKth2, n.nzGrKth, j.nzGrKthJez, j.oper, j.dataCzas from XGrKthNagJez j, XGrKthNag n where SyJezyka=@0 and n.SyGrKth=j.SyGrKth and n.SyGrKth2=j.SyGrKth2"
                                , "XGrKthNagJez", ds, syJezyka, DbType.String, syJezyka.Length);
                    ds.Tables["XGrKthNagJez"].PrimaryKey = new DataColumn[] { 
                                ds.Tables["XGrKthNagJez"].Columns["SyJezyka"],
                                ds.Tables["XGrKthNagJez"].Columns["SyGrKth"],
                                ds.Tables["XGrKthNagJez"].Columns["SyGrKth2"]
                                 };
                    return ds;
                }

            #endregion
            #region DajObiekt

                /// <summary>
                /// Returns null when no row matches. When several match, only the first row
                /// returned is used.
                /// </summary>
                public static XGrKthNagJez DajObiekt(string syJezyka, string syGrKth, string syGrKth2)
                {
                    // Each parameter is passed as value, type and size. A null becomes DBNull with
                    // size 1, and otherwise the size is the string length, so "PL" gives size 2.
                    // Comparing a column with a NULL parameter using = matches nothing in SQL, so
                    // a null key part always yields no row.
                    DataTable dt = baza.PolDajDT_DA(
                              "select syJezyka, syGrKth, syGrKth2, nzGrKthJez, oper, dataCzas from XGrKthNagJez "
                            + "where "
                                + "SyJezyka=@0 "
                                + "AND SyGrKth=@1 "
                                + "AND SyGrKth2=@2"
                                , (object)syJezyka ?? DBNull.Value, DbType.AnsiString, syJezyka == null ? 1 : syJezyka.Length
                                , (object)syGrKth ?? DBNull.Value, DbType.AnsiString, syGrKth == null ? 1 : syGrKth.Length
                                , (object)syGrKth2 ?? DBNull.Value, DbType.AnsiString, syGrKth2 == null ? 1 : syGrKth2.Length
                                );
                    XGrKthNagJez wynik = null;
                    if (dt.Rows.Count > 0)
                    {
                        wynik = DataRow2XGrKthNagJez(dt.Rows[0]);
                    }
                    return wynik;
                }

            #endregion
            #region CzyIstnieje

                /// <summary>
                /// Counts matching rows and reports true when the count is above zero. It uses the
                /// same null-to-DBNull parameter rule as DajObiekt, so a null key part gives false.
                /// </summary>
                public static bool CzyIstnieje(string syJezyka, string syGrKth, string syGrKth2)
                {
                    return baza.PolDajInt(
                            "select count(*) from XGrKthNagJez "
                            + "where "
                                + "SyJezyka=@0 "
                                + "AND SyGrKth=@1 "
                                + "AND SyGrKth2=@2"
                                , (object)syJezyka ?? DBNull.Value, DbType.AnsiString, syJezyka == null ? 1 : syJezyka.Length
                                , (object)syGrKth ?? DBNull.Value, DbType.AnsiString, syGrKth == null ? 1 : syGrKth.Length
                                , (object)syGrKth2 ?? DBNull.Value, DbType.AnsiString, syGrKth2 == null ? 1 : syGrKth2.Length
                                ) > 0;
                }

            #endregion
            #region Dopisz

                /// <summary>
                /// Inserts the current field values as a new row, stamping Oper with upr.Login and
                /// DataCzas with the database's GetDate(). The method returns true whenever PolBezW
                /// returns without throwing, so a failure shows up only as an exception.
                /// </summary>
                public bool Dopisz()
                {
                    baza.PolBezW(
                            "insert into XGrKthNagJez("
                                    + "SyJezyka, SyGrKth, SyGrKth2, NzGrKthJez, Oper, DataCzas) "
                            + "values (@0, @1, @2, @3, @4, GetDate())"
                        , (object)syJezyka ?? DBNull.Value, DbType.AnsiString, syJezyka == null ? 1 : syJezyka.Length
                                , (object)syGrKth ?? DBNull.Value, DbType.AnsiString, syGrKth == null ? 1 : syGrKth.Length
                                , (object)syGrKth2 ?? DBNull.Value, DbType.AnsiString, syGrKth2 == null ? 1 : syGrKth2.Length
                                , (object)nzGrKthJez ?? DBNull.Value, DbType.AnsiString, nzGrKthJez == null ? 1 : nzGrKthJez.Length
                                , upr.Login, DbType.AnsiString, upr.Login.Length
                        );
                    return true;
                }

            #endregion
            #region Modyfikuj
                /// <summary>
                /// Finds the row by the current key fields and writes those same key values back,
                /// so this method cannot move a row to a new key. Only NzGrKthJez changes, along
                /// with Oper and DataCzas. No row is touched if the key does not exist, and the
                /// method still returns true.
                /// </summary>
                public bool Modyfikuj()
                {
                    baza.PolBezW(
                            "update XGrKthNagJez set "
                                + "SyJezyka=@0, SyGrKth=@1, SyGrKth2=@2, NzGrKthJez=@3"
                                + ", Oper=@4, DataCzas=GetDate() "
                            + "where "
                                + "SyJezyka=@5 "
                                + "and SyGrKth=@6 "
                                + "and SyGrKth2=@7"
                            , (object)syJezyka ?? DBNull.Value, DbType.AnsiString, syJezyka == null ? 1 : syJezyka.Length
                                , (object)syGrKth ?? DBNull.Value, DbType.AnsiString, syGrKth == null ? 1 : syGrKth.Length
                                , (object)syGrKth2 ?? DBNull.Value, DbType.AnsiString, syGrKth2 == null ? 1 : syGrKth2.Length
                                , (object)nzGrKthJez ?? DBNull.Value, DbType.AnsiString, nzGrKthJez == null ? 1 : nzGrKthJez.Length
                                , upr.Login, DbType.AnsiString, upr.Login.Length
                                , (object)syJezyka ?? DBNull.Value, DbType.AnsiString, syJezyka == null ? 1 : syJezyka.Length
                                , (object)syGrKth ?? DBNull.Value, DbType.AnsiString, syGrKth == null ? 1 : syGrKth.Length
                                , (object)syGrKth2 ?? DBNull.Value, DbType.AnsiString, syGrKth2 == null ? 1 : syGrKth2.Length
                        );
                    return true;
                }
            #endregion
            #region Usun

                /// <summary>
                /// Deletes the row with the current key inside a transaction. The update comes
                /// first, so the row is rewritten with the deleting user's login and the server
                /// time just before it is removed.
                /// </summary>
                public bool Usun()
                {
                    baza.OtworzPolaczenie();
                    // Commits or rolls back and closes only when this call reported true.
                    // Otherwise the open transaction and connection are not ended here.
                    bool zatw = baza.OtworzTransakcje();
                    // These in-memory values are not what gets written; Modyfikuj takes the login
                    // from upr and the time from GetDate().
                    this.oper = upr.Login;
                    this.dataCzas = DateTime.Now;
                    try
                    {
                        Modyfikuj();
                        baza.PolBezW(
                                "delete from XGrKthNagJez "
                                + "where "
                                    + "SyJezyka=@0 "
                                    + "and SyGrKth=@1 "
                                    + "and SyGrKth2=@2 "
                                , (object)syJezyka ?? DBNull.Value, DbType.AnsiString, syJezyka == null ? 1 : syJezyka.Length
                                , (object)syGrKth ?? DBNull.Value, DbType.AnsiString, syGrKth == null ? 1 : syGrKth.Length
                                , (object)syGrKth2 ?? DBNull.Value, DbType.AnsiString, syGrKth2 == null ? 1 : syGrKth2.Length
                            );
                        if (zatw)
                        {
                            baza.ZamknijTransakcje(true);
                            baza.ZamknijPolaczenie();
                        }
                    }
                    catch (Exception blad)
                    {
                        // On any failure the update and the delete are rolled back together before
                        // the exception is rethrown.
                        if (zatw)
                        {
                            baza.ZamknijTransakcje(false);
                            baza.ZamknijPolaczenie();
                        }
                        throw blad;
                    }
                    return true;
                } 

            #endregion
            #region Konwersje

                #region DataRow2XGrKthNagJez

                    /// <summary>
                    /// Builds an object from a row that may hold only some of the columns. Each
                    /// field has its own try, so a missing column leaves only that field null, and
                    /// DBNull also becomes null.
                    /// </summary>
                    public static XGrKthNagJez DataRow2XGrKthNagJez(DataRow dr)
                    {
                        try
                        {
                            XGrKthNagJez wynik = new XGrKthNagJez();
                            try
                            {
                                wynik.syJezyka = dr.IsNull("SyJezyka") ? null : dr["SyJezyka"].ToString();
                            }
                            catch
                            { }
                            try
                            {
                                wynik.syGrKth = dr.IsNull("SyGrKth") ? null : dr["SyGrKth"].ToString();
                            }
                            catch
                            { }
                            try
                            {
                                wynik.syGrKth2 = dr.IsNull("SyGrKth2") ? null : dr["SyGrKth2"].ToString();
                            }
                            catch
                            { }
                            try
                            {
                                wynik.nzGrKthJez = dr.IsNull("NzGrKthJez") ? null : dr["NzGrKthJez"].ToString();
                            }
                            catch
                            { }
                            try
                            {
                                wynik.oper = dr.IsNull("Oper") ? null : dr["Oper"].ToString();
                            }
                            catch
                            { }
                            try
                            {
                                // The stored time is turned to text and parsed back with the
                                // current culture. If parsing fails, dataCzas stays null and the
                                // rest of the object is still returned.
                                wynik.dataCzas = dr.IsNull("DataCzas") ? null : (DateTime?)DateTime.Parse(dr["DataCzas"].ToString());
                            }
                            catch
                            { }
                            return wynik;
                        }
                        catch
                        {
                            return null;
                        }
                    }
                #endregion
            #endregion
            #region Szukajki
                #region SzukajPozWDT

                    /// <summary>
                    /// Scans the rows in order and returns the index of the first row whose three
                    /// key columns, compared as strings, equal the object's key. If x is null or
                    /// nothing matches, it returns -1, so with three rows and a match in the second
                    /// it returns 1. The key fields of x must be non-null here, because ToString is
                    /// called on them.
                    /// </summary>
                    public static int SzukajPozWDT(XGrKthNagJez x, DataTable dt)
                    {
                        if (x != null)
                        {
                            int i = 0;
                            while (i < dt.Rows.Count && (
                                dt.Rows[i]["SyJezyka"].ToString() != x.syJezyka.ToString()
                                || dt.Rows[i]["SyGrKth"].ToString() != x.syGrKth.ToString()
                                || dt.Rows[i]["SyGrKth2"].ToString() != x.syGrKth2.ToString())
                                ) i++;
                            if (i != dt.Rows.Count)
                            {
                                return i;
                            }
                        }
                        return -1;
                    }

                #endregion
                #region SzukajPozWDTPoKolumnie

                    /// <summary>
                    /// Returns the first row whose named column, as text, equals wartKolumny,
                    /// converted to an object. It returns null when no row matches, and any
                    /// exception, such as an unknown column name, also gives null.
                    /// </summary>
                    public static XGrKthNagJez SzukajPozWDTPoKolumnie(string nazwaKolumny, string wartKolumny, DataTable dt)
                    {
                        try
                        {
                            int i = 0;
                            while (i < dt.Rows.Count && dt.Rows[i][nazwaKolumny].ToString() != wartKolumny) i++;
                            if (i == dt.Rows.Count)
                            {
                                return null;
                            }
                            return DataRow2XGrKthNagJez(dt.Rows[i]);
                        }
                        catch
                        {
                            return null;
                        }
                    }
                #endregion
            #endregion

            #region interfejs IKlasaDziedzinowa
                /// <summary>
                /// The interface members below return fixed values: no object, false, and empty
                /// strings. Their key arguments are not read.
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

                public string I_DajKlucz()
                {
 
                    return "";   
                }
            #endregion
        #endregion
    }
}
