/*
 * A tool window that lists weight-expression mnemonics with their descriptions. A double click or
 * Enter raises WstawMnemonik with just the code of the selected entry and then closes the window.
 * Escape closes it without raising the event. PokazPopup places the window just under a given
 * control, owned by that control's form.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Infra.KP.Techniczne
{
    /// <summary>
    /// Lista mnemoników wyrażenia wagi algorytmu (te, które opisuje pomoc wagi w FrmKPAlgorytmyDM),
    /// pokazywana pod kontrolką; podwójne kliknięcie lub Enter wstawia wybrany mnemonik.
    /// </summary>
    public class PopWstawMnemonik : Form
    {
        /// <summary>
        /// Each entry is a code followed by its description. Items are added in this order, so a
        /// list index is also an index into this array.
        /// </summary>
        private static readonly string[][] Mnemoniki =
        {
            new[] { "DKW", "dni kalendarzowe miesiąca wypłaty" },
            new[] { "DKO", "dni kalendarzowe miesiąca obrachunkowego" },
            new[] { "DKN", "dni kalendarzowe miesiąca należnego" },
            new[] { "DRW", "dni robocze miesiąca wypłaty" },
            new[] { "DRO", "dni robocze miesiąca obrachunkowego" },
            new[] { "DRN", "dni robocze miesiąca należnego" },
            new[] { "DNO", "dni nominalne miesiąca obrachunkowego" },
            new[] { "DNW", "dni nominalne miesiąca wypłaty" },
            new[] { "DNN", "dni nominalne miesiąca należnego" },
            new[] { "GKW", "godz kalendarzowe miesiąca wypłaty" },
            new[] { "GKO", "godz kalendarzowe miesiąca obrachunkowego" },
            new[] { "GKN", "godz kalendarzowe miesiąca należnego" },
            new[] { "GRW", "godz robocze miesiąca wypłaty" },
            new[] { "GRO", "godz robocze miesiąca obrachunkowego" },
            new[] { "GRN", "godz robocze miesiąca należnego" },
            new[] { "GNO", "godz nominalne miesiąca obrachunkowego" },
            new[] { "GNW", "godz nominalne miesiąca wypłaty" },
            new[] { "GNN", "godz nominalne miesiąca należnego" },
            new[] { "WE", "wymiar etatu" }
        };

        private readonly ListBox lista = new ListBox();

        /// <summary>
        /// Subscribers receive only the code, for example "DKW", without the description.
        /// </summary>
        public event EventHandler<MnemonikEventArgs> WstawMnemonik;

        public PopWstawMnemonik()
        {
            FormBorderStyle = FormBorderStyle.SizableToolWindow;
            ShowInTaskbar = false;
            // Manual positioning lets the Location set in PokazPopup take effect.
            StartPosition = FormStartPosition.Manual;
            Text = "Wstaw mnemonik";
            Size = new Size(360, 280);
            lista.Dock = DockStyle.Fill;
            foreach (string[] m in Mnemoniki)
                lista.Items.Add(m[0] + " - " + m[1]);
            lista.DoubleClick += (s, e) => Wstaw();
            lista.KeyDown += (s, e) =>
            {
                if (e.KeyCode == Keys.Enter) Wstaw();
                else if (e.KeyCode == Keys.Escape) Close();
            };
            Controls.Add(lista);
        }

        private void Wstaw()
        {
            // SelectedIndex is -1 when nothing is selected, so nothing is raised or closed.
            if (lista.SelectedIndex < 0)
                return;
            // With no subscriber, the window still closes.
            WstawMnemonik?.Invoke(this, new MnemonikEventArgs(Mnemoniki[lista.SelectedIndex][0]));
            Close();
        }

        /// <summary>Pokazuje listę pod kontrolką; poZamknieciu wywoływane po zamknięciu listy.</summary>
        public void PokazPopup(Control kontrolka, EventHandler poZamknieciu)
        {
            // The point (0, Height) in the control's coordinates is its bottom-left corner,
            // converted here to screen coordinates.
            Location = kontrolka.PointToScreen(new Point(0, kontrolka.Height));
            if (poZamknieciu != null)
                FormClosed += (s, e) => poZamknieciu(s, e);
            // This is a modeless show, with the control's form as owner.
            Show(kontrolka.FindForm());
        }
    }
}
