using System;
using System.Linq;
using System.Windows.Forms;
using Infra.Bezpieczenstwo;

namespace Infra.KP.Kadry.KPPLA_STALE
{
    /// <summary>
    /// Wykaz składników stałych (CntrlKPPla.KPPLA_STALE_DRUK): podgląd wierszy ROBStale w kolejności
    /// źródła danych, pod wierszami warunków wydruku (zakład, grupa umów, składnik, kategoria, wartość od, data);
    /// puste wiersze warunków są pomijane.
    /// </summary>
    public class RptPlaStaleDruk : Form
    {
        private readonly Uprawnienia upr;
        private readonly Label lblWarunki = new Label { Dock = DockStyle.Top, AutoSize = false, Height = 90 };
        private readonly DataGridView dgWiersze = new DataGridView
        {
            Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, AllowUserToDeleteRows = false,
            AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells
        };

        public RptPlaStaleDruk(Uprawnienia upr)
        {
            this.upr = upr;
            Text = "Wykaz składników stałych";
            Width = 900;
            Height = 600;
            StartPosition = FormStartPosition.CenterScreen;
            Controls.Add(dgWiersze);
            Controls.Add(lblWarunki);
        }

        /// <summary>Pokazuje wiersze wydruku z warunkami nad nimi.</summary>
        public void DrukujZPodgladem(BindingSource dane, string warunek1, string warunek2, string warunek3, string warunek4,
            string warunek5, string warunek6, IWin32Window oknoRodzica)
        {
            lblWarunki.Text = string.Join(Environment.NewLine,
                new[] { warunek1, warunek2, warunek3, warunek4, warunek5, warunek6 }.Where(w => !string.IsNullOrEmpty(w)));
            dgWiersze.DataSource = dane;
            if (oknoRodzica == null)
                Show();
            else
                Show(oknoRodzica);
        }
    }
}
