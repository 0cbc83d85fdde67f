using System;
using C1.Win.C1Input;

namespace Infra.KP.Kadry.KPZATR
{
    partial class FrmKPZATR_KURSYBHP_Dopisz
    {
        private System.ComponentModel.IContainer components;
    
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmKPZATR_KURSYBHP_Dopisz));
            this.panel1 = new System.Windows.Forms.Panel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.txtNazwaPodmiotu = new Infra.Formy.InfraDopisywanieTextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.ideDataNastKursu = new Infra.Formy.InfraDateEdit();
            this.pskKodNastKursu = new Infra.Formy.ProstySlownikKontrolka();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.txtNrSwiadectwa = new Infra.Formy.InfraTextBox();
            this.ideDataKursu = new Infra.Formy.InfraDateEdit();
            this.pskKodKursu = new Infra.Formy.ProstySlownikKontrolka();
            this.label5 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.btnAnuluj = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.infraFormExtender1 = new Infra.Formy.InfraFormExtender(this.components);
            this.panel1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ideDataNastKursu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNrSwiadectwa)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ideDataKursu)).BeginInit();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.groupBox1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Padding = new System.Windows.Forms.Padding(8);
            this.panel1.Size = new System.Drawing.Size(469, 209);
            this.panel1.TabIndex = 0;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.txtNazwaPodmiotu);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.ideDataNastKursu);
            this.groupBox1.Controls.Add(this.pskKodNastKursu);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.txtNrSwiadectwa);
            this.groupBox1.Controls.Add(this.ideDataKursu);
            this.groupBox1.Controls.Add(this.pskKodKursu);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(8, 8);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(453, 193);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Dane kursu BHP";
            // 
            // txtNazwaPodmiotu
            // 
            this.txtNazwaPodmiotu._NazwaPola = "Nazwa podmiotu";
            this.txtNazwaPodmiotu._Wymagane = false;
            this.txtNazwaPodmiotu.Location = new System.Drawing.Point(155, 154);
            this.txtNazwaPodmiotu.Name = "txtNazwaPodmiotu";
            this.txtNazwaPodmiotu.PoleTekstowe.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.txtNazwaPodmiotu.PoleTekstowe.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
            this.txtNazwaPodmiotu.PoleTekstowe.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtNazwaPodmiotu.PoleTekstowe.Location = new System.Drawing.Point(0, 0);
            this.txtNazwaPodmiotu.PoleTekstowe.Name = "txtTekst";
            this.txtNazwaPodmiotu.PoleTekstowe.Size = new System.Drawing.Size(211, 20);
            this.txtNazwaPodmiotu.PoleTekstowe.TabIndex = 0;
            this.txtNazwaPodmiotu.Size = new System.Drawing.Size(271, 20);
            this.txtNazwaPodmiotu.TabIndex = 11;
            this.txtNazwaPodmiotu.SzukajClick += new System.EventHandler(this.txtNazwaPodmiotu_SzukajClick);
            this.txtNazwaPodmiotu.DodajClick += new System.EventHandler(this.txtNazwaPodmiotu_DodajClick);
            this.txtNazwaPodmiotu._CustomValidation += new Infra.Formy.ValidateControl(this.txtNazwaPodmiotu__CustomValidation);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(27, 157);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(89, 13);
            this.label6.TabIndex = 10;
            this.label6.Text = "Nazwa podmiotu:";
            // 
            // ideDataNastKursu
            // 
            this.ideDataNastKursu._NazwaPola = "Data następnego kursu";
            this.ideDataNastKursu._Wymagane = false;
            // 
            // 
            // 
            this.ideDataNastKursu.ButtonImages.DropImage = ((System.Drawing.Image)(resources.GetObject("resource.DropImage")));
            // 
            // 
            // 
            this.ideDataNastKursu.ButtonImages.ModalImage = ((System.Drawing.Image)(resources.GetObject("resource.ModalImage")));
            this.ideDataNastKursu.Calendar.UIStrings.Content = new string[] {
        "&Clear:&Wyczyść",
        "&Today:&Dziś"};
            this.ideDataNastKursu.EmptyAsNull = true;
            this.ideDataNastKursu.FormatType = C1.Win.C1Input.FormatTypeEnum.ShortDate;
            this.ideDataNastKursu.Location = new System.Drawing.Point(155, 128);
            this.ideDataNastKursu.Name = "ideDataNastKursu";
            this.ideDataNastKursu.Size = new System.Drawing.Size(271, 20);
            this.ideDataNastKursu.TabIndex = 9;
            this.ideDataNastKursu.Tag = null;
            // 
            // pskKodNastKursu
            // 
            this.pskKodNastKursu._MaskaInfra = false;
            this.pskKodNastKursu._NazwaPola = "Kod następnego kursu";
            this.pskKodNastKursu.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.pskKodNastKursu.CzlonPo = "";
            this.pskKodNastKursu.CzlonPrzed = "";
            this.pskKodNastKursu.EditMask = null;
            this.pskKodNastKursu.EditorBackColor = System.Drawing.SystemColors.Window;
            this.pskKodNastKursu.KlasaDziedzinowa = "Infra.KP.Dziedzinowa.KPSlRozne";
            this.pskKodNastKursu.Location = new System.Drawing.Point(155, 103);
            this.pskKodNastKursu.MaxLength = 7;
            this.pskKodNastKursu.Name = "pskKodNastKursu";
            this.pskKodNastKursu.NullText = null;
            this.pskKodNastKursu.PlikDLL = "kpnet.dll";
            this.pskKodNastKursu.Size = new System.Drawing.Size(271, 20);
            this.pskKodNastKursu.StosunekDlugosci = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.pskKodNastKursu.StronaBledow = Infra.Formy.StronaWyswietlania.Lewa;
            this.pskKodNastKursu.StronaOpisu = Infra.Formy.StronaWyswietlania.Lewa;
            this.pskKodNastKursu.TabIndex = 7;
            this.pskKodNastKursu.Wartosc = null;
            this.pskKodNastKursu.Wymagane = false;
            this.pskKodNastKursu.OnSzukajClick += new Infra.Formy.Szukaj(this.pskKodNastKursu_OnSzukajClick);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(27, 131);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(121, 13);
            this.label3.TabIndex = 8;
            this.label3.Text = "Data następnego kursu:";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(27, 106);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(117, 13);
            this.label4.TabIndex = 6;
            this.label4.Text = "Kod następnego kursu:";
            // 
            // txtNrSwiadectwa
            // 
            this.txtNrSwiadectwa._ErrorText = "Proszę wypełnić poprawną wartością.";
            this.txtNrSwiadectwa._NazwaPola = "Nr świadectwa";
            this.txtNrSwiadectwa._PoleWymagane = false;
            this.txtNrSwiadectwa._PowiekszajPierwszaLitere = false;
            this.txtNrSwiadectwa.EditMask = null;
            this.txtNrSwiadectwa.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
            this.txtNrSwiadectwa.ErrorInfo.ErrorMessageCaption = "Błąd maski";
            this.txtNrSwiadectwa.ErrorInfo.ShowErrorMessage = false;
            this.txtNrSwiadectwa.Location = new System.Drawing.Point(155, 78);
            this.txtNrSwiadectwa.MaxLength = 40;
            this.txtNrSwiadectwa.Name = "txtNrSwiadectwa";
            this.txtNrSwiadectwa.NullText = null;
            this.txtNrSwiadectwa.Size = new System.Drawing.Size(271, 20);
            this.txtNrSwiadectwa.TabIndex = 5;
            this.txtNrSwiadectwa.Tag = null;
            this.txtNrSwiadectwa.Value = "";
            // 
            // ideDataKursu
            // 
            this.ideDataKursu._NazwaPola = "Data kursu";
            this.ideDataKursu._Wymagane = true;
            // 
            // 
            // 
            this.ideDataKursu.ButtonImages.DropImage = ((System.Drawing.Image)(resources.GetObject("resource.DropImage1")));
            // 
            // 
            // 
            this.ideDataKursu.ButtonImages.ModalImage = ((System.Drawing.Image)(resources.GetObject("resource.ModalImage1")));
            this.ideDataKursu.Calendar.UIStrings.Content = new string[] {
        "&Clear:&Wyczyść",
        "&Today:&Dziś"};
            this.ideDataKursu.EmptyAsNull = true;
            this.ideDataKursu.FormatType = C1.Win.C1Input.FormatTypeEnum.ShortDate;
            this.ideDataKursu.Location = new System.Drawing.Point(155, 52);
            this.ideDataKursu.Name = "ideDataKursu";
            this.ideDataKursu.Size = new System.Drawing.Size(271, 20);
            this.ideDataKursu.TabIndex = 3;
            this.ideDataKursu.Tag = null;
            // 
            // pskKodKursu
            // 
            this.pskKodKursu._MaskaInfra = false;
            this.pskKodKursu._NazwaPola = "Kod kursu";
            this.pskKodKursu.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.pskKodKursu.CzlonPo = "";
            this.pskKodKursu.CzlonPrzed = "";
            this.pskKodKursu.EditMask = null;
            this.pskKodKursu.EditorBackColor = System.Drawing.SystemColors.Window;
            this.pskKodKursu.KlasaDziedzinowa = "Infra.KP.Dziedzinowa.KPSlRozne";
            this.pskKodKursu.Location = new System.Drawing.Point(155, 27);
            this.pskKodKursu.MaxLength = 7;
            this.pskKodKursu.Name = "pskKodKursu";
            this.pskKodKursu.NullText = null;
            this.pskKodKursu.PlikDLL = "kpnet.dll";
            this.pskKodKursu.Size = new System.Drawing.Size(271, 20);
            this.pskKodKursu.StosunekDlugosci = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.pskKodKursu.StronaBledow = Infra.Formy.StronaWyswietlania.Lewa;
            this.pskKodKursu.StronaOpisu = Infra.Formy.StronaWyswietlania.Lewa;
            this.pskKodKursu.TabIndex = 1;
            this.pskKodKursu.Wartosc = null;
            this.pskKodKursu.OnSzukajClick += new Infra.Formy.Szukaj(this.pskKodKursu_OnSzukajClick);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(27, 81);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(80, 13);
            this.label5.TabIndex = 4;
            this.label5.Text = "Nr świadectwa:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(27, 55);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(62, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Data kursu:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(27, 30);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(58, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Kod kursu:";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.btnAnuluj);
            this.panel2.Controls.Add(this.btnOk);
            this.panel2.Controls.Add(this.infraFormExtender1);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 209);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(469, 35);
            this.panel2.TabIndex = 1;
            // 
            // btnAnuluj
            // 
            this.btnAnuluj.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAnuluj.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnAnuluj.Image = global::Infra.KP.Properties.Resources.button_Anuluj;
            this.btnAnuluj.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnAnuluj.Location = new System.Drawing.Point(386, 6);
            this.btnAnuluj.Name = "btnAnuluj";
            this.btnAnuluj.Size = new System.Drawing.Size(75, 23);
            this.btnAnuluj.TabIndex = 1;
            this.btnAnuluj.Text = "&Anuluj";
            this.btnAnuluj.UseVisualStyleBackColor = true;
            // 
            // btnOk
            // 
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOk.Image = global::Infra.KP.Properties.Resources.button_OK;
            this.btnOk.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnOk.Location = new System.Drawing.Point(305, 6);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 0;
            this.btnOk.Text = "&Ok";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // infraFormExtender1
            // 
            this.infraFormExtender1.Location = new System.Drawing.Point(12, 13);
            this.infraFormExtender1.Name = "infraFormExtender1";
            this.infraFormExtender1.Size = new System.Drawing.Size(446, 16);
            this.infraFormExtender1.SupressKeyEvents = false;
            this.infraFormExtender1.TabIndex = 2;
            this.infraFormExtender1.TabStop = false;
            // 
            // FrmKPZATR_KURSYBHP_Dopisz
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnAnuluj;
            this.ClientSize = new System.Drawing.Size(469, 244);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmKPZATR_KURSYBHP_Dopisz";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Kurs BHP - {0}";
            this.Load += new System.EventHandler(this.FrmKPZATR_KURSYBHP_Dopisz_Load);
            this.panel1.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ideDataNastKursu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNrSwiadectwa)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ideDataKursu)).EndInit();
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button btnAnuluj;
        private System.Windows.Forms.Button btnOk;
        private Formy.InfraFormExtender infraFormExtender1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private Formy.ProstySlownikKontrolka pskKodKursu;
        private Formy.InfraTextBox txtNrSwiadectwa;
        private Formy.InfraDateEdit ideDataKursu;
        private System.Windows.Forms.Label label5;
        private Formy.InfraDateEdit ideDataNastKursu;
        private Formy.ProstySlownikKontrolka pskKodNastKursu;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label6;
        private Formy.InfraDopisywanieTextBox txtNazwaPodmiotu;
        private System.Windows.Forms.Panel panel2;
    }
}
