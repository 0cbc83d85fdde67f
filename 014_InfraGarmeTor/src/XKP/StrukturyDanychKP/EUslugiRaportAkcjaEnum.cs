namespace Infra.GarmeTor.XKP.StrukturyDanychKP
{
    /// <summary>
    /// Akcja raportu e-usług: utworzenie albo skasowanie konta.
    /// </summary>
    public enum EUslugiRaportAkcjaEnum
    {
        UtworzenieKonta,
        SkasowanieKonta,
        Utworzenie,
        Skasowanie
    }
}
