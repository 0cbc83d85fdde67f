/*
 * Runs a modal dialog that edits one threshold row, either monthly (KPLimityMc) or yearly
 * (KPLimityRok), holding a change date, a rate and a minimum–maximum range. A caller opens it
 * through OtworzMiesieczneDoEdycji or OtworzRoczneDoEdycji, which set trybPracy and the row, fill
 * the controls through InicjowanieKontrolek and then block in ShowDialog. The validation handlers
 * check the rate and the range and leave the parsed range in minimumParsed and maksimumParsed.
 * buttonOK_Click copies the control values into the row, saves it through refCtrl and, on success,
 * stores it in the dataset and closes. Monthly versus yearly is decided everywhere by comparing
 * trybPracy with Roczny.
 */
namespace Infra.GarmeTor.XKPSlowniki
{
    #region using

    using System;
    using System.Windows.Forms;
    using Infra.Formy;
    using Infra.Standardy;
    using Infra.GarmeTor.XKP;
    using Infra.GarmeTor.XKP.KomunikatyGARMETOR;

    #endregion using

    /// <summary>
    /// Przedział dla Limitów Należności
    /// </summary>
    public partial class KPLimityViewDopiszP : Form
    {
        #region Prywatne

        /// <summary>
        /// Controller from the parent view; used for the rate uniqueness check, the database save
        /// and the dataset update.
        /// </summary>
        private CtrlKPLimity refCtrl;

        private KPLimityMc kplimitymc;

        private KPLimityRok kplimityrok;

        /// <summary>
        /// Used in validation and save-failure messages; each Otworz method overwrites it with a
        /// monthly or yearly name.
        /// </summary>
        private string obiektedycji_Nazwa = "OPIS PROGU";

        /// <summary>
        /// Bit flags: one of Dopisz/Modyfikuj is OR-ed with one of Miesieczny/Roczny. Monthly
        /// combinations are 5 or 6 and yearly ones 9 or 10, so "trybPracy &lt; Roczny" (8) means
        /// monthly.
        /// </summary>
        private enum TrybPracyLimityDopiszModyfikujEnum : int
        {
            Dopisz = 1, Modyfikuj = 1 << 1, Miesieczny = 1 << 2, Roczny = 1 << 3
        };

        private TrybPracyLimityDopiszModyfikujEnum trybPracy = TrybPracyLimityDopiszModyfikujEnum.Dopisz | TrybPracyLimityDopiszModyfikujEnum.Miesieczny;

        /// <summary>
        /// True only for adding a new row; InicjowanieKontrolek recomputes it and uses it to choose
        /// the caption and whether the rate is editable.
        /// </summary>
        private bool trybDOPISZ = false;

        /// <summary>
        /// Filled by walMaksimum_CustomValidation and read by buttonOK_Click, so the saved range is
        /// the one from the last run of that validation.
        /// </summary>
        private decimal minimumParsed;

        private decimal maksimumParsed;

        #endregion Prywatne

        #region ---------------------------------------------------------- inicjowanie klasy

        /// <summary>
        /// Konstruktor
        /// </summary>
        private KPLimityViewDopiszP()
            : base()
        {
        }

        public KPLimityViewDopiszP(KPLimityView refoknoSl)
        {
            InitializeComponent();

            // Only the controller is kept; the parent view itself is not stored.
            refCtrl = refoknoSl.RefCtrlKPLimity;

            // Both numeric fields share one ErrorProvider instance, so clearing it through either
            // field clears both.
            maksimumNumeric.ErrorInfo.ErrorProvider =
            stopaNumeric.ErrorInfo.ErrorProvider = new ErrorProvider();

            maksimumNumeric.ErrorInfo.ShowErrorMessage =
            stopaNumeric.ErrorInfo.ShowErrorMessage = false;

            stopaNumeric.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;

            stopaNumeric.DisplayFormat.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            stopaNumeric.EditFormat.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            // Up to three integer digits with at most two decimals, e.g. "999.99", which fits the
            // six-character limit below.
            stopaNumeric.DisplayFormat.CustomFormat =
            stopaNumeric.EditFormat.CustomFormat = "##0.##";
            stopaNumeric.MaxLength = 6;

            // OK has no DialogResult, so the dialog stays open until this handler calls Close;
            // Cancel closes through its DialogResult and its own handler.
            buttonOK.Click += new EventHandler(buttonOK_Click);
            buttonAnuluj.Click += new EventHandler(buttonAnuluj_Click);

            infraFormExtender.ExtendForm();
        }

        private void walStopa_CustomValidation(object sender, CustomValidationEventArgs e)
        {
            // An empty rate is skipped here; walStopa_WymaganeValidation reports it instead.
            if (stopaNumeric.Text.Length > 0)
            {
                decimal dStopa = 0;
                try
                {
                    // decimal.Parse follows the current culture; text that does not parse becomes
                    // a critical error with a message.
                    dStopa = decimal.Parse(stopaNumeric.Text);
                }
                catch
                {
                    e.CriticalError = true;
                    e.ErrorMessage = XKP.XKP008(obiektedycji_Nazwa + " - wartość stopy");
                    return;
                }

                bool b = true;

                // Uniqueness is checked only when a change date is set; with no date the rate
                // passes.
                if (!datazmianyDateEdit.ValueIsDbNull)
                {
                    // Monthly modes (5 or 6) are below Roczny (8), so they check the monthly table
                    // and yearly modes check the yearly one.
                    if (trybPracy < TrybPracyLimityDopiszModyfikujEnum.Roczny)
                    {
                        b = refCtrl.KPSlLimityDataSet.KPLimityMc.UnikalnaStopa(kplimitymc.nrTablicyKP, datazmianyDateEdit.Value, kplimitymc.lp, dStopa);
                    }
                    else
                    {
                        b = refCtrl.KPSlLimityDataSet.KPLimityRok.UnikalnaStopa(kplimityrok.nrTablicyKP, datazmianyDateEdit.Value, kplimityrok.lp, dStopa);
                    }
                }

                if (!b)
                {
                    e.CriticalError = true;
                    e.ErrorMessage = XKP.XKP031(" STOPY w opisie tablicy progów obowiązującej od " + datazmianyDateEdit.Value.ToShortDateString());
                    return;
                }
            }
        }
        private void walStopa_WymaganeValidation(object sender, CustomValidationEventArgs e)
        {
            // Marks the field as failing without setting a message.
            if (stopaNumeric.ValueIsDbNull || stopaNumeric.Text.Length < 1)
            {
                e.CriticalError = true;
            }
        }

        private void walMaksimum_CustomValidation(object sender, CustomValidationEventArgs e)
        {
            try
            {
                // Both values go through ToString and decimal.Parse; a value that cannot be
                // parsed, or a null one, lands in the catch and the form reports one error for the
                // whole range.
                minimumParsed = decimal.Parse(minimumNumeric.Value.ToString());
                maksimumParsed = decimal.Parse(maksimumNumeric.Value.ToString());
            }
            catch
            {
                e.CriticalError = true;
                e.ErrorMessage = XKP.XKP008("WARTOŚCI MINIMALNA, MAKSYMALNA PRZEDZIAŁU");
                return;
            }

            // Only a maximum strictly below the minimum fails: min 100, max 50 is rejected, while
            // min 100, max 100 is accepted. The minimum field has no validator of its own, so this
            // is its only check.
            if (maksimumParsed < minimumParsed)
            {
                e.CriticalError = true;
                e.ErrorMessage = XKP.XKP022(" od-do");
                return;
            }
        }
        private void walMaksimum_WymaganeValidation(object sender, CustomValidationEventArgs e)
        {
        }

        #endregion ---------------------------------------------------------- inicjowanie klasy

        #region ---------------------------------------------------------- otwieranie do pracy

        private void InicjowanieKontrolek()
        {
            string caption = "";

            // Exactly one of isMC and isRok is true, and each Otworz method clears the other row,
            // so at most one of the two blocks below runs.
            bool isMC = (int)trybPracy < (int)TrybPracyLimityDopiszModyfikujEnum.Roczny;
            bool isRok = (int)trybPracy >= (int)TrybPracyLimityDopiszModyfikujEnum.Roczny;

            // Reset first so an earlier opening cannot leave the flag set.
            trybDOPISZ = false;

            this.SuspendLayout();

            if (isMC && kplimitymc != null)
            {
                caption = " miesięcznego";
                // An unset date (DateTime.MinValue) is replaced by today directly in the row, so
                // the caller's object changes even if the dialog is then cancelled.
                if (kplimitymc.dataZmiany == DateTime.MinValue)
                {
                    kplimitymc.dataZmiany = DateTime.Today;
                }

                // Equal to 4|1 = 5 only for monthly adding; monthly modifying (6) gives false.
                trybDOPISZ = trybPracy == (TrybPracyLimityDopiszModyfikujEnum.Miesieczny | TrybPracyLimityDopiszModyfikujEnum.Dopisz);
                datazmianyDateEdit.Value = kplimitymc.dataZmiany;
                // Exceptions thrown while assigning the values are swallowed, and any field not
                // yet assigned keeps its previous content.
                try
                {
                    stopaNumeric.Value = kplimitymc.stopa;
                    minimumNumeric.Value = kplimitymc.minMc;
                    maksimumNumeric.Value = kplimitymc.maxMc;
                }
                catch
                {
                }
            }

            if (isRok && kplimityrok != null)
            {
                caption = " rocznego";
                if (kplimityrok.dataZmiany == DateTime.MinValue)
                {
                    kplimityrok.dataZmiany = DateTime.Today;
                }

                trybDOPISZ = trybPracy == (TrybPracyLimityDopiszModyfikujEnum.Roczny | TrybPracyLimityDopiszModyfikujEnum.Dopisz);
                datazmianyDateEdit.Value = kplimityrok.dataZmiany;
                try
                {
                    stopaNumeric.Value = kplimityrok.stopa;
                    minimumNumeric.Value = kplimityrok.minRok;
                    maksimumNumeric.Value = kplimityrok.maxRok;
                }
                catch
                {
                }
            }


            // When adding, the rate can be typed; when modifying it stays enabled but read-only,
            // so only the date and the range can change.
            if (trybDOPISZ)
            {
                caption = "Dopisywanie progu" + caption;
                stopaNumeric.Enabled = true;
                stopaNumeric.ReadOnly = false;
            }
            else
            {
                caption = "Modyfikacja progu" + caption;
                stopaNumeric.Enabled = true;
                stopaNumeric.ReadOnly = true;
            }

            // Clears any error marks left from an earlier opening of the same form instance.
            stopaNumeric.ErrorInfo.ErrorProvider.Clear();
            maksimumNumeric.ErrorInfo.ErrorProvider.Clear();

            groupOpis.Select();

            this.Text = caption;

            this.ResumeLayout();
        }

        /// <summary>
        /// Otwórz pozycję do edycji. Otwiera wskazany przedział do edycji. Musi obowiązkowo otrzymać 
        /// wiersz z tabeli aktualnie używanego obiektu (w tym przypadku KPLimityMc).
        /// </summary>
        public KPLimityMc OtworzMiesieczneDoEdycji(KPLimityMc kplimitymc, StrukturyDanychKP.TrybPracyDopiszModyfikujEnum trybpracy, IWin32Window oknoRodzica)
        {
            // Set before the null check so the message names the right object.
            obiektedycji_Nazwa = "DEFINICJA PROGU MIESIĘCZNEGO";
            if (kplimitymc == null)
            {
                OknaDialogowe.AsteriskSzablon(XKP.XKP003(obiektedycji_Nazwa));
                return null;
            }

            // Any mode other than Dopisz maps to Modyfikuj; e.g. Dopisz gives Miesieczny|Dopisz =
            // 4|1 = 5.
            trybPracy = (TrybPracyLimityDopiszModyfikujEnum)(TrybPracyLimityDopiszModyfikujEnum.Miesieczny |
                (trybpracy == StrukturyDanychKP.TrybPracyDopiszModyfikujEnum.Dopisz ? TrybPracyLimityDopiszModyfikujEnum.Dopisz : TrybPracyLimityDopiszModyfikujEnum.Modyfikuj));
            this.kplimitymc = kplimitymc;
            // Clearing the yearly row makes InicjowanieKontrolek and buttonOK_Click work on the
            // monthly row only.
            this.kplimityrok = null;

            InicjowanieKontrolek();

            // Blocks until the form closes, either after a successful save or on cancel.
            this.ShowDialog(oknoRodzica);

            // Returns the same object that was passed in, whether the dialog was saved or
            // cancelled.
            return this.kplimitymc;
        }

        /// <summary>
        /// Otwórz pozycję do edycji. Otwiera wskazany przedział do edycji. Musi obowiązkowo otrzymać 
        /// wiersz z tabeli aktualnie używanego obiektu (w tym przypadku KPLimityRok).
        /// </summary>
        public KPLimityRok OtworzRoczneDoEdycji(KPLimityRok kplimityrok, StrukturyDanychKP.TrybPracyDopiszModyfikujEnum trybpracy, IWin32Window oknoRodzica)
        {
            obiektedycji_Nazwa = "DEFINICJA PROGU ROCZNEGO";
            if (kplimityrok == null)
            {
                OknaDialogowe.AsteriskSzablon(XKP.XKP003(obiektedycji_Nazwa));
                return null;
            }

            trybPracy = (TrybPracyLimityDopiszModyfikujEnum)(TrybPracyLimityDopiszModyfikujEnum.Roczny |
                (trybpracy == StrukturyDanychKP.TrybPracyDopiszModyfikujEnum.Dopisz ? TrybPracyLimityDopiszModyfikujEnum.Dopisz : TrybPracyLimityDopiszModyfikujEnum.Modyfikuj));
            this.kplimityrok = kplimityrok;
            // Clearing the monthly row makes the later steps work on the yearly row only.
            this.kplimitymc = null;

            InicjowanieKontrolek();

            this.ShowDialog(oknoRodzica);

            return this.kplimityrok;
        }

        #endregion ---------------------------------------------------------- otwieranie do pracy

        #region ---------------------------------------------------------- zapis

        private void buttonOK_Click(object sender, EventArgs e)
        {
            // If any validation fails, the dialog stays open with nothing written to the row.
            if (!InfraFormExtender.Validate(this))
            {
                return;
            }

            string nazwaObiektu = "";
            KPLimityBase kplimitybase = null;

            if (trybPracy < TrybPracyLimityDopiszModyfikujEnum.Roczny)
            {
                nazwaObiektu = "DEFINICJA PROGU MIESIĘCZNEGO";
                if (kplimitymc != null)
                {
                    kplimitybase = kplimitymc;

                    kplimitymc.czyPrzedzial = true;
                    kplimitymc.dataCzas = DateTime.Now;
                    kplimitymc.dataZmiany = datazmianyDateEdit.Value;
                    // Parsed again from the text; walStopa_CustomValidation has already checked
                    // that it parses.
                    kplimitymc.stopa = decimal.Parse(stopaNumeric.Text);
                    kplimitymc.maxMc = maksimumParsed;
                    kplimitymc.minMc = minimumParsed;
                }
            }
            else if (trybPracy >= TrybPracyLimityDopiszModyfikujEnum.Roczny)
            {
                nazwaObiektu = "DEFINICJA PROGU ROCZNEGO";
                if (kplimityrok != null)
                {
                    kplimitybase = kplimityrok;

                    kplimityrok.czyPrzedzial = true;
                    kplimityrok.dataCzas = DateTime.Now;
                    kplimityrok.dataZmiany = datazmianyDateEdit.Value;
                    kplimityrok.stopa = decimal.Parse(stopaNumeric.Text);
                    // Only the yearly maximum is capped: e.g. 150000000 is stored as 99999999. The
                    // monthly maximum is stored as entered.
                    if (maksimumParsed > 99999999)
                    {
                        maksimumParsed = 99999999;
                    }
                    kplimityrok.maxRok = maksimumParsed;
                    kplimityrok.minRok = minimumParsed;
                }
            }

            // Stays null when the row for the current mode is missing, so nothing is saved.
            if (kplimitybase == null)
            {
                OknaDialogowe.AsteriskSzablon(XKP.XKP003(nazwaObiektu));
                return;
            }

            // The row has already been changed in memory before this call, so those changes remain
            // even if the save fails; on failure the dialog stays open for another attempt.
            if (refCtrl.ZapisanieDanychDoBazy_TablicaProgres(kplimitybase))
            {
                if (trybPracy < TrybPracyLimityDopiszModyfikujEnum.Roczny)
                {
                    refCtrl.ZapamietanieDanychDataSet(kplimitymc);
                }
                else if (trybPracy >= TrybPracyLimityDopiszModyfikujEnum.Roczny)
                {
                    refCtrl.ZapamietanieDanychDataSet(kplimityrok);
                }

                Close();
            }
            else
            {
                OknaDialogowe.AsteriskSzablon(XKP.XKP020(obiektedycji_Nazwa));
            }
        }

        private void buttonAnuluj_Click(object sender, EventArgs e)
        {
            // Clears the shared error marks so they do not appear the next time the form is
            // opened.
            stopaNumeric.ErrorInfo.ErrorProvider.Clear();
            maksimumNumeric.ErrorInfo.ErrorProvider.Clear();
            Close();
        }

        #endregion ---------------------------------------------------------- zapis
    }
}
