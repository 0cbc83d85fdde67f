namespace Infra.GarmeTor
{
    partial class FrmXSODefDM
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmXSODefDM));
            this.panel1 = new System.Windows.Forms.Panel();
            this.txtNzDef = new Infra.Formy.RequiredTextBox();
            this.txtNrDef = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.cbxStatus = new System.Windows.Forms.ComboBox();
            this.cbxTypModelu = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtOkresO = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.ifeExtend = new Infra.Formy.InfraFormExtender(this.components);
            this.btnAnuluj = new System.Windows.Forms.Button();
            this.btnZapisz = new System.Windows.Forms.Button();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.trvSegmenty = new Infra.Formy.DragNDropTreeView();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.dgWybraneSegmenty = new Infra.Formy.InfraFlexGrid();
            this.panel3 = new System.Windows.Forms.Panel();
            this.btnUsunSegment = new System.Windows.Forms.Button();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.trvDostepneElementy = new Infra.Formy.DragNDropTreeView();
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.ucDrzewoModelu = new UcXSOTree();
            this.dlgColor = new System.Windows.Forms.ColorDialog();
            this.colorDialog1 = new System.Windows.Forms.ColorDialog();
            this.toolStripContainer1 = new System.Windows.Forms.ToolStripContainer();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.lblStatus = new System.Windows.Forms.ToolStripStatusLabel();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).BeginInit();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgWybraneSegmenty)).BeginInit();
            this.panel3.SuspendLayout();
            this.tabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.toolStripContainer1.BottomToolStripPanel.SuspendLayout();
            this.toolStripContainer1.ContentPanel.SuspendLayout();
            this.toolStripContainer1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.txtNzDef);
            this.panel1.Controls.Add(this.txtNrDef);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.cbxStatus);
            this.panel1.Controls.Add(this.cbxTypModelu);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.txtOkresO);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(672, 66);
            this.panel1.TabIndex = 0;
            // 
            // txtNzDef
            // 
            this.txtNzDef._NazwaPola = "";
            this.txtNzDef.Location = new System.Drawing.Point(129, 32);
            this.txtNzDef.Name = "txtNzDef";
            this.txtNzDef.Size = new System.Drawing.Size(538, 20);
            this.txtNzDef.TabIndex = 4;
            // 
            // txtNrDef
            // 
            this.txtNrDef.Location = new System.Drawing.Point(85, 32);
            this.txtNrDef.Name = "txtNrDef";
            this.txtNrDef.ReadOnly = true;
            this.txtNrDef.Size = new System.Drawing.Size(38, 20);
            this.txtNrDef.TabIndex = 3;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 35);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(51, 13);
            this.label3.TabIndex = 6;
            this.label3.Text = "Model nr:";
            // 
            // cbxStatus
            // 
            this.cbxStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxStatus.FormattingEnabled = true;
            this.cbxStatus.Items.AddRange(new object[] {
            "Roboczy",
            "Skończony"});
            this.cbxStatus.Location = new System.Drawing.Point(535, 6);
            this.cbxStatus.Name = "cbxStatus";
            this.cbxStatus.Size = new System.Drawing.Size(132, 21);
            this.cbxStatus.TabIndex = 2;
            // 
            // cbxTypModelu
            // 
            this.cbxTypModelu.FormattingEnabled = true;
            this.cbxTypModelu.Location = new System.Drawing.Point(387, 6);
            this.cbxTypModelu.Name = "cbxTypModelu";
            this.cbxTypModelu.Size = new System.Drawing.Size(142, 21);
            this.cbxTypModelu.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(316, 9);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(65, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Typ modelu:";
            // 
            // txtOkresO
            // 
            this.txtOkresO.Location = new System.Drawing.Point(129, 6);
            this.txtOkresO.Name = "txtOkresO";
            this.txtOkresO.ReadOnly = true;
            this.txtOkresO.Size = new System.Drawing.Size(166, 20);
            this.txtOkresO.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(111, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Okres obrachunkowy:";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.ifeExtend);
            this.panel2.Controls.Add(this.btnAnuluj);
            this.panel2.Controls.Add(this.btnZapisz);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 391);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(672, 30);
            this.panel2.TabIndex = 0;
            // 
            // ifeExtend
            // 
            this.ifeExtend.Location = new System.Drawing.Point(12, 6);
            this.ifeExtend.Name = "ifeExtend";
            this.ifeExtend.Size = new System.Drawing.Size(446, 16);
            this.ifeExtend.SupressKeyEvents = false;
            this.ifeExtend.TabIndex = 2;
            this.ifeExtend.TabStop = false;
            // 
            // btnAnuluj
            // 
            this.btnAnuluj.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAnuluj.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnAnuluj.Location = new System.Drawing.Point(592, 4);
            this.btnAnuluj.Name = "btnAnuluj";
            this.btnAnuluj.Size = new System.Drawing.Size(75, 23);
            this.btnAnuluj.TabIndex = 1;
            this.btnAnuluj.Text = "&Anuluj";
            this.btnAnuluj.UseVisualStyleBackColor = true;
            // 
            // btnZapisz
            // 
            this.btnZapisz.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnZapisz.Location = new System.Drawing.Point(511, 4);
            this.btnZapisz.Name = "btnZapisz";
            this.btnZapisz.Size = new System.Drawing.Size(75, 23);
            this.btnZapisz.TabIndex = 0;
            this.btnZapisz.Text = "&Zapisz";
            this.btnZapisz.UseVisualStyleBackColor = true;
            this.btnZapisz.Click += new System.EventHandler(this.btnZapisz_Click);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 66);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(672, 325);
            this.tabControl1.TabIndex = 1;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.splitContainer2);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(664, 299);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Segmenty";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // splitContainer2
            // 
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.Location = new System.Drawing.Point(3, 3);
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Panel1.Controls.Add(this.groupBox1);
            this.splitContainer2.Panel2.Controls.Add(this.groupBox2);
            this.splitContainer2.Size = new System.Drawing.Size(658, 293);
            this.splitContainer2.SplitterDistance = 270;
            this.splitContainer2.SplitterWidth = 5;
            this.splitContainer2.TabIndex = 1;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.trvSegmenty);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(270, 293);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Dostępne segmenty struktury";
            // 
            // trvSegmenty
            // 
            this.trvSegmenty.AllowDrop = true;
            this.trvSegmenty.Dock = System.Windows.Forms.DockStyle.Fill;
            this.trvSegmenty.DozwolonePrzeciaganie = true;
            this.trvSegmenty.DozwolonePrzenoszenie = false;
            this.trvSegmenty.Location = new System.Drawing.Point(3, 16);
            this.trvSegmenty.Name = "trvSegmenty";
            this.trvSegmenty.Size = new System.Drawing.Size(264, 274);
            this.trvSegmenty.TabIndex = 0;
            this.trvSegmenty.TrybPrzenoszenia = Infra.Formy.TrybyPrzenoszenia.Brak;
            this.trvSegmenty.MouseEnter += new System.EventHandler(this.trvSegmenty_MouseEnter);
            this.trvSegmenty.MouseLeave += new System.EventHandler(this.trvSegmenty_MouseLeave);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.dgWybraneSegmenty);
            this.groupBox2.Controls.Add(this.panel3);
            this.groupBox2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox2.Location = new System.Drawing.Point(0, 0);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(383, 293);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Wybrane segmenty";
            // 
            // dgWybraneSegmenty
            // 
            this.dgWybraneSegmenty.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.Rows;
            this.dgWybraneSegmenty.AllowEditing = true;
            this.dgWybraneSegmenty.AllowFreezing = C1.Win.C1FlexGrid.AllowFreezingEnum.None;
            this.dgWybraneSegmenty.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
            this.dgWybraneSegmenty.AutoResize = true;
            this.dgWybraneSegmenty.AutoSearchDelay = 5D;
            this.dgWybraneSegmenty.ColumnInfo = resources.GetString("dgWybraneSegmenty.ColumnInfo");
            this.dgWybraneSegmenty.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgWybraneSegmenty.DrawMode = C1.Win.C1FlexGrid.DrawModeEnum.OwnerDraw;
            this.dgWybraneSegmenty.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.dgWybraneSegmenty.KeyActionEnter = C1.Win.C1FlexGrid.KeyActionEnum.None;
            this.dgWybraneSegmenty.KeyActionTab = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcrossOut;
            this.dgWybraneSegmenty.Location = new System.Drawing.Point(3, 16);
            this.dgWybraneSegmenty.Name = "dgWybraneSegmenty";
            this.dgWybraneSegmenty.OriginalFilter = "";
            this.dgWybraneSegmenty.Rows.Count = 2;
            this.dgWybraneSegmenty.Rows.DefaultSize = 17;
            this.dgWybraneSegmenty.Rows.Fixed = 2;
            this.dgWybraneSegmenty.Size = new System.Drawing.Size(344, 274);
            this.dgWybraneSegmenty.StyleInfo = resources.GetString("dgWybraneSegmenty.StyleInfo");
            this.dgWybraneSegmenty.TabIndex = 0;
            this.dgWybraneSegmenty.BeforeDragRow += new C1.Win.C1FlexGrid.DragRowColEventHandler(this.dgWybraneSegmenty_BeforeDragRow);
            this.dgWybraneSegmenty.AfterDragRow += new C1.Win.C1FlexGrid.DragRowColEventHandler(this.dgWybraneSegmenty_AfterDragRow);
            this.dgWybraneSegmenty.AfterSelChange += new C1.Win.C1FlexGrid.RangeEventHandler(this.dgWybraneSegmenty_AfterSelChange);
            this.dgWybraneSegmenty.CellButtonClick += new C1.Win.C1FlexGrid.RowColEventHandler(this.dgWybraneSegmenty_CellButtonClick);
            this.dgWybraneSegmenty.OwnerDrawCell += new C1.Win.C1FlexGrid.OwnerDrawCellEventHandler(this.dgWybraneSegmenty_OwnerDrawCell);
            this.dgWybraneSegmenty.DragDrop += new System.Windows.Forms.DragEventHandler(this.dgWybraneSegmenty_DragDrop);
            this.dgWybraneSegmenty.DragOver += new System.Windows.Forms.DragEventHandler(this.dgWybraneSegmenty_DragOver);
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.btnUsunSegment);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel3.Location = new System.Drawing.Point(347, 16);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(33, 274);
            this.panel3.TabIndex = 1;
            // 
            // btnUsunSegment
            // 
            this.btnUsunSegment.Enabled = false;
            this.btnUsunSegment.Image = ((System.Drawing.Image)(resources.GetObject("btnUsunSegment.Image")));
            this.btnUsunSegment.Location = new System.Drawing.Point(4, 3);
            this.btnUsunSegment.Name = "btnUsunSegment";
            this.btnUsunSegment.Size = new System.Drawing.Size(24, 24);
            this.btnUsunSegment.TabIndex = 0;
            this.btnUsunSegment.UseVisualStyleBackColor = true;
            this.btnUsunSegment.Click += new System.EventHandler(this.btnUsunSegment_Click);
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.splitContainer1);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(664, 299);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Model";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(3, 3);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Panel1.Controls.Add(this.groupBox3);
            this.splitContainer1.Panel2.Controls.Add(this.groupBox4);
            this.splitContainer1.Size = new System.Drawing.Size(658, 293);
            this.splitContainer1.SplitterDistance = 268;
            this.splitContainer1.SplitterWidth = 5;
            this.splitContainer1.TabIndex = 1;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.trvDostepneElementy);
            this.groupBox3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox3.Location = new System.Drawing.Point(0, 0);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(268, 293);
            this.groupBox3.TabIndex = 0;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Dostępne elementy modelu";
            // 
            // trvDostepneElementy
            // 
            this.trvDostepneElementy.AllowDrop = true;
            this.trvDostepneElementy.Dock = System.Windows.Forms.DockStyle.Fill;
            this.trvDostepneElementy.DozwolonePrzeciaganie = true;
            this.trvDostepneElementy.DozwolonePrzenoszenie = false;
            this.trvDostepneElementy.ImageIndex = 0;
            this.trvDostepneElementy.ImageList = this.imageList;
            this.trvDostepneElementy.Location = new System.Drawing.Point(3, 16);
            this.trvDostepneElementy.Name = "trvDostepneElementy";
            this.trvDostepneElementy.SelectedImageIndex = 0;
            this.trvDostepneElementy.Size = new System.Drawing.Size(262, 274);
            this.trvDostepneElementy.TabIndex = 0;
            this.trvDostepneElementy.TrybPrzenoszenia = Infra.Formy.TrybyPrzenoszenia.Brak;
            this.trvDostepneElementy.BeforeItemDrag += new Infra.Formy.DragNDropTreeViewBeforeItemDrag(this.trvDostepneElementy_BeforeItemDrag);
            this.trvDostepneElementy.MouseEnter += new System.EventHandler(this.trvDostepneElementy_MouseEnter);
            this.trvDostepneElementy.MouseLeave += new System.EventHandler(this.trvDostepneElementy_MouseLeave);
            // 
            // imageList
            // 
            this.imageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.imageList.ImageSize = new System.Drawing.Size(32, 16);
            this.imageList.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.ucDrzewoModelu);
            this.groupBox4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox4.Location = new System.Drawing.Point(0, 0);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(385, 293);
            this.groupBox4.TabIndex = 1;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Model struktury organizacyjnej";
            // 
            // ucDrzewoModelu
            // 
            this.ucDrzewoModelu.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucDrzewoModelu.Location = new System.Drawing.Point(3, 16);
            this.ucDrzewoModelu.Name = "ucDrzewoModelu";
            this.ucDrzewoModelu.NazwaFirmy = "Nazwa skrócona firmy";
            this.ucDrzewoModelu.PokazPrzycisUsun = true;
            this.ucDrzewoModelu.Size = new System.Drawing.Size(379, 274);
            this.ucDrzewoModelu.TabIndex = 0;
            this.ucDrzewoModelu.BeforeUsuwanieElementu += new XSOTreeUsuwanieElementu(this.ucDrzewoModelu_BeforeUsuwanieElementu);
            this.ucDrzewoModelu.UsuwanieElementu += new XSOTreeUsuwanieElementu(this.ucDrzewoModelu_UsuwanieElementu);
            // 
            // toolStripContainer1
            // 
            this.toolStripContainer1.BottomToolStripPanel.Controls.Add(this.statusStrip1);
            this.toolStripContainer1.ContentPanel.Controls.Add(this.tabControl1);
            this.toolStripContainer1.ContentPanel.Controls.Add(this.panel1);
            this.toolStripContainer1.ContentPanel.Controls.Add(this.panel2);
            this.toolStripContainer1.ContentPanel.Size = new System.Drawing.Size(672, 421);
            this.toolStripContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.toolStripContainer1.Location = new System.Drawing.Point(0, 0);
            this.toolStripContainer1.Name = "toolStripContainer1";
            this.toolStripContainer1.Size = new System.Drawing.Size(672, 468);
            this.toolStripContainer1.TabIndex = 3;
            this.toolStripContainer1.Text = "toolStripContainer1";
            // 
            // statusStrip1
            // 
            this.statusStrip1.Dock = System.Windows.Forms.DockStyle.None;
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lblStatus});
            this.statusStrip1.Location = new System.Drawing.Point(0, 0);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(672, 22);
            this.statusStrip1.TabIndex = 0;
            // 
            // lblStatus
            // 
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(0, 17);
            // 
            // FrmXSODefDM
            // 
            this.AcceptButton = this.btnZapisz;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnAnuluj;
            this.ClientSize = new System.Drawing.Size(672, 468);
            this.Controls.Add(this.toolStripContainer1);
            this.Name = "FrmXSODefDM";
            this.Text = "Definicja modelu struktury organizacyjnej";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmXSODefDM_FormClosing);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).EndInit();
            this.splitContainer2.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgWybraneSegmenty)).EndInit();
            this.panel3.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.toolStripContainer1.BottomToolStripPanel.ResumeLayout(false);
            this.toolStripContainer1.BottomToolStripPanel.PerformLayout();
            this.toolStripContainer1.ContentPanel.ResumeLayout(false);
            this.toolStripContainer1.ResumeLayout(false);
            this.toolStripContainer1.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.TextBox txtNrDef;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox cbxStatus;
        private System.Windows.Forms.ComboBox cbxTypModelu;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtOkresO;
        private System.Windows.Forms.Label label1;
        private Infra.Formy.RequiredTextBox txtNzDef;
        private System.Windows.Forms.Button btnAnuluj;
        private System.Windows.Forms.Button btnZapisz;
        private Infra.Formy.InfraFormExtender ifeExtend;
        private System.Windows.Forms.GroupBox groupBox1;
        private Infra.Formy.DragNDropTreeView trvSegmenty;
        private System.Windows.Forms.GroupBox groupBox2;
        private Infra.Formy.InfraFlexGrid dgWybraneSegmenty;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Button btnUsunSegment;
        private System.Windows.Forms.ColorDialog dlgColor;
        private System.Windows.Forms.ColorDialog colorDialog1;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.GroupBox groupBox4;
        private Infra.Formy.DragNDropTreeView trvDostepneElementy;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.ImageList imageList;
        private UcXSOTree ucDrzewoModelu;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private System.Windows.Forms.ToolStripContainer toolStripContainer1;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel lblStatus;
    }
}
