// Stand-in for Microsoft.Office.Interop.Word.WdProtectionType (Word), written from WinWordControl's calls.
namespace Microsoft.Office.Interop.Word
{
    /// <summary>What a protected document still allows.</summary>
    public enum WdProtectionType
    {
        wdNoProtection = -1,
        wdAllowOnlyComments = 1
    }
}
