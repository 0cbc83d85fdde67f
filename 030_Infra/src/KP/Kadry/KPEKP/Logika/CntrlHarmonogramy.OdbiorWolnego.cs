/*
 * Grants time off in lieu of overtime against one working-time record, splits a working-time
 * record in two, and revokes a granted time off. KPCZPOdbiorWolnego checks the request and caps it
 * at the smaller of the day's working hours and what the record still has left. Inside a
 * transaction it first attaches the time to that day's existing time-off absences that still have
 * room, then creates new hourly absences in free schedule gaps, and records each piece as a pickup
 * row via KPCzPAbsSkojarz. OdwolajWolne reverses one pickup row, deleting its absence and
 * resetting the record's multiplier once nothing else links to them. Both transactional methods
 * close only a transaction they opened themselves, passing true only when their try block reached
 * its end.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Infra.Bezpieczenstwo;
using Infra.KP.Dziedzinowa;
using Infra.KP.Kadry.KPEKP.DostepDoDanych;
using Infra.KP.Kadry.KPEKP.Model;
using Infra.KP.Kadry.KPZATR.Logika;
using Infra.Testy;
using Infra.Typy;
using Infra.GarmeTor.XKP;
using Infra.GarmeTor.XKP.StrukturyDanychKP;

namespace Infra.KP.Kadry.KPEKP.Logika
{
    public partial class CntrlHarmonogramy : ICntrlHarmonogramy
    {
        /// <summary>
        /// Odbiera pracownikowi wolne za godziny nadliczbowe w podanej ilości podanego dnia.
        /// </summary>
        /// <param name="czasWolny">Ilość godzin do odbioru.</param>
        /// <param name="dataOdbioru">Data odbioru wolnego.</param>
        /// <param name="czEwid">Obowiązujący na dany dzień obiekt ewidencji z obecnym wolnym do odebrania.</param>
        /// <param name="przelicznik">Przelicznik wolnego.</param>
        /// <param name="decyzjaPracodawcy">Decyzja o udzieleniu wolnego przez pracodawcę.</param>
        /// <returns>Jeżeli zwrócona wartość jest większa od 0 - nie udało się odebrać całości wolnego.</returns>
        public WymiarCzasuHMS KPCZPOdbiorWolnego(WymiarCzasuHMS czasWolny, DateTime dataOdbioru, KPCzPEwid czEwid, Decimal przelicznik, Boolean decyzjaPracodawcy)
        {
            // Every later step reads fields of czEwid (evidence number, contract type, record
            // number, hours, multiplier), so a missing record stops the call before any service is
            // resolved.
            if (czEwid == null)
            {
                throw new ArgumentNullException("Parametr czEwid nie moze być pusty.z");
            }
            IDaneHarmonogramy bazaDanych = IoC.DajObiekt<IDaneHarmonogramy>();
            ICntrlAbsencje cAbs = IoC.DajObiekt<ICntrlAbsencje>();
            // The controller is resolved from the container rather than taken from this, so calls
            // on cHarm go through whatever implementation the container returns.
            ICntrlHarmonogramy cHarm = IoC.DajObiekt<ICntrlHarmonogramy>();
            ICntrlZatrudnienie cZatr = IoC.DajObiekt<ICntrlZatrudnienie>();
            // The requested amount is kept so that, after both loops, the method can tell whether
            // any time was taken at all.
            WymiarCzasuHMS czasWolnyPierwotny = czasWolny;
            UmowaIdentyfikator umowaId = new UmowaIdentyfikator((Int32)czEwid.nrEwid.Value, KPEnumParser.DajTypUmowy(czEwid.typUmowy.Value.ToString()), czEwid.nrUmowy);
            // umowaId is the contract owning the record, while umowaIdOdbior is the contract valid
            // on the pickup day and need not be the same; the calendar and absences are looked up
            // by the latter, and pickup rows point at the record through the former.
            UmowaIdentyfikator umowaIdOdbior = cZatr.DajUmoweWaznaNaDzien(umowaId, dataOdbioru);

            // Pobranie nr kalendarza z dnia odbioru, a przed tym pobranie ilości godzin roboczych wg nr kalendarza.
            DniGodzRobocze godzRobocze;
            // A one-day range is asked for, so godzRobocze holds only the pickup day's working
            // hours.
            if (!cAbs.KPKalCzasRob(dataOdbioru, dataOdbioru, umowaIdOdbior, out godzRobocze))
            {
                throw new InvalidOperationException("Brak danych o czasie pracy w dniu odbioru (" + dataOdbioru.ToShortDateString() + ")");
            }
            Decimal dGodzRoboczeWDniuOdbioru = godzRobocze.GodzinyRobocze.DecimalHM;


            // Pobranie kodu absencji wolnego.
            SymbolOpis[] absncjeWolnego = cHarm.DajSkladnikiPlac(TypySkladnikowPlac.SlownikA.GodzinyWolne);
            // Without a payroll component of the time-off kind no absence code exists; when
            // several exist, only the first one's symbol is used.
            if (absncjeWolnego == null || absncjeWolnego.Length == 0)
            {
                throw new InvalidOperationException("Nie można odebrać wolnego, gdyż nie wprowadzono odpowiedniego składnika płac (słownik składnika: A - absencje, typ składnika: GW - godziny wolne)");
            }
            String kodAbsWolnego = absncjeWolnego.First().Symbol;
            Char kodRodzGodzZPonIPt; // zmienna nieużywana w metodzie
            PrzedzialCzasu harmDoAbs;
            // harmDoAbs receives the day's working interval from the schedule or calendar, and new
            // absences are placed only inside it.
            cHarm.DajGodzineRozpIZakPracyZHarmLubKal(dataOdbioru, umowaIdOdbior, out kodRodzGodzZPonIPt, out harmDoAbs);

            // An employer decision allows a multiplier of 1 or 1.5, an employee decision only 1;
            // for example 1.5 with decyzjaPracodawcy false throws at the second check.
            if (decyzjaPracodawcy && przelicznik != (decimal)1 && przelicznik != (decimal)1.5)
            {
                throw new ArgumentException("Przelicznik musi mieć wartość 1 lub 1,5 gdy decyzja pracodawcy");
            }
            if (!decyzjaPracodawcy && przelicznik != (decimal)1)
            {
                throw new ArgumentException("Przelicznik musi mieć wartość 1 gdy decyzja pracownika");
            }

            // Porównanie przelicznika: aktualnego i z podanego jako parametr
            if (przelicznik < czEwid.przelicznikCzasuWolnego.Value)
                throw new ArgumentException("Przelicznik wolnego nie może wynosić " + przelicznik.ToString() + " gdyż dla danego dnia z ewidencji czasu pracy wybrano już wolne z przelicznikiem " + czEwid.przelicznikCzasuWolnego.Value.ToString());

            // With zero working hours the cap computed below would be zero, so the day is rejected
            // with its own message.
            if (dGodzRoboczeWDniuOdbioru == 0m)
            {
                throw new ArgumentException("W dniu odbioru " + dataOdbioru.ToShortDateString() + " ilość godzin roboczych wynosi 0.");
            }
            // Remaining time is record hours times multiplier minus what was already returned; for
            // example 4 h at 1.5 gives 6 h, and with 2 h already returned 4 h remain.
            Decimal ilOdebrWolnego = WymiarCzasuHMS.FromInfraSqlHM(czEwid.czasPracy.Value).DecimalHM * przelicznik - bazaDanych.DajSumeOddanegoCzasuWolnego(umowaId, czEwid.lpZapisu.Value).DecimalHM;
            // The cap is also bounded by the day's working hours: with 4 h remaining and an 8 h
            // day the cap is 4 h, with 6 h remaining and a 5 h day it is 5 h.
            Decimal maxIloscWolnego = Math.Min(dGodzRoboczeWDniuOdbioru, ilOdebrWolnego);
            // Both values are rounded to four places and a request may exceed the cap by up to
            // 0.0083; with a cap of 4, a request of 4.005 passes and 4.01 throws.
            if (Math.Round(czasWolny.DecimalHM, 4, MidpointRounding.AwayFromZero) - Math.Round(maxIloscWolnego, 4, MidpointRounding.AwayFromZero) > 0.0083m)
            {
                throw new ArgumentOutOfRangeException("Nie można odebrać wolnego w ilości " + czasWolny.ToString() + ". Dopuszczalna liczba godzin wynosi " + WymiarCzasuHMS.FromDecimalHM(maxIloscWolnego).ToString());
            }
            // If a transaction is already open this returns false, and the caller's transaction is
            // left for the caller to close.
            Boolean transakcjaRozpoczetaTutaj = bazaDanych.OtworzTransakcje();
            // Stays false if anything below throws, so the transaction is then closed with false.
            Boolean trCommit = false;
            try
            {
                #region Obsługa odbioru wolnego

                // Takes the day's absences with the time-off code, computes each one's room as
                // working hours minus its hours, keeps only positive room and goes largest first;
                // with an 8 h day and absences of 3 h and 6 h the rooms are 5 and 2, in that
                // order.
                foreach (var absencjaKpWolne in
                                from abs in cAbs.DajAbsencjeNaDzienOKodzie(umowaIdOdbior, dataOdbioru, kodAbsWolnego)
                                select new { Absencja = abs, DGodzWolne = (dGodzRoboczeWDniuOdbioru - abs.dGodz.Value) } into ag4
                                where ag4.DGodzWolne > 0
                                orderby ag4.DGodzWolne descending
                                select new { ag4.Absencja, ag4.DGodzWolne })
                {
                    //Oddajemy za całość (gdy max wart w dniu) lub za część wolnego (która zależy od tego ile czasu wolnego zostało)
                    if (czasWolny <= WymiarCzasuHMS.Zero)
                    {
                        break;
                    }
                    // Each absence takes the smaller of what remains and its room; asking for 6 h
                    // against rooms 5 and 2 takes 5 and then 1.
                    WymiarCzasuHMS czasOddEx = WymiarCzasuHMS.FromDecimalHM(Math.Min(czasWolny.DecimalHM, absencjaKpWolne.DGodzWolne));
                    // The pickup row links the record (by umowaId and its lpZapisu) to the
                    // absence, whose contract number comes from the pickup-day contract.
                    this.KPCzPAbsSkojarz(umowaId, (Int32)czEwid.lpZapisu.Value, (Int32)absencjaKpWolne.Absencja.nrAbsencji.Value, umowaIdOdbior.NrUmowy, dataOdbioru, czasOddEx, decyzjaPracodawcy);
                    czasWolny -= czasOddEx;
                }

                // Jeżeli powyżej zostanie niewykorzystane wolne, to odbieram je tworząc nowy wpis.
                if (czasWolny > WymiarCzasuHMS.Zero && !cAbs.CzyIstniejeAbsencjaDziennaNaDzien(umowaIdOdbior, dataOdbioru))
                {
                    // New absences are created only when time remains and no full-day absence
                    // exists that day; free slots are the schedule interval minus the day's hourly
                    // absences.
                    PrzedzialCzasu[] absncjeTegoDnia = cAbs.DajCzasAbsencjiGodzinowychWDniu(umowaIdOdbior, dataOdbioru);
                    // Gaps are filled in the order Roznica returns them until the remaining time
                    // is used up.
                    foreach (PrzedzialCzasu zGrafikuWolnyCzas in harmDoAbs.Roznica(absncjeTegoDnia))
                    {
                        if (czasWolny <= WymiarCzasuHMS.Zero)
                        {
                            break;
                        }

                        // The gap's length is capped at what remains, so the last absence may
                        // cover only the start of a gap.
                        WymiarCzasuHMS czasAbs = new WymiarCzasuHMS(zGrafikuWolnyCzas.WyliczDlugosc());
                        if (czasAbs > czasWolny)
                        {
                            czasAbs = czasWolny;
                        }
                        // The absence starts at the gap start and runs czasAbs; if that passes
                        // midnight, dataGodzDo falls on the next date and the date and hour values
                        // below follow it.
                        DateTime dataGodzOd = zGrafikuWolnyCzas.DataOd.Value;
                        DateTime dataGodzDo = dataGodzOd.Add(czasAbs);
                        WymiarCzasuHMS godzOd = new WymiarCzasuHMS(dataGodzOd);
                        WymiarCzasuHMS godzDo = new WymiarCzasuHMS(dataGodzDo);

                        // Saved as a quantity-based hourly absence under the time-off code, for
                        // the pickup-day contract and the year of the pickup date.
                        KPAbsenc abs = cAbs.KPEKP_ABS_Zapisz(
                                (Int32)umowaIdOdbior.NrEwid,                                  //kprXPXInd,
                                KPEnumRozszerzenia.DajKod(umowaIdOdbior.TypUmowy),            //symUmowy,
                                umowaIdOdbior.NrUmowy,                                        //nrUmowy,
                                kodAbsWolnego,                                                //symAbsencji,
                                XKPConst.SymbolModulu,                                        //symModulu
                                dataOdbioru.Year,                                             //rok,
                                null,                                                         //nrListy,
                                TrybUdzieleniaAbsencjiEnum.Ilosc,                             //rodzajAbsencji,
                                CzasAbsencjiEnum.Godzinowa,                                   //CzasAbsencjiEnum
                                dataGodzOd.Date,                                              //dataOd,
                                dataGodzDo.Date,                                              //dataDo,
                                godzOd,                                                       //godzOd,
                                godzDo,                                                       //godzDo,
                                false,                                                        //poleWykorzystania,
                                "",                                                           //dniWykorzyst
                                "",                                                           //godzWykorzyst
                                null,                                                         //nrKon
                                "",                                                           //dniKon
                                true,                                                         //pUpPrac
                                true,                                                         //pUpJk
                                false,                                                        //dlaProj2007
                                default(DateTime?),
                                default(Char?),
                                "",
                                ""
                                );
                        // Each new absence gets its own pickup row, linked the same way as in the
                        // first loop.
                        this.KPCzPAbsSkojarz(umowaId, (Int32)czEwid.lpZapisu.Value, (Int32)abs.nrAbsencji.Value, umowaIdOdbior.NrUmowy, dataOdbioru, czasAbs, decyzjaPracodawcy);
                        czasWolny -= czasAbs;
                    }
                }

                #endregion

                // Only when something was taken is the multiplier written to the record and the
                // record saved and regenerated; when nothing fit, the method returns the full
                // amount without changing the record.
                if (czasWolny != czasWolnyPierwotny)
                {
                    czEwid.przelicznikCzasuWolnego = przelicznik;
                    cHarm.ZmienEwidencjeCzasuPracy(czEwid);
                    // Generujemy ew.CzP, gdyż mogła już zostać wygenerowana i odbiór wolnego nie spowoduje jej wygenerowania ponownie.
                    cHarm.KPEKP_CZEWID_Generuj(umowaId, dataOdbioru, dataOdbioru, null, null);
                }
                // Reached only if no step threw, so only then is the transaction closed with true.
                trCommit = true;
            }
            finally
            {
                if (transakcjaRozpoczetaTutaj)
                {
                    bazaDanych.ZamknijTransakcje(trCommit);
                }
            }
            // The remainder is what could not be placed; zero means the whole amount was taken.
            return czasWolny;
        }

        /// <summary>
        /// Dzieli czas przypisany do obiektu ewidencji czasu pracy na dwa osobne / wyliczane są godziny nocne i święta / i zwraca wartość nowego obiektu.
        /// </summary>
        /// <param name="zrodlo">Obiekt ewidencji, którego godziny należy rozbić na dwa nowe obiekty/zapisy ewidencji.</param>
        /// <param name="czasPracyZachowany">Ilość godzin, która pozostaje w zwracanym - modyfikowanym obiekcie zrodlo.</param>
        /// <returns>Nowowygenerowany obiekt ewidencji, z pozostałą ilością godzin.</returns>
        public KPCzPEwid PodzielKPCzPEwid(KPCzPEwid zrodlo, WymiarCzasuHMS czasPracyZachowany)
        {
            // A record with zero or negative hours has nothing to divide between two parts.
            if (zrodlo.czasPracy.Value <= 0m)
            {
                throw new ArgumentException("Nie można podzielić obiektu ewidencji czasu pracy o czasie pracy mniejszym lub równym zero.");
            }

            UmowaIdentyfikator umowaId = new UmowaIdentyfikator((Int32)zrodlo.nrEwid.Value, KPEnumParser.DajTypUmowy(zrodlo.typUmowy.Value.ToString()), zrodlo.nrUmowy);
            ICntrlHarmonogramy cHar = IoC.DajObiekt<ICntrlHarmonogramy>();
            // The record's calendar number is used below for holiday and Sunday hours.
            short nrKal = (short)zrodlo.nrKal.Value;
            WymiarCzasuHMS czasPracy2 = czasPracyZachowany;
            WymiarCzasuHMS czasPracyOd = WymiarCzasuHMS.FromInfraSqlHM(zrodlo.godzRozpPracy.Value);
            // The first part starts at the record's start and lasts czasPracyZachowany;
            // DodajModulo24 wraps the end hour, and the end date comes from adding the length to
            // the full start datetime, so 22:00 plus 3 h ends at 01:00 on the next date.
            WymiarCzasuHMS czasPracyDo = czasPracyOd.DodajModulo24(czasPracy2);
            DateTime dataOdPracy = zrodlo.dataRozpPracy.Value;
            DateTime czasOdPracy = dataOdPracy.Add(czasPracyOd);
            DateTime czasDoPracy = czasOdPracy.Add(czasPracy2);
            DateTime dataDoPracy = czasDoPracy.Date;
            // This interval feeds the night-hour and holiday-hour calculations for the first part.
            PrzedzialCzasu przedzialCzasuPracyDla1Rekordu = new PrzedzialCzasu(
                    new Nullable<DateTime>(dataOdPracy.Add(czasPracyOd)),
                    new Nullable<DateTime>(dataDoPracy.Add(czasPracyDo)));

            // Czas pracy dla drugiego rekordu
            WymiarCzasuHMS czasPracy1 = WymiarCzasuHMS.FromDecimalHM(WymiarCzasuHMS.FromInfraSqlHM(zrodlo.czasPracy.Value).DecimalHM - czasPracy2.DecimalHM);
            // The second part starts where the first ends and takes the rest; an 8 h record with 3
            // h kept from 22:00 gives a second part of 5 h from 01:00 to 06:00.
            WymiarCzasuHMS czasPracyOd1 = czasPracyDo;
            WymiarCzasuHMS czasPracyDo1 = czasPracyOd1.DodajModulo24(czasPracy1);
            // daty przerobione, aby obliczyć godziny nocne i święta
            DateTime dataOdPracy1 = dataDoPracy;
            // The second part's dates start from the first part's end date, so its night and
            // holiday hours are computed on the actual calendar days.
            DateTime czasOdPracy1 = dataOdPracy1.Add(czasPracyOd1);
            DateTime czasDoPracy1 = czasOdPracy1.Add(czasPracy1);
            DateTime dataDoPracy1 = czasDoPracy1.Date;
            PrzedzialCzasu przedzialCzasuPracyDla2Rekordu = new PrzedzialCzasu(
                new Nullable<DateTime>(dataOdPracy1.Add(czasPracyOd1)),
                new Nullable<DateTime>(dataDoPracy1.Add(czasPracyDo1)));

            Char z1;
            PrzedzialCzasu harmDoZ2;
            // z1 receives the character from the schedule or calendar lookup for the record's day
            // and is passed into the new record; harmDoZ2 is not read.
            cHar.DajGodzineRozpIZakPracyZHarmLubKal(zrodlo.dataDD.Value, umowaId, out z1, out harmDoZ2);
            // wypełnienie zapisu 1
            zrodlo.czasPracy = czasPracy2.InfraSqlHM;
            // zrodlo is changed in place to describe only the first part, with its night and
            // holiday hours recomputed; no save happens here, and the returned second record has
            // no record number yet.
            zrodlo.dataZakPracy = dataDoPracy;
            zrodlo.godzZakPracy = czasPracyDo.InfraSqlHM;
            zrodlo.godzNocne = cHar.WyliczGodzinyNocne(umowaId, przedzialCzasuPracyDla1Rekordu).InfraSqlHM;
            zrodlo.godzSwiatNiedz = cHar.WyliczGodzinySwiatINiedziel(nrKal, przedzialCzasuPracyDla1Rekordu).InfraSqlHM;

            // zapis 2
            return new KPCzPEwid(
                zrodlo.nrEwid,
                zrodlo.typUmowy,
                zrodlo.nrUmowy,
                default(Int32?),
                zrodlo.typZapisu,
                zrodlo.rodzajGodzin,
                zrodlo.dataDD,
                zrodlo.nrKal,
                zrodlo.rodzajDnia,
                czasPracy1.InfraSqlHM, // dodatkowy zapis czasu pracy po przerwaniu
                dataOdPracy1,
                dataDoPracy1,
                z1,
                czasPracyOd1.InfraSqlHM,
                czasPracyDo1.InfraSqlHM,
                zrodlo.kodSklGodzin,
                zrodlo.liczycDodZmianowy,
                cHar.WyliczGodzinyNocne(umowaId, przedzialCzasuPracyDla2Rekordu).InfraSqlHM,
                cHar.WyliczGodzinySwiatINiedziel(nrKal, przedzialCzasuPracyDla2Rekordu).InfraSqlHM,
                zrodlo.przelicznikCzasuWolnego,
                default(Int32?),
                zrodlo.syDokumentu,
                zrodlo.nrDokumentu,
                zrodlo.gNPozaLimitem,
                zrodlo.rokMcListyPlac,
                zrodlo.nrListyPlac,
                zrodlo.dataGenerLP,
                upr.Login,
                DateTime.Now
                );
        }

        /// <summary>
        /// Builds one pickup row: next per-employee number, type Odbior, the record's contract and
        /// number, the absence's contract number and absence number, the date, amount and decision
        /// flag, with the remaining flags false or zero, the user's login and the current time.
        /// </summary>
        private void KPCzPAbsSkojarz(UmowaIdentyfikator umowaId, Int32 lpZapisu, Int32 nrAbsencji, String nrUmowyAbsencji, DateTime dataOdbioru, WymiarCzasuHMS czasWolny, Boolean decyzjaPracodawcy)
        {
            IDaneHarmonogramy bazaDanych = IoC.DajObiekt<IDaneHarmonogramy>();
            // Row numbers are drawn per evidence number only, not per contract.
            Int32 nrLP = bazaDanych.DajKolejnyLPPozOdbiorWolnego(umowaId.NrEwid);
            KPCzPOdbiorWolnego poz = new KPCzPOdbiorWolnego(
                (Int32?)umowaId.NrEwid,
                (Int32?)nrLP,
                (Char?)KPEnumRozszerzenia.DajKod(TypZapisuOdbiorWolnego.Odbior)[0],
                (Char?)KPEnumRozszerzenia.DajKod(umowaId.TypUmowy)[0],
                umowaId.NrUmowy,
                (Int32?)lpZapisu,
                nrUmowyAbsencji,
                (Int32?)nrAbsencji,
                (DateTime?)dataOdbioru,
                (Decimal?)czasWolny.InfraSqlHM,
                (Boolean?)decyzjaPracodawcy,
                (Boolean?)false,
                default(DateTime?),
                (Decimal?)0m,
                (Decimal?)0m,
                upr.Login,
                (DateTime?)DateTime.Now);
            // Each call appends exactly one row, so one pickup may produce several rows, one per
            // absence it touched.
            bazaDanych.DopiszOdbiorWolnego(poz);
        }

        /// <summary>
        /// Access check delegated unchanged to the data layer.
        /// </summary>
        public Boolean CzyDostepyOdbiorWolnego(UmowaIdentyfikator umowaId, Int32 rok)
        {
            return IoC.DajObiekt<IDaneHarmonogramy>().CzyDostepyOdbiorWolnego(umowaId, rok);
        }

        /// <summary>
        /// Fills the table from the data layer and then gives each row a deadline: the end date of
        /// the settlement period of its calendar.
        /// </summary>
        public void DajDaneCzPEwidDoOdbioruWolnego(DSHarmonogramy.KPCzPEwidOdbiorWolnegoDataTable dt, UmowaIdentyfikator umowaId, Int32 rok)
        {
            IDaneHarmonogramy kp = IoC.DajObiekt<IDaneHarmonogramy>();
            kp.DajDaneCzPEwidDoOdbioruWolnego(dt, umowaId, rok);

            // Caches period ends by calendar and period pair, so ten rows sharing calendar 1 and
            // period 2 cause only one query.
            var nrkal = new Dictionary<KeyValuePair<int,int>, DateTime>();
            
            // Wyznaczenie daty do kiedy można wykorzystać wolne - max okres rozliczeniowy danego nr kalendarza.
            foreach (DSHarmonogramy.KPCzPEwidOdbiorWolnegoRow row in dt)
            {
                KeyValuePair<int, int> pairKalOkr = new KeyValuePair<int, int>((Int32)row.NrKal, (Int32)row.OkresR);
                if (!nrkal.ContainsKey(pairKalOkr))
                {
                    PrzedzialCzasu czas = kp.DajPoczatekIKoniecOkresuR(rok, row.NrKal, row.OkresR);
                    // The time part is dropped so MaxTermin is a bare date.
                    nrkal.Add(pairKalOkr, czas.DataDo.Value.Date);// przyporządkowanie dat okresów rozliczeniowych
                }
                var maxTermin = nrkal[pairKalOkr];
                row.MaxTermin = maxTermin;
            }
        }

        /// <summary>
        /// Adds up, over all rows, unsettled overtime, the part of it at multiplier 1.5, and the
        /// time still to be taken.
        /// </summary>
        public WskaznikiOdbioruWolnego DajWskaznikiDoOdbioruWolnego(DSHarmonogramy.KPCzPEwidOdbiorWolnegoDataTable dt)
        {
            var wsk = new WskaznikiOdbioruWolnego ();

            foreach (DSHarmonogramy.KPCzPEwidOdbiorWolnegoRow row in dt)
            {
                var przelicznik = row.PrzelicznikCzasuWolnego;
                var godzWybrane = WymiarCzasuHMS.FromInfraSqlHM(row.GodzWybrane);
                // Unsettled overtime is (hours times multiplier minus hours already chosen)
                // divided by the multiplier; 4 h at 1.5 with 3 h chosen gives (6 - 3) / 1.5 = 2 h.
                var godzNadlNierozliczone = ((WymiarCzasuHMS.FromInfraSqlHM(row.CzasPracy) * przelicznik) - godzWybrane) / przelicznik;
                // Time still to be taken is that overtime times the multiplier again, 2 h times
                // 1.5 = 3 h in the same example.
                var godzDoOdebr = WymiarCzasuHMS.FromDecimalHM(godzNadlNierozliczone.DecimalHM * przelicznik);

                wsk.GodzNadlNierozliczone += godzNadlNierozliczone;
                // Rows at exactly 1.5 are also summed into their own total.
                if (przelicznik == 1.5m)
                {
                    wsk.GodzNadlNierozliczonePrzel15 += godzNadlNierozliczone;
                }
                wsk.GodzWolneDoOdebrania += godzDoOdebr;
            }
            return wsk;
        }

        /// <summary>
        /// Loads the rows offered for revocation through the data layer.
        /// </summary>
        public void DajDaneCzPOdwolajWolne(DSHarmonogramy.KPCzPOdwolajWolneDataTable dt, UmowaIdentyfikator umowaId, Int32 rok)
        {
            IoC.DajObiekt<IDaneHarmonogramy>().DajDaneCzPOdwolajWolne(dt, umowaId, rok);
        }

        /// <summary>
        /// Reads one pickup row by evidence number and row number.
        /// </summary>
        public KPCzPOdbiorWolnego DajWierszKPCzPOdbiorWolnego(Int32 nrEwid, Int32 lpPoz)
        {
            return IoC.DajObiekt<IDaneHarmonogramy>().DajWierszKPCzPOdbiorWolnego(nrEwid, lpPoz);
        }

        /// <summary>
        /// Returns true only when the linked absence was deleted, which happens once the removed
        /// pickup row was the last one pointing at it.
        /// </summary>
        public Boolean OdwolajWolne(KPCzPOdbiorWolnego wierszDoOdwolania)
        {
            IDaneHarmonogramy bazaDanych = IoC.DajObiekt<IDaneHarmonogramy>();
            ICntrlAbsencje cAbs = IoC.DajObiekt<ICntrlAbsencje>();
            ICntrlHarmonogramy cHar = IoC.DajObiekt<ICntrlHarmonogramy>();
            Int32 nrEwid = (Int32)wierszDoOdwolania.nrEwid.Value;
            TypUmowyEnum typUmowy = KPEnumParser.DajTypUmowy(wierszDoOdwolania.typUmowy.Value.ToString());
            Int32 nrAbs = (Int32)wierszDoOdwolania.nrAbsencji.Value;
            Int32 lp = (Int32)wierszDoOdwolania.lpZapisu.Value;
            UmowaIdentyfikator umowaId = new UmowaIdentyfikator(nrEwid, typUmowy, wierszDoOdwolania.nrUmowy);
            // Stays false unless the absence was actually deleted, which also decides whether the
            // day is regenerated.
            Boolean usunAbsencje = false;
            // Deklaracja, ze odwolania odbyly sie w ramach 'dlugiej' transakcji
            Boolean transakcjaRozpoczetaTutaj = bazaDanych.OtworzTransakcje();
            // Stays false if anything below throws, so a transaction opened here is then closed
            // with false.
            Boolean trCommit = false;
            try
            {
                // Usuniecie pozycji odbioru wolnego
                bazaDanych.UsunWierszOdbioruWolnego(wierszDoOdwolania);

                #region A. Obsługa KPCzPAbs (Absencja)

                // Jeżeli usunięte KPCzPOdbiórWolnego było jedynym powiazanym z absencją - absencję także się usuwa.
                if (!bazaDanych.CzyAbsencjaPowiazanaWOdbiorzeWolnego(nrEwid, typUmowy, nrAbs))
                {
                    // Any error while reading or deleting the absence is caught; the flag then
                    // stays false, the day is not regenerated, and the rest of the revocation
                    // still proceeds and can commit.
                    try
                    {
                        // usuniecie absencji powiazanej z usuwanym wierszem odbioru wolnego
                        KPAbsenc absencja = cAbs.DajWierszAbsencji(nrEwid, typUmowy, nrAbs);
                        cAbs.UsunAbsencje(absencja);
                        usunAbsencje = true;
                    }
                    catch
                    {
                        // bledy nie interesuja
                    }

                    if (usunAbsencje)
                    {
                        // przegenerowanie
                        UmowaIdentyfikator umowaIdAbs = new UmowaIdentyfikator(umowaId.NrEwid, umowaId.TypUmowy, wierszDoOdwolania.nrUmowyAbs);
                        // Regeneration covers only the pickup date, under the contract number
                        // stored for the absence.
                        cHar.KPEKP_CZEWID_Generuj(umowaIdAbs, wierszDoOdwolania.dataOdbioru.Value, wierszDoOdwolania.dataOdbioru.Value, null, null);
                    }
                }
                #endregion
                #region B. Obsługa KPCzPEwid (Czas pracy)

                // Jeżeli zapis ewidencji czasu pracy nie jest już powiązany z odbiorem wolnego - przywrócenie przelicznika wolnego.
                if (!bazaDanych.CzyEwidencjaCzasuPracyPowiazanaWOdbiorzeWolnego(umowaId, lp))
                {
                    // Once no pickup row refers to the record, its multiplier goes back to 1.0,
                    // undoing the value written when the time was granted.
                    KPCzPEwid ewidCzP = bazaDanych.DajWierszKPCzPEwid(umowaId, lp);
                    ewidCzP.przelicznikCzasuWolnego = 1.0m;
                    bazaDanych.ZmienWierszEwidencjiCzasuPracy(ewidCzP);
                }

                #endregion

                // Reached only if no step threw, so only then is the transaction closed with true.
                trCommit = true;
            }
            finally
            {
                if (transakcjaRozpoczetaTutaj)
                {
                    bazaDanych.ZamknijTransakcje(trCommit);
                }
            }
            // Reports whether the absence went as well, not just the pickup row.
            return usunAbsencje;
        }

        /// <summary>
        /// Access check for revocation delegated unchanged to the data layer.
        /// </summary>
        public Boolean CzyDostepeOdwolanieWolnego(UmowaIdentyfikator umowaId, Int32 rok)
        {
            return IoC.DajObiekt<IDaneHarmonogramy>().CzyDostepeOdwolanieWolnego(umowaId, rok);
        }

        /// <summary>
        /// Tells whether any pickup row still refers to the given record.
        /// </summary>
        public Boolean CzyEwidencjaCzasuPracyPowiazanaWOdbiorzeWolnego(UmowaIdentyfikator umowaId, Int32 lpZapsiu)
        {
            return IoC.DajObiekt<IDaneHarmonogramy>().CzyEwidencjaCzasuPracyPowiazanaWOdbiorzeWolnego(umowaId, lpZapsiu);
        }
    }
}
