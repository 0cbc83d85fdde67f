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
        ZbiorczyNajwazniejsze,
        ImienniNajwazniejsze,
        Indywidualny,
        BilansOsob,
        Pelny
    }
}
