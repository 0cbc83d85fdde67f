using System;
using System.Windows.Forms;
using Infra;
using Infra.Obsluga;
using Infra.Bezpieczenstwo;
using Narzedzia.Telnet;
using Narzedzia.BinDrk;
using Narzedzia.Drukowanie;
using System.Data;
using System.Drawing.Printing;
using Infra.Bazy;
using C1.Win.C1FlexGrid;
using XOkresy;
using Wydruki.Podstawy;
using C1.Win.C1FlexGrid.Util;
using Infra.Konfiguracja;

namespace Wydruki.Podstawy {
public class CntrlXWydrukiWykJez {

  Uprawnienia upr;
  FrmXWydrukiWykJez f;
  string syModulu = "";
  string syWydruku = "";
  string syJezyka = "";

  /// <summary>
  /// Konstruktor klasy
  /// </summary>
  /// <param name="upr">Uprawnienia aktualnie zalogowanego u¿ytkownika</param>
  /// <param name="syModulu">Symnbol modu³u systemowego dla którego uruchomione bêdzie s³ownikowanie</param>
  /// <param name="syWydruku">Symnbol wydruku dla którego uruchomione bêdzie s³ownikowanie</param>
  public CntrlXWydrukiWykJez(Uprawnienia upr, string syModulu, string syWydruku) {
    this.upr = upr;
    this.syModulu = syModulu;
    this.syWydruku = syWydruku;
    }

  public CntrlXWydrukiWykJez(Uprawnienia upr, string syModulu, string syWydruku, string syJezyka) {
    this.upr = upr;
    this.syModulu = syModulu;
    this.syWydruku = syWydruku;
    this.syJezyka = syJezyka;
    }

  /// <summary>
  /// Metoda wyœwietla okno s³ownikowania
  /// </summary>
  /// <param name="oknoRodzica">Okno przedstawiciela, którego wywo³a okno s³ownikowanie</param>
  public void PokazSlownik(IWin32Window oknoRodzica) {
    f = new FrmXWydrukiWykJez(this, upr);
    // Polish is the source language, so it is never chosen as a translation target.
    if (syJezyka != "" && syJezyka != "PL")
      f.ZmienJezyk(syJezyka);
    f.ShowDialog(oknoRodzica);
    f.Dispose();
    }

  /// <summary>
  /// Metoda tworzy i zwraca okno słownikowania z zablokowanym wyborem języka
  /// </summary>
  /// <param name="syJezyka">Symbol języka, na który tłumaczone będą dane</param>
  public System.Windows.Forms.Form DajOkno(String syJezyka) {
    // The language is locked and set before the form is returned, so the caller gets a window
    // fixed to that language.
    f = new FrmXWydrukiWykJez(this, upr);
    f.ZablokujJezyk();
    f.ZmienJezyk(syJezyka);
    f.DontClose();
    return f;
    }

  /// <summary>
  /// Metoda zmienia jêzyk okna s³ownikowania
  /// </summary>
  /// <param name="syJezyka">S³ownik jêzyka na jaki t³umaczone bêd¹ dane</param>
  public void ZmienJezyk(string syJezyka) {
    f.ZmienJezyk(syJezyka);
    }

  /// <summary>
  /// Metoda zwraca tablicê symboli drukuj¹cych zgodnych z podan¹ mask¹
  /// </summary>
  /// <param name="modul">Symbol modu³u, którego symbole drukuj¹ce maj¹ byæ zwrócone</param>
  /// <param name="maska">Maska wyszukiwania. Mo¿na stosowaæ *, stanowi¹ca zastêpstwo dowolnie wielu(równie¿ zerowej liczby) dowolnych znaków.</param>
  public static string[] DajSymboleWydrukowZMaski(string modul, string maska) {
    return XWydrukiWykJez.DajSymboleWydrukowZMaski(modul, maska);
    }

  /// <summary>
  /// Metoda tworzy zestaw danych na potrzeby okna s³ownikowania
  /// </summary>
  /// <param name="ds">DataSet, w którym u¿ytkownik mo¿e dostaæ dane</param>
  internal DSWydruki GetData(DSWydruki ds) {
    try {
      ds.XJezyki.Clear();
      ds.XWydrukiWykJez.Clear();
      ds.XWydrukiWykJezDoTab.Clear();
      ds.XJezykiTeksty.Clear();

      //Wczytaj j¹zyki
      XJezyki.DajJezyki(ds);

      // Grid rows 0 to 4 are built in this fixed order. GetTlum and ZapiszTeksty address them by
      // position: 0 is the short title, 1 to 4 are title lines. If there is no Polish record, [0]
      // throws and the exception goes on to the caller, which reports the missing texts.
      XWydrukiWykJez.DajWszystkoSyJezykaSyModuluSyWydruku(ds, "PL", syModulu, syWydruku);
      XJezykiTeksty.DajWszystko(ds, "PL", syModulu, syWydruku);

      ds.XWydrukiWykJezDoTab.AddXWydrukiWykJezDoTabRow("Tytuł skrócony", ds.XWydrukiWykJez[0].TytulSkrot, "");
      ds.XWydrukiWykJezDoTab.AddXWydrukiWykJezDoTabRow("Tytuł linia 1", ds.XWydrukiWykJez[0].Tytul1, "");
      ds.XWydrukiWykJezDoTab.AddXWydrukiWykJezDoTabRow("Tytuł linia 2", ds.XWydrukiWykJez[0].Tytul2, "");
      ds.XWydrukiWykJezDoTab.AddXWydrukiWykJezDoTabRow("Tytuł linia 3", ds.XWydrukiWykJez[0].Tytul3, "");
      ds.XWydrukiWykJezDoTab.AddXWydrukiWykJezDoTabRow("Tytuł linia 4", ds.XWydrukiWykJez[0].Tytul4, "");

      }
    catch {
      throw;
      }
    return ds;
    }

  internal void GetTlum(DSWydruki ds, string jezyk) {
    DSWydruki ds2 = new DSWydruki();
    XWydrukiWykJez.DajWszystkoSyJezykaSyModuluSyWydruku(ds2, jezyk, syModulu, syWydruku);
    XJezykiTeksty.DajWszystko(ds2, jezyk, syModulu, syWydruku);

    // A translation is copied only when exactly one record exists. Otherwise the column is
    // cleared, so a previously shown language does not linger.
    if (ds2.XWydrukiWykJez.Count == 1) {

      ds.XWydrukiWykJezDoTab.Rows[0][2] = ds2.XWydrukiWykJez[0].TytulSkrot;
      ds.XWydrukiWykJezDoTab.Rows[1][2] = ds2.XWydrukiWykJez[0].Tytul1;
      ds.XWydrukiWykJezDoTab.Rows[2][2] = ds2.XWydrukiWykJez[0].Tytul2;
      ds.XWydrukiWykJezDoTab.Rows[3][2] = ds2.XWydrukiWykJez[0].Tytul3;
      ds.XWydrukiWykJezDoTab.Rows[4][2] = ds2.XWydrukiWykJez[0].Tytul4;
      }
    else {

      ds.XWydrukiWykJezDoTab.Rows[0][2] = "";
      ds.XWydrukiWykJezDoTab.Rows[1][2] = "";
      ds.XWydrukiWykJezDoTab.Rows[2][2] = "";
      ds.XWydrukiWykJezDoTab.Rows[3][2] = "";
      ds.XWydrukiWykJezDoTab.Rows[4][2] = "";
      }

    //Przejscie dla kazdej pozycji w teksacah

    foreach (DSWydruki.XJezykiTekstyRow dr in ds.XJezykiTeksty.Rows) {
      // Translated texts are matched to the Polish ones by LpTekstu within this module.
      DSWydruki.XJezykiTekstyRow dr2 = ds2.XJezykiTeksty.FindBySyJezykaSymbolModuluLpTekstu(jezyk, syModulu, dr.LpTekstu);

      if (dr2 != null) {
        dr.TekstTlumaczony = dr2.Tekst250;
        }
      else {
        dr.TekstTlumaczony = "";
        }
      }
    }

  internal bool ZapiszTeksty(DSWydruki ds, string jezyk) {
    // All title and text writes below are committed together at the end, or rolled back on the
    // first failure.
    Infra.Bazy.DostepBd baza = upr.DajDostepBd();
    baza.OtworzPolaczenie();
    baza.OtworzTransakcje();
    try {
      XWydrukiWykJez rekordTlum = null;
      XWydrukiWykJez rekordPL = XWydrukiWykJez.DajObiekt("PL", syModulu, syWydruku);
      try { rekordTlum = XWydrukiWykJez.DajObiekt(jezyk, syModulu, syWydruku); }
      catch { }

      if (rekordTlum != null) {
        rekordTlum.tytulSkrot = ds.XWydrukiWykJezDoTab[0][2].ToString();
        rekordTlum.tytul1 = ds.XWydrukiWykJezDoTab[1][2].ToString();
        rekordTlum.tytul2 = ds.XWydrukiWykJezDoTab[2][2].ToString();
        rekordTlum.tytul3 = ds.XWydrukiWykJezDoTab[3][2].ToString();
        rekordTlum.tytul4 = ds.XWydrukiWykJezDoTab[4][2].ToString();
        rekordTlum.oper = upr.Login;
        rekordTlum.dataCzas = DateTime.Now;
        if (!rekordTlum.Modyfikuj()) {
          baza.ZamknijTransakcje(false);
          baza.ZamknijPolaczenie();
          return false;
          }
        }
      else {
        // The constructor takes title lines 1 to 4 before the short title, so grid row 0 goes in
        // fifth place. Every other attribute is copied from the Polish record. A missing Polish
        // record throws and ends in the rollback below.
        rekordTlum = new XWydrukiWykJez(
          jezyk, syModulu, syWydruku,
          rekordPL.wersjaOd,
          ds.XWydrukiWykJezDoTab[1][2].ToString(),
          ds.XWydrukiWykJezDoTab[2][2].ToString(),
          ds.XWydrukiWykJezDoTab[3][2].ToString(),
          ds.XWydrukiWykJezDoTab[4][2].ToString(),
          ds.XWydrukiWykJezDoTab[0][2].ToString(),
          rekordPL.czyTlumacz,
          rekordPL.czyWydrukZListy,
          rekordPL.opis512,
          rekordPL.kluczUprawnienie,
          rekordPL.plikDLL,
          rekordPL.nazwaMetody,
          rekordPL.sciezkaKlasy,
          upr.Login,
          DateTime.Now,
          upr.Login,
          DateTime.Now);

        if (!rekordTlum.Dopisz()) {
          baza.ZamknijTransakcje(false);
          baza.ZamknijPolaczenie();
          return false;
          }
        }

      XJezykiTeksty rekordTlumTekstu = null;
      XWydrukiJezykiTeksty rekordTlumTekstu2 = null;

      foreach (DSWydruki.XJezykiTekstyRow dr in ds.XJezykiTeksty.Rows) {
        try {
          // Rows without a translated value are skipped. The typed accessor throws on DBNull, so
          // the catch also skips them.
          if ((object)dr.TekstTlumaczony == DBNull.Value) continue;
          }
        catch { continue; }

        rekordTlumTekstu = null;
        try {
          XJezykiTeksty.DajObiekt("PL", syModulu, dr.LpTekstu);
          rekordTlumTekstu = XJezykiTeksty.DajObiekt(jezyk, syModulu, dr.LpTekstu);
          }
        catch { }

        if (rekordTlumTekstu != null) {
          rekordTlumTekstu.oper = upr.Login;
          rekordTlumTekstu.dataCzas = DateTime.Now;
          rekordTlumTekstu.tekst250 = dr.TekstTlumaczony;
          if (!rekordTlumTekstu.Modyfikuj()) {
            baza.ZamknijTransakcje(false);
            baza.ZamknijPolaczenie();
            return false;
            }
          continue;
          }

        // A new text needs two rows: the text itself and a link tying it to this printout. A
        // failure of either insert rolls back everything.
        rekordTlumTekstu = new XJezykiTeksty(
            jezyk,
            syModulu,
            dr.LpTekstu,
            dr.DlugoscTekstu,
            dr.TekstTlumaczony,
            dr.GrupaTekstu[0],
            DateTime.Now,
            upr.Login,
            upr.Login,
            DateTime.Now);

        rekordTlumTekstu2 = new XWydrukiJezykiTeksty(
            jezyk,
            syModulu,
            syWydruku,
            dr.LpTekstu,
            upr.Login,
            DateTime.Now);

        if (!rekordTlumTekstu.Dopisz()) {
          baza.ZamknijTransakcje(false);
          baza.ZamknijPolaczenie();
          return false;
          }

        if (!rekordTlumTekstu2.Dopisz()) {
          baza.ZamknijTransakcje(false);
          baza.ZamknijPolaczenie();
          return false;
          }

        }

      }
    catch {
      // Any exception rolls back the whole save and is reported as false instead of being
      // rethrown.
      baza.ZamknijTransakcje(false);
      baza.ZamknijPolaczenie();
      return false;
      }
    baza.ZamknijTransakcje(true);
    baza.ZamknijPolaczenie();
    return true;
    }

  }
}
