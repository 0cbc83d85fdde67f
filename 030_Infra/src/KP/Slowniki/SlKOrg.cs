/*
 * Shows a modal dictionary of organizational unit records from the controller's KPSTORGDataSet,
 * sorted by SySlow and Kod and optionally limited to rows valid within an accounting period. It is
 * created through InitSlKOrg and then opened either by WywolanieInfraMenu for browsing or by
 * Szukaj, which returns the chosen record as KPSlKOrg or null. The field returnKPSl carries the
 * selected or edited record between PrzeksztalcenieDoKPSlKOrg, the edit dialog, UstawKursorSiatki
 * and the caller of Szukaj. UstalOkresObrachunkowy must set xokres before WarunkiFiltrowania
 * builds a filter from it. Adding and changing go through SlKOrgDopisz, and deleting goes through
 * the controller.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;

using Infra.Standardy;
using Infra.GarmeTor;
using Infra.GarmeTor.XKP.Pomocnicze;
using Infra.GarmeTor.XKP.StrukturyDanychKP;
using Infra.Formy;
using Infra.GarmeTor.XKP;
using Infra.GarmeTor.XKP.KomunikatyGARMETOR;





namespace Infra.KP.Slowniki
{
    // Infra.XOkresy (a namespace) would hide the period class from the Infra.KP namespaces
    using XOkresy = Infra.GarmeTor.XOkresy;
	/// <summary>
	/// The explicit IBazowyWywolaniaInfraMenu members at the end forward Visible and Activate to
	/// the Form itself.
	/// </summary>
	public class SlKOrg : Form, IObslugaWOkresieWywolaniaInfraMenu, IBazowyWywolaniaInfraMenu
	{
		/// <summary>
		/// Supplies the data set, operator rights, dictionary symbol and working mode, and performs
		/// deletion. It is set once in the constructor.
		/// </summary>
		private CtrlKPSlKOrg refCtrl;
		/// <summary>
		/// Set from the grid row, from the edit dialog or by the lookup in Szukaj. Null means there
		/// is nothing to return or to position the cursor on.
		/// </summary>
		private KPSlKOrg returnKPSl;
		/// <summary>
		/// Created on the first add or change, reused afterwards, and disposed in Dispose.
		/// </summary>
		private SlKOrgDopisz oknoDopisz;
		/// <summary>
		/// Its dataOd and dataDo bound the active-rows filter. For period 0 it holds the firm's
		/// period.
		/// </summary>
		private XOkresy xokres;
		private System.ComponentModel.IContainer components;
		private BindingSource bindingSource;
		private ToolStripContainer toolStripContainer;
		private Panel panelButtons;
		private InfraFormExtender infraFormExtender;
		private FilterCheckBox filterCheckBox;
		private StatusStrip statusStrip;
		private InfraBindingNavigator infraBindingNavigator;
		private ToolStripButton bindingNavigatorAddNewItem;
		private ToolStripLabel bindingNavigatorCountItem;
		private ToolStripButton bindingNavigatorDeleteItem;
		private ToolStripButton bindingNavigatorMoveFirstItem;
		private ToolStripButton bindingNavigatorMovePreviousItem;
		private ToolStripSeparator bindingNavigatorSeparator;
		private ToolStripTextBox bindingNavigatorPositionItem;
		private ToolStripSeparator bindingNavigatorSeparator1;
		private ToolStripButton bindingNavigatorMoveNextItem;
		private ToolStripButton bindingNavigatorMoveLastItem;
		private ToolStripSeparator bindingNavigatorSeparator2;
		private InfraForm5Buttons infraForm5Buttons;
		/// <summary>
		/// Only the designer binding uses this set, because InitDataBindings points bindingSource
		/// at the controller's data set.
		/// </summary>
		private KPSTORGDataSet kpstorgDataSet;
		private ToolStripStatusLabel statusDataAktualizacjiOpis;
		private ToolStripStatusLabel statusOperatorOpis;
		private ToolStripStatusLabel statusDataAktualizacji;
		private ToolStripStatusLabel statusOperator;
		private GroupBox aktywnepozycjeGroup;
		private InfraFlexGrid gridKomorki;
		private RadioButton wszystkiepozycjeRadio;
		private RadioButton aktywnewokresieRadio;
		#region Uprawnienia operatora
		/// <summary>
		/// May be null, which is why bindingSource_CurrentChanged checks it.
		/// </summary>
		public Infra.Bezpieczenstwo.Uprawnienia UprawnieniaOperatora
		{
			get { return refCtrl.UprawnieniaOperatora; }
		}
		#endregion Uprawnienia operatora
		#region Okres obrachunkowy
		public XOkresy XOkres
		{
			get { return xokres; }
		}
		#endregion Okres obrachunkowy
		/// <summary>
		/// konstruktor prywatny - otwarcie przez static InitSlKOrg
		/// </summary>
		/// <param name="ref_ctrlkpslkorg"></param>
		private SlKOrg(CtrlKPSlKOrg ref_ctrlkpslkorg)
		{
			// The controls must exist and refCtrl must be set before InitDataBindings reads the
			// controller's data set.
			InitializeComponent();
			refCtrl = ref_ctrlkpslkorg;
			//
			InitDataBindings();
			//
			infraForm5Buttons.OkClick += new EventHandler(BtnOk_Click);
			infraForm5Buttons.DopiszClick += new EventHandler(btnDopisz_Click);
			infraForm5Buttons.ZmienClick += new EventHandler(btnZmien_Click);
			infraForm5Buttons.UsunClick += new EventHandler(btnUsun_Click);
			infraForm5Buttons.DrukujClick += new EventHandler(btnDrukuj_Click);
			// These handlers are attached after the binding is set up, so a CurrentChanged raised
			// during that setup is not handled here.
			bindingSource.CurrentChanged += new EventHandler(bindingSource_CurrentChanged);
			// Only one radio is wired. Because both radios sit in the same group box, checking the
			// other one unchecks this one and raises the same event.
			aktywnewokresieRadio.CheckedChanged += new EventHandler(WarunkiFiltrowania_Changed);
			infraFormExtender.ExtendForm();
		}
		/// <summary>
		/// podłączenie binding sourca do source'a
		/// </summary>
		private void InitDataBindings()
		{
			bindingSource.DataSource = refCtrl.KPSTORGDataSet;
			// Rows are ordered by SySlow first and then by Kod, so ("A","2") comes before
			// ("B","1").
			bindingSource.Sort = "SySlow, Kod";
		}
		/// <summary>
		/// przeksztalca wybrany wiersz z gridu/table na rekord KPSlKOrg
		/// </summary>
		private bool PrzeksztalcenieDoKPSlKOrg()
		{
			// -1 means there is no current row, for example in an empty or fully filtered grid.
			// The user gets KP001 and every caller stops.
			if (gridKomorki._BiezacyRekordIndeks == -1)
			{
				OknaDialogowe.AsteriskSzablon(KomunikatyKP.KP.KP001, "Uwaga!");
				return false;
			}
			DataRow r = gridKomorki._BiezacyRekord;
			KPSTORGDataSet.KPSlKOrgDataTable k = refCtrl.KPSTORGDataSet.KPSlKOrg;
			try
			{
				// The record is reloaded through DajObiekt by its key pair. Any exception leaves
				// returnKPSl null and reports failure without a message.
				returnKPSl = KPSlKOrg.DajObiekt(r[k.SySlowColumn.ColumnName].ToString(), r[k.KodColumn.ColumnName].ToString());
			}
			catch
			{ returnKPSl = null; return false; }
			return true;
		}
		/// <summary>
		/// OkresObrachunkowy=0 oznacza wyświetlanie wszystkich pozycji słownika
		/// </summary>
		/// <param name="okresobrach"></param>
		private void UstalOkresObrachunkowy(int okresobrach)
		{
			// Zero still stores the firm's period in xokres. Checking the all-items radio clears
			// the filter through the other radio's CheckedChanged handler when that radio flips.
			if (okresobrach == 0)
			{
				xokres = Infra.GarmeTor.CntrlXOkresy.okresFirmy;
				wszystkiepozycjeRadio.Checked = true;
				return;
			}
			xokres = XOkresy.DajXOkres(okresobrach);
			// The filter is built from the xokres that was just set, also when the radio was
			// already selected. The assignment must therefore come first.
			aktywnewokresieRadio.Checked = true;
			WarunkiFiltrowania();
		}
		#region Uruchomienie
		public static SlKOrg InitSlKOrg(CtrlKPSlKOrg ref_ctrlkpslkorg)
		{
			// The controller's nzSlow is appended in parentheses to the window title.
			return new SlKOrg(ref_ctrlkpslkorg) { Text = "Komórki organizacyjne (" + ref_ctrlkpslkorg.XKPNagObEw.nzSlow + ")" };
		}
		/// <summary>
		/// Zamiana warunków filtrowania, pojedyncze operacje czy cały okres obrachunkowy
		/// </summary>
		private void WarunkiFiltrowania()
		{
			string dataOd_ = "";
			string dataDo_ = "";
			string Wyrazenie = "";
			if (wszystkiepozycjeRadio.Checked)
			{
				// An empty expression removes the filter from both the grid and the binding
				// source.
				Wyrazenie = "";
			}
			else
			{ //POZYCJE WAŻNE ZGODNIE Z NARZUCONYM FILTREM
				dataOd_ = XKPCustomFormat.ShortDate4Expression(xokres.dataOd);
				dataDo_ = XKPCustomFormat.ShortDate4Expression(xokres.dataDo);
				// A row is kept when its validity range overlaps the period: OdDnia is on or
				// before the period end and DoDnia is on or after the period start. A null OdDnia
				// counts as the minimum date and a null DoDnia as the maximum, so a row with
				// neither date passes every period.
				Wyrazenie = "(ISNULL(OdDnia,CONVERT('0001-01-01',System.DateTime))<='" + dataDo_ + "') AND (ISNULL(DoDnia,CONVERT('9999-12-31',System.DateTime))>='" + dataOd_ + "')";
			}
			// The grid's OriginalFilter and the binding source always receive the same expression.
			gridKomorki.OriginalFilter = Wyrazenie;
			bindingSource.Filter = Wyrazenie;
		}
		/// <summary>
		/// uruchomienie InfraMenu
		/// </summary>
		/// <param name="okresobrach"></param>
		public void WywolanieInfraMenu(int okresobrach, IWin32Window oknoRodzica)
		{
			// The column count is set before the period filter is applied and the form is shown.
			gridKomorki.Cols.Count = 7;
			UstalOkresObrachunkowy(okresobrach);
			// In the HR menu mode the form is browse-only: OK, adding, changing and deleting are
			// hidden. In every other mode, the dictionaries menu mode included, they are shown.
			infraForm5Buttons.BtnOk.Visible = !(refCtrl.TrybPracySlownika == TrybPracySlownikaEnum.KP_MenuKadry);
			infraForm5Buttons.btnDopisz.Visible = !(refCtrl.TrybPracySlownika == TrybPracySlownikaEnum.KP_MenuKadry);
			infraForm5Buttons.btnZmien.Visible = !(refCtrl.TrybPracySlownika == TrybPracySlownikaEnum.KP_MenuKadry);
			infraForm5Buttons.btnUsun.Visible = !(refCtrl.TrybPracySlownika == TrybPracySlownikaEnum.KP_MenuKadry);
			// Blocks until the form closes. Nothing is returned in this mode.
			this.ShowDialog(oknoRodzica);
		}
		/// <summary>
		/// uruchomienie z innego formularza i okienka
		/// </summary>
		/// <param name="okresobrach"></param>
		/// <param name="oknoRodzica"></param>
		/// <returns></returns>
		internal KPSlKOrg Szukaj(int okresobrach, IWin32Window oknoRodzica, String kod = null)
		{
			// Search mode shows OK and lets Enter trigger it. AcceptButton is reset after closing,
			// so a later browse call does not inherit it.
			infraForm5Buttons._PokazOK();
			this.AcceptButton = infraForm5Buttons.BtnOk;
			ShowInTaskbar = false;
			UstalOkresObrachunkowy(okresobrach);
			if (kod != null)
			{
				// The record is looked up under the controller's dictionary symbol only so that
				// the cursor starts on that code. If the dialog is then closed without OK, null
				// is returned.
				returnKPSl = KPSlKOrg.DajObiekt(refCtrl.SymbolSlKOrg, kod);
				UstawKursorSiatki();
			}
			// The form is reused, and Mono keeps the last DialogResult across ShowDialog calls.
			DialogResult = DialogResult.None;
			// Only OK, which BtnOk_Click sets after a successful row conversion, keeps returnKPSl.
			// Any other way of closing returns null.
			if (this.ShowDialog(oknoRodzica) != DialogResult.OK)
			{
				returnKPSl = null;
			}
			AcceptButton = null;
			return returnKPSl;
		}
		/// <summary>
		/// ustawienie cursora na bindingsource
		/// </summary>
		private void UstawKursorSiatki()
		{
			// There is nothing to position on after a cancelled edit or a failed lookup.
			if (returnKPSl == null)
			{
				return;
			}

			KPSTORGDataSet.KPSlKOrgDataTable k = refCtrl.KPSTORGDataSet.KPSlKOrg;
			// The search matches SySlow and Kod within the filtered view. The position is kept
			// when the row is absent, for example when it is hidden by the period filter.
			for (int i = 0; i < bindingSource.Count; i++)
			{
				DataRow r = ((DataRowView)bindingSource[i]).Row;
				// Both sides are compared as strings, whatever the types of the record fields.
				if (r[k.SySlowColumn.ColumnName].ToString() == Convert.ToString(returnKPSl.sySlow)
					&& r[k.KodColumn.ColumnName].ToString() == Convert.ToString(returnKPSl.kod))
				{
					bindingSource.Position = i;
					break;
				}
			}

		}
		#endregion Uruchomienie
		#region Obsługa komendowa
		#region localCommand
		/// <summary>
		/// Komenda wczytania rekordu gdy skorzystano z gridu
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void bindingSource_CurrentChanged(object sender, EventArgs e)
		{
			// Stays true only while there is a usable row. A missing current row makes the cast or
			// the Row access throw, and a failed conversion also clears it, and in those cases
			// both status labels are blanked.
			bool komunikat = true;
			KPSlKOrg XOrg = null;
			DataRow nowyRekord = null;
			try
			{
				nowyRekord = ((DataRowView)bindingSource.Current).Row;
				if (nowyRekord == null)
				{
					komunikat = false;
				}
			}
			catch { komunikat = false; }
			if (komunikat)
			{
				try
				{
					XOrg = KPSlKOrg.DataRow2KPSlKOrg(nowyRekord);
				}
				catch { komunikat = false; }
			}
			if (komunikat)
			{
				statusDataAktualizacji.Text = XOrg.dataCzas.ToShortDateString();
				// Without operator rights, statusOperator keeps its previous text while the date
				// is updated.
				if (refCtrl.UprawnieniaOperatora != null)
				{
					statusOperator.Text = refCtrl.UprawnieniaOperatora.DajOpisUzytkownika(XOrg.oper);
				}
			}
			else
			{
				statusDataAktualizacji.Text = statusOperator.Text = "";
			}
		}
		private void WarunkiFiltrowania_Changed(object sender, EventArgs e)
		{
			WarunkiFiltrowania();
		}
		private void BtnOk_Click(object sender, EventArgs e)
		{
			if (PrzeksztalcenieDoKPSlKOrg())
			{
				// Ends ShowDialog in Szukaj, which then returns returnKPSl.
				DialogResult = DialogResult.OK;
				Close();
			}
		}
		private void btnDopisz_Click(object sender, EventArgs e)
		{
			// The new record gets the controller's dictionary symbol, and both validity dates
			// start at XKPConst.DataZerowa.
			KPSlKOrg kpslkorg = new KPSlKOrg();
			kpslkorg.sySlow = refCtrl.SymbolSlKOrg;
			kpslkorg.odDnia = kpslkorg.doDnia = XKPConst.DataZerowa;
			if (oknoDopisz == null)
			{
				oknoDopisz = new SlKOrgDopisz(refCtrl);
			}
			// Whatever the edit dialog returns becomes returnKPSl. If it is null, the cursor does
			// not move.
			returnKPSl = oknoDopisz.OtworzDoEdycji(kpslkorg, TrybPracyDopiszModyfikujEnum.Dopisz, this);
			UstawKursorSiatki();
		}
		private void btnZmien_Click(object sender, EventArgs e)
		{
			if (PrzeksztalcenieDoKPSlKOrg())
			{
				if (oknoDopisz == null)
				{
					oknoDopisz = new SlKOrgDopisz(refCtrl);
				}
				// Edits the record just loaded by PrzeksztalcenieDoKPSlKOrg and then moves the
				// cursor to the result.
				returnKPSl = oknoDopisz.OtworzDoEdycji(returnKPSl, TrybPracyDopiszModyfikujEnum.Modyfikuj, this);
				UstawKursorSiatki();
			}
		}
		private void btnUsun_Click(object sender, EventArgs e)
		{
			if (!PrzeksztalcenieDoKPSlKOrg())
			{
				return;
			}
			// Deletion goes ahead only after Yes. The question shows the record's kod and nazwa.
			if (OknaDialogowe.QuestionSzablon("Czy usunąć komórkę organizacyjną: \n" + returnKPSl.kod + "  " + returnKPSl.nazwa + " ?") != DialogResult.Yes)
			{
				return;
			}
			// A failed deletion shows the XKP019 warning, and the cursor is not moved.
			if (!refCtrl.UsuniecieZapisu(returnKPSl, this))
			{
				OknaDialogowe.WarningSzablon(Infra.GarmeTor.XKP.KomunikatyGARMETOR.XKP.XKP019("komórki organizacyjnej"));
			}
		}
		private void btnDrukuj_Click(object sender, EventArgs e)
		{
		}
		#endregion
		#endregion Obsługa komendowa
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			// oknoDopisz is not added to components, so it is disposed separately.
			if (disposing && oknoDopisz != null)
			{
				oknoDopisz.Dispose();
			}
			base.Dispose(disposing);
		}
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SlKOrg));
			bindingSource = new BindingSource(components);
			kpstorgDataSet = new KPSTORGDataSet();
			toolStripContainer = new ToolStripContainer();
			statusStrip = new StatusStrip();
			statusDataAktualizacjiOpis = new ToolStripStatusLabel();
			statusDataAktualizacji = new ToolStripStatusLabel();
			statusOperatorOpis = new ToolStripStatusLabel();
			statusOperator = new ToolStripStatusLabel();
			gridKomorki = new InfraFlexGrid();
			aktywnepozycjeGroup = new GroupBox();
			wszystkiepozycjeRadio = new RadioButton();
			aktywnewokresieRadio = new RadioButton();
			panelButtons = new Panel();
			infraFormExtender = new InfraFormExtender(components);
			infraForm5Buttons = new InfraForm5Buttons();
			filterCheckBox = new FilterCheckBox();
			infraBindingNavigator = new InfraBindingNavigator();
			bindingNavigatorAddNewItem = new ToolStripButton();
			bindingNavigatorCountItem = new ToolStripLabel();
			bindingNavigatorDeleteItem = new ToolStripButton();
			bindingNavigatorMoveFirstItem = new ToolStripButton();
			bindingNavigatorMovePreviousItem = new ToolStripButton();
			bindingNavigatorSeparator = new ToolStripSeparator();
			bindingNavigatorPositionItem = new ToolStripTextBox();
			bindingNavigatorSeparator1 = new ToolStripSeparator();
			bindingNavigatorMoveNextItem = new ToolStripButton();
			bindingNavigatorMoveLastItem = new ToolStripButton();
			bindingNavigatorSeparator2 = new ToolStripSeparator();
			((System.ComponentModel.ISupportInitialize)bindingSource).BeginInit();
			((System.ComponentModel.ISupportInitialize)kpstorgDataSet).BeginInit();
			toolStripContainer.BottomToolStripPanel.SuspendLayout();
			toolStripContainer.ContentPanel.SuspendLayout();
			toolStripContainer.TopToolStripPanel.SuspendLayout();
			toolStripContainer.SuspendLayout();
			statusStrip.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)gridKomorki).BeginInit();
			aktywnepozycjeGroup.SuspendLayout();
			panelButtons.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)infraBindingNavigator).BeginInit();
			infraBindingNavigator.SuspendLayout();
			this.SuspendLayout();
			//
			// bindingSource
			//
			bindingSource.DataMember = "KPSlKOrg";
			bindingSource.DataSource = kpstorgDataSet;
			//
			// kpstorgDataSet
			//
			kpstorgDataSet.DataSetName = "KPSTORGDataSet";
			kpstorgDataSet.SchemaSerializationMode = SchemaSerializationMode.IncludeSchema;
			//
			// toolStripContainer
			//
			toolStripContainer.BottomToolStripPanel.Controls.Add(statusStrip);
			toolStripContainer.ContentPanel.Controls.Add(gridKomorki);
			toolStripContainer.ContentPanel.Controls.Add(aktywnepozycjeGroup);
			toolStripContainer.ContentPanel.Controls.Add(panelButtons);
			toolStripContainer.ContentPanel.Size = new System.Drawing.Size(645, 310);
			toolStripContainer.Dock = DockStyle.Fill;
			toolStripContainer.Location = new System.Drawing.Point(0, 0);
			toolStripContainer.Name = "toolStripContainer";
			toolStripContainer.Size = new System.Drawing.Size(645, 357);
			toolStripContainer.TabIndex = 1;
			toolStripContainer.Text = "toolStripContainer1";
			toolStripContainer.TopToolStripPanel.Controls.Add(infraBindingNavigator);
			//
			// statusStrip
			//
			statusStrip.Dock = DockStyle.None;
			statusStrip.Items.AddRange(new ToolStripItem[] { statusDataAktualizacjiOpis, statusDataAktualizacji, statusOperatorOpis, statusOperator });
			statusStrip.Location = new System.Drawing.Point(0, 0);
			statusStrip.Name = "statusStrip";
			statusStrip.RenderMode = ToolStripRenderMode.Professional;
			statusStrip.Size = new System.Drawing.Size(645, 22);
			statusStrip.TabIndex = 0;
			//
			// statusDataAktualizacjiOpis
			//
			statusDataAktualizacjiOpis.Name = "statusDataAktualizacjiOpis";
			statusDataAktualizacjiOpis.Size = new System.Drawing.Size(134, 17);
			statusDataAktualizacjiOpis.Text = "Data ostatniej aktualizacji:";
			//
			// statusDataAktualizacji
			//
			statusDataAktualizacji.Name = "statusDataAktualizacji";
			statusDataAktualizacji.Size = new System.Drawing.Size(113, 17);
			statusDataAktualizacji.Text = "statusDataAktualizacji";
			//
			// statusOperatorOpis
			//
			statusOperatorOpis.Name = "statusOperatorOpis";
			statusOperatorOpis.Size = new System.Drawing.Size(67, 17);
			statusOperatorOpis.Text = "Wprowadził:";
			//
			// statusOperator
			//
			statusOperator.Name = "statusOperator";
			statusOperator.Size = new System.Drawing.Size(81, 17);
			statusOperator.Text = "statusOperator";
			//
			// gridKomorki
			//
			gridKomorki.AutoSearchDelay = 5D;
			gridKomorki.ColumnInfo = resources.GetString("gridKomorki.ColumnInfo");
			gridKomorki.Cursor = Cursors.Default;
			gridKomorki.DataSource = bindingSource;
			gridKomorki.Dock = DockStyle.Fill;
			gridKomorki.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			gridKomorki.Location = new System.Drawing.Point(0, 35);
			gridKomorki.Name = "gridKomorki";
			gridKomorki.Rows.Count = 2;
			gridKomorki.Rows.DefaultSize = 17;
			gridKomorki.Rows.Fixed = 2;
			gridKomorki.Size = new System.Drawing.Size(645, 234);
			gridKomorki.StyleInfo = resources.GetString("gridKomorki.StyleInfo");
			gridKomorki.TabIndex = 5;
			//
			// aktywnepozycjeGroup
			//
			aktywnepozycjeGroup.Controls.Add(wszystkiepozycjeRadio);
			aktywnepozycjeGroup.Controls.Add(aktywnewokresieRadio);
			aktywnepozycjeGroup.Dock = DockStyle.Top;
			aktywnepozycjeGroup.Location = new System.Drawing.Point(0, 0);
			aktywnepozycjeGroup.Name = "aktywnepozycjeGroup";
			aktywnepozycjeGroup.Size = new System.Drawing.Size(645, 35);
			aktywnepozycjeGroup.TabIndex = 4;
			aktywnepozycjeGroup.TabStop = false;
			//
			// wszystkiepozycjeRadio
			//
			wszystkiepozycjeRadio.AutoSize = true;
			wszystkiepozycjeRadio.Location = new System.Drawing.Point(299, 11);
			wszystkiepozycjeRadio.Name = "wszystkiepozycjeRadio";
			wszystkiepozycjeRadio.Size = new System.Drawing.Size(109, 17);
			wszystkiepozycjeRadio.TabIndex = 1;
			wszystkiepozycjeRadio.TabStop = true;
			wszystkiepozycjeRadio.Text = "wszystkie pozycje";
			wszystkiepozycjeRadio.UseVisualStyleBackColor = true;
			//
			// aktywnewokresieRadio
			//
			aktywnewokresieRadio.AutoSize = true;
			aktywnewokresieRadio.Location = new System.Drawing.Point(6, 11);
			aktywnewokresieRadio.Name = "aktywnewokresieRadio";
			aktywnewokresieRadio.Size = new System.Drawing.Size(283, 17);
			aktywnewokresieRadio.TabIndex = 0;
			aktywnewokresieRadio.TabStop = true;
			aktywnewokresieRadio.Text = "pozycje aktywne w wybranym okresie obrachunkowym";
			aktywnewokresieRadio.UseVisualStyleBackColor = true;
			//
			// panelButtons
			//
			panelButtons.Controls.Add(infraFormExtender);
			panelButtons.Controls.Add(infraForm5Buttons);
			panelButtons.Controls.Add(filterCheckBox);
			panelButtons.Dock = DockStyle.Bottom;
			panelButtons.Location = new System.Drawing.Point(0, 269);
			panelButtons.Name = "panelButtons";
			panelButtons.Size = new System.Drawing.Size(645, 41);
			panelButtons.TabIndex = 0;
			//
			// infraFormExtender
			//
			infraFormExtender.Location = new System.Drawing.Point(12, 3);
			infraFormExtender.Name = "infraFormExtender";
			infraFormExtender.Size = new System.Drawing.Size(446, 16);
			infraFormExtender.SupressKeyEvents = false;
			infraFormExtender.TabIndex = 2;
			//
			// infraForm5Buttons
			//
			infraForm5Buttons.BtnOkVisible = false;
			infraForm5Buttons.Location = new System.Drawing.Point(243, 10);
			infraForm5Buttons.Name = "infraForm5Buttons";
			infraForm5Buttons.Size = new System.Drawing.Size(399, 23);
			infraForm5Buttons.TabIndex = 1;
			//
			// filterCheckBox
			//
			filterCheckBox.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			filterCheckBox.AutoSize = true;
			filterCheckBox.Grid = gridKomorki;
			filterCheckBox.Location = new System.Drawing.Point(3, 13);
			filterCheckBox.Name = "filterCheckBox";
			filterCheckBox.Size = new System.Drawing.Size(147, 17);
			filterCheckBox.TabIndex = 0;
			filterCheckBox.Text = "filtr komórki organizacyjne";
			filterCheckBox.UseVisualStyleBackColor = true;
			//
			// infraBindingNavigator
			//
			infraBindingNavigator.AddNewItem = bindingNavigatorAddNewItem;
			infraBindingNavigator.BindingSource = bindingSource;
			infraBindingNavigator.CountItem = bindingNavigatorCountItem;
			infraBindingNavigator.DeleteItem = bindingNavigatorDeleteItem;
			infraBindingNavigator.Dock = DockStyle.None;
			infraBindingNavigator.Items.AddRange(new ToolStripItem[] { bindingNavigatorMoveFirstItem, bindingNavigatorMovePreviousItem, bindingNavigatorSeparator, bindingNavigatorPositionItem, bindingNavigatorCountItem, bindingNavigatorSeparator1, bindingNavigatorMoveNextItem, bindingNavigatorMoveLastItem });
			infraBindingNavigator.Location = new System.Drawing.Point(3, 0);
			infraBindingNavigator.MoveFirstItem = bindingNavigatorMoveFirstItem;
			infraBindingNavigator.MoveLastItem = bindingNavigatorMoveLastItem;
			infraBindingNavigator.MoveNextItem = bindingNavigatorMoveNextItem;
			infraBindingNavigator.MovePreviousItem = bindingNavigatorMovePreviousItem;
			infraBindingNavigator.Name = "infraBindingNavigator";
			infraBindingNavigator.PositionItem = bindingNavigatorPositionItem;
			infraBindingNavigator.Size = new System.Drawing.Size(202, 25);
			infraBindingNavigator.TabIndex = 0;
			//
			// bindingNavigatorAddNewItem
			//
			bindingNavigatorAddNewItem.DisplayStyle = ToolStripItemDisplayStyle.Image;
			bindingNavigatorAddNewItem.Image = ((System.Drawing.Image)(resources.GetObject("bindingNavigatorAddNewItem.Image")));
			bindingNavigatorAddNewItem.Name = "bindingNavigatorAddNewItem";
			bindingNavigatorAddNewItem.RightToLeftAutoMirrorImage = true;
			bindingNavigatorAddNewItem.Size = new System.Drawing.Size(23, 22);
			bindingNavigatorAddNewItem.Text = "Add new";
			bindingNavigatorAddNewItem.ToolTipText = "Dodaj nowy";
			//
			// bindingNavigatorCountItem
			//
			bindingNavigatorCountItem.Name = "bindingNavigatorCountItem";
			bindingNavigatorCountItem.Size = new System.Drawing.Size(36, 22);
			bindingNavigatorCountItem.Text = "of {0}";
			bindingNavigatorCountItem.ToolTipText = "Całkowita ilość rekordów";
			//
			// bindingNavigatorDeleteItem
			//
			bindingNavigatorDeleteItem.DisplayStyle = ToolStripItemDisplayStyle.Image;
			bindingNavigatorDeleteItem.Image = ((System.Drawing.Image)(resources.GetObject("bindingNavigatorDeleteItem.Image")));
			bindingNavigatorDeleteItem.Name = "bindingNavigatorDeleteItem";
			bindingNavigatorDeleteItem.RightToLeftAutoMirrorImage = true;
			bindingNavigatorDeleteItem.Size = new System.Drawing.Size(23, 22);
			bindingNavigatorDeleteItem.Text = "Delete";
			bindingNavigatorDeleteItem.ToolTipText = "Usuń";
			//
			// bindingNavigatorMoveFirstItem
			//
			bindingNavigatorMoveFirstItem.DisplayStyle = ToolStripItemDisplayStyle.Image;
			bindingNavigatorMoveFirstItem.Image = ((System.Drawing.Image)(resources.GetObject("bindingNavigatorMoveFirstItem.Image")));
			bindingNavigatorMoveFirstItem.Name = "bindingNavigatorMoveFirstItem";
			bindingNavigatorMoveFirstItem.RightToLeftAutoMirrorImage = true;
			bindingNavigatorMoveFirstItem.Size = new System.Drawing.Size(23, 22);
			bindingNavigatorMoveFirstItem.Text = "Move first";
			bindingNavigatorMoveFirstItem.ToolTipText = "Pierwszy rekord";
			//
			// bindingNavigatorMovePreviousItem
			//
			bindingNavigatorMovePreviousItem.DisplayStyle = ToolStripItemDisplayStyle.Image;
			bindingNavigatorMovePreviousItem.Image = ((System.Drawing.Image)(resources.GetObject("bindingNavigatorMovePreviousItem.Image")));
			bindingNavigatorMovePreviousItem.Name = "bindingNavigatorMovePreviousItem";
			bindingNavigatorMovePreviousItem.RightToLeftAutoMirrorImage = true;
			bindingNavigatorMovePreviousItem.Size = new System.Drawing.Size(23, 22);
			bindingNavigatorMovePreviousItem.Text = "Move previous";
			bindingNavigatorMovePreviousItem.ToolTipText = "Poprzedni rekord";
			//
			// bindingNavigatorSeparator
			//
			bindingNavigatorSeparator.Name = "bindingNavigatorSeparator";
			bindingNavigatorSeparator.Size = new System.Drawing.Size(6, 25);
			//
			// bindingNavigatorPositionItem
			//
			bindingNavigatorPositionItem.AccessibleName = "Position";
			bindingNavigatorPositionItem.AutoSize = false;
			bindingNavigatorPositionItem.Name = "bindingNavigatorPositionItem";
			bindingNavigatorPositionItem.Size = new System.Drawing.Size(50, 21);
			bindingNavigatorPositionItem.Text = "0";
			bindingNavigatorPositionItem.ToolTipText = "Aktualna pozycja";
			//
			// bindingNavigatorSeparator1
			//
			bindingNavigatorSeparator1.Name = "bindingNavigatorSeparator1";
			bindingNavigatorSeparator1.Size = new System.Drawing.Size(6, 25);
			//
			// bindingNavigatorMoveNextItem
			//
			bindingNavigatorMoveNextItem.DisplayStyle = ToolStripItemDisplayStyle.Image;
			bindingNavigatorMoveNextItem.Image = ((System.Drawing.Image)(resources.GetObject("bindingNavigatorMoveNextItem.Image")));
			bindingNavigatorMoveNextItem.Name = "bindingNavigatorMoveNextItem";
			bindingNavigatorMoveNextItem.RightToLeftAutoMirrorImage = true;
			bindingNavigatorMoveNextItem.Size = new System.Drawing.Size(23, 22);
			bindingNavigatorMoveNextItem.Text = "Move next";
			bindingNavigatorMoveNextItem.ToolTipText = "Następny rekord";
			//
			// bindingNavigatorMoveLastItem
			//
			bindingNavigatorMoveLastItem.DisplayStyle = ToolStripItemDisplayStyle.Image;
			bindingNavigatorMoveLastItem.Image = ((System.Drawing.Image)(resources.GetObject("bindingNavigatorMoveLastItem.Image")));
			bindingNavigatorMoveLastItem.Name = "bindingNavigatorMoveLastItem";
			bindingNavigatorMoveLastItem.RightToLeftAutoMirrorImage = true;
			bindingNavigatorMoveLastItem.Size = new System.Drawing.Size(23, 22);
			bindingNavigatorMoveLastItem.Text = "Move last";
			bindingNavigatorMoveLastItem.ToolTipText = "Ostatni rekord";
			//
			// bindingNavigatorSeparator2
			//
			bindingNavigatorSeparator2.Name = "bindingNavigatorSeparator2";
			bindingNavigatorSeparator2.Size = new System.Drawing.Size(6, 25);
			//
			// SlKOrg
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(645, 357);
			this.Controls.Add(toolStripContainer);
			MaximizeBox = false;
			MinimizeBox = false;
			this.Name = "SlKOrg";
			this.Text = "Komórki organizacyjne";
			((System.ComponentModel.ISupportInitialize)bindingSource).EndInit();
			((System.ComponentModel.ISupportInitialize)kpstorgDataSet).EndInit();
			toolStripContainer.BottomToolStripPanel.ResumeLayout(false);
			toolStripContainer.BottomToolStripPanel.PerformLayout();
			toolStripContainer.ContentPanel.ResumeLayout(false);
			toolStripContainer.TopToolStripPanel.ResumeLayout(false);
			toolStripContainer.TopToolStripPanel.PerformLayout();
			toolStripContainer.ResumeLayout(false);
			toolStripContainer.PerformLayout();
			statusStrip.ResumeLayout(false);
			statusStrip.PerformLayout();
			((System.ComponentModel.ISupportInitialize)gridKomorki).EndInit();
			aktywnepozycjeGroup.ResumeLayout(false);
			aktywnepozycjeGroup.PerformLayout();
			panelButtons.ResumeLayout(false);
			panelButtons.PerformLayout();
			((System.ComponentModel.ISupportInitialize)infraBindingNavigator).EndInit();
			infraBindingNavigator.ResumeLayout(false);
			infraBindingNavigator.PerformLayout();
			this.ResumeLayout(false);
		}
		/// <summary>
		/// Explicit implementation that reads and writes the Form's own Visible.
		/// </summary>
		bool IBazowyWywolaniaInfraMenu.Visible
		{
			get { return this.Visible; }
			set { this.Visible = value; }
		}
		void IBazowyWywolaniaInfraMenu.Activate()
		{
			Activate();
		}
	}
}
