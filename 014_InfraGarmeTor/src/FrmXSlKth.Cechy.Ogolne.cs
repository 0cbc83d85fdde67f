/*
 * Shows counterparty records from the typed dataset in a grid, filtered by a checklist of active
 * dictionaries. The constructor takes the shared dataset, controller and permission object, sets
 * the button rights, and loads the dictionary list before the records. Each edit, delete or
 * refresh reloads the data through SetData, and then the cursor goes back to a row found by its
 * SySlow and SyKth keys. The grid's current row drives the status bar labels. The grid can also
 * serve as a picker, where OK or a double click hands the chosen record to the controller and
 * closes the window.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

using Infra.Standardy;
using Infra.Formy;
using Infra.Narzedzia;
using Infra.Bezpieczenstwo;

namespace Infra.GarmeTor
{
    public partial class FrmXSlKthCechyOgolne : Form
    {
        /// <summary>
        /// Controller that all loading, adding, changing, deleting, picking and closing goes
        /// through; it also keeps the active dictionary list and the keys used by UstawNaWierszu.
        /// </summary>
        private CntrlXSlKth cntrl;
        /// <summary>
        /// Permission object, used for the button rights in the constructor, for user descriptions
        /// in the status bar, and passed on to the print form.
        /// </summary>
        private Uprawnienia upr;

        public FrmXSlKthCechyOgolne(CntrlXSlKth cntrl, Uprawnienia upr, DSXSlKth ds)
        {
            InitializeComponent();
            // Replaces the dataset made in InitializeComponent with the shared one, so bds must be
            // pointed at it again, or the grid would stay bound to the empty designer copy.
            this.ds = ds;
            bds.DataSource = ds;
            this.cntrl = cntrl;
            this.upr = upr;
            infraForm5Buttons1.BtnDopisz.Enabled = upr.CzyUprawniony("XX", "SLOW", "KONTRAH", "NOWY");
            infraForm5Buttons1.BtnZmien.Enabled = upr.CzyUprawniony("XX", "SLOW", "KONTRAH", "ZMIANA");
            infraForm5Buttons1.BtnUsun.Enabled = upr.CzyUprawniony("XX", "SLOW", "KONTRAH", "USUN");
            infraForm5Buttons1.BtnDrukuj.Enabled = upr.CzyUprawniony("XX", "SLOW", "KONTRAH", "DRUKUJ");
            // Dictionary rows must be in ds.XNagObEw before PublishSySlows reads them, and SetData
            // comes last so the grid fills only after the checklist exists.
            cntrl.GetDataSySlows(ds);
            PublishSySlows();
            SetData();
        }

        /// <summary>
        /// Builds the checklist from dictionary rows whose symbol is in the controller's saved
        /// active list. A dictionary missing from that list gets no item at all, and every item
        /// that is added starts checked.
        /// </summary>
        private void PublishSySlows()
        {
            // wczytanie zapisanej listy aktywnych słowników
            List<string> activeSySlow = new List<string>(cntrl.DajSySlows());

            // wypełnienie "checklist view" aktywnymi słownikami
            foreach (DSXSlKth.XNagObEwRow row in ds.XNagObEw.Rows)
            {
                // IndexOf is an exact, case-sensitive match against the saved symbols.
                if (activeSySlow.IndexOf(row.SySlow) >= 0)
                {
                    // The first column only holds the checkbox, so its text is empty;
                    // lsvSySlow_ItemChecked reads the symbol from SubItems[1].
                    ListViewItem item = new ListViewItem(new string[] { "", row.SySlow, row.NzSlow });
                    lsvSySlow.Items.Add(item).Checked = true;
                }
            }
            // wyśrodkowanie nagłówka kolumny z "checkbox"ami
            lsvSySlow.Columns[0].TextAlign = HorizontalAlignment.Center;
        }

        /// <summary>
        /// Reloads the records while keeping the user's place: the grid position is saved keyed on
        /// the SySlow and SyKth columns before loading and is restored afterwards.
        /// </summary>
        private void SetData()
        {
            PozycjaSiatki pos = dgMain._DajPozycjeSiatki(true, true, new string[] { ds.XSlKth.SySlowColumn.ColumnName, ds.XSlKth.SyKthColumn.ColumnName });
            try
            {
                // Pobranie danych z cntrl.
                cntrl.GetDataCechyOgolne(ds);
            }
            finally  // Czynność wykonywana po każdym powodzeniu i po wystąpieniu wyjątku
            {
                // Runs in finally, so the position is restored even when loading throws, and the
                // exception still goes on to the caller.
                dgMain._PrzywrocPozycjeSiatki(pos);
            }
        }

        private void bds_CurrentChanged(object sender, EventArgs e)
        {
            if (bds.Current != null)
            {
                try
                {
                    DSXSlKth.XSlKthRow r = (DSXSlKth.XSlKthRow)((DataRowView)bds.Current).Row;
                    // Joins the six name parts with single spaces. With NaKth1 "Abc", NaKth2 "Def"
                    // and the rest empty, the result is "Abc Def" followed by four trailing
                    // spaces.
                    lblNazwaPelna.Text = r.NaKth1 + " " +
                                         r.NaKth2 + " " +
                                         r.NaKth3 + " " +
                                         r.NaKth4 + " " +
                                         r.NaKth5 + " " +
                                         r.NaKth6;
                    // If any column read throws, the empty catch stops the work, so this label and
                    // the ones after it keep their earlier text.
                    lblOper.Text = upr.DajOpisUzytkownika(r.Oper);
                    lblDataCzas.Text = r.DataCzas.ToString();

                    lblOperZal.Text = upr.DajOpisUzytkownika(r.OperOtw);
                    lblDataCzasZal.Text = r.DataOtw.ToString();
                }
                catch { }

            }
        }

        private void dgMain_OwnerDrawCell(object sender, C1.Win.C1FlexGrid.OwnerDrawCellEventArgs e)
        {
        }

        /// <summary>
        /// Works out the unbound UnbOsobaPrawna column for data cells only. The value is false
        /// unless the row's legal form code is found in XFormyPrawne with OsobaPrawna set.
        /// </summary>
        private void dgMain_GetUnboundValue(object sender, C1.Win.C1FlexGrid.UnboundValueEventArgs e)
        {
            if (e.Row >= dgMain.Rows.Fixed && e.Col >= dgMain.Cols.Fixed)
            {
                if (dgMain.Cols[e.Col].Name == "UnbOsobaPrawna")
                {
                    e.Value = false;
                    // The as-cast yields null for a DBNull or missing code, and that case stays
                    // false.
                    string syFormyPraw = dgMain[e.Row, ds.XSlKth.SyFormyPrawColumn.ColumnName] as string;
                    if (syFormyPraw != null)
                    {
                        DSXSlKth.XFormyPrawneRow r = ds.XFormyPrawne.FindBySyFormyPraw(syFormyPraw);
                        if (r != null && r.OsobaPrawna)
                            e.Value = true;
                    }
                }
            }
        }

        private void dgMain_MouseHoverCell(object sender, EventArgs e)
        {
            try
            {
                int col = dgMain.MouseCol;
                int row = dgMain.MouseRow;

                // Outside the data cells the tooltip is cleared, so a tooltip from an earlier cell
                // does not stay.
                if (row < dgMain.Rows.Fixed || row >= dgMain.Rows.Count || col < dgMain.Cols.Fixed || col >= dgMain.Cols.Count)
                {
                    tlt.SetToolTip(dgMain, "");
                    return;
                }

                string columnName = dgMain.Cols[col].Caption;

                // The switch uses the column caption, not its name, so renaming a caption turns
                // its tooltip off.
                switch (columnName)
                {
                    case "Typ":
                        // Maps the one-letter TypKth code to a description; any other code clears
                        // the tooltip. A null cell makes ToString throw, and the outer catch
                        // swallows that.
                        switch (dgMain[row, "TypKth"].ToString())
                        {
                            case "D":
                                tlt.SetToolTip(dgMain, "Dostawca");
                                break;
                            case "O":
                                tlt.SetToolTip(dgMain, "Odbiorca");
                                break;
                            case "W":
                                tlt.SetToolTip(dgMain, "Dostawca i Odbiorca");
                                break;
                            default:
                                tlt.SetToolTip(dgMain, "");
                                break;
                        }
                        break;
                    case "NIP klucz":
                        // The EU tax number takes priority; the plain NIP is shown only when NIPUE
                        // is empty.
                        if (dgMain[row, "NIPUE"].ToString() != "")
                            tlt.SetToolTip(dgMain, dgMain[row, "NIPUE"].ToString());
                        else
                            tlt.SetToolTip(dgMain, dgMain[row, "NIP"].ToString());
                        break;
                    default:
                        tlt.SetToolTip(dgMain, "");
                        break;
                }

            }
            catch { }
        }

        /// <summary>
        /// Adds a record and suggests a dictionary for it: the current row's SySlow is used first,
        /// then the only active dictionary if exactly one is configured, otherwise an empty string.
        /// </summary>
        private void infraForm5Buttons1_DopiszClick(object sender, EventArgs e)
        {
            string sySlow = "";

            // wczytanie ze zmiennej okreslajacej bierzaca klasę (SySlow)
            try
            {
                // With no current row the indexer throws; the catch leaves sySlow empty so the
                // fallback below applies.
                sySlow = dgMain[dgMain.Row, "SySlow"].ToString();
            }
            catch { };

            // jeżeli zmienna jest pusta - wczytanie SySlow-żądanie ma tylko jeden JLK-e
            if (string.IsNullOrEmpty(sySlow))
            {
                string[] sySlows = cntrl.DajSySlows();
                if (sySlows != null && sySlows.Length == 1)
                    sySlow = sySlows[0];
            }

            // wyświetlenie formatki z sugerowanym JLK-e
            Counterparty x = cntrl.Dopisz(sySlow, ds, this);
            // A null result leaves the grid as it was; otherwise the data is reloaded and the
            // cursor moves to the new record by its keys.
            if (x != null)
            {
                SetData();
                dgMain._UstawNaWierszu(new string[] { "SySlow", x.sySlow, "SyKth", x.Symbol });
            }
        }

        /// <summary>
        /// Edits the selected record. The Counterparty object is built from the row's key pair, and
        /// the cursor returns to the record under its keys as they come back from Modyfikuj.
        /// </summary>
        private void infraForm5Buttons1_ZmienClick(object sender, EventArgs e)
        {
            if (dgMain._BiezacyRekordIndeks < 0)
            {
                MessageBox.Show(this, "Nie zaznaczono pozycji");
                return;
            }
            DSXSlKth.XSlKthRow r = (DSXSlKth.XSlKthRow)((DataRowView)bds.Current).Row;

            Counterparty x = Counterparty.GetObject(r.SySlow, r.SyKth);
            x = cntrl.Modyfikuj(x, ds, this);
            if (x != null)
            {
                SetData();
                dgMain._UstawNaWierszu(new string[] { "SySlow", x.sySlow, "SyKth", x.Symbol });
            }
        }


        private void infraWordExcelToolStrip1_RefreshClick(EventArgs args, object sender)
        {
            int row = dgMain.Row;
            SetData();
            try
            {
                dgMain.Row = row;
            }
            catch
            {
                // W razie zmiany pozycji rekordu w którym byla zaznaczone,
                // wskazanie zostanie przeniesione na ostatnią pozycje.
                dgMain.Row = dgMain.Rows.Count - 1;
            }
        }

        /// <summary>
        /// Deletes after confirmation. If the controller throws, the error dialog is shown and the
        /// grid is not reloaded.
        /// </summary>
        private void infraForm5Buttons1_UsunClick(object sender, EventArgs e)
        {
            if (dgMain._BiezacyRekordIndeks < 0)
            {
                MessageBox.Show(this, "Nie zaznaczono pozycji");
                return;
            }

            if (OknaDialogowe.Usunac(this) == DialogResult.No)
                return;

            DSXSlKth.XSlKthRow r = (DSXSlKth.XSlKthRow)((DataRowView)bds.Current).Row;

            Counterparty x = Counterparty.GetObject(r.SySlow, r.SyKth);
            try
            {
                cntrl.Usun(x);

                // Tu wykonay czynności po wykonaniu funkcji w bazie danych (usunięciu)
                // bez zgłoszenia błędu.
                int row = dgMain.Row;
                SetData();
                try
                {
                    dgMain.Row = row;
                }
                catch
                {
                    // W razie zmiany pozycji rekordu w którym byla zaznaczone,
                    // wskazanie zostanie przeniesione na ostatnią pozycje.
                    dgMain.Row = dgMain.Rows.Count - 1;
                }
            }
            catch (Exception ex)
            {
                OknaDialogowe.UsuniecieNiePowiodloSie(this, ex);
            }

        }

        // Pokazywanie w oknie przycisku OK umożliwiającego wybranie kontrahenta celem wstawienia
        // odpowiedniego id do innych formatek
        internal void ShowOK()
        {
            infraForm5Buttons1._PokazOK();
        }

        // Ustawienie wskaziwka na wskazany w parametrach cntrl.
        // Oczekuje wypełnionych danych w tabeli ds.
        internal void UstawNaWierszu()
        {
            // Both keys must be set on the controller; if either is null the cursor does not move.
            if (cntrl.vSySlow != null && cntrl.vSyKth != null)
                dgMain._UstawNaWierszu(new string[] { "SySlow", cntrl.vSySlow, "SyKth", cntrl.vSyKth });
        }


        /// <summary>
        /// Passes the print form a map from each column name, in upper case, to its caption with
        /// line breaks removed. Two columns whose names differ only in case would make Add throw.
        /// </summary>
        private void infraForm5Buttons1_DrukujClick(object sender, EventArgs e)
        {
            Dictionary<string, string> cols = new Dictionary<string, string>();

            for (int col = dgMain.Cols.Fixed; col < dgMain.Cols.Count; col++)
            {
                C1.Win.C1FlexGrid.Column gridcol = dgMain.Cols[col];
                cols.Add(gridcol.Name.ToUpper(), gridcol.Caption.Replace(Environment.NewLine, ""));
            }

            FrmXSlKthCechyOgolneWydruk fwyb;
            Form owner;

            fwyb = new FrmXSlKthCechyOgolneWydruk(upr);
            owner = this.ParentForm;

            // The parameter dialog is owned by this form, but the printout is owned by ParentForm,
            // which is null when this form has no parent.
            if (fwyb.PokazWyborParamtrow(bds.Filter, cols, this))
                fwyb.PokazWydruk(ds, bds, owner);
        }

        /// <summary>
        /// Picker mode: the selected record is handed to the controller, and the controller, not
        /// this form, closes the window.
        /// </summary>
        private void infraForm5Buttons1_OkClick(object sender, EventArgs e)
        {
            if (dgMain._BiezacyRekordIndeks < 0)
            {
                MessageBox.Show(this, "Nie zaznaczono pozycji");
                return;
            }
            DSXSlKth.XSlKthRow r = (DSXSlKth.XSlKthRow)((DataRowView)bds.Current).Row;

            Counterparty x = Counterparty.GetObject(r.SySlow, r.SyKth);
            cntrl.UstawZnaleziony(x);
            cntrl.Close();
        }

        private void btnMetryczka_Click(object sender, EventArgs e)
        {
            if (dgMain._BiezacyRekordIndeks < 0)
            {
                MessageBox.Show("Nie zaznaczono pozycji");
                return;
            }
            DSXSlKth.XSlKthRow r = (DSXSlKth.XSlKthRow)((DataRowView)bds.Current).Row;
            cntrl.PokazMetryczke(r.SySlow, r.SyKth, this);
        }

        /// <summary>
        /// Rebuilds the whole filter from every checked item on each change. With "A" and "B'x"
        /// checked, the filter is SySlow='A' or SySlow='B''x' and the label reads "A, B'x"; the
        /// quote is doubled as the DataView expression syntax requires.
        /// </summary>
        private void lsvSySlow_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
            string filter = "";
            string wybrane = "";

            foreach (ListViewItem item in lsvSySlow.Items)
            {
                if (item.Checked)
                {
                    if (filter != "")
                    {
                        filter += " or ";
                        wybrane += ", ";
                    }
                    filter += "SySlow='" + item.SubItems[1].Text.Replace("'", "''") + "'";
                    wybrane += item.SubItems[1].Text;
                }
            }

            if (wybrane == "")
            {
                wybrane = "(brak)";
                // With nothing checked, the filter compares SySlow to a fixed literal symbol
                // instead of being left as an empty string.
                filter = "SySlow='DHDJSHDKJSGFEUFGEDYFGSDGSKDFGSFYSIFGSFBFYERGRFGIVBDYFVGEIUFBYIFC'";
            }
            dgMain.OriginalFilter = filter;
            dgMain.UpdateFilter();
            lblWybrane.Text = wybrane;
        }

        /// <summary>
        /// Collapses the checklist panel whenever focus leaves it.
        /// </summary>
        private void infraExpanderPanel1_Leave(object sender, EventArgs e)
        {
            infraExpanderPanel1.Rozwiniety = false;
        }

        #region PaneleStatusuWidoczne
        public void PaneleStatusuWidoczne(bool widoczne)
        {
            if (widoczne)
            {
                statusStrip1.Visible = true;
                statusStrip2.Visible = true;
            }
            else
            {
                statusStrip1.Visible = false;
                statusStrip2.Visible = false;
            }
        }


        #endregion


        #region FrLstKthCechyOgolne_SizeChanged

        private void FrmXSlKthCechyOgolne_SizeChanged(object sender, EventArgs e)
        {
            // Po zmianie wielkości okna następuje przesunięcie widoku na wybrany wiersz.
            try
            {
                // Scrolls the current cell back into view after a resize; an exception, such as
                // when there is no current cell, is ignored.
                dgMain.ShowCell(dgMain.Row, dgMain.Col);
            }
            catch { }

        }
        #endregion


        /// <summary>
        /// Acts only in picker mode. A double click on a data cell, or on a row's resize edge below
        /// the fixed rows, works like OK; header rows are ignored.
        /// </summary>
        private void dgMain_DoubleClick(object sender, EventArgs e)
        {
            if (infraForm5Buttons1.BtnOkVisible)
            {
                C1.Win.C1FlexGrid.HitTestInfo hit = dgMain.HitTest();
                if (hit.Type == C1.Win.C1FlexGrid.HitTestTypeEnum.Cell || hit.Type == C1.Win.C1FlexGrid.HitTestTypeEnum.RowResize)
                    if (hit.Row >= dgMain.Rows.Fixed)
                        infraForm5Buttons1_OkClick(sender, e);
            }
        }
    }
}
