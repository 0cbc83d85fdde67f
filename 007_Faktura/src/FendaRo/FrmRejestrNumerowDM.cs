/*
 * Edits one entry of the newspaper issue register in a modal dialog. Dodaj and Modyfikuj prepare
 * the form and the FAGNumer object to fill, then show the dialog. btnOK_Click copies the five
 * fields into that object and saves it, and the dialog closes with OK only when the save succeeds,
 * so the caller gets the object or null. Year and number identify the entry: they are checked for
 * duplicates only when adding, and they are locked when editing.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Infra.Bezpieczenstwo;

namespace Faktura.FendaRo
{
    /// <summary>
    /// Dopisanie i zmiana numeru (wydania) gazety w rejestrze numerów: rok, numer, data numeru,
    /// nakład i aktualny stan. Dodaj zwraca zapisany numer, Modyfikuj - zmieniony; null po anulowaniu.
    /// </summary>
    public class FrmRejestrNumerowDM : Form
    {
        private Uprawnienia upr;
        private CntrlGazety cntrl;
        private FAGNumer numer;
        /// <summary>
        /// True after Dodaj and false after Modyfikuj; in btnOK_Click it chooses between the
        /// duplicate check followed by Dopisz and a plain Modyfikuj.
        /// </summary>
        private bool nowy;
        private NumericUpDown nudRok;
        private NumericUpDown nudNumer;
        private DateTimePicker dtpDataNumeru;
        private NumericUpDown nudNaklad;
        private NumericUpDown nudStan;

        public FrmRejestrNumerowDM(Uprawnienia pUpr, CntrlGazety pCntrl)
        {
            upr = pUpr;
            cntrl = pCntrl;
            ClientSize = new Size(300, 210);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = false;
            MinimizeBox = false;
            // Each Pole call places a row 28 pixels below the previous one (at 12, 40, 68, 96 and
            // 124), which leaves room for the buttons at 172 below the last row.
            nudRok = Pole("Rok:", 12, new NumericUpDown { Minimum = 1990, Maximum = 2100, Value = DateTime.Today.Year });
            nudNumer = Pole("Numer:", 40, new NumericUpDown { Minimum = 1, Maximum = 99999 });
            dtpDataNumeru = Pole("Data numeru:", 68, new DateTimePicker { Format = DateTimePickerFormat.Short, Value = DateTime.Today });
            nudNaklad = Pole("Nakład:", 96, new NumericUpDown { Minimum = 0, Maximum = 99999999 });
            // The current stock may be negative, unlike the print run, which starts at 0.
            nudStan = Pole("Aktualny stan:", 124, new NumericUpDown { Minimum = -99999999, Maximum = 99999999 });
            Button btnOK = new Button { Location = new Point(116, 172), Size = new Size(84, 27), Text = "Zapisz" };
            Button btnAnuluj = new Button { Location = new Point(204, 172), Size = new Size(84, 27), Text = "Anuluj", DialogResult = DialogResult.Cancel };
            btnOK.Click += btnOK_Click;
            Controls.AddRange(new Control[] { btnOK, btnAnuluj });
            AcceptButton = btnOK;
            CancelButton = btnAnuluj;
        }

        /// <summary>
        /// Adds a label at x 12, set 3 pixels lower than the control so the texts line up, and puts
        /// the control at x 116 with a width of 120. It returns the control with its own type so
        /// the constructor can keep it in a typed field.
        /// </summary>
        private T Pole<T>(string etykieta, int y, T kontrolka) where T : Control
        {
            Controls.Add(new Label { Location = new Point(12, y + 3), Size = new Size(100, 20), Text = etykieta });
            kontrolka.Location = new Point(116, y);
            kontrolka.Width = 120;
            Controls.Add(kontrolka);
            return kontrolka;
        }

        public FAGNumer Dodaj(IWin32Window oknoRodzica)
        {
            Text = "Nowy numer gazety";
            nowy = true;
            // This fresh object is kept only after a successful save; after cancel it is dropped
            // and null is returned.
            numer = new FAGNumer();
            return ShowDialog(oknoRodzica) == DialogResult.OK ? numer : null;
        }

        public FAGNumer Modyfikuj(FAGNumer ent, IWin32Window oknoRodzica)
        {
            Text = "Zmiana numeru gazety";
            nowy = false;
            numer = ent;
            nudRok.Value = ent.rok ?? DateTime.Today.Year;
            nudNumer.Value = ent.numer ?? 1;
            // Year and number are the entry's key, so they cannot be changed here.
            nudRok.Enabled = nudNumer.Enabled = false;
            // A stored date at or below the picker's minimum would not be accepted by the picker,
            // so in that case the field keeps today's date.
            if (ent.dataNumeru.HasValue && ent.dataNumeru.Value > DateTimePicker.MinimumDateTime)
                dtpDataNumeru.Value = ent.dataNumeru.Value;
            nudNaklad.Value = ent.naklad ?? 0;
            nudStan.Value = ent.aktualnyStan ?? 0;
            return ShowDialog(oknoRodzica) == DialogResult.OK ? numer : null;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Only new entries are checked. An existing number/year pair shows a warning and keeps
            // the dialog open, and nothing is written.
            if (nowy && FAGNumer.CzyIstnieje((int)nudRok.Value, (int)nudNumer.Value))
            {
                MessageBox.Show(this, "Numer " + nudNumer.Value.ToString() + "/" + nudRok.Value.ToString() + " już jest w rejestrze", "Uwaga", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            numer.rok = (int)nudRok.Value;
            numer.numer = (int)nudNumer.Value;
            numer.dataNumeru = dtpDataNumeru.Value.Date;
            numer.naklad = (int)nudNaklad.Value;
            numer.aktualnyStan = (int)nudStan.Value;
            // Every save records the operator's login and the current time.
            numer.oper = upr.Login;
            numer.dataCzas = DateTime.Now;
            // If Dopisz or Modyfikuj returns false, DialogResult stays unset and the dialog
            // remains open so the user can try again or cancel.
            if (nowy ? numer.Dopisz() : numer.Modyfikuj())
                DialogResult = DialogResult.OK;
        }
    }
}
