namespace Infra.GarmeTor.XKP.StrukturyDanychKP
{
    /// <summary>
    /// Typ zapisu odbioru czasu wolnego.
    /// </summary>
    public enum TypZapisuOdbiorWolnego
    {
        BO,
        CzEwidDoAbs,
        Odbior
    }
}
