/*
 * Shows people in a grid with a toolbar of per-person actions, and lets the operator move people
 * into or out of an archive. Toolbar buttons are always created and wired, but each is added only
 * when its permission check passes, and seven of them also need the context register symbol to
 * match XKPConst.SymbolXNagObEw. Each toolbar handler needs at least one selected person and then
 * hands the work to the ICtrlXKOPEWOS passed to the constructor. The archive buttons call
 * CtrlKPEWOS once per selected person and then refresh the grid. Refreshing reloads structure and
 * data while keeping the current row, and archive button states are recomputed from the selected
 * rows' status.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using Infra.Formy;
using Infra.KP.Kadry.KPEWOS;
using Infra.Standardy;
using Infra.XSO;

namespace Infra.GarmeTor.XKP.XKOPEWOS
{
    public class OknoWyborOsobXKOPEWOS : OknoWyborOsobXKOP
    {
        /// <summary>
        /// Toolbar buttons built in InitToolStrip. Each one exists and has its Click handler even
        /// when it is never added to the strip, so an unadded button simply never raises the event.
        /// </summary>
        private NowaOsobaToolStripButton toolstripbuttonNowaOsoba;
        private PersonalneToolStripButton toolstripbuttonPersonalne;
        private KontaBToolStripButton toolstripbuttonKontaB;
        private KontaktyToolStripButton toolstripbuttonKontakty;
        private JezykiToolStripButton toolstripbuttonJezyki;
        private KPKOPInwalToolStripButton toolstripbuttonInwal;
        private KursyToolStripButton toolstripbuttonKursy;
        private UprZawodToolStripButton toolstripbuttonUprZawod;
        private WyksztToolStripButton toolstripbuttonWykszt;
        private OsobisteToolStripButton toolstripbuttonOsobiste;
        private RodzinaToolStripButton toolstripbuttonRodzina;
        private ObcyPracToolStripButton toolstripbuttonObcyPrac;
        /// <summary>
        /// Assigned last in the public constructor, so code run by the base constructor or by
        /// InitializeComponent still sees it as null. The protected constructor never assigns it,
        /// so handlers that use it would throw on an instance built that way.
        /// </summary>
        public readonly ICtrlXKOPEWOS RefCtrlXKOPEWOS;

        /// <summary>
        /// Skips base(ctrlxkopewos), InitArchiwumButtons, the title and the controller reference.
        /// It only builds the designer controls.
        /// </summary>
        protected OknoWyborOsobXKOPEWOS()
        {
            InitializeComponent();
        }
        /// <summary>
        /// InitArchiwumButtons must run after InitializeComponent, because the archive buttons and
        /// panel it hides are created there.
        /// </summary>
        public OknoWyborOsobXKOPEWOS(ICtrlXKOPEWOS ctrlxkopewos)
            : base(ctrlxkopewos)
        {
            InitializeComponent();
            InitArchiwumButtons();
            Text = "INFRA-KADRY";
            RefCtrlXKOPEWOS = ctrlxkopewos;
        }

        protected override void InitToolStrip()
        {
            // Buttons use 32×32 images on this strip.
            toolOknoWyboruKP.ImageScalingSize = new Size(32, 32);
            toolstripbuttonNowaOsoba = new NowaOsobaToolStripButton();
            toolstripbuttonPersonalne = new PersonalneToolStripButton();
            toolstripbuttonKontaB = new KontaBToolStripButton();
            toolstripbuttonKontakty = new KontaktyToolStripButton();
            toolstripbuttonJezyki = new JezykiToolStripButton();
            toolstripbuttonInwal = new KPKOPInwalToolStripButton();
            toolstripbuttonKursy = new KursyToolStripButton();
            toolstripbuttonUprZawod = new UprZawodToolStripButton();
            toolstripbuttonWykszt = new WyksztToolStripButton();
            toolstripbuttonOsobiste = new OsobisteToolStripButton();
            toolstripbuttonRodzina = new RodzinaToolStripButton();
            toolstripbuttonObcyPrac = new ObcyPracToolStripButton();

            toolstripbuttonNowaOsoba.Click += toolstripbuttonNowaOsoba_Click;
            toolstripbuttonPersonalne.Click += toolstripbuttonPersonalne_Click;
            toolstripbuttonKontaB.Click += toolstripbuttonKontaB_Click;
            toolstripbuttonKontakty.Click += toolstripbuttonKontakty_Click;
            toolstripbuttonJezyki.Click += toolstripbuttonJezyki_Click;
            toolstripbuttonInwal.Click += toolstripbuttonInwal_Click;
            toolstripbuttonKursy.Click += toolstripbuttonKursy_Click;
            toolstripbuttonUprZawod.Click += toolstripbuttonUprZawod_Click;
            toolstripbuttonWykszt.Click += toolstripbuttonWykszt_Click;
            toolstripbuttonOsobiste.Click += toolstripbuttonOsobiste_Click;
            toolstripbuttonRodzina.Click += toolstripbuttonRodzina_Click;
            toolstripbuttonObcyPrac.Click += toolstripbuttonObcyPrac_Click;

            // Items are added in the order of these checks, so that is their display order.
            // Rodzina is added before Jezyki even though it was created later.
            if (UprawnieniaOperatora.CzyUprawniony("KP", "EWOSOB", "NOWY"))
            {
                toolOknoWyboruKP.Items.Add(toolstripbuttonNowaOsoba);
            }

            if (UprawnieniaOperatora.CzyUprawniony("KP", "EWOSOB", "PERSONAL"))
            {
                toolOknoWyboruKP.Items.Add(toolstripbuttonPersonalne);
            }

            if (UprawnieniaOperatora.CzyUprawniony("KP", "EWOSOB", "KONTAB"))
            {
                toolOknoWyboruKP.Items.Add(toolstripbuttonKontaB);
            }

            if (UprawnieniaOperatora.CzyUprawniony("KP", "EWOSOB", "KONTAKTY"))
            {
                toolOknoWyboruKP.Items.Add(toolstripbuttonKontakty);
            }

            if (UprawnieniaOperatora.CzyUprawniony("KP", "EWOSOB", "RODZINA"))
            {
                toolOknoWyboruKP.Items.Add(toolstripbuttonRodzina);
            }

            // The last seven buttons appear only for the register whose symbol equals
            // XKPConst.SymbolXNagObEw. For any other register only the first five, subject to
            // permission, can be shown.
            if (refCtrlKontekstowa.SymbolXNagObEw == XKPConst.SymbolXNagObEw)
            {
                if (UprawnieniaOperatora.CzyUprawniony("KP", "EWOSOB", "JEZYKI"))
                {
                    toolOknoWyboruKP.Items.Add(toolstripbuttonJezyki);
                }

                if (UprawnieniaOperatora.CzyUprawniony("KP", "EWOSOB", "NIEPELNOSP"))
                {
                    toolOknoWyboruKP.Items.Add(toolstripbuttonInwal);
                }

                if (UprawnieniaOperatora.CzyUprawniony("KP", "EWOSOB", "KURSY"))
                {
                    toolOknoWyboruKP.Items.Add(toolstripbuttonKursy);
                }

                if (UprawnieniaOperatora.CzyUprawniony("KP", "EWOSOB", "UPRZAW"))
                {
                    toolOknoWyboruKP.Items.Add(toolstripbuttonUprZawod);
                }

                if (UprawnieniaOperatora.CzyUprawniony("KP", "EWOSOB", "WYKSZT"))
                {
                    toolOknoWyboruKP.Items.Add(toolstripbuttonWykszt);
                }

                if (UprawnieniaOperatora.CzyUprawniony("KP", "EWOSOB", "OSOBISTE"))
                {
                    toolOknoWyboruKP.Items.Add(toolstripbuttonOsobiste);
                }

                if (UprawnieniaOperatora.CzyUprawniony("KP", "EWOSOB", "OBCYPRAC"))
                {
                    toolOknoWyboruKP.Items.Add(toolstripbuttonObcyPrac);
                }
            }

            // Repeats the archive permission check; it only hides or disables, so running it again
            // leaves the same state.
            InitArchiwumButtons();

            // Aby panel był od razu prawidłowy - sztuczka.

            ToolStripButton myToolStripButton = new ToolStripButton();
            // The placeholder is added before base.InitToolStrip and the width pass, then removed,
            // so it takes part in that layout work but never stays visible.
            toolOknoWyboruKP.Items.Add(myToolStripButton);

            base.InitToolStrip();

            // Applies a value of 64 to every item present at this moment, including the
            // placeholder, which is removed right after.
            Formy.Narzedzia.UstawPreferowanaSzerokoscToolStripItems(toolOknoWyboruKP.Items, 64);
            toolOknoWyboruKP.Items.Remove(myToolStripButton);
        }

        /// <summary>
        /// Only acts when the ARCHIWUM check fails. It hides the three archive buttons and hides
        /// and disables their panel. With the permission, the designer state, all visible, is left
        /// as is. Any exception from these assignments is ignored.
        /// </summary>
        private void InitArchiwumButtons()
        {
            if (!UprawnieniaOperatora.CzyUprawniony("KP", "EWOSOB", "ARCHIWUM"))
            {
                try
                {
                    btnDoArchiwum.Visible = false;
                    btnZArchiwum.Visible = false;
                    btnGrupowoDoArchiwum.Visible = false;
                    pnlPrzyciskiArchiwum.Enabled = false;
                    pnlPrzyciskiArchiwum.Visible = false;
                }
                catch
                {
                }
            }
        }

        public override void OdswiezenieGrida()
        {
            // The position is captured by the NrEwid column before anything reloads, so the same
            // person can be found again after the rows are replaced.
            PozycjaSiatki stareustawienia = gridOknoWyboruKP._DajPozycjeSiatki(wyborosobDataSet.XKOP.NrEwidColumn.ColumnName);

            // The structure from RefCtrlXSODef is loaded before the base refresh, so the base
            // refresh works with it.
            base.WczytanieStrukturXSO(RefCtrlXKOPEWOS.RefCtrlXSODef);
            base.OdswiezenieGrida();

            // Person data is loaded only after the base refresh, and the saved position is
            // restored last, once the new rows exist.
            RefCtrlXKOPEWOS.WczytanieDanychXKOPEWOSDataSet();

            gridOknoWyboruKP._PrzywrocPozycjeSiatki(stareustawienia);
        }

        /// <summary>
        /// Counts selected rows and archival rows among them. "Do archiwum" needs at least one
        /// selected row that is not archival, and "Z archiwum" needs at least one archival row.
        /// </summary>
        private void WlaczWylaczPrzyciski()
        {
            int iIloscSelectedRows = 0;
            int iIloscArchiwalnych = 0;
            // Starts at Rows.Fixed, which the designer sets to 2, so header rows are never counted
            // as selected people.
            for (int i = gridOknoWyboruKP.Rows.Fixed; i < gridOknoWyboruKP.Rows.Count; ++i)
            {
                Row row = gridOknoWyboruKP.Rows[i];
                if (row.Selected)
                {
                    iIloscSelectedRows++;

                    // A selected row without a DataRowView counts as selected but never as
                    // archival.
                    DataRowView currentRowView = row.DataSource as DataRowView;
                    if (currentRowView != null)
                    {
                        string status = currentRowView[wyborosobDataSet.XKOP.StatusColumn.ColumnName] as string;
                        // The status is archival when it starts with "A" in any case under the
                        // current culture. A null or non-string value counts as not archival.
                        if (status != null && status.StartsWith("A", StringComparison.CurrentCultureIgnoreCase))
                        {
                            iIloscArchiwalnych++;
                        }
                    }
                }
            }
            // Example: with 3 selected rows, 1 of them archival, both buttons are enabled (1 < 3
            // and 1 > 0). With all 3 archival, only "Z archiwum" is enabled. With none selected,
            // both are disabled.
            btnDoArchiwum.Enabled = iIloscSelectedRows > 0 && iIloscArchiwalnych < iIloscSelectedRows;
            btnZArchiwum.Enabled = iIloscSelectedRows > 0 && iIloscArchiwalnych > 0;
        }

        private void OknoWyborOsobXKOPEWOS_Load(object sender, EventArgs e)
        {
            // Runs on Load and replaces the designer's 884×564 client size.
            ClientSize = new Size(970, 650);
        }

        private void toolstripbuttonNowaOsoba_Click(object sender, EventArgs e)
        {
            try
            {
                // After the new-person call, the grid moves to the row whose NrEwid text equals
                // the chosen person's number. Any exception, including one from that lookup, ends
                // the handler with no message.
                RefCtrlXKOPEWOS.WywolanieXKOPEWOS_N(this);
                gridOknoWyboruKP._UstawNaWierszu("NrEwid", RefCtrlXKOPEWOS.WybranaOsoba.NrEwid.ToString());
            }
            catch (Exception)
            {
            }
        }

        private void toolstripbuttonPersonalne_Click(object sender, EventArgs e)
        {
            try
            {
                // Every toolbar handler below uses this same guard: with no selected person it
                // shows warning KP009 and opens nothing. Exceptions from the controller call are
                // shown as plain message boxes.
                if (RefWYBOROSOBDataSet.WybraneOsoby(gridOknoWyboruKP).Count < 1)
                {
                    OknaDialogowe.WarningSzablon(KP.KomunikatyKP.KP.KP009);
                    return;
                }
                RefCtrlXKOPEWOS.WywolanieXKOPEWOS_PERSONAL(this);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void toolstripbuttonKontaB_Click(object sender, EventArgs e)
        {
            try
            {
                if (RefWYBOROSOBDataSet.WybraneOsoby(gridOknoWyboruKP).Count < 1)
                {
                    OknaDialogowe.WarningSzablon(KP.KomunikatyKP.KP.KP009);
                    return;
                }
                RefCtrlXKOPEWOS.WywolanieXKOPEWOS_KONTAB(this);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void toolstripbuttonKontakty_Click(object sender, EventArgs e)
        {
            try
            {
                if (RefWYBOROSOBDataSet.WybraneOsoby(gridOknoWyboruKP).Count < 1)
                {
                    OknaDialogowe.WarningSzablon(KP.KomunikatyKP.KP.KP009);
                    return;
                }
                RefCtrlXKOPEWOS.WywolanieXKOPEWOS_KONTAKT(this);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void toolstripbuttonJezyki_Click(object sender, EventArgs e)
        {
            try
            {
                if (RefWYBOROSOBDataSet.WybraneOsoby(gridOknoWyboruKP).Count < 1)
                {
                    OknaDialogowe.WarningSzablon(KP.KomunikatyKP.KP.KP009);
                    return;
                }
                RefCtrlXKOPEWOS.WywolanieXKOPEWOS_JEZYKI(this);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void toolstripbuttonInwal_Click(object sender, EventArgs e)
        {
            try
            {
                if (RefWYBOROSOBDataSet.WybraneOsoby(gridOknoWyboruKP).Count < 1)
                {
                    OknaDialogowe.WarningSzablon(KP.KomunikatyKP.KP.KP009);
                    return;
                }
                // Reached only when the button was added, which needs both the NIEPELNOSP
                // permission and the matching register symbol.
                RefCtrlXKOPEWOS.WywolanieXKOPEWOS_INWAL(this);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void toolstripbuttonKursy_Click(object sender, EventArgs e)
        {
            try
            {
                if (RefWYBOROSOBDataSet.WybraneOsoby(gridOknoWyboruKP).Count < 1)
                {
                    OknaDialogowe.WarningSzablon(KP.KomunikatyKP.KP.KP009);
                    return;
                }
                RefCtrlXKOPEWOS.WywolanieXKOPEWOS_KURSY(this);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void toolstripbuttonUprZawod_Click(object sender, EventArgs e)
        {
            try
            {
                if (RefWYBOROSOBDataSet.WybraneOsoby(gridOknoWyboruKP).Count < 1)
                {
                    OknaDialogowe.WarningSzablon(KP.KomunikatyKP.KP.KP009);
                    return;
                }
                RefCtrlXKOPEWOS.WywolanieXKOPEWOS_UPRZAWOD(this);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void toolstripbuttonWykszt_Click(object sender, EventArgs e)
        {
            try
            {
                if (RefWYBOROSOBDataSet.WybraneOsoby(gridOknoWyboruKP).Count < 1)
                {
                    OknaDialogowe.WarningSzablon(KP.KomunikatyKP.KP.KP009);
                    return;
                }
                RefCtrlXKOPEWOS.WywolanieXKOPEWOS_WYKSZT(this);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void toolstripbuttonOsobiste_Click(object sender, EventArgs e)
        {
            try
            {
                if (RefWYBOROSOBDataSet.WybraneOsoby(gridOknoWyboruKP).Count < 1)
                {
                    OknaDialogowe.WarningSzablon(KP.KomunikatyKP.KP.KP009);
                    return;
                }
                RefCtrlXKOPEWOS.WywolanieXKOPEWOS_OSOBISTE(this);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void toolstripbuttonRodzina_Click(object sender, EventArgs e)
        {
            try
            {
                if (RefWYBOROSOBDataSet.WybraneOsoby(gridOknoWyboruKP).Count < 1)
                {
                    OknaDialogowe.WarningSzablon(KP.KomunikatyKP.KP.KP009);
                    return;
                }
                // The Rodzina button, unlike the languages-to-foreigners group, does not depend on
                // the register symbol.
                RefCtrlXKOPEWOS.WywolanieXKOPEWOS_RODZINA(this);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void toolstripbuttonObcyPrac_Click(object sender, EventArgs e)
        {
            try
            {
                if (RefWYBOROSOBDataSet.WybraneOsoby(gridOknoWyboruKP).Count < 1)
                {
                    OknaDialogowe.WarningSzablon(KP.KomunikatyKP.KP.KP009);
                    return;
                }
                RefCtrlXKOPEWOS.WywolanieXKOPEWOS_OBCYPRAC(this);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void btnDoArchiwum_Click(object sender, EventArgs e)
        {
            try
            {
                // A CtrlKPEWOS handle is obtained with the operator's permissions, and the
                // selected people are read from the grid's current selection.
                CtrlKPEWOS docelowaKontrolka = CtrlKPEWOS.DajUchwyt(UprawnieniaOperatora);
                IXKOPWybraneOsobyDataTable wybraneOsoby = RefWYBOROSOBDataSet.WybraneOsoby(gridOknoWyboruKP);
                foreach (DataRow wybranyRow in wybraneOsoby.Rows)
                {
                    // Direct casts throw when NrEwid or SySlow is missing or of another type. The
                    // catch then shows the error dialog, people already processed stay processed,
                    // and the grid is not refreshed.
                    int iNrEwid = (int) wybranyRow[wybraneOsoby.NrEwidColumn];
                    string sSySlow = (string) wybranyRow[wybraneOsoby.SySlowColumn];
                    // Every selected person is passed, including ones already archived. The third
                    // argument is always false here.
                    docelowaKontrolka.KPEWOS_DO_ARCHIWUM(sSySlow, iNrEwid, false);
                }
                // Refreshing after the loop reloads data and keeps the current row, and the
                // resulting list reset recomputes the archive button states.
                OdswiezenieGrida();
            }
            catch (Exception ex)
            {
                OknaDialogowe.ErrorSzablon("Wystąpił błąd przy przenoszeniu osoby do archiwum", "Błąd", ex);
            }
        }

        private void btnZArchiwum_Click(object sender, EventArgs e)
        {
            try
            {
                CtrlKPEWOS docelowaKontrolka = CtrlKPEWOS.DajUchwyt(UprawnieniaOperatora);
                IXKOPWybraneOsobyDataTable wybraneOsoby = RefWYBOROSOBDataSet.WybraneOsoby(gridOknoWyboruKP);

                foreach (DataRow wybranyRow in wybraneOsoby.Rows)
                {
                    int iNrEwid = (int) wybranyRow[wybraneOsoby.NrEwidColumn];
                    string sSySlow = (string) wybranyRow[wybraneOsoby.SySlowColumn];
                    // Same per-person loop as "Do archiwum", but restoring from the archive. A
                    // failure part way leaves earlier people restored and the grid unrefreshed.
                    docelowaKontrolka.KPEWOS_Z_ARCHIWUM(sSySlow, iNrEwid);
                }
                OdswiezenieGrida();
            }
            catch (Exception ex)
            {
                // The message text is the same for all three archive actions, including restoring
                // from the archive.
                OknaDialogowe.ErrorSzablon("Wystąpił błąd przy przenoszeniu osoby do archiwum", "Błąd", ex);
            }
        }

        private void btnGrupowoDoArchiwum_Click(object sender, EventArgs e)
        {
            try
            {
                CtrlKPEWOS docelowaKontrolka = CtrlKPEWOS.DajUchwyt(UprawnieniaOperatora);
                RefWYBOROSOBDataSet.WybraneOsoby(gridOknoWyboruKP);
                // The group window gets the controller's register symbol and this form. The grid
                // is refreshed after the call returns, whatever the window did.
                docelowaKontrolka.OknoGrupowegoPrzenoszeniaDoArchiwumOsob(RefCtrlXKOPEWOS.SymbolXNagObEw, this);
                OdswiezenieGrida();
            }
            catch (Exception ex)
            {
                OknaDialogowe.ErrorSzablon("Wystąpił błąd przy przenoszeniu osoby do archiwum", "Błąd", ex);
            }
        }

        // odswiezanie guzików z upr na wp, czy mają być aktywne
        private void wyborosobBindingSource_ListChanged(object sender, System.ComponentModel.ListChangedEventArgs e)
        {
            // Only a Reset, which a full reload raises, triggers a recount. Single added, removed
            // or changed items leave the button states untouched until the next selection change.
            if (e.ListChangedType == System.ComponentModel.ListChangedType.Reset)
                WlaczWylaczPrzyciski();
        }

        /// <summary>
        /// Every grid selection change recomputes which archive buttons are enabled.
        /// </summary>
        private void gridOknoWyboruKP_SelChange(object sender, EventArgs e)
        {
            WlaczWylaczPrzyciski();
        }

        /// <summary>
        /// Disposes the designer container only when called from Dispose(), then lets the base form
        /// release the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if(disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Designer container released in Dispose. It stays null unless the designer creates
        /// components that need it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Single-column, three-row panel docked at the bottom of the status tab. It holds the
        /// three archive buttons and is hidden without the ARCHIWUM permission.
        /// </summary>
        private System.Windows.Forms.TableLayoutPanel pnlPrzyciskiArchiwum;
        private System.Windows.Forms.Button btnDoArchiwum;
        private System.Windows.Forms.Button btnZArchiwum;
        private System.Windows.Forms.Button btnGrupowoDoArchiwum;

        /// <summary>
        /// Besides creating the archive panel, this hooks ListChanged and SelChange to the
        /// button-state logic, sets the grid's two fixed header rows and wires Load and the archive
        /// Click handlers. Those wirings are what drive the methods above.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlPrzyciskiArchiwum = new System.Windows.Forms.TableLayoutPanel();
            this.btnDoArchiwum = new System.Windows.Forms.Button();
            this.btnZArchiwum = new System.Windows.Forms.Button();
            this.btnGrupowoDoArchiwum = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.wyborosobDataSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.wyborosobBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridOknoWyboruKP)).BeginInit();
            this.tabOknoWyboruKP.SuspendLayout();
            this.tabpageStruktOrg.SuspendLayout();
            this.tabpageStatus.SuspendLayout();
            this.paneltab.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitOknoWyboruKP)).BeginInit();
            this.splitOknoWyboruKP.Panel1.SuspendLayout();
            this.splitOknoWyboruKP.Panel2.SuspendLayout();
            this.splitOknoWyboruKP.SuspendLayout();
            this.panel2toolbuttons.SuspendLayout();
            this.pnlPrzyciskiArchiwum.SuspendLayout();
            this.SuspendLayout();
            // 
            // wyborosobBindingSource
            // 
            this.wyborosobBindingSource.ListChanged += new System.ComponentModel.ListChangedEventHandler(this.wyborosobBindingSource_ListChanged);
            // 
            // treeStruktOrg
            // 
            this.treeStruktOrg.Size = new System.Drawing.Size(203, 435);
            // 
            // treeStatus
            // 
            this.treeStatus.Size = new System.Drawing.Size(203, 361);
            // 
            // gridOknoWyboruKP
            // 
            this.gridOknoWyboruKP.Rows.DefaultSize = 17;
            this.gridOknoWyboruKP.Rows.Fixed = 2;
            this.gridOknoWyboruKP.Size = new System.Drawing.Size(663, 467);
            this.gridOknoWyboruKP.SelChange += new System.EventHandler(this.gridOknoWyboruKP_SelChange);
            // 
            // tabOknoWyboruKP
            // 
            this.tabOknoWyboruKP.Size = new System.Drawing.Size(217, 492);
            // 
            // tabpageStruktOrg
            // 
            this.tabpageStruktOrg.Size = new System.Drawing.Size(209, 441);
            // 
            // tabpageStatus
            // 
            this.tabpageStatus.Controls.Add(this.pnlPrzyciskiArchiwum);
            this.tabpageStatus.Size = new System.Drawing.Size(209, 466);
            this.tabpageStatus.Controls.SetChildIndex(this.pnlPrzyciskiArchiwum, 0);
            this.tabpageStatus.Controls.SetChildIndex(this.treeStatus, 0);
            // 
            // panelStatusStrip
            // 
            this.panelStatusStrip.Location = new System.Drawing.Point(0, 541);
            this.panelStatusStrip.Size = new System.Drawing.Size(884, 23);
            // 
            // panel1toolbuttons
            // 
            this.panel1toolbuttons.Location = new System.Drawing.Point(0, 467);
            // 
            // paneltab
            // 
            this.paneltab.Size = new System.Drawing.Size(217, 492);
            // 
            // splitOknoWyboruKP
            // 
            this.splitOknoWyboruKP.Size = new System.Drawing.Size(884, 492);
            // 
            // panel2toolbuttons
            // 
            this.panel2toolbuttons.Location = new System.Drawing.Point(0, 467);
            this.panel2toolbuttons.Size = new System.Drawing.Size(663, 25);
            // 
            // ucXSOTree
            // 
            this.ucXSOTree.Size = new System.Drawing.Size(203, 435);
            // 
            // pnlPrzyciskiArchiwum
            // 
            this.pnlPrzyciskiArchiwum.AutoSize = true;
            this.pnlPrzyciskiArchiwum.ColumnCount = 1;
            this.pnlPrzyciskiArchiwum.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.pnlPrzyciskiArchiwum.Controls.Add(this.btnDoArchiwum, 0, 0);
            this.pnlPrzyciskiArchiwum.Controls.Add(this.btnZArchiwum, 0, 1);
            this.pnlPrzyciskiArchiwum.Controls.Add(this.btnGrupowoDoArchiwum, 0, 2);
            this.pnlPrzyciskiArchiwum.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlPrzyciskiArchiwum.Location = new System.Drawing.Point(3, 364);
            this.pnlPrzyciskiArchiwum.Name = "pnlPrzyciskiArchiwum";
            this.pnlPrzyciskiArchiwum.Padding = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.pnlPrzyciskiArchiwum.RowCount = 3;
            this.pnlPrzyciskiArchiwum.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.pnlPrzyciskiArchiwum.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.pnlPrzyciskiArchiwum.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.pnlPrzyciskiArchiwum.Size = new System.Drawing.Size(203, 99);
            this.pnlPrzyciskiArchiwum.TabIndex = 1;
            // 
            // btnDoArchiwum
            // 
            this.btnDoArchiwum.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnDoArchiwum.Image = global::Infra.KP.Properties.Resources.do_archiwum16;
            this.btnDoArchiwum.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnDoArchiwum.Location = new System.Drawing.Point(34, 7);
            this.btnDoArchiwum.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnDoArchiwum.Name = "btnDoArchiwum";
            this.btnDoArchiwum.Size = new System.Drawing.Size(135, 23);
            this.btnDoArchiwum.TabIndex = 0;
            this.btnDoArchiwum.Text = "Do archiwum";
            this.btnDoArchiwum.UseVisualStyleBackColor = true;
            this.btnDoArchiwum.Click += new System.EventHandler(this.btnDoArchiwum_Click);
            // 
            // btnZArchiwum
            // 
            this.btnZArchiwum.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnZArchiwum.Image = global::Infra.KP.Properties.Resources.z_archiwum16;
            this.btnZArchiwum.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnZArchiwum.Location = new System.Drawing.Point(34, 38);
            this.btnZArchiwum.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnZArchiwum.Name = "btnZArchiwum";
            this.btnZArchiwum.Size = new System.Drawing.Size(135, 23);
            this.btnZArchiwum.TabIndex = 1;
            this.btnZArchiwum.Text = "Z archiwum";
            this.btnZArchiwum.UseVisualStyleBackColor = true;
            this.btnZArchiwum.Click += new System.EventHandler(this.btnZArchiwum_Click);
            // 
            // btnGrupowoDoArchiwum
            // 
            this.btnGrupowoDoArchiwum.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnGrupowoDoArchiwum.Location = new System.Drawing.Point(34, 69);
            this.btnGrupowoDoArchiwum.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnGrupowoDoArchiwum.Name = "btnGrupowoDoArchiwum";
            this.btnGrupowoDoArchiwum.Size = new System.Drawing.Size(135, 23);
            this.btnGrupowoDoArchiwum.TabIndex = 2;
            this.btnGrupowoDoArchiwum.Text = "Grupowo - archiwum";
            this.btnGrupowoDoArchiwum.UseVisualStyleBackColor = true;
            this.btnGrupowoDoArchiwum.Click += new System.EventHandler(this.btnGrupowoDoArchiwum_Click);
            // 
            // OknoWyborOsobXKOPEWOS
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(884, 564);
            this.Name = "OknoWyborOsobXKOPEWOS";
            this.Text = "OknoWyborOsobXKOPEWOS";
            this.Load += new System.EventHandler(this.OknoWyborOsobXKOPEWOS_Load);
            ((System.ComponentModel.ISupportInitialize)(this.wyborosobDataSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.wyborosobBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridOknoWyboruKP)).EndInit();
            this.tabOknoWyboruKP.ResumeLayout(false);
            this.tabpageStruktOrg.ResumeLayout(false);
            this.tabpageStatus.ResumeLayout(false);
            this.tabpageStatus.PerformLayout();
            this.paneltab.ResumeLayout(false);
            this.splitOknoWyboruKP.Panel1.ResumeLayout(false);
            this.splitOknoWyboruKP.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitOknoWyboruKP)).EndInit();
            this.splitOknoWyboruKP.ResumeLayout(false);
            this.panel2toolbuttons.ResumeLayout(false);
            this.panel2toolbuttons.PerformLayout();
            this.pnlPrzyciskiArchiwum.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

    }
}
