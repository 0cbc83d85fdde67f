/*
 * Shows a contractor's invoices as master and detail. The controller fills the headers and items
 * of the data set, and the top grid is bound to the headers. The bottom grid follows the current
 * header through the data relation, so selecting a header shows only its items.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Faktura
{
    /// <summary>
    /// Faktury wystawione kontrahentowi (cntrl.sySlow, cntrl.syKth): nagłówki u góry, pozycje wskazanej
    /// faktury u dołu (relacja FAFaktNag_FAFaktPoz_FK1).
    /// </summary>
    internal class FrmFakturyKontrahenta : Form
    {
        private CntrlListaKontrahentow cntrl;
        private DSFaktNagPoz ds = new DSFaktNagPoz();
        private DataGridView dgNaglowki;
        private DataGridView dgPozycje;

        public FrmFakturyKontrahenta(CntrlListaKontrahentow pCntrl)
        {
            cntrl = pCntrl;
            Text = "Faktury kontrahenta " + cntrl.syKth + " " + cntrl.nazwaSkrKth;
            ClientSize = new Size(800, 520);
            StartPosition = FormStartPosition.CenterParent;
            dgNaglowki = Siatka();
            dgNaglowki.Dock = DockStyle.Top;
            dgNaglowki.Height = 260;
            dgPozycje = Siatka();
            dgPozycje.Dock = DockStyle.Fill;
            Button btnZamknij = new Button { Text = "Zamknij", Dock = DockStyle.Bottom, Height = 28, DialogResult = DialogResult.Cancel };
            // Added in this order so that the bottom button and the top headers grid dock first
            // and the items grid fills the remaining space.
            Controls.Add(dgPozycje);
            Controls.Add(dgNaglowki);
            Controls.Add(btnZamknij);
            CancelButton = btnZamknij;

            cntrl.DajFakturyKontrahenta(ds);
            BindingSource bdsNag = new BindingSource(ds, "FAFaktNag");
            dgNaglowki.DataSource = bdsNag;
            // A BindingSource built over bdsNag with the relation name yields the child rows of
            // bdsNag's current header.
            dgPozycje.DataSource = new BindingSource(bdsNag, "FAFaktNag_FAFaktPoz_FK1");
        }

        private static DataGridView Siatka()
        {
            // Single full-row selection keeps exactly one current header for the items grid.
            return new DataGridView { ReadOnly = true, AllowUserToAddRows = false, AllowUserToDeleteRows = false, RowHeadersVisible = false, SelectionMode = DataGridViewSelectionMode.FullRowSelect, MultiSelect = false };
        }
    }
}
