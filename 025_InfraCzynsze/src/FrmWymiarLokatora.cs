/*
 * Edits the rent measure of the tenant held in cntrl.czLokaleRow for one change date. On first
 * display, DajDaty lists the saved change dates. Choosing a date sets the picker, and Pokaz loads
 * that date's components into ds.CZWymiary for the grid. The bottom buttons call the controller to
 * add base, global or individual components, or to change the selected row. All these calls work
 * on the same dataset and the picker date. Zapisz replaces the stored rows for that tenant and
 * date with the grid's rows, then reloads the dates.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Infra.Bezpieczenstwo;

namespace Infra.Czynsze
{
    /// <summary>
    /// Wymiar czynszu lokatora (cntrl.czLokaleRow) na datę zmiany: daty z CZWymiary, składniki
    /// wymiaru na wybraną datę, dopisanie składników bazowych, globalnych i indywidualnych przez
    /// kontroler, zmiana składnika i zapis wymiaru do CZWymiary. Okno napisane z wywołań kontrolera:
    /// ten plik nie był w pierwszym commicie.
    /// </summary>
    public class FrmWymiarLokatora : Form
    {
        private Uprawnienia upr;
        private CntrlUstalenieWymiaruCzynszu cntrl;
        /// <summary>
        /// A single dataset for the whole dialog: the date list, the grid rows and every controller
        /// call work on it.
        /// </summary>
        private RentMeasureDataSet ds = new RentMeasureDataSet();
        private DateTimePicker dtpData = new DateTimePicker();
        private ComboBox cbxDaty = new ComboBox();
        private DataGridView dgMain = new DataGridView();
        private FlowLayoutPanel pnl = new FlowLayoutPanel();

        internal FrmWymiarLokatora(Uprawnienia pUpr, CntrlUstalenieWymiaruCzynszu pCntrl)
        {
            upr = pUpr;
            cntrl = pCntrl;
            RentMeasureDataSet.CZLokaleRow l = cntrl.czLokaleRow;
            Text = "Wymiar czynszu: " + l.KodBudynku + " " + l.NrDomu + "/" + l.NrLokalu + " lokator " + l.LpLokatora;
            ClientSize = new Size(820, 460);
            cbxDaty.SetBounds(8, 8, 160, 24);
            cbxDaty.DropDownStyle = ComboBoxStyle.DropDownList;
            // Choosing a saved date moves the picker and reloads the grid. Changing the picker by
            // hand has no handler and does not reload the grid.
            cbxDaty.SelectedIndexChanged += (s, e) => { if (cbxDaty.SelectedItem != null) { dtpData.Value = (DateTime)cbxDaty.SelectedItem; Pokaz(); } };
            dtpData.SetBounds(180, 8, 140, 24);
            dtpData.Format = DateTimePickerFormat.Short;
            // The starting date comes from the controller; Pokaz uses it when no saved dates are
            // listed.
            dtpData.Value = cntrl.vDataZmianyWymiaru;
            dgMain.Name = "dgMain";
            dgMain.SetBounds(8, 40, 804, 370);
            dgMain.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            dgMain.AllowUserToAddRows = false;
            // The grid is view-only; components change through the Zmień button.
            dgMain.ReadOnly = true;
            dgMain.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            pnl.SetBounds(8, 416, 804, 36);
            pnl.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            Przycisk("Składniki bazowe", () => cntrl.DopiszPierwszeWymiary(dtpData.Value, ds));
            Przycisk("Składniki globalne", () => cntrl.DopiszGlobalneWymiary(dtpData.Value, ds));
            Przycisk("Składnik indywidualny", () => cntrl.DopiszIndywidualnyWymiar(dtpData.Value, ds, this));
            // With a DataTable as DataSource, each bound item is a DataRowView whose Row is the
            // typed CZWymiaryRow. An empty grid has no CurrentRow, so the button then does
            // nothing.
            Przycisk("Zmień", () => { if (dgMain.CurrentRow != null) cntrl.ModyfikujWymiar((RentMeasureDataSet.CZWymiaryRow)((DataRowView)dgMain.CurrentRow.DataBoundItem).Row, this); });
            Przycisk("Zapisz", Zapisz);
            Przycisk("Zamknij", Close);
            Controls.AddRange(new Control[] { cbxDaty, dtpData, dgMain, pnl });
            Shown += (s, e) => DajDaty();
        }

        /// <summary>
        /// Buttons flow left to right in the order of the calls; AutoSize fits each one to its
        /// text.
        /// </summary>
        private void Przycisk(string tekst, Action akcja)
        {
            Button b = new Button();
            b.Text = tekst;
            b.AutoSize = true;
            b.Click += (s, e) => akcja();
            pnl.Controls.Add(b);
        }

        /// <summary>
        /// Clear resets SelectedIndex to -1, so setting it to 0 always raises SelectedIndexChanged,
        /// which sets the picker and calls Pokaz. When the controller reports no dates, Pokaz runs
        /// directly for the picker's current date.
        /// </summary>
        private void DajDaty()
        {
            cbxDaty.Items.Clear();
            if (cntrl.DajWymiaryLokatoraDaty(ds))
            {
                foreach (RentMeasureDataSet.DatyLokatoraRow r in ds.DatyLokatora.Rows)
                    cbxDaty.Items.Add(r.DataZmianyWymiaru);
                cbxDaty.SelectedIndex = 0;
            }
            else
                Pokaz();
        }

        private void Pokaz()
        {
            // Emptying the table first keeps the grid to the components of this one date.
            ds.CZWymiary.Clear();
            cntrl.DajWymiary(dtpData.Value, ds);
            // The DataSource is set again after each load.
            dgMain.DataSource = ds.CZWymiary;
        }

        /// <summary>Wymiar na datę zastępuje zapisany wcześniej na tę samą datę.</summary>
        internal void Zapisz()
        {
            RentMeasureDataSet.CZLokaleRow l = cntrl.czLokaleRow;
            // Stored rows for this tenant and date are removed before the inserts, so saving
            // replaces the stored measure rather than adding to it.
            CZWymiary.UsunDlaLokatoraDaty(l.KodBudynku, l.NrDomu, l.NrLokalu, l.LpLokatora, dtpData.Value);
            foreach (RentMeasureDataSet.CZWymiaryRow r in ds.CZWymiary.Rows)
            {
                // Rows deleted in the dataset are left out; their fields cannot be read.
                if (r.RowState == DataRowState.Deleted)
                    continue;
                CZWymiary w = new CZWymiary();
                w.kodBudynku = r.KodBudynku; w.nrDomu = r.NrDomu; w.nrLokalu = r.NrLokalu; w.lpLokatora = r.LpLokatora;
                // Every row is stored under the picker date, whatever date it carries, and only
                // the first character of TypSkladnika is kept.
                w.dataZmianyWymiaru = dtpData.Value; w.typSkladnika = r.TypSkladnika[0]; w.kodSkladnika = r.KodSkladnika;
                w.czyJest = r.CzyJest; w.procCeny = r.ProcCeny; w.cenaNetto = r.CenaNetto; w.cenaBrutto = r.CenaBrutto;
                w.ilosc = r.Ilosc; w.wartoscNetto = r.WartoscNetto; w.wartoscBrutto = r.WartoscBrutto;
                // Null numeric and text columns become 0 or an empty string. Null dates and null
                // payer fields are not assigned and stay at the CZWymiary defaults.
                w.kwotaUmowyOgolem = r.IsKwotaUmowyOgolemNull() ? 0 : r.KwotaUmowyOgolem;
                w.nrUmowyDecyzji = r.IsNrUmowyDecyzjiNull() ? "" : r.NrUmowyDecyzji;
                w.ilMcySplaty = r.IsIlMcySplatyNull() ? 0 : r.IlMcySplaty;
                w.dzienPlatnosci = r.IsDzienPlatnosciNull() ? 0 : r.DzienPlatnosci;
                if (!r.IsDataWaznosciSkladnikaNull()) w.dataWaznosciSkladnika = r.DataWaznosciSkladnika;
                if (!r.IsDataUmowyDecyzjiNull()) w.dataUmowyDecyzji = r.DataUmowyDecyzji;
                if (!r.IsOdDniaNull()) w.odDnia = r.OdDnia;
                if (!r.IsSySlowPlatnikaNull()) w.sySlowPlatnika = r.SySlowPlatnika;
                if (!r.IsSyKthPlatnikaNull()) w.syKthPlatnika = r.SyKthPlatnika;
                w.Dopisz();
            }
            // The reload selects the first saved date again, so afterwards the grid shows that
            // date, not necessarily the one just saved.
            DajDaty();
        }
    }
}
