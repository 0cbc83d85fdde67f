/*
 * Maps rows of the KPUCPlaceWzor table to objects with public nullable fields. Every single-row
 * operation finds its row by five fields: NrEwid, TypUmowy, NrUmowy, DataZmiany and KodSkladn.
 * SetBaza and SetUprawnienia fill two static references that the query methods use, and the write
 * methods also need the second, so both calls must come first. Readers fill a DataTable or
 * DataSet, and DataRow2KPUCPlaceWzor turns a row into an object. Writers send each value to the
 * database with its type and size. Deletes stamp the operator and server time on the rows before
 * removing them, inside a transaction.
 */
using System;
using System.Data;
using System.Linq;
using Infra.KP.Slowniki;
using Infra.Bazy;
using Infra.Bezpieczenstwo;
using System.Data.SqlClient;
using Infra.Front;
using Infra;
using Infra.Formy;
using Infra.RegulyBiznesu;
using Infra.Dziedzinowa;
using Infra.Standardy;

namespace Infra.KP.Dziedzinowa
{
    [InitDb]
    [InitUpr]
    public class KPUCPlaceWzor : IKlasaDziedzinowa
    {
#region Skladowe

    
    /// <summary>
    /// The first five fields form the composite key that DajObiekt, CzyIstnieje, Modyfikuj, Usun
    /// and SzukajPozWDT match on.
    /// </summary>
    public int? nrEwid;
    public char? typUmowy;
    public string nrUmowy;
    public DateTime? dataZmiany;
    public string kodSkladn;
    public string kodKluczaWzor;
    public string kodSklPodstawy;
    public decimal? kwotaBazowa;
    public decimal? procPodstawy;
    public decimal? ilosc;
    public decimal? wartosc;
    public int? nrTabeliProc;
    public char? metoda;
    public string kodSklProgIlosc;
    public DateTime? dataWazn;
    public string kateg;
    public string waluta;
    public string jMiary;
    /// <summary>
    /// Dopisz and Modyfikuj do not write oper and dataCzas as set here: they take Oper from
    /// upr.Login and DataCzas from the server's GetDate(), so these two fields only carry what was
    /// read back.
    /// </summary>
    public string oper;
    public DateTime? dataCzas;

    #endregion

#region Interfejs

    /// <summary>
    /// These are static, so every instance shares them. They stay null until SetBaza and
    /// SetUprawnienia are called, and any query or write made before that fails with a
    /// NullReferenceException.
    /// </summary>
    static DostepBd baza;
    static Uprawnienia upr;

    /// <summary>
    /// Procedura ustawia obiekt który będzie wykorzyystany do komunikacji z bazą danych.
    /// </summary>
    /// <param name="baza1"></param>
    public static void SetBaza(DostepBd baza1)
    {
        baza = baza1;
    }

    /// <summary>
    /// Procedura ustawia obiekt reprezentujący uprawnienia na potrzeby procedur DAO oraz rejestracji w logu zmian.
    /// </summary>
    /// <param name="upr1"></param>
    public static void SetUprawnienia(Uprawnienia upr1)
    {
        upr = upr1;
    }

    /// <summary>
    /// Copies each argument into the field of the same name, in order, without validation; nothing
    /// touches the database until Dopisz or Modyfikuj is called.
    /// </summary>
    public KPUCPlaceWzor(int? nrEwid, char? typUmowy, string nrUmowy, DateTime? dataZmiany, string kodSkladn, string kodKluczaWzor, string kodSklPodstawy, decimal? kwotaBazowa, decimal? procPodstawy, decimal? ilosc, decimal? wartosc, int? nrTabeliProc, char? metoda, string kodSklProgIlosc, DateTime? dataWazn, string kateg, string waluta, string jMiary, string oper, DateTime? dataCzas)
    {
        this.nrEwid = nrEwid;
        this.typUmowy = typUmowy;
        this.nrUmowy = nrUmowy;
        this.dataZmiany = dataZmiany;
        this.kodSkladn = kodSkladn;
        this.kodKluczaWzor = kodKluczaWzor;
        this.kodSklPodstawy = kodSklPodstawy;
        this.kwotaBazowa = kwotaBazowa;
        this.procPodstawy = procPodstawy;
        this.ilosc = ilosc;
        this.wartosc = wartosc;
        this.nrTabeliProc = nrTabeliProc;
        this.metoda = metoda;
        this.kodSklProgIlosc = kodSklProgIlosc;
        this.dataWazn = dataWazn;
        this.kateg = kateg;
        this.waluta = waluta;
        this.jMiary = jMiary;
        this.oper = oper;
        this.dataCzas = dataCzas;
    }
    
    public KPUCPlaceWzor()
    {
    }

    /// <summary>
    /// Loads the whole table, with no filter, into a table named KPUCPlaceWzor inside the given
    /// DataSet and returns that same DataSet.
    /// </summary>
    public static DataSet DajWszystko(DataSet ds)
    {
        baza.PolDajDS_DA("select nrEwid, typUmowy, nrUmowy, dataZmiany, kodSkladn, kodKluczaWzor, kodSklPodstawy, kwotaBazowa, procPodstawy, ilosc, wartosc, nrTabeliProc, metoda, kodSklProgIlosc, dataWazn, kateg, waluta, jMiary, oper, dataCzas from KPUCPlaceWzor", "KPUCPlaceWzor", ds);
        // Setting the five key columns as the primary key lets callers use Rows.Find with the key
        // values. Setting a primary key throws if the loaded rows hold duplicate key values.
        ds.Tables["KPUCPlaceWzor"].PrimaryKey = new DataColumn[] { ds.Tables["KPUCPlaceWzor"].Columns["NrEwid"], ds.Tables["KPUCPlaceWzor"].Columns["TypUmowy"], ds.Tables["KPUCPlaceWzor"].Columns["NrUmowy"], ds.Tables["KPUCPlaceWzor"].Columns["DataZmiany"], ds.Tables["KPUCPlaceWzor"].Columns["KodSkladn"] };
        return ds;
    }

    /// <summary>
    /// Returns the first matching row converted by DataRow2KPUCPlaceWzor, or null when nothing
    /// matches.
    /// </summary>
    public static KPUCPlaceWzor DajObiekt(int? nrEwid, char? typUmowy, string nrUmowy, DateTime? dataZmiany, string kodSkladn)
    {
        // Each parameter is passed as three arguments: the value, its DbType and a size. Null
        // becomes DBNull.Value with size 1, strings pass their Length, and Int32 and DateTime
        // values pass 4. For example, nrUmowy "U/12" is sent as AnsiString with size 4.
        DataTable dt = baza.PolDajDT_DA("select nrEwid, typUmowy, nrUmowy, dataZmiany, kodSkladn, kodKluczaWzor, kodSklPodstawy, kwotaBazowa, procPodstawy, ilosc, wartosc, nrTabeliProc, metoda, kodSklProgIlosc, dataWazn, kateg, waluta, jMiary, oper, dataCzas from KPUCPlaceWzor where NrEwid=@0 AND TypUmowy=@1 AND NrUmowy=@2 AND DataZmiany=@3 AND KodSkladn=@4", nrEwid == null ? DBNull.Value : (object)nrEwid, DbType.Int32, nrEwid == null ? 1 : 4, typUmowy == null ? DBNull.Value : (object)typUmowy, DbType.StringFixedLength, typUmowy == null ? 1 : 1, nrUmowy == null ? DBNull.Value : (object)nrUmowy, DbType.AnsiString, nrUmowy == null ? 1 : nrUmowy.Length, dataZmiany == null ? DBNull.Value : (object)dataZmiany, DbType.DateTime, dataZmiany == null ? 1 : 4, kodSkladn == null ? DBNull.Value : (object)kodSkladn, DbType.AnsiString, kodSkladn == null ? 1 : kodSkladn.Length);
        KPUCPlaceWzor x = null;
        if (dt.Rows.Count > 0)
        {
            x = DataRow2KPUCPlaceWzor(dt.Rows[0]);
        }
        return x;
    }

    /// <summary>
    /// Asks the server for a count on the same key as DajObiekt and reports true for any count
    /// above zero, without loading the row.
    /// </summary>
    public static bool CzyIstnieje(int? nrEwid, char? typUmowy, string nrUmowy, DateTime? dataZmiany, string kodSkladn)
    {
        return baza.PolDajInt("select count(*) from KPUCPlaceWzor where NrEwid=@0 AND TypUmowy=@1 AND NrUmowy=@2 AND DataZmiany=@3 AND KodSkladn=@4", nrEwid == null ? DBNull.Value : (object)nrEwid, DbType.Int32, nrEwid == null ? 1 : 4, typUmowy == null ? DBNull.Value : (object)typUmowy, DbType.StringFixedLength, typUmowy == null ? 1 : 1, nrUmowy == null ? DBNull.Value : (object)nrUmowy, DbType.AnsiString, nrUmowy == null ? 1 : nrUmowy.Length, dataZmiany == null ? DBNull.Value : (object)dataZmiany, DbType.DateTime, dataZmiany == null ? 1 : 4, kodSkladn == null ? DBNull.Value : (object)kodSkladn, DbType.AnsiString, kodSkladn == null ? 1 : kodSkladn.Length) > 0;
    }

    /// <summary>
    /// Inserts one row from the current fields and returns true whenever PolBezW returns; it does
    /// not check how many rows were inserted.
    /// </summary>
    public bool Dopisz()
    {
        // The placeholders @0 to @18 follow the order of the column list, so a new column must be
        // added at the same position in both. Decimals are wrapped in Paczka with per-column
        // number pairs (6,2 for kwotaBazowa and procPodstawy, 10,3 for ilosc, 10,2 for wartosc)
        // and size 5. @18 is upr.Login, not the oper field.
        baza.PolBezW("insert into KPUCPlaceWzor(NrEwid, TypUmowy, NrUmowy, DataZmiany, KodSkladn, KodKluczaWzor, KodSklPodstawy, KwotaBazowa, ProcPodstawy, Ilosc, Wartosc, NrTabeliProc, Metoda, KodSklProgIlosc, DataWazn, Kateg, Waluta, JMiary, Oper, DataCzas) values (@0, @1, @2, @3, @4, @5, @6, @7, @8, @9, @10, @11, @12, @13, @14, @15, @16, @17, @18, GetDate())", nrEwid == null ? DBNull.Value : (object)nrEwid, DbType.Int32, nrEwid == null ? 1 : 4, typUmowy == null ? DBNull.Value : (object)typUmowy, DbType.StringFixedLength, typUmowy == null ? 1 : 1, nrUmowy == null ? DBNull.Value : (object)nrUmowy, DbType.AnsiString, nrUmowy == null ? 1 : nrUmowy.Length, dataZmiany == null ? DBNull.Value : (object)dataZmiany, DbType.DateTime, dataZmiany == null ? 1 : 4, kodSkladn == null ? DBNull.Value : (object)kodSkladn, DbType.AnsiString, kodSkladn == null ? 1 : kodSkladn.Length, kodKluczaWzor == null ? DBNull.Value : (object)kodKluczaWzor, DbType.AnsiString, kodKluczaWzor == null ? 1 : kodKluczaWzor.Length, kodSklPodstawy == null ? DBNull.Value : (object)kodSklPodstawy, DbType.AnsiString, kodSklPodstawy == null ? 1 : kodSklPodstawy.Length, new Paczka(kwotaBazowa == null ? DBNull.Value : (object)kwotaBazowa, 6, 2), DbType.Decimal, 5, new Paczka(procPodstawy == null ? DBNull.Value : (object)procPodstawy, 6, 2), DbType.Decimal, 5, new Paczka(ilosc == null ? DBNull.Value : (object)ilosc, 10, 3), DbType.Decimal, 5, new Paczka(wartosc == null ? DBNull.Value : (object)wartosc, 10, 2), DbType.Decimal, 5, nrTabeliProc == null ? DBNull.Value : (object)nrTabeliProc, DbType.Int16, nrTabeliProc == null ? 1 : 2, metoda == null ? DBNull.Value : (object)metoda, DbType.StringFixedLength, metoda == null ? 1 : 1, kodSklProgIlosc == null ? DBNull.Value : (object)kodSklProgIlosc, DbType.AnsiString, kodSklProgIlosc == null ? 1 : kodSklProgIlosc.Length, dataWazn == null ? DBNull.Value : (object)dataWazn, DbType.DateTime, dataWazn == null ? 1 : 4, kateg == null ? DBNull.Value : (object)kateg, DbType.AnsiString, kateg == null ? 1 : kateg.Length, waluta == null ? DBNull.Value : (object)waluta, DbType.AnsiString, waluta == null ? 1 : waluta.Length, jMiary == null ? DBNull.Value : (object)jMiary, DbType.AnsiString, jMiary == null ? 1 : jMiary.Length, upr.Login, DbType.AnsiString, upr.Login.Length);
        return true;
    }

    public bool Modyfikuj()
    {
        baza.PolBezW("update KPUCPlaceWzor set NrEwid=@0, TypUmowy=@1, NrUmowy=@2, DataZmiany=@3, KodSkladn=@4, KodKluczaWzor=@5, KodSklPodstawy=@6, KwotaBazowa=@7, ProcPodstawy=@8, Ilosc=@9, Wartosc=@10, NrTabeliProc=@11, Metoda=@12, KodSklProgIlosc=@13, DataWazn=@14, Kateg=@15, Waluta=@16, JMiary=@17, Oper=@18, DataCzas=GetDate() where NrEwid=@19 and TypUmowy=@20 and NrUmowy=@21 and DataZmiany=@22 and KodSkladn=@23", nrEwid == null ? DBNull.Value : (object)nrEwid, DbType.Int32, nrEwid == null ? 1 : 4, typUmowy == null ? DBNull.Value : (object)typUmowy, DbType.StringFixedLength, typUmowy == null ? 1 : 1, nrUmowy == null ? DBNull.Value : (object)nrUmowy, DbType.AnsiString, nrUmowy == null ? 1 : nrUmowy.Length, dataZmiany == null ? DBNull.Value : (object)dataZmiany, DbType.DateTime, dataZmiany == null ? 1 : 4, kodSkladn == null ? DBNull.Value : (object)kodSkladn, DbType.AnsiString, kodSkladn == null ? 1 : kodSkladn.Length, kodKluczaWzor == null ? DBNull.Value : (object)kodKluczaWzor, DbType.AnsiString, kodKluczaWzor == null ? 1 : kodKluczaWzor.Length, kodSklPodstawy == null ? DBNull.Value : (object)kodSklPodstawy, DbType.AnsiString, kodSklPodstawy == null ? 1 : kodSklPodstawy.Length, new Paczka(kwotaBazowa == null ? DBNull.Value : (object)kwotaBazowa, 6, 2), DbType.Decimal, 5, new Paczka(procPodstawy == null ? DBNull.Value : (object)procPodstawy, 6, 2), DbType.Decimal, 5, new Paczka(ilosc == null ? DBNull.Value : (object)ilosc, 10, 3), DbType.Decimal, 5, new Paczka(wartosc == null ? DBNull.Value : (object)wartosc, 10, 2), DbType.Decimal, 5, nrTabeliProc == null ? DBNull.Value : (object)nrTabeliProc, DbType.Int16, nrTabeliProc == null ? 1 : 2, metoda == null ? DBNull.Value : (object)metoda, DbType.StringFixedLength, metoda == null ? 1 : 1, kodSklProgIlosc == null ? DBNull.Value : (object)kodSklProgIlosc, DbType.AnsiString, kodSklProgIlosc == null ? 1 : kodSklProgIlosc.Length, dataWazn == null ? DBNull.Value : (object)dataWazn, DbType.DateTime, dataWazn == null ? 1 : 4, kateg == null ? DBNull.Value : (object)kateg, DbType.AnsiString, kateg == null ? 1 : kateg.Length, waluta == null ? DBNull.Value : (object)waluta, DbType.AnsiString, waluta == null ? 1 : waluta.Length, jMiary == null ? DBNull.Value : (object)jMiary, DbType.AnsiString, jMiary == null ? 1 : jMiary.Length, upr.Login, DbType.AnsiString, upr.Login.Length, nrEwid == null ? DBNull.Value : (object)nrEwid, DbType.Int32, nrEwid == null ? 1 : 4, typUmowy == null ? DBNull.Value : (object)typUmowy, DbType.StringFixedLength, typUmowy == null ? 1 : 1, nrUmowy == null ? DBNull.Value : (object)nrUmowy, DbType.AnsiString, nrUmowy == null ? 1 : nrUmowy.Length, dataZmiany == null ? DBNull.Value : (object)dataZmiany, DbType.DateTime, dataZmiany == null ? 1 : 4, kodSkladn == null ? DBNull.Value : (object)kodSkladn, DbType.AnsiString, kodSkladn == null ? 1 : kodSkladn.Length);
        return true;
    }

    /// <summary>
    /// Removes the row for the current key. It first opens the connection, then tries to open a
    /// transaction.
    /// </summary>
    public bool Usun()
    {
        baza.OtworzPolaczenie();
        // t decides who finishes the transaction: only when OtworzTransakcje returned true does
        // this method commit or roll back and close the connection itself; otherwise both are left
        // to the caller.
        bool t = baza.OtworzTransakcje();
        oper = upr.Login;
        dataCzas = DateTime.Now;
        try
        {
            // The update runs before the delete in the same transaction, so the row's last stored
            // state carries the deleting user's login and the server time.
            Modyfikuj();
            baza.PolBezW("delete from KPUCPlaceWzor where NrEwid=@0 and TypUmowy=@1 and NrUmowy=@2 and DataZmiany=@3 and KodSkladn=@4 ", nrEwid == null ? DBNull.Value : (object)nrEwid, DbType.Int32, nrEwid == null ? 1 : 4, typUmowy == null ? DBNull.Value : (object)typUmowy, DbType.StringFixedLength, typUmowy == null ? 1 : 1, nrUmowy == null ? DBNull.Value : (object)nrUmowy, DbType.AnsiString, nrUmowy == null ? 1 : nrUmowy.Length, dataZmiany == null ? DBNull.Value : (object)dataZmiany, DbType.DateTime, dataZmiany == null ? 1 : 4, kodSkladn == null ? DBNull.Value : (object)kodSkladn, DbType.AnsiString, kodSkladn == null ? 1 : kodSkladn.Length);
            if (t)
            {
                baza.ZamknijTransakcje(true);
                baza.ZamknijPolaczenie();
            }
        }
        catch (Exception ex)
        {
            if (t)
            {
                baza.ZamknijTransakcje(false);
                baza.ZamknijPolaczenie();
            }
            // Rethrown after rollback so the caller sees the failure; when t is false the
            // transaction is left open for the caller to roll back.
            throw ex;
        }
        return true;
    }

    /// <summary>
    /// Builds an object column by column. Each assignment has its own try/catch, so a missing
    /// column or a value that fails to parse leaves only that field null and the rest still filled.
    /// Values are parsed from their ToString form using the current culture.
    /// </summary>
    public static KPUCPlaceWzor DataRow2KPUCPlaceWzor(DataRow dr)
    {
        try
        {
            KPUCPlaceWzor obiekt = new KPUCPlaceWzor();
            try { obiekt.nrEwid = dr.IsNull("NrEwid") ? (int?)null : int.Parse(dr["NrEwid"].ToString()); } catch { }
            // A char field takes the first character of the cell's text; an empty string throws
            // inside the try and leaves the field null.
            try { obiekt.typUmowy = dr.IsNull("TypUmowy") ? (char?)null : dr["TypUmowy"].ToString()[0]; } catch { }
            try { obiekt.nrUmowy = dr.IsNull("NrUmowy") ? null : dr["NrUmowy"].ToString(); } catch { }
            try { obiekt.dataZmiany = dr.IsNull("DataZmiany") ? (DateTime?)null : DateTime.Parse(dr["DataZmiany"].ToString()); } catch { }
            try { obiekt.kodSkladn = dr.IsNull("KodSkladn") ? null : dr["KodSkladn"].ToString(); } catch { }
            try { obiekt.kodKluczaWzor = dr.IsNull("KodKluczaWzor") ? null : dr["KodKluczaWzor"].ToString(); } catch { }
            try { obiekt.kodSklPodstawy = dr.IsNull("KodSklPodstawy") ? null : dr["KodSklPodstawy"].ToString(); } catch { }
            try { obiekt.kwotaBazowa = dr.IsNull("KwotaBazowa") ? (decimal?)null : decimal.Parse(dr["KwotaBazowa"].ToString()); } catch { }
            try { obiekt.procPodstawy = dr.IsNull("ProcPodstawy") ? (decimal?)null : decimal.Parse(dr["ProcPodstawy"].ToString()); } catch { }
            try { obiekt.ilosc = dr.IsNull("Ilosc") ? (decimal?)null : decimal.Parse(dr["Ilosc"].ToString()); } catch { }
            try { obiekt.wartosc = dr.IsNull("Wartosc") ? (decimal?)null : decimal.Parse(dr["Wartosc"].ToString()); } catch { }
            try { obiekt.nrTabeliProc = dr.IsNull("NrTabeliProc") ? (int?)null : int.Parse(dr["NrTabeliProc"].ToString()); } catch { }
            try { obiekt.metoda = dr.IsNull("Metoda") ? (char?)null : dr["Metoda"].ToString()[0]; } catch { }
            try { obiekt.kodSklProgIlosc = dr.IsNull("KodSklProgIlosc") ? null : dr["KodSklProgIlosc"].ToString(); } catch { }
            try { obiekt.dataWazn = dr.IsNull("DataWazn") ? (DateTime?)null : DateTime.Parse(dr["DataWazn"].ToString()); } catch { }
            try { obiekt.kateg = dr.IsNull("Kateg") ? null : dr["Kateg"].ToString(); } catch { }
            try { obiekt.waluta = dr.IsNull("Waluta") ? null : dr["Waluta"].ToString(); } catch { }
            try { obiekt.jMiary = dr.IsNull("JMiary") ? null : dr["JMiary"].ToString(); } catch { }
            try { obiekt.oper = dr.IsNull("Oper") ? null : dr["Oper"].ToString(); } catch { }
            try { obiekt.dataCzas = dr.IsNull("DataCzas") ? (DateTime?)null : DateTime.Parse(dr["DataCzas"].ToString()); } catch { }
            return obiekt;
        }
        catch
        {
            return null;
        }
    }
    
    /// <summary>
    /// Scans the table from the top and returns the index of the first row whose five key columns
    /// match x's key fields as strings, or -1 when none match or x is null.
    /// </summary>
    public static int SzukajPozWDT(KPUCPlaceWzor x, DataTable dt)
    {
        if (x != null)
        {
            int i;
            for (i = 0; i < dt.Rows.Count; i++)
            {
                // A null nullable field turns into an empty string, and so does a DBNull cell, so
                // a null nrEwid matches an empty cell. nrUmowy and kodSkladn are plain strings and
                // are dereferenced here, so both must be non-null.
                if (dt.Rows[i]["NrEwid"].ToString() == x.nrEwid.ToString() && dt.Rows[i]["TypUmowy"].ToString() == x.typUmowy.ToString() && dt.Rows[i]["NrUmowy"].ToString() == x.nrUmowy.ToString() && dt.Rows[i]["DataZmiany"].ToString() == x.dataZmiany.ToString() && dt.Rows[i]["KodSkladn"].ToString() == x.kodSkladn.ToString()) break;
            }
            if (i != dt.Rows.Count) return i;
            return -1;
        }
        else
            return -1;
    }

    /// <summary>
    /// Returns the first row whose named column, as text, equals wartKolumny exactly, converted to
    /// an object. Any exception, for example from an unknown column name, gives null, the same
    /// result as no match.
    /// </summary>
    public static KPUCPlaceWzor SzukajPozWDTPoKolumnie(string nazwaKolumny, string wartKolumny, DataTable dt)
    {
        try
        {
            int i;
            for (i = 0; i < dt.Rows.Count; i++) 
                if (dt.Rows[i][nazwaKolumny].ToString() == wartKolumny) break;
            if (i == dt.Rows.Count)
                return null;
            return DataRow2KPUCPlaceWzor(dt.Rows[i]);
        }
        catch
        {
            return null;
        }

    }

    #endregion

    #region Interfejs IKlasyDziedzinowej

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
/// Sums wartosc over the contract's rows for one exact DataZmiany, counting only components listed
/// in KPOpisKlZal under key '0000002' (the key that DajWszystkoFrmKPZATR_UC_UMOWA labels 'Brutto').
/// For example, rows of 1500.00 and 250.50 give 1750.50.
/// </summary>
public static decimal DajWartoscRaty(int nrEwid, char typUmowy, string nrUmowy, DateTime dataZmiany)
{            
DataTable dtSuma = baza.PolDajDT_DA("select sum(w.wartosc) \r\n" +
                                              "from KPUCPlaceWzor w\r\n" +
                                              "where w.KodSkladn in (SELECT o.KodSkl from KPOpisKlZal o where o.KodKlucza in ('0000002'))\r\n" +
                                              "and w.nrEwid=@0\r\n"+
                                              "and w.typUmowy=@1\r\n"+
                                              "and w.nrUmowy=@2\r\n"+
                                              "and w.dataZmiany=@3", "KPUCPlaceWzor", nrEwid, DbType.Int32,4 , typUmowy, DbType.String, 2, nrUmowy, DbType.String, nrUmowy.Length,dataZmiany, DbType.DateTime,4);
// SUM over no matching rows is NULL in SQL, which is mapped to 0 rather than parsed.
return dtSuma.Rows[0].IsNull(0) ? 0m : Decimal.Parse(dtSuma.Rows[0][0].ToString());
}
/// <summary>
/// Returns the latest DataZmiany stored for the contract, across all components.
/// </summary>
public static DateTime DajMaxDataRaty(int nrEwid, char typUmowy, string nrUmowy)
{            
DataTable dtMax = baza.PolDajDT_DA("select MAX(w.DataZmiany) \r\n" +
                                              "from KPUCPlaceWzor w\r\n" +
                                              "where w.nrEwid=@0\r\n"+
                                              "and w.typUmowy=@1\r\n"+
                                              "and w.nrUmowy=@2", "KPUCPlaceWzor", nrEwid, DbType.Int32,4 , typUmowy, DbType.String, 2, nrUmowy, DbType.String, nrUmowy.Length);
// A contract with no instalment rows gives 1900-01-01, a date with no instalment value.
return dtMax.Rows[0].IsNull(0) ? new DateTime(1900, 1, 1) : DateTime.Parse(dtMax.Rows[0][0].ToString());
}
/// <summary>
/// Loads the contract's rows dated on or after dataZmiany, with the short component name and a
/// group label. The comma join with XSlSkPl is an inner join, so rows whose KodSkladn has no
/// XSlSkPl entry are dropped. The left join with KPOpisKlZal keeps components that have none of the
/// five keys.
/// </summary>
public static DataSet DajWszystkoFrmKPZATR_UC_UMOWA(DataSet ds, int nrEwid, char typUmowy, string nrUmowy, DateTime dataZmiany)
{            
// LpPrez sets the display order: 0 for components with none of the keys, 1 for '0000001' and
// '0000005', 2 for '0000002', 3 for '0000004', 4 for '0000003'. Unclassified rows therefore come
// first, and ties are ordered by kodSkladn.
baza.PolDajDS_DA("select " +
                        "case tmp.KodKlucza when '0000002' then 2 when '0000003' then 4 when '0000004' then 3 when '0000001' then 1 when '0000005' then 1 else 0 end as LpPrez, "+
                        "w.nrEwid, "+
                        "w.typUmowy, "+
                        "w.nrUmowy, "+
                        "w.dataZmiany, "+
                        "w.kodSkladn, "+
                        "s.NazwaSkr as NzSkl, "+
                        "w.kodKluczaWzor, "+
                        "w.kodSklPodstawy, "+
                        "w.kwotaBazowa, "+
                        "w.procPodstawy, "+
                        "w.ilosc, "+
                        "w.wartosc, "+
                        "w.nrTabeliProc, "+
                        "w.metoda, "+
                        "w.kodSklProgIlosc, "+
                        "w.dataWazn, "+
                        "w.kateg, "+
                        "w.waluta, "+
                        "w.jMiary, "+
                        "w.oper, "+
                        "w.dataCzas,"+
                        "case tmp.KodKlucza when '0000002' then 'Brutto' when '0000003' then 'Potrącenia' when '0000004' then 'Dodatki' when '0000001' then 'Informacyjne' when '0000005' then 'Informacyjne' else '' end as Opis " +
                 "from KPUCPlaceWzor w left outer join (SELECT o.KodKlucza, o.KodSkl from KPOpisKlZal o where o.KodKlucza in ('0000001', '0000002', '0000003', '0000004', '0000005')) as tmp on tmp.KodSkl=w.KodSkladn,"+
                 "XSlSkPl s "+
                 "where w.KodSkladn=s.KodSkl "+
                 "and w.nrEwid=@0 "+
                 "and w.typUmowy=@1 "+
                 "and w.nrUmowy=@2 "+
                 "and w.dataZmiany>=@3 "+
                 "order by LpPrez asc, w.kodSkladn asc", "KPUCPlaceWzor", ds, nrEwid, DbType.Int32,4 , typUmowy, DbType.String,2, nrUmowy, DbType.String, nrUmowy.Length,dataZmiany, DbType.DateTime, 4);
// A component listed in KPOpisKlZal under two of the five keys would appear twice through the left
// join, and setting this primary key would then throw; each component must belong to at most one
// of them.
ds.Tables["KPUCPlaceWzor"].PrimaryKey = new DataColumn[] { ds.Tables["KPUCPlaceWzor"].Columns["NrEwid"], ds.Tables["KPUCPlaceWzor"].Columns["TypUmowy"], ds.Tables["KPUCPlaceWzor"].Columns["NrUmowy"], ds.Tables["KPUCPlaceWzor"].Columns["DataZmiany"], ds.Tables["KPUCPlaceWzor"].Columns["kodSkladn"] };
return ds;
}
/// <summary>
/// Within one transaction, stamps and then deletes every row of the contract, for all dates, whose
/// component belongs to rodzPrzy.kodPrzych in XSlSkPl or equals one of rodzPrzy's four component
/// codes. It returns true when no exception occurs.
/// </summary>
public static bool UsunSkladnikiRodzPrzy(int nrEwid, char typUmowy, string nrUmowy, KPSlRodzPrzy rodzPrzy)
{
    bool t = baza.OtworzTransakcje();
    try
    {
        // The update comes first so the rows carry the current login and server time before they
        // are removed, as in Usun.
        baza.PolBezW("Update KPUCPlaceWzor set Oper=@0, DataCzas=GetDate() where NrEwid=@1 and TypUmowy=@2 and NrUmowy=@3 and " +
                    "((kodSkladn in (select KodSkl from XSlSkPl where KodPrzych=@4)) " +
                    "OR KodSkladn=@5 OR KodSkladn=@6 OR KodSkladn=@7 OR KodSkladn=@8)", upr.Login, DbType.String,upr.Login.Length, 
                    nrEwid, DbType.Int32,4, typUmowy, DbType.StringFixedLength, 1, nrUmowy == null ? DBNull.Value : (object)nrUmowy, DbType.AnsiString, nrUmowy == null ? 1 : nrUmowy.Length,
                    rodzPrzy == null ? DBNull.Value : (object)rodzPrzy.kodPrzych, DbType.AnsiString, rodzPrzy == null ? 1 : rodzPrzy.kodPrzych.Length, 
                    rodzPrzy == null ? DBNull.Value : (object)rodzPrzy.sklProcKUP, DbType.AnsiString, rodzPrzy == null ? 1 : rodzPrzy.sklProcKUP.Length, 
                    rodzPrzy == null ? DBNull.Value : (object)rodzPrzy.sklProcPodatku, DbType.AnsiString, rodzPrzy == null ? 1 : rodzPrzy.sklProcPodatku.Length, 
                    rodzPrzy == null ? DBNull.Value : (object)rodzPrzy.kodSklKUP, DbType.AnsiString, rodzPrzy == null ? 1 : rodzPrzy.kodSklKUP.Length, 
                    rodzPrzy == null ? DBNull.Value : (object)rodzPrzy.kodSklPodatku, DbType.AnsiString, rodzPrzy == null ? 1 : rodzPrzy.kodSklPodatku.Length);

        // Passes the same argument list as the update, so @1 to @8 bind to the same values in both
        // statements.
        baza.PolBezW("delete from KPUCPlaceWzor where NrEwid=@1 and TypUmowy=@2 and NrUmowy=@3 and " +
                    "((kodSkladn in (select KodSkl from XSlSkPl where KodPrzych=@4)) " +
                    "OR KodSkladn=@5 OR KodSkladn=@6 OR KodSkladn=@7 OR KodSkladn=@8)", upr.Login, DbType.String,upr.Login.Length, 
                    nrEwid, DbType.Int32,4, typUmowy, DbType.StringFixedLength, 1, nrUmowy == null ? DBNull.Value : (object)nrUmowy, DbType.AnsiString, nrUmowy == null ? 1 : nrUmowy.Length,
                    rodzPrzy == null ? DBNull.Value : (object)rodzPrzy.kodPrzych, DbType.AnsiString, rodzPrzy == null ? 1 : rodzPrzy.kodPrzych.Length, 
                    rodzPrzy == null ? DBNull.Value : (object)rodzPrzy.sklProcKUP, DbType.AnsiString, rodzPrzy == null ? 1 : rodzPrzy.sklProcKUP.Length, 
                    rodzPrzy == null ? DBNull.Value : (object)rodzPrzy.sklProcPodatku, DbType.AnsiString, rodzPrzy == null ? 1 : rodzPrzy.sklProcPodatku.Length, 
                    rodzPrzy == null ? DBNull.Value : (object)rodzPrzy.kodSklKUP, DbType.AnsiString, rodzPrzy == null ? 1 : rodzPrzy.kodSklKUP.Length, 
                    rodzPrzy == null ? DBNull.Value : (object)rodzPrzy.kodSklPodatku, DbType.AnsiString, rodzPrzy == null ? 1 : rodzPrzy.kodSklPodatku.Length);
        // As in Usun, the commit and connection close happen here only when this method's
        // OtworzTransakcje call returned true.
        if (t)
        {
            baza.ZamknijTransakcje(true);
            baza.ZamknijPolaczenie();
        }
    }
    catch (Exception ex)
    {
        if (t)
        {
            baza.ZamknijTransakcje(false);
            baza.ZamknijPolaczenie();
        }
        throw ex;
    }
    return true;
}
/// <summary>
/// Loads every row of the contract, all dates included, ordered by component descending and then
/// date descending, so each component's newest row comes first within its group.
/// </summary>
public static DataSet DajWszystkoNrEwidTypUmowyNrUmowy(DataSet ds, int nrEwid, char typUmowy, string nrUmowy)
{            
baza.PolDajDS_DA("select nrEwid, typUmowy, nrUmowy, dataZmiany, kodSkladn, kodKluczaWzor, kodSklPodstawy, kwotaBazowa, procPodstawy"+ 
                 ", ilosc, wartosc, nrTabeliProc, metoda, kodSklProgIlosc, dataWazn, kateg, waluta, jMiary, oper, dataCzas"+ 
                 " from KPUCPlaceWzor where NrEwid=@0 and TypUmowy=@1 and NrUmowy=@2 order by kodSkladn desc, DataZmiany desc", "KPUCPlaceWzor", ds, nrEwid, DbType.Int32,4 , typUmowy, DbType.StringFixedLength,1, nrUmowy == null ? DBNull.Value : (object)nrUmowy, DbType.AnsiString, nrUmowy == null ? 1 : nrUmowy.Length);
ds.Tables["KPUCPlaceWzor"].PrimaryKey = new DataColumn[] { ds.Tables["KPUCPlaceWzor"].Columns["NrEwid"], ds.Tables["KPUCPlaceWzor"].Columns["TypUmowy"], ds.Tables["KPUCPlaceWzor"].Columns["NrUmowy"], ds.Tables["KPUCPlaceWzor"].Columns["DataZmiany"], ds.Tables["KPUCPlaceWzor"].Columns["KodSkladn"] };
return ds;
}
/// <summary>
/// Loads each distinct component code used by the contract into a separate table, KodySkladnikow.
/// DISTINCT guarantees the single-column primary key can be set.
/// </summary>
public static DataSet DajKodSklNrEwidTypUmowyNrUmowy(DataSet ds, int nrEwid, char typUmowy, string nrUmowy)
{            
baza.PolDajDS_DA("select distinct(kodSkladn) from KPUCPlaceWzor where NrEwid=@0 and TypUmowy=@1 and NrUmowy=@2 order by kodSkladn desc", "KodySkladnikow", ds, nrEwid, DbType.Int32,4 , typUmowy, DbType.StringFixedLength,1, nrUmowy == null ? DBNull.Value : (object)nrUmowy, DbType.AnsiString, nrUmowy == null ? 1 : nrUmowy.Length);
ds.Tables["KodySkladnikow"].PrimaryKey = new DataColumn[] { ds.Tables["KodySkladnikow"].Columns["KodSkladn"] };
return ds;
}
/// <summary>
/// Returns the contract's currency code from its rows. Waluta&lt;&gt;'' drops empty values, and
/// NULL values too, because a NULL comparison is not true in SQL.
/// </summary>
public static string DajSymbolWalutyRachunku(int? nrEwid, char? typUmowy, string nrUmowy)
{
return baza.PolDajStr("select distinct Waluta from KPUCPlaceWzor where Waluta<>'' and NrEwid=@0 and TypUmowy=@1 and NrUmowy=@2",nrEwid==null?DBNull.Value:(object)nrEwid, DbType.Int32,nrEwid==null?1:4, typUmowy==null?DBNull.Value:(object)typUmowy, DbType.StringFixedLength,typUmowy == null ? 1:1,           
nrUmowy==null?DBNull.Value:(object)nrUmowy,DbType.AnsiString,nrUmowy==null?1:nrUmowy.Length);
}
/// <summary>
/// Reports whether the contract has at least one row of component type 'OE' and at least one of
/// type 'OR' in XSlSkPl, counted over all of the contract's rows regardless of date.
/// </summary>
public static bool CzySaWierszeOEORDlaUmowy(int nrEwid, char typUmowy, string nrUmowy, DateTime dataZmiany)
{            
// Each subquery yields one count row, and their cross join passes the outer WHERE only when both
// counts are positive, so the outer count is 1 or 0. For example, 3 OE rows and 0 OR rows give 0,
// so the result is false.
return baza.PolDajInt("SELECT count(*) from "+
                      "(SELECT count(*) ileOE FROM KPUCPlaceWzor w, XSlSkPl s WHERE w.KodSkladn=s.KodSkl and s.TypSkPl='OE' AND w.nrEwid=@0 AND w.typUmowy=@1 AND w.nrUmowy=@2) war1,"+
                      "(SELECT count(*) ileOR FROM KPUCPlaceWzor w, XSlSkPl s WHERE w.KodSkladn=s.KodSkl and s.TypSkPl='OR' AND w.nrEwid=@0 AND w.typUmowy=@1 AND w.nrUmowy=@2) war2 "+
                      "WHERE war1.IleOE>0 AND war2.ileOR>0", nrEwid, DbType.Int32, 4, typUmowy, DbType.String, 2, nrUmowy
                          , DbType.String, nrUmowy.Length,
dataZmiany, DbType.DateTime, 4) > 0;
}
}
}
