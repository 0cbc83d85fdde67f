/*
 * Modal dialog for changing the day kind of one calendar day. OtworzOkno takes the day record and
 * its norm period, builds the day-kind list (with the holiday's kind for a holiday) and shows the
 * form; picking a kind starting with 'S' shows the holiday name. On OK the choice, a
 * user-modification marker and the nominal hours go into the record, which the constructor's
 * controller stores in its dataset and saves for that single date.
 */
namespace Infra.GarmeTor.XKP.Kalendarze.KPSlKalendarze {
	using System;
	using System.Windows.Forms;
	using Infra;
	using Infra.Parametry;
	using Infra.Bazy;
	using Infra.Narzedzia;
	using Infra.Formy;
	using Infra.Standardy;
	using Infra.GarmeTor.XKP.Pomocnicze;
	using Infra.GarmeTor.XKP.StrukturyDanychKP;
	using Infra.GarmeTor.XKPSlowniki;

	public class KPKalenDatyEdycja:Form {
		#region zmienne
		/// <summary>
		/// Supplies the holiday table and stores and saves the edited day; only the constructor
		/// that takes it sets it.
		/// </summary>
		private readonly CtrlKPKalendarze		refCtrlKPKalendarze;
		private readonly string					NazwaObiektuEdycji = "DZIEŃ KALENDARZA";
		/// <summary>
		/// Holiday found for the edited date, or null when the day's norm kind is not a holiday.
		/// </summary>
		private XSwieta							swieto;
		private RodzajDniaList					rodzajdnialist;
		private KPKalenDaty						refKPKalenDaty;
		private KPKalenNorOkres					refKPKalenNorOkres;

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Panel panelButtons;
		private System.Windows.Forms.Button buttonOK;
		private System.Windows.Forms.Button buttonAnuluj;
		private Infra.Formy.InfraFormExtender infraFormExtender;
		private System.Windows.Forms.ToolTip tooltip;
		private System.Windows.Forms.GroupBox groupboxSwieto;
		private System.Windows.Forms.Label opisswietaLabel;
		private System.Windows.Forms.TextBox nazwaswietaText;
		private System.Windows.Forms.GroupBox groupboxData;
		private System.Windows.Forms.GroupBox groupboxRodzajDnia;
		private Infra.Formy.InfraCombo rodzajdniaCombo;
		private Infra.Formy.InfraDateEdit dataInfraDate;
		#endregion

		public KPKalenDatyEdycja() {
			InitializeComponent();
		}

		public KPKalenDatyEdycja(CtrlKPKalendarze ctrlkpkalendarze) {
			InitializeComponent();
			Text						= "Edycja wybranego dnia kalendarza.";
			refCtrlKPKalendarze			= ctrlkpkalendarze;
			#region zdarzenia
			buttonOK.Click += new System.EventHandler(buttonOK_Click);
			this.rodzajdniaCombo.SelectedValueChanged += new System.EventHandler(this.rodzajdniaCombo_SelectedValueChanged);
			#endregion
			this.infraFormExtender.ExtendForm();
		}

		private void rodzajdniaCombo_SelectedValueChanged(object sender, EventArgs e) {
		// Null or empty values, which can appear while the combo is rebound, change nothing.
		if (rodzajdniaCombo.SelectedValue == null || rodzajdniaCombo.SelectedValue.ToString().Length < 1)
			return;

		if (rodzajdniaCombo.SelectedValue.ToString()[0] == 'S') {
			// With no holiday loaded, an 'S' choice leaves the group box as it was.
			if (swieto != null) {
				this.nazwaswietaText.Text		= swieto.nazwaSwieta;
				this.opisswietaLabel.Text		= (swieto.obnizaWymCZP ? "obiża wymiar czasu pracy" : "");
				this.groupboxSwieto.Visible		= true;
			}
		} else {
			this.nazwaswietaText.Text			= "";
			this.opisswietaLabel.Text			= "";
			this.groupboxSwieto.Visible			= false;
		}
	}

		#region metody

		private void buttonOK_Click(object sender, EventArgs e) {
			if (!InfraFormExtender.Validate(this)) return;

			if (rodzajdniaCombo.SelectedValue == null) {
				Close();
				return;
			}

			refKPKalenDaty.rodzajDnia			= rodzajdniaCombo.SelectedValue.ToString();
			refKPKalenDaty.typZapisu			= TypZapisu.ModyfUzytk.Symbol[0];

			// Only a working day with a known norm period gets the daily norm for its weekday;
			// every other kind, or a missing period, gets zero hours.
			if (refKPKalenDaty.rodzajDnia == RodzajDnia.Roboczy.Symbol && refKPKalenNorOkres != null) {
				refKPKalenDaty.godzNom			= refKPKalenNorOkres.NormaDobowa_DzienTygodnia(XKPDate.DzienTygodnia(refKPKalenDaty.dataDD));
			} else {
				refKPKalenDaty.godzNom			= 0;
			}

			refCtrlKPKalendarze.ZapamietanieDanychDataSet(refKPKalenDaty);
			// The save covers a range from the day to itself; on failure a message is shown and
			// the dialog stays open.
			if (refCtrlKPKalendarze.ZapisanieKPKalenDatyDoBazy(refKPKalenDaty.nrKal, refKPKalenDaty.dataDD, refKPKalenDaty.dataDD)) {
				Close();
				return;
			}

			OknaDialogowe.AsteriskSzablon(KomunikatyGARMETOR.XKP.XKP020(NazwaObiektuEdycji));
		}

		public void OtworzOkno(KPKalenDaty kpkalendaty, KPKalenNorOkres kpkalennorokres, System.Windows.Forms.IWin32Window owner) {
			if (kpkalendaty == null){
				OknaDialogowe.AsteriskSzablon(KomunikatyGARMETOR.XKP.XKP027(NazwaObiektuEdycji));
				return;
			}

			refKPKalenDaty			= kpkalendaty;
			refKPKalenNorOkres		= kpkalennorokres;

			// The handler is detached while the selection is cleared, so clearing does not touch
			// the holiday box.
			rodzajdniaCombo.SelectedValueChanged	-= new System.EventHandler(this.rodzajdniaCombo_SelectedValueChanged);
			rodzajdniaCombo.SelectedIndex			= -1;
			rodzajdniaCombo.SelectedValueChanged	+= new System.EventHandler(this.rodzajdniaCombo_SelectedValueChanged);

			this.rodzajdnialist						= RodzajDniaList.RodzajDniaListNRW(rodzajdnialist);
			KPKALENDDataSet.XSwietaRow daneswieta	= refCtrlKPKalendarze.RefKPKALENDDataSet.XSwieta.FindByDataDD(kpkalendaty.dataDD);
			if (daneswieta != null && kpkalendaty.rodzajDniaNorma.Length >= 1 && kpkalendaty.rodzajDniaNorma[0] == RodzajDnia.Swieto.Symbol[0]) {
				swieto		= XSwieta.DataRow2XSwieta(daneswieta);
				// The holiday's own kind is inserted at position 2, which needs at least two
				// entries already in the list.
				rodzajdnialist.Insert(2, RodzajDnia.RodzajDniaSymbol(swieto.rodzajSwieta));
			} else {
				swieto		= null;
			}
			
			dataInfraDate.Value						= kpkalendaty.dataDD;
			// Unbinding and clearing before setting the new source rebuilds the items; setting
			// SelectedValue afterwards can raise the handler, which fills the holiday box for the
			// stored kind.
			rodzajdniaCombo.DataSource				= null;
			rodzajdniaCombo.Items.Clear();
			rodzajdniaCombo.DataSource				= rodzajdnialist;
			rodzajdniaCombo.DisplayMember			= "Opis";
			rodzajdniaCombo.ValueMember				= "Symbol";
			rodzajdniaCombo.SelectedValue			= kpkalendaty.rodzajDnia;

			ShowDialog(owner);
		}

		#endregion

		#region Windows Form Designer generated code
		protected override void Dispose(bool disposing) {
			if (disposing && components != null) {
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Anuluj is the cancel button with DialogResult Cancel, so it closes the dialog without a
		/// handler; OK is the accept button, so Enter runs buttonOK_Click.
		/// </summary>
		private void InitializeComponent() {
		this.components = new System.ComponentModel.Container();
		this.panelButtons = new System.Windows.Forms.Panel();
		this.buttonOK = new System.Windows.Forms.Button();
		this.infraFormExtender = new Infra.Formy.InfraFormExtender(this.components);
		this.buttonAnuluj = new System.Windows.Forms.Button();
		this.tooltip = new System.Windows.Forms.ToolTip(this.components);
		this.groupboxSwieto = new System.Windows.Forms.GroupBox();
		this.opisswietaLabel = new System.Windows.Forms.Label();
		this.nazwaswietaText = new System.Windows.Forms.TextBox();
		this.groupboxData = new System.Windows.Forms.GroupBox();
		this.dataInfraDate = new Infra.Formy.InfraDateEdit();
		this.groupboxRodzajDnia = new System.Windows.Forms.GroupBox();
		this.rodzajdniaCombo = new Infra.Formy.InfraCombo();
		this.panelButtons.SuspendLayout();
		this.groupboxSwieto.SuspendLayout();
		this.groupboxData.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(this.dataInfraDate)).BeginInit();
		this.groupboxRodzajDnia.SuspendLayout();
		this.SuspendLayout();
		// 
		// panelButtons
		// 
		this.panelButtons.Controls.Add(this.buttonOK);
		this.panelButtons.Controls.Add(this.infraFormExtender);
		this.panelButtons.Controls.Add(this.buttonAnuluj);
		this.panelButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
		this.panelButtons.Location = new System.Drawing.Point(8, 185);
		this.panelButtons.Name = "panelButtons";
		this.panelButtons.Size = new System.Drawing.Size(314, 33);
		this.panelButtons.TabIndex = 0;
		// 
		// buttonOK
		// 
		this.buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
		this.buttonOK.Location = new System.Drawing.Point(155, 6);
		this.buttonOK.Name = "buttonOK";
		this.buttonOK.Size = new System.Drawing.Size(75, 23);
		this.buttonOK.TabIndex = 1;
		this.buttonOK.Text = "&OK";
		this.buttonOK.UseVisualStyleBackColor = true;
		// 
		// infraFormExtender
		// 
		this.infraFormExtender.Location = new System.Drawing.Point(3, 6);
		this.infraFormExtender.Name = "infraFormExtender";
		this.infraFormExtender.Size = new System.Drawing.Size(223, 16);
		this.infraFormExtender.SupressKeyEvents = false;
		this.infraFormExtender.TabIndex = 3;
		this.infraFormExtender.TabStop = false;
		// 
		// buttonAnuluj
		// 
		this.buttonAnuluj.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
		this.buttonAnuluj.DialogResult = System.Windows.Forms.DialogResult.Cancel;
		this.buttonAnuluj.Location = new System.Drawing.Point(236, 6);
		this.buttonAnuluj.Name = "buttonAnuluj";
		this.buttonAnuluj.Size = new System.Drawing.Size(75, 23);
		this.buttonAnuluj.TabIndex = 2;
		this.buttonAnuluj.Text = "Anuluj";
		this.buttonAnuluj.UseVisualStyleBackColor = true;
		// 
		// groupboxSwieto
		// 
		this.groupboxSwieto.Controls.Add(this.opisswietaLabel);
		this.groupboxSwieto.Controls.Add(this.nazwaswietaText);
		this.groupboxSwieto.Dock = System.Windows.Forms.DockStyle.Bottom;
		this.groupboxSwieto.Location = new System.Drawing.Point(8, 112);
		this.groupboxSwieto.Name = "groupboxSwieto";
		this.groupboxSwieto.Padding = new System.Windows.Forms.Padding(3, 8, 3, 3);
		this.groupboxSwieto.Size = new System.Drawing.Size(314, 73);
		this.groupboxSwieto.TabIndex = 2;
		this.groupboxSwieto.TabStop = false;
		this.groupboxSwieto.Text = "nazwa święta";
		// 
		// opisswietaLabel
		// 
		this.opisswietaLabel.AutoSize = true;
		this.opisswietaLabel.Location = new System.Drawing.Point(6, 44);
		this.opisswietaLabel.Name = "opisswietaLabel";
		this.opisswietaLabel.Size = new System.Drawing.Size(82, 13);
		this.opisswietaLabel.TabIndex = 1;
		this.opisswietaLabel.Text = "opisswietaLabel";
		// 
		// nazwaswietaText
		// 
		this.nazwaswietaText.Dock = System.Windows.Forms.DockStyle.Top;
		this.nazwaswietaText.Location = new System.Drawing.Point(3, 21);
		this.nazwaswietaText.Name = "nazwaswietaText";
		this.nazwaswietaText.ReadOnly = true;
		this.nazwaswietaText.Size = new System.Drawing.Size(308, 20);
		this.nazwaswietaText.TabIndex = 0;
		// 
		// groupboxData
		// 
		this.groupboxData.Controls.Add(this.dataInfraDate);
		this.groupboxData.Dock = System.Windows.Forms.DockStyle.Top;
		this.groupboxData.Location = new System.Drawing.Point(8, 8);
		this.groupboxData.Name = "groupboxData";
		this.groupboxData.Size = new System.Drawing.Size(314, 55);
		this.groupboxData.TabIndex = 3;
		this.groupboxData.TabStop = false;
		this.groupboxData.Text = "dzień kalendarza wybrany do edycji ";
		// 
		// dataInfraDate
		// 
		this.dataInfraDate._NazwaPola = "";
		this.dataInfraDate._Wymagane = true;
		this.dataInfraDate.Calendar.UIStrings.Content = new string[] { "&Clear:&Wyczyść", "&Today:&Dziś" };
		this.dataInfraDate.EmptyAsNull = true;
		this.dataInfraDate.FormatType = C1.Win.C1Input.FormatTypeEnum.LongDate;
		this.dataInfraDate.Location = new System.Drawing.Point(81, 23);
		this.dataInfraDate.Name = "dataInfraDate";
		this.dataInfraDate.ReadOnly = true;
		this.dataInfraDate.Size = new System.Drawing.Size(153, 20);
		this.dataInfraDate.TabIndex = 0;
		this.dataInfraDate.Tag = null;
		this.dataInfraDate.VisibleButtons = ((C1.Win.C1Input.DropDownControlButtonFlags)(C1.Win.C1Input.DropDownControlButtonFlags.None));
		// 
		// groupboxRodzajDnia
		// 
		this.groupboxRodzajDnia.Controls.Add(this.rodzajdniaCombo);
		this.groupboxRodzajDnia.Dock = System.Windows.Forms.DockStyle.Fill;
		this.groupboxRodzajDnia.Location = new System.Drawing.Point(8, 63);
		this.groupboxRodzajDnia.Name = "groupboxRodzajDnia";
		this.groupboxRodzajDnia.Padding = new System.Windows.Forms.Padding(3, 8, 3, 3);
		this.groupboxRodzajDnia.Size = new System.Drawing.Size(314, 49);
		this.groupboxRodzajDnia.TabIndex = 4;
		this.groupboxRodzajDnia.TabStop = false;
		this.groupboxRodzajDnia.Text = "rodzaj dnia";
		// 
		// rodzajdniaCombo
		// 
		this.rodzajdniaCombo._NazwaPola = "";
		this.rodzajdniaCombo._PierwszaWartosc = -1;
		this.rodzajdniaCombo._Wymagane = false;
		this.rodzajdniaCombo.Dock = System.Windows.Forms.DockStyle.Top;
		this.rodzajdniaCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		this.rodzajdniaCombo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
		this.rodzajdniaCombo.FormattingEnabled = true;
		this.rodzajdniaCombo.Location = new System.Drawing.Point(3, 21);
		this.rodzajdniaCombo.Name = "rodzajdniaCombo";
		this.rodzajdniaCombo.NullText = null;
		this.rodzajdniaCombo.ReadOnlyBackColor = System.Drawing.SystemColors.Control;
		this.rodzajdniaCombo.ReadOnlyForeColor = System.Drawing.SystemColors.WindowText;
		this.rodzajdniaCombo.Size = new System.Drawing.Size(308, 21);
		this.rodzajdniaCombo.TabIndex = 0;
		// 
		// KPKalenDatyEdycja
		// 
		this.AcceptButton = this.buttonOK;
		this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.CancelButton = this.buttonAnuluj;
		this.ClientSize = new System.Drawing.Size(330, 226);
		this.Controls.Add(this.groupboxRodzajDnia);
		this.Controls.Add(this.groupboxData);
		this.Controls.Add(this.groupboxSwieto);
		this.Controls.Add(this.panelButtons);
		this.MaximizeBox = false;
		this.MinimizeBox = false;
		this.Name = "KPKalenDatyEdycja";
		this.Padding = new System.Windows.Forms.Padding(8);
		this.Text = "KPKalenDatyEdycja";
		this.panelButtons.ResumeLayout(false);
		this.groupboxSwieto.ResumeLayout(false);
		this.groupboxSwieto.PerformLayout();
		this.groupboxData.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)(this.dataInfraDate)).EndInit();
		this.groupboxRodzajDnia.ResumeLayout(false);
		this.ResumeLayout(false);

		}
		#endregion
	}
}
