namespace Infra.Mandaty
{
    partial class FrmMDTKaucjeWITDDM
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmMDTKaucjeWITDDM));
            this.panel2 = new System.Windows.Forms.Panel();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnAnuluj = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.dtpDataPrzeks = new Infra.Formy.InfraDateEdit();
            this.dtpDataWplaty = new Infra.Formy.InfraDateEdit();
            this.nudKwota = new Infra.Formy.InfraNumericEdit();
            this.txtNumerProtokolu = new Infra.Formy.InfraTextBox();
            this.txtWB = new Infra.Formy.InfraTextBox();
            this.txtDokWplaty = new Infra.Formy.InfraTextBox();
            this.pskDecyzja = new Infra.Formy.ProstySlownikKontrolka();
            this.pskDluznik = new Infra.Formy.ProstySlownikKontrolka();
            this.label8 = new System.Windows.Forms.Label();
            this.txtUwagi = new Infra.Formy.InfraTextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtpDataPrzeks)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpDataWplaty)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudKwota)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNumerProtokolu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtWB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDokWplaty)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUwagi)).BeginInit();
            this.SuspendLayout();
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.btnOK);
            this.panel2.Controls.Add(this.btnAnuluj);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 376);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(382, 34);
            this.panel2.TabIndex = 8;
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Image = global::Infra.Mandaty.Properties.Resources.button_OK;
            this.btnOK.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnOK.Location = new System.Drawing.Point(223, 6);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 0;
            this.btnOK.Text = "&OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnAnuluj
            // 
            this.btnAnuluj.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAnuluj.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnAnuluj.Image = global::Infra.Mandaty.Properties.Resources.button_Anuluj;
            this.btnAnuluj.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnAnuluj.Location = new System.Drawing.Point(304, 6);
            this.btnAnuluj.Name = "btnAnuluj";
            this.btnAnuluj.Size = new System.Drawing.Size(75, 23);
            this.btnAnuluj.TabIndex = 1;
            this.btnAnuluj.Text = "&Anuluj";
            this.btnAnuluj.UseVisualStyleBackColor = true;
            this.btnAnuluj.Click += new System.EventHandler(this.btnAnuluj_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(9, 226);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(45, 13);
            this.label2.TabIndex = 15;
            this.label2.Text = "Decyzja";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(9, 68);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(91, 13);
            this.label1.TabIndex = 17;
            this.label1.Text = "Dokument wpłaty";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(9, 99);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(25, 13);
            this.label3.TabIndex = 19;
            this.label3.Text = "WB";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(9, 131);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(87, 13);
            this.label4.TabIndex = 21;
            this.label4.Text = "Numer protokołu";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(9, 163);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(37, 13);
            this.label7.TabIndex = 23;
            this.label7.Text = "Kwota";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(9, 194);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(65, 13);
            this.label5.TabIndex = 25;
            this.label5.Text = "Data wpłaty";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(9, 278);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(112, 13);
            this.label6.TabIndex = 27;
            this.label6.Text = "Data przeksięgowania";
            // 
            // dtpDataPrzeks
            // 
            this.dtpDataPrzeks._NazwaPola = "Data przeksięgowania";
            this.dtpDataPrzeks._Wymagane = false;
            this.dtpDataPrzeks.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dtpDataPrzeks.ButtonImages.DropImage = ((System.Drawing.Image)(resources.GetObject("resource.DropImage")));
            this.dtpDataPrzeks.ButtonImages.ModalImage = ((System.Drawing.Image)(resources.GetObject("resource.ModalImage")));
            this.dtpDataPrzeks.Calendar.UIStrings.Content = new string[] {
        "&Clear:&Wyczyść",
        "&Today:&Dziś"};
            this.dtpDataPrzeks.EmptyAsNull = true;
            this.dtpDataPrzeks.FormatType = C1.Win.C1Input.FormatTypeEnum.ShortDateLongTime;
            this.dtpDataPrzeks.Location = new System.Drawing.Point(124, 275);
            this.dtpDataPrzeks.Name = "dtpDataPrzeks";
            this.dtpDataPrzeks.Size = new System.Drawing.Size(243, 20);
            this.dtpDataPrzeks.TabIndex = 7;
            this.dtpDataPrzeks.Tag = null;
            // 
            // dtpDataWplaty
            // 
            this.dtpDataWplaty._NazwaPola = "Data wpłaty";
            this.dtpDataWplaty._Wymagane = true;
            this.dtpDataWplaty.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dtpDataWplaty.ButtonImages.DropImage = ((System.Drawing.Image)(resources.GetObject("resource.DropImage1")));
            this.dtpDataWplaty.ButtonImages.ModalImage = ((System.Drawing.Image)(resources.GetObject("resource.ModalImage1")));
            this.dtpDataWplaty.Calendar.UIStrings.Content = new string[] {
        "&Clear:&Wyczyść",
        "&Today:&Dziś"};
            this.dtpDataWplaty.EmptyAsNull = true;
            this.dtpDataWplaty.FormatType = C1.Win.C1Input.FormatTypeEnum.ShortDateLongTime;
            this.dtpDataWplaty.Location = new System.Drawing.Point(124, 191);
            this.dtpDataWplaty.Name = "dtpDataWplaty";
            this.dtpDataWplaty.Size = new System.Drawing.Size(243, 20);
            this.dtpDataWplaty.TabIndex = 5;
            this.dtpDataWplaty.Tag = null;
            // 
            // nudKwota
            // 
            this.nudKwota._NazwaPola = "Kwota";
            this.nudKwota.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.nudKwota.ButtonImages.DropImage = ((System.Drawing.Image)(resources.GetObject("resource.DropImage2")));
            this.nudKwota.Location = new System.Drawing.Point(124, 160);
            this.nudKwota.Name = "nudKwota";
            this.nudKwota.Size = new System.Drawing.Size(243, 20);
            this.nudKwota.TabIndex = 4;
            this.nudKwota.Tag = null;
            // 
            // txtNumerProtokolu
            // 
            this.txtNumerProtokolu._ErrorText = "Proszę wypełnić poprawną wartością.";
            this.txtNumerProtokolu._NazwaPola = "Numer protokołu";
            this.txtNumerProtokolu._PoleWymagane = true;
            this.txtNumerProtokolu._PowiekszajPierwszaLitere = false;
            this.txtNumerProtokolu.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtNumerProtokolu.EditMask = null;
            this.txtNumerProtokolu.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
            this.txtNumerProtokolu.ErrorInfo.ErrorMessageCaption = "Błąd maski";
            this.txtNumerProtokolu.ErrorInfo.ShowErrorMessage = false;
            this.txtNumerProtokolu.Location = new System.Drawing.Point(124, 128);
            this.txtNumerProtokolu.MaxLength = 128;
            this.txtNumerProtokolu.Name = "txtNumerProtokolu";
            this.txtNumerProtokolu.NullText = null;
            this.txtNumerProtokolu.Size = new System.Drawing.Size(243, 20);
            this.txtNumerProtokolu.TabIndex = 3;
            this.txtNumerProtokolu.Tag = null;
            this.txtNumerProtokolu.Value = "";
            this.txtNumerProtokolu.Enter += new System.EventHandler(this.txtNumerProtokolu_Enter);
            // 
            // txtWB
            // 
            this.txtWB._ErrorText = "Proszę wypełnić poprawną wartością.";
            this.txtWB._NazwaPola = "WB";
            this.txtWB._PoleWymagane = true;
            this.txtWB._PowiekszajPierwszaLitere = false;
            this.txtWB.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtWB.EditMask = null;
            this.txtWB.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
            this.txtWB.ErrorInfo.ErrorMessageCaption = "Błąd maski";
            this.txtWB.ErrorInfo.ShowErrorMessage = false;
            this.txtWB.Location = new System.Drawing.Point(124, 96);
            this.txtWB.MaxLength = 128;
            this.txtWB.Name = "txtWB";
            this.txtWB.NullText = null;
            this.txtWB.Size = new System.Drawing.Size(243, 20);
            this.txtWB.TabIndex = 2;
            this.txtWB.Tag = null;
            this.txtWB.Value = "";
            this.txtWB._CustomValidation += new Infra.Formy.ValidateControl(this.txtWB__CustomValidation);
            // 
            // txtDokWplaty
            // 
            this.txtDokWplaty._ErrorText = "Proszę wypełnić poprawną wartością.";
            this.txtDokWplaty._NazwaPola = "Dokument wpłaty";
            this.txtDokWplaty._PoleWymagane = true;
            this.txtDokWplaty._PowiekszajPierwszaLitere = false;
            this.txtDokWplaty.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtDokWplaty.EditMask = null;
            this.txtDokWplaty.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
            this.txtDokWplaty.ErrorInfo.ErrorMessageCaption = "Błąd maski";
            this.txtDokWplaty.ErrorInfo.ShowErrorMessage = false;
            this.txtDokWplaty.Location = new System.Drawing.Point(124, 65);
            this.txtDokWplaty.MaxLength = 128;
            this.txtDokWplaty.Name = "txtDokWplaty";
            this.txtDokWplaty.NullText = null;
            this.txtDokWplaty.Size = new System.Drawing.Size(243, 20);
            this.txtDokWplaty.TabIndex = 1;
            this.txtDokWplaty.Tag = null;
            this.txtDokWplaty.Value = "";
            // 
            // pskDecyzja
            // 
            this.pskDecyzja._MaskaInfra = false;
            this.pskDecyzja._NazwaPola = "Decyzja";
            this.pskDecyzja.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pskDecyzja.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.pskDecyzja.CzlonPo = "";
            this.pskDecyzja.CzlonPrzed = "";
            this.pskDecyzja.EditMask = null;
            this.pskDecyzja.EditorBackColor = System.Drawing.SystemColors.Window;
            this.pskDecyzja.KlasaDziedzinowa = "Infra.Mandaty.MDTDecyzjeWITD";
            this.pskDecyzja.Location = new System.Drawing.Point(124, 223);
            this.pskDecyzja.MaxLength = 128;
            this.pskDecyzja.Name = "pskDecyzja";
            this.pskDecyzja.NullText = null;
            this.pskDecyzja.PlikDLL = "Mandaty.dll";
            this.pskDecyzja.Size = new System.Drawing.Size(263, 40);
            this.pskDecyzja.StosunekDlugosci = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.pskDecyzja.StronaBledow = Infra.Formy.StronaWyswietlania.NazwaPola;
            this.pskDecyzja.TabIndex = 6;
            this.pskDecyzja.Wartosc = null;
            this.pskDecyzja.Wymagane = false;
            this.pskDecyzja.OnSzukajClick += new Infra.Formy.Szukaj(this.pskDecyzja_OnSzukajClick);
            this.pskDecyzja._CustomValidation += new Infra.Formy.ValidateControl(this.pskDecyzja__CustomValidation);
            // 
            // pskDluznik
            // 
            this.pskDluznik._MaskaInfra = false;
            this.pskDluznik._NazwaPola = "Dłużnik";
            this.pskDluznik.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pskDluznik.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.pskDluznik.CzlonPo = "";
            this.pskDluznik.CzlonPrzed = "";
            this.pskDluznik.EditMask = null;
            this.pskDluznik.EditorBackColor = System.Drawing.SystemColors.Window;
            this.pskDluznik.KlasaDziedzinowa = "Infra.Mandaty.MDTDluznicyWITD";
            this.pskDluznik.Location = new System.Drawing.Point(124, 12);
            this.pskDluznik.MaxLength = 22;
            this.pskDluznik.Name = "pskDluznik";
            this.pskDluznik.NullText = null;
            this.pskDluznik.PlikDLL = "Mandaty.dll";
            this.pskDluznik.Size = new System.Drawing.Size(263, 40);
            this.pskDluznik.StosunekDlugosci = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.pskDluznik.StronaBledow = Infra.Formy.StronaWyswietlania.NazwaPola;
            this.pskDluznik.TabIndex = 0;
            this.pskDluznik.Wartosc = null;
            this.pskDluznik.OnSzukajClick += new Infra.Formy.Szukaj(this.pskDluznik_OnSzukajClick);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(9, 15);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(44, 13);
            this.label8.TabIndex = 29;
            this.label8.Text = "Dłużnik";
            // 
            // txtUwagi
            // 
            this.txtUwagi._ErrorText = "Proszę wypełnić poprawną wartością.";
            this.txtUwagi._NazwaPola = "Uwagi";
            this.txtUwagi._PoleWymagane = false;
            this.txtUwagi._PowiekszajPierwszaLitere = false;
            this.txtUwagi.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtUwagi.EditMask = null;
            this.txtUwagi.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
            this.txtUwagi.ErrorInfo.ErrorMessageCaption = "Błąd maski";
            this.txtUwagi.ErrorInfo.ShowErrorMessage = false;
            this.txtUwagi.Location = new System.Drawing.Point(124, 307);
            this.txtUwagi.MaxLength = 128;
            this.txtUwagi.Multiline = true;
            this.txtUwagi.Name = "txtUwagi";
            this.txtUwagi.NullText = null;
            this.txtUwagi.Size = new System.Drawing.Size(243, 61);
            this.txtUwagi.TabIndex = 32;
            this.txtUwagi.Tag = null;
            this.txtUwagi.Value = "";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(9, 310);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(37, 13);
            this.label9.TabIndex = 33;
            this.label9.Text = "Uwagi";
            // 
            // FrmMDTKaucjeWITDDM
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnAnuluj;
            this.ClientSize = new System.Drawing.Size(382, 410);
            this.ControlBox = false;
            this.Controls.Add(this.txtUwagi);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.pskDluznik);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.dtpDataPrzeks);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.dtpDataWplaty);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.nudKwota);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.txtNumerProtokolu);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.txtWB);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txtDokWplaty);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.pskDecyzja);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.panel2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmMDTKaucjeWITDDM";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "Kaucja WITD - ";
            this.Load += new System.EventHandler(this.FrmMDTKaucjeDM_Load);
            this.Shown += new System.EventHandler(this.FrmMDTKaucjeDM_Shown);
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dtpDataPrzeks)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpDataWplaty)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudKwota)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNumerProtokolu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtWB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDokWplaty)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUwagi)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnAnuluj;
        private Formy.ProstySlownikKontrolka pskDecyzja;
        private System.Windows.Forms.Label label2;
        private Formy.InfraTextBox txtDokWplaty;
        private System.Windows.Forms.Label label1;
        private Formy.InfraTextBox txtWB;
        private System.Windows.Forms.Label label3;
        private Formy.InfraTextBox txtNumerProtokolu;
        private System.Windows.Forms.Label label4;
        private Formy.InfraNumericEdit nudKwota;
        private System.Windows.Forms.Label label7;
        private Formy.InfraDateEdit dtpDataWplaty;
        private System.Windows.Forms.Label label5;
        private Formy.InfraDateEdit dtpDataPrzeks;
        private System.Windows.Forms.Label label6;
        private Formy.ProstySlownikKontrolka pskDluznik;
        private System.Windows.Forms.Label label8;
        private Formy.InfraTextBox txtUwagi;
        private System.Windows.Forms.Label label9;
    }
}
