/*
 * A class fixture loads the web server plugin the way LoginManager does, in a separate AppDomain
 * over a temporary copy of out/SHWS, and starts it on port 18141. The tests send plain HTTP
 * requests with WebClient and compare the raw JSON text returned. Dispose stops the service,
 * unloads the domain and deletes the copy.
 */
using System;
using System.IO;
using System.Net;
using System.Runtime.CompilerServices;
using System.Text;
using Infra.Tests.Bazy;
using LoginManagerWebServiceContracts;
using Xunit;

namespace Infra.Tests.LoginManagerWebServer
{
    /// <summary>
    /// Wtyczka LoginManagerWebServer.dll załadowana tak, jak ładuje ją LoginManager: SHWSAppDomainObsluga tworzy domenę
    /// w folderze wtyczki (kopia out/SHWS) i WebServerManager serwuje Web API na porcie 18141. Logowanie akcji idzie
    /// do zarządcy licencji z testów startu (port 18085), który odmawia licencji.
    /// </summary>
    public class SerwerWWW : IDisposable
    {
        public const string Adres = "http://localhost:18141/api/";

        private readonly SHWSAppDomainObsluga shws;
        /// <summary>
        /// A unique folder per fixture, so copies from other runs cannot clash.
        /// </summary>
        private readonly string katalog = Path.Combine(Path.GetTempPath(), "SHWS-" + Guid.NewGuid().ToString("N"));

        public SerwerWWW()
        {
            // Runs the StartTests static constructor, at most once per process, so the licence
            // manager from the start tests is available before the plugin logs any action.
            RuntimeHelpers.RunClassConstructor(typeof(Infra.Tests.Start.StartTests).TypeHandle);
            Directory.CreateDirectory(katalog);
            foreach (string plik in Directory.GetFiles(Path.Combine(BazaTestowa.Repo, "out", "SHWS")))
                File.Copy(plik, Path.Combine(katalog, Path.GetFileName(plik)));
            // Mono daje domenie wtyczki plik konfiguracji z jej folderu, nazwany po programie procesu (testhost...exe.config):
            // tam adres zarządcy licencji z konfiguracji testów.
            File.Copy(AppDomain.CurrentDomain.SetupInformation.ConfigurationFile,
                Path.Combine(katalog, Path.GetFileName(Environment.GetCommandLineArgs()[0]) + ".config"));

            // The plugin domain is based on the copied folder, including the configuration file
            // copied just above.
            shws = new SHWSAppDomainObsluga(katalog);
            shws.ZaladujBibliotekeWNowymAppDomain();
            // An empty string from Start means the server started; any other text is its error.
            Assert.Equal("", shws.ObiektUslugi.Start(new Uri("http://localhost:18141")));
        }

        /// <summary>
        /// A null login sends a GET; otherwise the action is POSTed with a JSON body holding the
        /// login and a fixed password. The login goes into the JSON text as it is, so it must
        /// contain no quotes or backslashes.
        /// </summary>
        public static string Wyslij(string akcja, string login)
        {
            using (WebClient klient = new WebClient { Encoding = Encoding.UTF8 })
            {
                if (login == null)
                    return klient.DownloadString(Adres + akcja);
                klient.Headers[HttpRequestHeader.ContentType] = "application/json";
                return klient.UploadString(Adres + akcja, "{\"Login\":\"" + login + "\",\"password\":\"x\"}");
            }
        }

        public void Dispose()
        {
            shws.ObiektUslugi.Stop();
            shws.UsunAppDomain();
            Directory.Delete(katalog, true);
        }
    }

    public class SerwerWWWTests : IClassFixture<SerwerWWW>
    {
        [Fact]
        public void HelloCheck_OdpowiadaPowitaniem()
        {
            // The API returns a JSON string, so the expected text includes the quotes.
            Assert.Equal("\"Hello JAN\"", SerwerWWW.Wyslij("Hello/Check/JAN", null));
        }

        [Fact]
        public void HelloCheckAdvanced_SystemCRM_LogowanieOdrzucone_NieznanySystem_BezLogowania()
        {
            // CRM is known but its licence is refused; KP is answered as an unknown system.
            Assert.Equal("\"ERROR:Brak licencji na system\"", SerwerWWW.Wyslij("Hello/CheckAdvanced/CRM", "JAN"));
            Assert.Equal("\"ERROR:Nieznany system. Proszę zaktualizować wersję systemu INFRA ERP do najnowszej wersji\"",
                SerwerWWW.Wyslij("Hello/CheckAdvanced/KP", "JAN"));
        }

        [Fact]
        public void PobierzStatusy_LogowanieOdrzucone_BezStatusow()
        {
            // %252F decodes once to %2F, so after one URL decoding the segment still reads Z%2F1;
            // the JSON null means no statuses were returned.
            Assert.Equal("null", SerwerWWW.Wyslij("ZleceniaProdukcyjneZmianaStatusu/PobierzStatusy/Z%252F1", "JAN"));
        }

        [Fact]
        public void ZmienStatusZlecenia_LogowanieOdrzucone_StatusBezZmiany()
        {
            Assert.Equal("\"ERROR:Błąd logowania\"", SerwerWWW.Wyslij("ZleceniaProdukcyjneZmianaStatusu/ZmienStatusZlecenia/Z1/W", "JAN"));
        }
    }
}
