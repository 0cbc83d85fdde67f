/*
 * Collects a NIP, REGON or KRS number for a register lookup. The three fields are prefilled from
 * the constructor arguments. Szukaj stores the auto flag and shows the form modally. When auto is
 * on and any number is present, the Shown handler sets DialogResult.OK and closes at once. Zbuduj
 * rejects an all-empty input and otherwise returns the form itself; Wypelnij and Zapisz are empty,
 * so the dialog only carries the three cleaned values.
 */
using System;
using System.Windows.Forms;
using Infra.Bezpieczenstwo;
using Infra.Formy;

namespace Infra.GarmeTor
{
    /// <summary>
    /// Wyszukiwanie podmiotu w rejestrze REGON (BIR) po NIP, REGON albo KRS: OK zamyka okno
    /// z DialogResult.OK, a kontroler (SzukajBIR) pobiera dane przy zamykaniu. W trybie
    /// automatycznym okno potwierdza się samo, gdy podano któryś z numerów.
    /// </summary>
    public class FrmXSlKthSzukajBIR : FrmEdycjaSlownika<object>
    {
        private readonly InfraTextBox txtNIP, txtREGON, txtKRS;
        private bool auto;

        public FrmXSlKthSzukajBIR(string nip, string regon, string krs, CntrlXSlKth cntrl, Uprawnienia upr)
            : base(upr, "Wyszukiwanie w rejestrze REGON")
        {
            txtNIP = PoleTekstowe("NIP:", 13, false);
            txtREGON = PoleTekstowe("REGON:", 14, false);
            txtKRS = PoleTekstowe("KRS:", 10, false);
            txtNIP.Text = nip;
            txtREGON.Text = regon;
            txtKRS.Text = krs;
            Shown += delegate
            {
                // Joining the three cleaned values tests whether any is non-empty; e.g. NIP "",
                // REGON "123", KRS "" gives length 3, so the dialog confirms itself.
                if (auto && (vNIP + vREGON + vKRS).Length > 0)
                {
                    DialogResult = DialogResult.OK;
                    Close();
                }
            };
            infraFormExtender1.ExtendForm();
        }

        /// <summary>
        /// Dashes and spaces are removed, so "123-456-78 90" becomes "1234567890"; REGON and KRS
        /// are only trimmed.
        /// </summary>
        public string vNIP { get { return txtNIP.Text.Replace("-", "").Replace(" ", "").Trim(); } }
        public string vREGON { get { return txtREGON.Text.Trim(); } }
        public string vKRS { get { return txtKRS.Text.Trim(); } }

        internal void Szukaj(IWin32Window oknoRodzica, bool auto)
        {
            // The flag must be set before ShowDialog, because the Shown handler reads it when the
            // window first appears.
            this.auto = auto;
            // Removes trailing spaces and dashes from the window title before it is shown.
            Text = Text.TrimEnd(' ', '-');
            ShowDialog(oknoRodzica);
        }

        protected override void Wypelnij(object ent)
        {
        }

        protected override object Zbuduj()
        {
            // With all three values empty the build fails with InvalidOperationException; there is
            // no entity here, so the form itself stands in as the result.
            if ((vNIP + vREGON + vKRS).Length == 0)
                throw new InvalidOperationException("Podaj NIP, REGON albo KRS");
            return this;
        }

        protected override void Zapisz(object ent)
        {
        }
    }
}
