/*
 * Builds the monthly WND-6 declaration for the PFRON SODiR export and returns it as XML that can
 * be checked against the wnd6_mod.xsd schema. Eksportuj reads two required global parameters and
 * the active company record, fills the wniosek object tree, and delegates the employment section
 * to StanZatrudnienia. StanZatrudnienia first makes sure the monthly "XKP" statistics computations
 * exist and are current, then derives average full-time-equivalent figures from their rows. The
 * Pomocnicze helpers turn dates, periods and decimals into the text formats the declaration uses,
 * with Polish culture, so decimals carry a comma separator.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Xml.Serialization;

using Infra.Xml;
using Infra.KP.Kadry.KPEKP.Logika;
using Infra.KP.RaportyZatrudnienia.DostepDoDanych;
using Infra.KP.RaportyZatrudnienia.Model;
using Infra.KP.Statystyki;
using Infra.KP.Statystyki.Dziedzinowa;
using Infra.GarmeTor;
using Infra.GarmeTor.Wspolne;
using Infra.GarmeTor.XKP.StrukturyDanychKP;
using Infra.Bazy;
using Infra.Konwersje;
using Infra.GarmeTor.XKP.Dziedzinowa;
using Infra.KP.Dziedzinowa;

namespace Infra.KP.PFRON.EksportSodir.WND_6
{
    /// <summary>
    /// Entry point of the WND-6 export; one instance holds the permissions used for every
    /// statistics, absence and database call it makes.
    /// </summary>
    public class CntrlFormularz 
    {
        #region zmienne
        /// <summary>
        /// Permissions object passed to CntrlKPStatystyki and CntrlAbsencje, and used through
        /// DajDostepBd for the employment-movement report data.
        /// </summary>
        private Infra.Bezpieczenstwo.Uprawnienia upr;

        #endregion zmienne

        #region konstruktory
        public CntrlFormularz(Infra.Bezpieczenstwo.Uprawnienia upr)
        {
            this.upr = upr;
        }
        #endregion

        /// <summary>
        /// Returns the finished form, or throws InvalidOperationException if a required parameter
        /// is blank. czy1raz decides whether the company's identification, legal-form, address and
        /// bank fields are filled in or sent as empty strings. czyZPCHR sets only
        /// statusPracodawcyZPC to "T" or "N". dofOgolem is written with two decimals, and
        /// liczbaInfDP is written as plain text.
        /// </summary>
        public IFormularz Eksportuj(Typy.RokMiesiac rokMiesiac, DateTime data, int liczbaInfDP
                                    , decimal dofOgolem, bool czy1raz, bool czyZPCHR, string imieNazwiskoOsobyPodpisujacej)
        {
            #region parametry globalne
            // Both parameters are checked before any object is built, so a missing value stops the
            // export without reading the database.
            var nrPfron = KPParGlob.DajWartosc("SOD_NrPFRON");
            if (string.IsNullOrWhiteSpace(nrPfron))
                throw new InvalidOperationException("Brak zdefiniowanego numeru PFRON w parametrach modułu kadry-płace (kod parametru: SOD_NrPFRON)");
                
            var pkd = KPParGlob.DajWartosc("SOD_PKD");
            if (string.IsNullOrWhiteSpace(pkd))
                throw new InvalidOperationException("Brak zdefiniowanego kodów PKD w parametrach modułu kadry-płace (kod parametru: SOD_PKD)");
            #endregion

            #region wartości wspólne dla wszystkich dokumentów
            // The period string is computed once and reused in both the dokument header and
            // daneInformacji, so the two always match.
            var okresSprawozdawczy = DajJakoOkresSprawozdawczy(rokMiesiac);
            var firma = XFirmaCechy.DajObiektAktywny(CntrlXOkresy.okresFirmy.okresO, "XFC");
            #endregion

            var wniosek = new wniosek();
            wniosek.pytanie = new pytanie();
            wniosek.pytanie.kanal = "3";
            wniosek.pytanie.login = string.Empty;
            wniosek.pytanie.bilet = string.Empty;
            wniosek.pytanie.parametry = new Parametry();
            wniosek.pytanie.parametry.dokument = new Dokument();
            wniosek.pytanie.parametry.dokument.czyOdrzucic = "N";
            wniosek.pytanie.parametry.dokument.czyZmienicStan = "T";
            wniosek.pytanie.parametry.dokument.idStanu = "0";
            wniosek.pytanie.parametry.dokument.idTypu = "8";
            wniosek.pytanie.parametry.dokument.okresSprawozdawczy = okresSprawozdawczy;
            wniosek.pytanie.parametry.dokument.sposobWymiany = "E";
            wniosek.pytanie.parametry.dokument.wersjaTypu = "6";
            wniosek.pytanie.parametry.dokument.idPracodawcy = string.Empty;
            wniosek.pytanie.parametry.dokument.idOddzialu = string.Empty;
            wniosek.pytanie.parametry.dokument.idDokumentuTemp = string.Empty;
            wniosek.pytanie.parametry.dokument.podpisy = new Podpisy();
            wniosek.pytanie.parametry.dokument.podpisy.podpis = new Podpis();
            wniosek.pytanie.parametry.dokument.podpisy.podpis.podpis = string.Empty;

            #region Zawartosc
            var tresc = new Tresc();
            wniosek.pytanie.parametry.dokument.tresc = tresc;
            
            #region daneInformacji
            tresc.daneInformacji = new DaneInformacji();
            tresc.daneInformacji.czyZgloszeniowy = "N";
            tresc.daneInformacji.dataWypelnienia = DajJakoData(data);
            tresc.daneInformacji.liczbaINFDP = liczbaInfDP.ToString();
            tresc.daneInformacji.nrPfron = nrPfron;
            tresc.daneInformacji.okresSprawozdawczy = okresSprawozdawczy;
            tresc.daneInformacji.rodzajInformacji = "Z";
            // A null signer name becomes an empty string, so the serialized element is never left
            // null.
            tresc.daneInformacji.imieNazwiskoOsobyPodpisujacej = imieNazwiskoOsobyPodpisujacej ?? "";
            #endregion daneInformacji
            
            #region kartaPracodawcy
            tresc.kartaPracodawcy = new KartaPracodawcy();
                
            #region daneEwidencyjne
            tresc.kartaPracodawcy.daneEwidencyjne = new DaneEwidencyjnePracodawcy();
            tresc.kartaPracodawcy.daneEwidencyjne.nip = Strings.DajNumerNIP(firma.nIP);
            tresc.kartaPracodawcy.daneEwidencyjne.pelnaNazwaPracodawcy = firma.NazwaPelnaZCzlonow;
            tresc.kartaPracodawcy.daneEwidencyjne.pkd = (czy1raz ? pkd : "");
            // PadRight adds '0' characters on the right up to 14, so a 9-character REGON gets five
            // zeros appended. A longer value is left unchanged, not cut.
            tresc.kartaPracodawcy.daneEwidencyjne.regon = firma.regon.PadRight(14, '0');
            #endregion daneEwidencyjne
            #region dodInfPracodawcy
            tresc.kartaPracodawcy.dodInfPracodawcy = new DodInfPracodawcy();
            tresc.kartaPracodawcy.dodInfPracodawcy.formaPrawnaPrzedsiebiorcy = (czy1raz ? "2" : "");
            tresc.kartaPracodawcy.dodInfPracodawcy.formaWlasnosci = (czy1raz ? "4" : "");
            tresc.kartaPracodawcy.dodInfPracodawcy.statusPracodawcyIP = "T";
            tresc.kartaPracodawcy.dodInfPracodawcy.statusPracodawcyZAZ = "N";
            tresc.kartaPracodawcy.dodInfPracodawcy.statusPracodawcyZPC = (czyZPCHR ? "T" : "N");
            tresc.kartaPracodawcy.dodInfPracodawcy.szczegolowaFormaPrawna = (czy1raz ? "117" : "");
            tresc.kartaPracodawcy.dodInfPracodawcy.wielkoscPracodawcy = (czy1raz ? "2" : "");
            #endregion dodInfPracodawcy
            #region adresPracodawcy
            var miasta = new SlownikMiastGminPowWoj();
            // The locality record gives the town name, and its LpGmina leads to the commune, whose
            // kodGus fills kodAdresuPrzedsiebiorcy.
            var miasto = miasta.DajDaneDlaMiasta((short)firma.idMiejscowosc);
            var gmina = miasta.DajGmine(miasto.LpGmina);
            var miastoe = miasta.DajDaneDlaMiasta((short)firma.idMiejscowosc);
            // Loads the company's media entries under the "PFRON" key. The contact fields below
            // take the first entry of each group code, or null when that group has no entry.
            var media = Bazy.Narzedzia.DataTable2Obiekt(
                                GarmeTor.XMedia.DajDaneSySlowSyKluczSyMedia(firma.sySlow, firma.syPodm, "PFRON", new System.Data.DataSet())
                                , GarmeTor.XMedia.DataRow2XMedia);

            tresc.kartaPracodawcy.adresPracodawcy = new KartaPracodawcyAdresPracodawcy();
            tresc.kartaPracodawcy.adresPracodawcy.adres = new AdresPracodawcy();
            tresc.kartaPracodawcy.adresPracodawcy.adres.kodAdresuPrzedsiebiorcy = (czy1raz ? gmina.kodGus : "");
            tresc.kartaPracodawcy.adresPracodawcy.adres.kodPocztowy = (czy1raz ? firma.kodPoczt : "");
            tresc.kartaPracodawcy.adresPracodawcy.adres.miejscowosc = (czy1raz ? miasto.NzMiasta : "");
            tresc.kartaPracodawcy.adresPracodawcy.adres.nrDomu = (czy1raz ? firma.nrDomu : "");
            tresc.kartaPracodawcy.adresPracodawcy.adres.nrLokalu = (czy1raz ? firma.nrLokalu : "");
            tresc.kartaPracodawcy.adresPracodawcy.adres.poczta = (czy1raz ? miastoe.NzMiasta : "");
            tresc.kartaPracodawcy.adresPracodawcy.adres.ulica = (czy1raz ? firma.ulica : "");


            tresc.kartaPracodawcy.adresPracodawcy.kontakt = new Kontakt();
            tresc.kartaPracodawcy.adresPracodawcy.kontakt.email = media.Where(a=>a.grMedia == "40EMAIL")?.FirstOrDefault()?.zawartosc;
            tresc.kartaPracodawcy.adresPracodawcy.kontakt.faks = media.Where(a => a.grMedia == "20Fax")?.FirstOrDefault()?.zawartosc;
            tresc.kartaPracodawcy.adresPracodawcy.kontakt.telefon = media.Where(a => a.grMedia == "10TelStacj")?.FirstOrDefault()?.zawartosc;
            #endregion adresPracodawcy
            #region adresKorespondencyjny
            // The correspondence address repeats the company address and the same three contact
            // values, with adresJak set to "T".
            tresc.kartaPracodawcy.adresKorespondencyjny = new KartaPracodawcyAdresKorespondencyjny();
            tresc.kartaPracodawcy.adresKorespondencyjny.adres = new AdresKorespondencyjny();
            tresc.kartaPracodawcy.adresKorespondencyjny.adres.adresJak = "T";
            tresc.kartaPracodawcy.adresKorespondencyjny.adres.czyPelnomocnik = "N";
            tresc.kartaPracodawcy.adresKorespondencyjny.adres.kodPocztowy = (czy1raz ? firma.kodPoczt : "");
            tresc.kartaPracodawcy.adresKorespondencyjny.adres.miejscowosc = (czy1raz ? miasto.NzMiasta : "");
            tresc.kartaPracodawcy.adresKorespondencyjny.adres.nrDomu = (czy1raz ? firma.nrDomu : "");
            tresc.kartaPracodawcy.adresKorespondencyjny.adres.nrLokalu = (czy1raz ? firma.nrLokalu : "");
            tresc.kartaPracodawcy.adresKorespondencyjny.adres.poczta = (czy1raz ? miastoe.NzMiasta : "");
            tresc.kartaPracodawcy.adresKorespondencyjny.adres.ulica = (czy1raz ? firma.ulica : "");

            
            tresc.kartaPracodawcy.adresKorespondencyjny.kontakt = new Kontakt();
            tresc.kartaPracodawcy.adresKorespondencyjny.kontakt.email = media.Where(a => a.grMedia == "40EMAIL")?.FirstOrDefault()?.zawartosc;
            tresc.kartaPracodawcy.adresKorespondencyjny.kontakt.faks = media.Where(a => a.grMedia == "20Fax")?.FirstOrDefault()?.zawartosc;
            tresc.kartaPracodawcy.adresKorespondencyjny.kontakt.telefon = media.Where(a => a.grMedia == "10TelStacj")?.FirstOrDefault()?.zawartosc;
            #endregion adresKorespondencyjny
            #region infDofinansowanie
            tresc.kartaPracodawcy.infDofinansowanie = new InfDofinansowanie();
            tresc.kartaPracodawcy.infDofinansowanie.ogolem = DajJakoKwoty(dofOgolem);
            #endregion infDofinansowanie
            #region rachunekBankowy
            tresc.kartaPracodawcy.rachunekBankowy = new RachunekBankowy();
            // The default account is always looked up, but its number is written only when czy1raz
            // is true.
            var kontoBnakowe = XKontaBankowe.DajKontoDomyslne(firma.sySlow, firma.syPodm);
            tresc.kartaPracodawcy.rachunekBankowy.nrRachunku = czy1raz ? kontoBnakowe.nrKonta : "";
            #endregion rachunekBankowy
            #endregion kartaPracodawcy
            #region stanZatrudnienia
            // This may recompute monthly statistics for the requested month and the twelve before
            // it, so it can be the slowest step of the export.
            tresc.stanZatrudnienia = StanZatrudnienia(rokMiesiac);
            #endregion stanZatrudnienia

            #region oswiadczenie
            tresc.oswiadczenie = new Oswiadczenie();
            tresc.oswiadczenie.czyElektronicznie = "T";
            tresc.oswiadczenie.czyPapierowo = "N";
            tresc.oswiadczenie.zalaczaInfoONieotrzymanejPomocy = "N";
            tresc.oswiadczenie.zalaczaInfoOOtrzymanejPomocy = "T";
            #endregion oswiadczenie

            #region osoba
            tresc.osoba = new Osoba();
            tresc.osoba.nazwaPelnomocnika = "";
            tresc.osoba.Text = new string[1] { "" };
            #endregion osoba

            #endregion Zawartosc
            // The file name uses the two-digit month and the year as plain text, for example
            // "wnd6_03-" followed by the year.
            var t = "wnd6_" + rokMiesiac.Miesiac.ToString("00") + "-" + rokMiesiac.Rok;
            var xmlCreator = new XmlCreator<wniosek>(false);
            // The validator resolves wnd6_mod.xsd and anything it includes through a resolver tied
            // to the XSDSchematy.PFRON.Sodir.XSD type, so schema files load from that assembly's
            // resources.
            var xmlValidator = new XmlValidator(new ResourcesXmlResolver(typeof(XSDSchematy.PFRON.Sodir.XSD)), "wnd6_mod.xsd");
            return new FormularzOgolny(xmlCreator.Create(wniosek), t, xmlValidator);
        }

        /// <summary>
        /// Fills every field of the employment section. The current month uses the rows of its own
        /// monthly computation. The preceding twelve months come from a range of computation
        /// numbers, and new hires come from the employment-movement report. Each average is a sum
        /// of etat × days, divided by the days in the month.
        /// </summary>
        private StanZatrudnienia StanZatrudnienia(Typy.RokMiesiac rokMiesiac)
        {
            var res = new StanZatrudnienia();
            
            var liczenieZat = new CntrlKPStatystyki(upr);
            // A computation is rebuilt when it is missing or stale. This must happen before
            // DajLPNaliczeniaMiesieczne, or the number read next could point to outdated rows.
            if (!liczenieZat.CzyIstniejeNaliczenieMiesieczne("XKP", rokMiesiac) || !liczenieZat.CzyNaliczenieMiesieczneJestAktualne("XKP", rokMiesiac))
                liczenieZat.PrzeliczNaliczenieMiesieczne("XKP", rokMiesiac);

            var numer_naliczenia = CntrlKPStatystyki.DajLPNaliczeniaMiesieczne(rokMiesiac);
            #region wOkresie

            var tblZat = Bazy.Narzedzia.DataTable2Obiekt(KPStZatrS.DajWszystkoPrzedzialLpNaliczenia("XKP", numer_naliczenia, numer_naliczenia, new System.Data.DataSet()), KPStZatrS.DataRow2KPStZatrS);
            
            // Counts only rows with typUmowy '1', status "P", a non-blank kodInwal and a non-blank
            // etat. Each row adds etat × days worked, rounded to three places away from zero. For
            // example, etat 0.5 over 20 days adds 10.000, which in a month where LiczbaDni is 30
            // yields "0,333". typUmowy must be non-null on every row, since .Value is read.
            decimal sumaEtatuNiepelnosprawnych = tblZat.Where(s => s.typUmowy.Value == '1' && "P".Equals(s.statusZatrudn)
                                                                   && !string.IsNullOrWhiteSpace(s.kodInwal) && !string.IsNullOrWhiteSpace(s.etat))
                                                       .Select(s => new { s, etat = new WymiarEtatu(s.etat) })
                                                       .Select(a => Math.Round(a.etat.DecimalEtat * a.s.dniEtatoPrac.GetValueOrDefault(), 3, MidpointRounding.AwayFromZero)).Sum();
            res.wOkresieNiepelnosprawni = DajJakoWymiarZatrudnienia(sumaEtatuNiepelnosprawnych / (decimal)rokMiesiac.LiczbaDni);
            // Same formula as above, but without the kodInwal and etat filters, so it covers all
            // matching employees.
            decimal sumaEtatuOgolem = tblZat.Where(s => s.typUmowy.Value == '1' && "P".Equals(s.statusZatrudn))
                                            .Select(s => new { s, etat = new WymiarEtatu(s.etat) })
                                            .Select(a => Math.Round(a.etat.DecimalEtat * a.s.dniEtatoPrac.GetValueOrDefault(), 3, MidpointRounding.AwayFromZero)).Sum();

            // Benefit records overlapping the month are read. Only those whose whole period lies
            // inside the month, and whose pay component has ZUS code 315 or 319, reduce the total.
            var zas = Bazy.Narzedzia.DataTable2Obiekt(KPZasChor.DajWierszeWOkresie(rokMiesiac.PoczatekMiesiaca, rokMiesiac.KoniecMiesiaca), KPZasChor.DataRow2KPZasChor);
            if (zas != null && zas.Length > 0)
            {
                var sklad = Bazy.Narzedzia.DataTable2Obiekt(XSlSkPl.DajWszystko(new System.Data.DataSet()), XSlSkPl.DataRow2XSlSkPl);

                var cAbs = new CntrlAbsencje(upr);
                
                // Each benefit is joined to its pay component by code. The etat comes from the
                // working calendar in force on the benefit's first day, and records without a
                // calendar are skipped. Each adds calendar days × etat, rounded to three places,
                // so 10 days at etat 1 subtracts 10.000.
                decimal sumaEtatuZas = zas.Join(sklad, z => z.kodZasilku, s=> s.kodSkl, (z,s)=> new {z, s})
                                          .Where(a => (a.s.kodZusP == "315" || a.s.kodZusP == "319") && a.z.okrZasOd != null 
                                                    && a.z.okrZasOd >= rokMiesiac.PoczatekMiesiaca
                                                    && a.z.okrZasDo != null
                                                    && a.z.okrZasDo <= rokMiesiac.KoniecMiesiaca)
                                          .Select(a => new { a, etatKHP = cAbs.KPJakiKalPrac(a.z.nrEwid.Value, a.z.typUmowy.Value.ToString(), a.z.nrUmowy, a.z.okrZasOd.Value)})
                                          .Where(a=> a.etatKHP != null)
                                          .Select(a => new { a, etat = new WymiarEtatu(a.etatKHP.Etat) }) 
                                          .Select(a => Math.Round((decimal)a.a.a.z.dniKalend.Value * a.etat.DecimalEtat, 3, MidpointRounding.AwayFromZero)).Sum();
                
                // Subtraction happens before dividing by LiczbaDni, so benefit days lower the
                // monthly average at the same scale as the days worked.
                sumaEtatuOgolem -= sumaEtatuZas;
            }
            res.wOkresieOgolem = DajJakoWymiarZatrudnienia(sumaEtatuOgolem / (decimal)rokMiesiac.LiczbaDni);


            #endregion wOkresie

            #region biezacyOkres
            // The current-period total is the same as the in-month total, and the
            // disabled-employee figures for these periods are sent empty.
            res.biezacyOkresOgolem = res.wOkresieOgolem;
            res.biezacyOkresNiepelnosprawni = "";
            #endregion biezacyOkres

            #region poprzedzajacyOkres
            
            // z and d span the twelve months before the requested one, both inclusive. The loop
            // makes sure each of them has a current computation before their numbers are read.
            var z = rokMiesiac.DodajMiesiace(-12);
            var d = rokMiesiac.DodajMiesiace(-1);
            for (var m = z; m <= d; m = m.DodajMiesiace(1))
            {
                if (!liczenieZat.CzyIstniejeNaliczenieMiesieczne("XKP", m) || !liczenieZat.CzyNaliczenieMiesieczneJestAktualne("XKP", m))
                    liczenieZat.PrzeliczNaliczenieMiesieczne("XKP", m);

            }

            var numer_naliczenia_od = CntrlKPStatystyki.DajLPNaliczeniaMiesieczne(z);
            var numer_naliczenia_do = CntrlKPStatystyki.DajLPNaliczeniaMiesieczne(d);


            // Sums Item2 over all computations from z to d and divides by 12, giving the monthly
            // average over the preceding year. The text is converted back to decimal below for
            // formatting.
            string sumaEtatuOgolemPop = (KPStZatrS.DajLiczbeEtatowDlaPrzedzialuLpNaliczenia("XKP", numer_naliczenia_od, numer_naliczenia_do, '1', 'P', false).Sum(o => o.Item2) / 12).ToString();
            string sumaEtatuOgolemPoprZas = (KPStZatrS.DajLiczbeEtatowDlaPrzedzialuLpNaliczenia("XKP", numer_naliczenia_od, numer_naliczenia_do, '1', 'P', true).Sum(o => o.Item2) / 12).ToString();

            res.poprzedzajacyOkresOgolem = DajJakoWymiarZatrudnienia(Convert.ToDecimal(sumaEtatuOgolemPop));
            res.poprzedzajacyOkresNiepelnosprawni = "";
            #endregion poprzedzajacyOkres


            #region nowozatrudnieni
            IRaportyZatrudnieniaDane dsZMofinansowane = new RaportyZatrudnieniaDane(upr.DajDostepBd());
            // Rows come from the monthly employment-movement report for employment contracts under
            // the "XKP" key.
            var tblZM = dsZMofinansowane.DajDSRuchZatrMies(rokMiesiac.Rok, rokMiesiac.Miesiac, TypUmowyEnum.UmowaOPrace, "XKP").KPKUPiC.Cast<DSRuchZatrMies.KPKUPiCRow>();

            // A new hire is a change of type "U" dated within the month, with no earlier finished
            // contract flagged.
            var zmienneAgr = tblZM.Where(r => r.IstniejePoprzedniaZakonczona == false && r.KHPTypZmiany == "U" && rokMiesiac.ZawieraDate(r.KHPDataZmiany));

            // Statistics rows are matched to new hires by contract type as text, contract number
            // and employee number. Then the same etat × days formula is applied, so only hires
            // present in this month's computation count.
            decimal sumaEtatuNowoZatr = tblZat.Join(zmienneAgr, s=> new { typUmowy = s.typUmowy.ToString(), nrUmowy = s.nrUmowy, nrEwid = s.nrEwid.Value },
                                                                o => new { typUmowy = o.TypUmowy, nrUmowy = o.NrUmowy, nrEwid = o.NrEwid}, (s,o)=> new { s,o})
                                              .Where(a => a.s.typUmowy.Value == '1' && "P".Equals(a.s.statusZatrudn))
                                              .Select(a => new { a, etat = new WymiarEtatu(a.s.etat) })
                                              .Select(a => Math.Round(a.etat.DecimalEtat * a.a.s.dniEtatoPrac.GetValueOrDefault(), 3, MidpointRounding.AwayFromZero)).Sum();
            res.nowozatrudnieni = DajJakoWymiarZatrudnienia(sumaEtatuNowoZatr / (decimal)rokMiesiac.LiczbaDni);
            #endregion nowozatrudnieni

            return res;
        }


        #region Pomocnicze
        /// <summary>
        /// Formats as year-month-day with dashes, for example "2024-03-05" style.
        /// </summary>
        private string DajJakoData(DateTime data) { return data.ToString("yyyy-MM-dd", CultureInfo.GetCultureInfo("pl-pl")); }
        /// <summary>
        /// Produces a two-digit month, a dash and a four-digit year, for example month 3 gives
        /// "03-" followed by the year.
        /// </summary>
        private string DajJakoOkresSprawozdawczy(Typy.RokMiesiac rokMiesiac) { return rokMiesiac.Miesiac.ToString("00") + "-" + rokMiesiac.Rok.ToString("0000"); }
        /// <summary>
        /// Three decimals with a comma separator, so 12.3456 becomes "12,346".
        /// </summary>
        private string DajJakoWymiarZatrudnienia(decimal dec) { return dec.ToString("0.000", CultureInfo.GetCultureInfo("pl-pl")); }
        private string DajJakoWymiarCzasuPracy(decimal dec) { return dec.ToString("0.000", CultureInfo.GetCultureInfo("pl-pl")); }
        /// <summary>
        /// Two decimals with a comma separator, so 1234.5 becomes "1234,50".
        /// </summary>
        private string DajJakoKwoty(decimal dec) { return dec.ToString("0.00", CultureInfo.GetCultureInfo("pl-pl")); }
        /// <summary>
        /// Parses with Polish culture, so "1,5" reads as 1.5. This reverses the formatting helpers
        /// above.
        /// </summary>
        private decimal OdczytajWymiarCzasuPracy(string str) { return Decimal.Parse(str, CultureInfo.GetCultureInfo("pl-pl")); }
        private decimal OdczytajKwoty(string str) { return Decimal.Parse(str, CultureInfo.GetCultureInfo("pl-pl")); }
        #endregion Pomocnicze
    }
}
