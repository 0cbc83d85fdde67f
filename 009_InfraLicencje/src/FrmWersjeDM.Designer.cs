namespace Infra.Licencje {
    partial class FrmWersjeDM {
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
            this.cmbModul = new Infra.Formy.InfraCombo();
            this.bdsModuly = new System.Windows.Forms.BindingSource(this.components);
            this.ds = new Infra.Licencje.DSWersjeDM();
            this.cmbWydruk = new Infra.Formy.InfraCombo();
            this.bdsWydruki = new System.Windows.Forms.BindingSource(this.components);
            this.txtWersja = new Infra.Formy.InfraTextBox();
            this.txtTytul = new Infra.Formy.InfraTextBox();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnAnuluj = new System.Windows.Forms.Button();
            this.infraFormExtender1 = new Infra.Formy.InfraFormExtender(this.components);
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.bdsModuly)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ds)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsWydruki)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtWersja)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTytul)).BeginInit();
            this.SuspendLayout();
            // 
            // cmbModul
            // 
            this.cmbModul._NazwaPola = "Moduł";
            this.cmbModul._PierwszaWartosc = -1;
            this.cmbModul._Wymagane = true;
            this.cmbModul.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbModul.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbModul.BackColor = System.Drawing.SystemColors.Control;
            this.cmbModul.DataSource = this.bdsModuly;
            this.cmbModul.DisplayMember = "Kod";
            this.cmbModul.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cmbModul.FormattingEnabled = true;
            this.cmbModul.Location = new System.Drawing.Point(74, 12);
            this.cmbModul.Name = "cmbModul";
            this.cmbModul.NullText = null;
            this.cmbModul.ReadOnlyBackColor = System.Drawing.SystemColors.Control;
            this.cmbModul.ReadOnlyForeColor = System.Drawing.SystemColors.WindowText;
            this.cmbModul.Size = new System.Drawing.Size(229, 21);
            this.cmbModul.TabIndex = 0;
            this.cmbModul.ValueMember = "Id";
            this.cmbModul.SelectedIndexChanged += new System.EventHandler(this.cmbModul_SelectedIndexChanged);
            // 
            // bdsModuly
            // 
            this.bdsModuly.DataMember = "Systemy";
            this.bdsModuly.DataSource = this.ds;
            // 
            // ds
            // 
            this.ds.DataSetName = "DSWersjeDM";
            this.ds.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // cmbWydruk
            // 
            this.cmbWydruk._NazwaPola = "Wydruk";
            this.cmbWydruk._PierwszaWartosc = -1;
            this.cmbWydruk._Wymagane = true;
            this.cmbWydruk.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbWydruk.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbWydruk.DataSource = this.bdsWydruki;
            this.cmbWydruk.DisplayMember = "SymbolWydruku";
            this.cmbWydruk.FormattingEnabled = true;
            this.cmbWydruk.Location = new System.Drawing.Point(74, 39);
            this.cmbWydruk.Name = "cmbWydruk";
            this.cmbWydruk.NullText = null;
            this.cmbWydruk.ReadOnlyBackColor = System.Drawing.SystemColors.Control;
            this.cmbWydruk.ReadOnlyForeColor = System.Drawing.SystemColors.WindowText;
            this.cmbWydruk.Size = new System.Drawing.Size(229, 21);
            this.cmbWydruk.TabIndex = 1;
            this.cmbWydruk.ValueMember = "SymbolWydruku";
            this.cmbWydruk.SelectedIndexChanged += new System.EventHandler(this.cmbWydruk_SelectedIndexChanged);
            // 
            // bdsWydruki
            // 
            this.bdsWydruki.DataMember = "Wydruki";
            this.bdsWydruki.DataSource = this.ds;
            // 
            // txtWersja
            // 
            this.txtWersja._ErrorText = "Proszę wypełnić poprawną wartością.";
            this.txtWersja._NazwaPola = "Wersja";
            this.txtWersja._PoleWymagane = true;
            this.txtWersja._PowiekszajPierwszaLitere = false;
            this.txtWersja.EditMask = null;
            this.txtWersja.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
            this.txtWersja.ErrorInfo.ErrorMessageCaption = "Błąd maski";
            this.txtWersja.ErrorInfo.ShowErrorMessage = false;
            this.txtWersja.Location = new System.Drawing.Point(74, 65);
            this.txtWersja.MaxLength = 10;
            this.txtWersja.Name = "txtWersja";
            this.txtWersja.NullText = null;
            this.txtWersja.Size = new System.Drawing.Size(229, 20);
            this.txtWersja.TabIndex = 2;
            this.txtWersja.Tag = null;
            this.txtWersja.Value = "";
            // 
            // txtTytul
            // 
            this.txtTytul._ErrorText = "Proszę wypełnić poprawną wartością.";
            this.txtTytul._NazwaPola = "Tytuł";
            this.txtTytul._PoleWymagane = true;
            this.txtTytul._PowiekszajPierwszaLitere = false;
            this.txtTytul.EditMask = null;
            this.txtTytul.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
            this.txtTytul.ErrorInfo.ErrorMessageCaption = "Błąd maski";
            this.txtTytul.ErrorInfo.ShowErrorMessage = false;
            this.txtTytul.Location = new System.Drawing.Point(74, 90);
            this.txtTytul.MaxLength = 250;
            this.txtTytul.Multiline = true;
            this.txtTytul.Name = "txtTytul";
            this.txtTytul.NullText = null;
            this.txtTytul.Size = new System.Drawing.Size(229, 65);
            this.txtTytul.TabIndex = 3;
            this.txtTytul.Tag = null;
            this.txtTytul.Value = "";
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(167, 158);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 10;
            this.btnOk.Text = "&Ok";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnAnuluj
            // 
            this.btnAnuluj.Location = new System.Drawing.Point(248, 158);
            this.btnAnuluj.Name = "btnAnuluj";
            this.btnAnuluj.Size = new System.Drawing.Size(75, 23);
            this.btnAnuluj.TabIndex = 11;
            this.btnAnuluj.Text = "&Anuluj";
            this.btnAnuluj.UseVisualStyleBackColor = true;
            this.btnAnuluj.Click += new System.EventHandler(this.btnAnuluj_Click);
            // 
            // infraFormExtender1
            // 
            this.infraFormExtender1.Location = new System.Drawing.Point(65, 0);
            this.infraFormExtender1.Name = "infraFormExtender1";
            this.infraFormExtender1.Size = new System.Drawing.Size(446, 16);
            this.infraFormExtender1.SupressKeyEvents = false;
            this.infraFormExtender1.TabIndex = 12;
            this.infraFormExtender1.TabStop = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(38, 13);
            this.label1.TabIndex = 13;
            this.label1.Text = "Moduł";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 93);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(32, 13);
            this.label2.TabIndex = 14;
            this.label2.Text = "Tytuł";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 68);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(40, 13);
            this.label3.TabIndex = 15;
            this.label3.Text = "Wersja";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 42);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(44, 13);
            this.label4.TabIndex = 16;
            this.label4.Text = "Wydruk";
            // 
            // FrmWersjeDM
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(323, 182);
            this.ControlBox = false;
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.infraFormExtender1);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnAnuluj);
            this.Controls.Add(this.txtTytul);
            this.Controls.Add(this.txtWersja);
            this.Controls.Add(this.cmbWydruk);
            this.Controls.Add(this.cmbModul);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Name = "FrmWersjeDM";
            this.ShowInTaskbar = false;
            this.Text = "Wersje - ";
            this.Shown += new System.EventHandler(this.FrmWersjeDM_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.bdsModuly)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ds)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsWydruki)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtWersja)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTytul)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Infra.Formy.InfraCombo cmbModul;
        private Infra.Formy.InfraCombo cmbWydruk;
        private Infra.Formy.InfraTextBox txtWersja;
        private Infra.Formy.InfraTextBox txtTytul;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnAnuluj;
        private Formy.InfraFormExtender infraFormExtender1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.BindingSource bdsModuly;
        private DSWersjeDM ds;
        private System.Windows.Forms.BindingSource bdsWydruki;
    }
}
