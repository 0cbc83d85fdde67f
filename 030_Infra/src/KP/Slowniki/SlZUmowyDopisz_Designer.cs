/*
 * Layout of the record dialog: two top-docked groups, one for the description (code and name) and
 * one for parameters (date, termination mode, legal basis, note). OK, Anuluj and the form extender
 * sit along the bottom. The code field is upper-cased, limited to digits, letters, space,
 * underscore and hyphen, capped at 7 characters and wired to the custom validation. The name is
 * required and capped at 50 characters.
 */
namespace Infra.KP.Slowniki
{
    partial class SlZUmowyDopisz
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.GroupBox groupOpis;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonAnuluj;
        private System.Windows.Forms.Label labelKod;
        /// <summary>
        /// Its 7-character limit matches the one InicjowanieKontrolek applies when filling the
        /// field.
        /// </summary>
        private Infra.Formy.ValidCharactersTextBox kodValidText;
        private System.Windows.Forms.Label labelNazwa;
        private Infra.Formy.InfraTextBox nazwaTextBox;
        private Infra.Formy.InfraFormExtender infraFormExtender;
        private System.Windows.Forms.GroupBox groupParametry;
        private System.Windows.Forms.BindingSource bindingSource;
        private System.Windows.Forms.Label labelObowiazujeOdDnia;
        private System.Windows.Forms.TextBox podstawaText;
        private Formy.InfraCombo trybrozwiazCombo;
        private Formy.InfraDateEdit obowiazoddniaDateEdit;
        private System.Windows.Forms.Label labelPodstawa;
        private System.Windows.Forms.Label labelTrybRozwiaz;
        /// <summary>
        /// Read-only note that InicjowanieKontrolek shows only in change mode.
        /// </summary>
        private System.Windows.Forms.TextBox komentarzText;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The components container owns the form extender and binding source, so disposing it
            // releases them.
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SlZUmowyDopisz));
            this.groupOpis = new System.Windows.Forms.GroupBox();
            this.nazwaTextBox = new Infra.Formy.InfraTextBox();
            this.labelNazwa = new System.Windows.Forms.Label();
            this.labelKod = new System.Windows.Forms.Label();
            this.kodValidText = new Infra.Formy.ValidCharactersTextBox();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonAnuluj = new System.Windows.Forms.Button();
            this.infraFormExtender = new Infra.Formy.InfraFormExtender(this.components);
            this.groupParametry = new System.Windows.Forms.GroupBox();
            this.komentarzText = new System.Windows.Forms.TextBox();
            this.podstawaText = new System.Windows.Forms.TextBox();
            this.trybrozwiazCombo = new Infra.Formy.InfraCombo();
            this.obowiazoddniaDateEdit = new Infra.Formy.InfraDateEdit();
            this.labelPodstawa = new System.Windows.Forms.Label();
            this.labelTrybRozwiaz = new System.Windows.Forms.Label();
            this.labelObowiazujeOdDnia = new System.Windows.Forms.Label();
            this.bindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.groupOpis.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nazwaTextBox)).BeginInit();
            this.groupParametry.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.obowiazoddniaDateEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource)).BeginInit();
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
            this.groupOpis.Text = "Opis posobu zakończenia umowy";
            // 
            // nazwaTextBox
            // 
            this.nazwaTextBox._ErrorText = "";
            this.nazwaTextBox._NazwaPola = "Nazwa sposobu rozwiązania umowy";
            this.nazwaTextBox._PoleWymagane = true;
            this.nazwaTextBox._PowiekszajPierwszaLitere = false;
            this.nazwaTextBox.EditMask = null;
            this.nazwaTextBox.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
            this.nazwaTextBox.ErrorInfo.ErrorMessageCaption = "Błąd maski";
            this.nazwaTextBox.ErrorInfo.ShowErrorMessage = false;
            this.nazwaTextBox.Location = new System.Drawing.Point(138, 51);
            this.nazwaTextBox.MaxLength = 50;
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
            this.labelNazwa.Size = new System.Drawing.Size(68, 13);
            this.labelNazwa.TabIndex = 2;
            this.labelNazwa.Text = "Nazwa (opis)";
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
            this.buttonOK.Location = new System.Drawing.Point(453, 275);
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
            this.buttonAnuluj.Location = new System.Drawing.Point(534, 275);
            this.buttonAnuluj.Name = "buttonAnuluj";
            this.buttonAnuluj.Size = new System.Drawing.Size(75, 23);
            this.buttonAnuluj.TabIndex = 4;
            this.buttonAnuluj.Text = "&Anuluj";
            this.buttonAnuluj.UseVisualStyleBackColor = true;
            // 
            // infraFormExtender
            // 
            this.infraFormExtender.Location = new System.Drawing.Point(0, 276);
            this.infraFormExtender.Name = "infraFormExtender";
            this.infraFormExtender.Size = new System.Drawing.Size(446, 16);
            this.infraFormExtender.SupressKeyEvents = false;
            this.infraFormExtender.TabIndex = 5;
            this.infraFormExtender.TabStop = false;
            // 
            // groupParametry
            // 
            this.groupParametry.Controls.Add(this.komentarzText);
            this.groupParametry.Controls.Add(this.podstawaText);
            this.groupParametry.Controls.Add(this.trybrozwiazCombo);
            this.groupParametry.Controls.Add(this.obowiazoddniaDateEdit);
            this.groupParametry.Controls.Add(this.labelPodstawa);
            this.groupParametry.Controls.Add(this.labelTrybRozwiaz);
            this.groupParametry.Controls.Add(this.labelObowiazujeOdDnia);
            this.groupParametry.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupParametry.Location = new System.Drawing.Point(0, 94);
            this.groupParametry.Name = "groupParametry";
            this.groupParametry.Size = new System.Drawing.Size(616, 175);
            this.groupParametry.TabIndex = 1;
            this.groupParametry.TabStop = false;
            this.groupParametry.Text = "Interpretacja";
            // 
            // komentarzText
            // 
            this.komentarzText.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.komentarzText.Location = new System.Drawing.Point(429, 26);
            this.komentarzText.Multiline = true;
            this.komentarzText.Name = "komentarzText";
            this.komentarzText.ReadOnly = true;
            this.komentarzText.Size = new System.Drawing.Size(175, 41);
            this.komentarzText.TabIndex = 14;
            this.komentarzText.Text = "zmiana daty spowoduje zapamiętanie poprzedniego opisu";
            // 
            // podstawaText
            // 
            this.podstawaText.Location = new System.Drawing.Point(15, 94);
            this.podstawaText.MaxLength = 255;
            this.podstawaText.Multiline = true;
            this.podstawaText.Name = "podstawaText";
            this.podstawaText.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.podstawaText.Size = new System.Drawing.Size(554, 65);
            this.podstawaText.TabIndex = 13;
            // 
            // trybrozwiazCombo
            // 
            this.trybrozwiazCombo._NazwaPola = "Tryb rozwiązania";
            this.trybrozwiazCombo._PierwszaWartosc = -1;
            this.trybrozwiazCombo._Wymagane = true;
            this.trybrozwiazCombo.FormattingEnabled = true;
            this.trybrozwiazCombo.Location = new System.Drawing.Point(222, 50);
            this.trybrozwiazCombo.Name = "trybrozwiazCombo";
            this.trybrozwiazCombo.NullText = null;
            this.trybrozwiazCombo.ReadOnlyBackColor = System.Drawing.SystemColors.Control;
            this.trybrozwiazCombo.ReadOnlyForeColor = System.Drawing.SystemColors.WindowText;
            this.trybrozwiazCombo.Size = new System.Drawing.Size(200, 21);
            this.trybrozwiazCombo.TabIndex = 12;
            // 
            // obowiazoddniaDateEdit
            // 
            this.obowiazoddniaDateEdit._NazwaPola = "";
            this.obowiazoddniaDateEdit._Wymagane = false;
            this.obowiazoddniaDateEdit.ButtonImages.DropImage = ((System.Drawing.Image)(resources.GetObject("resource.DropImage")));
            this.obowiazoddniaDateEdit.ButtonImages.ModalImage = ((System.Drawing.Image)(resources.GetObject("resource.ModalImage")));
            this.obowiazoddniaDateEdit.Calendar.UIStrings.Content = new string[] {
        "&Clear:&Wyczyść",
        "&Today:&Dziś"};
            this.obowiazoddniaDateEdit.EmptyAsNull = true;
            this.obowiazoddniaDateEdit.FormatType = C1.Win.C1Input.FormatTypeEnum.LongDate;
            this.obowiazoddniaDateEdit.Location = new System.Drawing.Point(222, 26);
            this.obowiazoddniaDateEdit.Name = "obowiazoddniaDateEdit";
            this.obowiazoddniaDateEdit.Size = new System.Drawing.Size(200, 20);
            this.obowiazoddniaDateEdit.TabIndex = 11;
            this.obowiazoddniaDateEdit.Tag = null;
            this.obowiazoddniaDateEdit.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.DropDown;
            // 
            // labelPodstawa
            // 
            this.labelPodstawa.AutoSize = true;
            this.labelPodstawa.Location = new System.Drawing.Point(12, 78);
            this.labelPodstawa.Name = "labelPodstawa";
            this.labelPodstawa.Size = new System.Drawing.Size(92, 13);
            this.labelPodstawa.TabIndex = 10;
            this.labelPodstawa.Text = "Podstawa prawna";
            this.labelPodstawa.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelTrybRozwiaz
            // 
            this.labelTrybRozwiaz.AutoSize = true;
            this.labelTrybRozwiaz.Location = new System.Drawing.Point(12, 54);
            this.labelTrybRozwiaz.Name = "labelTrybRozwiaz";
            this.labelTrybRozwiaz.Size = new System.Drawing.Size(189, 13);
            this.labelTrybRozwiaz.TabIndex = 9;
            this.labelTrybRozwiaz.Text = "Tryb rozwiązania do świadectwa pracy";
            this.labelTrybRozwiaz.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelObowiazujeOdDnia
            // 
            this.labelObowiazujeOdDnia.AutoSize = true;
            this.labelObowiazujeOdDnia.Location = new System.Drawing.Point(12, 30);
            this.labelObowiazujeOdDnia.Name = "labelObowiazujeOdDnia";
            this.labelObowiazujeOdDnia.Size = new System.Drawing.Size(100, 13);
            this.labelObowiazujeOdDnia.TabIndex = 8;
            this.labelObowiazujeOdDnia.Text = "Obowiązuje od dnia";
            this.labelObowiazujeOdDnia.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // SlZUmowyDopisz
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(616, 306);
            this.ControlBox = false;
            this.Controls.Add(this.groupParametry);
            this.Controls.Add(this.infraFormExtender);
            this.Controls.Add(this.buttonAnuluj);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.groupOpis);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SlZUmowyDopisz";
            this.Text = "SlZUmowyDopisz";
            this.groupOpis.ResumeLayout(false);
            this.groupOpis.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nazwaTextBox)).EndInit();
            this.groupParametry.ResumeLayout(false);
            this.groupParametry.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.obowiazoddniaDateEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
