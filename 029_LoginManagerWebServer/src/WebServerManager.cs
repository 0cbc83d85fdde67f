/*
 * Hosts the Web API in-process behind ISelfHostedWebServer. Start builds the self-host
 * configuration, adds the browser JSON formatter and the route, then opens the server and waits
 * until it is listening. Stop closes and disposes the server. Deriving from MarshalByRefObject
 * lets a caller in another application domain use it by reference.
 */
using System;
using System.Net.Http.Formatting;
using System.Web.Http;
using System.Web.Http.SelfHost;
using Infra.Bezpieczenstwo;
using LoginManagerWebServiceContracts;

namespace LoginManagerWebServer
{

    [Serializable]
    public class WebServerManager : MarshalByRefObject, ISelfHostedWebServer
    {
        /// <summary>
        /// Set by Start and cleared by Stop. Calling Stop with no server throws inside the try and
        /// yields false.
        /// </summary>
        private HttpSelfHostServer server = null;
        private static Logowanie logowanie;

        public String Start(Uri _uri)
        {
            // Tracks the current step so a failure reports where it stopped, e.g. "Tworzę serwer:
            // " followed by the exception text.
            string kroki = "Rozruch";
            try
            {
                kroki = "Tworzę konfigurację";
                var config = new HttpSelfHostConfiguration(_uri);

                kroki = "Dodaję JsonFormatter";
                config.Formatters.Add(new BrowserJsonFormatter());

                kroki = "Tworzę mapę routingu";
                // Matches routes such as api/Hello/Check/abc, where id and parametr are optional
                // trailing segments.
                config.Routes.MapHttpRoute(
                    "API Default", "api/{controller}/{action}/{id}/{parametr}",
                    new { id = RouteParameter.Optional, parametr = RouteParameter.Optional });

                kroki = "Tworzę serwer";
                server = new HttpSelfHostServer(config);

                kroki = "Uruchamiam serwer";
                server.OpenAsync().Wait();
                // An empty string signals success, and any other return is an error description.
                return "";
            }
            catch (Exception e)
            {
                string blad = kroki + ": " + e.GetType().ToString() + " - " + e.Message;
                if (e.InnerException != null)
                {
                    blad += " <|||> ";
                    blad += e.InnerException.GetType().ToString() + " - " + e.InnerException.Message;
                }
                return blad;
            }
        }

        public bool Stop()
        {
            try
            {
                server.CloseAsync().Wait();
                server.Dispose();
                server = null;
                return true;
            }
            catch
            {
            }
            return false;
        }


        public override Object InitializeLifetimeService()
        {
            // Zwracamy nulla by podtrzymać pracę serwisu
            return null;
        }
    }

}
