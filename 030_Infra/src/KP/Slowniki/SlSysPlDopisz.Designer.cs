namespace Infra.KP.Slowniki
{
    partial class SlSysPlDopisz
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.groupOpis = new System.Windows.Forms.GroupBox();
            this.nazwaTextBox = new Infra.Formy.InfraTextBox();
            this.labelNazwa = new System.Windows.Forms.Label();
            this.labelKod = new System.Windows.Forms.Label();
            this.kodValidText = new Infra.Formy.ValidCharactersTextBox();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonAnuluj = new System.Windows.Forms.Button();
            this.infraFormExtender = new Infra.Formy.InfraFormExtender(this.components);
            this.groupParametry = new System.Windows.Forms.GroupBox();
            this.terminwyplatyCombo = new Infra.Formy.InfraCombo();
            this.bindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.labelTerminWyplaty = new System.Windows.Forms.Label();
            this.groupRodzajStawki = new System.Windows.Forms.GroupBox();
            this.stawkamiesRadio = new System.Windows.Forms.RadioButton();
            this.stawkagodzRadio = new System.Windows.Forms.RadioButton();
            this.stawkainneRadio = new System.Windows.Forms.RadioButton();
            this.labelSkladnZasadn = new System.Windows.Forms.Label();
            this.sklzasadnProstySlownik = new Infra.Formy.ProstySlownikKontrolka();
            this.groupOkres = new System.Windows.Forms.GroupBox();
            this.aktywnydoDateEdit = new Infra.Formy.InfraCombo();
            this.aktywnyodDateEdit = new Infra.Formy.InfraCombo();
            this.label1 = new System.Windows.Forms.Label();
            this.groupOpis.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nazwaTextBox)).BeginInit();
            this.groupParametry.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource)).BeginInit();
            this.groupRodzajStawki.SuspendLayout();
            this.groupOkres.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupOpis
            // 
            this.groupOpis.Controls.Add(this.nazwaTextBox);
            this.groupOpis.Controls.Add(this.labelNazwa);
            this.groupOpis.Controls.Add(this.labelKod);
            this.groupOpis.Controls.Add(this.kodValidText);
            this.groupOpis.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupOpis.Location = new System.Drawing.Point(0, 0);
            this.groupOpis.Name = "groupOpis";
            this.groupOpis.Size = new System.Drawing.Size(616, 94);
            this.groupOpis.TabIndex = 0;
            this.groupOpis.TabStop = false;
            this.groupOpis.Text = "Opis symbolu systemu płacy";
            // 
            // nazwaTextBox
            // 
            this.nazwaTextBox._ErrorText = "";
            this.nazwaTextBox._NazwaPola = "Nazwa systemu płacy";
            this.nazwaTextBox._PoleWymagane = true;
            this.nazwaTextBox._PowiekszajPierwszaLitere = false;
            this.nazwaTextBox.EditMask = null;
            this.nazwaTextBox.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
            this.nazwaTextBox.ErrorInfo.ErrorMessageCaption = "Błąd maski";
            this.nazwaTextBox.ErrorInfo.ShowErrorMessage = false;
            this.nazwaTextBox.Location = new System.Drawing.Point(138, 51);
            this.nazwaTextBox.MaxLength = 35;
            this.nazwaTextBox.Name = "nazwaTextBox";
            this.nazwaTextBox.NullText = null;
            this.nazwaTextBox.Size = new System.Drawing.Size(431, 20);
            this.nazwaTextBox.TabIndex = 3;
            this.nazwaTextBox.Tag = null;
            this.nazwaTextBox.Value = "";
            // 
            // labelNazwa
            // 
            this.labelNazwa.AutoSize = true;
            this.labelNazwa.Location = new System.Drawing.Point(12, 55);
            this.labelNazwa.Name = "labelNazwa";
            this.labelNazwa.Size = new System.Drawing.Size(111, 13);
            this.labelNazwa.TabIndex = 2;
            this.labelNazwa.Text = "Nazwa systemu płacy";
            // 
            // labelKod
            // 
            this.labelKod.AutoSize = true;
            this.labelKod.Location = new System.Drawing.Point(12, 32);
            this.labelKod.Name = "labelKod";
            this.labelKod.Size = new System.Drawing.Size(118, 13);
            this.labelKod.TabIndex = 1;
            this.labelKod.Text = "Kod pozycji w słowniku";
            // 
            // kodValidText
            // 
            this.kodValidText._NazwaPola = "Kod pozycji w słowniku";
            this.kodValidText.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.kodValidText.FieldReference = "";
            this.kodValidText.Location = new System.Drawing.Point(138, 28);
            this.kodValidText.MaxLength = 7;
            this.kodValidText.Name = "kodValidText";
            this.kodValidText.Required = true;
            this.kodValidText.Size = new System.Drawing.Size(121, 20);
            this.kodValidText.TabIndex = 0;
            this.kodValidText.ValidText = "0123456789 _-ABCDEFGHIJKLMNOPQRSTUVWXYZ";
            this.kodValidText._CustomValidation += new Infra.Formy.ValidateControl(this.kodValidText__CustomValidation);
            // 
            // buttonOK
            // 
            this.buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonOK.Image = global::Infra.KP.Properties.Resources.button_OK;
            this.buttonOK.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.buttonOK.Location = new System.Drawing.Point(451, 311);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 3;
            this.buttonOK.Text = "&OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonAnuluj
            // 
            this.buttonAnuluj.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonAnuluj.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonAnuluj.Image = global::Infra.KP.Properties.Resources.button_Anuluj;
            this.buttonAnuluj.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.buttonAnuluj.Location = new System.Drawing.Point(532, 311);
            this.buttonAnuluj.Name = "buttonAnuluj";
            this.buttonAnuluj.Size = new System.Drawing.Size(75, 23);
            this.buttonAnuluj.TabIndex = 4;
            this.buttonAnuluj.Text = "&Anuluj";
            this.buttonAnuluj.UseVisualStyleBackColor = true;
            // 
            // infraFormExtender
            // 
            this.infraFormExtender.Location = new System.Drawing.Point(8, 308);
            this.infraFormExtender.Name = "infraFormExtender";
            this.infraFormExtender.Size = new System.Drawing.Size(446, 16);
            this.infraFormExtender.SupressKeyEvents = false;
            this.infraFormExtender.TabIndex = 5;
            this.infraFormExtender.TabStop = false;
            // 
            // groupParametry
            // 
            this.groupParametry.Controls.Add(this.terminwyplatyCombo);
            this.groupParametry.Controls.Add(this.labelTerminWyplaty);
            this.groupParametry.Controls.Add(this.groupRodzajStawki);
            this.groupParametry.Controls.Add(this.labelSkladnZasadn);
            this.groupParametry.Controls.Add(this.sklzasadnProstySlownik);
            this.groupParametry.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupParametry.Location = new System.Drawing.Point(0, 94);
            this.groupParametry.Name = "groupParametry";
            this.groupParametry.Size = new System.Drawing.Size(616, 141);
            this.groupParametry.TabIndex = 1;
            this.groupParametry.TabStop = false;
            this.groupParametry.Text = "Sposób wypłaty wynagrodzenia";
            // 
            // terminwyplatyCombo
            // 
            this.terminwyplatyCombo._NazwaPola = "Termin wypłaty";
            this.terminwyplatyCombo._PierwszaWartosc = -1;
            this.terminwyplatyCombo._Wymagane = false;
            this.terminwyplatyCombo.BtnSzukajVisible = true;
            this.terminwyplatyCombo.DataSource = this.bindingSource;
            this.terminwyplatyCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.terminwyplatyCombo.FormattingEnabled = true;
            this.terminwyplatyCombo.Location = new System.Drawing.Point(138, 103);
            this.terminwyplatyCombo.Name = "terminwyplatyCombo";
            this.terminwyplatyCombo.NullText = null;
            this.terminwyplatyCombo.ReadOnlyBackColor = System.Drawing.SystemColors.Control;
            this.terminwyplatyCombo.ReadOnlyForeColor = System.Drawing.SystemColors.WindowText;
            this.terminwyplatyCombo.Size = new System.Drawing.Size(121, 21);
            this.terminwyplatyCombo.TabIndex = 9;
            // 
            // labelTerminWyplaty
            // 
            this.labelTerminWyplaty.AutoSize = true;
            this.labelTerminWyplaty.Location = new System.Drawing.Point(12, 107);
            this.labelTerminWyplaty.Name = "labelTerminWyplaty";
            this.labelTerminWyplaty.Size = new System.Drawing.Size(117, 13);
            this.labelTerminWyplaty.TabIndex = 8;
            this.labelTerminWyplaty.Text = "Termin wypłaty do dnia";
            this.labelTerminWyplaty.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // groupRodzajStawki
            // 
            this.groupRodzajStawki.Controls.Add(this.stawkamiesRadio);
            this.groupRodzajStawki.Controls.Add(this.stawkagodzRadio);
            this.groupRodzajStawki.Controls.Add(this.stawkainneRadio);
            this.groupRodzajStawki.Location = new System.Drawing.Point(138, 56);
            this.groupRodzajStawki.Name = "groupRodzajStawki";
            this.groupRodzajStawki.Size = new System.Drawing.Size(431, 38);
            this.groupRodzajStawki.TabIndex = 7;
            this.groupRodzajStawki.TabStop = false;
            this.groupRodzajStawki.Text = "rodzaj stawki";
            // 
            // stawkamiesRadio
            // 
            this.stawkamiesRadio.AutoSize = true;
            this.stawkamiesRadio.Location = new System.Drawing.Point(97, 13);
            this.stawkamiesRadio.Name = "stawkamiesRadio";
            this.stawkamiesRadio.Size = new System.Drawing.Size(114, 17);
            this.stawkamiesRadio.TabIndex = 4;
            this.stawkamiesRadio.TabStop = true;
            this.stawkamiesRadio.Text = "stawka miesięczna";
            this.stawkamiesRadio.UseVisualStyleBackColor = true;
            // 
            // stawkagodzRadio
            // 
            this.stawkagodzRadio.AutoSize = true;
            this.stawkagodzRadio.Location = new System.Drawing.Point(225, 13);
            this.stawkagodzRadio.Name = "stawkagodzRadio";
            this.stawkagodzRadio.Size = new System.Drawing.Size(113, 17);
            this.stawkagodzRadio.TabIndex = 5;
            this.stawkagodzRadio.TabStop = true;
            this.stawkagodzRadio.Text = "stawka godzinowa";
            this.stawkagodzRadio.UseVisualStyleBackColor = true;
            // 
            // stawkainneRadio
            // 
            this.stawkainneRadio.AutoSize = true;
            this.stawkainneRadio.Location = new System.Drawing.Point(352, 13);
            this.stawkainneRadio.Name = "stawkainneRadio";
            this.stawkainneRadio.Size = new System.Drawing.Size(45, 17);
            this.stawkainneRadio.TabIndex = 6;
            this.stawkainneRadio.TabStop = true;
            this.stawkainneRadio.Text = "inne";
            this.stawkainneRadio.UseVisualStyleBackColor = true;
            // 
            // labelSkladnZasadn
            // 
            this.labelSkladnZasadn.Location = new System.Drawing.Point(12, 25);
            this.labelSkladnZasadn.Name = "labelSkladnZasadn";
            this.labelSkladnZasadn.Size = new System.Drawing.Size(118, 30);
            this.labelSkladnZasadn.TabIndex = 3;
            this.labelSkladnZasadn.Text = "Kod i nazwa składnika zasadniczej";
            this.labelSkladnZasadn.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // sklzasadnProstySlownik
            // 
            this.sklzasadnProstySlownik._MaskaInfra = false;
            this.sklzasadnProstySlownik._NazwaPola = "Składnik zasadniczej";
            this.sklzasadnProstySlownik.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.sklzasadnProstySlownik.CzlonPo = "";
            this.sklzasadnProstySlownik.CzlonPrzed = "";
            this.sklzasadnProstySlownik.EditMask = null;
            this.sklzasadnProstySlownik.KlasaDziedzinowa = null;
            this.sklzasadnProstySlownik.Location = new System.Drawing.Point(116, 30);
            this.sklzasadnProstySlownik.MaxLength = 8;
            this.sklzasadnProstySlownik.Name = "sklzasadnProstySlownik";
            this.sklzasadnProstySlownik.NullText = null;
            this.sklzasadnProstySlownik.PlikDLL = null;
            this.sklzasadnProstySlownik.Size = new System.Drawing.Size(453, 20);
            this.sklzasadnProstySlownik.StosunekDlugosci = new decimal(3);
            this.sklzasadnProstySlownik.StronaOpisu = Infra.Formy.StronaWyswietlania.Prawa;
            this.sklzasadnProstySlownik.TabIndex = 0;
            this.sklzasadnProstySlownik.Wartosc = null;
            this.sklzasadnProstySlownik.Wymagane = false;
            this.sklzasadnProstySlownik.OnSzukajClick += new Infra.Formy.Szukaj(this.sklzasadnProstySlownik_OnSzukajClick);
            // 
            // groupOkres
            // 
            this.groupOkres.Controls.Add(this.aktywnydoDateEdit);
            this.groupOkres.Controls.Add(this.aktywnyodDateEdit);
            this.groupOkres.Controls.Add(this.label1);
            this.groupOkres.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupOkres.Location = new System.Drawing.Point(0, 235);
            this.groupOkres.Name = "groupOkres";
            this.groupOkres.Size = new System.Drawing.Size(616, 65);
            this.groupOkres.TabIndex = 2;
            this.groupOkres.TabStop = false;
            this.groupOkres.Text = "Okres aktywności w umowach o pracę";
            // 
            // aktywnydoDateEdit
            // 
            this.aktywnydoDateEdit._NazwaPola = "Okres aktywności do dnia";
            this.aktywnydoDateEdit._PierwszaWartosc = 0;
            this.aktywnydoDateEdit._Wymagane = false;
            this.aktywnydoDateEdit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.aktywnydoDateEdit.FormattingEnabled = true;
            this.aktywnydoDateEdit.Location = new System.Drawing.Point(320, 24);
            this.aktywnydoDateEdit.Name = "aktywnydoDateEdit";
            this.aktywnydoDateEdit.NullText = null;
            this.aktywnydoDateEdit.ReadOnlyBackColor = System.Drawing.SystemColors.Control;
            this.aktywnydoDateEdit.ReadOnlyForeColor = System.Drawing.SystemColors.WindowText;
            this.aktywnydoDateEdit.Size = new System.Drawing.Size(121, 21);
            this.aktywnydoDateEdit.TabIndex = 4;
            // 
            // aktywnyodDateEdit
            // 
            this.aktywnyodDateEdit._NazwaPola = "Okres aktywności od dnia";
            this.aktywnyodDateEdit._PierwszaWartosc = 0;
            this.aktywnyodDateEdit._Wymagane = false;
            this.aktywnyodDateEdit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.aktywnyodDateEdit.FormattingEnabled = true;
            this.aktywnyodDateEdit.Location = new System.Drawing.Point(138, 24);
            this.aktywnyodDateEdit.Name = "aktywnyodDateEdit";
            this.aktywnyodDateEdit.NullText = null;
            this.aktywnyodDateEdit.ReadOnlyBackColor = System.Drawing.SystemColors.Control;
            this.aktywnyodDateEdit.ReadOnlyForeColor = System.Drawing.SystemColors.WindowText;
            this.aktywnyodDateEdit.Size = new System.Drawing.Size(121, 21);
            this.aktywnyodDateEdit.TabIndex = 3;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(90, 28);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(221, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "od dnia                                                do dnia";
            // 
            // SlSysPlDopisz
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonAnuluj;
            this.ClientSize = new System.Drawing.Size(616, 345);
            this.ControlBox = false;
            this.Controls.Add(this.groupOkres);
            this.Controls.Add(this.groupParametry);
            this.Controls.Add(this.infraFormExtender);
            this.Controls.Add(this.buttonAnuluj);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.groupOpis);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SlSysPlDopisz";
            this.Text = "SlSysPlDopisz";
            this.groupOpis.ResumeLayout(false);
            this.groupOpis.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nazwaTextBox)).EndInit();
            this.groupParametry.ResumeLayout(false);
            this.groupParametry.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource)).EndInit();
            this.groupRodzajStawki.ResumeLayout(false);
            this.groupRodzajStawki.PerformLayout();
            this.groupOkres.ResumeLayout(false);
            this.groupOkres.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupOpis;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonAnuluj;
        private System.Windows.Forms.Label labelKod;
        private Infra.Formy.ValidCharactersTextBox kodValidText;
        private System.Windows.Forms.Label labelNazwa;
        private Infra.Formy.InfraTextBox nazwaTextBox;
        private Infra.Formy.InfraFormExtender infraFormExtender;
        private System.Windows.Forms.GroupBox groupParametry;
        private Infra.Formy.ProstySlownikKontrolka sklzasadnProstySlownik;
        private System.Windows.Forms.GroupBox groupOkres;
        private Infra.Formy.InfraCombo aktywnydoDateEdit;
        private Infra.Formy.InfraCombo aktywnyodDateEdit;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label labelSkladnZasadn;
        private System.Windows.Forms.RadioButton stawkainneRadio;
        private System.Windows.Forms.RadioButton stawkagodzRadio;
        private System.Windows.Forms.RadioButton stawkamiesRadio;
        private System.Windows.Forms.GroupBox groupRodzajStawki;
        private System.Windows.Forms.Label labelTerminWyplaty;
        private Infra.Formy.InfraCombo terminwyplatyCombo;
        private System.Windows.Forms.BindingSource bindingSource;
    }
}
