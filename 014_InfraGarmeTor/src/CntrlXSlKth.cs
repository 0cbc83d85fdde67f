/*
 * Runs the counterparty dictionary: it checks the XX/SLOW/KONTRAH permission, decides which
 * dictionary symbols (sySlows) a window works on, and opens the browse, search, edit, address and
 * record-card forms. Those forms call back through the internal methods to fill their datasets and
 * save rows. The sySlows field is the shared state: every entry point overwrites it before a form
 * is built, and the data-loading methods read it later. A search reports its pick back through
 * UstawZnaleziony. The BIR part fetches one counterparty from a web service and adds any missing
 * region, county, commune and town records, each level built on the one above it.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Infra.Bazy;
using Infra.Bezpieczenstwo;
using Infra.Formy;
using Infra.Standardy;
using System;
using Infra.Konwersje;
using RaportPostepuBGW = Infra.Formy.RaportPostepuBGW;
using Infra.GarmeTor.MDFWebServices;
using Infra.Automaty;

namespace Infra.GarmeTor {
    /// <summary>
    /// Instances hold per-window state (sySlows, znaleziony, fSzuk), so calls that interleave on
    /// one instance share that state.
    /// </summary>
    [InfraExecutable("Infra", "Słownik kontrahentów")]
    [DbVersion(1, 21)]
    public class CntrlXSlKth {
        /// <summary>
        /// Country filter passed to the presentation queries in GetDataCechyOgolne and
        /// GetDataAdresy; the constructor sets it to an empty string.
        /// </summary>
        public string SyKraj { get; set; }
        private Uprawnienia upr;
        /// <summary>
        /// Dictionary symbols for the current window, replaced by each PokazSlownik, Szukaj and
        /// *_RS call. When an entry point ends up with null here, it opens no window.
        /// </summary>
        private string[] sySlows;
        public string vSySlow;
        public string vSyKth;
        /// <summary>
        /// Search result. Szukaj resets it to null, and the form fills it through UstawZnaleziony;
        /// if it is still null when the form returns, Szukaj returns null.
        /// </summary>
        private Counterparty znaleziony;
        /// <summary>
        /// Search form created by Szukaj; Close works only after a Szukaj call has set it.
        /// </summary>
        private FrmXSlKth fSzuk;

        /// <summary>
        /// Słowniki dla których wyświetlane będą kontrahenci. Jeżeli obiekt nie występuje w tablicy
        /// to zostanie wyświetlący w gridzie, ale wtedy nie będzie można go modyfikować w oknie
        /// słownika
        /// </summary>
        public string[] SySlows { set { sySlows = value; } }

        /// <summary>
        /// Menu template that Dopisz and Modyfikuj copy for each edit form through
        /// MenuStripCopier.Copy; the *_RS methods pass null instead of a copy.
        /// </summary>
        private MenuStrip menu;

        public CntrlXSlKth(Uprawnienia upr) {
            this.upr = upr;
            SyKraj = "";
        }

        /// <summary>
        /// Builds a fresh controller on every call, so no sySlows or search state carries over from
        /// an earlier handle.
        /// </summary>
        public static CntrlXSlKth DajUchwyt(Uprawnienia upr) {
            return new CntrlXSlKth(upr);
        }

        internal void SetMenu(MenuStrip menu) {
            this.menu = menu;
        }

        /// <summary>
        /// Loads all dictionary headers of category 'K' and returns their SySlow values in row
        /// order, e.g. three rows give a three-element array. An empty table gives an empty array,
        /// not null.
        /// </summary>
        private string[] DajWszystkieSySlows() {
            DataSet ds = new DataSet();
            DictionaryHeader.DajWszystkoSingleTableKategoria(ds, 'K');
            string[] odp = new string[ds.Tables[0].Rows.Count];
            for (int i = 0; i < odp.Length; i++) {
                odp[i] = ds.Tables[0].Rows[i]["SySlow"].ToString();
            }
            return odp;
        }

        /// <summary>
        /// Wyświetl okno słownika kontrahentów, wyświetla kontrahentów z wszystkich
        /// słowników które istnieją w danej bazie.
        /// Okno jest otwierane z włascicwoscią modal=true
        /// </summary>
        [InfraExecutable("Infra", "Słownik kontrahentów")]
        [InfraPerm("XX", "SLOW", "KONTRAH")]
        public void PokazSlownik() {
            // Opens the modal variant with no parent window.
            PokazSlownik(true, null);
        }

        /// <summary>
        /// Wyświetl okno słownika kontrahentów, wyświetla kontrahentów z wszystkich
        /// słowników które istnieją w danej bazie.
        /// </summary>
        /// <param name="modal">true - wyświetlany modalnie</param>
        public void PokazSlownik(bool modal, IWin32Window oknoRodzica) {
            // Each public entry point repeats this permission check and shows the standard message
            // instead of opening a window.
            if (!upr.CzyUprawniony("XX", "SLOW", "KONTRAH")) {
                OknaDialogowe.BrakUprawnieniaDoFunkcji();
                return;
            }
            // Replaces any symbols set earlier through the SySlows setter with every 'K'
            // dictionary.
            sySlows = DajWszystkieSySlows();
            if (sySlows == null) {
                return;
            }
            // Passes false as the third form argument, where Szukaj passes true.
            var frm = new FrmXSlKth(this, upr, false);
            if (modal) {
                frm.ShowDialog(oknoRodzica);
            } else {
                frm.Show(oknoRodzica);
            }
        }

        /// <summary>
        /// Wyświetl okno słownika kontrahentów
        /// Okno jest otwierane z właściwościa modal=true
        /// </summary>
        /// <param name="sySlow">tablica SYSLOW, kontrahenci zostanie wyświetleni dalek tych słowników, jeżeli null to okno nie jest wyświetlane</param>
        /// <param name="oknoRodzica">okno rodzica wywoływane okna</param>
        public void PokazSlownik(string[] sySlow, IWin32Window oknoRodzica) {
            // Keeps the default of not forcing the window to the top.
            PokazSlownik(sySlow, false, oknoRodzica);
        }

        /// <summary>
        /// Always modal, whatever the flag. The flag only sets WymusOknoNaWierzch on the form. A
        /// null array returns before any form is built.
        /// </summary>
        public void PokazSlownik(string[] sySlow, bool wymusOknoNaWierzch, IWin32Window oknoRodzica) {
            if (!upr.CzyUprawniony("XX", "SLOW", "KONTRAH")) {
                OknaDialogowe.BrakUprawnieniaDoFunkcji();
                return;
            }
            sySlows = sySlow;
            if (sySlows == null) {
                return;
            }
            var frm = new FrmXSlKth(this, upr, false);
            frm.WymusOknoNaWierzch = wymusOknoNaWierzch;
            frm.ShowDialog(oknoRodzica);

        }

        /// <summary>
        /// Zwraca opis klienta na podstawie danych z nagłówka klienta.
        /// Niepuste linie nazwy klienta łączy separatorem.
        /// </summary>
        /// <param name="kth">Obiekt klienta dla którego zwrócona zostanie nazwa</param>
        /// <returns>Zwrócona nazwa klienta</returns>
        public string DajNazweKth(Counterparty kth, string separator = " ") {
            // Skips null, empty and whitespace-only lines and keeps the order 1 to 6. Example:
            // "ABC", "  ", "Sp. z o.o." give "ABC Sp. z o.o." with the default separator. A null
            // separator joins with nothing between the lines.
            List<string> lista = new List<string>();
            if (!String.IsNullOrWhiteSpace(kth.FullNameLine1))
                lista.Add(kth.FullNameLine1);
            if (!String.IsNullOrWhiteSpace(kth.FullNameLine2))
                lista.Add(kth.FullNameLine2);
            if (!String.IsNullOrWhiteSpace(kth.FullNameLine3))
                lista.Add(kth.FullNameLine3);
            if (!String.IsNullOrWhiteSpace(kth.FullNameLine4))
                lista.Add(kth.FullNameLine4);
            if (!String.IsNullOrWhiteSpace(kth.FullNameLine5))
                lista.Add(kth.FullNameLine5);
            if (!String.IsNullOrWhiteSpace(kth.FullNameLine6))
                lista.Add(kth.FullNameLine6);

            return String.Join(separator ?? "", lista);
        }

        /// <summary>
        /// Zwraca surowy opis adresu klienta. Od początku klienta do miejscowości pobranej z XSLMIAST
        /// </summary>
        public string DajAdresKth(Counterparty kth) {
            // A country name is looked up only for codes other than PL (case-insensitive under the
            // current culture). A PL or null code leaves syKraj null, and so does a code missing
            // from XPanstwa.
            string syKraj = null;
            if (kth.CountryCode != null && !kth.CountryCode.Equals("PL", StringComparison.CurrentCultureIgnoreCase)) {
                var panstwo = XPanstwa.DajObiekt(kth.CountryCode);
                syKraj = panstwo == null ? null : panstwo.NamePl;

            }
            string miasto = null;
            // An id of 0 means no town and skips the lookup. A number with no record also leaves
            // the name null.
            if (kth.idMiejscowosc != 0) {
                var m = XSlMiast.GetByNumber(kth.idMiejscowosc);
                miasto = m == null ? null : m.nMiasta;
            }
            string miastoMalpka = null;
            if (kth.PostOfficeCityId != 0) {
                var m = XSlMiast.GetByNumber(kth.PostOfficeCityId);
                miastoMalpka = m == null ? null : m.nMiasta;
            }
            // The seat town and the post town are passed separately, so the formatter receives
            // both names even when they are the same.
            return Konwersje.Strings.DajAdres(miasto, miastoMalpka, kth.PostalCode, kth.ulica, kth.nrDomu, kth.nrLokalu, kth.CountryCode, syKraj);
        }

        /// <summary>
        /// Pozwala na uzyskanie kontrahenta przez wybór użytkownika. 
        /// Metoda ta jest zalecana w sytuacji, gdzie nie wiemy do jakiego słownika ma nalezeć kontrahent.
        /// 
        /// Może być przydatna w sytuacjach, kiedy nie ma określenia do jakiego słownika występuje kontrahent.
        /// np. w automatacjach zakupowo-sprzedażowych
        /// </summary>
        /// <param name="vSySlows">Tablica określająca SySlowy, z którch wylistowani zostaną Kontrahenci</param>
        public XSlKth Szukaj(string[] vSySlows, IWin32Window oknoRodzica) {
            // Nothing is preselected, so the cursor position is left to the form.
            return Szukaj(vSySlows, null, null, oknoRodzica);
        }

        

        /// <summary>
        /// Pozwala na uzyskanie kontrahenta poprzez wybór użytkownia.
        /// Metoda ta jest zalecana tam, gdzie wiemy do jakiego słownika ma zostać przypisany kontrahent.
        
        /// Może być przydatna w sytuacjach, przy wystawianiu ofert czy faktur, kiedy wiemy jaki 
        /// kontrahent ma wystąpić na dokumennie
        /// </summary>
        /// <param name="vSySlow">Określenie SySlowu do którego należy wybrany przez użytkownika kontrahent</param>
        /// <param name="vSyKth">Określenie Sykth (symbolu kontrahenta), kursor frimatu zostanie ustawiony na tym kontrahencie</param>
        public XSlKth Szukaj(string vSySlow, string vSyKth, IWin32Window oknoRodzica) {
            // The single symbol both limits the list and selects the dictionary of the
            // counterparty that gets the cursor.
            return Szukaj(new string[] { vSySlow }, vSySlow, vSyKth, oknoRodzica);
        }

        /// <param name="vSySlows">Tablica określająca SySlowy, z którch wylistowani zostaną Kontrahenci</param>
        /// <param name="sySlowWybrKth">SySlow kontrahenta, wartość NULL oznacza okreslenie w okę formatu</param>
        /// <param name="syKthWybrKth">Sykth (symbol kontrahenta), wartość NULL oznacza określenie w oknie formatu</param>
        /// <param name="oknoRodzica">Obiekt okna rodzica</param>
        public XSlKth Szukaj(string[] vSySlows, string sySlowWybrKth, string syKthWybrKth, IWin32Window oknoRodzica) {
            if (!upr.CzyUprawniony("XX", "SLOW", "KONTRAH")) {
                OknaDialogowe.BrakUprawnieniaDoFunkcji();
                return null;
            }
            // Cleared first, so a pick from an earlier search on this instance cannot be returned
            // when the user picks nothing.
            znaleziony = null;
            // A null array widens the search to every 'K' dictionary.
            if (vSySlows == null) {
                sySlows = DajWszystkieSySlows();
            } else {
                sySlows = vSySlows;
            }

            if (sySlows == null) {
                return null;
            }
            // Built in search mode (true), then UstawSzukanie is called before Szukaj, which
            // receives the preselected symbols and the parent window.
            fSzuk = new FrmXSlKth(this, upr, true);
            fSzuk.UstawSzukanie();
            fSzuk.Szukaj(sySlowWybrKth, syKthWybrKth, oknoRodzica);
            // The result is whatever UstawZnaleziony stored before fSzuk.Szukaj returned, wrapped
            // in a new XSlKth.
            return znaleziony == null ? null : new XSlKth(znaleziony);
        }

        #region methods used by form

        internal string[] DajSySlows() {
            return sySlows;
        }

        internal void Close() {
            fSzuk.CloseForm();
        }

        /// <summary>
        /// Clears the header table, then loads every 'K' header, whatever sySlows holds.
        /// </summary>
        internal void GetDataSySlows(DSXSlKth ds) {
            ds.XNagObEw.Clear();
            DictionaryHeader.DajWszystkoSingleTableKategoria(ds, 'K');
        }

        /// <summary>
        /// Builds a dataset for the current sySlows and SyKraj, so it depends on an entry point
        /// having set them.
        /// </summary>
        public DSXSlKth DajDSXslkth() {
            DSXSlKth ds = new DSXSlKth();
            GetDataCechyOgolne(ds);
            return ds;
        }

        /// <summary>
        /// Each table is cleared before it is filled, so a reload into the same dataset does not
        /// keep rows from an earlier symbol set.
        /// </summary>
        internal void GetDataCechyOgolne(DSXSlKth ds) {
            ds.XFormyPrawne.Clear();
            ds.XSlKth.Clear();
            ds.XSlKthKoresp.Clear();
            XFormyPrawne.DajWszystko(ds);
            Counterparty.DajWszystkoPrezentacjaDlaSySlows(ds, sySlows, SyKraj);
            XSlKthKoresp.DajWszystkoDlaPrezentacji(ds, sySlows, SyKraj);
        }

        /// <summary>
        /// The edit form is disposed when the block exits; the caller receives only the
        /// Counterparty it returned.
        /// </summary>
        internal Counterparty Dopisz(string sySlow, DSXSlKth ds, IWin32Window oknoRodzica) {
            using (FrmXSlKthCechyOgolneDM frm = new FrmXSlKthCechyOgolneDM(this, upr, ds, MenuStripCopier.Copy(menu))) {
                return frm.Dopisz(sySlow, oknoRodzica);
            }
        }


        /// <summary>
        /// Narrows the shared sySlows to this counterparty's own dictionary through the setter, and
        /// that narrowing stays after the call returns. The edit form gets no menu and no parent
        /// window; false is the flag that Dopisz_RS sets to true.
        /// </summary>
        public Counterparty Modyfikuj_RS(Counterparty kth, string adres1, string adres2) {

            var dsu = new DSXSlKth();
            // Loads every 'K' header into this private dataset, not only those in sySlows.
            GetDataSySlows(dsu);
            SySlows = new string[] { kth.sySlow };
            using (FrmXSlKthCechyOgolneDM frm = new FrmXSlKthCechyOgolneDM(this, upr, dsu, null)) {
                return frm.Modyfikuj(kth, null, false);
            }
        }


        /// <summary>
        /// Same set-up as Modyfikuj_RS, except that true is passed as the last argument of
        /// frm.Modyfikuj.
        /// </summary>
        public Counterparty Dopisz_RS(Counterparty kth, string adres1, string adres2) {

            var dsu = new DSXSlKth();
            GetDataSySlows(dsu);
            SySlows = new string[] { kth.sySlow };
            using (FrmXSlKthCechyOgolneDM frm = new FrmXSlKthCechyOgolneDM(this, upr, dsu, null)) {
                return frm.Modyfikuj(kth, null, true);
            }
            
        }

        /// <summary>
        /// The browse form passes its own dataset, so the edit form works on the rows already
        /// shown.
        /// </summary>
        internal Counterparty Modyfikuj(Counterparty ent, DSXSlKth ds, IWin32Window oknoRodzica) {
            using (FrmXSlKthCechyOgolneDM frm = new FrmXSlKthCechyOgolneDM(this, upr, ds, MenuStripCopier.Copy(menu))) {
                return frm.Modyfikuj(ent, oknoRodzica, false);
            }
        }

        internal void Usun(Counterparty ent) {
            ent.Usun();
        }

        /// <summary>
        /// The counterparty and its optional address are written inside one transaction on the
        /// connection from upr. A failure in either insert rolls both back, closes the connection
        /// and rethrows.
        /// </summary>
        internal void DopiszInt(Counterparty ent, XSlKthKoresp adr) {
            DostepBd db = upr.DajDostepBd();
            db.OtworzPolaczenie();
            db.OtworzTransakcje();
            try {
                ent.Dopisz();
                if (adr != null) {
                    adr.Dopisz();
                }
                // Commits before closing the connection. On the success path nothing else ends the
                // transaction.
                db.ZamknijTransakcje(true);
                db.ZamknijPolaczenie();
            } catch (Exception e) {
                db.ZamknijTransakcje(false);
                db.ZamknijPolaczenie();
                throw e;
            }
        }

        internal void ModyfikujInt(Counterparty ent) {
            ent.Update();
        }

        /// <summary>
        /// Headers are limited to sySlows, but all correspondence addresses are loaded with no
        /// symbol filter.
        /// </summary>
        internal void GetdataDM(DSXSlKthDM ds) {
            ds.XFormyPrawne.Clear();
            ds.XNagObEw.Clear();
            ds.XSlKthKoresp.Clear();
            XFormyPrawne.DajWszystko(ds);
            DictionaryHeader.DajWszystkoDlaSySlows(ds, sySlows);
            XSlKthKoresp.DajWszystko(ds);
        }

        internal void UstawZnaleziony(Counterparty znaleziony) {
            this.znaleziony = znaleziony;
        }

        /// <summary>
        /// Reports whether the symbol pair has references, as Counterparty.SprawdzReferencje
        /// decides.
        /// </summary>
        internal bool SprawdzReferencje(string sySlow, string syKth) {
            return Counterparty.SprawdzReferencje(sySlow, syKth);
        }

        internal FrmXSlKthAdresy GetFrmAdresy(string syKth, string sySlow, DSXSlKth ds, Form topForm, BindingSource bds) {
            return new FrmXSlKthAdresy(this, upr, ds, syKth, syKth, sySlow, topForm, bds);
        }

        /// <summary>
        /// Reloads only the addresses, with the same sySlows and SyKraj filter as
        /// GetDataCechyOgolne.
        /// </summary>
        internal void GetDataAdresy(DSXSlKth ds) {
            ds.XSlKthKoresp.Clear();
            XSlKthKoresp.DajWszystkoDlaPrezentacji(ds, sySlows, SyKraj);
        }

        /// <summary>
        /// The sequence number for this sySlow/syKth pair is read before the insert and written
        /// into adr.nrKol, so each new address of one counterparty gets the next nrKol.
        /// </summary>
        internal void DopiszAdrInt(XSlKthKoresp adr) {
            adr.nrKol = XSlKthKoresp.DajNrKolejny(adr.sySlow, adr.syKth);
            adr.Dopisz();
        }

        internal void ModyfikujAdrInt(XSlKthKoresp ent) {
            ent.Modyfikuj();
        }

        /// <summary>
        /// Each call builds a new address form bound to this controller.
        /// </summary>
        internal XSlKthKoresp DopiszAdr(Counterparty ent, IWin32Window oknoRodzica) {
            FrmAdresDM frm = new FrmAdresDM(this, upr);
            return frm.DopiszAdres(ent, oknoRodzica);
        }

        internal XSlKthKoresp ModyfikujAdr(Counterparty ent, XSlKthKoresp adrEnt, IWin32Window oknoRodzica) {
            FrmAdresDM frm = new FrmAdresDM(this, upr);
            return frm.ModyfikujAdres(ent, adrEnt, oknoRodzica);
        }

        internal void Usun(XSlKthKoresp ent) {
            ent.Usun();
        }

        /// <summary>
        /// The change of default address is handled entirely by XSlKthKoresp.UstawDomyslny.
        /// </summary>
        internal void UstawDomyslny(XSlKthKoresp ent) {
            ent.UstawDomyslny();
        }

        /// <summary>
        /// Clears six tables, then loads the record card of one counterparty. Row 0 of XSlKth must
        /// exist after GetRegistryDetails, or the two index reads below throw.
        /// </summary>
        internal void GetDataMetryczka(DSCechyOgolneMetryczka ds, string sySlow, string syKth) {
            ds.XSlKth.Clear();
            ds.XSlKthKoresp.Clear();
            ds.XSlKthInfo.Clear();
            ds.XMedia.Clear();
            ds.XKontaBankowe.Clear();
            ds.XNotatnik.Clear();
            Counterparty.GetRegistryDetails(ds, sySlow, syKth);
            XSlKthKoresp.DajWszystkoMetryczka(ds, sySlow, syKth);
            XSlKthInfo.DajWszystkoXSlKthMetryczka(ds, sySlow, syKth);
            XMedia.DajWszystkoXSlKthMetryczka(ds, sySlow, syKth);
            XKontaBankowe.DajWszystkoXSlKthMetryczka(ds, sySlow, syKth);
            XNotatnik.LoadCardByCategory(ds, sySlow, syKth);
            // Replaces the stored operator values with the descriptions returned by
            // upr.DajOpisUzytkownika.
            ds.XSlKth[0].Oper = upr.DajOpisUzytkownika(ds.XSlKth[0].Oper);
            ds.XSlKth[0].OperOtw = upr.DajOpisUzytkownika(ds.XSlKth[0].OperOtw);
            // Runs backwards, so RemoveAt never shifts a row not yet checked. With rows 0-3,
            // removing 2 leaves 0 and 1 in place. A confidential item stays only for the login
            // stored in OperPoufny.
            for (int i = ds.XMedia.Rows.Count - 1; i >= 0; i--) {
                if (ds.XMedia[i].Poufny && ds.XMedia[i].OperPoufny != upr.Login) {
                    ds.XMedia.Rows.RemoveAt(i);
                }
            }
            // The same backward filter applied to notes, using their Poufna flag.
            for (int i = ds.XNotatnik.Rows.Count - 1; i >= 0; i--) {
                if (ds.XNotatnik[i].Poufna && ds.XNotatnik[i].OperPoufny != upr.Login) {
                    ds.XNotatnik.Rows.RemoveAt(i);
                }
            }
        }

        /// <summary>
        /// The record-card form is modal and disposed when it closes.
        /// </summary>
        internal void PokazMetryczke(string sySlow, string syKth, IWin32Window oknoRodzica) {
            using (FrmXSlKthCechyOgolneMetryczka frm = new FrmXSlKthCechyOgolneMetryczka(
                this, upr, sySlow, syKth)) {
                frm.ShowDialog(oknoRodzica);
            }
        }

        #endregion

 
        #region GARMETOR - BIR
        /// <summary>
        /// The handler captures kth and sets it when the search form closes. It returns null on
        /// cancel, when the progress dialog ends in Abort, or when the service finds nothing. _auto
        /// is passed unchanged to the form.
        /// </summary>
        public BIRKontrahent SzukajBIR(string pNip, string pRegon, string pKrs, IWin32Window oknoRodzica, Boolean _auto = false) {

            BIRKontrahent kth = null;
            FrmXSlKthSzukajBIR fSzuk = new FrmXSlKthSzukajBIR(pNip, pRegon, pKrs, this, upr);

            fSzuk.FormClosing += (s, a) => {
                // The download runs only when the form is closed with DialogResult.OK. Any other
                // close leaves kth null.
                if (a.CloseReason == CloseReason.UserClosing && fSzuk.DialogResult == DialogResult.OK) { //pobierz dane
                    string nip = fSzuk.vNIP;
                    string regon = fSzuk.vREGON;
                    string krs = fSzuk.vKRS;
                    // The worker lambda uses the three identifiers copied from the form before the
                    // dialog opens, and DajBIRKontrahenta, which also writes the dictionaries,
                    // runs inside it.
                    using (RaportPostepuDialog frm = new RaportPostepuDialog()) {
                        frm.InformacjaPoczatkowa = "Pobieranie danych kontrahenta z bazy REGON";
                        frm.Logika = new RaportPostepuBGW.PracaZRaportem(reporter => {
                            return DajBIRKontrahenta(nip, regon, krs);
                        });
                        // On Abort the error stored in frm.Blad is shown and kth stays null.
                        // Otherwise the dialog's result is cast to BIRKontrahent.
                        if (frm.ShowDialog(fSzuk) == DialogResult.Abort) { //abort
                            OknaDialogowe.ErrorSzablon("Wystąpił błąd", "Błąd", frm.Blad);
                            return;
                        }
                        kth = (BIRKontrahent)frm.Wynik;
                    }
                } 
            };
    
            fSzuk.Szukaj(oknoRodzica, _auto);
 
            return kth;
        }

        /// <summary>
        /// Server plus dopisanie słownika jeżeli nie isnieje ;-)
        /// </summary>
        public BIRKontrahent DajBIRKontrahenta(string pNIP, string pRegon, string pKRS) {

            // The service receives the identifiers in the order REGON, NIP, KRS, not in the order
            // of this method's parameters. A null reply returns null with no dictionary writes.
            MDFWebServices.WebService ws = new MDFWebServices.WebService();
            MDFWebServices.BIRKontrahent kth = ws.KontrahentBIR(pRegon, pNIP, pKRS);


            BIRKontrahent odp = null;

            if (kth != null) {
                // Copies every field except the two town numbers, which are filled only from the
                // dictionary lookups below.
                odp = new BIRKontrahent();
                odp.adresEmail = kth.adresEmail;
                odp.adresStronyinternetowej = kth.adresStronyinternetowej;
                odp.adSiedzGmina_Nazwa = kth.adSiedzGmina_Nazwa;
                odp.adSiedzGmina_Symbol = kth.adSiedzGmina_Symbol;
                odp.adSiedzKodPocztowy = kth.adSiedzKodPocztowy;
                odp.adSiedzKraj_Nazwa = kth.adSiedzKraj_Nazwa;
                odp.adSiedzKraj_Symbol = kth.adSiedzKraj_Symbol;
                odp.adSiedzMiejscowoscPoczty_Nazwa = kth.adSiedzMiejscowoscPoczty_Nazwa;
                odp.adSiedzMiejscowoscPoczty_Symbol = kth.adSiedzMiejscowoscPoczty_Symbol;
                odp.adSiedzMiejscowosc_Nazwa = kth.adSiedzMiejscowosc_Nazwa;
                odp.adSiedzMiejscowosc_Symbol = kth.adSiedzMiejscowosc_Symbol;
                odp.adSiedzNumerLokalu = kth.adSiedzNumerLokalu;
                odp.adSiedzNumerNieruchomosci = kth.adSiedzNumerNieruchomosci;
                odp.adSiedzPowiat_Nazwa = kth.adSiedzPowiat_Nazwa;
                odp.adSiedzPowiat_Symbol = kth.adSiedzPowiat_Symbol;
                odp.adSiedzUlica_Nazwa = kth.adSiedzUlica_Nazwa;
                odp.adSiedzUlica_Symbol = kth.adSiedzUlica_Symbol;
                odp.adSiedzWojewodztwo_Nazwa = kth.adSiedzWojewodztwo_Nazwa;
                odp.adSiedzWojewodztwo_Symbol = kth.adSiedzWojewodztwo_Symbol;
                odp.fizyczna = kth.fizyczna;
                odp.krs = kth.krs;
                odp.nazwa = kth.nazwa;
                odp.nazwaSkrocona = kth.nazwaSkrocona;
                odp.nip = kth.nip;
                odp.numerFaksu = kth.numerFaksu;
                odp.numerTelefonu = kth.numerTelefonu;
                odp.regon = kth.regon;

                //Dopis odpowiednie województwo, powiat, gminę, miasto do słownika, jeżeli nie ma
                XSlWoj woj = XSlWoj.DajObiekt(odp.adSiedzWojewodztwo_Symbol);
                // Region symbol and GUS code are both the registry's two-digit symbol. If Dopisz
                // throws, woj is cleared, so no counties are added under a region that was
                // not saved.
                if (woj == null) {
                    try {
                        woj = new XSlWoj(odp.adSiedzWojewodztwo_Nazwa, "", odp.adSiedzWojewodztwo_Symbol, odp.adSiedzWojewodztwo_Symbol, upr.Login, DateTime.Now);
                        woj.Dopisz();
                        // A failure at any level is not thrown. It shows an error toast, and the
                        // method keeps going with that level set to null.
                        InfraToastNotifier.Informacja("Dopisano województwo " + woj.nWojew, "");
                    } catch {
                        InfraToastNotifier.Blad("Błąd przy zapisie województwa " + odp.adSiedzWojewodztwo_Nazwa + ". Proszę uzupełnić", "");
                        woj = null;
                    }
                }

                // The county is found by region symbol and name, even when woj is null, so an
                // existing county is still reused. A new one needs a name and a region.
                XSlPow pow = XSlPow.GetByRegionAndName(odp.adSiedzWojewodztwo_Symbol, odp.adSiedzPowiat_Nazwa);
                if (pow == null && odp.adSiedzPowiat_Nazwa != null && odp.adSiedzPowiat_Nazwa != "" && woj != null) {
                    try {
                        // The county code is the region symbol followed by the county symbol, e.g.
                        // "14" + "65" gives "1465". The 0 passed as lpPow is replaced by the next
                        // number before the insert.
                        pow = new XSlPow(odp.adSiedzPowiat_Nazwa, woj.syWoj, 0, "", woj.syWoj + odp.adSiedzPowiat_Symbol, upr.Login, DateTime.Now);
                        pow.lpPow = pow.DajNumerKolejny();
                        pow.Dopisz();
                        InfraToastNotifier.Informacja("Dopisano powiat " + pow.nPowiat, "");
                    } catch {
                        InfraToastNotifier.Blad("Błąd przy zapisie powiatu " + odp.adSiedzPowiat_Nazwa + ". Proszę uzupełnić", "");
                        pow = null;
                    }
                }

                XSlGmin gmi = null;
                if (pow != null) {
                    // Communes are looked up only under a resolved county, by its number and the
                    // commune name.
                    gmi = XSlGmin.DajObiekt(pow.lpPow, odp.adSiedzGmina_Nazwa);
                    if (gmi == null && odp.adSiedzGmina_Nazwa != null && odp.adSiedzGmina_Nazwa != "" && pow != null) {
                        try {
                            // The commune code is the county's GusCode followed by the commune
                            // symbol, e.g. "1465" + "01" gives "146501". lpGmina gets the next
                            // number before the insert.
                            gmi = new XSlGmin(odp.adSiedzGmina_Nazwa, "", 0, pow.lpPow, pow.GusCode + odp.adSiedzGmina_Symbol, upr.Login, DateTime.Now);
                            gmi.lpGmina = gmi.DajNumerKolejny();
                            gmi.Dopisz();
                            InfraToastNotifier.Informacja("Dopisano gminę " + gmi.nGmina, "");
                        } catch {
                            InfraToastNotifier.Blad("Błąd przy zapisie gminy " + odp.adSiedzGmina_Nazwa + ". Proszę uzupełnić", "");
                            gmi = null;
                        }
                    }

                }

                if (gmi != null) {
                    // The seat town is found by commune number and name. A new one is created with
                    // country PL, a key from ComputeKeyName and type 'M', and nrMiasta is set
                    // before the insert.
                    XSlMiast mst = XSlMiast.GetByCommuneAndName(gmi.lpGmina, odp.adSiedzMiejscowosc_Nazwa);
                    if (mst == null && odp.adSiedzMiejscowosc_Nazwa != null && odp.adSiedzMiejscowosc_Nazwa != "" && gmi != null) {
                        try {
                            mst = new XSlMiast(0, odp.adSiedzMiejscowosc_Nazwa, gmi.lpGmina, XSlMiast.ComputeKeyName(odp.adSiedzMiejscowosc_Nazwa), "PL", "", "", 'M', upr.Login, DateTime.Now);
                            mst.nrMiasta = mst.DajNumerKolejny();
                            mst.Dopisz();
                            InfraToastNotifier.Informacja("Dopisano miejscowość " + mst.nMiasta, "");
                        } catch {
                            InfraToastNotifier.Blad("Błąd przy zapisie miejscowości " + odp.adSiedzMiejscowosc_Nazwa + ". Proszę uzupełnić", "");
                            mst = null;
                        }
                    }
                    if (mst != null) {
                        // Skipped when the insert above failed, because mst is then cleared, so
                        // no unsaved number is returned.
                        odp.adSiedzMiejscowosc_Nr = mst.nrMiasta;
                    }

                    // The post town is looked up under the seat's commune first. The registry gives
                    // no commune for it, so one lying in another commune is then taken from the
                    // country's towns by name; only a name found nowhere is added, under this commune.
                    XSlMiast mstp = XSlMiast.GetByCommuneAndName(gmi.lpGmina, odp.adSiedzMiejscowoscPoczty_Nazwa);
                    if (mstp == null && odp.adSiedzMiejscowoscPoczty_Nazwa != null && odp.adSiedzMiejscowoscPoczty_Nazwa != "")
                        mstp = XSlMiast.GetByNumber(XSlMiast.SzukajNMiastaWKraj(odp.adSiedzMiejscowoscPoczty_Nazwa, "PL"));
                    if (mstp == null && odp.adSiedzMiejscowoscPoczty_Nazwa != null && odp.adSiedzMiejscowoscPoczty_Nazwa != "" && gmi != null) {
                        try {
                            // The post town is created the same way, under the seat's commune.
                            mstp = new XSlMiast(0, odp.adSiedzMiejscowoscPoczty_Nazwa, gmi.lpGmina, XSlMiast.ComputeKeyName(odp.adSiedzMiejscowoscPoczty_Nazwa), "PL", "", "", 'M', upr.Login, DateTime.Now);
                            mstp.nrMiasta = mstp.DajNumerKolejny();
                            mstp.Dopisz();
                            InfraToastNotifier.Informacja("Dopisano miejscowość " + mstp.nMiasta, "");
                        } catch {
                            InfraToastNotifier.Blad("Błąd przy zapisie miejscowości " + odp.adSiedzMiejscowoscPoczty_Nazwa + ". Proszę uzupełnić", "");
                            mstp = null;
                        }
                    }
                    // Set only when a post town was found or saved; otherwise this number stays
                    // null.
                    if (mstp != null) {
                        odp.adSiedzMiejscowoscPoczty_Nr = mstp.nrMiasta;
                    }

                }
            }
            // The result can be partly resolved. If no commune was found or saved, both town
            // numbers stay null, while the copied names and symbols are still returned.
            return odp;
        }

        /// <summary>
        /// Tyklko z serwera, bez dopisania danych do słownika
        /// </summary>
        public BIRKontrahent DajBIRKontrahentaUproszczony(string pNIP, string pRegon, string pKRS) {

            // Same service call and field copy as DajBIRKontrahenta, without any dictionary
            // lookups or writes, so both town numbers are always null.
            MDFWebServices.WebService ws = new MDFWebServices.WebService();
            MDFWebServices.BIRKontrahent kth = ws.KontrahentBIR(pRegon, pNIP, pKRS);

            BIRKontrahent odp = null;

            if (kth != null) {
                odp = new BIRKontrahent();
                odp.adresEmail = kth.adresEmail;
                odp.adresStronyinternetowej = kth.adresStronyinternetowej;
                odp.adSiedzGmina_Nazwa = kth.adSiedzGmina_Nazwa;
                odp.adSiedzGmina_Symbol = kth.adSiedzGmina_Symbol;
                odp.adSiedzKodPocztowy = kth.adSiedzKodPocztowy;
                odp.adSiedzKraj_Nazwa = kth.adSiedzKraj_Nazwa;
                odp.adSiedzKraj_Symbol = kth.adSiedzKraj_Symbol;
                odp.adSiedzMiejscowoscPoczty_Nazwa = kth.adSiedzMiejscowoscPoczty_Nazwa;
                odp.adSiedzMiejscowoscPoczty_Symbol = kth.adSiedzMiejscowoscPoczty_Symbol;
                odp.adSiedzMiejscowosc_Nazwa = kth.adSiedzMiejscowosc_Nazwa;
                odp.adSiedzMiejscowosc_Symbol = kth.adSiedzMiejscowosc_Symbol;
                odp.adSiedzNumerLokalu = kth.adSiedzNumerLokalu;
                odp.adSiedzNumerNieruchomosci = kth.adSiedzNumerNieruchomosci;
                odp.adSiedzPowiat_Nazwa = kth.adSiedzPowiat_Nazwa;
                odp.adSiedzPowiat_Symbol = kth.adSiedzPowiat_Symbol;
                odp.adSiedzUlica_Nazwa = kth.adSiedzUlica_Nazwa;
                odp.adSiedzUlica_Symbol = kth.adSiedzUlica_Symbol;
                odp.adSiedzWojewodztwo_Nazwa = kth.adSiedzWojewodztwo_Nazwa;
                odp.adSiedzWojewodztwo_Symbol = kth.adSiedzWojewodztwo_Symbol;
                odp.fizyczna = kth.fizyczna;
                odp.krs = kth.krs;
                odp.nazwa = kth.nazwa;
                odp.nazwaSkrocona = kth.nazwaSkrocona;
                odp.nip = kth.nip;
                odp.numerFaksu = kth.numerFaksu;
                odp.numerTelefonu = kth.numerTelefonu;
                odp.regon = kth.regon;
            }
            return odp;
        }
        #endregion
    }
}
