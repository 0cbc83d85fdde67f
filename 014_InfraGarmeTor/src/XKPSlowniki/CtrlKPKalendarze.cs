namespace Infra.GarmeTor.XKPSlowniki
{
  using System;
  using System.Data;
  using System.Windows.Forms;

  using Infra;
  using Infra.Formy;
  using Infra.Bazy;
  using Infra.Standardy;
  using Infra.Bezpieczenstwo;
  using Infra.GarmeTor;
  using static Infra.GarmeTor.XOkresy;
  using Infra.GarmeTor.XKP;
  using Infra.GarmeTor.XKP.Pomocnicze;
  using Infra.GarmeTor.XKP.StrukturyDanychKP;
  using Infra.GarmeTor.XKP.Kalendarze;
  using Infra.GarmeTor.XKP.Kalendarze.KPSlKalendarze;
  using System.Collections.Generic;
  
  /// <summary>
  /// XKPSlowniki: Zbiorczy obiekt kontroler wywołania - "slowniki" kalendarzy płac z pełną obsługą
  /// </summary>
  [InitDb]
  public class CtrlKPKalendarze : WywolaniePozycjiInfraMenu<IObslugaWOkresieWywolaniaInfraMenu>
  {
    #region czesc statyczna klasy
    private static bool baza_OtwartePolaczenie = false;
    private static bool baza_OtwartaTransakcja = false;
    private static DostepBd baza;

    /// <summary>
    /// Opens a connection and transaction only when none is open, and returns true only to the
    /// caller that opened them. That caller must commit. Nested callers get false, so their writes
    /// join the outer transaction and are not committed there. The flags and the connection are
    /// static, so every instance shares one transaction.
    /// </summary>
    private static bool PrywatnieOtworzTransakcje()
    {
      if (baza_OtwartePolaczenie || baza_OtwartaTransakcja) return false;
      baza.OtworzPolaczenie();
      baza.OtworzTransakcje();
      baza_OtwartePolaczenie = baza_OtwartaTransakcja = true;
      return true;
    }

    /// <summary>
    /// Does nothing unless both flags are set. A rollback from a nested call also closes the outer
    /// transaction, so later writes by the outer caller run outside it.
    /// </summary>
    private static void ZamknijTransakcje(bool zatwierdz)
    {
      if (!baza_OtwartePolaczenie || !baza_OtwartaTransakcja) return;
      baza.ZamknijTransakcje(zatwierdz);
      baza.ZamknijPolaczenie();
      baza_OtwartePolaczenie = baza_OtwartaTransakcja = false;
    }

    /// <summary>
    /// Must be called before any method that opens a transaction; the static connection is shared
    /// by all instances.
    /// </summary>
    public static void SetBaza(DostepBd baza1)
    {
      baza = baza1;
    }
    #endregion

    #region zmienne
    /// <summary>
    /// dataset 
    /// </summary>
    private KPKALENDDataSet dataset;
    #endregion

    #region okno Splash Dialog
    private SplashDialog refOknoSplashDialog = null;

    /// <summary>
    /// referencja do DataSet'u KPKALEND
    /// </summary>
    public KPKALENDDataSet RefKPKALENDDataSet
    {
      get
      {
        return dataset;
      }
    }
    /// <summary>
    /// Obsługa okna splash dialog
    /// </summary>
    public SplashDialog RefOknoSplashDialog
    {
      get
      {
        if (refOknoSplashDialog == null)
          refOknoSplashDialog = new SplashDialog("Proszę czekać", "");
        return refOknoSplashDialog;
      }
    }
    #endregion

    #region właściwości etc.
    // -------- właściwości -------------------
    /// <summary>
    /// kolekcja niektórych okresów ogólnozakładowych
    /// na uwarunkowania Kodeksu Pracy (z wszystkich funkcji kodu)
    /// </summary>
    private OkresyObrachKPCollection okresyObrachKP;

    /// <summary>
    /// kolekcja niektórych okresów ogólnozakładowych
    /// na uwarunkowania Kodeksu Pracy (z wszystkich funkcji kodu)
    /// </summary>
    public OkresyObrachKPCollection OkresyObrachKP
    {
      get { return okresyObrachKP; }
      set { okresyObrachKP = value; }
    }
    #endregion

    #region zmienne kontrolera słownika oraz kontrolery do innych słowników
    /// <summary>
    /// kontroler kalendarzy wyliczeń kroczących dla innych słowników oraz nieaktywny dla samego Słownika Kalendarzy
    /// </summary>
    private ICtrlKPEKP refICtrlKPEKP;

    /// <summary>
    /// kontroler kalendarzy wyliczeń kroczących dla innych słowników oraz nieaktywny dla samego Słownika Kalendarzy
    /// </summary>
    public ICtrlKPEKP RefICtrlKPEKP
    {
      get { return refICtrlKPEKP; }
    }

    /// <summary>
    /// kontroler słownika świąt
    /// </summary>
    private CtrlXSwieta refCtrlXSwieta;

    /// <summary>
    /// kontroler słownika świąt
    /// </summary>
    public CtrlXSwieta RefCtrlXSwieta
    {
      get { return refCtrlXSwieta; }
    }

    private TrybPracySlownikaEnum trybPracySlownika = TrybPracySlownikaEnum.PelnaObsluga;
    /// <summary>
    /// tryb pracy słownika
    /// </summary>
    public TrybPracySlownikaEnum TrybPracySlownika
    {
      get { return trybPracySlownika; }
    }
    #endregion

    #region zmienne obowiązujące w tej sesji pracy
    private DateTime wspolnaData = DateTime.Now;

    /// <summary>
    /// kalendarz wzorcowy z lat minionych i dalszej przyszłości (dla przyszłego wykorzystywania?)
    /// </summary>
    private KalendarzWzorcowy refKalendarzWzorcowy;

    /// <summary>
    /// kalendarz wzorcowy z lat minionych i dalszej przyszłości (dla przyszłego wykorzystywania?)
    /// </summary>
    public KalendarzWzorcowy RefKalendarzWzorcowy
    {
      get { return refKalendarzWzorcowy; }
    }
    #endregion

    #region konstruktor
    private CtrlKPKalendarze(Uprawnienia par_uprawnienia)
        : base(par_uprawnienia) {
      refKalendarzWzorcowy = new KalendarzWzorcowy(this);
    }

    /// <summary>
    /// udostępnia referencję obiektu CtrlKPKalendarze
    /// </summary>
    /// <param name="par_uprawnienia">uprawnienia operatora obsługującego kontroler</param>
    /// <returns></returns>
    public static CtrlKPKalendarze DajUchwyt(Uprawnienia par_uprawnienia)
    {
      CtrlKPKalendarze nowy = new CtrlKPKalendarze(par_uprawnienia);

      // inicjowanie płynnego postępowania
      if (nowy.InicjowanieObiektow()) {
        return nowy;
      } else {
        return null;
      }
    }
   
    /// <summary>
    ///  inicjowanie obiektów obsługi
    /// </summary>
    internal bool InicjowanieObiektow()
    {
      bool wynik = true;
      if (wynik)
      {
        try
        {
          okresyObrachKP = new OkresyObrachKPCollection(false);
        }
        catch
        {
          wynik = false;
        }
      }
      
      this.dataset = new KPKALENDDataSet();

      if (wynik && refCtrlXSwieta == null)
      {
        refCtrlXSwieta = CtrlXSwieta.DajUchwyt(uprawnienia);
        if (refCtrlXSwieta == null)
          wynik = false;
      }

      SystemCzasuPracyList system_czasu_pracy_list = new SystemCzasuPracyList();
      RodzajDniaList rodzajdnialist = RodzajDniaList.RodzajDniaListPelna(null);
      DniTygodniaPLList dnityglist = new DniTygodniaPLList();

      this.dataset.KPSlKalen._systemopisColumn.Expression = system_czasu_pracy_list.WyrazenieColumnExpression();
      this.dataset.KPKalenNorOkres._rodzajnormyColumn.Expression = "IIF(CzyNDPodstawowa,'podstawowa','dodatkowa')";
      this.dataset.KPKalenDaty._dnirobnormaColumn.Expression = "IIF(RodzajDniaNorma='R',1,0)";
      this.dataset.KPKalenDaty._godzrobnormaINTColumn.Expression = "Convert(100*GodzNomNorma,'System.Int32')";
      // Turns an hours.minutes value into decimal hours. For example, GodzNomNorma 7.30 gives 730,
      // then (730-30)/100 + 30/60 = 7 + 0.5 = 7.5.
      this.dataset.KPKalenDaty._godzrobnormaColumn.Expression = "(_godzrobnormaINT-_godzrobnormaINT % 100)/100+(_godzrobnormaINT % 100)/60";
      this.dataset.KPKalenDaty._rodzajdniaColumn.Expression = rodzajdnialist.WyrazenieColumnExpression();
      this.dataset.KPKalenDaty._wymiardniColumn.Expression = "IIF(RodzajDnia='R',1,0)";
      this.dataset.KPKalenDaty._wymiargodzINTColumn.Expression = "Convert(100*GodzNom,'System.Int32')";
      // Same hours.minutes to decimal hours conversion as for the norm, applied to GodzNom. For
      // example, 8.15 gives 8 + 15/60 = 8.25.
      this.dataset.KPKalenDaty._wymiargodzColumn.Expression = "(_wymiargodzINT-_wymiargodzINT % 100)/100+(_wymiargodzINT % 100)/60";
      return wynik;
    }
    #endregion

    /// <summary>
    /// Słownik kalendarzy płac z pełną obsługą, tryb pracy: pełna obsługa
    /// </summary>
    [InfraExecutable("FENLANIX", "Słownik kalendarzy płac z pełną obsługą")]
    [InfraPerm("KP", "CZASPRACY", "KALEN")]
    public void WywolanieKPSlKalendarzePelnaObsluga()
    {
      trybPracySlownika = TrybPracySlownikaEnum.PelnaObsluga;
      if (this.ObslugaWywolaniaInfraMenu == null)
      {
        this.ObslugaWywolaniaInfraMenu = KPSlKalendarze.InitKPSlKalendarze(this);
        WczytanieDanychKPKALENDDataSet();
      }
      if (this.ObslugaWywolaniaInfraMenu.Visible)
        this.ObslugaWywolaniaInfraMenu.Activate();
      else
        this.ObslugaWywolaniaInfraMenu.WywolanieInfraMenu(0, null);
    }

    /// <summary>
    /// szuka wskazanego rekordu z KPSlKalen w trybie pomocy
    /// </summary>
    /// <param name="rok">rok kalendarzowy</param>
    /// <param name="oknoRodzica">okno, w którego ramach wyszarzane jest JanelaConteinerChild</param>
    /// <returns></returns>
    public KPSlKalen WywolanieKPSlKalendarzePomoc(int rok, IWin32Window oknoRodzica)
    {
      return WywolanieKPSlKalendarzePomoc(rok, null, oknoRodzica);
    }
    
    /// <summary>
    /// szuka wskazanego rekordu z KPSlKalen w trybie pomocy
    /// </summary>
    /// <param name="rok">rok kalendarzowy</param>
    /// <param name="nrKal">numer kalendarza</param>
    /// <param name="oknoRodzica">okno, w którego ramach wyszarzane jest JanelaConteinerChild</param>
    /// <returns></returns>
    public KPSlKalen WywolanieKPSlKalendarzePomoc(int rok, int? nrKal, IWin32Window oknoRodzica)
    {
      trybPracySlownika = TrybPracySlownikaEnum.Pomoc;
      KPSlKalendarze kalendarze = this.ObslugaWywolaniaInfraMenu as KPSlKalendarze;
      if (this.ObslugaWywolaniaInfraMenu == null)
      {
        ObslugaWywolaniaInfraMenu = kalendarze = KPSlKalendarze.InitKPSlKalendarze(this);
        WczytanieDanychKPKALENDDataSet();
      }
      return kalendarze.Szukaj(rok, nrKal, oknoRodzica);
    }
    
    /// <summary>
    /// szuka wskazanego rekordu z KPSlKalen w trybie pomocy z blokadą możliwości wykonywania operacji 
    /// modyfikacji szablonu kalendarza, struktury w ramach kalendarza oraz usuwania szablonu kalendarza
    /// </summary>
    /// <param name="rok">rok kalendarzowy</param>
    /// <param name="oknoRodzica">okno, w którego ramach wyszarzane jest JanelaConteinerChild</param>
    /// <returns></returns>
    public KPSlKalen WywolanieKPSlKalendarzePomocZPelnaObsluga(int rok, IWin32Window oknoRodzica)
    {
      return WywolanieKPSlKalendarzePomocZPelnaObsluga(rok, null, oknoRodzica);
    }
    /// <summary>
    /// szuka wskazanego rekordu z KPSlKalen w trybie pomocy z blokadą możliwości wykonywania operacji 
    /// modyfikacji szablonu kalendarza, struktury w ramach kalendarza oraz usuwania szablonu kalendarza
    /// </summary>
    /// <param name="rok">rok kalendarzowy</param>
    /// <param name="nrKal">numer kalendarza</param>
    /// <param name="oknoRodzica">okno, w którego ramach wyszarzane jest JanelaConteinerChild</param>
    /// <returns></returns>
    public KPSlKalen WywolanieKPSlKalendarzePomocZPelnaObsluga(int rok, int? nrKal, IWin32Window oknoRodzica)
    {
      trybPracySlownika = TrybPracySlownikaEnum.PelnaObslugaBezWyboru;
      KPSlKalendarze kalendarze = this.ObslugaWywolaniaInfraMenu as KPSlKalendarze;
      if (this.ObslugaWywolaniaInfraMenu == null)
      {
        ObslugaWywolaniaInfraMenu = kalendarze = KPSlKalendarze.InitKPSlKalendarze(this);
        WczytanieDanychKPKALENDDataSet();
      }
      return kalendarze.Szukaj(rok, nrKal, oknoRodzica);
    }

    #region wspólna obsługa danych
    /// <summary>
    /// wczytuje wszelkie dane słownika (przez dataset) i ew. inicjuje pewne obiekty (określone lista) tegoż słownika.
    /// </summary>
    public bool WczytanieDanychKPKALENDDataSet() {
      if (RefKPKALENDDataSet == null) return false;

      try {
        dataset.CzyszczeniePrzedWczytaniemDanych();
        XSwieta.DajWszystko(dataset);
        KPSlKalen.DajWszystko(dataset);
        KPKalenNorRok.DajWszystko(dataset);
        KPKalenNorOkres.DajWszystko(dataset);
        KPKalenDaty.DajWszystkoKPKALEND(dataset);
      } catch {
        return false;
      }
      return true;
    }

    /// <summary>
    /// korekta zestawu danych kalendarza w NOWEJ transakcji na podstawie wprowadzanego nowego okresu normy
    /// </summary>
    /// <param name="kpkalennorokres">zapisn nowego okresu o normie</param>
    /// <returns></returns>
    public bool KorektaZestawuDanychDataSet(KPKalenNorOkres kpkalennorokres) {
      bool obejmuje_ustalony_od = false;
      bool obejmuje_ustalony_do = false;
      bool obejmowany_ustalonym = false;
      bool UsuniecieMaSens;
      
      try {
        // poprawianie zestawu danych
        foreach (KPKALENDDataSet.KPKalenNorOkresRow krekord2 in dataset.KPKalenNorOkres.Select(dataset.GetFiltrNormyOkresZRoku(kpkalennorokres.nrKal, kpkalennorokres.rok))) {
          // Only a row with the same period number is overwritten. Every other row of the same
          // calendar and year is trimmed or removed around the new dates.
          bool TrwalyModyfikacjaNorm = Convert.ToInt32(krekord2.OkresNormy) == kpkalennorokres.okresNormy;
          // The row starts before the new period and ends inside or after its start. Its end is
          // cut to the day before. For example, a row from 1 Jan to 31 Mar and a new period from 1
          // Mar give a row ending on 28 or 29 Feb.
          obejmuje_ustalony_od = krekord2.OkresNOd < kpkalennorokres.okresNOd && krekord2.OkresNDo >= kpkalennorokres.okresNOd;
          // The row starts inside the new period and ends after it. Its start is moved to the day
          // after the new end.
          obejmuje_ustalony_do = krekord2.OkresNOd >= kpkalennorokres.okresNOd && krekord2.OkresNOd <= kpkalennorokres.okresNDo && krekord2.OkresNDo > kpkalennorokres.okresNDo;
          // The row lies wholly inside the new period, so it is deleted.
          obejmowany_ustalonym = krekord2.OkresNOd >= kpkalennorokres.okresNOd && krekord2.OkresNDo <= kpkalennorokres.okresNDo;
          
          // A new period (number below 1) takes the shift, night, break and weekday norms of the
          // overlapping rows. When several rows overlap, the last one in the loop wins.
          if (kpkalennorokres.okresNormy < 1) 
            if (obejmuje_ustalony_od || obejmuje_ustalony_do || obejmowany_ustalonym) {
              // A shift start left empty is stored as NULL (KPKalenNorOkres.Dopisz); it stays empty.
              kpkalennorokres.gRoz1Zm = krekord2.IsGRoz1ZmNull() ? XKPConst.DataZerowa : krekord2.GRoz1Zm;
              kpkalennorokres.gRoz2Zm = krekord2.IsGRoz2ZmNull() ? XKPConst.DataZerowa : krekord2.GRoz2Zm;
              kpkalennorokres.gRoz3Zm = krekord2.IsGRoz3ZmNull() ? XKPConst.DataZerowa : krekord2.GRoz3Zm;
              kpkalennorokres.grozNoc = krekord2.IsGrozNocNull() ? XKPConst.DataZerowa : krekord2.GrozNoc;
              kpkalennorokres.ilGodzPrzerw = krekord2.IlGodzPrzerw;
              kpkalennorokres.DailyNormMonday = krekord2.ND1;
              kpkalennorokres.DailyNormTuesday = krekord2.ND2;
              kpkalennorokres.DailyNormWednesday = krekord2.ND3;
              kpkalennorokres.DailyNormThursday = krekord2.ND4;
              kpkalennorokres.DailyNormFriday = krekord2.ND5;
              kpkalennorokres.DailyNormSaturday = krekord2.ND6;
              kpkalennorokres.DailyNormSunday = krekord2.ND7;
            }

          if (TrwalyModyfikacjaNorm) {
            krekord2.CzyNDPodstawowa = kpkalennorokres.czyNDPodstawowa;
            krekord2.OkresNDo = kpkalennorokres.okresNDo;
            krekord2.OkresNOd = kpkalennorokres.okresNOd;
            krekord2.GRoz1Zm = kpkalennorokres.gRoz1Zm;
            krekord2.GRoz2Zm = kpkalennorokres.gRoz2Zm;
            krekord2.GRoz3Zm = kpkalennorokres.gRoz3Zm;
            krekord2.GrozNoc = kpkalennorokres.grozNoc;
            krekord2.IlGodzPrzerw = kpkalennorokres.ilGodzPrzerw;
            krekord2.ND1 = kpkalennorokres.DailyNormMonday;
            krekord2.ND2 = kpkalennorokres.DailyNormTuesday;
            krekord2.ND3 = kpkalennorokres.DailyNormWednesday;
            krekord2.ND4 = kpkalennorokres.DailyNormThursday;
            krekord2.ND5 = kpkalennorokres.DailyNormFriday;
            krekord2.ND6 = kpkalennorokres.DailyNormSaturday;
            krekord2.ND7 = kpkalennorokres.DailyNormSunday;
          } else if (obejmuje_ustalony_od) {
            krekord2.OkresNDo = kpkalennorokres.okresNOd.AddDays(-1);
          } else if (obejmuje_ustalony_do) {
            krekord2.OkresNOd = kpkalennorokres.okresNDo.AddDays(+1);
          } else if (obejmowany_ustalonym) {
            krekord2.Delete();
            continue;
          } else continue;

          // The timestamp and operator are set only on rows that were changed; deleted and
          // untouched rows skip this through continue.
          krekord2.DataCzas = kpkalennorokres.dataCzas = DateTime.Now;
          if (this.UprawnieniaOperatora != null)
            krekord2.Oper = kpkalennorokres.oper = this.UprawnieniaOperatora.Login;
        }
        // Commits the edits in memory so that the Select below sees the trimmed rows and no longer
        // sees the deleted ones. On any error the whole table is rolled back to its last accepted
        // state.
        dataset.KPKalenNorOkres.AcceptChanges();
      } catch {
        dataset.KPKalenNorOkres.RejectChanges();
        return false;
      }
      /* ********* zmiana z dataset'u do bazy danych ************* */
      UsuniecieMaSens = PrywatnieOtworzTransakcje();
      try
      {
        // All norm periods of this calendar and year are deleted and then rewritten from the
        // dataset. The dataset must therefore hold the complete set for that year.
        KPKalenNorOkres.UsunNrKal(kpkalennorokres.nrKal, kpkalennorokres.rok);
        foreach (DataRow drow2 in dataset.KPKalenNorOkres.Select(dataset.GetFiltrNormyOkresZRoku (kpkalennorokres.nrKal, kpkalennorokres.rok)))
          KPKalenNorOkres.DataRow2KPKalenNorOkres((KPKALENDDataSet.KPKalenNorOkresRow)drow2).Dopisz();
        // A new period is written last and then put into the dataset with a forced read from the
        // source. This picks up values the write may have set.
        if (kpkalennorokres.okresNormy < 1)
          if (kpkalennorokres.Dopisz()) ZapamietanieDanychDataSet(kpkalennorokres, false);
      } catch (Exception) {
        ZamknijTransakcje(false);
        return false;
      }
      // Commits only when this call opened the transaction. Otherwise the outer caller decides.
      if (UsuniecieMaSens)
          ZamknijTransakcje(true);

      return true;
    }

    /// <summary>
    /// zapamiętanie danych obiektu w datasecie
    /// będzie zastosowane ręczne ProperyfChange dla właściwości dla zmian w ramach charakterystyki kalendarza i normy bazowej
    /// dla zmian w obiekcie wywołania
    /// </summary>
    /// <param name="kpslkalen"></param>
    /// <param name="kpkalennorrok"></param>
    public void ZapamietanieDanychDataSet(KPSlKalen kpslkalen, KPKalenNorRok kpkalennorrok) {
      RefKPKALENDDataSet.KPSlKalen.AktualizujRekord(kpslkalen);
      RefKPKALENDDataSet.KPKalenNorRok.AktualizujRekord(kpkalennorrok);
      RefKPKALENDDataSet.AcceptChanges();
    }

    /// <summary>
    /// zapamiętanie danych obiektu w datasecie
    /// dla zmian w ramach edycji okresu normy kalendarza 
    /// </summary>
    /// <param name="kpkalennorokres"></param>
    /// <param name="readINFRASQL">wymuszenie odzczytu danych ze źródła a nie z cache</param>
    public void ZapamietanieDanychDataSet(KPKalenNorOkres kpkalennorokres, bool readINFRASQL) {
      RefKPKALENDDataSet.KPKalenNorOkres.AktualizujRekord(kpkalennorokres, readINFRASQL);
      RefKPKALENDDataSet.AcceptChanges();
    }

    /// <summary>
    /// zapamiętanie danych obiektu w datasecie
    /// dla zmian w ramach rekordu dnia kalendarza
    /// </summary>
    /// <param name="kpkalendaty"></param>
    public void ZapamietanieDanychDataSet(KPKalenDaty kpkalendaty) {
      RefKPKALENDDataSet.KPKalenDaty.AktualizujRekord(kpkalendaty);
      RefKPKALENDDataSet.AcceptChanges();
    }

    /// <summary>
    /// zapisanie danych obiektu kpslkalen i kpkalennorrok do bazy danych
    /// </summary>
    /// <param name="kpslkalen">kpslkalen</param>
    /// <param name="kpkalennorrok">dane odnoszące się do normy bazowej kalendarza obowiązującej w danym roku</param>
    /// <returns></returns>
    public bool ZapisanieDanychDoBazy(KPSlKalen kpslkalen, KPKalenNorRok kpkalennorrok) {
      bool zapisNieAktywny = PrywatnieOtworzTransakcje();

      try {
        kpslkalen.dataCzas = kpkalennorrok.dataCzas = DateTime.Now;
        if (this.UprawnieniaOperatora != null)
            kpslkalen.oper = kpkalennorrok.oper = this.UprawnieniaOperatora.Login;

        // A new calendar gets its number from Dopisz. The number is copied into the yearly norm
        // before that norm is written, so the two rows match.
        if (KPSlKalen.CzyIstnieje(kpslkalen.nrKal)) kpslkalen.Modyfikuj();
        else {
          kpslkalen.Dopisz();
          kpkalennorrok.nrKal = kpslkalen.nrKal;
        }
        // Upsert: modify when a row for this calendar and year exists, insert otherwise.
        if (KPKalenNorRok.CzyIstnieje (kpkalennorrok.nrKal, kpkalennorrok.rok))
          kpkalennorrok.Modyfikuj();
        else kpkalennorrok.Dopisz();
      } catch (Exception) {
        ZamknijTransakcje(false);
        return false;
      }
      if (zapisNieAktywny) ZamknijTransakcje(true);

      return true;
    }

    /// <summary>
    /// zapisanie danych obiektu KPKalenNorOkres do bazy danych (dopisanie lub modyfikacja)
    /// </summary>
    /// <param name="kpkalennorokres">dane odnoszące się do normy okresu obowiązującej w tej zmianie</param>
    /// <returns></returns>
    public bool ZapisanieDanychDoBazy(KPKalenNorOkres kpkalennorokres) {
      bool zapisNieAktywny = PrywatnieOtworzTransakcje();
      try {
        kpkalennorokres.dataCzas = DateTime.Now;
        if (this.UprawnieniaOperatora != null)
            kpkalennorokres.oper = this.UprawnieniaOperatora.Login;
        
        // The key is calendar, year and period number. A period number with no row is inserted.
        if (KPKalenNorOkres.CzyIstnieje(kpkalennorokres.nrKal, kpkalennorokres.rok, kpkalennorokres.okresNormy)) kpkalennorokres.Modyfikuj();
        else kpkalennorokres.Dopisz();
      } catch (Exception) {
        ZamknijTransakcje(false);
        return false;
      }

      if (zapisNieAktywny) ZamknijTransakcje(true);
      return true;
    }

    /// <summary>
    /// zapisanie danych obiektu KPKalenDaty do bazy danych (dopisanie lub modyfikacja)
    /// </summary>
    /// <param name="nrkal">numer przedmiotowego kalendarza</param>
    /// <param name="dataod">data początku okresu rekordu kalendarza, który ma być sporządzony</param>
    /// <param name="datado">data końca okresu rekordu kalendarza, który ma być sporządzony</param>
    /// <returns></returns>
    public bool ZapisanieKPKalenDatyDoBazy(int nrkal, DateTime dataod, DateTime datado)
    {
      KPKalenDaty po_unikalnosci = null;
      DateTime czas_wsp = DateTime.Now;
      bool zapisNieAktywny = PrywatnieOtworzTransakcje();

      try
      {
        // Writes only the rows held in the dataset for the range. Days missing there are not
        // touched in the database.
        foreach (DataRow drow2 in RefKPKALENDDataSet.KPKalenDaty.GetFilteredDniKalendarza(nrkal, dataod, datado))
        {
          po_unikalnosci = KPKalenDaty.DataRow2KPKalenDaty(drow2);
          po_unikalnosci.dataCzas = czas_wsp;
          if (this.UprawnieniaOperatora != null)
            po_unikalnosci.oper = this.UprawnieniaOperatora.Login;

          // All rows in one call share one timestamp, czas_wsp.
          if (KPKalenDaty.CzyIstnieje(po_unikalnosci.nrKal, po_unikalnosci.dataDD))
            po_unikalnosci.Modyfikuj();
          else po_unikalnosci.Dopisz();
        }
      }
      catch (Exception)
      {
        ZamknijTransakcje(false);
        return false;
      }
      if (zapisNieAktywny) ZamknijTransakcje(true);
      return true;
    }

    /// <summary>
    /// Usunięcie definicji charakterystyki oraz całego przypisanego kalendarza z bazy danych
    /// </summary>
    /// <param name="kpslkalen">definicja obiektu do usunięcia</param>
    /// <returns></returns>
    public bool UsunPelnaDefKalen(KPSlKalen kpslkalen)
    {
      bool zapisNieAktywny = PrywatnieOtworzTransakcje();

      try
      {
        // Child tables are deleted before the calendar definition, days first, then periods, then
        // yearly norms.
        KPKalenDaty.UsunNrKal(kpslkalen.nrKal);
        KPKalenNorOkres.UsunNrKal(kpslkalen.nrKal);
        KPKalenNorRok.UsunNrKal(kpslkalen.nrKal);
        kpslkalen.dataCzas = DateTime.Now;

        if (this.UprawnieniaOperatora != null)
            kpslkalen.oper = this.UprawnieniaOperatora.Login;
        
        kpslkalen.Usun();
      }
      catch (Exception)
      {
        ZamknijTransakcje(false);
        return false;
      }

      if (zapisNieAktywny) ZamknijTransakcje(true);
      // Reloads the whole dataset so that the removed calendar disappears from memory too.
      WczytanieDanychKPKALENDDataSet();
      return true;
    }

    /// <summary>
    /// Usunięcie definicji okresu normy z bazy danych
    /// </summary>
    /// <param name="kpkalennorokres"></param>
    /// <returns></returns>
    public bool UsunOkresNormy(KPKalenNorOkres kpkalennorokres)
    {
      bool zapisNieAktywny = PrywatnieOtworzTransakcje();

      try
      {
        kpkalennorokres.dataCzas = DateTime.Now;
        if (this.UprawnieniaOperatora != null)
            kpkalennorokres.oper = this.UprawnieniaOperatora.Login;
        
        kpkalennorokres.Usun();
      }
      catch (Exception)
      {
        ZamknijTransakcje(false);
        return false;
      }

      if (zapisNieAktywny) ZamknijTransakcje(true);
      // The dataset row is removed only after a successful commit or inside the outer transaction.
      // On failure the dataset keeps the row.
      RefKPKALENDDataSet.KPKalenNorOkres.UsunZapisSlownika(Convert.ToInt16(kpkalennorokres.nrKal), Convert.ToInt16(kpkalennorokres.rok), Convert.ToInt16(kpkalennorokres.okresNormy));
      return true;
    }

    /// <summary>
    /// Usunięcie rozkładu dni kalendarza wyznaczonego w okresie pomiędzy dataod i datado
    /// </summary>
    /// <param name="nrkal">numer kalendarza</param>
    /// <param name="datapocz">data początkowa usuwanego zakresu</param>
    /// <param name="datakonc">data końcowa usuwanego zakresu</param>
    /// <returns></returns>
    public bool UsunRozkladWOkresie(int nrkal, DateTime datapocz, DateTime datakonc)
    {
      bool zapisNieAktywny = PrywatnieOtworzTransakcje();

      try
      {
        KPKalenDaty.UsunNrKalOkres(nrkal, datapocz, datakonc);
      }
      catch (Exception)
      {
        ZamknijTransakcje(false);
        return false;
      }

      if (zapisNieAktywny) ZamknijTransakcje(true);
      // The dataset is cleared for the range only after the database delete succeeded.
      RefKPKALENDDataSet.KPKalenDaty.UsunOkres(nrkal, datapocz, datakonc);
      return true;
    }

    /// <summary>
    /// Okresy obowiązywania wzorca kalendarza kpkalen, odczytane z tabeli KPREJEST
    /// </summary>
    /// <param name="nrkal"></param>
    /// <param name="dodnia"></param>
    /// <returns></returns>
    public DataTable OkresyWaznosciKalendarzaKPKHP(int nrkal, DateTime dodnia)
    {
      DataTable dat_table = null;
      try
      {
        // Returns null on any error. Callers must treat null as "no periods".
        dat_table = KPSlKalen.OkresyWaznosciKalendarza_KPKHP_Data(nrkal, dodnia);
      }
      catch
      {
      }
      return dat_table;
    }

    /// <summary>
    /// Ustawienie blokady na zmiany w wybranym kalendarzu
    /// </summary>
    /// <param name="kpsl"></param>
    public int BlokowanieKalendarza(KPSlKalen kpsl)
    {
      int blokada_obowiazuje_dla_wierszy = 0;
      bool zapisNieAktywny = PrywatnieOtworzTransakcje();

      try
      {
        kpsl.dataCzas = DateTime.Now;
        if (this.UprawnieniaOperatora != null)
            kpsl.oper = this.UprawnieniaOperatora.Login;
        
        // The dataset is updated only when Blokuj reports success.
        if (kpsl.Blokuj())
          RefKPKALENDDataSet.KPSlKalen.AktualizujRekord(kpsl);
      }
      catch (Exception)
      {
        ZamknijTransakcje(false);
        return blokada_obowiazuje_dla_wierszy;
      }

      if (zapisNieAktywny) ZamknijTransakcje(true);

      // The return value is the number of validity periods found up to the calendar's end date. It
      // is 0 when locking fails or the query returns null.
      DataTable dt = OkresyWaznosciKalendarzaKPKHP(kpsl.nrKal, kpsl.doDnia);
      if (dt != null)
        blokada_obowiazuje_dla_wierszy = dt.Rows.Count;
      return blokada_obowiazuje_dla_wierszy;
    }

    #region operacje związane z rutyną "kopiowanie w następnym roku"
    /// <summary>
    /// kopiuje opis szablonu całego, pozostawiając informacje o samej charakterystyce wynikającej z założeń nadrzędnych systemu płac
    /// </summary>
    /// <param name="kpslkalen">obiekt słowiania kalendarza do kopiowania</param>
    /// <param name="nowyrok">rok, dla którego ma się odbyć kopiowanie</param>
    /// <returns></returns>
    public bool KopiowanieKalendarzNowyRok(KPSlKalen kpslkalen, int nowyrok)
    {
      if (kpslkalen == null) return false;
      bool istniejeKPKalenNorRok = false;
      // Starts from the previous year's yearly norm. If there is none, only the norm periods are
      // copied.
      KPKalenNorRok kpkalennorrok = KPKalenNorRok.DataRow2KPKalenNorRok(dataset.KPKalenNorRok.FindByNrKalRok(Convert.ToInt16(kpslkalen.nrKal), Convert.ToInt16(nowyrok - 1)));
      if (kpkalennorrok != null)
      {
        kpkalennorrok.rok = nowyrok;
        // Set to true when the new year has no yearly norm row yet, so Dopisz runs only then.
        istniejeKPKalenNorRok = (dataset.KPKalenNorRok.FindByNrKalRok(Convert.ToInt16(kpkalennorrok.nrKal), Convert.ToInt16(kpkalennorrok.rok)) == null);
      }

      bool zapisNieAktywny = PrywatnieOtworzTransakcje();

      try
      {
        /* wystąpić w normie dopisanie porcji rekordów wynikających z zapisu w zbiorze
         * innym niż nadrzędny - czyli na określone przez nas realia */
        if (istniejeKPKalenNorRok) kpkalennorrok.Dopisz();
        foreach (DataRow drow2 in dataset.KPKalenNorOkres.Select(dataset.GetFiltrNormyOkresZRoku(kpslkalen.nrKal, nowyrok - 1)))
        {
          KPKalenNorOkres kpkalennorokres = KPKalenNorOkres.DataRow2KPKalenNorOkres((KPKALENDDataSet.KPKalenNorOkresRow)drow2);
          kpkalennorokres.rok = nowyrok;
          // Period number 0, as used for new periods elsewhere. The source numbering is not
          // carried over.
          kpkalennorokres.okresNormy = 0;
          // Dates move by one calendar year. AddYears turns 29 Feb into 28 Feb.
          kpkalennorokres.okresNOd = kpkalennorokres.okresNOd.AddYears(1);
          kpkalennorokres.okresNDo = kpkalennorokres.okresNDo.AddYears(1);
          kpkalennorokres.Dopisz();
        }
      }
      catch
      {
        ZamknijTransakcje(false);
        return false;
      }

      if (zapisNieAktywny) ZamknijTransakcje(true);
      return true;
    }

    /// <summary>
    /// Kopiowanie wszelkich znanych słownika kalendarzy do nowego roku 
    /// </summary>
    /// <param name="nowyrok">rok, dla którego ma się odbyć kopiowanie</param>
    /// <returns></returns>
    public bool KopiowanieKompletNowyRok(int nowyrok)
    {
      bool zadaniedouczynienia = false;
      KPSlKalen kpslkalen = null;
      DateTime datapocz = XKPDate.PoczatekRoku(nowyrok), datakonc = XKPDate.KoniecRoku (nowyrok);
      bool prywatnieOtworzTransakcje = PrywatnieOtworzTransakcje();
      List<KPSlKalen> dostarczoneKalendarze = new List<KPSlKalen>();

      // Takes calendars of the previous year and skips those whose end date falls before the new
      // year. A null end date counts as open.
      foreach (KPKALENDDataSet.KPSlKalenRow krekord in dataset.KPSlKalen.Select(dataset.GetFiltrKalendarzeZRoku(nowyrok - 1)))
      {
        if (!krekord.IsDoDniaNull())
          if (krekord.DoDnia.Year < nowyrok) continue;
        kpslkalen = KPSlKalen.DataRow2KPSlKalen(krekord);
        zadaniedouczynienia = KopiowanieKalendarzNowyRok(kpslkalen, nowyrok);
        // Stops at the first calendar that fails. The shared transaction is then rolled back if it
        // was opened here, so no calendar is copied.
        if (!zadaniedouczynienia) break;
        dostarczoneKalendarze.Add(kpslkalen);
      }

      if (prywatnieOtworzTransakcje)
      {
        if (zadaniedouczynienia) ZamknijTransakcje(true);
        else ZamknijTransakcje(false);
      }

      /* wplatanie rozkładu dni - taki sam jak w bazowych latach */
      if (zadaniedouczynienia && WczytanieDanychKPKALENDDataSet())
        foreach (KPSlKalen kpsl in dostarczoneKalendarze)
          KPKalenRozkladGeneruj(nowyrok, kpsl.nrKal, datapocz, datakonc, true, false);
      return zadaniedouczynienia;
    }
    #endregion

    #endregion

    #region obsługa z formularzy obrazowania "roznie spowrotem" z kosmetyka
    // okna jako właściwości z reprezentantami za wzorem Architektury WarstwyKont

    private KPKalenOkresyEdycja refOknoOkresyEdycja = null;
    private KPKalenCykleGeneruj refOknoCykleGeneruj = null;
    private KPKalenDatyEdycja refOknoRodzajDniaEdycja = null;


    /// <summary>
    /// kopiowanie wszysyskiego dotyczącego wzorca kalendarza (szablon i struktura) kpkalen do nowego nrkal
    /// </summary>
    /// <param name="nrkalbazowy">numer KPKAL źródłowego</param>
    /// <param name="nrkalnowy">numer KPKAL nowego</param>
    /// <returns></returns>
    public bool KopiowanieOkresyNorm(int nrkalbazowy, int nrkalnowy)
    {
      string operlogin = "";
      bool zapisNieAktywny = PrywatnieOtworzTransakcje();
      try
      {
        if (this.UprawnieniaOperatora != null)
            operlogin = this.UprawnieniaOperatora.Login;
        
        // Copies only when the target calendar has no norm periods yet. Otherwise the call
        // succeeds without changes.
        if (!KPKalenNorOkres.CzyIstnieje(nrkalnowy)) KPKalenNorOkres.Kopiuj(nrkalbazowy, nrkalnowy, DateTime.Now, operlogin, RefKPKALENDDataSet);
      }
      catch (Exception)
      {
        ZamknijTransakcje(false);
        return false;
      }
      if (zapisNieAktywny) ZamknijTransakcje(true);
      return true;
    }

    /// <summary>
    /// Sprawdza czy jest skojarzenie kalendarza slownika KPSl z jednostkami wydzielonymi i/lub struktury danych
    /// </summary>
    /// <param name="kpsltypskpl"></param>
    /// <returns></returns>
    public bool PowiazaniaObiektuKPSlTypSkPl(KPSlKalen kpsltypskpl)
    {
      return false;
    }

    /// <summary>
    /// otwiera okno KPKalenOkresyEdycja
    /// </summary>
    /// <param name="nrkal"></param>
    /// <param name="rok"></param>
    /// <param name="okresnormy"></param>
    /// <param name="dopisywanie"></param>
    /// <param name="owner"></param>
    /// <returns>zwraca zatwierdzony okres normy</returns>
    public KPKalenNorOkres OtworzOknoOkresyEdycja(int nrkal, int rok, int okresnormy, bool dopisywanie, IWin32Window owner)
    {
      if (RefKPKALENDDataSet.KPSlKalen.FindByNrKal(Convert.ToInt16(nrkal)) == null)
      {
        OknaDialogowe.AsteriskSzablon(KomunikatyGARMETOR.XKP.XKP033("- NUMER KALENDARZA W OKNIE EDYCJI OKRESU NORMY"));
        return null;
      }
      if (rok == 0)
      {
        OknaDialogowe.AsteriskSzablon(KomunikatyGARMETOR.XKP.XKP033("- ROK KALENDARZOWY W OKNIE EDYCJI OKRESU NORMY"));
        return null;
      }
      DateTime datakonca, datapoczatk;
      datapoczatk = new DateTime(rok, 1, 1);
      datakonca = new DateTime(rok, 12, 31);
      KPKalenNorOkres kpkalennorokres = null;

      // A period number of 0 or less means a new period; nothing is looked up.
      if (okresnormy > 0)
        kpkalennorokres = RefKPKALENDDataSet.KPKalenNorOkres.PobierzOkres(Convert.ToInt16(nrkal), Convert.ToInt16(rok), Convert.ToInt16(okresnormy));
      if (kpkalennorokres == null)
      {
        kpkalennorokres = new KPKalenNorOkres();
        kpkalennorokres.nrKal = nrkal;
        kpkalennorokres.rok = rok;
        kpkalennorokres.okresNormy = okresnormy;
      }

      KPKalenNorOkres nastepnynowynaznaczenie = RefKPKALENDDataSet.KPKalenNorOkres.NastepnyOkres(kpkalennorokres);
      // The edit range ends the day before the next period starts, or on 31 Dec when there is no
      // next period.
      if (nastepnynowynaznaczenie != null) datakonca = nastepnynowynaznaczenie.okresNOd.AddDays(-1);

      if (dopisywanie)
      {
        // When adding, the range starts the day after the current period ends, but only when that
        // end lies strictly inside the year range.
        if (datapoczatk < kpkalennorokres.okresNDo && kpkalennorokres.okresNDo < datakonca)
          datapoczatk = kpkalennorokres.okresNDo.AddDays(1);
        kpkalennorokres = new KPKalenNorOkres();
        kpkalennorokres.nrKal = nrkal;
        kpkalennorokres.rok = rok;
        kpkalennorokres.okresNormy = 0;
      }
      else
      {
        // When editing, the range starts the day after the previous period ends, so periods cannot
        // overlap backwards.
        KPKalenNorOkres poprzedniOkres= RefKPKALENDDataSet.KPKalenNorOkres.PoprzedniOkres(kpkalennorokres);
        if (poprzedniOkres != null)
          datapoczatk = poprzedniOkres.okresNDo.AddDays(1);
      }
      if (refOknoOkresyEdycja == null)
        refOknoOkresyEdycja = new KPKalenOkresyEdycja(this);
      return refOknoOkresyEdycja.OtworzOkno(datapoczatk, datakonca, kpkalennorokres, owner);
    }

    /// <summary>
    /// otwiera okno KPKalenCykleGeneruj
    /// </summary>
    /// <param name="nrkal"></param>
    /// <param name="rok"></param>
    /// <param name="owner"></param>
    public void OtworzOknoCykleGeneruj(int nrkal, int rok, IWin32Window owner)
    {
      if (RefKPKALENDDataSet.KPSlKalen.FindByNrKal(Convert.ToInt16(nrkal)) == null)
      {
        OknaDialogowe.AsteriskSzablon(KomunikatyGARMETOR.XKP.XKP033("- NUMER KALENDARZA W OKNIE ROZKŁADU DNI KALENDARZA"));
        return;
      }
      if (rok == 0)
      {
        OknaDialogowe.AsteriskSzablon(KomunikatyGARMETOR.XKP.XKP033("- ROK KALENDARZOWY W OKNIE ROZKŁADU DNI KALENDARZA"));
        return;
      }
      //aktualny okres
      KPKalenNorRok kpkalennorrok = KPKalenNorRok.DataRow2KPKalenNorRok(RefKPKALENDDataSet.KPKalenNorRok.FindByNrKalRok(Convert.ToInt16(nrkal), Convert.ToInt16(rok)));
      if (kpkalennorrok == null)
      {
        OknaDialogowe.AsteriskSzablon(KomunikatyGARMETOR.XKP.XKP033("- CHARAKTERYSTYKA KALENDARZA"));
        return;
      }
      if (refOknoCykleGeneruj == null)
        refOknoCykleGeneruj = new KPKalenCykleGeneruj(this);
      refOknoCykleGeneruj.OtworzOkno(kpkalennorrok, owner);
    }

    /// <summary>
    /// otwiera okno KPKalenDatyEdycja
    /// </summary>
    /// <param name="kpkalendaty">dzień kalendarza do edycji</param>
    /// <param name="owner"></param>
    public void OtworzOknoRodzajDniaEdycja(KPKalenDaty kpkalendaty, IWin32Window owner)
    {
      if (kpkalendaty == null)
      {
        OknaDialogowe.AsteriskSzablon(KomunikatyGARMETOR.XKP.XKP033("- WYBRANY DZIEŃ Z KALENDARZA"));
        return;
      }
      KPKalenNorOkres kpkalennorokres = RefKPKALENDDataSet.KPKalenNorOkres.WyszukajOkresWgDaty(kpkalendaty.nrKal, kpkalendaty.dataDD.Year, kpkalendaty.dataDD);

      if (refOknoRodzajDniaEdycja == null)
        refOknoRodzajDniaEdycja = new KPKalenDatyEdycja(this);
      refOknoRodzajDniaEdycja.OtworzOkno(kpkalendaty, kpkalennorokres, owner);
    }

    /// <summary>
    /// Wygenerowanie rozkładu dni w okresie datapocz do datakonc dla danego kalendarza
    /// w oparciu o definicję okresów ustalonych oraz uwarunkowania Kodeksu Pracy i przepisów 
    /// związanych z pracami uciążliwymi i w porach nocnych.
    /// </summary>
    /// <param name="rok">rok do którego się odnosi kalendarz i Norma Bazowa</param>
    /// <param name="nrkal">numer kalendarza, dla którego ma być przeprowadzony rozkład czasu pracy</param>
    /// <param name="datapocz">data początkowa rozkładu</param>
    /// <param name="datakonc">data końcowa rozkładu</param>
    /// <param name="domyslny">true: roluje domyślną deklarację dnia, ew. go zastępując (chyba że rodzaj dnia jest Nieroboczy);
    /// false: pozostawia raz zadeklarowany bez zmian</param>
    /// <param name="initdataset">inicjalizowanie pamięci</param>
    public bool KPKalenRozkladGeneruj(int rok, int nrkal,
      DateTime datapocz, DateTime datakonc, bool domyslny, bool initdataset) {
      // An empty range (end before start) fails. Start equal to end is one day.
      if (datakonc < datapocz) return false; // logiczna niemożliwość

      if (initdataset && !WczytanieDanychKPKALENDDataSet()) return false;

      DataRow drw = null;
      KPSlKalen kpslkalen = null;
      KPKalenNorRok kpkalennorrok = null;

      drw = RefKPKALENDDataSet.KPSlKalen.FindByNrKal(Convert.ToInt16(nrkal));
      if (drw == null) return false;
      kpslkalen = KPSlKalen.DataRow2KPSlKalen(drw);
      
      drw = RefKPKALENDDataSet.KPKalenNorRok.FindByNrKalRok(Convert.ToInt16(kpslkalen.nrKal), Convert.ToInt16(rok));
      if (drw == null) return false;
      kpkalennorrok = KPKalenNorRok.DataRow2KPKalenNorRok(drw);
      
      // Existing days in the range are deleted from the database and the dataset first. Every day
      // is then built anew, so manual entries in the range are lost.
      if (!UsunRozkladWOkresie(nrkal, datapocz, datakonc)) return false;

      bool powiedzenie = false;
      DateTime od = datapocz, ldo = datakonc;

      wspolnaData = DateTime.Now;
      // Only norm periods that cross the range are used. Days not covered by any period are not
      // generated.
      DataRow[] trzebaprzeliczycoknalat = dataset.KPKalenNorOkres.Select(dataset.GetFiltrNormyOkres_DataodDatado(nrkal, datapocz, datakonc));
      if (trzebaprzeliczycoknalat.Length < 1) {
        OknaDialogowe.AsteriskSzablon(KomunikatyGARMETOR.XKPSlowniki.XKPSL005);
        return false;
      }
      foreach (DataRow drow in trzebaprzeliczycoknalat) {
        KPKALENDDataSet.KPKalenNorOkresRow krekord = (KPKALENDDataSet.KPKalenNorOkresRow)drow;
        od = krekord.OkresNOd;
        // Each period is clipped to the requested range. For example, a period from 1 Jan to 31
        // Mar and a range from 15 Feb to 30 Jun give 15 Feb to 31 Mar.
        if (od < datapocz) od = datapocz;
        ldo = krekord.OkresNDo;
        if (datakonc < ldo) ldo = datakonc;
        powiedzenie = PrzeliczCyklRozklad(kpslkalen, kpkalennorkrekord: kpkalennorrok,
          datapocz: od, datakonc: ldo, domyslnyKPKalenDaty: domyslny, wymuszonyrodzajdniacyklu: null);
        // Stops at the first failed period. Periods already saved stay saved.
        if (!powiedzenie) break;
        powiedzenie = ZapisanieKPKalenDatyDoBazy(nrkal, od, ldo);
      }
      return powiedzenie;
    }

    /// <summary>
    /// Wygenerowanie rozkładu dni w okresie datapocz do datakonc dla danego kalendarza
    /// w oparciu o uwarunkowania dotyczące cykliczności pracy i niepracy określone w 
    /// definicji kalendarza w KPKalen
    /// </summary>
    /// <param name="rok">rok, do którego odnosi się Norma Bazowa</param>
    /// <param name="nrkal">numer kalendarza, dla którego ma być przeprowadzony rozkład czasu pracy</param>
    /// <param name="datapocz">data początkowa rozkładu</param>
    /// <param name="datakonc">data końcowa rozkładu</param>
    /// <param name="wszystko">true: roluje też dni, dla których określono indywidualniej rodzaj dnia kalendarza;
    ///                        false: roluje tylko dni bez indywidualnego określenia rodzaju dnia kalendarza</param>
    public bool KPKalenCykleGeneruj(int rok, int nrkal,
      DateTime datapocz, DateTime datakonc, bool wszystko) {
      if (datakonc < datapocz) return false; // logiczna niemożliwość

      if (!WczytanieDanychKPKALENDDataSet()) {
        //danych nie zczytano
        return false;
      }

      DataRow drw = null;
      KPSlKalen kpslkalen = null;
      KPKalenNorRok kpkalennorrok = null;

      drw = RefKPKALENDDataSet.KPSlKalen.FindByNrKal(Convert.ToInt16(nrkal));
      if (drw == null) return false;
      kpslkalen = KPSlKalen.DataRow2KPSlKalen(drw);

      drw = RefKPKALENDDataSet.KPKalenNorRok.FindByNrKalRok(Convert.ToInt16(kpslkalen.nrKal), Convert.ToInt16(rok));
      if (drw == null) return false;
      kpkalennorrok = KPKalenNorRok.DataRow2KPKalenNorRok(drw);
      
      bool powiedzenie = false;
      wspolnaData = DateTime.Now;
      DateTime cyklod = XKPConst.DataZerowa, cyklando = XKPConst.DataZerowa;
      DateTime poczatek_aktualnego_cyklu = datapocz;
      if (kpkalennorrok.cyklDniRob <= 0 && kpkalennorrok.cyklDniWolne <= 0) return false;

      // Alternates blocks of cyklDniRob working days and cyklDniWolne free days from datapocz
      // onwards. For example, 4 and 2 from 1 Jan give 1–4 Jan working, 5–6 Jan free and 7–10 Jan
      // working again.
      do
      {
        if (kpkalennorrok.cyklDniRob > 0)
        {
          // The working block is cut at datakonc, so the last block may be shorter.
          OkresCykluOgranicz(poczatek_aktualnego_cyklu, kpkalennorrok.cyklDniRob, datakonc, out cyklod, out cyklando);
          // ----------- norma bazowa włączona w kalendarz wzorcowy o indywidualnych cyklach
          powiedzenie = PrzeliczCyklRozklad(kpslkalen: kpslkalen, kpkalennorkrekord: kpkalennorrok,
            datapocz: cyklod, datakonc: cyklando, domyslnyKPKalenDaty: wszystko, wymuszonyrodzajdniacyklu: RodzajDnia.Roboczy.Symbol);
          poczatek_aktualnego_cyklu = cyklando.AddDays(1);
        }
        // Ends when the working block reaches the end of the range, so no free block starts past
        // it.
        if (poczatek_aktualnego_cyklu > datakonc) break;

        if (kpkalennorrok.cyklDniWolne > 0)
        {
          OkresCykluOgranicz(poczatek_aktualnego_cyklu, kpkalennorrok.cyklDniWolne, datakonc, out cyklod, out cyklando);
          // ----------- norma bazowa włączona w kalendarz wzorcowy o indywidualnych cyklach
          powiedzenie = PrzeliczCyklRozklad(kpslkalen: kpslkalen, kpkalennorkrekord: kpkalennorrok,
            datapocz: cyklod, datakonc: cyklando, domyslnyKPKalenDaty: wszystko, wymuszonyrodzajdniacyklu: RodzajDnia.Wolny.Symbol);
          poczatek_aktualnego_cyklu = cyklando.AddDays(1);
        }
      } while (!(poczatek_aktualnego_cyklu > datakonc));
      
      // Only the result of the last PrzeliczCyklRozklad call is checked.
      if (!powiedzenie) return powiedzenie;
      // One database write for the whole range after all blocks are computed in memory.
      powiedzenie = ZapisanieKPKalenDatyDoBazy(nrkal, datapocz, datakonc);
      return powiedzenie;
    }

    /// <summary>
    /// określenie daty początkowej i końcowej okresu i ograniczenie w przypadku, ab y nie 
    /// wykraczał on poza zasięg daty końcowej - datakonc
    /// </summary>
    /// <param name="datapocz">Data początkowa okresu</param>
    /// <param name="dlugosc">ilość dni dla tego okresu</param>
    /// <param name="datakonc">Ważony pułap daty końcowej okresu</param>
    /// <param name="data1">data początkowa zdefiniowanego okresu</param>
    /// <param name="data2">data końcowa zdefiniowanego okresu</param>
    private void OkresCykluOgranicz(DateTime datapocz, int dlugosc, DateTime datakonc, out DateTime data1, out DateTime data2)
    {
      // Both dates stay DataZerowa when the length is 0 or less. For example, start 30 Jan, length
      // 5 and limit 31 Jan give 30–31 Jan.
      data1 = data2 = XKPConst.DataZerowa;
      if (dlugosc > 0)
      {
        data1 = datapocz;
        data2 = datapocz.AddDays(dlugosc - 1);
        if (data2 > datakonc) data2 = datakonc;
      }
    }

    /// <summary>
    /// przelicza rodzaje dni i godziny nominalne kalendarza w okresie od datapocz do datakonc
    /// </summary>
    /// <param name="kpslkalen">definicja kalendarza</param>
    /// <param name="kpkalennorkrekord">Norma bazowa (norma okresowa o zerowym znaczeniu)</param>
    /// <param name="datapocz">data początkowa brana pod uwagę w przeliczaniu</param>
    /// <param name="datakonc">data końcowa brana pod uwagę w przeliczaniu</param>
    /// <param name="domyslnyKPKalenDaty">jeżeli = true oznacza że mogą być przeliczane istniejące już dni KPKalenDaty zapisane przez generowanie</param>
    /// <param name="wymuszonyrodzajdniacyklu">jeżeli !=null to wymusza w określonym okresie czasu w kalendarzu określonego rodzaju dnia.</param>
    /// <returns></returns>
    private bool PrzeliczCyklRozklad(KPSlKalen kpslkalen,
      KPKalenNorRok kpkalennorkrekord,
      DateTime datapocz, DateTime datakonc,
      bool domyslnyKPKalenDaty, string wymuszonyrodzajdniacyklu)
    {
      if (kpslkalen == null || kpkalennorkrekord == null) return false;
      string oper = "";
      if (this.UprawnieniaOperatora != null) 
        oper = this.UprawnieniaOperatora.Login;

      DateTime dzis = wspolnaData;
      // The forced day type is applied to existing rows only when domyslnyKPKalenDaty is true.
      bool wymuszenie = wymuszonyrodzajdniacyklu != null &&
        wymuszonyrodzajdniacyklu.Length > 0 && domyslnyKPKalenDaty;

      int l = 0;
      short k = Convert.ToInt16(kpslkalen.nrKal);
      KPKALENDDataSet.KPKalenDatyRow datyrekord = null;
      KPKALENDDataSet.XSwietaRow xswietarow = null;
      string datartypdnia = "", datartypdnianorma = "";
      DniTygodniaEnum dzientyg = DniTygodniaEnum.Niedziela;

      if (wymuszonyrodzajdniacyklu != null && wymuszonyrodzajdniacyklu.Length > 0) 
        datartypdnia = wymuszonyrodzajdniacyklu;

      bool generowanie;
      DateTime dataw = XKPConst.DataZerowa;
      // Steps one day at a time in ticks and keeps the time of day of datapocz on every date.
      for (long i = datapocz.Ticks; i <= datakonc.Ticks; i += TimeSpan.TicksPerDay)
      {

        dataw = new DateTime(i); // przesuwam się o dzień

        // Index of the settlement period. For periods in months of length 3, May gives 1 + 4/3 =
        // 2. For weeks of length 4, day 40 of the year gives 1 + 40/28 = 2.
        if (kpkalennorkrekord.jednOkresuRoz.ToString() == JednostkaOkresu.Miesiac.Symbol)
          l = 1 + Convert.ToInt32((dataw.Month - 1) / kpkalennorkrekord.dlugoscOkresuRoz);
        else
        {
          TimeSpan deltabazowy = dataw.Subtract(XKPDate.PoczatekRoku(dataw));
          l = 1 + Convert.ToInt32(deltabazowy.Days / (7 * kpkalennorkrekord.dlugoscOkresuRoz));
        }

        datyrekord = RefKPKALENDDataSet.KPKalenDaty.FindByNrKalDataDD(k, dataw);
        xswietarow = RefKPKALENDDataSet.XSwieta.FindByDataDD(dataw);
        // The type by norm always comes from holidays and weekdays. A forced cycle type changes
        // only RodzajDnia, not RodzajDniaNorma.
        datartypdnianorma = UstalRodzajDnia(kpkalennorkrekord, dataw, xswietarow);
        /* to jest rozwiązanie rolujące, czyli trzeba uzależnić od tego, jaki zadeklarowany rodzaj dnia spoza typowego cyklu */
        
        if (wymuszonyrodzajdniacyklu == null || wymuszonyrodzajdniacyklu.Length < 1)
          datartypdnia = datartypdnianorma;
        dzientyg = XKPDate.DzienTygodnia(dataw);
        generowanie = false;
        if (datyrekord == null)
        {
          datyrekord = RefKPKALENDDataSet.KPKalenDaty.NewKPKalenDatyRow();
          datyrekord.NrKal = k;
          datyrekord.DataDD = dataw;
          datyrekord.NrwCyklu = 0;
          datyrekord.RodzajDnia = datartypdnia;
          // New working days start with the yearly average daily norm. A matching norm period
          // below replaces it.
          datyrekord.GodzNom = datartypdnia == RodzajDnia.Roboczy.Symbol ? kpkalennorkrekord.srNorDobPelnyWym : 0;
          datyrekord.TypZapisu = TypZapisu.Generowanie.Symbol; /* określa, czy normowany był swobodnie, czy jako pochodna reguły */
          datyrekord._dzientyg = Convert.ToInt32(dzientyg).ToString("0");
          datyrekord._miesiac = dataw.Month;

          generowanie = true;
        }
        // An existing day is rewritten only when the type is forced, or when defaults are allowed
        // and the day was itself generated. Manually entered days are kept otherwise.
        if (!(generowanie || wymuszenie || domyslnyKPKalenDaty && datyrekord.TypZapisu == TypZapisu.Generowanie.Symbol)) continue;

        datyrekord.OkresR = Convert.ToInt16(l);
        datyrekord.RodzajDnia = datartypdnia;
        datyrekord.RodzajDniaNorma = datartypdnianorma;
        if (datyrekord.RodzajDniaNorma == RodzajDnia.Roboczy.Symbol)
          datyrekord.GodzNomNorma = kpkalennorkrekord.srNorDobPelnyWym;
        else {
          // A holiday that is not a Sunday counts 0 norm hours unless its holiday row says it does
          // not reduce working time.
          if (datyrekord.RodzajDniaNorma.Length > 0 &&
            datyrekord.RodzajDniaNorma[0].ToString() == RodzajDnia.Swieto.Symbol && dzientyg != DniTygodniaEnum.Niedziela) {
            if (xswietarow == null || xswietarow.ObnizaWymCZP) datyrekord.GodzNomNorma = 0;
            else datyrekord.GodzNomNorma = kpkalennorkrekord.srNorDobPelnyWym;
          } else {
            datyrekord.GodzNomNorma = 0;
          }
        }

        // Working days take the weekday norm of the period that holds the date. Without such a
        // period, the value set earlier is kept.
        if (datartypdnia == RodzajDnia.Roboczy.Symbol)
        {
          KPKalenNorOkres kpkalennorokres = RefKPKALENDDataSet.KPKalenNorOkres.WyszukajOkresWgDaty(kpkalennorkrekord.nrKal, kpkalennorkrekord.rok, dataw);
          if (kpkalennorokres != null)
            datyrekord.GodzNom = kpkalennorokres.NormaDobowa_DzienTygodnia(dzientyg);
        }
        datyrekord.Oper = oper;
        datyrekord.DataCzas = dzis;
        // New rows are added. Changed rows are accepted at once so that no pending changes remain
        // in the table.
        if (generowanie) RefKPKALENDDataSet.KPKalenDaty.Rows.Add(datyrekord);
        else datyrekord.AcceptChanges();
      }

      RefKPKALENDDataSet.KPKalenDaty.AcceptChanges();
      return true;
    }

    /// <summary>
    /// ustala jakim rodzajem dnia jest określony dzień w ramach określonego roku
    /// działa raczej lewituje (wyspecyfikowanie dnia świątecznego nie musi zgodzić się z wyliczaniem czasu pracy)
    /// </summary>
    /// <param name="kpkalennorrok"></param>
    /// <param name="data"></param>
    /// <param name="xswietarow"></param>
    /// <returns></returns>
    public string UstalRodzajDnia(KPKalenNorRok kpkalennorrok, DateTime data, KPKALENDDataSet.XSwietaRow xswietarow)
    {
      if (kpkalennorrok == null) return "";
      DniTygodniaEnum dzientyg = DniTygodniaEnum.Niedziela;
      string rodzajdnia = RodzajDnia.Roboczy.Symbol;

      // A holiday overrides the weekday. Without a holiday, Sunday overrides the free weekday
      // wolnyDT, and every other day is a working day.
      if (xswietarow == null) xswietarow = RefKPKALENDDataSet.XSwieta.FindByDataDD(data);
      if (xswietarow == null)
      {
        dzientyg = XKPDate.DzienTygodnia(data);
        if ((int)dzientyg == kpkalennorrok.wolnyDT) rodzajdnia = RodzajDnia.Wolny.Symbol;
        if (dzientyg == DniTygodniaEnum.Niedziela) rodzajdnia = RodzajDnia.Niedziela.Symbol;
      }
      else rodzajdnia = xswietarow.RodzajSwieta;
      return rodzajdnia;
    }

    /// <summary>
    /// aktualizuje informację w KPKalenDaty.GodzNom i KPKalenDaty.GodzNomNorma dla dni okresu normy
    /// w oparciu o normy dobowe dni tygodnia tego okresu:
    /// GodzNom zmieniane jest tylko tam, gdzie jest większe od zera, a GodzNomNorma tylko dla dni roboczych wg normy
    /// </summary>
    /// <param name="kpkalennorokres"></param>
    public void PrzeliczGodzNom_KPKalenDaty(KPKalenNorOkres kpkalennorokres)
    {
      KPKALENDDataSet.KPKalenDatyRow kpkalendatyrow = null;
      DniTygodniaEnum dzientyg = DniTygodniaEnum.Niedziela;
      decimal nd_rob;
      nd_rob = 0;
      bool zmiana = false;
      for (DateTime i = kpkalennorokres.okresNOd; i <= kpkalennorokres.okresNDo; i = i.AddDays(1))
      {
        nd_rob = 0;
        dzientyg = XKPDate.DzienTygodnia(i);
        kpkalendatyrow = RefKPKALENDDataSet.KPKalenDaty.FindByNrKalDataDD(Convert.ToInt16(kpkalennorokres.nrKal), i);
        KPKalenDaty kpkalendaty = KPKalenDaty.DataRow2KPKalenDaty(kpkalendatyrow);
        if (kpkalendatyrow != null)
        {
          nd_rob = kpkalennorokres.NormaDobowa_DzienTygodnia(dzientyg);
          // Only days that already have hours get the new weekday norm, so free days stay at 0.
          if (kpkalendatyrow.GodzNom > Decimal.Zero)
          {
            zmiana |= kpkalendatyrow.GodzNom != nd_rob;
            kpkalendatyrow.GodzNom = nd_rob;
          }
          // The norm hours change only for days that are working days by norm.
          if (kpkalendatyrow.RodzajDniaNorma == RodzajDnia.Roboczy.Symbol)
          {
            zmiana |= kpkalendatyrow.GodzNomNorma != nd_rob;
            kpkalendatyrow.GodzNomNorma = nd_rob;
          }
        }
      }
      // Saves the whole period only when some value changed. The days controller is notified only
      // after a successful save.
      if (zmiana && ZapisanieKPKalenDatyDoBazy(kpkalennorokres.nrKal, kpkalennorokres.okresNOd, kpkalennorokres.okresNDo))
      {
        // dodatkowa informacja, że właśnie nastąpiło w ramach wyznaczania rolowania grafika
        if (RefICtrlKPEKP == null) return;
        RefICtrlKPEKP.PrzeliczGodzNom_wg_KPKalenNorOkres(kpkalennorokres);
      }
    }

    /// <summary>
    /// wyszukuje wartości bazowe wynikające z normy obowiązującej w określonym roku dla określonego kalendarza
    /// </summary>
    /// <param name="rok">rok, którego dotyczy poszukiwanie norm bazowych</param>
    /// <param name="nrkal">numer kalendarza, dla którego poszukiwane są normy bazowe</param>
    /// <returns></returns>
    public KPKalenNorRok WyszukajNormyRok(int rok, int nrkal) {
      return KPKalenNorRok.DataRow2KPKalenNorRok(dataset.KPKalenNorRok.FindByNrKalRok(Convert.ToInt16(nrkal), Convert.ToInt16(rok)));
    }

    #endregion

    /// <summary>
    /// Tryb pracy słownika
    /// </summary>
    private enum TrybWspolpracyEnum
    {
      /// <summary>
      /// indywidualny
      /// </summary>
      Indywidualny,
      /// <summary>
      /// połączenie z typami SK, PL
      /// </summary>
      PolaczenieXSlSkPl
    }
  }
}
