namespace Infra.GarmeTor.XKP.StrukturyDanychKP
{
    /// <summary>
    /// Wielkość limitu absencji: dni, godziny i dni urlopu na żądanie (NZ).
    /// </summary>
    public struct KPLimitAbsencji
    {
        public decimal LimitDni { get; set; }
        public WymiarCzasuHMS LimitGodzin { get; set; }
        public decimal LimitDniNZ { get; set; }
    }
}
