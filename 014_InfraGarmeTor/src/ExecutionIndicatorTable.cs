/*
 * Maps one row of the XTabWskWyk table, keyed by OkresO and SyTabWsk, to an object, and offers
 * static reads and instance insert, update and delete for it. Every database call goes through the
 * static baza and upr, so SetBaza and SetUprawnienia must run before any query. Reads either fill
 * a DataSet table named XTabWskWyk with the composite key set, or turn a row into an object with
 * DataRow2XTabWskWyk. Writes pass each value as a triple of value, DbType and size, using DBNull
 * for nulls, and stamp the operator from upr.Login.
 */
using System;
using System.Windows.Forms;
using System.Data;
using Infra.Bazy;
using Infra.Fkd;
using Infra.Standardy;
using Infra.Narzedzia;
using Infra.Formy;
using Infra.Bezpieczenstwo;

namespace Infra.GarmeTor
{
  /// <summary>
  /// Column values live in public fields so callers can set them directly before calling Dopisz or
  /// Modyfikuj.
  /// </summary>
  [InitDb][InitUpr]
  public class ExecutionIndicatorTable : IKlasaDziedzinowa
  {
    public Nullable<int> okresO;
    public string syTabWsk;
    public string IndicatorName;
    public string opisTabWsk;
    public string syDanych;
    public string IndicatorKind;
    public string grupaEtykiet;
    public string kodFunkcjiEtykiet;
    public Nullable<decimal> wartDoPodzialu;
    public Nullable<decimal> procDoPodzialu;
    public string operZaloz;
    public Nullable<System.DateTime> dataCzasZaloz;
    public string oper;
    public Nullable<System.DateTime> dataCzas;
    /// <summary>
    /// Shared by all instances; it stays null until SetBaza is called, and any query before that
    /// throws NullReferenceException.
    /// </summary>
    private static DostepBd baza;
    /// <summary>
    /// Supplies Login for the operator columns; Dopisz, Modyfikuj and Usun read upr.Login.Length,
    /// so it must be set and Login non-null.
    /// </summary>
    private static Uprawnienia upr;
    public static void SetBaza(DostepBd baza1)
    {
      baza = baza1;
    }
    public static void SetUprawnienia(Uprawnienia upr1)
    {
      upr = upr1;
    }
    public ExecutionIndicatorTable(
      Nullable<int> okresO,
      string syTabWsk,
      string nzTabWsk,
      string opisTabWsk,
      string syDanych,
      string rodzajWsk,
      string grupaEtykiet,
      string kodFunkcjiEtykiet,
      Nullable<decimal> wartDoPodzialu,
      Nullable<decimal> procDoPodzialu,
      string operZaloz,
      Nullable<System.DateTime> dataCzasZaloz,
      string oper,
      Nullable<System.DateTime> dataCzas)
    {
      this.okresO = okresO;
      this.syTabWsk = syTabWsk;
      this.IndicatorName = nzTabWsk;
      this.opisTabWsk = opisTabWsk;
      this.syDanych = syDanych;
      this.IndicatorKind = rodzajWsk;
      this.grupaEtykiet = grupaEtykiet;
      this.kodFunkcjiEtykiet = kodFunkcjiEtykiet;
      this.wartDoPodzialu = wartDoPodzialu;
      this.procDoPodzialu = procDoPodzialu;
      this.operZaloz = operZaloz;
      this.dataCzasZaloz = dataCzasZaloz;
      this.oper = oper;
      this.dataCzas = dataCzas;
    }
    public ExecutionIndicatorTable()
    {
    }
    public static DataSet DajWszystko(DataSet ds)
    {
      // The query fills a table named XTabWskWyk inside the caller's DataSet, and the key lookup
      // below relies on that table name.
      baza.PolDajDS_DA(@"select okresO, syTabWsk, nzTabWsk, opisTabWsk, syDanych, rodzajWsk, grupaEtykiet, kodFunkcjiEtykiet, wartDoPodzialu,
 procDoPodzialu, operZaloz, dataCzasZaloz, oper, dataCzas
 from XTabWskWyk", "XTabWskWyk", ds);
      // The composite key (OkresO, SyTabWsk) enables Rows.Find and rejects duplicate key pairs;
      // the column names differ in case from the select, but DataTable column lookup falls back to
      // a case-insensitive match.
      ds.Tables["XTabWskWyk"].PrimaryKey =
        new DataColumn[] 
        {
          ds.Tables["XTabWskWyk"].Columns["OkresO"], 
          ds.Tables["XTabWskWyk"].Columns["SyTabWsk"]
        };
      return ds;
    }
    public static ExecutionIndicatorTable DajObiekt(Nullable<int> okresO, string syTabWsk)
    {
      // Size is 2 for the Int16 key and the string length otherwise, falling back to 1 when the
      // value is null and DBNull is sent.
      DataTable dt = baza.PolDajDT_DA(
          @"select okresO, syTabWsk, nzTabWsk, opisTabWsk, syDanych, rodzajWsk, grupaEtykiet, kodFunkcjiEtykiet, wartDoPodzialu, procDoPodzialu,
 operZaloz, dataCzasZaloz, oper, dataCzas
 from XTabWskWyk
 where OkresO=@0 AND SyTabWsk=@1",
        okresO ?? (object)DBNull.Value, (DbType)DbType.Int16, okresO != null ? 2 : 1,
        syTabWsk ?? (object)DBNull.Value, (DbType)DbType.AnsiString, syTabWsk == null ? 1 : syTabWsk.Length);
      ExecutionIndicatorTable x = null;
      // Returns null when no row matches; only the first row is converted.
      if (dt.Rows.Count > 0)
        x = DataRow2XTabWskWyk(dt.Rows[0]);
      return x;
    }
    public static bool CzyIstnieje(Nullable<int> okresO, string syTabWsk)
    {
      // True when at least one row has this key pair; a null key part is sent as DBNull.
      return baza.PolDajInt(
          @"select count(*) from XTabWskWyk where OkresO=@0 AND SyTabWsk=@1",
        okresO ?? (object)DBNull.Value, (DbType)DbType.Int16, okresO != null ? 2 : 1,
        syTabWsk ?? (object)DBNull.Value, (DbType)DbType.AnsiString, syTabWsk == null ? 1 : syTabWsk.Length) > 0;
    }
    public bool Dopisz()
    {
      // Both the creator and the last-operator columns get upr.Login (@10 and @11), and both
      // timestamps come from the server's GetDate(), so the object's operZaloz, dataCzasZaloz,
      // oper and dataCzas are not written.
      baza.PolBezW(@"insert into XTabWskWyk(OkresO, SyTabWsk, NzTabWsk, OpisTabWsk, SyDanych, RodzajWsk, GrupaEtykiet, KodFunkcjiEtykiet,
 WartDoPodzialu, ProcDoPodzialu, OperZaloz, DataCzasZaloz, Oper, DataCzas)
 values (@0, @1, @2, @3, @4, @5, @6, @7, @8, @9, @10, GetDate(), @11, GetDate())",
      okresO ?? (object)DBNull.Value, (DbType)DbType.Int16, okresO != null ? 2 : 1,
      syTabWsk ?? (object)DBNull.Value, (DbType)DbType.AnsiString, syTabWsk == null ? 1 : syTabWsk.Length,
      IndicatorName ?? (object)DBNull.Value, (DbType)DbType.AnsiString, IndicatorName == null ? 1 : IndicatorName.Length,
      opisTabWsk ?? (object)DBNull.Value, (DbType)DbType.AnsiString, opisTabWsk == null ? 1 : opisTabWsk.Length,
      syDanych ?? (object)DBNull.Value, (DbType)DbType.AnsiString, syDanych == null ? 1 : syDanych.Length,
      IndicatorKind ?? (object)DBNull.Value, (DbType)DbType.AnsiString, IndicatorKind == null ? 1 : IndicatorKind.Length,
      grupaEtykiet ?? (object)DBNull.Value, (DbType)DbType.AnsiString, grupaEtykiet == null ? 1 : grupaEtykiet.Length,
      kodFunkcjiEtykiet ?? (object)DBNull.Value, (DbType)DbType.AnsiString, kodFunkcjiEtykiet == null ? 1 : kodFunkcjiEtykiet.Length,
      new DbParameterPacket(wartDoPodzialu ?? (object)DBNull.Value, 12, 2), DbType.Decimal, 5,
      new DbParameterPacket(procDoPodzialu ?? (object)DBNull.Value, 10, 5), DbType.Decimal, 5,
      upr.Login, (DbType)DbType.AnsiString, upr.Login.Length, upr.Login, (DbType)DbType.AnsiString, upr.Login.Length
          );
      // Returns true without reading any result from PolBezW.
      return true;
    }
    public bool Modyfikuj()
    {
      // The WHERE clause takes the key from the same fields as the SET clause, so the row is found
      // by its current key and the key columns are rewritten with identical values. Oper comes
      // from upr.Login rather than the oper field, and DataCzas from the server clock.
      baza.PolBezW(@"update XTabWskWyk
 set OkresO=@0, SyTabWsk=@1, NzTabWsk=@2, OpisTabWsk=@3, SyDanych=@4, RodzajWsk=@5,
 GrupaEtykiet=@6, KodFunkcjiEtykiet=@7, WartDoPodzialu=@8, ProcDoPodzialu=@9, OperZaloz=@10, DataCzasZaloz=@11,
 Oper=@12, DataCzas=GetDate()
 where OkresO=@13 and SyTabWsk=@14",
      okresO ?? (object)DBNull.Value, (DbType)DbType.Int16, okresO != null ? 2 : 1,
      syTabWsk ?? (object)DBNull.Value, (DbType)DbType.AnsiString, syTabWsk == null ? 1 : syTabWsk.Length,
      IndicatorName ?? (object)DBNull.Value, (DbType)DbType.AnsiString, IndicatorName == null ? 1 : IndicatorName.Length,
      opisTabWsk ?? (object)DBNull.Value, (DbType)DbType.AnsiString, opisTabWsk == null ? 1 : opisTabWsk.Length,
      syDanych ?? (object)DBNull.Value, (DbType)DbType.AnsiString, syDanych == null ? 1 : syDanych.Length,
      IndicatorKind ?? (object)DBNull.Value, (DbType)DbType.AnsiString, IndicatorKind == null ? 1 : IndicatorKind.Length,
      grupaEtykiet ?? (object)DBNull.Value, (DbType)DbType.AnsiString, grupaEtykiet == null ? 1 : grupaEtykiet.Length,
      kodFunkcjiEtykiet ?? (object)DBNull.Value, (DbType)DbType.AnsiString, kodFunkcjiEtykiet == null ? 1 : kodFunkcjiEtykiet.Length,
      new DbParameterPacket(wartDoPodzialu ?? (object)DBNull.Value, 12, 2), DbType.Decimal, 5,
      new DbParameterPacket(procDoPodzialu ?? (object)DBNull.Value, 10, 5), DbType.Decimal, 5,
      operZaloz ?? (object)DBNull.Value, (DbType)DbType.AnsiString, operZaloz == null ? 1 : operZaloz.Length,
      dataCzasZaloz ?? (object)DBNull.Value, (DbType)DbType.DateTime, dataCzasZaloz == null ? 1 : 4,
      upr.Login, (DbType)DbType.AnsiString, upr.Login.Length,
      okresO ?? (object)DBNull.Value, (DbType)DbType.Int16, okresO != null ? 2 : 1,
      syTabWsk ?? (object)DBNull.Value, (DbType)DbType.AnsiString, syTabWsk == null ? 1 : syTabWsk.Length
          );
      return true;
    }
    public bool Usun()
    {
      // Opening the connection and transaction first puts the stamping update and the delete into
      // one unit of work.
      baza.OtworzPolaczenie();
      // Only when this returns true does the method commit or roll back and close the connection;
      // otherwise both are left open.
      bool czyTransNaZewnatrz = baza.OtworzTransakcje();
      // These values are set on the object, but Modyfikuj writes upr.Login and GetDate() to the
      // row, so the row's last-operator stamp is written just before it is deleted.
      oper = upr.Login;
      dataCzas = DateTime.Now;
      try
      {
        this.Modyfikuj();
        baza.PolBezW(@"delete from XTabWskWyk where OkresO=@0 and SyTabWsk=@1 ",
          okresO ?? (object)DBNull.Value, (DbType)DbType.Int16, okresO != null ? 2 : 1,
          syTabWsk ?? (object)DBNull.Value, (DbType)DbType.AnsiString, syTabWsk == null ? 1 : syTabWsk.Length);

        if (czyTransNaZewnatrz)
        {
          baza.ZamknijTransakcje(true);
          baza.ZamknijPolaczenie();
        }
      }
      catch (Exception wyjatek)
      {
        if (czyTransNaZewnatrz)
        {
          baza.ZamknijTransakcje(false);
          baza.ZamknijPolaczenie();
        }
        // Rethrown after the rollback so the caller still sees the failure.
        throw wyjatek;
      }
      return true;
    }
    public static ExecutionIndicatorTable DataRow2XTabWskWyk(DataRow dr)
    {
      // Each column has its own try, so a missing column or a value that fails to parse leaves
      // only that field at null and the rest still load.
      try
      {
        ExecutionIndicatorTable x = new ExecutionIndicatorTable();
        // Values go through ToString and then Parse, so numbers and dates are read back in the
        // current culture's text format.
        try { x.okresO = dr.IsNull("OkresO") ? (Nullable<int>)null : int.Parse(dr["OkresO"].ToString()); }
        catch { }
        try { x.syTabWsk = dr.IsNull("SyTabWsk") ? (string)null : (string)dr["SyTabWsk"].ToString(); }
        catch { }
        try { x.IndicatorName = dr.IsNull("NzTabWsk") ? (string)null : (string)dr["NzTabWsk"].ToString(); }
        catch { }
        try { x.opisTabWsk = dr.IsNull("OpisTabWsk") ? (string)null : (string)dr["OpisTabWsk"].ToString(); }
        catch { }
        try { x.syDanych = dr.IsNull("SyDanych") ? (string)null : (string)dr["SyDanych"].ToString(); }
        catch { }
        try { x.IndicatorKind = dr.IsNull("RodzajWsk") ? (string)null : (string)dr["RodzajWsk"].ToString(); }
        catch { }
        try { x.grupaEtykiet = dr.IsNull("GrupaEtykiet") ? (string)null : (string)dr["GrupaEtykiet"].ToString(); }
        catch { }
        try { x.kodFunkcjiEtykiet = dr.IsNull("KodFunkcjiEtykiet") ? (string)null : (string)dr["KodFunkcjiEtykiet"].ToString(); }
        catch { }
        try { x.wartDoPodzialu = dr.IsNull("WartDoPodzialu") ? (Nullable<decimal>)null : decimal.Parse(dr["WartDoPodzialu"].ToString()); }
        catch { }
        try { x.procDoPodzialu = dr.IsNull("ProcDoPodzialu") ? (Nullable<decimal>)null : decimal.Parse(dr["ProcDoPodzialu"].ToString()); }
        catch { }
        try { x.operZaloz = dr.IsNull("OperZaloz") ? (string)null : (string)dr["OperZaloz"].ToString(); }
        catch { }
        try { x.dataCzasZaloz = dr.IsNull("DataCzasZaloz") ? (Nullable<System.DateTime>)null : System.DateTime.Parse(dr["DataCzasZaloz"].ToString()); }
        catch { }
        try { x.oper = dr.IsNull("Oper") ? (string)null : (string)dr["Oper"].ToString(); }
        catch { }
        try { x.dataCzas = dr.IsNull("DataCzas") ? (Nullable<System.DateTime>)null : System.DateTime.Parse(dr["DataCzas"].ToString()); }
        catch { }
        return x;
      }
      catch
      {
        // Reached only if something fails outside the per-column blocks.
        return null;
      }
    }
    /// <summary>
    /// Does a linear scan for the row index whose OkresO and SyTabWsk text matches x. A null okresO
    /// gives "" from ToString, the same text DBNull gives, so a null key matches a NULL column.
    /// Returns -1 when x is null or nothing matches.
    /// </summary>
    public static int SzukajPozWDT(ExecutionIndicatorTable x, DataTable dt)
    {
      if (x == null) return -1;
      int i;
      for (i = 0; i < dt.Rows.Count && (dt.Rows[i]["OkresO"].ToString() != x.okresO.ToString() ||
     dt.Rows[i]["SyTabWsk"].ToString() != x.syTabWsk.ToString()); i++) ;
      if (i != dt.Rows.Count)
        return i;
      else
        return -1;
    }
    /// <summary>
    /// Returns the first row, converted, whose named column's text equals wartKolumny. Returns null
    /// when nothing matches, and also when the column name is unknown, since the lookup then throws
    /// inside the try.
    /// </summary>
    public static ExecutionIndicatorTable SzukajPozWDTPoKolumnie(string nazwaKolumny, string wartKolumny, DataTable dt)
    {
      try
      {
        int i;
        for (i = 0; i < dt.Rows.Count && dt.Rows[i][nazwaKolumny].ToString() != wartKolumny; i++) ;
        if (i == dt.Rows.Count)
          return null;
        else
          return DataRow2XTabWskWyk(dt.Rows[i]);
      }
      catch
      {
        return null;
      }
    }
    #region IKlasaDziedzinowa Members
    /// <summary>
    /// These interface members return fixed values whatever klucz is: null, false, "" and "".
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
    /// Like DajWszystko, but only for rows of one OkresO, sent as an Int16 of size 2. The same
    /// primary key is set on the filled table.
    /// </summary>
    public static DataSet DajWszystkoOkresO(Int32 okresO, DataSet ds)
    {
      baza.PolDajDS_DA(@"select okresO, syTabWsk, nzTabWsk, opisTabWsk, syDanych, rodzajWsk, GrupaEtykiet, KodFunkcjiEtykiet, wartDoPodzialu,
 procDoPodzialu, operZaloz, dataCzasZaloz, oper, dataCzas
 from XTabWskWyk where OkresO = @0", "XTabWskWyk", ds, okresO, System.Data.DbType.Int16, 2);
      ds.Tables["XTabWskWyk"].PrimaryKey =
        new DataColumn[] 
        {
          ds.Tables["XTabWskWyk"].Columns["OkresO"], 
          ds.Tables["XTabWskWyk"].Columns["SyTabWsk"]
        };
      return ds;
    }
  }
}
