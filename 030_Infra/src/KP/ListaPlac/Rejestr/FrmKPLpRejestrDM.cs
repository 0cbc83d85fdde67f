/*
 * Collects the header of a payroll list for one accounting month and one register: list number,
 * generation template, title, payout term, payout date and payout currency. On load the form
 * branches on whether DaneWprowadzone is null: if it is, the next free number is fetched from the
 * controller; otherwise the existing record is copied into the controls and its number is locked.
 * The term and currency lists are loaded before that, so stored values can be selected. The chosen
 * payout term yields a proposed date and an allowed date range, which drive both the field warning
 * and the confirmation on OK. After validation and the confirmations, OK creates or updates
 * DaneWprowadzone and closes the dialog with DialogResult.OK.
 */
using System;
using System.Windows.Forms;

using Infra.Bezpieczenstwo;
using Infra.Formy;
using Infra.KP.Dziedzinowa;
using Infra.Standardy;
using Infra.Typy;
using Infra.GarmeTor;

namespace Infra.KP.ListaPlac.Rejestr
{
    /// <summary>
    /// Okno określania Numeru listy płac.
    /// </summary>
    public partial class FrmKPLpRejestrDM : Form
    {
        /// <summary>
        /// Uprawnienia w programie.
        /// </summary>
        private Uprawnienia upr = null;

        /// <summary>
        /// Związany kontroler.
        /// </summary>
        private CntrlListaPlac cntrl = null;

        /// <summary>
        /// Typ rejestru dla okna.
        /// </summary>
        private char rejestr;

        /// <summary>
        /// Rok i miesiąc obrachunkowy listy płac.
        /// </summary>
        private RokMiesiac rokMiesiac;

        /// <summary>
        /// Klasa tworzona dla nowej listy, w przypadku edycji danych istniejącej listy to ona zawiera informacje o modyfikowanych danych.
        /// </summary>
        public KPWyplatyRejestr DaneWprowadzone { get; set; }

        #region Konstruktory

        /// <summary>
        /// Konstruktor.
        /// </summary>
        public FrmKPLpRejestrDM(Uprawnienia upr, CntrlListaPlac cntrl, RokMiesiac rokMiesiac, char rejestr)
        {
            // InitializeComponent must run first, because the steps below change labels and the
            // extender that it creates.
            InitializeComponent();

            this.cntrl = cntrl;
            this.upr = upr;
            this.rokMiesiac = rokMiesiac;
            this.rejestr = rejestr;
            // The italic fonts are built from each label's designer font, so the hint labels keep
            // that family and size.
            lblTerminWyplatyOpis.Font = new System.Drawing.Font(lblTerminWyplatyOpis.Font, System.Drawing.FontStyle.Italic);
            lblDataWyplatyOpis.Font = new System.Drawing.Font(lblDataWyplatyOpis.Font, System.Drawing.FontStyle.Italic);
            infraFormExtender1.ExtendForm();
        }
        #endregion

        /// <summary>
        /// Metoda zasilająca kontrolki wyświetlające dane listy płac.
        /// </summary>
        private void PrzepiszDaneDoKontrolek()
        {
            // Editing an existing list: the number is shown read-only and skipped by Tab, which
            // also turns off its uniqueness check in the custom validation. It assumes nrListy
            // has a value.
            this.txtNrListy.Text = this.DaneWprowadzone.nrListy.Value.ToString();
            this.txtNrListy.ReadOnly = true;
            this.txtNrListy.TabStop = false;

            this.pskWzorzecGenerowania.Text = this.DaneWprowadzone.wzorzec;
            this.txtTytulListyPlac.Text = this.DaneWprowadzone.tytulListy;
            // A null term and a zero term both mean "no term" here, which matches the 0 that
            // btnOK_Click stores when nothing is selected.
            if (this.DaneWprowadzone.terminWyp.GetValueOrDefault(0) == 0)
            {
                this.cmbTerminWyplaty.SelectedIndex = -1;
            }
            else
            {
                // The value is cast to short, the same type btnOK_Click unboxes from this combo.
                // Setting it fires SelectedIndexChanged, which may overwrite the date edit with a
                // proposed date.
                this.cmbTerminWyplaty.SelectedValue = (short)this.DaneWprowadzone.terminWyp.Value;
            }
            // The stored date is set after the term, so it replaces any date the term proposed.
            // With no stored date, the proposed one stays.
            if (this.DaneWprowadzone.dataWyplaty.HasValue)
            {
                this.ideDataWyplaty.Value = this.DaneWprowadzone.dataWyplaty.Value;
            }
            this.cmbWalutaWyplaty.SelectedValue = this.DaneWprowadzone.syWaluty;
        }

        /// <summary>
        /// Metoda generująca kolejny numer listy płac
        /// </summary>
        private void WygenerujNumerListyPlac()
        {
            // The number is only a proposal for this register and month. The user can edit it, and
            // txtNrListy__CustomValidation checks that it is positive and not taken.
            int kolejnyNr = this.cntrl.DajKolejnyNrListyKPWyplatyRejestr(this.rejestr, this.rokMiesiac);

            this.txtNrListy.Text = kolejnyNr.ToString();
        }

        /// <summary>
        /// Metoda odświeżająca zawartość combo z terminami wypłat.
        /// </summary>
        private void OdswiezTerminyWyplaty()
        {
            // The selection is read before the KPTerminy table is cleared, because clearing it
            // empties the bound combo. After the refill the same value is selected again.
            object wybranyTermin = this.cmbTerminWyplaty.SelectedValue;

            //uzupelnij liste terminami wyplaty
            this.dsTerminy.KPTerminy.Clear();
            this.cntrl.DajTerminyWyplaty(this.dsTerminy);

            if (wybranyTermin != null)
            {
                this.cmbTerminWyplaty.SelectedValue = wybranyTermin;
            }
            else
            {
                // Clearing the index explicitly keeps the refilled combo from showing a term the
                // user never chose.
                this.cmbTerminWyplaty.SelectedIndex = -1;
            }
        }

        /// <summary>
        /// Metoda odświeżająca zawartość komórki walut.
        /// </summary>
        private void OdswiezWaluty()
        {
            // Works the same way as the term refresh. When no currency was selected before, "PLN"
            // is proposed as the default.
            string wybranaWaluta = this.cmbWalutaWyplaty.SelectedValue as string;

            bdsWaluty.DataSource = new ObjectBindingList<KodOpis>(this.cntrl.DajWaluty());
            if (!string.IsNullOrEmpty(wybranaWaluta))
            {
                this.cmbWalutaWyplaty.SelectedValue = wybranaWaluta;
            }
            else
            {
                this.cmbWalutaWyplaty.SelectedValue = "PLN";
            }
        }

        /// <summary>
        /// Metoda określa mozliwe daty wyplaty na podstawie wartości innych kotrolek.
        /// </summary>
        /// <param name="okresWyplat">Przedział określający okres każdej z mozliwych wypłat jaki może zostać podstawiony na datę w Data Wypłaty.</param>
        /// <param name="dataDomyslna">Data proponowana jako data wypłaty jeżeli termin nie ustala daty.</param>
        private void DajMozliweDatyWyplaty(out PrzedzialCzasu okresWyplat, out DateTime? dataDomyslna)
        {
            // Both outputs start as null, so every early return means "no constraint and no
            // proposal".
            okresWyplat = null;
            dataDomyslna = null;

            // Parses the displayed term code, not its value. The code needs at least four
            // characters: the first two are the day and the last two the type. For example, "10BM"
            // gives day 10 and type "BM"; a non-numeric prefix stops the parse.
            string wybranyTermin = this.cmbTerminWyplaty.Text;
            if (!string.IsNullOrEmpty(wybranyTermin) && wybranyTermin.Length >= 4)
            {
                string typTerminu = wybranyTermin.Substring(wybranyTermin.Length - 2, 2).ToUpper();
                int numerDnia;
                if (!int.TryParse(wybranyTermin.Substring(0, 2), out numerDnia))
                {
                    return;
                }

                // "BM" allows dates within the accounting month itself. The day is capped at the
                // month's last day, so "31BM" in a 30-day month proposes day 30.
                if (typTerminu == "BM")
                {
                    okresWyplat = new PrzedzialCzasu(this.rokMiesiac.PoczatekMiesiaca, this.rokMiesiac.KoniecMiesiaca);
                    dataDomyslna = new DateTime(this.rokMiesiac.Rok, this.rokMiesiac.Miesiac, Math.Min(numerDnia, this.rokMiesiac.KoniecMiesiaca.Day));
                }
                else if (typTerminu == "NM")
                {
                    // "NM" moves to the following month. AddMonths from the first of the month
                    // also turns December into January of the next year. Any other suffix leaves
                    // both outputs null.
                    RokMiesiac nastepnyMiesiac = new RokMiesiac(this.rokMiesiac.PoczatekMiesiaca.AddMonths(1));
                    okresWyplat = new PrzedzialCzasu(nastepnyMiesiac.PoczatekMiesiaca, nastepnyMiesiac.KoniecMiesiaca);
                    dataDomyslna = new DateTime(nastepnyMiesiac.Rok, nastepnyMiesiac.Miesiac, Math.Min(numerDnia, nastepnyMiesiac.KoniecMiesiaca.Day));
                }
            }
        }

        /// <summary>
        /// Metoda sprawdza poprawność wyboru daty wypłaty
        /// </summary>
        private bool WalidacjaDatyWyplaty()
        {
            // Returns true when there is no date, no range, or the date lies inside the range.
            // Otherwise the user is asked; both No and Cancel give false, which keeps the form
            // open.
            bool result = true;
            PrzedzialCzasu okresWyplat; DateTime? dataDomyslna;
            this.DajMozliweDatyWyplaty(out okresWyplat, out dataDomyslna);

            if (!this.ideDataWyplaty.ValueIsDbNull && okresWyplat != null && !okresWyplat.Zawiera(this.ideDataWyplaty.Value))
            {
                result = (MessageBox.Show("Data wypłaty niezgodna z przyjętym terminem wypłaty. Zapisać mimo to?",
                                         "Data wypłaty",
                                         MessageBoxButtons.YesNoCancel,
                                         MessageBoxIcon.Warning) == DialogResult.Yes);
            }

            return result;
        }

        /// <summary>
        /// Metoda sprawdza poprawność wyboru waluty.
        /// </summary>
        private bool WalidacjaWalutyWyplaty()
        {
            bool result = true;

            // The comparison ignores case. A null selection also counts as "not PLN" and triggers
            // the question.
            if (!string.Equals(this.cmbWalutaWyplaty.SelectedValue as string, "PLN", StringComparison.CurrentCultureIgnoreCase))
            {
                result = (MessageBox.Show("Wybrano walutę wypłaty inną niż \"PLN\"." + Environment.NewLine + "Czy kontynuować?",
                                         "Waluta wypłaty",
                                         MessageBoxButtons.OKCancel,
                                         MessageBoxIcon.Question) == DialogResult.OK);
            }

            return result;
        }

        /// <summary>
        /// Metoda wywoływana zaraz po załadowaniu formatki
        /// </summary>
        private void FrmKPLpRejestrDM_Load(object sender, EventArgs e)
        {
            // The designer title is replaced entirely. Register 'P' is labelled as employment
            // contracts; any other character is labelled as civil-law contracts.
            if (this.DaneWprowadzone == null)
            {
                this.Text = "Otwarcie nowej listy płac.";
            }
            else
            {
                this.Text = "Zmiana parametrów listy płac.";
            }
            this.Text += " Rejestr: " + ((this.rejestr == 'P') ? "umowy o pracę" : "umowy cywilnoprawne");

            // The month has two digits and the year four, so month 3 is shown as "03".
            this.txtRokMiesiacObrach.Text = string.Format("{0:00}/{1:0000}", rokMiesiac.Miesiac, rokMiesiac.Rok);

            // Both lists are filled before the data is copied in, so PrzepiszDaneDoKontrolek can
            // select the stored term and currency.
            this.OdswiezTerminyWyplaty();

            this.OdswiezWaluty();

            if (this.DaneWprowadzone == null)
            {
                this.WygenerujNumerListyPlac();
            }
            else
            {
                this.PrzepiszDaneDoKontrolek();
            }
        }

        /// <summary>
        /// Metoda wywoływana jest podczas walidacji zawartości kontrolki "Numer listy płac" po jej wpisaniu do kontrolki.
        /// </summary>
        private void txtNrListy__CustomValidation(object sender, CustomValidationEventArgs e)
        {
            // Skipped when the field is disabled, read-only (while editing) or empty; an empty
            // value is left to the control's required flag. The checks go in order: parse, then
            // positivity, then a uniqueness query through the controller.
            if (this.txtNrListy.Enabled && !this.txtNrListy.ReadOnly && !string.IsNullOrEmpty(this.txtNrListy.Text))
            {
                int myInt;
                if (int.TryParse(this.txtNrListy.Text, out myInt))
                {
                    if (myInt <= 0)
                    {
                        e.CriticalError = true;
                        e.ErrorMessage = "Numer listy płac musi być liczbą dodatnią.";
                    }
                    else if (this.cntrl.CzyIstniejeNrListyPlac(this.rejestr, this.rokMiesiac, myInt))
                    {
                        e.CriticalError = true;
                        e.ErrorMessage = "Podany numer listy płac już istnieje.";
                    }
                }
                else
                {
                    e.CriticalError = true;
                    e.ErrorMessage = "Numer listy płac musi być liczbą.";
                }
            }
        }

        /// <summary>
        /// Metoda wywoływana gdy użytkownik wciśnie przycisk określający sprawdzenie wzorca listy płac.
        /// </summary>
        private void pskWzorzecGenerowania_OnSzukajClick(object sender, EventArgs args)
        {
            try
            {
                // A null result means nothing was picked, and the current text is kept. Exceptions
                // are shown in an error dialog instead of escaping the event handler.
                KPWyplatyWzorce nowy = this.cntrl.WyszukajKPSlWzorce(1, rejestr, this);
                if (nowy != null)
                {
                    this.pskWzorzecGenerowania.Text = nowy.wzorzecLP;
                }
            }
            catch (Exception ex)
            {
                Infra.Standardy.OknaDialogowe.ErrorSzablon("Wystąpił błąd podczas wybierania wzorca generowania listy płac.", "Błąd", ex);
            }
        }

        private void pskWzorzecGenerowania_OnTextChange(object sender, EventArgs args)
        {
            // Wartosc holds a template object only when the text resolves to one. A resolved
            // template overwrites the title and makes the payout term required, which the hint
            // label describes; otherwise the term is optional again.
            KPWyplatyWzorce wzorzec = this.pskWzorzecGenerowania.Wartosc as KPWyplatyWzorce;
            if (wzorzec != null)
            {
                this.txtTytulListyPlac.Text = wzorzec.tytulLP;
                this.cmbTerminWyplaty._Wymagane = true;
            }
            else
            {
                this.cmbTerminWyplaty._Wymagane = false;
            }
        }

        private void pskWzorzecGenerowania__CustomValidation(object sender, CustomValidationEventArgs e)
        {
            if (!string.IsNullOrEmpty(this.pskWzorzecGenerowania.Text))
            {
                // Text that does not resolve to a template passes this check. For one that
                // resolves, rejestrLP must have a value, and a mismatch with this form's register
                // is a blocking error.
                KPWyplatyWzorce wzorzec = KPWyplatyWzorce.DajObiekt(this.pskWzorzecGenerowania.Text);
                if (wzorzec != null && wzorzec.rejestrLP.Value != this.rejestr)
                {
                    e.CriticalError = true;
                    e.ErrorMessage = "Wybrany wzorzec nie dotyczy umów " + (char.ToUpper(this.rejestr) == 'P' ? "o pracę" : "cywilnoprawnych");
                }
            }
        }

        private void cmbTerminWyplaty_SelectedIndexChanged(object sender, EventArgs e)
        {
            PrzedzialCzasu okresWyplat; DateTime? dataDomyslna;
            this.DajMozliweDatyWyplaty(out okresWyplat, out dataDomyslna);

            // The date edit is changed only when the term proposes a date, so clearing the term or
            // choosing an unparsable code keeps the current date. This handler also runs on
            // programmatic selections during refresh and data copying.
            if (dataDomyslna != null)
            {
                this.ideDataWyplaty.Value = dataDomyslna.Value;
            }
        }

        private void ideDataWyplaty__CustomValidation(object sender, CustomValidationEventArgs e)
        {
            if (!this.ideDataWyplaty.ValueIsDbNull)
            {
                PrzedzialCzasu okresWyplat; DateTime? dataDomyslna;
                this.DajMozliweDatyWyplaty(out okresWyplat, out dataDomyslna);
                if (okresWyplat != null && !okresWyplat.Zawiera(ideDataWyplaty.Value))
                {
                    // The error is not critical, so it works only as a warning here. The blocking
                    // decision is the confirmation in WalidacjaDatyWyplaty when OK is pressed.
                    e.CriticalError = false;
                    e.ErrorMessage = "Data wypłaty niezgodna z przyjętym terminem wypłaty.";
                }
            }
        }

        /// <summary>
        /// Metoda wywoływana jest podczas wciśnięcia przez użytkownika przycisku wyszukiwania kodu waluty.
        /// </summary>
        private void cmbWalutaWyplaty_BtnSzukajClick(object sender, EventArgs e)
        {
            // The list is reloaded before the returned code is selected, because the lookup window
            // may have changed the currencies. If the lookup is cancelled, the refresh restores
            // the previous selection.
            XWykazWalut kod = new CntrlXWykazWalut(upr).Szukaj(this);
            this.OdswiezWaluty();
            if (kod != null)
            {
                this.cmbWalutaWyplaty.SelectedValue = kod.syWaluty;
            }
        }

        /// <summary>
        /// Metoda wywoływana podczas wciśnięcia przez użytkownika przycisku "OK".
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // Control validators run first, then the date confirmation, then the currency
            // confirmation. Because of && the currency question appears only after the date is
            // accepted.
            if (InfraFormExtender.Validate(this))
            {
                if (this.WalidacjaDatyWyplaty() && this.WalidacjaWalutyWyplaty())
                {
                    if (this.DaneWprowadzone == null)
                    {
                        // These fields are set only for a new record. When editing, the number,
                        // register, period and opening data are kept as they were.
                        this.DaneWprowadzone = new KPWyplatyRejestr();
                        this.DaneWprowadzone.okresO = CntrlXOkresy.okresFirmy.okresO;
                        this.DaneWprowadzone.rejestrLP = this.rejestr;
                        this.DaneWprowadzone.rokObrach = this.rokMiesiac.Rok;
                        this.DaneWprowadzone.mcObrach = this.rokMiesiac.Miesiac;
                        // Parse depends on the control validation above having accepted the text
                        // as a number.
                        this.DaneWprowadzone.nrListy = int.Parse(this.txtNrListy.Text);
                        this.DaneWprowadzone.etap = string.Empty;
                        this.DaneWprowadzone.dataOtwarcia = DateTime.Now;
                        this.DaneWprowadzone.operOtwiera = this.upr.Login;
                        this.DaneWprowadzone.operAkceptuje = string.Empty;
                        this.DaneWprowadzone.operPrzekazFK = string.Empty;
                        this.DaneWprowadzone.operZamyka = string.Empty;
                    }

                    this.DaneWprowadzone.wzorzec = this.pskWzorzecGenerowania.Text;
                    this.DaneWprowadzone.tytulListy = this.txtTytulListyPlac.Text;
                    // No term is stored as 0, which PrzepiszDaneDoKontrolek reads back as an empty
                    // combo. The time part of the payout date is dropped.
                    this.DaneWprowadzone.terminWyp = ((cmbTerminWyplaty.SelectedIndex < 0) ? 0 : (short)this.cmbTerminWyplaty.SelectedValue);
                    this.DaneWprowadzone.dataWyplaty = ((ideDataWyplaty.ValueIsDbNull) ? null : (DateTime?)ideDataWyplaty.Value.Date);
                    this.DaneWprowadzone.syWaluty = this.cmbWalutaWyplaty.SelectedValue as string;
                    // The operator and timestamp are refreshed on both creation and edit.
                    this.DaneWprowadzone.oper = upr.Login;
                    this.DaneWprowadzone.dataCzas = DateTime.Now;
                    
                    // The caller detects success through DialogResult.OK and then reads
                    // DaneWprowadzone.
                    this.DialogResult = DialogResult.OK;
                    this.Close();
                }
            }
        }
    }
}
