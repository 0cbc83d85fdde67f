/*
 * Static entry points that drive an external process over .NET Remoting. Each request first checks
 * whether the remote object answers on the cached TCP port. If it does not, the request starts the
 * executable at path with login and haslo, then forwards the call through a proxy obtained with
 * new ExternalInterfaceRemoteObject(). The proxy only exists because InitCommChannel has
 * registered the client type before new runs.
 */
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Tcp;

namespace ExternalConnector
{
    public class ExternalInterface
    {
        /// <summary>
        /// -1 means the port has not been looked up yet. GetPort fills it on first use, and the
        /// path argument plays no part in the value.
        /// </summary>
        static int _port = -1;
        private static int GetPort(string path)
        {
            if (_port > 0) return _port; 
            _port = ExternalInterfaceRemoteObject.SearchPort();
            return _port;
        }

        private static void Init(string path, string login, string haslo)
        {
            ExternalInterfaceRemoteObject.StartInfraExternalInterfaces(path, login, haslo, GetPort(path));
        }
        public static bool IsAlive(string path)
        {
            bool ret = false;
            try
            {
                // Registering the channel before new is what makes the constructor return a remote
                // proxy. An unreachable server or a failed registration ends in the empty catch,
                // so the method reports false instead of throwing.
                ExternalInterfaceRemoteObject.InitCommChannel(GetPort(path));
                IExternalInterface ei = new ExternalInterfaceRemoteObject();
                ret = ei.isAlive();
            }
            catch
            {
            }

            return ret;
        }

        public static bool CzyOstatnieKonto(string path, string login, string haslo, string konto)
        {
            // If the process did not come up, the remote call below throws, and unlike Ksieguj
            // this method lets the exception reach the caller.
            if (!IsAlive(path)) Init(path, login, haslo);
            IExternalInterface ei = new ExternalInterfaceRemoteObject();
            return ei.CzyOstatnieKonto(konto);
        }
        public static bool CzyPoprawneKonto(string path, string login, string haslo, string konto, string okres = "")
        {
            if (!IsAlive(path)) Init(path, login, haslo);
            IExternalInterface ei = new ExternalInterfaceRemoteObject();
            return ei.CzyPoprawneKonto(konto, okres);
        }
        public static string WczytajKonto(string path, string login, string haslo, string tytul, string konto)
        {
            // This overload sets tylkoKoncowe to true.
            return WczytajKonto(path, login, haslo, tytul, konto, true);
        }

        public static string WczytajKonto(string path, string login, string haslo, string tytul, string konto, bool tylkoKoncowe)
        {
            if (!IsAlive(path)) Init(path, login, haslo);
            IExternalInterface ei = new ExternalInterfaceRemoteObject();

            return ei.WczytajKonto(tytul, konto, tylkoKoncowe);
        }

        public static void Zamknij(string path)
        {
            try
            {
                // Kill is sent only when the remote object answers, and every error, including one
                // thrown by Kill itself, is swallowed, so closing never throws.
                if (IsAlive(path))
                {
                    IExternalInterface ei = new ExternalInterfaceRemoteObject();

                    ei.Kill();
                }
            }
            catch { }
        }

        public static bool Ksieguj(string path, string login, string haslo, string oper)
        {
            try
            {
                if (!IsAlive(path)) Init(path, login, haslo);
                IExternalInterface ei = new ExternalInterfaceRemoteObject();

                return ei.Ksieguj(oper);
            }
            catch
            {
                // On any failure, including a failed start inside Init, the remote process is
                // asked to close and false is returned instead of an exception.
                Zamknij(path);
                return false;
            }
        }

        /// <summary>
        /// Takes okres as the second parameter, ahead of login and haslo, unlike the first
        /// overload, and forwards it to the two-argument remote Ksieguj.
        /// </summary>
        public static bool Ksieguj(string path, string okres, string login, string haslo, string oper)
        {
            try
            {
                if (!IsAlive(path)) Init(path, login, haslo);
                IExternalInterface ei = new ExternalInterfaceRemoteObject();

                return ei.Ksieguj(okres, oper);
            }
            catch
            {
                Zamknij(path);
                return false;
            }
        }

        public static string WybierzKontrahenta(string path, string login, string haslo, string syslow, string sykth)
        {
            if (!IsAlive(path)) Init(path, login, haslo);
            IExternalInterface ei = new ExternalInterfaceRemoteObject();

            return ei.WybierzKontrahenta(syslow, sykth);
        }

        public static void SlownikKontrahentow(string path, string login, string haslo, string syslow)
        {
            if (!IsAlive(path)) Init(path, login, haslo);
            IExternalInterface ei = new ExternalInterfaceRemoteObject();
            ei.SlownikKontrahentow(syslow);
        }

        public static string ZentenorEdycjaAMDefKontPodzial(string path, string login, string haslo)
        {
            if (!IsAlive(path)) Init(path, login, haslo);
            IExternalInterface ei = new ExternalInterfaceRemoteObject();
            return ei.ZentenorEdycjaAMDefKontPodzial();
        }
    }
}
