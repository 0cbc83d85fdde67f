/*
 * Opens the CZM module for a given period. It first registers the module in XModuly when it is
 * absent. It then adds an XOkresyModuly record with status O, stamped with the user's login and
 * the current time. Success or failure is reported in a dialog.
 */
using System;
using Infra.GarmeTor;
using Infra.Bezpieczenstwo;
using Infra.Standardy;

namespace Infra.Czynsze { 
    public class CntrlCzynsze {
        private Uprawnienia upr;

        public CntrlCzynsze(Uprawnienia upr) {
            this.upr = upr;
        }

        public static CntrlCzynsze DajUchwyt(Uprawnienia upr) {
            return new CntrlCzynsze(upr);
        }

        public void OtworzOkres(int okres) {

            XOkresyModuly XOM = new XOkresyModuly("CZM", okres, CntrlXOkresy.okresFirmy.dataOd.Year, CntrlXOkresy.okresFirmy.dataOd.Month, 
                "O", upr.Login, DateTime.Now, DateTime.Now, "", DateTime.MinValue, "", DateTime.MinValue, upr.Login, DateTime.Now);

            if (!XModuly.CzyIstnieje("CZM")) {
                XModuly xml = new XModuly("CZM", 50, 50, "Czynsze",1, 0, '\0', DateTime.Today);
                // A failure to register is ignored, so opening the period is still attempted.
                try { xml.Dopisz(); } catch { }
            }

            try {
                XOM.DopiszOtworz(upr);
                OknaDialogowe.AsteriskSzablon("Moduł otwarty w okresie");
            } catch (Exception ex) { OknaDialogowe.ErrorSzablon("Nie udało się otworzyć modułu w okresie.", ex); }
        }

    }
}
