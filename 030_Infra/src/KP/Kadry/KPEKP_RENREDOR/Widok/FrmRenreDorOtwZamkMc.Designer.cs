using Infra.Bezpieczenstwo;
using Infra.KP.Kadry.KPEKP.Model;
using Infra.Standardy;
namespace Infra.KP.Kadry.KPEKP_RENREDOR.Widok
{
    public partial class FrmRenreDorOtwZamkMc
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        private const string KolumnaWybor = "Wybor";
        private Uprawnienia upr;
        private Infra.KP.Kadry.KPEKP.Logika.CntrlHarmonogramy logika;
        private WarunkiAkcjiGrupowej warunki;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmRenreDorOtwZamkMc));
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnZaznaczWszystko = new System.Windows.Forms.LinkLabel();
            this.lblInformacja = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.dgOsoby = new Infra.Formy.InfraFlexGrid();
            this.bds = new System.Windows.Forms.BindingSource(this.components);
            this.ds = new Infra.KP.Kadry.KPEKP.Model.DSHarmonogramy();
            this.panel3 = new System.Windows.Forms.Panel();
            this.btnZamknijHarmonogram = new System.Windows.Forms.Button();
            this.btnOtworzHarmonogram = new System.Windows.Forms.Button();
            this.infraFormExtender1 = new Infra.Formy.InfraFormExtender(this.components);
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgOsoby)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bds)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ds)).BeginInit();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnZaznaczWszystko);
            this.panel1.Controls.Add(this.lblInformacja);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(632, 55);
            this.panel1.TabIndex = 0;
            // 
            // btnZaznaczWszystko
            // 
            this.btnZaznaczWszystko.AutoSize = true;
            this.btnZaznaczWszystko.Location = new System.Drawing.Point(12, 33);
            this.btnZaznaczWszystko.Name = "btnZaznaczWszystko";
            this.btnZaznaczWszystko.Size = new System.Drawing.Size(127, 13);
            this.btnZaznaczWszystko.TabIndex = 1;
            this.btnZaznaczWszystko.TabStop = true;
            this.btnZaznaczWszystko.Text = "Zaznacz wszystkie osoby";
            this.btnZaznaczWszystko.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.btnZaznaczWszystko_LinkClicked);
            // 
            // lblInformacja
            // 
            this.lblInformacja.AutoSize = true;
            this.lblInformacja.Location = new System.Drawing.Point(12, 9);
            this.lblInformacja.Name = "lblInformacja";
            this.lblInformacja.Size = new System.Drawing.Size(395, 13);
            this.lblInformacja.TabIndex = 0;
            this.lblInformacja.Text = "Wybierz osoby, dla których otworzyć / zamknąć harmonogram na miesiąc: {0}/{1}.";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.dgOsoby);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 55);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(632, 308);
            this.panel2.TabIndex = 1;
            // 
            // dgOsoby
            // 
            this.dgOsoby.AllowEditing = true;
            this.dgOsoby.AutoSearchDelay = 5D;
            this.dgOsoby.ColumnInfo = resources.GetString("dgOsoby.ColumnInfo");
            this.dgOsoby.DataSource = this.bds;
            this.dgOsoby.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgOsoby.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.dgOsoby.KeyActionEnter = C1.Win.C1FlexGrid.KeyActionEnum.None;
            this.dgOsoby.KeyActionTab = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcross;
            this.dgOsoby.Location = new System.Drawing.Point(0, 0);
            this.dgOsoby.Name = "dgOsoby";
            this.dgOsoby.OriginalFilter = "";
            this.dgOsoby.Rows.Count = 2;
            this.dgOsoby.Rows.DefaultSize = 17;
            this.dgOsoby.Rows.Fixed = 2;
            this.dgOsoby.Size = new System.Drawing.Size(632, 308);
            this.dgOsoby.StyleInfo = resources.GetString("dgOsoby.StyleInfo");
            this.dgOsoby.TabIndex = 0;
            // 
            // bds
            // 
            this.bds.DataMember = "RenreDorOtwZamkMC";
            this.bds.DataSource = this.ds;
            this.bds.Filter = "";
            // 
            // ds
            // 
            this.ds.DataSetName = "DSHarmonogramy";
            this.ds.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.btnZamknijHarmonogram);
            this.panel3.Controls.Add(this.btnOtworzHarmonogram);
            this.panel3.Controls.Add(this.infraFormExtender1);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel3.Location = new System.Drawing.Point(0, 363);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(632, 36);
            this.panel3.TabIndex = 2;
            // 
            // btnZamknijHarmonogram
            // 
            this.btnZamknijHarmonogram.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnZamknijHarmonogram.Image = global::Infra.KP.Properties.Resources.zamknij;
            this.btnZamknijHarmonogram.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnZamknijHarmonogram.Location = new System.Drawing.Point(489, 7);
            this.btnZamknijHarmonogram.Name = "btnZamknijHarmonogram";
            this.btnZamknijHarmonogram.Size = new System.Drawing.Size(131, 23);
            this.btnZamknijHarmonogram.TabIndex = 1;
            this.btnZamknijHarmonogram.Text = "&Zamknij harmonogram";
            this.btnZamknijHarmonogram.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnZamknijHarmonogram.UseVisualStyleBackColor = true;
            this.btnZamknijHarmonogram.Click += new System.EventHandler(this.btnZamknijHarmonogram_Click);
            // 
            // btnOtworzHarmonogram
            // 
            this.btnOtworzHarmonogram.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOtworzHarmonogram.Image = global::Infra.KP.Properties.Resources.otworz;
            this.btnOtworzHarmonogram.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnOtworzHarmonogram.Location = new System.Drawing.Point(352, 7);
            this.btnOtworzHarmonogram.Name = "btnOtworzHarmonogram";
            this.btnOtworzHarmonogram.Size = new System.Drawing.Size(131, 23);
            this.btnOtworzHarmonogram.TabIndex = 0;
            this.btnOtworzHarmonogram.Text = "&Otwórz harmonogram";
            this.btnOtworzHarmonogram.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnOtworzHarmonogram.UseVisualStyleBackColor = true;
            this.btnOtworzHarmonogram.Click += new System.EventHandler(this.btnOtworzHarmonogram_Click);
            // 
            // infraFormExtender1
            // 
            this.infraFormExtender1.Location = new System.Drawing.Point(12, 14);
            this.infraFormExtender1.Name = "infraFormExtender1";
            this.infraFormExtender1.Size = new System.Drawing.Size(446, 16);
            this.infraFormExtender1.SupressKeyEvents = false;
            this.infraFormExtender1.TabIndex = 2;
            this.infraFormExtender1.TabStop = false;
            // 
            // FrmRenreDorOtwZamkMc
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(632, 399);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel3);
            this.Name = "FrmRenreDorOtwZamkMc";
            this.Text = "Otwarcie / zamknięcie harmonogramu na miesiąc: {0}/{1}";
            this.Load += new System.EventHandler(this.FrmRenreDorGenerujMc_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgOsoby)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bds)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ds)).EndInit();
            this.panel3.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lblInformacja;
        private System.Windows.Forms.Panel panel2;
        private Infra.Formy.InfraFlexGrid dgOsoby;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Button btnOtworzHarmonogram;
        private DSHarmonogramy ds;
        private System.Windows.Forms.BindingSource bds;
        private System.Windows.Forms.LinkLabel btnZaznaczWszystko;
        private System.Windows.Forms.Button btnZamknijHarmonogram;
        private Formy.InfraFormExtender infraFormExtender1;
    }
}
