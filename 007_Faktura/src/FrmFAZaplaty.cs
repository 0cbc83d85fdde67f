/*
 * Shows payments in the left grid and, in the right grid, the invoices linked to the selected
 * payment. Filter controls (a date range, a dictionary, and optionally a single counterparty) copy
 * their values into fields of the CntrlFAZaplaty controller. Each filter change hides both grids
 * and shows the refresh button. Clicking it runs SetData, which checks the filters and has the
 * controller reload the DSZaplaty dataset. Moving to another payment row writes that row's last
 * change time and operator description to the status bar.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using Infra;
using Infra.Bezpieczenstwo;
using GarmeTor = Infra.GarmeTor;
using Infra.Narzedzia;
using Infra.GarmeTor;
using Infra.Formy;
using Infra.Standardy.KatalogKth;
using C1.Win.C1FlexGrid;
using System.Data;
using Infra.Standardy.RodzajeDokumentow;
using Infra.Standardy.ParametryGlobalne;
using System.Transactions;
using Infra.Standardy.ObslugaDanychDokumentow;

namespace Faktura
{
    public class FrmFAZaplaty : Form
    {
        /// <summary>
        /// Shared filter state: the handlers below write its fields (zaOkres, dataOd, dataDo,
        /// sySlow, slKth, tylko1Kontrahent), and GetData is called after them.
        /// </summary>
        private CntrlFAZaplaty cntrl;
        private Uprawnienia upr;
        private FAZaplaty faZaplaty;

        private System.ComponentModel.IContainer components = null;
        private InfraForm4Buttons infraForm4Buttons;
        private BindingSource bds;
        private SplitContainer splitContainer1;
        private InfraFlexGrid grid;
        private Panel panelLewyGora;
        private Label label1;
        private InfraFlexGrid dgFaktury;
        private BindingSource bdsFaktury;
        private Panel panelPrawyGora;
        private Label label2;
        private Panel panelDolny;
        private StatusStrip status;
        private ToolStripStatusLabel tekst;
        private InfraFormExtender infraFormExtender1;
        private Panel panel1;
        private DSZaplaty ds;
        private CheckBox cbxZaOkres;
        private DateTimePicker dataDO;
        private DateTimePicker dataOD;
        private Button btnOdswiez;
        private InfraKthCombo cbxSyKth;
        private ComboBox cbSySlow;
        private InfraTextBox tbxNaKth;
        private CheckBox cbxJedenKontrahent;
        private BindingSource bdsXNagObEw;
        private DSXSlKth dsxSlKth;

        public FrmFAZaplaty(Uprawnienia pUpr, CntrlFAZaplaty pCntrl)
        {
            InitializeComponent();
            cntrl = pCntrl;
            upr = pUpr;
            infraFormExtender1.ExtendForm();
            
            // Each of the delete, add and change buttons is visible only when the permission check
            // for its action returns true.
            infraForm4Buttons.btnUsun.Visible  = upr.CzyUprawniony("FAKT", "ZAPLATY", "WIDOK", "USUN");
            infraForm4Buttons.btnDopisz.Visible = upr.CzyUprawniony("FAKT", "ZAPLATY", "WIDOK", "NOWY"); 
            infraForm4Buttons.btnZmien.Visible = upr.CzyUprawniony("FAKT", "ZAPLATY", "WIDOK", "ZMIANA");
        }

        /// <summary>
        /// Sets the default filters and loads data once, so the form opens showing results instead
        /// of only the refresh button.
        /// </summary>
        private void FrmFAZaplaty_Load(object sender, EventArgs e)
        {

            // These assignments raise the change handlers whenever the value actually changes,
            // which is how the controller receives the default period and the period flag.
            cbxZaOkres.Checked = true;
            // The default period runs from one month back to today, for example from the 15th of
            // the previous month to the 15th of this month.
            dataOD.Value = DateTime.Today.AddMonths(-1);
            dataDO.Value = DateTime.Today;

            // The dictionary list must be filled before cbSySlow.SelectedValue is read below. If
            // the list is empty, SelectedValue is null and ToString throws.
            dsxSlKth = cntrl.GetDataXNagObEwXSlKth(dsxSlKth );
            // Mono's ComboBox drops its choice when its list gets a second row; it shows the list's current row, as on .NET.
            cbSySlow.SelectedIndex = bdsXNagObEw.Position;
            cbxSyKth._FiltrSySlow = cbSySlow.SelectedValue.ToString();

            SetData();

        }

        /// <summary>
        /// Refreshes only when the filters are complete. If "one counterparty" is checked with no
        /// counterparty symbol, it shows a warning and returns with the grids still hidden and the
        /// refresh button visible.
        /// </summary>
        private void SetData()
        {
            if (cbxJedenKontrahent.Checked && string.IsNullOrEmpty(cntrl.slKth))
            {
                MessageBox.Show("Proszę wybrać kontrahenta", "Uwaga:", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            btnOdswiez.Visible = false;
            grid.Visible = true;
            dgFaktury.Visible = true;
            // The controller builds the query from the fields set by the handlers, so every filter
            // change must reach cntrl before this call.
            ds = cntrl.GetData(ds);
        }

        private void cbxZaOkres_CheckedChanged(object sender, EventArgs e)
        {
            if (cbxZaOkres.Checked)
            {
                dataOD.Enabled = true;
                dataDO.Enabled = true;
            }
            else
            {
                dataOD.Enabled = false;
                dataDO.Enabled = false;
            }
            cntrl.zaOkres = cbxZaOkres.Checked;
            // Results loaded under the old filters are hidden, so the grids never show data that
            // no longer matches the controls.
            UkryjGridy();
        }

        /// <summary>
        /// Undone only by a successful SetData.
        /// </summary>
        private void UkryjGridy()
        {
            btnOdswiez.Visible = true;
            grid.Visible = false;
            dgFaktury.Visible = false;
        }

        private void btnOdswiez_Click(object sender, EventArgs e)
        {
            SetData();
        }

        private void dataOD_ValueChanged(object sender, EventArgs e)
        {
            cntrl.dataOd = dataOD.Value;
            UkryjGridy();
        }

        private void dataDO_ValueChanged(object sender, EventArgs e)
        {
            cntrl.dataDo = dataDO.Value;
            UkryjGridy();
        }

        /// <summary>
        /// With no counterparty chosen, the search covers the whole selected dictionary. Otherwise
        /// it starts from the current counterparty's symbol. A null result leaves the current
        /// choice unchanged.
        /// </summary>
        private void cbxSyKth_BtnSzukajClick(object sender, EventArgs e)
        {
            CntrlXSlKth c = new CntrlXSlKth(upr);
            XSlKth f = null;
            Kontrahent p = cbxSyKth.Value as Kontrahent;
            if (p == null)
            {
                f = c.Szukaj(new String[] { cbSySlow.SelectedValue.ToString() }, this);
            }
            else
            {
                f = c.Szukaj(cbSySlow.SelectedValue.ToString(), p.SyKth, this);
            }
            if (f != null)
            {
                cbxSyKth.WybierzKth(f.sySlow, f.syKth);
            }
        }

        /// <summary>
        /// A dictionary change resets the controller's counterparty symbol to empty, so a symbol
        /// from the previous dictionary is not carried over. The counterparty combo is enabled only
        /// while "one counterparty" is checked.
        /// </summary>
        private void cbSySlow_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbSySlow.SelectedValue != null)
            {
                cbxSyKth.Enabled = cbxJedenKontrahent.Checked;
                cbxSyKth._FiltrSySlow = cbSySlow.SelectedValue.ToString();
                cbxSyKth.WybierzKth(null, null);
                cntrl.slKth = "";
                cntrl.sySlow = cbSySlow.SelectedValue.ToString();
            }
            else
            {
                cbxSyKth.Enabled = false;
                cntrl.sySlow = "";
            }
            UkryjGridy();
        }

        private void cbxJedenKontrahent_CheckedChanged(object sender, EventArgs e)
        {
            if (cbxJedenKontrahent.Checked)
            {
                cbSySlow.Enabled = true;
                cbxSyKth.Enabled = true;
            }
            else
            {
                cbSySlow.Enabled = false;
                cbxSyKth.Enabled = false;
                this.tbxNaKth.Text = "";
                cbxSyKth.Value = null;
            }
            cntrl.tylko1Kontrahent = cbxJedenKontrahent.Checked;
            UkryjGridy();
        }

        /// <summary>
        /// Copies the chosen counterparty's dictionary and symbol to the controller. A null value
        /// clears both, so SetData will warn if "one counterparty" is checked.
        /// </summary>
        private void cbxSyKth_ValueChanged(object sender, EventArgs e)
        {
            Kontrahent kth = cbxSyKth.Value as Kontrahent;
            if (kth == null)
            {
                tbxNaKth.Text = "";
                cntrl.sySlow = "";
                cntrl.slKth = "";
            }
            else
            {
                tbxNaKth.Text = kth.NazwaSkr;
                cntrl.sySlow = kth.SySlow;
                cntrl.slKth = kth.SyKth;
            }
            UkryjGridy();
        }

        /// <summary>
        /// The catch covers a missing current row or a field that cannot be read. In either case
        /// the status text is cleared. Otherwise the text shows the time as day-month-year
        /// hours:minutes.
        /// </summary>
        private void bds_CurrentChanged(object sender, EventArgs e)
        {
            try
            {
                DSZaplaty.FAZaplatyRow cr = (DSZaplaty.FAZaplatyRow)((DataRowView)bds.Current).Row;
                status.Items[0].Text = "Ostatnia aktualizacja: " + cr.DataCzas.ToString("dd-MM-yyyy HH:mm") + " " + upr.DajOpisUzytkownika(cr.Oper);
            }

            catch { status.Items[0].Text = ""; }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// bdsFaktury uses bds as its source through the FAZaplaty_FAFaktury_Zaplaty relation, so
        /// the right grid follows the current payment. cbSySlow lists XNagObEw rows, showing NzSlow
        /// and returning SySlow.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmFAZaplaty));
            this.infraForm4Buttons = new Infra.Formy.InfraForm4Buttons();
            this.bds = new System.Windows.Forms.BindingSource(this.components);
            this.ds = new Faktura.DSZaplaty();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.grid = new Infra.Formy.InfraFlexGrid();
            this.panelLewyGora = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.dgFaktury = new Infra.Formy.InfraFlexGrid();
            this.bdsFaktury = new System.Windows.Forms.BindingSource(this.components);
            this.panelPrawyGora = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.panelDolny = new System.Windows.Forms.Panel();
            this.infraFormExtender1 = new Infra.Formy.InfraFormExtender(this.components);
            this.status = new System.Windows.Forms.StatusStrip();
            this.tekst = new System.Windows.Forms.ToolStripStatusLabel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.cbxJedenKontrahent = new System.Windows.Forms.CheckBox();
            this.cbxSyKth = new Infra.Formy.InfraKthCombo();
            this.cbSySlow = new System.Windows.Forms.ComboBox();
            this.bdsXNagObEw = new System.Windows.Forms.BindingSource(this.components);
            this.dsxSlKth = new Faktura.DSXSlKth();
            this.tbxNaKth = new Infra.Formy.InfraTextBox();
            this.btnOdswiez = new System.Windows.Forms.Button();
            this.cbxZaOkres = new System.Windows.Forms.CheckBox();
            this.dataDO = new System.Windows.Forms.DateTimePicker();
            this.dataOD = new System.Windows.Forms.DateTimePicker();
            ((System.ComponentModel.ISupportInitialize)(this.bds)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ds)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
            this.panelLewyGora.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgFaktury)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsFaktury)).BeginInit();
            this.panelPrawyGora.SuspendLayout();
            this.panelDolny.SuspendLayout();
            this.status.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbxSyKth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsXNagObEw)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsxSlKth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxNaKth)).BeginInit();
            this.SuspendLayout();
            // 
            // infraForm4Buttons
            // 
            this.infraForm4Buttons.BtnDopisz.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.infraForm4Buttons.BtnDopisz.Image = global::Faktura.Properties.Resources.Dopisywanie;
            this.infraForm4Buttons.BtnDopisz.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.infraForm4Buttons.BtnDopisz.Location = new System.Drawing.Point(179, 0);
            this.infraForm4Buttons.BtnDopisz.Margin = new System.Windows.Forms.Padding(6, 0, 0, 0);
            this.infraForm4Buttons.BtnDopisz.Name = "btnDopisz";
            this.infraForm4Buttons.BtnDopisz.Size = new System.Drawing.Size(135, 24);
            this.infraForm4Buttons.BtnDopisz.TabIndex = 2;
            this.infraForm4Buttons.BtnDopisz.Text = "&Dopisz";
            this.infraForm4Buttons.BtnDopisz.UseVisualStyleBackColor = true;
            this.infraForm4Buttons.BtnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.infraForm4Buttons.BtnOk.Image = global::Faktura.Properties.Resources.button_OK;
            this.infraForm4Buttons.BtnOk.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.infraForm4Buttons.BtnOk.Location = new System.Drawing.Point(244, 29);
            this.infraForm4Buttons.BtnOk.Margin = new System.Windows.Forms.Padding(0);
            this.infraForm4Buttons.BtnOk.Name = "btnOk";
            this.infraForm4Buttons.BtnOk.Size = new System.Drawing.Size(75, 24);
            this.infraForm4Buttons.BtnOk.TabIndex = 1;
            this.infraForm4Buttons.BtnOk.Text = "&OK";
            this.infraForm4Buttons.BtnOk.UseVisualStyleBackColor = true;
            this.infraForm4Buttons.BtnOk.Visible = false;
            this.infraForm4Buttons.BtnOkVisible = false;
            this.infraForm4Buttons.BtnUsun.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.infraForm4Buttons.BtnUsun.Image = global::Faktura.Properties.Resources.Usuwanie;
            this.infraForm4Buttons.BtnUsun.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.infraForm4Buttons.BtnUsun.Location = new System.Drawing.Point(461, 0);
            this.infraForm4Buttons.BtnUsun.Margin = new System.Windows.Forms.Padding(6, 0, 0, 0);
            this.infraForm4Buttons.BtnUsun.Name = "btnUsun";
            this.infraForm4Buttons.BtnUsun.Size = new System.Drawing.Size(135, 24);
            this.infraForm4Buttons.BtnUsun.TabIndex = 4;
            this.infraForm4Buttons.BtnUsun.Text = "&Usuń";
            this.infraForm4Buttons.BtnUsun.UseVisualStyleBackColor = true;
            this.infraForm4Buttons.BtnZmien.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.infraForm4Buttons.BtnZmien.Image = global::Faktura.Properties.Resources.Modyfikacja;
            this.infraForm4Buttons.BtnZmien.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.infraForm4Buttons.BtnZmien.Location = new System.Drawing.Point(320, 0);
            this.infraForm4Buttons.BtnZmien.Margin = new System.Windows.Forms.Padding(6, 0, 0, 0);
            this.infraForm4Buttons.BtnZmien.Name = "btnZmien";
            this.infraForm4Buttons.BtnZmien.Size = new System.Drawing.Size(135, 24);
            this.infraForm4Buttons.BtnZmien.TabIndex = 3;
            this.infraForm4Buttons.BtnZmien.Text = "&Zmień";
            this.infraForm4Buttons.BtnZmien.UseVisualStyleBackColor = true;
            this.infraForm4Buttons.Location = new System.Drawing.Point(381, 18);
            this.infraForm4Buttons.Margin = new System.Windows.Forms.Padding(0);
            this.infraForm4Buttons.Name = "infraForm4Buttons";
            this.infraForm4Buttons.Size = new System.Drawing.Size(596, 26);
            this.infraForm4Buttons.TabIndex = 1;
            // 
            // bds
            // 
            this.bds.DataMember = "FAZaplaty";
            this.bds.DataSource = this.ds;
            this.bds.CurrentChanged += new System.EventHandler(this.bds_CurrentChanged);
            // 
            // ds
            // 
            this.ds.DataSetName = "DSZaplaty";
            this.ds.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 90);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.grid);
            this.splitContainer1.Panel1.Controls.Add(this.panelLewyGora);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.dgFaktury);
            this.splitContainer1.Panel2.Controls.Add(this.panelPrawyGora);
            this.splitContainer1.Size = new System.Drawing.Size(1001, 547);
            this.splitContainer1.SplitterDistance = 592;
            this.splitContainer1.TabIndex = 11;
            // 
            // grid
            // 
            this.grid.AutoSearchDelay = 5D;
            this.grid.ColumnInfo = resources.GetString("grid.ColumnInfo");
            this.grid.DataSource = this.bds;
            this.grid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grid.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.grid.Location = new System.Drawing.Point(0, 35);
            this.grid.Name = "grid";
            this.grid.OriginalFilter = "";
            this.grid.Rows.Count = 2;
            this.grid.Rows.DefaultSize = 17;
            this.grid.Rows.Fixed = 2;
            this.grid.Size = new System.Drawing.Size(592, 512);
            this.grid.StyleInfo = resources.GetString("grid.StyleInfo");
            this.grid.TabIndex = 4;
            // 
            // panelLewyGora
            // 
            this.panelLewyGora.Controls.Add(this.label1);
            this.panelLewyGora.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelLewyGora.Location = new System.Drawing.Point(0, 0);
            this.panelLewyGora.Name = "panelLewyGora";
            this.panelLewyGora.Size = new System.Drawing.Size(592, 35);
            this.panelLewyGora.TabIndex = 5;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label1.Location = new System.Drawing.Point(12, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 15);
            this.label1.TabIndex = 0;
            this.label1.Text = "Zapłaty";
            // 
            // dgFaktury
            // 
            this.dgFaktury.AutoSearchDelay = 5D;
            this.dgFaktury.ColumnInfo = resources.GetString("dgFaktury.ColumnInfo");
            this.dgFaktury.DataSource = this.bdsFaktury;
            this.dgFaktury.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgFaktury.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.dgFaktury.Location = new System.Drawing.Point(0, 35);
            this.dgFaktury.Name = "dgFaktury";
            this.dgFaktury.OriginalFilter = "";
            this.dgFaktury.Rows.Count = 2;
            this.dgFaktury.Rows.DefaultSize = 17;
            this.dgFaktury.Rows.Fixed = 2;
            this.dgFaktury.Size = new System.Drawing.Size(405, 512);
            this.dgFaktury.StyleInfo = resources.GetString("dgFaktury.StyleInfo");
            this.dgFaktury.TabIndex = 0;
            // 
            // bdsFaktury
            // 
            this.bdsFaktury.AllowNew = false;
            this.bdsFaktury.DataMember = "FAZaplaty_FAFaktury_Zaplaty";
            this.bdsFaktury.DataSource = this.bds;
            // 
            // panelPrawyGora
            // 
            this.panelPrawyGora.Controls.Add(this.label2);
            this.panelPrawyGora.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelPrawyGora.Location = new System.Drawing.Point(0, 0);
            this.panelPrawyGora.Name = "panelPrawyGora";
            this.panelPrawyGora.Size = new System.Drawing.Size(405, 35);
            this.panelPrawyGora.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label2.Location = new System.Drawing.Point(14, 9);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(120, 15);
            this.label2.TabIndex = 0;
            this.label2.Text = "Zapłacone faktury";
            // 
            // panelDolny
            // 
            this.panelDolny.BackColor = System.Drawing.Color.FromArgb(180, 254, 255);
            this.panelDolny.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panelDolny.Controls.Add(this.infraForm4Buttons);
            this.panelDolny.Controls.Add(this.infraFormExtender1);
            this.panelDolny.Controls.Add(this.status);
            this.panelDolny.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelDolny.Location = new System.Drawing.Point(0, 637);
            this.panelDolny.Name = "panelDolny";
            this.panelDolny.Size = new System.Drawing.Size(1001, 82);
            this.panelDolny.TabIndex = 10;
            // 
            // infraFormExtender1
            // 
            this.infraFormExtender1.Location = new System.Drawing.Point(205, 35);
            this.infraFormExtender1.Name = "infraFormExtender1";
            this.infraFormExtender1.Size = new System.Drawing.Size(446, 16);
            this.infraFormExtender1.SupressKeyEvents = false;
            this.infraFormExtender1.TabIndex = 0;
            this.infraFormExtender1.TabStop = false;
            // 
            // status
            // 
            this.status.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tekst});
            this.status.Location = new System.Drawing.Point(0, 56);
            this.status.Name = "status";
            this.status.Size = new System.Drawing.Size(997, 22);
            this.status.TabIndex = 2;
            this.status.Text = "statusStrip1";
            // 
            // tekst
            // 
            this.tekst.Name = "tekst";
            this.tekst.Size = new System.Drawing.Size(0, 17);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(230, 230, 230);
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.cbxJedenKontrahent);
            this.panel1.Controls.Add(this.cbxSyKth);
            this.panel1.Controls.Add(this.cbSySlow);
            this.panel1.Controls.Add(this.tbxNaKth);
            this.panel1.Controls.Add(this.btnOdswiez);
            this.panel1.Controls.Add(this.cbxZaOkres);
            this.panel1.Controls.Add(this.dataDO);
            this.panel1.Controls.Add(this.dataOD);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1001, 90);
            this.panel1.TabIndex = 12;
            // 
            // cbxJedenKontrahent
            // 
            this.cbxJedenKontrahent.AutoSize = true;
            this.cbxJedenKontrahent.Location = new System.Drawing.Point(11, 30);
            this.cbxJedenKontrahent.Name = "cbxJedenKontrahent";
            this.cbxJedenKontrahent.Size = new System.Drawing.Size(157, 17);
            this.cbxJedenKontrahent.TabIndex = 113;
            this.cbxJedenKontrahent.Text = "Zapłaty tylko 1 kontrahenta";
            this.cbxJedenKontrahent.UseVisualStyleBackColor = true;
            this.cbxJedenKontrahent.CheckedChanged += new System.EventHandler(this.cbxJedenKontrahent_CheckedChanged);
            // 
            // cbxSyKth
            // 
            this.cbxSyKth._DropDownWidth = 700;
            this.cbxSyKth._NazwaPola = "Dane kontrahenta: Symbol";
            this.cbxSyKth.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.cbxSyKth.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.cbxSyKth.DataType = typeof(Infra.Standardy.KatalogKth.Kontrahent);
            this.cbxSyKth.DisplayFormat.FormatType = ((C1.Win.C1Input.FormatTypeEnum)(1));
            this.cbxSyKth.DisplayFormat.Inherit = ((C1.Win.C1Input.FormatInfoInheritFlags)(220));
            this.cbxSyKth.DropDownFormClassName = "Infra.Formy.InfraKthComboForm";
            this.cbxSyKth.EditFormat.FormatType = ((C1.Win.C1Input.FormatTypeEnum)(1));
            this.cbxSyKth.EditFormat.Inherit = ((C1.Win.C1Input.FormatInfoInheritFlags)(220));
            this.cbxSyKth.Enabled = false;
            this.cbxSyKth.InitialSelection = ((C1.Win.C1Input.InitialSelectionEnum)(1));
            this.cbxSyKth.Location = new System.Drawing.Point(378, 31);
            this.cbxSyKth.Name = "cbxSyKth";
            this.cbxSyKth.ParseInfo.FormatType = ((C1.Win.C1Input.FormatTypeEnum)(1));
            this.cbxSyKth.ParseInfo.Inherit = ((C1.Win.C1Input.ParseInfoInheritFlags)(253));
            this.cbxSyKth.Size = new System.Drawing.Size(145, 21);
            this.cbxSyKth.TabIndex = 112;
            this.cbxSyKth.Tag = null;
            this.cbxSyKth.VisibleButtons = ((C1.Win.C1Input.DropDownControlButtonFlags)(2));
            this.cbxSyKth.BtnSzukajClick += new System.EventHandler(this.cbxSyKth_BtnSzukajClick);
            this.cbxSyKth.ValueChanged += new System.EventHandler(this.cbxSyKth_ValueChanged);
            // 
            // cbSySlow
            // 
            this.cbSySlow.DataSource = this.bdsXNagObEw;
            this.cbSySlow.DisplayMember = "NzSlow";
            this.cbSySlow.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSySlow.Enabled = false;
            this.cbSySlow.FormattingEnabled = true;
            this.cbSySlow.Location = new System.Drawing.Point(178, 30);
            this.cbSySlow.Name = "cbSySlow";
            this.cbSySlow.Size = new System.Drawing.Size(184, 21);
            this.cbSySlow.TabIndex = 110;
            this.cbSySlow.ValueMember = "SySlow";
            this.cbSySlow.SelectedIndexChanged += new System.EventHandler(this.cbSySlow_SelectedIndexChanged);
            // 
            // bdsXNagObEw
            // 
            this.bdsXNagObEw.DataMember = "XNagObEw";
            this.bdsXNagObEw.DataSource = this.dsxSlKth;
            // 
            // dsxSlKth
            // 
            this.dsxSlKth.DataSetName = "DSXSlKth";
            this.dsxSlKth.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // tbxNaKth
            // 
            this.tbxNaKth._ErrorText = "Proszę wypełnić poprawną wartością.";
            this.tbxNaKth._NazwaPola = "Dane kontrahenta: Nazwa skrócona";
            this.tbxNaKth._PoleWymagane = false;
            this.tbxNaKth._PowiekszajPierwszaLitere = false;
            this.tbxNaKth.EditMask = null;
            this.tbxNaKth.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
            this.tbxNaKth.ErrorInfo.ErrorMessageCaption = "Błąd maski";
            this.tbxNaKth.ErrorInfo.ShowErrorMessage = false;
            this.tbxNaKth.Location = new System.Drawing.Point(534, 30);
            this.tbxNaKth.MaxLength = 35;
            this.tbxNaKth.Name = "tbxNaKth";
            this.tbxNaKth.NullText = null;
            this.tbxNaKth.ReadOnly = true;
            this.tbxNaKth.Size = new System.Drawing.Size(371, 20);
            this.tbxNaKth.TabIndex = 111;
            this.tbxNaKth.Tag = null;
            this.tbxNaKth.Value = "";
            // 
            // btnOdswiez
            // 
            this.btnOdswiez.Image = global::Faktura.Properties.Resources.button_Edycja;
            this.btnOdswiez.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnOdswiez.Location = new System.Drawing.Point(848, 60);
            this.btnOdswiez.Name = "btnOdswiez";
            this.btnOdswiez.Size = new System.Drawing.Size(140, 23);
            this.btnOdswiez.TabIndex = 7;
            this.btnOdswiez.Text = "Pokaż wybrane";
            this.btnOdswiez.UseVisualStyleBackColor = true;
            this.btnOdswiez.Click += new System.EventHandler(this.btnOdswiez_Click);
            // 
            // cbxZaOkres
            // 
            this.cbxZaOkres.AutoSize = true;
            this.cbxZaOkres.Location = new System.Drawing.Point(11, 11);
            this.cbxZaOkres.Name = "cbxZaOkres";
            this.cbxZaOkres.Size = new System.Drawing.Size(104, 17);
            this.cbxZaOkres.TabIndex = 6;
            this.cbxZaOkres.Text = "Wpłaty za okres";
            this.cbxZaOkres.UseVisualStyleBackColor = true;
            this.cbxZaOkres.CheckedChanged += new System.EventHandler(this.cbxZaOkres_CheckedChanged);
            // 
            // dataDO
            // 
            this.dataDO.Location = new System.Drawing.Point(378, 8);
            this.dataDO.Name = "dataDO";
            this.dataDO.Size = new System.Drawing.Size(183, 20);
            this.dataDO.TabIndex = 5;
            this.dataDO.ValueChanged += new System.EventHandler(this.dataDO_ValueChanged);
            // 
            // dataOD
            // 
            this.dataOD.Location = new System.Drawing.Point(179, 8);
            this.dataOD.Name = "dataOD";
            this.dataOD.Size = new System.Drawing.Size(183, 20);
            this.dataOD.TabIndex = 4;
            this.dataOD.ValueChanged += new System.EventHandler(this.dataOD_ValueChanged);
            // 
            // FrmFAZaplaty
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1001, 719);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.panelDolny);
            this.Controls.Add(this.panel1);
            this.Name = "FrmFAZaplaty";
            this.Text = "Zapłaty";
            this.Load += new System.EventHandler(this.FrmFAZaplaty_Load);
            ((System.ComponentModel.ISupportInitialize)(this.bds)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ds)).EndInit();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
            this.panelLewyGora.ResumeLayout(false);
            this.panelLewyGora.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgFaktury)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsFaktury)).EndInit();
            this.panelPrawyGora.ResumeLayout(false);
            this.panelPrawyGora.PerformLayout();
            this.panelDolny.ResumeLayout(false);
            this.panelDolny.PerformLayout();
            this.status.ResumeLayout(false);
            this.status.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbxSyKth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsXNagObEw)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsxSlKth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxNaKth)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
