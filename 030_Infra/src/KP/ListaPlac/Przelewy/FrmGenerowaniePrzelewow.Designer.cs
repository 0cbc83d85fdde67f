namespace Infra.KP.ListaPlac.Przelewy
{
    partial class FrmGenerowaniePrzelewow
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmGenerowaniePrzelewow));
            this.infraFormExtender1 = new Infra.Formy.InfraFormExtender(this.components);
            this.AnulujButton = new System.Windows.Forms.Button();
            this.okButton = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.pskKodKlasBudz = new Infra.Formy.ProstySlownikKontrolka();
            this.lblKlasBudzet = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.dtDataPrzelewu = new Infra.Formy.InfraDateEdit();
            this.tytulPrzelewuTextBox = new Infra.Formy.InfraTextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.pskKontoPlatnika = new Infra.Formy.ProstySlownikKontrolka();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtDataPrzelewu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tytulPrzelewuTextBox)).BeginInit();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // AnulujButton
            // 
            this.AnulujButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.AnulujButton.Image = global::Infra.KP.Properties.Resources.button_Anuluj;
            this.AnulujButton.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.AnulujButton.Location = new System.Drawing.Point(542, 8);
            this.AnulujButton.Name = "AnulujButton";
            this.AnulujButton.Size = new System.Drawing.Size(75, 23);
            this.AnulujButton.TabIndex = 33;
            this.AnulujButton.Text = "Anuluj";
            this.AnulujButton.UseVisualStyleBackColor = true;
            // 
            // okButton
            // 
            this.okButton.Image = global::Infra.KP.Properties.Resources.button_OK;
            this.okButton.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.okButton.Location = new System.Drawing.Point(461, 8);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(75, 23);
            this.okButton.TabIndex = 32;
            this.okButton.Text = "OK";
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.pskKodKlasBudz);
            this.panel1.Controls.Add(this.lblKlasBudzet);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.dtDataPrzelewu);
            this.panel1.Controls.Add(this.tytulPrzelewuTextBox);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Controls.Add(this.pskKontoPlatnika);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(645, 202);
            this.panel1.TabIndex = 35;
            // 
            // pskKodKlasBudz
            // 
            this.pskKodKlasBudz._MaskaInfra = false;
            this.pskKodKlasBudz._NazwaPola = "Kod klasyfikacji budżetowej";
            this.pskKodKlasBudz.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.pskKodKlasBudz.CzlonPo = "";
            this.pskKodKlasBudz.CzlonPrzed = "";
            this.pskKodKlasBudz.EditMask = null;
            this.pskKodKlasBudz.EditorBackColor = System.Drawing.SystemColors.Window;
            this.pskKodKlasBudz.KlasaDziedzinowa = "Infra.GarmeTor.XSlAnal";
            this.pskKodKlasBudz.Location = new System.Drawing.Point(150, 100);
            this.pskKodKlasBudz.MaxLength = 32767;
            this.pskKodKlasBudz.Name = "pskKodKlasBudz";
            this.pskKodKlasBudz.NullText = null;
            this.pskKodKlasBudz.PlikDLL = "GarmeTor.dll";
            this.pskKodKlasBudz.PobierajWartoscMimoBleduCustomValidation = true;
            this.pskKodKlasBudz.PokazujBledy = false;
            this.pskKodKlasBudz.Size = new System.Drawing.Size(487, 20);
            this.pskKodKlasBudz.StosunekDlugosci = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.pskKodKlasBudz.StronaOpisu = Infra.Formy.StronaWyswietlania.PoPrawej;
            this.pskKodKlasBudz.TabIndex = 42;
            this.pskKodKlasBudz.TylkoPoprawne = false;
            this.pskKodKlasBudz.Wartosc = null;
            this.pskKodKlasBudz.Wymagane = false;
            this.pskKodKlasBudz.OnSzukajClick += new Infra.Formy.Szukaj(this.pskKodKlasBudz_OnSzukajClick);
            // 
            // lblKlasBudzet
            // 
            this.lblKlasBudzet.AutoSize = true;
            this.lblKlasBudzet.Location = new System.Drawing.Point(4, 107);
            this.lblKlasBudzet.Name = "lblKlasBudzet";
            this.lblKlasBudzet.Size = new System.Drawing.Size(116, 13);
            this.lblKlasBudzet.TabIndex = 40;
            this.lblKlasBudzet.Text = "Kod klasyf. budżetowej";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(3, 74);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(75, 13);
            this.label3.TabIndex = 39;
            this.label3.Text = "Data przelewu";
            // 
            // dtDataPrzelewu
            // 
            this.dtDataPrzelewu._NazwaPola = "Data przelewu";
            this.dtDataPrzelewu._Wymagane = true;
            this.dtDataPrzelewu.ButtonImages.DropImage = ((System.Drawing.Image)(resources.GetObject("resource.DropImage")));
            this.dtDataPrzelewu.ButtonImages.ModalImage = ((System.Drawing.Image)(resources.GetObject("resource.ModalImage")));
            this.dtDataPrzelewu.Calendar.UIStrings.Content = new string[] {
        "&Clear:&Wyczyść",
        "&Today:&Dziś"};
            this.dtDataPrzelewu.EmptyAsNull = true;
            this.dtDataPrzelewu.FormatType = C1.Win.C1Input.FormatTypeEnum.ShortDate;
            this.dtDataPrzelewu.Location = new System.Drawing.Point(150, 71);
            this.dtDataPrzelewu.Name = "dtDataPrzelewu";
            this.dtDataPrzelewu.Size = new System.Drawing.Size(200, 20);
            this.dtDataPrzelewu.TabIndex = 38;
            this.dtDataPrzelewu.Tag = null;
            // 
            // tytulPrzelewuTextBox
            // 
            this.tytulPrzelewuTextBox._ErrorText = "Proszę wypełnić poprawną wartością.";
            this.tytulPrzelewuTextBox._NazwaPola = "Tytuł przelewu";
            this.tytulPrzelewuTextBox._PoleWymagane = true;
            this.tytulPrzelewuTextBox._PowiekszajPierwszaLitere = true;
            this.tytulPrzelewuTextBox.EditMask = null;
            this.tytulPrzelewuTextBox.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
            this.tytulPrzelewuTextBox.ErrorInfo.ErrorMessageCaption = "Błąd maski";
            this.tytulPrzelewuTextBox.ErrorInfo.ShowErrorMessage = false;
            this.tytulPrzelewuTextBox.Location = new System.Drawing.Point(150, 41);
            this.tytulPrzelewuTextBox.MaxLength = 60;
            this.tytulPrzelewuTextBox.Name = "tytulPrzelewuTextBox";
            this.tytulPrzelewuTextBox.NullText = null;
            this.tytulPrzelewuTextBox.Size = new System.Drawing.Size(467, 20);
            this.tytulPrzelewuTextBox.TabIndex = 37;
            this.tytulPrzelewuTextBox.Tag = null;
            this.tytulPrzelewuTextBox.Value = "";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(4, 47);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(77, 13);
            this.label2.TabIndex = 36;
            this.label2.Text = "Tytuł przelewu";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(3, 19);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(121, 13);
            this.label1.TabIndex = 35;
            this.label1.Text = "Z rachunku bankowego";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.AnulujButton);
            this.panel2.Controls.Add(this.okButton);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 159);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(645, 43);
            this.panel2.TabIndex = 0;
            // 
            // pskKontoPlatnika
            // 
            this.pskKontoPlatnika._MaskaInfra = false;
            this.pskKontoPlatnika._NazwaPola = "Rachunek bankowy";
            this.pskKontoPlatnika.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.pskKontoPlatnika.CzlonPo = "";
            this.pskKontoPlatnika.CzlonPrzed = "";
            this.pskKontoPlatnika.EditMask = null;
            this.pskKontoPlatnika.EditorBackColor = System.Drawing.SystemColors.Window;
            this.pskKontoPlatnika.KlasaDziedzinowa = "Infra.GarmeTor.XKontaBankowe";
            this.pskKontoPlatnika.Location = new System.Drawing.Point(130, 12);
            this.pskKontoPlatnika.MaxLength = 32767;
            this.pskKontoPlatnika.Name = "pskKontoPlatnika";
            this.pskKontoPlatnika.NullText = null;
            this.pskKontoPlatnika.PlikDLL = "GarmeTor.dll";
            this.pskKontoPlatnika.Size = new System.Drawing.Size(487, 20);
            this.pskKontoPlatnika.StosunekDlugosci = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.pskKontoPlatnika.StronaOpisu = Infra.Formy.StronaWyswietlania.PoPrawej;
            this.pskKontoPlatnika.TabIndex = 1;
            this.pskKontoPlatnika.Wartosc = null;
            this.pskKontoPlatnika.OnSzukajClick += new Infra.Formy.Szukaj(this.pskKontoPlatnika_OnSzukajClick);
            this.pskKontoPlatnika._CustomValidation += new Infra.Formy.ValidateControl(this.pskKontoPlatnika__CustomValidation);
            // 
            // infraFormExtender1
            // 
            this.infraFormExtender1.Location = new System.Drawing.Point(177, 165);
            this.infraFormExtender1.Name = "infraFormExtender1";
            this.infraFormExtender1.Size = new System.Drawing.Size(136, 19);
            this.infraFormExtender1.SupressKeyEvents = false;
            this.infraFormExtender1.TabIndex = 0;
            this.infraFormExtender1.TabStop = false;
            // 
            // FrmGenerowaniePrzelewow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(645, 202);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.infraFormExtender1);
            this.MaximizeBox = false;
            this.Name = "FrmGenerowaniePrzelewow";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Generowanie przelewów z list płac";
            this.Load += new System.EventHandler(this.FrmGenerowaniePrzelewow_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtDataPrzelewu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tytulPrzelewuTextBox)).EndInit();
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private Formy.InfraFormExtender infraFormExtender1;
        private System.Windows.Forms.Button AnulujButton;
        private System.Windows.Forms.Button okButton;
        private Formy.ProstySlownikKontrolka pskKontoPlatnika;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label label1;
        private Formy.InfraTextBox tytulPrzelewuTextBox;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lblKlasBudzet;
        private System.Windows.Forms.Label label3;
        private Formy.InfraDateEdit dtDataPrzelewu;
        private Formy.ProstySlownikKontrolka pskKodKlasBudz;
    }
}
