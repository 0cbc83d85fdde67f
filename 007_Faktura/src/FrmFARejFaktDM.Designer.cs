namespace Faktura
{
    partial class FrmFARejFaktDM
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.ifeExtender = new Infra.Formy.InfraFormExtender(this.components);
            this.btnAnuluj = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.tbxSymbol = new Infra.Formy.InfraTextBox();
            this.rbnMiesiecznie = new System.Windows.Forms.RadioButton();
            this.rbnRocznie = new System.Windows.Forms.RadioButton();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.cbxCzlon1 = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.cbxCzlon2 = new System.Windows.Forms.ComboBox();
            this.label8 = new System.Windows.Forms.Label();
            this.cbxCzlon3 = new System.Windows.Forms.ComboBox();
            this.label9 = new System.Windows.Forms.Label();
            this.cbxCzlon4 = new System.Windows.Forms.ComboBox();
            this.label10 = new System.Windows.Forms.Label();
            this.tbxZnak = new Infra.Formy.InfraTextBox();
            this.cbxRejFiskal = new Infra.Formy.InfraCheckBox();
            this.cbxOdBrutto = new Infra.Formy.InfraCheckBox();
            this.cbxRejWalut = new Infra.Formy.InfraCheckBox();
            this.cbxZaliczki = new Infra.Formy.InfraCheckBox();
            this.cbxNrWlasny = new Infra.Formy.InfraCheckBox();
            this.cbxWspolnaNumeracja = new Infra.Formy.InfraCheckBox();
            this.label11 = new System.Windows.Forms.Label();
            this.tbxTrescDoFK = new System.Windows.Forms.TextBox();
            this.tbxNazwa = new Infra.Formy.InfraTextBox();
            this.cbxRejKorekt = new System.Windows.Forms.CheckBox();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbxSymbol)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxZnak)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxNazwa)).BeginInit();
            this.SuspendLayout();
            // 
            // ifeExtender
            // 
            this.ifeExtender.Location = new System.Drawing.Point(12, 26);
            this.ifeExtender.Name = "ifeExtender";
            this.ifeExtender.Size = new System.Drawing.Size(446, 18);
            this.ifeExtender.SupressKeyEvents = false;
            this.ifeExtender.TabIndex = 15;
            this.ifeExtender.TabStop = false;
            // 
            // btnAnuluj
            // 
            this.btnAnuluj.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAnuluj.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnAnuluj.Image = global::Faktura.Properties.Resources.zamknij;
            this.btnAnuluj.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnAnuluj.Location = new System.Drawing.Point(497, 9);
            this.btnAnuluj.Name = "btnAnuluj";
            this.btnAnuluj.Size = new System.Drawing.Size(107, 23);
            this.btnAnuluj.TabIndex = 26;
            this.btnAnuluj.Text = "&Powrót";
            this.btnAnuluj.UseVisualStyleBackColor = true;
            this.btnAnuluj.Click += new System.EventHandler(this.btnAnuluj_Click);
            // 
            // btnOk
            // 
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOk.Image = global::Faktura.Properties.Resources.button_OK;
            this.btnOk.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnOk.Location = new System.Drawing.Point(365, 9);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(109, 23);
            this.btnOk.TabIndex = 25;
            this.btnOk.Text = "&OK";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(245)))), ((int)(((byte)(255)))));
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel1.Controls.Add(this.ifeExtender);
            this.panel1.Controls.Add(this.btnAnuluj);
            this.panel1.Controls.Add(this.btnOk);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 478);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(620, 48);
            this.panel1.TabIndex = 23;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label1.Location = new System.Drawing.Point(12, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(88, 13);
            this.label1.TabIndex = 24;
            this.label1.Text = "Rejestr faktur ";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(54, 33);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(41, 13);
            this.label2.TabIndex = 25;
            this.label2.Text = "Symbol";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(54, 59);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(40, 13);
            this.label3.TabIndex = 27;
            this.label3.Text = "Nazwa";
            // 
            // tbxSymbol
            // 
            this.tbxSymbol._ErrorText = "Proszę wypełnić poprawną wartością.";
            this.tbxSymbol._NazwaPola = "";
            this.tbxSymbol._PoleWymagane = true;
            this.tbxSymbol._PowiekszajPierwszaLitere = false;
            this.tbxSymbol.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.tbxSymbol.EditMask = null;
            this.tbxSymbol.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
            this.tbxSymbol.ErrorInfo.ErrorMessageCaption = "Błąd maski";
            this.tbxSymbol.ErrorInfo.ShowErrorMessage = false;
            this.tbxSymbol.Location = new System.Drawing.Point(181, 30);
            this.tbxSymbol.MaxLength = 8;
            this.tbxSymbol.Name = "tbxSymbol";
            this.tbxSymbol.NullText = null;
            this.tbxSymbol.Size = new System.Drawing.Size(72, 20);
            this.tbxSymbol.TabIndex = 1;
            this.tbxSymbol.Tag = null;
            this.tbxSymbol.Value = "";
            this.tbxSymbol.Enter += new System.EventHandler(this.tbxSymbol_Enter);
            // 
            // rbnMiesiecznie
            // 
            this.rbnMiesiecznie.AutoSize = true;
            this.rbnMiesiecznie.Checked = true;
            this.rbnMiesiecznie.Location = new System.Drawing.Point(181, 82);
            this.rbnMiesiecznie.Name = "rbnMiesiecznie";
            this.rbnMiesiecznie.Size = new System.Drawing.Size(79, 17);
            this.rbnMiesiecznie.TabIndex = 3;
            this.rbnMiesiecznie.TabStop = true;
            this.rbnMiesiecznie.Text = "miesięcznie";
            this.rbnMiesiecznie.UseVisualStyleBackColor = true;
            // 
            // rbnRocznie
            // 
            this.rbnRocznie.AutoSize = true;
            this.rbnRocznie.Location = new System.Drawing.Point(277, 82);
            this.rbnRocznie.Name = "rbnRocznie";
            this.rbnRocznie.Size = new System.Drawing.Size(59, 17);
            this.rbnRocznie.TabIndex = 4;
            this.rbnRocznie.Text = "rocznie";
            this.rbnRocznie.UseVisualStyleBackColor = true;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(54, 84);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(91, 13);
            this.label4.TabIndex = 32;
            this.label4.Text = "Sposób numeracji";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(54, 108);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(115, 13);
            this.label5.TabIndex = 33;
            this.label5.Text = "Format numeru faktury:";
            // 
            // cbxCzlon1
            // 
            this.cbxCzlon1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxCzlon1.FormattingEnabled = true;
            this.cbxCzlon1.Location = new System.Drawing.Point(277, 105);
            this.cbxCzlon1.Name = "cbxCzlon1";
            this.cbxCzlon1.Size = new System.Drawing.Size(121, 21);
            this.cbxCzlon1.TabIndex = 5;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(178, 108);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(61, 13);
            this.label6.TabIndex = 35;
            this.label6.Text = "człon 1-szy";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(178, 135);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(54, 13);
            this.label7.TabIndex = 37;
            this.label7.Text = "człon 2-gi";
            // 
            // cbxCzlon2
            // 
            this.cbxCzlon2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxCzlon2.FormattingEnabled = true;
            this.cbxCzlon2.Location = new System.Drawing.Point(277, 132);
            this.cbxCzlon2.Name = "cbxCzlon2";
            this.cbxCzlon2.Size = new System.Drawing.Size(121, 21);
            this.cbxCzlon2.TabIndex = 6;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(178, 162);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(54, 13);
            this.label8.TabIndex = 39;
            this.label8.Text = "człon 3-ci";
            // 
            // cbxCzlon3
            // 
            this.cbxCzlon3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxCzlon3.FormattingEnabled = true;
            this.cbxCzlon3.Location = new System.Drawing.Point(277, 159);
            this.cbxCzlon3.Name = "cbxCzlon3";
            this.cbxCzlon3.Size = new System.Drawing.Size(121, 21);
            this.cbxCzlon3.TabIndex = 7;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(178, 189);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(54, 13);
            this.label9.TabIndex = 41;
            this.label9.Text = "człon 4-ty";
            // 
            // cbxCzlon4
            // 
            this.cbxCzlon4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxCzlon4.FormattingEnabled = true;
            this.cbxCzlon4.Location = new System.Drawing.Point(277, 186);
            this.cbxCzlon4.Name = "cbxCzlon4";
            this.cbxCzlon4.Size = new System.Drawing.Size(121, 21);
            this.cbxCzlon4.TabIndex = 8;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(54, 217);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(203, 13);
            this.label10.TabIndex = 42;
            this.label10.Text = "Znak rozdzielający człony numeru faktury";
            // 
            // tbxZnak
            // 
            this.tbxZnak._ErrorText = "Proszę wypełnić poprawną wartością.";
            this.tbxZnak._NazwaPola = "";
            this.tbxZnak._PoleWymagane = true;
            this.tbxZnak._PowiekszajPierwszaLitere = false;
            this.tbxZnak.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.tbxZnak.EditMask = null;
            this.tbxZnak.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
            this.tbxZnak.ErrorInfo.ErrorMessageCaption = "Błąd maski";
            this.tbxZnak.ErrorInfo.ShowErrorMessage = false;
            this.tbxZnak.Location = new System.Drawing.Point(277, 214);
            this.tbxZnak.MaxLength = 1;
            this.tbxZnak.Name = "tbxZnak";
            this.tbxZnak.NullText = "/";
            this.tbxZnak.Size = new System.Drawing.Size(20, 20);
            this.tbxZnak.TabIndex = 9;
            this.tbxZnak.Tag = null;
            this.tbxZnak.Text = "/";
            this.tbxZnak.Value = "/";
            // 
            // cbxRejFiskal
            // 
            this.cbxRejFiskal._NazwaPola = "";
            this.cbxRejFiskal.AutoSize = true;
            this.cbxRejFiskal.Location = new System.Drawing.Point(181, 247);
            this.cbxRejFiskal.Name = "cbxRejFiskal";
            this.cbxRejFiskal.ReadOnly = false;
            this.cbxRejFiskal.Size = new System.Drawing.Size(205, 17);
            this.cbxRejFiskal.TabIndex = 10;
            this.cbxRejFiskal.Text = "rejestr sprzedaży na paragony fiskalne";
            this.cbxRejFiskal.UseVisualStyleBackColor = true;
            // 
            // cbxOdBrutto
            // 
            this.cbxOdBrutto._NazwaPola = "";
            this.cbxOdBrutto.AutoSize = true;
            this.cbxOdBrutto.Location = new System.Drawing.Point(181, 270);
            this.cbxOdBrutto.Name = "cbxOdBrutto";
            this.cbxOdBrutto.ReadOnly = false;
            this.cbxOdBrutto.Size = new System.Drawing.Size(215, 17);
            this.cbxOdBrutto.TabIndex = 11;
            this.cbxOdBrutto.Text = "wartości netto liczone od wartości brutto";
            this.cbxOdBrutto.UseVisualStyleBackColor = true;
            // 
            // cbxRejWalut
            // 
            this.cbxRejWalut._NazwaPola = "";
            this.cbxRejWalut.AutoSize = true;
            this.cbxRejWalut.Location = new System.Drawing.Point(181, 293);
            this.cbxRejWalut.Name = "cbxRejWalut";
            this.cbxRejWalut.ReadOnly = false;
            this.cbxRejWalut.Size = new System.Drawing.Size(98, 17);
            this.cbxRejWalut.TabIndex = 12;
            this.cbxRejWalut.Text = "rejest walutowy";
            this.cbxRejWalut.UseVisualStyleBackColor = true;
            // 
            // cbxZaliczki
            // 
            this.cbxZaliczki._NazwaPola = "";
            this.cbxZaliczki.AutoSize = true;
            this.cbxZaliczki.Location = new System.Drawing.Point(181, 316);
            this.cbxZaliczki.Name = "cbxZaliczki";
            this.cbxZaliczki.ReadOnly = false;
            this.cbxZaliczki.Size = new System.Drawing.Size(150, 17);
            this.cbxZaliczki.TabIndex = 13;
            this.cbxZaliczki.Text = "rejestr faktur zaliczkowych";
            this.cbxZaliczki.UseVisualStyleBackColor = true;
            // 
            // cbxNrWlasny
            // 
            this.cbxNrWlasny._NazwaPola = "";
            this.cbxNrWlasny.AutoSize = true;
            this.cbxNrWlasny.Location = new System.Drawing.Point(181, 362);
            this.cbxNrWlasny.Name = "cbxNrWlasny";
            this.cbxNrWlasny.ReadOnly = false;
            this.cbxNrWlasny.Size = new System.Drawing.Size(247, 17);
            this.cbxNrWlasny.TabIndex = 14;
            this.cbxNrWlasny.Text = "numeracja faktur w rejestrze własna (\"ręczna\")";
            this.cbxNrWlasny.UseVisualStyleBackColor = true;
            this.cbxNrWlasny.CheckedChanged += new System.EventHandler(this.rbnNrWlasny_CheckedChanged);
            // 
            // cbxWspolnaNumeracja
            // 
            this.cbxWspolnaNumeracja._NazwaPola = "";
            this.cbxWspolnaNumeracja.AutoSize = true;
            this.cbxWspolnaNumeracja.Location = new System.Drawing.Point(181, 385);
            this.cbxWspolnaNumeracja.Name = "cbxWspolnaNumeracja";
            this.cbxWspolnaNumeracja.ReadOnly = false;
            this.cbxWspolnaNumeracja.Size = new System.Drawing.Size(301, 17);
            this.cbxWspolnaNumeracja.TabIndex = 15;
            this.cbxWspolnaNumeracja.Text = "wspólna numeracja (w ramach rejestrów tak oznaczonych)";
            this.cbxWspolnaNumeracja.UseVisualStyleBackColor = true;
            this.cbxWspolnaNumeracja.CheckedChanged += new System.EventHandler(this.rbnWspolnaNumeracja_CheckedChanged);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(54, 411);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(104, 13);
            this.label11.TabIndex = 51;
            this.label11.Text = "Treść do modułu FK";
            // 
            // tbxTrescDoFK
            // 
            this.tbxTrescDoFK.Location = new System.Drawing.Point(181, 408);
            this.tbxTrescDoFK.MaxLength = 30;
            this.tbxTrescDoFK.Name = "tbxTrescDoFK";
            this.tbxTrescDoFK.Size = new System.Drawing.Size(383, 20);
            this.tbxTrescDoFK.TabIndex = 16;
            this.tbxTrescDoFK.Enter += new System.EventHandler(this.tbxTrescDoFK_Enter);
            // 
            // tbxNazwa
            // 
            this.tbxNazwa._ErrorText = "Proszę wypełnić poprawną wartością.";
            this.tbxNazwa._NazwaPola = "";
            this.tbxNazwa._PoleWymagane = true;
            this.tbxNazwa._PowiekszajPierwszaLitere = false;
            this.tbxNazwa.EditMask = null;
            this.tbxNazwa.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
            this.tbxNazwa.ErrorInfo.ErrorMessageCaption = "Błąd maski";
            this.tbxNazwa.ErrorInfo.ShowErrorMessage = false;
            this.tbxNazwa.Location = new System.Drawing.Point(181, 56);
            this.tbxNazwa.MaxLength = 30;
            this.tbxNazwa.Name = "tbxNazwa";
            this.tbxNazwa.NullText = null;
            this.tbxNazwa.Size = new System.Drawing.Size(383, 20);
            this.tbxNazwa.TabIndex = 2;
            this.tbxNazwa.Tag = null;
            this.tbxNazwa.Value = "";
            this.tbxNazwa.Enter += new System.EventHandler(this.tbxNazwa_Enter);
            // 
            // cbxRejKorekt
            // 
            this.cbxRejKorekt.AutoSize = true;
            this.cbxRejKorekt.Location = new System.Drawing.Point(181, 339);
            this.cbxRejKorekt.Name = "cbxRejKorekt";
            this.cbxRejKorekt.Size = new System.Drawing.Size(87, 17);
            this.cbxRejKorekt.TabIndex = 52;
            this.cbxRejKorekt.Text = "rejestr korekt";
            this.cbxRejKorekt.UseVisualStyleBackColor = true;
            // 
            // FrmFARejFaktDM
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Gainsboro;
            this.CancelButton = this.btnAnuluj;
            this.ClientSize = new System.Drawing.Size(620, 526);
            this.Controls.Add(this.cbxRejKorekt);
            this.Controls.Add(this.tbxNazwa);
            this.Controls.Add(this.tbxTrescDoFK);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.cbxWspolnaNumeracja);
            this.Controls.Add(this.cbxNrWlasny);
            this.Controls.Add(this.cbxZaliczki);
            this.Controls.Add(this.cbxRejWalut);
            this.Controls.Add(this.cbxOdBrutto);
            this.Controls.Add(this.cbxRejFiskal);
            this.Controls.Add(this.tbxZnak);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.cbxCzlon4);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.cbxCzlon3);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.cbxCzlon2);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.cbxCzlon1);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.rbnRocznie);
            this.Controls.Add(this.rbnMiesiecznie);
            this.Controls.Add(this.tbxSymbol);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.panel1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmFARejFaktDM";
            this.ShowIcon = false;
            this.Text = "Rejestry faktur";
            this.Shown += new System.EventHandler(this.FrmFARejFaktDM_Shown);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tbxSymbol)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxZnak)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxNazwa)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private Infra.Formy.InfraFormExtender ifeExtender;
        private System.Windows.Forms.Button btnAnuluj;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private Infra.Formy.InfraTextBox tbxSymbol;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.RadioButton rbnMiesiecznie;
        private System.Windows.Forms.RadioButton rbnRocznie;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox cbxCzlon1;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.ComboBox cbxCzlon2;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.ComboBox cbxCzlon3;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.ComboBox cbxCzlon4;
        private System.Windows.Forms.Label label10;
        private Infra.Formy.InfraTextBox tbxZnak;
        private Infra.Formy.InfraCheckBox cbxRejFiskal;
        private Infra.Formy.InfraCheckBox cbxOdBrutto;
        private Infra.Formy.InfraCheckBox cbxRejWalut;
        private Infra.Formy.InfraCheckBox cbxZaliczki;
        private Infra.Formy.InfraCheckBox cbxNrWlasny;
        private Infra.Formy.InfraCheckBox cbxWspolnaNumeracja;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox tbxTrescDoFK;
        private Infra.Formy.InfraTextBox tbxNazwa;
        private System.Windows.Forms.CheckBox cbxRejKorekt;
    }
}
