/*
 * Lists limit and indicator table headers from the controller's data set in a read-only grid
 * sorted by table number. The user can choose, add, change or delete a header, or open its monthly
 * or yearly values. Before each modal opening UstawPrzyciski sets the buttons from the working
 * mode, then filters the rows and sets the title from the call mode, so one form serves limit
 * tables only, progressive tables only, or all tables. Editing goes to one of two lazily created
 * windows, picked by whether the table is progressive. The field returnKPSl carries the current
 * header between Szukaj, the cursor search, the buttons and the returned result.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Infra.Standardy;
using Infra.Formy;
using Infra.GarmeTor.XKP;
using Infra.GarmeTor.XKP.StrukturyDanychKP;

namespace Infra.GarmeTor.XKPSlowniki
{
    /// <summary>
    /// Słownik tabel limitów i wskaźników (nagłówki KPLimityNaglowki). Tryb wywołania kontrolera
    /// wybiera, które tabele są na liście: wszystkie, tylko limitów albo tylko progresywne; nagłówek
    /// tabeli edytuje SlLimityDopisz (tabela limitów) albo SlLimityDopiszProgresja (tabela
    /// progresywna), a jej wartości miesięczne i roczne okno SlLimityWartosci.
    /// </summary>
    public class SlLimity : Form, IObslugaWOkresieWywolaniaInfraMenu, IBazowyWywolaniaInfraMenu
    {
        private readonly CtrlKPLimity refCtrl;
        /// <summary>
        /// Szukaj seeds this with the caller's object, each button that reads the current row
        /// overwrites it, and Szukaj returns it after the dialog closes.
        /// </summary>
        private KPLimityNaglowki returnKPSl;
        /// <summary>
        /// The limit-table and progressive-table edit windows below are each created on first use
        /// and kept for later edits.
        /// </summary>
        private SlLimityDopisz oknoDopisz;
        private SlLimityDopiszProgresja oknoDopiszProgresja;
        /// <summary>
        /// Used in the XKP019 warning when deletion fails.
        /// </summary>
        private readonly string obiektedycji_Nazwa = "TABELA LIMITÓW I WSKAŹNIKÓW";

        private readonly BindingSource bindingSource = new BindingSource();
        private readonly DataGridView grid = new DataGridView();
        private readonly FlowLayoutPanel panelButtons = new FlowLayoutPanel();
        private readonly Button btnOk = new Button();
        private readonly Button btnDopisz = new Button();
        private readonly Button btnZmien = new Button();
        private readonly Button btnUsun = new Button();
        private readonly Button btnLimityMC = new Button();
        private readonly Button btnLimityROK = new Button();
        private readonly Button btnZamknij = new Button();

        public CtrlKPLimity RefCtrl
        {
            get { return refCtrl; }
        }

        private SlLimity(CtrlKPLimity ctrl)
        {
            refCtrl = ctrl;
            BudujOkno();
            bindingSource.DataSource = refCtrl.KPSlLimityDataSet;
            bindingSource.DataMember = refCtrl.KPSlLimityDataSet.KPLimityNaglowki.TableName;
            bindingSource.Sort = refCtrl.KPSlLimityDataSet.KPLimityNaglowki.NrTablicyKPColumn.ColumnName;
            grid.DataSource = bindingSource;
            // The hidden and visible column layout is reapplied whenever the grid finishes
            // binding, including after a filter change.
            grid.DataBindingComplete += (s, e) => UstawKolumny();

            btnOk.Click += BtnOk_Click;
            btnDopisz.Click += BtnDopisz_Click;
            btnZmien.Click += BtnZmien_Click;
            btnUsun.Click += BtnUsun_Click;
            // Both value buttons share one handler, and the flag picks the yearly window.
            btnLimityMC.Click += (s, e) => OtworzWartosci(false);
            btnLimityROK.Click += (s, e) => OtworzWartosci(true);
            btnZamknij.Click += (s, e) => Close();
            // The header row (-1) is ignored; DomyslnaAkcja then chooses between OK and Zmień.
            grid.CellDoubleClick += (s, e) => { if (e.RowIndex >= 0) DomyslnaAkcja(); };
        }

        /// <summary>Tworzy okno słownika dla kontrolera tabel limitów.</summary>
        public static SlLimity InitSlLimityNaglowki(CtrlKPLimity ref_ctrl)
        {
            SlLimity wynik = new SlLimity(ref_ctrl);
            wynik.Text = "Tabele limitów i wskaźników";
            return wynik;
        }

        /// <summary>
        /// Pozycja menu: w pełnej obsłudze bez przycisku OK, w trybie pomocy bez dopisywania,
        /// zmian i usuwania.
        /// </summary>
        public void WywolanieInfraMenu(int okres, IWin32Window oknoRodzica)
        {
            // The same button and filter setup as for a choice, but OK stays hidden in
            // full-service mode.
            UstawPrzyciski();
            OtworzOkno(oknoRodzica);
        }

        /// <summary>
        /// Wybór tabeli: zwraca tabelę wskazaną przyciskiem OK albo podaną na początek (po
        /// zamknięciu okna bez wyboru).
        /// </summary>
        internal KPLimityNaglowki Szukaj(KPLimityNaglowki poczatkowyObiekt, IWin32Window oknoRodzica)
        {
            UstawPrzyciski();
            btnOk.Visible = true;
            // Enter confirms the choice while the dialog is open, and the binding is cleared
            // afterwards so that a later menu opening does not keep it.
            AcceptButton = btnOk;
            ShowInTaskbar = false;
            // The caller's object is kept instead of being reset, so closing without OK hands it
            // back. It may be null, and UstawKursor then does nothing.
            returnKPSl = poczatkowyObiekt;
            OtworzOkno(oknoRodzica);
            AcceptButton = null;
            return returnKPSl;
        }

        /// <summary>Filtr listy wg trybu wywołania kontrolera (tabele limitów albo progresywne).</summary>
        internal string FiltrTrybuWywolania()
        {
            // Filters on the progression flag. For a column named P, limit tables give "(P IS NULL
            // OR P = false)", so an unset flag counts as a limit table. Progressive tables give "P
            // = true". Any other mode gives "", which shows every row.
            string progresja = refCtrl.KPSlLimityDataSet.KPLimityNaglowki.CzyProgresjaColumn.ColumnName;
            switch (refCtrl.TrybWywolaniaSlownika)
            {
                case CtrlKPLimity.TrybWywolaniaSlownikaEnum.TabeleLimitow:
                    return "(" + progresja + " IS NULL OR " + progresja + " = false)";
                case CtrlKPLimity.TrybWywolaniaSlownikaEnum.TabeleProgresywne:
                    return progresja + " = true";
                default:
                    return "";
            }
        }

        private void UstawPrzyciski()
        {
            TrybPracySlownikaEnum tryb = refCtrl.TrybPracySlownika;
            // Full service hides OK, Pomoc hides adding, changing and deleting, and other modes
            // show both.
            btnOk.Visible = tryb != TrybPracySlownikaEnum.PelnaObsluga;
            bool edycja = tryb != TrybPracySlownikaEnum.Pomoc;
            btnDopisz.Visible = btnZmien.Visible = btnUsun.Visible = edycja;
            // Filter and title are recomputed at each opening, so the instance follows the
            // controller's current call mode; this title replaces the one InitSlLimityNaglowki
            // set.
            bindingSource.Filter = FiltrTrybuWywolania();
            switch (refCtrl.TrybWywolaniaSlownika)
            {
                case CtrlKPLimity.TrybWywolaniaSlownikaEnum.TabeleLimitow: Text = "Tabele limitów"; break;
                case CtrlKPLimity.TrybWywolaniaSlownikaEnum.TabeleProgresywne: Text = "Tabele progresywne"; break;
                default: Text = "Tabele limitów i wskaźników"; break;
            }
        }

        private void OtworzOkno(IWin32Window oknoRodzica)
        {
            UstawKursor();
            // Blocks until the form closes. Close only hides a modal form, so the same instance
            // can be reopened.
            ShowDialog(oknoRodzica);
        }

        private void UstawKursor()
        {
            // A header without a table number, for example a new one, has nothing to seek.
            if (returnKPSl == null || returnKPSl.nrTablicyKP == null)
                return;
            // Find searches the filtered, sorted view. A table hidden by the filter gives -1, and
            // the cursor stays where it was.
            int poz = bindingSource.Find(refCtrl.KPSlLimityDataSet.KPLimityNaglowki.NrTablicyKPColumn.ColumnName, (short)returnKPSl.nrTablicyKP.Value);
            if (poz >= 0)
                bindingSource.Position = poz;
        }

        /// <summary>Nagłówek bieżącego wiersza; false i komunikat, gdy lista jest pusta.</summary>
        private bool PrzeksztalcenieDoKPLimityNaglowki()
        {
            // Current is null when the filtered list is empty; the user is told and the action
            // stops.
            DataRowView drv = bindingSource.Current as DataRowView;
            if (drv == null)
            {
                OknaDialogowe.AsteriskSzablon(KomunikatyGARMETOR.XKP.XKP015(""), "Uwaga!");
                return false;
            }
            // A null conversion also stops the action, but without a message.
            returnKPSl = KPLimityNaglowki.DataRow2KPLimityNaglowki(drv.Row);
            return returnKPSl != null;
        }

        private CtrlKPLimity.KlasaTabeliEnum KlasaTabeli(KPLimityNaglowki kpsl)
        {
            // An existing header is progressive only when its flag is true; null or false means a
            // limit table. A new one (null) is progressive only when the dictionary was called for
            // progressive tables. Example: in all-tables mode, Dopisz always creates a limit
            // table.
            if (kpsl != null && kpsl.czyProgresja == true)
                return CtrlKPLimity.KlasaTabeliEnum.TabelaProgresywna;
            if (kpsl == null && refCtrl.TrybWywolaniaSlownika == CtrlKPLimity.TrybWywolaniaSlownikaEnum.TabeleProgresywne)
                return CtrlKPLimity.KlasaTabeliEnum.TabelaProgresywna;
            return CtrlKPLimity.KlasaTabeliEnum.TabelaLimitow;
        }

        private KPLimityNaglowki OtworzEdycje(KPLimityNaglowki kpsl, TrybPracyDopiszModyfikujEnum tryb, CtrlKPLimity.KlasaTabeliEnum klasa)
        {
            // Each edit window gets this dictionary, and the class is passed on to it as well.
            if (klasa == CtrlKPLimity.KlasaTabeliEnum.TabelaProgresywna)
            {
                if (oknoDopiszProgresja == null)
                    oknoDopiszProgresja = new SlLimityDopiszProgresja(this);
                return oknoDopiszProgresja.OtworzDoEdycji(kpsl, tryb, klasa, this);
            }
            if (oknoDopisz == null)
                oknoDopisz = new SlLimityDopisz(this);
            return oknoDopisz.OtworzDoEdycji(kpsl, tryb, klasa, this);
        }

        private void DomyslnaAkcja()
        {
            // OK is preferred when shown, then Zmień when editing is allowed; if neither is shown,
            // a double click does nothing.
            if (btnOk.Visible)
                BtnOk_Click(this, EventArgs.Empty);
            else if (btnZmien.Visible)
                BtnZmien_Click(this, EventArgs.Empty);
        }

        private void BtnOk_Click(object sender, EventArgs e)
        {
            // Closing after a successful read ends ShowDialog, so Szukaj returns the row.
            if (PrzeksztalcenieDoKPLimityNaglowki())
                Close();
        }

        private void BtnDopisz_Click(object sender, EventArgs e)
        {
            // With no object the class comes from the call mode alone.
            CtrlKPLimity.KlasaTabeliEnum klasa = KlasaTabeli(null);
            KPLimityNaglowki nowy = new KPLimityNaglowki();
            // Setting the flag before editing keeps the new table inside the current filter. For
            // example, in progressive mode it starts as true and the progressive window opens.
            nowy.czyProgresja = klasa == CtrlKPLimity.KlasaTabeliEnum.TabelaProgresywna;
            KPLimityNaglowki wynik = OtworzEdycje(nowy, TrybPracyDopiszModyfikujEnum.Dopisz, klasa);
            // A null result from the edit window leaves returnKPSl and the cursor as they were.
            if (wynik != null)
            {
                returnKPSl = wynik;
                // The cursor moves only if the saved row is in the bound, filtered table.
                UstawKursor();
            }
        }

        private void BtnZmien_Click(object sender, EventArgs e)
        {
            if (!PrzeksztalcenieDoKPLimityNaglowki())
                return;
            // The class follows the stored flag, not the call mode, so in all-tables mode each
            // table opens in the window for its own kind.
            KPLimityNaglowki wynik = OtworzEdycje(returnKPSl, TrybPracyDopiszModyfikujEnum.Modyfikuj, KlasaTabeli(returnKPSl));
            if (wynik != null)
            {
                returnKPSl = wynik;
                UstawKursor();
            }
        }

        private void BtnUsun_Click(object sender, EventArgs e)
        {
            if (!PrzeksztalcenieDoKPLimityNaglowki())
                return;
            // A table still used by pay components, keys or limit rows is not deleted.
            if (refCtrl.PowiazaniaObiektuKPLimityNaglowki(returnKPSl))
            {
                // A linked table is refused with the XKP026 message before the user is asked
                // anything.
                OknaDialogowe.AsteriskSzablon(KomunikatyGARMETOR.XKP.XKP026("NUMER TABLICY LIMITÓW"));
                return;
            }
            // Deletion also needs a Yes to the question naming the table's short name.
            if (OknaDialogowe.QuestionSzablon("Czy usunąć tabelę: " + returnKPSl.nazwaSkr + " ?") != DialogResult.Yes)
                return;
            // A false result from the controller shows the XKP019 warning.
            if (!refCtrl.UsuniecieZapisu(returnKPSl, this))
                OknaDialogowe.WarningSzablon(KomunikatyGARMETOR.XKP.XKP019(obiektedycji_Nazwa));
        }

        private void OtworzWartosci(bool roczne)
        {
            if (!PrzeksztalcenieDoKPLimityNaglowki())
                return;
            // Each call creates a new values window with the controller and disposes it after
            // closing; the flag chooses the yearly or the monthly opening for the chosen header.
            using (SlLimityWartosci okno = new SlLimityWartosci(refCtrl))
            {
                if (roczne)
                    okno.OtworzOknoLimityROK(this, returnKPSl);
                else
                    okno.OtworzOknoLimityMC(this, returnKPSl);
            }
        }

        private void UstawKolumny()
        {
            KPSKLPLDataSet.KPLimityNaglowkiDataTable t = refCtrl.KPSlLimityDataSet.KPLimityNaglowki;
            // Every generated column is hidden first, then only the six listed are shown with
            // their headers and widths.
            foreach (DataGridViewColumn c in grid.Columns)
                c.Visible = false;
            PokazKolumne(t.NrTablicyKPColumn.ColumnName, "Nr tabeli", 70);
            PokazKolumne(t.NazwaSkrColumn.ColumnName, "Nazwa", 260);
            PokazKolumne(t.CzyKategorieColumn.ColumnName, "Kategorie", 70);
            PokazKolumne(t.CzyProgresjaColumn.ColumnName, "Progresja", 70);
            PokazKolumne(t.KalendarzowoColumn.ColumnName, "Kalendarzowo", 80);
            PokazKolumne(t.Opis255Column.ColumnName, "Opis", 300);
        }

        private void PokazKolumne(string nazwa, string naglowek, int szerokosc)
        {
            // The lookup returns null for a column the table lacks, and that column is skipped.
            DataGridViewColumn c = grid.Columns[nazwa];
            if (c == null)
                return;
            c.Visible = true;
            c.HeaderText = naglowek;
            c.Width = szerokosc;
        }

        private void BudujOkno()
        {
            SuspendLayout();
            ClientSize = new Size(860, 480);
            StartPosition = FormStartPosition.CenterParent;
            grid.Dock = DockStyle.Fill;
            grid.ReadOnly = true;
            grid.AllowUserToAddRows = false;
            grid.AllowUserToDeleteRows = false;
            grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            grid.MultiSelect = false;
            grid.RowHeadersWidth = 24;
            panelButtons.Dock = DockStyle.Bottom;
            panelButtons.Height = 36;
            // With right-to-left flow Zamknij ends up furthest right and Limity miesięczne
            // furthest left.
            panelButtons.FlowDirection = FlowDirection.RightToLeft;
            panelButtons.Padding = new Padding(4);
            Przycisk(btnZamknij, "Zamknij");
            Przycisk(btnOk, "OK");
            Przycisk(btnUsun, "Usuń");
            Przycisk(btnZmien, "Zmień");
            Przycisk(btnDopisz, "Dopisz");
            Przycisk(btnLimityROK, "Limity roczne");
            Przycisk(btnLimityMC, "Limity miesięczne");
            // The grid is added before the bottom panel, so docking places the panel first and the
            // grid fills the rest.
            Controls.Add(grid);
            Controls.Add(panelButtons);
            ResumeLayout(true);
        }

        private void Przycisk(Button b, string tekst)
        {
            b.Text = tekst;
            b.AutoSize = true;
            panelButtons.Controls.Add(b);
        }

        /// <summary>
        /// These interface members pass through to the Form's own Visible and Activate.
        /// </summary>
        bool IBazowyWywolaniaInfraMenu.Visible
        {
            get { return this.Visible; }
            set { this.Visible = value; }
        }

        void IBazowyWywolaniaInfraMenu.Activate()
        {
            this.Activate();
        }
    }
}
