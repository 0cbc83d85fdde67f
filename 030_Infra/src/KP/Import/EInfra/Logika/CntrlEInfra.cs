/*
 * Imports electronic leave requests and validates each against leave limits and working time.
 * Valid requests are saved as absences and removed from the source. Invalid requests trigger a
 * rejection e-mail and are also removed. Progress goes to an optional reporter in four steps, and
 * every report point can abort the run through AnulujException. Separately, DajWnioskiDoAkceptacji
 * loads absences from electronic requests that still await acceptance.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Infra.KP.Import.EInfra.Model;
using Infra.KP.Kadry.KPEKP.Logika;
using Infra.KP.Import.EInfra.DostepDoDanych;
using Infra.KP.Dziedzinowa;
using Infra.Standardy;
using Infra.Typy;
using Infra.GarmeTor;
using Infra.GarmeTor.XKP;
using Infra.GarmeTor.XKP.StrukturyDanychKP;
using Infra.Bezpieczenstwo;
using Infra.GarmeTor.EInfra.Import;
using Infra.GarmeTor.EInfra.Uzytkowe;
using Infra.GarmeTor.XKPSlowniki;

namespace Infra.KP.Import.EInfra.Logika
{
  public class CntrlEInfra : ICntrlEInfra
  {
    /// <summary>
    /// Placeholders, in order: leave code, leave name, start date, end date, then the error list
    /// already joined with line breaks and dashes.
    /// </summary>
    public const string TrescMailaBlednyWniosek = "Inoformuję, że złożony wniosek: {0} {1} od dnia {2} do dnia {3} został odrzucowny z powodu błędów.\r\nLista błędów:\r\n{4}\r\n\r\nW razie wątpliowści wskazany kontakt bezpośredni z dziełem kadr.";

    public CntrlEInfra(Uprawnienia upr)
    {
      this.upr = upr;
    }
    Uprawnienia upr;

    #region ICntrlEInfra Members

    /// <summary>
    /// The four units passed to RaportPoczatekPracy match the four RaportujPostepu calls: fetch,
    /// validate, save, reject. The reporter may be null, and then no progress or cancellation is
    /// checked.
    /// </summary>
    public void PobierzWnioskiUrlopowe(IRaportPostepu reporter)
    {
      try
      {
        if (reporter != null)
          reporter.RaportPoczatekPracy(4);

        CntrlEInfraImport cntrlImp = new CntrlEInfraImport();
        CntrlEInfraUzytkowe cntrlUzy = new CntrlEInfraUzytkowe();

        // wczytaj wnioski
        DSImport dsImport = new DSImport();
        RaportujWiadomosc(reporter, "Pobieranie wniosków urlopowych z E-Usługi");
        var tabelaWnioski = cntrlImp.KPDajWnioski();
        // The fetched rows are merged into the typed table so the loops below work on DSImport
        // rows.
        dsImport.KPUrlopWnioski.Merge(tabelaWnioski);
        RaportujPostepu(reporter);

        // sprawdź poprawność wniosków
        RaportujWiadomosc(reporter, String.Format("Walidacja wniosków ({0})", dsImport.KPUrlopWnioski.Count));
        CntrlAbsencje cntrlAbsencje = new CntrlAbsencje(upr); 
        List<KeyValuePair<DSImport.KPUrlopWnioskiRow, WymiarCzasuOdDo>> tabelaPoprawnychWnioskow = new List<KeyValuePair<DSImport.KPUrlopWnioskiRow, WymiarCzasuOdDo>>();
        List<KeyValuePair<DSImport.KPUrlopWnioskiRow, string[]>> tabelaBlednychWnioskow = new List<KeyValuePair<DSImport.KPUrlopWnioskiRow, string[]>>();
        foreach (var wniosek in dsImport.KPUrlopWnioski)
        {
          // pobierz limity
          var limit = cntrlAbsencje.KPEKP_ABS_STAN(wniosek.DataOd.Year, wniosek.KodUrlopu, wniosek.NrEwid, wniosek.PodstDodat);
          // oblicz wykorzystanie
          decimal limitPrzys = limit.LimitPrzyslugujacy.Value.PrzysGodz.DecimalHM;
          decimal limitBO = limit.LimitPrzyslugujacy.Value.BOGodz.DecimalHM;
          decimal limitWykor = limit.LimitWykorzystany.LimitGodzin.DecimalHM;
          // Holds granted plus opening balance minus used, i.e. the hours still available. For
          // example, 26 + 8 − 30 gives 4.
          WymiarCzasuHMS wykorzystanie = WymiarCzasuHMS.FromDecimalHM(limitPrzys + limitBO - limitWykor);

          #region Wyznacz czas udzielania urlopu
          WymiarCzasuHMS czasOd = WymiarCzasuHMS.Zero;
          WymiarCzasuHMS czasDo = WymiarCzasuHMS.Zero;
          // For a single-day, day-based request with fewer than 8 available hours, the request is
          // turned into an hourly one starting at the planned start of work. If the scheduled
          // nominal hours fit within the available hours, it goes back to a full day. For example,
          // with 4 available hours, a 7:00 start and an 8-hour nominal day, 8 > 4, so the leave
          // covers 7:00–11:00.
          if (!wniosek.CzyGodzinowa && wniosek.DataDo.Date == wniosek.DataOd.Date)
          {
            if (wykorzystanie.DecimalHM < 8M)
            {
              wniosek.CzyGodzinowa = true;
              var harmon = KPHarmCzP.DajObiekt('1', wniosek.NrEwid, wniosek.NrUmowy, wniosek.DataOd);
              if (harmon != null)
              {
                if (harmon.godzNomin.Value <= wykorzystanie.InfraSqlHM)
                {
                  // ustaw urlop cały dzień
                  wniosek.CzyGodzinowa = false;
                }
                else
                {
                  czasOd.Godziny = harmon.planRozpPracy.Value.Hour;
                  czasOd.Minuty = harmon.planRozpPracy.Value.Minute;
                  czasDo = WymiarCzasuHMS.FromDecimalHM(czasOd.DecimalHM + wykorzystanie.DecimalHM);
                }
              }
              else
              {
                // brak informacji o harmonogramie czasu pracy na dzień tej absencji
                // spróbuj obsłużyć według kalendarza czasu pracy
                KPKalenNorOkres kal = KPKalenNorOkres.DajObiekt((int)cntrlAbsencje.KPJakiKalPrac(wniosek.NrEwid, "1", wniosek.NrUmowy, wniosek.DataOd).Kalendarz, wniosek.DataOd);
                // Without a schedule, the start of the first shift in the employee's working-time
                // calendar is used. If there is no calendar either, the request is listed as
                // erroneous and validation is skipped.
                if (kal != null)
                {
                  czasOd.Godziny = kal.gRoz1Zm.Hour;
                  czasOd.minuty = kal.gRoz1Zm.Minute;
                  czasDo = WymiarCzasuHMS.FromDecimalHM(czasOd.DecimalHM + wykorzystanie.DecimalHM);
                }
                else
                {
                  tabelaBlednychWnioskow.Add(new KeyValuePair<DSImport.KPUrlopWnioskiRow, string[]>(wniosek, new string[] { "brak informacji o kalendarzu czasu pracy na dzień wniosku" }));
                  continue;
                }
              }
            }
          }
          #endregion

          string[] bledy;
          // The request is validated for contract type "1" under the NHR module. Any errors are
          // returned in bledy and later go into the rejection e-mail.
          if (cntrlAbsencje.KPEKP_ABS_Valid(wniosek.NrEwid, "1", wniosek.NrUmowy, wniosek.KodUrlopu, XKPConst.SymbolModuluNHR, wniosek.DataOd.Year,
            KPEnumParser.DajTrybUdzieleniaAbsencji(wniosek.TrybUdzielenia),
            wniosek.CzyGodzinowa ? CzasAbsencjiEnum.Godzinowa : CzasAbsencjiEnum.Dniowa,
            wniosek.DataOd, wniosek.DataDo, czasOd, czasDo, null, out bledy, false))
          {
            // The computed hours are kept with the row so the save step uses the same times that
            // were validated.
            tabelaPoprawnychWnioskow.Add(new KeyValuePair<DSImport.KPUrlopWnioskiRow, WymiarCzasuOdDo>(wniosek, new WymiarCzasuOdDo() { OdGodziny = czasOd, DoGodziny = czasDo }));
          }
          else
          {
            tabelaBlednychWnioskow.Add(new KeyValuePair<DSImport.KPUrlopWnioskiRow, string[]>(wniosek, bledy));
          }
          // Cancellation is checked after each request, so the run can stop mid-loop.
          SprawdzAnuluj(reporter);
        }
        RaportujPostepu(reporter); 
       
        // zapisz poprawne
        RaportujWiadomosc(reporter, String.Format("Zapisywanie poprawnych wniosków ({0})", tabelaPoprawnychWnioskow.Count));
        // Each request is saved with the contract-suspension flag of its leave code and the
        // electronic-request document symbol, which DajWnioskiDoAkceptacji later filters on. It is
        // deleted from the source only after the save, so a save that throws leaves the request in
        // place.
        foreach (var wniosek in tabelaPoprawnychWnioskow)
        {
          cntrlAbsencje.KPEKP_ABS_Zapisz(wniosek.Key.NrEwid, TypUmowyEnum.KodEtatu.DajKod(), wniosek.Key.NrUmowy, wniosek.Key.KodUrlopu, XKPConst.SymbolModuluNHR, wniosek.Key.DataOd.Year, wniosek.Key.WniosekData,
            KPEnumParser.DajTrybUdzieleniaAbsencji(wniosek.Key.TrybUdzielenia), wniosek.Key.CzyGodzinowa ? CzasAbsencjiEnum.Godzinowa : CzasAbsencjiEnum.Dniowa,
            wniosek.Key.DataOd, wniosek.Key.DataDo, wniosek.Value.OdGodziny, wniosek.Value.DoGodziny, XSlSkPl.DajObiekt(wniosek.Key.KodUrlopu).zawieszaUmowe, 
            RodzajDokumZrodl.WniosekUrlopElektroniczny.Symbol, String.Empty, null, String.Empty, true, true, false, null, null, String.Empty, String.Empty);

          cntrlUzy.KPUsunWniosek(wniosek.Key.NrEwid, wniosek.Key.PodstDodat, wniosek.Key.DataOd);

          SprawdzAnuluj(reporter);
        }
        RaportujPostepu(reporter);

        // obsłuż błędne
        RaportujWiadomosc(reporter, String.Format("Obsługa błędnych wniosków ({0})", tabelaBlednychWnioskow.Count));
        foreach (var wniosek in tabelaBlednychWnioskow)
        {
          // With errors ["a", "b"] this gives "a", a line break, then " - b", because the
          // separator adds the dash only between items.
          string bledy = String.Join(Environment.NewLine + " - ", wniosek.Value);
          var wnio = wniosek.Key;
          cntrlUzy.KPWyslijEMail(wnio.NrEwid, "Odrzucenie wniosku urlopowego", 
            String.Format(TrescMailaBlednyWniosek, wnio.KodUrlopu, wnio.NazwaUrlopu, wnio.DataOd.ToShortDateString(), wnio.DataDo.ToShortDateString(), bledy));
          
          // Rejected requests are removed from the source after the e-mail, so they are not
          // validated again on the next run.
          cntrlUzy.KPUsunWniosek(wnio.NrEwid, wnio.PodstDodat, wnio.DataOd);

          SprawdzAnuluj(reporter);
        }
        RaportujPostepu(reporter);

        if (reporter != null)
          reporter.RaportKoniecPracy();
      }
      catch (AnulujException)
      {
        // Reached only from SprawdzAnuluj, which throws only for a non-null reporter. Requests
        // already saved, deleted or e-mailed stay processed.
        reporter.AnulowaniePrzetworzone = true;
      }
    }

    /// <summary>
    /// The data-access object comes from the IoC container rather than being created here. The
    /// table is cleared first so it holds only the current result.
    /// </summary>
    public void DajWnioskiDoAkceptacji(Model.DSWnioskiAkceptacja.KPAbsencDataTable dt)
    {
      IEInfraDane db = Testy.IoC.DajObiekt<IEInfraDane>();
      dt.Clear();
      db.DajWnioskiDoAkceptacji(dt);
    }

    #endregion

    /// <summary>
    /// Cancellation is checked before each step is counted, so a cancelled run never reports
    /// further progress.
    /// </summary>
    private void RaportujPostepu(IRaportPostepu reporter)
    {
      if (reporter != null)
      {
        SprawdzAnuluj(reporter);
        reporter.RaportPostep(1);
      }
    }

    private void RaportujWiadomosc(IRaportPostepu reporter, string wiadomosc)
    {
      if (reporter != null)
      {
        SprawdzAnuluj(reporter);
        reporter.RaportWiadomosc(wiadomosc);
      }
    }

    /// <summary>
    /// Throws AnulujException, which PobierzWnioskiUrlopowe catches to end the run.
    /// </summary>
    private void SprawdzAnuluj(IRaportPostepu reporter)
    {
      if (reporter != null && reporter.CzyAnulowano())
        throw new AnulujException();
    }
  }
}
