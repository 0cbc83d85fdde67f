using System;

namespace Infra.Bezpieczenstwo
{
    /// <summary>
    /// Druga wersja usług zarządcy licencji: wersja programu na serwerze, dane licencji INFRA i stan systemu.
    /// </summary>
    public interface ILoginInterface2 : ILoginInterface
    {
        Version ProgramDajNumerWersji();

        Dane.DaneLicencjiInfra LicencjaDajDaneLicencjaInfra();

        /// <summary>Zalogowani użytkownicy, każdy jako "login@komputer (system)".</summary>
        string[] SystemDajZalogowanych();
    }
}
