namespace Infra.KP.Alerty.Widok
{
    partial class FrmKPKUPiCKontrola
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmKPKUPiCKontrola));
            this.toolStripContainer1 = new System.Windows.Forms.ToolStripContainer();
            this.infraFlexGrid1 = new Infra.Formy.InfraFlexGrid();
            this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this.dskpAlerty = new DSKPAlerty();
            this.panel1 = new System.Windows.Forms.Panel();
            this.chkAutoSprawdzPoZalogowaniu = new System.Windows.Forms.CheckBox();
            this.btnEMail = new System.Windows.Forms.Button();
            this.infraForm5Buttons1 = new Infra.Formy.InfraForm5Buttons();
            this.filterCheckBox1 = new Infra.Formy.FilterCheckBox();
            this.infraWordExcelToolStrip1 = new Infra.Formy.InfraWordExcelToolStrip();
            this.infraBindingNavigator1 = new Infra.Formy.InfraBindingNavigator();
            this.bindingNavigatorCountItem = new System.Windows.Forms.ToolStripLabel();
            this.bindingNavigatorMoveFirstItem = new System.Windows.Forms.ToolStripButton();
            this.bindingNavigatorMovePreviousItem = new System.Windows.Forms.ToolStripButton();
            this.bindingNavigatorSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.bindingNavigatorPositionItem = new System.Windows.Forms.ToolStripTextBox();
            this.bindingNavigatorSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.bindingNavigatorMoveNextItem = new System.Windows.Forms.ToolStripButton();
            this.bindingNavigatorMoveLastItem = new System.Windows.Forms.ToolStripButton();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.toolStripContainer1.ContentPanel.SuspendLayout();
            this.toolStripContainer1.TopToolStripPanel.SuspendLayout();
            this.toolStripContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.infraFlexGrid1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dskpAlerty)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.infraBindingNavigator1)).BeginInit();
            this.infraBindingNavigator1.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStripContainer1
            // 
            this.toolStripContainer1.ContentPanel.Controls.Add(this.infraFlexGrid1);
            this.toolStripContainer1.ContentPanel.Controls.Add(this.panel1);
            this.toolStripContainer1.ContentPanel.Size = new System.Drawing.Size(714, 393);
            this.toolStripContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.toolStripContainer1.Location = new System.Drawing.Point(0, 0);
            this.toolStripContainer1.Name = "toolStripContainer1";
            this.toolStripContainer1.Size = new System.Drawing.Size(714, 418);
            this.toolStripContainer1.TabIndex = 0;
            this.toolStripContainer1.Text = "toolStripContainer1";
            this.toolStripContainer1.TopToolStripPanel.Controls.Add(this.infraWordExcelToolStrip1);
            this.toolStripContainer1.TopToolStripPanel.Controls.Add(this.infraBindingNavigator1);
            // 
            // infraFlexGrid1
            // 
            this.infraFlexGrid1.AutoSearchDelay = 5D;
            this.infraFlexGrid1.ColumnInfo = resources.GetString("infraFlexGrid1.ColumnInfo");
            this.infraFlexGrid1.DataSource = this.bindingSource1;
            this.infraFlexGrid1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.infraFlexGrid1.FiltrIgnorujKolumne = null;
            this.infraFlexGrid1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.infraFlexGrid1.KeyActionEnter = C1.Win.C1FlexGrid.KeyActionEnum.None;
            this.infraFlexGrid1.KeyActionTab = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcrossOut;
            this.infraFlexGrid1.Location = new System.Drawing.Point(0, 0);
            this.infraFlexGrid1.Name = "infraFlexGrid1";
            this.infraFlexGrid1.OriginalFilter = "";
            this.infraFlexGrid1.Rows.Count = 2;
            this.infraFlexGrid1.Rows.DefaultSize = 17;
            this.infraFlexGrid1.Rows.Fixed = 2;
            this.infraFlexGrid1.Size = new System.Drawing.Size(714, 357);
            this.infraFlexGrid1.StyleInfo = resources.GetString("infraFlexGrid1.StyleInfo");
            this.infraFlexGrid1.TabIndex = 1;
            this.infraFlexGrid1.BeforeScroll += new C1.Win.C1FlexGrid.RangeEventHandler(this.infraFlexGrid1_BeforeScroll);
            this.infraFlexGrid1.AfterScroll += new C1.Win.C1FlexGrid.RangeEventHandler(this.infraFlexGrid1_AfterScroll);
            // 
            // bindingSource1
            // 
            this.bindingSource1.DataMember = "KPKUPiCKontrolaView";
            this.bindingSource1.DataSource = this.dskpAlerty;
            this.bindingSource1.Filter = "";
            // 
            // dskpAlerty
            // 
            this.dskpAlerty.DataSetName = "DSKPAlerty";
            this.dskpAlerty.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.chkAutoSprawdzPoZalogowaniu);
            this.panel1.Controls.Add(this.btnEMail);
            this.panel1.Controls.Add(this.infraForm5Buttons1);
            this.panel1.Controls.Add(this.filterCheckBox1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 357);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(714, 36);
            this.panel1.TabIndex = 0;
            // 
            // chkAutoSprawdzPoZalogowaniu
            // 
            this.chkAutoSprawdzPoZalogowaniu.AutoSize = true;
            this.chkAutoSprawdzPoZalogowaniu.Location = new System.Drawing.Point(79, 10);
            this.chkAutoSprawdzPoZalogowaniu.Name = "chkAutoSprawdzPoZalogowaniu";
            this.chkAutoSprawdzPoZalogowaniu.Size = new System.Drawing.Size(249, 17);
            this.chkAutoSprawdzPoZalogowaniu.TabIndex = 3;
            this.chkAutoSprawdzPoZalogowaniu.Text = "Automatycznie sprawdzaj po moim zalogowaniu";
            this.toolTip1.SetToolTip(this.chkAutoSprawdzPoZalogowaniu, "Czy automatycznie wykonywać kontrolę umów po zalaogwaniu użytkownika do systemu");
            this.chkAutoSprawdzPoZalogowaniu.UseVisualStyleBackColor = true;
            this.chkAutoSprawdzPoZalogowaniu.CheckedChanged += new System.EventHandler(this.chkAutoSprawdzPoZalogowaniu_CheckedChanged);
            // 
            // btnEMail
            // 
            this.btnEMail.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnEMail.Image = global::Infra.KP.Properties.Resources.email;
            this.btnEMail.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnEMail.Location = new System.Drawing.Point(611, 6);
            this.btnEMail.Name = "btnEMail";
            this.btnEMail.Size = new System.Drawing.Size(100, 23);
            this.btnEMail.TabIndex = 2;
            this.btnEMail.Text = "&Wyślij e-mail";
            this.btnEMail.UseVisualStyleBackColor = true;
            this.btnEMail.Click += new System.EventHandler(this.btnEMail_Click);
            // 
            // infraForm5Buttons1
            // 
            this.infraForm5Buttons1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            // 
            // 
            // 
            this.infraForm5Buttons1.BtnDopisz.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.infraForm5Buttons1.BtnDopisz.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.infraForm5Buttons1.BtnDopisz.ImageIndex = 1;
            this.infraForm5Buttons1.BtnDopisz.Location = new System.Drawing.Point(80, 6);
            this.infraForm5Buttons1.BtnDopisz.Margin = new System.Windows.Forms.Padding(6, 0, 0, 0);
            this.infraForm5Buttons1.BtnDopisz.Name = "btnDopisz";
            this.infraForm5Buttons1.BtnDopisz.TabIndex = 2;
            this.infraForm5Buttons1.BtnDopisz.Text = "&Dopisz";
            this.infraForm5Buttons1.BtnDopisz.UseVisualStyleBackColor = true;
            this.infraForm5Buttons1.BtnDopisz.Visible = false;
            // 
            // 
            // 
            this.infraForm5Buttons1.BtnDrukuj.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.infraForm5Buttons1.BtnDrukuj.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.infraForm5Buttons1.BtnDrukuj.ImageIndex = 4;
            this.infraForm5Buttons1.BtnDrukuj.Location = new System.Drawing.Point(323, 0);
            this.infraForm5Buttons1.BtnDrukuj.Margin = new System.Windows.Forms.Padding(6, 0, 0, 0);
            this.infraForm5Buttons1.BtnDrukuj.Name = "btnDrukuj";
            this.infraForm5Buttons1.BtnDrukuj.TabIndex = 5;
            this.infraForm5Buttons1.BtnDrukuj.Text = "D&rukuj";
            this.infraForm5Buttons1.BtnDrukuj.UseVisualStyleBackColor = true;
            // 
            // 
            // 
            this.infraForm5Buttons1.BtnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.infraForm5Buttons1.BtnOk.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.infraForm5Buttons1.BtnOk.ImageIndex = 0;
            this.infraForm5Buttons1.BtnOk.Location = new System.Drawing.Point(80, 6);
            this.infraForm5Buttons1.BtnOk.Margin = new System.Windows.Forms.Padding(0);
            this.infraForm5Buttons1.BtnOk.Name = "btnOk";
            this.infraForm5Buttons1.BtnOk.TabIndex = 1;
            this.infraForm5Buttons1.BtnOk.Text = "&OK";
            this.infraForm5Buttons1.BtnOk.UseVisualStyleBackColor = true;
            this.infraForm5Buttons1.BtnOk.Visible = false;
            this.infraForm5Buttons1.BtnOkVisible = false;
            // 
            // 
            // 
            this.infraForm5Buttons1.BtnUsun.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.infraForm5Buttons1.BtnUsun.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.infraForm5Buttons1.BtnUsun.ImageIndex = 3;
            this.infraForm5Buttons1.BtnUsun.Location = new System.Drawing.Point(242, 6);
            this.infraForm5Buttons1.BtnUsun.Margin = new System.Windows.Forms.Padding(6, 0, 0, 0);
            this.infraForm5Buttons1.BtnUsun.Name = "btnUsun";
            this.infraForm5Buttons1.BtnUsun.TabIndex = 4;
            this.infraForm5Buttons1.BtnUsun.Text = "&Usuń";
            this.infraForm5Buttons1.BtnUsun.UseVisualStyleBackColor = true;
            this.infraForm5Buttons1.BtnUsun.Visible = false;
            // 
            // 
            // 
            this.infraForm5Buttons1.BtnZmien.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.infraForm5Buttons1.BtnZmien.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.infraForm5Buttons1.BtnZmien.ImageIndex = 2;
            this.infraForm5Buttons1.BtnZmien.Location = new System.Drawing.Point(242, 0);
            this.infraForm5Buttons1.BtnZmien.Margin = new System.Windows.Forms.Padding(6, 0, 0, 0);
            this.infraForm5Buttons1.BtnZmien.Name = "btnZmien";
            this.infraForm5Buttons1.BtnZmien.TabIndex = 3;
            this.infraForm5Buttons1.BtnZmien.Text = "&Zmień";
            this.infraForm5Buttons1.BtnZmien.UseVisualStyleBackColor = true;
            this.infraForm5Buttons1.Location = new System.Drawing.Point(206, 6);
            this.infraForm5Buttons1.Margin = new System.Windows.Forms.Padding(0);
            this.infraForm5Buttons1.Name = "infraForm5Buttons1";
            this.infraForm5Buttons1.Size = new System.Drawing.Size(398, 23);
            this.infraForm5Buttons1.TabIndex = 1;
            this.infraForm5Buttons1.ZmienClick += new System.EventHandler(this.infraForm5Buttons1_ZmienClick);
            this.infraForm5Buttons1.DrukujClick += new System.EventHandler(this.infraForm5Buttons1_DrukujClick);
            // 
            // filterCheckBox1
            // 
            this.filterCheckBox1.AutoSize = true;
            this.filterCheckBox1.Grid = this.infraFlexGrid1;
            this.filterCheckBox1.Location = new System.Drawing.Point(12, 10);
            this.filterCheckBox1.Name = "filterCheckBox1";
            this.filterCheckBox1.Size = new System.Drawing.Size(42, 17);
            this.filterCheckBox1.TabIndex = 0;
            this.filterCheckBox1.TabStop = false;
            this.filterCheckBox1.Text = "&Filtr";
            this.filterCheckBox1.UseVisualStyleBackColor = true;
            // 
            // infraWordExcelToolStrip1
            // 
            this.infraWordExcelToolStrip1._Grid = this.infraFlexGrid1;
            this.infraWordExcelToolStrip1.Dock = System.Windows.Forms.DockStyle.None;
            this.infraWordExcelToolStrip1.Location = new System.Drawing.Point(3, 0);
            this.infraWordExcelToolStrip1.Name = "infraWordExcelToolStrip1";
            this.infraWordExcelToolStrip1.Size = new System.Drawing.Size(64, 25);
            this.infraWordExcelToolStrip1.TabIndex = 1;
            this.infraWordExcelToolStrip1.RefreshClick += new Infra.Formy.InfraWordExcelToolStrip.ToolStripButtonClick(this.infraWordExcelToolStrip1_RefreshClick);
            // 
            // infraBindingNavigator1
            // 
            this.infraBindingNavigator1.AddNewItem = null;
            this.infraBindingNavigator1.BindingSource = this.bindingSource1;
            this.infraBindingNavigator1.CountItem = this.bindingNavigatorCountItem;
            this.infraBindingNavigator1.CountItemFormat = "z {0}";
            this.infraBindingNavigator1.DeleteItem = null;
            this.infraBindingNavigator1.Dock = System.Windows.Forms.DockStyle.None;
            this.infraBindingNavigator1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.bindingNavigatorMoveFirstItem,
            this.bindingNavigatorMovePreviousItem,
            this.bindingNavigatorSeparator,
            this.bindingNavigatorPositionItem,
            this.bindingNavigatorCountItem,
            this.bindingNavigatorSeparator1,
            this.bindingNavigatorMoveNextItem,
            this.bindingNavigatorMoveLastItem});
            this.infraBindingNavigator1.Location = new System.Drawing.Point(67, 0);
            this.infraBindingNavigator1.MoveFirstItem = this.bindingNavigatorMoveFirstItem;
            this.infraBindingNavigator1.MoveLastItem = this.bindingNavigatorMoveLastItem;
            this.infraBindingNavigator1.MoveNextItem = this.bindingNavigatorMoveNextItem;
            this.infraBindingNavigator1.MovePreviousItem = this.bindingNavigatorMovePreviousItem;
            this.infraBindingNavigator1.Name = "infraBindingNavigator1";
            this.infraBindingNavigator1.PositionItem = this.bindingNavigatorPositionItem;
            this.infraBindingNavigator1.Size = new System.Drawing.Size(197, 25);
            this.infraBindingNavigator1.TabIndex = 0;
            // 
            // bindingNavigatorCountItem
            // 
            this.bindingNavigatorCountItem.Name = "bindingNavigatorCountItem";
            this.bindingNavigatorCountItem.Size = new System.Drawing.Size(29, 22);
            this.bindingNavigatorCountItem.Text = "z {0}";
            this.bindingNavigatorCountItem.ToolTipText = "Całkowita ilość rekordów";
            // 
            // bindingNavigatorMoveFirstItem
            // 
            this.bindingNavigatorMoveFirstItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.bindingNavigatorMoveFirstItem.Image = ((System.Drawing.Image)(resources.GetObject("bindingNavigatorMoveFirstItem.Image")));
            this.bindingNavigatorMoveFirstItem.Name = "bindingNavigatorMoveFirstItem";
            this.bindingNavigatorMoveFirstItem.RightToLeftAutoMirrorImage = true;
            this.bindingNavigatorMoveFirstItem.Size = new System.Drawing.Size(23, 22);
            this.bindingNavigatorMoveFirstItem.Text = "Move first";
            this.bindingNavigatorMoveFirstItem.ToolTipText = "Pierwszy rekord";
            // 
            // bindingNavigatorMovePreviousItem
            // 
            this.bindingNavigatorMovePreviousItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.bindingNavigatorMovePreviousItem.Image = ((System.Drawing.Image)(resources.GetObject("bindingNavigatorMovePreviousItem.Image")));
            this.bindingNavigatorMovePreviousItem.Name = "bindingNavigatorMovePreviousItem";
            this.bindingNavigatorMovePreviousItem.RightToLeftAutoMirrorImage = true;
            this.bindingNavigatorMovePreviousItem.Size = new System.Drawing.Size(23, 22);
            this.bindingNavigatorMovePreviousItem.Text = "Move previous";
            this.bindingNavigatorMovePreviousItem.ToolTipText = "Poprzedni rekord";
            // 
            // bindingNavigatorSeparator
            // 
            this.bindingNavigatorSeparator.Name = "bindingNavigatorSeparator";
            this.bindingNavigatorSeparator.Size = new System.Drawing.Size(6, 25);
            // 
            // bindingNavigatorPositionItem
            // 
            this.bindingNavigatorPositionItem.AccessibleName = "Position";
            this.bindingNavigatorPositionItem.AutoSize = false;
            this.bindingNavigatorPositionItem.Name = "bindingNavigatorPositionItem";
            this.bindingNavigatorPositionItem.Size = new System.Drawing.Size(50, 23);
            this.bindingNavigatorPositionItem.Text = "0";
            this.bindingNavigatorPositionItem.ToolTipText = "Aktualna pozycja";
            // 
            // bindingNavigatorSeparator1
            // 
            this.bindingNavigatorSeparator1.Name = "bindingNavigatorSeparator1";
            this.bindingNavigatorSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // bindingNavigatorMoveNextItem
            // 
            this.bindingNavigatorMoveNextItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.bindingNavigatorMoveNextItem.Image = ((System.Drawing.Image)(resources.GetObject("bindingNavigatorMoveNextItem.Image")));
            this.bindingNavigatorMoveNextItem.Name = "bindingNavigatorMoveNextItem";
            this.bindingNavigatorMoveNextItem.RightToLeftAutoMirrorImage = true;
            this.bindingNavigatorMoveNextItem.Size = new System.Drawing.Size(23, 22);
            this.bindingNavigatorMoveNextItem.Text = "Move next";
            this.bindingNavigatorMoveNextItem.ToolTipText = "Następny rekord";
            // 
            // bindingNavigatorMoveLastItem
            // 
            this.bindingNavigatorMoveLastItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.bindingNavigatorMoveLastItem.Image = ((System.Drawing.Image)(resources.GetObject("bindingNavigatorMoveLastItem.Image")));
            this.bindingNavigatorMoveLastItem.Name = "bindingNavigatorMoveLastItem";
            this.bindingNavigatorMoveLastItem.RightToLeftAutoMirrorImage = true;
            this.bindingNavigatorMoveLastItem.Size = new System.Drawing.Size(23, 22);
            this.bindingNavigatorMoveLastItem.Text = "Move last";
            this.bindingNavigatorMoveLastItem.ToolTipText = "Ostatni rekord";
            // 
            // FrmKPKUPiCKontrola
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(714, 418);
            this.Controls.Add(this.toolStripContainer1);
            this.Name = "FrmKPKUPiCKontrola";
            this.Text = "Wyniki kontroli umów o pracę - pracownicy operatora";
            this.toolStripContainer1.ContentPanel.ResumeLayout(false);
            this.toolStripContainer1.TopToolStripPanel.ResumeLayout(false);
            this.toolStripContainer1.TopToolStripPanel.PerformLayout();
            this.toolStripContainer1.ResumeLayout(false);
            this.toolStripContainer1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.infraFlexGrid1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dskpAlerty)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.infraBindingNavigator1)).EndInit();
            this.infraBindingNavigator1.ResumeLayout(false);
            this.infraBindingNavigator1.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.ToolStripContainer toolStripContainer1;
        private Infra.Formy.InfraFlexGrid infraFlexGrid1;
        private System.Windows.Forms.Panel panel1;
        private DSKPAlerty dskpAlerty;
        private System.Windows.Forms.BindingSource bindingSource1;
        private Infra.Formy.InfraBindingNavigator infraBindingNavigator1;
        private System.Windows.Forms.ToolStripLabel bindingNavigatorCountItem;
        private System.Windows.Forms.ToolStripButton bindingNavigatorMoveFirstItem;
        private System.Windows.Forms.ToolStripButton bindingNavigatorMovePreviousItem;
        private System.Windows.Forms.ToolStripSeparator bindingNavigatorSeparator;
        private System.Windows.Forms.ToolStripTextBox bindingNavigatorPositionItem;
        private System.Windows.Forms.ToolStripSeparator bindingNavigatorSeparator1;
        private System.Windows.Forms.ToolStripButton bindingNavigatorMoveNextItem;
        private System.Windows.Forms.ToolStripButton bindingNavigatorMoveLastItem;
        private System.Windows.Forms.Button btnEMail;
        private Infra.Formy.InfraForm5Buttons infraForm5Buttons1;
        private Infra.Formy.FilterCheckBox filterCheckBox1;
        private Infra.Formy.InfraWordExcelToolStrip infraWordExcelToolStrip1;
        private System.Windows.Forms.CheckBox chkAutoSprawdzPoZalogowaniu;
        private System.Windows.Forms.ToolTip toolTip1;
    }
}
