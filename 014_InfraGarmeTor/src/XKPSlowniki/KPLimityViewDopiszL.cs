/*
 * Dialog that adds or edits one monthly or yearly limit row of a KP limit table, checking its
 * change date, category and minimum and maximum before the controller saves it. A caller builds it
 * with a KPLimityView, then calls OtworzMiesieczneDoEdycji or OtworzRoczneDoEdycji. Each of these
 * stores the row object, sets the trybPracy flags, lays out the controls in InicjowanieKontrolek
 * and shows the dialog modally. The OK button runs the form validation, in which the date and
 * category handlers look for duplicates in the controller's data set. It then copies the control
 * values into that same row object, saves it through the controller and, on success, hands it to
 * the controller's data set and closes. The row object itself is returned, so the caller sees
 * every change written into it.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Infra.Formy;
using Infra.GarmeTor.XKP.StrukturyDanychKP;
using TypyProste;
using Infra.GarmeTor.XKP.Pomocnicze;
using C1.Win.C1Input;
using Infra.GarmeTor.XKP.KomunikatyGARMETOR;
using Infra.Standardy;
using ExtensionMethods;

namespace Infra.GarmeTor.XKPSlowniki
{
    public partial class KPLimityViewDopiszL : Form
    {
        /// <summary>
        /// Controller taken from the parent view. Its data set is searched for duplicates, and it
        /// does the save.
        /// </summary>
        CtrlKPLimity refCtrl = null;

        #region pola do obslugi przekazanego parametru

        /// <summary>
        /// Only one of these two is set per opening: each Otworz method stores its own argument and
        /// sets the other to null. The mode flags decide which one the handlers read.
        /// </summary>
        KPLimityMc kplimitymc = null;// pole z requestem 
        KPLimityRok kplimityrok = null;// pole z requestem 
        /// <summary>
        /// trybDOPISZ, nowaKategoria, nowaDataZmiany and dostepneKATEGORIE are all set in
        /// InicjowanieKontrolek. trybDOPISZ is true only when trybPracy is exactly a limit type
        /// plus Dopisz; dostepneKATEGORIE is read from the table header only when adding.
        /// </summary>
        bool trybDOPISZ;
        bool nowaKategoria = false;
        bool nowaDataZmiany = false;
        bool dostepneKATEGORIE = false;
        /// <summary>
        /// Name of the edited object used in messages; each Otworz method replaces it with a
        /// monthly or yearly wording.
        /// </summary>
        string obiektedycji_Nazwa = "OPIS LIMITU";
        /// <summary>
        /// Flag combination of edit kind and limit type. Monthly gives 5 (add) or 6 (modify) and
        /// yearly gives 9 or 10, which is why the code tests the limit type with "&lt; 8" and
        /// "&gt;= 8".
        /// </summary>
        TrybPracyLimityDopiszModyfikujEnum trybPracy = TrybPracyLimityDopiszModyfikujEnum.LimitMiesieczny | TrybPracyLimityDopiszModyfikujEnum.Dopisz;
        /// <summary>
        /// Remembers the last minimum, so that switching the range box off and back on restores it.
        /// </summary>
        WartosciPoczatkowe wartoscipocz = null;
        #endregion

        #region Inicjowanie

        /// <summary>
        /// Filled only by ValidateMaksimumNumeric; buttonOK_Click writes these fields, not the
        /// control values, into the row.
        /// </summary>
        decimal minimumParsed;
        decimal maksimumParsed;

        /// <summary>
        /// Holds values captured after the controls are loaded. Of its properties, only LimitMIN is
        /// read in this class, by the checkbox handler.
        /// </summary>
        private class WartosciPoczatkowe
        {
            private DateTime datazmiany = DateTime.Now;
            private decimal limitMIN;
            private string kategoria = "";

            public DateTime DataZmiany
            {
                get { return datazmiany; }
            }
            public decimal LimitMIN
            {
                get { return limitMIN; }
            }

            public string Kategoria
            {
                get { return kategoria; }
            }

            /// <summary>
            /// Sets the date and category first. A null limit then leaves the previous minimum as
            /// it was, and a value that does not parse as a decimal is stored as 0. Example: 50
            /// gives limitMIN 50, while "x" gives 0.
            /// </summary>
            public void UstawWartosciPoczatkowe(DateTime datazmiany, object limitfromctrl, string kategoria)
            {
                this.datazmiany = datazmiany;
                this.kategoria = kategoria;
                if (limitfromctrl == null) return;

                decimal limit = 0;
                try
                {
                    limit = decimal.Parse(limitfromctrl.ToString());
                }
                catch
                {
                    // jeżeli nie sparsowalne to 0
                }
                limitMIN = limit;
            }

            /// <summary>
            /// Updates only the minimum and keeps the stored date and category; the checkbox
            /// handler calls it when the range is switched off.
            /// </summary>
            public void UstawWartosciPoczatkowe(object limitfromctrl)
            {
                this.UstawWartosciPoczatkowe(this.datazmiany, limitfromctrl, this.kategoria); 
            }

            public void UstawWartosciPoczatkowe(string kategoria)
            {
                this.kategoria = kategoria;
            }
            public void UstawWartosciPoczatkowe(System.DateTime datazmiany)
            {
                this.datazmiany = datazmiany;
            }
        }

        /// <summary>
        /// This constructor is private and skips InitializeComponent, so a usable form comes only
        /// from the constructor below.
        /// </summary>
        private KPLimityViewDopiszL()
        {
        }
        /// <summary>
        /// Builds the controls, takes the controller from the view and wires the handlers. The
        /// checkbox handler must be attached here, because InicjowanieKontrolek both sets Checked
        /// and calls the handler directly.
        /// </summary>
        public KPLimityViewDopiszL(KPLimityView refoknoSl)
        {
            InitializeComponent();
            this.refCtrl = refoknoSl.RefCtrlKPLimity;

            wartoscipocz = new WartosciPoczatkowe();

            // trik, bo c1ErrorProvider sam się nie ustawi
            maksimumNumeric.ErrorInfo.ErrorProvider = new ErrorProvider();
            // The C1 editor shows no message of its own. Errors for the maximum appear through the
            // ErrorProvider set above: ValidateMaksimumNumeric sets them, and the Validating and
            // cancel handlers clear them.
            maksimumNumeric.ErrorInfo.ShowErrorMessage = false;

            // operacja w OnChecked, bez sprawdzania biezacego stanu
            this.przedzialCheckBox.CheckedChanged += new EventHandler(przedzialCheckBox_CheckedChanged);
            // operacja w eventach "Validating" - podpinam jawnie
            this.maksimumNumeric.Validating += new CancelEventHandler(maksimumNumeric_Validating);


            this.datazmianyDateEdit._CustomValidation += new ValidateControl(datazmiany__CustomValidation);
            this.kategoriaText._CustomValidation += new ValidateControl(kategoria__CustomValidation);
            this.buttonOK.Click += new EventHandler(buttonOK_Click);
            this.buttonAnuluj.Click += new EventHandler(buttonAnuluj_Click);
            // Both custom-validated controls are registered with the extender before ExtendForm is
            // called.
            InfraFormExtender.DodajDoListy(datazmianyDateEdit, this);
            InfraFormExtender.DodajDoListy(kategoriaText, this);

            infraFormExtender.ExtendForm();
        }

        #region CUSTOM VALIDATION
        void kategoria__CustomValidation(object sender, CustomValidationEventArgs e)
        {

            // An empty category passes this handler. Only filled text is checked, first for
            // duplicates and then for being an integer.
            if (!String.IsNullOrWhiteSpace(kategoriaText.Text))
            {
                int nrTablicyKP;
                // HasFlag tests the bit, so both 5 and 6 count as monthly.
                bool typMc = trybPracy.HasFlag(TrybPracyLimityDopiszModyfikujEnum.LimitMiesieczny);
                if (typMc) nrTablicyKP = kplimitymc.nrTablicyKP; else nrTablicyKP = kplimityrok.nrTablicyKP;

                // The duplicate search needs a date; with an empty date only the integer test
                // runs.
                if (!datazmianyDateEdit.ValueIsDbNull)
                {
                    if (typMc)
                    {
                        // Compares the row's full DateTime with the editor value, so a row matches
                        // only with exactly the same value. It must also have the same table
                        // number.
                        var p = refCtrl.KPSlLimityDataSet.KPLimityMc.Where(
                            r => r.NrTablicyKP == nrTablicyKP && r.DataZmiany == datazmianyDateEdit.Value);
                        // When modifying, the edited row is left out by its Lp, so keeping its own
                        // category is not a duplicate. Example: rows with Kateg "1" and "2" on the
                        // chosen date; adding "2" fails, while editing the row that already holds
                        // "2" passes.
                        if (!trybDOPISZ) p = p.Where(r => r.Lp != kplimitymc.lp);

                        if (p.Any(r => r.Kateg == kategoriaText.Text))
                        {
                            e.CriticalError = true;
                            e.ErrorMessage = "Podana kategoria już istnieje";
                            return;
                        }
                    }
                    else
                    {
                        // Same check against the yearly table; the edited yearly row is left out
                        // when modifying.
                        var p = refCtrl.KPSlLimityDataSet.KPLimityRok.Where(
                            r => r.NrTablicyKP == nrTablicyKP && r.DataZmiany == datazmianyDateEdit.Value);
                        if (!trybDOPISZ) p = p.Where(r => r.Lp != kplimityrok.lp);

                        if (p.Any(r => r.Kateg == kategoriaText.Text))
                        {
                            e.CriticalError = true;
                            e.ErrorMessage = "Podana kategoria już istnieje";
                            return;
                        }
                    }
                }
                // na koniec walidacja poprawności
                int numerkateg;
                // Runs after the duplicate test, so text that is both a duplicate and not a number
                // reports the duplicate. Example: "12" passes, "1a" fails.
                if (!Int32.TryParse(kategoriaText.Text, out numerkateg))
                {
                    e.CriticalError = true;
                    e.ErrorMessage = "Kategoria musi być liczbą";
                    return;
                }               

            }
        }

        /// <summary>
        /// Clears any earlier result, then checks only when adding with a new change date; in every
        /// other mode the date passes.
        /// </summary>
        void datazmiany__CustomValidation(object sender, CustomValidationEventArgs e)
        {
            e.CriticalError = false;
            e.ErrorMessage = "";

            int nrtablicy = 0;
            DataTable dt_tableselected = null;

            // jeżeli nie było istniejących dat zmian (czyli przed walidacją okazało się, że istnieją dostępne - 
            // ale nie we wszystkich tablicach. jest to przypadek tablicy która wcześniej nie miała żadnej dostępnej daty
            // (nowa data) sprawdzenie, czy podana data nie została już wcześniej wykożystana w innej tablicy

            if (trybDOPISZ && nowaDataZmiany)
            {
                DataRow[] dr = null;
                // DataTable.Select filter text; date literals in it need the # delimiters, and
                // XKPCustomFormat formats the date between them.
                string expression = "DataZmiany=#" + XKPCustomFormat.ShortDate4Expression(datazmianyDateEdit.Value) + "#";

                // pobieranie potrzebnych danych
                if ((int)trybPracy < 8)
                {
                    dt_tableselected = refCtrl.KPSlLimityDataSet.KPLimityMc;
                    nrtablicy = kplimitymc.nrTablicyKP;
                }
                else
                {
                    dt_tableselected = refCtrl.KPSlLimityDataSet.KPLimityRok;
                    nrtablicy = kplimityrok.nrTablicyKP;
                }

                // dodanie klauzuli nrtablicy
                expression = "NrTablicyKP=" + nrtablicy.ToString() + " and " + expression;

                // wyszukuję
                dr = dt_tableselected.Select(expression);
                // Any row of the same table number with this date rejects it. Example: adding to
                // table 3 a date that table 3 already has fails.
                if (dr != null && dr.Length > 0)
                {
                    e.CriticalError = true;
                    e.ErrorMessage = "data zmiany " + datazmianyDateEdit.Value.ToShortDateString() + " występuje w tablicy";
                    return;
                }

            }
        }
        #endregion

        /// <summary>
        /// Parses both numeric editors into minimumParsed and maksimumParsed and checks that the
        /// maximum is not below the minimum. On any failure it sets the maximum's error and returns
        /// false.
        /// </summary>
        bool ValidateMaksimumNumeric()
        {
            bool noProblem = true;
            try
            {
                minimumParsed = decimal.Parse(minimumNumeric.Value.ToString());
                maksimumParsed = decimal.Parse(maksimumNumeric.Value.ToString());

            }
            catch
            {
                maksimumNumeric.ErrorInfo.ErrorMessage = XKP.KomunikatyGARMETOR.XKP.XKP008("WARTOŚCI MINIMALNA, MAKSYMALNA PRZEDZIAŁU");
                maksimumNumeric.ErrorInfo.ErrorProvider.SetError(maksimumNumeric, XKP.KomunikatyGARMETOR.XKP.XKP008("WARTOŚCI MINIMALNA, MAKSYMALNA PRZEDZIAŁU"));
                noProblem = false;

            }

            // Without a range, the minimum is made equal to the maximum, both in the control and
            // in the parsed field. Example: box unchecked, maximum 120, so the minimum becomes 120
            // and both stored limits are 120.
            if (!przedzialCheckBox.Checked)
            {
                // jeżeli nie ma zaznaczonych przedziałow, to minimum = maksimum
                minimumNumeric.Value = maksimumNumeric.Value;
                minimumParsed = maksimumParsed;
            }

            // If a parse failed and there is no range, it stops here with the parse error. With a
            // range it goes on to compare the parsed fields.
            if (!noProblem && !przedzialCheckBox.Checked)
                return noProblem;


            // Example with a range: minimum 50 and maximum 40 give 40 < 50, so the range error is
            // set and false returned.
            if (maksimumParsed < minimumParsed)
            {
                maksimumNumeric.ErrorInfo.ErrorMessage = XKP.KomunikatyGARMETOR.XKP.XKP022(" od-do");
                maksimumNumeric.ErrorInfo.ErrorProvider.SetError(maksimumNumeric, XKP.KomunikatyGARMETOR.XKP.XKP022(" od-do"));
                noProblem = false;
            }


            return noProblem;

        }
        #endregion

        #region walidacja C1.

        /// <summary>
        /// Clears earlier errors, then validates. Cancelling keeps the focus in the maximum editor
        /// until the values pass.
        /// </summary>
        void maksimumNumeric_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            maksimumNumeric.ErrorInfo.ErrorProvider.Clear();
            if (!ValidateMaksimumNumeric())
                e.Cancel = true;
        }
        #endregion

        #region Obsluga danych

        /// <summary>
        /// Resets the mode flags and fills the controls from whichever row is set. It then decides,
        /// by mode, which controls are visible and editable.
        /// </summary>
        private void InicjowanieKontrolek()
        {
            string wspolnytitle = "";
            bool typMc = (int)trybPracy<8;
            bool typRok = (int)trybPracy >= 8; 
 
            trybDOPISZ = false;
            nowaDataZmiany = false;
            nowaKategoria = false;
            bool datazmiany_minvalue = false;



            this.SuspendLayout();

            // dane potrzebne do odczytu informacji
            if (typMc && kplimitymc != null)
            {
                wspolnytitle = " miesięcznego";
                // A row with no change date yet (DateTime.MinValue) gets today written into the
                // row itself and is treated as needing a new date.
                if (kplimitymc.dataZmiany == DateTime.MinValue)
                {
                    // wyjątek. ustawiam na dziś, ale później modyfikuję wprowadzanie dat zmiany
                    datazmiany_minvalue = true;
                    kplimitymc.dataZmiany = DateTime.Today;
                }

                // Counts as adding only when trybPracy is exactly monthly plus Dopisz.
                trybDOPISZ = trybPracy == (TrybPracyLimityDopiszModyfikujEnum.LimitMiesieczny | TrybPracyLimityDopiszModyfikujEnum.Dopisz);
                dostepneKATEGORIE = true;

                if (trybDOPISZ)
                {
                    try
                    {
                        // The table header is read only when adding, and its CzyKategorie decides
                        // whether categories are used. A missing header, or any exception, means
                        // no categories. When modifying, the flag stays true from the line above.
                        dostepneKATEGORIE = refCtrl.KPSlLimityDataSet.KPLimityNaglowki.FindByNrTablicyKP(Convert.ToInt16(kplimitymc.nrTablicyKP)).CzyKategorie;
                    }
                    catch
                    {
                        // jeżeli nie znajduje naglówka to domyślnie bez kategorii
                        dostepneKATEGORIE = false;
                    }
                }

                datazmianyDateEdit.Value = kplimitymc.dataZmiany;
                this.kategoriaText.Text = kplimitymc.kateg;
                // Setting Checked raises CheckedChanged only when the value changes, which is why
                // the handler is also called directly at the end of this method.
                przedzialCheckBox.Checked = kplimitymc.czyPrzedzial;

                // max, min limity w c1controlach
                try
                {
                    // An exception while assigning the limits is ignored, and the editors keep
                    // whatever they held.
                    minimumNumeric.Value = kplimitymc.minMc;
                    maksimumNumeric.Value = kplimitymc.maxMc;
                }
                catch { }
            }

            // dane potrzebne do odczytu informacji
            if (typRok && kplimityrok != null)
            {
                // Same steps as the monthly branch, using the yearly fields and the yearly add
                // combination.
                wspolnytitle = " rocznego";
                if (kplimityrok.dataZmiany == DateTime.MinValue)
                {
                    // wyjątek. ustawiam na dziś, ale później modyfikuję wprowadzanie dat zmiany
                    datazmiany_minvalue = true;
                    kplimityrok.dataZmiany = DateTime.Today;
                }

                trybDOPISZ = trybPracy == (TrybPracyLimityDopiszModyfikujEnum.LimitRoczny | TrybPracyLimityDopiszModyfikujEnum.Dopisz);
                dostepneKATEGORIE = true;

                if (trybDOPISZ)
                {
                    try
                    {
                        dostepneKATEGORIE = refCtrl.KPSlLimityDataSet.KPLimityNaglowki.FindByNrTablicyKP(Convert.ToInt16(kplimityrok.nrTablicyKP)).CzyKategorie;
                    }
                    catch
                    {
                        // jeżeli nie znajduje naglówka to domyślnie bez kategorii
                        dostepneKATEGORIE = false;
                    }
                }

                datazmianyDateEdit.Value = kplimityrok.dataZmiany;
                this.kategoriaText.Text = kplimityrok.kateg;
                przedzialCheckBox.Checked = kplimityrok.czyPrzedzial;

                // max, min limity w c1controlach
                try
                {
                    minimumNumeric.Value = kplimityrok.minRok;
                    maksimumNumeric.Value = kplimityrok.maxRok;
                }
                catch { }

            }



            if (trybDOPISZ)
            {
                wspolnytitle = "Dopisywanie limitu" + wspolnytitle;

                // With categories and a dated row, the date is fixed and a category is entered.
                // With categories and no date, both are entered. Without categories, only the date
                // is entered and the category is hidden.
                if (dostepneKATEGORIE)
                {
                    if (datazmiany_minvalue)
                    {
                        this.nowaKategoria = true;
                        this.nowaDataZmiany = true;
                    }
                    else
                    {
                        this.nowaDataZmiany = false;
                        this.nowaKategoria = true;
                    }
                }
                else
                {
                    this.nowaDataZmiany = true;
                    this.nowaKategoria = false;
                }

                if (this.nowaKategoria)
                {
                    this.kategoriaText.Visible = true;
                    this.labelKategoria.Visible = true;
                }
                else
                {
                    this.kategoriaText.Visible = false;
                    this.labelKategoria.Visible = false;
                }

                if (this.nowaDataZmiany)
                {
                    this.datazmianyDateEdit.ReadOnly = false;
                }
                else
                {
                    this.datazmianyDateEdit.ReadOnly = true;
                }

                // In every add case the category is made editable and required, also when it is
                // hidden above.
                this.kategoriaText.Enabled = true;
                this.kategoriaText.ReadOnly = false;
                this.kategoriaText._PoleWymagane = true;
            }
            else
            {
                wspolnytitle = "Modyfikacja limitu" + wspolnytitle;

                // When modifying, the date is always read-only. The category is shown but
                // read-only and not required, because dostepneKATEGORIE stays true as set above.
                this.datazmianyDateEdit.ReadOnly = true;
                if (dostepneKATEGORIE)
                {
                    this.kategoriaText.Enabled = true;
                    this.kategoriaText.ReadOnly = true;
                    this.kategoriaText._PoleWymagane = false;
                    this.kategoriaText.Visible = true;
                    this.labelKategoria.Visible = true;
                }
                else
                {
                    this.kategoriaText.Visible = false;
                    this.labelKategoria.Visible = false;
                }
            }

            this.Text = wspolnytitle;
            this.ResumeLayout();

            // Captures the loaded minimum before the checkbox handler runs. An unchecked box then
            // stores that value again, and a checked box restores it into the enabled editor.
            wartoscipocz.UstawWartosciPoczatkowe(this.datazmianyDateEdit.Value, this.minimumNumeric.Value, this.kategoriaText.Text);
            // wywołanie całego cyklu inicjowania składowych tych formularzy
            przedzialCheckBox_CheckedChanged(this, null);

            // The dialog opens with no error marks on the two custom-validated controls.
            this.datazmianyDateEdit._ClearErrors();
            this.kategoriaText._ClearErrors();
        }

        /// <summary>
        /// For a null row it shows a message and returns null. Otherwise it sets the monthly flags,
        /// shows the dialog modally and returns the same object, changed in place if OK got past
        /// validation.
        /// </summary>
        public KPLimityMc OtworzMiesieczneDoEdycji(KPLimityMc kplimitymc, TrybPracyDopiszModyfikujEnum trybpracy, IWin32Window oknoRodzica)
        {
            this.obiektedycji_Nazwa = "OPIS LIMITU MIESIĘCZNEGO";
            if (kplimitymc == null)
            {
                Standardy.OknaDialogowe.AsteriskSzablon(
                    XKP.KomunikatyGARMETOR.XKP.XKP003(obiektedycji_Nazwa));
                return null;
            }
            // Any trybpracy other than Dopisz becomes Modyfikuj.
            this.trybPracy = TrybPracyLimityDopiszModyfikujEnum.LimitMiesieczny |
                (trybpracy == TrybPracyDopiszModyfikujEnum.Dopisz
                    ? TrybPracyLimityDopiszModyfikujEnum.Dopisz
                    : TrybPracyLimityDopiszModyfikujEnum.Modyfikuj);

            this.kplimitymc = kplimitymc;
            kplimityrok = null;
            InicjowanieKontrolek();
            ShowDialog(oknoRodzica);

            return this.kplimitymc; // to samo co przekazany ...
        }

        /// <summary>
        /// Yearly counterpart of OtworzMiesieczneDoEdycji: same steps, with the yearly flags and
        /// row.
        /// </summary>
        public KPLimityRok OtworzRoczneDoEdycji(KPLimityRok kplimityrok, TrybPracyDopiszModyfikujEnum trybpracy, IWin32Window oknoRodzica)
        {
            this.obiektedycji_Nazwa = "OPIS LIMITU ROCZNEGO";
            if (kplimityrok == null)
            {
                Standardy.OknaDialogowe.AsteriskSzablon(
                    XKP.KomunikatyGARMETOR.XKP.XKP003(obiektedycji_Nazwa));
                return null;
            }
            this.trybPracy = TrybPracyLimityDopiszModyfikujEnum.LimitRoczny |
                (trybpracy == TrybPracyDopiszModyfikujEnum.Dopisz
                    ? TrybPracyLimityDopiszModyfikujEnum.Dopisz
                    : TrybPracyLimityDopiszModyfikujEnum.Modyfikuj);

            this.kplimityrok = kplimityrok;
            kplimitymc = null;
            InicjowanieKontrolek();
            ShowDialog(oknoRodzica);

            return this.kplimityrok; // to samo co przekazany ...
        }

        #endregion

        /// <summary>
        /// When checked, the minimum is enabled and restored from wartoscipocz. When unchecked, the
        /// current minimum is remembered, and the control is set to 0 and disabled. Example:
        /// minimum 50 and the box is unchecked, so 50 is stored and 0 shown; checking again shows
        /// 50.
        /// </summary>
        private void przedzialCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // kontrola od-do
            if (przedzialCheckBox.Checked)
            {
                minimumNumeric.Enabled = true;
                minimumNumeric.Value = this.wartoscipocz.LimitMIN;
            }
            else
            {
                this.wartoscipocz.UstawWartosciPoczatkowe(minimumNumeric.Value);
                minimumNumeric.Value = 0; //minimum ma być razem z maksimum - umowna wielkość - zeby nie znalazł się jako limit do "granicznego użycia"
                minimumNumeric.Enabled = false;
            }
        }

        #region Przyciski

        void buttonOK_Click(object sender, EventArgs e)
        {
            // When validation fails, ValidateMaksimumNumeric runs again only to decide whether the
            // XKP032 message also appears.
            if (!InfraFormExtender.Validate(this))
            {
                if (!ValidateMaksimumNumeric())
                    MessageBox.Show(XKP.KomunikatyGARMETOR.XKP.XKP032(this.obiektedycji_Nazwa));

                return;
            }
            // przypisanie do obiektu wartości z kontrolek
            string obiekt_Nazwa = "";
            // Points to whichever row was filled, so the save call below is written once.
            KPLimityBase refLimityMoja = null;
            if ((int)trybPracy < 8)
            {
                obiekt_Nazwa = "LIMIT MIESIĘCZNY";
                if (kplimitymc != null)
                {
                    refLimityMoja = kplimitymc;
                    kplimitymc.czyPrzedzial = this.przedzialCheckBox.Checked;
                    // dataCzas is stamped with the current time on every save attempt.
                    kplimitymc.dataCzas = DateTime.Now;
                    kplimitymc.dataZmiany = this.datazmianyDateEdit.Value;
                    kplimitymc.kateg = this.kategoriaText.Text;
                    // The limits come from the parsed fields, as last set by
                    // ValidateMaksimumNumeric.
                    kplimitymc.maxMc = this.maksimumParsed;
                    kplimitymc.minMc = this.minimumParsed;
                }
            }
            else if ((int)trybPracy >= 8)
            {
                obiekt_Nazwa = "LIMIT ROCZNY";
                if (kplimityrok != null)
                {
                    refLimityMoja = kplimityrok;
                    kplimityrok.czyPrzedzial = this.przedzialCheckBox.Checked;
                    kplimityrok.dataCzas = DateTime.Now;
                    kplimityrok.dataZmiany = this.datazmianyDateEdit.Value;
                    kplimityrok.kateg = this.kategoriaText.Text;
                    kplimityrok.maxRok = this.maksimumParsed;
                    kplimityrok.minRok = this.minimumParsed;
                }
            }

            // Stays null only if the row for the current mode is not set.
            if (refLimityMoja == null)
            {
                Standardy.OknaDialogowe.AsteriskSzablon(XKP.KomunikatyGARMETOR.XKP.XKP003(obiekt_Nazwa));
                return;
            }

            // The row is changed before saving. If the save fails, the edits stay in the caller's
            // object, and the dialog stays open with the XKP020 message.
            if (refCtrl.ZapisanieDanychDoBazy_TablicaLimitow(refLimityMoja))
            {
                // After a successful save the same row is passed to ZapamietanieDanychDataSet,
                // chosen by limit type, before the dialog closes.
                if ((int) trybPracy < 8)
                    refCtrl.ZapamietanieDanychDataSet(this.kplimitymc);
                else if ((int)trybPracy >= 8)
                    refCtrl.ZapamietanieDanychDataSet(this.kplimityrok);
                
                    this.Close();
                
                return;
            }

            Standardy.OknaDialogowe.AsteriskSzablon(
                XKP.KomunikatyGARMETOR.XKP.XKP020(this.obiektedycji_Nazwa));
        }

        void buttonAnuluj_Click(object sender, EventArgs e)
        {
            // Removes the maximum's error mark before closing.
            maksimumNumeric.ErrorInfo.ErrorProvider.Clear();
            this.Close();
        }
        #endregion

        private void KPLimityViewDopiszL_VisibleChanged(object sender, EventArgs e)
        {
            // Runs only when the dialog becomes visible. It focuses the first control that is
            // visible, editable and enabled, in the order date, category, minimum, maximum.
            if (!this.Visible) return;
            if (this.datazmianyDateEdit.Visible && !this.datazmianyDateEdit.ReadOnly && this.datazmianyDateEdit.Enabled)
            {
                this.datazmianyDateEdit.Select();
                this.datazmianyDateEdit.Focus();
            }
            else if (this.kategoriaText.Visible && !this.kategoriaText.ReadOnly && this.kategoriaText.Enabled)
            {
                this.kategoriaText.Select();
                this.kategoriaText.Focus();
            }
            else if (this.minimumNumeric.Visible && !this.minimumNumeric.ReadOnly && this.minimumNumeric.Enabled)
            {
                this.minimumNumeric.Select();
                this.minimumNumeric.Focus();
            }
            else if (this.maksimumNumeric.Visible && !this.maksimumNumeric.ReadOnly && this.maksimumNumeric.Enabled)
            {
                this.maksimumNumeric.Select();
                this.maksimumNumeric.Focus();
            }
        }

        /// <summary>
        /// Values combined with |, taking one of Dopisz or Modyfikuj and one of LimitMiesieczny or
        /// LimitRoczny; the limit-type bit decides the "&lt; 8" tests.
        /// </summary>
        enum TrybPracyLimityDopiszModyfikujEnum
        {
            Dopisz = 1,
            Modyfikuj = 2,
            LimitMiesieczny = 4,
            LimitRoczny = 8

        }
    }
}
