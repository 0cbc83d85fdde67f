/*
 * Dialog that collects the parameters for automatically adding seniority thresholds to a dimension
 * table: start and end seniority, the seniority step, the starting dimension and the increase per
 * step. The constructor lays out the spinner rows with Wiersz, which places controls built by
 * Liczba. Ok_Click validates the seniority values. Only when they pass does it fill the public
 * properties and close with DialogResult.OK, so the caller should read the properties only after
 * that result.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Infra.Bezpieczenstwo;
using Infra.GarmeTor.XKP.StrukturyDanychKP;

namespace Infra.GarmeTor.XKPSlowniki
{
    /// <summary>
    /// Dane automatycznego dopisania progów tabeli wymiarów stażu: staż początkowy, końcowy i krok
    /// (lata, miesiące) oraz wymiar początkowy i jego przyrost na każdy krok. OK tylko przy kroku
    /// dodatnim i stażu końcowym nie mniejszym niż początkowy.
    /// </summary>
    public class FrmKPStazWymiaryAutomat : Form
    {
        /// <summary>
        /// Months are limited to 0–11, so years and months stay separate inputs and a month value
        /// cannot stand in for whole years.
        /// </summary>
        private readonly NumericUpDown latPocz = Liczba(0, 99, 0), mcPocz = Liczba(0, 11, 0);
        private readonly NumericUpDown latKonc = Liczba(0, 99, 0), mcKonc = Liczba(0, 11, 0);
        private readonly NumericUpDown latKrok = Liczba(0, 99, 0), mcKrok = Liczba(0, 11, 0);
        /// <summary>
        /// Both dimension inputs allow negative values and two decimal places, so the increase per
        /// step can also be a decrease.
        /// </summary>
        private readonly NumericUpDown wymiarPocz = Liczba(-99999, 99999, 2), wymiarKrok = Liczba(-99999, 99999, 2);
        private readonly Label komunikat = new Label();

        /// <summary>
        /// These properties are set only in Ok_Click after validation passes. After Cancel they
        /// keep their default values.
        /// </summary>
        public WymiarCzasuLMD DaneWprowazdoneStazPoczatkowy { get; private set; }
        public WymiarCzasuLMD DaneWprowazdoneStazKoncowy { get; private set; }
        public WymiarCzasuLMD DaneWprowazdoneStazPostep { get; private set; }
        public decimal DaneWprowazdoneWymiarPoczatkowy { get; private set; }
        public decimal DaneWprowazdoneWymiarPostep { get; private set; }

        public FrmKPStazWymiaryAutomat(Uprawnienia upr, CtrlKPSlStaz cntrl, KPStazNaglowki stazNaglowek, Infra.Typy.KodOpis tabela, DateTime? dataZmiany)
        {
            Text = "Automatyczne dopisanie progów stażu";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(430, 250);

            // Header text is built from the header's short name, the table code and description,
            // and the change date. Each part is left out when its source is null or has no value.
            string opis = (stazNaglowek == null ? "" : stazNaglowek.nazwaSkr)
                + (tabela == null ? "" : ", tabela " + tabela.Kod + " " + tabela.Opis)
                + (dataZmiany.HasValue ? ", od " + dataZmiany.Value.ToShortDateString() : "");
            Controls.Add(new Label { Text = opis, Location = new Point(10, 8), Size = new Size(410, 18) });
            Wiersz("Staż początkowy (lata, miesiące)", 34, latPocz, mcPocz);
            Wiersz("Staż końcowy (lata, miesiące)", 64, latKonc, mcKonc);
            Wiersz("Krok stażu (lata, miesiące)", 94, latKrok, mcKrok);
            Wiersz("Wymiar początkowy" + (stazNaglowek == null ? "" : " [" + stazNaglowek.syJeWymiaru + "]"), 124, wymiarPocz, null);
            Wiersz("Przyrost wymiaru na krok", 154, wymiarKrok, null);
            // The step starts at 1 year, so a dialog confirmed with all other values at zero still
            // passes the positive-step check.
            latKrok.Value = 1;
            komunikat.Location = new Point(10, 184);
            komunikat.Size = new Size(410, 18);
            komunikat.ForeColor = Color.DarkRed;
            Controls.Add(komunikat);

            Button ok = new Button { Text = "OK", Location = new Point(254, 212), Size = new Size(80, 26) };
            // Only Cancel carries a fixed DialogResult. OK has none, so the dialog stays open
            // until Ok_Click accepts the data.
            Button anuluj = new Button { Text = "Anuluj", Location = new Point(340, 212), Size = new Size(80, 26), DialogResult = DialogResult.Cancel };
            ok.Click += Ok_Click;
            Controls.Add(ok);
            Controls.Add(anuluj);
            AcceptButton = ok;
            CancelButton = anuluj;
        }

        private void Ok_Click(object sender, EventArgs e)
        {
            // Days are always 0; only years and months are compared.
            WymiarCzasuLMD pocz = new WymiarCzasuLMD((int)latPocz.Value, (int)mcPocz.Value, 0);
            WymiarCzasuLMD konc = new WymiarCzasuLMD((int)latKonc.Value, (int)mcKonc.Value, 0);
            WymiarCzasuLMD krok = new WymiarCzasuLMD((int)latKrok.Value, (int)mcKrok.Value, 0);
            // A step with zero years and zero months is rejected. The message appears in
            // komunikat, and returning leaves the dialog open for correction.
            if (krok.WymiarLM <= 0m)
            {
                komunikat.Text = "Krok stażu musi być większy od zera.";
                return;
            }
            // Equal start and end pass, for example 5 years 0 months to 5 years 0 months.
            if (konc.WymiarLM < pocz.WymiarLM)
            {
                komunikat.Text = "Staż końcowy nie może być mniejszy niż początkowy.";
                return;
            }
            DaneWprowazdoneStazPoczatkowy = pocz;
            DaneWprowazdoneStazKoncowy = konc;
            DaneWprowazdoneStazPostep = krok;
            DaneWprowazdoneWymiarPoczatkowy = wymiarPocz.Value;
            DaneWprowazdoneWymiarPostep = wymiarKrok.Value;
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// The label sits 3 pixels lower than its spinners so the text lines up with them. The
        /// second spinner is optional, and null is passed for the single-value dimension rows.
        /// </summary>
        private void Wiersz(string tekst, int y, NumericUpDown a, NumericUpDown b)
        {
            Controls.Add(new Label { Text = tekst, Location = new Point(10, y + 3), Size = new Size(220, 18) });
            a.Location = new Point(235, y);
            a.Width = 80;
            Controls.Add(a);
            if (b != null)
            {
                b.Location = new Point(325, y);
                b.Width = 60;
                Controls.Add(b);
            }
        }

        private static NumericUpDown Liczba(int min, int max, int miejsca)
        {
            return new NumericUpDown { Minimum = min, Maximum = max, DecimalPlaces = miejsca, TextAlign = HorizontalAlignment.Right };
        }
    }
}
