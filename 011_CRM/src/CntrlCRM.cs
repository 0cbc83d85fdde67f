using System;
using Infra.GarmeTor;
using Infra.Standardy;
using Infra.Bezpieczenstwo;

namespace CRM
{
    /// <summary>
    /// Uchwyt modułu CRM, który XOkresy (CntrlXOkresyRefleksja.OtworzOkresCRM) wołają po nazwie z CRM.dll,
    /// gdy moduł ma zostać otwarty w okresie.
    /// </summary>
    public class CntrlCRM
    {
        Uprawnienia upr;
        public CntrlCRM(Uprawnienia upr)
        {
            this.upr = upr;
        }

        public static CntrlCRM DajUchwyt(Uprawnienia upr)
        {
            return new CntrlCRM(upr);
        }

        /// <summary>
        /// Otwiera moduł "CRM" w okresie okres (rok i miesiąc z bieżącego okresu firmy), rejestrując
        /// najpierw moduł, gdy go brak; tak jak pozostałe moduły otwierane przez XOkresy.
        /// </summary>
        public void OtworzOkres(int okres)
        {
            XOkresyModuly o = new XOkresyModuly("CRM", okres, CntrlXOkresy.okresFirmy.dataOd.Year,
                CntrlXOkresy.okresFirmy.dataOd.Month, "O", upr.Login, DateTime.Now, DateTime.Now, "", DateTime.MinValue, "",
                DateTime.MinValue, upr.Login, DateTime.Now);

            if (!XModuly.CzyIstnieje("CRM"))
            {
                XModuly om = new XModuly("CRM", (short)50, (short)50, "CRM", 1, 0, '\0', DateTime.Today);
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
