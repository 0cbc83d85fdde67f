// Stand-in for the ComponentOne C1PrintPreviewControl: a ToolStripContainer with the preview tool bars at its top
// and a preview pane showing the document's pages; the tool bars page, zoom, print (PrintDialog) and save (PDF or
// text) the document.
using System;
using System.ComponentModel;
using System.Drawing.Printing;
using System.Windows.Forms;
using C1.C1Preview;

namespace C1.Win.C1Preview
{
    public class C1PrintPreviewControl : ToolStripContainer
    {
        public C1PrintPreviewControl()
        {
            ToolBars = new PreviewToolbars();
            PreviewPane = new C1PreviewPane { Dock = DockStyle.Fill, Name = "PreviewPane" };
            ContentPanel.Controls.Add(PreviewPane);
            TopToolStripPanel.Join(ToolBars.Zoom);
            TopToolStripPanel.Join(ToolBars.Text);
            TopToolStripPanel.Join(ToolBars.Page);
            TopToolStripPanel.Join(ToolBars.Navigation);
            TopToolStripPanel.Join(ToolBars.File);
            UtworzWierszePaska();
            ToolBars.Navigation.GoFirst.Click += (s, e) => StartPage = 0;
            ToolBars.Navigation.GoPrev.Click += (s, e) => StartPage = StartPage - 1;
            ToolBars.Navigation.GoNext.Click += (s, e) => StartPage = StartPage + 1;
            ToolBars.Navigation.GoLast.Click += (s, e) => StartPage = PreviewPane.PageCount - 1;
            ToolBars.Zoom.ZoomIn.Click += (s, e) => PreviewPane.ZoomFactor *= 1.25;
            ToolBars.Zoom.ZoomOut.Click += (s, e) => PreviewPane.ZoomFactor /= 1.25;
            ToolBars.Zoom.ZoomInTool.Click += (s, e) => PreviewPane.ZoomFactor *= 1.25;
            ToolBars.Zoom.ZoomOutTool.Click += (s, e) => PreviewPane.ZoomFactor /= 1.25;
            foreach (int z in new[] { 50, 75, 100, 150, 200 })
            {
                int zz = z;
                ToolBars.Zoom.ZoomTool.DropDownItems.Add(z + "%", null, (s, e) => PreviewPane.ZoomFactor = zz / 100.0);
            }
            ToolBars.File.Print.Click += (s, e) => PrintDocument();
            ToolBars.File.Save.Click += (s, e) => SaveDocument();
            ToolBars.File.Reflow.Click += (s, e) => PreviewPane.Document = PreviewPane.Document;
            ToolBars.File.Open.Enabled = false;
            ToolBars.File.PageSetup.Enabled = false;
            ToolBars.Text.Find.Enabled = false;
            ToolBars.Text.SelectText.Enabled = false;
            ToolBars.Navigation.HistoryPrev.Enabled = false;
            ToolBars.Navigation.HistoryNext.Enabled = false;
        }

        /// <summary>
        /// The tool bar rows exist as soon as the bars are joined (the callers read TopToolStripPanel.Rows before the
        /// preview is shown). Mono's panel makes its rows on its first layout with the form shown, so they are made here.
        /// </summary>
        private void UtworzWierszePaska()
        {
            ToolStripPanel panel = TopToolStripPanel;
            if (panel.Rows.Length > 0) return;
            var dodaj = typeof(ToolStripPanel).GetMethod("AddControlToRows", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
            var zrobione = typeof(ToolStripPanel).GetField("done_first_layout", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
            if (dodaj == null || zrobione == null) return;
            int szerokosc = panel.Width;
            panel.Width = 4000;
            foreach (Control c in panel.Controls) dodaj.Invoke(panel, new object[] { c });
            zrobione.SetValue(panel, true);
            panel.Width = szerokosc;
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public PreviewToolbars ToolBars { get; private set; }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public C1PreviewPane PreviewPane { get; private set; }

        /// <summary>The document shown (a report's Document or a PrintDocument).</summary>
        [DefaultValue(null)]
        public object Document
        {
            get { return PreviewPane.Document; }
            set { PreviewPane.Document = value; }
        }

        /// <summary>The page shown at the top (from 0).</summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int StartPage
        {
            get { return PreviewPane.StartPageIndex; }
            set { PreviewPane.StartPageIndex = value; }
        }

        public void PrintDocument()
        {
            var pd = Document as PrintDocument;
            if (pd == null) return;
            using (var dlg = new PrintDialog { Document = pd, UseEXDialog = true })
                if (dlg.ShowDialog(FindForm()) == DialogResult.OK) pd.Print();
        }

        private void SaveDocument()
        {
            var doc = Document as C1PrintDocument;
            if (doc == null) return;
            using (var dlg = new SaveFileDialog { Filter = "PDF (*.pdf)|*.pdf|Tekst (*.txt)|*.txt", DefaultExt = "pdf" })
            {
                if (dlg.ShowDialog(FindForm()) != DialogResult.OK) return;
                if (dlg.FilterIndex == 2) doc.ExportText(dlg.FileName);
                else doc.ExportPdf(dlg.FileName);
            }
        }
    }
}
