/*
 * Maps rows of the MDTParGlob table, one named setting per row keyed by SyParam and grouped by
 * SyGrupy, to objects and back, and fills DataSets and arrays from the same table. A single static
 * database handle and permissions object are shared by every instance and static method, so
 * SetBaza must run before any query and SetUprawnienia before Usun. Reads go through parameterized
 * queries and are mapped by DataRow2MDTParGlob. Writes go through Dopisz, Modyfikuj and Usun.
 * Wyczysc can be run again and again: it inserts default rows only for keys that are missing,
 * moves some existing rows into other groups, and deletes some keys.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using Infra.Bazy;
using Infra.Standardy;
using Infra.Typy;
using Infra.Bezpieczenstwo;
using Infra.Formy;

namespace Infra.Mandaty
{
  /// <summary>
  /// Each instance holds one row of MDTParGlob, and its eleven public fields match the table's
  /// columns one for one. Identity is the syParam value alone: updates, deletes and lookups in
  /// tables all match on it, and no other field takes part.
  /// </summary>
  [InitDb]
  [InitUpr]

  public class MDTParGlob : IKlasaDziedzinowa, IParametr
  {
    /// <summary>
    /// Written as a fixed-length string of size 1 and read back as the first character of the
    /// column text. The seeded rows use 'N', 'T' or 'L', and every 'L' row keeps the text "True" or
    /// "False" (or an empty string) in tekstParam.
    /// </summary>
    public char typ;
    /// <summary>
    /// Stored as a Boolean column. On read it is rebuilt with bool.Parse on the column's text, so a
    /// NULL or unparsable value leaves it false.
    /// </summary>
    public bool aktywna;
    /// <summary>
    /// The key. It starts as an empty string rather than null because Dopisz, Modyfikuj and the
    /// lookups bind it with syParam.Length, which would throw on null.
    /// </summary>
    public string syParam = "";
    public string naParam = "";
    /// <summary>
    /// The group key. DajWszystko sorts by it, while DajWszystkoSyGrupy and DajParametrySkrotGrupa
    /// filter on it. Wyczysc moves a row by changing this field together with naGrupy and then
    /// calling Modyfikuj.
    /// </summary>
    public string syGrupy = "";
    public string naGrupy = "";
    /// <summary>
    /// The value itself, always kept as text whatever typ says. Numeric defaults such as "3,20" use
    /// a comma as the decimal mark, and DajWartosc returns this text as it is, so any parsing falls
    /// to the caller.
    /// </summary>
    public string tekstParam = "";
    public string dodOpisParam = "";
    public string status = "";
    /// <summary>
    /// Who last wrote the row. Wyczysc stamps seeded rows with "INSTALACJA", and Usun sets it from
    /// upr.Login just before it deletes.
    /// </summary>
    public string oper = "";
    /// <summary>
    /// This fallback is parsed from text each time an object is created. Its first two parts are
    /// equal, so day-first and month-first cultures give the same result. DataRow2MDTParGlob keeps
    /// it when DataCzas cannot be parsed.
    /// </summary>
    public DateTime dataCzas = Convert.ToDateTime("1-1-1753");

    /// <summary>
    /// Copies each argument into the field of the same name, with no checks at all. The string
    /// arguments must not be null, because Dopisz and Modyfikuj read the Length of every string
    /// field when they bind parameters.
    /// </summary>
    public MDTParGlob(string syParam, char typ, string naParam, string syGrupy, string naGrupy, string tekstParam, string dodOpisParam, string status, bool aktywna, string oper, DateTime dataCzas)
    {
      this.syParam = syParam;
      this.typ = typ;
      this.naParam = naParam;
      this.syGrupy = syGrupy;
      this.naGrupy = naGrupy;
      this.tekstParam = tekstParam;
      this.dodOpisParam = dodOpisParam;
      this.status = status;
      this.aktywna = aktywna;
      this.oper = oper;
      this.dataCzas = dataCzas;
    }

    /// <summary>
    /// Leaves every field at its default: empty strings, typ '\0', aktywna false and the fallback
    /// dataCzas. DataRow2MDTParGlob builds on this and then overwrites the fields column by column.
    /// </summary>
    public MDTParGlob()
     
    {
    }

    /// <summary>
    /// One handle shared by the whole class. Every query method dereferences it, so until SetBaza
    /// has been called any of them throws NullReferenceException.
    /// </summary>
    static DostepBd baza;

    /// <summary>
    /// Read only by Usun, which takes the login of the user doing the delete from it.
    /// </summary>
    static Uprawnienia upr;

    /// <summary>
    /// Replaces the shared handle for every later call from every instance. It does not open or
    /// check a connection.
    /// </summary>
    public static void SetBaza(DostepBd baza1)
    {
      baza = baza1;
    }

    public static void SetUprawnienia(Uprawnienia upr1)
    {
      upr = upr1;
    }

    /// <summary>
    /// Runs a parameterized select and binds the key as AnsiString sized to its own length; for
    /// example "10TermPlatDec" is bound with size 13. Only the first returned row is mapped, and
    /// the result is null when nothing matches. A null syParam throws before the query runs.
    /// </summary>
    public static MDTParGlob DajObiekt(string syParam)
    {
      DataTable dt = baza.PolDajDT_DA("select syParam, typ, naParam, syGrupy, naGrupy, tekstParam, dodOpisParam, status, aktywna, oper, dataCzas from MDTParGlob where SyParam=@0", syParam, DbType.AnsiString, syParam.Length);
      MDTParGlob xr = null;
      if (dt.Rows.Count > 0)
      {
        xr = DataRow2MDTParGlob(dt.Rows[0]);
      }
      return xr;
    }

    /// <summary>
    /// Counts the rows with the key and returns true for any count above zero. Wyczysc calls this
    /// before each insert so that running it again does not add a second row with the same key.
    /// </summary>
    public static bool CzyIstnieje(string syParam)
    {
      return baza.PolDajInt("select count(*) from MDTParGlob where SyParam=@0", syParam, DbType.AnsiString, syParam.Length) > 0;
    }

    /// <summary>
    /// Inserts all eleven fields in a single statement. Each bound value is followed by its DbType
    /// and size: strings are sized by their own Length, typ is fixed-length 1, aktywna is Boolean 1
    /// and dataCzas is DateTime 4. The return value is always true once PolBezW returns. No
    /// transaction is opened here, so the insert joins whatever transaction the shared handle
    /// already has.
    /// </summary>
    public bool Dopisz()
    {
      baza.PolBezW("insert into MDTParGlob(SyParam, Typ, NaParam, SyGrupy, NaGrupy, TekstParam, DodOpisParam, Status, Aktywna, Oper, DataCzas) values (@0, @1, @2, @3, @4, @5, @6, @7, @8, @9, @10)", syParam, DbType.AnsiString, syParam.Length, typ, DbType.StringFixedLength, 1, naParam, DbType.AnsiString, naParam.Length, syGrupy, DbType.AnsiString, syGrupy.Length, naGrupy, DbType.AnsiString, naGrupy.Length, tekstParam, DbType.AnsiString, tekstParam.Length, dodOpisParam, DbType.AnsiString, dodOpisParam.Length, status, DbType.AnsiString, status.Length, aktywna, DbType.Boolean, 1, oper, DbType.AnsiString, oper.Length, dataCzas, DbType.DateTime, 4);
      return true;
    }

    /// <summary>
    /// Overwrites every column of the row whose SyParam equals the current syParam. Setting SyParam
    /// to that same value means this method can never rename a key: changing the syParam field
    /// points the update at a different row instead. When no row has the key, the WHERE clause
    /// matches nothing.
    /// </summary>
    public bool Modyfikuj()
    {
      baza.PolBezW("update MDTParGlob set SyParam=@0, Typ=@1, NaParam=@2, SyGrupy=@3, NaGrupy=@4, TekstParam=@5, DodOpisParam=@6, Status=@7, Aktywna=@8, Oper=@9, DataCzas=@10 where SyParam=@11", syParam, DbType.AnsiString, syParam.Length, typ, DbType.StringFixedLength, 1, naParam, DbType.AnsiString, naParam.Length, syGrupy, DbType.AnsiString, syGrupy.Length, naGrupy, DbType.AnsiString, naGrupy.Length, tekstParam, DbType.AnsiString, tekstParam.Length, dodOpisParam, DbType.AnsiString, dodOpisParam.Length, status, DbType.AnsiString, status.Length, aktywna, DbType.Boolean, 1, oper, DbType.AnsiString, oper.Length, dataCzas, DbType.DateTime, 4, syParam, DbType.AnsiString, syParam.Length);
      return true;
    }

    /// <summary>
    /// Removes the row with this object's key. First it records who deleted it and when, by
    /// updating the row through Modyfikuj, and then it deletes the row. Both statements run on one
    /// connection inside a transaction, so they succeed or fail together. Callers must have called
    /// SetUprawnienia beforehand.
    /// </summary>
    public bool Usun()
    {
      baza.OtworzPolaczenie();
      // True only when this call started the transaction. If an outer transaction is already open,
      // the commit, rollback and closing of the connection are left to whoever opened it.
      bool aaUruchomionaLocalnaTransakcja = baza.OtworzTransakcje();
      // The stamp is taken from the current user and the current time, not from what the object
      // held. Wyczysc relies on this when it builds a fresh object only to delete an existing key.
      oper = upr.Login;
      dataCzas = DateTime.Now;
      try
      {
        // Writes every field of this object over the stored row before the delete, so the last
        // state of the row before removal carries the stamp set above.
        Modyfikuj();
        baza.PolBezW("delete from MDTParGlob where SyParam=@0 ", syParam, DbType.AnsiString, syParam.Length);
        // Commits and closes only a transaction this call opened. A transaction opened by an
        // enclosing call stays open here.
        if (aaUruchomionaLocalnaTransakcja)
        {
          baza.ZamknijTransakcje(true);
          baza.ZamknijPolaczenie();
        }
      }
      catch (Exception ex)
      {
        // On any failure, a transaction started here is rolled back, which also undoes the
        // stamping update. The exception is then thrown again, so callers still see that the
        // delete failed.
        if (aaUruchomionaLocalnaTransakcja)
        {
          baza.ZamknijTransakcje(false);
          baza.ZamknijPolaczenie();
        }
        throw ex;
      }
      return true;
    }

    /// <summary>
    /// Builds an object from a DataRow, reading each column inside its own try/catch. A missing
    /// column or a bad value leaves only that field at its default and does not stop the rest from
    /// loading. Column lookup in a DataRow ignores case when names do not clash, which lets
    /// "SyParam" find the column that the selects name "syParam". The outer catch returns null if
    /// even construction fails.
    /// </summary>
    public static MDTParGlob DataRow2MDTParGlob(DataRow dr)
    {
      try {
        MDTParGlob x = new MDTParGlob();
        try { x.syParam = dr["SyParam"].ToString(); }
        catch { }
        // An empty Typ text makes the [0] index throw. The exception is swallowed, so typ stays
        // '\0'.
        try { x.typ = dr["Typ"].ToString()[0]; }
        catch { }
        try { x.naParam = dr["NaParam"].ToString(); }
        catch { }
        try { x.syGrupy = dr["SyGrupy"].ToString(); }
        catch { }
        try { x.naGrupy = dr["NaGrupy"].ToString(); }
        catch { }
        try { x.tekstParam = dr["TekstParam"].ToString(); }
        catch { }
        try { x.dodOpisParam = dr["DodOpisParam"].ToString(); }
        catch { }
        try { x.status = dr["Status"].ToString(); }
        catch { }
        // A Boolean column gives "True" or "False" as text, which bool.Parse accepts. DBNull gives
        // "", which fails to parse and leaves aktywna false.
        try { x.aktywna = bool.Parse(dr["Aktywna"].ToString()); }
        catch { }
        try { x.oper = dr["Oper"].ToString(); }
        catch { }
        // Goes through text, so DateTime.Parse uses the current culture. It round-trips when the
        // same culture produced the ToString output.
        try { x.dataCzas = DateTime.Parse(dr["DataCzas"].ToString()); } catch { }
        return x;
      } 
      catch { return null; }
    }

    /// <summary>
    /// Returns the index of the first row whose SyParam text equals x.syParam exactly (an ordinal,
    /// case-sensitive comparison), or -1. With rows "A", "B", "C" and a key of "B", the loop stops
    /// at i = 1 and returns 1. With a key of "D", i reaches 3, which equals Rows.Count, so it
    /// returns -1. A null x also gives -1. A null table is not caught.
    /// </summary>
    public static int SzukajPozWDT(MDTParGlob x, DataTable dt)
    {
      if (x != null)
      {
        int i = 0;
        while ((i < dt.Rows.Count) && (dt.Rows[i]["SyParam"].ToString() != x.syParam.ToString()))
          i++;
        if (i != dt.Rows.Count)
          return i;
        else
          return -1;
      }
      else
        return -1;
    }

    /// <summary>
    /// Scans the rows in order and maps the first one whose named column, as text, equals
    /// wartKolumny. The result is null for an empty table, for no match, or for any exception, such
    /// as an unknown column name or a null table, because the try covers the whole search.
    /// </summary>
    public static MDTParGlob SzukajPozWDTPoKolumnie(string nazwaKolumny, string wartKolumny, DataTable dt)
    {
      try
      {
        int i = 0;
        while ((i < dt.Rows.Count) && (dt.Rows[i][nazwaKolumny].ToString() != wartKolumny))
          i++;
        if (i == dt.Rows.Count)
          return null;
        else
          return DataRow2MDTParGlob(dt.Rows[i]);
      }
      catch { return null; }
    }

    #region IKlasaDziedzinowa Members
    /// <summary>
    /// Returns null for every key, so looking up an object through this interface never yields one.
    /// </summary>
    public IKlasaDziedzinowa I_PobierzObiekt(string klucz)
    {
      return null;
    }

    /// <summary>
    /// Returns false for every key.
    /// </summary>
    public bool I_SprawdzPoprawnosc(string klucz)
    {
      return false ;
    }

    /// <summary>
    /// Returns an empty description for every key.
    /// </summary>
    public string I_PobierzOpis(string klucz)
    {
      return "";
    }

    /// <summary>
    /// Returns an empty key regardless of the object's syParam.
    /// </summary>
    public string I_DajKlucz()
    {
      return "";
    }

    #endregion

    #region IParametr Members

    /// <summary>
    /// Ignores okresO and looks the row up by key through DajObiekt. It returns null when the key
    /// is missing.
    /// </summary>
    public IParametr DajParametr(int okresO, string parametr)
    {
      return DajObiekt(parametr);
    }

    /// <summary>
    /// Returns the raw text value, with no conversion based on typ.
    /// </summary>
    public string DajWartosc()
    {
      return tekstParam;
    }

    /// <summary>
    /// Loads every row, sorted by group and then by key, into the DataSet table named "MDTParGlob".
    /// SyParam is then made that table's primary key, so callers can use Rows.Find by key. If the
    /// table holds duplicate keys, setting PrimaryKey throws.
    /// </summary>
    public static DataSet DajWszystko(DataSet ds)
    {
      baza.PolDajDS_DA("select syParam, typ, naParam, syGrupy, naGrupy, tekstParam, dodOpisParam, status, aktywna, oper, dataCzas from MDTParGlob order by SyGrupy, SyParam", "MDTParGlob", ds);
      ds.Tables["MDTParGlob"].PrimaryKey = new DataColumn[] { ds.Tables["MDTParGlob"].Columns["SyParam"] };
      return ds;
    }

    /// <summary>
    /// Loads only the rows of one group, with no ORDER BY, and sets the same primary key as
    /// DajWszystko. The group is bound as DbType.String, while the other queries bind their keys as
    /// AnsiString. A null syGrupy throws at Length.
    /// </summary>
    public static DataSet DajWszystkoSyGrupy(DataSet ds, string syGrupy)
    {
      baza.PolDajDS_DA("select syParam, typ, naParam, syGrupy, naGrupy, tekstParam, dodOpisParam, status, aktywna, oper, dataCzas from MDTParGlob where SyGrupy=@0", "MDTParGlob", ds, syGrupy, DbType.String, syGrupy.Length);
      ds.Tables["MDTParGlob"].PrimaryKey = new DataColumn[] { ds.Tables["MDTParGlob"].Columns["SyParam"] };
      return ds;
    }

    /// <summary>
    /// Reads TekstParam for one key. The tabs and line breaks in the query text are layout only,
    /// since SQL treats them as spaces. What comes back for a missing key is decided by PolDajStr.
    /// </summary>
    public static string DajWartoscParametru(string syParam)
    {
      string zap = "SELECT\tTekstParam\r\n" +
                     "FROM\tMDTParGlob\r\n" +
                     "WHERE\tSyParam = @0";
      return baza.PolDajStr(zap, syParam, System.Data.DbType.AnsiString, syParam.Length);
    }

    /// <summary>
    /// Starts from wartoscDomyslna and replaces it only when a row is read. Every exception inside
    /// is swallowed, so a missing key, a NULL TekstParam (GetString throws on DBNull), a null
    /// syParam or a database error all return the default. For example, a key with no row makes
    /// Read return false, and the caller gets its own default back.
    /// </summary>
    public static string DajWartoscParametru(string syParam, string wartoscDomyslna)
    {
      string zap = "SELECT\tTekstParam\r\n" +
                     "FROM\tMDTParGlob\r\n" +
                     "WHERE\tSyParam = @0";
      string wart = wartoscDomyslna;
      try
      {
        // The using block disposes the reader even when GetString throws. The catch outside then
        // returns the default.
        using (IDataReader dr = baza.PolDajDataReader(zap, syParam, System.Data.DbType.AnsiString, syParam.Length))
        {
          if (dr.Read())
          {
            wart = dr.GetString(0);
          }
        }
      }
      catch { }
      return wart;
    }

    /// <summary>
    /// Same query shape as DajWartoscParametru but reads NaParam, the display name of the setting.
    /// </summary>
    public static string DajNazweParametru(string syParam)
    {
      string zap = "SELECT\tNaParam\r\n" +
                     "FROM\tMDTParGlob\r\n" +
                     "WHERE\tSyParam = @0";
      return baza.PolDajStr(zap, syParam, System.Data.DbType.AnsiString, syParam.Length);
    }



    /// <summary>
    /// Returns one KodOpis per row of the group, with the key in Kod and the name in Opis. The
    /// array is empty when the group has no rows. There is no catch here, so a NULL SyParam or
    /// NaParam makes GetString throw to the caller. The reader is disposed either way.
    /// </summary>
    public static KodOpis[] DajParametrySkrotGrupa(string syGrupy)
    {
      string zap = "SELECT\tSyParam, NaParam\r\n" +
                     "FROM\tMDTParGlob\r\n" +
                     "WHERE\tSyGrupy = @0";
      List<Infra.Typy.KodOpis> lst = new List<KodOpis>();
      using (IDataReader dr = baza.PolDajDataReader(zap, syGrupy, System.Data.DbType.AnsiString, syGrupy.Length))
      {
        while (dr.Read())
        {
          KodOpis ko = new KodOpis();
          ko.Kod = dr.GetString(0);
          ko.Opis = dr.GetString(1);
          lst.Add(ko);
        }
      }
      return lst.ToArray();
    }
    #endregion

    /// <summary>
    /// Brings the table up to the expected set of settings, one statement per key. Missing keys are
    /// inserted with defaults and stamped "INSTALACJA", a few keys are deleted, and the keys ending
    /// in "_" that already exist are moved into their groups. Each step stands alone and no
    /// transaction wraps the method, so steps that already ran stay in the table. Because the
    /// single empty catch covers the whole body, the first failing step silently skips every step
    /// after it.
    /// </summary>
    static public void Wyczysc()
    {
      try {
        // Each insert follows the same pattern: if CzyIstnieje is false, build the row and call
        // Dopisz. An existing row keeps its value, so running the method again never overwrites
        // settings that users have changed.
        if (!CzyIstnieje("100KosztUpom")) { MDTParGlob xr = new MDTParGlob("100KosztUpom", 'N', "Koszt upomnienia", "100KosztyDod", "Koszty dodatkowe", "3,20", "Koszt wysłania jednego upomnienia", "", true, "INSTALACJA", DateTime.Now); xr.Dopisz(); }
        if (!CzyIstnieje("10TermPlatDec")) { MDTParGlob xr = new MDTParGlob("10TermPlatDec", 'N', "Termin płatności decyzji", "10TermPlat", "Terminy płatności", "14", "Wartość w dniach", "", true, "INSTALACJA", DateTime.Now); xr.Dopisz(); }
        if (!CzyIstnieje("10TytAktNor")) { MDTParGlob xr = new MDTParGlob("10TytAktNor", 'T', "Akt normatywny", "300Tyt", "Tytuł wykonawczy", "Art. 92 a ust. 1 ustawy z dn. 6 września 2001r. o transporcie drogowym (Dz.U. 2013r., poz. 1414)","", "", true, "INSTALACJA", DateTime.Now); xr.Dopisz(); }
        if (!CzyIstnieje("10Wierz1")) { MDTParGlob xr = new MDTParGlob("10Wierz1", 'T', "Nazwa wierzyciela linia 1", "300Tyt", "Tytuł wykonawczy", "", "", "", true, "INSTALACJA", DateTime.Now); xr.Dopisz(); }
        if (!CzyIstnieje("20Wierz2")) { MDTParGlob xr = new MDTParGlob("20Wierz2", 'T', "Nazwa wierzyciela linia 2", "300Tyt", "Tytuł wykonawczy", "", "", "", true, "INSTALACJA", DateTime.Now); xr.Dopisz(); }
        if (!CzyIstnieje("20TermPlatZagr")) { MDTParGlob xr = new MDTParGlob("20TermPlatZagr", 'N', "Termin płatności dłużników zagranicznych", "10TermPlat", "Terminy płatności", "30", "Wartość w dniach", "", true, "INSTALACJA", DateTime.Now); xr.Dopisz(); }
        if (!CzyIstnieje("20TytRodz")) { MDTParGlob xr = new MDTParGlob("20TytRodz", 'T', "Rodzaj należności", "300Tyt", "Tytuł wykonawczy", "kara pieniężna nałożona decyzją", "", "", true, "INSTALACJA", DateTime.Now); xr.Dopisz(); }
        if (!CzyIstnieje("30TermPlatGITD")) { MDTParGlob xr = new MDTParGlob("30TermPlatGITD", 'N', "Termin płatności po zakończeniu odwołania GITD", "10TermPlat", "Terminy płatności", "44", "Wartość w dniach", "", true, "INSTALACJA", DateTime.Now); xr.Dopisz(); }
        if (!CzyIstnieje("30Tresc")) { MDTParGlob xr = new MDTParGlob("30Tresc", 'T', "Treść upomnienia", "200Upom", "Upomnienie", "Zgodnie z przepisami art. 15 ustawy z dnia 17 czerwca 1966r. o postępowaniu egzekucyjnym w administracji (Dz. U. z 1991 r. NR 36, poz 161 z późn. zm.) przypomina się o obowiązku wpłacenia należności wymienionych na odwrocie", "", "", true, "INSTALACJA", DateTime.Now); xr.Dopisz(); }
        if (!CzyIstnieje("30TytPodst")) { MDTParGlob xr = new MDTParGlob("30TytPodst", 'T', "Podstawa prawna", "300Tyt", "Tytuł wykonawczy", "decyzja nr WITD.DI.0152.VIII", "", "", true, "INSTALACJA", DateTime.Now); xr.Dopisz(); }
        // Here the test is not negated, so the key is removed when present. Usun first writes this
        // freshly built object's fields over the stored row and then deletes it, so only the key
        // matters.
        if (CzyIstnieje("40BankUpom")) { MDTParGlob xr = new MDTParGlob("40BankUpom", 'T', "Akt normatywny", "300Tyt", "Tytuł wykonawczy", "Art. 92 a ust. 1 ustawy z dn. 6 września 2001r. o transporcie drogowym (Dz.U. 2013r., poz. 1414)", "", "", true, "INSTALACJA", DateTime.Now); xr.Usun(); }
        if (!CzyIstnieje("40TermPlatSad")) { MDTParGlob xr = new MDTParGlob("40TermPlatSad", 'N', "Termin płatności po zakończeniu postępowania sądowego", "10TermPlat", "Terminy płatności", "14", "Wartość w dniach", "", true, "INSTALACJA", DateTime.Now); xr.Dopisz(); }
        if (!CzyIstnieje("40TytGITD")) { MDTParGlob xr = new MDTParGlob("40TytGITD", 'T', "GITD", "300Tyt", "Tytuł wykonawczy", "Główny Inspektorat Transportu Drogowego, Al. Jerozolimskie 94, 00-807 Warszawa", "", "", true, "INSTALACJA", DateTime.Now); xr.Dopisz(); }
        if (!CzyIstnieje("50OstrzUp")) { MDTParGlob xr = new MDTParGlob("50OstrzUp", 'T', "Ostrzeżenie", "200Upom", "Upomnienie", "W przypadku niewpłacenia należności we wskazanym terminie, zostanie wszczęte postępowanie egzekucyjne w celu przymusowego sciągnięcia ww. należności w trybie egzekucji administracyjnej, co spowoduje dodatkowe obciążenie kosztami egzekucji", "", "", true, "INSTALACJA", DateTime.Now); xr.Dopisz(); }
        if (!CzyIstnieje("50TermPlatUp")) { MDTParGlob xr = new MDTParGlob("50TermPlatUp", 'N', "Termin płatności upomnienia", "10TermPlat", "Terminy płatności", "14", "Wartość w dniach", "", true, "INSTALACJA", DateTime.Now); xr.Dopisz(); }
        if (!CzyIstnieje("60TermPlatGZ")) { MDTParGlob xr = new MDTParGlob("60TermPlatGZ", 'N', "Termin płatności po zakończeniu odw. GITD ZAGR", "10TermPlat", "Terminy płatności", "38", "Wartość w dniach", "", true, "INSTALACJA", DateTime.Now); xr.Dopisz(); }
        if (!CzyIstnieje("70TermPlatSZ")) { MDTParGlob xr = new MDTParGlob("70TermPlatSZ", 'N', "Termin płatności po zakończeniu post. sądowego ZAGR", "10TermPlat", "Terminy płatności", "7", "Wartość w dniach", "", true, "INSTALACJA", DateTime.Now); xr.Dopisz(); }
        if (CzyIstnieje("900AnalZagr")) { MDTParGlob xr = new MDTParGlob("900AnalZagr", 'T', "Akt normatywny", "300Tyt", "Tytuł wykonawczy", "Art. 92 a ust. 1 ustawy z dn. 6 września 2001r. o transporcie drogowym (Dz.U. 2013r., poz. 1414)", "", "", true, "INSTALACJA", DateTime.Now); xr.Usun(); }
        // Rows stamped with DateTime.Today get midnight as their time, while DateTime.Now rows get
        // the current time. Only the stamp differs.
        if (!CzyIstnieje("60OstrzUpO")) { MDTParGlob xr = new MDTParGlob("60OstrzUpO", 'T', "Ostrzeżenie odsetkowe", "200Upom", "Upomnienie", "W przypadku niewpłacenia należności wraz z odsetkami we wskazanym terminie, zostanie wszczęte postepowanie egzekucyjne w celu ściągnięcia ww. należności w trybie egzekucji administracyjnej, co spowoduje dodatkowe obciążenie kosztami egzekucji.", "", "", true, "INSTALACJA", DateTime.Today); xr.Dopisz(); }
        if (!CzyIstnieje("70InfOdsN")) { MDTParGlob xr = new MDTParGlob("70InfOdsN", 'L', "Odsetki wymagane od 1 gr.", "200Upom", "Upomnienie", "True", "Jeżeli zaznaczone, na upomnieniu drukowana będzie informacja o niestosowaniu niewymagalnej kwoty odsetek, to znaczy odsetki wymagane są od 1 grosza. Jeżeli parametr ten bedzie odznaczony, informacja ta zostanie ukryta.", "", true, "INSTALACJA", DateTime.Today); xr.Dopisz(); }
        if (!CzyIstnieje("10NumWITD")) { MDTParGlob xr = new MDTParGlob("10NumWITD", 'T', "Numer rzymski WITD", "20Ogolne", "Parametry ogólne", "VIII", "", "", true, "INSTALACJA", DateTime.Today); xr.Dopisz(); }
        if (!CzyIstnieje("20NumTel")) { MDTParGlob xr = new MDTParGlob("20NumTel", 'T', "Numer telefonu", "20Ogolne", "Parametry ogólne", "000 0000000", "", "", true, "INSTALACJA", DateTime.Today); xr.Dopisz(); }
        if (!CzyIstnieje("30KontoWN")) { MDTParGlob xr = new MDTParGlob("30KontoWN", 'T', "Konto WN", "20Ogolne", "Parametry ogólne", "22160060055058009", "Konto WN używane przy tworzeniu elektronicznego zestawienia 'Specyfikacja kar nałożonych'", "", true, "INSTALACJA", DateTime.Today); xr.Dopisz(); }
        if (!CzyIstnieje("40KontoMA")) { MDTParGlob xr = new MDTParGlob("40KontoMA", 'T', "Konto MA", "20Ogolne", "Parametry ogólne", "720600600550580", "Konto MA używane przy tworzeniu elektronicznego zestawienia 'Specyfikacja kar nałożonych'", "", true, "INSTALACJA", DateTime.Today); xr.Dopisz(); }
        if (!CzyIstnieje("50Miasto")) { MDTParGlob xr = new MDTParGlob("50Miasto", 'T', "WITD w...", "20Ogolne", "Parametry ogólne", "w Przykładowie", "Miasto Wojewódzkiego Inspektoratu Transportu Drogowego.", "", true, "INSTALACJA", DateTime.Today); xr.Dopisz(); }
        if (!CzyIstnieje("05NumDec")) { MDTParGlob xr = new MDTParGlob("05NumDec", 'L', "Uproszczona numeracja dec", "20Ogolne", "Parametry ogólne", "False", "Jeżeli zaznaczone, wpisując numer decyzji należy pominąć człon stały WITD.DI.o152.NR_RZYSMKI. Człon stały zostanie automatycznie dodany w wydrukach które tego wymagają. Jeżeli odznaczone, należy wpisywać pełny numer decyzji, łącznie z członem stałym. Program nie będzie w żaden sposób uzupełniał wpisanego numeru", "", true, "INSTALACJA", DateTime.Today); xr.Dopisz(); }
        if (!CzyIstnieje("60PoczWym")) { MDTParGlob xr = new MDTParGlob("60PoczWym", 'L', "Wymagaj podania poczty dłużnika", "20Ogolne", "Parametry ogólne", "True", "Jeżeli odznaczone, podczas dodawania dłuznika nie będzie wymagane podanie poczty. Trzeba jednak pamiętać, że poczta wymagana jest do utworzenia tytułu wykonawczego. Przed wystawieniem tytułu wykonawczego, uzupełnij pocztę", "", true, "INSTALACJA", DateTime.Today); xr.Dopisz(); }
        // Copies the current value of 60PoczWym, which the step just before makes sure exists. If
        // DajObiekt still returns null, reading tekstParam throws, and the outer catch ends the
        // rest of the method.
        if (!CzyIstnieje("70PoczWymW")) { MDTParGlob xr0 = DajObiekt("60PoczWym"); MDTParGlob xr = new MDTParGlob("70PoczWymW", 'L', "Wymagaj podania poczty dłużnika - ważenie", "20Ogolne", "Parametry ogólne", xr0.tekstParam, "Jeżeli odznaczone, podczas dodawania dłuznika nie będzie wymagane podanie poczty. Trzeba jednak pamiętać, że poczta wymagana jest do utworzenia tytułu wykonawczego. Przed wystawieniem tytułu wykonawczego, uzupełnij pocztę. Dotyczy osobnego słownika dłużników decyzji z ważenia", "", true, "INSTALACJA", DateTime.Today); xr.Dopisz(); }
        if (!CzyIstnieje("80WspDluz")) { MDTParGlob xr = new MDTParGlob("80WspDluz", 'L', "Wspólny słownik dłużników", "20Ogolne", "Parametry ogólne", "False", "Jeżeli odznaczone, decyzje z ważenia będą wymagały prowadzenia osobnego słownika dłużników. Jeżeli zaznaczone, wszystkie decyzje będą korzystały z jednego, wspólnego słownika dłużników", "", true, "INSTALACJA", DateTime.Today); xr.Dopisz(); }
        if (!CzyIstnieje("90NrGITDZ")) { MDTParGlob xr = new MDTParGlob("90NrGITDZ", 'L', "Numer GITD zawsze aktywny", "20Ogolne", "Parametry ogólne", "False", "Jeżeli odznaczone, numer decyzji GITD będzie dostępny do edycji tylko w przypadku, gdy GITD uchyla decyzję WITD i nakłada własną. Gdy zaznaczone, numer decyzji GITD będzie zawsze dostępny do edycji.", "", true, "INSTALACJA", DateTime.Today); xr.Dopisz(); }
        if (!CzyIstnieje("100KontoWaz")) { MDTParGlob xr = new MDTParGlob("100KontoWaz", 'T', "Numer konta dla decyzji z ważenia", "20Ogolne", "Parametry ogólne", "", "Numer konta dla decyzji z ważenia.", "", true, "INSTALACJA", DateTime.Today); xr.Dopisz(); }
        if (!CzyIstnieje("110UchTer")) { MDTParGlob xr = new MDTParGlob("110UchTer", 'L', "Uchybienie terminu jako niebyłe", "20Ogolne", "Parametry ogólne", "", "Jeżeli zaznaczone, przy uchybieniu terminu odwołania wracaj do pierwotnego terminu płatności. Jeżeli odznaczone, wylicaj nowy termin płatności zgodnie z parametrami", "", true, "INSTALACJA", DateTime.Today); xr.Dopisz(); }
        if (!CzyIstnieje("120RatyProp")) { MDTParGlob xr = new MDTParGlob("120RatyProp", 'L', "Rozliczaj raty proporcjonalnie", "20Ogolne", "Parametry ogólne", "True", "Jeżeli zaznaczone, Wpłaty rat będą rozliczane proporcjonalnie na odsetki i należność główną. Jeżeli odznaczone, w pierwszej kolejności będą rozliczane odsetki, dopiero potem należność główna", "", true, "INSTALACJA", DateTime.Today); xr.Dopisz(); }
        // When 130RatyProp still exists, its value is carried into the new 130PrzedRatami row
        // before insert. Example: a stored "False" under 130RatyProp replaces the default "True".
        // The next step then deletes 130RatyProp, so this copy can only happen on the first run
        // that lacks 130PrzedRatami.
        if (!CzyIstnieje("130PrzedRatami")) { MDTParGlob xr = new MDTParGlob("130PrzedRatami", 'L', "Wyliczaj odsetki przed ratami", "20Ogolne", "Parametry ogólne", "True", "Jeżeli zaznaczone, W przypadku przerwy między terminem płatności decyzji i terminem rozstrzygnięcia wniosku o raty, wpłata w pierwszej kolejności zostanie zaliczona na poczte odsetek za ten okres", "", true, "INSTALACJA", DateTime.Today); if (CzyIstnieje("130RatyProp")) { MDTParGlob xr0 = DajObiekt("130RatyProp"); xr.tekstParam = xr0.tekstParam; } xr.Dopisz(); }
        // Runs after the copy above, so the value has already been taken by the time this row is
        // removed.
        if (CzyIstnieje("130RatyProp")) { DajObiekt("130RatyProp").Usun(); }
        if (!CzyIstnieje("130ProgOds")) { MDTParGlob xr = new MDTParGlob("130ProgOds", 'L', "Uwzględniaj próg odsetek", "20Ogolne", "Parametry ogólne", "False", "Jeżeli zaznaczone, uwzględniany będzie próg poniżej którego odsetki nie będą pobierane. Jeżeli odznaczone, odsetki będą pobierane od pierwszego grosza", "", true, "INSTALACJA", DateTime.Today); xr.Dopisz(); }
        if (!CzyIstnieje("150ForNum")) { MDTParGlob xr = new MDTParGlob("150ForNum", 'L', "Uwzględniaj rok w num. porz", "20Ogolne", "Parametry ogólne", "False", "Jeżeli zaznaczone, numer porządkowy będzie kończył się rokiem (00012019, 00022019, 00032019). Jeżeli nie, numer będzie kolejnym numerem naturalnym (1, 2, 3)", "", true, "INSTALACJA", DateTime.Today); xr.Dopisz(); }
        if (!CzyIstnieje("160PropOds")) { MDTParGlob xr = new MDTParGlob("160PropOds", 'L', "Wydr. ods. proporcjonalnie", "20Ogolne", "Parametry ogólne", "True", "Jeżeli zaznaczone, Na wydrukach odsetek naliczonych w okresie odsetki będą rozkładane proporcjonalnie na cały okres zaległości. Odznacz, by zaliczać całe zapłacone odsetki na poczet wcześniej naliczonych, nie proporcjonalnie na cały okres zaległości", "", true, "INSTALACJA", DateTime.Today); xr.Dopisz(); }
        if (!CzyIstnieje("200PodwPotw")) { MDTParGlob xr = new MDTParGlob("200PodwPotw", 'L', "Podwójne pyt. o usunięcie dec", "20Ogolne", "Parametry ogólne", "False", "Jeżeli zaznaczone, przed usunięciem decyzji podwójnie zapyta o potwierdzenie operacji", "", true, "INSTALACJA", DateTime.Today); xr.Dopisz(); }
        if (!CzyIstnieje("900COVID19")) { MDTParGlob xr = new MDTParGlob("900COVID19", 'L', "Ulgi COVID-19", "20Ogolne", "Parametry ogólne", "False", "Przesunięcie terminu płatności i nienaliczanie odsetek w okresie pandemii COVID-19", "", true, "INSTALACJA", DateTime.Today); xr.Dopisz(); }
        // These five rows start from the current values of the matching keys without a suffix,
        // which the earlier steps in this method make sure exist. A missing source row makes
        // DajObiekt return null, and the resulting exception stops the method.
        if (!CzyIstnieje("10TermPlatDecW")) { MDTParGlob xr = new MDTParGlob("10TermPlatDecW", 'N', "Termin płatności decyzji", "10TermPlatWA", "Terminy płatności - ważenie", DajObiekt("10TermPlatDec").tekstParam, "Wartość w dniach", "", true, "INSTALACJA", DateTime.Now); xr.Dopisz(); }
        if (!CzyIstnieje("20TermPlatZagrW")) { MDTParGlob xr = new MDTParGlob("20TermPlatZagrW", 'N', "Termin płatności dłużników zagranicznych", "10TermPlatWA", "Terminy płatności - ważenie", DajObiekt("20TermPlatZagr").tekstParam, "Wartość w dniach", "", true, "INSTALACJA", DateTime.Now); xr.Dopisz(); }
        if (!CzyIstnieje("30TermPlatGITDW")) { MDTParGlob xr = new MDTParGlob("30TermPlatGITDW", 'N', "Termin płatności po zakończeniu odwołania GITD", "10TermPlatWA", "Terminy płatności - ważenie", DajObiekt("30TermPlatGITD").tekstParam, "Wartość w dniach", "", true, "INSTALACJA", DateTime.Now); xr.Dopisz(); }
        if (!CzyIstnieje("40TermPlatSadW")) { MDTParGlob xr = new MDTParGlob("40TermPlatSadW", 'N', "Termin płatności po zakończeniu postępowania sądowego", "10TermPlatWA", "Terminy płatności - ważenie", DajObiekt("40TermPlatSad").tekstParam, "Wartość w dniach", "", true, "INSTALACJA", DateTime.Now); xr.Dopisz(); }
        if (!CzyIstnieje("50TermPlatUpW")) { MDTParGlob xr = new MDTParGlob("50TermPlatUpW", 'N', "Termin płatności upomnienia", "10TermPlatWA", "Terminy płatności - ważenie", DajObiekt("50TermPlatUp").tekstParam, "Wartość w dniach", "", true, "INSTALACJA", DateTime.Now); xr.Dopisz(); }
        // Unlike the five steps before, these two start from fixed values rather than copies.
        if (!CzyIstnieje("60TermPlatGZW")) { MDTParGlob xr = new MDTParGlob("60TermPlatGZW", 'N', "Termin płatności po zakończeniu odw. GITD ZAGR", "10TermPlatWA", "Terminy płatności - ważenie", "38", "Wartość w dniach", "", true, "INSTALACJA", DateTime.Now); xr.Dopisz(); }
        if (!CzyIstnieje("70TermPlatSZW")) { MDTParGlob xr = new MDTParGlob("70TermPlatSZW", 'N', "Termin płatności po zakończeniu post. sądowego ZAGR", "10TermPlatWA", "Terminy płatności - ważenie", "7", "Wartość w dniach", "", true, "INSTALACJA", DateTime.Now); xr.Dopisz(); }
        if (!CzyIstnieje("160PropOds_")) { MDTParGlob xr = new MDTParGlob("160PropOds_", 'L', "Wydr. ods. proporcjonalnie", "20OgolneW", "Parametry ogólne WITD", "True", "Jeżeli zaznaczone, Na wydrukach odsetek naliczonych w okresie odsetki będą rozkładane proporcjonalnie na cały okres zaległości. Odznacz, by zaliczać całe zapłacone odsetki na poczet wcześniej naliczonych, nie proporcjonalnie na cały okres zaległości", "", true, "INSTALACJA", DateTime.Today); xr.Dopisz(); }
        if (!CzyIstnieje("60TermPlatGZ_")) { MDTParGlob xr = new MDTParGlob("60TermPlatGZ_", 'N', "Termin płatności po zakończeniu odw. GITD ZAGR", "10TermPlatW", "Terminy płatności WITD", "38", "Wartość w dniach", "", true, "INSTALACJA", DateTime.Now); xr.Dopisz(); }
        if (!CzyIstnieje("70TermPlatSZ_")) { MDTParGlob xr = new MDTParGlob("70TermPlatSZ_", 'N', "Termin płatności po zakończeniu post. sądowego ZAGR", "10TermPlatW", "Terminy płatności WITD", "7", "Wartość w dniach", "", true, "INSTALACJA", DateTime.Now); xr.Dopisz(); }
        // From here on, most keys ending in "_" also have an else branch. An existing row keeps
        // its value and operator, but its group key and group name are rewritten, and Modyfikuj
        // saves them. Example: a stored row under another group with value "21" stays "21" and is
        // moved to "10TermPlatW".
        if (!CzyIstnieje("10TermPlatDec_")) { MDTParGlob xr = new MDTParGlob("10TermPlatDec_", 'N', "Termin płatności decyzji", "10TermPlatW", "Terminy płatności WITD", "14", "Wartość w dniach", "", true, "INSTALACJA", DateTime.Now); xr.Dopisz(); } else { MDTParGlob xr = DajObiekt("10TermPlatDec_"); xr.syGrupy = "10TermPlatW"; xr.naGrupy = "Terminy płatności WITD"; xr.Modyfikuj();  }
        if (!CzyIstnieje("20TermPlatZagr_")) { MDTParGlob xr = new MDTParGlob("20TermPlatZagr_", 'N', "Termin płatności dłużników zagranicznych", "10TermPlatW", "Terminy płatności WITD", "30", "Wartość w dniach", "", true, "INSTALACJA", DateTime.Now); xr.Dopisz(); } else { MDTParGlob xr = DajObiekt("20TermPlatZagr_"); xr.syGrupy = "10TermPlatW"; xr.naGrupy = "Terminy płatności WITD"; xr.Modyfikuj();  }
        if (!CzyIstnieje("30TermPlatGITD_")) { MDTParGlob xr = new MDTParGlob("30TermPlatGITD_", 'N', "Termin płatności po zakończeniu odwołania GITD", "10TermPlatW", "Terminy płatności WITD", "44", "Wartość w dniach", "", true, "INSTALACJA", DateTime.Now); xr.Dopisz(); } else { MDTParGlob xr = DajObiekt("30TermPlatGITD_"); xr.syGrupy = "10TermPlatW"; xr.naGrupy = "Terminy płatności WITD"; xr.Modyfikuj();  }
        if (!CzyIstnieje("40TermPlatSad_")) { MDTParGlob xr = new MDTParGlob("40TermPlatSad_", 'N', "Termin płatności po zakończeniu postępowania sądowego", "10TermPlatW", "Terminy płatności WITD", "14", "Wartość w dniach", "", true, "INSTALACJA", DateTime.Now); xr.Dopisz(); } else { MDTParGlob xr = DajObiekt("40TermPlatSad_"); xr.syGrupy = "10TermPlatW"; xr.naGrupy = "Terminy płatności WITD"; xr.Modyfikuj();  }
        if (!CzyIstnieje("10NumWITD_")) { MDTParGlob xr = new MDTParGlob("10NumWITD_", 'T', "Numer rzymski WITD", "20OgolneW", "Parametry ogólne WITD", "VIII", "", "", true, "INSTALACJA", DateTime.Today); xr.Dopisz(); } else { MDTParGlob xr = DajObiekt("10NumWITD_"); xr.syGrupy = "20OgolneW"; xr.naGrupy = "Parametry ogólne WITD"; xr.Modyfikuj();  }
        if (!CzyIstnieje("20NumTel_")) { MDTParGlob xr = new MDTParGlob("20NumTel_", 'T', "Numer telefonu WITD", "20OgolneW", "Parametry ogólne WITD", "000 0000000", "", "", true, "INSTALACJA", DateTime.Today); xr.Dopisz(); } else { MDTParGlob xr = DajObiekt("20NumTel_"); xr.syGrupy = "20OgolneW"; xr.naGrupy = "Parametry ogólne WITD"; xr.Modyfikuj();  }
        if (!CzyIstnieje("30KontoWN_")) { MDTParGlob xr = new MDTParGlob("30KontoWN_", 'T', "Konto WN", "20OgolneW", "Parametry ogólne WITD", "22160060055058009", "Konto WN używane przy tworzeniu elektronicznego zestawienia 'Specyfikacja kar nałożonych'", "", true, "INSTALACJA", DateTime.Today); xr.Dopisz(); } else { MDTParGlob xr = DajObiekt("30KontoWN_"); xr.syGrupy = "20OgolneW"; xr.naGrupy = "Parametry ogólne WITD"; xr.Modyfikuj();  }
        if (!CzyIstnieje("40KontoMA_")) { MDTParGlob xr = new MDTParGlob("40KontoMA_", 'T', "Konto MA", "20OgolneW", "Parametry ogólne WITD", "720600600550580", "Konto MA używane przy tworzeniu elektronicznego zestawienia 'Specyfikacja kar nałożonych'", "", true, "INSTALACJA", DateTime.Today); xr.Dopisz(); } else { MDTParGlob xr = DajObiekt("40KontoMA_"); xr.syGrupy = "20OgolneW"; xr.naGrupy = "Parametry ogólne WITD"; xr.Modyfikuj();  }
        if (!CzyIstnieje("50Miasto_")) { MDTParGlob xr = new MDTParGlob("50Miasto_", 'T', "WITD w...", "20OgolneW", "Parametry ogólne WITD", "w Przykładowie", "Miasto Wojewódzkiego Inspektoratu Transportu Drogowego.", "", true, "INSTALACJA", DateTime.Today); xr.Dopisz(); } else { MDTParGlob xr = DajObiekt("50Miasto_"); xr.syGrupy = "20OgolneW"; xr.naGrupy = "Parametry ogólne WITD"; xr.Modyfikuj();  }
        if (!CzyIstnieje("05NumDec_")) { MDTParGlob xr = new MDTParGlob("05NumDec_", 'L', "Uproszczona numeracja dec", "20OgolneW", "Parametry ogólne WITD", "False", "Jeżeli zaznaczone, wpisując numer decyzji należy pominąć człon stały WITD.DI.o152.NR_RZYSMKI. Człon stały zostanie automatycznie dodany w wydrukach które tego wymagają. Jeżeli odznaczone, należy wpisywać pełny numer decyzji, łącznie z członem stałym. Program nie będzie w żaden sposób uzupełniał wpisanego numeru", "", true, "INSTALACJA", DateTime.Today); xr.Dopisz(); } else { MDTParGlob xr = DajObiekt("05NumDec_"); xr.syGrupy = "20OgolneW"; xr.naGrupy = "Parametry ogólne WITD"; xr.Modyfikuj();  }
        if (!CzyIstnieje("60PoczWym_")) { MDTParGlob xr = new MDTParGlob("60PoczWym_", 'L', "Wymagaj podania poczty dłużnika", "20OgolneW", "Parametry ogólne WITD", "True", "Jeżeli odznaczone, podczas dodawania dłuznika nie będzie wymagane podanie poczty. Trzeba jednak pamiętać, że poczta wymagana jest do utworzenia tytułu wykonawczego. Przed wystawieniem tytułu wykonawczego, uzupełnij pocztę", "", true, "INSTALACJA", DateTime.Today); xr.Dopisz(); } else { MDTParGlob xr = DajObiekt("60PoczWym_"); xr.syGrupy = "20OgolneW"; xr.naGrupy = "Parametry ogólne WITD"; xr.Modyfikuj(); }
        if (!CzyIstnieje("80WspDluz_")) { MDTParGlob xr = new MDTParGlob("80WspDluz_", 'L', "Wspólny słownik dłużników", "20OgolneW", "Parametry ogólne WITD", "False", "Jeżeli odznaczone, decyzje WITD będą wymagały prowadzenia osobnego słownika dłużników. Jeżeli zaznaczone, wszystkie decyzje będą korzystały z jednego, wspólnego słownika dłużników", "", true, "INSTALACJA", DateTime.Today); xr.Dopisz(); } else { MDTParGlob xr = DajObiekt("80WspDluz_"); xr.syGrupy = "20OgolneW"; xr.naGrupy = "Parametry ogólne WITD"; xr.Modyfikuj();  }
        if (!CzyIstnieje("90NrGITDZ_")) { MDTParGlob xr = new MDTParGlob("90NrGITDZ_", 'L', "Numer GITD zawsze aktywny", "20OgolneW", "Parametry ogólne WITD", "False", "Jeżeli odznaczone, numer decyzji GITD będzie dostępny do edycji tylko w przypadku, gdy GITD uchyla decyzję WITD i nakłada własną. Gdy zaznaczone, numer decyzji GITD będzie zawsze dostępny do edycji.", "", true, "INSTALACJA", DateTime.Today); xr.Dopisz(); } else { MDTParGlob xr = DajObiekt("90NrGITDZ_"); xr.syGrupy = "20OgolneW"; xr.naGrupy = "Parametry ogólne WITD"; xr.Modyfikuj();  }
        if (!CzyIstnieje("100ProgFK_")) { MDTParGlob xr = new MDTParGlob("100ProgFK_", 'T', "Program FK", "20OgolneW", "Parametry ogólne WITD", "INNY", "Jeżeli INFRA zostanie użyty słownik kontrahentów systemu INFRA ERP. Inna wartość spowoduje używanie słownika dłużników WITD", "", true, "INSTALACJA", DateTime.Today); xr.Dopisz(); } else { MDTParGlob xr = DajObiekt("100ProgFK_"); xr.syGrupy = "20OgolneW"; xr.naGrupy = "Parametry ogólne WITD"; xr.Modyfikuj(); }
        if (!CzyIstnieje("110SySlow_")) { MDTParGlob xr = new MDTParGlob("110SySlow_", 'T', "SySlow INFRA", "20OgolneW", "Parametry ogólne WITD", "K01", "SySlow słownika kontrahentów systemu INFRA", "", true, "INSTALACJA", DateTime.Today); xr.Dopisz(); } else { MDTParGlob xr = DajObiekt("110SySlow_"); xr.syGrupy = "20OgolneW"; xr.naGrupy = "Parametry ogólne WITD"; xr.Modyfikuj();  }
        if (!CzyIstnieje("110Konto_")) { MDTParGlob xr = new MDTParGlob("110Konto_", 'T', "Numer konta dla decyzji WITD", "20OgolneW", "Parametry ogólne WITD", "", "Numer konta dla decyzji WITD.", "", true, "INSTALACJA", DateTime.Today); xr.Dopisz(); } else { MDTParGlob xr = DajObiekt("110Konto_"); xr.syGrupy = "20OgolneW"; xr.naGrupy = "Parametry ogólne WITD"; xr.Modyfikuj();  }
        // Runs after 110Konto_ is ensured just above, and removes the key without the suffix if it
        // exists.
        if (CzyIstnieje("110Konto")) { DajObiekt("110Konto").Usun(); }
        if (!CzyIstnieje("110UchTer_")) { MDTParGlob xr = new MDTParGlob("110UchTer_", 'L', "Uchybienie terminu jako niebyłe", "20OgolneW", "Parametry ogólne WITD", "False", "Jeżeli zaznaczone, przy uchybieniu terminu odwołania wracaj do pierwotnego terminu płatności. Jeżeli odznaczone, wylicaj nowy termin płatności zgodnie z parametrami", "", true, "INSTALACJA", DateTime.Today); xr.Dopisz(); } else { MDTParGlob xr = DajObiekt("110UchTer_"); xr.syGrupy = "20OgolneW"; xr.naGrupy = "Parametry ogólne WITD"; xr.Modyfikuj();  }
        // These steps have no else branch, so an existing row keeps whatever group it already has.
        if (!CzyIstnieje("120RatyProp_")) { MDTParGlob xr = new MDTParGlob("120RatyProp_", 'L', "Rozliczaj raty proporcjonalnie", "20OgolneW", "Parametry ogólne WITD", "True", "Jeżeli zaznaczone, Wpłaty rat będą rozliczane proporcjonalnie na odsetki i należność główną. Jeżeli odznaczone, w pierwszej kolejności będą rozliczane odsetki, dopiero potem należność główna", "", true, "INSTALACJA", DateTime.Today); xr.Dopisz(); }
        if (!CzyIstnieje("130PrzedRatami_")) { MDTParGlob xr = new MDTParGlob("130PrzedRatami_", 'L', "Wyliczaj odsetki przed ratami", "20OgolneW", "Parametry ogólne WITD", "True", "Jeżeli zaznaczone, W przypadku przerwy między terminem płatności decyzji i terminem rozstrzygnięcia wniosku o raty, wpłata w pierwszej kolejności zostanie zaliczona na poczte odsetek za ten okres", "", true, "INSTALACJA", DateTime.Today); xr.Dopisz(); }
        if (!CzyIstnieje("130ProgOds_")) { MDTParGlob xr = new MDTParGlob("130ProgOds_", 'L', "Uwzględniaj próg odsetek", "20OgolneW", "Parametry ogólne WITD", "False", "Jeżeli zaznaczone, uwzględniany będzie próg poniżej którego odsetki nie będą pobierane. Jeżeli odznaczone, odsetki będą pobierane od pierwszego grosza", "", true, "INSTALACJA", DateTime.Today); xr.Dopisz(); } else { MDTParGlob xr = DajObiekt("130ProgOds_"); xr.syGrupy = "20OgolneW"; xr.naGrupy = "Parametry ogólne WITD"; xr.Modyfikuj();  }
        if (!CzyIstnieje("150ForNum_")) { MDTParGlob xr = new MDTParGlob("150ForNum_", 'L', "Uwzględniaj rok w num. porz", "20OgolneW", "Parametry ogólne WITD", "False", "Jeżeli zaznaczone, numer porządkowy będzie kończył się rokiem (00012019, 00022019, 00032019). Jeżeli nie, numer będzie kolejnym numerem naturalnym (1, 2, 3)", "", true, "INSTALACJA", DateTime.Today); xr.Dopisz(); }
        if (!CzyIstnieje("200PodwPotw_")) { MDTParGlob xr = new MDTParGlob("200PodwPotw_", 'L', "Podwójne pyt. o usunięcie dec", "20OgolneW", "Parametry ogólne WITD", "False", "Jeżeli zaznaczone, przed usunięciem decyzji podwójnie zapyta o potwierdzenie operacji", "", true, "INSTALACJA", DateTime.Today); xr.Dopisz(); }
        if (!CzyIstnieje("900COVID19_")) { MDTParGlob xr = new MDTParGlob("900COVID19_", 'L', "Ulgi COVID-19", "20OgolneW", "Parametry ogólne WITD", "False", "Przesunięcie terminu płatności i nienaliczanie odsetek w okresie pandemii COVID-19", "", true, "INSTALACJA", DateTime.Today); xr.Dopisz(); }
        if (!CzyIstnieje("10Wierz1_")) { MDTParGlob xr = new MDTParGlob("10Wierz1_", 'T', "Nazwa wierzyciela linia 1", "200UpomW", "Upomnienie WITD", "", "", "", true, "INSTALACJA", DateTime.Now); xr.Dopisz(); } else { MDTParGlob xr = DajObiekt("10Wierz1_"); xr.syGrupy = "200UpomW"; xr.naGrupy = "Upomnienie WITD"; xr.Modyfikuj();  }
        if (!CzyIstnieje("20Wierz2_")) { MDTParGlob xr = new MDTParGlob("20Wierz2_", 'T', "Nazwa wierzyciela linia 2", "200UpomW", "Upomnienie WITD", "", "", "", true, "INSTALACJA", DateTime.Now); xr.Dopisz(); } else { MDTParGlob xr = DajObiekt("20Wierz2_"); xr.syGrupy = "200UpomW"; xr.naGrupy = "Upomnienie WITD"; xr.Modyfikuj();  }
        if (!CzyIstnieje("30Tresc_")) { MDTParGlob xr = new MDTParGlob("30Tresc_", 'T', "Treść upomnienia", "200UpomW", "Upomnienie WITD", "Zgodnie z przepisami art. 15 ustawy z dnia 17 czerwca 1966r. o postępowaniu egzekucyjnym w administracji (Dz. U. z 1991 r. NR 36, poz 161 z późn. zm.) przypomina się o obowiązku wpłacenia należności wymienionych na odwrocie", "", "", true, "INSTALACJA", DateTime.Now); xr.Dopisz(); } else { MDTParGlob xr = DajObiekt("30Tresc_"); xr.syGrupy = "200UpomW"; xr.naGrupy = "Upomnienie WITD"; xr.Modyfikuj();  }
        if (!CzyIstnieje("50OstrzUp_")) { MDTParGlob xr = new MDTParGlob("50OstrzUp_", 'T', "Ostrzeżenie", "200UpomW", "Upomnienie WITD", "W przypadku niewpłacenia należności we wskazanym terminie, zostanie wszczęte postępowanie egzekucyjne w celu przymusowego sciągnięcia ww. należności w trybie egzekucji administracyjnej, co spowoduje dodatkowe obciążenie kosztami egzekucji", "", "", true, "INSTALACJA", DateTime.Now); xr.Dopisz(); } else { MDTParGlob xr = DajObiekt("50OstrzUp_"); xr.syGrupy = "200UpomW"; xr.naGrupy = "Upomnienie WITD"; xr.Modyfikuj();  }
        if (!CzyIstnieje("60OstrzUpO_")) { MDTParGlob xr = new MDTParGlob("60OstrzUpO_", 'T', "Ostrzeżenie odsetkowe", "200UpomW", "Upomnienie WITD", "W przypadku niewpłacenia należności wraz z odsetkami we wskazanym terminie, zostanie wszczęte postepowanie egzekucyjne w celu ściągnięcia ww. należności w trybie egzekucji administracyjnej, co spowoduje dodatkowe obciążenie kosztami egzekucji.", "", "", true, "INSTALACJA", DateTime.Today); xr.Dopisz(); } else { MDTParGlob xr = DajObiekt("60OstrzUpO_"); xr.syGrupy = "200UpomW"; xr.naGrupy = "Upomnienie WITD"; xr.Modyfikuj();  }
        if (!CzyIstnieje("70InfOdsN_")) { MDTParGlob xr = new MDTParGlob("70InfOdsN_", 'L', "Odsetki wymagane od 1 gr.", "200UpomW", "Upomnienie WITD", "True", "Jeżeli zaznaczone, na upomnieniu drukowana będzie informacja o niestosowaniu niewymagalnej kwoty odsetek, to znaczy odsetki wymagane są od 1 grosza. Jeżeli parametr ten bedzie odznaczony, informacja ta zostanie ukryta.", "", true, "INSTALACJA", DateTime.Today); xr.Dopisz(); } else { MDTParGlob xr = DajObiekt("70InfOdsN_"); xr.syGrupy = "200UpomW"; xr.naGrupy = "Upomnienie WITD"; xr.Modyfikuj(); }
        // The amount is stored as text with a comma decimal mark, the same way as the "3,20"
        // default for the key without the suffix.
        if (!CzyIstnieje("100KosztUpom_")) { MDTParGlob xr = new MDTParGlob("100KosztUpom_", 'N', "Koszt upomnienia", "100KosztyDodW", "Koszty dodatkowe WITD", "10,60", "Koszt wysłania jednego upomnienia", "", true, "INSTALACJA", DateTime.Now); xr.Dopisz(); }
        if (!CzyIstnieje("50TermPlatUp_")) { MDTParGlob xr = new MDTParGlob("50TermPlatUp_", 'N', "Termin płatności upomnienia", "10TermPlatW", "Terminy płatności WITD", "14", "Wartość w dniach", "", true, "INSTALACJA", DateTime.Now); xr.Dopisz(); }
        if (!CzyIstnieje("10TytAktNor_")) { MDTParGlob xr = new MDTParGlob("10TytAktNor_", 'T', "Akt normatywny", "300TytW", "Tytuł wykonawczy WITD", "Art. 92 a ust. 1 ustawy z dn. 6 września 2001r. o transporcie drogowym (Dz.U. 2013r., poz. 1414)", "", "", true, "INSTALACJA", DateTime.Now); xr.Dopisz(); }
        if (!CzyIstnieje("20TytRodz_")) { MDTParGlob xr = new MDTParGlob("20TytRodz_", 'T', "Rodzaj należności", "300TytW", "Tytuł wykonawczy WITD", "kara pieniężna nałożona decyzją", "", "", true, "INSTALACJA", DateTime.Now); xr.Dopisz(); }
        if (!CzyIstnieje("30TytPodst_")) { MDTParGlob xr = new MDTParGlob("30TytPodst_", 'T', "Podstawa prawna", "300TytW", "Tytuł wykonawczy WITD", "decyzja nr WITD.DI.0152.VIII", "", "", true, "INSTALACJA", DateTime.Now); xr.Dopisz(); }
        if (!CzyIstnieje("40TytGITD_")) { MDTParGlob xr = new MDTParGlob("40TytGITD_", 'T', "GITD", "300TytW", "Tytuł wykonawczy WITD", "Główny Inspektorat Transportu Drogowego, Al. Jerozolimskie 94, 00-807 Warszawa", "", "", true, "INSTALACJA", DateTime.Now); xr.Dopisz(); }
        // Same removal pattern as for 40BankUpom: the constructed fields overwrite the row before
        // Usun deletes it by key.
        if (CzyIstnieje("40BankUpom_")) { MDTParGlob xr = new MDTParGlob("40BankUpom_", 'T', "Akt normatywny", "300TytW", "Tytuł wykonawczy WITD", "Art. 92 a ust. 1 ustawy z dn. 6 września 2001r. o transporcie drogowym (Dz.U. 2013r., poz. 1414)", "", "", true, "INSTALACJA", DateTime.Now); xr.Usun(); }
        if (!CzyIstnieje("10KomDiag")) { MDTParGlob xr = new MDTParGlob("10KomDiag", 'L', "Komunikaty diagnostyczne", "900Diag", "Diagnostyka systemu MANDATY", "False", "Jeżeli zaznaczone, system będzie wyświetlał specjalne komunikaty diagnostyczne pomocne przy identyfikacji przyczyn błędów systemu.", "", true, "INSTALACJA", DateTime.Now); xr.Dopisz(); }
        if (!CzyIstnieje("01TytEPOD")) { MDTParGlob xr = new MDTParGlob("01TytEPOD", 'L', "Tytuły ePUAP", "300Tyt", "Tytuł wykonawczy", "False", "", "", true, "INSTALACJA", DateTime.Now); xr.Dopisz(); }
        if (!CzyIstnieje("01TytEPOD_")) { MDTParGlob xr = new MDTParGlob("01TytEPOD_", 'L', "Tytuły ePUAP", "300TytW", "Tytuł wykonawczy WITD", "False", "", "", true, "INSTALACJA", DateTime.Now); xr.Dopisz(); }
        // bool.FalseString gives the text "False", the same value other 'L' rows store as a
        // literal.
        if (!CzyIstnieje("01MagicWord")) { MDTParGlob xr = new MDTParGlob("01MagicWord", 'L', "Edytowalne upomnienia", "005", "MagicWord", bool.FalseString, "Jeżeli zaznaczone, do tworzenia upomnień będzie wykorzystywany Microsoft WORD, co umożliwia dowolne edytuwanie upomnienia przed i po wygenerowaniu", "", true, "INSTALACJA", DateTime.Now); xr.Dopisz(); }
      }catch {}
    }

  }
}
