/*
 * Maps rows of the general cash document type dictionary to objects and back through the static
 * DostepBd set by SetBaza. DajWszystko and DajObiekt read, CzyIstnieje checks a symbol, and
 * Dopisz, Modyfikuj and Usun write using positional parameters built by Parametry. SetBaza must
 * run first, and SetUprawnienia must run before any write. The operator stored on every insert and
 * update is the login from the static permissions, not the oper field.
 */
using System;
using System.Data;
using Infra.Bazy;

namespace Infra.Kasa
{
  /// <summary>
  /// Słownik ogólny rodzajów dokumentów kasowych (tabela KASASlowRodzajeDok), wspólny dla okresów: symbol,
  /// nazwa, działanie ('P' przychód, 'R' rozchód), zakres rozrachunków (' ' wszystkie, 'N' należności,
  /// 'Z' zobowiązania) i wydruk z liczbą egzemplarzy. KASARodzajeDok przypisuje rodzaje do kas w okresie.
  /// </summary>
  [Infra.Formy.InitDb]
  [Infra.Formy.InitUpr]
  public class KASASlowRodzajeDok
  {
    public string syRodzDokumentu;
    public string nazwaDokumentu;
    public char? dzialanie;
    public char? zakresNalZob;
    public bool? wskaznikDrukowania;
    public int? ileEgzemplarzy;
    public string oper;
    public DateTime? dataCzas;

    static DostepBd baza;
    static Infra.Bezpieczenstwo.Uprawnienia upr;

    public static void SetBaza(DostepBd baza1)
    {
      baza = baza1;
    }

    public static void SetUprawnienia(Infra.Bezpieczenstwo.Uprawnienia upr1)
    {
      upr = upr1;
    }

    /// <summary>
    /// This is the shared column order; Parametry and the insert values follow it, and the server
    /// fills DataCzas.
    /// </summary>
    const string Kolumny = "SyRodzDokumentu, NazwaDokumentu, Dzialanie, ZakresNalZob, WskaznikDrukowania, IleEgzemplarzy, Oper, DataCzas";

    /// <summary>Cały słownik w tabeli "KASASlowRodzajeDok" zbioru ds, z kluczem SyRodzDokumentu.</summary>
    public static DataSet DajWszystko(DataSet ds)
    {
      baza.PolDajDS_DA("select " + Kolumny + " from KASASlowRodzajeDok order by SyRodzDokumentu", "KASASlowRodzajeDok", ds);
      DataTable t = ds.Tables["KASASlowRodzajeDok"];
      // The key lets callers find a row by symbol in the returned table.
      t.PrimaryKey = new DataColumn[] { t.Columns["SyRodzDokumentu"] };
      return ds;
    }

    /// <summary>Rodzaj o symbolu syRodzDokumentu; null, gdy go nie ma.</summary>
    public static KASASlowRodzajeDok DajObiekt(string syRodzDokumentu)
    {
      // Parameters come as value, type and size. The symbol must not be null, since its length
      // sizes @0.
      DataTable dt = baza.PolDajDT_DA("select " + Kolumny + " from KASASlowRodzajeDok where SyRodzDokumentu=@0",
        syRodzDokumentu, DbType.AnsiString, syRodzDokumentu.Length);
      if (dt.Rows.Count == 0)
        return null;
      DataRow dr = dt.Rows[0];
      KASASlowRodzajeDok x = new KASASlowRodzajeDok();
      x.syRodzDokumentu = dr["SyRodzDokumentu"].ToString();
      x.nazwaDokumentu = dr.IsNull("NazwaDokumentu") ? null : dr["NazwaDokumentu"].ToString();
      // An empty or null action becomes null, while an empty or null range becomes ' ', the value
      // for all settlements.
      x.dzialanie = dr.IsNull("Dzialanie") || dr["Dzialanie"].ToString() == "" ? default(char?) : dr["Dzialanie"].ToString()[0];
      x.zakresNalZob = dr.IsNull("ZakresNalZob") || dr["ZakresNalZob"].ToString() == "" ? ' ' : dr["ZakresNalZob"].ToString()[0];
      x.wskaznikDrukowania = dr.IsNull("WskaznikDrukowania") ? default(bool?) : Convert.ToBoolean(dr["WskaznikDrukowania"]);
      x.ileEgzemplarzy = dr.IsNull("IleEgzemplarzy") ? default(int?) : Convert.ToInt32(dr["IleEgzemplarzy"]);
      x.oper = dr.IsNull("Oper") ? null : dr["Oper"].ToString();
      x.dataCzas = dr.IsNull("DataCzas") ? default(DateTime?) : Convert.ToDateTime(dr["DataCzas"]);
      return x;
    }

    public static bool CzyIstnieje(string syRodzDokumentu)
    {
      return baza.PolDajInt("select count(*) from KASASlowRodzajeDok where SyRodzDokumentu=@0", syRodzDokumentu, DbType.AnsiString, syRodzDokumentu.Length) > 0;
    }

    object[] Parametry()
    {
      // These are triples for @0 to @6 in column order. A null text is passed as DBNull with size
      // 1, and DataCzas is not passed because the statements use GetDate().
      return new object[] {
        syRodzDokumentu, DbType.AnsiString, syRodzDokumentu.Length,
        nazwaDokumentu == null ? (object)DBNull.Value : nazwaDokumentu, DbType.AnsiString, nazwaDokumentu == null ? 1 : nazwaDokumentu.Length,
        dzialanie == null ? (object)DBNull.Value : dzialanie.Value.ToString(), DbType.StringFixedLength, 1,
        zakresNalZob == null ? (object)DBNull.Value : zakresNalZob.Value.ToString(), DbType.StringFixedLength, 1,
        wskaznikDrukowania == null ? (object)DBNull.Value : wskaznikDrukowania, DbType.Boolean, 1,
        ileEgzemplarzy == null ? (object)DBNull.Value : ileEgzemplarzy, DbType.Int32, 4,
        upr.Login, DbType.AnsiString, upr.Login.Length };
    }

    public bool Dopisz()
    {
      baza.PolBezW("insert into KASASlowRodzajeDok(" + Kolumny + ") values (@0, @1, @2, @3, @4, @5, @6, GetDate())", Parametry());
      return true;
    }

    public bool Modyfikuj()
    {
      // The symbol appears only in the where clause, so an update cannot rename a type; @1 to @6
      // are rewritten.
      baza.PolBezW("update KASASlowRodzajeDok set NazwaDokumentu=@1, Dzialanie=@2, ZakresNalZob=@3, WskaznikDrukowania=@4, IleEgzemplarzy=@5, Oper=@6, DataCzas=GetDate() where SyRodzDokumentu=@0", Parametry());
      return true;
    }

    public bool Usun()
    {
      // Like Dopisz and Modyfikuj, this returns true whenever the statement call returns without
      // an exception.
      baza.PolBezW("delete from KASASlowRodzajeDok where SyRodzDokumentu=@0", syRodzDokumentu, DbType.AnsiString, syRodzDokumentu.Length);
      return true;
    }
  }
}
