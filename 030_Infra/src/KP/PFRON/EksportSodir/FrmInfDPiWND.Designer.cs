namespace Infra.KP.PFRON.EksportSodir {
    partial class FrmInfDPiWND {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmInfDPiWND));
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.lblKomentarzDataInf = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.chkCzy1Raz = new System.Windows.Forms.CheckBox();
            this.pskKluczKosztowWynagr = new Infra.Formy.ProstySlownikKontrolka();
            this.infraFormExtender1 = new Infra.Formy.InfraFormExtender(this.components);
            this.pskKluczKosztowZUS = new Infra.Formy.ProstySlownikKontrolka();
            this.txtCzyPracaChroniona = new System.Windows.Forms.TextBox();
            this.ideDataInformacji = new Infra.Formy.InfraDateEdit();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnAnuluj = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.label6 = new System.Windows.Forms.Label();
            this.txtFolder = new Infra.Formy.InfraTextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.txtImieNazwiskoOsoby = new Infra.Formy.InfraTextBox();
            this.ucRokMcObrach = new Infra.KP.Kadry.KPEKP_RENREDOR.Widok.UCRokMiesiacKal();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ideDataInformacji)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtFolder)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtImieNazwiskoOsoby)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(32, 22);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(116, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Okres sprawozdawczy:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(32, 48);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(183, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Klucz kosztów płac - wynagrodzenia:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(32, 74);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(195, 13);
            this.label3.TabIndex = 4;
            this.label3.Text = "Klucz kosztów płac - ZUS pracodawcy:";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(32, 98);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(144, 13);
            this.label4.TabIndex = 6;
            this.label4.Text = "Czy zakład pracy chronionej:";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(32, 125);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(80, 13);
            this.label5.TabIndex = 8;
            this.label5.Text = "Data informacji:";
            // 
            // lblKomentarzDataInf
            // 
            this.lblKomentarzDataInf.AutoSize = true;
            this.lblKomentarzDataInf.Location = new System.Drawing.Point(279, 148);
            this.lblKomentarzDataInf.Name = "lblKomentarzDataInf";
            this.lblKomentarzDataInf.Size = new System.Drawing.Size(372, 13);
            this.lblKomentarzDataInf.TabIndex = 10;
            this.lblKomentarzDataInf.Text = "Do raportu zostaną przyjęte listy płac z datą wypłaty mniejszą niż data raportu";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::Infra.KP.Properties.Resources.informationImage;
            this.pictureBox1.Location = new System.Drawing.Point(257, 145);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(16, 16);
            this.pictureBox1.TabIndex = 6;
            this.pictureBox1.TabStop = false;
            // 
            // chkCzy1Raz
            // 
            this.chkCzy1Raz.AutoSize = true;
            this.chkCzy1Raz.Location = new System.Drawing.Point(257, 173);
            this.chkCzy1Raz.Name = "chkCzy1Raz";
            this.chkCzy1Raz.Size = new System.Drawing.Size(344, 17);
            this.chkCzy1Raz.TabIndex = 11;
            this.chkCzy1Raz.Text = "Zaznacz, jeżeli pierwsza deklaracja lub zmiana danych pracodawcy";
            this.chkCzy1Raz.UseVisualStyleBackColor = true;
            // 
            // pskKluczKosztowWynagr
            // 
            this.pskKluczKosztowWynagr._MaskaInfra = false;
            this.pskKluczKosztowWynagr._NazwaPola = "Klucz kosztów płac - wynagrodzenia";
            this.pskKluczKosztowWynagr.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.pskKluczKosztowWynagr.CzlonPo = "";
            this.pskKluczKosztowWynagr.CzlonPrzed = "";
            this.pskKluczKosztowWynagr.EditMask = null;
            this.pskKluczKosztowWynagr.EditorBackColor = System.Drawing.SystemColors.Window;
            this.pskKluczKosztowWynagr.KlasaDziedzinowa = "Infra.GarmeTor.XKPSlowniki.KPSlKlZal";
            this.pskKluczKosztowWynagr.Location = new System.Drawing.Point(257, 43);
            this.pskKluczKosztowWynagr.MaxLength = 7;
            this.pskKluczKosztowWynagr.Name = "pskKluczKosztowWynagr";
            this.pskKluczKosztowWynagr.NullText = null;
            this.pskKluczKosztowWynagr.PlikDLL = "GarmeTor.dll";
            this.pskKluczKosztowWynagr.Size = new System.Drawing.Size(387, 20);
            this.pskKluczKosztowWynagr.StosunekDlugosci = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.pskKluczKosztowWynagr.StronaBledow = Infra.Formy.StronaWyswietlania.Prawo;
            this.pskKluczKosztowWynagr.StronaOpisu = Infra.Formy.StronaWyswietlania.Prawo;
            this.pskKluczKosztowWynagr.TabIndex = 3;
            this.pskKluczKosztowWynagr.Wartosc = null;
            this.pskKluczKosztowWynagr.OnSzukajClick += new Infra.Formy.Szukaj(this.pskKluczKosztow_OnSzukajClick);
            // 
            // infraFormExtender1
            // 
            this.infraFormExtender1.Location = new System.Drawing.Point(10, 7);
            this.infraFormExtender1.Name = "infraFormExtender1";
            this.infraFormExtender1.Size = new System.Drawing.Size(446, 16);
            this.infraFormExtender1.SupressKeyEvents = false;
            this.infraFormExtender1.TabIndex = 14;
            this.infraFormExtender1.TabStop = false;
            // 
            // pskKluczKosztowZUS
            // 
            this.pskKluczKosztowZUS._MaskaInfra = false;
            this.pskKluczKosztowZUS._NazwaPola = "Klucz kosztów płac - ZUS pracodawcy";
            this.pskKluczKosztowZUS.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.pskKluczKosztowZUS.CzlonPo = "";
            this.pskKluczKosztowZUS.CzlonPrzed = "";
            this.pskKluczKosztowZUS.EditMask = null;
            this.pskKluczKosztowZUS.EditorBackColor = System.Drawing.SystemColors.Window;
            this.pskKluczKosztowZUS.KlasaDziedzinowa = "Infra.GarmeTor.XKPSlowniki.KPSlKlZal";
            this.pskKluczKosztowZUS.Location = new System.Drawing.Point(257, 69);
            this.pskKluczKosztowZUS.MaxLength = 7;
            this.pskKluczKosztowZUS.Name = "pskKluczKosztowZUS";
            this.pskKluczKosztowZUS.NullText = null;
            this.pskKluczKosztowZUS.PlikDLL = "GarmeTor.dll";
            this.pskKluczKosztowZUS.Size = new System.Drawing.Size(387, 20);
            this.pskKluczKosztowZUS.StosunekDlugosci = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.pskKluczKosztowZUS.StronaBledow = Infra.Formy.StronaWyswietlania.Prawo;
            this.pskKluczKosztowZUS.StronaOpisu = Infra.Formy.StronaWyswietlania.Prawo;
            this.pskKluczKosztowZUS.TabIndex = 5;
            this.pskKluczKosztowZUS.Wartosc = null;
            this.pskKluczKosztowZUS.OnSzukajClick += new Infra.Formy.Szukaj(this.pskKluczKosztow_OnSzukajClick);
            // 
            // txtCzyPracaChroniona
            // 
            this.txtCzyPracaChroniona.Location = new System.Drawing.Point(257, 95);
            this.txtCzyPracaChroniona.Name = "txtCzyPracaChroniona";
            this.txtCzyPracaChroniona.ReadOnly = true;
            this.txtCzyPracaChroniona.Size = new System.Drawing.Size(200, 20);
            this.txtCzyPracaChroniona.TabIndex = 7;
            this.txtCzyPracaChroniona.TabStop = false;
            // 
            // ideDataInformacji
            // 
            this.ideDataInformacji._NazwaPola = "Data informacji";
            this.ideDataInformacji._Wymagane = true;
            // 
            // 
            // 
            this.ideDataInformacji.ButtonImages.DropImage = ((System.Drawing.Image)(resources.GetObject("resource.DropImage")));
            this.ideDataInformacji.ButtonImages.ModalImage = ((System.Drawing.Image)(resources.GetObject("resource.ModalImage")));
            this.ideDataInformacji.Calendar.UIStrings.Content = new string[] {
        "&Clear:&Wyczyść",
        "&Today:&Dziś"};
            this.ideDataInformacji.EmptyAsNull = true;
            this.ideDataInformacji.FormatType = C1.Win.C1Input.FormatTypeEnum.LongDatePattern;
            this.ideDataInformacji.Location = new System.Drawing.Point(257, 122);
            this.ideDataInformacji.Name = "ideDataInformacji";
            this.ideDataInformacji.Size = new System.Drawing.Size(200, 20);
            this.ideDataInformacji.TabIndex = 9;
            this.ideDataInformacji.Tag = null;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnAnuluj);
            this.panel1.Controls.Add(this.btnOK);
            this.panel1.Controls.Add(this.infraFormExtender1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 262);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(687, 36);
            this.panel1.TabIndex = 15;
            // 
            // btnAnuluj
            // 
            this.btnAnuluj.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAnuluj.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnAnuluj.Image = Infra.KP.Properties.Resources.button_Anuluj;
            this.btnAnuluj.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnAnuluj.Location = new System.Drawing.Point(600, 6);
            this.btnAnuluj.Name = "btnAnuluj";
            this.btnAnuluj.Size = new System.Drawing.Size(75, 23);
            this.btnAnuluj.TabIndex = 1;
            this.btnAnuluj.Text = "&Anuluj";
            this.btnAnuluj.UseVisualStyleBackColor = true;
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Image = Infra.KP.Properties.Resources.button_OK;
            this.btnOK.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnOK.Location = new System.Drawing.Point(519, 6);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 0;
            this.btnOK.Text = "&OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(32, 199);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(105, 13);
            this.label6.TabIndex = 11;
            this.label6.Text = "Folder zapisu plików:";
            // 
            // txtFolder
            // 
            this.txtFolder._ErrorText = "Proszę wypełnić poprawną wartością.";
            this.txtFolder._NazwaPola = "Folder zapisu plików";
            this.txtFolder._PoleWymagane = true;
            this.txtFolder._PowiekszajPierwszaLitere = false;
            this.txtFolder.EditMask = null;
            // 
            // 
            // 
            this.txtFolder.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
            this.txtFolder.ErrorInfo.ErrorMessageCaption = "Błąd maski";
            this.txtFolder.ErrorInfo.ShowErrorMessage = false;
            this.txtFolder.Location = new System.Drawing.Point(257, 196);
            this.txtFolder.Name = "txtFolder";
            this.txtFolder.NullText = null;
            this.txtFolder.ReadOnly = true;
            this.txtFolder.Size = new System.Drawing.Size(387, 20);
            this.txtFolder.TabIndex = 12;
            this.txtFolder.TabStop = false;
            this.txtFolder.Tag = null;
            this.txtFolder.Value = "";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(32, 226);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(174, 13);
            this.label7.TabIndex = 13;
            this.label7.Text = "Imie i nazwisko osoby podpisującej:";
            // 
            // txtImieNazwiskoOsoby
            // 
            this.txtImieNazwiskoOsoby._ErrorText = "Proszę wypełnić poprawną wartością.";
            this.txtImieNazwiskoOsoby._NazwaPola = "Imie i nazwisko osoby podpisującej";
            this.txtImieNazwiskoOsoby._PoleWymagane = false;
            this.txtImieNazwiskoOsoby._PowiekszajPierwszaLitere = false;
            this.txtImieNazwiskoOsoby.EditMask = null;
            // 
            // 
            // 
            this.txtImieNazwiskoOsoby.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
            this.txtImieNazwiskoOsoby.ErrorInfo.ErrorMessageCaption = "Błąd maski";
            this.txtImieNazwiskoOsoby.ErrorInfo.ShowErrorMessage = false;
            this.txtImieNazwiskoOsoby.Location = new System.Drawing.Point(257, 223);
            this.txtImieNazwiskoOsoby.Name = "txtImieNazwiskoOsoby";
            this.txtImieNazwiskoOsoby.NullText = null;
            this.txtImieNazwiskoOsoby.Size = new System.Drawing.Size(387, 20);
            this.txtImieNazwiskoOsoby.TabIndex = 14;
            this.txtImieNazwiskoOsoby.Tag = null;
            this.txtImieNazwiskoOsoby.Value = "";
            // 
            // ucRokMcObrach
            // 
            this.ucRokMcObrach._NazwaPola = "Miesiąc / rok obrachunkowy";
            this.ucRokMcObrach.Location = new System.Drawing.Point(257, 15);
            this.ucRokMcObrach.Name = "ucRokMcObrach";
            this.ucRokMcObrach.PokazujKomentarz = false;
            this.ucRokMcObrach.Size = new System.Drawing.Size(387, 22);
            this.ucRokMcObrach.TabIndex = 1;
            this.ucRokMcObrach.Uprawnienia = null;
            // 
            // FrmInfDPiWND
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnAnuluj;
            this.ClientSize = new System.Drawing.Size(687, 298);
            this.Controls.Add(this.txtImieNazwiskoOsoby);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.txtFolder);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.ideDataInformacji);
            this.Controls.Add(this.txtCzyPracaChroniona);
            this.Controls.Add(this.pskKluczKosztowZUS);
            this.Controls.Add(this.pskKluczKosztowWynagr);
            this.Controls.Add(this.ucRokMcObrach);
            this.Controls.Add(this.chkCzy1Raz);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.lblKomentarzDataInf);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmInfDPiWND";
            this.Text = "Generowanie plików InfDP i WnD";
            this.Load += new System.EventHandler(this.FrmInfDPiWND_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ideDataInformacji)).EndInit();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtFolder)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtImieNazwiskoOsoby)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label lblKomentarzDataInf;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.CheckBox chkCzy1Raz;
        private Kadry.KPEKP_RENREDOR.Widok.UCRokMiesiacKal ucRokMcObrach;
        private Formy.ProstySlownikKontrolka pskKluczKosztowWynagr;
        private Formy.InfraFormExtender infraFormExtender1;
        private Formy.ProstySlownikKontrolka pskKluczKosztowZUS;
        private System.Windows.Forms.TextBox txtCzyPracaChroniona;
        private Formy.InfraDateEdit ideDataInformacji;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnAnuluj;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Label label6;
        private Formy.InfraTextBox txtFolder;
        private System.Windows.Forms.Label label7;
        private Formy.InfraTextBox txtImieNazwiskoOsoby;
    }
}
