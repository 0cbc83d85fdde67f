namespace Infra.GarmeTor.XKP.StrukturyDanychKP
{
    /// <summary>
    /// Dzień tygodnia (XKPDate.DzienTygodnia), numerowany jak DniTygodniaPL.SymbolIndex i KPKalenNorRok.wolnyDT:
    /// 1 - poniedziałek ... 7 - niedziela (DATEPART(dw, ..) przy DATEFIRST 1).
    /// </summary>
    public enum DniTygodniaEnum
    {
        Poniedzialek = 1,
        Wtorek,
        Sroda,
        Czwartek,
        Piatek,
        Sobota,
        Niedziela
    }
}
