// Stand-in for Microsoft.Office.Interop.Word.Window (Word), written from WinWordControl's calls.
namespace Microsoft.Office.Interop.Word
{
    /// <summary>The document window: its rulers and tips, and its pane.</summary>
    public class Window
    {
        public Window()
        {
            ActivePane = new Pane();
        }

        public bool DisplayRightRuler { get; set; }
        public bool DisplayScreenTips { get; set; }
        public bool DisplayVerticalRuler { get; set; }
        public Pane ActivePane { get; private set; }
    }
}
