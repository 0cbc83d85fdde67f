/*
 * Runs a dialog for browsing, adding and deleting document sets, each keyed by contract type,
 * contract kind, pay system and document symbol. SetData is the central refresh: the controller
 * first fills the combo lists in the shared dataset, then fills the grid rows once a type, a kind
 * and a pay system are all chosen. Each combo change calls SetData again unless the escape flag
 * shows a reload is already running. Callers may preset TypUmowy, RodzajUmowy and SysWynagr before
 * showing the form, and the Shown handler uses them to hide or lock the matching selectors. Szukaj
 * shows the form modally and returns the row confirmed with OK, or null.
 */
using C1.Win.C1FlexGrid;
using C1.Win.C1List;
using Infra.Bezpieczenstwo;
using Infra.KP.Slowniki;
using Infra.KP.Wydruki;
using Infra.Standardy;
using Infra.GarmeTor;
using SyvaTia;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Sql;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Infra.GarmeTor.XKP.StrukturyDanychKP;
using Infra.Formy;

namespace Infra.KP.Kadry.KPZDOKU {
    public class FrmKPZDokU : Form {

        /// <summary>
        /// Permissions passed to the dictionary lookups; its Login is stamped on each newly added
        /// record.
        /// </summary>
        private Infra.Bezpieczenstwo.Uprawnienia upr;
        private CntrlKPZDokU cntrl;
        /// <summary>
        /// Set to true while SetData runs, so SelectedIndexChanged events raised by refilling the
        /// combos do not start a nested SetData.
        /// </summary>
        private bool escape = false;
        /// <summary>
        /// Result returned by Szukaj; only btnOK_Click sets it, so it stays null when the dialog is
        /// closed any other way.
        /// </summary>
        private KPZDokU ret;

        public FrmKPZDokU( Infra.Bezpieczenstwo.Uprawnienia upr, CntrlKPZDokU cntrl) {
            InitializeComponent();
            this.upr = upr;
            this.cntrl = cntrl;

            // The combo holds the enum values themselves; cmbTypUmowy_Format supplies the visible
            // text.
            cmbTypUmowy.Items.AddRange(new object[] {TypUmowyEnum.UmowaUPiD, TypUmowyEnum.UmowaUZlecenie, TypUmowyEnum.UmowaORobote, TypUmowyEnum.Inna});
            // For this category the designer's document-type list is replaced. btnDopisz keeps
            // only the text before the first space, so "RC - rachunek" yields the code "RC".
            if (cntrl.Kategoria == "NKCDOK") {
                cmbTyp.Items.Clear() ;
                cmbTyp.Items.Add("UC - umowa");
                cmbTyp.Items.Add("ZC - zakończenie umowy");
                cmbTyp.Items.Add("I - informacja");
                cmbTyp.Items.Add("RC - rachunek");
            }
            this.infraFormExtender1.ExtendForm();
        }

        /// <summary>
        /// Contract type code taken from DajKod of the selected enum, or preset by the caller;
        /// while it is null or empty the action, kind and pay-system panels are disabled.
        /// </summary>
        public string TypUmowy { get; set; }
        public string RodzajUmowy { get; set; }
        public string SysWynagr { get; set; }

        /// <summary>
        /// The OK button is hidden by the designer and shown only here, so only this modal path can
        /// produce a result.
        /// </summary>
        internal KPZDokU Szukaj(IWin32Window oknoRodzica) {
            this.btnOK.Visible = true;
            this.ShowDialog(oknoRodzica);
            return ret;
        }

        /// <summary>
        /// The selections and the grid row are saved before GetData, which refills the lists, and
        /// are restored afterwards. The selections are read back because a saved value missing from
        /// the new list leaves SelectedValue null, and then the grid is not loaded.
        /// </summary>
        private void SetData() {
            this.escape = true;
            string umowa = (string)this.cmbUmowy.SelectedValue;
            string wynagr = (string)this.cmbWynagrodzenia.SelectedValue;
            int row = this.dg.Row;
            this.cntrl.GetData(ds, TypUmowy);
            if (wynagr != null) {
                this.cmbWynagrodzenia.SelectedValue = wynagr;
            }
            if (umowa != null) {
                this.cmbUmowy.SelectedValue = umowa;
            }
            umowa = (string)this.cmbUmowy.SelectedValue;
            wynagr = (string)this.cmbWynagrodzenia.SelectedValue;
            if (umowa != null && wynagr != null && !string.IsNullOrEmpty(TypUmowy)) {
                this.cntrl.GetDataGrid(ds, TypUmowy, wynagr, umowa);
            }
            // If the saved row no longer exists, for example after a deletion, the setter throws
            // and the grid moves to its last row instead.
            try {
                this.dg.Row = row;
            }
            catch {
                this.dg.Row = this.dg.Rows.Count - 1;
            }
            // Guarantees that a document type is selected, so btnDopisz always has a code to
            // split.
            if (this.cmbTyp.Text == "") {
                this.cmbTyp.SelectedIndex = 0;
            }
            this.escape = false;
        }

        private void WlaczWylaczKontrolkiZalOdTypUmowy() {
            bool enable = !String.IsNullOrEmpty(TypUmowy);
            pnlPrzyciski.Enabled = enable;
            pnlRodzajUmowy.Enabled = enable;
            pnlSysWynagr.Enabled = enable;
        }

        private void infraWordExcelToolStrip1_RefreshClick(EventArgs args, object sender) {
            this.SetData();
        }

        /// <summary>
        /// SetData runs first so the lists are filled before the preset kind and pay system are
        /// selected. A preset contract type hides its panel entirely. Otherwise the panels are
        /// enabled according to the current type. Setting cmbUmowy.SelectedValue fires its change
        /// handler, which reloads again.
        /// </summary>
        private void FrmKPZDokU_Shown(object sender, EventArgs e) {
            this.SetData();
            if (!String.IsNullOrEmpty(TypUmowy)) {
                pnlTypUmowy.Visible = false;
            }
            else {
                WlaczWylaczKontrolkiZalOdTypUmowy();
            }
            if (!String.IsNullOrEmpty(RodzajUmowy)) {
                pnlRodzajUmowy.Enabled = false;
                cmbUmowy.SelectedValue = RodzajUmowy;
            }
            // The pay system is preselected only when all three presets are given and the
            // controller confirms that a set exists for them.
            if (!String.IsNullOrEmpty(SysWynagr) && !String.IsNullOrEmpty(TypUmowy) && !String.IsNullOrEmpty(RodzajUmowy) && cntrl.CzyIstniejeZestawDokumentow(TypUmowy, RodzajUmowy, SysWynagr)) {
                cmbWynagrodzenia.SelectedValue = SysWynagr;
            }
        }

        /// <summary>
        /// After a pick in the lookup, the lists are reloaded so an entry added in the lookup can
        /// be found, then it is selected by its displayed name.
        /// </summary>
        private void cmbUmowy_BtnSzukajClick(object sender, EventArgs e) {
            if (this.TypUmowy != null) {
                KPSlUmowy val = CtrlKPSlUmowy.DajUchwyt(upr).PomocTypUmowy(this.TypUmowy, this);
                if (val != null) {
                    this.SetData();
                    this.cmbUmowy.Text = val.nazwa;
                }
            }
        }

        private void cmbWynagrodzenia_BtnSzukajClick(object sender, EventArgs e) {
            // Same pattern as the contract lookup, using the pay-system dictionary for the
            // company's current period.
            KPSlSysPl val = CtrlKPSlSysPl.DajUchwyt(this.upr).WywolanieSlSysPlPomoc( CntrlXOkresy.okresFirmy.okresO, this, null);
            if (val != null) {
                this.SetData();
                this.cmbWynagrodzenia.Text = val.nazwaSkr;
            }
        }

        private void cmbUmowy_SelectedIndexChanged(object sender, EventArgs e) {
            if (!this.escape) {
                this.SetData();
            }
        }

        private void cmbWynagrodzenia_SelectedIndexChanged(object sender, EventArgs e) {
            if (!this.escape) {
                this.SetData();
            }
        }

        private void cmbTypUmowy_Format(object sender, ListControlConvertEventArgs e) {
          var value = (TypUmowyEnum)(e.Value);
          if (value == TypUmowyEnum.Inna) {
            e.Value = "Inna umowa cywilnoprawna";
          } else
            e.Value = value.DajOpis();
        }

        /// <summary>
        /// TypUmowy is updated and the panels are toggled before SetData, so the reload uses the
        /// new code.
        /// </summary>
        private void cmbTypUmowy_SelectedIndexChanged(object sender, EventArgs e) {
          TypUmowy = ((TypUmowyEnum)cmbTypUmowy.SelectedItem).DajKod();
          WlaczWylaczKontrolkiZalOdTypUmowy();
          if (!escape) {
            SetData();
          }
        }

        /// <summary>
        /// The key of the current grid row is used to fetch the full record, taking the first
        /// character of TypUmowy. Any failure, such as having no current row, leaves ret null and
        /// the dialog open.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e) {
            try {
                DSKPZDOKU.KPZDokURow current = (DSKPZDOKU.KPZDokURow)((DataRowView)this.bds.Current).Row;
                KPZDokU ret = KPZDokU.DajObiekt( new char?(current.TypUmowy[0]), current.KodUmowy, current.SysWynagr, current.SymbolDok);
                this.ret = ret;
                base.Close();
            }
            catch {
                this.ret = null;
            }
        }

        /// <summary>
        /// The "10ConStr" parameter for the current period must exist; its text and the application
        /// path configure the template environment before a template is chosen. An empty symbol
        /// from WybierzWzorzec means nothing is added. The new record takes its description from
        /// the template and is stamped with the user's login and the current time. After the
        /// insert, the grid is reloaded and moved onto the new row by its four key columns.
        /// </summary>
        private void btnDopisz_Click(object sender, EventArgs e)           {
            XParGlob xpg = XParGlob.DajObiekt(CntrlXOkresy.okresFirmy.okresO,  "10ConStr");
            if (xpg == null) {
                OknaDialogowe.ErrorSzablon("Proszę zainstalować parametry domyślne systemu INFRA");
                return;
            }
            else {
              SyvaTia.Start.UstawSrodowisko(xpg.tekstParam, System.Windows.Forms.Application.StartupPath);
            }
            string typ = this.cmbTyp.Text.Split(new char[] { ' ' })[0];
            string symbol = SyvaTia.Start.WybierzWzorzec(this.cntrl.Kategoria, typ, this);
            SyvaTia.Wzorce.SetTyp(typ);
            Wzorce cast = SyvaTia.Wzorce.DajObiekt(symbol);
            if (symbol != "") {
                KPZDokU item = new KPZDokU(new char?(this.TypUmowy[0]), this.cmbUmowy.SelectedValue.ToString(), this.cmbWynagrodzenia.SelectedValue.ToString(), symbol, typ,
                  cast.opis, this.upr.Login, new DateTime?(DateTime.Now));
                try {
                    item.Dopisz();
                    this.SetData();
                    this.dg._UstawNaWierszu(new string[] { "TypUmowy", item.typUmowy.Value.ToString(),
                        "KodUmowy", item.kodUmowy, "SysWynagr", item.sysWynagr, "SymbolDok", item.symbolDok });
                }
                catch (Exception ex) {
                    OknaDialogowe.DodawanieNiePowiodloSie(this, ex);
                }
            }
        }

        /// <summary>
        /// The record is fetched by the current row's key before confirmation is asked. Failures to
        /// delete are reported in a dialog, not thrown.
        /// </summary>
        private void btnUsun_Click(object sender, EventArgs e) {
            if (this.bds.Current != null) {
                DSKPZDOKU.KPZDokURow current = (DSKPZDOKU.KPZDokURow)((DataRowView)this.bds.Current).Row;
                KPZDokU m = KPZDokU.DajObiekt(new char?(current.TypUmowy[0]), current.KodUmowy, current.SysWynagr, current.SymbolDok);
                if (OknaDialogowe.Usunac(this) == DialogResult.Yes) {
                    try {
                        m.Usun();
                        this.SetData();
                    }
                    catch (Exception ex) {
                        OknaDialogowe.UsuniecieNiePowiodloSie(this, ex);
                    }
                }
            }
            else {
                OknaDialogowe.AsteriskSzablon("Nie wybrano pozycji");
            }
        }

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The grid and both InfraCombo lists are bound to tables of the one
        /// dataset (KPZDokU, KPSlSysPl, KPSlUmowy), so a single controller fill feeds all of them;
        /// both combos use Kod as their value.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmKPZDokU));
            this.toolStripContainer1 = new System.Windows.Forms.ToolStripContainer();
            this.dg = new Infra.Formy.InfraFlexGrid();
            this.bds = new System.Windows.Forms.BindingSource(this.components);
            this.ds = new DSKPZDOKU();
            this.panel2 = new System.Windows.Forms.Panel();
            this.pnlSysWynagr = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.cmbWynagrodzenia = new Infra.Formy.InfraCombo();
            this.bdsWynagrodzenia = new System.Windows.Forms.BindingSource(this.components);
            this.pnlRodzajUmowy = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.cmbUmowy = new Infra.Formy.InfraCombo();
            this.bdsUmowy = new System.Windows.Forms.BindingSource(this.components);
            this.pnlTypUmowy = new System.Windows.Forms.Panel();
            this.cmbTypUmowy = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.pnlPrzyciski = new System.Windows.Forms.Panel();
            this.btnDopisz = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.cmbTyp = new System.Windows.Forms.ComboBox();
            this.btnUsun = new System.Windows.Forms.Button();
            this.infraFormExtender1 = new Infra.Formy.InfraFormExtender(this.components);
            this.infraWordExcelToolStrip1 = new Infra.Formy.InfraWordExcelToolStrip();
            this.infraBindingNavigator1 = new Infra.Formy.InfraBindingNavigator();
            this.bindingNavigatorAddNewItem = new System.Windows.Forms.ToolStripButton();
            this.bindingNavigatorCountItem = new System.Windows.Forms.ToolStripLabel();
            this.bindingNavigatorDeleteItem = new System.Windows.Forms.ToolStripButton();
            this.bindingNavigatorMoveFirstItem = new System.Windows.Forms.ToolStripButton();
            this.bindingNavigatorMovePreviousItem = new System.Windows.Forms.ToolStripButton();
            this.bindingNavigatorSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.bindingNavigatorPositionItem = new System.Windows.Forms.ToolStripTextBox();
            this.bindingNavigatorSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.bindingNavigatorMoveNextItem = new System.Windows.Forms.ToolStripButton();
            this.bindingNavigatorMoveLastItem = new System.Windows.Forms.ToolStripButton();
            this.bindingNavigatorSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripContainer1.ContentPanel.SuspendLayout();
            this.toolStripContainer1.TopToolStripPanel.SuspendLayout();
            this.toolStripContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dg)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bds)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ds)).BeginInit();
            this.panel2.SuspendLayout();
            this.pnlSysWynagr.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bdsWynagrodzenia)).BeginInit();
            this.pnlRodzajUmowy.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bdsUmowy)).BeginInit();
            this.pnlTypUmowy.SuspendLayout();
            this.pnlPrzyciski.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.infraBindingNavigator1)).BeginInit();
            this.infraBindingNavigator1.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStripContainer1
            // 
            this.toolStripContainer1.ContentPanel.Controls.Add(this.dg);
            this.toolStripContainer1.ContentPanel.Controls.Add(this.panel2);
            this.toolStripContainer1.ContentPanel.Controls.Add(this.pnlPrzyciski);
            this.toolStripContainer1.ContentPanel.Size = new System.Drawing.Size(671, 486);
            this.toolStripContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.toolStripContainer1.Location = new System.Drawing.Point(0, 0);
            this.toolStripContainer1.Name = "toolStripContainer1";
            this.toolStripContainer1.Size = new System.Drawing.Size(671, 511);
            this.toolStripContainer1.TabIndex = 0;
            this.toolStripContainer1.Text = "toolStripContainer1";
            this.toolStripContainer1.TopToolStripPanel.Controls.Add(this.infraWordExcelToolStrip1);
            this.toolStripContainer1.TopToolStripPanel.Controls.Add(this.infraBindingNavigator1);
            // 
            // dg
            // 
            this.dg.AutoSearchDelay = 5D;
            this.dg.ColumnInfo = resources.GetString("dg.ColumnInfo");
            this.dg.DataSource = this.bds;
            this.dg.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dg.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.dg.KeyActionEnter = C1.Win.C1FlexGrid.KeyActionEnum.None;
            this.dg.KeyActionTab = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcrossOut;
            this.dg.Location = new System.Drawing.Point(0, 93);
            this.dg.Name = "dg";
            this.dg.OriginalFilter = "";
            this.dg.Rows.Count = 2;
            this.dg.Rows.DefaultSize = 17;
            this.dg.Rows.Fixed = 2;
            this.dg.Size = new System.Drawing.Size(671, 358);
            this.dg.StyleInfo = resources.GetString("dg.StyleInfo");
            this.dg.TabIndex = 2;
            // 
            // bds
            // 
            this.bds.DataMember = "KPZDokU";
            this.bds.DataSource = this.ds;
            this.bds.Filter = "";
            // 
            // ds
            // 
            this.ds.DataSetName = "DSKPZDOKU";
            this.ds.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // panel2
            // 
            this.panel2.AutoSize = true;
            this.panel2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panel2.Controls.Add(this.pnlSysWynagr);
            this.panel2.Controls.Add(this.pnlRodzajUmowy);
            this.panel2.Controls.Add(this.pnlTypUmowy);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Padding = new System.Windows.Forms.Padding(0, 5, 0, 5);
            this.panel2.Size = new System.Drawing.Size(671, 93);
            this.panel2.TabIndex = 1;
            // 
            // pnlSysWynagr
            // 
            this.pnlSysWynagr.AutoSize = true;
            this.pnlSysWynagr.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.pnlSysWynagr.Controls.Add(this.label2);
            this.pnlSysWynagr.Controls.Add(this.cmbWynagrodzenia);
            this.pnlSysWynagr.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlSysWynagr.Location = new System.Drawing.Point(0, 60);
            this.pnlSysWynagr.Name = "pnlSysWynagr";
            this.pnlSysWynagr.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.pnlSysWynagr.Size = new System.Drawing.Size(671, 28);
            this.pnlSysWynagr.TabIndex = 2;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(3, 7);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(118, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "System wynagrodzenia:";
            // 
            // cmbWynagrodzenia
            // 
            this.cmbWynagrodzenia._NazwaPola = "";
            this.cmbWynagrodzenia._PierwszaWartosc = -1;
            this.cmbWynagrodzenia._Wymagane = false;
            this.cmbWynagrodzenia.BtnSzukajVisible = true;
            this.cmbWynagrodzenia.DataSource = this.bdsWynagrodzenia;
            this.cmbWynagrodzenia.DisplayMember = "NazwaSkr";
            this.cmbWynagrodzenia.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbWynagrodzenia.FormattingEnabled = true;
            this.cmbWynagrodzenia.Location = new System.Drawing.Point(132, 3);
            this.cmbWynagrodzenia.Name = "cmbWynagrodzenia";
            this.cmbWynagrodzenia.NullText = null;
            this.cmbWynagrodzenia.ReadOnlyBackColor = System.Drawing.SystemColors.Control;
            this.cmbWynagrodzenia.ReadOnlyForeColor = System.Drawing.SystemColors.WindowText;
            this.cmbWynagrodzenia.Size = new System.Drawing.Size(275, 21);
            this.cmbWynagrodzenia.TabIndex = 1;
            this.cmbWynagrodzenia.ValueMember = "Kod";
            this.cmbWynagrodzenia.BtnSzukajClick += new System.EventHandler(this.cmbWynagrodzenia_BtnSzukajClick);
            this.cmbWynagrodzenia.SelectedIndexChanged += new System.EventHandler(this.cmbWynagrodzenia_SelectedIndexChanged);
            // 
            // bdsWynagrodzenia
            // 
            this.bdsWynagrodzenia.DataMember = "KPSlSysPl";
            this.bdsWynagrodzenia.DataSource = this.ds;
            // 
            // pnlRodzajUmowy
            // 
            this.pnlRodzajUmowy.AutoSize = true;
            this.pnlRodzajUmowy.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.pnlRodzajUmowy.Controls.Add(this.label1);
            this.pnlRodzajUmowy.Controls.Add(this.cmbUmowy);
            this.pnlRodzajUmowy.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlRodzajUmowy.Location = new System.Drawing.Point(0, 32);
            this.pnlRodzajUmowy.Name = "pnlRodzajUmowy";
            this.pnlRodzajUmowy.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.pnlRodzajUmowy.Size = new System.Drawing.Size(671, 28);
            this.pnlRodzajUmowy.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(3, 7);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(79, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = "Rodzaj umowy:";
            // 
            // cmbUmowy
            // 
            this.cmbUmowy._NazwaPola = "";
            this.cmbUmowy._PierwszaWartosc = -1;
            this.cmbUmowy._Wymagane = false;
            this.cmbUmowy.BtnSzukajVisible = true;
            this.cmbUmowy.DataSource = this.bdsUmowy;
            this.cmbUmowy.DisplayMember = "Nazwa";
            this.cmbUmowy.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbUmowy.FormattingEnabled = true;
            this.cmbUmowy.Location = new System.Drawing.Point(132, 3);
            this.cmbUmowy.Name = "cmbUmowy";
            this.cmbUmowy.NullText = null;
            this.cmbUmowy.ReadOnlyBackColor = System.Drawing.SystemColors.Control;
            this.cmbUmowy.ReadOnlyForeColor = System.Drawing.SystemColors.WindowText;
            this.cmbUmowy.Size = new System.Drawing.Size(275, 21);
            this.cmbUmowy.TabIndex = 0;
            this.cmbUmowy.ValueMember = "Kod";
            this.cmbUmowy.BtnSzukajClick += new System.EventHandler(this.cmbUmowy_BtnSzukajClick);
            this.cmbUmowy.SelectedIndexChanged += new System.EventHandler(this.cmbUmowy_SelectedIndexChanged);
            // 
            // bdsUmowy
            // 
            this.bdsUmowy.DataMember = "KPSlUmowy";
            this.bdsUmowy.DataSource = this.ds;
            // 
            // pnlTypUmowy
            // 
            this.pnlTypUmowy.AutoSize = true;
            this.pnlTypUmowy.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.pnlTypUmowy.Controls.Add(this.cmbTypUmowy);
            this.pnlTypUmowy.Controls.Add(this.label3);
            this.pnlTypUmowy.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTypUmowy.Location = new System.Drawing.Point(0, 5);
            this.pnlTypUmowy.Name = "pnlTypUmowy";
            this.pnlTypUmowy.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.pnlTypUmowy.Size = new System.Drawing.Size(671, 27);
            this.pnlTypUmowy.TabIndex = 0;
            // 
            // cmbTypUmowy
            // 
            this.cmbTypUmowy.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTypUmowy.FormattingEnabled = true;
            this.cmbTypUmowy.Location = new System.Drawing.Point(132, 2);
            this.cmbTypUmowy.Name = "cmbTypUmowy";
            this.cmbTypUmowy.Size = new System.Drawing.Size(275, 21);
            this.cmbTypUmowy.TabIndex = 1;
            this.cmbTypUmowy.SelectedIndexChanged += new System.EventHandler(this.cmbTypUmowy_SelectedIndexChanged);
            this.cmbTypUmowy.Format += new System.Windows.Forms.ListControlConvertEventHandler(this.cmbTypUmowy_Format);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(3, 6);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(64, 13);
            this.label3.TabIndex = 0;
            this.label3.Text = "Typ umowy:";
            // 
            // pnlPrzyciski
            // 
            this.pnlPrzyciski.Controls.Add(this.btnDopisz);
            this.pnlPrzyciski.Controls.Add(this.btnOK);
            this.pnlPrzyciski.Controls.Add(this.cmbTyp);
            this.pnlPrzyciski.Controls.Add(this.btnUsun);
            this.pnlPrzyciski.Controls.Add(this.infraFormExtender1);
            this.pnlPrzyciski.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlPrzyciski.Location = new System.Drawing.Point(0, 451);
            this.pnlPrzyciski.Name = "pnlPrzyciski";
            this.pnlPrzyciski.Size = new System.Drawing.Size(671, 35);
            this.pnlPrzyciski.TabIndex = 0;
            // 
            // btnDopisz
            // 
            this.btnDopisz.Image = global::Infra.KP.Properties.Resources.Dopisywanie;
            this.btnDopisz.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnDopisz.Location = new System.Drawing.Point(512, 6);
            this.btnDopisz.Name = "btnDopisz";
            this.btnDopisz.Size = new System.Drawing.Size(75, 23);
            this.btnDopisz.TabIndex = 3;
            this.btnDopisz.Text = "&Dopisz";
            this.btnDopisz.UseVisualStyleBackColor = true;
            this.btnDopisz.Click += new System.EventHandler(this.btnDopisz_Click);
            // 
            // btnOK
            // 
            this.btnOK.Image = global::Infra.KP.Properties.Resources.button_OK;
            this.btnOK.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnOK.Location = new System.Drawing.Point(284, 7);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "&OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Visible = false;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // cmbTyp
            // 
            this.cmbTyp.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTyp.FormattingEnabled = true;
            this.cmbTyp.Items.AddRange(new object[] {
            "U - umowa",
            "A - aneks",
            "P - zmiana płac",
            "Z- zakończenie umowy",
            "I - informacja"});
            this.cmbTyp.Location = new System.Drawing.Point(365, 8);
            this.cmbTyp.Name = "cmbTyp";
            this.cmbTyp.Size = new System.Drawing.Size(141, 21);
            this.cmbTyp.TabIndex = 1;
            // 
            // btnUsun
            // 
            this.btnUsun.Image = global::Infra.KP.Properties.Resources.Usuwanie;
            this.btnUsun.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnUsun.Location = new System.Drawing.Point(593, 6);
            this.btnUsun.Name = "btnUsun";
            this.btnUsun.Size = new System.Drawing.Size(75, 23);
            this.btnUsun.TabIndex = 0;
            this.btnUsun.Text = "&Usuń";
            this.btnUsun.UseVisualStyleBackColor = true;
            this.btnUsun.Click += new System.EventHandler(this.btnUsun_Click);
            // 
            // infraFormExtender1
            // 
            this.infraFormExtender1.Location = new System.Drawing.Point(12, 16);
            this.infraFormExtender1.Name = "infraFormExtender1";
            this.infraFormExtender1.Size = new System.Drawing.Size(446, 16);
            this.infraFormExtender1.SupressKeyEvents = false;
            this.infraFormExtender1.TabIndex = 3;
            this.infraFormExtender1.TabStop = false;
            // 
            // infraWordExcelToolStrip1
            // 
            this.infraWordExcelToolStrip1._Grid = this.dg;
            this.infraWordExcelToolStrip1.Dock = System.Windows.Forms.DockStyle.None;
            this.infraWordExcelToolStrip1.Location = new System.Drawing.Point(3, 0);
            this.infraWordExcelToolStrip1.Name = "infraWordExcelToolStrip1";
            this.infraWordExcelToolStrip1.Size = new System.Drawing.Size(64, 25);
            this.infraWordExcelToolStrip1.TabIndex = 0;
            this.infraWordExcelToolStrip1.RefreshClick += new Infra.Formy.InfraWordExcelToolStrip.ToolStripButtonClick(this.infraWordExcelToolStrip1_RefreshClick);
            // 
            // infraBindingNavigator1
            // 
            this.infraBindingNavigator1.AddNewItem = this.bindingNavigatorAddNewItem;
            this.infraBindingNavigator1.BindingSource = this.bds;
            this.infraBindingNavigator1.CountItem = this.bindingNavigatorCountItem;
            this.infraBindingNavigator1.DeleteItem = this.bindingNavigatorDeleteItem;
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
            this.infraBindingNavigator1.Location = new System.Drawing.Point(67, 0);
            this.infraBindingNavigator1.MoveFirstItem = this.bindingNavigatorMoveFirstItem;
            this.infraBindingNavigator1.MoveLastItem = this.bindingNavigatorMoveLastItem;
            this.infraBindingNavigator1.MoveNextItem = this.bindingNavigatorMoveNextItem;
            this.infraBindingNavigator1.MovePreviousItem = this.bindingNavigatorMovePreviousItem;
            this.infraBindingNavigator1.Name = "infraBindingNavigator1";
            this.infraBindingNavigator1.PositionItem = this.bindingNavigatorPositionItem;
            this.infraBindingNavigator1.Size = new System.Drawing.Size(203, 25);
            this.infraBindingNavigator1.TabIndex = 1;
            // 
            // bindingNavigatorAddNewItem
            // 
            this.bindingNavigatorAddNewItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.bindingNavigatorAddNewItem.Image = ((System.Drawing.Image)(resources.GetObject("bindingNavigatorAddNewItem.Image")));
            this.bindingNavigatorAddNewItem.Name = "bindingNavigatorAddNewItem";
            this.bindingNavigatorAddNewItem.RightToLeftAutoMirrorImage = true;
            this.bindingNavigatorAddNewItem.Size = new System.Drawing.Size(23, 22);
            this.bindingNavigatorAddNewItem.Text = "Add new";
            this.bindingNavigatorAddNewItem.ToolTipText = "Dodaj nowy";
            // 
            // bindingNavigatorCountItem
            // 
            this.bindingNavigatorCountItem.Name = "bindingNavigatorCountItem";
            this.bindingNavigatorCountItem.Size = new System.Drawing.Size(35, 22);
            this.bindingNavigatorCountItem.Text = "of {0}";
            this.bindingNavigatorCountItem.ToolTipText = "Całkowita ilość rekordów";
            // 
            // bindingNavigatorDeleteItem
            // 
            this.bindingNavigatorDeleteItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.bindingNavigatorDeleteItem.Image = ((System.Drawing.Image)(resources.GetObject("bindingNavigatorDeleteItem.Image")));
            this.bindingNavigatorDeleteItem.Name = "bindingNavigatorDeleteItem";
            this.bindingNavigatorDeleteItem.RightToLeftAutoMirrorImage = true;
            this.bindingNavigatorDeleteItem.Size = new System.Drawing.Size(23, 22);
            this.bindingNavigatorDeleteItem.Text = "Delete";
            this.bindingNavigatorDeleteItem.ToolTipText = "Usuń";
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
            // bindingNavigatorSeparator2
            // 
            this.bindingNavigatorSeparator2.Name = "bindingNavigatorSeparator2";
            this.bindingNavigatorSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // FrmKPZDokU
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(671, 511);
            this.Controls.Add(this.toolStripContainer1);
            this.Name = "FrmKPZDokU";
            this.Text = "Zestawy dokumentów do umowy";
            this.Shown += new System.EventHandler(this.FrmKPZDokU_Shown);
            this.toolStripContainer1.ContentPanel.ResumeLayout(false);
            this.toolStripContainer1.ContentPanel.PerformLayout();
            this.toolStripContainer1.TopToolStripPanel.ResumeLayout(false);
            this.toolStripContainer1.TopToolStripPanel.PerformLayout();
            this.toolStripContainer1.ResumeLayout(false);
            this.toolStripContainer1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dg)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bds)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ds)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.pnlSysWynagr.ResumeLayout(false);
            this.pnlSysWynagr.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bdsWynagrodzenia)).EndInit();
            this.pnlRodzajUmowy.ResumeLayout(false);
            this.pnlRodzajUmowy.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bdsUmowy)).EndInit();
            this.pnlTypUmowy.ResumeLayout(false);
            this.pnlTypUmowy.PerformLayout();
            this.pnlPrzyciski.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.infraBindingNavigator1)).EndInit();
            this.infraBindingNavigator1.ResumeLayout(false);
            this.infraBindingNavigator1.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ToolStripContainer toolStripContainer1;
        private Infra.Formy.InfraFlexGrid dg;
        private System.Windows.Forms.BindingSource bds;
        /// <summary>
        /// Dataset filled in place by the controller's GetData and GetDataGrid; every binding
        /// source reads from it.
        /// </summary>
        private DSKPZDOKU ds;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel pnlPrzyciski;
        private Infra.Formy.InfraWordExcelToolStrip infraWordExcelToolStrip1;
        private Infra.Formy.InfraBindingNavigator infraBindingNavigator1;
        private System.Windows.Forms.ToolStripButton bindingNavigatorAddNewItem;
        private System.Windows.Forms.ToolStripLabel bindingNavigatorCountItem;
        private System.Windows.Forms.ToolStripButton bindingNavigatorDeleteItem;
        private System.Windows.Forms.ToolStripButton bindingNavigatorMoveFirstItem;
        private System.Windows.Forms.ToolStripButton bindingNavigatorMovePreviousItem;
        private System.Windows.Forms.ToolStripSeparator bindingNavigatorSeparator;
        private System.Windows.Forms.ToolStripTextBox bindingNavigatorPositionItem;
        private System.Windows.Forms.ToolStripSeparator bindingNavigatorSeparator1;
        private System.Windows.Forms.ToolStripButton bindingNavigatorMoveNextItem;
        private System.Windows.Forms.ToolStripButton bindingNavigatorMoveLastItem;
        private System.Windows.Forms.ToolStripSeparator bindingNavigatorSeparator2;
        private System.Windows.Forms.Button btnDopisz;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.ComboBox cmbTyp;
        private System.Windows.Forms.Button btnUsun;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private Infra.Formy.InfraCombo cmbWynagrodzenia;
        private Infra.Formy.InfraCombo cmbUmowy;
        private System.Windows.Forms.BindingSource bdsUmowy;
        private System.Windows.Forms.BindingSource bdsWynagrodzenia;
        private Infra.Formy.InfraFormExtender infraFormExtender1;
        private System.Windows.Forms.Panel pnlTypUmowy;
        private System.Windows.Forms.Panel pnlSysWynagr;
        private System.Windows.Forms.Panel pnlRodzajUmowy;
        private System.Windows.Forms.ComboBox cmbTypUmowy;
        private System.Windows.Forms.Label label3;

    }
}
