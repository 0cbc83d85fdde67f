// Stand-in for the LoginManager, the sign-in and licence server that Infra.exe reaches over .NET
// Remoting at tcp://<ZdalnyKomputerPort>/RemoteLoginManager. It runs on this machine and ALWAYS
// REFUSES THE LICENCE: it lists no licensed system and answers every login with
// Logowanie.BladBrakLicencji. Administrator messages and the database lock are kept in memory.
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Text;
using Infra.Bezpieczenstwo;
using Infra.Bezpieczenstwo.Dane;
using LoginManagerServiceContracts;

namespace LoginManager
{
    /// <summary>
    /// Refuses every login with BladBrakLicencji, lists no licensed system and throws
    /// NotSupportedException for both database copies. Administrator messages and the name of
    /// whoever locked the database are kept in memory under one lock on the message list. A null
    /// lifetime lease keeps the published object alive as long as the process runs.
    /// </summary>
    public class ZarzadcaLicencji : MarshalByRefObject, ILoginInterface3
    {
        private readonly List<Message> wiadomosci = new List<Message>();
        private string blokadaBazyPrzez;

        public override object InitializeLifetimeService()
        {
            return null;
        }

        public string[] LicencjaDajListe()
        {
            return new string[0];
        }

        public WynikLogowania Zaloguj(string system, byte[] login, byte[] haslo, string komputer)
        {
            Console.WriteLine("Logowanie {0}@{1} do systemu {2}: brak licencji", Encoding.Unicode.GetString(login), komputer, system);
            return new WynikLogowania { Blad = Logowanie.BladBrakLicencji };
        }

        public int Wyloguj(string system, byte[] login, string komputer)
        {
            return 0;
        }

        public void BlokadaBazy(bool blokada, byte[] login)
        {
            lock (wiadomosci)
                blokadaBazyPrzez = blokada ? Encoding.Unicode.GetString(login) : null;
        }

        public void WyslijWiadomosc(byte[] login, string tresc)
        {
            lock (wiadomosci)
                wiadomosci.Add(new Message(tresc));
        }

        public Message[] PobierzWiadomosci(byte[] login, string komputer)
        {
            lock (wiadomosci)
                return wiadomosci.ToArray();
        }

        public Version ProgramDajNumerWersji()
        {
            return typeof(ILoginInterface).Assembly.GetName().Version;
        }

        public DaneLicencjiInfra LicencjaDajDaneLicencjaInfra()
        {
            return null;
        }

        public void SystemCzyLoginInterface3()
        {
        }

        public StanUslug[] SystemDajStanUslug(byte[] login, string nazwaUslugi)
        {
            lock (wiadomosci)
                return new[]
                {
                    new StanUslug
                    {
                        NazwaUslugi = "LoginManager",
                        Stan = "działa",
                        CechyUslugi = "stand-in, brak licencji",
                        DaneDodatkowe = blokadaBazyPrzez == null ? "baza dostępna" : "baza zablokowana przez " + blokadaBazyPrzez
                    }
                };
        }

        public IZdalnyStrumienPliku KopiaWykonajTymczasowaIPobierzKopie(byte[] uzytkownik, byte[] uzytkownikKopii, string hasloPliku)
        {
            throw new NotSupportedException("Stand-in zarządcy licencji nie wykonuje kopii bazy danych");
        }

        public IPostepAkcji KopiaWykonajTymczasowaIWyslijKopie(byte[] uzytkownik, byte[] uzytkownikKopii, string hasloPliku,
            string adresFTP, string uzytkownikFTP, string hasloFTP, string katalogFTP)
        {
            throw new NotSupportedException("Stand-in zarządcy licencji nie wykonuje kopii bazy danych");
        }
    }
}
