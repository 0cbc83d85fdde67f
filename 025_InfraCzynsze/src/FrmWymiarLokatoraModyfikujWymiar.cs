/*
 * Edits the quantity, net price and gross price of one measure row directly in the row object it
 * is given. OK writes the three values back and recomputes the net value, the gross value and the
 * VAT. Anuluj closes without touching the row. Nothing is written to the database here.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Infra.Bezpieczenstwo;

namespace Infra.Czynsze
{
    /// <summary>
    /// Zmiana składnika wymiaru: ilość, cena netto i brutto; wartości liczone jak przy dopisaniu
    /// (ilość × cena, zaokrąglenie do groszy). Okno napisane z wywołania kontrolera
    /// (ModyfikujWymiar): ten plik nie był w pierwszym commicie.
    /// </summary>
    public class FrmWymiarLokatoraModyfikujWymiar : Form
    {
        private RentMeasureDataSet.CZWymiaryRow wymiar;
        /// <summary>
        /// Field initializers run before the constructor and cannot use instance members, hence the
        /// static Pole. Index i places each box at y = 10 + i*32, beside its label at 12 + i*32.
        /// </summary>
        private NumericUpDown nbxIlosc = Pole(0);
        private NumericUpDown nbxCenaNetto = Pole(1);
        private NumericUpDown nbxCenaBrutto = Pole(2);

        internal FrmWymiarLokatoraModyfikujWymiar(RentMeasureDataSet.CZWymiaryRow pWymiar, Uprawnienia pUpr, CntrlUstalenieWymiaruCzynszu pCntrl)
        {
            wymiar = pWymiar;
            Text = "Składnik wymiaru: " + wymiar.KodSkladnika;
            ClientSize = new Size(300, 160);
            string[] etykiety = { "Ilość", "Cena netto", "Cena brutto" };
            for (int i = 0; i < 3; i++)
            {
                Label l = new Label();
                l.Text = etykiety[i];
                l.SetBounds(8, 12 + i * 32, 100, 20);
                Controls.Add(l);
            }
            nbxIlosc.Value = wymiar.Ilosc;
            nbxCenaNetto.Value = wymiar.CenaNetto;
            nbxCenaBrutto.Value = wymiar.CenaBrutto;
            Controls.AddRange(new Control[] { nbxIlosc, nbxCenaNetto, nbxCenaBrutto });
            Button ok = new Button();
            ok.Text = "OK";
            ok.SetBounds(130, 120, 75, 26);
            // The row is updated before the window closes; no DialogResult is set.
            ok.Click += (s, e) => { Zapisz(); Close(); };
            Button anuluj = new Button();
            anuluj.Text = "Anuluj";
            anuluj.SetBounds(215, 120, 75, 26);
            anuluj.Click += (s, e) => Close();
            Controls.AddRange(new Control[] { ok, anuluj });
        }

        private static NumericUpDown Pole(int i)
        {
            NumericUpDown n = new NumericUpDown();
            n.DecimalPlaces = 2;
            // Minimum stays at the default 0, so a negative value in the row makes the
            // constructor's Value assignment throw ArgumentOutOfRangeException.
            n.Maximum = 999999999;
            n.SetBounds(110, 10 + i * 32, 170, 22);
            return n;
        }

        private void Zapisz()
        {
            wymiar.Ilosc = nbxIlosc.Value;
            wymiar.CenaNetto = nbxCenaNetto.Value;
            wymiar.CenaBrutto = nbxCenaBrutto.Value;
            // Example: quantity 1.5 with net price 0.03 gives 0.045, which rounds to 0.05
            // (rounding to even would give 0.04). With gross price 0.05 the gross value is 0.075,
            // which becomes 0.08, so VAT is 0.03.
            wymiar.WartoscNetto = Math.Round(wymiar.Ilosc * wymiar.CenaNetto, 2, MidpointRounding.AwayFromZero);
            wymiar.WartoscBrutto = Math.Round(wymiar.Ilosc * wymiar.CenaBrutto, 2, MidpointRounding.AwayFromZero);
            // VAT is the difference of the two rounded values, so net value plus VAT always equals
            // gross value.
            wymiar.VAT = wymiar.WartoscBrutto - wymiar.WartoscNetto;
        }
    }
}
