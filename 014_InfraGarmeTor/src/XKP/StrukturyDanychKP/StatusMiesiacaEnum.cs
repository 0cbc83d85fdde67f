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
        // Te same statusy pod nazwami, którymi wołają je okna wyboru miesiąca (UCRokMiesiacKal, FrmParametryPrzekaz).
        Otwarte = Otwarty,
        OtwarteWcp = OtwartyPonownie,
        Zamkniete = Zamkniety,
        Zamknięte = Zamkniety
    }
}
