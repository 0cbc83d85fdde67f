using System;
using System.Data;
using Infra.Bazy;
using Infra.Bezpieczenstwo;
using Infra.Standardy;

namespace Infra.GarmeTor
{
  /// <summary>
  /// Each row pairs an account with an opposing account for one report template and one side. The
  /// key is SymbolWzorca, Konto, Strona and KontoPrzeciw. SetBaza and SetUprawnienia must run
  /// before any database method, because all of them go through the static baza and upr.
  /// </summary>
  [Infra.Formy.InitDb]
  [Infra.Formy.InitUpr]
  [Infra.Formy.DbVersion(1,31)]
  /// <summary>
  /// Klasa dziedzinowa tabeli XTPKPrzeciwstawneWzorce.
  /// <para>
  /// Encja tworzy pary: Konto - KontoPrzeciwstawne, pomiędzy którymi istnieje odniesienie do pozycji zapisu, na podstawie których kwoty na koncie przeciwstawym staną się kwotami do generowanego raportu przeciwstawnego (weryfikacja na system. wartościach). Para konto - kontoPrzeciwstawne tworzona i edytowana jest tylko dla wzorca raportu przeciwstawnego </para>
  /// </summary>
  public class XTPKPrzeciwstawneWzorce : IKlasaDziedzinowa
  {
    /// <summary>
    /// Every query binds this value as DbType.Int16 with size 2, so only values from -32768 to
    /// 32767 fit.
    /// </summary>
    public int symbolWzorca;
    public bool czyRaportPrzeciw;
    public bool blokada;
    /// <summary>
    /// These are shared by all instances. While they are unset, every database method fails with a
    /// NullReferenceException.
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
    /// Strings default to "" because every query passes .Length as the parameter size, so a null
    /// field would throw.
    /// </summary>
    public string konto = "";
    public string strona = "";
    public string kontoPrzeciw = "";
    public string opis255 = "";
    public string operZaloz = "";
    /// <summary>
    /// January 1, 1753 is the earliest SQL Server datetime value, so the default stays in range.
    /// Day and month are both 1, so the culture-dependent parse cannot swap them.
    /// </summary>
    public DateTime dataCzasZaloz = Convert.ToDateTime("1-1-1753");
    public string oper = "";
    public DateTime dataCzas = Convert.ToDateTime("1-1-1753");

    /// <summary>Konstruktor, ustawia wszystkie wlasciwosci z argumentow</summary>

    public XTPKPrzeciwstawneWzorce(int symbolWzorca, string konto, string strona, string kontoPrzeciw, bool czyRaportPrzeciw, string opis255, bool blokada, string operZaloz, DateTime dataCzasZaloz, string oper, DateTime dataCzas)
    {
      this.symbolWzorca = symbolWzorca;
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
    public XTPKPrzeciwstawneWzorce()
    {
    }/// <summary>
    /// Wczytuje do DataSet zawartość tabeli w bazie danych
    /// </summary>
    /// <param name="ds">DataSet, do którego wczytywana jest tabela</param> 
    /// <returns>DataSet wychodzący, nieprzetworzony DataSet wczytany z bazy danych</returns>
    public static DataSet DajWszystko(DataSet ds)
    {
      // Setting PrimaryKey fails if the loaded rows repeat a four-column key. The column names are
      // matched without regard to case.
      baza.PolDajDS_DA("select symbolWzorca, konto, strona, kontoPrzeciw, czyRaportPrzeciw, opis255, blokada, operZaloz, dataCzasZaloz, oper, dataCzas from XTPKPrzeciwstawneWzorce", "XTPKPrzeciwstawneWzorce", ds);
      ds.Tables["XTPKPrzeciwstawneWzorce"].PrimaryKey = new DataColumn[] {ds.Tables["XTPKPrzeciwstawneWzorce"].Columns["SymbolWzorca"],ds.Tables["XTPKPrzeciwstawneWzorce"].Columns["Konto"],ds.Tables["XTPKPrzeciwstawneWzorce"].Columns["Strona"],ds.Tables["XTPKPrzeciwstawneWzorce"].Columns["KontoPrzeciw"]};
      return ds;
    }/// <summary>
    /// Pobiera z bazy danych obiekt XTPKPrzeciwstawneWzorce spełniający warunki przekazane w argumentach
    /// </summary>
    /// <param name="symbolWzorca">tak jak w metodzie</param> 
    /// <param name="konto">tak jak w metodzie</param> 
    /// <param name="strona">tak jak w metodzie</param> 
    /// <param name="kontoPrzeciw">tak jak w metodzie</param> 
    /// <returns>pobrany obiekt lub null jeśli nie znaleziono</returns>
    public static XTPKPrzeciwstawneWzorce DajObiekt(int symbolWzorca, string konto, string strona, string kontoPrzeciw)
    {
      // The filter covers the full key, so only the first row is read. Null is returned when
      // nothing matches.
      DataTable tmpDT = baza.PolDajDT_DA("select symbolWzorca, konto, strona, kontoPrzeciw, czyRaportPrzeciw, opis255, blokada, operZaloz, dataCzasZaloz, oper, dataCzas from XTPKPrzeciwstawneWzorce where SymbolWzorca=@0 AND Konto=@1 AND Strona=@2 AND KontoPrzeciw=@3", symbolWzorca,DbType.Int16,2, konto,DbType.AnsiString,konto.Length, strona,DbType.AnsiString,strona.Length, kontoPrzeciw,DbType.AnsiString,kontoPrzeciw.Length);
      XTPKPrzeciwstawneWzorce ekipazBiorca = null;
      if (tmpDT.Rows.Count > 0)
      {
        ekipazBiorca = DataRow2XTPKPrzeciwstawneWzorce(tmpDT.Rows[0]);
      }
      return ekipazBiorca;
    }/// <summary>
    /// Sprawdza w bazie danych obecność obiektu XTPKPrzeciwstawneWzorce spełniającego warunki przekazane w argumentach
    /// </summary>
    /// <param name="symbolWzorca">tak jak w metodzie</param> 
    /// <param name="konto">tak jak w metodzie</param> 
    /// <param name="strona">tak jak w metodzie</param> 
    /// <param name="kontoPrzeciw">tak jak w metodzie</param> 
    /// <returns>Wartosc czy istnieje</returns>
    public static bool CzyIstnieje(int symbolWzorca, string konto, string strona, string kontoPrzeciw)
    {
      return baza.PolDajInt("select count(*) from XTPKPrzeciwstawneWzorce where SymbolWzorca=@0 AND Konto=@1 AND Strona=@2 AND KontoPrzeciw=@3", symbolWzorca,DbType.Int16,2, konto,DbType.AnsiString,konto.Length, strona,DbType.AnsiString,strona.Length, kontoPrzeciw,DbType.AnsiString,kontoPrzeciw.Length) > 0;
    }/// <summary>
    /// Zapisuje obiekt do bazy danych
    /// </summary>
    /// <returns>true</returns>
    public bool Dopisz()
    {
      // Both timestamps come from the server's GetDate(). OperZaloz and Oper are both the current
      // login, so the audit fields on the object are not written.
      baza.PolBezW("insert into XTPKPrzeciwstawneWzorce(SymbolWzorca, Konto, Strona, KontoPrzeciw, CzyRaportPrzeciw, Opis255, Blokada, OperZaloz, DataCzasZaloz, Oper, DataCzas) values (@0, @1, @2, @3, @4, @5, @6, @7, GetDate(), @8, GetDate())", symbolWzorca,DbType.Int16,2, konto,DbType.AnsiString,konto.Length, strona,DbType.AnsiString,strona.Length, kontoPrzeciw,DbType.AnsiString,kontoPrzeciw.Length, czyRaportPrzeciw,DbType.Boolean,1, opis255,DbType.AnsiString,opis255.Length, blokada,DbType.Boolean,1, upr.Login,DbType.AnsiString,upr.Login.Length, upr.Login,DbType.AnsiString,upr.Login.Length);
      return true;
    }/// <summary>
    /// Modyfikuje dane obiektu w bazie danych
    /// </summary>
    /// <returns>true</returns>
    public bool Modyfikuj()
    {
      // The WHERE clause reuses the key values that SET writes, so this never changes a row's key.
      // Changing a key field on the object redirects the update to another row, or to none. Oper
      // comes from the current login and DataCzas from the server clock.
      baza.PolBezW("update XTPKPrzeciwstawneWzorce set SymbolWzorca=@0, Konto=@1, Strona=@2, KontoPrzeciw=@3, CzyRaportPrzeciw=@4, Opis255=@5, Blokada=@6, OperZaloz=@7, DataCzasZaloz=@8, Oper=@9, DataCzas=GetDate() where SymbolWzorca=@10 and Konto=@11 and Strona=@12 and KontoPrzeciw=@13", symbolWzorca,DbType.Int16,2, konto,DbType.AnsiString,konto.Length, strona,DbType.AnsiString,strona.Length, kontoPrzeciw,DbType.AnsiString,kontoPrzeciw.Length, czyRaportPrzeciw,DbType.Boolean,1, opis255,DbType.AnsiString,opis255.Length, blokada,DbType.Boolean,1, operZaloz,DbType.AnsiString,operZaloz.Length, dataCzasZaloz,DbType.DateTime,4, upr.Login,DbType.AnsiString,upr.Login.Length, symbolWzorca,DbType.Int16,2, konto,DbType.AnsiString,konto.Length, strona,DbType.AnsiString,strona.Length, kontoPrzeciw,DbType.AnsiString,kontoPrzeciw.Length);
      return true;
    }/// <summary>
    /// Usuwa obiekt z bazy danych
    /// </summary>
    /// <returns>true</returns>
    public bool Usun()
    {
      // The current login is written to the row just before it is deleted, and both steps run in
      // one transaction. The transaction is committed or rolled back here only if this call opened
      // it.
      baza.OtworzPolaczenie();
      bool ktoryTransakcje = baza.OtworzTransakcje();
      this.oper = upr.Login;
      this.dataCzas = DateTime.Now;
      try
      {
        Modyfikuj();
        baza.PolBezW("delete from XTPKPrzeciwstawneWzorce where SymbolWzorca=@0 and Konto=@1 and Strona=@2 and KontoPrzeciw=@3 ", symbolWzorca,DbType.Int16,2, konto,DbType.AnsiString,konto.Length, strona,DbType.AnsiString,strona.Length, kontoPrzeciw,DbType.AnsiString,kontoPrzeciw.Length);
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
    public static XTPKPrzeciwstawneWzorce DataRow2XTPKPrzeciwstawneWzorce(DataRow dr)
    {
      // Fields are read one by one, so a missing column or a bad value leaves that field at its
      // default. Boolean cells give "True" or "False" from ToString, which bool.Parse accepts.
      // Dates are parsed with the current culture.
      try
      {
        XTPKPrzeciwstawneWzorce x = new XTPKPrzeciwstawneWzorce();
        try { x.symbolWzorca = int.Parse(dr["SymbolWzorca"].ToString()); } catch {}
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
    /// <param name="x">obiekt używany do porównań podczas szukania w DataTable - sprawdza wszystkie kolumny będące w primary key klasy - typu XTPKPrzeciwstawneWzorce</param> 
    /// <param name="dt">tablica przeszukiwana w czasie działania funkcji</param> 
    /// <returns>pozycja w tablicy dt pasująca do warunków lub -1 jeśli nie znaleziono</returns>
    public static int SzukajPozWDT(XTPKPrzeciwstawneWzorce x, DataTable dt)
    {
      if (x != null)
      {
        int i = 0;
        // This is a linear scan comparing the four key columns as strings. It returns the first
        // matching index, or -1 when there is no match or x is null.
        while (i < dt.Rows.Count &&
          (dt.Rows[i]["SymbolWzorca"].ToString() != x.symbolWzorca.ToString()||dt.Rows[i]["Konto"].ToString() != x.konto.ToString()||dt.Rows[i]["Strona"].ToString() != x.strona.ToString()||dt.Rows[i]["KontoPrzeciw"].ToString() != x.kontoPrzeciw.ToString())) i++;
        if (i != dt.Rows.Count) return i;
      }
      return -1;
    }/// <summary>
    /// Funkcja szuka w DataTable pierwszego wiersza, który w danej kolumnie (przekazanej w argumencie nazwaKolumny) ma wartość wartKolumny (metoda porównująca .ToString())
    /// <para>i tworzy z niego obiekt klasy XTPKPrzeciwstawneWzorce (za pomocą funkcji DataRow2XTPKPrzeciwstawneWzorce).</para>
    /// </summary>
    /// <param name="nazwaKolumny">nazwa kolumny po której ma być filtracja tablicy dt</param>
    /// <param name="wartKolumny">wartość kolumny nazwaKolumny po której ma być filtracja tablicy dt</param>
    /// <param name="dt">tablica która ma być przeszukiwana</param> 
    /// <returns>Utworzony obiekt lub null jeśli nie znaleziono</returns>
    public static XTPKPrzeciwstawneWzorce SzukajPozWDTPoKolumnie(string nazwaKolumny, string wartKolumny, DataTable dt)
    {
      // Any exception, such as an unknown column name, returns null, the same as no match.
      try
      {
        int i = 0;
        while (i < dt.Rows.Count && dt.Rows[i][nazwaKolumny].ToString() != wartKolumny) i++;
        if (i == dt.Rows.Count) return null;
        return DataRow2XTPKPrzeciwstawneWzorce(dt.Rows[i]);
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

    public static DataSet DajWszystkoFrmFKTPKPrzeciwstawne(DataSet ds, int symbolWzorca)
    {
      // The inner join with XTpkWzorce on the template and the opposing account keeps only pairs
      // whose opposing account belongs to that template. Konto comes back aliased as KontoParent.
      baza.PolDajDS_DA("select p.konto KontoParent, p.strona, p.kontoPrzeciw, x.nzKonta NzKontaPrzeciw, p.czyRaportPrzeciw, p.Opis255, " +
          "p.Blokada, p.operZaloz, p.dataCzasZaloz, p.oper, p.dataCzas " +
          "from XTPKPrzeciwstawneWzorce p, XTpkWzorce x " +
          "where p.SymbolWzorca=@0 and p.symbolwzorca=x.symbolwzorca and p.kontoprzeciw=x.konto",
          "XTPKPrzeciwstawne", ds, symbolWzorca, DbType.Int16, 2);
      ds.Tables["XTPKPrzeciwstawne"].PrimaryKey = new DataColumn[] {
        ds.Tables["XTPKPrzeciwstawne"].Columns["KontoParent"],
        ds.Tables["XTPKPrzeciwstawne"].Columns["Strona"],
        ds.Tables["XTPKPrzeciwstawne"].Columns["KontoPrzeciw"]};
      return ds;
    }

    public static DataSet DajWszystkoFrmFKTPKPrzeciwstawneAktualizacja(DataSet ds, int symbolWzorca, string strona, string konto)
    {
      // Template, side and account are fixed by the filter, so each opposing account appears once,
      // which makes it a valid single-column key.
      baza.PolDajDS_DA("select p.kontoPrzeciw Konto, x.nzKonta NzKonta " +
          "from XTPKPrzeciwstawneWzorce p, XTPKWzorce x " +
          "where p.SymbolWzorca=@0 and p.SymbolWzorca=x.SymbolWzorca and p.kontoprzeciw=x.konto and p.Strona=@1 and p.Konto=@2",
          "KontaPrzeciwstawne", ds, symbolWzorca, DbType.Int16, 2, strona, DbType.String, strona.Length, konto, DbType.String, konto.Length);
      ds.Tables["KontaPrzeciwstawne"].PrimaryKey = new DataColumn[] {ds.Tables["KontaPrzeciwstawne"].Columns["Konto"]};
      return ds;
    }

    /// <summary>
    /// This removes every pair for the template where the account is either the account or the
    /// opposing account, on any side. Rows are stamped with the login and client time, then
    /// deleted, in one transaction.
    /// </summary>
    public static void UsunPrzeciwstawneDlaKonta(string konto, int symbolWzorca)
    {
      baza.OtworzPolaczenie();
      bool ktoryTransakcje = baza.OtworzTransakcje();
      try
      {
        baza.PolBezW("update XTPKPrzeciwstawneWzorce set Oper=@0, DataCzas=@1 where (konto=@2 OR kontoPrzeciw=@3) and SymbolWzorca=@4",
          upr.Login, DbType.String, upr.Login.Length, DateTime.Now, DbType.DateTime, 4, konto, DbType.String, konto.Length, 
          konto, DbType.String, konto.Length, symbolWzorca, DbType.Int16, 2);
        baza.PolBezW("Delete from XTPKPrzeciwstawneWzorce where (konto=@0 OR kontoPrzeciw=@1) and SymbolWzorca=@2", 
          konto, DbType.String, konto.Length, konto, DbType.String, konto.Length, symbolWzorca, DbType.Int16, 2);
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
