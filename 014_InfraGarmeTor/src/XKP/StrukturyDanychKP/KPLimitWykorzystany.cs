namespace Infra.GarmeTor.XKP.StrukturyDanychKP
{
    /// <summary>
    /// Wykorzystana część limitu absencji: dni, godziny i dni NZ.
    /// </summary>
    public struct KPLimitWykorzystany
    {
        public decimal LimitWykorzDni;
        public WymiarCzasuHMS LimitWykorzGodziny;
        public decimal LimitWykorzNZ;
    }
}
