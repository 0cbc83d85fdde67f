/*
 * Shows a modal dialog that adds or edits one organisational unit record for a CtrlKPSlKOrg
 * controller. The caller builds it with the controller, then calls OtworzDoEdycji with the record
 * and a mode. That call fills the controls, shows the dialog, and returns the same record after a
 * successful OK, or null otherwise. OK validates the form, copies the control values into the
 * record and asks the controller to save it; only after a successful save is the controller's
 * dataset updated and the dialog closed.
 */
using Infra.GarmeTor.XKP;
using Infra.GarmeTor.XKP.StrukturyDanychKP;
using Infra.Formy;
using System;
using System.Windows.Forms;
using Infra.KP.Properties;
using C1.Win.C1Report;
using KomunikatyGARMETOR = Infra.GarmeTor.XKP.KomunikatyGARMETOR;

namespace Infra.KP.Slowniki
{
	public class SlKOrgDopisz : Form
	{
		//Definicje wewnętrznie wykorzystywanych obiektów dostępowych do bazy danych
		OkresyObrachKPCollection okresyod; //lista dostępnych dat początku okresu
		OkresyObrachKPCollection okresydo; //lista dostępnych dat końca okresu
		CtrlKPSlKOrg refCtrl;
		KPSlKOrg kpSlKOrg; //Edytowana komórka organizacyjna
		TrybPracyDopiszModyfikujEnum trybPracy;

		private System.ComponentModel.IContainer components;
		private GroupBox groupOpis;
		private GroupBox groupParametry;
		private Button buttonOK;
		private Button buttonAnuluj;
		private Label labelKod;
		private ValidCharactersTextBox kodValidText;
		private Label labelNazwa;
		private InfraTextBox nazwaTextBox;
		private InfraFormExtender infraFormExtender;
		private InfraTextBox nazwaskrocTextBox;
		private Label labelNazwaSkroc;
		private InfraTextBox lokalizacjaTextBox;
		private Label labelLokalizacja;
		private Label label1;
		private InfraCombo aktywnyodDateEdit;
		private InfraCombo aktywnydoDateEdit;

		String obiektedycji_Nazwa = "KOMÓRKA ORGANIZACYJNA";

		/// <summary>
		/// This constructor does not call InitializeComponent, so every control stays null; only
		/// the constructor that takes the controller gives a usable form.
		/// </summary>
		public SlKOrgDopisz()
		{
		}

		public SlKOrgDopisz(CtrlKPSlKOrg refctrl)
		{
			InitializeComponent();
			refCtrl = refctrl;

			// Each combo is bound to its own Clone result rather than to the controller's list
			// itself.
			okresyod = refCtrl.OkresyObrachKP.Clone();
			okresydo = refCtrl.OkresyObrachKP.Clone();

			infraFormExtender.ExtendForm();
		}

		void InicjowanieKontrolek(KPSlKOrg kpslkorg)
		{
			Text = "Komórka organizacyjna - Dopisz/Zmień";
			// The code is limited to the smaller of dlSymbUzyt and 7; for example, dlSymbUzyt 5
			// gives MaxLength 5.
			kodValidText.MaxLength = Math.Min(refCtrl.XKPNagObEw.dlSymbUzyt, 7);
			// Padding first keeps Substring in range for short codes: with MaxLength 5, "AB"
			// becomes "AB   " and then "AB", while "ABCDEFG" is cut to "ABCDE".
			kodValidText.Text = kpslkorg.kod.PadRight(kodValidText.MaxLength).Substring(0, kodValidText.MaxLength).Trim();
			nazwaTextBox.Text = kpslkorg.nazwa;
			nazwaskrocTextBox.Text = kpslkorg.nazwaSkr;
			lokalizacjaTextBox.Text = kpslkorg.lokalizacja;
			
			// Okres aktywności
			aktywnyodDateEdit.DataSource = okresyod;
			aktywnyodDateEdit.ValueMember = "OkresKP";
			aktywnyodDateEdit.DisplayMember = "DataOdShortString";
			aktywnyodDateEdit.SelectedValue = okresyod.WybierzOkresObrachWgDataOd(kpslkorg.odDnia);
			aktywnydoDateEdit.DataSource = okresydo;
			aktywnydoDateEdit.ValueMember = "OkresKP";
			aktywnydoDateEdit.DisplayMember = "DataDoShortString";
			aktywnydoDateEdit.SelectedValue = okresydo.WybierzOkresObrachWgDataDo(kpslkorg.doDnia);

			// Only add mode lets the user edit the code; in modify mode the code is read-only and
			// the code validator returns early.
			if (trybPracy == TrybPracyDopiszModyfikujEnum.Dopisz)
			{
				kodValidText.ReadOnly = false;
				kodValidText.Select();
			}
			else
			{
				kodValidText.ReadOnly = true;
				nazwaTextBox.Select();
			}
		}

		public KPSlKOrg OtworzDoEdycji(KPSlKOrg kpslkorg, TrybPracyDopiszModyfikujEnum trybpracy, IWin32Window oknoRodzica)
		{
			// Sprawdzanie poprawności parametru
			if (kpslkorg == null)
			{
				Standardy.OknaDialogowe.AsteriskSzablon(KomunikatyGARMETOR.XKP.XKP027(obiektedycji_Nazwa));
				return null;
			}
			// The mode must be stored before InicjowanieKontrolek, which reads it to lock or
			// unlock the code.
			trybPracy = trybpracy;
			kpSlKOrg = kpslkorg;
			InicjowanieKontrolek(kpslkorg);

			//Pokaż okno. Obsługa centrowania względem przekazanej struktury handlera okna
			// The window is reused, and Mono keeps the last DialogResult across ShowDialog calls.
			DialogResult = DialogResult.None;
			// Only buttonOK_Click sets OK, and only after a successful save; Anuluj is the
			// CancelButton, so it returns Cancel.
			if (ShowDialog(oknoRodzica) != DialogResult.OK)
				return null;
			return kpSlKOrg;
		}


		private void buttonOK_Click(object sender, EventArgs e)
		{
			//Jeśli dane są poprawnie wypełnione...
			if (!InfraFormExtender.Validate(this))
				return;

			//Wypełnianie danymi obiektu dostępowego do bazy danych
			try
			{
				// If any assignment throws, for example when a combo has no selection, fields
				// assigned before it stay changed in the record and the dialog stays open.
				kpSlKOrg.sySlow = refCtrl.SymbolSlKOrg;
				kpSlKOrg.kod = kodValidText.Text.Trim();
				kpSlKOrg.nazwa = nazwaTextBox.Text;
				kpSlKOrg.nazwaSkr = nazwaskrocTextBox.Text;
				kpSlKOrg.lokalizacja = lokalizacjaTextBox.Text;
				kpSlKOrg.odDnia = ((OkresObrachKP)aktywnyodDateEdit.SelectedValue).DataOd;
				kpSlKOrg.doDnia = ((OkresObrachKP)aktywnydoDateEdit.SelectedValue).DataDo;
			}
			catch
			{
				Standardy.OknaDialogowe.AsteriskSzablon(KomunikatyKP.KP.KP003(obiektedycji_Nazwa));
				return;
			}

			//Zapis danych do bazy
			if (refCtrl.ZapisanieDanychDoBazy(kpSlKOrg))
			{
				// The dataset is updated only after the database save succeeds.
				refCtrl.ZapamietanieDanychDataSet(kpSlKOrg);
				DialogResult = DialogResult.OK;
				Close();
				return;
			}

			// When the save fails, the dialog stays open so the user can correct the data.
			Standardy.OknaDialogowe.AsteriskSzablon(KomunikatyGARMETOR.XKP.XKP020(obiektedycji_Nazwa));
		}


		private void kodValidText__CustomValidation(object sender, Infra.Formy.CustomValidationEventArgs e)
		{
			if (trybPracy == TrybPracyDopiszModyfikujEnum.Modyfikuj)
				return;

			// A blank or all-space code is a critical error; otherwise the untrimmed text is
			// checked for an existing entry under the controller's dictionary symbol.
			if (kodValidText.Text.Trim().Length < 1)
			{
				e.CriticalError = true;
				e.ErrorMessage = "Niewypełniony symbol.";
			}
			else if (KPSlKOrg.CzyIstnieje(refCtrl.SymbolSlKOrg, kodValidText.Text))
			{
				e.CriticalError = true;
				e.ErrorMessage = "Wykorzystany symbol komórki organizacyjnej.";
			}

		}

		private void nazwaskrocTextBox_Enter(object sender, EventArgs e)
		{
			// Fills the short name only when it is empty, using the full name cut to MaxLength
			// (35), so a 50-character name gives its first 35 characters, trimmed.
			if (nazwaskrocTextBox.Text == null || nazwaskrocTextBox.Text.Length < 1)
			{
				nazwaskrocTextBox.Text = nazwaTextBox.Text.PadRight(nazwaskrocTextBox.MaxLength).Substring(0, nazwaskrocTextBox.MaxLength).Trim();
			}
		}

		private void aktywnyoddo_CustomValidation(object sender, Infra.Formy.CustomValidationEventArgs e)
		{
			DateTime from, to;
			// A missing selection stays at DataZerowa; an end date of DataZerowa counts as
			// open-ended, so any start date passes.
			from = to = XKPConst.DataZerowa;
			if (aktywnyodDateEdit.SelectedValue != null)
				from = ((OkresObrachKP)aktywnyodDateEdit.SelectedValue).DataOd;
			if (aktywnydoDateEdit.SelectedValue != null)
				to = ((OkresObrachKP)aktywnydoDateEdit.SelectedValue).DataDo;
			if (from > to && to != XKPConst.DataZerowa)
			{
				e.ErrorMessage = "Nieprawidłowy okres aktywności komórki organizacyjnej.";
				e.CriticalError = true;
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Both combos use the same range validator, so the range is checked again from either
		/// field.
		/// </summary>
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			groupOpis = new GroupBox();
			lokalizacjaTextBox = new InfraTextBox();
			labelLokalizacja = new Label();
			nazwaskrocTextBox = new InfraTextBox();
			labelNazwaSkroc = new Label();
			nazwaTextBox = new InfraTextBox();
			labelNazwa = new Label();
			labelKod = new Label();
			kodValidText = new ValidCharactersTextBox();
			groupParametry = new GroupBox();
			aktywnydoDateEdit = new InfraCombo();
			aktywnyodDateEdit = new InfraCombo();
			label1 = new Label();
			buttonOK = new Button();
			buttonAnuluj = new Button();
			infraFormExtender = new InfraFormExtender(components);
			groupOpis.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)lokalizacjaTextBox).BeginInit();
			((System.ComponentModel.ISupportInitialize)nazwaskrocTextBox).BeginInit();
			((System.ComponentModel.ISupportInitialize)nazwaTextBox).BeginInit();
			groupParametry.SuspendLayout();
			SuspendLayout();
			// 
			// groupOpis
			// 
			groupOpis.Controls.Add(lokalizacjaTextBox);
			groupOpis.Controls.Add(labelLokalizacja);
			groupOpis.Controls.Add(nazwaskrocTextBox);
			groupOpis.Controls.Add(labelNazwaSkroc);
			groupOpis.Controls.Add(nazwaTextBox);
			groupOpis.Controls.Add(labelNazwa);
			groupOpis.Controls.Add(labelKod);
			groupOpis.Controls.Add(kodValidText);
			groupOpis.Dock = DockStyle.Top;
			groupOpis.Location = new System.Drawing.Point(0, 0);
			groupOpis.Name = "groupOpis";
			groupOpis.Size = new System.Drawing.Size(616, 149);
			groupOpis.TabIndex = 0;
			groupOpis.TabStop = false;
			groupOpis.Text = "Opis symbolu komórki organizacyjnej";
			// 
			// lokalizacjaTextBox
			// 
			lokalizacjaTextBox._ErrorText = "";
			lokalizacjaTextBox._NazwaPola = "Lokalizacja";
			lokalizacjaTextBox._PoleWymagane = false;
			lokalizacjaTextBox._PowiekszajPierwszaLitere = false;
			lokalizacjaTextBox.EditMask = null;
			lokalizacjaTextBox.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
			lokalizacjaTextBox.ErrorInfo.ErrorMessageCaption = "Błąd maski";
			lokalizacjaTextBox.ErrorInfo.ShowErrorMessage = false;
			lokalizacjaTextBox.Location = new System.Drawing.Point(138, 104);
			lokalizacjaTextBox.MaxLength = 50;
			lokalizacjaTextBox.Name = "lokalizacjaTextBox";
			lokalizacjaTextBox.NullText = null;
			lokalizacjaTextBox.Size = new System.Drawing.Size(431, 20);
			lokalizacjaTextBox.TabIndex = 7;
			lokalizacjaTextBox.Tag = null;
			lokalizacjaTextBox.Value = "";
			// 
			// labelLokalizacja
			// 
			labelLokalizacja.Location = new System.Drawing.Point(12, 104);
			labelLokalizacja.Name = "labelLokalizacja";
			labelLokalizacja.Size = new System.Drawing.Size(118, 30);
			labelLokalizacja.TabIndex = 6;
			labelLokalizacja.Text = "Lokalizacja (jeśli inna niż siedziba firmy)";
			// 
			// nazwaskrocTextBox
			// 
			nazwaskrocTextBox._ErrorText = "";
			nazwaskrocTextBox._NazwaPola = "Nazwa skrócona";
			nazwaskrocTextBox._PoleWymagane = true;
			nazwaskrocTextBox._PowiekszajPierwszaLitere = false;
			nazwaskrocTextBox.EditMask = null;
			nazwaskrocTextBox.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
			nazwaskrocTextBox.ErrorInfo.ErrorMessageCaption = "Błąd maski";
			nazwaskrocTextBox.ErrorInfo.ShowErrorMessage = false;
			nazwaskrocTextBox.Location = new System.Drawing.Point(138, 74);
			nazwaskrocTextBox.MaxLength = 35;
			nazwaskrocTextBox.Name = "nazwaskrocTextBox";
			nazwaskrocTextBox.NullText = null;
			nazwaskrocTextBox.Size = new System.Drawing.Size(431, 20);
			nazwaskrocTextBox.TabIndex = 5;
			nazwaskrocTextBox.Tag = null;
			nazwaskrocTextBox.Value = "";
			nazwaskrocTextBox.Enter += new EventHandler(nazwaskrocTextBox_Enter);
			// 
			// labelNazwaSkroc
			// 
			labelNazwaSkroc.AutoSize = true;
			labelNazwaSkroc.Location = new System.Drawing.Point(12, 78);
			labelNazwaSkroc.Name = "labelNazwaSkroc";
			labelNazwaSkroc.Size = new System.Drawing.Size(87, 13);
			labelNazwaSkroc.TabIndex = 4;
			labelNazwaSkroc.Text = "Nazwa skrócona";
			// 
			// nazwaTextBox
			// 
			nazwaTextBox._ErrorText = "";
			nazwaTextBox._NazwaPola = "Nazwa komórki";
			nazwaTextBox._PoleWymagane = true;
			nazwaTextBox._PowiekszajPierwszaLitere = false;
			nazwaTextBox.EditMask = null;
			nazwaTextBox.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
			nazwaTextBox.ErrorInfo.ErrorMessageCaption = "Błąd maski";
			nazwaTextBox.ErrorInfo.ShowErrorMessage = false;
			nazwaTextBox.Location = new System.Drawing.Point(138, 51);
			nazwaTextBox.MaxLength = 50;
			nazwaTextBox.Name = "nazwaTextBox";
			nazwaTextBox.NullText = null;
			nazwaTextBox.Size = new System.Drawing.Size(431, 20);
			nazwaTextBox.TabIndex = 3;
			nazwaTextBox.Tag = null;
			nazwaTextBox.Value = "";
			// 
			// labelNazwa
			// 
			labelNazwa.AutoSize = true;
			labelNazwa.Location = new System.Drawing.Point(12, 55);
			labelNazwa.Name = "labelNazwa";
			labelNazwa.Size = new System.Drawing.Size(80, 13);
			labelNazwa.TabIndex = 2;
			labelNazwa.Text = "Nazwa komórki";
			// 
			// labelKod
			// 
			labelKod.AutoSize = true;
			labelKod.Location = new System.Drawing.Point(12, 32);
			labelKod.Name = "labelKod";
			labelKod.Size = new System.Drawing.Size(118, 13);
			labelKod.TabIndex = 1;
			labelKod.Text = "Kod pozycji w słowniku";
			// 
			// kodValidText
			// 
			kodValidText._NazwaPola = "Kod pozycji w słowniku";
			kodValidText.CharacterCasing = CharacterCasing.Upper;
			kodValidText.FieldReference = "";
			kodValidText.Location = new System.Drawing.Point(138, 28);
			kodValidText.MaxLength = 7;
			kodValidText.Name = "kodValidText";
			kodValidText.Required = true;
			kodValidText.Size = new System.Drawing.Size(91, 20);
			kodValidText.TabIndex = 0;
			kodValidText.ValidText = "0123456789 _-ABCDEFGHIJKLMNOPQRSTUVWXYZ";
			kodValidText._CustomValidation += new ValidateControl(kodValidText__CustomValidation);
			// 
			// groupParametry
			// 
			groupParametry.Controls.Add(aktywnydoDateEdit);
			groupParametry.Controls.Add(aktywnyodDateEdit);
			groupParametry.Controls.Add(label1);
			groupParametry.Dock = DockStyle.Top;
			groupParametry.Location = new System.Drawing.Point(0, 149);
			groupParametry.Name = "groupParametry";
			groupParametry.Size = new System.Drawing.Size(616, 65);
			groupParametry.TabIndex = 1;
			groupParametry.TabStop = false;
			groupParametry.Text = "Okres aktywności w umowach o pracę";
			// 
			// aktywnydoDateEdit
			// 
			aktywnydoDateEdit._NazwaPola = "Okres aktywności do dnia";
			aktywnydoDateEdit._PierwszaWartosc = 0;
			aktywnydoDateEdit._Wymagane = false;
			aktywnydoDateEdit.DropDownStyle = ComboBoxStyle.DropDownList;
			aktywnydoDateEdit.FormattingEnabled = true;
			aktywnydoDateEdit.Location = new System.Drawing.Point(320, 24);
			aktywnydoDateEdit.Name = "aktywnydoDateEdit";
			aktywnydoDateEdit.NullText = null;
			aktywnydoDateEdit.ReadOnlyBackColor = System.Drawing.SystemColors.Control;
			aktywnydoDateEdit.ReadOnlyForeColor = System.Drawing.SystemColors.WindowText;
			aktywnydoDateEdit.Size = new System.Drawing.Size(121, 21);
			aktywnydoDateEdit.TabIndex = 4;
			aktywnydoDateEdit._CustomValidation += new ValidateControl(aktywnyoddo_CustomValidation);
			// 
			// aktywnyodDateEdit
			// 
			aktywnyodDateEdit._NazwaPola = "Okres aktywności od dnia";
			aktywnyodDateEdit._PierwszaWartosc = 0;
			aktywnyodDateEdit._Wymagane = false;
			aktywnyodDateEdit.DropDownStyle = ComboBoxStyle.DropDownList;
			aktywnyodDateEdit.FormattingEnabled = true;
			aktywnyodDateEdit.Location = new System.Drawing.Point(138, 24);
			aktywnyodDateEdit.Name = "aktywnyodDateEdit";
			aktywnyodDateEdit.NullText = null;
			aktywnyodDateEdit.ReadOnlyBackColor = System.Drawing.SystemColors.Control;
			aktywnyodDateEdit.ReadOnlyForeColor = System.Drawing.SystemColors.WindowText;
			aktywnyodDateEdit.Size = new System.Drawing.Size(121, 21);
			aktywnyodDateEdit.TabIndex = 3;
			aktywnyodDateEdit._CustomValidation += new ValidateControl(aktywnyoddo_CustomValidation);
			// 
			// label1
			// 
			label1.AutoSize = true;
			label1.Location = new System.Drawing.Point(90, 28);
			label1.Name = "label1";
			label1.Size = new System.Drawing.Size(221, 13);
			label1.TabIndex = 0;
			label1.Text = "od dnia                                                do dnia";
			// 
			// buttonOK
			// 
			buttonOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			buttonOK.Image = Resources.button_OK;
			buttonOK.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			buttonOK.Location = new System.Drawing.Point(452, 223);
			buttonOK.Name = "buttonOK";
			buttonOK.Size = new System.Drawing.Size(75, 23);
			buttonOK.TabIndex = 2;
			buttonOK.Text = "&OK";
			buttonOK.UseVisualStyleBackColor = true;
			buttonOK.Click += new EventHandler(buttonOK_Click);
			// 
			// buttonAnuluj
			// 
			buttonAnuluj.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			buttonAnuluj.DialogResult = DialogResult.Cancel;
			buttonAnuluj.Image = Resources.button_Anuluj;
			buttonAnuluj.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			buttonAnuluj.Location = new System.Drawing.Point(533, 223);
			buttonAnuluj.Name = "buttonAnuluj";
			buttonAnuluj.Size = new System.Drawing.Size(75, 23);
			buttonAnuluj.TabIndex = 3;
			buttonAnuluj.Text = "&Anuluj";
			buttonAnuluj.UseVisualStyleBackColor = true;
			// 
			// infraFormExtender
			// 
			infraFormExtender.Location = new System.Drawing.Point(0, 220);
			infraFormExtender.Name = "infraFormExtender";
			infraFormExtender.Size = new System.Drawing.Size(446, 16);
			infraFormExtender.SupressKeyEvents = false;
			infraFormExtender.TabIndex = 5;
			infraFormExtender.TabStop = false;
			// 
			// SlKOrgDopisz
			// 
			AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			AutoScaleMode = AutoScaleMode.Font;
			CancelButton = buttonAnuluj;
			ClientSize = new System.Drawing.Size(616, 255);
			ControlBox = false;
			Controls.Add(infraFormExtender);
			Controls.Add(buttonAnuluj);
			Controls.Add(buttonOK);
			Controls.Add(groupParametry);
			Controls.Add(groupOpis);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			Name = "SlKOrgDopisz";
			Text = "SlKOrgDopisz";
			groupOpis.ResumeLayout(false);
			groupOpis.PerformLayout();
			((System.ComponentModel.ISupportInitialize)lokalizacjaTextBox).EndInit();
			((System.ComponentModel.ISupportInitialize)nazwaskrocTextBox).EndInit();
			((System.ComponentModel.ISupportInitialize)nazwaTextBox).EndInit();
			groupParametry.ResumeLayout(false);
			groupParametry.PerformLayout();
			ResumeLayout(false);
		}
	}
}
