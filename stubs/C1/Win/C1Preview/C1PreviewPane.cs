// Stand-in for the ComponentOne preview: the pane that shows the pages of a document (a C1PrintDocument's pages,
// or the pages a WinForms PrintDocument prints), one under another, at a zoom factor.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using C1.C1Preview;

namespace C1.Win.C1Preview
{
    public class C1PreviewPane : Panel, ISupportInitialize
    {
        private object document;
        private readonly List<Image> pages = new List<Image>();
        private double zoom = 1.0;
        private int startPage;

        public C1PreviewPane()
        {
            AutoScroll = true;
            BackColor = SystemColors.AppWorkspace;
            DoubleBuffered = true;
            ExportOptions = new ExportOptionsCollection();
        }

        /// <summary>
        /// The stub only stores this collection and nothing here reads it, so the Save button
        /// always offers PDF and text. In the library these options choose the export formats
        /// offered to the user.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public ExportOptionsCollection ExportOptions { get; private set; }

        /// <summary>
        /// The stub only stores this flag and nothing here reads it. In the library it makes the
        /// pane work together with the other preview controls on the same form, such as tool bars
        /// and side panels.
        /// </summary>
        public bool IntegrateExternalTools { get; set; }

        /// <summary>Raised when the shown page changes.</summary>
        public event EventHandler StartPageChanged;

        /// <summary>The document shown: a C1PrintDocument, or any PrintDocument.</summary>
        [DefaultValue(null)]
        public object Document
        {
            get { return document; }
            set
            {
                document = value;
                startPage = 0;
                LoadPages();
            }
        }

        public int PageCount => pages.Count;

        /// <summary>The page at the top of the pane (from 0).</summary>
        public int StartPageIndex
        {
            get { return startPage; }
            set
            {
                if (pages.Count == 0) return;
                startPage = Math.Max(0, Math.Min(pages.Count - 1, value));
                int yy = 8;
                for (int i = 0; i < startPage; i++) yy += PageHeight(i) + 8;
                AutoScrollPosition = new Point(-AutoScrollPosition.X, yy);
                Invalidate();
                StartPageChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        /// <summary>Zoom of the pages (1 = 100%).</summary>
        public double ZoomFactor
        {
            get { return zoom; }
            set
            {
                zoom = Math.Max(0.1, Math.Min(8, value));
                Relayout();
            }
        }

        private void LoadPages()
        {
            foreach (Image p in pages) p.Dispose();
            pages.Clear();
            var c1 = document as C1PrintDocument;
            if (c1 != null)
            {
                for (int i = 0; i < c1.PageCount; i++) pages.Add(c1.RenderPage(i, 96));
            }
            else
            {
                var pd = document as PrintDocument;
                if (pd != null)
                {
                    PrintController old = pd.PrintController;
                    try
                    {
                        var ppc = new PreviewPrintController();
                        pd.PrintController = ppc;
                        pd.Print();
                        foreach (PreviewPageInfo info in ppc.GetPreviewPageInfo()) pages.Add(info.Image);
                    }
                    catch (Exception ex) when (ex is InvalidPrinterException || ex is InvalidOperationException || ex is ArgumentException)
                    {
                        // Without a printer the pages of a plain PrintDocument cannot be made; the pane stays empty.
                    }
                    finally { pd.PrintController = old; }
                }
            }
            Relayout();
        }

        private int PageWidth(int i) => (int)(pages[i].Width * zoom);

        private int PageHeight(int i) => (int)(pages[i].Height * zoom);

        private void Relayout()
        {
            int w = 0, h = 8;
            for (int i = 0; i < pages.Count; i++)
            {
                w = Math.Max(w, PageWidth(i));
                h += PageHeight(i) + 8;
            }
            AutoScrollMinSize = new Size(w + 16, h);
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            int yy = 8 + AutoScrollPosition.Y;
            for (int i = 0; i < pages.Count; i++)
            {
                int pw = PageWidth(i), ph = PageHeight(i);
                int x = Math.Max(8, (ClientSize.Width - pw) / 2) + AutoScrollPosition.X;
                var r = new Rectangle(x, yy, pw, ph);
                if (r.IntersectsWith(e.ClipRectangle))
                {
                    e.Graphics.FillRectangle(Brushes.Gray, r.X + 3, r.Y + 3, r.Width, r.Height);
                    e.Graphics.DrawImage(pages[i], r);
                    e.Graphics.DrawRectangle(Pens.Black, r);
                }
                yy += ph + 8;
            }
        }

        protected override void OnScroll(ScrollEventArgs se)
        {
            base.OnScroll(se);
            int yy = 8, pos = -AutoScrollPosition.Y, p = 0;
            for (int i = 0; i < pages.Count; i++)
            {
                if (yy + PageHeight(i) / 2 > pos) { p = i; break; }
                yy += PageHeight(i) + 8;
                p = i;
            }
            if (p != startPage)
            {
                startPage = p;
                StartPageChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        public void BeginInit() => SuspendLayout();

        public void EndInit() => ResumeLayout();

        protected override void Dispose(bool disposing)
        {
            if (disposing) foreach (Image p in pages) p.Dispose();
            base.Dispose(disposing);
        }
    }
}
