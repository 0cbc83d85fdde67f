// Stand-in for Microsoft.Reporting.WinForms.LocalReport (ReportViewer): reads the RDLC file and renders it
// as plain text (static texts, then the field expressions of the body once for each data row). A List with an
// Equal filter (QuabeVo's report fragments: =Fields!Form.Value equal to the fragment's name) is rendered as one line
// for each data row it lets through, in the rows' order; in the page header and footer for the first such row only.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml.Linq;

namespace Microsoft.Reporting.WinForms
{
    /// <summary>A report definition processed on this machine, with its data sources.</summary>
    public class LocalReport
    {
        private static readonly Regex FieldExpression = new Regex(@"Fields!(\w+)\.Value(?:\((\d+)\))?");

        private readonly ReportDataSourceCollection dataSources = new ReportDataSourceCollection();

        /// <summary>Path of the .rdlc file.</summary>
        public string ReportPath { get; set; }

        public ReportDataSourceCollection DataSources
        {
            get { return dataSources; }
        }

        /// <summary>
        /// Renders the report: the page header, the body and the page footer. A text box holding
        /// plain text is written as it stands; the text boxes of the body that read fields are
        /// written as one line per row of the data set the report names (the first one given when
        /// it names none that was handed in).
        /// </summary>
        public string RenderText()
        {
            if (string.IsNullOrEmpty(ReportPath))
                return "";
            XDocument doc = XDocument.Load(ReportPath);
            StringBuilder sb = new StringBuilder();
            foreach (string section in new[] { "PageHeader", "Body", "PageFooter" })
            {
                foreach (XElement part in doc.Descendants().Where(e => e.Name.LocalName == section))
                    RenderSection(part, sb);
            }
            return sb.ToString();
        }

        private void RenderSection(XElement section, StringBuilder sb)
        {
            List<string> rowExpressions = new List<string>();
            List<XElement> lists = section.Descendants().Where(e => e.Name.LocalName == "List" && Filter(e) != null).ToList();
            foreach (XElement box in section.Descendants().Where(e => e.Name.LocalName == "Textbox" && !e.Ancestors().Any(lists.Contains)))
            {
                XElement value = box.Descendants().FirstOrDefault(e => e.Name.LocalName == "Value");
                if (value == null)
                    continue;
                string text = value.Value;
                if (!text.StartsWith("="))
                    sb.AppendLine(text);
                else if (FieldExpression.IsMatch(text))
                    rowExpressions.Add(text);
            }
            RenderLists(section, lists, sb);
            if (rowExpressions.Count == 0)
                return;
            foreach (object row in Rows(section.Document))
            {
                List<string> cells = new List<string>();
                foreach (string expression in rowExpressions)
                    cells.Add(Evaluate(expression, row));
                sb.AppendLine(string.Join("\t", cells).TrimEnd());
            }
        }

        /// <summary>The list's Equal filter (expression, value), or null.</summary>
        private static Tuple<string, string> Filter(XElement list)
        {
            XElement filter = list.Elements().Where(e => e.Name.LocalName == "Filters").Elements().FirstOrDefault(e => e.Name.LocalName == "Filter");
            if (filter == null || (string)filter.Elements().FirstOrDefault(e => e.Name.LocalName == "Operator") != "Equal")
                return null;
            XElement value = filter.Descendants().FirstOrDefault(e => e.Name.LocalName == "FilterValue");
            return Tuple.Create((string)filter.Elements().First(e => e.Name.LocalName == "FilterExpression"), value != null ? value.Value : "");
        }

        private void RenderLists(XElement section, List<XElement> lists, StringBuilder sb)
        {
            bool once = section.Name.LocalName != "Body";
            HashSet<XElement> rendered = new HashSet<XElement>();
            foreach (object row in lists.Count > 0 ? Rows(section.Document) : new object[0])
                foreach (XElement list in lists)
                {
                    Tuple<string, string> filter = Filter(list);
                    if (Evaluate(filter.Item1, row) != filter.Item2 || (once && !rendered.Add(list)))
                        continue;
                    List<string> cells = new List<string>();
                    foreach (XElement box in list.Descendants().Where(e => e.Name.LocalName == "Textbox"))
                    {
                        XElement value = box.Descendants().FirstOrDefault(e => e.Name.LocalName == "Value");
                        if (value != null)
                            cells.Add(value.Value.StartsWith("=") ? Evaluate(value.Value, row) : value.Value);
                    }
                    sb.AppendLine(string.Join("\t", cells).TrimEnd());
                }
        }

        private IEnumerable Rows(XDocument doc)
        {
            XElement dataSet = doc.Descendants().FirstOrDefault(e => e.Name.LocalName == "DataSet");
            string name = dataSet != null ? (string)dataSet.Attribute("Name") : null;
            ReportDataSource source = (name != null ? dataSources[name] : null) ?? dataSources.FirstOrDefault();
            return source != null && source.Value is IEnumerable ? (IEnumerable)source.Value : new object[0];
        }

        /// <summary>Replaces each Fields!Name.Value (or Fields!Name.Value(i) for an array field) by the row's value.</summary>
        private static string Evaluate(string expression, object row)
        {
            Match m = FieldExpression.Match(expression);
            if (!m.Success || row == null)
                return "";
            PropertyInfo property = row.GetType().GetProperty(m.Groups[1].Value);
            object value = property != null ? property.GetValue(row, null) : null;
            if (m.Groups[2].Success && value is Array)
            {
                Array array = (Array)value;
                int index = int.Parse(m.Groups[2].Value);
                value = index < array.Length ? array.GetValue(index) : null;
            }
            if (value is Array)
                return string.Join(" ", ((Array)value).Cast<object>().Select(v => Convert.ToString(v)));
            return Convert.ToString(value);
        }
    }
}
