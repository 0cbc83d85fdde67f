/*
 * A modal Windows Forms dialog that adds or modifies one contract-type record (KPSlUmowy).
 * OtworzDoEdycji stores the mode and the record, fills the controls through InicjowanieKontrolek,
 * and shows the dialog. It returns the same record object when the dialog closes. The record's
 * typUmowy character chooses the layout: '1' shows the employment-contract parameters, and any
 * other value shows the civil-contract type combo. On OK the values are copied into the record and
 * saved through the CtrlKPSlUmowy given to the constructor. If copying or saving fails, every
 * edited field gets its previous value back.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Infra.Formy;
using Infra.Standardy;
using Infra.GarmeTor.XKP.StrukturyDanychKP;
using Infra.GarmeTor.XKP;
using KomunikatyGARMETOR = Infra.GarmeTor.XKP.KomunikatyGARMETOR;

namespace Infra.KP.Slowniki
{
    /// <summary>
    /// Rodzajów umów o pracę
    /// </summary>
    public class SlUmowyDopisz : Form
    {
        /// <summary>
        /// Controller that writes the record to the database and then updates its data set.
        /// </summary>
        private CtrlKPSlUmowy refCtrlKPSlUmowy;
        private KPSlUmowy kpSlUmowy;
        private TrybPracyDopiszModyfikujEnum trybPracy;
        /// <summary>
        /// Contract type the record had when the dialog opened. It is passed to both controller
        /// calls on OK, even if the civil-contract combo changed typUmowy.
        /// </summary>
        private TypUmowyEnum typUmowyWartPocz;
        /// <summary>
        /// Base height for MinimumSize. If MinimumSize is still the designer's 355, this is 375.
        /// Hiding the civil group (69) gives 306, and hiding the employment group (100) gives 275.
        /// </summary>
        private int poczWysokoscOkna;
        private IContainer components;
        private GroupBox groupOpis;
        private GroupBox groupParamUmOPrace;
        private Button buttonOK;
        private Button buttonAnuluj;
        private Label labelKod;
        private Infra.Formy.ValidCharactersTextBox kodrodzajuValidText;
        private Label labelNazwa;
        private Infra.Formy.InfraTextBox nazwarodzajuTextBox;
        private GroupBox groupParamUmCywil;
        private Label labelTyp;
        private Label labelMaxPrzerwa;
        private Label labelStatus;
        private Label labelLimit;
        private Infra.Formy.InfraCombo statusCombo;
        private Infra.Formy.InfraCombo typumowyCombo;
        private InfraTextBox limitiloscTextBox;
        private InfraTextBox przerwadniTextBox;
        private InfraTextBox przerwamiesTextBox;
        private InfraFormExtender infraFormExtender;
        string obiektedycji_Nazwa = "RODZAJ UMOWY O PRACĘ";
        public SlUmowyDopisz(CtrlKPSlUmowy refctrlkpslumowy)
        {
            InitializeComponent();
            // Limits each numeric field to two digits, so the stored values range from 0 to 99.
            limitiloscTextBox.EditMask = "99";
            przerwamiesTextBox.EditMask = "99";
            przerwadniTextBox.EditMask = "99";
            refCtrlKPSlUmowy = refctrlkpslumowy;
            this.infraFormExtender.ExtendForm();
            poczWysokoscOkna = this.MinimumSize.Height + 20;
        }

        private void InicjowanieKontrolek(KPSlUmowy kpslumowy)
        {
            kodrodzajuValidText.Text = kpslumowy.kod;
            nazwarodzajuTextBox.Text = kpslumowy.nazwa;
            // A character comparison: '1' selects the employment-contract layout.
            if (kpslumowy.typUmowy == '1')
            {
                Text = "Umowa o pracę";
                groupParamUmOPrace.Visible = true;
                groupParamUmCywil.Visible = false;
                this.statusCombo.DataSource = new StatusZatrudnieniaUmowyKPLista();
                this.statusCombo.ValueMember = "Symbol";
                this.statusCombo.DisplayMember = "Opis";
                this.statusCombo.SelectedValue = kpslumowy.statusZatrud;
                limitiloscTextBox.Text = kpslumowy.limitIlosc.ToString();
                przerwamiesTextBox.Text = kpslumowy.maxPrzerwaMce.ToString();
                przerwadniTextBox.Text = kpslumowy.maxPrzerwaDni.ToString();
                this.typumowyCombo.DataSource = new TypUmowyList();
                this.typumowyCombo.ValueMember = "Symbol";
                this.typumowyCombo.DisplayMember = "Opis";
                // For employment contracts the type combo sits in the hidden group, but it is
                // still bound and set to the employment-contract symbol.
                this.typumowyCombo.SelectedValue = TypUmowy.UmowaOPrace.Symbol;
                this.MinimumSize = new Size(this.MinimumSize.Width , this.poczWysokoscOkna - this.groupParamUmCywil.Height);
            }
            else
            {
                Text = "Umowa cywilnoprawna";
                groupParamUmOPrace.Visible = false;
                groupParamUmCywil.Visible = true;
                // The status combo is bound to an empty list, so no status stays selected for a
                // civil contract.
                this.statusCombo.DataSource = new ArrayList();
                this.typumowyCombo.DataSource = new TypUmowyCywilList();
                this.typumowyCombo.ValueMember = "Symbol";
                this.typumowyCombo.DisplayMember = "Opis";
                this.typumowyCombo.SelectedValue = kpslumowy.typUmowy;
                this.MinimumSize = new Size(this.MinimumSize.Width , this.poczWysokoscOkna - this.groupParamUmOPrace.Height);
            }
            try
            {
                // Converts the type character through its text, for example '1' becomes 1. A
                // non-digit character throws, the exception is swallowed, and the field keeps its
                // previous value.
                typUmowyWartPocz = (TypUmowyEnum)((int.Parse(kpslumowy.typUmowy.ToString())));

            }
            catch { }
            // Setting MinimumSize alone would not shrink a larger window, so the height is also
            // set explicitly.
            this.Size = new Size(Size.Width, this.MinimumSize.Height);
            // In add mode the code can be typed and gets focus. In modify mode the code is locked
            // and the name gets focus.
            if (trybPracy == TrybPracyDopiszModyfikujEnum.Dopisz)
            {
                this.Text += " - dopisywanie";
                this.kodrodzajuValidText.ReadOnly = false;
                this.kodrodzajuValidText.Select();
            }
            else
            {
                this.Text += " - modyfikacja";
                this.kodrodzajuValidText.ReadOnly = true;
                this.nazwarodzajuTextBox.Select();
            }
        }

        /// <summary>
        /// otwiera formularz do edycji danych rodzaju umowy
        /// </summary>
        public KPSlUmowy OtworzDoEdycji(KPSlUmowy kpslumowy, TrybPracyDopiszModyfikujEnum trybpracy, IWin32Window oknoRodzica)
        {
            // With no record, a message is shown and null is returned without opening the dialog.
            if (kpslumowy == null)
            {
                OknaDialogowe.AsteriskSzablon(KomunikatyGARMETOR.XKP.XKP027(obiektedycji_Nazwa));
                return (null);
            }
            trybPracy = trybpracy;
            kpSlUmowy = kpslumowy;
            InicjowanieKontrolek(kpslumowy);

            // Blocks until the form closes, either through Close after a successful save or
            // through the Cancel button set as CancelButton.
            ShowDialog(oknoRodzica);
            return (kpSlUmowy);
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            if (!InfraFormExtender.Validate(this))
                return;
            // Snapshot of all seven fields, so that both failure paths can restore the record
            // exactly.
            var poprzKod = kpSlUmowy.kod;
            var poprzNazwa = kpSlUmowy.nazwa;
            var poprzStatusZatrud = kpSlUmowy.statusZatrud;
            var poprzLimitIlosc = kpSlUmowy.limitIlosc;
            var poprzMaxPrzerwaMce = kpSlUmowy.maxPrzerwaMce;
            var poprzMaxPrzerwaDni = kpSlUmowy.maxPrzerwaDni;
            var poprzTypUmowy = kpSlUmowy.typUmowy;
            try
            {
                kpSlUmowy.kod = kodrodzajuValidText.Text;
                kpSlUmowy.nazwa = nazwarodzajuTextBox.Text;
                // The branch uses the record's current type. Only the civil branch can change
                // typUmowy, and it keeps the first character of the combo value.
                if (kpSlUmowy.typUmowy == '1')
                {
                    kpSlUmowy.statusZatrud = this.statusCombo.SelectedValue.ToString();
                    // int.Parse throws on empty or non-numeric input, which sends control to the
                    // catch block.
                    kpSlUmowy.limitIlosc = int.Parse(this.limitiloscTextBox.Value.ToString());
                    kpSlUmowy.maxPrzerwaMce = int.Parse(this.przerwamiesTextBox.Value.ToString());
                    kpSlUmowy.maxPrzerwaDni = int.Parse(this.przerwadniTextBox.Value.ToString());
                }
                else
                {
                    // Civil contracts carry no employment parameters, so these are reset to an
                    // empty string and zeros.
                    kpSlUmowy.statusZatrud = "";
                    kpSlUmowy.limitIlosc = 0;
                    kpSlUmowy.maxPrzerwaMce = 0;
                    kpSlUmowy.maxPrzerwaDni = 0;
                    kpSlUmowy.typUmowy = this.typumowyCombo.SelectedValue.ToString()[0];
                } 

            }
            catch
            {
                // Copying failed: the record is restored, a message is shown, and the dialog stays
                // open.
                kpSlUmowy.kod = poprzKod;
                kpSlUmowy.nazwa = poprzNazwa;
                kpSlUmowy.statusZatrud = poprzStatusZatrud;
                kpSlUmowy.limitIlosc = poprzLimitIlosc;
                kpSlUmowy.maxPrzerwaMce = poprzMaxPrzerwaMce;
                kpSlUmowy.maxPrzerwaDni = poprzMaxPrzerwaDni;
                kpSlUmowy.typUmowy = poprzTypUmowy;
                OknaDialogowe.AsteriskSzablon(KomunikatyKP.KP.KP003(this.obiektedycji_Nazwa));
                return;
            }
            // The data set is updated only after the database save succeeds, and only then does
            // the dialog close.
            if (refCtrlKPSlUmowy.ZapisanieDanychDoBazy(typUmowyWartPocz,kpSlUmowy, trybPracy))
            {
                refCtrlKPSlUmowy.ZapamietanieDanychDataSet(typUmowyWartPocz,kpSlUmowy);
                Close();
            }
            else
            {
                // The save was rejected: the record is restored and the dialog stays open, so the
                // user can correct the input or cancel.
                kpSlUmowy.kod = poprzKod;
                kpSlUmowy.nazwa = poprzNazwa;
                kpSlUmowy.statusZatrud = poprzStatusZatrud;
                kpSlUmowy.limitIlosc = poprzLimitIlosc;
                kpSlUmowy.maxPrzerwaMce = poprzMaxPrzerwaMce;
                kpSlUmowy.maxPrzerwaDni = poprzMaxPrzerwaDni;
                kpSlUmowy.typUmowy = poprzTypUmowy;
                OknaDialogowe.AsteriskSzablon(KomunikatyGARMETOR.XKP.XKP020(obiektedycji_Nazwa));
            }
        }

        /// <summary>
        /// The uniqueness check runs only in add mode, because in modify mode the code field is
        /// read-only.
        /// </summary>
        private void kodrodzajuValidText__CustomValidation(object sender, Infra.Formy.CustomValidationEventArgs e)
        {
            if (trybPracy == TrybPracyDopiszModyfikujEnum.Modyfikuj)
                return;
            if (KPSlUmowy.CzyIstniejeKod(kodrodzajuValidText.Text))
            {
                e.CriticalError = true;
                e.ErrorMessage = "Wykorzystany symbol rodzaju umowy.";
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// All three groups are docked to the top in the order description, employment, civil. A
        /// hidden group takes no space, so the groups below it move up.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.groupOpis = new System.Windows.Forms.GroupBox();
            this.nazwarodzajuTextBox = new Infra.Formy.InfraTextBox();
            this.labelNazwa = new System.Windows.Forms.Label();
            this.labelKod = new System.Windows.Forms.Label();
            this.kodrodzajuValidText = new Infra.Formy.ValidCharactersTextBox();
            this.groupParamUmOPrace = new System.Windows.Forms.GroupBox();
            this.przerwadniTextBox = new Infra.Formy.InfraTextBox();
            this.przerwamiesTextBox = new Infra.Formy.InfraTextBox();
            this.limitiloscTextBox = new Infra.Formy.InfraTextBox();
            this.statusCombo = new Infra.Formy.InfraCombo();
            this.labelMaxPrzerwa = new System.Windows.Forms.Label();
            this.labelStatus = new System.Windows.Forms.Label();
            this.labelLimit = new System.Windows.Forms.Label();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonAnuluj = new System.Windows.Forms.Button();
            this.groupParamUmCywil = new System.Windows.Forms.GroupBox();
            this.typumowyCombo = new Infra.Formy.InfraCombo();
            this.labelTyp = new System.Windows.Forms.Label();
            this.infraFormExtender = new Infra.Formy.InfraFormExtender(this.components);
            this.groupOpis.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nazwarodzajuTextBox)).BeginInit();
            this.groupParamUmOPrace.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.przerwadniTextBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.przerwamiesTextBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.limitiloscTextBox)).BeginInit();
            this.groupParamUmCywil.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupOpis
            // 
            this.groupOpis.Controls.Add(this.nazwarodzajuTextBox);
            this.groupOpis.Controls.Add(this.labelNazwa);
            this.groupOpis.Controls.Add(this.labelKod);
            this.groupOpis.Controls.Add(this.kodrodzajuValidText);
            this.groupOpis.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupOpis.Location = new System.Drawing.Point(0, 0);
            this.groupOpis.Name = "groupOpis";
            this.groupOpis.Size = new System.Drawing.Size(616, 94);
            this.groupOpis.TabIndex = 0;
            this.groupOpis.TabStop = false;
            this.groupOpis.Text = "Opis rodzaju umowy";
            // 
            // nazwarodzajuTextBox
            // 
            this.nazwarodzajuTextBox._ErrorText = "";
            this.nazwarodzajuTextBox._NazwaPola = "Nazwa rodzaju umowy";
            this.nazwarodzajuTextBox._PoleWymagane = true;
            this.nazwarodzajuTextBox._PowiekszajPierwszaLitere = false;
            this.nazwarodzajuTextBox.EditMask = null;
            this.nazwarodzajuTextBox.EmptyAsNull = true;
            this.nazwarodzajuTextBox.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
            this.nazwarodzajuTextBox.ErrorInfo.ErrorMessageCaption = "Błąd maski";
            this.nazwarodzajuTextBox.ErrorInfo.ShowErrorMessage = false;
            this.nazwarodzajuTextBox.Location = new System.Drawing.Point(61, 51);
            this.nazwarodzajuTextBox.MaxLength = 50;
            this.nazwarodzajuTextBox.Name = "nazwarodzajuTextBox";
            this.nazwarodzajuTextBox.NullText = null;
            this.nazwarodzajuTextBox.NumericInput = false;
            this.nazwarodzajuTextBox.Size = new System.Drawing.Size(431, 20);
            this.nazwarodzajuTextBox.TabIndex = 3;
            this.nazwarodzajuTextBox.Tag = null;
            this.nazwarodzajuTextBox.Text = " ";
            // 
            // labelNazwa
            // 
            this.labelNazwa.AutoSize = true;
            this.labelNazwa.Location = new System.Drawing.Point(12, 55);
            this.labelNazwa.Name = "labelNazwa";
            this.labelNazwa.Size = new System.Drawing.Size(40, 13);
            this.labelNazwa.TabIndex = 2;
            this.labelNazwa.Text = "Nazwa";
            // 
            // labelKod
            // 
            this.labelKod.AutoSize = true;
            this.labelKod.Location = new System.Drawing.Point(12, 32);
            this.labelKod.Name = "labelKod";
            this.labelKod.Size = new System.Drawing.Size(26, 13);
            this.labelKod.TabIndex = 1;
            this.labelKod.Text = "Kod";
            // 
            // kodrodzajuValidText
            // 
            this.kodrodzajuValidText._NazwaPola = "Kod rodzaju umowy";
            this.kodrodzajuValidText.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.kodrodzajuValidText.FieldReference = "";
            this.kodrodzajuValidText.Location = new System.Drawing.Point(61, 28);
            this.kodrodzajuValidText.MaxLength = 7;
            this.kodrodzajuValidText.Name = "kodrodzajuValidText";
            this.kodrodzajuValidText.Required = true;
            this.kodrodzajuValidText.Size = new System.Drawing.Size(91, 20);
            this.kodrodzajuValidText.TabIndex = 0;
            this.kodrodzajuValidText.ValidText = "0123456789 _-ABCDEFGHIJKLMNOPQRSTUVWXYZ";
            this.kodrodzajuValidText._CustomValidation += new Infra.Formy.ValidateControl(this.kodrodzajuValidText__CustomValidation);
            // 
            // groupParamUmOPrace
            // 
            this.groupParamUmOPrace.Controls.Add(this.przerwadniTextBox);
            this.groupParamUmOPrace.Controls.Add(this.przerwamiesTextBox);
            this.groupParamUmOPrace.Controls.Add(this.limitiloscTextBox);
            this.groupParamUmOPrace.Controls.Add(this.statusCombo);
            this.groupParamUmOPrace.Controls.Add(this.labelMaxPrzerwa);
            this.groupParamUmOPrace.Controls.Add(this.labelStatus);
            this.groupParamUmOPrace.Controls.Add(this.labelLimit);
            this.groupParamUmOPrace.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupParamUmOPrace.Location = new System.Drawing.Point(0, 94);
            this.groupParamUmOPrace.Name = "groupParamUmOPrace";
            this.groupParamUmOPrace.Size = new System.Drawing.Size(616, 100);
            this.groupParamUmOPrace.TabIndex = 1;
            this.groupParamUmOPrace.TabStop = false;
            this.groupParamUmOPrace.Text = "Parametry umowy o pracę";
            // 
            // przerwadniTextBox
            // 
            this.przerwadniTextBox._ErrorText = "Proszę wypełnić poprawną wartością.";
            this.przerwadniTextBox._NazwaPola = "Dni przerwy między umowami";
            this.przerwadniTextBox._PoleWymagane = true;
            this.przerwadniTextBox._PowiekszajPierwszaLitere = false;
            this.przerwadniTextBox.DataType = typeof(int);
            this.przerwadniTextBox.EditMask = "99";
            this.przerwadniTextBox.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
            this.przerwadniTextBox.ErrorInfo.ErrorMessageCaption = "Błąd maski";
            this.przerwadniTextBox.ErrorInfo.ShowErrorMessage = false;
            this.przerwadniTextBox.FormatType = C1.Win.C1Input.FormatTypeEnum.GeneralNumber;
            this.przerwadniTextBox.Location = new System.Drawing.Point(426, 69);
            this.przerwadniTextBox.MaskInfo.PromptChar = ' ';
            this.przerwadniTextBox.MaxLength = 2;
            this.przerwadniTextBox.Name = "przerwadniTextBox";
            this.przerwadniTextBox.NullText = null;
            this.przerwadniTextBox.Size = new System.Drawing.Size(44, 20);
            this.przerwadniTextBox.TabIndex = 81;
            this.przerwadniTextBox.Tag = null;
            this.przerwadniTextBox.Text = "  ";
            // 
            // przerwamiesTextBox
            // 
            this.przerwamiesTextBox._ErrorText = "Proszę wypełnić poprawną wartością.";
            this.przerwamiesTextBox._NazwaPola = "Miesiące przerwy między umowami";
            this.przerwamiesTextBox._PoleWymagane = true;
            this.przerwamiesTextBox._PowiekszajPierwszaLitere = false;
            this.przerwamiesTextBox.DataType = typeof(int);
            this.przerwamiesTextBox.EditMask = "99";
            this.przerwamiesTextBox.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
            this.przerwamiesTextBox.ErrorInfo.ErrorMessageCaption = "Błąd maski";
            this.przerwamiesTextBox.ErrorInfo.ShowErrorMessage = false;
            this.przerwamiesTextBox.FormatType = C1.Win.C1Input.FormatTypeEnum.GeneralNumber;
            this.przerwamiesTextBox.Location = new System.Drawing.Point(309, 68);
            this.przerwamiesTextBox.MaskInfo.PromptChar = ' ';
            this.przerwamiesTextBox.MaxLength = 2;
            this.przerwamiesTextBox.Name = "przerwamiesTextBox";
            this.przerwamiesTextBox.NullText = null;
            this.przerwamiesTextBox.Size = new System.Drawing.Size(44, 20);
            this.przerwamiesTextBox.TabIndex = 80;
            this.przerwamiesTextBox.Tag = null;
            this.przerwamiesTextBox.Text = "  ";
            // 
            // limitiloscTextBox
            // 
            this.limitiloscTextBox._ErrorText = "Proszę wypełnić poprawną wartością.";
            this.limitiloscTextBox._NazwaPola = "Limit ilości umów o pracę";
            this.limitiloscTextBox._PoleWymagane = true;
            this.limitiloscTextBox._PowiekszajPierwszaLitere = false;
            this.limitiloscTextBox.DataType = typeof(int);
            this.limitiloscTextBox.EditMask = "99";
            this.limitiloscTextBox.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
            this.limitiloscTextBox.ErrorInfo.ErrorMessageCaption = "Błąd maski";
            this.limitiloscTextBox.ErrorInfo.ShowErrorMessage = false;
            this.limitiloscTextBox.FormatType = C1.Win.C1Input.FormatTypeEnum.GeneralNumber;
            this.limitiloscTextBox.Location = new System.Drawing.Point(277, 42);
            this.limitiloscTextBox.MaskInfo.PromptChar = ' ';
            this.limitiloscTextBox.MaxLength = 2;
            this.limitiloscTextBox.Name = "limitiloscTextBox";
            this.limitiloscTextBox.NullText = null;
            this.limitiloscTextBox.Size = new System.Drawing.Size(76, 20);
            this.limitiloscTextBox.TabIndex = 79;
            this.limitiloscTextBox.Tag = null;
            this.limitiloscTextBox.Text = "  ";
            // 
            // statusCombo
            // 
            this.statusCombo._NazwaPola = "Status zatrudnionego";
            this.statusCombo._PierwszaWartosc = -1;
            this.statusCombo._Wymagane = true;
            this.statusCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.statusCombo.FormattingEnabled = true;
            this.statusCombo.Location = new System.Drawing.Point(176, 15);
            this.statusCombo.Name = "statusCombo";
            this.statusCombo.NullText = null;
            this.statusCombo.ReadOnlyBackColor = System.Drawing.SystemColors.Control;
            this.statusCombo.ReadOnlyForeColor = System.Drawing.SystemColors.WindowText;
            this.statusCombo.Size = new System.Drawing.Size(177, 21);
            this.statusCombo.TabIndex = 77;
            // 
            // labelMaxPrzerwa
            // 
            this.labelMaxPrzerwa.Location = new System.Drawing.Point(57, 68);
            this.labelMaxPrzerwa.Name = "labelMaxPrzerwa";
            this.labelMaxPrzerwa.Size = new System.Drawing.Size(460, 20);
            this.labelMaxPrzerwa.TabIndex = 75;
            this.labelMaxPrzerwa.Text = "Długość dopuszczalnej przerwy między umowami                      miesięcy lub " +
    "                   dni";
            this.labelMaxPrzerwa.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelStatus
            // 
            this.labelStatus.Location = new System.Drawing.Point(58, 16);
            this.labelStatus.Name = "labelStatus";
            this.labelStatus.Size = new System.Drawing.Size(112, 20);
            this.labelStatus.TabIndex = 74;
            this.labelStatus.Text = "Status zatrudnionego";
            this.labelStatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelLimit
            // 
            this.labelLimit.Location = new System.Drawing.Point(58, 42);
            this.labelLimit.Name = "labelLimit";
            this.labelLimit.Size = new System.Drawing.Size(240, 20);
            this.labelLimit.TabIndex = 73;
            this.labelLimit.Text = "Limit ilości umów o pracę (0 gdy bez limitu)";
            this.labelLimit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // buttonOK
            // 
            this.buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonOK.Image = global::Infra.KP.Properties.Resources.button_OK;
            this.buttonOK.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.buttonOK.Location = new System.Drawing.Point(449, 279);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 2;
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
            this.buttonAnuluj.Location = new System.Drawing.Point(530, 279);
            this.buttonAnuluj.Name = "buttonAnuluj";
            this.buttonAnuluj.Size = new System.Drawing.Size(75, 23);
            this.buttonAnuluj.TabIndex = 3;
            this.buttonAnuluj.Text = "&Anuluj";
            this.buttonAnuluj.UseVisualStyleBackColor = true;
            // 
            // groupParamUmCywil
            // 
            this.groupParamUmCywil.Controls.Add(this.typumowyCombo);
            this.groupParamUmCywil.Controls.Add(this.labelTyp);
            this.groupParamUmCywil.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupParamUmCywil.Location = new System.Drawing.Point(0, 194);
            this.groupParamUmCywil.Name = "groupParamUmCywil";
            this.groupParamUmCywil.Size = new System.Drawing.Size(616, 69);
            this.groupParamUmCywil.TabIndex = 4;
            this.groupParamUmCywil.TabStop = false;
            this.groupParamUmCywil.Text = "Parametry umowy cywilnoprawnej";
            // 
            // typumowyCombo
            // 
            this.typumowyCombo._NazwaPola = "Typ umowy";
            this.typumowyCombo._PierwszaWartosc = -1;
            this.typumowyCombo._Wymagane = true;
            this.typumowyCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.typumowyCombo.FormattingEnabled = true;
            this.typumowyCombo.Location = new System.Drawing.Point(139, 26);
            this.typumowyCombo.Name = "typumowyCombo";
            this.typumowyCombo.NullText = null;
            this.typumowyCombo.ReadOnlyBackColor = System.Drawing.SystemColors.Control;
            this.typumowyCombo.ReadOnlyForeColor = System.Drawing.SystemColors.WindowText;
            this.typumowyCombo.Size = new System.Drawing.Size(121, 21);
            this.typumowyCombo.TabIndex = 81;
            // 
            // labelTyp
            // 
            this.labelTyp.Location = new System.Drawing.Point(58, 25);
            this.labelTyp.Name = "labelTyp";
            this.labelTyp.Size = new System.Drawing.Size(75, 20);
            this.labelTyp.TabIndex = 80;
            this.labelTyp.Text = "Typ umowy";
            this.labelTyp.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // infraFormExtender
            // 
            this.infraFormExtender.Location = new System.Drawing.Point(0, 288);
            this.infraFormExtender.Name = "infraFormExtender";
            this.infraFormExtender.Size = new System.Drawing.Size(446, 16);
            this.infraFormExtender.SupressKeyEvents = false;
            this.infraFormExtender.TabIndex = 5;
            this.infraFormExtender.TabStop = false;
            // 
            // SlUmowyDopisz
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonAnuluj;
            this.ClientSize = new System.Drawing.Size(616, 316);
            this.ControlBox = false;
            this.Controls.Add(this.infraFormExtender);
            this.Controls.Add(this.groupParamUmCywil);
            this.Controls.Add(this.buttonAnuluj);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.groupParamUmOPrace);
            this.Controls.Add(this.groupOpis);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(632, 355);
            this.Name = "SlUmowyDopisz";
            this.Text = "SlUmowyDopisz";
            this.groupOpis.ResumeLayout(false);
            this.groupOpis.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nazwarodzajuTextBox)).EndInit();
            this.groupParamUmOPrace.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.przerwadniTextBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.przerwamiesTextBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.limitiloscTextBox)).EndInit();
            this.groupParamUmCywil.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
