// Stand-in for Microsoft.Office.Interop.Word.Document (Word), written from WinWordControl's calls:
// the document's bytes as they were read, written out again by SaveAs.
namespace Microsoft.Office.Interop.Word
{
    /// <summary>An open document.</summary>
    public class Document
    {
        private readonly Documents dokumenty;
        private readonly byte[] zawartosc;

        internal Document(Documents dokumenty, byte[] zawartosc)
        {
            this.dokumenty = dokumenty;
            this.zawartosc = zawartosc;
            Saved = true;
            ProtectionType = WdProtectionType.wdNoProtection;
        }

        public bool Saved { get; set; }
        public WdProtectionType ProtectionType { get; private set; }

        public void Activate() { }

        public void Protect(WdProtectionType Type, ref object NoReset, ref object Password)
        {
            ProtectionType = Type;
        }

        public void Unprotect(ref object Password)
        {
            ProtectionType = WdProtectionType.wdNoProtection;
        }

        /// <summary>Saves under the name (filename, fileformat, lockcomments, password, addtorecent, writepassword, readonlyrecommended, embedfonts, nativepicture, formsdata, saveasaoce).</summary>
        public void SaveAs(ref object FileName, ref object FileFormat, ref object LockComments, ref object Password,
            ref object AddToRecentFiles, ref object WritePassword, ref object ReadOnlyRecommended, ref object EmbedTrueTypeFonts,
            ref object SaveNativePictureFormat, ref object SaveFormsData, ref object SaveAsAOCELetter)
        {
            System.IO.File.WriteAllBytes((string)FileName, zawartosc);
            Saved = true;
        }

        public void Close(ref object SaveChanges, ref object OriginalFormat, ref object RouteDocument)
        {
            dokumenty.Zamknij(this);
        }
    }
}
