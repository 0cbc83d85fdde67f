namespace Infra.Czynsze
{
    partial class FrmCZDoplaty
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmCZDoplaty));
            this.bds = new System.Windows.Forms.BindingSource(this.components);
            this.ds = new DSCZDoplaty();
            this.checkFiltr = new System.Windows.Forms.CheckBox();
            this.panelDolny = new System.Windows.Forms.Panel();
            this.infraForm4Buttons = new Infra.Formy.InfraForm4Buttons();
            this.infraFormExtender1 = new Infra.Formy.InfraFormExtender(this.components);
            this.mnuLokalne = new System.Windows.Forms.MenuStrip();
            this.obliczeniaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.przekazanieDoFKToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.dgMain = new Infra.Formy.InfraFlexGrid();
            this.wydrukDoplatZaOkresToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.bds)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ds)).BeginInit();
            this.panelDolny.SuspendLayout();
            this.mnuLokalne.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgMain)).BeginInit();
            this.SuspendLayout();
            // 
            // bds
            // 
            this.bds.DataMember = "CZDoplaty";
            this.bds.DataSource = this.ds;
            // 
            // ds
            // 
            this.ds.DataSetName = "DSCZDoplaty";
            this.ds.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // checkFiltr
            // 
            this.checkFiltr.AutoSize = true;
            this.checkFiltr.Location = new System.Drawing.Point(16, 18);
            this.checkFiltr.Name = "checkFiltr";
            this.checkFiltr.Size = new System.Drawing.Size(42, 17);
            this.checkFiltr.TabIndex = 6;
            this.checkFiltr.Text = "Filtr";
            this.checkFiltr.UseVisualStyleBackColor = true;
            this.checkFiltr.CheckedChanged += new System.EventHandler(this.checkFiltr_CheckedChanged);
            // 
            // panelDolny
            // 
            this.panelDolny.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(128)))));
            this.panelDolny.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panelDolny.Controls.Add(this.checkFiltr);
            this.panelDolny.Controls.Add(this.infraForm4Buttons);
            this.panelDolny.Controls.Add(this.infraFormExtender1);
            this.panelDolny.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelDolny.Location = new System.Drawing.Point(0, 405);
            this.panelDolny.Name = "panelDolny";
            this.panelDolny.Size = new System.Drawing.Size(816, 45);
            this.panelDolny.TabIndex = 15;
            // 
            // infraForm4Buttons
            // 
            this.infraForm4Buttons.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            // 
            // infraForm4Buttons.BtnDopisz
            // 
            this.infraForm4Buttons.BtnDopisz.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.infraForm4Buttons.BtnDopisz.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.infraForm4Buttons.BtnDopisz.ImageIndex = 1;
            this.infraForm4Buttons.BtnDopisz.Location = new System.Drawing.Point(179, 0);
            this.infraForm4Buttons.BtnDopisz.Margin = new System.Windows.Forms.Padding(6, 0, 0, 0);
            this.infraForm4Buttons.BtnDopisz.Name = "btnDopisz";
            this.infraForm4Buttons.BtnDopisz.Size = new System.Drawing.Size(135, 23);
            this.infraForm4Buttons.BtnDopisz.TabIndex = 2;
            this.infraForm4Buttons.BtnDopisz.Text = "&Dopisz";
            this.infraForm4Buttons.BtnDopisz.UseVisualStyleBackColor = true;
            // 
            // infraForm4Buttons.BtnOk
            // 
            this.infraForm4Buttons.BtnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.infraForm4Buttons.BtnOk.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.infraForm4Buttons.BtnOk.ImageIndex = 0;
            this.infraForm4Buttons.BtnOk.Location = new System.Drawing.Point(244, 29);
            this.infraForm4Buttons.BtnOk.Margin = new System.Windows.Forms.Padding(0);
            this.infraForm4Buttons.BtnOk.Name = "btnOk";
            this.infraForm4Buttons.BtnOk.TabIndex = 1;
            this.infraForm4Buttons.BtnOk.Text = "&OK";
            this.infraForm4Buttons.BtnOk.UseVisualStyleBackColor = true;
            this.infraForm4Buttons.BtnOk.Visible = false;
            this.infraForm4Buttons.BtnOkVisible = false;
            // 
            // infraForm4Buttons.BtnUsun
            // 
            this.infraForm4Buttons.BtnUsun.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.infraForm4Buttons.BtnUsun.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.infraForm4Buttons.BtnUsun.ImageIndex = 3;
            this.infraForm4Buttons.BtnUsun.Location = new System.Drawing.Point(461, 0);
            this.infraForm4Buttons.BtnUsun.Margin = new System.Windows.Forms.Padding(6, 0, 0, 0);
            this.infraForm4Buttons.BtnUsun.Name = "btnUsun";
            this.infraForm4Buttons.BtnUsun.Size = new System.Drawing.Size(135, 23);
            this.infraForm4Buttons.BtnUsun.TabIndex = 4;
            this.infraForm4Buttons.BtnUsun.Text = "&Usuń";
            this.infraForm4Buttons.BtnUsun.UseVisualStyleBackColor = true;
            // 
            // infraForm4Buttons.BtnZmien
            // 
            this.infraForm4Buttons.BtnZmien.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.infraForm4Buttons.BtnZmien.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.infraForm4Buttons.BtnZmien.ImageIndex = 2;
            this.infraForm4Buttons.BtnZmien.Location = new System.Drawing.Point(320, 0);
            this.infraForm4Buttons.BtnZmien.Margin = new System.Windows.Forms.Padding(6, 0, 0, 0);
            this.infraForm4Buttons.BtnZmien.Name = "btnZmien";
            this.infraForm4Buttons.BtnZmien.Size = new System.Drawing.Size(135, 23);
            this.infraForm4Buttons.BtnZmien.TabIndex = 3;
            this.infraForm4Buttons.BtnZmien.Text = "&Zmień ";
            this.infraForm4Buttons.BtnZmien.UseVisualStyleBackColor = true;
            this.infraForm4Buttons.Location = new System.Drawing.Point(180, 10);
            this.infraForm4Buttons.Margin = new System.Windows.Forms.Padding(0);
            this.infraForm4Buttons.Name = "infraForm4Buttons";
            this.infraForm4Buttons.Size = new System.Drawing.Size(596, 24);
            this.infraForm4Buttons.TabIndex = 1;
            this.infraForm4Buttons.OkClick += new System.EventHandler(this.infraForm4Buttons_OkClick);
            this.infraForm4Buttons.DopiszClick += new System.EventHandler(this.infraForm4Buttons_DopiszClick);
            this.infraForm4Buttons.ZmienClick += new System.EventHandler(this.infraForm4Buttons_ZmienClick);
            this.infraForm4Buttons.UsunClick += new System.EventHandler(this.infraForm4Buttons_UsunClick);
            // 
            // infraFormExtender1
            // 
            this.infraFormExtender1.Location = new System.Drawing.Point(98, 22);
            this.infraFormExtender1.Name = "infraFormExtender1";
            this.infraFormExtender1.Size = new System.Drawing.Size(446, 16);
            this.infraFormExtender1.SupressKeyEvents = false;
            this.infraFormExtender1.TabIndex = 0;
            this.infraFormExtender1.TabStop = false;
            // 
            // mnuLokalne
            // 
            this.mnuLokalne.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.obliczeniaToolStripMenuItem,
            this.przekazanieDoFKToolStripMenuItem,
            this.wydrukDoplatZaOkresToolStripMenuItem});
            this.mnuLokalne.Location = new System.Drawing.Point(0, 0);
            this.mnuLokalne.Name = "mnuLokalne";
            this.mnuLokalne.Size = new System.Drawing.Size(816, 24);
            this.mnuLokalne.TabIndex = 16;
            this.mnuLokalne.Text = "menuStrip1";
            // 
            // obliczeniaToolStripMenuItem
            // 
            this.obliczeniaToolStripMenuItem.Name = "obliczeniaToolStripMenuItem";
            this.obliczeniaToolStripMenuItem.Size = new System.Drawing.Size(74, 20);
            this.obliczeniaToolStripMenuItem.Text = "Obliczenia";
            this.obliczeniaToolStripMenuItem.Click += new System.EventHandler(this.obliczeniaToolStripMenuItem_Click);
            // 
            // przekazanieDoFKToolStripMenuItem
            // 
            this.przekazanieDoFKToolStripMenuItem.Name = "przekazanieDoFKToolStripMenuItem";
            this.przekazanieDoFKToolStripMenuItem.Size = new System.Drawing.Size(113, 20);
            this.przekazanieDoFKToolStripMenuItem.Text = "Przekazanie do FK";
            this.przekazanieDoFKToolStripMenuItem.Click += new System.EventHandler(this.przekazanieDoFKToolStripMenuItem_Click);
            // 
            // dgMain
            // 
            this.dgMain.AutoSearchDelay = 5D;
            this.dgMain.ColumnInfo = resources.GetString("dgMain.ColumnInfo");
            this.dgMain.DataSource = this.bds;
            this.dgMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgMain.FiltrIgnorujKolumne = null;
            this.dgMain.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.dgMain.Location = new System.Drawing.Point(0, 24);
            this.dgMain.Name = "dgMain";
            this.dgMain.OriginalFilter = "";
            this.dgMain.Rows.Count = 2;
            this.dgMain.Rows.DefaultSize = 17;
            this.dgMain.Rows.Fixed = 2;
            this.dgMain.Size = new System.Drawing.Size(816, 381);
            this.dgMain.StyleInfo = resources.GetString("dgMain.StyleInfo");
            this.dgMain.TabIndex = 14;
            this.dgMain.DoubleClick += new System.EventHandler(this.dgMain_DoubleClick);
            // 
            // wydrukDoplatZaOkresToolStripMenuItem
            // 
            this.wydrukDoplatZaOkresToolStripMenuItem.Name = "wydrukDoplatZaOkresToolStripMenuItem";
            this.wydrukDoplatZaOkresToolStripMenuItem.Size = new System.Drawing.Size(142, 20);
            this.wydrukDoplatZaOkresToolStripMenuItem.Text = "Wydruk dopłat za okres";
            this.wydrukDoplatZaOkresToolStripMenuItem.Click += new System.EventHandler(this.wydrukDoplatZaOkresToolStripMenuItem_Click);
            // 
            // FrmCZDoplaty
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(816, 450);
            this.Controls.Add(this.dgMain);
            this.Controls.Add(this.panelDolny);
            this.Controls.Add(this.mnuLokalne);
            this.MainMenuStrip = this.mnuLokalne;
            this.Name = "FrmCZDoplaty";
            this.Text = "Rejestr dopłat do czynszu";
            this.Shown += new System.EventHandler(this.FrmCZDoplaty_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.bds)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ds)).EndInit();
            this.panelDolny.ResumeLayout(false);
            this.panelDolny.PerformLayout();
            this.mnuLokalne.ResumeLayout(false);
            this.mnuLokalne.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgMain)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Infra.Formy.InfraFlexGrid dgMain;
        private System.Windows.Forms.BindingSource bds;
        private System.Windows.Forms.CheckBox checkFiltr;
        private System.Windows.Forms.Panel panelDolny;
        private Infra.Formy.InfraForm4Buttons infraForm4Buttons;
        private Infra.Formy.InfraFormExtender infraFormExtender1;
        private DSCZDoplaty ds;
        private System.Windows.Forms.MenuStrip mnuLokalne;
        private System.Windows.Forms.ToolStripMenuItem obliczeniaToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem przekazanieDoFKToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem wydrukDoplatZaOkresToolStripMenuItem;
    }
}
