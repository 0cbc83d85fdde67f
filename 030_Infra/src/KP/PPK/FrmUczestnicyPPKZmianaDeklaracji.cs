/*
 * A modal dialog that edits one PPK entry with the event code ZMIANA for one employee. Load reads
 * the scheme record and the employee for the header, then fills the controls either with defaults
 * (new entry) or from the passed record. Changing the change date asks cntrl for the employee's
 * age, service and eligibility on that day, keeps the found row in ideDataZmiany.Tag and proposes
 * a first calculation date; the validation handlers read that Tag and the monthly limit records.
 * OK validates the form, copies the passed record into DaneWprowadzone with the edited values and
 * closes with DialogResult.OK, so the caller reads DaneWprowadzone only after that result.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Infra.Bezpieczenstwo;
using Infra.Standardy;
using Infra.GarmeTor.XKP;
using Infra.GarmeTor.XKPSlowniki;

namespace Infra.KP.PPK
{
    public partial class FrmUczestnicyPPKZmianaDeklaracji : Form
    {
        private Uprawnienia upr;
        private CntrlPPK cntrl;
        /// <summary>
        /// Loaded in Load; the header, the date handlers and the validators all dereference it, so
        /// none of them may run before Load has set it.
        /// </summary>
        private XFirmaCechyPPK instytucjaPPK;
        /// <summary>
        /// When true, Load fills only the change date and the reporting combo instead of copying
        /// every stored value into the controls.
        /// </summary>
        private bool czyNowyWpis;
        /// <summary>
        /// Written into the result on OK and used as the event key in the duplicate-date check.
        /// </summary>
        private const string Zdarzenie = "ZMIANA";

        /// <summary>
        /// Only stores the arguments; nothing is read from the record or the database until Load.
        /// </summary>
        public FrmUczestnicyPPKZmianaDeklaracji(Uprawnienia upr, CntrlPPK cntrl, KPKOP_PPK daneDoEdycji, bool czyNowyWpis)
        {
            InitializeComponent();

            this.upr = upr;
            this.cntrl = cntrl;
            DaneWprowadzonePoczatkowe = daneDoEdycji;
            this.czyNowyWpis = czyNowyWpis;

            ifeExtender.ExtendForm();
        }

        /// <summary>
        /// The record passed in. It is never modified: OK clones it as the template, and the date
        /// validator compares against its stored change date.
        /// </summary>
        public KPKOP_PPK DaneWprowadzonePoczatkowe { get; private set; }
        /// <summary>
        /// Stays null unless OK passed validation.
        /// </summary>
        public KPKOP_PPK DaneWprowadzone { get; private set; }

        private void WypelnijNaglowekOkna()
        {
            // Uses nrEwid.Value, so a record without an employee number throws here; the Load
            // handler catches it.
            var xkpPracownik = XKOP.DajObiekt("XKP", DaneWprowadzonePoczatkowe.nrEwid.Value);

            lblTytul1.Text = "PPK: " + instytucjaPPK.nazwaPPK + ", data uruchomienia: " + instytucjaPPK.dataUruchomienia.Value.ToShortDateString();
            lblTytul2.Text = "Uczestnik: " + xkpPracownik.nrEwid.ToString() + " - " + xkpPracownik.nazwisko + " " + xkpPracownik.imie1 + " " + xkpPracownik.imie2;
        }

        /// <summary>
        /// Field order matters. Setting the change date fires ValueChanged, which overwrites the
        /// first calculation date with the suggested one, so the stored date is restored
        /// afterwards. If no date is stored, the suggestion stays.
        /// </summary>
        private void PrzepiszDaneDoKontrolek()
        {
            if (DaneWprowadzonePoczatkowe.dataPrzystapieniaZmiany.HasValue)
                ideDataZmiany.Value = DaneWprowadzonePoczatkowe.dataPrzystapieniaZmiany.Value;
            else
                ideDataZmiany.Value = DateTime.Today;

            if (DaneWprowadzonePoczatkowe.data1Naliczenia.HasValue)
                ideData1Naliczenia.Value = DaneWprowadzonePoczatkowe.data1Naliczenia.Value;

            // Changing Checked fires CheckedChanged, which enables the box and puts 2 or empty
            // into it; the following lines then overwrite that default with the stored percent.
            chkObnizonaPodstawaPrac.Checked = DaneWprowadzonePoczatkowe.czyIndywWplata.Value;

            // A stored 0 is shown as an empty box. OK writes 0 back for an empty box, so an unset
            // percent survives a save unchanged.
            if (DaneWprowadzonePoczatkowe.indywWplataProcent.Value == 0)
                txtProcWplPodst.ValueIsDbNull = true;
            else
                txtProcWplPodst.Value = DaneWprowadzonePoczatkowe.indywWplataProcent.Value;

            if (DaneWprowadzonePoczatkowe.indywWplataDodatProcent.Value == 0)
                txtProcWplDod.ValueIsDbNull = true;
            else
                txtProcWplDod.Value = DaneWprowadzonePoczatkowe.indywWplataDodatProcent.Value;

            if (DaneWprowadzonePoczatkowe.firmaDodProcent.Value == 0)
                txtProcWplDodPracodawcy.ValueIsDbNull = true;
            else
                txtProcWplDodPracodawcy.Value = DaneWprowadzonePoczatkowe.firmaDodProcent.Value;

            txtOpisProcDodPrac.Text = DaneWprowadzonePoczatkowe.firmaDodProcOpis;

            // Index 1 means the information was already reported; a null or false flag selects
            // index 0.
            if (DaneWprowadzonePoczatkowe.zgloszono == true)
                cmbZgloszeniePPK.SelectedIndex = 1;
            else
                cmbZgloszeniePPK.SelectedIndex = 0;
        }

        /// <summary>
        /// Returns null while the change date is empty; otherwise returns whatever cntrl suggests
        /// for that date.
        /// </summary>
        private DateTime? DajDomyslnaDate1Naliczenia()
        {
            DateTime? result = null;

            if (!ideDataZmiany.ValueIsDbNull)
                result = cntrl.DajDomyslnaDate1Wplaty(ideDataZmiany.Value, false);

            return result;
        }

        /// <summary>
        /// An existing first calculation date is left alone when there is no suggestion.
        /// </summary>
        private void UstawDomyslnaDate1Naliczenia()
        {
            var domyslnaData = DajDomyslnaDate1Naliczenia();

            if (domyslnaData.HasValue)
                ideData1Naliczenia.Value = domyslnaData.Value;
        }

        /// <summary>
        /// Builds a fresh DSPPK for the scheme and date and looks up this employee by number. A
        /// missing row means no employment that day. The row, or null, goes into ideDataZmiany.Tag
        /// for the date validator.
        /// </summary>
        private void UstawWiekIStazPracownika()
        {
            if (!ideDataZmiany.ValueIsDbNull)
            {
                var ds = new DSPPK();

                cntrl.DajPracownikowDoPPK(instytucjaPPK.idPPK, ideDataZmiany.Value, ds);

                var pracRow = ds.PracDoAkcjiZbiorczej.FindByNrEwid(DaneWprowadzonePoczatkowe.nrEwid.Value);

                ideDataZmiany.Tag = pracRow;

                if (pracRow == null)
                    lblInformacjeOPrac.Text = "!! brak zatrudnienia na wskazany dzień !!";
                else
                {
                    var msgWiekStaz = String.Format("wiek: {0}, staż do PPK: {1}", pracRow.Wiek, pracRow.StazDoPPKOpis);

                    if (!pracRow.CzyUprawnionyDoPPK)
                        lblInformacjeOPrac.Text = "!! brak uprawnień do PPK na dzień !!" + Environment.NewLine + msgWiekStaz;
                    else
                        lblInformacjeOPrac.Text = msgWiekStaz;
                }
            }
            else
            {
                ideDataZmiany.Tag = null;
                lblInformacjeOPrac.Text = "";
            }

            // Old errors are cleared before _IsOk so messages based on the previous row do not
            // linger.
            ideDataZmiany._ClearErrors();
            ideDataZmiany._IsOk();
        }

        private void WlaczWylaczObnizonaWplataPrac()
        {
            txtProcWplPodst.Enabled = chkObnizonaPodstawaPrac.Checked;
            // The field is required only while enabled. Clearing errors removes a stale
            // required-field message once the box is disabled.
            txtProcWplPodst._PoleWymagane = txtProcWplPodst.Enabled;
            txtProcWplPodst._ClearErrors();
        }

        /// <summary>
        /// Checking the box proposes 2; unchecking empties the box.
        /// </summary>
        private void UstawDomyslnyProcWplPodst()
        {
            if (chkObnizonaPodstawaPrac.Checked)
                txtProcWplPodst.Value = 2M;
            else
                txtProcWplPodst.ValueIsDbNull = true;
        }

        private void FrmUczesnicyPPKRejestracja_Load(object sender, EventArgs e)
        {
            try
            {
                // Must come first, because the header and the ValueChanged handler triggered by
                // setting the date both read instytucjaPPK.
                instytucjaPPK = XFirmaCechyPPK.DajObiekt(DaneWprowadzonePoczatkowe.idPPK);

                WlaczWylaczObnizonaWplataPrac();
                WypelnijNaglowekOkna();

                if (czyNowyWpis)
                {
                    // Setting the date fires ValueChanged, which fills the age label and the
                    // suggested first calculation date for a new entry.
                    if (DaneWprowadzonePoczatkowe.dataPrzystapieniaZmiany.HasValue)
                        ideDataZmiany.Value = DaneWprowadzonePoczatkowe.dataPrzystapieniaZmiany.Value;
                    else
                        ideDataZmiany.Value = DateTime.Today;

                    cmbZgloszeniePPK.SelectedIndex = 0;
                }
                else
                {
                    PrzepiszDaneDoKontrolek();
                }
            }
            catch (Exception ex)
            {
                // Any failure while loading, including a missing employee or scheme, ends up here
                // instead of escaping the Load event.
                OknaDialogowe.ErrorWLoad(ex);
            }
        }

        /// <summary>
        /// Age and eligibility are refreshed first so Tag is current before the suggested date is
        /// set and the dependent validation runs.
        /// </summary>
        private void ideDataZmiany_ValueChanged(object sender, EventArgs e)
        {
            UstawWiekIStazPracownika();
            UstawDomyslnaDate1Naliczenia();
        }

        /// <summary>
        /// Checks run in order and only the first failing one reports. The duplicate check is
        /// skipped when the date equals the record's own stored date, so re-saving an existing
        /// entry does not collide with itself. Lack of eligibility is only a warning that lets the
        /// user continue.
        /// </summary>
        private void ideDataZmiany__CustomValidation(object sender, Formy.CustomValidationEventArgs e)
        {
            if (!ideDataZmiany.ValueIsDbNull && ideDataZmiany.Value < instytucjaPPK.dataUruchomienia.Value)
            {
                e.ErrorMessage = "Data przystąpienia pracownika do PPK nie może być wcześniejsza niż data uruchomienia programu PPK";
                e.CriticalError = true;
            }
            else if (ideDataZmiany.Value != DaneWprowadzonePoczatkowe.dataPrzystapieniaZmiany && KPKOP_PPK.CzyIstnieje(DaneWprowadzonePoczatkowe.nrEwid, DaneWprowadzonePoczatkowe.idPPK, ideDataZmiany.Value, Zdarzenie))
            {
                e.ErrorMessage = "Już istnieje zdarzenie ZMIANA na ten dzień";
                e.CriticalError = true;
            }
            else if (ideDataZmiany.Tag != null && !((DSPPK.PracDoAkcjiZbiorczejRow)ideDataZmiany.Tag).CzyUprawnionyDoPPK)
            {
                e.ErrorMessage = "Pracownik nie jest uprawniony do PPK na dzień: " + ideDataZmiany.Value.ToShortDateString() + ", można kontynuować";
                e.CriticalError = false;
            }
        }

        /// <summary>
        /// A first calculation date before the change date is critical. Otherwise the date needs
        /// both limit records 24 and 25 to exist.
        /// </summary>
        private void ideData1Naliczenia__CustomValidation(object sender, Formy.CustomValidationEventArgs e)
        {

            if (!ideData1Naliczenia.ValueIsDbNull && (!ideDataZmiany.ValueIsDbNull) && ideData1Naliczenia.Value < ideDataZmiany.Value)
            {
                e.ErrorMessage = "Data 1-szej wypłaty nie może być wcześniejsza niż data przystąpienia";
                e.CriticalError = true;
            }
            else if (!ideData1Naliczenia.ValueIsDbNull)
            {
                var limitMcPodst = KPLimityMc.DajObiekt(24, ideData1Naliczenia.Value.Date);
                var limitMcMax = KPLimityMc.DajObiekt(25, ideData1Naliczenia.Value.Date);

                if (limitMcPodst == null || limitMcMax == null)
                {
                    e.ErrorMessage = "Dla podanej daty pierwszego naliczenia brak jest definicji limitów miesięcznych.";
                    e.CriticalError = true;
                }
                else if ((!ideDataZmiany.ValueIsDbNull) && ideData1Naliczenia.Value != DajDomyslnaDate1Naliczenia().GetValueOrDefault(ideData1Naliczenia.Value))
                {
                    e.ErrorMessage = "Data 1-szego naliczenia inna niż sugerowana, można kontynuować";
                    e.CriticalError = false;
                }
            }
        }

        /// <summary>
        /// Skipped while the box is empty or disabled, so an unchecked checkbox never blocks OK.
        /// </summary>
        private void txtProcWplPodst__CustomValidation(object sender, Formy.CustomValidationEventArgs e)
        {
            if (!txtProcWplPodst.ValueIsDbNull && txtProcWplPodst.Enabled)
            {
                if ((decimal)txtProcWplPodst.Value <= 0)
                {
                    e.ErrorMessage = "% wpłaty podstawowej nie może być zerowy";
                    e.CriticalError = true;
                }

                var limitMc = KPLimityMc.DajObiekt(25, ideData1Naliczenia.Value.Date);

                // A cap of 0 or less means no cap. Example: maxMc 4 and input 4.5 give the
                // critical error; input 4 passes.
                if (limitMc != null && limitMc.maxMc > 0 && (decimal)txtProcWplPodst.Value > limitMc.maxMc)
                {
                    e.ErrorMessage = "% wpłaty podstawowej większy od dopuszczalnego limitu: " + limitMc.maxMc.ToString("N2");
                    e.CriticalError = true;
                }
            }
        }

        private void txtProcWplDod__CustomValidation(object sender, Formy.CustomValidationEventArgs e)
        {
            // An empty box counts as 0, so it always passes.
            decimal proc = 0;

            if (!txtProcWplDod.ValueIsDbNull)
                proc = (decimal)txtProcWplDod.Value;

            // Falls back to 2 when no limit record 27 exists for the date. A record with maxMc 0
            // turns the check off.
            decimal maxProc = 2;

            var limitMc = KPLimityMc.DajObiekt(27, ideData1Naliczenia.Value.Date);

            if (limitMc != null)
                maxProc = limitMc.maxMc;

            if (maxProc > 0 && proc > maxProc)
            {
                e.ErrorMessage = "% wpłaty dodatkowej większy od dopuszczalnego limitu: " + maxProc.ToString("N2");
                e.CriticalError = true;
            }
        }

        private void txtProcWplDodPracodawcy__CustomValidation(object sender, Formy.CustomValidationEventArgs e)
        {
            decimal proc = 0;

            if (!txtProcWplDodPracodawcy.ValueIsDbNull)
                proc = (decimal)txtProcWplDodPracodawcy.Value;

            // Same rule as the employee's additional percent, but with limit record 26 and a
            // fallback cap of 2.5. Example: no record and input 3 give the error.
            decimal maxProc = 2.5M;

            var limitMc = KPLimityMc.DajObiekt(26, ideData1Naliczenia.Value.Date);

            if (limitMc != null)
                maxProc = limitMc.maxMc;

            if (maxProc > 0 && proc > maxProc)
            {
                e.ErrorMessage = "% wpłaty dodatkowej większy od dopuszczalnego limitu: " + maxProc.ToString("N2");
                e.CriticalError = true;
            }
        }

        /// <summary>
        /// The enabled state is set before the default value so the required flag matches the box.
        /// </summary>
        private void chkObnizonaPodstawaPrac_CheckedChanged(object sender, EventArgs e)
        {
            WlaczWylaczObnizonaWplataPrac();
            UstawDomyslnyProcWplPodst();
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            if (Formy.InfraFormExtender.Validate(this))
            {
                // Cloning keeps every field this form does not edit. The withdrawal fields are
                // cleared because the entry is now a change.
                DaneWprowadzone = (KPKOP_PPK)DaneWprowadzonePoczatkowe.Clone();

                DaneWprowadzone.zdarzenie = Zdarzenie;
                DaneWprowadzone.dataWystapienia = null;
                DaneWprowadzone.dataAutoWznowienia = null;
                DaneWprowadzone.przyczynaWystapienia = ' ';

                DaneWprowadzone.dataPrzystapieniaZmiany = ideDataZmiany.Value;
                DaneWprowadzone.data1Naliczenia = ideData1Naliczenia.Value;
                DaneWprowadzone.czyIndywWplata = chkObnizonaPodstawaPrac.Checked;

                // An unchecked box always saves 0, even if the box still holds a value.
                if (!chkObnizonaPodstawaPrac.Checked)
                    DaneWprowadzone.indywWplataProcent = 0;
                else if (txtProcWplPodst.ValueIsDbNull)
                    DaneWprowadzone.indywWplataProcent = 0;
                else
                    DaneWprowadzone.indywWplataProcent = (decimal)txtProcWplPodst.Value;

                if (txtProcWplDod.ValueIsDbNull)
                    DaneWprowadzone.indywWplataDodatProcent = 0;
                else
                    DaneWprowadzone.indywWplataDodatProcent = (decimal)txtProcWplDod.Value;

                if (txtProcWplDodPracodawcy.ValueIsDbNull)
                    DaneWprowadzone.firmaDodProcent = 0;
                else
                    DaneWprowadzone.firmaDodProcent = (decimal)txtProcWplDodPracodawcy.Value;

                DaneWprowadzone.firmaDodProcOpis = txtOpisProcDodPrac.Text;

                // Index 0 marks the entry as not reported and clears its export date and number.
                if (cmbZgloszeniePPK.SelectedIndex == 0)
                {
                    DaneWprowadzone.zgloszono = false;
                    DaneWprowadzone.dataEksportu = null;
                    DaneWprowadzone.nrEksportu = 0;
                }
                else
                    DaneWprowadzone.zgloszono = true;

                // The caller sees OK only on this path; Cancel leaves DaneWprowadzone null.
                DialogResult = DialogResult.OK;

                Close();
            }
        }
    }
}
