// Stand-in for Microsoft.Office.Interop.Word.WdSaveOptions (Word), written from WinWordControl's calls.
namespace Microsoft.Office.Interop.Word
{
    /// <summary>Whether Quit and Close save the open documents.</summary>
    public enum WdSaveOptions
    {
        wdDoNotSaveChanges = 0
    }
}
