/*
 * Applies annual tax settlement results ("RR") to a payroll list, checks that applied settlement
 * against the list, adds a ZUS insurance period, tallies cash denominations per payout place,
 * re-dates annual and quarterly components, and moves amounts between transfer and cash
 * components. KPLPGeneruj_RR reads settlement records, subtracts the amount from SS_RK, and writes
 * new RR components. It then lowers the matching "X1N" and "X2G" components of the same contract
 * by the same portions. ZmienWartosciPrzelewu keeps a transfer row and its "X3P"/"X2G" components
 * in step, then saves both and logs the change. Both RR methods do nothing for register 'C'.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Infra.Bezpieczenstwo;
using Infra.Formy;
using Infra.KP.Wspolne;
using Infra.KP.ListaPlac.Przelewy;
using Infra.Typy;
using Infra.Urzedowe;
using Infra.Wspolne;
using Infra.Wspolne.DataAccess;
using Infra.Zbiory;
using Infra.GarmeTor;
using Infra.GarmeTor.XKP;
using Infra.KP.Dziedzinowa;
using Infra.KP.Kadry;
using Infra.KP.Kadry.KPZATR;
using Infra.KP.Slowniki;
using Infra.KP.ListaPlac.Wydruki;
using Infra.KP.ListaPlac.Rejestr;

namespace Infra.KP.ListaPlac
{
    public partial class CntrlListaPlac
    {
        /// <summary>
        /// Generuje RR dla osoby na liście płac / rejestrze
        /// </summary>
        public void KPLPGeneruj_RR(int pOkresO, char pRejestrLP, int pRokO, int pMcO, int pNrListy,
                                   string pEtap, int? pNrEwid)
        {
            // The new RR components are written in PLN, and this rate of 1 goes into both rate
            // fields, so their list, currency and balance values all carry the same amount.
            decimal kurs = 1;

            // Register 'C' is skipped entirely: nothing is read or written.
            if (pRejestrLP == 'C')
            { 
                return;
            }

            RokMiesiac rm = new RokMiesiac(pRokO, pMcO);
            string kodSkl = KPSlRodzPrzy.DajObiekt("RR").kodSklPodatku;

            List<KPPodatki> kpp = new List<KPPodatki>();
            Decimal podatkiDrugaFirma;
            Decimal wartPodatek;

            Decimal wartPodatekBilansowa;
            KPWyplatySkladniki[] wpskx1 = null, wpsx2 = null;
            int onr = 0;

            if (pNrEwid == null)
            {
                try
                {
                    // With no person given, the whole register's settlements for the previous
                    // year, month 13, are loaded. Any exception leaves the list empty, so the
                    // method returns just below.
                    kpp = KPPodatki.DajObiektyRozliczenieRoczne(pRejestrLP, "RR", pRokO - 1, 13).ToList();
                }
                catch
                {
                }
            }                
            else
            {
                KPPodatki zm;
                try
                {
                    // For one person, the settlement is read as of 31 December of the previous
                    // year. A failed lookup ends the method, while a null result only leaves the
                    // list empty.
                    zm = KPPodatki.DajObiektRozliczenieRoczne_Rejestr(pRejestrLP, pNrEwid.Value, "RR", new DateTime(pRokO - 1, 12, 31), 13);
                    if (zm != null)
                        kpp.Add(zm);
                }
                catch
                {
                    return;
                }
            }

            if (kpp.Count == 0)
                return;

            // rozlicz razem
            foreach (KPPodatki p in kpp)
            {
                onr = p.nrEwid.Value;
                wartPodatek = p.podatekRozliczenie.Value;
                // The amount left to apply is the settlement tax minus the SS_RK result for this
                // person, the RR tax component code and flag 'B'. For example, 500 - 200 leaves
                // 300.
                podatkiDrugaFirma = SS_RK(onr, pRejestrLP, pRokO, kodSkl, 'B');

                wartPodatek = wartPodatek - podatkiDrugaFirma;

                // A zero remainder means nothing is written for this person. A negative remainder
                // is smaller than any balance value, so the first X1N component takes it whole.
                if (wartPodatek != 0m)
                {
                    // Each of the person's X1N components on this list absorbs part of the
                    // remainder in turn, until it reaches zero.
                    wpskx1 = KPWyplatySkladniki.DajObiektyDlaSkladnika(pOkresO, pRejestrLP, rm, pNrListy, onr, "X1N");

                    if (wpskx1 != null)
                    {
                        foreach (KPWyplatySkladniki item in wpskx1)
                        {
                            if (wartPodatek == 0m)
                                break;

                            //dodaj do ROB czesc z wartosci umowy
                            wartPodatekBilansowa = decimal.Compare(wartPodatek, item.wartoscBilansowa.Value) < 0 ? wartPodatek : item.wartoscBilansowa.Value;
                            // The portion is the smaller of the remainder and this component's
                            // balance value. With a remainder of 300 and components of 200 and
                            // 150, the portions are 200 and then 100. The new component copies the
                            // contract and due-period data of its source.
                            var u = new KPWyplatySkladniki()
                            {
                                okresO = pOkresO,
                                rokObrach = pRokO,
                                mcObrach = pMcO,
                                rejestrLP = pRejestrLP,
                                nrListy = pNrListy,
                                nrEwid = onr,
                                typUmowy = '1',
                                nrUmowy = item.nrUmowy,
                                nrUmowyWyplaty = item.nrUmowyWyplaty,
                                podstDodat = item.podstDodat.Value,
                                kodSkPl = kodSkl,
                                opisPzycji = "",
                                syWaluty = "PLN",
                                wartoscLP = wartPodatekBilansowa,
                                wartoscBilansowa = wartPodatekBilansowa,
                                wartoscWalutyLP = wartPodatekBilansowa,
                                kursDoWalutyBilansowej = kurs,
                                kursDoWalutyLP = kurs,
                                nrAbsencji = null,
                                nrZasilku = null,
                                rokNalezny = item.rokNalezny,
                                mcNalezny = item.mcNalezny,
                                kwartalNalezny = item.kwartalNalezny,
                                symbDokPlac = item.symbDokPlac,
                                nrDokumZrodlo = item.nrDokumZrodlo,

                                pochodzenieEtap = pEtap,
                                kolejnoscObliczania = 0,
                                kolejnoscPotracania = 0,
                                dniRobAbsencji = 0m,
                                godzRobAbsencji = 0m,
                                iloscDniPracy = 0,
                                indeksK = 0
                            };

                            // The new component is written before the source components are
                            // reduced, so each portion appears on both sides.
                            u.DopiszAutoLP();

                            // The same portion comes off the remainder and off all three values of
                            // the X1N component, which is then saved.
                            wartPodatek -= wartPodatekBilansowa;
                            item.wartoscLP -= wartPodatekBilansowa;
                            item.wartoscWalutyLP -= wartPodatekBilansowa;
                            item.wartoscBilansowa -= wartPodatekBilansowa;
                            item.Modyfikuj();

                            // X2G components are re-read for each X1N item. Only the first one
                            // with the same contract number drops by the same portion.
                            wpsx2 = KPWyplatySkladniki.DajObiektyDlaSkladnika(pOkresO, pRejestrLP, rm, pNrListy, onr, "X2G");

                            if (wpsx2 != null)
                            {
                                foreach (KPWyplatySkladniki wps in wpsx2)
                                {
                                    if (wps.nrUmowy == item.nrUmowy)
                                    {
                                        wps.wartoscLP -= wartPodatekBilansowa;
                                        wps.wartoscWalutyLP -= wartPodatekBilansowa;
                                        wps.wartoscBilansowa -= wartPodatekBilansowa;
                                        wps.Modyfikuj();
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Sprawdza czy generacja RR jest zgodna ze stanem obecnym na liście
        /// i aktualnymi zdarzeniami z przepracowanego od początku roku
        /// </summary>
        internal bool KPLP_Sprawdz_RR(int pOkres, char pRejestrLP, int pRokO, int pMcO, int pNrListy,
                                      int pNrEwid)
        {
            // Register 'C' never reports a mismatch.
            if (pRejestrLP == 'C')
                return false;

            new RokMiesiac(pRokO, pMcO);
            KPPodatki kpp;

            try
            {
                // This reads the person's previous-year settlement. A failed lookup counts as no
                // mismatch.
                kpp = KPPodatki.DajObiektRozliczenieRoczne_Rejestr(pRejestrLP, pNrEwid, "RR", new DateTime(pRokO - 1, 12, 31), 13);
            }
            catch
            {
                return false;
            }

            // The list's person rows are turned into objects and used only to test whether a
            // settled person is on this list.
            KPWyplatyOsoby[] ar = KPWyplatyOsoby.DajWiersze(pOkres, pRejestrLP, pRokO, pMcO, pNrListy)
                .AsEnumerable().Select(row => KPWyplatyOsoby.DataRow2KPWyplatyOsoby(row)).ToArray();

            if (kpp == null)
            {
                return false;
            }

            Decimal podatekWarRozliczenia = kpp.podatekRozliczenie.Value;
            Decimal podatekHipoteza = 0m;

            // Current-year month-12 RR records are summed by collected tax, counting only people
            // present on this list.
            KPPodatki[] kpple = KPPodatki.DajObiektyRozliczenieRoczne(pRejestrLP, "RR", pRokO, 12);
            if (kpple != null)
            {
                foreach (KPPodatki kpp1 in kpple)
                {
                    if (ar.Cast<KPWyplatyOsoby>().Where(ob => ob.nrEwid == kpp1.nrEwid.Value).FirstOrDefault() != null)
                    { 
                        podatekHipoteza += kpp1.podatekPobrany.Value;
                    }
                }
            }

            // The method returns true when the sums differ. For example, a settlement of 300
            // against 250 collected returns true.
            return podatekWarRozliczenia != podatekHipoteza;
        }

        /// <summary>
        /// Dopisanie okresu ubezpieczeń ZUS OKUB
        /// </summary>
        internal void DopiszOkresUbezpieczenia(KPWyplatyOsoby pKpWypOs, RokMiesiac pRokMc, System.Windows.Forms.IWin32Window oknoRodzica)
        {
            // The person and contract are set on the KPZATR controller before the OKUB controller
            // is built from it, because CtrlKPZUS_OKUB receives that controller.
            CtrlKPZATR ci = CtrlKPZATR.DajUchwyt(upr);
            ci.WybranaOsoba.ObiektXKOP = XKOP.DajObiekt("XKP", pKpWypOs.nrEwid.Value);
            ci.WybranaUmowa = KPKUPiC.DajObiekt(pKpWypOs.typUmowy.Value, pKpWypOs.nrEwid.Value, pKpWypOs.nrUmowyWyplaty);

            CtrlKPZUS_OKUB cnt = new CtrlKPZUS_OKUB(ci);
            // Flag 'P' is passed together with the given month and parent window.
            cnt.KPZUS_OKUB_Dopisz('P', pRokMc, oknoRodzica);
        }

        #region Sorty pieniezne rejestr LP

        /// <summary>
        /// Druk sortów pieniężnych dla rejestru Płac
        /// </summary>
        public DSSortyPieniezne KPLP_DRUK_SORTY_PIENIEZNE(int pOkresO, char pRejestrLP, int pRokO, int pMcO,
                                                                                int pNrListy, System.Windows.Forms.IWin32Window oknoRodzica)
        {
            // 'B' selects balance-currency values, and 'W' selects list-currency values.
            char rb = 'B';

            try
            {
                FrmRadioButtonChooseForm fm = new FrmRadioButtonChooseForm("Zestawienie nominałów dla waluty", "Rodzaj waluty", 0, true, 
                    new string[] { "Bilansowa", "Wypłaty" });
                // The first option confirmed with OK keeps the balance currency 'B'; the second option,
                // or closing the dialog without OK, selects the payout currency 'W'.
                rb = (fm.ShowDialog2(oknoRodzica) == 0 ? 'B' : 'W');
            }
            catch
            {
                // If the dialog fails, no dataset is produced.
                return null;
            }

            DSSortyPieniezne dssp = new DSSortyPieniezne();
            // Only X2G components of this list are loaded for the denomination breakdown.
            KPWyplatySkladniki.DajWszystkoOkresORokMiesRejestrLPNrListyKodSkl(dssp, pOkresO, pRokO, pMcO, pRejestrLP, pNrListy, "X2G");
            string wal = "PLN";

            // The currency for the nominals comes from the company's balance currency or from the
            // list's own currency.
            if (rb == 'B')
            {
                wal = XFirmaCechy.DajWaluteBilansowa(pOkresO);
            }
            else
            {
                wal = KPWyplatyRejestr.DajSyWaluty(pOkresO, pRejestrLP, new RokMiesiac(pRokO, pMcO), pNrListy);
            }

            // The currency's nominals fill ROBSorty. The breakdown below takes them in the order
            // the rows appear in that table.
            XWalutyNominaly.DajWszystko(dssp, wal, dssp.ROBSorty.TableName);

            // teraz dodajemy posortowane sorty
            foreach (DSSortyPieniezne.KpWyplatySkladnikiRow wiersz in dssp.KpWyplatySkladniki)
            {
                decimal wartNetto = rb == 'B' ? wiersz.WartoscBilansowa : wiersz.WartoscWalutyLP;

                // Zero and negative amounts add nothing to any count.
                if (wartNetto > 0)
                {
                    string miejsceWyplaty = "";

                    try
                    {
                        // A failed lookup or a null payout place groups the amount under an empty
                        // place.
                        miejsceWyplaty = KPWyplatyOsoby.DajObiekt(pOkresO, pRejestrLP, pRokO, pMcO, pNrListy,
                            wiersz.NrEwid, wiersz.NrUmowyWyplaty, wiersz.TypUmowy[0]).miejsceWypl ?? "";
                    }
                    catch
                    {

                    }

                    foreach (DSSortyPieniezne.ROBSortyRow sortR in dssp.ROBSorty)
                    {
                        // This is a greedy split. With 370 and nominals 200, 100, 50, 20, the
                        // counts are 1 each, with remainders 170, 70, 20 and then 0.
                        decimal r = wartNetto % sortR.Nominal;
                        decimal ile = (wartNetto - r) / sortR.Nominal;
                        sortR.Ilosc += (int)ile;
                        wartNetto = r;

                        if (ile > 0)
                        {
                            // ROBSorty_2 holds counts per nominal and payout place, and its row is
                            // created the first time a pair is used.
                            DSSortyPieniezne.ROBSorty_2Row sortK = dssp.ROBSorty_2.FindByNominalMiejsceWyplaty(sortR.Nominal, miejsceWyplaty);

                            if (sortK == null)
                            {
                                sortK = dssp.ROBSorty_2.NewROBSorty_2Row();
                                sortK.Nominal = sortR.Nominal;
                                sortK.MiejsceWyplaty = miejsceWyplaty;
                                dssp.ROBSorty_2.AddROBSorty_2Row(sortK);
                            }

                            sortK.Ilosc += (int)ile;
                        }

                        // The split stops once nothing is left. Any remainder below the last
                        // nominal tried stays uncounted.
                        if (r == 0m)
                        {
                            break;
                        }
                    }
                }
            }

            return dssp;
        }

        #endregion

        /// <summary>
        /// Cycle "R" sets the due year to rokNal, month 12 and quarter 0, even though the month is
        /// held in a variable named rokObrach. Cycle "K" uses the month of the quarter's end, and
        /// kwartalNal must then have a value. Any other cycle throws ArgumentException.
        /// </summary>
        public void KPLPSkladnikiRoczneIKwartalne(KPWyplatyRejestr rejestr, XSlSkPl skladnik, int rokNal, int? kwartalNal)
        {
            if (string.Equals(skladnik.cykl.ToString(), "R", StringComparison.CurrentCultureIgnoreCase))
            {
                int rokObrach = 12;

                KPWyplatySkladniki.ZmienRokMcKwartalNaleznyDlaSkladnika
                    (rejestr.okresO.Value, rejestr.rejestrLP.Value,
                        new RokMiesiac(rejestr.rokObrach.Value, rejestr.mcObrach.Value),
                        rejestr.nrListy.Value, skladnik.kodSkl, rokNal, rokObrach, 0);
            }
            else if(string.Equals(skladnik.cykl.ToString(), "K", StringComparison.CurrentCultureIgnoreCase))
            {
                RokKwartal rk = new RokKwartal(rokNal, kwartalNal.Value);
                // The month is taken from RokKwartal.KoniecKwartalu for the given year and
                // quarter.
                int mc = rk.KoniecKwartalu.Month;

                KPWyplatySkladniki.ZmienRokMcKwartalNaleznyDlaSkladnika
                    (rejestr.okresO.Value, rejestr.rejestrLP.Value,
                        new RokMiesiac(rejestr.rokObrach.Value, rejestr.mcObrach.Value), 
                        rejestr.nrListy.Value, skladnik.kodSkl, rokNal, mc, kwartalNal.Value);
            }
            else throw new ArgumentException(
                "Składnik musi mieć cykl roczny lub kwartalny do wykonania funkcji", nameof(skladnik));
        }

        public bool CzyListaZawieraSkladnikiCyklRocznyLubKwartalny(KPWyplatyRejestr rejestr) 
        {
            KPSKLPLDataSet dss = new KPSKLPLDataSet();
            DajSkladnikiZListyPlac(rejestr.okresO.Value, rejestr.rejestrLP.Value,
                new RokMiesiac(rejestr.rokObrach.Value, rejestr.mcObrach.Value), 
                rejestr.nrListy.Value, dss);

            // The cycle codes are compared case-insensitively. The method is true if any component
            // on the list is annual or quarterly.
            return dss.XSlSkPl.Any(s => string.Equals(s.Cykl, "R", StringComparison.CurrentCultureIgnoreCase) || string.Equals(s.Cykl, "K", StringComparison.CurrentCultureIgnoreCase));
        }

        public void WycofajKPWyplatyPrzelewy(int okresO, int nrPrzelewu)
        {
            // This passes false for the transfer's flags.
            KPWyplatyPrzelewy.UstawDopuszczonyIPrzekazyDoHB(okresO, nrPrzelewu, false);
        }

        /// <summary>
        /// Variant 1 moves all cash into the transfer, and variant 2 moves the whole transfer into
        /// cash. Variant 3 sets the transfer to pKwota and the cash to net minus transfer. Any
        /// other value moves nothing but still recalculates, saves and logs.
        /// </summary>
        internal void ZmienWartosciPrzelewu(DSKPLpPrzelewy.KPWyplatyPrzelewyRow r, int pWariant, decimal pKwota)
        {
            KPWyplatySkladniki wpsDoWyplaty = KPWyplatySkladniki.DajObiektDlaSkladnika(r.OkresO, r.RejestrLP[0],
                new RokMiesiac(r.RokObrach, r.McObrach), r.NrListy, r.NrEwid, "X3P", r.NrUmowyWyplaty);

            KPWyplatySkladniki wpsGotowka = KPWyplatySkladniki.DajObiektDlaSkladnika(r.OkresO, r.RejestrLP[0],
                new RokMiesiac(r.RokObrach, r.McObrach), r.NrListy, r.NrEwid, "X2G", r.NrUmowyWyplaty);

            switch (pWariant)
            {
                case 1:
                    // pKwota - kwota w lp > 0 i nie ma nic do gotówki
                    r.Kwota += r.KwotaGotowki;
                    r.KwotaGotowki = 0.00m;
                    wpsDoWyplaty.wartoscWalutyLP += wpsGotowka.wartoscWalutyLP;
                    wpsGotowka.wartoscWalutyLP = 0m;
                    break;
                case 2:
                    // pKwota - kwota gotówki
                    r.KwotaGotowki += r.Kwota;
                    r.Kwota = 0.00m;
                    wpsGotowka.wartoscWalutyLP += wpsDoWyplaty.wartoscWalutyLP;
                    wpsDoWyplaty.wartoscWalutyLP = 0m;
                    break;
                case 3:
                    // pKwota - kwota przelewu
                    wpsDoWyplaty.wartoscWalutyLP += (pKwota - r.Kwota);

                    KPWyplatySkladniki wpsSkladnikX1 = KPWyplatySkladniki.DajObiektDlaSkladnika(r.OkresO, r.RejestrLP[0],
                        new RokMiesiac(r.RokObrach, r.McObrach), r.NrListy, r.NrEwid, "X1N", r.NrUmowyWyplaty);

                    // Cash is derived from net (X1N) rather than adjusted. With a net of 1000 and
                    // the transfer raised from 600 to 700, cash becomes 300.
                    wpsGotowka.wartoscWalutyLP = wpsSkladnikX1.wartoscWalutyLP - wpsDoWyplaty.wartoscWalutyLP;

                    r.Kwota = pKwota;
                    r.KwotaGotowki = wpsGotowka.wartoscWalutyLP.Value;
                    break;
            }

            // Etap "40" matches the step number used in the log entry below.
            wpsDoWyplaty.pochodzenieEtap = "40";
            wpsGotowka.pochodzenieEtap = "40";
            // Balance values are the list-currency value divided by each component's own rate. For
            // example, 400 at rate 4 gives 100.
            wpsDoWyplaty.wartoscBilansowa = wpsDoWyplaty.wartoscWalutyLP / wpsDoWyplaty.kursDoWalutyBilansowej;
            wpsGotowka.wartoscBilansowa = wpsGotowka.wartoscWalutyLP / wpsGotowka.kursDoWalutyBilansowej;
            wpsDoWyplaty.wartoscLP = wpsDoWyplaty.wartoscWalutyLP;
            wpsGotowka.wartoscLP = wpsGotowka.wartoscWalutyLP;

            wpsDoWyplaty.Modyfikuj();
            wpsGotowka.Modyfikuj();
            // The edited row is marked unchanged in its dataset, and it is then saved through the
            // converted transfer object.
            r.AcceptChanges();

            KPWyplatyPrzelewy.DataRow2KPWyplatyPrzelewy(r).Modyfikuj();

            // The log records the person and the new transfer amount to two decimals.
            KPLPRaport_Zapisz(r.RejestrLP[0], r.RokObrach, r.McObrach, r.NrListy, 40,
                    $"Zmiana kwoty przelewu na {r.NrEwid} - {r.Kwota:F2}");
        }
    }
}
