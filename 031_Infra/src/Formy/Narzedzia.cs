using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

namespace Infra.Formy
{
    /// <summary>Narzędzia okien: układ pasków narzędzi, szerokości przycisków, tryb projektanta.</summary>
    public static class Narzedzia
    {
        /// <summary>
        /// True, gdy kod działa w projektancie Visual Studio (a nie w uruchomionym programie).
        /// </summary>
        public static bool DesignMode
        {
            get
            {
                if (LicenseManager.UsageMode == LicenseUsageMode.Designtime) return true;
                try
                {
                    string proces = Process.GetCurrentProcess().ProcessName;
                    return string.Equals(proces, "devenv", StringComparison.OrdinalIgnoreCase)
                        || string.Equals(proces, "DesignToolsServer", StringComparison.OrdinalIgnoreCase);
                }
                catch (InvalidOperationException)
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// Układa paski narzędzi panelu w jednym rzędzie, jeden za drugim w kolejności kolekcji
        /// Controls (od ostatnio dodanego, jak układa je projektant), bez nakładania się i przerw.
        /// </summary>
        public static void PoprawUlozenieToolStrip(this ToolStripPanel panel)
        {
            if (panel == null) return;
            List<ToolStrip> paski = new List<ToolStrip>();
            for (int i = panel.Controls.Count - 1; i >= 0; i--)
            {
                ToolStrip t = panel.Controls[i] as ToolStrip;
                if (t != null) paski.Add(t);
            }
            if (paski.Count == 0) return;
            panel.SuspendLayout();
            try
            {
                foreach (ToolStrip t in paski) panel.Controls.Remove(t);
                int x = 0;
                foreach (ToolStrip t in paski)
                {
                    panel.Join(t, new Point(x, 0));
                    if (t.Location != new Point(x, 0)) t.Location = new Point(x, 0);
                    x += t.Width;
                }
            }
            finally
            {
                panel.ResumeLayout(true);
            }
        }

        /// <summary>
        /// Ustawia przyciskom kolekcji stałą szerokość (co najmniej podaną, nie mniej niż
        /// potrzebna na tekst i obraz), żeby przyciski paska miały jednakowy wygląd.
        /// Separatory i pola inne niż przyciski/etykiety pozostają bez zmian.
        /// </summary>
        public static void UstawPreferowanaSzerokoscToolStripItems(ToolStripItemCollection elementy, int szerokosc)
        {
            if (elementy == null) return;
            foreach (ToolStripItem el in elementy)
            {
                if (!(el is ToolStripButton || el is ToolStripDropDownItem || el is ToolStripLabel)) continue;
                int potrzebna = el.GetPreferredSize(Size.Empty).Width;
                el.AutoSize = false;
                el.Width = Math.Max(szerokosc, potrzebna);
            }
        }
    }
}
