/*
 * Shows and edits the fixed pay components (KPStaleSkladniki rows) of one contract of the
 * currently selected person. The load path runs from the filter combos and the contract panel
 * through ZmianaUmowy, which picks the contract id, into OdswiezDane, which checks the operator's
 * rights for that contract, may copy components from the previous contract, fills ds through
 * cntrl, and then shows either the grid or a message label. The add, change and delete buttons
 * open FrmPlaStaleDM, pass its result to cntrl, and reload while keeping the edited row selected.
 * The shared state is the ds/bdsStale pair and ucWarunkiUmowyPanel.WybranaUmowaId, and the
 * handlers wait for formaZaladowana before reacting to control changes.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using C1.Win.C1FlexGrid;
using C1.Win.C1Input;
using C1.Win.C1List;

using Infra.Bezpieczenstwo;
using Infra.Formy;
using Infra.KP.Dziedzinowa;
using Infra.KP.Kadry.KPPLA;
using Infra.KP.Kadry.KPZATR.Logika;
using Infra.KP.Komponent;
using Infra.KP.Wspolne.Logika;
using Infra.KP.Wspolne.Model;
using Infra.KP.Wspolne.Widok;
using Infra.Standardy;
using Infra.Testy;
using Infra.GarmeTor;
using Infra.GarmeTor.DaneFirmy;
using Infra.GarmeTor.XKP.StrukturyDanychKP;
using Infra.GarmeTor.XKP.Wspolne.Model;

using Wydruki;

namespace Infra.KP.Kadry.KPPLA_STALE {
    public partial class FrmPlaStale : FrmDaneWKontekscie {
        /// <summary>
        /// Created only by the context constructor, using the context's permissions. Every load,
        /// copy, insert, update and delete of components goes through it. The parameterless
        /// constructor leaves it null.
        /// </summary>
        private CntrlKPPla cntrl;
        /// <summary>
        /// Bold style based on Normal, used for the cost-account cell of rows whose IndeksK is
        /// nonzero. The Highlight-based twin below is used on the cursor row.
        /// </summary>
        private CellStyle stylKontoKosztow;
        private CellStyle stylKontoKosztowHighlight;

        /// <summary>
        /// Only builds the controls: the combos stay empty, no styles are added and cntrl stays
        /// null.
        /// </summary>
        protected FrmPlaStale() {
            InitializeComponent();
        }

        protected FrmPlaStale(KontekstWybranychOsob kontekst)
            : base(kontekst) {
            InitializeComponent();
            cntrl = new CntrlKPPla(kontekst.Uprawnienia);

            // The combos hold the enum values themselves. The Format handlers supply their display
            // text, and TypUmowy and GrupaUmow cast SelectedItem back. Nothing is selected here,
            // so the getters return their defaults until a user or setter picks an item.
            cmbTypUmowy.Items.AddRange(new object[] { TypUmowyEnum.UmowaOPrace, TypUmowyEnum.UmowaCW });
            cmbGrupaUmow.Items.AddRange(new object[] { TypUmowyOPraceEnum.Zwykla, TypUmowyOPraceEnum.Dodatkowa });

            ucWarunkiUmowyPanel.Uprawnienia = kontekst.Uprawnienia;

            // The second argument names the base style, so both new styles inherit everything from
            // Normal or Highlight and change only the font weight.
            stylKontoKosztow = dgSkladniki.Styles.Add("kontoKosztow", dgSkladniki.Styles.Normal.Name);
            stylKontoKosztow.Font = new Font(stylKontoKosztow.Font, FontStyle.Bold);

            stylKontoKosztowHighlight = dgSkladniki.Styles.Add("stylKontoKosztowHighlight", dgSkladniki.Styles.Highlight.Name);
            stylKontoKosztowHighlight.Font = new Font(stylKontoKosztowHighlight.Font, FontStyle.Bold);

            infraFormExtender.ExtendForm();
        }

        /// <summary>
        /// Reuses a form the context already returns from DajForme and builds a new one only when
        /// that call returns null.
        /// </summary>
        public static FrmPlaStale DajOknoWKontekscie(KontekstWybranychOsob kontekst) {
            var forma = kontekst.DajForme<FrmPlaStale>();
            if (forma == null) {
                forma = new FrmPlaStale(kontekst);
            }

            return forma;
        }

        /// <summary>
        /// Returns UmowaOPrace while no item is selected, which is the case before the first
        /// selection.
        /// </summary>
        public TypUmowyEnum TypUmowy {
            get {
                if (cmbTypUmowy.SelectedItem != null) {
                    return (TypUmowyEnum) cmbTypUmowy.SelectedItem;
                }

                return TypUmowyEnum.UmowaOPrace;
            }
            set { cmbTypUmowy.SelectedItem = value; }
        }

        /// <summary>
        /// For any type other than UmowaOPrace, such as UmowaCW, the result is always Dodatkowa
        /// whatever the combo shows. This matches UstawFormeTypUmowy disabling the combo for those
        /// types. The setter still writes the combo directly.
        /// </summary>
        public TypUmowyOPraceEnum GrupaUmow {
            get {
                if (TypUmowy == TypUmowyEnum.UmowaOPrace) {
                    if (cmbGrupaUmow.SelectedItem != null) {
                        return (TypUmowyOPraceEnum) cmbGrupaUmow.SelectedItem;
                    }
                    return TypUmowyOPraceEnum.Zwykla;
                }
                return TypUmowyOPraceEnum.Dodatkowa;
            }
            set { cmbGrupaUmow.SelectedItem = value; }
        }

        /// <summary>
        /// Yields the typed code only when it is non-blank and XSlSkPl.CzyIstnieje accepts it. A
        /// partly typed or unknown code yields null, so OdswiezDane then passes null as the
        /// component filter.
        /// </summary>
        public string WybranySkladnik {
            get {
                if (string.IsNullOrWhiteSpace(pskSkladnik.Text)) {
                    return null;
                }

                if (!XSlSkPl.CzyIstnieje(pskSkladnik.Text)) {
                    return null;
                }

                return pskSkladnik.Text;
            }
            set { pskSkladnik.Text = value; }
        }

        /// <summary>
        /// The row under the BindingSource cursor, or null when the table is empty.
        /// </summary>
        DSPlaStale.KPStaleSkladnikiRow WybranyWiersz {
            get {
                var wiersz = default(DSPlaStale.KPStaleSkladnikiRow);
                if (bdsStale.Current != null) {
                    wiersz = (DSPlaStale.KPStaleSkladnikiRow) ((DataRowView) bdsStale.Current).Row;
                }

                return wiersz;
            }
        }

        /// <summary>
        /// identyfiaktor is the Identyfikator of the row to reselect after loading, and null keeps
        /// the grid's default position. The table is cleared first, so every message path below
        /// leaves an empty table behind.
        /// </summary>
        private void OdswiezDane(int? identyfiaktor) {
            lblKomunikat.Visible = false;
            ds.KPStaleSkladniki.Clear();

            var umowaIdentifikator = ucWarunkiUmowyPanel.WybranaUmowaId;
            if (umowaIdentifikator != null) {
                // The same result also hides the button panel, so an operator without rights
                // cannot reach add, change, delete or print for this contract.
                bool czyUprawniony = CzyOperatorUprawnionyDoDanych();
                pnlPrzyciski.Visible = czyUprawniony;
                if (czyUprawniony) {
                    bool czyIstniejaSkladniki = cntrl.CzyIstniejaSkladnikiKPPlaStale(umowaIdentifikator);
                    if (czyIstniejaSkladniki == false) {
                        //brak składników - spróbuj skopiować pozycje z poprzedniej umowy
                        var zatrudnienie = IoC.DajObiekt<ICntrlZatrudnienie>();
                        // The copy runs only if a previous contract exists and has components of
                        // its own. After copying, the flag is set to true so the load below reads
                        // the freshly copied rows in this same pass.
                        var poprzedniaIdentyfikator = zatrudnienie.DajPoprzedniaUmowe(umowaIdentifikator);
                        if (poprzedniaIdentyfikator != null) {
                            if (cntrl.CzyIstniejaSkladnikiKPPlaStale(poprzedniaIdentyfikator)) {
                                MessageBox.Show("Brak składników stałych dla umowy. Zostaną skopiowane składniki z poprzedniej umowy. Wartości wymagają weryfikacji.", "Składniki stałe", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                //tak kopiujemy
                                cntrl.KPPLA_STALE_KOPIUJ(umowaIdentifikator);
                                czyIstniejaSkladniki = true;
                            }
                            else {
                                // Every message state hides the grid and sets the first table row
                                // to height 0 so the label takes the space. Only the success
                                // branch restores that row to 100 percent.
                                dgSkladniki.Visible = false;
                                tblSiatkaKomunikat.RowStyles[0].Height = 0;
                                lblKomunikat.Visible = true;
                                lblKomunikat.Text = "Tablica składników stałych jest pusta";
                            }
                        }
                        else {
                            dgSkladniki.Visible = false;
                            tblSiatkaKomunikat.RowStyles[0].Height = 0;
                            lblKomunikat.Visible = true;
                            lblKomunikat.Text = "Tablica składników stałych jest pusta";
                        }
                    }

                    if (czyIstniejaSkladniki) {
                        cntrl.DajDaneKPPlaStale(umowaIdentifikator, WybranySkladnik, ds);

                        // An empty result while a valid component is chosen means the filter
                        // removed every row. That case gets its own message, different from the
                        // empty-table one.
                        if (ds.KPStaleSkladniki.Count == 0 && !string.IsNullOrWhiteSpace(WybranySkladnik)) {
                            dgSkladniki.Visible = false;
                            tblSiatkaKomunikat.RowStyles[0].Height = 0;
                            lblKomunikat.Visible = true;
                            lblKomunikat.Text = "Ta umowa nie zawiera szukanego składnika";
                        }
                        else {
                            dgSkladniki.Visible = true;
                            tblSiatkaKomunikat.RowStyles[0].Height = 100f;
                            lblKomunikat.Visible = false;

                            if (identyfiaktor != null) {
                                // Reselects by matching the Identyfikator column against the id's
                                // string form.
                                dgSkladniki._UstawNaWierszu(ds.KPStaleSkladniki.IdentyfikatorColumn.ColumnName, identyfiaktor.ToString());
                            }
                        }
                    }
                }
                else {
                    dgSkladniki.Visible = false;
                    tblSiatkaKomunikat.RowStyles[0].Height = 0;
                    lblKomunikat.Visible = true;
                    lblKomunikat.Text = "Brak uprawnień do umowy";
                }
            }
            else {
                dgSkladniki.Visible = false;
                tblSiatkaKomunikat.RowStyles[0].Height = 0;
                lblKomunikat.Visible = true;
                lblKomunikat.Text = "Brak wybranej umowy";
            }
        }

        /// <summary>
        /// Walks the contract history ordered by dataZmiany, keeping the latest non-blank
        /// sysWynagr, and each time that value differs from the last one checked, requires both
        /// PlaceEdycja and UmowaEdycja under XSW for the login. The first failed check returns
        /// false. If no entry carries a value, the result is true.
        /// </summary>
        private bool CzyOperatorUprawnionyDoDanych() {
            var u = new CntrlXSlowOperator(yo.Uprawnienia);

            var zatrudnienie = IoC.DajObiekt<ICntrlZatrudnienie>();
            var umowa = ucWarunkiUmowyPanel.WybranaUmowaId;
            // This local DataSet hides the form's ds field. Only its first table is read below.
            var ds = new DataSet();
            // The [0] passes just the first character of the contract type code.
            KPKHP.ZapisyHistoriaUmowyUAP(umowa.NrEwid, KPEnumRozszerzenia.DajKod(umowa.TypUmowy)[0], umowa.NrUmowy, ds);
            var khpZapisy = (from DataRow khpRow in ds.Tables[0].Rows select KPKHP.DataRow2KPKHP(khpRow)).OrderBy(khpObiekt => khpObiekt.dataZmiany).ToArray();
            var poprzedniSysWynagr = (string) null;
            var poprzednioSprawdzonySysWynagr = (string) null;

            foreach (var zapis in khpZapisy) {
                // A blank sysWynagr keeps the previous value, so such an entry counts as belonging
                // to the last named system.
                if (!string.IsNullOrWhiteSpace(zapis.sysWynagr) && zapis.sysWynagr != poprzedniSysWynagr) {
                    poprzedniSysWynagr = zapis.sysWynagr;
                }

                // Comparing with the last checked value skips repeats in a row. For the sequence
                // A, A, B, A, the checks run for A, then B, then A again.
                if ((poprzedniSysWynagr != null) && (poprzednioSprawdzonySysWynagr != poprzedniSysWynagr)) {
                    poprzednioSprawdzonySysWynagr = poprzedniSysWynagr;

                    var czyUprawniony = u.CzyUprawniony("XSW", yo.Uprawnienia.Login, "PlaceEdycja", poprzedniSysWynagr)
                                        && u.CzyUprawniony("XSW", yo.Uprawnienia.Login, "UmowaEdycja", poprzedniSysWynagr);                    

                    if (!czyUprawniony) {
                        return false;
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Points the panel at the new person, then re-resolves the contract, which also reloads
        /// the grid.
        /// </summary>
        public override void ZmianaOsoby() {
            base.ZmianaOsoby();
            ucWarunkiUmowyPanel.WybranaOsoba = (int?) yo.WybranaOsoba.NrEwid;
            ZmianaUmowy();
        }

        /// <summary>
        /// Reloads the same contract and keeps the current row selected by its Identyfikator.
        /// </summary>
        public override void ZmianaDanychOsoby() {
            var wybranyWiersz = WybranyWiersz;
            int? identyfikator = (wybranyWiersz != null) ? (int?) wybranyWiersz.Identyfikator : null;

            OdswiezDane(identyfikator);
        }

        /// <summary>
        /// Keeps yo.WybranaUmowa only when its upper-cased typUmowy and podstDodat codes match the
        /// codes of the combo selections. Otherwise it asks ICntrlKPWspolne for a proposed contract
        /// for the person, type and group, and shows the criteria message when none comes back.
        /// Every path ends with OdswiezDane(null).
        /// </summary>
        public override void ZmianaUmowy() {
            if (!yo.CzyWybranaOsobaMaUmowe) {
                ucWarunkiUmowyPanel.WybranaUmowaId = null;
                ucWarunkiUmowyPanel.PokazKomunikatBrakUmowy();
            }
            else {
                var umowaExt = yo.WybranaUmowa;
                if ((umowaExt != null) && (umowaExt.typUmowy.ToString().ToUpper() == KPEnumRozszerzenia.DajKod(TypUmowy)) &&
                    (umowaExt.podstDodat.ToString().ToUpper() == KPEnumRozszerzenia.DajKod(GrupaUmow))) {
                    ucWarunkiUmowyPanel.WybranaUmowaId = yo.WybranaUmowaId;
                }
                else {
                    var cntrlKPWspolne = IoC.DajObiekt<ICntrlKPWspolne>();
                    var kryteria = new WarunkiPropozycjiUmowy();
                    kryteria.NrEwid = yo.WybranaOsoba.NrEwid;
                    kryteria.TypUmowy = TypUmowy;
                    kryteria.TypUmowyOPrace = GrupaUmow;

                    var kub = cntrlKPWspolne.DajPropozycjeUmowy(kryteria);
                    if (kub == null) {
                        ucWarunkiUmowyPanel.WybranaUmowaId = null;
                        ucWarunkiUmowyPanel.PokazKomunikatBrakUmowyKryteria();
                    }
                    else {
                        ucWarunkiUmowyPanel.WybranaUmowaId = kub.DajIdentyfikator();
                    }
                }
            }

            OdswiezDane(null);
        }

        /// <summary>
        /// EDYCJA alone allows add, change and delete together. Without it, NOWY, ZMIANA and USUN
        /// are checked one by one. DRUK is checked separately. This method only disables buttons
        /// and never re-enables them.
        /// </summary>
        private void WylaczPrzyciskiBezUprawnien() {
            var uprawnienia = yo.Uprawnienia;

            bool czyEdycja = uprawnienia.CzyUprawniony("KP", "PLA", "STALE", "EDYCJA");
            if (!czyEdycja) {
                if (!uprawnienia.CzyUprawniony("KP", "PLA", "STALE", "NOWY")) {
                    infraForm5Buttons1.BtnDopisz.Enabled = false;
                }

                if (!uprawnienia.CzyUprawniony("KP", "PLA", "STALE", "ZMIANA")) {
                    infraForm5Buttons1.BtnZmien.Enabled = false;
                }

                if (!uprawnienia.CzyUprawniony("KP", "PLA", "STALE", "USUN")) {
                    infraForm5Buttons1.BtnUsun.Enabled = false;
                }
            }

            if (!uprawnienia.CzyUprawniony("KP", "PLA", "STALE", "DRUK")) {
                infraForm5Buttons1.BtnDrukuj.Enabled = false;
            }
        }

        /// <summary>
        /// The group combo is enabled only for UmowaOPrace. The panel's contract-list filters are
        /// set before ZmianaUmowy so the list and the chosen contract agree.
        /// </summary>
        private void UstawFormeTypUmowy() {
            cmbGrupaUmow.Enabled = TypUmowy == TypUmowyEnum.UmowaOPrace;
            ucWarunkiUmowyPanel.WykazUmowTypUmowy = TypUmowy;
            ucWarunkiUmowyPanel.WykazUmowTypUmowyOPrace = GrupaUmow;
            ZmianaUmowy();
        }

        /// <summary>
        /// The panel filters are set before UstawFormeTypUmowy, and the button rights are set
        /// before any data is shown. UstawFormeTypUmowy, ZmianaOsoby and the final ZmianaUmowy each
        /// end in OdswiezDane.
        /// </summary>
        private void FrmPlaStale_Load(object sender, EventArgs e) {
            ucWarunkiUmowyPanel.WykazUmowTypUmowy = TypUmowy;
            ucWarunkiUmowyPanel.WykazUmowTypUmowyOPrace = GrupaUmow;

            UstawFormeTypUmowy();
            WylaczPrzyciskiBezUprawnien();

            ZmianaOsoby();
            ZmianaUmowy();
        }

        /// <summary>
        /// Shows the operator and timestamp of the current row, or the empty footer when there is
        /// no row.
        /// </summary>
        private void bdsStale_CurrentChanged(object sender, EventArgs e) {
            var wiersz = WybranyWiersz;
            if (wiersz != null) {
                PokazOperDataCzas(wiersz.Oper, wiersz.DataCzas);
            }
            else {
                PokazOperDataCzasBrak();
            }
        }

        /// <summary>
        /// Writes the panel's choice to yo.WybranaUmowaId.
        /// </summary>
        private void ucWarunkiUmowyPanel_WybranaUmowaChanged(object sender, EventArgs e) {
            yo.WybranaUmowaId = ucWarunkiUmowyPanel.WybranaUmowaId;
        }

        /// <summary>
        /// Only the displayed text changes, and the item in the list stays the enum value.
        /// </summary>
        private void cmbTypUmowy_Format(object sender, ListControlConvertEventArgs e) {
            var typUmowy = (TypUmowyEnum) e.ListItem;
            e.Value = KPEnumRozszerzenia.DajOpis(typUmowy);
        }

        /// <summary>
        /// Ignored until formaZaladowana is set, so selections made while the form is being set up
        /// trigger no reload.
        /// </summary>
        private void cmbTypUmowy_SelectedIndexChanged(object sender, EventArgs e) {
            if (formaZaladowana) {
                UstawFormeTypUmowy();
            }
        }

        private void cmbGrupaUmow_Format(object sender, ListControlConvertEventArgs e) {
            var grupaUmow = (TypUmowyOPraceEnum) e.ListItem;
            e.Value = KPEnumRozszerzenia.DajOpis(grupaUmow);
        }

        /// <summary>
        /// Unlike a type change, this only updates the group filter and re-resolves the contract.
        /// The cast assumes an item is selected, which holds once the index has changed to an item.
        /// </summary>
        private void cmbGrupaUmow_SelectedIndexChanged(object sender, EventArgs e) {
            if (formaZaladowana) {
                ucWarunkiUmowyPanel.WykazUmowTypUmowyOPrace = (TypUmowyOPraceEnum) cmbGrupaUmow.SelectedItem;
                ZmianaUmowy();
            }
        }

        /// <summary>
        /// Opens the component picker for type S/S in the company period, starting from the current
        /// value. Setting Text raises OnTextChange, which reloads the grid.
        /// </summary>
        private void pskSkladnik_OnSzukajClick(object sender, EventArgs args) {
            var aktualny = (pskSkladnik.Wartosc as XSlSkPl);
            var skladnik = CtrlXSlSkPl.DajUchwyt(yo.Uprawnienia).WywolanieSlSkPlPomocZPelnaObsluga(CntrlXOkresy.okresFirmy.okresO, new TypSkladnikaPlacy("S", "S"), aktualny, this);
            if (skladnik != null) {
                pskSkladnik.Text = skladnik.kodSkl;
            }
        }

        /// <summary>
        /// Rejects dictionary entries whose sySlowSkPl or typSkPl is not 'S', compared
        /// case-insensitively. A code that is not found passes here, and WybranySkladnik then
        /// treats it as null.
        /// </summary>
        private void pskSkladnik__CustomValidation(object sender, CustomValidationEventArgs e) {
            var skladnik = XSlSkPl.DajObiekt(pskSkladnik.Text);
            if (skladnik != null) {
                if (char.ToUpper(skladnik.sySlowSkPl) != 'S') {
                    e.CriticalError = true;
                    e.ErrorMessage = "Dopuszczalne są tylko składniki płacowe";
                }
                else {
                    var typ = skladnik.typSkPl;
                    if (typ.ToUpper() != "S") {
                        e.CriticalError = true;
                        e.ErrorMessage = "Typ składnika musi być: S -  Stałe";
                    }
                }
            }
        }

        /// <summary>
        /// Reloads on every edit, then returns focus to the field with the caret at the end, so
        /// typing can go on. For example, after typing "AB" the caret sits at position 2 with
        /// nothing selected.
        /// </summary>
        private void pskSkladnik_OnTextChange(object sender, EventArgs args) {
            if (formaZaladowana) {
                OdswiezDane(null);
                pskSkladnik.Focus();
                pskSkladnik.Select();
                pskSkladnik.SelectPoleTekstowe(pskSkladnik.Text.Length, 0);
            }
        }

        /// <summary>
        /// Only data cells, past the fixed rows and columns, in the KontoKosztow column are
        /// restyled, and only for rows with a nonzero IndeksK. The cursor row uses the highlight
        /// variant, except for the cursor cell itself.
        /// </summary>
        private void dgSkladniki_OwnerDrawCell(object sender, C1.Win.C1FlexGrid.OwnerDrawCellEventArgs e) {
            if ((e.Row >= dgSkladniki.Rows.Fixed) && (e.Col >= dgSkladniki.Cols.Fixed) && (dgSkladniki.Cols[e.Col].Name == ds.KPStaleSkladniki.KontoKosztowColumn.ColumnName)) {
                var wiersz = (DSPlaStale.KPStaleSkladnikiRow) ((DataRowView) dgSkladniki.Rows[e.Row].DataSource).Row;

                if ((wiersz != null) && (wiersz.IndeksK != 0)) {
                    // jeśli komórka nieaktywna i wiersz aktywny
                    if ((e.Row == dgSkladniki.Row) && (e.Col != dgSkladniki.Col)) {
                        e.Style = stylKontoKosztowHighlight;
                    }
                    else {
                        e.Style = stylKontoKosztow;
                    }
                }
            }
        }

        /// <summary>
        /// The dialog gets the contract id and the chosen component as its starting value. After
        /// OK, the data is saved and the grid is reloaded with the new identifier selected. Errors
        /// from the dialog or the save are shown, not thrown.
        /// </summary>
        private void infraForm5Buttons1_DopiszClick(object sender, EventArgs e) {
            if (ucWarunkiUmowyPanel.WybranaUmowaId == null) {
                OknaDialogowe.AsteriskSzablon("Brak umowy");
                return;
            }

            try {
                var frm = new FrmPlaStaleDM(yo.Uprawnienia, cntrl, ucWarunkiUmowyPanel.WybranaUmowaId);
                frm.WybranySkladnik = WybranySkladnik;

                if (frm.ShowDialog(this) == DialogResult.OK) {
                    cntrl.DopiszKPStaleSkladniki(frm.DaneWprowadzone);
                    OdswiezDane(frm.DaneWprowadzone.identyfikator);
                }
            }
            catch (Exception ex) {
                OknaDialogowe.ErrorSzablon("Wystąpił błąd podczas dopisywania stałego składnika płac", "Błąd", ex);
            }
        }

        /// <summary>
        /// The dialog starts from the selected row, converted by DataRow2KPStaleSkladniki, and
        /// after OK the reload keeps that identifier selected.
        /// </summary>
        private void infraForm5Buttons1_ZmienClick(object sender, EventArgs e) {
            if (ucWarunkiUmowyPanel.WybranaUmowaId == null) {
                OknaDialogowe.AsteriskSzablon("Brak umowy");
                return;
            }

            var wiersz = WybranyWiersz;
            if (wiersz == null) {
                OknaDialogowe.AsteriskSzablon("Nie wybrano składnika", "Zmiana składnika", this);
            }
            else {
                try {
                    var frm = new FrmPlaStaleDM(yo.Uprawnienia, cntrl, ucWarunkiUmowyPanel.WybranaUmowaId);
                    frm.DaneWprowadzone = KPStaleSkladniki.DataRow2KPStaleSkladniki(wiersz);

                    if (frm.ShowDialog(this) == DialogResult.OK) {
                        cntrl.ZmienKPStaleSkladniki(frm.DaneWprowadzone);
                        OdswiezDane(frm.DaneWprowadzone.identyfikator);
                    }
                }
                catch (Exception ex) {
                    OknaDialogowe.ErrorSzablon("Wystąpił błąd podczas modyfikacji stałego składnika płac", "Błąd", ex);
                }
            }
        }

        /// <summary>
        /// Both OK and Yes from the confirmation count as consent. The reload passes null because
        /// the deleted row can no longer be reselected.
        /// </summary>
        private void infraForm5Buttons1_UsunClick(object sender, EventArgs e) {
            if (ucWarunkiUmowyPanel.WybranaUmowaId == null) {
                OknaDialogowe.AsteriskSzablon("Brak umowy");
                return;
            }

            var wiersz = WybranyWiersz;
            if (wiersz == null) {
                OknaDialogowe.AsteriskSzablon("Nie wybrano składnika", "Zmiana składnika", this);
            }
            else {
                var result = OknaDialogowe.Usunac(this);
                if ((result == DialogResult.OK) || (result == DialogResult.Yes)) {
                    try {
                        cntrl.UsunKPStaleSkladniki(KPStaleSkladniki.DataRow2KPStaleSkladniki(wiersz));
                        OdswiezDane(null);
                    }
                    catch (Exception ex) {
                        OknaDialogowe.UsuniecieNiePowiodloSie(this, ex);
                    }
                }
            }
        }

        /// <summary>
        /// Prints the grid as currently bound and filtered. The subtitle lists the person, the
        /// chosen component if there is one, and the contract description.
        /// </summary>
        private void infraForm5Buttons1_DrukujClick(object sender, EventArgs e) {
            if (ucWarunkiUmowyPanel.WybranaUmowaId == null) {
                OknaDialogowe.AsteriskSzablon("Brak umowy");
                return;
            }

            try {
                // Asks for a single NrEwid, so entry 0 of XKOP is that person.
                var osoba = IoC.DajObiekt<ICntrlKPWspolne>().DajNazwiskoImionaOsob(yo.WybranaOsoba.SySlow, new int[] { yo.WybranaOsoba.NrEwid }).XKOP[0];
                var tytul = "Kartoteka składników stałych";
                var podtytul = "Pracownik: " + osoba.NazwiskoIImiona;
                if (!string.IsNullOrWhiteSpace(WybranySkladnik)) {
                    var skladnik = XSlSkPl.DajObiekt(WybranySkladnik);
                    podtytul += Environment.NewLine + "Wybrany składnik: " + WybranySkladnik + " - " + skladnik.nazwaSkr;
                }

                var umowa = ucWarunkiUmowyPanel.WybranaUmowa;
                DateTime? dataUmowyTo = null;

                // DataZakoncz takes precedence over DataUmowyDo. When both are empty, the
                // description has no end date part.
                if (umowa.DataZakoncz.HasValue) {
                    dataUmowyTo = umowa.DataZakoncz.Value;
                }
                else if (umowa.DataUmowyDo.HasValue) {
                    dataUmowyTo = umowa.DataUmowyDo.Value;
                }

                var opisUmowy = String.Format("Dotyczy umowy: {0} od dnia {1}", umowa.NazwaUmowy, umowa.DataUmowyOd.ToShortDateString());
                if (dataUmowyTo.HasValue) {
                    opisUmowy += " do dnia " + dataUmowyTo.Value.ToShortDateString();
                }

                podtytul += Environment.NewLine + opisUmowy;
                string podsumowanie = null;

                var wyd = new DrukowanieGrida(dgSkladniki, bdsStale) {
                    Tytul = tytul,
                    Podtytul = podtytul,
                };

                // The company name stays null when no default company features are returned.
                var fica = CntrlDaneFirmy.DajDomyslneXFirmaCechy();
                wyd.NazwaFirmy = fica != null ? fica.naSkrFirmy : null;

                wyd.Legenda = podsumowanie;
                wyd.PokazPodgladWydruku(this);
            }
            catch (Exception ex) {
                OknaDialogowe.ErrorSzablon("Wystąpił błąd podczas wydruku.", "Błąd", ex);
            }
        }
    }
}
