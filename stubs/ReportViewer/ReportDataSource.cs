// Stand-in for Microsoft.Reporting.WinForms.ReportDataSource (ReportViewer), written from QuabeVo's calls.
namespace Microsoft.Reporting.WinForms
{
    /// <summary>A named data set handed to a local report: any enumerable of objects.</summary>
    public class ReportDataSource
    {
        public ReportDataSource(string name, object value)
        {
            Name = name;
            Value = value;
        }

        public string Name { get; set; }

        public object Value { get; set; }
    }
}
