namespace Infra.Kasa
{
    partial class FrmRaportWydrukOpcje
    {
        private System.ComponentModel.IContainer components;
        private C1.Win.C1Report.C1Report c1Rpt;

        private DSObslugaKas ds;
        private C1.Win.C1Report.C1Report c1Report1;

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnExit;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.RadioButton rbnSkrocony;
        private System.Windows.Forms.RadioButton rbnPełny;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmRaportWydrukOpcje));
            this.c1Rpt = new C1.Win.C1Report.C1Report();
            this.ds = new Infra.Kasa.DSObslugaKas();
            this.c1Report1 = new C1.Win.C1Report.C1Report();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnExit = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.rbnSkrocony = new System.Windows.Forms.RadioButton();
            this.rbnPełny = new System.Windows.Forms.RadioButton();
            ((System.ComponentModel.ISupportInitialize)(this.c1Rpt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ds)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.c1Report1)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // c1Rpt
            // 
            this.c1Rpt.DataSource.DataObject = this.ds;
            this.c1Rpt.ReportDefinition = resources.GetString("c1Rpt.ReportDefinition");
            this.c1Rpt.ReportName = "KASADokumentyPozycje2";
            // 
            // ds
            // 
            this.ds.DataSetName = "DSObslugaKas";
            this.ds.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // c1Report1
            // 
            this.c1Report1.DataSource.DataObject = this.ds;
            this.c1Report1.ReportDefinition = resources.GetString("c1Report1.ReportDefinition");
            this.c1Report1.ReportName = "KASADokumentyPozycje2";
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(240)))), ((int)(((byte)(180)))));
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel1.Controls.Add(this.btnExit);
            this.panel1.Controls.Add(this.btnOK);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 100);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(395, 48);
            this.panel1.TabIndex = 520;
            // 
            // btnExit
            // 
            this.btnExit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnExit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnExit.Location = new System.Drawing.Point(306, 13);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(75, 23);
            this.btnExit.TabIndex = 1;
            this.btnExit.Text = "&Powrót";
            this.btnExit.UseVisualStyleBackColor = true;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Location = new System.Drawing.Point(225, 13);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 0;
            this.btnOK.Text = "&O.K.";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // rbnSkrocony
            // 
            this.rbnSkrocony.AutoSize = true;
            this.rbnSkrocony.Location = new System.Drawing.Point(19, 50);
            this.rbnSkrocony.Name = "rbnSkrocony";
            this.rbnSkrocony.Size = new System.Drawing.Size(311, 17);
            this.rbnSkrocony.TabIndex = 522;
            this.rbnSkrocony.TabStop = true;
            this.rbnSkrocony.Text = "Skrócony - wydruk podsumowanych dokumentów kasowych";
            this.rbnSkrocony.UseVisualStyleBackColor = true;
            // 
            // rbnPełny
            // 
            this.rbnPełny.AutoSize = true;
            this.rbnPełny.Checked = true;
            this.rbnPełny.Location = new System.Drawing.Point(19, 26);
            this.rbnPełny.Name = "rbnPełny";
            this.rbnPełny.Size = new System.Drawing.Size(293, 17);
            this.rbnPełny.TabIndex = 521;
            this.rbnPełny.TabStop = true;
            this.rbnPełny.Text = "Pełny - wydruk dokumentów kasowych wraz z pozycjami";
            this.rbnPełny.UseVisualStyleBackColor = true;
            // 
            // FrmRaportWydrukOpcje
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(395, 148);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.rbnSkrocony);
            this.Controls.Add(this.rbnPełny);
            this.Name = "FrmRaportWydrukOpcje";
            this.ShowIcon = false;
            this.Text = "Wybierz typ raportu:";
            ((System.ComponentModel.ISupportInitialize)(this.c1Rpt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ds)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.c1Report1)).EndInit();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
