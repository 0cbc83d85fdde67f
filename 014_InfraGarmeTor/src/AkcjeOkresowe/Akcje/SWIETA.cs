using System;
using Infra.Bezpieczenstwo;

namespace Infra.GarmeTor.AkcjeOkresowe.Akcje
{
    /// <summary>
    /// Akcja okresowa "SWIETA": sprawdza słownik świąt i dopisuje brakujące święta stałe i ruchome
    /// bieżącego roku i następnego (żeby kalendarze na nowy rok miały je już w grudniu).
    /// </summary>
    public static class SWIETA
    {
        public static void RUN(UtilAkcjeOkresowe akcja, Uprawnienia upr)
        {
            CtrlXSwieta ctrl = CtrlXSwieta.DajUchwyt(upr);
            if (ctrl == null)
                return;
            ctrl.WczytanieDanychDataSet();
            ctrl.XSWIETAGenerujStaleRuchome(DateTime.Today.Year);
            ctrl.XSWIETAGenerujStaleRuchome(DateTime.Today.Year + 1);
        }
    }
}
