namespace Infra.KP.Kadry.KPZATR {
    partial class OknoDanychWyliczUrlop {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ComboBox cmbBoxStatusZatrudnionych;
        private System.Windows.Forms.Label labelRok;
        private Infra.Formy.InfraFormExtender infraFormExtender;
        private System.Windows.Forms.Button buttonAnuluj;
        private System.Windows.Forms.NumericUpDown rokNumeric;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.GroupBox groupOpis;
        private System.Windows.Forms.Label label1;
        private Infra.Formy.ProstySlownikKontrolka symbolabsencjiProstySlownik;
        private System.Windows.Forms.Label labelSymbolAbsencji;
        private System.Windows.Forms.CheckBox cbUrlopZalegly;
        private System.Windows.Forms.CheckBox cbLimitBiezacy;
        private System.Windows.Forms.Label labelPostep;
   
        

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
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
            this.cmbBoxStatusZatrudnionych = new System.Windows.Forms.ComboBox();
            this.labelRok = new System.Windows.Forms.Label();
            this.infraFormExtender = new Infra.Formy.InfraFormExtender(this.components);
            this.buttonAnuluj = new System.Windows.Forms.Button();
            this.rokNumeric = new System.Windows.Forms.NumericUpDown();
            this.buttonOK = new System.Windows.Forms.Button();
            this.groupOpis = new System.Windows.Forms.GroupBox();
            this.cbUrlopZalegly = new System.Windows.Forms.CheckBox();
            this.cbLimitBiezacy = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.symbolabsencjiProstySlownik = new Infra.Formy.ProstySlownikKontrolka();
            this.labelSymbolAbsencji = new System.Windows.Forms.Label();
            this.labelPostep = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.rokNumeric)).BeginInit();
            this.groupOpis.SuspendLayout();
            this.SuspendLayout();
            // 
            // cmbBoxStatusZatrudnionych
            // 
            this.cmbBoxStatusZatrudnionych.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBoxStatusZatrudnionych.FormattingEnabled = true;
            this.cmbBoxStatusZatrudnionych.Location = new System.Drawing.Point(131, 19);
            this.cmbBoxStatusZatrudnionych.Name = "cmbBoxStatusZatrudnionych";
            this.cmbBoxStatusZatrudnionych.Size = new System.Drawing.Size(101, 21);
            this.cmbBoxStatusZatrudnionych.TabIndex = 0;
            // 
            // labelRok
            // 
            this.labelRok.AutoSize = true;
            this.labelRok.Location = new System.Drawing.Point(35, 48);
            this.labelRok.Name = "labelRok";
            this.labelRok.Size = new System.Drawing.Size(95, 13);
            this.labelRok.TabIndex = 14;
            this.labelRok.Text = "Rok kalendarzowy";
            // 
            // infraFormExtender
            // 
            this.infraFormExtender.Location = new System.Drawing.Point(0, 146);
            this.infraFormExtender.Name = "infraFormExtender";
            this.infraFormExtender.Size = new System.Drawing.Size(446, 16);
            this.infraFormExtender.SupressKeyEvents = false;
            this.infraFormExtender.TabIndex = 9;
            this.infraFormExtender.TabStop = false;
            this.infraFormExtender.Visible = false;
            // 
            // buttonAnuluj
            // 
            this.buttonAnuluj.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonAnuluj.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonAnuluj.Image = global::Infra.KP.Properties.Resources.button_Anuluj;
            this.buttonAnuluj.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.buttonAnuluj.Location = new System.Drawing.Point(471, 159);
            this.buttonAnuluj.Name = "buttonAnuluj";
            this.buttonAnuluj.Size = new System.Drawing.Size(75, 23);
            this.buttonAnuluj.TabIndex = 8;
            this.buttonAnuluj.Text = "&Anuluj";
            this.buttonAnuluj.UseVisualStyleBackColor = true;
            // 
            // rokNumeric
            // 
            this.rokNumeric.Location = new System.Drawing.Point(131, 44);
            this.rokNumeric.Name = "rokNumeric";
            this.rokNumeric.Size = new System.Drawing.Size(101, 20);
            this.rokNumeric.TabIndex = 2;
            // 
            // buttonOK
            // 
            this.buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonOK.Image = global::Infra.KP.Properties.Resources.button_OK;
            this.buttonOK.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.buttonOK.Location = new System.Drawing.Point(390, 159);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 7;
            this.buttonOK.Text = "&OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // groupOpis
            // 
            this.groupOpis.Controls.Add(this.cbUrlopZalegly);
            this.groupOpis.Controls.Add(this.cbLimitBiezacy);
            this.groupOpis.Controls.Add(this.label1);
            this.groupOpis.Controls.Add(this.rokNumeric);
            this.groupOpis.Controls.Add(this.labelRok);
            this.groupOpis.Controls.Add(this.cmbBoxStatusZatrudnionych);
            this.groupOpis.Controls.Add(this.symbolabsencjiProstySlownik);
            this.groupOpis.Controls.Add(this.labelSymbolAbsencji);
            this.groupOpis.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupOpis.Location = new System.Drawing.Point(0, 0);
            this.groupOpis.Name = "groupOpis";
            this.groupOpis.Size = new System.Drawing.Size(580, 145);
            this.groupOpis.TabIndex = 6;
            this.groupOpis.TabStop = false;
            // 
            // cbUrlopZalegly
            // 
            this.cbUrlopZalegly.AutoSize = true;
            this.cbUrlopZalegly.Checked = true;
            this.cbUrlopZalegly.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbUrlopZalegly.Location = new System.Drawing.Point(131, 118);
            this.cbUrlopZalegly.Name = "cbUrlopZalegly";
            this.cbUrlopZalegly.Size = new System.Drawing.Size(118, 17);
            this.cbUrlopZalegly.TabIndex = 18;
            this.cbUrlopZalegly.Text = "Oblicz urlop zaległy";
            this.cbUrlopZalegly.UseVisualStyleBackColor = true;
            // 
            // cbLimitBiezacy
            // 
            this.cbLimitBiezacy.AutoSize = true;
            this.cbLimitBiezacy.Checked = true;
            this.cbLimitBiezacy.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbLimitBiezacy.Location = new System.Drawing.Point(131, 94);
            this.cbLimitBiezacy.Name = "cbLimitBiezacy";
            this.cbLimitBiezacy.Size = new System.Drawing.Size(114, 17);
            this.cbLimitBiezacy.TabIndex = 17;
            this.cbLimitBiezacy.Text = "Oblicz limit bieżący";
            this.cbLimitBiezacy.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(30, 22);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(97, 13);
            this.label1.TabIndex = 16;
            this.label1.Text = "Status zatrudnienia";
            // 
            // symbolabsencjiProstySlownik
            // 
            this.symbolabsencjiProstySlownik._MaskaInfra = false;
            this.symbolabsencjiProstySlownik._NazwaPola = "Symbol absencji";
            this.symbolabsencjiProstySlownik.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.symbolabsencjiProstySlownik.CzlonPo = "";
            this.symbolabsencjiProstySlownik.CzlonPrzed = "";
            this.symbolabsencjiProstySlownik.EditMask = null;
            this.symbolabsencjiProstySlownik.KlasaDziedzinowa = "Infra.GarmeTor.XSlSkPl";
            this.symbolabsencjiProstySlownik.Location = new System.Drawing.Point(131, 67);
            this.symbolabsencjiProstySlownik.MaxLength = 7;
            this.symbolabsencjiProstySlownik.Name = "symbolabsencjiProstySlownik";
            this.symbolabsencjiProstySlownik.NullText = null;
            this.symbolabsencjiProstySlownik.PlikDLL = "garmetor.dll";
            this.symbolabsencjiProstySlownik.Size = new System.Drawing.Size(431, 20);
            this.symbolabsencjiProstySlownik.StosunekDlugosci = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.symbolabsencjiProstySlownik.StronaBledow = Infra.Formy.StronaWyswietlania.Prawa;
            this.symbolabsencjiProstySlownik.StronaOpisu = Infra.Formy.StronaWyswietlania.Prawa;
            this.symbolabsencjiProstySlownik.TabIndex = 3;
            this.symbolabsencjiProstySlownik.Wartosc = null;
            // 
            // labelSymbolAbsencji
            // 
            this.labelSymbolAbsencji.AutoSize = true;
            this.labelSymbolAbsencji.Location = new System.Drawing.Point(44, 71);
            this.labelSymbolAbsencji.Name = "labelSymbolAbsencji";
            this.labelSymbolAbsencji.Size = new System.Drawing.Size(83, 13);
            this.labelSymbolAbsencji.TabIndex = 15;
            this.labelSymbolAbsencji.Text = "Symbol absencji";
            // 
            // labelPostep
            // 
            this.labelPostep.AutoSize = true;
            this.labelPostep.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.labelPostep.Location = new System.Drawing.Point(312, 168);
            this.labelPostep.Name = "labelPostep";
            this.labelPostep.Size = new System.Drawing.Size(73, 13);
            this.labelPostep.TabIndex = 10;
            this.labelPostep.Text = "labelPostep";
            this.labelPostep.Visible = false;
            // 
            // OknoDanychWyliczUrlop
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonAnuluj;
            this.ClientSize = new System.Drawing.Size(580, 197);
            this.Controls.Add(this.labelPostep);
            this.Controls.Add(this.groupOpis);
            this.Controls.Add(this.infraFormExtender);
            this.Controls.Add(this.buttonAnuluj);
            this.Controls.Add(this.buttonOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "OknoDanychWyliczUrlop";
            this.Text = "Obliczanie urlopów";
            ((System.ComponentModel.ISupportInitialize)(this.rokNumeric)).EndInit();
            this.groupOpis.ResumeLayout(false);
            this.groupOpis.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
