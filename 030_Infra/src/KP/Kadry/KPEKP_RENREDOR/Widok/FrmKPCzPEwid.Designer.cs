using Infra.KP.Komponent;
using Infra.KP.Kadry.KPEKP.Model;
using Infra.KP.Wspolne.Model;
using Infra.Typy;
using Infra.GarmeTor.XKP.StrukturyDanychKP;
using Infra.KP.Dziedzinowa;

namespace Infra.KP.Kadry.KPEKP_RENREDOR.Widok
{
    partial class FrmKPCzPEwid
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
            this.ucEwidencjaCzasuPracy1 = new UCEwidencjaCzasuPracy();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblPonadLimit = new System.Windows.Forms.Label();
            this.txtGodzAbsencji = new System.Windows.Forms.TextBox();
            this.txtDniRobNorma = new System.Windows.Forms.TextBox();
            this.txtGodzRobNorma = new System.Windows.Forms.TextBox();
            this.txtGodzPracy = new System.Windows.Forms.TextBox();
            this.txtDniPracy = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.ucRokMiesiacKal1 = new UCRokMiesiacKal();
            this.lblStanKarty = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.ucWarunkiUmowyPanel1 = new Infra.KP.Komponent.UCWarunkiUmowyPanel();
            this.groupNazwiskoImiona.SuspendLayout();
            this.toolStripContainer.ContentPanel.SuspendLayout();
            this.toolStripContainer.SuspendLayout();
            this.panelNazwiskoImiona.SuspendLayout();
            this.panelFormularz.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bindingsourceWybraneOsoby)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupNazwiskoImiona
            // 
            this.groupNazwiskoImiona.Size = new System.Drawing.Size(932, 100);
            // 
            // toolStripContainer
            // 
            // 
            // toolStripContainer.ContentPanel
            // 
            this.toolStripContainer.ContentPanel.Size = new System.Drawing.Size(932, 622);
            this.toolStripContainer.Size = new System.Drawing.Size(932, 622);
            // 
            // panelNazwiskoImiona
            // 
            this.panelNazwiskoImiona.Size = new System.Drawing.Size(932, 100);
            // 
            // panelFormularz
            // 
            this.panelFormularz.Controls.Add(this.ucEwidencjaCzasuPracy1);
            this.panelFormularz.Controls.Add(this.panel1);
            this.panelFormularz.Size = new System.Drawing.Size(932, 522);
            this.panelFormularz.Controls.SetChildIndex(this.panel1, 0);
            this.panelFormularz.Controls.SetChildIndex(this.infraFormExtender, 0);
            this.panelFormularz.Controls.SetChildIndex(this.ucEwidencjaCzasuPracy1, 0);
            // 
            // ucEwidencjaCzasuPracy1
            // 
            this.ucEwidencjaCzasuPracy1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucEwidencjaCzasuPracy1.Location = new System.Drawing.Point(0, 123);
            this.ucEwidencjaCzasuPracy1.Name = "ucEwidencjaCzasuPracy1";
            this.ucEwidencjaCzasuPracy1.Size = new System.Drawing.Size(932, 399);
            this.ucEwidencjaCzasuPracy1.TabIndex = 1;
            this.ucEwidencjaCzasuPracy1.Umowa = null;
            this.ucEwidencjaCzasuPracy1.Uprawnienia = null;
            this.ucEwidencjaCzasuPracy1.OdswiezonoDane += new System.EventHandler(this.ucEwidencjaCzasuPracy1_OdswiezonoDane);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.lblPonadLimit);
            this.panel1.Controls.Add(this.txtGodzAbsencji);
            this.panel1.Controls.Add(this.txtDniRobNorma);
            this.panel1.Controls.Add(this.txtGodzRobNorma);
            this.panel1.Controls.Add(this.txtGodzPracy);
            this.panel1.Controls.Add(this.txtDniPracy);
            this.panel1.Controls.Add(this.label6);
            this.panel1.Controls.Add(this.label5);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.ucRokMiesiacKal1);
            this.panel1.Controls.Add(this.lblStanKarty);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.ucWarunkiUmowyPanel1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(932, 123);
            this.panel1.TabIndex = 2;
            // 
            // lblPonadLimit
            // 
            this.lblPonadLimit.AutoSize = true;
            this.lblPonadLimit.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblPonadLimit.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblPonadLimit.Location = new System.Drawing.Point(497, 96);
            this.lblPonadLimit.Name = "lblPonadLimit";
            this.lblPonadLimit.Size = new System.Drawing.Size(141, 16);
            this.lblPonadLimit.TabIndex = 22;
            this.lblPonadLimit.Text = "Godziny limitowane";
            // 
            // txtGodzAbsencji
            // 
            this.txtGodzAbsencji.Location = new System.Drawing.Point(583, 69);
            this.txtGodzAbsencji.Name = "txtGodzAbsencji";
            this.txtGodzAbsencji.ReadOnly = true;
            this.txtGodzAbsencji.Size = new System.Drawing.Size(100, 20);
            this.txtGodzAbsencji.TabIndex = 21;
            this.txtGodzAbsencji.TabStop = false;
            // 
            // txtDniRobNorma
            // 
            this.txtDniRobNorma.Location = new System.Drawing.Point(370, 69);
            this.txtDniRobNorma.Name = "txtDniRobNorma";
            this.txtDniRobNorma.ReadOnly = true;
            this.txtDniRobNorma.Size = new System.Drawing.Size(104, 20);
            this.txtDniRobNorma.TabIndex = 17;
            this.txtDniRobNorma.TabStop = false;
            // 
            // txtGodzRobNorma
            // 
            this.txtGodzRobNorma.Location = new System.Drawing.Point(370, 95);
            this.txtGodzRobNorma.Name = "txtGodzRobNorma";
            this.txtGodzRobNorma.ReadOnly = true;
            this.txtGodzRobNorma.Size = new System.Drawing.Size(104, 20);
            this.txtGodzRobNorma.TabIndex = 19;
            this.txtGodzRobNorma.TabStop = false;
            // 
            // txtGodzPracy
            // 
            this.txtGodzPracy.Location = new System.Drawing.Point(105, 95);
            this.txtGodzPracy.Name = "txtGodzPracy";
            this.txtGodzPracy.ReadOnly = true;
            this.txtGodzPracy.Size = new System.Drawing.Size(100, 20);
            this.txtGodzPracy.TabIndex = 15;
            this.txtGodzPracy.TabStop = false;
            // 
            // txtDniPracy
            // 
            this.txtDniPracy.Location = new System.Drawing.Point(105, 69);
            this.txtDniPracy.Name = "txtDniPracy";
            this.txtDniPracy.ReadOnly = true;
            this.txtDniPracy.Size = new System.Drawing.Size(100, 20);
            this.txtDniPracy.TabIndex = 13;
            this.txtDniPracy.TabStop = false;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(497, 72);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(80, 13);
            this.label6.TabIndex = 20;
            this.label6.Text = "Godz. absencji:";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(265, 98);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(93, 13);
            this.label5.TabIndex = 18;
            this.label5.Text = "Godz. rob./norma:";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(265, 72);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(81, 13);
            this.label4.TabIndex = 16;
            this.label4.Text = "Dni rob./norma:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 98);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(67, 13);
            this.label3.TabIndex = 14;
            this.label3.Text = "Godz. pracy:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 72);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(55, 13);
            this.label2.TabIndex = 12;
            this.label2.Text = "Dni pracy:";
            // 
            // ucRokMiesiacKal1
            // 
            this.ucRokMiesiacKal1._NazwaPola = "Rok i miesiąc";
            this.ucRokMiesiacKal1.Location = new System.Drawing.Point(105, 41);
            this.ucRokMiesiacKal1.Name = "ucRokMiesiacKal1";
            this.ucRokMiesiacKal1.PokazujKomentarz = false;
            this.ucRokMiesiacKal1.Size = new System.Drawing.Size(269, 24);
            this.ucRokMiesiacKal1.TabIndex = 4;
            this.ucRokMiesiacKal1.Uprawnienia = null;
            this.ucRokMiesiacKal1.RokMiesiacChanged += new System.EventHandler(this.ucRokMiesiacKal1_RokMiesiacChanged);
            // 
            // lblStanKarty
            // 
            this.lblStanKarty.AutoSize = true;
            this.lblStanKarty.Location = new System.Drawing.Point(211, 43);
            this.lblStanKarty.Name = "lblStanKarty";
            this.lblStanKarty.Size = new System.Drawing.Size(0, 13);
            this.lblStanKarty.TabIndex = 3;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 43);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(73, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Rok i miesiąc:";
            // 
            // ucWarunkiUmowyPanel1
            // 
            this.ucWarunkiUmowyPanel1._NazwaPola = "Wybrana umowa";
            this.ucWarunkiUmowyPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ucWarunkiUmowyPanel1.Location = new System.Drawing.Point(10, 5);
            this.ucWarunkiUmowyPanel1.Name = "ucWarunkiUmowyPanel1";
            this.ucWarunkiUmowyPanel1.Size = new System.Drawing.Size(910, 26);
            this.ucWarunkiUmowyPanel1.TabIndex = 0;
            this.ucWarunkiUmowyPanel1.Uprawnienia = null;
            this.ucWarunkiUmowyPanel1.WybranaOsoba = null;
            this.ucWarunkiUmowyPanel1.WybranaUmowa = null;
            this.ucWarunkiUmowyPanel1.WybranaUmowaId = null;
            this.ucWarunkiUmowyPanel1.WybranaUmowaChanged += new System.EventHandler(this.ucWarunkiUmowyPanel1_WybranaUmowaChanged);
            // 
            // FrmKPCzPEwid
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(932, 646);
            this.Name = "FrmKPCzPEwid";
            this.Text = "Karta pracy - ewidencja czasu pracy";
            this.Load += new System.EventHandler(this.FrmKPCzPEwid_Load);
            this.Shown += new System.EventHandler(this.FrmKPCzPEwid_Shown);
            this.groupNazwiskoImiona.ResumeLayout(false);
            this.groupNazwiskoImiona.PerformLayout();
            this.toolStripContainer.ContentPanel.ResumeLayout(false);
            this.toolStripContainer.ResumeLayout(false);
            this.toolStripContainer.PerformLayout();
            this.panelNazwiskoImiona.ResumeLayout(false);
            this.panelFormularz.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bindingsourceWybraneOsoby)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private UCEwidencjaCzasuPracy ucEwidencjaCzasuPracy1;
        private System.Windows.Forms.Panel panel1;
        private Infra.KP.Komponent.UCWarunkiUmowyPanel ucWarunkiUmowyPanel1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblStanKarty;
        private UCRokMiesiacKal ucRokMiesiacKal1;
        private System.Windows.Forms.TextBox txtGodzAbsencji;
        private System.Windows.Forms.TextBox txtDniRobNorma;
        private System.Windows.Forms.TextBox txtGodzRobNorma;
        private System.Windows.Forms.TextBox txtGodzPracy;
        private System.Windows.Forms.TextBox txtDniPracy;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lblPonadLimit;
    }
}
