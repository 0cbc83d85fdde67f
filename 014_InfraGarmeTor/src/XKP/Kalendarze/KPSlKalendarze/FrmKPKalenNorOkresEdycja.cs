/*
 * Dialog that shows a chosen set of period norms for one calendar and saves them. The norm records
 * are loaded into the controller's data set and shown in a KPKalenOkresyView with daily-norm
 * editing turned off. On OK the filled norm is checked, including the optional start-hour rules
 * set through WymaganaGodzinaRozp1Zm and WymaganaGodzinaRozpNoc, before the view is asked to save.
 */
using System;
using System.Windows.Forms;
using Infra.Formy;
using Infra.Standardy;
using Infra.GarmeTor.XKP.StrukturyDanychKP;
using Infra.Bezpieczenstwo;
using Infra.GarmeTor.XKPSlowniki;

namespace Infra.GarmeTor.XKP.Kalendarze.KPSlKalendarze
{
    public partial class FrmKPKalenNorOkresEdycja : Form
    {
        public FrmKPKalenNorOkresEdycja()
        {
            InitializeComponent();
            ifeExtend.ExtendForm();
            walWalidacja.Forma = this;
        }

        /// <summary>
        /// Chains to the parameterless constructor, so the extender and validation form are set up
        /// first. Each identifier's record is fetched into the controller's data set before the
        /// view is created on that same controller, so the view can find them.
        /// </summary>
        public FrmKPKalenNorOkresEdycja(Uprawnienia upr, KPKanelNorOkresIdentyfikator[] normy, Int16 nrKal)
            :this()
        {
            CtrlKPKalendarze ctrl = CtrlKPKalendarze.DajUchwyt(upr);
            foreach (KPKanelNorOkresIdentyfikator norma in normy)
            {
                ctrl.RefKPKALENDDataSet.KPKalenNorOkres.PobierzRekord(norma.NrKal, norma.Rok, norma.OkresNormy, true);
            }
            ucKalen = new KPKalenOkresyView(ctrl);
            ucKalen.EdycjaNormDobowychDozwolona = false;
            ucKalen.Dock = DockStyle.Fill;

            ucKalen.Rok = 0;
            ucKalen.NrKal = nrKal;
            
            pnlNormy.Controls.Add(ucKalen);
        }

        /// <summary>
        /// Handler for walWalidacja's custom check. The rules are tried in order and the first
        /// failure sets a critical error and stops. A missing norm always fails. The start of the
        /// first shift and the start of the night period fail only when their flag is set and the
        /// value is not later than XKPConst.DataMinimalna.
        /// </summary>
        private void walWalidacja__CustomValidation(object sender, Infra.Formy.CustomValidationEventArgs e)
        {
            KPKalenNorOkres norma = ucKalen.DajWypelnioneDaneNormy();
            if (norma == null)
            {
                e.CriticalError = true;
                e.ErrorMessage = "Błędne dane normy";
                return;
            }
            if (wymaganaGodzinaRozp1Zm && norma.gRoz1Zm <= XKPConst.DataMinimalna)
            {
                e.CriticalError = true;
                e.ErrorMessage = "Należy wypełnić godzinę rozpoczęcia pierwszej zmiany.";
                return;
            }
            if (wymaganaGodzinaRozpNoc && norma.grozNoc <= XKPConst.DataMinimalna)
            {
                e.CriticalError = true;
                e.ErrorMessage = "Należy wypełnić godzinę rozpoczęcia pory nocnej.";
                return;
            }
            e.CriticalError = false;
        }

        /// <summary>
        /// A save failure is caught and reported, and the dialog stays open. DialogResult is set to
        /// OK only after Polecenie_ZapisNorm returns without throwing.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            if (InfraFormExtender.Validate(this))
            {
                try
                {
                    ucKalen.Polecenie_ZapisNorm();
                    this.DialogResult = DialogResult.OK;
                    Close();
                }
                catch (Exception wyj)
                {
                    OknaDialogowe.ErrorSzablon("Wystąpił błąd przy zapisie danych.", "Błąd", wyj);
                }
            }
        }
    }
}
