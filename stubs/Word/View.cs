// Stand-in for Microsoft.Office.Interop.Word.View (Word), written from WinWordControl's calls.
namespace Microsoft.Office.Interop.Word
{
    /// <summary>How a pane shows its document.</summary>
    public class View
    {
        public WdViewType Type { get; set; }
    }
}
