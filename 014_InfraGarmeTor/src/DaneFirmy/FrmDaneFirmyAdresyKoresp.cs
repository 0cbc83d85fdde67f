/*
 * Shows firms' correspondence addresses in a grid that groups records into a tree, and lets the
 * user add, change, delete, set as default and show history for one address. The grid reads from
 * the BindingSource bds, which is bound to the dataset that the caller passes in and that the
 * controller cntrl refills in SetData. Each action resolves a firm and an address record, hands
 * them to cntrl, then reloads the dataset and reselects the affected row. The field syPodm, set by
 * SetFilter, decides whether actions use the filtered firm or the row selected in the grid.
 * Permissions from upr are read once in the constructor to disable buttons.
 */
namespace Infra.GarmeTor.DaneFirmy {
	using Infra.Formy;
	using Infra.Standardy;
	using System;
	using System.ComponentModel;
	using System.Data;
	using System.Drawing;
	using System.Windows.Forms;
	
#region " Class & Structure Definitions "
	
	
	/// <summary>
	/// Form prezentująca dane firma - adresy do korespondencji krajowej i zagranicznej.
	/// </summary>
	public class FrmDaneFirmyAdresyKoresp : System.Windows.Forms.Form {
		
		private Infra.Bezpieczenstwo.Uprawnienia upr = null;
		private CntrlDaneFirmy cntrl = null;
		private global::System.ComponentModel.IContainer components = null;
		private global::System.Windows.Forms.ToolStripContainer toolStripContainer1;
		private global::System.Windows.Forms.StatusStrip statusStrip2;
		private global::System.Windows.Forms.Panel panel1;
		private global::Infra.Formy.InfraForm5Buttons infraForm5Buttons1;
		private global::Infra.Formy.InfraBindingNavigator infraBindingNavigator1;
		private global::System.Windows.Forms.ToolStripButton bindingNavigatorAddNewItem;
		private global::System.Windows.Forms.ToolStripLabel bindingNavigatorCountItem;
		private global::System.Windows.Forms.ToolStripButton bindingNavigatorDeleteItem;
		private global::System.Windows.Forms.ToolStripButton bindingNavigatorMoveFirstItem;
		private global::System.Windows.Forms.ToolStripButton bindingNavigatorMovePreviousItem;
		private global::System.Windows.Forms.ToolStripSeparator bindingNavigatorSeparator;
		private global::System.Windows.Forms.ToolStripTextBox bindingNavigatorPositionItem;
		private global::System.Windows.Forms.ToolStripSeparator bindingNavigatorSeparator1;
		private global::System.Windows.Forms.ToolStripButton bindingNavigatorMoveNextItem;
		private global::System.Windows.Forms.ToolStripButton bindingNavigatorMoveLastItem;
		private global::System.Windows.Forms.ToolStripSeparator bindingNavigatorSeparator2;
		private DSDaneFirmy ds;
		private global::System.Windows.Forms.BindingSource bds;
		private global::System.Windows.Forms.StatusStrip statusStrip1;
		private global::Infra.Formy.InfraFlexGrid dgMain;
		private global::System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel2;
		private global::System.Windows.Forms.ToolStripStatusLabel lblNaFirma1;
		private global::System.Windows.Forms.ToolStripStatusLabel lblNaFirma2;
		private global::System.Windows.Forms.ToolStripStatusLabel lblNaFirma3;
		private global::System.Windows.Forms.ToolStripStatusLabel lblNaFirma4;
		private global::Infra.Formy.FilterCheckBox filterCheckBox1;
		private global::System.Windows.Forms.ToolStrip toolStrip1;
		private global::System.Windows.Forms.ToolStripButton tlbExpand;
		private global::System.Windows.Forms.ToolStripButton tlbCollapse;
		private global::Infra.Formy.InfraWordExcelToolStrip infraWordExcelToolStrip1;
		private global::System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
		private global::System.Windows.Forms.ToolStripStatusLabel lblDataCzas;
		private global::System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel3;
		private global::System.Windows.Forms.ToolStripStatusLabel lblOper;
		private global::System.Windows.Forms.Button btnMetryczka;
		private global::System.Windows.Forms.Button button1;

		/// <summary>
		/// InitializeComponent must run first because it creates bds and the buttons used below.
		/// Rebinding bds and replacing this.ds makes the grid and SetData use the caller's dataset
		/// instead of the empty one the designer creates. Each of the four permission checks
		/// disables its own button, and a missing change permission also disables the set-default
		/// button1.
		/// </summary>
		public FrmDaneFirmyAdresyKoresp(DSDaneFirmy ds, CntrlDaneFirmy cntrl, Infra.Bezpieczenstwo.Uprawnienia upr)
			: base() {
			this.InitializeComponent();
			this.cntrl = cntrl;
			this.upr = upr;
			bds.DataSource = ds;
			this.ds = ds;
			if (upr.CzyUprawniony("XX", "SLOW", "FIRMACECHY", "NOWY") == false) {
				this.infraForm5Buttons1.btnDopisz.Enabled = false;
			}
			if (upr.CzyUprawniony("XX", "SLOW", "FIRMACECHY", "ZMIANA") == false) {
				this.infraForm5Buttons1.btnZmien.Enabled = false;
				this.button1.Enabled = false;
			}
			if (upr.CzyUprawniony("XX", "SLOW", "FIRMACECHY", "USUN") == false) {
				this.infraForm5Buttons1.BtnUsun.Enabled = false;
			}
			if (upr.CzyUprawniony("XX", "SLOW", "FIRMACECHY", "DRUKUJ") == false) {
				this.infraForm5Buttons1.BtnDrukuj.Enabled = false;
			}
		}
		
		/// <summary>
		/// Refills the shared dataset through the controller. Callers save the grid row before
		/// calling and restore or locate it afterwards, because the reload resets the grid.
		/// </summary>
		private void SetData() {
			this.cntrl.GetData(this.ds);
		}
		
		/// <summary>
		/// An empty string means no firm filter, so actions fall back to the selected row or a
		/// search.
		/// </summary>
		private string syPodm = "";
		
		internal void SetFilter(string filter) {
			// Quotes are doubled so a value can't end the filter literal, e.g. O'Neil gives
			// SyPodm='O''Neil'. A null filter matches an empty SyPodm.
			this.bds.Filter = "SyPodm='" + (filter ?? "").Replace("'", "''") + "'";
			this.syPodm = filter;
		}
		
		/// <summary>
		/// Runs after every data refresh because the reload discards the group rows. Subtotal with
		/// no aggregate inserts level 0 node rows grouped on column 3, captioned with the group
		/// value, and the tree glyphs are drawn in column 4. Any layout exception is caught so the
		/// refresh itself still completes.
		/// </summary>
		private void dgMain_AfterDataRefresh(object sender, System.ComponentModel.ListChangedEventArgs e) {
			try {
				this.dgMain.Tree.Style = C1.Win.C1FlexGrid.TreeStyleFlags.Complete;
				this.dgMain.Tree.Column = 4;
				this.dgMain.AllowMerging = C1.Win.C1FlexGrid.AllowMergingEnum.FixedOnly;
				int col = (this.dgMain.Cols.Count - 1);
				this.dgMain.Subtotal(C1.Win.C1FlexGrid.AggregateEnum.None, 0, 3, col, "{0}");
			}
				catch (Exception exc) {
			}
		}
		
		private void tlbExpand_Click(object sender, System.EventArgs e) {
			// Show(1) expands every group to its records, and Show(0) on the next handler leaves
			// only the group rows.
			this.dgMain.Tree.Show(1);
		}
		
		private void tlbCollapse_Click(object sender, System.EventArgs e) {
			this.dgMain.Tree.Show(0);
		}
		
		/// <summary>
		/// The row index is restored after the reload. If the list shrank, the setter throws and
		/// the last row is chosen, e.g. row 12 with 10 rows left gives row 9.
		/// </summary>
		private void infraWordExcelToolStrip1_RefreshClick(System.EventArgs args, object sender) {
			int aktualnyRow = this.dgMain.Row;
			this.SetData();
			try {
				this.dgMain.Row = aktualnyRow;
			}
			catch (Exception exc) {
				this.dgMain.Row = (this.dgMain.Rows.Count - 1);
			}
		}
		
		/// <summary>
		/// The firm comes from the filter first, then from the selected data row, otherwise from a
		/// search dialog opened through a new controller. Nothing happens if no firm is found.
		/// After a new address is saved, the grid moves to the row whose SyPodm and NrKol match it.
		/// </summary>
		private void infraForm5Buttons1_DopiszClick(object sender, System.EventArgs e) {
			XFirmaCechy firmaCh = null;
			if (this.syPodm != "") {
				firmaCh = this.cntrl.DajObiekt(this.syPodm);
			}
			else {
				// Group rows made by Subtotal have no record behind them, so bds.Current would not
				// describe them.
				if (this.dgMain._BiezacyRekordIndeks >= 0 && !this.dgMain.Rows[this.dgMain.Row].IsNode) {
					DSDaneFirmy.XFirmaCechyKorespRow rw = ((DSDaneFirmy.XFirmaCechyKorespRow)(((System.Data.DataRowView)(this.bds.Current)).Row));
					firmaCh = this.cntrl.DajObiekt(rw.SyPodm);
				}
				else {
					CntrlDaneFirmy cntrl1 = new CntrlDaneFirmy(upr);
					firmaCh = cntrl1.Szukaj(this);
				}
			}
			if (firmaCh == null) {
				return;
			}
			XFirmaCechyKoresp rkor = this.cntrl.DopiszAdres(firmaCh, this);
			if (rkor != null) {
				this.SetData();
				this.dgMain._UstawNaWierszu("SyPodm", rkor.syPodm, "NrKol", rkor.nrKol.ToString());
			}
		}
		
		private void infraForm5Buttons1_DrukujClick(object sender, System.EventArgs e) {
		}
		
		private void infraForm5Buttons1_OkClick(object sender, System.EventArgs e) {
		}
		
		private void infraForm5Buttons1_UsunClick(object sender, System.EventArgs e) {
			DSDaneFirmy.XFirmaCechyKorespRow rw = null;
			// This needs a current record. On an empty list or a group header row nothing is
			// deleted.
			if ((this.dgMain._BiezacyRekordIndeks < 0) 
						|| this.dgMain.Rows[this.dgMain.Row].IsNode) {
				MessageBox.Show("Nie zaznaczono pozycji");
				return;
			}
			rw = ((DSDaneFirmy.XFirmaCechyKorespRow)(((System.Data.DataRowView)(this.bds.Current)).Row));
			System.Windows.Forms.DialogResult result;
			result = OknaDialogowe.Usunac(this);
			if ((DialogResult.Yes == result)) {
				// The address object is rebuilt from the row's key fields OkresO, SySlow, SyPodm
				// and NrKol.
				XFirmaCechyKoresp firmaChek = XFirmaCechyKoresp.DajObiekt(rw.OkresO, rw.SySlow, rw.SyPodm, rw.NrKol);
				try {
					// Saved before the delete so the cursor stays near the removed record.
					// Deleting the last row falls back to the new last row.
					int row = this.dgMain.Row;
					this.cntrl.UsunAdres(firmaChek);
					SetData();
					try {
						this.dgMain.Row = row;
					}
						catch (Exception) {
						this.dgMain.Row = (this.dgMain.Rows.Count - 1);
					}
				}
					catch (Exception exc) {
					OknaDialogowe.UsuniecieNiePowiodloSie(this, exc);
				}
			}
		}
		
		/// <summary>
		/// With a filter set, the row is taken from bds.Current without the group-row check. If the
		/// filtered list is empty, rw stays null and the method returns without a message.
		/// </summary>
		private void infraForm5Buttons1_ZmienClick(object sender, System.EventArgs e) {
			XFirmaCechy firmaCh = null;
			DSDaneFirmy.XFirmaCechyKorespRow rw = null;
			if (this.syPodm != "") {
				firmaCh = this.cntrl.DajObiekt(this.syPodm);
				if (this.bds.Current != null) {
					rw = ((DSDaneFirmy.XFirmaCechyKorespRow)(((System.Data.DataRowView)(this.bds.Current)).Row));
				}
			}
			else {
				if ((this.dgMain._BiezacyRekordIndeks < 0) 
							|| this.dgMain.Rows[this.dgMain.Row].IsNode) {
					MessageBox.Show("Nie zaznaczono pozycji");
				}
				else {
					rw = ((DSDaneFirmy.XFirmaCechyKorespRow)(((System.Data.DataRowView)(this.bds.Current)).Row));
					firmaCh = this.cntrl.DajObiekt(rw.SyPodm);
				}
			}
			if (firmaCh == null || rw == null) {
				return;
			}
			XFirmaCechyKoresp rkor = XFirmaCechyKoresp.DajObiekt(rw.OkresO, rw.SySlow, rw.SyPodm, rw.NrKol);
			// A null result skips the reload and keeps the grid as it was.
			rkor = this.cntrl.ModyfikujAdres(rkor, firmaCh, this);
			if (rkor != null) {
				this.SetData();
				this.dgMain._UstawNaWierszu("SyPodm", rkor.syPodm, "NrKol", rkor.nrKol.ToString());
			}
		}
		
		/// <summary>
		/// Passes the selected address's SyPodm and NrKol to the controller, which takes over from
		/// there.
		/// </summary>
		private void btnMetryczka_Click(object sender, System.EventArgs e) {
			if ((this.dgMain._BiezacyRekordIndeks < 0) 
						|| this.dgMain.Rows[this.dgMain.Row].IsNode) {
				MessageBox.Show("Nie zaznaczono pozycji");
				return;
			}
			DSDaneFirmy.XFirmaCechyKorespRow rw = ((DSDaneFirmy.XFirmaCechyKorespRow)(((System.Data.DataRowView)(this.bds.Current)).Row));
			this.cntrl.Metryczka(rw.SyPodm, rw.NrKol, this);
		}
		/// <summary>
		/// Fires on every move of the cursor. When Current is not a data row, for example on an
		/// empty list, the cast throws, the exception is caught and the labels keep the previous
		/// record's text.
		/// </summary>
		private void bds_CurrentChanged(object sender, System.EventArgs e) {
			try {
				DSDaneFirmy.XFirmaCechyKorespRow rw = ((DSDaneFirmy.XFirmaCechyKorespRow)(((System.Data.DataRowView)(this.bds.Current)).Row));
				this.lblNaFirma1.Text = rw.NaFirmy1;
				this.lblNaFirma2.Text = rw.NaFirmy2;
				this.lblNaFirma3.Text = rw.NaFirmy3;
				this.lblNaFirma4.Text = rw.NaFirmy4;
				// The stored operator code is turned into a user description through the
				// permissions object.
				this.lblOper.Text = this.upr.DajOpisUzytkownika(rw.Oper);
				this.lblDataCzas.Text = rw.DataCzas.ToString();
			}
				catch (Exception exc) {
			}
		}
		
		/// <summary>
		/// Sets the selected address as the default one. If the controller throws, an error message
		/// is shown. The reload still runs, so the grid shows whatever state is stored.
		/// </summary>
		private void button1_Click(object sender, System.EventArgs e) {
			DSDaneFirmy.XFirmaCechyKorespRow rw = null;
			if ((this.dgMain._BiezacyRekordIndeks < 0) 
						|| this.dgMain.Rows[this.dgMain.Row].IsNode) {
				MessageBox.Show("Nie zaznaczono pozycji");
				return;
			}
			rw = ((DSDaneFirmy.XFirmaCechyKorespRow)(((System.Data.DataRowView)(this.bds.Current)).Row));
			XFirmaCechyKoresp firmaChek = XFirmaCechyKoresp.DajObiekt(rw.OkresO, rw.SySlow, rw.SyPodm, rw.NrKol);
			try {
				this.cntrl.UstawDomyslny(firmaChek);
			}
				catch (Exception exc) {
				OknaDialogowe.ModyfikacjaNiePowiodlaSie(this, exc);
			}
			if (firmaChek != null) {
				this.SetData();
				this.dgMain._UstawNaWierszu("SyPodm", firmaChek.syPodm, "NrKol", firmaChek.nrKol.ToString());
			}
		}
		
		/// <summary>
		/// Turns off the grid filter checkbox that filterCheckBox1 drives on dgMain.
		/// </summary>
		internal void UncheckFilter() {
			this.filterCheckBox1.Checked = false;
		}

		/// <summary>
		/// components owns bds, so disposing it releases the binding as well.
		/// </summary>
		protected override void Dispose(bool disposing) {
			if (disposing && (this.components != null)) {
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the layout. The grid's column setup comes from resources, and the DSDaneFirmy
		/// created here is replaced in the constructor.
		/// </summary>
		private void InitializeComponent() {
			this.components = new global::System.ComponentModel.Container();
			global::System.ComponentModel.ComponentResourceManager resources = new global::System.ComponentModel.ComponentResourceManager(typeof(FrmDaneFirmyAdresyKoresp));
			this.toolStripContainer1 = new global::System.Windows.Forms.ToolStripContainer();
			this.statusStrip1 = new global::System.Windows.Forms.StatusStrip();
			this.toolStripStatusLabel2 = new global::System.Windows.Forms.ToolStripStatusLabel();
			this.lblNaFirma1 = new global::System.Windows.Forms.ToolStripStatusLabel();
			this.lblNaFirma2 = new global::System.Windows.Forms.ToolStripStatusLabel();
			this.lblNaFirma3 = new global::System.Windows.Forms.ToolStripStatusLabel();
			this.lblNaFirma4 = new global::System.Windows.Forms.ToolStripStatusLabel();
			this.statusStrip2 = new global::System.Windows.Forms.StatusStrip();
			this.toolStripStatusLabel1 = new global::System.Windows.Forms.ToolStripStatusLabel();
			this.lblDataCzas = new global::System.Windows.Forms.ToolStripStatusLabel();
			this.toolStripStatusLabel3 = new global::System.Windows.Forms.ToolStripStatusLabel();
			this.lblOper = new global::System.Windows.Forms.ToolStripStatusLabel();
			this.dgMain = new global::Infra.Formy.InfraFlexGrid();
			this.bds = new global::System.Windows.Forms.BindingSource(this.components);
			this.ds = new DSDaneFirmy();
			this.panel1 = new global::System.Windows.Forms.Panel();
			this.button1 = new global::System.Windows.Forms.Button();
			this.filterCheckBox1 = new global::Infra.Formy.FilterCheckBox();
			this.btnMetryczka = new global::System.Windows.Forms.Button();
			this.infraForm5Buttons1 = new global::Infra.Formy.InfraForm5Buttons();
			this.infraWordExcelToolStrip1 = new global::Infra.Formy.InfraWordExcelToolStrip();
			this.toolStrip1 = new global::System.Windows.Forms.ToolStrip();
			this.tlbExpand = new global::System.Windows.Forms.ToolStripButton();
			this.tlbCollapse = new global::System.Windows.Forms.ToolStripButton();
			this.infraBindingNavigator1 = new global::Infra.Formy.InfraBindingNavigator();
			this.bindingNavigatorAddNewItem = new global::System.Windows.Forms.ToolStripButton();
			this.bindingNavigatorCountItem = new global::System.Windows.Forms.ToolStripLabel();
			this.bindingNavigatorDeleteItem = new global::System.Windows.Forms.ToolStripButton();
			this.bindingNavigatorMoveFirstItem = new global::System.Windows.Forms.ToolStripButton();
			this.bindingNavigatorMovePreviousItem = new global::System.Windows.Forms.ToolStripButton();
			this.bindingNavigatorSeparator = new global::System.Windows.Forms.ToolStripSeparator();
			this.bindingNavigatorPositionItem = new global::System.Windows.Forms.ToolStripTextBox();
			this.bindingNavigatorSeparator1 = new global::System.Windows.Forms.ToolStripSeparator();
			this.bindingNavigatorMoveNextItem = new global::System.Windows.Forms.ToolStripButton();
			this.bindingNavigatorMoveLastItem = new global::System.Windows.Forms.ToolStripButton();
			this.bindingNavigatorSeparator2 = new global::System.Windows.Forms.ToolStripSeparator();
			this.toolStripContainer1.BottomToolStripPanel.SuspendLayout();
			this.toolStripContainer1.ContentPanel.SuspendLayout();
			this.toolStripContainer1.TopToolStripPanel.SuspendLayout();
			this.toolStripContainer1.SuspendLayout();
			this.statusStrip1.SuspendLayout();
			this.statusStrip2.SuspendLayout();
			((global::System.ComponentModel.ISupportInitialize)(this.dgMain)).BeginInit();
			((global::System.ComponentModel.ISupportInitialize)(this.bds)).BeginInit();
			((global::System.ComponentModel.ISupportInitialize)(this.ds)).BeginInit();
			this.panel1.SuspendLayout();
			this.toolStrip1.SuspendLayout();
			((global::System.ComponentModel.ISupportInitialize)(this.infraBindingNavigator1)).BeginInit();
			this.infraBindingNavigator1.SuspendLayout();
			this.SuspendLayout();
			// 
			// toolStripContainer1
			// 
			this.toolStripContainer1.BottomToolStripPanel.Controls.Add(this.statusStrip1);
			this.toolStripContainer1.BottomToolStripPanel.Controls.Add(this.statusStrip2);
			this.toolStripContainer1.ContentPanel.Controls.Add(this.dgMain);
			this.toolStripContainer1.ContentPanel.Controls.Add(this.panel1);
			this.toolStripContainer1.ContentPanel.Size = new global::System.Drawing.Size(823, 399);
			this.toolStripContainer1.Dock = global::System.Windows.Forms.DockStyle.Fill;
			this.toolStripContainer1.Location = new global::System.Drawing.Point(0, 0);
			this.toolStripContainer1.Name = "toolStripContainer1";
			this.toolStripContainer1.Size = new global::System.Drawing.Size(823, 468);
			this.toolStripContainer1.TabIndex = 0;
			this.toolStripContainer1.Text = "toolStripContainer1";
			this.toolStripContainer1.TopToolStripPanel.Controls.Add(this.infraWordExcelToolStrip1);
			this.toolStripContainer1.TopToolStripPanel.Controls.Add(this.toolStrip1);
			this.toolStripContainer1.TopToolStripPanel.Controls.Add(this.infraBindingNavigator1);
			// 
			// statusStrip1
			// 
			this.statusStrip1.Dock = global::System.Windows.Forms.DockStyle.None;
			this.statusStrip1.Items.AddRange(new global::System.Windows.Forms.ToolStripItem[] {
				this.toolStripStatusLabel2,
				this.lblNaFirma1,
				this.lblNaFirma2,
				this.lblNaFirma3,
				this.lblNaFirma4});
			this.statusStrip1.Location = new global::System.Drawing.Point(0, 0);
			this.statusStrip1.Name = "statusStrip1";
			this.statusStrip1.Size = new global::System.Drawing.Size(823, 22);
			this.statusStrip1.SizingGrip = false;
			this.statusStrip1.TabIndex = 0;
			// 
			// toolStripStatusLabel2
			// 
			this.toolStripStatusLabel2.Name = "toolStripStatusLabel2";
			this.toolStripStatusLabel2.Size = new global::System.Drawing.Size(198, 17);
			this.toolStripStatusLabel2.Text = "Nazwa pełna do korespondencji z firmą:";
			// 
			// lblNaFirma1
			// 
			this.lblNaFirma1.Name = "lblNaFirma1";
			this.lblNaFirma1.Size = new global::System.Drawing.Size(13, 17);
			this.lblNaFirma1.Text = "1";
			// 
			// lblNaFirma2
			// 
			this.lblNaFirma2.Name = "lblNaFirma2";
			this.lblNaFirma2.Size = new global::System.Drawing.Size(13, 17);
			this.lblNaFirma2.Text = "2";
			// 
			// lblNaFirma3
			// 
			this.lblNaFirma3.Name = "lblNaFirma3";
			this.lblNaFirma3.Size = new global::System.Drawing.Size(13, 17);
			this.lblNaFirma3.Text = "3";
			// 
			// lblNaFirma4
			// 
			this.lblNaFirma4.Name = "lblNaFirma4";
			this.lblNaFirma4.Size = new global::System.Drawing.Size(13, 17);
			this.lblNaFirma4.Text = "4";
			// 
			// statusStrip2
			// 
			this.statusStrip2.Dock = global::System.Windows.Forms.DockStyle.None;
			this.statusStrip2.Items.AddRange(new global::System.Windows.Forms.ToolStripItem[] {
				this.toolStripStatusLabel1,
				this.lblDataCzas,
				this.toolStripStatusLabel3,
				this.lblOper});
			this.statusStrip2.Location = new global::System.Drawing.Point(0, 22);
			this.statusStrip2.Name = "statusStrip2";
			this.statusStrip2.RenderMode = global::System.Windows.Forms.ToolStripRenderMode.Professional;
			this.statusStrip2.Size = new global::System.Drawing.Size(823, 22);
			this.statusStrip2.TabIndex = 1;
			// 
			// toolStripStatusLabel1
			// 
			this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
			this.toolStripStatusLabel1.Size = new global::System.Drawing.Size(218, 17);
			this.toolStripStatusLabel1.Text = "Data modyfikacji danych do korespondencji:";
			// 
			// lblDataCzas
			// 
			this.lblDataCzas.Name = "lblDataCzas";
			this.lblDataCzas.Size = new global::System.Drawing.Size(53, 17);
			this.lblDataCzas.Text = "DataCzas";
			// 
			// toolStripStatusLabel3
			// 
			this.toolStripStatusLabel3.Name = "toolStripStatusLabel3";
			this.toolStripStatusLabel3.Size = new global::System.Drawing.Size(121, 17);
			this.toolStripStatusLabel3.Text = "Operator modyfikujący:";
			// 
			// lblOper
			// 
			this.lblOper.Name = "lblOper";
			this.lblOper.Size = new global::System.Drawing.Size(31, 17);
			this.lblOper.Text = "Oper";
			// 
			// dgMain
			// 
			this.dgMain.AllowMerging = C1.Win.C1FlexGrid.AllowMergingEnum.FixedOnly;
			this.dgMain.AutoSearchDelay = 5D;
			this.dgMain.ColumnInfo = resources.GetString("dgMain.ColumnInfo");
			this.dgMain.Cursor = global::System.Windows.Forms.Cursors.Default;
			this.dgMain.DataSource = this.bds;
			this.dgMain.Dock = global::System.Windows.Forms.DockStyle.Fill;
			this.dgMain.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 8.25F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.dgMain.Location = new global::System.Drawing.Point(0, 0);
			this.dgMain.Name = "dgMain";
			this.dgMain.Rows.Count = 2;
			this.dgMain.Rows.DefaultSize = 17;
			this.dgMain.Rows.Fixed = 2;
			this.dgMain.Size = new global::System.Drawing.Size(823, 369);
			this.dgMain.StyleInfo = resources.GetString("dgMain.StyleInfo");
			this.dgMain.TabIndex = 0;
			this.dgMain.Tree.Column = 1;
			this.dgMain.Tree.Style = C1.Win.C1FlexGrid.TreeStyleFlags.Complete;
			this.dgMain.AfterDataRefresh += new global::System.ComponentModel.ListChangedEventHandler(this.dgMain_AfterDataRefresh);
			// 
			// bds
			// 
			this.bds.DataMember = "XFirmaCechyKoresp";
			this.bds.DataSource = this.ds;
			this.bds.CurrentChanged += new global::System.EventHandler(this.bds_CurrentChanged);
			// 
			// ds
			// 
			this.ds.DataSetName = "DSDaneFirmy";
			this.ds.SchemaSerializationMode = global::System.Data.SchemaSerializationMode.IncludeSchema;
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.button1);
			this.panel1.Controls.Add(this.filterCheckBox1);
			this.panel1.Controls.Add(this.btnMetryczka);
			this.panel1.Controls.Add(this.infraForm5Buttons1);
			this.panel1.Dock = global::System.Windows.Forms.DockStyle.Bottom;
			this.panel1.Location = new global::System.Drawing.Point(0, 369);
			this.panel1.Name = "panel1";
			this.panel1.Size = new global::System.Drawing.Size(823, 30);
			this.panel1.TabIndex = 1;
			// 
			// button1
			// 
			this.button1.Anchor = ((global::System.Windows.Forms.AnchorStyles)((global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Right)));
			this.button1.Location = new global::System.Drawing.Point(316, 3);
			this.button1.Name = "button1";
			this.button1.Size = new global::System.Drawing.Size(100, 23);
			this.button1.TabIndex = 4;
			this.button1.Text = "Z&mień domyślny";
			this.button1.UseVisualStyleBackColor = true;
			this.button1.Click += new global::System.EventHandler(this.button1_Click);
			// 
			// filterCheckBox1
			// 
			this.filterCheckBox1.AutoSize = true;
			this.filterCheckBox1.Grid = this.dgMain;
			this.filterCheckBox1.Location = new global::System.Drawing.Point(3, 7);
			this.filterCheckBox1.Name = "filterCheckBox1";
			this.filterCheckBox1.Size = new global::System.Drawing.Size(42, 17);
			this.filterCheckBox1.TabIndex = 3;
			this.filterCheckBox1.Text = "Filtr";
			this.filterCheckBox1.UseVisualStyleBackColor = true;
			// 
			// btnMetryczka
			// 
			this.btnMetryczka.Anchor = ((global::System.Windows.Forms.AnchorStyles)((global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Right)));
			this.btnMetryczka.Location = new global::System.Drawing.Point(745, 3);
			this.btnMetryczka.Name = "btnMetryczka";
			this.btnMetryczka.Size = new global::System.Drawing.Size(75, 23);
			this.btnMetryczka.TabIndex = 2;
			this.btnMetryczka.Text = "&Metryczka";
			this.btnMetryczka.UseVisualStyleBackColor = true;
			this.btnMetryczka.Click += new global::System.EventHandler(this.btnMetryczka_Click);
			// 
			// infraForm5Buttons1
			// 
			this.infraForm5Buttons1.Anchor = ((global::System.Windows.Forms.AnchorStyles)((global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Right)));
			this.infraForm5Buttons1.BtnOkVisible = false;
			this.infraForm5Buttons1.Location = new global::System.Drawing.Point(340, 3);
			this.infraForm5Buttons1.Name = "infraForm5Buttons1";
			this.infraForm5Buttons1.Size = new global::System.Drawing.Size(399, 23);
			this.infraForm5Buttons1.TabIndex = 0;
			this.infraForm5Buttons1.UsunClick += new global::System.EventHandler(this.infraForm5Buttons1_UsunClick);
			this.infraForm5Buttons1.DrukujClick += new global::System.EventHandler(this.infraForm5Buttons1_DrukujClick);
			this.infraForm5Buttons1.ZmienClick += new global::System.EventHandler(this.infraForm5Buttons1_ZmienClick);
			this.infraForm5Buttons1.DopiszClick += new global::System.EventHandler(this.infraForm5Buttons1_DopiszClick);
			this.infraForm5Buttons1.OkClick += new global::System.EventHandler(this.infraForm5Buttons1_OkClick);
			// 
			// infraWordExcelToolStrip1
			// 
			this.infraWordExcelToolStrip1._Grid = this.dgMain;
			this.infraWordExcelToolStrip1.Dock = global::System.Windows.Forms.DockStyle.None;
			this.infraWordExcelToolStrip1.Location = new global::System.Drawing.Point(3, 0);
			this.infraWordExcelToolStrip1.Name = "infraWordExcelToolStrip1";
			this.infraWordExcelToolStrip1.Size = new global::System.Drawing.Size(64, 25);
			this.infraWordExcelToolStrip1.TabIndex = 0;
			this.infraWordExcelToolStrip1.RefreshClick += new global::Infra.Formy.InfraWordExcelToolStrip.ToolStripButtonClick(this.infraWordExcelToolStrip1_RefreshClick);
			// 
			// toolStrip1
			// 
			this.toolStrip1.Dock = global::System.Windows.Forms.DockStyle.None;
			this.toolStrip1.Items.AddRange(new global::System.Windows.Forms.ToolStripItem[] {
				this.tlbExpand,
				this.tlbCollapse});
			this.toolStrip1.Location = new global::System.Drawing.Point(67, 0);
			this.toolStrip1.Name = "toolStrip1";
			this.toolStrip1.Size = new global::System.Drawing.Size(58, 25);
			this.toolStrip1.TabIndex = 4;
			// 
			// tlbExpand
			// 
			this.tlbExpand.DisplayStyle = global::System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tlbExpand.Image = ((global::System.Drawing.Image)(resources.GetObject("tlbExpand.Image")));
			this.tlbExpand.ImageTransparentColor = global::System.Drawing.Color.Magenta;
			this.tlbExpand.Name = "tlbExpand";
			this.tlbExpand.Size = new global::System.Drawing.Size(23, 22);
			this.tlbExpand.Text = "toolStripButton1";
			this.tlbExpand.Click += new global::System.EventHandler(this.tlbExpand_Click);
			// 
			// tlbCollapse
			// 
			this.tlbCollapse.DisplayStyle = global::System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tlbCollapse.Image = ((global::System.Drawing.Image)(resources.GetObject("tlbCollapse.Image")));
			this.tlbCollapse.ImageTransparentColor = global::System.Drawing.Color.Magenta;
			this.tlbCollapse.Name = "tlbCollapse";
			this.tlbCollapse.Size = new global::System.Drawing.Size(23, 22);
			this.tlbCollapse.Text = "toolStripButton2";
			this.tlbCollapse.Click += new global::System.EventHandler(this.tlbCollapse_Click);
			// 
			// infraBindingNavigator1
			// 
			this.infraBindingNavigator1.AddNewItem = this.bindingNavigatorAddNewItem;
			this.infraBindingNavigator1.BindingSource = this.bds;
			this.infraBindingNavigator1.CountItem = this.bindingNavigatorCountItem;
			this.infraBindingNavigator1.DeleteItem = this.bindingNavigatorDeleteItem;
			this.infraBindingNavigator1.Dock = global::System.Windows.Forms.DockStyle.None;
			this.infraBindingNavigator1.Items.AddRange(new global::System.Windows.Forms.ToolStripItem[] {
				this.bindingNavigatorMoveFirstItem,
				this.bindingNavigatorMovePreviousItem,
				this.bindingNavigatorSeparator,
				this.bindingNavigatorPositionItem,
				this.bindingNavigatorCountItem,
				this.bindingNavigatorSeparator1,
				this.bindingNavigatorMoveNextItem,
				this.bindingNavigatorMoveLastItem});
			this.infraBindingNavigator1.Location = new global::System.Drawing.Point(125, 0);
			this.infraBindingNavigator1.MoveFirstItem = this.bindingNavigatorMoveFirstItem;
			this.infraBindingNavigator1.MoveLastItem = this.bindingNavigatorMoveLastItem;
			this.infraBindingNavigator1.MoveNextItem = this.bindingNavigatorMoveNextItem;
			this.infraBindingNavigator1.MovePreviousItem = this.bindingNavigatorMovePreviousItem;
			this.infraBindingNavigator1.Name = "infraBindingNavigator1";
			this.infraBindingNavigator1.PositionItem = this.bindingNavigatorPositionItem;
			this.infraBindingNavigator1.Size = new global::System.Drawing.Size(204, 25);
			this.infraBindingNavigator1.TabIndex = 1;
			// 
			// bindingNavigatorAddNewItem
			// 
			this.bindingNavigatorAddNewItem.DisplayStyle = global::System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.bindingNavigatorAddNewItem.Enabled = false;
			this.bindingNavigatorAddNewItem.Image = ((global::System.Drawing.Image)(resources.GetObject("bindingNavigatorAddNewItem.Image")));
			this.bindingNavigatorAddNewItem.Name = "bindingNavigatorAddNewItem";
			this.bindingNavigatorAddNewItem.RightToLeftAutoMirrorImage = true;
			this.bindingNavigatorAddNewItem.Size = new global::System.Drawing.Size(23, 22);
			this.bindingNavigatorAddNewItem.Text = "Add new";
			this.bindingNavigatorAddNewItem.ToolTipText = "Dodaj nowy";
			// 
			// bindingNavigatorCountItem
			// 
			this.bindingNavigatorCountItem.Name = "bindingNavigatorCountItem";
			this.bindingNavigatorCountItem.Size = new global::System.Drawing.Size(36, 22);
			this.bindingNavigatorCountItem.Text = "of {0}";
			this.bindingNavigatorCountItem.ToolTipText = "Całkowita ilość rekordów";
			// 
			// bindingNavigatorDeleteItem
			// 
			this.bindingNavigatorDeleteItem.DisplayStyle = global::System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.bindingNavigatorDeleteItem.Enabled = false;
			this.bindingNavigatorDeleteItem.Image = ((global::System.Drawing.Image)(resources.GetObject("bindingNavigatorDeleteItem.Image")));
			this.bindingNavigatorDeleteItem.Name = "bindingNavigatorDeleteItem";
			this.bindingNavigatorDeleteItem.RightToLeftAutoMirrorImage = true;
			this.bindingNavigatorDeleteItem.Size = new global::System.Drawing.Size(23, 22);
			this.bindingNavigatorDeleteItem.Text = "Delete";
			this.bindingNavigatorDeleteItem.ToolTipText = "Usuń";
			// 
			// bindingNavigatorMoveFirstItem
			// 
			this.bindingNavigatorMoveFirstItem.DisplayStyle = global::System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.bindingNavigatorMoveFirstItem.Image = ((global::System.Drawing.Image)(resources.GetObject("bindingNavigatorMoveFirstItem.Image")));
			this.bindingNavigatorMoveFirstItem.Name = "bindingNavigatorMoveFirstItem";
			this.bindingNavigatorMoveFirstItem.RightToLeftAutoMirrorImage = true;
			this.bindingNavigatorMoveFirstItem.Size = new global::System.Drawing.Size(23, 22);
			this.bindingNavigatorMoveFirstItem.Text = "Move first";
			this.bindingNavigatorMoveFirstItem.ToolTipText = "Pierwszy rekord";
			// 
			// bindingNavigatorMovePreviousItem
			// 
			this.bindingNavigatorMovePreviousItem.DisplayStyle = global::System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.bindingNavigatorMovePreviousItem.Image = ((global::System.Drawing.Image)(resources.GetObject("bindingNavigatorMovePreviousItem.Image")));
			this.bindingNavigatorMovePreviousItem.Name = "bindingNavigatorMovePreviousItem";
			this.bindingNavigatorMovePreviousItem.RightToLeftAutoMirrorImage = true;
			this.bindingNavigatorMovePreviousItem.Size = new global::System.Drawing.Size(23, 22);
			this.bindingNavigatorMovePreviousItem.Text = "Move previous";
			this.bindingNavigatorMovePreviousItem.ToolTipText = "Poprzedni rekord";
			// 
			// bindingNavigatorSeparator
			// 
			this.bindingNavigatorSeparator.Name = "bindingNavigatorSeparator";
			this.bindingNavigatorSeparator.Size = new global::System.Drawing.Size(6, 25);
			// 
			// bindingNavigatorPositionItem
			// 
			this.bindingNavigatorPositionItem.AccessibleName = "Position";
			this.bindingNavigatorPositionItem.AutoSize = false;
			this.bindingNavigatorPositionItem.Name = "bindingNavigatorPositionItem";
			this.bindingNavigatorPositionItem.Size = new global::System.Drawing.Size(50, 21);
			this.bindingNavigatorPositionItem.Text = "0";
			this.bindingNavigatorPositionItem.ToolTipText = "Aktualna pozycja";
			// 
			// bindingNavigatorSeparator1
			// 
			this.bindingNavigatorSeparator1.Name = "bindingNavigatorSeparator1";
			this.bindingNavigatorSeparator1.Size = new global::System.Drawing.Size(6, 25);
			// 
			// bindingNavigatorMoveNextItem
			// 
			this.bindingNavigatorMoveNextItem.DisplayStyle = global::System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.bindingNavigatorMoveNextItem.Image = ((global::System.Drawing.Image)(resources.GetObject("bindingNavigatorMoveNextItem.Image")));
			this.bindingNavigatorMoveNextItem.Name = "bindingNavigatorMoveNextItem";
			this.bindingNavigatorMoveNextItem.RightToLeftAutoMirrorImage = true;
			this.bindingNavigatorMoveNextItem.Size = new global::System.Drawing.Size(23, 22);
			this.bindingNavigatorMoveNextItem.Text = "Move next";
			this.bindingNavigatorMoveNextItem.ToolTipText = "Następny rekord";
			// 
			// bindingNavigatorMoveLastItem
			// 
			this.bindingNavigatorMoveLastItem.DisplayStyle = global::System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.bindingNavigatorMoveLastItem.Image = ((global::System.Drawing.Image)(resources.GetObject("bindingNavigatorMoveLastItem.Image")));
			this.bindingNavigatorMoveLastItem.Name = "bindingNavigatorMoveLastItem";
			this.bindingNavigatorMoveLastItem.RightToLeftAutoMirrorImage = true;
			this.bindingNavigatorMoveLastItem.Size = new global::System.Drawing.Size(23, 22);
			this.bindingNavigatorMoveLastItem.Text = "Move last";
			this.bindingNavigatorMoveLastItem.ToolTipText = "Ostatni rekord";
			// 
			// bindingNavigatorSeparator2
			// 
			this.bindingNavigatorSeparator2.Name = "bindingNavigatorSeparator2";
			this.bindingNavigatorSeparator2.Size = new global::System.Drawing.Size(6, 25);
			// 
			// FrmDaneFirmyAdresyKoresp
			// 
			this.AutoScaleDimensions = new global::System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new global::System.Drawing.Size(823, 468);
			this.Controls.Add(this.toolStripContainer1);
			this.Name = "FrmDaneFirmyAdresyKoresp";
			this.Text = "FrmDaneFirmyAdresyKoresp";
			this.toolStripContainer1.BottomToolStripPanel.ResumeLayout(false);
			this.toolStripContainer1.BottomToolStripPanel.PerformLayout();
			this.toolStripContainer1.ContentPanel.ResumeLayout(false);
			this.toolStripContainer1.TopToolStripPanel.ResumeLayout(false);
			this.toolStripContainer1.TopToolStripPanel.PerformLayout();
			this.toolStripContainer1.ResumeLayout(false);
			this.toolStripContainer1.PerformLayout();
			this.statusStrip1.ResumeLayout(false);
			this.statusStrip1.PerformLayout();
			this.statusStrip2.ResumeLayout(false);
			this.statusStrip2.PerformLayout();
			((global::System.ComponentModel.ISupportInitialize)(this.dgMain)).EndInit();
			((global::System.ComponentModel.ISupportInitialize)(this.bds)).EndInit();
			((global::System.ComponentModel.ISupportInitialize)(this.ds)).EndInit();
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			this.toolStrip1.ResumeLayout(false);
			this.toolStrip1.PerformLayout();
			((global::System.ComponentModel.ISupportInitialize)(this.infraBindingNavigator1)).EndInit();
			this.infraBindingNavigator1.ResumeLayout(false);
			this.infraBindingNavigator1.PerformLayout();
			this.ResumeLayout(false);
		}
	
	}
	
#endregion
}
