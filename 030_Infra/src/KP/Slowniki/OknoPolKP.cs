/*
 * Subclasses call Pole once per field, in display order, and override Zatwierdz to check and act
 * on the input. Brak shows the missing-field message and returns false, so an override can reject
 * with a single return statement. Each Pole call puts the field one row lower, grows the window
 * and moves both buttons under the new row.
 */
using System.Drawing;
using System.Windows.Forms;
using Infra.Standardy;

namespace Infra.KP.Slowniki
{
    /// <summary>
    /// Wspólny układ okien dopisania słowników ZUS (SLTytUzusDopisz, SLSklZUSDopisz, SLTytUZUSDefDopisz):
    /// pola jedno pod drugim z opisem, OK i Anuluj; OK zamyka okno dopiero, gdy Zatwierdz() zwróci true.
    /// </summary>
    public class OknoPolKP : Form
    {
        /// <summary>
        /// Number of fields placed so far; it sets the vertical position of the next one.
        /// </summary>
        private int wiersz;
        internal readonly Button btnOK = new Button { Name = "btnOK" };
        private readonly Button btnAnuluj = new Button();

        public OknoPolKP()
        {
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
            btnOK.Text = "OK";
            btnAnuluj.Text = "Anuluj";
            btnAnuluj.DialogResult = DialogResult.Cancel;
            btnOK.Click += (s, e) =>
            {
                if (!Zatwierdz())
                    return;
                DialogResult = DialogResult.OK;
                Close();
            };
            Controls.Add(btnOK);
            Controls.Add(btnAnuluj);
            AcceptButton = btnOK;
            CancelButton = btnAnuluj;
        }

        protected void Pole(string opis, Control kontrolka)
        {
            // Rows are 32 pixels apart: the first at y=12, the second at 44, the third at 76.
            int y = 12 + wiersz++ * 32;
            Controls.Add(new Label { Text = opis, Location = new Point(12, y + 3), AutoSize = true });
            kontrolka.Location = new Point(200, y);
            // A CheckBox keeps its own width; every other control is widened to 200.
            if (!(kontrolka is CheckBox))
                kontrolka.Width = 200;
            Controls.Add(kontrolka);
            // For the third field (y=76) the client height becomes 156 and the buttons go to
            // y=120.
            ClientSize = new Size(420, y + 80);
            btnOK.Location = new Point(240, y + 44);
            btnAnuluj.Location = new Point(330, y + 44);
        }

        /// <summary>Komunikat o niewypełnionym polu; zwraca false, by okno zostało otwarte.</summary>
        protected bool Brak(string pole)
        {
            OknaDialogowe.AsteriskSzablon("Proszę wypełnić pole: " + pole, "Uwaga", this);
            return false;
        }

        /// <summary>
        /// The base accepts without any check, so OK always closes the window unless a subclass
        /// overrides this.
        /// </summary>
        protected virtual bool Zatwierdz()
        {
            return true;
        }
    }
}
