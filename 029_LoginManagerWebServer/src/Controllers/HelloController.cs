/*
 * Two probe endpoints. Check echoes the route id. CheckAdvanced accepts only the system id "CRM",
 * logs in with the posted credentials and answers "OK:" with the minimum version, or an "ERROR:"
 * text from the login, the permission checks or an exception.
 */
using System.Web.Http;
using Infra.Bezpieczenstwo;
using LoginManagerWebServer.Model;

namespace LoginManagerWebServer.Controllers
{
    public class HelloController : ApiController
    {
        /// <summary>
        /// This number follows "OK:", so a successful CRM check returns "OK:1".
        /// </summary>
        static readonly int CRMVersionMinimum = 1;

        [HttpGet, ActionName("Check")]
        public string CheckBasic([FromUri] string id)
        {
            return "Hello " + id;
        }

        [HttpPost, ActionName("CheckAdvanced")]
        public string CheckAdvanced([FromBody] Credentials credentials, [FromUri] string id)
        {
            string wynik = "";
            if (id == "CRM")
                wynik = string.Format("OK:{0}", CRMVersionMinimum);
            else
                return "ERROR:Nieznany system. Proszę zaktualizować wersję systemu INFRA ERP do najnowszej wersji";

            Logowanie logowanie = new Logowanie("IWS", true, credentials.Login, credentials.password);
            logowanie.dontShowWindows = true;
            try
            {
                Uprawnienia up = logowanie.Loguj();
                // A negative error code means the login failed. Otherwise each of the two
                // permission checks, first with three and then with four wildcard arguments, can
                // replace the "OK:" result, which survives only if both pass.
                if (up.error < 0)
                    wynik = "ERROR:" + Logowanie.BladOpis(up.error);
                else if (!up.CzyUprawniony("IWS", "*", "*"))
                    wynik = "ERROR:Brak uprawnień do funkcji systemu mobilnego";
                else if (!up.CzyUprawniony("IWS", "*", "*", "*"))
                    wynik = "ERROR:Brak uprawnień szczegółowych do akcji systemu mobilnego";
            }
            catch (System.Exception ex)
            {
                // The exception type and message, plus the inner exception joined by " <|||> ",
                // are returned as text rather than rethrown.
                wynik = "ERROR:" + ex.GetType().ToString() + " - " + ex.Message;
                if (ex.InnerException != null)
                {
                    wynik += " <|||> ";
                    wynik += ex.InnerException.GetType().ToString() + " - " + ex.InnerException.Message;
                }
            }
            finally
            {
                logowanie.Wyloguj();
            }
            return wynik;
        }
    }
}
