/*
 * Builds a modal dialog that shows one person and one of their contracts in read-only fields, with
 * an empty "Dane do edycji" group box for derived forms to fill with editing controls. A derived
 * form overrides ReferencjaCtrl to supply the person and contract records. OtworzOknoDoEdycji
 * checks those references, copies their values into the controls, then shows the dialog. The
 * read-only mode is kept in one flag, set through TrybPracyOkna and pushed to controls by
 * reflection. The OK and Cancel handlers and SprawdzKontrolke are hooks that do nothing or return
 * false here, so the useful behaviour comes from subclasses.
 */
using System.Drawing;
using System.Windows.Forms;
using C1.Win.C1Input;

using Infra;
using Infra.Formy;
using Infra.KP.Bazowe;
using Infra.KP.Dziedzinowa;
using Infra.KP.Slowniki;
using Infra.Standardy;
using Infra.GarmeTor.XKP;
using static Infra.KP.KomunikatyKP;
using KomunikatyGARMETOR = Infra.GarmeTor.XKP.KomunikatyGARMETOR;
using Infra.GarmeTor.XKP.StrukturyDanychKP;
using Infra.Bezpieczenstwo;

namespace Infra.KP.Bazowe
{
    /// <summary>
    ///   Klasa tworząca szkielet dla okna do edycji umów do KOPu.
    /// </summary>
    public class OknoEdycjaDanychXKOPUmowa : Form
    {
    #region Zmienne i właściwości

                                                    /****************************************************/

        protected Uprawnienia uprawnienia;
        /// <summary>
        /// Defaults to false, so the window works in full mode until TrybPracyOkna is set.
        /// </summary>
        private bool trybReadOnly;

                                                    /****************************************************/

        protected virtual ICtrlOknoWybranaUmowaXKOP ReferencjaCtrl
        {
            get
            {
                // The base returns null, so without an override OtworzOknoDoEdycji always stops at
                // its first check and shows a message.
                return null;
            }
        }

                                                    /****************************************************/

        protected virtual Uprawnienia UprawnieniaOperatora
        {
            get
            {
                // The base returns null; a derived form supplies the operator's permissions.
                return null;
            }
        }

                                                    /****************************************************/

        public bool TrybReadOnly
        {
            get
            {
                return trybReadOnly;
            }
        }

                                                    /****************************************************/

        public TrybPracyOknaEnum TrybPracyOkna
        {
            get
            {
                return trybReadOnly ? TrybPracyOknaEnum.TrybReadOnly :
                    TrybPracyOknaEnum.TrybPelny;
            }
            set
            {
                // A value other than the two handled cases leaves the flag unchanged, but the
                // controls are still refreshed below.
                switch (value)
                {
                    /****************************************/
                    case TrybPracyOknaEnum.TrybPelny:

                        this.trybReadOnly = false;
                        break;

                    /****************************************/
                    case TrybPracyOknaEnum.TrybReadOnly:

                        this.trybReadOnly = true;
                        break;
                    /****************************************/
                }
                // Runs on every assignment, even when the mode did not change, so setting the
                // property also re-applies the flag to the controls.
                TrybPracyOknaZmiana();
            }
        }

                                                    /****************************************************/

        protected void TrybPracyOknaZmiana()
        {
            this.TrybReadOnlyZmiana();
        }

                                                    /****************************************************/

        public virtual void TrybReadOnlyZmiana()
        {
            System.Reflection.PropertyInfo property = null;

            // Only direct children of the form are visited, not controls nested in panels or group
            // boxes; in the designer layout those children are panel1 and panelPrzyciski.
            foreach (Control control in this.Controls)
            {
                property = control.GetType().GetProperty("ReadOnly",
                    System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public |
                    System.Reflection.BindingFlags.SetProperty);

                // A control is changed only if it has a public writable bool ReadOnly property;
                // any other control is skipped without an error.
                if (property != null && property.CanWrite && property.PropertyType == typeof(bool))
                    property.SetValue(control, this.trybReadOnly, null);
            }
        }

    #endregion

                                                    /****************************************************/
                                                    /****************************************************/

    #region Konstruktory

                                                    /****************************************************/

        public OknoEdycjaDanychXKOPUmowa()
        {
            // Must run first, because every control field is null until the designer code creates
            // it.
            InitializeComponent();

            this.ShowInTaskbar = false;
            // Keeps the designer width but fixes the height at 20 pixels.
            imionanazwiskoText.Size = new Size(imionanazwiskoText.Width, 20);
            // Replaces the title set by the designer code.
            this.Text = "Edycja danych";
        }

                                                    /****************************************************/

        #endregion

                                                    /****************************************************/
                                                    /****************************************************/
    #region Metody

                                                    /****************************************************/

        public virtual void OtworzOknoDoEdycji(Form oknowywolujace, ICtrlOknoWybranaUmowaXKOP referencjactrl)
        {
            // The three checks run in order, and each failure shows its own message and returns
            // without opening the dialog.
            if (this.ReferencjaCtrl == null)
            {
                OknaDialogowe.AsteriskSzablon(KomunikatyGARMETOR.XKP.XKP005);
                return;
            }
            if (this.ReferencjaCtrl.ReferencjaXKOP == null)
            {
                OknaDialogowe.ErrorSzablon(KPEWOS.KP013);
                return;
            }
            if (this.ReferencjaCtrl.ReferencjaKPKUPiC == null)
            {
                OknaDialogowe.ErrorSzablon(KPZATR.KP005);
                return;
            }
            // Data is loaded before ShowDialog, so the fields are already filled when the window
            // appears; ShowDialog then blocks until the dialog closes.
            this.WczytanieDanychWybranejOsoby();
            this.ShowDialog(oknowywolujace);
        }

                                                    /****************************************************/

        protected virtual void WczytanieDanychWybranejOsoby()
        {
            // Both references are dereferenced without checks, so this relies on
            // OtworzOknoDoEdycji having rejected null values first.
            XKOP xkop = ReferencjaCtrl.ReferencjaXKOP;
            KPKUPiC umowa = ReferencjaCtrl.ReferencjaKPKUPiC;
            nrewidText.Text = xkop.nrEwid.ToString();
            // The parts are joined with single spaces, so an empty second name leaves a double
            // space: "A" + " " + "" + " " + "B" gives "A  B".
            imionanazwiskoText.Text = xkop.imie1 + " " + xkop.imie2 + " " + xkop.nazwisko;
            // Shows the contract code followed by its name, which the dictionary looks up by
            // contract type and code.
            symbolnazwaumowyText.Text = umowa.kodUmowy +
                " " + KPSlUmowy.DajNazwe(umowa.typUmowy, umowa.kodUmowy);
            okreswaznosciodDate.Value = umowa.dataUmowyOd;
            // The zero date stands for no date, so the control is switched to its null state and
            // shows an empty field.
            if (okreswaznosciodDate.Value == XKPConst.DataZerowa)
            {
                okreswaznosciodDate.ValueIsDbNull = true;
            }
            okreswaznoscidoDate.Value = umowa.dataUmowyDo;
            if (okreswaznoscidoDate.Value == XKPConst.DataZerowa)
            {
                okreswaznoscidoDate.ValueIsDbNull = true;
            }
            datazakonczDate.Value = umowa.dataZakoncz;
            // Any date at or below the minimum, not just the zero date, counts as missing; the
            // value is first set to the zero date and then marked null.
            if (datazakonczDate.Value <= XKPConst.DataMinimalna)
            {
                datazakonczDate.Value = XKPConst.DataZerowa;
                datazakonczDate.ValueIsDbNull = true;
            }
            // The name lookup receives the contract's raw end date, not the value normalised in
            // the control above.
            sposobzakonczText.Text = umowa.kodZakoncz +
                " " + KPSlZUmowy.DajNazwe(umowa.typUmowy, umowa.kodZakoncz, umowa.dataZakoncz);
        }

                                                    /****************************************************/

        protected virtual bool SprawdzKontrolke(object sender)
        {
            // The base returns false, so any control whose Validating event is wired to
            // Control_Validating cannot pass validation unless a derived form overrides this.
            return false;
        }
                                                    /****************************************************/

#region Zdarzenia

                                                    /****************************************************/

        protected virtual void buttonOK_Click(object sender, System.EventArgs e)
        {
            
        }

                                                    /****************************************************/

        protected virtual void buttonAnuluj_Click(object sender, System.EventArgs e)
        {

        }
                                                    /****************************************************/

        protected virtual void Control_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Setting Cancel keeps focus on the control that failed the check.
            if (!SprawdzKontrolke(sender))
                e.Cancel = true;
        }

#endregion

                                                    /****************************************************/

    #endregion

                                                    /****************************************************/

    #region Kod projektanta formularzy

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel panelTop;
        /// <summary>
        /// Left empty in the base layout and protected, so derived forms can place their editing
        /// controls inside it.
        /// </summary>
        protected System.Windows.Forms.GroupBox groupDaneDoEdycji;
        protected Infra.Formy.NumbersTextBox nrewidText;
        protected Infra.Formy.InfraTextBox imionanazwiskoText;
        protected System.Windows.Forms.Panel panelPrzyciski;
        protected System.Windows.Forms.Button buttonAnuluj;
        protected System.Windows.Forms.Button buttonOK;
        protected System.Windows.Forms.GroupBox groupWybranaOsoba;
        protected System.Windows.Forms.Label label2;
        protected System.Windows.Forms.Label label1;
        protected Infra.Formy.InfraFormExtender infraFormExtender;
        protected System.Windows.Forms.Panel panelMid;
        protected System.Windows.Forms.GroupBox groupUmowa;
        protected System.Windows.Forms.Label labelOkresWaznosci;
        protected System.Windows.Forms.Label labelSymbolNazwaUmowy;
        protected System.Windows.Forms.Label labelZakonczUmowy;
        protected Infra.Formy.InfraTextBox symbolnazwaumowyText;
        protected Infra.Formy.InfraTextBox sposobzakonczText;
        protected Infra.Formy.InfraDateEdit okreswaznosciodDate;
        protected Infra.Formy.InfraDateEdit okreswaznoscidoDate;
        protected Infra.Formy.InfraDateEdit datazakonczDate;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label3;

        /// <summary>
        /// Disposing the components container also releases infraFormExtender, which was created
        /// inside it.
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
        /// buttonAnuluj carries DialogResult.Cancel, so it closes the dialog by itself; buttonOK
        /// has no DialogResult, so closing on OK is left to its handler. The form maps Enter to OK
        /// and Escape to Cancel, and every date field is read-only with no buttons shown.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OknoEdycjaDanychXKOPUmowa));
            this.panelPrzyciski = new System.Windows.Forms.Panel();
            this.buttonAnuluj = new System.Windows.Forms.Button();
            this.buttonOK = new System.Windows.Forms.Button();
            this.infraFormExtender = new Infra.Formy.InfraFormExtender(this.components);
            this.panelTop = new System.Windows.Forms.Panel();
            this.groupUmowa = new System.Windows.Forms.GroupBox();
            this.label3 = new System.Windows.Forms.Label();
            this.sposobzakonczText = new Infra.Formy.InfraTextBox();
            this.datazakonczDate = new Infra.Formy.InfraDateEdit();
            this.okreswaznoscidoDate = new Infra.Formy.InfraDateEdit();
            this.okreswaznosciodDate = new Infra.Formy.InfraDateEdit();
            this.symbolnazwaumowyText = new Infra.Formy.InfraTextBox();
            this.labelZakonczUmowy = new System.Windows.Forms.Label();
            this.labelOkresWaznosci = new System.Windows.Forms.Label();
            this.labelSymbolNazwaUmowy = new System.Windows.Forms.Label();
            this.groupWybranaOsoba = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.imionanazwiskoText = new Infra.Formy.InfraTextBox();
            this.nrewidText = new Infra.Formy.NumbersTextBox();
            this.groupDaneDoEdycji = new System.Windows.Forms.GroupBox();
            this.panelMid = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panelPrzyciski.SuspendLayout();
            this.panelTop.SuspendLayout();
            this.groupUmowa.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sposobzakonczText)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.datazakonczDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.okreswaznoscidoDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.okreswaznosciodDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.symbolnazwaumowyText)).BeginInit();
            this.groupWybranaOsoba.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imionanazwiskoText)).BeginInit();
            this.panelMid.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelPrzyciski
            // 
            this.panelPrzyciski.Controls.Add(this.buttonAnuluj);
            this.panelPrzyciski.Controls.Add(this.buttonOK);
            this.panelPrzyciski.Controls.Add(this.infraFormExtender);
            this.panelPrzyciski.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelPrzyciski.Location = new System.Drawing.Point(0, 329);
            this.panelPrzyciski.Name = "panelPrzyciski";
            this.panelPrzyciski.Size = new System.Drawing.Size(572, 37);
            this.panelPrzyciski.TabIndex = 2;
            // 
            // buttonAnuluj
            // 
            this.buttonAnuluj.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.buttonAnuluj.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonAnuluj.Image = Infra.KP.Properties.Resources.button_Anuluj;
            this.buttonAnuluj.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.buttonAnuluj.Location = new System.Drawing.Point(487, 7);
            this.buttonAnuluj.Name = "buttonAnuluj";
            this.buttonAnuluj.Size = new System.Drawing.Size(75, 23);
            this.buttonAnuluj.TabIndex = 1;
            this.buttonAnuluj.Text = "&Anuluj";
            this.buttonAnuluj.UseVisualStyleBackColor = true;
            this.buttonAnuluj.Click += new System.EventHandler(this.buttonAnuluj_Click);
            // 
            // buttonOK
            // 
            this.buttonOK.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.buttonOK.Image = Infra.KP.Properties.Resources.button_OK;
            this.buttonOK.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.buttonOK.Location = new System.Drawing.Point(401, 7);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 0;
            this.buttonOK.Text = "&OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // infraFormExtender
            // 
            this.infraFormExtender.Location = new System.Drawing.Point(3, 14);
            this.infraFormExtender.Name = "infraFormExtender";
            this.infraFormExtender.Size = new System.Drawing.Size(446, 16);
            this.infraFormExtender.SupressKeyEvents = false;
            this.infraFormExtender.TabIndex = 2;
            this.infraFormExtender.TabStop = false;
            // 
            // panelTop
            // 
            this.panelTop.Controls.Add(this.groupUmowa);
            this.panelTop.Controls.Add(this.groupWybranaOsoba);
            this.panelTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTop.Location = new System.Drawing.Point(8, 8);
            this.panelTop.Name = "panelTop";
            this.panelTop.Padding = new System.Windows.Forms.Padding(0, 8, 0, 0);
            this.panelTop.Size = new System.Drawing.Size(556, 170);
            this.panelTop.TabIndex = 3;
            // 
            // groupUmowa
            // 
            this.groupUmowa.Controls.Add(this.label3);
            this.groupUmowa.Controls.Add(this.sposobzakonczText);
            this.groupUmowa.Controls.Add(this.datazakonczDate);
            this.groupUmowa.Controls.Add(this.okreswaznoscidoDate);
            this.groupUmowa.Controls.Add(this.okreswaznosciodDate);
            this.groupUmowa.Controls.Add(this.symbolnazwaumowyText);
            this.groupUmowa.Controls.Add(this.labelZakonczUmowy);
            this.groupUmowa.Controls.Add(this.labelOkresWaznosci);
            this.groupUmowa.Controls.Add(this.labelSymbolNazwaUmowy);
            this.groupUmowa.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupUmowa.Location = new System.Drawing.Point(0, 61);
            this.groupUmowa.Name = "groupUmowa";
            this.groupUmowa.Size = new System.Drawing.Size(556, 109);
            this.groupUmowa.TabIndex = 1;
            this.groupUmowa.TabStop = false;
            this.groupUmowa.Text = "Umowa";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(267, 50);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(22, 13);
            this.label3.TabIndex = 19;
            this.label3.Text = "do:";
            // 
            // sposobzakonczText
            // 
            this.sposobzakonczText._ErrorText = "";
            this.sposobzakonczText._NazwaPola = "";
            this.sposobzakonczText._PoleWymagane = false;
            this.sposobzakonczText._PowiekszajPierwszaLitere = false;
            this.sposobzakonczText._WalidacjaAutomatyczna = false;
            this.sposobzakonczText._WyswietlajBledy = false;
            this.sposobzakonczText.EditMask = null;
            this.sposobzakonczText.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
            this.sposobzakonczText.ErrorInfo.ErrorMessageCaption = "Błąd maski";
            this.sposobzakonczText.ErrorInfo.ShowErrorMessage = false;
            this.sposobzakonczText.Location = new System.Drawing.Point(266, 72);
            this.sposobzakonczText.MinimumSize = new System.Drawing.Size(0, 20);
            this.sposobzakonczText.Name = "sposobzakonczText";
            this.sposobzakonczText.NullText = null;
            this.sposobzakonczText.ReadOnly = true;
            this.sposobzakonczText.Size = new System.Drawing.Size(273, 20);
            this.sposobzakonczText.TabIndex = 18;
            this.sposobzakonczText.TabStop = false;
            this.sposobzakonczText.Tag = null;
            this.sposobzakonczText.Value = "";
            // 
            // datazakonczDate
            // 
            this.datazakonczDate._NazwaPola = "";
            this.datazakonczDate._Wymagane = false;
            this.datazakonczDate.ButtonImages.DropImage = ((System.Drawing.Image)(resources.GetObject("resource.DropImage")));
            this.datazakonczDate.ButtonImages.ModalImage = ((System.Drawing.Image)(resources.GetObject("resource.ModalImage")));
            this.datazakonczDate.Calendar.UIStrings.Content = new string[] {
                "&Clear:&Wyczyść",
                "&Today:&Dziś"};
            this.datazakonczDate.EmptyAsNull = true;
            this.datazakonczDate.FormatType = C1.Win.C1Input.FormatTypeEnum.ShortDate;
            this.datazakonczDate.Location = new System.Drawing.Point(149, 72);
            this.datazakonczDate.Name = "datazakonczDate";
            this.datazakonczDate.ReadOnly = true;
            this.datazakonczDate.Size = new System.Drawing.Size(99, 20);
            this.datazakonczDate.TabIndex = 17;
            this.datazakonczDate.TabStop = false;
            this.datazakonczDate.Tag = null;
            this.datazakonczDate.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;
            // 
            // okreswaznoscidoDate
            // 
            this.okreswaznoscidoDate._NazwaPola = "";
            this.okreswaznoscidoDate._Wymagane = false;
            this.okreswaznoscidoDate.ButtonImages.DropImage = ((System.Drawing.Image)(resources.GetObject("resource.DropImage1")));
            this.okreswaznoscidoDate.ButtonImages.ModalImage = ((System.Drawing.Image)(resources.GetObject("resource.ModalImage1")));
            this.okreswaznoscidoDate.Calendar.UIStrings.Content = new string[] {
                "&Clear:&Wyczyść",
                "&Today:&Dziś"};
            this.okreswaznoscidoDate.EmptyAsNull = true;
            this.okreswaznoscidoDate.FormatType = C1.Win.C1Input.FormatTypeEnum.ShortDate;
            this.okreswaznoscidoDate.Location = new System.Drawing.Point(305, 47);
            this.okreswaznoscidoDate.Name = "okreswaznoscidoDate";
            this.okreswaznoscidoDate.ReadOnly = true;
            this.okreswaznoscidoDate.Size = new System.Drawing.Size(99, 20);
            this.okreswaznoscidoDate.TabIndex = 16;
            this.okreswaznoscidoDate.TabStop = false;
            this.okreswaznoscidoDate.Tag = null;
            this.okreswaznoscidoDate.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;
            // 
            // okreswaznosciodDate
            // 
            this.okreswaznosciodDate._NazwaPola = "";
            this.okreswaznosciodDate._Wymagane = false;
            this.okreswaznosciodDate.ButtonImages.DropImage = ((System.Drawing.Image)(resources.GetObject("resource.DropImage2")));
            this.okreswaznosciodDate.ButtonImages.ModalImage = ((System.Drawing.Image)(resources.GetObject("resource.ModalImage2")));
            this.okreswaznosciodDate.Calendar.UIStrings.Content = new string[] {
                "&Clear:&Wyczyść",
                "&Today:&Dziś"};
            this.okreswaznosciodDate.EmptyAsNull = true;
            this.okreswaznosciodDate.FormatType = C1.Win.C1Input.FormatTypeEnum.ShortDate;
            this.okreswaznosciodDate.Location = new System.Drawing.Point(149, 47);
            this.okreswaznosciodDate.Name = "okreswaznosciodDate";
            this.okreswaznosciodDate.ReadOnly = true;
            this.okreswaznosciodDate.Size = new System.Drawing.Size(99, 20);
            this.okreswaznosciodDate.TabIndex = 15;
            this.okreswaznosciodDate.TabStop = false;
            this.okreswaznosciodDate.Tag = null;
            this.okreswaznosciodDate.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;
            // 
            // symbolnazwaumowyText
            // 
            this.symbolnazwaumowyText._ErrorText = "";
            this.symbolnazwaumowyText._NazwaPola = "";
            this.symbolnazwaumowyText._PoleWymagane = false;
            this.symbolnazwaumowyText._PowiekszajPierwszaLitere = false;
            this.symbolnazwaumowyText._WalidacjaAutomatyczna = false;
            this.symbolnazwaumowyText._WyswietlajBledy = false;
            this.symbolnazwaumowyText.EditMask = null;
            this.symbolnazwaumowyText.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
            this.symbolnazwaumowyText.ErrorInfo.ErrorMessageCaption = "Błąd maski";
            this.symbolnazwaumowyText.ErrorInfo.ShowErrorMessage = false;
            this.symbolnazwaumowyText.Location = new System.Drawing.Point(149, 21);
            this.symbolnazwaumowyText.MinimumSize = new System.Drawing.Size(0, 20);
            this.symbolnazwaumowyText.Name = "symbolnazwaumowyText";
            this.symbolnazwaumowyText.NullText = null;
            this.symbolnazwaumowyText.ReadOnly = true;
            this.symbolnazwaumowyText.Size = new System.Drawing.Size(390, 20);
            this.symbolnazwaumowyText.TabIndex = 14;
            this.symbolnazwaumowyText.TabStop = false;
            this.symbolnazwaumowyText.Tag = null;
            this.symbolnazwaumowyText.Value = "";
            // 
            // labelZakonczUmowy
            // 
            this.labelZakonczUmowy.AutoSize = true;
            this.labelZakonczUmowy.Location = new System.Drawing.Point(9, 75);
            this.labelZakonczUmowy.Name = "labelZakonczUmowy";
            this.labelZakonczUmowy.Size = new System.Drawing.Size(108, 13);
            this.labelZakonczUmowy.TabIndex = 13;
            this.labelZakonczUmowy.Text = "Zakończenie umowy:";
            // 
            // labelOkresWaznosci
            // 
            this.labelOkresWaznosci.AutoSize = true;
            this.labelOkresWaznosci.Location = new System.Drawing.Point(9, 50);
            this.labelOkresWaznosci.Name = "labelOkresWaznosci";
            this.labelOkresWaznosci.Size = new System.Drawing.Size(136, 13);
            this.labelOkresWaznosci.TabIndex = 12;
            this.labelOkresWaznosci.Text = "Okres ważności umowy od:";
            // 
            // labelSymbolNazwaUmowy
            // 
            this.labelSymbolNazwaUmowy.AutoSize = true;
            this.labelSymbolNazwaUmowy.Location = new System.Drawing.Point(9, 28);
            this.labelSymbolNazwaUmowy.Name = "labelSymbolNazwaUmowy";
            this.labelSymbolNazwaUmowy.Size = new System.Drawing.Size(117, 13);
            this.labelSymbolNazwaUmowy.TabIndex = 10;
            this.labelSymbolNazwaUmowy.Text = "Symbol, nazwa umowy:";
            // 
            // groupWybranaOsoba
            // 
            this.groupWybranaOsoba.Controls.Add(this.label2);
            this.groupWybranaOsoba.Controls.Add(this.label1);
            this.groupWybranaOsoba.Controls.Add(this.imionanazwiskoText);
            this.groupWybranaOsoba.Controls.Add(this.nrewidText);
            this.groupWybranaOsoba.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupWybranaOsoba.Location = new System.Drawing.Point(0, 8);
            this.groupWybranaOsoba.Name = "groupWybranaOsoba";
            this.groupWybranaOsoba.Size = new System.Drawing.Size(556, 53);
            this.groupWybranaOsoba.TabIndex = 0;
            this.groupWybranaOsoba.TabStop = false;
            this.groupWybranaOsoba.Text = "Wybrana osoba";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(208, 23);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(92, 13);
            this.label2.TabIndex = 9;
            this.label2.Text = "Nazwisko, imiona:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(9, 23);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(82, 13);
            this.label1.TabIndex = 8;
            this.label1.Text = "Nr ewidencyjny:";
            // 
            // imionanazwiskoText
            // 
            this.imionanazwiskoText._ErrorText = "";
            this.imionanazwiskoText._NazwaPola = "";
            this.imionanazwiskoText._PoleWymagane = false;
            this.imionanazwiskoText._PowiekszajPierwszaLitere = false;
            this.imionanazwiskoText._WalidacjaAutomatyczna = false;
            this.imionanazwiskoText._WyswietlajBledy = false;
            this.imionanazwiskoText.EditMask = null;
            this.imionanazwiskoText.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
            this.imionanazwiskoText.ErrorInfo.ErrorMessageCaption = "Błąd maski";
            this.imionanazwiskoText.ErrorInfo.ShowErrorMessage = false;
            this.imionanazwiskoText.Location = new System.Drawing.Point(305, 19);
            this.imionanazwiskoText.MinimumSize = new System.Drawing.Size(0, 20);
            this.imionanazwiskoText.Name = "imionanazwiskoText";
            this.imionanazwiskoText.NullText = null;
            this.imionanazwiskoText.ReadOnly = true;
            this.imionanazwiskoText.Size = new System.Drawing.Size(234, 20);
            this.imionanazwiskoText.TabIndex = 3;
            this.imionanazwiskoText.TabStop = false;
            this.imionanazwiskoText.Tag = null;
            this.imionanazwiskoText.Value = "";
            // 
            // nrewidText
            // 
            this.nrewidText._NazwaPola = "";
            this.nrewidText.FieldReference = "";
            this.nrewidText.Location = new System.Drawing.Point(149, 20);
            this.nrewidText.Name = "nrewidText";
            this.nrewidText.ReadOnly = true;
            this.nrewidText.ShowErrorIcon = false;
            this.nrewidText.Size = new System.Drawing.Size(54, 20);
            this.nrewidText.TabIndex = 2;
            this.nrewidText.TabStop = false;
            // 
            // groupDaneDoEdycji
            // 
            this.groupDaneDoEdycji.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupDaneDoEdycji.Location = new System.Drawing.Point(0, 0);
            this.groupDaneDoEdycji.Name = "groupDaneDoEdycji";
            this.groupDaneDoEdycji.Size = new System.Drawing.Size(556, 143);
            this.groupDaneDoEdycji.TabIndex = 2;
            this.groupDaneDoEdycji.TabStop = false;
            this.groupDaneDoEdycji.Text = "Dane do edycji";
            // 
            // panelMid
            // 
            this.panelMid.Controls.Add(this.groupDaneDoEdycji);
            this.panelMid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelMid.Location = new System.Drawing.Point(8, 178);
            this.panelMid.Name = "panelMid";
            this.panelMid.Size = new System.Drawing.Size(556, 143);
            this.panelMid.TabIndex = 4;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.panelMid);
            this.panel1.Controls.Add(this.panelTop);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Padding = new System.Windows.Forms.Padding(8);
            this.panel1.Size = new System.Drawing.Size(572, 329);
            this.panel1.TabIndex = 5;
            // 
            // OknoEdycjaDanychXKOPUmowa
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonAnuluj;
            this.ClientSize = new System.Drawing.Size(572, 366);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panelPrzyciski);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "OknoEdycjaDanychXKOPUmowa";
            this.Text = "OknoEdycjaDanychXKOPUmowa";
            this.panelPrzyciski.ResumeLayout(false);
            this.panelTop.ResumeLayout(false);
            this.groupUmowa.ResumeLayout(false);
            this.groupUmowa.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sposobzakonczText)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.datazakonczDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.okreswaznoscidoDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.okreswaznosciodDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.symbolnazwaumowyText)).EndInit();
            this.groupWybranaOsoba.ResumeLayout(false);
            this.groupWybranaOsoba.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imionanazwiskoText)).EndInit();
            this.panelMid.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

    #endregion

                                                    /****************************************************/
   
    }
}
