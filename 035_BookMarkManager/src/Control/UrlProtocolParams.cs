namespace BookMarkManager.Control
{
    using BookMarkManager;
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;

    /// <summary>
    /// 解析无报价软件中解析URL协议中的参数
    /// </summary>
    public class UrlProtocolParams : Dictionary<string, string>
    {
        private const string bmurlProPrefix = "welritecVar://";
        private static readonly object lockObj = new object();
        private static UrlProtocolParams instance;

        /// <summary>
        /// 从无报价软件中调用他的api接口需要在调用协议中后面添加参数，格式"name=结果&amp;tender_id=112233&amp;bidder_id=22244444&amp;package_id=5555555"
        /// </summary>
        /// <param name="args"></param>
        /// <returns></returns>
        public static bool ParseUrlProtocolParams(string args)
        {
            bool flag = false;
            // Cleared first so a rejected or failed call leaves no pairs from an earlier URL; on
            // an exception, pairs added before it stay.
            Params.Clear();
            try
            {
                string url = args;
                if (!url.StartsWith(bmurlProPrefix))
                {
                    return false;
                }
                url = url.Replace(bmurlProPrefix, "");
                if (url.Length >= 1)
                {
                    // Only one trailing slash is dropped.
                    if (url[url.Length - 1].ToString().Equals("/"))
                        url = url.Remove(url.Length - 1, 1);
                    if (url.StartsWith("X64", StringComparison.OrdinalIgnoreCase))
                    {
                        url = url.Substring(3);
                        // Bad Base64 decodes to an empty string, which yields no pairs yet still
                        // returns true.
                        url = EncodingBase64.DecodeBase64("utf-8", url);
                    }
                    foreach (string pair in url.Split(new char[] {'&'}))
                    {
                        int index = pair.IndexOf("=");
                        // The split is at the first '=', so values may contain '='; pairs without
                        // '=' or with an empty key are skipped. Example: "name=a&tender_id=1/"
                        // gives name to a and tender_id to 1.
                        if (index > 0)
                        {
                            string key = pair.Substring(0, index);
                            string item = pair.Substring(index + 1);
                            // A repeated key makes Add throw, which the catch turns into false.
                            Params.Add(key, item);
                        }
                    }
                }
                flag = true;
            }
            catch (Exception exception)
            {
                Trace.WriteLine("异常" + exception.Message);
                flag = false;
            }
            return flag;
        }

        /// <summary>
        /// 解析无报价软件是传来的字符串
        /// 注意：地址编码已默认设置为utf-8
        /// </summary>
        /// <param name="args"></param>
        /// <returns></returns>
        public static Dictionary<string, string> ParseUrlProtocolParamDict(string[] args)
        {
            Dictionary<string, string> listStr = new Dictionary<string, string>();
            // 无法解析
            if (args.Length < 1) { return listStr; }

            try
            {
                // Only the first argument is read; a null args array throws at the Length check
                // above, outside the try.
                string url = args[0];
                if (!url.StartsWith(bmurlProPrefix))
                {
                    return listStr;
                }
                url = url.Replace(bmurlProPrefix, "");
                if (url.Length >= 1)
                {
                    if (url[url.Length - 1].ToString().Equals("/"))
                        url = url.Remove(url.Length - 1, 1);
                    if (url.StartsWith("X64", StringComparison.OrdinalIgnoreCase))
                    {
                        url = url.Substring(3);
                        url = EncodingBase64.DecodeBase64("utf-8", url);
                    }
                    foreach (string pair in url.Split(new char[] {'&'}))
                    {
                        int index = pair.IndexOf("=");
                        if (index > 0)
                        {
                            string key = pair.Substring(0, index);
                            string item = pair.Substring(index + 1);
                            // A repeated key throws here, and the catch returns the pairs
                            // collected so far.
                            listStr.Add(key, item);
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                Trace.WriteLine("异常" + exception.Message);
            }
            return listStr;
        }

        /// <summary>
        /// 单例设计模式
        /// </summary>
        public static UrlProtocolParams Params
        {
            get
            {
                // The lock makes concurrent first reads create a single instance.
                lock (UrlProtocolParams.lockObj)
                {
                    if (UrlProtocolParams.instance == null)
                    {
                        UrlProtocolParams.instance = new UrlProtocolParams();
                    }
                }
                return UrlProtocolParams.instance;
            }
        }
    }
}
