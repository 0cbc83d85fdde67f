/*
 * Dialog that passes rent invoices and corrections to CtrlKsiegowanie for posting, for a date
 * range inside one month and an invoice number range. On show it fills defaults and reveals a
 * checkbox for each registry the controller names. OK validates the input and refuses the run if
 * it finds a nonpositive invoice without positions. It then calls the controller's posting methods
 * and reports how many documents each one handled.
 */
using System;
using System.Windows.Forms;
using System.Data;
using Infra.GarmeTor;
using Infra.Narzedzia;
using Infra.Standardy;
using Infra.Bazy;

namespace Faktura
{
    public partial class FrmKsiegowanieCzynsz : Form
    {
        CtrlKsiegowanie ctrl;
        Infra.Bezpieczenstwo.Uprawnienia upr;

        public FrmKsiegowanieCzynsz(Infra.Bezpieczenstwo.Uprawnienia pUpr, CtrlKsiegowanie pCtrl)
        {
            this.InitializeComponent();
            this.ctrl = pCtrl;
            this.upr = pUpr;
            this.ifeExtender.ExtendForm();
        }

        /// <summary>
        /// Defaults cover the current month from its first day up to today, and numbers 1 to
        /// 999999.
        /// </summary>
        private void FrmKsiegowanieCzynsz_Shown(object sender, EventArgs e)
        {
            this.lblSlad.Text = "";
            this.dateOD.Value = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
            this.dateDO.Value = DateTime.Today.Date;
            // A registry checkbox appears, checked, only when the controller supplies a non-blank
            // name; otherwise it stays hidden and unchecked, and that part of the posting is
            // skipped.
            if (!string.IsNullOrWhiteSpace(ctrl.vRejCzynsz))
            {
                this.cbxRejFakt.Text = ctrl.vRejCzynsz;
                this.cbxRejFakt.Visible = true;
                this.cbxRejFakt.Checked = true;
            }
            if (!string.IsNullOrWhiteSpace(ctrl.vKorCzynsz))
            {
                this.cbxRejKor.Text = ctrl.vKorCzynsz;
                this.cbxRejKor.Visible = true;
                this.cbxRejKor.Checked = true;
            }
            this.tbxNrOd.Text = "1";
            this.tbxNrDo.Text = "999999";
        }

        private void btnAnuluj_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // Blank boxes keep these defaults, 0 as the lower bound and 999999 as the upper.
            int NrOd = 0;
            int NrDo = 999999;
            try
            {
                if (!string.IsNullOrWhiteSpace(tbxNrOd.Text))
                {
                    // Non-numeric or overflowing text lands in the catch, shows an error and
                    // leaves the dialog open.
                    NrOd = Int32.Parse(tbxNrOd.Text);
                }
            }
            catch
            {
                MessageBox.Show("Błędny numer OD", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            try
            {
                if (!string.IsNullOrWhiteSpace(tbxNrDo.Text))
                {
                    NrDo = Int32.Parse(tbxNrDo.Text);
                }
            }
            catch
            {
                MessageBox.Show("Błędny numer DO", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // Example: the 28th of one month to the 3rd of the next is rejected; only ranges
            // within the same month and year pass.
            if (dateOD.Value.Month != dateDO.Value.Month || dateOD.Value.Year != dateDO.Value.Year)
            {
                MessageBox.Show("Księgować mozna tylko w ramach jednego miesiąca.", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            DataSet ds = new DataSet();
            if (cbxRejFakt.Checked)
            {
                // Only the rent invoice registry is loaded for this check; corrections are not
                // checked.
                FAFaktNag.DajNiezaksiegowaneDlaRejestru(dateOD.Value, dateDO.Value, ctrl.vRejCzynsz, NrOd, NrDo, ds);
            }
            bool BylaJakasZerowa = false;
            // The loop is skipped when the table was never loaded, and it stops at the first
            // blocking invoice.
            for (int i = 0; ds.Tables["FAFaktNag"] != null && i < ds.Tables["FAFaktNag"].Rows.Count && !BylaJakasZerowa; i++)
            {
                // An invoice blocks posting only when its amount is zero or negative and it has no
                // positions at all.
                FAFaktNag obFakt = FAFaktNag.DataRow2FAFaktNag(ds.Tables["FAFaktNag"].Rows[i]);
                //dla zadnego "zero" nie ejst sensowne
                if (obFakt.walutaKwota.Value <= 0)
                    BylaJakasZerowa = !FAFaktPoz.CzySaPozycje(obFakt.rejestrFaktur, (int)obFakt.nrFaktury.Value, (int)obFakt.rokSprzedazy.Value, (int)obFakt.miesiacSprzedazy.Value);
            }
            if (BylaJakasZerowa)
            {
                MessageBox.Show("Występują faktury o zerowej wartości - księgowanie niemożliwe", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // These are the counts returned by the controller, printed with at least one digit by
            // the "#####0" format.
            int nkD = 0;
            int nkQ = 0;
            try
            {
                if (cbxRejFakt.Checked)
                {
                    nkD = ctrl.KsiegowanieFakturCzynsze(dateOD.Value, dateDO.Value, NrOd, NrDo, lblSlad);
                }
                if (cbxRejKor.Checked)
                {
                    nkQ = ctrl.KsiegowanieKorektCzynsze(dateOD.Value, dateDO.Value, NrOd, NrDo, lblSlad);
                }
                MessageBox.Show("Dokumenty zostały przekazane do dekretacji. " + Environment.NewLine + nkD.ToString("#####0") + " faktur," + Environment.NewLine + nkQ.ToString("#####0") + " korekt", "Informacja",
                                MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                // A failure in either posting call is shown with its message, and counts from a
                // call that already finished are not reported.
                MessageBox.Show("Przekazanie dokumentów do dekretacji nie powiodło się. " + Environment.NewLine + ex.Message, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            // The dialog closes after any posting attempt, whether it succeeded or not.
            Close();
        }
    }
}
