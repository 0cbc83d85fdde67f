namespace Infra.KP.Kadry.KPEKP
{
    partial class KPEKP_Absencje_Druk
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(KPEKP_Absencje_Druk));
            this.bindingNavigatorAddNewItem = new System.Windows.Forms.ToolStripButton();
            this.bindingNavigatorDeleteItem = new System.Windows.Forms.ToolStripButton();
            this.bindingNavigatorSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.rep = new C1.Win.C1Report.C1Report();
            this.ds = new global::Infra.KP.Kadry.KPEKP_ABSENC.Model.KPEKP_Absencje_Druk();
            this.repViewer = new C1.Win.C1Preview.C1PrintPreviewDialog();
            this.buttonAnuluj = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnZaznacz = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.dtOkresOd = new global::Infra.Formy.InfraDateEdit();
            this.dtOkresDo = new global::Infra.Formy.InfraDateEdit();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.fxGrid = new global::Infra.Formy.InfraFlexGrid();
            this.rep_kopia = new C1.Win.C1Report.C1Report();
            this.lblNazImie = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.rep)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ds)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repViewer.PrintPreviewControl.PreviewPane)).BeginInit();
            this.repViewer.PrintPreviewControl.SuspendLayout();
            this.repViewer.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtOkresOd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtOkresDo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fxGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rep_kopia)).BeginInit();
            this.SuspendLayout();
            // 
            // bindingNavigatorAddNewItem
            // 
            this.bindingNavigatorAddNewItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.bindingNavigatorAddNewItem.Enabled = false;
            this.bindingNavigatorAddNewItem.Image = ((System.Drawing.Image)(resources.GetObject("bindingNavigatorAddNewItem.Image")));
            this.bindingNavigatorAddNewItem.Name = "bindingNavigatorAddNewItem";
            this.bindingNavigatorAddNewItem.RightToLeftAutoMirrorImage = true;
            this.bindingNavigatorAddNewItem.Size = new System.Drawing.Size(23, 22);
            this.bindingNavigatorAddNewItem.Text = "Add new";
            this.bindingNavigatorAddNewItem.ToolTipText = "Dodaj nowy";
            // 
            // bindingNavigatorDeleteItem
            // 
            this.bindingNavigatorDeleteItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.bindingNavigatorDeleteItem.Enabled = false;
            this.bindingNavigatorDeleteItem.Image = ((System.Drawing.Image)(resources.GetObject("bindingNavigatorDeleteItem.Image")));
            this.bindingNavigatorDeleteItem.Name = "bindingNavigatorDeleteItem";
            this.bindingNavigatorDeleteItem.RightToLeftAutoMirrorImage = true;
            this.bindingNavigatorDeleteItem.Size = new System.Drawing.Size(23, 22);
            this.bindingNavigatorDeleteItem.Text = "Delete";
            this.bindingNavigatorDeleteItem.ToolTipText = "Usuń";
            // 
            // bindingNavigatorSeparator2
            // 
            this.bindingNavigatorSeparator2.Name = "bindingNavigatorSeparator2";
            this.bindingNavigatorSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // rep
            // 
            this.rep.DataSource.DataObject = this.ds;
            this.rep.ReportDefinition = resources.GetString("rep.ReportDefinition");
            this.rep.ReportName = "XFirmaCechy Report";
            // 
            // ds
            // 
            this.ds.DataSetName = "KPEKP_Absencje_Druk";
            this.ds.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // repViewer
            // 
            this.repViewer.ClientSize = new System.Drawing.Size(1920, 1017);
            this.repViewer.Name = "C1PrintPreviewDialog";
            // 
            // 
            // 
            this.repViewer.PrintPreviewControl.PreviewPane.ExportOptions.Content = new C1.Win.C1Preview.ExporterOptions[0];
            this.repViewer.PrintPreviewControl.PreviewPane.IntegrateExternalTools = true;
            this.repViewer.PrintPreviewControl.PreviewPane.TabIndex = 0;
            this.repViewer.PrintPreviewControl.Text = "c1PrintPreviewControl1";
            this.repViewer.PrintPreviewControl.ToolBars.File.Open.Name = "btnFileOpen";
            this.repViewer.PrintPreviewControl.ToolBars.File.Open.Size = new System.Drawing.Size(16, 22);
            this.repViewer.PrintPreviewControl.ToolBars.File.PageSetup.Name = "btnPageSetup";
            this.repViewer.PrintPreviewControl.ToolBars.File.PageSetup.Size = new System.Drawing.Size(23, 22);
            this.repViewer.PrintPreviewControl.ToolBars.File.Print.Name = "btnPrint";
            this.repViewer.PrintPreviewControl.ToolBars.File.Print.Size = new System.Drawing.Size(23, 22);
            this.repViewer.PrintPreviewControl.ToolBars.File.Reflow.Name = "btnReflow";
            this.repViewer.PrintPreviewControl.ToolBars.File.Reflow.Size = new System.Drawing.Size(23, 22);
            this.repViewer.PrintPreviewControl.ToolBars.File.Save.Name = "btnFileSave";
            this.repViewer.PrintPreviewControl.ToolBars.File.Save.Size = new System.Drawing.Size(23, 22);
            this.repViewer.PrintPreviewControl.ToolBars.Navigation.GoFirst.Name = "btnGoFirst";
            this.repViewer.PrintPreviewControl.ToolBars.Navigation.GoFirst.Size = new System.Drawing.Size(23, 22);
            this.repViewer.PrintPreviewControl.ToolBars.Navigation.GoLast.Name = "btnGoLast";
            this.repViewer.PrintPreviewControl.ToolBars.Navigation.GoLast.Size = new System.Drawing.Size(23, 22);
            this.repViewer.PrintPreviewControl.ToolBars.Navigation.GoNext.Name = "btnGoNext";
            this.repViewer.PrintPreviewControl.ToolBars.Navigation.GoNext.Size = new System.Drawing.Size(23, 22);
            this.repViewer.PrintPreviewControl.ToolBars.Navigation.GoPrev.Name = "btnGoPrev";
            this.repViewer.PrintPreviewControl.ToolBars.Navigation.GoPrev.Size = new System.Drawing.Size(23, 22);
            this.repViewer.PrintPreviewControl.ToolBars.Navigation.HistoryNext.Name = "btnHistoryNext";
            this.repViewer.PrintPreviewControl.ToolBars.Navigation.HistoryNext.Size = new System.Drawing.Size(16, 22);
            this.repViewer.PrintPreviewControl.ToolBars.Navigation.HistoryPrev.Name = "btnHistoryPrev";
            this.repViewer.PrintPreviewControl.ToolBars.Navigation.HistoryPrev.Size = new System.Drawing.Size(16, 22);
            this.repViewer.PrintPreviewControl.ToolBars.Page.Continuous.Name = "btnPageContinuous";
            this.repViewer.PrintPreviewControl.ToolBars.Page.Continuous.Size = new System.Drawing.Size(23, 22);
            this.repViewer.PrintPreviewControl.ToolBars.Page.Facing.Name = "btnPageFacing";
            this.repViewer.PrintPreviewControl.ToolBars.Page.Facing.Size = new System.Drawing.Size(23, 22);
            this.repViewer.PrintPreviewControl.ToolBars.Page.FacingContinuous.Name = "btnPageFacingContinuous";
            this.repViewer.PrintPreviewControl.ToolBars.Page.FacingContinuous.Size = new System.Drawing.Size(23, 22);
            this.repViewer.PrintPreviewControl.ToolBars.Page.Single.Name = "btnPageSingle";
            this.repViewer.PrintPreviewControl.ToolBars.Page.Single.Size = new System.Drawing.Size(23, 22);
            this.repViewer.PrintPreviewControl.ToolBars.Text.Find.Name = "btnFind";
            this.repViewer.PrintPreviewControl.ToolBars.Text.Find.Size = new System.Drawing.Size(23, 22);
            this.repViewer.PrintPreviewControl.ToolBars.Text.Hand.Name = "btnHandTool";
            this.repViewer.PrintPreviewControl.ToolBars.Text.Hand.Size = new System.Drawing.Size(23, 22);
            this.repViewer.PrintPreviewControl.ToolBars.Text.SelectText.Name = "btnSelectTextTool";
            this.repViewer.PrintPreviewControl.ToolBars.Text.SelectText.Size = new System.Drawing.Size(23, 22);
            this.repViewer.PrintPreviewControl.ToolBars.Zoom.ZoomIn.Name = "btnZoomIn";
            this.repViewer.PrintPreviewControl.ToolBars.Zoom.ZoomIn.Size = new System.Drawing.Size(23, 22);
            this.repViewer.PrintPreviewControl.ToolBars.Zoom.ZoomInTool.Name = "itemZoomInTool";
            this.repViewer.PrintPreviewControl.ToolBars.Zoom.ZoomInTool.Size = new System.Drawing.Size(67, 22);
            this.repViewer.PrintPreviewControl.ToolBars.Zoom.ZoomOut.Name = "btnZoomOut";
            this.repViewer.PrintPreviewControl.ToolBars.Zoom.ZoomOut.Size = new System.Drawing.Size(23, 22);
            this.repViewer.PrintPreviewControl.ToolBars.Zoom.ZoomOutTool.Name = "itemZoomOutTool";
            this.repViewer.PrintPreviewControl.ToolBars.Zoom.ZoomOutTool.Size = new System.Drawing.Size(67, 22);
            this.repViewer.PrintPreviewControl.ToolBars.Zoom.ZoomTool.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.repViewer.PrintPreviewControl.ToolBars.Zoom.ZoomInTool,
            this.repViewer.PrintPreviewControl.ToolBars.Zoom.ZoomOutTool});
            this.repViewer.PrintPreviewControl.ToolBars.Zoom.ZoomTool.Name = "btnZoomTool";
            this.repViewer.PrintPreviewControl.ToolBars.Zoom.ZoomTool.Size = new System.Drawing.Size(16, 22);
            this.repViewer.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Auto;
            this.repViewer.Text = "Wydruk ewidencji absencji";
            this.repViewer.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            // 
            // buttonAnuluj
            // 
            this.buttonAnuluj.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonAnuluj.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonAnuluj.Image = global::Infra.KP.Properties.Resources.button_Anuluj;
            this.buttonAnuluj.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.buttonAnuluj.Location = new System.Drawing.Point(318, 12);
            this.buttonAnuluj.Name = "buttonAnuluj";
            this.buttonAnuluj.Size = new System.Drawing.Size(95, 23);
            this.buttonAnuluj.TabIndex = 8;
            this.buttonAnuluj.Text = "&Anuluj ";
            this.buttonAnuluj.UseVisualStyleBackColor = true;
            this.buttonAnuluj.Click += new System.EventHandler(this.buttonAnuluj_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnZaznacz);
            this.panel1.Controls.Add(this.btnOK);
            this.panel1.Controls.Add(this.buttonAnuluj);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 290);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(421, 47);
            this.panel1.TabIndex = 9;
            // 
            // btnZaznacz
            // 
            this.btnZaznacz.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnZaznacz.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnZaznacz.Location = new System.Drawing.Point(12, 12);
            this.btnZaznacz.Name = "btnZaznacz";
            this.btnZaznacz.Size = new System.Drawing.Size(167, 23);
            this.btnZaznacz.TabIndex = 15;
            this.btnZaznacz.Text = "&Zaznacz / odznacz wszystkie";
            this.btnZaznacz.UseVisualStyleBackColor = true;
            this.btnZaznacz.Click += new System.EventHandler(this.btnZaznacz_Click);
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Image = global::Infra.KP.Properties.Resources.button_OK;
            this.btnOK.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnOK.Location = new System.Drawing.Point(214, 12);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(95, 23);
            this.btnOK.TabIndex = 9;
            this.btnOK.Text = "&OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // dtOkresOd
            // 
            this.dtOkresOd._NazwaPola = "Okres od";
            this.dtOkresOd._WalidacjaDatWZakresieKalendarza = true;
            this.dtOkresOd._Wymagane = true;
            this.dtOkresOd._WyrozniajBledyKolorem = true;
            this.dtOkresOd.ButtonImages.DropImage = ((System.Drawing.Image)(resources.GetObject("resource.DropImage")));
            this.dtOkresOd.ButtonImages.ModalImage = ((System.Drawing.Image)(resources.GetObject("resource.ModalImage")));
            // 
            // 
            // 
            this.dtOkresOd.Calendar.UIStrings.Content = new string[] {
        "&Clear:&Wyczyść",
        "&Today:&Dziś"};
            this.dtOkresOd.EmptyAsNull = true;
            this.dtOkresOd.FormatType = C1.Win.C1Input.FormatTypeEnum.ShortDate;
            this.dtOkresOd.Location = new System.Drawing.Point(58, 41);
            this.dtOkresOd.Name = "dtOkresOd";
            this.dtOkresOd.Size = new System.Drawing.Size(165, 20);
            this.dtOkresOd.TabIndex = 10;
            this.dtOkresOd.Tag = null;
            // 
            // dtOkresDo
            // 
            this.dtOkresDo._NazwaPola = "Okres do";
            this.dtOkresDo._WalidacjaDatWZakresieKalendarza = true;
            this.dtOkresDo._Wymagane = true;
            this.dtOkresDo._WyrozniajBledyKolorem = true;
            this.dtOkresDo._WyswietlajBledy = false;
            this.dtOkresDo.ButtonImages.DropImage = ((System.Drawing.Image)(resources.GetObject("resource.DropImage1")));
            this.dtOkresDo.ButtonImages.ModalImage = ((System.Drawing.Image)(resources.GetObject("resource.ModalImage1")));
            // 
            // 
            // 
            this.dtOkresDo.Calendar.UIStrings.Content = new string[] {
        "&Clear:&Wyczyść",
        "&Today:&Dziś"};
            this.dtOkresDo.EmptyAsNull = true;
            this.dtOkresDo.FormatType = C1.Win.C1Input.FormatTypeEnum.ShortDate;
            this.dtOkresDo.Location = new System.Drawing.Point(247, 41);
            this.dtOkresDo.Name = "dtOkresDo";
            this.dtOkresDo.Size = new System.Drawing.Size(165, 20);
            this.dtOkresDo.TabIndex = 11;
            this.dtOkresDo.Tag = null;
            this.dtOkresDo.Validating += new System.ComponentModel.CancelEventHandler(this.dtOkresDo_Validating);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(5, 48);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(50, 13);
            this.label1.TabIndex = 12;
            this.label1.Text = "Okres od";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(226, 48);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(19, 13);
            this.label2.TabIndex = 13;
            this.label2.Text = "do";
            // 
            // fxGrid
            // 
            this.fxGrid._EdycjaPoWejsciu = true;
            this.fxGrid._PozwalajNaNiezaznaczoneWiersze = true;
            this.fxGrid.AllowEditing = true;
            this.fxGrid.AutoSearchDelay = 5D;
            this.fxGrid.ColumnInfo = resources.GetString("fxGrid.ColumnInfo");
            this.fxGrid.DataMember = "KodyAbsNrEwid";
            this.fxGrid.DataSource = this.ds;
            this.fxGrid.FiltrIgnorujKolumne = null;
            this.fxGrid.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.fxGrid.Location = new System.Drawing.Point(6, 76);
            this.fxGrid.Name = "fxGrid";
            this.fxGrid.OriginalFilter = "";
            this.fxGrid.Rows.Count = 2;
            this.fxGrid.Rows.DefaultSize = 17;
            this.fxGrid.Rows.Fixed = 2;
            this.fxGrid.Size = new System.Drawing.Size(409, 207);
            this.fxGrid.StyleInfo = resources.GetString("fxGrid.StyleInfo");
            this.fxGrid.TabIndex = 14;
            // 
            // rep_kopia
            // 
            this.rep_kopia.DataSource.DataObject = this.ds;
            this.rep_kopia.ReportDefinition = resources.GetString("rep_kopia.ReportDefinition");
            this.rep_kopia.ReportName = "XFirmaCechy Report";
            // 
            // lblNazImie
            // 
            this.lblNazImie.AutoSize = true;
            this.lblNazImie.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblNazImie.Location = new System.Drawing.Point(12, 9);
            this.lblNazImie.Name = "lblNazImie";
            this.lblNazImie.Size = new System.Drawing.Size(77, 13);
            this.lblNazImie.TabIndex = 15;
            this.lblNazImie.Text = "Nazwisko, imie";
            // 
            // KPEKP_Absencje_Druk
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(421, 337);
            this.Controls.Add(this.lblNazImie);
            this.Controls.Add(this.fxGrid);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.dtOkresDo);
            this.Controls.Add(this.dtOkresOd);
            this.Controls.Add(this.panel1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "KPEKP_Absencje_Druk";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Wydruk karty absencji - wybór ustawień ";
            ((System.ComponentModel.ISupportInitialize)(this.rep)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ds)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repViewer.PrintPreviewControl.PreviewPane)).EndInit();
            this.repViewer.PrintPreviewControl.ResumeLayout(false);
            this.repViewer.PrintPreviewControl.PerformLayout();
            this.repViewer.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dtOkresOd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtOkresDo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fxGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rep_kopia)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolStripButton bindingNavigatorAddNewItem;
        private System.Windows.Forms.ToolStripButton bindingNavigatorDeleteItem;
        private System.Windows.Forms.ToolStripSeparator bindingNavigatorSeparator2;
        private C1.Win.C1Report.C1Report rep;
        private global::Infra.KP.Kadry.KPEKP_ABSENC.Model.KPEKP_Absencje_Druk ds;
        private C1.Win.C1Preview.C1PrintPreviewDialog repViewer;
        private System.Windows.Forms.Button buttonAnuluj;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnOK;
        private global::Infra.Formy.InfraDateEdit dtOkresOd;
        private global::Infra.Formy.InfraDateEdit dtOkresDo;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private global::Infra.Formy.InfraFlexGrid fxGrid;
        private C1.Win.C1Report.C1Report rep_kopia;
        private System.Windows.Forms.Button btnZaznacz;
        private System.Windows.Forms.Label lblNazImie;
    }
}
