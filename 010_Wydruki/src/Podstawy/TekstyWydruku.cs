/*
 * Gathers the titles and numbered texts of one printout in a chosen language, falling back to the
 * Polish ("PL") version wherever the translation is missing or empty. Titles are resolved once in
 * the constructor and kept in fields. Texts are looked up on each DajTekst call in two DataSets
 * that the constructor fills.
 */
using System;
using Infra.Formy;
using Infra.Bazy;

namespace Wydruki.Podstawy
{
  /// <summary>
  /// Klasa do pozyskiwania tekstów dokumentu
  /// </summary>
  [InitDb]
  public class TekstyWydruku
  {
    public static void SetBaza(DostepBd baza)
    {
      TekstyWydruku.baza = baza;
    }

    #region Deklaracje

    private static DostepBd baza;

    private string syJezyka = "";

    private string syModulu = "";

    private string syWydruku = "";

    private string tytulSkrot = "";
    private string tytul1 = "";
    private string tytul2 = "";
    private string tytul3 = "";
    private string tytul4 = "";

    private Wydruki.Podstawy.Teksty.DSTeksty dsBase = null;
    private Wydruki.Podstawy.Teksty.DSTeksty dsTlum = null;
    #endregion

    public TekstyWydruku(string syJezyka, string symbolModulu, string symbolWydruku)
    {
      this.syJezyka = syJezyka;
      this.syModulu = symbolModulu;
      this.syWydruku = symbolWydruku;

      XWydrukiWykJez ent = null;
      XWydrukiWykJez cdPl = null;

      // ent stays null when the lookup for the chosen language throws; the PL record is read
      // without a guard, so a failure there ends the constructor with that exception.
      try
      {
        ent = XWydrukiWykJez.DajObiekt(syJezyka, symbolModulu, symbolWydruku);
      }
      catch
      {
      }
      cdPl = XWydrukiWykJez.DajObiekt("PL", symbolModulu, symbolWydruku);

      // Each title takes the translated value when it is non-empty, otherwise the PL one; when ent
      // is null the property access throws and the catch falls back to PL as well. Example: tytul2
      // empty in the chosen language and "X" in PL gives "X".
      try
      {
        if (ent.tytulSkrot != "")
          tytulSkrot = ent.tytulSkrot;
        else
          tytulSkrot = cdPl.tytulSkrot;
      }
      catch
      {
        tytulSkrot = cdPl.tytulSkrot;
      }

      try
      {
        if (ent.tytul1 != "")
          tytul1 = ent.tytul1;
        else
          tytul1 = cdPl.tytul1;
      }
      catch
      {
        tytul1 = cdPl.tytul1;
      }

      try
      {
        if (ent.tytul2 != "")
          tytul2 = ent.tytul2;
        else
          tytul2 = cdPl.tytul2;
      }
      catch
      {
        tytul2 = cdPl.tytul2;
      }

      try
      {
        if (ent.tytul3 != "")
          tytul3 = ent.tytul3;
        else
          tytul3 = cdPl.tytul3;
      }
      catch
      {
        tytul3 = cdPl.tytul3;
      }

      try
      {
        if (ent.tytul4 != "")
          tytul4 = ent.tytul4;
        else
          tytul4 = cdPl.tytul4;
      }
      catch
      {
        tytul4 = cdPl.tytul4;
      }

      // Two separate sets keep the PL texts apart from the translated ones, so DajTekst can search
      // each on its own key.
      dsBase = new Wydruki.Podstawy.Teksty.DSTeksty();
      dsTlum = new Wydruki.Podstawy.Teksty.DSTeksty();
      XJezykiTeksty.DajWszystko(dsBase, "PL", symbolModulu, syWydruku);
      XJezykiTeksty.DajWszystko(dsTlum, syJezyka, symbolModulu, syWydruku);
    }

    public string TytulSkrot
    {
      get { return tytulSkrot; }
    }

    public string Tytul1
    {
      get { return tytul1; }
    }

    public string Tytul2
    {
      get { return tytul2; }
    }

    public string Tytul3
    {
      get { return tytul3; }
    }

    public string Tytul4
    {
      get { return tytul4; }
    }

    public string SyJezyka
    {
      get { return syJezyka; }
    }

    public string SymbolModulu
    {
      get { return syModulu; }
    }

    public string WymbolWydruku
    {
      get { return syWydruku; }
    }

    /// <summary>
    /// Looks in the translated set first; a missing row, an empty text or any exception leaves s
    /// empty and moves the search to PL. Only when the PL lookup also fails does it throw, so an
    /// empty translation with a PL text returns the PL text.
    /// </summary>
    public string DajTekst(int lpTekstu)
    {
      string s = "";
      try
      {
        // Int16.Parse turns the int into the short key type; a number outside -32768..32767 fails
        // here and in the PL lookup, so the method ends with the exception.
        s = dsTlum.XJezykiTeksty.FindBySyJezykaSymbolModuluLpTekstu(syJezyka, syModulu, Int16.Parse(lpTekstu.ToString())).Tekst250;
      }
      catch
      { }

      if (s == "")
      {
        try
        {
          s = dsBase.XJezykiTeksty.FindBySyJezykaSymbolModuluLpTekstu("PL", syModulu, Int16.Parse(lpTekstu.ToString())).Tekst250;
        }
        catch
        {
          throw new Exception("Nie odnaleziono tekstu o podanym numerze");
        }
      }

      return s;
    }
  }
}
