/*
 * A small fixed dialog that asks for one date. WczytajDate sets the header label; OK copies the
 * picker date, without its time, into the public dataZmiany field and closes with DialogResult.OK,
 * while Anuluj closes with Cancel and leaves dataZmiany unchanged.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Infra.KP.Slowniki
{
    /// <summary>
    /// Data, od której generowane są definicje składek tytułu ubezpieczenia (UCSLTytUzusKonf, przycisk
    /// "Generuj"); nagłówek to kod i nazwa tytułu.
    /// </summary>
    public class SLTytUZUSDefDopAutomat : Form
    {
        private readonly Label lblTytul = new Label();
        internal readonly DateTimePicker dtpDataZmiany = new DateTimePicker { Format = DateTimePickerFormat.Short };
        internal readonly Button btnOK = new Button();
        private readonly Button btnAnuluj = new Button();

        /// <summary>
        /// Set only by the OK handler, so read it only after ShowDialog has returned OK; otherwise
        /// it holds its default or an earlier value.
        /// </summary>
        public DateTime dataZmiany;

        public SLTytUZUSDefDopAutomat()
        {
            Text = "Generowanie definicji składek";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(400, 120);
            lblTytul.Location = new Point(12, 12);
            lblTytul.AutoSize = true;
            Controls.Add(lblTytul);
            Controls.Add(new Label { Text = "Obowiązuje od:", Location = new Point(12, 45), AutoSize = true });
            dtpDataZmiany.Location = new Point(130, 42);
            // Today is set only in the constructor, so a reused instance shows the last date
            // picked.
            dtpDataZmiany.Value = DateTime.Today;
            btnOK.Text = "OK";
            btnOK.Location = new Point(220, 85);
            btnAnuluj.Text = "Anuluj";
            btnAnuluj.Location = new Point(310, 85);
            btnAnuluj.DialogResult = DialogResult.Cancel;
            // OK sets its result in code rather than through Button.DialogResult, so the date is
            // copied before the dialog closes.
            btnOK.Click += (s, e) =>
            {
                dataZmiany = dtpDataZmiany.Value.Date;
                DialogResult = DialogResult.OK;
                Close();
            };
            Controls.AddRange(new Control[] { dtpDataZmiany, btnOK, btnAnuluj });
            AcceptButton = btnOK;
            CancelButton = btnAnuluj;
        }

        /// <summary>Nagłówek okna: tytuł ubezpieczenia, dla którego generowane są definicje.</summary>
        public void WczytajDate(string naglowekTabeli)
        {
            lblTytul.Text = naglowekTabeli;
        }
    }
}
