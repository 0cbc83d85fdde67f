using C1.Win.C1FlexGrid;
using Infra.Standardy;
using Infra.GarmeTor.OkresyObrachunkowe.KlasyUlotne;
using Infra.Bezpieczenstwo;
using Infra.GarmeTor.Properties;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Infra.GarmeTor.OkresyObrachunkowe
{
    /// <summary>
    /// Formularz kopiowania tabel danych firmy z poprzedniego okresu obrachunkowego do nowo otwieranego
    /// </summary>
    internal partial class FrmGarmeTorOkresyModulyKopiowanieTabel : Form
    {
        #region Stan obiektu

        /// <summary> Kontroler okresów obrachunkowych używany do otwierania nowego okresu </summary>
        private CntrlOkresyObrachunkowe cntrl;

        /// <summary> Identyfikator nowego okresu, do którego będzie zachodziło kopiowanie </summary>
        private int okresO;

        /// <summary> Identyfikator poprzedniego okresu obrachunkowego </summary>
        private int popOkres;

        /// <summary> Lista kopiowanych danych </summary>
        private List<StatusKopiowaniaTabeli> listaTabel = new List<StatusKopiowaniaTabeli>();

        /// <summary> Liczba wszystkich tabel do skopiowania </summary>
        private int liczbaTabelDoSkopiowania;

        /// <summary> Znacznik określający, czy udało się skopiować wszystkie tabele </summary>
        private bool skopiowanoWszystkieTabele = true;

        #endregion


        #region Stałe - statusy kopiowania tabel

        /// <summary>
        /// These status texts are also the keys of the status column's ImageMap, so changing one
        /// text changes which picture is shown for it.
        /// </summary>
        private const string StatusOczekuje = "Oczekuję";
        private const string StatusZakonczono = "Zakonczono";
        private const string StatusBlad = "Błąd";
        private const string StatusKopiowanie = "Kopiowanie";
        private const string StatusAnulowano = "Anulowano";

        /// <summary>
        /// These style names link the styles made in the constructor with their use in
        /// flexGrid_OwnerDrawCell.
        /// </summary>
        private const string StylHiperlacze = "Hiperlacze";
        private const string StylHiperlaczeAktywne = "HiperlaczeAktywne";
        
        #endregion
        

        #region Konstruktory i destruktory

        /// <summary>
        /// Tworzy instancję obiektu jako okna nadrzędnego inne okna
        /// </summary>
        /// <param name="cntrl">Kontroler wywołujący powyższy formularz</param>
        public FrmGarmeTorOkresyModulyKopiowanieTabel(CntrlOkresyObrachunkowe cntrl)
            : base()
        {
            InitializeComponent();
            // Setting CancelButton in the designer turns the button's DialogResult back to Cancel,
            // which would close the modal dialog while copying runs; btnAnuluj_Click cancels first.
            btnAnuluj.DialogResult = DialogResult.None;
            this.cntrl = cntrl;

            //Przypisanie grafik do kolumny stanu
            Dictionary<string, object> dicStatus = new Dictionary<string, object>();
            // Every status the code assigns needs an entry here, or that row shows no icon.
            dicStatus.Add(StatusOczekuje, Resources.Progress);
            dicStatus.Add(StatusKopiowanie, Resources.gear_2);
            dicStatus.Add(StatusZakonczono, Resources.OK);
            dicStatus.Add(StatusBlad, Resources.Critical);
            dicStatus.Add(StatusAnulowano, Resources.Alert);
            flexGrid.Cols["Status"].ImageMap = dicStatus;

            //Używam dymka po najechaniu na jakiś opis w celu pokazania wyjątku - dlaczego proces zakończył się błędem
            //przy tej okazji definiuję jeszcze dodatkowe style w gridzie
            //LinkLabel wykorzystuję tylko do pobrania wartości właściwości LinkColor i ActiveLinkColor
            LinkLabel ll = new LinkLabel();
            CellStyle stHiperlacze = flexGrid.Styles.Add(StylHiperlacze);
            stHiperlacze.Font = new Font(flexGrid.Font, FontStyle.Underline);
            stHiperlacze.ForeColor = ll.LinkColor;
            CellStyle stHiperlaczeAktywne = flexGrid.Styles.Add(StylHiperlaczeAktywne);
            stHiperlaczeAktywne.Font = new Font(flexGrid.Font, FontStyle.Underline);
            stHiperlaczeAktywne.ForeColor = ll.ActiveLinkColor;
        }

        #endregion


        #region FrmOtwieranieOkresu - zdarzenia
        /// <summary>
        /// Copying starts as soon as the form loads. KopiujTabele must therefore fill listaTabel
        /// before ShowDialog.
        /// </summary>
        private void FrmKPXOkresyModulyKopiowanieTabel_Load(object sender, EventArgs e)
        {
            //START Kopiowania
            bgwKopiowanie.RunWorkerAsync();
        }
        #endregion

        /// <summary>
        /// Pokazuje formularz w celu wizualizacji postępów kopiowania przekazanych tabel
        /// </summary>
        /// <param name="doSkopiowania">Tabele, które trzeba będzie skopiować</param>
        /// <param name="zakonczone">Tabelę, które zostały skopiowane w poprzednim uruchomieniu JXiInstall.exe</param>
        /// <param name="bledne">Tabele, których kopiowanie zakończyło się błędem</param>
        /// <param name="okresO">Identyfikator okresu obrachunkowego, do którego trwa kopiowanie danych startowych</param>
        /// <param name="popOkres">Identyfikator poprzedniego okresu obrachunkowego, z którego danych trzeba będzie skorzystać</param>
        /// <param name="oknoRodzica">Okno, które ma być rodzicem tego okna</param>
        /// <returns>True jeżeli kopiowanie zakończy się poprawnie dla wszystkich tabel</returns>
        internal bool KopiujTabele(GarmeTorTabelaDoKopiowania[] doSkopiowania, GarmeTorTabelaDoKopiowania[] zakonczone, GarmeTorTabelaDoKopiowania[] bledne, int okresO, int popOkres, IWin32Window oknoRodzica)
        {
            this.okresO = okresO;
            this.popOkres = popOkres;
            // Tables already finished in an earlier run are left out of the progress total. Failed
            // ones are counted, because the worker copies them again. Example: 3 waiting, 2
            // finished and 1 failed give a total of 4.
            this.liczbaTabelDoSkopiowania = doSkopiowania.Length + bledne.Length;

            // The order of the rows is the order in which they are processed: waiting tables
            // first, then finished ones, then failed ones.
            foreach (GarmeTorTabelaDoKopiowania tabela in doSkopiowania)
            {
                listaTabel.Add(new StatusKopiowaniaTabeli(tabela, StatusOczekuje));
            }
            foreach (GarmeTorTabelaDoKopiowania tabela in zakonczone)
            {
                listaTabel.Add(new StatusKopiowaniaTabeli(tabela, StatusZakonczono));
            }
            foreach (GarmeTorTabelaDoKopiowania tabela in bledne)
            {
                listaTabel.Add(new StatusKopiowaniaTabeli(tabela, StatusBlad));
            }
            // ResetBindings makes the grid pick up the list, which was filled after the binding
            // source was created.
            bds.DataSource = listaTabel;
            bds.ResetBindings(false);

            // This is a modal call, so the result is read only after the user closes the dialog.
            this.ShowDialog(oknoRodzica);
            return skopiowanoWszystkieTabele;
        }

        #region BackgroundWorker - metody

        /// <summary>
        /// Proces roboczy do kopiowania wybranych wcześniej tabel
        /// </summary>
        private void bgwKopiowanie_DoWork(object sender, DoWorkEventArgs e)
        {
            // This runs on the worker thread. It changes the row objects in place, and the grid
            // shows the changes only when ProgressChanged refreshes it.
            IEnumerator<StatusKopiowaniaTabeli> enT = listaTabel.GetEnumerator();
            int skopiowano = 0;
            // Cancellation is checked only between tables. A copy that has already started always
            // runs to its end.
            while (enT.MoveNext() && !bgwKopiowanie.CancellationPending)
            {
                StatusKopiowaniaTabeli skt = enT.Current;
                // Every row that is not finished is copied again, including rows loaded with the
                // error status.
                if (skt.Status != StatusZakonczono)
                {
                    skt.Status = StatusKopiowanie;
                    //Zgłoszenie postępu - jaki procent został już skopiowany danych
                    bgwKopiowanie.ReportProgress(skopiowano * 100 / liczbaTabelDoSkopiowania);

                    string wyjatek = "";
                    // The copy reports failure through the text in wyjatek, not by throwing. An
                    // empty string means success.
                    int rezultat = skt.Tabela.KopiujTabele(popOkres, okresO, out wyjatek);
                    skt.Status = StatusZakonczono;

                    // -999 is the marker KopiujTabele returns for the installation-data entry, not
                    // a record count.
                    if (rezultat == -999)
                    {
                        skt.Opis = "Utworzono dane instalacyjne";
                    }
                    else
                    {
                        skt.Opis = string.Format("Skopiowano {0} rekordów", rezultat);
                    }

                    // The error is checked after the description is set, so it overrides both the
                    // status and the description. The row then shows an error even if some records
                    // were copied.
                    if (wyjatek != "")
                    {
                        skopiowanoWszystkieTabele = false;
                        skt.Status = StatusBlad;
                        skt.Wyjatek = wyjatek;
                        skt.Opis = "Błąd kopiowania";
                    }

                    // Example: with a total of 4, after the second table this reports 2*100/4 =
                    // 50.
                    skopiowano++;
                    //Zgłoszenie postępu - jaki procent został już skopiowany danych
                    bgwKopiowanie.ReportProgress(skopiowano * 100 / liczbaTabelDoSkopiowania);
                }
            } //W tym miejscu procedura anulowana lub wszystkie tabele już zostały przetworzone

            // This sets e.Cancelled for RunWorkerCompleted, which then marks the rows that were
            // never started.
            e.Cancel = bgwKopiowanie.CancellationPending;
        }

        /// <summary>
        /// Uaktualnienie pola obrazującego procent zrealizowanego zadania przez bgwKopiowanie
        /// </summary>
        private void bgwKopiowanie_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // This handler runs on the UI thread, so it may touch controls and repaint the rows
            // changed by the worker.
            pbPostep.Value = e.ProgressPercentage;
            flexGrid.Refresh();
        }

        private void bgwKopiowanie_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // On cancel, only rows still waiting become "cancelled". Rows that were finished or
            // failed keep their status.
            if (e.Cancelled)
            {
                skopiowanoWszystkieTabele = false;
                lblStatus.Text = "Anulowano kopiowanie";
                foreach (StatusKopiowaniaTabeli skt in listaTabel)
                {
                    if (skt.Status == StatusOczekuje)
                    {
                        skt.Status = StatusAnulowano;
                    }
                }
                flexGrid.Refresh();
            }
            else if (e.Error != null)
            {
                skopiowanoWszystkieTabele = false;
                lblStatus.Text = "Błąd kopiowania";
                foreach (StatusKopiowaniaTabeli skt in listaTabel)
                {
                    if (skt.Status == StatusKopiowanie)
                    {
                        skt.Status = StatusBlad;
                        skt.Opis = "Błąd kopiowania";
                    }
                }
                flexGrid.Refresh();
            }
            else
            {
                lblStatus.Text = "Kopiowanie zakończone";
            }
            // After the worker ends, the same button closes the form instead of cancelling.
            btnAnuluj.Text = "&Zamknij";
        }

        #endregion


        #region Zdarzenia

        private void btnAnuluj_Click(object sender, EventArgs e)
        {
            // While copying is running, the button asks the worker to stop and leaves the form
            // open. A closed dialog would hide copying that is still in progress.
            if (bgwKopiowanie.IsBusy)
            {
                lblStatus.Text = "Trwa anulowanie...";
                bgwKopiowanie.CancelAsync();
            }
            else
            {
                this.Close();
            }
        }

        private void flexGrid_MouseMove(object sender, MouseEventArgs e)
        {
            HitTestInfo hti = flexGrid.HitTest(e.X, e.Y);
            bool ustawKursorRaczka = false;
            if (hti.Type == HitTestTypeEnum.Cell)
            {
                int dataIndex = flexGrid.Rows[hti.Row].DataIndex;
                // The hand cursor appears only over the description column of a data row that has
                // error text. DataIndex is negative for the header row.
                bool isOpisCol = flexGrid.Cols["Opis"].Index == hti.Column;
                if (dataIndex >= 0 && isOpisCol)
                {
                    StatusKopiowaniaTabeli skt = listaTabel[dataIndex];
                    if (skt.Wyjatek != null)
                    {
                        //Muszę ustalić, czy kursor myszy znajduje się w obrębie tekstu opisu --> jeżeli tak, to ustawiam kursor na "rączkę"
                        using (Graphics g = flexGrid.CreateGraphics())
                        {
                            Rectangle cr = flexGrid.GetCellRect(hti.Row, hti.Column, false);
                            // The width of the description text is measured, so only a pointer
                            // over the text, not the empty part of the cell, counts as over the
                            // link.
                            int szer = (int)g.MeasureString(skt.Opis, flexGrid.Font).Width;
                            if (e.X - cr.Left <= szer)
                            {
                                ustawKursorRaczka = true;
                            }
                        }
                    }
                }
            }
            Cursor = ustawKursorRaczka ? Cursors.Hand : Cursors.Default;
        }

        private void flexGrid_MouseClick(object sender, MouseEventArgs e)
        {
            // The click handler relies on the cursor set in flexGrid_MouseMove. A hand cursor
            // means the pointer was over a description that has error text.
            if (Cursor == Cursors.Hand)
            {
                HitTestInfo hti = flexGrid.HitTest(e.X, e.Y);
                if (hti.Type == HitTestTypeEnum.Cell)
                {
                    int dataIndex = flexGrid.Rows[hti.Row].DataIndex;
                    if (dataIndex >= 0)
                    {
                        StatusKopiowaniaTabeli skt = listaTabel[dataIndex];
                        // This opens the error details window with the collected error text of the
                        // clicked row.
                        OknaDialogowe.ErrorSzablon("Błąd kopiowania tabeli", StatusBlad, skt.Wyjatek, this, new Exception(""));
                    }
                }
            }
        }

        /// <summary>
        /// The grid uses owner-draw mode only to swap in the link styles. The cell is still painted
        /// by the grid itself.
        /// </summary>
        private void flexGrid_OwnerDrawCell(object sender, OwnerDrawCellEventArgs e)
        {
            int dataIndex = flexGrid.Rows[e.Row].DataIndex;
            bool isOpisCol = flexGrid.Cols["Opis"].Index == e.Col;
            if (dataIndex >= 0 && isOpisCol && listaTabel[dataIndex].Wyjatek != null)
            {
                // The active link colour is shown while the left button is held down over a link.
                if (Cursor == Cursors.Hand && Control.MouseButtons == MouseButtons.Left)
                {
                    e.Style = flexGrid.Styles[StylHiperlaczeAktywne];
                }
                else
                {
                    e.Style = flexGrid.Styles[StylHiperlacze];
                }
            }
        }
        #endregion
    }
}
