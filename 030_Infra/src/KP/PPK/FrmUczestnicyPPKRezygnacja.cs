/*
 * Records a resignation event for one PPK participant. The constructor stores the initial record
 * and the controller. Load fetches the PPK institution, which the header, the validators and the
 * info label all read, so it must exist before any of them runs. It then fills the controls.
 * Changing the change date refreshes the age and seniority info and resets the resume date to the
 * suggested one. OK validates the form and builds a cloned record for the caller.
 */
using System;
using System.Windows.Forms;
using Infra.Bezpieczenstwo;
using Infra.Standardy;
using Infra.Formy;
using C1.Win.C1Input;
using Infra.KP.Properties;
using Infra.GarmeTor.XKP;
using Infra.Narzedzia.Dane;

namespace Infra.KP.PPK
{
    /// <summary>
    /// Okno do wprowadzenia daty rezygnacji lub reaktywacji - uczestnik PPK
    /// </summary>
    public partial class FrmUczestnicyPPKRezygnacja : Form
    {
        /// <summary>
        /// Event code written to the result record and used to look for an existing event on the
        /// same day.
        /// </summary>
        private const string Zdarzenie = "REZYGNACJA";
        private Uprawnienia upr;
        private CntrlPPK cntrl;
        private XFirmaCechyPPK instytucjaPPK;
        /// <summary>
        /// When true, Load sets only the change date and the first reporting option; the stored
        /// resume date and reported flag are not copied.
        /// </summary>
        private bool czyNowyWpis;

        // contructors
        public FrmUczestnicyPPKRezygnacja(Uprawnienia upr, CntrlPPK cntrl, KPKOP_PPK daneDoEdycji, 
            bool czyNowyWpis)
        {
            InitializeComponent();

            this.upr = upr;
            this.cntrl = cntrl;
            DaneWprowadzonePoczatkowe = daneDoEdycji;
            this.czyNowyWpis = czyNowyWpis;

            ifeExtender.ExtendForm();
        }

        // public
        public KPKOP_PPK DaneWprowadzonePoczatkowe { get; private set; }
        /// <summary>
        /// Stays null unless OK passes validation; the caller should read it only after
        /// DialogResult.OK.
        /// </summary>
        public KPKOP_PPK DaneWprowadzone { get; private set; }

        private void WypelnijNaglowekOkna()
        {
            // Reads nrEwid.Value and instytucjaPPK, so it needs a participant number and must run
            // after Load has fetched the institution.
            XKOP kopDane = XKOP.DajObiekt("XKP", DaneWprowadzonePoczatkowe.nrEwid.Value);

            lblTytul1.Text = "PPK: " + instytucjaPPK.nazwaPPK + ", data uruchomienia: " +
                instytucjaPPK.dataUruchomienia.Value.ToShortDateString();
            lblTytul2.Text = "Uczestnik: " + kopDane.nrEwid.ToString() + " - " + kopDane.nazwisko +
                " " + kopDane.imie1 + " " + kopDane.imie2;
        }

        /// <summary>
        /// Used when editing. A missing change date becomes today. A null reported flag is treated
        /// as false and selects item 0.
        /// </summary>
        private void PrzepiszDaneDoKontrolek()
        {
            if (DaneWprowadzonePoczatkowe.dataPrzystapieniaZmiany != null)
            {
                ideDataZmiany.Value = DaneWprowadzonePoczatkowe.dataPrzystapieniaZmiany.Value;
            }
            else
            {
                ideDataZmiany.Value = DateTime.Today;
            }

            // Assigned after the change date on purpose: setting the change date raises
            // ValueChanged, which overwrites the resume date with the suggested default, and this
            // restores the stored value.
            if (DaneWprowadzonePoczatkowe.dataAutoWznowienia != null)
            {
                ideDataWznowienia.Value = DaneWprowadzonePoczatkowe.dataAutoWznowienia.Value;
            }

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
        /// Loads the employees for this PPK on the chosen date into a fresh dataset and looks up
        /// this participant by nrEwid. The found row, or null, is kept in the date control's Tag.
        /// </summary>
        private void UstawWiekIStazPracownika()
        {
            if (!ideDataZmiany.ValueIsDbNull)
            {
                DSPPK ds = new DSPPK();

                cntrl.DajPracownikowDoPPK(instytucjaPPK.idPPK, ideDataZmiany.Value, ds);
                DSPPK.PracDoAkcjiZbiorczejRow pd = ds.PracDoAkcjiZbiorczej.FindByNrEwid(DaneWprowadzonePoczatkowe.nrEwid.Value);

                ideDataZmiany.Tag = pd;

                if (pd == null)
                {
                    // No row means the participant has no employment on that day.
                    lblInformacjeOPrac.Text = "!! brak zatrudnienia na wskazany dzień !!";
                }
                else
                {
                    string opis = string.Format("wiek: {0}, staż do PPK: {1}", pd.Wiek, pd.StazDoPPKOpis);

                    if (!pd.CzyUprawnionyDoPPK)
                    {
                        lblInformacjeOPrac.Text = "!! brak uprawnień do PPK na dzień !!" +
                            Environment.NewLine + opis;
                    }
                    else
                    {
                        lblInformacjeOPrac.Text = opis;
                    }
                }
            }
            else
            {
                ideDataZmiany.Tag = null;
                lblInformacjeOPrac.Text = "";
            }

            ideDataZmiany._ClearErrors();
            ideDataZmiany._IsOk();
        }

        /// <summary>
        /// Returns null when the change date is empty; otherwise the controller computes the
        /// default from the change date.
        /// </summary>
        private DateTime? DajDomyslnaDateAutowznowienia()
        {
            DateTime? wynik = null;

            if (! (ideDataZmiany.ValueIsDbNull))
            {
                wynik = cntrl.DajDomyslnaDateWznowienia(ideDataZmiany.Value);
            }
            return wynik;
        }

        /// <summary>
        /// When a default exists it replaces whatever resume date was entered, so each edit of the
        /// change date resets it.
        /// </summary>
        private void UstawDomyslnaDateAutowznowienia()
        {
            DateTime? domyslnaData = DajDomyslnaDateAutowznowienia();

            if (domyslnaData.HasValue)
            {
                ideDataWznowienia.Value = domyslnaData.Value;
            }
        }

        // event handlers
        private void FrmUczesnicyPPKRejestracja_Load(object sender, EventArgs e)
        {
            try
            {
                instytucjaPPK = XFirmaCechyPPK.DajObiekt(DaneWprowadzonePoczatkowe.idPPK);

                WypelnijNaglowekOkna();
                // For a new entry, assigning the change date raises ValueChanged, which fills the
                // info label and the suggested resume date.
                if (czyNowyWpis)
                {
                    if (DaneWprowadzonePoczatkowe.dataPrzystapieniaZmiany != null)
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
                // Errors while loading are reported and the form stays open with whatever was
                // filled so far.
                OknaDialogowe.ErrorWLoad(ex);
            }
        }

        private void ideDataZmiany_ValueChanged(object sender, EventArgs e)
        {
            UstawWiekIStazPracownika();
            UstawDomyslnaDateAutowznowienia();
        }

        /// <summary>
        /// Checks run in order and each failure is critical, which blocks OK. Example: if the last
        /// change is on the 10th and the resignation is set for the 1st, only the last check fails.
        /// </summary>
        private void ideDataZmiany__CustomValidation(object sender, CustomValidationEventArgs e)
        {
            if ( ! (ideDataZmiany.ValueIsDbNull) && ideDataZmiany.Value < instytucjaPPK.dataUruchomienia.Value )
            {
                e.ErrorMessage = "Data zmiany nie może być wcześniejsza niż data uruchomienia programu PPK";
                e.CriticalError = true;
                return;
            }

            // Fetched before the other checks and unconditionally; .Value assumes the participant
            // already has a change with a date.
            DateTime dataOstatniejZmiany = KPKOP_PPK.DajOstatniaZmiane((int) DaneWprowadzonePoczatkowe.nrEwid, 
                DaneWprowadzonePoczatkowe.idPPK).dataPrzystapieniaZmiany.Value;

            // The duplicate check is skipped when the date equals the originally stored one. This
            // way, editing an existing resignation does not clash with itself.
            if (DaneWprowadzonePoczatkowe.dataPrzystapieniaZmiany == null ||
                ideDataZmiany.Value != DaneWprowadzonePoczatkowe.dataPrzystapieniaZmiany.Value)
            {
                if ( KPKOP_PPK.CzyIstnieje(DaneWprowadzonePoczatkowe.nrEwid, DaneWprowadzonePoczatkowe.idPPK,
                    ideDataZmiany.Value, Zdarzenie))
                {
                    e.ErrorMessage = "Już istnieje zdarzenie REZYGNACJA na ten dzień";
                    e.CriticalError = true;
                    return;
                }
            }

            if (dataOstatniejZmiany > ideDataZmiany.Value)
            {
                e.ErrorMessage = "Istnieją wpisy z późniejszą datą niż data rezygnacji";
                e.CriticalError = true;
            }
        }

        /// <summary>
        /// A resume date before the change date is a critical error. A date that differs from the
        /// suggestion only gives a non-critical warning.
        /// </summary>
        private void ideDataWznowienia__CustomValidation(object sender, CustomValidationEventArgs e)
        {
            if (! (ideDataWznowienia.ValueIsDbNull) && !(ideDataZmiany.ValueIsDbNull) )
            {
                if (ideDataWznowienia.Value < ideDataZmiany.Value)
                {
                    e.ErrorMessage = "Data wznowienia nie może być wcześniejsza niż data zmiany";
                    e.CriticalError = true;
                    return;
                }
            }

            if (!(ideDataWznowienia.ValueIsDbNull) && !(ideDataZmiany.ValueIsDbNull))
            {
                DateTime? domyslnaData = DajDomyslnaDateAutowznowienia();

                // With no suggestion, GetValueOrDefault returns the entered date, so no warning
                // appears. Example: suggested date on the 1st, entered on the 15th gives the
                // warning.
                if (ideDataWznowienia.Value != domyslnaData.GetValueOrDefault(ideDataWznowienia.Value))
                {
                    e.ErrorMessage = "Data wznowienia inna niż sugerowana, można kontynuować";
                    e.CriticalError = false;
                }
            }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // Builds the result only if all controls, including both custom validations, pass.
            if (InfraFormExtender.Validate(this))
            {
                // Cloned so the initial record stays unchanged if the caller needs it.
                DaneWprowadzone = (KPKOP_PPK)DaneWprowadzonePoczatkowe.Clone();
                DaneWprowadzone.zdarzenie = Zdarzenie;
                DaneWprowadzone.dataPrzystapieniaZmiany = ideDataZmiany.Value;
                // The change date is written both as the change date and as the withdrawal date.
                DaneWprowadzone.dataWystapienia = ideDataZmiany.Value;
                DaneWprowadzone.dataAutoWznowienia = ideDataWznowienia.Value;
                // Item 0 marks the entry as not reported and clears the export date and number.
                // Item 1 keeps the cloned export data.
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
}
