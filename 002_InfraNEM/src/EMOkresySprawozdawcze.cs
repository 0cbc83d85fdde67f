/*
 * Maps rows of the EMOkresySprawozdawcze table, keyed by the triple okresO, rok and mies, to
 * objects of one class and back. Every query and write goes through the static DostepBd handle
 * given to SetBaza, and every write stamps the login from the static Uprawnienia given to
 * SetUprawnienia, so both setters must run first. Writes pass each field as a positional @n
 * parameter built from a value, DbType and size triple, and the server's GetDate() fills the time
 * columns. Usun wraps a stamping update and a delete in one transaction. The four ModyfikujX
 * methods repeat the full update but also stamp one operator and date pair with the current login
 * and server time.
 */
using System;
using System.Data;
using System.Text;
using Infra.Standardy;
using System.Windows.Forms;
using Infra.Bazy;
using Infra.Bezpieczenstwo;
using Infra.Formy;
using C1.Win.C1FlexGrid;
using System.Media;
using System.Drawing.Printing;
namespace Infra.NEM
{
/// <summary>
/// One instance mirrors one row; the attributes and interface come from the shared Infra libraries,
/// and the interface members at the end return fixed values.
/// </summary>
[InitDb]
[InitUpr]
public class EMOkresySprawozdawcze : IKlasaDziedzinowa
{
#region Inicjalizacja klasy
    /// <summary>
    /// Shared by all instances; until SetBaza assigns it, every query and write fails on the null
    /// field.
    /// </summary>
    private static DostepBd baza;
    /// <summary>
    /// Every insert and update reads upr.Login, so SetUprawnienia must precede Dopisz, Modyfikuj,
    /// Usun and the ModyfikujX methods.
    /// </summary>
    private static Uprawnienia upr;

    /// <summary>
    /// Because the field is static, this swaps the database for every instance at once.
    /// </summary>
    public static void SetBaza (DostepBd baza1) {baza = baza1;}
    public static void SetUprawnienia (Uprawnienia upr1) {upr = upr1;}
#endregion

#region Obsługa obiektu
    /// <summary>
    /// Copies each argument into its field with no checks; the parameterless constructor below
    /// leaves every field null and is what DataRow2EMOkresySprawozdawcze starts from.
    /// </summary>
    public EMOkresySprawozdawcze(int? okresO, int? rok, int? mies, string symbolModulu, string status, bool? czyPonowneOtwarcie, bool? blokada, string operOtw, DateTime? dataOtw, DateTime? dataOstOper, string operZamkn, DateTime? dataZamkn, string operPonowneOtw, DateTime? dataPonowneOtw, string operBlokada, DateTime? dataBlokada, string oper, DateTime? dataCzas)
    {
        this.okresO = okresO;
        this.rok = rok;
        this.mies = mies;
        this.symbolModulu = symbolModulu;
        this.status = status;
        this.czyPonowneOtwarcie = czyPonowneOtwarcie;
        this.blokada = blokada;
        this.operOtw = operOtw;
        this.dataOtw = dataOtw;
        this.dataOstOper = dataOstOper;
        this.operZamkn = operZamkn;
        this.dataZamkn = dataZamkn;
        this.operPonowneOtw = operPonowneOtw;
        this.dataPonowneOtw = dataPonowneOtw;
        this.operBlokada = operBlokada;
        this.dataBlokada = dataBlokada;
        this.oper = oper;
        this.dataCzas = dataCzas;
    }    public EMOkresySprawozdawcze(){}

    /// <summary>
    /// okresO, rok and mies together form the row key used in every WHERE clause and as the
    /// DataTable primary key, and they are bound as two-byte Int16 parameters.
    /// </summary>
    public int? okresO;
    public int? rok;
    public int? mies;
    public string symbolModulu;
    /// <summary>
    /// Written as held; DajWszystkoOkresOMod turns the codes "N", "O", "ZK" and "ZW" into labels.
    /// </summary>
    public string status;
    public bool? czyPonowneOtwarcie;
    public bool? blokada;
    public string operOtw;
    public DateTime? dataOtw;
    public DateTime? dataOstOper;
    public string operZamkn;
    public DateTime? dataZamkn;
    public string operPonowneOtw;
    public DateTime? dataPonowneOtw;
    public string operBlokada;
    public DateTime? dataBlokada;
    /// <summary>
    /// oper and dataCzas are never sent from these fields: inserts and updates write upr.Login and
    /// the server's GetDate() instead, so values set here matter only in memory.
    /// </summary>
    public string oper;
    public DateTime? dataCzas;
#endregion
    #region Select

    /// <summary>
    /// Pobranie wszystkich rekordów
    /// </summary>
    public static DataSet DajWszystko(DataSet ds)
    {
        // Fills, in the caller's DataSet, the table named EMOkresySprawozdawcze with every row,
        // unfiltered.
        baza.PolDajDS_DA (
            "select okresO, rok, mies, symbolModulu, status, czyPonowneOtwarcie, blokada, operOtw, dataOtw, dataOstOper, operZamkn, dataZamkn, operPonowneOtw, dataPonowneOtw, operBlokada, dataBlokada, oper, dataCzas from EMOkresySprawozdawcze",
            "EMOkresySprawozdawcze", ds);
        // The select returns lower-case names such as okresO while the key looks up "OkresO";
        // DataColumnCollection falls back to a case-insensitive match, so these resolve. With the
        // key set, callers can use Rows.Find with the three values, and setting it throws if the
        // loaded rows repeat a key.
        ds.Tables["EMOkresySprawozdawcze"].PrimaryKey = new DataColumn[] {
            ds.Tables["EMOkresySprawozdawcze"].Columns["OkresO"], ds.Tables["EMOkresySprawozdawcze"].Columns["Rok"], ds.Tables["EMOkresySprawozdawcze"].Columns["Mies"]};
        return ds;
    }
    /// <summary>
    /// Pobranie obiektu klasy na podstawie klucza 
    /// </summary>
    public static EMOkresySprawozdawcze DajObiekt(int? okresO, int? rok, int? mies)
    {
        // Each parameter is a value, DbType and size triple; a null key part becomes DBNull with
        // size 1, otherwise size 2. Order is what binds them: the first triple is @0, the second
        // @1, the third @2.
        DataTable dt = baza.PolDajDT_DA ("select okresO, rok, mies, symbolModulu, status, czyPonowneOtwarcie, blokada, operOtw, dataOtw, dataOstOper, operZamkn, dataZamkn, operPonowneOtw, dataPonowneOtw, operBlokada, dataBlokada, oper, dataCzas from EMOkresySprawozdawcze where OkresO=@0 AND Rok=@1 AND Mies=@2" ,
                                         okresO == null ? DBNull.Value : (object)okresO,DbType.Int16, okresO == null ? 1 : 2,
                                         rok == null ? DBNull.Value : (object)rok,DbType.Int16, rok == null ? 1 : 2,
                                         mies == null ? DBNull.Value : (object)mies,DbType.Int16, mies == null ? 1 : 2);
        EMOkresySprawozdawcze  x = null;
        // Only the first row is converted; with no match the result is null rather than an
        // exception.
        if (dt.Rows.Count > 0) {x = EMOkresySprawozdawcze.DataRow2EMOkresySprawozdawcze(dt.Rows[0]);}
        return x;
    }
    /// <summary>
    /// Sprawdzenie istnienia obiektu na podstawie klucza 
    /// </summary>
    public static bool CzyIstnieje(int? okresO, int? rok, int? mies)
    {
        // True for one or more matching rows. A null key part is sent as DBNull, and under
        // standard SQL comparison "OkresO = NULL" matches nothing, so such a call reports false.
        return (baza.PolDajInt ("select count(*) from EMOkresySprawozdawcze where OkresO=@0 AND Rok=@1 AND Mies=@2" ,
                                        okresO == null ? DBNull.Value : (object)okresO,DbType.Int16, okresO == null ? 1 : 2,
                                        rok == null ? DBNull.Value : (object)rok,DbType.Int16, rok == null ? 1 : 2,
                                        mies == null ? DBNull.Value : (object)mies,DbType.Int16, mies == null ? 1 : 2)>0);
    }
    #endregion
    #region Insert, Update, Delete


    /// <summary>
    /// Dopisanie do bazy nowego rekordu
    /// </summary>
    public bool Dopisz()
    {
        // The seventeen triples bind @0 to @16 in order, with @16 taken from upr.Login and
        // DataCzas from the server clock. Strings use their current length as size, dates 4,
        // booleans 1 either way. A new column needs its triple at the matching position, or every
        // later parameter shifts onto the wrong column.
        baza.PolBezW(
            "insert into EMOkresySprawozdawcze(OkresO, Rok, Mies, SymbolModulu, Status, CzyPonowneOtwarcie, Blokada, OperOtw, DataOtw, DataOstOper, OperZamkn, DataZamkn, OperPonowneOtw, DataPonowneOtw, OperBlokada, DataBlokada, Oper, DataCzas) "
            + "values (@0, @1, @2, @3, @4, @5, @6, @7, @8, @9, @10, @11, @12, @13, @14, @15, @16, GetDate())",
            okresO == null ? DBNull.Value : (object)okresO,DbType.Int16, okresO == null ? 1 : 2,
            rok == null ? DBNull.Value : (object)rok,DbType.Int16, rok == null ? 1 : 2,
            mies == null ? DBNull.Value : (object)mies,DbType.Int16, mies == null ? 1 : 2,
            symbolModulu == null ? DBNull.Value : (object)symbolModulu,DbType.AnsiString, symbolModulu == null ? 1 : symbolModulu.Length,
            status == null ? DBNull.Value : (object)status,DbType.AnsiString, status == null ? 1 : status.Length,
            czyPonowneOtwarcie == null ? DBNull.Value : (object)czyPonowneOtwarcie,DbType.Boolean, czyPonowneOtwarcie == null ? 1 : 1,
            blokada == null ? DBNull.Value : (object)blokada,DbType.Boolean, blokada == null ? 1 : 1,
            operOtw == null ? DBNull.Value : (object)operOtw,DbType.AnsiString, operOtw == null ? 1 : operOtw.Length,
            dataOtw == null ? DBNull.Value : (object)dataOtw,DbType.DateTime, dataOtw == null ? 1 : 4,
            dataOstOper == null ? DBNull.Value : (object)dataOstOper,DbType.DateTime, dataOstOper == null ? 1 : 4,
            operZamkn == null ? DBNull.Value : (object)operZamkn,DbType.AnsiString, operZamkn == null ? 1 : operZamkn.Length,
            dataZamkn == null ? DBNull.Value : (object)dataZamkn,DbType.DateTime, dataZamkn == null ? 1 : 4,
            operPonowneOtw == null ? DBNull.Value : (object)operPonowneOtw,DbType.AnsiString, operPonowneOtw == null ? 1 : operPonowneOtw.Length,
            dataPonowneOtw == null ? DBNull.Value : (object)dataPonowneOtw,DbType.DateTime, dataPonowneOtw == null ? 1 : 4,
            operBlokada == null ? DBNull.Value : (object)operBlokada,DbType.AnsiString, operBlokada == null ? 1 : operBlokada.Length,
            dataBlokada == null ? DBNull.Value : (object)dataBlokada,DbType.DateTime, dataBlokada == null ? 1 : 4,
            upr.Login,DbType.AnsiString, upr.Login.Length
            );
        // True is returned whenever PolBezW returns; no affected-row count is checked.
        return true;
    }
    /// <summary>
    /// Modyfikacja rekordu w bazie
    /// </summary>
    public bool Modyfikuj()
    {
        // The key columns are set from @0 to @2 and matched against @17 to @19, which come from
        // the same three fields, so the row is rewritten in place and cannot move to a new key. If
        // mies is changed from 5 to 6 before the call, the WHERE clause looks for month 6 and the
        // month-5 row stays untouched.
        baza.PolBezW(
            "update EMOkresySprawozdawcze set OkresO=@0, Rok=@1, Mies=@2, SymbolModulu=@3, Status=@4, CzyPonowneOtwarcie=@5, Blokada=@6, OperOtw=@7, DataOtw=@8, DataOstOper=@9, OperZamkn=@10, DataZamkn=@11, OperPonowneOtw=@12, DataPonowneOtw=@13, OperBlokada=@14, DataBlokada=@15, Oper=@16, DataCzas=GetDate() "
            + "where OkresO=@17 and Rok=@18 and Mies=@19",
            okresO == null ? DBNull.Value : (object)okresO,DbType.Int16, okresO == null ? 1 : 2,
            rok == null ? DBNull.Value : (object)rok,DbType.Int16, rok == null ? 1 : 2,
            mies == null ? DBNull.Value : (object)mies,DbType.Int16, mies == null ? 1 : 2,
            symbolModulu == null ? DBNull.Value : (object)symbolModulu,DbType.AnsiString, symbolModulu == null ? 1 : symbolModulu.Length,
            status == null ? DBNull.Value : (object)status,DbType.AnsiString, status == null ? 1 : status.Length,
            czyPonowneOtwarcie == null ? DBNull.Value : (object)czyPonowneOtwarcie,DbType.Boolean, czyPonowneOtwarcie == null ? 1 : 1,
            blokada == null ? DBNull.Value : (object)blokada,DbType.Boolean, blokada == null ? 1 : 1,
            operOtw == null ? DBNull.Value : (object)operOtw,DbType.AnsiString, operOtw == null ? 1 : operOtw.Length,
            dataOtw == null ? DBNull.Value : (object)dataOtw,DbType.DateTime, dataOtw == null ? 1 : 4,
            dataOstOper == null ? DBNull.Value : (object)dataOstOper,DbType.DateTime, dataOstOper == null ? 1 : 4,
            operZamkn == null ? DBNull.Value : (object)operZamkn,DbType.AnsiString, operZamkn == null ? 1 : operZamkn.Length,
            dataZamkn == null ? DBNull.Value : (object)dataZamkn,DbType.DateTime, dataZamkn == null ? 1 : 4,
            operPonowneOtw == null ? DBNull.Value : (object)operPonowneOtw,DbType.AnsiString, operPonowneOtw == null ? 1 : operPonowneOtw.Length,
            dataPonowneOtw == null ? DBNull.Value : (object)dataPonowneOtw,DbType.DateTime, dataPonowneOtw == null ? 1 : 4,
            operBlokada == null ? DBNull.Value : (object)operBlokada,DbType.AnsiString, operBlokada == null ? 1 : operBlokada.Length,
            dataBlokada == null ? DBNull.Value : (object)dataBlokada,DbType.DateTime, dataBlokada == null ? 1 : 4,
            upr.Login,DbType.AnsiString, upr.Login.Length,
            okresO == null ? DBNull.Value : (object)okresO,DbType.Int16, okresO == null ? 1 : 2,
            rok == null ? DBNull.Value : (object)rok,DbType.Int16, rok == null ? 1 : 2,
            mies == null ? DBNull.Value : (object)mies,DbType.Int16, mies == null ? 1 : 2
            );
        
        // As in Dopisz, true does not mean a row matched.
        return true;
    }
    /// <summary>
    /// Usunięcie rekordu z bazy
    /// </summary>
    public bool Usun()
    {
        // The connection is opened first so that the update and the delete below run on it inside
        // the transaction.
        baza.OtworzPolaczenie();
        // tranLok tells whether this call began the transaction; only then does it commit or roll
        // back and close here, otherwise those steps are left to whoever opened it.
        Boolean tranLok = baza.OtworzTransakcje();
        // These assignments only change the object in memory; Modyfikuj itself sends upr.Login and
        // GetDate() for Oper and DataCzas.
        oper = upr.Login; 
        dataCzas = DateTime.Now; 
        try
        {
            // Updating before deleting stamps the row with the deleting login and server time
            // inside the same transaction, so the last state written carries who removed it.
            this.Modyfikuj();
            // Deletes by the same key triple; the object keeps its field values after the row is
            // gone.
            baza.PolBezW (
                    "delete from EMOkresySprawozdawcze where OkresO=@0 and Rok=@1 and Mies=@2 ",
                    okresO == null ? DBNull.Value : (object)okresO,DbType.Int16, okresO == null ? 1 : 2,
                    rok == null ? DBNull.Value : (object)rok,DbType.Int16, rok == null ? 1 : 2,
                    mies == null ? DBNull.Value : (object)mies,DbType.Int16, mies == null ? 1 : 2);
            if (tranLok)
            {
                baza.ZamknijTransakcje(true);
                baza.ZamknijPolaczenie();
            }
        }
        catch (Exception e)
        {
            // If either statement fails, a locally opened transaction is rolled back and closed
            // before the exception is rethrown, so the row is neither stamped nor deleted.
            if(tranLok){baza.ZamknijTransakcje(false); baza.ZamknijPolaczenie(); }
            throw (e); 
        }
        // Reaching this line means both statements returned; true is the only possible result.
        return true;
    }
    # endregion
    #region Metody konwertujące (DataReader->OkreslonyObiekt)
    /// <summary>
    /// Reads columns by name, so any table holding these columns works, including the wider one
    /// from DajWszystkoOkresOMod, whose extra columns are ignored.
    /// </summary>
    public static  EMOkresySprawozdawcze DataRow2EMOkresySprawozdawcze(DataRow dr)
    {
        try
        {
            EMOkresySprawozdawcze retObj = new EMOkresySprawozdawcze();
            // Each field has its own try/catch: a missing column or a value that fails to parse
            // leaves only that field null while the rest still load. Cells go through ToString and
            // Parse, so a cell holding 5 becomes "5" and then 5, and DBNull becomes null.
            try { retObj.okresO = dr["OkresO"] == DBNull.Value ? (int?)null : int.Parse(dr["OkresO"].ToString()); } catch {}
            try { retObj.rok = dr["Rok"] == DBNull.Value ? (int?)null : int.Parse(dr["Rok"].ToString()); } catch {}
            try { retObj.mies = dr["Mies"] == DBNull.Value ? (int?)null : int.Parse(dr["Mies"].ToString()); } catch {}
            try { retObj.symbolModulu = dr["SymbolModulu"] == DBNull.Value ? null : dr["SymbolModulu"].ToString();  } catch {}
            try { retObj.status = dr["Status"] == DBNull.Value ? null : dr["Status"].ToString();  } catch {}
            // bool.Parse accepts the "True" or "False" text that a Boolean cell's ToString
            // produces.
            try { retObj.czyPonowneOtwarcie = dr["CzyPonowneOtwarcie"] == DBNull.Value ? (bool?)null : bool.Parse(dr["CzyPonowneOtwarcie"].ToString()); } catch {}
            try { retObj.blokada = dr["Blokada"] == DBNull.Value ? (bool?)null : bool.Parse(dr["Blokada"].ToString()); } catch {}
            try { retObj.operOtw = dr["OperOtw"] == DBNull.Value ? null : dr["OperOtw"].ToString();  } catch {}
            // Dates go through the current culture's text form and back, so the parsed value keeps
            // only what that text shows, without fractions of a second.
            try { retObj.dataOtw = dr["DataOtw"] == DBNull.Value ? (DateTime?)null : DateTime.Parse(dr["DataOtw"].ToString()); } catch {}
            try { retObj.dataOstOper = dr["DataOstOper"] == DBNull.Value ? (DateTime?)null : DateTime.Parse(dr["DataOstOper"].ToString()); } catch {}
            try { retObj.operZamkn = dr["OperZamkn"] == DBNull.Value ? null : dr["OperZamkn"].ToString();  } catch {}
            try { retObj.dataZamkn = dr["DataZamkn"] == DBNull.Value ? (DateTime?)null : DateTime.Parse(dr["DataZamkn"].ToString()); } catch {}
            try { retObj.operPonowneOtw = dr["OperPonowneOtw"] == DBNull.Value ? null : dr["OperPonowneOtw"].ToString();  } catch {}
            try { retObj.dataPonowneOtw = dr["DataPonowneOtw"] == DBNull.Value ? (DateTime?)null : DateTime.Parse(dr["DataPonowneOtw"].ToString()); } catch {}
            try { retObj.operBlokada = dr["OperBlokada"] == DBNull.Value ? null : dr["OperBlokada"].ToString();  } catch {}
            try { retObj.dataBlokada = dr["DataBlokada"] == DBNull.Value ? (DateTime?)null : DateTime.Parse(dr["DataBlokada"].ToString()); } catch {}
            try { retObj.oper = dr["Oper"] == DBNull.Value ? null : dr["Oper"].ToString();  } catch {}
            try { retObj.dataCzas = dr["DataCzas"] == DBNull.Value ? (DateTime?)null : DateTime.Parse(dr["DataCzas"].ToString()); } catch {}
            return retObj;
        }
        catch
        {
            // The outer catch yields null instead of a partly filled object.
            return null;
        }
    }
    /// <summary>
    /// Linear scan for the row whose three key cells, compared as strings, equal the object's key;
    /// gives the row index, or -1 when x is null or nothing matches.
    /// </summary>
    public static int SzukajPozWDT(EMOkresySprawozdawcze x, DataTable dt)
    {
        if (x != null)
        {
            int i = 0;
            // A null int? prints as "" and so does DBNull, so a null key part matches a DBNull
            // cell. For x = (3, 7, 5) against rows (3, 7, 4) and (3, 7, 5), the loop stops at i =
            // 1.
            while(i< dt.Rows.Count && !(dt.Rows[i]["OkresO"].ToString()==x.okresO.ToString() && dt.Rows[i]["Rok"].ToString()==x.rok.ToString() && dt.Rows[i]["Mies"].ToString()==x.mies.ToString())){i++;}
            // i equals Rows.Count only when the loop ran past the last row, which maps to -1.
            if (i!= dt.Rows.Count) return i; else return -1;
        }
        else return -1;
    }
    /// <summary>
    /// Finds the first row whose named column, as text, equals wartKolumny by exact case-sensitive
    /// comparison; a null wartKolumny matches no row, since a cell's text is never null.
    /// </summary>
    public static EMOkresySprawozdawcze SzukajPozWDTPoKolumnie(string nazwaKolumny, string wartKolumny, DataTable dt)
    {
        try
        {
            int i = 0;
            while(i<dt.Rows.Count && dt.Rows[i][nazwaKolumny].ToString() != wartKolumny) i++;
            // No match and an unknown column name, which throws inside the try, both give null,
            // and the caller cannot tell them apart.
            if (i == dt.Rows.Count) return null; else return DataRow2EMOkresySprawozdawcze(dt.Rows[i]);
        }
        catch {return null;}
    }
    #endregion
#region Interface
    /// <summary>
    /// These IKlasaDziedzinowa members ignore klucz and return fixed values: no object, false and
    /// empty strings.
    /// </summary>
    public IKlasaDziedzinowa I_PobierzObiekt(string klucz) { return null; }
    public bool I_SprawdzPoprawnosc(string klucz) { return false; }
    public string I_PobierzOpis(string klucz) { return ""; }
    public string I_DajKlucz() { return ""; }
#endregion
    #region Selecty pomocnicze
    /// <summary>
    /// Loads one okresO's rows, ordered by rok and then mies, with three computed columns added for
    /// display.
    /// </summary>
    public static DataSet DajWszystkoOkresOMod(DataSet ds, int okresO)
    {
        StringBuilder select = new StringBuilder();
        // The two correlated subqueries count rows in EMDokOper and EMTran that share all three
        // key columns with each period, giving IloscDokumentow and IloscPozycjiDok; a period with
        // none shows 0.
        select.Append("select EMO.okresO, EMO.rok, EMO.mies, EMO.symbolModulu, EMO.status, EMO.czyPonowneOtwarcie, EMO.blokada, EMO.operOtw, EMO.dataOtw, EMO.dataOstOper, EMO.operZamkn, EMO.dataZamkn, EMO.operPonowneOtw, EMO.dataPonowneOtw, EMO.operBlokada, EMO.dataBlokada, EMO.oper, EMO.dataCzas")
             .Append(", (SELECT COUNT(*) FROM EMDokOper EMD WHERE EMD.okresO = EMO.okresO AND EMD.rok = EMO.rok AND EMD.mies = EMO.mies) as IloscDokumentow")
             .Append(", (SELECT COUNT(*) FROM EMTran EMT WHERE EMT.okresO = EMO.okresO AND EMT.rok = EMO.rok AND EMT.mies = EMO.mies) as IloscPozycjiDok")
             .Append(", CASE EMO.STATUS WHEN '").Append("N").Append("' THEN '").Append("Nieaktywny").Append("'")
                                      .Append(" WHEN '").Append("O").Append("' THEN '").Append("Otwarty").Append("'")
                                      .Append(" WHEN '").Append("ZK").Append("' THEN '").Append("Zamknięty").Append("'")
                                      .Append(" WHEN '").Append("ZW").Append("' THEN '").Append("Zamknięty - etap wstępny").Append("'")
                                      .Append(" ELSE '").Append("BŁĄD").Append("' END AS StatusSlownie")
             .Append(" FROM EMOkresySprawozdawcze EMO")
             .Append(" WHERE EMO.okresO = @0")
             .Append(" ORDER BY EMO.rok, EMO.mies");

        // Here okresO is a plain int, so it is always sent as a value of size 2 and never as
        // DBNull.
        baza.PolDajDS_DA (
            select.ToString(),
            "EMOkresySprawozdawcze", ds, okresO, DbType.Int16, 2);
        // Same key as in DajWszystko; since the rows share one okresO, the rok and mies pair is
        // what tells them apart.
        ds.Tables["EMOkresySprawozdawcze"].PrimaryKey = new DataColumn[] {
            ds.Tables["EMOkresySprawozdawcze"].Columns["OkresO"], ds.Tables["EMOkresySprawozdawcze"].Columns["Rok"], ds.Tables["EMOkresySprawozdawcze"].Columns["Mies"]};
        return ds;
    }
    #endregion   
    #region Modyfikacja Okresu
    /// <summary>
    /// Records an opening: OperOtw gets upr.Login and DataOtw the server time, overriding the
    /// object's operOtw and dataOtw, while every other field is written as held, so callers set
    /// status and flags first. The object is not refreshed, so its operOtw and dataOtw keep their
    /// old values.
    /// </summary>
    public bool ModyfikujOtwarcieOkresu()
    {
        // With no parameter for DataOtw, the numbering shifts: @7 is the login, @8 is dataOstOper,
        // @15 is the Oper login and @16 to @18 the key. The triples must stay in this order.
        baza.PolBezW(
            "update EMOkresySprawozdawcze set OkresO=@0, Rok=@1, Mies=@2, SymbolModulu=@3, Status=@4, CzyPonowneOtwarcie=@5, Blokada=@6, OperOtw=@7, DataOtw=GETDATE(), DataOstOper=@8, OperZamkn=@9, DataZamkn=@10, OperPonowneOtw=@11, DataPonowneOtw=@12, OperBlokada=@13, DataBlokada=@14, Oper=@15, DataCzas=GetDate() "
            + "where OkresO=@16 and Rok=@17 and Mies=@18",
            okresO == null ? DBNull.Value : (object)okresO,DbType.Int16, okresO == null ? 1 : 2,
            rok == null ? DBNull.Value : (object)rok,DbType.Int16, rok == null ? 1 : 2,
            mies == null ? DBNull.Value : (object)mies,DbType.Int16, mies == null ? 1 : 2,
            symbolModulu == null ? DBNull.Value : (object)symbolModulu,DbType.AnsiString, symbolModulu == null ? 1 : symbolModulu.Length,
            status == null ? DBNull.Value : (object)status,DbType.AnsiString, status == null ? 1 : status.Length,
            czyPonowneOtwarcie == null ? DBNull.Value : (object)czyPonowneOtwarcie,DbType.Boolean, czyPonowneOtwarcie == null ? 1 : 1,
            blokada == null ? DBNull.Value : (object)blokada,DbType.Boolean, blokada == null ? 1 : 1,
            upr.Login,DbType.AnsiString, upr.Login.Length,
            dataOstOper == null ? DBNull.Value : (object)dataOstOper,DbType.DateTime, dataOstOper == null ? 1 : 4,
            operZamkn == null ? DBNull.Value : (object)operZamkn,DbType.AnsiString, operZamkn == null ? 1 : operZamkn.Length,
            dataZamkn == null ? DBNull.Value : (object)dataZamkn,DbType.DateTime, dataZamkn == null ? 1 : 4,
            operPonowneOtw == null ? DBNull.Value : (object)operPonowneOtw,DbType.AnsiString, operPonowneOtw == null ? 1 : operPonowneOtw.Length,
            dataPonowneOtw == null ? DBNull.Value : (object)dataPonowneOtw,DbType.DateTime, dataPonowneOtw == null ? 1 : 4,
            operBlokada == null ? DBNull.Value : (object)operBlokada,DbType.AnsiString, operBlokada == null ? 1 : operBlokada.Length,
            dataBlokada == null ? DBNull.Value : (object)dataBlokada,DbType.DateTime, dataBlokada == null ? 1 : 4,
            upr.Login,DbType.AnsiString, upr.Login.Length,
            okresO == null ? DBNull.Value : (object)okresO,DbType.Int16, okresO == null ? 1 : 2,
            rok == null ? DBNull.Value : (object)rok,DbType.Int16, rok == null ? 1 : 2,
            mies == null ? DBNull.Value : (object)mies,DbType.Int16, mies == null ? 1 : 2
            );
        return true;
    }
    internal bool ModyfikujZamkniecieOkresu()
    {
        baza.PolBezW(
            "update EMOkresySprawozdawcze set OkresO=@0, Rok=@1, Mies=@2, SymbolModulu=@3, Status=@4, CzyPonowneOtwarcie=@5, Blokada=@6, OperOtw=@7, DataOtw=@8, DataOstOper=@9, OperZamkn=@10, DataZamkn=GETDATE(), OperPonowneOtw=@11, DataPonowneOtw=@12, OperBlokada=@13, DataBlokada=@14, Oper=@15, DataCzas=GetDate() "
            + "where OkresO=@16 and Rok=@17 and Mies=@18",
            okresO == null ? DBNull.Value : (object)okresO,DbType.Int16, okresO == null ? 1 : 2,
            rok == null ? DBNull.Value : (object)rok,DbType.Int16, rok == null ? 1 : 2,
            mies == null ? DBNull.Value : (object)mies,DbType.Int16, mies == null ? 1 : 2,
            symbolModulu == null ? DBNull.Value : (object)symbolModulu,DbType.AnsiString, symbolModulu == null ? 1 : symbolModulu.Length,
            status == null ? DBNull.Value : (object)status,DbType.AnsiString, status == null ? 1 : status.Length,
            czyPonowneOtwarcie == null ? DBNull.Value : (object)czyPonowneOtwarcie,DbType.Boolean, czyPonowneOtwarcie == null ? 1 : 1,
            blokada == null ? DBNull.Value : (object)blokada,DbType.Boolean, blokada == null ? 1 : 1,
            operOtw == null ? DBNull.Value : (object)operOtw,DbType.AnsiString, operOtw == null ? 1 : operOtw.Length,
            dataOtw == null ? DBNull.Value : (object)dataOtw,DbType.DateTime, dataOtw == null ? 1 : 4,
            dataOstOper == null ? DBNull.Value : (object)dataOstOper,DbType.DateTime, dataOstOper == null ? 1 : 4,
            upr.Login, DbType.AnsiString, upr.Login.Length,
            operPonowneOtw == null ? DBNull.Value : (object)operPonowneOtw,DbType.AnsiString, operPonowneOtw == null ? 1 : operPonowneOtw.Length,
            dataPonowneOtw == null ? DBNull.Value : (object)dataPonowneOtw,DbType.DateTime, dataPonowneOtw == null ? 1 : 4,
            operBlokada == null ? DBNull.Value : (object)operBlokada,DbType.AnsiString, operBlokada == null ? 1 : operBlokada.Length,
            dataBlokada == null ? DBNull.Value : (object)dataBlokada,DbType.DateTime, dataBlokada == null ? 1 : 4,
            upr.Login,DbType.AnsiString, upr.Login.Length,
            okresO == null ? DBNull.Value : (object)okresO,DbType.Int16, okresO == null ? 1 : 2,
            rok == null ? DBNull.Value : (object)rok,DbType.Int16, rok == null ? 1 : 2,
            mies == null ? DBNull.Value : (object)mies,DbType.Int16, mies == null ? 1 : 2
            );
        return true;
    }

    internal bool ModyfikujBlokada()
    {
        baza.PolBezW(
            "update EMOkresySprawozdawcze set OkresO=@0, Rok=@1, Mies=@2, SymbolModulu=@3, Status=@4, CzyPonowneOtwarcie=@5, Blokada=@6, OperOtw=@7, DataOtw=@8, DataOstOper=@9, OperZamkn=@10, DataZamkn=@11, OperPonowneOtw=@12, DataPonowneOtw=@13, OperBlokada=@14, DataBlokada=GETDATE(), Oper=@15, DataCzas=GetDate() "
            + "where OkresO=@16 and Rok=@17 and Mies=@18",
            okresO == null ? DBNull.Value : (object)okresO,DbType.Int16, okresO == null ? 1 : 2,
            rok == null ? DBNull.Value : (object)rok,DbType.Int16, rok == null ? 1 : 2,
            mies == null ? DBNull.Value : (object)mies,DbType.Int16, mies == null ? 1 : 2,
            symbolModulu == null ? DBNull.Value : (object)symbolModulu,DbType.AnsiString, symbolModulu == null ? 1 : symbolModulu.Length,
            status == null ? DBNull.Value : (object)status,DbType.AnsiString, status == null ? 1 : status.Length,
            czyPonowneOtwarcie == null ? DBNull.Value : (object)czyPonowneOtwarcie,DbType.Boolean, czyPonowneOtwarcie == null ? 1 : 1,
            blokada == null ? DBNull.Value : (object)blokada,DbType.Boolean, blokada == null ? 1 : 1,
            operOtw == null ? DBNull.Value : (object)operOtw,DbType.AnsiString, operOtw == null ? 1 : operOtw.Length,
            dataOtw == null ? DBNull.Value : (object)dataOtw,DbType.DateTime, dataOtw == null ? 1 : 4,
            dataOstOper == null ? DBNull.Value : (object)dataOstOper,DbType.DateTime, dataOstOper == null ? 1 : 4,
            operZamkn == null ? DBNull.Value : (object)operZamkn,DbType.AnsiString, operZamkn == null ? 1 : operZamkn.Length,
            dataZamkn == null ? DBNull.Value : (object)dataZamkn,DbType.DateTime, dataZamkn == null ? 1 : 4,
            operPonowneOtw == null ? DBNull.Value : (object)operPonowneOtw,DbType.AnsiString, operPonowneOtw == null ? 1 : operPonowneOtw.Length,
            dataPonowneOtw == null ? DBNull.Value : (object)dataPonowneOtw,DbType.DateTime, dataPonowneOtw == null ? 1 : 4,
            upr.Login, DbType.AnsiString, upr.Login.Length,
            upr.Login, DbType.AnsiString, upr.Login.Length,
            okresO == null ? DBNull.Value : (object)okresO,DbType.Int16, okresO == null ? 1 : 2,
            rok == null ? DBNull.Value : (object)rok,DbType.Int16, rok == null ? 1 : 2,
            mies == null ? DBNull.Value : (object)mies,DbType.Int16, mies == null ? 1 : 2
            );
        return true;
    }
    internal bool ModyfikujOtwarciePonowneOkresu()
    {
        baza.PolBezW(
         "update EMOkresySprawozdawcze set OkresO=@0, Rok=@1, Mies=@2, SymbolModulu=@3, Status=@4, CzyPonowneOtwarcie=@5, Blokada=@6, OperOtw=@7, DataOtw=@8, DataOstOper=@9, OperZamkn=@10, DataZamkn=@11, OperPonowneOtw=@12, DataPonowneOtw=GETDATE(), OperBlokada=@13, DataBlokada=@14, Oper=@15, DataCzas=GetDate() "
         + "where OkresO=@16 and Rok=@17 and Mies=@18",
         okresO == null ? DBNull.Value : (object)okresO, DbType.Int16, okresO == null ? 1 : 2,
         rok == null ? DBNull.Value : (object)rok, DbType.Int16, rok == null ? 1 : 2,
         mies == null ? DBNull.Value : (object)mies, DbType.Int16, mies == null ? 1 : 2,
         symbolModulu == null ? DBNull.Value : (object)symbolModulu, DbType.AnsiString, symbolModulu == null ? 1 : symbolModulu.Length,
         status == null ? DBNull.Value : (object)status, DbType.AnsiString, status == null ? 1 : status.Length,
         czyPonowneOtwarcie == null ? DBNull.Value : (object)czyPonowneOtwarcie, DbType.Boolean, czyPonowneOtwarcie == null ? 1 : 1,
         blokada == null ? DBNull.Value : (object)blokada, DbType.Boolean, blokada == null ? 1 : 1,
         operOtw == null ? DBNull.Value : (object)operOtw, DbType.AnsiString, operOtw == null ? 1 : operOtw.Length,
         dataOtw == null ? DBNull.Value : (object)dataOtw, DbType.DateTime, dataOtw == null ? 1 : 4,
         dataOstOper == null ? DBNull.Value : (object)dataOstOper, DbType.DateTime, dataOstOper == null ? 1 : 4,
         operZamkn == null ? DBNull.Value : (object)operZamkn, DbType.AnsiString, operZamkn == null ? 1 : operZamkn.Length,
         dataZamkn == null ? DBNull.Value : (object)dataZamkn, DbType.DateTime, dataZamkn == null ? 1 : 4,
         upr.Login, DbType.AnsiString, upr.Login.Length,
         operBlokada == null ? DBNull.Value : (object)operBlokada, DbType.AnsiString, operBlokada == null ? 1 : operBlokada.Length,
         dataBlokada == null ? DBNull.Value : (object)dataBlokada, DbType.DateTime, dataBlokada == null ? 1 : 4,
         upr.Login, DbType.AnsiString, upr.Login.Length,
         okresO == null ? DBNull.Value : (object)okresO, DbType.Int16, okresO == null ? 1 : 2,
         rok == null ? DBNull.Value : (object)rok, DbType.Int16, rok == null ? 1 : 2,
         mies == null ? DBNull.Value : (object)mies, DbType.Int16, mies == null ? 1 : 2
         );
        // As with the other writes, true comes back whenever the statement call returns.
        return true;
    }
    #endregion
}
}
