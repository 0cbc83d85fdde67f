/*
 * Shows the rows of a table the caller supplies, lets the user tick people and returns the choice
 * in the same table's CustWybor column. The caller sets the title, description, table and
 * PojedynczyWybor before showing the window; Load then copies the texts, presets the ticks, builds
 * the columns and binds a sorted view. Checkbox edits are committed at once, so CellValueChanged
 * fires on every click, which single choice mode uses to clear the other ticks. OK closes with
 * DialogResult.OK only when at least one row is ticked; Anuluj leaves whatever ticks were made in
 * the table.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Data;
using System.Windows.Forms;
using Infra.Bezpieczenstwo;

namespace Infra.KP.PPK
{
    /// <summary>
    /// Lista osób do akcji zbiorczej PPK (rejestracja wybranej osoby, przystąpienie firmy): tytuł i opis listy,
    /// osoby z CntrlPPK.DajPracownikowDoPPK pogrupowane wg CustGrupaPrac; wybór w kolumnie CustWybor. Przy
    /// zwykłym wyborze zaznaczone są na starcie osoby, które muszą przystąpić (CzyMusiPrzystapic); przy
    /// PojedynczyWybor nikt, a zaznaczenie osoby zdejmuje zaznaczenie pozostałych. OK wymaga zaznaczenia.
    /// </summary>
    public class FrmListaOsobDoAkcjiPPK : Form
    {
        private readonly Label lblTytul = new Label { Dock = DockStyle.Top, Height = 28, Font = new Font(SystemFonts.DefaultFont, FontStyle.Bold), TextAlign = ContentAlignment.MiddleLeft };
        private readonly TextBox txtOpis = new TextBox { Dock = DockStyle.Top, Height = 90, Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Vertical };
        private readonly DataGridView dg = new DataGridView { Dock = DockStyle.Fill, AutoGenerateColumns = false, AllowUserToAddRows = false, AllowUserToDeleteRows = false, RowHeadersVisible = false };
        private readonly Button btnOK = new Button { Text = "OK" };
        private readonly Button btnAnuluj = new Button { Text = "Anuluj", DialogResult = DialogResult.Cancel };

        public FrmListaOsobDoAkcjiPPK(Uprawnienia upr, CntrlPPK cntrl)
        {
            Text = "Lista osób - PPK";
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(900, 560);
            Panel dol = new Panel { Dock = DockStyle.Bottom, Height = 40 };
            btnOK.Location = new Point(720, 8);
            btnAnuluj.Location = new Point(810, 8);
            dol.Controls.Add(btnOK);
            dol.Controls.Add(btnAnuluj);
            // The grid is added first and the title last, so the Fill grid takes only the space
            // left by the bottom panel and the two Top controls, and the title sits above the
            // description.
            Controls.Add(dg);
            Controls.Add(dol);
            Controls.Add(txtOpis);
            Controls.Add(lblTytul);
            AcceptButton = btnOK;
            CancelButton = btnAnuluj;
            btnOK.Click += btnOK_Click;
            Load += (s, e) => PokazDane();
            // A checkbox cell stays pending until it loses focus; committing as soon as it is
            // dirty makes CellValueChanged fire on the click itself.
            dg.CurrentCellDirtyStateChanged += (s, e) =>
            {
                if (dg.IsCurrentCellDirty)
                    dg.CommitEdit(DataGridViewDataErrorContexts.Commit);
            };
            dg.CellValueChanged += dg_CellValueChanged;
        }

        public string DaneWprowadzoneTytul { get; set; }

        public string DaneWprowadzoneOpis { get; set; }

        /// <summary>Osoby listy; po OK wybrane mają CustWybor = true.</summary>
        public DSPPK.PracDoAkcjiZbiorczejDataTable DaneWprowadzoneOsoby { get; set; }

        /// <summary>Czy można wybrać tylko jedną osobę.</summary>
        public bool PojedynczyWybor { get; set; }

        /// <summary>
        /// Only the CustWybor column is an editable checkbox; every other column is read-only text.
        /// Name is set to the data column name because dg_CellValueChanged recognises the choice
        /// column by it.
        /// </summary>
        private void Kolumna(string nazwa, string opis, int szerokosc)
        {
            DataGridViewColumn c = nazwa == DaneWprowadzoneOsoby.CustWyborColumn.ColumnName
                ? (DataGridViewColumn)new DataGridViewCheckBoxColumn()
                : new DataGridViewTextBoxColumn { ReadOnly = true };
            c.DataPropertyName = nazwa;
            c.Name = nazwa;
            c.HeaderText = opis;
            c.Width = szerokosc;
            dg.Columns.Add(c);
        }

        private void PokazDane()
        {
            lblTytul.Text = DaneWprowadzoneTytul;
            txtOpis.Text = DaneWprowadzoneOpis;
            DSPPK.PracDoAkcjiZbiorczejDataTable t = DaneWprowadzoneOsoby;
            foreach (DSPPK.PracDoAkcjiZbiorczejRow r in t)
                r.CustWybor = !PojedynczyWybor && !r.IsCzyMusiPrzystapicNull() && r.CzyMusiPrzystapic;
            // AutoGenerateColumns is off, so only the columns added here appear, in this order.
            Kolumna(t.CustWyborColumn.ColumnName, "Wybór", 50);
            Kolumna(t.CustGrupaPracColumn.ColumnName, "Grupa", 260);
            Kolumna(t.NrEwidColumn.ColumnName, "Nr ewid.", 70);
            Kolumna(t.NazwiskoImieColumn.ColumnName, "Nazwisko i imię", 180);
            Kolumna(t.WiekColumn.ColumnName, "Wiek", 45);
            Kolumna(t.StazDoPPKOpisColumn.ColumnName, "Staż", 80);
            Kolumna(t.StatusPPKColumn.ColumnName, "Status PPK", 110);
            Kolumna(t.DataWymaganegoZgloszeniaColumn.ColumnName, "Zgłosić do", 90);
            // Sorting by CustGrupaPracSort and then by name orders the groups by their sort
            // number, not by group text. The view only orders the rows; ticks are written to the
            // rows of DaneWprowadzoneOsoby itself.
            DataView widok = new DataView(t) { Sort = t.CustGrupaPracSortColumn.ColumnName + ", " + t.NazwiskoImieColumn.ColumnName };
            dg.DataSource = widok;
        }

        private void dg_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Only a change in the choice column of a data row matters, and only in single choice
            // mode.
            if (!PojedynczyWybor || e.RowIndex < 0 || dg.Columns[e.ColumnIndex].Name != DaneWprowadzoneOsoby.CustWyborColumn.ColumnName)
                return;
            // Grid row indexes follow the sorted view, not the table, so the row is taken from the
            // bound DataRowView.
            DSPPK.PracDoAkcjiZbiorczejRow wybrany = (DSPPK.PracDoAkcjiZbiorczejRow)((DataRowView)dg.Rows[e.RowIndex].DataBoundItem).Row;
            // Unticking a row changes no other row, so all rows can end up unticked; OK catches
            // that.
            if (!wybrany.CustWybor)
                return;
            foreach (DSPPK.PracDoAkcjiZbiorczejRow r in DaneWprowadzoneOsoby.Where(o => o != wybrany && o.CustWybor))
                r.CustWybor = false;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // EndEdit makes sure a pending tick is in the table before the check below.
            dg.EndEdit();
            if (!DaneWprowadzoneOsoby.Any(o => o.CustWybor))
            {
                Standardy.OknaDialogowe.AsteriskSzablon("Proszę zaznaczyć osoby", "Uwaga", this);
                return;
            }
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
