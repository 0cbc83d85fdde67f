/*
 * Shows one bank's currency rate table and lets the user browse it. The controller fills the typed
 * dataset `ds`. `bds` holds the banks, `bdsKursy` follows the bank-to-rate relation into the grid,
 * and `bdsDaty` feeds the date combo. Picking a bank sets the caption, the visible rate columns
 * and the list of dates, and picking a date filters the rates. `SetData` reloads everything while
 * keeping the chosen bank and grid row; it runs at construction, on refresh, after an update and
 * after a bank search. In search mode, opened through `Szukaj`, the OK button returns the picked
 * rate.
 */
using System;
using Infra.Bezpieczenstwo;
using Infra.Formy;
using Infra.Raporty;
using Infra.Standardy;

namespace Infra.GarmeTor
{
    /// <summary>
    /// Formatka główna do tabeli kursów walut
    /// </summary>
    public partial class FrmXTabKursowWalut : System.Windows.Forms.Form
    {
        /// <summary>
        /// Permissions used to enable updating, to describe operators in the status line, and to
        /// build the other controllers.
        /// </summary>
        Uprawnienia upr;
        /// <summary>
        /// Supplies the data through `GetData` and `GetDataDaty` and runs the rate update in
        /// `btnAktualizacja_Click`.
        /// </summary>
        CntrlXTabKursowWalut cntrl;
        /// <summary>
        /// Result of search mode; it stays null unless `btnOK_Click` resolves the current rate row.
        /// </summary>
        XTabKursowWalut ret;

        /// <summary>
        /// Konstruktor obiektu dla słownika, nie używać do szukania
        /// </summary>
        /// <param name="upr">Uprawnienia</param>
        /// <param name="cntrl">Kontroler</param>
        public FrmXTabKursowWalut(Uprawnienia upr, CntrlXTabKursowWalut cntrl)
        {
            InitializeComponent();
            this.cntrl = cntrl;
            this.upr = upr;
            SetData();
            infraFormExtender1.ExtendForm();
        }

        /// <summary>
        /// Pobiera dane z cntrl do bindingu
        /// </summary>
        private void SetData()
        {
            // The grid row and bank name are saved before `GetData` refills `ds`, so they can be
            // restored afterwards.
            int row = dg.Row;
            string nazwa = cmbBank.Text;
            cntrl.GetData(ds);
            // Mono's BindingSource drops a DataMember set before its parent BindingSource is bound
            // (it ignores BeginInit/EndInit): once banks are loaded the rates' relation is set again
            // and the grid, which took its columns from the banks, is bound to the rates anew.
            if (bdsKursy.DataMember == "" && ds.XTabKursowBanki.Count > 0)
            {
                bdsKursy.DataMember = "FK_XTabKursowBanki_XTabKursowWalut";
                dg.SetDataBinding(bdsKursy, "");
            }
            try
            {
                // Reselects the bank by name; any exception here is swallowed, so a name that is
                // no longer listed does not stop the reload.
                cmbBank.Text = nazwa;
                cmbBank._ClearErrors();
                // Called directly because the combo raises no `SelectedIndexChanged` when the
                // index stays the same. The caption, columns and dates would then keep their old
                // state.
                cmbBank_SelectedIndexChanged(null, null); // potrzeba powtórzyć
            }
            catch { }
            try
            {
                // An out-of-range row makes the setter throw, and the grid then moves to its last
                // row. For example, a saved row 12 with `Rows.Count` 10 (two of them fixed) ends
                // on row 9.
                dg.Row = row;
            }
            catch
            {
                dg.Row = dg.Rows.Count - 1;
            }
        }

        /// <summary>
        /// Pobiera obiekt przez szukanie
        /// </summary>
        internal XTabKursowWalut Szukaj(System.Windows.Forms.IWin32Window oknoRodzica)
        {
            // `ShowDialog` blocks until the form closes, so `ret` is still null if the user leaves
            // without pressing OK.
            btnOK.Visible = true;
            ShowDialog(oknoRodzica);
            return ret;
        }

        private void cmbBank_BtnSzukajClick(object sender, EventArgs e)
        {
            XTabKursowBanki obiektPowrotny = null;
            CntrlXTabKursowBanki cntrlXTabKursowBanki = new CntrlXTabKursowBanki(upr);
            obiektPowrotny = cntrlXTabKursowBanki.Szukaj(this);
            if (obiektPowrotny != null)
            {
                // Reloads before setting the picked bank code, so the combo list matches the
                // current bank table.
                SetData();
                cmbBank.Text = obiektPowrotny.tKursuBank;
                cmbBank._ClearErrors();
                cmbBank_SelectedIndexChanged(null, null); // potrzeba powtórzyć
            }
        }

        private void mitWykazWalut_Click(object sender, EventArgs e)
        {
            CurrencyController cntrl = new CurrencyController(upr);
            cntrl.PokazSlownik(false, this);
        }

        private void mitTabelaBanki_Click(object sender, EventArgs e)
        {
            CntrlXTabKursowBanki cntrl = new CntrlXTabKursowBanki(upr);
            cntrl.PokazSlownik(false, null);
        }

        private void cmbBank_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // The key is the company's current period plus the combo text. No match gives
                // null, and reading `BankNazwa` then throws. The outer catch resets the caption,
                // the name and the link.
                DSXTabKursowWalut.XTabKursowBankiRow wiersz = ds.XTabKursowBanki.FindByOkresOTKursuBank((short)CntrlXOkresy.okresFirmy.okresO, cmbBank.Text);

                txtBank.Text = wiersz.BankNazwa;
                // `RodzTab` "1" shows the buy and sell columns. Any other value shows the single
                // middle column, captioned "Kurs średni" for "2" and "Kurs celny" otherwise.
                if (wiersz.RodzTab == "1")
                {
                    dg.Cols["KursSredni"].Visible = false;
                    dg.Cols["KursKupno"].Visible = true;
                    dg.Cols["KursSprzedaz"].Visible = true;
                }
                else
                {
                    dg.Cols["KursSredni"].Visible = true;
                    dg.Cols["KursKupno"].Visible = false;
                    dg.Cols["KursSprzedaz"].Visible = false;
                    if (wiersz.RodzTab == "2")
                        dg.Cols["KursSredni"].Caption = "Kurs średni";
                    else
                        dg.Cols["KursSredni"].Caption = "Kurs celny";
                }
                // An empty Http clears the link, so lblLink never shows the address of the bank
                // selected before.
                lblLink.Text = wiersz.Http;
                // A `RodzTab` outside "1" to "3" leaves the group caption as it was.
                switch (wiersz.RodzTab)
                {
                    case "1": grbBank.Text = "Tabela kursów kupna, sprzedaży"; break;
                    case "2": grbBank.Text = "Tabela kursów średnich NBP"; break;
                    case "3": grbBank.Text = "Tabela kursów celnych"; break;
                }
                // Loads this bank's effective dates into `ds.Daty`. Index 0 then selects the first
                // one in the binding's order.
                cntrl.GetDataDaty(ds, wiersz.TKursuBank);
                try
                {
                    // Selecting index 0 throws when the bank has no dates. The catch then clears
                    // the earlier lblDaty text and the kursy filter.
                    cmbData.SelectedIndex = 0;
                    cmbData_SelectedIndexChanged(null, null);
                }
                catch
                {
                    lblDaty.Text = "";
                    bdsKursy.RemoveFilter();
                }
            }
            catch
            {
                grbBank.Text = "Bank";
                txtBank.Text = "";
                lblLink.Text = "";
            }
        }

        private void lblLink_Click(object sender, EventArgs e)
        {
            // An empty link, meaning no bank or no `Http`, does nothing; otherwise the text is
            // handed to `Process.Start`.
            if (lblLink.Text != "")
                System.Diagnostics.Process.Start(lblLink.Text);
        }

        private void btnAktualizacja_Click(object sender, EventArgs e)
        {
            // The update targets the bank under `bds.Current`, rebuilt as an object from its
            // period and code. `SetData` then reloads the shown rates.
            DSXTabKursowWalut.XTabKursowBankiRow wiersz = (DSXTabKursowWalut.XTabKursowBankiRow)((System.Data.DataRowView)bds.Current).Row;
            XTabKursowBanki obj = XTabKursowBanki.DajObiekt(wiersz.OkresO, wiersz.TKursuBank);
            cntrl.Aktualizacja(obj, this);
            SetData();
        }

        private void bdsKursy_CurrentChanged(object sender, EventArgs e)
        {
            try
            {
                DSXTabKursowWalut.XTabKursowWalutRow wiersz =
                    (DSXTabKursowWalut.XTabKursowWalutRow)((System.Data.DataRowView)bdsKursy.Current).Row;
                // "T" takes the transfer operator and time from the current bank row, while "U"
                // and "D" use the rate row's own operator and timestamp. Any exception, such as no
                // current rate, blanks the status.
                switch (wiersz.RodzajAkt)
                {
                    case "T":
                        DSXTabKursowWalut.XTabKursowBankiRow r = (DSXTabKursowWalut.XTabKursowBankiRow)((System.Data.DataRowView)bds.Current).Row;
                        lblStatus.Text = "Transmisja tabeli kursow" + upr.DajOpisUzytkownika(r.OperTran) + " " + r.DataCzasTran.ToString();
                        break;
                    case "U":
                        lblStatus.Text = "Wprowadzony przez użytkownika " + upr.DajOpisUzytkownika(wiersz.Oper) + " " + wiersz.DataCzas.ToString();
                        break;
                    case "D":
                        lblStatus.Text = "Kurs zaktualizowany z dokumentu " + upr.DajOpisUzytkownika(wiersz.Oper) + " " + wiersz.DataCzas.ToString();
                        break;
                    default:
                        lblStatus.Text = "";
                        break;
                }
            }
            catch
            {
                lblStatus.Text = "";
            }
        }

        private void FrmXTabKursowWalut_Load(object sender, EventArgs e)
        {
            // When `CzySaAktywneBezPLN` returns 0, a message is shown and the form closes. The
            // permission line below still runs, because there is no return.
            if (CurrencyList.CzySaAktywneBezPLN() == 0)
            {
                OknaDialogowe.AsteriskSzablon("Brak w wykazie walut oznaczenia aktywnych walut dla których będzie prowadzona tabela kursowa");
                Close();
            }
            btnAktualizacja.Enabled = upr.CzyUprawniony("XX", "SLOW", "TABKURSOWWALUT", "EDYCJA");
        }

        private void cmbData_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // The selected date is parsed back to a `DateTime` and written into a string
                // filter on `DataObOd`. This leaves only the rates valid from that day.
                DateTime data = DateTime.Parse(cmbData.SelectedValue.ToString());
                bdsKursy.RemoveFilter();
                bdsKursy.Filter = "DataObOd='" + data.ToString() + "'";
                DSXTabKursowWalut.XTabKursowBankiRow bnk = (DSXTabKursowWalut.XTabKursowBankiRow)((System.Data.DataRowView)bds.Current).Row;
                
                DSXTabKursowWalut.DatyRow wiersz = ds.Daty.FindByDataObOd(data);
                // When the filter leaves no rows, Current is null here, and the table number is
                // then left out of lblDaty.
                DSXTabKursowWalut.XTabKursowWalutRow wiersz1 = bdsKursy.Current == null ? null : (DSXTabKursowWalut.XTabKursowWalutRow)((System.Data.DataRowView)bdsKursy.Current).Row;

                // `RodzTab` "3" shows both the from and to dates, and other kinds show only the
                // start date. A date missing from `ds.Daty` makes `wiersz` null, and the catch
                // blanks `lblDaty`.
                if (bnk.RodzTab == "3") // kursy celne mają określony okres obowiązywania
                    lblDaty.Text = "Tabela kursów obowiązuje od dnia " + wiersz.DataObOd.ToShortDateString() + " do dnia " + wiersz.DataObDo.ToShortDateString();
                else
                    lblDaty.Text = "Tabela kursów z dnia " + wiersz.DataObOd.ToShortDateString();

                if (wiersz1 != null && wiersz1.NrTabeli != "")
                    lblDaty.Text += ". Numer tabeli: " + wiersz1.NrTabeli;
            }
            catch
            {
                lblDaty.Text = "";
            }
        }

        /// <summary>
        /// The clicked row and column in `e` are not used; the archive opens for the currency and
        /// bank of `bdsKursy.Current` in the current period.
        /// </summary>
        private void dg_CellButtonClick(object sender, C1.Win.C1FlexGrid.RowColEventArgs e)
        {
            DSXTabKursowWalut.XTabKursowWalutRow wiersz =
                (DSXTabKursowWalut.XTabKursowWalutRow)((System.Data.DataRowView)bdsKursy.Current).Row;
            CurrencyList wal = CurrencyList.DajObiekt(wiersz.SyWaluty);
            FrmXTabKursowWalutArchiwum frmXTabKursowWalutArchiwum = new FrmXTabKursowWalutArchiwum
                (XTabKursowBanki.DajObiekt(CntrlXOkresy.okresFirmy.okresO, wiersz.TKursuBank), wal, cntrl);
            frmXTabKursowWalutArchiwum.ShowDialog(this);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Does nothing unless `Szukaj` made the button visible. If no current rate row
            // resolves, `ret` is set to null and the form stays open.
            if (!btnOK.Visible) return;
            try
            {
                DSXTabKursowWalut.XTabKursowWalutRow wiersz =
                    (DSXTabKursowWalut.XTabKursowWalutRow)((System.Data.DataRowView)bdsKursy.Current).Row;
                XTabKursowWalut obj = XTabKursowWalut.DajObiekt(CntrlXOkresy.okresFirmy.okresO, wiersz.TKursuBank, wiersz.SyWaluty, wiersz.DataObOd);
                ret = obj;
                Close();
            }
            catch
            {
                ret = null;
            }
        }

        internal void HideBankHelp()
        {
            // Hides the bank search button; it takes effect for any later use of the combo, so
            // call it before showing the form.
            cmbBank.BtnSzukajVisible = false;
        }

        private void FrmXTabKursowWalut_Shown(object sender, EventArgs e)
        {
            // Applies the bank selection once the form is displayed, which sets the caption,
            // columns and dates for the initial bank.
            cmbBank_SelectedIndexChanged(null, null);
        }

        private void infraWordExcelToolStrip1_RefreshClick(EventArgs args, object sender)
        {
            // Refresh reloads through `SetData`, keeping the current bank and grid row where
            // possible.
            SetData();
        }

    }
}
