// Stand-in for the ComponentOne C1Chart: a WinForms control drawing the series of its first chart group as bars,
// lines or a pie (values given by the code or bound to fields of DataSource), with a header, a legend, axis titles
// and labels attached to data points; it saves itself as a picture, copies itself to the clipboard and prints.
// Like a new chart of the designer it starts with four empty series.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;

namespace C1.Win.C1Chart
{
    public class C1Chart : Control, ISupportInitialize
    {
        private object dataSource;
        private string dataMember = "";
        private CurrencyManager cm;

        public C1Chart()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
            BackColor = Color.White;
            Header = new Title(this);
            Footer = new Title(this) { Visible = false };
            Legend = new Legend(this);
            ChartArea = new Area(this);
            Interaction = new Interaction();
            ChartLabels = new ChartLabels();
            ChartGroups = new ChartGroups(this);
            for (int i = 0; i < 4; i++) ChartGroups.Group0.ChartData.SeriesList.AddNewSeries().Label = "Series " + i;
        }

        public Title Header { get; private set; }
        public Title Footer { get; private set; }
        public Legend Legend { get; private set; }
        public Area ChartArea { get; private set; }
        public Interaction Interaction { get; private set; }
        public ChartLabels ChartLabels { get; private set; }
        public ChartGroups ChartGroups { get; private set; }

        /// <summary>The saved layout of the designer (kept as given).</summary>
        [DefaultValue(null)]
        public string PropBag { get; set; }

        [DefaultValue(null), AttributeProvider(typeof(IListSource))]
        public object DataSource
        {
            get { return dataSource; }
            set { dataSource = value; Bind(); }
        }

        [DefaultValue("")]
        public string DataMember
        {
            get { return dataMember; }
            set { dataMember = value ?? ""; Bind(); }
        }

        public void BeginInit() { }

        public void EndInit() => Bind();

        protected override void OnBindingContextChanged(EventArgs e)
        {
            base.OnBindingContextChanged(e);
            Bind();
        }

        private void Bind()
        {
            if (cm != null) cm.ListChanged -= Cm_ListChanged;
            cm = null;
            if (dataSource != null && BindingContext != null)
            {
                try { cm = BindingContext[dataSource, dataMember] as CurrencyManager; }
                catch (ArgumentException) { cm = null; }
            }
            if (cm != null) cm.ListChanged += Cm_ListChanged;
            Invalidate();
        }

        private void Cm_ListChanged(object sender, ListChangedEventArgs e) => Invalidate();

        /// <summary>The values of a field over the rows of the data source.</summary>
        internal List<object> BoundValues(string field)
        {
            var list = new List<object>();
            IList items = cm?.List ?? (dataSource as IListSource)?.GetList() ?? dataSource as IList;
            if (items == null) return list;
            PropertyDescriptor pd = ListBindingHelper.GetListItemProperties(items).Find(field, true);
            if (pd == null) return list;
            foreach (object item in items) list.Add(pd.GetValue(item));
            return list;
        }

        private static double Num(object v)
        {
            if (v == null || v is DBNull) return 0;
            try { return Convert.ToDouble(v, CultureInfo.CurrentCulture); }
            catch (Exception ex) when (ex is FormatException || ex is InvalidCastException) { return 0; }
        }

        #region drawing
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Draw(e.Graphics, ClientRectangle);
        }

        /// <summary>Draws the chart into a rectangle.</summary>
        public void Draw(Graphics g, Rectangle bounds)
        {
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            using (var b = new SolidBrush(BackColor)) g.FillRectangle(b, bounds);
            Rectangle r = Rectangle.Inflate(bounds, -6, -6);
            if (Header.Visible && Header.Text.Length > 0)
            {
                using (var f = new Font(Font.FontFamily, Font.Size + 2, FontStyle.Bold))
                {
                    int h = TextRenderer.MeasureText(g, Header.Text, f).Height;
                    TextRenderer.DrawText(g, Header.Text, f, new Rectangle(r.X, r.Y, r.Width, h), ForeColor, TextFormatFlags.HorizontalCenter);
                    r = new Rectangle(r.X, r.Y + h + 4, r.Width, r.Height - h - 4);
                }
            }
            ChartGroup grp = ChartGroups.Group0;
            var series = grp.ChartData.SeriesList.Where(s => s.Display == SeriesDisplayEnum.Show).ToList();
            if (Legend.Visible && series.Count > 0)
            {
                int lw = Math.Min(r.Width / 3, series.Select(s => TextRenderer.MeasureText(g, s.Label, Font).Width).DefaultIfEmpty(0).Max() + 24);
                var lr = new Rectangle(r.Right - lw, r.Y, lw, r.Height);
                int y = lr.Y;
                if (Legend.Text.Length > 0)
                {
                    TextRenderer.DrawText(g, Legend.Text, Font, new Rectangle(lr.X, y, lw, Font.Height * 2), ForeColor, TextFormatFlags.WordBreak);
                    y += TextRenderer.MeasureText(g, Legend.Text, Font, new Size(lw, 0), TextFormatFlags.WordBreak).Height + 4;
                }
                foreach (ChartDataSeries s in series)
                {
                    using (var b = new SolidBrush(s.FillStyle.Color1)) g.FillRectangle(b, lr.X, y + 2, 12, Font.Height - 4);
                    TextRenderer.DrawText(g, s.Label, Font, new Rectangle(lr.X + 16, y, lw - 16, Font.Height), ForeColor, TextFormatFlags.EndEllipsis);
                    y += Font.Height + 2;
                }
                r = new Rectangle(r.X, r.Y, r.Width - lw - 6, r.Height);
            }
            if (ChartArea.AxisX.Text.Length > 0 && grp.ChartType != Chart2DTypeEnum.Pie)
            {
                TextRenderer.DrawText(g, ChartArea.AxisX.Text, Font, new Rectangle(r.X, r.Bottom - Font.Height, r.Width, Font.Height), ForeColor, TextFormatFlags.HorizontalCenter);
                r.Height -= Font.Height + 2;
            }
            ChartArea.Size = r.Size;
            var points = new Dictionary<Tuple<int, int>, Point>();
            if (r.Width > 10 && r.Height > 10)
            {
                if (grp.ChartType == Chart2DTypeEnum.Pie) DrawPie(g, r, series, points);
                else DrawBars(g, r, series, grp, points);
            }
            foreach (Label l in ChartLabels.LabelsCollection)
            {
                // The attach method and GroupIndex are ignored here. Each visible label sits
                // beside the point drawn for its SeriesIndex and PointIndex, and it is skipped
                // when no such point was drawn. C1Chart, by contrast, places a label attached by
                // Coordinate or DataCoordinate at its X and Y.
                if (!l.Visible || !points.TryGetValue(Tuple.Create(l.AttachMethodData.SeriesIndex, l.AttachMethodData.PointIndex), out Point p)) continue;
                Size sz = TextRenderer.MeasureText(g, l.Text, Font);
                int dx = 0, dy = 0;
                switch (l.Compass)
                {
                    case LabelCompassEnum.North: dy = -l.Offset - sz.Height; dx = -sz.Width / 2; break;
                    case LabelCompassEnum.South: dy = l.Offset; dx = -sz.Width / 2; break;
                    case LabelCompassEnum.East: dx = l.Offset; dy = -sz.Height / 2; break;
                    case LabelCompassEnum.West: dx = -l.Offset - sz.Width; dy = -sz.Height / 2; break;
                    case LabelCompassEnum.NorthWest: dx = -l.Offset - sz.Width; dy = -l.Offset - sz.Height; break;
                    case LabelCompassEnum.NorthEast: dx = l.Offset; dy = -l.Offset - sz.Height; break;
                    case LabelCompassEnum.SouthWest: dx = -l.Offset - sz.Width; dy = l.Offset; break;
                    default: dx = l.Offset; dy = l.Offset; break;
                }
                var lr = new Rectangle(p.X + dx, p.Y + dy, sz.Width, sz.Height);
                if (l.Connected) g.DrawLine(Pens.Gray, p, new Point(lr.X + lr.Width / 2, lr.Y + lr.Height / 2));
                using (var b = new SolidBrush(l.Style.BackColor)) g.FillRectangle(b, lr);
                if (!l.Style.BackColor2.IsEmpty) using (var pen = new Pen(l.Style.BackColor2)) g.DrawRectangle(pen, lr);
                TextRenderer.DrawText(g, l.Text, l.Style.Font ?? Font, lr, l.Style.ForeColor);
            }
        }

        private void DrawBars(Graphics g, Rectangle r, List<ChartDataSeries> series, ChartGroup grp, Dictionary<Tuple<int, int>, Point> points)
        {
            int n = series.Count == 0 ? 0 : series.Max(s => s.Y.Length);
            if (n == 0) return;
            double max = Math.Max(0, series.SelectMany(s => s.Y.Values).Select(Num).DefaultIfEmpty(0).Max());
            double min = Math.Min(0, series.SelectMany(s => s.Y.Values).Select(Num).DefaultIfEmpty(0).Min());
            if (max - min < 1e-9) max = min + 1;
            int axisW = 40;
            var plot = new Rectangle(r.X + axisW, r.Y, r.Width - axisW, r.Height - Font.Height - 4);
            Func<double, int> yOf = v => plot.Bottom - (int)((v - min) / (max - min) * plot.Height);
            g.DrawLine(Pens.Black, plot.Left, plot.Top, plot.Left, plot.Bottom);
            g.DrawLine(Pens.Black, plot.Left, yOf(0), plot.Right, yOf(0));
            for (int t = 0; t <= 4; t++)
            {
                double v = min + (max - min) * t / 4;
                TextRenderer.DrawText(g, v.ToString("G4", CultureInfo.CurrentCulture), Font, new Rectangle(r.X, yOf(v) - Font.Height / 2, axisW - 4, Font.Height), ForeColor, TextFormatFlags.Right);
            }
            float slot = plot.Width / (float)n;
            float barW = Math.Max(2, slot * 0.8f / series.Count);
            int all = ChartGroups.Group0.ChartData.SeriesList.Count;
            for (int i = 0; i < n; i++)
            {
                ChartDataSeries first = series.FirstOrDefault(s => s.X.Length > i);
                string cat = first == null ? (i + 1).ToString(CultureInfo.CurrentCulture) : Convert.ToString(first.X[i], CultureInfo.CurrentCulture);
                TextRenderer.DrawText(g, cat, Font, new Rectangle((int)(plot.X + i * slot), plot.Bottom + 2, (int)slot, Font.Height), ForeColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.EndEllipsis);
                for (int k = 0; k < series.Count; k++)
                {
                    ChartDataSeries s = series[k];
                    if (i >= s.Y.Length) continue;
                    double v = Num(s.Y[i]);
                    int x = (int)(plot.X + i * slot + slot * 0.1f + k * barW);
                    int y0 = yOf(0), y1 = yOf(v);
                    var bar = new Rectangle(x, Math.Min(y0, y1), (int)barW, Math.Abs(y1 - y0));
                    if (grp.ChartType == Chart2DTypeEnum.Bar)
                    {
                        using (var b = new SolidBrush(s.FillStyle.Color1)) g.FillRectangle(b, bar);
                        if (grp.Use3D)
                            using (var b = new SolidBrush(ControlPaint.Dark(s.FillStyle.Color1)))
                                g.FillPolygon(b, new[] { new Point(bar.Right, bar.Top), new Point(bar.Right + 4, bar.Top - 4), new Point(bar.Right + 4, bar.Bottom - 4), new Point(bar.Right, bar.Bottom) });
                        g.DrawRectangle(Pens.Black, bar);
                    }
                    else
                    {
                        // Every chart type other than Bar and Pie is drawn here as dots joined by
                        // lines. C1Chart, by contrast, draws such types as area or step in their
                        // own way.
                        using (var b = new SolidBrush(s.FillStyle.Color1)) g.FillEllipse(b, x + (int)barW / 2 - 3, y1 - 3, 6, 6);
                        if (i > 0 && i - 1 < s.Y.Length)
                            using (var p = new Pen(s.FillStyle.Color1, 2))
                                g.DrawLine(p, (int)(plot.X + (i - 1) * slot + slot * 0.1f + k * barW + barW / 2), yOf(Num(s.Y[i - 1])), x + (int)barW / 2, y1);
                    }
                    points[Tuple.Create(ChartGroups.Group0.ChartData.SeriesList.IndexOf(s), i)] = new Point(x + (int)barW / 2, y1);
                }
            }
        }

        private void DrawPie(Graphics g, Rectangle r, List<ChartDataSeries> series, Dictionary<Tuple<int, int>, Point> points)
        {
            // Each series is a slice of the sum of its values.
            double total = series.Sum(s => s.Y.Values.Select(Num).Where(v => v > 0).Sum());
            if (total <= 0) return;
            int d = Math.Min(r.Width, r.Height) - 20;
            var pie = new Rectangle(r.X + (r.Width - d) / 2, r.Y + (r.Height - d) / 2, d, d);
            float start = -90;
            foreach (ChartDataSeries s in series)
            {
                double v = s.Y.Values.Select(Num).Where(x => x > 0).Sum();
                float sweep = (float)(v / total * 360);
                using (var b = new SolidBrush(s.FillStyle.Color1)) g.FillPie(b, pie, start, sweep);
                g.DrawPie(Pens.Black, pie, start, sweep);
                double mid = (start + sweep / 2) * Math.PI / 180;
                points[Tuple.Create(ChartGroups.Group0.ChartData.SeriesList.IndexOf(s), 0)] =
                    new Point(pie.X + d / 2 + (int)(Math.Cos(mid) * d / 2), pie.Y + d / 2 + (int)(Math.Sin(mid) * d / 2));
                start += sweep;
            }
        }
        #endregion

        #region output
        private Bitmap ToBitmap()
        {
            var bmp = new Bitmap(Math.Max(1, Width), Math.Max(1, Height));
            using (Graphics g = Graphics.FromImage(bmp)) Draw(g, new Rectangle(0, 0, bmp.Width, bmp.Height));
            return bmp;
        }

        /// <summary>Saves the chart as a picture file.</summary>
        public void SaveImage(string fileName, ImageFormat format)
        {
            using (Bitmap bmp = ToBitmap()) bmp.Save(fileName, format);
        }

        /// <summary>Copies the chart to the clipboard as a picture.</summary>
        public void SaveImage(ImageFormat format)
        {
            using (Bitmap bmp = ToBitmap()) Clipboard.SetImage(bmp);
        }

        /// <summary>Prints the chart on one page (after the print dialog).</summary>
        public void PrintChart()
        {
            using (var doc = new PrintDocument())
            using (var dlg = new PrintDialog { Document = doc, UseEXDialog = true })
            {
                doc.PrintPage += (s, e) =>
                {
                    Rectangle m = e.MarginBounds;
                    float k = Math.Min(m.Width / (float)Math.Max(1, Width), m.Height / (float)Math.Max(1, Height));
                    Draw(e.Graphics, new Rectangle(m.X, m.Y, (int)(Width * k), (int)(Height * k)));
                };
                if (dlg.ShowDialog(FindForm()) == DialogResult.OK) doc.Print();
            }
        }
        #endregion
    }
}
