// Stand-in for the ComponentOne C1BarCode: a WinForms control drawing its Text as a Code 128 bar code (code set B,
// with the check symbol), optionally with the text under the bars; Image gives the bar code as a picture.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace C1.Win.C1BarCode
{
    public class C1BarCode : Control
    {
        /// <summary>Widths of bar, space, bar, space, bar, space of the Code 128 symbols 0-105.</summary>
        private static readonly string[] Patterns = (
            "212222 222122 222221 121223 121322 131222 122213 122312 132212 221213 221312 231212 112232 122132 122231 113222 " +
            "123122 123221 223211 221132 221231 213212 223112 312131 311222 321122 321221 312212 322112 322211 212123 212321 " +
            "232121 111323 131123 131321 112313 132113 132311 211313 231113 231311 112133 112331 132131 113123 113321 133121 " +
            "313121 211331 231131 213113 213311 213131 311123 311321 331121 312113 312311 332111 314111 221411 431111 111224 " +
            "111422 121124 121421 141122 141221 112214 112412 122114 122411 142112 142211 241211 221114 413111 241112 134111 " +
            "111242 121142 121241 114212 124112 124211 411212 421112 421211 212141 214121 412121 111143 111341 131141 114113 " +
            "114311 411113 411311 113141 114131 311141 411131 211412 211214 211232").Split(' ');
        private const string Stop = "2331112";
        private const int StartB = 104;

        public C1BarCode()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
            BackColor = Color.White;
            ForeColor = Color.Black;
        }

        public CodeTypeEnum CodeType { get; set; } = CodeTypeEnum.Code128;

        /// <summary>Width of the narrowest bar in pixels (0: fitted to the width).</summary>
        [DefaultValue(0)]
        public int BarWidth { get; set; }

        /// <summary>Whether the text is shown under the bars.</summary>
        public bool ShowText { get; set; }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            Invalidate();
        }

        /// <summary>The module widths of the text's symbols (start, characters, check, stop).</summary>
        private List<int> Modules()
        {
            var widths = new List<int>();
            if (CodeType == CodeTypeEnum.None || string.IsNullOrEmpty(Text)) return widths;
            var values = new List<int> { StartB };
            foreach (char c in Text)
                if (c >= 32 && c <= 127) values.Add(c - 32);
            int check = StartB;
            for (int i = 1; i < values.Count; i++) check += i * values[i];
            values.Add(check % 103);
            foreach (int v in values) foreach (char w in Patterns[v]) widths.Add(w - '0');
            foreach (char w in Stop) widths.Add(w - '0');
            return widths;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Draw(e.Graphics, ClientRectangle);
        }

        private void Draw(Graphics g, Rectangle r)
        {
            using (var back = new SolidBrush(BackColor)) g.FillRectangle(back, r);
            List<int> widths = Modules();
            if (widths.Count == 0) return;
            int total = 20;
            foreach (int w in widths) total += w;
            float module = BarWidth > 0 ? BarWidth : r.Width / (float)total;
            int textH = ShowText ? Font.Height : 0;
            float x = r.X + 10 * module;
            using (var bar = new SolidBrush(ForeColor))
            {
                for (int i = 0; i < widths.Count; i++)
                {
                    if (i % 2 == 0) g.FillRectangle(bar, x, r.Y, widths[i] * module, r.Height - textH);
                    x += widths[i] * module;
                }
            }
            if (ShowText) TextRenderer.DrawText(g, Text, Font, new Rectangle(r.X, r.Bottom - textH, r.Width, textH), ForeColor, TextFormatFlags.HorizontalCenter);
        }

        /// <summary>The bar code as a picture of the control's size.</summary>
        [Browsable(false)]
        public Image Image
        {
            get
            {
                var bmp = new Bitmap(Math.Max(1, Width), Math.Max(1, Height));
                using (Graphics g = Graphics.FromImage(bmp)) Draw(g, new Rectangle(0, 0, bmp.Width, bmp.Height));
                return bmp;
            }
        }
    }
}
