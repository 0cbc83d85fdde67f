namespace Infra.KP.Kadry.KPPLA_WYPLATY_DOK
{
    partial class FrmKPPlaWyplatyDokD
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmKPPlaWyplatyDokD));
            this.cmbWzorDok = new Infra.Formy.InfraCombo();
            this.bdsWzorce = new System.Windows.Forms.BindingSource(this.components);
            this.ds = new DSKPPlaWyplatyDokD();
            this.txtSymbolDziennika = new Infra.Formy.LettersTextBox();
            this.dtpDataDok = new Infra.Formy.InfraDateEdit();
            this.label3 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnAnuluj = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.bdsTypy = new System.Windows.Forms.BindingSource(this.components);
            this.cbObliczSrednie = new System.Windows.Forms.CheckBox();
            this.cbTylkoSkladkiZUS = new System.Windows.Forms.CheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this.tbCelZaswiadczenia = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.bdsWzorce)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ds)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpDataDok)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bdsTypy)).BeginInit();
            this.SuspendLayout();
            // 
            // cmbWzorDok
            // 
            this.cmbWzorDok._NazwaPola = "";
            this.cmbWzorDok._PierwszaWartosc = -1;
            this.cmbWzorDok._Wymagane = true;
            this.cmbWzorDok.BtnSzukajVisible = true;
            this.cmbWzorDok.DataSource = this.bdsWzorce;
            this.cmbWzorDok.DisplayMember = "Opis";
            this.cmbWzorDok.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbWzorDok.FormattingEnabled = true;
            this.cmbWzorDok.Location = new System.Drawing.Point(156, 56);
            this.cmbWzorDok.Name = "cmbWzorDok";
            this.cmbWzorDok.NullText = null;
            this.cmbWzorDok.ReadOnlyBackColor = System.Drawing.SystemColors.Control;
            this.cmbWzorDok.ReadOnlyForeColor = System.Drawing.SystemColors.WindowText;
            this.cmbWzorDok.Size = new System.Drawing.Size(241, 21);
            this.cmbWzorDok.TabIndex = 11;
            this.cmbWzorDok.ValueMember = "Symbol";
            this.cmbWzorDok.BtnSzukajClick += new System.EventHandler(this.cmbWzorDok_BtnSzukajClick);
            // 
            // bdsWzorce
            // 
            this.bdsWzorce.DataMember = "Wzorce";
            this.bdsWzorce.DataSource = this.ds;
            // 
            // ds
            // 
            this.ds.DataSetName = "DSKPPlaWyplatyDokD";
            this.ds.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // txtSymbolDziennika
            // 
            this.txtSymbolDziennika._NazwaPola = "Symbol dziennika pism";
            this.txtSymbolDziennika.FieldReference = "";
            this.txtSymbolDziennika.Location = new System.Drawing.Point(156, 83);
            this.txtSymbolDziennika.MaxLength = 7;
            this.txtSymbolDziennika.Name = "txtSymbolDziennika";
            this.txtSymbolDziennika.Required = true;
            this.txtSymbolDziennika.Size = new System.Drawing.Size(241, 20);
            this.txtSymbolDziennika.TabIndex = 12;
            // 
            // dtpDataDok
            // 
            this.dtpDataDok._NazwaPola = "Data dokumentu";
            this.dtpDataDok._Wymagane = true;
            this.dtpDataDok.ButtonImages.DropImage = ((System.Drawing.Image)(resources.GetObject("resource.DropImage")));
            this.dtpDataDok.ButtonImages.ModalImage = ((System.Drawing.Image)(resources.GetObject("resource.ModalImage")));
            this.dtpDataDok.Calendar.UIStrings.Content = new string[] {
                "&Clear:&Wyczyść",
                "&Today:&Dziś"};
            this.dtpDataDok.EmptyAsNull = true;
            this.dtpDataDok.FormatType = C1.Win.C1Input.FormatTypeEnum.ShortDate;
            this.dtpDataDok.Location = new System.Drawing.Point(156, 30);
            this.dtpDataDok.Name = "dtpDataDok";
            this.dtpDataDok.Size = new System.Drawing.Size(241, 20);
            this.dtpDataDok.TabIndex = 10;
            this.dtpDataDok.Tag = null;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 60);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(88, 13);
            this.label3.TabIndex = 16;
            this.label3.Text = "Wzór dokumentu";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 33);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(86, 13);
            this.label1.TabIndex = 13;
            this.label1.Text = "Data dokumentu";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnAnuluj);
            this.panel1.Controls.Add(this.btnOK);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 204);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(414, 28);
            this.panel1.TabIndex = 14;
            // 
            // btnAnuluj
            // 
            this.btnAnuluj.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAnuluj.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnAnuluj.Image = global::Infra.KP.Properties.Resources.button_Anuluj;
            this.btnAnuluj.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnAnuluj.Location = new System.Drawing.Point(336, 3);
            this.btnAnuluj.Name = "btnAnuluj";
            this.btnAnuluj.Size = new System.Drawing.Size(75, 23);
            this.btnAnuluj.TabIndex = 1;
            this.btnAnuluj.Text = "&Anuluj";
            this.btnAnuluj.UseVisualStyleBackColor = true;
            this.btnAnuluj.Click += new System.EventHandler(this.btnAnuluj_Click);
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Image = global::Infra.KP.Properties.Resources.button_OK;
            this.btnOK.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnOK.Location = new System.Drawing.Point(255, 3);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 0;
            this.btnOK.Text = "&OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 86);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(113, 13);
            this.label4.TabIndex = 17;
            this.label4.Text = "Symbol dziennika pism";
            // 
            // bdsTypy
            // 
            this.bdsTypy.DataMember = "Typy";
            this.bdsTypy.DataSource = this.ds;
            // 
            // cbObliczSrednie
            // 
            this.cbObliczSrednie.AutoSize = true;
            this.cbObliczSrednie.Location = new System.Drawing.Point(156, 110);
            this.cbObliczSrednie.Name = "cbObliczSrednie";
            this.cbObliczSrednie.Size = new System.Drawing.Size(164, 17);
            this.cbObliczSrednie.TabIndex = 18;
            this.cbObliczSrednie.Text = "oblicz średnie wynagrodzenie";
            this.cbObliczSrednie.UseVisualStyleBackColor = true;
            // 
            // cbTylkoSkladkiZUS
            // 
            this.cbTylkoSkladkiZUS.AutoSize = true;
            this.cbTylkoSkladkiZUS.Location = new System.Drawing.Point(156, 134);
            this.cbTylkoSkladkiZUS.Name = "cbTylkoSkladkiZUS";
            this.cbTylkoSkladkiZUS.Size = new System.Drawing.Size(239, 17);
            this.cbTylkoSkladkiZUS.TabIndex = 19;
            this.cbTylkoSkladkiZUS.Text = "wybierz umowy wyłącznie ze składkami ZUS";
            this.cbTylkoSkladkiZUS.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 160);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(136, 13);
            this.label2.TabIndex = 21;
            this.label2.Text = "Cel wydania zaświadczenia";
            // 
            // tbCelZaswiadczenia
            // 
            this.tbCelZaswiadczenia.Location = new System.Drawing.Point(156, 152);
            this.tbCelZaswiadczenia.Name = "tbCelZaswiadczenia";
            this.tbCelZaswiadczenia.Size = new System.Drawing.Size(239, 20);
            this.tbCelZaswiadczenia.TabIndex = 22;
            // 
            // FrmKPPlaWyplatyDokD
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnAnuluj;
            this.ClientSize = new System.Drawing.Size(414, 232);
            this.Controls.Add(this.tbCelZaswiadczenia);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.cbTylkoSkladkiZUS);
            this.Controls.Add(this.cbObliczSrednie);
            this.Controls.Add(this.cmbWzorDok);
            this.Controls.Add(this.txtSymbolDziennika);
            this.Controls.Add(this.dtpDataDok);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.label4);
            this.Name = "FrmKPPlaWyplatyDokD";
            this.Text = "Cechy nowego dokumentu";
            ((System.ComponentModel.ISupportInitialize)(this.bdsWzorce)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ds)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpDataDok)).EndInit();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bdsTypy)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private Infra.Formy.InfraCombo cmbWzorDok;
        private Infra.Formy.LettersTextBox txtSymbolDziennika;
        private Infra.Formy.InfraDateEdit dtpDataDok;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnAnuluj;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.BindingSource bdsTypy;
        private System.Windows.Forms.BindingSource bdsWzorce;
        private DSKPPlaWyplatyDokD ds;
        private System.Windows.Forms.CheckBox cbObliczSrednie;
        private System.Windows.Forms.CheckBox cbTylkoSkladkiZUS;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox tbCelZaswiadczenia;
    }
}
