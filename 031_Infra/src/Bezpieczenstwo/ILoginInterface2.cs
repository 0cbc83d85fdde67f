using System;

namespace Infra.Bezpieczenstwo
{
    /// <summary>
    /// Druga wersja usług zarządcy licencji: wersja programu na serwerze i dane licencji INFRA.
    /// </summary>
    public interface ILoginInterface2 : ILoginInterface
    {
        Version ProgramDajNumerWersji();

        Dane.DaneLicencjiInfra LicencjaDajDaneLicencjaInfra();
    }
}
