namespace Infra.KP.RaportyOZatrudnionych
{
    partial class FrmTlumaczRaportyOZatrudnionych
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
            this.tcZakladki = new System.Windows.Forms.TabControl();
            this.tabTytuly = new System.Windows.Forms.TabPage();
            this.tabKolumny = new System.Windows.Forms.TabPage();
            this.tabPytania = new System.Windows.Forms.TabPage();
            this.infraFormExtender = new Infra.Formy.InfraFormExtender(this.components);
            this.tabTeksty = new System.Windows.Forms.TabPage();
            this.tcZakladki.SuspendLayout();
            this.SuspendLayout();
            // 
            // tcZakladki
            // 
            this.tcZakladki.Controls.Add(this.tabTeksty);
            this.tcZakladki.Controls.Add(this.tabTytuly);
            this.tcZakladki.Controls.Add(this.tabKolumny);
            this.tcZakladki.Controls.Add(this.tabPytania);
            this.tcZakladki.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tcZakladki.Location = new System.Drawing.Point(0, 4);
            this.tcZakladki.Name = "tcZakladki";
            this.tcZakladki.SelectedIndex = 0;
            this.tcZakladki.Size = new System.Drawing.Size(867, 534);
            this.tcZakladki.TabIndex = 0;
            this.tcZakladki.Selecting += new System.Windows.Forms.TabControlCancelEventHandler(this.tcZakladki_Selecting);
            // 
            // tabTytuly
            // 
            this.tabTytuly.Location = new System.Drawing.Point(4, 22);
            this.tabTytuly.Name = "tabTytuly";
            this.tabTytuly.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.tabTytuly.Size = new System.Drawing.Size(859, 508);
            this.tabTytuly.TabIndex = 0;
            this.tabTytuly.Text = "Tłumacz - tytuły";
            this.tabTytuly.UseVisualStyleBackColor = true;
            // 
            // tabKolumny
            // 
            this.tabKolumny.Location = new System.Drawing.Point(4, 22);
            this.tabKolumny.Name = "tabKolumny";
            this.tabKolumny.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.tabKolumny.Size = new System.Drawing.Size(859, 508);
            this.tabKolumny.TabIndex = 1;
            this.tabKolumny.Text = "Tłumacz - kolumny";
            this.tabKolumny.UseVisualStyleBackColor = true;
            // 
            // tabPytania
            // 
            this.tabPytania.Location = new System.Drawing.Point(4, 22);
            this.tabPytania.Name = "tabPytania";
            this.tabPytania.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.tabPytania.Size = new System.Drawing.Size(859, 508);
            this.tabPytania.TabIndex = 2;
            this.tabPytania.Text = "Tłumacz - pytania";
            this.tabPytania.UseVisualStyleBackColor = true;
            // 
            // infraFormExtender
            // 
            this.infraFormExtender.Location = new System.Drawing.Point(100, 100);
            this.infraFormExtender.Name = "infraFormExtender";
            this.infraFormExtender.Size = new System.Drawing.Size(446, 16);
            this.infraFormExtender.SupressKeyEvents = false;
            this.infraFormExtender.TabIndex = 0;
            this.infraFormExtender.TabStop = false;
            // 
            // tabTeksty
            // 
            this.tabTeksty.Location = new System.Drawing.Point(4, 22);
            this.tabTeksty.Name = "tabTeksty";
            this.tabTeksty.Size = new System.Drawing.Size(859, 508);
            this.tabTeksty.TabIndex = 3;
            this.tabTeksty.Text = "Tłumacz - teksty raportu";
            this.tabTeksty.UseVisualStyleBackColor = true;
            // 
            // FrmTlumaczRaportyOZatrudnionych
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(867, 538);
            this.Controls.Add(this.infraFormExtender);
            this.Controls.Add(this.tcZakladki);
            this.Name = "FrmTlumaczRaportyOZatrudnionych";
            this.Padding = new System.Windows.Forms.Padding(0, 4, 0, 0);
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "Tłumaczenie tekstów dla raportów z generatora raportów";
            this.Load += new System.EventHandler(this.FrmTlumaczRaportyOZatrudnionych_Load);
            this.tcZakladki.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabControl tcZakladki;
        private System.Windows.Forms.TabPage tabTytuly;
        private System.Windows.Forms.TabPage tabKolumny;
        private System.Windows.Forms.TabPage tabPytania;
        private Infra.Formy.InfraFormExtender infraFormExtender;
        private System.Windows.Forms.TabPage tabTeksty;
    }
}
