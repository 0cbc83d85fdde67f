/*
 * Maps rows of CRMZlecPozDodatki, keyed by the triple NrZlec, Lp and NrKol, to objects and back.
 * It works through a static DostepBd connection and Uprawnienia login shared by every instance,
 * both set by SetBaza and SetUprawnienia before use. Reads fill DataSet or DataTable tables that
 * carry the composite primary key, or build single objects through DataRow2CRMZlecPozDodatki.
 * Writes take Oper from the current login and DataCzas from the server clock. DopiszZnajdzNrKol
 * picks the next column number for an order line with ZnajdzNrKol and then inserts through Dopisz.
 * Usun updates and deletes one row, inside a transaction it may open.
 */
using System;
using System.Data;
using Infra.Bazy;
using Infra.Bezpieczenstwo;
using Infra.Standardy;
using Infra.Formy;
using System.Linq;


namespace CRM
{
[InitDb]
[InitUpr]
public class CRMZlecPozDodatki : IKlasaDziedzinowa
{
    public string nrZlec;
    /// <summary>
    /// Held as int, but lp and nrKol are sent to the database as Int16, so their values must fit
    /// that type.
    /// </summary>
    public int? lp;
    public int? nrKol;
    public string kodSlownika;
    public string kodWgSlow;
    public string pozycja;
    public decimal? cenaProcent;
    /// <summary>
    /// Read back as the first character of the stored text and written as a fixed-length string of
    /// size 1.
    /// </summary>
    public char? cenaProcTyp;
    public int? okresOVat;
    public string pozVat;
    public string oper;
    public DateTime? dataCzas;
    /// <summary>
    /// Shared by all instances and static methods; nothing here can query until SetBaza has run.
    /// </summary>
    static DostepBd baza;
    static Uprawnienia upr;
    public static void SetBaza(DostepBd baza1) { baza = baza1; }
    public static void SetUprawnienia(Uprawnienia upr1) { upr = upr1; }
    public CRMZlecPozDodatki(string nrZlec, int? lp, int? nrKol, string kodSlownika, string kodWgSlow, string pozycja, decimal? cenaProcent, char? cenaProcTyp, int? okresOVat, string pozVat, string oper, DateTime? dataCzas)
    {
        this.nrZlec = nrZlec;
        this.lp = lp;
        this.nrKol = nrKol;
        this.kodSlownika = kodSlownika;
        this.kodWgSlow = kodWgSlow;
        this.pozycja = pozycja;
        this.cenaProcent = cenaProcent;
        this.cenaProcTyp = cenaProcTyp;
        this.okresOVat = okresOVat;
        this.pozVat = pozVat;
        this.oper = oper;
        this.dataCzas = dataCzas;
    }
    public CRMZlecPozDodatki() { }
    public static DataSet DajWszystko(DataSet ds)
    {
        baza.PolDajDS_DA("select nrZlec, lp, nrKol, kodSlownika, kodWgSlow, pozycja, cenaProcent, cenaProcTyp, okresOVat, pozVat, oper, dataCzas from CRMZlecPozDodatki", "CRMZlecPozDodatki", ds);
        // The composite key matches the WHERE clauses used below and lets Rows.Find take the three
        // values in this order; the capitalised lookups find the lowercase selected columns
        // case-insensitively.
        ds.Tables["CRMZlecPozDodatki"].PrimaryKey = new DataColumn[] { ds.Tables["CRMZlecPozDodatki"].Columns["NrZlec"], ds.Tables["CRMZlecPozDodatki"].Columns["Lp"], ds.Tables["CRMZlecPozDodatki"].Columns["NrKol"] };
        return ds;
    }
    public static CRMZlecPozDodatki DajObiekt(string nrZlec, int? lp, int? nrKol)
    {
        // Returns the first matching row converted to an object, or null; a null key part is sent
        // as DBNull with size 1.
        DataTable dt = baza.PolDajDT_DA("select nrZlec, lp, nrKol, kodSlownika, kodWgSlow, pozycja, cenaProcent, cenaProcTyp, okresOVat, pozVat, oper, dataCzas from CRMZlecPozDodatki where NrZlec=@0 AND Lp=@1 AND NrKol=@2",
            (object)nrZlec ?? DBNull.Value, System.Data.DbType.AnsiString, nrZlec == null ? 1 : nrZlec.Length  
            , lp == null ? (object)DBNull.Value : lp, System.Data.DbType.Int16, lp != null ? 2 : 1  
            , nrKol == null ? (object)DBNull.Value : nrKol, System.Data.DbType.Int16, nrKol != null ? 2 : 1);
        CRMZlecPozDodatki r = null;
        if (dt.Rows.Count > 0)
        {
            r = DataRow2CRMZlecPozDodatki(dt.Rows[0]);
        }
        return r;
    }
    public static bool CzyIstnieje(string nrZlec, int? lp, int? nrKol)
    {
        // True when at least one row has this key triple.
        return (baza.PolDajInt("select count(*) from CRMZlecPozDodatki where NrZlec=@0 AND Lp=@1 AND NrKol=@2",
            (object)nrZlec ?? DBNull.Value, System.Data.DbType.AnsiString, nrZlec == null ? 1 : nrZlec.Length  
            , lp == null ? (object)DBNull.Value : lp, System.Data.DbType.Int16, lp != null ? 2 : 1  
            , nrKol == null ? (object)DBNull.Value : nrKol, System.Data.DbType.Int16, nrKol != null ? 2 : 1) > 0);
    }
    public bool Dopisz()
    {
        // Oper takes upr.Login, not this.oper, and DataCzas is the server time; CenaProcent is the
        // only value wrapped in a Paczka, built with 12 and 2 and sent with size 5.
        baza.PolBezW("insert into CRMZlecPozDodatki(NrZlec, Lp, NrKol, KodSlownika, KodWgSlow, Pozycja, CenaProcent, CenaProcTyp, OkresOVat, PozVat, Oper, DataCzas)" +
               " values (@0, @1, @2, @3, @4, @5, @6, @7, @8, @9, @10, GetDate())", 
                  (object)this.nrZlec ?? DBNull.Value, System.Data.DbType.AnsiString, this.nrZlec == null ? 1 : this.nrZlec.Length  
            , this.lp == null ? (object)DBNull.Value : this.lp, System.Data.DbType.Int16, this.lp != null ? 2 : 1  
            , this.nrKol == null ? (object)DBNull.Value : this.nrKol, System.Data.DbType.Int16, this.nrKol != null ? 2 : 1  
            , (object)this.kodSlownika ?? DBNull.Value, System.Data.DbType.AnsiString, this.kodSlownika == null ? 1 : this.kodSlownika.Length  
            , (object)this.kodWgSlow ?? DBNull.Value, System.Data.DbType.AnsiString, this.kodWgSlow == null ? 1 : this.kodWgSlow.Length  
            , (object)this.pozycja ?? DBNull.Value, System.Data.DbType.AnsiString, this.pozycja == null ? 1 : this.pozycja.Length  
            , new Paczka(this.cenaProcent == null ? (object)DBNull.Value : this.cenaProcent, 12, 2), System.Data.DbType.Decimal, 5  
            , this.cenaProcTyp == null ? (object)DBNull.Value : this.cenaProcTyp, System.Data.DbType.StringFixedLength, this.cenaProcTyp != null ? 1 : 1  
            , this.okresOVat == null ? (object)DBNull.Value : this.okresOVat, System.Data.DbType.Int16, this.okresOVat != null ? 2 : 1  
            , (object)this.pozVat ?? DBNull.Value, System.Data.DbType.AnsiString, this.pozVat == null ? 1 : this.pozVat.Length  
            , upr.Login, System.Data.DbType.AnsiString, upr.Login.Length
            );
        return true;
    }
    public bool Modyfikuj()
    {
        // The WHERE key comes from the same fields as the SET values, so the key columns are
        // rewritten with themselves. Changing lp or nrKol on the object retargets the update: if
        // lp goes from 2 to 3, the row with Lp 3 is updated and the row with Lp 2 stays as it was.
        baza.PolBezW("update CRMZlecPozDodatki set NrZlec=@0, Lp=@1, NrKol=@2, KodSlownika=@3, KodWgSlow=@4, Pozycja=@5, CenaProcent=@6, CenaProcTyp=@7, OkresOVat=@8, PozVat=@9, Oper=@10, DataCzas=GetDate()" +
               " where NrZlec=@11 and Lp=@12 and NrKol=@13", 
                  (object)this.nrZlec ?? DBNull.Value, System.Data.DbType.AnsiString, this.nrZlec == null ? 1 : this.nrZlec.Length  
            , this.lp == null ? (object)DBNull.Value : this.lp, System.Data.DbType.Int16, this.lp != null ? 2 : 1  
            , this.nrKol == null ? (object)DBNull.Value : this.nrKol, System.Data.DbType.Int16, this.nrKol != null ? 2 : 1  
            , (object)this.kodSlownika ?? DBNull.Value, System.Data.DbType.AnsiString, this.kodSlownika == null ? 1 : this.kodSlownika.Length  
            , (object)this.kodWgSlow ?? DBNull.Value, System.Data.DbType.AnsiString, this.kodWgSlow == null ? 1 : this.kodWgSlow.Length  
            , (object)this.pozycja ?? DBNull.Value, System.Data.DbType.AnsiString, this.pozycja == null ? 1 : this.pozycja.Length  
            , new Paczka(this.cenaProcent == null ? (object)DBNull.Value : this.cenaProcent, 12, 2), System.Data.DbType.Decimal, 5  
            , this.cenaProcTyp == null ? (object)DBNull.Value : this.cenaProcTyp, System.Data.DbType.StringFixedLength, this.cenaProcTyp != null ? 1 : 1  
            , this.okresOVat == null ? (object)DBNull.Value : this.okresOVat, System.Data.DbType.Int16, this.okresOVat != null ? 2 : 1  
            , (object)this.pozVat ?? DBNull.Value, System.Data.DbType.AnsiString, this.pozVat == null ? 1 : this.pozVat.Length  
            , upr.Login, System.Data.DbType.AnsiString, upr.Login.Length
            , (object)this.nrZlec ?? DBNull.Value, System.Data.DbType.AnsiString, this.nrZlec == null ? 1 : this.nrZlec.Length  
            , this.lp == null ? (object)DBNull.Value : this.lp, System.Data.DbType.Int16, this.lp != null ? 2 : 1  
            , this.nrKol == null ? (object)DBNull.Value : this.nrKol, System.Data.DbType.Int16, this.nrKol != null ? 2 : 1
            );
        return true;
    }
    public bool Usun()
    {
        baza.OtworzPolaczenie();
        // Commit, rollback and closing the connection below happen only when this call returned
        // true.
        bool t = baza.OtworzTransakcje();
        this.oper = upr.Login;
        this.dataCzas = DateTime.Now;
        try
        {
            // Writes the current login and server time into the row just before the delete, within
            // the same transaction.
            this.Modyfikuj();
            baza.PolBezW("delete from CRMZlecPozDodatki where NrZlec=@0 and Lp=@1 and NrKol=@2 ", 
                  (object)this.nrZlec ?? DBNull.Value, System.Data.DbType.AnsiString, this.nrZlec == null ? 1 : this.nrZlec.Length  
            , this.lp == null ? (object)DBNull.Value : this.lp, System.Data.DbType.Int16, this.lp != null ? 2 : 1  
            , this.nrKol == null ? (object)DBNull.Value : this.nrKol, System.Data.DbType.Int16, this.nrKol != null ? 2 : 1
            );
            if (t)
            {
                baza.ZamknijTransakcje(true); 
                baza.ZamknijPolaczenie();
            }
        }
        catch (Exception e)
        {
            if (t)
            {
                baza.ZamknijTransakcje(false);
                baza.ZamknijPolaczenie();
            }
            throw e;
        }
        return true;
    }
    public static CRMZlecPozDodatki DataRow2CRMZlecPozDodatki(DataRow dr)
    {
        try
        {
            CRMZlecPozDodatki r = new CRMZlecPozDodatki();
            try { r.nrZlec = dr.IsNull("NrZlec") ? null : dr["NrZlec"].ToString(); } catch { }
            // Each field has its own try block, so a missing column or a bad value leaves only
            // that field null; an Lp stored as 3 is parsed from the text "3".
            try { r.lp =  (!dr.IsNull("Lp") ?  int.Parse(dr["Lp"].ToString() ): (int?)null); } catch { };
            try { r.nrKol =  (!dr.IsNull("NrKol") ?  int.Parse(dr["NrKol"].ToString() ): (int?)null); } catch { };
            try { r.kodSlownika = dr.IsNull("KodSlownika") ? null : dr["KodSlownika"].ToString(); } catch { }
            try { r.kodWgSlow = dr.IsNull("KodWgSlow") ? null : dr["KodWgSlow"].ToString(); } catch { }
            try { r.pozycja = dr.IsNull("Pozycja") ? null : dr["Pozycja"].ToString(); } catch { }
            try { r.cenaProcent =  (!dr.IsNull("CenaProcent") ?  Decimal.Parse(dr["CenaProcent"].ToString() ): (decimal?)null); } catch { };
            // An empty string throws on index 0 and leaves cenaProcTyp null.
            try { r.cenaProcTyp =  (!dr.IsNull("CenaProcTyp") ?  dr["CenaProcTyp"].ToString()[0] : (char?)null); } catch { };
            try { r.okresOVat =  (!dr.IsNull("OkresOVat") ?  int.Parse(dr["OkresOVat"].ToString() ): (int?)null); } catch { };
            try { r.pozVat = dr.IsNull("PozVat") ? null : dr["PozVat"].ToString(); } catch { }
            try { r.oper = dr.IsNull("Oper") ? null : dr["Oper"].ToString(); } catch { }
            try { r.dataCzas =  (!dr.IsNull("DataCzas") ?  DateTime.Parse(dr["DataCzas"].ToString() ): (DateTime?)null); } catch { };
            return r;
        }
        catch
        {
            return null;
        }
    }
    public static int SzukajPozWDT(CRMZlecPozDodatki x, DataTable dt)
    {
        int j;
        if (x != null)
        {
            for (j = 0; j < dt.Rows.Count; j++)
            {
                // All three key parts are compared as text; a null lp or nrKol prints as an empty
                // string and so matches a DBNull cell.
                if (dt.Rows[j]["NrZlec"].ToString() == x.nrZlec.ToString() && 
                    dt.Rows[j]["Lp"].ToString() == x.lp.ToString() && 
                    dt.Rows[j]["NrKol"].ToString() == x.nrKol.ToString()) break;
            }
            // Returns the index of the first match, or -1 when the loop ran past the last row or x
            // is null.
            if (j != dt.Rows.Count) return j; else return -1;
        }
        else return -1;
    }
    public static CRMZlecPozDodatki SzukajPozWDTPoKolumnie(string nazwaKolumny, string wartKolumny, DataTable dt)
    {
        try
        {
            int j;
            for (j = 0; j < dt.Rows.Count; j++)
            {
                // The first row whose cell text equals wartKolumny wins; an unknown column name
                // throws, and the catch returns null.
                if (dt.Rows[j][nazwaKolumny].ToString() == wartKolumny) break;
            }
            if (j != dt.Rows.Count) return DataRow2CRMZlecPozDodatki(dt.Rows[j]); else return null;
        }
        catch
        {
            return null;
        }
    }

    #region IKlasaDziedzinowa Members

    /// <summary>
    /// These interface members return fixed values (null, false and empty strings) whatever key is
    /// passed.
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
    /// <summary>
    /// Zeby w DataSet nie werzucilo wszystkiego tylko to co odpowiada nrZlec lp
    /// </summary>
    /// <param name="pZlecPoz"></param>
    /// <param name="pLp"></param>
    /// <param name="dt"></param>
    public static DataTable DajWszystkoDlaNrZlecLp(string pZlecPoz, short pLp, DataTable dt)
    {
        // The incoming dt is replaced by the newly queried table, so callers must use the return
        // value; pZlecPoz must be non-null because its Length is read.
        dt = baza.PolDajDT_DA("select * from CRMZlecPozDodatki where NrZlec=@0 and Lp=@1",
           pZlecPoz, System.Data.DbType.AnsiString, pZlecPoz.Length, pLp, System.Data.DbType.Int16, 16);
        // Uses the same three-column key as DajWszystko, so Rows.Find works on the result; select
        // * relies on the table having these three columns.
        dt.PrimaryKey = new DataColumn[] { dt.Columns["NrZlec"],  dt.Columns["Lp"],  dt.Columns["NrKol"] };
         return dt;
    }
    public int ZnajdzNrKol()
    {
        int nrkol = 0;
        try
        {
            // Top 1 by descending NrKol gives the highest column number already used for this
            // nrZlec and lp; any exception, including a null nrZlec when its Length is read, gives
            // 0.
            nrkol=baza.PolDajInt("select top 1 NrKol from CRMZlecPozDodatki where NrZlec=@0 and Lp=@1 order by NrKol desc",
                nrZlec, System.Data.DbType.AnsiString, nrZlec.Length,
                lp, System.Data.DbType.Int16, 16);
        }
        catch { nrkol = 0; }
         return nrkol;
    }
    /// <summary>
    /// Dopisz uzupelniajac pozycje DOkol o wartosc nrKol
    /// </summary>
    /// <returns></returns>
    public bool DopiszZnajdzNrKol()
    {
        // The next number is the highest plus one: with columns 1, 2 and 5 present the new row
        // gets 6, and a lookup result of 0 gives 1.
        nrKol=ZnajdzNrKol()+1;
        return this.Dopisz();
    }
} // koniec klasy CRMZlecPozDodatki
} // koniec przestrzeni nazw CRM
