/*
 * Shows one symbol structure entry as a printable report in a preview pane. The constructor builds
 * the controls and has the controller fill the dataset that the report is bound to. It then fills
 * the title template with a label and the period dates. Finally it copies the title, table and
 * column names and the operator description into report fields, and attaches the report document
 * to the preview.
 */
using System;
using System.Data;
using Infra.Bezpieczenstwo;
using Infra.Formy;

namespace Infra.GarmeTor {
  /// <summary>
  /// Metryczka struktury symbolu
  /// </summary>
  public class FrmXStruSymbMetryczka : System.Windows.Forms.Form {
    /// <summary>
    /// Pochodzenie struktury
    /// </summary>
    private CntrlXStruSymb cntrl;
    /// <summary>
    /// Uprawnienia
    /// </summary>
    private Uprawnienia upr;
    /// <summary>
    /// Dane standardowe
    /// </summary>
    private System.ComponentModel.IContainer components;
    /// <summary>
    /// Miejsce podglądu raportu
    /// </summary>
    private C1.Win.C1Preview.C1PrintPreviewControl prvPreview;
    /// <summary>
    /// Raport
    /// </summary>
    private C1.Win.C1Report.C1Report rptRaport;
    /// <summary>
    /// Źródło danych
    /// </summary>
    private DSXStruSymbMod ds;
    /// <summary>
    /// Rozszerzacz funkcji formy
    /// </summary>
    private Formy.InfraFormExtender ifeExtend;
    /// <summary>
    /// Konstruktor standardowy
    /// </summary>
    /// <param name="cntrl"></param>
    /// <param name="upr"></param>
    /// <param name="ent"></param>
    /// <param name="okresO"></param>
    public FrmXStruSymbMetryczka (CntrlXStruSymb cntrl, Uprawnienia upr, XStruSymb ent, XOkresy okresO) {
      // Must run first, because it creates ds, rptRaport and the preview and sets the title
      // template whose {0}, {1} and {2} placeholders String.Format fills below.
      InitializeComponent ();
      this.upr = upr;
      this.cntrl = cntrl;
      cntrl.GetDataMetryczka (this.ds, ent);

      string str1 = "";
      // Only these two table names get a label, so for any other table str1 stays empty and {0} is
      // blank in the title.
      if (ent.tablica == "EMKAIM") {
        str1 = "asortymentu";
      } else if (ent.tablica == "XSZlec") {
        str1 = "zlecenia - obiektu ewidencyjnego";
      } 
      string str2 = cntrl.DajNazweTabeli (ent.tablica);
      this.Text = String.Format (this.Text, str1, okresO.dataOd.ToShortDateString (), okresO.dataDo.ToShortDateString ());

      this.rptRaport.Fields ["lblNaglowek"].Text = this.Text;
      this.rptRaport.Fields ["lblTablica"].Text = str2;
      // The column name is looked up from the table name returned by DajNazweTabeli, not from
      // ent.tablica directly.
      this.rptRaport.Fields ["lblKolumna"].Text = cntrl.DajNazweKolumny (str2);
      this.rptRaport.Fields ["lblNaglowek"].Text = this.Text;
      this.rptRaport.Fields ["lblOper"].Text = upr.DajOpisUzytkownika (ent.oper);
      this.prvPreview.Document = rptRaport.Document;
      ifeExtend.ExtendForm ();
    }
    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose( bool disposing ) {
      // Components in the container are released only on explicit disposal, not when called from a
      // finalizer.
      if( disposing ) {
        if(components != null) {
          components.Dispose();
        }
      }
      base.Dispose( disposing );
    }
    /// <summary>
    /// Do inicjalizacji formy
    /// </summary>
    private void InitializeComponent() {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager (typeof (FrmXStruSymbMetryczka));
      this.prvPreview = new C1.Win.C1Preview.C1PrintPreviewControl ();
      this.rptRaport = new C1.Win.C1Report.C1Report ();
      this.ds = new Infra.GarmeTor.DSXStruSymbMod ();
      this.ifeExtend = new Infra.Formy.InfraFormExtender(this.components);
      ((System.ComponentModel.ISupportInitialize)(this.prvPreview.PreviewPane)).BeginInit();
      this.prvPreview.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.rptRaport)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.ds)).BeginInit();
      this.SuspendLayout();
      // 
      // prvPreview
      // 
      this.prvPreview.Dock = System.Windows.Forms.DockStyle.Fill;
      this.prvPreview.Location = new System.Drawing.Point(0, 0);
      this.prvPreview.Name = "prvPreview";
      this.prvPreview.PreviewPane.ExportOptions.Content = new C1.Win.C1Preview.ExporterOptions[0];
      this.prvPreview.PreviewPane.IntegrateExternalTools = true;
      this.prvPreview.PreviewPane.TabIndex = 0;
      this.prvPreview.Size = new System.Drawing.Size(849, 638);
      this.prvPreview.TabIndex = 1;
      this.prvPreview.Text = "c1PrintPreviewControl1";
      // 
      // prvPreview.ToolBars.File.Open
      // 
      this.prvPreview.ToolBars.File.Open.Image = ((System.Drawing.Image)(resources.GetObject("prvPreview.ToolBars.File.Open.Image")));
      this.prvPreview.ToolBars.File.Open.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.prvPreview.ToolBars.File.Open.Name = "btnFileOpen";
      this.prvPreview.ToolBars.File.Open.Size = new System.Drawing.Size(32, 22);
      this.prvPreview.ToolBars.File.Open.Tag = "C1PreviewActionEnum.FileOpen";
      this.prvPreview.ToolBars.File.Open.ToolTipText = "Open File";
      // 
      // prvPreview.ToolBars.File.Print
      // 
      this.prvPreview.ToolBars.File.Print.Image = ((System.Drawing.Image)(resources.GetObject("prvPreview.ToolBars.File.Print.Image")));
      this.prvPreview.ToolBars.File.Print.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.prvPreview.ToolBars.File.Print.Name = "btnPrint";
      this.prvPreview.ToolBars.File.Print.Size = new System.Drawing.Size(23, 22);
      this.prvPreview.ToolBars.File.Print.Tag = "C1PreviewActionEnum.Print";
      this.prvPreview.ToolBars.File.Print.ToolTipText = "Print";
      // 
      // prvPreview.ToolBars.Navigation.GoFirst
      // 
      this.prvPreview.ToolBars.Navigation.GoFirst.Image = ((System.Drawing.Image)(resources.GetObject("prvPreview.ToolBars.Navigation.GoFirst.Image")));
      this.prvPreview.ToolBars.Navigation.GoFirst.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.prvPreview.ToolBars.Navigation.GoFirst.Name = "btnGoFirst";
      this.prvPreview.ToolBars.Navigation.GoFirst.Size = new System.Drawing.Size(23, 22);
      this.prvPreview.ToolBars.Navigation.GoFirst.Tag = "C1PreviewActionEnum.GoFirst";
      this.prvPreview.ToolBars.Navigation.GoFirst.ToolTipText = "Go To First Page";
      // 
      // prvPreview.ToolBars.Navigation.GoLast
      // 
      this.prvPreview.ToolBars.Navigation.GoLast.Image = ((System.Drawing.Image)(resources.GetObject("prvPreview.ToolBars.Navigation.GoLast.Image")));
      this.prvPreview.ToolBars.Navigation.GoLast.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.prvPreview.ToolBars.Navigation.GoLast.Name = "btnGoLast";
      this.prvPreview.ToolBars.Navigation.GoLast.Size = new System.Drawing.Size(23, 22);
      this.prvPreview.ToolBars.Navigation.GoLast.Tag = "C1PreviewActionEnum.GoLast";
      this.prvPreview.ToolBars.Navigation.GoLast.ToolTipText = "Go To Last Page";
      // 
      // prvPreview.ToolBars.Navigation.GoNext
      // 
      this.prvPreview.ToolBars.Navigation.GoNext.Image = ((System.Drawing.Image)(resources.GetObject("prvPreview.ToolBars.Navigation.GoNext.Image")));
      this.prvPreview.ToolBars.Navigation.GoNext.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.prvPreview.ToolBars.Navigation.GoNext.Name = "btnGoNext";
      this.prvPreview.ToolBars.Navigation.GoNext.Size = new System.Drawing.Size(23, 22);
      this.prvPreview.ToolBars.Navigation.GoNext.Tag = "C1PreviewActionEnum.GoNext";
      this.prvPreview.ToolBars.Navigation.GoNext.ToolTipText = "Go To Next Page";
      // 
      // prvPreview.ToolBars.Navigation.GoPrev
      // 
      this.prvPreview.ToolBars.Navigation.GoPrev.Image = ((System.Drawing.Image)(resources.GetObject("prvPreview.ToolBars.Navigation.GoPrev.Image")));
      this.prvPreview.ToolBars.Navigation.GoPrev.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.prvPreview.ToolBars.Navigation.GoPrev.Name = "btnGoPrev";
      this.prvPreview.ToolBars.Navigation.GoPrev.Size = new System.Drawing.Size(23, 22);
      this.prvPreview.ToolBars.Navigation.GoPrev.Tag = "C1PreviewActionEnum.GoPrev";
      this.prvPreview.ToolBars.Navigation.GoPrev.ToolTipText = "Go To Previous Page";
      // 
      // prvPreview.ToolBars.Navigation.HistoryNext
      // 
      this.prvPreview.ToolBars.Navigation.HistoryNext.Image = ((System.Drawing.Image)(resources.GetObject("prvPreview.ToolBars.Navigation.HistoryNext.Image")));
      this.prvPreview.ToolBars.Navigation.HistoryNext.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.prvPreview.ToolBars.Navigation.HistoryNext.Name = "btnHistoryNext";
      this.prvPreview.ToolBars.Navigation.HistoryNext.Size = new System.Drawing.Size(32, 22);
      this.prvPreview.ToolBars.Navigation.HistoryNext.Tag = "C1PreviewActionEnum.HistoryNext";
      this.prvPreview.ToolBars.Navigation.HistoryNext.ToolTipText = "Next View";
      // 
      // prvPreview.ToolBars.Navigation.HistoryPrev
      // 
      this.prvPreview.ToolBars.Navigation.HistoryPrev.Image = ((System.Drawing.Image)(resources.GetObject("prvPreview.ToolBars.Navigation.HistoryPrev.Image")));
      this.prvPreview.ToolBars.Navigation.HistoryPrev.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.prvPreview.ToolBars.Navigation.HistoryPrev.Name = "btnHistoryPrev";
      this.prvPreview.ToolBars.Navigation.HistoryPrev.Size = new System.Drawing.Size(32, 22);
      this.prvPreview.ToolBars.Navigation.HistoryPrev.Tag = "C1PreviewActionEnum.HistoryPrev";
      this.prvPreview.ToolBars.Navigation.HistoryPrev.ToolTipText = "Previous View";
      // 
      // prvPreview.ToolBars.Text.Find
      // 
      this.prvPreview.ToolBars.Text.Find.Image = ((System.Drawing.Image)(resources.GetObject("prvPreview.ToolBars.Text.Find.Image")));
      this.prvPreview.ToolBars.Text.Find.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.prvPreview.ToolBars.Text.Find.Name = "btnFind";
      this.prvPreview.ToolBars.Text.Find.Size = new System.Drawing.Size(23, 22);
      this.prvPreview.ToolBars.Text.Find.Tag = "C1PreviewActionEnum.Find";
      this.prvPreview.ToolBars.Text.Find.ToolTipText = "Find Text";
      // 
      // prvPreview.ToolBars.Text.Hand
      // 
      this.prvPreview.ToolBars.Text.Hand.Checked = true;
      this.prvPreview.ToolBars.Text.Hand.CheckState = System.Windows.Forms.CheckState.Checked;
      this.prvPreview.ToolBars.Text.Hand.Image = ((System.Drawing.Image)(resources.GetObject("prvPreview.ToolBars.Text.Hand.Image")));
      this.prvPreview.ToolBars.Text.Hand.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.prvPreview.ToolBars.Text.Hand.Name = "btnHandTool";
      this.prvPreview.ToolBars.Text.Hand.Size = new System.Drawing.Size(23, 22);
      this.prvPreview.ToolBars.Text.Hand.Tag = "C1PreviewActionEnum.HandTool";
      this.prvPreview.ToolBars.Text.Hand.ToolTipText = "Hand Tool";
      // 
      // prvPreview.ToolBars.Text.SelectText
      // 
      this.prvPreview.ToolBars.Text.SelectText.Image = ((System.Drawing.Image)(resources.GetObject("prvPreview.ToolBars.Text.SelectText.Image")));
      this.prvPreview.ToolBars.Text.SelectText.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.prvPreview.ToolBars.Text.SelectText.Name = "btnSelectTextTool";
      this.prvPreview.ToolBars.Text.SelectText.Size = new System.Drawing.Size(23, 22);
      this.prvPreview.ToolBars.Text.SelectText.Tag = "C1PreviewActionEnum.SelectTextTool";
      this.prvPreview.ToolBars.Text.SelectText.ToolTipText = "Text Select Tool";
      // 
      // prvPreview.ToolBars.Zoom.ZoomInTool
      // 
      this.prvPreview.ToolBars.Zoom.ZoomInTool.Image = ((System.Drawing.Image)(resources.GetObject("prvPreview.ToolBars.Zoom.ZoomInTool.Image")));
      this.prvPreview.ToolBars.Zoom.ZoomInTool.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.prvPreview.ToolBars.Zoom.ZoomInTool.Name = "itemZoomInTool";
      this.prvPreview.ToolBars.Zoom.ZoomInTool.Size = new System.Drawing.Size(156, 22);
      this.prvPreview.ToolBars.Zoom.ZoomInTool.Tag = "C1PreviewActionEnum.ZoomInTool";
      this.prvPreview.ToolBars.Zoom.ZoomInTool.Text = "Zoom In Tool";
      this.prvPreview.ToolBars.Zoom.ZoomInTool.ToolTipText = "Zoom In Tool";
      // 
      // prvPreview.ToolBars.Zoom.ZoomOutTool
      // 
      this.prvPreview.ToolBars.Zoom.ZoomOutTool.Image = ((System.Drawing.Image)(resources.GetObject("prvPreview.ToolBars.Zoom.ZoomOutTool.Image")));
      this.prvPreview.ToolBars.Zoom.ZoomOutTool.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.prvPreview.ToolBars.Zoom.ZoomOutTool.Name = "itemZoomOutTool";
      this.prvPreview.ToolBars.Zoom.ZoomOutTool.Size = new System.Drawing.Size(156, 22);
      this.prvPreview.ToolBars.Zoom.ZoomOutTool.Tag = "C1PreviewActionEnum.ZoomOutTool";
      this.prvPreview.ToolBars.Zoom.ZoomOutTool.Text = "Zoom Out Tool";
      this.prvPreview.ToolBars.Zoom.ZoomOutTool.ToolTipText = "Zoom Out Tool";
      // 
      // rptRaport
      // 
      this.rptRaport.DataSource.DataObject = this.ds;
      this.rptRaport.ReportDefinition = resources.GetString("rptRaport.ReportDefinition");
      this.rptRaport.ReportName = "XStruSymb Report";
      // 
      // ds
      // 
      this.ds.DataSetName = "DSXStruSymbMod";
      this.ds.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
      // 
      // ifeExtend
      // 
      this.ifeExtend.Location = new System.Drawing.Point(201, 311);
      this.ifeExtend.Name = "ifeExtend";
      this.ifeExtend.Size = new System.Drawing.Size(446, 16);
      this.ifeExtend.SupressKeyEvents = false;
      this.ifeExtend.TabIndex = 5;
      // 
      // FrmXStruSymbMetryczka
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(849, 638);
      this.Controls.Add(this.ifeExtend);
      this.Controls.Add(this.prvPreview);
      this.Name = "FrmXStruSymbMetryczka";
      this.Text = "Metryczka struktury symbolu {0} w okresie obrachunkowym od {1} do {2}";
      ((System.ComponentModel.ISupportInitialize)(this.prvPreview.PreviewPane)).EndInit();
      this.prvPreview.ResumeLayout(false);
      this.prvPreview.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.rptRaport)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.ds)).EndInit();
      this.ResumeLayout(false);
    }
  }
}
