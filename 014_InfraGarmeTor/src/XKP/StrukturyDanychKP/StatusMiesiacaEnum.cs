namespace Infra.GarmeTor.XKP.StrukturyDanychKP
{
    /// <summary>
    /// Status miesiąca rozliczeniowego.
    /// </summary>
    public enum StatusMiesiacaEnum
    {
        Otwarty,
        OtwartyPonownie,
        Zamkniety,
        Wszystkie,
        Zamkniete,
        Otwarte,
        OtwarteWcp,
        Zamknięte
    }
}
