using System;
using Infra.Bezpieczenstwo;
using Infra.GarmeTor;
using Infra.Standardy;

namespace Faktura
{
    /// <summary>
    /// Uchwyt modułu faktur, który XOkresy (CntrlXOkresyRefleksja.OtworzOkresFAKT, moduł "FAKT" okna okresów) wołają
    /// po nazwie z Faktura.dll, gdy moduł ma zostać otwarty w okresie.
    /// </summary>
    public class CntrlOkresy
    {
        Uprawnienia upr;

        public CntrlOkresy(Uprawnienia upr)
        {
            this.upr = upr;
        }

        public static CntrlOkresy DajUchwyt(Uprawnienia upr)
        {
            return new CntrlOkresy(upr);
        }

        /// <summary>
        /// Otwiera moduł "FAKT" w okresie okres (rok i miesiąc z bieżącego okresu firmy), rejestrując najpierw
        /// moduł, gdy go brak; tak jak pozostałe moduły otwierane przez XOkresy.
        /// </summary>
        public void OtworzOkres(int okres)
        {
            XOkresyModuly o = new XOkresyModuly("FAKT", okres, CntrlXOkresy.okresFirmy.dataOd.Year,
                CntrlXOkresy.okresFirmy.dataOd.Month, "O", upr.Login, DateTime.Now, DateTime.Now, "", DateTime.MinValue, "",
                DateTime.MinValue, upr.Login, DateTime.Now);

            if (!XModuly.CzyIstnieje("FAKT"))
            {
                XModuly om = new XModuly("FAKT", (short)50, (short)50, "FAKTURA - fakturowanie", 1, 0, '\0', DateTime.Today);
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
