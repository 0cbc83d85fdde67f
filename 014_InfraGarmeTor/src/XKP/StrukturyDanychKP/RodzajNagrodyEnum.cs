namespace Infra.GarmeTor.XKP.StrukturyDanychKP
{
    /// <summary>
    /// Rodzaj nagrody lub kary.
    /// </summary>
    public enum RodzajNagrodyEnum
    {
        Pieniezna,
        Inna,
        KARA,
        WYROZNIENIE
    }
}
