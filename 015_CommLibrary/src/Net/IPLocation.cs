/*
 * Looks up the machine's public IP address and its location through two HTTP services.
 * GetIPAddress posts an empty request to a JSON lookup endpoint, decodes the reply as GB2312, and
 * turns it into a Hashtable through Parse, returning null on any failure. GetIPAddressAreaName
 * builds a "province-city" string from that table, or returns an empty string. GetIP downloads a
 * GBK-encoded HTML page and returns the text between the first '[' and the next ']', logging
 * errors and returning an empty string.
 */
using System;
using System.Text;
using System.Collections;
using System.Net;

namespace Comm.Library.Net
{
    /// <summary>
    /// 从新浪api获得位置信息
    /// </summary>
    public static class IPLocation
    {
        /// <summary>
        /// 根据IP返回位置信息，使用新浪公开Api,不需要AppKey
        /// </summary>
        /// <returns></returns>
        public static Hashtable  GetIPAddress()
        {
            // Stays null if any step below throws, because the catch swallows every exception.
            Hashtable jsonResult = null;

            try
            {
                //新浪服务 http://int.dpool.sina.com.cn/iplookup/iplookup.php?format=json
                Uri uri = new Uri("http://int.dpool.sina.com.cn/iplookup/iplookup.php?format=json");

                HttpWebRequest webRequest = (HttpWebRequest)WebRequest.Create(uri);
                // Six seconds, given in milliseconds.
                webRequest.Timeout = 6000;
                webRequest.Method = "POST";
                // The request goes out through the proxy held by Proxy.WebProxy.
                webRequest.Proxy = FileTransfer.Proxy.WebProxy;
                webRequest.ContentType = "application/x-www-form-urlencoded";
                // The POST has no body, so the zero-length write below matches a ContentLength of
                // 0.
                webRequest.ContentLength = 0;
                webRequest.CookieContainer = new CookieContainer();
                using (System.IO.Stream requestStream = webRequest.GetRequestStream())
                    requestStream.Write(new byte[0], 0, 0);
                
                using (HttpWebResponse webResponse= (HttpWebResponse)webRequest.GetResponse())
                using (System.IO.StreamReader readstream = new System.IO.StreamReader(webResponse.GetResponseStream(), Encoding.GetEncoding("GB2312")))
                {
                    string jsonData = readstream.ReadToEnd();
                    // Each top-level JSON property becomes a Hashtable entry. A parse error
                    // rethrown by Parse lands in the outer catch and leaves the result null.
                    jsonResult = Parse<Hashtable>(jsonData);//参照json.net 
                    //关闭流
                    readstream.Close();
                    webRequest.Abort();
                    webResponse.Close();
                }
            }
            catch 
            {
            }
            return jsonResult;
        }

        /// <summary>
        /// 获取地区类  Like XX-XX
        /// </summary>
        /// <returns></returns>
        public static string GetIPAddressAreaName()
        {
            // A null table means the lookup failed. A missing key reads as null and concatenates
            // as empty, so a reply that holds only city "X" gives "-X".
            Hashtable t = Comm.Library.Net.IPLocation.GetIPAddress();
            if (t != null)
                return t["province"] + "-" + t["city"];
            else
                return "";
        }

        /// <summary>
        /// json.net 解析 
        /// </summary>
        /// <param name="jsonString"></param>
        /// <returns></returns>
        public static  T Parse<T>(string jsonString)
        {
            T objResult = default(T);
            try
            {
                // Deserialization errors reach the caller through the rethrow below.
                objResult = Newtonsoft.Json.JsonConvert.DeserializeObject<T>(jsonString);
            }
            catch(Exception e)
            {
                throw e;
            }
            return objResult;
        }

        /// <summary>
        /// 获取ip地址
        /// </summary>
        /// <returns></returns>
        public static string GetIP()
        {
            try
            {
                //IP138
                //html 格式，IP地址位于[]之中
                string url = "http://city.ip138.com/city0.asp";
                System.Net.WebRequest request = System.Net.WebRequest.Create(url);
                string s;
                using (System.Net.WebResponse response = request.GetResponse())
                {
                    System.IO.Stream sm = response.GetResponseStream();
                    //?注意 编码问题
                    System.IO.StreamReader reader = new System.IO.StreamReader(sm, Encoding.GetEncoding("GBK"));
                    s = reader.ReadToEnd();
                    reader.Close();
                }
                StringBuilder sb = new StringBuilder();
                bool isFlag = false;
                foreach (char c in s)
                {
                    // The ']' test runs before appending and the '[' test after it, so neither
                    // bracket enters the result. A ']' seen before any '[' returns an empty
                    // string.
                    if (c == ']')
                        return sb.ToString();
                    if (isFlag)
                        sb.Append(c);
                    if (c == '[')
                        isFlag = true;
                }
                // Reached when no ']' follows: returns everything after the first '[', or an empty
                // string if no '[' appeared.
                return sb.ToString();
            }
            catch (Exception e)
            {
                // Any network, decoding or reading error is logged and turned into an empty
                // string.
                LogHelper.WriteLog("获取外网IP地址错误。", e);
                return "";
            }
        }
    }

}
