/*
 * Holds process-wide application state: the singleton App, the static WorkMode and the permissions
 * object set through SetUprawnienia. In RemoteServer mode, AddMapping records which login belongs
 * to a request thread's identity name. On every read, Upr then rebuilds a per-user permissions
 * object from the shared one and that login. RemoveMapping drops the entry for the current
 * thread's identity. Every access to the mapping dictionary takes one lock, because all request
 * threads share it.
 */
using Infra.Attributes;
using Infra.Bezpieczenstwo;
using Infra.Enums;
using System.Collections.Generic;
using System.Threading;

namespace Infra.KlasyBazowe
{
    [InitUpr]
    public class Aplikacja : ObservableObject
    {
        private static Aplikacja _app;
        private static Uprawnienia _upr;
        /// <summary>
        /// Keyed by the thread identity name, with the login as the value. AddMapping throws
        /// ArgumentException if the same key is added twice before RemoveMapping removes it.
        /// </summary>
        private static Dictionary<string, string > ThreadMapper = new Dictionary<string, string>();
        private static readonly object _threadMapperLock = new object();
        public static Aplikacja App
        {
            get
            {
                // Created lazily on the first read if nothing was assigned; the setter can replace
                // the instance at any time.
                if (_app == null) _app = new Aplikacja();
                return _app;
            }
            set
            {
                _app = value;
            }
        }
        public static WorkModeEnum WorkMode { get; set; } = WorkModeEnum.Local;

        public static void AddMapping(string login, string tid)
        {
            lock (_threadMapperLock)
            {
                ThreadMapper.Add(tid, login);
            }
        }
        /// <summary>
        /// The key comes from the current thread's principal name, so this must run on a thread
        /// whose principal name was passed to AddMapping as tid. Nothing happens when no principal
        /// is set or the key is absent.
        /// </summary>
        public static void RemoveMapping()
        {
            var principal = System.Threading.Thread.CurrentPrincipal;
            if (principal != null && principal.Identity != null)
            {
                string tid = principal.Identity.Name;
                lock (_threadMapperLock)
                {
                    if (ThreadMapper.ContainsKey(tid)) ThreadMapper.Remove(tid);
                }
            }
        }
        public bool IsWebApp
        {
            get
            {
                return WorkMode == WorkModeEnum.RemoteClient;
            }
        }
        public static void SetUprawnienia(Infra.Bezpieczenstwo.Uprawnienia upr)
        {
            _upr = upr;
        }
        public Infra.Bezpieczenstwo.Uprawnienia Upr
        {
            get
            {
                // Local and RemoteClient share the one stored instance, which stays null until
                // SetUprawnienia is called.
                switch (WorkMode)
                {
                    case WorkModeEnum.Local:
                        return _upr;
                    case WorkModeEnum.RemoteClient:
                        return _upr;
                    case WorkModeEnum.RemoteServer:
                        // odtwórz instancję uprawnień tylko dla tego konkretnego serwera
                        // użytkownik w tym miejscu musi być ustawiony
                        var t = System.Threading.Thread.CurrentPrincipal;
                        if (t != null && t.Identity != null)
                        {
                            string login;
                            lock (_threadMapperLock)
                            {
                                // Throws KeyNotFoundException when no AddMapping entry exists for
                                // this principal name.
                                login = ThreadMapper[t.Identity.Name];
                            }
                            return new Uprawnienia(_upr, _upr.DajDostepBd().DajConnectionString(), login, _upr.DajOpisUzytkownika(login));
                        }
                        return null;
                    default:
                        return null;
                }
            }
        }

        public string Login
        {
            get
            {
                // In RemoteServer mode each read builds a new Uprawnienia. A null Upr makes this
                // throw NullReferenceException.
                return Upr.Login;
            }
        }

    }
}
