namespace Infra.KP.ListaPlac.Wydruki
{
    partial class RptDodTabelaSkladnikowPaska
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RptDodTabelaSkladnikowPaska));
            this.label1 = new System.Windows.Forms.Label();
            this.rptTabela = new C1.Win.C1Report.C1Report();
            ((System.ComponentModel.ISupportInitialize)(this.rptTabela)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(126, 34);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(94, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Kontener raportów";
            // 
            // rptTabela
            // 
            this.rptTabela.ReportDefinition = resources.GetString("rptTabela.ReportDefinition");
            this.rptTabela.ReportName = "rptTabela";
            this.rptTabela.StartSection += new C1.Win.C1Report.ReportEventHandler(this.rptTabela_StartSection);
            // 
            // RptDodTabelaSkladnikowPaska
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(430, 107);
            this.Controls.Add(this.label1);
            this.Name = "RptDodTabelaSkladnikowPaska";
            this.Text = "RptDodTabelaSkladnikowPaska";
            ((System.ComponentModel.ISupportInitialize)(this.rptTabela)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label label1;
        private C1.Win.C1Report.C1Report rptTabela;
    }
}
