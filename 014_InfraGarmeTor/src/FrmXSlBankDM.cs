/*
 * Shows a modal dialog for adding or editing one entry in the bank dictionary. The caller builds
 * the form with permissions and a controller, then calls one `Dodaj` overload or `Modyfikuj`. Each
 * of these fills the fields, blocks in `ShowDialog` and returns the `xSlBank` field. The OK
 * handler validates the controls, builds an `XSlBank`, and passes it to the controller's
 * `IntModyfikuj` or `IntDodaj`, as chosen by the `modyfikacja` flag. A change of country switches
 * the input masks between the PL format and a free format.
 */
namespace Infra.GarmeTor {
    using Infra.Bezpieczenstwo;
    using Infra.Formy;
    using Infra.Standardy;
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;

    /// <summary>
    /// Formularz do dodawania i modyfikacji pozycji w słowniku banków
    /// </summary>
    public class FrmXSlBankDM : Form {
        /// <summary>
        /// Permissions, handed to the city combo and the country search; its `Login` is stamped on
        /// each saved entry.
        /// </summary>
        private Uprawnienia upr;
        /// <summary>
        /// Controller that persists the entry built in `btnOk_Click`.
        /// </summary>
        private CntrlXSlBank cntrl;
        /// <summary>
        /// Result returned to the caller. It stays null until a save succeeds and is reset to null
        /// when a save throws, so cancel and failure both return null.
        /// </summary>
        private XSlBank xSlBank;
        /// <summary>
        /// Set only by `Modyfikuj`; it makes `btnOk_Click` call `IntModyfikuj` instead of
        /// `IntDodaj`.
        /// </summary>
        private bool modyfikacja;
        private IContainer components = null;
        private Panel panel1;
        private InfraFormExtender ifeExtend;
        private Panel panel2;
        private Panel panel4;
        private Panel panel3;
        private TabControl tabControl1;
        private TabPage tbpAdres;
        private GroupBox groupBox1;
        private Label label2;
        private ProstySlownikKontrolka pskKraj;
        private InfraTextBox txtNrBanku;
        private Label label1;
        private GroupBox groupBox2;
        private Label label6;
        private InfraTextBox txtWzorKonta;
        private InfraTextBox txtNazwaSkr;
        private Label label5;
        private InfraTextBox txtNazwa2;
        private InfraTextBox txtNazwa1;
        private Label label4;
        private InfraTextBox txtSWIFT;
        private Label label3;
        private InfraTextBox txtKodPoczt;
        private InfraTextBox txtNrDomu;
        private InfraTextBox txtUlica;
        private MiastaComboBox mcbMiasto;
        private Label label10;
        private Label label9;
        private Label label8;
        private Label label7;
        private Button btnOk;
        private Button btnAnuluj;

        /// <summary>
        /// Must run after `InitializeComponent`, because `ifeExtend` and `mcbMiasto` are null until
        /// it creates them.
        /// </summary>
        internal FrmXSlBankDM(Uprawnienia upr, CntrlXSlBank cntrl) {
            this.InitializeComponent();
            this.cntrl = cntrl;
            this.upr = upr;
            this.ifeExtend.ExtendForm();
            this.mcbMiasto.Uprawnienia = upr;
        }

        /// <summary>
        /// Defaults the country to PL, focuses the bank number, and returns the saved entry, or
        /// null if the dialog was cancelled.
        /// </summary>
        internal XSlBank Dodaj(IWin32Window oknoRodzica) {
            this.Text += "dodawanie";
            this.pskKraj.Text = "PL";
            this.txtNrBanku.Select();
            this.ShowDialog(oknoRodzica);
            return this.xSlBank;
        }
        internal XSlBank Dodaj(string syKraju, IWin32Window oknoRodzica)
        {
            this.Text += "dodawanie";
            this.pskKraj.Text = "PL";
            this.txtNrBanku.Select();
            // Replaces the PL default set two lines above, and the country is then locked so the
            // entry must belong to `syKraju`.
            this.pskKraj.Text = syKraju;
            this.pskKraj.ReadOnly = true;
            this.ShowDialog(oknoRodzica);
            return this.xSlBank;
        }

        internal XSlBank Modyfikuj(XSlBank ent, IWin32Window oknoRodzica) {
            this.Text += "modyfikacja";
            this.modyfikacja = true;

            this.txtNrBanku.Text = ent.nrBanku;
            this.pskKraj.Text = ent.syKraj;
            this.txtSWIFT.Text = ent.kodSwift;
            this.txtNazwa1.Text = ent.nzBank1;
            this.txtNazwa2.Text = ent.nzBank2;
            this.txtNazwaSkr.Text = ent.nazwaSkr;
            // A 26-character pattern is regrouped as 2 plus six groups of 4 to fit the PL mask:
            // "99BBBBBBBB9999999999999999" becomes "99 BBBB BBBB 9999 9999 9999 9999". Any other
            // length is shown as stored.
            if (ent.wzorKonta.Length != 26) {
                this.txtWzorKonta.Text = ent.wzorKonta;
            } else {
                this.txtWzorKonta.Text = ent.wzorKonta.Substring(0, 2) + " " +
                    ent.wzorKonta.Substring(2,4) + " " +
                    ent.wzorKonta.Substring(6, 4) + " " +
                    ent.wzorKonta.Substring(10, 4) + " " +
                    ent.wzorKonta.Substring(14, 4) + " " +
                    ent.wzorKonta.Substring(18, 4) + " " +
                    ent.wzorKonta.Substring(22, 4);
            }

            mcbMiasto.SelectedValue = ent.nrMiasta;
            // An empty stored postal code leaves the mask placeholder text in the field.
            if (ent.kodPoczt!="") {
                this.txtKodPoczt.Text = ent.kodPoczt;
            }
            this.txtUlica.Text = ent.ulica;
            this.txtNrDomu.Text = ent.nrDomu;

            // The bank number cannot be changed while editing.
            this.txtNrBanku.Enabled = false;
            this.pskKraj.Select();

            this.ShowDialog(oknoRodzica);
            return this.xSlBank;
        }

        private void btnOk_Click(object sender, EventArgs e) {
            // If any control fails validation, the handler returns and the form stays open.
            if (!InfraFormExtender.Validate(this))
                return;
            // Refreshes `Value` from the typed text before it is read below.
            this.txtKodPoczt.UpdateValueWithCurrentText();
            this.txtNrBanku.UpdateValueWithCurrentText();
            // The account pattern is saved without spaces, and a city value of -1 (nothing
            // selected) is saved as 0.
            xSlBank = new XSlBank(
                this.txtNrBanku.Value.ToString(),
                this.pskKraj.Wartosc.I_DajKlucz(),
                this.txtNazwa1.Text,
                this.txtNazwa2.Text,
                this.txtNazwaSkr.Text,
                this.txtWzorKonta.Text.Replace(" ", ""),
                this.txtSWIFT.Text,
                this.txtKodPoczt.Value.ToString(),
                this.mcbMiasto.SelectedValue == -1 ? 0 : int.Parse(this.mcbMiasto.SelectedValue.ToString()),
                this.txtUlica.Text,
                this.txtNrDomu.Text,
                upr.Login,
                DateTime.Now
                );
            // On an exception, the error is shown, the result is cleared, and the handler returns
            // without closing, so the user can correct the data or cancel.
            if(modyfikacja) {
                try {
                    cntrl.IntModyfikuj(xSlBank);
                } catch(Exception ex) {
                    OknaDialogowe.ModyfikacjaNiePowiodlaSie(this, ex);
                    xSlBank = null;
                    return;
                }
            } else {
                try {
                    cntrl.IntDodaj(xSlBank);
                } catch(Exception ex) {
                    OknaDialogowe.DodawanieNiePowiodloSie(this, ex);
                    xSlBank = null;
                    return;
                }
            }
            this.Close();
        }

        private void btnAnuluj_Click(object sender, EventArgs e) {
            this.Close();
        }

        private void txtNazwaSkr__CustomValidation(object sender, CustomValidationEventArgs e) {
            if(this.txtNazwaSkr.Text == "") {
                e.CriticalError = false;
                e.ErrorMessage = "Nazwa skrócona wygenerowana automatycznie";
                try {
                    int idx = this.txtNazwa1.Text.Length;
                    if(idx > 35) {
                        idx = 35;
                    }
                    this.txtNazwaSkr.Text = this.txtNazwa1.Text.Substring(0,idx);
                } catch {
                }
                if(this.txtNazwaSkr.Text=="") {
                    e.CriticalError = true;
                    e.ErrorMessage = "Automatyczne generowanie nazwy skróconej niemożliwe bez nazwy banku";
                }
            }
        }

        /// <summary>
        /// Runs only once the country resolves to a value. PL gets an 8-digit bank number, a
        /// grouped 26-character pattern and the 00-000 postal mask. Any other country gets an
        /// 8-letter bank number, a free pattern of up to 32 characters and no postal mask.
        /// </summary>
        private void pskKraj_OnTextChange(object sender, EventArgs args)
        {
            if (pskKraj.Wartosc != null)
            {
                mcbMiasto._Kraj = pskKraj.Text;
                if (pskKraj.Text != "PL")
                {
                    txtKodPoczt.EditMask = "";
                    txtNrBanku.EditMask = ">aaaaaaaa";
                    txtWzorKonta.MaxLength = 32;
                    txtWzorKonta.EditMask = "";
                }
                else
                {
                    txtNrBanku.EditMask = "00000000";
                    txtWzorKonta.MaxLength = 26;
                    txtWzorKonta.EditMask = "AA AAAA AAAA AAAA AAAA AAAA AAAA";
                    txtKodPoczt.EditMask = "00-000";
                }
            }
        }

        /// <summary>
        /// The checks run in sequence and do not stop at the first failure, so a later failing
        /// check overwrites `ErrorMessage` and only the last failing message is shown.
        /// </summary>
        private void txtWzorKonta__CustomValidation(object sender, CustomValidationEventArgs e) {
            // sprawdź czy jest zawarty tylko 9, B, L, spacja
            bool zlyNumer = false;
            for (int i = 0; i < this.txtWzorKonta.Text.Length; i++) {
                if (this.txtWzorKonta.Text[i] != 'B' && this.txtWzorKonta.Text[i] != '9' && this.txtWzorKonta.Text[i] != ' ' && this.txtWzorKonta.Text[i] != 'L') {
                    zlyNumer = true;
                    break;
                }
            }
            if (zlyNumer) {
                e.CriticalError = true;
                e.ErrorMessage = "Wzór konta bankowego zawiera nieprawidłowe znaki";
            }
            // Counts the B placeholders, which must equal the bank number length. For PL's 8
            // digits, "99 BBBB BBBB ..." holds 8 B's and passes.
            int ilBan = 0;
            for (int i = 0; i < this.txtWzorKonta.Text.Length; i++) {
                if (this.txtWzorKonta.Text[i] == 'B') {
                    ilBan++;
                }
            }
            this.txtNrBanku.UpdateValueWithCurrentText();
            if (ilBan != txtNrBanku.Value.ToString().Length) {
                e.ErrorMessage = "Wzór konta bankowego nie zawiera miejsca na wprowadzenie pełnego numeru banku (litery B)";
                e.CriticalError = true;
            }
            // Spaces are ignored in this check, so up to 36 pattern characters are accepted.
            if (txtWzorKonta.Value.ToString().Replace(" ", "").Length > 36) {
                e.ErrorMessage = "Wzór konta bankowego jest za długi";
                e.CriticalError = true;
            }
        }

        private void pskKraj_OnSzukajClick(object sender, EventArgs args)
        {
            // okno szukania państw
            CntrlXPanstwa cntrlPanstwa = new CntrlXPanstwa(upr);
            // Opens the country search; when it returns null, the current country is kept.
            XPanstwa wybPanstwo = cntrlPanstwa.Szukaj(this);
            // zwrot w postaci przypisania 
            if (wybPanstwo != null)
            {
                pskKraj.Text = wybPanstwo.CountryCode; 
            }
        }
        
    
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing) {
            // Disposes the designer container, which owns `ifeExtend`.
            if(disposing && (this.components != null)) {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
    
        #region Windows Form Designer generated code
    
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnAnuluj = new System.Windows.Forms.Button();
            this.ifeExtend = new Infra.Formy.InfraFormExtender(this.components);
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tbpAdres = new System.Windows.Forms.TabPage();
            this.txtKodPoczt = new Infra.Formy.InfraTextBox();
            this.txtNrDomu = new Infra.Formy.InfraTextBox();
            this.txtUlica = new Infra.Formy.InfraTextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txtWzorKonta = new Infra.Formy.InfraTextBox();
            this.txtNazwaSkr = new Infra.Formy.InfraTextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txtNazwa2 = new Infra.Formy.InfraTextBox();
            this.txtNazwa1 = new Infra.Formy.InfraTextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtSWIFT = new Infra.Formy.InfraTextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.pskKraj = new Infra.Formy.ProstySlownikKontrolka();
            this.txtNrBanku = new Infra.Formy.InfraTextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.mcbMiasto = new Infra.GarmeTor.MiastaComboBox();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel4.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tbpAdres.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtKodPoczt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNrDomu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUlica)).BeginInit();
            this.panel3.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtWzorKonta)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNazwaSkr)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNazwa2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNazwa1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSWIFT)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNrBanku)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnOk);
            this.panel1.Controls.Add(this.btnAnuluj);
            this.panel1.Controls.Add(this.ifeExtend);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 465);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(783, 29);
            this.panel1.TabIndex = 0;
            // 
            // btnOk
            // 
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOk.Location = new System.Drawing.Point(623, 3);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 14;
            this.btnOk.Text = "&Ok";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnAnuluj
            // 
            this.btnAnuluj.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAnuluj.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnAnuluj.Location = new System.Drawing.Point(704, 3);
            this.btnAnuluj.Name = "btnAnuluj";
            this.btnAnuluj.Size = new System.Drawing.Size(75, 23);
            this.btnAnuluj.TabIndex = 15;
            this.btnAnuluj.Text = "&Anuluj";
            this.btnAnuluj.UseVisualStyleBackColor = true;
            this.btnAnuluj.Click += new System.EventHandler(this.btnAnuluj_Click);
            // 
            // ifeExtend
            // 
            this.ifeExtend.Location = new System.Drawing.Point(254, 9);
            this.ifeExtend.Name = "ifeExtend";
            this.ifeExtend.Size = new System.Drawing.Size(446, 16);
            this.ifeExtend.SupressKeyEvents = false;
            this.ifeExtend.TabIndex = 0;
            this.ifeExtend.TabStop = false;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.panel4);
            this.panel2.Controls.Add(this.panel3);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(783, 465);
            this.panel2.TabIndex = 1;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.tabControl1);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel4.Location = new System.Drawing.Point(0, 221);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(783, 244);
            this.panel4.TabIndex = 1;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tbpAdres);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(783, 244);
            this.tabControl1.TabIndex = 9;
            // 
            // tbpAdres
            // 
            this.tbpAdres.Controls.Add(this.txtKodPoczt);
            this.tbpAdres.Controls.Add(this.txtNrDomu);
            this.tbpAdres.Controls.Add(this.txtUlica);
            this.tbpAdres.Controls.Add(this.mcbMiasto);
            this.tbpAdres.Controls.Add(this.label10);
            this.tbpAdres.Controls.Add(this.label9);
            this.tbpAdres.Controls.Add(this.label8);
            this.tbpAdres.Controls.Add(this.label7);
            this.tbpAdres.Location = new System.Drawing.Point(4, 22);
            this.tbpAdres.Name = "tbpAdres";
            this.tbpAdres.Padding = new System.Windows.Forms.Padding(3);
            this.tbpAdres.Size = new System.Drawing.Size(775, 218);
            this.tbpAdres.TabIndex = 0;
            this.tbpAdres.Text = "Adres";
            this.tbpAdres.UseVisualStyleBackColor = true;
            // 
            // txtKodPoczt
            // 
            this.txtKodPoczt._ErrorText = "Proszę wypełnić poprawną wartością.";
            this.txtKodPoczt._NazwaPola = "Kod pocztowy";
            this.txtKodPoczt._PoleWymagane = false;
            this.txtKodPoczt._PowiekszajPierwszaLitere = false;
            this.txtKodPoczt.EditMask = "00-000";
            this.txtKodPoczt.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
            this.txtKodPoczt.ErrorInfo.ErrorMessageCaption = "Błąd maski";
            this.txtKodPoczt.ErrorInfo.ShowErrorMessage = false;
            this.txtKodPoczt.Location = new System.Drawing.Point(116, 72);
            this.txtKodPoczt.MaxLength = 15;
            this.txtKodPoczt.Name = "txtKodPoczt";
            this.txtKodPoczt.NullText = "__-___";
            this.txtKodPoczt.Size = new System.Drawing.Size(266, 20);
            this.txtKodPoczt.TabIndex = 11;
            this.txtKodPoczt.Tag = null;
            this.txtKodPoczt.Text = "__-___";
            this.txtKodPoczt.Value = "__-___";
            // 
            // txtNrDomu
            // 
            this.txtNrDomu._ErrorText = "Proszę wypełnić poprawną wartością.";
            this.txtNrDomu._NazwaPola = "Numer domu";
            this.txtNrDomu._PoleWymagane = false;
            this.txtNrDomu._PowiekszajPierwszaLitere = false;
            this.txtNrDomu.EditMask = null;
            this.txtNrDomu.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
            this.txtNrDomu.ErrorInfo.ErrorMessageCaption = "Błąd maski";
            this.txtNrDomu.ErrorInfo.ShowErrorMessage = false;
            this.txtNrDomu.Location = new System.Drawing.Point(116, 144);
            this.txtNrDomu.MaxLength = 10;
            this.txtNrDomu.Name = "txtNrDomu";
            this.txtNrDomu.NullText = null;
            this.txtNrDomu.Size = new System.Drawing.Size(266, 20);
            this.txtNrDomu.TabIndex = 13;
            this.txtNrDomu.Tag = null;
            this.txtNrDomu.Value = "";
            // 
            // txtUlica
            // 
            this.txtUlica._ErrorText = "Proszę wypełnić poprawną wartością.";
            this.txtUlica._NazwaPola = "Ulica";
            this.txtUlica._PoleWymagane = false;
            this.txtUlica._PowiekszajPierwszaLitere = true;
            this.txtUlica.EditMask = null;
            this.txtUlica.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
            this.txtUlica.ErrorInfo.ErrorMessageCaption = "Błąd maski";
            this.txtUlica.ErrorInfo.ShowErrorMessage = false;
            this.txtUlica.Location = new System.Drawing.Point(116, 108);
            this.txtUlica.MaxLength = 50;
            this.txtUlica.Name = "txtUlica";
            this.txtUlica.NullText = null;
            this.txtUlica.Size = new System.Drawing.Size(266, 20);
            this.txtUlica.TabIndex = 12;
            this.txtUlica.Tag = null;
            this.txtUlica.Value = "";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(8, 39);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(68, 13);
            this.label10.TabIndex = 4;
            this.label10.Text = "Miejscowość";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(8, 75);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(74, 13);
            this.label9.TabIndex = 3;
            this.label9.Text = "Kod pocztowy";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(8, 111);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(31, 13);
            this.label8.TabIndex = 2;
            this.label8.Text = "Ulica";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(8, 147);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(67, 13);
            this.label7.TabIndex = 1;
            this.label7.Text = "Numer domu";
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.groupBox1);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel3.Location = new System.Drawing.Point(0, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(783, 221);
            this.panel3.TabIndex = 0;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.groupBox2);
            this.groupBox1.Controls.Add(this.txtNazwaSkr);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.txtNazwa2);
            this.groupBox1.Controls.Add(this.txtNazwa1);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.txtSWIFT);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.pskKraj);
            this.groupBox1.Controls.Add(this.txtNrBanku);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(783, 221);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Dane podstawowe";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.label6);
            this.groupBox2.Controls.Add(this.txtWzorKonta);
            this.groupBox2.Location = new System.Drawing.Point(15, 164);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(743, 57);
            this.groupBox2.TabIndex = 11;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Wzór konta bankowego";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(529, 13);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(189, 39);
            this.label6.TabIndex = 13;
            this.label6.Text = "B - cyfra numeru banku\r\n9 - cyfra numeru rachunku\r\nL - litera lub cyfra w numerze" +
                " rachunku";
            // 
            // txtWzorKonta
            // 
            this.txtWzorKonta._ErrorText = "Proszę wypełnić poprawną wartością.";
            this.txtWzorKonta._NazwaPola = "Wzór konta bankowego";
            this.txtWzorKonta._PoleWymagane = true;
            this.txtWzorKonta._PowiekszajPierwszaLitere = false;
            this.txtWzorKonta.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtWzorKonta.EditMask = "AA AAAA AAAA AAAA AAAA AAAA AAAA";
            this.txtWzorKonta.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
            this.txtWzorKonta.ErrorInfo.ErrorMessageCaption = "Błąd maski";
            this.txtWzorKonta.ErrorInfo.ShowErrorMessage = false;
            this.txtWzorKonta.Location = new System.Drawing.Point(6, 21);
            this.txtWzorKonta.MaxLength = 26;
            this.txtWzorKonta.Name = "txtWzorKonta";
            this.txtWzorKonta.NullText = "99 BBBB BBBB 9999 9999 9999 9999";
            this.txtWzorKonta.Size = new System.Drawing.Size(486, 20);
            this.txtWzorKonta.TabIndex = 7;
            this.txtWzorKonta.Tag = null;
            this.txtWzorKonta.Text = "99 BBBB BBBB 9999 9999 9999 9999";
            this.txtWzorKonta.Value = "99 BBBB BBBB 9999 9999 9999 9999";
            this.txtWzorKonta._CustomValidation += new Infra.Formy.ValidateControl(this.txtWzorKonta__CustomValidation);
            // 
            // txtNazwaSkr
            // 
            this.txtNazwaSkr._ErrorText = "Proszę wypełnić poprawną wartością.";
            this.txtNazwaSkr._NazwaPola = "Nazwa skrócona";
            this.txtNazwaSkr._PoleWymagane = false;
            this.txtNazwaSkr._PowiekszajPierwszaLitere = true;
            this.txtNazwaSkr.EditMask = null;
            this.txtNazwaSkr.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
            this.txtNazwaSkr.ErrorInfo.ErrorMessageCaption = "Błąd maski";
            this.txtNazwaSkr.ErrorInfo.ShowErrorMessage = false;
            this.txtNazwaSkr.Location = new System.Drawing.Point(136, 129);
            this.txtNazwaSkr.MaxLength = 35;
            this.txtNazwaSkr.Name = "txtNazwaSkr";
            this.txtNazwaSkr.NullText = null;
            this.txtNazwaSkr.Size = new System.Drawing.Size(622, 20);
            this.txtNazwaSkr.TabIndex = 6;
            this.txtNazwaSkr.Tag = null;
            this.txtNazwaSkr.Value = "";
            this.txtNazwaSkr._CustomValidation += new Infra.Formy.ValidateControl(this.txtNazwaSkr__CustomValidation);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(12, 132);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(87, 13);
            this.label5.TabIndex = 9;
            this.label5.Text = "Nazwa skrócona";
            // 
            // txtNazwa2
            // 
            this.txtNazwa2._ErrorText = "Proszę wypełnić poprawną wartością.";
            this.txtNazwa2._NazwaPola = "Nazwa banku linia 2";
            this.txtNazwa2._PoleWymagane = false;
            this.txtNazwa2._PowiekszajPierwszaLitere = false;
            this.txtNazwa2.EditMask = null;
            this.txtNazwa2.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
            this.txtNazwa2.ErrorInfo.ErrorMessageCaption = "Błąd maski";
            this.txtNazwa2.ErrorInfo.ShowErrorMessage = false;
            this.txtNazwa2.Location = new System.Drawing.Point(136, 99);
            this.txtNazwa2.MaxLength = 50;
            this.txtNazwa2.Name = "txtNazwa2";
            this.txtNazwa2.NullText = null;
            this.txtNazwa2.Size = new System.Drawing.Size(622, 20);
            this.txtNazwa2.TabIndex = 5;
            this.txtNazwa2.Tag = null;
            this.txtNazwa2.Value = "";
            // 
            // txtNazwa1
            // 
            this.txtNazwa1._ErrorText = "Proszę wypełnić poprawną wartością.";
            this.txtNazwa1._NazwaPola = "Nazwa banku linia 1";
            this.txtNazwa1._PoleWymagane = true;
            this.txtNazwa1._PowiekszajPierwszaLitere = true;
            this.txtNazwa1.EditMask = null;
            this.txtNazwa1.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
            this.txtNazwa1.ErrorInfo.ErrorMessageCaption = "Błąd maski";
            this.txtNazwa1.ErrorInfo.ShowErrorMessage = false;
            this.txtNazwa1.Location = new System.Drawing.Point(136, 70);
            this.txtNazwa1.MaxLength = 50;
            this.txtNazwa1.Name = "txtNazwa1";
            this.txtNazwa1.NullText = null;
            this.txtNazwa1.Size = new System.Drawing.Size(622, 20);
            this.txtNazwa1.TabIndex = 4;
            this.txtNazwa1.Tag = null;
            this.txtNazwa1.Value = "";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 73);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(73, 13);
            this.label4.TabIndex = 6;
            this.label4.Text = "Nazwa banku";
            // 
            // txtSWIFT
            // 
            this.txtSWIFT._ErrorText = "Proszę wypełnić poprawną wartością.";
            this.txtSWIFT._NazwaPola = "Kod SWIFT";
            this.txtSWIFT._PoleWymagane = false;
            this.txtSWIFT._PowiekszajPierwszaLitere = false;
            this.txtSWIFT.EditMask = null;
            this.txtSWIFT.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
            this.txtSWIFT.ErrorInfo.ErrorMessageCaption = "Błąd maski";
            this.txtSWIFT.ErrorInfo.ShowErrorMessage = false;
            this.txtSWIFT.Location = new System.Drawing.Point(642, 22);
            this.txtSWIFT.MaxLength = 8;
            this.txtSWIFT.Name = "txtSWIFT";
            this.txtSWIFT.NullText = null;
            this.txtSWIFT.Size = new System.Drawing.Size(116, 20);
            this.txtSWIFT.TabIndex = 3;
            this.txtSWIFT.Tag = null;
            this.txtSWIFT.Value = "";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(545, 25);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(63, 13);
            this.label3.TabIndex = 4;
            this.label3.Text = "Kod SWIFT";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(271, 25);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(76, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "Kraj (dla IBAN)";
            // 
            // pskKraj
            // 
            this.pskKraj._MaskaInfra = false;
            this.pskKraj._NazwaPola = "Kraj (dla IBAN)";
            this.pskKraj.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.pskKraj.CzlonPo = "";
            this.pskKraj.CzlonPrzed = "";
            this.pskKraj.EditMask = "LL";
            this.pskKraj.EditorBackColor = System.Drawing.SystemColors.Window;
            this.pskKraj.KlasaDziedzinowa = "Infra.GarmeTor.XPanstwa";
            this.pskKraj.Location = new System.Drawing.Point(353, 22);
            this.pskKraj.MaxLength = 2;
            this.pskKraj.Name = "pskKraj";
            this.pskKraj.NullText = null;
            this.pskKraj.PlikDLL = "GarmeTor.dll";
            this.pskKraj.Size = new System.Drawing.Size(173, 40);
            this.pskKraj.StosunekDlugosci = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.pskKraj.StronaBledow = Infra.Formy.StronaWyswietlania.Menu;
            this.pskKraj.TabIndex = 2;
            this.pskKraj.Wartosc = null;
            this.pskKraj.OnSzukajClick += new Infra.Formy.Szukaj(this.pskKraj_OnSzukajClick);
            this.pskKraj.OnTextChange += new Infra.Formy.TextChange(this.pskKraj_OnTextChange);
            // 
            // txtNrBanku
            // 
            this.txtNrBanku._ErrorText = "Proszę wypełnić poprawną wartością.";
            this.txtNrBanku._NazwaPola = "Numer banku";
            this.txtNrBanku._PoleWymagane = true;
            this.txtNrBanku._PowiekszajPierwszaLitere = false;
            this.txtNrBanku.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtNrBanku.EditMask = ">AAAAAAAAA";
            this.txtNrBanku.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
            this.txtNrBanku.ErrorInfo.ErrorMessageCaption = "Błąd maski";
            this.txtNrBanku.ErrorInfo.ShowErrorMessage = false;
            this.txtNrBanku.Location = new System.Drawing.Point(136, 22);
            this.txtNrBanku.Name = "txtNrBanku";
            this.txtNrBanku.NullText = "_________";
            this.txtNrBanku.Size = new System.Drawing.Size(100, 20);
            this.txtNrBanku.TabIndex = 1;
            this.txtNrBanku.Tag = null;
            this.txtNrBanku.Text = "_________";
            this.txtNrBanku.Value = "_________";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 25);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(71, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Numer banku";
            // 
            // mcbMiasto
            // 
            this.mcbMiasto._Kraj = "";
            this.mcbMiasto._Nazwa = "Miejscowość";
            this.mcbMiasto._Wymagane = false;
            this.mcbMiasto.Location = new System.Drawing.Point(116, 35);
            this.mcbMiasto.Margin = new System.Windows.Forms.Padding(0);
            this.mcbMiasto.Name = "mcbMiasto";
            this.mcbMiasto.Size = new System.Drawing.Size(266, 21);
            this.mcbMiasto.TabIndex = 10;
            this.mcbMiasto.Uprawnienia = null;
            // 
            // FrmXSlBankDM
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnAnuluj;
            this.ClientSize = new System.Drawing.Size(783, 494);
            this.ControlBox = false;
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "FrmXSlBankDM";
            this.ShowInTaskbar = false;
            this.Text = "Słownik banków - ";
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tbpAdres.ResumeLayout(false);
            this.tbpAdres.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtKodPoczt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNrDomu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUlica)).EndInit();
            this.panel3.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtWzorKonta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNazwaSkr)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNazwa2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNazwa1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSWIFT)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNrBanku)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
