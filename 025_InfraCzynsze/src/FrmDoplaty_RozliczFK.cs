/*
 * Collects the parameters for posting subsidies to FK and hands them to the CtrlCZDoplaty
 * controller. The constructor builds the rows top to bottom through Miesiac, Pole and Etykieta.
 * These share the y cursor, so the order of those calls is the order on screen. OK runs
 * btnOK_Click. If validation fails, it shows a message and leaves the dialog open; otherwise it
 * copies every value into the controller and sets DialogResult.OK. Anuluj closes with Cancel and
 * writes nothing to the controller.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Infra.Bezpieczenstwo;

namespace Infra.Czynsze
{
    /// <summary>
    /// Parametry księgowania dopłat do FK: okres dopłat (miesiąc/rok od–do), kwota dotacji, okres FK,
    /// numer, rejestr, schemat i data dowodu oraz konto dotacji. Zatwierdzenie przepisuje je do
    /// kontrolera (z okresem obrachunkowym firmy) i ustawia vFKOK, co otwiera wybór dopłat.
    /// </summary>
    public class FrmDoplaty_RozliczFK : Form
    {
        Uprawnienia upr;
        /// <summary>
        /// The controller is written to only by btnOK_Click, and only after validation passes.
        /// </summary>
        CtrlCZDoplaty cntrl;
        NumericUpDown nudMcOd, nudRokOd, nudMcDo, nudRokDo, nudMcFK, nudRokFK;
        TextBox tbxKwota, tbxNrDow, tbxRejestr, tbxSchemat, tbxKonto;
        DateTimePicker dtpData;
        Button btnOK, btnAnuluj;
        /// <summary>
        /// Holds the top of the next row; each Pole or Miesiac call adds 28. Trace: starting at 10,
        /// eight rows bring it to 234 for the date row, and the extra 34 puts the buttons at 268,
        /// inside the 330 client height.
        /// </summary>
        int y = 10;

        internal FrmDoplaty_RozliczFK(Uprawnienia upr, CtrlCZDoplaty cntrl)
        {
            this.upr = upr;
            this.cntrl = cntrl;
            Text = "Księgowanie dopłat do FK";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(380, 330);
            // All three month/year pairs start at the current month and year.
            DateTime dzis = DateTime.Today;
            nudMcOd = Miesiac("Miesiąc/rok od:", dzis, out nudRokOd);
            nudMcDo = Miesiac("Miesiąc/rok do:", dzis, out nudRokDo);
            tbxKwota = Pole("Kwota dotacji:");
            nudMcFK = Miesiac("Miesiąc/rok FK:", dzis, out nudRokFK);
            tbxNrDow = Pole("Numer dowodu:");
            tbxRejestr = Pole("Rejestr:");
            tbxSchemat = Pole("Schemat:");
            tbxKonto = Pole("Konto dotacji:");
            Etykieta("Data dowodu:");
            dtpData = new DateTimePicker { Location = new Point(140, y), Width = 120, Format = DateTimePickerFormat.Short };
            Controls.Add(dtpData);
            y += 34;
            // OK has no DialogResult of its own, so both Enter and a click go through validation
            // first. Anuluj carries Cancel and closes the dialog directly.
            btnOK = new Button { Text = "OK", Location = new Point(180, y), Name = "btnOK" };
            btnAnuluj = new Button { Text = "Anuluj", Location = new Point(270, y), DialogResult = DialogResult.Cancel };
            btnOK.Click += btnOK_Click;
            Controls.Add(btnOK);
            Controls.Add(btnAnuluj);
            AcceptButton = btnOK;
            CancelButton = btnAnuluj;
        }

        /// <summary>
        /// The label sits 3 pixels below the row top at x 10, and the input of the same row starts
        /// at x 140.
        /// </summary>
        void Etykieta(string tekst)
        {
            Controls.Add(new Label { Text = tekst, Location = new Point(10, y + 3), AutoSize = true });
        }

        TextBox Pole(string etykieta)
        {
            Etykieta(etykieta);
            TextBox t = new TextBox { Location = new Point(140, y), Width = 220 };
            Controls.Add(t);
            y += 28;
            return t;
        }

        /// <summary>
        /// Minimum and Maximum are assigned before Value in the initializer. NumericUpDown starts
        /// with a range of 0–100, so assigning the year first would throw
        /// ArgumentOutOfRangeException.
        /// </summary>
        NumericUpDown Miesiac(string etykieta, DateTime data, out NumericUpDown rok)
        {
            Etykieta(etykieta);
            NumericUpDown mc = new NumericUpDown { Location = new Point(140, y), Width = 50, Minimum = 1, Maximum = 12, Value = data.Month };
            rok = new NumericUpDown { Location = new Point(200, y), Width = 70, Minimum = 1990, Maximum = 2100, Value = data.Year };
            Controls.Add(mc);
            Controls.Add(rok);
            y += 28;
            return mc;
        }

        /// <summary>
        /// The amount is only checked to parse in the current culture, so 0 or a negative value
        /// passes. The text fields only need to differ from an exact empty string, so spaces count
        /// as filled.
        /// </summary>
        void btnOK_Click(object sender, EventArgs e)
        {
            decimal kwota;
            if (!decimal.TryParse(tbxKwota.Text, out kwota) || tbxNrDow.Text == "" || tbxRejestr.Text == "" || tbxSchemat.Text == "" || tbxKonto.Text == "")
            {
                MessageBox.Show(this, "Podaj kwotę dotacji, numer dowodu, rejestr, schemat i konto dotacji.", Text);
                return;
            }
            cntrl.vMcOd = (int)nudMcOd.Value;
            cntrl.vRokOd = (int)nudRokOd.Value;
            cntrl.vMcDo = (int)nudMcDo.Value;
            cntrl.vRokDo = (int)nudRokDo.Value;
            cntrl.vMcFK = (int)nudMcFK.Value;
            cntrl.vRokFK = (int)nudRokFK.Value;
            cntrl.vKwotaDotacji = kwota;
            cntrl.vNrDowFK = tbxNrDow.Text;
            cntrl.vRejestrFK = tbxRejestr.Text;
            cntrl.vSchematFK = tbxSchemat.Text;
            cntrl.vKontoDotacji = tbxKonto.Text;
            // .Date drops the time of day that the picker value carries.
            cntrl.vDataDowoduFK = dtpData.Value.Date;
            // The accounting period is read from the static okresFirmy at the moment OK is
            // pressed.
            cntrl.okresO = Infra.GarmeTor.CntrlXOkresy.okresFirmy;
            // The flag is set only after every value has been copied, so a caller that reads it
            // finds the full set.
            cntrl.vFKOK = true;
            // Assigning DialogResult on a modal form closes it.
            DialogResult = DialogResult.OK;
        }
    }
}
