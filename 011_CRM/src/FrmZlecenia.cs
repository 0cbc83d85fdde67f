/*
 * Shows header rows from the typed data set ds in the main grid and the child rows of the current
 * header in the lower grid, filtered by the checked statuses and an optional date range, and runs
 * actions on the chosen header row through the controller cntrl. The filter controls write a
 * status list and date bounds into cntrl, and DajDaneGrida then asks it to refill ds. Changing any
 * filter hides the grid and the menu panel until the refresh button reloads. Each action reads
 * NrZlec from the current grid row, loads the object with CRMZlecNag.DajObiekt, calls the
 * controller, reloads the grid and tries to return to the same record or row index. The form also
 * colours rows by category, prints labels for each child row, and builds a summary report
 * converted with a chosen exchange-rate table.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;

using Infra.Bezpieczenstwo;
using Infra.FormyWzory;
using Infra.Standardy;
using Infra.Wartosci;
using Infra.Ustawienia;
using Infra;
using Infra.GarmeTor;

namespace CRM
{
    public partial class FrmZlecenia : Form
    {
        /// <summary>
        /// Permission object; FrmZamowienia_Load asks it which action buttons to show, and it is
        /// passed on to the dialogs this form opens.
        /// </summary>
        Uprawnienia upr;
        /// <summary>
        /// Controller shared by every action; it also carries state between calls: the statusy and
        /// date filters read by DajDaneDoGrida, crmZamow, and okresO used by the report.
        /// </summary>
        CntrlZlecenia cntrl;
        /// <summary>
        /// Exchange-rate table chosen in zestawienieToolStripMenuItem_Click; repDetale_PrintSection
        /// dereferences it, so the detail report must only run after a table was chosen.
        /// </summary>
        XTabKursowWalut xTabKursowWalut;
        /// <summary>
        /// Holds the rates of the chosen table; repDetale_PrintSection looks up one rate in it for
        /// each detail row.
        /// </summary>
        private DSXTabKursowWalutDM dsXTabKursy = new DSXTabKursowWalutDM();
        /// <summary>
        /// Running total of the converted detail values; it is reset to 0 before each report and
        /// written into the report footer.
        /// </summary>
        decimal suma = 0;
        /// <summary>
        /// Plain colour styles for non-current rows; the Bold fields below are their variants for
        /// the current row, and dgMain_OwnerDrawCell picks one by the row's KategoriaKolor value.
        /// </summary>
        C1.Win.C1FlexGrid.CellStyle stylCzerwony;
        C1.Win.C1FlexGrid.CellStyle stylNiebieski;
        C1.Win.C1FlexGrid.CellStyle stylZielony;
        C1.Win.C1FlexGrid.CellStyle stylZolty;
        C1.Win.C1FlexGrid.CellStyle stylCzerwonyBold;
        C1.Win.C1FlexGrid.CellStyle stylNiebieskiBold;
        C1.Win.C1FlexGrid.CellStyle stylZielonyBold;
        C1.Win.C1FlexGrid.CellStyle stylZoltyBold;
        /// <summary>
        /// InitializeComponent must run first, because the styles below are added to dgMain.Styles
        /// and the extender works on the controls it creates.
        /// </summary>
        internal FrmZlecenia(Uprawnienia pUpr, CntrlZlecenia pCntrl)
        {
            InitializeComponent();
            upr = pUpr;
            cntrl = pCntrl;
            infraFormExtender1.ExtendForm();

            // Gives the lower grid's highlight the same colours as its normal cells, so the
            // selected child row does not stand out.
            infraFlexGrid1.Styles.Highlight.BackColor = infraFlexGrid1.Styles.Normal.BackColor;
            infraFlexGrid1.Styles.Highlight.ForeColor = infraFlexGrid1.Styles.Normal.ForeColor;

            // Each style is based on the Normal style, so it keeps Normal's font and other
            // settings and overrides only the colours.
            stylCzerwony = dgMain.Styles.Add("stylCzerwony", dgMain.Styles.Normal);
            stylCzerwony.ForeColor = Color.White;
            stylCzerwony.BackColor = Color.Red;

            stylNiebieski = dgMain.Styles.Add("stylNiebieski", dgMain.Styles.Normal);
            stylNiebieski.ForeColor = Color.White;
            stylNiebieski.BackColor = Color.Blue;

            stylZielony = dgMain.Styles.Add("stylZielony", dgMain.Styles.Normal);
            stylZielony.ForeColor = Color.White;
            stylZielony.BackColor = Color.Green;

            stylZolty = dgMain.Styles.Add("stylZolty", dgMain.Styles.Normal);
            stylZolty.BackColor = Color.Yellow;
            stylZolty.ForeColor = Color.Black;

            // The current-row variants use lighter backgrounds with black bold text, so the
            // current row stays visible in its category colour.
            stylCzerwonyBold = dgMain.Styles.Add("stylCzerwonyBold", dgMain.Styles.Normal);
            stylCzerwonyBold.ForeColor = Color.Black;
            stylCzerwonyBold.BackColor = Color.Pink;
            stylCzerwonyBold.Font = new Font(dgMain.Styles.Normal.Font.Name, dgMain.Styles.Normal.Font.Size, FontStyle.Bold);


            stylNiebieskiBold = dgMain.Styles.Add("stylNiebieskiBold", dgMain.Styles.Normal);
            stylNiebieskiBold.ForeColor = Color.Black;
            stylNiebieskiBold.BackColor = Color.LightBlue;
            stylNiebieskiBold.Font = new Font(dgMain.Styles.Normal.Font.Name, dgMain.Styles.Normal.Font.Size, FontStyle.Bold);

            stylZielonyBold = dgMain.Styles.Add("stylZielonyBold", dgMain.Styles.Normal);
            stylZielonyBold.ForeColor = Color.Black;
            stylZielonyBold.BackColor = Color.LightGreen;
            stylZielonyBold.Font = new Font(dgMain.Styles.Normal.Font.Name, dgMain.Styles.Normal.Font.Size, FontStyle.Bold);

            stylZoltyBold = dgMain.Styles.Add("stylZoltyBold", dgMain.Styles.Normal);
            stylZoltyBold.BackColor = Color.Khaki;
            stylZoltyBold.ForeColor = Color.Black;
            stylZoltyBold.Font = new Font(dgMain.Styles.Normal.Font.Name, dgMain.Styles.Normal.Font.Size, FontStyle.Bold);
        }
        private void FrmZamowienia_Load(object sender, EventArgs e)
        {
            // Delete, add and edit each need their own right; the status and invoice buttons
            // appear with either the general change right or their own specific right.
            infraForm5Buttons1.btnUsun.Visible = this.upr.CzyUprawniony("CRM", "ZLECENIA", "WIDOK", "USUN");
            infraForm5Buttons1.btnDopisz.Visible = this.upr.CzyUprawniony("CRM", "ZLECENIA", "WIDOK", "NOWY");
            infraForm5Buttons1.btnZmien.Visible = this.upr.CzyUprawniony("CRM", "ZLECENIA", "WIDOK", "ZMIANA");
            this.btnStatus.Visible = this.upr.CzyUprawniony("CRM", "ZLECENIA", "WIDOK", "ZMIANA") || this.upr.CzyUprawniony("CRM", "ZLECENIA", "WIDOK", "STATUS");
            this.btnFaktura.Visible = this.upr.CzyUprawniony("CRM", "ZLECENIA", "WIDOK", "ZMIANA") || this.upr.CzyUprawniony("CRM", "ZLECENIA", "WIDOK", "FAKTURA");
            this.btnZalaczniki.Visible = this.upr.CzyUprawniony("CRM", "ZALACZNIKI", "WIDOK");
            this.btnEMail.Visible = this.upr.CzyUprawniony("CRM", "EMAIL", "WYSYLKA");

            DataSet dsTemp = new DataSet();

            // The statuses are loaded into a temporary data set and listed before the first load,
            // because DajDaneGrida reads the checked items.
            cntrl.DajStatusy(dsTemp);
            WpiszStatusy(dsTemp);
            // Setting the pickers may fire ValueChanged and so ZgasPanele, which hides the grid;
            // DajDaneGrida runs afterwards and shows it again, so this order matters.
            this.dataOD.Value = DateTime.Today.AddMonths(-1);
            this.dataDO.Value = DateTime.Today;

            DajDaneGrida();
        }

        /// <summary>
        /// Copies the filter into cntrl, reloads ds through the controller, rebinds the child rows
        /// and shows the panels again, undoing ZgasPanele.
        /// </summary>
        private void DajDaneGrida()
        {
            panelGrid.Visible = true;
            panelMenu.Visible = true;
            btnPokaz.Visible = false;
            zestawienieToolStripMenuItem.Enabled = true;

            cntrl.statusy = "";
            // Item 0 is "Wszystkie"; when it is checked, or when nothing is checked, statusy stays
            // empty. Otherwise the symbols are quoted and joined, e.g. checked "A - x" and "B - y"
            // give ('A', 'B').
            if (!clbStatusy.CheckedItems.Contains(clbStatusy.Items[0]) && clbStatusy.CheckedItems.Count > 0)
            {
                cntrl.statusy = "(";
                for (int i = 0; i < clbStatusy.CheckedItems.Count; i++)
                {
                    if (i > 0)
                        cntrl.statusy += ", ";
                    string status = clbStatusy.CheckedItems[i].ToString();
                    // Keeps the text before the first " - ". This relies on the "symbol - name"
                    // format written by WpiszStatusy; an item without " - " would make Substring
                    // throw.
                    status = status.Substring(0, status.IndexOf(" - "));
                    cntrl.statusy += "'" + status + "'";
                }
                cntrl.statusy += ")";
            }


            if (cbZaOkres.Checked)
            {
                cntrl.dataZamOD = this.dataOD.Value;
                cntrl.dataZamDO = this.dataDO.Value;
            }
            else
            {
                // With the range switched off, the full DateTime span is passed, so the date
                // bounds do not narrow the result.
                cntrl.dataZamOD = DateTime.MinValue;
                cntrl.dataZamDO = DateTime.MaxValue;
            }
            cntrl.DajDaneDoGrida(ds, "");
            // Mono binds a relation over a BindingSource only once the parent has rows: bound again after the load.
            bdsPozycje.DataMember = "";
            bdsPozycje.DataMember = "CRMZlecNag_CRMZlecPoz";
            // The grid is sorted descending on column 2 after every reload, so any sort the user
            // picked is reset.
            dgMain.Sort(C1.Win.C1FlexGrid.SortFlags.Descending, 2);
        }
        /// <summary>
        /// Rebuilds the list: "Wszystkie" at index 0, checked, then one unchecked "symbol - name"
        /// item for each row of CRMStatusyRealizacji. DajDaneGrida and the report header both
        /// depend on this layout.
        /// </summary>
        private void WpiszStatusy(DataSet ds)
        {
            clbStatusy.Items.Clear();
            clbStatusy.Items.Add("Wszystkie", true);
            foreach (DataRow dr in ds.Tables["CRMStatusyRealizacji"].Rows)
            {
                CRMStatusyRealizacji cRMStatusyRealizacji = CRMStatusyRealizacji.DataRow2CRMStatusyRealizacji(dr);
                clbStatusy.Items.Add(cRMStatusyRealizacji.statusSymbol + " - " + cRMStatusyRealizacji.nazwa, false);
            }
        }

        /// <summary>
        /// ItemCheck fires before the check state changes, so e.NewValue is the state being set.
        /// Checking item 0 clears every other item, and checking any other item clears item 0. The
        /// nested SetItemChecked calls raise ItemCheck again with Unchecked, which matches neither
        /// branch, so there is no further recursion. Unchecking may leave nothing checked, and
        /// btnPokaz_Click rejects that.
        /// </summary>
        private void clbStatusy_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            if (e.Index == 0 && e.NewValue == CheckState.Checked)
            {

                for (int i = 1; i < clbStatusy.Items.Count; i++)
                {
                    clbStatusy.SetItemChecked(i, false);
                }
            }
            else
            {
                if (e.Index > 0 && e.NewValue == CheckState.Checked)
                {
                    clbStatusy.SetItemChecked(0, false);
                }
            }
            // Any status change hides the results, so the grid never shows data that does not
            // match the visible filter.
            ZgasPanele();
        }

        private void cbZaOkres_CheckedChanged(object sender, EventArgs e)
        {
            // The pickers are hidden while the range is off, and DajDaneGrida then ignores their
            // values.
            dataOD.Visible = cbZaOkres.Checked;
            dataDO.Visible = cbZaOkres.Checked;
            ZgasPanele();
        }

        /// <summary>
        /// Hides the grid and the actions, disables the summary report and shows the refresh
        /// button; DajDaneGrida reverses each of these.
        /// </summary>
        private void ZgasPanele()
        {
            panelGrid.Visible = false;
            panelMenu.Visible = false;
            btnPokaz.Visible = true;
            zestawienieToolStripMenuItem.Enabled = false;
        }

        private void btnPokaz_Click(object sender, EventArgs e)
        {
            // With nothing checked, the load is refused here, although DajDaneGrida alone would
            // treat zero checked items like "Wszystkie".
            if (clbStatusy.CheckedItems.Count == 0)
            {
                MessageBox.Show("Nie wybrano żadnego statusu", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
                DajDaneGrida();
        }

        private void checkFiltr_CheckedChanged(object sender, EventArgs e)
        {
            dgMain._WidocznyWierszFiltra = checkFiltr.Checked;
        }

        private void infraForm5Buttons1_UsunClick(object sender, EventArgs e)
        {
            // An index of -1 means the grid has no current record; the same guard opens most
            // handlers below.
            if (dgMain._BiezacyRekordIndeks == -1)
            {
                OknaDialogowe.AsteriskSzablon("Nie zaznaczono pozycji", "Uwaga!");
                return;
            }
            if (OknaDialogowe.Usunac(this) != DialogResult.Yes)
                return;
            try
            {
                CRMZlecNag CRMZlecNag = CRMZlecNag.DajObiekt(dgMain._BiezacyRekord["NrZlec"].ToString());
                // The row index is saved before the reload. If setting it afterwards throws, for
                // example because the last row was deleted, the cursor moves to the last row
                // instead.
                int row = dgMain.Row;
                CRMZlecNag.Usun();
                DajDaneGrida();
                try
                {
                    dgMain.Row = row;
                }
                catch
                {
                    dgMain.Row = dgMain.Rows.Count - 1;
                }
            }
            catch
            {
                // Any failure while loading, deleting or reloading is reported as a failed
                // deletion.
                OknaDialogowe.UsuniecieNiePowiodloSie(this);
            }
        }

        private void pokaz_Click(object sender, EventArgs e)
        {
            Pokaz();
        }

        private void dgMain_DoubleClick(object sender, EventArgs e)
        {
            Pokaz();
        }

        /// <summary>
        /// Opens the chosen header row through cntrl.Pokaz without reloading the grid, then returns
        /// the cursor to the saved row. Any exception is caught and nothing is shown.
        /// </summary>
        private void Pokaz()
        {
            if (dgMain._BiezacyRekordIndeks == -1)
            {
                OknaDialogowe.AsteriskSzablon("Nie zaznaczono pozycji", "Uwaga!");
                return;
            }

            // crmZamow is cleared before the call so the controller does not start with a value
            // set by an earlier action.
            cntrl.crmZamow = null;
            try
            {
                CRMZlecNag crmZlecNag = CRMZlecNag.DajObiekt(dgMain._BiezacyRekord["NrZlec"].ToString());
                int row = dgMain.Row;
                cntrl.Pokaz(crmZlecNag, this);
                dgMain.Row = row;
            }
            catch
            {

            }
        }

        private void infraForm5Buttons1_ZmienClick(object sender, EventArgs e)
        {
            if (dgMain._BiezacyRekordIndeks == -1)
            {
                OknaDialogowe.AsteriskSzablon("Nie zaznaczono pozycji", "Uwaga!");
                return;
            }
            try
            {
                cntrl.crmZamow = null;
                CRMZlecNag crmZlecNag = CRMZlecNag.DajObiekt(dgMain._BiezacyRekord["NrZlec"].ToString());
                // The controller gets the loaded object both as a field and as an argument before
                // Modyfikuj runs.
                cntrl.crmZlecNag = crmZlecNag;

                int row = dgMain.Row;

                // Modyfikuj returns the edited object or null. SprTermRealizacji then runs with
                // its current status, before the reload, so the grid shows what that call saved.
                crmZlecNag = cntrl.Modyfikuj(crmZlecNag, this);
                cntrl.SprTermRealizacji(crmZlecNag, crmZlecNag.statusRealizacji);

                DajDaneGrida();
                // A returned object is found again by NrZlec, because its index may change after
                // the reload and the descending sort; otherwise the old row index is used.
                if (crmZlecNag != null)
                    dgMain._UstawNaWierszu(new string[] { "NrZlec", crmZlecNag.nrZlec });
                else
                {
                    try
                    {
                        dgMain.Row = row;
                    }
                    catch
                    {
                        dgMain.Row = dgMain.Rows.Count - 1;
                    }
                }
            }
            catch (Exception ee)
            {
                OknaDialogowe.ModyfikacjaNiePowiodlaSie(this, ee);
            }
        }

        /// <summary>
        /// No current record is needed to add. When Dodaj returns null, the grid goes back to the
        /// old row index, else to the new record's NrZlec.
        /// </summary>
        private void infraForm5Buttons1_DopiszClick(object sender, EventArgs e)
        {
            cntrl.crmZamow = null;
            int row = dgMain.Row;
            CRMZlecNag crmZlecNag = cntrl.Dodaj(null, this);
            DajDaneGrida();
            if (crmZlecNag != null)
                dgMain._UstawNaWierszu(new string[] { "NrZlec", crmZlecNag.nrZlec });
            else
            {
                try
                {
                    dgMain.Row = row;
                }
                catch
                {
                    dgMain.Row = dgMain.Rows.Count - 1;
                }
            }
        }

        private void btnStatus_Click(object sender, EventArgs e)
        {

            if (dgMain._BiezacyRekordIndeks == -1)
            {
                OknaDialogowe.AsteriskSzablon("Nie zaznaczono pozycji", "Uwaga!");
                return;
            }
            try
            {
                // Collects every row whose Wybor column is true. Each found row is unmarked at
                // once, so the next search finds the next one, and the loop stops when the search
                // returns 0 or less.
                int idx = dgMain._SzukajWiersza(new string[] { "Wybor", "True" });
                ArrayList arrayListCrmZlecNag = new ArrayList();

                while (idx > 0)
                {
                    arrayListCrmZlecNag.Add(CRMZlecNag.DajObiekt(dgMain[idx, "NrZlec"].ToString()));
                    dgMain[idx, "Wybor"] = false;
                    idx = dgMain._SzukajWiersza(new string[] { "Wybor", "True" });
                }
                // With two or more marked rows, all of them must have the same status before
                // StatusGrupowo runs, e.g. three rows with equal status pass and one different row
                // stops the change. The marks are already cleared when the message is shown.
                if (arrayListCrmZlecNag.Count > 1)
                {
                    string status = ((CRMZlecNag)arrayListCrmZlecNag[0]).statusRealizacji;
                    bool ok = true;
                    for (int i = 1; i < arrayListCrmZlecNag.Count; i++)
                    {
                        if (ok)
                            ok = status == ((CRMZlecNag)arrayListCrmZlecNag[i]).statusRealizacji;
                    }
                    if (!ok)
                    {
                        MessageBox.Show("Grupowa zmiana statusu niemożliwa - zlecenia mają różne statusy", "Informacja", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }
                    cntrl.StatusGrupowo(arrayListCrmZlecNag, status, this);
                    DajDaneGrida();
                }
                else
                {
                    cntrl.crmZamow = null;
                    CRMZlecNag crmZlecNag = CRMZlecNag.DajObiekt(dgMain._BiezacyRekord["NrZlec"].ToString());
                    int row = dgMain.Row;

                    crmZlecNag = cntrl.Status(crmZlecNag, this);
                    cntrl.SprTermRealizacji(crmZlecNag, crmZlecNag.statusRealizacji);

                    DajDaneGrida();
                    if (crmZlecNag != null)
                        dgMain._UstawNaWierszu(new string[] { "NrZlec", crmZlecNag.nrZlec });
                    else
                    {
                        try
                        {
                            dgMain.Row = row;
                        }
                        catch
                        {
                            dgMain.Row = dgMain.Rows.Count - 1;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                OknaDialogowe.ModyfikacjaNiePowiodlaSie(this, ex);
            }
        }

        /// <summary>
        /// Collects the rows marked in the Wybor column, clearing each mark, and opens the print
        /// dialog modally with that list; nothing happens without at least one mark.
        /// </summary>
        private void infraForm5Buttons1_DrukujClick(object sender, EventArgs e)
        {
            int idx = dgMain._SzukajWiersza(new string[] { "Wybor", "True" });

            if (idx <= 0)
            {
                OknaDialogowe.AsteriskSzablon("Nie zaznaczono pozycji do wydruku." + Environment.NewLine + "Proszę zaznaczyć w kolumnie 'Druk' te pozycje dla których ma byc wykonany wydruk.", "Uwaga!");
                return;
            }


            cntrl.crmZamow = null;
            ArrayList arrayListCrmZlecNag = new ArrayList();

            while (idx > 0)
            {
                arrayListCrmZlecNag.Add(CRMZlecNag.DajObiekt(dgMain[idx, "NrZlec"].ToString()));
                dgMain[idx, "Wybor"] = false;
                idx = dgMain._SzukajWiersza(new string[] { "Wybor", "True" });
            }

            int row = dgMain.Row;

            FrmZleceniaDruk f = new FrmZleceniaDruk(upr, arrayListCrmZlecNag);
            f.ShowDialog(this);
            DajDaneGrida();
            // After the reload, the cursor goes to the last collected record, which is the one
            // found last by the search loop.
            if (arrayListCrmZlecNag != null)
                dgMain._UstawNaWierszu(new string[] { "NrZlec", ((CRMZlecNag)(arrayListCrmZlecNag[arrayListCrmZlecNag.Count - 1])).nrZlec });
            else
            {
                try
                {
                    dgMain.Row = row;
                }
                catch
                {
                    dgMain.Row = dgMain.Rows.Count - 1;
                }
            }
        }

        private void btnZalaczniki_Click(object sender, EventArgs e)
        {
            if (dgMain._BiezacyRekordIndeks == -1)
            {
                OknaDialogowe.AsteriskSzablon("Nie zaznaczono pozycji", "Uwaga!");
                return;
            }
            // Opens the attachment dialog for the record's NrZlec. idZamow is passed only when
            // cntrl.crmZamow holds a value, and any failure is ignored.
            try
            {
                CRMZlecNag crmZlecNag = CRMZlecNag.DajObiekt(dgMain._BiezacyRekord["NrZlec"].ToString());
                int row = dgMain.Row;
                CntrlZalaczniki cntrlZalaczniki = new CntrlZalaczniki(upr);
                if (cntrl.crmZamow != null)
                    cntrlZalaczniki.idZamow = cntrl.crmZamow.idZamow;
                cntrlZalaczniki.nrZlec = crmZlecNag.nrZlec;
                cntrlZalaczniki.PokazSlownik(this);
                dgMain.Row = row;
            }
            catch
            {

            }
        }

        private void btnEMail_Click(object sender, EventArgs e)
        {
            if (dgMain._BiezacyRekordIndeks == -1)
            {
                OknaDialogowe.AsteriskSzablon("Nie zaznaczono pozycji", "Uwaga!");
                return;
            }
            CRMZlecNag crmZlecNag = CRMZlecNag.DajObiekt(dgMain._BiezacyRekord["NrZlec"].ToString());
            // The mail controller is built from the payer fields of the loaded record and is
            // flagged to work on that record.
            CntrlEMail cntrlEMail = new CntrlEMail(upr, crmZlecNag.platnikSySlow, crmZlecNag.platnikSyKth);
            cntrlEMail.doZlecenia = true;
            cntrlEMail.crmZlecNag = crmZlecNag;
            cntrlEMail.Pokaz(this);
        }

        /// <summary>
        /// Runs each time the current header row changes. The invoice button is enabled when the
        /// status counts as an invoice status or RejestrFaktur is filled. A missing current row or
        /// a failed cast disables it through the catch.
        /// </summary>
        private void bdsZamowienia_CurrentChanged(object sender, EventArgs e)
        {
            try
            {
                DSZlecenia.CRMZlecNagRow row = (DSZlecenia.CRMZlecNagRow)((DataRowView)bdsZamowienia.Current).Row;
                btnFaktura.Enabled = CRMZlecNag.CzyStatusFaktura(row.StatusRealizacji) || !String.IsNullOrWhiteSpace(row.RejestrFaktur);
            }
            catch
            {
                btnFaktura.Enabled = false;
            }
        }

        private void btnFaktura_Click(object sender, EventArgs e)
        {
            if (dgMain._BiezacyRekordIndeks == -1)
            {
                OknaDialogowe.AsteriskSzablon("Nie zaznaczono pozycji", "Uwaga!");
                return;
            }
            // After WystawFakture the grid is reloaded and the cursor returned to the same NrZlec,
            // since crmZlecNag is non-null here.
            CRMZlecNag crmZlecNag = CRMZlecNag.DajObiekt(dgMain._BiezacyRekord["NrZlec"].ToString());
            int row = dgMain.Row;
            cntrl.WystawFakture(crmZlecNag, this);
            DajDaneGrida();
            if (crmZlecNag != null)
                dgMain._UstawNaWierszu(new string[] { "NrZlec", crmZlecNag.nrZlec });
            else
            {
                try
                {
                    dgMain.Row = row;
                }
                catch
                {
                    dgMain.Row = dgMain.Rows.Count - 1;
                }
            }
        }

        /// <summary>
        /// Prints labels for every child row of the current record. The printer must start first,
        /// or only an error is shown.
        /// </summary>
        private void btnEtykieta_Click(object sender, EventArgs e)
        {
            if (dgMain._BiezacyRekordIndeks == -1)
            {
                OknaDialogowe.AsteriskSzablon("Nie zaznaczono pozycji", "Uwaga!");
                return;
            }
            CRMZlecNag crmZlecNag = CRMZlecNag.DajObiekt(dgMain._BiezacyRekord["NrZlec"].ToString());

            InfraLabelPrint infraLabelPrint = new InfraLabelPrint("CITIZEN");

            if (!infraLabelPrint.LabelPrinterStart())
            {
                MessageBox.Show("Nie znaleziono podłączonej drukarki etykiet", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            DataSet ds = new DataSet();
            CRMZlecPoz.DajWszystko(ds, crmZlecNag.nrZlec);
            // For each child row the label gets a QR code and a text line with the record number
            // and lp, e.g. "ABC (3)", plus a line with the product group and product codes.
            for (int i = 0; i < ds.Tables["CRMZlecPoz"].Rows.Count; i++)
            {
                CRMZlecPoz crmZlecPoz = CRMZlecPoz.DataRow2CRMZlecPoz(ds.Tables["CRMZlecPoz"].Rows[i]);
                infraLabelPrint.QRCode(crmZlecNag.nrZlec + " (" + crmZlecPoz.lp.Value + ")", 1250, 1, 4, 105, 25);
                infraLabelPrint.DrawTextPtrFont(crmZlecNag.nrZlec + " (" + crmZlecPoz.lp.Value + ")", 9, 1, 1, 1, 4, 6, 54);
                infraLabelPrint.DrawTextPtrFont(crmZlecPoz.kodGrupyProduktow + " " + crmZlecPoz.kodProduktu, 9, 1, 1, 1, 3, 6, 0);
                try
                {
                    // The values table does not exist until the first fill, so clearing it may
                    // throw on the first row; the catch lets the fill below create it.
                    ds.Tables["CRMZlecPozWart"].Clear();
                }
                catch
                {

                }
                CRMZlecPozWart.DajWszystkoLpNazwaPar(ds, crmZlecNag.nrZlec, crmZlecPoz.lp.Value);
                // The first four value rows are required and fill three text lines: row 0 and row
                // 1 joined by "*", then row 2, then row 3. Fewer rows throw, and the exception is
                // not caught here.
                CRMZlecPozWart param1R1 = CRMZlecPozWart.DataRow2CRMZlecPozWart(ds.Tables["CRMZlecPozWart"].Rows[0]);
                CRMZlecPozWart param2R1 = CRMZlecPozWart.DataRow2CRMZlecPozWart(ds.Tables["CRMZlecPozWart"].Rows[1]);
                CRMZlecPozWart param1R2 = CRMZlecPozWart.DataRow2CRMZlecPozWart(ds.Tables["CRMZlecPozWart"].Rows[2]);
                CRMZlecPozWart param2R2 = CRMZlecPozWart.DataRow2CRMZlecPozWart(ds.Tables["CRMZlecPozWart"].Rows[3]);
                // Char 160 is the non-breaking space; it is removed from each value before
                // printing.
                infraLabelPrint.DrawTextPtrFont(param1R1.wartosc.Replace(Convert.ToChar(160).ToString(), "") + "*" + param2R1.wartosc.Replace(Convert.ToChar(160).ToString(), ""), 9, 1, 1, 1, 3, 6, 39);
                infraLabelPrint.DrawTextPtrFont(param1R2.wartosc.Replace(Convert.ToChar(160).ToString(), ""), 9, 1, 1, 1, 3, 6, 26);
                infraLabelPrint.DrawTextPtrFont(param2R2.wartosc.Replace(Convert.ToChar(160).ToString(), ""), 9, 1, 1, 1, 3, 6, 13);
                // Copies are the quantity rounded down, e.g. 2.7 gives 2 labels and 0.5 gives 0.
                int ilosc = Convert.ToInt32(Math.Floor(crmZlecPoz.ilosc.Value));
                infraLabelPrint.Drukuj(ilosc);

            }
        }

        private void dataOD_ValueChanged(object sender, EventArgs e)
        {
            ZgasPanele();
        }

        private void dataDO_ValueChanged(object sender, EventArgs e)
        {
            ZgasPanele();
        }

        /// <summary>
        /// For each Detail section this sums price times quantity over the record's child rows,
        /// loaded again from the database, and converts the sum with the average rate of its
        /// currency. Example: 2 × 10.00 plus 1 × 5.50 gives 25.50, and with a rate of 4.2000 the
        /// value is 107.10.
        /// </summary>
        private void repDetale_PrintSection(object sender, C1.Win.C1Report.ReportEventArgs e)
        {
            if (e.Section.ToString() == "Detail")
            {
                decimal w = 0;
                int okres = cntrl.okresO;
                string w1 = repDetale.Fields["SyWaluty"].Value.ToString();
                // The rate is found by period cntrl.okresO, the rate type and start date of the
                // chosen table, and the row's currency symbol; null means no rate for that key.
                DSXTabKursowWalutDM.XTabKursowWalutRow row = dsXTabKursy.XTabKursowWalut.FindByOkresOTKursuBankSyWalutyDataObOd((short)okres, this.xTabKursowWalut.tKursuBank, w1, this.xTabKursowWalut.dataObOd.Value);
                DataSet ds = new DataSet();
                CRMZlecPoz.DajWszystko(ds, repDetale.Fields["NrZlecCtl"].Value.ToString());
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    CRMZlecPoz inz = CRMZlecPoz.DataRow2CRMZlecPoz(dr);
                    w += (inz.cena.Value * inz.ilosc.Value);
                }
                // Without a rate the rate field stays blank and the value is left in the row's
                // currency, yet it is still added to suma.
                if (row == null)
                    repDetale.Fields["KursCtl"].Text = "";
                else
                {
                    repDetale.Fields["KursCtl"].Text = row.KursSredni.ToString("n4");
                    w *= (decimal)row.KursSredni;
                }
                repDetale.Fields["WartoscCtl"].Text = w.ToString("n2");
                suma += w;
            }
            else
                if (e.Section.ToString() == "Footer")
                {
                    repDetale.Fields["Suma"].Text = suma.ToString("n2");
                }
        }

        private void repDetale_StartReport(object sender, EventArgs e)
        {

        }

        private void dgMain_OwnerDrawCell(object sender, C1.Win.C1FlexGrid.OwnerDrawCellEventArgs e)
        {
            // Only data rows below the fixed header rows are restyled; the current row gets the
            // bold variant. An unknown KategoriaKolor keeps the grid's default style.
            if (e.Row != dgMain.Row && e.Row >= dgMain.Rows.Fixed)
                switch (dgMain.Rows[e.Row]["KategoriaKolor"].ToString())
                {
                    case "Red":
                        e.Style = stylCzerwony;
                        break;
                    case "Blue":
                        e.Style = stylNiebieski;
                        break;
                    case "Green":
                        e.Style = stylZielony;
                        break;
                    case "Yellow":
                        e.Style = stylZolty;
                        break;
                    default:
                        break;
                }
            else
                if (e.Row == dgMain.Row && e.Row >= dgMain.Rows.Fixed)
                    switch (dgMain.Rows[e.Row]["KategoriaKolor"].ToString())
                    {
                        case "Red":
                            e.Style = stylCzerwonyBold;
                            break;
                        case "Blue":
                            e.Style = stylNiebieskiBold;
                            break;
                        case "Green":
                            e.Style = stylZielonyBold;
                            break;
                        case "Yellow":
                            e.Style = stylZoltyBold;
                            break;
                        default:
                            break;
                    }
        }

        private void ilościToolStripMenuItem_Click(object sender, EventArgs e)
        {
            cntrl.StatIlosci(this);
        }

        private void zestawienieToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The rate-table dialog must return a table, because the detail section of the report
            // reads it.
            CntrlXTabKursowWalut cnXTabKursowWalut = new CntrlXTabKursowWalut(upr);
            xTabKursowWalut = cnXTabKursowWalut.Szukaj(this);
            if (xTabKursowWalut == null)
            {
                MessageBox.Show("Nie dokonano wyboru tabeli kursów walut!", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            XTabKursowWalut.DajWszystkoFrmXTabKursowWalutDM(dsXTabKursy, xTabKursowWalut.dataObOd.Value, xTabKursowWalut.tKursuBank);

            // The report definitions are reloaded from resources before each run, so field texts
            // set during an earlier run, such as Linia1 and Suma, start from the stored
            // definitions again.
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmZlecenia));

            repDetale.ReportDefinition = resources.GetString("repDetale.ReportDefinition");
            repRaportWyboru.ReportDefinition = resources.GetString("repRaportWyboru.ReportDefinition");
            repTabelaNazw.ReportDefinition = resources.GetString("repTabelaNazw.ReportDefinition");
            repTabelaNumerow.ReportDefinition = resources.GetString("repTabelaNumerow.ReportDefinition");
            repTabelaFiltra.ReportDefinition = resources.GetString("repTabelaFiltra.ReportDefinition");

            // Builds the conditions text for the header report: the date range when it is on, then
            // the checked status items, unless "Wszystkie" is checked.
            string warunki = "Warunki wyboru: " + Environment.NewLine;
            if (cbZaOkres.Checked)
            {
                warunki += "     Za okres od " + dataOD.Text + " do " + dataDO.Text + Environment.NewLine;
            }
            if (!clbStatusy.CheckedItems.Contains(clbStatusy.Items[0]) && clbStatusy.CheckedItems.Count > 0)
            {
                warunki += "Wybrane statusy:" + Environment.NewLine;
                    for (int i = 0; i < clbStatusy.CheckedItems.Count; i++)
                    {
                        if (i > 0)
                            warunki += ", ";
                        warunki += clbStatusy.CheckedItems[i].ToString();
                    }
                    warunki += Environment.NewLine;
            }
            repRaportWyboru.Fields["Linia1"].Text = warunki;
            suma = 0;

            // The print form gets the column names of the header table and the binding source;
            // when the user cancels it, nothing is printed.
            Wydruki.Prezentacja.FrmWydruk f = new Wydruki.Prezentacja.FrmWydruk(this, upr, "CRM", "CRM-ZLECENIA-01", repRaportWyboru, null, repTabelaNazw, null, repDetale, repTabelaFiltra, bdsZamowienia, null, (from DataColumn c in ds.CRMZlecNag.Columns select c.ColumnName).ToArray());

            if (f.Anuluj)
                return;

            // The main report reads the grid's data source, and the child-row subreport reads the
            // full child table of ds.
            repDetale.DataSource.Recordset = dgMain.DataSource;
            repDetale.Fields["Pozycje"].Subreport.DataSource.Recordset = ds.CRMZlecPoz;
            // The main report is scaled to the page width before the left margin is set, and then
            // it is shown.
            new Infra.Formy.SkalowanieRaportow().DostusujSzerokoscDoStrony(f.RaportGlowny);
            f.RaportGlowny.Layout.MarginLeft = 1000;
            f.PokazSlownik();
        }
    }
}
