namespace Infra.GarmeTor
{
    partial class FrmXGrNotatekDM
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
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
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnAnuluj = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.infraFormExtender1 = new Infra.Formy.InfraFormExtender(this.components);
            this.txtGrupa = new Infra.Formy.InfraTextBox();
            this.txtNaGrupy = new Infra.Formy.InfraTextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtGrupa)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNaGrupy)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnAnuluj);
            this.panel1.Controls.Add(this.btnOK);
            this.panel1.Controls.Add(this.infraFormExtender1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 57);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(430, 29);
            this.panel1.TabIndex = 2;
            // 
            // btnAnuluj
            // 
            this.btnAnuluj.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAnuluj.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnAnuluj.Location = new System.Drawing.Point(352, 3);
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
            this.btnOK.Location = new System.Drawing.Point(271, 3);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "&OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // infraFormExtender1
            // 
            this.infraFormExtender1.Location = new System.Drawing.Point(12, 3);
            this.infraFormExtender1.Name = "infraFormExtender1";
            this.infraFormExtender1.Size = new System.Drawing.Size(446, 16);
            this.infraFormExtender1.SupressKeyEvents = false;
            this.infraFormExtender1.TabIndex = 1;
            this.infraFormExtender1.TabStop = false;
            // 
            // txtGrupa
            // 
            this.txtGrupa._ErrorText = "Proszę wypełnić poprawną wartością.";
            this.txtGrupa._NazwaPola = "Grupy notatek";
            this.txtGrupa._PoleWymagane = true;
            this.txtGrupa._PowiekszajPierwszaLitere = false;
            this.txtGrupa.EditMask = null;
            this.txtGrupa.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
            this.txtGrupa.ErrorInfo.ErrorMessageCaption = "Błąd maski";
            this.txtGrupa.ErrorInfo.ShowErrorMessage = false;
            this.txtGrupa.Location = new System.Drawing.Point(101, 6);
            this.txtGrupa.MaxLength = 10;
            this.txtGrupa.Name = "txtGrupa";
            this.txtGrupa.NullText = null;
            this.txtGrupa.Size = new System.Drawing.Size(309, 20);
            this.txtGrupa.TabIndex = 0;
            this.txtGrupa.Tag = null;
            this.txtGrupa.TextDetached = true;
            this.txtGrupa.Value = "";
            // 
            // txtNaGrupy
            // 
            this.txtNaGrupy._ErrorText = "Proszę wypełnić poprawną wartością.";
            this.txtNaGrupy._NazwaPola = "Nazwa grupy";
            this.txtNaGrupy._PoleWymagane = true;
            this.txtNaGrupy._PowiekszajPierwszaLitere = true;
            this.txtNaGrupy.EditMask = null;
            this.txtNaGrupy.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
            this.txtNaGrupy.ErrorInfo.ErrorMessageCaption = "Błąd maski";
            this.txtNaGrupy.ErrorInfo.ShowErrorMessage = false;
            this.txtNaGrupy.Location = new System.Drawing.Point(101, 33);
            this.txtNaGrupy.MaxLength = 35;
            this.txtNaGrupy.Name = "txtNaGrupy";
            this.txtNaGrupy.NullText = null;
            this.txtNaGrupy.Size = new System.Drawing.Size(309, 20);
            this.txtNaGrupy.TabIndex = 1;
            this.txtNaGrupy.Tag = null;
            this.txtNaGrupy.TextDetached = true;
            this.txtNaGrupy.Value = "";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(75, 13);
            this.label1.TabIndex = 4;
            this.label1.Text = "Grupa notatek";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 36);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(69, 13);
            this.label2.TabIndex = 5;
            this.label2.Text = "Nazwa grupy";
            // 
            // FrmXGrNotatekDM
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnAnuluj;
            this.ClientSize = new System.Drawing.Size(430, 86);
            this.ControlBox = false;
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtNaGrupy);
            this.Controls.Add(this.txtGrupa);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmXGrNotatekDM";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "Grupy notatek - ";
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtGrupa)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNaGrupy)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnAnuluj;
        private System.Windows.Forms.Button btnOK;
        private Infra.Formy.InfraFormExtender infraFormExtender1;
        private Formy.InfraTextBox txtGrupa;
        private Formy.InfraTextBox txtNaGrupy;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
    }
}
