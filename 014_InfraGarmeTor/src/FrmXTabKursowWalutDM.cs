/*
 * Lets a user view and enter one bank's currency rates for a chosen date and save them through
 * cntrl. The constructor sets up the grid columns from ent.rodzTab and sets the rate date. The
 * date's change handler calls SetData, which loads ds and adds a zero-rate row for each listed
 * currency that has none for that date. The table number and end date typed in the header are
 * copied into every row by their change handlers. The server button runs bgw, which reports
 * numbered stages to bgw_ProgressChanged for the status label, while the wait flag makes OK,
 * cancel and the server button only show a please-wait notice until it finishes.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using Infra.Standardy;
using Infra.GarmeTor.Properties;

namespace Infra.GarmeTor
{
    /// <summary>
    /// Formularz bez możliwości wybrania banku - pobiera numer banku z parametrów i pobiera z niego kursy
    /// </summary>
    public partial class FrmXTabKursowWalutDM : Form
    {
        /// <summary>
        /// Supplies Login, stamped as both creator and modifier of every row SetData adds.
        /// </summary>
        private readonly Bezpieczenstwo.Uprawnienia upr;
        /// <summary>
        /// Passed ds to load in SetData (GetDataDM) and to save in btnOK_Click (ZapiszKursy).
        /// </summary>
        private readonly CntrlXTabKursowWalut cntrl;
        /// <summary>
        /// The bank being edited: rodzTab picks columns and date rules ('1', '2' or any other
        /// value), tKursuBank and okresO go into each added row, and an empty kodDostepu disables
        /// the server button.
        /// </summary>
        private readonly XTabKursowBanki ent;

        /// <summary>
        /// Cell value captured by dg_BeforeEdit and put back by dg_AfterEdit when an edited rate
        /// falls outside the range 0 to under 100.
        /// </summary>
        private decimal kurs;
        /// <summary>
        /// True from btnInternet_Click until bgw_DoWork ends; it is cleared from the worker thread.
        /// </summary>
        private bool wait;

        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="upr">obiekt login</param>
        /// <param name="cntrl">Kontoler bl</param>
        /// <param name="ent">Bierzący bank</param>
        public FrmXTabKursowWalutDM(Bezpieczenstwo.Uprawnienia upr, CntrlXTabKursowWalut cntrl, XTabKursowBanki ent)
        {
            this.upr = upr;
            this.cntrl = cntrl;
            this.ent = ent;

            // Creates every control used below, so it must come before them.
            InitializeComponent();

            grbBox.Text = "Aktualizacja tabeli kursów " + ent.tKursuBank + " " + ent.bankNazwa;

            if (ent.kodDostepu == "")
            {
                btnInternet.Enabled = false;
            }

            // '1' shows the buy and sell columns and hides the single rate column; any other value
            // does the reverse.
            if (ent.rodzTab == '1')
            {
                dg.Cols["KursSredni"].Visible = false;

                dg.Cols["KursKupno"].Visible = true;
                dg.Cols["KursSprzedaz"].Visible = true;

                lblDataDo.Visible = false;
                dtpDataDo.Visible = false;
            }
            else
            {
                dg.Cols["KursSredni"].Visible = true;

                dg.Cols["KursKupno"].Visible = false;
                dg.Cols["KursSprzedaz"].Visible = false;

                // '2' captions the single column as an average rate and hides the end date; any
                // other value captions it as a customs rate and shows the end-date picker, which
                // dtpDataKursu_ValueChanged fills.
                if (ent.rodzTab == '2')
                {
                    dg.Cols["KursSredni"].Caption = @"Kurs średni";

                    lblDataDo.Visible = false;
                    dtpDataDo.Visible = false;
                }
                else
                {
                    dg.Cols["KursSredni"].Caption = @"Kurs celny";

                    lblDataDo.Visible = true;
                    dtpDataDo.Visible = true;
                }
            }

            infraFormExtender1.ExtendForm();

            // When this changes the date, dtpDataKursu_ValueChanged runs and loads the grid
            // through SetData, so the form opens on today's rows.
            dtpDataKursu.Value = DateTime.Today;
            // The Shown handler selects the table number again once the form is visible.
            txtNumerTabeli.Select();
        }

        /// <summary>
        /// Loads ds for the picked date, makes sure every currency in XWykazWalut has a rate row,
        /// then writes the table number back to the text box.
        /// </summary>
        private void SetData()
        {
            // The typed number is written back unchanged unless a stored row for the date supplies
            // one.
            string nrTabeli = txtNumerTabeli.Text;

            // When the picker holds 1753-01-01 nothing is loaded and only the table number is
            // written back.
            if (dtpDataKursu.Value != DateTime.Parse("1753-01-01"))
            {
                // Keeps the grid row across the reload; if restoring it throws, the cursor goes to
                // the last row (Rows.Count - 1).
                int pozWiersza = dg.Row;
                cntrl.GetDataDM(ds, ent.tKursuBank, dtpDataKursu.Value);
                try
                {
                    dg.Row = pozWiersza;
                }
                catch
                {
                    dg.Row = dg.Rows.Count - 1;
                }

                // No rows for the date: one row per listed currency is added with rates 0, 0, 0,
                // status "U", and the current login and time as both creation and change stamps.
                if (ds.XTabKursowWalut.Rows.Count == 0)
                {
                    foreach (DSXTabKursowWalutDM.XWykazWalutRow row in ds.XWykazWalut.Rows)
                    {
                        // Only rodzTab '3' takes the end date from dtpDataDo; other kinds pass
                        // DateTime.Now to fill the argument and then null it.
                        if (ent.rodzTab == '3')
                        {
                            //tabela kursów   
                            ds.XTabKursowWalut.AddXTabKursowWalutRow(
                                (short)ent.okresO, ent.tKursuBank, row.SyWaluty, row.NaWaluty, (int)row.JePrzelicz,
                                dtpDataKursu.Value, dtpDataDo.Value, txtNumerTabeli.Text, 0, 0, 0, "U", upr.Login,
                                DateTime.Now, upr.Login, DateTime.Now);
                        }
                        else
                        {
                            DSXTabKursowWalutDM.XTabKursowWalutRow nowy = ds.XTabKursowWalut
                                                                          .AddXTabKursowWalutRow(
                                                                              (short)ent.okresO, ent.tKursuBank,
                                                                              row.SyWaluty, row.NaWaluty, (int)row.JePrzelicz,
                                                                              dtpDataKursu.Value, DateTime.Now,
                                                                              txtNumerTabeli.Text, 0, 0, 0, "U",
                                                                              upr.Login, DateTime.Now, upr.Login,
                                                                              DateTime.Now);
                            // Leaves DataObDo empty for tables without an end date.
                            nowy.SetDataObDoNull();
                        }
                    }
                }
                else
                {
                    // Rows exist: a currency gets a new row only if none matches its period, bank,
                    // currency and date, so a reload adds no duplicate keys.
                    foreach (DSXTabKursowWalutDM.XWykazWalutRow row in ds.XWykazWalut.Rows)
                    {
                        if (
                            ds.XTabKursowWalut.FindByOkresOTKursuBankSyWalutyDataObOd(
                                                                                      (short)CntrlXOkresy.okresFirmy.okresO,
                                                                                      ent.tKursuBank, row.SyWaluty,
                                                                                      dtpDataKursu.Value) == null)
                        {
                            if (ent.rodzTab == '3')
                            {
                                ds.XTabKursowWalut.AddXTabKursowWalutRow(
                                    (short)ent.okresO, ent.tKursuBank, row.SyWaluty, row.NaWaluty, (int)row.JePrzelicz,
                                    dtpDataKursu.Value, dtpDataDo.Value, txtNumerTabeli.Text, 0, 0, 0, "U", upr.Login,
                                    DateTime.Now, upr.Login, DateTime.Now);
                            }
                            else
                            {
                                DSXTabKursowWalutDM.XTabKursowWalutRow nowy = ds.XTabKursowWalut
                                                                              .AddXTabKursowWalutRow(
                                                                                  (short)ent.okresO, ent.tKursuBank,
                                                                                  row.SyWaluty, row.NaWaluty,
                                                                                  (int)row.JePrzelicz, dtpDataKursu.Value,
                                                                                  DateTime.Now, txtNumerTabeli.Text, 0,
                                                                                  0, 0, "U", upr.Login, DateTime.Now, upr.Login,
                                                                                  DateTime.Now);
                                nowy.SetDataObDoNull();
                            }
                        }
                        else
                        {
                            // An existing row supplies the table number; if several match, the
                            // last currency in XWykazWalut wins, e.g. rows numbered A then B leave
                            // B.
                            nrTabeli =
                                ds.XTabKursowWalut.FindByOkresOTKursuBankSyWalutyDataObOd(
                                                                                          (short)CntrlXOkresy.okresFirmy.okresO,
                                                                                          ent.tKursuBank, row.SyWaluty,
                                                                                          dtpDataKursu.Value).NrTabeli;
                        }
                    }
                }
            }
            // If this changes the text, txtNumerTabeli_TextChanged copies the number into every
            // row.
            txtNumerTabeli.Text = nrTabeli;
        }

        /// <summary>
        /// Closes the form unless a download is running, in which case it only shows the notice.
        /// </summary>
        private void btnAnuluj_Click(object sender, EventArgs e)
        {
            if (wait)
            {
                Wait();
                return;
            }
            Close();
        }

        private void dtpDataKursu_ValueChanged(object sender, EventArgs e)
        {
            //tabela uśrednionych kursów celnych - tabela od 1 do 1
            if (dtpDataKursu.Value != DateTime.Parse("1753-01-01"))
            {
                if (ent.rodzTab == '3')
                {
                    // Last day of the picked month: first of the month, plus one month, minus one
                    // day, so any day in a 30-day month gives day 30. Setting it runs
                    // dtpDataDo_ValueChanged before SetData reloads.
                    dtpDataDo.Value = new DateTime(dtpDataKursu.Value.Year, dtpDataKursu.Value.Month, 1).AddMonths(1).AddDays(-1);
                }
            }

            SetData();

            // Puts the cursor in the buy column when it is visible (rodzTab '1'), otherwise in the
            // single rate column.
            if (dg.Cols["KursKupno"].Visible)
                dg.Col = dg.Cols["KursKupno"].Index;
            else
                dg.Col = dg.Cols["KursSredni"].Index;

        }

        private void btnInternet_Click(object sender, EventArgs e)
        {
            if (wait)
            {
                Wait();
                return;
            }
            // Set before RunWorkerAsync, so a second click shows the notice instead of starting
            // the busy worker again, which would throw.
            wait = true;
            bgw.RunWorkerAsync();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (wait)
            {
                Wait();
                return;
            }

            //Walidacja danych
            bool ok = true;
            // Only rodzTab '1' is checked: buy and sell must be both zero or both non-zero, so buy
            // 4.25 with sell 0 fails and 0 with 0 passes.
            foreach (DSXTabKursowWalutDM.XTabKursowWalutRow row in ds.XTabKursowWalut.Rows)
            {
                if (ent.rodzTab == '1')
                {
                    if ((row.KursKupno != Decimal.Zero && row.KursSprzedaz == Decimal.Zero) ||
                        (row.KursKupno == Decimal.Zero && row.KursSprzedaz != Decimal.Zero))
                    {
                        ok = false;
                    }
                }
            }
            if (!ok)
            {
                OknaDialogowe.ErrorSzablon("Jeżeli wypełniony kurs kupna, wymagane wypełnienie kursu sprzedaży. Jeżeli wypełniony kurs sprzedaży, wymagane wypełnienie kursu kupna");
                return;
            }

            // On success the form closes; a failed save shows the error and leaves the form open
            // with the entered rates.
            try
            {
                cntrl.ZapiszKursy(ds, ent);
                Close();
            }
            catch (Exception drop)
            {
                OknaDialogowe.DodawanieNiePowiodloSie(this, drop);
            }
        }

        /// <summary>
        /// Runs on the worker thread and touches no controls; each stage is sent as a
        /// ReportProgress code that bgw_ProgressChanged turns into status text.
        /// </summary>
        private void bgw_DoWork(object sender, DoWorkEventArgs e)
        {
            Infra.WalutownikWS.WalutownikWSClient klient = null;
            try
            {
                klient = new Infra.WalutownikWS.WalutownikWSClient();

                #region Sprawdzenie dostepności serwisu
                bgw.ReportProgress(1);
                bool dostep;
                // Any exception from Test counts as the service being unavailable.
                try
                {
                    dostep = klient.Test();
                }
                catch
                {
                    dostep = false;
                }
                // Unavailable: reports code 2 and returns early; finally still closes the client.
                if (!dostep)
                {
                    bgw.ReportProgress(2);
                    wait = false;
                    return;
                }
                #endregion

                #region Sprawdzenie dostępności serwisu dla wybranego banku
                bgw.ReportProgress(3);
                if (!dostep)
                {
                    bgw.ReportProgress(4);
                    wait = false;
                    return;
                }
                #endregion

                #region Pobieranie danych z serwisu
                // Reports code 5 once per row, with that row's currency symbol as UserState.
                foreach (DSXTabKursowWalutDM.XTabKursowWalutRow row in ds.XTabKursowWalut.Rows)
                {
                    bgw.ReportProgress(5, row.SyWaluty);
                }
                #endregion

                bgw.ReportProgress(6);
            }
            catch
            {
                // Any other failure is reported as code 7.
                bgw.ReportProgress(7);
            }
            finally
            {
                // Close is tried first; if it throws, Abort releases the client instead.
                if (klient != null)
                {
                    try
                    {
                        klient.Close();
                    }
                    catch
                    {
                        klient.Abort();
                    }
                }
            }
            // Clears the flag on the normal and error paths; the early returns clear it
            // themselves.
            wait = false;
        }

        /// <summary>
        /// Raised on the UI thread that started bgw, so it may set lblInternet and show notices;
        /// codes 2 and 4 also show a message box, and codes with no case change nothing.
        /// </summary>
        private void bgw_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            switch (e.ProgressPercentage)
            {
                case 1:
                    lblInternet.Text = "Sprawdzam dostępność serwisu internetowego";
                    break;
                case 2:
                    lblInternet.Text = "Bezczynny - serwis internetowy chwilowo niedostępny. Proszę spróbować poźniej.";
                    OknaDialogowe.AsteriskSzablon("Serwis internetowy chwilowo niedostępny. Proszę spróbować poźniej");
                    break;
                case 3:
                    lblInternet.Text = "Sprawdzam, czy dostępne są kursy walut dla wybranego banku";
                    break;
                case 4:
                    lblInternet.Text = "Bezczynny - Dla wybranego banku nie są jeszcze gromadzone dane o kursach walut.";
                    OknaDialogowe.AsteriskSzablon("Dla wybranego banku nie są jeszcze gromadzone dane o kursach walut.");
                    break;
                case 5:
                    // UserState carries the currency symbol sent with code 5.
                    lblInternet.Text = @"Sprawdzam kursy dla waluty " + (string)e.UserState + @".";
                    break;
                case 6:
                    lblInternet.Text = "Bezczynny - Pobieranie zakończone";
                    break;
                case 7:
                    lblInternet.Text = "Bezczynny - Wystąpiły błędy";
                    break;
            }
        }

        /// <summary>
        /// Writes the number to every row in integer form: "007" becomes "7", and text that is not
        /// a whole number, such as one with letters or "/", becomes "0".
        /// </summary>
        private void txtNumerTabeli_TextChanged(object sender, EventArgs e)
        {
            int nr = 0;
            try
            {
                nr = Int32.Parse(txtNumerTabeli.Text);
            }
            catch { }
            foreach (DSXTabKursowWalutDM.XTabKursowWalutRow row in ds.XTabKursowWalut.Rows)
            {
                row.NrTabeli = nr.ToString();
            }
        }

        /// <summary>
        /// Puts back the value saved in dg_BeforeEdit when the new rate is below 0 or 100 or more,
        /// then sets Enter/Tab movement so entry flows buy, sell, next row. Parse errors are
        /// swallowed and leave the cell as typed.
        /// </summary>
        private void dg_AfterEdit(object sender, C1.Win.C1FlexGrid.RowColEventArgs e)
        {
            try
            {
                if (((Decimal.Parse(dg[e.Row, e.Col].ToString())) < Decimal.Zero) || ((Decimal.Parse(dg[e.Row, e.Col].ToString())) >= 100))
                    dg[e.Row, e.Col] = kurs;

                if (dg.Cols[e.Col].Name == "KursSprzedaz")
                {
                    // Not on the last row: the next key moves down and the cursor returns to the
                    // buy column; on the last row MoveAcrossOut lets focus leave the grid.
                    if (dg.Row < dg.Rows.Count - 1)
                    {
                        dg.KeyActionEnter = C1.Win.C1FlexGrid.KeyActionEnum.MoveDown;
                        dg.KeyActionTab = C1.Win.C1FlexGrid.KeyActionEnum.MoveDown;
                        dg.Col = dg.Cols["KursKupno"].Index;
                    }
                    else
                    {
                        dg.KeyActionEnter = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcrossOut;
                        dg.KeyActionTab = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcrossOut;
                    }
                }

                // After buy, Enter and Tab move across to sell in the same row.
                if (dg.Cols[e.Col].Name == "KursKupno")
                {
                    dg.KeyActionEnter = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcross;
                    dg.KeyActionTab = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcross;

                }

                // Single-rate tables move down, or out of the grid from the last row.
                if (dg.Cols[e.Col].Name == "KursSredni")
                {
                    if (dg.Row < dg.Rows.Count - 1)
                    {
                        dg.KeyActionEnter = C1.Win.C1FlexGrid.KeyActionEnum.MoveDown;
                        dg.KeyActionTab = C1.Win.C1FlexGrid.KeyActionEnum.MoveDown;
                    }
                    else
                    {
                        dg.KeyActionEnter = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcrossOut;
                        dg.KeyActionTab = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcrossOut;
                    }
                }
            }
            catch
            {
            }
        }

        private void dg_LeaveEdit(object sender, C1.Win.C1FlexGrid.RowColEventArgs e)
        {
        }

        /// <summary>
        /// An unparsable cell leaves kurs at its earlier value, which dg_AfterEdit would then
        /// restore.
        /// </summary>
        private void dg_BeforeEdit(object sender, C1.Win.C1FlexGrid.RowColEventArgs e)
        { 
            try
            {
                kurs = Decimal.Parse(dg[e.Row, e.Col].ToString());
            }
            catch
            {
            }
        }

        /// <summary>
        /// Shared notice shown by OK, cancel and the server button while wait is set.
        /// </summary>
        private void Wait()
        {
            OknaDialogowe.AsteriskSzablon("Trwa pobieranie kursów walut z internetu. Proszę czekać", "Uwaga!", this);
        }

        private void dg_Enter(object sender, EventArgs e)
        {
            // SupressKeyEvents stays set while the grid has focus and is cleared in dg_Leave; an
            // editable current column then opens its editor at once.
            infraFormExtender1.SupressKeyEvents = true;
            try
            {
                if (dg.Cols[dg.Col].AllowEditing)
                    dg.StartEditing();
            }
            catch { }
        }

        private void dg_Leave(object sender, EventArgs e)
        {
            infraFormExtender1.SupressKeyEvents = false;
        }

        private void dg_StartEdit(object sender, C1.Win.C1FlexGrid.RowColEventArgs e)
        {

        }


        private void dtpDataDo_ValueChanged(object sender, EventArgs e)
        {
            // The picker is visible only when rodzTab is neither '1' nor '2'; then its value goes
            // into DataObDo of every row.
            if (dtpDataDo.Visible)
            {
                foreach (DSXTabKursowWalutDM.XTabKursowWalutRow row in ds.XTabKursowWalut.Rows)
                {
                    row.DataObDo = dtpDataDo.Value;
                }
            }
        }

        private void dg_AfterRowColChange(object sender, C1.Win.C1FlexGrid.RangeEventArgs e)
        {
            try
            {
                // Every move to an editable column opens its editor; errors from StartEditing are
                // ignored.
                if (dg.Cols[e.NewRange.c1].AllowEditing)
                    dg.StartEditing();
            }
            catch { }
        }

        private void FrmXTabKursowWalutDM_Shown(object sender, EventArgs e)
        {
            // Selects the table number again once the form is visible.
            txtNumerTabeli.Select();
        }

        private void FrmXTabKursowWalutDM_Load(object sender, EventArgs e)
        {

        }
    }
}
