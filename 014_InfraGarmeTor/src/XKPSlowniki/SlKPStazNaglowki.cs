/*
 * Shows the staż types from the controller's data set in a read-only grid sorted by type number,
 * and lets the user pick, add, change or delete a type or open its dimension tables. InitSlownik
 * builds the form; WywolanieInfraMenu or Szukaj then sets the buttons from the controller's
 * working mode and shows the form modally. The field returnKPSl links the steps: Szukaj seeds it,
 * UstawKursor moves the grid cursor to it, each button that reads the current row overwrites it,
 * and Szukaj returns whatever it holds once the dialog closes.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Infra.Standardy;
using Infra.GarmeTor.XKP;
using Infra.GarmeTor.XKP.StrukturyDanychKP;

namespace Infra.GarmeTor.XKPSlowniki
{
    /// <summary>
    /// Słownik rodzajów stażu (KPStazNaglowki): lista rodzajów, ich dopisanie, zmiana i usunięcie
    /// (SlKPStazNaglowkiDopisz) oraz tabele wymiarów wg stażu wybranego rodzaju (FrmKPStazWymiary).
    /// W trybie pomocy słownik służy do wyboru rodzaju stażu (Szukaj).
    /// </summary>
    public class SlKPStazNaglowki : Form, IObslugaWywolaniaInfraMenu, IBazowyWywolaniaInfraMenu
    {
        /// <summary>
        /// Supplies the bound data set, the working mode, the operator rights and the deletion
        /// call.
        /// </summary>
        private readonly CtrlKPSlStaz refCtrl;
        /// <summary>
        /// Zmień, Usuń and Tabele wymiarów also overwrite this from the current row, so Szukaj
        /// returns the last row any button read, not only one confirmed with OK.
        /// </summary>
        private KPStazNaglowki returnKPSl;
        /// <summary>
        /// Created on the first Dopisz or Zmień and reused for later edits from this form.
        /// </summary>
        private SlKPStazNaglowkiDopisz oknoDopisz;
        /// <summary>
        /// Object name used in the XKP019 warning when deletion fails.
        /// </summary>
        private readonly string obiektedycji_Nazwa = "RODZAJ STAŻU";

        private readonly BindingSource bindingSource = new BindingSource();
        private readonly DataGridView grid = new DataGridView();
        private readonly FlowLayoutPanel panelButtons = new FlowLayoutPanel();
        private readonly Button btnOk = new Button();
        private readonly Button btnDopisz = new Button();
        private readonly Button btnZmien = new Button();
        private readonly Button btnUsun = new Button();
        private readonly Button btnWymiary = new Button();
        private readonly Button btnZamknij = new Button();

        public CtrlKPSlStaz RefCtrl
        {
            get { return refCtrl; }
        }

        private SlKPStazNaglowki(CtrlKPSlStaz ctrl)
        {
            refCtrl = ctrl;
            BudujOkno();
            bindingSource.DataSource = refCtrl.RefKPSLSTAZDataSet;
            bindingSource.DataMember = refCtrl.RefKPSLSTAZDataSet.KPStazNaglowki.TableName;
            // Rows are ordered by type number, and UstawKursor searches the same column.
            bindingSource.Sort = refCtrl.RefKPSLSTAZDataSet.KPStazNaglowki.RodzStazuColumn.ColumnName;
            grid.DataSource = bindingSource;
            // The hidden and visible column layout is reapplied whenever the grid finishes
            // binding.
            grid.DataBindingComplete += (s, e) => UstawKolumny();

            btnOk.Click += BtnOk_Click;
            btnDopisz.Click += BtnDopisz_Click;
            btnZmien.Click += BtnZmien_Click;
            btnUsun.Click += BtnUsun_Click;
            btnWymiary.Click += BtnWymiary_Click;
            btnZamknij.Click += (s, e) => Close();
            // RowIndex -1 is the header row and is ignored. A double click acts as OK when OK is
            // shown, otherwise as Zmień, and does nothing when neither is visible.
            grid.CellDoubleClick += (s, e) => { if (e.RowIndex >= 0) { if (btnOk.Visible) BtnOk_Click(this, EventArgs.Empty); else if (btnZmien.Visible) BtnZmien_Click(this, EventArgs.Empty); } };
        }

        /// <summary>Tworzy okno słownika rodzajów stażu dla kontrolera.</summary>
        public static SlKPStazNaglowki InitSlownik(CtrlKPSlStaz ref_ctrl)
        {
            SlKPStazNaglowki wynik = new SlKPStazNaglowki(ref_ctrl);
            wynik.Text = "Słownik rodzajów stażu";
            return wynik;
        }

        /// <summary>
        /// Pozycja menu: w pełnej obsłudze bez przycisku OK, w trybie pomocy bez dopisywania, zmian
        /// i usuwania.
        /// </summary>
        public void WywolanieInfraMenu(IWin32Window oknoRodzica)
        {
            // Buttons are recomputed on every call from the mode the controller has at that
            // moment.
            UstawPrzyciski();
            OtworzOkno(oknoRodzica);
        }

        /// <summary>
        /// Wybór rodzaju stażu: kursor na rodzaju rodzStazu (gdy podany); zwraca rodzaj wskazany
        /// przyciskiem OK, a po zamknięciu bez wyboru ten, na którym okno otwarto (albo null).
        /// </summary>
        internal KPStazNaglowki Szukaj(IWin32Window oknoRodzica, int? rodzStazu)
        {
            UstawPrzyciski();
            // In full-service mode UstawPrzyciski hides OK, so OK is forced visible afterwards
            // because choosing needs it.
            btnOk.Visible = true;
            AcceptButton = btnOk;
            ShowInTaskbar = false;
            // The reset keeps a choice from an earlier call from being returned. Example:
            // rodzStazu 5 with no row 5 leaves null, the cursor stays on the first sorted row, and
            // closing without OK returns null.
            returnKPSl = null;
            if (rodzStazu.HasValue)
            {
                // The key column is short, so the int is narrowed; the cast is unchecked by
                // default, so a value outside the short range wraps.
                KPSLSTAZDataSet.KPStazNaglowkiRow r = refCtrl.RefKPSLSTAZDataSet.KPStazNaglowki.FindByRodzStazu((short)rodzStazu.Value);
                if (r != null)
                    returnKPSl = KPStazNaglowki.DataRow2KPStazNaglowki(r);
            }
            OtworzOkno(oknoRodzica);
            // Cleared after the dialog closes so that a later menu opening does not keep Enter
            // bound to OK.
            AcceptButton = null;
            return returnKPSl;
        }

        private void UstawPrzyciski()
        {
            TrybPracySlownikaEnum tryb = refCtrl.TrybPracySlownika;
            // In PelnaObsluga mode editing is shown but OK is not. In Pomoc mode OK is shown but
            // editing is not. Any other mode shows both.
            btnOk.Visible = tryb != TrybPracySlownikaEnum.PelnaObsluga;
            bool edycja = tryb != TrybPracySlownikaEnum.Pomoc;
            btnDopisz.Visible = btnZmien.Visible = btnUsun.Visible = btnWymiary.Visible = edycja;
        }

        private void OtworzOkno(IWin32Window oknoRodzica)
        {
            UstawKursor();
            // Blocks until the form closes. Close only hides a form shown with ShowDialog, so
            // later calls can show the same instance again.
            ShowDialog(oknoRodzica);
        }

        private void UstawKursor()
        {
            // There is nothing to seek before the first choice, or after Szukaj found no row.
            if (returnKPSl == null)
                return;
            // Find returns the index in the sorted view, or -1 when the row is gone; on -1 the
            // cursor stays where it was.
            int poz = bindingSource.Find(refCtrl.RefKPSLSTAZDataSet.KPStazNaglowki.RodzStazuColumn.ColumnName, (short)returnKPSl.rodzStazu);
            if (poz >= 0)
                bindingSource.Position = poz;
        }

        /// <summary>Rodzaj stażu bieżącego wiersza; false i komunikat, gdy lista jest pusta.</summary>
        private bool PrzeksztalcenieDoKPStazNaglowki()
        {
            // Current is null when the list is empty, and that case gets a message.
            DataRowView drv = bindingSource.Current as DataRowView;
            if (drv == null)
            {
                OknaDialogowe.AsteriskSzablon(KomunikatyGARMETOR.XKP.XKP015(""), "Uwaga!");
                return false;
            }
            // A null result from the converter also stops the action, but without a message.
            returnKPSl = KPStazNaglowki.DataRow2KPStazNaglowki(drv.Row);
            return returnKPSl != null;
        }

        private void BtnOk_Click(object sender, EventArgs e)
        {
            // The form closes only after a row was read, which ends ShowDialog so that Szukaj
            // returns that row.
            if (PrzeksztalcenieDoKPStazNaglowki())
                Close();
        }

        private void BtnDopisz_Click(object sender, EventArgs e)
        {
            if (oknoDopisz == null)
                oknoDopisz = new SlKPStazNaglowkiDopisz(refCtrl);
            // An empty object opens in add mode with this form as owner. A null result leaves the
            // cursor and returnKPSl unchanged.
            KPStazNaglowki wynik = oknoDopisz.OtworzDoEdycji(new KPStazNaglowki(), TrybPracyDopiszModyfikujEnum.Dopisz, this);
            if (wynik != null)
            {
                returnKPSl = wynik;
                // The cursor moves to the new type only if its row is already in the bound table;
                // otherwise Find gives -1.
                UstawKursor();
            }
        }

        private void BtnZmien_Click(object sender, EventArgs e)
        {
            if (!PrzeksztalcenieDoKPStazNaglowki())
                return;
            if (oknoDopisz == null)
                oknoDopisz = new SlKPStazNaglowkiDopisz(refCtrl);
            KPStazNaglowki wynik = oknoDopisz.OtworzDoEdycji(returnKPSl, TrybPracyDopiszModyfikujEnum.Modyfikuj, this);
            if (wynik != null)
            {
                returnKPSl = wynik;
                UstawKursor();
            }
        }

        private void BtnUsun_Click(object sender, EventArgs e)
        {
            if (!PrzeksztalcenieDoKPStazNaglowki())
                return;
            // Nothing is removed unless the user answers Yes to the question naming the short
            // name.
            if (OknaDialogowe.QuestionSzablon("Czy usunąć rodzaj stażu: " + returnKPSl.nazwaSkr + " ?") != DialogResult.Yes)
                return;
            // Deletion goes through the controller, and a false result shows the XKP019 warning.
            if (!refCtrl.UsuniecieZapisu(returnKPSl, this))
                OknaDialogowe.WarningSzablon(KomunikatyGARMETOR.XKP.XKP019(obiektedycji_Nazwa));
        }

        private void BtnWymiary_Click(object sender, EventArgs e)
        {
            if (!PrzeksztalcenieDoKPStazNaglowki())
                return;
            // The window gets the operator rights, the controller and the chosen type; using
            // disposes it after its modal session.
            using (FrmKPStazWymiary frm = new FrmKPStazWymiary(refCtrl.UprawnieniaOperatora, refCtrl, returnKPSl))
                frm.ShowDialog(this);
        }

        private void UstawKolumny()
        {
            KPSLSTAZDataSet.KPStazNaglowkiDataTable t = refCtrl.RefKPSLSTAZDataSet.KPStazNaglowki;
            // Every generated column is hidden first, so only the six listed below appear, with
            // the headers and widths given.
            foreach (DataGridViewColumn c in grid.Columns)
                c.Visible = false;
            PokazKolumne(t.RodzStazuColumn.ColumnName, "Rodzaj", 60);
            PokazKolumne(t.NazwaSkrColumn.ColumnName, "Nazwa", 260);
            PokazKolumne(t._WymiarOpisColumn.ColumnName, "Jednostka wymiaru", 120);
            PokazKolumne(t.KalendarzowoColumn.ColumnName, "Kalendarzowo", 80);
            PokazKolumne(t.RazyEtatColumn.ColumnName, "Razy etat", 70);
            PokazKolumne(t.KodSklColumn.ColumnName, "Składnik", 90);
        }

        private void PokazKolumne(string nazwa, string naglowek, int szerokosc)
        {
            // The name lookup returns null for a column the table lacks, and that column is
            // skipped instead of failing.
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
            ClientSize = new Size(760, 440);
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
            // With right-to-left flow the first button added sits furthest right: Zamknij, then
            // OK, Usuń, Zmień and Dopisz, with Tabele wymiarów at the left.
            panelButtons.FlowDirection = FlowDirection.RightToLeft;
            panelButtons.Padding = new Padding(4);
            Przycisk(btnZamknij, "Zamknij");
            Przycisk(btnOk, "OK");
            Przycisk(btnUsun, "Usuń");
            Przycisk(btnZmien, "Zmień");
            Przycisk(btnDopisz, "Dopisz");
            Przycisk(btnWymiary, "Tabele wymiarów");
            // The grid is added before the panel. Docking lays out the later-added bottom panel
            // first, so the filling grid takes only the space above it.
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
        /// These interface members pass straight through to the Form's own Visible and Activate.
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
