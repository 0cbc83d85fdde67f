namespace Infra.Mandaty.DecyzjeW
{
    partial class FrmSpecyfikacjaKarNalozonychW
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmSpecyfikacjaKarNalozonychW));
            this.rptSpecyfikacja = new C1.Win.C1Report.C1Report();
            ((System.ComponentModel.ISupportInitialize)(this.rptSpecyfikacja)).BeginInit();
            this.SuspendLayout();
            // 
            // rptSpecyfikacja
            // 
            this.rptSpecyfikacja.ReportDefinition = resources.GetString("rptSpecyfikacja.ReportDefinition");
            this.rptSpecyfikacja.ReportName = "Params Report";
            // 
            // FrmSpecyfikacjaKarNalozonychW
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 261);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmSpecyfikacjaKarNalozonychW";
            this.Text = "FrmpecyfikacjaKarNalozonych";
            ((System.ComponentModel.ISupportInitialize)(this.rptSpecyfikacja)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private C1.Win.C1Report.C1Report rptSpecyfikacja;
    }
}
