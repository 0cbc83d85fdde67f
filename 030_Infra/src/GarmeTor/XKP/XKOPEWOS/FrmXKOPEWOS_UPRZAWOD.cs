/*
 * Shows and edits the professional qualifications of one selected person in a grid, with add,
 * change, delete and print buttons. The grid is bound to bdsUprZawod, a child list of bdsKPKOP
 * through the KPKOP_KPKOPUprZawod relation, so it lists only rows belonging to the current KPKOP
 * row. Loading always runs in this order: release the note manager, reload data through the
 * controller, move bdsKPKOP to the person's row, then rebuild the note manager. Each successful
 * add, change or delete goes back through the same reload.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Infra.Bezpieczenstwo;
using Infra.Formy;
using Infra.Standardy;
using Infra.Utils;
using Infra.GarmeTor.XKP.StrukturyDanychKP;
using Infra.KP.Dziedzinowa;

namespace Infra.GarmeTor.XKP.XKOPEWOS
{
    public class FrmXKOPEWOS_UPRZAWOD : OknoWybranaOsobaXKOP
    {

        /// <summary>
        /// Controller that supplies the shared EWOSDataSet, the operator's permissions and the add,
        /// change, delete and print operations; it is set only by the constructor that takes it.
        /// </summary>
        private CtrlXKOPEWOS_UPRZAWOD cntrlUprZawod;

        /// <summary>
        /// Null until DodajCellNoteManagery runs, and set back to null by every release, so there
        /// is at most one live instance.
        /// </summary>
        private CellNoteManager cnmKodUprZawod = null;

        /// <summary>Tworzy formularz uprawnień zawodowych osoby.</summary>
        public FrmXKOPEWOS_UPRZAWOD()
        {
            // Only builds the layout; cntrlUprZawod stays null and the form extender is not
            // applied.
            InitializeComponent(); 
        }

        /// <summary>Tworzy formularz uprawnień zawodowych osoby.</summary>
        public FrmXKOPEWOS_UPRZAWOD(CtrlXKOPEWOS_UPRZAWOD cntrlUprZawod) : base(cntrlUprZawod)
        {
            InitializeComponent();
            this.infraFormExtender.ExtendForm();
            
            // bdsKPKOP is then repointed from the designer's local dataset to the controller's
            // dataset, so the grid shows the shared data; this must come after
            // InitializeComponent, which sets the local one.
            this.cntrlUprZawod = cntrlUprZawod;

            // Dane słownikowe 
            this.bdsKPKOP.DataSource = this.cntrlUprZawod.CntrlXKOPEWOS.EWOSDataSet;
        }

        /// <summary>
        /// Otwiera okno ramach przekazanego okna.
        /// </summary>
        /// <param name="oknowywolujace">Rodzic</param>
        public override void OtworzOknoDoEdycji(Form oknowywolujace)
        {
            // Public opening always uses edit mode.
            this.OtworzOknoDoEdycji(oknowywolujace, TrybPracyOknaEnum.Edycja);
        }

        /// <summary>
        /// Returns null when the grid has no current row; otherwise it converts the current row
        /// anew on every read.
        /// </summary>
        public KPKOPUprZawod WybranyKPKOPUprZawod
        {
            get
            {
                KPKOPUprZawod res = null;
                if (this.bdsUprZawod.Current != null)
                {
                    res = KPKOPUprZawod.DataRow2KPKOPUprZawod((XKOPEWOSDataSet.KPKOPUprZawodRow)((DataRowView)this.bdsUprZawod.Current).Row);
                }
                return res;
            }
        }

        /// <summary>
        /// The mode is set before the reload so the reload sees it. AllowMerge is cleared after the
        /// first merge, so a second call skips it: the caller's menu is merged into this form's
        /// menu only once. An already visible form is only activated; otherwise it is shown as
        /// owned by the caller.
        /// </summary>
        private void OtworzOknoDoEdycji(Form oknowywolujace, TrybPracyOknaEnum trybpracyokna)
        {
            this.TrybPracyOkna = trybpracyokna;
            this.WczytanieDanychWybranejOsoby();
            
            // Obsługa menuStrip
            if (this.MainMenuStrip != null)
            {
                if (this.MainMenuStrip.AllowMerge)
                {
                    ToolStripManager.Merge(oknowywolujace.MainMenuStrip, this.MainMenuStrip);
                }                                          
                this.MainMenuStrip.AllowMerge = false;                
            }

            if (this.Visible)
                this.Activate();
            else
                this.Show(oknowywolujace);            
        }

        private void ZwolnijCellNoteManagery()
        {
            this.ZwolnijCellNoteManagera(this.cnmKodUprZawod);
            this.cnmKodUprZawod = null;
        }

        /// <summary>
        /// Accepts null. The manager is disabled before it is disposed.
        /// </summary>
        private void ZwolnijCellNoteManagera(CellNoteManager manager)
        {
            if (manager != null)
            {
                manager.Enabled = false;
                manager.Dispose();
            }
        }

        /// <summary>
        /// Builds the manager over the grid from two column names of the shared KPKOPUprZawod
        /// table, with empty notes hidden.
        /// </summary>
        private void DodajCellNoteManagery()
        {
            XKOPEWOSDataSet ds = this.cntrlUprZawod.CntrlXKOPEWOS.EWOSDataSet;
            this.cnmKodUprZawod = new CellNoteManager(this.infraFlexGrid1,
                 ds.KPKOPUprZawod.KPSlRozneOpisKodUprZawodColumn.ColumnName,
                 ds.KPKOPUprZawod.ExprKodUprZawodINazwaColumn.ColumnName);

            this.cnmKodUprZawod.PokazPusteNotatki = false;
        }

        /// <summary>
        /// The manager is released before the data is reloaded and rebuilt only after the position
        /// is set, so it is never attached while the rows are being replaced.
        /// </summary>
        public override void WczytanieDanychWybranejOsoby()
        {
            this.ZwolnijCellNoteManagery();

            // Pobranie danych wybranej osoby z bazy
            this.cntrlUprZawod.WczytanieDanychWybranejOsobyDataSet();

            // Wyświetlenie danych wybranej osoby
            XKOP WybranyXKOP = this.cntrlUprZawod.WybranyXKOP;
            // With no selected XKOP, the text boxes keep their previous values.
            if (WybranyXKOP != null)
            {
                this.nrewidTextBox.Text = WybranyXKOP.nrEwid.ToString();
                this.imie1TextBox.Text = WybranyXKOP.imie1;
                this.imie2TextBox.Text = WybranyXKOP.imie2;
                this.nazwiskoTextBox.Text = WybranyXKOP.nazwisko;
            }

            // Ustalenie pozycji na właściwym wierszu
            XKOPEWOSDataSet.KPKOPDataTable dt = (XKOPEWOSDataSet.KPKOPDataTable) (((XKOPEWOSDataSet) this.bdsKPKOP.DataSource).KPKOP);
            // Linear search for the person's NrEwid; setting bdsKPKOP.Position switches the child
            // list to that person's rows. For example, a match at index 2 gives Position 2. With
            // no match, the position stays unchanged.
            for (int i = 0; i < dt.Count; i++)
            {
                if (dt[i].NrEwid == this.WybranaOsoba.NrEwid)
                {
                    this.bdsKPKOP.Position = i;
                    break;
                }
            }

            this.DodajCellNoteManagery();
        }

        /// <summary>
        /// Calls WyczyscDaneOsoby for the person's NrEwid on the qualifications table, then runs
        /// the full reload.
        /// </summary>
        private void OdswiezUprZawodWybranejOsoby()
        {
            this.cntrlUprZawod.CntrlXKOPEWOS.EWOSDataSet.KPKOPUprZawod.WyczyscDaneOsoby(this.WybranaOsoba.NrEwid);
            this.WczytanieDanychWybranejOsoby();
        }

        private void FrmXKOPEWOS_UPRZAWOD_Load(object sender, EventArgs e)
        {
            // Uprawnienia
            Uprawnienia uprOper = this.cntrlUprZawod.CntrlXKOPEWOS.UprawnieniaOperatora;
            // Holding EDYCJA keeps all three editing buttons. Without it, each of NOWY, ZMIANA and
            // USUN is checked on its own. For example, an operator with only NOWY keeps Dopisz and
            // loses Zmień and Usuń. DRUK is checked regardless of EDYCJA.
            if (!uprOper.CzyUprawniony("KP", "EWOSOB", "UPRZAWOD", "EDYCJA"))
            {
                if (!uprOper.CzyUprawniony("KP", "EWOSOB", "UPRZAWOD", "NOWY")) this.infraForm5Buttons1.BtnDopisz.Visible = false;
                if (!uprOper.CzyUprawniony("KP", "EWOSOB", "UPRZAWOD", "ZMIANA")) this.infraForm5Buttons1.BtnZmien.Visible = false;
                if (!uprOper.CzyUprawniony("KP", "EWOSOB", "UPRZAWOD", "USUN")) this.infraForm5Buttons1.BtnUsun.Visible = false;
            }
            if (!uprOper.CzyUprawniony("KP", "EWOSOB", "UPRZAWOD", "DRUK")) this.infraForm5Buttons1.BtnDrukuj.Visible = false;
        }

        private void FrmXKOPEWOS_UPRZAWOD_Shown(object sender, EventArgs e)
        {
            // Recreates the manager once the form is on screen, replacing any manager built during
            // the earlier reload.
            this.ZwolnijCellNoteManagery();
            this.DodajCellNoteManagery();
        }

        private void bdsUprZawod_CurrentChanged(object sender, EventArgs e)
        {
            // "(brak)" is shown both when no row is selected and when the row has no timestamp.
            if (this.WybranyKPKOPUprZawod != null)
            {
                this.lblKontaktyDataCzas.Text = this.WybranyKPKOPUprZawod.dataCzas.HasValue ? this.WybranyKPKOPUprZawod.dataCzas.Value.ToString() : "(brak)";
                this.lblKontaktyOper.Text = this.cntrlUprZawod.CntrlXKOPEWOS.UprawnieniaOperatora.DajOpisUzytkownika(this.WybranyKPKOPUprZawod.oper);
            }
            else
            {
                this.lblKontaktyDataCzas.Text = "(brak)";
                this.lblKontaktyOper.Text = "(brak)";
            }
        }

        private void infraForm5Buttons1_DopiszClick(object sender, EventArgs e)
        {
            try
            {
                // A null result from the controller leaves the grid unchanged; only a non-null
                // result triggers the reload.
                KPKOPUprZawod sush = this.cntrlUprZawod.Dopisz(this);
                if (sush != null)
                {
                    this.OdswiezUprZawodWybranejOsoby();
                }
            }
            catch (BrakUprawnienException)
            {
                // A permissions refusal gets its own message; any other exception is reported as a
                // failed add.
                OknaDialogowe.BrakUprawnieniaDoFunkcji();
            }
            catch (Exception ex)
            {
                OknaDialogowe.DodawanieNiePowiodloSie(this.FindForm(), ex);
            }
        }

        private void infraForm5Buttons1_ZmienClick(object sender, EventArgs e)
        {
            // Without a selected row, only a notice is shown and the controller is not called.
            KPKOPUprZawod rowKPKOPUprZawod = this.WybranyKPKOPUprZawod;
            if (rowKPKOPUprZawod == null)
            {
                OknaDialogowe.AsteriskSzablon("Nie zaznaczony pozycji.");
            }
            else
            {
                try
                {
                    rowKPKOPUprZawod = this.cntrlUprZawod.Modyfikuj(rowKPKOPUprZawod, this);
                    if (rowKPKOPUprZawod != null)
                    {
                        this.OdswiezUprZawodWybranejOsoby();
                    }
                }
                catch (BrakUprawnienException)
                {
                    OknaDialogowe.BrakUprawnieniaDoFunkcji();
                }
                catch (Exception ex)
                {
                    OknaDialogowe.ModyfikacjaNiePowiodlaSie(this.FindForm(), ex);
                }
            }
        }

        private void infraForm5Buttons1_UsunClick(object sender, EventArgs e)
        {
            KPKOPUprZawod rowKPKOPUprZawod = this.WybranyKPKOPUprZawod;
            if (rowKPKOPUprZawod == null)
            {
                OknaDialogowe.AsteriskSzablon("Nie zaznaczony pozycji.");
            }
            else if (OknaDialogowe.Usunac(this.FindForm()) == DialogResult.Yes)
            {
                try
                {
                    this.cntrlUprZawod.UsunInt(rowKPKOPUprZawod);
                    this.OdswiezUprZawodWybranejOsoby();
                }
                catch (BrakUprawnienException)
                {
                    OknaDialogowe.BrakUprawnieniaDoFunkcji();
                }
                catch (Exception ex)
                {
                    OknaDialogowe.UsuniecieNiePowiodloSie(this.FindForm(), ex);
                }
            }
        }

        private void infraForm5Buttons1_DrukujClick(object sender, EventArgs e)
        {
            try
            {
                // Only the permissions exception is caught here; any other exception leaves the
                // handler.
                this.cntrlUprZawod.Drukuj(this.infraFlexGrid1, this.bdsUprZawod, this);
            }
            catch (BrakUprawnienException)
            {
                OknaDialogowe.BrakUprawnieniaDoFunkcji();
            }
        }

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disposes the designer's component container, which holds both binding sources, then lets
        /// the base form dispose.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout. The grid reads bdsUprZawod, which takes the KPKOP_KPKOPUprZawod
        /// member of bdsKPKOP. The xkopewosDataSet created here is replaced by the constructor that
        /// takes a controller.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            XKOPEWOSDataSet xkopewosDataSet;
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmXKOPEWOS_UPRZAWOD));
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.lblKontaktyDataCzas = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel3 = new System.Windows.Forms.ToolStripStatusLabel();
            this.lblKontaktyOper = new System.Windows.Forms.ToolStripStatusLabel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.filterCheckBox1 = new Infra.Formy.FilterCheckBox();
            this.infraFlexGrid1 = new Infra.Formy.InfraFlexGrid();
            this.bdsUprZawod = new System.Windows.Forms.BindingSource(this.components);
            this.bdsKPKOP = new System.Windows.Forms.BindingSource(this.components);
            this.infraForm5Buttons1 = new Infra.Formy.InfraForm5Buttons();
            this.panel2 = new System.Windows.Forms.Panel();
            xkopewosDataSet = new XKOPEWOSDataSet();
            this.groupNazwiskoImiona.SuspendLayout();
            this.toolStripContainer.ContentPanel.SuspendLayout();
            this.toolStripContainer.SuspendLayout();
            this.panelNazwiskoImiona.SuspendLayout();
            this.panelFormularz.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bindingsourceWybraneOsoby)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(xkopewosDataSet)).BeginInit();
            this.statusStrip1.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.infraFlexGrid1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsUprZawod)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsKPKOP)).BeginInit();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupNazwiskoImiona
            // 
            this.groupNazwiskoImiona.Size = new System.Drawing.Size(692, 100);
            // 
            // toolStripContainer
            // 
            this.toolStripContainer.ContentPanel.Size = new System.Drawing.Size(692, 378);
            this.toolStripContainer.Size = new System.Drawing.Size(692, 428);
            // 
            // panelNazwiskoImiona
            // 
            this.panelNazwiskoImiona.Size = new System.Drawing.Size(692, 100);
            // 
            // panelFormularz
            // 
            this.panelFormularz.Controls.Add(this.panel2);
            this.panelFormularz.Controls.Add(this.panel1);
            this.panelFormularz.Controls.Add(this.statusStrip1);
            this.panelFormularz.Size = new System.Drawing.Size(692, 278);
            this.panelFormularz.Controls.SetChildIndex(this.statusStrip1, 0);
            this.panelFormularz.Controls.SetChildIndex(this.panel1, 0);
            this.panelFormularz.Controls.SetChildIndex(this.infraFormExtender, 0);
            this.panelFormularz.Controls.SetChildIndex(this.panel2, 0);
            // 
            // xkopewosDataSet
            // 
            xkopewosDataSet.DataSetName = "XKOPEWOSDataSet";
            xkopewosDataSet.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel1,
            this.lblKontaktyDataCzas,
            this.toolStripStatusLabel3,
            this.lblKontaktyOper});
            this.statusStrip1.Location = new System.Drawing.Point(0, 256);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            this.statusStrip1.Size = new System.Drawing.Size(692, 22);
            this.statusStrip1.TabIndex = 1;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(147, 17);
            this.toolStripStatusLabel1.Text = "Data ostatniej modyfikacji:";
            // 
            // lblKontaktyDataCzas
            // 
            this.lblKontaktyDataCzas.Name = "lblKontaktyDataCzas";
            this.lblKontaktyDataCzas.Size = new System.Drawing.Size(38, 17);
            this.lblKontaktyDataCzas.Text = "(brak)";
            // 
            // toolStripStatusLabel3
            // 
            this.toolStripStatusLabel3.Name = "toolStripStatusLabel3";
            this.toolStripStatusLabel3.Size = new System.Drawing.Size(72, 17);
            this.toolStripStatusLabel3.Text = "Wprowadził:";
            // 
            // lblKontaktyOper
            // 
            this.lblKontaktyOper.Name = "lblKontaktyOper";
            this.lblKontaktyOper.Size = new System.Drawing.Size(38, 17);
            this.lblKontaktyOper.Text = "(brak)";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.filterCheckBox1);
            this.panel1.Controls.Add(this.infraForm5Buttons1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 223);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(692, 33);
            this.panel1.TabIndex = 2;
            // 
            // filterCheckBox1
            // 
            this.filterCheckBox1.AutoSize = true;
            this.filterCheckBox1.Grid = this.infraFlexGrid1;
            this.filterCheckBox1.Location = new System.Drawing.Point(12, 8);
            this.filterCheckBox1.Name = "filterCheckBox1";
            this.filterCheckBox1.Size = new System.Drawing.Size(42, 17);
            this.filterCheckBox1.TabIndex = 0;
            this.filterCheckBox1.TabStop = false;
            this.filterCheckBox1.Text = "&Filtr";
            this.filterCheckBox1.UseVisualStyleBackColor = true;
            // 
            // infraFlexGrid1
            // 
            this.infraFlexGrid1.AutoSearchDelay = 5D;
            this.infraFlexGrid1.ColumnInfo = resources.GetString("infraFlexGrid1.ColumnInfo");
            this.infraFlexGrid1.Cursor = System.Windows.Forms.Cursors.Default;
            this.infraFlexGrid1.DataSource = this.bdsUprZawod;
            this.infraFlexGrid1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.infraFlexGrid1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.infraFlexGrid1.KeyActionEnter = C1.Win.C1FlexGrid.KeyActionEnum.None;
            this.infraFlexGrid1.KeyActionTab = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcrossOut;
            this.infraFlexGrid1.Location = new System.Drawing.Point(0, 0);
            this.infraFlexGrid1.Name = "infraFlexGrid1";
            this.infraFlexGrid1.OriginalFilter = "";
            this.infraFlexGrid1.Rows.Count = 2;
            this.infraFlexGrid1.Rows.DefaultSize = 17;
            this.infraFlexGrid1.Rows.Fixed = 2;
            this.infraFlexGrid1.Size = new System.Drawing.Size(692, 223);
            this.infraFlexGrid1.StyleInfo = resources.GetString("infraFlexGrid1.StyleInfo");
            this.infraFlexGrid1.TabIndex = 0;
            // 
            // bdsUprZawod
            // 
            this.bdsUprZawod.DataMember = "KPKOP_KPKOPUprZawod";
            this.bdsUprZawod.DataSource = this.bdsKPKOP;
            this.bdsUprZawod.Filter = "";
            this.bdsUprZawod.CurrentChanged += new System.EventHandler(this.bdsUprZawod_CurrentChanged);
            // 
            // bdsKPKOP
            // 
            this.bdsKPKOP.DataMember = "KPKOP";
            this.bdsKPKOP.DataSource = xkopewosDataSet;
            // 
            // infraForm5Buttons1
            // 
            this.infraForm5Buttons1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.infraForm5Buttons1.BtnOkVisible = false;
            this.infraForm5Buttons1.Location = new System.Drawing.Point(284, 5);
            this.infraForm5Buttons1.Margin = new System.Windows.Forms.Padding(0);
            this.infraForm5Buttons1.Name = "infraForm5Buttons1";
            this.infraForm5Buttons1.Size = new System.Drawing.Size(399, 23);
            this.infraForm5Buttons1.TabIndex = 0;
            this.infraForm5Buttons1.UsunClick += new System.EventHandler(this.infraForm5Buttons1_UsunClick);
            this.infraForm5Buttons1.DrukujClick += new System.EventHandler(this.infraForm5Buttons1_DrukujClick);
            this.infraForm5Buttons1.ZmienClick += new System.EventHandler(this.infraForm5Buttons1_ZmienClick);
            this.infraForm5Buttons1.DopiszClick += new System.EventHandler(this.infraForm5Buttons1_DopiszClick);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.infraFlexGrid1);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(692, 223);
            this.panel2.TabIndex = 3;
            // 
            // FrmXKOPEWOS_UPRZAWOD
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(692, 452);
            this.Name = "FrmXKOPEWOS_UPRZAWOD";
            this.Text = "Uprawnienia zawodowe";
            this.Load += new System.EventHandler(this.FrmXKOPEWOS_UPRZAWOD_Load);
            this.Shown += new System.EventHandler(this.FrmXKOPEWOS_UPRZAWOD_Shown);
            this.groupNazwiskoImiona.ResumeLayout(false);
            this.groupNazwiskoImiona.PerformLayout();
            this.toolStripContainer.ContentPanel.ResumeLayout(false);
            this.toolStripContainer.ResumeLayout(false);
            this.toolStripContainer.PerformLayout();
            this.panelNazwiskoImiona.ResumeLayout(false);
            this.panelFormularz.ResumeLayout(false);
            this.panelFormularz.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bindingsourceWybraneOsoby)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(xkopewosDataSet)).EndInit();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.infraFlexGrid1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsUprZawod)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsKPKOP)).EndInit();
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        private System.Windows.Forms.ToolStripStatusLabel lblKontaktyDataCzas;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel3;
        private System.Windows.Forms.ToolStripStatusLabel lblKontaktyOper;
        private Infra.Formy.FilterCheckBox filterCheckBox1;
        private Infra.Formy.InfraForm5Buttons infraForm5Buttons1;
        private Infra.Formy.InfraFlexGrid infraFlexGrid1;
        /// <summary>
        /// Child list of the qualification rows for the current bdsKPKOP row; its CurrentChanged
        /// event drives the status labels.
        /// </summary>
        private System.Windows.Forms.BindingSource bdsUprZawod;
        private System.Windows.Forms.BindingSource bdsKPKOP;
    }
}
