/*
 * Computes an averaged rate for a pay component, multiplies it by the start value and the weight,
 * and appends each step to a text log. KPAlgorytm7_Oblicz reads the algorithm's parameters and the
 * current pay system and base pay. It then either rebuilds the stored base for the settlement
 * month or walks back over earlier months, reusing stored bases or creating missing ones with
 * KPAlgorytm7_ObliczPodstawe. Both paths divide the par1 plus par2 amounts by the par3 hours, with
 * par2 scaled to the current base pay. KPAlgorytm7_ObliczPodstawe saves a new base record whenever
 * the month has a valid contract, and the caller may then update it.
 */
using Infra.Typy;
using System;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace Infra.KP.ListaPlac
{
    public partial class CntrlListaPlac
    {
        public decimal KPAlgorytm7_Oblicz(int pIdAlgorytmu, decimal pWartPocz, Infra.KP.Dziedzinowa.KPWyplatySkladniki pKPWS, DateTime pDataWyplaty, DateTime pDataCiaglosci, decimal pWartWaga, DataTable pRobSkladniki)
        {
            { // log
                // The log is deleted once it exceeds 10,000,000 bytes, so the append below starts
                // a new file instead of growing without limit.
                FileInfo fi = new FileInfo("c:\\temp\\LogAlgorytm7.txt");
                if (fi.Exists)
                {
                    if (fi.Length > 10000000)
                        fi.Delete();
                }
            }
            // The writer is opened before the try block. The finally below closes it on every
            // exit, including the return and any exception, so buffered log lines are written out.
            StreamWriter sw = new StreamWriter(new FileStream(@"c:\temp\LogAlgorytm7.txt", FileMode.Append), Encoding.UTF8);
            try
            {
            sw.WriteLine();
            sw.WriteLine("-----------------------------------------------------------");
            sw.WriteLine(DateTime.Now.ToString("yyyy-MM-dd hh:mm") + " " + pKPWS.nrEwid + " - Rodzaj urlopu=" + pKPWS.kodSkPl + "; Wart.pocz.=" + pWartPocz.ToString("n2"));


            decimal mnoznikPodst = 0;
            var algorytm = Infra.KP.Slowniki.KPAlgorytmy.DajObiekt(pIdAlgorytmu);
            string skladnik = algorytm.kodSkladn;
            string par1 = algorytm.wart_Par1;
            string par2 = algorytm.wart_Par2;
            string par3 = algorytm.wart_Par3;
            string par4 = algorytm.wart_Par4;
            string par5 = algorytm.wart_Par5;
            char podstDodat = pKPWS.podstDodat.Value;

            // This is the pay system in force on the last day of the settlement month; for 2024-02
            // the lookup date is 2024-02-29. The rate kind and the code passed to KPKUPlace both
            // come from this system's "XSW" dictionary entry.
            string sysWynagr = Dziedzinowa.KPKHP.DajObiektOstatniPrzedDataTylkoPUA(pKPWS.nrEwid.Value, pKPWS.typUmowy.Value, pKPWS.nrUmowyWyplaty, new DateTime(pKPWS.rokObrach.Value, pKPWS.mcObrach.Value, 1).AddMonths(1).AddDays(-1)).sysWynagr;
            var kpkup = Infra.KP.Dziedzinowa.KPKUPlace.DajObiektPrzedData(pKPWS.nrEwid.Value, pKPWS.typUmowy.Value, pKPWS.nrUmowyWyplaty, new DateTime(pKPWS.rokObrach.Value, pKPWS.mcObrach.Value, 1).AddMonths(1).AddDays(-1),
                Infra.KP.Slowniki.KPSlSysPl.DajObiekt("XSW", sysWynagr).kodZasad);


            Infra.KP.Kadry.KPZATR.Logika.CntrlZatrudnienie zatrCtrl = new Kadry.KPZATR.Logika.CntrlZatrudnienie(upr);
            // The first contract of the continuous chain supplies the start date compared in
            // ewentWakZmOpracPierwszyMies.
            var uid = zatrCtrl.DajPierwszaUmoweWCiaglosci(new GarmeTor.XKP.StrukturyDanychKP.UmowaIdentyfikator(pKPWS.nrEwid.Value, pKPWS.typUmowy.Value, pKPWS.nrUmowyWyplaty));
            var usd = zatrCtrl.DajUmoweKrotkieDane(uid);

            decimal wartPracaZasadnicza = 0;
            // Without a base pay record the current base pay stays 0. In the months-back path this
            // turns off par2 rescaling.
            if (kpkup != null)
                wartPracaZasadnicza = kpkup.wartosc.Value;
            sw.WriteLine("Rok obrach.=" + pKPWS.rokObrach.Value + " Mies obrach.=" + pKPWS.mcObrach.Value + "  Płaca zasadnicza bieżąca=" + (wartPracaZasadnicza).ToString("n2"));

            char rodzSkladn = Infra.KP.Slowniki.KPSlSysPl.DajObiekt("XSW", sysWynagr).rodzajStawki;
            // With an absence attached and par4 set to "T", the start value becomes hours from the
            // working-time calendar of the absence period. A value of 1 or more in magnitude is
            // replaced by all the hours with its sign, so 3 gives 16 for a 16-hour period. A
            // smaller value is a fraction, so 0.5 gives 8.
            if (pKPWS.nrAbsencji != null && par4 == "T")
            {
                var absCtrlu = new Infra.KP.Kadry.KPEKP.Logika.CntrlAbsencje(upr);
                Infra.GarmeTor.XKP.StrukturyDanychKP.DniGodzRobocze dgr;
                absCtrlu.KPKalCzasRob(pKPWS.okresAbsOd.Value, pKPWS.okresAbsDo.Value, pKPWS.nrEwid.Value, pKPWS.typUmowy.Value.ToString(), pKPWS.nrUmowy, out dgr);

                if (Math.Abs(pWartPocz) >= 1)
                    pWartPocz = dgr.GodzinyRobocze.DecimalHM * ((pWartPocz < 0) ? -1 : 1);
                else
                    pWartPocz = dgr.GodzinyRobocze.DecimalHM * pWartPocz;

                sw.WriteLine("WartPar4=T, Godziny urlopu=" + pWartPocz.ToString("n2") + " Sposób sumowania=" + algorytm.sposobSumowania);
            }

            // This fallback is used only when the months-back path counts no month. It is base pay
            // times the start value for rate kind 'G', otherwise 0; for example, 30 * 8 = 240.
            decimal mnoznikNalezneZasadnicze = (rodzSkladn == 'G') ? (wartPracaZasadnicza * pWartPocz) : 0;
            decimal wynik;
            // The averaged rate is multiplied by the start value only when the base component is
            // flagged as a multiplier. Otherwise the rate itself is the result before weighting.
            if (algorytm.sklPodstawyJestMnoznikiem.Value)
                mnoznikPodst = pWartPocz;
            else
                mnoznikPodst = 1;
            decimal sumPar1 = 0;
            decimal sumPar2 = 0;
            decimal sumPar3 = 0;
            // This is true when the first contract in the chain started in the settlement month.
            // There are then no earlier months to average, so the current month is handled like
            // the zero-months case.
            bool ewentWakZmOpracPierwszyMies = (new Typy.RokMiesiac(usd.DataUmowyOd) == new Typy.RokMiesiac(pKPWS.rokObrach.Value, pKPWS.mcObrach.Value));
            if (algorytm.iloscMcyWstecz.Value == 0 || ewentWakZmOpracPierwszyMies)
            {
                // Any stored base for the settlement month is deleted, so it is recalculated from
                // current data on every run and never reused.
                var kpPodstUr = Dziedzinowa.KPPodstUrlop.DajObiekt(pKPWS.nrEwid.Value, skladnik, podstDodat, pKPWS.rokObrach.Value, pKPWS.mcObrach.Value);
                if (kpPodstUr != null)
                {
                    kpPodstUr.Usun();
                    kpPodstUr = null;
                }
                if (kpPodstUr == null)
                {
                    // The working set gives the current month's par1, par2 and par3 sums. These
                    // may differ from the settled data that KPAlgorytm7_ObliczPodstawe reads.
                    sumPar1 = SK_OB(par1, 'B',pRobSkladniki);
                    sumPar2 = SK_OB(par2, 'B',pRobSkladniki);
                    sumPar3 = SK_OB(par3, 'B',pRobSkladniki);

                    // This inserts a new base record, which the branches below update and save
                    // through Modyfikuj. It is null when no valid contract exists in the month.
                    kpPodstUr = KPAlgorytm7_ObliczPodstawe(pKPWS, pKPWS.rokObrach.Value, pKPWS.mcObrach.Value
                        , skladnik, par1, par2, par3);

                    sw.WriteLine("Il.m-cy wstecz=0; Sposob sumowania=" + algorytm.sposobSumowania);
                    if (kpPodstUr != null)
                    {
                        // Mode 'B', or the first month, overwrites both the settled and the payout
                        // fields with the working-set sums. In the first month the current base
                        // pay is stored too, so no rescaling happens below.
                        if (algorytm.sposobSumowania == 'B' || ewentWakZmOpracPierwszyMies)
                        {
                            kpPodstUr.podsZmiennaObr = sumPar1;
                            kpPodstUr.podsZmiennaWypl = sumPar1;
                            kpPodstUr.podsZasadnObr = sumPar2;
                            kpPodstUr.podsZasadnWypl = sumPar2;
                            kpPodstUr.czasPracy = sumPar3;
                            if (ewentWakZmOpracPierwszyMies)
                            {
                                kpPodstUr.placaZasadnicza = wartPracaZasadnicza;
                            }
                            sw.Write(" vPar1=" + sumPar1.ToString("n2") + " vPar2=" + sumPar2.ToString("n2") + " vPar3=" + sumPar3.ToString("n2"));
                        }
                        else
                        {
                            // In the other modes only changed values are written: the settled
                            // fields always, and the payout fields only in mode 'O'. In mode 'W'
                            // the payout fields keep the values read for this month.
                            if (!(kpPodstUr.podsZmiennaObr == sumPar1 && kpPodstUr.podsZasadnObr == sumPar2 && kpPodstUr.czasPracy == sumPar3))
                            {
                                kpPodstUr.podsZmiennaObr = sumPar1;
                                kpPodstUr.podsZasadnObr = sumPar2;
                                kpPodstUr.czasPracy = sumPar3;
                                if (algorytm.sposobSumowania == 'O')
                                {
                                    kpPodstUr.podsZmiennaWypl = sumPar1;
                                    kpPodstUr.podsZasadnWypl = sumPar2;
                                }
                                sw.WriteLine("Spos.sum nie B                              vPar1=" + sumPar1.ToString("n2") + " vPar2=" + sumPar2.ToString("n2") + " vPar3=" + sumPar3.ToString("n2"));
                            }
                        }
                        kpPodstUr.Modyfikuj();
                    }
                }
                // A missing base or zero hours gives 0 without dividing.
                if (kpPodstUr == null || kpPodstUr.czasPracy == 0)
                    wynik = 0;
                else
                {
                    // Mode 'W' divides the payout amounts by the hours from SK_MK for the
                    // settlement month. Those hours can be 0; the division then throws and the
                    // catch gives 0.
                    if (algorytm.sposobSumowania == 'W' && !ewentWakZmOpracPierwszyMies)
                    {
                        sumPar1 = kpPodstUr.podsZmiennaWypl.Value;
                        sumPar2 = kpPodstUr.podsZasadnWypl.Value;

                        sumPar3 = SK_MK(pKPWS.nrEwid.Value, pKPWS.rejestrLP.Value, new Infra.Typy.RokMiesiac(pKPWS.rokObrach.Value, pKPWS.mcObrach.Value), par3, 'B');
                    }

                    try
                    {
                        // When base pay has changed since the base was stored, par2 is scaled to
                        // the current pay. For example, stored 4000 and current 5000 give 1.25, so
                        // 800 becomes 1000.
                        if (kpPodstUr.placaZasadnicza.Value != wartPracaZasadnicza && kpPodstUr.placaZasadnicza.Value != 0)
                        {
                            decimal wsp = wartPracaZasadnicza / kpPodstUr.placaZasadnicza.Value;
                            sumPar2 = sumPar2 * wsp;
                            sw.WriteLine(" wyliczony współczynnik zmiany płacy zasadniczej=" + wsp.ToString("n6"));
                        }
                        sw.WriteLine("Przed końcowym obliczeniem (par1+par2)/par3 vPar1=" + sumPar1.ToString("n2") + " vPar2=" + sumPar2.ToString("n2") + " vPar3=" + sumPar3.ToString("n2"));
                        // For example, (1200 + 1000) / 160 = 13.75, and with a multiplier start
                        // value of 8 the result is 110.
                        decimal wynikCzescPoDziesietnym = (sumPar1 + sumPar2) / sumPar3;
                        // Par5 set to "T" rounds the rate to two places, halves away from zero,
                        // before multiplying, so 13.745 becomes 13.75.
                        if (par5 == "T")
                            wynikCzescPoDziesietnym = Math.Round(wynikCzescPoDziesietnym, 2, MidpointRounding.AwayFromZero);
                        wynik = mnoznikPodst * wynikCzescPoDziesietnym;
                    }
                    catch
                    {
                        wynik = 0;
                    }
                }
            }
            else if (algorytm.iloscMcyWstecz.Value > 0)// okres>0
            {
                sw.WriteLine("Ilość m-cy wstecz=" + algorytm.iloscMcyWstecz);
                int rokPropozycji;
                int miesPropozycji;

                rokPropozycji = pKPWS.rokObrach.Value;
                miesPropozycji = pKPWS.mcObrach.Value;
                // When continuity began before the settlement month, the walk back starts from the
                // continuity month. An earlier absence for the base component can move the start
                // further back to that absence's own base continuity date. This happens when the
                // absence ended before the continuity date but not before the date
                // DajDateBezSwiatSobotNiedzielWstecz returns for the day before it.
                if (pDataCiaglosci < new DateTime(rokPropozycji, miesPropozycji, 1))
                {
                    var daneAbsencj = Infra.Testy.IoC.DajObiekt<Infra.KP.Kadry.KPEKP.Logika.ICntrlAbsencje>().DajPoprzedniaAbsencjeBezAnulowanych(GarmeTor.XKP.KPEnumParser.DajTypUmowy(pKPWS.typUmowy.ToString()), pKPWS.nrEwid.Value, GarmeTor.XKP.KPEnumParser.DajTypUmowyOPrace(pKPWS.podstDodat.ToString()), algorytm.kodSklPodstawy, pDataCiaglosci);
                    if (daneAbsencj != null)
                    {
                        if (daneAbsencj.dataDo.Value.Date < pDataCiaglosci && GarmeTor.XSwieta.DajDateBezSwiatSobotNiedzielWstecz(pDataCiaglosci.AddDays(-1)) <= daneAbsencj.dataDo.Value.Date)
                        {
                            pDataCiaglosci = daneAbsencj.dCiagPodstawy.Value.Date;
                        }
                    }
                    rokPropozycji = pDataCiaglosci.Year;
                    miesPropozycji = pDataCiaglosci.Month;
                }
                // This holds the year of the month being read. It is reset from rokPropozycji on
                // each pass and decremented whenever the month wraps.
                int miesiacNaPodstProponowany = rokPropozycji;
                int miesCntrl = 0;

                sumPar3 = 0;
                sumPar1 = sumPar2 = sumPar3;

                Dziedzinowa.KPKUPiC.DajPierwszaDateUmowyOPracePracownika(pKPWS.nrEwid.Value);

                // Months are read backward until iloscMcyWstecz months with non-zero hours are
                // counted or 23 months have been looked at. Months without hours are skipped
                // rather than shortening the average.
                for (int iloscMcUs = 1; miesCntrl < algorytm.iloscMcyWstecz && iloscMcUs < 24; iloscMcUs++)
                {
                    miesiacNaPodstProponowany = rokPropozycji;
                    // The month offset wraps by adding 12 and moving to the previous year. For
                    // start month 2 of 2024 and offset 3, -1 becomes 11 of 2023.
                    int miesBazowy = miesPropozycji - iloscMcUs;
                    while (miesBazowy <= 0)
                    {
                        miesBazowy = miesBazowy + 12;
                        miesiacNaPodstProponowany = miesiacNaPodstProponowany - 1;
                    }

                    // A stored base is reused as it is; only a missing one is computed and
                    // inserted.
                    var kpPodstUrlopu = Dziedzinowa.KPPodstUrlop.DajObiekt(pKPWS.nrEwid.Value, skladnik, podstDodat, miesiacNaPodstProponowany, miesBazowy);

                    if (kpPodstUrlopu == null)
                    {
                        kpPodstUrlopu = KPAlgorytm7_ObliczPodstawe(pKPWS, miesiacNaPodstProponowany, miesBazowy
                            , algorytm.kodSkladn, par1, par2, par3);
                    }

                    if (kpPodstUrlopu != null)
                    {
                        decimal czasy2SumowaniaWyplatyGodziny;
                        czasy2SumowaniaWyplatyGodziny = 0;

                        // Hours come from the stored base. In mode 'W' they come from that month's
                        // payout data, limited to this record's podstDodat.
                        if (algorytm.sposobSumowania != 'W')
                        {
                            czasy2SumowaniaWyplatyGodziny = kpPodstUrlopu.czasPracy.Value;
                        }
                        else
                        {
                            czasy2SumowaniaWyplatyGodziny = PodstDodat_SK_MK(pKPWS.nrEwid.Value, pKPWS.rejestrLP.Value, new Infra.Typy.RokMiesiac(miesiacNaPodstProponowany, miesBazowy), par3, 'B', pKPWS.podstDodat.Value);
                        }
 
                        if (czasy2SumowaniaWyplatyGodziny != 0)
                        {
                            // An empty pay system in the stored base is taken as the current one.
                            // This change is made in memory only.
                            if (string.IsNullOrEmpty(kpPodstUrlopu.sysWynagr))
                                kpPodstUrlopu.sysWynagr = sysWynagr;

                            // A month under a different pay system with a different rate kind ends
                            // the walk. Months already counted are still averaged.
                            if (kpPodstUrlopu.sysWynagr != sysWynagr)
                            {
                                if (Infra.KP.Slowniki.KPSlSysPl.DajObiekt("XSW", kpPodstUrlopu.sysWynagr).rodzajStawki != rodzSkladn)
                                {
                                    sw.WriteLine("Rok/mc=" + kpPodstUrlopu.rokPodstawy + "/" + kpPodstUrlopu.miesPodstawy + "   zmiemił sie sytem wynagradzania i rodzaj stawki zasadniczej - koniec obliczeń");
                                    break;
                                }
                            }

                            miesCntrl = miesCntrl + 1;

                            decimal wartPracaZasadniczaWsp = 1;
                            // Each month's par2 is scaled to the current base pay; for example,
                            // current 5000 over that month's 4000 gives 1.25. The factor stays 1
                            // when either pay is 0 or unset.
                            if (kpPodstUrlopu.placaZasadnicza.HasValue && kpPodstUrlopu.placaZasadnicza.Value != 0 && wartPracaZasadnicza != 0)
                            {
                                wartPracaZasadniczaWsp = wartPracaZasadnicza / kpPodstUrlopu.placaZasadnicza.Value;
                                sw.Write("Wyliczony współczynnik zmiany płacy zasadniczej=" + wartPracaZasadniczaWsp.ToString());
                            }

                            sumPar3 = sumPar3 + czasy2SumowaniaWyplatyGodziny;
                            if (algorytm.sposobSumowania != 'W')
                            {
                                // The par1 amount is added only for positive hours, while the
                                // hours themselves are added whenever they are non-zero.
                                sumPar1 = sumPar1 + ((kpPodstUrlopu.czasPracy.Value > 0) ? kpPodstUrlopu.podsZmiennaObr.Value : 0);
                                sumPar2 = sumPar2 + (kpPodstUrlopu.podsZasadnObr.Value * wartPracaZasadniczaWsp);
                            }
                            else
                            {
                                sumPar1 = sumPar1 + kpPodstUrlopu.podsZmiennaWypl.Value;
                                sumPar2 = sumPar2 + (kpPodstUrlopu.podsZasadnWypl.Value * wartPracaZasadniczaWsp);
                            }

                            sw.WriteLine("  Rok/Mc=" + miesiacNaPodstProponowany + "/" + miesBazowy + ": Narastająco vPar1=" + sumPar1.ToString("n2") + " vPar2=" + sumPar2.ToString("n2") + " vPar3=" + sumPar3.ToString("n2"));
                        }
                    }
                }

                try
                {
                    // With no counted month, the fallback from mnoznikNalezneZasadnicze is used
                    // instead. A zero hour total makes the division throw, and the catch gives 0.
                    if (miesCntrl > 0)
                    {
                        decimal wynikCzescPoDziesietnym = (sumPar1 + sumPar2) / sumPar3;
                        if (par5 == "T")
                            wynikCzescPoDziesietnym = Math.Round(wynikCzescPoDziesietnym, 2, MidpointRounding.AwayFromZero);
                        wynik = mnoznikPodst * wynikCzescPoDziesietnym;
                    }
                    else
                        wynik = mnoznikNalezneZasadnicze;
                }
                catch
                {
                    wynik = 0;
                }
            }
            else
                wynik = mnoznikPodst;
            // Every path reaches this point. That includes a negative iloscMcyWstecz, where the
            // result is mnoznikPodst without averaging. The weight is applied unconditionally, so
            // a weight of 0 gives 0.
            wynik = wynik * pWartWaga;

            // Rounding happens before the checks, so both compare against the rounded amount. The
            // checks run only for a non-zero result and may change it through ref.
            wynik = KPAlg_ZaokrWyniku(algorytm.kodSkladn, wynik);
            if (algorytm.kontrolujWynik.Value == true && wynik != 0)
            {
                KPAlg_KontrolujWynik_T(pKPWS.nrEwid.Value, pKPWS.rejestrLP.Value, new Infra.Typy.RokMiesiac(pKPWS.rokObrach.Value, pKPWS.mcObrach.Value), pDataWyplaty, algorytm.kodSkladn, algorytm.okresKontrolny.Value, pKPWS.nrListy.Value, ref wynik);
                KPAlg_KontrolujWynik_S(algorytm.sklZakresuWyniku, pKPWS.nrEwid.Value, pKPWS.rejestrLP.Value, new Infra.Typy.RokMiesiac(pKPWS.rokObrach.Value, pKPWS.mcObrach.Value), pKPWS.nrListy.Value, ref wynik, pRobSkladniki);
            }
            sw.WriteLine("Wynik końcowy=" + wynik);
            sw.WriteLine("-------------------------------------------------------------");

            return wynik;
            }
            finally
            {
                sw.Close();
            }
        }



        /// <summary>
        /// Collects one month's settled par1, par2 and par3 sums and its payout par1 and par2 sums.
        /// It then finds the base pay under the last contract valid in that month and saves a new
        /// base record holding these values.
        /// </summary>
        public Infra.KP.Dziedzinowa.KPPodstUrlop KPAlgorytm7_ObliczPodstawe(Infra.KP.Dziedzinowa.KPWyplatySkladniki pKPWS, int pRokPodst, int pMiesPodst, string pKodUrlopu, string pWartPar1, string pWartPar2, string pWartPar3)
        {
            // SK_MO reads settled amounts, while PodstDodat_SK_MK reads payout amounts limited to
            // this record's podstDodat.
            decimal zmiennaObr = SK_MO(pKPWS.nrEwid.Value, pKPWS.rejestrLP.Value, new Infra.Typy.RokMiesiac(pRokPodst, pMiesPodst), pWartPar1, 'B', 0);
            decimal zasadObr = SK_MO(pKPWS.nrEwid.Value, pKPWS.rejestrLP.Value, new Infra.Typy.RokMiesiac(pRokPodst, pMiesPodst), pWartPar2, 'B', 0);
            decimal zmiennaWypl = PodstDodat_SK_MK(pKPWS.nrEwid.Value, pKPWS.rejestrLP.Value, new Infra.Typy.RokMiesiac(pRokPodst, pMiesPodst), pWartPar1, 'B', pKPWS.podstDodat.Value);
            decimal zasadWypl = PodstDodat_SK_MK(pKPWS.nrEwid.Value, pKPWS.rejestrLP.Value, new Infra.Typy.RokMiesiac(pRokPodst, pMiesPodst), pWartPar2, 'B', pKPWS.podstDodat.Value);
            decimal czasPrac = SK_MO(pKPWS.nrEwid.Value, pKPWS.rejestrLP.Value, new Infra.Typy.RokMiesiac(pRokPodst, pMiesPodst), pWartPar3, 'B', 0);

            // These are the contracts valid in the month for this podstDodat and contract type.
            // With none, null is returned before any record is written, and the sums above are
            // discarded.
            DataTable kpUPiCL = Infra.KP.Dziedzinowa.KPKUPiC.DajWazneUmowyPracownikaWOkresie(pKPWS.nrEwid.Value, new DateTime(pRokPodst, pMiesPodst, 1), new DateTime(pRokPodst, pMiesPodst, 1).AddMonths(1).AddDays(-1), pKPWS.podstDodat.Value, pKPWS.typUmowy.Value);
            if (kpUPiCL == null || kpUPiCL.Rows.Count == 0)
                return null;
            // The last row of the table is taken as the contract for the month.
            Infra.KP.Dziedzinowa.KPKUPiC kpUPiC = Infra.KP.Dziedzinowa.KPKUPiC.DataRow2KPKUPiC(kpUPiCL.Rows[kpUPiCL.Rows.Count - 1]);
            Infra.KP.Dziedzinowa.KPKHP kphp = Infra.KP.Dziedzinowa.KPKHP.DajObiektOstatniPrzedDataTylkoPUA(pKPWS.nrEwid.Value, pKPWS.typUmowy.Value, kpUPiC.nrUmowy, new DateTime(pRokPodst, pMiesPodst, 1).AddMonths(1).AddDays(-1));
            decimal wartPracaZasadnicza;
            wartPracaZasadnicza = 0;
            // In the settlement month, base pay comes from the pay record. In earlier months it
            // comes from the settled SS_MK amount for the pay system's kodZasad. Any exception
            // here, such as a missing pay history, leaves base pay at 0, which later turns off
            // rescaling for this month.
            try
            {
                string rodzPLact = Infra.KP.Slowniki.KPSlSysPl.DajObiekt("XSW", kphp.sysWynagr).kodZasad;
                if (pKPWS.rokObrach == pRokPodst && pKPWS.mcObrach == pMiesPodst)
                    wartPracaZasadnicza = Infra.KP.Dziedzinowa.KPKUPlace.DajObiektPrzedData(pKPWS.nrEwid.Value, pKPWS.typUmowy.Value, kpUPiC.nrUmowy, new Infra.Typy.RokMiesiac(pRokPodst, pMiesPodst).KoniecMiesiaca, rodzPLact).wartosc.Value;
                else
                    wartPracaZasadnicza = SS_MK(pKPWS.nrEwid.Value, pKPWS.rejestrLP.Value, new Infra.Typy.RokMiesiac(pRokPodst, pMiesPodst), rodzPLact, 'B');
            }
            catch { }
            var kpPU = new Infra.KP.Dziedzinowa.KPPodstUrlop();
            kpPU.czasPracy = czasPrac;
            kpPU.dataCzas = DateTime.Now;
            // Without pay history, the fraction defaults to "001/001" and the pay system to an
            // empty string. The months-back loop replaces the empty system with the current one.
            kpPU.etat = (kphp == null) ? "001/001" : kphp.etat;
            kpPU.kodUrlopu = pKodUrlopu;
            kpPU.miesPodstawy = pMiesPodst;
            kpPU.nrEwid = pKPWS.nrEwid.Value;
            kpPU.oper = upr.Login;
            kpPU.placaZasadnicza = wartPracaZasadnicza;
            kpPU.podstDodat = pKPWS.podstDodat.Value;
            kpPU.podsZasadnObr = zasadObr;
            kpPU.podsZasadnWypl = zasadWypl;
            kpPU.podsZmiennaObr = zmiennaObr;
            kpPU.podsZmiennaWypl = zmiennaWypl;
            kpPU.rokPodstawy = pRokPodst;
            kpPU.sysWynagr = (kphp == null) ? "" : kphp.sysWynagr;
            kpPU.typUmowy = pKPWS.typUmowy.Value;
            // The record is saved here through Dopisz. KPAlgorytm7_Oblicz then saves any later
            // changes to it with Modyfikuj.
            kpPU.Dopisz();

            return kpPU;
        }
    }
}
