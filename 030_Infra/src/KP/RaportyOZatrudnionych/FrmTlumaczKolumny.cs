/*
 * Provides a window for editing foreign-language translations of report column descriptions and
 * headers, loaded from and saved through the controller passed in. On Load the language combo is
 * filled from the language dictionary, skipping Polish, and a language is selected; each selection
 * change reloads that language's rows into dsTlumacz and raises ZmianaJezyka. A grid edit is
 * compared with the text captured in BeforeEdit, and a changed row is saved, or deleted when both
 * its texts are empty, before the data is reloaded. Jezyk may be set before the window is created;
 * the value is kept and applied in Load.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using Infra.Narzedzia;
using Infra.Formy;
using Infra.GarmeTor;
using Infra.GarmeTor.Wspolne;
using Infra.Standardy;
using Infra.KP.Dziedzinowa;
using C1.Win.C1FlexGrid;

namespace Infra.KP.RaportyOZatrudnionych
{
	/// <summary>
	/// Tłumaczenia kolumn raportów o zatrudnionych na języki obce.
	/// </summary>
	public class FrmTlumaczKolumny : Form, IFormaTlumaczenia
	{
		/// <summary>
		/// Passed to the language dictionary controllers and used to turn the operator of the
		/// current row into a description for the status bar.
		/// </summary>
		private Infra.Bezpieczenstwo.Uprawnienia upr;
		/// <summary>
		/// Supplies the rows for a language and saves or deletes single translations.
		/// </summary>
		private CntrlRaportyOZatrudnionych cntrl;
		public FrmTlumaczKolumny(CntrlRaportyOZatrudnionych cntrl, Infra.Bezpieczenstwo.Uprawnienia upr)
		{
			InitializeComponent();

			Formy.Narzedzia.PoprawUlozenieToolStrip(toolStripContainer1.TopToolStripPanel);

			this.upr = upr;
			this.cntrl = cntrl;
		}

		/// <summary>
		/// Cell text from BeforeEdit, never null, against which AfterEdit detects a real change.
		/// </summary>
		private string staryTekst = "";
        /// <summary>
        /// Language requested before the window exists; Load hands it to OdswiezJezyki.
        /// </summary>
        private string jezykPoczatkowy = string.Empty;
        #region Implementacja interfejsu IFormaTlumaczenia

		/// <summary>
		/// Symbol bieżącego języka obcego.
		/// </summary>
		public string Jezyk
		{
			// Before creation this returns the stored symbol; afterwards it returns the selected
			// combo item, and null when the list is empty.
			get
			{
				string result = null;
                if (!Created)
                {
                    result = jezykPoczatkowy;
                }
                else if (this.cmbJezyki.Items.Count > 0)
                {
                    result = (string)this.cmbJezyki.SelectedItem;
                }
                return result;
			}
			// Before creation the value is only stored, because the combo is not filled until
			// Load.
			set
			{
				if (!Created)
				{
					jezykPoczatkowy = value;
					return;
				}
				// Setting the combo Text selects the matching item, whose SelectedIndexChanged
				// reloads the data; any exception from this is ignored.
				if (value != this.Jezyk)
				{
					try
					{
						this.cmbJezyki.Text = value;
					}
					catch
					{
					}
				}
			}
		}

		/// <summary>
		/// Zdarzenie wyzwalane przy zmianie listy dostepnych języków.
		/// </summary>
		public event System.EventHandler ZmianaListyJezykow;

		/// <summary>
		/// Zdarzenie wyzwalane przy zmianie języka.
		/// </summary>
		public event System.EventHandler ZmianaJezyka;

		#endregion

		/// <summary>
		/// Odświeżenie danych o tłumaczeniach kolumn w wybranym języku.
		/// </summary>
		private void OdswiezDane()
		{
			// The row index, not the record, is restored after the reload.
			int pozycja = this.bdsFunkcjeJez.Position;
			// Refills dsTlumacz for the selected language; Jezyk is null when no language is
			// listed.
			cntrl.DajKolumnyDoTlumaczeniaWJezyku(this.Jezyk, this.dsTlumacz);
			this.bdsFunkcjeJez.Position = pozycja;
		}


		/// <summary>
		/// Odświeża listę języków. Ustawia listę tak, aby wybrany był wskazany język.
		/// </summary>
		/// <param name="wybranyJezyk">Wskazany język.
		/// Jeżeli pusty, to wybrany zostanie pierwszy język.</param>
		public void OdswiezJezyki(string wybranyJezyk)
		{
			// Both the dataset and the combo are emptied first so that symbols removed from the
			// dictionary do not remain.
			this.dsxJezyki.XJezyki.Clear();
			CntrlXJezyki ctrl = new CntrlXJezyki(this.upr);
			ctrl.GetData(this.dsxJezyki);
			this.cmbJezyki.Items.Clear();
			// The Polish check uses ToUpper, so "pl" or "Pl" is skipped as well.
			for (int i = 0; i < this.dsxJezyki.XJezyki.Rows.Count; i++)
			{
				// język polski nie może być tutaj
				if (this.dsxJezyki.XJezyki[i].SyJezyka.ToUpper() != "PL")
					this.cmbJezyki.Items.Add(this.dsxJezyki.XJezyki[i].SyJezyka);
			}
			// A requested Polish symbol, an empty one or one no longer in the list falls back to
			// the first language. With an empty list nothing is selected and Jezyk returns null.
			if (!string.IsNullOrEmpty(wybranyJezyk) && wybranyJezyk.ToUpper() != "PL")
			{
				// In the DropDownList combo this selects the matching symbol, if listed.
				this.cmbJezyki.Text = wybranyJezyk;
			}
			// A selection change made here raises SelectedIndexChanged and so loads the data for
			// that language.
			if (this.cmbJezyki.SelectedIndex < 0 && this.cmbJezyki.Items.Count > 0)
			{
				this.cmbJezyki.SelectedIndex = 0;
			}
		}
		#region Zdarzenia

		/// <summary>
		/// Wyzwala zdarzenie <see cref="ZmianaJezyka"/>.
		/// </summary>
		/// <param name="e">Dodatkowe dane.</param>
		protected virtual void OnZmianaJezyka(EventArgs e)
		{
			// The null check allows the window to run with no subscribers.
			if (ZmianaJezyka != null)
			{
				ZmianaJezyka(this, e);
			}
		}
		/// <summary>
		/// Wyzwala zdarzenie <see cref="ZmianaListyJezykow"/>.
		/// </summary>
		/// <param name="e">Dodatkowe dane.</param>
		protected virtual void OnZmianaListyJezykow(EventArgs e)
		{
			if (this.ZmianaListyJezykow != null)
			{
				this.ZmianaListyJezykow(this, e);
			}
		}

		#endregion

		/// <summary>
		/// Inicjalizacja okna.
		/// </summary>
		private void FrmTlumaczKolumny_Load(object sender, System.EventArgs e)
		{
			// The extender is added only when the window is shown on its own, not when it is
			// embedded in another control.
			if (TopLevel)
			{ // okno TopLevel
				InfraFormExtender extender = new InfraFormExtender(this.components);
				this.Controls.Add(extender);
				extender.ExtendForm();
			}
			// Filling the combo here selects a language, which triggers the first data load.
			OdswiezJezyki(jezykPoczatkowy);
			// Called directly so that the status label is set even when no row is current.
			bdsFunkcjeJez_CurrentChanged(null, null);
		}
		/// <summary>
		/// Wybór nowego języka tłumaczeń.
		/// </summary>
		private void cmbJezyki_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Zmiana języka
			OdswiezDane();
			// Raised after the reload so that listeners see the new language's data.
			OnZmianaJezyka(EventArgs.Empty);
		}
		/// <summary>
		/// Zmiana aktualnego rekordu.
		/// </summary>
		private void bdsFunkcjeJez_CurrentChanged(object sender, EventArgs e)
		{
			DSTlumacz.KPRaportyDefKolumnyJezRow dwKolumny = null;
			if (this.bdsFunkcjeJez.Current != null)
				dwKolumny = (DSTlumacz.KPRaportyDefKolumnyJezRow)(((DataRowView)this.bdsFunkcjeJez.Current).Row);

			// The label shows "(brak)" unless both the operator and the timestamp are present.
			if (dwKolumny != null && !dwKolumny.IsDataCzasNull() && !dwKolumny.IsOperNull())
			{
				this.lblAktualizacjaOperatorDataCzas.Text = 
					upr.DajOpisUzytkownika(dwKolumny.Oper) + " " + dwKolumny.DataCzas.ToString();
			}
			else
			{
				this.lblAktualizacjaOperatorDataCzas.Text = "(brak)";
			}
		}

		/// <summary>
		/// Edycja tekstu w siatce.
		/// </summary>
		private void dgFunkcjeJez_BeforeEdit(object sender, RowColEventArgs e)
		{
			// The "as string" cast turns DBNull or a missing value into null, which is stored as
			// an empty string.
			staryTekst = dgFunkcjeJez[e.Row, e.Col] as string;
			if (staryTekst == null)
				staryTekst = string.Empty;
		}
		/// <summary>
		/// Edycja tekstu w siatce.
		/// </summary>
		private void dgFunkcjeJez_SetupEditor(object sender, RowColEventArgs e)
		{
			TextBox txt = dgFunkcjeJez.Editor as TextBox;
			if (txt != null)
			{
				// Limits typed translations to 80 characters.
				txt.MaxLength = 80;
			}
		}

		/// <summary>
		/// Edycja tekstu w siatce.
		/// </summary>
		private void dgFunkcjeJez_AfterEdit(object sender, RowColEventArgs e)
		{
			// AfterEdit fires even when the user leaves a cell unchanged, so the text is compared
			// with the value saved in BeforeEdit and nothing is saved or deleted when they match.
			// A null or DBNull cell reads as empty text, as in BeforeEdit, so an empty cell left
			// empty is no change.
			if ((dgFunkcjeJez[e.Row, e.Col] as string ?? string.Empty) != staryTekst)
			{ // zmiana
				// Built from the DataRow behind the edited grid row, so it already carries the new
				// cell value.
				KPRaportyDefKolumnyJez tlum = 
                    KPRaportyDefKolumnyJez.DataRow2KPRaportyDefKolumnyJez((DSTlumacz.KPRaportyDefKolumnyJezRow)((DataRowView)dgFunkcjeJez.Rows[e.Row].DataSource).Row);
				// For example, clearing the only filled text of a row leaves both texts empty, so
				// the stored translation is deleted rather than saved blank.
				if (string.IsNullOrEmpty(tlum.opisKolumny) && string.IsNullOrEmpty(tlum.opisNaglowek))
				{ // wszystkie teksty puste, usunąć rekord
					try
					{
						cntrl.UsunTlumaczenieKolumny(tlum);
					}
					catch (Exception ex)
					{
						// Failures are shown in a dialog and the reload below still runs.
						OknaDialogowe.ModyfikacjaNiePowiodlaSie(this, ex);
					}
				}
				else
				{
					try
					{
						cntrl.ZapiszTlumaczenieKolumny(tlum);
					}
					catch (Exception ex)
					{
						OknaDialogowe.ModyfikacjaNiePowiodlaSie(this, ex);
					}
				}
				// Reloading after either outcome replaces the grid contents with what the
				// controller now returns.
				OdswiezDane();
			}
		}

		/// <summary>
		/// Przycisk Refresh.
		/// </summary>
		private void infraWordExcelToolStrip1_RefreshClick(EventArgs args, object sender)
		{
			OdswiezDane();
			// The text is read before OdswiezJezyki clears the combo, so the same language can be
			// selected again.
			string jezyk = this.cmbJezyki.Text;
			OdswiezJezyki(jezyk);
		}

		/// <summary>
		/// Nowy język tłumaczeń.
		/// </summary>
		private void btnJezyki_Click(object sender, System.EventArgs e)
		{
			// The dictionary search may return null; the list-changed event is raised either way.
			XJezyki xjezyk = CntrlXJezyki.DajUchwyt(upr).Szukaj(this);
			this.OnZmianaListyJezykow(EventArgs.Empty);
			string jezyk;
			if (xjezyk != null)
			{
				jezyk = xjezyk.syJezyka;
			}
			else
			{
				// When nothing was picked, the currently selected language is kept.
				jezyk = this.Jezyk;
			}
			OdswiezJezyki(jezyk);

			// For example, picking "PL" leaves it out of the list, so another symbol stays
			// selected and the data is reloaded explicitly.
			if (xjezyk != null && xjezyk.syJezyka != this.Jezyk)
			{
				OdswiezDane();
			}
		}

		#region Kod generowany przez projektanta

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.StatusStrip stsStatus;
		private System.Windows.Forms.ToolStripStatusLabel lblAktualizacjaOperatorDataCzas;
		private System.Windows.Forms.ToolStripStatusLabel lblAktualizacja;
		private System.Windows.Forms.ToolStripContainer toolStripContainer1;
		/// <summary>
		/// Binds the DSTlumacz table to the grid and navigator; OdswiezDane saves and restores its
		/// position.
		/// </summary>
		private System.Windows.Forms.BindingSource bdsFunkcjeJez;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.BindingSource bdsJezyki;
		private Infra.Formy.FilterCheckBox filterCheckBox1;
		private Infra.Formy.InfraWordExcelToolStrip infraWordExcelToolStrip1;
		private Infra.Formy.InfraBindingNavigator infraBindingNavigator1;
		private System.Windows.Forms.ToolStripLabel bindingNavigatorCountItem;
		private System.Windows.Forms.ToolStripButton bindingNavigatorMoveFirstItem;
		private System.Windows.Forms.ToolStripButton bindingNavigatorMovePreviousItem;
		private System.Windows.Forms.ToolStripSeparator bindingNavigatorSeparator;
		private System.Windows.Forms.ToolStripTextBox bindingNavigatorPositionItem;
		private System.Windows.Forms.ToolStripSeparator bindingNavigatorSeparator1;
		private System.Windows.Forms.ToolStripButton bindingNavigatorMoveNextItem;
		private System.Windows.Forms.ToolStripButton bindingNavigatorMoveLastItem;
		private System.Windows.Forms.ToolStrip tlsJezyki;
		private System.Windows.Forms.ToolStripComboBox cmbJezyki;
		private System.Windows.Forms.ToolStripButton btnJezyki;
		private Infra.GarmeTor.DSXJezyki dsxJezyki;
		private System.Windows.Forms.Panel pnlFunkcjeJezyki;
		private System.Windows.Forms.TableLayoutPanel pnlWybierzSymbolWydruku;
		private System.Windows.Forms.Label label1;
		private Infra.Formy.InfraFlexGrid dgFunkcjeJez;
		private DSTlumacz dsTlumacz;

		/// <summary>
		/// Disposing the container also disposes the binding sources created with it.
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
		/// Wires the grid edit events, the CurrentChanged, SelectedIndexChanged, RefreshClick and
		/// Click handlers and Load; the combo is DropDownList, so only listed symbols can be
		/// chosen.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmTlumaczKolumny));
			this.stsStatus = new System.Windows.Forms.StatusStrip();
			this.lblAktualizacja = new System.Windows.Forms.ToolStripStatusLabel();
			this.lblAktualizacjaOperatorDataCzas = new System.Windows.Forms.ToolStripStatusLabel();
			this.toolStripContainer1 = new System.Windows.Forms.ToolStripContainer();
			this.pnlFunkcjeJezyki = new System.Windows.Forms.Panel();
			this.dgFunkcjeJez = new Infra.Formy.InfraFlexGrid();
			this.bdsFunkcjeJez = new System.Windows.Forms.BindingSource(this.components);
			this.dsTlumacz = new DSTlumacz();
			this.panel1 = new System.Windows.Forms.Panel();
			this.filterCheckBox1 = new Infra.Formy.FilterCheckBox();
			this.pnlWybierzSymbolWydruku = new System.Windows.Forms.TableLayoutPanel();
			this.label1 = new System.Windows.Forms.Label();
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
			this.tlsJezyki = new System.Windows.Forms.ToolStrip();
			this.cmbJezyki = new System.Windows.Forms.ToolStripComboBox();
			this.btnJezyki = new System.Windows.Forms.ToolStripButton();
			this.bdsJezyki = new System.Windows.Forms.BindingSource(this.components);
			this.dsxJezyki = new Infra.GarmeTor.DSXJezyki();
			this.stsStatus.SuspendLayout();
			this.toolStripContainer1.BottomToolStripPanel.SuspendLayout();
			this.toolStripContainer1.ContentPanel.SuspendLayout();
			this.toolStripContainer1.TopToolStripPanel.SuspendLayout();
			this.toolStripContainer1.SuspendLayout();
			this.pnlFunkcjeJezyki.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgFunkcjeJez)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.bdsFunkcjeJez)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dsTlumacz)).BeginInit();
			this.panel1.SuspendLayout();
			this.pnlWybierzSymbolWydruku.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.infraBindingNavigator1)).BeginInit();
			this.infraBindingNavigator1.SuspendLayout();
			this.tlsJezyki.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.bdsJezyki)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dsxJezyki)).BeginInit();
			this.SuspendLayout();
			// 
			// stsStatus
			// 
			this.stsStatus.Dock = System.Windows.Forms.DockStyle.None;
			this.stsStatus.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.lblAktualizacja,
				this.lblAktualizacjaOperatorDataCzas});
			this.stsStatus.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Flow;
			this.stsStatus.Location = new System.Drawing.Point(0, 0);
			this.stsStatus.Name = "stsStatus";
			this.stsStatus.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
			this.stsStatus.Size = new System.Drawing.Size(847, 20);
			this.stsStatus.TabIndex = 0;
			this.stsStatus.Text = "statusStrip1";
			// 
			// lblAktualizacja
			// 
			this.lblAktualizacja.Name = "lblAktualizacja";
			this.lblAktualizacja.Size = new System.Drawing.Size(118, 15);
			this.lblAktualizacja.Text = "Ostatnia aktualizacja:";
			// 
			// lblAktualizacjaOperatorDataCzas
			// 
			this.lblAktualizacjaOperatorDataCzas.Name = "lblAktualizacjaOperatorDataCzas";
			this.lblAktualizacjaOperatorDataCzas.Size = new System.Drawing.Size(105, 15);
			this.lblAktualizacjaOperatorDataCzas.Text = "Operator DataCzas";
			// 
			// toolStripContainer1
			// 
			this.toolStripContainer1.BottomToolStripPanel.Controls.Add(this.stsStatus);
			this.toolStripContainer1.ContentPanel.Controls.Add(this.pnlFunkcjeJezyki);
			this.toolStripContainer1.ContentPanel.Controls.Add(this.pnlWybierzSymbolWydruku);
			this.toolStripContainer1.ContentPanel.Size = new System.Drawing.Size(847, 408);
			this.toolStripContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.toolStripContainer1.Location = new System.Drawing.Point(0, 0);
			this.toolStripContainer1.Name = "toolStripContainer1";
			this.toolStripContainer1.Size = new System.Drawing.Size(847, 503);
			this.toolStripContainer1.TabIndex = 0;
			this.toolStripContainer1.Text = "toolStripContainer1";
			this.toolStripContainer1.TopToolStripPanel.Controls.Add(this.infraWordExcelToolStrip1);
			this.toolStripContainer1.TopToolStripPanel.Controls.Add(this.infraBindingNavigator1);
			this.toolStripContainer1.TopToolStripPanel.Controls.Add(this.tlsJezyki);
			// 
			// pnlFunkcjeJezyki
			// 
			this.pnlFunkcjeJezyki.Controls.Add(this.dgFunkcjeJez);
			this.pnlFunkcjeJezyki.Controls.Add(this.panel1);
			this.pnlFunkcjeJezyki.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlFunkcjeJezyki.Location = new System.Drawing.Point(0, 0);
			this.pnlFunkcjeJezyki.Name = "pnlFunkcjeJezyki";
			this.pnlFunkcjeJezyki.Size = new System.Drawing.Size(847, 408);
			this.pnlFunkcjeJezyki.TabIndex = 0;
			// 
			// dgFunkcjeJez
			// 
			this.dgFunkcjeJez.AllowEditing = true;
			this.dgFunkcjeJez.AutoSearchDelay = 5D;
			this.dgFunkcjeJez.ColumnInfo = resources.GetString("dgFunkcjeJez.ColumnInfo");
			this.dgFunkcjeJez.DataSource = this.bdsFunkcjeJez;
			this.dgFunkcjeJez.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dgFunkcjeJez.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.dgFunkcjeJez.KeyActionEnter = C1.Win.C1FlexGrid.KeyActionEnum.None;
			this.dgFunkcjeJez.KeyActionTab = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcrossOut;
			this.dgFunkcjeJez.Location = new System.Drawing.Point(0, 0);
			this.dgFunkcjeJez.Name = "dgFunkcjeJez";
			this.dgFunkcjeJez.OriginalFilter = "";
			this.dgFunkcjeJez.Rows.Count = 2;
			this.dgFunkcjeJez.Rows.DefaultSize = 17;
			this.dgFunkcjeJez.Rows.Fixed = 2;
			this.dgFunkcjeJez.Size = new System.Drawing.Size(847, 378);
			this.dgFunkcjeJez.StyleInfo = resources.GetString("dgFunkcjeJez.StyleInfo");
			this.dgFunkcjeJez.TabIndex = 1;
			this.dgFunkcjeJez.BeforeEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.dgFunkcjeJez_BeforeEdit);
			this.dgFunkcjeJez.AfterEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.dgFunkcjeJez_AfterEdit);
			this.dgFunkcjeJez.SetupEditor += new C1.Win.C1FlexGrid.RowColEventHandler(this.dgFunkcjeJez_SetupEditor);
			// 
			// bdsFunkcjeJez
			// 
			this.bdsFunkcjeJez.DataMember = "KPRaportyDefKolumnyJez";
			this.bdsFunkcjeJez.DataSource = this.dsTlumacz;
			this.bdsFunkcjeJez.Filter = "";
			this.bdsFunkcjeJez.CurrentChanged += new System.EventHandler(this.bdsFunkcjeJez_CurrentChanged);
			// 
			// dsTlumacz
			// 
			this.dsTlumacz.DataSetName = "DSTlumacz";
			this.dsTlumacz.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.filterCheckBox1);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel1.Location = new System.Drawing.Point(0, 378);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(847, 30);
			this.panel1.TabIndex = 0;
			// 
			// filterCheckBox1
			// 
			this.filterCheckBox1.AutoSize = true;
			this.filterCheckBox1.Grid = this.dgFunkcjeJez;
			this.filterCheckBox1.Location = new System.Drawing.Point(3, 7);
			this.filterCheckBox1.Name = "filterCheckBox1";
			this.filterCheckBox1.Size = new System.Drawing.Size(42, 17);
			this.filterCheckBox1.TabIndex = 0;
			this.filterCheckBox1.TabStop = false;
			this.filterCheckBox1.Text = "Filtr";
			this.filterCheckBox1.UseVisualStyleBackColor = true;
			// 
			// pnlWybierzSymbolWydruku
			// 
			this.pnlWybierzSymbolWydruku.ColumnCount = 1;
			this.pnlWybierzSymbolWydruku.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.pnlWybierzSymbolWydruku.Controls.Add(this.label1, 0, 0);
			this.pnlWybierzSymbolWydruku.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlWybierzSymbolWydruku.Location = new System.Drawing.Point(0, 0);
			this.pnlWybierzSymbolWydruku.Name = "pnlWybierzSymbolWydruku";
			this.pnlWybierzSymbolWydruku.RowCount = 1;
			this.pnlWybierzSymbolWydruku.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.pnlWybierzSymbolWydruku.Size = new System.Drawing.Size(847, 408);
			this.pnlWybierzSymbolWydruku.TabIndex = 3;
			// 
			// label1
			// 
			this.label1.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(315, 197);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(216, 13);
			this.label1.TabIndex = 0;
			this.label1.Text = "Proszę wybrać symbol wydruku u góry okna.";
			// 
			// infraWordExcelToolStrip1
			// 
			this.infraWordExcelToolStrip1._Grid = this.dgFunkcjeJez;
			this.infraWordExcelToolStrip1.Dock = System.Windows.Forms.DockStyle.None;
			this.infraWordExcelToolStrip1.Location = new System.Drawing.Point(86, 0);
			this.infraWordExcelToolStrip1.Name = "infraWordExcelToolStrip1";
			this.infraWordExcelToolStrip1.Size = new System.Drawing.Size(64, 25);
			this.infraWordExcelToolStrip1.TabIndex = 0;
			this.infraWordExcelToolStrip1.RefreshClick += new Infra.Formy.InfraWordExcelToolStrip.ToolStripButtonClick(this.infraWordExcelToolStrip1_RefreshClick);
			// 
			// infraBindingNavigator1
			// 
			this.infraBindingNavigator1.AddNewItem = null;
			this.infraBindingNavigator1.BindingSource = this.bdsFunkcjeJez;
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
			this.infraBindingNavigator1.Location = new System.Drawing.Point(3, 25);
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
			this.bindingNavigatorPositionItem.Name = "bindingNavigatorPositionItem";
			this.bindingNavigatorPositionItem.Size = new System.Drawing.Size(50, 21);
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
			// tlsJezyki
			// 
			this.tlsJezyki.Dock = System.Windows.Forms.DockStyle.None;
			this.tlsJezyki.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.cmbJezyki,
				this.btnJezyki});
			this.tlsJezyki.Location = new System.Drawing.Point(38, 50);
			this.tlsJezyki.Name = "tlsJezyki";
			this.tlsJezyki.Size = new System.Drawing.Size(112, 25);
			this.tlsJezyki.TabIndex = 2;
			// 
			// cmbJezyki
			// 
			this.cmbJezyki.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbJezyki.Name = "cmbJezyki";
			this.cmbJezyki.Size = new System.Drawing.Size(75, 25);
			this.cmbJezyki.ToolTipText = "Wybierz język tłumaczenia";
			this.cmbJezyki.SelectedIndexChanged += new System.EventHandler(this.cmbJezyki_SelectedIndexChanged);
			// 
			// btnJezyki
			// 
			this.btnJezyki.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.btnJezyki.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnJezyki.Name = "btnJezyki";
			this.btnJezyki.Size = new System.Drawing.Size(23, 22);
			this.btnJezyki.Text = "...";
			this.btnJezyki.ToolTipText = "Otwórz słównik języków";
			this.btnJezyki.Click += new System.EventHandler(this.btnJezyki_Click);
			// 
			// bdsJezyki
			// 
			this.bdsJezyki.DataMember = "XJezyki";
			this.bdsJezyki.DataSource = this.dsxJezyki;
			// 
			// dsxJezyki
			// 
			this.dsxJezyki.DataSetName = "DSXJezyki";
			this.dsxJezyki.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
			// 
			// FrmTlumaczKolumny
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(847, 503);
			this.Controls.Add(this.toolStripContainer1);
			this.Name = "FrmTlumaczKolumny";
			this.Text = "FrmTlumaczKolumny";
			this.Load += new System.EventHandler(this.FrmTlumaczKolumny_Load);
			this.stsStatus.ResumeLayout(false);
			this.stsStatus.PerformLayout();
			this.toolStripContainer1.BottomToolStripPanel.ResumeLayout(false);
			this.toolStripContainer1.BottomToolStripPanel.PerformLayout();
			this.toolStripContainer1.ContentPanel.ResumeLayout(false);
			this.toolStripContainer1.TopToolStripPanel.ResumeLayout(false);
			this.toolStripContainer1.TopToolStripPanel.PerformLayout();
			this.toolStripContainer1.ResumeLayout(false);
			this.toolStripContainer1.PerformLayout();
			this.pnlFunkcjeJezyki.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dgFunkcjeJez)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.bdsFunkcjeJez)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dsTlumacz)).EndInit();
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			this.pnlWybierzSymbolWydruku.ResumeLayout(false);
			this.pnlWybierzSymbolWydruku.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.infraBindingNavigator1)).EndInit();
			this.infraBindingNavigator1.ResumeLayout(false);
			this.infraBindingNavigator1.PerformLayout();
			this.tlsJezyki.ResumeLayout(false);
			this.tlsJezyki.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.bdsJezyki)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dsxJezyki)).EndInit();
			this.ResumeLayout(false);
		}

		#endregion
	}
}
