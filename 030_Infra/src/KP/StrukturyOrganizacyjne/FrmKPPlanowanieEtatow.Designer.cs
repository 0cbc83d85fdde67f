namespace Infra.KP.StrukturyOrganizacyjne
{
    partial class FrmKPPlanowanieEtatow
    {
        private System.ComponentModel.IContainer components;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmKPPlanowanieEtatow));
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnPrzeliczStanRzeczywisty = new System.Windows.Forms.Button();
            this.btnAnuluj = new System.Windows.Forms.Button();
            this.btnZapisz = new System.Windows.Forms.Button();
            this.ifeExtend = new Infra.Formy.InfraFormExtender(this.components);
            this.infraFlexGrid1 = new Infra.Formy.InfraFlexGrid();
            this.dsxsoDef = new Infra.GarmeTor.DSXSODef();
            this.toolStripContainer1 = new System.Windows.Forms.ToolStripContainer();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.btnRozwin = new System.Windows.Forms.ToolStripButton();
            this.btnZwin = new System.Windows.Forms.ToolStripButton();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.infraFlexGrid1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsxsoDef)).BeginInit();
            this.toolStripContainer1.ContentPanel.SuspendLayout();
            this.toolStripContainer1.TopToolStripPanel.SuspendLayout();
            this.toolStripContainer1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnPrzeliczStanRzeczywisty);
            this.panel1.Controls.Add(this.btnAnuluj);
            this.panel1.Controls.Add(this.btnZapisz);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 308);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(656, 37);
            this.panel1.TabIndex = 0;
            // 
            // btnPrzeliczStanRzeczywisty
            // 
            this.btnPrzeliczStanRzeczywisty.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPrzeliczStanRzeczywisty.Image = global::Infra.KP.Properties.Resources.generuj;
            this.btnPrzeliczStanRzeczywisty.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnPrzeliczStanRzeczywisty.Location = new System.Drawing.Point(421, 6);
            this.btnPrzeliczStanRzeczywisty.Name = "btnPrzeliczStanRzeczywisty";
            this.btnPrzeliczStanRzeczywisty.Size = new System.Drawing.Size(142, 23);
            this.btnPrzeliczStanRzeczywisty.TabIndex = 1;
            this.btnPrzeliczStanRzeczywisty.Text = "&Wylicz stan rzeczywisty";
            this.btnPrzeliczStanRzeczywisty.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnPrzeliczStanRzeczywisty.UseVisualStyleBackColor = true;
            this.btnPrzeliczStanRzeczywisty.Click += new System.EventHandler(this.btnPrzeliczStanRzeczywisty_Click);
            // 
            // btnAnuluj
            // 
            this.btnAnuluj.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAnuluj.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnAnuluj.Image = global::Infra.KP.Properties.Resources.button_Anuluj;
            this.btnAnuluj.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnAnuluj.Location = new System.Drawing.Point(569, 6);
            this.btnAnuluj.Name = "btnAnuluj";
            this.btnAnuluj.Size = new System.Drawing.Size(75, 23);
            this.btnAnuluj.TabIndex = 2;
            this.btnAnuluj.Text = "&Anuluj";
            this.btnAnuluj.UseVisualStyleBackColor = true;
            // 
            // btnZapisz
            // 
            this.btnZapisz.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnZapisz.Image = global::Infra.KP.Properties.Resources.Zapisz;
            this.btnZapisz.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnZapisz.Location = new System.Drawing.Point(340, 6);
            this.btnZapisz.Name = "btnZapisz";
            this.btnZapisz.Size = new System.Drawing.Size(75, 23);
            this.btnZapisz.TabIndex = 0;
            this.btnZapisz.Text = "&Zapisz";
            this.btnZapisz.UseVisualStyleBackColor = true;
            this.btnZapisz.Click += new System.EventHandler(this.btnZapisz_Click);
            // 
            // ifeExtend
            // 
            this.ifeExtend.Location = new System.Drawing.Point(52, 118);
            this.ifeExtend.Name = "ifeExtend";
            this.ifeExtend.Size = new System.Drawing.Size(446, 16);
            this.ifeExtend.SupressKeyEvents = false;
            this.ifeExtend.TabIndex = 1;
            this.ifeExtend.TabStop = false;
            // 
            // infraFlexGrid1
            // 
            this.infraFlexGrid1.AllowEditing = true;
            this.infraFlexGrid1.AutoSearch = C1.Win.C1FlexGrid.AutoSearchEnum.None;
            this.infraFlexGrid1.AutoSearchDelay = 5D;
            this.infraFlexGrid1.ColumnInfo = resources.GetString("infraFlexGrid1.ColumnInfo");
            this.infraFlexGrid1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.infraFlexGrid1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.infraFlexGrid1.KeyActionEnter = C1.Win.C1FlexGrid.KeyActionEnum.None;
            this.infraFlexGrid1.KeyActionTab = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcrossOut;
            this.infraFlexGrid1.Location = new System.Drawing.Point(0, 0);
            this.infraFlexGrid1.Name = "infraFlexGrid1";
            this.infraFlexGrid1.OriginalFilter = "";
            this.infraFlexGrid1.Rows.Count = 2;
            this.infraFlexGrid1.Rows.DefaultSize = 17;
            this.infraFlexGrid1.Rows.Fixed = 2;
            this.infraFlexGrid1.Size = new System.Drawing.Size(656, 283);
            this.infraFlexGrid1.StyleInfo = resources.GetString("infraFlexGrid1.StyleInfo");
            this.infraFlexGrid1.TabIndex = 0;
            this.infraFlexGrid1.Tree.Column = 1;
            this.infraFlexGrid1.Tree.Style = C1.Win.C1FlexGrid.TreeStyleFlags.SimpleLeaf;
            this.infraFlexGrid1.AfterEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.infraFlexGrid1_AfterEdit);
            this.infraFlexGrid1.Click += new System.EventHandler(this.infraFlexGrid1_Click);
            // 
            // dsxsoDef
            // 
            this.dsxsoDef.DataSetName = "DSXSODef";
            this.dsxsoDef.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // toolStripContainer1
            // 
            // 
            // toolStripContainer1.ContentPanel
            // 
            this.toolStripContainer1.ContentPanel.Controls.Add(this.ifeExtend);
            this.toolStripContainer1.ContentPanel.Controls.Add(this.infraFlexGrid1);
            this.toolStripContainer1.ContentPanel.Size = new System.Drawing.Size(656, 283);
            this.toolStripContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.toolStripContainer1.Location = new System.Drawing.Point(0, 0);
            this.toolStripContainer1.Name = "toolStripContainer1";
            this.toolStripContainer1.Size = new System.Drawing.Size(656, 308);
            this.toolStripContainer1.TabIndex = 1;
            this.toolStripContainer1.Text = "toolStripContainer1";
            // 
            // toolStripContainer1.TopToolStripPanel
            // 
            this.toolStripContainer1.TopToolStripPanel.Controls.Add(this.toolStrip1);
            // 
            // toolStrip1
            // 
            this.toolStrip1.Dock = System.Windows.Forms.DockStyle.None;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnRozwin,
            this.btnZwin});
            this.toolStrip1.Location = new System.Drawing.Point(3, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(58, 25);
            this.toolStrip1.TabIndex = 0;
            // 
            // btnRozwin
            // 
            this.btnRozwin.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnRozwin.Image = global::Infra.KP.Properties.Resources.expand;
            this.btnRozwin.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnRozwin.Name = "btnRozwin";
            this.btnRozwin.Size = new System.Drawing.Size(23, 22);
            this.btnRozwin.Text = "Rozwiń";
            this.btnRozwin.Click += new System.EventHandler(this.btnRozwin_Click);
            // 
            // btnZwin
            // 
            this.btnZwin.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnZwin.Image = global::Infra.KP.Properties.Resources.collapse;
            this.btnZwin.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnZwin.Name = "btnZwin";
            this.btnZwin.Size = new System.Drawing.Size(23, 22);
            this.btnZwin.Text = "Zwiń";
            this.btnZwin.Click += new System.EventHandler(this.btnZwin_Click);
            // 
            // FrmKPPlanowanieEtatow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnAnuluj;
            this.ClientSize = new System.Drawing.Size(656, 345);
            this.Controls.Add(this.toolStripContainer1);
            this.Controls.Add(this.panel1);
            this.Name = "FrmKPPlanowanieEtatow";
            this.Text = "Planowanie etatów dla modelu SO";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmKPPlanowanieEtatow_FormClosing);
            this.Load += new System.EventHandler(this.FrmKPPlanowanieEtatow_Load);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.infraFlexGrid1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsxsoDef)).EndInit();
            this.toolStripContainer1.ContentPanel.ResumeLayout(false);
            this.toolStripContainer1.TopToolStripPanel.ResumeLayout(false);
            this.toolStripContainer1.TopToolStripPanel.PerformLayout();
            this.toolStripContainer1.ResumeLayout(false);
            this.toolStripContainer1.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel panel1;
        private Infra.Formy.InfraFlexGrid infraFlexGrid1;
        private Infra.Formy.InfraFormExtender ifeExtend;
        private Infra.GarmeTor.DSXSODef dsxsoDef;
        private System.Windows.Forms.ToolStripContainer toolStripContainer1;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton btnRozwin;
        private System.Windows.Forms.ToolStripButton btnZwin;
        private System.Windows.Forms.Button btnAnuluj;
        private System.Windows.Forms.Button btnZapisz;
        private System.Windows.Forms.Button btnPrzeliczStanRzeczywisty;
    }
}
