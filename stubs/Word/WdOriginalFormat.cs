// Stand-in for Microsoft.Office.Interop.Word.WdOriginalFormat (Word), written from WinWordControl's calls.
namespace Microsoft.Office.Interop.Word
{
    /// <summary>The format a closed document is saved in.</summary>
    public enum WdOriginalFormat
    {
        wdWordDocument = 0
    }
}
