namespace Infra.KP.Kadry.KPPLA_WYPLATY_DOK
{
    partial class FrmKPPlaWyplatyDok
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmKPPlaWyplatyDok));
            this.toolStripContainer1 = new System.Windows.Forms.ToolStripContainer();
            this.infraFormExtender1 = new Infra.Formy.InfraFormExtender(this.components);
            this.dg = new Infra.Formy.InfraFlexGrid();
            this.bds = new System.Windows.Forms.BindingSource(this.components);
            this.ds = new Infra.KP.Kadry.KPDOKPRAC.DSKPDOKPRAC();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnPodglad = new System.Windows.Forms.Button();
            this.btnEdycja = new System.Windows.Forms.Button();
            this.btnSzczegoly = new System.Windows.Forms.Button();
            this.btnNowy = new System.Windows.Forms.Button();
            this.btnAkceptacja = new System.Windows.Forms.Button();
            this.btnUsun = new System.Windows.Forms.Button();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tlbPodglad = new System.Windows.Forms.ToolStripButton();
            this.tlbEdycja = new System.Windows.Forms.ToolStripButton();
            this.toolStripContainer1.ContentPanel.SuspendLayout();
            this.toolStripContainer1.TopToolStripPanel.SuspendLayout();
            this.toolStripContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dg)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bds)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ds)).BeginInit();
            this.panel1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStripContainer1
            // 
            this.toolStripContainer1.ContentPanel.Controls.Add(this.infraFormExtender1);
            this.toolStripContainer1.ContentPanel.Controls.Add(this.dg);
            this.toolStripContainer1.ContentPanel.Controls.Add(this.panel1);
            this.toolStripContainer1.ContentPanel.Size = new System.Drawing.Size(796, 463);
            this.toolStripContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.toolStripContainer1.Location = new System.Drawing.Point(0, 0);
            this.toolStripContainer1.Name = "toolStripContainer1";
            this.toolStripContainer1.Size = new System.Drawing.Size(796, 488);
            this.toolStripContainer1.TabIndex = 0;
            this.toolStripContainer1.Text = "toolStripContainer1";
            this.toolStripContainer1.TopToolStripPanel.Controls.Add(this.toolStrip1);
            // 
            // infraFormExtender1
            // 
            this.infraFormExtender1.Location = new System.Drawing.Point(249, 260);
            this.infraFormExtender1.Name = "infraFormExtender1";
            this.infraFormExtender1.Size = new System.Drawing.Size(446, 16);
            this.infraFormExtender1.SupressKeyEvents = false;
            this.infraFormExtender1.TabIndex = 2;
            this.infraFormExtender1.TabStop = false;
            // 
            // dg
            // 
            this.dg.AutoSearchDelay = 5D;
            this.dg.ColumnInfo = resources.GetString("dg.ColumnInfo");
            this.dg.DataSource = this.bds;
            this.dg.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dg.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.dg.Location = new System.Drawing.Point(0, 0);
            this.dg.Name = "dg";
            this.dg.OriginalFilter = "";
            this.dg.Rows.Count = 2;
            this.dg.Rows.DefaultSize = 17;
            this.dg.Rows.Fixed = 2;
            this.dg.Size = new System.Drawing.Size(796, 430);
            this.dg.StyleInfo = resources.GetString("dg.StyleInfo");
            this.dg.TabIndex = 1;
            // 
            // bds
            // 
            this.bds.DataMember = "KPDokPrac";
            this.bds.DataSource = this.ds;
            this.bds.Filter = "";
            this.bds.CurrentChanged += new System.EventHandler(this.bds_CurrentChanged);
            // 
            // ds
            // 
            this.ds.DataSetName = "DSKPDOKPRAC";
            this.ds.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnPodglad);
            this.panel1.Controls.Add(this.btnEdycja);
            this.panel1.Controls.Add(this.btnSzczegoly);
            this.panel1.Controls.Add(this.btnNowy);
            this.panel1.Controls.Add(this.btnAkceptacja);
            this.panel1.Controls.Add(this.btnUsun);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 430);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(796, 33);
            this.panel1.TabIndex = 0;
            // 
            // btnPodglad
            // 
            this.btnPodglad.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPodglad.Location = new System.Drawing.Point(392, 5);
            this.btnPodglad.Name = "btnPodglad";
            this.btnPodglad.Size = new System.Drawing.Size(75, 23);
            this.btnPodglad.TabIndex = 5;
            this.btnPodglad.Text = "&Podgląd";
            this.btnPodglad.UseVisualStyleBackColor = true;
            this.btnPodglad.Click += new System.EventHandler(this.btnPodglad_Click);
            // 
            // btnEdycja
            // 
            this.btnEdycja.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnEdycja.Location = new System.Drawing.Point(261, 5);
            this.btnEdycja.Name = "btnEdycja";
            this.btnEdycja.Size = new System.Drawing.Size(125, 23);
            this.btnEdycja.TabIndex = 4;
            this.btnEdycja.Text = "&Edycja dokumentu";
            this.btnEdycja.UseVisualStyleBackColor = true;
            this.btnEdycja.Click += new System.EventHandler(this.btnEdycja_Click);
            // 
            // btnSzczegoly
            // 
            this.btnSzczegoly.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSzczegoly.Location = new System.Drawing.Point(635, 5);
            this.btnSzczegoly.Name = "btnSzczegoly";
            this.btnSzczegoly.Size = new System.Drawing.Size(75, 23);
            this.btnSzczegoly.TabIndex = 3;
            this.btnSzczegoly.Text = "&Szczegóły";
            this.btnSzczegoly.UseVisualStyleBackColor = true;
            this.btnSzczegoly.Click += new System.EventHandler(this.btnSzczegoly_Click);
            // 
            // btnNowy
            // 
            this.btnNowy.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnNowy.Location = new System.Drawing.Point(554, 5);
            this.btnNowy.Name = "btnNowy";
            this.btnNowy.Size = new System.Drawing.Size(75, 23);
            this.btnNowy.TabIndex = 2;
            this.btnNowy.Text = "&Twórz nowy";
            this.btnNowy.UseVisualStyleBackColor = true;
            this.btnNowy.Click += new System.EventHandler(this.btnNowy_Click);
            // 
            // btnAkceptacja
            // 
            this.btnAkceptacja.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAkceptacja.Location = new System.Drawing.Point(473, 5);
            this.btnAkceptacja.Name = "btnAkceptacja";
            this.btnAkceptacja.Size = new System.Drawing.Size(75, 23);
            this.btnAkceptacja.TabIndex = 1;
            this.btnAkceptacja.Text = "&Akceptacja";
            this.btnAkceptacja.UseVisualStyleBackColor = true;
            this.btnAkceptacja.Click += new System.EventHandler(this.btnAkceptacja_Click);
            // 
            // btnUsun
            // 
            this.btnUsun.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnUsun.Image = global::Infra.KP.Properties.Resources.Usuwanie;
            this.btnUsun.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnUsun.Location = new System.Drawing.Point(716, 5);
            this.btnUsun.Name = "btnUsun";
            this.btnUsun.Size = new System.Drawing.Size(75, 23);
            this.btnUsun.TabIndex = 0;
            this.btnUsun.Text = "&Usuń";
            this.btnUsun.UseVisualStyleBackColor = true;
            this.btnUsun.Click += new System.EventHandler(this.btnUsun_Click);
            // 
            // toolStrip1
            // 
            this.toolStrip1.Dock = System.Windows.Forms.DockStyle.None;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tlbPodglad,
            this.tlbEdycja});
            this.toolStrip1.Location = new System.Drawing.Point(3, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(58, 25);
            this.toolStrip1.TabIndex = 0;
            // 
            // tlbPodglad
            // 
            this.tlbPodglad.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tlbPodglad.Image = ((System.Drawing.Image)(resources.GetObject("tlbPodglad.Image")));
            this.tlbPodglad.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tlbPodglad.Name = "tlbPodglad";
            this.tlbPodglad.Size = new System.Drawing.Size(23, 22);
            this.tlbPodglad.Text = "Podgląd";
            this.tlbPodglad.Click += new System.EventHandler(this.tlbPodglad_Click);
            // 
            // tlbEdycja
            // 
            this.tlbEdycja.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tlbEdycja.Image = ((System.Drawing.Image)(resources.GetObject("tlbEdycja.Image")));
            this.tlbEdycja.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tlbEdycja.Name = "tlbEdycja";
            this.tlbEdycja.Size = new System.Drawing.Size(23, 22);
            this.tlbEdycja.Text = "Edycja";
            this.tlbEdycja.Click += new System.EventHandler(this.tlbEdycja_Click);
            // 
            // FrmKPPlaWyplatyDok
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(796, 488);
            this.Controls.Add(this.toolStripContainer1);
            this.Name = "FrmKPPlaWyplatyDok";
            this.Text = "Dokumenty do umowy o pracę";
            this.Load += new System.EventHandler(this.FrmKPPlaWyplatyDok_Load);
            this.toolStripContainer1.ContentPanel.ResumeLayout(false);
            this.toolStripContainer1.TopToolStripPanel.ResumeLayout(false);
            this.toolStripContainer1.TopToolStripPanel.PerformLayout();
            this.toolStripContainer1.ResumeLayout(false);
            this.toolStripContainer1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dg)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bds)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ds)).EndInit();
            this.panel1.ResumeLayout(false);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.ToolStripContainer toolStripContainer1;
        private Infra.Formy.InfraFlexGrid dg;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnUsun;
        private System.Windows.Forms.Button btnPodglad;
        private System.Windows.Forms.Button btnEdycja;
        private System.Windows.Forms.Button btnSzczegoly;
        private System.Windows.Forms.Button btnNowy;
        private System.Windows.Forms.Button btnAkceptacja;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton tlbPodglad;
        private System.Windows.Forms.ToolStripButton tlbEdycja;
        private Infra.KP.Kadry.KPDOKPRAC.DSKPDOKPRAC ds;
        private System.Windows.Forms.BindingSource bds;
        private Infra.Formy.InfraFormExtender infraFormExtender1;
    }
}
