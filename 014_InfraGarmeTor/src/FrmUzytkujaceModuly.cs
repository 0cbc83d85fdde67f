/*
 * Shows a modal list of the given module descriptions, or a single placeholder line when the list
 * is empty. PokazForme clears the list before filling it, so the window can be shown more than
 * once. The Close button acts as the cancel button and closes the window.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Infra.GarmeTor
{
    /// <summary>
    /// Lista modułów, które używają modelu struktury organizacyjnej (symbol - nazwa modułu).
    /// </summary>
    public class FrmUzytkujaceModuly : Form
    {
        private readonly ListBox lista = new ListBox();
        private readonly Button btnZamknij = new Button();

        public FrmUzytkujaceModuly()
        {
            Text = "Moduły używające struktury organizacyjnej";
            ClientSize = new Size(360, 240);
            StartPosition = FormStartPosition.CenterParent;
            lista.Dock = DockStyle.Fill;
            btnZamknij.Text = "Zamknij";
            btnZamknij.Dock = DockStyle.Bottom;
            btnZamknij.DialogResult = DialogResult.Cancel;
            CancelButton = btnZamknij;
            // The list is added before the button, so the button docks along the bottom edge and
            // the list fills the remaining space.
            Controls.Add(lista);
            Controls.Add(btnZamknij);
        }

        public void PokazForme(List<string> moduly, IWin32Window oknoNadrzedne)
        {
            lista.Items.Clear();
            // A placeholder line is added so that an empty result still shows an explanation.
            if (moduly.Count == 0)
                lista.Items.Add("Struktury nie używa żaden moduł");
            foreach (string m in moduly)
                lista.Items.Add(m);
            ShowInTaskbar = false;
            ShowDialog(oknoNadrzedne);
        }
    }
}
