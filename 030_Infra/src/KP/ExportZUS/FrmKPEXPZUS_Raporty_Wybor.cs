/*
 * Dialog that gathers the conditions for exporting a monthly report: form type, report number,
 * month and year, and fill date. The constructor presets the current month, year and date, selects
 * the first form, and loads kodZusUMZAK. Callers show it with OtworzKPEXPZUS_Raporty_Wybor and
 * read the read-only properties after it returns OK, which happens only when a report number was
 * entered.
 */
using System;
using System.Windows.Forms;
using Infra.Bezpieczenstwo;
using Infra.GarmeTor.XKP.Dziedzinowa;

namespace Infra.KP.ExportZUS
{
    /// <summary>
    /// Warunki eksportu raportów miesięcznych ZUS (CntrlExpZus.KPEXPZUS_Raporty_Wybor): formularz (RCA, RSA, RZA),
    /// numer raportu, miesiąc i rok, data wypełnienia. Kod tytułu ubezpieczenia umów zakończonych z parametru
    /// GFKODZUSUMZAK, bez niego "300000" (jak w oknach okresów ubezpieczeń).
    /// </summary>
    public partial class FrmKPEXPZUS_Raporty_Wybor : Form
    {
        Uprawnienia upr;

        public string kodZusUMZAK;

        public string KodFormularza
        {
            get
            {
                string wybrany = cmbFormularz.SelectedItem == null ? "" : cmbFormularz.SelectedItem.ToString();
                if (wybrany == "")
                    return wybrany;
                // The code is the text before the first hyphen, trimmed, e.g. "RCA - Imienny
                // raport..." gives "RCA".
                return wybrany.Substring(0, wybrany.IndexOf("-")).Trim();
            }
        }
        public string NrRaportu { get { return txtNrRaportu.Text.Trim(); } }
        public int McRaportu { get { return (int)numMiesiac.Value; } }
        public int RokRaportu { get { return (int)numRok.Value; } }
        /// <summary>
        /// Date drops the time of day, so only the calendar day is returned.
        /// </summary>
        public DateTime DataDok { get { return dtWypelnienia.Value.Date; } }

        public FrmKPEXPZUS_Raporty_Wybor(Uprawnienia upr)
        {
            InitializeComponent();
            this.upr = upr;
            numRok.Value = DateTime.Now.Year;
            numMiesiac.Value = DateTime.Now.Month;
            dtWypelnienia.Value = DateTime.Now;
            cmbFormularz.SelectedIndex = 0;
            // Existence is checked first so "300000" is used when the parameter is absent.
            kodZusUMZAK = KPParGlob.CzyIstnieje(0, "GFKODZUSUMZAK") ? KPParGlob.DajObiekt(0, "GFKODZUSUMZAK").tekstParam.Trim() : "300000";
        }

        public DialogResult OtworzKPEXPZUS_Raporty_Wybor(IWin32Window oknoRodzica)
        {
            return this.ShowDialog(oknoRodzica);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // NrRaportu is trimmed, so whitespace-only input also counts as missing.
            if (NrRaportu == "")
            {
                MessageBox.Show("Proszę podać numer raportu", "Brak danych", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtNrRaportu.Focus();
                return;
            }
            // Setting DialogResult closes the modal dialog and returns OK to the caller.
            DialogResult = DialogResult.OK;
        }
    }
}
