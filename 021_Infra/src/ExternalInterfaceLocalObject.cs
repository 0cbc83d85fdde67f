/*
 * Exposes a .NET Remoting singleton on a TCP port through which another process calls account,
 * posting and contractor functions. Those functions run in this process through the
 * IRunMethodInvoker passed to Init. Each call passes a module, a class, a method name and up to
 * three string arguments to Run, then reads the result back from the invoker with GetBoolResult or
 * GetStringResult. Init must run before the first call, because the invoker is held in a static
 * field shared by the singleton instance.
 */
using System;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Tcp;
using ExternalConnector;

namespace Infra
{
    /// <summary>
    /// Strona serwera interfejsu zewnętrznego: Infra.exe uruchomiony w trybie "silent" udostępnia
    /// pod tcp://localhost:port/ExternalInterfaceRemoteObject funkcje, które wykonuje przez
    /// IRunMethodInvoker (funkcje interfejsu zewnętrznego GarmeTor.dll) i oddaje ich wynik.
    /// </summary>
    public class ExternalInterfaceLocalObject : MarshalByRefObject, IExternalInterface
    {
        private const string Modul = "GarmeTor.dll";
        private const string Klasa = "Infra.GarmeTor.InterfejsyZewnetrzne.CntrlInterfejsyZewnetrzne";

        /// <summary>
        /// Shared by the one remoted instance; it stays null until Init runs, which is what isAlive
        /// reports.
        /// </summary>
        private static IRunMethodInvoker invoker;

        public static void Init(int port, IRunMethodInvoker runMethodInvoker)
        {
            invoker = runMethodInvoker;
            // Opens a TCP listener on the given port; security is turned off for this channel
            // registration.
            ChannelServices.RegisterChannel(new TcpChannel(port), false);
            // Singleton mode makes one object serve every client call under the name
            // ExternalInterfaceRemoteObject.
            RemotingConfiguration.RegisterWellKnownServiceType(typeof(ExternalInterfaceLocalObject), "ExternalInterfaceRemoteObject", WellKnownObjectMode.Singleton);
        }

        public override object InitializeLifetimeService()
        {
            // Returning null gives the remoted object an infinite lease, so Remoting never
            // disconnects the singleton between calls.
            return null;
        }

        public bool isAlive()
        {
            return invoker != null;
        }

        public void Kill()
        {
            invoker.Kill();
        }

        public bool CzyOstatnieKonto(string konto)
        {
            // The result is read from the invoker right after Run, so each Run and its Get*Result
            // call belong together.
            invoker.Run(Modul, Klasa, "CzyOstatnieKonto", konto, null, null);
            return invoker.GetBoolResult();
        }

        public bool CzyPoprawneKonto(string konto, string okres)
        {
            invoker.Run(Modul, Klasa, "CzyPoprawneKonto", konto, okres, null);
            return invoker.GetBoolResult();
        }

        public string WczytajKonto(string tytul, string konto)
        {
            return WczytajKonto(tytul, konto, false);
        }

        public string WczytajKonto(string tytul, string konto, bool tylkoKoncowe)
        {
            // The flag travels as a string, "True" or "False", in the third argument slot.
            invoker.Run(Modul, Klasa, "WczytajKonto", tytul, konto, tylkoKoncowe.ToString());
            return invoker.GetStringResult();
        }

        public bool Ksieguj(string oper)
        {
            // The one-argument form passes a null period.
            return Ksieguj(null, oper);
        }

        /// <summary>Dekretacja z obcego systemu (NFK.dll), jak pozycja menu Serwis.</summary>
        public bool Ksieguj(string okres, string oper)
        {
            // Unlike the other calls this one targets NFK.dll, and passes the operator before the
            // period.
            invoker.Run("NFK.dll", "Infra.NFK.ObceSystemy.CntrlObceSystemy", "DekretacjaMagic", oper, okres, null);
            return invoker.GetBoolResult();
        }

        public string WybierzKontrahenta(string sySlow, string sykth)
        {
            invoker.Run(Modul, Klasa, "WybierzKontrahenta", sySlow, sykth, null);
            return invoker.GetStringResult();
        }

        public void SlownikKontrahentow(string sySlow)
        {
            invoker.Run(Modul, Klasa, "SlownikKontrahentow", sySlow, null, null);
        }

        /// <summary>Żadna funkcja tej części programu nie oddaje tego wyniku przez interfejs zewnętrzny.</summary>
        public string ZentenorEdycjaAMDefKontPodzial()
        {
            // Every call throws, so clients of this interface must not call this member.
            throw new NotSupportedException("Edycja podziału kont AM nie jest udostępniana przez interfejs zewnętrzny");
        }
    }
}
