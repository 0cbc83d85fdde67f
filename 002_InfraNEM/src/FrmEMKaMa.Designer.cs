namespace Infra.NEM
{
    partial class FrmEMKaMa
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

        #region Kod wygenerowany przez Projektanta składników

        /// <summary>
        /// Wymagana metoda obsługi projektanta — nie należy modyfikować
        /// jej zawartości w edytorze kodu.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabCechyOgolne = new System.Windows.Forms.TabPage();
            this.ifeExtend = new Infra.Formy.InfraFormExtender(this.components);
            this.tabObroty = new System.Windows.Forms.TabPage();
            this.tabControl1.SuspendLayout();
            this.tabCechyOgolne.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabCechyOgolne);
            this.tabControl1.Controls.Add(this.tabObroty);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(894, 550);
            this.tabControl1.TabIndex = 0;
            this.tabControl1.Selecting += new System.Windows.Forms.TabControlCancelEventHandler(this.tabControl1_Selecting);
            this.tabControl1.Deselecting += new System.Windows.Forms.TabControlCancelEventHandler(this.tabControl1_Deselecting);
            // 
            // tabCechyOgolne
            // 
            this.tabCechyOgolne.Controls.Add(this.ifeExtend);
            this.tabCechyOgolne.Location = new System.Drawing.Point(4, 22);
            this.tabCechyOgolne.Name = "tabCechyOgolne";
            this.tabCechyOgolne.Padding = new System.Windows.Forms.Padding(3);
            this.tabCechyOgolne.Size = new System.Drawing.Size(886, 524);
            this.tabCechyOgolne.TabIndex = 0;
            this.tabCechyOgolne.Text = "Cechy ogólne";
            this.tabCechyOgolne.UseVisualStyleBackColor = true;
            // 
            // ifeExtend
            // 
            this.ifeExtend.Location = new System.Drawing.Point(239, 182);
            this.ifeExtend.Name = "ifeExtend";
            this.ifeExtend.Size = new System.Drawing.Size(446, 16);
            this.ifeExtend.SupressKeyEvents = false;
            this.ifeExtend.TabIndex = 0;
            // 
            // tabObroty
            // 
            this.tabObroty.Location = new System.Drawing.Point(4, 22);
            this.tabObroty.Name = "tabObroty";
            this.tabObroty.Padding = new System.Windows.Forms.Padding(3);
            this.tabObroty.Size = new System.Drawing.Size(886, 524);
            this.tabObroty.TabIndex = 1;
            this.tabObroty.Text = "Obroty i stany";
            this.tabObroty.UseVisualStyleBackColor = true;
            // 
            // FrmEMKaMa
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(894, 550);
            this.Controls.Add(this.tabControl1);
            this.Name = "FrmEMKaMa";
            this.Text = "Kartoteka magazynowa";
            this.Load += new System.EventHandler(this.FrmEMKaMa_Load);
            this.tabControl1.ResumeLayout(false);
            this.tabCechyOgolne.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabCechyOgolne;
        private System.Windows.Forms.TabPage tabObroty;
        private Infra.Formy.InfraFormExtender ifeExtend;
    }
}
