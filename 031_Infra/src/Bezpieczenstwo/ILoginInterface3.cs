using LoginManagerServiceContracts;

namespace Infra.Bezpieczenstwo
{
    /// <summary>
    /// Trzecia wersja usług zarządcy licencji: stan usług i kopie bazy danych.
    /// </summary>
    public interface ILoginInterface3 : ILoginInterface2
    {
        /// <summary>Rzuca wyjątek, gdy zarządca nie udostępnia tej wersji usług.</summary>
        void SystemCzyLoginInterface3();

        Dane.StanUslug[] SystemDajStanUslug(byte[] login, string nazwaUslugi);

        IZdalnyStrumienPliku KopiaWykonajTymczasowaIPobierzKopie(byte[] uzytkownik, byte[] uzytkownikKopii, string hasloPliku);

        IPostepAkcji KopiaWykonajTymczasowaIWyslijKopie(byte[] uzytkownik, byte[] uzytkownikKopii, string hasloPliku,
            string adresFTP, string uzytkownikFTP, string hasloFTP, string katalogFTP);
    }
}
