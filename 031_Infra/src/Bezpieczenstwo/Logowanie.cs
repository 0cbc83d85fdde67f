/*
 * Logs a user into one named system through the remote license manager and keeps that session's
 * login, so later logout, database-lock and message calls send the same user. Loguj fills in a
 * missing login from FrmLogowanie and sends login and password as UTF-16 bytes together with the
 * machine name. A negative reply code is turned into text by BladOpis and, on request, into an
 * exception by DajWyjatek. Every remote call goes through Zarzadca, which registers one named TCP
 * client channel per process before creating a proxy.
 */
using System;
using System.Collections;
using System.Configuration;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Tcp;
using System.Text;
using System.Windows.Forms;

namespace Infra.Bezpieczenstwo
{
    /// <summary>
    /// Sesja logowania do jednego systemu przez zarządcę licencji (LoginManager), osiąganego przez
    /// .NET Remoting pod adresem z ustawienia ZdalnyKomputerPort (host:port).
    /// </summary>
    public class Logowanie
    {
        /// <summary>
        /// Negative codes that the manager returns in WynikLogowania.Blad, except BladPrzerwane,
        /// which Loguj produces itself when no prompt is answered. BladOpis and DajWyjatek both
        /// switch on these values; a code missing from either falls into its default branch.
        /// </summary>
        public const int BladBrakLicencji = -1;
        public const int BladBrakUprawnien = -2;
        public const int BladBrakAutoryzacji = -3;
        public const int BladLicencjaWygasla = -4;
        public const int BladLimitStanowisk = -5;
        public const int BladUzytkownikPrzeterminowany = -6;
        public const int BladUzytkownikJuzZalogowany = -7;
        public const int BladUzytkownikNieZalogowany = -8;
        public const int BladPrzerwane = -9;

        /// <summary>
        /// Guards the one-time channel registration. Both fields are static, so registration
        /// happens once per process across all instances and threads.
        /// </summary>
        private static readonly object kanalBlokada = new object();
        private static bool kanalZarejestrowany;

        private readonly string system;
        private readonly bool zdalny;
        private string login;
        private string haslo;
        private bool zalogowany;

        /// <summary>Gdy true, nie pokazuje okna logowania (login i hasło muszą być podane).</summary>
        public bool dontShowWindows;

        public Logowanie(string system, bool zdalny)
            : this(system, zdalny, null, null)
        {
        }

        public Logowanie(string system, bool zdalny, string login, string haslo)
        {
            this.system = system;
            this.zdalny = zdalny;
            this.login = login;
            this.haslo = haslo;
            ZdalnyKomputerPort = ConfigurationManager.AppSettings["ZdalnyKomputerPort"] ?? "localhost:8085";
        }

        /// <summary>Adres zarządcy licencji, host:port.</summary>
        public string ZdalnyKomputerPort { get; set; }

        /// <summary>System, do którego ta sesja się loguje.</summary>
        public string CurrentSystem
        {
            get { return system; }
        }

        public string Login
        {
            get { return login; }
        }

        public static string BladOpis(int blad)
        {
            switch (blad)
            {
                case BladBrakLicencji: return "Brak licencji na system";
                case BladBrakUprawnien: return "Brak uprawnień";
                case BladBrakAutoryzacji: return "Operacja nie została autoryzowana przez system zarządzania licencjami";
                case BladLicencjaWygasla: return "Licencja na system wygasła";
                case BladLimitStanowisk: return "Osiągnięto limit stanowisk na system";
                case BladUzytkownikPrzeterminowany: return "Ważność użytkownika wygasła";
                case BladUzytkownikJuzZalogowany: return "Użytkownik jest już zalogowany do systemu";
                case BladUzytkownikNieZalogowany: return "Użytkownik nie otrzymał pozwolenia na zalogowanie do systemu";
                case BladPrzerwane: return "Logowanie przerwane";
                // Example: BladOpis(-10) gives "Nieznany błąd logowania (-10)".
                default: return "Nieznany błąd logowania (" + blad + ")";
            }
        }

        /// <summary>Wynik z kodem błędu zamiast wyjątku.</summary>
        public Uprawnienia Loguj()
        {
            return Loguj(false);
        }

        /// <summary>
        /// Loguje do systemu. Bez podanego loginu pyta o login i hasło w oknie logowania.
        /// Odmowa zarządcy licencji: z rzucWyjatki wyjątek odpowiedni do kodu błędu, bez niego
        /// Uprawnienia z tym kodem w polu error. Przerwane logowanie (okno zamknięte) daje null.
        /// </summary>
        public Uprawnienia Loguj(bool rzucWyjatki)
        {
            // Only a null login opens the dialog. Once the dialog has filled in login, later calls
            // on the same instance reuse it without asking again, even after a refused login.
            if (login == null)
            {
                if (dontShowWindows || !PytajOLoginIHaslo())
                {
                    // With rzucWyjatki, a suppressed or cancelled prompt returns null rather than
                    // throwing, so callers must check for null as well as catch.
                    if (rzucWyjatki)
                        return null;
                    return new Uprawnienia(BladPrzerwane);
                }
            }

            // A null password is sent as empty bytes. The same machine name is sent again by
            // Wyloguj and PobierzWiadomosci.
            WynikLogowania wynik = Zarzadca().Zaloguj(system, Bajty(login), Bajty(haslo ?? ""), Environment.MachineName);
            if (wynik.Blad < 0)
            {
                if (rzucWyjatki)
                    throw DajWyjatek(wynik.Blad);
                return new Uprawnienia(wynik.Blad);
            }
            // Set only after a successful reply, so Wyloguj contacts the manager only for a
            // session that actually logged in.
            zalogowany = true;
            return new Uprawnienia(wynik.Uprawnienia, wynik.ConnectionString, login, wynik.Opis, wynik.Uzytkownicy);
        }

        /// <summary>Wylogowuje; 0 gdy nie było sesji, wynik ujemny oznacza błąd.</summary>
        public int Wyloguj()
        {
            if (!zalogowany)
                return 0;
            int wynik = Zarzadca().Wyloguj(system, Bajty(login), Environment.MachineName);
            // A negative result leaves the flag set, so a later Wyloguj tries again.
            if (wynik >= 0)
                zalogowany = false;
            return wynik;
        }

        /// <summary>Systemy licencjonowane, w postaci, którą czyta Licencja.</summary>
        public string[] PobierzLicencje()
        {
            return Zarzadca().LicencjaDajListe();
        }

        public void BlokadaBazy(bool blokada)
        {
            Zarzadca().BlokadaBazy(blokada, Bajty(login));
        }

        public void WyslijWiadomosc(string tresc)
        {
            Zarzadca().WyslijWiadomosc(Bajty(login), tresc);
        }

        public Message[] PobierzWiadomosci()
        {
            return Zarzadca().PobierzWiadomosci(Bajty(login), Environment.MachineName);
        }

        /// <summary>
        /// Building the exception for -3 already raises BrakAutoryzacjiOccured, even if the caller
        /// never throws it. Codes with no case, including BladPrzerwane, become an
        /// ApplicationException whose message is the fixed prefix followed directly by the
        /// description.
        /// </summary>
        public static Exception DajWyjatek(int blad)
        {
            string opis = BladOpis(blad);
            switch (blad)
            {
                case BladBrakLicencji: return new BrakLicencjiNaSystemException(opis);
                case BladBrakUprawnien: return new BrakUprawnienException(opis);
                case BladBrakAutoryzacji: return new BrakAutoryzacjiException(opis);
                case BladLicencjaWygasla: return new LicencjaWygaslaException(opis);
                case BladLimitStanowisk: return new OsiagnietyLimitStanowiskNaSystemException(opis);
                case BladUzytkownikPrzeterminowany: return new UzytkownikPrzeterminowanyException(opis);
                case BladUzytkownikJuzZalogowany: return new UzytkownikJuzZalogowanyException(opis);
                case BladUzytkownikNieZalogowany: return new UzytkownikNieZalogowanyException(opis);
                default: return new ApplicationException("LoginManagerError" + opis);
            }
        }

        private bool PytajOLoginIHaslo()
        {
            // Disposes the form only after its text has been copied into login and haslo.
            using (FrmLogowanie frm = new FrmLogowanie(system))
            {
                if (frm.ShowDialog() != DialogResult.OK)
                    return false;
                login = frm.Login;
                haslo = frm.Haslo;
                return true;
            }
        }

        private ILoginInterface2 Zarzadca()
        {
            lock (kanalBlokada)
            {
                if (!kanalZarejestrowany)
                {
                    // A named client channel, so a TcpChannel registered elsewhere in the process
                    // (the external interface) does not collide with it.
                    Hashtable wlasciwosci = new Hashtable();
                    wlasciwosci["name"] = "InfraLoginManagerKlient";
                    ChannelServices.RegisterChannel(new TcpClientChannel(wlasciwosci, null), false);
                    kanalZarejestrowany = true;
                }
            }
            // Creates a new proxy on every call. Activator.GetObject does not contact the server,
            // so connection errors surface only when the first remote method runs.
            return (ILoginInterface2)Activator.GetObject(typeof(ILoginInterface2), "tcp://" + ZdalnyKomputerPort + "/RemoteLoginManager");
        }

        private static byte[] Bajty(string tekst)
        {
            // Null becomes an empty array. Otherwise the text is encoded as UTF-16 with two bytes
            // per character, so "ab" gives four bytes.
            return Encoding.Unicode.GetBytes(tekst ?? "");
        }
    }
}
