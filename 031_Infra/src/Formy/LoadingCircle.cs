/*
 * Draws a spinning wait indicator. A timer moves a position index around the spokes and repaints
 * on each tick, and painting gives each spoke an alpha that fades with its distance behind that
 * position. Active is simply the timer's Enabled state, so starting or stopping the animation
 * switches the timer, and nothing is drawn while it is off.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Infra.Formy
{
    /// <summary>
    /// Kółko oczekiwania: NumberSpoke szprych między promieniami InnerCircleRadius i OuterCircleRadius,
    /// grubości SpokeThickness, w kolorze Color; gdy Active, jasność szprych obiega koło co
    /// RotationSpeed milisekund.
    /// </summary>
    public class LoadingCircle : Control
    {
        private readonly Timer zegar = new Timer();
        private int pozycja;
        private Color kolor = Color.DarkGray;

        public LoadingCircle()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint | ControlStyles.SupportsTransparentBackColor, true);
            NumberSpoke = 12;
            InnerCircleRadius = 6;
            OuterCircleRadius = 10;
            SpokeThickness = 2;
            RotationSpeed = 80;
            // Wraps the position at NumberSpoke; Math.Max keeps the modulo from dividing by zero
            // when NumberSpoke is 0 or negative.
            zegar.Tick += (s, e) => { pozycja = (pozycja + 1) % Math.Max(1, NumberSpoke); Invalidate(); };
        }

        [DefaultValue(false)]
        public bool Active
        {
            get { return zegar.Enabled; }
            set { zegar.Enabled = value; Invalidate(); }
        }

        public Color Color
        {
            get { return kolor; }
            set { kolor = value; Invalidate(); }
        }

        [DefaultValue(12)]
        public int NumberSpoke { get; set; }

        [DefaultValue(6)]
        public int InnerCircleRadius { get; set; }

        [DefaultValue(10)]
        public int OuterCircleRadius { get; set; }

        [DefaultValue(2)]
        public int SpokeThickness { get; set; }

        /// <summary>Czas jednego kroku obrotu w milisekundach.</summary>
        [DefaultValue(80)]
        public int RotationSpeed
        {
            get { return zegar.Interval; }
            // A timer interval must be positive, so 0 or less becomes 1 ms.
            set { zegar.Interval = Math.Max(1, value); }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            // An inactive circle paints nothing, leaving only the background.
            if (!Active || NumberSpoke <= 0) return;
            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            PointF srodek = new PointF(Width / 2f, Height / 2f);
            for (int i = 0; i < NumberSpoke; i++)
            {
                double kat = 2 * Math.PI * i / NumberSpoke;
                // Counts how many steps spoke i trails the current position, e.g. with 12 spokes
                // and position 3, spoke 1 is (1 - 3 + 12) % 12 = 10 steps behind.
                int odleglosc = (i - pozycja + NumberSpoke) % NumberSpoke;
                // The leading spoke gets 255 and alpha falls linearly with integer division, e.g.
                // distance 10 of 12 gives 255 - 166 = 89; the faintest spoke always stays above
                // 55.
                int alfa = 255 - odleglosc * 200 / NumberSpoke;
                using (Pen p = new Pen(Color.FromArgb(alfa, kolor), SpokeThickness) { StartCap = LineCap.Round, EndCap = LineCap.Round })
                    e.Graphics.DrawLine(p,
                        srodek.X + (float)(Math.Cos(kat) * InnerCircleRadius), srodek.Y + (float)(Math.Sin(kat) * InnerCircleRadius),
                        srodek.X + (float)(Math.Cos(kat) * OuterCircleRadius), srodek.Y + (float)(Math.Sin(kat) * OuterCircleRadius));
            }
        }

        protected override void Dispose(bool disposing)
        {
            // The timer is owned here, so it is released with the control.
            if (disposing) zegar.Dispose();
            base.Dispose(disposing);
        }
    }
}
