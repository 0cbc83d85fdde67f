/*
 * A collapsible panel: a fixed-height strip on top holds ZawartoscGora and a toggle button, and
 * ZawartoscRozwinieta fills the rest. Setting Rozwiniety hides or shows the lower part. Unless the
 * panel is docked Fill, it also shrinks the panel to the strip height, remembering the expanded
 * height to restore later. GetPreferredSize reports the strip height while collapsed, so
 * auto-sized layouts shrink with it. The toggle arrow is painted from the same state, and
 * RozwinietyChaged is raised after every real change.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Infra.Formy
{
    /// <summary>
    /// Panel zwijany: u góry pasek z zawartością zawsze widoczną (ZawartoscGora) i przyciskiem
    /// zwijania/rozwijania, pod nim zawartość widoczna tylko po rozwinięciu (ZawartoscRozwinieta).
    /// Zwinięty panel ma wysokość samego paska (także jako rozmiar preferowany w układach
    /// z automatycznym rozmiarem wierszy). Zmiana stanu wywołuje RozwinietyChaged.
    /// </summary>
    public class InfraExpanderPanel : UserControl, ISupportInitialize
    {
        /// <summary>
        /// Strip height in pixels. It is also the button width, which makes the button square, and
        /// the height of the whole panel when collapsed.
        /// </summary>
        private const int WysokoscPaska = 30;

        private readonly Panel pnlPasek;
        private readonly Panel zawartoscGora;
        private readonly Panel zawartoscRozwinieta;
        private readonly Button btnZwinRozwin;
        private bool rozwiniety = true;
        /// <summary>
        /// Height before the last collapse, and 0 until the panel has been collapsed once.
        /// </summary>
        private int wysokoscRozwinieta;

        /// <summary>Zmienił się stan Rozwiniety.</summary>
        [Category("INFRA")]
        public event EventHandler RozwinietyChaged;

        public InfraExpanderPanel()
        {
            zawartoscRozwinieta = new Panel();
            zawartoscRozwinieta.Name = "ZawartoscRozwinieta";
            // This panel is added before the strip. Docking is laid out from the last-added
            // control backwards, so the Top strip is placed first and this Fill panel takes the
            // space below it.
            zawartoscRozwinieta.Dock = DockStyle.Fill;
            zawartoscRozwinieta.Margin = new Padding(0);

            pnlPasek = new Panel();
            pnlPasek.Dock = DockStyle.Top;
            pnlPasek.Height = WysokoscPaska;

            btnZwinRozwin = new Button();
            btnZwinRozwin.Dock = DockStyle.Right;
            btnZwinRozwin.Width = WysokoscPaska;
            btnZwinRozwin.FlatStyle = FlatStyle.Flat;
            btnZwinRozwin.FlatAppearance.BorderSize = 0;
            btnZwinRozwin.TabStop = false;
            // A click goes through the Rozwiniety setter, so the resize and the event happen just
            // as for a change made in code.
            btnZwinRozwin.Click += delegate { Rozwiniety = !Rozwiniety; };
            btnZwinRozwin.Paint += BtnZwinRozwin_Paint;

            zawartoscGora = new Panel();
            zawartoscGora.Name = "ZawartoscGora";
            zawartoscGora.Dock = DockStyle.Fill;
            zawartoscGora.Margin = new Padding(0);

            // By the same docking order, the Right button is placed first and the top content
            // fills the rest of the strip.
            pnlPasek.Controls.Add(zawartoscGora);
            pnlPasek.Controls.Add(btnZwinRozwin);
            Controls.Add(zawartoscRozwinieta);
            Controls.Add(pnlPasek);
            Size = new Size(300, 200);
        }

        /// <summary>Zawartość paska, widoczna zawsze.</summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public Panel ZawartoscGora { get { return zawartoscGora; } }

        /// <summary>Zawartość widoczna po rozwinięciu.</summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public Panel ZawartoscRozwinieta { get { return zawartoscRozwinieta; } }

        /// <summary>Czy zawartość rozwinięta jest pokazana.</summary>
        [Category("INFRA")]
        [DefaultValue(true)]
        public bool Rozwiniety
        {
            get { return rozwiniety; }
            set
            {
                // When the value is unchanged there is no layout work and no event.
                if (rozwiniety == value) return;
                rozwiniety = value;
                SuspendLayout();
                if (value)
                {
                    zawartoscRozwinieta.Visible = true;
                    // The saved height is restored only if it is larger than the strip. A saved
                    // height of 30 or less leaves the current height as it is.
                    if (Dock != DockStyle.Fill && wysokoscRozwinieta > WysokoscPaska) Height = wysokoscRozwinieta;
                }
                else
                {
                    // The height is saved before hiding, while it is still the expanded one. For
                    // example, 200 is saved and the panel drops to 30.
                    wysokoscRozwinieta = Height;
                    zawartoscRozwinieta.Visible = false;
                    // A Fill-docked panel gets its size from its parent, so only the lower part is
                    // hidden.
                    if (Dock != DockStyle.Fill) Height = WysokoscPaska;
                }
                ResumeLayout(true);
                // The arrow direction depends on the state, so the button is repainted.
                btnZwinRozwin.Invalidate();
                // Asks the parent to lay out again, so layouts that use GetPreferredSize pick up
                // the new height.
                if (Parent != null) Parent.PerformLayout(this, "Bounds");
                OnRozwinietyChaged(EventArgs.Empty);
            }
        }

        /// <summary>Czy na pasku jest przycisk zwijania/rozwijania.</summary>
        [Category("INFRA")]
        [DefaultValue(true)]
        public bool PokazPrzyciskZwijaniaRozwijania
        {
            get { return btnZwinRozwin.Visible; }
            set { btnZwinRozwin.Visible = value; }
        }

        /// <summary>Początek ustawiania panelu w designerze: układ wstrzymany do EndInit.</summary>
        public void BeginInit()
        {
            SuspendLayout();
        }

        /// <summary>Koniec ustawiania panelu: układ panelu liczony od nowa.</summary>
        public void EndInit()
        {
            ResumeLayout(true);
        }

        protected virtual void OnRozwinietyChaged(EventArgs e)
        {
            if (RozwinietyChaged != null) RozwinietyChaged(this, e);
        }

        public override Size GetPreferredSize(Size proposedSize)
        {
            Size s = base.GetPreferredSize(proposedSize);
            // While collapsed, the preferred height is the strip height, and the width comes from
            // the base.
            if (!rozwiniety) return new Size(s.Width, WysokoscPaska);
            // While expanded, the preferred height is the current height, but never below the
            // strip.
            return new Size(s.Width, Math.Max(Height, WysokoscPaska));
        }

        private void BtnZwinRozwin_Paint(object sender, PaintEventArgs e)
        {
            // Strzałka w górę gdy rozwinięty (zwiń), w dół gdy zwinięty (rozwiń).
            int sx = btnZwinRozwin.Width / 2, sy = btnZwinRozwin.Height / 2;
            // A triangle 10 wide and 6 high around the button centre, pointing up when expanded
            // and down when collapsed. It is drawn grey when the button is disabled.
            Point[] strzalka = rozwiniety
                ? new[] { new Point(sx - 5, sy + 3), new Point(sx + 5, sy + 3), new Point(sx, sy - 3) }
                : new[] { new Point(sx - 5, sy - 3), new Point(sx + 5, sy - 3), new Point(sx, sy + 3) };
            using (Brush b = new SolidBrush(btnZwinRozwin.Enabled ? SystemColors.ControlText : SystemColors.GrayText))
                e.Graphics.FillPolygon(b, strzalka);
        }
    }
}
