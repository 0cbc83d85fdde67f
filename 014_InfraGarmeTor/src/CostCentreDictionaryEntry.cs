/*
 * Reads and writes rows of the XMPK table, keyed by OkresO, SySlow and SyMPK, through a static
 * DostepBd and Uprawnienia that SetBaza and SetUprawnienia must set before any other call. Static
 * methods load the whole table, one period or one row into DataSets or instances. DataRow2XMPK
 * turns a DataRow into an instance for DajObiekt and both search helpers. Instance methods write
 * the object back: Dopisz inserts, Modyfikuj updates and may refresh account descriptions, and
 * Usun runs Modyfikuj and then deletes in one transaction. Inserts and updates stamp Oper with the
 * current login and DataCzas with the server time.
 */
#region Using
using System;
using System.Data;
using System.Text;
using Infra.Bazy;
using Infra.GarmeTor;
using Infra.Bezpieczenstwo;
using Infra.Formy;
using Infra.Standardy;
using Infra.GarmeTor.Refleksja;
#endregion Using
namespace Infra.GarmeTor
{
#region Klasa dziedzinowa CostCentreDictionaryEntry
  [InitDb()]
  [InitUpr()]
  public class CostCentreDictionaryEntry:IKlasaDziedzinowa, INazwaPelna, INazwaSkr
  {
    /// <summary>
    /// Each field mirrors the XMPK column of the same name, and nullable types let a database NULL
    /// come back as null.
    /// </summary>
    public int? okresO;
    public String sySlow;
    public String syMPK;
    public String naMPKSkr;
    public String naMPKPelna;
    public String lokalizacja;
    public bool? zlecenia;
    public bool? aktywna;
    public String status;
    public String syStan;
    public String oper;
    public DateTime? dataCzas;

    #region Baza i uprawnienia
    /// <summary>
    /// Shared by every instance and static method and null until SetBaza runs, so any query before
    /// that call fails with a null reference.
    /// </summary>
    private static DostepBd baza;
    /// <summary>
    /// Supplies Login for the Oper column and, in Modyfikuj, the parameter reader and the DostepBd
    /// through which the transaction is closed.
    /// </summary>
    private static Uprawnienia upr;
    public static void SetBaza(DostepBd baza1)
    {
      baza=baza1;
    }
    public static void SetUprawnienia(Uprawnienia upr1)
    {
      upr=upr1;
    }
    public CostCentreDictionaryEntry(int? okresO, String sySlow, String syMPK, String naMPKSkr, String naMPKPelna, String lokalizacja, bool? zlecenia, bool? aktywna, String status, String syStan, String oper, DateTime? dataCzas)
    {
      this.okresO=okresO;
      this.sySlow=sySlow;
      this.syMPK=syMPK;
      this.naMPKSkr=naMPKSkr;
      this.naMPKPelna=naMPKPelna;
      this.lokalizacja=lokalizacja;
      this.zlecenia=zlecenia;
      this.aktywna=aktywna;
      this.status=status;
      this.syStan=syStan;
      this.oper=oper;
      this.dataCzas=dataCzas;
    }
    #endregion Baza i uprawnienia

    #region Konstruktory
    public CostCentreDictionaryEntry()
    {
    }
    #endregion Konstruktory

    #region Dostęp do danych

    #region Korzystające z wspólnej bazy

    #region Metody statyczne

    /// <summary>
    /// Fills a table named XMPK in ds and sets the three-part key as its primary key so callers can
    /// use Rows.Find. Setting the key fails if loaded rows repeat a key. DataColumnCollection
    /// lookups ignore case when unambiguous, so "OkresO" finds the selected okresO column.
    /// </summary>
    public static DataSet DajWszystko(DataSet ds)
    {
      baza.PolDajDS_DA(@"select okresO, sySlow, syMPK, naMPKSkr, naMPKPelna, lokalizacja, zlecenia, aktywna, status, syStan, oper, dataCzas from XMPK", "XMPK", ds);
      ds.Tables["XMPK"].PrimaryKey=new DataColumn[]{ds.Tables["XMPK"].Columns["OkresO"],
                                                  ds.Tables["XMPK"].Columns["SySlow"],
                                                  ds.Tables["XMPK"].Columns["SyMPK"]};
      return ds;
    }
    
    public static CostCentreDictionaryEntry DajObiekt(int? okresO, String sySlow, String syMPK)
    {
      // Parameters are triples of value, DbType and size. A null part is sent as DBNull with size
      // 1, the period as a two-byte integer, and a string with its own length, e.g. syMPK "41"
      // gives size 2.
      object[] op=new object [] {
                        okresO!=null?(object)okresO:System.DBNull.Value, System.Data.DbType.Int16, okresO==null?1:2,
                        sySlow!=null?(object)sySlow:System.DBNull.Value, System.Data.DbType.AnsiString, sySlow==null?1:sySlow.Length,
                        syMPK!=null?(object)syMPK:System.DBNull.Value, System.Data.DbType.AnsiString, syMPK==null?1:syMPK.Length
                      };
      DataTable dt=baza.PolDajDT_DA(@"select okresO, sySlow, syMPK, naMPKSkr, naMPKPelna, lokalizacja, zlecenia, aktywna, status, syStan, oper, dataCzas from XMPK where OkresO=@0 AND SySlow=@1 AND SyMPK=@2", op);
      CostCentreDictionaryEntry x=null;
      // Only the first matching row is mapped; with no match the result stays null.
      if (dt.Rows.Count > 0)
        x=DataRow2XMPK(dt.Rows[0]);
      return x;
    }

    public static bool CzyIstnieje(int? okresO, String sySlow, String syMPK)
    {
      object[] op=new object [] {
                        okresO!=null?(object)okresO:System.DBNull.Value, System.Data.DbType.Int16, okresO==null?1:2,
                        sySlow!=null?(object)sySlow:System.DBNull.Value, System.Data.DbType.AnsiString, sySlow==null?1:sySlow.Length,
                        syMPK!=null?(object)syMPK:System.DBNull.Value, System.Data.DbType.AnsiString, syMPK==null?1:syMPK.Length
                      };
      return baza.PolDajInt(@"select count(*) from XMPK where OkresO=@0 AND SySlow=@1 AND SyMPK=@2", op)>0;
    }
    #endregion Metody statyczne

    #region Metody dynamiczne
    /// <summary>
    /// Inserts this object as a new row. The oper and dataCzas fields are not sent: Oper takes
    /// upr.Login and DataCzas the server's GetDate(). Boolean flags go with size 1.
    /// </summary>
    public bool Dopisz()
    {
      object[] op=new object [] {
                      okresO!=null?(object)okresO:System.DBNull.Value, System.Data.DbType.Int16, okresO==null?1:2,
                      sySlow!=null?(object)sySlow:System.DBNull.Value, System.Data.DbType.AnsiString, sySlow==null?1:sySlow.Length,
                      syMPK!=null?(object)syMPK:System.DBNull.Value, System.Data.DbType.AnsiString, syMPK==null?1:syMPK.Length,
                      naMPKSkr!=null?(object)naMPKSkr:System.DBNull.Value, System.Data.DbType.AnsiString, naMPKSkr==null?1:naMPKSkr.Length,
                      naMPKPelna!=null?(object)naMPKPelna:System.DBNull.Value, System.Data.DbType.AnsiString, naMPKPelna==null?1:naMPKPelna.Length,
                      lokalizacja!=null?(object)lokalizacja:System.DBNull.Value, System.Data.DbType.AnsiString, lokalizacja==null?1:lokalizacja.Length,
                      zlecenia!=null?(object)zlecenia:System.DBNull.Value, System.Data.DbType.Boolean, zlecenia==null?1:1,
                      aktywna!=null?(object)aktywna:System.DBNull.Value, System.Data.DbType.Boolean, aktywna==null?1:1,
                      status!=null?(object)status:System.DBNull.Value, System.Data.DbType.AnsiString, status==null?1:status.Length,
                      syStan!=null?(object)syStan:System.DBNull.Value, System.Data.DbType.AnsiString, syStan==null?1:syStan.Length,
                      upr.Login, System.Data.DbType.AnsiString, upr.Login.Length
                    };
      baza.PolBezW(@"insert into XMPK(OkresO, SySlow, SyMPK, NaMPKSkr, NaMPKPelna, Lokalizacja, Zlecenia, Aktywna, Status, SyStan, Oper, DataCzas) values (@0, @1, @2, @3, @4, @5, @6, @7, @8, @9, @10, GetDate())", op);
      return true;
    }

    public bool Usun()
    {
      baza.OtworzPolaczenie();
      // tryb records whether this call opened the transaction. Only then does it commit or roll
      // back and close the connection here.
      bool tryb=baza.OtworzTransakcje();
      // These values are set on the object only; Modyfikuj sends upr.Login and GetDate() itself.
      oper=upr.Login;
      dataCzas=DateTime.Now;
      try
      {
        // Writes the current login and server time onto the row before it is deleted. Both
        // statements run in the transaction above, so with tryb true a failure in either rolls
        // both back.
        Modyfikuj();
        object[] op=new object [] {
                        okresO!=null?(object)okresO:System.DBNull.Value, System.Data.DbType.Int16, okresO==null?1:2,
                        sySlow!=null?(object)sySlow:System.DBNull.Value, System.Data.DbType.AnsiString, sySlow==null?1:sySlow.Length,
                        syMPK!=null?(object)syMPK:System.DBNull.Value, System.Data.DbType.AnsiString, syMPK==null?1:syMPK.Length
                      };
        baza.PolBezW(@"delete from XMPK where OkresO=@0 and SySlow=@1 and SyMPK=@2 ", op);
        if (tryb)
        {
          baza.ZamknijTransakcje(true);
          baza.ZamknijPolaczenie();
        }
      }
      catch(Exception e)
      {
        if (tryb)
        {
          baza.ZamknijTransakcje(false);
          baza.ZamknijPolaczenie();
        }
        // Rethrown after the rollback so the caller still sees the failure.
        throw e;
      }
      return true;
    }
    #endregion Metody dynamiczne

    /// <summary>
    /// Each column is read in its own try block, so a missing column or a value that fails to parse
    /// leaves that field null while the rest still load. DBNull also gives null. OkresO, the flags
    /// and DataCzas are parsed from their text, e.g. "True" becomes true. Only a failure outside
    /// these blocks returns null.
    /// </summary>
    public static CostCentreDictionaryEntry DataRow2XMPK(DataRow dr)
    {
      try
      {
        CostCentreDictionaryEntry x=new CostCentreDictionaryEntry();
        try
        {
          x.okresO=(dr.IsNull("OkresO")?(int?)null:int.Parse(dr["OkresO"].ToString()));
        }
        catch
        {}
        try
        {
          x.sySlow=(dr.IsNull("SySlow")?null:dr["SySlow"].ToString());
        }
        catch
        {}
        try
        {
          x.syMPK=(dr.IsNull("SyMPK")?null:dr["SyMPK"].ToString());
        }
        catch
        {}
        try
        {
          x.naMPKSkr=(dr.IsNull("NaMPKSkr")?null:dr["NaMPKSkr"].ToString());
        }
        catch
        {}
        try
        {
          x.naMPKPelna=(dr.IsNull("NaMPKPelna")?null:dr["NaMPKPelna"].ToString());
        }
        catch
        {}
        try
        {
          x.lokalizacja=(dr.IsNull("Lokalizacja")?null:dr["Lokalizacja"].ToString());
        }
        catch
        {}
        try
        {
          x.zlecenia=(dr.IsNull("Zlecenia")?(bool?)null:bool.Parse(dr["Zlecenia"].ToString()));
        }
        catch
        {}
        try
        {
          x.aktywna=(dr.IsNull("Aktywna")?(bool?)null:bool.Parse(dr["Aktywna"].ToString()));
        }
        catch
        {}
        try
        {
          x.status=(dr.IsNull("Status")?null:dr["Status"].ToString());
        }
        catch
        {}
        try
        {
          x.syStan=(dr.IsNull("SyStan")?null:dr["SyStan"].ToString());
        }
        catch
        {}
        try
        {
          x.oper=(dr.IsNull("Oper")?null:dr["Oper"].ToString());
        }
        catch
        {}
        try
        {
          x.dataCzas=(dr.IsNull("DataCzas")?(DateTime?)null:DateTime.Parse(dr["DataCzas"].ToString()));
        }
        catch
        {}
        return x;
      }
      catch
      {
        return null;
      }
    }
    #endregion Korzystające z wspólnej bazy

    #region Metody statyczne zwracające nowe obiekty

    #region Metody pomocnicze
    /// <summary>
    /// Linear scan that compares the text of OkresO, SySlow and SyMPK with the object's key. It
    /// returns the first matching index, or -1 when none match or x is null. A null okresO becomes
    /// "" and so matches only a row whose OkresO text is empty.
    /// </summary>
    public static int SzukajPozWDT(CostCentreDictionaryEntry x, DataTable dt)
    {
      if (x != null)
      {
        int i;
        for (i=0; i < dt.Rows.Count && ((dt.Rows[i]["OkresO"].ToString() != x.okresO.ToString()) || (dt.Rows[i]["SySlow"].ToString() != x.sySlow.ToString()) || (dt.Rows[i]["SyMPK"].ToString() != x.syMPK.ToString())) ; i++)
          ;
        if (i != dt.Rows.Count)
          return i;
        else
          return -1;
      }
      else
        return -1;
    }

    /// <summary>
    /// Returns the first row of dt whose named column has the given text, mapped through
    /// DataRow2XMPK. Returns null when no row matches or when any step throws, for example on an
    /// unknown column name.
    /// </summary>
    public static CostCentreDictionaryEntry SzukajPozWDTPoKolumnie(string nazwaKolumny, string wartKolumny, DataTable dt)
    {
      try
      {
        int i;
        for (i=0; i < dt.Rows.Count && (dt.Rows[i][nazwaKolumny].ToString() != wartKolumny); i++)
          ;
        if (i == dt.Rows.Count)
          return null;
        return CostCentreDictionaryEntry.DataRow2XMPK(dt.Rows[i]);
      }
      catch
      {
        return null;
      }
    }
    #endregion Metody pomocnicze

    #endregion Metody statyczne zwracające nowe obiekty

    #region Implementacja IKlasaDziedzinowa

    /// <summary>
    /// These IKlasaDziedzinowa members return fixed values whatever klucz is.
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
    #endregion Implementacja IKlasaDziedzinowa

    #region Specyficzne
    /// <summary>
    /// Same as DajWszystko but limited to one period, which is bound here as a four-byte integer.
    /// </summary>
    public static DataSet DajWszystkoOkresO(int okresO, DataSet ds)
    {
      baza.PolDajDS_DA(@"select okresO, sySlow, syMPK, naMPKSkr, naMPKPelna, lokalizacja, zlecenia, aktywna, status, syStan, oper, dataCzas from XMPK where OkresO=@0", "XMPK", ds,
                      new object[] { okresO, System.Data.DbType.Int32, 4 });
      ds.Tables["XMPK"].PrimaryKey=new DataColumn[]{ds.Tables["XMPK"].Columns["OkresO"],
                                                  ds.Tables["XMPK"].Columns["SySlow"],
                                                  ds.Tables["XMPK"].Columns["SyMPK"]};
      return ds;
    }

    /// <summary>
    /// Updates the row whose key equals this object's key. The key columns are also set, to the
    /// same values, so the key itself does not change. If baza reports no open connection, it opens
    /// one with a transaction and commits or rolls back itself. Otherwise it runs inside the
    /// already open one, which Usun relies on.
    /// </summary>
    public bool Modyfikuj()
    {
      bool czyTransakcja=false;
      try 
      {
        if (! baza.CzyOtwarta())
        {
          baza.OtworzPolaczenie();
          baza.OtworzTransakcje();
          czyTransakcja=true;
        }

        // The first eleven triples fill @0 to @10 of the SET list. The last three repeat the key
        // for @11 to @13 in the WHERE clause.
        object[] op=new object [] {
                      okresO!=null?(object)okresO:System.DBNull.Value, System.Data.DbType.Int16, okresO==null?1:2,
                      sySlow!=null?(object)sySlow:System.DBNull.Value, System.Data.DbType.AnsiString, sySlow==null?1:sySlow.Length,
                      syMPK!=null?(object)syMPK:System.DBNull.Value, System.Data.DbType.AnsiString, syMPK==null?1:syMPK.Length,
                      naMPKSkr!=null?(object)naMPKSkr:System.DBNull.Value, System.Data.DbType.AnsiString, naMPKSkr==null?1:naMPKSkr.Length,
                      naMPKPelna!=null?(object)naMPKPelna:System.DBNull.Value, System.Data.DbType.AnsiString, naMPKPelna==null?1:naMPKPelna.Length,
                      lokalizacja!=null?(object)lokalizacja:System.DBNull.Value, System.Data.DbType.AnsiString, lokalizacja==null?1:lokalizacja.Length,
                      zlecenia!=null?(object)zlecenia:System.DBNull.Value, System.Data.DbType.Boolean, zlecenia==null?1:1,
                      aktywna!=null?(object)aktywna:System.DBNull.Value, System.Data.DbType.Boolean, aktywna==null?1:1,
                      status!=null?(object)status:System.DBNull.Value, System.Data.DbType.AnsiString, status==null?1:status.Length,
                      syStan!=null?(object)syStan:System.DBNull.Value, System.Data.DbType.AnsiString, syStan==null?1:syStan.Length,
                      upr.Login, System.Data.DbType.AnsiString, upr.Login.Length,
                      okresO!=null?(object)okresO:System.DBNull.Value, System.Data.DbType.Int16, okresO==null?1:2,
                      sySlow!=null?(object)sySlow:System.DBNull.Value, System.Data.DbType.AnsiString, sySlow==null?1:sySlow.Length,
                      syMPK!=null?(object)syMPK:System.DBNull.Value, System.Data.DbType.AnsiString, syMPK==null?1:syMPK.Length
                    };
        baza.PolBezW(@"update XMPK set OkresO=@0, SySlow=@1, SyMPK=@2, NaMPKSkr=@3, NaMPKPelna=@4, Lokalizacja=@5, Zlecenia=@6, Aktywna=@7, Status=@8, SyStan=@9, Oper=@10, DataCzas=GetDate() where OkresO=@11 and SySlow=@12 and SyMPK=@13", op);

        // aktualizacja xtpkopis w razie potrzeby
        CntrlRefleksja c = new CntrlRefleksja(upr);
        // Only when global parameter 05AktTPK is "True" are account descriptions refreshed with
        // the new short and full names. The period used is this row's okresO.
        IParametr p = okresO != null ? c.DajParametr("NFK.dll","Infra.NFK.FKParGlob", "05AktTPK", okresO.Value) : null;
        // p is null both when okresO is null and when DajParametr gives null. The string
        // comparison is case-sensitive, so "true" does not trigger the refresh.
        if (p != null)
          if (p.DajWartosc() == bool.TrueString)
            XTPKOpis.AktualizujNazweAnalityki(okresO.Value, sySlow, syMPK, DajNazweSkr(), DajNazwePelna());

        // Commit and close go through upr.DajDostepBd(), not through baza.
        if (czyTransakcja)
        {
          upr.DajDostepBd().ZamknijTransakcje(true);
          upr.DajDostepBd().ZamknijPolaczenie();
        }
        return true;
      }
      catch(Exception e)
      {
        if (czyTransakcja)
        {
          upr.DajDostepBd().ZamknijTransakcje(false);
          upr.DajDostepBd().ZamknijPolaczenie();
        }
        throw e;
      }
    }

    /// <summary>
    /// Same as DajWszystkoOkresO but adds naStan and syZak from XStanKosz, matched on period and
    /// syStan. The left join keeps rows with no match and leaves those two columns null.
    /// </summary>
    public static DataSet DajWszystkoOkresOMod(DataSet ds, int okresO)
    {
      baza.PolDajDS_DA(@"SELECT XM.okresO, XM.sySlow, XM.syMPK, XM.naMPKSkr, XM.naMPKPelna, XM.lokalizacja, XM.zlecenia, XM.aktywna, XM.status, XM.syStan, XM.oper, XM.dataCzas, XS.naStan, XS.syZak 
                                FROM XMPK XM LEFT OUTER JOIN XStanKosz XS ON XM.okresO = XS.okresO AND XM.syStan = XS.syStan
                                WHERE XM.okresO = @0", "XMPK", ds,
                              new object[] { okresO, System.Data.DbType.Int16, 2 });
      ds.Tables["XMPK"].PrimaryKey=new DataColumn[]{ds.Tables["XMPK"].Columns["OkresO"],
                                                  ds.Tables["XMPK"].Columns["SySlow"],
                                                  ds.Tables["XMPK"].Columns["SyMPK"]};
      return ds;
    }
    #endregion Specyficzne

    #region Podrzędne

    /// <summary>
    /// Next number = numeric max of SyMPK + 1, e.g. max "41" gives 42. An empty period (NULL max)
    /// or a non-numeric max falls into the catch and gives 1. The max is taken by length first and
    /// then by text, so "10" outranks "9".
    /// </summary>
    internal static int DajNumerKolejny(int okresO)
    {
      int numer = 0;
      try
      {
        numer = int.Parse(baza.PolDajStr("Select top 1 SyMpk from XMPK where okresO=@0 order by len(SyMpk) desc, SyMpk desc",
                                new object[] { okresO, System.Data.DbType.Int16, 2}));

      }
      catch { }

      return numer + 1;
    }


    #region Opis treści metod

    #region public bool KopiujTabeleDoNowegoOkresu(int okres, string opi)
    /// <summary>
    /// Wykonuje zaczytanie analityk z poprzedniego okresu.
    /// </summary>
    /// <param name="okres">okres do którego następuje kopiowanie</param>
    /// <param name="popOkres">okres z którego dane są kopiowane</param>
    #endregion public bool KopiujTabeleDoNowegoOkresu(int okres, string opi)
    public static int KopiujTabeleDoNowegoOkresu(Uprawnienia upr, int okres, int popOkres)
    {
      // Copies each row of popOkres whose SySlow and SyMPK are not yet in okres; the left join
      // with t2.OkresO IS NULL keeps only the missing ones, so a second run adds nothing. Oper
      // takes the login of the passed upr, not the static one. Example: 5 rows in popOkres, 2
      // already in okres, so 3 are copied and SELECT @@ROWCOUNT returns 3.
      StringBuilder sb = new StringBuilder();

      sb.Append("INSERT INTO XMPK (OkresO, SySlow, SyMPK, NaMPKSkr, NaMPKPelna, Lokalizacja, Zlecenia, Aktywna, Status, SyStan, Oper, DataCzas)")
        .Append(" SELECT @0, t1.SySlow, t1.SyMPK, t1.NaMPKSkr, t1.NaMPKPelna, t1.Lokalizacja, t1.Zlecenia, t1.Aktywna, t1.Status, t1.SyStan, @1, GETDATE()")
        .Append(" FROM XMPK t1 LEFT OUTER JOIN XMPK t2 ON t1.OkresO = @2 AND t2.OkresO = @0 AND t1.SySlow = t2.SySlow AND t1.SyMPK = t2.SyMPK")
        .Append(" WHERE t1.OkresO = @2 AND t2.OkresO IS NULL")
        .Append(";SELECT @@ROWCOUNT")
        ; 

      // Loose triples bind @0 to okres, @1 to the login and @2 to popOkres.
      return baza.PolDajInt(sb.ToString(),
                          okres, System.Data.DbType.Int16, 2,
                          upr.Login, System.Data.DbType.AnsiString, upr.Login.Length,
                          popOkres, System.Data.DbType.Int16, 2);
    }
    
    #endregion Podrzędne

    #region INazwaPelna Members

    /// <summary>
    /// Full and short names come straight from naMPKPelna and naMPKSkr, and Modyfikuj passes both
    /// to XTPKOpis.AktualizujNazweAnalityki.
    /// </summary>
    public string DajNazwePelna()
    {
      return naMPKPelna;
    }

    #endregion

    #region INazwaSkrocona Members

    public string DajNazweSkr()
    {
      return naMPKSkr;
    }

    #endregion

    #endregion Korzystające z wspólnej bazy

  }
  #endregion Dostęp do danych
  #endregion Klasa dziedzinowa CostCentreDictionaryEntry
}
