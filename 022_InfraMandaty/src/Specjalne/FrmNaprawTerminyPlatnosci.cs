/*
 * A fixed dialog whose one action runs MDTRaty.NaprawSyralia and reports success or failure. No
 * data is shown or chosen here, because the whole repair happens inside that call.
 */
using System;
using System.Windows.Forms;

namespace Infra.Mandaty.Specjalne
{
    /// <summary>
    /// Naprawa terminów płatności: przenosi zapisane terminy płatności decyzji, rat, upomnień,
    /// szczegółów wpłat i upomnień odsetkowych na dzień płatności wg kalkulatora odsetek
    /// (MDTRaty.NaprawSyralia, które działa dla miasta z parametru 50Miasto).
    /// </summary>
    public class FrmNaprawTerminyPlatnosci : Form
    {
        private readonly Button btnNapraw = new Button();
        private readonly Button btnZamknij = new Button();

        /// <summary>
        /// Layout is built in code. Only btnZamknij has a DialogResult, so clicking Napraw leaves
        /// the dialog open.
        /// </summary>
        public FrmNaprawTerminyPlatnosci()
        {
            Text = "Naprawa terminów płatności";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            MaximizeBox = false;
            MinimizeBox = false;
            ClientSize = new System.Drawing.Size(460, 150);
            Label opis = new Label
            {
                Text = "Terminy płatności decyzji, rat, upomnień i wpłat przypadające na dzień wolny od pracy "
                    + "zostaną przeniesione na najbliższy dzień płatności.",
                Left = 12, Top = 12, Width = 436, Height = 60
            };
            btnNapraw.Text = "Napraw";
            btnNapraw.SetBounds(262, 108, 90, 28);
            btnNapraw.Click += btnNapraw_Click;
            btnZamknij.Text = "Zamknij";
            btnZamknij.DialogResult = DialogResult.Cancel;
            btnZamknij.SetBounds(358, 108, 90, 28);
            CancelButton = btnZamknij;
            Controls.AddRange(new Control[] { opis, btnNapraw, btnZamknij });
        }

        /// <summary>
        /// There is no confirmation step, so every click runs the whole repair again. Any exception
        /// goes to the standard modification-failed dialog, and then no success toast is shown.
        /// </summary>
        private void btnNapraw_Click(object sender, EventArgs e)
        {
            try
            {
                MDTRaty.NaprawSyralia();
            }
            catch (Exception ex)
            {
                Infra.Standardy.OknaDialogowe.ModyfikacjaNiePowiodlaSie(this, ex);
                return;
            }
            Infra.Automaty.InfraToastNotifier.Sukces("Zapisano zmiany", "");
        }
    }
}
