namespace Infra.GarmeTor.XKP.StrukturyDanychKP
{
    /// <summary>
    /// Zaległa (przeniesiona z lat poprzednich) część limitu absencji: dni i godziny.
    /// </summary>
    public struct KPLimitZalegly
    {
        public decimal LimitZalegDni;
        public WymiarCzasuHMS LimitZalegGodziny;
    }
}
