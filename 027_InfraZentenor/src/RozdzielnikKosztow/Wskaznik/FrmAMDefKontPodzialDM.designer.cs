namespace Infra.Zentenor.RozdzielnikKosztow.Wskaznik
{
    partial class FrmAMDefKontPodzialDM
    {
        /// <summary>
        /// Wymagana zmienna projektanta.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Button btnAnuluj;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.GroupBox groupBox1;
        private Infra.Formy.InfraFormExtender infraFormExtender1;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label5;
        private Infra.Formy.ProstySlownikKontrolka pskKRST;
        private Infra.Formy.ProstySlownikKontrolka pskKastra;
        private System.Windows.Forms.TextBox txtKontoNSKUP;
        private System.Windows.Forms.TextBox txtKontoSKUP;
        private Infra.Formy.InfraTextBox txtWartosc;
        private System.Windows.Forms.Label lblPozostaloDoPrzydzielenia;
        private Infra.Formy.InfraTextBox txtPozostaloDoPrzydzielenia;

        /// <summary>
        /// Wyczyść wszystkie używane zasoby.
        /// </summary>
        /// <param name="disposing">prawda, jeżeli zarządzane zasoby powinny zostać zlikwidowane; Fałsz w przeciwnym wypadku.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Kod generowany przez Projektanta formularzy systemu Windows

        /// <summary>
        /// Metoda wymagana do obsługi projektanta — nie należy modyfikować 
        /// jej zawartości w edytorze kodu.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panel1 = new System.Windows.Forms.Panel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.txtPozostaloDoPrzydzielenia = new Infra.Formy.InfraTextBox();
            this.lblPozostaloDoPrzydzielenia = new System.Windows.Forms.Label();
            this.txtWartosc = new Infra.Formy.InfraTextBox();
            this.txtKontoNSKUP = new System.Windows.Forms.TextBox();
            this.txtKontoSKUP = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.pskKRST = new Infra.Formy.ProstySlownikKontrolka();
            this.pskKastra = new Infra.Formy.ProstySlownikKontrolka();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.btnAnuluj = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.infraFormExtender1 = new Infra.Formy.InfraFormExtender(this.components);
            this.panel1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtPozostaloDoPrzydzielenia)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtWartosc)).BeginInit();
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
            this.panel1.Size = new System.Drawing.Size(602, 218);
            this.panel1.TabIndex = 0;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.txtPozostaloDoPrzydzielenia);
            this.groupBox1.Controls.Add(this.lblPozostaloDoPrzydzielenia);
            this.groupBox1.Controls.Add(this.txtWartosc);
            this.groupBox1.Controls.Add(this.txtKontoNSKUP);
            this.groupBox1.Controls.Add(this.txtKontoSKUP);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.pskKRST);
            this.groupBox1.Controls.Add(this.pskKastra);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(8, 8);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(586, 202);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Dane wskaźnika";
            // 
            // txtPozostaloDoPrzydzielenia
            // 
            this.txtPozostaloDoPrzydzielenia._AktualizujWartosc = false;
            this.txtPozostaloDoPrzydzielenia._ErrorText = "Proszę wypełnić poprawną wartością.";
            this.txtPozostaloDoPrzydzielenia._NazwaPola = "Wartość";
            this.txtPozostaloDoPrzydzielenia._PoleWymagane = false;
            this.txtPozostaloDoPrzydzielenia._PowiekszajPierwszaLitere = false;
            this.txtPozostaloDoPrzydzielenia._WalidacjaAutomatyczna = false;
            this.txtPozostaloDoPrzydzielenia._WyswietlajBledy = false;
            this.txtPozostaloDoPrzydzielenia.CustomFormat = "N2";
            this.txtPozostaloDoPrzydzielenia.DataType = typeof(decimal);
            this.txtPozostaloDoPrzydzielenia.EditMask = null;
            this.txtPozostaloDoPrzydzielenia.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
            this.txtPozostaloDoPrzydzielenia.ErrorInfo.ErrorMessageCaption = "Błąd maski";
            this.txtPozostaloDoPrzydzielenia.ErrorInfo.ShowErrorMessage = false;
            this.txtPozostaloDoPrzydzielenia.FormatType = C1.Win.C1Input.FormatTypeEnum.FloatingPoint;
            this.txtPozostaloDoPrzydzielenia.Location = new System.Drawing.Point(184, 138);
            this.txtPozostaloDoPrzydzielenia.Name = "txtPozostaloDoPrzydzielenia";
            this.txtPozostaloDoPrzydzielenia.NullText = null;
            this.txtPozostaloDoPrzydzielenia.ReadOnly = true;
            this.txtPozostaloDoPrzydzielenia.Size = new System.Drawing.Size(123, 20);
            this.txtPozostaloDoPrzydzielenia.TabIndex = 11;
            this.txtPozostaloDoPrzydzielenia.Tag = null;
            this.txtPozostaloDoPrzydzielenia.TextDetached = false;
            // 
            // lblPozostaloDoPrzydzielenia
            // 
            this.lblPozostaloDoPrzydzielenia.AutoSize = true;
            this.lblPozostaloDoPrzydzielenia.Location = new System.Drawing.Point(31, 141);
            this.lblPozostaloDoPrzydzielenia.Name = "lblPozostaloDoPrzydzielenia";
            this.lblPozostaloDoPrzydzielenia.Size = new System.Drawing.Size(136, 13);
            this.lblPozostaloDoPrzydzielenia.TabIndex = 10;
            this.lblPozostaloDoPrzydzielenia.Text = "Pozostało do przydzielenia:";
            // 
            // txtWartosc
            // 
            this.txtWartosc._AktualizujWartosc = false;
            this.txtWartosc._ErrorText = "Proszę wypełnić poprawną wartością.";
            this.txtWartosc._NazwaPola = "Wartość";
            this.txtWartosc._PoleWymagane = true;
            this.txtWartosc._PowiekszajPierwszaLitere = false;
            this.txtWartosc.CustomFormat = "N2";
            this.txtWartosc.DataType = typeof(decimal);
            this.txtWartosc.EditMask = null;
            this.txtWartosc.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
            this.txtWartosc.ErrorInfo.ErrorMessageCaption = "Błąd maski";
            this.txtWartosc.ErrorInfo.ShowErrorMessage = false;
            this.txtWartosc.FormatType = C1.Win.C1Input.FormatTypeEnum.FloatingPoint;
            this.txtWartosc.Location = new System.Drawing.Point(184, 165);
            this.txtWartosc.Name = "txtWartosc";
            this.txtWartosc.NullText = null;
            this.txtWartosc.Size = new System.Drawing.Size(123, 20);
            this.txtWartosc.TabIndex = 9;
            this.txtWartosc.Tag = null;
            this.txtWartosc.TextDetached = false;
            // 
            // txtKontoNSKUP
            // 
            this.txtKontoNSKUP.Location = new System.Drawing.Point(184, 104);
            this.txtKontoNSKUP.Name = "txtKontoNSKUP";
            this.txtKontoNSKUP.Size = new System.Drawing.Size(372, 20);
            this.txtKontoNSKUP.TabIndex = 7;
            // 
            // txtKontoSKUP
            // 
            this.txtKontoSKUP.Location = new System.Drawing.Point(184, 78);
            this.txtKontoSKUP.Name = "txtKontoSKUP";
            this.txtKontoSKUP.Size = new System.Drawing.Size(372, 20);
            this.txtKontoSKUP.TabIndex = 5;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(31, 33);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(39, 13);
            this.label5.TabIndex = 0;
            this.label5.Text = "KRST:";
            // 
            // pskKRST
            // 
            this.pskKRST._MaskaInfra = false;
            this.pskKRST._NazwaPola = "KRST";
            this.pskKRST.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.pskKRST.CzlonPo = "";
            this.pskKRST.CzlonPrzed = "";
            this.pskKRST.EditMask = null;
            this.pskKRST.EditorBackColor = System.Drawing.SystemColors.Window;
            this.pskKRST.KlasaDziedzinowa = "Infra.Zentenor.AMSKRST";
            this.pskKRST.Location = new System.Drawing.Point(184, 26);
            this.pskKRST.MaxLength = 32767;
            this.pskKRST.Name = "pskKRST";
            this.pskKRST.NullText = null;
            this.pskKRST.PlikDLL = "Zentenor.dll";
            this.pskKRST.Size = new System.Drawing.Size(372, 20);
            this.pskKRST.StosunekDlugosci = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.pskKRST.StronaBledow = Infra.Formy.StronaWyswietlania.Prawa;
            this.pskKRST.StronaOpisu = Infra.Formy.StronaWyswietlania.Prawa;
            this.pskKRST.TabIndex = 1;
            this.pskKRST.TylkoPoprawne = false;
            this.pskKRST.Wartosc = null;
            this.pskKRST.OnSzukajClick += new Infra.Formy.Szukaj(this.pskKRST_OnSzukajClick);
            this.pskKRST.Leave += new System.EventHandler(this.pskKRST_Leave);
            // 
            // pskKastra
            // 
            this.pskKastra._MaskaInfra = false;
            this.pskKastra._NazwaPola = "Środek trwały";
            this.pskKastra.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.pskKastra.CzlonPo = "";
            this.pskKastra.CzlonPrzed = "";
            this.pskKastra.EditMask = null;
            this.pskKastra.EditorBackColor = System.Drawing.SystemColors.Window;
            this.pskKastra.KlasaDziedzinowa = "Infra.Zentenor.AMNKaSTra";
            this.pskKastra.Location = new System.Drawing.Point(184, 52);
            this.pskKastra.MaxLength = 32767;
            this.pskKastra.Name = "pskKastra";
            this.pskKastra.NullText = null;
            this.pskKastra.PlikDLL = "Zentenor.dll";
            this.pskKastra.Size = new System.Drawing.Size(372, 20);
            this.pskKastra.StosunekDlugosci = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.pskKastra.StronaBledow = Infra.Formy.StronaWyswietlania.Prawa;
            this.pskKastra.StronaOpisu = Infra.Formy.StronaWyswietlania.Prawa;
            this.pskKastra.TabIndex = 3;
            this.pskKastra.TylkoPoprawne = false;
            this.pskKastra.Wartosc = null;
            this.pskKastra.OnSzukajClick += new Infra.Formy.Szukaj(this.pskKastra_OnSzukajClick);
            this.pskKastra.OnTextChange += new Infra.Formy.TextChange(this.pskKastra_OnTextChange);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(31, 107);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(78, 13);
            this.label4.TabIndex = 6;
            this.label4.Text = "Konto NSKUP:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(31, 81);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(70, 13);
            this.label3.TabIndex = 4;
            this.label3.Text = "Konto SKUP:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(31, 168);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(50, 13);
            this.label2.TabIndex = 8;
            this.label2.Text = "Wartość:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(31, 56);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(76, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = "Środek trwały:";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.btnAnuluj);
            this.panel2.Controls.Add(this.btnOK);
            this.panel2.Controls.Add(this.infraFormExtender1);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 218);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(602, 36);
            this.panel2.TabIndex = 1;
            // 
            // btnAnuluj
            // 
            this.btnAnuluj.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAnuluj.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnAnuluj.Image = global::Infra.Zentenor.Properties.Resources.button_Anuluj;
            this.btnAnuluj.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnAnuluj.Location = new System.Drawing.Point(515, 6);
            this.btnAnuluj.Name = "btnAnuluj";
            this.btnAnuluj.Size = new System.Drawing.Size(75, 23);
            this.btnAnuluj.TabIndex = 1;
            this.btnAnuluj.Text = "&Anuluj";
            this.btnAnuluj.UseVisualStyleBackColor = true;
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Image = global::Infra.Zentenor.Properties.Resources.button_OK1;
            this.btnOK.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnOK.Location = new System.Drawing.Point(434, 6);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 0;
            this.btnOK.Text = "&OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // infraFormExtender1
            // 
            this.infraFormExtender1.Location = new System.Drawing.Point(15, 8);
            this.infraFormExtender1.Name = "infraFormExtender1";
            this.infraFormExtender1.Size = new System.Drawing.Size(446, 16);
            this.infraFormExtender1.SupressKeyEvents = false;
            this.infraFormExtender1.TabIndex = 2;
            this.infraFormExtender1.TabStop = false;
            // 
            // FrmAMDefKontPodzialDM
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnAnuluj;
            this.ClientSize = new System.Drawing.Size(602, 254);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmAMDefKontPodzialDM";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Wskaźnik dla ZENTENOR";
            this.Load += new System.EventHandler(this.FrmAMDefKontPodzialDM_Load);
            this.panel1.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtPozostaloDoPrzydzielenia)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtWartosc)).EndInit();
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
