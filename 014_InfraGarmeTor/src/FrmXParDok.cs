/*
 * Modal picker of document parameters for one accounting period. The search method loads the
 * controller's rows for the period into ds, binds them through bindingSource and shows the dialog.
 * Typing in the search box narrows the view with a row filter, and Wybierz turns the current row
 * into the returned object. The OK button has no DialogResult of its own, so the dialog closes
 * with OK only when Wybierz finds a current row.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Infra.Bezpieczenstwo;

namespace Infra.GarmeTor
{
    /// <summary>
    /// Wybór parametru dokumentu (operacji magazynowej, XParDok) w okresie obrachunkowym.
    /// Dla aplikacji MELVONIA pokazuje tylko aktywne operacje oznaczone EM, w kolejności prezentacji.
    /// </summary>
    public class FrmXParDok : Form
    {
        private Uprawnienia upr;
        private ParDokController ctrl;
        private XOkresy okres;
        private DSXParDok ds = new DSXParDok();
        private BindingSource bindingSource = new BindingSource();
        private DataGridView grid = new DataGridView();
        private TextBox txtSzukaj = new TextBox();
        /// <summary>
        /// Reset before each showing and set only by Wybierz.
        /// </summary>
        private DocumentParameter wybrany;

        public FrmXParDok(Uprawnienia upr, ParDokController ctrl, XOkresy okres)
        {
            this.upr = upr;
            this.ctrl = ctrl;
            this.okres = okres;

            Text = "Parametry dokumentów - wybór operacji";
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(560, 380);
            MinimizeBox = false;

            Label lbl = new Label { Text = "Szukaj:", Location = new Point(10, 13), AutoSize = true };
            txtSzukaj.Location = new Point(60, 10);
            txtSzukaj.Width = 200;
            txtSzukaj.TextChanged += delegate { Filtruj(); };

            grid.Location = new Point(10, 38);
            grid.Size = new Size(540, 295);
            grid.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            grid.ReadOnly = true;
            grid.AllowUserToAddRows = false;
            grid.AllowUserToDeleteRows = false;
            grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            grid.MultiSelect = false;
            // With auto generation off, only the three columns added below appear.
            grid.AutoGenerateColumns = false;
            grid.RowHeadersVisible = false;
            DodajKolumne("SyOperacji", "Symbol", 90);
            DodajKolumne("NaOperacji", "Nazwa operacji", 220);
            DodajKolumne("Opis", "Opis", 210);
            grid.DataSource = bindingSource;
            // Header clicks have row index -1 and are ignored.
            grid.CellDoubleClick += delegate(object s, DataGridViewCellEventArgs e) { if (e.RowIndex >= 0) Wybierz(); };

            Button ok = new Button { Text = "Wybierz", Location = new Point(394, 344), Size = new Size(75, 26), Anchor = AnchorStyles.Bottom | AnchorStyles.Right };
            ok.Click += delegate { Wybierz(); };
            Button anuluj = new Button { Text = "Anuluj", DialogResult = DialogResult.Cancel, Location = new Point(475, 344), Size = new Size(75, 26), Anchor = AnchorStyles.Bottom | AnchorStyles.Right };
            Controls.AddRange(new Control[] { lbl, txtSzukaj, grid, ok, anuluj });
            AcceptButton = ok;
            CancelButton = anuluj;
        }

        private void DodajKolumne(string kolumna, string naglowek, int szerokosc)
        {
            grid.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = kolumna, HeaderText = naglowek, Width = szerokosc });
        }

        /// <summary>
        /// Pokazuje operacje MELVONIA bieżącego okresu; zwraca wybraną albo null (anulowanie, brak okresu).
        /// </summary>
        public DocumentParameter WyszukajDlaMELVONIA(IWin32Window oknoRodzica)
        {
            // With no period, the dialog is not shown at all.
            if (okres == null)
                return null;
            ctrl.GetDataMELVONIA(ds, okres.okresO);
            bindingSource.DataSource = ds;
            // Binding to the table by name lets the row filter in Filtruj apply to it.
            bindingSource.DataMember = ds.XParDok.TableName;
            // Cleared so that a choice from an earlier showing is not returned again.
            wybrany = null;
            return ShowDialog(oknoRodzica) == DialogResult.OK ? wybrany : null;
        }

        private void Filtruj()
        {
            // Quotes are doubled and LIKE wildcards are wrapped in brackets, so typed text matches
            // literally. For example, A*B becomes A[*]B, giving SyOperacji LIKE 'A[*]B*' OR
            // NaOperacji LIKE '*A[*]B*'.
            string t = txtSzukaj.Text.Replace("'", "''").Replace("[", "[[]").Replace("*", "[*]").Replace("%", "[%]");
            // Symbols match by prefix and names match anywhere in the text. Empty text removes the
            // filter.
            bindingSource.Filter = t.Length == 0 ? null : "SyOperacji LIKE '" + t + "*' OR NaOperacji LIKE '*" + t + "*'";
        }

        private void Wybierz()
        {
            DataRowView v = bindingSource.Current as DataRowView;
            // With no current row, the dialog stays open.
            if (v == null)
                return;
            wybrany = DocumentParameter.DataRow2XParDok(v.Row);
            // Setting DialogResult on a modal form closes it and makes ShowDialog return OK.
            DialogResult = DialogResult.OK;
        }
    }
}
