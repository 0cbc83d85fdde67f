/*
 * A fixed dialog built in code. The constructor adds six label-and-field rows through Wiersz,
 * which moves the shared y down. It then places the buttons under the last row and sizes the
 * window from the final y. The caller sets DaneWprowadzone before ShowDialog, and each value is
 * clamped into its field's range. After OK the caller reads DaneWprowadzone back. OK closes with
 * DialogResult.OK only when the minimum does not exceed the preferred size; Anuluj closes through
 * its own DialogResult.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Wydruki.Prezentacja
{
    /// <summary>
    /// Preferencje czcionki wydruku: wielkość minimalna i preferowana (pt) oraz marginesy strony (mm).
    /// DaneWprowadzone podaje wartości do pokazania i po OK zwraca wpisane; minimalna nie może być
    /// większa od preferowanej.
    /// </summary>
    public class FrmPreferencjaCzcionkiWgPreferowanejWielkosci : Form
    {
        /// <summary>
        /// Font fields accept 1 to 72 pt and margin fields 0 to 100 mm, all in 0.5 steps with one
        /// decimal place.
        /// </summary>
        private readonly NumericUpDown nudMinimalna = Pole(1, 72);
        private readonly NumericUpDown nudPreferowana = Pole(1, 72);
        private readonly NumericUpDown nudLewo = Pole(0, 100);
        private readonly NumericUpDown nudPrawo = Pole(0, 100);
        private readonly NumericUpDown nudGora = Pole(0, 100);
        private readonly NumericUpDown nudDol = Pole(0, 100);
        /// <summary>
        /// Top of the next row. After six rows it is 10 + 6 × 28 = 178, so the buttons sit at 182
        /// and the client height becomes 214.
        /// </summary>
        private int y = 10;

        public FrmPreferencjaCzcionkiWgPreferowanejWielkosci()
        {
            Text = "Preferencja czcionki";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            // Only the width is final here; the height is set once the rows have placed y.
            ClientSize = new Size(300, 0);
            Wiersz("Czcionka minimalna [pt]", nudMinimalna);
            Wiersz("Czcionka preferowana [pt]", nudPreferowana);
            Wiersz("Margines lewy [mm]", nudLewo);
            Wiersz("Margines prawy [mm]", nudPrawo);
            Wiersz("Margines górny [mm]", nudGora);
            Wiersz("Margines dolny [mm]", nudDol);
            Button btnOk = new Button { Text = "&OK", Location = new Point(130, y + 4) };
            // Anuluj closes the modal form through DialogResult alone. OK has none, so its closing
            // is decided in btnOk_Click.
            Button btnAnuluj = new Button { Text = "&Anuluj", Location = new Point(215, y + 4), DialogResult = DialogResult.Cancel };
            btnOk.Click += btnOk_Click;
            Controls.Add(btnOk);
            Controls.Add(btnAnuluj);
            // Enter also goes through btnOk_Click and its check; Esc acts as Anuluj.
            AcceptButton = btnOk;
            CancelButton = btnAnuluj;
            ClientSize = new Size(300, y + 36);
        }

        private static NumericUpDown Pole(int od, int @do)
        {
            return new NumericUpDown { Minimum = od, Maximum = @do, DecimalPlaces = 1, Increment = 0.5m, Width = 70 };
        }

        private void Wiersz(string etykieta, NumericUpDown pole)
        {
            // The 3 px offset lines the label text up with the text inside the field.
            Controls.Add(new Label { Text = etykieta, Location = new Point(10, y + 3), AutoSize = true });
            pole.Location = new Point(210, y);
            Controls.Add(pole);
            y += 28;
        }

        private static decimal WZakresie(NumericUpDown pole, decimal wartosc)
        {
            // Assigning NumericUpDown.Value outside Minimum..Maximum throws, so stored values are
            // clamped first: 80 pt becomes 72 and a margin of -5 becomes 0.
            return Math.Min(pole.Maximum, Math.Max(pole.Minimum, wartosc));
        }

        /// <summary>Wartości w oknie.</summary>
        public ParametryCzcionkiWgPreferowanejWielkosci DaneWprowadzone
        {
            get
            {
                // Each read builds a new object from the current field values.
                return new ParametryCzcionkiWgPreferowanejWielkosci
                {
                    MimalnaWielkoscPt = nudMinimalna.Value,
                    PreferowanaWielkoscPt = nudPreferowana.Value,
                    MarginesLewoMM = nudLewo.Value,
                    MarginesPrawoMM = nudPrawo.Value,
                    MarginesGoraMM = nudGora.Value,
                    MarginesDolMM = nudDol.Value
                };
            }
            set
            {
                nudMinimalna.Value = WZakresie(nudMinimalna, value.MimalnaWielkoscPt);
                nudPreferowana.Value = WZakresie(nudPreferowana, value.PreferowanaWielkoscPt);
                nudLewo.Value = WZakresie(nudLewo, value.MarginesLewoMM);
                nudPrawo.Value = WZakresie(nudPrawo, value.MarginesPrawoMM);
                nudGora.Value = WZakresie(nudGora, value.MarginesGoraMM);
                nudDol.Value = WZakresie(nudDol, value.MarginesDolMM);
            }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // Equal values are allowed. If the minimum is larger, a message is shown and the form
            // stays open with no result set.
            if (nudMinimalna.Value > nudPreferowana.Value)
            {
                Infra.Standardy.OknaDialogowe.AsteriskSzablon("Czcionka minimalna nie może być większa od preferowanej.", "Uwaga!", this);
                return;
            }
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
