namespace Infra.Zentenor
{
    partial class FrmAMPolisyDM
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmAMPolisyDM));
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnAnuluj = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.txtNumer = new Infra.Formy.InfraTextBox();
            this.dtpDataOd = new Infra.Formy.InfraDateEdit();
            this.dtpDataDo = new Infra.Formy.InfraDateEdit();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.txtTU = new Infra.Formy.InfraTextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtNazwa = new Infra.Formy.InfraTextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txtOpis = new Infra.Formy.InfraTextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.nudSkladka = new Infra.Formy.InfraNumericEdit();
            this.label7 = new System.Windows.Forms.Label();
            this.btnWniosek = new System.Windows.Forms.Button();
            this.label8 = new System.Windows.Forms.Label();
            this.cmbWskWartUb = new System.Windows.Forms.ComboBox();
            this.bdsWskWartUb = new System.Windows.Forms.BindingSource(this.components);
            this.label9 = new System.Windows.Forms.Label();
            this.cmbWskStawki = new System.Windows.Forms.ComboBox();
            this.bdsWskStawki = new System.Windows.Forms.BindingSource(this.components);
            this.lblProcentSkladkiDlaPolisy = new System.Windows.Forms.Label();
            this.numProcentStawki = new Infra.Formy.InfraNumericEdit();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtNumer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpDataOd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpDataDo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTU)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNazwa)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtOpis)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudSkladka)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsWskWartUb)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsWskStawki)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numProcentStawki)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnAnuluj);
            this.panel1.Controls.Add(this.btnOK);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 419);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(599, 29);
            this.panel1.TabIndex = 16;
            // 
            // btnAnuluj
            // 
            this.btnAnuluj.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAnuluj.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnAnuluj.Image = global::Infra.Zentenor.Properties.Resources.button_Anuluj;
            this.btnAnuluj.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnAnuluj.Location = new System.Drawing.Point(521, 3);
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
            this.btnOK.Image = global::Infra.Zentenor.Properties.Resources.button_OK1;
            this.btnOK.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnOK.Location = new System.Drawing.Point(440, 3);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 0;
            this.btnOK.Text = "&OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(38, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Numer";
            // 
            // txtNumer
            // 
            this.txtNumer._ErrorText = "Proszę wypełnić poprawną wartością.";
            this.txtNumer._NazwaPola = "Numer";
            this.txtNumer._PoleWymagane = true;
            this.txtNumer._PowiekszajPierwszaLitere = false;
            this.txtNumer.EditMask = null;
            this.txtNumer.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
            this.txtNumer.ErrorInfo.ErrorMessageCaption = "Błąd maski";
            this.txtNumer.ErrorInfo.ShowErrorMessage = false;
            this.txtNumer.Location = new System.Drawing.Point(78, 6);
            this.txtNumer.MaxLength = 128;
            this.txtNumer.Name = "txtNumer";
            this.txtNumer.NullText = null;
            this.txtNumer.Size = new System.Drawing.Size(204, 20);
            this.txtNumer.TabIndex = 1;
            this.txtNumer.Tag = null;
            this.txtNumer.Value = "";
            // 
            // dtpDataOd
            // 
            this.dtpDataOd._NazwaPola = "Data od";
            this.dtpDataOd._Wymagane = true;
            this.dtpDataOd.ButtonImages.DropImage = ((System.Drawing.Image)(resources.GetObject("resource.DropImage")));
            this.dtpDataOd.ButtonImages.ModalImage = ((System.Drawing.Image)(resources.GetObject("resource.ModalImage")));
            this.dtpDataOd.Calendar.UIStrings.Content = new string[] {
        "&Clear:&Wyczyść",
        "&Today:&Dziś"};
            this.dtpDataOd.EmptyAsNull = true;
            this.dtpDataOd.FormatType = C1.Win.C1Input.FormatTypeEnum.LongDate;
            this.dtpDataOd.Location = new System.Drawing.Point(78, 36);
            this.dtpDataOd.Name = "dtpDataOd";
            this.dtpDataOd.Size = new System.Drawing.Size(107, 20);
            this.dtpDataOd.TabIndex = 4;
            this.dtpDataOd.Tag = null;
            // 
            // dtpDataDo
            // 
            this.dtpDataDo._NazwaPola = "Data do";
            this.dtpDataDo._Wymagane = true;
            this.dtpDataDo.ButtonImages.DropImage = ((System.Drawing.Image)(resources.GetObject("resource.DropImage1")));
            this.dtpDataDo.ButtonImages.ModalImage = ((System.Drawing.Image)(resources.GetObject("resource.ModalImage1")));
            this.dtpDataDo.Calendar.UIStrings.Content = new string[] {
        "&Clear:&Wyczyść",
        "&Today:&Dziś"};
            this.dtpDataDo.EmptyAsNull = true;
            this.dtpDataDo.FormatType = C1.Win.C1Input.FormatTypeEnum.LongDate;
            this.dtpDataDo.Location = new System.Drawing.Point(78, 67);
            this.dtpDataDo.Name = "dtpDataDo";
            this.dtpDataDo.Size = new System.Drawing.Size(107, 20);
            this.dtpDataDo.TabIndex = 6;
            this.dtpDataDo.Tag = null;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 39);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(45, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "Data od";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 70);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(45, 13);
            this.label3.TabIndex = 5;
            this.label3.Text = "Data do";
            // 
            // txtTU
            // 
            this.txtTU._ErrorText = "Proszę wypełnić poprawną wartością.";
            this.txtTU._NazwaPola = "Numer";
            this.txtTU._PoleWymagane = false;
            this.txtTU._PowiekszajPierwszaLitere = false;
            this.txtTU.EditMask = null;
            this.txtTU.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
            this.txtTU.ErrorInfo.ErrorMessageCaption = "Błąd maski";
            this.txtTU.ErrorInfo.ShowErrorMessage = false;
            this.txtTU.Location = new System.Drawing.Point(78, 98);
            this.txtTU.MaxLength = 128;
            this.txtTU.Name = "txtTU";
            this.txtTU.NullText = null;
            this.txtTU.Size = new System.Drawing.Size(204, 20);
            this.txtTU.TabIndex = 8;
            this.txtTU.Tag = null;
            this.txtTU.Value = "";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 101);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(31, 13);
            this.label4.TabIndex = 7;
            this.label4.Text = "T. U.";
            // 
            // txtNazwa
            // 
            this.txtNazwa._ErrorText = "Proszę wypełnić poprawną wartością.";
            this.txtNazwa._NazwaPola = "Numer";
            this.txtNazwa._PoleWymagane = false;
            this.txtNazwa._PowiekszajPierwszaLitere = false;
            this.txtNazwa.EditMask = null;
            this.txtNazwa.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
            this.txtNazwa.ErrorInfo.ErrorMessageCaption = "Błąd maski";
            this.txtNazwa.ErrorInfo.ShowErrorMessage = false;
            this.txtNazwa.Location = new System.Drawing.Point(78, 130);
            this.txtNazwa.MaxLength = 1024;
            this.txtNazwa.Name = "txtNazwa";
            this.txtNazwa.NullText = null;
            this.txtNazwa.Size = new System.Drawing.Size(386, 20);
            this.txtNazwa.TabIndex = 10;
            this.txtNazwa.Tag = null;
            this.txtNazwa.Value = "";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(12, 133);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(40, 13);
            this.label5.TabIndex = 9;
            this.label5.Text = "Nazwa";
            // 
            // txtOpis
            // 
            this.txtOpis._ErrorText = "Proszę wypełnić poprawną wartością.";
            this.txtOpis._NazwaPola = "Opis";
            this.txtOpis._PoleWymagane = false;
            this.txtOpis._PowiekszajPierwszaLitere = false;
            this.txtOpis.EditMask = null;
            this.txtOpis.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
            this.txtOpis.ErrorInfo.ErrorMessageCaption = "Błąd maski";
            this.txtOpis.ErrorInfo.ShowErrorMessage = false;
            this.txtOpis.Location = new System.Drawing.Point(78, 199);
            this.txtOpis.MaxLength = 2048;
            this.txtOpis.Multiline = true;
            this.txtOpis.Name = "txtOpis";
            this.txtOpis.NullText = null;
            this.txtOpis.Size = new System.Drawing.Size(386, 65);
            this.txtOpis.TabIndex = 14;
            this.txtOpis.Tag = null;
            this.txtOpis.Value = "";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(12, 202);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(28, 13);
            this.label6.TabIndex = 13;
            this.label6.Text = "Opis";
            // 
            // nudSkladka
            // 
            this.nudSkladka._NazwaPola = "Składka";
            this.nudSkladka.ButtonImages.DropImage = ((System.Drawing.Image)(resources.GetObject("resource.DropImage2")));
            this.nudSkladka.Location = new System.Drawing.Point(78, 163);
            this.nudSkladka.Name = "nudSkladka";
            this.nudSkladka.Size = new System.Drawing.Size(204, 20);
            this.nudSkladka.TabIndex = 12;
            this.nudSkladka.Tag = null;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(12, 166);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(48, 13);
            this.label7.TabIndex = 11;
            this.label7.Text = "Składka";
            // 
            // btnWniosek
            // 
            this.btnWniosek.Location = new System.Drawing.Point(305, 4);
            this.btnWniosek.Name = "btnWniosek";
            this.btnWniosek.Size = new System.Drawing.Size(75, 23);
            this.btnWniosek.TabIndex = 2;
            this.btnWniosek.Text = "Wniosek";
            this.btnWniosek.UseVisualStyleBackColor = true;
            this.btnWniosek.Click += new System.EventHandler(this.btnWniosek_Click);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(18, 28);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(148, 13);
            this.label8.TabIndex = 0;
            this.label8.Text = "Wsk. wartości ubezpieczenia:";
            // 
            // cmbWskWartUb
            // 
            this.cmbWskWartUb.DataSource = this.bdsWskWartUb;
            this.cmbWskWartUb.DisplayMember = "Opis";
            this.cmbWskWartUb.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbWskWartUb.FormattingEnabled = true;
            this.cmbWskWartUb.Location = new System.Drawing.Point(185, 25);
            this.cmbWskWartUb.Name = "cmbWskWartUb";
            this.cmbWskWartUb.Size = new System.Drawing.Size(364, 21);
            this.cmbWskWartUb.TabIndex = 1;
            this.cmbWskWartUb.ValueMember = "Kod";
            // 
            // bdsWskWartUb
            // 
            this.bdsWskWartUb.DataSource = typeof(Infra.Typy.KodOpis);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(18, 55);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(90, 13);
            this.label9.TabIndex = 2;
            this.label9.Text = "Wskaźnik stawki:";
            // 
            // cmbWskStawki
            // 
            this.cmbWskStawki.DataSource = this.bdsWskStawki;
            this.cmbWskStawki.DisplayMember = "Opis";
            this.cmbWskStawki.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbWskStawki.FormattingEnabled = true;
            this.cmbWskStawki.Location = new System.Drawing.Point(185, 52);
            this.cmbWskStawki.Name = "cmbWskStawki";
            this.cmbWskStawki.Size = new System.Drawing.Size(364, 21);
            this.cmbWskStawki.TabIndex = 3;
            this.cmbWskStawki.ValueMember = "Kod";
            this.cmbWskStawki.SelectedIndexChanged += new System.EventHandler(this.cmbWskStawki_SelectedIndexChanged);
            // 
            // bdsWskStawki
            // 
            this.bdsWskStawki.DataSource = typeof(Infra.Typy.KodOpis);
            // 
            // lblProcentSkladkiDlaPolisy
            // 
            this.lblProcentSkladkiDlaPolisy.AutoSize = true;
            this.lblProcentSkladkiDlaPolisy.Location = new System.Drawing.Point(18, 85);
            this.lblProcentSkladkiDlaPolisy.Name = "lblProcentSkladkiDlaPolisy";
            this.lblProcentSkladkiDlaPolisy.Size = new System.Drawing.Size(131, 13);
            this.lblProcentSkladkiDlaPolisy.TabIndex = 4;
            this.lblProcentSkladkiDlaPolisy.Text = "Procent składki dla polisy:";
            // 
            // numProcentStawki
            // 
            this.numProcentStawki._CyfrPoPrzecinku = 6;
            this.numProcentStawki._CyfrPrzedPrzecinkiem = 8;
            this.numProcentStawki._NazwaPola = "Procent składki dla polisy";
            this.numProcentStawki.ButtonImages.DropImage = ((System.Drawing.Image)(resources.GetObject("resource.DropImage3")));
            this.numProcentStawki.Location = new System.Drawing.Point(185, 82);
            this.numProcentStawki.Name = "numProcentStawki";
            this.numProcentStawki.Size = new System.Drawing.Size(180, 20);
            this.numProcentStawki.TabIndex = 5;
            this.numProcentStawki.Tag = null;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.Controls.Add(this.numProcentStawki);
            this.groupBox1.Controls.Add(this.cmbWskWartUb);
            this.groupBox1.Controls.Add(this.lblProcentSkladkiDlaPolisy);
            this.groupBox1.Controls.Add(this.label9);
            this.groupBox1.Controls.Add(this.cmbWskStawki);
            this.groupBox1.Location = new System.Drawing.Point(15, 278);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(572, 127);
            this.groupBox1.TabIndex = 15;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Rozliczenie polisy";
            // 
            // FrmAMPolisyDM
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnAnuluj;
            this.ClientSize = new System.Drawing.Size(599, 448);
            this.ControlBox = false;
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btnWniosek);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.nudSkladka);
            this.Controls.Add(this.txtOpis);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.txtNazwa);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.txtTU);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.dtpDataDo);
            this.Controls.Add(this.dtpDataOd);
            this.Controls.Add(this.txtNumer);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.panel1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmAMPolisyDM";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "Słownik polis ubezpieczeniowych - ";
            this.Shown += new System.EventHandler(this.FrmAMRodzWNPDM_Shown);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtNumer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpDataOd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpDataDo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTU)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNazwa)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtOpis)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudSkladka)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsWskWartUb)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsWskStawki)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numProcentStawki)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnAnuluj;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Label label1;
        private Infra.Formy.InfraTextBox txtNumer;
        private Infra.Formy.InfraDateEdit dtpDataOd;
        private Infra.Formy.InfraDateEdit dtpDataDo;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private Infra.Formy.InfraTextBox txtTU;
        private System.Windows.Forms.Label label4;
        private Infra.Formy.InfraTextBox txtNazwa;
        private System.Windows.Forms.Label label5;
        private Infra.Formy.InfraTextBox txtOpis;
        private System.Windows.Forms.Label label6;
        private Infra.Formy.InfraNumericEdit nudSkladka;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Button btnWniosek;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.ComboBox cmbWskWartUb;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.ComboBox cmbWskStawki;
        private System.Windows.Forms.Label lblProcentSkladkiDlaPolisy;
        private Infra.Formy.InfraNumericEdit numProcentStawki;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.BindingSource bdsWskWartUb;
        private System.Windows.Forms.BindingSource bdsWskStawki;
    }
}
