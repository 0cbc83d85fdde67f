/*
 * Opens a period for the NAM module for the user whose permissions the controller holds. If the
 * module is not yet registered, it registers it first, then records it as opened and reports the
 * result in a dialog.
 */
using System;
using Infra.Zentenor.Ewidencja;
using Infra.GarmeTor;
using Infra.FormatkiWspolne;
using System.Windows.Forms;
using Infra.Standardy;
using Infra.Bezpieczenstwo;

namespace Infra.Zentenor
{
    public class CntrlZentenor
    {
        Uprawnienia upr;
        public CntrlZentenor(Uprawnienia upr)
        {
            this.upr = upr;
        }

        /// <summary>
        /// Returns a new controller on every call; nothing is cached.
        /// </summary>
        public static CntrlZentenor DajUchwyt(Uprawnienia upr)
        {
            CntrlZentenor c = new CntrlZentenor(upr);
            return c;
        }

        public void OtworzOkres(int okres)
        {
            // Year and month come from the company period's start date, not from the okres
            // argument.
            XOkresyModuly o = new XOkresyModuly("NAM", okres, CntrlXOkresy.okresFirmy.dataOd.Year,
                CntrlXOkresy.okresFirmy.dataOd.Month, "O", upr.Login, DateTime.Now, DateTime.Now, "", DateTime.MinValue, "",
                DateTime.MinValue, upr.Login, DateTime.Now);

            if (!XModuly.CzyIstnieje("NAM"))
            {
                XModuly om = new XModuly("NAM", (short)50, (short)50, "INFRA - ZENTENOR", 1, 0, '\0', DateTime.Today);
                // Any failure to register the module is swallowed, so it can only show up as the
                // error from the open step below.
                try
                {
                    om.Dopisz();
                }
                catch { }
            }
            try
            {
                o.DopiszOtworz(upr);
                OknaDialogowe.AsteriskSzablon("Moduł otwarty w okresie");
            }
            catch (Exception ex)
            { OknaDialogowe.ErrorSzablon("Nie udało się otworzyć modułu w okresie.", ex); }
        }
    }
}
