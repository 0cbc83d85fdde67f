/*
 * Holds the base addresses shared by the web API classes and builds HttpClient instances for them.
 * Each factory call creates a new handler and client with automatic gzip and deflate
 * decompression, a JSON Accept header and matching Accept-Encoding values. The two factories
 * differ only in base address. The caller owns the returned client and must dispose it, as
 * WebAPICommonClient does.
 */
using System;
using System.Net.Http;
using System.Net.Http.Headers;
namespace Infra.WebAPI
{
    public class Common
    {
        public static readonly string WebAPIBaseUrl = "https://webapi.example/";
        public static readonly string ERPServiceBaseUrl = "https://mail.example:8443/";
        public static readonly int BialaKsiegaDniHistorii = 90;

        static Uri WebApiBaseAddress{
            get
            {
                return new Uri(WebAPIBaseUrl);
            }
        }

        static Uri ERPBaseAddress
        {
            get
            {
                return new Uri(ERPServiceBaseUrl);
            }
        }
        public static HttpClient GetWebApiHttpClient()
        {
            HttpClientHandler Handler = new HttpClientHandler { AutomaticDecompression = System.Net.DecompressionMethods.Deflate | System.Net.DecompressionMethods.GZip };
            HttpClient client = new HttpClient(Handler);
            client.BaseAddress = WebApiBaseAddress;
            // Clearing first leaves the client with only the header values added below.
            client.DefaultRequestHeaders.Accept.Clear();
            client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
            client.DefaultRequestHeaders.AcceptEncoding.Clear();
            client.DefaultRequestHeaders.AcceptEncoding.Add(new StringWithQualityHeaderValue("deflate"));
            client.DefaultRequestHeaders.AcceptEncoding.Add(new StringWithQualityHeaderValue("gzip"));
            return client;
        }
        /// <summary>
        /// WebAPICommonClient.GetResultPOST uses this factory for its CommonServer posts.
        /// </summary>
        public static HttpClient GetERPHttpClient()
        {
            HttpClientHandler Handler = new HttpClientHandler { AutomaticDecompression = System.Net.DecompressionMethods.Deflate | System.Net.DecompressionMethods.GZip };
            HttpClient client = new HttpClient(Handler);
            client.BaseAddress = ERPBaseAddress;
            client.DefaultRequestHeaders.Accept.Clear();
            client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
            client.DefaultRequestHeaders.AcceptEncoding.Clear();
            client.DefaultRequestHeaders.AcceptEncoding.Add(new StringWithQualityHeaderValue("deflate"));
            client.DefaultRequestHeaders.AcceptEncoding.Add(new StringWithQualityHeaderValue("gzip"));
            return client;
        }

        /// <summary>
        /// Builds a fresh Bearer header from the current token on each read, so a renewed token is
        /// picked up.
        /// </summary>
        static AuthenticationHeaderValue AuthenticationHeader
        {
            get 
            {
                return new AuthenticationHeaderValue("Bearer", Autoryzacja.TokenService.Token);
            }
        }
    }
}
