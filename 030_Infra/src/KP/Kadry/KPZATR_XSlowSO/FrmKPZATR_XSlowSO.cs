/*
 * Shows the grid of rows in one employment segment (cntrl.sySlow) for a chosen change date and
 * lets the user add, change, delete and print them. Each reload goes through SetData: it reads the
 * date from the date edit, passes that date and the last/all-changes flag to cntrl.GetData to
 * refill ds, and restores the grid cursor. The add, change and delete handlers read keys from the
 * current bds row, build domain objects from them, open the edit form or delete, and reload only
 * where the code says so. The date edit, the radio buttons and the refresh button all reload as
 * well.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Infra.Bezpieczenstwo;
using Infra.KP.Dziedzinowa;
using Infra.KP.OkresyObrachunkowe;
using Infra.KP.OkresyObrachunkowe.Dziedzinowa;
using Infra.GarmeTor;
using Infra.Formy;
using Infra.Formy.SortZlozonyCtrl;
using Asf = Infra.Standardy.AnalizaStatusuFormularza;
using Str = Infra.Standardy.Wyliczenia;
using Infra.Standardy;
using Infra.Translator;
using Infra.GarmeTor.XKP;

namespace Infra.KP.Kadry.KPZATR_XSlowSO
{
    using XOkresy = Infra.GarmeTor.XOkresy;
    using Narzedzia = Infra.Formy.Narzedzia;
    public partial class FrmKPZATR_XSlowSO : Form
    {
        /// <summary>
        /// Permission set; it is passed to the edit, print and helper controllers and used to
        /// enable buttons.
        /// </summary>
        Uprawnienia upr;
        CntrlKPZATR_XSlowSO cntrl;
        KPOkresySprawozdawcze okres;

        public enum Tryb
        {
            PODGLAD,
            BRAK,
            WYDRUK
        }

        /// <summary>
        /// Set once in the constructor; only the BRAK value changes behaviour, by hiding the "show
        /// only missing" button.
        /// </summary>
        Tryb tryb;
        /// <summary>
        /// When true, GetData is asked for all changes; when false, only the last one. It stays
        /// false until a radio handler sets it.
        /// </summary>
        bool wszystkie;

        public FrmKPZATR_XSlowSO(Uprawnienia upr, CntrlKPZATR_XSlowSO cntrl, Tryb tryb)
        {
            InitializeComponent();

            // Extends the form and its buttons right after the controls exist, before any data is
            // set.
            this.infraFormExtender1.ExtendForm();
            this.infraFormExtender1.ExtendButtons();

            this.cntrl = cntrl;
            this.upr = upr;

            this.tryb = tryb;

            CntrlKPOkresyObrachunkowe cntrlKPOkresyObrachunkowe = new CntrlKPOkresyObrachunkowe(upr);

            int intDataZmianyWidth = this.dtpDataZmiany.Width;

            // Defaults the change date to the first day of the current month, so the 17th of a
            // month gives the 1st of that month.
            this.dtpDataZmiany.Value = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
            // Hosting the date edit moves it from the content panel into toolStrip1. AutoSize
            // false keeps the designer width.
            ToolStripControlHost thost = new ToolStripControlHost(this.dtpDataZmiany);
            thost.AutoSize = false;
            this.toolStrip1.Items.Add(thost);

            //DATA_ZMIANY
            this.toolStrip1.Width += intDataZmianyWidth + 10;

            //Zmiany

            ToolStripControlHost tc = new ToolStripControlHost(this.rdbOstatnie);
            // The two radio buttons are moved into tstZmiany the same way, and the strip is sized
            // to their combined width plus 15.
            ToolStripControlHost tc1 = new ToolStripControlHost(this.rdbWszystkie);
            tc.AutoSize = false;
            tc1.AutoSize = false;
            this.tstZmiany.Items.Add(tc);
            this.tstZmiany.Items.Add(tc1);
            this.tstZmiany.Width = this.rdbOstatnie.Width + this.rdbWszystkie.Width + 15;

            // Reads the current reckoning month from a controller built with the same permissions.
            this.okres = cntrlKPOkresyObrachunkowe.DajMiesiacObrachunkowyKP();
            if (this.tryb == Tryb.BRAK)
            {
                this.tsbBraki.Visible = false;
            }

            // The window title ends with the segment name, looked up by the controller's segment
            // key.
            this.Text = "Przydział osób do grup zatrudnienia w segmencie: " + XNagObEw.DajXNagObEw(this.cntrl.sySlow).nzSlow;

            // Rearranges the top tool strips after their widths have changed.
            Narzedzia.PoprawUlozenieToolStrip(this.toolStripContainer1.TopToolStripPanel);
        }

        /// <summary>
        /// Reloads ds for the current date and flag, then keeps the cursor on the same row index if
        /// possible.
        /// </summary>
        private void SetData()
        {
            DateTime dt;
            try
            {
                // Parses the editor's text rather than its Value. If the text is not a valid date,
                // a warning is shown and the dataset is left untouched.
                dt = DateTime.Parse(this.dtpDataZmiany.Text);
            }
            catch
            {
                Infra.Standardy.OknaDialogowe.AsteriskSzablon("Wprowadzono błędną datę zmiany", "Uwaga");
                return;
            }

            // The row index is saved before the refill, because GetData replaces the grid
            // contents.
            int r = this.dg.Row;
            try
            {
                this.cntrl.GetData(this.ds, dt, wszystkie);
            }
            catch (Exception ex)
            {
                // A load error is only shown, and the row restore below still runs on whatever
                // data remains.
                MessageBox.Show(ex.Message, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            try
            {
                this.dg.Row = r;
            }
            catch
            {
                // If the saved row no longer exists, the cursor goes to the
                // last row instead.
                this.dg.Row = dg.Rows.Count - 1;
            }
        }

        /// <summary>
        /// Opens the edit form in add mode for the selected person and contract, and reloads only
        /// when the form returns a non-null result.
        /// </summary>
        private void infraForm5Buttons1_DopiszClick(object sender, EventArgs e)
        {
            // A negative record index means no row is selected.
            if (this.dg._BiezacyRekordIndeks < 0)
            {
                MessageBox.Show("Nie zaznaczono pozycji");
                return;
            }

            DSKPZATR_SlowSO.KPKUPiCSlowSORow row = (DSKPZATR_SlowSO.KPKUPiCSlowSORow)((DataRowView)this.bds.Current).Row;
            // The contract type column is reduced to its first character to form the key used by
            // the lookups.
            KPKUPiC kupic = KPKUPiC.DajObiekt(row.TypUmowy[0], row.NrEwid, row.NrUmowy);
            XKOP xkop = XKOP.DajObiekt("XKP", row.NrEwid);
            KPKHP kphp = KPKHP.DajObiekt(row.NrEwid, row.TypUmowy[0], row.NrUmowy, row.DataZmianyKPK);

            FrmKPZATR_XSlowSO_Edycja frm = new FrmKPZATR_XSlowSO_Edycja(upr, cntrl, xkop, kupic, kphp);
            if (frm.Dopisz(this.dtpDataZmiany.Value, this) != null)
            {
                SetData();
            }
        }

        private void infraForm5Buttons1_DrukujClick(object sender, EventArgs e)
        {
            // Legend rows are cleared first so that repeated prints do not pile up entries.
            ds.Legenda.Clear();

            this.ds.Legenda.AddLegendaRow("Stan na dzień: ", this.dtpDataZmiany.Text);
            ds.Legenda.AddLegendaRow("Segment zatrudnienia: ", this.cntrl.sySlow + " - " + XNagObEw.DajXNagObEw(this.cntrl.sySlow).nzSlow);

            string s = "";
            if (this.rdbWszystkie.Checked)
            {
                s = "wszystkie zmiany. ";
            }
            else
            {
                s = "ostatnia zmiana. ";
            }

            // With all changes and only-missing selected, the text becomes "wszystkie zmiany.
            // Tylko osoby bez przydziału."
            if (cntrl.TylkoBrakujace)
            {
                s += "Tylko osoby bez przydziału.";
            }
            ds.Legenda.AddLegendaRow("Zakres historii zmian: ", s);

            // When the grid has no sort column, the legend reports ordering by evidence number.
            if (this.dg.SortColumn == null)
                ds.Legenda.AddLegendaRow("Uporządkowanie wg: ", "nr ewid");
            else
                ds.Legenda.AddLegendaRow("Uporządkowanie wg: ", dg.SortColumn.Caption);

            FrmKPZATR_XSlowSO_Wydruk f = new FrmKPZATR_XSlowSO_Wydruk(ds, this.bds, this.upr);
        }

        private void infraForm5Buttons1_OkClick(object sender, EventArgs e)
        {

        }

        private void infraForm5Buttons1_UsunClick(object sender, EventArgs e)
        {
            // After confirmation, the assignment is found by the period of its change date plus
            // the row keys, the segment and the code. The grid is reloaded even if the deletion
            // fails.
            if (OknaDialogowe.Usunac(this) == DialogResult.Yes)
            {
                DSKPZATR_SlowSO.KPKUPiCSlowSORow row = (DSKPZATR_SlowSO.KPKUPiCSlowSORow)((DataRowView)this.bds.Current).Row;

                KPKUPiCSlowSO so = KPKUPiCSlowSO.DajObiekt(XOkresy.DajOkresDlaDaty(row.DataZmianySO, true).okresO, row.NrEwid, row.TypUmowy[0], row.NrUmowy, this.cntrl.sySlow, row.DataZmianySO, row.KodSO);
                try
                {
                    so.Usun();
                }
                catch (Exception ex)
                {
                    OknaDialogowe.UsuniecieNiePowiodloSie(this, ex);
                }

                this.SetData();
            }
        }

        private void infraForm5Buttons1_ZmienClick(object sender, EventArgs e)
        {
            DSKPZATR_SlowSO.KPKUPiCSlowSORow row = (DSKPZATR_SlowSO.KPKUPiCSlowSORow)((DataRowView)this.bds.Current).Row;
            // A row with an empty code has no assignment, so there is nothing to modify.
            if (row.KodSO == null || row.KodSO.Length == 0)
            {
                MessageBox.Show("Pozycja nie przydzielona - modyfikacja niemożliwa", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            KPKUPiC kupic = KPKUPiC.DajObiekt(row.TypUmowy[0], row.NrEwid, row.NrUmowy);
            XKOP xkop = XKOP.DajObiekt("XKP", row.NrEwid);
            KPKHP kphp = KPKHP.DajObiekt(row.NrEwid, row.TypUmowy[0], row.NrUmowy, row.DataZmianyKPK);

            KPKUPiCSlowSO so = KPKUPiCSlowSO.DajObiekt(XOkresy.DajOkresDlaDaty(row.DataZmianySO, true).okresO, row.NrEwid, row.TypUmowy[0], row.NrUmowy, this.cntrl.sySlow, row.DataZmianySO, row.KodSO);

            FrmKPZATR_XSlowSO_Edycja frm = new FrmKPZATR_XSlowSO_Edycja(upr, this.cntrl, xkop, kupic, kphp);
            // The edit form gets the existing assignment and its change date, and a non-null
            // result triggers a reload.
            if (frm.Modyfikuj(row.DataZmianySO, so, this) != null)
            {
                SetData();
            }
        }

        private void infraWordExcelToolStrip1_RefreshClick(EventArgs args, object sender)
        {
            SetData();
        }

        /// <summary>
        /// Enables buttons by whether the row has an assignment. A null DataZmianySO allows only
        /// add and print, otherwise change, delete and print, each subject to permissions. Any
        /// exception, such as no current row, disables all four.
        /// </summary>
        private void bds_CurrentChanged(object sender, EventArgs e)
        {
            try
            {
                if (((DSKPZATR_SlowSO.KPKUPiCSlowSORow)((DataRowView)this.bds.Current).Row).IsDataZmianySONull())
                {
                    this.infraForm5Buttons1.BtnDopisz.Enabled = this.upr.CzyUprawniony("KP", "ZATR", "KOSZTY", "NOWY");
                    this.infraForm5Buttons1.BtnZmien.Enabled = false;
                    this.infraForm5Buttons1.BtnUsun.Enabled = false;
                    this.infraForm5Buttons1.BtnDrukuj.Enabled = this.upr.CzyUprawniony("KP", "ZATR", "KOSZTY", "DRUKUJ");
                }
                else
                {
                    this.infraForm5Buttons1.BtnDopisz.Enabled = false;
                    this.infraForm5Buttons1.BtnZmien.Enabled = this.upr.CzyUprawniony("KP", "ZATR", "KOSZTY", "ZMIANA");
                    this.infraForm5Buttons1.BtnUsun.Enabled = this.upr.CzyUprawniony("KP", "ZATR", "KOSZTY", "ZMIANA");
                    this.infraForm5Buttons1.BtnDrukuj.Enabled = this.upr.CzyUprawniony("KP", "ZATR", "KOSZTY", "DRUKUJ");
                }
            }
            catch
            {
                this.infraForm5Buttons1.BtnDopisz.Enabled = false;
                this.infraForm5Buttons1.BtnZmien.Enabled = false;
                this.infraForm5Buttons1.BtnUsun.Enabled = false;
                this.infraForm5Buttons1.BtnDrukuj.Enabled = false;
            }
        }

        private void tsbBraki_Click(object sender, EventArgs e)
        {
            // A separate controller, given the same segment, shows the missing-entries list. The
            // grid is reloaded afterwards.
            CntrlKPZATR_XSlowSO c = new CntrlKPZATR_XSlowSO(this.upr);
            c.sySlow = cntrl.sySlow;
            c.PokazSlownikBrakujace();

            SetData();
        }

        /// <summary>
        /// Unchecking the partner button raises its own CheckedChanged with Checked false, which is
        /// ignored, so each switch reloads once.
        /// </summary>
        private void rdbOstatnie_CheckedChanged(object sender, EventArgs e)
        {
            if (rdbOstatnie.Checked == true)
            {
                this.rdbWszystkie.Checked = false;
                wszystkie = false;
                SetData();
            }
        }

        private void rdbWszystkie_CheckedChanged(object sender, EventArgs e)
        {
            if (rdbWszystkie.Checked == true)
            {
                this.rdbOstatnie.Checked = false;
                wszystkie = true;
                SetData();
            }
        }

        private void dtpDataZmiany_ValueChanged(object sender, EventArgs e)
        {
            SetData();
        }

    }
}
