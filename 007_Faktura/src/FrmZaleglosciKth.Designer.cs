namespace Faktura
{
    partial class FrmZaleglosciKth
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.ifeExtender = new Infra.Formy.InfraFormExtender(this.components);
            this.btnOk = new System.Windows.Forms.Button();
            this.panelDol = new System.Windows.Forms.Panel();
            this.btnAnuluj = new System.Windows.Forms.Button();
            this.cbxSyKth = new Infra.Formy.InfraKthCombo();
            this.tbxNaKth = new Infra.Formy.InfraTextBox();
            this.cbSySlow = new System.Windows.Forms.ComboBox();
            this.bdsXNagObEw = new System.Windows.Forms.BindingSource(this.components);
            this.ds = new DSXSlKth();
            this.label5 = new System.Windows.Forms.Label();
            this.rbnWydruk = new System.Windows.Forms.RadioButton();
            this.rbnMail = new System.Windows.Forms.RadioButton();
            this.cbKthMail = new System.Windows.Forms.ComboBox();
            this.bdsXMedia = new System.Windows.Forms.BindingSource(this.components);
            this.label1 = new System.Windows.Forms.Label();
            this.grbMail = new System.Windows.Forms.GroupBox();
            this.txtZalacznikNazwa = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.btnWzorzec = new System.Windows.Forms.Button();
            this.cbSerwer = new System.Windows.Forms.ComboBox();
            this.bdsXNaszaPoczta = new System.Windows.Forms.BindingSource(this.components);
            this.dsxNaszaPoczta = new Infra.GarmeTor.DSXNaszaPoczta();
            this.txtTemat = new Infra.Formy.InfraTextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.txtKomentarz = new System.Windows.Forms.TextBox();
            this.panelDol.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbxSyKth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxNaKth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsXNagObEw)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ds)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsXMedia)).BeginInit();
            this.grbMail.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bdsXNaszaPoczta)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsxNaszaPoczta)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTemat)).BeginInit();
            this.SuspendLayout();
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
            // btnOk
            // 
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOk.Location = new System.Drawing.Point(797, 9);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 61;
            this.btnOk.Text = "&OK";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // panelDol
            // 
            this.panelDol.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.panelDol.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panelDol.Controls.Add(this.ifeExtender);
            this.panelDol.Controls.Add(this.btnAnuluj);
            this.panelDol.Controls.Add(this.btnOk);
            this.panelDol.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelDol.Location = new System.Drawing.Point(0, 499);
            this.panelDol.Name = "panelDol";
            this.panelDol.Size = new System.Drawing.Size(969, 48);
            this.panelDol.TabIndex = 61;
            // 
            // btnAnuluj
            // 
            this.btnAnuluj.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAnuluj.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnAnuluj.Location = new System.Drawing.Point(878, 9);
            this.btnAnuluj.Name = "btnAnuluj";
            this.btnAnuluj.Size = new System.Drawing.Size(75, 23);
            this.btnAnuluj.TabIndex = 62;
            this.btnAnuluj.Text = "&Powrót";
            this.btnAnuluj.UseVisualStyleBackColor = true;
            this.btnAnuluj.Click += new System.EventHandler(this.btnAnuluj_Click);
            // 
            // cbxSyKth
            // 
            this.cbxSyKth._DropDownWidth = 700;
            this.cbxSyKth._NazwaPola = "Dane kontrahenta: Symbol";
            this.cbxSyKth._PokazKolumneSySlow = true;
            this.cbxSyKth._Wymagane = false;
            this.cbxSyKth.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.cbxSyKth.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.cbxSyKth.DataType = typeof(Infra.Standardy.KatalogKth.Kontrahent);
            this.cbxSyKth.DisplayFormat.FormatType = C1.Win.C1Input.FormatTypeEnum.UseEvent;
            this.cbxSyKth.DisplayFormat.Inherit = ((C1.Win.C1Input.FormatInfoInheritFlags)(((((C1.Win.C1Input.FormatInfoInheritFlags.CustomFormat | C1.Win.C1Input.FormatInfoInheritFlags.NullText) | C1.Win.C1Input.FormatInfoInheritFlags.EmptyAsNull) | C1.Win.C1Input.FormatInfoInheritFlags.TrimStart) | C1.Win.C1Input.FormatInfoInheritFlags.TrimEnd)));
            this.cbxSyKth.DropDownFormClassName = "Infra.Formy.InfraKthComboForm";
            this.cbxSyKth.EditFormat.FormatType = C1.Win.C1Input.FormatTypeEnum.UseEvent;
            this.cbxSyKth.EditFormat.Inherit = ((C1.Win.C1Input.FormatInfoInheritFlags)(((((C1.Win.C1Input.FormatInfoInheritFlags.CustomFormat | C1.Win.C1Input.FormatInfoInheritFlags.NullText) | C1.Win.C1Input.FormatInfoInheritFlags.EmptyAsNull) | C1.Win.C1Input.FormatInfoInheritFlags.TrimStart) | C1.Win.C1Input.FormatInfoInheritFlags.TrimEnd)));
            this.cbxSyKth.InitialSelection = C1.Win.C1Input.InitialSelectionEnum.CaretAtStart;
            this.cbxSyKth.Location = new System.Drawing.Point(245, 27);
            this.cbxSyKth.Name = "cbxSyKth";
            this.cbxSyKth.ParseInfo.FormatType = C1.Win.C1Input.FormatTypeEnum.UseEvent;
            this.cbxSyKth.ParseInfo.Inherit = ((C1.Win.C1Input.ParseInfoInheritFlags)(((((((C1.Win.C1Input.ParseInfoInheritFlags.CaseSensitive | C1.Win.C1Input.ParseInfoInheritFlags.CustomFormat) | C1.Win.C1Input.ParseInfoInheritFlags.NullText) | C1.Win.C1Input.ParseInfoInheritFlags.ErrorMessage) | C1.Win.C1Input.ParseInfoInheritFlags.EmptyAsNull) | C1.Win.C1Input.ParseInfoInheritFlags.TrimStart) | C1.Win.C1Input.ParseInfoInheritFlags.TrimEnd)));
            this.cbxSyKth.Size = new System.Drawing.Size(145, 21);
            this.cbxSyKth.TabIndex = 63;
            this.cbxSyKth.Tag = null;
            this.cbxSyKth.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.DropDown;
            this.cbxSyKth.ValueChanged += new System.EventHandler(this.cbxSyKth_ValueChanged);
            this.cbxSyKth.Leave += new System.EventHandler(this.cbxSyKth_Leave);
            // 
            // tbxNaKth
            // 
            this.tbxNaKth._ErrorText = "Proszę wypełnić poprawną wartością.";
            this.tbxNaKth._NazwaPola = "Dane kontrahenta: Nazwa skrócona";
            this.tbxNaKth._PoleWymagane = false;
            this.tbxNaKth._PowiekszajPierwszaLitere = false;
            this.tbxNaKth.EditMask = null;
            this.tbxNaKth.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
            this.tbxNaKth.ErrorInfo.ErrorMessageCaption = "Błąd maski";
            this.tbxNaKth.ErrorInfo.ShowErrorMessage = false;
            this.tbxNaKth.Location = new System.Drawing.Point(394, 27);
            this.tbxNaKth.MaxLength = 35;
            this.tbxNaKth.Name = "tbxNaKth";
            this.tbxNaKth.NullText = null;
            this.tbxNaKth.Size = new System.Drawing.Size(534, 20);
            this.tbxNaKth.TabIndex = 64;
            this.tbxNaKth.Tag = null;
            this.tbxNaKth.Value = "";
            // 
            // cbSySlow
            // 
            this.cbSySlow.DataSource = this.bdsXNagObEw;
            this.cbSySlow.DisplayMember = "NzSlow";
            this.cbSySlow.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSySlow.FormattingEnabled = true;
            this.cbSySlow.Location = new System.Drawing.Point(30, 27);
            this.cbSySlow.Name = "cbSySlow";
            this.cbSySlow.Size = new System.Drawing.Size(184, 21);
            this.cbSySlow.TabIndex = 62;
            this.cbSySlow.ValueMember = "SySlow";
            this.cbSySlow.SelectedIndexChanged += new System.EventHandler(this.cbSySlow_SelectedIndexChanged);
            // 
            // bdsXNagObEw
            // 
            this.bdsXNagObEw.DataMember = "XNagObEw";
            this.bdsXNagObEw.DataSource = this.ds;
            // 
            // ds
            // 
            this.ds.DataSetName = "DSXSlKth";
            this.ds.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(12, 9);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(59, 13);
            this.label5.TabIndex = 65;
            this.label5.Text = "Kontrahent";
            // 
            // rbnWydruk
            // 
            this.rbnWydruk.AutoSize = true;
            this.rbnWydruk.Location = new System.Drawing.Point(30, 60);
            this.rbnWydruk.Name = "rbnWydruk";
            this.rbnWydruk.Size = new System.Drawing.Size(128, 17);
            this.rbnWydruk.TabIndex = 66;
            this.rbnWydruk.TabStop = true;
            this.rbnWydruk.Text = "Drukuj listę zaległości";
            this.rbnWydruk.UseVisualStyleBackColor = true;
            this.rbnWydruk.CheckedChanged += new System.EventHandler(this.rbnWydruk_CheckedChanged);
            // 
            // rbnMail
            // 
            this.rbnMail.AutoSize = true;
            this.rbnMail.Location = new System.Drawing.Point(178, 60);
            this.rbnMail.Name = "rbnMail";
            this.rbnMail.Size = new System.Drawing.Size(162, 17);
            this.rbnMail.TabIndex = 67;
            this.rbnMail.TabStop = true;
            this.rbnMail.Text = "Wyślij mail-em listę zaległości";
            this.rbnMail.UseVisualStyleBackColor = true;
            this.rbnMail.CheckedChanged += new System.EventHandler(this.rbnMail_CheckedChanged);
            // 
            // cbKthMail
            // 
            this.cbKthMail.DataSource = this.bdsXMedia;
            this.cbKthMail.DisplayMember = "Zawartosc";
            this.cbKthMail.FormattingEnabled = true;
            this.cbKthMail.Location = new System.Drawing.Point(224, 15);
            this.cbKthMail.Name = "cbKthMail";
            this.cbKthMail.Size = new System.Drawing.Size(265, 21);
            this.cbKthMail.TabIndex = 68;
            this.cbKthMail.ValueMember = "IdMedia";
            // 
            // bdsXMedia
            // 
            this.bdsXMedia.DataMember = "XMedia";
            this.bdsXMedia.DataSource = this.ds;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(7, 23);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(92, 13);
            this.label1.TabIndex = 69;
            this.label1.Text = "eMail kontrahenta";
            // 
            // grbMail
            // 
            this.grbMail.Controls.Add(this.txtZalacznikNazwa);
            this.grbMail.Controls.Add(this.label3);
            this.grbMail.Controls.Add(this.btnWzorzec);
            this.grbMail.Controls.Add(this.cbSerwer);
            this.grbMail.Controls.Add(this.txtTemat);
            this.grbMail.Controls.Add(this.label4);
            this.grbMail.Controls.Add(this.label6);
            this.grbMail.Controls.Add(this.label1);
            this.grbMail.Controls.Add(this.label7);
            this.grbMail.Controls.Add(this.cbKthMail);
            this.grbMail.Controls.Add(this.txtKomentarz);
            this.grbMail.Location = new System.Drawing.Point(12, 98);
            this.grbMail.Name = "grbMail";
            this.grbMail.Size = new System.Drawing.Size(948, 392);
            this.grbMail.TabIndex = 116;
            this.grbMail.TabStop = false;
            this.grbMail.Text = "eMail";
            // 
            // txtZalacznikNazwa
            // 
            this.txtZalacznikNazwa.Location = new System.Drawing.Point(68, 360);
            this.txtZalacznikNazwa.Name = "txtZalacznikNazwa";
            this.txtZalacznikNazwa.ReadOnly = true;
            this.txtZalacznikNazwa.Size = new System.Drawing.Size(848, 20);
            this.txtZalacznikNazwa.TabIndex = 110;
            this.txtZalacznikNazwa.Text = "Lista niezapłaconych faktur ";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(7, 363);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(55, 13);
            this.label3.TabIndex = 109;
            this.label3.Text = "Załacznik";
            // 
            // btnWzorzec
            // 
            this.btnWzorzec.Location = new System.Drawing.Point(36, 74);
            this.btnWzorzec.Name = "btnWzorzec";
            this.btnWzorzec.Size = new System.Drawing.Size(144, 23);
            this.btnWzorzec.TabIndex = 108;
            this.btnWzorzec.Text = "Wczytaj wzorzec";
            this.btnWzorzec.UseVisualStyleBackColor = true;
            this.btnWzorzec.Click += new System.EventHandler(this.btnWzorzec_Click);
            // 
            // cbSerwer
            // 
            this.cbSerwer.DataSource = this.bdsXNaszaPoczta;
            this.cbSerwer.DisplayMember = "AdresMail";
            this.cbSerwer.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSerwer.FormattingEnabled = true;
            this.cbSerwer.Location = new System.Drawing.Point(224, 42);
            this.cbSerwer.Name = "cbSerwer";
            this.cbSerwer.Size = new System.Drawing.Size(265, 21);
            this.cbSerwer.TabIndex = 115;
            this.cbSerwer.ValueMember = "IdPoczty";
            // 
            // bdsXNaszaPoczta
            // 
            this.bdsXNaszaPoczta.DataMember = "XNaszaPoczta";
            this.bdsXNaszaPoczta.DataSource = this.dsxNaszaPoczta;
            // 
            // dsxNaszaPoczta
            // 
            this.dsxNaszaPoczta.DataSetName = "DSXNaszaPoczta";
            this.dsxNaszaPoczta.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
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
            this.txtTemat.Location = new System.Drawing.Point(68, 108);
            this.txtTemat.MaxLength = 128;
            this.txtTemat.Name = "txtTemat";
            this.txtTemat.NullText = null;
            this.txtTemat.Size = new System.Drawing.Size(848, 20);
            this.txtTemat.TabIndex = 104;
            this.txtTemat.Tag = null;
            this.txtTemat.Value = "";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(7, 45);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(119, 13);
            this.label4.TabIndex = 114;
            this.label4.Text = "Adres zwrotny nadawcy";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(7, 134);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(34, 13);
            this.label6.TabIndex = 106;
            this.label6.Text = "Treść";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(7, 111);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(40, 13);
            this.label7.TabIndex = 107;
            this.label7.Text = "Temat ";
            // 
            // txtKomentarz
            // 
            this.txtKomentarz.Location = new System.Drawing.Point(68, 131);
            this.txtKomentarz.MaxLength = 2000;
            this.txtKomentarz.Multiline = true;
            this.txtKomentarz.Name = "txtKomentarz";
            this.txtKomentarz.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtKomentarz.Size = new System.Drawing.Size(848, 222);
            this.txtKomentarz.TabIndex = 105;
            // 
            // FrmZaleglosciKth
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(969, 547);
            this.Controls.Add(this.panelDol);
            this.Controls.Add(this.grbMail);
            this.Controls.Add(this.rbnMail);
            this.Controls.Add(this.rbnWydruk);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.cbxSyKth);
            this.Controls.Add(this.tbxNaKth);
            this.Controls.Add(this.cbSySlow);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmZaleglosciKth";
            this.ShowIcon = false;
            this.Text = "Zaległości kontrahenta";
            this.Shown += new System.EventHandler(this.FrmZaleglosciKth_Shown);
            this.panelDol.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cbxSyKth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxNaKth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsXNagObEw)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ds)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsXMedia)).EndInit();
            this.grbMail.ResumeLayout(false);
            this.grbMail.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bdsXNaszaPoczta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsxNaszaPoczta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTemat)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private Infra.Formy.InfraFormExtender ifeExtender;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Panel panelDol;
        private System.Windows.Forms.Button btnAnuluj;
        private Infra.Formy.InfraKthCombo cbxSyKth;
        private Infra.Formy.InfraTextBox tbxNaKth;
        private System.Windows.Forms.ComboBox cbSySlow;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.BindingSource bdsXNagObEw;
        private DSXSlKth ds;
        private System.Windows.Forms.RadioButton rbnWydruk;
        private System.Windows.Forms.RadioButton rbnMail;
        private System.Windows.Forms.ComboBox cbKthMail;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox grbMail;
        private System.Windows.Forms.TextBox txtZalacznikNazwa;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button btnWzorzec;
        private Infra.Formy.InfraTextBox txtTemat;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox txtKomentarz;
        private System.Windows.Forms.ComboBox cbSerwer;
        private System.Windows.Forms.Label label4;
        private Infra.GarmeTor.DSXNaszaPoczta dsxNaszaPoczta;
        private System.Windows.Forms.BindingSource bdsXNaszaPoczta;
        private System.Windows.Forms.BindingSource bdsXMedia;
    }
}
