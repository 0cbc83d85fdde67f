namespace Infra.KP.ExportZUS
{
    partial class FrmKPEXPZUS_Raporty_Wybor
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.cmbFormularz = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtNrRaportu = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.numMiesiac = new System.Windows.Forms.NumericUpDown();
            this.numRok = new System.Windows.Forms.NumericUpDown();
            this.label4 = new System.Windows.Forms.Label();
            this.dtWypelnienia = new System.Windows.Forms.DateTimePicker();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnAnuluj = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.numMiesiac)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numRok)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.cmbFormularz);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.txtNrRaportu);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.numMiesiac);
            this.groupBox1.Controls.Add(this.numRok);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.dtWypelnienia);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Location = new System.Drawing.Point(8, 8);
            this.groupBox1.Size = new System.Drawing.Size(554, 150);
            this.groupBox1.Text = "Warunki eksportu raportów";
            this.label1.Name = "label1";
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 28);
            this.label1.Text = "Formularz:";
            this.cmbFormularz.Name = "cmbFormularz";
            this.cmbFormularz.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFormularz.Items.AddRange(new object[] {
            "RCA - Imienny raport miesięczny o należnych składkach i wypłaconych świadczeniach",
            "RSA - Imienny raport miesięczny o wypłaconych świadczeniach i przerwach",
            "RZA - Imienny raport miesięczny o należnych składkach na ubezpieczenie zdrowotne"});
            this.cmbFormularz.Location = new System.Drawing.Point(150, 25);
            this.cmbFormularz.Size = new System.Drawing.Size(390, 21);
            this.cmbFormularz.TabIndex = 0;
            this.label2.Name = "label2";
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 58);
            this.label2.Text = "Numer raportu:";
            this.txtNrRaportu.Name = "txtNrRaportu";
            this.txtNrRaportu.Location = new System.Drawing.Point(150, 55);
            this.txtNrRaportu.Size = new System.Drawing.Size(60, 20);
            this.txtNrRaportu.TabIndex = 1;
            this.txtNrRaportu.Text = "1";
            this.label3.Name = "label3";
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 88);
            this.label3.Text = "Miesiąc / rok:";
            this.numMiesiac.Name = "numMiesiac";
            this.numMiesiac.Location = new System.Drawing.Point(150, 85);
            this.numMiesiac.Minimum = 1;
            this.numMiesiac.Maximum = 12;
            this.numMiesiac.Size = new System.Drawing.Size(50, 20);
            this.numMiesiac.TabIndex = 2;
            this.numRok.Name = "numRok";
            this.numRok.Location = new System.Drawing.Point(210, 85);
            this.numRok.Minimum = 1999;
            this.numRok.Maximum = 2100;
            this.numRok.Size = new System.Drawing.Size(70, 20);
            this.numRok.TabIndex = 3;
            this.label4.Name = "label4";
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 118);
            this.label4.Text = "Data wypełnienia:";
            this.dtWypelnienia.Name = "dtWypelnienia";
            this.dtWypelnienia.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtWypelnienia.Location = new System.Drawing.Point(150, 115);
            this.dtWypelnienia.Size = new System.Drawing.Size(130, 20);
            this.dtWypelnienia.TabIndex = 4;
            this.btnOK.Name = "btnOK";
            this.btnOK.Image = global::Infra.KP.Properties.Resources.button_OK;
            this.btnOK.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnOK.Location = new System.Drawing.Point(402, 168);
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 5;
            this.btnOK.Text = "&OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            this.btnAnuluj.Name = "btnAnuluj";
            this.btnAnuluj.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnAnuluj.Image = global::Infra.KP.Properties.Resources.button_Anuluj;
            this.btnAnuluj.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnAnuluj.Location = new System.Drawing.Point(483, 168);
            this.btnAnuluj.Size = new System.Drawing.Size(79, 23);
            this.btnAnuluj.TabIndex = 6;
            this.btnAnuluj.Text = "&Zakończ";
            this.btnAnuluj.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnAnuluj;
            this.ClientSize = new System.Drawing.Size(570, 200);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnAnuluj);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmKPEXPZUS_Raporty_Wybor";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Eksport raportów ZUS";
            ((System.ComponentModel.ISupportInitialize)(this.numMiesiac)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numRok)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cmbFormularz;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtNrRaportu;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.NumericUpDown numMiesiac;
        private System.Windows.Forms.NumericUpDown numRok;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.DateTimePicker dtWypelnienia;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnAnuluj;
    }
}
