using System;

namespace Infra.Bezpieczenstwo
{
    /// <summary>
    /// Usługi zarządcy licencji (LoginManager), osiągane przez .NET Remoting pod
    /// tcp://&lt;ZdalnyKomputerPort&gt;/RemoteLoginManager. Login i hasło przesyła się jako bajty Unicode.
    /// </summary>
    public interface ILoginInterface
    {
        /// <summary>Licencjonowane systemy, każdy w postaci "SYSTEM%liczbaStanowisk%dataWaznosci".</summary>
        string[] LicencjaDajListe();

        /// <summary>Loguje użytkownika do systemu; błąd (kod ujemny) jest w WynikLogowania.Blad.</summary>
        WynikLogowania Zaloguj(string system, byte[] login, byte[] haslo, string komputer);

        /// <summary>Wylogowuje z systemu; wynik ujemny oznacza błąd.</summary>
        int Wyloguj(string system, byte[] login, string komputer);

        void BlokadaBazy(bool blokada, byte[] login);

        void WyslijWiadomosc(byte[] login, string tresc);

        Message[] PobierzWiadomosci(byte[] login, string komputer);
    }
}
