/*
 * Asks for the exchange-rate date in a modal window, with proponowanaData filled in and the
 * balance currency named in the label. The caller reads retDataKursow after the window closes.
 * Only the OK path writes that field, so MinValue afterwards means the window was left by Anuluj,
 * Esc or the close box.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Infra.KP.ListaPlac.Generowanie
{
    /// <summary>
    /// Pytanie o datę kursów walut, po których składniki listy w walutach obcych są przeliczane na
    /// walutę bilansową; retDataKursow to przyjęta data, DateTime.MinValue gdy jej nie przyjęto.
    /// </summary>
    public class PodajDateKursow : Form
    {
        internal readonly DateTimePicker dtpDataKursow = new DateTimePicker();
        internal readonly Button btnOK = new Button();
        private readonly Button btnAnuluj = new Button();

        public DateTime retDataKursow = DateTime.MinValue;

        public PodajDateKursow(string syWalutyBilansowej, DateTime proponowanaData)
        {
            Text = "Data kursów walut";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(380, 110);
            Label opis = new Label
            {
                Text = "Data kursów do przeliczenia składników na " + syWalutyBilansowej + ":",
                Location = new Point(12, 15),
                AutoSize = true
            };
            dtpDataKursow.Format = DateTimePickerFormat.Short;
            // A value outside the picker's MinDate–MaxDate range throws
            // ArgumentOutOfRangeException, so proponowanaData must lie within it.
            dtpDataKursow.Value = proponowanaData;
            dtpDataKursow.Location = new Point(12, 40);
            btnOK.Text = "OK";
            btnOK.Location = new Point(200, 75);
            btnAnuluj.Text = "Anuluj";
            btnAnuluj.Location = new Point(290, 75);
            btnAnuluj.DialogResult = DialogResult.Cancel;
            // OK has no DialogResult of its own, and Enter reaches this handler too through
            // AcceptButton. The date is therefore stored before every close with OK.
            btnOK.Click += (s, e) =>
            {
                // .Date drops the time of day, e.g. a picker value at 14:30 becomes midnight of
                // the same day.
                retDataKursow = dtpDataKursow.Value.Date;
                DialogResult = DialogResult.OK;
                Close();
            };
            Controls.AddRange(new Control[] { opis, dtpDataKursow, btnOK, btnAnuluj });
            AcceptButton = btnOK;
            CancelButton = btnAnuluj;
        }
    }
}
