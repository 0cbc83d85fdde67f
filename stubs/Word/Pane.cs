// Stand-in for Microsoft.Office.Interop.Word.Pane (Word), written from WinWordControl's calls.
namespace Microsoft.Office.Interop.Word
{
    /// <summary>A pane of the window: its rulers and its view.</summary>
    public class Pane
    {
        public Pane()
        {
            View = new View();
        }

        public bool DisplayRulers { get; set; }
        public View View { get; private set; }
    }
}
