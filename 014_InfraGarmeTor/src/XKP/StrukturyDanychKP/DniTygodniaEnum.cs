namespace Infra.GarmeTor.XKP.StrukturyDanychKP
{
    /// <summary>
    /// Dzień tygodnia (XKPDate.DzienTygodnia).
    /// </summary>
    public enum DniTygodniaEnum
    {
        Poniedzialek,
        Wtorek,
        Sroda,
        Czwartek,
        Piatek,
        Sobota,
        Niedziela
    }
}
