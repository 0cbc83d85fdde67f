using Infra.KP.Properties;

namespace Infra.KP.Kadry.KPPLA
{
	partial class FrmWyborOsobKPPLA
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
            ((System.ComponentModel.ISupportInitialize)(this.gridOknoWyboruKP)).BeginInit();
            this.SuspendLayout();
            // 
            // trvStatus
            // 
            this.trvStatus.LineColor = System.Drawing.Color.Black;
            // 
            // gridOknoWyboruKP
            // 
            this.gridOknoWyboruKP.Rows.Count = 2;
            this.gridOknoWyboruKP.Rows.DefaultSize = 17;
            this.gridOknoWyboruKP.Rows.Fixed = 2;
            // 
            // FrmWyborOsobKPPLA
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(786, 459);
            this.Name = "FrmWyborOsobKPPLA";
            this.Text = "Płacowe kartoteki";
            ((System.ComponentModel.ISupportInitialize)(this.gridOknoWyboruKP)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}

		#endregion
	}
}
