namespace Wydruki.Prezentacja
{
    partial class FrmWydruk
    {
        /// <summary>
        /// Wymagana zmienna projektanta.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Wyczyść wszystkie używane zasoby.
        /// </summary>
        /// <param name="disposing">prawda, jeżeli zarządzane zasoby powinny zostać zlikwidowane; Fałsz w przeciwnym wypadku.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Wymagana metoda obsługi projektanta — nie należy modyfikować 
        /// zawartość tej metody w edytorze kodu.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmWydruk));
            this.repReport = new C1.Win.C1Report.C1Report();
            this.RepNaglowek = new C1.Win.C1Report.C1Report();
            this.ds = new Wydruki.Prezentacja.DSWydruk();
            this.repStopka = new C1.Win.C1Report.C1Report();
            this.repNagLogo = new C1.Win.C1Report.C1Report();
            this.repNagNazwaPelnaFirmy = new C1.Win.C1Report.C1Report();
            this.repNagNazwaSkrocona = new C1.Win.C1Report.C1Report();
            this.repNagAdresFirmy = new C1.Win.C1Report.C1Report();
            this.repNagTytulPelnyWydruku = new C1.Win.C1Report.C1Report();
            this.repNagTytulSkroconyWydruku = new C1.Win.C1Report.C1Report();
            this.dsPL = new Wydruki.Prezentacja.DSWydrukPL();
            this.pprPreview = new C1.Win.C1Preview.C1PrintPreviewControl();
            this.repReportH = new C1.Win.C1Report.C1Report();
            this.repNaglowekH = new C1.Win.C1Report.C1Report();
            this.repStopkaH = new C1.Win.C1Report.C1Report();
            this.repNagLogoH = new C1.Win.C1Report.C1Report();
            this.repNagNazwaPelnaFirmyH = new C1.Win.C1Report.C1Report();
            this.repNagNazwaSkroconaH = new C1.Win.C1Report.C1Report();
            this.repNagAdresFirmyH = new C1.Win.C1Report.C1Report();
            this.repNagTytulPelnyWydrukuH = new C1.Win.C1Report.C1Report();
            this.repNagTytulSkroconyWydrukuH = new C1.Win.C1Report.C1Report();
            this.dlgZapisz = new System.Windows.Forms.SaveFileDialog();
            ((System.ComponentModel.ISupportInitialize)(this.repReport)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RepNaglowek)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ds)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repStopka)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repNagLogo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repNagNazwaPelnaFirmy)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repNagNazwaSkrocona)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repNagAdresFirmy)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repNagTytulPelnyWydruku)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repNagTytulSkroconyWydruku)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsPL)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pprPreview.PreviewPane)).BeginInit();
            this.pprPreview.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.repReportH)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repNaglowekH)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repStopkaH)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repNagLogoH)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repNagNazwaPelnaFirmyH)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repNagNazwaSkroconaH)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repNagAdresFirmyH)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repNagTytulPelnyWydrukuH)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repNagTytulSkroconyWydrukuH)).BeginInit();
            this.SuspendLayout();
            // 
            // repReport
            // 
            this.repReport.ReportDefinition = resources.GetString("repReport.ReportDefinition");
            this.repReport.ReportName = "Raport";
            this.repReport.StartReport += new System.EventHandler(this.repReport_StartReport);
            this.repReport.EndReport += new System.EventHandler(this.repReport_EndReport);
            this.repReport.StartPage += new C1.Win.C1Report.ReportEventHandler(this.repReport_StartPage);
            this.repReport.EndSection += new C1.Win.C1Report.ReportEventHandler(this.repReport_EndSection);
            // 
            // RepNaglowek
            // 
            this.RepNaglowek.DataSource.DataObject = this.ds;
            this.RepNaglowek.ReportDefinition = resources.GetString("RepNaglowek.ReportDefinition");
            this.RepNaglowek.ReportName = "Naglowek";
            this.RepNaglowek.StartReport += new System.EventHandler(this.RepNaglowek_StartReport);
            // 
            // ds
            // 
            this.ds.DataSetName = "DSWydruk";
            this.ds.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // repStopka
            // 
            this.repStopka.ReportDefinition = resources.GetString("repStopka.ReportDefinition");
            this.repStopka.ReportName = "Stopka";
            this.repStopka.StartReport += new System.EventHandler(this.repStopka_StartReport);
            // 
            // repNagLogo
            // 
            this.repNagLogo.DataSource.DataObject = this.ds;
            this.repNagLogo.ReportDefinition = resources.GetString("repNagLogo.ReportDefinition");
            this.repNagLogo.ReportName = "Nagłówek logo";
            // 
            // repNagNazwaPelnaFirmy
            // 
            this.repNagNazwaPelnaFirmy.ReportDefinition = resources.GetString("repNagNazwaPelnaFirmy.ReportDefinition");
            this.repNagNazwaPelnaFirmy.ReportName = "Nagłówek nazwa pełna firmy";
            // 
            // repNagNazwaSkrocona
            // 
            this.repNagNazwaSkrocona.ReportDefinition = resources.GetString("repNagNazwaSkrocona.ReportDefinition");
            this.repNagNazwaSkrocona.ReportName = "repNagNazwaSkrocona";
            // 
            // repNagAdresFirmy
            // 
            this.repNagAdresFirmy.ReportDefinition = resources.GetString("repNagAdresFirmy.ReportDefinition");
            this.repNagAdresFirmy.ReportName = "repNagAdresFirmy";
            this.repNagAdresFirmy.StartReport += new System.EventHandler(this.repNagAdresFirmy_StartReport);
            // 
            // repNagTytulPelnyWydruku
            // 
            this.repNagTytulPelnyWydruku.ReportDefinition = resources.GetString("repNagTytulPelnyWydruku.ReportDefinition");
            this.repNagTytulPelnyWydruku.ReportName = "repNagTytulPelnyWydruku";
            // 
            // repNagTytulSkroconyWydruku
            // 
            this.repNagTytulSkroconyWydruku.ReportDefinition = resources.GetString("repNagTytulSkroconyWydruku.ReportDefinition");
            this.repNagTytulSkroconyWydruku.ReportName = "repNagTytulSkroconyWydruku";
            // 
            // dsPL
            // 
            this.dsPL.DataSetName = "DSWydrukPL";
            this.dsPL.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // pprPreview
            // 
            this.pprPreview.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pprPreview.Location = new System.Drawing.Point(0, 0);
            this.pprPreview.Name = "pprPreview";
            this.pprPreview.PreviewPane.ExportOptions.Content = new C1.Win.C1Preview.ExporterOptions[0];
            this.pprPreview.PreviewPane.IntegrateExternalTools = true;
            this.pprPreview.PreviewPane.TabIndex = 0;
            this.pprPreview.Size = new System.Drawing.Size(924, 669);
            this.pprPreview.TabIndex = 0;
            this.pprPreview.Text = "c1PrintPreviewControl1";
            this.pprPreview.ToolBars.File.Open.Image = ((System.Drawing.Image)(resources.GetObject("pprPreview.ToolBars.File.Open.Image")));
            this.pprPreview.ToolBars.File.Open.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.pprPreview.ToolBars.File.Open.Name = "btnFileOpen";
            this.pprPreview.ToolBars.File.Open.Size = new System.Drawing.Size(32, 22);
            this.pprPreview.ToolBars.File.Open.Tag = "C1PreviewActionEnum.FileOpen";
            this.pprPreview.ToolBars.File.Open.ToolTipText = "Open File";
            this.pprPreview.ToolBars.File.PageSetup.Name = "btnPageSetup";
            this.pprPreview.ToolBars.File.PageSetup.Size = new System.Drawing.Size(23, 22);
            this.pprPreview.ToolBars.File.Print.Image = ((System.Drawing.Image)(resources.GetObject("pprPreview.ToolBars.File.Print.Image")));
            this.pprPreview.ToolBars.File.Print.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.pprPreview.ToolBars.File.Print.Name = "btnPrint";
            this.pprPreview.ToolBars.File.Print.Size = new System.Drawing.Size(23, 22);
            this.pprPreview.ToolBars.File.Print.Tag = "C1PreviewActionEnum.Print";
            this.pprPreview.ToolBars.File.Print.ToolTipText = "Print";
            this.pprPreview.ToolBars.File.Reflow.Name = "btnReflow";
            this.pprPreview.ToolBars.File.Reflow.Size = new System.Drawing.Size(23, 22);
            this.pprPreview.ToolBars.File.Save.Name = "btnFileSave";
            this.pprPreview.ToolBars.File.Save.Size = new System.Drawing.Size(23, 22);
            this.pprPreview.ToolBars.Navigation.GoFirst.Image = ((System.Drawing.Image)(resources.GetObject("pprPreview.ToolBars.Navigation.GoFirst.Image")));
            this.pprPreview.ToolBars.Navigation.GoFirst.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.pprPreview.ToolBars.Navigation.GoFirst.Name = "btnGoFirst";
            this.pprPreview.ToolBars.Navigation.GoFirst.Size = new System.Drawing.Size(23, 22);
            this.pprPreview.ToolBars.Navigation.GoFirst.Tag = "C1PreviewActionEnum.GoFirst";
            this.pprPreview.ToolBars.Navigation.GoFirst.ToolTipText = "Go To First Page";
            this.pprPreview.ToolBars.Navigation.GoLast.Image = ((System.Drawing.Image)(resources.GetObject("pprPreview.ToolBars.Navigation.GoLast.Image")));
            this.pprPreview.ToolBars.Navigation.GoLast.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.pprPreview.ToolBars.Navigation.GoLast.Name = "btnGoLast";
            this.pprPreview.ToolBars.Navigation.GoLast.Size = new System.Drawing.Size(23, 22);
            this.pprPreview.ToolBars.Navigation.GoLast.Tag = "C1PreviewActionEnum.GoLast";
            this.pprPreview.ToolBars.Navigation.GoLast.ToolTipText = "Go To Last Page";
            this.pprPreview.ToolBars.Navigation.GoNext.Image = ((System.Drawing.Image)(resources.GetObject("pprPreview.ToolBars.Navigation.GoNext.Image")));
            this.pprPreview.ToolBars.Navigation.GoNext.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.pprPreview.ToolBars.Navigation.GoNext.Name = "btnGoNext";
            this.pprPreview.ToolBars.Navigation.GoNext.Size = new System.Drawing.Size(23, 22);
            this.pprPreview.ToolBars.Navigation.GoNext.Tag = "C1PreviewActionEnum.GoNext";
            this.pprPreview.ToolBars.Navigation.GoNext.ToolTipText = "Go To Next Page";
            this.pprPreview.ToolBars.Navigation.GoPrev.Image = ((System.Drawing.Image)(resources.GetObject("pprPreview.ToolBars.Navigation.GoPrev.Image")));
            this.pprPreview.ToolBars.Navigation.GoPrev.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.pprPreview.ToolBars.Navigation.GoPrev.Name = "btnGoPrev";
            this.pprPreview.ToolBars.Navigation.GoPrev.Size = new System.Drawing.Size(23, 22);
            this.pprPreview.ToolBars.Navigation.GoPrev.Tag = "C1PreviewActionEnum.GoPrev";
            this.pprPreview.ToolBars.Navigation.GoPrev.ToolTipText = "Go To Previous Page";
            this.pprPreview.ToolBars.Navigation.HistoryNext.Image = ((System.Drawing.Image)(resources.GetObject("pprPreview.ToolBars.Navigation.HistoryNext.Image")));
            this.pprPreview.ToolBars.Navigation.HistoryNext.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.pprPreview.ToolBars.Navigation.HistoryNext.Name = "btnHistoryNext";
            this.pprPreview.ToolBars.Navigation.HistoryNext.Size = new System.Drawing.Size(32, 22);
            this.pprPreview.ToolBars.Navigation.HistoryNext.Tag = "C1PreviewActionEnum.HistoryNext";
            this.pprPreview.ToolBars.Navigation.HistoryNext.ToolTipText = "Next View";
            this.pprPreview.ToolBars.Navigation.HistoryPrev.Image = ((System.Drawing.Image)(resources.GetObject("pprPreview.ToolBars.Navigation.HistoryPrev.Image")));
            this.pprPreview.ToolBars.Navigation.HistoryPrev.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.pprPreview.ToolBars.Navigation.HistoryPrev.Name = "btnHistoryPrev";
            this.pprPreview.ToolBars.Navigation.HistoryPrev.Size = new System.Drawing.Size(32, 22);
            this.pprPreview.ToolBars.Navigation.HistoryPrev.Tag = "C1PreviewActionEnum.HistoryPrev";
            this.pprPreview.ToolBars.Navigation.HistoryPrev.ToolTipText = "Previous View";
            this.pprPreview.ToolBars.Page.Continuous.Name = "btnPageContinuous";
            this.pprPreview.ToolBars.Page.Continuous.Size = new System.Drawing.Size(23, 22);
            this.pprPreview.ToolBars.Page.Facing.Name = "btnPageFacing";
            this.pprPreview.ToolBars.Page.Facing.Size = new System.Drawing.Size(23, 22);
            this.pprPreview.ToolBars.Page.FacingContinuous.Name = "btnPageFacingContinuous";
            this.pprPreview.ToolBars.Page.FacingContinuous.Size = new System.Drawing.Size(23, 22);
            this.pprPreview.ToolBars.Page.Single.Name = "btnPageSingle";
            this.pprPreview.ToolBars.Page.Single.Size = new System.Drawing.Size(23, 22);
            this.pprPreview.ToolBars.Text.Find.Image = ((System.Drawing.Image)(resources.GetObject("pprPreview.ToolBars.Text.Find.Image")));
            this.pprPreview.ToolBars.Text.Find.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.pprPreview.ToolBars.Text.Find.Name = "btnFind";
            this.pprPreview.ToolBars.Text.Find.Size = new System.Drawing.Size(23, 22);
            this.pprPreview.ToolBars.Text.Find.Tag = "C1PreviewActionEnum.Find";
            this.pprPreview.ToolBars.Text.Find.ToolTipText = "Find Text";
            this.pprPreview.ToolBars.Text.Hand.Checked = true;
            this.pprPreview.ToolBars.Text.Hand.CheckState = System.Windows.Forms.CheckState.Checked;
            this.pprPreview.ToolBars.Text.Hand.Image = ((System.Drawing.Image)(resources.GetObject("pprPreview.ToolBars.Text.Hand.Image")));
            this.pprPreview.ToolBars.Text.Hand.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.pprPreview.ToolBars.Text.Hand.Name = "btnHandTool";
            this.pprPreview.ToolBars.Text.Hand.Size = new System.Drawing.Size(23, 22);
            this.pprPreview.ToolBars.Text.Hand.Tag = "C1PreviewActionEnum.HandTool";
            this.pprPreview.ToolBars.Text.Hand.ToolTipText = "Hand Tool";
            this.pprPreview.ToolBars.Text.SelectText.Image = ((System.Drawing.Image)(resources.GetObject("pprPreview.ToolBars.Text.SelectText.Image")));
            this.pprPreview.ToolBars.Text.SelectText.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.pprPreview.ToolBars.Text.SelectText.Name = "btnSelectTextTool";
            this.pprPreview.ToolBars.Text.SelectText.Size = new System.Drawing.Size(23, 22);
            this.pprPreview.ToolBars.Text.SelectText.Tag = "C1PreviewActionEnum.SelectTextTool";
            this.pprPreview.ToolBars.Text.SelectText.ToolTipText = "Text Select Tool";
            this.pprPreview.ToolBars.Zoom.ZoomIn.Name = "btnZoomIn";
            this.pprPreview.ToolBars.Zoom.ZoomIn.Size = new System.Drawing.Size(23, 22);
            this.pprPreview.ToolBars.Zoom.ZoomInTool.Image = ((System.Drawing.Image)(resources.GetObject("pprPreview.ToolBars.Zoom.ZoomInTool.Image")));
            this.pprPreview.ToolBars.Zoom.ZoomInTool.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.pprPreview.ToolBars.Zoom.ZoomInTool.Name = "itemZoomInTool";
            this.pprPreview.ToolBars.Zoom.ZoomInTool.Size = new System.Drawing.Size(155, 22);
            this.pprPreview.ToolBars.Zoom.ZoomInTool.Tag = "C1PreviewActionEnum.ZoomInTool";
            this.pprPreview.ToolBars.Zoom.ZoomInTool.Text = "Zoom In Tool";
            this.pprPreview.ToolBars.Zoom.ZoomInTool.ToolTipText = "Zoom In Tool";
            this.pprPreview.ToolBars.Zoom.ZoomOut.Name = "btnZoomOut";
            this.pprPreview.ToolBars.Zoom.ZoomOut.Size = new System.Drawing.Size(23, 22);
            this.pprPreview.ToolBars.Zoom.ZoomOutTool.Image = ((System.Drawing.Image)(resources.GetObject("pprPreview.ToolBars.Zoom.ZoomOutTool.Image")));
            this.pprPreview.ToolBars.Zoom.ZoomOutTool.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.pprPreview.ToolBars.Zoom.ZoomOutTool.Name = "itemZoomOutTool";
            this.pprPreview.ToolBars.Zoom.ZoomOutTool.Size = new System.Drawing.Size(155, 22);
            this.pprPreview.ToolBars.Zoom.ZoomOutTool.Tag = "C1PreviewActionEnum.ZoomOutTool";
            this.pprPreview.ToolBars.Zoom.ZoomOutTool.Text = "Zoom Out Tool";
            this.pprPreview.ToolBars.Zoom.ZoomOutTool.ToolTipText = "Zoom Out Tool";
            this.pprPreview.ToolBars.Zoom.ZoomTool.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.pprPreview.ToolBars.Zoom.ZoomInTool,
            this.pprPreview.ToolBars.Zoom.ZoomOutTool});
            this.pprPreview.ToolBars.Zoom.ZoomTool.Name = "btnZoomTool";
            this.pprPreview.ToolBars.Zoom.ZoomTool.Size = new System.Drawing.Size(16, 22);
            // 
            // repReportH
            // 
            this.repReportH.ReportDefinition = resources.GetString("repReportH.ReportDefinition");
            this.repReportH.ReportName = "Raport";
            // 
            // repNaglowekH
            // 
            this.repNaglowekH.DataSource.DataObject = this.ds;
            this.repNaglowekH.ReportDefinition = resources.GetString("repNaglowekH.ReportDefinition");
            this.repNaglowekH.ReportName = "Naglowek";
            // 
            // repStopkaH
            // 
            this.repStopkaH.ReportDefinition = resources.GetString("repStopkaH.ReportDefinition");
            this.repStopkaH.ReportName = "Stopka";
            // 
            // repNagLogoH
            // 
            this.repNagLogoH.DataSource.DataObject = this.ds;
            this.repNagLogoH.ReportDefinition = resources.GetString("repNagLogoH.ReportDefinition");
            this.repNagLogoH.ReportName = "Nagłówek logo";
            // 
            // repNagNazwaPelnaFirmyH
            // 
            this.repNagNazwaPelnaFirmyH.ReportDefinition = resources.GetString("repNagNazwaPelnaFirmyH.ReportDefinition");
            this.repNagNazwaPelnaFirmyH.ReportName = "Nagłówek nazwa pełna firmy";
            // 
            // repNagNazwaSkroconaH
            // 
            this.repNagNazwaSkroconaH.ReportDefinition = resources.GetString("repNagNazwaSkroconaH.ReportDefinition");
            this.repNagNazwaSkroconaH.ReportName = "repNagNazwaSkrocona";
            // 
            // repNagAdresFirmyH
            // 
            this.repNagAdresFirmyH.ReportDefinition = resources.GetString("repNagAdresFirmyH.ReportDefinition");
            this.repNagAdresFirmyH.ReportName = "repNagAdresFirmy";
            // 
            // repNagTytulPelnyWydrukuH
            // 
            this.repNagTytulPelnyWydrukuH.ReportDefinition = resources.GetString("repNagTytulPelnyWydrukuH.ReportDefinition");
            this.repNagTytulPelnyWydrukuH.ReportName = "repNagTytulPelnyWydruku";
            // 
            // repNagTytulSkroconyWydrukuH
            // 
            this.repNagTytulSkroconyWydrukuH.ReportDefinition = resources.GetString("repNagTytulSkroconyWydrukuH.ReportDefinition");
            this.repNagTytulSkroconyWydrukuH.ReportName = "repNagTytulSkroconyWydruku";
            // 
            // dlgZapisz
            // 
            this.dlgZapisz.DefaultExt = "pdf";
            this.dlgZapisz.Filter = "Pliki pdf|*.pdf|Wszystkie pliki|*.*";
            this.dlgZapisz.Title = "Zapisz wydruk do pliku";
            // 
            // FrmWydruk
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(924, 669);
            this.Controls.Add(this.pprPreview);
            this.Name = "FrmWydruk";
            this.Text = " - Podgląd wydruku";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmWydruk_FormClosing);
            this.Shown += new System.EventHandler(this.FrmWydruk_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.repReport)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RepNaglowek)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ds)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repStopka)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repNagLogo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repNagNazwaPelnaFirmy)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repNagNazwaSkrocona)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repNagAdresFirmy)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repNagTytulPelnyWydruku)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repNagTytulSkroconyWydruku)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsPL)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pprPreview.PreviewPane)).EndInit();
            this.pprPreview.ResumeLayout(false);
            this.pprPreview.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.repReportH)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repNaglowekH)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repStopkaH)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repNagLogoH)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repNagNazwaPelnaFirmyH)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repNagNazwaSkroconaH)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repNagAdresFirmyH)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repNagTytulPelnyWydrukuH)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repNagTytulSkroconyWydrukuH)).EndInit();
            this.ResumeLayout(false);

        }
        C1.Win.C1Report.C1Report repReport;
        C1.Win.C1Report.C1Report RepNaglowek;
        C1.Win.C1Report.C1Report repStopka;
        C1.Win.C1Report.C1Report repNagLogo;
        C1.Win.C1Report.C1Report repNagNazwaPelnaFirmy;
        C1.Win.C1Report.C1Report repNagNazwaSkrocona;
        C1.Win.C1Report.C1Report repNagAdresFirmy;
        C1.Win.C1Report.C1Report repNagTytulPelnyWydruku;
        C1.Win.C1Report.C1Report repNagTytulSkroconyWydruku;
        private DSWydruk ds;
        private DSWydrukPL dsPL;
        C1.Win.C1Preview.C1PrintPreviewControl pprPreview;
        C1.Win.C1Report.C1Report repReportH;
        C1.Win.C1Report.C1Report repNaglowekH;
        C1.Win.C1Report.C1Report repStopkaH;
        C1.Win.C1Report.C1Report repNagLogoH;
        C1.Win.C1Report.C1Report repNagNazwaPelnaFirmyH;
        C1.Win.C1Report.C1Report repNagNazwaSkroconaH;
        C1.Win.C1Report.C1Report repNagAdresFirmyH;
        C1.Win.C1Report.C1Report repNagTytulPelnyWydrukuH;
        C1.Win.C1Report.C1Report repNagTytulSkroconyWydrukuH;
        private System.Windows.Forms.SaveFileDialog dlgZapisz;

    }
}
