/*
 * Asks for the opening date of a new cash report and checks it against the day the previous report
 * closed; the caller then reads frmOK and frmDataOtwarcia. The picker starts one day after that
 * close, and Otwórz accepts any date on or after it. Anuluj only sets DialogResult.Cancel and
 * leaves frmOK false.
 */
using System;
using System.Windows.Forms;
using Infra.Bezpieczenstwo;

namespace Infra.Kasa
{
    /// <summary>
    /// Data otwarcia nowego raportu kasowego (gdy parametr 100OtwZamk pozwala ją wybrać): nie wcześniej niż
    /// dzień zamknięcia poprzedniego raportu. frmOK mówi, czy otwierać.
    /// </summary>
    public class FrmOtworzRaport : Form
    {
        public bool frmOK;
        public DateTime frmDataOtwarcia;
        DateTime dataPoprz;
        DateTimePicker dtpData = new DateTimePicker();

        public FrmOtworzRaport(Uprawnienia upr, int nrKolejnyRK, DateTime dataZamknieciaPoprz, string syRejestru, string nzRejestru)
        {
            // The value is cut to the day, so the check in the Otwórz handler compares whole days.
            dataPoprz = dataZamknieciaPoprz.Date;
            Text = "Otwarcie raportu kasowego nr " + nrKolejnyRK + " - " + syRejestru + " " + nzRejestru;
            Width = 420;
            Height = 120;
            StartPosition = FormStartPosition.CenterParent;
            dtpData.Format = DateTimePickerFormat.Short;
            // Example: if the previous report closed on day D, the picker offers D+1, and D itself
            // still passes the check in the Otwórz handler.
            dtpData.Value = dataPoprz.AddDays(1);
            dtpData.Dock = DockStyle.Top;
            Button ok = new Button { Text = "Otwórz", Dock = DockStyle.Right };
            Button anuluj = new Button { Text = "Anuluj", Dock = DockStyle.Right, DialogResult = DialogResult.Cancel };
            Panel dol = new Panel { Dock = DockStyle.Bottom, Height = 30 };
            dol.Controls.Add(ok);
            dol.Controls.Add(anuluj);
            Controls.Add(dtpData);
            Controls.Add(dol);
            CancelButton = anuluj;
            ok.Click += (s, e) =>
            {
                if (dtpData.Value.Date < dataPoprz)
                {
                    Infra.Standardy.OknaDialogowe.ErrorSzablon("Data otwarcia nie może być wcześniejsza niż zamknięcie poprzedniego raportu (" + dataPoprz.ToString("dd.MM.yyyy") + ")", "Błąd");
                    return;
                }
                // The result fields are filled only after the check passes, and setting
                // DialogResult closes the modal window.
                frmDataOtwarcia = dtpData.Value.Date;
                frmOK = true;
                DialogResult = DialogResult.OK;
            };
        }
    }
}
