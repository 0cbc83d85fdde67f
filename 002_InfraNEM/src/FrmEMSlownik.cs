/*
 * Abstract base for dictionary windows. It builds a grid bound through a BindingSource to one
 * table of the subclass's dataset, a bottom panel with a filter box and four buttons, and a status
 * bar with the last change of the current row. Subclasses supply Wczytaj, Dopisz, Zmien and Usun;
 * the base calls them from Load and the button handlers, then reloads with Odswiez using any
 * returned key. WybierzWiersz turns the same window into a picker that returns the row chosen by
 * OK or double click. Rights are checked on Load against the module, group and function in prawo.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Infra.Bezpieczenstwo;
using Infra.Formy;
using Infra.Standardy;

namespace Infra.NEM
{
    /// <summary>
    /// Wspólny układ okien słowników modułu (magazyny, typy, rodzaje, parametry rodzajów i grupy
    /// asortymentów): siatka z wierszami słownika okresu, przyciski Dopisz, Zmień, Usuń, a w trybie
    /// wyboru (Szukaj) także OK. Prawa EDYCJA albo DOPISZ/ZMIEN/USUN funkcji słownika włączają
    /// przyciski edycji. Okno potomne wczytuje dane i wykonuje dopisanie, zmianę i usunięcie przez
    /// kontroler słownika.
    /// </summary>
    public abstract class FrmEMSlownik : Form
    {
        protected readonly Uprawnienia upr;
        protected readonly InfraFlexGrid dgMain = new InfraFlexGrid();
        /// <summary>
        /// Either a source shared with other tabs or one created here over ds and tabela; the base
        /// only reads its current row.
        /// </summary>
        protected readonly BindingSource bds;
        protected readonly InfraForm4Buttons infraForm4Buttons1 = new InfraForm4Buttons();
        private readonly InfraFormExtender ifeExtend = new InfraFormExtender();
        private readonly FilterCheckBox filterCheckBox1 = new FilterCheckBox();
        private readonly ToolStripStatusLabel lblOper = new ToolStripStatusLabel();
        private readonly ToolStripStatusLabel lblDataCzas = new ToolStripStatusLabel();
        /// <summary>
        /// Module, group and function, combined with EDYCJA, DOPISZ, ZMIEN or USUN in the rights
        /// checks; indexes 0 to 2 are read, so it needs three entries.
        /// </summary>
        private readonly string[] prawo;
        private readonly string[,] kolumny;
        private readonly Panel panel1 = new Panel { Dock = DockStyle.Bottom, Height = 32 };
        /// <summary>
        /// Row picked with OK in selection mode. It is cleared before each modal show, so closing
        /// without OK returns null.
        /// </summary>
        private DataRow wybrany;

        /// <summary>
        /// tabela - tabela słownika w ds; prawo - moduł, grupa i funkcja słownika; kolumny - pary
        /// (kolumna, nagłówek) widocznych kolumn w kolejności wyświetlania.
        /// </summary>
        protected FrmEMSlownik(Uprawnienia upr, string tytul, DataSet ds, string tabela, string[] prawo, string[,] kolumny)
            : this(upr, tytul, ds, tabela, prawo, kolumny, null)
        {
        }

        /// <summary>Jak wyżej; zrodlo - źródło danych wspólne z innymi zakładkami okna (null - własne).</summary>
        protected FrmEMSlownik(Uprawnienia upr, string tytul, DataSet ds, string tabela, string[] prawo, string[,] kolumny, BindingSource zrodlo)
        {
            this.upr = upr;
            this.prawo = prawo;
            this.kolumny = kolumny;
            Text = tytul;
            ClientSize = new Size(760, 480);
            StartPosition = FormStartPosition.CenterParent;
            ShowInTaskbar = false;
            // Lets the form see key presses before the focused control.
            KeyPreview = true;

            panel1.Width = ClientSize.Width;
            infraForm4Buttons1.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            // Right-anchored button block at 760 - 322 = 438.
            infraForm4Buttons1.Location = new Point(ClientSize.Width - 322, 4);
            infraForm4Buttons1.Size = new Size(319, 24);
            infraForm4Buttons1.BtnOkVisible = false;
            infraForm4Buttons1.OkClick += infraForm4Buttons1_OkClick;
            infraForm4Buttons1.DopiszClick += infraForm4Buttons1_DopiszClick;
            infraForm4Buttons1.ZmienClick += infraForm4Buttons1_ZmienClick;
            infraForm4Buttons1.UsunClick += infraForm4Buttons1_UsunClick;
            filterCheckBox1.Text = "&Filtr";
            filterCheckBox1.AutoSize = true;
            filterCheckBox1.Location = new Point(8, 7);
            filterCheckBox1.Grid = dgMain;
            ifeExtend.Location = new Point(70, 8);
            ifeExtend.Size = new Size(100, 16);
            panel1.Controls.Add(infraForm4Buttons1);
            panel1.Controls.Add(filterCheckBox1);
            panel1.Controls.Add(ifeExtend);

            StatusStrip status = new StatusStrip();
            status.Items.Add(new ToolStripStatusLabel("Ostatnia zmiana:"));
            status.Items.Add(lblDataCzas);
            status.Items.Add(lblOper);

            dgMain.Name = "dgMain";
            dgMain.Dock = DockStyle.Fill;
            dgMain.AllowEditing = false;
            dgMain.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Row;
            dgMain.DoubleClick += dgMain_DoubleClick;
            Controls.Add(dgMain);
            Controls.Add(panel1);
            Controls.Add(status);

            // A shared source keeps its own binding; only a new one is pointed at ds and tabela.
            // The current-row handler is attached in both cases, so this window's status bar
            // follows a shared source too.
            bds = zrodlo ?? new BindingSource { DataSource = ds, DataMember = tabela };
            bds.CurrentChanged += bds_CurrentChanged;
            Load += FrmEMSlownik_Load;
            ifeExtend.ExtendForm();
        }

        /// <summary>Dodaje do dolnego paska przycisk (np. Metryczka) na lewo od przycisków edycji.</summary>
        protected Button DodajPrzycisk(string tekst, EventHandler klikniecie)
        {
            // Starts at the left edge of the button block and moves to the leftmost plain button
            // already in the panel, so each new button goes left of all earlier ones, 6 px apart.
            // With the block at 438, the first 90 px button lands at 342 and the second at 246.
            int x = infraForm4Buttons1.Left;
            foreach (Control c in panel1.Controls)
                if (c is Button && c.Left < x)
                    x = c.Left;
            Button b = new Button { Text = tekst, Size = new Size(90, 24), Anchor = AnchorStyles.Top | AnchorStyles.Right };
            b.Location = new Point(x - b.Width - 6, 4);
            b.Click += klikniecie;
            panel1.Controls.Add(b);
            return b;
        }

        /// <summary>Okno tylko do przeglądania: bez przycisków Dopisz, Zmień i Usuń.</summary>
        protected void TylkoPrzegladanie()
        {
            // Only hides the edit buttons; the OK button and the filter are left as they are.
            infraForm4Buttons1.BtnDopisz.Visible = false;
            infraForm4Buttons1.BtnZmien.Visible = false;
            infraForm4Buttons1.BtnUsun.Visible = false;
        }

        /// <summary>Wczytuje wiersze słownika okresu do zbioru okna (kontroler: GetData).</summary>
        protected abstract void Wczytaj();

        /// <summary>Okno dopisania; zwraca pary (kolumna, wartość) klucza nowej pozycji albo null.</summary>
        protected abstract string[] Dopisz();

        /// <summary>Okno zmiany pozycji z wiersza; zwraca pary klucza zmienionej pozycji albo null.</summary>
        protected abstract string[] Zmien(DataRow wiersz);

        /// <summary>Usuwa z bazy pozycję z wiersza.</summary>
        protected abstract void Usun(DataRow wiersz);

        /// <summary>Pokazuje okno w trybie wyboru; zwraca wiersz wybrany przyciskiem OK (lub dwukrotnym kliknięciem) albo null.</summary>
        protected DataRow WybierzWiersz(IWin32Window oknoRodzica)
        {
            // After _PokazOK, double click acts as OK while BtnOkVisible is true. ShowDialog
            // blocks until the window closes.
            infraForm4Buttons1._PokazOK();
            wybrany = null;
            ShowDialog(oknoRodzica);
            return wybrany;
        }

        /// <summary>Wiersz danych bieżącej pozycji siatki, null przy pustej liście.</summary>
        protected DataRow BiezacyWiersz
        {
            get
            {
                DataRowView v = bds.Current as DataRowView;
                return v == null ? null : v.Row;
            }
        }

        protected void UstawDane()
        {
            // Refills the dataset through the subclass, then binds the grid and arranges columns
            // only once. Later calls rely on the source already showing the refilled table.
            Wczytaj();
            if (dgMain.DataSource == null)
            {
                dgMain.DataSource = bds;
                UstawKolumny();
            }
        }

        private void UstawKolumny()
        {
            // Data columns are hidden first, so only the columns listed in kolumny show, in that
            // order after the fixed ones; listed names the grid lacks are skipped.
            for (int c = dgMain.Cols.Fixed; c < dgMain.Cols.Count; c++)
                dgMain.Cols[c].Visible = false;
            for (int i = 0; i < kolumny.GetLength(0); i++)
            {
                C1.Win.C1FlexGrid.Column kol = dgMain.Cols[kolumny[i, 0]];
                if (kol == null)
                    continue;
                kol.Visible = true;
                kol.Caption = kolumny[i, 1];
                kol.Move(dgMain.Cols.Fixed + i);
            }
            dgMain.AutoSizeCols();
        }

        /// <summary>Odświeża listę i staje na pozycji o podanym kluczu, a bez klucza na poprzednim wierszu.</summary>
        protected void Odswiez(string[] klucz)
        {
            // The index is read before the reload and clamped after it. For example, with one
            // fixed row, old row 9 and 6 rows now, the cursor goes to row 5; with no data rows
            // nothing is set.
            int wiersz = dgMain.Row;
            UstawDane();
            if (klucz != null && dgMain._UstawNaWierszu(klucz))
                return;
            if (dgMain.Rows.Count > dgMain.Rows.Fixed)
                dgMain.Row = Math.Min(Math.Max(wiersz, dgMain.Rows.Fixed), dgMain.Rows.Count - 1);
        }

        private void FrmEMSlownik_Load(object sender, EventArgs e)
        {
            // Without EDYCJA each edit button needs its own right; with it, the buttons stay as
            // they are.
            if (!upr.CzyUprawniony(prawo[0], prawo[1], prawo[2], "EDYCJA"))
            {
                infraForm4Buttons1.BtnDopisz.Enabled = upr.CzyUprawniony(prawo[0], prawo[1], prawo[2], "DOPISZ");
                infraForm4Buttons1.BtnZmien.Enabled = upr.CzyUprawniony(prawo[0], prawo[1], prawo[2], "ZMIEN");
                infraForm4Buttons1.BtnUsun.Enabled = upr.CzyUprawniony(prawo[0], prawo[1], prawo[2], "USUN");
            }
            UstawDane();
            // Called directly after the first load so the status bar is filled even if the source
            // raised no current-row change.
            bds_CurrentChanged(bds, EventArgs.Empty);
        }

        private void bds_CurrentChanged(object sender, EventArgs e)
        {
            DataRow w = BiezacyWiersz;
            // An empty list, or a table without an Oper column, shows Brak. When Oper exists,
            // DataCzas is read as well.
            if (w == null || !w.Table.Columns.Contains("Oper"))
            {
                lblOper.Text = "";
                lblDataCzas.Text = "Brak";
                return;
            }
            lblOper.Text = w.IsNull("Oper") ? "" : upr.DajOpisUzytkownika(w["Oper"].ToString());
            lblDataCzas.Text = w.IsNull("DataCzas") ? "" : w["DataCzas"].ToString();
        }

        private void infraForm4Buttons1_OkClick(object sender, EventArgs e)
        {
            // On an empty list wybrany stays null and the window stays open with a warning.
            wybrany = BiezacyWiersz;
            if (wybrany == null)
            {
                OknaDialogowe.AsteriskSzablon("Nie zaznaczono pozycji.", "Uwaga!");
                return;
            }
            Close();
        }

        private void dgMain_DoubleClick(object sender, EventArgs e)
        {
            // Double click picks a row only in selection mode; otherwise it does nothing.
            if (infraForm4Buttons1.BtnOkVisible)
                infraForm4Buttons1_OkClick(sender, e);
        }

        private void infraForm4Buttons1_DopiszClick(object sender, EventArgs e)
        {
            // Dopisz returns the new key or null; the list reloads either way.
            Odswiez(Dopisz());
        }

        private void infraForm4Buttons1_ZmienClick(object sender, EventArgs e)
        {
            DataRow wiersz = BiezacyWiersz;
            if (wiersz == null)
            {
                OknaDialogowe.AsteriskSzablon("Nie zaznaczono pozycji.", "Uwaga!");
                return;
            }
            // Zmien receives the current row and returns the edited key or null, and the list
            // reloads either way.
            Odswiez(Zmien(wiersz));
        }

        private void infraForm4Buttons1_UsunClick(object sender, EventArgs e)
        {
            DataRow wiersz = BiezacyWiersz;
            if (wiersz == null)
            {
                OknaDialogowe.AsteriskSzablon("Nie zaznaczono pozycji.", "Uwaga!");
                return;
            }
            // Anything but Yes cancels without touching the data.
            if (OknaDialogowe.Usunac(this) != DialogResult.Yes)
                return;
            try
            {
                // A failed delete is shown to the user, and the list still reloads below.
                Usun(wiersz);
            }
            catch (Exception ex)
            {
                OknaDialogowe.UsuniecieNiePowiodloSie(this, ex);
            }
            Odswiez(null);
        }
    }
}
