namespace Infra.Bezpieczenstwo
{
    /// <summary>
    /// Logowanie do systemów przez aplikację główną (FrmInfra), dostępne modułom przez Licencje.loginProvider.
    /// </summary>
    public interface IApplicationLoginProvider
    {
        Licencja Zaloguj(string system);
        bool Wyloguj(string system);
        Licencja CzyZalogowano(string system);
        bool CzyJestLicencja(string system);
    }
}
