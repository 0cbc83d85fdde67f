/*
 * Provides the controller behind the limit and progressive-table dictionaries. It opens the
 * dictionary form in full-edit, lookup or edit-without-selection mode, saves header and monthly or
 * yearly limit rows inside database transactions, and copies the rows of the latest earlier change
 * date to a new change date. It also computes relief and progressive values from the V2 limit
 * rows. The data it works on is the dataset of the linked CtrlXSlSkPl controller, and all database
 * writes except the V2 copy go through the static connection that SetBaza stores. The form object
 * is created on the first call that needs it and is reused afterwards, and data is loaded only at
 * that first creation.
 */
using System;
using System.Data;
using System.Windows.Forms;

using Infra.Standardy;
using Infra.Bezpieczenstwo;
using Infra.Bazy;
using Infra.Oferty;
using Infra.Inne;
using Infra.Wydruki;
using Infra.Narzedzia;
using Infra.Formy;
using C1.Win.C1Report;
using C1.Win.C1TrueDBGrid;
using Infra.GarmeTor.Oferta;
using Infra.GarmeTor.XKP;
using Infra.GarmeTor.XKP.Pomocnicze;

namespace Infra.GarmeTor.XKPSlowniki
{
  //prawa do pozycji "Tabele limitów i wskaźników"

  [InitDb] //UWAGA INIT BD
  public class CtrlKPLimity : WywolaniePozycjiInfraMenu<IObslugaWOkresieWywolaniaInfraMenu>
  {
    public enum KlasaTabeliEnum { TabelaLimitow, TabelaProgresywna }
    public enum TrybWywolaniaSlownikaEnum {PelnySlownik, TabeleLimitow, TabeleProgresywne}
    private enum TrybWspolpracyEnum { Indywidualny, PolaczenieXSlSkPl }

    /// <summary>
    /// Each entry method overwrites this field before creating or showing the form, so the
    /// TrybPracySlownika property always reflects the most recent call.
    /// </summary>
    private StrukturyDanychKP.TrybPracySlownikaEnum trybPracySlownika=StrukturyDanychKP.TrybPracySlownikaEnum.PelnaObsluga;
    private TrybWywolaniaSlownikaEnum trybWywolaniaSlownika;
    /// <summary>
    /// Supplies the dataset that KPSlLimityDataSet exposes and performs the data loading. It is set
    /// only by Init4CtrlXSlSkPl, so an instance made with the public constructor alone has no
    /// dataset.
    /// </summary>
    private CtrlXSlSkPl refCtrlXSlSkPL;
    /// <summary>
    /// Static field, so every instance shares one connection object. SetBaza must run before any
    /// save, delete or change-date initialisation method, because those call it without a null
    /// check.
    /// </summary>
    private static DostepBd baza;

    public static void SetBaza(DostepBd baza1)
    {
        baza = baza1;
    }

    /// <summary>
    /// Hands back the linked controller's dataset directly. All in-memory edits made here are
    /// therefore visible through that controller as well.
    /// </summary>
    public KPSKLPLDataSet KPSlLimityDataSet
    {
      get { return refCtrlXSlSkPL.SKLPLDataSet;} 
    }

    public StrukturyDanychKP.TrybPracySlownikaEnum TrybPracySlownika
    {
      get { return trybPracySlownika; }
    }

    public TrybWywolaniaSlownikaEnum TrybWywolaniaSlownika
    {
      get { return trybWywolaniaSlownika; }
    }

    public CtrlKPLimity(Uprawnienia par_uprawnienia) : base(par_uprawnienia)
    {
    }

    /// <summary>
    /// Does not create an instance itself. It asks CtrlXSlSkPl for its handle and returns the
    /// limits controller held there, or null when no handle is returned.
    /// </summary>
    public static CtrlKPLimity DajUchwyt(Uprawnienia par_uprawnienia)
    {
      CtrlXSlSkPl objCtrlXSlSkPl = CtrlXSlSkPl.DajUchwyt(par_uprawnienia);
      if (objCtrlXSlSkPl == null) return null;
      return objCtrlXSlSkPl.RefCtrlKPLimity;
    }

    /// <summary>
    /// Builds the instance and links it to the given CtrlXSlSkPl before initialisation, so the
    /// dataset is reachable from the start. Returns null if initialisation reports failure.
    /// </summary>
    internal static CtrlKPLimity Init4CtrlXSlSkPl(Uprawnienia par_uprawnienia, CtrlXSlSkPl ctrlxslskpl)
    {
      CtrlKPLimity obiekt = new CtrlKPLimity(par_uprawnienia);
      obiekt.refCtrlXSlSkPL = ctrlxslskpl;
      if (obiekt.InicjowanieObiektow())
        return obiekt;
      else
        return null;
    }

    private bool InicjowanieObiektow()
    {
      return true;
    }

    /// <summary>
    /// Menu entry for the full dictionary. It sets both mode fields, builds and loads the form only
    /// when none exists, then brings an open form to the front or opens a hidden one.
    /// </summary>
    [InfraExecutable("FENLANIX", "Tabele limitów i wskaźników")]
    [InfraPerm("KP","TABELE","LIMITY")]
    public void WywolanieSlLimityNaglowkiPelnaObsluga()
    {
      trybPracySlownika = StrukturyDanychKP.TrybPracySlownikaEnum.PelnaObsluga;
      trybWywolaniaSlownika=TrybWywolaniaSlownikaEnum.PelnySlownik;
      if (ObslugaWywolaniaInfraMenu == null)
      {
        ObslugaWywolaniaInfraMenu = SlLimity.InitSlLimityNaglowki(this);
        // Data is read only together with the first creation of the form. Later calls reuse
        // whatever the dataset already holds.
        WczytanieDanychKPLIMITYDataSet();
      }
      // A second menu call on an open form only activates it, so the dictionary is never shown
      // twice.
      if (ObslugaWywolaniaInfraMenu.Visible)
        ObslugaWywolaniaInfraMenu.Activate();
      else
        ObslugaWywolaniaInfraMenu.WywolanieInfraMenu(0, null);
    }

    /// <summary>
    /// Lookup mode over the full dictionary. It returns the result of the form's Szukaj for the
    /// given starting object and parent window.
    /// </summary>
    public KPLimityNaglowki WywolanieSlLimityNaglowkiPomoc(KPLimityNaglowki wybranyObiekt, IWin32Window oknoRodzica)
    {
      trybPracySlownika = StrukturyDanychKP.TrybPracySlownikaEnum.Pomoc;
      trybWywolaniaSlownika = TrybWywolaniaSlownikaEnum.PelnySlownik;

      // Cast before the null check so that an already existing form is reused. When no form exists
      // yet, the assignment below fills both references at once.
      SlLimity objWywolanieSl = ObslugaWywolaniaInfraMenu as SlLimity;
      if (ObslugaWywolaniaInfraMenu == null)
      {
        ObslugaWywolaniaInfraMenu = objWywolanieSl = SlLimity.InitSlLimityNaglowki(this);
        WczytanieDanychKPLIMITYDataSet();
      }

      return objWywolanieSl.Szukaj(wybranyObiekt, oknoRodzica);
    }

    /// <summary>
    /// Same flow as the lookup, with the edit-without-selection mode.
    /// </summary>
    public KPLimityNaglowki WywolanieSlLimityNaglowkiPomocZPelnaObsluga(KPLimityNaglowki poczatkowyObiekt, IWin32Window oknoRodzica)
    {
        trybPracySlownika = StrukturyDanychKP.TrybPracySlownikaEnum.PelnaObslugaBezWyboru;
        trybWywolaniaSlownika = TrybWywolaniaSlownikaEnum.PelnySlownik;

        SlLimity objWywolanieSl = ObslugaWywolaniaInfraMenu as SlLimity;
        if (ObslugaWywolaniaInfraMenu == null)
        {
            ObslugaWywolaniaInfraMenu = objWywolanieSl = SlLimity.InitSlLimityNaglowki(this);
            WczytanieDanychKPLIMITYDataSet();
        }

        return objWywolanieSl.Szukaj(poczatkowyObiekt, oknoRodzica);
    }


    /// <summary>
    /// Menu entry restricted to limit tables. The flow is identical to the full-dictionary entry;
    /// only the call mode differs.
    /// </summary>
    [InfraExecutable("FENLANIX", "Tabele limitów")]
    [InfraPerm("KP", "TABELE", "LIMITY")]
    public void WywolanieSlTabeleLimitowPelnaObsluga()
    {
      trybPracySlownika = StrukturyDanychKP.TrybPracySlownikaEnum.PelnaObsluga;
      trybWywolaniaSlownika = TrybWywolaniaSlownikaEnum.TabeleLimitow ;
      if (ObslugaWywolaniaInfraMenu == null)
      {
        ObslugaWywolaniaInfraMenu = SlLimity.InitSlLimityNaglowki(this);
        WczytanieDanychKPLIMITYDataSet();
      }
      if (ObslugaWywolaniaInfraMenu.Visible)
        ObslugaWywolaniaInfraMenu.Activate();
      else
        ObslugaWywolaniaInfraMenu.WywolanieInfraMenu(0, null);
    }

    /// <summary>
    /// Lookup limited to limit tables. It shares the creation and load rules of the other lookup
    /// methods.
    /// </summary>
    public KPLimityNaglowki WywolanieSlTabeleLimitowPomoc(KPLimityNaglowki poczatkowyObiekt, IWin32Window oknoRodzica)
    {
      trybPracySlownika = StrukturyDanychKP.TrybPracySlownikaEnum.Pomoc;
      trybWywolaniaSlownika = TrybWywolaniaSlownikaEnum.TabeleLimitow;
      SlLimity objWywolanieSl = ObslugaWywolaniaInfraMenu as SlLimity;
      if (ObslugaWywolaniaInfraMenu == null)
      {
        ObslugaWywolaniaInfraMenu = objWywolanieSl=SlLimity.InitSlLimityNaglowki(this);
        WczytanieDanychKPLIMITYDataSet();
      }
      return objWywolanieSl.Szukaj(poczatkowyObiekt, oknoRodzica);
    }

    /// <summary>
    /// Edit-without-selection over limit tables.
    /// </summary>
    public KPLimityNaglowki WywolanieSlTabeleLimitowPomocZPelnaObsluga(KPLimityNaglowki poczatkowyObiekt, IWin32Window oknoRodzica)
    {
        trybPracySlownika = StrukturyDanychKP.TrybPracySlownikaEnum.PelnaObslugaBezWyboru;
        trybWywolaniaSlownika = TrybWywolaniaSlownikaEnum.TabeleLimitow;
        SlLimity objWywolanieSl = ObslugaWywolaniaInfraMenu as SlLimity;
        if (ObslugaWywolaniaInfraMenu == null)
        {
            ObslugaWywolaniaInfraMenu = objWywolanieSl = SlLimity.InitSlLimityNaglowki(this);
            WczytanieDanychKPLIMITYDataSet();
        }
        return objWywolanieSl.Szukaj(poczatkowyObiekt, oknoRodzica);
    }

    /// <summary>
    /// Menu entry restricted to progressive tables, using the same permission as the other entries.
    /// </summary>
    [InfraExecutable("FENLANIX", "Tabele progresywne")]
    [InfraPerm("KP", "TABELE", "LIMITY")]
    public void WywolanieSlTabeleProgresywnePelnaObsluga()
    {
      trybPracySlownika = StrukturyDanychKP.TrybPracySlownikaEnum.PelnaObsluga;
      trybWywolaniaSlownika = TrybWywolaniaSlownikaEnum.TabeleProgresywne;
      if (ObslugaWywolaniaInfraMenu == null)
      {
        ObslugaWywolaniaInfraMenu = SlLimity.InitSlLimityNaglowki(this);
        WczytanieDanychKPLIMITYDataSet();
      }
      if (ObslugaWywolaniaInfraMenu.Visible)
        ObslugaWywolaniaInfraMenu.Activate();
      else
        ObslugaWywolaniaInfraMenu.WywolanieInfraMenu(0, null);
    }

    /// <summary>
    /// Lookup limited to progressive tables.
    /// </summary>
    public KPLimityNaglowki WywolanieSlTabeleProgresywnePomoc(KPLimityNaglowki poczatkowyObiekt, IWin32Window oknoRodzica)
    {
        trybPracySlownika = StrukturyDanychKP.TrybPracySlownikaEnum.Pomoc;
        trybWywolaniaSlownika = TrybWywolaniaSlownikaEnum.TabeleProgresywne;
        SlLimity objWywolanieSl = ObslugaWywolaniaInfraMenu as SlLimity;
        if (ObslugaWywolaniaInfraMenu == null)
        {
            ObslugaWywolaniaInfraMenu = objWywolanieSl = SlLimity.InitSlLimityNaglowki(this);
            WczytanieDanychKPLIMITYDataSet();
        }
        return objWywolanieSl.Szukaj(poczatkowyObiekt,oknoRodzica);
    }

    /// <summary>
    /// Edit-without-selection over progressive tables.
    /// </summary>
    public KPLimityNaglowki WywolanieSlTabeleProgresywnePomocZPelnaObsluga(KPLimityNaglowki poczatkowyObiekt, IWin32Window oknoRodzica)
    {
        trybPracySlownika = StrukturyDanychKP.TrybPracySlownikaEnum.PelnaObslugaBezWyboru;
        trybWywolaniaSlownika = TrybWywolaniaSlownikaEnum.TabeleProgresywne;
        SlLimity objWywolanieSl = ObslugaWywolaniaInfraMenu as SlLimity;
        if (ObslugaWywolaniaInfraMenu == null)
        {
            ObslugaWywolaniaInfraMenu = objWywolanieSl = SlLimity.InitSlLimityNaglowki(this);
            WczytanieDanychKPLIMITYDataSet();
        }
        return objWywolanieSl.Szukaj(poczatkowyObiekt, oknoRodzica);
    }

    /// <summary>
    /// Delegates the actual reading to the linked controller, which loads the limit tables into the
    /// shared dataset.
    /// </summary>
    public void WczytanieDanychKPLIMITYDataSet()
    {
        // With no dataset there is nothing to fill, so the method returns without loading.
        if (KPSlLimityDataSet == null) return;
        if (refCtrlXSlSkPL != null)
        {
          refCtrlXSlSkPL.WczytanieDanychKPLimityKPSKLPLDataSet();
        }
    }

    /// <summary>
    /// These overloads only update the in-memory table for the header, monthly or yearly record.
    /// Nothing reaches the database here.
    /// </summary>
    public void ZapamietanieDanychDataSet(KPLimityNaglowki kpsl)
    {
      KPSlLimityDataSet.KPLimityNaglowki.AktualizujRekord(kpsl);
    }

    public void ZapamietanieDanychDataSet(KPLimityMc kpsl)
    {
        KPSlLimityDataSet.KPLimityMc.AktualizujRekord(kpsl);
    }

    public void ZapamietanieDanychDataSet(KPLimityRok kpsl)
    {
        KPSlLimityDataSet.KPLimityRok.AktualizujRekord(kpsl);
    }

    
    /// <summary>
    /// Stamps the header with the current time and, when an operator is known, its login. It then
    /// updates the header if its table number already exists and inserts it otherwise, all inside
    /// one transaction.
    /// </summary>
    public bool ZapisanieDanychDoBazy(KPLimityNaglowki kpsl)
    {
      baza.OtworzPolaczenie();
      baza.OtworzTransakcje();
      try
      {
        kpsl.dataCzas = DateTime.Now;
        if (this.UprawnieniaOperatora != null)
            kpsl.oper = UprawnieniaOperatora.Login;
        // The existence test runs inside the open transaction, so the choice between update and
        // insert sees the same state that the write uses.
        if (KPLimityNaglowki.CzyIstnieje(kpsl.nrTablicyKP))
          kpsl.Modyfikuj();
        else
          kpsl.Dopisz();
      }
      catch (Exception)
      {
        // Any exception rolls back, closes the connection and turns into a false result. Callers
        // see no exception, only the boolean.
        baza.ZamknijTransakcje(false);
        baza.ZamknijPolaczenie();
        return false;
      }
      baza.ZamknijTransakcje(true);
      baza.ZamknijPolaczenie();
      return true;
    }

    /// <summary>
    /// The in-memory row is removed only when the database delete reports success. A delete that
    /// returns false still commits and yields true.
    /// </summary>
    public bool UsuniecieZapisu(KPLimityNaglowki kpsl, Form oknowywolujace)
    {
      baza.OtworzPolaczenie();
      baza.OtworzTransakcje();
      try
      {
        if (kpsl.Usun())
        {
          KPSlLimityDataSet.KPLimityNaglowki.UsunZapisSlownika(kpsl.nrTablicyKP.Value);
        }
      }
      catch (Exception)
      {
        baza.ZamknijTransakcje(false);
        baza.ZamknijPolaczenie();
        return false;
      }
      baza.ZamknijTransakcje(true);
      baza.ZamknijPolaczenie();
      return true;
    }

    /// <summary>
    /// Both public wrappers route to the private save with the view type fixed. The view type
    /// decides how a new record is inserted.
    /// </summary>
    public bool ZapisanieDanychDoBazy_TablicaLimitow(KPLimityBase kplimitybase)
    {
        return ZapisanieDanychDoBazy(KPLimityView.WidokKontrolkiEnum.TablicaLimitow, kplimitybase);
    }

    public bool ZapisanieDanychDoBazy_TablicaProgres(KPLimityBase kplimitybase)
    {
        return ZapisanieDanychDoBazy(KPLimityView.WidokKontrolkiEnum.TablicaProgres, kplimitybase);
    }

    /// <summary>
    /// Saves every monthly row (when czylimityMIES is true) or every yearly row for one table and
    /// change date.
    /// </summary>
    public bool ZapisanieDanychDoBazy_TablicaKategorii(int nrtablicykp, DateTime datazmiany, bool czylimityMIES)
    {
        DataRow[] rows = null;
        if (czylimityMIES)
            rows = KPSlLimityDataSet.KPLimityMc.Select_NrTablicyKP_DataZmiany(nrtablicykp, datazmiany);
        else
            rows = KPSlLimityDataSet.KPLimityRok.Select_NrTablicyKP_DataZmiany(nrtablicykp, datazmiany);
        // With no matching rows the method reports success without opening a connection.
        if (rows.Length < 1)
            return true;
        KPLimityBase elem = null;
        // Taken once before the loop, so every row in one save gets the same timestamp and
        // operator. The operator is an empty string when none is known.
        DateTime dataCzas = DateTime.Now;
        string oper = this.UprawnieniaOperatora == null ? "" : UprawnieniaOperatora.Login;

        baza.OtworzPolaczenie();
        baza.OtworzTransakcje();
        try
        {
            foreach (DataRow row in rows)
            {
                if (czylimityMIES)
                    elem = KPLimityMc.DataRow2KPLimityMc(row);
                else
                    elem = KPLimityRok.DataRow2KPLimityRok(row);
                elem.dataCzas = dataCzas;
                elem.oper = oper;

                // Upsert keyed on table number, change date and ordinal. New rows always go
                // through DopiszLimit, never the progressive insert.
                if (elem.CzyIstniejeZapis(elem.nrTablicyKP, elem.dataZmiany, elem.lp))
                    elem.Modyfikuj();
                else
                    elem.DopiszLimit();
            }
        }
        catch (Exception)
        {
            baza.ZamknijTransakcje(false);
            baza.ZamknijPolaczenie();
            return false;
        }
        baza.ZamknijTransakcje(true);
        baza.ZamknijPolaczenie();
        return true;

    }

    /// <summary>
    /// Shared by the two view-specific wrappers. For progressive tables the category is overwritten
    /// with the ordinal as text before saving, for example lp 3 gives kateg "3".
    /// </summary>
    private bool ZapisanieDanychDoBazy(KPLimityView.WidokKontrolkiEnum widoktablicy, KPLimityBase kplimitybase)
    {
      baza.OtworzPolaczenie();
      baza.OtworzTransakcje();
      try
      {
          kplimitybase.dataCzas = DateTime.Now;
          if (this.UprawnieniaOperatora != null)
              kplimitybase.oper = UprawnieniaOperatora.Login;
          //TYLKO DLA TABELI PROGRESYWNYCH
          if (widoktablicy == KPLimityView.WidokKontrolkiEnum.TablicaProgres)
              kplimitybase.kateg = kplimitybase.lp.ToString();

          // An existing record is always modified, whatever the view. A missing one is inserted by
          // the progressive or limit method depending on the view, and with any other view nothing
          // is inserted, yet the transaction still commits and returns true.
          if (kplimitybase.CzyIstniejeZapis(kplimitybase.nrTablicyKP, kplimitybase.dataZmiany, kplimitybase.lp))
              kplimitybase.Modyfikuj();
          else
              if (widoktablicy == KPLimityView.WidokKontrolkiEnum.TablicaProgres)
                  kplimitybase.DopiszProgres();
              else
                  if (widoktablicy == KPLimityView.WidokKontrolkiEnum.TablicaLimitow)
                      kplimitybase.DopiszLimit();
      }
      catch (Exception)
      {
        baza.ZamknijTransakcje(false);
        baza.ZamknijPolaczenie();
        return false;
      }
      baza.ZamknijTransakcje(true);
      baza.ZamknijPolaczenie();
      return true;
    }

    //mieści w sobie limiy kategorii

    public bool UsuniecieZapisu<T>(T kplimityMCROK, IWin32Window oknowywolujace) where T : KPLimityBase
    {
      // Generic over monthly and yearly limit types, so the dataset removes the row from the table
      // that matches T. The in-memory row goes only after a successful database delete.
      baza.OtworzPolaczenie();
      baza.OtworzTransakcje();
      try
      {
        if (kplimityMCROK.Usun())
        {
            KPSlLimityDataSet.UsunZapisKPLimityMCROK<T>(kplimityMCROK);
        }
      }
      catch (Exception)
      {
        baza.ZamknijTransakcje(false);
        baza.ZamknijPolaczenie();
        return false;
      }
      baza.ZamknijTransakcje(true);
      baza.ZamknijPolaczenie();
      return true;
    }
   
    #region Inicjowanie DataZmiany wgRoku/wgMC

    /// <summary>
    /// Runs the yearly change-date initialisation in the database and reads that change date's rows
    /// into the linked dataset, within a single transaction.
    /// </summary>
    public bool InitDataZmiany_ROKwgMC(int nrtablicykp, DateTime datazmiany)
    {
        DateTime datawpisu = DateTime.Now;
        string oper = "";
        if (this.UprawnieniaOperatora != null)
            oper = UprawnieniaOperatora.Login;
        baza.OtworzPolaczenie();
        baza.OtworzTransakcje();
        try
        {
            KPLimityRok.InitDataZmiany_ROKwgMC(nrtablicykp, datazmiany, oper, datawpisu);
            KPLimityRok.DajTabliceDataZmiany(refCtrlXSlSkPL.SKLPLDataSet, nrtablicykp, datazmiany);
        }
        catch (Exception)
        {
            baza.ZamknijTransakcje(false);
            baza.ZamknijPolaczenie();
            return false;
        }
        baza.ZamknijTransakcje(true);
        baza.ZamknijPolaczenie();
        // The list of distinct yearly change dates is rebuilt from the yearly table only after a
        // successful commit. A failed call leaves it unchanged.
        KPSlLimityDataSet.KPLimityRokDataZmiany.LoadUnique_DataZmiany(refCtrlXSlSkPL.SKLPLDataSet.KPLimityRok);
        return true;
    }

    /// <summary>
    /// Reports whether the header's table number is linked elsewhere. It requires a non-null table
    /// number, because it reads Value directly.
    /// </summary>
    public bool PowiazaniaObiektuKPLimityNaglowki(KPLimityNaglowki kplimitynaglowki)
    {
        return KPLimityNaglowki.PowiazaniaNrTablicyKP(kplimitynaglowki.nrTablicyKP.Value);
    }

    /// <summary>
    /// Looks up the yearly limit row for the table using the end of the given year as the reference
    /// date. Returns null when the dataset has no such row.
    /// </summary>
    public KPLimityRok Daj_KPLimitRok(int nrtablicykp, int rok)
    {
        DataRow row = KPSlLimityDataSet.KPLimityRok.Select_NrTablicyKP_MAXDataZmiany(nrtablicykp, XKPDate.KoniecRoku(rok));
        if (row == null) return null;
        return KPLimityRok.DataRow2KPLimityRok(row);
    }
    #endregion

    #region refactoring prądy

    /// <summary>
    /// Copies the V2 rows read for the table, period type and date, inserting each one with its
    /// change date set to dataZmiany. It uses the connection from the permissions object rather
    /// than the static one.
    /// </summary>
    public void KopiujKPLimityV2(int nrTablicyKP, char okr, DateTime dataZmiany)
    {
      try
      {
        this.uprawnienia.DajDostepBd().OtworzPolaczenie();
        this.uprawnienia.DajDostepBd().OtworzTransakcje();
        //1. pobranie tabeli
        DSKPLimity_V2 dsTablica = new DSKPLimity_V2();
        // The last argument is passed as an empty string here, while the progressive calculation
        // passes a column name in the same place.
        KPLimityV2.DajWszystko(nrTablicyKP, okr, dataZmiany, dsTablica, "");
        //2. w pętli zapisanie
        foreach (DSKPLimity_V2.KPLimityV2Row row in dsTablica.KPLimityV2.Rows)
        {
          KPLimityV2 limit = KPLimityV2.DataRow2KPLimityV2(row);
          limit.dataZmiany = dataZmiany;
          limit.Dopisz();
        }
        this.uprawnienia.DajDostepBd().ZamknijTransakcje(true);
        this.uprawnienia.DajDostepBd().ZamknijPolaczenie();
      }
      catch (Exception e)
      {
        // Unlike the other save methods, a failure is rolled back and then rethrown to the caller
        // instead of becoming a false result.
        this.uprawnienia.DajDostepBd().ZamknijTransakcje(false);
        this.uprawnienia.DajDostepBd().ZamknijPolaczenie();
        throw e;
      }
    }

    /// <summary>
    /// Finds the yearly row whose income range contains dochod, with both ends inclusive, and
    /// interpolates linearly between the two relief values. Example: range 1000 to 2000, relief 100
    /// to 300, income 1500 gives 100 + 200 × 500 / 1000 = 200.
    /// </summary>
    public decimal KPDajLimitUlga_V2(int nrTablicy, int rok, decimal dochod)
    {
      decimal wynik = 0;
      DSKPLimity_V2 dsTablica = new DSKPLimity_V2();
      KPLimityV2.DajWszystko(nrTablicy, 'R', new DateTime(rok, 1, 2), dsTablica, "");
      foreach (DSKPLimity_V2.KPLimityV2Row row in dsTablica.KPLimityV2.Rows)
      {
          // When several rows match, for example at a shared boundary, the later row overwrites
          // the result. An income outside every range returns 0.
          if (dochod >= row.LimitOd && dochod <= row.LimitDo)
          {
            wynik = row.UlgaLimitOd + ((row.UlgaLimitDo - row.UlgaLimitOd) * (dochod - row.LimitOd) / (row.LimitDo - row.LimitOd));
          }
      }
      return wynik;
    }

    /// <summary>
    /// Returns 0 without reading any rows when the header is not progressive. Otherwise the
    /// header's calculation code picks one of two methods, and any other code also yields 0.
    /// </summary>
    public decimal KPDajLimitP_V2(int nrTablicy, char okresLimitu, DateTime data, decimal podstawaObliczenia)
    {
      decimal wynik = 0;
      KPLimityNaglowki infNaglowek = KPLimityNaglowki.DajObiekt(nrTablicy);
      if (!infNaglowek.czyProgresja.Value)
        return wynik;
      DSKPLimity_V2 dsTablica = new DSKPLimity_V2();
      // The rows are read for the day after the given date, with "LimitOd" passed as the last
      // argument.
      KPLimityV2.DajWszystko(nrTablicy, okresLimitu, data.AddDays(1), dsTablica, "LimitOd");
      // Interpolation branch with a lower bound that excludes its endpoint. Example: range 0 to
      // 1000, results 0 to 50, base 400 gives 50 × 400 / 1000 + 0 = 20.
      if ((int?)infNaglowek.sposobObliczaniaStpyProgresji == 49)
      {
        foreach (DSKPLimity_V2.KPLimityV2Row row in dsTablica.KPLimityV2.Rows)
        {
            if (podstawaObliczenia > row.LimitOd && podstawaObliczenia <= row.LimitDo)
            {
              wynik = ((row.WynikLimitDo - row.WynikLimitOd) * (podstawaObliczenia - row.LimitOd) / (row.LimitDo - row.LimitOd)) + row.WynikLimitOd;
            }
        }
      }
      else if ((int?)infNaglowek.sposobObliczaniaStpyProgresji == 48)
      {
        // Each row either contains the base or lies wholly below it. Each such row replaces the
        // result rather than adding to it, so the last such row in iteration order decides the
        // value.
        foreach (DSKPLimity_V2.KPLimityV2Row row in dsTablica.KPLimityV2.Rows)
        {
            if (podstawaObliczenia > row.LimitOd && podstawaObliczenia <= row.LimitDo)
            {
              wynik = row.Stopa * podstawaObliczenia;
            }
            else if (podstawaObliczenia > row.LimitOd && podstawaObliczenia > row.LimitDo)
            {
                // Row wholly below the base: its rate applies to its upper limit only. Example:
                // rows 0 to 1000 at 0.1 and 1000 to 2000 at 0.2 with base 1500 give 100 after the
                // first row, then 300 after the second.
                wynik = row.Stopa * row.LimitDo;
            }

        }
      }
      return wynik;
    }
    #endregion


    //**************** Generacja limitów i limitów progresywnych
    #region Generacja tabel limitów i limitów progresywnych

    //WERSJA PRZELICZANIE DLA TABELI LIMITOW MC
    //TO ZMIANA DATY ZMIANY TABEL LIMITÓW -> na datę datazmiany
    public bool GenPoprzLimityMCDataZmiany(int nrtablicykp, DateTime datazmiany)
    {
        // Works only on the in-memory dataset and writes nothing to the database. It takes the
        // latest change date earlier than datazmiany and copies its monthly rows under the new
        // date.
        KPSKLPLDataSet dsBaza = this.KPSlLimityDataSet;
        //1) Pobranie listy dat kończących ostatni okres - tylko ich jedna data 
        DataRow[] rows= dsBaza.KPLimityMcDataZmiany.Select(dsBaza.KPLimityMcDataZmiany.NrTablicyKPColumn.ColumnName + "=" + nrtablicykp.ToString("0") + " and " + dsBaza.KPLimityMcDataZmiany.DataZmianyColumn.ColumnName + "<#" + XKPCustomFormat.ShortDate4Expression(datazmiany) + "#", dsBaza.KPLimityMcDataZmiany.DataZmianyColumn.ColumnName + " DESC"); //z racji sortowania pierwszy element tablicy = ostatnia wcześniejsza data
        // False when the table has no earlier change date to copy from.
        if (rows.Length < 1) return false;
        KPSKLPLDataSet.KPLimityMcDataZmianyRow parent = rows[0] as KPSKLPLDataSet.KPLimityMcDataZmianyRow;
        if (parent == null) return false;
        //2) Pobranie minionej daty i rekordow - element = #rekord#
        string oper = this.uprawnienia == null ? "" : this.uprawnienia.Login;
        DateTime datawpisu = DateTime.Now;
        KPLimityMc tmp = null;
        // The child rows come from the relation between the change-date row and the monthly rows,
        // so only rows of that one earlier date are copied.
        foreach (KPSKLPLDataSet.KPLimityMcRow rekord in parent.GetChildRows(dsBaza.Relation_KPLimityMcDataZmiany_KPLimityMc.RelationName))
        {
            // PobierzRekord is called with the new date and the same ordinal, so each source row
            // maps to one target row. Example: with change dates D1 and D2 both before the new
            // date D3, the rows of D2 are copied under D3.
            KPSKLPLDataSet.KPLimityMcRow noweDane = dsBaza.KPLimityMc.PobierzRekord(rekord.NrTablicyKP, datazmiany, rekord.Lp);
            noweDane.CzyPrzedzial = rekord.CzyPrzedzial;
            noweDane.DataCzas = datawpisu;
            noweDane.DataZmiany = datazmiany;
            noweDane.Kateg = rekord.Kateg;
            noweDane.Lp = rekord.Lp;
            noweDane.MaxMc = rekord.MaxMc;
            noweDane.MinMc = rekord.MinMc;
            noweDane.NrTablicyKP = rekord.NrTablicyKP;
            noweDane.Stopa = rekord.Stopa;
            noweDane.Oper = oper;
            // Accepting the changes leaves the copied row in the unchanged state. Because of this,
            // it is not reported as a pending row change and must be saved explicitly, for example
            // through ZapisanieDanychDoBazy_TablicaKategorii.
            noweDane.AcceptChanges();
            tmp = KPLimityMc.DataRow2KPLimityMc(noweDane);
            // Adds the new change date to the date list only when it is missing, so repeated
            // copies do not duplicate it.
            dsBaza.KPLimityMcDataZmiany.DopiszJesliBrakuje(tmp);
        }
        return true;
    }

    //TABELE LIMITY ROCZNE
    //TO ZMIANA DATY ZMIANY TABEL LIMITÓW -> na datę datazmiany
    public bool GenPoprzLimityROKDataZmiany(int nrtablicykp, DateTime datazmiany)
    { 
        // Yearly counterpart of the monthly copy. It uses the same selection of the latest earlier
        // date and the same row-by-row copy, with the yearly minimum and maximum fields.
        KPSKLPLDataSet dsBaza = this.KPSlLimityDataSet;
        //1) Pobranie listy dat kończących ostatni okres - tylko ich jedna data 
        DataRow[] rows = dsBaza.KPLimityRokDataZmiany.Select(dsBaza.KPLimityRokDataZmiany.NrTablicyKPColumn.ColumnName + "=" + nrtablicykp.ToString("0") + " and " + dsBaza.KPLimityRokDataZmiany.DataZmianyColumn.ColumnName + "<#" + XKPCustomFormat.ShortDate4Expression(datazmiany) + "#", dsBaza.KPLimityRokDataZmiany.DataZmianyColumn.ColumnName + " DESC"); //z racji sortowania pierwszy element tablicy = ostatnia wcześniejsza data
        if (rows.Length < 1) return false;
        KPSKLPLDataSet.KPLimityRokDataZmianyRow parent = rows[0] as KPSKLPLDataSet.KPLimityRokDataZmianyRow;
        if (parent == null) return false;
        //2) Pobranie minionej daty i rekordow i ich przepisanie do nowej daty rekord po rekordzie - element = #rekord#
        string oper = this.uprawnienia == null ? "" : this.uprawnienia.Login;
        DateTime datawpisu = DateTime.Now;
        KPLimityRok tmp = null;
        foreach (KPSKLPLDataSet.KPLimityRokRow rekord in parent.GetChildRows(dsBaza.Relation_KPLimityRokDataZmiany_KPLimityRok.RelationName))
        {
            // One target row per source ordinal under the new date, stamped with the operator
            // login from the permissions object, or an empty string when there is none.
            KPSKLPLDataSet.KPLimityRokRow noweDane = dsBaza.KPLimityRok.PobierzRekord(rekord.NrTablicyKP, datazmiany, rekord.Lp);
            noweDane.CzyPrzedzial = rekord.CzyPrzedzial;
            noweDane.DataCzas = datawpisu;
            noweDane.DataZmiany = datazmiany;
            noweDane.Kateg = rekord.Kateg;
            noweDane.Lp = rekord.Lp;
            noweDane.MaxRok = rekord.MaxRok;
            noweDane.MinRok = rekord.MinRok;
            noweDane.NrTablicyKP = rekord.NrTablicyKP;
            noweDane.Stopa = rekord.Stopa;
            noweDane.Oper = oper;
            // As in the monthly copy, the row is left unchanged in the dataset, and the new date
            // is added to the yearly date list only if it is missing.
            noweDane.AcceptChanges();
            tmp = KPLimityRok.DataRow2KPLimityRok(noweDane);
            dsBaza.KPLimityRokDataZmiany.DopiszJesliBrakuje(tmp);
        }
        return true;
    }
    #endregion
  }
}
