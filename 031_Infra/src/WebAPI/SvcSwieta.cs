/*
 * Fetches the holidays for one year from the web API's holiday service with a GET request. The
 * client is built the same way as in SvcBialaKsiega, Bearer header included, and is disposed after
 * the call.
 */
using System.Net.Http;
using System;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Infra.WebAPI.Model;

namespace Infra.WebAPI
{
    public class SvcSwieta
    {
        static Uri HTTPWebApiBaseAddress
        {
            get
            {
                return new Uri(Common.WebAPIBaseUrl);
            }
        }

        static HttpClient GetHttpClient()
        {
            HttpClientHandler Handler = new HttpClientHandler { AutomaticDecompression = System.Net.DecompressionMethods.Deflate | System.Net.DecompressionMethods.GZip };
            HttpClient client = new HttpClient(Handler);
            client.BaseAddress = HTTPWebApiBaseAddress;
            client.DefaultRequestHeaders.Accept.Clear();
            client.DefaultRequestHeaders.Accept.Add(new System.Net.Http.Headers.MediaTypeWithQualityHeaderValue("application/json"));
            client.DefaultRequestHeaders.AcceptEncoding.Clear();
            client.DefaultRequestHeaders.AcceptEncoding.Add(new System.Net.Http.Headers.StringWithQualityHeaderValue("deflate"));
            client.DefaultRequestHeaders.AcceptEncoding.Add(new System.Net.Http.Headers.StringWithQualityHeaderValue("gzip"));
            client.DefaultRequestHeaders.Authorization = Autoryzacja.Common.AuthenticationHeader;
            return client;
        }
        public static async Task<Swieto[]> AsyncDajSwieta(int rok)
        {
            var client = GetHttpClient();
            try
            {
                // The year fills the last path segment of the request URL.
                System.Net.Http.HttpResponseMessage response = await client.GetAsync(string.Format("/api/SvcSwieta/Swieta/{0}", rok)).ConfigureAwait(false);
                if (response.IsSuccessStatusCode)
                {
                    return JsonConvert.DeserializeObject<Swieto[]>(await response.Content.ReadAsStringAsync().ConfigureAwait(false));
                }
            }
            catch { }
            finally
            {
                client.CancelPendingRequests();
                client.Dispose();
            }
            // A non-success status or any exception yields an empty array, never null, so callers
            // can iterate the result without a null check.
            return new Swieto[0];
        }
    }
}
