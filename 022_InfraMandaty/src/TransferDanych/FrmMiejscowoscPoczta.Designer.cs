namespace Infra.Mandaty.TransferDanych
{
    partial class FrmMiejscowoscPoczta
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
            this.lblPoczta = new System.Windows.Forms.Label();
            this.cmbMiasta = new Infra.Mandaty.TransferDanych.FrmMiejscowoscPoczta.ListaMiast();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnAnuluj = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblPoczta
            // 
            this.lblPoczta.AutoSize = true;
            this.lblPoczta.Location = new System.Drawing.Point(12, 15);
            this.lblPoczta.Name = "lblPoczta";
            this.lblPoczta.Size = new System.Drawing.Size(40, 13);
            this.lblPoczta.TabIndex = 0;
            this.lblPoczta.Text = "Poczta:";
            // 
            // cmbMiasta
            // 
            this.cmbMiasta.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMiasta.Location = new System.Drawing.Point(12, 40);
            this.cmbMiasta.Name = "cmbMiasta";
            this.cmbMiasta.Size = new System.Drawing.Size(420, 21);
            this.cmbMiasta.TabIndex = 1;
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Location = new System.Drawing.Point(276, 78);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "&OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnAnuluj
            // 
            this.btnAnuluj.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAnuluj.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnAnuluj.Location = new System.Drawing.Point(357, 78);
            this.btnAnuluj.Name = "btnAnuluj";
            this.btnAnuluj.Size = new System.Drawing.Size(75, 23);
            this.btnAnuluj.TabIndex = 3;
            this.btnAnuluj.Text = "&Anuluj";
            this.btnAnuluj.UseVisualStyleBackColor = true;
            this.btnAnuluj.Click += new System.EventHandler(this.btnAnuluj_Click);
            // 
            // FrmMiejscowoscPoczta
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnAnuluj;
            this.ClientSize = new System.Drawing.Size(444, 113);
            this.Controls.Add(this.btnAnuluj);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.cmbMiasta);
            this.Controls.Add(this.lblPoczta);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmMiejscowoscPoczta";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Wybór miejscowości";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblPoczta;
        public Infra.Mandaty.TransferDanych.FrmMiejscowoscPoczta.ListaMiast cmbMiasta;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnAnuluj;
    }
}
