/*
 * A modal dialog for picking the date range, inside one calendar year, over which cycles of
 * working and free days are generated. OtworzOkno checks the year record and its cycle length,
 * fills the fixed year bounds and the cycle counts, computes the latest end date that closes a
 * whole cycle, and then shows the dialog. Validating either date recomputes that upper bound
 * against the current start date before comparing. OK validates the whole form, passes the year,
 * calendar number and both dates to the controller, then closes. OtworzOkno must run before any
 * recalculation or OK, because those read the year record it stores.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using C1.Win.C1List;
using C1.Win.C1Input;
using Infra;
using Infra.Formy;
using Infra.Standardy;
using Infra.GarmeTor.XKPSlowniki;


namespace Infra.GarmeTor.XKP.Kalendarze.KPSlKalendarze
{
	public class KPKalenCykleGeneruj : System.Windows.Forms.Form
	{
		/// <summary>
		/// Controller that receives the generation request when OK is accepted; it is set only by
		/// the constructor that takes it.
		/// </summary>
		private readonly CtrlKPKalendarze refCtrlKPKalendarze;
		/// <summary>
		/// Year record stored by OtworzOkno; PrzeliczOkresGenerowania and buttonOK_Click
		/// dereference it, so it must be set before either runs.
		/// </summary>
		private KPKalenNorRok refKPKalenNorRok;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Panel panelButtons;
		private System.Windows.Forms.GroupBox groupbox;
		private System.Windows.Forms.Button buttonOK;
		private System.Windows.Forms.Button buttonAnuluj;
		private System.Windows.Forms.Label labelPoczatekOkresu;
		/// <summary>
		/// Read-only upper limit for the end date, rewritten by every recalculation to the last day
		/// of the last full cycle.
		/// </summary>
		private Infra.Formy.InfraDateEdit infradateOgraniczGorne;
		private System.Windows.Forms.Label labelLT;
		private Infra.Formy.InfraDateEdit infradateKoniecOkresu;
		private System.Windows.Forms.Label labelKoniecOkresu;
		/// <summary>
		/// Read-only lower limit for the start date, set to 1 January of the record's year.
		/// </summary>
		private Infra.Formy.InfraDateEdit infradateOgraniczDolne;
		private System.Windows.Forms.Label labelGT;
		private Infra.Formy.InfraDateEdit infradatePoczatekOkresu;
		private System.Windows.Forms.GroupBox groupLine;
		private Infra.Formy.InfraFormExtender infraFormExtender;
		private System.Windows.Forms.Label labelPoczatekOkresuKomentaz;
		private System.Windows.Forms.Label label;
		/// <summary>
		/// Read-only display of the cycle's free days; together with the working days it gives the
		/// cycle length used in the recalculation.
		/// </summary>
		private NumbersTextBox dniwolneNumbers;
		private NumbersTextBox dniroboczeNumbers;
		private System.Windows.Forms.Label labelCykle;
		private System.Windows.Forms.ToolTip tooltip;

		private readonly string NazwaObiektuEdycji = "OKRES GENEROWANIA CYKLI";

		#region warstwa zdarzeniowa (graficzna)
		public KPKalenCykleGeneruj()
		{
			InitializeComponent();
		}
		
		public KPKalenCykleGeneruj(CtrlKPKalendarze ctrlkpkalendarze) : base()
		{
			InitializeComponent();
			this.Text = "Generowanie cykli powtórzeń dni roboczych i wolnych.";
			
			refCtrlKPKalendarze = ctrlkpkalendarze;

			infradatePoczatekOkresu._CustomValidation+=new ValidateControl(this.infradatePoczatekOkresu__CustomValidation);
			infradateKoniecOkresu._CustomValidation+=new ValidateControl(this.infradateKoniecOkresu__CustomValidation);
			buttonOK.Click += new EventHandler(buttonOK_Click);

			infraFormExtender.ExtendForm();
		}
		
		

		private void infradateKoniecOkresu_ValueChanged(object sender, System.EventArgs e)
		{
			PrzeliczOkresGenerowania();
		}
		
		private void infradatePoczatekOkresu_ValueChanged(object sender, System.EventArgs e)
		{
			PrzeliczOkresGenerowania();
		}

		private void buttonOK_Click(object sender, System.EventArgs e)
		{
			// A failed validation leaves the dialog open with both dates unchanged.
			if(!InfraFormExtender.Validate(this))
				return;
			refCtrlKPKalendarze.KPKalenCykleGeneruj(refKPKalenNorRok.rok, refKPKalenNorRok.nrKal, infradatePoczatekOkresu.Value, infradateKoniecOkresu.Value, true);
			Close();
		}
		
		private void infradateKoniecOkresu__CustomValidation(object sender, CustomValidationEventArgs e)
		{
			infradateKoniecOkresu._ClearErrors();
			// Recomputed first so the upper-bound check below uses the bound that matches the
			// current start date.
			PrzeliczOkresGenerowania();
			if(infradateKoniecOkresu.Value > infradateOgraniczGorne.Value)
			{
				e.CriticalError = true;
				e.ErrorMessage = "data końcowa wykracza po za dozwolony okres";
			}
			// Both checks can fail together; the message set last, the range error, is then the
			// one reported.
			if(infradateKoniecOkresu.Value < infradatePoczatekOkresu.Value)
			{
				e.CriticalError = true;
				e.ErrorMessage = "nieprawidłowy okres";
			}
		}

		private void infradatePoczatekOkresu__CustomValidation(object sender, CustomValidationEventArgs e)
		{
			infradatePoczatekOkresu._ClearErrors();
			PrzeliczOkresGenerowania();
			// Only the lower limit is checked here; a start date after the end date is caught by
			// the end-date validation.
			if(infradatePoczatekOkresu.Value < infradateOgraniczDolne.Value)
			{
				e.CriticalError = true;
				e.ErrorMessage = "data początkowa wykracza po za dozwolony okres";
			}
		}
		
		/// <summary>
		/// Sets the upper bound to the last day of the year moved back by the days of an unfinished cycle.
		/// Prefixing "0" makes an empty field parse as 0. A zero cycle length would make DivRem
		/// throw, which OtworzOkno guards against. Example: from 1 Jan to 31 Dec 2023 is 365 days
		/// inclusive. With a cycle of 5+2=7, the remainder is 1, so the bound becomes 30 Dec.
		/// </summary>
		private void PrzeliczOkresGenerowania()
		{
			int powtorzenie = int.Parse("0"+dniroboczeNumbers.Text) + int.Parse("0"+dniwolneNumbers.Text);
			DateTime koniecRoku = new DateTime(refKPKalenNorRok.rok, 12, 31);
			// Days from the start date to the end of the year, inclusive. Example: start 10 Jan
			// 2023 gives 356 days.
			TimeSpan dt = koniecRoku.AddDays(1).Subtract(infradatePoczatekOkresu.Value);
			int reszta;
			// Only the remainder is used and the quotient is discarded. With a 7-day cycle, 356
			// leaves 6, so the bound becomes 25 Dec.
			System.Math.DivRem(dt.Days, powtorzenie, out reszta);
			infradateOgraniczGorne.Value = koniecRoku.Subtract(new TimeSpan(reszta, 0, 0, 0));
		}
		#endregion
		
		#region warstwa merytoryczna
		
		public void OtworzOkno(KPKalenNorRok kpkalennorrok, IWin32Window owner)
		{
			if(kpkalennorrok == null)
			{
				OknaDialogowe.AsteriskSzablon(KomunikatyGARMETOR.XKP.XKP027(this.NazwaObiektuEdycji));
				return;
			}
			
			// A sum below 1 rejects zero-length and negative cycles before any division by the
			// cycle length can happen.
			if(kpkalennorrok.cyklDniRob + kpkalennorrok.cyklDniWolne < 1 )
			{
				OknaDialogowe.AsteriskSzablon(KomunikatyGARMETOR.XKPSlowniki.XKPSL004);
				return;
			}
			
			// Removing the handlers here and adding them back before the dialog is shown keeps a
			// single subscription per field, however many times the window is opened.
			infradatePoczatekOkresu._CustomValidation-=new ValidateControl(this.infradatePoczatekOkresu__CustomValidation);
			infradateKoniecOkresu._CustomValidation-=new ValidateControl(this.infradateKoniecOkresu__CustomValidation);
			refKPKalenNorRok = kpkalennorrok;

			DateTime _dtPoczatek = new DateTime(kpkalennorrok.rok, 1, 1);
			DateTime _dtKoniec = new DateTime(kpkalennorrok.rok, 12, 31);
			infradateOgraniczDolne.Value = _dtPoczatek;
			infradateOgraniczGorne.Value = _dtKoniec;
			infradateKoniecOkresu.Value = _dtKoniec;
			infradatePoczatekOkresu.Value = _dtPoczatek;
			dniroboczeNumbers.Text = refKPKalenNorRok.cyklDniRob.ToString();
			dniwolneNumbers.Text = refKPKalenNorRok.cyklDniWolne.ToString();
			// Must follow the assignments above, because it reads the start date and the cycle
			// counts from the fields just filled.
			PrzeliczOkresGenerowania();
			// The end date defaults to the computed bound, so the proposed range covers whole
			// cycles only.
			infradateKoniecOkresu.Value = infradateOgraniczGorne.Value;
			
			infradatePoczatekOkresu._CustomValidation+=new ValidateControl(this.infradatePoczatekOkresu__CustomValidation);
			infradateKoniecOkresu._CustomValidation+=new ValidateControl(this.infradateKoniecOkresu__CustomValidation);
			// Blocks until the dialog is closed by OK or by the cancel button.
			ShowDialog(owner);
		}
		#endregion
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		
		#region Kod wygenerowany przez projektanta Windows Forms
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
this.components = new System.ComponentModel.Container();
this.panelButtons = new System.Windows.Forms.Panel();
this.infraFormExtender = new Infra.Formy.InfraFormExtender(this.components);
this.buttonOK = new System.Windows.Forms.Button();
this.buttonAnuluj = new System.Windows.Forms.Button();
this.groupbox = new System.Windows.Forms.GroupBox();
this.label = new System.Windows.Forms.Label();
this.dniwolneNumbers = new Infra.Formy.NumbersTextBox();
this.dniroboczeNumbers = new Infra.Formy.NumbersTextBox();
this.labelCykle = new System.Windows.Forms.Label();
this.labelPoczatekOkresuKomentaz = new System.Windows.Forms.Label();
this.groupLine = new System.Windows.Forms.GroupBox();
this.infradateOgraniczGorne = new Infra.Formy.InfraDateEdit();
this.labelLT = new System.Windows.Forms.Label();
this.infradateKoniecOkresu = new Infra.Formy.InfraDateEdit();
this.labelKoniecOkresu = new System.Windows.Forms.Label();
this.infradateOgraniczDolne = new Infra.Formy.InfraDateEdit();
this.labelGT = new System.Windows.Forms.Label();
this.infradatePoczatekOkresu = new Infra.Formy.InfraDateEdit();
this.labelPoczatekOkresu = new System.Windows.Forms.Label();
this.tooltip = new System.Windows.Forms.ToolTip(this.components);
this.panelButtons.SuspendLayout();
this.groupbox.SuspendLayout();
((System.ComponentModel.ISupportInitialize)(this.infradateOgraniczGorne)).BeginInit();
((System.ComponentModel.ISupportInitialize)(this.infradateKoniecOkresu)).BeginInit();
((System.ComponentModel.ISupportInitialize)(this.infradateOgraniczDolne)).BeginInit();
((System.ComponentModel.ISupportInitialize)(this.infradatePoczatekOkresu)).BeginInit();
this.SuspendLayout();
// 
// panelButtons
// 
this.panelButtons.Controls.Add(this.infraFormExtender);
this.panelButtons.Controls.Add(this.buttonOK);
this.panelButtons.Controls.Add(this.buttonAnuluj);
this.panelButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
this.panelButtons.Location = new System.Drawing.Point(8, 207);
this.panelButtons.Name = "panelButtons";
this.panelButtons.Size = new System.Drawing.Size(404, 33);
this.panelButtons.TabIndex = 0;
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
// buttonOK
// 
this.buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
this.buttonOK.Location = new System.Drawing.Point(245, 6);
this.buttonOK.Name = "buttonOK";
this.buttonOK.Size = new System.Drawing.Size(75, 23);
this.buttonOK.TabIndex = 1;
this.buttonOK.Text = "&OK";
this.buttonOK.UseVisualStyleBackColor = true;
// 
// buttonAnuluj
// 
this.buttonAnuluj.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
this.buttonAnuluj.DialogResult = System.Windows.Forms.DialogResult.Cancel;
this.buttonAnuluj.Location = new System.Drawing.Point(326, 6);
this.buttonAnuluj.Name = "buttonAnuluj";
this.buttonAnuluj.Size = new System.Drawing.Size(75, 23);
this.buttonAnuluj.TabIndex = 2;
this.buttonAnuluj.Text = "Anuluj";
this.buttonAnuluj.UseVisualStyleBackColor = true;
// 
// groupbox
// 
this.groupbox.Controls.Add(this.label);
this.groupbox.Controls.Add(this.dniwolneNumbers);
this.groupbox.Controls.Add(this.dniroboczeNumbers);
this.groupbox.Controls.Add(this.labelCykle);
this.groupbox.Controls.Add(this.labelPoczatekOkresuKomentaz);
this.groupbox.Controls.Add(this.groupLine);
this.groupbox.Controls.Add(this.infradateOgraniczGorne);
this.groupbox.Controls.Add(this.labelLT);
this.groupbox.Controls.Add(this.infradateKoniecOkresu);
this.groupbox.Controls.Add(this.labelKoniecOkresu);
this.groupbox.Controls.Add(this.infradateOgraniczDolne);
this.groupbox.Controls.Add(this.labelGT);
this.groupbox.Controls.Add(this.infradatePoczatekOkresu);
this.groupbox.Controls.Add(this.labelPoczatekOkresu);
this.groupbox.Dock = System.Windows.Forms.DockStyle.Fill;
this.groupbox.Location = new System.Drawing.Point(8, 8);
this.groupbox.Name = "groupbox";
this.groupbox.Size = new System.Drawing.Size(404, 199);
this.groupbox.TabIndex = 1;
this.groupbox.TabStop = false;
// 
// label
// 
this.label.AutoSize = true;
this.label.Location = new System.Drawing.Point(204, 156);
this.label.Name = "label";
this.label.Size = new System.Drawing.Size(12, 13);
this.label.TabIndex = 35;
this.label.Text = "/";
// 
// dniwolneNumbers
// 
this.dniwolneNumbers._NazwaPola = "";
this.dniwolneNumbers.FieldReference = "";
this.dniwolneNumbers.Location = new System.Drawing.Point(220, 152);
this.dniwolneNumbers.MaxLength = 3;
this.dniwolneNumbers.Name = "dniwolneNumbers";
this.dniwolneNumbers.ReadOnly = true;
this.dniwolneNumbers.Size = new System.Drawing.Size(55, 20);
this.dniwolneNumbers.TabIndex = 34;
// 
// dniroboczeNumbers
// 
this.dniroboczeNumbers._NazwaPola = "";
this.dniroboczeNumbers.FieldReference = "";
this.dniroboczeNumbers.Location = new System.Drawing.Point(146, 152);
this.dniroboczeNumbers.MaxLength = 3;
this.dniroboczeNumbers.Name = "dniroboczeNumbers";
this.dniroboczeNumbers.ReadOnly = true;
this.dniroboczeNumbers.Size = new System.Drawing.Size(54, 20);
this.dniroboczeNumbers.TabIndex = 33;
// 
// labelCykle
// 
this.labelCykle.AutoSize = true;
this.labelCykle.Location = new System.Drawing.Point(22, 134);
this.labelCykle.Name = "labelCykle";
this.labelCykle.Size = new System.Drawing.Size(256, 13);
this.labelCykle.TabIndex = 32;
this.labelCykle.Text = "cykle powtórzeń - liczba dni roboczych / dni wolnych";
// 
// labelPoczatekOkresuKomentaz
// 
this.labelPoczatekOkresuKomentaz.AutoSize = true;
this.labelPoczatekOkresuKomentaz.Location = new System.Drawing.Point(121, 44);
this.labelPoczatekOkresuKomentaz.Name = "labelPoczatekOkresuKomentaz";
this.labelPoczatekOkresuKomentaz.Size = new System.Drawing.Size(208, 13);
this.labelPoczatekOkresuKomentaz.TabIndex = 10;
this.labelPoczatekOkresuKomentaz.Text = "( pierwszy dzień roboczy pierwszego cyklu)";
// 
// groupLine
// 
this.groupLine.FlatStyle = System.Windows.Forms.FlatStyle.System;
this.groupLine.Location = new System.Drawing.Point(25, 108);
this.groupLine.Name = "groupLine";
this.groupLine.Size = new System.Drawing.Size(339, 9);
this.groupLine.TabIndex = 9;
this.groupLine.TabStop = false;
// 
// infradateOgraniczGorne
// 
this.infradateOgraniczGorne._NazwaPola = "";
this.infradateOgraniczGorne._Wymagane = true;
// 
// 
// 
this.infradateOgraniczGorne.Calendar.UIStrings.Content = new string[] {
		"&Clear:&Wyczyść",
		"&Today:&Dziś"};
this.infradateOgraniczGorne.EmptyAsNull = true;
this.infradateOgraniczGorne.FormatType = C1.Win.C1Input.FormatTypeEnum.LongDate;
this.infradateOgraniczGorne.Location = new System.Drawing.Point(282, 71);
this.infradateOgraniczGorne.Name = "infradateOgraniczGorne";
this.infradateOgraniczGorne.ReadOnly = true;
this.infradateOgraniczGorne.Size = new System.Drawing.Size(93, 20);
this.infradateOgraniczGorne.TabIndex = 7;
this.infradateOgraniczGorne.TabStop = false;
this.infradateOgraniczGorne.Tag = null;
this.tooltip.SetToolTip(this.infradateOgraniczGorne, "szacowana data zakończenia ostatniego pełnego cyklu");
this.infradateOgraniczGorne.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;
// 
// labelLT
// 
this.labelLT.AutoSize = true;
this.labelLT.Location = new System.Drawing.Point(260, 74);
this.labelLT.Name = "labelLT";
this.labelLT.Size = new System.Drawing.Size(19, 13);
this.labelLT.TabIndex = 6;
this.labelLT.Text = "<=";
// 
// infradateKoniecOkresu
// 
this.infradateKoniecOkresu._NazwaPola = "Koniec okresu";
this.infradateKoniecOkresu._Wymagane = true;
// 
// 
// 
this.infradateKoniecOkresu.Calendar.UIStrings.Content = new string[] {
		"&Clear:&Wyczyść",
		"&Today:&Dziś"};
this.infradateKoniecOkresu.EmptyAsNull = true;
this.infradateKoniecOkresu.FormatType = C1.Win.C1Input.FormatTypeEnum.LongDate;
this.infradateKoniecOkresu.Location = new System.Drawing.Point(122, 71);
this.infradateKoniecOkresu.Name = "infradateKoniecOkresu";
this.infradateKoniecOkresu.Size = new System.Drawing.Size(135, 20);
this.infradateKoniecOkresu.TabIndex = 5;
this.infradateKoniecOkresu.Tag = null;
this.infradateKoniecOkresu.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.DropDownCalendar;
// 
// labelKoniecOkresu
// 
this.labelKoniecOkresu.Location = new System.Drawing.Point(22, 74);
this.labelKoniecOkresu.Name = "labelKoniecOkresu";
this.labelKoniecOkresu.Size = new System.Drawing.Size(95, 30);
this.labelKoniecOkresu.TabIndex = 4;
this.labelKoniecOkresu.Text = "data zakończenia generowania";
// 
// infradateOgraniczDolne
// 
this.infradateOgraniczDolne._NazwaPola = "";
this.infradateOgraniczDolne._Wymagane = true;
// 
// 
// 
this.infradateOgraniczDolne.Calendar.UIStrings.Content = new string[] {
		"&Clear:&Wyczyść",
		"&Today:&Dziś"};
this.infradateOgraniczDolne.EmptyAsNull = true;
this.infradateOgraniczDolne.FormatType = C1.Win.C1Input.FormatTypeEnum.LongDate;
this.infradateOgraniczDolne.Location = new System.Drawing.Point(282, 22);
this.infradateOgraniczDolne.Name = "infradateOgraniczDolne";
this.infradateOgraniczDolne.ReadOnly = true;
this.infradateOgraniczDolne.Size = new System.Drawing.Size(93, 20);
this.infradateOgraniczDolne.TabIndex = 3;
this.infradateOgraniczDolne.TabStop = false;
this.infradateOgraniczDolne.Tag = null;
this.tooltip.SetToolTip(this.infradateOgraniczDolne, "dopuszczalna data rozpoczęcia pierwszego cyklu");
this.infradateOgraniczDolne.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;
// 
// labelGT
// 
this.labelGT.AutoSize = true;
this.labelGT.Location = new System.Drawing.Point(260, 25);
this.labelGT.Name = "labelGT";
this.labelGT.Size = new System.Drawing.Size(19, 13);
this.labelGT.TabIndex = 2;
this.labelGT.Text = ">=";
// 
// infradatePoczatekOkresu
// 
this.infradatePoczatekOkresu._NazwaPola = "Początek okresu";
this.infradatePoczatekOkresu._Wymagane = true;
// 
// 
// 
this.infradatePoczatekOkresu.Calendar.UIStrings.Content = new string[] {
		"&Clear:&Wyczyść",
		"&Today:&Dziś"};
this.infradatePoczatekOkresu.EmptyAsNull = true;
this.infradatePoczatekOkresu.FormatType = C1.Win.C1Input.FormatTypeEnum.LongDate;
this.infradatePoczatekOkresu.Location = new System.Drawing.Point(122, 22);
this.infradatePoczatekOkresu.Name = "infradatePoczatekOkresu";
this.infradatePoczatekOkresu.Size = new System.Drawing.Size(135, 20);
this.infradatePoczatekOkresu.TabIndex = 1;
this.infradatePoczatekOkresu.Tag = null;
this.infradatePoczatekOkresu.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.DropDownCalendar;
// 
// labelPoczatekOkresu
// 
this.labelPoczatekOkresu.Location = new System.Drawing.Point(22, 25);
this.labelPoczatekOkresu.Name = "labelPoczatekOkresu";
this.labelPoczatekOkresu.Size = new System.Drawing.Size(95, 33);
this.labelPoczatekOkresu.TabIndex = 0;
this.labelPoczatekOkresu.Text = "data rozpoczęcia generowania";
// 
// KPKalenCykleGeneruj
// 
this.AcceptButton = this.buttonOK;
this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
this.CancelButton = this.buttonAnuluj;
this.ClientSize = new System.Drawing.Size(420, 248);
this.Controls.Add(this.groupbox);
this.Controls.Add(this.panelButtons);
this.MaximizeBox = false;
this.MinimizeBox = false;
this.Name = "KPKalenCykleGeneruj";
this.Padding = new System.Windows.Forms.Padding(8);
this.Text = "KPKalenCykleGeneruj";
this.panelButtons.ResumeLayout(false);
this.groupbox.ResumeLayout(false);
this.groupbox.PerformLayout();
((System.ComponentModel.ISupportInitialize)(this.infradateOgraniczGorne)).EndInit();
((System.ComponentModel.ISupportInitialize)(this.infradateKoniecOkresu)).EndInit();
((System.ComponentModel.ISupportInitialize)(this.infradateOgraniczDolne)).EndInit();
((System.ComponentModel.ISupportInitialize)(this.infradatePoczatekOkresu)).EndInit();
this.ResumeLayout(false);

		}
		#endregion
	}
}
