/*
 * Lists the dictionaries through a BindingSource bound to this form's own KPSlowniki table and
 * sorted by name. On Load the controller initialises the view (in InicjalizujWidok, which receives
 * the form). Each change of the current row re-checks OK: it is enabled only when there is a row
 * and the controller allows that row's symbol. OK and a double-click on a data row both end in the
 * controller's ObsluzZadanieOK, which gets the form and can read WybranyWiersz and TrybPracy. The
 * mode is fixed when the form is constructed, and the form itself never branches on it.
 */
namespace Infra.KP.Slowniki.KPSlRozne.Widok
{
    using Infra.GarmeTor.XKP.StrukturyDanychKP;
    using Infra.KP.Dziedzinowa;
    using Infra.KP.Slowniki.KPSlRozne.Logika;
    using Infra.KP.Slowniki.KPSlRozne.Model;
    using System;
    using System.Data;
    using System.Windows.Forms;

    /// <summary>
    /// The list of the HR dictionaries (KPSlowniki): in the mode EdycjaSlownikow OK ("Edytuj") opens the
    /// chosen dictionary's entries, in WybranieSlownika OK returns the chosen dictionary (WybranyWiersz).
    /// A dictionary whose symbol the controller does not allow cannot be chosen.
    /// </summary>
    public class FrmWyborSlownika : Form
    {
        private readonly CntrlFrmWyborSlownika cntrl;
        /// <summary>
        /// Only stored and returned through TrybPracy; the controller decides what the mode
        /// changes.
        /// </summary>
        private readonly TrybPracySlownikaEnum trybPracy;
        private readonly DSKPSlowniki dskpSlowniki = new DSKPSlowniki();
        private readonly BindingSource bds = new BindingSource();
        private readonly DataGridView grid = new DataGridView { Name = "grid" };
        private readonly Button btnOK = new Button { Name = "btnOK" };
        private readonly Button btnAnuluj = new Button { Name = "btnAnuluj" };

        public FrmWyborSlownika(CntrlFrmWyborSlownika cntrl, TrybPracySlownikaEnum trybPracy)
        {
            this.cntrl = cntrl;
            this.trybPracy = trybPracy;
            Text = "Słowniki powiązane z osobą";
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = false;
            ClientSize = new System.Drawing.Size(480, 420);

            bds.DataSource = dskpSlowniki;
            bds.DataMember = dskpSlowniki.KPSlowniki.TableName;
            // The view is sorted by name, while the rows stay in table order.
            bds.Sort = dskpSlowniki.KPSlowniki.NazwaColumn.ColumnName;
            bds.CurrentChanged += bds_CurrentChanged;
            grid.AutoGenerateColumns = false;
            grid.ReadOnly = true;
            grid.AllowUserToAddRows = grid.AllowUserToDeleteRows = false;
            grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            grid.MultiSelect = false;
            grid.RowHeadersVisible = false;
            grid.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = dskpSlowniki.KPSlowniki.SymbSlowColumn.ColumnName, HeaderText = "Symbol", Width = 70 });
            grid.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = dskpSlowniki.KPSlowniki.NazwaColumn.ColumnName, HeaderText = "Nazwa słownika", Width = 370 });
            grid.DataSource = bds;
            grid.SetBounds(8, 8, 464, 370);
            grid.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            // RowIndex is -1 on the column header, so header double-clicks are ignored. Checking
            // btnOK.Enabled applies the same rule as the button, since calling the handler
            // directly would bypass the disabled button.
            grid.CellDoubleClick += (s, e) => { if (e.RowIndex >= 0 && btnOK.Enabled) btnOK_Click(s, e); };
            Controls.Add(grid);

            btnOK.Text = "OK";
            btnOK.SetBounds(296, 386, 84, 25);
            btnOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnOK.Click += btnOK_Click;
            btnAnuluj.Text = "Anuluj";
            btnAnuluj.SetBounds(388, 386, 84, 25);
            btnAnuluj.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnAnuluj.DialogResult = DialogResult.Cancel;
            Controls.Add(btnOK);
            Controls.Add(btnAnuluj);
            AcceptButton = btnOK;
            CancelButton = btnAnuluj;

            // After the controller fills the data, the handler is called by hand so OK's state
            // matches the first current row even if no CurrentChanged was raised.
            Load += (s, e) => { cntrl.InicjalizujWidok(this); bds_CurrentChanged(s, e); };
        }

        public DSKPSlowniki DSKPSlowniki
        {
            get { return dskpSlowniki; }
        }

        public TrybPracySlownikaEnum TrybPracy
        {
            get { return trybPracy; }
        }

        public string TekstPrzyciskuOK
        {
            get { return btnOK.Text; }
            set { btnOK.Text = value; }
        }

        public string TekstPrzyciskuAnuluj
        {
            get { return btnAnuluj.Text; }
            set { btnAnuluj.Text = value; }
        }

        /// <summary>The dictionary of the current row, or null.</summary>
        public KPSlowniki WybranyWiersz
        {
            get
            {
                DataRowView drv = bds.Current as DataRowView;
                // Converts the row each time the property is read.
                return drv == null ? null : KPSlowniki.DataRow2KPSlowniki(drv.Row);
            }
        }

        private void bds_CurrentChanged(object sender, EventArgs e)
        {
            KPSlowniki w = WybranyWiersz;
            // Both the row and the controller's permission for its symbol are required. An empty
            // list or a disallowed symbol disables OK.
            btnOK.Enabled = w != null && cntrl.CzySymbolSlownikaMoznaWybrac(w.symbSlow);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Guards the double-click and click paths when there is no current row.
            if (WybranyWiersz == null) return;
            cntrl.ObsluzZadanieOK(this);
        }
    }
}
