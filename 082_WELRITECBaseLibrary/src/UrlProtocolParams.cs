/*
 * Parses a custom-scheme link, passed as the first command-line argument, into key/value pairs.
 * Three parsers each accept one of three prefixes. Each strips its prefix, drops one trailing
 * slash and Base64-decodes a body marked "X64". It then splits the body on '&' and '=' and writes
 * the pairs into one shared, lazily created instance reached through Params. That instance is
 * never cleared, so pairs from earlier calls stay until a later call overwrites the same key.
 * ParseUrlProtocolParamDict runs the same steps for the gxtbm prefix but fills and returns a new
 * dictionary instead.
 */
using Comm.Library;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization.Json;
using Comm.Library.Security;

namespace WELRITEC.BaseLibrary
{
    /// <summary>
    /// Inherits Dictionary so callers read parsed pairs straight off the shared instance, as in
    /// Params["type"]. Keys use the default comparer, which is case-sensitive.
    /// </summary>
    public class UrlProtocolParams : System.Collections.Generic.Dictionary<string, string>
    {
        /// <summary>
        /// Each prefix selects its parsers: gxtbm for ParseUrlProtocolParams and
        /// ParseUrlProtocolParamDict, gxtam for ParseBulletinUrlProtocolParams, and gxtnm for
        /// ParseNoticeUrlProtocolParams.
        /// </summary>
        private const string bmurlProPrefix = @"gxtbm://";//报名页协议前缀串
        private const string amurlProPrefix = @"gxtam://";//查询页协议前缀串
        private const string nmurlProPrefix = @"gxtnm://";//缴费入口类型协议

        private static UrlProtocolParams instance;

        private static readonly object lockObj = new object();
        public static UrlProtocolParams Params
        {
            get
            {
                // Taking the lock before the null check makes concurrent first reads share one
                // instance instead of each creating its own.
                lock (lockObj)
                {
                    if (instance == null)
                    {
                        instance = new UrlProtocolParams();
                    }
                }
                return instance;
            }
        }


        /// <summary>
        /// 报代码名参数  index="type" value="BM"<br/>
        /// 安监局参数  index="type" value="CX"<br/>
        /// 交通执法缴费前缀：gxtnm://paygate={0}&amp;paysystem={1}&amp;code={2}&amp;id={3}&amp;cardid={3}
        /// paygate--地市标志
        /// paysystem--业务系统类型
        /// code--业务类型代码  (必填)
        /// id--缴费对象序列号(可能为一个多个，用：分离)  (可能为空)
        /// cardid--身份证  (可能为空)
        /// </summary>
        /// <param name="args"></param>
        public static bool ParseUrlProtocolParams(string[] args)
        {
            bool isflag = false;

            // args must not be null, because its Length is read outside the try. An empty array
            // returns false without touching Params.
            if (args.Length >= 1)
            {
                try
                {
                    string urlPraS = args[0];
                    // The prefix must match case-sensitively at the very start. A null args[0]
                    // throws here, and the catch then reports false.
                    if (!urlPraS.StartsWith(bmurlProPrefix))
                    {
                        return false;
                    }
                    else
                    {
                        // Replace removes every occurrence of the prefix, not only the leading
                        // one, so the prefix is also deleted wherever it repeats inside a value.
                        urlPraS = urlPraS.Replace(bmurlProPrefix, "");
                        if (urlPraS.Length > 0)
                        {
                            if (urlPraS[urlPraS.Length - 1].ToString().Equals("/"))
                                urlPraS = urlPraS.Remove(urlPraS.Length - 1, 1);

                            // "X64" in any letter case marks a Base64 body. The three marker
                            // characters are cut off before decoding, and any exception from the
                            // decoder lands in the catch below.
                            if (urlPraS.StartsWith("X64", StringComparison.OrdinalIgnoreCase))
                            {
                                urlPraS = urlPraS.Substring(3);
                                urlPraS = EncodingBase64.DecodeBase64("utf-8", urlPraS);
                            }

                            string[] arrs = urlPraS.Split('&');
                            foreach (string item in arrs)
                            {
                                // The first '=' splits each pair, so a value may itself contain
                                // '='. Items with no '=', or with an empty key (index -1 or 0),
                                // are skipped. For "a=1&b=x=y&=z&c", only a→1 and b→x=y are
                                // stored.
                                int index = item.IndexOf("=");
                                if (index > 0)
                                {
                                    string key = item.Substring(0, index);
                                    string value = item.Substring(index + 1);
                                    // The indexer overwrites a key already present, whether it was
                                    // set earlier in this string or by a previous call.
                                    Params[key] = value;
                                }
                            }
                        }
                        isflag = true;
                    }
                }
                catch (Exception ex)
                {
                    // A failure in the steps above is only logged. Pairs stored before the failure
                    // remain in Params.
                    LogHelper.WriteLog("异常", ex);
                    isflag = false;
                }
            }
            return isflag;
        }

        /// <summary>
        /// 解析报名区分是否进入缴费页面的链接
        /// 缴费入口类型协议
        /// </summary>
        /// <param name="args"></param>
        public static bool ParseBulletinUrlProtocolParams(string[] args)
        {
            bool isflag = false;

            if (args.Length >= 1)
            {
                try
                {
                    string urlPraS = args[0];
                    // Runs the same steps as ParseUrlProtocolParams, but for the gxtam prefix. It
                    // writes into the same shared Params, so its keys mix with those of the other
                    // parsers and can overwrite them.
                    if (!urlPraS.StartsWith(amurlProPrefix))
                    {
                        return false;
                    }
                    else
                    {
                        urlPraS = urlPraS.Replace(amurlProPrefix, "");
                        if (urlPraS.Length > 0)
                        {
                            if (urlPraS[urlPraS.Length - 1].ToString().Equals("/"))
                                urlPraS = urlPraS.Remove(urlPraS.Length - 1, 1);

                            if (urlPraS.StartsWith("X64", StringComparison.OrdinalIgnoreCase))
                            {
                                urlPraS = urlPraS.Substring(3);
                                urlPraS = EncodingBase64.DecodeBase64("utf-8", urlPraS);
                            }

                            string[] arrs = urlPraS.Split('&');
                            foreach (string item in arrs)
                            {
                                int index = item.IndexOf("=");
                                if (index > 0)
                                {
                                    string key = item.Substring(0, index);
                                    string value = item.Substring(index + 1);
                                    Params[key] = value;
                                }
                            }
                        }
                        isflag = true;
                    }
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog("异常", ex);
                    isflag = false;
                }
            }

            return isflag;
        }

        /// <summary>
        /// 解析通知网站缴费笔笔通知标志--通知中心
        /// 缴费入口类型协议
        /// </summary>
        /// <param name="args"></param>
        public static bool ParseNoticeUrlProtocolParams(string[] args)
        {
            bool isflag = false;

            if (args.Length >= 1)
            {
                try
                {
                    string urlPraS = args[0];
                    // Runs the same steps for the gxtnm prefix, again into the shared Params. A
                    // value such as a ':'-separated list stays one string, since the body is only
                    // split on '&' and '='.
                    if (!urlPraS.StartsWith(nmurlProPrefix))
                    {
                        return false;
                    }
                    else
                    {
                        urlPraS = urlPraS.Replace(nmurlProPrefix, "");
                        if (urlPraS.Length > 0)
                        {
                            if (urlPraS[urlPraS.Length - 1].ToString().Equals("/"))
                                urlPraS = urlPraS.Remove(urlPraS.Length - 1, 1);

                            if (urlPraS.StartsWith("X64", StringComparison.OrdinalIgnoreCase))
                            {
                                urlPraS = urlPraS.Substring(3);
                                urlPraS = EncodingBase64.DecodeBase64("utf-8", urlPraS);
                            }

                            string[] arrs = urlPraS.Split('&');
                            foreach (string item in arrs)
                            {
                                int index = item.IndexOf("=");
                                if (index > 0)
                                {
                                    string key = item.Substring(0, index);
                                    string value = item.Substring(index + 1);
                                    Params[key] = value;
                                }
                            }
                        }
                        isflag = true;
                    }
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog("异常", ex);
                    isflag = false;
                }
            }

            return isflag;
        }


        /// <summary>
        /// Unlike the other parsers, this one leaves Params untouched and returns a dictionary
        /// rather than a flag. The dictionary is empty for no argument or a non-gxtbm link;
        /// otherwise it holds the pairs read before any failure.
        /// </summary>
        public static Dictionary<string, string> ParseUrlProtocolParamDict(string[] args)
        {
            Dictionary<string, string> urlParams = new Dictionary<string, string>();
            if (args.Length >= 1)
            {
                try
                {
                    string urlPraS = args[0];
                    if (!urlPraS.StartsWith(bmurlProPrefix))
                    {
                        return urlParams;
                    }
                    else
                    {
                        urlPraS = urlPraS.Replace(bmurlProPrefix, "");
                        if (urlPraS.Length > 0)
                        {
                            if (urlPraS[urlPraS.Length - 1].ToString().Equals("/"))
                                urlPraS = urlPraS.Remove(urlPraS.Length - 1, 1);

                            if (urlPraS.StartsWith("X64", StringComparison.OrdinalIgnoreCase))
                            {
                                urlPraS = urlPraS.Substring(3);
                                urlPraS = EncodingBase64.DecodeBase64("utf-8", urlPraS);
                            }


                            string[] arrs = urlPraS.Split('&');
                            foreach (string item in arrs)
                            {
                                int index = item.IndexOf("=");
                                if (index > 0)
                                {
                                    string key = item.Substring(0, index);
                                    string value = item.Substring(index + 1);
                                    // Add throws on a repeated key, unlike the indexer used by the
                                    // other parsers. For "a=1&a=2", the catch logs the exception
                                    // and the result holds only a→1.
                                    urlParams.Add(key, value);
                                }
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog("异常", ex);
                }
            }
            return urlParams;
        }
    }
}
