namespace Infra.GarmeTor.XKP.StrukturyDanychKP
{
    /// <summary>
    /// Limit absencji przysługujący narastająco do dnia (CtrlKPZATR_LIMITYABS.Oblicz_KP_LIMIT_NARAST): suma dni i godzin
    /// zapisów limitów.
    /// </summary>
    public struct KPLimitNarastajaco
    {
        public decimal LimitPrzyslDni;
        public WymiarCzasuHMS LimitPrzyslGodziny;
    }
}
