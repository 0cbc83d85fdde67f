using System;
using Infra.INI;
using Infra.GarmeTor;
using Infra.Bazy;
using System.Windows.Forms;
using Infra.Formy;
using Infra.Standardy;
using Infra.Bezpieczenstwo;
using Infra.TestBazy;
using Infra.Podstawowe;
using Infra.TechnDek;

namespace Infra.PakietPrzewozowy
{
    public class CntrlPakietPrzewozowy
    {
        Uprawnienia upr;

        public CntrlPakietPrzewozowy(Uprawnienia upr) {
            this.upr = upr;
        }

        public static CntrlPakietPrzewozowy DajUchwyt(Uprawnienia upr)
        {
            return new CntrlPakietPrzewozowy(upr);
        }

        public void OtworzOkres(int okres)
        {
          // The period's year and month come from the start date (dataOd) of the current company
          // period, not from the okres argument. The status is "O", and the user's login and the
          // current time fill the audit columns.
          XOkresyModuly om = new XOkresyModuly("PP", okres, CntrlXOkresy.okresFirmy.dataOd.Year, CntrlXOkresy.okresFirmy.dataOd.Month, "O", upr.Login, DateTime.Now, DateTime.Now, "", DateTime.MinValue, "", DateTime.MinValue, upr.Login, DateTime.Now);
          // Registers the module record before opening any period for it. An error from Dopisz is
          // swallowed, so the period is still opened.
          if (!XModuly.CzyIstnieje("PP"))
          {
              XModuly m = new XModuly("PP", 40, 40, "Pakiet Przewozowy", 1, 0, '\0', DateTime.Today);
              try
              {
                  m.Dopisz();
              }
              catch
              {
              }
          }
          try
            {
                // On failure the confirmation message is skipped and the error is shown.
                om.DopiszOtworz(upr);
                OknaDialogowe.AsteriskSzablon("Moduł otwarty w okresie");
            }
            catch (Exception ex) { OknaDialogowe.ErrorSzablon("Nie udało się otworzyć modułu w okresie.", ex); }

        }

    }
}
