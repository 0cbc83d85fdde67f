/*
 * Dialog that collects one schedule cycle: first start date, last end date, a working/free day
 * pattern, the shift order and the daily working hours. The month-taking constructor limits the
 * end-date calendar and prefills both dates with that month's bounds. The two masked text fields
 * are parsed by DajUkladDni and DajKolejnoscZmian, both in the custom validation handlers and
 * again in btnOk_Click, after the mask prompt character is removed. Only when validation passes
 * does OK build the DaneCykluHarmonogramu, store it for DaneCyklu, set DialogResult.OK and close.
 */
using System;
using System.Windows.Forms;
using Infra.KP.Kadry.KPEKP.Model;
using Infra.Typy;
using Infra.GarmeTor.XKP.StrukturyDanychKP;

namespace Infra.KP.Kadry.KPEKP_RENREDOR.Widok
{
    public partial class FrmRenreDorCykle : Form
    {
        public FrmRenreDorCykle()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Chains to the parameterless constructor so the controls exist before the end-date
        /// calendar maximum and both date values are set.
        /// </summary>
        public FrmRenreDorCykle(RokMiesiac rokMiesiac)
            : this()
        {
            this.rokMiesiac = rokMiesiac;
            ideDataZak.Calendar.MaxDate = rokMiesiac.KoniecMiesiaca;

            this.ideDataRozp.Value = rokMiesiac.PoczatekMiesiaca;
            this.ideDataZak.Value = rokMiesiac.KoniecMiesiaca;

        }

        /// <summary>
        /// Stays at its default value when the parameterless constructor is used, and
        /// ideDataZak__CustomValidation then skips the month-overlap check.
        /// </summary>
        private RokMiesiac rokMiesiac;
        /// <summary>
        /// Assigned only in btnOk_Click after validation succeeds, so DaneCyklu returns null after
        /// Cancel or a closed window.
        /// </summary>
        private DaneCykluHarmonogramu daneCyklu;

        public DaneCykluHarmonogramu DaneCyklu
        {
            get { return daneCyklu; }
        }

        /// <summary>
        /// Both counts stay 0 unless the text splits into exactly two parts, and a part that fails
        /// to parse also yields 0: "5/2" gives 5 and 2, "5/" gives 5 and 0, and "" gives 0 and 0.
        /// </summary>
        private void DajUkladDni(string tekst, out int dniRobocze, out int dniWolne)
        {
            string[] elem = tekst.Split('/');
            dniRobocze = 0;
            dniWolne = 0;
            if(elem != null && elem.Length == 2)
            {
                Int32.TryParse(elem[0], out dniRobocze);
                Int32.TryParse(elem[1], out dniWolne);
            }
        }

        /// <summary>
        /// The second and third shifts stay null when their part is missing or unparsable. The
        /// first shift is always parsed, and a failed parse sets it to 0, not 1. For example,
        /// "2,1,3" gives 2, 1, 3 and "2,," gives 2, null, null.
        /// </summary>
        private void DajKolejnoscZmian(string tekst, out int nr1Zm, out int? nr2Zm, out int? nr3Zm)
        {
            string[] elem = tekst.Split(',');
            nr1Zm = 1;
            nr2Zm = null;
            nr3Zm = null;
            if (elem != null)
            {
                if(elem.Length >= 1)
                    Int32.TryParse(elem[0], out nr1Zm);

                int ar;
                if(elem.Length >= 2 && Int32.TryParse(elem[1], out ar))
                    nr2Zm = ar;

                if (elem.Length >= 3 && Int32.TryParse(elem[2], out ar))
                    nr3Zm = ar;

            }
        }

        /// <summary>
        /// The designer label text holds a {0} placeholder, which is filled once with the current
        /// culture's decimal separator.
        /// </summary>
        private void FrmRenreDorCykle_Load(object sender, EventArgs e)
        {
            lblWymiarGodzin.Text = string.Format(lblWymiarGodzin.Text,
                    System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator);
        }

        /// <summary>
        /// Rebuilds the display as "working/free" with 0 for an empty side, so a half-filled "5_/"
        /// shows as "5/0" once the prompt character is removed.
        /// </summary>
        private void txtUkladDni_Formatting(object sender, C1.Win.C1Input.FormatEventArgs e)
        {
            string wartoscWTextboxie =  (string)e.Value;
            wartoscWTextboxie = wartoscWTextboxie.Replace(txtUkladDni.MaskInfo.PromptChar.ToString(), string.Empty);
            int dniRobocze;
            int dniWolne;
            DajUkladDni(wartoscWTextboxie, out dniRobocze, out dniWolne);
           e.Text = string.Format("{0}/{1}", dniRobocze, dniWolne);

        }

        /// <summary>
        /// Every shift number that is present must be 1 to 3, while a missing second or third
        /// number passes. A first number that fails to parse becomes 0 and is rejected. An empty
        /// field is not checked here.
        /// </summary>
        private void txtKolejnoscZmian__CustomValidation(object sender, Formy.CustomValidationEventArgs e)
        {
            string wartoscWTextboxie =  txtKolejnoscZmian.Text;
            if (!string.IsNullOrEmpty(wartoscWTextboxie))
            {
                int nr1Zm;
                int? nr2Zm;
                int? nr3Zm;

                DajKolejnoscZmian(wartoscWTextboxie, out nr1Zm, out nr2Zm, out nr3Zm);
                if(nr1Zm < 1 || nr1Zm > 3
                    || (nr2Zm != null && (nr2Zm.Value < 1 || nr2Zm.Value > 3))
                    || (nr3Zm != null && (nr3Zm.Value < 1 || nr3Zm.Value > 3)))
                {
                    e.CriticalError = true;
                    e.ErrorMessage = "Zły numer zmiany dopuszczalne numery: 1, 2, 3";
                }
            }
        }

        /// <summary>
        /// Rejects the value only when both counts are zero, as with "/" or "0/0". "0/2" is
        /// accepted.
        /// </summary>
        private void txtUkladDni__CustomValidation(object sender, Formy.CustomValidationEventArgs e)
        {

            if (!String.IsNullOrEmpty(txtUkladDni.Text))
            {
                int dniRobocze;
                int dniWolne;
                string wartoscWTextboxie = txtUkladDni.Text.Replace(
                   txtUkladDni.MaskInfo.PromptChar.ToString(), string.Empty);

                DajUkladDni(wartoscWTextboxie, out dniRobocze, out dniWolne);
                if(dniRobocze == 0 && dniWolne == 0)
                {
                    e.CriticalError = true;
                    e.ErrorMessage = "Liczba dni roboczych lub dni wolnych musi być wypełniona.";
                }

            }
        }

        /// <summary>
        /// Runs only when both dates are set. The order check returns early, so the month check
        /// sees only a valid range.
        /// </summary>
        private void ideDataZak__CustomValidation(object sender, Formy.CustomValidationEventArgs e)
        {
            if (!this.ideDataRozp.ValueIsDbNull && !this.ideDataZak.ValueIsDbNull)
            {
                DateTime dataRozp = ideDataRozp.Value.Date;
                DateTime dataZak = ideDataZak.Value.Date;

                if (dataRozp > dataZak)
                {
                    e.CriticalError = true;
                    e.ErrorMessage = "Data zakończenia cyklu nie może być mniejsza od daty rozpoczęcia cyklu.";
                    return;
                }

                // komponent jest wpolny dla harmonogramu dziennego i okresowego
                // dostanie rok miesiąc wtedy gdy jest to wywołane z okna harmonogramu okresowego
                // gdy harmonogram jest dzienny zostaje wysłany rok miesiąc zainicjowany wartościami domyślnymi
                if (!rokMiesiac.Equals(default(RokMiesiac)))
                {
                    // The month's last day is its first day plus one month minus one day, for
                    // example day 30 for April.
                    DateTime miesiac = new DateTime((int)rokMiesiac.Rok, (int)rokMiesiac.Miesiac, 1);
                    DateTime koniecMiesiaca = miesiac.AddMonths(1).AddDays(-1);
                    PrzedzialCzasu przedzialPodanyPrzezUzytkownika = new PrzedzialCzasu(dataRozp, dataZak);
                    PrzedzialCzasu przedzialMiesiaca = new PrzedzialCzasu(miesiac, koniecMiesiaca);
                    // The cycle may start before or end after the month; it only has to overlap
                    // it.
                    if(!przedzialMiesiaca.PrzecinaSieZ(przedzialPodanyPrzezUzytkownika))
                    {
                        e.CriticalError = true;
                        e.ErrorMessage = "Podany okres cyklu nie obejmuje wybranego miesiąca harmonogramu.";
                    }
                }

            }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // Runs every control's validation first, so the parsing below relies on the checks
            // above having passed.
            if (Infra.Formy.InfraFormExtender.Validate(this))
            {
                int dniRobocze;
                int dniWolne;
                int nr1Zm;
                int? nr2Zm;
                int? nr3Zm;
                string wartosc_txtKolejnoscZmian = txtKolejnoscZmian.Text.Replace(
                    txtKolejnoscZmian.MaskInfo.PromptChar.ToString(), string.Empty);

                string wartosc_txtUkladDni = txtUkladDni.Text.Replace(
                    txtUkladDni.MaskInfo.PromptChar.ToString(), string.Empty);

                DajKolejnoscZmian(wartosc_txtKolejnoscZmian, out nr1Zm, out nr2Zm, out nr3Zm);
                DajUkladDni(wartosc_txtUkladDni, out dniRobocze, out dniWolne);
                // The hours control is read through its nullable value, which validation is
                // expected to have filled.
                WymiarCzasuHMS wymiarGodzinDziennie = WymiarCzasuHMS.FromInfraSqlHM(txtWymiarGodzin._Wartosc.Value);

                // zebranie wartości do obiektu
                daneCyklu = new DaneCykluHarmonogramu()
                {
                    DniRobocze = dniRobocze,
                    DniWolne = dniWolne,
                    PrzedzialCzasu = new PrzedzialCzasu(ideDataRozp.Value.Date, ideDataZak.Value.Date),
                    WymianGodzinRob = wymiarGodzinDziennie,
                    Zmiana1Cyklu = nr1Zm,
                    Zmiana2Cyklu = nr2Zm,
                    Zmiana3Cyklu = nr3Zm
                };

                this.DialogResult = DialogResult.OK;
                this.Close();
            }
        }

    }
}
