/*
 * Maps rows of the MDTDluznicyWITD table and the GetMDTDluznicyWITD view to objects and back. It
 * works through a database helper and a permissions object kept in static fields, which SetBaza
 * and SetUprawnienia must fill before any data method runs. Instance methods insert, update and
 * delete the row keyed by symbol, taking the operator from the permissions login and the time from
 * the server clock. Static methods load whole result sets into a DataSet keyed on Symbol, turn
 * rows into objects through DataRow2MDTDluznicyWITD, and search tables already loaded. Napraw
 * rebuilds the view and two payment-sum SQL functions, and the I_ methods give lookup by a string
 * key.
 */
using System;
using System.Data;
using Infra.Bazy;
using Infra.Formy;
using Infra.Standardy;
using Infra.Bezpieczenstwo;

namespace Infra.Mandaty
{
  /// <summary>
  /// Every instance shares the static baza and upr fields. Each data method dereferences them, so
  /// calling one before SetBaza or SetUprawnienia throws a NullReferenceException.
  /// </summary>
  [ InitDb ]
  [ InitUpr ]
  public class MDTDluznicyWITD : IKlasaDziedzinowa // MDTDluznicyWITD
  {
    private static DostepBd baza;
    private static Uprawnienia upr;

    public static void SetBaza(DostepBd baza1)
    {
      baza = baza1;
    }

    public static void SetUprawnienia ( Uprawnienia upr1 )
    {
      upr = upr1;
    }

    
    //pola mapowane 1:1 na pola z bazy danych (jako publiczne do szybkiego dostępu i/lub modyfikacji)
    public Int32?    symbol     = 0;
    public String    nIP        = "";

    //dodane pola
    public String    nzSkr      = "";
    /// <summary>
    /// The default '\0' is replaced by null when DataRow2MDTDluznicyWITD reads a null RodzPlat.
    /// Dopisz and Modyfikuj send it as a fixed-length string of size 1.
    /// </summary>
    public Char?     rodzPlat   = '\0';
    /// <summary>
    /// Unlike the other string fields, nrUS starts as null, so a fresh object inserts NULL into
    /// NrUS rather than an empty string.
    /// </summary>
    public String    nrUS;
    public Int32?    nrMiasta   = null;
    public String    nz1        = "";
    public String    nz2        = "";
    public String    nz3        = "";
    public String    ulica      = "";
    public String    nrDomu     = "";
    public String    nrLokalu   = "";
    public String    kod        = "";
    public String    poczta     = "";
    public String    regon      = "";
    public String    sySlow     = "";
    public String    syAnal     = "";
    /// <summary>
    /// Dopisz and Modyfikuj do not send this field or dataCzas. Oper is always written from
    /// upr.Login and DataCzas from the server's GetDate().
    /// </summary>
    public String    oper       = "";
    public DateTime? dataCzas   = DateTime.MinValue;

    public MDTDluznicyWITD(Int32? symbol, String nIP, String nzSkr, Char? rodzPlat, String nrUS, Int32? nrMiasta, String nz1, String nz2, String nz3, String ulica, String nrDomu, String nrLokalu, String kod, String poczta, String regon, String sySlow, String syAnal, String oper, DateTime? dataCzas)
    {
      this.symbol = symbol;
      this.nIP = nIP;
      this.nzSkr = nzSkr;
      this.rodzPlat = rodzPlat;
      this.nrUS = nrUS;
      this.nrMiasta = nrMiasta;
      this.nz1 = nz1;
      this.nz2 = nz2;
      this.nz3 = nz3;
      this.ulica = ulica;
      this.nrDomu = nrDomu;
      this.nrLokalu = nrLokalu;
      this.kod = kod;
      this.poczta = poczta;
      this.regon = regon;
      this.sySlow = sySlow;
      this.syAnal = syAnal;
      this.oper = oper;
      this.dataCzas = dataCzas;
    }

    public MDTDluznicyWITD()
    {
    }

    /// <summary>
    /// Dodawanie nowego rekordu do tabeli MDTDluznicyWITD
    /// </summary>
    public bool Dopisz()
    {
      // Each parameter is passed as a triple of value, DbType and size. A null field becomes
      // DBNull with size 1, an Int32 has size 4, and a string's size is its length, so nIP "123"
      // gets size 3. nrMiasta is sent as Int16 with size 2. @17 is upr.Login.
      baza.PolBezW("insert into MDTDluznicyWITD(Symbol, NIP, NzSkr, RodzPlat, NrUS, NrMiasta, Nz1, Nz2, Nz3, Ulica, NrDomu, NrLokalu, Kod, Poczta, Regon, SySlow, SyAnal, Oper, DataCzas) values ("
                   +"@0, @1, @2, @3, @4, @5, @6, @7, @8, @9, @10, @11, @12, @13, @14, @15, @16, @17, GetDate())",
                   symbol ?? (object)DBNull.Value, DbType.Int32, symbol == null ? 1 : 4, nIP ?? (object)DBNull.Value, DbType.AnsiString, nIP == null ? 1 : nIP.Length, nzSkr ?? (object)DBNull.Value, DbType.AnsiString, nzSkr == null ? 1 : nzSkr.Length, rodzPlat ?? (object)DBNull.Value, DbType.StringFixedLength, rodzPlat == null ? 1 : 1, nrUS ?? (object)DBNull.Value, DbType.AnsiString, nrUS == null ? 1 : nrUS.Length, nrMiasta ?? (object)DBNull.Value, DbType.Int16, nrMiasta == null ? 1 : 2, nz1 ?? (object)DBNull.Value, DbType.AnsiString, nz1 == null ? 1 : nz1.Length, nz2 ?? (object)DBNull.Value, DbType.AnsiString, nz2 == null ? 1 : nz2.Length, nz3 ?? (object)DBNull.Value, DbType.AnsiString, nz3 == null ? 1 : nz3.Length, ulica ?? (object)DBNull.Value, DbType.AnsiString, ulica == null ? 1 : ulica.Length, nrDomu ?? (object)DBNull.Value, DbType.AnsiString, nrDomu == null ? 1 : nrDomu.Length, nrLokalu ?? (object)DBNull.Value, DbType.AnsiString, nrLokalu == null ? 1 : nrLokalu.Length, kod ?? (object)DBNull.Value, DbType.AnsiString, kod == null ? 1 : kod.Length, poczta ?? (object)DBNull.Value, DbType.AnsiString, poczta == null ? 1 : poczta.Length, regon ?? (object)DBNull.Value, DbType.AnsiString, regon == null ? 1 : regon.Length, sySlow ?? (object)DBNull.Value, DbType.AnsiString, sySlow == null ? 1 : sySlow.Length, syAnal ?? (object)DBNull.Value, DbType.AnsiString, syAnal == null ? 1 : syAnal.Length, upr.Login, DbType.AnsiString, upr.Login.Length);
      return true;
    }

    /// <summary>
    /// Modyfikacja rekordu w tabeli MDTDluznicyWITD odpowiadającego wartościom symbol
    /// </summary>
    public bool Modyfikuj()
    {
      // The SET list also rewrites Symbol from @0, while the WHERE clause uses @18, which holds
      // the same symbol value. The update therefore finds the row by the object's current symbol.
      baza.PolBezW("update MDTDluznicyWITD set Symbol=@0, NIP=@1, NzSkr=@2, RodzPlat=@3, NrUS=@4, NrMiasta=@5, Nz1=@6, Nz2=@7, Nz3=@8, Ulica=@9, NrDomu=@10, NrLokalu=@11, Kod=@12, Poczta=@13, Regon=@14, SySlow=@15, SyAnal=@16, Oper=@17, DataCzas=GetDate() where Symbol=@18", symbol ?? (object)DBNull.Value, DbType.Int32, symbol == null ? 1 : 4, nIP ?? (object)DBNull.Value, DbType.AnsiString, nIP == null ? 1 : nIP.Length, nzSkr ?? (object)DBNull.Value, DbType.AnsiString, nzSkr == null ? 1 : nzSkr.Length, rodzPlat ?? (object)DBNull.Value, DbType.StringFixedLength, rodzPlat == null ? 1 : 1, nrUS ?? (object)DBNull.Value, DbType.AnsiString, nrUS == null ? 1 : nrUS.Length, nrMiasta ?? (object)DBNull.Value, DbType.Int16, nrMiasta == null ? 1 : 2, nz1 ?? (object)DBNull.Value, DbType.AnsiString, nz1 == null ? 1 : nz1.Length, nz2 ?? (object)DBNull.Value, DbType.AnsiString, nz2 == null ? 1 : nz2.Length, nz3 ?? (object)DBNull.Value, DbType.AnsiString, nz3 == null ? 1 : nz3.Length, ulica ?? (object)DBNull.Value, DbType.AnsiString, ulica == null ? 1 : ulica.Length, nrDomu ?? (object)DBNull.Value, DbType.AnsiString, nrDomu == null ? 1 : nrDomu.Length, nrLokalu ?? (object)DBNull.Value, DbType.AnsiString, nrLokalu == null ? 1 : nrLokalu.Length, kod ?? (object)DBNull.Value, DbType.AnsiString, kod == null ? 1 : kod.Length, poczta ?? (object)DBNull.Value, DbType.AnsiString, poczta == null ? 1 : poczta.Length, regon ?? (object)DBNull.Value, DbType.AnsiString, regon == null ? 1 : regon.Length, sySlow ?? (object)DBNull.Value, DbType.AnsiString, sySlow == null ? 1 : sySlow.Length, syAnal ?? (object)DBNull.Value, DbType.AnsiString, syAnal == null ? 1 : syAnal.Length, upr.Login, DbType.AnsiString, upr.Login.Length, symbol ?? (object)DBNull.Value, DbType.Int32, symbol == null ? 1 : 4);
      return true;
    }
    
    /// <summary>
    /// Usuwanie rekordu w tabeli MDTDluznicyWITD odpowiadającego wartościom symbol
    /// </summary>
    public bool Usun()
    {
      baza.OtworzPolaczenie();
      // OtworzTransakcje's result decides who finishes the work. Only when it is true does this
      // method commit or roll back and close the connection; otherwise both are left open.
      bool obecnoscTransakcji = baza.OtworzTransakcje();
      
      // These assignments change only the object. The Oper and DataCzas stored in the database
      // come from the Modyfikuj call below.
      oper = upr.Login;
      dataCzas = DateTime.Now;
      try
      {
        // The update stamps the deleting login and the server time on the row just before the
        // delete. Both statements share the transaction when one was opened here.
        Modyfikuj();
        baza.PolBezW("delete from MDTDluznicyWITD where Symbol=@0 ", symbol ?? (object)DBNull.Value, DbType.Int32, symbol == null ? 1 : 4);
        if (obecnoscTransakcji)
        {
          baza.ZamknijTransakcje(true);
          baza.ZamknijPolaczenie();
        }
      }
      catch (Exception e)
      {
        if (obecnoscTransakcji)
        {
          baza.ZamknijTransakcje(false);
          baza.ZamknijPolaczenie();
        }
        // The original exception is rethrown after the rollback, so callers still see the failure.
        throw e;
      }

      return true;
    }

    
    /// <summary>
    /// Metoda służy do konwersji pojedynczego wiersza z tabeli MDTDluznicyWITD do obiektu klasy MDTDluznicyWITD
    /// </summary>
    public static MDTDluznicyWITD DataRow2MDTDluznicyWITD(DataRow dr)
    {
      try
      {
        MDTDluznicyWITD x = new MDTDluznicyWITD();
        // Each column is read in its own try, so a missing column or a failed parse leaves that
        // field at its default (0, "", '\0' or MinValue) and the other fields are still read. A
        // database NULL, by contrast, sets the field to null.
        try { x.symbol = dr.IsNull("Symbol") ? null as Int32? : Int32.Parse(dr["Symbol"].ToString()); } catch {}
        try { x.nIP = dr.IsNull("NIP") ? null : dr["NIP"].ToString(); } catch {}
        try { x.nzSkr = dr.IsNull("NzSkr") ? null : dr["NzSkr"].ToString(); } catch {}
        // Only the first character of the column's text is kept. An empty string throws and is
        // caught, which leaves rodzPlat at '\0'.
        try { x.rodzPlat = dr.IsNull("RodzPlat") ? null as Char? : dr["RodzPlat"].ToString()[0]; } catch {}
        try { x.nrUS = dr.IsNull("NrUS") ? null : dr["NrUS"].ToString(); } catch {}
        try { x.nrMiasta = dr.IsNull("NrMiasta") ? null as Int32? : Int32.Parse(dr["NrMiasta"].ToString()); } catch {}
        try { x.nz1 = dr.IsNull("Nz1") ? null : dr["Nz1"].ToString(); } catch {}
        try { x.nz2 = dr.IsNull("Nz2") ? null : dr["Nz2"].ToString(); } catch {}
        try { x.nz3 = dr.IsNull("Nz3") ? null : dr["Nz3"].ToString(); } catch {}
        try { x.ulica = dr.IsNull("Ulica") ? null : dr["Ulica"].ToString(); } catch {}
        try { x.nrDomu = dr.IsNull("NrDomu") ? null : dr["NrDomu"].ToString(); } catch {}
        try { x.nrLokalu = dr.IsNull("NrLokalu") ? null : dr["NrLokalu"].ToString(); } catch {}
        try { x.kod = dr.IsNull("Kod") ? null : dr["Kod"].ToString(); } catch {}
        try { x.poczta = dr.IsNull("Poczta") ? null : dr["Poczta"].ToString(); } catch {}
        try { x.regon = dr.IsNull("Regon") ? null : dr["Regon"].ToString(); } catch {}
        try { x.sySlow = dr.IsNull("SySlow") ? null : dr["SySlow"].ToString(); } catch {}
        try { x.syAnal = dr.IsNull("SyAnal") ? null : dr["SyAnal"].ToString(); } catch {}
        try { x.oper = dr.IsNull("Oper") ? null : dr["Oper"].ToString(); } catch {}
        // The date is converted through its string form. DateTime.Parse therefore depends on the
        // current culture both when formatting and when parsing.
        try { x.dataCzas = dr.IsNull("DataCzas") ? null as DateTime? : DateTime.Parse(dr["DataCzas"].ToString()); } catch {}

        return x;
      }
      catch
      {
        // The outer catch returns null, but the per-column catches above already absorb most
        // failures, so callers usually get a partly filled object rather than null.
        return null;
      }
    }

    /// <summary>
    /// Metoda służy do znalezienia pozycji w tabeli odpowiadającej obiektowi
    /// </summary>
    /// <param name="x">Poszukiwany obiekt</param>
    /// <param name="dt">Tabela</param>
    public static int SzukajPozWDT(MDTDluznicyWITD x, DataTable dt)
    {
      if (x != null)
      {
        int i=0;
        // This is a linear scan that compares string forms. A null symbol gives "", as does DBNull
        // in the column, so it matches the first row whose Symbol is null.
        for ( ; i < dt.Rows.Count && dt.Rows[i]["Symbol"].ToString() != x.symbol.ToString() ; i++)
        {
        }
        // When the loop runs off the end, i equals Rows.Count, which is reported as -1. For
        // example, three rows and no match give -1.
        return i != dt.Rows.Count ? i : -1;
      }
      else
        return -1;
    }
    
    /// <summary>
    /// Metoda służy do znalezienia obiektu w tabeli odpowiadającej podanym kryteriom
    /// </summary>
    public static MDTDluznicyWITD SzukajPozWDTPoKolumnie(string nazwaKolumny, string wartKolumny, DataTable dt)
    {
      try
      {
        int i = 0;
        // A missing column or a null table throws, and the catch below turns that into null. Only
        // the first matching row is converted.
        for (; i < dt.Rows.Count && dt.Rows[i][nazwaKolumny].ToString() != wartKolumny; i++)
        {
        }
        return i != dt.Rows.Count ? DataRow2MDTDluznicyWITD(dt.Rows[i]) : null;
      }
      catch
      {
        return null;
      }
    }

    /// <summary>
    /// Metoda zapełnia podany zbiór danych wszystkimi wierszami z widoku GetMDTDluznicyWITD
    /// </summary>
    /// <param name="ds">Zbiór danych, do którego zostaną dodane dane z tej tabeli</param>
    public static DataSet DajWszystko(DataSet ds)
    {
      // The view decides which source supplies the rows (see Napraw). The lowercase "symbol" alias
      // is still found as "Symbol" below, because DataColumnCollection falls back to a
      // case-insensitive match.
      baza.PolDajDS_DA("select symbol, nIP, nzSkr, rodzPlat, nrUS, nrMiasta, nz1, nz2, nz3, ulica, nrDomu, nrLokalu, kod, poczta, regon, sySlow, syAnal, oper, dataCzas from GetMDTDluznicyWITD", "MDTDluznicyWITD", ds);
      // Setting the key requires unique, non-null Symbol values among the loaded rows. Otherwise
      // ADO.NET throws.
      ds.Tables["MDTDluznicyWITD"].PrimaryKey = new DataColumn[] { ds.Tables["MDTDluznicyWITD"].Columns["Symbol"] };
      return ds;
    }

    /// <summary>
    /// Metoda zapełnia podany zbiór danych wszystkimi wierszami z tabeli MDTDluznicyWITD
    /// </summary>
    /// <param name="ds">Zbiór danych, do którego zostaną dodane dane z tej tabeli</param>
    public static DataSet DajWszystkoImp(DataSet ds)
    {
      // Reads the physical table rather than the view, so the result ignores the source switch
      // built into GetMDTDluznicyWITD.
      baza.PolDajDS_DA("select symbol, nIP, nzSkr, rodzPlat, nrUS, nrMiasta, nz1, nz2, nz3, ulica, nrDomu, nrLokalu, kod, poczta, regon, sySlow, syAnal, oper, dataCzas from MDTDluznicyWITD", "MDTDluznicyWITD", ds);
      ds.Tables["MDTDluznicyWITD"].PrimaryKey = new DataColumn[] { ds.Tables["MDTDluznicyWITD"].Columns["Symbol"] };
      return ds;
    }

    /// <summary>
    /// Metoda zwraca obiekt odpowiadający wartościom podanych kluczy
    /// </summary>
    public static MDTDluznicyWITD DajObiekt(Int32? symbol)
    {
      // Only the first row is converted. No match leaves x null.
      DataTable tab = baza.PolDajDT_DA("select symbol, nIP, nzSkr, rodzPlat, nrUS, nrMiasta, nz1, nz2, nz3, ulica, nrDomu, nrLokalu, kod, poczta, regon, sySlow, syAnal, oper, dataCzas from GetMDTDluznicyWITD where Symbol=@0", symbol ?? (object)DBNull.Value, DbType.Int32, symbol == null ? 1 : 4);
      MDTDluznicyWITD x = null;
      if ( tab.Rows.Count > 0 )
        x=DataRow2MDTDluznicyWITD(tab.Rows[0]);
      return x;
    }

    /// <summary>
    /// Metoda sprawdza czy w tabeli MDTDluznicyWITD jest wiersz w którym wartości pól kluczowych mają określone wartości
    /// </summary>
    public static bool CzyIstnieje(Int32? symbol)
    {
      int ileR=baza.PolDajInt("select count(*) from GetMDTDluznicyWITD where Symbol=@0", symbol ?? (object)DBNull.Value, DbType.Int32, symbol == null ? 1 : 4);
      return ileR > 0;
    }

    /// <summary>
    /// sySlow and syAnal are not copied, so they keep their "" defaults. The name parts come from
    /// NamePart1 through NamePart3.
    /// </summary>
    public MDTDluznicyWITD(MDTDluznicy d)
    {
      symbol = d.symbol;
      nIP = d.nIP;
      nzSkr = d.nzSkr;
      rodzPlat = d.rodzPlat;
      nrUS = d.nrUS;
      nrMiasta = d.nrMiasta;
      nz1 = d.NamePart1;
      nz2 = d.NamePart2;
      nz3 = d.NamePart3;
      ulica = d.ulica;
      nrDomu = d.nrDomu;
      nrLokalu = d.nrLokalu;
      kod = d.kod;
      poczta = d.poczta;
      regon = d.regon;
      oper = d.oper;
      dataCzas = d.dataCzas;
    }

    public static DataSet DajWszystkoFrmMDTDluznicy(DataSet ds)
    {
      // RodzPlatOpis turns the codes '0' and '1' into descriptions and every other code into an
      // empty string. NzUS is taken from XSlUS.NazwaSkr. DaneDodatkowe is always 1.
      baza.PolDajDS_DA("select d.symbol, d.nIP, d.nzSkr, d.rodzPlat, CASE d.RodzPlat WHEN '0' THEN 'Osoba fizyczna' WHEN '1' THEN 'Podmiot niebędący osobą fizyczną' ELSE '' END RodzPlatOpis, 1 DaneDodatkowe, d.nrUS, u.NazwaSkr NzUS, d.nrMiasta, m.NMiasta NzMiasta, d.nz1, d.nz2, d.nz3, d.ulica, d.NrDomu, d.NrLokalu, d.kod, d.poczta, d.regon, d.oper, d.dataCzas from MDTDluznicyWITD d left outer join XSlUS u on d.NrUS=u.NrUS left outer join XSlMiast m on d.NrMiasta=m.NrMiasta", "MDTDluznicyWITD", ds);
      // The left outer joins keep rows that have no matching tax office or city, and NzUS or
      // NzMiasta is null for those rows.
      ds.Tables["MDTDluznicyWITD"].PrimaryKey = new DataColumn[] { ds.Tables["MDTDluznicyWITD"].Columns["Symbol"] };
      return ds;
    }

    public static int DajMaxSymbol()
    {
      try
      {
        // Any exception from the query or its conversion yields 0, so callers see the same result
        // as for a table whose largest symbol is 0.
        return baza.PolDajInt("select max(symbol) from MDTDluznicyWITD");
      }
      catch
      {
        return 0;
      }
    }

    public static MDTDluznicyWITD DajObiekt(string nzSkr)
    {
      // Reads the table rather than the view and binds the name as DbType.String. When several
      // rows share a short name, only the first returned is used.
      DataTable dtab = baza.PolDajDT_DA("select symbol, nIP, nzSkr, rodzPlat, nrUS, nrMiasta, nz1, nz2, nz3, ulica, nrDomu, nrLokalu, kod, poczta, regon, SySlow, SyAnal, oper, dataCzas from MDTDluznicyWITD where NzSkr=@0", nzSkr ?? (object)DBNull.Value, DbType.String, nzSkr == null ? 1 : nzSkr.Length);
      MDTDluznicyWITD dl = null;
      if (dtab.Rows.Count > 0)
        dl = DataRow2MDTDluznicyWITD(dtab.Rows[0]);

      return dl;
    }

    /// <summary>
    /// Usuwanie wszystkich rekordów w tabeli MDTDluznicyWITD
    /// </summary>
    public static bool UsunWszystko()
    {
      baza.OtworzPolaczenie();
      // Uses the same ownership rule as Usun: the commit, rollback and close below happen only
      // when this call opened the transaction.
      bool obecnoscTransakcji = baza.OtworzTransakcje();

      try
      {
        baza.PolBezW("delete from MDTDluznicyWITD");
        if (obecnoscTransakcji)
        {
          baza.ZamknijTransakcje(true);
          baza.ZamknijPolaczenie();
        }
      }
      catch (Exception e)
      {
        if (obecnoscTransakcji)
        {
          baza.ZamknijTransakcje(false);
          baza.ZamknijPolaczenie();
        }
        throw e;
      }

      return true;
    }

    public static void Napraw()
    {
      // A failed drop, such as when the view does not exist yet, does not stop the later steps.
      try
      {
        baza.PolBezW("drop view GetMDTDluznicyWITD");
      }
      catch { }
      // The view puts XSlKth rows filtered by the global parameter '110SySlow_' in a union with
      // this table's own rows, tagged 'd' and 'dw'. The outer WHERE keeps only the 'd' rows when
      // '100ProgFK_' equals 'INFRA', and only 'dw' rows otherwise. For 'PL' rows, RodzPlat comes
      // from OsobaPrawna and Poczta from the city name; other countries get '-' and 'ZAGRANICA'.
      baza.PolBezW(
      @"CREATE VIEW GetMDTDluznicyWITD
      AS
      SELECT Symbol, NIP, NzSkr, RodzPlat, NrUS, NrMiasta, Nz1, Nz2, Nz3, Ulica, NrDomu, NrLokalu, Kod, Poczta, Regon, SySlow, SyAnal, Oper, DataCzas
      FROM
      (SELECT 
             SyKth Symbol, 
	         d.NIP, 
	         d.NaSkrKth NzSkr, 
	         CASE(d.SyKraj) WHEN 'PL' THEN CONVERT(VARCHAR, x.OsobaPrawna) ELSE '-' END RodzPlat,
	         NULL NrUS,
	         d.IdMiejscowosc NrMiasta,
	         d.NaKTH1 Nz1,
	         d.NaKTH2 Nz2,
	         d.NaKTH3 Nz3, 
	         d.Ulica,
	         d.NrDomu,
	         d.NrLokalu,
	         d.KodPoczt Kod,
	         CASE(d.SyKraj) WHEN 'PL' THEN mp.NMiasta ELSE 'ZAGRANICA' END Poczta,
	         d.Regon,
	         d.SySlow,
	         d.SyKth SyAnal,
	         d.Oper,
	         d.DataCzas,
	         'd' tabela
      FROM XSlKth d LEFT OUTER JOIN XFormyPrawne x ON d.SyFormyPraw=x.SyFormyPraw LEFT OUTER JOIN XSlMiast mp ON d.IdPocztaMiejsc=mp.NrMiasta WHERE d.SySlow=(SELECT p.TekstParam FROM MDTPARGLOB p WHERE p.SyParam='110SySlow_')
      UNION
      SELECT
             dw.Symbol, dw.NIP, dw.NzSkr, dw.RodzPlat, dw.NrUS, dw.NrMiasta, dw.Nz1, dw.Nz2, dw.Nz3, dw.Ulica, dw.NrDomu, dw.NrLokalu, dw.Kod, dw.Poczta, dw.Regon, dw.SySlow, dw.SyAnal, dw.Oper, dw.DataCzas, 'dw' tabela
      FROM MDTDluznicyWITD dw) t
      WHERE t.tabela = (CASE (SELECT TekstParam FROM MDTParGlob WHERE SyParam='100ProgFK_') WHEN 'INFRA' THEN 'd' ELSE 'dw' END)");

      try
      {
        // The constraint drop is attempted on every run, and its failure is ignored.
        baza.PolBezW(@"ALTER TABLE MDTDecyzjeWITD DROP CONSTRAINT MDTDluznicyWITD_MDTDecyzjeWITD_FK1");
      }
      catch { }

      try
      {
        baza.PolBezW("drop function MDTDecZaplaconoWITD");
      }
      catch { }

      try
      {
        // The function adds the Naleznosc of detail payments whose type is one of G, R, U, 1 or 3
        // to the sum of bank commissions, each defaulting to 0. Details of 100.00 and 50.00 with a
        // 2.50 commission give 152.50. An NrDec missing from MDTDecyzjeWITD leaves @ret NULL,
        // because the SELECT assigns nothing.
        baza.PolBezW(
        @"CREATE FUNCTION MDTDecZaplaconoWITD(@NrDec Varchar(128)) RETURNS Decimal(10,2)
              BEGIN
              DECLARE @ret decimal(10,2)
                     select @ret=COALESCE((select sum(ws.Naleznosc) from MDTWplatySzczegolyWITD ws where ws.NrDec=d.nrdec and ws.rodzwplaty in ('G', 'R', 'U', '1', '3')), 0) + COALESCE((select sum(prowizjaBankowa) from MDTWplatyWITD w1 where w1.NrDec=d.NrDec), 0)
                     FROM MDTDecyzjeWITD d WHERE d.NrDec=@NrDec
                     RETURN @ret
              END");
      }
      catch { }

      try
      {
        baza.PolBezW("drop function MDTDecZaplaconoNaDzienWITD");
      }
      catch { }

      try
      {
        // Same sum as MDTDecZaplaconoWITD, but each detail counts only when its payment header
        // (same NrDec, NrKol equal to NrWplaty) has Data on or before @NaDzien. Commissions are
        // filtered by the same date.
        baza.PolBezW(
        @"CREATE FUNCTION MDTDecZaplaconoNaDzienWITD(@NrDec Varchar(128), @NaDzien DateTime) RETURNS Decimal(10,2)
              BEGIN
              DECLARE @ret decimal(10,2)
                     select @ret=COALESCE((select sum(ws.Naleznosc) from MDTWplatySzczegolyWITD ws, MDTWplatyWITD wp where ws.NrDec=d.nrdec and ws.rodzwplaty in ('G', 'R', 'U', '1', '3') and wp.NrDec=ws.NrDec and wp.NrKol=ws.NrWplaty and wp.Data<=@NaDzien), 0) + COALESCE((select sum(prowizjaBankowa) from MDTWplatyWITD w1 where w1.NrDec=d.NrDec and w1.Data<=@NaDzien), 0)
                     FROM MDTDecyzjeWITD d WHERE d.NrDec=@NrDec
                     RETURN @ret
              END");
      }
      catch
      {
      }

    }
    
    public IKlasaDziedzinowa I_PobierzObiekt(string klucz)
    {
      // Int32.Parse throws for a key that is not a number. I_PobierzOpis returns null when no
      // record matches; only I_SprawdzPoprawnosc turns such failures into false.
      return DajObiekt(Int32.Parse(klucz));
    }

    public bool I_SprawdzPoprawnosc(string klucz)
    {
      try
      {
        // A key that is not a number and a failed query both give false rather than an exception.
        return CzyIstnieje(Int32.Parse(klucz));
      }
      catch
      {
        return false;
      }
    }

    public string I_PobierzOpis(string klucz)
    {
      // Like I_PobierzObiekt, this throws when the key is not a number. When no record matches, it
      // returns null rather than a description.
      MDTDluznicyWITD x = DajObiekt(Int32.Parse(klucz));
      return x != null ? x.nzSkr : null;
    }

    public string I_DajKlucz()
    {
      // symbol.Value throws InvalidOperationException when symbol is null.
      return symbol.Value.ToString();
    }
  }


}
