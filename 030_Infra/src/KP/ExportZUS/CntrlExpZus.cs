/*
 * Builds ZUS export forms from the shared dataset ds and hands each finished set of items to a
 * form class's TworzFormularz. The ZWUA and ZCNA methods walk the selected rows of RetListaOsob
 * and look up person, document and family data by NrEwid. Each submission is then recorded through
 * KPZUSDOK_Zglosz. The RPA method first relies on PrzygotujDaneRCA_WypelnijRobRCZA to fill RobRCZA
 * and the RCA item lists. It then loads payroll components into KPWyplatyRejestr, sums amounts
 * into RobRPA per person, code and year, and turns those rows into one form. The nrKolejny counter
 * is shared across the methods and is pre-incremented each time a ZWUA or ZCNA form is created.
 */
namespace Infra.KP.ExportZUS
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Linq;

    using Infra.Bazy;
    using Infra.KP.Dziedzinowa;
    using Infra.KP.FormularzeZUS_2_1;
    using Infra.KP.FormularzeZUS_2_2;
    using Infra.KP.FormularzeZUS_2_10;
    using Infra.Typy;
    using Infra.GarmeTor;
    using Infra.GarmeTor.XKP;
    using Infra.GarmeTor.XKP.Dziedzinowa;
    using Infra.GarmeTor.XKPSlowniki;


    internal partial class CntrlExpZus
    {
        /// <summary>
        /// Writes one ZWUA form per selected row. parCelDokumentu equal to "2" flips the two
        /// boolean flags passed to TworzFormularz, and typUmowy is passed through unchanged.
        /// </summary>
        private void KPEkspZUS_Form_ZWUA(DateTime parDataDok, string parCelDokumentu, char typUmowy)
        {
            try
            {
                FormularzeZUS_2_10.ZUS_ZWUA_Item row = null;
                XKOP xKP = null;
                XKOPDokId xDok = null;
                // Both branches below assign the same value as this initializer, so every row is
                // built with "100".
                string kodIdentyfikujJednostki = "100";
                DateTime dataDo = DateTime.Now;
                DateTime? dataRozwUmowy = null;
                // These four values are never reassigned, so every item gets empty strings for
                // these fields.
                string wyksztalcenie = "";

                string nrDomu = "";
                string kodPocztowy = "";
                string miejscowoscPoczty = "";

                // separujemy wiersze roznych Nrewid
                foreach (DSExportZus.RetListaOsobRow listOsoby in ds.RetListaOsob)
                {
                    // Only rows the user marked through Zaznaczenie are exported; unmarked rows
                    // produce no form and no KPZUSDOK_Zglosz entry.
                    if (!listOsoby.Zaznaczenie) continue;

                    // Person and identity document are looked up per row by NrEwid; their fields
                    // feed the item constructor below.
                    xKP = XKOP.DajObiekt("XKP", listOsoby.NrEwid);
                    xDok = DajDokument(listOsoby.NrEwid, "XKP");

                    if ((listOsoby.TypUmowy == "1") && (listOsoby.StatusUb == "P"))
                    {
                        kodIdentyfikujJednostki = "100";
                    }
                    else if ((listOsoby.TypUmowy == "1") && (listOsoby.StatusUb == "U"))
                    {
                        kodIdentyfikujJednostki = "100";
                    }


                    // dataDo and dataRozwUmowy are declared outside the loop and set again for
                    // each row. A row where both OkresDo and DataZakoncz are null gets DateTime.Now.
                    if ((!listOsoby.IsOkresDoNull()) || (!listOsoby.IsDataZakonczNull()))
                    {
                        // When both dates exist, OkresDo wins over DataZakoncz.
                        dataDo = listOsoby.IsOkresDoNull() ? listOsoby.DataZakoncz : listOsoby.OkresDo;
                    }
                    else
                    {
                        dataDo = DateTime.Now;
                    }

                    // The form receives the day after the period end. For example, a period ending
                    // on the 31st of a month becomes the 1st of the next month.
                    dataDo = dataDo.AddDays(1);

                    // Reset on every row so a previous person's termination date never carries
                    // over to a row without DataZakoncz.
                    if (!listOsoby.IsDataZakonczNull())
                    {
                        dataRozwUmowy = listOsoby.DataZakoncz;
                    }
                    else
                    {
                        dataRozwUmowy = null;
                    }

                    // A fresh form object per row means each selected person becomes a separate
                    // ZWUA document.
                    FormularzeZUS_2_10.ZUS_ZWUA zusZwua = new FormularzeZUS_2_10.ZUS_ZWUA();

                    row = new FormularzeZUS_2_10.ZUS_ZWUA_Item(
                        xKP.pESEL,
                        xKP.nIP,
                        xDok.typDokum,
                        xDok.nrDokum,
                        xKP.nazwisko.ToUpper(),
                        xKP.imie1.ToUpper(),
                        xKP.dataUrodz,
                        listOsoby.KodUbZUS,
                        dataDo,
                        kodIdentyfikujJednostki,
                        dataRozwUmowy,
                        wyksztalcenie,
                        nrDomu,
                        kodPocztowy,
                        miejscowoscPoczty);

                    // nrKolejny is incremented before use, so the first form of a run gets the
                    // counter's previous value plus one. The number keeps rising across ZWUA and
                    // ZCNA forms.
                    zusZwua.TworzFormularz(row, listOsoby.NrEwid.ToString(), parCelDokumentu != "2", parCelDokumentu == "2", ++nrKolejny, parDataDok, typUmowy);

                    // Records the submission with 0 in the position where ZCNA passes the family
                    // member's LpCzR.
                    KPZUSDOK_Zglosz("ZWUA", listOsoby.NrEwid, 0, parDataDok, xKP);

                }
            }
            catch (Exception)
            {
                // A bare throw rethrows with the original stack trace preserved.
                throw;
            }
        }


        /// <summary>
        /// Returns true only when an RPA form was written. It returns false if RCA preparation
        /// fails or if no person ends up with a non-zero amount.
        /// </summary>
        private bool KPEkspZUS_Form_RPA(int vMcRaportu, int vRokRaportu, string vNrRaportu, DateTime vDataDok, string kodZusUMZAK)
        {
            var listaRCA_2_2 = new List<FormularzeZUS_2_2.ZUS_RCA_Item>();
            var listaRCA_2_1 = new List<FormularzeZUS_2_1.ZUS_RCA_Item>();
            var listaRCA_2_10 = new List<FormularzeZUS_2_10.ZUS_RCA_Item>();

            // Fills ds.RobRCZA and the three RCA lists. Both are needed later: RobRCZA drives the
            // per-person loop and the lists supply the title code.
            if (!PrzygotujDaneRCA_WypelnijRobRCZA(vMcRaportu, vRokRaportu, kodZusUMZAK, listaRCA_2_1, listaRCA_2_2, listaRCA_2_10))
            {
                return false;
            }


            // wartosc, do ktorej zlicza sie Er, Cw
            var nalezne = KPParGlob.DajWartosc(0, "GFKZUSER");
            // Each global parameter names a class of components. An empty parameter leaves its
            // code array empty, so Contains never matches and the related amount sums to 0.
            var nalezneCw = KPParGlob.DajWartosc(0, "GFKZUSCW");
            var nalezneChor = KPParGlob.DajWartosc(0, "GFKZUSCH");
            var sklZusEr = new string[] { };
            var sklZusCw = new string[] { };
            var sklZusCh = new string[] { };

            if (!string.IsNullOrEmpty(nalezne))
            {
                sklZusEr = KPOpisKlZal.DajKodySkladnikowDlaKlZal(nalezne);
            }

            if (!string.IsNullOrEmpty(nalezneCw))
            {
                sklZusCw = KPOpisKlZal.DajKodySkladnikowDlaKlZal(nalezneCw);
            }

            if (!string.IsNullOrEmpty(nalezneChor))
            {
                sklZusCh = KPOpisKlZal.DajKodySkladnikowDlaKlZal(nalezneChor);
            }



            // Cleared first because the Dajlisty call appends to the table; without it, rows from
            // an earlier call would double the components.
            this.ds.KPWyplatyRejestr.Clear();
            Infra.KP.Dziedzinowa.KPWyplatyRejestr.DajListyPlacDlaRejestruMcaWyplatyBezListy0RCA(
                'P',
                new RokMiesiac(vRokRaportu, vMcRaportu),
                ds.KPWyplatyRejestr);

            var skladUbZus = new List<Infra.KP.Dziedzinowa.KPWyplatySkladniki>();

            // For every payroll register of the report month, loads its components by period,
            // year, month, first character of RejestrLP and list number. All of them are pooled in
            // skladUbZus.
            foreach (DSExportZus.KPWyplatyRejestrRow row in ds.KPWyplatyRejestr)
            {
                var wyplatySklDlaRejestru = Infra.Bazy.Narzedzia.DataTable2Obiekt<KPWyplatySkladniki>(
                    KPWyplatySkladniki.DajWszystkoOkresORokMiesRejestrLPNrListy(
                        new DataSet(),
                        row.OkresO,
                        row.RokObrach,
                        row.McObrach,
                        row.RejestrLP[0],
                        row.NrListy),
                    KPWyplatySkladniki.DataRow2KPWyplatySkladniki);

                skladUbZus.AddRange(wyplatySklDlaRejestru);
            }


            foreach (var wpiskRCZAUbZUS in this.ds.RobRCZA)
            {
                // Entries whose KodUbZUS starts with "12" get no RPA amounts.
                if (wpiskRCZAUbZUS.KodUbZUS.StartsWith("12")) continue;

                // Components are matched only by NrEwid. If one person has several RobRCZA rows
                // with different codes, each row receives the same components.
                var wyplatyZRejestru =
                    skladUbZus.Where(skl => skl.nrEwid == wpiskRCZAUbZUS.NrEwid).ToList();

                // Groups this person's components by the year they are due in; rokNalezny must
                // have a value or .Value throws.
                foreach (var grupaBySkladnikiPoRoku in
                         (from skl in wyplatyZRejestru
                          group skl by skl.rokNalezny.Value into grupa
                          select new { RokNalezny = grupa.Key, Skladniki = grupa.ToArray()}))
                {
                    // Only years other than the report year feed amounts B, C and E; the report
                    // year contributes only to D below.
                    if (grupaBySkladnikiPoRoku.RokNalezny != vRokRaportu)
                    {
                        // DefaultIfEmpty makes the sum 0 when no component matches instead of
                        // summing an empty sequence.
                        var kwotaB =
                            grupaBySkladnikiPoRoku.Skladniki.
                                Where(
                                    skl =>
                                    sklZusEr.Contains(skl.kodSkPl))
                                .Select(skl => skl.wartoscBilansowa.Value)
                                .DefaultIfEmpty()
                                .Sum();

                        // A code present in both the Er and Cw lists is counted only in B, never
                        // twice.
                        var kwotaC = grupaBySkladnikiPoRoku.Skladniki.
                            Where(
                                skl =>
                                sklZusCw.Contains(skl.kodSkPl)
                                && !sklZusEr.Contains(skl.kodSkPl))
                            .Select(skl => skl.wartoscBilansowa.Value)
                            .DefaultIfEmpty()
                            .Sum();

                        // Values are negated, so a component stored as -150 adds 150 to KwotaE.
                        var kwotaE = grupaBySkladnikiPoRoku.Skladniki.
                            Where(
                                skl =>
                                sklZusCh.Contains(skl.kodSkPl))
                            .Select(skl => -skl.wartoscBilansowa.Value)
                            .DefaultIfEmpty()
                            .Sum();

                        // Rows are keyed by year, KodUbZUS and NrEwid. Finding before adding lets
                        // repeated RCZA entries accumulate into one row instead of failing on a
                        // duplicate key.
                        var grupaWiersz = this.ds.RobRPA.FindByRokNaleznyKodUbZUSNrEwid(
                            grupaBySkladnikiPoRoku.RokNalezny, wpiskRCZAUbZUS.KodUbZUS, wpiskRCZAUbZUS.NrEwid);


                        if (grupaWiersz == null)
                        {
                            grupaWiersz =
                                this.ds.RobRPA.AddRobRPARow(wpiskRCZAUbZUS.NrEwid, "", "", wpiskRCZAUbZUS.KodUbZUS,
                                                            grupaBySkladnikiPoRoku.RokNalezny, 0m, 0m, 0m, 0m);
                        }

                        grupaWiersz.KwotaB += kwotaB;
                        grupaWiersz.KwotaC += kwotaC;
                        grupaWiersz.KwotaE += kwotaE;

                    }
                } // foreach grupaBySkladnikiPoRoku

                // Unlike E, D sums the Ch components over every year, the report year included.
                var kwotaD = wyplatyZRejestru
                    .Where(skl => sklZusCh.Contains(skl.kodSkPl))
                    .Select(skl => -skl.wartoscBilansowa.Value)
                    .DefaultIfEmpty()
                    .Sum();

                // D is always stored on the row for the report year, created with zero amounts if
                // no earlier pass made it.
                var bieglyRok = this.ds.RobRPA.FindByRokNaleznyKodUbZUSNrEwid(
                    vRokRaportu, wpiskRCZAUbZUS.KodUbZUS, wpiskRCZAUbZUS.NrEwid);

                if (bieglyRok == null)
                {
                    bieglyRok =
                        this.ds.RobRPA.AddRobRPARow(wpiskRCZAUbZUS.NrEwid, "", "", wpiskRCZAUbZUS.KodUbZUS,
                                                    vRokRaportu, 0m, 0m, 0m, 0m);
                }

                bieglyRok.KwotaD += kwotaD;

            } // foreach wpisRCZA


            // Second pass: RobRPA rows are grouped by NrEwid so each person yields at most one RPA
            // item.
            var wierszeRPA = new List<FormularzeZUS_2_10.ZUS_RPA_Item>();
            foreach (var grupa in
                from robRCZA in this.ds.RobRPA
                group robRCZA by robRCZA.NrEwid into grupa
                select new { NrEwid = grupa.Key, Dane = grupa.ToArray()})
            {
                var pracownik = XKOP.DajObiekt("XKP", grupa.NrEwid);
                var dokument = DajDokument(grupa.NrEwid, "XKP");

                string typDok;
                string nrDokum;
                decimal skKwotaD;


                skKwotaD = 0;

                var nalezneA =
                    new List<Tuple<int, decimal>>();
                var nalezneB =
                    new List<Tuple<int, decimal>>();
                var nalezneCh =
                    new List<Tuple<int, decimal>>();


                // Per due year, B accumulates into nalezneA, C into nalezneB and E into nalezneCh,
                // while D is summed across all years. Tuples are immutable, so each update
                // replaces the entry at its index.
                foreach (var dane in grupa.Dane)
                {
                    if (!dane.IsKwotaBNull() && dane.KwotaB != 0m)
                    {
                        int idx = nalezneA.FirstIndexOf(t => t.Item1 == dane.RokNalezny);
                        if (idx < 0)
                        {
                            nalezneA.Add(new Tuple<int, decimal>(dane.RokNalezny, 0m));
                            idx = nalezneA.Count - 1;
                        }
                        nalezneA[idx] = new Tuple<int, decimal>(dane.RokNalezny, nalezneA[idx].Item2 + dane.KwotaB);
                    }

                    if (!dane.IsKwotaCNull() && dane.KwotaC != 0m)
                    {
                        int idx = nalezneB.FirstIndexOf(t => t.Item1 == dane.RokNalezny);
                        if (idx < 0)
                        {

                            nalezneB.Add(new Tuple<int, decimal>(dane.RokNalezny, 0m));
                            idx = nalezneB.Count - 1;
                        }

                        nalezneB[idx] = new Tuple<int, decimal>(dane.RokNalezny, nalezneB[idx].Item2 + dane.KwotaC);
                    }

                    if (!dane.IsKwotaENull() && dane.KwotaE != 0m)
                    {
                        int idx = nalezneCh.FirstIndexOf(t => t.Item1 == dane.RokNalezny);
                        if (idx < 0)
                        {

                            nalezneCh.Add(new Tuple<int, decimal>(dane.RokNalezny, 0m));
                            idx = nalezneCh.Count - 1;
                        }
                        nalezneCh[idx] = new Tuple<int, decimal>(dane.RokNalezny, nalezneCh[idx].Item2 + dane.KwotaE);
                    }

                    if (!dane.IsKwotaDNull())
                    {
                        skKwotaD += dane.KwotaD;
                    }
                }

                // Pads each list to three entries of (0, 0), since the item constructor reads
                // indexes 0 to 2.
                for (int i = nalezneA.Count; i < 3; i++)
                {
                    nalezneA.Add(new Tuple<int, decimal>(0, 0m));
                }

                for (int i = nalezneB.Count; i < 3; i++)
                {
                    nalezneB.Add(new Tuple<int, decimal>(0, 0m));
                }

                for (int i = nalezneCh.Count; i < 3; i++)
                {
                    nalezneCh.Add(new Tuple<int, decimal>(0, 0m));
                }

                // Sorting by year descending puts real years before the zero-year padding. With
                // more than three years, only the three latest reach the form.
                nalezneA = nalezneA.OrderByDescending(r => r.Item1).ToList();
                nalezneB = nalezneB.OrderByDescending(r => r.Item1).ToList();
                nalezneCh = nalezneCh.OrderByDescending(r => r.Item1).ToList();

                // The identifier is the PESEL when it is not blank, otherwise the identity
                // document number with type "D". The same pair is used to find the matching RCA
                // item.
                typDok = "D";
                nrDokum = dokument.nrDokum;

                if (!string.IsNullOrWhiteSpace(pracownik.pESEL))
                {
                    typDok = "P";
                    nrDokum = pracownik.pESEL;
                }

                string kodTytZb = "";
                // wersja_Kedu above 4 takes the title code from the 2_10 RCA list. Otherwise the
                // 2_2 list is tried first and the 2_1 list second.
                if (wersja_Kedu > 4)
                {
                    var RCA = listaRCA_2_10.FirstOrDefault(i => i.typIdentyfikatora == typDok && i.identyfikator == nrDokum);
                    if (RCA != null)
                    {
                        kodTytZb = RCA.kodTytuluUb_B_P1;
                    }
                }
                else
                {
                    var RCA = listaRCA_2_2.FirstOrDefault(i => i.typIdentyfikatora == typDok && i.identyfikator == nrDokum);
                    if (RCA != null)
                    {
                        kodTytZb = RCA.kodTytuluUb_B_P1;
                    }
                    else
                    {
                        kodTytZb = listaRCA_2_1.FirstOrDefault(i => i.typIdentyfikatora == typDok && i.identyfikator == nrDokum).kodTytuluUb_B_P1;
                    }
                }

                // A person is left out when every B, C, E entry and the D total are zero.
                if (!(nalezneA.Any(r => r.Item2 != 0m)
                    || nalezneB.Any(r => r.Item2 != 0m)
                    || skKwotaD != 0m
                    || nalezneCh.Any(r => r.Item2 != 0m)))
                {
                    continue;
                }


                var item =
                    new FormularzeZUS_2_10.ZUS_RPA_Item(
                        pracownik.nazwisko,
                        pracownik.imie1,
                        typDok,
                        nrDokum,
                        kodTytZb,
                        nalezneA[0].Item1,
                        nalezneA[0].Item2,
                        nalezneA[1].Item1,
                        nalezneA[1].Item2,
                        nalezneA[2].Item1,
                        nalezneA[2].Item2,
                        nalezneB[0].Item1,
                        nalezneB[0].Item2,
                        nalezneB[1].Item1,
                        nalezneB[1].Item2,
                        nalezneB[2].Item1,
                        nalezneB[2].Item2,
                        skKwotaD,
                        nalezneCh[0].Item1,
                        nalezneCh[0].Item2,
                        nalezneCh[1].Item1,
                        nalezneCh[1].Item2,
                        nalezneCh[2].Item1,
                        nalezneCh[2].Item2);

                wierszeRPA.Add(item);
            }


            // The form is written only with at least one item, and only then does the method
            // report success.
            if (wierszeRPA.Count > 0)
            {
                var xml = new FormularzeZUS_2_10.ZUS_RPA();
                xml.TworzFormularz(wierszeRPA.ToArray(), vNrRaportu, vMcRaportu.ToString(), vRokRaportu.ToString(), vDataDok);
                return true;
            }
            else
            {
                return false;
            }
        }


        /// <summary>
        /// Writes one ZCNA form per selected NrEwid, holding one item for each selected row of that
        /// person, one per family member identified by LpCzR.
        /// </summary>
        private void KPEkspZUS_Form_ZCNA(DateTime parDataDok, string parCelDokumentu)
        {
            try
            {
                var xml = new FormularzeZUS_2_1.ZUS_ZCNA();

                XKOP xKP = null;
                XKOPRodzina xKPRodz = null;
                XKOPDokId xDok = null;

                XSlMiast slMiasta;
                XSlGmin slGminy;
                string miastoZam = "";
                string gminaZam = "";

                // separujemy wiersze roznych Nrewid
                foreach (DSExportZus.RetListaOsobRow listOsoby in ds.RetListaOsob)
                {
                    if (!listOsoby.Zaznaczenie) continue;

                    var pracownicy = new List<FormularzeZUS_2_1.ZUS_ZCNA_Item>();

                    // teraz wyszukujemy wiersze o tym Nrewid, maja dane rodziny
                    var wierszeOsoby = (DSExportZus.RetListaOsobRow[])ds.RetListaOsob.Select(
                        "Nrewid = '" + listOsoby.NrEwid.ToString().Trim() + "' AND ZAZNACZENIE = 'TRUE'");

                    foreach (DSExportZus.RetListaOsobRow row in wierszeOsoby)
                    {
                        xKP = XKOP.DajObiekt("XKP", row.NrEwid);
                        xDok = DajDokument(row.NrEwid, "XKP");

                        // LpCzR picks the family member; the row's value is cast to int for the
                        // lookup.
                        xKPRodz = XKOPRodzina.DajObiekt("XKP", row.NrEwid, (int)row.LpCzR);

                        // Cleared per family member so a city or commune from a previous member is
                        // not reused.
                        miastoZam = "";
                        gminaZam = "";

                        // Address data is filled only when the member has a different address. A
                        // missing city or commune entry leaves that field empty.
                        if (xKPRodz.innyAdresZam.Value)
                        {
                            slMiasta = XSlMiast.DajObiekt(xKPRodz.adStNrMiasta.Value);

                            if (slMiasta != null)
                            {
                                miastoZam = slMiasta.nMiasta;
                                slGminy = XSlGmin.DajObiekt(slMiasta.lpGmina);

                                if (slGminy != null)
                                {
                                    gminaZam = slGminy.nGmina;
                                }
                            }

                        }

                        var pracownik =
                            new FormularzeZUS_2_1.ZUS_ZCNA_Item(
                                xKP.pESEL,
                                xKP.nIP, xDok.typDokum, xDok.nrDokum, // numer dokumentu
                                xKP.nazwisko.ToUpper(), xKP.imie1.ToUpper(), xKP.dataUrodz,
                                parCelDokumentu, xKPRodz.dataOdZUS.Value,
                                xKPRodz.pesel, xKPRodz.nIP,
                                xKPRodz.typDokum, xKPRodz.nrDokum,
                                xKPRodz.nazwisko, xKPRodz.imie1, xKPRodz.dataUrodz.Value,
                                xKPRodz.kodPokrew,
                                xKPRodz.czyWspGospDom != 'N',
                                xKPRodz.kodStNiepelnospr.ToString(),
                                xKPRodz.innyAdresZam.Value ? xKPRodz.adStKod : "",
                                miastoZam,
                                gminaZam,
                                xKPRodz.innyAdresZam.Value ? xKPRodz.adStUlica : "",
                                xKPRodz.innyAdresZam.Value ? xKPRodz.adStNrDomu : "",
                                xKPRodz.innyAdresZam.Value ? xKPRodz.adStNrMiesz : "",
                                "",
                                "");

                        pracownicy.Add(pracownik);

                        // Each family member is registered separately, with its LpCzR.
                        KPZUSDOK_Zglosz("ZCNA", row.NrEwid, row.LpCzR, parDataDok, xKP);

                        // Clearing the mark makes the outer loop skip this person's other rows, so
                        // each NrEwid yields one form. It also means the rows are no longer
                        // selected after the export.
                        row.Zaznaczenie = false;
                    }

                    if (pracownicy.Count > 0)
                    {
                        // The counter advances only when a form is actually created.
                        xml.TworzFormularz(pracownicy.ToArray(), ++nrKolejny, parDataDok);
                    }

                }
            }
            catch
            {
                // Rethrows the caught exception unchanged.
                throw;
            }
        }
    }
}
