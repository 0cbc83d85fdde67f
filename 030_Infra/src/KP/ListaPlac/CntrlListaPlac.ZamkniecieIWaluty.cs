/*
 * Closes a payroll list and converts payroll component values between currencies.
 * KPPodatekListaZamknij loads the list's income types and employee payouts. Inside one database
 * transaction it writes a KPPodatki record per income type and employee, then stamps the list
 * header as closed and saves a report entry. Only after that transaction does it call
 * KPPPK_ListaZamknij, which stamps the list's PPK contribution and correction records with the pay
 * date. The KPLPOblicz_WyplatyWaluty overloads and KPOblicz_Waluty set a component's
 * balance-currency and list-currency values from the rates for the list.
 */
using System;
using System.Windows.Forms;
using Infra.Bezpieczenstwo;
using Infra.Formy;
using Infra.GarmeTor;
using Infra.Typy;
using Infra.GarmeTor.Wspolne;
using Infra.GarmeTor.XKP.Dziedzinowa;
using Infra.GarmeTor.XKPSlowniki;
using Infra.KP.Slowniki;
using System.Data;
using Infra.KP.Dziedzinowa;
using Infra.KP.ListaPlac.Rejestr;
using Infra.KP.PPK;
using Infra.Testy;

namespace Infra.KP.ListaPlac
{
    public partial class CntrlListaPlac
    {
        #region LISTY PRAC

        /// <summary>
        /// Zamyka listę płac - zapisuje do tablicy KPPodatki wszystkie naliczone kwoty podatków oraz ustawia pole dataZamkniecia w nagłówku wypłaty.
        /// </summary>
        /// <param name="rejestr">Rejestr listy płac</param>
        /// <param name="rokMiesiac">Rok i miesiąc obrachunkowy listy</param>
        /// <param name="nrListy">Numer listy</param>
        public void KPPodatekListaZamknij(char rejestr, RokMiesiac rokMiesiac, int nrListy)
        {
            // The company's current period; every lookup and query below is keyed by it.
            int okresO = CntrlXOkresy.okresFirmy.okresO;
            DSKPLpRejestr dskpLpReg = new DSKPLpRejestr();

            // Fills one shared dataset with all income types and the payout rows of this list;
            // both loops below read from it.
            KPSlRodzPrzy.DajWszystko(dskpLpReg);
            KPWyplatyOsoby.DajWszystkoDlaRejestru(okresO, rejestr, rokMiesiac, nrListy, false, dskpLpReg);
            // The list header. It is checked for an existing close date, and at the end it
            // receives the closing operator and date.
            KPWyplatyRejestr rejWyplatyLP = KPWyplatyRejestr.DajObiekt(okresO, rejestr, (int)rokMiesiac.Rok, (int)rokMiesiac.Miesiac, nrListy);
            // The check runs before any transaction is opened, so a list that is already closed
            // fails without writing anything.
            if (rejWyplatyLP.dataZamkniecia != null)
                throw new InvalidOperationException("Lista jest już zamknięta. Cofnij etap.");

            // Read once, before the loops, and reused for every employee. Each value is tested for
            // null before use, and a null leaves its amount at zero.
            string symbolyKsiegowanegoZUSPoPot = KPParGlob.DajWartosc(0, "GFKZUSCW");
            string symbolyKsiegowanegoZUSPoPracEmerRent = KPParGlob.DajWartosc(0, "GFKZUSER");
            string symbolyKsiegowanegoZUSPoPracODPOW = KPParGlob.DajWartosc(0, "GFKZUSODPP");
            string symbolyKsiegowanegoZUSUoPracowny = KPParGlob.DajWartosc(0, "GFKZUSUZ");
            string symbolyKsiegowanegoZUSPracodawcy = KPParGlob.DajWartosc(0, "GFKZUSODPO");
            string symbolyKsiegowanegoPodatkuDochodowego = KPParGlob.DajWartosc(0, "GFSPODZAN");

            // Everything written for every income type, plus the header change and the report
            // entry, is inside this one transaction.
            using (ITransakcjaBD trans = IoC.DajObiekt<ITransakcjaBD>())
            {
                // One pass per income type. The type with code "RR" takes its own branch and ends
                // with continue, so it never reaches the per-employee calculation below.
                foreach (DSKPLpRejestr.KPSlRodzPrzyRow dsrrow in dskpLpReg.KPSlRodzPrzy)
                {
                    if (dsrrow.KodPrzych == "RR")
                    {
                        DSKPWyplatySkladniki dskpWyplSkl = new DSKPWyplatySkladniki();
                        // For "RR", the tax component's rows for the whole list are loaded
                        // directly rather than through the payout rows.
                        KPWyplatySkladniki.DajWszystkoOkresORokMiesRejestrLPNrListyKodSkl(dskpWyplSkl, okresO, rokMiesiac.Rok, rokMiesiac.Miesiac, rejestr, nrListy, dsrrow.KodSklPodatku);
                        foreach (DSKPWyplatySkladniki.KpWyplatySkladnikiRow sKrow in dskpWyplSkl.KpWyplatySkladniki)
                        {
                            string sy_zak = "";
                            try
                            {
                                // The unit comes from the employee's last record before 31
                                // December of the payroll year. Any exception, including a missing
                                // record, falls back to the first unit symbol.
                                sy_zak = KPKHP.DajObiektOstatniPrzedDataTylkoUA(sKrow.NrEwid, '1', sKrow.NrUmowy, new DateTime((int)rokMiesiac.Rok, 12, 31)).zaklad;
                            }
                            catch
                            {
                                sy_zak = XZaklady.DajSymbolPierwszegoZaklad();
                            }
                            // Unit symbols are cut to three characters, for example "ABCD" becomes
                            // "ABC". The same cut is applied to ordinary records further down.
                            if (sy_zak.Length > 3)
                                sy_zak = sy_zak.Substring(0, 3);
                            // Only rows with a nonzero balance value are written. Such a record
                            // carries only podatekPobrany and has tax type 'Z'; every other amount
                            // is zero.
                            if (sKrow.WartoscBilansowa != decimal.Zero)
                            {
                                KPPodatki podatkiO = new KPPodatki()
                                {
                                    nrEwid = sKrow.NrEwid,
                                    lpZapisu = KPPodatki.DajKolejneLpZapisu(sKrow.NrEwid),
                                    dataPrzychodu = rejWyplatyLP.dataWyplaty,
                                    rejestrLp = rejestr,
                                    rokObrach = (int)rokMiesiac.Rok,
                                    mcObrach = (int)rokMiesiac.Miesiac,
                                    nrListy = nrListy,
                                    kodPrzych = dsrrow.KodPrzych,
                                    przychod = decimal.Zero,
                                    kosztyUzyskania = decimal.Zero,
                                    ulga = decimal.Zero,
                                    podatekPobrany = sKrow.WartoscBilansowa,
                                    typPodatku = 'Z',
                                    podatekZaniechany = decimal.Zero,
                                    kosztyKorekta = decimal.Zero,
                                    skladkiZUS = decimal.Zero,
                                    skladkiUZOdlicz = decimal.Zero,
                                    sumaOdliczOdPrzych = decimal.Zero,
                                    sumaOdliczOdPodat = decimal.Zero,
                                    skladkiUZ = decimal.Zero,
                                    podatekRozliczenie = decimal.Zero,
                                    kosztyKategoria = "",
                                    ulgaKategoria = "",
                                    ulgaKorekta = decimal.Zero,
                                    typZapisu = 'S',
                                    oper = upr.Login,
                                    dataCzas = DateTime.Now,
                                    stopaPodatku = default(decimal),
                                    syZak = sy_zak
                                };
                                podatkiO.Dopisz();
                            }
                            else
                            {
                                continue;
                            }
                        }
                        // Leaves this income type after its "RR" records, skipping the limit and
                        // algorithm lookups below.
                        continue;
                    }
                    // The limit row is looked up only when the income type names a positive table
                    // number, using the list's pay date. Its minRok is the threshold for tax type
                    // 'R' below.
                    KPLimityRok lrow = null;
                    if (dsrrow.NrTablicyKPPodR > 0)
                    {
                        // dataWyplaty.Value requires the list header to have a pay date.
                        lrow = KPLimityRok.DajObiektNajnowszyDoDatyMinLP((int)dsrrow.NrTablicyKPPodR, rejWyplatyLP.dataWyplaty.Value);
                    }
                    // An algorithm found for the tax component with an empty pay-system symbol
                    // applies to every employee. If none is found, a per-employee lookup is tried
                    // inside the loop.
                    KPAlgorytmy algSKup = null;
                    if (!string.IsNullOrEmpty(dsrrow.KodSklPodatku))
                    {
                        algSKup = KPAlgorytmy.DajObiektDlaKodSklSysWynagr(dsrrow.KodSklPodatku, "");
                    }
                    // Sorting by employee number puts each employee's payout rows next to each
                    // other. The ewids comparison below then handles each employee once per income
                    // type; for example, rows for employees 5, 5, 7 give two passes.
                    dskpLpReg.KPWyplatyOsoby.DefaultView.Sort = "NrEwid";
                    int ewids = -1;
                    foreach (object drv in dskpLpReg.KPWyplatyOsoby.DefaultView)
                    {
                        DSKPLpRejestr.KPWyplatyOsobyRow row = (DSKPLpRejestr.KPWyplatyOsobyRow)(((DataRowView)drv).Row);
                        if (ewids != row.NrEwid)
                        {
                            ewids = row.NrEwid;
                            KPAlgorytmy rodzUlgi = null;
                            if (algSKup != null)
                            {
                                rodzUlgi = algSKup;
                            }
                            else if (!string.IsNullOrEmpty(dsrrow.KodSklPodatku))
                            {
                                // Without a shared algorithm, the employee's pay-system symbol at
                                // the end of the month picks the algorithm for that contract. A
                                // null result leaves rodzUlgi null.
                                var symbOpis = KPKHP.DajSystemWynagrodzeniaPracyPracownika(new GarmeTor.XKP.StrukturyDanychKP.UmowaIdentyfikator(row.NrEwid, row.TypUmowy[0], row.NrUmowyWyplaty), rokMiesiac.KoniecMiesiaca);
                                if (symbOpis != null)
                                {
                                    rodzUlgi = KPAlgorytmy.DajObiektDlaKodSklSysWynagr(dsrrow.KodSklPodatku, symbOpis.Symbol);
                                }
                            }
                            // The relief component code is taken only from an algorithm with
                            // number 10, from its trimmed seventh parameter. Otherwise no relief
                            // amount or category is recorded.
                            var symRodzUlgi = (rodzUlgi != null && rodzUlgi.nrAlgorytmu == 10) ? rodzUlgi.wart_Par7.Trim() : null;

                            // An employee without this rate component for the income type is
                            // skipped entirely. Its wartoscLP later becomes stopaPodatku.
                            KPWyplatySkladniki podstOblPrzed = KPWyplatySkladniki.DajObiektDlaSkladnika(okresO, rejestr, rokMiesiac, nrListy, row.NrEwid, dsrrow.SklProcPodatku, "");
                            if (podstOblPrzed != null)
                            {
                                decimal zusDlOddzOprac = default(decimal);
                                if (symbolyKsiegowanegoZUSPoPot != null)
                                {
                                    // If the first parameter's total is zero, the second
                                    // parameter's total is used instead as the base.
                                    zusDlOddzOprac = SK_LP(row.NrEwid, rejestr, rokMiesiac, nrListy, symbolyKsiegowanegoZUSPoPot, 'B', "");
                                    if (zusDlOddzOprac == decimal.Zero && symbolyKsiegowanegoZUSPoPracEmerRent != null)
                                        zusDlOddzOprac = SK_LP(row.NrEwid, rejestr, rokMiesiac, nrListy, symbolyKsiegowanegoZUSPoPracEmerRent, 'B', "");
                                }
                                decimal zusPrac = default(decimal);
                                if (symbolyKsiegowanegoZUSPoPracODPOW != null)
                                    zusPrac = SK_LP(row.NrEwid, rejestr, rokMiesiac, nrListy, symbolyKsiegowanegoZUSPoPracODPOW, 'B', "");
                                decimal procZUS = default(decimal);
                                // The ratio stays zero when the base is zero, which avoids
                                // dividing by zero. Example: zusPrac -300 and base 1000 give
                                // procZUS 0.3.
                                if (zusDlOddzOprac != decimal.Zero)
                                    procZUS = Math.Abs(zusPrac / zusDlOddzOprac);

                                decimal zusDlOddzOpracUoPrac = default(decimal);
                                if (symbolyKsiegowanegoZUSUoPracowny != null)
                                    zusDlOddzOpracUoPrac = SK_LP(row.NrEwid, rejestr, rokMiesiac, nrListy, symbolyKsiegowanegoZUSUoPracowny, 'B', "");
                                decimal zusPracodawcy = default(decimal);
                                if (symbolyKsiegowanegoZUSPracodawcy != null)
                                    zusPracodawcy = SK_LP(row.NrEwid, rejestr, rokMiesiac, nrListy, symbolyKsiegowanegoZUSPracodawcy, 'B', "");
                                decimal procZUSUzniz = default(decimal);
                                // Built the same way as procZUS, for example 50 over 500 gives
                                // 0.1. It stays zero on a zero base.
                                if (zusDlOddzOpracUoPrac != decimal.Zero)
                                    procZUSUzniz = Math.Abs(zusPracodawcy / zusDlOddzOpracUoPrac);

                                KPPodatki poPrzyrow = new KPPodatki();
                                poPrzyrow.nrEwid = row.NrEwid;
                                // The next entry number for the employee is taken just before this
                                // record is filled in.
                                poPrzyrow.lpZapisu = KPPodatki.DajKolejneLpZapisu(row.NrEwid);
                                poPrzyrow.typPodatku = string.IsNullOrEmpty(dsrrow.TypPodatku) ? ' ' : dsrrow.TypPodatku[0];
                                poPrzyrow.dataPrzychodu = rejWyplatyLP.dataWyplaty;
                                poPrzyrow.rejestrLp = rejestr;
                                poPrzyrow.rokObrach = (int)rokMiesiac.Rok;
                                poPrzyrow.mcObrach = (int)rokMiesiac.Miesiac;
                                poPrzyrow.nrListy = nrListy;
                                poPrzyrow.kodPrzych = dsrrow.KodPrzych;
                                poPrzyrow.przychod = SP_LP(row.NrEwid, rejestr, rokMiesiac, nrListy, dsrrow.KodPrzych);
                                poPrzyrow.kosztyUzyskania = SS_LP(row.NrEwid, rejestr, rokMiesiac, nrListy, dsrrow.KodSklKUP, 'B');
                                if (symRodzUlgi != null)
                                {
                                    poPrzyrow.ulga = SS_LP(row.NrEwid, rejestr, rokMiesiac, nrListy, symRodzUlgi, 'B');
                                }
                                else
                                {
                                    poPrzyrow.ulga = decimal.Zero;
                                }
                                poPrzyrow.podatekPobrany = SS_LP(row.NrEwid, rejestr, rokMiesiac, nrListy, dsrrow.KodSklPodatku, 'B');
                                // A tax amount below the limit table's minRok turns the record
                                // into tax type 'R'.
                                if (lrow != null && poPrzyrow.podatekPobrany.Value < lrow.minRok)
                                    poPrzyrow.typPodatku = 'R';
                                if (symbolyKsiegowanegoPodatkuDochodowego != null)
                                {
                                    poPrzyrow.podatekZaniechany = SS_LP(row.NrEwid, rejestr, rokMiesiac, nrListy, symbolyKsiegowanegoPodatkuDochodowego, 'B');
                                }
                                else
                                {
                                    poPrzyrow.podatekZaniechany = decimal.Zero;
                                }
                                poPrzyrow.kosztyKorekta = KPWyplatySkladniki.DajWartoscSkladnikaKorekty(okresO, rejestr, rokMiesiac, nrListy, row.NrEwid, dsrrow.KodSklKUP);

                                // Register 'P', compared without case, can scale contributions
                                // proportionally. The other registers always take the component
                                // total.
                                if (char.ToUpper(rejestr) == 'P')
                                {
                                    // This branch needs the algorithm's third parameter to equal
                                    // the ODPOW key and the base to exceed income. Contributions
                                    // are then scaled to income: procZUS 0.3 on income 500 gives
                                    // 150.
                                    if (algSKup != null && !string.IsNullOrEmpty(algSKup.wart_Par3) && symbolyKsiegowanegoZUSPoPracODPOW != null
                                        && algSKup.wart_Par3 == symbolyKsiegowanegoZUSPoPracODPOW && zusDlOddzOprac > poPrzyrow.przychod.Value)
                                    {
                                        poPrzyrow.skladkiZUS = procZUS * poPrzyrow.przychod.Value;
                                    }
                                    else if (algSKup != null && !string.IsNullOrEmpty(algSKup.wart_Par3))
                                    {
                                        // Otherwise the total of the component named by the third
                                        // parameter is used, and the sign is flipped when that
                                        // component is the ODPOW one.
                                        poPrzyrow.skladkiZUS = SK_LP(row.NrEwid, rejestr, rokMiesiac, nrListy, algSKup.wart_Par3.Trim(), 'B', "");
                                        if (algSKup.wart_Par3.Trim() == symbolyKsiegowanegoZUSPoPracODPOW)
                                            poPrzyrow.skladkiZUS *= -1;
                                    }
                                    else
                                    {
                                        poPrzyrow.skladkiZUS = default(decimal);
                                    }
                                }
                                else
                                {
                                    if (algSKup != null && !string.IsNullOrEmpty(algSKup.wart_Par3))
                                    {
                                        poPrzyrow.skladkiZUS = SK_LP(row.NrEwid, rejestr, rokMiesiac, nrListy, algSKup.wart_Par3.Trim(), 'B', "");
                                        if (algSKup.wart_Par3.Trim() == symbolyKsiegowanegoZUSPoPracODPOW)
                                            poPrzyrow.skladkiZUS *= -1;
                                    }
                                    else
                                    {
                                        poPrzyrow.skladkiZUS = default(decimal);
                                    }
                                }
                                if (char.ToUpper(rejestr) == 'P')
                                {
                                    // Same pattern on income minus skladkiZUS, so skladkiZUS must
                                    // already be set. Example: procZUSUzniz 0.1, income 500 and
                                    // skladkiZUS 150 give 35.
                                    if (algSKup != null && !string.IsNullOrEmpty(algSKup.wart_Par5) && symbolyKsiegowanegoZUSPracodawcy != null
                                        && algSKup.wart_Par5 == symbolyKsiegowanegoZUSPracodawcy && zusDlOddzOpracUoPrac > poPrzyrow.przychod.Value - poPrzyrow.skladkiZUS)
                                    {
                                        poPrzyrow.skladkiUZOdlicz = procZUSUzniz * (poPrzyrow.przychod.Value - poPrzyrow.skladkiZUS);
                                    }
                                    else if (algSKup != null && !string.IsNullOrEmpty(algSKup.wart_Par5))
                                    {
                                        // Unlike the third parameter, the fifth is passed
                                        // untrimmed and its sign is never flipped.
                                        poPrzyrow.skladkiUZOdlicz = SK_LP(row.NrEwid, rejestr, rokMiesiac, nrListy, algSKup.wart_Par5, 'B', "");
                                    }
                                    else
                                    {
                                        poPrzyrow.skladkiUZOdlicz = default(decimal);
                                    }
                                }
                                else
                                {
                                    if (algSKup != null && !string.IsNullOrEmpty(algSKup.wart_Par5))
                                    {
                                        poPrzyrow.skladkiUZOdlicz = SK_LP(row.NrEwid, rejestr, rokMiesiac, nrListy, algSKup.wart_Par5, 'B', "");
                                    }
                                    else
                                    {
                                        poPrzyrow.skladkiUZOdlicz = default(decimal);
                                    }
                                }
                                poPrzyrow.stopaPodatku = podstOblPrzed.wartoscLP;
                                // Deductions from income and from tax come from the totals of the
                                // components named by the fourth and sixth parameters, or zero
                                // without an algorithm.
                                if (algSKup != null && !string.IsNullOrEmpty(algSKup.wart_Par4))
                                {
                                    poPrzyrow.sumaOdliczOdPrzych = SK_LP(row.NrEwid, rejestr, rokMiesiac, nrListy, algSKup.wart_Par4.Trim(), 'B', "");
                                }
                                else
                                {
                                    poPrzyrow.sumaOdliczOdPrzych = decimal.Zero;
                                }
                                if (algSKup != null && !string.IsNullOrEmpty(algSKup.wart_Par6))
                                {
                                    poPrzyrow.sumaOdliczOdPodat = SK_LP(row.NrEwid, rejestr, rokMiesiac, nrListy, algSKup.wart_Par6.Trim(), 'B', "");
                                }
                                else
                                {
                                    poPrzyrow.sumaOdliczOdPodat = decimal.Zero;
                                }
                                // Both are always zero here, so they never make the record count
                                // as nonzero in the test below.
                                poPrzyrow.skladkiUZ = decimal.Zero;
                                poPrzyrow.podatekRozliczenie = decimal.Zero;
                                // The cost category is the description of the employee's cost
                                // component on this list, or empty when no such component exists.
                                KPWyplatySkladniki lskladK = KPWyplatySkladniki.DajObiektDlaSkladnika(okresO, rejestr, rokMiesiac, nrListy, row.NrEwid, dsrrow.KodSklKUP, "");
                                if (lskladK != null)
                                {
                                    poPrzyrow.kosztyKategoria = lskladK.opisPzycji;
                                }
                                else
                                {
                                    poPrzyrow.kosztyKategoria = string.Empty;
                                }
                                if (symRodzUlgi != null)
                                {
                                    KPWyplatySkladniki lskladU = KPWyplatySkladniki.DajObiektDlaSkladnika(okresO, rejestr, rokMiesiac, nrListy, row.NrEwid, symRodzUlgi, "");
                                    poPrzyrow.ulgaKategoria = lskladU != null ? lskladU.opisPzycji : string.Empty;
                                }
                                else
                                {
                                    poPrzyrow.ulgaKategoria = string.Empty;
                                }
                                poPrzyrow.ulgaKorekta = decimal.Zero;
                                poPrzyrow.typZapisu = 'S';
                                poPrzyrow.oper = upr.Login;
                                poPrzyrow.dataCzas = DateTime.Now;
                                // A record is written only when at least one amount is nonzero. An
                                // employee with nothing to report for this income type leaves no
                                // KPPodatki row.
                                if (poPrzyrow.kosztyUzyskania.Value != decimal.Zero || poPrzyrow.podatekPobrany.Value != decimal.Zero || poPrzyrow.podatekZaniechany.Value != decimal.Zero ||
                                    poPrzyrow.przychod.Value != decimal.Zero || poPrzyrow.skladkiUZ.Value != decimal.Zero || poPrzyrow.skladkiUZOdlicz.Value != decimal.Zero ||
                                    poPrzyrow.skladkiZUS.Value != decimal.Zero || poPrzyrow.sumaOdliczOdPodat.Value != decimal.Zero || poPrzyrow.sumaOdliczOdPrzych.Value != decimal.Zero ||
                                    poPrzyrow.ulga.Value != decimal.Zero)
                                {
                                    // Both categories are cut to 10 characters before saving.
                                    if (poPrzyrow.kosztyKategoria.Length > 10)
                                        poPrzyrow.kosztyKategoria = poPrzyrow.kosztyKategoria.Substring(0, 10);
                                    if (poPrzyrow.ulgaKategoria.Length > 10)
                                        poPrzyrow.ulgaKategoria = poPrzyrow.ulgaKategoria.Substring(0, 10);
                                    string sy_zak = "";
                                    try
                                    {
                                        // The contract number comes from the employee's KPKUPiC
                                        // record at the end of the payroll year. Any failure in
                                        // either lookup falls back to the first unit symbol, as in
                                        // the "RR" branch.
                                        KPKUPiC row1 = KPKUPiC.DajObiektDlaDatyNrEwid(true, poPrzyrow.nrEwid.Value, new DateTime((int)rokMiesiac.Rok, 12, 31));
                                        sy_zak = KPKHP.DajObiektOstatniPrzedDataTylkoUA(poPrzyrow.nrEwid.Value, '1', row1.nrUmowy, new DateTime((int)rokMiesiac.Rok, 12, 31)).zaklad;
                                    }
                                    catch
                                    {
                                        sy_zak = XZaklady.DajSymbolPierwszegoZaklad();
                                    }
                                    if (sy_zak.Length > 3)
                                        sy_zak = sy_zak.Substring(0, 3);
                                    poPrzyrow.syZak = sy_zak;
                                    poPrzyrow.Dopisz();
                                }
                            }
                        }
                    }

                }
                // Reached only when every record above was written without an exception. The
                // header gets the closing operator and time inside the same transaction.
                rejWyplatyLP.operZamyka = upr.Login;
                rejWyplatyLP.dataZamkniecia = DateTime.Now;
                rejWyplatyLP.Modyfikuj();
                KPLPRaport_Zapisz(rejestr, (int)rokMiesiac.Rok, (int)rokMiesiac.Miesiac, nrListy, 0, "Zamknięcie listy");
                // The last step in the using block. An exception anywhere earlier leaves the block
                // without this call.
                trans.ZatwierdzPrzyDispose();
            }
            // Runs after the transaction's using block has ended, so PPK updates are not part of
            // the closing transaction. It also needs the list's pay date.
            KPPPK_ListaZamknij(rejestr, rokMiesiac.Rok, rokMiesiac.Miesiac, nrListy, rejWyplatyLP.dataWyplaty.Value);
        }
        #endregion LISTY PRAC

        #region PPK

        /// <summary>
        /// Zamyka liste plac z ppk
        /// </summary>
        public void KPPPK_ListaZamknij(char rejestrLP, int rok, int mies, int nrListy, DateTime dataWyplaty)
        {
            // Only register 'P' has PPK processing. The comparison here is case-sensitive, unlike
            // the ToUpper checks in the closing method.
            if (rejestrLP == 'P')
            {
                // A missing or empty result returns at once, so nothing is changed.
                KPWyplatySkladniki[] skl = KPWyplatySkladniki.DajObiektyDlaSkladnika(CntrlXOkresy.okresFirmy.okresO, rejestrLP, new RokMiesiac(rok, mies), nrListy, "S5PPK");
                if (skl == null || skl.Length == 0)
                    return;
                foreach (KPWyplatySkladniki kPWyplatySkladniki in skl)
                {
                    // The PPK contribution record is matched by employee, register, pay date and
                    // source document. When found, it is stamped with the operator, the current
                    // time and the pay date as the tax calculation date.
                    PPKSkladki ppkSkl = PPKSkladki.DajObiektDlaZamknieciaListyPPK(kPWyplatySkladniki.nrEwid.Value, rejestrLP, dataWyplaty, kPWyplatySkladniki.nrDokumZrodlo);
                    if (ppkSkl != null)
                    {
                        ppkSkl.dataCzas = DateTime.Now;
                        ppkSkl.oper = upr.Login;
                        ppkSkl.dataObliczeniaPodatku = dataWyplaty;

                        try
                        {
                            // Exceptions from saving are swallowed, so the loop continues with the
                            // next component and any correction record.
                            ppkSkl.Modyfikuj();
                        }
                        catch { }
                    }
                    // Corrections are found and stamped the same way, independently of whether a
                    // contribution record was found.
                    PPKKorekty ppkKor = PPKKorekty.DajObiektDlaZamknieciaListyPPK(kPWyplatySkladniki.nrEwid.Value, rejestrLP, dataWyplaty, kPWyplatySkladniki.nrDokumZrodlo);
                    if (ppkKor != null)
                    {
                        ppkKor.dataCzas = DateTime.Now;
                        ppkKor.oper = upr.Login;
                        ppkKor.dataObliczeniaPodatku = dataWyplaty;
                        try
                        {
                            ppkKor.Modyfikuj();
                        }
                        catch { }
                    }
                }
            }
        }
        #endregion

        #region DRUK

        #region Kposrednie

        /// <summary>
        /// Uses the list currency from the register object. A component with no currency symbol is
        /// left unchanged. In every case wartoscLP is multiplied by kursDoWalutyBilansowej to give
        /// wartoscBilansowa.
        /// </summary>
        public void KPLPOblicz_WyplatyWaluty(string syWalutyBilansowej, KPWyplatySkladniki skladnik, KPWyplatyRejestr rejestr)
        {
            // Przelicza indywidualne wartości walutowe składników za dany ewid na podstawie
            // kursów obowiązujących w LP i na walutę bilansową firmy: przelicza wartośc walutową,
            // ustawia kursy walutowe na walutę bilansową i LP oraz oblicza wartość bilansową i LP
            if (skladnik.syWaluty == null)
                return;
            if (rejestr.syWaluty == syWalutyBilansowej)
            {//LP w zl
                // With both currencies equal to the balance currency, both rates are 1, so every
                // value equals wartoscLP.
                if (skladnik.syWaluty == syWalutyBilansowej) //oba w zl
                {
                    skladnik.kursDoWalutyBilansowej = 1;
                    skladnik.kursDoWalutyLP = 1;
                }
                else
                {// składnik np w EUR
                    // A foreign component on a balance-currency list uses the same rate for both
                    // targets. For example, wartoscLP 100 at rate 4.5 gives 450 for both
                    // wartoscBilansowa and wartoscWalutyLP.
                    skladnik.kursDoWalutyBilansowej = KPWyplatyKursyWalut.DajKursDoWalutyBilansowej(skladnik.okresO.Value, skladnik.rejestrLP.Value,
                        new RokMiesiac(skladnik.rokObrach.Value, skladnik.mcObrach.Value), skladnik.nrListy.Value, skladnik.syWaluty);
                    skladnik.kursDoWalutyLP = skladnik.kursDoWalutyBilansowej;
                }
                skladnik.wartoscBilansowa = skladnik.wartoscLP.Value * skladnik.kursDoWalutyBilansowej.Value;
                skladnik.wartoscWalutyLP = skladnik.wartoscBilansowa;
            }
            else
            {//LP w EUR np.
                if (skladnik.syWaluty == syWalutyBilansowej)
                {//LP w EUR,  składnik w ZŁ
                    skladnik.kursDoWalutyBilansowej = 1;
                    // A balance-currency component on a foreign list has balance rate 1, and the
                    // list-currency rate is the rate of the list's currency.
                    skladnik.kursDoWalutyLP = KPWyplatyKursyWalut.DajKursDoWalutyBilansowej(skladnik.okresO.Value, skladnik.rejestrLP.Value,
                        new RokMiesiac(skladnik.rokObrach.Value, skladnik.mcObrach.Value), skladnik.nrListy.Value, rejestr.syWaluty);
                }
                else
                {
                    // A component in the list's own currency has list rate 1. Any other currency
                    // takes the list currency's balance rate as its list rate.
                    skladnik.kursDoWalutyBilansowej = KPWyplatyKursyWalut.DajKursDoWalutyBilansowej(skladnik.okresO.Value, skladnik.rejestrLP.Value,
                        new RokMiesiac(skladnik.rokObrach.Value, skladnik.mcObrach.Value), skladnik.nrListy.Value, skladnik.syWaluty);
                    if (skladnik.syWaluty == rejestr.syWaluty)//składnik i LP w EUR 
                        skladnik.kursDoWalutyLP = 1;
                    else// składnik np. w USD a LP w EUR i kurs bilansowy w ZŁ
                        skladnik.kursDoWalutyLP = KPWyplatyKursyWalut.DajKursDoWalutyBilansowej(skladnik.okresO.Value, skladnik.rejestrLP.Value,
                            new RokMiesiac(skladnik.rokObrach.Value, skladnik.mcObrach.Value), skladnik.nrListy.Value, rejestr.syWaluty);
                }
                skladnik.wartoscBilansowa = skladnik.wartoscLP.Value * skladnik.kursDoWalutyBilansowej.Value;
                // The list-currency value is the balance value divided by the list rate, or 0 when
                // that rate is 0. Example: 100 at 4.5 gives 450, and 450 / 4.0 gives 112.5.
                skladnik.wartoscWalutyLP = skladnik.kursDoWalutyLP.Value != 0 ? skladnik.wartoscBilansowa.Value / skladnik.kursDoWalutyLP.Value : 0;
            }
        }

        /// <summary>
        /// The same conversion as the overload above, but the list currency is passed in as a
        /// symbol rather than read from a register object.
        /// </summary>
        public void KPLPOblicz_WyplatyWaluty(string syWalutyBilansowej, KPWyplatySkladniki skladnik, string pSyWalutyLP)
        {
            // Przelicza indywidualne wartości walutowe składników za dany ewid na podstawie
            // kursów obowiązujących w LP i na walutę bilansową firmy: przelicza wartośc walutową,
            // ustawia kursy walutowe na walutę bilansową i LP oraz oblicza wartość bilansową i LP
            if (skladnik.syWaluty == null)
                return;
            if (pSyWalutyLP == syWalutyBilansowej)
            {//LP w zl
                if (skladnik.syWaluty == syWalutyBilansowej) //oba w zl
                {
                    skladnik.kursDoWalutyBilansowej = 1;
                    skladnik.kursDoWalutyLP = 1;
                }
                else
                {// składnik np w EUR
                    skladnik.kursDoWalutyBilansowej = KPWyplatyKursyWalut.DajKursDoWalutyBilansowej(skladnik.okresO.Value, skladnik.rejestrLP.Value,
                        new RokMiesiac(skladnik.rokObrach.Value, skladnik.mcObrach.Value), skladnik.nrListy.Value, skladnik.syWaluty);
                    skladnik.kursDoWalutyLP = skladnik.kursDoWalutyBilansowej;
                }
                skladnik.wartoscBilansowa = skladnik.wartoscLP.Value * skladnik.kursDoWalutyBilansowej.Value;
                skladnik.wartoscWalutyLP = skladnik.wartoscBilansowa;
            }
            else
            {//LP w EUR np.
                if (skladnik.syWaluty == syWalutyBilansowej)
                {//LP w EUR,  składnik w ZŁ
                    skladnik.kursDoWalutyBilansowej = 1;
                    skladnik.kursDoWalutyLP = KPWyplatyKursyWalut.DajKursDoWalutyBilansowej(skladnik.okresO.Value, skladnik.rejestrLP.Value,
                        new RokMiesiac(skladnik.rokObrach.Value, skladnik.mcObrach.Value), skladnik.nrListy.Value, pSyWalutyLP);
                }
                else
                {
                    skladnik.kursDoWalutyBilansowej = KPWyplatyKursyWalut.DajKursDoWalutyBilansowej(skladnik.okresO.Value, skladnik.rejestrLP.Value,
                        new RokMiesiac(skladnik.rokObrach.Value, skladnik.mcObrach.Value), skladnik.nrListy.Value, skladnik.syWaluty);
                    if (skladnik.syWaluty == pSyWalutyLP)//składnik i LP w EUR 
                        skladnik.kursDoWalutyLP = 1;
                    else// składnik np. w USD a LP w EUR i kurs bilansowy w ZŁ
                        skladnik.kursDoWalutyLP = KPWyplatyKursyWalut.DajKursDoWalutyBilansowej(skladnik.okresO.Value, skladnik.rejestrLP.Value,
                            new RokMiesiac(skladnik.rokObrach.Value, skladnik.mcObrach.Value), skladnik.nrListy.Value, pSyWalutyLP);
                }
                skladnik.wartoscBilansowa = skladnik.wartoscLP.Value * skladnik.kursDoWalutyBilansowej.Value;
                skladnik.wartoscWalutyLP = skladnik.kursDoWalutyLP.Value != 0 ? skladnik.wartoscBilansowa.Value / skladnik.kursDoWalutyLP.Value : 0;
            }
        }

        /// <summary>
        /// Converts an amount through the balance currency. wynB is wartP times kursPB, and wynP is
        /// wynB divided by kursWB, or 0 when kursWB is 0. Example: 100, 4.5 and 4.0 give 450 and
        /// 112.5.
        /// </summary>
        public void KPOblicz_Waluty(decimal kursWB, decimal kursPB, decimal wartP, out decimal wynB, out decimal wynP)
        {
            wynB = wartP * kursPB;
            wynP = kursWB == 0 ? 0 : wynB / kursWB;
        }

        #endregion
        #endregion
    }
}
