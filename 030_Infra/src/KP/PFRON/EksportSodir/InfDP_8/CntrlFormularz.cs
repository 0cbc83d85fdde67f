/*
 * Builds one INF-DP(8) submission per employee, disability code and payment month for a chosen
 * reporting month, serialises each one to XML and returns them as forms. Eksportuj first calls
 * NaliczRobWyplaty, which walks the payroll registers for the month and fills a DSRobWyplaty table
 * with one aggregated row per employee, disability code and payment month. That row holds the time
 * share, gross pay and contributions. Eksportuj then maps each row into a wniosek tree, using
 * WyliczEfektZachety and DajDateCiaglosciUmowy for the employment section. Numbers are stored in
 * the tree as Polish-culture strings by the DajJako* helpers and read back by the Odczytaj*
 * helpers where later steps need them.
 */
using Infra.Bazy;
using Infra.Bezpieczenstwo;
using Infra.KP.ListaPlac.Rejestr;
using Infra.KP.Dziedzinowa;
using Infra.KP.Kadry.KPEKP.Logika;
using Infra.KP.Kadry.KPEKP.Model;
using Infra.KP.Kadry.KPZATR.Logika;
using Infra.KP.Statystyki;
using Infra.KP.Statystyki.Dziedzinowa;
using Infra.KP.XSDSchematy.PFRON.Sodir;
using Infra.Obliczenia;
using Infra.Typy;
using Infra.GarmeTor;
using Infra.GarmeTor.FC;
using Infra.GarmeTor.Wspolne;
using Infra.GarmeTor.XKP;
using Infra.GarmeTor.XKP.Dziedzinowa;
using Infra.GarmeTor.XKP.StrukturyDanychKP;
using Infra.Xml;
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;

namespace Infra.KP.PFRON.EksportSodir.InfDP_8
{
    using Narzedzia = Infra.Bazy.Narzedzia;
    using Parametry = Infra.KP.XSDSchematy.PFRON.Sodir.Parametry;
    /// <summary>
    /// Kontroler zarządzający kodem formularza INF-DP(8) do SODiR.
    /// </summary>
    public class CntrlFormularz
    {
        /// <summary>
        /// Klucz wartości formularza, która jest kwotą przekazywaną do obiektu <see cref="FormularzOgolny"/>
        /// na potrzeby modułu EDYT (nazwa Kwota DOF na druku).
        /// </summary>
        public const string KluczWartosciKWDOF = "KWDOF";
        /// <summary>Uprawnienia użytkownika.</summary>
        private Uprawnienia upr;

        /// <summary>
        /// Konstruktor obiektu.
        /// </summary>
        public CntrlFormularz(Uprawnienia upr)
        {
            // The permissions object is passed on to every controller this class creates
            // (employment, absences, statistics).
            this.upr = upr;
        }

        /// <summary>
        /// Wyeksportuj formularz.
        /// </summary>
        /// <param name="rokMiesiac">Rok i miesiąc, za który eksportowane mają być dane.</param>
        /// <param name="kluczBrutto">Klucz skladników z brutto.</param>
        /// <param name="kluczSkladki">Klucz skladników ze składek.</param>
        /// <param name="czyZPCHR">Czy dane należy pobierać tylko dla pracowników z orzeczeniem PCHR.</param>
        /// <param name="data">data od kiedy liczyc rejestry (do rejestru wyplaty)</param>
        /// <param name="czy1raz">Parametr nieużywany.</param>
        /// <returns>Tablica obiektów interfejsu <see cref="IFormularz"/> - poszczególne obiekty odpowiadają
        /// poszczególnym wnioskom INF-DP.</returns>
        public IFormularz[] Eksportuj(RokMiesiac rokMiesiac, string kluczBrutto, string kluczSkladki, bool czyZPCHR, DateTime data, bool czy1raz)
        {
            // An empty string is rejected here as well as null, because both keys select the
            // payroll components that are summed later.
            if (string.IsNullOrEmpty(kluczBrutto)) { throw new ArgumentNullException("kluczBrutto"); }
            if (string.IsNullOrEmpty(kluczSkladki)) { throw new ArgumentNullException("kluczSkladki"); }

            //Pobranie numeru PFRON
            string nrPfron = KPParGlob.DajWartosc("SOD_NrPFRON");
            // The PFRON number is copied into every request, so the export stops before any work
            // is done if it is blank or whitespace.
            if (string.IsNullOrWhiteSpace(nrPfron))
            {
                throw new InvalidOperationException("Brak zdefiniowanego numeru PFRON w parametrach modułu kadry-płace (kod parametru: SOD_NrPFRON)");
            }
            CntrlZatrudnienie cntZatr = new CntrlZatrudnienie(upr);
            //Pobranie danych o inwalidztwie - stopnie
            KPKOPInwal[] kpkopInwalArr = Narzedzia.DataTable2Obiekt<KPKOPInwal>(KPKOPInwal.DajWszystkoWazneWOkresie(rokMiesiac.PoczatekMiesiaca, rokMiesiac.KoniecMiesiaca, new DataSet()), KPKOPInwal.DataRow2KPKOPInwal);

            //Pobranie danych o płacach w miesiącu
            DSRobWyplaty dsRob = new DSRobWyplaty();

            // Fills dsRob in place; after this call it holds only rows whose gross plus
            // contributions is non-zero, and each row's KodInwal comes from a record in
            // kpkopInwalArr.
            NaliczRobWyplaty(rokMiesiac, kluczBrutto, kluczSkladki, data, kpkopInwalArr, dsRob);

            // Requests are collected first and serialised in a second loop, so an exception while
            // building any row aborts the export without returning partial forms.
            var wnioski = new List<wniosek>();
            var smp = new SlownikMiastGminPowWoj();
            XFirmaCechy.DajObiektAktywny(CntrlXOkresy.okresFirmy.okresO, "XFC"); //Pobranie obiektu (taka sztuczka, aby od razu załadować)

            //Dla każdego rekordu robót zbuduj wniosek
            foreach (DSRobWyplaty.RobWyplatyRow wRow in dsRob.RobWyplaty)
            {
                //Okres sprawozdawczy - MM-RRRR (wymagany format)
                string okres = DajJakoOkresSprawozdawczy(rokMiesiac);

                // The request is added to the list before it is filled, so wnioski.Count equals
                // this request's 1-based position; that value becomes nrKolejny further down.
                wniosek w = new wniosek();
                wnioski.Add(w);
                w.idWnioskuGlownego = "";
                w.pytanie = new pytanie();
                // The envelope and document header use fixed literal codes; only
                // okresSprawozdawczy and tresc vary per row.
                w.pytanie.kanal = "3";
                w.pytanie.login = "";
                w.pytanie.bilet = "";
                w.pytanie.parametry = new Parametry();
                w.pytanie.parametry.dokument = new Dokument();
                w.pytanie.parametry.dokument.czyOdrzucic = "N";
                w.pytanie.parametry.dokument.czyZmienicStan = "T";
                w.pytanie.parametry.dokument.idStanu = "0";
                w.pytanie.parametry.dokument.idTypu = "5";
                w.pytanie.parametry.dokument.okresSprawozdawczy = okres;
                w.pytanie.parametry.dokument.sposobWymiany = "E";
                w.pytanie.parametry.dokument.wersjaTypu = "8";
                w.pytanie.parametry.dokument.idPracodawcy = "";
                w.pytanie.parametry.dokument.idOddzialu = "";
                w.pytanie.parametry.dokument.idDokumentuTemp = "";
                w.pytanie.parametry.dokument.idDokumentuGlownegoTemp = "";
                w.pytanie.parametry.dokument.podpisy = new Podpisy();
                w.pytanie.parametry.dokument.podpisy.podpis = new Podpis();
                w.pytanie.parametry.dokument.podpisy.podpis.podpis = "";

                //Pobranie danych osobowych
                XKOP daneOsobowe = XKOP.DajObiekt("XKP", wRow.NrEwid);
                // The latest identity document is optional: if there is none, nrDowodu ends up as
                // an empty string.
                XKOPDokId daneOsobowe2 = XKOPDokId.DajObiektOstatni(wRow.NrEwid, "XKP", "DO");
                // First() throws if nothing matches, but every aggregated row takes its KodInwal
                // from a record of this same array for the same employee, so a match is expected.
                KPKOPInwal kpkopInwal = kpkopInwalArr.Where(i => i.nrEwid == wRow.NrEwid && i.stopNiepelnospr == wRow.KodInwal).First();

                //Tworzymy treść
                Tresc tresc = new Tresc();
                w.pytanie.parametry.dokument.tresc = tresc;
                tresc.daneInformacji = new DaneInformacji();
                // Numbering restarts at 1 on every export and follows the iteration order of
                // dsRob.
                tresc.daneInformacji.nrKolejny = wnioski.Count.ToString();
                tresc.daneInformacji.nrPfron = nrPfron;
                tresc.daneInformacji.okresSprawozdawczy = okres;
                tresc.daneInformacji.rodzajInformacji = "Z";
                // The remuneration period is the month of the payment date stored on the row,
                // which can differ from the reporting month passed in.
                tresc.daneInformacji.okresSprawozdawczyWynagrodzenie = DajJakoOkresSprawozdawczy(new RokMiesiac(wRow.RokWyplaty, wRow.McWyplaty));
                tresc.metrykaPracownika = new MetrykaPracownika();
                tresc.metrykaPracownika.daneEwidencyjne = new DaneEwidencyjnePracownika();
                tresc.metrykaPracownika.daneEwidencyjne.imie1 = daneOsobowe.imie1.Trim();
                tresc.metrykaPracownika.daneEwidencyjne.imie2 = daneOsobowe.imie2.Trim();
                tresc.metrykaPracownika.daneEwidencyjne.nazwisko = daneOsobowe.nazwisko.Trim();
                // NIP is normalised by a shared converter with the country code "PL"; the other
                // flags passed are kept as they stand.
                tresc.metrykaPracownika.daneEwidencyjne.nip = Konwersje.Strings.DajNumerNIP(daneOsobowe.nIP, null, "PL", true, true, "");
                // With no document, or no number on it, the field becomes an empty string;
                // otherwise all spaces are stripped from the number.
                tresc.metrykaPracownika.daneEwidencyjne.nrDowodu = daneOsobowe2?.nrDokum?.Replace(" ", "") ?? "";
                tresc.metrykaPracownika.daneEwidencyjne.pesel = daneOsobowe.pESEL.Trim();
                tresc.metrykaPracownika.adresPracownika = new MetrykaPracownikaAdresPracownika();
                tresc.metrykaPracownika.adresPracownika.adres = new AdresPracownika();
                // City and post-office identifiers are narrowed to short for the dictionary
                // lookup; an unknown identifier yields null and the fields below fall back.
                MiastoGminaPowiatWoj miasto = smp.DajDaneDlaMiasta((short)daneOsobowe.adStNrMiasta);
                MiastoGminaPowiatWoj poczta = smp.DajDaneDlaMiasta((short)daneOsobowe.adStNrPoczta);
                // The voivodeship is looked up only when the city was found and carries a
                // non-empty code; otherwise wojewodztwo stays null.
                XSlWoj wojewodztwo = miasto != null && !string.IsNullOrEmpty(miasto.SyWoj) ? smp.DajWojewodztwo(miasto.SyWoj) : null;
                // Unlike miejscowosc, poczta and powiat, which fall back to an empty string, gmina
                // and wojewodztwo stay null when the city is missing.
                tresc.metrykaPracownika.adresPracownika.adres.gmina = miasto?.NzGmina;
                tresc.metrykaPracownika.adresPracownika.adres.kodPocztowy = daneOsobowe.adStKod;
                tresc.metrykaPracownika.adresPracownika.adres.miejscowosc = miasto?.NzMiasta ?? "";
                tresc.metrykaPracownika.adresPracownika.adres.nrDomu = daneOsobowe.adStNrDomu;
                tresc.metrykaPracownika.adresPracownika.adres.nrLokalu = daneOsobowe.adStNrMiesz;
                tresc.metrykaPracownika.adresPracownika.adres.poczta = poczta?.NzMiasta ?? "";
                tresc.metrykaPracownika.adresPracownika.adres.powiat = miasto?.NzPowiat ?? "";
                tresc.metrykaPracownika.adresPracownika.adres.ulica = daneOsobowe.adStUlica;
                tresc.metrykaPracownika.adresPracownika.adres.wojewodztwo = wojewodztwo?.kodGus;
                tresc.metrykaPracownika.infNiepelnospr = new InfNiepelnospr();
                string stopInw = wRow.KodInwal;
                // A null psychiatric flag counts as false, so such a row lands in the
                // non-psychiatric fields.
                bool czyPsych = !wRow.IsCzyPsychiczneNull() && wRow.CzyPsychiczne;
                // The twelve fields form a grid of protected (czyZPCHR) versus open-market, first
                // character of the disability code '1', '2' or '3', and psychiatric or not. At
                // most one of them gets WskGrupy and the rest are "0,000"; for example code "2..."
                // with czyZPCHR false and not psychiatric fills only normUmiarkowany. A code
                // starting with any other character leaves all twelve at zero.
                tresc.metrykaPracownika.infNiepelnospr.chronLekki    = DajJakoWymiarCzasuPracy(czyZPCHR && stopInw.StartsWith("1") && ! czyPsych ? wRow.WskGrupy : 0m);
                tresc.metrykaPracownika.infNiepelnospr.chronUmiarkowany = DajJakoWymiarCzasuPracy(czyZPCHR && stopInw.StartsWith("2") && ! czyPsych ? wRow.WskGrupy : 0m);
                tresc.metrykaPracownika.infNiepelnospr.chronZnaczny     = DajJakoWymiarCzasuPracy(czyZPCHR && stopInw.StartsWith("3") && ! czyPsych ? wRow.WskGrupy : 0m);
                tresc.metrykaPracownika.infNiepelnospr.chronSLekki    = DajJakoWymiarCzasuPracy(czyZPCHR && stopInw.StartsWith("1") &&   czyPsych ? wRow.WskGrupy : 0m);
                tresc.metrykaPracownika.infNiepelnospr.chronSUmiarkowany = DajJakoWymiarCzasuPracy(czyZPCHR && stopInw.StartsWith("2") &&   czyPsych ? wRow.WskGrupy : 0m);
                tresc.metrykaPracownika.infNiepelnospr.chronSZnaczny     = DajJakoWymiarCzasuPracy(czyZPCHR && stopInw.StartsWith("3") &&   czyPsych ? wRow.WskGrupy : 0m);
                tresc.metrykaPracownika.infNiepelnospr.normLekki    = DajJakoWymiarCzasuPracy(!czyZPCHR && stopInw.StartsWith("1") && ! czyPsych ? wRow.WskGrupy : 0m);
                tresc.metrykaPracownika.infNiepelnospr.normUmiarkowany = DajJakoWymiarCzasuPracy(!czyZPCHR && stopInw.StartsWith("2") && ! czyPsych ? wRow.WskGrupy : 0m);
                tresc.metrykaPracownika.infNiepelnospr.normZnaczny     = DajJakoWymiarCzasuPracy(!czyZPCHR && stopInw.StartsWith("3") && ! czyPsych ? wRow.WskGrupy : 0m);
                tresc.metrykaPracownika.infNiepelnospr.normSLekki    = DajJakoWymiarCzasuPracy(!czyZPCHR && stopInw.StartsWith("1") &&   czyPsych ? wRow.WskGrupy : 0m);
                tresc.metrykaPracownika.infNiepelnospr.normSUmiarkowany = DajJakoWymiarCzasuPracy(!czyZPCHR && stopInw.StartsWith("2") &&   czyPsych ? wRow.WskGrupy : 0m);
                tresc.metrykaPracownika.infNiepelnospr.normSZnaczny     = DajJakoWymiarCzasuPracy(!czyZPCHR && stopInw.StartsWith("3") &&   czyPsych ? wRow.WskGrupy : 0m);
                // All twelve pensioner variants are always reported as zero, consistent with
                // NaliczRobWyplaty skipping employees already on an old-age pension.
                tresc.metrykaPracownika.infNiepelnospr.chronLekkiEmeryt = DajJakoWymiarCzasuPracy(0m);
                tresc.metrykaPracownika.infNiepelnospr.chronSLekkiEmeryt = DajJakoWymiarCzasuPracy(0m);
                tresc.metrykaPracownika.infNiepelnospr.chronSUmiarkowanyEmeryt = DajJakoWymiarCzasuPracy(0m);
                tresc.metrykaPracownika.infNiepelnospr.chronUmiarkowanyEmeryt = DajJakoWymiarCzasuPracy(0m);
                tresc.metrykaPracownika.infNiepelnospr.chronSZnacznyEmeryt = DajJakoWymiarCzasuPracy(0m);
                tresc.metrykaPracownika.infNiepelnospr.chronZnacznyEmeryt = DajJakoWymiarCzasuPracy(0m);
                tresc.metrykaPracownika.infNiepelnospr.normSLekkiEmeryt = DajJakoWymiarCzasuPracy(0m);
                tresc.metrykaPracownika.infNiepelnospr.normLekkiEmeryt = DajJakoWymiarCzasuPracy(0m);
                tresc.metrykaPracownika.infNiepelnospr.normSZnacznyEmeryt = DajJakoWymiarCzasuPracy(0m);
                tresc.metrykaPracownika.infNiepelnospr.normZnacznyEmeryt = DajJakoWymiarCzasuPracy(0m);
                tresc.metrykaPracownika.infNiepelnospr.normSUmiarkowanyEmeryt = DajJakoWymiarCzasuPracy(0m);
                tresc.metrykaPracownika.infNiepelnospr.normUmiarkowanyEmeryt = DajJakoWymiarCzasuPracy(0m);
                tresc.metrykaPracownika.pomocPubliczna = new PomocPubliczna();
                // Public aid amount is always reported as "0,00".
                tresc.metrykaPracownika.pomocPubliczna.kwota = DajJakoKwoty(0m);
                tresc.metrykaPracownika.zatrudnienie = new Zatrudnienie();

                //wystawiamy wartość datę ciągłości z wszystkich umów w ciągu
                DateTime dataZatr = DajDateCiaglosciUmowy(new UmowaIdentyfikator(wRow.NrEwid, wRow.TypUmowy[0], wRow.NrUmowy));
                // The employment start is the first day of the first contract in the continuity
                // chain, not of the contract on this payroll row.
                tresc.metrykaPracownika.zatrudnienie.okresZatrOdDnia = dataZatr;
                tresc.metrykaPracownika.zatrudnienie.stanowiPomocPubliczna = "T";
                tresc.metrykaPracownika.zatrudnienie.pracWykDzG = "T";
                // Computed per row, so the statistics lookups inside WyliczEfektZachety repeat for
                // every row of the same employee.
                tresc.metrykaPracownika.zatrudnienie.efektZachety = WyliczEfektZachety(new UmowaIdentyfikator(wRow.NrEwid, wRow.TypUmowy[0], wRow.NrUmowy), dataZatr);
                tresc.metrykaPracownika.zatrudnienie.wynMinimalne = "";                
                decimal kwUstalona;
                // The comparison is strict: months after the threshold month use the first amount
                // table, while the threshold month itself and earlier ones use the second. The two
                // tables agree for normLekki (450) and normSLekki (1050) and differ for the other
                // four categories.
                if (rokMiesiac > new RokMiesiac(2020, 03)) //nowe kwoty od 01.04.2020
                {
                    // Only the open-market (norm*) fields are checked, so in protected mode, or
                    // when WskGrupy is zero, every test fails and kwUstalona is 0. At most one
                    // field can be positive, so the order of the checks only matters for which
                    // branch runs, not for the result.
                    if (OdczytajWymiarCzasuPracy(tresc.metrykaPracownika.infNiepelnospr.normLekki) > 0)
                    {
                        kwUstalona = 450m;
                    }
                    else if (OdczytajWymiarCzasuPracy(tresc.metrykaPracownika.infNiepelnospr.normSLekki) > 0)
                    {
                        kwUstalona = 1050m;
                    }
                    else if (OdczytajWymiarCzasuPracy(tresc.metrykaPracownika.infNiepelnospr.normUmiarkowany) > 0)
                    {
                        kwUstalona = 1200m;
                    }
                    else if (OdczytajWymiarCzasuPracy(tresc.metrykaPracownika.infNiepelnospr.normSUmiarkowany) > 0)
                    {
                        kwUstalona = 2400m;
                    }
                    else if (OdczytajWymiarCzasuPracy(tresc.metrykaPracownika.infNiepelnospr.normZnaczny) > 0)
                    {
                        kwUstalona = 1950m;
                    }
                    else if (OdczytajWymiarCzasuPracy(tresc.metrykaPracownika.infNiepelnospr.normSZnaczny) > 0)
                    {
                        kwUstalona = 3150m;
                    }
                    else
                    {
                        // Reached for protected-mode rows, for codes not starting with '1'–'3',
                        // and for a zero time share; kwDofWyplata then also becomes "0,00".
                        kwUstalona = 0m;
                    }
                }
                else
                {
                    if (OdczytajWymiarCzasuPracy(tresc.metrykaPracownika.infNiepelnospr.normLekki) > 0)
                    {
                        kwUstalona = 450m;
                    }
                    else if (OdczytajWymiarCzasuPracy(tresc.metrykaPracownika.infNiepelnospr.normSLekki) > 0)
                    {
                        kwUstalona = 1050m;
                    }
                    else if (OdczytajWymiarCzasuPracy(tresc.metrykaPracownika.infNiepelnospr.normUmiarkowany) > 0)
                    {
                        kwUstalona = 1125m;
                    }
                    else if (OdczytajWymiarCzasuPracy(tresc.metrykaPracownika.infNiepelnospr.normSUmiarkowany) > 0)
                    {
                        kwUstalona = 1725m;
                    }
                    else if (OdczytajWymiarCzasuPracy(tresc.metrykaPracownika.infNiepelnospr.normZnaczny) > 0)
                    {
                        kwUstalona = 1800m;
                    }
                    else if (OdczytajWymiarCzasuPracy(tresc.metrykaPracownika.infNiepelnospr.normSZnaczny) > 0)
                    {
                        kwUstalona = 2400m;
                    }
                    else
                    {
                        kwUstalona = 0m;
                    }
                }
                // The amount goes through the string form and is recomputed from kwUstalona below,
                // so the string here is only for the XML.
                tresc.metrykaPracownika.zatrudnienie.kwUstalona = DajJakoKwoty(kwUstalona);
                // Labour cost is gross plus employer contributions, both already summed per key in
                // NaliczRobWyplaty.
                decimal kosztyPlacy = wRow.Brutto + wRow.SkladkiZUS;
                tresc.metrykaPracownika.zatrudnienie.kosztyPlacy = DajJakoKwoty(kosztyPlacy);
                tresc.metrykaPracownika.zatrudnienie.pomniejszenia = DajJakoKwoty(0m);
                // The cost cap is 75% of labour cost, rounded half away from zero to grosze; e.g.
                // 4000.00 gives 3000.00.
                decimal limitKosztow = Math.Round(kosztyPlacy * 0.75m, 2, MidpointRounding.AwayFromZero);
                tresc.metrykaPracownika.zatrudnienie.limitKosztowPlacy = DajJakoKwoty(limitKosztow);
                // The subsidy is the fixed amount scaled by the time share and capped by the cost
                // limit. For example 1200 × 0.500 = 600.00 against a limit of 3000.00 gives
                // 600.00, while labour cost 700.00 (limit 525.00) would cap it at 525.00.
                decimal zaraz = Math.Min(Math.Round(kwUstalona * wRow.WskGrupy, 2, MidpointRounding.AwayFromZero), limitKosztow);
                tresc.metrykaPracownika.zatrudnienie.kwDofWyplata = DajJakoKwoty(zaraz);
            }

            // One serializer is shared by all requests; a validator bound to the embedded
            // infdp8.xsd resource is built per form.
            XmlCreator<wniosek> xmlc = new XmlCreator<wniosek>(false);
            IFormularz[] formularze = new IFormularz[wnioski.Count];
            for(int i = 0;i < wnioski.Count; ++i)
            {
                wniosek w = wnioski[i];
                // File names have the form infdp8_MM-YYYY_<PESEL>; if the PESEL path is null the
                // list index is used instead, so names stay distinct even then.
                string nazwaPliku = $"infdp8_{rokMiesiac.Miesiac.ToString("00")}-{rokMiesiac.Rok}_{(w?.pytanie?.parametry?.dokument?.tresc?.metrykaPracownika?.daneEwidencyjne?.pesel??i.ToString())}";
                string kwot = w?.pytanie?.parametry?.dokument?.tresc?.metrykaPracownika?.zatrudnienie?.kwDofWyplata;
                // The subsidy is parsed back from its Polish-culture string and handed to the form
                // under KluczWartosciKWDOF; a missing value counts as zero.
                decimal sumaDof = string.IsNullOrEmpty(kwot) ? 0m : OdczytajKwoty(kwot);
                Dictionary<string, decimal> wartosci = new Dictionary<string, decimal>() { { KluczWartosciKWDOF, sumaDof } };
                XmlValidator xmlv = new XmlValidator(new ResourcesXmlResolver(typeof(XSD)), "infdp8.xsd");
                formularze[i] = new FormularzOgolny(xmlc.Create(w), nazwaPliku, xmlv, wartosci);
            }
            return formularze;
        }

        /// <summary>
        /// Aggregates payroll data for employees with a disability record valid in the month into
        /// dsRob, one row per disability code, payment month, payment year and employee. It only
        /// adds rows, accumulates amounts and finally drops rows whose total is zero.
        /// </summary>
        private void NaliczRobWyplaty(RokMiesiac rokMiesiac, string kluczBrutto, string kluczSkladki, DateTime data, KPKOPInwal[] kpkopInwal, DSRobWyplaty dsRob)
        {
            CntrlAbsencje cntAbs = new CntrlAbsencje(upr);
            //Pobranie rejestrów wypłat dla okresu
            DSKPLpRejestr dsRej = new DSKPLpRejestr();
            // Registers are fetched for the company's period with register kind 'P' and the
            // reporting month; person rows are loaded into the same DataSet later.
            KPWyplatyRejestr.DajWszystkoOkresRejestrRokMcMod(CntrlXOkresy.okresFirmy.okresO, 'P', rokMiesiac, dsRej);
            //wyciągnięcie danych o osobach

            foreach (DSKPLpRejestr.KPWyplatyRejestrRow r in dsRej.KPWyplatyRejestr)
            {
                // Only registers paid strictly before the given date are counted; later payments
                // of the same month are ignored.
                if (r.DataWyplaty < data)
                {
                    //Pobieranie wierszy o osobach
                    KPWyplatyOsoby.DajWszystkoDlaRejestru(r.OkresO, r.RejestrLP[0], rokMiesiac, r.NrListy, false, dsRej);
                        
                        // Persons are matched to disability records by employee number; an
                        // employee with several records in the month produces several pairs.
                        // Employees with pension kind 'E' are skipped when the pension date is
                        // unset (before 1900) or falls on or before the first day of the month.
                        // For the rest the counting window is the month clipped to the record's
                        // grant date and, when present, its expiry date. A null grant date would
                        // throw.
                        foreach (var osInwal in dsRej.KPWyplatyOsoby.Join(
                                    kpkopInwal, o => o.NrEwid, i => i.nrEwid, (o, i) => new {Osoba = o, KPKOPInwal = i} ).Distinct())                      
                    {
                        //Pobranie daty emerytury pracownika
                        KPKOP dPrac = KPKOP.DajObiekt("XKP", osInwal.Osoba.NrEwid);
                        //Tylko pracownicy, którzy nie mają emerytury
                        if (! (dPrac.emRen == 'E' && (dPrac.dataEmRen < new DateTime(1900, 1, 1) || dPrac.dataEmRen.Date <= rokMiesiac.PoczatekMiesiaca)))
                        {
                            //Pobieramy stop. inwalidztwa
                            string stopInw = osInwal.KPKOPInwal.stopNiepelnospr;
                            //Pobieramy od kiedy liczymy etat (w bieżącym miesiącu lub od daty ważności stopnia inwalidztwa).
                            DateTime dataOd = Math2.Max(rokMiesiac.PoczatekMiesiaca, osInwal.KPKOPInwal.dataPrzyznania.Value);
                            //Pobieramy do kiedy liczymy etat (w bieżącym miesiącu lub do daty ważności stopnia inwalidztwa)
                            DateTime dataDo = Math2.Min(rokMiesiac.KoniecMiesiaca, osInwal.KPKOPInwal.dataWaznosci.GetValueOrDefault(DateTime.MaxValue));
                            //Pobieramy wymiar etatu na początek i koniec okresu
                            DSAbsencje.KPKHPRow kopKuzOd = cntAbs.KPJakiKalPrac(osInwal.Osoba.NrEwid, osInwal.Osoba.TypUmowy, osInwal.Osoba.NrUmowyWyplaty, dataOd);
                            // Work calendars are read at both ends of the window; no calendar at a
                            // date is treated as a zero FTE.
                            DSAbsencje.KPKHPRow kopKuzDo = cntAbs.KPJakiKalPrac(osInwal.Osoba.NrEwid, osInwal.Osoba.TypUmowy, osInwal.Osoba.NrUmowyWyplaty, dataDo);
                            WymiarEtatu etOd = kopKuzOd != null ? new WymiarEtatu(kopKuzOd.Etat) : WymiarEtatu.Zero;
                            WymiarEtatu etDo = kopKuzDo != null ? new WymiarEtatu(kopKuzDo.Etat) : WymiarEtatu.Zero;

                            //sprawdzamy czy już nie ma sumy dla danego inwalida
                            DSRobWyplaty.RobWyplatyRow roww = dsRob.RobWyplaty.FindByKodInwalMcWyplatyRokWyplatyNrEwid(stopInw, r.DataWyplaty.Month, r.DataWyplaty.Year, osInwal.Osoba.NrEwid);
                            // A row for the same key may already exist from an earlier register in
                            // the month; then only its amounts grow, and the time share computed
                            // when it was created is kept.
                            if (roww == null)
                            {
                                decimal wMc;
                                //Jeżeli w miesiącu był tylko jeden rodzaj etatu
                                if (etOd.DecimalEtat == etDo.DecimalEtat)
                                {
                                    // Single FTE over the window, as a share of the month's day
                                    // count, to three decimals. For example FTE 1.0 from the 1st
                                    // to the 30th of a 30-day month gives 1.000, and FTE 0.5 from
                                    // the 11th to the 30th gives 0.5 × 20 / 30 = 0.333.
                                    wMc = Math.Round(etOd.DecimalEtat * (decimal)((dataDo - dataOd).Days + 1) / (decimal)rokMiesiac.KoniecMiesiaca.Day, 3, MidpointRounding.AwayFromZero);
                                }
                                else //Zmieniło się w miesiącu
                                {
                                    // Takes the last calendar change before the window end and
                                    // splits the window there. This requires such a change to
                                    // exist, otherwise odczKHP would be null.
                                    KPKHP odczKHP = KPKHP.DajObiektOstatniPrzedDataTylkoUA(osInwal.Osoba.NrEwid, osInwal.Osoba.TypUmowy[0], osInwal.Osoba.NrUmowyWyplaty, dataDo);
                                    // Days before the change date use the starting FTE, and days
                                    // from the change date through the window end use the ending
                                    // FTE. Example: FTE 1.0 changing to 0.5 on the 16th of a
                                    // 30-day month gives 1.0 × 15/30 + 0.5 × 15/30 = 0.500 + 0.250
                                    // = 0.750; each half is rounded separately.
                                    wMc = Math.Round(etOd.DecimalEtat * (decimal)(odczKHP.dataZmiany - dataOd).Days / (decimal)rokMiesiac.KoniecMiesiaca.Day, 3, MidpointRounding.AwayFromZero) +
                                          Math.Round(etDo.DecimalEtat * (decimal)((dataDo - odczKHP.dataZmiany).Days + 1) / (decimal)rokMiesiac.KoniecMiesiaca.Day, 3, MidpointRounding.AwayFromZero);
                                }

                                // Amounts start at zero and are filled by the additions below,
                                // including for this first register.
                                roww = dsRob.RobWyplaty.NewRobWyplatyRow();
                                roww.NrEwid = osInwal.Osoba.NrEwid;
                                roww.RokWyplaty = r.DataWyplaty.Year;
                                roww.McWyplaty = r.DataWyplaty.Month;
                                roww.KodInwal = stopInw;
                                roww.WskGrupy = wMc;
                                roww.Brutto = 0;
                                roww.SkladkiZUS = 0;
                                roww.TypUmowy = osInwal.Osoba.TypUmowy;
                                roww.NrUmowy = osInwal.Osoba.NrUmowyWyplaty;
                                roww.PodstDodat = osInwal.Osoba.PodsDodat;
                                // A missing psychiatric flag on the disability record is stored as
                                // false.
                                roww.CzyPsychiczne = osInwal.KPKOPInwal.czyPsychiczne.GetValueOrDefault(false);
                                dsRob.RobWyplaty.AddRobWyplatyRow(roww);
                            }

                            //Dodanie kwot brutto i skł. dla osoby
                            roww.Brutto += KPWyplatySkladniki.SumujSkladnikNalDoKluczaListy_SK_LP(
                                osInwal.Osoba.NrEwid, 'P', new RokMiesiac((int)r.RokObrach, (int)r.McObrach), r.NrListy, kluczBrutto, 'B', "");
                            // Gross and contributions are summed for this employee and list by the
                            // two component keys, using the register's settlement year and month
                            // rather than the reporting month.
                            roww.SkladkiZUS += KPWyplatySkladniki.SumujSkladnikNalDoKluczaListy_SK_LP(
                                osInwal.Osoba.NrEwid, 'P', new RokMiesiac((int)r.RokObrach, (int)r.McObrach), r.NrListy, kluczSkladki, 'B', "");
                        }
                    }
                }
            }

            //Usuwamy wiersze z kwotami = 0
            for (int i = dsRob.RobWyplaty.Count - 1; i >= 0; --i)
            {
                // Iterates from the end so that removing a row does not shift rows not yet
                // visited.
                DSRobWyplaty.RobWyplatyRow r = dsRob.RobWyplaty[i];
                // A row whose gross and contributions cancel out to zero is removed too, not only
                // one with no payments.
                if (r.Brutto + r.SkladkiZUS == 0)
                {
                    dsRob.RobWyplaty.RemoveRobWyplatyRow(r);
                }
            }
        }


        /// <summary>
        /// Wylicz efekt zachęty.
        /// </summary>
        /// <param name="umowa">Identyfikator umowy.</param>
        /// <param name="dataZatr">Data zatrudnienia.</param>
        /// <returns></returns>
        public string WyliczEfektZachety(UmowaIdentyfikator umowa, DateTime dataZatr)
        {
            //Efekt(zachęty) dodatkowego zatrudnienia - Efekt zachęty jest dodatni jeżeli całkowite dodatkowe zatrudnienie obsługiwanej
            //jednostki wynikające z zatrudnienia w obsługiwanej jednostce danej osoby niepełnosprawnej przekracza średnie miesięczne
            //dodatkowe zatrudnienie w ciągu 12 miesięcy poprzedzających zatrudnienie danej osoby
            //niepełnosprawnej (za dodatkowe zatrudnienie poprzez zatrudnienie osoby niepełnosprawnej uważa się zatrudnienie wynikające z niższego wymiaru etatu pracy osoby niepełnosprawnej)
            //np. pracodawca zatrudnia średnio co miesiąc 80 osób, w ciągu
            //najbliższych 12 miesięcy nie przyjmie nikogo do pracy, we wskazanym 13 miesiącu zatrudni osobę niepełnosprawną na
            //½ etatu, a zatem w punkcie 7.1 wykaże „N”, ponieważ jego dodatkowe zatrudnienie poprzez zatrudnienie osoby
            //niepełnosprawnej będzie niższe niż dodatkowe zatrudnienie w ciągu 12 miesięcy poprzedzających.
            if (dataZatr < new DateTime(2009, 01, 01))
            {
                return "T"; //Przed 1 stycznia 2009 to nie wyliczamy efektu zachęty, ponieważ nie mamy danych dla ostatnich 12 miesięcy
            }

            // The "T"/"N" result depends on whether the contract starts its continuity chain; a
            // later contract in the chain returns "T" without any statistics lookups.
            CntrlZatrudnienie cntZat = new CntrlZatrudnienie(upr);
            if (cntZat.DajPierwszaUmoweWCiaglosci(umowa).Equals(umowa)) //Czy pierwsza umowa w ciągu
            {
                // Checks that a disability record for this employee was valid during the hiring
                // month; without one the result is "N".
                DataSet dsKomplDlaPr = new DataSet();
                RokMiesiac rokMiesiac = new RokMiesiac(dataZatr);
                //Jak będziemy mieli osobne kpkopinwal dla kolejnych prac, to ta logika nie będzie działać poprawnie
                KPKOPInwal.DajWszystkoWazneWOkresieDlaPrac(umowa.NrEwid, rokMiesiac.PoczatekMiesiaca, rokMiesiac.KoniecMiesiaca, dsKomplDlaPr);
                // The fetch fills the first table of the fresh DataSet, so an empty table means no
                // record in that month.
                if (dsKomplDlaPr.Tables[0].Rows.Count > 0) //Czy stopień niepełnosprawności obowiązywał w miesiącu zatrudnienia
                {
                    //Średnia liczba zatrudnionych w 12 miesiącach poprzedzających zatrudnienie
                    RokMiesiac r1Mca = rokMiesiac.DodajMiesiace(-12);
                    // The comparison window is the twelve months before the hiring month, ending
                    // with the month just before it.
                    RokMiesiac r2Mca = rokMiesiac.DodajMiesiace(-1);

                    //Przeliczenie brakujących lub nieaktualnych naliczeń miesięcznych
                    CntrlKPStatystyki cntSt = new CntrlKPStatystyki(upr);
                    // Inclusive loop over exactly twelve months; each month whose statistics are
                    // missing or out of date is recomputed before anything is read.
                    for (RokMiesiac m = r1Mca; m <= r2Mca; m = m.DodajMiesiace(1))
                    {
                        if (! cntSt.CzyIstniejeNaliczenieMiesieczne("XKP", m) || !cntSt.CzyNaliczenieMiesieczneJestAktualne("XKP", m))
                        {
                            cntSt.PrzeliczNaliczenieMiesieczne("XKP", m);
                        }
                    }

                    // The month range is converted into the statistics sequence numbers that the
                    // headcount query takes.
                    int lpOd = CntrlKPStatystyki.DajLPNaliczeniaMiesieczne(r1Mca);
                    int lpDo = CntrlKPStatystyki.DajLPNaliczeniaMiesieczne(r2Mca);

                    // The monthly headcounts in the window are summed and divided by the fixed 12
                    // to get the average.
                    decimal osiem = KPStZatrS.DajLiczbeOsobDlaPrzedzialuLpNaliczenia("XKP", lpOd, lpDo, '1', 'P', false).Sum(o => o.Item2) / 12;

                    //Liczba zatrudnionych na dzień zatrudnienia
                    if (! cntSt.CzyIstniejeNaliczenie("XKP", dataZatr) || ! cntSt.CzyNaliczenieJestAktualne("XKP", dataZatr))
                    {
                        // The daily statistic for the hiring date is recomputed in the same way
                        // when it is missing or stale.
                        cntSt.PrzeliczNaliczenieDzienne("XKP", dataZatr);
                    }

                    int dziewiec = KPStZatrD.DajLiczbeOsob(dataZatr, "P", false);

                    // Strict comparison: an average of 80 against 81 on the hiring day gives "T",
                    // while 80 against 80 gives "N".
                    if (osiem < dziewiec)
                    {
                        return "T";
                    }
                    else
                    {
                        return "N";
                    }
                }
                else
                {
                    return "N"; 
                }
            }
            else
            { //Kolejna umowa w ciągu - przyjmujemy, że zatrudnienie zwiększyło stan zatrudnienia
                return "T" ;
            }
        }

        /// <summary>
        /// Sprawdź date ciągłości.
        /// </summary>
        /// <param name="umowaId">Identyfikator umowy.</param>
        /// <returns>Data ciągłości zatrudnienia.</returns>
        public DateTime DajDateCiaglosciUmowy(UmowaIdentyfikator umowaId)
        {
            // Finds the first contract of the continuity chain and returns its start date; for a
            // contract that starts its own chain this is that contract's own start.
            return KPKUPiC.DajKrotkieDaneUmowy(KPKUPiC.DajPierwszaUmoweWCiaglosci(umowaId)).DataUmowyOd;
        }

        /// <summary>
        /// Pobierz jako string miesiac i rok.
        /// </summary>
        /// <param name="rokMiesiac">Rok i miesiąc.</param>
        /// <returns>String "MM-RRRR".</returns>
        private string DajJakoOkresSprawozdawczy(RokMiesiac rokMiesiac)
        {
            // The year is padded to four digits and the month to two, so month 8 becomes "08".
            return rokMiesiac.Miesiac.ToString("00") + "-" + rokMiesiac.Rok.ToString("0000"); //Format wymagany "08-2020"
        }

        /// <summary>
        /// Pobierz jako string udział wymiaru czasu pracy.
        /// </summary>
        /// <param name="dec">Udział.</param>
        /// <returns>String udziału "A,BBB"</returns>
        private string DajJakoWymiarCzasuPracy(decimal dec)
        {
            // Always three decimals with a comma separator, e.g. 0.75 becomes "0,750" and 1
            // becomes "1,000".
            return dec.ToString("0.000", CultureInfo.GetCultureInfo("pl-pl"));
        }

        /// <summary>
        /// Pobierz jako string kwoty.
        /// </summary>
        /// <param name="dec">Kwota.</param>
        /// <returns>String kwoty "A,BB"</returns>
        private string DajJakoKwoty(decimal dec)
        {
            // Two decimals, comma separator and no thousands grouping, e.g. 1234.5 becomes
            // "1234,50".
            return dec.ToString("0.00", CultureInfo.GetCultureInfo("pl-pl"));
        }

        /// <summary>
        /// Odczytaj udział wymiaru czasu pracy.
        /// </summary>
        /// <param name="str">Ciąg.</param>
        /// <returns>Udział.</returns>
        private decimal OdczytajWymiarCzasuPracy(string str)
        {
            // Uses the same culture as DajJakoWymiarCzasuPracy, so "0,750" reads back as 0.750; a
            // string in invariant format would be misread or throw.
            return decimal.Parse(str, CultureInfo.GetCultureInfo("pl-pl"));
        }

        /// <summary>
        /// Odczytaj kwotę.
        /// </summary>
        /// <param name="str">Ciąg.</param>
        /// <returns>Kwota.</returns>
        private decimal OdczytajKwoty(string str)
        {
            // Reverses DajJakoKwoty; Eksportuj calls it only on non-empty strings that
            // DajJakoKwoty produced.
            return decimal.Parse(str, CultureInfo.GetCultureInfo("pl-pl"));
        }
    }
}
