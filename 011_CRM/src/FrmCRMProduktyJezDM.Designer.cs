namespace CRM
{
    partial class FrmCRMProduktyJezDM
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
            this.groupBox = new System.Windows.Forms.GroupBox();
            this.txtJm = new Infra.Formy.InfraTextBox();
            this.txtNazwa = new Infra.Formy.InfraTextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.lblProdukt = new System.Windows.Forms.Label();
            this.cbJezyk = new System.Windows.Forms.ComboBox();
            this.bdsXTabVat = new System.Windows.Forms.BindingSource(this.components);
            this.dsXTabVat = new CRM.DSXTabVat();
            this.label5 = new System.Windows.Forms.Label();
            this.ifeExtender = new Infra.Formy.InfraFormExtender(this.components);
            this.btnAnuluj = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.groupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtJm)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNazwa)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsXTabVat)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsXTabVat)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox
            // 
            this.groupBox.Controls.Add(this.txtJm);
            this.groupBox.Controls.Add(this.txtNazwa);
            this.groupBox.Controls.Add(this.label2);
            this.groupBox.Controls.Add(this.label1);
            this.groupBox.Controls.Add(this.lblProdukt);
            this.groupBox.Controls.Add(this.cbJezyk);
            this.groupBox.Controls.Add(this.label5);
            this.groupBox.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox.Location = new System.Drawing.Point(0, 0);
            this.groupBox.Name = "groupBox";
            this.groupBox.Size = new System.Drawing.Size(869, 165);
            this.groupBox.TabIndex = 15;
            this.groupBox.TabStop = false;
            this.groupBox.Text = "Produkt";
            // 
            // txtJm
            // 
            this.txtJm._ErrorText = "Proszę wypełnić poprawną wartością.";
            this.txtJm._NazwaPola = "";
            this.txtJm._PoleWymagane = false;
            this.txtJm._PowiekszajPierwszaLitere = false;
            this.txtJm.EditMask = null;
            this.txtJm.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
            this.txtJm.ErrorInfo.ErrorMessageCaption = "Błąd maski";
            this.txtJm.ErrorInfo.ShowErrorMessage = false;
            this.txtJm.Location = new System.Drawing.Point(159, 131);
            this.txtJm.Name = "txtJm";
            this.txtJm.NullText = null;
            this.txtJm.Size = new System.Drawing.Size(184, 20);
            this.txtJm.TabIndex = 13;
            this.txtJm.Tag = null;
            this.txtJm.Value = "";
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
            this.txtNazwa.Size = new System.Drawing.Size(669, 20);
            this.txtNazwa.TabIndex = 12;
            this.txtNazwa.Tag = null;
            this.txtNazwa.Value = "";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(71, 134);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(42, 13);
            this.label2.TabIndex = 11;
            this.label2.Text = "J. miary";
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
            // lblProdukt
            // 
            this.lblProdukt.AutoSize = true;
            this.lblProdukt.Location = new System.Drawing.Point(68, 30);
            this.lblProdukt.Name = "lblProdukt";
            this.lblProdukt.Size = new System.Drawing.Size(44, 13);
            this.lblProdukt.TabIndex = 9;
            this.lblProdukt.Text = "Produkt";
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
            // ifeExtender
            // 
            this.ifeExtender.Location = new System.Drawing.Point(20, 181);
            this.ifeExtender.Name = "ifeExtender";
            this.ifeExtender.Size = new System.Drawing.Size(446, 18);
            this.ifeExtender.SupressKeyEvents = false;
            this.ifeExtender.TabIndex = 16;
            this.ifeExtender.TabStop = false;
            // 
            // btnAnuluj
            // 
            this.btnAnuluj.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAnuluj.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnAnuluj.Location = new System.Drawing.Point(782, 179);
            this.btnAnuluj.Name = "btnAnuluj";
            this.btnAnuluj.Size = new System.Drawing.Size(75, 23);
            this.btnAnuluj.TabIndex = 19;
            this.btnAnuluj.Text = "&Powrót";
            this.btnAnuluj.UseVisualStyleBackColor = true;
            // 
            // btnOk
            // 
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOk.Location = new System.Drawing.Point(701, 179);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 18;
            this.btnOk.Text = "&OK";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // FrmCRMProduktyJezDM
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(869, 214);
            this.Controls.Add(this.btnAnuluj);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.ifeExtender);
            this.Controls.Add(this.groupBox);
            this.Name = "FrmCRMProduktyJezDM";
            this.Text = "Tłumaczenia nazw produktów";
            this.groupBox.ResumeLayout(false);
            this.groupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtJm)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNazwa)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsXTabVat)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsXTabVat)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox;
        private System.Windows.Forms.ComboBox cbJezyk;
        private System.Windows.Forms.Label label5;
        private Infra.Formy.InfraFormExtender ifeExtender;
        private CRM.DSXTabVat dsXTabVat;
        private System.Windows.Forms.BindingSource bdsXTabVat;
        private System.Windows.Forms.Label lblProdukt;
        private Infra.Formy.InfraTextBox txtJm;
        private Infra.Formy.InfraTextBox txtNazwa;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnAnuluj;
        private System.Windows.Forms.Button btnOk;
    }
}
