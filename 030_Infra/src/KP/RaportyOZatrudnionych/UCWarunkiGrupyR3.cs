/*
 * A WinForms control that gathers report filters about length of service: the kind of service
 * period, a range of years worked, a range of dates when working hours changed, and a range of
 * first-hire dates. On Load it hides each table row whose question number is not in
 * LpPytanDoPokazania. If every row is hidden, it also hides the group box. DajWartosci then copies
 * each visible, tagged input into warunki.WarunkiZPytan, keyed by its tag. Set LpPytanDoPokazania
 * before Load; a null there counts as empty, which hides every row.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Infra.Bezpieczenstwo;
using Infra.Formy;
using Infra.Standardy;
using Infra.Typy;
using Infra.GarmeTor;
using Infra.GarmeTor.XKPSlowniki;

namespace Infra.KP.RaportyOZatrudnionych
{
	using Narzedzia = Infra.Formy.Narzedzia;
	public class UCWarunkiGrupyR3 : UserControl
	{
		public UCWarunkiGrupyR3()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Lista numerów LP pytań, które użytkownik może wybrać.
		/// </summary>
		public int[] LpPytanDoPokazania { get; set; }

		/// <summary>
		/// Uprawnienia użytkownika
		/// </summary>
		public Uprawnienia Uprawnienia { get; set; }

		/// <summary>
		/// Reads only controls that are visible and carry a string tag, so labels and rows hidden
		/// on Load add nothing. An empty input is stored as string.Empty. Once the group box is
		/// hidden, its children are not visible either, so nothing is added.
		/// </summary>
		public void DajWartosci(WarunkiWydruku warunki)
		{
			foreach (Control kontrolka in tblKontrolki.Controls)
			{
				if (kontrolka.Visible && kontrolka.Tag is string)
				{
					string nrPytania = (string)kontrolka.Tag;
					string klucz = string.Empty;

					if (kontrolka is InfraDateEdit)
					{
						InfraDateEdit ideData = (InfraDateEdit)kontrolka;
						// The invariant short-date pattern keeps the key independent of the user's
						// regional settings.
						if (!ideData.ValueIsDbNull) { klucz = ideData.Value.ToString("d", System.Globalization.CultureInfo.InvariantCulture); }
					}
					else if (kontrolka is InfraNumericEdit)
					{
						InfraNumericEdit numLiczbLat = (InfraNumericEdit)kontrolka;
						// For example, 12 years becomes "12" with no grouping or decimal
						// separator.
						if (!numLiczbLat.ValueIsDbNull) { klucz = ((decimal)numLiczbLat.Value).ToString(System.Globalization.CultureInfo.InvariantCulture); }
					}
					else if (kontrolka is ProstySlownikKontrolka)
					{
						klucz = ((ProstySlownikKontrolka)kontrolka).Text;
					}
					else if (kontrolka is InfraCheckBoxComboBoxEx)
					{
						InfraCheckBoxComboBoxEx cmbRodzajUmowy = (InfraCheckBoxComboBoxEx)kontrolka;
						// Codes of all checked items are joined with newlines, one code per line.
						if (cmbRodzajUmowy._CheckedItems != null && cmbRodzajUmowy._CheckedItems.Length > 0)
						{
							IEnumerable<string> kody = cmbRodzajUmowy._CheckedItems.Cast<KodOpis>().Select(w => w.Kod);
							klucz = string.Join(Environment.NewLine, kody);
						}
					}
					else if (kontrolka is InfraCombo)
					{
						InfraCombo cmbTakNie = (InfraCombo)kontrolka;
						if (cmbTakNie.SelectedValue != null) { klucz = cmbTakNie.SelectedValue.ToString(); }
					}
					else if (kontrolka is CheckBox)
					{
						klucz = ((CheckBox)kontrolka).Checked.ToString(System.Globalization.CultureInfo.InvariantCulture);
					}
					else
					{
						klucz = kontrolka.Text;
					}

					warunki.WarunkiZPytan.Add(nrPytania, klucz);
				}
			}
		}

		private void UkryjPytania()
		{
			int wierszeUkryte = 0;
			for (int i = 0; i < tblKontrolki.RowCount; i++)
			{
				bool zostawic = true;

				// Column 1 holds the first input of each row, so its tag decides the whole row.
				Control kontrolka = tblKontrolki.GetControlFromPosition(1, i);
				if (kontrolka != null && kontrolka.Tag is string)
				{
					string tagFV = (string)kontrolka.Tag;
					// For "R3_203_Od" the last '_' is at 6, which gives Substring(3, 3) = "203".
					// For "R3_201" the last '_' is at 2, below 3, so idx becomes the length 6 and
					// the number is "201".
					if (tagFV.Length > 3)
					{
						int idx = tagFV.LastIndexOf('_');
						idx = idx < 3 ? tagFV.Length : idx;
						int wyn;
						if (int.TryParse(tagFV.Substring(3, idx - 3), out wyn) && LpPytanDoPokazania.Contains(wyn))
						{
							zostawic = false;
						}
					}
				}

				if (zostawic)
				{
					wierszeUkryte++;
					UkryjWierszPytan(i);
				}
			}
			// Here RowStyles has 4 entries, matching RowCount, so the box hides only when all four
			// rows are hidden.
			if (wierszeUkryte == tblKontrolki.RowStyles.Count)
			{
				groupBox1.Visible = false;
			}
		}

		/// <summary>
		/// Disables as well as hides every cell in the row, including labels and the "do:" caption.
		/// </summary>
		private void UkryjWierszPytan(int wiersz)
		{
			for (int i = 0; i < tblKontrolki.ColumnCount; i++)
			{
				Control kontrolka = tblKontrolki.GetControlFromPosition(i, wiersz);
				if (kontrolka != null)
				{
					kontrolka.Visible = false;
					kontrolka.Enabled = false;
				}
			}
		}

		private bool czyZaladowane = false;

		private void UCWarunkiGrupyR3_Load(object sender, EventArgs e)
		{
			// Skips hiding in the designer so every row stays editable there.
			if (Narzedzia.DesignMode) { return; }

			if (LpPytanDoPokazania == null) { LpPytanDoPokazania = new int[0]; }

			try 
			{
				// A failure is only logged to debug output, so any rows not yet processed stay
				// visible.
				UkryjPytania();
			}
			catch (Exception ex)
			{
				KonsolaBledow.WypiszBladNaDebug(System.Reflection.MethodInfo.GetCurrentMethod().Name, ex);
			}

			czyZaladowane = true;
		}

		/// <summary>
		/// Checks only when both ends are filled; a lower bound above the upper one blocks with a
		/// critical error.
		/// </summary>
		private void numLatDo__CustomValidation(object sender, CustomValidationEventArgs e)
		{
			if (!numLatOd.ValueIsDbNull && !numLatDo.ValueIsDbNull && (decimal)numLatOd.Value > (decimal)numLatDo.Value)
			{
				e.CriticalError = true;
				e.ErrorMessage = "Przedział lat niepoprawny";
			}
		}

		private void ideZmianaWymiaruDo__CustomValidation(object sender, CustomValidationEventArgs e)
		{
			if (!ideZmianaWymiaruOd.ValueIsDbNull && !ideZmianaWymiaruDo.ValueIsDbNull && ideZmianaWymiaruOd.Value > ideZmianaWymiaruDo.Value)
			{
				e.CriticalError = true;
				e.ErrorMessage = "Przedział dat urodzenia niepoprawny";
			}
		}

		private void idePierwszeZatrudnienieDo__CustomValidation(object sender, CustomValidationEventArgs e)
		{
			if (!idePierwszeZatrudnienieOd.ValueIsDbNull && !idePierwszeZatrudnienieDo.ValueIsDbNull && idePierwszeZatrudnienieOd.Value > idePierwszeZatrudnienieDo.Value)
			{
				e.CriticalError = true;
				e.ErrorMessage = "Przedział dat urodzenia niepoprawny";
			}
		}

		/// <summary>
		/// Typed text is used as the dialog's starting record only if it parses as an integer and
		/// that header exists. If the dialog returns null, the text is left unchanged.
		/// </summary>
		private void pskRodzajStazu_OnSzukajClick(object sender, EventArgs args)
		{
			string txt = pskRodzajStazu.Text;
			int? id = null;
			int numerAwaryjny = 0;
			if (int.TryParse(txt, out numerAwaryjny) && KPStazNaglowki.CzyIstnieje(numerAwaryjny)) { id = numerAwaryjny; }
			KPStazNaglowki stazPracy = CtrlKPSlStaz.DajUchwyt(Uprawnienia).WywolanieSlownikPomoc(CntrlXOkresy.okresFirmy.okresO, this.FindForm(), id);
			if (stazPracy != null)
			{
				pskRodzajStazu.Text = stazPracy.rodzStazu.ToString();
			}
		}

		private IContainer components = null;
		private TableLayoutPanel tblKontrolki;
		private Label label1;
		private Label label2;
		private Label label3;
		private Label label4;
		private Label label18;
		private InfraDateEdit ideZmianaWymiaruOd;
		private InfraDateEdit ideZmianaWymiaruDo;
		private Label label19;
		private ProstySlownikKontrolka pskRodzajStazu;
		private BindingSource bdsRodzajUmowy;
		private GroupBox groupBox1;
		private InfraDateEdit idePierwszeZatrudnienieOd;
		private InfraDateEdit idePierwszeZatrudnienieDo;
		private InfraNumericEdit numLatOd;
		private InfraNumericEdit numLatDo;
		private Label label5;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// The Tag values set here are the keys DajWartosci writes and the numbers UkryjPytania
		/// parses, so changing a tag changes both.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCWarunkiGrupyR3));
			this.tblKontrolki = new System.Windows.Forms.TableLayoutPanel();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.label18 = new System.Windows.Forms.Label();
			this.ideZmianaWymiaruOd = new Infra.Formy.InfraDateEdit();
			this.ideZmianaWymiaruDo = new Infra.Formy.InfraDateEdit();
			this.label19 = new System.Windows.Forms.Label();
			this.idePierwszeZatrudnienieOd = new Infra.Formy.InfraDateEdit();
			this.idePierwszeZatrudnienieDo = new Infra.Formy.InfraDateEdit();
			this.pskRodzajStazu = new Infra.Formy.ProstySlownikKontrolka();
			this.numLatOd = new Infra.Formy.InfraNumericEdit();
			this.numLatDo = new Infra.Formy.InfraNumericEdit();
			this.label5 = new System.Windows.Forms.Label();
			this.bdsRodzajUmowy = new System.Windows.Forms.BindingSource(this.components);
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.tblKontrolki.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ideZmianaWymiaruOd)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ideZmianaWymiaruDo)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.idePierwszeZatrudnienieOd)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.idePierwszeZatrudnienieDo)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numLatOd)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numLatDo)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.bdsRodzajUmowy)).BeginInit();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// tblKontrolki
			// 
			this.tblKontrolki.AutoSize = true;
			this.tblKontrolki.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.tblKontrolki.ColumnCount = 5;
			this.tblKontrolki.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tblKontrolki.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tblKontrolki.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tblKontrolki.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tblKontrolki.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 24F));
			this.tblKontrolki.Controls.Add(this.label1, 0, 0);
			this.tblKontrolki.Controls.Add(this.label2, 0, 1);
			this.tblKontrolki.Controls.Add(this.label3, 0, 2);
			this.tblKontrolki.Controls.Add(this.label4, 0, 3);
			this.tblKontrolki.Controls.Add(this.label18, 2, 2);
			this.tblKontrolki.Controls.Add(this.ideZmianaWymiaruOd, 1, 2);
			this.tblKontrolki.Controls.Add(this.ideZmianaWymiaruDo, 3, 2);
			this.tblKontrolki.Controls.Add(this.label19, 2, 3);
			this.tblKontrolki.Controls.Add(this.idePierwszeZatrudnienieOd, 1, 3);
			this.tblKontrolki.Controls.Add(this.idePierwszeZatrudnienieDo, 3, 3);
			this.tblKontrolki.Controls.Add(this.pskRodzajStazu, 1, 0);
			this.tblKontrolki.Controls.Add(this.numLatOd, 1, 1);
			this.tblKontrolki.Controls.Add(this.numLatDo, 3, 1);
			this.tblKontrolki.Controls.Add(this.label5, 2, 1);
			this.tblKontrolki.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tblKontrolki.Location = new System.Drawing.Point(3, 16);
			this.tblKontrolki.Name = "tblKontrolki";
			this.tblKontrolki.RowCount = 4;
			this.tblKontrolki.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tblKontrolki.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tblKontrolki.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tblKontrolki.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tblKontrolki.Size = new System.Drawing.Size(674, 96);
			this.tblKontrolki.TabIndex = 0;
			// 
			// label1
			// 
			this.label1.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(3, 6);
			this.label1.Margin = new System.Windows.Forms.Padding(3, 6, 3, 6);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(100, 13);
			this.label1.TabIndex = 0;
			this.label1.Text = "Rodzaj stażu pracy:";
			// 
			// label2
			// 
			this.label2.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(3, 29);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(97, 13);
			this.label2.TabIndex = 2;
			this.label2.Text = "Przedział lat pracy:";
			// 
			// label3
			// 
			this.label3.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(3, 52);
			this.label3.Margin = new System.Windows.Forms.Padding(3, 6, 3, 6);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(148, 13);
			this.label3.TabIndex = 6;
			this.label3.Text = "Przedział dat zmiany wymiaru:";
			// 
			// label4
			// 
			this.label4.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(3, 77);
			this.label4.Margin = new System.Windows.Forms.Padding(3, 6, 3, 6);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(272, 13);
			this.label4.TabIndex = 10;
			this.label4.Text = "Przedział dat pierwszego zatr. u obecnego pracodawcy:";
			// 
			// label18
			// 
			this.label18.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.label18.AutoSize = true;
			this.label18.Location = new System.Drawing.Point(453, 52);
			this.label18.Name = "label18";
			this.label18.Size = new System.Drawing.Size(22, 13);
			this.label18.TabIndex = 8;
			this.label18.Text = "do:";
			// 
			// ideZmianaWymiaruOd
			// 
			this.ideZmianaWymiaruOd._NazwaPola = "Przedział dat zmiany wymiaru - od";
			this.ideZmianaWymiaruOd._Wymagane = false;
			this.ideZmianaWymiaruOd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.ideZmianaWymiaruOd.ButtonImages.DropImage = ((System.Drawing.Image)(resources.GetObject("resource.DropImage")));
			this.ideZmianaWymiaruOd.ButtonImages.ModalImage = ((System.Drawing.Image)(resources.GetObject("resource.ModalImage")));
			this.ideZmianaWymiaruOd.Calendar.UIStrings.Content = new string[] {
				"&Clear:&Wyczyść",
				"&Today:&Dziś"};
			this.ideZmianaWymiaruOd.EmptyAsNull = true;
			this.ideZmianaWymiaruOd.FormatType = (C1.Win.C1Input.FormatTypeEnum)18;
			this.ideZmianaWymiaruOd.Location = new System.Drawing.Point(278, 48);
			this.ideZmianaWymiaruOd.Name = "ideZmianaWymiaruOd";
			this.ideZmianaWymiaruOd.Size = new System.Drawing.Size(172, 20);
			this.ideZmianaWymiaruOd.TabIndex = 7;
			this.ideZmianaWymiaruOd.Tag = "R3_203_Od";
			// 
			// ideZmianaWymiaruDo
			// 
			this.ideZmianaWymiaruDo._NazwaPola = "Przedział dat zmiany wymiaru - do";
			this.ideZmianaWymiaruDo._Wymagane = false;
			this.ideZmianaWymiaruDo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.ideZmianaWymiaruDo.ButtonImages.DropImage = ((System.Drawing.Image)(resources.GetObject("resource.DropImage1")));
			this.ideZmianaWymiaruDo.ButtonImages.ModalImage = ((System.Drawing.Image)(resources.GetObject("resource.ModalImage1")));
			this.ideZmianaWymiaruDo.Calendar.UIStrings.Content = new string[] {
				"&Clear:&Wyczyść",
				"&Today:&Dziś"};
			this.ideZmianaWymiaruDo.EmptyAsNull = true;
			this.ideZmianaWymiaruDo.FormatType = (C1.Win.C1Input.FormatTypeEnum)18;
			this.ideZmianaWymiaruDo.Location = new System.Drawing.Point(478, 48);
			this.ideZmianaWymiaruDo.Name = "ideZmianaWymiaruDo";
			this.ideZmianaWymiaruDo.Size = new System.Drawing.Size(172, 20);
			this.ideZmianaWymiaruDo.TabIndex = 9;
			this.ideZmianaWymiaruDo.Tag = "R3_203_Do";
			this.ideZmianaWymiaruDo._CustomValidation += new Infra.Formy.ValidateControl(this.ideZmianaWymiaruDo__CustomValidation);
			// 
			// label19
			// 
			this.label19.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.label19.AutoSize = true;
			this.label19.Location = new System.Drawing.Point(453, 77);
			this.label19.Name = "label19";
			this.label19.Size = new System.Drawing.Size(22, 13);
			this.label19.TabIndex = 12;
			this.label19.Text = "do:";
			// 
			// idePierwszeZatrudnienieOd
			// 
			this.idePierwszeZatrudnienieOd._NazwaPola = "Przedział dat pierwszego zatr. u obecnego pracodawcy - od";
			this.idePierwszeZatrudnienieOd._Wymagane = false;
			this.idePierwszeZatrudnienieOd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.idePierwszeZatrudnienieOd.ButtonImages.DropImage = ((System.Drawing.Image)(resources.GetObject("resource.DropImage2")));
			this.idePierwszeZatrudnienieOd.ButtonImages.ModalImage = ((System.Drawing.Image)(resources.GetObject("resource.ModalImage2")));
			this.idePierwszeZatrudnienieOd.Calendar.UIStrings.Content = new string[] {
				"&Clear:&Wyczyść",
				"&Today:&Dziś"};
			this.idePierwszeZatrudnienieOd.EmptyAsNull = true;
			this.idePierwszeZatrudnienieOd.FormatType = (C1.Win.C1Input.FormatTypeEnum)18;
			this.idePierwszeZatrudnienieOd.Location = new System.Drawing.Point(278, 73);
			this.idePierwszeZatrudnienieOd.Name = "idePierwszeZatrudnienieOd";
			this.idePierwszeZatrudnienieOd.Size = new System.Drawing.Size(172, 20);
			this.idePierwszeZatrudnienieOd.TabIndex = 11;
			this.idePierwszeZatrudnienieOd.Tag = "R3_204_Od";
			// 
			// idePierwszeZatrudnienieDo
			// 
			this.idePierwszeZatrudnienieDo._NazwaPola = "Przedział dat pierwszego zatr. u obecnego pracodawcy - do";
			this.idePierwszeZatrudnienieDo._Wymagane = false;
			this.idePierwszeZatrudnienieDo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.idePierwszeZatrudnienieDo.ButtonImages.DropImage = ((System.Drawing.Image)(resources.GetObject("resource.DropImage3")));
			this.idePierwszeZatrudnienieDo.ButtonImages.ModalImage = ((System.Drawing.Image)(resources.GetObject("resource.ModalImage3")));
			this.idePierwszeZatrudnienieDo.Calendar.UIStrings.Content = new string[] {
				"&Clear:&Wyczyść",
				"&Today:&Dziś"};
			this.idePierwszeZatrudnienieDo.EmptyAsNull = true;
			this.idePierwszeZatrudnienieDo.FormatType = (C1.Win.C1Input.FormatTypeEnum)18;
			this.idePierwszeZatrudnienieDo.Location = new System.Drawing.Point(478, 73);
			this.idePierwszeZatrudnienieDo.Name = "idePierwszeZatrudnienieDo";
			this.idePierwszeZatrudnienieDo.Size = new System.Drawing.Size(172, 20);
			this.idePierwszeZatrudnienieDo.TabIndex = 13;
			this.idePierwszeZatrudnienieDo.Tag = "R3_204_Do";
			this.idePierwszeZatrudnienieDo._CustomValidation += new Infra.Formy.ValidateControl(this.idePierwszeZatrudnienieDo__CustomValidation);
			// 
			// pskRodzajStazu
			// 
			this.pskRodzajStazu._MaskaInfra = false;
			this.pskRodzajStazu._NazwaPola = "Rodzaj stazu pracy";
			this.pskRodzajStazu.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.pskRodzajStazu.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
			this.tblKontrolki.SetColumnSpan(this.pskRodzajStazu, 3);
			this.pskRodzajStazu.CzlonPo = "";
			this.pskRodzajStazu.CzlonPrzed = "";
			this.pskRodzajStazu.EditMask = null;
			this.pskRodzajStazu.KlasaDziedzinowa = "Infra.GarmeTor.XKPSlowniki.KPStazNaglowki";
			this.pskRodzajStazu.Location = new System.Drawing.Point(278, 3);
			this.pskRodzajStazu.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
			this.pskRodzajStazu.MaxLength = 32767;
			this.pskRodzajStazu.Name = "pskRodzajStazu";
			this.pskRodzajStazu.NullText = null;
			this.pskRodzajStazu.PlikDLL = "GarmeTor.dll";
			this.pskRodzajStazu.Size = new System.Drawing.Size(372, 20);
			this.pskRodzajStazu.StosunekDlugosci = new decimal(new int[] {
				2,
				0,
				0,
				0});
			this.pskRodzajStazu.StronaBledow = Infra.Formy.StronaWyswietlania.Prawa;
			this.pskRodzajStazu.StronaOpisu = Infra.Formy.StronaWyswietlania.Prawa;
			this.pskRodzajStazu.TabIndex = 1;
			this.pskRodzajStazu.Tag = "R3_201";
			this.pskRodzajStazu.Wartosc = null;
			this.pskRodzajStazu.OnSzukajClick += new Infra.Formy.Szukaj(this.pskRodzajStazu_OnSzukajClick);
			// 
			// numLatOd
			// 
			this.numLatOd._CyfrPoPrzecinku = 0;
			this.numLatOd._CyfrPrzedPrzecinkiem = 2;
			this.numLatOd._NazwaPola = "Przedział lat pracy - od";
			this.numLatOd._Wymagane = false;
			this.numLatOd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.numLatOd.ButtonImages.DropImage = ((System.Drawing.Image)(resources.GetObject("resource.DropImage4")));
			this.numLatOd.CustomFormat = "##";
			this.numLatOd.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
			this.numLatOd.Location = new System.Drawing.Point(278, 26);
			this.numLatOd.Name = "numLatOd";
			this.numLatOd.Size = new System.Drawing.Size(172, 20);
			this.numLatOd.TabIndex = 3;
			this.numLatOd.Tag = "R3_202_Od";
			this.numLatOd.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.UpDown;
			// 
			// numLatDo
			// 
			this.numLatDo._CyfrPoPrzecinku = 0;
			this.numLatDo._CyfrPrzedPrzecinkiem = 2;
			this.numLatDo._NazwaPola = "Przedział lat pracy - do";
			this.numLatDo._Wymagane = false;
			this.numLatDo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.numLatDo.ButtonImages.DropImage = ((System.Drawing.Image)(resources.GetObject("resource.DropImage5")));
			this.numLatDo.CustomFormat = "##";
			this.numLatDo.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
			this.numLatDo.Location = new System.Drawing.Point(478, 26);
			this.numLatDo.Name = "numLatDo";
			this.numLatDo.Size = new System.Drawing.Size(172, 20);
			this.numLatDo.TabIndex = 5;
			this.numLatDo.Tag = "R3_202_Do";
			this.numLatDo.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.UpDown;
			this.numLatDo._CustomValidation += new Infra.Formy.ValidateControl(this.numLatDo__CustomValidation);
			// 
			// label5
			// 
			this.label5.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(453, 29);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(22, 13);
			this.label5.TabIndex = 4;
			this.label5.Text = "do:";
			// 
			// bdsRodzajUmowy
			// 
			this.bdsRodzajUmowy.DataSource = typeof(Infra.Typy.KodOpis);
			// 
			// groupBox1
			// 
			this.groupBox1.AutoSize = true;
			this.groupBox1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.groupBox1.Controls.Add(this.tblKontrolki);
			this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupBox1.Location = new System.Drawing.Point(0, 0);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(680, 115);
			this.groupBox1.TabIndex = 1;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Pytania dotyczące stażu pracy";
			// 
			// UCWarunkiGrupyR3
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoSize = true;
			this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.Controls.Add(this.groupBox1);
			this.Name = "UCWarunkiGrupyR3";
			this.Size = new System.Drawing.Size(680, 115);
			this.Load += new System.EventHandler(this.UCWarunkiGrupyR3_Load);
			this.tblKontrolki.ResumeLayout(false);
			this.tblKontrolki.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.ideZmianaWymiaruOd)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ideZmianaWymiaruDo)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.idePierwszeZatrudnienieOd)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.idePierwszeZatrudnienieDo)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numLatOd)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numLatDo)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.bdsRodzajUmowy)).EndInit();
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
