namespace Infra.GarmeTor.XKP.StrukturyDanychKP
{
    /// <summary>
    /// Płeć osoby (XKOP.Plec: 'M' mężczyzna, inaczej kobieta, jak czytają ją raporty zatrudnienia).
    /// </summary>
    public enum PlecEnum
    {
        /// <summary>Mężczyzna</summary>
        Mezczyzna,
        /// <summary>Kobieta</summary>
        Kobieta,
        /// <summary>Mężczyzna (nazwa, pod którą WewRuchZatrudnienia opisuje płeć)</summary>
        mezczyzna = Mezczyzna,
        /// <summary>Kobieta (nazwa, pod którą WewRuchZatrudnienia opisuje płeć)</summary>
        kobieta = Kobieta
    }
}
