// Stand-in for the LoginManager host: publishes ZarzadcaLicencji at tcp://localhost:<port>/RemoteLoginManager
// (port from the first argument, 8085 by default) until the process is stopped.
using System;
using System.Collections;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Tcp;
using System.Threading;

namespace LoginManager
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 8085;
            Uruchom(port);
            Console.WriteLine("LoginManager (stand-in) na porcie {0}", port);
            Thread.Sleep(Timeout.Infinite);
        }

        /// <summary>Publikuje zarządcę na porcie tej maszyny.</summary>
        public static ZarzadcaLicencji Uruchom(int port)
        {
            Hashtable wlasciwosci = new Hashtable();
            wlasciwosci["name"] = "LoginManager";
            wlasciwosci["port"] = port;
            wlasciwosci["bindTo"] = "127.0.0.1";
            ChannelServices.RegisterChannel(new TcpServerChannel(wlasciwosci, null), false);
            ZarzadcaLicencji zarzadca = new ZarzadcaLicencji();
            RemotingServices.Marshal(zarzadca, "RemoteLoginManager");
            return zarzadca;
        }
    }
}
