/*
 * Shows the disability periods (KPKOPInwal rows) of the person chosen in the calling window and
 * lets the operator add, change, delete and print them. The controller supplies one shared data
 * set; bdsKPKOP is bound to its KPKOP table, and bdsInwal follows the KPKOP_KPKOPInwal relation,
 * so the grid lists only the children of the current KPKOP row. WczytanieDanychWybranejOsoby
 * reloads the data, fills the name fields and moves bdsKPKOP to the person's row. It also rebuilds
 * the two cell note managers on the grid. After each successful edit the person's rows are cleared
 * and reloaded, and the status strip follows the current grid row.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

using Infra;
using Infra.GarmeTor.XKP.StrukturyDanychKP;
using Infra.KP;
using Infra.KP.Dziedzinowa;
using Infra.Formy;
using Infra.NarzedziaC1;
using Infra.Standardy;

namespace Infra.GarmeTor.XKP.XKOPEWOS
{
	/// <summary>
	/// Okno dla tabeli KPKOP_KPKOPInwal bazy danych KP, przedstawiające listę okresów 
	/// niepełnosprawności warunkujących prawo do rejestracji po upływie terminu.
	/// Grupowane 1:M w stosunku do tabeli KPKOP
	/// </summary>
	public class FrmXKOPEWOS_INWAL : OknoWybranaOsobaXKOP
	{
		#region Pola prywatne

		/// <summary>Kontroler dostarczający wszelkie informacje dla tego okna</summary>
		private CtrlXKOPEWOS_INWAL cntrlInwal;

		/// <summary>
		/// Both note managers exist only between DodajCellNoteManagery and ZwolnijCellNoteManagery;
		/// null means none is attached to the grid.
		/// </summary>
		private CellNoteManager cnmStopNiepelnospr = null;
		private CellNoteManager cnmKodSchorzenia = null;

		#endregion

		#region Controls

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.Panel panel1;
		private Infra.Formy.FilterCheckBox filterCheckBox1;
		private Infra.Formy.InfraForm5Buttons infraForm5Buttons1;
		private System.Windows.Forms.StatusStrip statusStrip1;
		private System.Windows.Forms.ToolStripStatusLabel lblKontaktyOper;
		private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel3;
		private System.Windows.Forms.ToolStripStatusLabel lblKontaktyDataCzas;
		private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
		private System.Windows.Forms.BindingSource bdsKPKOP;
		private System.Windows.Forms.BindingSource bdsInwal;
		private Infra.Formy.InfraFlexGrid infraFlexGrid1;

		#endregion

		#region Konstruktory i destruktor

		/// <summary>
		/// Konstruktor domyślny.
		/// </summary>
		public FrmXKOPEWOS_INWAL()
		{
			// Builds only the designer controls; cntrlInwal is set only by the other constructor.
			InitializeComponent();
		}

		/// <summary>
		/// Konstruktor, z którego powinno się korzystać.
		/// </summary>
		/// <param name="cntrlInwal">Kontroler dostarczający informacje dla tego okna</param>
		public FrmXKOPEWOS_INWAL(CtrlXKOPEWOS_INWAL cntrlInwal) : base(cntrlInwal)
		{
			InitializeComponent();
			this.infraFormExtender.ExtendForm();
			this.cntrlInwal = cntrlInwal;
			// Replaces the designer's own empty data set with the controller's shared one;
			// bdsInwal uses bdsKPKOP as its source, so it follows this switch too.
			this.bdsKPKOP.DataSource = cntrlInwal.CntrlXKOPEWOS.EWOSDataSet;

		}

		#endregion

		#region Metody i właściwości publiczne

		/// <summary>
		/// Otwiera okno do edycji danych uczestnika systemu wybranego w poprzednim oknie,
		/// funkcja przejściowa
		/// </summary>
		/// <param name="oknowywolujace"></param>
		public override void OtworzOknoDoEdycji(Form oknowywolujace)
		{
			// Opens in the Normalny mode.
			OtworzOknoDoEdycji(oknowywolujace, TrybPracyOknaEnum.Normalny);
		}

		public KPKOPInwal WybranyKPKOPInwal
		{
			get {
				KPKOPInwal result = null;
				// With no current grid row the property returns null, which the button handlers
				// treat as "nothing selected".
				if (bdsInwal.Current != null)
					result = KPKOPInwal.DataRow2KPKOPInwal((XKOPEWOSDataSet.KPKOPInwalRow)((DataRowView)bdsInwal.Current).Row);
				return result;
			}
		}
		#endregion

		#region Metody prywatne

		/// <summary>
		/// Otwiera okno do edycji danych uczestnika systemu wybranego w poprzednim oknie
		/// </summary>
		/// <param name="oknowywolujace"></param>
		/// <param name="trybpracyokna"></param>
		private void OtworzOknoDoEdycji(Form oknowywolujace, TrybPracyOknaEnum trybpracyokna)
		{
			// The mode is set before the data is loaded, so the load already sees it.
			this.TrybPracyOkna = trybpracyokna;
			WczytanieDanychWybranejOsoby();

			if (this.MainMenuStrip != null)
			{
				// Merges the caller's main menu into this one. Clearing AllowMerge afterwards
				// stops a later call on the same window from merging it a second time.
				if (this.MainMenuStrip.AllowMerge)
					ToolStripManager.Merge(oknowywolujace.MainMenuStrip, this.MainMenuStrip);
				this.MainMenuStrip.AllowMerge = false;
			}
			// A window that is already shown is only brought to the front; otherwise it is shown
			// with the caller as its owner.
			if (Visible)
			{
				Activate();
			} else
				Show(oknowywolujace);
		}

		/// <summary>
		/// Zwalnia CellNoteManagery obsługujące widoczne w tabeli FlexGrida dodatkowe 
		/// notatki widoczne w komórkach
		/// </summary>
		private void ZwolnijCellNoteManagery()
		{
			// The fields are nulled after release, so calling this again, for example from Dispose
			// after Shown, does nothing.
			ZwolnijCellNoteManagera(cnmKodSchorzenia);
			cnmKodSchorzenia = null;
			ZwolnijCellNoteManagera(cnmStopNiepelnospr);
			cnmStopNiepelnospr = null;
		}

		/// <summary>
		/// Zwalnia wskazany CellNoteManager
		/// </summary>
		/// <param name="manager"></param>
		private void ZwolnijCellNoteManagera(CellNoteManager manager)
		{
			// A null manager is skipped. Otherwise it is disabled before it is disposed.
			if (manager != null)
			{
				manager.Enabled = false;
				manager.Dispose();
			}
		}

		/// <summary>
		/// Tworzy CellNotManagery do informacji nt: kodu choroby. jakie znaczenie ma miesiąc 
		/// niepełnosprawności, znaczenie kodu choroby itp.
		/// </summary>
		private void DodajCellNoteManagery()
		{
			// Each manager ties a description column to the code-and-name expression column of the
			// KPKOPInwal table shown in the grid.
			XKOPEWOSDataSet ds = cntrlInwal.CntrlXKOPEWOS.EWOSDataSet;

			//Opis Kodu Schorzenia
			cnmKodSchorzenia = new CellNoteManager(infraFlexGrid1,
				ds.KPKOPInwal.KPSlRozneOpisKodSchorzeniaColumn.ColumnName,
				ds.KPKOPInwal.ExprKodINazwaSchorzeniaColumn.ColumnName);
			cnmKodSchorzenia.PokazPusteNotatki = false;

			//Opis Stopnia Niepełnosprawności
			cnmStopNiepelnospr = new CellNoteManager(infraFlexGrid1,
				ds.KPKOPInwal.KPSlRozneOpisStopNiepelnosprColumn.ColumnName,
				ds.KPKOPInwal.ExprKodINazwaStopNiepelnosprColumn.ColumnName);
			cnmStopNiepelnospr.PokazPusteNotatki = false;
		}

		#endregion

		#region Implementacja abstrakcyjnych metod i właściwości klasy OknoWybranaOsoba

		/// <summary>
		/// Na podstawie aktualnie wybranej osoby wybiera ją w DataSecie i wypełnia kontrolki
		/// na oknie danymi wybranej osoby.
		/// </summary>
		public override void WczytanieDanychWybranejOsoby()
		{
			// The managers are released before the data set is reloaded and created again at the
			// end of this method, so they never outlive the reload.
			ZwolnijCellNoteManagery();
			cntrlInwal.WczytanieDanychWybranejOsobyDataSet();
			XKOP xkop = cntrlInwal.WybranyXKOP;
			if (xkop != null)
			{
				this.nrewidTextBox.Text = xkop.nrEwid.ToString();
				this.imie1TextBox.Text = xkop.imie1;
				this.imie2TextBox.Text = xkop.imie2;
				this.nazwiskoTextBox.Text = xkop.nazwisko;
			}
			// Searches KPKOP one row at a time for the selected person's NrEwid. If the third row
			// matches, Position becomes 2 and bdsInwal shows that row's periods. If no row
			// matches, the position stays where it was.
			XKOPEWOSDataSet.KPKOPDataTable tableKPKOP = ((XKOPEWOSDataSet)bdsKPKOP.DataSource).KPKOP;
			for (int i = 0; i < tableKPKOP.Count; i++)
				if (tableKPKOP[i].NrEwid == WybranaOsoba.NrEwid)
				{
					bdsKPKOP.Position = i;
					break;
				}
			DodajCellNoteManagery();
		}

		/// <summary>
		/// Odświeża dane o okresach niepełnosprawności dla wybranej w tej chwili osoby aktualizując tym samym ich widok
		/// </summary>
		private void OdswiezInwalWybranejOsoby()
		{
			// Removes the person's rows from the shared KPKOPInwal table and then reloads them
			// through WczytanieDanychWybranejOsoby.
			cntrlInwal.CntrlXKOPEWOS.EWOSDataSet.KPKOPInwal.WyczyscDaneOsoby(WybranaOsoba.NrEwid);
			WczytanieDanychWybranejOsoby();
		}
		#endregion

		#region Obsługa zdarzeń

		private void FrmXKOPEWOS_INWAL_Load(object sender, System.EventArgs e)
		{
			Infra.Bezpieczenstwo.Uprawnienia up = cntrlInwal.CntrlXKOPEWOS.UprawnieniaOperatora;
			// With the EDYCJA right all three edit buttons stay visible. Without it, NOWY, ZMIANA
			// and USUN each decide one button. DRUK is checked on its own either way.
			if (!up.CzyUprawniony("KP", "EWOSOB", "INWAL", "EDYCJA"))
			{
				if (!up.CzyUprawniony("KP", "EWOSOB", "INWAL", "NOWY"))
					this.infraForm5Buttons1.BtnDopisz.Visible = false;
				if (!up.CzyUprawniony("KP", "EWOSOB", "INWAL", "ZMIANA"))
					this.infraForm5Buttons1.BtnZmien.Visible = false;
				if (!up.CzyUprawniony("KP", "EWOSOB", "INWAL", "USUN"))
					this.infraForm5Buttons1.BtnUsun.Visible = false;
			}
			if (!up.CzyUprawniony("KP", "EWOSOB", "INWAL", "DRUK"))
				this.infraForm5Buttons1.BtnDrukuj.Visible = false;
		}

		private void FrmXKOPEWOS_INWAL_Shown(object sender, System.EventArgs e)
		{
			// Releasing first keeps Shown from adding a second pair of managers on top of the ones
			// made during loading.
			ZwolnijCellNoteManagery();
			DodajCellNoteManagery();
		}

		private void bdsInwal_CurrentChanged(object sender, System.EventArgs e)
		{
			KPKOPInwal aktualnyKontakt = WybranyKPKOPInwal;
			if (aktualnyKontakt != null)
			{
				// Shows the last change time, or "(brak)" when it is null. The operator code is
				// turned into a readable description by the rights object.
				this.lblKontaktyDataCzas.Text = aktualnyKontakt.dataCzas.HasValue ? aktualnyKontakt.dataCzas.Value.ToString() : "(brak)";
				this.lblKontaktyOper.Text = this.cntrlInwal.CntrlXKOPEWOS.UprawnieniaOperatora.DajOpisUzytkownika(aktualnyKontakt.oper);
			} else
			{
				this.lblKontaktyDataCzas.Text = "(brak)";
				this.lblKontaktyOper.Text = "(brak)";
			}
		}

		private void infraForm5Buttons1_DopiszClick(object sender, System.EventArgs e)
		{
			try
			{
				// The list is refreshed only when the controller's Dopisz returns a non-null
				// result. A missing right gets its own dialog; any other error is reported as a
				// failed add.
				if (cntrlInwal.Dopisz(this) != null)
					OdswiezInwalWybranejOsoby();
			}
			catch (Infra.Bezpieczenstwo.BrakUprawnienException)
			{
				OknaDialogowe.BrakUprawnieniaDoFunkcji();
			}
			catch (Exception exc)
			{
				OknaDialogowe.DodawanieNiePowiodloSie(this.FindForm(), exc);
			}
		}

		private void infraForm5Buttons1_ZmienClick(object sender, System.EventArgs e)
		{
			KPKOPInwal WybranyKontakt = WybranyKPKOPInwal;
			// Needs a current row; without one only the "no item selected" message is shown.
			if (WybranyKontakt != null)
				try {
					// The list is refreshed only when Modyfikuj returns a non-null result.
					if (cntrlInwal.Modyfikuj(WybranyKontakt, this) != null)
						OdswiezInwalWybranejOsoby();
				}
				catch (Infra.Bezpieczenstwo.BrakUprawnienException) {
					OknaDialogowe.BrakUprawnieniaDoFunkcji();
				}
				catch (Exception exc) {
					OknaDialogowe.ModyfikacjaNiePowiodlaSie(this.FindForm(), exc);
				}
			else
				OknaDialogowe.AsteriskSzablon("Nie zaznaczony pozycji.");
		}

		private void infraForm5Buttons1_UsunClick(object sender, System.EventArgs e)
		{
			KPKOPInwal WybranyKontakt = WybranyKPKOPInwal;
			if (WybranyKontakt != null) 
			{
				// Deletes only after the user answers Yes. The return of UsunInt is not checked,
				// so the list is refreshed whenever the call does not throw.
				if (OknaDialogowe.Usunac(this.FindForm()) == DialogResult.Yes)
					try {
						cntrlInwal.UsunInt(WybranyKontakt);
						OdswiezInwalWybranejOsoby();
					}
					catch (Infra.Bezpieczenstwo.BrakUprawnienException) {
						OknaDialogowe.BrakUprawnieniaDoFunkcji();
					}
					catch (Exception exc) {
						OknaDialogowe.UsuniecieNiePowiodloSie(this.FindForm(), exc);
					}
			} else
				OknaDialogowe.AsteriskSzablon("Nie zaznaczony pozycji.");
		}

		private void infraForm5Buttons1_DrukujClick(object sender, System.EventArgs e)
		{
			try {
				// Prints from the grid and its binding source. Only the missing-right exception is
				// caught here; any other exception leaves the handler.
				cntrlInwal.Drukuj(this.infraFlexGrid1, this.bdsInwal, this);
			}
			catch (Infra.Bezpieczenstwo.BrakUprawnienException) {
				OknaDialogowe.BrakUprawnieniaDoFunkcji();
			}
		}
		#endregion

		#region Dynamiczne generowanie (ToXML)

		/// <summary>
		/// Wymagana metoda obsługi projektanta — nie należy modyfikować
		/// jej zawartości w edytorze kodu.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			Infra.GarmeTor.XKP.XKOPEWOS.XKOPEWOSDataSet XKOPEWOSDataSet;
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Infra.GarmeTor.XKP.XKOPEWOS.FrmXKOPEWOS_INWAL));
			this.panel1 = new System.Windows.Forms.Panel();
			this.infraForm5Buttons1 = new Infra.Formy.InfraForm5Buttons();
			this.filterCheckBox1 = new Infra.Formy.FilterCheckBox();
			this.infraFlexGrid1 = new Infra.Formy.InfraFlexGrid();
			this.bdsInwal = new System.Windows.Forms.BindingSource(this.components);
			this.bdsKPKOP = new System.Windows.Forms.BindingSource(this.components);
			this.panel2 = new System.Windows.Forms.Panel();
			this.statusStrip1 = new System.Windows.Forms.StatusStrip();
			this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
			this.lblKontaktyDataCzas = new System.Windows.Forms.ToolStripStatusLabel();
			this.toolStripStatusLabel3 = new System.Windows.Forms.ToolStripStatusLabel();
			this.lblKontaktyOper = new System.Windows.Forms.ToolStripStatusLabel();
			XKOPEWOSDataSet = new Infra.GarmeTor.XKP.XKOPEWOS.XKOPEWOSDataSet();
			this.groupNazwiskoImiona.SuspendLayout();
			this.toolStripContainer.ContentPanel.SuspendLayout();
			this.toolStripContainer.SuspendLayout();
			this.panelNazwiskoImiona.SuspendLayout();
			this.panelFormularz.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.bindingsourceWybraneOsoby)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(XKOPEWOSDataSet)).BeginInit();
			this.panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.infraFlexGrid1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.bdsInwal)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.bdsKPKOP)).BeginInit();
			this.panel2.SuspendLayout();
			this.statusStrip1.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupNazwiskoImiona
			// 
			this.groupNazwiskoImiona.Size = new System.Drawing.Size(677, 100);
			// 
			// toolStripContainer.ContentPanel
			// 
			this.toolStripContainer.ContentPanel.Size = new System.Drawing.Size(677, 410);
			this.toolStripContainer.Size = new System.Drawing.Size(677, 410);
			// 
			// panelNazwiskoImiona
			// 
			this.panelNazwiskoImiona.Size = new System.Drawing.Size(677, 100);
			// 
			// panelFormularz
			// 
			this.panelFormularz.Controls.Add(this.panel2);
			this.panelFormularz.Controls.Add(this.panel1);
			this.panelFormularz.Controls.Add(this.statusStrip1);
			this.panelFormularz.Size = new System.Drawing.Size(677, 310);
			this.panelFormularz.Controls.SetChildIndex(this.infraFormExtender, 0);
			this.panelFormularz.Controls.SetChildIndex(this.statusStrip1, 0);
			this.panelFormularz.Controls.SetChildIndex(this.panel1, 0);
			this.panelFormularz.Controls.SetChildIndex(this.panel2, 0);
			// 
			// XKOPEWOSDataSet
			// 
			XKOPEWOSDataSet.DataSetName = "XKOPEWOSDataSet";
			XKOPEWOSDataSet.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.infraForm5Buttons1);
			this.panel1.Controls.Add(this.filterCheckBox1);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel1.Location = new System.Drawing.Point(0, 252);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(677, 36);
			this.panel1.TabIndex = 1;
			// 
			// infraForm5Buttons1
			// 
			this.infraForm5Buttons1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.infraForm5Buttons1.BtnDopisz.Location = new System.Drawing.Point(78, 3);
			this.infraForm5Buttons1.BtnDopisz.Name = "btnDopisz";
			this.infraForm5Buttons1.BtnDopisz.TabIndex = 2;
			this.infraForm5Buttons1.BtnDrukuj.Location = new System.Drawing.Point(321, 3);
			this.infraForm5Buttons1.BtnDrukuj.Name = "btnDrukuj";
			this.infraForm5Buttons1.BtnDrukuj.TabIndex = 5;
			this.infraForm5Buttons1.BtnOk.Location = new System.Drawing.Point(320, 32);
			this.infraForm5Buttons1.BtnOk.Name = "btnOk";
			this.infraForm5Buttons1.BtnOk.TabIndex = 1;
			this.infraForm5Buttons1.BtnOk.Visible = false;
			this.infraForm5Buttons1.BtnOkVisible = false;
			this.infraForm5Buttons1.BtnUsun.Location = new System.Drawing.Point(240, 3);
			this.infraForm5Buttons1.BtnUsun.Name = "btnUsun";
			this.infraForm5Buttons1.BtnUsun.TabIndex = 4;
			this.infraForm5Buttons1.BtnZmien.Location = new System.Drawing.Point(159, 3);
			this.infraForm5Buttons1.BtnZmien.Name = "btnZmien";
			this.infraForm5Buttons1.BtnZmien.TabIndex = 3;
			this.infraForm5Buttons1.Location = new System.Drawing.Point(269, 6);
			this.infraForm5Buttons1.Margin = new System.Windows.Forms.Padding(0);
			this.infraForm5Buttons1.Name = "infraForm5Buttons1";
			this.infraForm5Buttons1.Size = new System.Drawing.Size(399, 23);
			this.infraForm5Buttons1.TabIndex = 1;
			this.infraForm5Buttons1.DopiszClick += new System.EventHandler(this.infraForm5Buttons1_DopiszClick);
			this.infraForm5Buttons1.ZmienClick += new System.EventHandler(this.infraForm5Buttons1_ZmienClick);
			this.infraForm5Buttons1.UsunClick += new System.EventHandler(this.infraForm5Buttons1_UsunClick);
			this.infraForm5Buttons1.DrukujClick += new System.EventHandler(this.infraForm5Buttons1_DrukujClick);
			// 
			// filterCheckBox1
			// 
			this.filterCheckBox1.AutoSize = true;
			this.filterCheckBox1.Grid = this.infraFlexGrid1;
			this.filterCheckBox1.Location = new System.Drawing.Point(6, 10);
			this.filterCheckBox1.Name = "filterCheckBox1";
			this.filterCheckBox1.Size = new System.Drawing.Size(42, 17);
			this.filterCheckBox1.TabIndex = 0;
			this.filterCheckBox1.TabStop = false;
			this.filterCheckBox1.Text = "&Filtr";
			this.filterCheckBox1.UseVisualStyleBackColor = true;
			// 
			// infraFlexGrid1
			// 
			this.infraFlexGrid1.AutoGenerateColumns = true;
			this.infraFlexGrid1.AutoSearchDelay = 5;
			this.infraFlexGrid1.ColumnInfo = resources.GetString("infraFlexGrid1.ColumnInfo");
			this.infraFlexGrid1.DataSource = this.bdsInwal;
			this.infraFlexGrid1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.infraFlexGrid1.FiltrIgnorujKolumne = null;
			this.infraFlexGrid1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.infraFlexGrid1.KeyActionEnter = C1.Win.C1FlexGrid.KeyActionEnum.None;
			this.infraFlexGrid1.KeyActionTab = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcrossOut;
			this.infraFlexGrid1.Location = new System.Drawing.Point(0, 0);
			this.infraFlexGrid1.Name = "infraFlexGrid1";
			this.infraFlexGrid1.OriginalFilter = "";
			this.infraFlexGrid1.Rows.Count = 2;
			this.infraFlexGrid1.Rows.DefaultSize = 17;
			this.infraFlexGrid1.Rows.Fixed = 2;
			this.infraFlexGrid1.Size = new System.Drawing.Size(677, 252);
			this.infraFlexGrid1.StyleInfo = resources.GetString("infraFlexGrid1.StyleInfo");
			this.infraFlexGrid1.TabIndex = 0;
			// 
			// bdsInwal
			// 
			this.bdsInwal.DataMember = "KPKOP_KPKOPInwal";
			this.bdsInwal.DataSource = this.bdsKPKOP;
			this.bdsInwal.Filter = "";
			this.bdsInwal.CurrentChanged += new System.EventHandler(this.bdsInwal_CurrentChanged);
			// 
			// bdsKPKOP
			// 
			this.bdsKPKOP.DataMember = "KPKOP";
			this.bdsKPKOP.DataSource = XKOPEWOSDataSet;
			// 
			// panel2
			// 
			this.panel2.Controls.Add(this.infraFlexGrid1);
			this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel2.Location = new System.Drawing.Point(0, 0);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(677, 252);
			this.panel2.TabIndex = 2;
			// 
			// statusStrip1
			// 
			this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel1,
            this.lblKontaktyDataCzas,
            this.toolStripStatusLabel3,
            this.lblKontaktyOper});
			this.statusStrip1.Location = new System.Drawing.Point(0, 288);
			this.statusStrip1.Name = "statusStrip1";
			this.statusStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
			this.statusStrip1.Size = new System.Drawing.Size(677, 22);
			this.statusStrip1.TabIndex = 3;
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
			// FrmXKOPEWOS_INWAL
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(677, 434);
			this.Name = "FrmXKOPEWOS_INWAL";
			this.Text = "Okresy niepełnosprawności";
			this.Load += new System.EventHandler(this.FrmXKOPEWOS_INWAL_Load);
			this.Shown += new System.EventHandler(this.FrmXKOPEWOS_INWAL_Shown);
			this.groupNazwiskoImiona.ResumeLayout(false);
			this.groupNazwiskoImiona.PerformLayout();
			this.toolStripContainer.ContentPanel.ResumeLayout(false);
			this.toolStripContainer.ResumeLayout(false);
			this.toolStripContainer.PerformLayout();
			this.panelNazwiskoImiona.ResumeLayout(false);
			this.panelFormularz.ResumeLayout(false);
			this.panelFormularz.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.bindingsourceWybraneOsoby)).EndInit();
			((System.ComponentModel.ISupportInitialize)(XKOPEWOSDataSet)).EndInit();
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.infraFlexGrid1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.bdsInwal)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.bdsKPKOP)).EndInit();
			this.panel2.ResumeLayout(false);
			this.statusStrip1.ResumeLayout(false);
			this.statusStrip1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		/// <summary>
		/// Wyczyszczenie wszelkich używanych zasobów.
		/// </summary>
		/// <param name="disposing">oprawda, jeżeli zarządzane zasoby powinny zostać zlikwidowane; Fałsz w przeciwnym wypadku.</param>
		protected override void Dispose(bool disposing)
		{
			// Designer components are disposed here. The note managers are released
			// through ZwolnijCellNoteManagery.
			if (disposing)
				ZwolnijCellNoteManagery();
			// Note managers are released before the designer components and before the base class
			// is disposed.
			if (disposing && (components != null))
				components.Dispose();
			base.Dispose(disposing);
		}

		#endregion
	}
}
