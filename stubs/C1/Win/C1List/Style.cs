// Stand-in for the ComponentOne C1List: a style of a list's parts (colours and font of rows, headings, selection).
using System.Drawing;

namespace C1.Win.C1List
{
    public class Style
    {
        public Color BackColor { get; set; } = Color.Empty;
        public Color ForeColor { get; set; } = Color.Empty;
        public Font Font { get; set; }
        public string Name { get; set; } = "";
    }
}
