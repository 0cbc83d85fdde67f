/*
 * Builds one employee contract's monthly pay-card components on a payroll list, and adds proration
 * corrections for days in the month outside the employment period. It first reads the working
 * calendar to count working days and etat-scaled hours in the month before the contract start,
 * when no earlier contract runs right up to it, and after the contract end, when no next contract
 * starts within the month. It then loads the pay-card rows and keeps only those that are still
 * current, valid in the month and allowed by the payroll template. Rows are walked in groups of
 * the same component code, and mid-month changes or expiry build up a difference. At each group's
 * last row the amount is written as a "Wg umowy" component, and for prorated components a
 * "Korekta-DataUm" component takes off the days outside employment. A missing calendar writes a
 * report entry and returns, and components already written for earlier codes stay in place.
 */
using System;
using System.Data;
using System.Linq;
using Infra.KP.Dziedzinowa;
using Infra.KP.Kadry.KPEKP.Logika;
using Infra.KP.Kadry.KPZATR.Logika;
using Infra.KP.Slowniki;
using Infra.KP.Wspolne.Model;
using Infra.Obliczenia;
using Infra.GarmeTor;
using Infra.GarmeTor.XKP.StrukturyDanychKP;
using Infra.GarmeTor.XKPSlowniki;

namespace Infra.KP.ListaPlac 
{
    public partial class CntrlListaPlac
    {


        /// <summary>
        /// Works on one employee (pNrEwid) for one list (pRejestr, pOkres, pRok, pMiesiac,
        /// pNrListy). pNrUmowyUmowy selects the pay card and calendar, while pNrUmowyWyplaty keys
        /// the list components. pDataOdPrac and pDataDoPrac are the employment bounds compared
        /// against the payroll month.
        /// </summary>
        private void KPLPEtap10_SkPlacNowa(char pRejestr, int pOkres, int pRok, int pMiesiac, int pNrListy, int pNrEwid,
            char pTypUmowy, string pNrUmowyWyplaty, int pRokNalezny, int pMiesiacNalezny, DateTime pDataOdPrac, DateTime pDataDoPrac,
            string pWzorzec, string pNrUmowyUmowy, bool pJestWieleUmowWMiesiacu, DniGodzRobocze pCzasGodzinPrzepracowany)
        {
            // The register object is passed to every currency recalculation below.
            KPWyplatyRejestr pRej = KPWyplatyRejestr.DajObiekt(pOkres, pRejestr, pRok, pMiesiac, pNrListy);

            DateTime pierwszyDzienMiesiaca = new DateTime(pRok, pMiesiac, 1);

            // dataDo is the last day of the payroll month: first day, plus one month, minus one
            // day. For a 30-day month it is day 30.
            DateTime dataDo = new DateTime(pRok, pMiesiac, 1).AddMonths(1).AddDays(-1);
            DateTime pNaleznyDo = new DateTime(pRokNalezny, pMiesiacNalezny, 1).AddMonths(1).AddDays(-1);

            // These accumulators start at zero, so a contract covering the whole month leaves both
            // day counts at 0 and the date correction further down is skipped.
            decimal ileDniRoboczychPrzed = 0;
            // czas przepracowany przez pracownika przed datą zatrudnienia
            WymiarCzasuHMS sumaCzasPracyPrzed = WymiarCzasuHMS.Zero;
            // wymiarKzpPrac and wymiarKzpCzasowyPr hold the whole month's working days and scaled
            // hours, used as denominators for the "before start" proration.
            decimal wymiarKzpPrac = 0;
            WymiarCzasuHMS wymiarKzpCzasowyPr = WymiarCzasuHMS.Zero;
            decimal ileDniRoboczychPo = 0;
            // czas po dacie zakończenia umowy
            WymiarCzasuHMS sumaCzasPracyPo = WymiarCzasuHMS.Zero;
            // wymiarKzpPraco and wymiarKzpCzasowyPo hold the same whole-month totals for the
            // "after end" proration, taken from the calendar in force at the end date.
            decimal wymiarKzpPraco = 0;
            WymiarCzasuHMS wymiarKzpCzasowyPo = WymiarCzasuHMS.Zero;

            // Takes the latest record before month end for this contract. Its sysWynagr picks the
            // salary-system entry, and its kalendarz number appears in the calendar error
            // messages.
            var kkhp = KPKHP.DajObiektOstatniPrzedDataTylkoUA(pNrEwid, pTypUmowy, pNrUmowyUmowy, dataDo);

            var slSysPl = KPSlSysPl.DajObiekt("XSW", kkhp.sysWynagr);

            WymiarEtatu wymEtat = new WymiarEtatu().FromString00L00M(kkhp.etat);

           

            // The same indeksK is written into every component created or modified below.
            var indeksK = SzukajXIndeksK(pRok, pMiesiac, pNrEwid, pTypUmowy, pNrUmowyWyplaty);

            KrotkieDaneUmowy poprzednia = null;

            CntrlAbsencje absencje = new CntrlAbsencje(upr);

            // Days before the start are measured only when the contract begins after the first of
            // the month.
            if (pDataOdPrac > pierwszyDzienMiesiaca)
            {
                CntrlZatrudnienie kartoteka = new CntrlZatrudnienie(upr);
                UmowaIdentyfikator idPopUmowy = kartoteka.DajPoprzedniaUmowe(new UmowaIdentyfikator(pNrEwid, pTypUmowy, pNrUmowyUmowy));
                if (idPopUmowy != null)
                {
                    poprzednia = kartoteka.DajUmoweKrotkieDane(idPopUmowy);
                }

                // Missing days are counted only when there is no earlier contract, or it ended
                // more than one day before the start. A contract ending the day before leaves no
                // gap and nothing is counted.
                if (poprzednia == null || (poprzednia.DataZakoncz.HasValue && poprzednia.DataZakoncz.Value.AddDays(1) < pDataOdPrac))
                {
                    // Counting starts at the first of the month, or the day after the earlier
                    // contract ended if that is later. For example, a month from day 1, an earlier
                    // contract ending day 4 and a start on day 10 counts days 5 to 9.
                    var dataOdPop = poprzednia == null ? pierwszyDzienMiesiaca : Math2.Max(pierwszyDzienMiesiaca, poprzednia.DataZakoncz.Value.AddDays(1));

                    // The calendar and etat in force on the start date are used for both the gap
                    // and the whole-month totals.
                    var jakKalPrac = absencje.KPJakiKalPrac(pNrEwid, "1", pNrUmowyUmowy, pDataOdPrac);

                    WymiarEtatu wymEtat2 = new WymiarEtatu().FromString00L00M(jakKalPrac.Etat);

                    var tabelaKalendarza = KPKalenDaty.DajWierszeZaOkres(jakKalPrac.Kalendarz, pierwszyDzienMiesiaca, dataDo);

                    // Without calendar rows no proration is possible. The error is logged with
                    // severity 3 and the whole method stops before any component is written.
                    if (tabelaKalendarza == null || tabelaKalendarza.Rows.Count == 0)                      //MZ.14 Niekompletny kalendarz nr
                    {
                        KPLPRaport_Zapisz(pRejestr, pRok, pMiesiac, pNrListy, 3, "Niekompletny kalendarz nr " + kkhp.kalendarz.ToString());
                        return;
                    }

                    // A day counts as a working day when its norm hours are positive. Nominal
                    // hours are scaled by the etat fraction. Because numerator and denominator use
                    // the same wymEtat2, the etat cancels out in the later hour ratio.
                    for (int i = 0; i < tabelaKalendarza.Rows.Count; i++)
                    { 
                        KPKalenDaty kk = KPKalenDaty.DataRow2KPKalenDaty(tabelaKalendarza.Rows[i]);
                        // Only days from dataOdPop through the day before pDataOdPrac fall into
                        // the "before" sums.
                        if (dataOdPop <= kk.dataDD && kk.dataDD <= pDataOdPrac.AddDays(-1))
                        {
                            if (kk.godzNomNorma > 0)
                                ileDniRoboczychPrzed++;

                            var czasPracyPrzed = WymiarCzasuHMS.FromInfraSqlHM(kk.godzNom); // po prostu wymiar czasowy
                            sumaCzasPracyPrzed += czasPracyPrzed * wymEtat2.DecimalEtat; // ten czas powinienem przeliczyc o etat aby prowadzic pracownika
                        }

                        // These totals cover every calendar row in the month, regardless of the
                        // gap range.
                        if (kk.godzNomNorma > 0)
                        {
                            wymiarKzpPrac++;
                        }
                        var czasPracyKzpPrz = WymiarCzasuHMS.FromInfraSqlHM(kk.godzNom); // po prostu wymiar czasowy
                        wymiarKzpCzasowyPr += czasPracyKzpPrz * wymEtat2.DecimalEtat; // ten czas powinienem przeliczyc o etat aby prowadzic pracownika
                    }
                } 
            }

            KrotkieDaneUmowy nastepna = null;
            // Days after the end are measured only when employment stops before the last day of
            // the month.
            if (pDataDoPrac < dataDo)
            {
                CntrlZatrudnienie kartoteka = new CntrlZatrudnienie(upr);
                UmowaIdentyfikator idNMSkl = kartoteka.DajNastepnaUmowe(new UmowaIdentyfikator(pNrEwid, pTypUmowy, pNrUmowyUmowy));
                nastepna = null;
                if (idNMSkl != null)
                {
                    nastepna = kartoteka.DajUmoweKrotkieDane(idNMSkl);
                }

                // Days after the end are counted when there is no next contract, or it starts
                // after this month. A next contract starting inside the month, even after a gap,
                // suppresses this counting.
                if (nastepna == null || nastepna.DataUmowyOd > dataDo)
                {

                    // The calendar and etat in force on the end date are used here.
                    var jakKalPrac = absencje.KPJakiKalPrac(pNrEwid, "1", pNrUmowyUmowy, pDataDoPrac);

                    WymiarEtatu wymEtat3 = new WymiarEtatu().FromString00L00M(jakKalPrac.Etat);

                    var tabelaKalendarza = KPKalenDaty.DajWierszeZaOkres(jakKalPrac.Kalendarz, pierwszyDzienMiesiaca, dataDo);

                    // Same missing-calendar stop as above.
                    if (tabelaKalendarza == null || tabelaKalendarza.Rows.Count == 0)                      //MZ.14 Niekompletny kalendarz nr
                    {
                        KPLPRaport_Zapisz(pRejestr, pRok, pMiesiac, pNrListy, 3, "Niekompletny kalendarz nr " + kkhp.kalendarz.ToString());
                        return;
                    }

                    for (int i = 0; i < tabelaKalendarza.Rows.Count; i++)
                    { 
                        KPKalenDaty kk = KPKalenDaty.DataRow2KPKalenDaty(tabelaKalendarza.Rows[i]);
                        // Only days from the day after pDataDoPrac through month end fall into the
                        // "after" sums. The whole-month totals below again use every row.
                        if (pDataDoPrac.AddDays(1) <= kk.dataDD && kk.dataDD <= dataDo)
                        {
                            if (kk.godzNomNorma > 0)
                                ileDniRoboczychPo++;

                            var czasPracyPo = WymiarCzasuHMS.FromInfraSqlHM(kk.godzNom); // po prostu wymiar czasowy
                            sumaCzasPracyPo += czasPracyPo * wymEtat3.DecimalEtat; // ten czas powinienem przeliczyc o etat aby prowadzic pracownika
                        }
                        if (kk.godzNomNorma > 0)
                        {
                            wymiarKzpPraco++;
                        }
                        var czasPracyKzpPo = WymiarCzasuHMS.FromInfraSqlHM(kk.godzNom); // po prostu wymiar czasowy
                        wymiarKzpCzasowyPo += czasPracyKzpPo * wymEtat3.DecimalEtat; // ten czas powinienem przeliczyc o etat aby prowadzic pracownika
                    }
                } 
            }


            // Reads the pay-card rows for contract type '1' up to month end. The loops below rely
            // on rows of the same component code lying next to each other.
            var tabela1 = KPKUPlace.DajWierszeNrEwidTypUmowyNrUmowyDoDaty(pNrEwid, '1', pNrUmowyUmowy, dataDo, true);


            if (tabela1.Rows.Count > 0)
            {
                var tabela = (from DataRow r in tabela1.Rows select KPKUPlace.DataRow2KPKUPlace(r)).ToArray();

                // Distinct change dates, newest first. Each row is expected to have a dataZmiany
                // value.
                DateTime[] dats = tabela.Select(p => p.dataZmiany.Value).Distinct().OrderByDescending(d => d).ToArray();

                var pierwszaWaznaZmianaKUPlace = dats[0];


                // If the newest change falls after the first of the month, the cutoff moves back
                // to the newest change strictly before the first. For example, with changes on day
                // 15 of this month, the first of last month and earlier ones, the cutoff becomes
                // the first of last month. If no older date exists, the newest date stays as the
                // cutoff.
                if (pierwszaWaznaZmianaKUPlace > pierwszyDzienMiesiaca)
                {
                    for (int i = 1; i < dats.Length; i++)
                    {
                        if (dats[i] < pierwszyDzienMiesiaca)
                        {
                            pierwszaWaznaZmianaKUPlace = dats[i];
                            break;
                        }
                    }
                }

                // Codes with at least one row on or after the cutoff are kept with all their rows,
                // including older ones. The array is sorted because BinarySearch needs sorted
                // input.
                var wybrane = tabela.Where(p => p.dataZmiany.Value >= pierwszaWaznaZmianaKUPlace).Select(p => p.kodSkladn).Distinct().ToArray();
                Array.Sort(wybrane);


                // Iterates backwards so that removing a row does not shift rows still to be
                // visited.
                for (int j1 = tabela1.Rows.Count - 1; j1 >= 0; j1--)
                {
                    var row = tabela1.Rows[j1];
                    KPKUPlace kpKUPlace1 = KPKUPlace.DataRow2KPKUPlace(row);
                    int i1 = Array.BinarySearch(wybrane, kpKUPlace1.kodSkladn);

                    if (i1 < 0)
                    {
                        tabela1.Rows.Remove(row);
                    }
                }

            }

            DataTable poprzedniaUmowa = null;

            // The earlier contract's pay card up to the day before the start is loaded only when
            // that contract touches this one: it has no end date, or it ends no earlier than the
            // day before the start.
            if (poprzednia != null && (!poprzednia.DataZakoncz.HasValue || poprzednia.DataZakoncz.Value.AddDays(1) >= pDataOdPrac))
                poprzedniaUmowa = KPKUPlace.DajWierszeNrEwidTypUmowyNrUmowyDoDaty(pNrEwid, '1', poprzednia.NrUmowy, pDataOdPrac.AddDays(-1), true);

            // Filters backwards so rows can be removed in place. Taken together, the validity test
            // keeps a row whose dataWazn is empty or falls on or after the first of the month.
            for (int i1 = tabela1.Rows.Count - 1; i1 >= 0; i1--)
            {
                var row = tabela1.Rows[i1];
                KPKUPlace kpKUPlace1 = KPKUPlace.DataRow2KPKUPlace(row);
                // #4580 uwzględnienie data ważności
                var czyDoLp =
                    (!kpKUPlace1.dataWazn.HasValue || kpKUPlace1.dataWazn >= dataDo || // i warunek - lub nie ma value w dacie wazn 
                        (kpKUPlace1.dataWazn < dataDo && kpKUPlace1.dataWazn >= pierwszyDzienMiesiaca)); // lub dataWazn < konca okresu oraz data wazn > pocz. miesiaca - czyli w zakresie

                //  jest wzorzec umowy i obejmuje wszystkie składniki lub zawiera ten skladnik
                var czyDoLpW = pWzorzec.Length > 0;

                // An empty pWzorzec removes every row, so no component is written for a contract
                // without a template.
                if (!czyDoLp || !czyDoLpW)
                {
                    tabela1.Rows.Remove(row);
                }
                else
                {
                    // Template type '1' keeps every component. Type '2' keeps only components
                    // listed for the template. Any other type removes the row.
                    var wzorzec = KPWyplatyWzorce.DajObiekt(pWzorzec);
                    czyDoLpW = wzorzec.jakZSS_typU == '1' || (wzorzec.jakZSS_typU == '2' && KPWyplatyWzorceSkladniki.CzyIstnieje(pWzorzec, kpKUPlace1.kodSkladn));

                    if (!czyDoLpW)
                    {
                        tabela1.Rows.Remove(row);
                    }
                }
            }

            // These values carry state across the rows of one component group and are reset after
            // the group's components are written.
            decimal ilePrzed = 0;
            decimal ilePo = 0;
            decimal obliczonaWartoscSkl = 0;
            decimal roznicaPoKoreceSkladnikaOP = 0;
            int iloscDni = 0;

            for (int i1 = 0; i1 < tabela1.Rows.Count; i1++)
            {
                string kodOsk = "";

                KPKUPlace kpKUPlace1 = KPKUPlace.DataRow2KPKUPlace(tabela1.Rows[i1]);
                KPKUPlace kpKUPlaceNastep = null;
                // kpKUPlaceNastep holds the preceding row of the same code. It is null only for
                // the first row of a group, which seeds ilePrzed and ilePo.
                if (i1 > 0 && tabela1.Rows[i1 - 1]["KodSkladn"].ToString() == kpKUPlace1.kodSkladn)
                {
                    kpKUPlaceNastep = KPKUPlace.DataRow2KPKUPlace(tabela1.Rows[i1 - 1]);
                }

                var slSk = XSlSkPl.DajObiekt(kpKUPlace1.kodSkladn);

                // Only components whose rodzajMiaryEw is 'W' are prorated by change date. Others
                // simply take the last row's value for the whole month.
                if (slSk.rodzajMiaryEw == 'W')
                {
                    if (kpKUPlaceNastep == null)
                    {
                        // A first row already in force on the first of the month gives the full
                        // value.
                        if (kpKUPlace1.dataZmiany.Value <= pierwszyDzienMiesiaca)
                        {
                            ilePrzed = kpKUPlace1.wartosc.Value;
                            ilePo = ilePrzed;
                        }
                        else // mam zmiane w tym okresie
                        { 
                            // A first row that takes effect inside the month takes its starting
                            // value from the adjoining earlier contract when it has a matching
                            // row. Otherwise it uses the row's own value, which means no
                            // change-date difference arises later for that row.
                            if (poprzedniaUmowa != null)
                            {
                                // Picks the earlier contract's latest row for this code that is
                                // dated on or before the start and still valid on it.
                                var pop2 = poprzedniaUmowa.Rows.Cast<DataRow>().
                                        Select(row => new { row, kPlace = KPKUPlace.DataRow2KPKUPlace(row) }).
                                        Where(a => a.kPlace.kodSkladn == kpKUPlace1.kodSkladn &&
                                        a.kPlace.dataZmiany.Value <= pDataOdPrac && (!a.kPlace.dataWazn.HasValue || a.kPlace.dataWazn.Value >= pDataOdPrac)).
                                OrderByDescending(a => a.kPlace.dataZmiany).Select(a => a.kPlace).FirstOrDefault();

                                if (pop2 != null)
                                {
                                    ilePrzed = pop2.wartosc.Value;
                                    ilePo = ilePrzed;
                                }
                                else
                                {
                                    ilePrzed = kpKUPlace1.wartosc.Value;
                                    ilePo = ilePrzed;
                                }
                            }
                            else
                            {
                                ilePrzed = kpKUPlace1.wartosc.Value;
                                ilePo = ilePrzed;
                            }
                        }
                    }



                    var czyMaTylkoZmianeDatyWaznosci = false;

                    // The expiry test runs only when dataWazn falls inside the month before its
                    // last day.
                    if (kpKUPlace1.dataWazn.HasValue && kpKUPlace1.dataWazn >= pierwszyDzienMiesiaca && kpKUPlace1.dataWazn.Value < dataDo)
                    {
                        // The component counts as simply expiring when there is no row for it
                        // dated the day after its expiry.
                        czyMaTylkoZmianeDatyWaznosci = !KPKUPlace.CzyIstniejeDataZmianyDlaSkladnika(kpKUPlace1.nrEwid.Value, kpKUPlace1.typUmowy.Value, kpKUPlace1.nrUmowy, kpKUPlace1.kodSkladn, kpKUPlace1.dataWazn.Value.AddDays(1));
                    }

                    // A row in force from the month start with no mid-month expiry just sets the
                    // value.
                    if (kpKUPlace1.dataZmiany.Value <= pierwszyDzienMiesiaca && czyMaTylkoZmianeDatyWaznosci == false)
                    {
                        ilePrzed = kpKUPlace1.wartosc.Value;
                        ilePo = ilePrzed;
                    }
                    // czyli jest tylko data waznosci 
                    else if (kpKUPlace1.dataZmiany.Value <= pierwszyDzienMiesiaca & czyMaTylkoZmianeDatyWaznosci == true)
                    {
                        // Uses the calendar in force on the expiry date and counts working days
                        // over the whole month.
                        var jakKalPrac = absencje.KPJakiKalPrac(pNrEwid, pTypUmowy.ToString(), pNrUmowyUmowy, kpKUPlace1.dataWazn.Value);

                        var tabelaKalendarza = KPKalenDaty.DajWierszeZaOkres(jakKalPrac.Kalendarz, pierwszyDzienMiesiaca, dataDo);

                        if (tabelaKalendarza == null || tabelaKalendarza.Rows.Count == 0)                      //MZ.14 Niekompletny kalendarz nr
                        {
                            KPLPRaport_Zapisz(pRejestr, pRok, pMiesiac, pNrListy, 3, "Niekompletny kalendarz nr " + jakKalPrac.Kalendarz);
                            return;
                        }

                        int iloscDniLiczonychPoleceniemZPrzedDatyZmianyKartyWynagrodzen = 0;
                        int iloscDniLiczonychTym3 = 0;
                        for (int i2 = 0; i2 < tabelaKalendarza.Rows.Count; i2++)
                        {
                            KPKalenDaty kk = KPKalenDaty.DataRow2KPKalenDaty(tabelaKalendarza.Rows[i2]);

                            if (kk.godzNomNorma > 0)
                            {
                                iloscDniLiczonychPoleceniemZPrzedDatyZmianyKartyWynagrodzen++;

                                if (kk.dataDD > kpKUPlace1.dataWazn.Value)
                                {
                                    iloscDniLiczonychTym3++;
                                }
                            }
                        }

                        // With no working days in the calendar, no reduction is made.
                        if (iloscDniLiczonychPoleceniemZPrzedDatyZmianyKartyWynagrodzen != 0)
                        {
                            // The component expires mid-month with no change dated the next day.
                            // The days after dataWazn are taken off. For example, 22 working days
                            // with 8 of them after dataWazn, on a value of 2200, gives
                            // -800.
                            roznicaPoKoreceSkladnikaOP -= Math.Round(
                                kpKUPlace1.wartosc.Value * iloscDniLiczonychTym3
                                / iloscDniLiczonychPoleceniemZPrzedDatyZmianyKartyWynagrodzen, 2, MidpointRounding.AwayFromZero);
                        }
                        ilePrzed = kpKUPlace1.wartosc.Value;
                        ilePo = ilePrzed;
                    }
                    else if (kpKUPlace1.wartosc != ilePo)
                    {
                        // Uses the calendar in force on the change date. iloscDni is the month's
                        // working day count and is later stored as iloscDniPracy.
                        var jakKalPrac = absencje.KPJakiKalPrac(pNrEwid, pTypUmowy.ToString(), pNrUmowyUmowy, kpKUPlace1.dataZmiany.Value);

                        var tabelaKalendarza = KPKalenDaty.DajWierszeZaOkres(jakKalPrac.Kalendarz, pierwszyDzienMiesiaca, dataDo);

                        if (tabelaKalendarza == null || tabelaKalendarza.Rows.Count == 0)                      //MZ.14 Niekompletny kalendarz nr
                        {
                            KPLPRaport_Zapisz(pRejestr, pRok, pMiesiac, pNrListy, 3, "Niekompletny kalendarz nr " + jakKalPrac.Kalendarz);
                            return;
                        }

                        iloscDni = 0;
                        int iloscDniLiczonychTym3 = 0;
                        for (int i2 = 0; i2 < tabelaKalendarza.Rows.Count; i2++)
                        {
                            KPKalenDaty kk = KPKalenDaty.DataRow2KPKalenDaty(tabelaKalendarza.Rows[i2]);

                            if (kk.godzNomNorma > 0)
                            {
                                iloscDni++;

                                // Days on or after the change date count toward the new value.
                                if (kk.dataDD >= kpKUPlace1.dataZmiany.Value)
                                {
                                    iloscDniLiczonychTym3++;
                                }
                            }
                        }


                        if (iloscDni != 0)
                        {
                            // Adds the change-date delta for the days from dataZmiany to month
                            // end. For example, going from 3000 to 3300 with 11 of 22 days gives
                            // +150. iloscDni is recounted for each row and reset again after
                            // the component is posted.
                            roznicaPoKoreceSkladnikaOP += Math.Round(
                                (kpKUPlace1.wartosc.Value - ilePo) * iloscDniLiczonychTym3
                                / iloscDni, 2, MidpointRounding.AwayFromZero);
                        }

                        // ilePo becomes the new running value, so a second change in the same
                        // month is measured against this one. ilePrzed keeps the value the month
                        // started with.
                        ilePo = kpKUPlace1.wartosc.Value;

                    }
                }
                else
                {
                    // Non-'W' components take each row's value, so the group's last row decides
                    // the amount.
                    ilePrzed = kpKUPlace1.wartosc.Value;
                    ilePo = ilePrzed;
                }

                // kodOsk marks the component that the salary system names as its rule code. A 'G'
                // rate type there excludes it from the date correction below.
                if (slSysPl != null && slSysPl.kodZasad == kpKUPlace1.kodSkladn)
                {
                    kodOsk = slSysPl.rodzajStawki.ToString();
                }


                KPKUPlace kpKUPlaceNast = null;
                // kpKUPlaceNast is set only when the next row has the same code.
                if (i1 < tabela1.Rows.Count - 1 && tabela1.Rows[i1 + 1]["KodSkladn"].ToString() == kpKUPlace1.kodSkladn)
                {
                    kpKUPlaceNast = KPKUPlace.DataRow2KPKUPlace(tabela1.Rows[i1 + 1]);
                }

                // Components are written only at the last row of a code group, after all its
                // changes have been folded into ilePrzed and roznicaPoKoreceSkladnikaOP.
                if (i1 + 1 == tabela1.Rows.Count || kpKUPlaceNast == null || (kpKUPlaceNast != null && kpKUPlace1.kodSkladn != kpKUPlaceNast.kodSkladn))
                {
                    // The podstDodat value written into both component kinds comes from this
                    // object.
                    var umowaDodObcie = KPKUPiC.DajObiekt(kpKUPlace1.typUmowy.Value, pNrEwid, pNrUmowyWyplaty);

                    // Looks for an existing "Wg umowy" component for this list, employee, payout
                    // contract and code.
                    var tym12345 = KPWyplatySkladniki.DajObiekt(pOkres, pRejestr, pRok, pMiesiac, pNrListy, "Wg umowy", pNrEwid, pNrUmowyWyplaty, kpKUPlace1.kodSkladn);


                    // Only a component created by this stage ("10") is updated. If one exists from
                    // another stage, it is left as is and a new row is added next to it.
                    if (tym12345 != null && tym12345.pochodzenieEtap == "10")
                    {

                        tym12345.typUmowy = kpKUPlace1.typUmowy.Value;
                        tym12345.nrUmowy = kpKUPlace1.nrUmowy;
                        tym12345.podstDodat = umowaDodObcie.podstDodat;
                        tym12345.nrAbsencji = null;
                        tym12345.nrZasilku = null;
                        tym12345.rokNalezny = pRok;
                        tym12345.mcNalezny = pMiesiac;
                        tym12345.kwartalNalezny = 0;
                        tym12345.syWaluty = kpKUPlace1.waluta;
                        tym12345.okresAbsOd = null;
                        tym12345.okresAbsDo = null;
                        // For prorated components or 'G' rates, the correction is added to the
                        // existing amount. Otherwise the stored value is replaced by the
                        // base rate plus the correction.
                        if (slSk.sposKorektyTerU > '0' || (slSysPl != null && slSysPl.rodzajStawki == 'G'))
                        {
                            tym12345.wartoscLP = tym12345.wartoscLP + roznicaPoKoreceSkladnikaOP;
                        }
                        else

                            tym12345.wartoscLP = ilePrzed + roznicaPoKoreceSkladnikaOP;
                        tym12345.symbDokPlac = "";
                        tym12345.nrDokumZrodlo = "";


                        tym12345.pochodzenieEtap = "10";
                        tym12345.kolejnoscObliczania = slSk.kolejnoscOblicz;
                        tym12345.kolejnoscPotracania = slSk.kolejnoscPotrac;
                        tym12345.iloscDniPracy = iloscDni;
                        tym12345.dniRobAbsencji = 0;
                        tym12345.godzRobAbsencji = 0;
                        tym12345.indeksK = indeksK;

                        // Recomputes the currency amounts from the balance currency of the
                        // component's period before saving.
                        KPLPOblicz_WyplatyWaluty(XFirmaCechy.DajWaluteBilansowa(tym12345.okresO.Value), tym12345, pRej);

                        tym12345.Modyfikuj();
                    }
                    else
                    {
                        // The new position id is one more than the list's current maximum.
                        var numer = KPWyplatySkladniki.DajMaxIdPozycjiLP(pOkres, pRejestr, pRok, pMiesiac, pNrListy) + 1;
                        var tym12345d = new KPWyplatySkladniki(pOkres, pRejestr, pRok, pMiesiac, pNrListy, numer, pNrEwid, pNrUmowyWyplaty, kpKUPlace1.typUmowy.Value, pNrUmowyUmowy, umowaDodObcie.podstDodat, kpKUPlace1.kodSkladn, "Wg umowy", ilePrzed + roznicaPoKoreceSkladnikaOP, null, null, null, null, pRok, pMiesiac, 0, kpKUPlace1.waluta, 0, 0, 0, 0, "", "", "10", slSk.kolejnoscOblicz, slSk.kolejnoscPotrac, iloscDni, 0, 0, indeksK, upr.Login, DateTime.Now.Date);

                        KPLPOblicz_WyplatyWaluty(XFirmaCechy.DajWaluteBilansowa(tym12345d.okresO.Value), tym12345d, pRej);

                        // A zero amount is not written to the list.
                        if (tym12345d.wartoscLP != 0) //Roznica
                        {
                            tym12345d.DopiszAutoLP();
                        }
                    }


                    // The date correction is needed only when the month has working days before
                    // the start or after the end outside any adjoining contract.
                    if (ileDniRoboczychPrzed > 0 || ileDniRoboczychPo > 0)
                    {
                        // It applies only to components with a positive sposKorektyTerU that are
                        // not the salary system's 'G' rate component.
                        if (slSk.sposKorektyTerU > '0' && kodOsk != "G")
                        {
                            if (ileDniRoboczychPrzed > 0)
                            {
                                bool found = false;
                                // The value for the days before the start comes from the adjoining
                                // earlier contract's matching row, if any.
                                if (poprzedniaUmowa != null)
                                {
                                    var pop2 = poprzedniaUmowa.Rows.Cast<DataRow>().
                                        Select(row => new { row, kPlace = KPKUPlace.DataRow2KPKUPlace(row) }).
                                        Where(a => a.kPlace.kodSkladn == kpKUPlace1.kodSkladn &&
                                        a.kPlace.dataZmiany.Value <= pDataOdPrac && (!a.kPlace.dataWazn.HasValue || a.kPlace.dataWazn.Value >= pDataOdPrac)).
                                OrderByDescending(a => a.kPlace.dataZmiany).Select(a => a.kPlace).FirstOrDefault();

                                    if (pop2 != null)
                                    {
                                        obliczonaWartoscSkl = pop2.wartosc.Value;
                                        found = true;
                                    }
                                }

                                // Failing that, it looks back through this group for a row taking
                                // effect exactly on the start date. If there is none, the value
                                // stays 0 from the reset at the end of the previous group.
                                if (!found)
                                {
                                    for (int i2 = i1; i2 >= 0; i2--)
                                    {
                                        KPKUPlace k = KPKUPlace.DataRow2KPKUPlace(tabela1.Rows[i2]);
                                        if (k.kodSkladn != kpKUPlace1.kodSkladn)
                                            break;

                                        if (k.dataZmiany.Value == pDataOdPrac)
                                        {
                                            obliczonaWartoscSkl = k.wartosc.Value;
                                            break;
                                        }
                                    }
                                }

                                try
                                {
                                    // A sposKorektyTerU of '1' prorates by hours and any other
                                    // positive value by days. For example, a value of 4400 with 5
                                    // of 22 working days before the start gives 1000. A zero
                                    // denominator throws, and the catch sets the amount to 0.
                                    obliczonaWartoscSkl = Math.Round(obliczonaWartoscSkl * (slSk.sposKorektyTerU != '1' ? ileDniRoboczychPrzed / wymiarKzpPrac : sumaCzasPracyPrzed.DecimalHM / wymiarKzpCzasowyPr.DecimalHM), 2, MidpointRounding.AwayFromZero);
                                }
                                catch
                                {
                                    obliczonaWartoscSkl = 0;
                                }
                            }
                            else
                            {
                                obliczonaWartoscSkl = 0;
                            }
                            if (ileDniRoboczychPo > 0)
                            {
                                // roznicaPoKoreceSkladnikaOP is reused here for the after-end
                                // share. The "Wg umowy" amount it fed has already been written, so
                                // that value is not affected.
                                roznicaPoKoreceSkladnikaOP = kpKUPlace1.wartosc.Value;
                                try
                                {
                                    // Same ratio choice as for the days before. For example, 4400
                                    // with 3 of 22 days after the end gives 600.
                                    roznicaPoKoreceSkladnikaOP = Math.Round(roznicaPoKoreceSkladnikaOP * (slSk.sposKorektyTerU != '1' ? ileDniRoboczychPo / wymiarKzpPraco : sumaCzasPracyPo.DecimalHM / wymiarKzpCzasowyPo.DecimalHM), 2, MidpointRounding.AwayFromZero);
                                }
                                catch
                                {
                                    roznicaPoKoreceSkladnikaOP = 0;
                                }
                            }
                            else
                            {
                                roznicaPoKoreceSkladnikaOP = 0;
                            }
                            // Both shares are deducted. With the examples above the correction is
                            // -1000 - 600 = -1600.
                            var roznica = -obliczonaWartoscSkl - roznicaPoKoreceSkladnikaOP;

                            // The correction lives in a separate "Korekta-DataUm" component for
                            // the same code. Unlike the update above, it does not check the stage.
                            tym12345 = KPWyplatySkladniki.DajObiekt(pOkres, pRejestr, pRok, pMiesiac, pNrListy, "Korekta-DataUm", pNrEwid, pNrUmowyWyplaty, kpKUPlace1.kodSkladn);

                            // jesli już mam założon to modyfikuje tylko 
                            if (tym12345 != null)
                            {
                                tym12345.typUmowy = kpKUPlace1.typUmowy.Value;
                                tym12345.nrUmowy = kpKUPlace1.nrUmowy;
                                tym12345.podstDodat = umowaDodObcie.podstDodat;
                                tym12345.nrAbsencji = null;
                                tym12345.nrZasilku = null;
                                tym12345.rokNalezny = pRok;
                                tym12345.mcNalezny = pMiesiac;
                                tym12345.kwartalNalezny = 0;
                                tym12345.syWaluty = kpKUPlace1.waluta;
                                tym12345.okresAbsOd = null;
                                tym12345.okresAbsDo = null;
                                // The correction is added to whatever amount the existing
                                // component already holds.
                                tym12345.wartoscLP = tym12345.wartoscLP + roznica;
                                tym12345.symbDokPlac = "";
                                tym12345.nrDokumZrodlo = "";

                                tym12345.pochodzenieEtap = "10";
                                tym12345.kolejnoscObliczania = slSk.kolejnoscOblicz;
                                tym12345.kolejnoscPotracania = slSk.kolejnoscPotrac;
                                tym12345.iloscDniPracy = iloscDni;
                                tym12345.dniRobAbsencji = 0;
                                tym12345.godzRobAbsencji = 0;
                                tym12345.indeksK = indeksK;

                                // Recalculates currency amounts before saving, as for the base
                                // component.
                                KPLPOblicz_WyplatyWaluty(XFirmaCechy.DajWaluteBilansowa(tym12345.okresO.Value), tym12345, pRej);

                                tym12345.Modyfikuj();
                            }
                            else  //  jeśli nie to dopisuje
                            {

                                var numer = KPWyplatySkladniki.DajMaxIdPozycjiLP(pOkres, pRejestr, pRok, pMiesiac, pNrListy) + 1;
                                var tym12345d = new KPWyplatySkladniki(pOkres, pRejestr, pRok, pMiesiac, pNrListy, numer, pNrEwid, pNrUmowyWyplaty, kpKUPlace1.typUmowy.Value, pNrUmowyUmowy, umowaDodObcie.podstDodat, kpKUPlace1.kodSkladn, "Korekta-DataUm", roznica, null, null, null, null, pRok, pMiesiac, 0, kpKUPlace1.waluta, 0, 0, 0, 0, "", "", "10", slSk.kolejnoscOblicz, slSk.kolejnoscPotrac, iloscDni, 0, 0, indeksK, upr.Login, DateTime.Now.Date);

                                KPLPOblicz_WyplatyWaluty(XFirmaCechy.DajWaluteBilansowa(tym12345d.okresO.Value), tym12345d, pRej);

                                // As with the base component, a zero correction is not written.
                                if (tym12345d.wartoscLP != 0)
                                {
                                    tym12345d.DopiszAutoLP();
                                }
                            }
                        }
                    }


                    // Resets the running state so the next code group starts from zero.
                    ilePo = 0;
                    roznicaPoKoreceSkladnikaOP = 0;
                    ilePrzed = 0;
                    obliczonaWartoscSkl = 0;
                    roznicaPoKoreceSkladnikaOP = 0;
                    iloscDni = 0;
                }
            }
        }
    }
}
