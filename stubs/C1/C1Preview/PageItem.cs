// Stand-in for the ComponentOne preview library: one thing drawn on a rendered page (a text box, a check box, a
// picture, a frame), placed in twips.
using System.Drawing;

namespace C1.C1Preview
{
    public class PageItem
    {
        public RectangleF Bounds { get; set; }
        public string Text { get; set; } = "";
        public Font Font { get; set; }
        public Color ForeColor { get; set; } = Color.Black;
        public Color BackColor { get; set; } = Color.Transparent;
        /// <summary>0 left, 1 centre, 2 right.</summary>
        public int HorizontalAlign { get; set; }
        /// <summary>0 top, 1 middle, 2 bottom.</summary>
        public int VerticalAlign { get; set; }
        public bool WordWrap { get; set; } = true;
        /// <summary>A wrapped text shows only the whole lines its box holds (the box of a field that neither grows nor shrinks).</summary>
        public bool WholeLines { get; set; }
        public bool Border { get; set; }
        public Color BorderColor { get; set; } = Color.Black;
        /// <summary>Null: no check box; else whether it is ticked.</summary>
        public bool? Check { get; set; }
        public Image Image { get; set; }
        /// <summary>0: no line; 1: a line from the top-left to the bottom-right corner; 2: from the bottom-left to the top-right.</summary>
        public int Line { get; set; }
        /// <summary>Width of the line in twips.</summary>
        public float LineWidth { get; set; } = 1;
        /// <summary>The items of one section a subreport printed (a row of its list) share it: a page break does not part them.</summary>
        internal object Row { get; set; }
    }
}
