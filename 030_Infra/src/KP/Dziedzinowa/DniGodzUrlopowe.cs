using Infra.GarmeTor.XKP.StrukturyDanychKP;

namespace Infra.KP.Dziedzinowa
{
    /// <summary>
    /// Urlop policzony przez CntrlAbsencje.KPKalCzasUrlop: dni urlopowe (przy limicie w godzinach
    /// ułamek dni normy dobowej, stąd decimal) i godziny robocze.
    /// </summary>
    public class DniGodzUrlopowe
    {
        public decimal DniUrlopowe;
        public WymiarCzasuHMS GodzinyRobocze;
    }
}
