/*
 * Shows all warehouse-document assignments of one period in two tabs. Each tab is a grid over its
 * own BindingSource, and both sources are bound to the EMMagDok table of one shared dataset with
 * different sort orders. Load sets button rights and calls OdswiezDane, which reloads the dataset
 * from the controller, binds the grids on the first call and puts the cursor on a given key or
 * back on the previous row. Add, change and delete go through the controller and end in a reload,
 * using the returned object to find its row again. The status bar follows the current row of the
 * selected tab.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Infra.Bezpieczenstwo;
using Infra.Formy;
using Infra.Standardy;
using Infra.GarmeTor;

namespace Infra.NEM
{
    // XOkresy.dll also holds a namespace XOkresy, which would hide this type from a using outside the namespace.
    using XOkresy = Infra.GarmeTor.XOkresy;

    /// <summary>
    /// Słownik dokumentów w magazynach okresu: przypisania typów dokumentów do magazynów (EMMagDok)
    /// z nazwą magazynu, dokumentu, zakładu i operacji oraz działaniem dokumentu. Dwie zakładki
    /// pokazują te same wiersze: według magazynów (magazyn, dokument) i według dokumentów
    /// (dokument, magazyn). Dopisz, Zmień i Usuń działają na wierszu bieżącej zakładki.
    /// </summary>
    public class FrmEMMagDokZakladki : Form
    {
        /// <summary>
        /// Column name and caption pairs in display order, used by UstawKolumny for both grids; any
        /// column not listed here is hidden.
        /// </summary>
        private static readonly string[,] Kolumny = {
            { "SyMag", "Magazyn" }, { "NaMag", "Nazwa magazynu" }, { "SyDok", "Dokument" }, { "NaDok", "Nazwa dokumentu" },
            { "SymbolModulu", "Moduł" }, { "Dzialanie", "Działanie" }, { "SyOperacji", "Operacja" }, { "NaOperacji", "Nazwa operacji" },
            { "SyGrNr", "Grupa numeracji" }, { "NaZak", "Zakład" }, { "LokalizacjaZakl", "Lokalizacja zakładu" },
            { "Aktywny", "Aktywny" }, { "Opis", "Opis" } };

        private readonly Uprawnienia upr;
        private readonly CntrlEMMagDok cntrl;
        /// <summary>
        /// Period whose rows are loaded and whose dates appear in the caption.
        /// </summary>
        private readonly XOkresy okres;
        /// <summary>
        /// One dataset shared by both binding sources, so a single reload refreshes both tabs.
        /// </summary>
        private readonly DSEMMagDokMod ds = new DSEMMagDokMod();
        private readonly TabControl tabControl1 = new TabControl();
        private readonly InfraFlexGrid dgMagazyny = new InfraFlexGrid();
        private readonly InfraFlexGrid dgDokumenty = new InfraFlexGrid();
        private readonly BindingSource bdsMagazyny = new BindingSource();
        private readonly BindingSource bdsDokumenty = new BindingSource();
        private readonly InfraForm4Buttons infraForm4Buttons1 = new InfraForm4Buttons();
        private readonly InfraFormExtender ifeExtend = new InfraFormExtender();
        private readonly ToolStripStatusLabel lblDataCzas = new ToolStripStatusLabel();
        private readonly ToolStripStatusLabel lblOper = new ToolStripStatusLabel();

        public FrmEMMagDokZakladki(Uprawnienia upr, CntrlEMMagDok cntrl, XOkresy okres)
        {
            this.upr = upr;
            this.cntrl = cntrl;
            this.okres = okres;
            Text = string.Format("Dokumenty w magazynach w okresie od {0} do {1}", okres.dataOd.ToShortDateString(), okres.dataDo.ToShortDateString());
            ClientSize = new Size(900, 520);
            StartPosition = FormStartPosition.CenterParent;
            ShowInTaskbar = false;

            dgMagazyny.Name = "dgMagazyny";
            dgDokumenty.Name = "dgDokumenty";
            // Tab order matters: by-warehouse becomes index 0 and by-document index 1, which
            // BiezacaSiatka and BiezaceZrodlo rely on.
            Zakladka("Według magazynów", dgMagazyny, bdsMagazyny, "SyMag, SyDok");
            Zakladka("Według dokumentów", dgDokumenty, bdsDokumenty, "SyDok, SyMag");
            tabControl1.Dock = DockStyle.Fill;
            // Switching tabs changes which binding source counts as current, so the status bar is
            // refreshed from the newly selected tab's row.
            tabControl1.SelectedIndexChanged += delegate { PokazOstatniaZmiane(); };

            Panel panel1 = new Panel { Dock = DockStyle.Bottom, Height = 32 };
            panel1.Width = ClientSize.Width;
            infraForm4Buttons1.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            // Right-anchored button block placed 322 px from the right of the 900 px client area,
            // at x 578.
            infraForm4Buttons1.Location = new Point(ClientSize.Width - 322, 4);
            infraForm4Buttons1.Size = new Size(319, 24);
            infraForm4Buttons1.BtnOkVisible = false;
            infraForm4Buttons1.DopiszClick += infraForm4Buttons1_DopiszClick;
            infraForm4Buttons1.ZmienClick += infraForm4Buttons1_ZmienClick;
            infraForm4Buttons1.UsunClick += infraForm4Buttons1_UsunClick;
            ifeExtend.Location = new Point(8, 8);
            ifeExtend.Size = new Size(100, 16);
            panel1.Controls.Add(infraForm4Buttons1);
            panel1.Controls.Add(ifeExtend);

            StatusStrip status = new StatusStrip();
            status.Items.Add(new ToolStripStatusLabel("Ostatnia zmiana:"));
            status.Items.Add(lblDataCzas);
            status.Items.Add(lblOper);

            Controls.Add(tabControl1);
            Controls.Add(panel1);
            Controls.Add(status);
            // Rights checks and data loading wait for Load, that is until the form is first shown.
            Load += FrmEMMagDokZakladki_Load;
            ifeExtend.ExtendForm();
        }

        /// <summary>
        /// Sets up one tab: the source points at the shared table with its own sort string, its
        /// current-row changes update the status bar, and the grid is read-only with whole-row
        /// selection. The grid is not bound to the source here; OdswiezDane does that after the
        /// first load.
        /// </summary>
        private void Zakladka(string tytul, InfraFlexGrid siatka, BindingSource zrodlo, string sortowanie)
        {
            zrodlo.DataSource = ds;
            zrodlo.DataMember = ds.EMMagDok.TableName;
            zrodlo.Sort = sortowanie;
            zrodlo.CurrentChanged += delegate { PokazOstatniaZmiane(); };
            siatka.Dock = DockStyle.Fill;
            siatka.AllowEditing = false;
            siatka.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Row;
            TabPage strona = new TabPage(tytul);
            strona.Controls.Add(siatka);
            tabControl1.TabPages.Add(strona);
        }

        private InfraFlexGrid BiezacaSiatka
        {
            // Any index other than 1 falls back to the warehouse grid.
            get { return tabControl1.SelectedIndex == 1 ? dgDokumenty : dgMagazyny; }
        }

        private BindingSource BiezaceZrodlo
        {
            get { return tabControl1.SelectedIndex == 1 ? bdsDokumenty : bdsMagazyny; }
        }

        /// <summary>Wiersz bieżącej zakładki; null przy pustej liście.</summary>
        private DSEMMagDokMod.EMMagDokRow BiezacyWiersz
        {
            get
            {
                // Current is a DataRowView while the list has rows. Casting its row to the typed
                // row gives typed access to Oper, DataCzas and the key columns.
                DataRowView v = BiezaceZrodlo.Current as DataRowView;
                return v == null ? null : (DSEMMagDokMod.EMMagDokRow)v.Row;
            }
        }

        private void FrmEMMagDokZakladki_Load(object sender, EventArgs e)
        {
            // EDYCJA grants all three edit buttons at once; without it, each button is enabled
            // only by its own right.
            if (!upr.CzyUprawniony("EM", "SLOW", "DOKMAG", "EDYCJA"))
            {
                infraForm4Buttons1.BtnDopisz.Enabled = upr.CzyUprawniony("EM", "SLOW", "DOKMAG", "DOPISZ");
                infraForm4Buttons1.BtnZmien.Enabled = upr.CzyUprawniony("EM", "SLOW", "DOKMAG", "ZMIEN");
                infraForm4Buttons1.BtnUsun.Enabled = upr.CzyUprawniony("EM", "SLOW", "DOKMAG", "USUN");
            }
            // No key on first load, so the grid stays on its initial row.
            OdswiezDane(null);
        }

        /// <summary>Przeładowuje dane i staje na wierszu o kluczu (magazyn, dokument), a bez klucza na poprzednim wierszu.</summary>
        private void OdswiezDane(EMMagDok wskazany)
        {
            // Row index is read before the reload, while it still refers to the old list.
            int wiersz = BiezacaSiatka.Row;
            cntrl.DajWszystko(ds, okres.okresO);
            // The grids are bound and their columns arranged only on the first call. Later calls
            // just refill the dataset that the binding sources already show.
            if (dgMagazyny.DataSource == null)
            {
                dgMagazyny.DataSource = bdsMagazyny;
                dgDokumenty.DataSource = bdsDokumenty;
                UstawKolumny(dgMagazyny, false);
                UstawKolumny(dgDokumenty, true);
            }
            // With a key, the selected grid searches for the row with that warehouse and document
            // symbol, and stops here if it is found.
            if (wskazany != null && BiezacaSiatka._UstawNaWierszu(new string[] { "SyMag", wskazany.syMag, "SyDok", wskazany.syDok }))
                return;
            InfraFlexGrid siatka = BiezacaSiatka;
            // Without a match, the old index is clamped into the data rows. For example, with one
            // fixed row, old index 7 and 5 rows in all, the cursor goes to row 4; nothing is set
            // when only fixed rows remain.
            if (siatka.Rows.Count > siatka.Rows.Fixed)
                siatka.Row = Math.Min(Math.Max(wiersz, siatka.Rows.Fixed), siatka.Rows.Count - 1);
            PokazOstatniaZmiane();
        }

        /// <summary>
        /// Hides every non-fixed column, then shows each listed column, sets its caption and moves
        /// it to its place after the fixed columns. Listed names that the grid lacks are skipped.
        /// </summary>
        private static void UstawKolumny(InfraFlexGrid siatka, bool dokumentNajpierw)
        {
            for (int c = siatka.Cols.Fixed; c < siatka.Cols.Count; c++)
                siatka.Cols[c].Visible = false;
            for (int i = 0; i < Kolumny.GetLength(0); i++)
            {
                C1.Win.C1FlexGrid.Column kol = siatka.Cols[Kolumny[i, 0]];
                if (kol == null)
                    continue;
                kol.Visible = true;
                kol.Caption = Kolumny[i, 1];
                kol.Move(siatka.Cols.Fixed + i);
            }
            // Na zakładce dokumentów dokument stoi przed magazynem.
            if (dokumentNajpierw)
            {
                // Moves document symbol and name to the first two data positions; the other
                // columns keep their relative order.
                siatka.Cols["SyDok"].Move(siatka.Cols.Fixed);
                siatka.Cols["NaDok"].Move(siatka.Cols.Fixed + 1);
            }
            siatka.AutoSizeCols();
        }

        private void PokazOstatniaZmiane()
        {
            DSEMMagDokMod.EMMagDokRow w = BiezacyWiersz;
            // With no row, the time label shows Brak and the operator is empty; a row with null
            // fields shows empty text instead.
            lblOper.Text = w == null || w.IsOperNull() ? "" : upr.DajOpisUzytkownika(w.Oper);
            lblDataCzas.Text = w == null ? "Brak" : (w.IsDataCzasNull() ? "" : w.DataCzas.ToString());
        }

        private EMMagDok ObiektWiersza(DSEMMagDokMod.EMMagDokRow w)
        {
            // Looks up the domain object by period, warehouse and document taken from the row.
            return EMMagDok.DajObiekt(w.OkresO, w.SyMag, w.SyDok);
        }

        private void infraForm4Buttons1_DopiszClick(object sender, EventArgs e)
        {
            // The controller's add path returns the saved object or null. Either way the data is
            // reloaded, and a non-null result moves the cursor to that row.
            OdswiezDane(cntrl.Dodaj(this));
        }

        private void infraForm4Buttons1_ZmienClick(object sender, EventArgs e)
        {
            DSEMMagDokMod.EMMagDokRow w = BiezacyWiersz;
            if (w == null)
            {
                OknaDialogowe.AsteriskSzablon("Nie zaznaczono pozycji.", "Uwaga!");
                return;
            }
            // Same as adding: reload, and land on the edited row if the change was saved.
            OdswiezDane(cntrl.Modyfikuj(ObiektWiersza(w), this));
        }

        private void infraForm4Buttons1_UsunClick(object sender, EventArgs e)
        {
            DSEMMagDokMod.EMMagDokRow w = BiezacyWiersz;
            if (w == null)
            {
                OknaDialogowe.AsteriskSzablon("Nie zaznaczono pozycji.", "Uwaga!");
                return;
            }
            // Anything but Yes leaves the data untouched.
            if (OknaDialogowe.Usunac(this) != DialogResult.Yes)
                return;
            try
            {
                // A failed delete is reported, but the list is still reloaded below so the grid
                // shows what was actually stored.
                cntrl.Usun(ObiektWiersza(w));
            }
            catch (Exception ex)
            {
                OknaDialogowe.UsuniecieNiePowiodloSie(this, ex);
            }
            OdswiezDane(null);
        }
    }
}
