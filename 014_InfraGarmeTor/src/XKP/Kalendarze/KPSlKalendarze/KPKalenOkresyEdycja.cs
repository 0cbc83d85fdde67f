/*
 * Modal editor for the start date, end date and basic-daily-norm flag of one KPKalenNorOkres, kept
 * within lower and upper bounds given by the caller. OtworzOkno fills the fields and shows the
 * dialog. On OK the values are written back into the record, which is then passed to the
 * controller for correction. The caller gets the record back only when both the dialog and that
 * correction succeed.
 */
using System;
using System.Windows.Forms;
using Infra.Standardy;
using Infra.GarmeTor.XKPSlowniki;
using Infra.Formy;
using Infra.GarmeTor;
using Infra.Bezpieczenstwo;

namespace Infra.GarmeTor.XKP.Kalendarze.KPSlKalendarze
{
    public partial class KPKalenOkresyEdycja : Form
    {
        private readonly CtrlKPKalendarze refCtrlKPKalendarze;
        private KPKalenNorOkres refKPKalenNorOkres;
        private readonly string NazwaObiektuEdycji = "OKRES OBOWIĄZYWANIA NORM";

        public KPKalenOkresyEdycja()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Only this overload keeps the controller and wires the date checks and button handlers,
        /// so OK needs it to work.
        /// </summary>
        public KPKalenOkresyEdycja(CtrlKPKalendarze ctrlkpkalendarze)
        {
            InitializeComponent();

            Text = "Edycja okresu obowiązywania norm.";
            this.refCtrlKPKalendarze = ctrlkpkalendarze;
            infradatePoczatekOkresu._CustomValidation += new ValidateControl(infradatePoczatekOkresu__CustomValidation);
            infradateKoniecOkresu._CustomValidation += new ValidateControl(infradateKoniecOkresu__CustomValidation);
            buttonOK.Click += new EventHandler(buttonOK_Click);
            buttonAnuluj.Click += new EventHandler(buttonAnuluj_Click);
            infraFormExtender.ExtendForm();
        }

        private void buttonAnuluj_Click(object sender, EventArgs e)
        {
            refKPKalenNorOkres = null;
            Close();
        }

        /// <summary>
        /// The record is changed in place before KorektaZestawuDanychDataSet runs. If that call
        /// returns false, the field is cleared, so OtworzOkno returns null even though DialogResult
        /// is OK.
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            if (!InfraFormExtender.Validate(this))
                return;

            refKPKalenNorOkres.okresNOd = infradatePoczatekOkresu.Value;
            refKPKalenNorOkres.okresNDo = infradateKoniecOkresu.Value;
            refKPKalenNorOkres.czyNDPodstawowa = infracheckNormaDobPodst.Checked;

            if (refKPKalenNorOkres.czyNDPodstawowa)
            {
                refCtrlKPKalendarze.RefKalendarzWzorcowy.UstawWzorcowyRok(refKPKalenNorOkres.rok);
                refKPKalenNorOkres.UstawNormeWgWzoru(refCtrlKPKalendarze.RefKalendarzWzorcowy);
            }

            if (!refCtrlKPKalendarze.KorektaZestawuDanychDataSet(refKPKalenNorOkres))
            {
                refKPKalenNorOkres = null;
            }
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// Both checks run. When the end is after the upper bound and also before the start, the
        /// second message replaces the first.
        /// </summary>
        private void infradateKoniecOkresu__CustomValidation(object sender, Infra.Formy.CustomValidationEventArgs e)
        {
            infradateKoniecOkresu._ClearErrors();
            if (infradateKoniecOkresu.Value > infradateOgraniczGorne.Value)
            {
                e.CriticalError = true;
                e.ErrorMessage = "data końcowa wykracza po za dozwolony okres";
            }
            if (infradateKoniecOkresu.Value < infradatePoczatekOkresu.Value)
            {
                e.CriticalError = true;
                e.ErrorMessage = "nieprawidłowy okres";
            }
        }

        /// <summary>
        /// Also runs the end-date check, so changing the start re-checks the range. A failure there
        /// overwrites this message.
        /// </summary>
        private void infradatePoczatekOkresu__CustomValidation(object sender, Infra.Formy.CustomValidationEventArgs e)
        {
            infradatePoczatekOkresu._ClearErrors();
            if (infradatePoczatekOkresu.Value < infradateOgraniczDolne.Value)
            {
                e.CriticalError = true;
                e.ErrorMessage = "data początkowa wykracza po za dozwolony okres";
            }
            infradateKoniecOkresu__CustomValidation(sender, e);
        }

        /// <summary>
        /// A null record shows a message and returns null without opening the dialog. An okresNormy
        /// below 1, for example 0, fills the dates from the bounds and leaves the flag unchanged.
        /// Otherwise the record's own dates and flag are shown.
        /// </summary>
        public KPKalenNorOkres OtworzOkno(DateTime ograniczdolne, DateTime ograniczgorne, KPKalenNorOkres kpkalennorokres, IWin32Window owner)
        {
            if (kpkalennorokres == null)
            {
                OknaDialogowe.AsteriskSzablon(KomunikatyGARMETOR.XKP.XKP027(NazwaObiektuEdycji));
                return null;
            }
            this.refKPKalenNorOkres = kpkalennorokres;

            infradateOgraniczDolne.Value = ograniczdolne;
            infradateOgraniczGorne.Value = ograniczgorne;

            if (refKPKalenNorOkres.okresNormy < 1)
            {
                infradateKoniecOkresu.Value = ograniczgorne;
                infradatePoczatekOkresu.Value = ograniczdolne;
            }
            else
            {
                infradateKoniecOkresu.Value = refKPKalenNorOkres.okresNDo;
                infradatePoczatekOkresu.Value = refKPKalenNorOkres.okresNOd;
                infracheckNormaDobPodst.Checked = refKPKalenNorOkres.czyNDPodstawowa;
            }
            if (ShowDialog(owner) != DialogResult.OK)
                return null;
            return refKPKalenNorOkres;
        }
    }
}
