// Stand-in for the bidding platform's web server: one request as the handlers see it.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Web;
using Newtonsoft.Json.Linq;

namespace PlatformServer
{
    /// <summary>
    /// The method name is the bare word of the query ("base?getTime") or else the last path segment
    /// ("base/getTime"), or a "method" parameter where one is sent ("userManagerUrl" with
    /// method=pSubmitFeedback). Parameters come from the query and from a form or JSON body.
    /// </summary>
    public class Request
    {
        public Request(HttpListenerRequest request)
        {
            HttpMethod = request.HttpMethod;
            Url = request.Url;
            Headers = request.Headers;
            RemoteAddress = request.RemoteEndPoint.Address.ToString();
            using (MemoryStream body = new MemoryStream())
            {
                request.InputStream.CopyTo(body);
                Body = body.ToArray();
            }
            string query = request.Url.Query.TrimStart('?');
            foreach (string pair in query.Split('&'))
            {
                if (pair.Length > 0 && pair.IndexOf('=') < 0 && Name == null) Name = HttpUtility.UrlDecode(pair);
            }
            if (Name == null)
            {
                string[] segments = request.Url.AbsolutePath.Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries);
                Name = segments.Length > 0 ? HttpUtility.UrlDecode(segments[segments.Length - 1]) : "";
            }
            AddForm(query);
            string contentType = request.ContentType ?? "";
            string text = Encoding.UTF8.GetString(Body);
            if (contentType.StartsWith("application/x-www-form-urlencoded", StringComparison.OrdinalIgnoreCase))
            {
                AddForm(text);
            }
            else if (contentType.StartsWith("application/json", StringComparison.OrdinalIgnoreCase) && text.TrimStart().StartsWith("{"))
            {
                foreach (JProperty property in JObject.Parse(text).Properties())
                {
                    Params[property.Name] = property.Value.Type == JTokenType.String ? (string)property.Value : property.Value.ToString(Newtonsoft.Json.Formatting.None);
                }
            }
            if (Params.ContainsKey("method")) Name = Params["method"];
        }

        public string HttpMethod { get; private set; }

        public Uri Url { get; private set; }

        public string Name { get; private set; }

        public System.Collections.Specialized.NameValueCollection Headers { get; private set; }

        public string RemoteAddress { get; private set; }

        public byte[] Body { get; private set; }

        public Dictionary<string, string> Params { get; } = new Dictionary<string, string>();

        /// <summary>
        /// A parameter's value, or "" when it was not sent.
        /// </summary>
        public string Param(string name)
        {
            string value;
            return Params.TryGetValue(name, out value) ? value : "";
        }

        /// <summary>
        /// The access token from the X-AUTH-TOKEN header or the accessToken parameter.
        /// </summary>
        public string Token
        {
            get
            {
                string header = Headers["X-AUTH-TOKEN"];
                return string.IsNullOrEmpty(header) ? Param("accessToken") : header;
            }
        }

        private void AddForm(string form)
        {
            foreach (string pair in form.Split('&'))
            {
                int index = pair.IndexOf('=');
                if (index > 0) Params[HttpUtility.UrlDecode(pair.Substring(0, index))] = HttpUtility.UrlDecode(pair.Substring(index + 1));
            }
        }
    }
}
