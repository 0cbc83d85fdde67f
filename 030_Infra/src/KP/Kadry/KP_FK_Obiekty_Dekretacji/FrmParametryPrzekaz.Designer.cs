namespace Infra.KP.Kadry.KP_FK_Obiekty_Dekretacji
{
    partial class FrmParametryPrzekaz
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmParametryPrzekaz));
            this.toolStripContainer1 = new System.Windows.Forms.ToolStripContainer();
            this.dg = new Infra.Formy.InfraFlexGrid();
            this.bds = new System.Windows.Forms.BindingSource(this.components);
            this.ds = new DSKP_FK_ParametryPrzekaz();
            this.infraFormExtender1 = new Infra.Formy.InfraFormExtender(this.components);
            this.panel2 = new System.Windows.Forms.Panel();
            this.cmbOkres = new Infra.KP.Kadry.KPEKP_RENREDOR.Widok.UCRokMiesiacKal();
            this.lblWyborMiesiecy = new System.Windows.Forms.Label();
            this.cmbRejestr = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.btnPrzekaz = new System.Windows.Forms.Button();
            this.btnSelectAll = new System.Windows.Forms.Button();
            this.dbtnDrukuj = new Infra.Formy.DropDownButton();
            this.dbtnExcel = new Infra.Formy.DropDownButton();
            this.infraWordExcelToolStrip1 = new Infra.Formy.InfraWordExcelToolStrip();
            this.toolStripContainer1.ContentPanel.SuspendLayout();
            this.toolStripContainer1.TopToolStripPanel.SuspendLayout();
            this.toolStripContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dg)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bds)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ds)).BeginInit();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStripContainer1
            // 
            this.toolStripContainer1.ContentPanel.Controls.Add(this.dg);
            this.toolStripContainer1.ContentPanel.Controls.Add(this.infraFormExtender1);
            this.toolStripContainer1.ContentPanel.Controls.Add(this.panel2);
            this.toolStripContainer1.ContentPanel.Controls.Add(this.panel1);
            this.toolStripContainer1.ContentPanel.Size = new System.Drawing.Size(820, 543);
            this.toolStripContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.toolStripContainer1.Location = new System.Drawing.Point(0, 0);
            this.toolStripContainer1.Name = "toolStripContainer1";
            this.toolStripContainer1.Size = new System.Drawing.Size(820, 568);
            this.toolStripContainer1.TabIndex = 0;
            this.toolStripContainer1.Text = "toolStripContainer1";
            this.toolStripContainer1.TopToolStripPanel.Controls.Add(this.infraWordExcelToolStrip1);
            // 
            // dg
            // 
            this.dg.AllowEditing = true;
            this.dg.AutoSearchDelay = 5D;
            this.dg.ColumnInfo = resources.GetString("dg.ColumnInfo");
            this.dg.DataSource = this.bds;
            this.dg.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dg.DrawMode = C1.Win.C1FlexGrid.DrawModeEnum.OwnerDraw;
            this.dg.FiltrIgnorujKolumne = null;
            this.dg.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.dg.Location = new System.Drawing.Point(0, 63);
            this.dg.Name = "dg";
            this.dg.OriginalFilter = "";
            this.dg.Rows.Count = 2;
            this.dg.Rows.DefaultSize = 17;
            this.dg.Rows.Fixed = 2;
            this.dg.Size = new System.Drawing.Size(820, 450);
            this.dg.StyleInfo = resources.GetString("dg.StyleInfo");
            this.dg.TabIndex = 3;
            this.dg.OwnerDrawCell += new C1.Win.C1FlexGrid.OwnerDrawCellEventHandler(this.dg_OwnerDrawCell);
            // 
            // bds
            // 
            this.bds.DataMember = "KPWyplatyRejestr";
            this.bds.DataSource = this.ds;
            this.bds.Filter = "";
            // 
            // ds
            // 
            this.ds.DataSetName = "DSKP_FK_ParametryPrzekaz";
            this.ds.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // infraFormExtender1
            // 
            this.infraFormExtender1.Location = new System.Drawing.Point(306, 288);
            this.infraFormExtender1.Name = "infraFormExtender1";
            this.infraFormExtender1.Size = new System.Drawing.Size(446, 16);
            this.infraFormExtender1.SupressKeyEvents = false;
            this.infraFormExtender1.TabIndex = 2;
            this.infraFormExtender1.TabStop = false;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.cmbOkres);
            this.panel2.Controls.Add(this.lblWyborMiesiecy);
            this.panel2.Controls.Add(this.cmbRejestr);
            this.panel2.Controls.Add(this.label2);
            this.panel2.Controls.Add(this.label1);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(820, 63);
            this.panel2.TabIndex = 1;
            // 
            // cmbOkres
            // 
            this.cmbOkres._NazwaPola = "Rok/Miesiąc obrachunkowy";
            this.cmbOkres.Location = new System.Drawing.Point(164, 35);
            this.cmbOkres.Name = "cmbOkres";
            this.cmbOkres.PokazujKomentarz = false;
            this.cmbOkres.Size = new System.Drawing.Size(319, 23);
            this.cmbOkres.StatusMiesiecy = default(Infra.GarmeTor.XKP.StrukturyDanychKP.StatusMiesiacaEnum);
            this.cmbOkres.TabIndex = 6;
            this.cmbOkres.Uprawnienia = null;
            this.cmbOkres.RokMiesiacChanged += new System.EventHandler(this.cmbOkres_RokMiesiacChanged);
            // 
            // lblWyborMiesiecy
            // 
            this.lblWyborMiesiecy.AutoSize = true;
            this.lblWyborMiesiecy.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblWyborMiesiecy.Location = new System.Drawing.Point(489, 37);
            this.lblWyborMiesiecy.Name = "lblWyborMiesiecy";
            this.lblWyborMiesiecy.Size = new System.Drawing.Size(115, 13);
            this.lblWyborMiesiecy.TabIndex = 5;
            this.lblWyborMiesiecy.Text = "Tylko miesiące otwarte";
            // 
            // cmbRejestr
            // 
            this.cmbRejestr.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbRejestr.FormattingEnabled = true;
            this.cmbRejestr.Items.AddRange(new object[] {
            "Umowy o pracę",
            "Umowy cywilnoprawne"});
            this.cmbRejestr.Location = new System.Drawing.Point(164, 7);
            this.cmbRejestr.Name = "cmbRejestr";
            this.cmbRejestr.Size = new System.Drawing.Size(160, 21);
            this.cmbRejestr.TabIndex = 4;
            this.cmbRejestr.SelectedIndexChanged += new System.EventHandler(this.cmbRejestr_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 37);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(141, 13);
            this.label2.TabIndex = 1;
            this.label2.Text = "Rok/Miesiac obrachunkowy";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 10);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(80, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Rejestr list płac";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.tableLayoutPanel1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 513);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(820, 30);
            this.panel1.TabIndex = 0;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.ColumnCount = 5;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.Controls.Add(this.btnPrzekaz, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.btnSelectAll, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.dbtnDrukuj, 3, 0);
            this.tableLayoutPanel1.Controls.Add(this.dbtnExcel, 4, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(820, 30);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // btnPrzekaz
            // 
            this.btnPrzekaz.Location = new System.Drawing.Point(413, 3);
            this.btnPrzekaz.Name = "btnPrzekaz";
            this.btnPrzekaz.Size = new System.Drawing.Size(150, 23);
            this.btnPrzekaz.TabIndex = 1;
            this.btnPrzekaz.Text = "Przekaż do dekretacji";
            this.btnPrzekaz.UseVisualStyleBackColor = true;
            this.btnPrzekaz.Click += new System.EventHandler(this.btnPrzekaz_Click);
            // 
            // btnSelectAll
            // 
            this.btnSelectAll.AutoSize = true;
            this.btnSelectAll.Location = new System.Drawing.Point(257, 3);
            this.btnSelectAll.Name = "btnSelectAll";
            this.btnSelectAll.Size = new System.Drawing.Size(150, 23);
            this.btnSelectAll.TabIndex = 0;
            this.btnSelectAll.Text = "Zaznacz wszystkie";
            this.btnSelectAll.UseVisualStyleBackColor = true;
            this.btnSelectAll.Click += new System.EventHandler(this.btnSelectAll_Click);
            // 
            // dbtnDrukuj
            // 
            this.dbtnDrukuj.ButtonText = "&Drukuj";
            this.dbtnDrukuj.Commands = new string[] {
        "Drukuj rozdzielnik dla wybranej listy płac",
        "Drukuj rozdzielnik zbiorczy",
        "Drukuj rozdzielnik zbiorczy według kont",
        "Dowód"};
            this.dbtnDrukuj.Image = global::Infra.KP.Properties.Resources.Drukowanie;
            this.dbtnDrukuj.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.dbtnDrukuj.Location = new System.Drawing.Point(569, 3);
            this.dbtnDrukuj.Name = "dbtnDrukuj";
            this.dbtnDrukuj.Size = new System.Drawing.Size(121, 23);
            this.dbtnDrukuj.TabIndex = 3;
            this.dbtnDrukuj.Text = "&Drukuj";
            this.dbtnDrukuj.UseVisualStyleBackColor = true;
            this.dbtnDrukuj.CommandClick += new Infra.Formy.DropDownButton.DropDownClick(this.dbtnDrukuj_CommandClick);
            // 
            // dbtnExcel
            // 
            this.dbtnExcel.ButtonText = "&Excel";
            this.dbtnExcel.Commands = new string[] {
        "Zapisz rozdzielnik dla wybranej listy płac",
        "Zapisz rozdzielnik zbiorczy"};
            this.dbtnExcel.Image = global::Infra.KP.Properties.Resources.excel;
            this.dbtnExcel.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.dbtnExcel.Location = new System.Drawing.Point(696, 3);
            this.dbtnExcel.Name = "dbtnExcel";
            this.dbtnExcel.Size = new System.Drawing.Size(121, 23);
            this.dbtnExcel.TabIndex = 4;
            this.dbtnExcel.Text = "&Excel";
            this.dbtnExcel.UseVisualStyleBackColor = true;
            this.dbtnExcel.CommandClick += new Infra.Formy.DropDownButton.DropDownClick(this.dbtnExcel_CommandClick);
            // 
            // infraWordExcelToolStrip1
            // 
            this.infraWordExcelToolStrip1._Grid = this.dg;
            this.infraWordExcelToolStrip1.Dock = System.Windows.Forms.DockStyle.None;
            this.infraWordExcelToolStrip1.Location = new System.Drawing.Point(3, 0);
            this.infraWordExcelToolStrip1.Name = "infraWordExcelToolStrip1";
            this.infraWordExcelToolStrip1.Size = new System.Drawing.Size(64, 25);
            this.infraWordExcelToolStrip1.TabIndex = 0;
            this.infraWordExcelToolStrip1.RefreshClick += new Infra.Formy.InfraWordExcelToolStrip.ToolStripButtonClick(this.InfraWordExcelToolStrip1_RefreshClick);
            // 
            // FrmParametryPrzekaz
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(820, 568);
            this.Controls.Add(this.toolStripContainer1);
            this.Name = "FrmParametryPrzekaz";
            this.Text = "Przekazanie list płac do dekretacji";
            this.Load += new System.EventHandler(this.FrmParametryPrzekaz_Load);
            this.toolStripContainer1.ContentPanel.ResumeLayout(false);
            this.toolStripContainer1.TopToolStripPanel.ResumeLayout(false);
            this.toolStripContainer1.TopToolStripPanel.PerformLayout();
            this.toolStripContainer1.ResumeLayout(false);
            this.toolStripContainer1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dg)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bds)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ds)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ToolStripContainer toolStripContainer1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private Infra.Formy.InfraFlexGrid dg;
        private Infra.Formy.InfraFormExtender infraFormExtender1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.ComboBox cmbRejestr;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnPrzekaz;
        private System.Windows.Forms.Button btnSelectAll;
        private Infra.KP.Kadry.KPEKP_RENREDOR.Widok.UCRokMiesiacKal cmbOkres;
        private DSKP_FK_ParametryPrzekaz ds;
        private System.Windows.Forms.BindingSource bds;
        internal System.Windows.Forms.Label lblWyborMiesiecy;
        private Infra.Formy.DropDownButton dbtnDrukuj;
        private Infra.Formy.DropDownButton dbtnExcel;
        private Infra.Formy.InfraWordExcelToolStrip infraWordExcelToolStrip1;
    }
}
