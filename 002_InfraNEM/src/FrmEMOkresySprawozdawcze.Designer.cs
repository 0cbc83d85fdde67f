namespace Infra.NEM
{
    partial class FrmEMOkresySprawozdawcze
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
                ZwolnijCellNoteManagery();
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmEMOkresySprawozdawcze));
            this.toolStripContainer1 = new System.Windows.Forms.ToolStripContainer();
            this.ifeExtend = new Infra.Formy.InfraFormExtender(this.components);
            this.flexTree = new Infra.Formy.C1FlexDataTree();
            this.bds = new System.Windows.Forms.BindingSource(this.components);
            this.dsOkresy = new Infra.NEM.DSEMOkresySprawozdawcze();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnRaporty = new Infra.Formy.DropDownButton();
            this.btnSpecjalne = new Infra.Formy.DropDownButton();
            this.btnZamkniecieOkresu = new Infra.Formy.DropDownButton();
            this.btnOtwarcieOkresu = new System.Windows.Forms.Button();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.btnRozwin = new System.Windows.Forms.ToolStripButton();
            this.btnZwin = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.btnOdswiez = new System.Windows.Forms.ToolStripButton();
            this.toolStripContainer1.ContentPanel.SuspendLayout();
            this.toolStripContainer1.TopToolStripPanel.SuspendLayout();
            this.toolStripContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.flexTree)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bds)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsOkresy)).BeginInit();
            this.panel1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStripContainer1
            // 
            // 
            // toolStripContainer1.ContentPanel
            // 
            this.toolStripContainer1.ContentPanel.Controls.Add(this.ifeExtend);
            this.toolStripContainer1.ContentPanel.Controls.Add(this.flexTree);
            this.toolStripContainer1.ContentPanel.Controls.Add(this.panel1);
            this.toolStripContainer1.ContentPanel.Size = new System.Drawing.Size(687, 342);
            this.toolStripContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.toolStripContainer1.Location = new System.Drawing.Point(0, 0);
            this.toolStripContainer1.Name = "toolStripContainer1";
            this.toolStripContainer1.Size = new System.Drawing.Size(687, 367);
            this.toolStripContainer1.TabIndex = 0;
            this.toolStripContainer1.Text = "toolStripContainer1";
            // 
            // toolStripContainer1.TopToolStripPanel
            // 
            this.toolStripContainer1.TopToolStripPanel.Controls.Add(this.toolStrip1);
            // 
            // ifeExtend
            // 
            this.ifeExtend.Location = new System.Drawing.Point(131, 137);
            this.ifeExtend.Name = "ifeExtend";
            this.ifeExtend.Size = new System.Drawing.Size(446, 16);
            this.ifeExtend.SupressKeyEvents = false;
            this.ifeExtend.TabIndex = 2;
            this.ifeExtend.TabStop = false;
            // 
            // flexTree
            // 
            this.flexTree.CellNoteManager = null;
            this.flexTree.ColumnInfo = resources.GetString("flexTree.ColumnInfo");
            this.flexTree.Cursor = System.Windows.Forms.Cursors.Default;
            this.flexTree.DataSource = this.bds;
            this.flexTree.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flexTree.DrawMode = C1.Win.C1FlexGrid.DrawModeEnum.OwnerDraw;
            this.flexTree.Location = new System.Drawing.Point(0, 0);
            this.flexTree.Name = "flexTree";
            this.flexTree.Rows.Count = 1;
            this.flexTree.Rows.DefaultSize = 17;
            this.flexTree.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Row;
            this.flexTree.Size = new System.Drawing.Size(687, 308);
            this.flexTree.TabIndex = 1;
            this.flexTree.SetupColumns += new System.EventHandler(this.flexTree_SetupColumns);
            // 
            // bds
            // 
            this.bds.DataMember = "EMOkresySprawozdawcze";
            this.bds.DataSource = this.dsOkresy;
            this.bds.CurrentChanged += new System.EventHandler(this.bds_CurrentChanged);
            // 
            // dsOkresy
            // 
            this.dsOkresy.DataSetName = "DSEMOkresySprawozdawcze";
            this.dsOkresy.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnRaporty);
            this.panel1.Controls.Add(this.btnSpecjalne);
            this.panel1.Controls.Add(this.btnZamkniecieOkresu);
            this.panel1.Controls.Add(this.btnOtwarcieOkresu);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 308);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(687, 34);
            this.panel1.TabIndex = 0;
            // 
            // btnRaporty
            // 
            this.btnRaporty.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRaporty.ButtonText = "&Raporty";
            this.btnRaporty.Commands = new string[0];
            this.btnRaporty.Location = new System.Drawing.Point(600, 4);
            this.btnRaporty.Name = "btnRaporty";
            this.btnRaporty.Size = new System.Drawing.Size(75, 24);
            this.btnRaporty.TabIndex = 3;
            // 
            // btnSpecjalne
            // 
            this.btnSpecjalne.AkcjaDomyslna = -1;
            this.btnSpecjalne.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSpecjalne.ButtonText = "&Specjalne";
            this.btnSpecjalne.Commands = new string[] {
        "Ponowne otwarcie miesiąca",
        "Nadanie statusu nieaktywny",
        "Blokada dla wprowadzania dokumentów"};
            this.btnSpecjalne.Location = new System.Drawing.Point(519, 4);
            this.btnSpecjalne.Name = "btnSpecjalne";
            this.btnSpecjalne.Size = new System.Drawing.Size(75, 24);
            this.btnSpecjalne.TabIndex = 2;
            this.btnSpecjalne.ZawszeRozwijajMenu = true;
            this.btnSpecjalne.CommandClick += new Infra.Formy.DropDownButton.DropDownClick(this.btnSpecjalne_CommandClick);
            // 
            // btnZamkniecieOkresu
            // 
            this.btnZamkniecieOkresu.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnZamkniecieOkresu.ButtonText = "&Zamknięcie okresu";
            this.btnZamkniecieOkresu.Commands = new string[] {
        "Zamknięcie wstępne",
        "Zamknięcie końcowe"};
            this.btnZamkniecieOkresu.Location = new System.Drawing.Point(383, 4);
            this.btnZamkniecieOkresu.Name = "btnZamkniecieOkresu";
            this.btnZamkniecieOkresu.Size = new System.Drawing.Size(130, 24);
            this.btnZamkniecieOkresu.TabIndex = 1;
            this.btnZamkniecieOkresu.CommandClick += new Infra.Formy.DropDownButton.DropDownClick(this.btnZamkniecieOkresu_CommandClick);
            // 
            // btnOtwarcieOkresu
            // 
            this.btnOtwarcieOkresu.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOtwarcieOkresu.Location = new System.Drawing.Point(258, 5);
            this.btnOtwarcieOkresu.Name = "btnOtwarcieOkresu";
            this.btnOtwarcieOkresu.Size = new System.Drawing.Size(119, 23);
            this.btnOtwarcieOkresu.TabIndex = 0;
            this.btnOtwarcieOkresu.Text = "&Otwarcie okresu";
            this.btnOtwarcieOkresu.UseVisualStyleBackColor = true;
            this.btnOtwarcieOkresu.Click += new System.EventHandler(this.btnOtwarcieOkresu_Click);
            // 
            // toolStrip1
            // 
            this.toolStrip1.Dock = System.Windows.Forms.DockStyle.None;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnRozwin,
            this.btnZwin,
            this.toolStripSeparator1,
            this.btnOdswiez});
            this.toolStrip1.Location = new System.Drawing.Point(3, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(87, 25);
            this.toolStrip1.TabIndex = 0;
            // 
            // btnRozwin
            // 
            this.btnRozwin.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnRozwin.Image = global::Infra.NEM.Properties.Resources.expand;
            this.btnRozwin.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnRozwin.Name = "btnRozwin";
            this.btnRozwin.Size = new System.Drawing.Size(23, 22);
            this.btnRozwin.Text = "Rozwiń";
            this.btnRozwin.Click += new System.EventHandler(this.btnRozwin_Click);
            // 
            // btnZwin
            // 
            this.btnZwin.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnZwin.Image = global::Infra.NEM.Properties.Resources.collapse;
            this.btnZwin.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnZwin.Name = "btnZwin";
            this.btnZwin.Size = new System.Drawing.Size(23, 22);
            this.btnZwin.Text = "Zwiń";
            this.btnZwin.Click += new System.EventHandler(this.btnZwin_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // btnOdswiez
            // 
            this.btnOdswiez.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnOdswiez.Image = global::Infra.NEM.Properties.Resources.refresh;
            this.btnOdswiez.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnOdswiez.Name = "btnOdswiez";
            this.btnOdswiez.Size = new System.Drawing.Size(23, 22);
            this.btnOdswiez.Text = "Odśwież";
            this.btnOdswiez.Click += new System.EventHandler(this.btnOdswiez_Click);
            // 
            // FrmEMOkresySprawozdawcze
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(687, 367);
            this.Controls.Add(this.toolStripContainer1);
            this.Name = "FrmEMOkresySprawozdawcze";
            this.Text = "EM Okresy sprawozdawcze w okresie obrachunkowym {0} - {1}";
            this.Load += new System.EventHandler(this.FrmEMOkresySprawozdawcze_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmEMOkresySprawozdawcze_FormClosing);
            this.toolStripContainer1.ContentPanel.ResumeLayout(false);
            this.toolStripContainer1.TopToolStripPanel.ResumeLayout(false);
            this.toolStripContainer1.TopToolStripPanel.PerformLayout();
            this.toolStripContainer1.ResumeLayout(false);
            this.toolStripContainer1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.flexTree)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bds)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsOkresy)).EndInit();
            this.panel1.ResumeLayout(false);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ToolStripContainer toolStripContainer1;
        private System.Windows.Forms.Panel panel1;
        private Infra.Formy.C1FlexDataTree flexTree;
        private Infra.Formy.DropDownButton btnRaporty;
        private Infra.Formy.DropDownButton btnSpecjalne;
        private Infra.Formy.DropDownButton btnZamkniecieOkresu;
        private System.Windows.Forms.Button btnOtwarcieOkresu;
        private Infra.Formy.InfraFormExtender ifeExtend;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton btnRozwin;
        private System.Windows.Forms.ToolStripButton btnZwin;
        private System.Windows.Forms.ToolStripButton btnOdswiez;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private DSEMOkresySprawozdawcze dsOkresy;
        private System.Windows.Forms.BindingSource bds;
    }
}
