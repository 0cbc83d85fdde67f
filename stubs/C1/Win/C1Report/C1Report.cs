// Stand-in for the ComponentOne C1Report: a banded report. It reads its definition (the report XML the designer
// saved: layout, groups, sections, fields in twips) or takes sections and fields from the code, takes its records
// from DataSource, and renders: report header, page headers and footers, group headers and footers for the groups'
// values, one detail section per record (the StartSection event lets the code set fields first), calculated fields
// evaluated against the record, subreports inside their fields. The result is a C1PrintDocument (Document) that the
// preview shows and prints, or that RenderToFile saves as text or PDF.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml;
using C1.C1Preview;

namespace C1.Win.C1Report
{
    public class C1Report : Component, ISupportInitialize
    {
        private string reportDefinition = "";
        private C1PrintDocument doc;
        private Dictionary<string, string> subreportNames = new Dictionary<string, string>();
        private string loadedFrom;

        // Rendering state.
        private IList records;
        private PropertyDescriptorCollection props;
        private List<int> order;
        private object currentItem;
        private int currentIndex;
        private Tuple<int, int> scope;
        private List<PageItem> page;
        private double y, top, bottom;
        // Where the sections start on the page under way (below its page header).
        private double pageBody;
        private int pageNo;
        private Dictionary<string, string> lastTexts;
        // A subreport's link: its records whose LinkTarget gives the parent record's LinkValue.
        private Tuple<string, string> link;

        public C1Report()
        {
            Fields = new FieldCollection(this, null);
            Sections = new SectionCollection(this);
            Groups = new GroupCollection(this);
            DataSource = new DataSource();
            Layout = new Layout();
            Font = new Font("Arial", 9f);
        }

        public C1Report(IContainer container) : this()
        {
            container?.Add(this);
        }

        #region events
        public event EventHandler StartReport;
        public event EventHandler EndReport;
        public event ReportEventHandler StartSection;
        public event ReportEventHandler PrintSection;
        public event ReportEventHandler EndSection;
        public event ReportEventHandler StartPage;
        public event ReportEventHandler EndPage;
        public event EventHandler NoData;
        #endregion

        #region definition
        public FieldCollection Fields { get; private set; }
        public SectionCollection Sections { get; private set; }
        public GroupCollection Groups { get; private set; }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public DataSource DataSource { get; private set; }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public Layout Layout { get; private set; }
        public FontHolder Font { get; set; }
        public string ReportName { get; set; } = "";
        public object Tag { get; set; }
        /// <summary>Number of pages rendered at most (0: no limit).</summary>
        public int MaxPages { get; set; }
        /// <summary>Set to stop a rendering under way.</summary>
        public bool Cancel { get; set; }
        [Browsable(false)]
        public bool IsBusy { get; private set; }

        /// <summary>The report definition (report XML); setting it loads the layout, groups, sections and fields.</summary>
        [DefaultValue("")]
        public string ReportDefinition
        {
            get { return reportDefinition; }
            set
            {
                reportDefinition = value ?? "";
                if (reportDefinition.Length == 0) return;
                var xml = new XmlDocument();
                xml.LoadXml(reportDefinition);
                XmlElement rep = xml.DocumentElement.Name == "Report" ? xml.DocumentElement : xml.DocumentElement.SelectSingleNode("Report") as XmlElement;
                if (rep != null) LoadDefinition(rep);
            }
        }

        /// <summary>Loads a report of the given name from a report XML file.</summary>
        public void Load(string fileName, string reportName)
        {
            var xml = new XmlDocument();
            xml.Load(fileName);
            foreach (XmlElement rep in xml.GetElementsByTagName("Report"))
            {
                string name = rep.SelectSingleNode("Name")?.InnerText ?? "";
                if (string.IsNullOrEmpty(reportName) || string.Equals(name, reportName, StringComparison.OrdinalIgnoreCase))
                {
                    reportDefinition = rep.OuterXml;
                    loadedFrom = fileName;
                    LoadDefinition(rep);
                    return;
                }
            }
            throw new ArgumentException("Report '" + reportName + "' not found in " + fileName + ".");
        }

        /// <summary>The names of the reports in a report XML file.</summary>
        public static string[] GetReportList(string fileName)
        {
            var xml = new XmlDocument();
            xml.Load(fileName);
            return xml.GetElementsByTagName("Report").Cast<XmlElement>().Select(r => r.SelectSingleNode("Name")?.InnerText ?? "").ToArray();
        }

        /// <summary>Empties the report.</summary>
        public void Clear()
        {
            Fields.Clear();
            Groups.Clear();
            Sections = new SectionCollection(this);
            reportDefinition = "";
        }

        private void LoadDefinition(XmlElement rep)
        {
            Clear();
            reportDefinition = rep.OuterXml;
            ReportName = Text(rep, "Name", ReportName);
            XmlElement ds = rep["DataSource"];
            if (ds != null)
            {
                DataSource.RecordSource = Text(ds, "RecordSource", "");
                DataSource.Filter = Text(ds, "Filter", "");
                DataSource.ConnectionString = Text(ds, "ConnectionString", "");
            }
            XmlElement lay = rep["Layout"];
            if (lay != null)
            {
                Layout.Width = Num(lay, "Width", Layout.Width);
                Layout.MarginLeft = Num(lay, "MarginLeft", Layout.MarginLeft);
                Layout.MarginRight = Num(lay, "MarginRight", Layout.MarginRight);
                Layout.MarginTop = Num(lay, "MarginTop", Layout.MarginTop);
                Layout.MarginBottom = Num(lay, "MarginBottom", Layout.MarginBottom);
                Layout.Orientation = (OrientationEnum)(int)Num(lay, "Orientation", 0);
            }
            Font = ReadFont(rep["Font"], Font);
            XmlElement groups = rep["Groups"];
            if (groups != null)
                foreach (XmlElement g in groups.GetElementsByTagName("Group"))
                    Groups.Add(new Group(this) { Name = Text(g, "Name", ""), GroupBy = Text(g, "GroupBy", ""), Sort = (int)Num(g, "Sort", 1), KeepTogether = Bool(g, "KeepTogether", false) });
            XmlElement secs = rep["Sections"];
            if (secs != null)
            {
                foreach (XmlElement s in secs.GetElementsByTagName("Section"))
                {
                    int type = (int)Num(s, "Type", -1);
                    if (type < 0 || !Enum.IsDefined(typeof(SectionTypeEnum), type)) continue;
                    Section sec = Sections[(SectionTypeEnum)type];
                    sec.Name = Text(s, "Name", sec.Name);
                    sec.Height = Num(s, "Height", 0);
                    sec.Visible = Bool(s, "Visible", true);
                    sec.BackColor = Col(s, "BackColor", sec.BackColor);
                    sec.CanGrow = Bool(s, "CanGrow", true);
                    sec.ForcePageBreak = (ForcePageBreakEnum)(int)Num(s, "ForcePageBreak", 0);
                    // Repeat and KeepTogether are stored but never read by the rendering in this
                    // stub. In C1Report, a Repeat group header prints again at the top of each
                    // page the group runs onto, and KeepTogether holds a section on one page.
                    // Here, Place moves any section that fits on a fresh page whole to a new page,
                    // whatever this flag says, and never repeats a header.
                    sec.Repeat = Bool(s, "Repeat", false);
                    sec.KeepTogether = Bool(s, "KeepTogether", false);
                }
            }
            XmlElement fields = rep["Fields"];
            if (fields != null)
            {
                foreach (XmlElement x in fields.GetElementsByTagName("Field"))
                {
                    var f = new Field(this)
                    {
                        Name = Text(x, "Name", ""),
                        Section = (SectionTypeEnum)(int)Num(x, "Section", 0),
                        Text = Text(x, "Text", ""),
                        Calculated = Bool(x, "Calculated", false),
                        Left = Num(x, "Left", 0),
                        Top = Num(x, "Top", 0),
                        Width = Num(x, "Width", 1440),
                        Height = Num(x, "Height", 300),
                        Align = (FieldAlignEnum)(int)Num(x, "Align", 0),
                        Format = Text(x, "Format", ""),
                        CanGrow = Bool(x, "CanGrow", false),
                        CanShrink = Bool(x, "CanShrink", false),
                        Visible = Bool(x, "Visible", true),
                        WordWrap = Bool(x, "WordWrap", true),
                        CheckBox = (CheckBoxEnum)(int)Num(x, "CheckBox", 0),
                        ForeColor = Col(x, "ForeColor", Color.Black),
                        BackColor = Col(x, "BackColor", Color.Transparent),
                        BackStyleOpaque = Num(x, "BackStyle", 0) == 1,
                        BorderStyle = (BorderStyleEnum)(int)Num(x, "BorderStyle", 0),
                        LineSlant = (LineSlantEnum)(int)Num(x, "LineSlant", 0),
                        LineWidth = Num(x, "LineWidth", 1),
                        ForcePageBreak = (ForcePageBreakEnum)(int)Num(x, "ForcePageBreak", 0),
                        BorderColor = Col(x, "BorderColor", Color.Black),
                        HideDuplicates = Bool(x, "HideDuplicates", false),
                        LinkTarget = Text(x, "LinkTarget", ""),
                        LinkValue = Text(x, "LinkValue", ""),
                        MarginLeft = Num(x, "MarginLeft", 0),
                        MarginRight = Num(x, "MarginRight", 0)
                    };
                    f.Font = ReadFont(x["Font"], Font);
                    string sub = Text(x, "Subreport", "");
                    if (sub.Length > 0) subreportNames[f.Name] = sub;
                    Fields.Add(f);
                }
            }
            ResolveSubreports(rep.OwnerDocument);
        }

        /// <summary>Subreports named in the definition are loaded from the same XML (file or string) when it holds them.</summary>
        private void ResolveSubreports(XmlDocument xml)
        {
            foreach (var kv in subreportNames)
            {
                Field f = Fields.FirstOrDefault(x => x.Name == kv.Key);
                if (f == null || f.Subreport != null) continue;
                XmlElement el = xml.GetElementsByTagName("Report").Cast<XmlElement>()
                    .FirstOrDefault(r => string.Equals(r.SelectSingleNode("Name")?.InnerText, kv.Value, StringComparison.OrdinalIgnoreCase));
                if (el == null) continue;
                var sub = new C1Report();
                sub.LoadDefinition(el);
                f.Subreport = sub;
            }
        }

        private static string Text(XmlElement e, string name, string def) => e?[name] != null ? e[name].InnerText : def;

        private static double Num(XmlElement e, string name, double def)
        {
            string t = Text(e, name, null);
            return t != null && double.TryParse(t, NumberStyles.Any, CultureInfo.InvariantCulture, out double d) ? d : def;
        }

        private static bool Bool(XmlElement e, string name, bool def)
        {
            string t = Text(e, name, null);
            if (t == null) return def;
            if (t == "-1" || t == "1" || t.Equals("true", StringComparison.OrdinalIgnoreCase)) return true;
            if (t == "0" || t.Equals("false", StringComparison.OrdinalIgnoreCase)) return false;
            return def;
        }

        private static Color Col(XmlElement e, string name, Color def)
        {
            string t = Text(e, name, null);
            if (string.IsNullOrEmpty(t)) return def;
            if (long.TryParse(t, NumberStyles.Integer, CultureInfo.InvariantCulture, out long ole))
            {
                // OLE colours are 0x00BBGGRR; system colours (high bit set) fall back to the default.
                if (ole < 0 || ole > 0xFFFFFF) return def;
                return Color.FromArgb((int)(ole & 0xFF), (int)((ole >> 8) & 0xFF), (int)((ole >> 16) & 0xFF));
            }
            try { return ColorTranslator.FromHtml(t); } catch (Exception ex) when (ex is ArgumentException || ex is FormatException) { return def; }
        }

        private static Font ReadFont(XmlElement e, Font def)
        {
            if (e == null) return def;
            string name = Text(e, "Name", def?.Name ?? "Arial");
            float size = (float)Num(e, "Size", def?.Size ?? 9);
            FontStyle st = (Bool(e, "Bold", false) ? FontStyle.Bold : 0) | (Bool(e, "Italic", false) ? FontStyle.Italic : 0)
                | (Bool(e, "Underline", false) ? FontStyle.Underline : 0) | (Bool(e, "Strikeout", false) ? FontStyle.Strikeout : 0);
            return new Font(name, size > 0 ? size : 9, st);
        }

        public void BeginInit() { }

        public void EndInit() { }
        #endregion

        #region output
        /// <summary>The rendered document (the report is rendered on each reading).</summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public C1PrintDocument Document
        {
            get
            {
                Render();
                return doc;
            }
        }

        /// <summary>Number of pages of the last rendering.</summary>
        [Browsable(false)]
        public int PageCount => doc?.PageCount ?? 0;

        /// <summary>Renders the report and saves it: text formats as text, PDF as PDF; the other formats are saved as text.</summary>
        public void RenderToFile(string fileName, FileFormatEnum format)
        {
            Render();
            // PDFEmbedFonts gives the same file as PDF here. Every other format, such as HTML, RTF
            // or Excel, becomes plain text. C1Report embeds the fonts for PDFEmbedFonts and writes
            // each of those formats in its own form.
            if (format == FileFormatEnum.PDF || format == FileFormatEnum.PDFEmbedFonts) doc.ExportPdf(fileName);
            else doc.ExportText(fileName);
        }

        /// <summary>Renders the report into pages.</summary>
        public void Render()
        {
            IsBusy = true;
            Cancel = false;
            try
            {
                bool landscape = Layout.Orientation == OrientationEnum.Landscape
                    || (Layout.Orientation == OrientationEnum.Auto && Layout.Width + Layout.MarginLeft + Layout.MarginRight > Layout.PageWidth + 1);
                // A page already turned (SkalowanieRaportow.ObrocRaport swaps PageWidth and PageHeight) is not turned again.
                var size = landscape && Layout.PageWidth < Layout.PageHeight ? new SizeF((float)Layout.PageHeight, (float)Layout.PageWidth) : new SizeF((float)Layout.PageWidth, (float)Layout.PageHeight);
                doc = new C1PrintDocument { PageSize = size, DocumentName = ReportName };
                pageNo = 0;
                page = null;
                top = Layout.MarginTop;
                bottom = size.Height - Layout.MarginBottom - (Sections.PageFooter.Visible ? Sections.PageFooter.Height : 0);
                StartReport?.Invoke(this, EventArgs.Empty);
                NewPage();
                var items = new List<PageItem>();
                double h = RenderBody(items, Layout.MarginLeft, size.Width - Layout.MarginLeft - Layout.MarginRight, true);
                FinishPage();
                string pages = doc.PageCount.ToString(CultureInfo.CurrentCulture);
                foreach (var p in doc.Pages)
                    foreach (PageItem it in p)
                        if (it.Text != null && it.Text.Contains(C1.C1Report.ReportExpression.PagesMarker)) it.Text = it.Text.Replace(C1.C1Report.ReportExpression.PagesMarker, pages);
                EndReport?.Invoke(this, EventArgs.Empty);
            }
            finally { IsBusy = false; }
        }

        /// <summary>Renders the header, the groups and details, and the footer. On the top level the sections go onto the
        /// pages; for a subreport they are collected into items (relative to the field) and the height is returned.</summary>
        private double RenderBody(List<PageItem> collect, double left, double width, bool paged)
        {
            records = DataSource.GetList();
            props = DataSource.GetProperties(records);
            order = SortedOrder();
            if (link != null) order = order.Where(i => { currentItem = records[i]; return C1.C1Report.ReportExpression.ToText(Eval(link.Item1)) == link.Item2; }).ToList();
            lastTexts = new Dictionary<string, string>();
            double yy = 0;
            scope = Tuple.Create(0, order.Count - 1);
            currentItem = order.Count > 0 ? records[order[0]] : null;
            currentIndex = order.Count > 0 ? 0 : -1;
            if (order.Count == 0) NoData?.Invoke(this, EventArgs.Empty);
            Emit(SectionTypeEnum.Header, collect, left, width, paged, ref yy);
            // A report without records source (unbound) shows its detail once.
            if (DataSource.Recordset == null && DataSource.DataObject == null) Emit(SectionTypeEnum.Detail, collect, left, width, paged, ref yy);
            int levels = Math.Min(Groups.Count, 4);
            var keys = new object[levels];
            var starts = new int[levels];
            // A BindingSource given as the records is moved to the record rendered (as the report moves its recordset), so
            // a list bound through it (a relation's rows in a subreport) shows that record's rows; its position is given back.
            var navigated = records as System.Windows.Forms.BindingSource;
            int keepPosition = navigated?.Position ?? -1;
            for (int i = 0; i < order.Count && !Cancel; i++)
            {
                currentIndex = i;
                currentItem = records[order[i]];
                if (navigated != null) navigated.Position = order[i];
                int changed = levels;
                for (int l = 0; l < levels; l++)
                {
                    object k = GroupValue(l);
                    if (i == 0 || !Equals(Norm(k), Norm(keys[l]))) { changed = l; break; }
                }
                if (i > 0)
                    for (int l = levels - 1; l >= changed; l--)
                    {
                        FooterOf(l, starts[l], i - 1, collect, left, width, paged, ref yy);
                        currentIndex = i;
                        currentItem = records[order[i]];
                    }
                for (int l = changed; l < levels; l++)
                {
                    keys[l] = GroupValue(l);
                    starts[l] = i;
                    scope = Tuple.Create(i, GroupEnd(l, i));
                    Emit(GroupHeader(l), collect, left, width, paged, ref yy);
                }
                scope = levels > 0 ? Tuple.Create(starts[levels - 1], GroupEnd(levels - 1, starts[levels - 1])) : Tuple.Create(0, order.Count - 1);
                Emit(SectionTypeEnum.Detail, collect, left, width, paged, ref yy);
                if (MaxPages > 0 && doc != null && doc.PageCount >= MaxPages) break;
            }
            if (order.Count > 0)
                for (int l = levels - 1; l >= 0; l--) FooterOf(l, starts[l], order.Count - 1, collect, left, width, paged, ref yy);
            if (navigated != null && keepPosition < navigated.Count) navigated.Position = keepPosition;
            scope = Tuple.Create(0, order.Count - 1);
            Emit(SectionTypeEnum.Footer, collect, left, width, paged, ref yy);
            return yy;
        }

        private void FooterOf(int level, int start, int end, List<PageItem> collect, double left, double width, bool paged, ref double yy)
        {
            currentIndex = end;
            currentItem = records[order[end]];
            scope = Tuple.Create(start, end);
            Emit(GroupFooter(level), collect, left, width, paged, ref yy);
        }

        private static object Norm(object v) => v is DBNull ? null : v;

        private static SectionTypeEnum GroupHeader(int level) => (SectionTypeEnum)(5 + 2 * level);

        private static SectionTypeEnum GroupFooter(int level) => (SectionTypeEnum)(6 + 2 * level);

        private object GroupValue(int level) => Eval(Groups[level].GroupBy);

        private int GroupEnd(int level, int start)
        {
            object saveItem = currentItem;
            int saveIndex = currentIndex;
            int end = start;
            for (int j = start + 1; j < order.Count; j++)
            {
                currentItem = records[order[j]];
                currentIndex = j;
                bool same = true;
                for (int l = 0; l <= level && same; l++)
                {
                    object a = GroupValue(l);
                    currentItem = records[order[start]];
                    object b = GroupValue(l);
                    currentItem = records[order[j]];
                    same = Equals(Norm(a), Norm(b));
                }
                if (!same) break;
                end = j;
            }
            currentItem = saveItem;
            currentIndex = saveIndex;
            return end;
        }

        private List<int> SortedOrder()
        {
            var idx = Enumerable.Range(0, records.Count).ToList();
            var sorting = Groups.Take(4).Where(g => g.Sort != 0 && !string.IsNullOrEmpty(g.GroupBy)).ToList();
            if (sorting.Count == 0) return idx;
            var keys = idx.ToDictionary(i => i, i => { currentItem = records[i]; return sorting.Select(g => Eval(g.GroupBy)).ToArray(); });
            idx.Sort((a, b) =>
            {
                for (int k = 0; k < sorting.Count; k++)
                {
                    int c = CompareValues(keys[a][k], keys[b][k]);
                    if (c != 0) return sorting[k].Sort == 2 ? -c : c;
                }
                return a.CompareTo(b);
            });
            return idx;
        }

        private static int CompareValues(object a, object b)
        {
            bool an = a == null || a is DBNull, bn = b == null || b is DBNull;
            if (an || bn) return an == bn ? 0 : (an ? -1 : 1);
            try { return Comparer.Default.Compare(a, b); }
            catch (ArgumentException) { return string.Compare(a.ToString(), b.ToString(), StringComparison.CurrentCulture); }
        }

        /// <summary>Renders one section (after StartSection) and puts it on the page, or into the collected items.</summary>
        private void Emit(SectionTypeEnum type, List<PageItem> collect, double left, double width, bool paged, ref double yy)
        {
            Section sec = Sections[type];
            StartSection?.Invoke(this, new ReportEventArgs(type, pageNo));
            if (!sec.Visible) return;
            // The calculated fields are evaluated first: PrintSection's handlers read their values and set the other
            // fields (texts, visibility) for this print of the section.
            // Each is evaluated once for this print (a running "Lp + 1" counts once); the section shows those values.
            sectionValues = new Dictionary<Field, object>();
            foreach (Field f in Fields) if (f.Section == type && f.Visible && f.Calculated && f.Subreport == null) sectionValues[f] = f.Value = Eval(f.Text);
            PrintSection?.Invoke(this, new ReportEventArgs(type, pageNo));
            var items = new List<PageItem>();
            double h = RenderSection(sec, items, width);
            sectionValues = null;
            ForcePageBreakEnum brk = sec.ForcePageBreak;
            foreach (Field f in Fields) if (f.Section == type && f.Visible) brk |= f.ForcePageBreak;
            if (paged)
            {
                if ((brk & ForcePageBreakEnum.Before) != 0 && page.Count > 0 && y > top + 1) NewPage();
                Place(items, h, left);
                if ((brk & ForcePageBreakEnum.After) != 0) NewPage();
            }
            else
            {
                // This print of the section is one row that Place keeps on one page; the rows of a nested subreport stay its own.
                var row = new object();
                foreach (PageItem it in items)
                {
                    it.Bounds = new RectangleF((float)(it.Bounds.X + left), (float)(it.Bounds.Y + yy), it.Bounds.Width, it.Bounds.Height);
                    if (it.Row == null) it.Row = row;
                }
                collect.AddRange(items);
                yy += h;
            }
            EndSection?.Invoke(this, new ReportEventArgs(type, pageNo));
        }

        /// <summary>Makes the items of a section (relative to its top-left corner, in twips); returns its height.</summary>
        private double RenderSection(Section sec, List<PageItem> items, double width)
        {
            var fields = Fields.Where(f => f.Section == sec.Type && f.Visible).OrderBy(f => f.Top).ToList();
            var growth = new Dictionary<Field, double>();
            var made = new List<Tuple<Field, List<PageItem>>>();
            foreach (Field f in fields)
            {
                var list = new List<PageItem>();
                double h = RenderField(f, list);
                double g = Math.Max(0, h - f.Height);
                if (!(f.CanGrow || f.Subreport != null) || !sec.CanGrow) g = 0;
                growth[f] = g;
                made.Add(Tuple.Create(f, list));
            }
            double height = sec.Height;
            // A field moves down by the growth of the fields above it, those moved in turn by the ones above them.
            var shifts = new Dictionary<Field, double>();
            foreach (var m in made)
            {
                Field f = m.Item1;
                double shift = fields.Where(o => o != f && shifts.ContainsKey(o) && o.Top + o.Height <= f.Top + 1).Select(o => growth[o] + shifts[o]).DefaultIfEmpty(0).Max();
                shifts[f] = shift;
                foreach (PageItem it in m.Item2)
                {
                    it.Bounds = new RectangleF(it.Bounds.X, (float)(it.Bounds.Y + shift), it.Bounds.Width, it.Bounds.Height);
                    items.Add(it);
                }
                height = Math.Max(height, f.Top + f.Height + growth[f] + shift);
            }
            if (sec.BackColor.A > 0)
                items.Insert(0, new PageItem { Bounds = new RectangleF(0, 0, (float)width, (float)height), BackColor = sec.BackColor });
            return height;
        }

        private double RenderField(Field f, List<PageItem> items)
        {
            var box = new RectangleF((float)f.Left, (float)f.Top, (float)f.Width, (float)f.Height);
            if (f.Subreport != null)
            {
                var sub = new List<PageItem>();
                // A subreport with a record source and no records of its own reads that table from this report's data.
                DataSource own = f.Subreport.DataSource;
                if (own.Recordset == null && own.DataObject == null && !string.IsNullOrEmpty(own.RecordSource)) own.DataObject = DataSource.DataObject;
                f.Subreport.link = string.IsNullOrEmpty(f.LinkTarget) ? null : Tuple.Create(f.LinkTarget, C1.C1Report.ReportExpression.ToText(Eval(f.LinkValue)));
                double h = f.Subreport.RenderAsSubreport(sub, f.Left, f.Width);
                foreach (PageItem it in sub) it.Bounds = new RectangleF(it.Bounds.X, (float)(it.Bounds.Y + f.Top), it.Bounds.Width, it.Bounds.Height);
                items.AddRange(sub);
                return Math.Max(h, f.CanShrink ? 0 : f.Height);
            }
            object value;
            if (!f.Calculated) value = f.Text;
            else if (sectionValues == null || !sectionValues.TryGetValue(f, out value)) value = Eval(f.Text);
            f.Shown = value;
            var item = new PageItem
            {
                Bounds = box,
                Font = (Font)f.Font ?? Font,
                ForeColor = f.ForeColor,
                BackColor = f.BackStyleOpaque || f.BackColor.A > 0 ? f.BackColor : Color.Transparent,
                WordWrap = f.WordWrap,
                WholeLines = !f.CanGrow && !f.CanShrink,
                Border = f.BorderStyle != BorderStyleEnum.Transparent,
                BorderColor = f.BorderColor,
                Image = f.Picture
            };
            if (item.BackColor == Color.White && !f.BackStyleOpaque) item.BackColor = Color.Transparent;
            SetAlign(item, f.Align, value);
            if (f.LineSlant != LineSlantEnum.NoSlant)
            {
                item.Line = f.LineSlant == LineSlantEnum.Slash ? 2 : 1;
                item.LineWidth = (float)Math.Max(1, f.LineWidth);
                item.Border = false;
                items.Add(item);
                return f.Height;
            }
            if (f.CheckBox != CheckBoxEnum.None)
            {
                item.Check = value is bool ? (bool)value : C1.C1Report.ReportExpression.ToDouble(value) != 0;
                items.Add(item);
                return f.Height;
            }
            string text = FormatValue(value, f.Format);
            if (f.HideDuplicates && f.Section == SectionTypeEnum.Detail)
            {
                if (lastTexts.TryGetValue(f.Name, out string last) && last == text) text = "";
                else lastTexts[f.Name] = text;
            }
            item.Text = text;
            item.Bounds = new RectangleF((float)(f.Left + f.MarginLeft), box.Y, (float)Math.Max(1, f.Width - f.MarginLeft - f.MarginRight), box.Height);
            double h2 = f.Height;
            if ((f.CanGrow || f.CanShrink) && text.Length > 0)
            {
                double need = MeasureHeight(text, item.Font, item.Bounds.Width);
                if (f.CanGrow && need > h2) h2 = need;
                if (f.CanShrink && need < h2) h2 = need;
                item.Bounds = new RectangleF(item.Bounds.X, item.Bounds.Y, item.Bounds.Width, (float)h2);
            }
            else if (f.CanShrink && text.Length == 0) h2 = 0;
            items.Add(item);
            return h2;
        }

        private static void SetAlign(PageItem it, FieldAlignEnum a, object value)
        {
            switch (a)
            {
                case FieldAlignEnum.General:
                    it.HorizontalAlign = C1.C1Report.ReportExpression.IsNumber(value) || value is DateTime ? 2 : 0;
                    break;
                case FieldAlignEnum.CenterTop: case FieldAlignEnum.CenterMiddle: case FieldAlignEnum.CenterBottom: case FieldAlignEnum.CenterWithWordWrap:
                    it.HorizontalAlign = 1; break;
                case FieldAlignEnum.RightTop: case FieldAlignEnum.RightMiddle: case FieldAlignEnum.RightBottom: case FieldAlignEnum.RightWithWordWrap:
                    it.HorizontalAlign = 2; break;
                default: it.HorizontalAlign = 0; break;
            }
            switch (a)
            {
                case FieldAlignEnum.LeftMiddle: case FieldAlignEnum.CenterMiddle: case FieldAlignEnum.RightMiddle: case FieldAlignEnum.JustMiddle:
                    it.VerticalAlign = 1; break;
                case FieldAlignEnum.LeftBottom: case FieldAlignEnum.CenterBottom: case FieldAlignEnum.RightBottom: case FieldAlignEnum.JustBottom:
                    it.VerticalAlign = 2; break;
                default: it.VerticalAlign = 0; break;
            }
        }

        private static readonly Graphics measure = Graphics.FromImage(new Bitmap(1, 1));

        private static double MeasureHeight(string text, Font font, float widthTwips)
        {
            lock (measure)
            {
                // The lines are counted as the page draws them, in the preview (96 dots per inch), on a printer (100) and at
                // 1440 (pixels are twips): fitted to the pixels, a text's width does not follow the resolution, and it wraps at
                // one and not at another. Each line takes the font's line spacing; the box takes the most any of them needs.
                double need = 0;
                foreach (float dpi in new[] { 96f, 100f, 1440f })
                    using (var f = new Font(font.FontFamily, font.SizeInPoints * dpi / 72f, font.Style, GraphicsUnit.Pixel))
                    {
                        SizeF size = measure.MeasureString(text, f, new SizeF(Math.Max(1, widthTwips * dpi / 1440f), float.MaxValue), StringFormat.GenericDefault, out _, out int lines);
                        need = Math.Max(need, Math.Max(size.Height, lines * f.GetHeight(measure)) * 1440 / dpi);
                    }
                return need;
            }
        }

        private static string FormatValue(object value, string format)
        {
            if (value == null || value is DBNull) return "";
            var fm = value as IFormattable;
            if (fm != null && !string.IsNullOrEmpty(format))
            {
                try { return fm.ToString(C1.Common.NamedFormats.ToNetFormat(format), CultureInfo.CurrentCulture); }
                catch (FormatException) { }
            }
            if (value is bool) return (bool)value ? "Tak" : "Nie";
            return C1.C1Report.ReportExpression.ToText(value);
        }

        internal double RenderAsSubreport(List<PageItem> items, double left, double width)
        {
            StartReport?.Invoke(this, EventArgs.Empty);
            C1PrintDocument keep = doc;
            double h = RenderBody(items, left, width, false);
            doc = keep;
            EndReport?.Invoke(this, EventArgs.Empty);
            return h;
        }

        private Dictionary<Field, object> sectionValues;

        private object Eval(string expression) => C1.C1Report.ReportExpression.Evaluate(expression, Lookup, Aggregate);

        /// <summary>
        /// A calculated field's Value: while its section is printed, the value that print shows (a running "Lp + 1" read
        /// from PrintSection is not counted again); else its expression for the current record.
        /// </summary>
        internal object ValueOf(Field f)
        {
            object value;
            if (sectionValues != null && sectionValues.TryGetValue(f, out value)) return value;
            return scope == null ? null : Eval(f.Text);
        }

        private object Lookup(string name)
        {
            switch (name.ToLowerInvariant())
            {
                case "page": return (double)pageNo;
                case "pages": return C1.C1Report.ReportExpression.PagesMarker;
                case "reportname": return ReportName;
            }
            if (currentItem != null)
            {
                PropertyDescriptor pd = props?.Find(name, true);
                if (pd != null) return pd.GetValue(currentItem);
            }
            Field f = Fields.FirstOrDefault(x => string.Equals(x.Name, name, StringComparison.OrdinalIgnoreCase));
            if (f != null) return f.Shown ?? f.Text;
            return null;
        }

        private object Aggregate(string fn, string inner)
        {
            object saveItem = currentItem;
            var values = new List<double>();
            int count = 0;
            for (int i = scope.Item1; i <= scope.Item2 && i < order.Count; i++)
            {
                currentItem = records[order[i]];
                object v = inner.Trim() == "*" ? (object)1 : Eval(inner);
                if (v == null || v is DBNull) continue;
                count++;
                values.Add(C1.C1Report.ReportExpression.ToDouble(v));
            }
            currentItem = saveItem;
            switch (fn)
            {
                case "count": return (double)count;
                case "sum": return values.Sum();
                case "avg": return values.Count == 0 ? 0 : values.Average();
                case "min": return values.Count == 0 ? 0 : values.Min();
                // Any function name other than count, sum, avg and min falls through to the
                // maximum in this stub. C1Report's aggregate functions also include StDev and Var,
                // which compute their own statistics.
                default: return values.Count == 0 ? 0 : values.Max();
            }
        }
        #endregion

        #region pages
        private void NewPage()
        {
            if (page != null) FinishPage();
            page = new List<PageItem>();
            doc.Pages.Add(page);
            pageNo = doc.PageCount;
            y = top;
            StartPage?.Invoke(this, new ReportEventArgs(SectionTypeEnum.PageHeader, pageNo));
            Section ph = Sections.PageHeader;
            StartSection?.Invoke(this, new ReportEventArgs(SectionTypeEnum.PageHeader, pageNo));
            if (ph.Visible)
            {
                var items = new List<PageItem>();
                double h = RenderSection(ph, items, Layout.Width);
                Put(items, Layout.MarginLeft, y);
                y += h;
            }
            pageBody = y;
        }

        private void FinishPage()
        {
            if (page == null) return;
            Section pf = Sections.PageFooter;
            StartSection?.Invoke(this, new ReportEventArgs(SectionTypeEnum.PageFooter, pageNo));
            if (pf.Visible)
            {
                var items = new List<PageItem>();
                RenderSection(pf, items, Layout.Width);
                Put(items, Layout.MarginLeft, bottom);
            }
            EndPage?.Invoke(this, new ReportEventArgs(SectionTypeEnum.PageFooter, pageNo));
            page = null;
        }

        private void Put(List<PageItem> items, double left, double at)
        {
            foreach (PageItem it in items)
            {
                it.Bounds = new RectangleF((float)(it.Bounds.X + left), (float)(it.Bounds.Y + at), it.Bounds.Width, it.Bounds.Height);
                page.Add(it);
            }
        }

        /// <summary>Puts a section's items onto the pages, going on to a new page where they pass the bottom. A section that
        /// does not fit in the rest of the page but fits on a new one goes to the new page; a taller one starts here, and one
        /// with nothing to show (a footer whose fields are hidden) starts no page. Within it, a row of a subreport that passes
        /// the bottom goes whole to the new page (one taller than a page goes item by item).</summary>
        private void Place(List<PageItem> items, double height, double left)
        {
            if (y + height > bottom && y > top + 1 && pageBody + height <= bottom && items.Count > 0) NewPage();
            double origin = y;
            // The items down the page, those of one row (one after another) together.
            var rows = new List<List<PageItem>>();
            foreach (PageItem it in items.OrderBy(i => i.Bounds.Y))
                if (rows.Count > 0 && it.Row != null && it.Row == rows[rows.Count - 1][0].Row) rows[rows.Count - 1].Add(it);
                else rows.Add(new List<PageItem> { it });
            foreach (List<PageItem> row in rows.SelectMany(r => r.Max(i => i.Bounds.Bottom) - r[0].Bounds.Y < bottom - pageBody ? new[] { r } : r.Select(i => new List<PageItem> { i })))
            {
                float first = row[0].Bounds.Y, last = row.Max(i => i.Bounds.Bottom);
                double at = origin + first;
                if (origin + last > bottom && at > y - 0.5 && at > top + 1 && last - first < bottom - top)
                {
                    NewPage();
                    origin = y - first;
                }
                foreach (PageItem it in row)
                {
                    it.Bounds = new RectangleF((float)(it.Bounds.X + left), (float)(origin + it.Bounds.Y), it.Bounds.Width, it.Bounds.Height);
                    page.Add(it);
                }
            }
            y = Math.Max(y, origin + height);
        }
        #endregion
    }
}
