/*
 * Closes a monthly working-time card and derives the figures it needs. KPEKP_CZEWID_Zamknij_ALG
 * walks the selected contract rows and, for each settlement period (okres R) overlapping the
 * month, regenerates the time register for the clipped date range. It then sums worked, overtime,
 * night and absence hours from the register, appends a balance row and calls
 * KPEKP_KPRACY_Wylicz_BZOR to fill that row's BZOR columns. DajDaneOkresuR builds a period's hour
 * norm from full weeks, trailing weekdays and holidays. DajGodzineRozpIZakPracyZHarmLubKal turns a
 * day's schedule entry, or failing that the calendar's first shift, into a start and end time.
 * Data access goes through IDaneHarmonogramy, resolved from IoC on every call, and the closing
 * loop runs inside one transaction.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using Infra.Bezpieczenstwo;
using Infra.ControlFrame.Wspolne;
using Infra.KP.Dziedzinowa;
using Infra.KP.Kadry.KPEKP.DostepDoDanych;
using Infra.KP.Kadry.KPEKP.Model;
using Infra.KP.Wspolne.Logika;
using Infra.Konwersje;
using Infra.Obliczenia;
using Infra.Raporty;
using Infra.Standardy;
using Infra.Testy;
using Infra.Typy;
using Infra.GarmeTor.Wspolne;
using Infra.GarmeTor.XKP;
using Infra.GarmeTor.XKP.StrukturyDanychKP;
using Infra.GarmeTor.XKP.Wspolne.Model;
using Infra.GarmeTor.XKPSlowniki;
using Infra.Zasoby;

namespace Infra.KP.Kadry.KPEKP.Logika
{
    public partial class CntrlHarmonogramy : ICntrlHarmonogramy
    {
        /// <summary>
        /// Thin pass-through to the data layer; reads the register entry numbered lpZapisu for the
        /// contract.
        /// </summary>
        public KPCzPEwid DajWierszKPCzPEwid(UmowaIdentyfikator umowaId, int lpZapisu)
        {
            return IoC.DajObiekt<IDaneHarmonogramy>().DajWierszKPCzPEwid(umowaId, lpZapisu);
        }

        public void UsunEwidencjeCzasuPracy(UmowaIdentyfikator umowaId, int lpZapisu)
        {
            IoC.DajObiekt<IDaneHarmonogramy>().UsunEwidencjeCzasuPracy(umowaId, lpZapisu);
        }

        /// <summary>
        /// Passes the optional entry number to skip straight through to the data layer together
        /// with the contract and the work period.
        /// </summary>
        public PrzedzialCzasu DajOkresNakladajasySieEwidencjiCzasuPracy(UmowaIdentyfikator umowaId,
            PrzedzialCzasu okresPracy, int? lpZapisuDoPominiecia)
        {
            return IoC.DajObiekt<IDaneHarmonogramy>().DajOkresNakladajasySieEwidencjiCzasuPracy(umowaId, okresPracy, lpZapisuDoPominiecia);
        }

        /// <summary>
        /// Gathers the inputs for the full overload below. It gets the single day's working hours
        /// from the calendar, finds the calendar assigned to the contract on that date, and loads
        /// that calendar's norm row for the date before delegating.
        /// </summary>
        public void DajGodzineRozpIZakPracyZHarmLubKal(DateTime data, UmowaIdentyfikator umowaId,
            out char nrZmiany, out PrzedzialCzasu czasPracy)
        {
            var daneHarmonogramy = IoC.DajObiekt<IDaneHarmonogramy>();
            ICntrlAbsencje cntrlAbsencje = IoC.DajObiekt<ICntrlAbsencje>();

            DniGodzRobocze dniGodzRobocze;
            // KPKalCzasRob returning false means neither a schedule nor a calendar gives hours for
            // this day, so no time can be derived and the method throws instead of returning
            // outputs.
            if (!cntrlAbsencje.KPKalCzasRob(data, data, umowaId, out dniGodzRobocze))
            {
                throw new InvalidOperationException("Nie można wyliczyć godziny rozpoczęcia i zakończenia pracy na dzień, gdyż brak harmonogramu lub kalendarza dla umowy na dany dzień.");
            }

            DSAbsencje.KPKHPRow kal = cntrlAbsencje.KPJakiKalPrac(umowaId.NrEwid, umowaId.TypUmowy.DajKod(), umowaId.NrUmowy, data);
            KPKalenNorOkres kalendarzNorma = daneHarmonogramy.DajKPKalenNorOkresNaDzien(kal.Kalendarz, data);
            DajGodzineRozpIZakPracyZHarmLubKal(data, umowaId, dniGodzRobocze, kalendarzNorma, out nrZmiany, out czasPracy);
        }

        /// <summary>
        /// The schedule entry for the day takes priority; only without it is the calendar's first
        /// shift used. In both cases the end is start plus the day's working hours plus the break,
        /// summed as DecimalHM values and then shifted into a 0 to 24 range with the end date moved
        /// to match.
        /// </summary>
        public void DajGodzineRozpIZakPracyZHarmLubKal(DateTime data, UmowaIdentyfikator umowaId, DniGodzRobocze dniGodzRobocze, KPKalenNorOkres kalendarzNorma, out char nrZmiany, out PrzedzialCzasu czasPracy)
        {
            var daneHarmonogramy = IoC.DajObiekt<IDaneHarmonogramy>();

            var harmZm = daneHarmonogramy.DajHarmonogramDlaDnia(umowaId, data);
            DateTime dataKoniec;
            WymiarCzasuHMS godzRozpPracy;
            WymiarCzasuHMS godzZakPracy;

            // W harmodnogramie pracownika jest dzianym na dany dzień.
            if (harmZm != null)
            {
                // Shift number, start time and break all come from the planned fields of the
                // schedule row.
                nrZmiany = harmZm.planNrZmiany.Value;
                godzRozpPracy = new WymiarCzasuHMS(harmZm.planRozpPracy.Value);
                WymiarCzasuHMS godzinaPrzerwy =
                    WymiarCzasuHMS.FromInfraSqlHM(harmZm.planGodzPrzerwy.Value);
                
                // Uwzględnianie godziny przerwy
                godzZakPracy =
                    WymiarCzasuHMS.FromDecimalHM(godzRozpPracy.DecimalHM + dniGodzRobocze.GodzinyRobocze.DecimalHM + godzinaPrzerwy.DecimalHM);
            }
                // Nie ma harmonogramu na dany dzień.
            else
            {
                // Nie ma kalendarza na dany dzień dla umowy -> BŁĄD
                if (kalendarzNorma.gRoz1Zm == XKPConst.DataZerowa)
                {
                    // Without a schedule entry the calendar's first-shift start is the only
                    // source. A value equal to XKPConst.DataZerowa means it is not set, so the
                    // method throws.
                    throw new InvalidOperationException("Dla dnia: "+data.ToShortDateString()+" brak zdefiniowanej godziny rozpoczęcia pierwszej zmiany w kalendarzu oraz brak harmonogramu na ten dzień.");
                }

                // The calendar only supplies a first-shift start, so the shift number is fixed to
                // '1' in this branch.
                nrZmiany = '1';
                godzRozpPracy = new WymiarCzasuHMS(kalendarzNorma.gRoz1Zm);
                WymiarCzasuHMS godzinaPrzerwy =
                    WymiarCzasuHMS.FromInfraSqlHM(kalendarzNorma.ilGodzPrzerw);
                
                godzZakPracy =
                    WymiarCzasuHMS.FromDecimalHM(godzRozpPracy.DecimalHM + dniGodzRobocze.GodzinyRobocze.DecimalHM + godzinaPrzerwy.DecimalHM);
            }

            // Ustalenie daty zakończenia pracy
            if (godzZakPracy.DecimalHM >= 24)
            {
                // Example: start 22, 8 working hours, no break gives 30, which is at least 24, so
                // the end becomes 6 on the next day.
                dataKoniec = data.AddDays(1);
                godzZakPracy = WymiarCzasuHMS.FromDecimalHM(godzZakPracy.DecimalHM - 24);
            }
            else if (godzZakPracy.DecimalHM < 0)
            {
                // A negative sum moves the end to the previous day and adds 24 to bring the hour
                // back into range.
                dataKoniec = data.AddDays(-1);
                godzZakPracy = WymiarCzasuHMS.FromDecimalHM(godzZakPracy.DecimalHM + 24);
            }
            else
            {
                dataKoniec = data;
            }


            godzRozpPracy.NormalizujCzas();
            godzZakPracy.NormalizujCzas();

            // The start is always placed on the requested date and the end on dataKoniec, so a
            // night shift yields an interval that crosses midnight.
            czasPracy = new
                PrzedzialCzasu(data.Date.Add((TimeSpan)godzRozpPracy), dataKoniec.Date.Add((TimeSpan)godzZakPracy));
        }


        /// <summary>
        /// Fills godzBZOR and godzBZORNT of an already written balance row for one period. In the
        /// closing loop that row is appended by DopiszBilansCzasuPracy just before this method
        /// runs.
        /// </summary>
        public void KPEKP_KPRACY_Wylicz_BZOR(UmowaIdentyfikator umowaId, TypUmowyOPraceEnum podstDodat, short nrKal, short okresR,
            PrzedzialCzasu przedzialOkresR)
        {
            var dane = IoC.DajObiekt<IDaneHarmonogramy>();
            // The balance row is located by the year and month of the period's end date, not by
            // the month being closed.
            var rokMiesiac = new RokMiesiac { Rok = (short)przedzialOkresR.DataDo.Value.Year, Miesiac = (short)przedzialOkresR.DataDo.Value.Month };

            var daneOkresuR = DajDaneOkresuR(przedzialOkresR);

            WymiarCzasuHMS wymiarNormyRobRaw;
            WymiarCzasuHMS wymiarNormyRobNT;
            WymiarCzasuHMS wymiarPrzysl;


            // Only the year is passed here, together with the period number and calendar, so the
            // sums cover the whole period's balance rows.
            dane.DajSumeGodzinPracyOkresBilansCzP(umowaId, (short)rokMiesiac.Rok, podstDodat, okresR, nrKal,
                out wymiarNormyRobRaw, out wymiarNormyRobNT, out wymiarPrzysl);

            // Equals max(0, raw − WymiarReszty − WymiarOkresR). Example: norm 160, remainder 8,
            // raw 180 gives 180 − 8 − 160 = 12. With raw 150 the result is negative and clamps to
            // 0.
            WymiarCzasuHMS niedobor = WymiarCzasuHMS.FromDecimalHM(
                Math.Max(0, -(daneOkresuR.WymiarOkresR -
                              (wymiarNormyRobRaw - daneOkresuR.WymiarReszty)
                              ).DecimalHM)
                );

            //Norma godzin pracy jest przypisana do okresu rozliczeniowego dla którego jest wyliczana.
            WymiarCzasuHMS nadgodziny = WymiarCzasuHMS.FromDecimalHM(wymiarNormyRobRaw.DecimalHM - wymiarNormyRobNT.DecimalHM);
            
            // godzBZOR receives raw minus NT, godzBZORNT the clamped value, and the row is then
            // written back.
            KPCzPBilans bilans = dane.DajWierszKPCzPBilans(umowaId, rokMiesiac, podstDodat, okresR, nrKal);
            bilans.godzBZOR = nadgodziny.InfraSqlHM;
            bilans.godzBZORNT = niedobor.InfraSqlHM;
            dane.ZmienWierszKPCzPBilans(bilans);
        }

        /// <summary>
        /// Looks up the period's date range for the year and calendar, delegates to the range
        /// overload, then sets OkresR, which that overload always leaves at 0.
        /// </summary>
        public DaneOkresuR DajDaneOkresuR(int okresR, int nrKal, int rok)
        {
            PrzedzialCzasu przedzialOkresR = IoC.DajObiekt<IDaneHarmonogramy>().DajPoczatekIKoniecOkresuR(rok, nrKal, okresR);

            DaneOkresuR daneOkresuR = DajDaneOkresuR(przedzialOkresR);
            daneOkresuR.OkresR = okresR;

            return daneOkresuR;
        }

        /// <summary>
        /// The norm is 40 hours per full week plus 8 per weekday in the trailing partial week, less
        /// 8 per lowering holiday when that method is configured. IleDniOkresR is the whole-day
        /// length plus one. Example: 31 days give 4 full weeks (160 h) and 3 leftover days. If two
        /// of those are weekdays, WymiarReszty is 16.
        /// </summary>
        public DaneOkresuR DajDaneOkresuR(PrzedzialCzasu przedzialOkresR)
        {
            DaneOkresuR daneOkresuR = new DaneOkresuR
                {
                    OkresR = 0,
                    Rok = przedzialOkresR.DataOd.Value.Year,
                    OkresCzasu = przedzialOkresR,
                    IleDniOkresR = (int)przedzialOkresR.WyliczDlugosc().TotalDays + 1
                };
            // Integer division drops the partial week; its days are counted separately in the loop
            // below.
            daneOkresuR.IleTygodniOkresR = daneOkresuR.IleDniOkresR / 7;

            decimal wymiarOkresR = daneOkresuR.IleTygodniOkresR * 40m;
            decimal wymiarReszty = 0;

            // Muszę wyliczyć wymiar reszty i skorygować normę z tytułu święt
            for (
                    DateTime tmpDate = przedzialOkresR.DataOd.Value.AddDays(daneOkresuR.IleTygodniOkresR * 7);
                    tmpDate <= przedzialOkresR.DataDo.Value;
                    tmpDate = tmpDate.AddDays(1)
                )
            {
                var dayOfWeek = tmpDate.DayOfWeek;

                if ((dayOfWeek != DayOfWeek.Saturday) && (dayOfWeek != DayOfWeek.Sunday))
                {
                    // Only Monday to Friday in the leftover days add 8 hours. Holidays falling
                    // there are not excluded by this loop.
                    wymiarReszty += 8;
                }
            }

            // Korekta normy na podstawie dni obniżających
            if (ParametryKP.GFMetodaNT == WyliczanieNormyTygodniowejEnum.FunkcjaMatematyczna)
            {
                // Holidays are counted over the whole range but reduce only WymiarOkresR, never
                // WymiarReszty. With any other GFMetodaNT setting no reduction is made.
                int ileDniObnizajacych = IoC.DajObiekt<IDaneHarmonogramy>().DajLiczbeSwiatObnizajacychWymiar(
                    przedzialOkresR.DataOd.Value,
                    przedzialOkresR.DataDo.Value);

                wymiarOkresR -= ileDniObnizajacych * 8m;
            }

            daneOkresuR.WymiarOkresR = WymiarCzasuHMS.FromDecimalHM(wymiarOkresR);
            daneOkresuR.WymiarReszty = WymiarCzasuHMS.FromDecimalHM(wymiarReszty);

            return daneOkresuR;
        }

        /// <summary>
        /// Zamyka kartę łącznie z wyliczeniem I, nD, BZ
        /// </summary>
        /// <param name="dt">Tabela z wierszami do przetworzenia. Zafiltrowana wg operatora.</param>
        /// <param name="rokMiesiac"></param>
        /// <param name="symulacja"></param>
        public void KPEKP_CZEWID_Zamknij_ALG(DSHarmonogramy.KPCzEwidZamknijDataTable dt, RokMiesiac rokMiesiac, bool symulacja, IRaportPostepu reporter)
        {
            // Collaborators are resolved once here and reused for every row and period in the
            // loop.
            var dane = IoC.DajObiekt<IDaneHarmonogramy>();
            var cntrlAbsencje = IoC.DajObiekt<ICntrlAbsencje>();
            var cntrlHarmonogramy = IoC.DajObiekt<ICntrlHarmonogramy>();
            var cntrlKpWspolne = IoC.DajObiekt<ICntrlKPWspolne>();
            // Caches the name row per NrEwid so each person is looked up once. It is filled only
            // when a reporter is supplied.
            Dictionary<int, DSXKOPNazwiskoImiona.XKOPRow> nazwiskoImiona = new Dictionary<int, DSXKOPNazwiskoImiona.XKOPRow>();
            
            Pomocnicze.RaportPoczatekPracy(reporter, dt.Count);

            // Sorting keeps all rows of one contract adjacent, which the change check on
            // obiectName relies on to delete unclosed balance rows once per contract.
            var dtSorted = dt.Cast<DSHarmonogramy.KPCzEwidZamknijRow>().OrderBy(umowaRow => umowaRow.NrEwid)
                .ThenBy(umowaRow => umowaRow.TypUmowy).ThenBy(umowaRow => umowaRow.DataUmowyOd);

            // Jak nie ma transakcji to zaczynam, w przeciwnym przypadku nie.
            // W tym metodzie będzie anulowanie tylko tej operacji bez całej transakcji.
            var transakcja = dane.OtworzTransakcje();

            // Becomes true only after every row has been processed. A cancellation or any
            // exception leaves it false when the transaction is closed.
            bool czatyWplynoly = false;
            try
            {
                // Holds the key (NrEwid, TypUmowy, DataUmowyOd) of the last contract handled.
                // Starting with nulls, it never matches the first row.
                object[] obiectName = new object[3] { null, null, null };
                // Wyliczam godziny pracy do każdego okresu R
                foreach (var umowaRow in dtSorted)
                {
                    // Sprawdzamy czy można raportować postępy i nam zależy
                    if (reporter != null)
                    {
                        if (!nazwiskoImiona.ContainsKey(umowaRow.NrEwid))
                        {
                            var xkop = cntrlKpWspolne.DajNazwiskoImionaOsob(XKPConst.SymbolXNagObEw, new[] { umowaRow.NrEwid });
                            // The lookup is made for a single NrEwid and only its first result row
                            // is kept.
                            nazwiskoImiona.Add(umowaRow.NrEwid, xkop.XKOP[0]);
                        }
                        var daneOsoby = nazwiskoImiona[umowaRow.NrEwid];
                        Pomocnicze.RaportujWiadomosc(reporter, String.Format("Obliczam: {0} {1}", daneOsoby.Nazwisko, daneOsoby.Imie1).TrimEnd());
                    }

                    var umowaId = new UmowaIdentyfikator(umowaRow.NrEwid, umowaRow.TypUmowy.DajTypUmowy(), umowaRow.NrUmowy);
                    // Usuwamy niezamknięte wiersze KPCzBilans

                    object[] obiectValues = new object[3] { umowaRow.NrEwid, umowaRow.TypUmowy, umowaRow.DataUmowyOd };

                    // SequenceEqual compares the boxed values element by element with Equals, so
                    // equal numbers and dates match. Deletion happens only when the key changes,
                    // using the PodstDodat of the first row of that key.
                    if (!obiectName.SequenceEqual(obiectValues))
                    {
                        obiectName = obiectValues;
                        dane.UsunWierszeKPCzPBilansNiezamkniete(umowaId, rokMiesiac, umowaRow.PodstDodat.DajTypUmowyOPrace());
                    }

                    // The periods containing the first and last day of the month bound the loop,
                    // so every period overlapping the month is processed.
                    short okresRStart = dane.DajOkresRDlaDaty(rokMiesiac.PoczatekMiesiaca, umowaRow.NrKal);
                    short okresREnd = dane.DajOkresRDlaDaty(rokMiesiac.KoniecMiesiaca, umowaRow.NrKal);


                    // Sprawdzamy czy PP w danym miesiący wykroczył poza zakres bilansu okresowego.
                    // Jeżeli tak to ustalamy takie daty rozpoczęcia i zakończenia okresu rozliczeniowego
                    // jaki jest zdefiniowany w okresie rozlicz. umowy. Dodatkowo w danym miesiącu nie można
                    // rozliczać umowy bo została całkowicie rozliczona
                    for (short okresR = okresRStart; okresR <= okresREnd; okresR++)
                    {
                        PrzedzialCzasu przedzialOkresR = dane.DajPoczatekIKoniecOkresuR(rokMiesiac.Rok, umowaRow.NrKal, okresR);

                        // The range starts as the whole month. It is cut to the contract start if
                        // that falls inside the month, to the contract end if one is set and falls
                        // inside, and finally intersected with the period. Example: month 1–31 and
                        // contract from the 10th give a start on the 10th.
                        DateTime startDate = rokMiesiac.PoczatekMiesiaca;
                        DateTime endDate = rokMiesiac.KoniecMiesiaca;

                        if (endDate >= umowaRow.DataUmowyOd && startDate < umowaRow.DataUmowyOd)
                        {
                            startDate = umowaRow.DataUmowyOd;
                        }
                        // Jeżeli data zakończenia umowy jest podana
                        if (!umowaRow.IsDataZakonczNull() && startDate < umowaRow.DataZakoncz && endDate > umowaRow.DataZakoncz)
                        {
                            endDate = umowaRow.DataZakoncz;
                        }
                        endDate = Math2.Min(endDate, przedzialOkresR.DataDo.Value);
                        startDate = Math2.Max(startDate, przedzialOkresR.DataOd.Value);
                        PrzedzialCzasu przZmienionyR = new PrzedzialCzasu(startDate, endDate);

                        DniGodzRobocze czasRoboczy;
                        // The calendar working hours for the clipped range become the norm column
                        // of the balance row.
                        cntrlAbsencje.KPKalCzasRob(startDate, endDate, umowaRow.NrEwid, umowaRow.TypUmowy, umowaRow.NrUmowy, out czasRoboczy);

                        // The register is regenerated for the clipped range before any sums are
                        // read, so the figures below reflect the current schedule.
                        cntrlHarmonogramy.KPEKP_CZEWID_Generuj(umowaId, startDate, endDate, null, null);
                    
                        // Overtime is read through three differently filtered queries. Night hours
                        // and plain working time are summed by their own hour kinds.
                        WymiarCzasuHMS wymiarNormyRobRaw = dane.DajSumeCzasPracyZEwidencjiDlaRodzGodzPrzel1(umowaId, przZmienionyR,
                                    RodzajGodzinPracyEnum.GodzinyNadliczbowe);
                        WymiarCzasuHMS wymiarNormyRobNT = dane.DajSumeCzasPracyZEwidencjiDlaRodzGodzPrzelNie1(umowaId, przZmienionyR,
                                    RodzajGodzinPracyEnum.GodzinyNadliczbowe);
                        WymiarCzasuHMS wymiarPrzysl = dane.DajSumeIloczynCzasPracyPrzelZEwidencjiDlaRodzGodz(umowaId, przZmienionyR,
                                    RodzajGodzinPracyEnum.GodzinyNadliczbowe);
                        WymiarCzasuHMS wymiarNocke = dane.DajSumeCzasPracyZEwidencjiDlaRodzGodz(umowaId, przZmienionyR, RodzajGodzinPracyEnum.GodzinyNocne);

                        WymiarCzasuHMS wymiarAbsPraca = dane.DajSumeCzasPracyZEwidencjiDlaRodzGodz(
                                    umowaId, przZmienionyR, RodzajGodzinPracyEnum.CzasPracy);

                        // One table is reused. The first fill holds non-GW absences whose hours go
                        // to nd; after Clear it holds only GW absences for gw.
                        var daneAbsencje = new DSHarmonogramy();
                        dane.DajAbsencjeWOkresieOTypieNieNiNieGW(daneAbsencje.Absencje, umowaId, przZmienionyR);
                        decimal nd = WyliczGodzinyAbsencji(daneAbsencje.Absencje, przZmienionyR, umowaId).DecimalHM;

                        daneAbsencje.Clear();
                        dane.DajAbsencjeWOkresieOTypieGW(daneAbsencje.Absencje, umowaId, przZmienionyR);
                        decimal gw = WyliczGodzinyAbsencji(daneAbsencje.Absencje, przZmienionyR, umowaId).DecimalHM;

                        // The three zeros are not the BZOR columns, which KPEKP_KPRACY_Wylicz_BZOR
                        // fills later. The closed flag is the negation of symulacja, and the row
                        // is stamped with the current user's login and the current time.
                        KPCzPBilans bilans = new KPCzPBilans(
                            umowaRow.NrEwid,
                            (int)rokMiesiac.Rok,
                            (int)rokMiesiac.Miesiac,
                            umowaRow.PodstDodat[0],
                            umowaRow.TypUmowy[0],
                            umowaRow.NrUmowy,
                            okresR,
                            umowaRow.NrKal,
                            startDate,
                            endDate,
                            0, 0, 0,
                            !symulacja,
                            czasRoboczy.GodzinyRobocze.InfraSqlHM,
                            wymiarAbsPraca.InfraSqlHM,
                            // Kwestia symulacji nie nie apluje bo widok uwzględnia symulację.
                            WymiarCzasuHMS.FromDecimalHM(nd).InfraSqlHM,
                            wymiarNormyRobRaw.InfraSqlHM,
                            wymiarNormyRobNT.InfraSqlHM,
                            wymiarPrzysl.InfraSqlHM,
                            wymiarNocke.InfraSqlHM,
                            WymiarCzasuHMS.FromDecimalHM(gw).InfraSqlHM,
                            upr.Login, DateTime.Now);

                        dane.DopiszBilansCzasuPracy(bilans);

                        // Ostatni okres R wyliczamy tylko, gdy kończy się razem z miesiącem.
                        if (okresR != okresREnd || rokMiesiac.KoniecMiesiaca == przedzialOkresR.DataDo.Value)
                        {
                            // Example: closing January with a quarterly period ending in March
                            // skips that period, because its end differs from the month's end.
                            cntrlHarmonogramy.KPEKP_KPRACY_Wylicz_BZOR(umowaId, umowaRow.PodstDodat.DajTypUmowyOPrace(), umowaRow.NrKal, okresR, przedzialOkresR);
                        }

                        // Cancellation is checked after every period, so a cancel request stops
                        // between periods rather than mid-calculation.
                        Pomocnicze.SprawdzAnuluj(reporter);
                    }

                    Pomocnicze.RaportujPostepu(reporter);
                }//foreach

                czatyWplynoly = true;
            }
            catch (AnulujException e)
            {
                // A cancellation ends processing early and marks the reporter; the success flag
                // stays false for the transaction close.
                reporter.AnulowaniePrzetworzone = true;
            }
            finally
            {
                // The transaction is closed here only when OtworzTransakcje returned true, passing
                // the success flag.
                if (transakcja)
                {
                    dane.ZamknijTransakcje(czatyWplynoly);
                }
            }

            // Reached after normal completion or cancellation. Any other exception propagates from
            // the finally block and skips this report.
            Pomocnicze.RaportKoniecPracy(reporter);
        }


        /// <summary>        
        /// Oblicza godziny z rekordów typów: GW, NG, NB.        
        /// </summary>        
        /// <param name="czasOkresuR">Okres czasu dla którego sumujemy godziny absencji.</param>        
        /// <param name="dtAbsencje">Dane</param>        
        /// <param name="umowaId">Umowa dla której liczymy</param>        
        /// <returns>Sumę godzin dla absencji.</returns>
        private WymiarCzasuHMS WyliczGodzinyAbsencji(DSHarmonogramy.AbsencjeDataTable dtAbsencje, PrzedzialCzasu czasOkresuR, UmowaIdentyfikator umowaId)
        {
            // Hourly rows contribute end minus start without clipping to the period. Day rows are
            // intersected with the period and converted to calendar working hours for that
            // overlap.
            ICntrlAbsencje cntrlAbsencje = IoC.DajObiekt<ICntrlAbsencje>();

            decimal sumGodzAbsencji = 0; ;
            foreach (var row in dtAbsencje)
            {
                if (row.Godzinowa)
                {
                    var from = new WymiarCzasuHMS(row.GodzRozpocz).DecimalHM;
                    var to = new WymiarCzasuHMS(row.GodzZakoncz).DecimalHM;

                    if (to < from)
                    {
                        // A start after the end means the absence crosses midnight. Example: 22 to
                        // 6 gives 6 + 24 − 22 = 8 hours.
                        to += 24;
                    }

                    sumGodzAbsencji += (to - from);
                }
                else
                {
                    var przedAb = new PrzedzialCzasu(row.DataOd, row.DataDo);
                    // Only the part of a day absence inside the period counts, and the
                    // intersection's bounds are then read with Value.
                    przedAb = czasOkresuR.CzescWspolna(przedAb);
                    DniGodzRobocze czasRob;
                    cntrlAbsencje.KPKalCzasRob(przedAb.DataOd.Value, przedAb.DataDo.Value, umowaId, out czasRob);
                    sumGodzAbsencji += czasRob.GodzinyRobocze.DecimalHM;
                }
            }

            return WymiarCzasuHMS.FromDecimalHM(sumGodzAbsencji);
        }

        /// <summary>
        /// Metoda dopisuje pracowników, którzy mają przypisaną umowę w dniu wyliczenia karty do wskazanego dataseta.
        /// </summary>
        /// <param name="dt">Tablica wyliczanych pracowników</param>
        /// <param name="umowaId">Zawiera zawężony zakres wyliczania (wszyscy, jeden zakres, jeden ktry posiada udzien w danym zakresie)</param>
        /// <param name="miesiac"></param>
        public void DajOsobeDoZamknieciaKartyPracy(DSHarmonogramy.KPCzEwidZamknijDataTable dt, UmowaIdentyfikator umowaId, RokMiesiac miesiac)
        {
            // Delegates the selection of people to close; the data layer appends the rows to dt.
            IoC.DajObiekt<IDaneHarmonogramy>().DajOsobeDoZamknieciaKartyPracy(dt, umowaId, miesiac);
        }
    }
}
