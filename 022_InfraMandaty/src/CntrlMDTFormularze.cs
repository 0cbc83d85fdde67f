/*
 * Checks the user's MDT/SLOW/FORMULARZE permission before opening the forms dictionary window. The
 * controller keeps the Uprawnienia given at construction and uses it both for that check and for
 * the window it opens.
 */
using Infra.Bezpieczenstwo;
using Infra.Formy;
using Infra.Standardy;

namespace Infra.Mandaty
{
    [InfraExecutable("MDT", "Słownik formularzy")]
    public class CntrlMDTFormularze
    {
        private Uprawnienia upr;

        public CntrlMDTFormularze(Uprawnienia upr)
        {
            this.upr = upr;
        }

        public static CntrlMDTFormularze DajUchwyt(Uprawnienia upr)
        {
            return new CntrlMDTFormularze(upr);
        }

        [InfraExecutable("MDT", "Słownik formularzy")]
        [InfraPerm("MDT", "SLOW", "FORMULARZE")]
        public void PokazSlownik()
        {
            if (!upr.CzyUprawniony("MDT", "SLOW", "FORMULARZE"))
            {
                OknaDialogowe.BrakUprawnieniaDoFunkcji();
                return;
            }

            // The using block disposes the modal window as soon as the user closes it.
            using (FrmMDTFormularze f = new FrmMDTFormularze(this, upr))
            {
                f.ShowDialog();
            }
        }
    }
}
