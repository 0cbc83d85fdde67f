/*
 * Calls the web API's account-check service for one query or for a batch. Each call builds its own
 * client with JSON headers, compression and a Bearer header taken from Autoryzacja.Common. It
 * posts the query as JSON and reads the reply as BialaKsiegaResult. Failures are not reported to
 * the caller: a non-success status or any exception ends in null, and the finally block disposes
 * the client.
 */
using Infra.FrameworkExtensions.HttpClientExtensions;
using Infra.WebAPI.Model;
using Newtonsoft.Json;
using System;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;

namespace Infra.WebAPI
{
    public class SvcBialaKsiega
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
            client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
            client.DefaultRequestHeaders.AcceptEncoding.Clear();
            client.DefaultRequestHeaders.AcceptEncoding.Add(new StringWithQualityHeaderValue("deflate"));
            client.DefaultRequestHeaders.AcceptEncoding.Add(new StringWithQualityHeaderValue("gzip"));
            // The header is read once here, so the token current when the client is created serves
            // the whole call.
            client.DefaultRequestHeaders.Authorization = Autoryzacja.Common.AuthenticationHeader;
            return client;
        }

        public static async Task<BialaKsiegaResult> AsyncSprawdzKonto(BialaKsiegaQuery query)
        {
            var client = GetHttpClient();
            try
            {
                var response = await client.PostAsJsonAsync("/api/SvcBialaKsiega/SprawdzKonto", query).ConfigureAwait(false);
                if (response.IsSuccessStatusCode)
                {
                    // Only this path returns a result; every other path falls through to return
                    // null.
                    return await response.Content.ReadAsJsonAsync<BialaKsiegaResult>().ConfigureAwait(false);
                }
            }
            catch { }
            finally 
            {
                client.CancelPendingRequests();
                client.Dispose();
            }
            return null;
        }

        /// <summary>
        /// The reply array is returned as the service sends it; nothing here checks that it matches
        /// the queries one for one.
        /// </summary>
        public static async Task<BialaKsiegaResult[]> AsyncSprawdzKonta(BialaKsiegaQuery[] queries)
        {
            var client = GetHttpClient();
            try
            {
                var response = await client.PostAsJsonAsync("/api/SvcBialaKsiega/SprawdzKonta", queries).ConfigureAwait(false);
                if (response.IsSuccessStatusCode)
                {
                    return await response.Content.ReadAsJsonAsync<BialaKsiegaResult[]>().ConfigureAwait(false);
                }
            }
            catch { }
            finally
            {
                client.CancelPendingRequests();
                client.Dispose();
            }
            return null;
        }


    }
}
