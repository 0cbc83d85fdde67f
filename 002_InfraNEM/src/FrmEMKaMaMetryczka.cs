/*
 * Shows a report in a print preview, filled from one typed dataset. The constructor calls
 * InitializeComponent first, because the dataset, report and preview exist only after it runs. Two
 * controllers then fill the same dataset. Next, the period dates go into the caption and the
 * report header. Values from upr for three operator columns of the first EMKaMa row go into report
 * fields, and only then is the report document handed to the preview.
 */
using System;

using System.Text;

using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

using Infra.GarmeTor;
using Infra.Formy;

namespace Infra.NEM
{
    // XOkresy.dll also holds a namespace XOkresy, which would hide this type from a using outside the namespace.
    using XOkresy = Infra.GarmeTor.XOkresy;

    public class FrmEMKaMaMetryczka : Form
    {
        private CntrlEMKaMa cntrl;
        private Infra.Bezpieczenstwo.Uprawnienia upr;
        private System.ComponentModel.IContainer components;
        private C1.Win.C1Preview.C1PrintPreviewControl prvPreview;
        private InfraFormExtender ifeExtend;
        private C1.Win.C1Report.C1Report rptRaport;
        private DSEMKaMaMetryczka ds;

        public FrmEMKaMaMetryczka(CntrlEMKaMa cntrl, Infra.Bezpieczenstwo.Uprawnienia upr, EMKaMa ent, XOkresy okresO)
        {
            this.InitializeComponent();

            this.upr = upr;
            this.cntrl = cntrl;
            CntrlEMKaMaObroty cntrlObrot = new CntrlEMKaMaObroty(upr);
            cntrl.DajDaneMetryczka(ds, ent.okresO.Value, ent.syMag, ent.syMat, ent.wyrCen.Value);
            cntrlObrot.DajDaneMetryczka(ds, ent.okresO.Value, ent.syMag, ent.syMat, ent.wyrCen.Value);
            // The designer sets Text to a pattern with {0} and {1}, which are filled here with the
            // start and end dates of the period.
            this.Text = String.Format(this.Text, okresO.dataOd.ToShortDateString(), okresO.dataDo.ToShortDateString());

            // This throws if the two fills above left the EMKaMa table empty.
            DSEMKaMaMetryczka.EMKaMaRow r = (DSEMKaMaMetryczka.EMKaMaRow)ds.EMKaMa.Rows[0];
            // The header label also holds {0}/{1} placeholders, filled with the same two dates as
            // the caption.
            rptRaport.Fields["lblNaglowek"].Text = String.Format(rptRaport.Fields["lblNaglowek"].Text, okresO.dataOd.ToShortDateString(), okresO.dataDo.ToShortDateString());
            rptRaport.Fields["lblOperKaim"].Text = upr.DajOpisUzytkownika(r.OperOtwKaim);
            rptRaport.Fields["lblOperKama"].Text = upr.DajOpisUzytkownika(r.OperOtwKama);
            rptRaport.Fields["lblOper"].Text = upr.DajOpisUzytkownika(r.Oper);
            // The document is bound only after all field texts are set, so the preview shows the
            // filled-in labels.
            prvPreview.Document = rptRaport.Document;

            this.ifeExtend.ExtendForm();
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmEMKaMaMetryczka));
            this.prvPreview = new C1.Win.C1Preview.C1PrintPreviewControl();
            this.ifeExtend = new Infra.Formy.InfraFormExtender(this.components);
            this.rptRaport = new C1.Win.C1Report.C1Report();
            this.ds = new Infra.NEM.DSEMKaMaMetryczka();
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
            this.prvPreview.Size = new System.Drawing.Size(836, 645);
            this.prvPreview.TabIndex = 2;
            this.prvPreview.Text = "c1PrintPreviewControl1";
            this.prvPreview.ToolBars.File.Open.Image = ((System.Drawing.Image)(resources.GetObject("prvPreview.ToolBars.File.Open.Image")));
            this.prvPreview.ToolBars.File.Open.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.prvPreview.ToolBars.File.Open.Name = "btnFileOpen";
            this.prvPreview.ToolBars.File.Open.Size = new System.Drawing.Size(32, 22);
            this.prvPreview.ToolBars.File.Open.Tag = "C1PreviewActionEnum.FileOpen";
            this.prvPreview.ToolBars.File.Open.ToolTipText = "Open File";
            this.prvPreview.ToolBars.File.Print.Image = ((System.Drawing.Image)(resources.GetObject("prvPreview.ToolBars.File.Print.Image")));
            this.prvPreview.ToolBars.File.Print.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.prvPreview.ToolBars.File.Print.Name = "btnPrint";
            this.prvPreview.ToolBars.File.Print.Size = new System.Drawing.Size(23, 22);
            this.prvPreview.ToolBars.File.Print.Tag = "C1PreviewActionEnum.Print";
            this.prvPreview.ToolBars.File.Print.ToolTipText = "Print";
            this.prvPreview.ToolBars.Navigation.GoFirst.Image = ((System.Drawing.Image)(resources.GetObject("prvPreview.ToolBars.Navigation.GoFirst.Image")));
            this.prvPreview.ToolBars.Navigation.GoFirst.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.prvPreview.ToolBars.Navigation.GoFirst.Name = "btnGoFirst";
            this.prvPreview.ToolBars.Navigation.GoFirst.Size = new System.Drawing.Size(23, 22);
            this.prvPreview.ToolBars.Navigation.GoFirst.Tag = "C1PreviewActionEnum.GoFirst";
            this.prvPreview.ToolBars.Navigation.GoFirst.ToolTipText = "Go To First Page";
            this.prvPreview.ToolBars.Navigation.GoLast.Image = ((System.Drawing.Image)(resources.GetObject("prvPreview.ToolBars.Navigation.GoLast.Image")));
            this.prvPreview.ToolBars.Navigation.GoLast.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.prvPreview.ToolBars.Navigation.GoLast.Name = "btnGoLast";
            this.prvPreview.ToolBars.Navigation.GoLast.Size = new System.Drawing.Size(23, 22);
            this.prvPreview.ToolBars.Navigation.GoLast.Tag = "C1PreviewActionEnum.GoLast";
            this.prvPreview.ToolBars.Navigation.GoLast.ToolTipText = "Go To Last Page";
            this.prvPreview.ToolBars.Navigation.GoNext.Image = ((System.Drawing.Image)(resources.GetObject("prvPreview.ToolBars.Navigation.GoNext.Image")));
            this.prvPreview.ToolBars.Navigation.GoNext.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.prvPreview.ToolBars.Navigation.GoNext.Name = "btnGoNext";
            this.prvPreview.ToolBars.Navigation.GoNext.Size = new System.Drawing.Size(23, 22);
            this.prvPreview.ToolBars.Navigation.GoNext.Tag = "C1PreviewActionEnum.GoNext";
            this.prvPreview.ToolBars.Navigation.GoNext.ToolTipText = "Go To Next Page";
            this.prvPreview.ToolBars.Navigation.GoPrev.Image = ((System.Drawing.Image)(resources.GetObject("prvPreview.ToolBars.Navigation.GoPrev.Image")));
            this.prvPreview.ToolBars.Navigation.GoPrev.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.prvPreview.ToolBars.Navigation.GoPrev.Name = "btnGoPrev";
            this.prvPreview.ToolBars.Navigation.GoPrev.Size = new System.Drawing.Size(23, 22);
            this.prvPreview.ToolBars.Navigation.GoPrev.Tag = "C1PreviewActionEnum.GoPrev";
            this.prvPreview.ToolBars.Navigation.GoPrev.ToolTipText = "Go To Previous Page";
            this.prvPreview.ToolBars.Navigation.HistoryNext.Image = ((System.Drawing.Image)(resources.GetObject("prvPreview.ToolBars.Navigation.HistoryNext.Image")));
            this.prvPreview.ToolBars.Navigation.HistoryNext.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.prvPreview.ToolBars.Navigation.HistoryNext.Name = "btnHistoryNext";
            this.prvPreview.ToolBars.Navigation.HistoryNext.Size = new System.Drawing.Size(32, 22);
            this.prvPreview.ToolBars.Navigation.HistoryNext.Tag = "C1PreviewActionEnum.HistoryNext";
            this.prvPreview.ToolBars.Navigation.HistoryNext.ToolTipText = "Next View";
            this.prvPreview.ToolBars.Navigation.HistoryPrev.Image = ((System.Drawing.Image)(resources.GetObject("prvPreview.ToolBars.Navigation.HistoryPrev.Image")));
            this.prvPreview.ToolBars.Navigation.HistoryPrev.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.prvPreview.ToolBars.Navigation.HistoryPrev.Name = "btnHistoryPrev";
            this.prvPreview.ToolBars.Navigation.HistoryPrev.Size = new System.Drawing.Size(32, 22);
            this.prvPreview.ToolBars.Navigation.HistoryPrev.Tag = "C1PreviewActionEnum.HistoryPrev";
            this.prvPreview.ToolBars.Navigation.HistoryPrev.ToolTipText = "Previous View";
            this.prvPreview.ToolBars.Text.Find.Image = ((System.Drawing.Image)(resources.GetObject("prvPreview.ToolBars.Text.Find.Image")));
            this.prvPreview.ToolBars.Text.Find.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.prvPreview.ToolBars.Text.Find.Name = "btnFind";
            this.prvPreview.ToolBars.Text.Find.Size = new System.Drawing.Size(23, 22);
            this.prvPreview.ToolBars.Text.Find.Tag = "C1PreviewActionEnum.Find";
            this.prvPreview.ToolBars.Text.Find.ToolTipText = "Find Text";
            this.prvPreview.ToolBars.Text.Hand.Checked = true;
            this.prvPreview.ToolBars.Text.Hand.CheckState = System.Windows.Forms.CheckState.Checked;
            this.prvPreview.ToolBars.Text.Hand.Image = ((System.Drawing.Image)(resources.GetObject("prvPreview.ToolBars.Text.Hand.Image")));
            this.prvPreview.ToolBars.Text.Hand.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.prvPreview.ToolBars.Text.Hand.Name = "btnHandTool";
            this.prvPreview.ToolBars.Text.Hand.Size = new System.Drawing.Size(23, 22);
            this.prvPreview.ToolBars.Text.Hand.Tag = "C1PreviewActionEnum.HandTool";
            this.prvPreview.ToolBars.Text.Hand.ToolTipText = "Hand Tool";
            this.prvPreview.ToolBars.Text.SelectText.Image = ((System.Drawing.Image)(resources.GetObject("prvPreview.ToolBars.Text.SelectText.Image")));
            this.prvPreview.ToolBars.Text.SelectText.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.prvPreview.ToolBars.Text.SelectText.Name = "btnSelectTextTool";
            this.prvPreview.ToolBars.Text.SelectText.Size = new System.Drawing.Size(23, 22);
            this.prvPreview.ToolBars.Text.SelectText.Tag = "C1PreviewActionEnum.SelectTextTool";
            this.prvPreview.ToolBars.Text.SelectText.ToolTipText = "Text Select Tool";
            this.prvPreview.ToolBars.Zoom.ZoomInTool.Image = ((System.Drawing.Image)(resources.GetObject("prvPreview.ToolBars.Zoom.ZoomInTool.Image")));
            this.prvPreview.ToolBars.Zoom.ZoomInTool.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.prvPreview.ToolBars.Zoom.ZoomInTool.Name = "itemZoomInTool";
            this.prvPreview.ToolBars.Zoom.ZoomInTool.Size = new System.Drawing.Size(155, 22);
            this.prvPreview.ToolBars.Zoom.ZoomInTool.Tag = "C1PreviewActionEnum.ZoomInTool";
            this.prvPreview.ToolBars.Zoom.ZoomInTool.Text = "Zoom In Tool";
            this.prvPreview.ToolBars.Zoom.ZoomInTool.ToolTipText = "Zoom In Tool";
            this.prvPreview.ToolBars.Zoom.ZoomOutTool.Image = ((System.Drawing.Image)(resources.GetObject("prvPreview.ToolBars.Zoom.ZoomOutTool.Image")));
            this.prvPreview.ToolBars.Zoom.ZoomOutTool.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.prvPreview.ToolBars.Zoom.ZoomOutTool.Name = "itemZoomOutTool";
            this.prvPreview.ToolBars.Zoom.ZoomOutTool.Size = new System.Drawing.Size(155, 22);
            this.prvPreview.ToolBars.Zoom.ZoomOutTool.Tag = "C1PreviewActionEnum.ZoomOutTool";
            this.prvPreview.ToolBars.Zoom.ZoomOutTool.Text = "Zoom Out Tool";
            this.prvPreview.ToolBars.Zoom.ZoomOutTool.ToolTipText = "Zoom Out Tool";
            // 
            // ifeExtend
            // 
            this.ifeExtend.Location = new System.Drawing.Point(286, 72);
            this.ifeExtend.Name = "ifeExtend";
            this.ifeExtend.Size = new System.Drawing.Size(446, 16);
            this.ifeExtend.SupressKeyEvents = false;
            this.ifeExtend.TabIndex = 3;
            // 
            // rptRaport
            // 
            this.rptRaport.DataSource.DataObject = this.ds;
            this.rptRaport.ReportDefinition = resources.GetString("rptRaport.ReportDefinition");
            this.rptRaport.ReportName = "EMKaMa Report";
            // 
            // ds
            // 
            this.ds.DataSetName = "DSEMKaMaMetryczka";
            this.ds.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // FrmEMKaMaMetryczka
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(836, 645);
            this.Controls.Add(this.ifeExtend);
            this.Controls.Add(this.prvPreview);
            this.Name = "FrmEMKaMaMetryczka";
            this.Text = "Metryczka kartoteki asortymentowej w okresie od {0} do {1}";
            ((System.ComponentModel.ISupportInitialize)(this.prvPreview.PreviewPane)).EndInit();
            this.prvPreview.ResumeLayout(false);
            this.prvPreview.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rptRaport)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ds)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
