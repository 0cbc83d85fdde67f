/*
 * Shows a modal dialog for adding or editing one payment-location record through a CtrlKPSlMWyp
 * controller. OtworzDoEdycji fills the controls from the record, suggests the next number in add
 * mode and shows the dialog. OK validates the form, copies the fields into the same record object,
 * saves it through the controller, then updates the controller's dataset and closes. If the copy
 * or the save fails, the record gets its earlier values back and the dialog stays open. The period
 * group is hidden and the form shrunk to fit, yet its combos still supply the dates on OK.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Infra.Bazy;
using Infra.Bezpieczenstwo;
using C1.Win.C1Input;
using Infra.Data;
using Infra.Formy;
using Infra.Standardy;

using Infra.Raporty;
using Infra.XDane;

using Infra.NarzedziaSys;
using Infra.Moduly;
using Infra.XOknaBazowe;

using Infra.GarmeTor.XKP.StrukturyDanychKP;
 
namespace Infra.KP.Slowniki
{
	/// <summary>
	/// Summary description for SlMWypDopisz.
	/// </summary>
	public class SlMWypDopisz : System.Windows.Forms.Form
	{
        /// <summary>
        /// Object name inserted into the error messages this dialog shows.
        /// </summary>
        private String obiektedycji_Nazwa = "MIEJSCE WYPŁATY";

        // okresy obrachunkowe od
        private Infra.GarmeTor.XKP.StrukturyDanychKP.OkresyObrachKPCollection okresyod;
        /// <summary>
        /// Each combo gets its own Clone result, because WinForms controls bound to the same list
        /// object share one current position and would move together.
        /// </summary>
        private Infra.GarmeTor.XKP.StrukturyDanychKP.OkresyObrachKPCollection okresydo;

        CtrlKPSlMWyp refCtrl;

        //wskazuje aktualny wiersz
        KPSlMWyp kpSlMWyp;

        /// <summary>
        /// Add mode by default; OtworzDoEdycji overwrites it on each call.
        /// </summary>
        private Infra.GarmeTor.XKP.StrukturyDanychKP.TrybPracyDopiszModyfikujEnum trybPracy =
                    Infra.GarmeTor.XKP.StrukturyDanychKP.TrybPracyDopiszModyfikujEnum.Dopisz;
        /// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
        private GroupBox groupOpis;
        private Infra.Formy.NumbersTextBox symbolNumbersText;
        private Infra.Formy.InfraTextBox lokalizacjaTextBox;
        private Label labelLokalizacja;
        private Infra.Formy.InfraTextBox nazwaTextBox;
        private Label labelNazwa;
        private Label labelKod;
        private Button buttonOK;
        private Button buttonAnuluj;
        private InfraFormExtender infraFormExtender;
        private GroupBox groupOkres;
        private InfraCombo aktywnydoDateEdit;
        private InfraCombo aktywnyodDateEdit;
        private Label label1;
        private BindingSource bindingSource;


        /// <summary>
        /// Creates no controls and sets no controller.
        /// </summary>
        public SlMWypDopisz()
        {
        }

        public SlMWypDopisz(CtrlKPSlMWyp refctrl)
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            refCtrl = refctrl;

            okresyod = refCtrl.OkresyObrachKP.Clone();
            okresydo = refCtrl.OkresyObrachKP.Clone();

            this.aktywnyodDateEdit.DataSource = this.okresyod;
            this.aktywnyodDateEdit.ValueMember = "OkresKP";
            this.aktywnyodDateEdit.DisplayMember = "DataOdShortString";

            this.aktywnydoDateEdit.DataSource = this.okresydo;
            this.aktywnydoDateEdit.ValueMember = "OkresKP";
            this.aktywnydoDateEdit.DisplayMember = "DataDoShortString";

            // The minimum height drops the period group's height and adds 20 pixels; for example,
            // a 260-pixel form with the 65-pixel group gets a minimum of 215.
            MinimumSize = new Size(this.MinimumSize.Width, 20 + this.Height - groupOkres.Height);
            Height = MinimumSize.Height;
            // Only hidden, so the combos keep their data sources and buttonOK_Click still reads
            // their selected values.
            groupOkres.Visible = false;
            infraFormExtender.ExtendForm();
        }

        private void InicjowanieKontrolek(KPSlMWyp kpsl)
        {
            this.Text = "Miejsca wypłaty - Dopisz/Zmień";

            // Shows the record's current values; in add mode the number is then replaced with a
            // suggested one.
            symbolNumbersText.Text = kpsl.nrMWyp;
            nazwaTextBox.Text = kpsl.nazwaSkr;
            lokalizacjaTextBox.Text = kpsl.lokalizacja;

            if (trybPracy == Infra.GarmeTor.XKP.StrukturyDanychKP.TrybPracyDopiszModyfikujEnum.Dopisz)
            {
                symbolNumbersText.ReadOnly = false;
                // Suggests one above the highest number in use: a maximum of 7 gives "8", which
                // validation then pads to "08".
                symbolNumbersText.Text = (KPSlMWyp.NrMWypMax() + 1).ToString();
                symbolNumbersText.Select();
            }
            else
            {
                // The number identifies an existing record, so it is locked in edit mode, and
                // symbol_CustomValidation skips its checks there.
                symbolNumbersText.ReadOnly = true;
                nazwaTextBox.Select();
            }
            
        }

        public KPSlMWyp OtworzDoEdycji(KPSlMWyp kpsl, Infra.GarmeTor.XKP.StrukturyDanychKP.TrybPracyDopiszModyfikujEnum trybpracy, IWin32Window oknoRodzica)
        {
            // With no record, the dialog shows a message, returns null and never opens.
            if (kpsl == null)
            {
                OknaDialogowe.AsteriskSzablon(Infra.GarmeTor.XKP.KomunikatyGARMETOR.XKP.XKP027(obiektedycji_Nazwa));
                return null;
            }

            trybPracy = trybpracy;
            kpSlMWyp = kpsl;
            InicjowanieKontrolek(kpsl);

            ShowDialog(oknoRodzica);
            // Returns the same record object it received, changed in place only if OK saved it;
            // Cancel leaves its fields as they were.
            return kpSlMWyp;
        }

        
        private void buttonOK_Click(object sender, EventArgs e)
        {
            if (!InfraFormExtender.Validate(this))
            {
                return;
            }
           
            //Wpisanie danych z formularza do obiektu kpSlMWyp
            var nrMWypPoprz = kpSlMWyp.nrMWyp;
            var nazwaSkrPoprz = kpSlMWyp.nazwaSkr;
            var lokalizacjaPoprz = kpSlMWyp.lokalizacja;
            var odDniaPoprz = kpSlMWyp.odDnia;
            var doDniaPoprz = kpSlMWyp.doDnia;
            try
            {
                kpSlMWyp.nrMWyp = symbolNumbersText.Text;
                kpSlMWyp.nazwaSkr = nazwaTextBox.Text;
                kpSlMWyp.lokalizacja = lokalizacjaTextBox.Text;
                // SelectedValue is cast to OkresObrachKP; a missing selection or a value of
                // another type throws and is caught below.
                kpSlMWyp.odDnia = ((OkresObrachKP)aktywnyodDateEdit.SelectedValue).DataOd;
                kpSlMWyp.doDnia = ((OkresObrachKP)aktywnydoDateEdit.SelectedValue).DataDo;

            }
            catch
            {
                kpSlMWyp.nrMWyp = nrMWypPoprz;
                kpSlMWyp.nazwaSkr = nazwaSkrPoprz;
                kpSlMWyp.lokalizacja = lokalizacjaPoprz;
                kpSlMWyp.odDnia = odDniaPoprz;
                kpSlMWyp.doDnia = doDniaPoprz;
                OknaDialogowe.AsteriskSzablon(KomunikatyKP.KP.KP003(obiektedycji_Nazwa));
                return;
            }

            // The dataset is updated only after the database save succeeds; on failure the form
            // stays open for correction.
            if (refCtrl.ZapisanieDanychDoBazy(kpSlMWyp))
            {
                refCtrl.ZapamietanieDanychDataSet(kpSlMWyp);
                this.Close();
            }
            else
            {
                kpSlMWyp.nrMWyp = nrMWypPoprz;
                kpSlMWyp.nazwaSkr = nazwaSkrPoprz;
                kpSlMWyp.lokalizacja = lokalizacjaPoprz;
                kpSlMWyp.odDnia = odDniaPoprz;
                kpSlMWyp.doDnia = doDniaPoprz;
                OknaDialogowe.AsteriskSzablon(Infra.GarmeTor.XKP.KomunikatyGARMETOR.XKP.XKP020(obiektedycji_Nazwa));
            }
        }

        private void symbol_CustomValidation(object sender, CustomValidationEventArgs e)
        {
            // In edit mode the number is read-only and already belongs to this record, so it is
            // not checked.
            if (trybPracy == Infra.GarmeTor.XKP.StrukturyDanychKP.TrybPracyDopiszModyfikujEnum.Modyfikuj)
                return;

            // Empty text short-circuits before Convert.ToInt32 runs; a value below 1 is also
            // rejected as a critical error.
            if ((symbolNumbersText.Text.Trim().Length < 1) ||
                ((Convert.ToInt32(symbolNumbersText.Text.Trim()) < 1)))
            {
                e.CriticalError = true;
                e.ErrorMessage = "Niewypełniony numer miejsca wypłaty.";
                return;
            }

            // "0#" pads to two digits, so 5 becomes "05" and 12 stays "12"; the existence check
            // below then uses the padded form.
            symbolNumbersText.Text = Convert.ToInt32(symbolNumbersText.Text.Trim()).ToString("0#");


            if (KPSlMWyp.CzyIstnieje(symbolNumbersText.Text))
            {
                e.CriticalError = true;
                e.ErrorMessage = "Wykorzystany numer miejsca wypłaty.";
                return;
            }
        }

        private void aktywnyoddo_CustomValidation(object sender, CustomValidationEventArgs e)
        {
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Builds the controls and connects the number field to symbol_CustomValidation and OK to
        /// buttonOK_Click; Cancel closes through its DialogResult without changing the record.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.groupOpis = new System.Windows.Forms.GroupBox();
            this.symbolNumbersText = new Infra.Formy.NumbersTextBox();
            this.lokalizacjaTextBox = new Infra.Formy.InfraTextBox();
            this.labelLokalizacja = new System.Windows.Forms.Label();
            this.nazwaTextBox = new Infra.Formy.InfraTextBox();
            this.labelNazwa = new System.Windows.Forms.Label();
            this.labelKod = new System.Windows.Forms.Label();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonAnuluj = new System.Windows.Forms.Button();
            this.infraFormExtender = new Infra.Formy.InfraFormExtender(this.components);
            this.bindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.groupOkres = new System.Windows.Forms.GroupBox();
            this.aktywnydoDateEdit = new Infra.Formy.InfraCombo();
            this.aktywnyodDateEdit = new Infra.Formy.InfraCombo();
            this.label1 = new System.Windows.Forms.Label();
            this.groupOpis.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lokalizacjaTextBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nazwaTextBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource)).BeginInit();
            this.groupOkres.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupOpis
            // 
            this.groupOpis.Controls.Add(this.symbolNumbersText);
            this.groupOpis.Controls.Add(this.lokalizacjaTextBox);
            this.groupOpis.Controls.Add(this.labelLokalizacja);
            this.groupOpis.Controls.Add(this.nazwaTextBox);
            this.groupOpis.Controls.Add(this.labelNazwa);
            this.groupOpis.Controls.Add(this.labelKod);
            this.groupOpis.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupOpis.Location = new System.Drawing.Point(0, 0);
            this.groupOpis.Name = "groupOpis";
            this.groupOpis.Size = new System.Drawing.Size(616, 120);
            this.groupOpis.TabIndex = 0;
            this.groupOpis.TabStop = false;
            this.groupOpis.Text = "Opis miejsca wypłaty";
            // 
            // symbolNumbersText
            // 
            this.symbolNumbersText._NazwaPola = "Liczba porządkowa";
            this.symbolNumbersText.FieldReference = "";
            this.symbolNumbersText.Location = new System.Drawing.Point(138, 29);
            this.symbolNumbersText.MaxLength = 2;
            this.symbolNumbersText.Name = "symbolNumbersText";
            this.symbolNumbersText.Required = true;
            this.symbolNumbersText.Size = new System.Drawing.Size(100, 20);
            this.symbolNumbersText.TabIndex = 2;
            this.symbolNumbersText._CustomValidation += new Infra.Formy.ValidateControl(this.symbol_CustomValidation);
            // 
            // lokalizacjaTextBox
            // 
            this.lokalizacjaTextBox._ErrorText = "";
            this.lokalizacjaTextBox._NazwaPola = "Lokalizacja";
            this.lokalizacjaTextBox._PoleWymagane = false;
            this.lokalizacjaTextBox._PowiekszajPierwszaLitere = false;
            this.lokalizacjaTextBox.EditMask = null;
            this.lokalizacjaTextBox.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
            this.lokalizacjaTextBox.ErrorInfo.ErrorMessageCaption = "Błąd maski";
            this.lokalizacjaTextBox.ErrorInfo.ShowErrorMessage = false;
            this.lokalizacjaTextBox.Location = new System.Drawing.Point(138, 74);
            this.lokalizacjaTextBox.MaxLength = 50;
            this.lokalizacjaTextBox.Name = "lokalizacjaTextBox";
            this.lokalizacjaTextBox.NullText = null;
            this.lokalizacjaTextBox.Size = new System.Drawing.Size(431, 20);
            this.lokalizacjaTextBox.TabIndex = 5;
            this.lokalizacjaTextBox.Tag = null;
            this.lokalizacjaTextBox.Value = "";
            // 
            // labelLokalizacja
            // 
            this.labelLokalizacja.AutoSize = true;
            this.labelLokalizacja.Location = new System.Drawing.Point(12, 78);
            this.labelLokalizacja.Name = "labelLokalizacja";
            this.labelLokalizacja.Size = new System.Drawing.Size(60, 13);
            this.labelLokalizacja.TabIndex = 4;
            this.labelLokalizacja.Text = "Lokalizacja";
            // 
            // nazwaTextBox
            // 
            this.nazwaTextBox._ErrorText = "";
            this.nazwaTextBox._NazwaPola = "Nazwa miejsca wypłaty";
            this.nazwaTextBox._PoleWymagane = true;
            this.nazwaTextBox._PowiekszajPierwszaLitere = false;
            this.nazwaTextBox.EditMask = null;
            this.nazwaTextBox.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
            this.nazwaTextBox.ErrorInfo.ErrorMessageCaption = "Błąd maski";
            this.nazwaTextBox.ErrorInfo.ShowErrorMessage = false;
            this.nazwaTextBox.Location = new System.Drawing.Point(138, 51);
            this.nazwaTextBox.MaxLength = 35;
            this.nazwaTextBox.Name = "nazwaTextBox";
            this.nazwaTextBox.NullText = null;
            this.nazwaTextBox.Size = new System.Drawing.Size(431, 20);
            this.nazwaTextBox.TabIndex = 3;
            this.nazwaTextBox.Tag = null;
            this.nazwaTextBox.Value = "";
            // 
            // labelNazwa
            // 
            this.labelNazwa.AutoSize = true;
            this.labelNazwa.Location = new System.Drawing.Point(12, 55);
            this.labelNazwa.Name = "labelNazwa";
            this.labelNazwa.Size = new System.Drawing.Size(118, 13);
            this.labelNazwa.TabIndex = 2;
            this.labelNazwa.Text = "Nazwa miejsca wypłaty";
            // 
            // labelKod
            // 
            this.labelKod.AutoSize = true;
            this.labelKod.Location = new System.Drawing.Point(12, 32);
            this.labelKod.Name = "labelKod";
            this.labelKod.Size = new System.Drawing.Size(99, 13);
            this.labelKod.TabIndex = 1;
            this.labelKod.Text = "Liczba porządkowa";
            // 
            // buttonOK
            // 
            this.buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonOK.Image = global::Infra.KP.Properties.Resources.button_OK;
            this.buttonOK.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.buttonOK.Location = new System.Drawing.Point(452, 195);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 3;
            this.buttonOK.Text = "&OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonAnuluj
            // 
            this.buttonAnuluj.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonAnuluj.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonAnuluj.Image = global::Infra.KP.Properties.Resources.button_Anuluj;
            this.buttonAnuluj.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.buttonAnuluj.Location = new System.Drawing.Point(533, 195);
            this.buttonAnuluj.Name = "buttonAnuluj";
            this.buttonAnuluj.Size = new System.Drawing.Size(75, 23);
            this.buttonAnuluj.TabIndex = 4;
            this.buttonAnuluj.Text = "&Anuluj";
            this.buttonAnuluj.UseVisualStyleBackColor = true;
            // 
            // infraFormExtender
            // 
            this.infraFormExtender.Location = new System.Drawing.Point(0, 191);
            this.infraFormExtender.Name = "infraFormExtender";
            this.infraFormExtender.Size = new System.Drawing.Size(446, 16);
            this.infraFormExtender.SupressKeyEvents = false;
            this.infraFormExtender.TabIndex = 5;
            this.infraFormExtender.TabStop = false;
            // 
            // groupOkres
            // 
            this.groupOkres.Controls.Add(this.aktywnydoDateEdit);
            this.groupOkres.Controls.Add(this.aktywnyodDateEdit);
            this.groupOkres.Controls.Add(this.label1);
            this.groupOkres.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupOkres.Location = new System.Drawing.Point(0, 120);
            this.groupOkres.Name = "groupOkres";
            this.groupOkres.Size = new System.Drawing.Size(616, 65);
            this.groupOkres.TabIndex = 2;
            this.groupOkres.TabStop = false;
            this.groupOkres.Text = "Okres aktywności w umowach o pracę";
            // 
            // aktywnydoDateEdit
            // 
            this.aktywnydoDateEdit._NazwaPola = "Okres aktywności do dnia";
            this.aktywnydoDateEdit._PierwszaWartosc = 0;
            this.aktywnydoDateEdit._Wymagane = false;
            this.aktywnydoDateEdit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.aktywnydoDateEdit.FormattingEnabled = true;
            this.aktywnydoDateEdit.Location = new System.Drawing.Point(320, 24);
            this.aktywnydoDateEdit.Name = "aktywnydoDateEdit";
            this.aktywnydoDateEdit.NullText = null;
            this.aktywnydoDateEdit.ReadOnlyBackColor = System.Drawing.SystemColors.Control;
            this.aktywnydoDateEdit.ReadOnlyForeColor = System.Drawing.SystemColors.WindowText;
            this.aktywnydoDateEdit.Size = new System.Drawing.Size(121, 21);
            this.aktywnydoDateEdit.TabIndex = 4;
            // 
            // aktywnyodDateEdit
            // 
            this.aktywnyodDateEdit._NazwaPola = "Okres aktywności od dnia";
            this.aktywnyodDateEdit._PierwszaWartosc = 0;
            this.aktywnyodDateEdit._Wymagane = false;
            this.aktywnyodDateEdit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.aktywnyodDateEdit.FormattingEnabled = true;
            this.aktywnyodDateEdit.Location = new System.Drawing.Point(138, 24);
            this.aktywnyodDateEdit.Name = "aktywnyodDateEdit";
            this.aktywnyodDateEdit.NullText = null;
            this.aktywnyodDateEdit.ReadOnlyBackColor = System.Drawing.SystemColors.Control;
            this.aktywnyodDateEdit.ReadOnlyForeColor = System.Drawing.SystemColors.WindowText;
            this.aktywnyodDateEdit.Size = new System.Drawing.Size(121, 21);
            this.aktywnyodDateEdit.TabIndex = 3;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(90, 28);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(221, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "od dnia                                                do dnia";
            // 
            // SlMWypDopisz
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonAnuluj;
            this.ClientSize = new System.Drawing.Size(616, 229);
            this.ControlBox = false;
            this.Controls.Add(this.groupOkres);
            this.Controls.Add(this.infraFormExtender);
            this.Controls.Add(this.buttonAnuluj);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.groupOpis);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SlMWypDopisz";
            this.Text = "SlMWypDopisz";
            this.groupOpis.ResumeLayout(false);
            this.groupOpis.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lokalizacjaTextBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nazwaTextBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource)).EndInit();
            this.groupOkres.ResumeLayout(false);
            this.groupOkres.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

    }
}
