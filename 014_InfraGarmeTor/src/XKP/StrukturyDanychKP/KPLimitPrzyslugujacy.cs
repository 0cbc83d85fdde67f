namespace Infra.GarmeTor.XKP.StrukturyDanychKP
{
    /// <summary>
    /// Przysługująca część limitu absencji (<see cref="KPLimitAbsStan"/>): dni, godziny i dni NZ.
    /// </summary>
    public struct KPLimitPrzyslugujacy
    {
        public decimal LimitPrzyslDni;
        public WymiarCzasuHMS LimitPrzyslGodziny;
        public decimal LimitPrzyslNZ;
    }
}
