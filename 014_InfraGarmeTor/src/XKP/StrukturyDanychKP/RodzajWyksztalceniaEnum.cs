namespace Infra.GarmeTor.XKP.StrukturyDanychKP
{
    /// <summary>
    /// Rodzaj wykształcenia: główne albo równoległe.
    /// </summary>
    public enum RodzajWyksztalceniaEnum
    {
        Glowne,
        Rownolegle,
        GLOWNE
    }
}
