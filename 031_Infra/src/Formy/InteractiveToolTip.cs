using System.Drawing;
using System.Windows.Forms;

namespace Infra.Formy
{
    /// <summary>
    /// Podpowiedź, z którą można pracować (przyciski, pola): kontrolka treści pokazuje się
    /// w okienku nad wskazaną kontrolką i znika po Hide albo kliknięciu poza nią.
    /// </summary>
    public class InteractiveToolTip
    {
        private ToolStripDropDown okienko;

        /// <summary>Pokazuje treść przy dolnej krawędzi kontrolki.</summary>
        public void Show(Control tresc, Control kontrolka)
        {
            Hide();
            if (tresc == null || kontrolka == null) return;
            ToolStripControlHost host = new ToolStripControlHost(tresc);
            host.Margin = Padding.Empty;
            host.Padding = Padding.Empty;
            host.AutoSize = false;
            host.Size = tresc.Size;
            okienko = new ToolStripDropDown();
            okienko.Padding = Padding.Empty;
            okienko.Items.Add(host);
            Point p = new Point(System.Math.Max(kontrolka.Width - tresc.Width, 0) / 2, System.Math.Min(kontrolka.Height, 40));
            okienko.Show(kontrolka, p);
        }

        /// <summary>Chowa treść.</summary>
        public void Hide()
        {
            if (okienko == null) return;
            ToolStripDropDown o = okienko;
            okienko = null;
            // Treść należy do wywołującego: wyjmujemy ją z okienka przed zwolnieniem.
            if (o.Items.Count > 0) ((ToolStripControlHost)o.Items[0]).Control.Parent = null;
            o.Close();
            o.Dispose();
        }
    }
}
