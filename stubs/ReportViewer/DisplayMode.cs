// Stand-in for Microsoft.Reporting.WinForms.DisplayMode (ReportViewer), written from QuabeVo's calls.
namespace Microsoft.Reporting.WinForms
{
    /// <summary>How the viewer lays out the rendered report.</summary>
    public enum DisplayMode
    {
        Normal,
        PrintLayout
    }
}
