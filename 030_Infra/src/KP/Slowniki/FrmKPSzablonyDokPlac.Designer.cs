namespace Infra.KP.Slowniki
{
    partial class FrmKPSzablonyDokPlac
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmKPSzablonyDokPlac));
            this.panel1 = new System.Windows.Forms.Panel();
            this.dgSzablon = new Infra.Formy.C1FlexDataTree();
            this.bds = new System.Windows.Forms.BindingSource(this.components);
            this.ds = new Infra.KP.Slowniki.DSKPSzablonyDokPlac();
            this.panel2 = new System.Windows.Forms.Panel();
            this.btnModyfikajcaZestawu = new System.Windows.Forms.Button();
            this.infraForm5Buttons1 = new Infra.Formy.InfraForm5Buttons();
            this.infraFormExtender1 = new Infra.Formy.InfraFormExtender(this.components);
            this.toolStripContainer1 = new System.Windows.Forms.ToolStripContainer();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.btnRozwin = new System.Windows.Forms.ToolStripButton();
            this.btnZwin = new System.Windows.Forms.ToolStripButton();
            this.btnOdswiez = new System.Windows.Forms.ToolStripButton();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgSzablon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bds)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ds)).BeginInit();
            this.panel2.SuspendLayout();
            this.toolStripContainer1.ContentPanel.SuspendLayout();
            this.toolStripContainer1.TopToolStripPanel.SuspendLayout();
            this.toolStripContainer1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.dgSzablon);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(678, 327);
            this.panel1.TabIndex = 0;
            // 
            // dgSzablon
            // 
            this.dgSzablon.AllowEditing = false;
            this.dgSzablon.CellNoteManager = null;
            this.dgSzablon.ColumnInfo = resources.GetString("dgSzablon.ColumnInfo");
            this.dgSzablon.DataSource = this.bds;
            this.dgSzablon.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgSzablon.DrawMode = C1.Win.C1FlexGrid.DrawModeEnum.OwnerDraw;
            this.dgSzablon.ExtendLastCol = true;
            this.dgSzablon.ExtendLastColEx = true;
            this.dgSzablon.Location = new System.Drawing.Point(0, 0);
            this.dgSzablon.Name = "dgSzablon";
            this.dgSzablon.Rows.Count = 1;
            this.dgSzablon.Rows.DefaultSize = 17;
            this.dgSzablon.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Row;
            this.dgSzablon.Size = new System.Drawing.Size(678, 327);
            this.dgSzablon.TabIndex = 0;
            this.dgSzablon.SetupColumns += new System.EventHandler(this.dgSzablon_SetupColumns);
            this.dgSzablon.RowColChange += new System.EventHandler(this.dgSzablon_RowColChange);
            // 
            // bds
            // 
            this.bds.DataMember = "KPSzablonyDokPlac";
            this.bds.DataSource = this.ds;
            // 
            // ds
            // 
            this.ds.DataSetName = "DSKPSzablonyDokPlac";
            this.ds.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.btnModyfikajcaZestawu);
            this.panel2.Controls.Add(this.infraForm5Buttons1);
            this.panel2.Controls.Add(this.infraFormExtender1);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 352);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(678, 39);
            this.panel2.TabIndex = 1;
            // 
            // btnModyfikajcaZestawu
            // 
            this.btnModyfikajcaZestawu.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnModyfikajcaZestawu.Image = Infra.KP.Properties.Resources.Modyfikacja_zestaw;
            this.btnModyfikajcaZestawu.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnModyfikajcaZestawu.Location = new System.Drawing.Point(532, 6);
            this.btnModyfikajcaZestawu.Name = "btnModyfikajcaZestawu";
            this.btnModyfikajcaZestawu.Size = new System.Drawing.Size(134, 23);
            this.btnModyfikajcaZestawu.TabIndex = 2;
            this.btnModyfikajcaZestawu.Text = "&Modyfikacja zestawu";
            this.btnModyfikajcaZestawu.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.btnModyfikajcaZestawu.UseVisualStyleBackColor = true;
            this.btnModyfikajcaZestawu.Click += new System.EventHandler(this.btnModyfikajcaZestawu_Click);
            // 
            // infraForm5Buttons1
            // 
            this.infraForm5Buttons1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.infraForm5Buttons1.BtnDopisz.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.infraForm5Buttons1.BtnDopisz.ImageIndex = 1;
            this.infraForm5Buttons1.BtnDopisz.Location = new System.Drawing.Point(161, 0);
            this.infraForm5Buttons1.BtnDopisz.Margin = new System.Windows.Forms.Padding(6, 0, 0, 0);
            this.infraForm5Buttons1.BtnDopisz.Name = "btnDopisz";
            this.infraForm5Buttons1.BtnDopisz.TabIndex = 2;
            this.infraForm5Buttons1.BtnDopisz.Text = "&Dopisz";
            this.infraForm5Buttons1.BtnDopisz.UseVisualStyleBackColor = true;
            this.infraForm5Buttons1.BtnDrukuj.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.infraForm5Buttons1.BtnDrukuj.ImageIndex = 4;
            this.infraForm5Buttons1.BtnDrukuj.Location = new System.Drawing.Point(323, 0);
            this.infraForm5Buttons1.BtnDrukuj.Margin = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.infraForm5Buttons1.BtnDrukuj.Name = "btnDrukuj";
            this.infraForm5Buttons1.BtnDrukuj.TabIndex = 5;
            this.infraForm5Buttons1.BtnDrukuj.Text = "D&rukuj";
            this.infraForm5Buttons1.BtnDrukuj.UseVisualStyleBackColor = true;
            this.infraForm5Buttons1.BtnDrukuj.Visible = false;
            this.infraForm5Buttons1.BtnOk.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.infraForm5Buttons1.BtnOk.ImageIndex = 0;
            this.infraForm5Buttons1.BtnOk.Location = new System.Drawing.Point(80, 0);
            this.infraForm5Buttons1.BtnOk.Margin = new System.Windows.Forms.Padding(0);
            this.infraForm5Buttons1.BtnOk.Name = "btnOk";
            this.infraForm5Buttons1.BtnOk.TabIndex = 1;
            this.infraForm5Buttons1.BtnOk.Text = "&OK";
            this.infraForm5Buttons1.BtnOk.UseVisualStyleBackColor = true;
            this.infraForm5Buttons1.BtnOkVisible = true;
            this.infraForm5Buttons1.BtnUsun.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.infraForm5Buttons1.BtnUsun.ImageIndex = 3;
            this.infraForm5Buttons1.BtnUsun.Location = new System.Drawing.Point(323, 0);
            this.infraForm5Buttons1.BtnUsun.Margin = new System.Windows.Forms.Padding(6, 0, 0, 0);
            this.infraForm5Buttons1.BtnUsun.Name = "btnUsun";
            this.infraForm5Buttons1.BtnUsun.TabIndex = 4;
            this.infraForm5Buttons1.BtnUsun.Text = "&Usuń";
            this.infraForm5Buttons1.BtnUsun.UseVisualStyleBackColor = true;
            this.infraForm5Buttons1.BtnZmien.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.infraForm5Buttons1.BtnZmien.ImageIndex = 2;
            this.infraForm5Buttons1.BtnZmien.Location = new System.Drawing.Point(242, 0);
            this.infraForm5Buttons1.BtnZmien.Margin = new System.Windows.Forms.Padding(6, 0, 0, 0);
            this.infraForm5Buttons1.BtnZmien.Name = "btnZmien";
            this.infraForm5Buttons1.BtnZmien.TabIndex = 3;
            this.infraForm5Buttons1.BtnZmien.Text = "&Zmień";
            this.infraForm5Buttons1.BtnZmien.UseVisualStyleBackColor = true;
            this.infraForm5Buttons1.Location = new System.Drawing.Point(131, 6);
            this.infraForm5Buttons1.Margin = new System.Windows.Forms.Padding(0);
            this.infraForm5Buttons1.Name = "infraForm5Buttons1";
            this.infraForm5Buttons1.Size = new System.Drawing.Size(398, 24);
            this.infraForm5Buttons1.TabIndex = 0;
            this.infraForm5Buttons1.OkClick += new System.EventHandler(this.infraForm5Buttons1_OkClick);
            this.infraForm5Buttons1.DopiszClick += new System.EventHandler(this.infraForm5Buttons1_DopiszClick);
            this.infraForm5Buttons1.ZmienClick += new System.EventHandler(this.infraForm5Buttons1_ZmienClick);
            this.infraForm5Buttons1.UsunClick += new System.EventHandler(this.infraForm5Buttons1_UsunClick);
            // 
            // infraFormExtender1
            // 
            this.infraFormExtender1.Location = new System.Drawing.Point(24, 17);
            this.infraFormExtender1.Name = "infraFormExtender1";
            this.infraFormExtender1.Size = new System.Drawing.Size(446, 16);
            this.infraFormExtender1.SupressKeyEvents = false;
            this.infraFormExtender1.TabIndex = 1;
            this.infraFormExtender1.TabStop = false;
            // 
            // toolStripContainer1
            // 
            this.toolStripContainer1.ContentPanel.Controls.Add(this.panel1);
            this.toolStripContainer1.ContentPanel.Size = new System.Drawing.Size(678, 327);
            this.toolStripContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.toolStripContainer1.Location = new System.Drawing.Point(0, 0);
            this.toolStripContainer1.Name = "toolStripContainer1";
            this.toolStripContainer1.Size = new System.Drawing.Size(678, 352);
            this.toolStripContainer1.TabIndex = 0;
            this.toolStripContainer1.Text = "toolStripContainer1";
            this.toolStripContainer1.TopToolStripPanel.Controls.Add(this.toolStrip1);
            // 
            // toolStrip1
            // 
            this.toolStrip1.Dock = System.Windows.Forms.DockStyle.None;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnRozwin,
            this.btnZwin,
            this.btnOdswiez});
            this.toolStrip1.Location = new System.Drawing.Point(3, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(112, 25);
            this.toolStrip1.TabIndex = 1;
            // 
            // btnRozwin
            // 
            this.btnRozwin.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnRozwin.Image = ((System.Drawing.Image)(resources.GetObject("btnRozwin.Image")));
            this.btnRozwin.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnRozwin.Name = "btnRozwin";
            this.btnRozwin.Size = new System.Drawing.Size(23, 22);
            this.btnRozwin.Text = "toolStripButton1";
            this.btnRozwin.ToolTipText = "Rozwiń wszystko";
            this.btnRozwin.Click += new System.EventHandler(this.btnRozwin_Click);
            // 
            // btnZwin
            // 
            this.btnZwin.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnZwin.Image = ((System.Drawing.Image)(resources.GetObject("btnZwin.Image")));
            this.btnZwin.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnZwin.Name = "btnZwin";
            this.btnZwin.Size = new System.Drawing.Size(23, 22);
            this.btnZwin.Text = "toolStripButton2";
            this.btnZwin.ToolTipText = "Zwiń wszystko";
            this.btnZwin.Click += new System.EventHandler(this.btnZwin_Click);
            // 
            // btnOdswiez
            // 
            this.btnOdswiez.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnOdswiez.Image = ((System.Drawing.Image)(resources.GetObject("btnOdswiez.Image")));
            this.btnOdswiez.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnOdswiez.Name = "btnOdswiez";
            this.btnOdswiez.Size = new System.Drawing.Size(23, 22);
            this.btnOdswiez.Text = "toolStripButton3";
            this.btnOdswiez.ToolTipText = "Odśwież";
            this.btnOdswiez.Click += new System.EventHandler(this.btnOdswiez_Click);
            // 
            // FrmKPSzablonyDokPlac
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(678, 391);
            this.Controls.Add(this.toolStripContainer1);
            this.Controls.Add(this.panel2);
            this.Name = "FrmKPSzablonyDokPlac";
            this.Text = "Szablony / dokumenty listy płac";
            this.Load += new System.EventHandler(this.FrmKPSzablonyDokPlac_Load);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgSzablon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bds)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ds)).EndInit();
            this.panel2.ResumeLayout(false);
            this.toolStripContainer1.ContentPanel.ResumeLayout(false);
            this.toolStripContainer1.TopToolStripPanel.ResumeLayout(false);
            this.toolStripContainer1.TopToolStripPanel.PerformLayout();
            this.toolStripContainer1.ResumeLayout(false);
            this.toolStripContainer1.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Button btnModyfikajcaZestawu;
        private Infra.Formy.InfraForm5Buttons infraForm5Buttons1;
        private Infra.Formy.InfraFormExtender infraFormExtender1;
        private Infra.Formy.C1FlexDataTree dgSzablon;
        private DSKPSzablonyDokPlac ds;
        private System.Windows.Forms.BindingSource bds;
        private System.Windows.Forms.ToolStripContainer toolStripContainer1;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton btnRozwin;
        private System.Windows.Forms.ToolStripButton btnZwin;
        private System.Windows.Forms.ToolStripButton btnOdswiez;
    }
}
