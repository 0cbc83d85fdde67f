/*
 * JSON formatter that also accepts text/html, so requests whose Accept header asks for HTML, as
 * browsers send, get indented JSON.
 */
namespace LoginManagerWebServer
{
    using System;
    using Newtonsoft.Json;
    using System.Net.Http.Headers;
    using System.Net.Http.Formatting;

    public class BrowserJsonFormatter : JsonMediaTypeFormatter
    {
        public BrowserJsonFormatter()
        {
            this.SupportedMediaTypes.Add(new MediaTypeHeaderValue("text/html"));
            this.SerializerSettings.Formatting = Formatting.Indented;
        }

        public override void SetDefaultContentHeaders(Type type, HttpContentHeaders headers, string mediaType)
        {
            base.SetDefaultContentHeaders(type, headers, mediaType);
            // Negotiation may have picked text/html, so the header is replaced to label the body
            // as application/json.
            headers.ContentType = new MediaTypeHeaderValue("application/json");
        }
    }
}
