// Stand-in for the bidding platform's web server: what a handler answers.
using System.Collections.Specialized;
using System.Text;
using Newtonsoft.Json.Linq;

namespace PlatformServer
{
    /// <summary>
    /// Service replies use the platform's envelope {"header":{"ret","msg","size"},"data":...}:
    /// ret "0" is success, "1000" an expired log-in, anything else a failure with its reason in msg.
    /// </summary>
    public class Reply
    {
        public int StatusCode { get; set; } = 200;

        public string ContentType { get; set; } = "application/json;charset=utf-8";

        public NameValueCollection Headers { get; } = new NameValueCollection();

        public byte[] Body { get; set; } = new byte[0];

        public static Reply Ok(JToken data)
        {
            JArray list = data as JArray;
            return Envelope("0", "", list == null ? "" : list.Count.ToString(), data);
        }

        public static Reply Fail(string ret, string msg)
        {
            return Envelope(ret, msg, "", null);
        }

        public static Reply Envelope(string ret, string msg, string size, JToken data)
        {
            JObject envelope = new JObject
            {
                ["header"] = new JObject { ["ret"] = ret, ["msg"] = msg, ["size"] = size },
                ["data"] = data
            };
            return new Reply { Body = Encoding.UTF8.GetBytes(envelope.ToString(Newtonsoft.Json.Formatting.None)) };
        }
    }
}
