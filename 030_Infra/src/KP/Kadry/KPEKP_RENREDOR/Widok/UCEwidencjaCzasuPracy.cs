/*
 * A Windows Forms user control that shows and edits one contract's working-time records for a
 * single month in a bound grid. Setting Umowa or RokMiesiac reloads the data through
 * ICntrlHarmonogramy, unless AutoodswiezanieDanych is off, and then raises the matching change
 * event. The reload also stores whether the month is open, and that value, the work mode and the
 * chosen contract decide which buttons are enabled. Most button handlers first make sure the
 * calendar norms have the required start hours, then open a dialog or a progress window, save
 * through the controller and reload the grid. Grid drawing handlers stripe rows by day and rewrite
 * some cell texts and margins.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Infra.Bezpieczenstwo;
using Infra.Formy;
using Infra.KP.Dziedzinowa;
using Infra.KP.Kadry.KPEKP.Logika;
using Infra.KP.Kadry.KPEKP.Model;
using Infra.KP.Properties;
using Infra.Standardy;
using Infra.Testy;
using Infra.Typy;
using Infra.GarmeTor.XKP.Kalendarze.KPSlKalendarze;
using Infra.GarmeTor.XKP.StrukturyDanychKP;
using C1.Win.C1FlexGrid;
using C1.Win.C1List;
using Infra.KP.Kadry;

namespace Infra.KP.Kadry.KPEKP_RENREDOR.Widok
{
    public class UCEwidencjaCzasuPracy : UserControl
    {

        #region Pola

        /// <summary>
        /// Czy autoodswiezanie danych jest wlaczone
        /// </summary>
        private bool autoodswiezanieDanych = true;

        /// <summary>
        /// Whether the month is open for the current contract; OdswiezDane sets it after a
        /// successful load and WlaczWylaczPrzyciski reads it to enable month closing. It starts
        /// false, so closing stays disabled until data has been loaded.
        /// </summary>
        private bool czyOtwarta;

        /// <summary>
        /// Shows notes on grid cells built from the two absence columns; it is created once in the
        /// constructor.
        /// </summary>
        private CellNoteManager cnmAbsencje;

        /// <summary>
        /// Left margins of the Normal and Alternate styles as set by the designer, saved in the
        /// constructor so OwnerDrawCell can put them back before it changes a margin for one cell.
        /// </summary>
        private int domyslnyMarginesLewoStylNormal;
        private int domyslnyMarginesLewoStylAlt;

        /// <summary>
        /// Uprawnienia
        /// </summary>
        private Uprawnienia upr;

        /// <summary>
        /// The month, contract and mode that drive loading and button state; they are changed
        /// through the public properties so that reloading and events follow.
        /// </summary>
        private RokMiesiac rokMiesiac;
        private UmowaIdentyfikator umowaId;
        private TrybPracyOknaEnum trybPracy;

        #endregion

        #region Konstruktory i destruktory

        /// <summary>
        /// InitializeComponent must run first, because the saved margins and the note manager read
        /// the grid and the dataset it creates.
        /// </summary>
        public UCEwidencjaCzasuPracy()
        {
            InitializeComponent();

            domyslnyMarginesLewoStylNormal = dgKartaCzasuPracy.Styles.Normal.Margins.Left;
            domyslnyMarginesLewoStylAlt = dgKartaCzasuPracy.Styles.Alternate.Margins.Left;

            DodajCellNoteManagery();
        }

        #endregion

        #region Interfejs publiczny

        #region Zdarzenia

        #region INFRA

        [Category("Infra")]
        public event EventHandler RokMiesiacChanged;

        [Category("Infra")]
        public event EventHandler UmowaChanged;

        [Category("Infra")]
        public event EventHandler OdswiezonoDane;

        #endregion

        #endregion

        #region Wlasciwosci

        #region Widoczne

        #region INFRA

        [Browsable(false)]
        public Uprawnienia Uprawnienia
        {
            get { return upr; }
            set { upr = value; }
        }

        /// <summary>
        /// Raised after any reload, so handlers see the new month's data; setting an equal value
        /// does nothing.
        /// </summary>
        [Browsable(false)]
        public RokMiesiac RokMiesiac
        {
            get { return rokMiesiac; }
            set
            {
                if (!rokMiesiac.Equals(value))
                {
                    rokMiesiac = value;
                    if (AutoodswiezanieDanych)
                    {
                        OdswiezDane();
                    }
                    OnRokMiesiacChanged();
                }
            }
        }

        [Browsable(false)]
        public UmowaIdentyfikator Umowa
        {
            get { return umowaId; }
            set
            {
                // Treats null to null as no change; any other difference stores the value, reloads
                // when auto refresh is on, and raises UmowaChanged.
                if (umowaId == null && value != null || umowaId != null && (!umowaId.Equals(value)))
                {
                    umowaId = value;
                    if (AutoodswiezanieDanych)
                    {
                        OdswiezDane();
                    }
                    OnUmowaChanged();
                }
            }
        }

        /// <summary>
        /// Czy automatycznie odswiezac dane przy zmienie wlasciwosci filtrujacych
        /// </summary>
        [Category("Infra")]
        [DefaultValue(true)]
        [Description("Czy automatycznie odswiezac dane przy zmienie wlasciwosci filtrujacych.")]
        public bool AutoodswiezanieDanych
        {
            get { return autoodswiezanieDanych; }
            set { autoodswiezanieDanych = value; }
        }

        /// <summary>
        /// Tryb pracy kontrolki
        /// </summary>
        [Category("Infra")]
        [DefaultValue(TrybPracyOknaEnum.Edycja)]
        [Description("Tryb pracy kontrolki.")]
        public TrybPracyOknaEnum TrybPracy
        {
            get { return trybPracy; }
            set
            {
                if (value != trybPracy)
                {
                    trybPracy = value;
                    WlaczWylaczPrzyciski();
                }

            }
        }

        #endregion

        #endregion

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public DSHarmonogramy.KPCzPEwidRow WybranyWiersz
        {
            // Returns the data row behind the binding source's current position, or null when the
            // grid has no current row, for example after a reload with no records.
            get
            {
                if (bdsKartaCzasuPracy.Current != null)
                {
                    return ((DataRowView)bdsKartaCzasuPracy.Current).Row as DSHarmonogramy.KPCzPEwidRow;
                }
                return null;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public DSHarmonogramy.KPCzPEwidDataTable DataTable
        {
            // Exposes the table the grid is bound to, so changes made to it appear in the grid.
            get
            {
                return ds.KPCzPEwid;
            }
        }

        #endregion

        #region Metody

        /// <summary>
        /// Reloads the table for the current contract and month and keeps the selection on the same
        /// day where possible.
        /// </summary>
        public void OdswiezDane()
        {
            // The date must be read before Clear, because clearing the table removes the current
            // row.
            DSHarmonogramy.KPCzPEwidRow wybranyWierszSPrzedPrzeladowaniem = WybranyWiersz;
            DateTime? dataWierszaDoWybraniaPoZaladowaniu = wybranyWierszSPrzedPrzeladowaniem == null ? (DateTime?)null : wybranyWierszSPrzedPrzeladowaniem.DataDD;

            ds.KPCzPEwid.Clear();
            // With no contract the table stays empty and only the buttons are updated, which turns
            // off editing and printing.
            if (umowaId != null)
            {
                var cntrl = IoC.DajObiekt<ICntrlHarmonogramy>();
                try
                {
                    cntrl.DajDaneEwidencjaCzasuPracy(ds.KPCzPEwid, umowaId, rokMiesiac);
                    // Stored for WlaczWylaczPrzyciski, which is called right after, so the close
                    // button matches the loaded month.
                    czyOtwarta = cntrl.CzyEwidencjaCzasuPracyOtwartaWMiesiacu(umowaId, rokMiesiac);
                    WlaczWylaczPrzyciski();
                    if (dataWierszaDoWybraniaPoZaladowaniu.HasValue)
                    {
                        WybierzWierszZDnia(dataWierszaDoWybraniaPoZaladowaniu.Value);
                    }
                }
                catch (Exception ex)
                {
                    // A load error is shown to the user and not rethrown, so OdswiezonoDane is
                    // still raised below.
                    OknaDialogowe.ErrorSzablon("Wystąpił błąd podczas pobierania danych.", "Błąd", ex);
                }
            }
            else
            {
                WlaczWylaczPrzyciski();
            }
            OnOdswiezonoDane();
        }

        /// <summary>
        /// Finds the first row whose DataDD equals the given date and makes it current; a day can
        /// have several rows, so the first of them is chosen.
        /// </summary>
        public void WybierzWierszZDnia(DateTime data)
        {
            int idx = 0;
            idx = bdsKartaCzasuPracy.Find(ds.KPCzPEwid.DataDDColumn.ColumnName, data);
            bdsKartaCzasuPracy.Position = idx;
        }

        #region Metody pochodne

        /// <summary>
        /// Raises the event only when there are subscribers; the On methods are virtual so a
        /// derived control can add its own handling.
        /// </summary>
        protected virtual void OnRokMiesiacChanged()
        {
            if (RokMiesiacChanged != null)
            {
                RokMiesiacChanged(this, EventArgs.Empty);
            }
        }

        protected virtual void OnUmowaChanged()
        {
            if (UmowaChanged != null)
            {
                UmowaChanged(this, EventArgs.Empty);
            }
        }

        protected virtual void OnOdswiezonoDane()
        {
            if (OdswiezonoDane != null)
            {
                OdswiezonoDane(this, EventArgs.Empty);
            }
        }

        #endregion

        #endregion

        #endregion

        #region Interfejs niepubliczny

        /// <summary>
        /// Informuje użytkownika o braku normy kalendarza bez godziny rozpoczęcia pierwszej zmiany i oferuje uzupełnienie danych
        /// </summary>
        private bool UzupelnijNormyBezWymaganychGodzinRozp()
        {
            try
            {
                ICntrlHarmonogramy cntrl = IoC.DajObiekt<ICntrlHarmonogramy>();

                KPKanelNorOkresIdentyfikator[] normyBezGroz1Zm = cntrl.DajNormyKalendarzaBezGRoz1ZmGRozNoc(RokMiesiac.PoczatekMiesiaca, rokMiesiac.KoniecMiesiaca);
                if (normyBezGroz1Zm.Length != 0)
                {
                    if (MessageBox.Show("Wykonanie tej operacji wymaga podania godziny rozpoczęcia pierwszej zmiany i godziny rozpoczęcia pory nocnej w kaledarzu. Czy chcesz je teraz podać?", "Uwaga", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question) != DialogResult.Yes)
                    {
                        return false;
                    }
                    // Example: norms from calendars 1, 1 and 4 give two forms, the first one
                    // editing both norms of calendar 1.
                    var normyWgKalendarza = normyBezGroz1Zm.GroupBy(n => n.NrKal);
                    foreach (var normyWybranegoKalendarza in normyWgKalendarza)
                    {
                        using (FrmKPKalenNorOkresEdycja frm = new FrmKPKalenNorOkresEdycja(upr, normyWybranegoKalendarza.ToArray(), normyWybranegoKalendarza.Key))
                        {
                            // The form is told that both hours are required, so they must be
                            // filled before the form can be closed.
                            frm.WymaganaGodzinaRozp1Zm = true;
                            frm.WymaganaGodzinaRozpNoc = true;

                            string nazwaKalendarza = cntrl.DajNazweKalendarza(normyWybranegoKalendarza.Key);
                            frm.Text = frm.Text + " - kalendarz: " + normyWybranegoKalendarza.Key.ToString() + " " + nazwaKalendarza;

                            if (frm.ShowDialog(FindForm()) == DialogResult.Cancel)
                            {
                                return false;
                            }
                        }
                    }
                }
                
            }
            catch (Exception ex)
            {
                OknaDialogowe.ErrorSzablon("Wystąpił błąd podczas sprawdzania i / lub modyfikacji godziny rozpoczęcia pierszej zmiany lub godziny rozpoczęcia pory nocnej.", "Błąd", ex);
                return false;
            }
            return true;
        }
        
        /// <summary>
        /// Recomputes which buttons are enabled from the mode, the contract and the month state. It
        /// is called after every reload and on each mode change.
        /// </summary>
        private void WlaczWylaczPrzyciski()
        {
            var cntrl = IoC.DajObiekt<ICntrlHarmonogramy>();
            // Editing needs Edycja mode and a chosen contract; when there is no contract, the &&
            // below stops the controller queries from running.
            bool czyTrybEdycji = trybPracy == TrybPracyOknaEnum.Edycja && umowaId != null;
            btnOtworzMc.Enabled = czyTrybEdycji;
            btnZamknijMc.Enabled = czyTrybEdycji && czyOtwarta;
            btnDopisz.Enabled = czyTrybEdycji;
            btnZmien.Enabled = czyTrybEdycji;
            btnRozdzielnik.Enabled = czyTrybEdycji;
            btnUsun.Enabled = czyTrybEdycji;
            // Pick-up of time off is offered when the controller allows it for this year or for
            // the previous year; for a January 2024 month it checks 2023 and 2024.
            btnOdbiorWolnego.Enabled = czyTrybEdycji && (cntrl.CzyDostepyOdbiorWolnego(umowaId, rokMiesiac.Rok - 1) || cntrl.CzyDostepyOdbiorWolnego(umowaId, rokMiesiac.Rok));
            btnOdwolajWolne.Enabled = czyTrybEdycji && cntrl.CzyDostepeOdwolanieWolnego(umowaId, rokMiesiac.Rok);
            // Printing depends only on a contract being chosen, not on the mode.
            btnDrukuj.Enabled = umowaId != null;
        }

        /// <summary>
        /// Wysztkie wyłączenie z uwzględnienim uprawnień
        /// </summary>
        private void WylaczPrzyciskiBezUprawnien()
        {
            const string pm = "KP";
            const string mk = "EKP";
            const string raport = "KPRACY";

            if (!upr.CzyUprawniony(pm, mk, raport, "EDYCJA"))
            {
                btnOtworzMc.Enabled = false;
                btnZamknijMc.Enabled = false;

                if (!upr.CzyUprawniony(pm, mk, raport, "WOLNE"))
                {
                    btnOdbiorWolnego.Enabled = false;
                    btnOdwolajWolne.Enabled = false;
                }
            }

            if (!upr.CzyUprawniony(pm, mk, raport, "NOWY"))
            {
                btnDopisz.Enabled = false;
            }
            if (!upr.CzyUprawniony(pm, mk, raport, "ZMIANA"))
            {
                btnZmien.Enabled = false;
                btnRozdzielnik.Enabled = false;
            }
            if (!upr.CzyUprawniony(pm, mk, raport, "USUN"))
            {
                btnUsun.Enabled = false;
            }
            if (!upr.CzyUprawniony(pm, mk, raport, "DRUK"))
            {
                btnDrukuj.Enabled = false;
            }
        }

        /// <summary>
        /// Hands the grid's _UstawNaWierszu alternating column-name and value pairs for the four
        /// key fields of a saved record; the add and change handlers call it after the reload, with
        /// the record they saved.
        /// </summary>
        private void ZaznaczWierszKPCzPEwid(KPCzPEwid wartosc)
        {
            dgKartaCzasuPracy._UstawNaWierszu(new string[] {
                "NrEwid", wartosc.nrEwid.ToString(),
                "TypUmowy", wartosc.typUmowy.ToString(),
                "NrUmowy", wartosc.nrUmowy.ToString(),
                "LpZapisu", wartosc.lpZapisu.ToString() });
        }

        #region Metody do obslugi notatek na komorkach

        /// <summary>
        /// Dodaje cell note manager absencji do grida karty czasu pracy
        /// </summary>
        private void DodajCellNoteManagery()
        {
            // The manager is given the grid and the names of the two absence columns; empty notes
            // are hidden.
            cnmAbsencje = new CellNoteManager(dgKartaCzasuPracy, ds.KPCzPEwid.CustDaneAbsWDniuColumn.ColumnName, ds.KPCzPEwid.CustSumaGodzAbsColumn.ColumnName);
            cnmAbsencje.PokazPusteNotatki = false;
        }

        #endregion

        #region Grid

        /// <summary>
        /// Stripes the grid by day: rows with the same DataDD share one style, and the style
        /// switches each time the date changes. The flag starts true, so the first date switches it
        /// to false and gets Normal. Example: dates 1, 1, 2, 3, 3 give Normal, Normal, Alternate,
        /// Normal, Normal. MinValue as the start ensures the first data row counts as a new date.
        /// </summary>
        private void dgKartaCzasuPracy_AfterDataRefresh(object sender, ListChangedEventArgs e)
        {
            DateTime dataPorownawcza = DateTime.MinValue;
            bool czyWymalowac = true;
            // Fixed rows are skipped; the designer sets two of them.
            for (int numerWiersza = dgKartaCzasuPracy.Rows.Fixed; numerWiersza < dgKartaCzasuPracy.Rows.Count; numerWiersza++)
            {
                Row wiersz = dgKartaCzasuPracy.Rows[numerWiersza];
                object wartProd = wiersz[ds.KPCzPEwid.DataDDColumn.ColumnName];
                // Rows with no date are skipped and keep whatever style they had.
                if (wartProd != null)
                {
                    DateTime data = (DateTime)wartProd;
                    if (data != dataPorownawcza)
                    {
                        dataPorownawcza = data;
                        czyWymalowac = !czyWymalowac;
                    }

                    if (czyWymalowac)
                    {
                        wiersz.Style = dgKartaCzasuPracy.Styles[CellStyleEnum.Alternate];
                    }
                    else
                    {
                        wiersz.Style = dgKartaCzasuPracy.Styles[CellStyleEnum.Normal];
                    }
                }
            }
        }

        /// <summary>
        /// Adjusts how data cells below the filter row are drawn, outside the fixed columns.
        /// </summary>
        private void dgKartaCzasuPracy_OwnerDrawCell(object sender, C1.Win.C1FlexGrid.OwnerDrawCellEventArgs e)
        {
            const string rodzajGodz1 = "1";
            const string rodzajGodz2 = "2";
            const string rodzajGodz3 = "3";

            if (e.Row > dgKartaCzasuPracy.filterRow.RowNumber && e.Col >= dgKartaCzasuPracy.Cols.Fixed)
            {
                Row wiersz = dgKartaCzasuPracy.Rows[e.Row];

                //dla wszystkich
                //trzeba przesunać na początku danej komórki gdyż styl "Lewa i prawa kreska" głupio się poprostu przyklejał do dawnego miejsca
                if (wiersz.Style.Name == dgKartaCzasuPracy.Styles.Normal.Name)
                {
                    // The event's style is reset to the row style's saved margin here, because the
                    // hours-type branch below widens the left margin for some cells.
                    e.Style.Margins.Left = domyslnyMarginesLewoStylNormal;
                }
                else if (wiersz.Style.Name == dgKartaCzasuPracy.Styles.Alternate.Name)
                {
                    e.Style.Margins.Left = domyslnyMarginesLewoStylAlt;
                }

                DataRowView wierszDataRowView = wiersz.DataSource as DataRowView;
                if (wierszDataRowView != null)
                {
                    DSHarmonogramy.KPCzPEwidRow wierszKPEwid = (DSHarmonogramy.KPCzPEwidRow)wierszDataRowView.Row;
                    Column kolumna = dgKartaCzasuPracy.Cols[e.Col];

                    // For a record with zero working time, the start, end and shift-number cells
                    // are shown empty. The LiczycDodZmianowy cell gets only its background and
                    // border, and Handled stops the grid from drawing its content.
                    if (wierszKPEwid.CzasPracy == 0m)
                    {
                        if (kolumna.Name == ds.KPCzPEwid.GodzRozpPracyColumn.ColumnName ||
                            kolumna.Name == ds.KPCzPEwid.GodzZakPracyColumn.ColumnName ||
                            kolumna.Name == ds.KPCzPEwid.NrZmianyColumn.ColumnName)
                        {
                            e.Text = string.Empty;
                        }
                        else if (kolumna.Name == ds.KPCzPEwid.LiczycDodZmianowyColumn.ColumnName)
                        {
                            e.DrawCell(DrawCellFlags.Background);
                            e.DrawCell(DrawCellFlags.Border);

                            e.Handled = true;
                        }
                    }

                    // Hour-type codes 1, 2 and 3 are shown as labels with a wider left margin
                    // scaled to the grid. At a scale of 1.25, codes 1 and 2 get 10 pixels and code
                    // 3 gets 20. Other codes keep the stored text and the default margin.
                    if (kolumna.Name == ds.KPCzPEwid.RodzajGodzinColumn.ColumnName)
                    {
                        switch (wierszKPEwid.RodzajGodzin)
                        {
                            case rodzajGodz1:
                                e.Text = "1 - nadl. płatne";
                                e.Style.Margins.Left = (int)(8f * dgKartaCzasuPracy.WspolczynnikSkalowania.Width);
                                break;
                            case rodzajGodz2:
                                e.Text = "2 - nadl. za wolne";
                                e.Style.Margins.Left = (int)(8f * dgKartaCzasuPracy.WspolczynnikSkalowania.Width);
                                break;
                            case rodzajGodz3:
                                e.Text = "3 - gotowość";
                                e.Style.Margins.Left = (int)(16f * dgKartaCzasuPracy.WspolczynnikSkalowania.Width);
                                break;
                        }
                    }
                }
            }
        }
    
        #endregion

        #region Zdarzenia obiektu

        /// <summary>
        /// Opens the month after the norm check. The generation runs inside a progress dialog that
        /// passes its reporter to the controller. Cancel leaves everything as it is, Abort shows
        /// the error kept in okno.Blad, and any other result reloads the grid.
        /// </summary>
        private void btnOtworzMc_Click(object sender, EventArgs e)
        {
            if (UzupelnijNormyBezWymaganychGodzinRozp())
            {
                RaportPostepuDialog okno = new RaportPostepuDialog();
                okno.InformacjaFormat = "Generowanie danych. Wykonano kroków: {1} z {2}.";
                okno.Text = "Otwieranie miesiąca";
                okno.InformacjaPoczatkowa = "Generowanie danych, proszę czekać...";
                okno.Logika = (reporter => { IoC.DajObiekt<ICntrlHarmonogramy>().OtworzEwidencjeCzasuPracy(Umowa, RokMiesiac, reporter); return null; });
                okno.ShowDialog(FindForm());
                if (okno.DialogResult != DialogResult.Cancel)
                {
                    if (okno.DialogResult == DialogResult.Abort)
                    {
                        OknaDialogowe.ErrorSzablon("Wystąpił błąd podczas otwierania miesiąca", "Błąd", okno.Blad);
                    }
                    else
                    {
                        OdswiezDane();
                    }
                }
            }
        }

        /// <summary>
        /// Closes the month. The contract's schedule must be closed first: if it is not, the user
        /// may close it here (Yes) or stop. The norm check follows, and then the closing runs in a
        /// progress dialog. Exceptions thrown directly in this chain are caught and reported at the
        /// end.
        /// </summary>
        private void btnZamknijMc_Click(object sender, EventArgs e)
        {
            try
            {
                ICntrlHarmonogramy logika = IoC.DajObiekt<ICntrlHarmonogramy>();
                if (!logika.CzyHarmonogramZamknietyWMiesiacu(umowaId, RokMiesiac.PoczatekMiesiaca, RokMiesiac.KoniecMiesiaca))
                {
                    if (MessageBox.Show("Występują nie zablokowane daty w harmonogramie pracy w wybranym okresie. Czy zamknąć harmonogram?", "Zamykanie miesiąca", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                    {
                        // Only the current contract's schedule is closed, for the chosen month.
                        logika.ZamknijHarmonogramDlaOsob(new UmowaIdentyfikator[]{umowaId}, RokMiesiac);
                    }
                    else
                    {
                        return;
                    }
                }

                if (UzupelnijNormyBezWymaganychGodzinRozp())
                {
                    // This local dataset is separate from the ds field bound to the grid; it only
                    // holds the rows passed to the closing algorithm, so the grid changes only
                    // through the later reload.
                    DSHarmonogramy ds = new DSHarmonogramy();
                    logika.DajOsobeDoZamknieciaKartyPracy(ds.KPCzEwidZamknij, umowaId, RokMiesiac);

                    RaportPostepuDialog okno = new RaportPostepuDialog();
                    okno.InformacjaFormat = "Zamykanie miesiąca. Wykonano kroków: {1} z {2}.";
                    okno.Text = "Zamykanie miesiąca";
                    okno.InformacjaPoczatkowa = "Zamykanie miesiąca, proszę czekać...";
                    okno.Logika = (reporter => { logika.KPEKP_CZEWID_Zamknij_ALG(ds.KPCzEwidZamknij, RokMiesiac, false, reporter); return null; });
                    okno.ShowDialog(FindForm());
                    if (okno.DialogResult != DialogResult.Cancel)
                    {
                        if (okno.DialogResult == DialogResult.Abort)
                        {
                            OknaDialogowe.ErrorSzablon("Wystąpił błąd podczas otwierania miesiąca", "Błąd", okno.Blad);
                        }
                        else
                        {
                            OdswiezDane();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                OknaDialogowe.ErrorSzablon("Błąd. Nie można zamknąć miesiąca.", "Zamykanie miesiąca", ex);
                return;
            }
        }

        /// <summary>
        /// On the time-card tab this adds a record: norm check, entry form, save, reload, then
        /// select the new record. On any other tab it only opens the description form.
        /// </summary>
        private void btnDopisz_Click(object sender, EventArgs e)
        {
            if (tabCZakladki.SelectedTab == tabKartaCzasuPracy)
            {
                if (!UzupelnijNormyBezWymaganychGodzinRozp())
                {
                    return;
                }
                try
                {
                    var wybrany = WybranyWiersz;

                    FrmKPCzPEwidDM frmKpCzPewidDm = new FrmKPCzPEwidDM(upr);
                    frmKpCzPewidDm.RokMiesiac = RokMiesiac;
                    if (wybrany != null)
                    {
                        // The form starts on the day of the selected row, if there is one.
                        frmKpCzPewidDm.DzienPoczatkowy = wybrany.DataDD.Day;
                    }
                    frmKpCzPewidDm.UmowaId = umowaId;
                    if (frmKpCzPewidDm.ShowDialog(this.FindForm()) == DialogResult.OK)
                    {
                        KPCzPEwid wartosc = frmKpCzPewidDm.Wartosc;
                        IoC.DajObiekt<ICntrlHarmonogramy>().DopiszEwidencjeCzasuPracy(wartosc);
                        OdswiezDane();
                        ZaznaczWierszKPCzPEwid(wartosc);
                    }
                }
                catch (Exception ex)
                {
                    OknaDialogowe.DodawanieNiePowiodloSie(this.FindForm(), ex);
                }
            }
            else
            {
                using (FrmKPCzPEwidOpisDM frm = new FrmKPCzPEwidOpisDM())
                {
                    frm.ShowDialog(this.FindForm());
                }
            }
        }

        /// <summary>
        /// Changes the selected record. It needs a selected row, passes the norm check, and refuses
        /// records tied to a time-off pick-up. The record is read fresh from the controller by
        /// LpZapisu, not taken from the grid row. After saving, the grid is reloaded and the record
        /// is selected again.
        /// </summary>
        private void btnZmien_Click(object sender, EventArgs e)
        {
            DSHarmonogramy.KPCzPEwidRow wybrany = WybranyWiersz;
            if (wybrany == null)
            {
                OknaDialogowe.WarningSzablon("Nie wybrano pozycji.", "Modyfikacja");
                return;
            }

            if (!UzupelnijNormyBezWymaganychGodzinRozp())
            {
                return;
            }

            ICntrlHarmonogramy cntrl = IoC.DajObiekt<ICntrlHarmonogramy>();
            
            if (cntrl.CzyEwidencjaCzasuPracyPowiazanaWOdbiorzeWolnego(umowaId, wybrany.LpZapisu))
            {
                OknaDialogowe.WarningSzablon("Wybrany wiersz jest związany z odbiorem wolnego. Zmiana nie jest możliwa.", "Zmiana ewidencji czasu pracy", this);
                return;
            }

            try
            {
                var wartosc = cntrl.DajWierszKPCzPEwid(umowaId, wybrany.LpZapisu);

                FrmKPCzPEwidDM frmKpCzPewidDm = new FrmKPCzPEwidDM(upr);
                frmKpCzPewidDm.RokMiesiac = RokMiesiac;
                frmKpCzPewidDm.UmowaId = umowaId;
                frmKpCzPewidDm.Wartosc = wartosc;
                if (frmKpCzPewidDm.ShowDialog(this.FindForm()) == DialogResult.OK)
                {
                    var zmodyfikowane = frmKpCzPewidDm.Wartosc;
                    cntrl.ZmienEwidencjeCzasuPracy(zmodyfikowane);
                    OdswiezDane();
                    ZaznaczWierszKPCzPEwid(zmodyfikowane);
                }
            }
            catch (Exception ex)
            {
                OknaDialogowe.ModyfikacjaNiePowiodlaSie(this.FindForm(), ex);
            }
        }

        /// <summary>
        /// Deletes the selected record after confirmation; either OK or Yes counts as consent. The
        /// reload keeps the selection on the deleted record's day, because OdswiezDane reads the
        /// date before clearing.
        /// </summary>
        private void btnUsun_Click(object sender, EventArgs e)
        {
            DSHarmonogramy.KPCzPEwidRow wybrany = WybranyWiersz;
            if (wybrany == null)
            {
                OknaDialogowe.WarningSzablon("Nie wybrano pozycji.", "Usuwanie");
                return;
            }
            DialogResult res = OknaDialogowe.Usunac(FindForm());
            if (res == DialogResult.OK || res == DialogResult.Yes)
            {
                try
                {
                    IoC.DajObiekt<ICntrlHarmonogramy>().UsunEwidencjeCzasuPracy(umowaId, wybrany.LpZapisu);
                    OdswiezDane();
                }
                catch (Exception ex)
                {
                    OknaDialogowe.UsuniecieNiePowiodloSie(this.FindForm(), ex);
                }
            }
        }

        /// <summary>
        /// The grid is reloaded after the dialog closes, whatever it returned, because the dialog
        /// works on the data itself.
        /// </summary>
        private void btnOdbiorWolnego_Click(object sender, EventArgs e)
        {
            using (FrmOdbiorWolnego frmOdbiorWolnego = new FrmOdbiorWolnego(umowaId, rokMiesiac))
            {
                try
                {
                    frmOdbiorWolnego.ShowDialog(this.FindForm());
                    OdswiezDane();
                }
                catch (Exception ex)
                {
                    OknaDialogowe.ErrorSzablon("Wystąpił błąd przy pracy funkcji do odbioru wolnego.", "Odbiór wolnego", ex);
                }
            }
        }

        /// <summary>
        /// Cancelling time off works on the whole year of the chosen month, and the grid is
        /// reloaded afterwards in any case.
        /// </summary>
        private void btnOdwolajWolne_Click(object sender, EventArgs e)
        {
            using (FrmOdwolajWolne frmOdwolajWolne = new FrmOdwolajWolne(umowaId, rokMiesiac.Rok))
            {
                try
                {
                    frmOdwolajWolne.ShowDialog(this.FindForm());
                    OdswiezDane();
                }
                catch (Exception ex)
                {
                    OknaDialogowe.ErrorSzablon("Wystąpił błąd przy pracy funkcji do odwołania wolnego.", "Odwołaj wolne", ex);
                }
            }
        }

        private void btnRozdzielnik_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Prints the time card with a preview after the norm check, passing the table already
        /// loaded in the grid, so the printout shows the rows currently loaded.
        /// </summary>
        private void btnDrukuj_Click(object sender, EventArgs e)
        {
            if (!UzupelnijNormyBezWymaganychGodzinRozp())
            {
                return;
            }
            try
            {
                RptKartaPracy kartaPracy = new RptKartaPracy(Uprawnienia);
                kartaPracy.DrukujZPodgladem(umowaId, rokMiesiac, ds.KPCzPEwid, this);
            }
            catch (Exception ex)
            {
                OknaDialogowe.ErrorSzablon("Wystąpił błąd przy pracy funkcji wydruku karty czasu pracy.", "Wydruk karty czasu pracy", ex);
            }
        }

        #endregion

        #endregion

        #region Kod projektanta

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.TabControl tabCZakladki;
        private System.Windows.Forms.TabPage tabKartaCzasuPracy;
        private System.Windows.Forms.TabPage tabOpisKosztowy;
        private System.Windows.Forms.Button btnDrukuj;
        private System.Windows.Forms.Button btnUsun;
        private System.Windows.Forms.Button btnZmien;
        private System.Windows.Forms.Button btnDopisz;
        private System.Windows.Forms.Button btnZamknijMc;
        private System.Windows.Forms.Button btnOtworzMc;
        /// <summary>
        /// The data chain is ds, its KPCzPEwid table, this binding source and the grid;
        /// WybranyWiersz and WybierzWierszZDnia work through the binding source.
        /// </summary>
        private System.Windows.Forms.BindingSource bdsKartaCzasuPracy;
        private Infra.Formy.FilterCheckBox filterCheckBox1;
        private Infra.Formy.InfraFlexGrid dgKartaCzasuPracy;
        private Infra.KP.Kadry.KPEKP.Model.DSHarmonogramy ds;
        private System.Windows.Forms.Button btnRozdzielnik;
        private System.Windows.Forms.Button btnOdbiorWolnego;
        private System.Windows.Forms.Button btnOdwolajWolne;

        /// <summary>
        /// Disposes the designer container, which holds the binding source, and then the base
        /// control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The grid uses OwnerDraw mode, which makes OwnerDrawCell fire. Its AfterDataRefresh
        /// handler does the day striping, and zero values are hidden in the listed sum columns. The
        /// filter check box is tied to the grid, and the buttons are anchored to the right of the
        /// bottom panel.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCEwidencjaCzasuPracy));
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnOdbiorWolnego = new System.Windows.Forms.Button();
            this.btnOdwolajWolne = new System.Windows.Forms.Button();
            this.btnRozdzielnik = new System.Windows.Forms.Button();
            this.filterCheckBox1 = new Infra.Formy.FilterCheckBox();
            this.dgKartaCzasuPracy = new Infra.Formy.InfraFlexGrid();
            this.bdsKartaCzasuPracy = new System.Windows.Forms.BindingSource(this.components);
            this.ds = new Infra.KP.Kadry.KPEKP.Model.DSHarmonogramy();
            this.btnDrukuj = new System.Windows.Forms.Button();
            this.btnUsun = new System.Windows.Forms.Button();
            this.btnZmien = new System.Windows.Forms.Button();
            this.btnDopisz = new System.Windows.Forms.Button();
            this.btnZamknijMc = new System.Windows.Forms.Button();
            this.btnOtworzMc = new System.Windows.Forms.Button();
            this.panel2 = new System.Windows.Forms.Panel();
            this.tabCZakladki = new System.Windows.Forms.TabControl();
            this.tabKartaCzasuPracy = new System.Windows.Forms.TabPage();
            this.tabOpisKosztowy = new System.Windows.Forms.TabPage();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgKartaCzasuPracy)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsKartaCzasuPracy)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ds)).BeginInit();
            this.panel2.SuspendLayout();
            this.tabCZakladki.SuspendLayout();
            this.tabKartaCzasuPracy.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnOdbiorWolnego);
            this.panel1.Controls.Add(this.btnOdwolajWolne);
            this.panel1.Controls.Add(this.btnRozdzielnik);
            this.panel1.Controls.Add(this.filterCheckBox1);
            this.panel1.Controls.Add(this.btnDrukuj);
            this.panel1.Controls.Add(this.btnUsun);
            this.panel1.Controls.Add(this.btnZmien);
            this.panel1.Controls.Add(this.btnDopisz);
            this.panel1.Controls.Add(this.btnZamknijMc);
            this.panel1.Controls.Add(this.btnOtworzMc);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 479);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(880, 38);
            this.panel1.TabIndex = 1;
            // 
            // btnOdbiorWolnego
            // 
            this.btnOdbiorWolnego.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOdbiorWolnego.Location = new System.Drawing.Point(252, 6);
            this.btnOdbiorWolnego.Name = "btnOdbiorWolnego";
            this.btnOdbiorWolnego.Size = new System.Drawing.Size(110, 23);
            this.btnOdbiorWolnego.TabIndex = 3;
            this.btnOdbiorWolnego.Text = "Odbiór &wolnego";
            this.btnOdbiorWolnego.UseVisualStyleBackColor = true;
            this.btnOdbiorWolnego.Click += new System.EventHandler(this.btnOdbiorWolnego_Click);
            // 
            // btnOdwolajWolne
            // 
            this.btnOdwolajWolne.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOdwolajWolne.Location = new System.Drawing.Point(368, 6);
            this.btnOdwolajWolne.Name = "btnOdwolajWolne";
            this.btnOdwolajWolne.Size = new System.Drawing.Size(100, 23);
            this.btnOdwolajWolne.TabIndex = 4;
            this.btnOdwolajWolne.Text = "Odwoła&j wolne";
            this.btnOdwolajWolne.UseVisualStyleBackColor = true;
            this.btnOdwolajWolne.Click += new System.EventHandler(this.btnOdwolajWolne_Click);
            // 
            // btnRozdzielnik
            // 
            this.btnRozdzielnik.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRozdzielnik.Location = new System.Drawing.Point(474, 6);
            this.btnRozdzielnik.Name = "btnRozdzielnik";
            this.btnRozdzielnik.Size = new System.Drawing.Size(75, 23);
            this.btnRozdzielnik.TabIndex = 5;
            this.btnRozdzielnik.Text = "&Rozdzielnik";
            this.btnRozdzielnik.UseVisualStyleBackColor = true;
            this.btnRozdzielnik.Click += new System.EventHandler(this.btnRozdzielnik_Click);
            // 
            // filterCheckBox1
            // 
            this.filterCheckBox1.AutoSize = true;
            this.filterCheckBox1.Grid = this.dgKartaCzasuPracy;
            this.filterCheckBox1.Location = new System.Drawing.Point(7, 10);
            this.filterCheckBox1.Name = "filterCheckBox1";
            this.filterCheckBox1.Size = new System.Drawing.Size(42, 17);
            this.filterCheckBox1.TabIndex = 0;
            this.filterCheckBox1.TabStop = false;
            this.filterCheckBox1.Text = "&Filtr";
            this.filterCheckBox1.UseVisualStyleBackColor = true;
            // 
            // dgKartaCzasuPracy
            // 
            this.dgKartaCzasuPracy._KolumnyUkryjZera = new string[] {
        "CustSumaGodzAbs",
        "CzasPracy",
        "GodzNocne",
        "GodzSwiatNiedz",
        "PrzelicznikCzasuWolnego"};
            this.dgKartaCzasuPracy.AllowMerging = C1.Win.C1FlexGrid.AllowMergingEnum.RestrictRows;
            this.dgKartaCzasuPracy.AutoSearchDelay = 5D;
            this.dgKartaCzasuPracy.ColumnInfo = resources.GetString("dgKartaCzasuPracy.ColumnInfo");
            this.dgKartaCzasuPracy.DataSource = this.bdsKartaCzasuPracy;
            this.dgKartaCzasuPracy.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgKartaCzasuPracy.DrawMode = C1.Win.C1FlexGrid.DrawModeEnum.OwnerDraw;
            this.dgKartaCzasuPracy.ExtendLastCol = false;
            this.dgKartaCzasuPracy.FiltrIgnorujKolumne = null;
            this.dgKartaCzasuPracy.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.dgKartaCzasuPracy.KeyActionEnter = C1.Win.C1FlexGrid.KeyActionEnum.None;
            this.dgKartaCzasuPracy.KeyActionTab = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcrossOut;
            this.dgKartaCzasuPracy.Location = new System.Drawing.Point(3, 3);
            this.dgKartaCzasuPracy.Name = "dgKartaCzasuPracy";
            this.dgKartaCzasuPracy.OriginalFilter = "";
            this.dgKartaCzasuPracy.Rows.Count = 2;
            this.dgKartaCzasuPracy.Rows.DefaultSize = 17;
            this.dgKartaCzasuPracy.Rows.Fixed = 2;
            this.dgKartaCzasuPracy.Size = new System.Drawing.Size(860, 441);
            this.dgKartaCzasuPracy.StyleInfo = resources.GetString("dgKartaCzasuPracy.StyleInfo");
            this.dgKartaCzasuPracy.TabIndex = 0;
            this.dgKartaCzasuPracy.AfterDataRefresh += new System.ComponentModel.ListChangedEventHandler(this.dgKartaCzasuPracy_AfterDataRefresh);
            this.dgKartaCzasuPracy.OwnerDrawCell += new C1.Win.C1FlexGrid.OwnerDrawCellEventHandler(this.dgKartaCzasuPracy_OwnerDrawCell);
            // 
            // bdsKartaCzasuPracy
            // 
            this.bdsKartaCzasuPracy.DataMember = "KPCzPEwid";
            this.bdsKartaCzasuPracy.DataSource = this.ds;
            this.bdsKartaCzasuPracy.Filter = "";
            // 
            // ds
            // 
            this.ds.DataSetName = "DSHarmonogramy";
            this.ds.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // btnDrukuj
            // 
            this.btnDrukuj.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDrukuj.Image = global::Infra.KP.Properties.Resources.Drukowanie;
            this.btnDrukuj.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnDrukuj.Location = new System.Drawing.Point(798, 6);
            this.btnDrukuj.Name = "btnDrukuj";
            this.btnDrukuj.Size = new System.Drawing.Size(75, 23);
            this.btnDrukuj.TabIndex = 9;
            this.btnDrukuj.Text = "D&rukuj";
            this.btnDrukuj.UseVisualStyleBackColor = true;
            this.btnDrukuj.Click += new System.EventHandler(this.btnDrukuj_Click);
            // 
            // btnUsun
            // 
            this.btnUsun.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnUsun.Image = global::Infra.KP.Properties.Resources.Usuwanie;
            this.btnUsun.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnUsun.Location = new System.Drawing.Point(717, 6);
            this.btnUsun.Name = "btnUsun";
            this.btnUsun.Size = new System.Drawing.Size(75, 23);
            this.btnUsun.TabIndex = 8;
            this.btnUsun.Text = "&Usuń";
            this.btnUsun.UseVisualStyleBackColor = true;
            this.btnUsun.Click += new System.EventHandler(this.btnUsun_Click);
            // 
            // btnZmien
            // 
            this.btnZmien.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnZmien.Image = global::Infra.KP.Properties.Resources.Modyfikacja;
            this.btnZmien.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnZmien.Location = new System.Drawing.Point(636, 6);
            this.btnZmien.Name = "btnZmien";
            this.btnZmien.Size = new System.Drawing.Size(75, 23);
            this.btnZmien.TabIndex = 7;
            this.btnZmien.Text = "&Zmień";
            this.btnZmien.UseVisualStyleBackColor = true;
            this.btnZmien.Click += new System.EventHandler(this.btnZmien_Click);
            // 
            // btnDopisz
            // 
            this.btnDopisz.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDopisz.Image = global::Infra.KP.Properties.Resources.Dopisywanie;
            this.btnDopisz.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnDopisz.Location = new System.Drawing.Point(555, 6);
            this.btnDopisz.Name = "btnDopisz";
            this.btnDopisz.Size = new System.Drawing.Size(75, 23);
            this.btnDopisz.TabIndex = 6;
            this.btnDopisz.Text = "&Dopisz";
            this.btnDopisz.UseVisualStyleBackColor = true;
            this.btnDopisz.Click += new System.EventHandler(this.btnDopisz_Click);
            // 
            // btnZamknijMc
            // 
            this.btnZamknijMc.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnZamknijMc.Image = global::Infra.KP.Properties.Resources.miesiac;
            this.btnZamknijMc.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnZamknijMc.Location = new System.Drawing.Point(156, 6);
            this.btnZamknijMc.Name = "btnZamknijMc";
            this.btnZamknijMc.Size = new System.Drawing.Size(90, 23);
            this.btnZamknijMc.TabIndex = 2;
            this.btnZamknijMc.Text = "Z&amknij m-c";
            this.btnZamknijMc.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnZamknijMc.UseVisualStyleBackColor = true;
            this.btnZamknijMc.Click += new System.EventHandler(this.btnZamknijMc_Click);
            // 
            // btnOtworzMc
            // 
            this.btnOtworzMc.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOtworzMc.Image = global::Infra.KP.Properties.Resources.miesiac;
            this.btnOtworzMc.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnOtworzMc.Location = new System.Drawing.Point(60, 6);
            this.btnOtworzMc.Name = "btnOtworzMc";
            this.btnOtworzMc.Size = new System.Drawing.Size(90, 23);
            this.btnOtworzMc.TabIndex = 1;
            this.btnOtworzMc.Text = "&Otwórz m-c";
            this.btnOtworzMc.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnOtworzMc.UseVisualStyleBackColor = true;
            this.btnOtworzMc.Click += new System.EventHandler(this.btnOtworzMc_Click);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.tabCZakladki);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Padding = new System.Windows.Forms.Padding(3);
            this.panel2.Size = new System.Drawing.Size(880, 479);
            this.panel2.TabIndex = 0;
            // 
            // tabCZakladki
            // 
            this.tabCZakladki.Controls.Add(this.tabKartaCzasuPracy);
            this.tabCZakladki.Controls.Add(this.tabOpisKosztowy);
            this.tabCZakladki.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabCZakladki.Location = new System.Drawing.Point(3, 3);
            this.tabCZakladki.Name = "tabCZakladki";
            this.tabCZakladki.SelectedIndex = 0;
            this.tabCZakladki.Size = new System.Drawing.Size(874, 473);
            this.tabCZakladki.TabIndex = 0;
            // 
            // tabKartaCzasuPracy
            // 
            this.tabKartaCzasuPracy.Controls.Add(this.dgKartaCzasuPracy);
            this.tabKartaCzasuPracy.Location = new System.Drawing.Point(4, 22);
            this.tabKartaCzasuPracy.Name = "tabKartaCzasuPracy";
            this.tabKartaCzasuPracy.Padding = new System.Windows.Forms.Padding(3);
            this.tabKartaCzasuPracy.Size = new System.Drawing.Size(866, 447);
            this.tabKartaCzasuPracy.TabIndex = 0;
            this.tabKartaCzasuPracy.Text = "Karta czasu pracy";
            this.tabKartaCzasuPracy.UseVisualStyleBackColor = true;
            // 
            // tabOpisKosztowy
            // 
            this.tabOpisKosztowy.Location = new System.Drawing.Point(4, 22);
            this.tabOpisKosztowy.Name = "tabOpisKosztowy";
            this.tabOpisKosztowy.Padding = new System.Windows.Forms.Padding(3);
            this.tabOpisKosztowy.Size = new System.Drawing.Size(866, 447);
            this.tabOpisKosztowy.TabIndex = 1;
            this.tabOpisKosztowy.Text = "Opis kosztowy";
            this.tabOpisKosztowy.UseVisualStyleBackColor = true;
            // 
            // UCEwidencjaCzasuPracy
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Name = "UCEwidencjaCzasuPracy";
            this.Size = new System.Drawing.Size(880, 517);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgKartaCzasuPracy)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsKartaCzasuPracy)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ds)).EndInit();
            this.panel2.ResumeLayout(false);
            this.tabCZakladki.ResumeLayout(false);
            this.tabKartaCzasuPracy.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
