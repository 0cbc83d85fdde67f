/*
 * Calendar logic that forwards each query to the IDaneKalendarze implementation. That
 * implementation is resolved through ServiceLocator anew on every call, and each result is
 * returned unchanged.
 */
using System;
using Infra.Bezpieczenstwo;
using Infra.Logi;
using Infra.Standardy;
using Infra.Standardy.DBAccess;
using Infra.Standardy.Komunikaty;
using Infra.StrukturyDanychINT;
using Infra.Testy;
using Infra.Typy;
using Infra.Typy.InformacjeDodatkowe;
using Infra.Typy.Tlumaczenia;
using Infra.Typy.Walidacje;
using Infra.GarmeTor.XKP.Kalendarze.DostepDoDanych;
using Infra.GarmeTor.XKP.StrukturyDanychKP;
using Infra.GarmeTor.XKPSlowniki;

namespace Infra.GarmeTor.XKP.Kalendarze.Logika
{
    public class CntrlKalendarze : ICntrlKalendarze
    {
        private Uprawnienia upr;

        public CntrlKalendarze(Uprawnienia upr)
        {
            this.upr = upr;
        }

        /// <summary>
        /// Arguments are passed on in the same rok, nrKal order.
        /// </summary>
        public KPKalenNorRok DajObiektKPKalenNorRok(int rok, int nrKal)
        {
            return ServiceLocator.DajObiekt<IDaneKalendarze>().DajObiektKPKalenNorRok(rok, nrKal);
        }

        public WymiarCzasuHMS DajGodzNomZKPKalenDaty(DateTime dataDD, int nrKal)
        {
            return ServiceLocator.DajObiekt<IDaneKalendarze>().DajGodzNomZKPKalenDaty(dataDD, nrKal);
        }

        public SymbolOpis[] DajKalendarze(PrzedzialCzasu okresCzasu)
        {
            return ServiceLocator.DajObiekt<IDaneKalendarze>().DajKalendarze(okresCzasu);
        }
    }
}
