/*
 * Sends mail through BriveTra.Mailer to two receivers on this machine. The netDumbster server,
 * started for each test instance, takes the plain-text mail; SurowySerwerSmtp takes HTML mails,
 * copies and files and exposes the raw DATA text. Both send methods return an empty string on
 * success and a non-empty message on failure. The failure tests produce that by stopping the
 * netDumbster server so its port refuses connections. Test files are written to the temp directory
 * under GUID names and deleted in finally blocks.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using netDumbster.smtp;
using Xunit;

namespace Infra.Tests.BriveTra
{
    /// <summary>Mailer sending to SMTP servers on this machine and reading back what they received.</summary>
    public class MailerTests : IDisposable
    {
        private readonly SimpleSmtpServer server = SimpleSmtpServer.Start();

        public void Dispose()
        {
            server.Stop();
        }

        private static global::BriveTra.Mailer NowyMailer(int port)
        {
            // SSL is off because both receivers speak plain SMTP; adresZwrotny is what the
            // receiver later sees as the sender.
            return new global::BriveTra.Mailer(new global::BriveTra.Ustawienia
            {
                serwerSMTP = "127.0.0.1",
                portSMTP = port,
                login = "biuro",
                haslo = "tajne",
                adresZwrotny = "biuro@example.com",
                polaczenieSSL = false
            });
        }

        private SmtpMessage Odebrana()
        {
            // Polls up to 100 times at 50 ms, about five seconds, until the server records a mail,
            // then requires exactly one.
            for (int i = 0; i < 100 && server.ReceivedEmailCount == 0; i++)
                Thread.Sleep(50);
            Assert.Equal(1, server.ReceivedEmailCount);
            return server.ReceivedEmail[0];
        }

        private static string Naglowki(string dane)
        {
            // Headers end at the first empty line (CRLF CRLF); without one IndexOf gives -1 and
            // Substring throws.
            return dane.Substring(0, dane.IndexOf("\r\n\r\n", StringComparison.Ordinal));
        }

        [Fact]
        public void MailTekstowyDocieraDoSerwera()
        {
            // An empty fourth argument means no file to attach.
            string wynik = NowyMailer(server.Configuration.Port).WyslijEMailTXT("klient@example.com", "Faktura 12/2024", "W załączeniu faktura.", "");

            Assert.Equal("", wynik);
            SmtpMessage mail = Odebrana();
            Assert.Equal("biuro@example.com", mail.FromAddress.ToString());
            Assert.Equal("klient@example.com", mail.ToAddresses.Single().ToString());
            Assert.Equal("Faktura 12/2024", mail.Subject);
            Assert.Contains("text/plain", Naglowki(mail.Data));
            // The body is trimmed because the line ending the transport adds stays in BodyData.
            Assert.Equal("W załączeniu faktura.", mail.MessageParts[0].BodyData.Trim());
        }

        [Fact]
        public void HtmlIdzieDoWszystkichAdresowZListyOrazKopii()
        {
            using (SurowySerwerSmtp surowy = new SurowySerwerSmtp())
            {
                // Recipients are split on '|' with an empty entry between them. After the inline
                // flag come the hidden-copy address and then a copy list with a trailing '|'.
                string wynik = NowyMailer(surowy.Port).WyslijEMailHTML("a@example.com||b@example.com", "Zestawienie",
                    "<b>Zestawienie</b>", "", true, "ukryty@example.com", "kopia@example.com|");

                Assert.Equal("", wynik);
                string naglowki = Naglowki(surowy.Dane);
                // Empty entries between '|' are skipped; the BCC address gets the mail but stays out of the headers.
                Assert.Equal(new[] { "a@example.com", "b@example.com", "kopia@example.com", "ukryty@example.com" },
                    surowy.Adresaci.OrderBy(a => a).ToArray());
                Assert.Contains("Cc: kopia@example.com", naglowki);
                Assert.DoesNotContain("ukryty@example.com", naglowki);
                Assert.Contains("text/html", naglowki);
            }
        }

        [Theory]
        [InlineData(".png", true)]
        [InlineData(".jpg", false)]
        public void PlikInnyNizJpgAlboPozaTrescIdzieJakoZalacznik(string rozszerzenie, bool wTresci)
        {
            // A GUID in the name keeps runs from colliding on the same temp file.
            string plik = Path.Combine(Path.GetTempPath(), "zestawienie-" + Guid.NewGuid().ToString("N") + rozszerzenie);
            File.WriteAllBytes(plik, new byte[] { 1, 2, 3 });
            try
            {
                using (SurowySerwerSmtp surowy = new SurowySerwerSmtp())
                {
                    // Both cases expect a plain attachment: a .png even when asked to go into the
                    // body, and a .jpg when not asked.
                    Assert.Equal("", NowyMailer(surowy.Port).WyslijEMailHTML("a@example.com", "Zestawienie", "<b>Tabela</b>", plik, wTresci));

                    // Lowercasing makes header and parameter names match whatever case the writer
                    // used, so the expected file name is lowercased too.
                    string dane = surowy.Dane.ToLowerInvariant();
                    Assert.Contains("multipart/mixed", Naglowki(dane));
                    Assert.Contains("text/html", dane);
                    Assert.Contains("<b>tabela</b>", dane);
                    Assert.Contains("attachment; filename=" + Path.GetFileName(plik).ToLowerInvariant(), dane);
                    // No inline image reference may appear when the file went as an attachment.
                    Assert.DoesNotContain("cid:obrazek.jpg", dane);
                }
            }
            finally
            {
                File.Delete(plik);
            }
        }

        [Fact]
        public void ObrazekJpgStoiWTresciPrzedTekstem()
        {
            // The upper-case extension shows that the .jpg check ignores case.
            string plik = Path.Combine(Path.GetTempPath(), "logo-" + Guid.NewGuid().ToString("N") + ".JPG");
            File.WriteAllBytes(plik, new byte[] { 0xFF, 0xD8, 0xFF, 0xD9 });
            try
            {
                using (SurowySerwerSmtp surowy = new SurowySerwerSmtp())
                {
                    Assert.Equal("", NowyMailer(surowy.Port).WyslijEMailHTML("a@example.com", "Reklama", "Oferta", plik, true));

                    // The HTML view goes quoted-printable; Mono sends a lone view as the body itself
                    // (without its linked image part), so the body is what can be read back here.
                    string dane = surowy.Dane.Replace("=\r\n", "").Replace("=3D", "=");
                    // Unlike the attachment case, the top-level content type is HTML, not
                    // multipart/mixed.
                    Assert.Contains("text/html", Naglowki(dane));
                    // The image reference comes first, then a line break, then the given text, all
                    // inside the body element.
                    Assert.Contains("<body><img src=\"cid:obrazek.jpg\" /><br>Oferta</body>", dane);
                    Assert.DoesNotContain("attachment;", dane);
                }
            }
            finally
            {
                File.Delete(plik);
            }
        }

        [Fact]
        public void BladPolaczeniaWracaJakoTekstKomunikatu()
        {
            // The port is read before stopping; after Stop nothing listens there, so connecting
            // fails.
            int zamknietyPort = server.Configuration.Port;
            server.Stop();

            // Neither method throws on a refused connection; each returns the error text instead.
            Assert.NotEqual("", NowyMailer(zamknietyPort).WyslijEMailTXT("klient@example.com", "Temat", "Treść", ""));
            Assert.NotEqual("", NowyMailer(zamknietyPort).WyslijEMailHTML("klient@example.com", "Temat", "Treść", ""));
        }

        [Fact]
        public void BladPolaczeniaZwalniaPlikiZalacznikaIObrazka()
        {
            int zamknietyPort = server.Configuration.Port;
            server.Stop();
            string plik = Path.Combine(Path.GetTempPath(), "faktura-" + Guid.NewGuid().ToString("N") + ".pdf");
            string obrazek = Path.Combine(Path.GetTempPath(), "logo-" + Guid.NewGuid().ToString("N") + ".jpg");
            File.WriteAllBytes(plik, new byte[] { 1, 2, 3 });
            File.WriteAllBytes(obrazek, new byte[] { 0xFF, 0xD8, 0xFF, 0xD9 });
            try
            {
                // One send carries an attachment and the other an inline image, so both
                // file-handling paths run into the failure.
                Assert.NotEqual("", NowyMailer(zamknietyPort).WyslijEMailTXT("klient@example.com", "Faktura", "W załączeniu faktura.", plik));
                Assert.NotEqual("", NowyMailer(zamknietyPort).WyslijEMailHTML("klient@example.com", "Reklama", "Oferta", obrazek, true));

                // Both files are closed again after the failed sends, so they can be written anew.
                File.WriteAllBytes(plik, new byte[] { 4 });
                File.WriteAllBytes(obrazek, new byte[] { 4 });
            }
            finally
            {
                File.Delete(plik);
                File.Delete(obrazek);
            }
        }
    }
}
