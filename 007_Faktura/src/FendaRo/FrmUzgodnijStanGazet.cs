/*
 * Asks for a year and passes it, together with the progress label, to
 * CntrlGazety.UzgodnijStanGazet, which recalculates the stock of the issues and writes the issue
 * being processed into the label. The window closes when that call returns.
 */
using System;
using System.Windows.Forms;
using Infra.Bezpieczenstwo;

namespace Faktura.FendaRo
{
    /// <summary>
    /// Okno uzgodnienia stanu gazet (CntrlGazety.UzgodnijStanGazet): rok, dla którego stan numerów liczy się
    /// od nowa z dostaw i zwrotów; etykieta pokazuje przeliczany numer.
    /// </summary>
    public class FrmUzgodnijStanGazet : Form
    {
        private Uprawnienia upr;
        private CntrlGazety cntrl;
        private NumericUpDown nudRok;
        private Label lblSlad;
        private Button btnWykonaj;
        private Button btnAnuluj;

        public FrmUzgodnijStanGazet(Uprawnienia pUpr, CntrlGazety pCntrl)
        {
            upr = pUpr;
            cntrl = pCntrl;
            Text = "Uzgodnienie stanu gazet";
            ClientSize = new System.Drawing.Size(320, 110);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            Controls.Add(new Label { Text = "Rok:", Left = 12, Top = 16, Width = 40 });
            // The year is limited to 2000–2100 and starts at the current year.
            nudRok = new NumericUpDown { Left = 60, Top = 12, Width = 80, Minimum = 2000, Maximum = 2100, Value = DateTime.Today.Year };
            lblSlad = new Label { Left = 12, Top = 44, Width = 290 };
            btnWykonaj = new Button { Text = "Wykonaj", Left = 140, Top = 72, Width = 80 };
            btnAnuluj = new Button { Text = "Anuluj", Left = 228, Top = 72, Width = 80, DialogResult = DialogResult.Cancel };
            btnWykonaj.Click += btnWykonaj_Click;
            Controls.AddRange(new Control[] { nudRok, lblSlad, btnWykonaj, btnAnuluj });
            // No AcceptButton is set, so Enter does not start the recalculation; Escape closes the
            // window through Anuluj.
            CancelButton = btnAnuluj;
        }

        private void btnWykonaj_Click(object sender, EventArgs e)
        {
            // Runs synchronously on the UI thread, so the window stays open until the whole year
            // has been recalculated.
            cntrl.UzgodnijStanGazet((int)nudRok.Value, lblSlad);
            Close();
        }
    }
}
