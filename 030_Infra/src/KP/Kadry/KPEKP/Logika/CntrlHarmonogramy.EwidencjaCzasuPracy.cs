/*
 * Builds the monthly time-record table for one contract and checks or writes individual
 * time-record entries against the work schedule and the working calendar. Data is loaded through
 * IDaneHarmonogramy. Day types and absences come from ICntrlAbsencje. Both services are resolved
 * from Testy.IoC on every call, and no state is kept between calls. The hour calculations rely on
 * PrzedzialCzasu intersections: night hours use 8-hour windows that start at the calendar's
 * night-start hour, and Sunday/holiday hours use 06:00–06:00 calendar days. Inserts and updates
 * reject any period that overlaps another entry of the same contract, and updates of normal hours
 * must also match the planned shift.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Infra.KP.Kadry.KPEKP.DostepDoDanych;
using Infra.KP.Kadry.KPEKP.Model;
using Infra.GarmeTor.XKP.StrukturyDanychKP;
using Infra.KP.Dziedzinowa;
using Infra.GarmeTor;
using Infra.GarmeTor.XKPSlowniki;
using Infra.Typy;
using Infra.GarmeTor.XKP;

namespace Infra.KP.Kadry.KPEKP.Logika
{
    public partial class CntrlHarmonogramy : ICntrlHarmonogramy
    {
        /// <summary>
        /// Fills dt with the month's time-record rows for the contract, then enriches each row with
        /// the calendar day type, absence hours and an absence description. Rows are marked
        /// unchanged at the end, so later edits can be told apart from this load.
        /// </summary>
        public void DajDaneEwidencjaCzasuPracy(DSHarmonogramy.KPCzPEwidDataTable dt, UmowaIdentyfikator umowaId, RokMiesiac rokMiesiac)
        {
            IDaneHarmonogramy daneHarm = Testy.IoC.DajObiekt<IDaneHarmonogramy>();
            ICntrlAbsencje cntrlAbs = Testy.IoC.DajObiekt<ICntrlAbsencje>();

            // The table is cleared first, so repeated calls for another contract or month do not
            // mix rows.
            dt.Clear();
            daneHarm.DajDaneEwidencjaCzasuPracy(dt, umowaId, rokMiesiac);

            // The working calendar for the whole month supplies the day type per date. It
            // overrides what the data layer loaded, but only where the calendar has both a date
            // and a day type for that row.
            DSAbsencje.KPKHPDataTable kpKHPTable = cntrlAbs.KPJakiKalPrac(umowaId, true, rokMiesiac.PoczatekMiesiaca,
                rokMiesiac.KoniecMiesiaca);
            foreach (var row in dt)
            {
                // FirstOrDefault takes the first calendar row for the date. A date missing from
                // the calendar leaves the row's loaded day type untouched.
                var rowKpKHP = kpKHPTable.FirstOrDefault(r => !(r.IsKPKalenDatyDataDDNull()) && r.KPKalenDatyDataDD == row.DataDD);
                if (rowKpKHP != null && !rowKpKHP.IsKPKalenDatyRodzajDniaNull())
                {
                    row.KPKalenDatyRodzajDnia = rowKpKHP.KPKalenDatyRodzajDnia;
                }
            }
            DniGodzRobocze dgr;
            // Absences that overlap the month are fetched once, and then any whose code matches a
            // pay component returned by the "D"/"D" lookup is dropped. Those absences never count
            // toward the row sums below.
            KPAbsenc[] daneAbs = cntrlAbs.DajAbsencjeWOkresie(umowaId, rokMiesiac.PoczatekMiesiaca, rokMiesiac.KoniecMiesiaca, true);
            var skladnikiDelegacje = XSlSkPl.DajSkladnikiOTypieLubSySlow("D", "D");
            daneAbs = daneAbs.Where(a => !skladnikiDelegacje.Any(skl => skl.Kod == a.kodAbsencji)).ToArray();
            // Used only as a set of dates that have already received their absence data. The bool
            // value is never read.
            var godzinyAbsencjiWeDniu = new Dictionary<DateTime, bool>();

            //kasowanie godzin dla niedziel, dla harmonogramu pracy zmianowej
            for (int i = dt.Rows.Count - 1; i >= 0; i--)
            {
                var row = dt[i];
                // KPSlKalen.DajObiekt is looked up per row, so rows from different calendars are
                // judged separately. Only rows with a nonzero value are touched.
                if (row.GodzSwiatNiedz != 0 && KPSlKalen.DajObiekt(row.NrKal).systemCzasuPracy == 'Z')
                {
                    row.GodzSwiatNiedz = 0;
                }
            }
            foreach (var row in dt)
            {
                var dataDD = row.DataDD;
                var godzinyAbsencji = WymiarCzasuHMS.Zero;

                // Absence data is written only on the first row of basic-hours type for each date.
                // Later rows of the same date and rows of any other hours type get a zero sum and
                // an empty description, so a day's absence is never counted twice.
                if (row.RodzajGodzin != KPEnumRozszerzenia.DajKod(RodzajGodzinPracyEnum.Podstawowe) || godzinyAbsencjiWeDniu.ContainsKey(dataDD))
                {
                    row.CustSumaGodzAbs = godzinyAbsencji.InfraSqlHM;
                    row.CustDaneAbsWDniu = string.Empty;
                    continue;
                }
                godzinyAbsencjiWeDniu.Add(dataDD, true);

                // Absences match when the row date falls inclusively within dataOd..dataDo.
                var absDnia2 = daneAbs.Where(abs => abs.dataOd <= dataDD && dataDD <= abs.dataDo).ToArray();

                // A whole-day absence wins over hourly ones. Reading .Value requires godzinowa to
                // be set on every absence in range.
                var absDniowa = absDnia2.FirstOrDefault(abs => abs.godzinowa.Value == false);
                if (absDniowa != null)
                {
                    // For a whole-day absence the hours equal the day's working time from the
                    // calendar. If KPKalCzasRob returns false, the sum stays zero and the
                    // description keeps its loaded value.
                    if (cntrlAbs.KPKalCzasRob(dataDD, dataDD, umowaId, out dgr))
                    {
                        godzinyAbsencji = dgr.GodzinyRobocze;
                        row.CustDaneAbsWDniu = absDniowa.kodAbsencji + ": " + godzinyAbsencji.InfraSqlHM.ToString();
                    }
                }
                else
                {
                    // Hourly absences are summed via their DecimalHM values, and the description
                    // lists one "code: hours" line per absence. With no absences at all, the sum
                    // is zero and the joined description is empty.
                    godzinyAbsencji = WymiarCzasuHMS.FromDecimalHM(absDnia2.Sum(abs => WymiarCzasuHMS.FromInfraSqlHM(abs.godzRobocze.Value).DecimalHM));
                    row.CustDaneAbsWDniu = string.Join(System.Environment.NewLine, absDnia2.Select(abs => abs.kodAbsencji + ": " + abs.godzRobocze.Value.ToString()).ToArray());
                }
                row.CustSumaGodzAbs = godzinyAbsencji.InfraSqlHM;
            }
            // AcceptChanges runs after every computed column has been set, so none of these
            // changes shows as a pending modification.
            dt.AcceptChanges();
        }

        public WymiarCzasuHMS? DajOstatniaGodzineZakonczeniaPracyEwidencjaCzasuPracy(UmowaIdentyfikator umowaId, DateTime dataDD)
        {
            IDaneHarmonogramy daneHarm = Testy.IoC.DajObiekt<IDaneHarmonogramy>();

            return daneHarm.DajOstatniaGodzineZakonczeniaPracyEwidencjaCzasuPracy(umowaId, dataDD);
        }

        public string DajNazweKalendarza(short nrKal)
        {
            IDaneHarmonogramy daneHarm = Testy.IoC.DajObiekt<IDaneHarmonogramy>();

            return daneHarm.DajNazweKalendarza(nrKal);
        }

        /// <summary>
        /// Delegates the closed-schedule check for the date range directly to the data layer.
        /// </summary>
        public bool CzyHarmonogramZamknietyWMiesiacu(UmowaIdentyfikator umowaId, DateTime dataOd, DateTime dataDo)
        {
            IDaneHarmonogramy daneHarm = Testy.IoC.DajObiekt<IDaneHarmonogramy>();

            return daneHarm.CzyHarmonogramZamknietyWMiesiacu(umowaId, dataOd, dataDo);
        }

        public bool CzyEwidencjaCzasuPracyOtwartaWMiesiacu(UmowaIdentyfikator umowaId, RokMiesiac rokMiesiac)
        {
            IDaneHarmonogramy daneHarm = Testy.IoC.DajObiekt<IDaneHarmonogramy>();

            // The month counts as open only when its balance is not closed and a time card has
            // already been generated. Either failing condition yields false.
            if (daneHarm.CzyBilansCzasuPracyZamknietyWMiesiacu(umowaId, rokMiesiac) || !daneHarm.CzyKartaCzasuPracyWygenerowanaWMiesiacu(umowaId, rokMiesiac)) { return false; }

            return true;
        }

        public GarmeTor.XKP.StrukturyDanychKP.SymbolOpis[] DajSkladnikiPlac(TypSkladnikaPlacy typSkladnika)
        {
            IDaneHarmonogramy daneHarm = Testy.IoC.DajObiekt<IDaneHarmonogramy>();

            return daneHarm.DajSkladnikiPlac(typSkladnika);
        }

        public int DajNrZmiany(UmowaIdentyfikator umowaId, DateTime dataDD)
        {
            IDaneHarmonogramy daneHarm = Testy.IoC.DajObiekt<IDaneHarmonogramy>();

            int nrZmiany = 1;
            int? nrZmianyZHarm = daneHarm.DajNrZmianyZHarmonogramu(umowaId, dataDD.Date);

            // When the schedule has no shift for the day, shift 1 is assumed.
            if (nrZmianyZHarm.HasValue) { nrZmiany = nrZmianyZHarm.Value; }

            return nrZmiany;
        }

        /// <summary>
        /// Finds which shift of the day's calendar norm contains the given time. Shifts are tried
        /// in order 1, 2, 3, and the first match wins. The result is 0 when no defined shift
        /// contains the time.
        /// </summary>
        public int DajNrZmiany(UmowaIdentyfikator idUmowy, DateTime dataDD, Infra.GarmeTor.XKP.StrukturyDanychKP.WymiarCzasuHMS godzina)
        {
            IDaneHarmonogramy daneHarm = Testy.IoC.DajObiekt<IDaneHarmonogramy>();

            // The calendar is resolved for the date part only, and the norm period is read from
            // that calendar.
            var kalenDaty = Testy.IoC.DajObiekt<ICntrlAbsencje>().KPJakiKalPrac(idUmowy.NrEwid, idUmowy.TypUmowy.DajKod(), idUmowy.NrUmowy, dataDD.Date);

            var kalenN = daneHarm.DajKPKalenNorOkresNaDzien(kalenDaty.Kalendarz, dataDD.Date);

            int nrZmiany = 0;
            // The time is placed on the same date as dataDD. Its next-day copy is also tested
            // below, so times after midnight still match a shift that starts the evening before.
            var godzRobNaDzien = dataDD.Date.Add(godzina.JakoTimeSpan());

            WymiarCzasuHMS czasTrwaniaPracy;
            // Each shift lasts the norm of the weekday, with the same length used for shifts 1–3.
            switch (dataDD.DayOfWeek)
            {
                case DayOfWeek.Monday:
                    czasTrwaniaPracy = WymiarCzasuHMS.FromInfraSqlHM(kalenN.DailyNormMonday);
                    break;
                case DayOfWeek.Tuesday:
                    czasTrwaniaPracy = WymiarCzasuHMS.FromInfraSqlHM(kalenN.DailyNormTuesday);
                    break;
                case DayOfWeek.Wednesday:
                    czasTrwaniaPracy = WymiarCzasuHMS.FromInfraSqlHM(kalenN.DailyNormWednesday);
                    break;
                case DayOfWeek.Thursday:
                    czasTrwaniaPracy = WymiarCzasuHMS.FromInfraSqlHM(kalenN.DailyNormThursday);
                    break;
                case DayOfWeek.Friday:
                    czasTrwaniaPracy = WymiarCzasuHMS.FromInfraSqlHM(kalenN.DailyNormFriday);
                    break;
                case DayOfWeek.Saturday:
                    czasTrwaniaPracy = WymiarCzasuHMS.FromInfraSqlHM(kalenN.DailyNormSaturday);
                    break;
                case DayOfWeek.Sunday:
                    czasTrwaniaPracy = WymiarCzasuHMS.FromInfraSqlHM(kalenN.DailyNormSunday);
                    break;
                default:
                    czasTrwaniaPracy = new WymiarCzasuHMS(0,0,0);
                    break;
            }
            
            // A start equal to DataMinimalna or DataZerowa means the shift is not defined, and it
            // is skipped.
            if (kalenN.gRoz1Zm != XKPConst.DataMinimalna && kalenN.gRoz1Zm != XKPConst.DataZerowa)
            {
                // Dla zmiany 1 godzina rozpoczęcia pracy
                var godzRozpZ1 = dataDD.Date.Add(new WymiarCzasuHMS(kalenN.gRoz1Zm).JakoTimeSpan());
                // One millisecond is subtracted, so a time exactly at the shift end belongs to the
                // next shift instead.
                var godzZakZ1 = godzRozpZ1.Add(czasTrwaniaPracy).AddMilliseconds(-1);

                var okresZ1 = new PrzedzialCzasu(godzRozpZ1, godzZakZ1);

                // Example: shift starts 22:00 with an 8h norm, giving the window
                // 22:00–05:59:59.999 of the next day. Time 02:00 on the same date is outside that
                // window, but its next-day copy is inside, so the result is this shift.
                if (okresZ1.Zawiera(godzRobNaDzien) || okresZ1.Zawiera(godzRobNaDzien.AddDays(1)))
                {
                    nrZmiany = 1;
                }
            }

            // Later shifts are tested only while no earlier shift has matched.
            if (nrZmiany == 0 && kalenN.gRoz2Zm != XKPConst.DataMinimalna && kalenN.gRoz2Zm != XKPConst.DataZerowa)
            {
                // Dla zmiany 2 godzina rozpoczęcia pracy
                var godzRozpZ2 = dataDD.Date.Add(new WymiarCzasuHMS(kalenN.gRoz2Zm).JakoTimeSpan());
                var godzZakZ2 = godzRozpZ2.Add(czasTrwaniaPracy).AddMilliseconds(-1);

                var okresZ2 = new PrzedzialCzasu(godzRozpZ2, godzZakZ2);

                if (okresZ2.Zawiera(godzRobNaDzien) || okresZ2.Zawiera(godzRobNaDzien.AddDays(1)))
                {
                    nrZmiany = 2;
                }
            }

            if (nrZmiany == 0 && kalenN.gRoz3Zm != XKPConst.DataMinimalna && kalenN.gRoz3Zm != XKPConst.DataZerowa)
            {
                // Dla zmiany 3 godzina rozpoczęcia pracy
                var godzRozpZ3 = dataDD.Date.Add(new WymiarCzasuHMS(kalenN.gRoz3Zm).JakoTimeSpan());
                var godzZakZ3 = godzRozpZ3.Add(czasTrwaniaPracy).AddMilliseconds(-1);

                var okresZ3 = new PrzedzialCzasu(godzRozpZ3, godzZakZ3);

                if (okresZ3.Zawiera(godzRobNaDzien) || okresZ3.Zawiera(godzRobNaDzien.AddDays(1)))
                {
                    nrZmiany = 3;
                }
            }

            // 0 tells the caller that no shift matched or that no shift is defined.
            return nrZmiany;
        }

        /// <summary>
        /// The schedule's day type is used when present. Only a null from the schedule falls back
        /// to the working calendar.
        /// </summary>
        public RodzajDnia DajRodzajDniaZHarmLubKal(UmowaIdentyfikator umowaId, DateTime dataDD)
        {
            IDaneHarmonogramy daneHarm = Testy.IoC.DajObiekt<IDaneHarmonogramy>();
            ICntrlAbsencje cntrlAbs = Testy.IoC.DajObiekt<ICntrlAbsencje>();

            string tempRodzDnia = daneHarm.DajRodzajDniaZHarm(umowaId, dataDD);
            if (tempRodzDnia == null) { tempRodzDnia = cntrlAbs.KPJakiKalPrac(umowaId.NrEwid, umowaId.TypUmowy.DajKod(), umowaId.NrUmowy, dataDD).KPKalenDatyRodzajDnia; }
            return RodzajDnia.RodzajDniaSymbol(tempRodzDnia);
        }

        /// <summary>
        /// Ignores the schedule and reads the day type from the working calendar alone.
        /// </summary>
        public RodzajDnia DajRodzajDniaZKalen(UmowaIdentyfikator umowaId, DateTime dataDD)
        {
            ICntrlAbsencje cntrlAbs = Testy.IoC.DajObiekt<ICntrlAbsencje>();

            return RodzajDnia.RodzajDniaSymbol(cntrlAbs.KPJakiKalPrac(umowaId.NrEwid, umowaId.TypUmowy.DajKod(), umowaId.NrUmowy, dataDD).KPKalenDatyRodzajDnia);
        }
        
        public WymiarCzasuHMS WyliczGodzinyNocne(UmowaIdentyfikator umowaId, DateTime data, Infra.GarmeTor.XKP.StrukturyDanychKP.WymiarCzasuHMS godzRozpPracy, Infra.GarmeTor.XKP.StrukturyDanychKP.WymiarCzasuHMS czasPracy)
        {
            // The period starts at data plus the start hour and lasts czasPracy, so it may run
            // past midnight.
            var okresPracy = new PrzedzialCzasu(data.Add(godzRozpPracy), czasPracy);
            return WyliczGodzinyNocne(umowaId, okresPracy);
        }

        /// <summary>
        /// Night hours are measured against the norms of the start day and the day before. A night
        /// that began the previous evening can still overlap a morning shift.
        /// </summary>
        public WymiarCzasuHMS WyliczGodzinyNocne(UmowaIdentyfikator umowaId, PrzedzialCzasu okresPracy)
        {
            IDaneHarmonogramy daneHarm = Testy.IoC.DajObiekt<IDaneHarmonogramy>();
            ICntrlAbsencje cntrlAbs = Testy.IoC.DajObiekt<ICntrlAbsencje>();
            
            // Only the start date selects the calendar and norms, even for periods that cross
            // midnight.
            var dzienPracy = okresPracy.DataOd.Value.Date;
            var kalendarzPraczaNaDzien = cntrlAbs.KPJakiKalPrac(umowaId.NrEwid, umowaId.TypUmowy.DajKod(), umowaId.NrUmowy, dzienPracy);
            
            var normaDnia = daneHarm.DajKPKalenNorOkresNaDzien(kalendarzPraczaNaDzien.Kalendarz, dzienPracy);
            // DataZerowa in grozNoc means no night-start hour is defined, so the calculation stops
            // with an exception rather than guessing.
            if (normaDnia.grozNoc == XKPConst.DataZerowa)
            {
                throw new InvalidOperationException("Dla dnia: " + dzienPracy.ToShortDateString() + " brak zdefiniowanej godziny rozpoczęcia pory nocnej.");
            }
            
            KPKalenNorOkres normaDniaPop;
            var okresNorma = new PrzedzialCzasu(normaDnia.okresNOd, normaDnia.okresNDo);
            // When the same norm period also covers the previous day, it is reused. Otherwise the
            // previous day's norm is fetched and validated the same way.
            if (okresNorma.Zawiera(dzienPracy.AddDays(-1)))
            {
                normaDniaPop = normaDnia;
            }
            else
            {
                normaDniaPop = daneHarm.DajKPKalenNorOkresNaDzien(kalendarzPraczaNaDzien.Kalendarz, dzienPracy.AddDays(-1));
                if (normaDniaPop.grozNoc == XKPConst.DataZerowa)
                {
                    throw new InvalidOperationException("Dla dnia: " + dzienPracy.AddDays(-1).ToShortDateString() + " brak zdefiniowanej godziny rozpoczęcia pory nocnej.");
                }
            }

            return WyliczGodzinyNocne(normaDnia, normaDniaPop, okresPracy);
        }

        /// <summary>
        /// Returns two night windows: the one starting on the day before, then the one starting on
        /// the work day. Example: grozNoc 22:00 on the 10th gives 9th 22:00–10th 06:00 and 10th
        /// 22:00–11th 06:00.
        /// </summary>
        private PrzedzialCzasu[] DajPoryNocneDnia(KPKalenNorOkres normaDnia, KPKalenNorOkres normaDniaPop, DateTime dzienPracy)
        {
            // A night window is a fixed 8 hours long, counted from the night-start hour.
            int godzWPoreNocy = 8;

            var dzienPracyDzien = dzienPracy.Date;
            var poraNocnaKoniec = dzienPracyDzien.Add(new WymiarCzasuHMS(normaDnia.grozNoc));

            var poraNocnaDnia = new PrzedzialCzasu(poraNocnaKoniec, new TimeSpan(godzWPoreNocy, 0, 0));

            PrzedzialCzasu poraNocnaPopDnia;
            if (normaDniaPop != null)
            {
                poraNocnaPopDnia = new PrzedzialCzasu(dzienPracyDzien.AddDays(-1).Add(new WymiarCzasuHMS(normaDniaPop.grozNoc)), new TimeSpan(godzWPoreNocy, 0, 0));
            }
            else
            {
                // Without a previous-day norm, the work day's night-start hour is reused one day
                // earlier.
                poraNocnaPopDnia = new PrzedzialCzasu(poraNocnaKoniec.AddDays(-1), new TimeSpan(godzWPoreNocy, 0, 0));
            }
            return new PrzedzialCzasu[] { poraNocnaPopDnia, poraNocnaDnia };
        }
        /// <summary>
        /// Returns the overlap with the work day's night window if there is one, else the overlap
        /// with the previous day's window, else zero. Example: 10th 20:00–11th 04:00 gives 6h, and
        /// 10th 04:00–12:00 gives 2h. Only one window is measured, so 10th 04:00–23:00 yields 1h.
        /// </summary>
        private WymiarCzasuHMS WyliczGodzinyNocne(KPKalenNorOkres normaDnia, KPKalenNorOkres normaDniaPop, PrzedzialCzasu okresPracy)
        {
            var poryNocne = DajPoryNocneDnia(normaDnia, normaDniaPop, okresPracy.DataOd.Value.Date);
            var poraNocnaPopDnia = poryNocne[0];
            var poraNocnaDnia = poryNocne[1];

            var czasNocDnia = poraNocnaDnia.CzescWspolna(okresPracy);
            var czasNocPopDnia = poraNocnaPopDnia != null ? poraNocnaPopDnia.CzescWspolna(okresPracy) : null;
            
            if (czasNocDnia != null)
            {
                var czasTrwanie = czasNocDnia.WyliczDlugosc();
                return new WymiarCzasuHMS(czasTrwanie);
            }
            else if (czasNocPopDnia != null)
            {
                var czasTrwanie = czasNocPopDnia.WyliczDlugosc();
                return new WymiarCzasuHMS(czasTrwanie);
            }
            else
            {
                return new WymiarCzasuHMS();
            }
        }
        
        /// <summary>
        /// Counts the hours of the period that fall on calendar days typed as Sunday or any holiday
        /// type in calendar nrKal. A null or zero-length period returns zero.
        /// </summary>
        public WymiarCzasuHMS WyliczGodzinySwiatINiedziel(short nrKal, PrzedzialCzasu okresPracy)
        {
            IDaneHarmonogramy daneHarm = Testy.IoC.DajObiekt<IDaneHarmonogramy>();

            decimal wyliczonaDlugosc = 0;

            if (okresPracy != null && okresPracy.WyliczDlugosc() != TimeSpan.Zero)
            {
                // Days run from the day before the start date through the day after the end date.
                // That range covers every 06:00–06:00 frame the period can touch.
                for (DateTime date = okresPracy.DataOd.Value.Date.AddDays(-1); date <= okresPracy.DataDo.Value.Date.AddDays(1); date = date.AddDays(1))
                {
                    // Dobowe ramy kalendarzowe rozpoczynają się o 06:00
                    DateTime okresKalendarzowyOd = date.AddHours(6);
                    DateTime okresKalendarzowyDo = okresKalendarzowyOd.AddDays(1);
                    PrzedzialCzasu przedzialKalendarzowy = new PrzedzialCzasu(okresKalendarzowyOd, okresKalendarzowyDo);

                    // Example: work Sun 04:00–12:00. The Sat frame overlaps 04:00–06:00 and counts
                    // only if Saturday is typed as a holiday. The Sun frame overlaps 06:00–12:00
                    // and adds 6h.
                    var czescWspolna = przedzialKalendarzowy.CzescWspolna(okresPracy);

                    if (czescWspolna != null)
                    {
                        // The day type is looked up for the frame's starting date. A null type
                        // adds nothing.
                        var dataRodzDnia = daneHarm.DajRodzajDniaZKalen(nrKal, date);

                        if (dataRodzDnia != null)
                        {
                            if ((dataRodzDnia == RodzajDnia.Niedziela.Symbol) || (dataRodzDnia == RodzajDnia.Swieto.Symbol)
                            || (dataRodzDnia == RodzajDnia.SwietoBranzowe.Symbol)|| (dataRodzDnia == RodzajDnia.SwietoRuchome.Symbol)
                            || (dataRodzDnia == RodzajDnia.SwietoStale.Symbol))
                            {
                                //Niedziele oraz wszystkie święta naliczamy 100%
                                wyliczonaDlugosc += new WymiarCzasuHMS(czescWspolna.WyliczDlugosc()).DecimalHM;
                            }
                        }
                    }
                }
            }
            // Overlaps are summed as DecimalHM values and converted back once at the end.
            return WymiarCzasuHMS.FromDecimalHM(wyliczonaDlugosc);
        }

        /// <summary>
        /// Inserts a time-record entry for the contract, with the period built from start and end
        /// dates plus their HM times. The overlap check runs before a new lpZapisu is assigned, so
        /// it still excludes whatever lpZapisu the caller passed.
        /// </summary>
        public void DopiszEwidencjeCzasuPracy(KPCzPEwid kpCzPEwid)
        {
            IDaneHarmonogramy daneHarm = Testy.IoC.DajObiekt<IDaneHarmonogramy>();

            var idUmowy = new UmowaIdentyfikator(kpCzPEwid.nrEwid.Value, kpCzPEwid.typUmowy.Value.ToString().DajTypUmowy(), kpCzPEwid.nrUmowy);
            var przedzialDooNowegoObiektu = new PrzedzialCzasu(
                kpCzPEwid.dataRozpPracy.Value.Add(WymiarCzasuHMS.FromInfraSqlHM(kpCzPEwid.godzRozpPracy.Value)),
                kpCzPEwid.dataZakPracy.Value.Add(WymiarCzasuHMS.FromInfraSqlHM(kpCzPEwid.godzZakPracy.Value)));
            
            //jezeli okres na który zaplanowany jest wiersz wchodzi w zakres wiersza (bez niego samego ! bo moze to byc update) z istniejącego objektu KPCzPEwid to nie mozna tego przyporządkować. Można to zrobić tylko do jednego obiektu
            var okresKolizja = DajOkresNakladajasySieEwidencjiCzasuPracy(idUmowy, przedzialDooNowegoObiektu, kpCzPEwid.lpZapisu);

            // Any overlapping entry aborts the insert with ArgumentException. Nothing is written
            // and lpZapisu is unchanged.
            if (okresKolizja != null)
            {
                throw new ArgumentException("Nie można obiektu ewidencji czasu pracy gdyż okres pracy nakłada się z czasem z istniejacego obiektu ewidencji czasu pracy: " + okresKolizja.ToString());
            }

            // The data layer supplies the next record number for the contract, which overwrites
            // the caller's value before insert.
            var lpZapisu = daneHarm.DajKolejnyLPZapisuCzPEwid(idUmowy);
            kpCzPEwid.lpZapisu = lpZapisu;

            daneHarm.DopiszEwidencjeCzasuPracy(kpCzPEwid);
        }

        /// <summary>
        /// Updates an existing entry in place. The entry must carry lpZapisu, because the overlap
        /// check excludes the entry itself by that number.
        /// </summary>
        public void ZmienEwidencjeCzasuPracy(KPCzPEwid kpCzPEwid)
        {
            IDaneHarmonogramy daneHarm = Testy.IoC.DajObiekt<IDaneHarmonogramy>();

            var przedzialDooNowegoObiektu = new PrzedzialCzasu(
                kpCzPEwid.dataRozpPracy.Value.Add(WymiarCzasuHMS.FromInfraSqlHM(kpCzPEwid.godzRozpPracy.Value)),
                kpCzPEwid.dataZakPracy.Value.Add(WymiarCzasuHMS.FromInfraSqlHM(kpCzPEwid.godzZakPracy.Value)));
            
            //Dodatkowa weryfikacja dla pracy wedlug kalendarza
            var idUmowy = new UmowaIdentyfikator(kpCzPEwid.nrEwid.Value, kpCzPEwid.typUmowy.Value.ToString().DajTypUmowy(), kpCzPEwid.nrUmowy);


            var rodzGodzinPracy = kpCzPEwid.rodzajGodzin.Value.ToString().DajRodzajGodzinPracy();
            // The schedule/calendar check applies only to normal working hours. Other hour types
            // skip straight to the overlap check.
            if (rodzGodzinPracy == RodzajGodzinPracyEnum.CzasPracy_CzasNormalny)//Tylko dla godz. normalnych pracy naliczamy
            {
                if (!CzyOkresPracyINrZmianyZgodnyZHarmLubKal(przedzialDooNowegoObiektu, kpCzPEwid.nrZmiany.Value, kpCzPEwid.dataDD.Value, idUmowy))
                {
                    throw new ArgumentException("Nie można zapisać zmiany w obiekcie ewidencji czasu pracy gdyż okres pracy lub nr zmiany nie jest zgodny z harmonogramem lub kalendarzem");
                }                
            }
            
            //jezeli okres na który zaplanowany jest wiersz wchodzi w zakres wiersza (bez niego samego !) z istniejącego objektu KPCzPEwid to nie mozna tego przyporządkować. Można to zrobić tylko do jednego obiektu
            var okresKolizja = DajOkresNakladajasySieEwidencjiCzasuPracy(idUmowy, przedzialDooNowegoObiektu, kpCzPEwid.lpZapisu.Value);

            // The overlap check runs after the schedule check, so a period that fails both reports
            // the schedule mismatch.
            if (okresKolizja != null)
            {
                throw new ArgumentException("Nie można zapisać zmiany w obiekcie ewidencji czasu pracy gdyż okres pracy nakłada się z czasem z istniejacego obiektu ewidencji czasu pracy: " + okresKolizja.ToString());
            }

            daneHarm.ZmienWierszEwidencjiCzasuPracy(kpCzPEwid);
        }
        
        /// <summary>
        /// True only when the shift number equals the planned one and the planned start–end
        /// interval contains the whole work period. A period that starts early or ends late fails
        /// even with the right shift.
        /// </summary>
        public bool CzyOkresPracyINrZmianyZgodnyZHarmLubKal(PrzedzialCzasu okresPracy, char nrZmiany, DateTime data, UmowaIdentyfikator umowaId)
        {
            //Dodatkowa weryfikacja dla pracy wedlug kalendarza
            char nrZmianyZHarmLubKal;
            PrzedzialCzasu godzinyRozpZakZHarmLubKal;

            DajGodzineRozpIZakPracyZHarmLubKal(data, umowaId, out nrZmianyZHarmLubKal, out godzinyRozpZakZHarmLubKal);

            return (nrZmiany == nrZmianyZHarmLubKal && godzinyRozpZakZHarmLubKal.Zawiera(okresPracy));
        }
    }
}
