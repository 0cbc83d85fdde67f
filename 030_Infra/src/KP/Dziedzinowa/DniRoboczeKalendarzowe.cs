using Infra.GarmeTor.XKP.StrukturyDanychKP;

namespace Infra.KP.Dziedzinowa
{
    /// <summary>
    /// Dni robocze, dni kalendarzowe i godziny robocze absencji danego klucza w miesiącu
    /// (CntrlAbsencje.DajCzasKluczAbs).
    /// </summary>
    public class DniRoboczeKalendarzowe
    {
        public int DniRobocze;
        public int DniKalendarzowe;
        public WymiarCzasuHMS GodzinyRobocze;
    }
}
