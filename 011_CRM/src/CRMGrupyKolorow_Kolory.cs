/*
 * Reads and writes rows of CRMGrupyKolorow_Kolory, each pairing a group code KodGrupy with an
 * integer KodKoloru; that pair is the key for lookups, updates and deletes. Like the group class,
 * it works through a static baza and upr that SetBaza and SetUprawnienia must fill first. Besides
 * whole-table and single-object reads, it offers per-group operations: DajWszystkoGrupa loads one
 * group's entries and UsunGrupeKolorow removes them all in one statement. Fetched rows become
 * objects through DataRow2CRMGrupyKolorow_Kolory, and the search helpers scan a loaded DataTable.
 */
using System;
using System.Data;

using Infra.Bazy;
using Infra.Standardy;
using Infra.Bezpieczenstwo;
using Infra.FUtils;
using Infra.Formy;


namespace CRM
{
  [InitDb]
  [InitUpr]
  public  class CRMGrupyKolorow_Kolory: IKlasaDziedzinowa
  {
    public string kodGrupy;
    public int? kodKoloru;
    public string oper;
    public DateTime? dataCzas;

    static DostepBd baza;
    static Uprawnienia upr;

    /// <summary>
    /// Deletes every color entry whose KodGrupy equals pKodGrupy without opening a transaction;
    /// pKodGrupy must not be null, because its Length sizes the parameter.
    /// </summary>
    public static void UsunGrupeKolorow(string pKodGrupy)
    {
      try
      {
        baza.PolBezW(@"delete from CRMGrupyKolorow_Kolory where KodGrupy=@0",
          pKodGrupy, DbType.AnsiString, pKodGrupy.Length);
      }
      catch (Exception ex) { throw ex; }
    }

    public static DataSet DajWszystkoGrupa(string pKodGrupy, DataSet ds)
    { 
      // Selects all columns of one group into the table CRMGrupyKolorow_Kolory; unlike
      // DajWszystko, it sets no primary key. Returns the same ds.
      baza.PolDajDS_DA("select * from CRMGrupyKolorow_Kolory where KodGrupy=@0",
        "CRMGrupyKolorow_Kolory", ds, pKodGrupy, DbType.AnsiString, pKodGrupy.Length);
      return ds;
    }

    public static void SetBaza(DostepBd baza1) { baza = baza1; }
    public static void SetUprawnienia(Uprawnienia upr1) { upr = upr1; }

    public CRMGrupyKolorow_Kolory(string kodGrupy, int? kodKoloru, string oper, DateTime? dataCzas)
    {
      this.kodGrupy = kodGrupy;
      this.kodKoloru = kodKoloru;
      this.oper = oper;
      this.dataCzas = dataCzas;
    }

    public CRMGrupyKolorow_Kolory()
    {
    }

    public static DataSet DajWszystko(DataSet ds)
    {
      baza.PolDajDS_DA("select kodGrupy, kodKoloru, oper, dataCzas from CRMGrupyKolorow_Kolory", "CRMGrupyKolorow_Kolory", ds);
      // The two-column key lets Rows.Find take a group code and a color code together.
      ds.Tables["CRMGrupyKolorow_Kolory"].PrimaryKey =
        new DataColumn[] { 
        
          ds.Tables["CRMGrupyKolorow_Kolory"].Columns["KodGrupy"], 
          ds.Tables["CRMGrupyKolorow_Kolory"].Columns["KodKoloru"] };
      return ds;
    }

    public static CRMGrupyKolorow_Kolory DajObiekt(string kodGrupy, int? kodKoloru)
    {
      // A null kodKoloru is sent as DBNull with size 1, otherwise as Int32 with size 4. Returns
      // null when no row has both values.
      DataTable dt = baza.PolDajDT_DA("select kodGrupy, kodKoloru, oper, dataCzas from CRMGrupyKolorow_Kolory where KodGrupy=@0 AND KodKoloru=@1", (object)kodGrupy ?? DBNull.Value, DbType.AnsiString, kodGrupy == null ? 1 : kodGrupy.Length, kodKoloru == null ? DBNull.Value : (object)kodKoloru, DbType.Int32, kodKoloru == null ? 1 : 4);

      CRMGrupyKolorow_Kolory crmgrupykolorow_kolory = null;
      if (dt.Rows.Count > 0)
        crmgrupykolorow_kolory = DataRow2CRMGrupyKolorow_Kolory(dt.Rows[0]);

      return crmgrupykolorow_kolory;
    }

    public static bool CzyIstnieje(string kodGrupy, int? kodKoloru)
    {
      // True when at least one row has this group and color pair.
      return baza.PolDajInt(@"select count(*) from CRMGrupyKolorow_Kolory where KodGrupy=@0 AND KodKoloru=@1", (object)kodGrupy ?? DBNull.Value, DbType.AnsiString, kodGrupy == null ? 1 : kodGrupy.Length, kodKoloru == null ? DBNull.Value : (object)kodKoloru, DbType.Int32, kodKoloru == null ? 1 : 4) > 0;
    }

    public bool Dopisz()
    {
      // Oper and DataCzas come from upr.Login and GetDate(), not from the object's oper and
      // dataCzas. Always returns true; failures throw.
      baza.PolBezW(@"insert into CRMGrupyKolorow_Kolory(KodGrupy, KodKoloru, Oper, DataCzas) values (@0, @1, @2, GetDate())", (object)kodGrupy ?? DBNull.Value, DbType.AnsiString, kodGrupy == null ? 1 : kodGrupy.Length, kodKoloru == null ? DBNull.Value : (object)kodKoloru, DbType.Int32, kodKoloru == null ? 1 : 4, upr.Login, DbType.AnsiString, upr.Login.Length);

      return true;
    }

    public bool Modyfikuj()
    {
      // Both keys are set to the values they are matched on, so only Oper and DataCzas actually
      // change.
      baza.PolBezW(@"update CRMGrupyKolorow_Kolory set KodGrupy=@0, KodKoloru=@1, Oper=@2, DataCzas=GetDate() where KodGrupy=@3 and KodKoloru=@4", (object)kodGrupy ?? DBNull.Value, DbType.AnsiString, kodGrupy == null ? 1 : kodGrupy.Length, kodKoloru == null ? DBNull.Value : (object)kodKoloru, DbType.Int32, kodKoloru == null ? 1 : 4, upr.Login, DbType.AnsiString, upr.Login.Length, (object)kodGrupy ?? DBNull.Value, DbType.AnsiString, kodGrupy == null ? 1 : kodGrupy.Length, kodKoloru == null ? DBNull.Value : (object)kodKoloru, DbType.Int32, kodKoloru == null ? 1 : 4);

      return true;
    }

    public bool Usun()
    {
      baza.OtworzPolaczenie();
      bool trans = baza.OtworzTransakcje();

      // Only updates the object; the row gets the login and server time through Modyfikuj.
      oper = upr.Login;
      dataCzas = DateTime.Now;

      try
      {
        // The row is re-stamped, then deleted in the same transaction; commit or rollback and
        // closing run only when OtworzTransakcje returned true.
        Modyfikuj();
        baza.PolBezW("delete from CRMGrupyKolorow_Kolory where KodGrupy=@0 and KodKoloru=@1 ", (object)kodGrupy ?? DBNull.Value, DbType.AnsiString, kodGrupy == null ? 1 : kodGrupy.Length, kodKoloru == null ? DBNull.Value : (object)kodKoloru, DbType.Int32, kodKoloru == null ? 1 : 4);

        if (trans)
        {
          baza.ZamknijTransakcje(true);
          baza.ZamknijPolaczenie();
        }
      }
      catch (Exception ex)
      {
        if (trans)
        {
          baza.ZamknijTransakcje(false);
          baza.ZamknijPolaczenie();
        }
        throw ex;
      }

      return true;
    }

    public static CRMGrupyKolorow_Kolory DataRow2CRMGrupyKolorow_Kolory(DataRow dr)
    {
      // imitacja konstruktora na dataset (parametr typu DataRow) 
      try
      {
        CRMGrupyKolorow_Kolory x = new CRMGrupyKolorow_Kolory();
        // Each field has its own try, so one missing column or bad value leaves only that field
        // null.
        try { x.kodGrupy = dr.IsNull("KodGrupy") ? null : dr["KodGrupy"].ToString(); }
        catch { }
        // KodKoloru is read through its text and int.Parse; a non-integer value leaves it null
        // while the other fields are still set.
        try { x.kodKoloru = dr.IsNull("KodKoloru") ? null : new int?(int.Parse(dr["KodKoloru"].ToString())); }
        catch { }
        try { x.oper = dr.IsNull("Oper") ? null : dr["Oper"].ToString(); }
        catch { }
        try { x.dataCzas = dr.IsNull("DataCzas") ? null : new DateTime?(DateTime.Parse(dr["DataCzas"].ToString())); }
        catch { }
        return x;
      }
      catch
      {
        return null;
      }
    }

    public static int SzukajPozWDT(CRMGrupyKolorow_Kolory x, DataTable dt)
    {
      if (x == null)
        return -1;
      int i = 0;
      // A row matches only when both KodGrupy and KodKoloru texts agree. For example, x with group
      // "A" and color 5 matches a row holding "A" and 5, since both sides read "5". A null
      // kodKoloru gives "", matching a DBNull cell, while x.kodGrupy must be non-null.
      for (; i < dt.Rows.Count && (dt.Rows[i]["KodGrupy"].ToString() != x.kodGrupy.ToString()
        || dt.Rows[i]["KodKoloru"].ToString() != x.kodKoloru.ToString()); i++) ;
      // The loop stops early only on a match, so reaching Rows.Count means no row matched.
      if (i != dt.Rows.Count)
        return i;
      return -1;
    }

    public static CRMGrupyKolorow_Kolory SzukajPozWDTPoKolumnie(string nazwaKolumny,
      string wartKolumny, DataTable dt)
    {
      try
      {
        int i = 0;
        // Takes the first row whose named column has exactly this text; returns null when none
        // matches or when the column is missing and the lookup throws.
        for (; i < dt.Rows.Count && dt.Rows[i][nazwaKolumny].ToString() != wartKolumny; i++) ;
        if (i == dt.Rows.Count)
          return null;
        return DataRow2CRMGrupyKolorow_Kolory(dt.Rows[i]);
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
  }
}
