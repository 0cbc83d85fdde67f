namespace Infra.GarmeTor.XKP.StrukturyDanychKP
{
    /// <summary>
    /// Typ zapisu czasu pracy.
    /// </summary>
    public enum TypZapisuEnum
    {
        ModyfikacjaUzytkownika,
        Generowanie,
        Czescowy,
        Planowany,
        Z
    }
}
