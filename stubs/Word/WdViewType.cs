// Stand-in for Microsoft.Office.Interop.Word.WdViewType (Word), written from WinWordControl's calls.
namespace Microsoft.Office.Interop.Word
{
    /// <summary>How a pane shows its document.</summary>
    public enum WdViewType
    {
        wdPrintView = 3
    }
}
