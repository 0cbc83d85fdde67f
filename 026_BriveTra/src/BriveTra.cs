/*
 * Sends email over SMTP using settings from an Ustawienia object passed to the Mailer constructor.
 * Each of the three sending methods builds a MailMessage, sets up an SmtpClient from the same
 * settings (host, an optional port, credentials from login and haslo, and the SSL flag), sends
 * once, then disposes both. Each returns an empty string on success, or the message of a caught
 * exception. The first overload takes '|'-separated To, CC and BCC lists and can embed a JPG
 * inline in the HTML body. The other two take one recipient and an optional attachment path, sent
 * as HTML or as plain text.
 */
using System;
using System.Net;
using System.Net.Mail;
using System.Net.Mime;

namespace BriveTra
{
    /// <summary>
    /// Holds no state of its own apart from the settings, so every call builds and disposes its own
    /// message and client.
    /// </summary>
    public class Mailer
    {
        /// <summary>
        /// Stores a reference, not a copy, and each send reads it again, so changes made to the
        /// settings object after construction apply to later sends.
        /// </summary>
        private Ustawienia ustawienia;

        public Mailer(Ustawienia pUstawienia)
        {
            this.ustawienia = pUstawienia;
        }

        /// <summary>
        /// Metoda przygotowuje wiadomość html
        /// </summary>
        /// <param name="pEMail">lista adresów odbiorcy</param>
        /// <param name="pTemat">temat wiadomości</param>
        /// <param name="pTresc">treść wiadomości</param>
        /// <param name="pObrazekJPG">lista obrazków (JPG) wstawiewww na stronę jako załączniki</param>
        /// <param name="pBlindCarbonCopyAdress">lista adresów BCC</param>
        /// <param name="pCopyAdress">lista adresów CC</param>
        /// <returns>Komunikat o błędzie lub wartość pusta</returns>
        public string WyslijEMailHTML(string pEMail, string pTemat, string pTresc, string pObrazekJPG, bool pObrazekWTresci = true,
           string pBlindCarbonCopyAdress = "", string pCopyAdress = "")
        {

            MailMessage wiadomosc = new MailMessage();

            wiadomosc.From = new MailAddress(ustawienia.adresZwrotny);
            wiadomosc.IsBodyHtml = true;
            wiadomosc.Subject = pTemat;

           var adrs = pEMail.Split('|');          
           for (int x = 0; x < adrs.Length; x++)
             if (!string.IsNullOrWhiteSpace(adrs[x]))
              {

                // A malformed address throws here, before the try block, so it reaches the caller
                // as an exception rather than as a returned message.
                var adres = new MailAddress(adrs[x]);
                wiadomosc.To.Add(adres);
              }   

            // The CC and BCC lists default to empty strings, and the check skips splitting when
            // none are given.
            if (!string.IsNullOrEmpty(pCopyAdress))
            {
                var adrscc = pCopyAdress.Split('|');
                for (int x = 0; x < adrscc.Length; x++)
                    if (!string.IsNullOrWhiteSpace(adrscc[x]))
                    {

                        var adres2 = new MailAddress(adrscc[x]);
                        wiadomosc.CC.Add(adres2);
                    }
            }

            if (!string.IsNullOrEmpty(pBlindCarbonCopyAdress))
            {
                var adress = pBlindCarbonCopyAdress.Split('|');
                for (int x = 0; x < adress.Length; x++)
                    if (!string.IsNullOrWhiteSpace(adress[x]))
                    {

                        var adres1 = new MailAddress(adress[x]);
                        wiadomosc.Bcc.Add(adres1);
                    }
            }

            // An empty image path means a plain HTML body with no attachment or linked resource.
            if (pObrazekJPG.Length == 0)
            {
                wiadomosc.Body = pTresc;
            }
            else
            {
                // A file becomes a regular attachment when inline display is turned off or its
                // name does not end in ".jpg" in any letter case. For example, "foto.JPG" with the
                // default flag is embedded, while "foto.png" is attached.
                if (pObrazekWTresci == false || pObrazekJPG.Substring(pObrazekJPG.Length - 4, 4).ToUpper() != ".JPG")
                {
                    var attachment = new Attachment(pObrazekJPG);
                    wiadomosc.Attachments.Add(attachment);
                    wiadomosc.Body = pTresc;
                }
                else
                {
                    var img = new LinkedResource(pObrazekJPG);
                    img.ContentType = new System.Net.Mime.ContentType("image/jpeg");
                    // This ContentId must match the "cid:" reference in the HTML below, or the
                    // image will not show in the body.
                    img.ContentId = "obrazek.jpg";

                    // In this branch Body is never set, so the text reaches the recipient only
                    // inside this alternate view, placed after the image.
                    var avContent = AlternateView.CreateAlternateViewFromString(
                         "<html xmlns:v=\"urn:schemas-microsoft-com:vml\"" +
                            "xmlns:o =\"urn:schemas-microsoft-com:office:office\"" +
                            "xmlns:w=\"urn:schemas-microsoft-com:office:word\"" +
                            "xmlns:m=\"http://schemas.microsoft.com/office/2004/12/omml\"" +
                            "xmlns=\"http://www.w3.org/TR/REC-html40\">" +
                            "<META HTTP-EQUIV=\"Content-Type\" CONTENT=\"text/html \">" +
                         "<body><img" +
                         " src=\"cid:obrazek.jpg\" /><br>"
                         + pTresc + "</body></html>", null,
                         "text/html");
                    avContent.LinkedResources.Add(img);
                    wiadomosc.AlternateViews.Add(avContent);
                }
            }

            // A portSMTP of zero or less leaves the client's default port in place.
            SmtpClient client = new SmtpClient(ustawienia.serwerSMTP);
            if (ustawienia.portSMTP > 0)
            {
                client.Port = ustawienia.portSMTP;
            }

            NetworkCredential loginData = new NetworkCredential(ustawienia.login, ustawienia.haslo);
            // Turning off default credentials makes the client authenticate with the login and
            // haslo from the settings.
            client.UseDefaultCredentials = false;
            client.Credentials = loginData;
            // SSL is only ever switched on here; when polaczenieSSL is false the client keeps its
            // default setting.
            if (ustawienia.polaczenieSSL)
            {
                client.EnableSsl = true;
            }
            try
            {
                client.Send(wiadomosc);
                wiadomosc.Dispose();
                client.Dispose();
                return "";
            }
            catch (Exception e)
            {
                // Mono's MailMessage.Dispose leaves the attachments and the linked image (and their
                // files) open.
                wiadomosc.Attachments.Dispose();
                // Each alternate view is disposed so that its linked image resource is released as
                // well.
                foreach (AlternateView widok in wiadomosc.AlternateViews)
                    widok.Dispose();
                wiadomosc.Dispose();
                client.Dispose();
                return e.Message;
            }
        }

        /// <summary>
        /// Metoda przygotowuje wiadomość html
        /// </summary>
        /// <param name="pEMail">adres odbiorcy</param>
        /// <param name="pTemat">temat wiadomości</param>
        /// <param name="pTresc">treść wiadomości</param>
        /// <param name="pZalacznik">załączniki</param>
        /// <returns>Komunikat
        ///
        /// o błędzie lub wartość pusta</returns>
        public string WyslijEMailHTML(string pEMail, string pTemat, string pTresc, string pZalacznik)
        {
            // Takes exactly one address with no '|' splitting, and an invalid address throws
            // before any sending.
            MailMessage wiadomosc = new MailMessage();
            wiadomosc.From = new MailAddress(ustawienia.adresZwrotny);
            wiadomosc.To.Add(new MailAddress(pEMail));
            wiadomosc.IsBodyHtml = true;
            wiadomosc.Subject = pTemat;
            wiadomosc.Body = pTresc;

            // A non-empty path is opened as a file attachment at this point, so a missing file
            // throws here, outside the try block.
            if (pZalacznik.Length > 0)
            {
                var attachment = new Attachment(pZalacznik);
                wiadomosc.Attachments.Add(attachment);
            };

            SmtpClient client = new SmtpClient(ustawienia.serwerSMTP);
            if (ustawienia.portSMTP > 0)
            {
                client.Port = ustawienia.portSMTP;
            }

            NetworkCredential loginData = new NetworkCredential(ustawienia.login, ustawienia.haslo);
            client.UseDefaultCredentials = false;
            client.Credentials = loginData;
            // Unlike the first overload, this assigns the flag directly, so false explicitly
            // disables SSL.
            client.EnableSsl = ustawienia.polaczenieSSL;

            // Only SmtpException is turned into a returned message. Any other exception leaves the
            // method without running the disposal calls below.
            try
            {
                client.Send(wiadomosc);
                wiadomosc.Dispose();
                client.Dispose();
                return "";
            }
            catch (SmtpException e)
            {
                // Mono's MailMessage.Dispose leaves the attachments (and their files) open.
                wiadomosc.Attachments.Dispose();
                wiadomosc.Dispose();
                client.Dispose();
                return e.Message;
            }


        }

        /// <summary>
        /// Metoda przygotowuje wiadomość tekst
        /// </summary>
        /// <param name="pEMail">adres odbiorcy</param>
        /// <param name="pTemat">temat wiadomości</param>
        /// <param name="pTresc">treść wiadomości</param>
        /// <param name="pZalacznik">załączniki</param>
        /// <returns>Komunikat
        ///
        /// o błędzie lub wartość pusta</returns>
        public string WyslijEMailTXT(string pEMail, string pTemat, string pTresc, string pZalacznik)
        {
            MailMessage wiadomosc = new MailMessage();
            wiadomosc.From = new MailAddress(ustawienia.adresZwrotny);
            wiadomosc.To.Add(new MailAddress(pEMail));
            wiadomosc.IsBodyHtml = false;
            wiadomosc.Subject = pTemat;
            wiadomosc.Body = pTresc;

            if (pZalacznik.Length > 0)
            {
                var attachment = new Attachment(pZalacznik);
                wiadomosc.Attachments.Add(attachment);
            };

            SmtpClient client = new SmtpClient(ustawienia.serwerSMTP);
            if (ustawienia.portSMTP > 0)
            {
                client.Port = ustawienia.portSMTP;
            }

            NetworkCredential loginData = new NetworkCredential(ustawienia.login, ustawienia.haslo);
            client.UseDefaultCredentials = false;
            client.Credentials = loginData;
            client.EnableSsl = ustawienia.polaczenieSSL;

            // The finally block runs after either return, so the message, its attachments and the
            // client are disposed exactly once whatever the outcome. Every exception type is
            // caught here, not only SmtpException.
            try
            {
                client.Send(wiadomosc);
                return "";
            }
            catch (Exception e)
            {
                return e.Message;
            }
            finally
            {
                // Mono's MailMessage.Dispose leaves the attachments (and their files) open.
                wiadomosc.Attachments.Dispose();
                wiadomosc.Dispose();
                client.Dispose();
            }


        }
    }

    /// <summary>
    /// A plain settings holder. Mailer reads serwerSMTP, portSMTP, login, haslo, adresZwrotny and
    /// polaczenieSSL when it sends.
    /// </summary>
    public class Ustawienia
    {
        public string serwerSMTP { get; set; }
        /// <summary>
        /// Zero, the default for an int, keeps the SmtpClient's own port. Only positive values
        /// override it.
        /// </summary>
        public int portSMTP { get; set; }
        public string serwerPOP3 { get; set; }
        public int portPOP3 { get; set; }
        public string login { get; set; }
        public string haslo { get; set; }
        /// <summary>
        /// Used as the From address of every message, so it must parse as a valid address or each
        /// send throws immediately.
        /// </summary>
        public string adresZwrotny { get; set; }
        public bool polaczenieSSL { get; set; }
    }

}
