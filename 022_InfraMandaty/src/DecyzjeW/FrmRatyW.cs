/*
 * Lets the user build or adjust an instalment schedule for a fixed amount. The constructor copies
 * the given MDTRatyW rows into its own DSRaty and binds the grid to that copy. Pressing Rozłóż
 * replaces all rows with an even monthly split, and the result stays in DSRaty.
 */
using System;
using System.Windows.Forms;
using Infra.Bezpieczenstwo;

namespace Infra.Mandaty.DecyzjeW
{
    /// <summary>
    /// Harmonogram rat decyzji (ważenie): kwota do rozłożenia dzielona na podaną liczbę rat miesięcznych od
    /// terminu pierwszej raty (po równo, do grosza, reszta w ostatniej racie); raty można poprawić w siatce.
    /// OK oddaje harmonogram w DSRaty (tabela MDTRatyW).
    /// </summary>
    public class FrmRatyW : Form
    {
        private readonly Uprawnienia upr;
        private readonly CntrlDecyzjeW cntrl;
        private readonly decimal kwota;
        private readonly NumericUpDown nudIlosc = new NumericUpDown();
        private readonly DateTimePicker dtpPierwsza = new DateTimePicker();
        private readonly DataGridView dg = new DataGridView();

        public DSDecyzjeW DSRaty { get; private set; }

        public FrmRatyW(Uprawnienia upr, CntrlDecyzjeW cntrl, decimal kwota, DSDecyzjeW ds)
        {
            this.upr = upr;
            this.cntrl = cntrl;
            this.kwota = kwota;
            DSRaty = new DSDecyzjeW();
            // Merge copies the rows into this dialog's own table, so edits made here leave the
            // caller's table as it was.
            DSRaty.MDTRatyW.Merge(ds.MDTRatyW);
            Text = "Raty - kwota do rozłożenia " + kwota.ToString("N2");
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new System.Drawing.Size(520, 360);
            Label lIlosc = new Label { Text = "Liczba rat:", Left = 8, Top = 12, Width = 70 };
            nudIlosc.SetBounds(80, 8, 60, 22);
            nudIlosc.Minimum = 1;
            nudIlosc.Maximum = 120;
            // Starts at the existing instalment count, or at 1 when there are none, so the value
            // stays within the minimum.
            nudIlosc.Value = Math.Max(1, DSRaty.MDTRatyW.Count);
            Label lPierwsza = new Label { Text = "Pierwsza rata:", Left = 150, Top = 12, Width = 85 };
            dtpPierwsza.Format = DateTimePickerFormat.Short;
            dtpPierwsza.SetBounds(238, 8, 110, 22);
            Button btnRozloz = new Button { Text = "Rozłóż", Left = 358, Top = 7, Width = 75 };
            // .Date drops the time part of the picked date, so every due date falls at midnight.
            btnRozloz.Click += (s, e) => Rozloz((int)nudIlosc.Value, dtpPierwsza.Value.Date);
            dg.SetBounds(8, 40, 504, 276);
            dg.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            dg.AllowUserToAddRows = false;
            dg.DataSource = DSRaty.MDTRatyW;
            Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Left = 356, Top = 324, Width = 75, Anchor = AnchorStyles.Bottom | AnchorStyles.Right };
            Button anuluj = new Button { Text = "Anuluj", DialogResult = DialogResult.Cancel, Left = 437, Top = 324, Width = 75, Anchor = AnchorStyles.Bottom | AnchorStyles.Right };
            CancelButton = anuluj;
            Controls.AddRange(new Control[] { lIlosc, nudIlosc, lPierwsza, dtpPierwsza, btnRozloz, dg, ok, anuluj });
        }

        /// <summary>Dzieli kwotę na ilosc rat co miesiąc od dnia pierwsza; reszta z zaokrąglenia w ostatniej racie.</summary>
        public void Rozloz(int ilosc, DateTime pierwsza)
        {
            // Clearing first makes each press replace the whole schedule, hand edits included.
            // ilosc must be at least 1.
            DSRaty.MDTRatyW.Clear();
            decimal rata = Math.Round(kwota / ilosc, 2, MidpointRounding.AwayFromZero);
            for (int i = 0; i < ilosc; i++)
            {
                // The last instalment takes the rounding remainder so the total comes out exact:
                // 100.00 in 3 gives 33.33, 33.33 and 100.00 - 66.66 = 33.34.
                decimal k = i == ilosc - 1 ? kwota - rata * (ilosc - 1) : rata;
                // AddMonths falls back to the month's last day, so a start on 31 January gives 28
                // or 29 February. The operator login and the current time are stamped on each row.
                DSRaty.MDTRatyW.AddMDTRatyWRow("", i + 1, k, pierwsza.AddMonths(i), upr.Login, DateTime.Now, 0m);
            }
        }
    }
}
