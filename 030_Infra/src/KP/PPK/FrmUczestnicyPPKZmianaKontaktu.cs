/*
 * Records a change of a PPK participant's contact phone and e-mail as a ZMIANAKONTAKTU event in a
 * modal dialog. The constructor keeps the record to edit, and Load fetches the PPK institution,
 * fills the header and sets the controls, either to defaults for a new entry or from the record.
 * Each change of the date reloads the employee's age and eligibility through cntrl and stores the
 * matching row in the date control's Tag, which the custom validation reads later. OK validates,
 * clones the starting record into DaneWprowadzone with the edited values, and closes with
 * DialogResult.OK.
 */
using System;
using System.Windows.Forms;
using Infra.Bezpieczenstwo;
using Infra.Formy;
using Infra.Standardy;
using Infra.GarmeTor.XKP;

namespace Infra.KP.PPK
{
    public partial class FrmUczestnicyPPKZmianaKontaktu : Form
    {
        private Uprawnienia upr;
        private CntrlPPK cntrl;
        /// <summary>
        /// Set in the Load handler; the header, the age/seniority refresh and the date validation
        /// all dereference it, so they rely on Load having run first.
        /// </summary>
        private XFirmaCechyPPK instytucjaPPK;
        /// <summary>
        /// When true, Load sets only the date and the reporting choice; phone and e-mail start
        /// empty instead of being copied from the record.
        /// </summary>
        private bool czyNowyWpis;
        /// <summary>
        /// Event code written into the result and passed to the duplicate-date check.
        /// </summary>
        private const string Zdarzenie = "ZMIANAKONTAKTU";

        public FrmUczestnicyPPKZmianaKontaktu(Uprawnienia upr, CntrlPPK cntrl, KPKOP_PPK daneDoEdycji, bool czyNowyWpis)
        {
            InitializeComponent();
            this.upr = upr;
            this.cntrl = cntrl;
            DaneWprowadzonePoczatkowe = daneDoEdycji;
            this.czyNowyWpis = czyNowyWpis;
            ifeExtender.ExtendForm();
        }

        /// <summary>
        /// Record supplied by the caller; this form does not change it and clones it on OK.
        /// </summary>
        public KPKOP_PPK DaneWprowadzonePoczatkowe { get; private set; }

        /// <summary>
        /// Stays null unless OK passes validation; the caller should read it only after
        /// DialogResult.OK.
        /// </summary>
        public KPKOP_PPK DaneWprowadzone { get; private set; }

        private void WypelnijNaglowekOkna()
        {
            XKOP pracownik = XKOP.DajObiekt("XKP", DaneWprowadzonePoczatkowe.nrEwid.Value);
            lblTytul1.Text = "PPK: " + instytucjaPPK.nazwaPPK + ", data uruchomienia: " + instytucjaPPK.dataUruchomienia.Value.ToShortDateString();
            lblTytul2.Text = "Uczestnik: " + pracownik.nrEwid.ToString() + " - " + pracownik.nazwisko + " " + pracownik.imie1 + " " + pracownik.imie2;
        }

        private void PrzepiszDaneDoKontrolek()
        {
            // A record without a date defaults to today; assigning Value raises ValueChanged,
            // which refreshes the age and seniority label.
            if (DaneWprowadzonePoczatkowe.dataPrzystapieniaZmiany.HasValue)
                ideDataZmiany.Value = DaneWprowadzonePoczatkowe.dataPrzystapieniaZmiany.Value;
            else
                ideDataZmiany.Value = DateTime.Today;

            txtTelefon.Text = DaneWprowadzonePoczatkowe.kontaktTelefon;
            txtEMail.Text = DaneWprowadzonePoczatkowe.kontaktEMail;

            // A null zgloszono counts as not reported and selects index 0.
            if (DaneWprowadzonePoczatkowe.zgloszono.GetValueOrDefault(false))
                cmbZgloszeniePPK.SelectedIndex = 1;
            else
                cmbZgloszeniePPK.SelectedIndex = 0;
        }

        private void UstawWiekIStazPracownika()
        {
            if (!ideDataZmiany.ValueIsDbNull)
            {
                DSPPK dane = new DSPPK();
                // Loads the employees for this PPK on the chosen date into a fresh dataset, then
                // finds this participant by nrEwid.
                cntrl.DajPracownikowDoPPK(instytucjaPPK.idPPK, ideDataZmiany.Value, dane);
                DSPPK.PracDoAkcjiZbiorczejRow prac = dane.PracDoAkcjiZbiorczej.FindByNrEwid(DaneWprowadzonePoczatkowe.nrEwid.Value);
                // The row, or null when the employee is not employed on that day, is kept in Tag
                // so validation can warn about eligibility without another query.
                ideDataZmiany.Tag = prac;
                if (prac == null)
                {
                    lblInformacjeOPrac.Text = "!! brak zatrudnienia na wskazany dzień !!";
                }
                else
                {
                    string opis = string.Format("wiek: {0}, staż do PPK: {1}", prac.Wiek, prac.StazDoPPKOpis);
                    if (!prac.CzyUprawnionyDoPPK)
                        lblInformacjeOPrac.Text = "!! brak uprawnień do PPK na dzień !!" + Environment.NewLine + opis;
                    else
                        lblInformacjeOPrac.Text = opis;
                }
            }
            else
            {
                ideDataZmiany.Tag = null;
                lblInformacjeOPrac.Text = "";
            }
            // Clearing and rechecking errors makes the date control's error state follow the new
            // date at once.
            ideDataZmiany._ClearErrors();
            ideDataZmiany._IsOk();
        }

        private void FrmUczesnicyPPKRejestracja_Load(object sender, EventArgs e)
        {
            try
            {
                instytucjaPPK = XFirmaCechyPPK.DajObiekt(DaneWprowadzonePoczatkowe.idPPK);
                WypelnijNaglowekOkna();
                if (czyNowyWpis)
                {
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
                OknaDialogowe.ErrorWLoad(ex);
            }
        }

        private void ideDataZmiany_ValueChanged(object sender, EventArgs e)
        {
            UstawWiekIStazPracownika();
        }

        private void ideDataZmiany__CustomValidation(object sender, CustomValidationEventArgs e)
        {
            // Critical and checked first: a date even one day before the PPK start date blocks OK.
            if (!ideDataZmiany.ValueIsDbNull && ideDataZmiany.Value < instytucjaPPK.dataUruchomienia.Value)
            {
                e.ErrorMessage = "Data przystąpienia pracownika do PPK nie może być wcześniejsza niż data uruchomienia programu PPK";
                e.CriticalError = true;
                return;
            }
            // The duplicate check is skipped when the date equals the record's own date, so an
            // edited event that keeps its date does not collide with itself.
            if (ideDataZmiany.Value != DaneWprowadzonePoczatkowe.dataPrzystapieniaZmiany && KPKOP_PPK.CzyIstnieje(DaneWprowadzonePoczatkowe.nrEwid, DaneWprowadzonePoczatkowe.idPPK, ideDataZmiany.Value, Zdarzenie))
            {
                e.ErrorMessage = "Już istnieje zdarzenie ZMIANAKONTAKTU na ten dzień";
                e.CriticalError = true;
                return;
            }
            DSPPK.PracDoAkcjiZbiorczejRow prac = ideDataZmiany.Tag as DSPPK.PracDoAkcjiZbiorczejRow;
            // A non-critical error shows the warning but still lets the user save.
            if (prac != null && !prac.CzyUprawnionyDoPPK)
            {
                e.ErrorMessage = "Pracownik nie jest uprawniony do PPK na dzień: " + ideDataZmiany.Value.ToShortDateString() + ", można kontynuować";
                e.CriticalError = false;
            }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // Returns without building a result when any control, including the custom date
            // validation, reports a critical error.
            if (!InfraFormExtender.Validate(this))
                return;

            DaneWprowadzone = (KPKOP_PPK)DaneWprowadzonePoczatkowe.Clone();
            DaneWprowadzone.zdarzenie = Zdarzenie;
            // Exit-related fields are cleared so the contact-change event carries none of them
            // over from the source record.
            DaneWprowadzone.dataWystapienia = null;
            DaneWprowadzone.dataAutoWznowienia = null;
            DaneWprowadzone.przyczynaWystapienia = ' ';
            DaneWprowadzone.dataPrzystapieniaZmiany = ideDataZmiany.Value;
            DaneWprowadzone.kontaktTelefon = txtTelefon.Text;
            DaneWprowadzone.kontaktEMail = txtEMail.Text;
            // Index 0 resets the reported flag, export date and export number; index 1 keeps the
            // cloned export data.
            if (cmbZgloszeniePPK.SelectedIndex == 0)
            {
                DaneWprowadzone.zgloszono = false;
                DaneWprowadzone.dataEksportu = null;
                DaneWprowadzone.nrEksportu = 0;
            }
            else
            {
                DaneWprowadzone.zgloszono = true;
            }
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
