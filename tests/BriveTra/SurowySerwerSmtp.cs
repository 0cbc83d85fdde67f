using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;

namespace Infra.Tests.BriveTra
{
    /// <summary>
    /// A one-message SMTP receiver on the loopback address, for mails with attachments: netDumbster
    /// drops the connection when it parses the multipart mails Mono's SmtpClient writes. It keeps the
    /// envelope recipients and the raw DATA text, and stops after one session or five seconds.
    /// </summary>
    internal sealed class SurowySerwerSmtp : IDisposable
    {
        private readonly TcpListener listener;
        private readonly Task<string> odebrana;

        /// <summary>Listens on the given port (0: any free port).</summary>
        public SurowySerwerSmtp(int port = 0)
        {
            listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            odebrana = Task.Run(() => Sesja());
        }

        /// <summary>Addresses given in RCPT TO, in order.</summary>
        public List<string> Adresaci { get; } = new List<string>();

        public int Port
        {
            get { return ((IPEndPoint)listener.LocalEndpoint).Port; }
        }

        /// <summary>The DATA text of the message received (dot-stuffing undone), or null.</summary>
        public string Dane
        {
            get { return odebrana.Wait(TimeSpan.FromSeconds(5)) ? odebrana.Result : null; }
        }

        private string Sesja()
        {
            using (TcpClient klient = listener.AcceptTcpClient())
            {
                klient.ReceiveTimeout = 5000;
                NetworkStream strumien = klient.GetStream();
                StreamReader czytaj = new StreamReader(strumien, Encoding.ASCII);
                StreamWriter pisz = new StreamWriter(strumien, Encoding.ASCII) { NewLine = "\r\n", AutoFlush = true };
                pisz.WriteLine("220 localhost");
                StringBuilder dane = null;
                string linia;
                while ((linia = czytaj.ReadLine()) != null)
                {
                    string polecenie = linia.ToUpperInvariant();
                    if (polecenie.StartsWith("EHLO") || polecenie.StartsWith("HELO"))
                        pisz.WriteLine("250 localhost");
                    else if (polecenie.StartsWith("RCPT TO:"))
                    {
                        Adresaci.Add(linia.Substring(8).Trim().Trim('<', '>'));
                        pisz.WriteLine("250 ok");
                    }
                    else if (polecenie == "DATA")
                    {
                        pisz.WriteLine("354 go on");
                        dane = new StringBuilder();
                        while ((linia = czytaj.ReadLine()) != null && linia != ".")
                            dane.Append(linia.StartsWith("..") ? linia.Substring(1) : linia).Append("\r\n");
                        pisz.WriteLine("250 queued");
                    }
                    else if (polecenie == "QUIT")
                    {
                        pisz.WriteLine("221 bye");
                        break;
                    }
                    else
                        pisz.WriteLine("250 ok");
                }
                return dane != null ? dane.ToString() : null;
            }
        }

        public void Dispose()
        {
            listener.Stop();
        }
    }
}
