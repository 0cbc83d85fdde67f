/*
 * Shows payroll document templates in a tree grid bound through bds to the ds dataset, which
 * cntrl.DajDane fills. Adding, editing and deleting a template, and editing a template's component
 * set, each open a dialog or confirmation, call the matching cntrl method, then reload and move
 * back to the affected template by its symbol. The selected template is resolved whether the
 * cursor is on a template row or on one of its component rows. On load, a WybranyObiekt set by the
 * caller picks the row to select; on OK, it receives the selected template and the form closes
 * with DialogResult.OK.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using Infra.KP.Dziedzinowa;
using Infra.Standardy;

using System.Runtime;
using Infra.Formy;
using Infra.KP.Properties;
using Infra.Bezpieczenstwo;

namespace Infra.KP.Slowniki
{
    public partial class FrmKPSzablonyDokPlac : Form
    {
        public FrmKPSzablonyDokPlac(Uprawnienia upr, CntrlKPSzablonyDokPlac cntrl)
        {
            // InitializeComponent must run first, because it creates infraFormExtender1, which
            // ExtendForm then uses.
            InitializeComponent();

            this.upr = upr;
            this.cntrl = cntrl;
            this.infraFormExtender1.ExtendForm();
        }
        private CntrlKPSzablonyDokPlac cntrl;
        /// <summary>
        /// Set by the caller before showing to preselect a template by symbol. After OK it holds
        /// the chosen template, or keeps its earlier value if no template was selected.
        /// </summary>
        public KPSzablonyDokPlac WybranyObiekt { get; set; } 
        private Uprawnienia upr;

        /// <summary>
        /// Returns the template for the current selection, or null if there is none.
        /// </summary>
        private DSKPSzablonyDokPlac.KPSzablonyDokPlacRow WybranySzablon
        {
            get
            {
                DSKPSzablonyDokPlac.KPSzablonyDokPlacRow szablon = null;
                // A row past the fixed header rows that is not a node is cast as a template row
                // through its DataRowView. Otherwise the selected component row, if any, gives its
                // parent template.
                if (dgSzablon.Row >= dgSzablon.Rows.Fixed && !dgSzablon.Rows[dgSzablon.Row].IsNode)
                {
                    szablon = (DSKPSzablonyDokPlac.KPSzablonyDokPlacRow)((DataRowView)dgSzablon.Rows[dgSzablon.Row].DataSource).Row;
                }
                else
                {
                    DSKPSzablonyDokPlac.KPSzablonyDokPlacDefRow skladnik = WybranySkladnik;
                    if (skladnik != null)
                        szablon = skladnik.KPSzablonyDokPlacRow;
                }
                return szablon;
            }
        }

        /// <summary>
        /// The `as` cast yields null when the selected row is not a component row, so callers must
        /// check for null.
        /// </summary>
        private DSKPSzablonyDokPlac.KPSzablonyDokPlacDefRow WybranySkladnik
        {
            get
            {
                return dgSzablon._SelectedRow() as DSKPSzablonyDokPlac.KPSzablonyDokPlacDefRow;
            }
        }

        /// <summary>
        /// A null argument means "keep the current selection". The current template's symbol is
        /// read before DajDane refills ds, because the grid rows are rebuilt after that call. A
        /// null or empty symbol leaves the grid position wherever the reload puts it.
        /// </summary>
        private void OdswiezDane(string symboDoZaznaczenia)
        {
            if (symboDoZaznaczenia == null)
            {
                DSKPSzablonyDokPlac.KPSzablonyDokPlacRow row = WybranySzablon;
                if (row != null)
                    symboDoZaznaczenia = row.SymbolSzablonu;
            }

            cntrl.DajDane(this.ds);

            if (!string.IsNullOrEmpty(symboDoZaznaczenia))
                dgSzablon._UstawNaWierszu(0, new string[] { ds.KPSzablonyDokPlac.SymbolSzablonuColumn.ColumnName, symboDoZaznaczenia });
        }

        private void RozwinGrid()
        {
            dgSzablon.ExpandAll(1);
        }

        private void ZwinGrid()
        {
            dgSzablon.CollapseAll();
        }

        /// <summary>
        /// Zmień, Usuń and Modyfikacja zestawu need a template. They stay enabled while a component
        /// row is selected too, because WybranySzablon falls back to the component's parent
        /// template.
        /// </summary>
        private void WlaczWylaczPrzyciski()
        {
            DSKPSzablonyDokPlac.KPSzablonyDokPlacRow szab = WybranySzablon;
            infraForm5Buttons1.BtnZmien.Enabled = szab != null;
            infraForm5Buttons1.BtnUsun.Enabled  = szab != null;
            btnModyfikajcaZestawu.Enabled = szab != null;
        }
        #region Zdarzenia
        private void FrmKPSzablonyDokPlac_Load(object sender, EventArgs e)
        {
            string symboDoZaznaczenia = WybranyObiekt != null ? WybranyObiekt.symbolSzablonu : null;
            // Data is loaded here rather than in the constructor, so a WybranyObiekt set after
            // construction can still choose the starting row.
            OdswiezDane(symboDoZaznaczenia);
            WlaczWylaczPrzyciski();
        }
        /// <summary>
        /// Configures the columns for whichever table the sending grid shows. That table is found
        /// directly, or through the list name of an ITypedList data source.
        /// </summary>
        private void dgSzablon_SetupColumns(object sender, EventArgs e)
        {
            Formy.C1FlexDataTree dg = (Formy.C1FlexDataTree)sender;

            DataTable dt = null;
            dt = dg.DataSource as DataTable;
            if (dt == null)
            {
                ITypedList tl = dg.DataSource as ITypedList;
                // A data source that is neither a DataTable nor an ITypedList leaves the columns
                // as they are.
                if (tl == null)
                    return;
                string name = tl.GetListName(null);
                // Mono's BindingSource names its list by the item type (DataRowView), not by the table.
                if (tl == bds) name = bds.DataMember;
                dt = ds.Tables[name];
            }
                
            // For the template table, the Oper and DataCzas columns are hidden. Symbol, name and
            // "Czy dokument" are moved in that order right after the fixed columns, at Fixed,
            // Fixed+1 and Fixed+2.
            if (dt == ds.KPSzablonyDokPlac)
            {
                dg.Cols[ds.KPSzablonyDokPlac.OperColumn.ColumnName].Visible = false;
                dg.Cols[ds.KPSzablonyDokPlac.DataCzasColumn.ColumnName].Visible = false;

                dg.Cols[ds.KPSzablonyDokPlac.SymbolSzablonuColumn.ColumnName].Caption = "Symbol szablonu";
                dg.Cols[ds.KPSzablonyDokPlac.SymbolSzablonuColumn.ColumnName].Width = 150;
                dg.Cols[ds.KPSzablonyDokPlac.SymbolSzablonuColumn.ColumnName].Move(dg.Cols.Fixed);

                dg.Cols[ds.KPSzablonyDokPlac.NazwaSzablonuColumn.ColumnName].Caption = "Nazwa szablonu";
                dg.Cols[ds.KPSzablonyDokPlac.NazwaSzablonuColumn.ColumnName].Width = 380;
                dg.Cols[ds.KPSzablonyDokPlac.NazwaSzablonuColumn.ColumnName].Move(dg.Cols.Fixed + 1);

                dg.Cols[ds.KPSzablonyDokPlac.CzyDokumentColumn.ColumnName].Caption = "Czy dokument";
                dg.Cols[ds.KPSzablonyDokPlac.CzyDokumentColumn.ColumnName].Width = 100;
                dg.Cols[ds.KPSzablonyDokPlac.CzyDokumentColumn.ColumnName].Move(dg.Cols.Fixed+2);

                // Removing the handler before adding it keeps exactly one subscription, even
                // though the designer already attaches it and this method can run more than once.
                dg.RowColChange -= new EventHandler(dgSzablon_RowColChange);
                dg.RowColChange += new EventHandler(dgSzablon_RowColChange);
            }
            else
            {
                dg.Cols[ds.KPSzablonyDokPlacDef.OperColumn.ColumnName].Visible = false;
                dg.Cols[ds.KPSzablonyDokPlacDef.DataCzasColumn.ColumnName].Visible = false;
                dg.Cols[ds.KPSzablonyDokPlacDef.SymbolSzablonuColumn.ColumnName].Visible = false;
                dg.Styles.Normal.MergeWith(dg.Styles.Frozen);

                dg.Cols[ds.KPSzablonyDokPlacDef.KodSklColumn.ColumnName].Caption = "Kod składnika";
                dg.Cols[ds.KPSzablonyDokPlacDef.KodSklColumn.ColumnName].Width = 200;
                dg.Cols[ds.KPSzablonyDokPlacDef.KodSklColumn.ColumnName].Move(dg.Cols.Fixed);

                dg.Cols[ds.KPSzablonyDokPlacDef.XSlSkPlNazwaSkrColumn.ColumnName].Caption = "Nazwa składnika";
                dg.Cols[ds.KPSzablonyDokPlacDef.XSlSkPlNazwaSkrColumn.ColumnName].Width = 200;
                dg.Cols[ds.KPSzablonyDokPlacDef.XSlSkPlNazwaSkrColumn.ColumnName].Move(dg.Cols.Fixed+1);
            }
        }

        private void dgSzablon_RowColChange(object sender, EventArgs e)
        {
            WlaczWylaczPrzyciski();
        }
        private void btnRozwin_Click(object sender, EventArgs e)
        {
            RozwinGrid();
        }

        private void btnZwin_Click(object sender, EventArgs e)
        {
            ZwinGrid();
        }
        private void btnOdswiez_Click(object sender, EventArgs e)
        {
            OdswiezDane(null);
        }

        #region Przyciski formy
        private void infraForm5Buttons1_OkClick(object sender, EventArgs e)
        {
            // With nothing selected, WybranyObiekt is not overwritten, but the form still closes
            // with OK.
            DSKPSzablonyDokPlac.KPSzablonyDokPlacRow szablon = this.WybranySzablon;
            if (szablon != null)
                this.WybranyObiekt = KPSzablonyDokPlac.DataRow2KPSzablonyDokPlac(szablon);

            this.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.Close();

        }
        private void infraForm5Buttons1_DopiszClick(object sender, EventArgs e)
        {
            // The new template comes from the dialog's DaneWprowadzone. After a successful save,
            // the reload selects the new symbol. A failed save shows an error and leaves the grid
            // as it was. The dialog is disposed once it closes.
            FrmKPSzablonyDokPlacDM frm = new FrmKPSzablonyDokPlacDM(upr, cntrl);

            if (frm.ShowDialog(this) == DialogResult.OK)
            {
                try
                {
                    cntrl.DopiszSzablon(frm.DaneWprowadzone);
                    OdswiezDane(frm.DaneWprowadzone.symbolSzablonu);
                }
                catch (Exception ex)
                {
                    OknaDialogowe.DodawanieNiePowiodloSie(this, ex);
                }
            }
            frm.Dispose();
        }
        private void infraForm5Buttons1_ZmienClick(object sender, EventArgs e)
        {
            DSKPSzablonyDokPlac.KPSzablonyDokPlacRow szablon = WybranySzablon;
            // The buttons are disabled when nothing is selected, but this check still covers a
            // click with no template chosen.
            if (szablon == null)
            {
                MessageBox.Show("Nie wybrano pozycji", "Modyfikacja", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            FrmKPSzablonyDokPlacDM frm = new FrmKPSzablonyDokPlacDM(upr, cntrl);
            // The edit dialog is prefilled with the selected row converted to a KPSzablonyDokPlac
            // object.
            frm.DaneWprowadzone = KPSzablonyDokPlac.DataRow2KPSzablonyDokPlac(szablon);

            if (frm.ShowDialog(this) == DialogResult.OK)
            {
                try
                {
                    cntrl.ZmienSzablon(frm.DaneWprowadzone);
                    OdswiezDane(frm.DaneWprowadzone.symbolSzablonu);
                    // After the reload, the row it selected is expanded so the edited template's
                    // components are visible.
                    dgSzablon.ExpandRow(dgSzablon.Row);
                }
                catch (Exception ex)
                {
                    OknaDialogowe.ModyfikacjaNiePowiodlaSie(this, ex);
                }
            }
            frm.Dispose();
        }
        private void infraForm5Buttons1_UsunClick(object sender, EventArgs e)
        {
            DSKPSzablonyDokPlac.KPSzablonyDokPlacRow szablon = WybranySzablon;
            if (szablon == null)
            {
                MessageBox.Show("Nie wybrano pozycji", "Usuwanie", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // Deletion happens only after a Yes confirmation. Afterwards, OdswiezDane(null)
            // reloads the list, trying to reselect by the symbol still readable from the current
            // selection.
            if (MessageBox.Show("Czy usunąć wybrany szablon?", "Usuwanie", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                try
                {
                    cntrl.UsunSzablon(KPSzablonyDokPlac.DataRow2KPSzablonyDokPlac(szablon));
                    OdswiezDane(null);
                }
                catch (Exception ex)
                {
                    OknaDialogowe.UsuniecieNiePowiodloSie(this, ex);
                }
            }
        }
        private void btnModyfikajcaZestawu_Click(object sender, EventArgs e)
        {
            DSKPSzablonyDokPlac.KPSzablonyDokPlacRow szablon = WybranySzablon;
            if (szablon == null)
            {
                MessageBox.Show("Nie wybrano pozycji", "Modyfikacja zestawu", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            try
            {
                // The dialog starts with the template's current components fetched from cntrl. The
                // selection returned on OK replaces them. A failure while loading, in the dialog
                // or while saving is reported through a single error dialog, and `using` disposes
                // the dialog on every path.
                using (FrmKPSzablonyDokPlacDefDM frm = new FrmKPSzablonyDokPlacDefDM(upr, cntrl))
                {
                    frm.WybraneSkladniki = cntrl.DajSkladnikiSzablonu(szablon.SymbolSzablonu);
                    if (frm.ShowDialog(this) == DialogResult.OK)
                    {
                        cntrl.ZmienSkladnikiSzablonu(KPSzablonyDokPlac.DataRow2KPSzablonyDokPlac(szablon), frm.WybraneSkladniki);
                        OdswiezDane(szablon.SymbolSzablonu);
                        // Expands the reselected template so the new component set is shown.
                        dgSzablon.ExpandRow(dgSzablon.Row);
                    }
                }
            }
            catch (Exception ex)
            {
                OknaDialogowe.ErrorSzablon("Wystąpił błąd w funkcji modyfikacji zestawu składników szablonu", "Błąd", this, ex);
            }
        }
        #endregion
        #endregion
    }
}
