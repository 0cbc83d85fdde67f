/*
 * Edits one order (CRMZamow) in a modal dialog. The top panel holds the payer and the delivery
 * recipient; the grid lists work orders (CRMZlecNag) linked to the order through CRMZamow_Zlec.
 * Callers open it through Dodaj or Modyfikuj, which set crmZamow, edycja and pokaz before
 * ShowDialog, and the Shown handler then loads the dictionaries and copies the order into the
 * controls. OK, assigning a work order, and adding or editing a work order all save the order
 * first through DopiszZmienZamowienie, so it has an id before links or child work orders are
 * written. When the payer was typed rather than picked, DopiszKth creates it before that save.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using Infra;
using Infra.UslugiWWW;
using Infra.GarmeTor;
using C1.Win.C1FlexGrid;
using C1.C1Preview;
using Infra.Standardy;
using Infra.Standardy.KatalogKth;
using Infra.Bazy;
using Infra.Bazy.ParamGlob;
using Infra.Bazy.SeriaNumerowChar2;
using FakturaIHurt;
using Infra.Formy;

namespace CRM {
    public partial class FrmZamowDM : Form {
        /// <summary>
        /// Permissions of the current user: the source of database access, permission checks and
        /// the login, and passed on to every controller this form opens.
        /// </summary>
        Infra.Bezpieczenstwo.Uprawnienia upr;
        /// <summary>
        /// Calling controller; its crmZamow is kept pointing at the same order as this form's
        /// field.
        /// </summary>
        CntrlZamow cntrl;
        /// <summary>
        /// Order being edited; null in add mode until the first save, and it is what Dodaj and
        /// Modyfikuj return.
        /// </summary>
        CRMZamow crmZamow;

        /// <summary>
        /// False makes the next DopiszZmienZamowienie insert a new order; it is set true after each
        /// save, so a later save (for example OK after Przydziel) updates instead of inserting a
        /// second copy.
        /// </summary>
        bool edycja;
        /// <summary>
        /// Read-only view mode requested through Modyfikuj; it takes effect in the Shown handler.
        /// </summary>
        bool pokaz;

        internal FrmZamowDM(Infra.Bezpieczenstwo.Uprawnienia pUpr, CntrlZamow pCntrl) {
            InitializeComponent();
            ifeExtender.ExtendForm();

            upr = pUpr;
            cntrl = pCntrl;
        }

        /// <summary>
        /// Runs once the form is visible, after Dodaj or Modyfikuj have set crmZamow and pokaz, so
        /// the stored order can be loaded here.
        /// </summary>
        private void FrmZamowDM_Shown(object sender, EventArgs e) {
            txtDataZamow.Value = DateTime.Today;
            try {
                // The default deadline is today plus the day count in the global parameter
                // ZAMTERMIN, e.g. "14" gives today + 14 days; if the parameter is missing or not
                // an integer, the exception is swallowed and the deadline stays empty.
                txtTerminZamow.Value = DateTime.Today.AddDays(int.Parse(CRMParGlob.DajObiekt("ZAMTERMIN").wartoscParam));
            }
            catch { }

            // Countries go into dsZlecenia.XPanstwa, which bdsKraje narrows to rows with
            // Aktywne=1; setting PL also fires cmbKraj_SelectedIndexChanged, which sets the
            // language.
            XPanstwa.DajWszystko(dsZlecenia);
            cmbKraj.SelectedValue = "PL";

            // Payer dictionaries of category 'K'; cbSySlow and cbSySlowOdb read the same XNagObEw
            // rows through two binding sources, so each keeps its own position.
            ds.XNagObEw.Clear();
            XNagObEw.DajWszystkoSingleTableKategoria(ds, 'K');
            // Mono's ComboBox drops its choice when its list gets a second row; each combo shows its list's current row, as on .NET.
            cbSySlow.SelectedIndex = bdsXNagObEw.Position;
            cbSySlowOdb.SelectedIndex = bdsXNagObEwOdb.Position;

            // The payer combo only offers payers from the chosen dictionary;
            // SelectedValue.ToString throws if no dictionary row was loaded.
            cbxSyKth._FiltrSySlow = cbSySlow.SelectedValue.ToString();
            cbxSyKth._PokazKolumneEMail = true;

            // Email and phone lists stay empty until a payer is chosen; cbxSyKth_ValueChanged
            // reloads them for that payer.
            ds.XSlKth.Clear();
            ds.XMedia.Clear();

            XJezyki.DajWszystko(ds);
            cbJezyki.SelectedValue = "PL";

            // Edit or view mode. The dictionary is set before WybierzKth so the payer combo's
            // filter matches; selecting the payer fires cbxSyKth_ValueChanged, which fills the
            // address and restores the stored email and phone ids.
            if (crmZamow != null) {
                XSlKth xSlKth = XSlKth.DajObiekt(crmZamow.sySlow, crmZamow.syKth);
                cbSySlow.SelectedValue = xSlKth.sySlow;
                cbxSyKth._FiltrSySlow = cbSySlow.SelectedValue.ToString();
                cbxSyKth.WybierzKth(xSlKth.sySlow, xSlKth.syKth);

                // Any exception from setting the stored country falls back to PL.
                try { cmbKraj.SelectedValue = xSlKth.syKraj; }
                catch { cmbKraj.SelectedValue = "PL"; }

                // Set after the country, because changing cmbKraj copies the country code into
                // cbJezyki and would overwrite the stored language.
                cbJezyki.SelectedValue = crmZamow.syJezyka;

                txtNrZamowKth.Text = crmZamow.nrZamowKth;
                txtNrZamNasz.Text = crmZamow.nrZamowNumer.ToString();

                tbOpis.Text = crmZamow.opis;

                // Assumes every stored order has an opening date; the deadline is copied only when
                // present.
                txtDataZamow.Value = crmZamow.dataZamow.Value;
                if (crmZamow.terminZamow.HasValue) txtTerminZamow.Value = crmZamow.terminZamow.Value;

                cbZakonczona.Checked = crmZamow.zakonczona.Value;

                cbJezyki.SelectedValue = crmZamow.syJezyka;

                // Recipient data is restored as plain text; cbxSyKthOdb is not selected, so these
                // fields stay editable.
                cbOdbTel.Text = crmZamow.odbiorcaTel;
                tbxNaOdb.Text = crmZamow.odbiorcaNaSkrKth;
                tbxOdbUlica.Text = crmZamow.odbiorcaUlica;
                tbxNrDomuOdb.Text = crmZamow.odbiorcaNrDomu;
                tbxNrLokaluOdb.Text = crmZamow.odbiorcaNrLokalu;
                tbxKodPocztOdb.Text = crmZamow.odbiorcaKodPoczt;
                tbxMiastoOdb.Text = crmZamow.odbiorcaPoczta;

                // Fills the grid with the work orders already linked to this order.
                DajZlecenia();
            }

            // View mode locks the top panel and hides every action that writes; btnPokaz and
            // btnZalacznik stay, so linked work orders can still be opened.
            if (pokaz) {
                UstawReadOnly(true, panel2);
                cbBezPrzydzialu.Visible = false;
                btnPrzydziel.Visible = false;
                infraForm4Buttons1.Visible = false;
                btnOk.Visible = false;
            }

            txtDataZamow.Focus();
        }

        /// <summary>
        /// Only direct children of the panel are visited. A plain TextBox stays enabled but becomes
        /// read-only and leaves the tab order, so its text can still be selected and scrolled;
        /// every other control is disabled, which also makes cbxSyKth_ValueChanged return early.
        /// </summary>
        public void UstawReadOnly(bool readOnly, Panel panel) {
            foreach (Control ctrl in panel.Controls) {
                if (ctrl is TextBox) {
                    TextBox tb = (TextBox)ctrl;
                    tb.Enabled = true;
                    tb.ReadOnly = readOnly;
                    tb.TabStop = !readOnly;
                }
                else {
                    ctrl.Enabled = !readOnly;
                }
            }
        }

        private void DajZlecenia() {
            bool bezPrzydzialu = cbBezPrzydzialu.Checked;

            dsZlecenia.CRMZlecNag.Clear();

            // An order that has not been saved yet has no links to show.
            if (!bezPrzydzialu && crmZamow == null) return;

            string zapytanieSQL = "";

            if (!bezPrzydzialu && crmZamow != null) {
                zapytanieSQL = @"Select zam.*, coalesce(plat.NaSkrKth,'') PlatnikNazwaSkr, 
                                coalesce(pmedia.Zawartosc, '') PlatnikKontakt, 
                                coalesce(statusy.Nazwa,'') StatusNazwa
                            from CRMZlecNag zam
                                left outer join XSlKth as plat on zam.PlatnikSyslow=plat.SySlow and zam.PlatnikSyKth=plat.SyKth
                                left outer join XMedia as pmedia on zam.PlatnikSyslow=pmedia.SySlow and zam.PlatnikSyKth=pmedia.SyKth and zam.PlatnikIdMedia=pmedia.IdMedia
                                left outer join CRMStatusyRealizacji as statusy on zam.StatusRealizacji=statusy.StatusSymbol
                                left outer join CRMZamow_Zlec as spza on zam.NrZlec=spza.NrZlec
                            where spza.IdZamow=@0";
            }
            else if (bezPrzydzialu) {
                zapytanieSQL = @"Select zam.*, coalesce(plat.NaSkrKth,'') PlatnikNazwaSkr, 
                                coalesce(pmedia.Zawartosc, '') PlatnikKontakt, 
                                coalesce(statusy.Nazwa,'') StatusNazwa
                            from CRMZlecNag zam
                                left outer join XSlKth as plat on zam.PlatnikSyslow=plat.SySlow and zam.PlatnikSyKth=plat.SyKth
                                left outer join XMedia as pmedia on zam.PlatnikSyslow=pmedia.SySlow and zam.PlatnikSyKth=pmedia.SyKth and zam.PlatnikIdMedia=pmedia.IdMedia
                                left outer join CRMStatusyRealizacji as statusy on zam.StatusRealizacji=statusy.StatusSymbol
                            where zam.PlatnikSySlow=@1 and zam.PlatnikSyKth=@2 and 
                                not exists(select * from CRMZamow_Zlec where zam.NrZlec=NrZlec)";
            }

            // All three parameters are always passed; those the query does not use get DBNull with
            // size 1. String sizes follow the value, e.g. a SySlow of "AB" is sent with size 2.
            DostepBd dostep = upr.DajDostepBd();

            Kontrahent kontrahent = cbxSyKth.Value as Kontrahent;
            // The unassigned mode needs a payer picked from the dictionary; a payer name that is
            // only typed leaves the grid empty.
            if (kontrahent == null && bezPrzydzialu) return;

            dostep.PolDajDS_DA(zapytanieSQL, "CRMZlecNag", dsZlecenia,
                crmZamow == null ? DBNull.Value : (object)crmZamow.idZamow, DbType.Int32, crmZamow == null ? 1 : 32,
                kontrahent == null ? DBNull.Value : (object)kontrahent.SySlow, DbType.AnsiString, kontrahent == null ? 1 : kontrahent.SySlow.Length,
                kontrahent == null ? DBNull.Value : (object)kontrahent.SyKth, DbType.AnsiString, kontrahent == null ? 1 : kontrahent.SyKth.Length);
        }

        /// <summary>
        /// Add mode: starts with no order, so the first save inserts. The return is non-null
        /// whenever any action saved the order (OK, Przydziel or Dopisz zlecenie), even if the
        /// dialog is then closed with Powrót.
        /// </summary>
        internal CRMZamow Dodaj(System.Windows.Forms.IWin32Window oknoRodzica) {
            crmZamow = null;
            cntrl.crmZamow = null;
            edycja = false;
            Text += " - Dopisywanie";

            txtNrZamowKth.Select();

            this.ShowDialog(oknoRodzica);

            return crmZamow;
        }

        /// <summary>
        /// Edit or view mode on an existing order; returns the same instance, updated by any saves
        /// made in the dialog.
        /// </summary>
        internal CRMZamow Modyfikuj(CRMZamow pEnt, bool pPokaz, System.Windows.Forms.IWin32Window oknoRodzica) {
            crmZamow = pEnt;
            cntrl.crmZamow = pEnt;

            pokaz = pPokaz;
            if (pokaz) Text += " - Podglad";
            else Text += " - Modyfikacja";

            edycja = true;
            
            this.ShowDialog(oknoRodzica);

            return crmZamow;
        }

        /// <summary>
        /// Checks in order: required fields, a payer either picked or named, creation of a typed
        /// payer, then deadline not before the opening date; only then save and close.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e) {
            if (!InfraFormExtender.Validate(this)) return;

            if (cbxSyKth.Text == "" && string.IsNullOrWhiteSpace(tbxNaKth.Text)) {
                MessageBox.Show("Brak kontrahenta", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // An empty combo text here means no picked payer (cbxSyKth_Leave clears unmatched
            // text), so a new payer is created from the typed fields; if the user declines or data
            // is missing, nothing is saved.
            if (cbxSyKth.Text == "") {
                if (!DopiszKth()) return;
            }

            // The check is skipped when the deadline equals DateTime.MinValue, which this code
            // treats as no deadline.
            if (txtTerminZamow.Value != DateTime.MinValue && txtTerminZamow.Value < txtDataZamow.Value) {
                MessageBox.Show("Termin realizacji wczesniejszy niż data otwarcia zamówienia", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            DopiszZmienZamowienie();

            Close();
        }

        /// <summary>
        /// Copies the form into crmZamow, inserts or updates it, then pushes payer and recipient
        /// data into every linked work order. idZamow.Value is read after the insert, so Dopisz
        /// must leave the id set.
        /// </summary>
        private void DopiszZmienZamowienie() {
            bool zmianaKontrahenta = false;

            if (!edycja) crmZamow = new CRMZamow();

            crmZamow.nrZamowKth = txtNrZamowKth.Text;

            Kontrahent xNaglKth = cbxSyKth.Value as Kontrahent;
            if (xNaglKth != null) {
                // Compared before the symbols are overwritten, so it tells whether the payer
                // differs from the stored one.
                zmianaKontrahenta = (crmZamow.sySlow != cbSySlow.SelectedValue.ToString() ||
                    crmZamow.syKth != xNaglKth.SyKth);

                crmZamow.sySlow = xNaglKth.SySlow;
                crmZamow.syKth = xNaglKth.SyKth;
            }
            else {
                // With no picked payer the symbols become null, and WyswietlZapiszEMailTel then
                // cannot add new email or phone entries.
                crmZamow.sySlow = null;
                crmZamow.syKth = null;
            }

            // Must run after sySlow and syKth are set, because new media entries are created under
            // that payer.
            WyswietlZapiszEMailTel();

            crmZamow.opis = tbOpis.Text;
            crmZamow.dataZamow = txtDataZamow.Value;
            if (txtTerminZamow.Value != DateTime.MinValue) crmZamow.terminZamow = txtTerminZamow.Value;
            else crmZamow.terminZamow = null;

            // These fields are reset on every save, including edits of an existing order.
            crmZamow.zlecil = "";
            crmZamow.realizuje = "";
            crmZamow.zakonczona = cbZakonczona.Checked;
            crmZamow.okresO = null;
            crmZamow.zakladRealiz = null;

            // Throws if no language is selected.
            crmZamow.syJezyka = cbJezyki.SelectedValue.ToString();

            crmZamow.odbiorcaTel = cbOdbTel.Text;
            crmZamow.odbiorcaNaSkrKth = tbxNaOdb.Text;
            crmZamow.odbiorcaUlica = tbxOdbUlica.Text;
            crmZamow.odbiorcaNrDomu = tbxNrDomuOdb.Text;
            crmZamow.odbiorcaNrLokalu = tbxNrLokaluOdb.Text;
            crmZamow.odbiorcaKodPoczt = tbxKodPocztOdb.Text;
            crmZamow.odbiorcaPoczta = tbxMiastoOdb.Text;

            if (!edycja) {
                // The order number is assigned only on insert; updates keep the existing one.
                crmZamow.nrZamowNumer = CRMZamow.DajNrZamowNumer(crmZamow);
                crmZamow.Dopisz();
            }
            else {
                crmZamow.Modyfikuj();
            }
            cntrl.crmZamow = crmZamow;

            // When the payer changed, every linked work order is moved to the new payer.
            if (zmianaKontrahenta) {
                DataSet ds = new DataSet();
                CRMZamow_Zlec.DajWszystkoDlaZamowienia(crmZamow.idZamow.Value, ds);

                foreach (DataRow row in ds.Tables["CRMZamow_Zlec"].Rows) {
                    CRMZlecNag zlec = CRMZlecNag.DajObiekt(CRMZamow_Zlec.DataRow2CRMZamow_Zlec(row).nrZlec);

                    zlec.platnikSyKth = crmZamow.syKth;
                    zlec.platnikSySlow = crmZamow.sySlow;
                    zlec.Modyfikuj();
                }
            }

            // On every save, the recipient fields of each linked work order are overwritten with
            // the order's recipient.
            DataSet dsZlec = new DataSet();
            CRMZamow_Zlec.DajWszystkoDlaZamowienia(crmZamow.idZamow.Value, dsZlec);

            foreach (DataRow row in dsZlec.Tables["CRMZamow_Zlec"].Rows) {
                CRMZlecNag zlec = CRMZlecNag.DajObiekt(CRMZamow_Zlec.DataRow2CRMZamow_Zlec(row).nrZlec);

                zlec.odbiorcaTel = cbOdbTel.Text;
                zlec.odbiorcaNaSkrKth = tbxNaOdb.Text;
                zlec.odbiorcaUlica = tbxOdbUlica.Text;
                zlec.odbiorcaNrDomu = tbxNrDomuOdb.Text;
                zlec.odbiorcaNrLokalu = tbxNrLokaluOdb.Text;
                zlec.odbiorcaKodPoczt = tbxKodPocztOdb.Text;
                zlec.odbiorcaPoczta = tbxMiastoOdb.Text;
                zlec.Modyfikuj();
            }

            // Later saves from this dialog update the record that was just inserted.
            edycja = true;
        }

        /// <summary>
        /// For email and then phone: a list item picked gives its IdMedia; empty text gives null;
        /// typed text with a known payer reuses the payer's entry with the same content or adds a
        /// new XMedia. Typed text with no payer leaves the previous id unchanged.
        /// </summary>
        private void WyswietlZapiszEMailTel() {
            // eMail
            if (cbKthMail.SelectedValue != null) crmZamow.kthIdMedia = cbKthMail.SelectedValue.ToString();
            else if (cbKthMail.Text == "") crmZamow.kthIdMedia = null;
            else if (crmZamow.sySlow != null && crmZamow.syKth != null) {
                // A new entry gets the payer's next media number from DajNumerXSlKth and is stored
                // under the same symbols; kthIdMedia then points at it.
                if (!XMedia.CzyIstniejeZawartosc(crmZamow.sySlow, crmZamow.syKth, cbKthMail.Text)) {
                    //dopisz media
                    XMedia xMedia = new XMedia();

                    xMedia.grMedia = "40EMAIL";
                    xMedia.idMedia = XMedia.DajNumerXSlKth(crmZamow.sySlow, crmZamow.syKth);
                    xMedia.imie = "";
                    xMedia.kategoriaM = "FIRMA";
                    xMedia.naMedia = "";
                    xMedia.nazwisko = "";
                    xMedia.nrBanku = null;
                    xMedia.nrEwid = null;
                    xMedia.nrUS = null;
                    xMedia.operPoufny = "";
                    xMedia.opis = "";
                    xMedia.poufny = false;
                    xMedia.stanowisko = "";
                    xMedia.syKlucz = crmZamow.syKth;
                    xMedia.syKth = crmZamow.syKth;
                    xMedia.syMedia = "INNY";
                    xMedia.syPodm = null;
                    xMedia.sySlow = crmZamow.sySlow;
                    xMedia.zawartosc = cbKthMail.Text;
                    xMedia.Dopisz();

                    crmZamow.kthIdMedia = xMedia.idMedia;
                }
                else {
                    crmZamow.kthIdMedia = XMedia.DajObiektSySlowSyKluczZawartosc(crmZamow.sySlow, crmZamow.syKth, cbKthMail.Text).idMedia;
                }
            }

            // telefon
            if (cbKthTel.SelectedValue != null) crmZamow.kthIdMediaTel = cbKthTel.SelectedValue.ToString();
            else if (cbKthTel.Text == "") crmZamow.kthIdMediaTel = null;
            else if (crmZamow.sySlow != null && crmZamow.syKth != null) {
                // Same lookup as for email; only the media group differs.
                if (!XMedia.CzyIstniejeZawartosc(crmZamow.sySlow, crmZamow.syKth, cbKthTel.Text)) {
                    //dopisz media
                    XMedia xMedia = new XMedia();

                    // The group of a new phone entry follows the radio buttons: landline or
                    // mobile.
                    if (rbnStacjonarny.Checked == true) xMedia.grMedia = "10TelStacj";
                    else xMedia.grMedia = "30TelKom";

                    xMedia.idMedia = XMedia.DajNumerXSlKth(crmZamow.sySlow, crmZamow.syKth);
                    xMedia.imie = "";
                    xMedia.kategoriaM = "FIRMA";
                    xMedia.naMedia = "";
                    xMedia.nazwisko = "";
                    xMedia.nrBanku = null;
                    xMedia.nrEwid = null;
                    xMedia.nrUS = null;
                    xMedia.operPoufny = "";
                    xMedia.opis = "";
                    xMedia.poufny = false;
                    xMedia.stanowisko = "";
                    xMedia.syKlucz = crmZamow.syKth;
                    xMedia.syKth = crmZamow.syKth;
                    xMedia.syMedia = "INNY";
                    xMedia.syPodm = null;
                    xMedia.sySlow = crmZamow.sySlow;
                    xMedia.zawartosc = cbKthTel.Text;
                    xMedia.Dopisz();

                    crmZamow.kthIdMediaTel = xMedia.idMedia;
                }
                else {
                    crmZamow.kthIdMediaTel = XMedia.DajObiektSySlowSyKluczZawartosc(crmZamow.sySlow, crmZamow.syKth, cbKthTel.Text).idMedia;
                }
            }
        }

        /// <summary>
        /// The unassigned mode hides viewing and the add/edit/delete buttons, since its rows do not
        /// belong to this order; Przydziel appears only for users with the
        /// CRM/ZLECENIA/WIDOK/EDYCJA permission. The grid is reloaded for the new mode.
        /// </summary>
        private void cbBezPrzydzialu_CheckedChanged(object sender, EventArgs e) {
            if (cbBezPrzydzialu.Checked) {
                btnPrzydziel.Visible = upr.CzyUprawniony("CRM", "ZLECENIA", "WIDOK", "EDYCJA");
                btnPokaz.Visible = false;
                infraForm4Buttons1.Visible = false;
            }
            else {
                btnPokaz.Visible = true;
                btnPrzydziel.Visible = false;
                infraForm4Buttons1.Visible = true;
            }

            DajZlecenia();

        }

        /// <summary>
        /// Links the selected unassigned work order to this order. The order is saved first
        /// (inserted in add mode) so that idZamow exists for the link row.
        /// </summary>
        private void btnPrzydziel_Click(object sender, EventArgs e) {
            if (dgMain._BiezacyRekordIndeks == -1) {
                OknaDialogowe.AsteriskSzablon("Nie zaznaczono pozycji", "Uwaga!");
                return;
            }

            if (!InfraFormExtender.Validate(this)) return;

            if (txtTerminZamow.Value != DateTime.MinValue && txtTerminZamow.Value < txtDataZamow.Value) {
                MessageBox.Show("Termin realizacji wczesniejszy niż data otwarcia zamówienia", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            if (!(cbxSyKth.Value is Kontrahent) && string.IsNullOrWhiteSpace(tbxNaKth.Text)) {
                MessageBox.Show("Brak kontrahenta", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            Kontrahent xNaglKth = cbxSyKth.Value as Kontrahent;
            if (xNaglKth == null)
            {
                if (!DopiszKth())
                    return;
            }

            DopiszZmienZamowienie();

            CRMZlecNag zlecNag = CRMZlecNag.DajObiekt(dgMain._BiezacyRekord["NrZlec"].ToString());

            CRMZamow_Zlec zamow_Zlec = new CRMZamow_Zlec();

            zamow_Zlec.idZamow = crmZamow.idZamow.Value;
            zamow_Zlec.nrZlec = zlecNag.nrZlec;

            zamow_Zlec.Dopisz();

            // After reloading, the linked row has left the unassigned list; if the old row index
            // no longer exists, the grid moves to its last row.
            int row = dgMain.Row;
            DajZlecenia();
            try {
                dgMain.Row = row;
            }
            catch {
                dgMain.Row = dgMain.Rows.Count - 1;
            }
        }

        /// <summary>
        /// Saves the order, then opens a new work order with crmZamow set on its controller, so the
        /// work order is created for this order in the order's language.
        /// </summary>
        private void infraForm4Buttons1_DopiszClick(object sender, EventArgs e) {
            if (!InfraFormExtender.Validate(this)) return;

            if (txtTerminZamow.Value != DateTime.MinValue && txtTerminZamow.Value < txtDataZamow.Value) {
                MessageBox.Show("Termin realizacji wczesniejszy niż data otwarcia zamówienia", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            if (cbxSyKth.Text == "" && string.IsNullOrWhiteSpace(tbxNaKth.Text)) {
                MessageBox.Show("Brak kontrahenta", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            if (cbxSyKth.Text == "") {
                if (!DopiszKth()) return;
            }

            DopiszZmienZamowienie();

            CntrlZlecenia cntrlZlec = new CntrlZlecenia(upr);
            cntrlZlec.crmZamow = crmZamow;

            int row = dgMain.Row;
            CRMZlecNag zlecNag = cntrlZlec.Dodaj(crmZamow.syJezyka, this);
            DajZlecenia();
            // A new work order is selected by its NrZlec; if adding was cancelled, the previous
            // row is restored, or the last row if that fails.
            if (zlecNag != null) dgMain._UstawNaWierszu("NrZlec", zlecNag.nrZlec);
            else {
                try {
                    dgMain.Row = row;
                }
                catch {
                    dgMain.Row = dgMain.Rows.Count - 1;
                }
            }
        }

        /// <summary>
        /// Saves the order before the work order dialog opens, then checks the deadline against the
        /// returned status; any exception in the whole sequence shows the modification-failed
        /// message.
        /// </summary>
        private void infraForm4Buttons1_ZmienClick(object sender, EventArgs e) {
            CntrlZlecenia cntrlZlec = new CntrlZlecenia(upr);
            cntrlZlec.crmZamow = crmZamow;

            if (dgMain._BiezacyRekordIndeks == -1) {
                OknaDialogowe.AsteriskSzablon("Nie zaznaczono pozycji", "Uwaga!");
                return;
            }

            if (cbxSyKth.Text == "" && string.IsNullOrWhiteSpace(tbxNaKth.Text)) {
                MessageBox.Show("Brak kontrahenta", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            if (cbxSyKth.Text == "") {
                if (!DopiszKth()) return;
            }

            try {
                CRMZlecNag zlecNag = CRMZlecNag.DajObiekt(dgMain._BiezacyRekord["NrZlec"].ToString());

                DopiszZmienZamowienie();

                int row = dgMain.Row;
                zlecNag = cntrlZlec.Modyfikuj(zlecNag, this);
                cntrlZlec.SprTermRealizacji(zlecNag, zlecNag.statusRealizacji);
                DajZlecenia();
                if (zlecNag != null) dgMain._UstawNaWierszu("NrZlec", zlecNag.nrZlec);
                else {
                    try {
                        dgMain.Row = row;
                    }
                    catch {
                        dgMain.Row = dgMain.Rows.Count - 1;
                    }
                }
            }
            catch {
                OknaDialogowe.ModyfikacjaNiePowiodlaSie(this);
            }
        }

        /// <summary>
        /// After confirmation this deletes the work order record itself through CRMZlecNag.Usun,
        /// not just its link, then reloads and keeps the row position where possible.
        /// </summary>
        private void infraForm4Buttons1_UsunClick(object sender, EventArgs e) {
            if (dgMain._BiezacyRekordIndeks == -1) {
                OknaDialogowe.AsteriskSzablon("Nie zaznaczono pozycji", "Uwaga!");
                return;
            }

            if (OknaDialogowe.Usunac(this) != DialogResult.Yes) return;

            try {
                int row = dgMain.Row;

                CRMZlecNag zlecNag = CRMZlecNag.DajObiekt(dgMain._BiezacyRekord["NrZlec"].ToString());
                zlecNag.Usun();
                DajZlecenia();
                try {
                    dgMain.Row = row;
                }
                catch {
                    dgMain.Row = dgMain.Rows.Count - 1;
                }
            }
            catch {
                OknaDialogowe.UsuniecieNiePowiodloSie(this);
            }
        }

        /// <summary>
        /// Also bound to the grid's double-click. The work order opens read-only and the grid is
        /// not reloaded; only the selection is restored.
        /// </summary>
        private void btnPokaz_Click(object sender, EventArgs e) {
            CntrlZlecenia cntrlZlec = new CntrlZlecenia(upr);
            cntrlZlec.crmZamow = crmZamow;

            if (dgMain._BiezacyRekordIndeks == -1) {
                OknaDialogowe.AsteriskSzablon("Nie zaznaczono pozycji", "Uwaga!");
                return;
            }

            try {
                CRMZlecNag zlecNag = CRMZlecNag.DajObiekt(dgMain._BiezacyRekord["NrZlec"].ToString());

                int row = dgMain.Row;
                zlecNag = cntrlZlec.Pokaz(zlecNag, this);

                if (zlecNag != null) dgMain._UstawNaWierszu("NrZlec", zlecNag.nrZlec);
                else {
                    try {
                        dgMain.Row = row;
                    }
                    catch {
                        dgMain.Row = dgMain.Rows.Count - 1;
                    }
                }
            }
            catch {
                OknaDialogowe.ModyfikacjaNiePowiodlaSie(this);
            }
        }

        /// <summary>
        /// Opens attachments and notes for this order together with the selected work order; any
        /// exception is ignored.
        /// </summary>
        private void btnZalacznik_Click(object sender, EventArgs e) {
            if (dgMain._BiezacyRekordIndeks == -1) {
                OknaDialogowe.AsteriskSzablon("Nie zaznaczono pozycji", "Uwaga!");
                return;
            }

            try {
                int row = dgMain.Row;

                CntrlZalaczniki cntrlZalacz = new CntrlZalaczniki(upr);

                cntrlZalacz.idZamow = crmZamow.idZamow;
                cntrlZalacz.nrZlec = dgMain._BiezacyRekord["NrZlec"].ToString();

                cntrlZalacz.PokazSlownik(this);

                dgMain.Row = row;
            }
            catch { }
        }

        /// <summary>
        /// Creates a payer from the typed fields and selects it; it returns false when the country
        /// or city is missing, or when the user rejects a detected duplicate. The city is found by
        /// its key within the country or added to XSlMiast, and the payer gets the next free symbol
        /// in the chosen dictionary.
        /// </summary>
        private bool DopiszKth() {
            string nazwaMiast = tbxMiasto.Text;
            // The city key is computed from the name; a blank key stops the method with a message.
            string nazwaMiejscKlucz = XSlMiast.ObliczNazwaKlucz(nazwaMiast);

            // Throws if no country is selected.
            if (string.IsNullOrWhiteSpace(cmbKraj.SelectedValue.ToString())) {
                MessageBox.Show("Wybierz kraj kontrahenta kontrahenta.", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            if (string.IsNullOrWhiteSpace(nazwaMiejscKlucz)) {
                MessageBox.Show("Brak nazwy miejscowości dla kontrahenta.", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            int kodMiasta = 0;

            if (XSlMiast.CzyIstniejeNazwaKluczWKraju(nazwaMiejscKlucz, cmbKraj.SelectedValue.ToString())) {
                kodMiasta = XSlMiast.SzukajNMiastaWKraj(nazwaMiejscKlucz, cmbKraj.SelectedValue.ToString());
            }

            // No city with that key in the country, so a new one is added; the postcode is kept as
            // its comment.
            if (kodMiasta <= 0) {
                XSlMiast xSlMiast = new XSlMiast();
                xSlMiast.nMiasta = nazwaMiast;
                xSlMiast.nazwaKlucz = nazwaMiejscKlucz;
                xSlMiast.syKraj = cmbKraj.SelectedValue.ToString();
                xSlMiast.komentarzKodPoczt = tbxKodPoczt.Text;
                xSlMiast.miastoWies = ' ';
                xSlMiast.nrMiasta = xSlMiast.DajNumerKolejny();
                kodMiasta = xSlMiast.nrMiasta;
                xSlMiast.oper = upr.Login;
                xSlMiast.dataCzas = DateTime.Now;
                xSlMiast.Dopisz();
            }

            // Kept because selecting the new payer reloads the media lists and replaces the typed
            // text; both are restored at the end.
            string adresMail = cbKthMail.Text;
            string numerTelefonu = cbKthTel.Text;

            XSlKth xSlKth = new XSlKth();
            xSlKth.sySlow = cbSySlow.SelectedValue.ToString();
            xSlKth.syKth = XSlKth.DajSymbolDlaSySlow("", xSlKth.sySlow, XSlKth.TrybAuto.KolejnyWolny, "");
            xSlKth.typKth = 'O';
            xSlKth.syKraj = cmbKraj.SelectedValue.ToString();
            // The name is cut into 35-character parts: for an 80-character name, naSkrKth and
            // naKth1 get characters 0-34, naKth2 gets 35-69, naKth3 gets 70-79, and naKth4-6 are
            // empty. Anything past 210 characters is dropped.
            xSlKth.naSkrKth = tbxNaKth.Text.Substring(0, tbxNaKth.Text.Length > 35 ? 35 : tbxNaKth.Text.Length);
            xSlKth.naKth1 = tbxNaKth.Text.Substring(0, tbxNaKth.Text.Length > 35 ? 35 : tbxNaKth.Text.Length);
            xSlKth.naKth2 = tbxNaKth.Text.Length > 35 ? tbxNaKth.Text.Substring(35, tbxNaKth.Text.Length > 70 ? 35 : tbxNaKth.Text.Length - 35) : "";
            xSlKth.naKth3 = tbxNaKth.Text.Length > 70 ? tbxNaKth.Text.Substring(70, tbxNaKth.Text.Length > 105 ? 35 : tbxNaKth.Text.Length - 70) : "";
            xSlKth.naKth4 = tbxNaKth.Text.Length > 105 ? tbxNaKth.Text.Substring(105, tbxNaKth.Text.Length > 140 ? 35 : tbxNaKth.Text.Length - 105) : "";
            xSlKth.naKth5 = tbxNaKth.Text.Length > 140 ? tbxNaKth.Text.Substring(140, tbxNaKth.Text.Length > 175 ? 35 : tbxNaKth.Text.Length - 140) : "";
            xSlKth.naKth6 = tbxNaKth.Text.Length > 175 ? tbxNaKth.Text.Substring(175, tbxNaKth.Text.Length > 210 ? 35 : tbxNaKth.Text.Length - 175) : "";
            xSlKth.kodPoczt = tbxKodPoczt.Text;
            xSlKth.idPocztaMiejsc = kodMiasta;
            xSlKth.idMiejscowosc = kodMiasta;
            xSlKth.ulica = tbxKthUlica.Text;
            xSlKth.nrDomu = tbxNrDomu.Text;
            xSlKth.nrLokalu = tbxNrLokalu.Text;
            xSlKth.placiVAT = false;
            xSlKth.nIP = "";
            xSlKth.nIPKlucz = "";
            xSlKth.nIPUE = "";
            xSlKth.pesel = "";
            xSlKth.regon = "";

            // CzyDopisacKth returns an empty string when the payer should be inserted, otherwise
            // the symbol of an existing payer to use instead.
            string _sySlow = CzyDopisacKth(xSlKth, adresMail);
            if (string.IsNullOrWhiteSpace(_sySlow)) {
                xSlKth.Dopisz();
                cbxSyKth.PobierzDane();
            }
            else {
                XSlKth xSlKthWykryty = XSlKth.DajObiekt(xSlKth.sySlow, _sySlow);
                // Default answer is No; choosing No clears the combo and returns false, so the
                // caller stops without saving.
                if (MessageBox.Show("Zmienić na kontrahenta " + xSlKthWykryty.syKth + "-" + xSlKthWykryty.DajNazwePelna(),
                    "Zdecyduj", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes) {
                    cbxSyKth.WybierzKth(xSlKthWykryty.sySlow, xSlKthWykryty.syKth);
                    xSlKth = XSlKth.DajObiekt(xSlKthWykryty.sySlow, xSlKthWykryty.syKth);
                }
                else {
                    cbxSyKth.Text = "";
                    return false;
                }
            }

            // Reloads the payer and its media, then selects it. WybierzKth fires
            // cbxSyKth_ValueChanged, which fills and locks the address fields; errors here are
            // ignored.
            ds.XSlKth.Clear();

            try {
                ds.XSlKth.Clear();
                ds.XMedia.Clear();

                XSlKth.DajWszystkoDlaSySlowSyKth(xSlKth.sySlow, xSlKth.syKth, ds, "XSlKth");
                XMedia.DajEmaileTelefony(ds);
                cbxSyKth.WybierzKth(xSlKth.sySlow, xSlKth.syKth);

                // Sets the radio buttons to the type of the phone entry now selected.
                if (cbKthTel.SelectedIndex >= 0) {
                    if (((DSCRMGrupyProduktow.XMediaRow)((DataRowView)bdsMediaTel.Current).Row).GrMedia == "10TelStacj") rbnStacjonarny.Checked = true;
                    else rbnKomorkowy.Checked = true;
                }
            }
            catch { }

            if (!string.IsNullOrEmpty(adresMail)) cbKthMail.Text = adresMail;
            if (!string.IsNullOrEmpty(numerTelefonu)) cbKthTel.Text = numerTelefonu;

            return true;
        }

        /// <summary>
        /// The language follows the country code, e.g. country DE selects language DE; if no
        /// language has that code, PL is used.
        /// </summary>
        private void cmbKraj_SelectedIndexChanged(object sender, EventArgs e) {
            cbJezyki.SelectedValue = cmbKraj.SelectedValue;
            if (string.IsNullOrWhiteSpace(cbJezyki.Text)) cbJezyki.SelectedValue = "PL";

            // With no payer picked or named, stale email and phone text is cleared.
            if (string.IsNullOrWhiteSpace(cbxSyKth.Text) && string.IsNullOrWhiteSpace(tbxNaKth.Text)) {
                cbKthMail.Text = "";
                cbKthTel.Text = "";
            }
        }

        /// <summary>
        /// Two duplicate checks, each defaulting to No. Payers at the same address are found first,
        /// and declining returns the first match's SyKth. Then, if an email was given, payers in
        /// the dictionary with that email are found, and declining returns the first of those.
        /// </summary>
        private string CzyDopisacKth(XSlKth pXSlKth, string pEmail) {
            bool dopisz = true;

            DataSet ds = new DataSet();

            XSlKth.DajWszystkoDlaAdresu(ds, pXSlKth);

            if (ds.Tables[0].Rows.Count > 0) {
                dopisz = MessageBox.Show("Pod podanym adresem są już zdefiniowani kontrahenci!" + Environment.NewLine + "Dopisać kontrahenta jako kolejnego pod tym adresem?",
                    "Zdecyduj:", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes;
            }

            // With no address matches, dopisz stays true and the email check follows.
            if (!dopisz) return ds.Tables[0].Rows[0]["SyKth"].ToString();

            if (string.IsNullOrWhiteSpace(pEmail)) return "";

            ds = new DataSet();
            XMedia.CzyIstniejeZawartosc(pXSlKth.sySlow, pEmail, ds);

            if (ds.Tables[0].Rows.Count > 0) {
                dopisz = MessageBox.Show("Istnieją kontrahenci o podanym adresie e-mail" + Environment.NewLine + "Dopisać kontrahenta jako kolejnego z tym adresem e-mail?",
                    "Zdecyduj:", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes;
            }

            // If no payer has that email, dopisz keeps its earlier true value and the result is an
            // empty string, meaning insert.
            if (dopisz) return "";
            else return ds.Tables[0].Rows[0]["SyKth"].ToString();
        }

        /// <summary>
        /// Keeps the radio buttons matching the current phone entry's group; the exception when
        /// there is no current row is ignored.
        /// </summary>
        private void bdsMediaTel_CurrentChanged(object sender, EventArgs e) {
            try {
                if (((DSCRMGrupyProduktow.XMediaRow)((DataRowView)bdsMediaTel.Current).Row).GrMedia == "10TelStacj") rbnStacjonarny.Checked = true;
                else rbnKomorkowy.Checked = true;
            }
            catch { }
        }

        /// <summary>
        /// With no payer picked, the search runs over the whole dictionary; otherwise it starts at
        /// the current payer. PobierzDane refreshes the combo so payers added in the search window
        /// can be selected.
        /// </summary>
        private void cbxSyKth_BtnSzukajClick(object sender, EventArgs e) {
            CntrlXSlKth cntrl = new CntrlXSlKth(upr);

            XSlKth xSlKth = null;
            Kontrahent xKth = cbxSyKth.Value as Kontrahent;
            if (xKth == null) {
                xSlKth = cntrl.Szukaj(new string[] { cbSySlow.SelectedValue.ToString() }, this);
            }
            else {
                xSlKth = cntrl.Szukaj(cbSySlow.SelectedValue.ToString(), xKth.SyKth, this);
            }

            cbxSyKth.PobierzDane();
            if (xSlKth != null) cbxSyKth.WybierzKth(xSlKth.sySlow, xSlKth.syKth);
        }

        /// <summary>
        /// Same search for the recipient, using the recipient dictionary and combo.
        /// </summary>
        private void cbxSyKthOdb_BtnSzukajClick(object sender, EventArgs e) {
            CntrlXSlKth cntrl = new CntrlXSlKth(upr);

            XSlKth xSlKth = null;
            Kontrahent xKth = cbxSyKthOdb.Value as Kontrahent;
            if (xKth == null) {
                xSlKth = cntrl.Szukaj(new string[] { cbSySlowOdb.SelectedValue.ToString() }, this);
            }
            else {
                xSlKth = cntrl.Szukaj(cbSySlowOdb.SelectedValue.ToString(), xKth.SyKth, this);
            }

            cbxSyKthOdb.PobierzDane();
            if (xSlKth != null) cbxSyKthOdb.WybierzKth(xSlKth.sySlow, xSlKth.syKth);
        }

        /// <summary>
        /// Text that matches no payer is cleared, so an empty Text reliably means no payer was
        /// picked, which the save checks rely on.
        /// </summary>
        private void cbxSyKth_Leave(object sender, EventArgs e) {
            if (!(cbxSyKth.Value is Kontrahent)) cbxSyKth.Text = "";
        }

        private void cbxSyKthOdb_Leave(object sender, EventArgs e) {
        }

        /// <summary>
        /// Skipped while the combo is disabled. Picking a payer also re-enables the unassigned
        /// checkbox.
        /// </summary>
        private void cbxSyKth_ValueChanged(object sender, EventArgs e) {
            if (cbxSyKth.Enabled == false) return;

            cbBezPrzydzialu.Enabled = true;

            Kontrahent xKtrh = cbxSyKth.Value as Kontrahent;
            if (xKtrh != null) {
                XSlKth xSlKth = XSlKth.DajObiekt(xKtrh.SySlow, xKtrh.SyKth);

                // Name parts are joined with single spaces, so empty later parts leave trailing
                // spaces.
                tbxNaKth.Text = xSlKth.naKth1 + " " +
                                xSlKth.naKth2 + " " +
                                xSlKth.naKth3 + " " +
                                xSlKth.naKth4 + " " +
                                xSlKth.naKth5 + " " +
                                xSlKth.naKth6;

                tbxKthUlica.Text = xSlKth.ulica;
                tbxNrDomu.Text = xSlKth.nrDomu;
                tbxNrLokalu.Text = xSlKth.nrLokalu;
                tbxKodPoczt.Text = xSlKth.kodPoczt;

                // Postal city, plus ", " and the locality when it differs: ids 5 and 7 give
                // "postal, locality"; equal ids, or a locality id of 0, give only the postal city.
                tbxMiasto.Text = (xSlKth.idPocztaMiejsc == 0 ? "" : XSlMiast.DajObiekt(xSlKth.idPocztaMiejsc).nMiasta) +
                    (xSlKth.idMiejscowosc == 0 ? "" : xSlKth.idMiejscowosc == xSlKth.idPocztaMiejsc ? "" : (", " + XSlMiast.DajObiekt(xSlKth.idMiejscowosc).nMiasta));

                // Dictionary data is shown read-only; with no payer the fields are cleared and
                // editable, so a new payer can be typed for DopiszKth.
                tbxNaKth.ReadOnly = true;
                tbxKthUlica.ReadOnly = true;
                tbxNrDomu.ReadOnly = true;
                tbxNrLokalu.ReadOnly = true;
                tbxKodPoczt.ReadOnly = true;
                tbxMiasto.ReadOnly = true;

                ds.XSlKth.Clear();
                ds.XMedia.Clear();

                XSlKth.DajWszystkoDlaSySlowSyKth(xKtrh.SySlow, xKtrh.SyKth, ds, "XSlKth");
                XMedia.DajEmaileTelefonyDlaSySlowSyKth(xKtrh.SySlow, xKtrh.SyKth, ds, "XMedia");

                // The stored email and phone ids are restored only when the selected payer is the
                // order's own payer.
                if (crmZamow != null && crmZamow.sySlow == xKtrh.SySlow && crmZamow.syKth == xKtrh.SyKth) {
                    if (crmZamow.kthIdMedia != null) cbKthMail.SelectedValue = crmZamow.kthIdMedia;
                    if (crmZamow.kthIdMediaTel != null) cbKthTel.SelectedValue = crmZamow.kthIdMediaTel;
                }
            }
            else {
                tbxKodPoczt.Text = tbxMiasto.Text = tbxNaKth.Text = tbxKthUlica.Text = tbxNrDomu.Text = tbxNrLokalu.Text = "";

                tbxNaKth.ReadOnly = false;
                tbxKthUlica.ReadOnly = false;
                tbxNrDomu.ReadOnly = false;
                tbxNrLokalu.ReadOnly = false;
                tbxKodPoczt.ReadOnly = false;
                tbxMiasto.ReadOnly = false;

                cbKthMail.SelectedIndex = -1;
                cbKthTel.SelectedIndex = -1;
            }
        }

        /// <summary>
        /// Same fill as for the payer, but into the recipient tables XSlKthOdb and XMediaOdb; the
        /// recipient phone is stored as text, so only the text is restored from the order.
        /// </summary>
        private void cbxSyKthOdb_ValueChanged(object sender, EventArgs e) {
            Kontrahent xKtrh = cbxSyKthOdb.Value as Kontrahent;
            if (xKtrh != null) {
                XSlKth xSlKth = XSlKth.DajObiekt(xKtrh.SySlow, xKtrh.SyKth);

                tbxNaOdb.Text = xSlKth.naKth1 + " " +
                                xSlKth.naKth2 + " " +
                                xSlKth.naKth3 + " " +
                                xSlKth.naKth4 + " " +
                                xSlKth.naKth5 + " " +
                                xSlKth.naKth6;

                tbxOdbUlica.Text = xSlKth.ulica;
                tbxNrDomuOdb.Text = xSlKth.nrDomu;
                tbxNrLokaluOdb.Text = xSlKth.nrLokalu;
                tbxKodPocztOdb.Text = xSlKth.kodPoczt;

                tbxMiastoOdb.Text = (xSlKth.idPocztaMiejsc == 0 ? "" : XSlMiast.DajObiekt(xSlKth.idPocztaMiejsc).nMiasta) +
                    (xSlKth.idMiejscowosc == 0 ? "" : xSlKth.idMiejscowosc == xSlKth.idPocztaMiejsc ? "" : (", " + XSlMiast.DajObiekt(xSlKth.idMiejscowosc).nMiasta));

                tbxNaOdb.ReadOnly = true;
                tbxOdbUlica.ReadOnly = true;
                tbxNrDomuOdb.ReadOnly = true;
                tbxNrLokaluOdb.ReadOnly = true;
                tbxKodPocztOdb.ReadOnly = true;
                tbxMiastoOdb.ReadOnly = true;

                ds.XSlKthOdb.Clear();
                ds.XMediaOdb.Clear();

                XSlKth.DajWszystkoDlaSySlowSyKth(xKtrh.SySlow, xKtrh.SyKth, ds, "XSlKthOdb");
                XMedia.DajEmaileTelefonyDlaSySlowSyKth(xKtrh.SySlow, xKtrh.SyKth, ds, "XMediaOdb");
                if (crmZamow != null) {
                    cbOdbTel.Text = crmZamow.odbiorcaTel;
                }
            }
            else {
                tbxKodPocztOdb.Text = tbxMiastoOdb.Text = tbxNaOdb.Text = tbxOdbUlica.Text = tbxNrDomuOdb.Text = tbxNrLokaluOdb.Text = "";

                tbxNaOdb.ReadOnly = false;
                tbxOdbUlica.ReadOnly = false;
                tbxNrDomuOdb.ReadOnly = false;
                tbxNrLokaluOdb.ReadOnly = false;
                tbxKodPocztOdb.ReadOnly = false;
                tbxMiastoOdb.ReadOnly = false;

                cbOdbTel.SelectedIndex = -1;

                ds.XSlKthOdb.Clear();
                ds.XMediaOdb.Clear();
            }
        }

        /// <summary>
        /// The radio buttons follow the group of the phone entry picked from the list.
        /// </summary>
        private void cbKthTel_SelectedIndexChanged(object sender, EventArgs e) {
            if (cbKthTel.SelectedIndex >= 0) {
                DSCRMGrupyProduktow.XMediaRow xm = (DSCRMGrupyProduktow.XMediaRow)((DataRowView)bdsMediaTel.Current).Row;
                if (xm != null) {
                    if (xm.GrMedia == "10TelStacj") rbnStacjonarny.Checked = true;
                    else rbnKomorkowy.Checked = true;
                }
            }
        }

        /// <summary>
        /// The payer combo offers only payers from the newly selected dictionary.
        /// </summary>
        private void cbSySlow_SelectedIndexChanged(object sender, EventArgs e) {
            cbxSyKth._FiltrSySlow = cbSySlow.SelectedValue.ToString();
        }

        /// <summary>
        /// Same filter for the recipient combo.
        /// </summary>
        private void cbSySlowOdb_SelectedIndexChanged(object sender, EventArgs e) {
            cbxSyKthOdb._FiltrSySlow = cbSySlowOdb.SelectedValue.ToString();
        }
    }
}
