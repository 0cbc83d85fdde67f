/*
 * Provides a modal dialog for adding or editing one KPSlKlZal record of the settlement key
 * dictionary. OtworzDoEdycji stores the record and mode, fills the controls and shows the dialog.
 * The OK handler validates the form and copies control values back into that same record object.
 * It then saves through the CtrlKPKlZal controller and updates the dataset only after the save
 * succeeds. The controller comes from the SlKlZal window passed to the constructor, and both the
 * symbol check and the table lookup depend on it.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Infra.GarmeTor.XKP.StrukturyDanychKP;
using Infra.Standardy;
using Infra.Sluzby;
using Infra.RzadNarzedzia;
using Infra.Formy;
using Infra.GarmeTor.XKP.KomunikatyGARMETOR;
using Infra.GarmeTor.XKP.Pomocnicze;


namespace Infra.GarmeTor.XKPSlowniki
{
    public class SlKlZalDopisz : Form
    {
        /// <summary>
        /// This text is inserted into the XKP003, XKP008 and XKP020 message templates.
        /// </summary>
        string obiektedycji_Nazwa = "SŁOWNIK KLUCZY ZALICZENIA";

        #region Ukryte metody obsługi zdarzeń walidacyjnych

        /// <summary>
        /// OnCustomValidation - walidacja użytkownika umieszczona na kontrolkę przez zdarzenie
        /// CustomValidation występujące w obsłudze kontrolek standardu INFRA umieszczonych na
        /// formie. Czyli w trakcie opuszczania przez kontrolkę zaznaczenia aktywności, kontrolka
        /// wywołuje do integratora (tutaj -> routery -> kontroler -> to okno) zdarzenie 
        /// CustomValidation i odpowiednia metoda przy pomocy delegacji jest wywołana.
        /// </summary>
        private void symbolTextBox__CustomValidation(object sender, Formy.CustomValidationEventArgs e)
        {
            // The duplicate-symbol check applies only when adding. In modify mode the symbol box
            // is read-only, so the record's own key is never reported as a clash.
            if (trybPracy == TrybPracyDopiszModyfikujEnum.Dopisuj && refCtrl.KPSklPlDataSet.KPSlKlZal.FindByKodKlucza(this.symbolTextBox.Text) != null)
            {
                e.ErrorMessage = "Symbol występuje w słowniku.";
                e.CriticalError = true;
            }
        }

        /// <summary>
        /// OnCustomValidation - walidacja użytkownika umieszczona na kontrolkę przez zdarzenie
        /// CustomValidation występujące w obsłudze kontrolek standardu INFRA umieszczonych na
        /// formie. Czyli w trakcie opuszczania przez kontrolkę zaznaczenia aktywności, kontrolka
        /// wywołuje do integratora (tutaj -> routery -> kontroler -> to okno) zdarzenie 
        /// CustomValidation i odpowiednia metoda przy pomocy delegacji jest wywołana.
        /// </summary>
        private void nrtabelikpProstySlownik__CustomValidation(object sender, Formy.CustomValidationEventArgs e)
        {
            // The result is an error only when no table object is resolved. For example, with the
            // field not required, an empty field passes, while typing "abc" fails as an invalid
            // symbol.
            if (nrtabelikpProstySlownik.Wartosc == null)
            {
                if (nrtabelikpProstySlownik.Wymagane)
                {
                    e.CriticalError = true;
                    e.ErrorMessage = "Niedozwolony pusty symbol tabeli limitów.";
                }
                else if (nrtabelikpProstySlownik.Text.Length>0)
                {
                    e.CriticalError = true;
                    e.ErrorMessage = "Nieprawidłowy symbol tabeli limitów";
                }
            }
        }

        /// <summary>
        /// Metoda obsługująca zdarzenia C1TextBox.Validatig służąca do konwersji
        /// wprowadzonego symbolu prostego słownika na wielkie litery i ustawienia tej
        /// wielkości w polu. Powoduje to zatem że nie ma znaczenia jakie zostaną podane
        /// znaki na wejście, zawsze wyprodukowany będzie ciąg wielkoliterowy.
        /// </summary>
        private void symbolTextBox_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            symbolTextBox.Text = symbolTextBox.Text.ToUpper(); // zawsze wielkie litery dla Symbolu
        }

        #endregion

        /// <summary>
        /// Ponieważ kontrolka ProstySlownik ma swojego rodzica w stosunku do obsługi w obrębie pytań
        /// oraz odpowiedzi zdarzenia (tak je nazwijmy) OnSzukajClick ma odpowiednik dla przypadków
        /// użytku w oknach -> dlatego tutaj właśnie takie coś zostało wstawione ;-)
        /// </summary>
        private void nrtabelikpProstySlownik_OnSzukajClick(object sender, EventArgs args)
        {
            KPLimityNaglowki dajobiekt = null;
            int n;
            // Text that is not an integer, including an empty field, leaves the lookup without a
            // starting table. For example, "12" starts it at DajObiekt(12).
            if (int.TryParse(nrtabelikpProstySlownik.Text, out n))
            {
                dajobiekt = KPLimityNaglowki.DajObiekt(n);
            }
            // The limits dictionary is reached through the controller chain and opened with this
            // form as its owner.
            KPLimityNaglowki pElkem = refCtrl.RefCtrlXSlSkPl.RefCtrlKPLimity.WywolanieSlLimityNaglowkiPomocZPelnaObsluga(dajobiekt, this);
            // A table returned by the lookup replaces the current value; a cancel (null) keeps it.
            if (pElkem != null)
            {
                nrtabelikpProstySlownik.Wartosc = pElkem;
            }
        }

        /// <summary>
        /// Konstruktor bezparametrowy.
        /// </summary>
        public SlKlZalDopisz()
            : base()
        { }
        /// <summary>
        /// The controller comes from the owning SlKlZal window. kpsl is the caller's record, edited
        /// in place, and trybPracy decides whether the symbol is editable and checked for
        /// duplicates.
        /// </summary>
        CtrlKPKlZal refCtrl;
        KPSlKlZal kpsl;
        TrybPracyDopiszModyfikujEnum trybPracy;

        /// <summary>
        /// Dopisujacy domyślny konstruktor formy do obsługi dodawania nowego oraz
        /// modyfikacji istniejacego rekordu istniejącego słownika.
        /// </summary>
        /// <param name="refoknoSl">okno słownika, z którego pobierany jest kontroler</param>
        public SlKlZalDopisz(SlKlZal refoknoSl)
            : base()
        {
            InitializeComponent();
            // The designer sets ValidText to empty, and this line replaces it with the shared
            // symbol character set.
            symbolTextBox.ValidText = InfraControlsAutomation.SymbolValidText;
            symbolTextBox.Validating += new System.ComponentModel.CancelEventHandler(this.symbolTextBox_Validating);
            symbolTextBox._CustomValidation += new ValidateControl(this.symbolTextBox__CustomValidation);

            // The controller must be taken here, because both the symbol validation and the OK
            // handler use refCtrl.
            this.refCtrl = refoknoSl.RefCtrl;

            // The symbol box is registered with the extender and the lookup handler is attached
            // before ExtendForm is called.
            InfraFormExtender.DodajDoListy(symbolTextBox, this);
            nrtabelikpProstySlownik.OnSzukajClick += new Szukaj(nrtabelikpProstySlownik_OnSzukajClick);
            infraFormExtender.ExtendForm();
        }

        /// <summary>
        /// Ustawia zawartość elementów na formie na podstawie edytowanego rekordu.
        /// </summary>
        private void InicjowanieKontrolek(KPSlKlZal kpsl)
        {
            this.SuspendLayout();

            // ReadOnly is reset each time, so a modify call on this form does not leave the symbol
            // locked for a later add call.
            symbolTextBox.ReadOnly = false;
            this.Text = "Słownik kluczy zaliczenia - Dopisz/Zmień";

            symbolTextBox.Text = kpsl.kodKlucza;
            nazwaTextBox.Text = kpsl.nazwaSkr;
            prrywatnyCheckBox.Checked = kpsl.prywatny;

            // A table number of 0 means no table and is shown as an empty field. buttonOK_Click
            // writes 0 back when no table is selected, so the two match in both directions.
            if (this.kpsl.nrTablicyKP == 0)
            {
                nrtabelikpProstySlownik.Text = "";
            }
            else
            {
                nrtabelikpProstySlownik.Text = kpsl.nrTablicyKP.ToString();
            }
            // In add mode the user starts at the symbol. In modify mode the symbol, which is the
            // record key, is locked and focus moves to the name.
            if (trybPracy == TrybPracyDopiszModyfikujEnum.Dopisuj )
            {
                symbolTextBox.Select();
            }
            else
            {
                symbolTextBox.ReadOnly = true;
                nazwaTextBox.Select();
            }

            this.ResumeLayout();
        }

        /// <summary>
        /// Ułatwienie dla "średniowiecznych" programów wywołujących modalne okna
        /// o możliwościach edycyjnych
        /// </summary>
        public KPSlKlZal OtworzDoEdycji(KPSlKlZal kpslskzal, TrybPracyDopiszModyfikujEnum trybpracy, IWin32Window oknoRodzica)
        {
            // A null record gets the XKP003 message and null is returned without showing the
            // dialog.
            if (kpslskzal == null)
            {
                OknaDialogowe.AsteriskSzablon(Infra.GarmeTor.XKP.KomunikatyGARMETOR.XKP.XKP003(obiektedycji_Nazwa));
                return null;
            }
            this.trybPracy = trybpracy;
            this.kpsl = kpslskzal;
            InicjowanieKontrolek(this.kpsl);
            // This call blocks until the OK handler calls Close or the user cancels. The same
            // object is returned either way, so the caller sees any values OK copied into it.
            ShowDialog(oknoRodzica);
            return this.kpsl;
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            //Kontrola poprawności danych w formularzu
            if (!InfraFormExtender.Validate(this))
            {
                return;
            }
            try
            {
                // The values go straight into the caller's record object before the database write
                // is attempted.
                kpsl.kodKlucza = symbolTextBox.Text;
                kpsl.nazwaSkr = nazwaTextBox.Text;
                KPLimityNaglowki klasa = nrtabelikpProstySlownik.Wartosc as KPLimityNaglowki;
                // No resolved table is stored as 0. Otherwise the table's nullable number is read
                // through Value, and any exception while copying produces XKP008 and keeps the
                // dialog open.
                if (klasa == null)
                {
                    kpsl.nrTablicyKP = 0;
                }
                else
                {
                    kpsl.nrTablicyKP = klasa.nrTablicyKP.Value;
                }

                kpsl.prywatny = prrywatnyCheckBox.Checked;
            }
            catch
            {
                OknaDialogowe.AsteriskSzablon(Infra.GarmeTor.XKP.KomunikatyGARMETOR.XKP.XKP008(obiektedycji_Nazwa));
                return;
            }
            // The dataset is updated only after a successful database save. A failed save shows
            // XKP020 and leaves the dialog open so the user can retry or cancel.
            if (refCtrl.ZapisanieDanychDoBazy(kpsl))
            {
                refCtrl.ZapamietanieDanychDataSet(kpsl);
            }
            else
            {
                OknaDialogowe.AsteriskSzablon(Infra.GarmeTor.XKP.KomunikatyGARMETOR.XKP.XKP020(obiektedycji_Nazwa));
                return;
            }
            // Close runs only on success, and it returns control to the ShowDialog call in
            // OtworzDoEdycji.
            Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.BindingSource bindingSource;
        private System.Windows.Forms.Panel panelButtons;
        private System.Windows.Forms.Button buttonAnuluj;
        private System.Windows.Forms.Button buttonOK;
        private Infra.Formy.InfraFormExtender infraFormExtender;
        private System.Windows.Forms.GroupBox groupOpis;
        private Infra.Formy.ProstySlownikKontrolka nrtabelikpProstySlownik;
        private System.Windows.Forms.Label labelNrTabeliKP;
        private Infra.Formy.ValidCharactersTextBox symbolTextBox; 
        private System.Windows.Forms.Label labelSymbol;
        private System.Windows.Forms.CheckBox prrywatnyCheckBox;
        private Infra.Formy.InfraTextBox nazwaTextBox;
        private System.Windows.Forms.Label labelNazwa;

        /// <summary>
        /// In this designer layout, buttonAnuluj has DialogResult.Cancel and is the CancelButton,
        /// so it closes the dialog without saving. buttonOK has no DialogResult, so closing after
        /// OK depends entirely on buttonOK_Click. The field length limits are 7 for the symbol, 35
        /// for the name and 3 for the table number.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.bindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.symbolTextBox = new Infra.Formy.ValidCharactersTextBox();
            this.panelButtons = new System.Windows.Forms.Panel();
            this.buttonAnuluj = new System.Windows.Forms.Button();
            this.buttonOK = new System.Windows.Forms.Button();
            this.infraFormExtender = new Infra.Formy.InfraFormExtender(this.components);
            this.groupOpis = new System.Windows.Forms.GroupBox();
            this.nrtabelikpProstySlownik = new Infra.Formy.ProstySlownikKontrolka();
            this.labelNrTabeliKP = new System.Windows.Forms.Label();
            this.prrywatnyCheckBox = new System.Windows.Forms.CheckBox();
            this.labelSymbol = new System.Windows.Forms.Label();
            this.nazwaTextBox = new Infra.Formy.InfraTextBox();
            this.labelNazwa = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource)).BeginInit();
            this.panelButtons.SuspendLayout();
            this.groupOpis.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nazwaTextBox)).BeginInit();
            this.SuspendLayout();
            // 
            // symbolTextBox
            // 
            this.symbolTextBox._NazwaPola = "symbol klucza";
            this.symbolTextBox.FieldReference = "";
            this.symbolTextBox.Location = new System.Drawing.Point(117, 27);
            this.symbolTextBox.MaxLength = 7;
            this.symbolTextBox.Name = "symbolTextBox";
            this.symbolTextBox.Required = true;
            this.symbolTextBox.Size = new System.Drawing.Size(80, 20);
            this.symbolTextBox.TabIndex = 2;
            this.symbolTextBox.ValidText = "";
            // 
            // panelButtons
            // 
            this.panelButtons.Controls.Add(this.buttonAnuluj);
            this.panelButtons.Controls.Add(this.buttonOK);
            this.panelButtons.Controls.Add(this.infraFormExtender);
            this.panelButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelButtons.Location = new System.Drawing.Point(0, 158);
            this.panelButtons.Name = "panelButtons";
            this.panelButtons.Size = new System.Drawing.Size(576, 40);
            this.panelButtons.TabIndex = 1;
            // 
            // buttonAnuluj
            // 
            this.buttonAnuluj.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonAnuluj.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonAnuluj.Location = new System.Drawing.Point(493, 9);
            this.buttonAnuluj.Name = "buttonAnuluj";
            this.buttonAnuluj.Size = new System.Drawing.Size(75, 23);
            this.buttonAnuluj.TabIndex = 7;
            this.buttonAnuluj.Text = "&Anuluj";
            this.buttonAnuluj.UseVisualStyleBackColor = true;
            // 
            // buttonOK
            // 
            this.buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonOK.Location = new System.Drawing.Point(412, 9);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 6;
            this.buttonOK.Text = "&OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // infraFormExtender
            // 
            this.infraFormExtender.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.infraFormExtender.Location = new System.Drawing.Point(0, 16);
            this.infraFormExtender.Name = "infraFormExtender";
            this.infraFormExtender.Size = new System.Drawing.Size(446, 16);
            this.infraFormExtender.SupressKeyEvents = false;
            this.infraFormExtender.TabIndex = 8;
            this.infraFormExtender.TabStop = false;
            // 
            // groupOpis
            // 
            this.groupOpis.Controls.Add(this.symbolTextBox);
            this.groupOpis.Controls.Add(this.nrtabelikpProstySlownik);
            this.groupOpis.Controls.Add(this.labelNrTabeliKP);
            this.groupOpis.Controls.Add(this.labelSymbol);
            this.groupOpis.Controls.Add(this.prrywatnyCheckBox);
            this.groupOpis.Controls.Add(this.nazwaTextBox);
            this.groupOpis.Controls.Add(this.labelNazwa);
            this.groupOpis.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupOpis.Location = new System.Drawing.Point(0, 5);
            this.groupOpis.Name = "groupOpis";
            this.groupOpis.Size = new System.Drawing.Size(576, 153);
            this.groupOpis.TabIndex = 0;
            this.groupOpis.TabStop = false;
            this.groupOpis.Text = "Opis klucza zaliczenia";
            // 
            // nrtabelikpProstySlownik
            // 
            this.nrtabelikpProstySlownik._MaskaInfra = false;
            this.nrtabelikpProstySlownik._NazwaPola = "nr tabeli limitów";
            this.nrtabelikpProstySlownik.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.nrtabelikpProstySlownik.CzlonPo = "";
            this.nrtabelikpProstySlownik.CzlonPrzed = "";
            this.nrtabelikpProstySlownik.EditMask = null;
            this.nrtabelikpProstySlownik.KlasaDziedzinowa = "Infra.GarmeTor.XKPSlowniki.KPLimityNaglowki";
            this.nrtabelikpProstySlownik.Location = new System.Drawing.Point(117, 106);
            this.nrtabelikpProstySlownik.MaxLength = 3;
            this.nrtabelikpProstySlownik.Name = "nrtabelikpProstySlownik";
            this.nrtabelikpProstySlownik.NullText = null;
            this.nrtabelikpProstySlownik.PlikDLL = "garmetor.dll";
            this.nrtabelikpProstySlownik.Size = new System.Drawing.Size(431, 20);
            this.nrtabelikpProstySlownik.StosunekDlugosci = 3M;
            this.nrtabelikpProstySlownik.StronaBledow = Infra.Formy.StronaWyswietlania.OpisPolaPoPrawej;
            this.nrtabelikpProstySlownik.StronaOpisu = Infra.Formy.StronaWyswietlania.OpisPolaPoPrawej;
            this.nrtabelikpProstySlownik.TabIndex = 7;
            this.nrtabelikpProstySlownik.Wartosc = null;
            this.nrtabelikpProstySlownik.Wymagane = false;
            // 
            // labelNrTabeliKP
            // 
            this.labelNrTabeliKP.AutoSize = true;
            this.labelNrTabeliKP.Location = new System.Drawing.Point(31, 110);
            this.labelNrTabeliKP.Name = "labelNrTabeliKP";
            this.labelNrTabeliKP.Size = new System.Drawing.Size(80, 13);
            this.labelNrTabeliKP.TabIndex = 6;
            this.labelNrTabeliKP.Text = "Nr tabeli limitów";
            // 
            // prrywatnyCheckBox
            // 
            this.prrywatnyCheckBox.AutoSize = true;
            this.prrywatnyCheckBox.Location = new System.Drawing.Point(29, 82);
            this.prrywatnyCheckBox.Name = "prrywatnyCheckBox";
            this.prrywatnyCheckBox.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.prrywatnyCheckBox.Size = new System.Drawing.Size(146, 17);
            this.prrywatnyCheckBox.TabIndex = 5;
            this.prrywatnyCheckBox.Text = "Prywatny klucz zaliczenia";
            this.prrywatnyCheckBox.UseVisualStyleBackColor = true;
            // 
            // labelSymbol
            // 
            this.labelSymbol.AutoSize = true;
            this.labelSymbol.Location = new System.Drawing.Point(31, 31);
            this.labelSymbol.Name = "labelSymbol";
            this.labelSymbol.Size = new System.Drawing.Size(44, 13);
            this.labelSymbol.TabIndex = 1;
            this.labelSymbol.Text = "Symbol ";
            // 
            // nazwaTextBox
            // 
            this.nazwaTextBox._ErrorText = "";
            this.nazwaTextBox._NazwaPola = "nazwa klucza zaliczenia";
            this.nazwaTextBox._PoleWymagane = true;
            this.nazwaTextBox._PowiekszajPierwszaLitere = false;
            this.nazwaTextBox.EditMask = null;
            this.nazwaTextBox.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
            this.nazwaTextBox.ErrorInfo.ErrorMessageCaption = "Błąd maski";
            this.nazwaTextBox.ErrorInfo.ShowErrorMessage = false;
            this.nazwaTextBox.Location = new System.Drawing.Point(117, 52);
            this.nazwaTextBox.MaxLength = 35;
            this.nazwaTextBox.Name = "nazwaTextBox";
            this.nazwaTextBox.NullText = null;
            this.nazwaTextBox.Size = new System.Drawing.Size(431, 20);
            this.nazwaTextBox.TabIndex = 4;
            this.nazwaTextBox.Tag = null;
            this.nazwaTextBox.TextDetached = true;
            this.nazwaTextBox.Value = "";
            // 
            // labelNazwa
            // 
            this.labelNazwa.AutoSize = true;
            this.labelNazwa.Location = new System.Drawing.Point(31, 56);
            this.labelNazwa.Name = "labelNazwa";
            this.labelNazwa.Size = new System.Drawing.Size(74, 13);
            this.labelNazwa.TabIndex = 3;
            this.labelNazwa.Text = "Nazwa klucza";
            // 
            // SlKlZalDopisz
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonAnuluj;
            this.ClientSize = new System.Drawing.Size(576, 198);
            this.ControlBox = false;
            this.Controls.Add(this.groupOpis);
            this.Controls.Add(this.panelButtons);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SlKlZalDopisz";
            this.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.Text = "SlKlZalDopisz";
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource)).EndInit();
            this.panelButtons.ResumeLayout(false);
            this.groupOpis.ResumeLayout(false);
            this.groupOpis.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nazwaTextBox)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
