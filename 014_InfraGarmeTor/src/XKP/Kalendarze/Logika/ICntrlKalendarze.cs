using System;
using Infra.Typy;
using Infra.GarmeTor.XKPSlowniki;
using Infra.GarmeTor.XKP.StrukturyDanychKP;

namespace Infra.GarmeTor.XKP.Kalendarze.Logika
{
    /// <summary>
    /// Kalendarze płac dla innych modułów (pobierany z IoC): normy roku, godziny dnia, wykaz kalendarzy.
    /// </summary>
    public interface ICntrlKalendarze
    {
        KPKalenNorRok DajObiektKPKalenNorRok(int rok, int nrKal);
        WymiarCzasuHMS DajGodzNomZKPKalenDaty(DateTime dataDD, int nrKal);
        SymbolOpis[] DajKalendarze(PrzedzialCzasu okresCzasu);
    }
}
