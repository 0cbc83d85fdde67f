namespace Infra.KP.RaportyPlacowe {
    partial class FrmRaportyPlacoweDefinicjaKolumny {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.panel1 = new System.Windows.Forms.Panel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.txtLpKolumny = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtOpisFormula = new Infra.Formy.InfraTextBox();
            this.pskOpisFormula = new Infra.Formy.ProstySlownikKontrolka();
            this.pnlOpisFormula = new System.Windows.Forms.TableLayoutPanel();
            this.picOpisFormula = new System.Windows.Forms.PictureBox();
            this.cmbTypKolumny = new Infra.Formy.InfraCombo();
            this.bds = new System.Windows.Forms.BindingSource(this.components);
            this.txtNaglowek = new Infra.Formy.InfraTextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.btnAnuluj = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.infraFormExtender1 = new Infra.Formy.InfraFormExtender(this.components);
            this.panel1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtOpisFormula)).BeginInit();
            this.pnlOpisFormula.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picOpisFormula)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bds)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNaglowek)).BeginInit();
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
            this.panel1.Size = new System.Drawing.Size(481, 159);
            this.panel1.TabIndex = 0;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.txtLpKolumny);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.txtOpisFormula);
            this.groupBox1.Controls.Add(this.pskOpisFormula);
            this.groupBox1.Controls.Add(this.pnlOpisFormula);
            this.groupBox1.Controls.Add(this.cmbTypKolumny);
            this.groupBox1.Controls.Add(this.txtNaglowek);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(8, 8);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(465, 143);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Dane kolumny";
            // 
            // txtLpKolumny
            // 
            this.txtLpKolumny.Location = new System.Drawing.Point(112, 24);
            this.txtLpKolumny.Name = "txtLpKolumny";
            this.txtLpKolumny.ReadOnly = true;
            this.txtLpKolumny.Size = new System.Drawing.Size(81, 20);
            this.txtLpKolumny.TabIndex = 9;
            this.txtLpKolumny.TabStop = false;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(27, 27);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(64, 13);
            this.label4.TabIndex = 8;
            this.label4.Text = "Lp kolumny:";
            // 
            // txtOpisFormula
            // 
            this.txtOpisFormula._ErrorText = "Proszę wypełnić poprawną wartością.";
            this.txtOpisFormula._NazwaPola = "Opis - formuła";
            this.txtOpisFormula._PoleWymagane = true;
            this.txtOpisFormula._PowiekszajPierwszaLitere = false;
            this.txtOpisFormula.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtOpisFormula.EditMask = null;
            this.txtOpisFormula.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
            this.txtOpisFormula.ErrorInfo.ErrorMessageCaption = "Błąd maski";
            this.txtOpisFormula.ErrorInfo.ShowErrorMessage = false;
            this.txtOpisFormula.Location = new System.Drawing.Point(163, 126);
            this.txtOpisFormula.Margin = new System.Windows.Forms.Padding(0, 0, 23, 0);
            this.txtOpisFormula.MaxLength = 80;
            this.txtOpisFormula.Name = "txtOpisFormula";
            this.txtOpisFormula.NullText = null;
            this.txtOpisFormula.Size = new System.Drawing.Size(111, 20);
            this.txtOpisFormula.TabIndex = 7;
            this.txtOpisFormula.Tag = null;
            this.txtOpisFormula.Value = "";
            this.txtOpisFormula._CustomValidation += new Infra.Formy.ValidateControl(this.txtOpisFormula__CustomValidation);
            // 
            // pskOpisFormula
            // 
            this.pskOpisFormula._MaskaInfra = false;
            this.pskOpisFormula._NazwaPola = "Opis - formuła";
            this.pskOpisFormula.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.pskOpisFormula.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.pskOpisFormula.CzlonPo = "";
            this.pskOpisFormula.CzlonPrzed = "";
            this.pskOpisFormula.EditMask = null;
            this.pskOpisFormula.KlasaDziedzinowa = null;
            this.pskOpisFormula.Location = new System.Drawing.Point(26, 126);
            this.pskOpisFormula.Margin = new System.Windows.Forms.Padding(0);
            this.pskOpisFormula.MaxLength = 32767;
            this.pskOpisFormula.Name = "pskOpisFormula";
            this.pskOpisFormula.NullText = null;
            this.pskOpisFormula.PlikDLL = null;
            this.pskOpisFormula.Size = new System.Drawing.Size(112, 20);
            this.pskOpisFormula.StosunekDlugosci = new decimal(new int[] {
            15,
            0,
            0,
            65536});
            this.pskOpisFormula.StronaBledow = Infra.Formy.StronaWyswietlania.Lewa;
            this.pskOpisFormula.StronaOpisu = Infra.Formy.StronaWyswietlania.Lewa;
            this.pskOpisFormula.TabIndex = 6;
            this.pskOpisFormula.Wartosc = null;
            this.pskOpisFormula.OnSzukajClick += new Infra.Formy.Szukaj(this.pskOpisFormula_OnSzukajClick);
            this.pskOpisFormula.OnTextChange += new Infra.Formy.TextChange(this.pskOpisFormula_OnTextChange);
            // 
            // pnlOpisFormula
            // 
            this.pnlOpisFormula.ColumnCount = 2;
            this.pnlOpisFormula.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.pnlOpisFormula.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.pnlOpisFormula.Controls.Add(this.picOpisFormula, 1, 0);
            this.pnlOpisFormula.Location = new System.Drawing.Point(112, 73);
            this.pnlOpisFormula.Margin = new System.Windows.Forms.Padding(0);
            this.pnlOpisFormula.Name = "pnlOpisFormula";
            this.pnlOpisFormula.RowCount = 1;
            this.pnlOpisFormula.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.pnlOpisFormula.Size = new System.Drawing.Size(344, 30);
            this.pnlOpisFormula.TabIndex = 3;
            // 
            // picOpisFormula
            // 
            this.picOpisFormula.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.picOpisFormula.Cursor = System.Windows.Forms.Cursors.Help;
            this.picOpisFormula.Image = global::Infra.KP.Properties.Resources.informationImage;
            this.picOpisFormula.Location = new System.Drawing.Point(306, 7);
            this.picOpisFormula.Margin = new System.Windows.Forms.Padding(0, 0, 23, 0);
            this.picOpisFormula.Name = "picOpisFormula";
            this.picOpisFormula.Size = new System.Drawing.Size(15, 15);
            this.picOpisFormula.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picOpisFormula.TabIndex = 0;
            this.picOpisFormula.TabStop = false;
            this.picOpisFormula.Visible = false;
            this.picOpisFormula.Click += new System.EventHandler(this.picOpisFormula_Click);
            // 
            // cmbTypKolumny
            // 
            this.cmbTypKolumny._NazwaPola = "Typ kolumny";
            this.cmbTypKolumny._PierwszaWartosc = -1;
            this.cmbTypKolumny._Wymagane = true;
            this.cmbTypKolumny.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbTypKolumny.DataSource = this.bds;
            this.cmbTypKolumny.DisplayMember = "Kod";
            this.cmbTypKolumny.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTypKolumny.FormattingEnabled = true;
            this.cmbTypKolumny.Location = new System.Drawing.Point(112, 50);
            this.cmbTypKolumny.Name = "cmbTypKolumny";
            this.cmbTypKolumny.NullText = null;
            this.cmbTypKolumny.ReadOnlyBackColor = System.Drawing.SystemColors.Control;
            this.cmbTypKolumny.ReadOnlyForeColor = System.Drawing.SystemColors.WindowText;
            this.cmbTypKolumny.Size = new System.Drawing.Size(321, 21);
            this.cmbTypKolumny.TabIndex = 1;
            this.cmbTypKolumny.ValueMember = "Kod";
            this.cmbTypKolumny.Format += new System.Windows.Forms.ListControlConvertEventHandler(this.cmbTypKolumny_Format);
            // 
            // bds
            // 
            this.bds.DataSource = typeof(Infra.Typy.KodOpis);
            this.bds.CurrentChanged += new System.EventHandler(this.bds_CurrentChanged);
            // 
            // txtNaglowek
            // 
            this.txtNaglowek._ErrorText = "Proszę wypełnić poprawną wartością.";
            this.txtNaglowek._NazwaPola = "Nagłówek";
            this.txtNaglowek._PoleWymagane = true;
            this.txtNaglowek._PowiekszajPierwszaLitere = false;
            this.txtNaglowek.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtNaglowek.EditMask = null;
            this.txtNaglowek.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
            this.txtNaglowek.ErrorInfo.ErrorMessageCaption = "Błąd maski";
            this.txtNaglowek.ErrorInfo.ShowErrorMessage = false;
            this.txtNaglowek.Location = new System.Drawing.Point(112, 105);
            this.txtNaglowek.MaxLength = 25;
            this.txtNaglowek.Name = "txtNaglowek";
            this.txtNaglowek.NullText = null;
            this.txtNaglowek.Size = new System.Drawing.Size(321, 20);
            this.txtNaglowek.TabIndex = 5;
            this.txtNaglowek.Tag = null;
            this.txtNaglowek.Value = "";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(25, 81);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(76, 13);
            this.label3.TabIndex = 2;
            this.label3.Text = "Opis - formuła:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(25, 108);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(60, 13);
            this.label2.TabIndex = 4;
            this.label2.Text = "Nagłówek:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(25, 53);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(70, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Typ kolumny:";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.btnAnuluj);
            this.panel2.Controls.Add(this.btnOK);
            this.panel2.Controls.Add(this.infraFormExtender1);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 159);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(481, 37);
            this.panel2.TabIndex = 1;
            // 
            // btnAnuluj
            // 
            this.btnAnuluj.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAnuluj.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnAnuluj.Image = global::Infra.KP.Properties.Resources.button_Anuluj;
            this.btnAnuluj.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnAnuluj.Location = new System.Drawing.Point(394, 6);
            this.btnAnuluj.Name = "btnAnuluj";
            this.btnAnuluj.Size = new System.Drawing.Size(75, 23);
            this.btnAnuluj.TabIndex = 1;
            this.btnAnuluj.Text = "&Anuluj";
            this.btnAnuluj.UseVisualStyleBackColor = true;
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Image = global::Infra.KP.Properties.Resources.button_OK;
            this.btnOK.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnOK.Location = new System.Drawing.Point(313, 6);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 0;
            this.btnOK.Text = "&OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // infraFormExtender1
            // 
            this.infraFormExtender1.Location = new System.Drawing.Point(12, 9);
            this.infraFormExtender1.Name = "infraFormExtender1";
            this.infraFormExtender1.Size = new System.Drawing.Size(446, 16);
            this.infraFormExtender1.SupressKeyEvents = false;
            this.infraFormExtender1.TabIndex = 2;
            this.infraFormExtender1.TabStop = false;
            // 
            // FrmRaportyPlacoweDefinicjaKolumny
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnAnuluj;
            this.ClientSize = new System.Drawing.Size(481, 196);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmRaportyPlacoweDefinicjaKolumny";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Dane kolumny raportu";
            this.Load += new System.EventHandler(this.FrmRaportyPlacoweDefinicjaKolumny_Load);
            this.panel1.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtOpisFormula)).EndInit();
            this.pnlOpisFormula.ResumeLayout(false);
            this.pnlOpisFormula.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picOpisFormula)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bds)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNaglowek)).EndInit();
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Button btnAnuluj;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.GroupBox groupBox1;
        private Infra.Formy.InfraCombo cmbTypKolumny;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private Infra.Formy.InfraFormExtender infraFormExtender1;
        private System.Windows.Forms.BindingSource bds;
        private System.Windows.Forms.TableLayoutPanel pnlOpisFormula;
        private Infra.Formy.InfraTextBox txtNaglowek;
        private Infra.Formy.InfraTextBox txtOpisFormula;
        private Infra.Formy.ProstySlownikKontrolka pskOpisFormula;
        private System.Windows.Forms.PictureBox picOpisFormula;
        private System.Windows.Forms.TextBox txtLpKolumny;
        private System.Windows.Forms.Label label4;
    }
}
