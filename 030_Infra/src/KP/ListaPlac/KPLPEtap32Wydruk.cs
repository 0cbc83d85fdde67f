using System.Drawing;
using System.Windows.Forms;

namespace Infra.KP.ListaPlac
{
    /// <summary>
    /// Wydruk kontroli podstaw PPK (DSKPLPEtap32Wydruk): nagłówek z minimalną podstawą i wybrane
    /// części, osoby z podstawą nie niższą (DTTak) i niższą (DTNie) od minimalnej.
    /// </summary>
    public class KPLPEtap32Wydruk : Form
    {
        internal readonly Label lblNaglowek = new Label();
        internal readonly DataGridView dgTak = new DataGridView();
        internal readonly DataGridView dgNie = new DataGridView();

        public KPLPEtap32Wydruk()
        {
            Text = "Podstawy składek PPK";
            Size = new Size(720, 520);
            StartPosition = FormStartPosition.CenterParent;
            lblNaglowek.Dock = DockStyle.Top;
            lblNaglowek.Height = 28;
            TableLayoutPanel uklad = new TableLayoutPanel { Dock = DockStyle.Fill, RowCount = 2, ColumnCount = 1 };
            uklad.RowStyles.Add(new RowStyle(SizeType.Percent, 50));
            uklad.RowStyles.Add(new RowStyle(SizeType.Percent, 50));
            foreach (DataGridView dg in new[] { dgTak, dgNie })
            {
                dg.Dock = DockStyle.Fill;
                dg.ReadOnly = true;
                dg.AllowUserToAddRows = false;
                dg.RowHeadersVisible = false;
                uklad.Controls.Add(dg);
            }
            Controls.Add(uklad);
            Controls.Add(lblNaglowek);
        }

        /// <summary>Pokazuje wybrane części danych pod nagłówkiem naglowek.</summary>
        public void PokazRaport(DSKPLPEtap32Wydruk ds, bool czyTak, bool czyNie, string naglowek)
        {
            lblNaglowek.Text = naglowek;
            dgTak.DataSource = czyTak ? ds.DTTak : null;
            dgNie.DataSource = czyNie ? ds.DTNie : null;
            dgTak.Visible = czyTak;
            dgNie.Visible = czyNie;
            ShowDialog();
        }
    }
}
