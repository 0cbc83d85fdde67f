// Stand-in for Microsoft.Reporting.WinForms.ReportDataSourceCollection (ReportViewer).
using System.Collections.ObjectModel;

namespace Microsoft.Reporting.WinForms
{
    /// <summary>The data sources of a local report, looked up by name when it renders.</summary>
    public class ReportDataSourceCollection : Collection<ReportDataSource>
    {
        public ReportDataSource this[string name]
        {
            get
            {
                foreach (ReportDataSource source in this)
                    if (source.Name == name)
                        return source;
                return null;
            }
        }
    }
}
