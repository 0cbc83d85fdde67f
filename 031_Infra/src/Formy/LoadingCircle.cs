using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Infra.Formy
{
    /// <summary>
    /// Kółko "trwa praca": NumberSpoke szprych między InnerCircleRadius a OuterCircleRadius,
    /// obracające się co RotationSpeed ms, gdy Active; jaśniejące ku ogonowi.
    /// </summary>
    public class LoadingCircle : Control
    {
        private readonly Timer zegar = new Timer();
        private int numberSpoke = 12;
        private int innerCircleRadius = 5;
        private int outerCircleRadius = 10;
        private int spokeThickness = 2;
        private Color color = Color.DarkGray;
        private int pozycja;

        public LoadingCircle()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint
                | ControlStyles.SupportsTransparentBackColor | ControlStyles.ResizeRedraw, true);
            zegar.Interval = 80;
            zegar.Tick += delegate { pozycja = (pozycja + 1) % Math.Max(numberSpoke, 1); Invalidate(); };
            Size = new Size(22, 22);
        }

        [DefaultValue(false)]
        public bool Active
        {
            get { return zegar.Enabled; }
            set { zegar.Enabled = value; Invalidate(); }
        }

        public Color Color
        {
            get { return color; }
            set { color = value; Invalidate(); }
        }

        [DefaultValue(12)]
        public int NumberSpoke
        {
            get { return numberSpoke; }
            set { numberSpoke = Math.Max(1, value); Invalidate(); }
        }

        [DefaultValue(5)]
        public int InnerCircleRadius
        {
            get { return innerCircleRadius; }
            set { innerCircleRadius = Math.Max(0, value); Invalidate(); }
        }

        [DefaultValue(10)]
        public int OuterCircleRadius
        {
            get { return outerCircleRadius; }
            set { outerCircleRadius = Math.Max(1, value); Invalidate(); }
        }

        [DefaultValue(2)]
        public int SpokeThickness
        {
            get { return spokeThickness; }
            set { spokeThickness = Math.Max(1, value); Invalidate(); }
        }

        /// <summary>Odstęp kroków obrotu (ms).</summary>
        [DefaultValue(80)]
        public int RotationSpeed
        {
            get { return zegar.Interval; }
            set { zegar.Interval = Math.Max(1, value); }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (!Active) return;
            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            PointF srodek = new PointF(Width / 2f, Height / 2f);
            for (int i = 0; i < numberSpoke; i++)
            {
                int krok = (i - pozycja + numberSpoke) % numberSpoke;
                int alfa = 255 - (int)(200.0 * krok / numberSpoke);
                double kat = 2 * Math.PI * i / numberSpoke;
                PointF a = new PointF(srodek.X + (float)(innerCircleRadius * Math.Cos(kat)), srodek.Y + (float)(innerCircleRadius * Math.Sin(kat)));
                PointF b = new PointF(srodek.X + (float)(outerCircleRadius * Math.Cos(kat)), srodek.Y + (float)(outerCircleRadius * Math.Sin(kat)));
                using (Pen p = new Pen(Color.FromArgb(alfa, color), spokeThickness))
                {
                    p.StartCap = p.EndCap = LineCap.Round;
                    e.Graphics.DrawLine(p, a, b);
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) zegar.Dispose();
            base.Dispose(disposing);
        }
    }
}
