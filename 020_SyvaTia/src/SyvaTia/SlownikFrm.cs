using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace SyvaTia
{
    /// <summary>
    /// Wspólny wygląd okien słowników SyvaTia: siatka z danymi (tylko do odczytu, wybór całego
    /// wiersza) i pasek przycisków pod nią. Okna dokładają przyciski i ładują dane.
    /// </summary>
    public class SlownikFrm : Form
    {
        protected readonly DataGridView siatka = new DataGridView();
        protected readonly FlowLayoutPanel przyciski = new FlowLayoutPanel();

        public SlownikFrm()
        {
            ClientSize = new Size(620, 400);
            StartPosition = FormStartPosition.CenterParent;
            siatka.Dock = DockStyle.Fill;
            siatka.ReadOnly = true;
            siatka.AllowUserToAddRows = false;
            siatka.AllowUserToDeleteRows = false;
            siatka.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            siatka.MultiSelect = false;
            siatka.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            przyciski.Dock = DockStyle.Bottom;
            przyciski.FlowDirection = FlowDirection.RightToLeft;
            przyciski.Height = 36;
            Controls.Add(siatka);
            Controls.Add(przyciski);
        }

        /// <summary>Dokłada przycisk na pasek (kolejne stają od prawej).</summary>
        protected Button DodajPrzycisk(string tekst, EventHandler akcja)
        {
            Button b = new Button { Text = tekst, AutoSize = true };
            b.Click += akcja;
            przyciski.Controls.Add(b);
            return b;
        }

        /// <summary>Bieżący wiersz siatki albo null.</summary>
        protected DataRow BiezacyWiersz
        {
            get
            {
                DataGridViewRow r = siatka.CurrentRow;
                DataRowView v = r != null ? r.DataBoundItem as DataRowView : null;
                return v != null ? v.Row : null;
            }
        }

        /// <summary>Ustawia kursor na pierwszym wierszu, w którym kolumna ma podaną wartość.</summary>
        protected void UstawNa(string kolumna, string wartosc)
        {
            foreach (DataGridViewRow r in siatka.Rows)
            {
                DataRowView v = r.DataBoundItem as DataRowView;
                if (v != null && v[kolumna].ToString() == wartosc)
                {
                    siatka.CurrentCell = r.Cells[0];
                    return;
                }
            }
        }
    }
}
