/*
 * Shows a grid of tables to copy and copies them one by one on a BackgroundWorker while the modal
 * form stays open. KopiujTabele fills listaTabel with waiting, finished and failed entries, binds
 * it to the grid and calls ShowDialog, whose Load handler starts the worker. The worker updates
 * each entry's status, description and exception, and its progress events refresh the bar and grid
 * on the UI thread. The completion handler settles leftover rows and turns the cancel button into
 * a close button. Failed rows that keep an inner exception show their description as a link that
 * opens an error dialog.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using Infra.Standardy;
using C1.Win.C1FlexGrid;
using Infra.KP.OkresyObrachunkowe.KlasyUlotne;
using Infra.KP.Properties;



namespace Infra.KP.OkresyObrachunkowe
{
    internal partial class FrmKPXOkresyModulyKopiowanieTabel : Form
    {
        /// <summary>
        /// These strings are both the Status values stored in each entry and the keys of the Status
        /// column ImageMap, so a status without a key here gets no icon.
        /// </summary>
        private const string StatusOczekuje = "Oczekuję";
        private const string StatusZakonczono = "Zakonczono";
        private const string StatusBlad = "Błąd";
        private const string StatusKopiowanie = "Kopiowanie";
        private const string StatusAnulowano = "Anulowano";


        /// <summary>
        /// Names of the grid styles created in the constructor; flexGrid_OwnerDrawCell applies them
        /// to the Opis cell of rows that hold an exception.
        /// </summary>
        private const string StylHiperlacze = "Hiperlacze";

        private const string StylHiperlaczeAktywne = "HiperlaczeAktywne";


        /// <summary>
        /// Shared by the UI thread and the worker thread: the worker changes entries while the grid
        /// reads them on refresh, and list order matches the DataIndex that the mouse handlers use.
        /// </summary>
        private List<StatusKopiowaniaTabeli> listaTabel = new List<StatusKopiowaniaTabeli>();

        private CntrlKPOkresyObrachunkowe cntrl;

        private int okresO;

        private int popOkres;

        /// <summary>
        /// Divisor for progress percentages; it counts only waiting and failed tables, because
        /// finished ones are skipped. It is zero only when every row is finished, and then every
        /// row is skipped, so no division happens.
        /// </summary>
        private int liczbaTabelDoSkopiowania;

        /// <summary>
        /// Starts true and is cleared by any caught copy error, a cancellation or a worker error;
        /// KopiujTabele returns it after the dialog closes.
        /// </summary>
        private bool skopiowanoWszystkieTabele = true;


        public FrmKPXOkresyModulyKopiowanieTabel(CntrlKPOkresyObrachunkowe cntrl)
        {
            this.InitializeComponent();
            // Setting CancelButton in the designer turns the button's DialogResult back to Cancel,
            // which would close the modal dialog while copying runs; btnAnuluj_Click cancels first.
            this.btnAnuluj.DialogResult = DialogResult.None;
            this.cntrl = cntrl;
            var statusy = new Dictionary<string, object>()
                              {
                                  {StatusOczekuje, Infra.KP.Properties.Resources.Progress},
                                  {StatusKopiowanie, Infra.KP.Properties.Resources.gear_2},
                                  {StatusZakonczono, Infra.KP.Properties.Resources.OK},
                                  {StatusBlad, Infra.KP.Properties.Resources.Critical},
                                  {StatusAnulowano, Infra.KP.Properties.Resources.Alert}

                              };
            this.flexGrid.Cols["Status"].ImageMap = statusy;
            // This LinkLabel is used only to read the system link colours for the two hyperlink
            // styles.
            var pom = new LinkLabel();
            var stylHiperlacze = this.flexGrid.Styles.Add(StylHiperlacze);
            stylHiperlacze.Font = new Font(this.flexGrid.Font, FontStyle.Underline);
            stylHiperlacze.ForeColor = pom.LinkColor;
            var stylHiperlaczeAktywne = this.flexGrid.Styles.Add(StylHiperlaczeAktywne);
            stylHiperlaczeAktywne.Font = new Font(this.flexGrid.Font, FontStyle.Underline);
            stylHiperlaczeAktywne.ForeColor = pom.ActiveLinkColor;

        }

        private void FrmKPXOkresyModulyKopiowanieTabel_Load(object sender, EventArgs e)
        {

            // The worker starts here, inside ShowDialog, so listaTabel is already filled and bound
            // when DoWork walks it.
            this.bgwKopiowanie.RunWorkerAsync();

        }

        /// <summary>
        /// Blocks until the dialog closes. Example: 3 tables to copy, 2 finished and 1 failed give
        /// 6 rows and a divisor of 4.
        /// </summary>
        internal bool KopiujTabele(FENLANIXTabelaDoKopiowania[] doSkopiowania,
                FENLANIXTabelaDoKopiowania[] zakonczone, FENLANIXTabelaDoKopiowania[] bledne, int okresO, int popOkres, IWin32Window oknoRodzica)
        {
            this.okresO = okresO;
            this.popOkres = popOkres;
            this.liczbaTabelDoSkopiowania = doSkopiowania.Length + bledne.Length;
            foreach (var t in doSkopiowania)
            {
                this.listaTabel.Add(new StatusKopiowaniaTabeli(t, StatusOczekuje));
            }
            foreach (var t in zakonczone)
            {
                this.listaTabel.Add(new StatusKopiowaniaTabeli(t, StatusZakonczono));
            }
            foreach (var t in bledne)
            {
                this.listaTabel.Add(new StatusKopiowaniaTabeli(t, StatusBlad));
            }
            this.bds.DataSource = this.listaTabel;
            this.bds.ResetBindings(false);
            this.ShowDialog(oknoRodzica);

            return skopiowanoWszystkieTabele;
        }

        private void bgwKopiowanie_DoWork(object sender, DoWorkEventArgs e)
        {
            var enumerator = this.listaTabel.GetEnumerator();
            var operacjaId = 0;
            // Cancellation is checked only between tables, so a copy that is already running
            // always finishes.
            while (enumerator.MoveNext() && !this.bgwKopiowanie.CancellationPending)
            {
                var ifor = enumerator.Current;
                // Finished rows are skipped without advancing operacjaId, while failed rows are
                // copied again.
                if (ifor.Status == StatusZakonczono)
                {
                    continue;
                }
                ifor.Status = StatusKopiowanie;
                // Reporting before the copy redraws the grid with the gear icon. With divisor 4,
                // after two tables the bar shows 2*100/4 = 50.
                this.bgwKopiowanie.ReportProgress(operacjaId * 100 / this.liczbaTabelDoSkopiowania);
                try
                {
                    var liczbaKopiowanych = ifor.Tabela.KopiujTabele(this.popOkres, this.okresO, this.cntrl);
                    ifor.Status = StatusZakonczono;
                    ifor.Opis = $"Skopiowano {liczbaKopiowanych} rekordów";
                }
                catch (DataException exc)
                {
                    this.skopiowanoWszystkieTabele = false;
                    ifor.Status = StatusBlad;
                    ifor.Wyjatek = exc.InnerException;
                    ifor.Opis = "Błąd kopiowania";
                    this.cntrl.ZapiszRaportNieudaneKopiowanie(this.okresO, exc.Message);
                    
                }
                operacjaId++;
                this.bgwKopiowanie.ReportProgress(operacjaId * 100 / this.liczbaTabelDoSkopiowania);
            }
            // If cancellation was requested during the last table, the run still ends in the
            // cancelled branch.
            e.Cancel = this.bgwKopiowanie.CancellationPending;
        }

        private void bgwKopiowanie_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // Stays within 0..100 because operacjaId never exceeds the number of waiting and
            // failed rows.
            this.pbPostep.Value = e.ProgressPercentage;
            this.flexGrid.Refresh();
        }

        private void bgwKopiowanie_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Only rows still waiting become cancelled; rows that already failed or finished keep
            // their state.
            if (e.Cancelled)
            {
                this.skopiowanoWszystkieTabele = false;
                this.lblStatus.Text = @"Anulowano kopiowanie";
                foreach (var ifor in this.listaTabel)
                {
                    if (ifor.Status == StatusOczekuje)
                    {
                        ifor.Status = StatusAnulowano;
                    }
                }
                this.flexGrid.Refresh();
            }
            else if (e.Error != null)
            {
                this.skopiowanoWszystkieTabele = false;
                this.lblStatus.Text = @"Błąd kopiowania";
                foreach (var ifor in this.listaTabel)
                {
                    if (ifor.Status == StatusKopiowanie)
                    {
                        ifor.Status = StatusBlad;
                        ifor.Opis = "Błąd kopiowania";
                    }
                }
                this.flexGrid.Refresh();
            }
            else
            {
                this.lblStatus.Text = @"Kopiowanie zakończone";
            }
            // From now on the worker is not busy, so btnAnuluj_Click closes the form.
            this.btnAnuluj.Text = @"&Zamknij";
        }

        private void btnAnuluj_Click(object sender, EventArgs e)
        {
            // With ControlBox off, this button and Escape are the only ways out. While copying, a
            // click only requests cancellation and the form stays open until a later click.
            if (this.bgwKopiowanie.IsBusy)
            {
                this.lblStatus.Text = @"Trwa anulowanie...";
                this.bgwKopiowanie.CancelAsync();
            }
            else
            {
                this.Close();
            }
        }


        private void flexGrid_MouseMove(object sender, MouseEventArgs e)
        {
            // The hand cursor appears only over the measured width of the Opis text, not the whole
            // cell, and only for rows that hold an exception.
            var htInfo = this.flexGrid.HitTest(e.X, e.Y);
            var hiperlacze = false;
            if (htInfo.Type == HitTestTypeEnum.Cell)
            {
                // DataIndex maps a grid row to a listaTabel index; it is negative for the header
                // row, which the check below skips.
                var dataIndex = this.flexGrid.Rows[htInfo.Row].DataIndex;
                var kol = this.flexGrid.Cols["Opis"].Index == htInfo.Column;
                if (dataIndex >= 0 && kol)
                {
                    var statusKopiowania = this.listaTabel[dataIndex];
                    if (statusKopiowania.Wyjatek != null)
                    {
                        using (var g = this.flexGrid.CreateGraphics())
                        {
                            var cr = this.flexGrid.GetCellRect(htInfo.Row, htInfo.Column, false);
                            var width = (int)g.MeasureString(statusKopiowania.Opis, this.flexGrid.Font).Width;
                            if (e.X - cr.Left <= width)
                            {
                                hiperlacze = true;
                            }
                        }
                    }
                }
            }
            this.Cursor = hiperlacze ? Cursors.Hand : Cursors.Default;
        }

        private void flexGrid_MouseClick(object sender, MouseEventArgs e)
        {
            // Depends on the cursor set by MouseMove, so the column and exception are not checked
            // again here.
            if (this.Cursor == Cursors.Hand)
            {
                var htInfo = this.flexGrid.HitTest(e.X, e.Y);
                if (htInfo.Type == HitTestTypeEnum.Cell)
                {
                    var dataIndex = this.flexGrid.Rows[htInfo.Row].DataIndex;
                    if (dataIndex >= 0)
                    {
                        var statusKopiowania = this.listaTabel[dataIndex];
                        var tlumaczenie = TlumaczWyjatkow.DajTlumaczenie(statusKopiowania.Wyjatek);
                        string komunikat;
                        var szczegoly = string.Empty;
                        // A known error shows its translated message and the table names, joined
                        // by a newline only when both exist. An unknown error shows the
                        // exception's own message.
                        if (tlumaczenie.RodzajBledu != RodzajBleduDanych.Nieznany)
                        {
                            komunikat = tlumaczenie.Wiadomosc;
                            if (!string.IsNullOrEmpty(tlumaczenie.TabelaGlowna))
                            {
                                szczegoly = @"Tabela główna: " + tlumaczenie.TabelaGlowna;
                                if (!string.IsNullOrEmpty(tlumaczenie.TabelaPowiazana))
                                {
                                    szczegoly += Environment.NewLine;
                                }
                            }
                            if (!string.IsNullOrEmpty(tlumaczenie.TabelaPowiazana))
                            {
                                szczegoly += @"Tabela powiązana: " + tlumaczenie.TabelaPowiazana;
                            }

                        }
                        else
                        {
                            komunikat = @"Nieznany błąd";
                            szczegoly = statusKopiowania.Wyjatek.Message;
                        }
                        OknaDialogowe.ErrorSzablon(komunikat, "Błąd kopiowania tabeli", szczegoly, this, statusKopiowania.Wyjatek);
                    }
                }
            }
        }


        private void flexGrid_OwnerDrawCell(object sender, OwnerDrawCellEventArgs e)
        {
            var dataIndex = this.flexGrid.Rows[e.Row].DataIndex;
            var kol = this.flexGrid.Cols["Opis"].Index == e.Col;
            // The DataIndex test comes before the list lookup, so fixed rows never index
            // listaTabel. The pressed style is used while the hand cursor shows and the left
            // button is down.
            if (dataIndex >= 0 && kol && this.listaTabel[dataIndex].Wyjatek != null)
            {
                if (this.Cursor == Cursors.Hand && Control.MouseButtons == MouseButtons.Left)
                {
                    e.Style = this.flexGrid.Styles[StylHiperlaczeAktywne];
                }
                else
                {
                    e.Style = this.flexGrid.Styles[StylHiperlacze];
                }
            }

        }

    }

}
