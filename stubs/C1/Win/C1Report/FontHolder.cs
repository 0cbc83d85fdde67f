// Stand-in for the ComponentOne C1Report: the font of a report and of its fields, which the code changes in place
// (Fields["X"].Font.Bold = false, rpt.Font.Size = ...); it holds a System.Drawing.Font and converts to and from one.
using System.Drawing;

namespace C1.Win.C1Report
{
    public class FontHolder
    {
        public FontHolder(Font font)
        {
            Font = font;
        }

        public Font Font { get; private set; }

        public bool Bold
        {
            get { return Font.Bold; }
            set { Font = new Font(Font, value ? Font.Style | FontStyle.Bold : Font.Style & ~FontStyle.Bold); }
        }

        public float Size
        {
            get { return Font.Size; }
            set { Font = new Font(Font.FontFamily, value, Font.Style, Font.Unit); }
        }

        public FontFamily FontFamily => Font.FontFamily;
        public float SizeInPoints => Font.SizeInPoints;
        public FontStyle Style => Font.Style;

        public static implicit operator Font(FontHolder h) => h?.Font;
        public static implicit operator FontHolder(Font f) => f == null ? null : new FontHolder(f);
    }
}
