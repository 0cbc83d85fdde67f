using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace Infra.Formy
{
    /// <summary>
    /// Wstrzymanie odrysowywania kontrolki na czas wielu zmian (układ jest wstrzymany, a po
    /// wznowieniu kontrolka jest ułożona i odrysowana raz).
    /// </summary>
    public class RedrawManager : Component
    {
        private readonly HashSet<Control> wstrzymane = new HashSet<Control>();

        public void SuspendDrawing(Control kontrolka)
        {
            if (kontrolka == null || !wstrzymane.Add(kontrolka)) return;
            kontrolka.SuspendLayout();
        }

        public void ResumeDrawing(Control kontrolka)
        {
            if (kontrolka == null || !wstrzymane.Remove(kontrolka)) return;
            kontrolka.ResumeLayout(true);
            kontrolka.Refresh();
        }

        public bool IsDrawingSuspended(Control kontrolka)
        {
            return kontrolka != null && wstrzymane.Contains(kontrolka);
        }
    }
}
