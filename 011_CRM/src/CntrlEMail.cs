/*
 * Opens FrmEMail, passing it this controller, for users holding the CRM, EMAIL, WYSYLKA
 * permission. It also copies an XNaszaPoczta mailbox's server, port, SSL and login settings into a
 * BriveTra.Ustawienia object.
 */
using Cechy;
using Infra.Bazy;
using Infra.Bledy;
using Infra.Formy;
using Infra.Standardy;
using Infra.Bezpieczenstwo;
using Infra.GarmeTor;
using USCLang;

namespace CRM
{
    class CntrlEMail
    {
        Uprawnienia upr;
        public bool doZlecenia;
        public CRMZlecNag crmZlecNag;
        public string sySlow = "";
        public string syKth = "";

        public CntrlEMail(Uprawnienia pUpr, string pSySlow, string pSyKth)
        {
            this.upr = pUpr;
            this.sySlow = pSySlow;
            this.syKth = pSyKth;
        }

        /// <summary>
        /// Creates a controller with empty sySlow and syKth.
        /// </summary>
        public static CntrlEMail DajUchwyt(Uprawnienia pUpr)
        {
            return new CntrlEMail(pUpr, "", "");
        }        

        [InfraExecutable("Infra", "CRM: Wysyłka EMail")]
        [InfraPerm("CRM", "EMAIL", "WYSYLKA")]
        public void Pokaz() { Pokaz(null); }

        /// <summary>
        /// The parameterless Pokaz passes null as the owner window.
        /// </summary>
        public void Pokaz(System.Windows.Forms.IWin32Window parent)
        {
            if (upr.CzyUprawniony("CRM", "EMAIL", "WYSYLKA"))
            {
                FrmEMail frm = new FrmEMail(upr, this);
                frm.ShowDialog(parent);
            }
            else
                OknaDialogowe.BrakUprawnieniaDoFunkcji();
        }

        /// <summary>
        /// polaczenieSSL, portPOP3 and portSMTP are read through .Value, so each must be set on
        /// naszaPoczta or InvalidOperationException is thrown; the other fields are copied as they
        /// are, nulls included.
        /// </summary>
        public BriveTra.Ustawienia DajUstawienia(Infra.GarmeTor.XNaszaPoczta naszaPoczta)
        {
            BriveTra.Ustawienia ust = new BriveTra.Ustawienia();
            ust.adresZwrotny = naszaPoczta.adresMail;
            ust.haslo = naszaPoczta.userPassword;
            ust.login = naszaPoczta.userLogin;
            ust.polaczenieSSL = naszaPoczta.polaczenieSSL.Value;
            ust.portPOP3 = naszaPoczta.portPOP3.Value;
            ust.portSMTP = naszaPoczta.portSMTP.Value;
            ust.serwerPOP3 = naszaPoczta.serverPOP3;
            ust.serwerSMTP = naszaPoczta.serverSMTP;
            return ust;
        }
    }

}
