namespace Infra.GarmeTor.XKP
{
    /// <summary>
    /// Kolejność przetwarzania osób w KP: wg numeru ewidencyjnego lub nazwiska.
    /// </summary>
    public enum SortowanieOsobKPEnum
    {
        NrEwid,
        Nazwisko
    }
}
