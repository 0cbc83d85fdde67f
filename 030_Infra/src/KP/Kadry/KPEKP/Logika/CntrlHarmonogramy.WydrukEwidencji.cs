/*
 * Turns a planned leave into a registered absence, opens a monthly working-time record, and builds
 * the day-by-day rows for printing that record. A leave plan is validated and cut to the contract
 * end. It is then saved as an absence and linked back to the plan inside one data transaction.
 * Opening a record stores the month's balance and generates its entries under one database
 * transaction. The print builder walks each employed day of the month, tracking calendar norm
 * periods for the previous, current and next day. For each day it emits a main row, then absence
 * rows, then extra detail rows.
 */
namespace Infra.KP.Kadry.KPEKP.Logika
{
    using Infra.KP.Dziedzinowa;
    using Infra.KP.Kadry.KPEKP.DostepDoDanych;
    using Infra.KP.Kadry.KPEKP.Model;
    using static Infra.KP.Kadry.KPEKP.Model.DSHarmonogramy;
    using Infra.KP.Kadry.KPZATR.Logika;
    using Infra.KP.Wspolne.Logika;
    using Infra.Obliczenia;
    using Infra.Standardy;
    using Infra.Testy;
    using Infra.Typy;
    using Infra.GarmeTor;
    using Infra.GarmeTor.XKP;
    using Infra.GarmeTor.XKP.StrukturyDanychKP;
    using Infra.GarmeTor.XKPSlowniki;
    using Infra.GarmeTor.Wspolne;
    using NFK;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Linq;
    
    public partial class CntrlHarmonogramy : ICntrlHarmonogramy
    {
        /// <summary>
        /// Validates the plan as a grouped, day-based absence for the year of okresOd and throws
        /// ArgumentException listing every returned message if validation fails; otherwise it saves
        /// the absence and updates the plan row in one transaction.
        /// </summary>
        public void ZrealizujPlanUrlopu(Infra.KP.Dziedzinowa.KPPlanUrlopu plan)
        {
            var cntrlAbsencje = IoC.DajObiekt<ICntrlAbsencje>();
            var daneHarmonogramy = IoC.DajObiekt<IDaneHarmonogramy>();

            string polePodpisuPracownika = "WU";
            string polePodpisuPK = "";
            // The signing date passed to the save call is the current local time.
            var dataPodpisu = DateTime.Now;

            string[] bledy;
            if (!cntrlAbsencje.KPEKP_ABS_Valid(plan.nrEwid.Value, plan.typUmowy.Value.ToString(), plan.nrUmowy, plan.kodAbsencji, XKPConst.SymbolModulu, plan.okresOd.Value.Year, TrybUdzieleniaAbsencjiEnum.Grupowo, CzasAbsencjiEnum.Dniowa, plan.okresOd.Value, plan.okresDo.Value, new WymiarCzasuHMS(), new WymiarCzasuHMS(), null, out bledy, false))
            {
                throw new ArgumentException("Nie można zarejestrować absencji z powodu następujących błędów:" + Environment.NewLine + String.Join(Environment.NewLine, bledy));
            }

            var cntrlZatrudnienie = IoC.DajObiekt<KPZATR.Logika.ICntrlZatrudnienie>();
            var umowaId = new UmowaIdentyfikator(plan.nrEwid.Value, KPEnumParser.DajTypUmowy(plan.typUmowy.Value.ToString()), plan.nrUmowy);
            var umowa = cntrlZatrudnienie.DajUmowe(umowaId);
            // An end date above the minimum marks a contract that ends; a plan reaching past it is
            // cut, e.g. a plan to 20 May on a contract ending 15 May is saved through 15 May,
            // while a plan ending 10 May is kept.
            if (umowa.dataZakoncz > XKPConst.DataMinimalna)
            {
                //skoryguj okres odsutności
                var dataZakoncz = umowa.dataZakoncz;
                if (plan.okresDo > dataZakoncz)
                    plan.okresDo = umowa.dataZakoncz;
            }

            // inTransaction records whether a transaction was opened, and only then does finally
            // close it.
            var inTransaction = daneHarmonogramy.OtworzTransakcje();

            var comitTransaction = false;
            try
            {
                //absencja
                var rejestracja = cntrlAbsencje.KPEKP_ABS_Zapisz(plan.nrEwid.Value, plan.typUmowy.Value.ToString(), plan.nrUmowy, plan.kodAbsencji, XKPConst.SymbolModulu, plan.okresOd.Value.Year, dataPodpisu, TrybUdzieleniaAbsencjiEnum.Grupowo, CzasAbsencjiEnum.Dniowa, plan.okresOd.Value, plan.okresDo.Value, new WymiarCzasuHMS(), new WymiarCzasuHMS(), false, polePodpisuPracownika, polePodpisuPK, null, "", true, true, false, null, null, "", "");
                // The number of the saved absence is written into the plan before the plan row is
                // updated, linking the two.
                plan.nrAbsencji = rejestracja.nrAbsencji.Value;
                daneHarmonogramy.ZmienWierszPlanUrlopu(plan);

                // Set only after both writes succeed, so an exception in either one closes the
                // transaction without commit.
                comitTransaction = true;
            }
            finally
            {
                //we wszystkich przypadkach (z wyjątekiem janualnym) zamykamy transakcje
                if (inTransaction)
                {
                    daneHarmonogramy.ZamknijTransakcje(comitTransaction);
                }
            }
        }
        /// <summary>
        /// Stores the month's balance for the contract and generates record entries from the first
        /// to the last day of the month.
        /// </summary>
        public void OtworzEwidencjeCzasuPracy(UmowaIdentyfikator umowaId, RokMiesiac rokMiesiac, IRaportPostepu reporter)
        {
            var cntrlHarmonogramy = IoC.DajObiekt<ICntrlHarmonogramy>();
            var daneHarmonogramy = IoC.DajObiekt<IDaneHarmonogramy>();
            using (var transakcjaBD = IoC.DajObiekt<ITransakcjaBD>())
            {
                daneHarmonogramy.OtworzBilansEwidencjiCzasuPracy(umowaId, rokMiesiac);
                cntrlHarmonogramy.KPEKP_CZEWID_Generuj(umowaId, rokMiesiac.PoczatekMiesiaca, rokMiesiac.KoniecMiesiaca, null, reporter);
                // Reached only when both calls return, so an exception leaves the transaction
                // disposed without this mark.
                transakcjaBD.ZatwierdzPrzyDispose();
            }
        }
        /// <summary>
        /// Returns print rows in day order, one main row per employed day of the month followed by
        /// that day's absence rows and extra detail rows.
        /// </summary>
        public KPCzPEwidWydrukDanePracy[] DajDaneDoWydrukuKPCzPEwid(UmowaIdentyfikator umowaId, RokMiesiac rokMiesiac, KPCzPEwidDataTable daneKPCzPEwid)
        {
            var result = new List<KPCzPEwidWydrukDanePracy>();

            var daneHarmonogramy = IoC.DajObiekt<IDaneHarmonogramy>();
            var cntrlAbsencje = IoC.DajObiekt<ICntrlAbsencje>();
            var cntrlHarmonogramy = IoC.DajObiekt<ICntrlHarmonogramy>();
            var lstKPCzPEwidRow = daneKPCzPEwid.Cast<KPCzPEwidRow>();
            var rodzajGodzinPodstawoweKod = RodzajGodzinPracyEnum.Podstawowe.DajKod();
            var okresOd = rokMiesiac.PoczatekMiesiaca;
            var okresDo = rokMiesiac.KoniecMiesiaca;
            var kurs = IoC.DajObiekt<Kadry.KPZATR.Logika.ICntrlZatrudnienie>().DajUmoweKrotkieDane(umowaId);

            var zatrudnionyOd = kurs.DataUmowyOd;
            //okres zatrudnienia w okresie wydruku 
            var zatrudnionyDo = DateTime.MaxValue;
            // A termination date takes precedence over the contract end date, which is not looked
            // at when a termination date is set; with neither, MaxValue leaves the month end as
            // the only bound.
            if (kurs.DataZakoncz.HasValue && kurs.DataZakoncz.Value < zatrudnionyDo)
            {
                //złożenie wypowiedzenia
                zatrudnionyDo = kurs.DataZakoncz.Value;
            }
            else if (kurs.DataUmowyDo.HasValue && kurs.DataUmowyDo.Value < zatrudnionyDo)
            {
                //data końca umowy
                zatrudnionyDo = kurs.DataUmowyDo.Value;
            }

            //jeżeli jest absencja 
            var absencje = cntrlAbsencje.DajAbsencjeWOkresie(umowaId, okresOd, okresDo, true);
            var skladnikiDelegacje = XSlSkPl.DajSkladnikiOTypieLubSySlow("D", "D");
            // Drops every absence whose code matches any component returned by the lookup with
            // "D", "D".
            absencje = absencje.Where(ab => !skladnikiDelegacje.Any(s => s.Kod == ab.kodAbsencji)).ToArray();

            // The calendar range starts one day before the month and ends one day after it, so the
            // dictionaries below also hold entries for the neighbours of the first and last day.
            var wszystkieKHP = cntrlAbsencje.KPJakiKalPrac(umowaId, true, okresOd.AddDays(-1), rokMiesiac.KoniecMiesiaca.AddDays(1));

            //zmiana kalendarza w ciągu miesiąca
            var kalendarzKod = new Dictionary<DateTime, RodzajDnia>();
            //system czasu pracy kalendarzy
            var kalendarzSystemCzasuPracy = new Dictionary<DateTime, char>();
            var lstSlSystemyCzasuPracy = Infra.Bazy.Narzedzia.DataTable2Obiekt<KPSlKalen>(KPSlKalen.DajWszystko(new DataSet()), KPSlKalen.DataRow2KPSlKalen);
            foreach (var variableKHP in wszystkieKHP)
            {
                if (!variableKHP.IsKPKalenDatyRodzajDniaNull())
                {
                    // Dictionary.Add throws if the calendar returns the same date twice; dates
                    // without a day type get no entry.
                    kalendarzKod.Add(variableKHP.KPKalenDatyDataDD, RodzajDnia.RodzajDniaSymbol(variableKHP.KPKalenDatyRodzajDnia));
                }
                // The work-time system comes from the first dictionary entry whose calendar number
                // matches; with no match the date gets no entry.
                var lstSysCzPr = lstSlSystemyCzasuPracy.FirstOrDefault(x => x.nrKal == variableKHP.Kalendarz);
                if (lstSysCzPr != null)
                {
                    kalendarzSystemCzasuPracy.Add(variableKHP.KPKalenDatyDataDD, lstSysCzPr.systemCzasuPracy);
                }
            }

            // Cached norm periods for the previous, current and next day; each is fetched again
            // only when its cached period no longer covers its day, so days inside one period need
            // no new lookups.
            KPKalenNorOkres lastTP = null;
            KPKalenNorOkres lastTk = null;
            KPKalenNorOkres lastTN = null;

            // Runs only over days of both the month and the employment, e.g. a contract from 10
            // March printed for March starts at 10 March.
            for (var dataDD = Math2.Max(zatrudnionyOd, okresOd); dataDD <= Math2.Min(okresDo, zatrudnionyDo); dataDD = dataDD.AddDays(1))
            {
                var poprzedniDzien = dataDD.AddDays(-1);
                var nastepnyDzien = dataDD.AddDays(1);

                if (lastTP == null || !(lastTP.okresNOd <= poprzedniDzien && poprzedniDzien <= lastTP.okresNDo))
                {
                    //historia zmiany norm w kalendarzu
                    if (zatrudnionyOd <= poprzedniDzien && poprzedniDzien <= zatrudnionyDo)
                    {
                        var jakiKalPrac = cntrlAbsencje.KPJakiKalPrac(umowaId, poprzedniDzien);
                        lastTP = daneHarmonogramy.DajKPKalenNorOkresNaDzien(jakiKalPrac.Kalendarz, poprzedniDzien);
                        // The first fetched period seeds the other two caches, which are then
                        // checked against their own days below.
                        if (lastTk == null)
                        {
                            lastTk = lastTP;
                            lastTN = lastTP;
                        }
                    }
                    else
                    {
                        // A previous day outside employment, such as 9 March in the example above,
                        // gets no period here; lastTP is then filled from the current day's
                        // period.
                        lastTP = null;
                    }
                }

                if (lastTk == null || !(lastTk.okresNOd <= dataDD && dataDD <= lastTk.okresNDo))
                {
                    var jakiKalPrac = cntrlAbsencje.KPJakiKalPrac(umowaId, dataDD);
                    lastTk = daneHarmonogramy.DajKPKalenNorOkresNaDzien(jakiKalPrac.Kalendarz, dataDD);
                    // A new current period also replaces the next-day cache, which is checked
                    // again just below.
                    lastTN = lastTk;
                    if (lastTP == null)
                    {
                        lastTP = lastTk;
                    }
                }

                if (lastTN == null || !(lastTN.okresNOd <= nastepnyDzien && nastepnyDzien <= lastTN.okresNDo))
                {
                    if (zatrudnionyOd <= nastepnyDzien && nastepnyDzien <= zatrudnionyDo)
                    {
                        var jakiKalPrac = cntrlAbsencje.KPJakiKalPrac(umowaId, nastepnyDzien);
                        lastTN = daneHarmonogramy.DajKPKalenNorOkresNaDzien(jakiKalPrac.Kalendarz, nastepnyDzien);
                    }
                    else
                    {
                        // A next day after the employment end reuses the current day's period.
                        lastTN = lastTk;
                    }
                }

                var wydrukDanePracy = new KPCzPEwidWydrukDanePracy();
                result.Add(wydrukDanePracy);
                wydrukDanePracy.DataDD = dataDD;
                DniGodzRobocze dniGodzRobocze;
                // GodzNom stays unset when KPKalCzasRob returns false.
                if (cntrlAbsencje.KPKalCzasRob(dataDD, dataDD, umowaId, out dniGodzRobocze))
                {
                    wydrukDanePracy.GodzNom = dniGodzRobocze.GodzinyRobocze.InfraSqlHM;
                }

                // Only the first record entry for the date feeds the main row; it is null when the
                // record has no entry for that date.
                var godzinyPodstawoweCzEwid = lstKPCzPEwidRow.FirstOrDefault(x => x.DataDD == dataDD);
                PrzepiszDaneDoWydrukuKPCzPEwid(wydrukDanePracy, godzinyPodstawoweCzEwid, lastTP, lastTk, lastTN, kalendarzKod, kalendarzSystemCzasuPracy);

                var absencjeDzienne = absencje.Where(ab => ab.zakres.ZawierDzien(dataDD)).ToArray();
                // A single absence on a day without scheduled hours is folded into the main row,
                // with absence time equal to the nominal hours; two or more absences, or one on a
                // day with scheduled hours, each get their own row carrying the absence's own
                // working hours.
                if (absencjeDzienne.Length == 1 && wydrukDanePracy.GodzPracyHarm == null)
                {
                    //absencja 8 godzinowa
                    wydrukDanePracy.CzasAbsencji = wydrukDanePracy.GodzNom;
                    wydrukDanePracy.KodGodzin = absencjeDzienne[0].kodAbsencji;
                }
                else
                {
                    foreach (var absencja in absencjeDzienne)
                    {
                        var wydrukAbsencja = new KPCzPEwidWydrukDanePracy();
                        wydrukAbsencja.DataDD = dataDD;
                        wydrukAbsencja.KodGodzin = absencja.kodAbsencji;
                        wydrukAbsencja.CzasAbsencji = absencja.godzRobocze;
                        // godzinyPodstawoweCzEwid is null when the record has no row for this
                        // date, and RodzajDnia is then left unset.
                        if (godzinyPodstawoweCzEwid != null)
                            wydrukAbsencja.RodzajDnia = godzinyPodstawoweCzEwid.RodzajDnia;
                        // Hourly absences also carry start and end dates and times; each .Value
                        // throws if that field is null.
                        if (absencja.godzinowa.Value)
                        {
                            wydrukAbsencja.DataRozp = absencja.dataOd.Value.Date;
                            wydrukAbsencja.DataZak = absencja.dataDo.Value.Date;
                            wydrukAbsencja.GodzRozp = new WymiarCzasuHMS(absencja.godzRozpocz.Value).InfraSqlHM;
                            wydrukAbsencja.GodzZak = new WymiarCzasuHMS(absencja.godzZakoncz.Value).InfraSqlHM;
                        }
                        result.Add(wydrukAbsencja);
                    }
                }

                // Each other record row for the day that has scheduled or worked hours adds an extra
                // detail row after the day row and its absence rows.
                foreach (var detail in lstKPCzPEwidRow.Where(x => x.DataDD == dataDD && x != godzinyPodstawoweCzEwid && (x.IsGodzinyPracyHarmNull() == false || x.IsGodzinyPrzepracowaneNull() == false)))
                {
                    var wydrukDetail = new KPCzPEwidWydrukDanePracy();
                    wydrukDetail.DataDD = dataDD;
                    PrzepiszDaneDoWydrukuKPCzPEwid(wydrukDetail, detail, lastTP, lastTk, lastTN, kalendarzKod, kalendarzSystemCzasuPracy);
                    result.Add(wydrukDetail);
                }
            }
            // With no employed days in the month the array is empty.
            return result.ToArray();
        }
    }
}
