/*
 * Works out the per-day hour figures for the printed time-record sheet and gathers working-time
 * balance data for printing. The two shift methods take the part of a work period that falls in
 * the second-shift or third-shift window of a day and of the next day, remove night periods, and
 * add up what is left. PrzepiszDaneDoWydrukuKPCzPEwid copies one time-record row into a print row
 * and calls those methods and the free-day method along the way. DajDaneOBilansieCzasuPracyWydruk
 * first runs the work-card closing for every month in the range, then loads the balance rows,
 * keeps only permitted units, adds unexcused absence hours and imports the rows;
 * WyliczDaneOBilansieCzasuPracyWydrukOgolemStat groups such rows by year, month and settlement
 * period and sums each group.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Infra.KP.Kadry.KPEKP.DostepDoDanych;
using Infra.KP.Kadry.KPEKP.Model;
using static Infra.KP.Kadry.KPEKP.Model.DSHarmonogramy;
using Infra.Testy;
using Infra.Typy;
using Infra.GarmeTor.XKP;
using Infra.GarmeTor.XKP.StrukturyDanychKP;
using Infra.GarmeTor.XKP.Wspolne;
using Infra.GarmeTor.XKPSlowniki;
using Infra.KP.Wspolne.Logika;

namespace Infra.KP.Kadry.KPEKP.Logika
{
    /// <summary>
    /// Klasa moduł Kontrola Pracy - Ewidencja Czasu Pracy.
    /// </summary>
    public partial class CntrlHarmonogramy : ICntrlHarmonogramy
    {
        #region Harmonogram

        /// <summary>
        /// Returns the second-shift hours of a work period with night time removed. It throws
        /// ApplicationException when the norm for dataDD is missing or the next day's norm is
        /// missing; on 31 December the message asks for the calendar to be opened for January of
        /// the next year. Example: gRoz2Zm 14:00, daily norm 8h, work 13:00–23:00, night from
        /// 22:00: the window 14:00–22:00 lies fully inside the work period and outside the night,
        /// giving 8h.
        /// </summary>
        public WymiarCzasuHMS WyliczIloscGodzinPracy2ZmMinusNoc(DateTime dataDD, PrzedzialCzasu okresPracy, KPKalenNorOkres normaDataPop, KPKalenNorOkres normaDataDD, KPKalenNorOkres normaDataNast)
        {

            if (normaDataDD == null)
            {
                throw new ApplicationException("Nie istnieje norma dobowa na dzień " + dataDD.ToString());
            }

            // The norm comes back in the InfraSql HM form, so it is converted before it is used as
            // a duration.
            WymiarCzasuHMS gCzasPracyZmWDniuHMS = WymiarCzasuHMS.FromInfraSqlHM(normaDataDD.NormaDobowaData(dataDD));
            if (normaDataNast == null)
            {
                if (dataDD.Month == 12 && dataDD.Day == 31)
                {
                    throw new ApplicationException("Do prawidłowego wyliczenia czasu pracy potrzeba otworzyć kalendarz numer " + normaDataDD.nrKal.ToString() + " na miesiąc styczeń " + (dataDD.Year + 1).ToString() + " roku");

                }
                else
                {
                    throw new ApplicationException("Nie istnieje norma dobowa na dzień " + dataDD.AddDays(1).ToShortDateString() + " w kalendarzu numer " + normaDataDD.nrKal.ToString());
                }
            }

            WymiarCzasuHMS gCzasPracyZmWNastHMS = WymiarCzasuHMS.FromInfraSqlHM(normaDataNast.NormaDobowaData(dataDD.AddDays(1)));

            PrzedzialCzasu[] czasyWydluzeniaPrzedNocaDD = new PrzedzialCzasu[0];
            PrzedzialCzasu[] czasyWydluzeniaPrzedNocaDDPlus1 = new PrzedzialCzasu[0];

            List<PrzedzialCzasu> zbiorCzasowNocnychListaLoc = new List<PrzedzialCzasu>();
            // Night periods for dataDD use the previous day's norm, and those for the next day use
            // dataDD's norm, so windows that run past midnight lose the night hours of both days.
            zbiorCzasowNocnychListaLoc.AddRange(DajPoryNocneDnia(normaDataDD, normaDataPop, dataDD));
            zbiorCzasowNocnychListaLoc.AddRange(DajPoryNocneDnia(normaDataNast, normaDataDD, dataDD.AddDays(1)));
            PrzedzialCzasu[] zbiorCzasowNocnych = zbiorCzasowNocnychListaLoc.ToArray();

            // A start time not later than XKPConst.DataZerowa means the norm has no second-shift
            // start, and that day adds nothing.
            if (normaDataDD.gRoz2Zm > XKPConst.DataZerowa)
            {
                WymiarCzasuHMS gRoz2Zm = new WymiarCzasuHMS(normaDataDD.gRoz2Zm);
                PrzedzialCzasu gCzasWydluzeniaPrzedNocaDD = new PrzedzialCzasu(dataDD.Date.Add(gRoz2Zm), gCzasPracyZmWDniuHMS);
                PrzedzialCzasu gWydluzeniaPrzedNocaDDBezNocy = okresPracy.CzescWspolna(gCzasWydluzeniaPrzedNocaDD);
                // CzescWspolna gives null when the work period does not touch the window, and the
                // empty array is then kept.
                if (gWydluzeniaPrzedNocaDDBezNocy != null)
                    czasyWydluzeniaPrzedNocaDD = gWydluzeniaPrzedNocaDDBezNocy.Roznica(zbiorCzasowNocnych);
            }

            // The same steps for the next day, with its own shift start and daily norm, catch work
            // periods that cross midnight into a shift of the next day.
            if (normaDataNast.gRoz2Zm > XKPConst.DataZerowa)
            {
                WymiarCzasuHMS gRoz2Zm = new WymiarCzasuHMS(normaDataNast.gRoz2Zm);
                PrzedzialCzasu gCzasWydluzeniaPrzedNocaDDPlus1 = new PrzedzialCzasu(dataDD.Date.AddDays(1).Add(gRoz2Zm), gCzasPracyZmWNastHMS);
                PrzedzialCzasu gWydluzeniaPrzedNocaDDPlus1BezNocy = okresPracy.CzescWspolna(gCzasWydluzeniaPrzedNocaDDPlus1);
                if (gWydluzeniaPrzedNocaDDPlus1BezNocy != null)
                    czasyWydluzeniaPrzedNocaDDPlus1 = gWydluzeniaPrzedNocaDDPlus1BezNocy.Roznica(zbiorCzasowNocnych);

            }
            // The length of each remaining piece is turned into DecimalHM and summed, and an empty
            // array gives 0. Both days' sums are added before they are converted back.
            decimal dl1 = czasyWydluzeniaPrzedNocaDD.Length == 0 ? 0 : czasyWydluzeniaPrzedNocaDD.Select(p => new WymiarCzasuHMS(p.WyliczDlugosc()).DecimalHM).Sum();
            decimal dl2 = czasyWydluzeniaPrzedNocaDDPlus1.Length == 0 ? 0 : czasyWydluzeniaPrzedNocaDDPlus1.Select(p => new WymiarCzasuHMS(p.WyliczDlugosc()).DecimalHM).Sum();
            return WymiarCzasuHMS.FromDecimalHM(dl1 + dl2);
        }

        /// <summary>
        /// Same steps as the second-shift method, using gRoz3Zm. Here neither norm is checked for
        /// null, so callers must supply norms for dataDD and for the next day.
        /// </summary>
        public WymiarCzasuHMS WyliczIloscGodzinPracy3ZmMinusNoc(DateTime dataDD, PrzedzialCzasu okresPracy, KPKalenNorOkres normaDataPop, KPKalenNorOkres normaDataDD, KPKalenNorOkres normaDataNast)
        {

            WymiarCzasuHMS gCzasPracyZmWDniuHMS = WymiarCzasuHMS.FromInfraSqlHM(normaDataDD.NormaDobowaData(dataDD));
            WymiarCzasuHMS gCzasPracyZmWNastHMS = WymiarCzasuHMS.FromInfraSqlHM(normaDataNast.NormaDobowaData(dataDD.AddDays(1)));

            PrzedzialCzasu[] czasyWydluzeniaPrzedNocaDD = new PrzedzialCzasu[0];
            PrzedzialCzasu[] czasyWydluzeniaPrzedNocaDDPlus1 = new PrzedzialCzasu[0];

            List<PrzedzialCzasu> zbiorCzasowNocnychListaLoc = new List<PrzedzialCzasu>();
            zbiorCzasowNocnychListaLoc.AddRange(DajPoryNocneDnia(normaDataDD, normaDataPop, dataDD));
            zbiorCzasowNocnychListaLoc.AddRange(DajPoryNocneDnia(normaDataNast, normaDataDD, dataDD.AddDays(1)));
            PrzedzialCzasu[] zbiorCzasowNocnych = zbiorCzasowNocnychListaLoc.ToArray();

            if (normaDataDD.gRoz3Zm > XKPConst.DataZerowa)
            {
                WymiarCzasuHMS gRoz3Zm = new WymiarCzasuHMS(normaDataDD.gRoz3Zm);
                PrzedzialCzasu gCzasWydluzeniaPrzedNocaDD = new PrzedzialCzasu(dataDD.Date.Add(gRoz3Zm), gCzasPracyZmWDniuHMS);
                PrzedzialCzasu gWydluzeniaPrzedNocaDDBezNocy = okresPracy.CzescWspolna(gCzasWydluzeniaPrzedNocaDD);
                if (gWydluzeniaPrzedNocaDDBezNocy != null)
                    czasyWydluzeniaPrzedNocaDD = gWydluzeniaPrzedNocaDDBezNocy.Roznica(zbiorCzasowNocnych);
            }



            if (normaDataNast.gRoz3Zm > XKPConst.DataZerowa)
            {
                WymiarCzasuHMS gRoz3Zm = new WymiarCzasuHMS(normaDataNast.gRoz3Zm);
                PrzedzialCzasu gCzasWydluzeniaPrzedNocaDDPlus1 = new PrzedzialCzasu(dataDD.Date.AddDays(1).Add(gRoz3Zm), gCzasPracyZmWNastHMS);
                PrzedzialCzasu gWydluzeniaPrzedNocaDDPlus1BezNocy = okresPracy.CzescWspolna(gCzasWydluzeniaPrzedNocaDDPlus1);
                if (gWydluzeniaPrzedNocaDDPlus1BezNocy != null)
                    czasyWydluzeniaPrzedNocaDDPlus1 = gWydluzeniaPrzedNocaDDPlus1BezNocy.Roznica(zbiorCzasowNocnych);
            }
            decimal dl1 = czasyWydluzeniaPrzedNocaDD.Length == 0 ? 0 : czasyWydluzeniaPrzedNocaDD.Select(p => new WymiarCzasuHMS(p.WyliczDlugosc()).DecimalHM).Sum();
            decimal dl2 = czasyWydluzeniaPrzedNocaDDPlus1.Length == 0 ? 0 : czasyWydluzeniaPrzedNocaDDPlus1.Select(p => new WymiarCzasuHMS(p.WyliczDlugosc()).DecimalHM).Sum();
            return WymiarCzasuHMS.FromDecimalHM(dl1 + dl2);
        }


        /// <summary>
        /// Fills daneWydruku from czEwid and does nothing if either is null. The dictionaries are
        /// keyed by date and give the day type and the work-system code, and the three norms are
        /// passed on to the shift and free-day calculations.
        /// </summary>
        private void PrzepiszDaneDoWydrukuKPCzPEwid(KPCzPEwidWydrukDanePracy daneWydruku,
            DSHarmonogramy.KPCzPEwidRow czEwid, KPKalenNorOkres normaNaDzienPop, KPKalenNorOkres normaNaDzien, KPKalenNorOkres normaNaDzienNast,
            Dictionary<DateTime, RodzajDnia> rodzajDniaDict, Dictionary<DateTime, char> systemPracyDict)
        {
            if (daneWydruku != null && czEwid != null)
            {
                daneWydruku.DataDD = czEwid.DataDD;
                daneWydruku.RodzajGodzin = czEwid.RodzajGodzin;
                daneWydruku.RodzajDnia = czEwid.RodzajDnia;
                // Non-zero hours go into exactly one column: basic hours go to the schedule
                // column, readiness time to GodzGotowosci, and any other code to overtime.
                if (czEwid.CzasPracy != 0)
                {
                    if (czEwid.RodzajGodzin == RodzajGodzinPracyEnum.Podstawowe.DajKod())
                    {
                        daneWydruku.GodzPracyHarm = czEwid.CzasPracy;
                    }
                    else if (czEwid.RodzajGodzin != RodzajGodzinPracyEnum.CzasGotowosci.DajKod())
                    {
                        daneWydruku.GodzPracyNadl = czEwid.CzasPracy;
                    }
                    else
                    {
                        daneWydruku.GodzGotowosci = czEwid.CzasPracy;
                    }
                }
                // The check reads the print object's own fields, so schedule or overtime values it
                // already held also cause the hour code to be copied.
                if ((daneWydruku.GodzPracyHarm != null || daneWydruku.GodzPracyNadl != null || czEwid.RodzajGodzin == RodzajGodzinPracyEnum.CzasGotowosci.DajKod()))
                {
                    daneWydruku.KodGodzin = czEwid.KodSklGodzin;
                }

                char systemPracy;
                // When the dictionary has no entry for the day, the system code becomes a space,
                // which then does not match 'Z' below.
                if (!systemPracyDict.TryGetValue(czEwid.DataDD, out systemPracy))
                {
                    systemPracy = ' ';
                }
                daneWydruku.SystemCzasuPracy = systemPracy;

                // Zero values become null so the printout shows blanks instead of zeros.
                daneWydruku.GodzRozp = czEwid.GodzRozpPracy != 0 ? (decimal?)czEwid.GodzRozpPracy : null;
                daneWydruku.GodzZak = czEwid.GodzZakPracy != 0 ? (decimal?)czEwid.GodzZakPracy : null;
                daneWydruku.GodzNocne = czEwid.GodzNocne != 0 ? (decimal?)czEwid.GodzNocne : null;
                daneWydruku.GodzSWiN = czEwid.GodzSwiatNiedz != 0 ? (decimal?)czEwid.GodzSwiatNiedz : null;
                daneWydruku.DataRozp = czEwid.DataRozpPracy;
                daneWydruku.DataZak = czEwid.DataZakPracy;

                // Start and end each combine their own date with an hour in InfraSql HM form, so a
                // period can cross midnight.
                PrzedzialCzasu okresPracy = new PrzedzialCzasu(czEwid.DataRozpPracy.Add(WymiarCzasuHMS.FromInfraSqlHM(czEwid.GodzRozpPracy)),
                                                               czEwid.DataZakPracy.Add(WymiarCzasuHMS.FromInfraSqlHM(czEwid.GodzZakPracy)));
                // Shift hours are worked out only for rows flagged for the shift supplement. The
                // second-shift call may throw when a norm is missing, and zero results leave the
                // print fields unset.
                if (czEwid.LiczycDodZmianowy)
                {
                    WymiarCzasuHMS godzPracy2ZmBezNoc = WyliczIloscGodzinPracy2ZmMinusNoc(czEwid.DataDD, okresPracy, normaNaDzienPop, normaNaDzien, normaNaDzienNast);
                    WymiarCzasuHMS godzPracy3ZmBezNoc = WyliczIloscGodzinPracy3ZmMinusNoc(czEwid.DataDD, okresPracy, normaNaDzienPop, normaNaDzien, normaNaDzienNast);

                    if (godzPracy2ZmBezNoc != WymiarCzasuHMS.Zero)
                        daneWydruku.Godz2ZmBezNocy = godzPracy2ZmBezNoc.InfraSqlHM;
                    if (godzPracy3ZmBezNoc != WymiarCzasuHMS.Zero)
                        daneWydruku.Godz3ZmBezNocy = godzPracy3ZmBezNoc.InfraSqlHM;
                }

                WymiarCzasuHMS godzWDniuWolnym = WymiarCzasuHMS.Zero;

                // For work system 'Z', no free-day hours are counted at all.
                if (systemPracy != 'Z')
                {
                    RodzajDnia rodzajDnia;
                    // The day itself counts as free when its symbol starts with "W". The next day
                    // counts when its symbol starts with "S" or equals the Wolny symbol, and it is
                    // measured with the next day's norm. Both amounts add up.
                    if (rodzajDniaDict.TryGetValue(czEwid.DataDD, out rodzajDnia) && rodzajDnia.Symbol.StartsWith("W"))
                    {
                        godzWDniuWolnym += WyliczIloscGodzinPracyWDniuWolnym(czEwid.DataDD, okresPracy, normaNaDzien);
                    }
                    if (rodzajDniaDict.TryGetValue(czEwid.DataDD.AddDays(1), out rodzajDnia))
                    {
                        if (rodzajDnia.Symbol.StartsWith("S") || rodzajDnia.Symbol == RodzajDnia.Wolny.Symbol)
                        {
                            godzWDniuWolnym += WyliczIloscGodzinPracyWDniuWolnym(czEwid.DataDD.AddDays(1), okresPracy, normaNaDzienNast);
                        }
                    }
                }
                if (godzWDniuWolnym != WymiarCzasuHMS.Zero) { daneWydruku.GodzDniWolne = godzWDniuWolnym.InfraSqlHM; }

            }
        }

        /// <summary>
        /// Oblicza ilość godzin pracy w dniach wolnych
        /// </summary>
        /// <param name="dataDD">Dzień, którego czasy są liczone</param>
        /// <param name="okresPracy">Okres pracy</param>
        /// <param name="normaDataDD">Norma okresu pracy</param>
        public WymiarCzasuHMS WyliczIloscGodzinPracyWDniuWolnym(DateTime dataDD, PrzedzialCzasu okresPracy, KPKalenNorOkres normaDataDD)
        {
            // The window is 24 hours starting at dataDD plus the first-shift start, and the result
            // is the length of its overlap with the work period, or zero. Example: gRoz1Zm 06:00,
            // work 20:00–04:00 next day: the window runs 06:00 to 06:00, so the result is 8h.
            // dataDD is used as given, without .Date.
            DateTime czasRozpOkresObliczen = dataDD.Add(new WymiarCzasuHMS(normaDataDD.gRoz1Zm));
            var czasZakOkresObliczen = czasRozpOkresObliczen.AddDays(1);

            PrzedzialCzasu okresObliczen = new PrzedzialCzasu(czasRozpOkresObliczen, czasZakOkresObliczen);

            WymiarCzasuHMS godzWczasieDDWDniuWolnym = WymiarCzasuHMS.Zero;

            PrzedzialCzasu czesciWspolne = okresPracy.CzescWspolna(okresObliczen);

            if (czesciWspolne != null)
            {
                godzWczasieDDWDniuWolnym = new WymiarCzasuHMS(czesciWspolne.WyliczDlugosc());
            }
            return godzWczasieDDWDniuWolnym;
        }

        /// <summary>
        /// Pozwala pobrać dane do bilansu czasu pracy w celu wydruku
        /// </summary>
        public void DajDaneOBilansieCzasuPracyWydruk(KPCzPBilansDataTable dt, PrzedzialCzasu okresCzasu, TypUmowyOPraceEnum grupaUmow)
        {
            // These services are resolved from IoC, so the closing calls go through the resolved
            // ICntrlHarmonogramy instance rather than through this.
            ICntrlHarmonogramy cntrl = IoC.DajObiekt<ICntrlHarmonogramy>();
            IDaneHarmonogramy dane = IoC.DajObiekt<IDaneHarmonogramy>();
            IDaneAbsencje absencjeDane = IoC.DajObiekt<IDaneAbsencje>();
            RokMiesiac rokMiesiacPocz = new RokMiesiac(okresCzasu.DataOd.Value);
            RokMiesiac rokMiesiacKon = new RokMiesiac(okresCzasu.DataDo.Value);


            DSHarmonogramy dsHarmonogramy1 = new DSHarmonogramy();

            // The loop starts at the beginning of the first month and runs while it is before the
            // end of the last month. So every month touched by the range is processed, even when
            // the range starts or ends mid-month.
            for (DateTime i = rokMiesiacPocz.PoczatekMiesiaca; i < rokMiesiacKon.KoniecMiesiaca; i = i.AddMonths(1))
            {
                RokMiesiac okres = new RokMiesiac(i);
                foreach (var umowaOpenKP in dane.DajUmowyZOtwartaKartaPracy(okres, grupaUmow))
                {
                    // The table is cleared for each contract, so the closing algorithm works on
                    // that contract's data for that month only.
                    dsHarmonogramy1.KPCzEwidZamknij.Clear();
                    cntrl.DajOsobeDoZamknieciaKartyPracy(dsHarmonogramy1.KPCzEwidZamknij, umowaOpenKP, okres);
                    cntrl.KPEKP_CZEWID_Zamknij_ALG(dsHarmonogramy1.KPCzEwidZamknij, okres, true, null);
                }
            }

            var cntrlKPWspolne = IoC.DajObiekt<ICntrlKPWspolne>();
            // The unit list is copied into a List before being passed to UsunKomorkiBezUprawnien
            // with the range start date. The remaining units are keyed by symbol, and ToDictionary
            // throws on a duplicate symbol.
            var listaKomorekPrac = new List<SymbolOpis>(cntrlKPWspolne.DajKomorkiOrganizacyjneSkrot());
            cntrlKPWspolne.UsunKomorkiBezUprawnien(okresCzasu.DataOd.Value, listaKomorekPrac);
            var slownikKomorek = listaKomorekPrac.ToDictionary(k => k.Symbol);


            // The balance table is cleared before loading so rows from an earlier use of the
            // dataset are not mixed in.
            dsHarmonogramy1.KPCzPBilans.Clear();
            dane.DajDaneBilansuCzasuPracyZOkresu(dsHarmonogramy1.KPCzPBilans, okresCzasu, grupaUmow);

            foreach (KPCzPBilansRow wiersz in dsHarmonogramy1.KPCzPBilans)
            {
                // Rows with no unit, or with a unit not left in the dictionary, are not copied to
                // dt.
                if (!wiersz.IsKPKHPKomorkaNull() && slownikKomorek.ContainsKey(wiersz.KPKHPKomorka))
                {
                    PrzedzialCzasu okresAbs = new PrzedzialCzasu(wiersz.OkresPracyOd, wiersz.OkresPracyDo);
                    var umowaId = new UmowaIdentyfikator(wiersz.NrEwid, wiersz.TypUmowy.DajTypUmowy(), wiersz.NrUmowy);
                    // Unexcused absences are searched over the row's own work period. Each
                    // absence's working hours are turned from InfraSql HM into DecimalHM and
                    // summed, and a null godzRobocze throws.
                    decimal godzinyAbsencjiNieuspr = absencjeDane
                     .DajAbsencjeWOkresieOTypie(umowaId, okresAbs, TypySkladnikowPlac.SlownikA.GodzinyNieuspr.MaskaTypu)
                     .Sum(abs => WymiarCzasuHMS.FromInfraSqlHM(abs.godzRobocze.Value).DecimalHM);

                    // The sum is stored back in InfraSql HM form in the custom column before the
                    // row is copied, so dt receives it.
                    wiersz.CustGodzAbsNieuspr = WymiarCzasuHMS.FromDecimalHM(godzinyAbsencjiNieuspr).InfraSqlHM;
                    dt.ImportRow(wiersz);
                }
            }
            // Accepting changes on dt marks the imported rows as unchanged.
            dt.AcceptChanges();
        }

        /// <summary>
        /// Zwraca dane do wydruku bilansu czasu pracy zsumowane według okresów rozliczeniowych
        /// </summary>
        public BilCzPWydrukDane[] WyliczDaneOBilansieCzasuPracyWydrukOgolemStat(ParametryWydrukuBilansu parametry, KPCzPBilansDataTable dane)
        {
            List<BilCzPWydrukDane> biezWyd = new List<BilCzPWydrukDane>();

            // Rows are always limited to the requested calendar. Status and unit filters are added
            // only when a specific status or unit is requested.
            var dbIter = dane.Cast<KPCzPBilansRow>().Where(row => row.NrKal == parametry.NrKal);

            if (parametry.StatusOsob != StatusUmowyEnum.wszyscy)
            {
                dbIter = dbIter.Where(d => d.KPKUPiCStatusZatrudn == parametry.StatusOsob.DajKod());
            }

            if (parametry.Komorka != null)
            {
                dbIter = dbIter.Where(d => d.KPKHPKomorka == parametry.Komorka.Symbol);
            }

            // One print entry is made per year, month and settlement period, and groups appear in
            // the order their first rows appear in the data.
            var grupyPoRokuMiesiacuiOkresRozl = dbIter.GroupBy(d => new { d.Rok, d.Miesiac, d.OkresR });
            foreach (var grupaOkresuRozliczeniowego in grupyPoRokuMiesiacuiOkresRozl)
            {
                BilCzPWydrukDane wpisDoWydruku = new BilCzPWydrukDane();
                wpisDoWydruku.RokMiesiac = new RokMiesiac() { Rok = grupaOkresuRozliczeniowego.Key.Rok, Miesiac = grupaOkresuRozliczeniowego.Key.Miesiac };
                wpisDoWydruku.OkresR = grupaOkresuRozliczeniowego.Key.OkresR;

                foreach (KPCzPBilansRow bilans in grupaOkresuRozliczeniowego)
                {
                    // Each row of the group is added into the same entry, so the entry holds the
                    // totals for that settlement period.
                    SumujDaneBilCzPWydruk(wpisDoWydruku, bilans);
                }

                biezWyd.Add(wpisDoWydruku);
            }


            return biezWyd.ToArray();
        }

        #endregion


    }
}
