namespace Infra.GarmeTor.EInfra.Eksport.Widok
{
    partial class FrmEkportEInfra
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
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnZamknij = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.panel2 = new System.Windows.Forms.Panel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.chkEkportEDeklaracje = new System.Windows.Forms.CheckBox();
            this.chkEksportNFK = new System.Windows.Forms.CheckBox();
            this.chkEksportFENLANIX = new System.Windows.Forms.CheckBox();
            this.chkImportFaktur = new System.Windows.Forms.CheckBox();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnZamknij);
            this.panel1.Controls.Add(this.btnOk);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 145);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(270, 36);
            this.panel1.TabIndex = 1;
            // 
            // btnZamknij
            // 
            this.btnZamknij.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnZamknij.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnZamknij.Location = new System.Drawing.Point(187, 7);
            this.btnZamknij.Name = "btnZamknij";
            this.btnZamknij.Size = new System.Drawing.Size(75, 23);
            this.btnZamknij.TabIndex = 1;
            this.btnZamknij.Text = "&Zamknij";
            this.btnZamknij.UseVisualStyleBackColor = true;
            // 
            // btnOk
            // 
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOk.Location = new System.Drawing.Point(106, 7);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 0;
            this.btnOk.Text = "&OK";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.groupBox1);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Padding = new System.Windows.Forms.Padding(8);
            this.panel2.Size = new System.Drawing.Size(270, 145);
            this.panel2.TabIndex = 0;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.chkImportFaktur);
            this.groupBox1.Controls.Add(this.chkEkportEDeklaracje);
            this.groupBox1.Controls.Add(this.chkEksportNFK);
            this.groupBox1.Controls.Add(this.chkEksportFENLANIX);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(8, 8);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(254, 129);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Dane do eksportu";
            // 
            // chkEkportEDeklaracje
            // 
            this.chkEkportEDeklaracje.AutoSize = true;
            this.chkEkportEDeklaracje.Enabled = false;
            this.chkEkportEDeklaracje.Location = new System.Drawing.Point(18, 67);
            this.chkEkportEDeklaracje.Name = "chkEkportEDeklaracje";
            this.chkEkportEDeklaracje.Size = new System.Drawing.Size(123, 17);
            this.chkEkportEDeklaracje.TabIndex = 2;
            this.chkEkportEDeklaracje.Text = "Eksport e-deklaracje";
            this.chkEkportEDeklaracje.UseVisualStyleBackColor = true;
            // 
            // chkEksportNFK
            // 
            this.chkEksportNFK.AutoSize = true;
            this.chkEksportNFK.Enabled = false;
            this.chkEksportNFK.Location = new System.Drawing.Point(18, 44);
            this.chkEksportNFK.Name = "chkEksportNFK";
            this.chkEksportNFK.Size = new System.Drawing.Size(94, 17);
            this.chkEksportNFK.TabIndex = 1;
            this.chkEksportNFK.Text = "Eksport z NFK";
            this.chkEksportNFK.UseVisualStyleBackColor = true;
            // 
            // chkEksportFENLANIX
            // 
            this.chkEksportFENLANIX.AutoSize = true;
            this.chkEksportFENLANIX.Checked = true;
            this.chkEksportFENLANIX.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkEksportFENLANIX.Location = new System.Drawing.Point(18, 21);
            this.chkEksportFENLANIX.Name = "chkEksportFENLANIX";
            this.chkEksportFENLANIX.Size = new System.Drawing.Size(95, 17);
            this.chkEksportFENLANIX.TabIndex = 0;
            this.chkEksportFENLANIX.Text = "Eksport z FENLANIX";
            this.chkEksportFENLANIX.UseVisualStyleBackColor = true;
            // 
            // chkImportFaktur
            // 
            this.chkImportFaktur.AutoSize = true;
            this.chkImportFaktur.Checked = true;
            this.chkImportFaktur.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkImportFaktur.Location = new System.Drawing.Point(18, 99);
            this.chkImportFaktur.Name = "chkImportFaktur";
            this.chkImportFaktur.Size = new System.Drawing.Size(85, 17);
            this.chkImportFaktur.TabIndex = 3;
            this.chkImportFaktur.Text = "Import faktur";
            this.chkImportFaktur.UseVisualStyleBackColor = true;
            // 
            // FrmEkportEInfra
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnZamknij;
            this.ClientSize = new System.Drawing.Size(270, 181);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "FrmEkportEInfra";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Eksport danych: e-usługi";
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Button btnZamknij;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.CheckBox chkEkportEDeklaracje;
        private System.Windows.Forms.CheckBox chkEksportNFK;
        private System.Windows.Forms.CheckBox chkEksportFENLANIX;
        private System.Windows.Forms.CheckBox chkImportFaktur;
    }
}
