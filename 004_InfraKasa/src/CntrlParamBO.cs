/*
 * Opens a settings form modally, passing it the user's permissions and this object with its period
 * and register-choice fields, but only for a user who holds the KA/KONFIG/BO permission.
 */
using Infra.Formy;
using Infra.Bezpieczenstwo;

namespace Infra.Kasa
{
    [InfraExecutable("KA", "KONFIG")]
    [DbVersion(2, 84)]
    class CntrlParamBO
    {
        Uprawnienia upr;
        public Infra.GarmeTor.XOkresy okresO;
        public bool tylkoWybranyRejestr;
        public string wybranyRejestr = "";

        public CntrlParamBO(Uprawnienia pUpr)
        {
            upr = pUpr;
            // The period starts from the static okresFirmy of CntrlXOkresy.
            okresO = GarmeTor.CntrlXOkresy.okresFirmy;
        }

        public static CntrlParamBO DajUchwyt(Uprawnienia pUpr)
        {
            return new CntrlParamBO(pUpr);
        }

        [InfraExecutable("KA", "Kasa: Bilans otwarcia")]
        [InfraPerm("KA", "KONFIG", "BO")]
        public void PokazSlownik()
        {
            // The run-time check uses the same triple as InfraPerm; on failure no form is created
            // and only the no-permission dialog appears.
            if (upr.CzyUprawniony("KA", "KONFIG", "BO"))
            { FrmParamBO frm = new FrmParamBO(upr, this); frm.ShowDialog(); }
            else Standardy.OknaDialogowe.BrakUprawnieniaDoFunkcji();
        }
    }
}
