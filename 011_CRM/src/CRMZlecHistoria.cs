/*
 * Maps rows of the CRMZlecHistoria table to objects and back through a static DostepBd connection
 * and Uprawnienia login, which SetBaza and SetUprawnienia must set before any query runs. Reads
 * return whole DataSet tables keyed on Identyfikator, or single objects built by
 * DataRow2CRMZlecHistoria. Writes insert, update or delete one row by its identity key. Each write
 * stamps Oper with the current login and DataCzas with the server clock, not with the object's own
 * oper and dataCzas. Usun runs an update and then a delete, inside a transaction when it opened
 * one itself.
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
public class CRMZlecHistoria : IKlasaDziedzinowa
{
    /// <summary>
    /// Database identity key; null until Dopisz stores the value returned for the insert, or until
    /// a row is read into the object.
    /// </summary>
    public int? identyfikator;
    public string nrZlec;
    public string typZmiany;
    public string opis;
    /// <summary>
    /// Filled only from rows that are read; Dopisz and Modyfikuj write upr.Login into Oper instead.
    /// </summary>
    public string oper;
    public DateTime? dataCzas;
    /// <summary>
    /// Shared by all instances and static methods, so every query fails until SetBaza has run.
    /// </summary>
    static DostepBd baza;
    static Uprawnienia upr;
    public static void SetBaza(DostepBd baza1) { baza = baza1; }
    public static void SetUprawnienia(Uprawnienia upr1) { upr = upr1; }
    public CRMZlecHistoria(int? identyfikator, string nrZlec, string typZmiany, string opis, string oper, DateTime? dataCzas)
    {
        this.identyfikator = identyfikator;
        this.nrZlec = nrZlec;
        this.typZmiany = typZmiany;
        this.opis = opis;
        this.oper = oper;
        this.dataCzas = dataCzas;
    }
    public CRMZlecHistoria() { }
    public static DataSet DajWszystko(DataSet ds)
    {
        baza.PolDajDS_DA("select identyfikator, nrZlec, typZmiany, opis, oper, dataCzas from CRMZlecHistoria", "CRMZlecHistoria", ds);
        // The Columns lookup finds the lowercase identyfikator column because DataColumnCollection
        // falls back to a case-insensitive match; the key lets callers use Rows.Find by identity.
        ds.Tables["CRMZlecHistoria"].PrimaryKey = new DataColumn[] { ds.Tables["CRMZlecHistoria"].Columns["Identyfikator"] };
        return ds;
    }
    public static CRMZlecHistoria DajObiekt(int? identyfikator)
    {
        // Returns the first matching row converted to an object, or null when none matches; each
        // parameter goes as value, DbType and size, here 4 for an int or 1 for DBNull.
        DataTable dt = baza.PolDajDT_DA("select identyfikator, nrZlec, typZmiany, opis, oper, dataCzas from CRMZlecHistoria where Identyfikator=@0",
            identyfikator == null ? (object)DBNull.Value : identyfikator, System.Data.DbType.Int32, identyfikator != null ? 4 : 1);
        CRMZlecHistoria r = null;
        if (dt.Rows.Count > 0)
        {
            r = DataRow2CRMZlecHistoria(dt.Rows[0]);
        }
        return r;
    }
    public static bool CzyIstnieje(int? identyfikator)
    {
        return (baza.PolDajInt("select count(*) from CRMZlecHistoria where Identyfikator=@0",
            identyfikator == null ? (object)DBNull.Value : identyfikator, System.Data.DbType.Int32, identyfikator != null ? 4 : 1) > 0);
    }
    public bool Dopisz()
    {
        // SELECT @@IDENTITY runs in the same batch, so the new key comes back through PolDajInt
        // into identyfikator; strings go as AnsiString with their length as size, or as DBNull
        // with size 1.
        this.identyfikator = baza.PolDajInt("insert into CRMZlecHistoria(NrZlec, TypZmiany, Opis, Oper, DataCzas) values (@0, @1, @2, @3, GetDate()); SELECT @@IDENTITY", 
            (object)this.nrZlec ?? DBNull.Value, System.Data.DbType.AnsiString, this.nrZlec == null ? 1 : this.nrZlec.Length  
            , (object)this.typZmiany ?? DBNull.Value, System.Data.DbType.AnsiString, this.typZmiany == null ? 1 : this.typZmiany.Length  
            , (object)this.opis ?? DBNull.Value, System.Data.DbType.AnsiString, this.opis == null ? 1 : this.opis.Length  
            , upr.Login, System.Data.DbType.AnsiString, upr.Login.Length
            );
        return true;
    }
    public bool Modyfikuj()
    {
        // The key is the last parameter, @4, after the four column values, and DataCzas is reset
        // to the server time on every update.
        baza.PolBezW("update CRMZlecHistoria set NrZlec=@0, TypZmiany=@1, Opis=@2, Oper=@3, DataCzas=GetDate() where Identyfikator=@4", 
            (object)this.nrZlec ?? DBNull.Value, System.Data.DbType.AnsiString, this.nrZlec == null ? 1 : this.nrZlec.Length  
            , (object)this.typZmiany ?? DBNull.Value, System.Data.DbType.AnsiString, this.typZmiany == null ? 1 : this.typZmiany.Length  
            , (object)this.opis ?? DBNull.Value, System.Data.DbType.AnsiString, this.opis == null ? 1 : this.opis.Length  
            , upr.Login, System.Data.DbType.AnsiString, upr.Login.Length
            , identyfikator == null ? (object)DBNull.Value : identyfikator, System.Data.DbType.Int32, identyfikator != null ? 4 : 1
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
            // Writes the current login and server time into the row first, in the same transaction
            // as the delete that follows.
            this.Modyfikuj();
            baza.PolBezW("delete from CRMZlecHistoria where Identyfikator=@0 ", 
                identyfikator == null ? (object)DBNull.Value : identyfikator, System.Data.DbType.Int32, identyfikator != null ? 4 : 1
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
    public static CRMZlecHistoria DataRow2CRMZlecHistoria(DataRow dr)
    {
        try
        {
        CRMZlecHistoria r = new CRMZlecHistoria();
            // Each column is read in its own try block, so a missing column or an unparseable
            // value leaves only that field null; an Identyfikator holding 12 is parsed from its
            // text "12".
            try { r.identyfikator =  (!dr.IsNull("Identyfikator") ?  int.Parse(dr["Identyfikator"].ToString() ): (int?)null); } catch { };
            try { r.nrZlec = dr.IsNull("NrZlec") ? null : dr["NrZlec"].ToString(); } catch { }
            try { r.typZmiany = dr.IsNull("TypZmiany") ? null : dr["TypZmiany"].ToString(); } catch { }
            try { r.opis = dr.IsNull("Opis") ? null : dr["Opis"].ToString(); } catch { }
            try { r.oper = dr.IsNull("Oper") ? null : dr["Oper"].ToString(); } catch { }
            try { r.dataCzas =  (!dr.IsNull("DataCzas") ?  DateTime.Parse(dr["DataCzas"].ToString() ): (DateTime?)null); } catch { };
            return r;
        }
        catch
        {
            return null;
        }
    }
    public static int SzukajPozWDT(CRMZlecHistoria x, DataTable dt)
    {
        int j;
        if (x != null)
        {
            for (j = 0; j < dt.Rows.Count; j++)
            {
                // Keys are compared as text: identyfikator 7 matches a row whose Identyfikator
                // prints as "7", and a null key matches a DBNull cell because both print as an
                // empty string.
                if (dt.Rows[j]["Identyfikator"].ToString() == x.identyfikator.ToString()) break;
            }
            // j equals Rows.Count only when the loop ended without a match.
            if (j != dt.Rows.Count) return j; else return -1;
        }
        else return -1;
    }
    public static CRMZlecHistoria SzukajPozWDTPoKolumnie(string nazwaKolumny, string wartKolumny, DataTable dt)
    {
        try
        {
            int j;
            for (j = 0; j < dt.Rows.Count; j++)
            {
                if (dt.Rows[j][nazwaKolumny].ToString() == wartKolumny) break;
            }
            // An unknown column name makes the row indexer throw, and the catch turns that into
            // null.
            if (j != dt.Rows.Count) return DataRow2CRMZlecHistoria(dt.Rows[j]); else return null;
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
    public static DataSet DajZlecenie(string pNrZlec, string pTyp, DataSet ds)
    {
        // Both arguments must be non-null because their Length is read; the rows come newest first
        // by DataCzas.
        baza.PolDajDS_DA("select identyfikator, nrZlec, typZmiany, opis, oper, dataCzas " +
            "from CRMZlecHistoria where NrZlec=@0 and TypZmiany=@1 order by DataCzas desc", "CRMZlecHistoria", ds,
            pNrZlec, System.Data.DbType.AnsiString, pNrZlec.Length,
            pTyp , System.Data.DbType.AnsiString, pTyp.Length);
        ds.Tables["CRMZlecHistoria"].PrimaryKey = new DataColumn[] { ds.Tables["CRMZlecHistoria"].Columns["Identyfikator"] };
        return ds;
    }
} // koniec klasy CRMZlecHistoria
} // koniec przestrzeni nazw CRM
