/*
 * Builds one PFRON disability-subsidy report (a `wniosek`) per employee, payout month and
 * disability code, and returns each as a serialized, schema-validated form. `Eksportuj` first
 * checks its keys and the PFRON number parameter, then loads the disability records valid in the
 * month. It hands them to `NaliczRobWyplaty`, which fills a typed working table with time
 * fractions and summed payroll amounts from payout registers. `Eksportuj` then turns each table
 * row into a report tree and derives the subsidy amounts from it. `WyliczEfektZachety` sets the
 * incentive flag by comparing average headcount with headcount on the hire date. The private
 * helpers format and parse numbers with the pl-pl culture, so every decimal written as text uses a
 * comma and can be read back by the same culture.
 */
using System;
using Infra.GarmeTor;
using Infra.Typy;
using System.Data;
using Infra.Bazy;
using System.Linq;
using System.Collections.Generic;
using System.Globalization;
using Infra.KP.Dziedzinowa;
using Infra.KP.ListaPlac.Rejestr;
using Infra.KP.Kadry.KPZATR.Logika;
using Infra.Bezpieczenstwo;
using Infra.GarmeTor.Wspolne;
using Infra.GarmeTor.XKP;
using Infra.Obliczenia;
using Infra.KP.Kadry.KPEKP.Model;
using Infra.KP.Kadry.KPEKP.Logika;
using Infra.Xml;

namespace Infra.KP.PFRON.EksportSodir.InfDP_9
{
  using StrukturyDanychKP = Infra.GarmeTor.XKP.StrukturyDanychKP;
  /// <summary>
  /// Keeps only the permissions object, so one instance can run several exports in turn; every call
  /// rebuilds its own working data.
  /// </summary>
  public class CntrlFormularz
  {
    /// <summary>
    /// Permissions passed to every controller created here (absences, employment, statistics).
    /// </summary>
    private Uprawnienia upr;

    /// <summary>
    /// Dictionary key under which each returned form carries its subsidy payout amount as a
    /// decimal, so callers can read it without parsing XML.
    /// </summary>
    public const string KluczWartosciKWDOF = "KWDOF";

    public CntrlFormularz(Uprawnienia upr)
    {
      this.upr = upr;
    }

    /// <exception cref="T:System.InvalidOperationException">Brak zdefiniowanego numeru PFRON w parametrach modułu kadry-płace (kod parametru: SOD_NrPFRON)</exception>
    public IFormularz[] Eksportuj(Infra.Typy.RokMiesiac rokMiesiac, string kluczBrutto, string kluczSkladki, bool czyZPCHR, DateTime data, bool czy1raz)
    {
      // An empty string is rejected the same way as null, with ArgumentNullException, because both
      // keys select payroll components to sum.
      if (string.IsNullOrEmpty(kluczBrutto))
        throw new ArgumentNullException(nameof (kluczBrutto));
      if (string.IsNullOrEmpty(kluczSkladki))
        throw new ArgumentNullException(nameof (kluczSkladki));
      // The PFRON number comes from a global module parameter and is copied into every report, so
      // it is checked once before any data is loaded.
      string nrPfron = Infra.GarmeTor.XKP.Dziedzinowa.KPParGlob.DajWartosc("SOD_NrPFRON");
      if (string.IsNullOrWhiteSpace(nrPfron))
        throw new InvalidOperationException("Brak zdefiniowanego numeru PFRON w parametrach modułu kadry-płace (kod parametru: SOD_NrPFRON)");
      CntrlZatrudnienie cntrlZatrudnienie = new CntrlZatrudnienie(this.upr);
      // The disability records valid in any part of the month are loaded once and shared:
      // `NaliczRobWyplaty` joins payroll people to them, and the loop below looks up each row's
      // record again.
      KPKOPInwal[] array = Infra.Bazy.Narzedzia.DataTable2Obiekt<KPKOPInwal>(KPKOPInwal.DajWszystkoWazneWOkresie(rokMiesiac.PoczatekMiesiaca, rokMiesiac.KoniecMiesiaca, new DataSet()), new Func<DataRow, KPKOPInwal>(KPKOPInwal.DataRow2KPKOPInwal));
      DSRobWyplaty dsRob = new DSRobWyplaty();
      // After this call, `dsRob.RobWyplaty` holds one row per (disability code, payout month,
      // payout year, employee) whose gross plus contributions is nonzero.
      this.NaliczRobWyplaty(rokMiesiac, kluczBrutto, kluczSkladki, data, array, dsRob);
      List<wniosek> wnioskiList = new List<wniosek>();
      SlownikMiastGminPowWoj slownikMiastGminPowWoj = new SlownikMiastGminPowWoj();
      XFirmaCechy.DajObiektAktywny(CntrlXOkresy.okresFirmy.okresO, "XFC");
      foreach (DSRobWyplaty.RobWyplatyRow robWyplatyRow in (TypedTableBase<DSRobWyplaty.RobWyplatyRow>) dsRob.RobWyplaty)
      {
        // The reporting period is the requested month as "MM-yyyy", the same for every report; for
        // example 2020-3 gives "03-2020".
        string str1 = this.DajJakoOkresSprawozdawczy(rokMiesiac);
        wniosek wniosek = new wniosek();
        // The report is added before it is filled, so `wnioskiList.Count` below is already this
        // report's 1-based position.
        wnioskiList.Add(wniosek);
        wniosek.idWnioskuGlownego = "";
        wniosek.pytanie = new pytanie();
        wniosek.pytanie.kanal = "3";
        wniosek.pytanie.login = "";
        wniosek.pytanie.bilet = "";
        wniosek.pytanie.parametry = new Parametry();
        wniosek.pytanie.parametry.dokument = new Dokument();
        wniosek.pytanie.parametry.dokument.czyOdrzucic = "N";
        wniosek.pytanie.parametry.dokument.czyZmienicStan = "T";
        wniosek.pytanie.parametry.dokument.idStanu = "0";
        wniosek.pytanie.parametry.dokument.idTypu = "5";
        wniosek.pytanie.parametry.dokument.okresSprawozdawczy = str1;
        wniosek.pytanie.parametry.dokument.sposobWymiany = "E";
        wniosek.pytanie.parametry.dokument.wersjaTypu = "9";
        wniosek.pytanie.parametry.dokument.idPracodawcy = "";
        wniosek.pytanie.parametry.dokument.idOddzialu = "";
        wniosek.pytanie.parametry.dokument.idDokumentuTemp = "";
        wniosek.pytanie.parametry.dokument.idDokumentuGlownegoTemp = "";
        wniosek.pytanie.parametry.dokument.podpisy = new Podpisy();
        wniosek.pytanie.parametry.dokument.podpisy.podpis = new Podpis();
        wniosek.pytanie.parametry.dokument.podpisy.podpis.podpis = "";
        Infra.GarmeTor.XKP.XKOP xkp = Infra.GarmeTor.XKP.XKOP.DajObiekt("XKP", robWyplatyRow.NrEwid);
        Infra.GarmeTor.XKP.Dziedzinowa.XKOPDokId xkpDokId = Infra.GarmeTor.XKP.Dziedzinowa.XKOPDokId.DajObiektOstatni(robWyplatyRow.NrEwid, "XKP", "DO");
        // `First` throws if nothing matches, but each working row was built from a joined record
        // with the same employee number and with `KodInwal` set to that record's
        // `stopNiepelnospr`, so a match exists.
        KPKOPInwal kpkopInwal = ((IEnumerable<KPKOPInwal>) array).Where<KPKOPInwal>((Func<KPKOPInwal, bool>) (i =>
        {
          int? nrEwid = i.nrEwid;
          int nrEwidWiersza = (int) robWyplatyRow.NrEwid;
          // An employee number that is null on the record never matches.
          if (!(nrEwid.GetValueOrDefault() == nrEwidWiersza & nrEwid.HasValue))
            return false;
          return i.stopNiepelnospr == robWyplatyRow.KodInwal;
        })).First<KPKOPInwal>();
        Tresc tresc;
        wniosek.pytanie.parametry.dokument.tresc = tresc = new Tresc();
        tresc.daneInformacji = new DaneInformacji();
        // The sequence number is 1 for the first report, 2 for the second, and so on, in table row
        // order.
        tresc.daneInformacji.nrKolejny = wnioskiList.Count.ToString();
        tresc.daneInformacji.nrPfron = nrPfron;
        tresc.daneInformacji.okresSprawozdawczy = str1;
        tresc.daneInformacji.rodzajInformacji = "Z";
        // The wage period is the month of the actual payout stored in the row, which can differ
        // from the requested month.
        tresc.daneInformacji.okresSprawozdawczyWynagrodzenie = this.DajJakoOkresSprawozdawczy(new Infra.Typy.RokMiesiac(robWyplatyRow.RokWyplaty, robWyplatyRow.McWyplaty));
        tresc.metrykaPracownika = new MetrykaPracownika();
        tresc.metrykaPracownika.daneEwidencyjne = new DaneEwidencyjnePracownika();
        tresc.metrykaPracownika.daneEwidencyjne.imie1 = xkp.imie1.Trim();
        tresc.metrykaPracownika.daneEwidencyjne.imie2 = xkp.imie2.Trim();
        tresc.metrykaPracownika.daneEwidencyjne.nazwisko = xkp.nazwisko.Trim();
        // The tax number goes through the shared NIP normalizer with the "PL" country code.
        tresc.metrykaPracownika.daneEwidencyjne.nip = Infra.Konwersje.Strings.DajNumerNIP(xkp.nIP, (string) null, "PL", true, true);
        DaneEwidencyjnePracownika ewidencyjnePracownika1 = tresc.metrykaPracownika.daneEwidencyjne;
        string str2;
        // The identity document number comes from the employee's latest document record, with all
        // spaces removed; it becomes an empty string when there is no record or no number.
        if (xkpDokId == null)
        {
          str2 = (string) null;
        }
        else
        {
          string str3 = xkpDokId.nrDokum;
          if (str3 == null)
          {
            str2 = (string) null;
          }
          else
          {
            string oldValue = " ";
            string newValue = "";
            str2 = str3.Replace(oldValue, newValue);
          }
        }
        string str4;
        if ((str4 = str2) == null)
          str4 = "";
        ewidencyjnePracownika1.nrDowodu = str4;
        tresc.metrykaPracownika.daneEwidencyjne.pesel = xkp.pESEL.Trim();
        tresc.metrykaPracownika.adresPracownika = new MetrykaPracownikaAdresPracownika();
        tresc.metrykaPracownika.adresPracownika.adres = new AdresPracownika();
        // Two dictionary lookups are made: the city entry supplies municipality, town, district
        // and province, and the post-office entry supplies only the post town.
        MiastoGminaPowiatWoj daneDlaMiasta1 = slownikMiastGminPowWoj.DajDaneDlaMiasta((short) xkp.adStNrMiasta);
        MiastoGminaPowiatWoj daneDlaMiasta2 = slownikMiastGminPowWoj.DajDaneDlaMiasta((short) xkp.adStNrPoczta);
        // The province is resolved only when the city entry exists and has a province symbol;
        // otherwise the province code stays null.
        XSlWoj xslWoj = daneDlaMiasta1 == null || string.IsNullOrEmpty(daneDlaMiasta1.SyWoj) ? (XSlWoj) null : slownikMiastGminPowWoj.DajWojewodztwo(daneDlaMiasta1.SyWoj);
        tresc.metrykaPracownika.adresPracownika.adres.gmina = daneDlaMiasta1?.NzGmina;
        tresc.metrykaPracownika.adresPracownika.adres.kodPocztowy = xkp.adStKod;
        tresc.metrykaPracownika.adresPracownika.adres.miejscowosc = daneDlaMiasta1?.NzMiasta ?? "";
        tresc.metrykaPracownika.adresPracownika.adres.nrDomu = xkp.adStNrDomu;
        tresc.metrykaPracownika.adresPracownika.adres.nrLokalu = xkp.adStNrMiesz;
        tresc.metrykaPracownika.adresPracownika.adres.poczta = daneDlaMiasta2?.NzMiasta ?? "";
        tresc.metrykaPracownika.adresPracownika.adres.powiat = daneDlaMiasta1?.NzPowiat ?? "";
        tresc.metrykaPracownika.adresPracownika.adres.ulica = xkp.adStUlica;
        tresc.metrykaPracownika.adresPracownika.adres.wojewodztwo = xslWoj?.kodGus;
        tresc.metrykaPracownika.infNiepelnospr = new InfNiepelnospr();
        string kodInwal = robWyplatyRow.KodInwal;
        // A null mental-illness column counts as false; the flag selects the "S" variants of the
        // categories below.
        bool flag = !robWyplatyRow.IsCzyPsychiczneNull() && robWyplatyRow.CzyPsychiczne;
        // Of the twelve fields below, at most one receives the time fraction `WskGrupy`.
        // `czyZPCHR` selects the chron* family over norm*, the first character of the code selects
        // light, moderate or significant, and the flag selects the S variant. A code starting with
        // any other character leaves all twelve at "0,000".
        tresc.metrykaPracownika.infNiepelnospr.chronLekki = this.DajJakoWymiarCzasuPracy(czyZPCHR && kodInwal.StartsWith("1") && !flag ? robWyplatyRow.WskGrupy : Decimal.Zero);
        tresc.metrykaPracownika.infNiepelnospr.chronUmiarkowany = this.DajJakoWymiarCzasuPracy(czyZPCHR && kodInwal.StartsWith("2") && !flag ? robWyplatyRow.WskGrupy : Decimal.Zero);
        tresc.metrykaPracownika.infNiepelnospr.chronZnaczny = this.DajJakoWymiarCzasuPracy(czyZPCHR && kodInwal.StartsWith("3") && !flag ? robWyplatyRow.WskGrupy : Decimal.Zero);
        tresc.metrykaPracownika.infNiepelnospr.chronSLekki = this.DajJakoWymiarCzasuPracy(czyZPCHR && kodInwal.StartsWith("1") && flag ? robWyplatyRow.WskGrupy : Decimal.Zero);
        tresc.metrykaPracownika.infNiepelnospr.chronSUmiarkowany = this.DajJakoWymiarCzasuPracy(czyZPCHR && kodInwal.StartsWith("2") && flag ? robWyplatyRow.WskGrupy : Decimal.Zero);
        tresc.metrykaPracownika.infNiepelnospr.chronSZnaczny = this.DajJakoWymiarCzasuPracy(czyZPCHR && kodInwal.StartsWith("3") && flag ? robWyplatyRow.WskGrupy : Decimal.Zero);
        tresc.metrykaPracownika.infNiepelnospr.normLekki = this.DajJakoWymiarCzasuPracy(!czyZPCHR && kodInwal.StartsWith("1") && !flag ? robWyplatyRow.WskGrupy : Decimal.Zero);
        tresc.metrykaPracownika.infNiepelnospr.normUmiarkowany = this.DajJakoWymiarCzasuPracy(!czyZPCHR && kodInwal.StartsWith("2") && !flag ? robWyplatyRow.WskGrupy : Decimal.Zero);
        tresc.metrykaPracownika.infNiepelnospr.normZnaczny = this.DajJakoWymiarCzasuPracy(!czyZPCHR && kodInwal.StartsWith("3") && !flag ? robWyplatyRow.WskGrupy : Decimal.Zero);
        tresc.metrykaPracownika.infNiepelnospr.normSLekki = this.DajJakoWymiarCzasuPracy(!czyZPCHR && kodInwal.StartsWith("1") && flag ? robWyplatyRow.WskGrupy : Decimal.Zero);
        tresc.metrykaPracownika.infNiepelnospr.normSUmiarkowany = this.DajJakoWymiarCzasuPracy(!czyZPCHR && kodInwal.StartsWith("2") && flag ? robWyplatyRow.WskGrupy : Decimal.Zero);
        tresc.metrykaPracownika.infNiepelnospr.normSZnaczny = this.DajJakoWymiarCzasuPracy(!czyZPCHR && kodInwal.StartsWith("3") && flag ? robWyplatyRow.WskGrupy : Decimal.Zero);
        // All retiree categories are always reported as zero.
        tresc.metrykaPracownika.infNiepelnospr.chronLekkiEmeryt = this.DajJakoWymiarCzasuPracy(Decimal.Zero);
        tresc.metrykaPracownika.infNiepelnospr.chronSLekkiEmeryt = this.DajJakoWymiarCzasuPracy(Decimal.Zero);
        tresc.metrykaPracownika.infNiepelnospr.chronSUmiarkowanyEmeryt = this.DajJakoWymiarCzasuPracy(Decimal.Zero);
        tresc.metrykaPracownika.infNiepelnospr.chronUmiarkowanyEmeryt = this.DajJakoWymiarCzasuPracy(Decimal.Zero);
        tresc.metrykaPracownika.infNiepelnospr.chronSZnacznyEmeryt = this.DajJakoWymiarCzasuPracy(Decimal.Zero);
        tresc.metrykaPracownika.infNiepelnospr.chronZnacznyEmeryt = this.DajJakoWymiarCzasuPracy(Decimal.Zero);
        tresc.metrykaPracownika.infNiepelnospr.normSLekkiEmeryt = this.DajJakoWymiarCzasuPracy(Decimal.Zero);
        tresc.metrykaPracownika.infNiepelnospr.normLekkiEmeryt = this.DajJakoWymiarCzasuPracy(Decimal.Zero);
        tresc.metrykaPracownika.infNiepelnospr.normSZnacznyEmeryt = this.DajJakoWymiarCzasuPracy(Decimal.Zero);
        tresc.metrykaPracownika.infNiepelnospr.normZnacznyEmeryt = this.DajJakoWymiarCzasuPracy(Decimal.Zero);
        tresc.metrykaPracownika.infNiepelnospr.normSUmiarkowanyEmeryt = this.DajJakoWymiarCzasuPracy(Decimal.Zero);
        tresc.metrykaPracownika.infNiepelnospr.normUmiarkowanyEmeryt = this.DajJakoWymiarCzasuPracy(Decimal.Zero);
        tresc.metrykaPracownika.pomocPubliczna = new PomocPubliczna();
        tresc.metrykaPracownika.pomocPubliczna.kwota = this.DajJakoKwoty(Decimal.Zero);
        tresc.metrykaPracownika.zatrudnienie = new Zatrudnienie();
        // The employment start date is the start of the first contract in the continuity chain of
        // the row's contract, not the start of the current contract.
        DateTime ciaglosciUmowy = this.DajDateCiaglosciUmowy(new StrukturyDanychKP.UmowaIdentyfikator((int) robWyplatyRow.NrEwid, robWyplatyRow.TypUmowy[0], robWyplatyRow.NrUmowy));
        tresc.metrykaPracownika.zatrudnienie.okresZatrOdDnia = ciaglosciUmowy;
        tresc.metrykaPracownika.zatrudnienie.stanowiPomocPubliczna = "T";
        tresc.metrykaPracownika.zatrudnienie.pracWykDzG = "T";
        // The same contract identifier and continuity start date decide the incentive flag.
        tresc.metrykaPracownika.zatrudnienie.efektZachety = this.WyliczEfektZachety(new StrukturyDanychKP.UmowaIdentyfikator((int) robWyplatyRow.NrEwid, robWyplatyRow.TypUmowy[0], robWyplatyRow.NrUmowy), ciaglosciUmowy);
        tresc.metrykaPracownika.zatrudnienie.wynMinimalne = "";
        Decimal num;
        // Only the norm* fields are read back, so when `czyZPCHR` is true every one of them is
        // "0,000" and the base amount is 0. The checks run in a fixed order and the first nonzero
        // field wins. Months after March 2020 use the first table; earlier months use the second,
        // where only the light-category amounts are the same.
        if (rokMiesiac > new Infra.Typy.RokMiesiac(2020, 3))
        {
          if (this.OdczytajWymiarCzasuPracy(tresc.metrykaPracownika.infNiepelnospr.normLekki) > Decimal.Zero)
            num = new Decimal(450);
          else if (this.OdczytajWymiarCzasuPracy(tresc.metrykaPracownika.infNiepelnospr.normSLekki) > Decimal.Zero)
            num = new Decimal(1050);
          else if (this.OdczytajWymiarCzasuPracy(tresc.metrykaPracownika.infNiepelnospr.normUmiarkowany) > Decimal.Zero)
            num = new Decimal(1200);
          else if (this.OdczytajWymiarCzasuPracy(tresc.metrykaPracownika.infNiepelnospr.normSUmiarkowany) > Decimal.Zero)
            num = new Decimal(2400);
          else if (this.OdczytajWymiarCzasuPracy(tresc.metrykaPracownika.infNiepelnospr.normZnaczny) > Decimal.Zero)
            num = new Decimal(1950);
          else if (this.OdczytajWymiarCzasuPracy(tresc.metrykaPracownika.infNiepelnospr.normSZnaczny) > Decimal.Zero)
            num = new Decimal(3150);
          else
            num = new Decimal();
        }
        else if (this.OdczytajWymiarCzasuPracy(tresc.metrykaPracownika.infNiepelnospr.normLekki) > Decimal.Zero)
          num = new Decimal(450);
        else if (this.OdczytajWymiarCzasuPracy(tresc.metrykaPracownika.infNiepelnospr.normSLekki) > Decimal.Zero)
          num = new Decimal(1050);
        else if (this.OdczytajWymiarCzasuPracy(tresc.metrykaPracownika.infNiepelnospr.normUmiarkowany) > Decimal.Zero)
          num = new Decimal(1125);
        else if (this.OdczytajWymiarCzasuPracy(tresc.metrykaPracownika.infNiepelnospr.normSUmiarkowany) > Decimal.Zero)
          num = new Decimal(1725);
        else if (this.OdczytajWymiarCzasuPracy(tresc.metrykaPracownika.infNiepelnospr.normZnaczny) > Decimal.Zero)
          num = new Decimal(1800);
        else if (this.OdczytajWymiarCzasuPracy(tresc.metrykaPracownika.infNiepelnospr.normSZnaczny) > Decimal.Zero)
          num = new Decimal(2400);
        else
          num = new Decimal();
        // `num` is the monthly base amount before it is scaled by the time fraction.
        tresc.metrykaPracownika.zatrudnienie.kwUstalona = this.DajJakoKwoty(num);
        // Wage cost is the sum of both amounts accumulated in `NaliczRobWyplaty`; for example 3000
        // gross plus 600 contributions gives 3600.
        Decimal num1 = robWyplatyRow.Brutto + robWyplatyRow.SkladkiZUS;
        tresc.metrykaPracownika.zatrudnienie.kosztyPlacy = this.DajJakoKwoty(num1);
        tresc.metrykaPracownika.zatrudnienie.pomniejszenia = this.DajJakoKwoty(Decimal.Zero);
        // The cost limit is 75% of wage cost, rounded half away from zero to 2 places; 3600 gives
        // 2700.00.
        Decimal num2 = Math.Round(num1 * 0.75M, 2, MidpointRounding.AwayFromZero);
        tresc.metrykaPracownika.zatrudnienie.limitKosztowPlacy = this.DajJakoKwoty(num2);
        // The payout is the base scaled by the time fraction, capped at the cost limit. For
        // example 1200 × 0.500 = 600.00, and min(600.00, 2700.00) = 600.00.
        Decimal num3 = Math.Min(Math.Round(num * robWyplatyRow.WskGrupy, 2, MidpointRounding.AwayFromZero), num2);
        tresc.metrykaPracownika.zatrudnienie.kwDofWyplata = this.DajJakoKwoty(num3);
      }
      // One serializer without the constructor flag is reused for all reports.
      XmlCreator<wniosek> xmlCreator = new XmlCreator<wniosek>(false);
      IFormularz[] formularzArray = new IFormularz[wnioskiList.Count];
      int index = 0;
      for (int count = wnioskiList.Count; index < count; ++index)
      {
        wniosek wniosek = wnioskiList[index];

        DaneEwidencyjnePracownika ewidencyjnePracownika = wniosek?.pytanie?.parametry
                ?.dokument
                ?.tresc
                ?.metrykaPracownika
                ?.daneEwidencyjne;

        // The file name uses the requested month and the PESEL, for example "infdp9_03-2020_"
        // followed by the PESEL; the index is used when no PESEL is present.
        string plikCsv = $"infdp9_{rokMiesiac.Miesiac:00}-{rokMiesiac.Rok}_{ewidencyjnePracownika?.pesel ?? index.ToString()}";

        string KWDOFString = wniosek?.pytanie?.parametry
            ?.dokument
            ?.tresc
            ?.metrykaPracownika
            ?.zatrudnienie
            ?.kwDofWyplata;

        // The payout amount is parsed back from its pl-pl text, so the dictionary value equals
        // what went into the XML; a missing value gives 0.
        decimal kwdof = string.IsNullOrEmpty(KWDOFString)
            ? Decimal.Zero
            : OdczytajKwoty(KWDOFString);

        var wartosci = new Dictionary<string, decimal>()
        {
            { KluczWartosciKWDOF, kwdof },
        };

        // Each form gets its own validator for the infdp9.xsd schema, with schema files resolved
        // from the resources of the given XSD type.
        var walidator = new XmlValidator(
            new ResourcesXmlResolver(typeof(Infra.KP.XSDSchematy.PFRON.Sodir.XSD)),
            "infdp9.xsd");

        // The order of forms matches the order of rows in the working table.
        formularzArray[index] = new FormularzOgolny(xmlCreator.Create(wniosek),
            plikCsv, walidator, wartosci);
      }
      return formularzArray;
    }

    /// <summary>
    /// Fills `dsRob.RobWyplaty` from payout registers of the month. Each row's time fraction is
    /// computed once, when the row is created, from the first matching payout. Its gross and
    /// contributions keep accumulating over every further list paid in the same payout month.
    /// </summary>
    private void NaliczRobWyplaty(Infra.Typy.RokMiesiac rokMiesiac, string kluczBrutto, string kluczSkladki, DateTime data, KPKOPInwal[] kpkopInwal, DSRobWyplaty dsRob)
    {
      CntrlAbsencje cntrlAbsencje = new CntrlAbsencje(this.upr);
      DSKPLpRejestr dsRejestr = new DSKPLpRejestr();
      // Loads registers of the company period with register kind 'P' for the requested month into
      // `dsRejestr`.
      Infra.KP.Dziedzinowa.KPWyplatyRejestr.DajWszystkoOkresRejestrRokMcMod(CntrlXOkresy.okresFirmy.okresO, 'P', rokMiesiac, dsRejestr);
      foreach (DSKPLpRejestr.KPWyplatyRejestrRow kpWyplatyRejestrRow in (TypedTableBase<DSKPLpRejestr.KPWyplatyRejestrRow>) dsRejestr.KPWyplatyRejestr)
      {
        // Only registers paid strictly before the given date are counted.
        if (kpWyplatyRejestrRow.DataWyplaty < data)
        {
          Infra.KP.Dziedzinowa.KPWyplatyOsoby.DajWszystkoDlaRejestru(kpWyplatyRejestrRow.OkresO, kpWyplatyRejestrRow.RejestrLP[0], rokMiesiac, kpWyplatyRejestrRow.NrListy, false, dsRejestr);
          // The people on the list are inner-joined with the month's disability records by
          // employee number, so people without a record are skipped. An employee with two records
          // yields two pairs, one per disability code. `Distinct` drops pairs that repeat the same
          // row and record.
          foreach (var osobaInwal in dsRejestr.KPWyplatyOsoby.Join(kpkopInwal, o => new int?(o.NrEwid), i => i.nrEwid, (o, i) => new
          {
            Osoba = o,
            KPKOPInwal = i
          }).Distinct())
          {
            Infra.GarmeTor.XKP.KPKOP xkp = Infra.GarmeTor.XKP.KPKOP.DajObiekt("XKP", osobaInwal.Osoba.NrEwid);
            // A person is included unless marked 'E'. A person marked 'E' is still included when
            // that date is on or after 1900-01-01 and later than the first day of the month.
            if (xkp.emRen != 'E' || xkp.dataEmRen >= new DateTime(1900, 1, 1) && xkp.dataEmRen.Date > rokMiesiac.PoczatekMiesiaca)
            {
              string stopNiepelnospr = osobaInwal.KPKOPInwal.stopNiepelnospr;
              // The disability period is clipped to the month. A missing expiry date means
              // open-ended, and the grant date must have a value.
              DateTime pocz = Math2.Max(rokMiesiac.PoczatekMiesiaca, osobaInwal.KPKOPInwal.dataPrzyznania.Value);
              DateTime dateTime = Math2.Min(rokMiesiac.KoniecMiesiaca, osobaInwal.KPKOPInwal.dataWaznosci ?? DateTime.MaxValue);
              // Working-time calendars are read at both ends of the clipped period; a missing
              // calendar counts as zero FTE.
              DSAbsencje.KPKHPRow kpekp1 = cntrlAbsencje.KPJakiKalPrac(osobaInwal.Osoba.NrEwid, osobaInwal.Osoba.TypUmowy, osobaInwal.Osoba.NrUmowyWyplaty, pocz);
              DSAbsencje.KPKHPRow kpekp2 = cntrlAbsencje.KPJakiKalPrac(osobaInwal.Osoba.NrEwid, osobaInwal.Osoba.TypUmowy, osobaInwal.Osoba.NrUmowyWyplaty, dateTime);
              StrukturyDanychKP.WymiarEtatu wymiarEtatu1 = kpekp1 != null ? new StrukturyDanychKP.WymiarEtatu(kpekp1.Etat) : StrukturyDanychKP.WymiarEtatu.Zero;
              StrukturyDanychKP.WymiarEtatu wymiarEtatu2 = kpekp2 != null ? new StrukturyDanychKP.WymiarEtatu(kpekp2.Etat) : StrukturyDanychKP.WymiarEtatu.Zero;
              // Lookup uses the table's composite key, so two lists paid in the same month for the
              // same person and code share one row.
              DSRobWyplaty.RobWyplatyRow robWyplatyRow = dsRob.RobWyplaty.FindByKodInwalMcWyplatyRokWyplatyNrEwid(stopNiepelnospr, kpWyplatyRejestrRow.DataWyplaty.Month, kpWyplatyRejestrRow.DataWyplaty.Year, osobaInwal.Osoba.NrEwid);
              if (robWyplatyRow == null)
              {
                Decimal num2;
                // With the same FTE at both ends, the fraction is FTE × covered days / days in the
                // month, rounded to 3 places. For example 1.0 × 15 / 30 = 0.500 when the record
                // starts on the 16th of a 30-day month.
                if (wymiarEtatu1.DecimalEtat == wymiarEtatu2.DecimalEtat)
                {
                  Decimal num1 = wymiarEtatu1.DecimalEtat;
                  int num3 = ((dateTime - pocz).Days + 1);
                  int day = rokMiesiac.KoniecMiesiaca.Day;
                  num2 = Math.Round(num1 * num3 / day, 3, MidpointRounding.AwayFromZero);
                }
                else
                {
                  // When the FTE differs, the period is split at the last working-time change
                  // found for the end date.
                  KPKHP kpkhp = KPKHP.DajObiektOstatniPrzedDataTylkoUA(osobaInwal.Osoba.NrEwid, osobaInwal.Osoba.TypUmowy[0], osobaInwal.Osoba.NrUmowyWyplaty, dateTime);
                  int day = rokMiesiac.KoniecMiesiaca.Day;
                  // Days before the change use the start FTE and days from the change on use the
                  // end FTE. For example, with 1.0 changing to 0.5 on the 11th of a 30-day month:
                  // 1.0 × 10 / 30 = 0.333 and 0.5 × 20 / 30 = 0.333, giving 0.666.
                  Decimal czescPrzedZmiana = Math.Round(wymiarEtatu1.DecimalEtat * (kpkhp.dataZmiany - pocz).Days / day, 3, MidpointRounding.AwayFromZero);
                  Decimal czescPoZmianie = Math.Round(wymiarEtatu2.DecimalEtat * ((dateTime - kpkhp.dataZmiany).Days + 1) / day, 3, MidpointRounding.AwayFromZero);
                  num2 = czescPrzedZmiana + czescPoZmianie;
                }
                robWyplatyRow = dsRob.RobWyplaty.NewRobWyplatyRow();
                robWyplatyRow.NrEwid = osobaInwal.Osoba.NrEwid;
                robWyplatyRow.RokWyplaty = kpWyplatyRejestrRow.DataWyplaty.Year;
                robWyplatyRow.McWyplaty = kpWyplatyRejestrRow.DataWyplaty.Month;
                robWyplatyRow.KodInwal = stopNiepelnospr;
                robWyplatyRow.WskGrupy = num2;
                // Amounts start at zero and are accumulated just below, for both new and existing
                // rows.
                robWyplatyRow.Brutto = Decimal.Zero;
                robWyplatyRow.SkladkiZUS = Decimal.Zero;
                robWyplatyRow.TypUmowy = osobaInwal.Osoba.TypUmowy;
                robWyplatyRow.NrUmowy = osobaInwal.Osoba.NrUmowyWyplaty;
                robWyplatyRow.PodstDodat = osobaInwal.Osoba.PodsDodat;
                robWyplatyRow.CzyPsychiczne = osobaInwal.KPKOPInwal.czyPsychiczne.GetValueOrDefault(false);
                dsRob.RobWyplaty.AddRobWyplatyRow(robWyplatyRow);
              }
              // Components are summed by key for the list's calculation month, while the row is
              // keyed by payout date, so the two months can differ.
              robWyplatyRow.Brutto += Infra.KP.Dziedzinowa.KPWyplatySkladniki.SumujSkladnikNalDoKluczaListy_SK_LP(osobaInwal.Osoba.NrEwid, 'P', new Infra.Typy.RokMiesiac((int) kpWyplatyRejestrRow.RokObrach, (int) kpWyplatyRejestrRow.McObrach), kpWyplatyRejestrRow.NrListy, kluczBrutto, 'B', "");
              robWyplatyRow.SkladkiZUS += Infra.KP.Dziedzinowa.KPWyplatySkladniki.SumujSkladnikNalDoKluczaListy_SK_LP(osobaInwal.Osoba.NrEwid, 'P', new Infra.Typy.RokMiesiac((int) kpWyplatyRejestrRow.RokObrach, (int) kpWyplatyRejestrRow.McObrach), kpWyplatyRejestrRow.NrListy, kluczSkladki, 'B', "");
            }
          }
        }
      }
      // The loop runs backwards, so removing a row does not shift rows not yet visited. Rows whose
      // gross plus contributions is zero produce no report.
      for (int index = dsRob.RobWyplaty.Count - 1; index >= 0; --index)
      {
        DSRobWyplaty.RobWyplatyRow robWyplatyRow = dsRob.RobWyplaty[index];
        if (robWyplatyRow.Brutto + robWyplatyRow.SkladkiZUS == Decimal.Zero)
          dsRob.RobWyplaty.RemoveRobWyplatyRow(robWyplatyRow);
      }
    }

    /// <summary>
    /// Returns "T" or "N". The result is "T" for a continuity start before 2009-01-01, and "T" when
    /// the given contract is not the first in its continuity chain. When it is the first, the
    /// result is "N" unless a disability record is valid in the hire month. With such a record, it
    /// compares the average headcount of the 12 preceding months with the headcount on the hire
    /// date.
    /// </summary>
    public string WyliczEfektZachety(StrukturyDanychKP.UmowaIdentyfikator umowa, DateTime dataZatr)
    {
      string str1;
      if (dataZatr < new DateTime(2009, 1, 1))
      {
        str1 = "T";
      }
      else
      {
        CntrlZatrudnienie cntrlZatrudnienie = new CntrlZatrudnienie(this.upr);
        StrukturyDanychKP.UmowaIdentyfikator umowaIdentyfikator = umowa;
        StrukturyDanychKP.UmowaIdentyfikator pierwszaUmoweWciaglosci = cntrlZatrudnienie.DajPierwszaUmoweWCiaglosci(umowaIdentyfikator);
        // The comparison uses `Equals` on the identifiers.
        if (((object) pierwszaUmoweWciaglosci).Equals((object) umowa))
        {
          DataSet dataSet = new DataSet();
          DateTime date = dataZatr;
          Infra.Typy.RokMiesiac rokMiesiac = new Infra.Typy.RokMiesiac(date);
          date = rokMiesiac.PoczatekMiesiaca;
          KPKOPInwal.DajWszystkoWazneWOkresieDlaPrac(umowa.NrEwid, date, rokMiesiac.KoniecMiesiaca, dataSet);
          if (dataSet.Tables[0].Rows.Count > 0)
          {
            // The window spans from 12 months before the hire month to the month just before it;
            // hire month 2021-05 gives 2020-05 to 2021-04.
            Infra.Typy.RokMiesiac dip = rokMiesiac.DodajMiesiace(-12);
            Infra.Typy.RokMiesiac dop = rokMiesiac.DodajMiesiace(-1);
            Infra.KP.Statystyki.CntrlKPStatystyki cntrlKPStatystyki = new Infra.KP.Statystyki.CntrlKPStatystyki(this.upr);
            // Every month in the window is recalculated when missing or out of date, so the range
            // read below is complete.
            for (Infra.Typy.RokMiesiac rokMiesiac1 = dip; rokMiesiac1 <= dop; rokMiesiac1 = rokMiesiac1.DodajMiesiace(1))
            {
              if (!cntrlKPStatystyki.CzyIstniejeNaliczenieMiesieczne("XKP", rokMiesiac1) || !cntrlKPStatystyki.CzyNaliczenieMiesieczneJestAktualne("XKP", rokMiesiac1))
                cntrlKPStatystyki.PrzeliczNaliczenieMiesieczne("XKP", rokMiesiac1);
            }
            int dipNaliczLivp = Infra.KP.Statystyki.CntrlKPStatystyki.DajLPNaliczeniaMiesieczne(dip);
            int dopNaliczLivp = Infra.KP.Statystyki.CntrlKPStatystyki.DajLPNaliczeniaMiesieczne(dop);
            // The average is the sum of the monthly counts divided by 12; for example 120 over the
            // window gives 10.
            Decimal num1 = ((IEnumerable<Tuple<int, Decimal>>) Infra.KP.Statystyki.Dziedzinowa.KPStZatrS.DajLiczbeOsobDlaPrzedzialuLpNaliczenia("XKP", dipNaliczLivp, dopNaliczLivp, '1', new char?('P'), false)).Sum<Tuple<int, Decimal>>(o => o.Item2) / 12M;
            // The daily statistics for the hire date are likewise recalculated when missing or out
            // of date before being read.
            if (!cntrlKPStatystyki.CzyIstniejeNaliczenie("XKP", dataZatr) || !cntrlKPStatystyki.CzyNaliczenieJestAktualne("XKP", dataZatr))
              cntrlKPStatystyki.PrzeliczNaliczenieDzienne("XKP", dataZatr);
            int liczbaOsob = Infra.KP.Statystyki.Dziedzinowa.KPStZatrD.DajLiczbeOsob(dataZatr, "P", false);
            // The headcount on the hire date must exceed the average; 11 against 10 gives "T",
            // while 10 against 10 gives "N".
            if (num1 < (Decimal) liczbaOsob)
              str1 = "T";
            else
              str1 = "N";
          }
          else
            str1 = "N";
        }
        else
          str1 = "T";
      }
      return str1;
    }

    /// <summary>
    /// Returns the start date of the first contract in the continuity chain of the given contract.
    /// </summary>
    public DateTime DajDateCiaglosciUmowy(StrukturyDanychKP.UmowaIdentyfikator umowaId) => KPKUPiC.DajKrotkieDaneUmowy(KPKUPiC.DajPierwszaUmoweWCiaglosci(umowaId)).DataUmowyOd;

    /// <summary>
    /// Formats as two-digit month, dash, four-digit year.
    /// </summary>
    private string DajJakoOkresSprawozdawczy(Infra.Typy.RokMiesiac rokMiesiac) => rokMiesiac.Miesiac.ToString("00") + "-" + rokMiesiac.Rok.ToString("0000");

    /// <summary>
    /// Formats with three decimals and a comma separator; 0.5 becomes "0,500", and
    /// `OdczytajWymiarCzasuPracy` reads this text back.
    /// </summary>
    private string DajJakoWymiarCzasuPracy(Decimal dec) => dec.ToString("0.000", (IFormatProvider) CultureInfo.GetCultureInfo("pl-pl"));

    /// <summary>
    /// Formats with two decimals and a comma separator; 600 becomes "600,00".
    /// </summary>
    private string DajJakoKwoty(Decimal dec) => dec.ToString("0.00", (IFormatProvider) CultureInfo.GetCultureInfo("pl-pl"));

    private Decimal OdczytajWymiarCzasuPracy(string str) => Decimal.Parse(str, (IFormatProvider) CultureInfo.GetCultureInfo("pl-pl"));

    private Decimal OdczytajKwoty(string str) => Decimal.Parse(str, (IFormatProvider) CultureInfo.GetCultureInfo("pl-pl"));
  }
}
