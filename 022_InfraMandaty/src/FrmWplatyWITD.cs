/*
 * Shows the payments recorded against one decision in a grid that is bound through a BindingSource
 * to a typed DataSet, and lets the user add, change, delete, print and reverse them. Every action
 * that may change data calls GetData afterwards, which refills the table and tries to keep the
 * grid on the same row. The pause flag stops bds_CurrentChanged from updating buttons while the
 * table is being cleared and refilled. Delete and reversal do their writes inside one transaction
 * on the database access object from upr. That transaction is closed with true after success and
 * with false in the catch.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Infra.Automaty;
using Infra.Bezpieczenstwo;
using Infra.Standardy;

namespace Infra.Mandaty
{
    public class FrmWplatyWITD : Form
    {
        /// <summary>
        /// Source of the permission checks and of the database access object through DajDostepBd;
        /// its Login is stamped onto records created by the reversal.
        /// </summary>
        private Uprawnienia upr;
        /// <summary>
        /// Controller passed to the add/edit and print forms, and used directly to perform the
        /// overpayment return.
        /// </summary>
        CntrlMDTWplatyWITD cntrl;
        /// <summary>
        /// Decision whose payments are listed; GetData loads by it and the reversal asks it for the
        /// next nrKol.
        /// </summary>
        private MDTDecyzjeWITD decyzja;

        public FrmWplatyWITD(MDTDecyzjeWITD decyzja, CntrlMDTWplatyWITD cntrl, Uprawnienia upr)
        {
            this.upr = upr;
            this.cntrl = cntrl;
            this.decyzja = decyzja;
            
            InitializeComponent();
            
            // Button availability is decided once, at construction; the reversal menu item instead
            // checks the NOWY right each time it is clicked.
            infraForm5Buttons1.BtnDopisz.Enabled = upr.CzyUprawniony("MDT", "SLOW", "WPLATYWITD", "NOWY");
            infraForm5Buttons1.BtnZmien.Enabled = upr.CzyUprawniony("MDT", "SLOW", "WPLATYWITD", "ZMIANA");
            infraForm5Buttons1.BtnUsun.Enabled = upr.CzyUprawniony("MDT", "SLOW", "WPLATYWITD", "USUN");
            infraForm5Buttons1.BtnDrukuj.Enabled = upr.CzyUprawniony("MDT", "SLOW", "WPLATYWITD", "DRUK");
            
        }

        /// <summary>
        /// True only while GetData clears and refills the table, so bds_CurrentChanged ignores the
        /// position changes this causes.
        /// </summary>
        bool pause;

        private void GetData()
        {
            pause = true;
            // The grid row is saved before Clear, because clearing the table moves the binding
            // position.
            int iRow = dg.Row;
            ds.MDTWplatyWITD.Clear();
            MDTWplatyWITD.DajWszystko(decyzja, ds);
            
            // Restoring the old index can fail when the list is now shorter; the catch then
            // selects the last row, e.g. with 2 fixed rows and 3 data rows Count is 5, so row 4.
            try
            {
                dg.Row = iRow;
            }
            catch
            {
                dg.Row = dg.Rows.Count - 1;
            }
            pause = false;
            // Button states were not updated during the reload, so they are refreshed here once
            // the new data is in place.
            bds_CurrentChanged(null, null);
        }

        private void infraForm4Buttons1_DopiszClick(object sender, EventArgs e)
        {
            using (var frm = new FrmWplatyWITDDM(cntrl, decyzja, upr))
            {
                // After an OK result the list is reloaded and the selection moves to the new
                // payment, found by the nrKol the dialog exposes in wartosc.
                if (frm.Dopisz(this) == DialogResult.OK)
                {
                    GetData();
                    dg._UstawNaWierszu("nrKol", frm.wartosc.nrKol.Value.ToString());
                }
            }
        }

        private void infraForm4Buttons1_UsunClick(object sender, EventArgs e)
        {
            // Rows.Fixed is 2, set in InitializeComponent, so any Row value below it means no data
            // row is selected.
            if (dg.Row < dg.Rows.Fixed)
            {
                InfraToastNotifier.Ostrzezenie("Nie zaznaczono pozycji", "");
            }
            else
            {
                DSMDTWplatyWITD.MDTWplatyWITDRow row = (DSMDTWplatyWITD.MDTWplatyWITDRow)((DataRowView)bds.Current).Row;
                // The business object is built from the selected row's key (NrDec, NrKol) before
                // the user is asked to confirm.
                MDTWplatyWITD wplata = MDTWplatyWITD.DajObiekt(row.NrDec, row.NrKol);

                if (OknaDialogowe.Usunac(this) == DialogResult.Yes)
                {
                    try
                    {
                        // Details are deleted before the payment inside the same transaction, so a
                        // failure in either leaves both in place.
                        upr.DajDostepBd().OtworzPolaczenie();
                        upr.DajDostepBd().OtworzTransakcje();

                        // najpierw usuń szczegóły
                        MDTWplatySzczegolyWITD.Usun(wplata);

                        // teraz usuń samą wpłatę
                        wplata.Usun();

                        upr.DajDostepBd().ZamknijTransakcje(true);
                        upr.DajDostepBd().ZamknijPolaczenie();
                    }
                    catch (Exception ex)
                    {
                        // On failure the transaction is closed with false, the connection closed,
                        // and the error shown to the user.
                        upr.DajDostepBd().ZamknijTransakcje(false);
                        upr.DajDostepBd().ZamknijPolaczenie();
                        OknaDialogowe.UsuniecieNiePowiodloSie(this, ex);
                    }

                    // Reload runs after confirmation whether the delete succeeded or failed.
                    GetData();
                }
            }
        }

        private void infraForm4Buttons1_ZmienClick(object sender, EventArgs e)
        {
            if (dg.Row < dg.Rows.Fixed)
            {
                InfraToastNotifier.Ostrzezenie("Nie zaznaczono pozycji", "");
            }
            else
            {
                using (var frm = new FrmWplatyWITDDM(cntrl, decyzja, upr))
                {
                    DSMDTWplatyWITD.MDTWplatyWITDRow row = (DSMDTWplatyWITD.MDTWplatyWITDRow)((DataRowView)bds.Current).Row;
                    // The payment is loaded fresh by key, not taken from the grid row, before
                    // being handed to the edit dialog.
                    MDTWplatyWITD wplata = MDTWplatyWITD.DajObiekt(row.NrDec, row.NrKol);

                    if (frm.Modyfikuj(wplata, this) == DialogResult.OK)
                    {
                        GetData();
                        dg._UstawNaWierszu("nrKol", frm.wartosc.nrKol.Value.ToString());
                    }
                }
            }
        }

        /// <summary>
        /// Load order: fix toolbar layout, load data, set button states, then let the extender
        /// attach to the form.
        /// </summary>
        private void FrmMDTDaneDodatkowe_Load(object sender, EventArgs e)
        {
            Infra.Formy.Narzedzia.PoprawUlozenieToolStrip(toolStripContainer1.TopToolStripPanel);
            GetData();
            bds_CurrentChanged(null, null);
            infraFormExtender1.ExtendForm();
        }

        private void infraWordExcelToolStrip1_RefreshClick(EventArgs args, object sender)
        {
            GetData();
        }

        private void infraForm5Buttons1_DrukujClick(object sender, EventArgs e)
        {
            using (var frm = new FrmWplatyWITDWydruk(upr, cntrl, decyzja))
            {
                frm.PokazWydruk(this);
            }
        }

        /// <summary>
        /// btnOdsetki is always enabled here. btnZwrocNadplate is enabled only when the current row
        /// has a non-null, non-zero Nadplata, e.g. 0 disables it and 12.50 enables it. With no
        /// current row its state is left unchanged.
        /// </summary>
        private void bds_CurrentChanged(object sender, EventArgs e)
        {
            if (pause)
                return;

            btnOdsetki.Enabled = true;
            if (bds.Current != null && ((DataRowView)bds.Current).Row != null)
            {
                DSMDTWplatyWITD.MDTWplatyWITDRow row = (DSMDTWplatyWITD.MDTWplatyWITDRow)((DataRowView)bds.Current).Row;
                if (row.IsNadplataNull() || row.Nadplata == 0)
                    btnZwrocNadplate.Enabled = false;
                else
                    btnZwrocNadplate.Enabled = true;
            }

        }

        private void btnOdsetki_Click(object sender, EventArgs e)
        {
            // Only a missing current record is checked here, not the grid's fixed header rows.
            if (bds.Current == null)
            {
                InfraToastNotifier.Ostrzezenie("Nie zaznaczono pozycji", "");
                return;
            }
            DSMDTWplatyWITD.MDTWplatyWITDRow row = (DSMDTWplatyWITD.MDTWplatyWITDRow)((DataRowView)bds.Current).Row;
            MDTWplatyWITD wplata = MDTWplatyWITD.DajObiekt(row.NrDec, row.NrKol);
            CntrlMDTWplatySzczegolyWITD ctrl = new CntrlMDTWplatySzczegolyWITD(upr);
            ctrl.Pokaz(wplata, this);
        }

        private void btnZwrocNadplate_Click(object sender, EventArgs e)
        {
            // Today is the dialog's initial value; when PokazOkno returns null nothing is returned
            // and the list is not reloaded.
            DateTime? dt = DateTime.Today;

            using (var frm = new Formy.FrmWyborDaty("Wprowadź datę zwrotu nadpłaty", "Data zwrotu"))
            {
                dt = frm.PokazOkno("Wprowadź datę zwrotu nadpłaty", "Data zwrotu", dt);
            }

            if (dt.HasValue && bds.Current != null)
            {
                DSMDTWplatyWITD.MDTWplatyWITDRow row = (DSMDTWplatyWITD.MDTWplatyWITDRow)((DataRowView)bds.Current).Row;
                // The controller performs the write for the selected row; the list is then
                // reloaded to show the result.
                cntrl.ZwrocNadplate(row, dt.Value);
                GetData();
            }
        }

        private void zwróćWpłatęToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Uses the same right as the add button, since a reversal inserts a new payment.
            if (!upr.CzyUprawniony("MDT", "SLOW", "WPLATYWITD", "NOWY"))
            {
                InfraToastNotifier.Ostrzezenie("Brak uprawnień", "");
                return;
            }
            if (bds.Current != null)
            {
                DSMDTWplatyWITD.MDTWplatyWITDRow row = (DSMDTWplatyWITD.MDTWplatyWITDRow)((DataRowView)bds.Current).Row;
                // The reversal is a new payment under the next nrKol with the amount negated
                // (150.00 becomes -150.00), today's dates and flag "U". OplataKomornicza and
                // ProwizjaBankowa are copied unchanged.
                if (OknaDialogowe.QuestionSzablon(String.Format(@"Czy na pewno wykonać zwrot wpłaty z dnia {0} o wartości {1}", row.Data.ToShortDateString(), row.Kwota), "Zwrot wpłaty", this) == DialogResult.Yes)
                {
                    // stworzenie nowej "wpłaty" z odwróconym znakiem kwoty
                    MDTWplatyWITD wplata = new MDTWplatyWITD(row.NrDec, MDTWplatyWITD.DajNrKol(this.decyzja), -row.Kwota, DateTime.Today, DateTime.Today, row.OplataKomornicza, row.ProwizjaBankowa, "U", upr.Login, DateTime.Now);

                    // wygibasy na szczegółach do wpłat
                    DSZwrotWplatyWITD dsSzczegoly = new DSZwrotWplatyWITD();
                    // The original payment's details are read into a separate DataSet so they can
                    // be mirrored under the new payment.
                    MDTWplatySzczegolyWITD.DajWszystkoDlaWplaty(dsSzczegoly, "MDTWplatySzczegolyWITD", row.NrDec, row.NrKol);
                    List<MDTWplatySzczegolyWITD> listaSzczegolow = new List<MDTWplatySzczegolyWITD>();

                    for (int i = 0; i < dsSzczegoly.MDTWplatySzczegolyWITD.Rows.Count; i++)
                    {
                        DSZwrotWplatyWITD.MDTWplatySzczegolyWITDRow szczegol = dsSzczegoly.MDTWplatySzczegolyWITD[i];
                        // Each detail is copied under the new payment's key, numbered from 0 in
                        // read order. Naleznosc, Stawka and Odsetki are negated (100 and 4.20
                        // become -100 and -4.20). RodzWplaty and RodzStawki keep only their first
                        // character, and null NrRaty or NrUpomnienia stay null.
                        MDTWplatySzczegolyWITD szczegolDopisz = new MDTWplatySzczegolyWITD(wplata.nrDec, wplata.nrKol,
                            i, szczegol.IsNrRatyNull() ? (int?)null : szczegol.NrRaty, szczegol.IsNrUpomnieniaNull() ? (string)null : szczegol.NrUpomnienia, szczegol.RodzWplaty[0],
                            -szczegol.Naleznosc, DateTime.Today, szczegol.RodzStawki[0], -szczegol.Stawka, 0, DateTime.Today, DateTime.Today, -szczegol.Odsetki, upr.Login, DateTime.Now);

                        listaSzczegolow.Add(szczegolDopisz);
                    }

                    // The payment row is inserted before its details, and all the inserts share
                    // one transaction.
                    upr.DajDostepBd().OtworzPolaczenie();
                    upr.DajDostepBd().OtworzTransakcje();
                    try
                    {
                        wplata.Dopisz();
                        for (int i = 0; i < listaSzczegolow.Count; i++)
                        {
                            listaSzczegolow[i].Dopisz();
                        }

                        InfraToastNotifier.Sukces("Zwrot wpłaty zakończony", "");

                        upr.DajDostepBd().ZamknijTransakcje(true);
                        upr.DajDostepBd().ZamknijPolaczenie();
                    }
                    catch (Exception ex)
                    {
                        upr.DajDostepBd().ZamknijTransakcje(false);
                        upr.DajDostepBd().ZamknijPolaczenie();

                        OknaDialogowe.ErrorSzablon("Uwaga", "Wystąpiły błędy podczas zwracania wpłaty", this, ex);
                    }
                }
            }
            else
            {
                InfraToastNotifier.Ostrzezenie("Nie zaznaczono pozycji", "");
            }

            // Reload also runs when nothing was selected or the user declined; it is skipped only
            // when the permission check returned early.
            GetData();
        }

        private void akcjeSpecjalneToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Disposes the designer's component container, which holds the BindingSource and the form
        /// extender.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Kod generowany przez projektanta formularzy Windows

        /// <summary>
        /// Wymagana metoda obsługi projektanta — nie należy modyfikować 
        /// zawartość tej metody z edytorem kodu.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmWplatyWITD));
            this.toolStripContainer1 = new System.Windows.Forms.ToolStripContainer();
            this.dg = new Infra.Formy.InfraFlexGrid();
            this.bds = new System.Windows.Forms.BindingSource(this.components);
            this.ds = new Infra.Mandaty.DSMDTWplatyWITD();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnZwrocNadplate = new System.Windows.Forms.Button();
            this.btnOdsetki = new System.Windows.Forms.Button();
            this.infraForm5Buttons1 = new Infra.Formy.InfraForm5Buttons();
            this.filterCheckBox1 = new Infra.Formy.FilterCheckBox();
            this.infraFormExtender1 = new Infra.Formy.InfraFormExtender(this.components);
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.akcjeSpecjalneToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.zwróćWpłatęToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.infraWordExcelToolStrip1 = new Infra.Formy.InfraWordExcelToolStrip();
            this.infraBindingNavigator1 = new Infra.Formy.InfraBindingNavigator();
            this.bindingNavigatorCountItem = new System.Windows.Forms.ToolStripLabel();
            this.bindingNavigatorMoveFirstItem = new System.Windows.Forms.ToolStripButton();
            this.bindingNavigatorMovePreviousItem = new System.Windows.Forms.ToolStripButton();
            this.bindingNavigatorSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.bindingNavigatorPositionItem = new System.Windows.Forms.ToolStripTextBox();
            this.bindingNavigatorSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.bindingNavigatorMoveNextItem = new System.Windows.Forms.ToolStripButton();
            this.bindingNavigatorMoveLastItem = new System.Windows.Forms.ToolStripButton();
            this.toolStripContainer1.ContentPanel.SuspendLayout();
            this.toolStripContainer1.TopToolStripPanel.SuspendLayout();
            this.toolStripContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dg)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bds)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ds)).BeginInit();
            this.panel1.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.infraBindingNavigator1)).BeginInit();
            this.infraBindingNavigator1.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStripContainer1
            // 
            // 
            // toolStripContainer1.ContentPanel
            // 
            this.toolStripContainer1.ContentPanel.Controls.Add(this.dg);
            this.toolStripContainer1.ContentPanel.Controls.Add(this.panel1);
            this.toolStripContainer1.ContentPanel.Size = new System.Drawing.Size(780, 341);
            this.toolStripContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.toolStripContainer1.Location = new System.Drawing.Point(0, 0);
            this.toolStripContainer1.Name = "toolStripContainer1";
            this.toolStripContainer1.Size = new System.Drawing.Size(780, 390);
            this.toolStripContainer1.TabIndex = 0;
            this.toolStripContainer1.Text = "toolStripContainer1";
            // 
            // toolStripContainer1.TopToolStripPanel
            // 
            this.toolStripContainer1.TopToolStripPanel.Controls.Add(this.infraWordExcelToolStrip1);
            this.toolStripContainer1.TopToolStripPanel.Controls.Add(this.infraBindingNavigator1);
            // 
            // dg
            // 
            this.dg.AutoSearchDelay = 5D;
            this.dg.ColumnInfo = resources.GetString("dg.ColumnInfo");
            this.dg.DataSource = this.bds;
            this.dg.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dg.FiltrIgnorujKolumne = null;
            this.dg.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.dg.Location = new System.Drawing.Point(0, 0);
            this.dg.Name = "dg";
            this.dg.OriginalFilter = "";
            this.dg.Rows.Count = 2;
            this.dg.Rows.DefaultSize = 17;
            this.dg.Rows.Fixed = 2;
            this.dg.Size = new System.Drawing.Size(780, 307);
            this.dg.StyleInfo = resources.GetString("dg.StyleInfo");
            this.dg.TabIndex = 0;
            // 
            // bds
            // 
            this.bds.DataMember = "MDTWplatyWITD";
            this.bds.DataSource = this.ds;
            this.bds.CurrentChanged += new System.EventHandler(this.bds_CurrentChanged);
            // 
            // ds
            // 
            this.ds.DataSetName = "DSMDTWplatyWITD";
            this.ds.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnZwrocNadplate);
            this.panel1.Controls.Add(this.btnOdsetki);
            this.panel1.Controls.Add(this.infraForm5Buttons1);
            this.panel1.Controls.Add(this.filterCheckBox1);
            this.panel1.Controls.Add(this.infraFormExtender1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 307);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(780, 34);
            this.panel1.TabIndex = 1;
            // 
            // btnZwrocNadplate
            // 
            this.btnZwrocNadplate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnZwrocNadplate.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnZwrocNadplate.Location = new System.Drawing.Point(248, 6);
            this.btnZwrocNadplate.Name = "btnZwrocNadplate";
            this.btnZwrocNadplate.Size = new System.Drawing.Size(100, 23);
            this.btnZwrocNadplate.TabIndex = 4;
            this.btnZwrocNadplate.Text = "Zwróć nadpłatę";
            this.btnZwrocNadplate.UseVisualStyleBackColor = true;
            this.btnZwrocNadplate.Click += new System.EventHandler(this.btnZwrocNadplate_Click);
            // 
            // btnOdsetki
            // 
            this.btnOdsetki.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOdsetki.Image = global::Infra.Mandaty.Properties.Resources.Percent_icon;
            this.btnOdsetki.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnOdsetki.Location = new System.Drawing.Point(354, 6);
            this.btnOdsetki.Name = "btnOdsetki";
            this.btnOdsetki.Size = new System.Drawing.Size(100, 23);
            this.btnOdsetki.TabIndex = 3;
            this.btnOdsetki.Text = "&Szczegóły";
            this.btnOdsetki.UseVisualStyleBackColor = true;
            this.btnOdsetki.Click += new System.EventHandler(this.btnOdsetki_Click);
            // 
            // infraForm5Buttons1
            // 
            this.infraForm5Buttons1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.infraForm5Buttons1.BtnDopisz.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.infraForm5Buttons1.BtnDopisz.ImageIndex = 1;
            this.infraForm5Buttons1.BtnDopisz.Location = new System.Drawing.Point(81, 0);
            this.infraForm5Buttons1.BtnDopisz.Margin = new System.Windows.Forms.Padding(6, 0, 0, 0);
            this.infraForm5Buttons1.BtnDopisz.Name = "btnDopisz";
            this.infraForm5Buttons1.BtnDopisz.TabIndex = 2;
            this.infraForm5Buttons1.BtnDopisz.Text = "&Dopisz";
            this.infraForm5Buttons1.BtnDopisz.UseVisualStyleBackColor = true;
            // 
            // infraForm5Buttons1.BtnDrukuj
            // 
            this.infraForm5Buttons1.BtnDrukuj.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.infraForm5Buttons1.BtnDrukuj.ImageIndex = 4;
            this.infraForm5Buttons1.BtnDrukuj.Location = new System.Drawing.Point(323, 0);
            this.infraForm5Buttons1.BtnDrukuj.Margin = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.infraForm5Buttons1.BtnDrukuj.Name = "btnDrukuj";
            this.infraForm5Buttons1.BtnDrukuj.TabIndex = 5;
            this.infraForm5Buttons1.BtnDrukuj.Text = "D&rukuj";
            this.infraForm5Buttons1.BtnDrukuj.UseVisualStyleBackColor = true;
            // 
            // infraForm5Buttons1.BtnOk
            // 
            this.infraForm5Buttons1.BtnOk.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.infraForm5Buttons1.BtnOk.ImageIndex = 0;
            this.infraForm5Buttons1.BtnOk.Location = new System.Drawing.Point(0, 0);
            this.infraForm5Buttons1.BtnOk.Margin = new System.Windows.Forms.Padding(0);
            this.infraForm5Buttons1.BtnOk.Name = "btnOk";
            this.infraForm5Buttons1.BtnOk.TabIndex = 1;
            this.infraForm5Buttons1.BtnOk.Text = "&OK";
            this.infraForm5Buttons1.BtnOk.UseVisualStyleBackColor = true;
            this.infraForm5Buttons1.BtnOk.Visible = false;
            this.infraForm5Buttons1.BtnOkVisible = false;
            // 
            // infraForm5Buttons1.BtnUsun
            // 
            this.infraForm5Buttons1.BtnUsun.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.infraForm5Buttons1.BtnUsun.ImageIndex = 3;
            this.infraForm5Buttons1.BtnUsun.Location = new System.Drawing.Point(243, 0);
            this.infraForm5Buttons1.BtnUsun.Margin = new System.Windows.Forms.Padding(6, 0, 0, 0);
            this.infraForm5Buttons1.BtnUsun.Name = "btnUsun";
            this.infraForm5Buttons1.BtnUsun.TabIndex = 4;
            this.infraForm5Buttons1.BtnUsun.Text = "&Usuń";
            this.infraForm5Buttons1.BtnUsun.UseVisualStyleBackColor = true;
            // 
            // infraForm5Buttons1.BtnZmien
            // 
            this.infraForm5Buttons1.BtnZmien.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.infraForm5Buttons1.BtnZmien.ImageIndex = 2;
            this.infraForm5Buttons1.BtnZmien.Location = new System.Drawing.Point(162, 0);
            this.infraForm5Buttons1.BtnZmien.Margin = new System.Windows.Forms.Padding(6, 0, 0, 0);
            this.infraForm5Buttons1.BtnZmien.Name = "btnZmien";
            this.infraForm5Buttons1.BtnZmien.TabIndex = 3;
            this.infraForm5Buttons1.BtnZmien.Text = "&Zmień";
            this.infraForm5Buttons1.BtnZmien.UseVisualStyleBackColor = true;
            this.infraForm5Buttons1.Location = new System.Drawing.Point(379, 6);
            this.infraForm5Buttons1.Margin = new System.Windows.Forms.Padding(0);
            this.infraForm5Buttons1.Name = "infraForm5Buttons1";
            this.infraForm5Buttons1.Size = new System.Drawing.Size(398, 24);
            this.infraForm5Buttons1.TabIndex = 2;
            this.infraForm5Buttons1.DopiszClick += new System.EventHandler(this.infraForm4Buttons1_DopiszClick);
            this.infraForm5Buttons1.ZmienClick += new System.EventHandler(this.infraForm4Buttons1_ZmienClick);
            this.infraForm5Buttons1.UsunClick += new System.EventHandler(this.infraForm4Buttons1_UsunClick);
            this.infraForm5Buttons1.DrukujClick += new System.EventHandler(this.infraForm5Buttons1_DrukujClick);
            // 
            // filterCheckBox1
            // 
            this.filterCheckBox1.AutoSize = true;
            this.filterCheckBox1.Grid = this.dg;
            this.filterCheckBox1.Location = new System.Drawing.Point(12, 10);
            this.filterCheckBox1.Name = "filterCheckBox1";
            this.filterCheckBox1.Size = new System.Drawing.Size(42, 17);
            this.filterCheckBox1.TabIndex = 0;
            this.filterCheckBox1.TabStop = false;
            this.filterCheckBox1.Text = "Filtr";
            this.filterCheckBox1.UseVisualStyleBackColor = true;
            // 
            // infraFormExtender1
            // 
            this.infraFormExtender1.Location = new System.Drawing.Point(81, 11);
            this.infraFormExtender1.Name = "infraFormExtender1";
            this.infraFormExtender1.Size = new System.Drawing.Size(446, 16);
            this.infraFormExtender1.SupressKeyEvents = false;
            this.infraFormExtender1.TabIndex = 1;
            this.infraFormExtender1.TabStop = false;
            // 
            // menuStrip1
            // 
            this.menuStrip1.Dock = System.Windows.Forms.DockStyle.Top;
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.akcjeSpecjalneToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(780, 24);
            this.menuStrip1.TabIndex = 2;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // akcjeSpecjalneToolStripMenuItem
            // 
            this.akcjeSpecjalneToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.zwróćWpłatęToolStripMenuItem});
            this.akcjeSpecjalneToolStripMenuItem.Name = "akcjeSpecjalneToolStripMenuItem";
            this.akcjeSpecjalneToolStripMenuItem.Size = new System.Drawing.Size(100, 20);
            this.akcjeSpecjalneToolStripMenuItem.Text = "Akcje specjalne";
            this.akcjeSpecjalneToolStripMenuItem.Click += new System.EventHandler(this.akcjeSpecjalneToolStripMenuItem_Click);
            // 
            // zwróćWpłatęToolStripMenuItem
            // 
            this.zwróćWpłatęToolStripMenuItem.Name = "zwróćWpłatęToolStripMenuItem";
            this.zwróćWpłatęToolStripMenuItem.Size = new System.Drawing.Size(145, 22);
            this.zwróćWpłatęToolStripMenuItem.Text = "Zwróć wpłatę";
            this.zwróćWpłatęToolStripMenuItem.Click += new System.EventHandler(this.zwróćWpłatęToolStripMenuItem_Click);
            // 
            // infraWordExcelToolStrip1
            // 
            this.infraWordExcelToolStrip1._Grid = this.dg;
            this.infraWordExcelToolStrip1.Dock = System.Windows.Forms.DockStyle.None;
            this.infraWordExcelToolStrip1.Location = new System.Drawing.Point(3, 24);
            this.infraWordExcelToolStrip1.Name = "infraWordExcelToolStrip1";
            this.infraWordExcelToolStrip1.Size = new System.Drawing.Size(64, 25);
            this.infraWordExcelToolStrip1.TabIndex = 0;
            this.infraWordExcelToolStrip1.RefreshClick += new Infra.Formy.InfraWordExcelToolStrip.ToolStripButtonClick(this.infraWordExcelToolStrip1_RefreshClick);
            // 
            // infraBindingNavigator1
            // 
            this.infraBindingNavigator1.AddNewItem = null;
            this.infraBindingNavigator1.BindingSource = this.bds;
            this.infraBindingNavigator1.CountItem = this.bindingNavigatorCountItem;
            this.infraBindingNavigator1.DeleteItem = null;
            this.infraBindingNavigator1.Dock = System.Windows.Forms.DockStyle.None;
            this.infraBindingNavigator1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.bindingNavigatorMoveFirstItem,
            this.bindingNavigatorMovePreviousItem,
            this.bindingNavigatorSeparator,
            this.bindingNavigatorPositionItem,
            this.bindingNavigatorCountItem,
            this.bindingNavigatorSeparator1,
            this.bindingNavigatorMoveNextItem,
            this.bindingNavigatorMoveLastItem});
            this.infraBindingNavigator1.Location = new System.Drawing.Point(67, 24);
            this.infraBindingNavigator1.MoveFirstItem = this.bindingNavigatorMoveFirstItem;
            this.infraBindingNavigator1.MoveLastItem = this.bindingNavigatorMoveLastItem;
            this.infraBindingNavigator1.MoveNextItem = this.bindingNavigatorMoveNextItem;
            this.infraBindingNavigator1.MovePreviousItem = this.bindingNavigatorMovePreviousItem;
            this.infraBindingNavigator1.Name = "infraBindingNavigator1";
            this.infraBindingNavigator1.PositionItem = this.bindingNavigatorPositionItem;
            this.infraBindingNavigator1.Size = new System.Drawing.Size(203, 25);
            this.infraBindingNavigator1.TabIndex = 1;
            // 
            // bindingNavigatorCountItem
            // 
            this.bindingNavigatorCountItem.Name = "bindingNavigatorCountItem";
            this.bindingNavigatorCountItem.Size = new System.Drawing.Size(35, 22);
            this.bindingNavigatorCountItem.Text = "of {0}";
            this.bindingNavigatorCountItem.ToolTipText = "Całkowita ilość rekordów";
            // 
            // bindingNavigatorMoveFirstItem
            // 
            this.bindingNavigatorMoveFirstItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.bindingNavigatorMoveFirstItem.Image = ((System.Drawing.Image)(resources.GetObject("bindingNavigatorMoveFirstItem.Image")));
            this.bindingNavigatorMoveFirstItem.Name = "bindingNavigatorMoveFirstItem";
            this.bindingNavigatorMoveFirstItem.RightToLeftAutoMirrorImage = true;
            this.bindingNavigatorMoveFirstItem.Size = new System.Drawing.Size(23, 22);
            this.bindingNavigatorMoveFirstItem.Text = "Move first";
            this.bindingNavigatorMoveFirstItem.ToolTipText = "Pierwszy rekord";
            // 
            // bindingNavigatorMovePreviousItem
            // 
            this.bindingNavigatorMovePreviousItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.bindingNavigatorMovePreviousItem.Image = ((System.Drawing.Image)(resources.GetObject("bindingNavigatorMovePreviousItem.Image")));
            this.bindingNavigatorMovePreviousItem.Name = "bindingNavigatorMovePreviousItem";
            this.bindingNavigatorMovePreviousItem.RightToLeftAutoMirrorImage = true;
            this.bindingNavigatorMovePreviousItem.Size = new System.Drawing.Size(23, 22);
            this.bindingNavigatorMovePreviousItem.Text = "Move previous";
            this.bindingNavigatorMovePreviousItem.ToolTipText = "Poprzedni rekord";
            // 
            // bindingNavigatorSeparator
            // 
            this.bindingNavigatorSeparator.Name = "bindingNavigatorSeparator";
            this.bindingNavigatorSeparator.Size = new System.Drawing.Size(6, 25);
            // 
            // bindingNavigatorPositionItem
            // 
            this.bindingNavigatorPositionItem.AccessibleName = "Position";
            this.bindingNavigatorPositionItem.AutoSize = false;
            this.bindingNavigatorPositionItem.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.bindingNavigatorPositionItem.Name = "bindingNavigatorPositionItem";
            this.bindingNavigatorPositionItem.Size = new System.Drawing.Size(50, 23);
            this.bindingNavigatorPositionItem.Text = "0";
            this.bindingNavigatorPositionItem.ToolTipText = "Aktualna pozycja";
            // 
            // bindingNavigatorSeparator1
            // 
            this.bindingNavigatorSeparator1.Name = "bindingNavigatorSeparator1";
            this.bindingNavigatorSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // bindingNavigatorMoveNextItem
            // 
            this.bindingNavigatorMoveNextItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.bindingNavigatorMoveNextItem.Image = ((System.Drawing.Image)(resources.GetObject("bindingNavigatorMoveNextItem.Image")));
            this.bindingNavigatorMoveNextItem.Name = "bindingNavigatorMoveNextItem";
            this.bindingNavigatorMoveNextItem.RightToLeftAutoMirrorImage = true;
            this.bindingNavigatorMoveNextItem.Size = new System.Drawing.Size(23, 22);
            this.bindingNavigatorMoveNextItem.Text = "Move next";
            this.bindingNavigatorMoveNextItem.ToolTipText = "Następny rekord";
            // 
            // bindingNavigatorMoveLastItem
            // 
            this.bindingNavigatorMoveLastItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.bindingNavigatorMoveLastItem.Image = ((System.Drawing.Image)(resources.GetObject("bindingNavigatorMoveLastItem.Image")));
            this.bindingNavigatorMoveLastItem.Name = "bindingNavigatorMoveLastItem";
            this.bindingNavigatorMoveLastItem.RightToLeftAutoMirrorImage = true;
            this.bindingNavigatorMoveLastItem.Size = new System.Drawing.Size(23, 22);
            this.bindingNavigatorMoveLastItem.Text = "Move last";
            this.bindingNavigatorMoveLastItem.ToolTipText = "Ostatni rekord";
            // 
            // FrmWplatyWITD
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(780, 390);
            this.Controls.Add(this.toolStripContainer1);
            this.Controls.Add(this.menuStrip1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "FrmWplatyWITD";
            this.Text = "Wpłaty WITD";
            this.Load += new System.EventHandler(this.FrmMDTDaneDodatkowe_Load);
            this.toolStripContainer1.ContentPanel.ResumeLayout(false);
            this.toolStripContainer1.TopToolStripPanel.ResumeLayout(false);
            this.toolStripContainer1.TopToolStripPanel.PerformLayout();
            this.toolStripContainer1.ResumeLayout(false);
            this.toolStripContainer1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dg)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bds)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ds)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.infraBindingNavigator1)).EndInit();
            this.infraBindingNavigator1.ResumeLayout(false);
            this.infraBindingNavigator1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.BindingSource bds;
        private System.Windows.Forms.ToolStripContainer toolStripContainer1;
        /// <summary>
        /// Grid with 2 fixed header rows; UsunClick and ZmienClick compare its Row with that count.
        /// </summary>
        private Formy.InfraFlexGrid dg;
        private System.Windows.Forms.Panel panel1;
        private Formy.FilterCheckBox filterCheckBox1;
        private Formy.InfraFormExtender infraFormExtender1;
        private Formy.InfraWordExcelToolStrip infraWordExcelToolStrip1;
        private Formy.InfraBindingNavigator infraBindingNavigator1;
        private System.Windows.Forms.ToolStripLabel bindingNavigatorCountItem;
        private System.Windows.Forms.ToolStripButton bindingNavigatorMoveFirstItem;
        private System.Windows.Forms.ToolStripButton bindingNavigatorMovePreviousItem;
        private System.Windows.Forms.ToolStripSeparator bindingNavigatorSeparator;
        private System.Windows.Forms.ToolStripTextBox bindingNavigatorPositionItem;
        private System.Windows.Forms.ToolStripSeparator bindingNavigatorSeparator1;
        private System.Windows.Forms.ToolStripButton bindingNavigatorMoveNextItem;
        private System.Windows.Forms.ToolStripButton bindingNavigatorMoveLastItem;
        /// <summary>
        /// Typed DataSet that GetData clears and refills; bds exposes its MDTWplatyWITD table to
        /// the grid and navigator.
        /// </summary>
        private DSMDTWplatyWITD ds;
        private Formy.InfraForm5Buttons infraForm5Buttons1;
        private System.Windows.Forms.Button btnOdsetki;
        private System.Windows.Forms.Button btnZwrocNadplate;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem akcjeSpecjalneToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem zwróćWpłatęToolStripMenuItem;
    }
}
