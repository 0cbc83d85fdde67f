/*
 * Fills print templates for sales invoices and their corrections with named markers, then shows,
 * prints or saves the result. A caller builds the object around an invoice header, a correction
 * header, or neither for template work. The caller then picks a template through UstawWzorzec or
 * sets wzorzec and korekta directly, and calls DrukujDokument or ZapamietajDokument. Both of those
 * load the template and add company markers from Znaczniki_XFC. They then add either invoice
 * markers with per-line rows and VAT summaries, or correction markers comparing each changed line
 * before and after. The accounting period for today, fixed when the object is built, selects which
 * global parameter points at the template store.
 */
using C1.Win.C1Report;
using Infra;
using Infra.Bezpieczenstwo;
using Infra.Konwersje;
using Infra.Standardy;
using Infra.GarmeTor;
using Infra.GarmeTor.DaneFirmy;
using Kasa;
using SyvaTia;
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Wydruki;

namespace Faktura
{
    // XOkresy.dll also holds a namespace XOkresy, which would hide this type from a using outside the namespace.
    using XOkresy = Infra.GarmeTor.XOkresy;
    /// <summary>
    /// Holds the document to print and the print options between calls. The three constructors
    /// differ only in which header they store, and each reads the accounting period for today's
    /// date once.
    /// </summary>
    [Infra.Formy.InfraExecutable("FAKT", "FAKTURA")]
    public class CntrlFaktDok
    {
        /// <summary>
        /// Besides permission checks, Znaczniki_Korekta uses this object's database access to query
        /// earlier corrections of the same invoice.
        /// </summary>
        public Uprawnienia upr;
        /// <summary>
        /// Period number of the period containing today at construction time. It is used only as
        /// the period key when reading the "10ConStr" global parameter, so an object kept across a
        /// period change keeps reading the earlier period's parameter.
        /// </summary>
        int okresO; //okres obrachunkowy

        /// <summary>
        /// Supplies the invoice markers. In the correction path, DrukujDokument and
        /// ZapamietajDokument overwrite it with the invoice that the correction refers to before
        /// any marker is written.
        /// </summary>
        public FAFaktNag faFaktNag;
        /// <summary>
        /// Read only when korekta is true.
        /// </summary>
        public FAKorNag faKorNag;
        /// <summary>
        /// Chooses the correction path in DrukujDokument and ZapamietajDokument. No method here
        /// sets it, so a caller using the correction constructor sets it to true itself.
        /// </summary>
        public bool korekta;

        //pola druku. nowe, identyczne rozwiązania należy opracowywac wg tego modelu
        public string kategoria = "FAKTURA";
        /// <summary>
        /// kategoria and typ together select the template family in Wzorce and Start; UstawWzorzec
        /// also registers both with Dokumenty before the choice dialog.
        /// </summary>
        public string typ = "FAKTURA";
        /// <summary>
        /// Name of the chosen template. Empty means none is chosen, and both print paths then show
        /// an error and stop; UstawWzorzec fills it from the user's choice.
        /// </summary>
        public string wzorzec = "";
        /// <summary>
        /// Copied into the static Druk.WyborDrukarki on each print or save.
        /// </summary>
        public bool wyborDrukarki = true;
        /// <summary>
        /// Passed as NumCopies only in DrukujDokument; the save path does not use it.
        /// </summary>
        public int ileEgzemplarzy = 1;

        /// <summary>
        /// Konstruktor dla klasy obsługującej druki faktury
        /// </summary>
        /// <param name="pFaFaktNag">agregat faktura</param>
        /// <param name="upr">obiekt uprawnień dla bieżącego kontekstu</param>
        public CntrlFaktDok(FAFaktNag pFaFaktNag, Uprawnienia upr)
        {
            // Stores only the invoice; faKorNag stays null, so korekta has to stay false for
            // objects built this way.
            this.upr = upr;
            XOkresy okr = XOkresy.DajOkresDlaDaty(DateTime.Today, true);
            this.okresO = okr.okresO;
            this.faFaktNag = pFaFaktNag;

        }

        /// <summary>
        /// Stores only the correction; faFaktNag stays null until a print path loads the referenced
        /// invoice from the correction's invoice key fields.
        /// </summary>
        public CntrlFaktDok(FAKorNag pFaKorNag, Uprawnienia upr)
        {
            this.upr = upr;
            XOkresy okr = XOkresy.DajOkresDlaDaty(DateTime.Today, true);
            this.okresO = okr.okresO;
            this.faKorNag = pFaKorNag;

        }
        //constructor służący do uzyskania metody wystawiania wydruków
        public CntrlFaktDok(Uprawnienia upr)
        {
            // No document is stored. Objects built this way serve template definition and
            // selection, and printing needs faFaktNag or faKorNag assigned first.
            this.upr = upr;
            XOkresy okr = XOkresy.DajOkresDlaDaty(DateTime.Today, true);
            this.okresO = okr.okresO;
        }
        /// <summary>
        /// Factory equivalent to the one-argument constructor, returning an instance that carries
        /// no document.
        /// </summary>
        public static CntrlFaktDok DajUchwyt(Uprawnienia pUpr)
        {
            return new CntrlFaktDok(pUpr);
        }


        /// <summary>
        /// Definiuje wzorzec dokumentu
        /// </summary>
        [Infra.Formy.InfraExecutable("FAKT", "FAKTURA: Definicje wzorców dokumentów")]
        [Infra.Formy.InfraPerm("FAKT", "WZORCEDOK", "DEF")]
        public void DefiniujWzorce()
        {
            // Requires the same FAKT/WZORCEDOK/DEF permission that the attribute declares. Without
            // it, a message is shown and nothing else happens.
            if (!upr.CzyUprawniony("FAKT", "WZORCEDOK", "DEF"))
            {
                OknaDialogowe.BrakUprawnieniaDoFunkcji();
                return;
            }
            //miejsce składowania wzorców
            XParGlob parS = XParGlob.DajObiekt(okresO, "10ConStr");
            // The "10ConStr" global parameter for the stored period holds the text passed to
            // Start.UstawSrodowisko. If it is absent, the user is asked to install the default
            // parameters and the method stops before any template work.
            if (parS == null)
            {
                OknaDialogowe.ErrorSzablon("Proszę zainstalować parametry domyślne systemu INFRA");
                return;
            }
            // The environment is set before template selection. Here no parent window is given and
            // the chosen name is not stored, so wzorzec stays as it was.
            Start.UstawSrodowisko(parS.tekstParam, Application.StartupPath);
            // Środowisko dokumentów
            Start.WybierzWzorzec(kategoria, typ, null);
        }


        /// <summary>
        /// Fills the caller's dataset with all invoice registers through FARejFakt.DajWszystko and
        /// returns that same instance, not a copy.
        /// </summary>
        public DSRejFakt DajRejestry(DSRejFakt ds)
        {
            FARejFakt.DajWszystko(ds);
            return ds;

        }

        /// <summary>
        /// Ustawia wzorzec dokumentu
        /// </summary>
        /// <param name="oknoRodzica">Referencja do okna glownego aplikacji - na potrzeby wyswietlania modalnego np. okien dialogowych</param>
        public void UstawWzorzec(IWin32Window oknoRodzica)
        {
            //miejsce składowania wzorców
            XParGlob parS = XParGlob.DajObiekt(okresO, "10ConStr");
            // Same parameter check as in DefiniujWzorce; returning here leaves wzorzec unchanged.
            if (parS == null)
            {
                OknaDialogowe.ErrorSzablon("Proszę zainstalować parametry domyślne systemu INFRA");
                return;
            }
            // The environment, then typ and kategoria, are registered with Dokumenty before the
            // selection dialog opens, in that order.
            Start.UstawSrodowisko(parS.tekstParam, Application.StartupPath);

            // Środowisko dokumentów
            Dokumenty.SetTyp(typ);
            Dokumenty.SetKategoria(kategoria);
            // Users without the DEF permission can still pick a template, but this flag marks
            // templates as not editable for them.
            Wzorce.BezPrawaDoEdycji = !(upr.CzyUprawniony("FAKT", "WZORCEDOK", "DEF"));
            // The returned name replaces wzorzec whatever it is; the print paths later treat a
            // null or empty value as no template.
            wzorzec = Start.WybierzWzorzec(kategoria, typ, oknoRodzica);

        }

        /// <summary>
        /// Ustawia środowisko dokumentu bez wyboru wzorca
        /// </summary>
        public void UstawDokBezWyboruWzorca()
        {
            //miejsce składowania wzorców
            XParGlob parS = XParGlob.DajObiekt(okresO, "10ConStr");
            if (parS == null)
            {
                OknaDialogowe.ErrorSzablon("Proszę zainstalować parametry domyślne systemu INFRA");
                return;
            }
            // Performs the same setup as UstawWzorzec, up to the edit flag, but opens no dialog
            // and leaves wzorzec untouched. A caller that already knows the template name assigns
            // wzorzec directly before printing.
            Start.UstawSrodowisko(parS.tekstParam, Application.StartupPath);

            // Środowisko dokumentów
            Dokumenty.SetTyp(typ);
            Dokumenty.SetKategoria(kategoria);
            Wzorce.BezPrawaDoEdycji = !(upr.CzyUprawniony("FAKT", "WZORCEDOK", "DEF"));

        }

        /// <summary>
        /// Drukuje okno faktury
        /// </summary>
        /// <param name="pEkran">Czy dokument ma byc pokazany na ekranie</param>
        public void DrukujDokument(bool pEkran, IWin32Window oknoRodzica)
        {
            // Without a template name, no document is built and the method returns after the error
            // box.
            if (string.IsNullOrEmpty(wzorzec))
            {
                MessageBox.Show("Nie zdefiniowano wzorca dokumentu", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // The template is fetched by category, type and name and wrapped in a Druk, to which
            // the marker methods below add their values.
            Druk drukowany = new Druk(Wzorce.DajDokument(kategoria, typ, wzorzec));
            // These options are static members of Druk, not of this instance, so each print path
            // sets them itself. Here the document is shown and not saved, and the copy count goes
            // through the Word print settings.
            Druk.WyborDrukarki = wyborDrukarki;
            Druk.PokazDokument = true;
            Druk.TylkoOdczyt = false;
            Druk.Zapamietaj = false;
            Druk.UstawieniaDrukowania = new UstawieniaDrukowaniaWorda() { NumCopies = ileEgzemplarzy };

            // Company markers go first, then either invoice or correction markers. Both marker
            // methods read faFaktNag, so in the correction path it is reloaded before
            // Znaczniki_Korekta runs.
            this.Znaczniki_XFC(drukowany);
            if (!korekta)
            {
                this.Znaczniki_Faktura(drukowany);
            }
            else
            {
                // Loads the invoice that the correction refers to by register, number, year and
                // month of sale. A null in any of the three nullable keys makes .Value throw
                // InvalidOperationException before anything is printed.
                this.faFaktNag = FAFaktNag.DajObiekt(this.faKorNag.rejestrFaktur, this.faKorNag.nrFaktury.Value, this.faKorNag.rokSprzedazy.Value, this.faKorNag.miesiacSprzedazy.Value);
                this.Znaczniki_Korekta(drukowany);
            }


            // With pEkran, the filled document opens modally over oknoRodzica; otherwise it goes
            // straight to the printer without an editing step.
            if (pEkran) drukowany.ShowDialog(oknoRodzica);
            else drukowany.DrukujBezEdycji();
        }

        /// <summary>
        /// Zapisuje dokument faktury
        /// </summary>
        public string ZapamietajDokument(string pNazwaDokumentu, IWin32Window oknoRodzica, bool PDF = false)
        {
            //pNazwaDokumentu - nazwa bez wskazywania lokalizacji. Na jej podsawie buduje się konkretna lokalizacja i nazwa
            if (string.IsNullOrEmpty(wzorzec))
            {
                // Returns an empty string when no template is chosen; nothing is saved.
                MessageBox.Show("Nie zdefiniowano wzorca dokumentu", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return "";
            }
            Druk drukowany = new Druk(Wzorce.DajDokument(kategoria, typ, wzorzec));
            Druk.WyborDrukarki = wyborDrukarki;
            Druk.PokazDokument = true;
            Druk.TylkoOdczyt = false;
            // Unlike DrukujDokument, saving is switched on and the target name comes from
            // pNazwaDokumentu. UstawieniaDrukowania is not set here, so that static setting keeps
            // whatever value a previous print left in it.
            Druk.Zapamietaj = true;
            Druk.ZapamietajDokumentJako = pNazwaDokumentu;
            this.Znaczniki_XFC(drukowany);
            if (!korekta)
            {
                this.Znaczniki_Faktura(drukowany);
            }
            else
            {
                // Same reload of the referenced invoice as in DrukujDokument, with the same
                // InvalidOperationException on a null key.
                this.faFaktNag = FAFaktNag.DajObiekt(this.faKorNag.rejestrFaktur, this.faKorNag.nrFaktury.Value, this.faKorNag.rokSprzedazy.Value, this.faKorNag.miesiacSprzedazy.Value);
                this.Znaczniki_Korekta(drukowany);
            }
            // PDF chooses PDF output; the string returned by ZapiszBezEdycji is passed back to the
            // caller unchanged.
            drukowany.ZapiszJakoPDF = PDF;
            string wynik = drukowany.ZapiszBezEdycji();
            return wynik;
        }

        /// <summary>
        /// Adds seller markers from the default company record. Each marker is built inside its own
        /// try, so a null field or a failed city lookup writes an empty value for that marker only.
        /// The remaining markers still fill.
        /// </summary>
        public void Znaczniki_XFC(Druk obDruk)
        {
            //XFC
            XFirmaCechy xfc = CntrlDaneFirmy.DajDomyslneXFirmaCechy();
            // Two separate city lookups: idMiejscowosc gives the city for XFMIASTO, and
            // idPocztaMiejsc gives the post-office city used inside XFADRES.
            XSlMiast xsm_PocztaMiej = XSlMiast.DajObiekt(xfc.idMiejscowosc);
            XSlMiast xsm_PocztaMis = XSlMiast.DajObiekt(xfc.idPocztaMiejsc);
            try { obDruk.ZapamietajZnacznik("XFMIASTO", xsm_PocztaMiej.nMiasta); }
            catch (Exception) { obDruk.ZapamietajZnacznik("XFMIASTO", ""); }

            // Joins the four name lines with single spaces, so empty lines leave runs of spaces in
            // XFNAZWAP.
            try { obDruk.ZapamietajZnacznik("XFNAZWAP", xfc.naFirmy1 + " " + xfc.naFirmy2 + " " + xfc.naFirmy3 + " " + xfc.naFirmy4); }
            catch (Exception) { obDruk.ZapamietajZnacznik("XFNAZWAP", ""); }

            try { obDruk.ZapamietajZnacznik("XFNAZWAS", xfc.naSkrFirmy); }
            catch (Exception) { obDruk.ZapamietajZnacznik("XFNAZWAS", ""); }

            // Address format is postal code, post-office city, a comma, street, house number and,
            // only when the flat number is not an empty string, a slash and the flat. For example,
            // 12-345, Miasto, Polna, 7 and 2 give "12-345 Miasto, Polna 7/2".
            try { obDruk.ZapamietajZnacznik("XFADRES", xfc.kodPoczt + " " + xsm_PocztaMis.nMiasta + ", " + xfc.ulica + " " + xfc.nrDomu + (xfc.nrLokalu != "" ? "/" + xfc.nrLokalu : "")); }
            catch (Exception) { obDruk.ZapamietajZnacznik("XFADRES", ""); }

            try { obDruk.ZapamietajZnacznik("XFNRNIP", xfc.nIP); }
            catch (Exception) { obDruk.ZapamietajZnacznik("XFNRNIP", ""); }

            try { obDruk.ZapamietajZnacznik("XFNRNIPUE", xfc.nIPUE); }
            catch (Exception) { obDruk.ZapamietajZnacznik("XFNRNIPUE", ""); }

            try { obDruk.ZapamietajZnacznik("XFNRREGON", xfc.regon); }
            catch (Exception) { obDruk.ZapamietajZnacznik("XFNRREGON", ""); }

            try { obDruk.ZapamietajZnacznik("XFNRKRS", xfc.dokRejestr); }
            catch (Exception) { obDruk.ZapamietajZnacznik("XFNRKRS", ""); }

            try { obDruk.ZapamietajZnacznik("XFNRPESEL", xfc.pESEL); }
            catch (Exception) { obDruk.ZapamietajZnacznik("XFNRPESEL", ""); }
        }
        /// <summary>
        /// Adds payer (KTH), recipient (ODB), header (FN), line (FPOZ) and per-rate VAT (FPOZVAT)
        /// markers for faFaktNag. Totals are computed from the invoice lines read from the
        /// database, not from amounts on the header. The method can change faFaktNag, because an
        /// empty currency symbol is replaced before printing. Unless the additional header record
        /// is missing, it ends with bank, issuer, seller and advance payment markers.
        /// </summary>
        public void Znaczniki_Faktura(Druk obDruk)
        {
            //KTH - kontrahent płatnika
            int rb = 1;
            try { obDruk.ZapamietajZnacznik("KTHNZWSKR", faFaktNag.platnikNaSkrKth); }
            catch (Exception) { obDruk.ZapamietajZnacznik("KTHNZWSKR", ""); }

            try { obDruk.ZapamietajZnacznik("KTHNAZWA1", faFaktNag.platnikNaKth1); }
            catch (Exception) { obDruk.ZapamietajZnacznik("KTHNAZWA1", ""); }

            try { obDruk.ZapamietajZnacznik("KTHNAZWA2", faFaktNag.platnikNaKth2); }
            catch (Exception) { obDruk.ZapamietajZnacznik("KTHNAZWA2", ""); }

            try { obDruk.ZapamietajZnacznik("KTHNAZWA3", faFaktNag.platnikNaKth3); }
            catch (Exception) { obDruk.ZapamietajZnacznik("KTHNAZWA3", ""); }

            try { obDruk.ZapamietajZnacznik("KTHNAZWA4", faFaktNag.platnikNaKth4); }
            catch (Exception) { obDruk.ZapamietajZnacznik("KTHNAZWA4", ""); }

            try { obDruk.ZapamietajZnacznik("KTHNAZWA5", faFaktNag.platnikNaKth5); }
            catch (Exception) { obDruk.ZapamietajZnacznik("KTHNAZWA5", ""); }

            try { obDruk.ZapamietajZnacznik("KTHNAZWA6", faFaktNag.platnikNaKth6); }
            catch (Exception) { obDruk.ZapamietajZnacznik("KTHNAZWA6", ""); }

            // KTHNAZWA joins all six name lines with single spaces, alongside the separate
            // KTHNAZWA1 to KTHNAZWA6 markers.
            try { obDruk.ZapamietajZnacznik("KTHNAZWA", faFaktNag.platnikNaKth1 + " " + faFaktNag.platnikNaKth2 + " " + faFaktNag.platnikNaKth3 + " " + faFaktNag.platnikNaKth4 + " " + faFaktNag.platnikNaKth5 + " " + faFaktNag.platnikNaKth6); }
            catch (Exception) { obDruk.ZapamietajZnacznik("KTHNAZWA", ""); }


            // Street line is street, house number and "/flat" only when the flat field is not an
            // empty string; for example, Polna, 7 and "" give "Polna 7".
            try { obDruk.ZapamietajZnacznik("KTHULICA", faFaktNag.platnikUlica + " " + faFaktNag.platnikNrDomu + (faFaktNag.platnikNrLokalu == "" ? "" : "/" + faFaktNag.platnikNrLokalu)); }
            catch (Exception) { obDruk.ZapamietajZnacznik("KTHULICA", ""); }

            try { obDruk.ZapamietajZnacznik("KTHKOD", faFaktNag.platnikKodPoczt); }
            catch (Exception) { obDruk.ZapamietajZnacznik("KTHKOD", ""); }

            try { obDruk.ZapamietajZnacznik("KTHPOCZTA", faFaktNag.platnikPoczta); }
            catch (Exception) { obDruk.ZapamietajZnacznik("KTHPOCZTA", ""); }

            // The locality is left blank when it equals the post-office name, so a template
            // printing both does not repeat the town. Post office "Miasto" with locality "Miasto"
            // gives an empty KTHMIASTO, while locality "Wieś" under post office "Miasto" keeps
            // "Wieś".
            try { obDruk.ZapamietajZnacznik("KTHMIASTO", faFaktNag.platnikPoczta == faFaktNag.platnikMiejscowosc ? "" : faFaktNag.platnikMiejscowosc); }
            catch (Exception) { obDruk.ZapamietajZnacznik("KTHMIASTO", ""); }

            // Jeśli brak numeru NIP na fakturze, wstaw NIP (lub PESEL) z kartoteki kontrahenta
            string nip = faFaktNag.platnikNIP;
            // A blank NIP on the invoice falls back first to the NIP in the contractor record,
            // then to its PESEL, looked up by the payer's dictionary keys. This lookup is outside
            // any try, so an exception from it leaves the method.
            if (string.IsNullOrWhiteSpace(nip))
            {
                XSlKth kardet = XSlKth.DajObiekt(faFaktNag.platnikSySlow, faFaktNag.platnikSyKth);
                nip = kardet.nIP;
                if (string.IsNullOrWhiteSpace(nip))
                {
                    nip = kardet.pesel;
                }
            }
            try { obDruk.ZapamietajZnacznik("KTHNIP", nip); }
            catch (Exception) { obDruk.ZapamietajZnacznik("KTHNIP", ""); }

            // KTHNIPUE takes the invoice NIP as stored, without the fallback above. ODBNIP and
            // ODBNIPUE below likewise carry one and the same value.
            try { obDruk.ZapamietajZnacznik("KTHNIPUE", faFaktNag.platnikNIP); }
            catch (Exception) { obDruk.ZapamietajZnacznik("KTHNIPUE", ""); }

            try { obDruk.ZapamietajZnacznik("KTHSLANAL", faFaktNag.platnikSyKth); }
            catch (Exception) { obDruk.ZapamietajZnacznik("KTHSLANAL", ""); }


            //ODB
            try { obDruk.ZapamietajZnacznik("ODBNZWSKR", faFaktNag.odbiorcaNaSkrKth); }
            catch (Exception) { obDruk.ZapamietajZnacznik("ODBNZWSKR", ""); }

            try { obDruk.ZapamietajZnacznik("ODBNAZWA1", faFaktNag.odbiorcaNaKth1); }
            catch (Exception) { obDruk.ZapamietajZnacznik("ODBNAZWA1", ""); }

            try { obDruk.ZapamietajZnacznik("ODBNAZWA2", faFaktNag.odbiorcaNaKth2); }
            catch (Exception) { obDruk.ZapamietajZnacznik("ODBNAZWA2", ""); }

            try { obDruk.ZapamietajZnacznik("ODBNAZWA3", faFaktNag.odbiorcaNaKth3); }
            catch (Exception) { obDruk.ZapamietajZnacznik("ODBNAZWA3", ""); }

            try { obDruk.ZapamietajZnacznik("ODBNAZWA4", faFaktNag.odbiorcaNaKth4); }
            catch (Exception) { obDruk.ZapamietajZnacznik("ODBNAZWA4", ""); }

            try { obDruk.ZapamietajZnacznik("ODBNAZWA5", faFaktNag.odbiorcaNaKth5); }
            catch (Exception) { obDruk.ZapamietajZnacznik("ODBNAZWA5", ""); }

            try { obDruk.ZapamietajZnacznik("ODBNAZWA6", faFaktNag.odbiorcaNaKth6); }
            catch (Exception) { obDruk.ZapamietajZnacznik("ODBNAZWA6", ""); }

            try { obDruk.ZapamietajZnacznik("ODBNAZWA", faFaktNag.odbiorcaNaKth1 + " " + faFaktNag.odbiorcaNaKth2 + " " + faFaktNag.odbiorcaNaKth3 + " " + faFaktNag.odbiorcaNaKth4 + " " + faFaktNag.odbiorcaNaKth5 + " " + faFaktNag.odbiorcaNaKth6); }
            catch (Exception) { obDruk.ZapamietajZnacznik("ODBNAZWA", ""); }


            try { obDruk.ZapamietajZnacznik("ODBULICA", faFaktNag.odbiorcaUlica + " " + faFaktNag.odbiorcaNrDomu + (faFaktNag.odbiorcaNrLokalu == "" ? "" : "/" + faFaktNag.odbiorcaNrLokalu)); }
            catch (Exception) { obDruk.ZapamietajZnacznik("ODBULICA", ""); }

            try { obDruk.ZapamietajZnacznik("ODBKOD", faFaktNag.odbiorcaKodPoczt); }
            catch (Exception) { obDruk.ZapamietajZnacznik("ODBKOD", ""); }

            try { obDruk.ZapamietajZnacznik("ODBPOCZTA", faFaktNag.odbiorcaPoczta); }
            catch (Exception) { obDruk.ZapamietajZnacznik("ODBPOCZTA", ""); }

            try { obDruk.ZapamietajZnacznik("ODBMIASTO", faFaktNag.odbiorcaPoczta == faFaktNag.odbiorcaMiejscowosc ? "" : faFaktNag.odbiorcaMiejscowosc); }
            catch (Exception) { obDruk.ZapamietajZnacznik("ODBMIASTO", ""); }

            try { obDruk.ZapamietajZnacznik("ODBNIP", faFaktNag.odbiorcaNIP); }
            catch (Exception) { obDruk.ZapamietajZnacznik("ODBNIP", ""); }

            try { obDruk.ZapamietajZnacznik("ODBNIPUE", faFaktNag.odbiorcaNIP); }
            catch (Exception) { obDruk.ZapamietajZnacznik("ODBNIPUE", ""); }

            try { obDruk.ZapamietajZnacznik("ODBSLANAL", faFaktNag.odbiorcaSyKth); }
            catch (Exception) { obDruk.ZapamietajZnacznik("ODBSLANAL", ""); }

            //FN - faktura nag - dane powtarzające się w każdym dokumęcie druku
            try { obDruk.ZapamietajZnacznik("FNDTSPRZED", faFaktNag.dataSprzedazy.Value.ToString("dd-MM-yyyy")); }
            catch (Exception) { obDruk.ZapamietajZnacznik("FNDTSPRZED", ""); }

            // Dates print as dd-MM-yyyy. Month and year of sale are also given separately, with
            // the month padded to two digits, so a sale in March gives 03.
            try { obDruk.ZapamietajZnacznik("FNMCSPRZED", faFaktNag.dataSprzedazy.Value.Month.ToString("00")); }
            catch (Exception) { obDruk.ZapamietajZnacznik("FNMCSPRZED", ""); }

            try { obDruk.ZapamietajZnacznik("FNROKSPRZE", faFaktNag.dataSprzedazy.Value.Year.ToString()); }
            catch (Exception) { obDruk.ZapamietajZnacznik("FNROKSPRZE", ""); }

            try { obDruk.ZapamietajZnacznik("FNDTWYST", faFaktNag.dataWystawienia.Value.ToString("dd-MM-yyyy")); }
            catch (Exception) { obDruk.ZapamietajZnacznik("FNDTWYST", ""); }

            try { obDruk.ZapamietajZnacznik("FNNRFAKT", faFaktNag.DajNrFaktText()); }
            catch (Exception) { obDruk.ZapamietajZnacznik("FNNRFAKT", ""); }

            try { obDruk.ZapamietajZnacznik("FNREJESTR", faFaktNag.rejestrFaktur); }
            catch (Exception) { obDruk.ZapamietajZnacznik("FNREJESTR", ""); }

            try { obDruk.ZapamietajZnacznik("FNSPOSZAPL", faFaktNag.nazwaSposobuZaplaty); }
            catch (Exception) { obDruk.ZapamietajZnacznik("FNSPOSZAPL", ""); }

            try { obDruk.ZapamietajZnacznik("FNTERMZAPL", faFaktNag.terminZaplaty.Value.ToString("dd-MM-yyyy")); }
            catch (Exception) { obDruk.ZapamietajZnacznik("FNTERMZAPL", ""); }

            try
            {
                // Payment term in days is due date minus issue date, turned into text and parsed
                // back as an integer; 1 March to 15 March gives 14. If the dates carry times that
                // leave a fraction, the text holds a decimal separator, int.Parse throws and the
                // marker is left empty.
                int dni = int.Parse(faFaktNag.terminZaplaty.Value.Subtract(faFaktNag.dataWystawienia.Value).TotalDays.ToString());
                obDruk.ZapamietajZnacznik("FNTERZAPDN", dni.ToString());
            }
            catch (Exception) { obDruk.ZapamietajZnacznik("FNTERZAPDN", ""); }

            try { obDruk.ZapamietajZnacznik("FNWYSTAWIL", faFaktNag.wystawilUpowazniony); }
            catch (Exception) { obDruk.ZapamietajZnacznik("FNWYSTAWIL", ""); }

            // FNUWAGI here and FNTEKSTDOD below both carry tekstDodatkowy.
            try { obDruk.ZapamietajZnacznik("FNUWAGI", faFaktNag.tekstDodatkowy); }
            catch (Exception) { obDruk.ZapamietajZnacznik("FNUWAGI", ""); }

            try { obDruk.ZapamietajZnacznik("FNZAMOFEZL", faFaktNag.zamowienieOferta); }
            catch (Exception) { obDruk.ZapamietajZnacznik("FNZAMOFEZL", ""); }

            try { obDruk.ZapamietajZnacznik("FNTEKSTDOD", faFaktNag.tekstDodatkowy); }
            catch (Exception) { obDruk.ZapamietajZnacznik("FNTEKSTDOD", ""); }

            try
            {
                // FNNRPARAG and FNPARAG get the same nrParag text; a null nrParag makes .Value
                // throw and sends control to the catch.
                obDruk.ZapamietajZnacznik("FNNRPARAG", faFaktNag.nrParag.Value.ToString());
                obDruk.ZapamietajZnacznik("FNPARAG", faFaktNag.nrParag.Value.ToString());
            }
            catch (Exception) { obDruk.ZapamietajZnacznik("FNNRPARAG", ""); }


            try { obDruk.ZapamietajZnacznik("FNSRTRAN", faFaktNag.srodekTransportu); }
            catch (Exception) { obDruk.ZapamietajZnacznik("FNSRTRAN", ""); }

            // Conversion to PLN is value × walPrzelw ÷ walFaktura, where walPrzelw is the header's
            // walutaPrzelwZl and walFaktura is jePrzelicz from XWykazWalut. For PLN both stay 1.
            // For example, 100.00 at 4.3215 with walFaktura 1 gives 432.15, and with walFaktura
            // 100 gives 4.32.
            decimal walPrzelw = 1.00m;
            decimal walFaktura = 1;
            // An empty currency symbol is set to PLN with walutaPrzelwZl set to rb (1), and the
            // header is passed to Modyfikuj, so printing alters the header object.
            if (string.IsNullOrEmpty(faFaktNag.walutaSymbol))
            {
                faFaktNag.walutaSymbol = "PLN";
                faFaktNag.walutaPrzelwZl = rb;
                faFaktNag.Modyfikuj();
            }
            if (faFaktNag.walutaSymbol != "PLN")
            {
                // For a foreign currency, walutaPrzelwZl.Value throws if the header stores no
                // rate; this block is outside any try.
                walFaktura = (decimal)XWykazWalut.DajObiekt(faFaktNag.walutaSymbol).jePrzelicz;
                walPrzelw = faFaktNag.walutaPrzelwZl.Value;
            }

            // WW totals are in invoice currency, summed from unrounded line values. PLN totals are
            // summed from each line's converted amount rounded to two places.
            decimal razemPozBruttoWW = 0;
            decimal razemPozBruttoPLN = 0;
            decimal razemPozNettoWW = 0;
            decimal razemPozNettoPLN = 0;
            decimal razemPozVatWW = 0;
            decimal razemPozVatPLN = 0;


            // One row per distinct VAT label, in order of first appearance; columns hold net in
            // PLN, VAT in PLN and net in invoice currency. There is room for five labels, and a
            // sixth would index past the end and throw out of the method, since the line loop is
            // not inside a try.
            decimal[ , ] razemVatWW = new decimal[5, 3]; //0 - netto,1 - vat, 2 - netto wg stawki VAT


            // A new decimal array already starts at zero; this loop only makes that explicit.
            for (int ncp = 0; ncp < 5; ncp++)
            {
                razemVatWW[ncp, 0] = 0;
                razemVatWW[ncp, 1] = 0;
                razemVatWW[ncp, 2] = 0;
            }

            // Labels for the rows of razemVatWW; cpVatP counts how many rows are in use.
            string[] procVat = new string[5];
            procVat[0] = procVat[1] = procVat[2] = procVat[3] = procVat[4] = "";
            int cpVatP = 0;

            string tformatIloscPoz = "n3"; //format ilości na pozycjach domyślnie 3 cyfry
            // A missing or unreadable FORMATILOSC parameter keeps the n3 default, under which a
            // quantity of 2.5 prints as 2.500 with the current culture's separators.
            try { tformatIloscPoz = FAParGlob.DajObiekt("FORMATILOSC").wartoscParam; }
            catch (Exception) { }

            DataSet ds = new DataSet();
            // Lines are read into a fresh DataSet by the invoice key; the loop expects a table
            // named FAFaktPoz in it.
            FAFaktPoz.DajPozycjeFaktury(faFaktNag.rejestrFaktur, faFaktNag.nrFaktury.Value, faFaktNag.rokSprzedazy.Value, faFaktNag.miesiacSprzedazy.Value, ds);
            foreach (DataRow f in ds.Tables["FAFaktPoz"].Rows)
            {
                string wiersz = "";
                FAFaktPoz faFaktPoz = FAFaktPoz.DataRow2FAFaktPoz(f);
                // Each line becomes one pipe-separated FPOZ value. The fields are lp, kodCennika,
                // five name lines, unit, quantity, unit price, upustProcent, upustWartosc,
                // cenaPoUpuscie, gross per unit, quantity × price, net, VAT label, VAT value, sWW,
                // gross, cenaPoUpuscie again, kodPozycjiCennikowej, and eight empty fields. Fields
                // are positional, so inserting one shifts every later field.
                wiersz += faFaktPoz.lp.Value.ToString() + "|" +
                    faFaktPoz.kodCennika + "|" +
                    faFaktPoz.nazwaPozycji1 + "|" +
                    faFaktPoz.nazwaPozycji2 + "|" +
                    faFaktPoz.nazwaPozycji3 + "|" +
                    faFaktPoz.nazwaPozycji4 + "|" +
                    faFaktPoz.nazwaPozycji5 + "|";
                wiersz += faFaktPoz.jednostkaMiary + "|" +
                    faFaktPoz.ilosc.Value.ToString(tformatIloscPoz) + "|" +
                    faFaktPoz.cenaJednostkowa.Value.ToString("n2") + "|";
                // Both discount fields are blank when upustProcent is zero, even if upustWartosc
                // is not; the percent prints with one decimal.
                wiersz += (faFaktPoz.upustProcent.Value == 0 ? "" : faFaktPoz.upustProcent.Value.ToString("n1")) + "|";
                wiersz += (faFaktPoz.upustProcent.Value == 0 ? "" : faFaktPoz.upustWartosc.Value.ToString("n2")) + "|";
                wiersz += faFaktPoz.cenaPoUpuscie.Value.ToString("n2") + "|";
                // Gross per unit is (net + VAT) ÷ quantity, rounded half away from zero; net
                // 100.00, VAT 23.00 and quantity 3 give 41.00. A zero quantity prints 0.00
                // instead, since decimal division by zero throws.
                if (faFaktPoz.ilosc.Value == 0)
                {
                    wiersz += 0.ToString("n2") + "|";
                }
                else
                {
                    wiersz += Math.Round((faFaktPoz.nettoWartosc.Value + faFaktPoz.vatWartosc.Value) / faFaktPoz.ilosc.Value, 2, MidpointRounding.AwayFromZero).ToString("n2") + "|";
                }
                // Value before discount is unit price × quantity rounded to two places, printed
                // next to the stored net value.
                wiersz += Math.Round(faFaktPoz.cenaJednostkowa.Value * faFaktPoz.ilosc.Value, 2, MidpointRounding.AwayFromZero).ToString("n2") + "|" + faFaktPoz.nettoWartosc.Value.ToString("n2") + "|";
                string ttt = "";
                // A rate of zero or more prints as a whole number, -1 as zw and below -1 as np. A
                // value between -1 and 0 matches none and leaves the label empty. The label string
                // is also the key that groups lines in the VAT summary.
                if (faFaktPoz.vatProcent.Value >= 0) ttt = faFaktPoz.vatProcent.Value.ToString("0");
                else if (faFaktPoz.vatProcent.Value == -1) ttt = "zw";
                else if (faFaktPoz.vatProcent.Value < -1) ttt = "np";

                wiersz += ttt + "|" + faFaktPoz.vatWartosc.Value.ToString("n2") + "|" + faFaktPoz.sWW + "|" + (faFaktPoz.nettoWartosc.Value + faFaktPoz.vatWartosc.Value).ToString("n2") + "|" + faFaktPoz.cenaPoUpuscie.Value.ToString("n2") + "|";
                wiersz += faFaktPoz.kodPozycjiCennikowej + "||||||||";

                // One FPOZ value is stored per invoice line, in the order the rows come back.
                try { obDruk.ZapamietajZnacznik("FPOZ", wiersz); }
                catch (Exception) { obDruk.ZapamietajZnacznik("FPOZ", ""); }

                razemPozBruttoWW += faFaktPoz.nettoWartosc.Value + faFaktPoz.vatWartosc.Value;
                // PLN totals round each line's converted amount before summing. They can therefore
                // differ by a few hundredths from converting the currency total once, which is how
                // FNPLNBRUTT and the other FNPLN markers are computed.
                razemPozBruttoPLN += Math.Round(((faFaktPoz.nettoWartosc.Value * walPrzelw) + (faFaktPoz.vatWartosc.Value * walPrzelw)) / walFaktura, 2, MidpointRounding.AwayFromZero);
                razemPozNettoWW += faFaktPoz.nettoWartosc.Value;
                razemPozNettoPLN += Math.Round(faFaktPoz.nettoWartosc.Value * walPrzelw / walFaktura, 2, MidpointRounding.AwayFromZero);
                razemPozVatWW += faFaktPoz.vatWartosc.Value;
                razemPozVatPLN += Math.Round(faFaktPoz.vatWartosc.Value * walPrzelw / walFaktura, 2, MidpointRounding.AwayFromZero);

                // Linear search for this line's label among the rows used so far; a label not
                // found takes the next free row.
                int numvat = -1;
                for (int i = 0; i < cpVatP; i++)
                    if (procVat[i] == ttt)
                        numvat = i;
                if (numvat < 0)
                {
                    cpVatP++;
                    procVat[cpVatP - 1] = ttt;
                    numvat = cpVatP - 1;
                }
                // Columns 0 and 1 get the line's net and VAT converted to PLN and rounded per
                // line; column 2 gets the net in invoice currency.
                razemVatWW[numvat, 0] += Math.Round(faFaktPoz.nettoWartosc.Value * walPrzelw / walFaktura, 2, MidpointRounding.AwayFromZero);
                razemVatWW[numvat, 1] += Math.Round(faFaktPoz.vatWartosc.Value * walPrzelw / walFaktura, 2, MidpointRounding.AwayFromZero);
                razemVatWW[numvat, 2] += faFaktPoz.nettoWartosc.Value;
            }

            // One FPOZVAT value per rate row: PLN net, label, PLN VAT, their sum and net in
            // invoice currency. A PLN invoice with net 100.00 at rate 23 gives
            // 100.00|23|23.00|123.00|100.00.
            for (int ncp = 0; ncp < cpVatP; ncp++)
            {
                string firstReport = razemVatWW[ncp, 0].ToString("n2") + "|" + procVat[ncp] + "|" + razemVatWW[ncp, 1].ToString("n2") + "|" + (razemVatWW[ncp, 0] + razemVatWW[ncp, 1]).ToString("n2") + "|" + razemVatWW[ncp, 2].ToString("n2");
                try { obDruk.ZapamietajZnacznik("FPOZVAT", firstReport); }
                catch (Exception) { obDruk.ZapamietajZnacznik("FPOZVAT", ""); }
            }

            // Header totals come from the summed lines. The PLN variants convert the currency
            // total once and round it, rather than using the per-line rounded sums.
            try { obDruk.ZapamietajZnacznik("FNBRUTTO", (razemPozNettoWW + razemPozVatWW).ToString("n2")); }
            catch (Exception) { obDruk.ZapamietajZnacznik("FNBRUTTO", ""); }

            try { obDruk.ZapamietajZnacznik("FNPLNBRUTT", Math.Round((razemPozNettoWW + razemPozVatWW) * walPrzelw / walFaktura, 2, MidpointRounding.AwayFromZero).ToString("n2")); }
            catch (Exception) { obDruk.ZapamietajZnacznik("FNPLNBRUTT", ""); }

            try { obDruk.ZapamietajZnacznik("FNNETTO", razemPozNettoWW.ToString("n2")); }
            catch (Exception) { obDruk.ZapamietajZnacznik("FNNETTO", ""); }

            try { obDruk.ZapamietajZnacznik("FNPLNNETTO", Math.Round(razemPozNettoWW * walPrzelw / walFaktura, 2, MidpointRounding.AwayFromZero).ToString("n2")); }
            catch (Exception) { obDruk.ZapamietajZnacznik("FNPLNNETTO", ""); }

            try { obDruk.ZapamietajZnacznik("FNVAT", razemPozVatWW.ToString("n2")); }
            catch (Exception) { obDruk.ZapamietajZnacznik("FNVAT", ""); }

            // FNWALVAT repeats the value of FNVAT.
            try { obDruk.ZapamietajZnacznik("FNWALVAT", razemPozVatWW.ToString("n2")); }
            catch (Exception) { obDruk.ZapamietajZnacznik("FNWALVAT", ""); }

            try { obDruk.ZapamietajZnacznik("FNPLNVAT", Math.Round(razemPozVatWW * walPrzelw / walFaktura, 2, MidpointRounding.AwayFromZero).ToString("n2")); }
            catch (Exception) { obDruk.ZapamietajZnacznik("FNPLNVAT", ""); }

            try { obDruk.ZapamietajZnacznik("FNKODWALUT", faFaktNag.walutaSymbol); }
            catch (Exception) { obDruk.ZapamietajZnacznik("FNKODWALUT", ""); }

            // The rate prints with four decimals, which is 1.0000 for PLN.
            try { obDruk.ZapamietajZnacznik("FNKURSWALU", walPrzelw.ToString("n4")); }
            catch (Exception) { obDruk.ZapamietajZnacznik("FNKURSWALU", ""); }

            try { obDruk.ZapamietajZnacznik("FNKURSTABE", faFaktNag.nrTabeliKursow); }
            catch (Exception) { obDruk.ZapamietajZnacznik("FNKURSTABE", ""); }

            // Gross total in words, in the invoice currency, through KwotaSlownie; this call is
            // outside a try.
            string t = KwotaSlownie.DajKwoteSlownie(razemPozBruttoWW, faFaktNag.walutaSymbol);
            try { obDruk.ZapamietajZnacznik("FNSLOWNIE", t); }
            catch (Exception) { obDruk.ZapamietajZnacznik("FNSLOWNIE", ""); }

            // Additional header info is keyed like the invoice. When it is absent, only FNKONTO
            // and FNBANK are blanked and the method returns, so FNSPORZADZ, FNSPRZEDAW and all
            // advance payment markers are never set.
            FAFaktNagDodInfo faFaktNagDodInfo = FAFaktNagDodInfo.DajObiekt(faFaktNag.rejestrFaktur, faFaktNag.nrFaktury.Value, faFaktNag.rokSprzedazy.Value, faFaktNag.miesiacSprzedazy.Value);
            if (faFaktNagDodInfo == null)
            {
                obDruk.ZapamietajZnacznik("FNKONTO", "");
                obDruk.ZapamietajZnacznik("FNBANK", "");
                return;
            }
            else
            {
                try { obDruk.ZapamietajZnacznik("FNKONTO", faFaktNagDodInfo.kontoNasze); }
                catch (Exception) { obDruk.ZapamietajZnacznik("FNKONTO", ""); }

                try { obDruk.ZapamietajZnacznik("FNBANK", faFaktNagDodInfo.bankNasz); }
                catch (Exception) { obDruk.ZapamietajZnacznik("FNBANK", ""); }

                try { obDruk.ZapamietajZnacznik("FNSPORZADZ", faFaktNagDodInfo.sporzadzil); }
                catch (Exception) { obDruk.ZapamietajZnacznik("FNSPORZADZ", ""); }


                try
                {
                    // FNSPRZEDAW is blank when the CZYTAJSPRZEDAWCA parameter is N, and also when
                    // reading the parameter throws; any other value prints the stored sprzedawca.
                    if (FAParGlob.DajObiekt("CZYTAJSPRZEDAWCA").wartoscParam == "N")
                        obDruk.ZapamietajZnacznik("FNSPRZEDAW", "");
                    else
                        obDruk.ZapamietajZnacznik("FNSPRZEDAW", faFaktNagDodInfo.sprzedawca);
                }
                catch (Exception) { obDruk.ZapamietajZnacznik("FNSPRZEDAW", ""); }
            }

            try
            {
                // The advance amount shows only when it is nonzero.
                if (faFaktNagDodInfo.przedpZaliczkaKwota.Value == 0)
                    obDruk.ZapamietajZnacznik("FNZALICZKA", "");
                else
                    obDruk.ZapamietajZnacznik("FNZALICZKA", faFaktNagDodInfo.przedpZaliczkaKwota.Value.ToString("n2"));
            }
            catch (Exception) { obDruk.ZapamietajZnacznik("FNZALICZKA", ""); }


            try
            {
                // The remaining amount is gross minus the advance, with the advance first rounded
                // through its n2 text and parsed back. Gross 1,230.00 with advance 500.00 gives
                // 730.00, and its words go to FNZALPOZSL. If parsing fails, TryParse leaves zero
                // and the remaining amount equals gross.
                decimal ktoraZaliczka;
                decimal.TryParse(faFaktNagDodInfo.przedpZaliczkaKwota.Value.ToString("n2"), out ktoraZaliczka);
                t = KwotaSlownie.DajKwoteSlownie(razemPozBruttoWW - ktoraZaliczka, faFaktNag.walutaSymbol);
                obDruk.ZapamietajZnacznik("FNZALPOZOS", (razemPozBruttoWW - ktoraZaliczka).ToString("n2"));
                obDruk.ZapamietajZnacznik("FNZALPOZSL", t);
            }
            catch (Exception)
            {
                obDruk.ZapamietajZnacznik("FNZALPOZOS", "");
                obDruk.ZapamietajZnacznik("FNZALPOZSL", "");
            }
            try
            {
                // The advance date shows only when the advance is nonzero and a date is stored.
                if (faFaktNagDodInfo.przedpZaliczkaKwota.Value == 0 || !faFaktNagDodInfo.przedpZaliczkaData.HasValue)
                    obDruk.ZapamietajZnacznik("FNDTZALICZ", "");
                else
                    obDruk.ZapamietajZnacznik("FNDTZALICZ", faFaktNagDodInfo.przedpZaliczkaData.Value.ToString("dd-MM-yyyy"));
            }
            catch (Exception) { obDruk.ZapamietajZnacznik("FNDTZALICZ", ""); }
        }
        /// <summary>
        /// Adds correction markers: payer data from faKorNag, recipient and invoice data from
        /// faFaktNag, a list of earlier corrections, before and after rows for each changed line,
        /// three VAT summaries and their totals. faFaktNag has to hold the corrected invoice
        /// already, which both print paths ensure by loading it first.
        /// </summary>
        public void Znaczniki_Korekta(Druk obDruk)
        {
            try { obDruk.ZapamietajZnacznik("KTHNZWSKR", faKorNag.platnikNaSkrKth); }
            catch (Exception) { obDruk.ZapamietajZnacznik("KTHNZWSKR", ""); }

            try { obDruk.ZapamietajZnacznik("KTHNAZWA1", faKorNag.platnikNaKth1); }
            catch (Exception) { obDruk.ZapamietajZnacznik("KTHNAZWA1", ""); }

            try { obDruk.ZapamietajZnacznik("KTHNAZWA2", faKorNag.platnikNaKth2); }
            catch (Exception) { obDruk.ZapamietajZnacznik("KTHNAZWA2", ""); }

            try { obDruk.ZapamietajZnacznik("KTHNAZWA3", faKorNag.platnikNaKth3); }
            catch (Exception) { obDruk.ZapamietajZnacznik("KTHNAZWA3", ""); }

            try { obDruk.ZapamietajZnacznik("KTHNAZWA4", faKorNag.platnikNaKth4); }
            catch (Exception) { obDruk.ZapamietajZnacznik("KTHNAZWA4", ""); }

            try { obDruk.ZapamietajZnacznik("KTHNAZWA5", faKorNag.platnikNaKth5); }
            catch (Exception) { obDruk.ZapamietajZnacznik("KTHNAZWA5", ""); }

            try { obDruk.ZapamietajZnacznik("KTHNAZWA6", faKorNag.platnikNaKth6); }
            catch (Exception) { obDruk.ZapamietajZnacznik("KTHNAZWA6", ""); }


            try { obDruk.ZapamietajZnacznik("KTHNAZWA", faKorNag.platnikNaKth1 + " " + faKorNag.platnikNaKth2 + " " + faKorNag.platnikNaKth3 + " " + faKorNag.platnikNaKth4 + " " + faKorNag.platnikNaKth5 + " " + faKorNag.platnikNaKth6); }
            catch (Exception) { obDruk.ZapamietajZnacznik("KTHNAZWA", ""); }


            try { obDruk.ZapamietajZnacznik("KTHULICA", faKorNag.platnikUlica + " " + faKorNag.platnikNrDomu + (faKorNag.platnikNrLokalu == "" ? "" : "/" + faKorNag.platnikNrLokalu)); }
            catch (Exception) { obDruk.ZapamietajZnacznik("KTHULICA", ""); }

            try { obDruk.ZapamietajZnacznik("KTHKOD", faKorNag.platnikKodPoczt); }
            catch (Exception) { obDruk.ZapamietajZnacznik("KTHKOD", ""); }

            try { obDruk.ZapamietajZnacznik("KTHPOCZTA", faKorNag.platnikPoczta); }
            catch (Exception) { obDruk.ZapamietajZnacznik("KTHPOCZTA", ""); }

            try { obDruk.ZapamietajZnacznik("KTHMIASTO", faKorNag.platnikPoczta == faKorNag.platnikMiejscowosc ? "" : faKorNag.platnikMiejscowosc); }
            catch (Exception) { obDruk.ZapamietajZnacznik("KTHMIASTO", ""); }

            // Unlike the invoice path, KTHNIP has no fallback to the contractor record, and KTHNIP
            // and KTHNIPUE carry the same value.
            try { obDruk.ZapamietajZnacznik("KTHNIP", faKorNag.platnikNIP); }
            catch (Exception) { obDruk.ZapamietajZnacznik("KTHNIP", ""); }

            try { obDruk.ZapamietajZnacznik("KTHNIPUE", faKorNag.platnikNIP); }
            catch (Exception) { obDruk.ZapamietajZnacznik("KTHNIPUE", ""); }

            try { obDruk.ZapamietajZnacznik("KTHSLANAL", faKorNag.platnikSyKth); }
            catch (Exception) { obDruk.ZapamietajZnacznik("KTHSLANAL", ""); }

            //ODB
            try { obDruk.ZapamietajZnacznik("ODBNZWSKR", faFaktNag.odbiorcaNaSkrKth); }
            catch (Exception) { obDruk.ZapamietajZnacznik("ODBNZWSKR", ""); }

            // Recipient markers come from the corrected invoice; the correction header is read
            // only for payer data here.
            try { obDruk.ZapamietajZnacznik("ODBNAZWA1", faFaktNag.odbiorcaNaKth1); }
            catch (Exception) { obDruk.ZapamietajZnacznik("ODBNAZWA1", ""); }

            try { obDruk.ZapamietajZnacznik("ODBNAZWA2", faFaktNag.odbiorcaNaKth2); }
            catch (Exception) { obDruk.ZapamietajZnacznik("ODBNAZWA2", ""); }

            try { obDruk.ZapamietajZnacznik("ODBNAZWA3", faFaktNag.odbiorcaNaKth3); }
            catch (Exception) { obDruk.ZapamietajZnacznik("ODBNAZWA3", ""); }

            try { obDruk.ZapamietajZnacznik("ODBNAZWA4", faFaktNag.odbiorcaNaKth4); }
            catch (Exception) { obDruk.ZapamietajZnacznik("ODBNAZWA4", ""); }

            try { obDruk.ZapamietajZnacznik("ODBNAZWA5", faFaktNag.odbiorcaNaKth5); }
            catch (Exception) { obDruk.ZapamietajZnacznik("ODBNAZWA5", ""); }

            try { obDruk.ZapamietajZnacznik("ODBNAZWA6", faFaktNag.odbiorcaNaKth6); }
            catch (Exception) { obDruk.ZapamietajZnacznik("ODBNAZWA6", ""); }

            try { obDruk.ZapamietajZnacznik("ODBNAZWA", faFaktNag.odbiorcaNaKth1 + " " + faFaktNag.odbiorcaNaKth2 + " " + faFaktNag.odbiorcaNaKth3 + " " + faFaktNag.odbiorcaNaKth4 + " " + faFaktNag.odbiorcaNaKth5 + " " + faFaktNag.odbiorcaNaKth6); }
            catch (Exception) { obDruk.ZapamietajZnacznik("ODBNAZWA", ""); }

            try { obDruk.ZapamietajZnacznik("ODBULICA", faFaktNag.odbiorcaUlica + " " + faFaktNag.odbiorcaNrDomu + (faFaktNag.odbiorcaNrLokalu == "" ? "" : "/" + faFaktNag.odbiorcaNrLokalu)); }
            catch (Exception) { obDruk.ZapamietajZnacznik("ODBULICA", ""); }

            try { obDruk.ZapamietajZnacznik("ODBKOD", faFaktNag.odbiorcaKodPoczt); }
            catch (Exception) { obDruk.ZapamietajZnacznik("ODBKOD", ""); }

            try { obDruk.ZapamietajZnacznik("ODBPOCZTA", faFaktNag.odbiorcaPoczta); }
            catch (Exception) { obDruk.ZapamietajZnacznik("ODBPOCZTA", ""); }

            try { obDruk.ZapamietajZnacznik("ODBMIASTO", faFaktNag.odbiorcaPoczta == faFaktNag.odbiorcaMiejscowosc ? "" : faFaktNag.odbiorcaMiejscowosc); }
            catch (Exception) { obDruk.ZapamietajZnacznik("ODBMIASTO", ""); }

            try { obDruk.ZapamietajZnacznik("ODBNIP", faFaktNag.odbiorcaNIP); }
            catch (Exception) { obDruk.ZapamietajZnacznik("ODBNIP", ""); }

            try { obDruk.ZapamietajZnacznik("ODBNIPUE", faFaktNag.odbiorcaNIP); }
            catch (Exception) { obDruk.ZapamietajZnacznik("ODBNIPUE", ""); }

            try { obDruk.ZapamietajZnacznik("ODBSLANAL", faFaktNag.odbiorcaSyKth); }
            catch (Exception) { obDruk.ZapamietajZnacznik("ODBSLANAL", ""); }

            //KN - faktura korekta - dane powtarzające się w każdym dokumęcie druku
            try { obDruk.ZapamietajZnacznik("KNDTKOR", faKorNag.dataKorekty.Value.ToString("dd-MM-yyyy")); }
            catch (Exception) { obDruk.ZapamietajZnacznik("KNDTKOR", ""); }

            // Correction number, then the issue date, sale date and number of the invoice being
            // corrected.
            try { obDruk.ZapamietajZnacznik("KNNRKOR", faKorNag.DajNrKorText()); }
            catch (Exception) { obDruk.ZapamietajZnacznik("KNNRKOR", ""); }

            try { obDruk.ZapamietajZnacznik("KNFADTWYST", faFaktNag.dataWystawienia.Value.ToString("dd-MM-yyyy")); }
            catch (Exception) { obDruk.ZapamietajZnacznik("KNFADTWYST", ""); }

            try { obDruk.ZapamietajZnacznik("KNFADTSPRZ", faFaktNag.dataSprzedazy.Value.ToString("dd-MM-yyyy")); }
            catch (Exception) { obDruk.ZapamietajZnacznik("KNFADTSPRZ", ""); }

            try { obDruk.ZapamietajZnacznik("KNFANRFAKT", faFaktNag.DajNrFaktText()); }
            catch (Exception) { obDruk.ZapamietajZnacznik("KNFANRFAKT", ""); }

            DataTable dt = new DataTable();
            // Reads every correction of the same invoice dated on or before this one, newest
            // first, through the database access of the permission object. Arguments follow as
            // value, type and size triples.
            dt = upr.DajDostepBd().PolDajDT_DA("select * from FAKorNag where RejestrFaktur=@0 and NrFaktury=@1 and RokSprzedazy=@2 and MiesiacSprzedazy=@3 and DataKorekty<=@4 order by DataKorekty desc",
                faKorNag.rejestrFaktur, DbType.String, faKorNag.rejestrFaktur.Length, faKorNag.nrFaktury.Value, DbType.Int32, 32,
                faKorNag.rokSprzedazy.Value, DbType.Int32, 32,
                faKorNag.miesiacSprzedazy, DbType.Int32, 32,
                faKorNag.dataKorekty.Value, DbType.DateTime, 8);
            string doKorekt = "";
            // Each returned correction other than this one, compared by register, number, month
            // and year, adds a line "do korekty N z dnia D". The invoice line always comes last,
            // so one earlier correction gives two lines: that correction, then the invoice.
            for (int cp_kk = 0; cp_kk < dt.Rows.Count; cp_kk++)
            {
                FAKorNag fakorn = FAKorNag.DataRow2FAKorNag(dt.Rows[cp_kk]);
                if (fakorn.rejestrKorekt != faKorNag.rejestrKorekt ||
                    fakorn.nrKorekty.Value != faKorNag.nrKorekty.Value ||
                    fakorn.miesiacKorekty.Value != faKorNag.miesiacKorekty.Value ||
                    fakorn.rokKorekty.Value != faKorNag.rokKorekty.Value)
                    doKorekt = doKorekt + "do korekty " + fakorn.DajNrKorText() + " z dnia " + fakorn.dataKorekty.Value.ToString("dd-MM-yyyy") + System.Environment.NewLine;
            }
            doKorekt = doKorekt + "do faktury " + faFaktNag.DajNrFaktText() + " z dnia " + faFaktNag.dataWystawienia.Value.ToString("dd-MM-yyyy");
            try { obDruk.ZapamietajZnacznik("KNNRFAKOR", doKorekt); }
            catch (Exception) { obDruk.ZapamietajZnacznik("KNNRFAKOR", ""); }

            try { obDruk.ZapamietajZnacznik("KNREJESTR", faKorNag.rejestrKorekt); }
            catch (Exception) { obDruk.ZapamietajZnacznik("KNREJESTR", ""); }

            try { obDruk.ZapamietajZnacznik("KNSPOSZAPL", faKorNag.nazwaSposobuZaplaty); }
            catch (Exception) { obDruk.ZapamietajZnacznik("KNSPOSZAPL", ""); }

            try { obDruk.ZapamietajZnacznik("KNTERMZAPL", faKorNag.terminZaplaty.Value.ToString("dd-MM-yyyy")); }
            catch (Exception) { obDruk.ZapamietajZnacznik("KNTERMZAPL", ""); }

            try
            {
                // Payment term in days is counted from the correction date and parsed the same way
                // as FNTERZAPDN, so a fractional difference leaves it empty.
                int dni = int.Parse(faKorNag.terminZaplaty.Value.Subtract(faKorNag.dataKorekty.Value).TotalDays.ToString());
                obDruk.ZapamietajZnacznik("KNTERZAPDN", dni.ToString());
            }
            catch (Exception) { obDruk.ZapamietajZnacznik("KNTERZAPDN", ""); }

            try { obDruk.ZapamietajZnacznik("KNWYSTAWIL", faKorNag.wystawilUpowazniony); }
            catch (Exception) { obDruk.ZapamietajZnacznik("KNWYSTAWIL", ""); }

            try { obDruk.ZapamietajZnacznik("KNPRZYCZYN", faKorNag.przyczynaKorekty); }
            catch (Exception) { obDruk.ZapamietajZnacznik("KNPRZYCZYN", ""); }

            // FNUWAGI and FNZAMOFEZL reuse the invoice's values under the same marker names as the
            // invoice path.
            try { obDruk.ZapamietajZnacznik("FNUWAGI", faFaktNag.tekstDodatkowy); }
            catch (Exception) { obDruk.ZapamietajZnacznik("FNUWAGI", ""); }

            try { obDruk.ZapamietajZnacznik("FNZAMOFEZL", faFaktNag.zamowienieOferta); }
            catch (Exception) { obDruk.ZapamietajZnacznik("FNZAMOFEZL", ""); }

            // Unlike the invoice path, a missing record does not end the method; only KNKONTO and
            // KNBANK are blanked and processing continues.
            FAFaktNagDodInfo faFaktNagDodInfo = FAFaktNagDodInfo.DajObiekt(faFaktNag.rejestrFaktur, faFaktNag.nrFaktury.Value, faFaktNag.rokSprzedazy.Value, faFaktNag.miesiacSprzedazy.Value);
            if (faFaktNagDodInfo == null)
            {
                obDruk.ZapamietajZnacznik("KNKONTO", "");
                obDruk.ZapamietajZnacznik("KNBANK", "");
            }
            else
            {
                try { obDruk.ZapamietajZnacznik("KNKONTO", faFaktNagDodInfo.kontoNasze); }
                catch (Exception) { obDruk.ZapamietajZnacznik("KNKONTO", ""); }

                try { obDruk.ZapamietajZnacznik("KNBANK", faFaktNagDodInfo.bankNasz); }
                catch (Exception) { obDruk.ZapamietajZnacznik("KNBANK", ""); }

                try { obDruk.ZapamietajZnacznik("KNSPORZADZ", faFaktNagDodInfo.sporzadzil); }
                catch (Exception) { obDruk.ZapamietajZnacznik("KNSPORZADZ", ""); }
            }

            // KNUWAGI takes pole60 of the correction header, and KNTEKSTDOD takes its
            // tekstDodatkowy.
            try { obDruk.ZapamietajZnacznik("KNUWAGI", faKorNag.pole60); }
            catch (Exception) { obDruk.ZapamietajZnacznik("KNUWAGI", ""); }

            try { obDruk.ZapamietajZnacznik("KNTEKSTDOD", faKorNag.tekstDodatkowy); }
            catch (Exception) { obDruk.ZapamietajZnacznik("KNTEKSTDOD", ""); }

            // Line data comes from CntrlWystawianieKorekt, with faKorNagOld set to the same
            // correction. DajPozycjeDoGrida fills the FAKorPoz rows that the code below reads as
            // invoice values next to their Kor values.
            CntrlWystawianieKorekt wystawianieKorekt = new CntrlWystawianieKorekt(upr);

            DSFaktNagPoz dsFaktNagPoz = new DSFaktNagPoz();

            wystawianieKorekt.faFaktNag = faFaktNag;
            wystawianieKorekt.faKorNag = faKorNag;
            wystawianieKorekt.faKorNagOld = faKorNag;
            wystawianieKorekt.DajPozycjeDoGrida(dsFaktNagPoz);

            //pozostałe dane do druku
            decimal walPrzelw = 1.00m;
            decimal walFaktura = 1;
            // An empty currency symbol is set to PLN and passed to Modyfikuj as in
            // Znaczniki_Faktura, but walutaPrzelwZl is not touched. Rate and unit both stay 1,
            // because PLN skips the lookup.
            if (string.IsNullOrEmpty(faFaktNag.walutaSymbol))
            {
                faFaktNag.walutaSymbol = "PLN";
                faFaktNag.Modyfikuj();
            }
            if (faFaktNag.walutaSymbol != "PLN")
            {
                walFaktura = (decimal)XWykazWalut.DajObiekt(faFaktNag.walutaSymbol).jePrzelicz;
                walPrzelw = faFaktNag.walutaPrzelwZl.Value;
            }

            // Three sets of totals: before correction (no suffix), after correction (Kor) and
            // after minus before (Kor2). Each set is kept in invoice currency and as per-line
            // rounded PLN.
            decimal razemPozBruttoWW = 0;
            decimal razemPozBruttoPLN = 0;
            decimal razemPozNettoWW = 0;
            decimal razemPozNettoPLN = 0;
            decimal razemPozVatWW = 0;
            decimal razemPozVatPLN = 0;
            decimal razemPozBruttoWWKor = 0;
            decimal razemPozBruttoPLNKor = 0;
            decimal razemPozNettoWWKor = 0;
            decimal razemPozNettoPLNKor = 0;
            decimal razemPozVatWWKkor = 0;
            decimal razemPozVatPLNKkor = 0;
            decimal razemPozBruttoWWKor2 = 0;
            decimal razemPozBruttoPLNKor2 = 0;
            decimal razemPozNettoWWKor2 = 0;
            decimal razemPozNettoPLNKkor2 = 0;
            decimal razemPozVatWWKkor2 = 0;
            decimal razemPozVatPLNKkor2 = 0;

            // Three VAT summaries share the invoice path's column layout: Bylo is keyed by the
            // original label, Jest by the corrected label, and Roznica by both. Each has room for
            // five labels.
            decimal[,] razemVatBylo = new decimal[5, 3]; //0 - netto,1 - vat, 2 - netto wg stawki VAT
            decimal[,] razemVatJest = new decimal[5, 3]; //0 - netto,1 - vat, 2 - netto wg stawki VAT
            decimal[,] razemVatRoznica = new decimal[5, 3]; //0 - netto,1 - vat, 2 - netto wg stawki VAT

            for (int ncp = 0; ncp < 5; ncp++)
            {
                razemVatBylo[ncp, 0] = 0;
                razemVatBylo[ncp, 1] = 0;
                razemVatBylo[ncp, 2] = 0;

                razemVatJest[ncp, 0] = 0;
                razemVatJest[ncp, 1] = 0;
                razemVatJest[ncp, 2] = 0;

                razemVatRoznica[ncp, 0] = 0;
                razemVatRoznica[ncp, 1] = 0;
                razemVatRoznica[ncp, 2] = 0;
            }

            string[] procVatBylo = new string[5];
            procVatBylo[0] = procVatBylo[1] = procVatBylo[2] = procVatBylo[3] = procVatBylo[4] = "";
            string[] procVatJest = new string[5];
            procVatJest[0] = procVatJest[1] = procVatJest[2] = procVatJest[3] = procVatJest[4] = "";
            string[] procVatRoznica = new string[5];
            procVatRoznica[0] = procVatRoznica[1] = procVatRoznica[2] = procVatRoznica[3] = procVatRoznica[4] = "";
            int cpVatPBylo = 0;
            int cpVatPJest = 0;
            int cpVatPRoznica = 0;

            //usunięcie pozycji bez zmian
            for (int ww = dsFaktNagPoz.FAKorPoz.Rows.Count - 1; ww >= 0; ww--)
            {
                // Walks backwards so that removing a row does not shift rows not yet visited. A
                // row is dropped only when quantity, unit price, net, VAT rate and VAT value all
                // equal their Kor values; a changed unit or name alone does not keep it.
                DSFaktNagPoz.FAKorPozRow wr = dsFaktNagPoz.FAKorPoz[ww];
                if (wr.Ilosc == wr.KorIlosc && wr.CenaJednostkowa == wr.KorCenaJednostkowa &&
                    wr.NettoWartosc == wr.KorNettoWartosc && wr.VatProcent == wr.KorVatProcent && wr.VatWartosc == wr.KorVatWartosc)
                {
                    dsFaktNagPoz.FAKorPoz.RemoveFAKorPozRow(wr);
                }
            }

            string tformatIloscPoz = "n3"; //format ilości na pozycjach domyślnie 3 cyfry
            try { tformatIloscPoz = FAParGlob.DajObiekt("FORMATILOSC").wartoscParam; }
            catch (Exception) { }

            int numerPozycji = 0;
            foreach (DSFaktNagPoz.FAKorPozRow wr in dsFaktNagPoz.FAKorPoz.Rows)
            {
                // Printed rows are renumbered 1, 2, 3 after unchanged rows are removed, so the
                // numbers need not match the invoice's lp.
                numerPozycji++;
                string wiersz = "";
                // KPOZBYLO holds the line before correction: number, five names, unit, quantity,
                // unit price, net, VAT label, VAT value, SWW and gross, with no trailing
                // separator. KPOZJEST below has the same layout with the Kor values.
                wiersz += numerPozycji.ToString() + "|" +
                    wr.NazwaPozycji1 + "|" +
                    wr.NazwaPozycji2 + "|" +
                    wr.NazwaPozycji3 + "|" +
                    wr.NazwaPozycji4 + "|" +
                    wr.NazwaPozycji5 + "|";
                wiersz += wr.JednostkaMiary + "|" +
                    wr.Ilosc.ToString(tformatIloscPoz) + "|" +
                    wr.CenaJednostkowa.ToString("n2") + "|" + wr.NettoWartosc.ToString("n2") + "|";
                string ttt = "";
                // Labels here use n0, so a whole rate such as 23 gives the same "23" as the
                // invoice path; -1 and below map to zw and np as there.
                if (wr.VatProcent >= 0) ttt = wr.VatProcent.ToString("n0");
                else if (wr.VatProcent == -1) ttt = "zw";
                else if (wr.VatProcent < -1) ttt = "np";
                wiersz += ttt + "|" + wr.VatWartosc.ToString("n2") + "|" + wr.SWW + "|" + wr.BruttoWartosc.ToString("n2");

                try { obDruk.ZapamietajZnacznik("KPOZBYLO", wiersz); }
                catch (Exception) { obDruk.ZapamietajZnacznik("KPOZBYLO", ""); }

                wiersz = "";
                wiersz += numerPozycji.ToString() + "|" +
                    wr.NazwaPozycji1 + "|" +
                    wr.NazwaPozycji2 + "|" +
                    wr.NazwaPozycji3 + "|" +
                    wr.NazwaPozycji4 + "|" +
                    wr.NazwaPozycji5 + "|";
                wiersz += wr.KorJednostkaMiary + "|" +
                    wr.KorIlosc.ToString(tformatIloscPoz) + "|" +
                    wr.KorCenaJednostkowa.ToString("n2") + "|" + wr.KorNettoWartosc.ToString("n2") + "|";
                // ttt is recomputed from the same original rate, so it equals the label built
                // above; ttt2 is the label of the corrected rate.
                ttt = "";
                if (wr.VatProcent >= 0) ttt = wr.VatProcent.ToString("n0");
                else if (wr.VatProcent == -1) ttt = "zw";
                else if (wr.VatProcent < -1) ttt = "np";
                string ttt2 = "";
                if (wr.KorVatProcent >= 0) ttt2 = wr.KorVatProcent.ToString("n0");
                else if (wr.KorVatProcent == -1) ttt2 = "zw";
                else if (wr.KorVatProcent < -1) ttt2 = "np";
                wiersz += ttt2 + "|" + wr.KorVatWartosc.ToString("n2") + "|" + wr.SWW + "|" + wr.KorBruttoWartosc.ToString("n2");

                try { obDruk.ZapamietajZnacznik("KPOZJEST", wiersz); }
                catch (Exception) { obDruk.ZapamietajZnacznik("KPOZJEST", ""); }

                //razem pozycji faktury (przed korektą)
                razemPozBruttoWW += wr.BruttoWartosc;
                // Before totals add BruttoWartosc directly, not net plus VAT as the invoice path
                // does.
                razemPozBruttoPLN += Math.Round(wr.BruttoWartosc * walPrzelw / walFaktura, 2, MidpointRounding.AwayFromZero);
                razemPozNettoWW += wr.NettoWartosc;
                razemPozNettoPLN += Math.Round(wr.NettoWartosc * walPrzelw / walFaktura, 2, MidpointRounding.AwayFromZero);
                razemPozVatWW += wr.VatWartosc;
                razemPozVatPLN += Math.Round(wr.VatWartosc * walPrzelw / walFaktura, 2, MidpointRounding.AwayFromZero);

                //razem pozycji korekty
                razemPozBruttoWWKor += wr.KorBruttoWartosc;
                razemPozBruttoPLNKor += Math.Round(wr.KorBruttoWartosc * walPrzelw / walFaktura, 2, MidpointRounding.AwayFromZero);
                razemPozNettoWWKor += wr.KorNettoWartosc;
                razemPozNettoPLNKor += Math.Round(wr.KorNettoWartosc * walPrzelw / walFaktura, 2, MidpointRounding.AwayFromZero);
                razemPozVatWWKkor += wr.KorVatWartosc;
                razemPozVatPLNKkor += Math.Round(wr.KorVatWartosc * walPrzelw / walFaktura, 2, MidpointRounding.AwayFromZero);

                //różnice
                razemPozBruttoWWKor2 += wr.KorBruttoWartosc - wr.BruttoWartosc;
                // Differences are corrected minus original per line, then summed; a line reduced
                // from 123.00 to 100.00 gross adds -23.00.
                razemPozBruttoPLNKor2 += Math.Round((wr.KorBruttoWartosc - wr.BruttoWartosc) * walPrzelw / walFaktura, 2, MidpointRounding.AwayFromZero);
                razemPozNettoWWKor2 += wr.KorNettoWartosc - wr.NettoWartosc;
                razemPozNettoPLNKkor2 += Math.Round((wr.KorNettoWartosc - wr.NettoWartosc) * walPrzelw / walFaktura, 2, MidpointRounding.AwayFromZero);
                razemPozVatWWKkor2 += wr.KorVatWartosc - wr.VatWartosc;
                razemPozVatPLNKkor2 += Math.Round((wr.KorVatWartosc - wr.VatWartosc) * walPrzelw / walFaktura, 2, MidpointRounding.AwayFromZero);

                //numery procenta vat
                int numvatBylo = -1;
                int numvatJest = -1;
                int numvatRoznica = -1;
                int numvatRoznica2 = -1;
                // Each label list is searched linearly. Roznica is searched twice, once for the
                // original label and once for the corrected one, so a changed rate can add two
                // rows to it in one pass.
                for (int i = 0; i < cpVatPBylo; i++)
                    if (procVatBylo[i] == ttt)
                        numvatBylo = i;
                if (numvatBylo < 0)
                {
                    cpVatPBylo++;
                    procVatBylo[cpVatPBylo - 1] = ttt;
                    numvatBylo = cpVatPBylo - 1;
                }
                for (int i = 0; i < cpVatPJest; i++)
                    if (procVatJest[i] == ttt2)
                        numvatJest = i;
                if (numvatJest < 0)
                {
                    cpVatPJest++;
                    procVatJest[cpVatPJest - 1] = ttt2;
                    numvatJest = cpVatPJest - 1;
                }
                for (int i = 0; i < cpVatPRoznica; i++)
                    if (procVatRoznica[i] == ttt)
                        numvatRoznica = i;
                if (numvatRoznica < 0)
                {
                    cpVatPRoznica++;
                    procVatRoznica[cpVatPRoznica - 1] = ttt;
                    numvatRoznica = cpVatPRoznica - 1;
                }
                for (int i = 0; i < cpVatPRoznica; i++)
                    if (procVatRoznica[i] == ttt2)
                        numvatRoznica2 = i;
                if (numvatRoznica2 < 0)
                {
                    cpVatPRoznica++;
                    procVatRoznica[cpVatPRoznica - 1] = ttt2;
                    numvatRoznica2 = cpVatPRoznica - 1;
                }

                //Vat bylo
                razemVatBylo[numvatBylo, 0] += Math.Round(wr.NettoWartosc * walPrzelw / walFaktura, 2, MidpointRounding.AwayFromZero);
                razemVatBylo[numvatBylo, 1] += Math.Round(wr.VatWartosc * walPrzelw / walFaktura, 2, MidpointRounding.AwayFromZero);
                razemVatBylo[numvatBylo, 2] += wr.NettoWartosc;
                //Vat jest
                razemVatJest[numvatJest, 0] += Math.Round(wr.KorNettoWartosc * walPrzelw / walFaktura, 2, MidpointRounding.AwayFromZero);
                razemVatJest[numvatJest, 1] += Math.Round(wr.KorVatWartosc * walPrzelw / walFaktura, 2, MidpointRounding.AwayFromZero);
                razemVatJest[numvatJest, 2] += wr.KorNettoWartosc;
                //Vat jest - Vat bylo - jeżeli wcześniej było tyle samo
                if (ttt == ttt2)
                {
                    // Same rate before and after: the line's differences go to that rate's Roznica
                    // row.
                    razemVatRoznica[numvatRoznica, 0] += Math.Round((wr.KorNettoWartosc - wr.NettoWartosc) * walPrzelw / walFaktura, 2, MidpointRounding.AwayFromZero);
                    razemVatRoznica[numvatRoznica, 1] += Math.Round((wr.KorVatWartosc - wr.VatWartosc) * walPrzelw / walFaktura, 2, MidpointRounding.AwayFromZero);
                    razemVatRoznica[numvatRoznica, 2] += (wr.KorNettoWartosc - wr.VatWartosc);
                }
                else
                {
                    //Vat jest - Vat bylo - jeżeli wcześniej wartość była różna, to pozycja jest inaczej obsługiwana
                    razemVatRoznica[numvatRoznica, 0] -= Math.Round(wr.NettoWartosc * walPrzelw / walFaktura, 2, MidpointRounding.AwayFromZero);
                    // Rate changed: the original amounts are subtracted from the old rate's row
                    // and the corrected amounts added to the new rate's row. Net 100.00 moved from
                    // 23 to 8 gives -100.00 net and -23.00 VAT under 23, and +100.00 net and +8.00
                    // VAT under 8.
                    razemVatRoznica[numvatRoznica, 1] -= Math.Round(wr.VatWartosc * walPrzelw / walFaktura, 2, MidpointRounding.AwayFromZero);
                    razemVatRoznica[numvatRoznica, 2] -= wr.NettoWartosc;

                    razemVatRoznica[numvatRoznica2, 0] += Math.Round(wr.KorNettoWartosc * walPrzelw / walFaktura, 2, MidpointRounding.AwayFromZero);
                    razemVatRoznica[numvatRoznica2, 1] += Math.Round(wr.KorVatWartosc * walPrzelw / walFaktura, 2, MidpointRounding.AwayFromZero);
                    razemVatRoznica[numvatRoznica2, 2] += wr.KorNettoWartosc;
                }
            }

            //raport VAT
            for (int ncp = 0; ncp < cpVatPBylo; ncp++)
            {
                // One value per used row of each summary, in the order the labels first appeared,
                // stored under KPOZVATBYL, KPOZVATJES and KPOZVATROZ.
                string secondReport = razemVatBylo[ncp, 0].ToString("n2") + "|" + procVatBylo[ncp] + "|" + razemVatBylo[ncp, 1].ToString("n2") + "|" +
                            (razemVatBylo[ncp, 0] + razemVatBylo[ncp, 1]).ToString("n2") + "|" + razemVatBylo[ncp, 0].ToString("n2"); ;
                try { obDruk.ZapamietajZnacznik("KPOZVATBYL", secondReport); }
                catch (Exception) { obDruk.ZapamietajZnacznik("KPOZVATBYL", ""); }
            }
            for (int ncp = 0; ncp < cpVatPJest; ncp++)
            {
                string thirdReport = razemVatJest[ncp, 0].ToString("n2") + "|" + procVatJest[ncp] + "|" + razemVatJest[ncp, 1].ToString("n2") + "|" +
                            (razemVatJest[ncp, 0] + razemVatJest[ncp, 1]).ToString("n2") + "|" + razemVatJest[ncp, 0].ToString("n2"); ;
                try { obDruk.ZapamietajZnacznik("KPOZVATJES", thirdReport); }
                catch (Exception) { obDruk.ZapamietajZnacznik("KPOZVATJES", ""); }
            }
            for (int ncp = 0; ncp < cpVatPRoznica; ncp++)
            {
                string fourthReport = razemVatRoznica[ncp, 0].ToString("n2") + "|" + procVatRoznica[ncp] + "|" + razemVatRoznica[ncp, 1].ToString("n2") + "|" +
                            (razemVatRoznica[ncp, 0] + razemVatRoznica[ncp, 1]).ToString("n2") + "|" + razemVatRoznica[ncp, 0].ToString("n2"); ;
                try { obDruk.ZapamietajZnacznik("KPOZVATROZ", fourthReport); }
                catch (Exception) { obDruk.ZapamietajZnacznik("KPOZVATROZ", ""); }
            }

            //razemy podsumowania netto i vat
            try { obDruk.ZapamietajZnacznik("KNFAKBRUTT", razemPozBruttoWW.ToString("n2")); }
            catch (Exception) { obDruk.ZapamietajZnacznik("KNFAKBRUTT", ""); }

            // Totals in invoice currency for before, after and difference, followed by the same
            // nine in PLN taken from the per-line rounded sums.
            try { obDruk.ZapamietajZnacznik("KNFAKNETTO", razemPozNettoWW.ToString("n2")); }
            catch (Exception) { obDruk.ZapamietajZnacznik("KNFAKNETTO", ""); }

            try { obDruk.ZapamietajZnacznik("KNFAKVAT", razemPozVatWW.ToString("n2")); }
            catch (Exception) { obDruk.ZapamietajZnacznik("KNFAKVAT", ""); }

            try { obDruk.ZapamietajZnacznik("KNKORBRUTT", razemPozBruttoWWKor.ToString("n2")); }
            catch (Exception) { obDruk.ZapamietajZnacznik("KNKORBRUTT", ""); }

            try { obDruk.ZapamietajZnacznik("KNKORNETTO", razemPozNettoWWKor.ToString("n2")); }
            catch (Exception) { obDruk.ZapamietajZnacznik("KNKORNETTO", ""); }

            try { obDruk.ZapamietajZnacznik("KNKORVAT", razemPozVatWWKkor.ToString("n2")); }
            catch (Exception) { obDruk.ZapamietajZnacznik("KNKORVAT", ""); }

            try { obDruk.ZapamietajZnacznik("KNROZBRUTT", razemPozBruttoWWKor2.ToString("n2")); }
            catch (Exception) { obDruk.ZapamietajZnacznik("KNROZBRUTT", ""); }

            try { obDruk.ZapamietajZnacznik("KNROZNETTO", razemPozNettoWWKor2.ToString("n2")); }
            catch (Exception) { obDruk.ZapamietajZnacznik("KNROZNETTO", ""); }

            try { obDruk.ZapamietajZnacznik("KNROZVAT", razemPozVatWWKkor2.ToString("n2")); }
            catch (Exception) { obDruk.ZapamietajZnacznik("KNROZVAT", ""); }

            //to samo w walucie pln
            try { obDruk.ZapamietajZnacznik("KNFAKBRPLN", razemPozBruttoPLN.ToString("n2")); }
            catch (Exception) { obDruk.ZapamietajZnacznik("KNFAKBRPLN", ""); }

            try { obDruk.ZapamietajZnacznik("KNFAKNEPLN", razemPozNettoPLN.ToString("n2")); }
            catch (Exception) { obDruk.ZapamietajZnacznik("KNFAKNEPLN", ""); }

            try { obDruk.ZapamietajZnacznik("KNFAKVAPLN", razemPozVatPLN.ToString("n2")); }
            catch (Exception) { obDruk.ZapamietajZnacznik("KNFAKVAPLN", ""); }


            try { obDruk.ZapamietajZnacznik("KNKORBRPLN", razemPozBruttoPLNKor.ToString("n2")); }
            catch (Exception) { obDruk.ZapamietajZnacznik("KNKORBRPLN", ""); }

            try { obDruk.ZapamietajZnacznik("KNKORNEPLN", razemPozNettoPLNKor.ToString("n2")); }
            catch (Exception) { obDruk.ZapamietajZnacznik("KNKORNEPLN", ""); }

            try { obDruk.ZapamietajZnacznik("KNKORVAPLN", razemPozVatPLNKkor.ToString("n2")); }
            catch (Exception) { obDruk.ZapamietajZnacznik("KNKORVAPLN", ""); }


            try { obDruk.ZapamietajZnacznik("KNROZBRPLN", razemPozBruttoPLNKor2.ToString("n2")); }
            catch (Exception) { obDruk.ZapamietajZnacznik("KNROZBRPLN", ""); }

            try { obDruk.ZapamietajZnacznik("KNROZNEPLN", razemPozNettoPLNKkor2.ToString("n2")); }
            catch (Exception) { obDruk.ZapamietajZnacznik("KNROZNEPLN", ""); }

            try { obDruk.ZapamietajZnacznik("KNROZVAPLN", razemPozVatPLNKkor2.ToString("n2")); }
            catch (Exception) { obDruk.ZapamietajZnacznik("KNROZVAPLN", ""); }


            // The amount in words uses the absolute difference, so the sign shows only in the
            // wording of KNDOZWROTU.
            string t = KwotaSlownie.DajKwoteSlownie(Math.Abs(razemPozBruttoWWKor2), faFaktNag.walutaSymbol);
            try { obDruk.ZapamietajZnacznik("KNSLOWNIE", t); }
            catch (Exception) { obDruk.ZapamietajZnacznik("KNSLOWNIE", ""); }

            // A negative gross difference prints as an amount to refund, and zero or positive as
            // an amount to pay; -23.00 gives "Do zwrotu: 23.00", and 0 gives "Do zapłaty: 0.00".
            try { obDruk.ZapamietajZnacznik("KNDOZWROTU", (razemPozBruttoWWKor2 < 0 ? "Do zwrotu: " : "Do zapłaty: ") + Math.Abs(razemPozBruttoWWKor2).ToString("n2")); }
            catch (Exception) { obDruk.ZapamietajZnacznik("KNDOZWROTU", ""); }
        }
    }
}
