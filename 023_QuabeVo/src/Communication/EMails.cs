/*
 * Sends one mail message through a static SmtpClient held in mailClient, reporting by return code:
 * 1 when no client is held and nothing is sent, 0 after a send.
 */
using System;
using System.Linq;
using System.Net.Mail;

namespace QuabeVo.Communication
{
    public static class EMails
    {
        private static SmtpClient mailClient = null;

    //-------------------------------------------------------------------
        public static int SendEmail(string from, string to, string cc, string bcc, string subject, string body, string attachment)
        {
	        if (mailClient == null)
                return 1;

	        using (MailMessage mail = new MailMessage())
	        {

    	    mail.From = new MailAddress(from);

	        // MailAddress throws for a null or empty string, so to, cc and bcc must each hold a
	        // valid address before the message can be sent.
	        mail.To.Add(new MailAddress(to));
	        mail.CC.Add(new MailAddress(cc));
	        mail.Bcc.Add(new MailAddress(bcc));

	        mail.Subject = subject;
	        mail.Body = body;

	        // The attachment argument is a file path opened by Attachment, and it is required just
	        // like the addresses.
	        mail.Attachments.Add(new Attachment(attachment));

            // The using block disposes the message after the send, and with it the attachment it
            // holds.
            mailClient.Send(mail);
	        return 0;
	        }
        }
//-------------------------------------------------------------------
        public static void ConnectToEmail(Int32 serverType, string serverAddress, string user, string password)
        {
            String serverAddressAux = "";
            Int32 portAux = 0;

            SmtpClient client = new SmtpClient(serverAddressAux, portAux);
	    }

    //-------------------------------------------------------------------
        public static void EmailError()
        {
	    }


    }
}
