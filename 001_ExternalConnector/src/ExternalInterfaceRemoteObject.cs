/*
 * Client side of the remoting link. InitCommChannel registers a TCP client channel and maps this
 * type to a localhost URL so that new builds a proxy. StartInfraExternalInterfaces launches the
 * server executable and polls it once a second until it answers or gives up. QuoteArgument keeps
 * the credentials intact on the Windows command line.
 */
using System;
using System.Linq;
using System.Text;
using System.Runtime.Remoting;
using System.Threading;
using System.Diagnostics;
using System.IO;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Tcp;

namespace ExternalConnector
{
    public partial class ExternalInterfaceRemoteObject : MarshalByRefObject, IExternalInterface
    {
        /// <summary>
        /// Set only after both registrations succeed, so a failed attempt leaves it false and the
        /// next call repeats both steps.
        /// </summary>
        static bool redirected = false;
        static internal bool InitCommChannel(int port)
        {
            try
            {
                if (!redirected) ChannelServices.RegisterChannel(new TcpChannel(), false);
            }
            catch (Exception) { return false; }

            try
            {
                if (!redirected)
                {
                    RemotingConfiguration.RegisterWellKnownClientType(
               new WellKnownClientTypeEntry(typeof(ExternalInterfaceRemoteObject),
       "tcp://localhost:" + port + "/" + "ExternalInterfaceRemoteObject"));
                    redirected = true;
                }
            }
            catch (Exception) { return false; }

            return true;
        }
        static internal int SearchPort()
        {
            // A fixed port, which StartInfraExternalInterfaces also hands to the started process
            // as arg1.
            return 8000;

        }
        /// <summary>
        /// Sprawdza czy na skonfigurowanym porcie znajduje się proces obsługujący komunikację  z programem ASA
        /// </summary>
        /// <returns>prawda - jeżeli proces obsługujący komunikację  z programem ASA jest aktywny</returns>
        private static bool TestIsAlive()
        {
            try
            {
                IExternalInterface ei = new ExternalInterfaceRemoteObject();
                return ei.isAlive();
            }
            catch { return false; }
        }

        private static string QuoteArgument(string value)
        {
            if (string.IsNullOrEmpty(value)) return value;
            // Null, empty and values with no space, tab or double quote pass through unchanged;
            // anything else gets Windows command-line quoting.
            if (value.IndexOfAny(new[] { ' ', '\t', '"' }) < 0) return value;

            StringBuilder sb = new StringBuilder("\"");
            int backslashes = 0;
            foreach (char c in value)
            {
                if (c == '\\')
                {
                    backslashes++;
                    continue;
                }
                // Backslashes matter only before a quote: they are doubled and one more escapes
                // the quote, so say "hi" becomes "say \"hi\"", while C:\a b becomes "C:\a b" with
                // its backslash untouched.
                if (c == '"') sb.Append('\\', backslashes * 2 + 1);
                else sb.Append('\\', backslashes);
                backslashes = 0;
                sb.Append(c);
            }
            // Trailing backslashes are doubled so the closing quote is not read as escaped: a b\
            // becomes "a b\\".
            sb.Append('\\', backslashes * 2);
            sb.Append('"');
            return sb.ToString();
        }

        public static int StartInfraExternalInterfaces(string path, string login, string haslo, int port)
        {

            ProcessStartInfo pStartInfo = new ProcessStartInfo();

            pStartInfo.Arguments = "silent" +
                " login=" + QuoteArgument(login) +
                " haslo=" + QuoteArgument(haslo) +
                " arg1=" + port;


            pStartInfo.FileName = path;
            pStartInfo.WindowStyle = ProcessWindowStyle.Normal;
            pStartInfo.CreateNoWindow = true;
            pStartInfo.WorkingDirectory = new FileInfo(path).DirectoryName;

            Process p = Process.Start(pStartInfo);
            // Registration has to happen before polling, because TestIsAlive reaches the server by
            // constructing the object with new.
            InitCommChannel(port);

            bool isStartup = false;
            int cnt = 0;
            do
            {
                if (TestIsAlive())
                {
                    isStartup = true;
                }
                else
                {
                    Thread.Sleep(1000);
                    cnt++;
                    // Gives up after more than 90 one-second waits or as soon as the process
                    // exits. Port 0 signals failure, and a process still running is killed.
                    if (cnt > 90 || p.HasExited) //max 1.5 minuty
                    {
                        port = 0;
                        isStartup = true;
                        try
                        {
                            if (!p.HasExited) p.Kill();
                        }
                        catch { }
                    }
                }

            } while (!isStartup);
            // Dispose releases only the Process handle; a server that started keeps running.
            if (p != null) p.Dispose();
            return port;
        }

        public bool isAlive()
        {
            // A local instance answers false. Once the client type is registered, calls on an
            // object made with new go to the object in the started process instead.
            return false;
        }
    }
}
