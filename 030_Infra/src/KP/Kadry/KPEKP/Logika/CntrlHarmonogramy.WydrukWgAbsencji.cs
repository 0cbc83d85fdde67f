/*
 * Builds the rows and totals for a monthly working-time record printout of one contract, with each
 * day's basic hours split around absences. DajDaneDoWydrukuKPCzPEwidZPodzialemWgAbsencji walks the
 * month day by day, clipped to the contract's dates. For each day it emits a basic-hours row,
 * absence rows and any other hour records for that day. WyliczSumeDanychPracyWydrukKPCzPEwid
 * totals those rows and derives two control sums. DajDaneNaglowkoweKPCzPEwidWydruk gathers the
 * header data: the employee's names, org unit and position at month end, and the preparing and
 * approving operators.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Infra.KP.Kadry.KPEKP.DostepDoDanych;
using Infra.KP.Kadry.KPEKP.Model;
using static Infra.KP.Kadry.KPEKP.Model.DSAbsencje;
using static Infra.KP.Kadry.KPEKP.Model.DSHarmonogramy;
using Infra.KP.Kadry.KPZATR.Logika;
using Infra.KP.Wspolne.Logika;
using Infra.Testy;
using Infra.GarmeTor;
using Infra.GarmeTor.XKP;
using Infra.GarmeTor.XKP.StrukturyDanychKP;
using Infra.GarmeTor.XKP.Wspolne.Model;
using Infra.GarmeTor.XKPSlowniki;
using Infra.Typy;
using Infra.Bazy;
using Infra.Obliczenia;
using Infra.KP.Dziedzinowa;
using Infra.Bezpieczenstwo;

namespace Infra.KP.Kadry.KPEKP.Logika
{
    /// <summary>
    /// Logika biêznesowa obs³ugi harmonogramów
    /// </summary>
    public partial class CntrlHarmonogramy : ICntrlHarmonogramy
    {
        /// <summary>
        /// Metoda pobiera dane potrzbne do wydruku detali ewidencji czasu pracy z podzia³em wg. absencji
        /// </summary>
        /// <param name="umowaId">Identyfikator umowy</param>
        /// <param name="rokMiesiac">Rok i miesiac danych do wydruku</param>
        /// <param name="daneKPCzPEwid">Zbiór danych z tabeli KPCzPEwid</param>
        /// <returns>Tablica danych do wydruku z detali</returns>
        public KPCzPEwidWydrukDanePracy[] DajDaneDoWydrukuKPCzPEwidZPodzialemWgAbsencji(UmowaIdentyfikator umowaId, RokMiesiac rokMiesiac, KPCzPEwidDataTable daneKPCzPEwid)
        {
            // Code of the basic hours kind; it picks the one record per day that gets split by
            // absences, while every other record for the day is printed unchanged at the end.
            String rodzajGodzinPodstawoweKod = KPEnumRozszerzenia.DajKod(RodzajGodzinPracyEnum.Podstawowe);
            List<KPCzPEwidWydrukDanePracy> daneDlaWydrukuTab = new List<KPCzPEwidWydrukDanePracy>();
            IDaneHarmonogramy daneHarmonogramy = IoC.DajObiekt<IDaneHarmonogramy>();
            ICntrlAbsencje cntrlAbs = IoC.DajObiekt<ICntrlAbsencje>();
            ICntrlHarmonogramy myObj = IoC.DajObiekt<ICntrlHarmonogramy>();
            var dane = daneKPCzPEwid.Cast<KPCzPEwidRow>();

            // Only absences whose code matches a component in this set survive the filter below;
            // all other absences of the contract are ignored on this printout.
            var skladnikiDelegacje = XSlSkPl.DajSkladnikiOTypieLubSySlow("D", "D");

            DateTime startDataWydruk = rokMiesiac.PoczatekMiesiaca;
            DateTime koniecDataWydruk = rokMiesiac.KoniecMiesiaca;
            var umowaSzczegoly = IoC.DajObiekt<ICntrlZatrudnienie>().DajUmoweKrotkieDane(umowaId);
            DateTime startDzien = umowaSzczegoly.DataUmowyOd;
            DateTime koniecDzien = DateTime.MaxValue;
            // The contract's last day comes from the termination date if set, else from the
            // contract end date. If neither is set it stays MaxValue, and the loop's Min then caps
            // it at month end.
            if (umowaSzczegoly.DataZakoncz != null && umowaSzczegoly.DataZakoncz < koniecDzien)
            {
                koniecDzien = (DateTime)umowaSzczegoly.DataZakoncz;
            }
            else if (umowaSzczegoly.DataUmowyDo != null && umowaSzczegoly.DataUmowyDo < koniecDzien)
            {
                koniecDzien = (DateTime)umowaSzczegoly.DataUmowyDo;
            }

            var absencjeUmowy = cntrlAbs.DajAbsencjeWOkresie(umowaId, startDataWydruk, koniecDataWydruk, true);
            absencjeUmowy = absencjeUmowy.Where(t =>
                t.kodAbsencji != null && skladnikiDelegacje.Any(s => s.Kod == t.kodAbsencji)).ToArray();
            // The calendar range is widened by one day on each side, so the day-kind and
            // working-time-system dictionaries also hold the neighbours of the first and last
            // printed day.
            var harmonogram = cntrlAbs.KPJakiKalPrac(umowaId, true, startDataWydruk.AddDays(-1), rokMiesiac.KoniecMiesiaca.AddDays(1));

            var rodzCzDnia = new Dictionary<DateTime, RodzajDnia>();
            var systemCzPra = new Dictionary<DateTime, char>();
            // The whole calendar dictionary is loaded once and searched by calendar number for
            // each schedule row; a row whose calendar is not found gets no working-time-system
            // entry.
            var kpslkal = Bazy.Narzedzia.DataTable2Obiekt(KPSlKalen.DajWszystko(new System.Data.DataSet()), KPSlKalen.DataRow2KPSlKalen);
            foreach (var row in harmonogram)
            {
                if (!row.IsKPKalenDatyRodzajDniaNull())
                {
                    // Dictionary.Add throws if the schedule returns the same date twice, so one
                    // schedule row per date is a precondition.
                    rodzCzDnia.Add(row.KPKalenDatyDataDD, RodzajDnia.RodzajDniaSymbol(row.KPKalenDatyRodzajDnia));
                }
                var nrKal = row.Kalendarz;
                var slKal = kpslkal.FirstOrDefault(x => x.nrKal == nrKal);
                if (slKal != null)
                {
                    systemCzPra.Add(row.KPKalenDatyDataDD, slKal.systemCzasuPracy);
                }
            }

            // Cached norm periods for the previous, current and next day; each is refetched only
            // when its cached period no longer covers its day, so a month inside one period costs
            // a single lookup per slot.
            KPKalenNorOkres okresn = null, okres = null, okresnext = null;

            // Runs from the later of contract start and month start to the earlier of month end
            // and contract end; for a contract starting on the 10th of a 30-day month, days 10 to
            // 30 are printed.
            for (DateTime dataDD = Math2.Max(startDzien, startDataWydruk); dataDD <= Math2.Min(koniecDataWydruk, koniecDzien); dataDD = dataDD.AddDays(1))
            {
                DateTime dziennext = dataDD.AddDays(1);
                DateTime dzienprev = dataDD.AddDays(-1);
                if (okresn == null || !(okresn.okresNOd <= dzienprev && dzienprev <= okresn.okresNDo))
                {
                    // The previous day's period is looked up only inside the contract; otherwise
                    // it is cleared here and later falls back to the current day's period.
                    if (startDzien <= dzienprev && dzienprev <= koniecDzien)
                    {
                        var kal = cntrlAbs.KPJakiKalPrac(umowaId, dzienprev);
                        okresn = daneHarmonogramy.DajKPKalenNorOkresNaDzien(kal.Kalendarz, dzienprev);
                        if (okres == null)
                        {
                            okres = okresn;
                            okresnext = okresn;
                        }
                    }
                    else
                    {
                        okresn = null;
                    }
                }
                if (okres == null || !(okres.okresNOd <= dataDD && dataDD <= okres.okresNDo))
                {
                    var kal = cntrlAbs.KPJakiKalPrac(umowaId, dataDD);
                    okres = daneHarmonogramy.DajKPKalenNorOkresNaDzien(kal.Kalendarz, dataDD);
                    okresnext = okres;
                    if (okresn == null)
                    {
                        okresn = okres;
                    }
                }
                if (okresnext == null || !(okresnext.okresNOd <= dziennext && dziennext <= okresnext.okresNDo))
                {
                    // When the next day is past the contract end, the current period stands in for
                    // the next one.
                    if (startDzien <= dziennext && dziennext <= koniecDzien)
                    {
                        var kalnext = cntrlAbs.KPJakiKalPrac(umowaId, dziennext);
                        okresnext = daneHarmonogramy.DajKPKalenNorOkresNaDzien(kalnext.Kalendarz, dziennext);
                    }
                    else
                    {
                        okresnext = okres;
                    }
                }

                var daneWiersza = new List<KPCzPEwidWydrukDanePracy>();

                var zEwid = new KPCzPEwidWydrukDanePracy();
                zEwid.DataDD = dataDD;
                DniGodzRobocze czasWgCalWierszaPoczatkowego;
                // Nominal hours are filled only when the working-day calculation succeeds;
                // otherwise GodzNom keeps its default.
                if (cntrlAbs.KPKalCzasRob(dataDD, dataDD, umowaId, out czasWgCalWierszaPoczatkowego)) zEwid.GodzNom = czasWgCalWierszaPoczatkowego.GodzinyRobocze.InfraSqlHM;
                var godzinyPodstawoweCzEwid = dane.FirstOrDefault(t => t.DataDD == dataDD && t.RodzajGodzin == rodzajGodzinPodstawoweKod);
                PrzepiszDaneDoWydrukuKPCzPEwid(zEwid, godzinyPodstawoweCzEwid, okresn, okres, okresnext, rodzCzDnia, systemCzPra);

                // Lifted nullable comparisons give false for null dates, so an absence without
                // dataOd or dataDo never matches a day here.
                var absPL = absencjeUmowy.Where(t => t.dataOd <= dataDD && t.dataDo >= dataDD).ToArray();

                // Dodajê wiersze z danymi absencji i bez
                if (absPL.Length == 0)
                {
                    daneWiersza.Add(zEwid);
                }
                else if (absPL.Length == 1 && zEwid.GodzPracyHarm == null)
                {
                    daneWiersza.Add(zEwid);
                    zEwid.CzasAbsencji = zEwid.GodzNom;
                    zEwid.KodGodzin = absPL[0].kodAbsencji;
                }
                else
                {
                    // This branch needs a basic-hours record with start and end dates and times;
                    // the casts and the CustSumaGodzAbs access throw otherwise. The end is pushed
                    // later by the absence-hours sum, so the window spans the scheduled work plus
                    // the absence time lying inside it.
                    DateTime datGodzRozp = ((DateTime)zEwid.DataRozp).Add((TimeSpan)WymiarCzasuHMS.FromInfraSqlHM((decimal)zEwid.GodzRozp));
                    DateTime datGodzZak = ((DateTime)zEwid.DataZak).Add((TimeSpan)(WymiarCzasuHMS.FromInfraSqlHM((decimal)zEwid.GodzZak) + WymiarCzasuHMS.FromInfraSqlHM(godzinyPodstawoweCzEwid.CustSumaGodzAbs)));

                    PrzedzialCzasu standard = new PrzedzialCzasu(datGodzRozp, datGodzZak);

                    // Hourly absences combine their dates with the time of day of godzRozpocz and
                    // godzZakoncz; other absences use dataOd and dataDo as they stand. Sorting by
                    // start fixes the order passed to Roznica.
                    var listaAbsInside = absPL.Where(t => t.dataOd.HasValue && t.dataDo.HasValue).Select(t => new
                    {
                        absencja = t,
                        przedzialAbs = t.godzinowa == true
                            ? new PrzedzialCzasu(t.dataOd.Value.Date.Add(((DateTime)t.godzRozpocz).TimeOfDay), t.dataDo.Value.Date.Add(((DateTime)t.godzZakoncz).TimeOfDay))
                            : new PrzedzialCzasu((DateTime)(t.dataOd), (DateTime)(t.dataDo)),
                    }).OrderBy(t => t.przedzialAbs.DataOd).Select(t => new Tuple<PrzedzialCzasu, KPAbsenc>(t.przedzialAbs, t.absencja)).ToArray();

                    // The pieces of the window that Roznica returns become work rows (CzyPraca
                    // true), and the absences become absence rows; both are merged and sorted by
                    // start. For example, an absence starting at 10:00 is placed between a work
                    // piece starting at 08:00 and one starting at 12:00.
                    var lista2 = standard.Roznica(listaAbsInside.Select(t => t.Item1).ToArray()).Select(t => new { Okres = t, CzyPraca = true, ObiektAbsencji = (KPAbsenc)null })
                        .Union(listaAbsInside.Select(t => new { Okres = t.Item1, CzyPraca = false, ObiektAbsencji = t.Item2 })).OrderBy(t => t.Okres.DataOd);

                    // The day's supplementary counts (night, overtime, shift, standby and similar)
                    // are copied to the first work piece only; copying them to every piece would
                    // count them several times in WyliczSumeDanychPracyWydrukKPCzPEwid.
                    bool czyPierszaPraca = false;

                    foreach (var pr in lista2)
                    {
                        if (pr.CzyPraca)
                        {
                            // do WYDRUKU
                            var zEwidTemp = new KPCzPEwidWydrukDanePracy { DataDD = dataDD, KodGodzin = zEwid.KodGodzin };

                            zEwidTemp.DataRozp = ((DateTime)(pr.Okres.DataOd)).Date;
                            zEwidTemp.DataZak = ((DateTime)(pr.Okres.DataDo)).Date;
                            zEwidTemp.GodzRozp = new WymiarCzasuHMS(pr.Okres.DataOd.Value).InfraSqlHM;
                            zEwidTemp.GodzZak = new WymiarCzasuHMS(pr.Okres.DataDo.Value).InfraSqlHM;
                            // Each work piece's scheduled hours are its own length, so the pieces
                            // together replace the single scheduled value of the unsplit row.
                            zEwidTemp.GodzPracyHarm = new WymiarCzasuHMS(pr.Okres.WyliczDlugosc()).InfraSqlHM;
                            zEwidTemp.RodzajGodzin = zEwid.RodzajGodzin;
                            zEwidTemp.SystemCzasuPracy = zEwid.SystemCzasuPracy;
                            if (!czyPierszaPraca)
                            {
                                zEwidTemp.Godz2ZmBezNocy = zEwid.Godz2ZmBezNocy;
                                zEwidTemp.Godz3ZmBezNocy = zEwid.Godz3ZmBezNocy;
                                zEwidTemp.GodzDniWolne = zEwid.GodzDniWolne;
                                zEwidTemp.GodzGotowosci = zEwid.GodzGotowosci;
                                zEwidTemp.GodzNocne = zEwid.GodzNocne;
                                zEwidTemp.GodzNom = zEwid.GodzNom;
                                zEwidTemp.GodzPracyNadl = zEwid.GodzPracyNadl;
                                zEwidTemp.GodzSWiN = zEwid.GodzSWiN;
                                czyPierszaPraca = true;
                            }
                            daneWiersza.Add(zEwidTemp);
                            continue;
                        }
                        else
                        {
                            // do WYDRUKU
                            var inside = pr.ObiektAbsencji;

                            // An absence row takes its time from the absence's godzRobocze, not
                            // from the interval's length, and its code goes into KodGodzin.
                            KPCzPEwidWydrukDanePracy zEwidTemp = new KPCzPEwidWydrukDanePracy
                            {
                                DataDD = dataDD,
                                KodGodzin = inside.kodAbsencji,
                                CzasAbsencji = inside.godzRobocze
                            };
                            zEwidTemp.DataRozp = ((DateTime)(inside.dataOd)).Date;
                            zEwidTemp.DataZak = ((DateTime)(inside.dataDo)).Date;
                            // The start and end times are cast straight from the absence, so every
                            // absence reaching this branch must carry godzRozpocz and godzZakoncz.
                            zEwidTemp.GodzRozp = new WymiarCzasuHMS((DateTime)inside.godzRozpocz).InfraSqlHM;
                            zEwidTemp.GodzZak = new WymiarCzasuHMS((DateTime)inside.godzZakoncz).InfraSqlHM;
                            daneWiersza.Add(zEwidTemp);
                            continue;
                        }
                    }
                }

                // The remaining records for the day are printed as they are. The exclusion
                // compares references, so when no basic record exists every record of the day is
                // printed here.
                foreach (var row in dane.Where(x => x.DataDD == dataDD && x != godzinyPodstawoweCzEwid))
                {
                    var zEwidInny = new KPCzPEwidWydrukDanePracy { DataDD = dataDD };
                    PrzepiszDaneDoWydrukuKPCzPEwid(zEwidInny, row, okresn, okres, okresnext, rodzCzDnia, systemCzPra);
                    daneWiersza.Add(zEwidInny);
                }
                // Each day's rows are appended as one block, so the result stays in date order,
                // with the basic or split rows before the day's other records.
                daneDlaWydrukuTab.AddRange(daneWiersza);
            }

            return daneDlaWydrukuTab.ToArray();
        }

        /// <summary>
        /// Metoda wylicza sume danych pracowniczych potrzebnych do wydruku detali ewidencji czasu pracy w rozbiciu na typy dnia pracownika
        /// </summary>
        /// <param name="dane">Dane do wydruku</param>
        /// <returns>Obiekt z sumami danych do wydruku</returns>
        public KPCzPEwidWydrukSumaDanychPrac WyliczSumeDanychPracyWydrukKPCzPEwid(KPCzPEwidWydrukDanePracy[] dane)
        {
            var res = new KPCzPEwidWydrukSumaDanychPrac();
            // Each field is converted from InfraSqlHM to DecimalHM before adding, so the sums are
            // plain decimals; a null field counts as 0.
            foreach (var r in dane)
            {
                res.SumaGodzNom += WymiarCzasuHMS.FromInfraSqlHM(r.GodzNom ?? 0).DecimalHM;
                res.SumaCzasAbs += WymiarCzasuHMS.FromInfraSqlHM(r.CzasAbsencji ?? 0).DecimalHM;
                res.SumaGodzPracHarm += WymiarCzasuHMS.FromInfraSqlHM(r.GodzPracyHarm ?? 0).DecimalHM;
                res.SumaGodzPracNadl += WymiarCzasuHMS.FromInfraSqlHM(r.GodzPracyNadl ?? 0).DecimalHM;
                res.SumaGodz2ZmBezNocy += WymiarCzasuHMS.FromInfraSqlHM(r.Godz2ZmBezNocy ?? 0).DecimalHM;
                res.SumaGodz3ZmBezNocy += WymiarCzasuHMS.FromInfraSqlHM(r.Godz3ZmBezNocy ?? 0).DecimalHM;
                res.SumaGodzNocne += WymiarCzasuHMS.FromInfraSqlHM(r.GodzNocne ?? 0).DecimalHM;
                res.SumaGodzSWiN += WymiarCzasuHMS.FromInfraSqlHM(r.GodzSWiN ?? 0).DecimalHM;
                res.SumaGodzDniWolne += WymiarCzasuHMS.FromInfraSqlHM(r.GodzDniWolne ?? 0).DecimalHM;
                res.SumaGodzGotowosci += WymiarCzasuHMS.FromInfraSqlHM(r.GodzGotowosci ?? 0).DecimalHM;
            }
            // The payroll control sum adds absence, scheduled, overtime, shift, night, SWiN and
            // free-day hours; nominal and standby hours are left out.
            res.SumaKontrolnaGodzinDlaPlac = res.SumaCzasAbs + res.SumaGodzPracHarm + res.SumaGodzPracNadl +
                                             res.SumaGodz2ZmBezNocy + res.SumaGodz3ZmBezNocy + res.SumaGodzNocne +
                                             res.SumaGodzSWiN + res.SumaGodzDniWolne;
            // Nominal hours minus absence and scheduled hours: for example, 168 nominal, 8 absence
            // and 160 scheduled give 0.
            res.SumaKontrolnaCzasuPracy = res.SumaGodzNom - res.SumaCzasAbs - res.SumaGodzPracHarm;
            // The conversion back to InfraSqlHM must come after both control sums, because those
            // are computed from the DecimalHM values.
            res.SumaGodzNom = WymiarCzasuHMS.FromDecimalHM(res.SumaGodzNom).InfraSqlHM;
            res.SumaCzasAbs = WymiarCzasuHMS.FromDecimalHM(res.SumaCzasAbs).InfraSqlHM;
            res.SumaGodzPracHarm = WymiarCzasuHMS.FromDecimalHM(res.SumaGodzPracHarm).InfraSqlHM;
            res.SumaGodzPracNadl = WymiarCzasuHMS.FromDecimalHM(res.SumaGodzPracNadl).InfraSqlHM;
            res.SumaGodz2ZmBezNocy = WymiarCzasuHMS.FromDecimalHM(res.SumaGodz2ZmBezNocy).InfraSqlHM;
            res.SumaGodz3ZmBezNocy = WymiarCzasuHMS.FromDecimalHM(res.SumaGodz3ZmBezNocy).InfraSqlHM;
            res.SumaGodzNocne = WymiarCzasuHMS.FromDecimalHM(res.SumaGodzNocne).InfraSqlHM;
            res.SumaGodzSWiN = WymiarCzasuHMS.FromDecimalHM(res.SumaGodzSWiN).InfraSqlHM;
            res.SumaGodzDniWolne = WymiarCzasuHMS.FromDecimalHM(res.SumaGodzDniWolne).InfraSqlHM;
            res.SumaKontrolnaGodzinDlaPlac = WymiarCzasuHMS.FromDecimalHM(res.SumaKontrolnaGodzinDlaPlac).InfraSqlHM;
            res.SumaKontrolnaCzasuPracy = WymiarCzasuHMS.FromDecimalHM(res.SumaKontrolnaCzasuPracy).InfraSqlHM;
            res.SumaGodzGotowosci = WymiarCzasuHMS.FromDecimalHM(res.SumaGodzGotowosci).InfraSqlHM;
            return res;
        }

        /// <summary>
        /// Metoda wylicza dane nag³owkowe potrzebne do wydruku detali ewidencji czasu pracy
        /// </summary>
        /// <param name="umowaId">Identyfikator umowy</param>
        /// <param name="rokMiesiac">Roki miesi¹c danych</param>
        /// <returns></returns>
        public KPCzPEwidWydrukDaneNaglowkowe DajDaneNaglowkoweKPCzPEwidWydruk(UmowaIdentyfikator umowaId, RokMiesiac rokMiesiac)
        {
            var cntrlKPWspolne = IoC.DajObiekt<ICntrlKPWspolne>();
            var daneHarmonogramy = IoC.DajObiekt<IDaneHarmonogramy>();
            // Only the first returned person entry is used for the employee's names.
            var daneOsobowe = cntrlKPWspolne.DajNazwiskoImionaOsob(XKPConst.SymbolXNagObEw, new[] { umowaId.NrEwid }).XKOP[0];
            // The org unit and the position are taken as of the last day of the month.
            var komorkaOrg = daneHarmonogramy.DajKomorkePracownikaNaDzien(umowaId, rokMiesiac.KoniecMiesiaca);
            var stanowisko = daneHarmonogramy.DajStanowikoPracyPracNaDzien(umowaId, rokMiesiac.KoniecMiesiaca);
            var operatorPotwierdzajacy = daneHarmonogramy.DajOperatoraTworzacegoKPCzPBilans(umowaId, rokMiesiac);
            // The preparing operator is the current login. The approving operator is the creator
            // of the month's KPCzPBilans record, and is printed as an empty string when there is
            // none.
            var operatorSporzadzajacy = upr.Login;

            return new KPCzPEwidWydrukDaneNaglowkowe
            {
                ImiePracownika = daneOsobowe.Imie1,
                NazwiskoPracownika = daneOsobowe.Nazwisko,
                KomorkaOrg = komorkaOrg,
                StanowiskoPracy = stanowisko,
                OperatorSporzadzajacy = upr.DajOpisUzytkownika(operatorSporzadzajacy),
                OperatorZatwierdzajacy = operatorPotwierdzajacy != null ? upr.DajOpisUzytkownika(operatorPotwierdzajacy) : String.Empty
            };
        }
    }
}
