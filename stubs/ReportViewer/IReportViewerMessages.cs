// Stand-in for Microsoft.Reporting.WinForms.IReportViewerMessages (ReportViewer): the texts this viewer shows.
namespace Microsoft.Reporting.WinForms
{
    /// <summary>Texts of the viewer's own controls, replaceable for another language.</summary>
    public interface IReportViewerMessages
    {
        string RefreshButtonToolTip { get; }
        string PrintLayoutButtonToolTip { get; }
        string ProgressText { get; }
    }
}
