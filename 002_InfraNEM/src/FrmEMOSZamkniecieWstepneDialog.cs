/*
 * Modal confirmation shown before the preliminary close of a month. The caller passes year, month
 * and month name to the ShowDialog overload, which fills the bold header and returns the standard
 * DialogResult. OK and Anuluj carry DialogResult.OK and Cancel, so each closes the form without a
 * handler, and Enter and Esc are mapped to them. Focus starts on Anuluj, so pressing Enter right
 * away cancels rather than confirms.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Infra.NEM
{
    /// <summary>
    /// Potwierdzenie zamknięcia wstępnego miesiąca obrotowego: pokazuje rok i miesiąc (z nazwą)
    /// i wyjaśnia skutek zamknięcia wstępnego; OK potwierdza, Anuluj (domyślny) rezygnuje.
    /// </summary>
    public class FrmEMOSZamkniecieWstepneDialog : Form
    {
        private readonly Label lblMiesiac = new Label();
        private readonly Label lblInfo = new Label();
        private readonly Button btnOk = new Button();
        private readonly Button btnAnuluj = new Button();

        public FrmEMOSZamkniecieWstepneDialog()
        {
            Text = "Zamknięcie wstępne okresu";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(420, 150);

            lblMiesiac.Location = new Point(12, 12);
            lblMiesiac.Size = new Size(396, 20);
            // Bold variant of the form's own font for the month header.
            lblMiesiac.Font = new Font(Font, FontStyle.Bold);
            lblInfo.Location = new Point(12, 40);
            lblInfo.Size = new Size(396, 64);
            lblInfo.Text = "Zamknięcie wstępne wymaga przekazania na kartoteki wszystkich dokumentów miesiąca. "
                + "Po zamknięciu wstępnym miesiąc można zamknąć końcowo albo otworzyć ponownie.";

            btnOk.Text = "&OK";
            // Assigning a DialogResult to the button makes a click close the modal form with that
            // result.
            btnOk.DialogResult = DialogResult.OK;
            btnOk.Location = new Point(252, 114);
            btnOk.Size = new Size(75, 24);
            btnAnuluj.Text = "&Anuluj";
            btnAnuluj.DialogResult = DialogResult.Cancel;
            btnAnuluj.Location = new Point(333, 114);
            btnAnuluj.Size = new Size(75, 24);
            AcceptButton = btnOk;
            CancelButton = btnAnuluj;
            Controls.AddRange(new Control[] { lblMiesiac, lblInfo, btnOk, btnAnuluj });
            // Shown fires after the form is first displayed, when the visible Anuluj button can
            // take focus.
            Shown += delegate { btnAnuluj.Focus(); };
        }

        /// <summary>Pokazuje pytanie o zamknięcie wstępne miesiąca rok/mies (miesiacSlownie - nazwa miesiąca).</summary>
        public DialogResult ShowDialog(int rok, int mies, string miesiacSlownie, IWin32Window owner)
        {
            // The month is padded to two digits: month 3 shows as 03 and month 11 stays 11.
            lblMiesiac.Text = string.Format("Miesiąc obrotowy: {0}/{1} ({2})", rok, mies.ToString().PadLeft(2, '0'), miesiacSlownie);
            // Standard modal show with the given owner. The result is OK only when the OK button
            // closed the form.
            return ShowDialog(owner);
        }
    }
}
