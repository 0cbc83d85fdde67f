/*
 * Collects the import settings for one period: either all fixed assets or a single asset chosen by
 * its KRST and inventory number. RokMiesiacDlaKastra is only read here, by the load, leave and
 * search handlers, so it needs a value before the form loads. UstawPSK builds the lookup prefixes
 * of both dictionary controls from that period and the typed KRST, which narrows the asset lookup
 * to that KRST. Each search handler switches the shared year and month of WyborRoku.CntrlWyborRoku
 * for the search and puts the old values back in finally. On a valid OK the choices go into the
 * DaneWprowadzone properties and DialogResult becomes OK.
 */
using System;
using System.Windows.Forms;
using Infra.Bezpieczenstwo;
using Infra.Formy;
using Infra.Standardy;
using Infra.Typy;

namespace Infra.Zentenor.RozdzielnikKosztow.Wskaznik
{
    public partial class FrmImportujZZentenor : Form
    {
        private Uprawnienia upr;
        private CntrlRozdzielnikKosztow cntrl;
        /// <summary>
        /// Only shown in the read-only period box; the lookups use RokMiesiacDlaKastra instead.
        /// </summary>
        private RokMiesiac rokMiesiac;

        public FrmImportujZZentenor(Uprawnienia upr, CntrlRozdzielnikKosztow cntrl, RokMiesiac rokMiesiac)
        {
            InitializeComponent();
            this.upr = upr;
            this.cntrl = cntrl;
            this.rokMiesiac = rokMiesiac;
            infraFormExtender1.ExtendForm();
        }

        public RokMiesiac RokMiesiacDlaKastra { get; set; }

        public bool DaneWprowadzoneCzyWszystkieSrodkiTrwale { get; set; }

        public int DaneWprowadzoneWybranyKRST { get; set; }

        public string DaneWprowadzoneWybranyNrInw { get; set; }

        /// <summary>
        /// Empty or non-numeric KRST text becomes "0", so the asset prefix still has three
        /// newline-separated parts, e.g. year 2023, month 5, text "x" gives "2023\n5\n0".
        /// </summary>
        private void UstawPSK()
        {
            pskKRST.CzlonPrzed = RokMiesiacDlaKastra.Rok.ToString();
            int krst;
            string czlon = pskKRST.Text;
            if (string.IsNullOrEmpty(czlon) || !int.TryParse(czlon, out krst))
                czlon = "0";

            pskKastra.CzlonPrzed = RokMiesiacDlaKastra.Rok + "\n" + RokMiesiacDlaKastra.Miesiac + "\n" + czlon;
        }

        /// <summary>
        /// The KRST and asset fields are enabled and required only for a single-asset import.
        /// Clearing errors removes messages left over from when they were required.
        /// </summary>
        private void UstawFormeRbImportuj()
        {
            bool wlacz = rbImportWybrany.Checked;
            pskKRST.Enabled = wlacz;
            pskKastra.Enabled = wlacz;
            pskKRST.Wymagane = wlacz;
            pskKastra.Wymagane = wlacz;

            pskKRST._ClearErrors();
            pskKastra._ClearErrors();
        }

        private void FrmImportujZZentenor_Load(object sender, EventArgs e)
        {
            try
            {
                txtRokMiesiac.Text = rokMiesiac.ToString();
                UstawPSK();
                // Nothing is checked before this line, so the change raises CheckedChanged, which
                // enables and requires the two fields.
                rbImportWybrany.Checked = true;
            }
            catch (Exception ex)
            {
                OknaDialogowe.ErrorSzablon("Wystąpił błąd przy inicjalizacji okna. Okno może nie działać poprawnie.", "Błąd", ex);
            }
        }

        /// <summary>
        /// Rebuilds the prefix so the next asset lookup uses the KRST just typed.
        /// </summary>
        private void pskKRST_Leave(object sender, EventArgs e)
        {
            UstawPSK();
        }

        private void pskKRST_OnSzukajClick(object sender, EventArgs args)
        {
            CntrlAMSKRST cntrlKRST = new CntrlAMSKRST(upr);
            AMSKRST obiekt = pskKRST.Wartosc as AMSKRST;
            // The shared year is changed for this search only and restored in finally, even when
            // the search throws.
            int rokPrzed = WyborRoku.CntrlWyborRoku.Rok;
            try
            {
                WyborRoku.CntrlWyborRoku.Rok = RokMiesiacDlaKastra.Rok;
                obiekt = cntrlKRST.Szukaj(this.FindForm(), obiekt);
                if (obiekt != null)
                {
                    pskKRST.Text = obiekt.kRST.Value.ToString();
                }
            }
            catch (Exception ex)
            {
                OknaDialogowe.ErrorSzablon("Wystąpił błąd przy wyborze obiektu", "Błąd", ex);
            }
            finally
            {
                WyborRoku.CntrlWyborRoku.Rok = rokPrzed;
            }
        }

        private void pskKastra_OnSzukajClick(object sender, EventArgs args)
        {
            Infra.Zentenor.KartotekaSrodkowTrwalych.CntrlKartotekaSrTr cntrlKastra = new Infra.Zentenor.KartotekaSrodkowTrwalych.CntrlKartotekaSrTr(upr);
            AMNKaSTra obiekt = pskKastra.Wartosc as AMNKaSTra;
            AMSKRST _kRST = pskKRST.Wartosc as AMSKRST;
            int? kRST = null;
            if (_kRST != null)
                kRST = _kRST.kRST.Value;
            int rokPrzed = WyborRoku.CntrlWyborRoku.Rok;
            int miesPrzed = WyborRoku.CntrlWyborRoku.Mies;
            try
            {
                WyborRoku.CntrlWyborRoku.Rok = RokMiesiacDlaKastra.Rok;
                WyborRoku.CntrlWyborRoku.Mies = RokMiesiacDlaKastra.Miesiac;
                obiekt = cntrlKastra.Szukaj(this.FindForm(), kRST, obiekt);
                if (obiekt != null)
                {
                    // The chosen asset also sets its KRST and rebuilds the prefix before its
                    // number is set, so the two fields stay consistent.
                    pskKRST.Text = obiekt.kRST.ToString();
                    UstawPSK();
                    pskKastra.Text = obiekt.nrInw;
                }
            }
            catch (Exception ex)
            {
                OknaDialogowe.ErrorSzablon("Wystąpił błąd przy wyborze obiektu", "Błąd", ex);
            }
            finally
            {
                WyborRoku.CntrlWyborRoku.Rok = rokPrzed;
                WyborRoku.CntrlWyborRoku.Mies = miesPrzed;
            }
        }

        /// <summary>
        /// Empty text passes here; Wymagane decides whether a value is needed. Non-integers and
        /// negatives are critical errors.
        /// </summary>
        private void pskKRST__CustomValidation(object sender, CustomValidationEventArgs e)
        {
            if (!string.IsNullOrEmpty(pskKRST.Text))
            {
                int value;
                if (!int.TryParse(pskKRST.Text, out value) || value < 0)
                {
                    e.CriticalError = true;
                    e.ErrorMessage = "Należy wpisać liczbę";
                }
            }
        }

        private void rbImportuj_CheckedChanged(object sender, EventArgs e)
        {
            UstawFormeRbImportuj();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (InfraFormExtender.Validate(this))
            {
                if (rbImportWszystkie.Checked)
                {
                    DaneWprowadzoneCzyWszystkieSrodkiTrwale = true;
                }
                else
                {
                    DaneWprowadzoneCzyWszystkieSrodkiTrwale = false;
                    // Parse succeeds because validation passed, and in this branch the field is
                    // required and must hold a non-negative integer.
                    DaneWprowadzoneWybranyKRST = int.Parse(pskKRST.Text);
                    DaneWprowadzoneWybranyNrInw = pskKastra.Text;
                }

                DialogResult = DialogResult.OK;
                this.Close();
            }
        }
    }
}
