/*
 * Manages employee payroll records: fixed pay components, sickness and similar benefits, income
 * tax records with the annual settlement, stored pay bases recalculated by algorithm 7, and
 * collective earnings printouts. The class keeps only the operator's permissions object. It reads
 * and writes data through static entity methods (DajObiekt, Dopisz, Modyfikuj, Usun) and through
 * services resolved from IoC. The bulk component changes, benefit calculations and tax settlements
 * put their writes in one ITransakcjaBD and call ZatwierdzPrzyDispose only after the loop ends,
 * while IRaportPostepu reports progress and a caught AnulujException flags cancellation. Several
 * methods call each other: benefit calculation goes from algorithm lookup to bases to amounts, and
 * the annual tax settlement uses the progressive bracket routine and the limit table readers.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using System.Data;
using System.Data.SqlClient;


using System.Windows.Forms;

using Infra.Bezpieczenstwo;
using Infra.Formy;
using Infra.Standardy;
using Infra.Typy;
using Infra.Obliczenia;

using C1.Win.C1TrueDBGrid;
using C1.Win.C1Report;

using Infra.GarmeTor;
using Infra.GarmeTor.Wspolne;
using Infra.GarmeTor.XKP;
using Infra.GarmeTor.XKP.StrukturyDanychKP;
using Infra.GarmeTor.XKPSlowniki;
using Infra.KP.Dziedzinowa;
using Infra.KP.Kadry.KPEKP.Logika;

using Infra.KP.Slowniki;
using Infra.KP.Kadry.KPPLA_STALE;
using Infra.KP.Kadry.KPPLA_ZASILKI;
using Infra.KP.Kadry.KPPLA_ZAROBKI;
using Infra.KP.OkresyObrachunkowe;
using Infra.KP.Kadry.KPPLA_PODATKI;
using Infra.KP.RaportyPlacowe;

using Wydruki.Prezentacja;
using Infra.Testy;
using RaportPostepuBGW = Infra.Formy.RaportPostepuBGW;


namespace Infra.KP.Kadry.KPPLA
{
    //########################################################################################################################
    [InfraExecutable("Infra", "Kartoteki płacowe")]
    [DbVersion(3, 17)]
    public class CntrlKPPla
    {
        /// <summary>
        /// Permissions of the operator. Supplies the login written into every oper field and the
        /// permission checks, and is handed to forms, reports and sub-controllers created in this
        /// class.
        /// </summary>
        private Uprawnienia upr;

        public CntrlKPPla(Uprawnienia upr)
        {
            this.upr = upr;
        }

        public Uprawnienia Upr { get { return this.upr; } }



        /// <summary>
        /// Creates a new controller on every call; nothing is cached, so two handles share only the
        /// permissions object passed in.
        /// </summary>
        public static CntrlKPPla DajUchwyt(Uprawnienia upr)
        {
            return new CntrlKPPla(upr);
        }

              
        //# KPPLA ################################################################################################################
        #region KPPLA

        [InfraExecutable("FENLANIX", "KPPLA - Kartoteki płacowe - okno wyboru")]
        [InfraPerm("KP", "PLA", "OKNO")]
        public void PokazPlacoweKartoteki()
        {
            // Shown modally, so the method returns only after the selection window is closed.
            FrmWyborOsobKPPLA ent = new FrmWyborOsobKPPLA(upr);
            ent.ShowDialog();
        }

        //-------------------------------------------------------------------------------------------------
        //KPPLA_SPR_CzyPIT0
        //-------------------------------------------------------------------------------------------------

        public static bool KP_SPR_CzyPIT0(Int32 nrEwid, Char typUmowy, String nrUmowy, DateTime data, out Decimal limitZwolnienia)
        {
            // Decides whether income on the given day still falls under the exemption tested here
            // and how much of the yearly limit is left. Three gates must pass: an age cut-off, an
            // annual statement with the exemption flag whose date range contains the day, and
            // payments so far not above maxRok of limit table 28. Any failed gate returns false
            // with a zero limit. typUmowy and nrUmowy are not read.
            DateTime data26;

            DateTime pierwszyDzienData26 = GarmeTor.XKP.XKOP.DajObiekt("XKP", nrEwid).dataUrodz.AddYears(26);
            // The cut-off is the day before the 26th anniversary of birth. For someone born on the
            // 10th of a month, the last accepted day is the 9th of that month 26 years later, and
            // the anniversary itself already returns false.
            data26 = pierwszyDzienData26.AddDays(-1);

            //W pierwszym dniu pracownik skończył 26 lat i jest jeszcze w przedziale zwolnienia z PIT0
            if (data > data26)
            {
                limitZwolnienia = 0;
                return false;
            }

            // The statement is looked up for the calendar year of the tested day, so a day in a
            // new year needs that year's statement.
            KPPodatkiOswiadczRok osw = KPPodatkiOswiadczRok.DajObiekt(nrEwid, data.Year);

            if (osw == null || osw.czyZwolnieniePIT0 == false)
            {
                limitZwolnienia = 0;
                return false;
            }

            if (osw.czyZwolnieniePIT0 == true)
            {
                // zwolnieniePIT0OdDnia is read with .Value, so a statement with the flag set must
                // carry a start day. A missing end day leaves the range open, and both boundaries
                // are inclusive.
                if (data < osw.zwolnieniePIT0OdDnia.Value || (osw.zwolnieniePIT0DoDnia.HasValue == true && data > osw.zwolnieniePIT0DoDnia.Value))
                {
                    limitZwolnienia = 0;
                    return false;
                }
            }

            // Component SPIT0261 is summed over the calendar year from both registers, 'C' and
            // 'P', so one limit covers both kinds of contract.
            Decimal wyplaty = KPWyplatySkladniki.SumujSkladnikZRokuKal_SS_RK(nrEwid, 'C', data.Year, "SPIT0261", 'B');
            wyplaty += KPWyplatySkladniki.SumujSkladnikZRokuKal_SS_RK(nrEwid, 'P', data.Year, "SPIT0261", 'B');
            // The row of limit table 28 that is the newest one valid on the tested day gives the
            // yearly maximum.
            KPLimityRok rokLimit = KPLimityRok.DajObiektNajnowszyDoDatyMinLP(28, data);

            if (wyplaty > rokLimit.maxRok)
            {
                limitZwolnienia = 0;
                return false;
            }
            // Example: maxRok 1000 with 300 already paid returns true with 700 left. Paid exactly
            // 1000 passes the check above and returns true with 0 left; only more than maxRok
            // returns false.
            limitZwolnienia = rokLimit.maxRok - wyplaty;

            return true;
        }

        public void KPPLA_STKOSZ_KOPIUJ(UmowaIdentyfikator umowaId)
        {
            // Copies the cost position (account, plant, position, order) of the previous contract
            // to a new one, starting on the new contract's start day. Nothing happens when there
            // is no previous contract or that contract has no fixed components. A missing cost
            // position or a change of plant only shows a notice asking for manual entry.
            var cntrl = IoC.DajObiekt<KP.Kadry.KPZATR.Logika.ICntrlZatrudnienie>();
            var poprzedniaUmowaId = cntrl.DajPoprzedniaUmowe(umowaId);

            if (poprzedniaUmowaId == null)
                return;

            if (!CzyIstniejaSkladnikiKPPlaStale(poprzedniaUmowaId))
                return; //przerywamy - nie ma potrzeby kopiowania nieistniejących skł. stałych

            var daneNowaUmowa = cntrl.DajUmowe(umowaId);

            // The plant of the new contract comes from its last history record before its own
            // start day. The previous cost position is the one in force on that day.
            var zakNowej = KPKHP.DajObiektOstatniPrzedData(daneNowaUmowa.nrEwid, daneNowaUmowa.typUmowy, daneNowaUmowa.nrUmowy, daneNowaUmowa.dataUmowyOd);
            var stanowisko = KPKUPiCStKosz.DajObiektNajstarszyDoDaty(poprzedniaUmowaId, daneNowaUmowa.dataUmowyOd);

            if (stanowisko == null)
            {
                OknaDialogowe.AsteriskSzablon("Brak konta kosztów w poprzedniej umowie. Wprowadź konto kosztów ręcznie.", "Uwaga!");
                return;
            }

            // Copying happens only when the plant is unchanged, because the new record takes
            // stanowisko.syZak as its plant symbol and would otherwise attach the old plant to the
            // new contract.
            if (zakNowej.zaklad == stanowisko.syZak)
            {
                // okresO is taken from the previous record, while the contract key, start day,
                // login and timestamp are new. A save failure is shown to the user and not
                // rethrown.
                var stanowiskoNowe = new KPKUPiCStKosz(daneNowaUmowa.nrEwid, daneNowaUmowa.typUmowy, daneNowaUmowa.nrUmowy, stanowisko.okresO, daneNowaUmowa.dataUmowyOd, stanowisko.kontoKosztow, stanowisko.syZak,
                                                    stanowisko.syStan, stanowisko.syZlec, this.upr.Login, DateTime.Now);
                try
                {
                    stanowiskoNowe.Dopisz();
                }
                catch (Exception ex)
                {
                    OknaDialogowe.ErrorSzablon("Nie udało się zapisać stanowiska kosztów. Wprowadź konto kosztów ręcznie.", "Błąd", ex);
                }
            }
            else
            {
                OknaDialogowe.AsteriskSzablon("Zmieniono zakład w nowej umowie. Wprowadź konto kosztów ręcznie.", "Uwaga!");
                return;
            }
        } //KPPLA_STKOSZ_KOPIUJ

        public void KPPLA_STALE_KOPIUJ(UmowaIdentyfikator umowaId)
        {
            // Copies fixed pay components from the previous contract, but only while the new
            // contract has none, so a repeated call does not duplicate them. Each copied
            // table-driven row is checked against its component's limit table as of the new start
            // day. A row that cannot be resolved keeps its stored value and has the table flag
            // cleared.
            if (CzyIstniejaSkladnikiKPPlaStale(umowaId))
                return;

            var cntrl = IoC.DajObiekt<KP.Kadry.KPZATR.Logika.ICntrlZatrudnienie>();
            var poprzedniaUmowaId = cntrl.DajPoprzedniaUmowe(umowaId);

            if (poprzedniaUmowaId == null)
                return;

            if (!CzyIstniejaSkladnikiKPPlaStale(poprzedniaUmowaId))
                return; //przerywamy - nie ma potrzeby kopiowania nieistniejących skł. stałych

            var ds = new Kadry.KPPLA_STALE.DSPlaStale();
            // A null kodSkl is passed, and the rows of the previous contract land in
            // ds.KPStaleSkladniki.
            DajDaneKPPlaStale(poprzedniaUmowaId, null, ds);

            var daneNowaUmowa = cntrl.DajUmowe(umowaId); 

            // Rows kept for copying are those without an end day or whose end day is before the
            // new contract's start; other rows are not copied.
            var staleSkladnikiKopiowane = ds.KPStaleSkladniki.Where(s => s.IsDoDniaNull() ||
                                                                    s.DoDnia < daneNowaUmowa.dataUmowyOd);

            // All inserts share one transaction. DopiszKPStaleSkladniki throws on a duplicate,
            // which leaves the using block before ZatwierdzPrzyDispose is reached.
            using (var wf = IoC.DajObiekt<ITransakcjaBD>())
            {
                //make new ones
                foreach (var stale in staleSkladnikiKopiowane)
                {
                    // The limit tables are reused for every component, so they are emptied first.
                    // Otherwise rows from the previous component's table would be matched against
                    // this component's category.
                    ds.KPLimityWybor.Clear();
                    ds.KPLimityRok.Clear();
                    ds.KPLimityMc.Clear();

                    var skl = GarmeTor.XSlSkPl.DajObiekt(stale.KodSkladnika);

                    //czy jest kategoria/czy jest wymagana
                    if (stale.CzyWartoscWgTabeli == true)
                    {
                        // nrTablicyKP 0 means no limit table is attached, so no table value can be
                        // looked up and the row becomes a plain value with no category.
                        if (skl.nrTablicyKP == 0)
                        {
                            //Jeśli nie podpięto odpowiedniej tablicy to ustawiamy wartość na false.
                            stale.CzyWartoscWgTabeli = false;
                            stale.Kategor = String.Empty;
                        }
                        else
                        {
                            // Category rules: a table with categories needs a category on the row,
                            // and a table without categories must not have one. In both mismatches
                            // the table flag is dropped, and in the second one the category is
                            // also cleared.
                            var czyTabelaSkladnikaMaKategorie = CzyTabelaSkladnikaMaKategorie(skl.nrTablicyKP);
                            if (String.IsNullOrWhiteSpace(stale.Kategor) == true && czyTabelaSkladnikaMaKategorie == true)
                            {
                                //czyli kategoria jest wymagana - a nie ma - ustawiamy na false
                                stale.CzyWartoscWgTabeli = false;
                            }
                            else if (String.IsNullOrWhiteSpace(stale.Kategor) == false && czyTabelaSkladnikaMaKategorie == false)
                            {
                                //kategoria nie jest wymagana - a jest - anulujemy całość!
                                stale.CzyWartoscWgTabeli = false;
                                stale.Kategor = String.Empty;
                            }
                            else
                            {
                                //uzupełnienie kolekcji KPLimityWybor
                                if (char.ToUpper(skl.cykl) == 'R' || skl.nrTablicyKP == 1)
                                {
                                    DajKPLimityRokDlaTabeliIDaty(skl.nrTablicyKP, daneNowaUmowa.dataUmowyOd, ds);

                                    foreach (DSPlaStale.KPLimityRokRow rok in ds.KPLimityRok)
                                    {
                                        ds.KPLimityWybor.AddKPLimityWyborRow(rok.NrTablicyKP, rok.DataZmiany, rok.Lp, rok.CzyPrzedzial, rok.Kateg, rok.Stopa, rok.MinRok, rok.MaxRok, rok.Oper, rok.DataCzas);
                                    }
                                }
                                else
                                {
                                    DajKPLimityMcDlaTabeliIDaty(skl.nrTablicyKP, daneNowaUmowa.dataUmowyOd, ds);
                                    foreach (DSPlaStale.KPLimityMcRow mc in ds.KPLimityMc)
                                    {
                                        ds.KPLimityWybor.AddKPLimityWyborRow(mc.NrTablicyKP, mc.DataZmiany, mc.Lp, mc.CzyPrzedzial, mc.Kateg, mc.Stopa, mc.MinMc, mc.MaxMc, mc.Oper, mc.DataCzas);
                                    }
                                }

                                // Value choice: without categories, the first row's Min. With
                                // categories, the row whose Kateg equals the row's category,
                                // taking Stopa for table 1 and Min for others. No matching row, or
                                // an empty table, clears the flag and keeps the stored value.
                                if (ds.KPLimityWybor.Count > 0)
                                {
                                    if (czyTabelaSkladnikaMaKategorie == false)
                                    {
                                        stale.Wartosc = ds.KPLimityWybor[0].Min;
                                    }
                                    else
                                    {
                                        DSPlaStale.KPLimityWyborRow wartosc = ds.KPLimityWybor.Where(l => l.Kateg == stale.Kategor).FirstOrDefault();

                                        if (wartosc != null)
                                        {
                                            if(wartosc.NrTablicyKP == 1)
                                            {
                                                stale.Wartosc = wartosc.Stopa;
                                            }
                                            else
                                            {
                                                stale.Wartosc = wartosc.Min;
                                            }
                                            
                                        }
                                        else
                                        {
                                            stale.CzyWartoscWgTabeli = false;
                                        }
                                    }
                                }
                                else
                                {
                                    //jeśli nie znaleziono w tabeli limitów to ustaw na false
                                    stale.CzyWartoscWgTabeli = false;
                                }
                            }
                        }
                    }
                    // A null currency symbol on the component becomes an empty string.
                    stale.SyWaluty = skl.syWaluty == null ? "" : skl.syWaluty;

                    // Only the contract number is changed; nrEwid and contract type stay as read
                    // from the previous contract's rows.
                    stale.NrUmowy = umowaId.NrUmowy;
                    KPStaleSkladniki staleSknl = KPStaleSkladniki.DataRow2KPStaleSkladniki(stale);
                    DopiszKPStaleSkladniki(staleSknl);
                }

                wf.ZatwierdzPrzyDispose();
            }
        }

        public void DopiszZbiorowoSkladnikiStaleKPPlaStale(TypUmowyOPraceEnum grupaUmow, string skladnik, DateTime dataWartosci, String kategoria, bool czyWartoscWgTabeli, string waluta, decimal wartosc, IRaportPostepu reporter = null)
        {
            // Adds one fixed component to every default contract of the group that is in force on
            // dataWartosci. Contracts that already have the component with cost index 0 are
            // skipped. Each new row starts on dataWartosci with no end day and gets the given
            // value, currency, category and table flag. Progress counts every contract, including
            // skipped ones.
            var umowy = IoC.DajObiekt<KP.Kadry.KPZATR.Logika.ICntrlZatrudnienie>().DajDomyslneUmowy(TypUmowyEnum.Umowa, grupaUmow, new PrzedzialCzasu(dataWartosci, dataWartosci));

            try
            {
                RaportPostepuRozszerzenia.RaportPoczatekPracyEx(reporter, umowy.Length);
                using (var wf = IoC.DajObiekt<ITransakcjaBD>())
                {
                    foreach (var umowa in umowy)
                    {
                        // The check uses the same key as DopiszKPStaleSkladniki (contract,
                        // component, cost index 0), so skipped contracts never reach its duplicate
                        // exception.
                        if (!CzyIstniejeSkladnikKPPlaStale(umowa.DajIdentyfikator(), skladnik, 0))
                        {
                            var stale = new KPStaleSkladniki(null, umowa.TypUmowy, umowa.NrEwid, umowa.NrUmowy, skladnik, dataWartosci, null, wartosc, waluta, 0, kategoria, czyWartoscWgTabeli, this.upr.Login, DateTime.Now);
                            DopiszKPStaleSkladniki(stale);
                        }
                        RaportPostepuRozszerzenia.RaportPostepEx(reporter, 1);
                    }

                    wf.ZatwierdzPrzyDispose();
                }
            }
            catch (AnulujException)
            {
                // Cancellation leaves the loop before ZatwierdzPrzyDispose. The end-of-work report
                // below runs after both the completed and the cancelled path.
                reporter.AnulowaniePrzetworzone = true;
            }
            RaportPostepuRozszerzenia.RaportKoniecPracyEx(reporter);
        }

        public void ZmienZbiorowoWartosciStaleKPPlaStale(TypUmowyOPraceEnum grupaUmow, string skladnik, DateTime dataWartosci, String kategoria, string waluta, decimal poprzedniaWartosc, decimal wartosc, IRaportPostepu reporter = null)
        {
            // KPStaleSkladniki selects the group's rows that match the component, day, category
            // and previous value. Each row is rewritten in place: it starts on dataWartosci,
            // becomes open-ended and gets the new value and currency. No new history row is
            // created, so the earlier value is overwritten.
            var ds = new DSPlaStale();
            KPStaleSkladniki.DajSkladnikiDoModyfikacjiWartosciStalej(grupaUmow, skladnik, dataWartosci, kategoria, poprzedniaWartosc, ds);

            try
            {
                RaportPostepuRozszerzenia.RaportPoczatekPracyEx(reporter, ds.KPStaleSkladniki.Count);

                using (var wf = IoC.DajObiekt<ITransakcjaBD>())
                {
                    foreach (var row in ds.KPStaleSkladniki)
                    {
                        var skladnikStale = KPStaleSkladniki.DataRow2KPStaleSkladniki(row);

                        skladnikStale.odDnia = dataWartosci;
                        skladnikStale.doDnia = null;
                        skladnikStale.wartosc = wartosc;
                        skladnikStale.syWaluty = waluta;
                        // Each row is saved separately but inside one transaction, so a
                        // cancellation part-way stops before the commit call.
                        ZmienKPStaleSkladniki(skladnikStale);

                        RaportPostepuRozszerzenia.RaportPostepEx(reporter, 1);
                    }

                    wf.ZatwierdzPrzyDispose();
                }
            }
            catch (AnulujException)
            {
                reporter.AnulowaniePrzetworzone = true;
            }
            RaportPostepuRozszerzenia.RaportKoniecPracyEx(reporter);
        }


        public int ZmienZbiorowoWartosciStaleWpiszKategorie(TypUmowyOPraceEnum grupaUmow, string skladnik, DateTime dataWartosci, String kategoria, DateTime dataZmianyKategorii, decimal wartoscZDatyZmiany, IRaportPostepu reporter = null)
        {
            // Fills a category into the component's rows that have none and switches them to
            // table-driven values. The return value is the number of rows loaded, which is also
            // what comes back when the run was cancelled part-way.
            var ds = new DSPlaStale();
            KPStaleSkladniki.DajSkladnikiDoWpisaniaKategoriiBezKategorii(grupaUmow, skladnik, dataWartosci, ds);

            try
            {
                RaportPostepuRozszerzenia.RaportPoczatekPracyEx(reporter, ds.KPStaleSkladniki.Count);

                using (var wf = IoC.DajObiekt<ITransakcjaBD>())
                {
                    foreach (var row in ds.KPStaleSkladniki)
                    {
                        var stale = KPStaleSkladniki.DataRow2KPStaleSkladniki(row);
                        stale.kategor = kategoria;
                        stale.czyWartoscWgTabeli = true;
                        // Rows ending on or before dataZmianyKategorii keep their days and value
                        // and only get the category. For the others the start moves to the later
                        // of the current start and the change day, and the value is replaced. A
                        // row starting before the change day therefore starts on it, and a later
                        // row keeps its start. odDnia is read with .Value, so loaded rows need a
                        // start day.
                        if (stale.doDnia == null || stale.doDnia > dataZmianyKategorii)
                        {
                            //Ustawienie daty od, jeżeli składnik nie jest odsunięty w przyszłość
                            stale.odDnia = Math2.Max(stale.odDnia.Value, dataZmianyKategorii);
                            //Ustawienie wartości, jeżeli składnik nie jest odsunięty w przyszłość
                            stale.wartosc = wartoscZDatyZmiany;
                        }
                        
                        ZmienKPStaleSkladniki(stale);
                        RaportPostepuRozszerzenia.RaportPostepEx(reporter, 1);
                    }

                    wf.ZatwierdzPrzyDispose();
                }
            }
            catch (AnulujException)
            {
                reporter.AnulowaniePrzetworzone = true;
            }
            RaportPostepuRozszerzenia.RaportKoniecPracyEx(reporter);

            return ds.KPStaleSkladniki.Count;
        }

        #endregion KPPLA_STALE

        #region KPPLA_STALE_impl

        #region Impl
        internal void DajDaneKPPlaStale(UmowaIdentyfikator umowaId, String kodSkl, DataSet ds)
        {
            // Fills ds with the contract's fixed components; KPPLA_STALE_KOPIUJ passes a null
            // kodSkl here.
            KPStaleSkladniki.DajWszystkoDlaUmowyMod(umowaId, kodSkl, ds);
        }

        internal bool CzyIstniejaSkladnikiKPPlaStale(UmowaIdentyfikator umowa)
        {
            return KPStaleSkladniki.CzyIstniejaSkladnikiDlaUmowy(umowa);
        }

        internal bool CzyTabelaSkladnikaMaKategorie(int nrTablicyKP)
        {
            // Tells whether the limit table has categories; KPPLA_STALE_KOPIUJ uses it to decide
            // whether a row must carry a category.
            return KPLimityNaglowki.CzyTabelaMaKategorie(nrTablicyKP);
        }

        internal void DajKPLimityMcDlaTabeliIDaty(Int32 nrTabeliKP, DateTime dataMax, DataSet ds)
        {
            // Callers that must not mix in earlier rows empty the target tables first, as
            // KPPLA_STALE_KOPIUJ does before each call.
            KPLimityMc.DajWszystkoDlaTabeliIDaty(nrTabeliKP, dataMax, ds);
        }

        internal void DajKPLimityRokDlaTabeliIDaty(Int32 nrTabeliKP, DateTime dataMax, DataSet ds)
        {
            KPLimityRok.DajWszystkoDlaTabeliIDaty(nrTabeliKP, dataMax, ds);
        }

        internal void DopiszKPStaleSkladniki(KPStaleSkladniki kPStaleSkladniki)
        {
            // A second row with the same contract, component code and cost index is refused with
            // InvalidOperationException. nrEwid and indeksK are read with .Value, so both must be
            // set, and the contract type is rebuilt from the stored character through
            // KPEnumParser.
            if (CzyIstniejeSkladnikKPPlaStale(new UmowaIdentyfikator(kPStaleSkladniki.nrEwid.Value, KPEnumParser.DajTypUmowy(kPStaleSkladniki.typUmowy.ToString()), kPStaleSkladniki.nrUmowy), kPStaleSkladniki.kodSkladnika, kPStaleSkladniki.indeksK.Value))
            {
                throw new InvalidOperationException("Dany składnik został już dopisany dla danej umowy");
            }

            kPStaleSkladniki.Dopisz();
        }

        internal void ZmienKPStaleSkladniki(KPStaleSkladniki kPStaleSkladniki)
        {
            kPStaleSkladniki.Modyfikuj();
        }

        internal void UsunKPStaleSkladniki(KPStaleSkladniki kPStaleSkladniki)
        {
            kPStaleSkladniki.Usun();
        }

        internal bool CzyIstniejeSkladnikKPPlaStale(UmowaIdentyfikator umowaId, string skladnik, int indeksk)
        {
            return KPStaleSkladniki.CzyIstniejeSkladnikDlaUmowy(umowaId, skladnik, indeksk);
        }

        internal decimal[] DajWartosciStaleKPPlaStale(TypUmowyOPraceEnum grupaUmow, string skladnik, DateTime dataWartosci, String kategoria)
        {
            // Passes the group, component, day and category straight to KPStaleSkladniki and
            // returns the stored values it finds.
            return KPStaleSkladniki.DajWartosciStaleDlaSkladnikaIDaty(grupaUmow, skladnik, dataWartosci, kategoria);
        }
        #endregion Impl

        [InfraExecutable("Infra", "Wykaz składników stałych")]
        public void KPPLA_STALE_DRUK()
        {
            // Prints fixed components per person for a chosen contract group and day, optionally
            // limited to one component, category, value and plant. Plants are counted for the
            // payroll module's own accounting period. The plant chooser is enabled only when there
            // is more than one plant; otherwise zak stays null and no plant filter reaches the
            // history lookup.
            var cnrtl = new CntrlKPOkresyObrachunkowe(this.upr); //KP ma swój okres obrachunkowy
            var mieOb = cnrtl.DajMiesiacObrachunkowyKP();
            var zaklad = XZaklady.PierwszyZakladWOkresie(mieOb.okresO.Value, "XSZ");
            
            var ilZakl = XZaklady.DajIloscZakladow(mieOb.okresO.Value);

            FrmPlaStaleDruk ent = new FrmPlaStaleDruk(this);
            if (ilZakl > 1)
            {
                ent.WczytujZaklad = true;
            }
            ent.Zaklad = zaklad;
            ent.GrupaUmow = 0;
            ent.WybranySkladnik = "";

            if (ent.ShowDialog() == DialogResult.OK)
            {
                // The form's dataset is used directly. Its KPLimityRok and KPLimityMc rows, as the
                // form left them, supply the table values below.
                DSPlaStale ds = ent.Ds;
                XZaklady zak = null;
                if (ilZakl > 1)
                    zak = ent.Zaklad;
                // Only the first character of the group code goes to the contract query.
                String gru = KPEnumRozszerzenia.DajKod(ent.GrupaUmow);
                DateTime dat = ent.DataWartosci;
                string skl = ent.WybranySkladnik;

                decimal wartaOd = ent.Wartosc;
                if (wartaOd == 100m)  //miał być wszystkie
                    wartaOd = 0;

                String wartA = ent.Kategoria;

                var staleSkl = new Dictionary<string, string>();
                var nazSkl = new Dictionary<string, decimal>();
                // Fills ds.KPKUPiC with the group's contracts in force on the day; the loop below
                // walks these.
                KPKUPiC.DajWszystko_DSPlaStale(gru[0], dat, ds); //umowy zakwalifikowane do wydruku
                GarmeTor.XSlSkPl nSkl = null;
                // When a component is chosen, its table values are keyed by category: MaxRok from
                // yearly limits when the cycle is 'R', MaxMc from monthly limits otherwise. The
                // cycle is read only when the component has a table; without one the yearly limits
                // are used.
                char charL = 'R';
                if (!string.IsNullOrEmpty(skl))
                {
                    nSkl = GarmeTor.XSlSkPl.DajObiekt(skl);
                    staleSkl.Add(nSkl.kodSkl, nSkl.nazwaSkr);
                    if (nSkl.nrTablicyKP > 0)
                        charL = nSkl.cykl;
                    if (charL == 'R')
                        nazSkl = ds.KPLimityRok.ToDictionary(kp => kp.Kateg, kp => kp.MaxRok);
                    else
                        nazSkl = ds.KPLimityMc.ToDictionary(kp => kp.Kateg, kp => kp.MaxMc);
                }

                foreach (DSPlaStale.KPKUPiCRow umowa in ds.KPKUPiC) //umowy zakwalifikowane do wydruku
                {
                    // A contract is printed only when it has a history record of contract type '1'
                    // before the day, and, when zak is set, in that plant.
                    KPKHP khp = KPKHP.DajObiektOstatniPrzedDataTylkoUA_Zaklad(umowa.NrEwid, '1', umowa.NrUmowy, dat, zak);
                    if (khp != null)
                    {
                        String nazwiskoIImie = XKOP.DajNazwiskoIImie1("XKP", umowa.NrEwid);

                        // The component table is emptied for each contract, so only this
                        // contract's rows are turned into report rows.
                        ds.KPStaleSkladniki.Clear();
                        KPStaleSkladniki.DajSkladnikDlaNrEwidTypUmowyNrUmowyDataKategoria(umowa.NrEwid, khp.typUmowy, khp.nrUmowy, skl, dat, wartA, wartaOd, ds);

                        decimal warOd;
                        warOd = 0;
                        string skladnik = "";

                        foreach (DSPlaStale.KPStaleSkladnikiRow stale in ds.KPStaleSkladniki)
                        {
                            // The printed value is the stored one by default. With a chosen
                            // component, a category other than "1" or empty prints 0. For a
                            // table-driven row, the category's value from the dictionary is
                            // printed instead, and TryGetValue leaves 0 when the category is not
                            // there.
                            warOd = stale.Wartosc;
                            if (nSkl != null)
                            {
                                if (stale.Kategor != "1" && stale.Kategor != "")
                                    warOd = 0;
                                if (stale.CzyWartoscWgTabeli)
                                    nazSkl.TryGetValue(stale.Kategor, out warOd);
                            }

                            DSPlaStale.ROBStaleRow rob = ds.ROBStale.NewROBStaleRow();
                            rob.NrEwid = stale.NrEwid;
                            rob.NrEwidStr = umowa.NrEwid.ToString();
                            // The name is written twice. NazwiskoImie is blanked later for a
                            // person's repeated rows, while NazwiskoImieSort stays filled so
                            // sorting and numbering still work.
                            rob.NazwiskoImie = nazwiskoIImie;
                            rob.NazwiskoImieSort = nazwiskoIImie;

                            // staleSkl caches short names by component code, so the dictionary is
                            // read once per code per printout.
                            if (!staleSkl.ContainsKey(stale.KodSkladnika))
                            {
                                staleSkl.Add(stale.KodSkladnika, GarmeTor.XSlSkPl.DajNazweSkr(stale.KodSkladnika));
                            }
                            // The code is padded to 8 characters so the names line up: a
                            // 4-character code gets 4 spaces, then one more space before the name.
                            rob.KodNazwaSkl = stale.KodSkladnika.PadRight(8);

                            if (staleSkl.TryGetValue(stale.KodSkladnika, out skladnik))
                            {
                                rob.KodNazwaSkl = rob.KodNazwaSkl + " " + skladnik;
                            }

                            rob.KodSkladnika = stale.KodSkladnika;
                            rob.Kategoria = stale.Kategor;
                            rob.Wartosc = warOd;
                            try
                            {
                                // When the component's currency cannot be read, SyWaluty is left
                                // unset and the row is still added.
                                rob.SyWaluty = GarmeTor.XSlSkPl.DajObiekt(stale.KodSkladnika).syWaluty;
                            }
                            catch { }
                            if (!stale.IsDoDniaNull())
                            {
                                rob.DataDo = stale.DoDnia;
                            }

                            // The cost text joins account, position and order with "/" and leaves
                            // out empty parts: account A with position B and no order gives "A/B".
                            // Index 0 takes the contract's cost position in force on the day, and
                            // any other index is resolved in the cost index dictionary. Lookup
                            // errors leave the text empty.
                            string kKosztow = "";
                            if (stale.IndeksK == 0)
                            {
                                try
                                {
                                    var kosztyWg = KPKUPiCStKosz.DajObiektNajstarszyDoDaty(rob.NrEwid, khp.typUmowy, khp.nrUmowy, dat);
                                    if (kosztyWg != null)
                                    {
                                        kKosztow = kosztyWg.kontoKosztow == null ? "" : kosztyWg.kontoKosztow;
                                        kKosztow += string.IsNullOrEmpty(kosztyWg.syStan) ? "" : "/" + kosztyWg.syStan;
                                        kKosztow += string.IsNullOrEmpty(kosztyWg.syZlec) ? "" : "/" + kosztyWg.syZlec;
                                    }
                                }
                                catch { }
                            }
                            else
                            {
                                try
                                {
                                    XIndeksKosztow iK = XIndeksKosztow.DajObiekt(stale.IndeksK);
                                    if (iK != null)
                                    {
                                        kKosztow = iK.kontoKosztow == null ? "" : iK.kontoKosztow;
                                        kKosztow += string.IsNullOrEmpty(iK.syStan) ? "" : "/" + iK.syStan;
                                        kKosztow += string.IsNullOrEmpty(iK.syZlec) ? "" : "/" + iK.syZlec;

                                    }
                                }
                                catch { }

                            }
                            rob.KontoKosztow = kKosztow;

                            ds.ROBStale.AddROBStaleRow(rob);
                        }
                    }
                }

                // Sorted by person, then component code. The numbering pass below relies on this
                // order to find each person's first row.
                BindingSource bsROB = new BindingSource(ds, ds.ROBStale.TableName);
                bsROB.Sort = "NazwiskoImieSort, KodSkladnika";
                WyznaczWartoscKolumnyLPNazImieSortIUsunNazwiska(bsROB, ds);

                RptPlaStaleDruk pld = new RptPlaStaleDruk(upr);
                // The bracketed numeric tokens go to the report unchanged. Empty strings drop the
                // optional header lines for plant, category and value.
                pld.DrukujZPodgladem(bsROB,
                                    (zak != null ? "{191} : " + zak.naZak : ""),
                                    "{604} : " + (gru == "P" ? "Podstawowe" : "Dodatkowe"),
                                    "{505} : " + (string.IsNullOrEmpty(skl) ? "Wszystkie" : GarmeTor.XSlSkPl.DajNazweSkr(skl)),
                                    wartA != "" ? "{511} : " + wartA : "",
                                    wartaOd != 0 ? "{509} : " + wartaOd.ToString() : "",
                                    "{512} : " + dat.ToShortDateString(),
                                    null);
            }
        }
        #endregion KPPLA_STALE

        //########################################################################################################################

        #region KPPLA_ZASILKI

        #region Przolwanie

        internal void ZmienDateOkresuZasWAbsencji (KPZasChor zasChorZmiany, DateTime dCiagOkresZas)
        {
            // Copies a new continuity day of the benefit period onto the absence the benefit
            // belongs to, found by contract type, person and absence number, and saves it.
            KPAbsenc absencja = KPAbsenc.DajObiekt(zasChorZmiany.typUmowy, zasChorZmiany.nrEwid, zasChorZmiany.nrAbsencji);
            absencja.dCiagOkresZas = dCiagOkresZas;
            absencja.Modyfikuj();
        }

        #endregion //Przolwanie

        #region KPPLA_ZASILKI_impl

        internal void WyznaczWartoscKolumnyLPNazImieSortIUsunNazwiska(BindingSource bs, KPPLA_STALE.DSPlaStale ds)
        {
            // Walks the sorted view once and fills two numberings: LPNazImieSort counts persons,
            // and LP counts distinct sort-key tuples. The first row of each person keeps number
            // and name and gets IlOsob 1. Later rows of the same person have NrEwidStr and
            // NazwiskoImie blanked, so the printout shows each person once.
            DataColumn[] sortKolumny;

            Type typeStr = typeof(string);

            String sortStr = bs.Sort;
            if (String.IsNullOrWhiteSpace(sortStr))
            {
                sortKolumny = new DataColumn[0];
            }
            else
            {
                // Each comma-separated sort entry is cut to its first word, which drops an ASC or
                // DESC suffix. "NazwiskoImieSort, KodSkladnika" yields the columns
                // NazwiskoImieSort and KodSkladnika. A name that ROBStale lacks gives a null
                // column.
                var kolStr = sortStr.Split(',');
                var kolumny = new List<string>();
                for (var i = 0; i < kolStr.Length; i++)
                {
                    string txt = kolStr[i];
                    string kol = txt.Split(new String[] { " " }, StringSplitOptions.RemoveEmptyEntries)[0].Trim();
                    kolumny.Add(kol);
                }
                sortKolumny = new DataColumn[kolumny.Count];
                for (int i = 0; i < sortKolumny.Length; i++)
                {
                    sortKolumny[i] = ds.ROBStale.Columns[kolumny[i]];
                }
            }

            var poprzednieWartosci = new object[sortKolumny.Length];
            var wartosci = new object[sortKolumny.Length];

            int pol = 0;
            int sek = 0;
            int nrEwid = 0;
            int lpNazImie = 1;
            foreach (object drv in bs)
            {
                var rw = (KPPLA_STALE.DSPlaStale.ROBStaleRow)((DataRowView)drv).Row;
                // A change of person is detected only against the previous row, so one person's
                // rows must be adjacent, as the sort guarantees. nrEwid starts at 0 to mean no
                // previous person.
                if (rw.NrEwid != nrEwid)
                {
                    nrEwid = rw.NrEwid;
                    rw.LPNazImieSort = (lpNazImie++).ToString();
                    rw.IlOsob = 1;
                }
                else
                {
                    rw.NrEwidStr = "";
                    rw.NazwiskoImie = "";
                }

                // With no sort columns, LP is the row's position counted from 1.
                if (sortKolumny.Length == 0)
                {
                    rw.LP = (pol + 1).ToString();
                }
                else
                {
                    for (var i = 0; i < sortKolumny.Length; i++)
                    {
                        // A null string is compared as "", so null and empty values of a string
                        // column count as the same key.
                        if (sortKolumny[i].DataType == typeStr)
                        {
                            if (rw.IsNull(sortKolumny[i]))
                            {
                                wartosci[i] = "";
                            }
                            else
                            {
                                wartosci[i] = rw[sortKolumny[i]];
                            }
                        }
                        else
                        {
                            wartosci[i] = rw[sortKolumny[i]];
                        }
                    }

                    // LP grows when any sort value differs from the previous row's, and the first
                    // row always gets 1. Example: rows (person A, code X), (A, X), (A, Y), (B, X)
                    // get LP 1, 1, 2, 3. SequenceEqual compares the boxed values with Equals, so
                    // equal numbers or strings match.
                    if (pol == 0 || !poprzednieWartosci.SequenceEqual(wartosci))
                    {
                        sek++;
                    }

                    rw.LP = (sek).ToString();

                    // Copying the values, not the array reference, leaves wartosci free for the
                    // next row while poprzednieWartosci holds this row's key.
                    Array.Copy(wartosci, poprzednieWartosci, wartosci.Length);
                }
                pol++;
            }
        }

        //-======

        public void WydrukZbiorowyKPPlaZasilki()
        {
            // Same as the overload below, with no owner window.
            WydrukZbiorowyKPPlaZasilki(null);
        }

        public void WydrukZbiorowyKPPlaZasilki(IWin32Window oknoRodzica)
        {
            // The year defaults to the year of the payroll accounting month, or the current year
            // when none is found. Errors from the report are shown, not rethrown.
            var dlgOpcji = new FrmPlaZasilkiWydrukOpcje();

            var crtl = new CntrlKPOkresyObrachunkowe(this.upr); //KP ma swój okres obrachunkowy
            var miesiac = crtl.DajMiesiacObrachunkowyKP();
            if (miesiac != null)
                dlgOpcji.Rok = miesiac.rok.Value;
            else
            {
                dlgOpcji.Rok = DateTime.Now.Year;
            }

            if (dlgOpcji.ShowDialog(oknoRodzica) == DialogResult.OK)
            {
                try
                {
                    var wyd = new RptPlaZasilki(upr, this);
                    wyd.PokazWydruk(dlgOpcji.Rok, dlgOpcji.Wariant, null, null, null,oknoRodzica);
                }
                catch (Exception ex)
                {
                    OknaDialogowe.ErrorSzablon("Wystąpił błąd w funkcji wydruku okresów zasiłkowych", "Błąd", ex);
                }
            }
        }

        public void PokazZbioroweObliczanieKPPlaZasilki(IWin32Window oknoRodzica)
        {
            var frm = new FrmPlaZasilkiObliczNowe();
            frm.TypUmowy = TypUmowyEnum.Umowa;
            var crtl = new CntrlKPOkresyObrachunkowe(this.upr);
            var miesiac = crtl.DajMiesiacObrachunkowyKP();
            if (miesiac != null)
                frm.RokMiesiacAbsencji = new RokMiesiac(miesiac.rok.Value, miesiac.mies.Value);

            // On OK the close is cancelled and DialogResult is reset, so the form stays open after
            // each run and another run can follow. The window closes only with another result, and
            // only then does ShowDialog below return.
            frm.FormClosing += delegate(Object sender, FormClosingEventArgs args)
            {
                if (frm.DialogResult == DialogResult.OK)
                {
                    args.Cancel = true;
                    frm.DialogResult = DialogResult.None;

                    TypUmowyEnum typUmowy = frm.TypUmowy;
                    RokMiesiac rokMiesiacAbsencji = frm.RokMiesiacAbsencji;
                    RokMiesiac rokMiesiacRozlizceniaAbsencji = frm.RokMiesiacRozlizceniaAbsencji;
                    RokMiesiac rokMiesiacRozliczeniaZasilku = frm.RokMiesiacRozliczeniaZasilku;

                    var bledy = new List<string>();

                    var wgBgw = new RaportPostepuDialog();
                    wgBgw.InformacjaFormat = "Obliczanie nowych zasiłków (wykonano kroków: {1} z {2})";
                    wgBgw.Text = "Obliczanie nowych zasiłków";
                    wgBgw.InformacjaPoczatkowa = "Pobieranie danych, proszę czekać...";
                    // The work runs inside the progress dialog, and all persons share one
                    // transaction. A failing person throws an ApplicationException carrying that
                    // person's number, so the commit call is not reached for anyone.
                    wgBgw.Logika = new RaportPostepuBGW.PracaZRaportem(delegate(IRaportPostepu reporter)
                    {
                        try
                        {
                            var osoby = new KP.Wspolne.Model.DSListaOsob();
                            var cntrlWspolne = new KP.Wspolne.Logika.CntrlKPWspolne(this.upr);
                            cntrlWspolne.DajListeOsobDoWyboru(osoby.XKOP);

                            RaportPostepuRozszerzenia.RaportPoczatekPracyEx(reporter, osoby.XKOP.Count);

                            using (var wf = IoC.DajObiekt<ITransakcjaBD>())
                            {
                                foreach (var xkop in osoby.XKOP)
                                {
                                    try
                                    {
                                        // For employment contracts both the Nowe and Umowa groups
                                        // are calculated; other contract types get only Umowa.
                                        // Messages from every call are collected.
                                        if (typUmowy == TypUmowyEnum.Umowa)
                                        {
                                            var komunikatyMowyNowe = KPZasilki_Oblicz(xkop.NrEwid, typUmowy, TypUmowyOPraceEnum.Nowe, rokMiesiacAbsencji, rokMiesiacRozlizceniaAbsencji, rokMiesiacRozliczeniaZasilku);
                                            if (komunikatyMowyNowe != null && komunikatyMowyNowe.Length > 0)
                                            {
                                                bledy.AddRange(komunikatyMowyNowe);
                                            }
                                            var komunikatyMowyUmowa = KPZasilki_Oblicz(xkop.NrEwid, typUmowy, TypUmowyOPraceEnum.Umowa, rokMiesiacAbsencji, rokMiesiacRozlizceniaAbsencji, rokMiesiacRozliczeniaZasilku);
                                            if (komunikatyMowyUmowa != null && komunikatyMowyUmowa.Length > 0)
                                            {
                                                bledy.AddRange(komunikatyMowyUmowa);
                                            }
                                        }
                                        else
                                        {
                                            var komunikaty = KPZasilki_Oblicz(xkop.NrEwid, typUmowy, TypUmowyOPraceEnum.Umowa, rokMiesiacAbsencji, rokMiesiacRozlizceniaAbsencji, rokMiesiacRozliczeniaZasilku);
                                            if (komunikaty != null && komunikaty.Length > 0)
                                            {
                                                bledy.AddRange(komunikaty);
                                            }
                                        }

                                        RaportPostepuRozszerzenia.RaportPostepEx(reporter, 1);
                                    }
                                    catch (Exception ex)
                                    {
                                        throw new ApplicationException("Błąd przy przetwarzaniu osoby: " + xkop.NrEwid.ToString(), ex);
                                    }
                                }
                                wf.ZatwierdzPrzyDispose();
                            }

                            RaportPostepuRozszerzenia.RaportKoniecPracyEx(reporter);
                        }
                        catch (AnulujException)
                        {
                            reporter.AnulowaniePrzetworzone = true;
                        }
                        return null;
                    });

                    // Abort shows the stored error, and Cancel shows a warning. Otherwise
                    // duplicate messages, such as one missing algorithm reported for many persons,
                    // are merged before being shown.
                    DialogResult wynik = wgBgw.ShowDialog(oknoRodzica);

                    if (wynik == DialogResult.Abort)
                    {
                        OknaDialogowe.ErrorSzablon("Wystąpił błąd przy obliczaniu zasiłków. Zmiany nie zostały wprowadzone.", "Błąd", wgBgw.Blad);
                    }
                    else if (wynik == DialogResult.Cancel)
                    {
                        MessageBox.Show("Opreracja została anulowana. Zmiany nie zostały wprowadzone."
                                       , "Zbiorowe obliczanie nowych zasiłków"
                                       , MessageBoxButtons.OK
                                       , MessageBoxIcon.Warning);
                    }
                    else
                    {
                        bledy = bledy.Distinct().ToList();

                        if (bledy.Count > 0)
                        {
                            MessageBox.Show("Nie udało się wygenerować niektórych zasiłków z poniższych powodów:" + Environment.NewLine + String.Join(Environment.NewLine, bledy.ToArray())
                                           , "Uwaga"
                                           , MessageBoxButtons.OK
                                           , MessageBoxIcon.Warning);
                        }
                        else
                        {
                            MessageBox.Show("Operacja wykonana poprawnie."
                                           , "Zbiorowe obliczanie nowych zasiłków"
                                           , MessageBoxButtons.OK
                                           , MessageBoxIcon.Information);
                        }
                    }
                }
            };
            frm.ShowDialog(oknoRodzica);
        }

        internal void DajDaneKPPlaZasilki(Int32 nrEwid, TypUmowyEnum typUmowy, TypUmowyOPraceEnum grupaUmow, DataSet ds)
        {
            KPZasChor.DajWszystkoDlaOsobyTypUmowyIGrupy(nrEwid, typUmowy, grupaUmow, ds);
        }

        public int DajNastepnyNrZasilkuKPPlaZasilki(TypUmowyEnum typUmowy, Int32 nrEwid)
        {
            // Next benefit number for the contract type and person; KPZasilki_Oblicz asks for it
            // once per new record.
            return KPZasChor.DajNastepnyNrZasilku(typUmowy, nrEwid);
        }

        public void DopiszKPPlaZasilki(KPZasChor zasilek)
        {
            zasilek.Dopisz();
        }

        public void ZmienKPPlaZasilki(KPZasChor zasilek, KPAbsenc absencjaSkojarzona, bool zmianaDatCiaglosci)
        {
            // Saves a benefit and its absence in one transaction. The absence is saved first, and
            // its continuity change is applied only afterwards. Without an absence only the
            // benefit is saved.
            using (var tr = IoC.DajObiekt<ITransakcjaBD>())
            {
                zasilek.Modyfikuj();

                //Modyfikacja absencji, by dostosować do zmian w zasiłku
                if (absencjaSkojarzona != null)
                {
                    absencjaSkojarzona.Modyfikuj();
                    if (zmianaDatCiaglosci)
                    {
                        var srv = IoC.DajObiekt<ICntrlAbsencje>();
                        srv.ZastosujZmianeDatyCiaglosciAbsencji(absencjaSkojarzona);
                    }
                }

                tr.ZatwierdzPrzyDispose();
            }
        }

        public void ZmienOkresKPPlaZasilki(KPZasChor zasChorZmiany, DateTime nowaDataDo)
        {
            // Only shortening inside the current period is allowed: the new end must lie between
            // okrZasOd and the current okrZasDo, both inclusive, or ArgumentException is thrown.
            // An unchanged end saves nothing.
            if (nowaDataDo < zasChorZmiany.okrZasOd || nowaDataDo > zasChorZmiany.okrZasDo.Value)
            {
                throw new ArgumentException("nowaDataDo");
            }

            if (nowaDataDo != zasChorZmiany.okrZasDo.Value)
            {
                zasChorZmiany.okrZasDo = nowaDataDo;
                // Days are inclusive, so the 1st to the 10th gives 10. The amount is the indexed
                // daily rate times days, rounded to 2 places away from zero, e.g. 75.56 × 10 =
                // 755.60.
                int ilDni = (zasChorZmiany.okrZasDo.Value - zasChorZmiany.okrZasOd.Value).Days + 1;
                zasChorZmiany.dniKalend = ilDni;
                zasChorZmiany.kwotaZasilku = Math.Round(zasChorZmiany.stawkaDzZwalor.Value * ilDni, 2, MidpointRounding.AwayFromZero);
                zasChorZmiany.oper = this.upr.Login;
                zasChorZmiany.dataCzas = DateTime.Now;
                zasChorZmiany.Modyfikuj();
            }
        }

        public void UsunKPPlaZasilki(KPZasChor zasilek)
        {
            zasilek.Usun();
        }

        public void DajDaneKPPlaZasilkiWydruk(int rok, char wariant, int? nrEwid, TypUmowyEnum? typUmowy, TypUmowyOPraceEnum? grupaUmow, DSPlaZasilkiWydruk ds)
        {
            // Clears and reloads the table, then adds text columns: the period as "from - to", and
            // a contract description. TypUmowy "1" is split into basic ("P") and additional, and
            // every other type is described as civil contracts. The list reference is added last.
            ds.KPZasChor.Clear();
            KPZasChor.DajWszystkoWydruk(rok, wariant, nrEwid, typUmowy, grupaUmow, ds);

            foreach (DSPlaZasilkiWydruk.KPZasChorRow w in ds.KPZasChor)
            {
                w.CustoOkresAbsencjiOdDo = w.OkrZasOd.ToShortDateString() + " - " + w.OkrZasDo.ToShortDateString();
                if (w.TypUmowy == "1")
                {
                    if (w.PodstDodat == "P")
                    {
                        w.CustTypRodzajUmowyOpis = "Umowy o pracę - podstawowe";
                    }
                    else
                    {
                        w.CustTypRodzajUmowyOpis = "Umowy o pracę - dodatkowe";
                    }
                }
                else
                {
                    w.CustTypRodzajUmowyOpis = "Umowy cywilnoprawne";
                }

                if (w.IsKPWyplatyRejestrDataWyplatyNull() == false)
                {
                    var dataWyplaty = w.KPWyplatyRejestrDataWyplaty.ToShortDateString();
                    var nr = "";
                    // The list reference is added only when RokMcLPZas has 6 characters and a list
                    // number is set. The first 4 characters are the year and the next 2 the month,
                    // so list 5 gives "year/month/5" on a new line under the payment day.
                    if (w.RokMcLPZas.Length == 6 && w.NrListyZas > 0)
                    {
                        var rokLp = w.RokMcLPZas.Substring(0, 4);
                        var mc = w.RokMcLPZas.Substring(4, 2);
                        nr = Environment.NewLine + String.Format("{0}/{1}/{2}", rokLp, mc, w.NrListyZas);
                    }
                    w.CustNrListyZasDataWyplaty = dataWyplaty + nr;
                }
            }
        }

        public void DajDaneKPPlaZasilkiPodstawy(KPZasChor zasChor, RokMiesiac? rokMiesiacPodstawyMin, RokMiesiac? rokMiesiacPodstawyMax, DSPlaZasilki ds)
        {
            // The three tables are cleared so bases of a previously shown benefit do not remain.
            // Only the monthly bases are limited by the min and max month; quarterly and yearly
            // bases are loaded whole.
            ds.KPPodstChorMc.Clear();
            ds.KPPodstChorKwart.Clear();
            ds.KPPodstChorRok.Clear();

            KPPodstChorMc.DajWszystkoDlaPracownikaZasilkuUmowyMinMaxRokMcNal(zasChor.nrEwid.Value, zasChor.kodZasilku, zasChor.typUmowy.Value, zasChor.podstDodat.Value, rokMiesiacPodstawyMin, rokMiesiacPodstawyMax, ds);

            KPPodstChorKwart.DajWszystkoDlaPracownikaZasilkuUmowy(zasChor.nrEwid.Value, zasChor.kodZasilku, zasChor.typUmowy.Value, zasChor.podstDodat.Value, ds);

            KPPodstChorRok.DajWszystkoDlaPracownikaZasilkuUmowy(zasChor.nrEwid.Value, zasChor.kodZasilku, zasChor.typUmowy.Value, zasChor.podstDodat.Value, ds);
        }

        internal void DopiszPodstaweChorMc(KPPodstChorMc podstawa)
        {
            podstawa.Dopisz();
        }

        internal void ZmienPodstaweChorMc(KPPodstChorMc podstawa)
        {
            podstawa.Modyfikuj();
        }

        internal void UsunPodstaweChorMc(KPPodstChorMc podstawa)
        {
            podstawa.Usun();
        }

        public void KPZasilki_PrzeliczZasilek(KPZasChor zasilek)
        {
            // Recalculates one stored benefit. It reads the absence and that contract's wage
            // system and working-time fraction at okrZasDo, then picks algorithm 8 for the benefit
            // code and wage system, falling back to one with an empty wage system. It recomputes
            // bases without forcing and without overriding user changes, then computes the amounts
            // and saves. No algorithm throws InvalidOperationException.
            var absSerwis = IoC.DajObiekt<ICntrlAbsencje>();
            var cntrl = new CntrlKPAlgorytmy(upr);
            var absencja = absSerwis.DajWierszAbsencji(zasilek.nrEwid.Value, KPEnumParser.DajTypUmowy(zasilek.typUmowy.ToString()), zasilek.nrAbsencji.Value);
            
            var umowaId = new UmowaIdentyfikator(absencja.nrEwid.Value, KPEnumParser.DajTypUmowy(absencja.typUmowy.ToString()), absencja.nrUmowy);
            String sysWynagr = KPKHP.DajSystemWynagrodzeniaPracyPracownika(umowaId, zasilek.okrZasDo.Value).Symbol;

            WymiarEtatu etat = default(WymiarEtatu).FromString00L00M(KPKHP.DajEtatPracownika(umowaId, zasilek.okrZasDo.Value));

            KPAlgorytmy alg = cntrl.DajAlgorytmDlaNrAlgKodSkladnSysWynagr(8, zasilek.kodZasilku, sysWynagr);
            if (alg == null)
            {
                alg = cntrl.DajAlgorytmDlaNrAlgKodSkladnSysWynagr(8, zasilek.kodZasilku, string.Empty);
            }

            if (alg != null)
            {
                KPAlgorytm8Wyniki wynikiAlg = KPZasilki_PrzeliczPodstawy(zasilek, alg, absencja, false, false);

                KPZasilki_PrzeliczZasilek(zasilek, alg, sysWynagr, etat, wynikiAlg);
                zasilek.Modyfikuj();
            }
            else
            {
                //error !! nie powinno się zdarzyć
                throw new InvalidOperationException("Brak algorytmu dla zasiłku");
            }
        }

        public void KPZasilki_PrzeliczZasilek(KPZasChor zasilek, KPAlgorytmy algorytm, string nrSysPl, WymiarEtatu etat, KPAlgorytm8Wyniki wynikiAlg)
        {
            // Computes the benefit amounts from the algorithm results and writes them into zasilek
            // without saving; the callers save. The minimum comes from parameter 7 of the
            // algorithm, read as a monthly limit table number, using minMc of the row valid at
            // okrZasOd.
            decimal limitMin = 0; //w przypadku braku parametru 7, przyjmujemy 0.
            int par7;
            if (int.TryParse(algorytm.wart_Par7, out par7))
            {
                //parametr 7 jest liczbą
                var limit = KPLimityMc.DajObiektNajstarszyDoDatyMinLp(par7, zasilek.okrZasOd.Value);
                if (limit != null)
                    limitMin = limit.minMc;
            }

            var ilDniKalend = zasilek.dniKalend.Value;

            int ileMcy = 0;
            decimal podstN = 0;
            decimal pozaZusLKP = 0;

            // Credited months are used when there are any, or when there are no months at all. The
            // all-months figures apply only when months exist but none is credited.
            if (wynikiAlg.IleMcyZaliczone > 0 || wynikiAlg.IleMcyWszystkie == 0)
            {
                podstN = wynikiAlg.PodstawaNettoZaliczone;
                pozaZusLKP = wynikiAlg.PodstawaZUSPozaChorZaliczone;
                ileMcy = wynikiAlg.IleMcyZaliczone;
            }
            else if (wynikiAlg.IleMcyZaliczone == 0 && wynikiAlg.IleMcyWszystkie != 0)
            {
                podstN = wynikiAlg.PodstawaNettoWszystkie;
                pozaZusLKP = wynikiAlg.PodstawaZUSPozaChorWszystkie;
                ileMcy = wynikiAlg.IleMcyWszystkie;
            }

            decimal wyrownanieDo;
            decimal podstawaNetto;
            // Minimum top-up: when basis plus non-ZUS payments do not exceed minimum × months ×
            // fraction, the basis is raised to that product minus the non-ZUS payments, and the
            // raise is stored as wyrownanieDo. Example: minimum 3000, 12 months and fraction 1.0
            // give 36000. A basis of 30000 plus 2000 is 32000, so the basis becomes 34000 and the
            // top-up 4000. Equality also takes the top-up branch.
            if (podstN + pozaZusLKP > limitMin * ileMcy * etat.DecimalEtat)
            {
                podstawaNetto = podstN;
                wyrownanieDo = 0m;
            }
            else
            {
                podstawaNetto = limitMin * ileMcy * etat.DecimalEtat - pozaZusLKP;
                wyrownanieDo = podstawaNetto - podstN;
            }

            // Daily rate = percent × basis / months / 30, rounded to 2 places away from zero: 80%
            // of 34000 / 12 / 30 = 75.555…, giving 75.56. Zero months give a rate of 0 rather than
            // a division by zero.
            decimal stawkaDz = ileMcy != 0 ? (((decimal)wynikiAlg.ProcZas / 100) * (podstawaNetto / ileMcy / 30)) : 0;
            stawkaDz = Math.Round(stawkaDz, 2, MidpointRounding.AwayFromZero);

            decimal waloryzacjaZasilku = zasilek.wskWaloryzacji.Value;
            decimal stawkaDzZwalor = Math.Round(stawkaDz * waloryzacjaZasilku, 2, MidpointRounding.AwayFromZero);

            // The indexed rate is rounded before the multiplication, so the amount already has 2
            // decimals: 75.56 × 10 days = 755.60. Negative days from a cancelling absence give a
            // negative amount.
            decimal kwotaZasilku = stawkaDzZwalor * ilDniKalend;

            //wpisanie wyników w model
            zasilek.podstawaNetto = podstawaNetto;
            zasilek.lMcyZaliczonych = ileMcy;
            zasilek.procZasilku = wynikiAlg.ProcZas;
            zasilek.wyrownanieDoMin = wyrownanieDo;

            zasilek.stawkaDz = stawkaDz;
            zasilek.stawkaDzZwalor = stawkaDzZwalor;
            zasilek.kwotaZasilku = kwotaZasilku;

            zasilek.inneWyplatyNetto = pozaZusLKP;
            // Written as a four-digit year followed by a two-digit month.
            zasilek.rokMc1Podstawy = String.Format("{0:0000}{1:00}", wynikiAlg.RokMcPierwszejPodstawy.Rok, wynikiAlg.RokMcPierwszejPodstawy.Miesiac);
            zasilek.lMcyDoPodstawy = wynikiAlg.IleMcyWszystkie;

            zasilek.oper = upr.Login;
            zasilek.dataCzas = DateTime.Now;
        }

        public KPAlgorytm8Wyniki KPZasilki_PrzeliczPodstawy(KPZasChor zasilek, bool nadpiszUzytkownika)
        {
            // Recalculates bases only. It uses the same algorithm lookup and fallback as above,
            // but passes wymuszoneObliczenie true and the caller's choice about overriding user
            // data. The algorithm results are returned; the benefit's amounts are not computed
            // here.
            var absSerwis = IoC.DajObiekt<ICntrlAbsencje>();
            var cntrl = new CntrlKPAlgorytmy(upr);
            var absencja = absSerwis.DajWierszAbsencji(zasilek.nrEwid.Value, KPEnumParser.DajTypUmowy(zasilek.typUmowy.ToString()), zasilek.nrAbsencji.Value);

            var umowaId = new UmowaIdentyfikator(absencja.nrEwid.Value, KPEnumParser.DajTypUmowy(absencja.typUmowy.ToString()), absencja.nrUmowy);
            String sysWynagr = KPKHP.DajSystemWynagrodzeniaPracyPracownika(umowaId, zasilek.okrZasDo.Value).Symbol;

            KPAlgorytmy alg = cntrl.DajAlgorytmDlaNrAlgKodSkladnSysWynagr(8, zasilek.kodZasilku, sysWynagr);
            if (alg == null)
            {
                alg = cntrl.DajAlgorytmDlaNrAlgKodSkladnSysWynagr(8, zasilek.kodZasilku, string.Empty);
            }

            if (alg != null)
            {
                return KPZasilki_PrzeliczPodstawy(zasilek, alg, absencja, true, nadpiszUzytkownika);
            }
            else
            {
                throw new InvalidOperationException("Brak algorytmu dla zasiłku"); //error !! nie powinno się zdarzyć
            }
        }


        private KPAlgorytm8Wyniki KPZasilki_PrzeliczPodstawy(KPZasChor zasilek, KPAlgorytmy algorytm, KPAbsenc absencja, bool wymuszoneObliczenie, bool nadpiszUzytkownika)
        {
            // Finds the benefit that precedes this one for the absence's basis continuity day. Its
            // code, or null when there is none, goes to the algorithm 8 basis calculation together
            // with both continuity days. dCiagPodstawy and dCiagAbsencji are read with .Value, so
            // both must be set.
            var cntrl = new CntrlKPAlgorytmy(upr);
            var poprzedniZasilek = KPZasChor.DajPoprzedniZasilekDlaDatyCiaglosciPodstaw(zasilek.nrEwid.Value, zasilek.typUmowy.Value, zasilek.podstDodat.Value, zasilek.okrZasOd.Value, absencja.dCiagPodstawy.Value);
            return cntrl.KPAlgorytm8_ObliczPodstawy(zasilek.nrEwid.Value, KPEnumParser.DajTypUmowy(zasilek.typUmowy.ToString()), KPEnumParser.DajTypUmowyOPrace(zasilek.podstDodat.ToString()), algorytm.idAlgorytmu.Value, absencja.dCiagPodstawy.Value, absencja.dCiagAbsencji.Value, poprzedniZasilek?.kodZasilku, wymuszoneObliczenie, nadpiszUzytkownika);
        }

        public string[] KPZasilki_Oblicz(Int32 nrEwid, TypUmowyEnum typUmowy, TypUmowyOPraceEnum podstDodat, RokMiesiac rokMiesiacAbsencji, RokMiesiac rokMiesiacLpAbs, RokMiesiac rokMiesiacLpZas)
        {
            // Creates new benefit records for one person's absences in one month. It returns a
            // message for each absence code that has no algorithm 8. Each absence is clipped to
            // the month, and periods already covered by benefits of that absence are removed.
            // Every remaining piece gets one record per algorithm found for the absence code and
            // wage system. All inserts share one transaction.
            var bledyAlgorytmow = new Dictionary<string, bool>();

            // The wage system and working-time fraction are read at the month's last day, not at
            // the absence days.
            var dataDo = rokMiesiacAbsencji.KoniecMiesiaca;

            char podstDodatKod = KPEnumRozszerzenia.DajKod(podstDodat)[0];

            var absSerwis = IoC.DajObiekt<ICntrlAbsencje>();
            var cntrl = new CntrlKPAlgorytmy(upr);
            using (var tr = IoC.DajObiekt<ITransakcjaBD>())
            {
                //dało by się szybciej, ale z uwagi na nadpisywanie algorytmu nie da się zrobić grupowania i optymalizacji
                var absencjeDoPodst = absSerwis.DajAbsencjeDoWyliczeniaPodstawyZasilku(nrEwid, KPEnumRozszerzenia.DajKod(typUmowy)[0], podstDodatKod, rokMiesiacAbsencji);
                foreach (var absencja in absencjeDoPodst)
                {
                    var typUmowyAbs = KPEnumParser.DajTypUmowy(absencja.typUmowy.ToString());

                    var przedzialyAbsencji = new List<PrzedzialCzasu>();

                    var prCzasAbs = new PrzedzialCzasu(absencja.dataOd, absencja.dataDo);
                    var przedzialMcy = rokMiesiacAbsencji.JakoPrzedzialCzasu();
                    // Example: an absence from the 25th of the previous month to the 10th of this
                    // one is clipped to the 1st–10th. When benefits already exist for that
                    // absence, only the parts outside their periods stay. If nothing stays, the
                    // absence is skipped.
                    var pr1 = prCzasAbs.CzescWspolna(przedzialMcy);
                    if (KPZasChor.CzyIstniejeDlaAbsencji(KPEnumRozszerzenia.DajKod(typUmowyAbs)[0], nrEwid, absencja.nrAbsencji.Value))
                    {
                        var okresy = KPZasChor.DajOkresyDlaAbsencji(KPEnumRozszerzenia.DajKod(typUmowyAbs)[0], nrEwid, absencja.nrAbsencji.Value);
                        przedzialyAbsencji.AddRange(pr1.RoznicaBezBrzeguDni(okresy));
                    }
                    else
                    {
                        przedzialyAbsencji.Add(pr1);
                    }

                    if (przedzialyAbsencji.Count == 0)
                        continue;

                    var umowaId = new UmowaIdentyfikator(absencja.nrEwid.Value, typUmowyAbs, absencja.nrUmowy);
                    String sySysWyn = KPKHP.DajSystemWynagrodzeniaPracyPracownika(umowaId, dataDo).Symbol;

                    WymiarEtatu etat = default(WymiarEtatu).FromString00L00M(KPKHP.DajEtatPracownika(umowaId, dataDo));

                    //Potrzebne do wyliczenia stawki dziennej od podstawy
                    var algorytmy = cntrl.DajAlgorytmyDlaNrAlgKodPodstSysWynagr(8, absencja.kodAbsencji, sySysWyn);
                    // The lookup falls back from the exact wage system to an empty one. When both
                    // fail, the absence code is recorded once; the dictionary removes repeats
                    // across absences.
                    if (algorytmy == null || algorytmy.Length == 0)
                    {
                        algorytmy = cntrl.DajAlgorytmyDlaNrAlgKodPodstSysWynagr(8, absencja.kodAbsencji, string.Empty);
                    }

                    if (algorytmy == null || algorytmy.Length == 0)
                    {
                        if (!bledyAlgorytmow.ContainsKey(absencja.kodAbsencji))
                        {
                            bledyAlgorytmow.Add(absencja.kodAbsencji, true);
                        }
                    }

                    foreach (var algorytm in algorytmy)
                    {
                        foreach (var przedzialAbs in przedzialyAbsencji)
                        {
                            var kodSkl = algorytm.kodSkladn;
                            // Days are inclusive, and negative for a cancelling absence: the
                            // 6th–10th gives 5, or -5 when anulowanie is set.
                            var ileDniKal = ((przedzialAbs.WyliczDlugosc().Days + 1) * (absencja.anulowanie.Value ? -1 : 1));
                            var waloryzacja = 1m;
                            var stopaProcent = 0m;

                            // The record starts with zero amounts, indexation factor 1 and rate 0.
                            // The two settlement months are the given list months as year plus
                            // two-digit month. The number is fetched for each record, after the
                            // previous record of this loop was inserted.
                            var zasilek = new KPZasChor(KPEnumRozszerzenia.DajKod(typUmowyAbs)[0], nrEwid, DajNastepnyNrZasilkuKPPlaZasilki(typUmowyAbs, nrEwid), absencja.nrAbsencji.Value, absencja.nrUmowy, podstDodatKod,
                                                        przedzialAbs.DataOd, przedzialAbs.DataDo, ileDniKal, absencja.anulowanie.Value, 0, kodSkl, 0m, 0, 0, 0m,
                                                        0m, 0m, 0m, waloryzacja, stopaProcent, String.Format("{0:0000}{1:00}", rokMiesiacLpAbs.Rok, rokMiesiacLpAbs.Miesiac),
                                                        String.Format("{0:0000}{1:00}", rokMiesiacLpZas.Rok, rokMiesiacLpZas.Miesiac), 0, 0, 0, "", 0, this.upr.Login, DateTime.Now);

                            // Bases are calculated without forcing and without overriding user
                            // data, and the amounts are filled in before the insert.
                            KPAlgorytm8Wyniki wynikiAlg = KPZasilki_PrzeliczPodstawy(zasilek, algorytm, absencja, false, false);

                            KPZasilki_PrzeliczZasilek(zasilek, algorytm, sySysWyn, etat, wynikiAlg);

                            zasilek.Dopisz();
                        }
                    }
                }

                tr.ZatwierdzPrzyDispose();
            }

            var bledy = new List<string>();
            foreach (var kodAbsencji in bledyAlgorytmow.Keys)
            {
                // One message per missing code; the batch caller also merges duplicates across
                // persons.
                bledy.Add("Brak kodu zasiłku dla absencji: " + kodAbsencji + " - brak algorytmu numer 8");
            }

            return bledy.ToArray();
        }

        public void PrzekazanieDoListyPlacPlaZasilki(KPZasChor zasChor, RokMiesiac? rokMiesiacLpAbs, int? nrListyAbs, RokMiesiac? rokMiesiacLpZas, int? nrListyZas)
        {
            // Puts a benefit on payroll lists: the absence part on one list and the benefit amount
            // on another, each only once. Settlement months are updated when they differ. A list
            // number is taken only when the benefit has none yet and a nonzero one is given. Any
            // change stamps operator and time and saves the benefit, all in one transaction.
            var zmianowany = false;

            using (var tr = IoC.DajObiekt<ITransakcjaBD>())
            {
                // Contract type '1' goes to register 'P', and any other type to 'C'.
                var rejestr = zasChor.typUmowy.Value == '1' ? 'P' : 'C';
                var umowaId = new UmowaIdentyfikator(zasChor.nrEwid.Value, KPEnumParser.DajTypUmowy(zasChor.typUmowy.ToString()), zasChor.nrUmowy);
                var cntrlListaPlac = new KP.ListaPlac.CntrlListaPlac(upr);
                var cntrlZatr = IoC.DajObiekt<KP.Kadry.KPZATR.Logika.ICntrlZatrudnienie>();
                var cntrlAbsencje = IoC.DajObiekt<ICntrlAbsencje>();

                var absencja = cntrlAbsencje.DajWierszAbsencji(zasChor.nrEwid.Value, KPEnumParser.DajTypUmowy(zasChor.typUmowy.ToString()), zasChor.nrAbsencji.Value);

                DniGodzRobocze czasRob;
                // Working days and hours of the benefit period are computed once and written into
                // both payroll items.
                cntrlAbsencje.KPKalCzasRob(zasChor.okrZasOd.Value, zasChor.okrZasDo.Value, umowaId, out czasRob);

                if (rokMiesiacLpAbs.HasValue)
                {
                    var rokMcLpAbs = String.Format("{0:0000}{1:00}", rokMiesiacLpAbs.Value.Rok, rokMiesiacLpAbs.Value.Miesiac);
                    if (rokMcLpAbs != zasChor.rokMcLPAbs)
                    {
                        zasChor.rokMcLPAbs = rokMcLpAbs;
                        zmianowany = true;
                    }
                }
                if(rokMiesiacLpZas.HasValue)
                {
                    var rokMcLpZas = String.Format("{0:0000}{1:00}", rokMiesiacLpZas.Value.Rok, rokMiesiacLpZas.Value.Miesiac);
                    if (rokMcLpZas != zasChor.rokMcLPZas)
                    {
                        zasChor.rokMcLPZas = rokMcLpZas;
                        zmianowany = true;
                    }
                }
                
                // rokMiesiacLpAbs is read with .Value here, so an absence list number must come
                // with its month.
                if (zasChor.nrListyAbs.GetValueOrDefault(0) == 0 && nrListyAbs.GetValueOrDefault(0) != 0)
                {
                    var okresO = GarmeTor.XOkresy.DajOkresDlaDaty(rokMiesiacLpAbs.Value.KoniecMiesiaca, true).okresO;
                    // This check blocks a second item for the same list, contract, absence code,
                    // benefit number and absence number. The list number is still stored on the
                    // benefit when the item already exists.
                    if (!KPWyplatySkladniki.CzyIstniejeDlaUmowySkladnikaZasilku(okresO, rejestr, rokMiesiacLpAbs.Value, nrListyAbs.Value, umowaId, absencja.kodAbsencji, zasChor.nrZasilku.Value, zasChor.nrAbsencji.Value))
                    {
                        cntrlListaPlac.KPWyplaty_Osoby_Dopisz(rejestr, okresO, rokMiesiacLpAbs.Value.Rok, rokMiesiacLpAbs.Value.Miesiac, nrListyAbs.Value, zasChor.nrEwid.Value, zasChor.typUmowy.Value, zasChor.nrUmowy, zasChor.podstDodat.Value, "");
                        // The paying contract is the one with the latest start among contracts of
                        // that group and type, searched from a fixed early lower bound to the
                        // month's end. First throws when there is none.
                        var daneUmowy = cntrlZatr.DajWykazUmowKrotkieDane(umowaId.NrEwid, 
                                                                          new PrzedzialCzasu(new DateTime(1800,1,1), rokMiesiacLpAbs.Value.KoniecMiesiaca), 
                                                                          KPEnumParser.DajTypUmowyOPrace(zasChor.podstDodat.ToString()), 
                                                                          umowaId.TypUmowy
                                                                          ).OrderByDescending(u => u.DataUmowyOd).First();
                        
                        var ileIdentyfikatorowKosztow = 0;
                        // The cost index comes from the cost position in force at month end;
                        // without a position it stays 0.
                        var identyfikatorKosztow = KPKUPiCStKosz.DajObiektNajstarszyDoDaty(zasChor.nrEwid.Value, zasChor.typUmowy.Value, zasChor.nrUmowy, rokMiesiacLpAbs.Value.KoniecMiesiaca);
                        if (identyfikatorKosztow != null)
                        {
                            ileIdentyfikatorowKosztow = XIndeksKosztow.DajObiekt(identyfikatorKosztow.syZak, identyfikatorKosztow.syStan, identyfikatorKosztow.kontoKosztow, identyfikatorKosztow.syZlec).indeksK.Value;
                        }

                        // The position number is the list's current maximum plus 1. The quantity
                        // is the correction days for a correction and the calendar days otherwise.
                        // The amount fields are passed as zero.
                        var skladnik = new KPWyplatySkladniki(okresO, rejestr, rokMiesiacLpAbs.Value.Rok, rokMiesiacLpAbs.Value.Miesiac, nrListyAbs,
                                                              KPWyplatySkladniki.DajMaxIdPozycjiLP(okresO, rejestr, rokMiesiacLpAbs.Value.Rok, rokMiesiacLpAbs.Value.Miesiac, nrListyAbs.Value) + 1,
                                                              zasChor.nrEwid, daneUmowy.NrUmowy, zasChor.typUmowy, zasChor.nrUmowy, zasChor.podstDodat, absencja.kodAbsencji, string.Empty, (zasChor.czyKorekta.Value ? zasChor.dniKorekty.Value : zasChor.dniKalend.Value),
                                                              zasChor.nrAbsencji, zasChor.nrZasilku, zasChor.okrZasOd, zasChor.okrZasDo, rokMiesiacLpAbs.Value.Rok, rokMiesiacLpAbs.Value.Miesiac, 0, null,
                                                              0, 0, 0, 0, string.Empty, absencja.nrDokumentu, "10", 0, 0, 0, czasRob.DniRobocze, czasRob.GodzinyRobocze.DecimalHM, ileIdentyfikatorowKosztow,
                                                              this.upr.Login, DateTime.Now);
                        skladnik.Dopisz();

                        // The person is registered on the list after the item has been inserted.
                        cntrlListaPlac.KPLPRejestr_Osoba(skladnik.rejestrLP.Value, new RokMiesiac(skladnik.rokObrach.Value, skladnik.mcObrach.Value), skladnik.nrListy.Value, skladnik.nrEwid.Value, skladnik.nrUmowyWyplaty);
                    }

                    zasChor.nrListyAbs = nrListyAbs;
                    zmianowany = true;
                }
                if(zasChor.nrListyZas.GetValueOrDefault(0) == 0 && nrListyZas.GetValueOrDefault(0) != 0)
                {
                    var okresO = GarmeTor.XOkresy.DajOkresDlaDaty(rokMiesiacLpZas.Value.KoniecMiesiaca, true).okresO;
                    if (!KPWyplatySkladniki.CzyIstniejeDlaUmowySkladnikaZasilku(okresO, rejestr, rokMiesiacLpZas.Value, nrListyZas.Value, umowaId, zasChor.kodZasilku, zasChor.nrZasilku.Value, zasChor.nrAbsencji.Value))
                    {
                        cntrlListaPlac.KPWyplaty_Osoby_Dopisz(rejestr, okresO, rokMiesiacLpZas.Value.Rok, rokMiesiacLpZas.Value.Miesiac, nrListyZas.Value, zasChor.nrEwid.Value, zasChor.typUmowy.Value, zasChor.nrUmowy, zasChor.podstDodat.Value, "");
                        var daneUmowy = cntrlZatr.DajWykazUmowKrotkieDane(umowaId.NrEwid,
                                                                          new PrzedzialCzasu(new DateTime(1800, 1, 1), rokMiesiacLpZas.Value.KoniecMiesiaca),
                                                                          KPEnumParser.DajTypUmowyOPrace(zasChor.podstDodat.ToString()),
                                                                          umowaId.TypUmowy
                                                                          ).OrderByDescending(u => u.DataUmowyOd).First();

                        var ileIdentyfikatorowKosztow = 0;
                        var identyfikatorKosztow = KPKUPiCStKosz.DajObiektNajstarszyDoDaty(zasChor.nrEwid.Value, zasChor.typUmowy.Value, zasChor.nrUmowy, rokMiesiacLpZas.Value.KoniecMiesiaca);
                        if (identyfikatorKosztow != null)
                        {
                            ileIdentyfikatorowKosztow = XIndeksKosztow.DajObiekt(identyfikatorKosztow.syZak, identyfikatorKosztow.syStan, identyfikatorKosztow.kontoKosztow, identyfikatorKosztow.syZlec).indeksK.Value;
                        }

                        var syWalutyBilans = XFirmaCechy.DajWaluteBilansowa(okresO);
                        var syWaluty = KPWyplatyRejestr.DajSyWaluty(okresO, rejestr, rokMiesiacLpZas.Value, nrListyZas.Value);
                        decimal kurs;
                        // The rate is 1 when the list currency equals the balance currency,
                        // ignoring case; otherwise the list's rate to the balance currency is
                        // used.
                        if (string.Equals(syWalutyBilans, syWaluty, StringComparison.CurrentCultureIgnoreCase))
                            kurs = 1;
                        else
                            kurs = KPWyplatyKursyWalut.DajKursDoWalutyBilansowej(okresO, rejestr, rokMiesiacLpZas.Value, nrListyZas.Value, syWaluty);

                        // The amount is stored in the balance currency, together with the rate and
                        // the list-currency amount, amount / rate rounded to 2 places away from
                        // zero. 500 at rate 4 gives 125.00, and rate 0 gives 0. The absence list
                        // month is used when given, else the benefit list month, and a correction
                        // is labelled "korekta".
                        var skladnik = new KPWyplatySkladniki(okresO, rejestr, rokMiesiacLpZas.Value.Rok, rokMiesiacLpZas.Value.Miesiac, nrListyZas,
                                                              KPWyplatySkladniki.DajMaxIdPozycjiLP(okresO, rejestr, rokMiesiacLpZas.Value.Rok, rokMiesiacLpZas.Value.Miesiac, nrListyZas.Value) + 1,
                                                              zasChor.nrEwid, daneUmowy.NrUmowy, zasChor.typUmowy, zasChor.nrUmowy, zasChor.podstDodat, zasChor.kodZasilku, (zasChor.czyKorekta.Value ? "korekta" : string.Empty), zasChor.kwotaZasilku.Value,
                                                              zasChor.nrAbsencji, zasChor.nrZasilku, zasChor.okrZasOd, zasChor.okrZasDo,
                                                              rokMiesiacLpAbs.HasValue ? rokMiesiacLpAbs.Value.Rok : rokMiesiacLpZas.Value.Rok,
                                                              rokMiesiacLpAbs.HasValue ? rokMiesiacLpAbs.Value.Miesiac : rokMiesiacLpZas.Value.Miesiac,
                                                              0, syWalutyBilans, 1, zasChor.kwotaZasilku.Value, kurs, kurs == 0 ? 0 : Math.Round(zasChor.kwotaZasilku.Value / kurs, 2, MidpointRounding.AwayFromZero),
                                                              string.Empty, absencja.nrDokumentu, "10", 0, 0, 0, czasRob.DniRobocze, czasRob.GodzinyRobocze.DecimalHM, ileIdentyfikatorowKosztow,
                                                              this.upr.Login, DateTime.Now);
                        skladnik.Dopisz();
                        cntrlListaPlac.KPLPRejestr_Osoba(skladnik.rejestrLP.Value, new RokMiesiac(skladnik.rokObrach.Value, skladnik.mcObrach.Value), skladnik.nrListy.Value, skladnik.nrEwid.Value, skladnik.nrUmowyWyplaty);
                    }

                    zasChor.nrListyZas = nrListyZas;
                    zmianowany = true;
                }

                if (zmianowany)
                {
                    zasChor.oper = this.upr.Login;
                    zasChor.dataCzas = DateTime.Now;
                    zasChor.Modyfikuj();
                }

                tr.ZatwierdzPrzyDispose();
            }
        }

        [InfraExecutable("FENLANIX", "Wyrównanie miesięcznego zasiłku macierzyńskiego")]
        public void KPPLA_ZASILKI_AkcjeZbiorowe_MinimalnyZASILEKMc()
        {
            // Runs without an owner window, year, month or person filter.
            KPPLA_ZASILKI_AkcjeZbiorowe_MinimalnyZASILEKMc(null, null, null, null);
        }

        public void KPPLA_ZASILKI_AkcjeZbiorowe_MinimalnyZASILEKMc(IWin32Window rodzic)
        {
            KPPLA_ZASILKI_AkcjeZbiorowe_MinimalnyZASILEKMc(rodzic, null, null, null);
        }

        public void KPPLA_ZASILKI_AkcjeZbiorowe_MinimalnyZASILEKMc(IWin32Window rodzic, int? prok, int? pmc, int? nrewid)
        {
            // For one month, tops up each person's benefits to a monthly minimum chosen in the
            // form. Benefits settled on that month's absence list, whose codes are linked with
            // type "02" to the top-up component, are summed per person. The top-up is the
            // pro-rated minimum minus that sum, and it is inserted as a new benefit only when
            // positive. The number of inserted records is shown at the end.
            decimal bezPodatkuD = 1;

            var ds = DajDSZasilekMinimalny_PAR("02");

            // A year and month passed in are shown as defaults; the form returns the month
            // actually used.
            var mrk = new MiesiacRok();
            if (prok != null && pmc != null)
            {
                mrk.Rok = prok.Value;
                mrk.Miesiac = pmc.Value;
            }

            using (var ent = new FrmPlaZasilkiMinimalnyParam(rodzic, upr, this, ds, mrk))
            {

                if (ent.ShowDialog(rodzic) == DialogResult.OK)
                {
                    mrk = ent.McRok;

                    // The month key is the year followed by a two-digit month, the same
                    // six-character form as rokMcLPAbs and rokMcLPZas.
                    var ymD = mrk.Rok + mrk.Miesiac.ToString("00");
                    var illDniMcD = DateTime.DaysInMonth(mrk.Rok, mrk.Miesiac);

                    var wyrownD = ent.Wyrownanie;
                    var wyrownPowD = GarmeTor.XSlSkPlPowiazania.DajObiektyDlaPowiazania(wyrownD.kodSkl, "02");

                    var ilDodanychD = 0;
                    var wyrownPowDa = wyrownPowD.Select(ob => ob.kodSkladnika).ToArray();
                    var zasilki = KPZasChor.DajDlaRokMcLpABS(ymD, wyrownPowDa, nrewid);
                    if (zasilki != null)
                    {
                        // Persons are handled one at a time, using the distinct person numbers of
                        // the loaded benefits.
                        int[] ident = zasilki.Select(rw => rw.nrEwid.Value).Distinct().ToArray();

                        for (int q = 0; q < ident.Length; q++)
                        {
                            int nrew = ident[q];

                            KPZasChor[] zas = zasilki.Where(rw => rw.nrEwid == nrew).ToArray();

                            decimal sumaD = 0m;
                            DateTime? minOkrZasD = null;
                            DateTime? maxOkrZasD = null;
                            int nrAbsC = 0;
                            bool zawMacD = false;
                            // Per person the loop collects the sum of amounts, the earliest start,
                            // the latest end, the absence number of the last benefit, and whether
                            // any benefit is basic ('P').
                            foreach (KPZasChor com in zas)
                            {
                                sumaD += com.kwotaZasilku.Value;
                                if (com.podstDodat.Value == 'P')
                                    zawMacD = true;
                                if (minOkrZasD == null)
                                    minOkrZasD = com.okrZasOd;
                                else
                                    minOkrZasD = minOkrZasD < com.okrZasOd ? minOkrZasD : com.okrZasOd;
                                if (maxOkrZasD == null)
                                    maxOkrZasD = com.okrZasDo;
                                else
                                    maxOkrZasD = maxOkrZasD > com.okrZasDo ? maxOkrZasD : com.okrZasDo;

                                nrAbsC = com.nrAbsencji.Value;
                            }
                            //odjęcie składek na ubezpieczenie
                            if (ent.BezPodatku)
                            {
                                // Contributions use the lowest stopa among rows of limit table 1
                                // that share the change day of the row valid on the year's first
                                // day. The rate is applied to the sum rounded to whole units, and
                                // the result is rounded again. A sum of 1234.56 at 12 gives 1235 ×
                                // 12 / 100 = 148.2, so 148 is subtracted. No row means nothing is
                                // subtracted.
                                DateTime okresGen = new DateTime(mrk.Rok, 1, 1);
                                KPLimityRok skZUS = KPLimityRok.DajObiektNajnowszyDoDatyMinLP(1, okresGen);
                                if (skZUS != null)
                                {
                                    var skladkiD = Math.Round(KPLimityRok.DajObiektyDataZmiany(1, skZUS.dataZmiany).Select(ob => ob.stopa).Min() * Math.Round(sumaD, 0) / 100, 0);
                                    sumaD -= skladkiD;
                                }
                            }

                            // Days run from the earliest start to the latest end inclusive, so
                            // gaps between benefits count too.
                            int ileDni = (maxOkrZasD - minOkrZasD).Value.Days + 1;

                            KPZasChor recordToDel = null;
                            // An existing top-up for the person and month that is already on a
                            // payroll list is kept, and the person is skipped. One not yet on a
                            // list is deleted and becomes the template for the new record.
                            KPZasChor[] zasToDel = KPZasChor.DajDlaRokMcLpZAS(ymD, wyrownD.kodSkl, nrew);
                            if (zasToDel.Length > 0)
                            {
                                recordToDel = zasToDel[0];
                                if (zasToDel[0].nrListyZas.HasValue && (zasToDel[0].nrListyZas > 0))
                                {
                                    //pozostawiamy stary wpis - jest już na liście płac
                                    continue;
                                }
                                else
                                    zasToDel[0].Usun();  //ok wycofujemy, bo to jest obliczony przez powiązanie zasiłek
                            }

                            // Without an earlier top-up, the person's first benefit is the
                            // template. Its fields are overwritten in memory and it is passed only
                            // to Dopisz, under a new number.
                            var minPPd = recordToDel == null ? zas[0] : recordToDel;
                            minPPd.nrZasilku = KPZasChor.DajNastepnyNrZasilku(KPEnumParser.DajTypUmowy(minPPd.typUmowy.Value.ToString()), minPPd.nrEwid.Value);
                            minPPd.okrZasOd = minOkrZasD;
                            minPPd.okrZasDo = maxOkrZasD;
                            minPPd.nrAbsencji = nrAbsC;
                            if (zawMacD != false)
                                minPPd.podstDodat = 'P';
                            minPPd.dniKalend = ileDni;
                            minPPd.czyKorekta = false;
                            minPPd.dniKorekty = 0;
                            minPPd.kodZasilku = wyrownD.kodSkl;
                            minPPd.wyrownanieDoMin = 0m;
                            minPPd.podstawaNetto = 0m;
                            minPPd.lMcyZaliczonych = 0;
                            minPPd.procZasilku = 0;
                            minPPd.stawkaDz = 0m;
                            minPPd.stawkaDzZwalor = 0m;
                            minPPd.kwotaZasilku = 0m;
                            // Pro-rated minimum = limit × min(days, days in month) / days in
                            // month, rounded to 0.01. Limit 2000 with 15 days in a 30-day month
                            // gives 1000.00; with benefits of 800 the top-up is 200. Days beyond
                            // the month length are capped, which gives the full limit.
                            decimal zasilekDzien = Math2.ZaokraglijMat(ent.KwotaLimitu * ((decimal)Math.Min(ileDni, illDniMcD) / illDniMcD), 0.01m);
                            var pozostalo = zasilekDzien - sumaD;
                            if (pozostalo > 0m)
                                minPPd.kwotaZasilku = pozostalo;
                            // bezPodatkuD is 1 for every record, so the indexation factor is 1.
                            minPPd.wskWaloryzacji = bezPodatkuD;
                            minPPd.inneWyplatyNetto = 0m;
                            minPPd.rokMcLPAbs = "";
                            minPPd.rokMcLPZas = ymD;
                            minPPd.nrListyAbs = 0;
                            minPPd.nrListyZas = 0;
                            minPPd.nrZasilkuMagic = 0;
                            if (pozostalo > 0)
                            {
                                minPPd.Dopisz();
                                ilDodanychD++;
                            }
                        }
                    }
                    MessageBox.Show(rodzic, "Dopisanych pozycji: " + ilDodanychD.ToString(), "Zakończono działanie funkcji");
                }
            }

        }


        [InfraExecutable("FENLANIX", "Wyrównanie miesięcznego zasiłku macierzyńskiego - definicja")]
        public void KPPLA_ZASILKI_DefinicjaPowiazania()
        {
            KPPLA_ZASILKI_DefinicjaPowiazania(null);
        }

        public void KPPLA_ZASILKI_DefinicjaPowiazania(IWin32Window rodzic)
        {
            // Loads dictionary area "Z", the links of type "02" and their symbols and names into a
            // new dataset for the definition form.
            var ds = new DSZasilekMinimalny();
            GarmeTor.XSlSkPl.DajObszarSlownika("Z", ds);

            GarmeTor.XSlSkPlPowiazania.DajWszystko(ds, "02");
            GarmeTor.XSlSkPlPowiazania.DajSymbolNazweDlaAktywnegoTypuPowiazania(ds, "02");

            using (var ekran = new FrmPlaZasilkiMinimalnyDefinicja(rodzic, upr, this, ds))
            {
                ekran.ShowDialog(rodzic);
            }
        }

        internal DSZasilekMinimalny DajDSZasilekMinimalny_PAR(string typPowiazania)
        {
            // Loads the same data for any link type, but the symbol and name list is distinct and
            // goes into XSlSkPlPowiazaniaWykazPowiazanych.
            var ds = new DSZasilekMinimalny();
            GarmeTor.XSlSkPl.DajObszarSlownika("Z", ds);
            GarmeTor.XSlSkPlPowiazania.DajWszystko(ds, typPowiazania);
            GarmeTor.XSlSkPlPowiazania.DajSymbolDistinctNazweDlaAktywnegoTypuPowiazania(ds, typPowiazania, ds.XSlSkPlPowiazaniaWykazPowiazanych.TableName);
            
            return ds;
        }
        #endregion KPPLA_ZASILKI_impl

        #endregion

        //########################################################################################################################

        #region KPPLA_PODATKI

        public DataSet DajDanePodatki(KluczXKOP wybranaOsoba, Int32 rokPodatkowy, String zrodloPrzychodow, String typPodatku, DataSet ds)
        {
            return KPPodatki.DajWszystko(wybranaOsoba.NrEwid, rokPodatkowy, zrodloPrzychodow, typPodatku, ds);
        }

        public KPPodatki Dopisz(KluczXKOP wybranaOsoba, Int32 rokPodatkowy, String zrodoPrzychodow, String typPodatku, IWin32Window oknoRodzica)
        {
            // The form returns the record, or null when cancelled. Only a returned record is
            // inserted, and the same value, null included, is returned.
            KPPodatki zapis = null;
            FrmPlaPodatkiEdycja ent = new FrmPlaPodatkiEdycja(this, upr);
            zapis = ent.Dopisz(wybranaOsoba, rokPodatkowy, zrodoPrzychodow, typPodatku, oknoRodzica);
            if (zapis != null)
            {
                zapis.Dopisz();
            }
            return zapis;
        }

        public KPPodatki Modyfikuj(KPPodatki ent, KluczXKOP wybranaOsoba, Int32 rokPodatkowy, String zrodoPrzychodow, String typPodatku, IWin32Window oknoRodzica)
        {
            // Same pattern as adding: the record is saved only when the form returns one.
            KPPodatki zapis = null;
            FrmPlaPodatkiEdycja frmP = new FrmPlaPodatkiEdycja(this, upr);
            zapis = frmP.Modyfikuj(ent, wybranaOsoba, rokPodatkowy, zrodoPrzychodow, typPodatku, oknoRodzica);
            if (zapis != null)
            {
                zapis.Modyfikuj();
            }
            return zapis;
        }

        public void Usun(KPPodatki ent)
        {
            ent.Usun();
        }


        //##########################################

        public bool KPDaj_LimitT_Mc(int nrTablicy, DateTime dataPrzych, out decimal retMin, out decimal retMax, out string retKategoria, out bool retCzyPrzedzial)
        {
            // Returns false with minimum and maximum -1, an empty category and no interval when
            // the year is below 1900 or no monthly row exists. -1 thus marks no limit.
            var wyn = false;
            retMin = -1m;
            retMax = -1m;
            retKategoria = "";
            retCzyPrzedzial = false;
            if (dataPrzych.Year >= 1900)
            {
                KPLimityMc limit = KPLimityMc.DajObiektMinLp(nrTablicy, dataPrzych);
                if (limit != null)
                {
                    retMin = limit.minMc;
                    retMax = limit.maxMc;
                    retKategoria = limit.kateg;
                    retCzyPrzedzial = limit.czyPrzedzial;
                    wyn = true;
                }
            }
            return wyn;
        }

        public bool KPDaj_LimitT_Rok(int nrTablicy, int rok, out decimal retMin, out decimal retMax, out string retKategoria, out bool retCzyPrzedzial)
        {
            var wyn = false;
            retMin = -1m;
            retMax = -1m;
            retKategoria = "";
            retCzyPrzedzial = false;
            if (rok >= 1900)
            {
                // The yearly row is the newest one valid on the first day of the year.
                // KPPLA_Podatek_RR tests the -1 of the no-row case.
                KPLimityRok limit = KPLimityRok.DajObiektNajnowszyDoDatyMinLP(nrTablicy, new DateTime(rok, 1, 1));
                if (limit != null)
                {
                    retMin = limit.minRok;
                    retMax = limit.maxRok;
                    retKategoria = limit.kateg;
                    retCzyPrzedzial = limit.czyPrzedzial;
                    wyn = true;
                }
            }
            return wyn;
        }

        public bool KPPLA_PODATEK_WgProgu(Int32 nrTablicyKP, Int32 rok, Decimal dochod, out Decimal? podatek, out Decimal? stopa)
        {
            var wyn = false;
            podatek = null;
            stopa = null;

            // A table that is not progressive returns false and leaves tax and rate null.
            if (KPLimityNaglowki.CzyTabelaProgresywna(nrTablicyKP))
            {
                DSKPLimityRok ds = new DSKPLimityRok();
                KPLimityRok.DajWszystkoDlaTabeliIDaty(nrTablicyKP, new DateTime(rok, 1, 1), ds);

                decimal dochodD = dochod;

                podatek = 0;
                stopa = 0;

                wyn = true;

                var ilKla = ds.KPLimityRok.Count;
                var iKla = 0;

                foreach (var kla in ds.KPLimityRok.OrderBy(l => l.MinRok))
                {
                    // The last bracket's max is raised to 99999999, so incomes up to that amount
                    // end in its else branch. Example: brackets 0–100 at 10% and from 100 at 20%,
                    // income 150. The first bracket is full, adding tax 10 and leaving 50; the
                    // last adds 20% of 50, so tax 20 at rate 20. The comparison uses the original
                    // income, while the taxed remainder uses the reduced one.
                    if (++iKla == ilKla)
                        kla.MaxRok = 99999999;

                    // Brackets are walked in ascending order. A full bracket adds rate × (max −
                    // min), and the income is reduced by the bracket's width. The
                    // last bracket reached is taxed on what remains. The highest rate touched is
                    // reported as the rate.
                    if (dochod > kla.MaxRok)
                    {
                        podatek = podatek + ((kla.Stopa * (kla.MaxRok - kla.MinRok)) / 100);
                        dochodD = dochodD - (kla.MaxRok - kla.MinRok);
                        stopa = Math.Max(stopa.Value, kla.Stopa);
                    }
                    else
                    {
                        podatek = podatek + ((kla.Stopa * (dochodD)) / 100);
                        stopa = Math.Max(stopa.Value, kla.Stopa);
                        break;
                    }
                }
            }
            return wyn;
        }

        public RozliczenieRocznePodatku KPPLA_Podatek_RR(Int32 nrEwid, Int32 rok)
        {
            // Computes one person's annual settlement: income, tax from progressive table 1,
            // relief and deductions, and finally the difference to the tax already withheld. The
            // result is negative when more was withheld than is due.
            var wynik = new RozliczenieRocznePodatku();

            var osw = KPPodatkiOswiadczRok.DajObiekt(nrEwid, rok);
            var pods = KPPodatki.DajSumyDlaPracownikaIRoku(nrEwid, rok);

            //oswiadczenie dodatkowe
            if (osw != null && osw.kwotaOdliczOdPrzych.Value > 0)
            {
                wynik.OdliczOdPrzych = osw.kwotaOdliczOdPrzych.Value;
            }

            //podatek od dochodu
            wynik.Dochod = Math.Round(pods.SKwotaPrzych - pods.SKwotaKUP - pods.SKUP - pods.SOdliczZUS - wynik.OdliczOdPrzych);
            wynik.Dochod = Math.Max(0, wynik.Dochod);

            Decimal? podatekD;
            Decimal? stopaD;
            KPPLA_PODATEK_WgProgu(1, rok, wynik.Dochod, out podatekD, out stopaD);

            wynik.Podatek = podatekD ?? 0;
            wynik.Stopa = stopaD ?? 0;

            string ulgaKat = "";
            // Years before the cut-off tested here take relief from maxRok of limit table 3 for
            // the year, or from the recorded relief sums when the table returns -1. Later years
            // ask the limit controller for table 21 at the computed income. ulgaKat is filled only
            // in the first case.
            if (rok < 2017)
            {
                Decimal ulgaMinNieUzywane;
                decimal ulgaMax;
                bool ulgaPrzedzialNieUzywane;
                KPDaj_LimitT_Rok(3, rok, out ulgaMinNieUzywane, out ulgaMax, out ulgaKat, out ulgaPrzedzialNieUzywane);
                wynik.Ulga = ulgaMax != -1 ? ulgaMax : pods.SKwotaUlgi + pods.SUlga;

                if (osw != null && osw.kwotaOdliczOdPodat.Value > 0)
                {
                    wynik.OdliczOdPodatku = osw.kwotaOdliczOdPodat.Value;
                }
            }
            else
            {
                var krCnt = new GarmeTor.XKPSlowniki.CtrlKPLimity(upr);
                wynik.Ulga = krCnt.KPDajLimitUlga_V2(21, rok, wynik.Dochod);

                if (osw != null && osw.kwotaOdliczOdPodat.Value > 0)
                {
                    wynik.OdliczOdPodatku = osw.kwotaOdliczOdPodat.Value;
                }
            }

            // Example: tax 5000, relief 500 and NFZ deduction 1000, with no other deduction, give
            // 3500, rounded away from zero and floored at 0. With 3800 withheld and nothing
            // waived, the result is -300.
            wynik.Podatek = Math.Max(0m, Math.Round(wynik.Podatek - wynik.Ulga - pods.SOdliczNFZ - wynik.OdliczOdPodatku, MidpointRounding.AwayFromZero));
            wynik.Podatek = wynik.Podatek - pods.SPodatek + pods.SPodatekZaniechany;

            wynik.UlgaKategoria = ulgaKat;

            return wynik;
        }

        
        public void DajListeOsobDoRozliczeniaPodatku(Int32 rokPodatkowy, KP.Wspolne.Model.DSListaOsob.XKOPDataTable dt)
        {
            // Clears the table, then keeps only persons in the list returned for the year. With an
            // empty list the table stays empty and no persons are loaded. The numbers are sorted
            // because BinarySearch needs a sorted array. Rows are removed while walking a copy
            // made by ToArray, and AcceptChanges makes the removals final.
            dt.Clear();
            var nrEwidIndex = KPPodatkiOswiadczRok.DajListeOsobDoRozliczeniaPrzezZakad(rokPodatkowy);

            if (nrEwidIndex.Length > 0)
            {
                var crtl = IoC.DajObiekt<KP.Wspolne.Logika.ICntrlKPWspolne>();
                crtl.DajListeOsobDoWyboru(dt);

                Array.Sort(nrEwidIndex);
                foreach (var xkop in dt.ToArray())
                {
                    if (Array.BinarySearch(nrEwidIndex, xkop.NrEwid) < 0)
                    {
                        dt.RemoveXKOPRow(xkop);
                    }
                }
                dt.AcceptChanges();
            }
        }

        public void RozliczPodatek(KodOpis[] osoby, int rokPodatkowy, IRaportPostepu reporter)
        {
            try
            {
                // All persons are settled in one transaction, with the commit call after the loop.
                // Kod must parse as an integer person number, or FormatException ends the run
                // before the commit call.
                using (var tr = IoC.DajObiekt<ITransakcjaBD>())
                {
                    RaportPostepuRozszerzenia.RaportPoczatekPracyEx(reporter, osoby.Length);

                    foreach (var o in osoby)
                    {
                        RaportPostepuRozszerzenia.RaportWiadomoscEx(reporter, "Rozliczanie: " + o.Opis);
                        RozliczPodatek(Int32.Parse(o.Kod), rokPodatkowy);
                        RaportPostepuRozszerzenia.RaportPostepEx(reporter, 1);
                    }                        
                    
                    RaportPostepuRozszerzenia.RaportKoniecPracyEx(reporter);
                    tr.ZatwierdzPrzyDispose();
                }
            }
            catch (AnulujException)
            {
                reporter.AnulowaniePrzetworzone = true;
            }
        }

        public void RozliczPodatek(Int32 nrEwid, Int32 rokPodatkowy)
        {
            // Creates or updates the person's annual settlement record (code "RR", last day of the
            // year, month 13) from KPPLA_Podatek_RR and the year's sums. A new record gets the
            // next entry number, tax type 'Z', register 'P', list 0 and a plant symbol.
            var podatkiRR = KPPLA_Podatek_RR(nrEwid, rokPodatkowy);
            var pods = KPPodatki.DajSumyDlaPracownikaIRoku(nrEwid, rokPodatkowy);
            var zapisRR = KPPodatki.DajObiektRozliczenieRoczne(nrEwid, "RR", new DateTime(rokPodatkowy, 12, 31), 13);

            var nowy = false;

            String zak;
            if (zapisRR == null)
            {
                nowy = true;
                zapisRR = new KPPodatki();
                zapisRR.nrEwid = nrEwid;
                zapisRR.lpZapisu = KPPodatki.DajKolejneLpZapisu(nrEwid);
                zapisRR.typPodatku = 'Z';
                zapisRR.dataPrzychodu = new DateTime(rokPodatkowy, 12, 31);
                zapisRR.rejestrLp = 'P';
                zapisRR.rokObrach = rokPodatkowy;
                zapisRR.mcObrach = 13;
                zapisRR.nrListy = 0;
                zapisRR.kodPrzych = "RR";

                zak = "";
                // The plant comes from the employment contract in force at year end, and any error
                // falls back to the first plant in the dictionary. Symbols longer than 3
                // characters are cut to 3.
                try
                {
                    var umIdent = KPKUPiC.DajObiektDlaDatyNrEwid(true, nrEwid, new DateTime(rokPodatkowy, 12,31));
                    zak = KPKHP.DajObiektOstatniPrzedDataTylkoUA(nrEwid, '1' /*Umowa*/, umIdent.nrUmowy, new DateTime(rokPodatkowy, 12,31)).zaklad;
                }
                catch
                {
                    zak = XZaklady.DajSymbolPierwszegoZaklad();
                }

                //symbol zakładu maksymalnie 3-znakowy
                if (zak.Length > 3)
                {
                    zak = zak.Substring(0, 3);
                }

                zapisRR.syZak = zak;
            }

            // Every amount is overwritten on each run, so settling again replaces the earlier
            // results.
            zapisRR.przychod = pods.SKwotaPrzych; 
            zapisRR.skladkiZUS = pods.SOdliczZUS;
            zapisRR.kosztyUzyskania = pods.SKwotaKUP + pods.SKUP;
            zapisRR.sumaOdliczOdPrzych = podatkiRR.OdliczOdPrzych;
            zapisRR.sumaOdliczOdPodat = podatkiRR.OdliczOdPodatku;
            zapisRR.ulga = podatkiRR.Ulga;
            zapisRR.skladkiUZ = 0m;
            zapisRR.skladkiUZOdlicz = pods.SOdliczNFZ;
            zapisRR.podatekPobrany = pods.SPodatek;
            zapisRR.podatekZaniechany = 0m;
            zapisRR.podatekRozliczenie = podatkiRR.Podatek;
            zapisRR.kosztyKorekta = 0;
            zapisRR.kosztyKategoria = "";
            zapisRR.ulgaKorekta = 0m;
            zapisRR.ulgaKategoria = podatkiRR.UlgaKategoria;
            zapisRR.stopaPodatku = podatkiRR.Stopa;
            zapisRR.typZapisu = '0';
            zapisRR.dataCzas = DateTime.Now;
            zapisRR.oper = upr.Login;

            if (nowy)
            {
                zapisRR.Dopisz();
            }
            else
            {
                zapisRR.Modyfikuj();
            }
        }


        public void KP_Daj_AdresKOP(string syslow, int nrEwid, Char jakiAdres,
            out String kraj, out Int32 nrMiansta, out String miasto, out String poczta,
            out String kod, out String ulica, out String nrDomu, out String nrlokalu,
            out Int32 nrGminy, out String gmina, out String powiat, out String wojew)
        {
            // Fills the person's address parts. 'S' selects the adSt fields, and any other
            // character the adT fields. City and post office names come from the city dictionary.
            // Commune, county and voivodeship follow the chain city → commune → county →
            // voivodeship; each step runs only when the previous number is nonzero or the symbol
            // is non-empty, and yields empty strings otherwise.
            var xkop = XKOP.DajObiekt(syslow, nrEwid);

            if (jakiAdres == 'S')
            {
                kraj = xkop.adStKraj;
                nrMiansta = xkop.adStNrMiasta;
                if (nrMiansta != 0)
                {
                    miasto = GarmeTor.XSlMiast.DajObiekt(nrMiansta).nMiasta;
                }
                else
                {
                    miasto = "";
                }
                if (xkop.adStNrPoczta != 0)
                {
                    poczta = GarmeTor.XSlMiast.DajObiekt(xkop.adStNrPoczta).nMiasta;
                }
                else
                {
                    poczta = "";
                }
                kod = xkop.adStKod;
                ulica = xkop.adStUlica;
                nrDomu = xkop.adStNrDomu;
                nrlokalu = xkop.adStNrMiesz;
                if (xkop.adStNrMiasta != 0)
                {
                    var slMiasta = GarmeTor.XSlMiast.DajObiekt(nrMiansta);
                    // nrGminy takes the city's commune number even when it is 0.
                    nrGminy = slMiasta.lpGmina;
                    if (slMiasta.lpGmina != 0)
                    {
                        var slGmin = GarmeTor.XSlGmin.DajObiekt(slMiasta.lpGmina);
                        gmina = slGmin.nGmina;
                        if (slGmin.lpPow != 0)
                        {
                            var slPow = GarmeTor.XSlPow.DajObiekt(slGmin.lpPow);
                            powiat = slPow.nPowiat;
                            if (slPow.syWoj != null && slPow.syWoj != "")
                            {
                                var slWoj = GarmeTor.XSlWoj.DajObiekt(slPow.syWoj);
                                wojew = slWoj.nWojew;
                            }
                            else
                            {
                                wojew = "";
                            }
                        }
                        else
                        {
                            powiat = "";
                            wojew = "";
                        }
                    }
                    else
                    {
                        gmina = "";
                        powiat = "";
                        wojew = "";
                    }
                }
                else
                {
                    nrGminy = 0;
                    gmina = "";
                    powiat = "";
                    wojew = "";
                }
            }
            else
            {
                kraj = xkop.adTKraj;
                nrMiansta = xkop.adTNrMiasta;
                if (nrMiansta != 0)
                {
                    miasto = GarmeTor.XSlMiast.DajObiekt(nrMiansta).nMiasta;
                }
                else
                {
                    miasto = "";
                }
                if (xkop.adTNrPoczta != 0)
                {
                    poczta = GarmeTor.XSlMiast.DajObiekt(xkop.adTNrPoczta).nMiasta;
                }
                else
                {
                    poczta = "";
                }
                kod = xkop.adTKod;
                ulica = xkop.adTUlica;
                nrDomu = xkop.adTNrDomu;
                nrlokalu = xkop.adTNrMiesz;
                if (xkop.adTNrMiasta != 0)
                {
                    var slMiasta = GarmeTor.XSlMiast.DajObiekt(nrMiansta);
                    nrGminy = slMiasta.lpGmina;
                    if (slMiasta.lpGmina != 0)
                    {
                        var slGmin = GarmeTor.XSlGmin.DajObiekt(slMiasta.lpGmina);
                        gmina = slGmin.nGmina;
                        if (slGmin.lpPow != 0)
                        {
                            var slPow = GarmeTor.XSlPow.DajObiekt(slGmin.lpPow);
                            powiat = slPow.nPowiat;
                            if (slPow.syWoj != null && slPow.syWoj != "")
                            {
                                var slWoj = GarmeTor.XSlWoj.DajObiekt(slPow.syWoj);
                                wojew = slWoj.nWojew;
                            }
                            else
                            {
                                wojew = "";
                            }
                        }
                        else
                        {
                            powiat = "";
                            wojew = "";
                        }
                    }
                    else
                    {
                        gmina = "";
                        powiat = "";
                        wojew = "";
                    }
                }
                else
                {
                    nrGminy = 0;
                    gmina = "";
                    powiat = "";
                    wojew = "";
                }
            }
        }

        #endregion KPPLA_PODATKI


        //########################################################################################################################

        #region KPPLA_PODSTAWA_URLOP

        public void KPPLA_PodstUrlop_AkcjeZbiorowe_Oblicz(IWin32Window oknoRodzica) 
        {
            // The form runs first; the calculation starts only when retOK is set, and errors are
            // shown rather than rethrown.
            FrmPlaPodstUrlopObliczZbioroweOblicz frm = new FrmPlaPodstUrlopObliczZbioroweOblicz(upr);
            frm.ShowDialog(oknoRodzica);
            String kodSk = "";
            Int32 mies = 0;
            Int32 rok = 0;
            if (frm.retOK)
            {
                try
                {
                    kodSk = frm.retKodSklU;
                    rok = frm.retRok;
                    mies = frm.retMC;
                    KPPLA_PodstUrlop_AkcjeZbiorowe_Obliczenia(kodSk, mies, rok);

                }
                catch (Exception ex)
                {
                    Standardy.OknaDialogowe.ErrorSzablon("Wystąpił błąd w trakcie obliczeń", "Błąd", ex);
                }
            }

        }
        private void KPPLA_PodstUrlop_AkcjeZbiorowe_Obliczenia(String pKodSkU, int pMies, int pRok)
        {
            // Recalculates the KPPodstUrlop rows stored for a year, month and component code. Each
            // row looks up algorithm 7 for the code and its wage system, falling back to an empty
            // wage system. Rows with no algorithm are left unchanged.
            DataSet ds = new DataSet();
            ds = KPPodstUrlop.DajWszystkoDlaRokMiesiacKod(pRok, pMies, pKodSkU, ds);
            foreach (Object podst in ds.Tables[0].Rows)
            {
                KPPodstUrlop rekordek = KPPodstUrlop.DataRow2KPPodstUrlop((DataRow)podst);
                KPAlgorytmy algoryt = KPAlgorytmy.DajAlgorytmDlaNrAlgKodSkladnikaSysWynagr(7, pKodSkU, rekordek.sysWynagr);
                if (algoryt == null) algoryt = KPAlgorytmy.DajAlgorytmDlaNrAlgKodSkladnikaSysWynagr(7, pKodSkU, "");
                if (algoryt != null)
                {
                    // Each row gets its own transaction on the operator's database access. Inside
                    // it the stored row is deleted and then recalculated by algorithm 7, using
                    // parameters 1–3 and a skeleton payroll item holding person, register 'P',
                    // contract type and group.
                    using (var tr = new TransakcjaBDDostepBd(upr.DajDostepBd()))
                    {
                        var cntrl = new KP.ListaPlac.CntrlListaPlac(upr);
                        KPWyplatySkladniki skladn = new KPWyplatySkladniki();
                        skladn.nrEwid = rekordek.nrEwid.Value;
                        skladn.rejestrLP = 'P';
                        skladn.typUmowy = rekordek.typUmowy.Value;
                        skladn.podstDodat = rekordek.podstDodat.Value;
                        rekordek.Usun();

                        cntrl.KPAlgorytm7_ObliczPodstawe(skladn, pRok, pMies, pKodSkU, algoryt.wart_Par1, algoryt.wart_Par2, algoryt.wart_Par3);
                        tr.ZatwierdzPrzyDispose();
                    }
                }
            }
        }
        #endregion

        #region KP-PLACE/PODATKI

        public global::Wydruki.Prezentacja.FrmWydruk KPPLA_Podatki_Z_Druk(string pSySlow, Int32 pNrEwid, Int32 pRok, string pRejestrLP, string pTypPodatku, KPPodatkiDS.KPPodatkiDataTable kPPodatki, String nipP, global::Wydruki.Prezentacja.FrmWydruk wydruk, IWin32Window oknoRodzica,bool wgPrzychodow=false)
        {
            // Prints a person's aggregated tax record for a year and returns the preview window,
            // so a caller can pass it back for the next person. An empty table returns null
            // without printing.
            if (kPPodatki.Rows.Count == 0)
            {
                return null;
            }
            var pXkop = XKOP.DajObiekt(pSySlow, pNrEwid);
            GarmeTor.XSlUS pXslUs = null;
            if (!String.IsNullOrEmpty(pXkop.nrUS))
            {
                pXslUs = GarmeTor.XSlUS.DajObiekt(pXkop.nrUS);
            }

            RozliczenieRocznePodatku podatkiRR = KPPLA_Podatek_RR(pNrEwid, pRok);

            // Relief for the printout: years before the cut-off tested here use the largest
            // monthly relief times the months from the first income month to December, when that
            // month is after January; a first month of 4 gives 9 months. Later years ask for table
            // 21 relief at the sum of DoPodatku of all rows.
            var dataDo = kPPodatki.Min(rw => rw.DataPrzychodu);
            if (pRok < 2017)
            {
                if (dataDo.Month > 1)
                {
                    decimal ulgaR = kPPodatki.Max(rw => rw.Ulga);
                    podatkiRR.Ulga = ulgaR * (12 - dataDo.Month + 1);
                }
            }
            else
            {
                decimal suma = 0;
                for (int i = 0; i < kPPodatki.Rows.Count; i++)
                {
                    suma += kPPodatki[i].DoPodatku;
                }
                
                var krCnt = new GarmeTor.XKPSlowniki.CtrlKPLimity(upr);
                podatkiRR.Ulga = krCnt.KPDajLimitUlga_V2(21, pRok, suma);
            }

            String tytul = "Kartoteka podatkowa za rok: " + pRok.ToString();
            String poziom = "{331} : " + (pRejestrLP == "P" ? "stosunek pracy" : (pRejestrLP == "C" ? "poza stosunkiem pracy" : "wszystkie"));
            String danePodst = pXkop.imie1 + " " + pXkop.nazwisko;
            String pEwid = "{200} : " + pNrEwid.ToString();
            String dPesNip = "PESEL: " + pXkop.pESEL + " NIP: " + pXkop.nIP;
            String rokPodatkowy = "{180} : " + pRok.ToString();
            String US = "{1100} : " + (pXslUs != null ? pXslUs.DajNazwePelna() : "Nie wypełniono!!");

            KPPLA_PODATKI.RptPodatkiPrac_Druk rptP = null;
            rptP = new KPPLA_PODATKI.RptPodatkiPrac_Druk(upr, kPPodatki);
            
            //wybór danych dla zagregowanej kartoteki podatkowej wydruku:
            var biSkladnik = new BindingSource(kPPodatki.DataSet, kPPodatki.TableName);
            // Annual settlement rows (code RR) are left out and the rest sorted by income day. The
            // flag passed to the report holds only for tax type "Z" with no register filter.
            biSkladnik.Filter = "KODPRZYCH <> 'RR'";
            biSkladnik.Sort = "DataPrzychodu";

            // A passed preview window is reused by the report; otherwise the report's own window
            // is returned.
            if (wydruk != null)
            {
                rptP.FrmWyd = wydruk;
            }
            rptP.DrukujZPodgladem_Z(biSkladnik, tytul, poziom, danePodst, pEwid, dPesNip, rokPodatkowy, US,
                pTypPodatku == "Z" && pRejestrLP == "",
                podatkiRR,
                nipP, oknoRodzica,wgPrzychodow);
            wydruk = rptP.FrmWyd;
            return wydruk;
        }


        public void KPPLA_Podatki_R_Druk(string pSySlow, Int32 pNrEwid, Int32 pRok, string pRejestrLP, string pTypPodatku, KPPodatkiDS.KPPodatkiDataTable kPPodatki, IWin32Window oknoRodzica)
        {
            // Builds the same header as the aggregated printout, but with no settlement or relief;
            // RR rows are filtered out and no sort is set.
            var pXkop = XKOP.DajObiekt(pSySlow, pNrEwid);
            GarmeTor.XSlUS pXslUs = null;
            if (!String.IsNullOrEmpty(pXkop.nrUS))
            {
                pXslUs = GarmeTor.XSlUS.DajObiekt(pXkop.nrUS);
            }
            
            String tytul = "Kartoteka podatkowa za rok: " + pRok.ToString();
            String poziom = "{331} : " + (pRejestrLP == "P" ? "stosunek pracy" : (pRejestrLP == "C" ? "poza stosunkiem pracy" : "wszystkie"));
            String danePodst = pXkop.imie1 + " " + pXkop.nazwisko;
            String pEwid = "{200} : " + pNrEwid.ToString();
            String dPesNip = "PESEL: " + pXkop.pESEL + " NIP: " + pXkop.nIP;
            String rokPodatkowy = "{180} : " + pRok.ToString();
            String US = "{1100} : " + (pXslUs != null ? pXslUs.DajNazwePelna() : "Nie wypełniono!!");
            //wybór danych dla zagregowanej kartoteki podatkowej wydruku:
            var biSkladnik = new BindingSource(kPPodatki.DataSet, kPPodatki.TableName);
            biSkladnik.Filter = "KODPRZYCH <> 'RR'";

            var rptP = new KPPLA_PODATKI.RptPodatkiPrac_Druk(upr, kPPodatki);

            rptP.DrukujZPodgladem_R(biSkladnik, tytul, poziom, danePodst, pEwid, dPesNip, rokPodatkowy, US,oknoRodzica);
        }


        #endregion KP-PLACE
        //=================================================
        #region ListaPlacWypłaty

        /// <summary>
        /// Wydruk zbiorowy zarobków per pracownik
        /// </summary>
        public void KPPLA_WYPLATY_AkcjeZbiorowe_DRUK(IWin32Window oknoRodzica)
        {
            //formatka wydruku:
            FrmPlaZarobkiDruk okno = new FrmPlaZarobkiDruk(upr, this);
            // Shown modally; the method returns when the print form closes.
            okno.ShowDialog(oknoRodzica);  
        }

        //========
        public void KPPLA_WYPLATY_AkcjeZbiorowe_DRUK_Wykonaj(Infra.KP.RaportyPlacowe.WarunkiWydruku warunki, IWin32Window oknoRodzica)
        {
            try
            {
                // Prints earnings of many persons. The person list is narrowed by register,
                // payments and permissions, and the user then picks persons. Each person's rows
                // are fetched in a cancellable progress dialog and appended to one list, which is
                // printed once. Any exception is rethrown to the caller.
                char rejLPD = warunki.RejestrLp;

                CntrlRaportyPlacowe cntrlRaporty = null;

                var ds = new DataSet("DS");
                var dt = new DataTable();
                ds.Tables.Add(dt);

                GarmeTor.XKP.XKOP.DajOsobyDoListyOsob(dt);
                int nrEwid = 0;
                GarmeTor.XKP.XKOP xkop;
                bool nowyStatusRzeczywiste = warunki.SumowanieWg == 'O';

                // mcLpOd holds the year of the period start, and okresOd is the accounting period
                // of that start day; both identify payments in the checks below.
                int mcLpOd = warunki.OkresZestawieniaOd.Year;
                int okresOd  = GarmeTor.XOkresy.DajOkresDlaDaty(warunki.OkresZestawieniaOd,true).okresO;

                foreach (DataRow rowD in ds.Tables[0].Rows)
                {
                    // Column 1 of the person table is read as the person number.
                    nrEwid = (int)rowD[1];
                    bool czyWypłataWRejestrze = false;

                    //zwracamy uwagę na rejestr LP
                    switch (rejLPD)
                    {
                        case 'P':
                            czyWypłataWRejestrze = KPKUPiC.CzyJestUmowaOPrace(nrEwid);
                            break;
                        case 'C':
                            czyWypłataWRejestrze = KPKUPiC.CzyJestUmowaInna(nrEwid);
                            break;
                        case 'W':
                            czyWypłataWRejestrze = KPKUPiC.CzyJestUmowa(nrEwid);
                            break;
                        default:
                            break;
                    }
                    

                    if (!czyWypłataWRejestrze)
                    {
                        rowD.Delete(); //musimy to usunąć bez żadnego pytania - nie ma wypłaty w całości. 
                        continue;
                    }

                    // With summing 'O', registers 'W' and 'P' replace the flag with whether a 'P'
                    // payment exists in the period.
                    if (nowyStatusRzeczywiste)
                    {
                        if (rejLPD == 'W' || rejLPD == 'P')
                        {
                            czyWypłataWRejestrze = KPWyplatyOsoby.CzyIstniejeWyplata(okresOd, 'P', mcLpOd,nrEwid);
                        }
                    }
                    // && binds tighter than ||, so register 'C' always checks for a 'C' payment,
                    // while 'W' checks it only when no 'P' payment was found. For 'P' without 'O',
                    // the contract check alone decides.
                    if (rejLPD == 'C' || rejLPD == 'W' && czyWypłataWRejestrze == false)
                    {
                        czyWypłataWRejestrze = KPWyplatyOsoby.CzyIstniejeWyplata(okresOd, 'C', mcLpOd, nrEwid);
                    }

                    if (!czyWypłataWRejestrze)
                    {
                        rowD.Delete();
                        continue;
                    }
                    
                    // warunki is shared, and its NrEwid is set per person for the permission check
                    // and the data fetch; it is cleared before printing.
                    warunki.NrEwid = nrEwid;
                    if (!CzyOperatorUprawnionyDoDanych(warunki))
                    {
                        rowD.Delete();
                        continue;
                    }
                }

                // AcceptChanges drops the rows marked deleted, so the selection form sees only the
                // remaining persons.
                dt.AcceptChanges();

                //zmienne dla wydruku
                var dsRPt = new KP.RaportyPlacowe.DSRaportyPlacoweWydruk();

                var bSPZW = new BindingSource();
                bool czyWszystkoOK = true;
                KP.RaportyPlacowe.WierszWydrukuDane[] daneWierszeOsoba = null;
                KP.RaportyPlacowe.WierszWydrukuDane[] daneWiersze = new KP.RaportyPlacowe.WierszWydrukuDane[0]; //potrzebne do mergowania w petli

                //własne pola do zaznaczania czy dla danej osoby wypisywać
                dt.Columns.Add("Zaznaczony", typeof(bool));
                foreach (var rr in dt.Select().ToList())
                {
                    rr.SetField<bool>("Zaznaczony", true);
                }

                var okno = new FrmPlaZarobkiDruk_WyborOsob();
                var wynik = okno.PokazOkno(oknoRodzica, dt);
                if (wynik != DialogResult.OK)
                    return;
                foreach (DataRow rr in okno.DtXKOP.Select("Zaznaczony", "Nazwisko, Imie1"))
                {
                    xkop = XKOP.DataRow2XKOP(rr);
                    warunki.NrEwid = xkop.nrEwid;

                    cntrlRaporty = new CntrlRaportyPlacowe(upr);

                    var wgBgw = new RaportPostepuDialog();
                    wgBgw.Text = "Pobieranie danych - " + xkop.nazwisko + " " + xkop.imie1;                    
                    wgBgw.MoznaAnulowac = true;
                    // The fetch runs in the dialog. The tables of dsRPt are cleared first because
                    // the dataset is reused for every person, and a cancellation returns null with
                    // the flag set.
                    wgBgw.Logika = new RaportPostepuBGW.PracaZRaportem(delegate(IRaportPostepu reporter)
                    {
                        dsRPt.KPRaportyKolumny.Clear();
                        dsRPt.KPWyplatySkladniki.Clear();
                        dsRPt.Dane.Clear();

                        daneWierszeOsoba = null;

                        cntrlRaporty.DajDaneDoWydruku(warunki, dsRPt, reporter, true);
                        if (reporter.CzyAnulowano() == false)
                        {
                            reporter.RaportWiadomosc("Przetwarzanie danych");
                            daneWierszeOsoba = cntrlRaporty.DajDaneDoWydrukuJakoWiersze(warunki, dsRPt);
                        }
                        else
                        {
                            reporter.AnulowaniePrzetworzone = true;
                        }

                        return daneWierszeOsoba;
                    });

                    var wynik2 = wgBgw.ShowDialog(oknoRodzica);
                    // Any result other than OK shows an error, sets czyWszystkoOK false and stops
                    // the loop, so nothing is printed.
                    if (wynik2 != DialogResult.OK)
                    {
                        Standardy.OknaDialogowe.ErrorSzablon("Pobieranie danych zostało przerwane", "Błąd", wgBgw.Blad);
                        czyWszystkoOK = false;
                        break;
                    }
                    else if (wynik2 == DialogResult.OK)
                    {
                        daneWierszeOsoba = (KP.RaportyPlacowe.WierszWydrukuDane[])wgBgw.Wynik;

                        if (daneWierszeOsoba.Length > 0)
                        {
                            var daneWierszeOsobaGrupowane = daneWiersze.ToList();

                            var innePozycje = daneWierszeOsoba.ToList();
                            int lpKol = 1;
                            // Rows whose PoziomPracSkl starts with "Z" are dropped, and the others
                            // are numbered from 1 for each person. The index steps back after a
                            // removal so the next row is not skipped. Example: levels A, Z1, B
                            // become A with Lp 1 and B with Lp 2.
                            for (int i = 0; i < innePozycje.Count; i++)
                            {
                                WierszWydrukuDane wier = innePozycje[i];
                                if (wier.PoziomPracSkl.StartsWith("Z"))
                                {
                                    innePozycje.Remove(wier);
                                    i--;
                                }
                                else
                                {
                                    wier.Lp = lpKol++;
                                }
                            }
                            daneWierszeOsobaGrupowane.AddRange(innePozycje);
                            daneWiersze = daneWierszeOsobaGrupowane.ToArray();
                        }
                    }
                }

                if (czyWszystkoOK == true)
                {
                    bSPZW.DataSource = daneWiersze;

                    warunki.NrEwid = null;

                    var rptPlaSPZW = new KP.RaportyPlacowe.RptRaportyPlacoweWydruk(upr);
                    rptPlaSPZW.PokazWydruk(warunki, bSPZW, null, null, true);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        private bool CzyOperatorUprawnionyDoDanych(WarunkiWydruku warunki)
        {
            // Checks that the operator may see every contract of the person in the period. The
            // contract type follows the register: 'P' employment, 'C' other, anything else all.
            // With no contracts the result is true.
            var slCtrl = new GarmeTor.CntrlXSlowOperator(upr);
            var cnrlZatr = IoC.DajObiekt<KP.Kadry.KPZATR.Logika.ICntrlZatrudnienie>();

            TypUmowyEnum? typUmowy = null;
            if (warunki.RejestrLp == 'P')
            {
                typUmowy = TypUmowyEnum.Umowa;
            }
            else if (warunki.RejestrLp == 'C')
            {
                typUmowy = TypUmowyEnum.Inna;
            }
            var daneUmowy = cnrlZatr.DajWykazUmowKrotkieDane(warunki.NrEwid.Value, new PrzedzialCzasu(warunki.OkresZestawieniaOd, warunki.OkresZestawieniaDo), null, typUmowy);

            DataSet dataZmian = new DataSet();
            foreach (var umowa in daneUmowy)
            {
                dataZmian.Clear();
                KPKHP.ZapisyHistoriaUmowyUAP(umowa.NrEwid, umowa.TypUmowy, umowa.NrUmowy, dataZmian);
                // The history is sorted by change day; khpIter[0] requires at least one record per
                // contract.
                var khpIter = (from DataRow khpRow in dataZmian.Tables[0].Rows select KP.Dziedzinowa.KPKHP.DataRow2KPKHP(khpRow)).OrderBy(khpObiekt => khpObiekt.dataZmiany).ToArray();
                DateTime dataZmianyOd;
                // The relevant history starts at the period start when the first change is on or
                // after it. Otherwise it starts at the last change before it, the record in force
                // when the period begins.
                if (khpIter[0].dataZmiany >= warunki.OkresZestawieniaOd)
                    dataZmianyOd = warunki.OkresZestawieniaOd;
                else
                    dataZmianyOd = khpIter.Where(khp => khp.dataZmiany < warunki.OkresZestawieniaOd).Select(khp => khp.dataZmiany).Max();
                string poprzedniSysWynagrodzeniowy = null;
                string poprzedniSySysWyn = null;
                // The last non-blank wage system is carried forward, so a record with an empty one
                // inherits the previous. For records in the relevant range, the pay and contract
                // edit rights are checked once per change of that wage system.
                foreach (var khp in khpIter)
                {
                    if (!String.IsNullOrWhiteSpace(khp.sysWynagr) && khp.sysWynagr != poprzedniSysWynagrodzeniowy)
                        poprzedniSysWynagrodzeniowy = khp.sysWynagr;
                    if (khp.dataZmiany >= dataZmianyOd && khp.dataZmiany <= warunki.OkresZestawieniaDo && poprzedniSysWynagrodzeniowy != null)
                    {
                        if (poprzedniSySysWyn != poprzedniSysWynagrodzeniowy)
                        {
                            poprzedniSySysWyn = poprzedniSysWynagrodzeniowy;
                            if (!(slCtrl.CzyUprawniony("XSW", upr.Login, "PlaceEdycja", poprzedniSysWynagrodzeniowy) &&
                                slCtrl.CzyUprawniony("XSW", upr.Login, "UmowaEdycja", poprzedniSysWynagrodzeniowy)))
                            {
                                return false;
                            }
                        }
                    }

                    // The remaining checks run for every history record of the contract, including
                    // records outside the period. They cover choice of the person, choice and pay
                    // editing for plant and cell, and choice of the record's own wage system. The
                    // first failing check returns false.
                    if (slCtrl.CzyUprawniony("XKP", upr.Login, "Wybor", warunki.NrEwid.Value.ToString(), DateTime.Now) == false)
                    {
                        return false;
                    }
                    if (slCtrl.CzyUprawniony("XSZ", upr.Login, "Wybor", khp.zaklad, DateTime.Now) == false)
                    {
                        return false;
                    }
                    if (slCtrl.CzyUprawniony("XSZ", upr.Login, "PlaceEdycja", khp.zaklad, DateTime.Now) == false)
                    {
                        return false;
                    }
                    if (slCtrl.CzyUprawniony("XSK", upr.Login, "Wybor", khp.komorka, DateTime.Now) == false)
                    {
                        return false;
                    }
                    if (slCtrl.CzyUprawniony("XSK", upr.Login, "PlaceEdycja", khp.komorka, DateTime.Now) == false)
                    {
                        return false;
                    }
                    if (slCtrl.CzyUprawniony("XSW", upr.Login, "Wybor", khp.sysWynagr, DateTime.Now) == false)
                    {
                        return false;
                    }

                }

            }
            return true;
        }

        //=======




        #endregion ListaPlacWypłaty
        //=================================================
    }
}
