namespace Infra.GarmeTor
{
    partial class FrmXSlPrzedmUCDM
    {
        /// <summary>
        /// Wymagana zmienna projektanta.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
        /// jej zawartości przy użyciu edytora kodu.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.txtPrzedmUC = new Infra.Formy.InfraTextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.xJeMiaryGUSBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.dSXJeMiaryGUS = new Infra.GarmeTor.DSXJeMiaryGUS();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnAnuluj = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.ifeExtend = new Infra.Formy.InfraFormExtender(this.components);
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtPrzedmUC)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xJeMiaryGUSBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dSXJeMiaryGUS)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.txtPrzedmUC);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(615, 136);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            // 
            // txtPrzedmUC
            // 
            this.txtPrzedmUC._ErrorText = "Proszę wypełnić poprawną wartością.";
            this.txtPrzedmUC._NazwaPola = "Opis przedmiotu umowy";
            this.txtPrzedmUC._PoleWymagane = true;
            this.txtPrzedmUC._PowiekszajPierwszaLitere = false;
            this.txtPrzedmUC.EditMask = null;
            // 
            // 
            // 
            this.txtPrzedmUC.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
            this.txtPrzedmUC.ErrorInfo.ErrorMessageCaption = "Błąd maski";
            this.txtPrzedmUC.ErrorInfo.ShowErrorMessage = false;
            this.txtPrzedmUC.Location = new System.Drawing.Point(140, 25);
            this.txtPrzedmUC.MaxLength = 255;
            this.txtPrzedmUC.Multiline = true;
            this.txtPrzedmUC.Name = "txtPrzedmUC";
            this.txtPrzedmUC.NullText = null;
            this.txtPrzedmUC.Size = new System.Drawing.Size(443, 85);
            this.txtPrzedmUC.TabIndex = 3;
            this.txtPrzedmUC.Tag = null;
            this.txtPrzedmUC.Value = "";
            this.txtPrzedmUC._CustomValidation += new Infra.Formy.ValidateControl(this.txtPrzedmUC__CustomValidation);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(9, 28);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(121, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Opis przedmiotu umowy:";
            // 
            // xJeMiaryGUSBindingSource
            // 
            this.xJeMiaryGUSBindingSource.DataMember = "XJeMiaryGUS";
            this.xJeMiaryGUSBindingSource.DataSource = this.dSXJeMiaryGUS;
            // 
            // dSXJeMiaryGUS
            // 
            this.dSXJeMiaryGUS.DataSetName = "DSXJeMiaryGUS";
            this.dSXJeMiaryGUS.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnAnuluj);
            this.panel1.Controls.Add(this.btnOK);
            this.panel1.Controls.Add(this.ifeExtend);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 136);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(615, 34);
            this.panel1.TabIndex = 1;
            // 
            // btnAnuluj
            // 
            this.btnAnuluj.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAnuluj.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnAnuluj.Location = new System.Drawing.Point(528, 6);
            this.btnAnuluj.Name = "btnAnuluj";
            this.btnAnuluj.Size = new System.Drawing.Size(75, 23);
            this.btnAnuluj.TabIndex = 2;
            this.btnAnuluj.Text = "&Anuluj";
            this.btnAnuluj.UseVisualStyleBackColor = true;
            this.btnAnuluj.Click += new System.EventHandler(this.btnAnuluj_Click);
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Location = new System.Drawing.Point(447, 6);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "&Ok";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // ifeExtend
            // 
            this.ifeExtend.Location = new System.Drawing.Point(12, 6);
            this.ifeExtend.Name = "ifeExtend";
            this.ifeExtend.Size = new System.Drawing.Size(446, 16);
            this.ifeExtend.SupressKeyEvents = false;
            this.ifeExtend.TabIndex = 0;
            this.ifeExtend.TabStop = false;
            // 
            // FrmXSlPrzedmUCDM
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnAnuluj;
            this.ClientSize = new System.Drawing.Size(615, 170);
            this.ControlBox = false;
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "FrmXSlPrzedmUCDM";
            this.ShowInTaskbar = false;
            this.Text = "Przedmiot umowy - ";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtPrzedmUC)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xJeMiaryGUSBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dSXJeMiaryGUS)).EndInit();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnAnuluj;
        private System.Windows.Forms.Button btnOK;
        private Infra.Formy.InfraFormExtender ifeExtend;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.BindingSource xJeMiaryGUSBindingSource;
        private DSXJeMiaryGUS dSXJeMiaryGUS;
        private Infra.Formy.InfraTextBox txtPrzedmUC;
    }
}
