namespace Infra.GarmeTor.XKP.StrukturyDanychKP
{
    /// <summary>
    /// Tryb nauki (studia dzienne, wieczorowe, zaoczne).
    /// </summary>
    public enum TrybNaukiEnum
    {
        Nieokreslone,
        Dzienne,
        Wieczorowe,
        Zaoczne,
        niePodane,
        StacjonarnaTrybDzienny,
        NieStacjonarnaTrybZaoczny,
        NieStacjonarnaTrybWieczorowy
    }
}
