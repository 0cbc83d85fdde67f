namespace Infra.Licencje
  {
  public partial class FrmNLicencje {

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
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmNLicencje));
      this.panel1 = new System.Windows.Forms.Panel();
      this.btnDrukuj = new Infra.Formy.DropDownButton();
      this.infraForm4Buttons1 = new Infra.Formy.InfraForm4Buttons();
      this.filterCheckBox1 = new Infra.Formy.FilterCheckBox();
      this.dgMain = new Infra.Formy.InfraFlexGrid();
      this.bds = new System.Windows.Forms.BindingSource(this.components);
      this.ds = new Infra.Licencje.DSNLicencje();
      this.infraFormExtender1 = new Infra.Formy.InfraFormExtender(this.components);
      this.toolStripContainer1 = new System.Windows.Forms.ToolStripContainer();
      this.menuStrip1 = new System.Windows.Forms.MenuStrip();
      this.plikToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.generujLicencjęToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.wyświetlLicencjęToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
      this.drukujWykazlicencjiToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.drukujWykazlicencjiPrzekazanychFirmieToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.słownikiToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.słownikfirmToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.słowniksystemówToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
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
      this.fbdFolder = new System.Windows.Forms.FolderBrowserDialog();
      this.report = new C1.Win.C1Report.C1Report();
      this.report2 = new C1.Win.C1Report.C1Report();
      this.panel1.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.dgMain)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.bds)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.ds)).BeginInit();
      this.toolStripContainer1.ContentPanel.SuspendLayout();
      this.toolStripContainer1.TopToolStripPanel.SuspendLayout();
      this.toolStripContainer1.SuspendLayout();
      this.menuStrip1.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.infraBindingNavigator1)).BeginInit();
      this.infraBindingNavigator1.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.report)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.report2)).BeginInit();
      this.SuspendLayout();
      // 
      // panel1
      // 
      this.panel1.Controls.Add(this.btnDrukuj);
      this.panel1.Controls.Add(this.infraForm4Buttons1);
      this.panel1.Controls.Add(this.filterCheckBox1);
      this.panel1.Controls.Add(this.infraFormExtender1);
      this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.panel1.Location = new System.Drawing.Point(0, 445);
      this.panel1.Name = "panel1";
      this.panel1.Size = new System.Drawing.Size(731, 32);
      this.panel1.TabIndex = 0;
      // 
      // btnDrukuj
      // 
      this.btnDrukuj.ButtonText = "Drukuj";
      this.btnDrukuj.Commands = new string[] {
        "Drukuj wykaz licencji",
        "Drukuj wykaz licencji dla firmy"};
      this.btnDrukuj.Location = new System.Drawing.Point(653, 4);
      this.btnDrukuj.Name = "btnDrukuj";
      this.btnDrukuj.Size = new System.Drawing.Size(75, 24);
      this.btnDrukuj.TabIndex = 2;
      this.btnDrukuj.CommandClick += new Infra.Formy.DropDownButton.DropDownClick(this.btnDrukuj_CommandClick);
      // 
      // infraForm4Buttons1
      // 
      this.infraForm4Buttons1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
      this.infraForm4Buttons1.BtnOkVisible = false;
      this.infraForm4Buttons1.Location = new System.Drawing.Point(328, 4);
      this.infraForm4Buttons1.Name = "infraForm4Buttons1";
      this.infraForm4Buttons1.Size = new System.Drawing.Size(319, 24);
      this.infraForm4Buttons1.TabIndex = 1;
      this.infraForm4Buttons1.UsunClick += new System.EventHandler(this.infraForm4Buttons1_UsunClick);
      this.infraForm4Buttons1.ZmienClick += new System.EventHandler(this.infraForm4Buttons1_ZmienClick);
      this.infraForm4Buttons1.DopiszClick += new System.EventHandler(this.infraForm4Buttons1_DopiszClick);
      this.infraForm4Buttons1.OkClick += new System.EventHandler(this.infraForm4Buttons1_OkClick);
      // 
      // filterCheckBox1
      // 
      this.filterCheckBox1.AutoSize = true;
      this.filterCheckBox1.Grid = this.dgMain;
      this.filterCheckBox1.Location = new System.Drawing.Point(3, 9);
      this.filterCheckBox1.Name = "filterCheckBox1";
      this.filterCheckBox1.Size = new System.Drawing.Size(42, 17);
      this.filterCheckBox1.TabIndex = 0;
      this.filterCheckBox1.Text = "Filtr";
      this.filterCheckBox1.UseVisualStyleBackColor = true;
      // 
      // dgMain
      // 
      this.dgMain.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
      this.dgMain.AutoSearchDelay = 5D;
      this.dgMain.ColumnInfo = resources.GetString("dgMain.ColumnInfo");
      this.dgMain.Cursor = System.Windows.Forms.Cursors.Default;
      this.dgMain.DataSource = this.bds;
      this.dgMain.Dock = System.Windows.Forms.DockStyle.Fill;
      this.dgMain.DrawMode = C1.Win.C1FlexGrid.DrawModeEnum.OwnerDraw;
      this.dgMain.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
      this.dgMain.Location = new System.Drawing.Point(0, 0);
      this.dgMain.Name = "dgMain";
      this.dgMain.Rows.Count = 2;
      this.dgMain.Rows.DefaultSize = 17;
      this.dgMain.Rows.Fixed = 2;
      this.dgMain.Size = new System.Drawing.Size(731, 445);
      this.dgMain.StyleInfo = resources.GetString("dgMain.StyleInfo");
      this.dgMain.TabIndex = 0;
      this.dgMain.Tree.Column = 2;
      this.dgMain.Tree.Style = C1.Win.C1FlexGrid.TreeStyleFlags.Complete;
      this.dgMain.OwnerDrawCell += new C1.Win.C1FlexGrid.OwnerDrawCellEventHandler(this.dgMain_OwnerDrawCell);
      // 
      // bds
      // 
      this.bds.DataMember = "Licencje";
      this.bds.DataSource = this.ds;
      // 
      // ds
      // 
      this.ds.DataSetName = "DSNLicencje";
      this.ds.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
      // 
      // infraFormExtender1
      // 
      this.infraFormExtender1.Location = new System.Drawing.Point(148, 12);
      this.infraFormExtender1.Name = "infraFormExtender1";
      this.infraFormExtender1.Size = new System.Drawing.Size(446, 16);
      this.infraFormExtender1.SupressKeyEvents = false;
      this.infraFormExtender1.TabIndex = 1;
      // 
      // toolStripContainer1
      // 
      // 
      // toolStripContainer1.ContentPanel
      // 
      this.toolStripContainer1.ContentPanel.Controls.Add(this.dgMain);
      this.toolStripContainer1.ContentPanel.Controls.Add(this.panel1);
      this.toolStripContainer1.ContentPanel.Size = new System.Drawing.Size(731, 477);
      this.toolStripContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.toolStripContainer1.Location = new System.Drawing.Point(0, 0);
      this.toolStripContainer1.Name = "toolStripContainer1";
      this.toolStripContainer1.Size = new System.Drawing.Size(731, 526);
      this.toolStripContainer1.TabIndex = 2;
      this.toolStripContainer1.Text = "toolStripContainer1";
      // 
      // toolStripContainer1.TopToolStripPanel
      // 
      this.toolStripContainer1.TopToolStripPanel.Controls.Add(this.menuStrip1);
      this.toolStripContainer1.TopToolStripPanel.Controls.Add(this.infraWordExcelToolStrip1);
      this.toolStripContainer1.TopToolStripPanel.Controls.Add(this.infraBindingNavigator1);
      // 
      // menuStrip1
      // 
      this.menuStrip1.Dock = System.Windows.Forms.DockStyle.None;
      this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.plikToolStripMenuItem,
            this.słownikiToolStripMenuItem});
      this.menuStrip1.Location = new System.Drawing.Point(0, 0);
      this.menuStrip1.Name = "menuStrip1";
      this.menuStrip1.Size = new System.Drawing.Size(731, 24);
      this.menuStrip1.TabIndex = 0;
      this.menuStrip1.Text = "menuStrip1";
      // 
      // plikToolStripMenuItem
      // 
      this.plikToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.generujLicencjęToolStripMenuItem,
            this.wyświetlLicencjęToolStripMenuItem,
            this.toolStripSeparator1,
            this.drukujWykazlicencjiToolStripMenuItem,
            this.drukujWykazlicencjiPrzekazanychFirmieToolStripMenuItem});
      this.plikToolStripMenuItem.Name = "plikToolStripMenuItem";
      this.plikToolStripMenuItem.Size = new System.Drawing.Size(34, 20);
      this.plikToolStripMenuItem.Text = "&Plik";
      // 
      // generujLicencjęToolStripMenuItem
      // 
      this.generujLicencjęToolStripMenuItem.Name = "generujLicencjęToolStripMenuItem";
      this.generujLicencjęToolStripMenuItem.Size = new System.Drawing.Size(281, 22);
      this.generujLicencjęToolStripMenuItem.Text = "&Generuj licencję";
      this.generujLicencjęToolStripMenuItem.Click += new System.EventHandler(this.generujLicencjęToolStripMenuItem_Click);
      // 
      // wyświetlLicencjęToolStripMenuItem
      // 
      this.wyświetlLicencjęToolStripMenuItem.Name = "wyświetlLicencjęToolStripMenuItem";
      this.wyświetlLicencjęToolStripMenuItem.Size = new System.Drawing.Size(281, 22);
      this.wyświetlLicencjęToolStripMenuItem.Text = "&Wyświetl licencję";
      this.wyświetlLicencjęToolStripMenuItem.Click += new System.EventHandler(this.wyświetlLicencjęToolStripMenuItem_Click);
      // 
      // toolStripSeparator1
      // 
      this.toolStripSeparator1.Name = "toolStripSeparator1";
      this.toolStripSeparator1.Size = new System.Drawing.Size(278, 6);
      // 
      // drukujWykazlicencjiToolStripMenuItem
      // 
      this.drukujWykazlicencjiToolStripMenuItem.Name = "drukujWykazlicencjiToolStripMenuItem";
      this.drukujWykazlicencjiToolStripMenuItem.Size = new System.Drawing.Size(281, 22);
      this.drukujWykazlicencjiToolStripMenuItem.Text = "&Drukuj wykaz licencji";
      this.drukujWykazlicencjiToolStripMenuItem.Click += new System.EventHandler(this.drukujWykazlicencjiToolStripMenuItem_Click);
      // 
      // drukujWykazlicencjiPrzekazanychFirmieToolStripMenuItem
      // 
      this.drukujWykazlicencjiPrzekazanychFirmieToolStripMenuItem.Name = "drukujWykazlicencjiPrzekazanychFirmieToolStripMenuItem";
      this.drukujWykazlicencjiPrzekazanychFirmieToolStripMenuItem.Size = new System.Drawing.Size(281, 22);
      this.drukujWykazlicencjiPrzekazanychFirmieToolStripMenuItem.Text = "Drukuj wykaz &licencji przekazanych firmie";
      this.drukujWykazlicencjiPrzekazanychFirmieToolStripMenuItem.Click += new System.EventHandler(this.drukujWykazlicencjiPrzekazanychFirmieToolStripMenuItem_Click);
      // 
      // słownikiToolStripMenuItem
      // 
      this.słownikiToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.słownikfirmToolStripMenuItem,
            this.słowniksystemówToolStripMenuItem});
      this.słownikiToolStripMenuItem.Name = "słownikiToolStripMenuItem";
      this.słownikiToolStripMenuItem.Size = new System.Drawing.Size(57, 20);
      this.słownikiToolStripMenuItem.Text = "&Słowniki";
      // 
      // słownikfirmToolStripMenuItem
      // 
      this.słownikfirmToolStripMenuItem.Name = "słownikfirmToolStripMenuItem";
      this.słownikfirmToolStripMenuItem.Size = new System.Drawing.Size(172, 22);
      this.słownikfirmToolStripMenuItem.Text = "Słownik &firm";
      this.słownikfirmToolStripMenuItem.Click += new System.EventHandler(this.słownikfirmToolStripMenuItem_Click);
      // 
      // słowniksystemówToolStripMenuItem
      // 
      this.słowniksystemówToolStripMenuItem.Name = "słowniksystemówToolStripMenuItem";
      this.słowniksystemówToolStripMenuItem.Size = new System.Drawing.Size(172, 22);
      this.słowniksystemówToolStripMenuItem.Text = "Słownik &systemów";
      this.słowniksystemówToolStripMenuItem.Click += new System.EventHandler(this.słowniksystemówToolStripMenuItem_Click);
      // 
      // infraWordExcelToolStrip1
      // 
      this.infraWordExcelToolStrip1._Grid = this.dgMain;
      this.infraWordExcelToolStrip1.Dock = System.Windows.Forms.DockStyle.None;
      this.infraWordExcelToolStrip1.Location = new System.Drawing.Point(3, 24);
      this.infraWordExcelToolStrip1.Name = "infraWordExcelToolStrip1";
      this.infraWordExcelToolStrip1.Size = new System.Drawing.Size(64, 25);
      this.infraWordExcelToolStrip1.TabIndex = 1;
      this.infraWordExcelToolStrip1.RefreshClick += new Infra.Formy.InfraWordExcelToolStrip.ToolStripButtonClick(this.infraWordExcelToolStrip1_RefreshClick);
      // 
      // infraBindingNavigator1
      // 
      this.infraBindingNavigator1.AddNewItem = null;
      this.infraBindingNavigator1.BindingSource = this.bds;
      this.infraBindingNavigator1.CountItem = this.bindingNavigatorCountItem;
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
      this.infraBindingNavigator1.Location = new System.Drawing.Point(67, 24);
      this.infraBindingNavigator1.MoveFirstItem = this.bindingNavigatorMoveFirstItem;
      this.infraBindingNavigator1.MoveLastItem = this.bindingNavigatorMoveLastItem;
      this.infraBindingNavigator1.MoveNextItem = this.bindingNavigatorMoveNextItem;
      this.infraBindingNavigator1.MovePreviousItem = this.bindingNavigatorMovePreviousItem;
      this.infraBindingNavigator1.Name = "infraBindingNavigator1";
      this.infraBindingNavigator1.PositionItem = this.bindingNavigatorPositionItem;
      this.infraBindingNavigator1.Size = new System.Drawing.Size(204, 25);
      this.infraBindingNavigator1.TabIndex = 2;
      // 
      // bindingNavigatorCountItem
      // 
      this.bindingNavigatorCountItem.Name = "bindingNavigatorCountItem";
      this.bindingNavigatorCountItem.Size = new System.Drawing.Size(36, 22);
      this.bindingNavigatorCountItem.Text = "of {0}";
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
      this.bindingNavigatorPositionItem.Size = new System.Drawing.Size(50, 21);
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
      // report
      // 
      this.report.DataSource.DataObject = this.ds;
      this.report.ReportDefinition = resources.GetString("report.ReportDefinition");
      this.report.ReportName = "Raport licencji";
      // 
      // report2
      // 
      this.report2.DataSource.DataObject = this.ds;
      this.report2.ReportDefinition = resources.GetString("report2.ReportDefinition");
      this.report2.ReportName = "Raport licencji";
      // 
      // FrmNLicencje
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(731, 526);
      this.Controls.Add(this.toolStripContainer1);
      this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
      this.MainMenuStrip = this.menuStrip1;
      this.Name = "FrmNLicencje";
      this.Text = "Licencje";
      this.Load += new System.EventHandler(this.FrmLicencje_Load);
      this.panel1.ResumeLayout(false);
      this.panel1.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.dgMain)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.bds)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.ds)).EndInit();
      this.toolStripContainer1.ContentPanel.ResumeLayout(false);
      this.toolStripContainer1.TopToolStripPanel.ResumeLayout(false);
      this.toolStripContainer1.TopToolStripPanel.PerformLayout();
      this.toolStripContainer1.ResumeLayout(false);
      this.toolStripContainer1.PerformLayout();
      this.menuStrip1.ResumeLayout(false);
      this.menuStrip1.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.infraBindingNavigator1)).EndInit();
      this.infraBindingNavigator1.ResumeLayout(false);
      this.infraBindingNavigator1.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.report)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.report2)).EndInit();
      this.ResumeLayout(false);

      }



    private System.Windows.Forms.ToolStripButton bindingNavigatorMoveNextItem;
    private System.Windows.Forms.ToolStripButton bindingNavigatorMoveLastItem;
    private System.Windows.Forms.ToolStripSeparator bindingNavigatorSeparator1;
    private System.Windows.Forms.ToolStripTextBox bindingNavigatorPositionItem;
    private System.Windows.Forms.Panel panel1;
    private Infra.Formy.DropDownButton btnDrukuj;
    private Infra.Formy.InfraForm4Buttons infraForm4Buttons1;
    private Infra.Formy.FilterCheckBox filterCheckBox1;
    private Infra.Formy.InfraFlexGrid dgMain;
    private System.Windows.Forms.BindingSource bds;
    private DSNLicencje ds;
    private Infra.Formy.InfraFormExtender infraFormExtender1;
    private System.Windows.Forms.ToolStripContainer toolStripContainer1;
    private System.Windows.Forms.MenuStrip menuStrip1;
    private Infra.Formy.InfraWordExcelToolStrip infraWordExcelToolStrip1;
    private Infra.Formy.InfraBindingNavigator infraBindingNavigator1;
    private System.Windows.Forms.ToolStripLabel bindingNavigatorCountItem;
    private System.Windows.Forms.ToolStripButton bindingNavigatorMoveFirstItem;
    private System.Windows.Forms.ToolStripButton bindingNavigatorMovePreviousItem;
    private System.Windows.Forms.ToolStripSeparator bindingNavigatorSeparator;
    private System.Windows.Forms.ToolStripMenuItem plikToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem słownikiToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem słownikfirmToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem generujLicencjęToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem wyświetlLicencjęToolStripMenuItem;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
    private System.Windows.Forms.ToolStripMenuItem drukujWykazlicencjiToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem drukujWykazlicencjiPrzekazanychFirmieToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem słowniksystemówToolStripMenuItem;
    private System.Windows.Forms.FolderBrowserDialog fbdFolder;
    private C1.Win.C1Report.C1Report report;
    private C1.Win.C1Report.C1Report report2;
    }
  }
