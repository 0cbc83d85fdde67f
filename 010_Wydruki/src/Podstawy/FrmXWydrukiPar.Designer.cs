namespace Wydruki.Podstawy
{
    partial class FrmXWydrukiPar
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmXWydrukiPar));
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnAnuluj = new System.Windows.Forms.Button();
            this.toolStripContainer1 = new System.Windows.Forms.ToolStripContainer();
            this.edtNumeryk = new Infra.Formy.ValidCharactersTextBox();
            this.edtAlfanumeryk = new Infra.Formy.ValidCharactersTextBox();
            this.dgMain = new Infra.Formy.InfraFlexGrid();
            this.dsParametry = new Wydruki.Podstawy.DSParametry();
            this.ifeExtender = new Infra.Formy.InfraFormExtender(this.components);
            this.tlsToolStrip = new System.Windows.Forms.ToolStrip();
            this.tbtExpand = new System.Windows.Forms.ToolStripButton();
            this.tbtCollapse = new System.Windows.Forms.ToolStripButton();
            this.tltTip = new System.Windows.Forms.ToolTip(this.components);
            this.panel1.SuspendLayout();
            this.toolStripContainer1.ContentPanel.SuspendLayout();
            this.toolStripContainer1.TopToolStripPanel.SuspendLayout();
            this.toolStripContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsParametry)).BeginInit();
            this.tlsToolStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnOK);
            this.panel1.Controls.Add(this.btnAnuluj);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 457);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(854, 37);
            this.panel1.TabIndex = 0;
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Location = new System.Drawing.Point(691, 7);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "&OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnAnuluj
            // 
            this.btnAnuluj.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAnuluj.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnAnuluj.Location = new System.Drawing.Point(772, 7);
            this.btnAnuluj.Name = "btnAnuluj";
            this.btnAnuluj.Size = new System.Drawing.Size(75, 23);
            this.btnAnuluj.TabIndex = 2;
            this.btnAnuluj.Text = "&Anuluj";
            this.btnAnuluj.UseVisualStyleBackColor = true;
            this.btnAnuluj.Click += new System.EventHandler(this.btnAnuluj_Click);
            // 
            // toolStripContainer1
            // 
            this.toolStripContainer1.BottomToolStripPanelVisible = false;
            // 
            // toolStripContainer1.ContentPanel
            // 
            this.toolStripContainer1.ContentPanel.Controls.Add(this.edtNumeryk);
            this.toolStripContainer1.ContentPanel.Controls.Add(this.edtAlfanumeryk);
            this.toolStripContainer1.ContentPanel.Controls.Add(this.dgMain);
            this.toolStripContainer1.ContentPanel.Controls.Add(this.ifeExtender);
            this.toolStripContainer1.ContentPanel.Size = new System.Drawing.Size(854, 432);
            this.toolStripContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.toolStripContainer1.LeftToolStripPanelVisible = false;
            this.toolStripContainer1.Location = new System.Drawing.Point(0, 0);
            this.toolStripContainer1.Name = "toolStripContainer1";
            this.toolStripContainer1.RightToolStripPanelVisible = false;
            this.toolStripContainer1.Size = new System.Drawing.Size(854, 457);
            this.toolStripContainer1.TabIndex = 1;
            this.toolStripContainer1.Text = "toolStripContainer1";
            // 
            // toolStripContainer1.TopToolStripPanel
            // 
            this.toolStripContainer1.TopToolStripPanel.Controls.Add(this.tlsToolStrip);
            // 
            // edtNumeryk
            // 
            this.edtNumeryk._NazwaPola = "";
            this.edtNumeryk.FieldReference = "";
            this.edtNumeryk.Location = new System.Drawing.Point(350, 287);
            this.edtNumeryk.Name = "edtNumeryk";
            this.edtNumeryk.ShowErrorIcon = false;
            this.edtNumeryk.Size = new System.Drawing.Size(100, 20);
            this.edtNumeryk.TabIndex = 3;
            this.edtNumeryk.TabStop = false;
            this.edtNumeryk.ValidText = "1234567890,";
            this.edtNumeryk.Visible = false;
            // 
            // edtAlfanumeryk
            // 
            this.edtAlfanumeryk._NazwaPola = "";
            this.edtAlfanumeryk.FieldReference = "";
            this.edtAlfanumeryk.Location = new System.Drawing.Point(352, 336);
            this.edtAlfanumeryk.Name = "edtAlfanumeryk";
            this.edtAlfanumeryk.ShowErrorIcon = false;
            this.edtAlfanumeryk.Size = new System.Drawing.Size(100, 20);
            this.edtAlfanumeryk.TabIndex = 4;
            this.edtAlfanumeryk.TabStop = false;
            this.edtAlfanumeryk.ValidText = "abcćdeęfghijklłmnńoópqrsśtuvwxyzźżAĄBCĆDEĘFGHIJKLŁMNŃOÓPQRSŚTUVWXYZŹŻ1234567890 ";
            this.edtAlfanumeryk.Visible = false;
            // 
            // dgMain
            // 
            this.dgMain.AllowEditing = true;
            this.dgMain.AllowMerging = C1.Win.C1FlexGrid.AllowMergingEnum.Nodes;
            this.dgMain.AllowResizing = C1.Win.C1FlexGrid.AllowResizingEnum.Both;
            this.dgMain.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
            this.dgMain.AutoSearchDelay = 5D;
            this.dgMain.ColumnInfo = resources.GetString("dgMain.ColumnInfo");
            this.dgMain.Cursor = System.Windows.Forms.Cursors.Default;
            this.dgMain.DataSource = this.dsParametry.XWydrukiPar;
            this.dgMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgMain.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.dgMain.KeyActionEnter = C1.Win.C1FlexGrid.KeyActionEnum.None;
            this.dgMain.KeyActionTab = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcrossOut;
            this.dgMain.Location = new System.Drawing.Point(0, 0);
            this.dgMain.Name = "dgMain";
            this.dgMain.OriginalFilter = "";
            this.dgMain.Rows.Count = 2;
            this.dgMain.Rows.DefaultSize = 17;
            this.dgMain.Rows.Fixed = 2;
            this.dgMain.ShowSort = false;
            this.dgMain.Size = new System.Drawing.Size(854, 432);
            this.dgMain.StyleInfo = resources.GetString("dgMain.StyleInfo");
            this.dgMain.TabIndex = 0;
            this.dgMain.Tree.Column = 1;
            this.dgMain.Tree.LineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.dgMain.Tree.Style = C1.Win.C1FlexGrid.TreeStyleFlags.Complete;
            this.dgMain.AfterEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.dgMain_AfterEdit);
            this.dgMain.AfterCollapse += new C1.Win.C1FlexGrid.RowColEventHandler(this.dgMain_AfterCollapse);
            this.dgMain.BeforeEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.dgMain_BeforeEdit);
            // 
            // dsParametry
            // 
            this.dsParametry.DataSetName = "DSParametry";
            this.dsParametry.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // ifeExtender
            // 
            this.ifeExtender.Location = new System.Drawing.Point(317, 181);
            this.ifeExtender.Name = "ifeExtender";
            this.ifeExtender.Size = new System.Drawing.Size(446, 16);
            this.ifeExtender.SupressKeyEvents = false;
            this.ifeExtender.TabIndex = 0;
            this.ifeExtender.TabStop = false;
            // 
            // tlsToolStrip
            // 
            this.tlsToolStrip.Dock = System.Windows.Forms.DockStyle.None;
            this.tlsToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tbtExpand,
            this.tbtCollapse});
            this.tlsToolStrip.Location = new System.Drawing.Point(3, 0);
            this.tlsToolStrip.Name = "tlsToolStrip";
            this.tlsToolStrip.Size = new System.Drawing.Size(58, 25);
            this.tlsToolStrip.TabIndex = 0;
            // 
            // tbtExpand
            // 
            this.tbtExpand.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tbtExpand.Image = ((System.Drawing.Image)(resources.GetObject("tbtExpand.Image")));
            this.tbtExpand.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbtExpand.Name = "tbtExpand";
            this.tbtExpand.Size = new System.Drawing.Size(23, 22);
            this.tbtExpand.Text = "tbtExpand";
            this.tbtExpand.ToolTipText = "Rozwiń wszystkie wiersze";
            this.tbtExpand.Click += new System.EventHandler(this.tbtExpand_Click);
            // 
            // tbtCollapse
            // 
            this.tbtCollapse.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tbtCollapse.Image = ((System.Drawing.Image)(resources.GetObject("tbtCollapse.Image")));
            this.tbtCollapse.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbtCollapse.Name = "tbtCollapse";
            this.tbtCollapse.Size = new System.Drawing.Size(23, 22);
            this.tbtCollapse.Text = "tbtCollapse";
            this.tbtCollapse.ToolTipText = "Zwiń wszystkie wiersze";
            this.tbtCollapse.Click += new System.EventHandler(this.tbtCollapse_Click);
            // 
            // FrmXWydrukiPar
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnAnuluj;
            this.ClientSize = new System.Drawing.Size(854, 494);
            this.Controls.Add(this.toolStripContainer1);
            this.Controls.Add(this.panel1);
            this.MinimumSize = new System.Drawing.Size(862, 528);
            this.Name = "FrmXWydrukiPar";
            this.Text = "Edycja parametrów wydruku";
            this.Load += new System.EventHandler(this.FrmXWydrukiPar_Load);
            this.panel1.ResumeLayout(false);
            this.toolStripContainer1.ContentPanel.ResumeLayout(false);
            this.toolStripContainer1.ContentPanel.PerformLayout();
            this.toolStripContainer1.TopToolStripPanel.ResumeLayout(false);
            this.toolStripContainer1.TopToolStripPanel.PerformLayout();
            this.toolStripContainer1.ResumeLayout(false);
            this.toolStripContainer1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgMain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsParametry)).EndInit();
            this.tlsToolStrip.ResumeLayout(false);
            this.tlsToolStrip.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnAnuluj;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.ToolStripContainer toolStripContainer1;
        private Infra.Formy.InfraFormExtender ifeExtender;
        private System.Windows.Forms.ToolStrip tlsToolStrip;
        private DSParametry dsParametry;
        private System.Windows.Forms.ToolStripButton tbtExpand;
        private System.Windows.Forms.ToolStripButton tbtCollapse;
        private Infra.Formy.InfraFlexGrid dgMain;
        private Infra.Formy.ValidCharactersTextBox edtAlfanumeryk;
        private Infra.Formy.ValidCharactersTextBox edtNumeryk;
        private System.Windows.Forms.ToolTip tltTip;
    }
}
