// Stand-in for Microsoft.Office.Interop.Word.Documents (Word), written from WinWordControl's calls.
using System.Collections.Generic;

namespace Microsoft.Office.Interop.Word
{
    /// <summary>The documents open in the application.</summary>
    public class Documents
    {
        private readonly ApplicationClass aplikacja;
        private readonly List<Document> dokumenty = new List<Document>();

        internal Documents(ApplicationClass aplikacja)
        {
            this.aplikacja = aplikacja;
        }

        public int Count { get { return dokumenty.Count; } }

        internal Document Ostatni { get { return dokumenty[dokumenty.Count - 1]; } }

        /// <summary>Opens the file (doc, confirmConversions, readOnly, addToRecent, passwords, revert, format, encoding, visible, route).</summary>
        public Document Open(ref object FileName, ref object ConfirmConversions, ref object ReadOnly, ref object AddToRecentFiles,
            ref object PasswordDocument, ref object PasswordTemplate, ref object Revert, ref object WritePasswordDocument,
            ref object WritePasswordTemplate, ref object Format, ref object Encoding, ref object Visible)
        {
            // Only the file's bytes are read and every other argument is ignored, whereas Word
            // honours ReadOnly, the passwords and the rest.
            return Dodaj(new Document(this, System.IO.File.ReadAllBytes((string)FileName)), false);
        }

        /// <summary>A new blank document (template, newTemplate, documentType, visible).</summary>
        public Document Add(ref object Template, ref object NewTemplate, ref object DocumentType, ref object Visible)
        {
            return Dodaj(new Document(this, new byte[0]), true);
        }

        public void Close(ref object SaveChanges, ref object OriginalFormat, ref object RouteDocument)
        {
            // SaveChanges is never used, so nothing is saved; Word would save or prompt.
            foreach (Document d in dokumenty.ToArray())
                d.Close(ref SaveChanges, ref OriginalFormat, ref RouteDocument);
        }

        private Document Dodaj(Document doc, bool nowy)
        {
            dokumenty.Add(doc);
            aplikacja.Otwarto(doc, nowy);
            return doc;
        }

        internal void Zamknij(Document doc)
        {
            if (aplikacja.PrzedZamknieciem(doc))
                dokumenty.Remove(doc);
        }
    }
}
