/*
 * Keeps a login session against the token server, with all state static and shared by the whole
 * process. Login posts the encrypted credentials, and a successful reply becomes
 * ZalogowanyUzytkownik, whose setter copies its token and starts GetToken. GetToken trades the
 * current bearer token for a new one and arms tmrTimeout to refresh again 120 seconds before
 * expiry, repeating until Stop. Each read of a non-null Token restarts a 15-minute inactivity
 * timer; when it runs out, InactiveLogout is raised and Stop clears the user and token.
 */
using Infra.Helpers;
using Infra.FrameworkExtensions.HttpClientExtensions;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;
using System.Timers;

namespace Infra.Autoryzacja
{
    public delegate void InactiveLogoutEventHandler(EventArgs e);
    public delegate void ReadyEventHandler(EventArgs e);

    public static class TokenService
    {
        /// <summary>
        /// Lead time in seconds: the refresh fires this long before the reported expiry.
        /// </summary>
        private static readonly int SECONDS_BEFORE = 120;
        /// <summary>
        /// 15 * 60 = 900 seconds without a non-null Token read ends the session.
        /// </summary>
        private static readonly int SECONDS_INACTIVE = 15 * 60;

        /// <summary>
        /// No SynchronizingObject is set, so Elapsed handlers run on thread-pool threads, off the
        /// UI thread.
        /// </summary>
        private static System.Timers.Timer tmrTimeout = new System.Timers.Timer();
        private static System.Timers.Timer tmrInactive = new System.Timers.Timer();
        private static string _token = null;
        private static User _ZalogowanyUzytkownik = null;

        public static event InactiveLogoutEventHandler InactiveLogout;
        public static event ReadyEventHandler Ready;


        static TokenService()
        {
            tmrTimeout.Elapsed += TmrTimeout_Elapsed;
            tmrInactive.Elapsed += TmrInactive_Elapsed;
        }

        private static void TmrInactive_Elapsed(object sender, ElapsedEventArgs e)
        {
            InactiveLogout?.Invoke(new EventArgs());

            // Raised before Stop, so handlers still see the user and token.
            Stop();
        }

        public static void Stop()
        {
            tmrTimeout.Stop();
            tmrInactive.Stop();
            // Clearing the user also nulls _token; the Token assignment after it then raises
            // Ready.
            ZalogowanyUzytkownik = null;
            Token = null;
        }

        private static void InactiveReset()
        {
            tmrInactive.Interval = SECONDS_INACTIVE * 1000;
            tmrInactive.Stop();
            tmrInactive.Start();
        }

        public static async Task<bool> Login(string login, string password, string extra)
        {
            HttpClient client = GetHttpClient(false);
            try
            {
                Login tmp = new Login()
                {
                    Username = CryptoStringHelper.Encrypt(login, "Username"),
                    Password = CryptoStringHelper.Encrypt(password, "Password"),
                    Extra = CryptoStringHelper.Encrypt(extra, Constants.Claims_Extra)
                };

                // Sent without an Authorization header; the reply body is deserialized into User.
                HttpResponseMessage httpResponse = await client.PostAsJsonAsync("/api/Token/", tmp).ConfigureAwait(false);
                if (httpResponse.IsSuccessStatusCode)
                {
                    ZalogowanyUzytkownik = JsonConvert.DeserializeObject<User>(await httpResponse.Content.ReadAsStringAsync().ConfigureAwait(false));
                    // True only when the reply carried a token; this non-null read also starts the
                    // inactivity timer.
                    return Token != null;
                }

                return false;
            }
            catch
            {
                // Any network or parsing failure counts as a failed login.
                return false;
            }
            finally
            {
                client.CancelPendingRequests();
                client.Dispose();
            }
        }


        /// <summary>
        /// Runs fire-and-forget; on failure the previous token stays and no further refresh is
        /// scheduled.
        /// </summary>
        private static async void GetToken()
        {
            HttpClient client = GetHttpClient(true);

            try
            {
                // Authenticated with the current token through Common.AuthenticationHeader; the
                // body is just the number 1.
                HttpResponseMessage httpResponse = await client.PostAsJsonAsync("/api/Token/Refresh/", 1);
                if (httpResponse.IsSuccessStatusCode)
                {
                    var respon = JObject.Parse(await httpResponse.Content.ReadAsStringAsync());
                    Token = respon["token"].ToString();
                    var expires = int.Parse(respon["expires_in"].ToString());
                    // expires_in is taken as minutes: for 30 the interval is (1800 - 120) * 1000 =
                    // 1,680,000 ms, i.e. 28 minutes.
                    tmrTimeout.Interval = (expires * 60 - SECONDS_BEFORE) * 1000;
                    tmrTimeout.Start();
                    InactiveReset();

                }
            }
            catch
            {
            }
            finally
            {
                client.CancelPendingRequests();
                client.Dispose();
            }

        }


        /// <summary>
        /// Each call gets a new client and handler accepting JSON and gzip/deflate replies; callers
        /// dispose it.
        /// </summary>
        private static HttpClient GetHttpClient(bool includeAuthentication)
        {
            var httpClientHandler = new HttpClientHandler();
            httpClientHandler.AutomaticDecompression = DecompressionMethods.Deflate | DecompressionMethods.GZip;

            HttpClient httpClient = null;
            httpClient = new HttpClient(httpClientHandler);
            httpClient.BaseAddress = new Uri(Common.TokenBaseUrl);
            httpClient.DefaultRequestHeaders.Accept.Clear();
            httpClient.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));

            httpClient.DefaultRequestHeaders.AcceptEncoding.Clear();
            httpClient.DefaultRequestHeaders.AcceptEncoding.Add(new StringWithQualityHeaderValue("deflate"));
            httpClient.DefaultRequestHeaders.AcceptEncoding.Add(new StringWithQualityHeaderValue("gzip"));

            if (includeAuthentication)
            {
                httpClient.DefaultRequestHeaders.Authorization = Common.AuthenticationHeader;
            }
            return httpClient;
        }

        private static void TmrTimeout_Elapsed(object sender, ElapsedEventArgs e)
        {
            // Stopped so it stays quiet during the refresh; GetToken starts it again only on
            // success.
            tmrTimeout.Stop();
            GetToken();
        }


        public static User ZalogowanyUzytkownik
        {
            get { return _ZalogowanyUzytkownik; }
            set
            {
                // Writes _token directly, bypassing the Token setter, so Ready is not raised here;
                // a non-null user starts the refresh cycle.
                _ZalogowanyUzytkownik = value;
                _token = value?.Token;
                if (value != null)
                    GetToken();
            }
        }

        public static string Token
        {
            get
            {
                if (_token != null)
                {
                    // Every read counts as activity, including the header built for each
                    // authenticated request.
                    InactiveReset();
                }
                return _token;
            }
            set
            {
                // Raised before the value is stored, so handlers reading Token still get the old
                // one; it fires for null too.
                Ready?.Invoke(new EventArgs());

                _token = value;
            }

        }
    }



}
