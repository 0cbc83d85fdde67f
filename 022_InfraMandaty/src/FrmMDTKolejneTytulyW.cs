/*
 * Manages the enforcement titles of one decision record. The grid shows only those
 * MDTKolejneTytulyW rows whose NrDec equals the decision number. The bottom strip adds a title
 * from its number, amount and date, or deletes the current one. Each add or delete is written at
 * once and followed by Wczytaj, which reloads the whole table into a fresh DataSet and rebinds the
 * filtered view.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Infra.Bezpieczenstwo;

namespace Infra.Mandaty
{
    /// <summary>
    /// Kolejne tytuły wykonawcze decyzji  (MDTKolejneTytulyW): wykaz tytułów decyzji, dopisanie tytułu
    /// (numer, kwota, data) i usunięcie wskazanego.
    /// </summary>
    public class FrmMDTKolejneTytulyW : Form
    {
        private readonly DebtDecisionRecord decyzja;
        private DataGridView dgTytuly = new DataGridView { Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, AllowUserToDeleteRows = false, SelectionMode = DataGridViewSelectionMode.FullRowSelect };
        private TextBox txtNrTyt = new TextBox { Width = 150 };
        /// <summary>
        /// With the default minimum of zero, amounts range from 0.00 to 99,999,999.00.
        /// </summary>
        private NumericUpDown nudKwota = new NumericUpDown { Width = 100, DecimalPlaces = 2, Maximum = 99999999 };
        private DateTimePicker dtpData = new DateTimePicker { Width = 110, Format = DateTimePickerFormat.Short };
        private Button btnDodaj = new Button { Text = "Dodaj" };
        private Button btnUsun = new Button { Text = "Usuń" };

        public FrmMDTKolejneTytulyW(DebtDecisionRecord decyzja, CntrlMDTKolejneTytulyW cntrl, Uprawnienia upr)
        {
            this.decyzja = decyzja;
            Text = "Kolejne tytuły wykonawcze decyzji " + decyzja.nrDec;
            ClientSize = new Size(600, 320);
            FlowLayoutPanel pasek = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 32 };
            pasek.Controls.AddRange(new Control[] { new Label { Text = "Nr tytułu", AutoSize = true, Margin = new Padding(3, 7, 3, 0) }, txtNrTyt, nudKwota, dtpData, btnDodaj, btnUsun });
            Controls.Add(dgTytuly);
            Controls.Add(pasek);
            btnDodaj.Click += (s, e) => Dodaj();
            btnUsun.Click += (s, e) => Usun();
            Wczytaj();
        }

        private void Wczytaj()
        {
            DataSet ds = new DataSet();
            MDTKolejneTytulyW.DajWszystko(ds);
            DataView widok = ds.Tables["MDTKolejneTytulyW"].DefaultView;
            // Quotes are doubled so that a decision number such as 12'A becomes the literal
            // '12''A' inside the filter instead of ending it early.
            widok.RowFilter = "NrDec = '" + decyzja.nrDec.Replace("'", "''") + "'";
            dgTytuly.DataSource = widok;
        }

        private void Dodaj()
        {
            // A number made only of whitespace is rejected with a warning; the stored number is
            // trimmed too.
            if (txtNrTyt.Text.Trim() == "")
            {
                Infra.Automaty.InfraToastNotifier.Ostrzezenie("Podaj numer tytułu", "");
                return;
            }
            // The date keeps only its day part, and the last argument stamps the current time.
            new MDTKolejneTytulyW(decyzja.nrDec, txtNrTyt.Text.Trim(), nudKwota.Value, dtpData.Value.Date, null, DateTime.Now).Dopisz();
            Wczytaj();
        }

        private void Usun()
        {
            if (dgTytuly.CurrentRow == null)
                return;
            // The title is found by the decision number plus the NrTyt cell of the current row.
            MDTKolejneTytulyW.DajObiekt(decyzja.nrDec, dgTytuly.CurrentRow.Cells["NrTyt"].Value.ToString()).Usun();
            Wczytaj();
        }
    }
}
