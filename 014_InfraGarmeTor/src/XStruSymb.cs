using System;
using System.Data;
using System.Data.OleDb;
using System.Data.Sql;
using System.Data.SqlClient;
using Infra.Instrumenty;
using Infra.Bazy;
using Infra.Bezpieczenstwo;
using Infra.Standardy;
using Infra.Formy;

namespace Infra.GarmeTor {
  /// <summary>
  /// Klasa dostępu do tabeli XStruSymb
  /// </summary>
  [InitDb ()]
  [InitUpr ()]
  public class XStruSymb : IKlasaDziedzinowa {
    /// <summary>
    /// Okres obrachunkowy
    /// </summary>
    public int? okresO;
    /// <summary>
    /// Nazwa tablicy, której kolumnę wybierzemy, żeby listowała predefiniowane wartości
    /// </summary>
    public String tablica;
    /// <summary>
    /// Nazwa kolumny w tablicy do listowania predefiniowanych wartości
    /// </summary>
    public String kolumna;
    /// <summary>
    /// Nazwa kolumny, z której wyliczymy nazwę symbolu
    /// </summary>
    public String naKolumny;
    /// <summary>
    /// Długość kolumny
    /// </summary>
    public int? dlugKol;
    /// <summary>
    /// Ilość członów
    /// </summary>
    public int? iloCzl;
    /// <summary>
    /// Wyliczenie określające w formie tekstowej jak symbol jest wyliczany
    /// </summary>
    public String opisDef;
    /// <summary>
    /// Operator
    /// </summary>
    public String oper;
    /// <summary>
    /// Czas zmiany
    /// </summary>
    public DateTime? dataCzas;

    /// <summary>
    /// Baza dostępu
    /// </summary>
    private static DostepBd baza;
    /// <summary>
    /// Uprawnienia
    /// </summary>
    private static Uprawnienia upr;

    /// <summary>
    /// Ustawienia bazy
    /// </summary>
    /// <param name="baza1"></param>
    public static void SetBaza(DostepBd baza1) {
      // Static and shared by every instance; SetBaza and SetUprawnienia must run before any data
      // method, since those methods dereference baza and upr.
      baza = baza1;
    }

    /// <summary>
    /// Ustawienie uprawnień
    /// </summary>
    /// <param name="upr1"></param>
    public static void SetUprawnienia(Uprawnienia upr1) {
      upr = upr1;
    }


    /// <summary>
    /// Konstruktor
    /// </summary>
    /// <param name="okresO"></param>
    /// <param name="tablica"></param>
    /// <param name="kolumna"></param>
    /// <param name="naKolumny"></param>
    /// <param name="dlugKol"></param>
    /// <param name="iloCzl"></param>
    /// <param name="opisDef"></param>
    /// <param name="oper"></param>
    /// <param name="dataCzas"></param>
    public XStruSymb(int? okresO, String tablica, String kolumna, String naKolumny, int? dlugKol, int? iloCzl, String opisDef, String oper, DateTime? dataCzas) {
      this.okresO = okresO;
      this.tablica = tablica;
      this.kolumna = kolumna;
      this.naKolumny = naKolumny;
      this.dlugKol = dlugKol;
      this.iloCzl = iloCzl;
      this.opisDef = opisDef;
      this.oper = oper;
      this.dataCzas = dataCzas;
    }

    /// <summary>
    /// Konstruktor domyślny
    /// </summary>
    public XStruSymb() {
    }

    /// <summary>
    /// Pobierz wszystkie wiersze tabeli
    /// </summary>
    /// <param name="ds"></param>
    /// <returns></returns>
    public static DataSet DajWszystko(DataSet ds) {
      baza.PolDajDS_DA("select okresO, tablica, kolumna, naKolumny, dlugKol, iloCzl, opisDef, oper, dataCzas from XStruSymb", "XStruSymb", ds);
      // The key is OkresO, Tablica, Kolumna, matching the WHERE of the single-row methods; setting
      // it throws if loaded rows duplicate a key, and it enables Rows.Find.
      ds.Tables["XStruSymb"].PrimaryKey = new DataColumn[] { ds.Tables["XStruSymb"].Columns["OkresO"], ds.Tables["XStruSymb"].Columns["Tablica"], ds.Tables["XStruSymb"].Columns["Kolumna"] };
      return ds;
    }

    /// <summary>
    /// Pobierz wszystkie wiersze dla okresu okresO
    /// </summary>
    /// <param name="ds"></param>
    /// <param name="okresO"></param>
    /// <returns></returns>
    public static DataSet DajWszystkoDlaOkresu (DataSet ds, int okresO) {
      // okresO is sent as Int16, so it must lie within -32768..32767.
      baza.PolDajDS_DA ("select okresO, tablica, kolumna, naKolumny, dlugKol, iloCzl, opisDef, oper, dataCzas from XStruSymb where okresO=@0",
        "XStruSymb", ds, okresO, DbType.Int16, 2);
      ds.Tables ["XStruSymb"].PrimaryKey = new DataColumn [] { ds.Tables ["XStruSymb"].Columns ["OkresO"], ds.Tables ["XStruSymb"].Columns ["Tablica"], ds.Tables ["XStruSymb"].Columns ["Kolumna"] };
      return ds;
    }

    /// <summary>
    /// Pobierz obiekt
    /// </summary>
    /// <param name="okresO"></param>
    /// <param name="tablica"></param>
    /// <param name="kolumna"></param>
    /// <returns></returns>
    public static XStruSymb DajObiekt(int? okresO, String tablica, String kolumna) {
      // Returns null when no row matches; only the first row is read.
      DataTable dt = baza.PolDajDT_DA("select okresO, tablica, kolumna, naKolumny, dlugKol, iloCzl, opisDef, oper, dataCzas from XStruSymb where OkresO=@0 AND Tablica=@1 AND Kolumna=@2", (object)okresO ?? DBNull.Value, DbType.Int16, okresO == null ? 1 : 2, (object)tablica ?? DBNull.Value, DbType.AnsiString, tablica == null ? 1 : tablica.Length, (object)kolumna ?? DBNull.Value, DbType.AnsiString, kolumna == null ? 1 : kolumna.Length);
      XStruSymb xStruSymb = null;
      if (dt.Rows.Count > 0) {
        xStruSymb = DataRow2XStruSymb(dt.Rows[0]);
      }
      return xStruSymb;
    }

    /// <summary>
    /// Sprawdzenie, czy wiersz istnieje
    /// </summary>
    /// <param name="okresO"></param>
    /// <param name="tablica"></param>
    /// <param name="kolumna"></param>
    /// <returns></returns>
    public static bool CzyIstnieje(int? okresO, String tablica, String kolumna) {
       // True when at least one row has this three-part key.
       return baza.PolDajInt("select count(*) from XStruSymb where OkresO=@0 AND Tablica=@1 AND Kolumna=@2", (object)okresO ?? DBNull.Value, DbType.Int16, okresO == null ? 1 : 2, (object)tablica ?? DBNull.Value, DbType.AnsiString, tablica == null ? 1 : tablica.Length, (object)kolumna ?? DBNull.Value, DbType.AnsiString, kolumna == null ? 1 : kolumna.Length) > 0;
    }
    /// <summary>
    /// Tworzy nowy obiekt
    /// </summary>
    /// <returns></returns>
    public bool Dopisz() {
      // Oper is always the logged-in user and DataCzas is always the server's GetDate(); the oper
      // and dataCzas fields are not written. Each parameter is a value, DbType and size triple:
      // null goes as DBNull with size 1, Int16 with size 2, and strings with their length.
      baza.PolBezW("insert into XStruSymb(OkresO, Tablica, Kolumna, NaKolumny, DlugKol, IloCzl, OpisDef, Oper, DataCzas) values (@0, @1, @2, @3, @4, @5, @6, @7, GetDate())", (object)okresO ?? DBNull.Value, DbType.Int16, okresO == null ? 1 : 2, (object)tablica ?? DBNull.Value, DbType.AnsiString, tablica == null ? 1 : tablica.Length, (object)kolumna ?? DBNull.Value, DbType.AnsiString, kolumna == null ? 1 : kolumna.Length, (object)naKolumny ?? DBNull.Value, DbType.AnsiString, naKolumny == null ? 1 : naKolumny.Length, (object)dlugKol ?? DBNull.Value, DbType.Int16, dlugKol == null ? 1 : 2, (object)iloCzl ?? DBNull.Value, DbType.Int16, iloCzl == null ? 1 : 2, (object)opisDef ?? DBNull.Value, DbType.AnsiString, opisDef == null ? 1 : opisDef.Length, upr.Login, DbType.AnsiString, upr.Login.Length);
      return true;
    }
    /// <summary>
    /// Modyfikacja obiektu
    /// </summary>
    /// <returns></returns>
    public bool Modyfikuj() {
      // The WHERE repeats the current key values already used in @0 to @2, so this can't move a
      // row to another key; it rewrites the other columns and the stamp.
      baza.PolBezW("update XStruSymb set OkresO=@0, Tablica=@1, Kolumna=@2, NaKolumny=@3, DlugKol=@4, IloCzl=@5, OpisDef=@6, Oper=@7, DataCzas=GetDate() where OkresO=@8 and Tablica=@9 and Kolumna=@10", (object)okresO ?? DBNull.Value, DbType.Int16, okresO == null ? 1 : 2, (object)tablica ?? DBNull.Value, DbType.AnsiString, tablica == null ? 1 : tablica.Length, (object)kolumna ?? DBNull.Value, DbType.AnsiString, kolumna == null ? 1 : kolumna.Length, (object)naKolumny ?? DBNull.Value, DbType.AnsiString, naKolumny == null ? 1 : naKolumny.Length, (object)dlugKol ?? DBNull.Value, DbType.Int16, dlugKol == null ? 1 : 2, (object)iloCzl ?? DBNull.Value, DbType.Int16, iloCzl == null ? 1 : 2, (object)opisDef ?? DBNull.Value, DbType.AnsiString, opisDef == null ? 1 : opisDef.Length, upr.Login, DbType.AnsiString, upr.Login.Length, (object)okresO ?? DBNull.Value, DbType.Int16, okresO == null ? 1 : 2, (object)tablica ?? DBNull.Value, DbType.AnsiString, tablica == null ? 1 : tablica.Length, (object)kolumna ?? DBNull.Value, DbType.AnsiString, kolumna == null ? 1 : kolumna.Length);
      return true;
    }
    /// <summary>
    /// Usunięcie obiektu
    /// </summary>
    /// <returns></returns>
    public bool Usun() {
      baza.OtworzPolaczenie();
      // Commit, rollback and closing happen here only when this call opened the transaction;
      // otherwise they are left to the enclosing one.
      bool transakcja = baza.OtworzTransakcje();
      // These only update the in-memory object; Modyfikuj writes Oper from upr.Login and DataCzas
      // from GetDate().
      oper = upr.Login;
      dataCzas = DateTime.Now;
      try {
        // The update and delete share one transaction, so the row is stamped with the deleting
        // user just before it goes, and both are rolled back together if the delete fails.
        Modyfikuj();
        baza.PolBezW("delete from XStruSymb where OkresO=@0 and Tablica=@1 and Kolumna=@2 ", (object)okresO ?? DBNull.Value, DbType.Int16, okresO == null ? 1 : 2, (object)tablica ?? DBNull.Value, DbType.AnsiString, tablica == null ? 1 : tablica.Length, (object)kolumna ?? DBNull.Value, DbType.AnsiString, kolumna == null ? 1 : kolumna.Length);
        if (transakcja) {
          baza.ZamknijTransakcje(true);
          baza.ZamknijPolaczenie();
        }
      } catch (Exception ex) {
        if (transakcja) { 
          baza.ZamknijTransakcje(false);
          baza.ZamknijPolaczenie();
        }
        throw ex;
      }
      return true;
    }

    /// <summary>
    /// Pobranie informacji z wiersza do obiektu
    /// </summary>
    /// <param name="dr"></param>
    /// <returns></returns>
    public static XStruSymb DataRow2XStruSymb(DataRow dr) {
      // Each field is read in its own try, so a missing or unparsable column leaves only that
      // field null. For example, a DBNull DlugKol gives "", int.Parse throws, and dlugKol stays
      // null; string columns holding DBNull become "" instead.
      try {
        XStruSymb xStruSymb = new XStruSymb();
        try { xStruSymb.okresO = int.Parse(dr["OkresO"].ToString()); } catch { }
         try { xStruSymb.tablica = dr["Tablica"].ToString(); } catch { }
         try { xStruSymb.kolumna = dr["Kolumna"].ToString(); } catch { }
         try { xStruSymb.naKolumny = dr["NaKolumny"].ToString(); } catch { }
        try { xStruSymb.dlugKol = int.Parse(dr["DlugKol"].ToString()); } catch { }
        try { xStruSymb.iloCzl = int.Parse(dr["IloCzl"].ToString()); } catch { }
         try { xStruSymb.opisDef = dr["OpisDef"].ToString(); } catch { }
         try { xStruSymb.oper = dr["Oper"].ToString(); } catch { }
        try { xStruSymb.dataCzas = DateTime.Parse(dr["DataCzas"].ToString()); } catch { }
        
        return xStruSymb;
      } catch {
        return null;
      }
    }

    /// <summary>
    /// Poszukiwanie pozycji o wspólnym kluczu
    /// </summary>
    /// <param name="x"></param>
    /// <param name="dt"></param>
    public static int SzukajPozWDT(XStruSymb x, DataTable dt) {
      // Compares the three key columns as strings: okresO 5 matches a cell "5", and a null okresO
      // matches a DBNull cell because both give "". x.tablica and x.kolumna must be non-null.
      // Returns the first matching index, or -1.
      if (x != null) {
        int i;
        for (i = 0; i < dt.Rows.Count; i++) {
          if (dt.Rows[i]["OkresO"].ToString() == x.okresO.ToString() && dt.Rows[i]["Tablica"].ToString() == x.tablica.ToString() && dt.Rows[i]["Kolumna"].ToString() == x.kolumna.ToString()) {
            break;
          }
        }
        if (i != dt.Rows.Count) {
          return i;
        }
        return -1;
      }
      return -1;
    }

    /// <summary>
    /// Poszukiwanie pozycji o wspólnym kluczu
    /// </summary>
    /// <param name="nazwaKolumny"></param>
    /// <param name="wartKolumny"></param>
    /// <param name="dt"></param>
    /// <returns></returns>
    public static XStruSymb SzukajPozWDTPoKolumnie(string nazwaKolumny, string wartKolumny, DataTable dt) {
      // Any exception, such as an unknown column name, returns null just as no match does.
      try {
        int i;
        // Linear scan that stops at the first row whose column text equals wartKolumny.
        for (i = 0; i < dt.Rows.Count && dt.Rows[i][nazwaKolumny].ToString() != wartKolumny; i++) {
        }
        if (i == dt.Rows.Count) {
          return null;
        }
        return DataRow2XStruSymb(dt.Rows[i]);
      } catch {
        return null;
      }
    }
    #region Implementacja IKlasaDziedzinowa
    /// <summary>
    /// Pobranie obiektu
    /// </summary>
    /// <param name="klucz"></param>
    /// <returns></returns>
    public IKlasaDziedzinowa I_PobierzObiekt(string klucz) {
      return null;
    }

    /// <summary>
    /// Sprawdzenie poprawności
    /// </summary>
    /// <param name="klucz"></param>
    /// <returns></returns>
    public bool I_SprawdzPoprawnosc(string klucz) {
      return false;
    }

    /// <summary>
    /// pobranie opisu 
    /// </summary>
    /// <param name="klucz"></param>
    /// <returns></returns>
    public string I_PobierzOpis(string klucz) {
      return "";
    }

    /// <summary>
    /// Wygeneruj sobie klucz
    /// </summary>
    /// <returns></returns>
    public string I_DajKlucz() {
      return "";
    }

    #endregion
  }
}
