using System;
using System.IO;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using Comm.Library.FileTransfer;
using Comm.Library.Log;

namespace Comm.Net.HttpWebRequestV2
{
    /// <summary>
    /// 平台服务请求（表单参数串，UTF-8）。只有200应答返回true，应答文本放在str；
    /// 失败时msg为状态描述或异常信息，异常不抛出。
    /// </summary>
    public class HttpWebRequestV2
    {
        /// <summary>
        /// POST请求
        /// </summary>
        public static bool RequestString(string url, string param, out string str, out string msg)
        {
            return RequestString(url, param, "POST", out str, out msg);
        }

        /// <summary>
        /// 按指定方式请求；GET时参数串接在地址后
        /// </summary>
        public static bool RequestString(string url, string param, string method, out string str, out string msg)
        {
            str = string.Empty;
            msg = string.Empty;
            try
            {
                using (HttpWebResponse response = GetResponse(url, param, 0, method))
                {
                    if (response.StatusCode != HttpStatusCode.OK)
                    {
                        msg = response.StatusDescription;
                        return false;
                    }
                    using (StreamReader reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
                    {
                        str = reader.ReadToEnd();
                    }
                    return true;
                }
            }
            catch (WebException ex)
            {
                LogHelper.WriteLog("异常", ex);
                HttpWebResponse errorResponse = ex.Response as HttpWebResponse;
                msg = ex.Status == WebExceptionStatus.ProtocolError && errorResponse != null
                    ? string.Format("StatusCode：{0}，StatusDescription：{1}", errorResponse.StatusCode, errorResponse.StatusDescription)
                    : ex.Message;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("异常", ex);
                msg = ex.Message;
            }
            return false;
        }

        /// <summary>
        /// 请求并返回应答内容的流（已读入内存，由调用方关闭）；失败时返回null
        /// </summary>
        /// <param name="timeout">超时秒数，0为100秒</param>
        public static Stream HttpWebRequestReqStream(string url, string param, int timeout, string method)
        {
            try
            {
                using (HttpWebResponse response = GetResponse(url, param, timeout, method))
                using (Stream responseStream = response.GetResponseStream())
                {
                    MemoryStream stream = new MemoryStream();
                    responseStream.CopyTo(stream);
                    stream.Position = 0;
                    return stream;
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("异常", ex);
                return null;
            }
        }

        private static HttpWebResponse GetResponse(string url, string param, int timeout, string method)
        {
            // "json:{...}" (the callers' FormatParametersToJson) is sent as a JSON body as it is.
            bool isJson = param != null && param.StartsWith("json:");
            // A %XX escape that the caller made (a value escaped on its own) is kept as it is.
            param = isJson ? param.Substring("json:".Length) : Regex.Replace(param ?? string.Empty, "%(?![0-9A-Fa-f]{2})|[^%]+", m => Uri.EscapeUriString(m.Value)).Replace("+", "%2B");
            bool isGet = string.Equals(method, "GET", StringComparison.OrdinalIgnoreCase);
            if (isGet && param.Length > 0)
            {
                url += (url.Contains("?") ? "" : "?") + param;
            }
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url.Trim());
            request.Method = isGet ? "GET" : "POST";
            request.Proxy = Proxy.WebProxy;
            request.Timeout = timeout <= 0 ? 100000 : timeout * 1000;
            request.ServicePoint.Expect100Continue = false;
            request.Headers.Add("X-AUTH-TOKEN", GetToken(param));
            if (!isGet)
            {
                byte[] body = Encoding.UTF8.GetBytes(param);
                request.ContentType = isJson ? "application/json;charset=utf-8" : "application/x-www-form-urlencoded;charset=utf-8";
                request.ContentLength = body.Length;
                using (Stream requestStream = request.GetRequestStream())
                {
                    requestStream.Write(body, 0, body.Length);
                }
            }
            try
            {
                return (HttpWebResponse)request.GetResponse();
            }
            catch
            {
                // A request that fails, or whose thread is aborted while it waits (a page stops its
                // loader for a newer one), gives its connection back: a host has two.
                request.Abort();
                throw;
            }
        }

        /// <summary>
        /// 参数串中第一个accessToken的值，没有时为空串
        /// </summary>
        private static string GetToken(string param)
        {
            foreach (string pair in param.Split('&'))
            {
                if (pair.StartsWith("accessToken="))
                {
                    return pair.Substring("accessToken=".Length);
                }
            }
            return string.Empty;
        }
    }
}
