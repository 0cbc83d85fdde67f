// Stand-in for Microsoft.Office.Interop.Word.ApplicationClass (Word), written from WinWordControl's calls:
// one Word application holding its open documents in memory; it shows no window of its own.
namespace Microsoft.Office.Interop.Word
{
    public delegate void ApplicationEvents4_DocumentBeforeCloseEventHandler(Document Doc, ref bool Cancel);
    public delegate void ApplicationEvents4_DocumentOpenEventHandler(Document Doc);
    public delegate void ApplicationEvents4_NewDocumentEventHandler(Document Doc);
    public delegate void ApplicationEvents4_QuitEventHandler();

    /// <summary>The Word application: its documents, its window and its events.</summary>
    public class ApplicationClass
    {
        public event ApplicationEvents4_DocumentBeforeCloseEventHandler DocumentBeforeClose;
        public event ApplicationEvents4_DocumentOpenEventHandler DocumentOpen;
        public event ApplicationEvents4_NewDocumentEventHandler ApplicationEvents4_Event_NewDocument;
        public event ApplicationEvents4_QuitEventHandler ApplicationEvents4_Event_Quit;

        public ApplicationClass()
        {
            Documents = new Documents(this);
            ActiveWindow = new Window();
        }

        public Documents Documents { get; private set; }
        public Window ActiveWindow { get; private set; }
        public bool Visible { get; set; }

        /// <summary>Saves still running in the background: none, the stand-in saves at once.</summary>
        public int BackgroundSavingStatus { get { return 0; } }

        public Document ActiveDocument { get { return Documents.Count > 0 ? Documents.Ostatni : null; } }

        public void Activate() { }

        public void Quit(ref object SaveChanges, ref object OriginalFormat, ref object RouteDocument)
        {
            Documents.Close(ref SaveChanges, ref OriginalFormat, ref RouteDocument);
            if (ApplicationEvents4_Event_Quit != null)
                ApplicationEvents4_Event_Quit();
        }

        internal bool PrzedZamknieciem(Document doc)
        {
            bool anuluj = false;
            if (DocumentBeforeClose != null)
                DocumentBeforeClose(doc, ref anuluj);
            return !anuluj;
        }

        internal void Otwarto(Document doc, bool nowy)
        {
            if (nowy && ApplicationEvents4_Event_NewDocument != null)
                ApplicationEvents4_Event_NewDocument(doc);
            else if (!nowy && DocumentOpen != null)
                DocumentOpen(doc);
        }
    }
}
