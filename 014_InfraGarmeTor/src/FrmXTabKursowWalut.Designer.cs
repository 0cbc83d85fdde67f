namespace Infra.GarmeTor
{
    partial class FrmXTabKursowWalut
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
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmXTabKursowWalut));
            toolStripContainer1 = new System.Windows.Forms.ToolStripContainer();
            statusStrip3 = new System.Windows.Forms.StatusStrip();
            lblDaty = new System.Windows.Forms.ToolStripStatusLabel();
            statusStrip2 = new System.Windows.Forms.StatusStrip();
            lblLink = new System.Windows.Forms.ToolStripStatusLabel();
            statusStrip1 = new System.Windows.Forms.StatusStrip();
            lblStatus = new System.Windows.Forms.ToolStripStatusLabel();
            infraFormExtender1 = new Infra.Formy.InfraFormExtender(components);
            dg = new Infra.Formy.InfraFlexGrid();
            bdsKursy = new System.Windows.Forms.BindingSource(components);
            bds = new System.Windows.Forms.BindingSource(components);
            ds = new DSXTabKursowWalut();
            panel1 = new System.Windows.Forms.Panel();
            btnOK = new System.Windows.Forms.Button();
            btnAktualizacja = new System.Windows.Forms.Button();
            grbBank = new System.Windows.Forms.GroupBox();
            cmbData = new System.Windows.Forms.ComboBox();
            bdsDaty = new System.Windows.Forms.BindingSource(components);
            label1 = new System.Windows.Forms.Label();
            txtBank = new System.Windows.Forms.TextBox();
            cmbBank = new Infra.Formy.InfraCombo();
            menuStrip1 = new System.Windows.Forms.MenuStrip();
            walutyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            mitTabelaBanki = new System.Windows.Forms.ToolStripMenuItem();
            mitWykazWalut = new System.Windows.Forms.ToolStripMenuItem();
            infraWordExcelToolStrip1 = new Infra.Formy.InfraWordExcelToolStrip();
            infraBindingNavigator1 = new Infra.Formy.InfraBindingNavigator();
            bindingNavigatorAddNewItem = new System.Windows.Forms.ToolStripButton();
            bindingNavigatorCountItem = new System.Windows.Forms.ToolStripLabel();
            bindingNavigatorDeleteItem = new System.Windows.Forms.ToolStripButton();
            bindingNavigatorMoveFirstItem = new System.Windows.Forms.ToolStripButton();
            bindingNavigatorMovePreviousItem = new System.Windows.Forms.ToolStripButton();
            bindingNavigatorSeparator = new System.Windows.Forms.ToolStripSeparator();
            bindingNavigatorPositionItem = new System.Windows.Forms.ToolStripTextBox();
            bindingNavigatorSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            bindingNavigatorMoveNextItem = new System.Windows.Forms.ToolStripButton();
            bindingNavigatorMoveLastItem = new System.Windows.Forms.ToolStripButton();
            bindingNavigatorSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            infraCombo1 = new Infra.Formy.InfraCombo();
            toolStripContainer1.BottomToolStripPanel.SuspendLayout();
            toolStripContainer1.ContentPanel.SuspendLayout();
            toolStripContainer1.TopToolStripPanel.SuspendLayout();
            toolStripContainer1.SuspendLayout();
            statusStrip3.SuspendLayout();
            statusStrip2.SuspendLayout();
            statusStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(dg)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(bdsKursy)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(bds)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(ds)).BeginInit();
            panel1.SuspendLayout();
            grbBank.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(bdsDaty)).BeginInit();
            menuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(infraBindingNavigator1)).BeginInit();
            infraBindingNavigator1.SuspendLayout();
            SuspendLayout();
            // 
            // toolStripContainer1
            // 
            toolStripContainer1.BottomToolStripPanel.Controls.Add(statusStrip3);
            toolStripContainer1.BottomToolStripPanel.Controls.Add(statusStrip2);
            toolStripContainer1.BottomToolStripPanel.Controls.Add(statusStrip1);
            toolStripContainer1.ContentPanel.Controls.Add(infraFormExtender1);
            toolStripContainer1.ContentPanel.Controls.Add(dg);
            toolStripContainer1.ContentPanel.Controls.Add(panel1);
            toolStripContainer1.ContentPanel.Controls.Add(grbBank);
            toolStripContainer1.ContentPanel.Size = new System.Drawing.Size(835, 425);
            toolStripContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            toolStripContainer1.Location = new System.Drawing.Point(0, 0);
            toolStripContainer1.Name = "toolStripContainer1";
            toolStripContainer1.Size = new System.Drawing.Size(835, 540);
            toolStripContainer1.TabIndex = 0;
            toolStripContainer1.Text = "toolStripContainer1";
            toolStripContainer1.TopToolStripPanel.Controls.Add(menuStrip1);
            toolStripContainer1.TopToolStripPanel.Controls.Add(infraWordExcelToolStrip1);
            toolStripContainer1.TopToolStripPanel.Controls.Add(infraBindingNavigator1);
            // 
            // statusStrip3
            // 
            statusStrip3.Dock = System.Windows.Forms.DockStyle.None;
            statusStrip3.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            lblDaty});
            statusStrip3.Location = new System.Drawing.Point(0, 0);
            statusStrip3.Name = "statusStrip3";
            statusStrip3.Size = new System.Drawing.Size(835, 22);
            statusStrip3.SizingGrip = false;
            statusStrip3.TabIndex = 2;
            // 
            // lblDaty
            // 
            lblDaty.Name = "lblDaty";
            lblDaty.Size = new System.Drawing.Size(0, 17);
            // 
            // statusStrip2
            // 
            statusStrip2.Dock = System.Windows.Forms.DockStyle.None;
            statusStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            lblLink});
            statusStrip2.Location = new System.Drawing.Point(0, 22);
            statusStrip2.Name = "statusStrip2";
            statusStrip2.Size = new System.Drawing.Size(835, 22);
            statusStrip2.SizingGrip = false;
            statusStrip2.TabIndex = 1;
            // 
            // lblLink
            // 
            lblLink.IsLink = true;
            lblLink.Name = "lblLink";
            lblLink.Size = new System.Drawing.Size(118, 17);
            lblLink.Text = "toolStripStatusLabel1";
            lblLink.Click += new System.EventHandler(lblLink_Click);
            // 
            // statusStrip1
            // 
            statusStrip1.Dock = System.Windows.Forms.DockStyle.None;
            statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            lblStatus});
            statusStrip1.Location = new System.Drawing.Point(0, 44);
            statusStrip1.Name = "statusStrip1";
            statusStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            statusStrip1.Size = new System.Drawing.Size(835, 22);
            statusStrip1.TabIndex = 0;
            // 
            // lblStatus
            // 
            lblStatus.Name = "lblStatus";
            lblStatus.Size = new System.Drawing.Size(0, 17);
            // 
            // infraFormExtender1
            // 
            infraFormExtender1.Location = new System.Drawing.Point(287, 236);
            infraFormExtender1.Name = "infraFormExtender1";
            infraFormExtender1.Size = new System.Drawing.Size(446, 16);
            infraFormExtender1.SupressKeyEvents = false;
            infraFormExtender1.TabIndex = 3;
            infraFormExtender1.TabStop = false;
            // 
            // dg
            // 
            dg.AllowEditing = true;
            dg.AutoSearchDelay = 5D;
            dg.ColumnInfo = resources.GetString("dg.ColumnInfo");
            dg.Cursor = System.Windows.Forms.Cursors.Default;
            dg.DataSource = bdsKursy;
            dg.Dock = System.Windows.Forms.DockStyle.Fill;
            dg.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dg.KeyActionEnter = C1.Win.C1FlexGrid.KeyActionEnum.None;
            dg.KeyActionTab = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcrossOut;
            dg.Location = new System.Drawing.Point(0, 63);
            dg.Name = "dg";
            dg.OriginalFilter = "";
            dg.Rows.Count = 2;
            dg.Rows.DefaultSize = 17;
            dg.Rows.Fixed = 2;
            dg.ShowButtons = C1.Win.C1FlexGrid.ShowButtonsEnum.Always;
            dg.Size = new System.Drawing.Size(835, 334);
            dg.StyleInfo = resources.GetString("dg.StyleInfo");
            dg.TabIndex = 2;
            dg.CellButtonClick += new C1.Win.C1FlexGrid.RowColEventHandler(dg_CellButtonClick);
            // 
            // bdsKursy
            // 
            bdsKursy.DataMember = "FK_XTabKursowBanki_XTabKursowWalut";
            bdsKursy.DataSource = bds;
            bdsKursy.Filter = "";
            bdsKursy.CurrentChanged += new System.EventHandler(bdsKursy_CurrentChanged);
            // 
            // bds
            // 
            bds.DataMember = "XTabKursowBanki";
            bds.DataSource = ds;
            // 
            // ds
            // 
            ds.DataSetName = "DSXTabKursowWalut";
            ds.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // panel1
            // 
            panel1.Controls.Add(btnOK);
            panel1.Controls.Add(btnAktualizacja);
            panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            panel1.Location = new System.Drawing.Point(0, 397);
            panel1.Name = "panel1";
            panel1.Size = new System.Drawing.Size(835, 28);
            panel1.TabIndex = 1;
            // 
            // btnOK
            // 
            btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            btnOK.Location = new System.Drawing.Point(676, 3);
            btnOK.Name = "btnOK";
            btnOK.Size = new System.Drawing.Size(75, 23);
            btnOK.TabIndex = 0;
            btnOK.Text = "&OK";
            btnOK.UseVisualStyleBackColor = true;
            btnOK.Visible = false;
            btnOK.Click += new System.EventHandler(btnOK_Click);
            // 
            // btnAktualizacja
            // 
            btnAktualizacja.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            btnAktualizacja.Location = new System.Drawing.Point(757, 3);
            btnAktualizacja.Name = "btnAktualizacja";
            btnAktualizacja.Size = new System.Drawing.Size(75, 23);
            btnAktualizacja.TabIndex = 1;
            btnAktualizacja.Text = "&Aktualizacja";
            btnAktualizacja.UseVisualStyleBackColor = true;
            btnAktualizacja.Click += new System.EventHandler(btnAktualizacja_Click);
            // 
            // grbBank
            // 
            grbBank.Controls.Add(cmbData);
            grbBank.Controls.Add(label1);
            grbBank.Controls.Add(txtBank);
            grbBank.Controls.Add(cmbBank);
            grbBank.Dock = System.Windows.Forms.DockStyle.Top;
            grbBank.Location = new System.Drawing.Point(0, 0);
            grbBank.Name = "grbBank";
            grbBank.Size = new System.Drawing.Size(835, 63);
            grbBank.TabIndex = 0;
            grbBank.TabStop = false;
            grbBank.Text = "Bank";
            // 
            // cmbData
            // 
            cmbData.DataSource = bdsDaty;
            cmbData.DisplayMember = "DataObOd";
            cmbData.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cmbData.FormattingEnabled = true;
            cmbData.Location = new System.Drawing.Point(6, 40);
            cmbData.Name = "cmbData";
            cmbData.Size = new System.Drawing.Size(160, 21);
            cmbData.TabIndex = 3;
            cmbData.ValueMember = "DataObOd";
            cmbData.SelectedIndexChanged += new System.EventHandler(cmbData_SelectedIndexChanged);
            // 
            // bdsDaty
            // 
            bdsDaty.DataMember = "Daty";
            bdsDaty.DataSource = ds;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(179, 43);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(64, 13);
            label1.TabIndex = 2;
            label1.Text = "Kursy z dnia";
            // 
            // txtBank
            // 
            txtBank.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            txtBank.Location = new System.Drawing.Point(182, 16);
            txtBank.Name = "txtBank";
            txtBank.ReadOnly = true;
            txtBank.Size = new System.Drawing.Size(647, 20);
            txtBank.TabIndex = 1;
            // 
            // cmbBank
            // 
            cmbBank._NazwaPola = "";
            cmbBank._PierwszaWartosc = -1;
            cmbBank._Wymagane = true;
            cmbBank.BtnSzukajVisible = true;
            cmbBank.DataSource = bds;
            cmbBank.DisplayMember = "TKursuBank";
            cmbBank.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cmbBank.FormattingEnabled = true;
            cmbBank.Location = new System.Drawing.Point(6, 16);
            cmbBank.Name = "cmbBank";
            cmbBank.NullText = null;
            cmbBank.ReadOnlyBackColor = System.Drawing.SystemColors.Control;
            cmbBank.ReadOnlyForeColor = System.Drawing.SystemColors.WindowText;
            cmbBank.Size = new System.Drawing.Size(160, 21);
            cmbBank.TabIndex = 0;
            cmbBank.ValueMember = "TKursuBank";
            cmbBank.BtnSzukajClick += new System.EventHandler(cmbBank_BtnSzukajClick);
            cmbBank.SelectedIndexChanged += new System.EventHandler(cmbBank_SelectedIndexChanged);
            // 
            // menuStrip1
            // 
            menuStrip1.Dock = System.Windows.Forms.DockStyle.None;
            menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            walutyToolStripMenuItem});
            menuStrip1.Location = new System.Drawing.Point(0, 0);
            menuStrip1.Name = "menuStrip1";
            menuStrip1.Size = new System.Drawing.Size(835, 24);
            menuStrip1.TabIndex = 1;
            menuStrip1.Text = "menuStrip1";
            // 
            // walutyToolStripMenuItem
            // 
            walutyToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            mitTabelaBanki,
            mitWykazWalut});
            walutyToolStripMenuItem.Name = "walutyToolStripMenuItem";
            walutyToolStripMenuItem.Size = new System.Drawing.Size(56, 20);
            walutyToolStripMenuItem.Text = "&Waluty";
            // 
            // mitTabelaBanki
            // 
            mitTabelaBanki.Name = "mitTabelaBanki";
            mitTabelaBanki.Size = new System.Drawing.Size(190, 22);
            mitTabelaBanki.Text = "&Tabela kursów - banki";
            mitTabelaBanki.Click += new System.EventHandler(mitTabelaBanki_Click);
            // 
            // mitWykazWalut
            // 
            mitWykazWalut.Name = "mitWykazWalut";
            mitWykazWalut.Size = new System.Drawing.Size(190, 22);
            mitWykazWalut.Text = "W&ykaz walut";
            mitWykazWalut.Click += new System.EventHandler(mitWykazWalut_Click);
            // 
            // infraWordExcelToolStrip1
            // 
            infraWordExcelToolStrip1._Grid = dg;
            infraWordExcelToolStrip1.Dock = System.Windows.Forms.DockStyle.None;
            infraWordExcelToolStrip1.Location = new System.Drawing.Point(3, 24);
            infraWordExcelToolStrip1.Name = "infraWordExcelToolStrip1";
            infraWordExcelToolStrip1.Size = new System.Drawing.Size(95, 25);
            infraWordExcelToolStrip1.TabIndex = 2;
            infraWordExcelToolStrip1.RefreshClick += new Infra.Formy.InfraWordExcelToolStrip.ToolStripButtonClick(infraWordExcelToolStrip1_RefreshClick);
            // 
            // infraBindingNavigator1
            // 
            infraBindingNavigator1.AddNewItem = bindingNavigatorAddNewItem;
            infraBindingNavigator1.CountItem = bindingNavigatorCountItem;
            infraBindingNavigator1.DeleteItem = bindingNavigatorDeleteItem;
            infraBindingNavigator1.Dock = System.Windows.Forms.DockStyle.None;
            infraBindingNavigator1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            bindingNavigatorMoveFirstItem,
            bindingNavigatorMovePreviousItem,
            bindingNavigatorSeparator,
            bindingNavigatorPositionItem,
            bindingNavigatorCountItem,
            bindingNavigatorSeparator1,
            bindingNavigatorMoveNextItem,
            bindingNavigatorMoveLastItem});
            infraBindingNavigator1.Location = new System.Drawing.Point(98, 24);
            infraBindingNavigator1.MoveFirstItem = bindingNavigatorMoveFirstItem;
            infraBindingNavigator1.MoveLastItem = bindingNavigatorMoveLastItem;
            infraBindingNavigator1.MoveNextItem = bindingNavigatorMoveNextItem;
            infraBindingNavigator1.MovePreviousItem = bindingNavigatorMovePreviousItem;
            infraBindingNavigator1.Name = "infraBindingNavigator1";
            infraBindingNavigator1.PositionItem = bindingNavigatorPositionItem;
            infraBindingNavigator1.Size = new System.Drawing.Size(203, 25);
            infraBindingNavigator1.TabIndex = 3;
            // 
            // bindingNavigatorAddNewItem
            // 
            bindingNavigatorAddNewItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            bindingNavigatorAddNewItem.Image = ((System.Drawing.Image)(resources.GetObject("bindingNavigatorAddNewItem.Image")));
            bindingNavigatorAddNewItem.Name = "bindingNavigatorAddNewItem";
            bindingNavigatorAddNewItem.RightToLeftAutoMirrorImage = true;
            bindingNavigatorAddNewItem.Size = new System.Drawing.Size(23, 22);
            bindingNavigatorAddNewItem.Text = "Add new";
            bindingNavigatorAddNewItem.ToolTipText = "Dodaj nowy";
            // 
            // bindingNavigatorCountItem
            // 
            bindingNavigatorCountItem.Name = "bindingNavigatorCountItem";
            bindingNavigatorCountItem.Size = new System.Drawing.Size(35, 22);
            bindingNavigatorCountItem.Text = "of {0}";
            bindingNavigatorCountItem.ToolTipText = "Całkowita ilość rekordów";
            // 
            // bindingNavigatorDeleteItem
            // 
            bindingNavigatorDeleteItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            bindingNavigatorDeleteItem.Image = ((System.Drawing.Image)(resources.GetObject("bindingNavigatorDeleteItem.Image")));
            bindingNavigatorDeleteItem.Name = "bindingNavigatorDeleteItem";
            bindingNavigatorDeleteItem.RightToLeftAutoMirrorImage = true;
            bindingNavigatorDeleteItem.Size = new System.Drawing.Size(23, 22);
            bindingNavigatorDeleteItem.Text = "Delete";
            bindingNavigatorDeleteItem.ToolTipText = "Usuń";
            // 
            // bindingNavigatorMoveFirstItem
            // 
            bindingNavigatorMoveFirstItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            bindingNavigatorMoveFirstItem.Image = ((System.Drawing.Image)(resources.GetObject("bindingNavigatorMoveFirstItem.Image")));
            bindingNavigatorMoveFirstItem.Name = "bindingNavigatorMoveFirstItem";
            bindingNavigatorMoveFirstItem.RightToLeftAutoMirrorImage = true;
            bindingNavigatorMoveFirstItem.Size = new System.Drawing.Size(23, 22);
            bindingNavigatorMoveFirstItem.Text = "Move first";
            bindingNavigatorMoveFirstItem.ToolTipText = "Pierwszy rekord";
            // 
            // bindingNavigatorMovePreviousItem
            // 
            bindingNavigatorMovePreviousItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            bindingNavigatorMovePreviousItem.Image = ((System.Drawing.Image)(resources.GetObject("bindingNavigatorMovePreviousItem.Image")));
            bindingNavigatorMovePreviousItem.Name = "bindingNavigatorMovePreviousItem";
            bindingNavigatorMovePreviousItem.RightToLeftAutoMirrorImage = true;
            bindingNavigatorMovePreviousItem.Size = new System.Drawing.Size(23, 22);
            bindingNavigatorMovePreviousItem.Text = "Move previous";
            bindingNavigatorMovePreviousItem.ToolTipText = "Poprzedni rekord";
            // 
            // bindingNavigatorSeparator
            // 
            bindingNavigatorSeparator.Name = "bindingNavigatorSeparator";
            bindingNavigatorSeparator.Size = new System.Drawing.Size(6, 25);
            // 
            // bindingNavigatorPositionItem
            // 
            bindingNavigatorPositionItem.AccessibleName = "Position";
            bindingNavigatorPositionItem.AutoSize = false;
            bindingNavigatorPositionItem.Name = "bindingNavigatorPositionItem";
            bindingNavigatorPositionItem.Size = new System.Drawing.Size(50, 21);
            bindingNavigatorPositionItem.Text = "0";
            bindingNavigatorPositionItem.ToolTipText = "Aktualna pozycja";
            // 
            // bindingNavigatorSeparator1
            // 
            bindingNavigatorSeparator1.Name = "bindingNavigatorSeparator1";
            bindingNavigatorSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // bindingNavigatorMoveNextItem
            // 
            bindingNavigatorMoveNextItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            bindingNavigatorMoveNextItem.Image = ((System.Drawing.Image)(resources.GetObject("bindingNavigatorMoveNextItem.Image")));
            bindingNavigatorMoveNextItem.Name = "bindingNavigatorMoveNextItem";
            bindingNavigatorMoveNextItem.RightToLeftAutoMirrorImage = true;
            bindingNavigatorMoveNextItem.Size = new System.Drawing.Size(23, 22);
            bindingNavigatorMoveNextItem.Text = "Move next";
            bindingNavigatorMoveNextItem.ToolTipText = "Następny rekord";
            // 
            // bindingNavigatorMoveLastItem
            // 
            bindingNavigatorMoveLastItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            bindingNavigatorMoveLastItem.Image = ((System.Drawing.Image)(resources.GetObject("bindingNavigatorMoveLastItem.Image")));
            bindingNavigatorMoveLastItem.Name = "bindingNavigatorMoveLastItem";
            bindingNavigatorMoveLastItem.RightToLeftAutoMirrorImage = true;
            bindingNavigatorMoveLastItem.Size = new System.Drawing.Size(23, 22);
            bindingNavigatorMoveLastItem.Text = "Move last";
            bindingNavigatorMoveLastItem.ToolTipText = "Ostatni rekord";
            // 
            // bindingNavigatorSeparator2
            // 
            bindingNavigatorSeparator2.Name = "bindingNavigatorSeparator2";
            bindingNavigatorSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // infraCombo1
            // 
            infraCombo1._NazwaPola = "";
            infraCombo1._PierwszaWartosc = -1;
            infraCombo1._Wymagane = true;
            infraCombo1.BtnSzukajVisible = true;
            infraCombo1.DataSource = bds;
            infraCombo1.DisplayMember = "TKursuBank";
            infraCombo1.FormattingEnabled = true;
            infraCombo1.Location = new System.Drawing.Point(6, 16);
            infraCombo1.Name = "infraCombo1";
            infraCombo1.NullText = null;
            infraCombo1.ReadOnlyBackColor = System.Drawing.SystemColors.Control;
            infraCombo1.ReadOnlyForeColor = System.Drawing.SystemColors.WindowText;
            infraCombo1.Size = new System.Drawing.Size(160, 21);
            infraCombo1.TabIndex = 0;
            infraCombo1.ValueMember = "TKursuBank";
            // 
            // FrmXTabKursowWalut
            // 
            AcceptButton = btnOK;
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(835, 540);
            Controls.Add(toolStripContainer1);
            MainMenuStrip = menuStrip1;
            Name = "FrmXTabKursowWalut";
            Text = "Tabela kursów walut";
            Load += new System.EventHandler(FrmXTabKursowWalut_Load);
            Shown += new System.EventHandler(FrmXTabKursowWalut_Shown);
            toolStripContainer1.BottomToolStripPanel.ResumeLayout(false);
            toolStripContainer1.BottomToolStripPanel.PerformLayout();
            toolStripContainer1.ContentPanel.ResumeLayout(false);
            toolStripContainer1.TopToolStripPanel.ResumeLayout(false);
            toolStripContainer1.TopToolStripPanel.PerformLayout();
            toolStripContainer1.ResumeLayout(false);
            toolStripContainer1.PerformLayout();
            statusStrip3.ResumeLayout(false);
            statusStrip3.PerformLayout();
            statusStrip2.ResumeLayout(false);
            statusStrip2.PerformLayout();
            statusStrip1.ResumeLayout(false);
            statusStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(dg)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(bdsKursy)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(bds)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(ds)).EndInit();
            panel1.ResumeLayout(false);
            grbBank.ResumeLayout(false);
            grbBank.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(bdsDaty)).EndInit();
            menuStrip1.ResumeLayout(false);
            menuStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(infraBindingNavigator1)).EndInit();
            infraBindingNavigator1.ResumeLayout(false);
            infraBindingNavigator1.PerformLayout();
            ResumeLayout(false);
        }

        private System.Windows.Forms.ToolStripContainer toolStripContainer1;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.GroupBox grbBank;
        private System.Windows.Forms.TextBox txtBank;
        private Infra.Formy.InfraCombo cmbBank;
        private System.Windows.Forms.ToolStripMenuItem walutyToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem mitTabelaBanki;
        private System.Windows.Forms.ToolStripMenuItem mitWykazWalut;
        private Infra.Formy.InfraWordExcelToolStrip infraWordExcelToolStrip1;
        private Infra.Formy.InfraBindingNavigator infraBindingNavigator1;
        private System.Windows.Forms.ToolStripButton bindingNavigatorAddNewItem;
        private System.Windows.Forms.ToolStripLabel bindingNavigatorCountItem;
        private System.Windows.Forms.ToolStripButton bindingNavigatorDeleteItem;
        private System.Windows.Forms.ToolStripButton bindingNavigatorMoveFirstItem;
        private System.Windows.Forms.ToolStripButton bindingNavigatorMovePreviousItem;
        private System.Windows.Forms.ToolStripSeparator bindingNavigatorSeparator;
        private System.Windows.Forms.ToolStripTextBox bindingNavigatorPositionItem;
        private System.Windows.Forms.ToolStripSeparator bindingNavigatorSeparator1;
        private System.Windows.Forms.ToolStripButton bindingNavigatorMoveNextItem;
        private System.Windows.Forms.ToolStripButton bindingNavigatorMoveLastItem;
        private System.Windows.Forms.ToolStripSeparator bindingNavigatorSeparator2;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private Infra.Formy.InfraFormExtender infraFormExtender1;
        private Infra.Formy.InfraFlexGrid dg;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnAktualizacja;
        private DSXTabKursowWalut ds;
        private System.Windows.Forms.BindingSource bds;
        private Infra.Formy.InfraCombo infraCombo1;
        private System.Windows.Forms.BindingSource bdsKursy;
        private System.Windows.Forms.StatusStrip statusStrip2;
        private System.Windows.Forms.ToolStripStatusLabel lblLink;
        private System.Windows.Forms.ToolStripStatusLabel lblStatus;
        private System.Windows.Forms.ComboBox cmbData;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.BindingSource bdsDaty;
        private System.Windows.Forms.StatusStrip statusStrip3;
        private System.Windows.Forms.ToolStripStatusLabel lblDaty;
        private System.Windows.Forms.Button btnOK;
    }
}
