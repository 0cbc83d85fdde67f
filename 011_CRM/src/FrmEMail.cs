/*
 * A Windows Forms dialog for sending an e-mail. The user picks a contractor and one of its e-mail
 * addresses, chooses one of our mailboxes, and enters a subject, a body and an optional attachment
 * file. On Shown it loads the contractor dictionaries and our mailboxes. When doZlecenia is set,
 * it presets and locks the choice from the order header held by the CntrlEMail it was given.
 * btnOk_Click sends the mail through BriveTra.Mailer first. Only after that, inside one database
 * transaction, does it store the mailbox link for cntrl's contractor keys and save the message
 * with its attachment bytes.
 */
namespace CRM {
    
    
    /// <summary>
    ///Formularz wysłania e-maila
    ///</summary>
    public class FrmEMail : System.Windows.Forms.Form {
        
        /// <summary>
        /// Permissions object passed to both search controllers; btnOk_Click also gets its database
        /// access from it.
        /// </summary>
        private Infra.Bezpieczenstwo.Uprawnienia upr;

        /// <summary>
        /// Shared by every handler: doZlecenia ties the form to the order in crmZlecNag, sySlow and
        /// syKth key the mailbox link, and DajUstawienia supplies the mail settings.
        /// </summary>
        private CntrlEMail cntrl;

        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.Panel panel2;

        private System.Windows.Forms.Label label9;

        private Infra.Formy.InfraC1Combo cmbKthMail;

        private Infra.Formy.InfraTextBox txtNaKth;

        private System.Windows.Forms.Label label17;

        private Infra.Formy.InfraTextBox txtKthAdres;

        private Infra.Formy.InfraTextBox txtKthUlica;

        private System.Windows.Forms.ComboBox cbXNagObEw;

        private Infra.Formy.InfraC1Combo cmbSyKth;

        /// <summary>
        /// The binding chain bdsXNagObEw, bdsKth, bdsXMedia follows this dataset's relations. The
        /// contractor combo therefore lists only contractors of the chosen register, and the mail
        /// combo only e-mails of the chosen contractor.
        /// </summary>
        private DSCRMGrupyProduktow ds;

        private System.Windows.Forms.Panel panel1;

        private Infra.Formy.InfraFormExtender ifeExtender;

        private System.Windows.Forms.Button btnAnuluj;

        private System.Windows.Forms.Button btnOk;

        private System.Windows.Forms.BindingSource bdsXNagObEw;

        private System.Windows.Forms.BindingSource bdsKth;

        private System.Windows.Forms.BindingSource bdsXMedia;

        private System.Windows.Forms.Label label1;

        private System.Windows.Forms.ComboBox cbSerwer;

        private System.Windows.Forms.BindingSource bdsXNaszaPoczta;

        private Infra.Formy.InfraTextBox txtTemat;

        private System.Windows.Forms.Label label7;

        private System.Windows.Forms.Label label6;

        private System.Windows.Forms.TextBox txtKomentarz;

        private System.Windows.Forms.GroupBox groupBox1;

        private Infra.Formy.InfraTextBox txtOpis;

        private System.Windows.Forms.Label label5;

        private System.Windows.Forms.Button btnWzorzec;

        private System.Windows.Forms.TextBox txtZamowZlec;

        private System.Windows.Forms.Button btnWczytajZalacznik;

        private System.Windows.Forms.TextBox txtZalacznikNazwa;

        private System.Windows.Forms.Label label2;

        private System.Windows.Forms.OpenFileDialog openFileDialog;

        private System.Windows.Forms.Label label8;

        private System.Windows.Forms.TextBox txtNadawca;

        /// <summary>
        /// Feeds cbSerwer through bdsXNaszaPoczta; the combo's value is IdPoczty, which is parsed
        /// as an int when sending.
        /// </summary>
        private Infra.GarmeTor.DSXNaszaPoczta dsNaszaPoczta;
        
        /// <summary>
        /// InitializeComponent must run before ExtendForm so the controls exist; no data is loaded
        /// until the form is shown.
        /// </summary>
        internal FrmEMail(Infra.Bezpieczenstwo.Uprawnienia pUpr, CntrlEMail pCntrl) {
            this.InitializeComponent();
            this.ifeExtender.ExtendForm();
            upr = pUpr;
            cntrl = pCntrl;
        }
        
        /// <summary>
        /// The dictionaries must be filled before selected values can be set, and UstawOpis runs
        /// last because it reads the sender and recipient chosen by the earlier steps.
        /// </summary>
        private void FrmEMail_Shown(object sender, System.EventArgs e) {
            DajXNagObEwKontrah();
            DajXNaszaPoczta();
            UstawWartPocz();
            UstawOpis();
        }
        
        /// <summary>
        /// Acts only for an order: it writes a fixed description naming both addresses and locks
        /// the box. Outside an order the user's text is kept and stays editable.
        /// </summary>
        private void UstawOpis() {
            if (cntrl.doZlecenia) {
                this.txtOpis.Text = "EMail wysłany z adresu " + this.txtNadawca.Text + " na adres " + this.cmbKthMail.Text;
                this.txtOpis.ReadOnly = true;
            }
        }
        
        /// <summary>
        /// Repeats the order preset from DajXNaszaPoczta and adds the mailbox stored for the payer
        /// in XNaszaPoczta_XSlKth. If no mailbox is stored, none is selected.
        /// </summary>
        private void UstawWartPocz() {
            if (cntrl.doZlecenia) {
                this.cbXNagObEw.SelectedValue = cntrl.crmZlecNag.platnikSySlow;
                this.cmbSyKth.SelectedValue = cntrl.crmZlecNag.platnikSyKth;
                if ((cntrl.crmZlecNag.platnikIdMedia != null)) {
                    this.cmbKthMail.SelectedValue = cntrl.crmZlecNag.platnikIdMedia;
                }
                this.cbXNagObEw.Enabled = false;
                this.cmbSyKth.Enabled = false;
                // The mail combo stays editable only when the order carries no payer e-mail id.
                this.cmbKthMail.Enabled = (cntrl.crmZlecNag.platnikIdMedia == null);
                Infra.GarmeTor.XNaszaPoczta_XSlKth npkth = Infra.GarmeTor.XNaszaPoczta_XSlKth.DajObiekt(cntrl.crmZlecNag.platnikSySlow, cntrl.crmZlecNag.platnikSyKth);
                if ((npkth != null)) {
                    this.cbSerwer.SelectedValue = npkth.idPoczty.Value;
                }
                else {
                    this.cbSerwer.SelectedIndex = -1;
                }
            }
            else {
                this.cbXNagObEw.SelectedIndex = 0;
                this.cmbSyKth.SelectedIndex = -1;
                this.cbSerwer.SelectedIndex = -1;
            }
            // With exactly one mailbox, it is selected and locked, which overrides the -1 set
            // above. Index 0 then fires cbSerwer_SelectedIndexChanged, which fills txtNadawca.
            if ((this.cbSerwer.Items.Count == 1)) {
                this.cbSerwer.SelectedIndex = 0;
                this.cbSerwer.Enabled = false;
            }
            // If crmZlecNag is null, the ?. operator yields null and the text ends after "nr ".
            this.txtZamowZlec.Text = ("Do zlecenia nr " 
                        + cntrl.crmZlecNag?.nrZlec);
        }
        
        /// <summary>
        /// Loads the registers of category 'K', all contractors and their e-mails into ds. The
        /// register and contractor tables are cleared first.
        /// </summary>
        private void DajXNagObEwKontrah() {
            this.ds.XNagObEw.Clear();
            Infra.GarmeTor.XNagObEw.DajWszystkoSingleTableKategoria(ds, 'K');
            this.ds.XSlKth.Clear();
            Infra.GarmeTor.XSlKth.DajWszystko(ds);
            Infra.GarmeTor.XMedia.DajEmaile(ds);
            // Mono binds a relation over a BindingSource only once the parent has rows: bound again after the load
            // (with no parent row Mono finds no relation to bind and throws).
            if (this.ds.XNagObEw.Count > 0) {
                // Each DataMember is emptied before being set again to the same relation name, so
                // the assignment is a real change.
                this.bdsKth.DataMember = ""; this.bdsKth.DataMember = "XNagObEw_XSlKth";
                this.bdsXMedia.DataMember = ""; this.bdsXMedia.DataMember = "XSlKth_XMedia";
            }
        }
        
        /// <summary>
        /// Loads our mailboxes, then applies the same preset-and-lock for an order. Outside an
        /// order it selects the first register and clears the contractor.
        /// </summary>
        private void DajXNaszaPoczta() {
            this.dsNaszaPoczta.XNaszaPoczta.Clear();
            Infra.GarmeTor.XNaszaPoczta.DajWszystko(dsNaszaPoczta);
            if (cntrl.doZlecenia) {
                this.cbXNagObEw.SelectedValue = cntrl.crmZlecNag.platnikSySlow;
                this.cmbSyKth.SelectedValue = cntrl.crmZlecNag.platnikSyKth;
                if ((cntrl.crmZlecNag.platnikIdMedia != null)) {
                    this.cmbKthMail.SelectedValue = cntrl.crmZlecNag.platnikIdMedia;
                }
                this.cbXNagObEw.Enabled = false;
                this.cmbSyKth.Enabled = false;
                this.cmbKthMail.Enabled = (cntrl.crmZlecNag.platnikIdMedia == null);
            }
            else {
                this.cbXNagObEw.SelectedIndex = 0;
                this.cmbSyKth.SelectedIndex = -1;
            }
        }
        
        /// <summary>
        /// Returns while the combo is disabled, so selection changes after the order lock do not
        /// reset the address boxes or move cmbKthMail to the contractor's first e-mail.
        /// </summary>
        private void cmbSyKth_TextChanged(object sender, System.EventArgs e) {
            if (!this.cmbSyKth.Enabled) {
                return;
            }
            try {
                // Any exception here blanks all three address boxes. For example, a missing
                // selection makes SelectedValue.ToString throw.
                Infra.GarmeTor.XSlKth kth = Infra.GarmeTor.XSlKth.DajObiekt(this.cbXNagObEw.SelectedValue.ToString(), this.cmbSyKth.SelectedValue.ToString());
                txtNaKth.Text = kth.naKth1 + " " + kth.naKth2 + " " + kth.naKth3 + " " + kth.naKth4 + " " + kth.naKth5 + " " + kth.naKth6;
                // ulica "Polna", nrDomu "5" and nrLokalu "2" give "Polna 5/2"; an empty nrLokalu
                // gives "Polna 5".
                this.txtKthUlica.Text = kth.ulica + " " + kth.nrDomu + (kth.nrLokalu.Length > 0 ? "/" + kth.nrLokalu : "");
                // The postal city is shown when idPocztaMiejsc is non-zero. The idMiejscowosc city
                // is appended after a comma only when it is non-zero and differs from the postal
                // one.
                this.txtKthAdres.Text = kth.kodPoczt + " " + (kth.idPocztaMiejsc == 0 ? "" : Infra.GarmeTor.XSlMiast.DajObiekt(kth.idPocztaMiejsc).nMiasta) + (kth.idMiejscowosc == 0 ? "" : kth.idMiejscowosc == kth.idPocztaMiejsc ? "" : ", " + Infra.GarmeTor.XSlMiast.DajObiekt(kth.idMiejscowosc).nMiasta);
            }
            catch {
                this.txtNaKth.Text = this.txtKthUlica.Text = this.txtKthAdres.Text = "";
            }
            try {
                // bdsXMedia is already filtered to this contractor, and column 2 of its first row
                // becomes the selected value. If the contractor has no e-mails, the indexing
                // throws and the mail combo is cleared.
                this.cmbKthMail.SelectedIndex = 0;
                System.Data.DataRowView rowv = ((System.Data.DataRowView)(this.bdsXMedia[0]));
                this.cmbKthMail.SelectedValue = rowv[2].ToString();
            }
            catch {
                this.cmbKthMail.SelectedIndex = -1;
            }
        }
        
        /// <summary>
        /// Searches within the chosen register, starting from the current contractor when one is
        /// set. On a pick it reloads contractors and e-mails and then selects the found symbol,
        /// which fires cmbSyKth_TextChanged.
        /// </summary>
        private void cmbSyKth_BtnSzukajClick(object sender, System.EventArgs e) {
            Infra.GarmeTor.CntrlXSlKth cntrl = new Infra.GarmeTor.CntrlXSlKth(upr);
            Infra.GarmeTor.XSlKth zwrot = null;
            if ((this.cmbSyKth.SelectedValue == null)) {
                zwrot = cntrl.Szukaj(new string[] {
                            this.cbXNagObEw.SelectedValue.ToString()}, this);
            }
            else {
                zwrot = cntrl.Szukaj(this.cbXNagObEw.SelectedValue.ToString(), this.cmbSyKth.SelectedValue.ToString(), this);
            }
            if ((zwrot != null)) {
                this.ds.XSlKth.Clear();
                try {
                    Infra.GarmeTor.XSlKth.DajWszystko(ds);
                    Infra.GarmeTor.XMedia.DajEmaile(ds);
                    this.cmbSyKth.SelectedValue = zwrot.syKth;
                }
                catch {
                }
            }
        }
        
        /// <summary>
        /// The e-mail search button runs the contractor search, because the address list follows
        /// the chosen contractor.
        /// </summary>
        private void cmbKthMail_BtnSzukajClick(object sender, System.EventArgs e) {
            cmbSyKth_BtnSzukajClick(sender, e);
        }
        
        /// <summary>
        /// A picked template replaces both subject and body; a null result leaves them unchanged.
        /// </summary>
        private void btnWzorzec_Click(object sender, System.EventArgs e) {
            CRMWzoryMaile crmWzoryMaile = null;
            CntrlCRMWzoryMaile cntrlCRMWzoryMaile = new CntrlCRMWzoryMaile(upr);
            crmWzoryMaile = cntrlCRMWzoryMaile.Szukaj(null, this);
            if ((crmWzoryMaile != null)) {
                this.txtTemat.Text = crmWzoryMaile.temat;
                this.txtKomentarz.Text = crmWzoryMaile.tresc;
            }
        }
        
        /// <summary>
        /// The dialog opens on the current path, and cancelling keeps it.
        /// </summary>
        private void btnWczytajZalacznik_Click(object sender, System.EventArgs e) {
            this.openFileDialog.FileName = this.txtZalacznikNazwa.Text;
            if ((this.openFileDialog.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)) {
                this.txtZalacznikNazwa.Text = this.openFileDialog.FileName;
            }
        }
        
        /// <summary>
        /// Checks run in order: extender validation (Temat and the contractor are marked required),
        /// then recipient, mailbox and attachment file existence. The first failure returns and
        /// leaves the form open.
        /// </summary>
        private void btnOk_Click(object sender, System.EventArgs e) {
            if ((Infra.Formy.InfraFormExtender.Validate(this) == false)) {
                return;
            }
            if ((this.cmbKthMail.SelectedIndex == -1)) {
                System.Windows.Forms.MessageBox.Show("Brak adresu e-mail", "Błąd", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                return;
            }
            if ((this.cbSerwer.SelectedIndex == -1)) {
                System.Windows.Forms.MessageBox.Show("Nie został wybrany adres serwera pocztowego wysyłki", "Błąd", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                return;
            }
            if ((0 < this.txtZalacznikNazwa.Text.Length && new System.IO.FileInfo(this.txtZalacznikNazwa.Text).Exists == false)) {
                System.Windows.Forms.MessageBox.Show("Plik podany jako załącznik nie istnieje", "Błąd", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                return;
            }
            // Settings come from the chosen mailbox via cntrl. The return address is then
            // overwritten with txtNadawca, so a hand-edited sender is used.
            Infra.GarmeTor.XNaszaPoczta np = Infra.GarmeTor.XNaszaPoczta.DajObiekt(int.Parse(this.cbSerwer.SelectedValue.ToString()));
            BriveTra.Ustawienia ust = new BriveTra.Ustawienia();
            ust = cntrl.DajUstawienia(np);
            ust.adresZwrotny = this.txtNadawca.Text;
            string wynik = new BriveTra.Mailer(ust).WyslijEMailTXT(this.cmbKthMail.Text, this.txtTemat.Text, this.txtKomentarz.Text, this.txtZalacznikNazwa.Text);
            // A non-empty result is an error text: it is shown, the form closes, and nothing is
            // written to the database.
            if (wynik != "") {
                System.Windows.Forms.MessageBox.Show(wynik, "Błąd", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                this.Close();
                return;
            }
            // The database work starts only after a successful send, so a failure below leaves the
            // mail sent but not recorded.
            Infra.Bazy.DostepBd dostepBd = upr.DajDostepBd();
            dostepBd.OtworzPolaczenie();
            dostepBd.OtworzTransakcje();
            try {
                // The contractor's mailbox link is created when absent and replaced by delete and
                // insert when it points to another mailbox. It is left untouched when the mailbox
                // is the same.
                Infra.GarmeTor.XNaszaPoczta_XSlKth npkth = Infra.GarmeTor.XNaszaPoczta_XSlKth.DajObiekt(cntrl.sySlow, cntrl.syKth);
                if ((npkth == null)) {
                    npkth = new Infra.GarmeTor.XNaszaPoczta_XSlKth();
                    npkth.idPoczty = np.idPoczty.Value;
                    npkth.syKth = cntrl.syKth;
                    npkth.sySlow = cntrl.sySlow;
                    npkth.Dopisz();
                }
                else {
                    if ((npkth.idPoczty.Value != np.idPoczty.Value)) {
                        npkth.Usun();
                        npkth.idPoczty = np.idPoczty.Value;
                        npkth.syKth = cntrl.syKth;
                        npkth.sySlow = cntrl.sySlow;
                        npkth.Dopisz();
                    }
                }
                // idZamow is always null; nrZlec is set only when the form serves an order.
                CRMZalaczniki zalacznik = new CRMZalaczniki();
                zalacznik.idZamow = null;
                if (cntrl.doZlecenia) {
                    zalacznik.nrZlec = cntrl.crmZlecNag.nrZlec;
                }
                else {
                    zalacznik.nrZlec = null;
                }
                zalacznik.opis = this.txtOpis.Text;
                zalacznik.temat = this.txtTemat.Text;
                zalacznik.komentarz = this.txtKomentarz.Text;
                zalacznik.Dopisz();
                if ((0 < this.txtZalacznikNazwa.Text.Length)) {
                    CRMZalacznikiPliki zalacznikPlik = new CRMZalacznikiPliki();
                    // The file row takes the id held by zalacznik after its Dopisz, so the message
                    // record must be written first.
                    zalacznikPlik.idZalacznika = zalacznik.idZalacznika.Value;
                    // Only one file is stored per message, always with lp 1.
                    zalacznikPlik.lp = 1;
                    System.IO.FileInfo fi = new System.IO.FileInfo(this.txtZalacznikNazwa.Text);
                    zalacznikPlik.plikNazwa = fi.Name;
                    // The whole file is read into one buffer sized from FileInfo.Length.
                    byte[] bloc = new byte[fi.Length];
                    // FileShare.ReadWrite allows the read while another process still has the file
                    // open for writing.
                    using (System.IO.FileStream fs = new System.IO.FileStream(this.txtZalacznikNazwa.Text, System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.ReadWrite)) {
                        fs.Read(bloc, 0, ((int)(fi.Length)));
                    }
                    zalacznikPlik.plik = bloc;
                    zalacznikPlik.Dopisz();
                }
                // On success the transaction commits and the form closes. Any exception instead
                // rolls back, closes the connection and reports the error with the form left open.
                dostepBd.ZamknijTransakcje(true);
                dostepBd.ZamknijPolaczenie();
                this.Close();
            }
            catch (System.Exception ex) {
                dostepBd.ZamknijTransakcje(false);
                dostepBd.ZamknijPolaczenie();
                Infra.Standardy.OknaDialogowe.DodawanieNiePowiodloSie(this, ex);
            }
        }
        
        /// <summary>
        /// A selection overwrites any hand-typed sender with the mailbox address, then refreshes
        /// the description; index -1 changes nothing.
        /// </summary>
        private void cbSerwer_SelectedIndexChanged(object sender, System.EventArgs e) {
            if ((this.cbSerwer.SelectedIndex >= 0)) {
                Infra.GarmeTor.XNaszaPoczta np = Infra.GarmeTor.XNaszaPoczta.DajObiekt(int.Parse(this.cbSerwer.SelectedValue.ToString()));
                this.txtNadawca.Text = np.adresMail;
                UstawOpis();
            }
        }
        
        /// <summary>
        /// Keeps the order description in step with a sender typed by hand.
        /// </summary>
        private void txtNadawca_Leave(object sender, System.EventArgs e) {
            UstawOpis();
        }
        
        /// <summary>
        ///Clean up any resources being used.
        ///</summary>
        protected override void Dispose(bool disposing) {
            // The designer container is released only when disposing; it owns the binding sources
            // and the form extender.
            if ((disposing && (components != null))) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        
        /// <summary>
        /// Builds the layout: the contractor panel is docked top, the buttons bottom, and the mail
        /// group sits between them. It also wires the binding chain and the Shown handler.
        /// btnAnuluj closes through its Cancel DialogResult without any handler.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            C1.Win.C1List.Style style2 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style3 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style4 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style5 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style6 = new C1.Win.C1List.Style();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmEMail));
            C1.Win.C1List.Style style7 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style8 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style9 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style10 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style11 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style12 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style13 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style14 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style15 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style16 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style17 = new C1.Win.C1List.Style();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label9 = new System.Windows.Forms.Label();
            this.cmbKthMail = new Infra.Formy.InfraC1Combo();
            this.bdsXMedia = new System.Windows.Forms.BindingSource(this.components);
            this.bdsKth = new System.Windows.Forms.BindingSource(this.components);
            this.bdsXNagObEw = new System.Windows.Forms.BindingSource(this.components);
            this.ds = new DSCRMGrupyProduktow();
            this.txtNaKth = new Infra.Formy.InfraTextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.txtKthAdres = new Infra.Formy.InfraTextBox();
            this.txtKthUlica = new Infra.Formy.InfraTextBox();
            this.cbXNagObEw = new System.Windows.Forms.ComboBox();
            this.cmbSyKth = new Infra.Formy.InfraC1Combo();
            this.panel1 = new System.Windows.Forms.Panel();
            this.ifeExtender = new Infra.Formy.InfraFormExtender(this.components);
            this.btnAnuluj = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.cbSerwer = new System.Windows.Forms.ComboBox();
            this.bdsXNaszaPoczta = new System.Windows.Forms.BindingSource(this.components);
            this.dsNaszaPoczta = new Infra.GarmeTor.DSXNaszaPoczta();
            this.txtTemat = new Infra.Formy.InfraTextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.txtKomentarz = new System.Windows.Forms.TextBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnWczytajZalacznik = new System.Windows.Forms.Button();
            this.txtZalacznikNazwa = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.btnWzorzec = new System.Windows.Forms.Button();
            this.txtOpis = new Infra.Formy.InfraTextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txtZamowZlec = new System.Windows.Forms.TextBox();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.label8 = new System.Windows.Forms.Label();
            this.txtNadawca = new System.Windows.Forms.TextBox();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbKthMail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsXMedia)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsKth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsXNagObEw)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ds)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNaKth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtKthAdres)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtKthUlica)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbSyKth)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bdsXNaszaPoczta)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsNaszaPoczta)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTemat)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtOpis)).BeginInit();
            this.SuspendLayout();
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel2.Controls.Add(this.label9);
            this.panel2.Controls.Add(this.cmbKthMail);
            this.panel2.Controls.Add(this.txtNaKth);
            this.panel2.Controls.Add(this.label17);
            this.panel2.Controls.Add(this.txtKthAdres);
            this.panel2.Controls.Add(this.txtKthUlica);
            this.panel2.Controls.Add(this.cbXNagObEw);
            this.panel2.Controls.Add(this.cmbSyKth);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(966, 74);
            this.panel2.TabIndex = 24;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(26, 37);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(37, 13);
            this.label9.TabIndex = 39;
            this.label9.Text = "e-mail ";
            // 
            // cmbKthMail
            // 
            this.cmbKthMail._NazwaPola = "";
            this.cmbKthMail._PierwszaWartosc = -1;
            this.cmbKthMail._Wymagane = false;
            this.cmbKthMail.AddItemSeparator = ';';
            this.cmbKthMail.BtnSzukajVisible = true;
            this.cmbKthMail.Caption = "";
            this.cmbKthMail.CaptionHeight = 17;
            this.cmbKthMail.CaptionStyle = style2;
            this.cmbKthMail.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.cmbKthMail.ColumnCaptionHeight = 17;
            this.cmbKthMail.ColumnFooterHeight = 17;
            this.cmbKthMail.ColumnWidth = 100;
            this.cmbKthMail.ComboStyle = C1.Win.C1List.ComboStyleEnum.DropdownList;
            this.cmbKthMail.ContentHeight = 15;
            this.cmbKthMail.DataSource = this.bdsXMedia;
            this.cmbKthMail.DeadAreaBackColor = System.Drawing.Color.Empty;
            this.cmbKthMail.DisplayMember = "Zawartosc";
            this.cmbKthMail.EditorBackColor = System.Drawing.SystemColors.Window;
            this.cmbKthMail.EditorFont = new System.Drawing.Font("Microsoft Sans Serif", ((float)(8.25F)), System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.cmbKthMail.EditorForeColor = System.Drawing.SystemColors.WindowText;
            this.cmbKthMail.EditorHeight = 15;
            this.cmbKthMail.EvenRowStyle = style3;
            this.cmbKthMail.FooterStyle = style4;
            this.cmbKthMail.HeadingStyle = style5;
            this.cmbKthMail.HighLightRowStyle = style6;
            this.cmbKthMail.Images.Add(((System.Drawing.Image)(resources.GetObject("cmbKthMail.Images"))));
            this.cmbKthMail.ItemHeight = 15;
            this.cmbKthMail.KolumnaOpisu = null;
            this.cmbKthMail.KontrolkaOpisu = null;
            this.cmbKthMail.LimitToList = true;
            this.cmbKthMail.Location = new System.Drawing.Point(133, 34);
            this.cmbKthMail.MatchEntryTimeout = ((long)(2000));
            this.cmbKthMail.MaxDropDownItems = ((short)(5));
            this.cmbKthMail.MaxLength = 32767;
            this.cmbKthMail.MouseCursor = System.Windows.Forms.Cursors.Default;
            this.cmbKthMail.Name = "cmbKthMail";
            this.cmbKthMail.NullText = null;
            this.cmbKthMail.OddRowStyle = style7;
            this.cmbKthMail.ReadOnlyBackColor = System.Drawing.SystemColors.Control;
            this.cmbKthMail.ReadOnlyForeColor = System.Drawing.SystemColors.WindowText;
            this.cmbKthMail.RowDivider.Color = System.Drawing.Color.DarkGray;
            this.cmbKthMail.RowDivider.Style = C1.Win.C1List.LineStyleEnum.Single;
            this.cmbKthMail.RowSubDividerColor = System.Drawing.Color.DarkGray;
            this.cmbKthMail.SelectedStyle = style8;
            this.cmbKthMail.Size = new System.Drawing.Size(341, 21);
            this.cmbKthMail.Style = style9;
            this.cmbKthMail.TabIndex = 3;
            this.cmbKthMail.ValueMember = "IdMedia";
            this.cmbKthMail.BtnSzukajClick += new System.EventHandler(this.cmbKthMail_BtnSzukajClick);
            this.cmbKthMail.PropBag = resources.GetString("cmbKthMail.PropBag");
            // 
            // bdsXMedia
            // 
            this.bdsXMedia.DataMember = "XSlKth_XMedia";
            this.bdsXMedia.DataSource = this.bdsKth;
            // 
            // bdsKth
            // 
            this.bdsKth.DataMember = "XNagObEw_XSlKth";
            this.bdsKth.DataSource = this.bdsXNagObEw;
            // 
            // bdsXNagObEw
            // 
            this.bdsXNagObEw.DataMember = "XNagObEw";
            this.bdsXNagObEw.DataSource = this.ds;
            // 
            // ds
            // 
            this.ds.DataSetName = "DSCRMGrupyProduktow";
            this.ds.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // txtNaKth
            // 
            this.txtNaKth._ErrorText = "Proszę wypełnić poprawną wartością.";
            this.txtNaKth._NazwaPola = "Dane kontrahenta: Nazwa skrócona";
            this.txtNaKth._PoleWymagane = false;
            this.txtNaKth._PowiekszajPierwszaLitere = false;
            this.txtNaKth.EditMask = null;
            this.txtNaKth.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
            this.txtNaKth.ErrorInfo.ErrorMessageCaption = "Błąd maski";
            this.txtNaKth.ErrorInfo.ShowErrorMessage = false;
            this.txtNaKth.Location = new System.Drawing.Point(477, 8);
            this.txtNaKth.MaxLength = 35;
            this.txtNaKth.Name = "txtNaKth";
            this.txtNaKth.NullText = null;
            this.txtNaKth.ReadOnly = true;
            this.txtNaKth.Size = new System.Drawing.Size(482, 20);
            this.txtNaKth.TabIndex = 24;
            this.txtNaKth.TabStop = false;
            this.txtNaKth.Tag = null;
            this.txtNaKth.Value = "";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(26, 11);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(59, 13);
            this.label17.TabIndex = 21;
            this.label17.Text = "Kontrahent";
            // 
            // txtKthAdres
            // 
            this.txtKthAdres._ErrorText = "Proszę wypełnić poprawną wartością.";
            this.txtKthAdres._NazwaPola = "Dane kontrahenta: Nazwa skrócona";
            this.txtKthAdres._PoleWymagane = false;
            this.txtKthAdres._PowiekszajPierwszaLitere = false;
            this.txtKthAdres.EditMask = null;
            this.txtKthAdres.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
            this.txtKthAdres.ErrorInfo.ErrorMessageCaption = "Błąd maski";
            this.txtKthAdres.ErrorInfo.ShowErrorMessage = false;
            this.txtKthAdres.Location = new System.Drawing.Point(477, 47);
            this.txtKthAdres.MaxLength = 35;
            this.txtKthAdres.Name = "txtKthAdres";
            this.txtKthAdres.NullText = null;
            this.txtKthAdres.ReadOnly = true;
            this.txtKthAdres.Size = new System.Drawing.Size(482, 20);
            this.txtKthAdres.TabIndex = 26;
            this.txtKthAdres.TabStop = false;
            this.txtKthAdres.Tag = null;
            this.txtKthAdres.Value = "";
            // 
            // txtKthUlica
            // 
            this.txtKthUlica._ErrorText = "Proszę wypełnić poprawną wartością.";
            this.txtKthUlica._NazwaPola = "Dane kontrahenta: Nazwa skrócona";
            this.txtKthUlica._PoleWymagane = false;
            this.txtKthUlica._PowiekszajPierwszaLitere = false;
            this.txtKthUlica.EditMask = null;
            this.txtKthUlica.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
            this.txtKthUlica.ErrorInfo.ErrorMessageCaption = "Błąd maski";
            this.txtKthUlica.ErrorInfo.ShowErrorMessage = false;
            this.txtKthUlica.Location = new System.Drawing.Point(477, 27);
            this.txtKthUlica.MaxLength = 35;
            this.txtKthUlica.Name = "txtKthUlica";
            this.txtKthUlica.NullText = null;
            this.txtKthUlica.ReadOnly = true;
            this.txtKthUlica.Size = new System.Drawing.Size(482, 20);
            this.txtKthUlica.TabIndex = 25;
            this.txtKthUlica.TabStop = false;
            this.txtKthUlica.Tag = null;
            this.txtKthUlica.Value = "";
            // 
            // cbXNagObEw
            // 
            this.cbXNagObEw.DataSource = this.bdsXNagObEw;
            this.cbXNagObEw.DisplayMember = "NzSlow";
            this.cbXNagObEw.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbXNagObEw.FormattingEnabled = true;
            this.cbXNagObEw.Location = new System.Drawing.Point(133, 8);
            this.cbXNagObEw.Name = "cbXNagObEw";
            this.cbXNagObEw.Size = new System.Drawing.Size(184, 21);
            this.cbXNagObEw.TabIndex = 1;
            this.cbXNagObEw.ValueMember = "SySlow";
            // 
            // cmbSyKth
            // 
            this.cmbSyKth._NazwaPola = "Dane kontrahenta: Symbol";
            this.cmbSyKth._PierwszaWartosc = -1;
            this.cmbSyKth._Wymagane = true;
            this.cmbSyKth.AddItemSeparator = ';';
            this.cmbSyKth.AutoCompletion = true;
            this.cmbSyKth.AutoDropDown = true;
            this.cmbSyKth.BtnSzukajVisible = true;
            this.cmbSyKth.Caption = "";
            this.cmbSyKth.CaptionHeight = 17;
            this.cmbSyKth.CaptionStyle = style10;
            this.cmbSyKth.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.cmbSyKth.ColumnCaptionHeight = 17;
            this.cmbSyKth.ColumnFooterHeight = 17;
            this.cmbSyKth.ColumnWidth = 100;
            this.cmbSyKth.ComboStyle = C1.Win.C1List.ComboStyleEnum.DropdownList;
            this.cmbSyKth.ContentHeight = 15;
            this.cmbSyKth.DataSource = this.bdsKth;
            this.cmbSyKth.DeadAreaBackColor = System.Drawing.Color.Empty;
            this.cmbSyKth.DisplayMember = "SyKth";
            this.cmbSyKth.DropDownWidth = 450;
            this.cmbSyKth.EditorBackColor = System.Drawing.SystemColors.Window;
            this.cmbSyKth.EditorFont = new System.Drawing.Font("Microsoft Sans Serif", ((float)(8.25F)), System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.cmbSyKth.EditorForeColor = System.Drawing.SystemColors.WindowText;
            this.cmbSyKth.EditorHeight = 15;
            this.cmbSyKth.EvenRowStyle = style11;
            this.cmbSyKth.ExtendRightColumn = true;
            this.cmbSyKth.FooterStyle = style12;
            this.cmbSyKth.HeadingStyle = style13;
            this.cmbSyKth.HighLightRowStyle = style14;
            this.cmbSyKth.Images.Add(((System.Drawing.Image)(resources.GetObject("cmbSyKth.Images"))));
            this.cmbSyKth.ItemHeight = 15;
            this.cmbSyKth.KolumnaOpisu = "NaSkrKth";
            this.cmbSyKth.KontrolkaOpisu = this.txtNaKth;
            this.cmbSyKth.LimitToList = true;
            this.cmbSyKth.Location = new System.Drawing.Point(328, 8);
            this.cmbSyKth.MatchEntryTimeout = ((long)(2000));
            this.cmbSyKth.MaxDropDownItems = ((short)(20));
            this.cmbSyKth.MaxLength = 32767;
            this.cmbSyKth.MouseCursor = System.Windows.Forms.Cursors.Default;
            this.cmbSyKth.Name = "cmbSyKth";
            this.cmbSyKth.NullText = null;
            this.cmbSyKth.OddRowStyle = style15;
            this.cmbSyKth.ReadOnlyBackColor = System.Drawing.SystemColors.Control;
            this.cmbSyKth.ReadOnlyForeColor = System.Drawing.SystemColors.WindowText;
            this.cmbSyKth.RowDivider.Color = System.Drawing.Color.DarkGray;
            this.cmbSyKth.RowDivider.Style = C1.Win.C1List.LineStyleEnum.Single;
            this.cmbSyKth.RowSubDividerColor = System.Drawing.Color.DarkGray;
            this.cmbSyKth.SelectedStyle = style16;
            this.cmbSyKth.Size = new System.Drawing.Size(146, 21);
            this.cmbSyKth.Style = style17;
            this.cmbSyKth.SuperBack = true;
            this.cmbSyKth.TabIndex = 2;
            this.cmbSyKth.ValueMember = "SyKth";
            this.cmbSyKth.BtnSzukajClick += new System.EventHandler(this.cmbSyKth_BtnSzukajClick);
            this.cmbSyKth.TextChanged += new System.EventHandler(this.cmbSyKth_TextChanged);
            this.cmbSyKth.PropBag = resources.GetString("cmbSyKth.PropBag");
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel1.Controls.Add(this.ifeExtender);
            this.panel1.Controls.Add(this.btnAnuluj);
            this.panel1.Controls.Add(this.btnOk);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 564);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(966, 48);
            this.panel1.TabIndex = 25;
            // 
            // ifeExtender
            // 
            this.ifeExtender.Location = new System.Drawing.Point(12, 26);
            this.ifeExtender.Name = "ifeExtender";
            this.ifeExtender.Size = new System.Drawing.Size(446, 18);
            this.ifeExtender.SupressKeyEvents = false;
            this.ifeExtender.TabIndex = 15;
            this.ifeExtender.TabStop = false;
            // 
            // btnAnuluj
            // 
            this.btnAnuluj.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAnuluj.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnAnuluj.Location = new System.Drawing.Point(875, 9);
            this.btnAnuluj.Name = "btnAnuluj";
            this.btnAnuluj.Size = new System.Drawing.Size(75, 23);
            this.btnAnuluj.TabIndex = 18;
            this.btnAnuluj.Text = "&Powrót";
            this.btnAnuluj.UseVisualStyleBackColor = true;
            // 
            // btnOk
            // 
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOk.Location = new System.Drawing.Point(794, 9);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 17;
            this.btnOk.Text = "&OK";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(30, 107);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(189, 13);
            this.label1.TabIndex = 26;
            this.label1.Text = "Nadawca (adres serwera pocztowego)";
            // 
            // cbSerwer
            // 
            this.cbSerwer.DataSource = this.bdsXNaszaPoczta;
            this.cbSerwer.DisplayMember = "AdresMail";
            this.cbSerwer.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSerwer.FormattingEnabled = true;
            this.cbSerwer.Location = new System.Drawing.Point(236, 104);
            this.cbSerwer.Name = "cbSerwer";
            this.cbSerwer.Size = new System.Drawing.Size(179, 21);
            this.cbSerwer.TabIndex = 27;
            this.cbSerwer.ValueMember = "IdPoczty";
            this.cbSerwer.SelectedIndexChanged += new System.EventHandler(this.cbSerwer_SelectedIndexChanged);
            // 
            // bdsXNaszaPoczta
            // 
            this.bdsXNaszaPoczta.DataMember = "XNaszaPoczta";
            this.bdsXNaszaPoczta.DataSource = this.dsNaszaPoczta;
            // 
            // dsNaszaPoczta
            // 
            this.dsNaszaPoczta.DataSetName = "DSXNaszaPoczta";
            this.dsNaszaPoczta.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // txtTemat
            // 
            this.txtTemat._ErrorText = "Proszę wypełnić poprawną wartością.";
            this.txtTemat._NazwaPola = "Temat";
            this.txtTemat._PoleWymagane = true;
            this.txtTemat._PowiekszajPierwszaLitere = true;
            this.txtTemat.EditMask = null;
            this.txtTemat.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
            this.txtTemat.ErrorInfo.ErrorMessageCaption = "Błąd maski";
            this.txtTemat.ErrorInfo.ShowErrorMessage = false;
            this.txtTemat.Location = new System.Drawing.Point(68, 54);
            this.txtTemat.MaxLength = 128;
            this.txtTemat.Name = "txtTemat";
            this.txtTemat.NullText = null;
            this.txtTemat.Size = new System.Drawing.Size(848, 20);
            this.txtTemat.TabIndex = 104;
            this.txtTemat.Tag = null;
            this.txtTemat.Value = "";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(7, 57);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(40, 13);
            this.label7.TabIndex = 107;
            this.label7.Text = "Temat ";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(7, 80);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(34, 13);
            this.label6.TabIndex = 106;
            this.label6.Text = "Treść";
            // 
            // txtKomentarz
            // 
            this.txtKomentarz.Location = new System.Drawing.Point(68, 77);
            this.txtKomentarz.MaxLength = 2000;
            this.txtKomentarz.Multiline = true;
            this.txtKomentarz.Name = "txtKomentarz";
            this.txtKomentarz.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtKomentarz.Size = new System.Drawing.Size(848, 273);
            this.txtKomentarz.TabIndex = 105;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.btnWczytajZalacznik);
            this.groupBox1.Controls.Add(this.txtZalacznikNazwa);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.btnWzorzec);
            this.groupBox1.Controls.Add(this.txtTemat);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.txtKomentarz);
            this.groupBox1.Location = new System.Drawing.Point(12, 155);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(948, 398);
            this.groupBox1.TabIndex = 108;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "eMail";
            // 
            // btnWczytajZalacznik
            // 
            this.btnWczytajZalacznik.Location = new System.Drawing.Point(880, 354);
            this.btnWczytajZalacznik.Name = "btnWczytajZalacznik";
            this.btnWczytajZalacznik.Size = new System.Drawing.Size(36, 23);
            this.btnWczytajZalacznik.TabIndex = 111;
            this.btnWczytajZalacznik.Text = "...";
            this.btnWczytajZalacznik.UseVisualStyleBackColor = true;
            this.btnWczytajZalacznik.Click += new System.EventHandler(this.btnWczytajZalacznik_Click);
            // 
            // txtZalacznikNazwa
            // 
            this.txtZalacznikNazwa.Location = new System.Drawing.Point(68, 356);
            this.txtZalacznikNazwa.Name = "txtZalacznikNazwa";
            this.txtZalacznikNazwa.Size = new System.Drawing.Size(806, 20);
            this.txtZalacznikNazwa.TabIndex = 110;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(7, 359);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(55, 13);
            this.label2.TabIndex = 109;
            this.label2.Text = "Załacznik";
            // 
            // btnWzorzec
            // 
            this.btnWzorzec.Location = new System.Drawing.Point(36, 20);
            this.btnWzorzec.Name = "btnWzorzec";
            this.btnWzorzec.Size = new System.Drawing.Size(144, 23);
            this.btnWzorzec.TabIndex = 108;
            this.btnWzorzec.Text = "Wczytaj wzorzec";
            this.btnWzorzec.UseVisualStyleBackColor = true;
            this.btnWzorzec.Click += new System.EventHandler(this.btnWzorzec_Click);
            // 
            // txtOpis
            // 
            this.txtOpis._ErrorText = "Proszę wypełnić poprawną wartością.";
            this.txtOpis._NazwaPola = "";
            this.txtOpis._PoleWymagane = false;
            this.txtOpis._PowiekszajPierwszaLitere = true;
            this.txtOpis.EditMask = null;
            this.txtOpis.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
            this.txtOpis.ErrorInfo.ErrorMessageCaption = "Błąd maski";
            this.txtOpis.ErrorInfo.ShowErrorMessage = false;
            this.txtOpis.Location = new System.Drawing.Point(236, 128);
            this.txtOpis.MaxLength = 128;
            this.txtOpis.Name = "txtOpis";
            this.txtOpis.NullText = null;
            this.txtOpis.Size = new System.Drawing.Size(692, 20);
            this.txtOpis.TabIndex = 109;
            this.txtOpis.Tag = null;
            this.txtOpis.Value = "";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(30, 131);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(71, 13);
            this.label5.TabIndex = 110;
            this.label5.Text = "Opis (dla nas)";
            // 
            // txtZamowZlec
            // 
            this.txtZamowZlec.Location = new System.Drawing.Point(33, 81);
            this.txtZamowZlec.Name = "txtZamowZlec";
            this.txtZamowZlec.ReadOnly = true;
            this.txtZamowZlec.Size = new System.Drawing.Size(665, 20);
            this.txtZamowZlec.TabIndex = 111;
            this.txtZamowZlec.Visible = false;
            // 
            // openFileDialog
            // 
            this.openFileDialog.FileName = "openFileDialog1";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(455, 107);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(131, 13);
            this.label8.TabIndex = 112;
            this.label8.Text = "Adres pocztowy nadawcy ";
            // 
            // txtNadawca
            // 
            this.txtNadawca.Location = new System.Drawing.Point(592, 104);
            this.txtNadawca.Name = "txtNadawca";
            this.txtNadawca.Size = new System.Drawing.Size(336, 20);
            this.txtNadawca.TabIndex = 113;
            this.txtNadawca.Leave += new System.EventHandler(this.txtNadawca_Leave);
            // 
            // FrmEMail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(((float)(6F)), ((float)(13F)));
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(966, 612);
            this.Controls.Add(this.txtNadawca);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.txtZamowZlec);
            this.Controls.Add(this.txtOpis);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.cbSerwer);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel2);
            this.Name = "FrmEMail";
            this.Text = "Wysyłka email-a";
            this.Shown += new System.EventHandler(this.FrmEMail_Shown);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbKthMail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsXMedia)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsKth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsXNagObEw)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ds)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNaKth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtKthAdres)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtKthUlica)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbSyKth)).EndInit();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bdsXNaszaPoczta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsNaszaPoczta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTemat)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtOpis)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
