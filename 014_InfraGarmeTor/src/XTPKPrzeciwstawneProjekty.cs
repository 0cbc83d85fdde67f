using System;
using System.Data;
using Infra.Bazy;
using Infra.Bezpieczenstwo;
using Infra.Standardy;

namespace Infra.GarmeTor
{
  /// <summary>
  /// Each row pairs an account with an opposing account for one project and one side. The key is
  /// SymbolProjektu, Konto, Strona and KontoPrzeciw. SetBaza and SetUprawnienia must run before any
  /// database method, because all of them go through the static baza and upr.
  /// </summary>
  [Infra.Formy.InitDb]
  [Infra.Formy.InitUpr]
  [Infra.Formy.DbVersion(1,31)]
  /// <summary>
  /// Klasa dziedzinowa tabeli XTPKPrzeciwstawneProjekty.
  /// <para>
  /// Encja tworzy pary: Konto - KontoPrzeciwstawne, pomiędzy którymi istnieje odniesienie do pozycji pierwotnego dekretu, na podstawie którego kwoty na koncie przeciwstawym staną się kwotami do raportu przeciwstawnego wygenerowanego na pozostałe projekty określone w nagłowku raportu, jako znacznik „raport do wszystkich projektów” (weryfikacja na system. wartościach). </para>
  /// </summary>
  public class XTPKPrzeciwstawneProjekty : IKlasaDziedzinowa
  {
    /// <summary>
    /// Every query binds this value as DbType.Int16 with size 2, so only values from -32768 to
    /// 32767 can be stored or looked up.
    /// </summary>
    public int symbolProjektu;
    public bool czyRaportPrzeciw;
    public bool blokada;
    /// <summary>
    /// These are shared by all instances and all threads. While they are unset, every database
    /// method fails with a NullReferenceException.
    /// </summary>
    private static DostepBd baza;
    private static Uprawnienia upr;

    public static void SetBaza(DostepBd baza1)
    {
      baza = baza1;
    }

    public static void SetUprawnienia(Infra.Bezpieczenstwo.Uprawnienia upr1)
    {
      upr = upr1;
    }
    /// <summary>
    /// Strings default to "" because every query passes .Length as the parameter size. A null field
    /// would throw before the query runs.
    /// </summary>
    public string konto = "";
    public string strona = "";
    public string kontoPrzeciw = "";
    public string opis255 = "";
    public string operZaloz = "";
    /// <summary>
    /// January 1, 1753 is the earliest value a SQL Server datetime accepts, so the default can be
    /// written without a range error. Day and month are both 1, so the culture-dependent parse
    /// gives the same date either way.
    /// </summary>
    public DateTime dataCzasZaloz = Convert.ToDateTime("1-1-1753");
    public string oper = "";
    public DateTime dataCzas = Convert.ToDateTime("1-1-1753");

    /// <summary>Konstruktor, ustawia wszystkie wlasciwosci z argumentow</summary>

    public XTPKPrzeciwstawneProjekty(int symbolProjektu, string konto, string strona, string kontoPrzeciw, bool czyRaportPrzeciw, string opis255, bool blokada, string operZaloz, DateTime dataCzasZaloz, string oper, DateTime dataCzas)
    {
      this.symbolProjektu = symbolProjektu;
      this.konto = konto;
      this.strona = strona;
      this.kontoPrzeciw = kontoPrzeciw;
      this.czyRaportPrzeciw = czyRaportPrzeciw;
      this.opis255 = opis255;
      this.blokada = blokada;
      this.operZaloz = operZaloz;
      this.dataCzasZaloz = dataCzasZaloz;
      this.oper = oper;
      this.dataCzas = dataCzas;
    }/// <summary>Konstruktor, ustawia wszystkie wlasciwosci na ich wartosci domyslne</summary>
    public XTPKPrzeciwstawneProjekty()
    {
    }/// <summary>
    /// Wczytuje do DataSet zawartość tabeli w bazie danych
    /// </summary>
    /// <param name="ds">DataSet, do którego wczytywana jest tabela</param> 
    /// <returns>DataSet wychodzący, nieprzetworzony DataSet wczytany z bazy danych</returns>
    public static DataSet DajWszystko(DataSet ds)
    {
      // Setting PrimaryKey fails if the loaded rows repeat a four-column key. The column names are
      // matched without regard to case, so "SymbolProjektu" finds the "symbolProjektu" column from
      // the select.
      baza.PolDajDS_DA("select symbolProjektu, konto, strona, kontoPrzeciw, czyRaportPrzeciw, opis255, blokada, operZaloz, dataCzasZaloz, oper, dataCzas from XTPKPrzeciwstawneProjekty", "XTPKPrzeciwstawneProjekty", ds);
      ds.Tables["XTPKPrzeciwstawneProjekty"].PrimaryKey = new DataColumn[] {ds.Tables["XTPKPrzeciwstawneProjekty"].Columns["SymbolProjektu"],ds.Tables["XTPKPrzeciwstawneProjekty"].Columns["Konto"],ds.Tables["XTPKPrzeciwstawneProjekty"].Columns["Strona"],ds.Tables["XTPKPrzeciwstawneProjekty"].Columns["KontoPrzeciw"]};
      return ds;
    }/// <summary>
    /// Pobiera z bazy danych obiekt XTPKPrzeciwstawneProjekty spełniający warunki przekazane w argumentach
    /// </summary>
    /// <param name="symbolProjektu">tak jak w metodzie</param> 
    /// <param name="konto">tak jak w metodzie</param> 
    /// <param name="strona">tak jak w metodzie</param> 
    /// <param name="kontoPrzeciw">tak jak w metodzie</param> 
    /// <returns>pobrany obiekt lub null jeśli nie znaleziono</returns>
    public static XTPKPrzeciwstawneProjekty DajObiekt(int symbolProjektu, string konto, string strona, string kontoPrzeciw)
    {
      // The filter covers the full key, so at most one row is expected and only the first is read.
      // Null is returned when nothing matches.
      DataTable tmpDT = baza.PolDajDT_DA("select symbolProjektu, konto, strona, kontoPrzeciw, czyRaportPrzeciw, opis255, blokada, operZaloz, dataCzasZaloz, oper, dataCzas from XTPKPrzeciwstawneProjekty where SymbolProjektu=@0 AND Konto=@1 AND Strona=@2 AND KontoPrzeciw=@3", symbolProjektu,DbType.Int16,2, konto,DbType.AnsiString,konto.Length, strona,DbType.AnsiString,strona.Length, kontoPrzeciw,DbType.AnsiString,kontoPrzeciw.Length);
      XTPKPrzeciwstawneProjekty ekipazBiorca = null;
      if (tmpDT.Rows.Count > 0)
      {
        ekipazBiorca = DataRow2XTPKPrzeciwstawneProjekty(tmpDT.Rows[0]);
      }
      return ekipazBiorca;
    }/// <summary>
    /// Sprawdza w bazie danych obecność obiektu XTPKPrzeciwstawneProjekty spełniającego warunki przekazane w argumentach
    /// </summary>
    /// <param name="symbolProjektu">tak jak w metodzie</param> 
    /// <param name="konto">tak jak w metodzie</param> 
    /// <param name="strona">tak jak w metodzie</param> 
    /// <param name="kontoPrzeciw">tak jak w metodzie</param> 
    /// <returns>Wartosc czy istnieje</returns>
    public static bool CzyIstnieje(int symbolProjektu, string konto, string strona, string kontoPrzeciw)
    {
      return baza.PolDajInt("select count(*) from XTPKPrzeciwstawneProjekty where SymbolProjektu=@0 AND Konto=@1 AND Strona=@2 AND KontoPrzeciw=@3", symbolProjektu,DbType.Int16,2, konto,DbType.AnsiString,konto.Length, strona,DbType.AnsiString,strona.Length, kontoPrzeciw,DbType.AnsiString,kontoPrzeciw.Length) > 0;
    }/// <summary>
    /// Zapisuje obiekt do bazy danych
    /// </summary>
    /// <returns>true</returns>
    public bool Dopisz()
    {
      // Both timestamps come from the server's GetDate(). Both OperZaloz and Oper are set to the
      // current login, so the operZaloz, oper and date fields on the object are never written
      // here.
      baza.PolBezW("insert into XTPKPrzeciwstawneProjekty(SymbolProjektu, Konto, Strona, KontoPrzeciw, CzyRaportPrzeciw, Opis255, Blokada, OperZaloz, DataCzasZaloz, Oper, DataCzas) values (@0, @1, @2, @3, @4, @5, @6, @7, GetDate(), @8, GetDate())", symbolProjektu,DbType.Int16,2, konto,DbType.AnsiString,konto.Length, strona,DbType.AnsiString,strona.Length, kontoPrzeciw,DbType.AnsiString,kontoPrzeciw.Length, czyRaportPrzeciw,DbType.Boolean,1, opis255,DbType.AnsiString,opis255.Length, blokada,DbType.Boolean,1, upr.Login,DbType.AnsiString,upr.Login.Length, upr.Login,DbType.AnsiString,upr.Login.Length);
      return true;
    }/// <summary>
    /// Modyfikuje dane obiektu w bazie danych
    /// </summary>
    /// <returns>true</returns>
    public bool Modyfikuj()
    {
      // The WHERE clause uses the same key fields that SET writes, so this can never move a row to
      // a new key. Editing a key field on the object just makes the update target a different row,
      // or no row. Oper is always taken from the current login and DataCzas from the server clock.
      baza.PolBezW("update XTPKPrzeciwstawneProjekty set SymbolProjektu=@0, Konto=@1, Strona=@2, KontoPrzeciw=@3, CzyRaportPrzeciw=@4, Opis255=@5, Blokada=@6, OperZaloz=@7, DataCzasZaloz=@8, Oper=@9, DataCzas=GetDate() where SymbolProjektu=@10 and Konto=@11 and Strona=@12 and KontoPrzeciw=@13", symbolProjektu,DbType.Int16,2, konto,DbType.AnsiString,konto.Length, strona,DbType.AnsiString,strona.Length, kontoPrzeciw,DbType.AnsiString,kontoPrzeciw.Length, czyRaportPrzeciw,DbType.Boolean,1, opis255,DbType.AnsiString,opis255.Length, blokada,DbType.Boolean,1, operZaloz,DbType.AnsiString,operZaloz.Length, dataCzasZaloz,DbType.DateTime,4, upr.Login,DbType.AnsiString,upr.Login.Length, symbolProjektu,DbType.Int16,2, konto,DbType.AnsiString,konto.Length, strona,DbType.AnsiString,strona.Length, kontoPrzeciw,DbType.AnsiString,kontoPrzeciw.Length);
      return true;
    }/// <summary>
    /// Usuwa obiekt z bazy danych
    /// </summary>
    /// <returns>true</returns>
    public bool Usun()
    {
      // The row is stamped with the current login just before it is deleted, and both steps run in
      // one transaction. ktoryTransakcje is true only when this call opened the transaction.
      // Otherwise commit, rollback and closing are left to whoever opened it.
      baza.OtworzPolaczenie();
      bool ktoryTransakcje = baza.OtworzTransakcje();
      this.oper = upr.Login;
      this.dataCzas = DateTime.Now;
      try
      {
        Modyfikuj();
        baza.PolBezW("delete from XTPKPrzeciwstawneProjekty where SymbolProjektu=@0 and Konto=@1 and Strona=@2 and KontoPrzeciw=@3 ", symbolProjektu,DbType.Int16,2, konto,DbType.AnsiString,konto.Length, strona,DbType.AnsiString,strona.Length, kontoPrzeciw,DbType.AnsiString,kontoPrzeciw.Length);
        if (ktoryTransakcje)
        {
          baza.ZamknijTransakcje(true);
          baza.ZamknijPolaczenie();
        }
      }
      catch (Exception ex)
      {
        if(ktoryTransakcje)
        {
           baza.ZamknijTransakcje(false);
           baza.ZamknijPolaczenie();
        }
        throw ex;
      }
      return true;
    }/// <summary>
    /// Funkcja tworzy obiekt na podstawie przekazanego DataRow. Musi posiadać wszystkie kolumny, jakie posiada klasa. Używana głównie do tworzenia obiektów
    /// na podstawie pobranych z bazy danych.
    /// </summary>
    /// <param name="dr">tak jak w metodzie</param> 
    /// <returns>Utworzony obiekt</returns>
    public static XTPKPrzeciwstawneProjekty DataRow2XTPKPrzeciwstawneProjekty(DataRow dr)
    {
      // Each field is read on its own, so a missing column or an unparsable value leaves that
      // field at its default instead of failing the whole row. bool.Parse accepts the "True" and
      // "False" that a boolean cell gives from ToString. DateTime.Parse follows the current
      // culture.
      try
      {
        XTPKPrzeciwstawneProjekty x = new XTPKPrzeciwstawneProjekty();
        try { x.symbolProjektu = int.Parse(dr["SymbolProjektu"].ToString()); } catch {}
        try { x.konto = dr["Konto"].ToString(); } catch {}
        try { x.strona = dr["Strona"].ToString(); } catch {}
        try { x.kontoPrzeciw = dr["KontoPrzeciw"].ToString(); } catch {}
        try { x.czyRaportPrzeciw = bool.Parse(dr["CzyRaportPrzeciw"].ToString()); } catch {}
        try { x.opis255 = dr["Opis255"].ToString(); } catch {}
        try { x.blokada = bool.Parse(dr["Blokada"].ToString()); } catch {}
        try { x.operZaloz = dr["OperZaloz"].ToString(); } catch {}
        try { x.dataCzasZaloz = Convert.ToDateTime(dr["DataCzasZaloz"]); } catch {}
        try { x.oper = dr["Oper"].ToString(); } catch {}
        try { x.dataCzas = DateTime.Parse(dr["DataCzas"].ToString()); } catch {}
        return x;
      }
      catch
      {
        return null;
      }
    }/// <summary>
    /// Funkcja szuka w DataTable wiersza pasującego do warunków przekazanych w argumentach - sprawdza wszystkie kolumny będące w primary key klasy.
    /// </summary>
    /// <param name="x">obiekt używany do porównań podczas szukania w DataTable - sprawdza wszystkie kolumny będące w primary key klasy - typu XTPKPrzeciwstawneProjekty</param> 
    /// <param name="dt">tablica przeszukiwana w czasie działania funkcji</param> 
    /// <returns>pozycja w tablicy dt pasująca do warunków lub -1 jeśli nie znaleziono</returns>
    public static int SzukajPozWDT(XTPKPrzeciwstawneProjekty x, DataTable dt)
    {
      if (x != null)
      {
        int i = 0;
        // This is a linear scan that compares all four key columns as strings and returns the
        // first matching index. The table's own PrimaryKey is not used here.
        while (i < dt.Rows.Count &&
          (dt.Rows[i]["SymbolProjektu"].ToString() != x.symbolProjektu.ToString()||dt.Rows[i]["Konto"].ToString() != x.konto.ToString()||dt.Rows[i]["Strona"].ToString() != x.strona.ToString()||dt.Rows[i]["KontoPrzeciw"].ToString() != x.kontoPrzeciw.ToString())) i++;
        if (i != dt.Rows.Count) return i;
      }
      return -1;
    }/// <summary>
    /// Funkcja szuka w DataTable pierwszego wiersza, który w danej kolumnie (przekazanej w argumencie nazwaKolumny) ma wartość wartKolumny (metoda porównująca .ToString())
    /// <para>i tworzy z niego obiekt klasy XTPKPrzeciwstawneProjekty (za pomocą funkcji DataRow2XTPKPrzeciwstawneProjekty).</para>
    /// </summary>
    /// <param name="nazwaKolumny">nazwa kolumny po której ma być filtracja tablicy dt</param>
    /// <param name="wartKolumny">wartość kolumny nazwaKolumny po której ma być filtracja tablicy dt</param>
    /// <param name="dt">tablica która ma być przeszukiwana</param> 
    /// <returns>Utworzony obiekt lub null jeśli nie znaleziono</returns>
    public static XTPKPrzeciwstawneProjekty SzukajPozWDTPoKolumnie(string nazwaKolumny, string wartKolumny, DataTable dt)
    {
      // Any exception, such as an unknown column name, returns null, the same result as no match.
      try
      {
        int i = 0;
        while (i < dt.Rows.Count && dt.Rows[i][nazwaKolumny].ToString() != wartKolumny) i++;
        if (i == dt.Rows.Count) return null;
        return DataRow2XTPKPrzeciwstawneProjekty(dt.Rows[i]);
      }
      catch
      {
        return null;
      }
    }

    #region IKlasaDziedzinowa Members
    /// <summary>
    /// These interface members always return empty results for this class.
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

    #region tabele używane na liście frmFKTPKPrzeciwstawne

    /// <summary>
    /// The inner join with XTPKProjekty on the project and the opposing account drops any pair
    /// whose opposing account is not an account of that project. Konto comes back aliased as
    /// KontoParent.
    /// </summary>
    public static DataSet DajWszystkoFrmFKTPKPrzeciwstawne(DataSet ds, int symbolProjektu)
    {
      baza.PolDajDS_DA("select p.konto KontoParent, p.strona, p.kontoPrzeciw, x.nzKonta NzKontaPrzeciw, p.czyRaportPrzeciw, p.Opis255, " +
          "p.Blokada, p.operZaloz, p.dataCzasZaloz, p.oper, p.dataCzas " +
          "from XTPKPrzeciwstawneProjekty p, XTPKProjekty x " +
          "where p.SymbolProjektu=@0 and p.symbolprojektu=x.symbolprojektu and p.kontoprzeciw=x.konto",
          "XTPKPrzeciwstawne", ds, symbolProjektu, DbType.Int16, 2);
      ds.Tables["XTPKPrzeciwstawne"].PrimaryKey = new DataColumn[] {
        ds.Tables["XTPKPrzeciwstawne"].Columns["KontoParent"],
        ds.Tables["XTPKPrzeciwstawne"].Columns["Strona"],
        ds.Tables["XTPKPrzeciwstawne"].Columns["KontoPrzeciw"]};
      return ds;
    }

    public static DataSet DajWszystkoFrmFKTPKPrzeciwstawneAktualizacja(DataSet ds, int symbolProjektu, string strona, string konto)
    {
      // Project, side and account are fixed by the filter, so the remaining key part, the opposing
      // account, is unique in the result. That makes it a valid single-column key.
      baza.PolDajDS_DA("select p.kontoPrzeciw Konto, x.nzKonta NzKonta " +
          "from XTPKPrzeciwstawneProjekty p, XTPKProjekty x " +
          "where p.SymbolProjektu=@0 and p.SymbolProjektu=x.SymbolProjektu and p.kontoprzeciw=x.konto and p.Strona=@1 and p.Konto=@2",
          "KontaPrzeciwstawne", ds, symbolProjektu, DbType.Int16, 2, strona, DbType.String, strona.Length, konto, DbType.String, konto.Length);
      ds.Tables["KontaPrzeciwstawne"].PrimaryKey = new DataColumn[] {ds.Tables["KontaPrzeciwstawne"].Columns["Konto"]};
      return ds;
    }

    /// <summary>
    /// This removes every pair for the project where the account appears as either the account or
    /// the opposing account, on any side. Rows are stamped with the login and client time first,
    /// then deleted, inside one transaction.
    /// </summary>
    public static void UsunPrzeciwstawneDlaKonta(string konto, int symbolProjektu)
    {
      baza.OtworzPolaczenie();
      bool ktoryTransakcje = baza.OtworzTransakcje();
      try
      {
        baza.PolBezW("update XTPKPrzeciwstawneProjekty set Oper=@0, DataCzas=@1 where (konto=@2 OR kontoPrzeciw=@3) and SymbolProjektu=@4",
          upr.Login, DbType.String, upr.Login.Length, DateTime.Now, DbType.DateTime, 4, konto, DbType.String, konto.Length, 
          konto, DbType.String, konto.Length, symbolProjektu, DbType.Int16, 2);
        baza.PolBezW("Delete from XTPKPrzeciwstawneProjekty where (konto=@0 OR kontoPrzeciw=@1) and SymbolProjektu=@2", 
          konto, DbType.String, konto.Length, konto, DbType.String, konto.Length, symbolProjektu, DbType.Int16, 2);
        if (ktoryTransakcje)
        {
          baza.ZamknijTransakcje(true);
          baza.ZamknijPolaczenie();
        }
      }
      catch (Exception e)
      {
        if (ktoryTransakcje)
        {
          baza.ZamknijTransakcje(false);
          baza.ZamknijPolaczenie();
        }
        throw e;
      }
    }
    #endregion
  }
}
