/*
 * Eight distinct report variants, numbered 0 to 7 in declaration order.
 */
namespace Infra.GarmeTor.XKP.StrukturyDanychKP
{
    /// <summary>
    /// Wariant raportu.
    /// </summary>
    public enum WariantRaportuEnum
    {
        Zbiorczy,
        Imienny,
        Statystyka,
        Statystyczny,
        Immienny,
        Indywidualny,
        BilansOsob,
        Pelny,
        /// <summary>
        /// These two aliases hold 0 and 1, so they compare equal to Zbiorczy and Imienny.
        /// </summary>
        ZbiorczyNajwazniejsze = Zbiorczy,
        ImienniNajwazniejsze = Imienny
    }
}
