namespace Infra.Zentenor
{
    partial class FrmAMSZaklDM
    {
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

        #region Kod generowany przez Projektanta formularzy Windows

        /// <summary>
        /// Metoda wymagana do obsługi projektanta — nie należy modyfikować
        /// jej zawartości w edytorze kodu.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmAMSZaklDM));
            this.txtNazwa = new Infra.Formy.InfraTextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnAnuluj = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.ineSymbol = new Infra.Formy.InfraNumericEdit();
            this.ineRok = new Infra.Formy.InfraNumericEdit();
            this.txtUlica = new Infra.Formy.InfraTextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.ineNrWspolny = new Infra.Formy.InfraNumericEdit();
            this.label3 = new System.Windows.Forms.Label();
            this.txtKod = new Infra.Formy.InfraTextBox();
            this.txtPoczta = new Infra.Formy.InfraTextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.txtMiasto = new Infra.Formy.InfraTextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.txtGrupa = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.txtNazwa)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ineSymbol)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ineRok)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUlica)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ineNrWspolny)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtKod)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPoczta)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMiasto)).BeginInit();
            this.SuspendLayout();
            // 
            // txtNazwa
            // 
            this.txtNazwa._ErrorText = "Proszę wypełnić poprawną wartością.";
            this.txtNazwa._NazwaPola = "Nazwa";
            this.txtNazwa._PoleWymagane = true;
            this.txtNazwa._PowiekszajPierwszaLitere = true;
            this.txtNazwa.EditMask = null;
            // 
            // txtNazwa.MEB_Text
            // 
            this.txtNazwa.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
            this.txtNazwa.ErrorInfo.ErrorMessageCaption = "Błąd maski";
            this.txtNazwa.ErrorInfo.ShowErrorMessage = false;
            this.txtNazwa.Location = new System.Drawing.Point(85, 109);
            this.txtNazwa.MaxLength = 30;
            this.txtNazwa.Name = "txtNazwa";
            this.txtNazwa.NullText = null;
            this.txtNazwa.Size = new System.Drawing.Size(329, 20);
            this.txtNazwa.TabIndex = 4;
            this.txtNazwa.Tag = null;
            this.txtNazwa.Value = "";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(10, 112);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(40, 13);
            this.label2.TabIndex = 19;
            this.label2.Text = "Nazwa";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(10, 34);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(41, 13);
            this.label1.TabIndex = 13;
            this.label1.Text = "Symbol";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnAnuluj);
            this.panel1.Controls.Add(this.btnOK);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 242);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(440, 29);
            this.panel1.TabIndex = 9;
            // 
            // btnAnuluj
            // 
            this.btnAnuluj.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAnuluj.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnAnuluj.Image = global::Infra.Zentenor.Properties.Resources.button_Anuluj;
            this.btnAnuluj.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnAnuluj.Location = new System.Drawing.Point(362, 3);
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
            this.btnOK.Location = new System.Drawing.Point(281, 3);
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
            this.label4.Enabled = false;
            this.label4.Location = new System.Drawing.Point(10, 8);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(27, 13);
            this.label4.TabIndex = 11;
            this.label4.Text = "Rok";
            // 
            // ineSymbol
            // 
            this.ineSymbol._CyfrPoPrzecinku = 0;
            this.ineSymbol._CyfrPrzedPrzecinkiem = 3;
            this.ineSymbol._KontrolujDlugosc = true;
            this.ineSymbol._NazwaPola = "Symbol";
            this.ineSymbol.ButtonImages.DropImage = ((System.Drawing.Image)(resources.GetObject("resource.DropImage")));
            this.ineSymbol.DataType = typeof(int);
            // 
            // ineSymbol.MEB_EditFormat
            // 
            this.ineSymbol.DisplayFormat.CustomFormat = "F0";
            this.ineSymbol.DisplayFormat.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.ineSymbol.DisplayFormat.Inherit = ((C1.Win.C1Input.FormatInfoInheritFlags)(216));
            this.ineSymbol.EditFormat.CustomFormat = "F0";
            this.ineSymbol.EditFormat.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.ineSymbol.EditFormat.Inherit = ((C1.Win.C1Input.FormatInfoInheritFlags)(216));
            this.ineSymbol.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.ineSymbol.Location = new System.Drawing.Point(85, 31);
            this.ineSymbol.MaksymalnaWartosc = new decimal(new int[] {
                    999,
                    0,
                    0,
                    0});
            this.ineSymbol.Name = "ineSymbol";
            this.ineSymbol.Size = new System.Drawing.Size(169, 20);
            this.ineSymbol.TabIndex = 1;
            this.ineSymbol.Tag = null;
            this.ineSymbol.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.UpDown;
            this.ineSymbol.Leave += new System.EventHandler(this.ineSymbol_Leave);
            // 
            // ineRok
            // 
            this.ineRok._CyfrPoPrzecinku = 0;
            this.ineRok._CyfrPrzedPrzecinkiem = 3;
            this.ineRok._NazwaPola = "Rok";
            this.ineRok.ButtonImages.DropImage = ((System.Drawing.Image)(resources.GetObject("resource.DropImage1")));
            this.ineRok.DataType = typeof(int);
            this.ineRok.Enabled = false;
            this.ineRok.Location = new System.Drawing.Point(85, 5);
            this.ineRok.MaxLength = 4;
            this.ineRok.Name = "ineRok";
            this.ineRok.Size = new System.Drawing.Size(169, 20);
            this.ineRok.TabIndex = 0;
            this.ineRok.Tag = null;
            this.ineRok.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.UpDown;
            // 
            // txtUlica
            // 
            this.txtUlica._ErrorText = "Proszę wypełnić poprawną wartością.";
            this.txtUlica._NazwaPola = "Ulica";
            this.txtUlica._PoleWymagane = false;
            this.txtUlica._PowiekszajPierwszaLitere = true;
            this.txtUlica.EditMask = null;
            // 
            // txtUlica.MEB_Text
            // 
            this.txtUlica.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
            this.txtUlica.ErrorInfo.ErrorMessageCaption = "Błąd maski";
            this.txtUlica.ErrorInfo.ShowErrorMessage = false;
            this.txtUlica.Location = new System.Drawing.Point(85, 136);
            this.txtUlica.MaxLength = 30;
            this.txtUlica.Name = "txtUlica";
            this.txtUlica.NullText = null;
            this.txtUlica.Size = new System.Drawing.Size(329, 20);
            this.txtUlica.TabIndex = 5;
            this.txtUlica.Tag = null;
            this.txtUlica.Value = "";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(10, 139);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(31, 13);
            this.label5.TabIndex = 22;
            this.label5.Text = "Ulica";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(10, 60);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(36, 13);
            this.label6.TabIndex = 24;
            this.label6.Text = "Grupa";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(10, 86);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(59, 13);
            this.label7.TabIndex = 26;
            this.label7.Text = "Nr wspólny";
            // 
            // ineNrWspolny
            // 
            this.ineNrWspolny._CyfrPoPrzecinku = 0;
            this.ineNrWspolny._CyfrPrzedPrzecinkiem = 3;
            this.ineNrWspolny._KontrolujDlugosc = true;
            this.ineNrWspolny._NazwaPola = "Nr wspólny";
            this.ineNrWspolny._Wymagane = false;
            this.ineNrWspolny.ButtonImages.DropImage = ((System.Drawing.Image)(resources.GetObject("resource.DropImage2")));
            this.ineNrWspolny.DataType = typeof(int);
            this.ineNrWspolny.Location = new System.Drawing.Point(85, 83);
            this.ineNrWspolny.MaksymalnaWartosc = new decimal(new int[] {
                    999,
                    0,
                    0,
                    0});
            this.ineNrWspolny.Name = "ineNrWspolny";
            this.ineNrWspolny.Size = new System.Drawing.Size(169, 20);
            this.ineNrWspolny.TabIndex = 3;
            this.ineNrWspolny.Tag = null;
            this.ineNrWspolny.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.UpDown;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(10, 220);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(55, 13);
            this.label3.TabIndex = 29;
            this.label3.Text = "Kod poczt";
            // 
            // txtKod
            // 
            this.txtKod._ErrorText = "Proszę wypełnić poprawną wartością.";
            this.txtKod._NazwaPola = "Kod pocztowy";
            this.txtKod._PoleWymagane = false;
            this.txtKod._PowiekszajPierwszaLitere = true;
            this.txtKod.EditMask = "99-999";
            // 
            // txtKod.MEB_Text
            // 
            this.txtKod.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
            this.txtKod.ErrorInfo.ErrorMessageCaption = "Błąd maski";
            this.txtKod.ErrorInfo.ShowErrorMessage = false;
            this.txtKod.Location = new System.Drawing.Point(85, 217);
            this.txtKod.MaxLength = 6;
            this.txtKod.Name = "txtKod";
            this.txtKod.NullText = "-";
            this.txtKod.Size = new System.Drawing.Size(169, 20);
            this.txtKod.TabIndex = 8;
            this.txtKod.Tag = null;
            this.txtKod.Text = "__-___";
            this.txtKod.Value = "-";
            // 
            // txtPoczta
            // 
            this.txtPoczta._ErrorText = "Proszę wypełnić poprawną wartością.";
            this.txtPoczta._NazwaPola = "Poczta";
            this.txtPoczta._PoleWymagane = false;
            this.txtPoczta._PowiekszajPierwszaLitere = true;
            this.txtPoczta.EditMask = null;
            // 
            // txtPoczta.MEB_Text
            // 
            this.txtPoczta.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
            this.txtPoczta.ErrorInfo.ErrorMessageCaption = "Błąd maski";
            this.txtPoczta.ErrorInfo.ShowErrorMessage = false;
            this.txtPoczta.Location = new System.Drawing.Point(85, 190);
            this.txtPoczta.MaxLength = 20;
            this.txtPoczta.Name = "txtPoczta";
            this.txtPoczta.NullText = null;
            this.txtPoczta.Size = new System.Drawing.Size(329, 20);
            this.txtPoczta.TabIndex = 7;
            this.txtPoczta.Tag = null;
            this.txtPoczta.Value = "";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(10, 193);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(40, 13);
            this.label8.TabIndex = 31;
            this.label8.Text = "Poczta";
            // 
            // txtMiasto
            // 
            this.txtMiasto._ErrorText = "Proszę wypełnić poprawną wartością.";
            this.txtMiasto._NazwaPola = "Miasto";
            this.txtMiasto._PoleWymagane = false;
            this.txtMiasto._PowiekszajPierwszaLitere = true;
            this.txtMiasto.EditMask = null;
            // 
            // txtMiasto.MEB_Text
            // 
            this.txtMiasto.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
            this.txtMiasto.ErrorInfo.ErrorMessageCaption = "Błąd maski";
            this.txtMiasto.ErrorInfo.ShowErrorMessage = false;
            this.txtMiasto.Location = new System.Drawing.Point(85, 163);
            this.txtMiasto.MaxLength = 20;
            this.txtMiasto.Name = "txtMiasto";
            this.txtMiasto.NullText = null;
            this.txtMiasto.Size = new System.Drawing.Size(329, 20);
            this.txtMiasto.TabIndex = 6;
            this.txtMiasto.Tag = null;
            this.txtMiasto.Value = "";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(10, 166);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(38, 13);
            this.label9.TabIndex = 33;
            this.label9.Text = "Miasto";
            // 
            // txtGrupa
            // 
            this.txtGrupa.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtGrupa.Location = new System.Drawing.Point(85, 57);
            this.txtGrupa.MaxLength = 6;
            this.txtGrupa.Name = "txtGrupa";
            this.txtGrupa.Size = new System.Drawing.Size(169, 20);
            this.txtGrupa.TabIndex = 3;
            // 
            // FrmAMSZaklDM
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnAnuluj;
            this.ClientSize = new System.Drawing.Size(440, 271);
            this.ControlBox = false;
            this.Controls.Add(this.txtGrupa);
            this.Controls.Add(this.txtMiasto);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.txtPoczta);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.txtKod);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.ineNrWspolny);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.txtUlica);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.txtNazwa);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.ineSymbol);
            this.Controls.Add(this.ineRok);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmAMSZaklDM";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "Słownik zakładów - ";
            this.Shown += new System.EventHandler(this.FrmAMSZaklDM_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.txtNazwa)).EndInit();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ineSymbol)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ineRok)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUlica)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ineNrWspolny)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtKod)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPoczta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMiasto)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.ComponentModel.IContainer components;
        private Infra.Formy.InfraTextBox txtNazwa;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnAnuluj;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Label label4;
        private Infra.Formy.InfraNumericEdit ineSymbol;
        private Infra.Formy.InfraNumericEdit ineRok;
        private Infra.Formy.InfraTextBox txtUlica;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private Infra.Formy.InfraNumericEdit ineNrWspolny;
        private System.Windows.Forms.Label label3;
        private Infra.Formy.InfraTextBox txtKod;
        private Infra.Formy.InfraTextBox txtPoczta;
        private System.Windows.Forms.Label label8;
        private Infra.Formy.InfraTextBox txtMiasto;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox txtGrupa;
    }
}
