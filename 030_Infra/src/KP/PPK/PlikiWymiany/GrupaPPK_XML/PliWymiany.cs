/*
 * Builds PPK exchange files as XML and reads a returned one back in. Four subclasses of
 * PlikPPKBazowy override DajNazwePliku and TworzDaneSzczegolowe, and each fills the participant
 * array of a ppk object from a DSPPK dataset: registrations, declaration changes, monthly
 * contributions and corrections. PlikWymiany loads the dataset once per run and hands it, together
 * with one shared message list, to each builder through EksportujDaneDoPliku, which builds, saves
 * and validates one file. PlikWymiany then returns the file names and messages, and after writing
 * the event files it marks the loaded rows as reported. ImportujIDIRachunkiPPK matches each
 * participant of a returned file to a stored person and writes the plan identifier and account
 * onto that person's REJESTRACJA entries.
 */
using Infra.Standardy;
using Infra.Testy;
using Infra.GarmeTor;
using Infra.GarmeTor.XKP;
using System;
using System.Collections.Generic;
using Spr = Infra.Sprawdzanie;
using System.Linq;
using System.Linq.Expressions;
using System.Xml;
using Infra.KP.Wspolne;


namespace Infra.KP.PPK.PlikiWymiany.GrupaPPK_XML
{
  using StrukturyDanychKP = Infra.GarmeTor.XKP.StrukturyDanychKP;
  /// <summary>
  /// Listing danych jeszcze nie zgłoszonych do systemu zarządzania PPK, dane deklaracji do PPK
  /// </summary>
  public class PlikPPKDaneDeklaracji : PlikPPKBazowy
  {
    public PlikPPKDaneDeklaracji(string sciezkaFolderu, List<string> bledyIUwagi) :
      base(sciezkaFolderu, bledyIUwagi)
    {

    }

    #region Konstrukcja nazwy pliku

    /// <summary>
    /// Dla tego pliku wymuszamy nazwę pliku postaci: 02-DaneDeklaracji-rrrrmmddhhnn.ppk
    /// </summary>
    public override string DajNazwePliku()
    {
      // The timestamp has minute precision. A second declarations file built in the same minute
      // gets the same name, and ZapiszXMLDoPliku deletes the earlier file before saving the new
      // one.
      return "02-DaneDeklaracji-" + DateTime.Now.ToString("yyyyMMddHHmm") + ".ppk";
    }

    #endregion

    #region  Wypełnienie szczegółowych danych w odpowiedniej klasie pliku XML (pPK lub pPKRKZ -wg specyfikacji XML)

    /// <summary>
    /// Tworzenie listy deklaracji
    /// </summary>
    protected override void TworzDaneSzczegolowe(string idPPK, ppk pliPPK, DSPPK ds)
    {
      //Bierzemy wszystkie zdarzenia grupujemy je po numerze ewidencyjnym i dla każdej grupy wczytujemy wszystkie zdarzenia KPKOP_PPK
      var grupyEwidWszystkieZRejestracjaZmianaRezygnacjaWznowienie =
          from z in ds.KPKOP_PPK
          where
            z.Zdarzenie == "REJESTRACJA" ||
            z.Zdarzenie == "ZMIANA" ||
            z.Zdarzenie == "REZYGNACJA" ||
            z.Zdarzenie == "WZNOWIENIE"
          group z by z.NrEwid into grupa
          select new ae<int, KPKOP_PPK[]>(grupa.Key, grupa.Select(row => KPKOP_PPK.DataRow2KPKOP_PPK(row)).ToArray());


      // Only the four event kinds in the query reach sekcjaDaneDeklaracji. Grouping by NrEwid
      // keeps first-seen key order and source order inside each group, so one participant element
      // carries every declaration of that person in dataset order.
      List<uczestnik> uczestnicyNaListyPlacOkresowych = new List<uczestnik>();

      foreach (var grupaZrejestracjaZmianaRezygnacjaWznowienie in grupyEwidWszystkieZRejestracjaZmianaRezygnacjaWznowienie)
      {
        int nrEwid = grupaZrejestracjaZmianaRezygnacjaWznowienie.NrEwid;
        List<sekcjaDaneDeklaracji> deklaracje = new List<sekcjaDaneDeklaracji>();

        foreach (var z in grupaZrejestracjaZmianaRezygnacjaWznowienie.Zdarzenia)
        {
          // Each event adds zero, one or several sections, all appended in event order. For
          // example, a WZNOWIENIE that also raises the basic percent adds UCZ_WZNOWIENIE followed
          // by UCZ_ZMIANA_SKŁADKI_POD.
          deklaracje.AddRange(sekcjaDaneDeklaracji(z));
        }
        // A person whose events yield no section gets no participant element at all. For example,
        // a ZMIANA that repeats the last reported flag and both percentages yields nothing.
        if (deklaracje.Count > 0)
        {
          uczestnik u = StworzUczestnika(nrEwid);
          uczestnicyNaListyPlacOkresowych.Add(u);
          sekcjaDaneDeklaracjiWrapper dane = new sekcjaDaneDeklaracjiWrapper();
          u.Item = dane;
          dane.DEKLARACJA=deklaracje.ToArray();
        }

      }


      // Assigned once after the loop. When no event qualifies, the file holds an empty participant
      // array rather than null.
      pliPPK.DANE_UCZESTNIKA = uczestnicyNaListyPlacOkresowych.ToArray();
    }

    /// <summary>
    /// Turns one event into declaration sections by comparing it with the last reported REJESTRACJA
    /// or ZMIANA for the same plan, person and date. dataPrzystapieniaZmiany must be set for every
    /// kind, and nrEwid and czyIndywWplata must be set for REJESTRACJA, ZMIANA and WZNOWIENIE;
    /// otherwise .Value throws InvalidOperationException.
    /// </summary>
    private sekcjaDaneDeklaracji[] sekcjaDaneDeklaracji(KPKOP_PPK zdarzenie)
    {
      //Możę być zgłoszone WIELE deklaracji kiedy:
      //WZNOWIENIE: 
      //1 typ UCZ_ZMIANA_SKŁADKI_POD z dataPrzystapieniaZmiany 
      //2 typ UCZ_ZMIANA_SKŁADKI_DOD z dataPrzystapieniaZmiany
      //etc....

      List<sekcjaDaneDeklaracji> deklaracje = new List<sekcjaDaneDeklaracji>();

      // The resumption section is added first, so it precedes any contribution-change sections the
      // same event produces.
      if (zdarzenie.zdarzenie == "WZNOWIENIE")
      {
        sekcjaDaneDeklaracji d = new sekcjaDaneDeklaracji();
        d.DATA_DEKLARACJI = zdarzenie.dataPrzystapieniaZmiany.Value;
        d.TYP_DEKLARACJI = TypDeklaracji.UCZ_WZNOWIENIE;
        deklaracje.Add(d);
      }

      //„13	REJESTRACJA” powinny zostać wygenerowane dla rejestracji, a także dla każdej zmiany
      //i wznowienia, o ile ustawienia osoby uległy zmianie względem DEKLARACJI FIRMY SKŁADANEJ DO PPK
      //„16	ZMIANA” powinny zostać wygenerowane dla rejestracji, a także dla każdej zmiany
      //i wznowienia, o ile ustawienia osoby uległy zmianie względem DEKLARACJI FIRMY SKŁADANEJ DO PPK
      if (zdarzenie.zdarzenie == "REJESTRACJA" || zdarzenie.zdarzenie == "ZMIANA" || zdarzenie.zdarzenie == "WZNOWIENIE")
      {
        //Szukamy ostatniej zgłoszonej operacji REJESTRACJA lub ZMIANA  o tej samej dacie przystąpienia lub zmiany (max 1 rekord)
        //Sprawdzenie zmian czy zaszły w polach: „indywWplataProcent” i „indywWplataDodatProcent”
        KPKOP_PPK ostatnieZdarzenieREJESTRACJAorZMIANA = KPKOP_PPK.DajOstatniaZgloszonaZmianeDeklaracji(
          zdarzenie.idPPK, zdarzenie.nrEwid.Value, zdarzenie.dataPrzystapieniaZmiany.Value);

        // With no earlier reported declaration, the baseline is 0 percent and no individual
        // payment. A first REJESTRACJA with czyIndywWplata true and indywWplataProcent 2 differs
        // on both flag and percent, so it emits one UCZ_ZMIANA_SKŁADKI_POD with 2.
        decimal czyIndywWplataProcentWcieroch = ostatnieZdarzenieREJESTRACJAorZMIANA?.indywWplataProcent ?? 0;
        decimal czyIndywWplataDodatProcentWcieroch = ostatnieZdarzenieREJESTRACJAorZMIANA?.indywWplataDodatProcent ?? 0;
        bool czyIndywczyIndywWplataWcieroch = ostatnieZdarzenieREJESTRACJAorZMIANA?.czyIndywWplata ?? false;

        //DATA ZŁOŻENIA DEKLARACJI (pole ‘DATA_DEKLARACJI’) 
        //powinno zostać wypełnione wartością pola ‘Data przystąpienia do PPK /zmiany…’ z KP
        if (
          (czyIndywczyIndywWplataWcieroch != zdarzenie.czyIndywWplata.Value) ||              // 1) zmiana flagi czyIndywWplata
          (zdarzenie.czyIndywWplata.Value && czyIndywWplataProcentWcieroch != zdarzenie.indywWplataProcent)    // 2) lub dodanie/zmiana indywidualnego procentu składki podstawowej 
          )
        {//Zmiana w obszarze VII. składki po stronie pracownika: składka podstawowa
          // The basic section is triggered by a flag change in either direction, or by a percent
          // change while the flag is set; with the flag off, a differing percent alone emits
          // nothing. Because indywWplataProcent is nullable, a null percent with the flag set
          // compares unequal to the baseline and also leads here.
          sekcjaDaneDeklaracji nowaDeklaracja = new sekcjaDaneDeklaracji();
          nowaDeklaracja.DATA_DEKLARACJI = zdarzenie.dataPrzystapieniaZmiany.Value;
          nowaDeklaracja.TYP_DEKLARACJI = TypDeklaracji.UCZ_ZMIANA_SKŁADKI_POD;
          // The percent may be empty when this branch was entered only through a flag change;
          // then no percent is sent.
          nowaDeklaracja.PROCENT_SKLADKI = zdarzenie.indywWplataProcent.GetValueOrDefault();
          nowaDeklaracja.PROCENT_SKLADKISpecified = zdarzenie.indywWplataProcent.HasValue;

          deklaracje.Add(nowaDeklaracja);
        }

        // The additional percent is compared regardless of the flag, and a null on either side
        // counts as 0. Baseline 1.5 with event null gives 1.5 != 0 and sends a section with 0,
        // while baseline 0 with event null sends nothing.
        if (czyIndywWplataDodatProcentWcieroch != (zdarzenie.indywWplataDodatProcent ?? 0))
        {//Zmiana w obszarze VII. składki po stronie pracownika: składka dodatkowa
          sekcjaDaneDeklaracji nowaDeklaracja = new sekcjaDaneDeklaracji();
          nowaDeklaracja.DATA_DEKLARACJI = zdarzenie.dataPrzystapieniaZmiany.Value;
          nowaDeklaracja.TYP_DEKLARACJI = TypDeklaracji.UCZ_ZMIANA_SKŁADKI_DOD;
          nowaDeklaracja.PROCENT_SKLADKI = zdarzenie.indywWplataDodatProcent.GetValueOrDefault();
          // Always marked as present, so a null indywWplataDodatProcent is written as 0.
          nowaDeklaracja.PROCENT_SKLADKISpecified = true;

          deklaracje.Add(nowaDeklaracja);
        }
      }

      //Proces likwidacji : REZYGNACJA: 
      if (zdarzenie.zdarzenie == "REZYGNACJA")
      {
        // REZYGNACJA never consults the previous declaration and always yields exactly this one
        // section.
        sekcjaDaneDeklaracji d = new sekcjaDaneDeklaracji();
        d.DATA_DEKLARACJI = zdarzenie.dataPrzystapieniaZmiany.Value;
        d.TYP_DEKLARACJI = TypDeklaracji.UCZ_REZYGNACJA;
        deklaracje.Add(d);
      }

      // Any other event kind returns an empty array; TworzDaneSzczegolowe passes only the four
      // handled kinds.
      return deklaracje.ToArray();
    }

    #endregion
  }

  /// <summary>
  /// Listing danych jeszcze nie zgłoszonych do systemu zarządzania PPK, dane Korekt (uczestnika)
  /// </summary>
  public class PlikPPKKorekty : PlikPPKBazowy
  {
    /// <summary>
    /// The register letter only appears in the file name; the rows of ds are not filtered by it in
    /// this class.
    /// </summary>
    private char rejestrLP;

    public PlikPPKKorekty(string sciezkaFolderu,
      char rejestrLP, List<string> bledyIUwagi) :
      base(sciezkaFolderu, bledyIUwagi)
    {
      this.rejestrLP = rejestrLP;
    }

    #region Konstrukcja nazwy pliku

    /// <summary>
    /// Dla tego pliku wymuszamy nazwę pliku postaci: 11-Korekty-[rejestr]-rrrrmmddhhnn.ppk
    /// </summary>
    public override string DajNazwePliku()
    {
      // With rejestrLP 'A' the name is 11-Korekty-A- followed by the twelve-digit yyyyMMddHHmm
      // stamp and .ppk. A rebuild within the same minute replaces the earlier file.
      return string.Format("11-Korekty-{0}-{1}.ppk", rejestrLP, DateTime.Now.ToString("yyyyMMddHHmm"));
    }

    #endregion

    #region  Wypełnienie szczegółowych danych w odpowiedniej klasie pliku XML (pPK lub pPKRKZ -wg specyfikacji XML)

    protected override void TworzDaneSzczegolowe(string idPPK, ppk pliPPK, DSPPK ds)
    {
      // Each PPKKorekty row becomes its own participant element. Two rows of one NrEwid, for
      // example for two months, give two elements rather than one element with two corrections.
      List<uczestnik> uczestnicy = new List<uczestnik>();
      foreach (var r in ds.PPKKorekty)
      {
        int nrEwid = r.NrEwid;
        uczestnik u = StworzUczestnika(nrEwid);
        object sekcja = SekcjaKorekt(r);
        // SekcjaKorekt always returns a section, so every row produces a participant.
        if (sekcja != null)
        {
          u.Item = sekcja;
          uczestnicy.Add(u);
        }
      }
      pliPPK.DANE_UCZESTNIKA = uczestnicy.ToArray();
    }

    private sekcjaDaneKorektWrapper SekcjaKorekt(DSPPK.PPKKorektyRow korekta)
    {
      // The wrapper always holds exactly one correction built from the single row.
      sekcjaDaneKorektWrapper sekcja = new sekcjaDaneKorektWrapper()
      {
        KOREKTA = new sekcjaDaneKorekt[1]
      };
      // Only the exact string "1" in PodstSkladkaObnizona maps to Tak; any other value, including
      // "0", maps to Nie. SKL_ZA_OKRES is built from the row's Rok and mies through
      // RokMiesiac2String.
      sekcja.KOREKTA[0] = new sekcjaDaneKorekt()
      {
        FIR_WAR_POD = korekta.SkladkaPodZak,
        UCZ_WAR_POD = korekta.SkladkaPodUcz,
        FIR_WAR_DOD = korekta.SkladkaDodZak,
        UCZ_WAR_DOD = korekta.SkladkaDodUcz,
        UCZ_OBNIZ_SKL_POD = korekta.PodstSkladkaObnizona == "1" ? TakNie.Tak : TakNie.Nie,
        SKL_ZA_OKRES = RokMiesiac2String(new Typy.RokMiesiac(korekta.Rok, korekta.mies))
      };

      return sekcja;
    }

    #endregion
  }

  /// <summary>
  /// Listing danych jeszcze nie zgłoszonych do systemu zarządzania PPK, 
  /// dane zdarzenia rejestracji
  /// </summary>
  public class PlikPPKRejestracja : PlikPPKBazowy
  {
    public PlikPPKRejestracja(string sciezkaFolderu, List<string> bledyIUwagi) :
      base(sciezkaFolderu, bledyIUwagi)
    {

    }

    #region Konstrukcja nazwy pliku

    /// <summary>
    /// Dla tego pliku wymuszamy nazwę pliku postaci: 01-Rejestracja-rrrrmmddhhnn.ppk
    /// </summary>
    public override string DajNazwePliku()
    {
      return "01-Rejestracja-" + DateTime.Now.ToString("yyyyMMddHHmm") + ".ppk";
    }

    #endregion

    #region  Wypełnienie szczegółowych danych w odpowiedniej klasie pliku XML (pPK lub pPKRKZ -wg specyfikacji XML)

    /// <summary>
    /// Only REJESTRACJA rows are used, grouped by NrEwid, so each person appears at most once in
    /// the registration file.
    /// </summary>
    protected override void TworzDaneSzczegolowe(string idPPK, ppk pliPPK, DSPPK ds)
    {
      //Bierzemy wszystkie zdarzenia grupujemy je po numerze ewidencyjnym i dla każdej grupy wczytujemy wszystkie zdarzenia KPKOP_PPK
      var grupyEwidWszystkieZRejestracja =
          from z in ds.KPKOP_PPK
          where
            z.Zdarzenie == "REJESTRACJA"
          group z by z.NrEwid into grupa
          select new ae<int, KPKOP_PPK[]>(grupa.Key, grupa.Select(row => KPKOP_PPK.DataRow2KPKOP_PPK(row)).ToArray());



      List<uczestnik> uczestnicy = new List<uczestnik>();

      foreach (var grupaZrejestracja in grupyEwidWszystkieZRejestracja)
      {
        int nrEwid = grupaZrejestracja.NrEwid;
        // A person with several pending registrations gets a warning in the shared list, and only
        // the first of them is written. UtworzPlikiZdarzenia still marks all of them as reported.
        if (grupaZrejestracja.Zdarzenia.Length > 1)
        {
          bledyIUwagi.Add("UWAGA: osoba o numerze: " + grupaZrejestracja.NrEwid.ToString() + " ma zarejestrowane wiele zdarzeń typu REJESTRACJA do zgłoszenia. Zgłoszone zostanie tylko jedno z nich.");
        }
        var zdarzenie = grupaZrejestracja.Zdarzenia.First();
        uczestnik u = StworzUczestnika(nrEwid);
        // SekcjaRejestracja always returns a section, so every group yields a participant.
        object sekcja = SekcjaRejestracja(zdarzenie);
        if (sekcja != null)
        {
          u.Item = sekcja;
          uczestnicy.Add(u);
        }

      }
      pliPPK.DANE_UCZESTNIKA = uczestnicy.ToArray();
    }

    private sekcjaRejestracja SekcjaRejestracja(KPKOP_PPK zdarzenie)
    {
      // Address data come from DajPPKInfo for the person. Contact details and the employer's
      // additional percent come from the event itself.
      KPKOP_PPKInfo ppkInfo = DajPPKInfo(zdarzenie.nrEwid.Value);


      // DajKraj yields a nullable country and null falls back to PL below. Only the correspondence
      // country has a Specified flag, which stays false in that case; the permanent-address
      // country is simply set to PL.
      kraj? korKraj = DajKraj(ppkInfo.adSKorespKraj);
      kraj? stalyKraj = DajKraj(ppkInfo.adStalyKraj);

      DateTime? dataZatrudnienia = null;
      // Looks for the default employment contract in the period from the join or change date up to
      // now. If none is found, dataZatrudnienia stays null.
      KP.Wspolne.Model.KrotkieDaneUmowy aktualnaUmowa = Dziedzinowa.KPKUPiC.DajDomyslnaUmowe(zdarzenie.nrEwid.Value, StrukturyDanychKP.TypUmowyEnum.Pracownicza, StrukturyDanychKP.TypUmowyOPraceEnum.AnyDimona, new Typy.PrzedzialCzasu(zdarzenie.dataPrzystapieniaZmiany.Value, DateTime.Now));


      if (aktualnaUmowa != null)
      {
        StrukturyDanychKP.UmowaIdentyfikator idAktualna = new StrukturyDanychKP.UmowaIdentyfikator(
          aktualnaUmowa.NrEwid, aktualnaUmowa.TypUmowy, aktualnaUmowa.NrUmowy);

        // DATA_ZATRUDNIENIA uses the first contract in continuity with the default one. When the
        // two identifiers differ, that first contract's short data replace the default's;
        // otherwise the default contract's own DataUmowyOd is used.
        StrukturyDanychKP.UmowaIdentyfikator idObecna = Dziedzinowa.KPKUPiC.DajPierwszaUmoweWCiaglosci(
          new StrukturyDanychKP.UmowaIdentyfikator(aktualnaUmowa.NrEwid, aktualnaUmowa.TypUmowy, aktualnaUmowa.NrUmowy));

        if (idAktualna.Equals(idObecna) == false)
        {
          aktualnaUmowa = Dziedzinowa.KPKUPiC.DajKrotkieDaneUmowy(idObecna);
        }

        dataZatrudnienia = aktualnaUmowa.DataUmowyOd;
      }




      // Correspondence fields, plus the flat number and post office of the permanent address, go
      // through WartoscNiepustaLubNull; the permanent street, town, postcode and house number are
      // copied as they stand. A missing employment date is written as DateTime.MinValue with
      // DATA_ZATRUDNIENIASpecified false, and a null firmaDodProcent becomes 0.
      sekcjaRejestracja sekcja = new sekcjaRejestracja()
      {
        ADR_KOR_KOD_POCZ = WartoscNiepustaLubNull(ppkInfo.adSKorespKodPocztowy),
        ADR_KOR_KRAJ = korKraj ?? kraj.PL,
        ADR_KOR_KRAJSpecified = korKraj.HasValue,
        ADR_KOR_MSC = WartoscNiepustaLubNull(ppkInfo.adSKorespMiejscowosc),
        ADR_KOR_NR_DOMU = WartoscNiepustaLubNull(ppkInfo.adKorespNrDomu),
        ADR_KOR_NR_MIESZ = WartoscNiepustaLubNull(ppkInfo.adkoresNrMieszkania),
        ADR_KOR_POCZ = WartoscNiepustaLubNull(ppkInfo.adKorespPoczta),
        ADR_KOR_ULICA = WartoscNiepustaLubNull(ppkInfo.adKorespUlica),
        ADR_ZAM_KOD_POCZ = ppkInfo.adStalyKodPocztowy,
        ADR_ZAM_KRAJ = stalyKraj ?? kraj.PL,
        ADR_ZAM_MSC = ppkInfo.adStalyMiejscowosc,
        ADR_ZAM_NR_DOMU = ppkInfo.adStalyNrDomu,
        ADR_ZAM_NR_MIESZ = WartoscNiepustaLubNull(ppkInfo.adStalyNrMieszkania),
        ADR_ZAM_POCZ = WartoscNiepustaLubNull(ppkInfo.adStalyPoczta),
        ADR_ZAM_ULICA = ppkInfo.adStalyUlica,
        DATA_OBOWIAZKU = RokMiesiac2String(new Typy.RokMiesiac(zdarzenie.dataPrzystapieniaZmiany.Value)),
        DATA_ZATRUDNIENIA = dataZatrudnienia ?? DateTime.MinValue, //„06	DATA ZATRUDNIENIA” data przypisania pierwszej umowy o pracę w ciągłości, w odniesieniu do – Daty przystąpienia, zmiany na dzień ostatniej zgłoszonej deklaracji w obszarze 1. Deklaracja
        DATA_ZATRUDNIENIASpecified = dataZatrudnienia.HasValue,
        KONTAKT_EMAIL = WartoscNiepustaLubNull(zdarzenie.kontaktEMail),
        KONTAKT_TEL = WartoscNiepustaLubNull(zdarzenie.kontaktTelefon),
        FIR_SKL_DOD_PROCENT = zdarzenie.firmaDodProcent.GetValueOrDefault(0),
        FIR_SKL_DOD_OPIS = WartoscNiepustaLubNull(zdarzenie.firmaDodProcOpis)
      };

      return sekcja;

    }

    #endregion
  }

  /// <summary>
  /// Listing danych jeszcze nie zgłoszonych do systemu zarządzania PPK, dane Składek (uczestnika)
  /// </summary>
  public class PlikPPKSkladki : PlikPPKBazowy
  {
    /// <summary>
    /// As in PlikPPKKorekty, the register letter only shapes the file name.
    /// </summary>
    private char rejestrLP;

    public PlikPPKSkladki(string sciezkaFolderu, char rejestrLP, List<string> bledyIUwagi) :
      base(sciezkaFolderu, bledyIUwagi)
    {
      this.rejestrLP = rejestrLP;
    }

    #region Konstrukcja nazwy pliku

    /// <summary>
    /// Dla tego pliku wymuszamy nazwę pliku postaci: 10-Skladki-[rejestr]-rrrrmmddhhnn.ppk
    /// </summary>
    public override string DajNazwePliku()
    {
      // Built like the corrections name but with prefix 10-Skladki. Both files of one
      // UtworzPlikiSkladek call share the register letter and, when built in the same minute, the
      // stamp.
      return string.Format("10-Skladki-{0}-{1}.ppk", rejestrLP, DateTime.Now.ToString("yyyyMMddHHmm"));
    }

    #endregion

    #region  Wypełnienie szczegółowych danych w odpowiedniej klasie pliku XML (pPK lub pPKRKZ -wg specyfikacji XML)

    protected override void TworzDaneSzczegolowe(string idPPK, ppk pliPPK, DSPPK ds)
    {
      List<uczestnik> uczestnicy = new List<uczestnik>();
      // Each PPKSkladki row becomes its own participant element, so several rows of one person are
      // written as several elements.
      foreach (var r in ds.PPKSkladki)
      {
        int nrEwid = r.NrEwid;
        uczestnik u = StworzUczestnika(nrEwid);
        object sekcja = SekcjaSkladek(r);
        if (sekcja != null)
        {
          u.Item = sekcja;
          uczestnicy.Add(u);
        }
      }
      pliPPK.DANE_UCZESTNIKA = uczestnicy.ToArray();

    }

    private sekcjaSkladek SekcjaSkladek(DSPPK.PPKSkladkiRow skladka)
    {
      // Same mapping as SekcjaKorekt, but the fields sit directly in sekcjaSkladek instead of in a
      // one-element wrapper array. Only "1" marks a reduced basic contribution.
      sekcjaSkladek sekcja = new sekcjaSkladek()
      {
        FIR_WAR_POD = skladka.SkladkaPodZak,
        UCZ_WAR_POD = skladka.SkladkaPodUcz,
        FIR_WAR_DOD = skladka.SkladkaDodZak,
        UCZ_WAR_DOD = skladka.SkladkaDodUcz,
        UCZ_OBNIZ_SKL_POD = skladka.PodstSkladkaObnizona == "1" ? TakNie.Tak : TakNie.Nie,
        SKL_ZA_OKRES = RokMiesiac2String(new Typy.RokMiesiac(skladka.Rok, skladka.mies))
      };

      return sekcja;
    }

    #endregion
  }

  /// <summary>
  /// Zaimplementowanie wymagań PP1-T01
  /// </summary>
  public class PlikWymiany
  {
    private readonly Infra.Bezpieczenstwo.Uprawnienia upr;
    /// <summary>
    /// Used to rewrite PPK entries during export marking and import, and to load contributions for
    /// export.
    /// </summary>
    public readonly CntrlPPK cntrl;

    public PlikWymiany(Infra.Bezpieczenstwo.Uprawnienia upr, CntrlPPK cntrl)
    {
      this.upr = upr;
      this.cntrl = cntrl;
    }

    #region TWORZENIE PLIKÓW )  ZDARZEŃ, SKŁADEK

    /// <summary>
    /// Loads the plan's not yet reported events of the given kinds and change-date range into one
    /// DSPPK. The registration, declarations and contact builders all read that dataset, and its
    /// rows are then marked as reported.
    /// </summary>
    public WynikiKonstrukcjiPlikow UtworzPlikiZdarzenia(string sciezkaFolderu, string idPPK,
      DateTime dataZmianyOd, DateTime dataZmianyDo, string[] rodzajeZdarzen)
    {
      WynikiKonstrukcjiPlikow wynikKonstrukcji = new WynikiKonstrukcjiPlikow();

      wynikKonstrukcji.FormatPliku = "XML";

      //Wszytskie uwagi lub nazwy scieżki
      List<string> bledyIUwagiUczestnicy = new List<string>();
      List<string> nazwyUtworzonychPlikow = new List<string>();

      try
      {
        DSPPK ds = new DSPPK();

        // This single dataset feeds all three files, so an event kind left out of rodzajeZdarzen
        // appears in none of them and is not marked either.
        KPKOP_PPK.DajWszystkoDlaIdPPKDatyZmianyNieZgloszone(idPPK, dataZmianyOd, dataZmianyDo, rodzajeZdarzen, ds);

       
        PlikPPKRejestracja plikPPKRejestracja = new PlikPPKRejestracja(sciezkaFolderu, bledyIUwagiUczestnicy);
        // Each export builds, saves and validates one file, and a null name means nothing was
        // saved. Validation errors only add messages and do not stop the next export.
        string nazwaPlikuRejestracja = EksportujDaneDoPliku(idPPK, sciezkaFolderu, ds, plikPPKRejestracja, bledyIUwagiUczestnicy);

        //Deklaracje
        PlikPPKDaneDeklaracji plikPPKDaneDeklaracji = new PlikPPKDaneDeklaracji(sciezkaFolderu, bledyIUwagiUczestnicy);
        string nazwaPlikuDeklaracje = EksportujDaneDoPliku(idPPK, sciezkaFolderu, ds, plikPPKDaneDeklaracji, bledyIUwagiUczestnicy);


        //Kontakt 
        PlikPPKDaneKontaktu plikPPKDaneKontaktu = new PlikPPKDaneKontaktu(sciezkaFolderu, bledyIUwagiUczestnicy);
        string nazwaPlikuDaneKontaktu = EksportujDaneDoPliku(idPPK, sciezkaFolderu, ds, plikPPKDaneKontaktu, bledyIUwagiUczestnicy);

        // Names are collected only after all three exports return. If an exception occurs in a
        // later export, the result lists no names even though earlier files are already on disk.
        if (nazwaPlikuRejestracja != null)
        {
          nazwyUtworzonychPlikow.Add(nazwaPlikuRejestracja);
        }
        if (nazwaPlikuDeklaracje != null)
        {
          nazwyUtworzonychPlikow.Add(nazwaPlikuDeklaracje);
        }
        if (nazwaPlikuDaneKontaktu != null)
        {
          nazwyUtworzonychPlikow.Add(nazwaPlikuDaneKontaktu);
        }

        // Every row of ds gets the same number, last number plus one, and the same timestamp; for
        // example, last number 7 gives 8 for the whole batch.
        int nrEksportu = KPKOP_PPK.DajOstatniNrEksportu(idPPK) + 1;
        DateTime dataEksportu = DateTime.Now;
        using (var transakcja = IoC.DajObiekt<GarmeTor.Wspolne.ITransakcjaBD>())
        {
          //Oznaczenie eksportowanych pracowników jako wyeksportowanych
          foreach (DSPPK.KPKOP_PPKRow rowPPK in ds.KPKOP_PPK)
          {
            KPKOP_PPK ppk = KPKOP_PPK.DataRow2KPKOP_PPK(rowPPK);
            // The clone carries the new values, and the untouched original is passed beside it to
            // ModyfikujWpisPPK.
            KPKOP_PPK tmppk = (KPKOP_PPK)ppk.Clone();
            tmppk.nrEksportu = nrEksportu;
            tmppk.dataEksportu = dataEksportu;
            tmppk.zgloszono = true;
            cntrl.ModyfikujWpisPPK(ppk, tmppk);
          }
          // Reached only after every row has been modified; an exception in the loop leaves the
          // using block before this call.
          transakcja.ZatwierdzPrzyDispose();
        }

        wynikKonstrukcji.NrEksportu = nrEksportu;
        wynikKonstrukcji.DataEksportu = dataEksportu;
        // Reports success when at least one file was written, even if validation added errors to
        // the list.
        wynikKonstrukcji.CzyUtworzono = nazwyUtworzonychPlikow.Count > 0;
      }
      catch (Exception e)
      {
        // Any exception ends the run, and its text is placed first in the message list. Files
        // written before the exception stay on disk; if the failure happens during marking,
        // NazwaPlikow still lists them while CzyUtworzono is false.
        wynikKonstrukcji.CzyUtworzono = false;
        bledyIUwagiUczestnicy.Insert(0, "WYSTĄPIŁ BŁĄD: " + e.ToString());
      }


      // Set after the try, so the result carries kind, names and messages on both the success path
      // and the failure path.
      wynikKonstrukcji.RodzajPlikow = RodzajPlikuEnum.Zdarzenia;
      wynikKonstrukcji.NazwaPlikow = nazwyUtworzonychPlikow.ToArray();
      wynikKonstrukcji.BledyIUwagiKonstrukcji = bledyIUwagiUczestnicy.ToArray();
      return wynikKonstrukcji;
    }

    public WynikiKonstrukcjiPlikow UtworzPlikiSkladek(string sciezkaFolderu, string idPPK, char rejestrLP,
      Typy.RokMiesiac rokMiesiac)
    {


      WynikiKonstrukcjiPlikow wynikKonstrukcji = new WynikiKonstrukcjiPlikow();

      wynikKonstrukcji.FormatPliku = "XML";

      //Wszytskie uwagi lub nazwy scieżki
      List<string> bledyIUwagiUczestnicy = new List<string>();
      List<string> nazwyUtworzonychPlikow = new List<string>();

      try
      {
        DSPPK ds = new DSPPK();
        // Contributions and corrections for one month and register are loaded into one dataset
        // that both builders read.
        cntrl.DajSkladkiIKorektyDoEksportuDoPlikuScaloneDlaW(idPPK, rokMiesiac, rejestrLP, ds);


        //Składki
        PlikPPKSkladki plikPPKSkladki = new PlikPPKSkladki(sciezkaFolderu, rejestrLP, bledyIUwagiUczestnicy);
        string nazwaPlikuSkladki = EksportujDaneDoPliku(idPPK, sciezkaFolderu, ds, plikPPKSkladki, bledyIUwagiUczestnicy);

        //Korekty 
        PlikPPKKorekty plikPPKKorekty = new PlikPPKKorekty(sciezkaFolderu, rejestrLP, bledyIUwagiUczestnicy);
        string nazwaPlikuSkladkiKorekty = EksportujDaneDoPliku(idPPK, sciezkaFolderu, ds, plikPPKKorekty, bledyIUwagiUczestnicy);

        if (nazwaPlikuSkladki != null)
        {
          nazwyUtworzonychPlikow.Add(nazwaPlikuSkladki);
        }
        if (nazwaPlikuSkladkiKorekty != null)
        {
          nazwyUtworzonychPlikow.Add(nazwaPlikuSkladkiKorekty);
        }

        // This path marks no rows and always reports export number 0.
        int nrEksportu = 0;
        DateTime dataEksportu = DateTime.Now;


        wynikKonstrukcji.NrEksportu = nrEksportu;
        wynikKonstrukcji.DataEksportu = dataEksportu;
        wynikKonstrukcji.CzyUtworzono = nazwyUtworzonychPlikow.Count > 0;
      }
      catch (Exception e)
      {
        wynikKonstrukcji.CzyUtworzono = false;
        bledyIUwagiUczestnicy.Insert(0, "WYSTĄPIŁ BŁĄD: " + e.ToString());
      }


      wynikKonstrukcji.RodzajPlikow = RodzajPlikuEnum.Skladki;
      wynikKonstrukcji.NazwaPlikow = nazwyUtworzonychPlikow.ToArray();
      wynikKonstrukcji.BledyIUwagiKonstrukcji = bledyIUwagiUczestnicy.ToArray();

      return wynikKonstrukcji;

    }

    #endregion


    #region IMPORT PLIKÓW o DaneDeklaracji  DaneRachunekPPK itp.  




    /// <summary>
    /// Importuje PPKNumer.Wjęcie.ppk lub PPKRejestracja.Wjęcie.ppk zwracając wyniki importu
    /// </summary>
    public WynikiImportuPlikow ImportujIDIRachunkiPPK(string idPPK, string sciezkaPliku, IRaportPostepu reporter)
    {
      WynikiImportuPlikow wynik = new WynikiImportuPlikow();


      List<int> nrEwidOK = new List<int>();
      List<int> nrEwidBlad = new List<int>();
      List<string> bledyIUwagi = new List<string>();


      #region WCZYTYWANIE PLIKU XML 

      // With XmlResolver null, Load does not resolve external resources referenced by the file.
      // Loading and deserialising sit outside any try, so a missing or malformed file throws to
      // the caller instead of being recorded in bledyIUwagi.
      XmlDocument doc = new XmlDocument();
      doc.XmlResolver = null;
      doc.Load(sciezkaPliku);

      ppk przywrocony = new Xml.XmlCreator<ppk>(false).Create(doc);

      #endregion


      #region Wczytanie wszystkich potrzebnych danych do przywracania

      DSXKOP dsKP = new DSXKOP();
      // All XKOP records for XKP are loaded once, then looked up per participant by NrEwid.
      XKOP.DajWszystko(dsKP, "XKP");
      #endregion

      #region KONSTRUOWANIE ODPOWIESTIWENGO PPK XML

      // Progress advances once per participant, including participants rejected early, so the
      // count reaches the array length.
      reporter.RaportPoczatekPracyEx(przywrocony.DANE_UCZESTNIKA.Length);

      for (int i = 0; i < przywrocony.DANE_UCZESTNIKA.Length; i++)
      {
        uczestnik osoba = przywrocony.DANE_UCZESTNIKA[i];
        int nrEwid = -1;
        // ID_KADRY must parse as an int. Otherwise the entry is only reported and is added to
        // neither nrEwidOK nor nrEwidBlad.
        if (int.TryParse(osoba.ID_KADRY, out nrEwid))
        {
          bool ok = false;
          // The person must exist, and both first name and surname must match the stored ones,
          // ignoring case under the current culture. Each mismatch adds its own message, and the
          // person lands in nrEwidBlad.
          DSXKOP.XKOPRow osXKOPRow = dsKP.XKOP.FindBySySlowNrEwid("XKP", nrEwid);

          if (osXKOPRow != null)
          {
            //Sprawdzenie zgodności i wpasaowanie danych osoby
            if (string.Equals(osXKOPRow.Imie1, osoba.IMIE, StringComparison.CurrentCultureIgnoreCase))
            {
              if (string.Equals(osXKOPRow.Nazwisko, osoba.NAZWISKO, StringComparison.CurrentCultureIgnoreCase))
              {
                // Only the steps from the PESEL check onward sit inside this try. An exception
                // there becomes a message built from ex.Message and counts the person as failed,
                // and the loop continues with the next participant.
                try
                {
                  //Jeżeli nie wpisano załącznika PESEL lub nie ustawiono PESEL w kartotece KP to nie sprawdzamy
                  if (string.IsNullOrWhiteSpace(osoba.NR_PESEL) || string.IsNullOrWhiteSpace(osXKOPRow.PESEL) ||
                    string.Equals(osoba.NR_PESEL, osXKOPRow.PESEL, StringComparison.CurrentCultureIgnoreCase)
                    )
                  {
                    // The participant's Item must be a number section; any other section type is
                    // reported as a missing NUMER_PPK element.
                    sekcjaNumeruPPK numery = osoba.Item as sekcjaNumeruPPK;
                    if (numery != null)
                    {
                      DSPPK dsSzcz= new DSPPK();
                      // Every REJESTRACJA entry of the person in this plan is checked and updated,
                      // not only the latest one.
                      KPKOP_PPK.DajWszystkoDlaOsobyZdarzenia(idPPK, nrEwid, "REJESTRACJA", dsSzcz);
                      if (dsSzcz.KPKOP_PPK.Count > 0)
                      {
                        foreach (var rowSzcz in dsSzcz.KPKOP_PPK)
                        {
                          // This compares the file's PZIF_RACH_PPK in numery with the stored
                          // account, the same value stored below. Only entries that differ are
                          // rewritten, so importing the same file again changes nothing.
                          if ((!string.IsNullOrWhiteSpace(numery.ID_PPK) && rowSzcz.IdEPPK != numery.ID_PPK) ||
                            (!string.IsNullOrWhiteSpace(numery.PZIF_RACH_PPK) && rowSzcz.RachunekPPK != numery.PZIF_RACH_PPK)
                            )
                          {
                            //Pobranie obecnego obiektu ppk
                            KPKOP_PPK ppkStary = KPKOP_PPK.DajObiekt(rowSzcz.NrEwid, rowSzcz.IdPPK, rowSzcz.DataPrzystapieniaZmiany, rowSzcz.Zdarzenie);
                            KPKOP_PPK ppkNowy = (KPKOP_PPK)ppkStary.Clone();
                            if (!string.IsNullOrWhiteSpace(numery.ID_PPK))
                            {
                              // Only non-blank file values overwrite stored ones, passed through
                              // LimitLength with 20 for the identifier and 50 for the account. A
                              // blank value in the file keeps the stored one.
                              ppkNowy.idEPPK = Konwersje.Strings.LimitLength(numery.ID_PPK, 20);
                            }
                            if (!string.IsNullOrWhiteSpace(numery.PZIF_RACH_PPK))
                            {
                              ppkNowy.rachunekPPK = Konwersje.Strings.LimitLength(numery.PZIF_RACH_PPK, 50);
                            }

                            cntrl.ModyfikujWpisPPK(ppkStary, ppkNowy);
                          }
                        }
                        // The person counts as imported when at least one REJESTRACJA entry
                        // exists, even if every entry already held the file's values and nothing
                        // was written.
                        ok = true;
                      }
                      else
                      {
                        bledyIUwagi.Add(string.Format("Nie można zaimportować identyfikata i rachunku PPK, ponieważ dla osoby brak jest wpisu \"REJESTRACJA\". Numer ewid. osoby {0} (numer wiersza z danymi: {1})", nrEwid, i + 1));
                      }
                    }
                    else
                    {
                      bledyIUwagi.Add(string.Format("Nie można zaimportować identyfikata i rachunku PPK, ponieważ nie odnaleziono elementu NUMER_PPK w XML. Numer ewid. osoby {0} (numer wiersza z danymi: {1})", nrEwid, i + 1)); ;
                    }
                  }
                  else
                  {
                    bledyIUwagi.Add(string.Format("Nr PESEL osoby się nie zgadza, PESEL w pliku: {0}, PESEL w bazie {1}, dla numeru ewid. {2} (numer wiersza z danymi: {3})",
                      osoba.NR_PESEL, osXKOPRow.PESEL, nrEwid, i + 1));
                  }
                }
                catch (Exception ex)
                {
                  bledyIUwagi.Add(string.Format("Błąd przy imporcie: {0}. Nr ewid. osoby {1} (numer wiersza z danymi: {2})",
                            ex.Message, nrEwid, i + 1));
                }
              }
              else
              {
                bledyIUwagi.Add(string.Format("Nazwisko osoby się nie zgadza, nazwisko w pliku: {0}, nazwisko w bazie {1}, dla numeru ewid. {2} (numer wiersza z danymi: {3})",
                  osoba.NAZWISKO, osXKOPRow.Nazwisko, nrEwid, i + 1));
              }
            }
            else
            {
              bledyIUwagi.Add(string.Format("Imię osoby się nie zgadza, imie w pliku: {0}, imie w bazie {1}, dla numeru ewid. {2} (numer wiersza z danymi: {3})",
                  osoba.IMIE, osXKOPRow.Imie1, nrEwid, i + 1));
            }
          }
          else
          {
            bledyIUwagi.Add(string.Format("Nie odnalezino osoby o numerze ewidencyjnym: {0} (numer wiersza z danymi: {1})", nrEwid, i + 1));
          }

          if (ok)
          {
            nrEwidOK.Add(nrEwid);
          }
          else
          {
            nrEwidBlad.Add(nrEwid);
          }
        }
        else
        {
          bledyIUwagi.Add(string.Format("Niepoprawny identyfikator informatyczny: {0} (numer wiersza z danymi: {1})", osoba.ID_KADRY, i + 1));
        }
        reporter.RaportPostepEx(1);
      }
      reporter.RaportKoniecPracyEx();
      #endregion



      //Zwarcanie wyników przetwarzania
      wynik.CzyZakonczonoBezBledu = true;
      // CzyZakonczonoBezBledu is true whenever the loop finishes. Per-person problems show up only
      // in BledyIUwagi and NrEwidNiewczytaneOsoby.
      wynik.BledyIUwagi = bledyIUwagi.ToArray();
      wynik.NrEwidWczytaneOsoby = nrEwidOK.ToArray();
      wynik.NrEwidNiewczytaneOsoby = nrEwidBlad.ToArray();

      return wynik;
    }
    #endregion



    #region Pomocnicze metody prywatne

    /// <summary>
    /// Runs one builder through build, save and validate. In both callers the list passed here is
    /// the same one the builder received in its constructor.
    /// </summary>
    private string EksportujDaneDoPliku(string idPPK, string sciezkaFolderu, DSPPK ds, PlikPPKBazowy plikPPKCreator, List<string> bledyIUwagi)
    {

      XmlDocument xml = plikPPKCreator.TworzPlik(idPPK, ds);
      var nazwaPliku = ZapiszXMLDoPliku(sciezkaFolderu, plikPPKCreator.DajNazwePliku(), xml);
      // Validation runs after saving, so a file that fails the schema stays on disk and its name
      // is still returned. Its errors are appended as the file name, then " błąd XML: ", then the
      // schema message.
      WalidujXML(nazwaPliku, plikPPKCreator, xml, bledyIUwagi);
      return nazwaPliku;
    }

    /// <summary>
    /// Walidacja odpowiedniego pliku XML
    /// </summary>
    private void WalidujXML(string nazwaPlikuNaDysku, PlikPPKBazowy plikPPKCreator, XmlDocument xml, List<string> bledyIUwagi)
    {
      // Skipped when nothing was saved, so a builder returning null produces neither a file nor
      // messages.
      if (nazwaPlikuNaDysku != null && xml != null)
      {
        string[] bledyWalidacjiXML = plikPPKCreator.WalidujZeSchematem(xml);
        if (bledyWalidacjiXML != null && bledyWalidacjiXML.Length > 0)
        {

          // Messages carry only the file name, without the folder.
          string nzPliku = new System.IO.FileInfo(nazwaPlikuNaDysku).Name;
          var bledyWalidacjiXMLzNazwaPliku = bledyWalidacjiXML.Select(b => nzPliku + " błąd XML: " + b);

          bledyIUwagi.AddRange(bledyWalidacjiXMLzNazwaPliku);
        }
      }
    }

    private string ZapiszXMLDoPliku(string sciezkaFolderu, string nazwaPliku, XmlDocument xml)
    {
      string pathNaDysku = null;
      // Returns null without touching the folder when xml is null. Otherwise any existing file
      // with the same name is deleted and replaced.
      if (xml != null)
      {
        pathNaDysku = System.IO.Path.Combine(sciezkaFolderu, nazwaPliku);

        //Usuwamy plik jeżeli istnieje
        if (System.IO.File.Exists(pathNaDysku))
        {
          System.IO.File.Delete(pathNaDysku);
        }

        xml.Save(pathNaDysku);
      }
      return pathNaDysku;
    }
    #endregion


  }
}
