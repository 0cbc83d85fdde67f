using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Drawing;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using Infra.BD;
using Infra;
using Infra.Formy;
using Infra.Standardy;
using Infra.Reflection;
using Infra.Bezpieczenstwo;
using Infra.GarmeTor;
using Infra.Wydruki;


namespace Wydruki.Wykaz
{
    partial class FrmWykazWydrukow
    {
        private System.ComponentModel.IContainer components;
        private ToolStripContainer toolStripContainer1;
        private Infra.Formy.InfraWordExcelToolStrip WEStrip;
        private Infra.Formy.InfraBindingNavigator BNStrip;
        private ToolStripLabel bindingNavigatorCountItem;
        private ToolStripButton bindingNavigatorMoveFirstItem;
        private ToolStripButton bindingNavigatorMovePreviousItem;
        private ToolStripSeparator bindingNavigatorSeparator;
        private ToolStripTextBox bindingNavigatorPositionItem;
        private ToolStripSeparator bindingNavigatorSeparator1;
        private ToolStripButton bindingNavigatorMoveNextItem;
        private ToolStripButton bindingNavigatorMoveLastItem;
        private Panel panel1;
        private Button btnParametry;
        private Button btnTlumacz;
        private FilterCheckBox chkFiltr;
        private StatusStrip stsStatus;
        private Infra.Formy.DropDownButton btnDrukuj;
        private ToolStripStatusLabel toolStripStatusLabel1;
        private ToolStripStatusLabel lblOpMod;
        private ToolStripStatusLabel lblDCMod;
        private ToolStripStatusLabel toolStripStatusLabel4;
        private ToolStripStatusLabel lblOpZal;
        private ToolStripStatusLabel lblDCZal;
        private Infra.Formy.InfraFlexGrid dgMain;
        private DSWykazWydrukow dsWykaz;

        private BindingSource bdsMain;
        private Infra.Formy.InfraFormExtender infraFormExtender1;
        private ToolStripStatusLabel lblBlokada;
        private CheckBox chkEdytowalne;
        private C1.Win.C1Report.C1Report repRaportWyboru;
        private C1.Win.C1Report.C1Report repOpisKolumn;
        private C1.Win.C1Report.C1Report repNumeryKolumn;
        private C1.Win.C1Report.C1Report repDetale;
        private C1.Win.C1Report.C1Report repFiltr;
        private DSWydrukWykaz dsWydruk;
        private BindingSource bdsWydruk;
        private DSWersje dsWersjeWydruk;
        private BindingSource bdsWersjeWydruk;
        
                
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmWykazWydrukow));
            this.toolStripContainer1 = new System.Windows.Forms.ToolStripContainer();
            this.stsStatus = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.lblOpMod = new System.Windows.Forms.ToolStripStatusLabel();
            this.lblDCMod = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel4 = new System.Windows.Forms.ToolStripStatusLabel();
            this.lblOpZal = new System.Windows.Forms.ToolStripStatusLabel();
            this.lblDCZal = new System.Windows.Forms.ToolStripStatusLabel();
            this.lblBlokada = new System.Windows.Forms.ToolStripStatusLabel();
            this.dgMain = new Infra.Formy.InfraFlexGrid();
            this.bdsMain = new System.Windows.Forms.BindingSource(this.components);
            this.dsWykaz = new DSWykazWydrukow();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnTlumacz = new System.Windows.Forms.Button();
            this.chkEdytowalne = new System.Windows.Forms.CheckBox();
            this.btnParametry = new System.Windows.Forms.Button();
            this.infraFormExtender1 = new Infra.Formy.InfraFormExtender(this.components);
            this.btnDrukuj = new Infra.Formy.DropDownButton();
            this.chkFiltr = new Infra.Formy.FilterCheckBox();
            this.WEStrip = new Infra.Formy.InfraWordExcelToolStrip();
            this.BNStrip = new Infra.Formy.InfraBindingNavigator();
            this.bindingNavigatorCountItem = new System.Windows.Forms.ToolStripLabel();
            this.bindingNavigatorMoveFirstItem = new System.Windows.Forms.ToolStripButton();
            this.bindingNavigatorMovePreviousItem = new System.Windows.Forms.ToolStripButton();
            this.bindingNavigatorSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.bindingNavigatorPositionItem = new System.Windows.Forms.ToolStripTextBox();
            this.bindingNavigatorSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.bindingNavigatorMoveNextItem = new System.Windows.Forms.ToolStripButton();
            this.bindingNavigatorMoveLastItem = new System.Windows.Forms.ToolStripButton();
            this.repRaportWyboru = new C1.Win.C1Report.C1Report();
            this.dsWydruk = new DSWydrukWykaz();
            this.repOpisKolumn = new C1.Win.C1Report.C1Report();
            this.repNumeryKolumn = new C1.Win.C1Report.C1Report();
            this.repDetale = new C1.Win.C1Report.C1Report();
            this.repFiltr = new C1.Win.C1Report.C1Report();
            this.bdsWydruk = new System.Windows.Forms.BindingSource(this.components);
            this.dsWersjeWydruk = new DSWersje();
            this.bdsWersjeWydruk = new System.Windows.Forms.BindingSource(this.components);
            this.toolStripContainer1.BottomToolStripPanel.SuspendLayout();
            this.toolStripContainer1.ContentPanel.SuspendLayout();
            this.toolStripContainer1.TopToolStripPanel.SuspendLayout();
            this.toolStripContainer1.SuspendLayout();
            this.stsStatus.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsWykaz)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.BNStrip)).BeginInit();
            this.BNStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.repRaportWyboru)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsWydruk)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repOpisKolumn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repNumeryKolumn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repDetale)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repFiltr)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsWydruk)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsWersjeWydruk)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsWersjeWydruk)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStripContainer1
            // 
            // 
            // toolStripContainer1.BottomToolStripPanel
            // 
            this.toolStripContainer1.BottomToolStripPanel.Controls.Add(this.stsStatus);
            // 
            // toolStripContainer1.ContentPanel
            // 
            this.toolStripContainer1.ContentPanel.Controls.Add(this.dgMain);
            this.toolStripContainer1.ContentPanel.Controls.Add(this.panel1);
            this.toolStripContainer1.ContentPanel.Size = new System.Drawing.Size(708, 390);
            this.toolStripContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.toolStripContainer1.Location = new System.Drawing.Point(0, 0);
            this.toolStripContainer1.Name = "toolStripContainer1";
            this.toolStripContainer1.Size = new System.Drawing.Size(708, 437);
            this.toolStripContainer1.TabIndex = 0;
            this.toolStripContainer1.Text = "toolStripContainer1";
            // 
            // toolStripContainer1.TopToolStripPanel
            // 
            this.toolStripContainer1.TopToolStripPanel.Controls.Add(this.WEStrip);
            this.toolStripContainer1.TopToolStripPanel.Controls.Add(this.BNStrip);
            // 
            // stsStatus
            // 
            this.stsStatus.Dock = System.Windows.Forms.DockStyle.None;
            this.stsStatus.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel1,
            this.lblOpMod,
            this.lblDCMod,
            this.toolStripStatusLabel4,
            this.lblOpZal,
            this.lblDCZal,
            this.lblBlokada});
            this.stsStatus.Location = new System.Drawing.Point(0, 0);
            this.stsStatus.Name = "stsStatus";
            this.stsStatus.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            this.stsStatus.Size = new System.Drawing.Size(708, 22);
            this.stsStatus.TabIndex = 0;
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(121, 17);
            this.toolStripStatusLabel1.Text = "Ostatnia aktualizacja: ";
            // 
            // lblOpMod
            // 
            this.lblOpMod.Name = "lblOpMod";
            this.lblOpMod.Size = new System.Drawing.Size(54, 17);
            this.lblOpMod.Text = "Operator";
            // 
            // lblDCMod
            // 
            this.lblDCMod.Name = "lblDCMod";
            this.lblDCMod.Size = new System.Drawing.Size(55, 17);
            this.lblDCMod.Text = "DataCzas";
            // 
            // toolStripStatusLabel4
            // 
            this.toolStripStatusLabel4.Name = "toolStripStatusLabel4";
            this.toolStripStatusLabel4.Size = new System.Drawing.Size(63, 17);
            this.toolStripStatusLabel4.Text = "Założenie: ";
            // 
            // lblOpZal
            // 
            this.lblOpZal.Name = "lblOpZal";
            this.lblOpZal.Size = new System.Drawing.Size(54, 17);
            this.lblOpZal.Text = "Operator";
            // 
            // lblDCZal
            // 
            this.lblDCZal.Name = "lblDCZal";
            this.lblDCZal.Size = new System.Drawing.Size(55, 17);
            this.lblDCZal.Text = "DataCzas";
            // 
            // lblBlokada
            // 
            this.lblBlokada.Name = "lblBlokada";
            this.lblBlokada.Size = new System.Drawing.Size(49, 17);
            this.lblBlokada.Text = "Blokada";
            // 
            // dgMain
            // 
            this.dgMain._ZmieniajWysokosc = true;
            this.dgMain.AllowResizing = C1.Win.C1FlexGrid.AllowResizingEnum.Both;
            this.dgMain.AutoSearchDelay = 5D;
            this.dgMain.ColumnInfo = resources.GetString("dgMain.ColumnInfo");
            this.dgMain.Cursor = System.Windows.Forms.Cursors.Default;
            this.dgMain.DataSource = this.bdsMain;
            this.dgMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgMain.DrawMode = C1.Win.C1FlexGrid.DrawModeEnum.OwnerDraw;
            this.dgMain.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.dgMain.KeyActionEnter = C1.Win.C1FlexGrid.KeyActionEnum.None;
            this.dgMain.KeyActionTab = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcrossOut;
            this.dgMain.Location = new System.Drawing.Point(0, 0);
            this.dgMain.Name = "dgMain";
            this.dgMain.OriginalFilter = "";
            this.dgMain.Rows.Count = 2;
            this.dgMain.Rows.DefaultSize = 17;
            this.dgMain.Rows.Fixed = 2;
            this.dgMain.ShowCellLabels = false;
            this.dgMain.Size = new System.Drawing.Size(708, 363);
            this.dgMain.StyleInfo = resources.GetString("dgMain.StyleInfo");
            this.dgMain.TabIndex = 1;
            this.dgMain.Click += new System.EventHandler(this.dgMain_Click);
            this.dgMain.MouseHoverCell += new System.EventHandler(this.dgMain_MouseHoverCell);
            this.dgMain.OwnerDrawCell += new C1.Win.C1FlexGrid.OwnerDrawCellEventHandler(this.dgMain_OwnerDrawCell);
            // 
            // bdsMain
            // 
            this.bdsMain.AllowNew = false;
            this.bdsMain.DataMember = "XWydrukiWykJez";
            this.bdsMain.DataSource = this.dsWykaz;
            this.bdsMain.Filter = "";
            this.bdsMain.CurrentChanged += new System.EventHandler(this.bdsMain_CurrentChanged);
            // 
            // dsWykaz
            // 
            this.dsWykaz.DataSetName = "DSWykazWydrukow";
            this.dsWykaz.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnTlumacz);
            this.panel1.Controls.Add(this.chkEdytowalne);
            this.panel1.Controls.Add(this.btnParametry);
            this.panel1.Controls.Add(this.infraFormExtender1);
            this.panel1.Controls.Add(this.btnDrukuj);
            this.panel1.Controls.Add(this.chkFiltr);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 363);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(708, 27);
            this.panel1.TabIndex = 0;
            // 
            // btnTlumacz
            // 
            this.btnTlumacz.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnTlumacz.Location = new System.Drawing.Point(549, 3);
            this.btnTlumacz.Name = "btnTlumacz";
            this.btnTlumacz.Size = new System.Drawing.Size(75, 23);
            this.btnTlumacz.TabIndex = 2;
            this.btnTlumacz.Text = "&Tłumacz";
            this.btnTlumacz.UseVisualStyleBackColor = true;
            this.btnTlumacz.Click += new System.EventHandler(this.btnTlumacz_Click);
            // 
            // chkEdytowalne
            // 
            this.chkEdytowalne.AutoSize = true;
            this.chkEdytowalne.Location = new System.Drawing.Point(51, 6);
            this.chkEdytowalne.Name = "chkEdytowalne";
            this.chkEdytowalne.Size = new System.Drawing.Size(175, 17);
            this.chkEdytowalne.TabIndex = 6;
            this.chkEdytowalne.Text = "Tylko dostępne do tłumaczenia";
            this.chkEdytowalne.UseVisualStyleBackColor = true;
            this.chkEdytowalne.CheckedChanged += new System.EventHandler(this.chkEdytowalne_CheckedChanged);
            // 
            // btnParametry
            // 
            this.btnParametry.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnParametry.Location = new System.Drawing.Point(468, 3);
            this.btnParametry.Name = "btnParametry";
            this.btnParametry.Size = new System.Drawing.Size(75, 23);
            this.btnParametry.TabIndex = 3;
            this.btnParametry.Text = "&Parametry";
            this.btnParametry.UseVisualStyleBackColor = true;
            this.btnParametry.Click += new System.EventHandler(this.btnParametry_Click);
            // 
            // infraFormExtender1
            // 
            this.infraFormExtender1.Location = new System.Drawing.Point(51, 6);
            this.infraFormExtender1.Name = "infraFormExtender1";
            this.infraFormExtender1.Size = new System.Drawing.Size(446, 16);
            this.infraFormExtender1.SupressKeyEvents = false;
            this.infraFormExtender1.TabIndex = 5;
            this.infraFormExtender1.TabStop = false;
            // 
            // btnDrukuj
            // 
            this.btnDrukuj.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDrukuj.ButtonText = "&Drukuj";
            this.btnDrukuj.Commands = new string[] {
        "Wybrany wydruk",
        "Wykaz wydruków"};
            this.btnDrukuj.Location = new System.Drawing.Point(630, 2);
            this.btnDrukuj.Name = "btnDrukuj";
            this.btnDrukuj.Size = new System.Drawing.Size(75, 24);
            this.btnDrukuj.TabIndex = 4;
            this.btnDrukuj.Text = "&Drukuj";
            this.btnDrukuj.CommandClick += new Infra.Formy.DropDownButton.DropDownClick(this.btnDrukuj_CommandClick);
            // 
            // chkFiltr
            // 
            this.chkFiltr.AutoSize = true;
            this.chkFiltr.Grid = this.dgMain;
            this.chkFiltr.Location = new System.Drawing.Point(3, 6);
            this.chkFiltr.Name = "chkFiltr";
            this.chkFiltr.Size = new System.Drawing.Size(42, 17);
            this.chkFiltr.TabIndex = 0;
            this.chkFiltr.TabStop = false;
            this.chkFiltr.Text = "Filtr";
            this.chkFiltr.UseVisualStyleBackColor = true;
            this.chkFiltr.CheckedChanged += new System.EventHandler(this.fcbFiltr_CheckedChanged);
            // 
            // WEStrip
            // 
            this.WEStrip._Grid = this.dgMain;
            this.WEStrip.Dock = System.Windows.Forms.DockStyle.None;
            this.WEStrip.Location = new System.Drawing.Point(3, 0);
            this.WEStrip.Name = "WEStrip";
            this.WEStrip.Size = new System.Drawing.Size(64, 25);
            this.WEStrip.TabIndex = 0;
            this.WEStrip.RefreshClick += new Infra.Formy.InfraWordExcelToolStrip.ToolStripButtonClick(this.WEStrip_RefreshClick);
            // 
            // BNStrip
            // 
            this.BNStrip.AddNewItem = null;
            this.BNStrip.BindingSource = this.bdsMain;
            this.BNStrip.CountItem = this.bindingNavigatorCountItem;
            this.BNStrip.DeleteItem = null;
            this.BNStrip.Dock = System.Windows.Forms.DockStyle.None;
            this.BNStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.bindingNavigatorMoveFirstItem,
            this.bindingNavigatorMovePreviousItem,
            this.bindingNavigatorSeparator,
            this.bindingNavigatorPositionItem,
            this.bindingNavigatorCountItem,
            this.bindingNavigatorSeparator1,
            this.bindingNavigatorMoveNextItem,
            this.bindingNavigatorMoveLastItem});
            this.BNStrip.Location = new System.Drawing.Point(67, 0);
            this.BNStrip.MoveFirstItem = this.bindingNavigatorMoveFirstItem;
            this.BNStrip.MoveLastItem = this.bindingNavigatorMoveLastItem;
            this.BNStrip.MoveNextItem = this.bindingNavigatorMoveNextItem;
            this.BNStrip.MovePreviousItem = this.bindingNavigatorMovePreviousItem;
            this.BNStrip.Name = "BNStrip";
            this.BNStrip.PositionItem = this.bindingNavigatorPositionItem;
            this.BNStrip.Size = new System.Drawing.Size(203, 25);
            this.BNStrip.TabIndex = 1;
            // 
            // bindingNavigatorCountItem
            // 
            this.bindingNavigatorCountItem.Name = "bindingNavigatorCountItem";
            this.bindingNavigatorCountItem.Size = new System.Drawing.Size(35, 22);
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
            // repRaportWyboru
            // 
            this.repRaportWyboru.DataSource.DataObject = this.dsWydruk;
            this.repRaportWyboru.ReportDefinition = resources.GetString("repRaportWyboru.ReportDefinition");
            this.repRaportWyboru.ReportName = "New Report";
            // 
            // dsWydruk
            // 
            this.dsWydruk.DataSetName = "DSWydrukWykaz";
            this.dsWydruk.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // repOpisKolumn
            // 
            this.repOpisKolumn.DataSource.DataObject = this.dsWydruk;
            this.repOpisKolumn.ReportDefinition = resources.GetString("repOpisKolumn.ReportDefinition");
            this.repOpisKolumn.ReportName = "New Report";
            // 
            // repNumeryKolumn
            // 
            this.repNumeryKolumn.DataSource.DataObject = this.dsWydruk;
            this.repNumeryKolumn.ReportDefinition = resources.GetString("repNumeryKolumn.ReportDefinition");
            this.repNumeryKolumn.ReportName = "New Report";
            // 
            // repDetale
            // 
            this.repDetale.DataSource.DataObject = this.dsWydruk;
            this.repDetale.ReportDefinition = resources.GetString("repDetale.ReportDefinition");
            this.repDetale.ReportName = "XWydrukiWykJez Report";
            this.repDetale.PrintSection += new C1.Win.C1Report.ReportEventHandler(this.repDetale_PrintSection);
            this.repDetale.StartSection += new C1.Win.C1Report.ReportEventHandler(this.repDetale_StartSection);
            this.repDetale.EndSection += new C1.Win.C1Report.ReportEventHandler(this.repDetale_EndSection);
            // 
            // repFiltr
            // 
            this.repFiltr.ReportDefinition = resources.GetString("repFiltr.ReportDefinition");
            this.repFiltr.ReportName = "New Report";
            // 
            // bdsWydruk
            // 
            this.bdsWydruk.AllowNew = false;
            this.bdsWydruk.DataMember = "XWydrukiWykJez";
            this.bdsWydruk.DataSource = this.dsWydruk;
            // 
            // dsWersjeWydruk
            // 
            this.dsWersjeWydruk.DataSetName = "DSWersje";
            this.dsWersjeWydruk.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // bdsWersjeWydruk
            // 
            this.bdsWersjeWydruk.AllowNew = false;
            this.bdsWersjeWydruk.DataMember = "XWydrukiWersje";
            this.bdsWersjeWydruk.DataSource = this.dsWersjeWydruk;
            // 
            // FrmWykazWydrukow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(708, 437);
            this.Controls.Add(this.toolStripContainer1);
            this.Name = "FrmWykazWydrukow";
            this.Text = "Wykaz wydruków systemu Infra Net";
            this.Shown += new System.EventHandler(this.FrmWykazWydrukow_Shown);
            this.toolStripContainer1.BottomToolStripPanel.ResumeLayout(false);
            this.toolStripContainer1.BottomToolStripPanel.PerformLayout();
            this.toolStripContainer1.ContentPanel.ResumeLayout(false);
            this.toolStripContainer1.TopToolStripPanel.ResumeLayout(false);
            this.toolStripContainer1.TopToolStripPanel.PerformLayout();
            this.toolStripContainer1.ResumeLayout(false);
            this.toolStripContainer1.PerformLayout();
            this.stsStatus.ResumeLayout(false);
            this.stsStatus.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgMain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsMain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsWykaz)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.BNStrip)).EndInit();
            this.BNStrip.ResumeLayout(false);
            this.BNStrip.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.repRaportWyboru)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsWydruk)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repOpisKolumn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repNumeryKolumn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repDetale)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repFiltr)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsWydruk)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsWersjeWydruk)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsWersjeWydruk)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
