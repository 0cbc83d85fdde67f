/*
 * Drives a dialog that records a PPK resumption event for one employee, either as a new entry or
 * by editing an existing record passed to the constructor. Load fetches the PPK institution record
 * into instytucjaPPK, which the header, the change-date validation and the employment lookup all
 * read afterwards. It then fills the controls from the input record or applies defaults. Changing
 * the change date reloads the employee's age and seniority and proposes a first accrual date; the
 * custom validators check dates and percentages against monthly limit records. OK copies the
 * control values into DaneWprowadzone and closes with DialogResult.OK.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Infra.Bezpieczenstwo;
using Infra.Formy;
using Infra.Standardy;
using Infra.GarmeTor.XKPSlowniki;
using Infra.KP.Properties;
using Infra.GarmeTor.XKP;

namespace Infra.KP.PPK
{
    public partial class FrmUczestnicyPPKWznowienie : Form
    {
        private Uprawnienia upr;
        private CntrlPPK cntrl;
        private XFirmaCechyPPK instytucjaPPK; 
        private bool czyNowyWpis;
        /// <summary>
        /// Event code written into the saved record and used by the duplicate-date check in
        /// ideDataZmiany__CustomValidation.
        /// </summary>
        private const string Zdarzenie = "WZNOWIENIE";

        /// <summary>
        /// Only stores its arguments; nothing is read from the database or put into the controls
        /// until the Load handler runs.
        /// </summary>
        public FrmUczestnicyPPKWznowienie(Uprawnienia upr, CntrlPPK cntrl, KPKOP_PPK daneDoEdycji, bool czyNowyWpis)
        {
            InitializeComponent();
            this.upr = upr;
            this.cntrl = cntrl;
            this.DaneWprowadzonePoczatkowe = daneDoEdycji;
            this.czyNowyWpis = czyNowyWpis;

            ifeExtender.ExtendForm();
        }

        /// <summary>
        /// Input record; the dialog reads it but only assigns new values on the clone in
        /// btnOk_Click.
        /// </summary>
        public KPKOP_PPK DaneWprowadzonePoczatkowe { get; private set; }
        /// <summary>
        /// Stays null until OK passes validation, so the caller should read it only when the dialog
        /// returns DialogResult.OK.
        /// </summary>
        public KPKOP_PPK DaneWprowadzone { get; private set; }


        private void WypelnijNaglowekOkna()
        {
            // Relies on instytucjaPPK having been set by the Load handler before this method is
            // called.
            XKOP pracownik = XKOP.DajObiekt("XKP", this.DaneWprowadzonePoczatkowe.nrEwid.Value);

            lblTytul1.Text = 
                "PPK: " + this.instytucjaPPK.nazwaPPK + ", data uruchomienia: " + this.instytucjaPPK.dataUruchomienia.Value.ToShortDateString();
            lblTytul2.Text = "Uczestnik: " + pracownik.nrEwid.ToString() + " - " + pracownik.nazwisko + " " +
                             pracownik.imie1 + " " + pracownik.imie2;
        }


        /// <summary>
        /// Rebuilds the controls from an existing record. The order matters: setting the change
        /// date fires ValueChanged, which writes a proposed first accrual date, and setting the
        /// checkbox fires CheckedChanged, which writes 2 or empty into the basic percentage. The
        /// stored values assigned afterwards replace those defaults.
        /// </summary>
        private void PrzepiszDaneDoKontrolek()
        {
            //data zmiany - ustawienie domyslnej daty na dzisiaj
            if (DaneWprowadzonePoczatkowe.dataPrzystapieniaZmiany.HasValue)
            {
                ideDataZmiany.Value = DaneWprowadzonePoczatkowe.dataPrzystapieniaZmiany.Value;
            }
            else
            {
                ideDataZmiany.Value = DateTime.Today;
            }

            //data 1-szego naliczenia
            if (DaneWprowadzonePoczatkowe.data1Naliczenia.HasValue) { ideData1Naliczenia.Value = DaneWprowadzonePoczatkowe.data1Naliczenia.Value; }

            //indywidualne wplaty
            chkObnizonaPodstawaPrac.Checked = DaneWprowadzonePoczatkowe.czyIndywWplata.Value;

            // A stored percentage of 0 is shown as an empty field; btnOk_Click turns an empty
            // field back into 0, so the round trip keeps the value.
            if (DaneWprowadzonePoczatkowe.indywWplataProcent.Value == 0m) { txtProcWplPodst.ValueIsDbNull = true; } else { txtProcWplPodst.Value = DaneWprowadzonePoczatkowe.indywWplataProcent.Value; }
            if (DaneWprowadzonePoczatkowe.indywWplataDodatProcent.Value == 0m) { txtProcWplDod.ValueIsDbNull = true; } else { txtProcWplDod.Value = DaneWprowadzonePoczatkowe.indywWplataDodatProcent.Value; }
            if (DaneWprowadzonePoczatkowe.firmaDodProcent.Value == 0m) { txtProcWplDodPracodawcy.ValueIsDbNull = true; } else { txtProcWplDodPracodawcy.Value = DaneWprowadzonePoczatkowe.firmaDodProcent.Value; }

            txtOpisProcDodPrac.Text = DaneWprowadzonePoczatkowe.firmaDodProcOpis;

            //zglaszanie
            if (DaneWprowadzonePoczatkowe.zgloszono.GetValueOrDefault(false))
            {
                cmbZgloszeniePPK.SelectedIndex = 1;
            }
            else
            {
                cmbZgloszeniePPK.SelectedIndex = 0;
            }
        }


        /// <summary>
        /// Returns null while the change date is empty; otherwise returns the controller's
        /// suggestion for that date.
        /// </summary>
        private DateTime? DajDomyslnaDate1Naliczenia()
        {
            DateTime? res = null;
            if (!ideDataZmiany.ValueIsDbNull)
            {
                res = this.cntrl.DajDomyslnaDate1Wplaty(this.ideDataZmiany.Value, false);
            }

            return res;
        }


        private void UstawDomyslnaDate1Naliczenia()
        {
            DateTime? res = DajDomyslnaDate1Naliczenia();

            // With no suggestion, whatever the user already entered is kept.
            if (res.HasValue) { this.ideData1Naliczenia.Value = res.Value; }
        }


        /// <summary>
        /// Loads the employees for the PPK on the change date and looks this one up by nrEwid. The
        /// row, or null, is kept in ideDataZmiany.Tag so the date validator can read
        /// CzyUprawnionyDoPPK without another query. The label ends in one of three states: no
        /// employment, not entitled plus details, or details only.
        /// </summary>
        private void UstawWiekIStazPracownika()
        {

            if (!ideDataZmiany.ValueIsDbNull)
            {
                DSPPK dsPPK = new DSPPK();
                this.cntrl.DajPracownikowDoPPK(this.instytucjaPPK.idPPK, ideDataZmiany.Value, dsPPK);

                var row = dsPPK.PracDoAkcjiZbiorczej.FindByNrEwid(DaneWprowadzonePoczatkowe.nrEwid.Value);
                this.ideDataZmiany.Tag = row;

                if (row == null)
                {
                    lblInformacjeOPrac.Text = "!! brak zatrudnienia na wskazany dzień !!";
                }
                else
                {
                    var txt = string.Format("wiek: {0}, staż do PPK: {1}", row.Wiek, row.StazDoPPKOpis);

                    if (!row.CzyUprawnionyDoPPK)
                    {
                        lblInformacjeOPrac.Text = "!! brak uprawnień do PPK na dzień !!" + Environment.NewLine + txt;
                    }
                    else
                    {
                        lblInformacjeOPrac.Text = txt;
                    }
                }
            }
            else
            {
                this.ideDataZmiany.Tag = null;
                lblInformacjeOPrac.Text = "";
            }


            // Clears and re-runs validation so the date field's warning matches the row just
            // stored in Tag.
            this.ideDataZmiany._ClearErrors();
            this.ideDataZmiany._IsOk();
        }

        private void WlaczWylaczObnizonaWplataPrac()
        {
            txtProcWplPodst.Enabled = chkObnizonaPodstawaPrac.Checked;
            // The field is required only while it is enabled, so an unchecked box never demands a
            // value.
            txtProcWplPodst._PoleWymagane = txtProcWplPodst.Enabled;

            // Clearing errors drops any "required" error left over from when the box was checked.
            txtProcWplPodst._ClearErrors(); //wylaczam co by nie wymagalo wypelnienia wartosci
        }


        private void UstawDomyslnyProcWplPodst()
        {
            // Checking the box proposes 2; unchecking empties the field, which btnOk_Click later
            // saves as 0.
            if (chkObnizonaPodstawaPrac.Checked)
            {
                txtProcWplPodst.Value = 2m;
            }
            else
            {
                txtProcWplPodst.ValueIsDbNull = true;
            }

        }


        #region Control Eventss


        /// <summary>
        /// The institution must be loaded first because the header and the validators read it.
        /// WlaczWylaczObnizonaWplataPrac runs before any data is set, so the basic percentage field
        /// starts in line with the checkbox.
        /// </summary>
        private void FrmUczesnicyPPKRejestracja_Load(object sender, EventArgs e)
        {
            try
            {
                instytucjaPPK = XFirmaCechyPPK.DajObiekt(DaneWprowadzonePoczatkowe.idPPK);

                WlaczWylaczObnizonaWplataPrac();

                WypelnijNaglowekOkna();

                // A new entry sets only the change date and the reporting mode; setting the date
                // also fires ValueChanged, which fills in the proposed first accrual date.
                if (this.czyNowyWpis)
                {
                    //data zmiany - ustawienie domyslnej daty na dzisiaj
                    if (DaneWprowadzonePoczatkowe.dataPrzystapieniaZmiany.HasValue)
                    {
                        ideDataZmiany.Value = DaneWprowadzonePoczatkowe.dataPrzystapieniaZmiany.Value;
                    }
                    else
                    {
                        ideDataZmiany.Value = DateTime.Today;
                    }

                    cmbZgloszeniePPK.SelectedIndex = 0;
                }
                else
                {
                    PrzepiszDaneDoKontrolek();
                }
            }
            catch (Exception ex)
            {
                OknaDialogowe.ErrorWLoad(ex);
            }
        }


        private void ideDataZmiany_ValueChanged(object sender, EventArgs e)
        {
            // The employment row must be refreshed before the default date is set. A first accrual
            // date entered by hand is overwritten each time the change date changes.
            UstawWiekIStazPracownika();
            UstawDomyslnaDate1Naliczenia();
        }

        /// <summary>
        /// Checks run in order and the first one that matches wins. The duplicate check is skipped
        /// when the date equals the record's original date, so editing a record without moving its
        /// date does not match the record itself. The entitlement warning is non-critical, so the
        /// user may continue.
        /// </summary>
        private void ideDataZmiany__CustomValidation(object sender, CustomValidationEventArgs e)
        {
            if (!ideDataZmiany.ValueIsDbNull && ideDataZmiany.Value < this.instytucjaPPK.dataUruchomienia.Value)
            {
                e.ErrorMessage = "Data przystąpienia pracownika do PPK nie może być wcześniejsza niż data uruchomienia programu PPK";
                e.CriticalError = true;
                return;
            }

            if (this.ideDataZmiany.Value != this.DaneWprowadzonePoczatkowe.dataPrzystapieniaZmiany &&
                KPKOP_PPK.CzyIstnieje(this.DaneWprowadzonePoczatkowe.nrEwid, this.DaneWprowadzonePoczatkowe.idPPK, this.ideDataZmiany.Value, Zdarzenie))
            {
                e.ErrorMessage = "Już istnieje zdarzenie WZNOWIENIE na ten dzień";
                e.CriticalError = true;
                return;   
            }

            if (this.ideDataZmiany.Tag != null && !((DSPPK.PracDoAkcjiZbiorczejRow)this.ideDataZmiany.Tag).CzyUprawnionyDoPPK)
            {
                e.ErrorMessage = "Pracownik nie jest uprawniony do PPK na dzień: " + this.ideDataZmiany.Value.ToShortDateString() + ", można kontynuować";
                e.CriticalError = false;
                return;
            }
        }

        /// <summary>
        /// A first accrual date before the change date is a critical error. Missing limit records
        /// 24 or 25 for that date are also critical. A date that differs from the suggestion only
        /// raises a non-critical warning.
        /// </summary>
        private void ideData1Naliczenia__CustomValidation(object sender, CustomValidationEventArgs e)
        {
            if (!ideData1Naliczenia.ValueIsDbNull && !ideDataZmiany.ValueIsDbNull && ideData1Naliczenia.Value < ideDataZmiany.Value)
            {
                e.ErrorMessage = "Data 1-szej wypłaty nie może być wcześniejsza niż data przystąpienia";
                e.CriticalError = true;
                return;
            }

            if (!ideData1Naliczenia.ValueIsDbNull)
            {
                var limitPodst = KPLimityMc.DajObiekt(24, ideData1Naliczenia.Value.Date);
                var limitMaxPodst = KPLimityMc.DajObiekt(25, ideData1Naliczenia.Value.Date);

                if (limitPodst == null || limitMaxPodst == null)
                {
                    e.ErrorMessage = "Dla podanej daty pierwszego naliczenia brak jest definicji limitów miesięcznych.";
                    e.CriticalError = true;
                    return;
                }
            }
            if (!ideData1Naliczenia.ValueIsDbNull && !ideDataZmiany.ValueIsDbNull)
            {
                var proponowana = DajDomyslnaDate1Naliczenia();
                // When there is no suggestion, GetValueOrDefault returns the entered date itself,
                // so the comparison is equal and no warning is raised.
                if (ideData1Naliczenia.Value != proponowana.GetValueOrDefault(ideData1Naliczenia.Value))
                {
                    e.ErrorMessage = "Data 1-szego naliczenia inna niż sugerowana, można kontynuować";
                    e.CriticalError = false;
                    return;
                }
            }
        }

        /// <summary>
        /// Both checks can fire, and the limit message then replaces the zero message. For example,
        /// 5 against a maxMc of 4 is critical. A maxMc of 0, or no limit record 25, disables the
        /// upper bound.
        /// </summary>
        private void txtProcWplPodst__CustomValidation(object sender, CustomValidationEventArgs e)
        {
            if (!txtProcWplPodst.ValueIsDbNull && txtProcWplPodst.Enabled)
            {
                if ((decimal)txtProcWplPodst.Value <= 0m)
                {
                    e.ErrorMessage = "% wpłaty podstawowej nie może być zerowy";
                    e.CriticalError = true;
                }

                var limitMaxPodst = KPLimityMc.DajObiekt(25, ideData1Naliczenia.Value.Date);
                if (limitMaxPodst != null && limitMaxPodst.maxMc > 0m && (decimal)txtProcWplPodst.Value > limitMaxPodst.maxMc)
                {
                    e.ErrorMessage = "% wpłaty podstawowej większy od dopuszczalnego limitu: " + limitMaxPodst.maxMc.ToString("N2");
                    e.CriticalError = true;
                }
            }
        }

        private void txtProcWplDod__CustomValidation(object sender, CustomValidationEventArgs e)
        {
            // An empty field counts as 0, so it always passes.
            decimal wartosc = 0m;
            if (!txtProcWplDod.ValueIsDbNull)
            {
                wartosc = (decimal)txtProcWplDod.Value;
            }

            // This fallback of 2 applies only when no limit record 27 exists for the first accrual
            // date. For example, 3 is then rejected as critical. A record whose maxMc is 0
            // disables the check.
            decimal limitMaxDodat = 2m;
            var l1 = KPLimityMc.DajObiekt(27, ideData1Naliczenia.Value.Date);
            if (l1 != null) { limitMaxDodat = l1.maxMc; }

            if (limitMaxDodat > 0m && wartosc > limitMaxDodat)
            {
                e.ErrorMessage = "% wpłaty dodatkowej większy od dopuszczalnego limitu: " + limitMaxDodat.ToString("N2");
                e.CriticalError = true;
            }
        }

        private void txtProcWplDodPracodawcy__CustomValidation(object sender, CustomValidationEventArgs e)
        {
            decimal wartosc = 0m;
            if (!txtProcWplDodPracodawcy.ValueIsDbNull)
            {
                wartosc = (decimal)txtProcWplDodPracodawcy.Value;
            }

            // Same logic as the additional employee percentage, using limit record 26 and a
            // fallback of 2.5. With no record, 2.5 passes and 2.6 is rejected.
            decimal limitMaxDodat = 2.5m;
            var l1 = KPLimityMc.DajObiekt(26, ideData1Naliczenia.Value.Date);
            if (l1 != null) { limitMaxDodat = l1.maxMc; }

            if (limitMaxDodat > 0m && wartosc > limitMaxDodat)
            {
                e.ErrorMessage = "% wpłaty dodatkowej większy od dopuszczalnego limitu: " + limitMaxDodat.ToString("N2");
                e.CriticalError = true;
            }
        }


        private void chkObnizonaPodstawaPrac_CheckedChanged(object sender, EventArgs e)
        {
            // The field is enabled and its required flag set before the default is written, so the
            // new value is not flagged against the old state.
            WlaczWylaczObnizonaWplataPrac();
            UstawDomyslnyProcWplPodst();
        }

        #endregion
        
        private void btnOk_Click(object sender, EventArgs e)
        {
            // On failure nothing is built and the dialog stays open.
            if (InfraFormExtender.Validate(this))
            {
                // Starts from a clone of the input record, so fields not set below keep their
                // original values.
                this.DaneWprowadzone = (KPKOP_PPK)this.DaneWprowadzonePoczatkowe.Clone();
                this.DaneWprowadzone.zdarzenie = Zdarzenie;

                // A resumption clears the withdrawal and auto-resume dates and sets the withdrawal
                // reason to a space.
                this.DaneWprowadzone.dataWystapienia = null;
                this.DaneWprowadzone.dataAutoWznowienia = null;

                this.DaneWprowadzone.przyczynaWystapienia = ' ';

                this.DaneWprowadzone.dataPrzystapieniaZmiany = ideDataZmiany.Value;

                this.DaneWprowadzone.data1Naliczenia = ideData1Naliczenia.Value;
                this.DaneWprowadzone.czyIndywWplata = chkObnizonaPodstawaPrac.Checked;

                // When the reduced rate is off, the stored basic percentage is 0 whatever the
                // field shows.
                if (!chkObnizonaPodstawaPrac.Checked)
                {
                    this.DaneWprowadzone.indywWplataProcent = 0m;
                }
                else
                {
                    if (txtProcWplPodst.ValueIsDbNull)
                    {
                        this.DaneWprowadzone.indywWplataProcent = 0m;
                    }
                    else
                    {
                        this.DaneWprowadzone.indywWplataProcent = (decimal)txtProcWplPodst.Value;
                    }
                }

                if (txtProcWplDod.ValueIsDbNull)
                {
                    this.DaneWprowadzone.indywWplataDodatProcent = 0m;
                }
                else
                {
                    this.DaneWprowadzone.indywWplataDodatProcent = (decimal)txtProcWplDod.Value;
                }

                if (txtProcWplDodPracodawcy.ValueIsDbNull)
                {
                    this.DaneWprowadzone.firmaDodProcent = 0m;
                }
                else
                {
                    this.DaneWprowadzone.firmaDodProcent = (decimal)txtProcWplDodPracodawcy.Value;
                }

                this.DaneWprowadzone.firmaDodProcOpis = txtOpisProcDodPrac.Text;

                // Index 0 marks the event as not yet reported and resets its export date and
                // number. Index 1 keeps whatever export data the clone carried.
                if (cmbZgloszeniePPK.SelectedIndex == 0)
                {
                    this.DaneWprowadzone.zgloszono = false;
                    this.DaneWprowadzone.dataEksportu = null;
                    this.DaneWprowadzone.nrEksportu = 0;
                }
                else
                {
                    this.DaneWprowadzone.zgloszono = true;
                }


                // Setting DialogResult OK before Close tells the caller that DaneWprowadzone is
                // filled.
                this.DialogResult = DialogResult.OK;
                Close();
            }
        }
    }
}
