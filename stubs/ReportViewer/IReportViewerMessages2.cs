// Stand-in for Microsoft.Reporting.WinForms.IReportViewerMessages2 (ReportViewer): further texts this viewer shows.
namespace Microsoft.Reporting.WinForms
{
    /// <summary>Texts of the viewer's message boxes.</summary>
    public interface IReportViewerMessages2
    {
        string MessageBoxTitle { get; }
    }
}
