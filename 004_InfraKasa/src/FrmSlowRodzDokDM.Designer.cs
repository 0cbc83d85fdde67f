namespace Infra.Kasa
{
    partial class FrmSlowRodzDokDM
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
            C1.Win.C1List.Style style1 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style2 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style3 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style4 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style5 = new C1.Win.C1List.Style();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmSlowRodzDokDM));
            C1.Win.C1List.Style style6 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style7 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style8 = new C1.Win.C1List.Style();
            this.panel1 = new System.Windows.Forms.Panel();
            this.ifeExtender = new Infra.Formy.InfraFormExtender(this.components);
            this.btnAnuluj = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.tbNazwaRejestru = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.rbPrzychod = new System.Windows.Forms.RadioButton();
            this.rbRozchod = new System.Windows.Forms.RadioButton();
            this.label4 = new System.Windows.Forms.Label();
            this.dbNumWlasna = new System.Windows.Forms.CheckBox();
            this.cbDrukowac = new System.Windows.Forms.CheckBox();
            this.lbIloscEgzemplarzy = new System.Windows.Forms.Label();
            this.tbIloscEgz = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.cbZakres = new System.Windows.Forms.ComboBox();
            this.tbSymbDok = new Infra.Formy.InfraTextBox();
            this.tnDokNazwa = new Infra.Formy.InfraTextBox();
            this.lblNumWlasna = new System.Windows.Forms.Label();
            this.tbNrWlasny = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.cbFKSchematyWykaz = new Infra.Formy.InfraC1Combo();
            this.bdsFKSchematy = new System.Windows.Forms.BindingSource(this.components);
            this.ds = new DSSlowRodzDokum();
            this.bds = new System.Windows.Forms.BindingSource(this.components);
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbSymbDok)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tnDokNazwa)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbFKSchematyWykaz)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsFKSchematy)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ds)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bds)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(240)))), ((int)(((byte)(180)))));
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel1.Controls.Add(this.ifeExtender);
            this.panel1.Controls.Add(this.btnAnuluj);
            this.panel1.Controls.Add(this.btnOk);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 357);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(486, 48);
            this.panel1.TabIndex = 18;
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
            this.btnAnuluj.Location = new System.Drawing.Point(395, 11);
            this.btnAnuluj.Name = "btnAnuluj";
            this.btnAnuluj.Size = new System.Drawing.Size(75, 23);
            this.btnAnuluj.TabIndex = 1;
            this.btnAnuluj.Text = "&Anuluj";
            this.btnAnuluj.UseVisualStyleBackColor = true;
            // 
            // btnOk
            // 
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOk.Location = new System.Drawing.Point(314, 11);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 0;
            this.btnOk.Text = "&OK";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel2.Controls.Add(this.label2);
            this.panel2.Controls.Add(this.tbNazwaRejestru);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(486, 46);
            this.panel2.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(13, 14);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(31, 13);
            this.label2.TabIndex = 0;
            this.label2.Text = "Kasa";
            // 
            // tbNazwaRejestru
            // 
            this.tbNazwaRejestru.Location = new System.Drawing.Point(50, 11);
            this.tbNazwaRejestru.Name = "tbNazwaRejestru";
            this.tbNazwaRejestru.ReadOnly = true;
            this.tbNazwaRejestru.Size = new System.Drawing.Size(407, 20);
            this.tbNazwaRejestru.TabIndex = 1;
            this.tbNazwaRejestru.TabStop = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(27, 79);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(149, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Symbol dokumentu kasowego";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(27, 105);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(96, 13);
            this.label3.TabIndex = 3;
            this.label3.Text = "Nazwa dokumentu";
            // 
            // rbPrzychod
            // 
            this.rbPrzychod.AutoSize = true;
            this.rbPrzychod.Checked = true;
            this.rbPrzychod.Location = new System.Drawing.Point(238, 128);
            this.rbPrzychod.Name = "rbPrzychod";
            this.rbPrzychod.Size = new System.Drawing.Size(68, 17);
            this.rbPrzychod.TabIndex = 6;
            this.rbPrzychod.TabStop = true;
            this.rbPrzychod.Text = "przychód";
            this.rbPrzychod.UseVisualStyleBackColor = true;
            // 
            // rbRozchod
            // 
            this.rbRozchod.AutoSize = true;
            this.rbRozchod.Location = new System.Drawing.Point(312, 128);
            this.rbRozchod.Name = "rbRozchod";
            this.rbRozchod.Size = new System.Drawing.Size(63, 17);
            this.rbRozchod.TabIndex = 7;
            this.rbRozchod.Text = "rozchód";
            this.rbRozchod.UseVisualStyleBackColor = true;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(27, 135);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(52, 13);
            this.label4.TabIndex = 5;
            this.label4.Text = "Działanie";
            // 
            // dbNumWlasna
            // 
            this.dbNumWlasna.AutoSize = true;
            this.dbNumWlasna.Location = new System.Drawing.Point(30, 160);
            this.dbNumWlasna.Name = "dbNumWlasna";
            this.dbNumWlasna.Size = new System.Drawing.Size(171, 17);
            this.dbNumWlasna.TabIndex = 8;
            this.dbNumWlasna.Text = "Numeracja własna dokumentu";
            this.dbNumWlasna.UseVisualStyleBackColor = true;
            this.dbNumWlasna.CheckedChanged += new System.EventHandler(this.dbNumWlasna_CheckedChanged);
            // 
            // cbDrukowac
            // 
            this.cbDrukowac.AutoSize = true;
            this.cbDrukowac.Location = new System.Drawing.Point(30, 239);
            this.cbDrukowac.Name = "cbDrukowac";
            this.cbDrukowac.Size = new System.Drawing.Size(75, 17);
            this.cbDrukowac.TabIndex = 11;
            this.cbDrukowac.Text = "Drukować";
            this.cbDrukowac.UseVisualStyleBackColor = true;
            this.cbDrukowac.CheckedChanged += new System.EventHandler(this.cbDrukowac_CheckedChanged);
            // 
            // lbIloscEgzemplarzy
            // 
            this.lbIloscEgzemplarzy.AutoSize = true;
            this.lbIloscEgzemplarzy.Location = new System.Drawing.Point(51, 259);
            this.lbIloscEgzemplarzy.Name = "lbIloscEgzemplarzy";
            this.lbIloscEgzemplarzy.Size = new System.Drawing.Size(90, 13);
            this.lbIloscEgzemplarzy.TabIndex = 12;
            this.lbIloscEgzemplarzy.Text = "Ilość egzemplarzy";
            this.lbIloscEgzemplarzy.Visible = false;
            // 
            // tbIloscEgz
            // 
            this.tbIloscEgz.Location = new System.Drawing.Point(415, 256);
            this.tbIloscEgz.MaxLength = 5;
            this.tbIloscEgz.Name = "tbIloscEgz";
            this.tbIloscEgz.Size = new System.Drawing.Size(43, 20);
            this.tbIloscEgz.TabIndex = 13;
            this.tbIloscEgz.Visible = false;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(27, 333);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(175, 13);
            this.label5.TabIndex = 16;
            this.label5.Text = "Zakres transakcji rozrachunkowych";
            // 
            // cbZakres
            // 
            this.cbZakres.FormattingEnabled = true;
            this.cbZakres.Items.AddRange(new object[] {
            "Wszystkie",
            "Należności",
            "Zobowiązania"});
            this.cbZakres.Location = new System.Drawing.Point(238, 330);
            this.cbZakres.Name = "cbZakres";
            this.cbZakres.Size = new System.Drawing.Size(220, 21);
            this.cbZakres.TabIndex = 17;
            this.cbZakres.Text = "Wszystkie";
            // 
            // tbSymbDok
            // 
            this.tbSymbDok._ErrorText = "Proszę wpisać symbol dokumentu";
            this.tbSymbDok._NazwaPola = "Symbol dokumentu kasowego";
            this.tbSymbDok._PoleWymagane = true;
            this.tbSymbDok._PowiekszajPierwszaLitere = false;
            this.tbSymbDok.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.tbSymbDok.EditMask = null;
            this.tbSymbDok.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
            this.tbSymbDok.ErrorInfo.ErrorMessageCaption = "Błąd maski";
            this.tbSymbDok.ErrorInfo.ShowErrorMessage = false;
            this.tbSymbDok.Location = new System.Drawing.Point(238, 76);
            this.tbSymbDok.MaxLength = 4;
            this.tbSymbDok.Name = "tbSymbDok";
            this.tbSymbDok.NullText = null;
            this.tbSymbDok.Size = new System.Drawing.Size(220, 20);
            this.tbSymbDok.TabIndex = 2;
            this.tbSymbDok.Tag = null;
            this.tbSymbDok.Value = "";
            // 
            // tnDokNazwa
            // 
            this.tnDokNazwa._ErrorText = "Proszę wpisać nazwę dokumentu";
            this.tnDokNazwa._NazwaPola = "Nazwa dokumentu";
            this.tnDokNazwa._PoleWymagane = true;
            this.tnDokNazwa._PowiekszajPierwszaLitere = true;
            this.tnDokNazwa.EditMask = null;
            this.tnDokNazwa.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
            this.tnDokNazwa.ErrorInfo.ErrorMessageCaption = "Błąd maski";
            this.tnDokNazwa.ErrorInfo.ShowErrorMessage = false;
            this.tnDokNazwa.Location = new System.Drawing.Point(238, 102);
            this.tnDokNazwa.MaxLength = 30;
            this.tnDokNazwa.Name = "tnDokNazwa";
            this.tnDokNazwa.NullText = null;
            this.tnDokNazwa.Size = new System.Drawing.Size(220, 20);
            this.tnDokNazwa.TabIndex = 4;
            this.tnDokNazwa.Tag = null;
            this.tnDokNazwa.Value = "";
            // 
            // lblNumWlasna
            // 
            this.lblNumWlasna.Location = new System.Drawing.Point(51, 184);
            this.lblNumWlasna.Name = "lblNumWlasna";
            this.lblNumWlasna.Size = new System.Drawing.Size(358, 43);
            this.lblNumWlasna.TabIndex = 9;
            this.lblNumWlasna.Text = "Numer ostatniego wystawionego dokumentu, po którym rozpocząć \r\nnumerację";
            this.lblNumWlasna.Visible = false;
            // 
            // tbNrWlasny
            // 
            this.tbNrWlasny.Location = new System.Drawing.Point(415, 195);
            this.tbNrWlasny.MaxLength = 5;
            this.tbNrWlasny.Name = "tbNrWlasny";
            this.tbNrWlasny.Size = new System.Drawing.Size(43, 20);
            this.tbNrWlasny.TabIndex = 10;
            this.tbNrWlasny.Visible = false;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(27, 300);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(195, 13);
            this.label6.TabIndex = 14;
            this.label6.Text = "Symbol schematu dekretacji dokumentu";
            // 
            // cbFKSchematyWykaz
            // 
            this.cbFKSchematyWykaz._NazwaPola = "";
            this.cbFKSchematyWykaz._PierwszaWartosc = -1;
            this.cbFKSchematyWykaz._PozwalajNaPustyWybor = true;
            this.cbFKSchematyWykaz._Wymagane = false;
            this.cbFKSchematyWykaz.AddItemSeparator = ';';
            this.cbFKSchematyWykaz.BtnSzukajVisible = true;
            this.cbFKSchematyWykaz.Caption = "";
            this.cbFKSchematyWykaz.CaptionHeight = 17;
            this.cbFKSchematyWykaz.CaptionStyle = style1;
            this.cbFKSchematyWykaz.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.cbFKSchematyWykaz.ColumnCaptionHeight = 17;
            this.cbFKSchematyWykaz.ColumnFooterHeight = 17;
            this.cbFKSchematyWykaz.ContentHeight = 15;
            this.cbFKSchematyWykaz.DataSource = this.bdsFKSchematy;
            this.cbFKSchematyWykaz.DeadAreaBackColor = System.Drawing.Color.Empty;
            this.cbFKSchematyWykaz.DisplayMember = "NzSchematu";
            this.cbFKSchematyWykaz.EditorBackColor = System.Drawing.SystemColors.Window;
            this.cbFKSchematyWykaz.EditorFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.cbFKSchematyWykaz.EditorForeColor = System.Drawing.SystemColors.WindowText;
            this.cbFKSchematyWykaz.EditorHeight = 15;
            this.cbFKSchematyWykaz.EvenRowStyle = style2;
            this.cbFKSchematyWykaz.FooterStyle = style3;
            this.cbFKSchematyWykaz.HeadingStyle = style4;
            this.cbFKSchematyWykaz.HighLightRowStyle = style5;
            this.cbFKSchematyWykaz.Images.Add(((System.Drawing.Image)(resources.GetObject("cbFKSchematyWykaz.Images"))));
            this.cbFKSchematyWykaz.ItemHeight = 15;
            this.cbFKSchematyWykaz.KolumnaOpisu = null;
            this.cbFKSchematyWykaz.KontrolkaOpisu = null;
            this.cbFKSchematyWykaz.Location = new System.Drawing.Point(238, 296);
            this.cbFKSchematyWykaz.MatchEntryTimeout = ((long)(2000));
            this.cbFKSchematyWykaz.MaxDropDownItems = ((short)(5));
            this.cbFKSchematyWykaz.MaxLength = 32767;
            this.cbFKSchematyWykaz.MouseCursor = System.Windows.Forms.Cursors.Default;
            this.cbFKSchematyWykaz.Name = "cbFKSchematyWykaz";
            this.cbFKSchematyWykaz.NullText = null;
            this.cbFKSchematyWykaz.OddRowStyle = style6;
            this.cbFKSchematyWykaz.ReadOnlyBackColor = System.Drawing.SystemColors.Control;
            this.cbFKSchematyWykaz.ReadOnlyForeColor = System.Drawing.SystemColors.WindowText;
            this.cbFKSchematyWykaz.RowDivider.Color = System.Drawing.Color.DarkGray;
            this.cbFKSchematyWykaz.RowDivider.Style = C1.Win.C1List.LineStyleEnum.None;
            this.cbFKSchematyWykaz.RowSubDividerColor = System.Drawing.Color.DarkGray;
            this.cbFKSchematyWykaz.SelectedStyle = style7;
            this.cbFKSchematyWykaz.Size = new System.Drawing.Size(220, 21);
            this.cbFKSchematyWykaz.Style = style8;
            this.cbFKSchematyWykaz.TabIndex = 15;
            this.cbFKSchematyWykaz.ValueMember = "SySchematu";
            this.cbFKSchematyWykaz.BtnSzukajClick += new System.EventHandler(this.cbFKSchematyWykaz_BtnSzukajClick);
            this.cbFKSchematyWykaz.PropBag = resources.GetString("cbFKSchematyWykaz.PropBag");
            // 
            // bdsFKSchematy
            // 
            this.bdsFKSchematy.DataMember = "FKSchematyWykaz";
            this.bdsFKSchematy.DataSource = this.ds;
            // 
            // ds
            // 
            this.ds.DataSetName = "DSSlowRodzDokum";
            this.ds.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // bds
            // 
            this.bds.DataMember = "FKRozrachTran";
            this.bds.DataSource = this.ds;
            // 
            // FrmSlowRodzDokDM
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnAnuluj;
            this.ClientSize = new System.Drawing.Size(486, 405);
            this.Controls.Add(this.cbFKSchematyWykaz);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.tbNrWlasny);
            this.Controls.Add(this.lblNumWlasna);
            this.Controls.Add(this.tnDokNazwa);
            this.Controls.Add(this.tbSymbDok);
            this.Controls.Add(this.cbZakres);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.tbIloscEgz);
            this.Controls.Add(this.lbIloscEgzemplarzy);
            this.Controls.Add(this.cbDrukowac);
            this.Controls.Add(this.dbNumWlasna);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.rbRozchod);
            this.Controls.Add(this.rbPrzychod);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmSlowRodzDokDM";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Slownik rodzajów dokumentów";
            this.Shown += new System.EventHandler(this.FrmSlowRodzDokDM_Shown);
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbSymbDok)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tnDokNazwa)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbFKSchematyWykaz)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsFKSchematy)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ds)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bds)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Panel panel1;
        private Infra.Formy.InfraFormExtender ifeExtender;
        private System.Windows.Forms.Button btnAnuluj;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox tbNazwaRejestru;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.RadioButton rbPrzychod;
        private System.Windows.Forms.RadioButton rbRozchod;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.CheckBox dbNumWlasna;
        private System.Windows.Forms.CheckBox cbDrukowac;
        private System.Windows.Forms.Label lbIloscEgzemplarzy;
        private System.Windows.Forms.TextBox tbIloscEgz;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox cbZakres;
        private System.Windows.Forms.BindingSource bds;
        private DSSlowRodzDokum ds;
        private Infra.Formy.InfraTextBox tbSymbDok;
        private Infra.Formy.InfraTextBox tnDokNazwa;
        private System.Windows.Forms.Label lblNumWlasna;
        private System.Windows.Forms.TextBox tbNrWlasny;
        private System.Windows.Forms.Label label6;
        private Infra.Formy.InfraC1Combo cbFKSchematyWykaz;
        private System.Windows.Forms.BindingSource bdsFKSchematy;
    }
}
