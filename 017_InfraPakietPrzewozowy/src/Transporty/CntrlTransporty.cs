/*
 * Manages transport records and their SENT documents. It opens the two transport forms after a
 * permission check, and loads transports with their parties, addresses and document rows into a
 * DSTransporty data set. It then fills the display-only Cust columns and derives a SENT status for
 * each transport from documents linked through reference numbers. Most write methods run inside an
 * ITransakcjaBD scope: saving reconciles each party and address id before the transport row is
 * written, while deleting and withdrawing first clear the foreign ids with Modyfikuj and only then
 * call Usun on the detached rows. Incoming SENT forms are interpreted by type and recorded as a
 * transport document even when interpretation fails.
 */
using Infra.GarmeTor.Wspolne;
using Infra.GarmeTor;
using System;
using Infra.Typy;
using Infra.Bezpieczenstwo;
using System.Collections.Generic;
using Infra.Testy;
using Infra.Konwersje;
using Infra.Standardy;
using System.Data;
using System.Linq;
using Infra.Formy;
using Infra.NFK.WprowadzanieDokumentow.ObslugaDowodow;
using Infra.PakietPrzewozowy.Formularze;

namespace Infra.PakietPrzewozowy.Transporty
{
    /// <summary>
    /// Besides the Uprawnienia passed in, every value is read from static data-access classes or
    /// the current company period, CntrlXOkresy.okresFirmy.okresO.
    /// </summary>
    [InfraExecutable("PP", "Pakiet Przewozowy")]
    [DbVersion(3, 56)]
    public class CntrlTransporty
    {
        /// <summary>
        /// Checked before a form opens, and passed on to the forms and to each CntrlFormularze
        /// created here.
        /// </summary>
        Uprawnienia upr;

        public CntrlTransporty(Uprawnienia upr)
        {
            this.upr = upr;
        }

        /// <summary>
        /// Creates a new controller on every call; no instance is cached.
        /// </summary>
        public static CntrlTransporty DajUchwyt(Uprawnienia upr)
        {
            return new CntrlTransporty(upr);
        }

        [InfraExecutable("PP", "Transporty")]
        [InfraPerm("PP", "TRANS", "TRANS")]
        public void PokazTransporty()
        {
            // The InfraPerm attribute declares the same triple, but this runtime check is what
            // stops the call: it shows the no-permission dialog and returns without opening the
            // form.
            if (!upr.CzyUprawniony("PP", "TRANS", "TRANS"))
            {
                OknaDialogowe.BrakUprawnieniaDoFunkcji();
                return;
            }

            // The form receives this controller; the using block disposes the form once the modal
            // ShowDialog returns.
            using (Transporty frm = new Transporty(upr, this))
            {
                frm.ShowDialog();
            }
        }

        [InfraExecutable("PP", "Transporty2")]
        [InfraPerm("PP", "TRANS", "TRANS")]
        public void PokazTransporty2()
        {
            // Same permission triple as PokazTransporty; only the form type differs.
            if (!upr.CzyUprawniony("PP", "TRANS", "TRANS"))
            {
                OknaDialogowe.BrakUprawnieniaDoFunkcji();
                return;
            }

            using (FrmTransporty2 frm = new FrmTransporty2(upr, this))
            {
                frm.ShowDialog();
            }
        }

        /// <summary>
        /// Loads one transport with only the addresses, parties and document rows for that id, then
        /// computes the Cust columns. No Clear is called here, so the loop recomputes the Cust
        /// columns for every row present in ds.PPTransporty, including any loaded earlier.
        /// </summary>
        public void DajDaneTransportu(int idTransportu, DSTransporty ds)
        {
            // Addresses and parties are loaded before the transport rows.
            // WypelnijDaneTransportuWDataSet finds them in ds by id, so they must be in the set
            // before the loop runs.
            PPAdresy.DajAdresyTransportu(idTransportu, ds);
            PPPodmioty.DajPodmiotyTransportu(idTransportu, ds);
            PPTransporty.DajTransportyRow(idTransportu, ds);
            // Documents must also be in ds before the loop, because UstalStatusSENT reads
            // PPTransportDokumenty from the same data set.
            PPTransportDokumenty.DajWszystkoBezDokumentow(idTransportu, ds);

            //Dodajemy Custom kolumny
            ds.PPTransporty.BeginLoadData();

            // BeginLoadData above turns off notifications, index maintenance and constraints while
            // the Cust columns are written; EndLoadData turns them back on after the loop.
            foreach (DSTransporty.PPTransportyRow transport in ds.PPTransporty)
            {
                WypelnijDaneTransportuWDataSet(ds, transport);
            }

            ds.PPTransporty.EndLoadData();
        }

        /// <summary>
        /// Reloads every transport. Transports, addresses and parties are cleared first; the
        /// document table is not cleared in this method and is left to DajWszystkoBezDokumentow.
        /// </summary>
        public void DajDaneTransporty(DSTransporty ds)
        {
            // Clearing before reloading means FindByIdAdresu and FindByIdPodmiotu only see rows
            // from this load.
            ds.PPTransporty.Clear();
            ds.PPAdresy.Clear();
            ds.PPPodmioty.Clear();
            PPAdresy.DajWszystko(ds);
            PPPodmioty.DajWszystko(ds);
            PPTransporty.DajWszystko(ds);
            PPTransportDokumenty.DajWszystkoBezDokumentow(ds);
            //Dodajemy Custom kolumny
            ds.PPTransporty.BeginLoadData();

            foreach (DSTransporty.PPTransportyRow transport in ds.PPTransporty)
            {
                WypelnijDaneTransportuWDataSet(ds, transport);
            }

            ds.PPTransporty.EndLoadData();
        }

        /// <summary>
        /// Fills the display columns of one transport row from rows already in the same data set.
        /// Each related row is found through the id held in a named column. A null id, or an id
        /// with no loaded row, gives null, and the matching Cust column is then left as it was
        /// rather than cleared.
        /// </summary>
        private void WypelnijDaneTransportuWDataSet(DSTransporty ds, DSTransporty.PPTransportyRow transport)
        {
            // Column names are taken from the typed table, so the lookups follow any change to the
            // column names.
            DSTransporty.PPPodmiotyRow nadawca = DajPodmiotJezeliJestLubNull(transport, ds.PPTransporty.IdNadawcyColumn.ColumnName);
            DSTransporty.PPPodmiotyRow odbiorca = DajPodmiotJezeliJestLubNull(transport, ds.PPTransporty.IdOdbiorcyColumn.ColumnName);
            DSTransporty.PPAdresyRow nadawcaAdres = DajAdresJezeliJestLubNull(transport, ds.PPTransporty.IdAdresNadawcyColumn.ColumnName);
            DSTransporty.PPAdresyRow odbiorcaAdres = DajAdresJezeliJestLubNull(transport, ds.PPTransporty.IdAdresOdbiorcyColumn.ColumnName);
            DSTransporty.PPAdresyRow adresZaladunku = DajAdresJezeliJestLubNull(transport, ds.PPTransporty.IdAdresZaladunkuColumn.ColumnName);
            DSTransporty.PPPodmiotyRow przewoznik = DajPodmiotJezeliJestLubNull(transport, ds.PPTransporty.IdPrzewoznikColumn.ColumnName);
            DSTransporty.PPAdresyRow adresPrzewoznika = DajAdresJezeliJestLubNull(transport, ds.PPTransporty.IdAdresPrzewoznikaColumn.ColumnName);
            // TrAdresDostawy holds an address id like the IdAdres columns, so it goes through the
            // same address lookup.
            DSTransporty.PPAdresyRow adresDostawy = DajAdresJezeliJestLubNull(transport, ds.PPTransporty.TrAdresDostawyColumn.ColumnName);

            if (nadawca != null)
                transport.CustNadawca = DajOpisPodmiotu(nadawca);

            if (odbiorca != null)
                transport.CustOdbiorca = DajOpisPodmiotu(odbiorca);

            if (przewoznik != null)
                transport.CustPrzewoznik = DajOpisPodmiotu(przewoznik);


            if (odbiorcaAdres != null)
                transport.CustAdresOdbiorcy = DajOpisAdresu(odbiorcaAdres);

            if (adresDostawy != null)
                transport.CustAdresDostawy = DajOpisAdresu(adresDostawy);

            if (nadawcaAdres != null)
                transport.CustAdresNadawcy = DajOpisAdresu(nadawcaAdres);

            if (adresPrzewoznika != null)
                transport.CustAdresPrzewoznika = DajOpisAdresu(adresPrzewoznika);

            if (adresZaladunku != null)
                transport.CustAdresZaladunku = DajOpisAdresu(adresZaladunku);

            // TowarIlosc is formatted with N2 in the current culture, giving two decimals and
            // group separators, followed by a space and the unit. For example, 1234.5 with kg
            // gives "1,234.50 kg" under an English culture.
            transport.CustIloscTowaruJednostka = transport.TowarIlosc.ToString("N2") + " " + transport.TowarJednostka;

            // The status is computed from the PPTransportDokumenty rows currently in ds.
            StatusSENTEnum statusSent = UstalStatusSENT(ds, transport);

            transport.CustStatusSENT = StatusSENTEnumRozszerzenia.DajKod(statusSent);
            // Kierunek and Stan are parsed back into enums for the check. When the status does not
            // fit the direction and state, "Uwaga: " is put before the description. Bledny always
            // gets the prefix, and so does every transport whose direction is not Wychodzacy.
            transport.CustStatusSENTOpis = (CzyStatusSentPorawnyWStanie(statusSent, KierunekTransportuEnumParser.Parse(transport.Kierunek), StanTransportuEnumParser.Parse(transport.Stan)) ? "" : "Uwaga: ") + StatusSENTEnumRozszerzenia.DajOpis(statusSent);
        }

        /// <summary>
        /// Decides whether a SENT status fits a transport's direction and state. Bledny never fits,
        /// and any direction other than Wychodzacy returns false. For outgoing transports: in state
        /// Nieokreslony, Nieznany and NieZgloszono are rejected; in state Wyslany, the status must
        /// be ordered at or after WyslanoSent100; every other state accepts whatever status reaches
        /// it.
        /// </summary>
        public bool CzyStatusSentPorawnyWStanie(StatusSENTEnum statusSent, KierunekTransportuEnum kierunek, StanTransportuEnum stan)
        {
            if (statusSent == StatusSENTEnum.Bledny)
                return false;

            if (kierunek == KierunekTransportuEnum.Wychodzacy)
            {
                if (stan == StanTransportuEnum.Nieokreslony)
                {
                    if (statusSent == StatusSENTEnum.Nieznany || statusSent == StatusSENTEnum.NieZgloszono)
                        return false;

                    return true;
                }

                if (stan == StanTransportuEnum.Wyslany)
                {
                    // The comparison uses the numeric order of StatusSENTEnum, so reordering or
                    // renumbering its members changes which statuses pass.
                    if (statusSent < StatusSENTEnum.WyslanoSent100)
                        return false;

                    return true;
                }
                return true;
            }

            return false;
        }

        /// <summary>
        /// Derives the SENT status of a transport from its document rows in ds, matched by
        /// IdTransportu. Only outgoing transports get a specific status; other directions give
        /// Nieznany. Without a NumerSENT, the first SENT_100 and any answer correlated to it
        /// decide. With a NumerSENT, state Wprowadzony gives PotwierdzonoSent100 at once; otherwise
        /// the first SENT_102 and its correlated answer decide.
        /// </summary>
        public StatusSENTEnum UstalStatusSENT(DSTransporty ds, DSTransporty.PPTransportyRow transport)
        {
            // This is a deferred query, so each FirstOrDefault below enumerates it again over the
            // rows ds holds at that moment.
            var dokumentyTransportuSENT = ds.PPTransportDokumenty.Where(d => d.IdTransportu == transport.IdTransportu);
            // Kierunek is stored as a code string, so it is compared with the code of Wychodzacy,
            // not with the enum.
            if (transport.Kierunek == KierunekTransportuEnumRozszerzenia.DajKod(KierunekTransportuEnum.Wychodzacy))
            {
                if (string.IsNullOrEmpty(transport.NumerSENT))
                {
                    //JeszczeNieWyslano
                    var zgloszenieSent100 = dokumentyTransportuSENT.FirstOrDefault(d => d.TypDokumentu == CntrlFormularze.KodFormularzaSENT_100);
                    // Only the first SENT_100 in table order counts; any later ones are ignored.
                    if (zgloszenieSent100 != null)
                    {
                        // The answer is the first document whose NrRefKorelacja equals the
                        // submission's NrRef, compared as plain strings.
                        var odpowiedzWachlarzowaSent100Sent500 = dokumentyTransportuSENT.FirstOrDefault(d => d.NrRefKorelacja == zgloszenieSent100.NrRef);
                        if (odpowiedzWachlarzowaSent100Sent500 != null)
                        {
                            // A SENT_500 answer gives Bledny. A SENT_110 answer and any other
                            // correlated type both give Nieznany.
                            if (odpowiedzWachlarzowaSent100Sent500.TypDokumentu == CntrlFormularze.KodFormularzaSENT_500)
                            {
                                return StatusSENTEnum.Bledny;
                            }
                            else if (odpowiedzWachlarzowaSent100Sent500.TypDokumentu == CntrlFormularze.KodFormularzaSENT_110)
                            {
                                return StatusSENTEnum.Nieznany;
                            }
                            else
                            {
                                return StatusSENTEnum.Nieznany;
                            }
                        }

                        // A submission with no correlated answer yet counts as WyslanoSent100.
                        return StatusSENTEnum.WyslanoSent100;
                    }

                    // No SENT_100 document at all gives NieZgloszono.
                    return StatusSENTEnum.NieZgloszono;
                }
                else
                {
                    // Once a NumerSENT exists, state Wprowadzony alone gives PotwierdzonoSent100,
                    // without looking at documents.
                    if (transport.Stan == StanTransportuEnumRozszerzenia.DajKod(StanTransportuEnum.Wprowadzony))
                        return StatusSENTEnum.PotwierdzonoSent100;

                    var zgloszenieSent102 = dokumentyTransportuSENT.FirstOrDefault(d => d.TypDokumentu == CntrlFormularze.KodFormularzaSENT_102);
                    if (zgloszenieSent102 != null)
                    {
                        // Same correlation rule as for SENT_100. SENT_500 gives Bledny, SENT_112
                        // gives PotwierdzonoSent102, and any other type gives Nieznany.
                        var odpowiedzWachlarzowa500_112 = dokumentyTransportuSENT.FirstOrDefault(d => d.NrRefKorelacja == zgloszenieSent102.NrRef);
                        if (odpowiedzWachlarzowa500_112 != null)
                        {
                            if (odpowiedzWachlarzowa500_112.TypDokumentu == CntrlFormularze.KodFormularzaSENT_500)
                                return StatusSENTEnum.Bledny;
                            if (odpowiedzWachlarzowa500_112.TypDokumentu == CntrlFormularze.KodFormularzaSENT_112)
                                return StatusSENTEnum.PotwierdzonoSent102;

                            return StatusSENTEnum.Nieznany;
                        }

                        // A SENT_102 with no correlated answer yet.
                        return StatusSENTEnum.NiePotwierdzonoSent102;
                    }

                    // A NumerSENT is present but no SENT_102 has been stored.
                    return StatusSENTEnum.NieWyslanoSent102;
                }
            }

            // Reached for every direction other than Wychodzacy.
            return StatusSENTEnum.Nieznany;
        }

        /// <summary>
        /// Applies a SENT_110 form to the transport through CntrlFormularze, saves the transport
        /// with Modyfikuj and records the form as a transport document, all in one scope. The
        /// stored document gets an empty NrRef, the given correlation reference, no send date and
        /// czyBledny false.
        /// </summary>
        internal void DopiszSent110DlaTransportu(Formularz formularz, int idTransportu, string daneWprowadzoneNrRefKorel, DateTime dataOdebraniaDokumentu)
        {
            CntrlFormularze cntrl = new CntrlFormularze(upr);

            using (ITransakcjaBD trans = IoC.DajObiekt<ITransakcjaBD>())
            {
                // The transport is loaded inside the scope, so the read, the update and the
                // document insert share one ITransakcjaBD.
                PPTransporty transport = PPTransporty.DajObiekt(idTransportu);

                cntrl.UzupelnijTranportODaneSent110(transport, formularz);

                transport.Modyfikuj();

                DopiszDokumentTransportu(idTransportu, formularz, string.Empty, daneWprowadzoneNrRefKorel, null, dataOdebraniaDokumentu, false);

                // Reached only if nothing above threw; an exception leaves the using block without
                // calling ZatwierdzPrzyDispose.
                trans.ZatwierdzPrzyDispose();
            }
        }

        /// <summary>
        /// Records a SENT_112 form as a transport document only. Unlike the SENT_110 variant, the
        /// transport row itself is not changed here.
        /// </summary>
        internal void DopiszSent112DlaTransportu(Formularz formularz, int idTransportu, string daneWprowadzoneNrRefKorel, DateTime dataOdebraniaDokumentu)
        {
            CntrlFormularze cntrl = new CntrlFormularze(upr);

            using (ITransakcjaBD trans = IoC.DajObiekt<ITransakcjaBD>())
            {
                DopiszDokumentTransportu(idTransportu, formularz, string.Empty, daneWprowadzoneNrRefKorel, null, dataOdebraniaDokumentu, false);
                trans.ZatwierdzPrzyDispose();
            }
        }

        /// <summary>
        /// Loads every document row of the transport into ds.
        /// </summary>
        internal void DajDokumentTransportu(int idTransportu, DSTransporty ds)
        {
            PPTransportDokumenty.DajDokumentyTransportu(idTransportu, ds);
        }

        /// <summary>
        /// Loads only the document rows whose form code matches kodFormularza.
        /// </summary>
        internal void DajDokumentTransportu(int idTransportu, string kodFormularza, DSTransporty ds)
        {
            PPTransportDokumenty.DajDokumentyTransportuOTypie(idTransportu, kodFormularza, ds);
        }

        /// <summary>
        /// Builds the default loading address from global parameters of the current company period.
        /// It returns null only when all five parameters are missing or blank. Otherwise a missing
        /// parameter becomes an empty string, and the country is always set to PL.
        /// </summary>
        internal PPAdresy DajDomyslnyAdresZaladunku()
        {
            DSXParGlob parametry = new DSXParGlob();

            // All parameters of the period are loaded once into parametry and then picked by key.
            // The period is cast to short for FindByOkresOSyParam.
            PPParGlob.DajWszystkoJakoXParGlob(CntrlXOkresy.okresFirmy.okresO, parametry);

            DSXParGlob.XParGlobRow kodPoczt = parametry.XParGlob.FindByOkresOSyParam((short)CntrlXOkresy.okresFirmy.okresO, "AdZalKodPoczt");
            DSXParGlob.XParGlobRow miasto = parametry.XParGlob.FindByOkresOSyParam((short)CntrlXOkresy.okresFirmy.okresO, "AdZalMiasto");
            DSXParGlob.XParGlobRow domNr = parametry.XParGlob.FindByOkresOSyParam((short)CntrlXOkresy.okresFirmy.okresO, "AdZalNrDomu");
            DSXParGlob.XParGlobRow mieszkanieNr = parametry.XParGlob.FindByOkresOSyParam((short)CntrlXOkresy.okresFirmy.okresO, "AdZalNrLokalu");
            // The AdZalUlica value held in miejscowosc is written to ulica below, while the
            // address's miejscowosc comes from AdZalMiasto.
            DSXParGlob.XParGlobRow miejscowosc = parametry.XParGlob.FindByOkresOSyParam((short)CntrlXOkresy.okresFirmy.okresO, "AdZalUlica");

            // The nested ifs act as one AND: null is returned only if all five values are null or
            // whitespace. A single filled value, for example only AdZalMiasto, gives an address
            // with that city and the other fields empty.
            if (kodPoczt == null || string.IsNullOrWhiteSpace(kodPoczt.TekstParam))
                if (miasto == null || string.IsNullOrWhiteSpace(miasto.TekstParam))
                    if (domNr == null || string.IsNullOrWhiteSpace(domNr.TekstParam))
                        if (mieszkanieNr == null || string.IsNullOrWhiteSpace(mieszkanieNr.TekstParam))
                            if (miejscowosc == null || string.IsNullOrWhiteSpace(miejscowosc.TekstParam))
                                return null;

            // A parameter row that exists but holds only whitespace is copied as it is, not
            // replaced with an empty string.
            return new PPAdresy()
            {
                syKraj = "PL",
                kodPocztowy = (kodPoczt != null) ? kodPoczt.TekstParam : "",
                miejscowosc = (miasto != null) ? miasto.TekstParam : "",
                nrDomu = (domNr != null) ? domNr.TekstParam : "",
                nrLokalu = (mieszkanieNr != null) ? mieszkanieNr.TekstParam : "",
                ulica = (miejscowosc != null) ? miejscowosc.TekstParam : ""
            };
        }

        /// <summary>
        /// Pobiera ustawienia firmy z XFirmaCechy, tworzy obiekt można od razu dopisać, jest tworzony jako zmienna i nie jest nigdzie zapisywany
        /// </summary>
        /// <returns></returns>
        public PPPodmioty DajDaneFirmyJakoPodmiot()
        {
            // A new PPPodmioty is returned even when no active XFC record exists, so this method
            // never returns null; in that case all fields keep their defaults.
            PPPodmioty podmiot = new PPPodmioty();
            XFirmaCechy firma = XFirmaCechy.DajObiektAktywny(CntrlXOkresy.okresFirmy.okresO, "XFC");
            if (firma != null)//Zakladam, że zawsze będie firma, sprawdzanie tylko na wszelki wypadek
            {
                podmiot.sySlow = "XFC";
                string nazwaPelna;
                // For legal form F, the name is naFirmy4, a space, then naFirmy3, with a blank
                // part becoming an empty string but the space kept; naFirmy4 "A" with a blank
                // naFirmy3 gives "A ". For other forms, parts 1 to 4 are joined up to the first
                // blank one.
                if (firma.syFormyPraw != "F")
                    nazwaPelna = DajNazwePelnaFirmy(firma.naFirmy1, firma.naFirmy2, firma.naFirmy3, firma.naFirmy4);
                else
                    nazwaPelna = ((string.IsNullOrWhiteSpace(firma.naFirmy4)) ? string.Empty : firma.naFirmy4) + " " + ((string.IsNullOrWhiteSpace(firma.naFirmy3)) ? string.Empty : firma.naFirmy3);

                podmiot.nazwaPodmiotu = nazwaPelna;
                string nipBezMyslnikow = string.Empty;
                // Dashes and spaces are removed from the NIP, so "123-456-78-90" becomes
                // "1234567890". A blank NIP leaves an empty string, but rdIdPodatkowej is still
                // set to the NIP code.
                if (!string.IsNullOrWhiteSpace(firma.nIP))
                    nipBezMyslnikow = firma.nIP.Replace("-", "").Replace(" ", "");

                podmiot.rdIdPodatkowej = RIdPodatkowejEnumRozszerzenia.DajKod(RIdPodatkowejEnum.NIP);
                podmiot.nrIdPodatkowej = nipBezMyslnikow;
            }

            return podmiot;
        }

        /// <summary>
        /// A null id gives null without any lookup; otherwise the result is whatever
        /// PPAdresy.DajObiekt returns.
        /// </summary>
        internal PPAdresy DajAdres(int? idAdresu)
        {
            if (idAdresu == null)
                return null;

            return PPAdresy.DajObiekt(idAdresu.Value);
        }

        /// <summary>
        /// Same null rule as DajAdres, applied to parties.
        /// </summary>
        internal PPPodmioty DajPodmiot(int? idPodmiotu)
        {
            if (idPodmiotu == null)
                return null;

            return PPPodmioty.DajObiekt(idPodmiotu.Value);
        }

        /// <summary>
        /// Pobiera adres firmy tworzy obiekt można od razu dopisać, jest tworzony jako zmienna i nie jest nigdzie zapisywany
        /// </summary>
        /// <returns></returns>
        internal PPAdresy DajAdresFirmy()
        {
            // As in DajDaneFirmyJakoPodmiot, the result is never null. Without an active XFC
            // record every field, syKraj included, keeps its PPAdresy default.
            PPAdresy adres = new PPAdresy();
            XFirmaCechy firma = XFirmaCechy.DajObiektAktywny(CntrlXOkresy.okresFirmy.okresO, "XFC");
            if (firma != null)//Zakladam, że zawsze będie firma, sprawdzanie tylko na wszelki wypadek
            {
                // The city name comes from XSlMiast through idMiejscowosc; if that lookup returns
                // null, miejscowosc is left unset.
                XSlMiast mieszkanieNr = XSlMiast.DajObiekt(firma.idMiejscowosc);
                if (mieszkanieNr != null)
                    adres.miejscowosc = mieszkanieNr.nMiasta;

                adres.kodPocztowy = firma.kodPoczt;
                adres.nrDomu = firma.nrDomu;
                // A blank nrLokalu is skipped, so the field keeps its default instead of getting
                // whitespace.
                if (!string.IsNullOrWhiteSpace(firma.nrLokalu))
                    adres.nrLokalu = firma.nrLokalu;
                
                adres.ulica = firma.ulica;
                adres.syKraj = "PL";
            }

            return adres;
        }

        /// <summary>
        /// Tworzy obiekt Podmiot, ale nie dopisuje go.
        /// </summary>
        /// <param name="kth"></param>
        /// <returns></returns>
        public PPPodmioty DajDaneKontrahentaJakoPodmiot(DSOknoDokumentu.XSlKthRow kth)
        {
            // Builds the party from the contractor row; the object is only created here, and
            // nothing is called on it to store it.
            PPPodmioty podmiot = new PPPodmioty();

            podmiot.sySlow = kth.SySlow;
            podmiot.syKth = kth.SyKth;

            // The name is NaKth1 to NaKth4 joined up to the first blank part. If NaKth1 is blank
            // the result is empty, and the short name NaSkrKth is used instead.
            podmiot.nazwaPodmiotu = DajNazwePelnaFirmy(kth.NaKth1, kth.NaKth2, kth.NaKth3, kth.NaKth4);

            if (string.IsNullOrWhiteSpace(podmiot.nazwaPodmiotu))
                podmiot.nazwaPodmiotu = kth.NaSkrKth;

            // A null SyKraj skips the country lookup, which sends the party to the NIP branch.
            XPanstwa panstwo = kth.IsSyKrajNull() ? null : XPanstwa.DajObiekt(kth.SyKraj);

            // Only a country other than PL that is flagged czyUE gets a VATUE id, written as the
            // country code, a space, then NIPUE, as in "DE 123456789". PL, non-EU and unknown
            // countries get the plain NIP, copied with its dashes.
            if (panstwo != null && kth.SyKraj != "PL" && panstwo.czyUE)
            {
                podmiot.rdIdPodatkowej = RIdPodatkowejEnumRozszerzenia.DajKod(RIdPodatkowejEnum.VATUE);
                podmiot.nrIdPodatkowej = kth.SyKraj + " " + kth.NIPUE;
            }
            else
            {
                podmiot.rdIdPodatkowej = RIdPodatkowejEnumRozszerzenia.DajKod(RIdPodatkowejEnum.NIP);
                podmiot.nrIdPodatkowej = kth.NIP;
            }

            return podmiot;
        }

        internal PPAdresy DajAdresKontrahenta(DSOknoDokumentu.XSlKthRow kth)
        {
            // Copies the contractor's address, with a null country becoming PL. The city comes
            // from IdMiejscowosc when it is set, otherwise from IdPocztaMiejsc. If the chosen id
            // finds no XSlMiast, the city stays unset and the other id is not tried.
            PPAdresy adres = new PPAdresy();

            adres.syKraj = (kth.IsSyKrajNull()) ? "PL" : kth.SyKraj;
            adres.ulica = kth.Ulica;
            adres.nrDomu = kth.NrDomu;
            adres.nrLokalu = kth.NrLokalu;
            adres.kodPocztowy = kth.KodPoczt;

            if (!kth.IsIdMiejscowoscNull())
            {
                XSlMiast miejscowosc = XSlMiast.DajObiekt((int)kth.IdMiejscowosc);

                if (miejscowosc != null)
                    adres.miejscowosc = miejscowosc.nMiasta;
            }
            else if (!kth.IsIdPocztaMiejscNull())
            {
                XSlMiast miejscowosc = XSlMiast.DajObiekt((int)kth.IdPocztaMiejsc);

                if (miejscowosc != null)
                    adres.miejscowosc = miejscowosc.nMiasta;
            }

            return adres;
        }

        public KodOpis[] DajAsortymentZKAIM()
        {
            List<KodOpis> xx = new List<KodOpis>();

            return xx.ToArray();
        }

        /// <summary>
        /// Each getter from here on reads one PPParGlob entry of the current company period by its
        /// key and returns whatever DajObiekt gives for it.
        /// </summary>
        public PPParGlob DajParametrDomyslnyKodCN()
        {
            return PPParGlob.DajObiekt(CntrlXOkresy.okresFirmy.okresO, "KodCN");
        }

        public PPParGlob DajParametrDomyslnyLoginSENT()
        {
            return PPParGlob.DajObiekt(CntrlXOkresy.okresFirmy.okresO, "SENT10Login");
        }

        public PPParGlob DajParametrDomyslneHasloSENT()
        {
            return PPParGlob.DajObiekt(CntrlXOkresy.okresFirmy.okresO, "SENT11Haslo");
        }

        public PPParGlob DajParametrAutomatycznaKomunikacjaSENT()
        {
            return PPParGlob.DajObiekt(CntrlXOkresy.okresFirmy.okresO, "SENT30Auto");
        }

        public PPParGlob DajParametrCzyBramkaTestowaSENT()
        {
            return PPParGlob.DajObiekt(CntrlXOkresy.okresFirmy.okresO, "SENT40BramkaTest");
        }

        public PPParGlob DajParametrDomyslneImieOsobySENT()
        {
            return PPParGlob.DajObiekt(CntrlXOkresy.okresFirmy.okresO, "SENT20Imie");
        }

        public PPParGlob DajParametrDomyslneNazwiskoOsobySENT()
        {
            return PPParGlob.DajObiekt(CntrlXOkresy.okresFirmy.okresO, "SENT21Nazwisko");
        }

        /// <summary>
        /// Fixed lists like this one are built fresh on each call; the first KodOpis argument is
        /// the code and the second its description.
        /// </summary>
        public KodOpis[] DajJednostkiMiary()
        {
            return new List<KodOpis>()
            {
                new KodOpis("ltr","Litr"),
                new KodOpis("m3","Metr sześcienny"),
                new KodOpis("kg","Kilogram")
            }.ToArray();
        }

        /// <summary>
        /// The codes are 0, 2, 3, 4 and 5; this list has no code 1.
        /// </summary>
        public KodOpis[] DajSlownikStatusSent()
        {
            return new List<KodOpis>()
            {
                new KodOpis("0","zarejestrowany(zgłoszenie SENT przyjęte)"),
                new KodOpis("2","kompletny (zgłoszenie zarejestrowane i uzupełnione o dane przewoźnika)"),
                new KodOpis("3","zamknięty (zgłoszenie zamknięte)"),
                new KodOpis("4","anulowany (zgłoszenie anulowane)"),
                new KodOpis("5","zamknięty systemowo (zgłoszenie przeterminowane, zamknięte przez System SENT)")
            }.ToArray();
        }

        /// <summary>
        /// Message codes 1 to 9 with their descriptions, used to describe SENT_500 answers.
        /// </summary>
        public KodOpis[] DajSlownikKodyWiadomosciSENT500()
        {
            return new List<KodOpis>()
            {
                new KodOpis("1","Rekord zaktualizowany"),
                new KodOpis("2","Błąd walidacji PDR"),
                new KodOpis("3","Błąd walidacji biznesowej jedno z pól NIP lub NumerIdentyfikatora musi być wypełnione"),
                new KodOpis("4","Błąd zgłoszenie zamkniete"),
                new KodOpis("5","Błąd zgłoszenie anulowane"),
                new KodOpis("6","Błąd nie znaleziono klucza dla numeru Sent"),
                new KodOpis("7","Błąd wewnętrzny"),
                new KodOpis("8","Błąd dokument xml niezgodny ze schematem"),
                new KodOpis("9","Błąd dokument z identyczną sumą kntrolną istnieje w systemie Sent")
            }.ToArray();
        }

        /// <summary>
        /// Deletes a transport together with its sender and recipient parties, their addresses, the
        /// loading address and all its documents, in one scope. The foreign ids are set to null and
        /// saved with Modyfikuj before the referenced rows are deleted, and the transport row goes
        /// last. The carrier, carrier address and delivery address are not changed in this method.
        /// </summary>
        internal void UsunTransport(int idTransportu)
        {
            using (ITransakcjaBD trans = IoC.DajObiekt<ITransakcjaBD>())
            {
                PPTransporty transport = PPTransporty.DajObiekt(idTransportu);
                PPPodmioty nadawca = null;
                PPPodmioty odbiorca = null;
                PPAdresy nadawcaAdres = null;
                PPAdresy odbiorcaAdres = null;
                PPAdresy adresZaladunku = null;

                // Each referenced object is loaded before its id is set to null, because the id is
                // needed for the lookup.
                if (transport.idNadawcy != null)
                {
                    nadawca = PPPodmioty.DajObiekt(transport.idNadawcy.Value);
                    transport.idNadawcy = null;
                }

                if (transport.idOdbiorcy != null)
                {
                    odbiorca = PPPodmioty.DajObiekt(transport.idOdbiorcy.Value);
                    transport.idOdbiorcy = null;
                }

                if (transport.idAdresNadawcy != null)
                {
                    nadawcaAdres = PPAdresy.DajObiekt(transport.idAdresNadawcy);
                    transport.idAdresNadawcy = null;
                }

                if (transport.idAdresOdbiorcy != null)
                {
                    odbiorcaAdres = PPAdresy.DajObiekt(transport.idAdresOdbiorcy);
                    transport.idAdresOdbiorcy = null;
                }

                if (transport.idAdresZaladunku != null)
                {
                    adresZaladunku = PPAdresy.DajObiekt(transport.idAdresZaladunku);
                    transport.idAdresZaladunku = null;
                }

                DSTransporty ds = new DSTransporty();
                // Document rows are read into a separate data set and deleted one by one through
                // PPTransportDokumenty objects built from the rows.
                DajDokumentTransportu(transport.idTransportu.Value, ds);

                foreach (DSTransporty.PPTransportDokumentyRow tdoc in ds.PPTransportDokumenty)
                {
                    PPTransportDokumenty doc = PPTransportDokumenty.DataRow2PPTransportDokumenty(tdoc);

                    doc.Usun();
                }

                // The nulled ids are saved before parties and addresses are deleted, so the
                // transport no longer points at them when Usun runs.
                transport.Modyfikuj();

                if (nadawca != null)
                    nadawca.Usun();

                if (odbiorca != null)
                    odbiorca.Usun();

                if (nadawcaAdres != null)
                    nadawcaAdres.Usun();

                if (odbiorcaAdres != null)
                    odbiorcaAdres.Usun();

                if (adresZaladunku != null)
                    adresZaladunku.Usun();

                // Deleted only after its documents and related rows.
                transport.Usun();

                trans.ZatwierdzPrzyDispose();
            }
        }

        /// <summary>
        /// Withdraws the shipping data, in one scope. It detaches and deletes the carrier, the
        /// carrier address and the delivery address, and deletes every SENT_102 document with all
        /// SENT_500 documents correlated to it. Other documents and the sender, recipient and
        /// loading data stay.
        /// </summary>
        internal void WycofajInformacjeOWysylce(int idTransportu)
        {
            using (ITransakcjaBD trans = IoC.DajObiekt<ITransakcjaBD>())
            {
                PPTransporty transport = PPTransporty.DajObiekt(idTransportu);

                PPPodmioty przewoznik = null;
                PPAdresy adresPrzewoznika = null;
                PPAdresy adresDostawy = null;

                if (transport.idPrzewoznik != null)
                {
                    przewoznik = PPPodmioty.DajObiekt(transport.idPrzewoznik.Value);
                    transport.idPrzewoznik = null;
                }

                if (transport.idAdresPrzewoznika != null)
                {
                    adresPrzewoznika = PPAdresy.DajObiekt(transport.idAdresPrzewoznika);
                    transport.idAdresPrzewoznika = null;
                }

                if (transport.trAdresDostawy != null)
                {
                    adresDostawy = PPAdresy.DajObiekt(transport.trAdresDostawy);
                    transport.trAdresDostawy = null;
                }

                DSTransporty ds102 = new DSTransporty();
                DajDokumentTransportu(transport.idTransportu.Value, CntrlFormularze.KodFormularzaSENT_102, ds102);

                DSTransporty ds500 = new DSTransporty();
                // SENT_500 rows are loaded once and then filtered for each SENT_102 by
                // NrRefKorelacja. SENT_500 rows not correlated to any SENT_102 stay stored.
                DajDokumentTransportu(transport.idTransportu.Value, CntrlFormularze.KodFormularzaSENT_500, ds500);

                foreach (DSTransporty.PPTransportDokumentyRow row102 in ds102.PPTransportDokumenty)
                {
                    PPTransportDokumenty dokSent102 = PPTransportDokumenty.DataRow2PPTransportDokumenty(row102);

                    //Może być wiele 500 jednocześie na różne zdarzenia pasujące do jednego zgłoszenia 102, usuwamy wszystkie
                    List<DSTransporty.PPTransportDokumentyRow> rows500 = ds500.PPTransportDokumenty.Where(d => d.NrRefKorelacja == dokSent102.nrRef).ToList();
                    foreach (DSTransporty.PPTransportDokumentyRow row500 in rows500)
                    {
                        PPTransportDokumenty dokSent500 = PPTransportDokumenty.DataRow2PPTransportDokumenty(row500);
                        dokSent500.Usun();
                    }

                    // Each SENT_102 is deleted after its correlated SENT_500 answers.
                    dokSent102.Usun();
                }

                // The cleared carrier and address ids are saved before those rows are deleted.
                transport.Modyfikuj();

                if (przewoznik != null)
                    przewoznik.Usun();

                if (adresPrzewoznika != null)
                    adresPrzewoznika.Usun();

                if (adresDostawy != null)
                    adresDostawy.Usun();

                trans.ZatwierdzPrzyDispose();
            }
        }

        /// <summary>
        /// Document kind codes offered for the transport document fields.
        /// </summary>
        public KodOpis[] DajRodzajeDokumentuTransportowego()
        {
            return new List<KodOpis>()
            {
                new KodOpis("CMR","Międzynarodowy List Przewozowy CMR"),
                new KodOpis("LIST","List przewozowy"),
                new KodOpis("INNY","Inny")
            }.ToArray();
        }

        /// <summary>
        /// Writes a new outgoing transport with its two parties and three addresses in one scope.
        /// Each related object gets Dopisz first, and its id is then copied into the transport, so
        /// the ids must be set by the time they are read. All six arguments are dereferenced, so
        /// none may be null.
        /// </summary>
        public void DopiszTransportWychodzacy(PPTransporty transport, PPPodmioty nadawca, PPPodmioty odbiorca, PPAdresy nadawcaAdres,
                                              PPAdresy odbiorcaAdres, PPAdresy adresZaladunku)
        {
            using (ITransakcjaBD trans = IoC.DajObiekt<ITransakcjaBD>())
            {
                nadawca.Dopisz();
                odbiorca.Dopisz();
                nadawcaAdres.Dopisz();
                odbiorcaAdres.Dopisz();
                adresZaladunku.Dopisz();

                transport.idNadawcy = nadawca.idPodmiotu;
                transport.idAdresNadawcy = nadawcaAdres.idAdresu;

                transport.idOdbiorcy = odbiorca.idPodmiotu;
                transport.idAdresOdbiorcy = odbiorcaAdres.idAdresu;

                transport.idAdresZaladunku = adresZaladunku.idAdresu;
                transport.Dopisz();
                trans.ZatwierdzPrzyDispose();
            }
        }

        /// <summary>
        /// Attaches the carrier, the carrier address and an optional delivery address to an
        /// existing transport, then saves it with Modyfikuj. The carrier and its address must not
        /// be null; a null delivery address leaves trAdresDostawy unchanged.
        /// </summary>
        public void DopiszTransportWychodzacyWyslanie(PPTransporty transport, PPPodmioty przewoznik, PPAdresy przewoznikAdres,
                                                        PPAdresy adresDostawy)
        {
            using (ITransakcjaBD trans = IoC.DajObiekt<ITransakcjaBD>())
            {
                przewoznik.Dopisz();
                transport.idPrzewoznik = przewoznik.idPodmiotu;
                przewoznikAdres.Dopisz();
                transport.idAdresPrzewoznika = przewoznikAdres.idAdresu;

                if (adresDostawy != null)
                {
                    adresDostawy.Dopisz();
                    transport.trAdresDostawy = adresDostawy.idAdresu;
                }

                transport.Modyfikuj();
                trans.ZatwierdzPrzyDispose();
            }
        }

        /// <summary>
        /// Creates the next document of a transport. idDokumentu is the last id for that transport
        /// plus one, so a last id of 4 gives 5, and numbering is per transport. Null reference
        /// strings are stored as empty strings, and the type and content come from the form. No
        /// transaction is opened here; callers supply one.
        /// </summary>
        internal PPTransportDokumenty DopiszDokumentTransportu(int idTransportu, Formularz daneWprowadzoneFormularz, string nrRef,
                        string nrRefKorel, DateTime? dataWyslania, DateTime? dataOdebrania, bool czyBledny)
        {
            PPTransportDokumenty dokument = new PPTransportDokumenty();

            dokument.idTransportu = idTransportu;
            dokument.idDokumentu = PPTransportDokumenty.DajOstatniIdDokumentuTransportu(idTransportu) + 1;
            dokument.dataWyslania = dataWyslania;
            dokument.dataOtrzymania = dataOdebrania;
            dokument.nrRef = nrRef ?? "";
            dokument.nrRefKorelacja = nrRefKorel ?? "";
            dokument.typDokumentu = daneWprowadzoneFormularz.TypDokumentu;
            dokument.dokument = daneWprowadzoneFormularz.Dokument;
            dokument.czyBledny = czyBledny;

            dokument.Dopisz();

            return dokument;
        }

        /// <summary>
        /// Overwrites every editable field of an existing document, type and content included, with
        /// the same null-to-empty rule for references. idTransportu and idDokumentu stay as the
        /// key.
        /// </summary>
        internal PPTransportDokumenty ZmienDokumentTransportu(int idTransportu, int idDokumentu, Formularz daneWprowadzoneFormularz, string nrRef,
                        string nrRefKorel, DateTime? dataWyslania, DateTime? dataOdebrania, bool czyBledny)
        {
            PPTransportDokumenty dokument = PPTransportDokumenty.DajObiekt(idTransportu, idDokumentu);

            dokument.dataWyslania = dataWyslania;
            dokument.dataOtrzymania = dataOdebrania;
            dokument.nrRef = nrRef ?? "";
            dokument.nrRefKorelacja = nrRefKorel ?? "";
            dokument.typDokumentu = daneWprowadzoneFormularz.TypDokumentu;
            dokument.dokument = daneWprowadzoneFormularz.Dokument;
            dokument.czyBledny = czyBledny;
            dokument.Modyfikuj();
            return dokument;
        }

        internal PPTransportDokumenty DajTransportDokument(int idTransportu, int idDokumentu)
        {
            return PPTransportDokumenty.DajObiekt(idTransportu, idDokumentu);
        }

        /// <summary>
        /// Collects the transport and its related objects; each null id gives a null member through
        /// DajPodmiot or DajAdres. Wynik.Transport is dereferenced without a check, so
        /// PPTransporty.DajObiekt must return an object for this id.
        /// </summary>
        public DaneTransportu DajDaneTransportu(int idTransportu)
        {
            DaneTransportu wynik = new DaneTransportu();

            wynik.Transport = PPTransporty.DajObiekt(idTransportu);
            wynik.Nadawca = DajPodmiot(wynik.Transport.idNadawcy);
            wynik.Odbiorca = DajPodmiot(wynik.Transport.idOdbiorcy);
            wynik.Przewoznik = DajPodmiot(wynik.Transport.idPrzewoznik);
            wynik.NadawcaAdres = DajAdres(wynik.Transport.idAdresNadawcy);
            wynik.OdbiorcaAdres = DajAdres(wynik.Transport.idAdresOdbiorcy);
            wynik.PrzewoznikAdres = DajAdres(wynik.Transport.idAdresPrzewoznika);
            wynik.AdresZaladunku = DajAdres(wynik.Transport.idAdresZaladunku);
            wynik.AdresDostawy = DajAdres(wynik.Transport.trAdresDostawy);
            return wynik;
        }

        /// <summary>
        /// Saves a DaneTransportu in one scope. Each party and address slot is reconciled against
        /// the id currently on the transport, and the helper updates that id in place. Only then is
        /// the transport row written: Modyfikuj when idTransportu is set, Dopisz otherwise.
        /// </summary>
        public void ZapiszTransport(DaneTransportu dane)
        {
            using (ITransakcjaBD trans = IoC.DajObiekt<ITransakcjaBD>())
            {
                // Passing the transport's id field by ref lets the helper set or clear it; the
                // transport is written after these calls, so the new ids are included.
                DopiszZmienUsunPodmiotTransportu(ref dane.Transport.idNadawcy, dane.Nadawca);
                DopiszZmienUsunPodmiotTransportu(ref dane.Transport.idOdbiorcy, dane.Odbiorca);
                DopiszZmienUsunPodmiotTransportu(ref dane.Transport.idPrzewoznik, dane.Przewoznik);
                DopiszZmienUsunAdresTransportu(ref dane.Transport.idAdresNadawcy, dane.NadawcaAdres);
                DopiszZmienUsunAdresTransportu(ref dane.Transport.idAdresOdbiorcy, dane.OdbiorcaAdres);
                DopiszZmienUsunAdresTransportu(ref dane.Transport.idAdresPrzewoznika, dane.PrzewoznikAdres);
                DopiszZmienUsunAdresTransportu(ref dane.Transport.idAdresZaladunku, dane.AdresZaladunku);
                DopiszZmienUsunAdresTransportu(ref dane.Transport.trAdresDostawy, dane.AdresDostawy);

                if (dane.Transport.idTransportu != null)
                    dane.Transport.Modyfikuj();
                else
                    dane.Transport.Dopisz();

                trans.ZatwierdzPrzyDispose();
            }
        }

        /// <summary>
        /// Reconciles one party slot. A current id with a new object of the same id gives
        /// Modyfikuj. A current id with a new object of another id, or of none, removes the old
        /// party with UsunPodmiot, then modifies or adds the new one. A current id with no new
        /// object removes the old party and sets the id to null. No current id with a new object
        /// modifies or adds it. Example: current 7, new with id 9, removes 7, modifies 9 and stores
        /// 9.
        /// </summary>
        private void DopiszZmienUsunPodmiotTransportu(ref int? idPodmiotuAktualny, PPPodmioty podmiotNowy)
        {
            if (idPodmiotuAktualny != null)
            {
                if (podmiotNowy != null)
                {
                    if (podmiotNowy.idPodmiotu == null || idPodmiotuAktualny.Value != podmiotNowy.idPodmiotu.Value)
                        PPPodmioty.UsunPodmiot(idPodmiotuAktualny.Value);

                    if (podmiotNowy.idPodmiotu != null)
                        podmiotNowy.Modyfikuj();
                    else
                        podmiotNowy.Dopisz();

                    // Reading .Value assumes Dopisz or Modyfikuj left idPodmiotu set; a null here
                    // throws InvalidOperationException.
                    idPodmiotuAktualny = podmiotNowy.idPodmiotu.Value;
                    return;
                }
                
                PPPodmioty.UsunPodmiot(idPodmiotuAktualny.Value);
                idPodmiotuAktualny = null;
                return;
            }
            
            if (podmiotNowy != null)
            {
                if (podmiotNowy.idPodmiotu != null)
                    podmiotNowy.Modyfikuj();
                else
                    podmiotNowy.Dopisz();

                idPodmiotuAktualny = podmiotNowy.idPodmiotu.Value;
                return;
            }
        }

        /// <summary>
        /// Same cases as the party version, for an address slot; PPAdresy.UsunAdres removes a
        /// replaced or dropped address.
        /// </summary>
        private void DopiszZmienUsunAdresTransportu(ref int? idAdresuAktualny, PPAdresy adresNowy)
        {
            if (idAdresuAktualny != null)
            {
                if (adresNowy != null)
                {
                    if (adresNowy.idAdresu == null || idAdresuAktualny.Value != adresNowy.idAdresu.Value)
                        PPAdresy.UsunAdres(idAdresuAktualny.Value);

                    if (adresNowy.idAdresu != null)
                        adresNowy.Modyfikuj();
                    else
                        adresNowy.Dopisz();

                    idAdresuAktualny = adresNowy.idAdresu.Value;
                    return;
                }
                
                PPAdresy.UsunAdres(idAdresuAktualny.Value);
                idAdresuAktualny = null;
                return;
            }
            
            if (adresNowy != null)
            {
                if (adresNowy.idAdresu != null)
                    adresNowy.Modyfikuj();
                else
                    adresNowy.Dopisz();

                idAdresuAktualny = adresNowy.idAdresu.Value;
                return;
            }
        }

        /// <summary>
        /// Finds a contractor by NIP after removing dashes and spaces. It returns null for empty
        /// input, for no match, and also when several contractors match, because only a single row
        /// is accepted.
        /// </summary>
        internal XSlKth DajKthZBazyWgNip(string nip)
        {
            XSlKth kthWybrany = null;

            if (!string.IsNullOrEmpty(nip))
            {
                nip = nip.Replace("-", "").Replace(" ", "");

                DataTable dane = XSlKth.DajXSlKthZNIPKlucz(nip);

                if (dane.Rows.Count == 1)
                    kthWybrany = XSlKth.DataRow2XSlKth(dane.Rows[0]);
            }

            return kthWybrany;
        }

        /// <summary>
        /// Same rule as the NIP lookup, using the EU VAT number query.
        /// </summary>
        internal XSlKth DajKthZBazyWgNipUE(string nipUE)
        {
            XSlKth kthWybrany = null;

            if (!string.IsNullOrEmpty(nipUE))
            {
                nipUE = nipUE.Replace("-", "").Replace(" ", "");

                DataTable dane = XSlKth.DajXSlKthZNIPUE(nipUE);

                if (dane.Rows.Count == 1)
                    kthWybrany = XSlKth.DataRow2XSlKth(dane.Rows[0]);
            }

            return kthWybrany;
        }

        /// <summary>
        /// Compares the party with the company built by DajDaneFirmyJakoPodmiot. Both the id type
        /// code and the id number must match, with dashes and spaces removed on both sides, so
        /// "123-456 78 90" equals "1234567890". A null party gives false.
        /// </summary>
        internal bool CzyPodmiotWlasny(PPPodmioty podmiot)
        {
            bool wynik = false;
            if (podmiot != null)
            {
                var podmiotFirmyPwz = DajDaneFirmyJakoPodmiot();
                if (podmiotFirmyPwz != null)
                {
                    if (podmiotFirmyPwz.rdIdPodatkowej == podmiot.rdIdPodatkowej && podmiotFirmyPwz.nrIdPodatkowej.Replace("-", "").Replace(" ", "") == podmiot.nrIdPodatkowej.Replace("-", "").Replace(" ", ""))
                        wynik = true;
                }
            }

            return wynik;
        }

        /// <summary>
        /// Adds a placeholder transport known only by its SENT number and keys. An empty numerSent
        /// throws ArgumentException before anything is written, and null keys become empty strings.
        /// Text fields are set to empty, quantity and weight to zero, and direction and state to
        /// their Nieokreslony codes. The object passed to Dopisz is returned.
        /// </summary>
        public PPTransporty DopiszPustyTransport(string numerSent, string kluczSentNadawcy, string kluczSentPrzewoznika,
                                                                string kluczSentOdbiorcy)
        {
            if (string.IsNullOrEmpty(numerSent))
                throw new ArgumentException("Numer SENT musi być wypełniony", "numerSent");

            PPTransporty transport = new PPTransporty();

            // kierunek takes only the first character of the direction code, while stan keeps the
            // full state code.
            transport.kierunek = KierunekTransportuEnumRozszerzenia.DajKod(KierunekTransportuEnum.Nieokreslony)[0];
            transport.stan = StanTransportuEnumRozszerzenia.DajKod(StanTransportuEnum.Nieokreslony);
            transport.komentarzWpr = string.Empty;
            transport.planDataPrzewozu = null;

            transport.towarKodCN = string.Empty;
            transport.towarKodPKWiU = string.Empty;
            transport.towarNazwa = string.Empty;
            transport.towarIlosc = decimal.Zero;
            transport.towarJednostka = string.Empty;
            transport.towarWaga = decimal.Zero;

            transport.komentarzWpr = string.Empty;
            transport.komentarzAnul = string.Empty;

            transport.trNrRej = string.Empty;
            transport.trNrRejPrzyczepy = string.Empty;
            transport.trNrZezwoleniaDr = string.Empty;
            transport.trDokRodzaj = string.Empty;
            transport.trDokNr = string.Empty;
            transport.trWyjPLMiejsce = string.Empty;
            transport.trWyjPLNrDrogi = string.Empty;
            transport.komentarzPrz = string.Empty;

            transport.zamCzyZgodne = false;
            transport.zamRdNiezgodnosci = string.Empty;
            transport.komentarzZam = string.Empty;

            transport.numerSENT = numerSent;
            transport.kluczSENTNadawcy = kluczSentNadawcy ?? string.Empty;
            transport.kluczSENTPrzewoznika = kluczSentPrzewoznika ?? string.Empty;
            transport.kluczSENTOdbiorcy = kluczSentOdbiorcy ?? string.Empty;

            // syMat combines "Nieznany " with today's date in the current culture's short date
            // format, so its text depends on the machine's culture.
            transport.syMat = "Nieznany " + DateTime.Now.ToShortDateString();
            transport.wyrCen = 1;
            transport.syZak = 1;
            transport.syMag = 1;
            transport.syDok = "1";
            transport.nrDok = 0;

            // The transaction scope covers only the insert; the object is built before it opens.
            using (ITransakcjaBD trans = IoC.DajObiekt<ITransakcjaBD>())
            {
                transport.Dopisz();

                trans.ZatwierdzPrzyDispose();
            }

            return transport;
        }

        /// <summary>
        /// Interprets an incoming SENT form and records it. SENT_110, SENT_111 and SENT_112 are
        /// read into DaneTransportu by CntrlFormularze and saved with ZapiszTransport. SENT_500
        /// marks the result as an error reported by the document, with its code and description
        /// when present. Any other type counts as a program error. Exceptions during interpretation
        /// go into BladProgramu, and the form is still stored as a document, flagged as erroneous
        /// only for SENT_500.
        /// </summary>
        internal WynikDopisaniaDokumentuSENT DopiszDokumentTransportuZInterpretacja(int idTransportu, Formularz formularz, string daneWprowadzoneNrRefKorel,
                                                                                    DateTime dataOdebraniaDokumentu)
        {
            WynikDopisaniaDokumentuSENT wynik = new WynikDopisaniaDokumentuSENT();
            wynik.CzyOtrzymanyDokumentInformujeOBledzie = false;
            wynik.CzyWystapilBladProgramu = false;

            CntrlFormularze cntrlFormularze = new CntrlFormularze(upr);
            // The transport is loaded before the scope opens and handed to the form readers, whose
            // returned data is then saved.
            PPTransporty transport = PPTransporty.DajObiekt(idTransportu);

            using (ITransakcjaBD trans = IoC.DajObiekt<ITransakcjaBD>())
            {
                try
                {
                    if (formularz.TypDokumentu == CntrlFormularze.KodFormularzaSENT_110)
                    {
                        DaneTransportu dane = cntrlFormularze.OdczytajDaneTransporuZSent110(transport, formularz);
                        ZapiszTransport(dane);
                    }
                    else if (formularz.TypDokumentu == CntrlFormularze.KodFormularzaSENT_111)
                    {
                        DaneTransportu dane = cntrlFormularze.OdczytajDaneTransporuZSent111(transport, formularz);
                        ZapiszTransport(dane);
                    }
                    else if (formularz.TypDokumentu == CntrlFormularze.KodFormularzaSENT_112)
                    {
                        DaneTransportu dane = cntrlFormularze.OdczytajDaneTransporuZSent112(transport, formularz);
                        ZapiszTransport(dane);
                    }
                    else if (formularz.TypDokumentu == CntrlFormularze.KodFormularzaSENT_500)
                    {
                        // The flag is set before the details are read, so a SENT_500 whose details
                        // fail to be read is still stored with czyBledny true.
                        wynik.CzyOtrzymanyDokumentInformujeOBledzie = true;
                        KodOpis bladWDokumnecie = cntrlFormularze.DajDaneOBledzieSent500(formularz);
                        if (bladWDokumnecie != null)
                        {
                            wynik.BladWgDokumentu = bladWDokumnecie.KodIOpis;
                        }
                        else
                        {
                            wynik.BladWgDokumentu = "Brak szczegółów błedu w dokumencie SENT 500";
                        }
                    }
                    else
                    {
                        // Unrecognised types are still stored as documents below, with czyBledny
                        // false.
                        wynik.CzyWystapilBladProgramu = true;
                        wynik.BladProgramu = "Nie rozpoznano otrzymanego formularza: " + formularz.TypDokumentu;
                    }
                }
                catch (Exception exc)
                {
                    wynik.CzyWystapilBladProgramu = true;
                    // A null or empty type is shown as "(brak danych)", so the message always
                    // names the form.
                    wynik.BladProgramu = "Formularz: " + ((string.IsNullOrEmpty(formularz.TypDokumentu)) ? "(brak danych)" : formularz.TypDokumentu) + ", bląd: " + exc.Message;
                }

                // Runs after the try/catch whatever the outcome. An exception here is not caught
                // and leaves the scope without ZatwierdzPrzyDispose.
                DopiszDokumentTransportu(idTransportu, formularz, string.Empty, daneWprowadzoneNrRefKorel, null,
                                            dataOdebraniaDokumentu, wynik.CzyOtrzymanyDokumentInformujeOBledzie);

                trans.ZatwierdzPrzyDispose();
            }

            return wynik;
        }

        /// <summary>
        /// Joins the parts with single spaces but stops at the first null or whitespace part,
        /// dropping everything after it. ("A", "", "C") gives "A", and a blank first part gives an
        /// empty string.
        /// </summary>
        private string DajNazwePelnaFirmy(params string[] czlonyNazwy)
        {
            return string.Join(" ", czlonyNazwy.TakeWhile(c => !string.IsNullOrWhiteSpace(c)));
        }

        /// <summary>
        /// Reads an address id from a named column of the transport row and finds that address in
        /// the row's own data set, so the row must belong to a DSTransporty. It returns null when
        /// the column is DBNull or no PPAdresy row has that id. The column value is cast straight
        /// to int.
        /// </summary>
        private DSTransporty.PPAdresyRow DajAdresJezeliJestLubNull(DSTransporty.PPTransportyRow transport, string nazwaKolumnyIdAdresu)
        {
            DSTransporty ds = (DSTransporty)transport.Table.DataSet;
            DSTransporty.PPAdresyRow adres = null;

            if (!transport.IsNull(nazwaKolumnyIdAdresu))
            {
                int idAdresu = (int)transport[nazwaKolumnyIdAdresu];
                adres = ds.PPAdresy.FindByIdAdresu(idAdresu);
            }

            return adres;
        }

        /// <summary>
        /// Same lookup as for addresses, but in PPPodmioty.
        /// </summary>
        private DSTransporty.PPPodmiotyRow DajPodmiotJezeliJestLubNull(DSTransporty.PPTransportyRow transport, string nazwaKolumnyIdPodmiotu)
        {
            DSTransporty ds = (DSTransporty)transport.Table.DataSet;
            DSTransporty.PPPodmiotyRow podmiot = null;

            if (!transport.IsNull(nazwaKolumnyIdPodmiotu))
            {
                int idPodmiotu = (int)transport[nazwaKolumnyIdPodmiotu];
                podmiot = ds.PPPodmioty.FindByIdPodmiotu(idPodmiotu);
            }

            return podmiot;
        }

        /// <summary>
        /// Adds " (SySlow - SyKth)" to the name when both codes are set and SySlow is not XFC; name
        /// "Firma", SySlow "K" and SyKth "12" give "Firma (K - 12)". Parties built by
        /// DajDaneFirmyJakoPodmiot carry XFC, so they show only the name.
        /// </summary>
        public static string DajOpisPodmiotu(DSTransporty.PPPodmiotyRow podmiot)
        {
            if ((!podmiot.IsSySlowNull() && (!podmiot.IsSyKthNull()) &&
                (!string.Equals(podmiot.SySlow, "XFC"))))
                return podmiot.NazwaPodmiotu + " (" + podmiot.SySlow + " - " + podmiot.SyKth + ")";
            
            return podmiot.NazwaPodmiotu;
        }

        /// <summary>
        /// Object version of the row description: empty strings count as missing, and a null party
        /// gives null.
        /// </summary>
        public static string DajOpisPodmiotu(PPPodmioty podmiot)
        {
            if (podmiot != null)
            {
                if ((!string.IsNullOrEmpty(podmiot.sySlow) && (!string.IsNullOrEmpty(podmiot.syKth)) &&
                            (!string.Equals(podmiot.sySlow, "XFC"))))
                    return podmiot.nazwaPodmiotu + " (" + podmiot.sySlow + " - " + podmiot.syKth + ")";

                return podmiot.nazwaPodmiotu;
            }

            return null;
        }

        /// <summary>
        /// Formats the address with Strings.DajAdres, passing null as the second, seventh and
        /// eighth arguments, then turns each line break into ", " so the result fits on one line.
        /// </summary>
        public static string DajOpisAdresu(DSTransporty.PPAdresyRow adres)
        {
            return Strings.DajAdres(adres.Miejscowosc, null, adres.KodPocztowy,
                                    adres.Ulica, adres.NrDomu, adres.NrLokalu,
                                    null, null).Replace(Environment.NewLine, ", ");
        }

        /// <summary>
        /// Same format for a PPAdresy object; a null address gives null.
        /// </summary>
        public static string DajOpisAdresu(PPAdresy adres)
        {
            if (adres != null)
            {
                return Strings.DajAdres(adres.miejscowosc, null, adres.kodPocztowy,
                                            adres.ulica, adres.nrDomu, adres.nrLokalu,
                                            null, null).Replace(Environment.NewLine, ", ");
            }

            return null;
        }

        /// <summary>
        /// towarIlosc is read with .Value, so a null quantity throws InvalidOperationException
        /// instead of printing nothing.
        /// </summary>
        public static string DajOpisIloscJednostka(PPTransporty transport)
        {
            if (transport != null)
                return transport.towarIlosc.Value.ToString("N2") + " " + transport.towarJednostka;

            return null;
        }

        /// <summary>
        /// A weight of exactly zero is left out; otherwise it is added after a space with N2 and "
        /// kg", so 12.5 gives " 12.50 kg".
        /// </summary>
        public static string DajOpisTowaru(PPTransporty transport)
        {
            if (transport != null)
                return transport.towarNazwa
                        + DajOpisIloscJednostka(transport)
                        + ((transport.towarWaga == decimal.Zero) ? "" : " " + transport.towarWaga.Value.ToString("N2") + " kg");//można by jeszcze przeliczyć, ale wg mnie komplikuje sprawę, więc zostawiam wpisaną wagę

            return null;
        }

        /// <summary>
        /// The trailer registration, when present, follows in parentheses, as in "ABC123 (XYZ9)".
        /// </summary>
        public static string DajOpisPojazdu(PPTransporty transport)
        {
            if (transport != null)
                return transport.trNrRej
                        + ((string.IsNullOrEmpty(transport.trNrRejPrzyczepy)) ? "" : " (" + transport.trNrRejPrzyczepy + ")");

            return null;
        }

        /// <summary>
        /// Kind and number joined by one space; an empty kind still leaves the leading space.
        /// </summary>
        public static string DajOpisDokTransport(PPTransporty transport)
        {
            if (transport != null)
                return transport.trDokRodzaj + " " + transport.trDokNr;

            return null;
        }
    }
}
