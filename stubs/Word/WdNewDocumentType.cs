// Stand-in for Microsoft.Office.Interop.Word.WdNewDocumentType (Word), written from WinWordControl's calls.
namespace Microsoft.Office.Interop.Word
{
    /// <summary>The kind of document Documents.Add makes.</summary>
    public enum WdNewDocumentType
    {
        wdNewBlankDocument = 0
    }
}
