using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Web;

namespace PriveDor
{
    /// <summary>
    /// 表单 POST 请求
    /// </summary>
    public static class HttpRequest
    {
        /// <summary>POST 表单数据（a=1&amp;b=2），带上 cookies，返回响应文本</summary>
        public static string CreatePostHttpResponse(string url, string parameters, CookieCollection cookies)
        {
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
            request.Method = "POST";
            request.ContentType = "application/x-www-form-urlencoded";
            if (cookies != null)
            {
                request.CookieContainer = new CookieContainer();
                request.CookieContainer.Add(cookies);
            }
            byte[] body = Encoding.UTF8.GetBytes(parameters ?? string.Empty);
            using (Stream s = request.GetRequestStream())
            {
                s.Write(body, 0, body.Length);
            }
            using (WebResponse response = request.GetResponse())
            using (StreamReader reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
            {
                return reader.ReadToEnd();
            }
        }

        /// <summary>POST 到 url 取回图片（如登录用户的头像）</summary>
        public static System.Drawing.Image CreatePostHttpResponse(string url)
        {
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
            request.Method = "POST";
            request.ContentLength = 0;
            using (WebResponse response = request.GetResponse())
            using (Stream s = response.GetResponseStream())
            using (MemoryStream ms = new MemoryStream())
            {
                s.CopyTo(ms);
                ms.Position = 0;
                return System.Drawing.Image.FromStream(ms);
            }
        }

        /// <summary>POST 各参数（URL 编码的表单）</summary>
        public static string CreatePostHttpResponse(string url, IDictionary<string, string> parameters)
        {
            string form = string.Join("&", parameters.Select(p => p.Key + "=" + HttpUtility.UrlEncode(p.Value)).ToArray());
            return CreatePostHttpResponse(url, form, null);
        }
    }
}
