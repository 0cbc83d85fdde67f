using System.Windows.Forms;

namespace Infra.Formy
{
    /// <summary>Przycisk okien słownikowych; wciśnięty Enterem lub spacją działa jak kliknięcie.</summary>
    public class SlButton : Button
    {
        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter && !e.Control && !e.Alt)
            {
                e.Handled = e.SuppressKeyPress = true;
                PerformClick();
                return;
            }
            base.OnKeyDown(e);
        }
    }
}
