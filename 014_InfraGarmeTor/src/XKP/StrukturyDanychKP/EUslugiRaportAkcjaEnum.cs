namespace Infra.GarmeTor.XKP.StrukturyDanychKP
{
    /// <summary>
    /// Akcja raportu e-usług: utworzenie albo skasowanie konta.
    /// </summary>
    public enum EUslugiRaportAkcjaEnum
    {
        UtworzenieKonta,
        SkasowanieKonta,
        // Kooperacja's CntrlKooperacja names the two actions shorter: the same actions, the same codes.
        Utworzenie = UtworzenieKonta,
        Skasowanie = SkasowanieKonta
    }
}
