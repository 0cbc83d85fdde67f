namespace CRM {
    partial class FrmCRMKoloryJezDM {
        /// <summary>
        /// Wymagana zmienna projektanta.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Wyczyść wszystkie używane zasoby.
        /// </summary>
        /// <param name="disposing">prawda, jeżeli zarządzane zasoby powinny zostać zlikwidowane; Fałsz w przeciwnym wypadku.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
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
            this.groupBox = new System.Windows.Forms.GroupBox();
            this.txtNazwa = new Infra.Formy.InfraTextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.lblKolor = new System.Windows.Forms.Label();
            this.cbJezyk = new System.Windows.Forms.ComboBox();
            this.bdsXTabVat = new System.Windows.Forms.BindingSource(this.components);
            this.dsXTabVat = new CRM.DSXTabVat();
            this.label5 = new System.Windows.Forms.Label();
            this.btnAnuluj = new System.Windows.Forms.Button();
            this.ifeExtender = new Infra.Formy.InfraFormExtender(this.components);
            this.btnOk = new System.Windows.Forms.Button();
            this.groupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtNazwa)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsXTabVat)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsXTabVat)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox
            // 
            this.groupBox.Controls.Add(this.txtNazwa);
            this.groupBox.Controls.Add(this.label1);
            this.groupBox.Controls.Add(this.lblKolor);
            this.groupBox.Controls.Add(this.cbJezyk);
            this.groupBox.Controls.Add(this.label5);
            this.groupBox.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox.Location = new System.Drawing.Point(0, 0);
            this.groupBox.Name = "groupBox";
            this.groupBox.Size = new System.Drawing.Size(542, 148);
            this.groupBox.TabIndex = 20;
            this.groupBox.TabStop = false;
            this.groupBox.Text = "Kolor";
            // 
            // txtNazwa
            // 
            this.txtNazwa._ErrorText = "Proszę wypełnić poprawną wartością.";
            this.txtNazwa._NazwaPola = "";
            this.txtNazwa._PoleWymagane = true;
            this.txtNazwa._PowiekszajPierwszaLitere = false;
            this.txtNazwa.EditMask = null;
            this.txtNazwa.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
            this.txtNazwa.ErrorInfo.ErrorMessageCaption = "Błąd maski";
            this.txtNazwa.ErrorInfo.ShowErrorMessage = false;
            this.txtNazwa.Location = new System.Drawing.Point(159, 101);
            this.txtNazwa.Name = "txtNazwa";
            this.txtNazwa.NullText = null;
            this.txtNazwa.Size = new System.Drawing.Size(340, 20);
            this.txtNazwa.TabIndex = 12;
            this.txtNazwa.Tag = null;
            this.txtNazwa.Value = "";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(71, 104);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(40, 13);
            this.label1.TabIndex = 10;
            this.label1.Text = "Nazwa";
            // 
            // lblKolor
            // 
            this.lblKolor.AutoSize = true;
            this.lblKolor.Location = new System.Drawing.Point(68, 30);
            this.lblKolor.Name = "lblKolor";
            this.lblKolor.Size = new System.Drawing.Size(30, 13);
            this.lblKolor.TabIndex = 9;
            this.lblKolor.Text = "kolor";
            // 
            // cbJezyk
            // 
            this.cbJezyk.DataSource = this.bdsXTabVat;
            this.cbJezyk.DisplayMember = "Nazwa";
            this.cbJezyk.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbJezyk.FormattingEnabled = true;
            this.cbJezyk.Location = new System.Drawing.Point(159, 63);
            this.cbJezyk.Name = "cbJezyk";
            this.cbJezyk.Size = new System.Drawing.Size(184, 21);
            this.cbJezyk.TabIndex = 8;
            this.cbJezyk.ValueMember = "SyJezyka";
            // 
            // bdsXTabVat
            // 
            this.bdsXTabVat.DataMember = "XJezyki";
            this.bdsXTabVat.DataSource = this.dsXTabVat;
            // 
            // dsXTabVat
            // 
            this.dsXTabVat.DataSetName = "DSXTabVat";
            this.dsXTabVat.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label5.Location = new System.Drawing.Point(17, 66);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(135, 13);
            this.label5.TabIndex = 7;
            this.label5.Text = "Tłumaczenie na język:";
            // 
            // btnAnuluj
            // 
            this.btnAnuluj.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAnuluj.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnAnuluj.Location = new System.Drawing.Point(459, 160);
            this.btnAnuluj.Name = "btnAnuluj";
            this.btnAnuluj.Size = new System.Drawing.Size(75, 23);
            this.btnAnuluj.TabIndex = 23;
            this.btnAnuluj.Text = "&Powrót";
            this.btnAnuluj.UseVisualStyleBackColor = true;
            // 
            // ifeExtender
            // 
            this.ifeExtender.Location = new System.Drawing.Point(20, 164);
            this.ifeExtender.Name = "ifeExtender";
            this.ifeExtender.Size = new System.Drawing.Size(446, 18);
            this.ifeExtender.SupressKeyEvents = false;
            this.ifeExtender.TabIndex = 21;
            this.ifeExtender.TabStop = false;
            // 
            // btnOk
            // 
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOk.Location = new System.Drawing.Point(378, 160);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 22;
            this.btnOk.Text = "&OK";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // FrmCRMKoloryJezDM
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnAnuluj;
            this.ClientSize = new System.Drawing.Size(542, 195);
            this.ControlBox = false;
            this.Controls.Add(this.groupBox);
            this.Controls.Add(this.btnAnuluj);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.ifeExtender);
            this.Name = "FrmCRMKoloryJezDM";
            this.ShowInTaskbar = false;
            this.Text = "Tłumaczenie kolorów";
            this.groupBox.ResumeLayout(false);
            this.groupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtNazwa)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsXTabVat)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsXTabVat)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox;
        private Infra.Formy.InfraTextBox txtNazwa;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblKolor;
        private System.Windows.Forms.ComboBox cbJezyk;
        private System.Windows.Forms.BindingSource bdsXTabVat;
        private DSXTabVat dsXTabVat;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Button btnAnuluj;
        private Infra.Formy.InfraFormExtender ifeExtender;
        private System.Windows.Forms.Button btnOk;
    }
}
