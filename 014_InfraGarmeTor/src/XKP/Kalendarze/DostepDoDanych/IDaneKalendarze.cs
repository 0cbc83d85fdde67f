using System;
using Infra.Typy;
using Infra.GarmeTor.XKPSlowniki;
using Infra.GarmeTor.XKP.StrukturyDanychKP;

namespace Infra.GarmeTor.XKP.Kalendarze.DostepDoDanych
{
    /// <summary>
    /// Dostęp do danych kalendarzy płac (rejestrowany w IoC przez RejestracjaInstancjiIoC).
    /// </summary>
    public interface IDaneKalendarze
    {
        KPKalenNorRok DajObiektKPKalenNorRok(int rok, int nrKal);
        WymiarCzasuHMS DajGodzNomZKPKalenDaty(DateTime dataDD, int nrKal);
        SymbolOpis[] DajKalendarze(PrzedzialCzasu okresCzasu);
    }
}
