/*
 * A fixed-size modal dialog that shows the target month and lets the user pick the source month
 * for copying cost-distribution indicators. The caller sets DaneWprowadzoneMiesiacDocelowy before
 * showing the dialog. On Load the year and month boxes are preset to the month before that target,
 * or before the current month when no target is set. OK stores the picked month in
 * DaneWprowadzoneMiesiacZrodlowy, while Anuluj leaves it as it was.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Infra.Bezpieczenstwo;
using Infra.Typy;

namespace Infra.Zentenor.RozdzielnikKosztow.Wskaznik
{
    /// <summary>
    /// Wybór miesiąca, z którego wskaźniki rozdzielnika kosztów są kopiowane do miesiąca docelowego
    /// (domyślnie miesiąc poprzedni).
    /// </summary>
    public class FrmWybierzMiesiac : Form
    {
        private readonly Uprawnienia upr;
        /// <summary>
        /// Setting Value outside 1900–2999 or 1–12 throws ArgumentOutOfRangeException, so the
        /// preset on Load relies on the source year lying in this range.
        /// </summary>
        private readonly NumericUpDown nudRok = new NumericUpDown { Minimum = 1900, Maximum = 2999 };
        private readonly NumericUpDown nudMies = new NumericUpDown { Minimum = 1, Maximum = 12 };
        private readonly Label lblDocelowy = new Label { AutoSize = true, Location = new Point(12, 12) };

        public RokMiesiac? DaneWprowadzoneMiesiacDocelowy { get; set; }
        public RokMiesiac? DaneWprowadzoneMiesiacZrodlowy { get; set; }

        public FrmWybierzMiesiac(Uprawnienia upr)
        {
            this.upr = upr;
            Text = "Kopiowanie wskaźników z miesiąca";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = MinimizeBox = false;
            ClientSize = new Size(320, 110);
            Controls.Add(lblDocelowy);
            Controls.Add(new Label { Text = "Z miesiąca (rok, miesiąc):", AutoSize = true, Location = new Point(12, 42) });
            nudRok.Location = new Point(160, 40);
            nudRok.Width = 70;
            nudMies.Location = new Point(240, 40);
            nudMies.Width = 50;
            Controls.Add(nudRok);
            Controls.Add(nudMies);
            Button ok = new Button { Text = "&OK", Location = new Point(150, 76) };
            Button anuluj = new Button { Text = "&Anuluj", Location = new Point(232, 76), DialogResult = DialogResult.Cancel };
            ok.Click += delegate
            {
                // Both boxes have no decimal places, so the casts to int lose nothing.
                DaneWprowadzoneMiesiacZrodlowy = new RokMiesiac((int)nudRok.Value, (int)nudMies.Value);
                DialogResult = DialogResult.OK;
                Close();
            };
            Controls.Add(ok);
            Controls.Add(anuluj);
            AcceptButton = ok;
            CancelButton = anuluj;
            Load += delegate
            {
                // Read on Load rather than in the constructor, so a target set after construction
                // and before ShowDialog is used.
                RokMiesiac docelowy = DaneWprowadzoneMiesiacDocelowy ?? new RokMiesiac(DateTime.Today);
                lblDocelowy.Text = "Do miesiąca: " + docelowy;
                RokMiesiac zrodlowy = docelowy.DodajMiesiace(-1);
                nudRok.Value = zrodlowy.Rok;
                nudMies.Value = zrodlowy.Miesiac;
            };
        }
    }
}
