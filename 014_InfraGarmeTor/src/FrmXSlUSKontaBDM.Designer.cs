namespace Infra.GarmeTor
{
    partial class FrmXSlUSKontaBDM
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
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnAnuluj = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.ifeExtend = new Infra.Formy.InfraFormExtender(this.components);
            this.txtNazwaUS = new System.Windows.Forms.TextBox();
            this.pskKraj = new Infra.Formy.ProstySlownikKontrolka();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.pskBank = new Infra.Formy.ProstySlownikKontrolka();
            this.label4 = new System.Windows.Forms.Label();
            this.pskTytKonta = new Infra.Formy.ProstySlownikKontrolka();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.pskWaluta = new Infra.Formy.ProstySlownikKontrolka();
            this.chkIBAN = new System.Windows.Forms.CheckBox();
            this.chkGlowne = new System.Windows.Forms.CheckBox();
            this.pskHB = new Infra.Formy.ProstySlownikKontrolka();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.txtNrKonta = new Infra.Formy.InfraTextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtNrKonta)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnAnuluj);
            this.panel1.Controls.Add(this.btnOk);
            this.panel1.Controls.Add(this.ifeExtend);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 326);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(628, 30);
            this.panel1.TabIndex = 0;
            // 
            // btnAnuluj
            // 
            this.btnAnuluj.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAnuluj.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnAnuluj.Location = new System.Drawing.Point(550, 3);
            this.btnAnuluj.Name = "btnAnuluj";
            this.btnAnuluj.Size = new System.Drawing.Size(75, 23);
            this.btnAnuluj.TabIndex = 11;
            this.btnAnuluj.Text = "&Anuluj";
            this.btnAnuluj.UseVisualStyleBackColor = true;
            this.btnAnuluj.Click += new System.EventHandler(this.btnAnuluj_Click);
            // 
            // btnOk
            // 
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOk.Location = new System.Drawing.Point(469, 3);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 10;
            this.btnOk.Text = "&OK";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // ifeExtend
            // 
            this.ifeExtend.Location = new System.Drawing.Point(50, 11);
            this.ifeExtend.Name = "ifeExtend";
            this.ifeExtend.Size = new System.Drawing.Size(446, 16);
            this.ifeExtend.SupressKeyEvents = false;
            this.ifeExtend.TabIndex = 3;
            this.ifeExtend.TabStop = false;
            // 
            // txtNazwaUS
            // 
            this.txtNazwaUS.Location = new System.Drawing.Point(102, 12);
            this.txtNazwaUS.Name = "txtNazwaUS";
            this.txtNazwaUS.ReadOnly = true;
            this.txtNazwaUS.Size = new System.Drawing.Size(496, 20);
            this.txtNazwaUS.TabIndex = 1;
            // 
            // pskKraj
            // 
            this.pskKraj._MaskaInfra = false;
            this.pskKraj._NazwaPola = "Kraj";
            this.pskKraj.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.pskKraj.CzlonPo = "";
            this.pskKraj.CzlonPrzed = "";
            this.pskKraj.EditMask = "LL";
            this.pskKraj.KlasaDziedzinowa = "Infra.GarmeTor.XPanstwa";
            this.pskKraj.Location = new System.Drawing.Point(102, 48);
            this.pskKraj.MaxLength = 32767;
            this.pskKraj.Name = "pskKraj";
            this.pskKraj.NullText = null;
            this.pskKraj.PlikDLL = "GarmeTor.dll";
            this.pskKraj.Size = new System.Drawing.Size(496, 20);
            this.pskKraj.StosunekDlugosci = ((decimal)(3));
            this.pskKraj.StronaBledow = Infra.Formy.StronaWyswietlania.Dol;
            this.pskKraj.StronaOpisu = Infra.Formy.StronaWyswietlania.Dol;
            this.pskKraj.TabIndex = 2;
            this.pskKraj.Wartosc = null;
            this.pskKraj.OnSzukajClick += new Infra.Formy.Szukaj(this.pskKraj_OnSzukajClick);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 50);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(25, 13);
            this.label1.TabIndex = 3;
            this.label1.Text = "Kraj";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 15);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(58, 13);
            this.label2.TabIndex = 4;
            this.label2.Text = "Nazwa US";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 87);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(32, 13);
            this.label3.TabIndex = 5;
            this.label3.Text = "Bank";
            // 
            // pskBank
            // 
            this.pskBank._MaskaInfra = false;
            this.pskBank._NazwaPola = "Bank";
            this.pskBank.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.pskBank.CzlonPo = "";
            this.pskBank.CzlonPrzed = "";
            this.pskBank.EditMask = "99999999";
            this.pskBank.KlasaDziedzinowa = "Infra.GarmeTor.XSlBank";
            this.pskBank.Location = new System.Drawing.Point(102, 84);
            this.pskBank.MaxLength = 32767;
            this.pskBank.Name = "pskBank";
            this.pskBank.NullText = null;
            this.pskBank.PlikDLL = "GarmeTor.dll";
            this.pskBank.Size = new System.Drawing.Size(496, 20);
            this.pskBank.StosunekDlugosci = ((decimal)(3));
            this.pskBank.StronaBledow = Infra.Formy.StronaWyswietlania.Dol;
            this.pskBank.StronaOpisu = Infra.Formy.StronaWyswietlania.Dol;
            this.pskBank.TabIndex = 3;
            this.pskBank.Wartosc = null;
            this.pskBank.OnSzukajClick += new Infra.Formy.Szukaj(this.pskBank_OnSzukajClick);
            this.pskBank.OnTextChange += new Infra.Formy.TextChange(this.pskBank_OnTextChange);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 123);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(68, 13);
            this.label4.TabIndex = 7;
            this.label4.Text = "Numer konta";
            // 
            // pskTytKonta
            // 
            this.pskTytKonta._MaskaInfra = false;
            this.pskTytKonta._NazwaPola = "Tytuł konta";
            this.pskTytKonta.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.pskTytKonta.CzlonPo = "";
            this.pskTytKonta.CzlonPrzed = "";
            this.pskTytKonta.EditMask = null;
            this.pskTytKonta.KlasaDziedzinowa = "Infra.GarmeTor.XTytulKonta";
            this.pskTytKonta.Location = new System.Drawing.Point(102, 156);
            this.pskTytKonta.MaxLength = 10;
            this.pskTytKonta.Name = "pskTytKonta";
            this.pskTytKonta.NullText = null;
            this.pskTytKonta.PlikDLL = "GarmeTor.dll";
            this.pskTytKonta.Size = new System.Drawing.Size(496, 20);
            this.pskTytKonta.StosunekDlugosci = ((decimal)(3));
            this.pskTytKonta.StronaBledow = Infra.Formy.StronaWyswietlania.Dol;
            this.pskTytKonta.StronaOpisu = Infra.Formy.StronaWyswietlania.Dol;
            this.pskTytKonta.TabIndex = 5;
            this.pskTytKonta.Wartosc = null;
            this.pskTytKonta.OnSzukajClick += new Infra.Formy.Szukaj(this.pskTytKonta_OnSzukajClick);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(12, 159);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(62, 13);
            this.label5.TabIndex = 10;
            this.label5.Text = "Tytuł konta";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(12, 195);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(41, 13);
            this.label6.TabIndex = 11;
            this.label6.Text = "Waluta";
            // 
            // pskWaluta
            // 
            this.pskWaluta._MaskaInfra = false;
            this.pskWaluta._NazwaPola = "Waluta";
            this.pskWaluta.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.pskWaluta.CzlonPo = "";
            this.pskWaluta.CzlonPrzed = "";
            this.pskWaluta.EditMask = "LLL";
            this.pskWaluta.KlasaDziedzinowa = "Infra.GarmeTor.CurrencyList";
            this.pskWaluta.Location = new System.Drawing.Point(102, 192);
            this.pskWaluta.MaxLength = 32767;
            this.pskWaluta.Name = "pskWaluta";
            this.pskWaluta.NullText = null;
            this.pskWaluta.PlikDLL = "GarmeTor.dll";
            this.pskWaluta.Size = new System.Drawing.Size(496, 20);
            this.pskWaluta.StosunekDlugosci = ((decimal)(3));
            this.pskWaluta.StronaBledow = Infra.Formy.StronaWyswietlania.Dol;
            this.pskWaluta.StronaOpisu = Infra.Formy.StronaWyswietlania.Dol;
            this.pskWaluta.TabIndex = 6;
            this.pskWaluta.Wartosc = null;
            this.pskWaluta.OnSzukajClick += new Infra.Formy.Szukaj(this.pskWaluta_OnSzukajClick);
            // 
            // chkIBAN
            // 
            this.chkIBAN.AutoSize = true;
            this.chkIBAN.Location = new System.Drawing.Point(102, 228);
            this.chkIBAN.Name = "chkIBAN";
            this.chkIBAN.Size = new System.Drawing.Size(15, 14);
            this.chkIBAN.TabIndex = 7;
            this.chkIBAN.UseVisualStyleBackColor = true;
            // 
            // chkGlowne
            // 
            this.chkGlowne.AutoSize = true;
            this.chkGlowne.Location = new System.Drawing.Point(102, 261);
            this.chkGlowne.Name = "chkGlowne";
            this.chkGlowne.Size = new System.Drawing.Size(15, 14);
            this.chkGlowne.TabIndex = 8;
            this.chkGlowne.UseVisualStyleBackColor = true;
            // 
            // pskHB
            // 
            this.pskHB._MaskaInfra = false;
            this.pskHB.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.pskHB.CzlonPo = "";
            this.pskHB.CzlonPrzed = "";
            this.pskHB.EditMask = null;
            this.pskHB.Enabled = false;
            this.pskHB.KlasaDziedzinowa = null;
            this.pskHB.Location = new System.Drawing.Point(102, 294);
            this.pskHB.MaxLength = 32767;
            this.pskHB.Name = "pskHB";
            this.pskHB.NullText = null;
            this.pskHB.PlikDLL = null;
            this.pskHB.Size = new System.Drawing.Size(496, 20);
            this.pskHB.StosunekDlugosci = ((decimal)(3));
            this.pskHB.StronaBledow = Infra.Formy.StronaWyswietlania.Dol;
            this.pskHB.StronaOpisu = Infra.Formy.StronaWyswietlania.Dol;
            this.pskHB.TabIndex = 9;
            this.pskHB.Wartosc = null;
            this.pskHB.Wymagane = false;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(12, 297);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(64, 13);
            this.label7.TabIndex = 16;
            this.label7.Text = "Program HB";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(12, 262);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(63, 13);
            this.label8.TabIndex = 17;
            this.label8.Text = "Czy główne";
            // 
            // txtNrKonta
            // 
            this.txtNrKonta._ErrorText = "Proszę wypełnić poprawną wartością.";
            this.txtNrKonta._NazwaPola = "Numer konta";
            this.txtNrKonta._PoleWymagane = true;
            this.txtNrKonta._PowiekszajPierwszaLitere = false;
            this.txtNrKonta.EditMask = "99 9999 9999 9999 9999 9999 9999";
            this.txtNrKonta.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
            this.txtNrKonta.ErrorInfo.ErrorMessageCaption = "Błąd maski";
            this.txtNrKonta.ErrorInfo.ShowErrorMessage = false;
            this.txtNrKonta.Location = new System.Drawing.Point(102, 120);
            this.txtNrKonta.Name = "txtNrKonta";
            this.txtNrKonta.NullText = null;
            this.txtNrKonta.Size = new System.Drawing.Size(496, 20);
            this.txtNrKonta.TabIndex = 4;
            this.txtNrKonta.Tag = null;
            this.txtNrKonta.Text = "__ ____ ____ ____ ____ ____ ____";
            this.txtNrKonta.TextDetached = true;
            this.txtNrKonta.Value = "";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(12, 229);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(52, 13);
            this.label9.TabIndex = 18;
            this.label9.Text = "Czy IBAN";
            // 
            // FrmXSlUSKontaBDM
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnAnuluj;
            this.ClientSize = new System.Drawing.Size(628, 356);
            this.ControlBox = false;
            this.Controls.Add(this.txtNrKonta);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.pskHB);
            this.Controls.Add(this.chkGlowne);
            this.Controls.Add(this.chkIBAN);
            this.Controls.Add(this.pskWaluta);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.pskTytKonta);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.pskBank);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.pskKraj);
            this.Controls.Add(this.txtNazwaUS);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "FrmXSlUSKontaBDM";
            this.ShowInTaskbar = false;
            this.Text = "Słownik kont bankowych Urzędu Skarbowego - ";
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtNrKonta)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private Infra.Formy.InfraFormExtender ifeExtend;
        private System.Windows.Forms.TextBox txtNazwaUS;
        private Infra.Formy.ProstySlownikKontrolka pskKraj;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private Infra.Formy.ProstySlownikKontrolka pskBank;
        private System.Windows.Forms.Label label4;
        private Infra.Formy.ProstySlownikKontrolka pskTytKonta;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private Infra.Formy.ProstySlownikKontrolka pskWaluta;
        private System.Windows.Forms.CheckBox chkIBAN;
        private System.Windows.Forms.CheckBox chkGlowne;
        private Infra.Formy.ProstySlownikKontrolka pskHB;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Button btnAnuluj;
        private System.Windows.Forms.Button btnOk;
        private Infra.Formy.InfraTextBox txtNrKonta;
        private System.Windows.Forms.Label label9;
    }
}
