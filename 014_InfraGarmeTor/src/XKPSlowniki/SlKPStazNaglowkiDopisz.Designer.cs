namespace Infra.GarmeTor.XKPSlowniki
{
    partial class SlKPStazNaglowkiDopisz
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox groupOpis;
        private System.Windows.Forms.GroupBox groupCharakterystyka;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonAnuluj;
        private System.Windows.Forms.Label labelNazwa;
        private Infra.Formy.InfraTextBox nazwaTextBox;
        private Infra.Formy.InfraFormExtender infraFormExtender;
        private Infra.Formy.InfraCheckBox checkboxWgDatyWyplaty;
        private Infra.Formy.InfraCheckBox checkboxPelneMiesZatrudn;
        private Infra.Formy.InfraCheckBox checkboxProporcjaWymEtatu;
        private System.Windows.Forms.Label labelMiaraJednWymiaru;
        private System.Windows.Forms.Label labelDzienWymiarDoListyPlac;
        private Infra.Formy.InfraCombo jednwymiaruCombo;
        private Infra.Formy.InfraCombo dzienustaleniaCombo;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.groupOpis = new System.Windows.Forms.GroupBox();
            this.nazwaTextBox = new Infra.Formy.InfraTextBox();
            this.labelNazwa = new System.Windows.Forms.Label();
            this.checkboxWgDatyWyplaty = new Infra.Formy.InfraCheckBox();
            this.groupCharakterystyka = new System.Windows.Forms.GroupBox();
            this.jednwymiaruCombo = new Infra.Formy.InfraCombo();
            this.dzienustaleniaCombo = new Infra.Formy.InfraCombo();
            this.labelMiaraJednWymiaru = new System.Windows.Forms.Label();
            this.labelDzienWymiarDoListyPlac = new System.Windows.Forms.Label();
            this.checkboxPelneMiesZatrudn = new Infra.Formy.InfraCheckBox();
            this.checkboxProporcjaWymEtatu = new Infra.Formy.InfraCheckBox();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonAnuluj = new System.Windows.Forms.Button();
            this.infraFormExtender = new Infra.Formy.InfraFormExtender(this.components);
            this.groupOpis.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nazwaTextBox)).BeginInit();
            this.groupCharakterystyka.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupOpis
            // 
            this.groupOpis.Controls.Add(this.nazwaTextBox);
            this.groupOpis.Controls.Add(this.labelNazwa);
            this.groupOpis.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupOpis.Location = new System.Drawing.Point(0, 10);
            this.groupOpis.Name = "groupOpis";
            this.groupOpis.Size = new System.Drawing.Size(616, 60);
            this.groupOpis.TabIndex = 0;
            this.groupOpis.TabStop = false;
            this.groupOpis.Text = "Nowy rodzaj stażu";
            // 
            // nazwaTextBox
            // 
            this.nazwaTextBox._ErrorText = "";
            this.nazwaTextBox._NazwaPola = "Nazwa rodzaju stażu";
            this.nazwaTextBox._PoleWymagane = true;
            this.nazwaTextBox._PowiekszajPierwszaLitere = false;
            this.nazwaTextBox.EditMask = null;
            this.nazwaTextBox.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
            this.nazwaTextBox.ErrorInfo.ErrorMessageCaption = "Błąd maski";
            this.nazwaTextBox.ErrorInfo.ShowErrorMessage = false;
            this.nazwaTextBox.Location = new System.Drawing.Point(138, 22);
            this.nazwaTextBox.MaxLength = 50;
            this.nazwaTextBox.Name = "nazwaTextBox";
            this.nazwaTextBox.NullText = null;
            this.nazwaTextBox.Size = new System.Drawing.Size(431, 20);
            this.nazwaTextBox.TabIndex = 0;
            this.nazwaTextBox.Tag = null;
            this.nazwaTextBox.TextDetached = true;
            this.nazwaTextBox.Value = "";
            // 
            // labelNazwa
            // 
            this.labelNazwa.AutoSize = true;
            this.labelNazwa.Location = new System.Drawing.Point(90, 25);
            this.labelNazwa.Name = "labelNazwa";
            this.labelNazwa.Size = new System.Drawing.Size(43, 13);
            this.labelNazwa.TabIndex = 2;
            this.labelNazwa.Text = "Nazwa ";
            // 
            // checkboxWgDatyWyplaty
            // 
            this.checkboxWgDatyWyplaty._NazwaPola = "";
            this.checkboxWgDatyWyplaty.AutoSize = true;
            this.checkboxWgDatyWyplaty.Location = new System.Drawing.Point(93, 97);
            this.checkboxWgDatyWyplaty.Name = "checkboxWgDatyWyplaty";
            this.checkboxWgDatyWyplaty.ReadOnly = false;
            this.checkboxWgDatyWyplaty.Size = new System.Drawing.Size(239, 17);
            this.checkboxWgDatyWyplaty.TabIndex = 3;
            this.checkboxWgDatyWyplaty.Text = "  Wartości tabeli przysługują wg daty wypłaty";
            this.checkboxWgDatyWyplaty.UseVisualStyleBackColor = true;
            // 
            // groupCharakterystyka
            // 
            this.groupCharakterystyka.Controls.Add(this.jednwymiaruCombo);
            this.groupCharakterystyka.Controls.Add(this.dzienustaleniaCombo);
            this.groupCharakterystyka.Controls.Add(this.labelMiaraJednWymiaru);
            this.groupCharakterystyka.Controls.Add(this.labelDzienWymiarDoListyPlac);
            this.groupCharakterystyka.Controls.Add(this.checkboxPelneMiesZatrudn);
            this.groupCharakterystyka.Controls.Add(this.checkboxProporcjaWymEtatu);
            this.groupCharakterystyka.Controls.Add(this.checkboxWgDatyWyplaty);
            this.groupCharakterystyka.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupCharakterystyka.Location = new System.Drawing.Point(0, 70);
            this.groupCharakterystyka.Name = "groupCharakterystyka";
            this.groupCharakterystyka.Size = new System.Drawing.Size(616, 175);
            this.groupCharakterystyka.TabIndex = 1;
            this.groupCharakterystyka.TabStop = false;
            this.groupCharakterystyka.Text = "Charakterystyka";
            // 
            // jednwymiaruCombo
            // 
            this.jednwymiaruCombo._NazwaPola = "Miara jednostki wymiaru stażu";
            this.jednwymiaruCombo._PierwszaWartosc = 0;
            this.jednwymiaruCombo._Wymagane = true;
            this.jednwymiaruCombo.FormattingEnabled = true;
            this.jednwymiaruCombo.Location = new System.Drawing.Point(286, 24);
            this.jednwymiaruCombo.Name = "jednwymiaruCombo";
            this.jednwymiaruCombo.NullText = null;
            this.jednwymiaruCombo.ReadOnlyBackColor = System.Drawing.SystemColors.Control;
            this.jednwymiaruCombo.ReadOnlyForeColor = System.Drawing.SystemColors.WindowText;
            this.jednwymiaruCombo.Size = new System.Drawing.Size(283, 21);
            this.jednwymiaruCombo.TabIndex = 1;
            // 
            // dzienustaleniaCombo
            // 
            this.dzienustaleniaCombo._NazwaPola = "Dzień ustalenia wymiaru stażu";
            this.dzienustaleniaCombo._PierwszaWartosc = 0;
            this.dzienustaleniaCombo._Wymagane = true;
            this.dzienustaleniaCombo.FormattingEnabled = true;
            this.dzienustaleniaCombo.Location = new System.Drawing.Point(286, 52);
            this.dzienustaleniaCombo.Name = "dzienustaleniaCombo";
            this.dzienustaleniaCombo.NullText = null;
            this.dzienustaleniaCombo.ReadOnlyBackColor = System.Drawing.SystemColors.Control;
            this.dzienustaleniaCombo.ReadOnlyForeColor = System.Drawing.SystemColors.WindowText;
            this.dzienustaleniaCombo.Size = new System.Drawing.Size(283, 21);
            this.dzienustaleniaCombo.TabIndex = 2;
            // 
            // labelMiaraJednWymiaru
            // 
            this.labelMiaraJednWymiaru.AutoSize = true;
            this.labelMiaraJednWymiaru.Location = new System.Drawing.Point(90, 28);
            this.labelMiaraJednWymiaru.Name = "labelMiaraJednWymiaru";
            this.labelMiaraJednWymiaru.Size = new System.Drawing.Size(119, 13);
            this.labelMiaraJednWymiaru.TabIndex = 11;
            this.labelMiaraJednWymiaru.Text = "Miara jednostki wymiaru";
            // 
            // labelDzienWymiarDoListyPlac
            // 
            this.labelDzienWymiarDoListyPlac.AutoSize = true;
            this.labelDzienWymiarDoListyPlac.Location = new System.Drawing.Point(90, 56);
            this.labelDzienWymiarDoListyPlac.Name = "labelDzienWymiarDoListyPlac";
            this.labelDzienWymiarDoListyPlac.Size = new System.Drawing.Size(180, 13);
            this.labelDzienWymiarDoListyPlac.TabIndex = 10;
            this.labelDzienWymiarDoListyPlac.Text = "Dzień ustalenia wymiaru do listy płac";
            // 
            // checkboxPelneMiesZatrudn
            // 
            this.checkboxPelneMiesZatrudn._NazwaPola = "";
            this.checkboxPelneMiesZatrudn.AutoSize = true;
            this.checkboxPelneMiesZatrudn.Location = new System.Drawing.Point(93, 143);
            this.checkboxPelneMiesZatrudn.Name = "checkboxPelneMiesZatrudn";
            this.checkboxPelneMiesZatrudn.ReadOnly = false;
            this.checkboxPelneMiesZatrudn.Size = new System.Drawing.Size(308, 17);
            this.checkboxPelneMiesZatrudn.TabIndex = 5;
            this.checkboxPelneMiesZatrudn.Text = "  Wartości tabeli przysługują za pełne miesiące zatrudnienia";
            this.checkboxPelneMiesZatrudn.UseVisualStyleBackColor = true;
            // 
            // checkboxProporcjaWymEtatu
            // 
            this.checkboxProporcjaWymEtatu._NazwaPola = "";
            this.checkboxProporcjaWymEtatu.AutoSize = true;
            this.checkboxProporcjaWymEtatu.Location = new System.Drawing.Point(93, 120);
            this.checkboxProporcjaWymEtatu.Name = "checkboxProporcjaWymEtatu";
            this.checkboxProporcjaWymEtatu.ReadOnly = false;
            this.checkboxProporcjaWymEtatu.Size = new System.Drawing.Size(296, 17);
            this.checkboxProporcjaWymEtatu.TabIndex = 4;
            this.checkboxProporcjaWymEtatu.Text = "  Wartości tabeli przysługują w proporcji do wymiaru etatu";
            this.checkboxProporcjaWymEtatu.UseVisualStyleBackColor = true;
            // 
            // buttonOK
            // 
            this.buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonOK.Location = new System.Drawing.Point(460, 250);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 2;
            this.buttonOK.Text = "&OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonAnuluj
            // 
            this.buttonAnuluj.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonAnuluj.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonAnuluj.Location = new System.Drawing.Point(541, 250);
            this.buttonAnuluj.Name = "buttonAnuluj";
            this.buttonAnuluj.Size = new System.Drawing.Size(75, 23);
            this.buttonAnuluj.TabIndex = 3;
            this.buttonAnuluj.Text = "&Anuluj";
            this.buttonAnuluj.UseVisualStyleBackColor = true;
            // 
            // infraFormExtender
            // 
            this.infraFormExtender.Location = new System.Drawing.Point(0, 261);
            this.infraFormExtender.Name = "infraFormExtender";
            this.infraFormExtender.Size = new System.Drawing.Size(446, 16);
            this.infraFormExtender.SupressKeyEvents = false;
            this.infraFormExtender.TabIndex = 5;
            this.infraFormExtender.TabStop = false;
            // 
            // SlKPStazNaglowkiDopisz
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonAnuluj;
            this.ClientSize = new System.Drawing.Size(616, 285);
            this.ControlBox = false;
            this.Controls.Add(this.infraFormExtender);
            this.Controls.Add(this.buttonAnuluj);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.groupCharakterystyka);
            this.Controls.Add(this.groupOpis);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SlKPStazNaglowkiDopisz";
            this.Padding = new System.Windows.Forms.Padding(0, 10, 0, 0);
            this.Text = "SlKPStazNaglowkiDopisz";
            this.groupOpis.ResumeLayout(false);
            this.groupOpis.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nazwaTextBox)).EndInit();
            this.groupCharakterystyka.ResumeLayout(false);
            this.groupCharakterystyka.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
