/*
 * Looks up the caller's public IP address and location from two remote web services by sending
 * HTTP requests and pulling values out of the replies. GetIPAddress posts an empty request,
 * decodes the GB2312 reply as JSON through Parse, and GetIPAddressAreaName joins two of its
 * fields. GetIP reads a GBK page and slices out the bracketed text. Neither lookup shares state
 * with the other, and both turn failures into an empty result rather than an exception.
 */
using System;
using System.Collections;
using System.Text;
using System.IO;
using System.Net;
using Newtonsoft.Json;
using Comm.Library.Log;
using Comm.Library.FileTransfer;
namespace Comm.Library.Net
{
    ///<summary>
    ///获取IP地址相关信息
    ///</summary>
    public static class IPLocation
    {
        /// <summary>
        /// 获取IP地址物理位置
        /// </summary>
        /// <returns></returns>
        public static Hashtable GetIPAddress()
        {
            // Stays null unless the whole request and parse succeed, since the empty catch below
            // swallows every failure, including timeouts and JSON errors.
            Hashtable AddresHt = null;
            try
            {
                Uri httpURL = new Uri("http://int.dpool.sina.com.cn/iplookup/iplookup.php?format=json");
                HttpWebRequest httpReq = (HttpWebRequest)WebRequest.Create(httpURL);
                // Six seconds, in milliseconds.
                httpReq.Timeout = 6000;
                httpReq.Method = "POST";
                httpReq.Proxy = Comm.Library.FileTransfer.Proxy.WebProxy;
                httpReq.ContentType = "application/x-www-form-urlencoded";
                // The body is deliberately empty, so the declared length must be zero to match the
                // zero-byte write.
                httpReq.ContentLength = 0;
                httpReq.CookieContainer = new CookieContainer();
                using (Stream stream = httpReq.GetRequestStream())
                {
                    stream.Write(new byte[] { }, 0, 0);
                    using (HttpWebResponse res = (HttpWebResponse)httpReq.GetResponse())
                    using (StreamReader sr = new StreamReader(res.GetResponseStream(), Encoding.GetEncoding("GB2312")))
                    {
                        string strHtml = sr.ReadToEnd();
                        AddresHt = Parse<Hashtable>(strHtml);
                        sr.Close();
                        httpReq.Abort();
                        res.Close();
                    }
                }
            }
            catch { }
            return AddresHt;
        }

        public static string GetIPAddressAreaName()
        {
            Hashtable AddresHt = GetIPAddress();
            // A missing key reads as null and concatenates as empty text, so a reply with only
            // "province" = "X" yields "X-".
            if (AddresHt != null)
                return AddresHt["province"] + "-" + AddresHt["city"];
            else
                return "";
        }
        public static T Parse<T>(string jsonString)
        {
            T value = default(T);
            try
            {
                value = JsonConvert.DeserializeObject<T>(jsonString);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return value;
        }

        /// <summary>
        /// 获取本地的IP地址
        /// </summary>
        /// <returns></returns>
        public static string GetIP()
        {
            try
            {
                string strURL = "http://city.ip138.com/city0.asp";
                //创建一个HTTPWEBREQUEST对象
                WebRequest wrt = WebRequest.Create(strURL);
                string strHtml;
                using (WebResponse wrp = wrt.GetResponse())
                {
                    //从getResponseStream中接收数据给stream对象
                    System.IO.Stream stream = wrp.GetResponseStream();
                    System.IO.StreamReader sr = new System.IO.StreamReader(stream, Encoding.GetEncoding("GBK"));
                    //将读取到的结果给html
                    strHtml = sr.ReadToEnd();
                    sr.Close();//释放资源
                }
                StringBuilder Builder = new StringBuilder();
                bool beginRead = false;
                foreach (char c in strHtml)
                {
                    //如果是结束符则停止
                    if (c == ']')
                        return Builder.ToString();
                    if (beginRead)
                        Builder.Append(c);
                    //如果开始符则开块读取数据
                    if (c == '[')
                        beginRead = true;
                }
                //返回ip地址
                return Builder.ToString();
            }
            catch (Exception e)
            {
                // Failures are logged and reported as an empty string, matching
                // GetIPAddressAreaName's failure value.
                LogHelper.WriteLog("获取外网IP地址错误。", e);
                return "";
            }
        }
    }
}
