/*
 * Sends HTTP requests with HttpWebRequest and reports each outcome as a bool, with the response
 * text and an error message returned through out parameters. The public RequestForJson and
 * RequestString overloads build or take a parameter string and pass it to one of three private
 * RequestOriString variants. These variants differ in content type, in whether the parameters go
 * in the URL or the body, and in where the X-AUTH-TOKEN header value comes from. The upload
 * methods build a multipart/form-data body in a MemoryStream before writing it, UpLoadAffix posts
 * the bytes of a caller stream, and DownloadFile copies a GET response into a caller stream
 * through CopyStream. The RequestOriString variants change the process-wide ServicePointManager
 * certificate callback, and the two AllowUnsafeHeaderParsing methods read and write a non-public
 * framework setting through reflection. Failures are caught and turned into false plus msg, and
 * most catch blocks also log through LogHelper.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Net;
using System.Net.Security;
using System.Reflection;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using Comm.Library;
using Comm.Library.FileTransfer;
using WELRITEC.BaseLibrary;

namespace WELRITEC.HttpWebRequestUtils
{
    /// <summary>
    /// Static helper with no instance state; the only shared state it touches is
    /// ServicePointManager.ServerCertificateValidationCallback and the reflected header-parsing
    /// setting, both process-wide.
    /// </summary>
    public class HttpWebRequestUtils
    {
        /// <summary>
        /// Alias for RequestString with the dictionary form: a default timeout, a form-encoded body
        /// and the token read out of the parameters.
        /// </summary>
        public static bool RequestForJson(string url, Dictionary<string, string> parameterList, out string jsonString,
            out string msg)
        {
            return RequestString(url, parameterList, out jsonString, out msg);
        }


        /// <summary>
        /// Alias for the single-string RequestString overload, so the string is passed through
        /// Application.GetHttpEscape before it is posted.
        /// </summary>
        public static bool RequestForJson(string url, string parameterString, out string jsonString, out string msg)
        {
            return RequestString(url, parameterString, out jsonString, out msg);
        }


        /// <summary>
        /// A timeout of 0 is passed on, and RequestOriString turns any value of 0 or less into
        /// 100000 ms.
        /// </summary>
        public static bool RequestString(string url, Dictionary<string, string> parameterList, out string str, out string msg)
        {
            return RequestString(url, parameterList, 0, out str, out msg);
        }

        /// <summary>
        /// Joins the dictionary into key=value pairs separated by '&amp;' and posts them as a
        /// form-encoded body; timeout is in seconds. A null dictionary throws here, before any try
        /// block, so the caller gets an exception instead of false.
        /// </summary>
        public static bool RequestString(string url, Dictionary<string, string> parameterList, int timeout, out string str, out string msg)
        {
            StringBuilder sb = new StringBuilder();
            // The count is taken first so the loop can tell the last pair apart. With keys a, b
            // and c, '&' is appended after i=1 and i=2 but not after i=3, giving a=..&b=..&c=..
            // with no trailing separator.
            int length = parameterList.Keys.Count;
            int i = 0;
            // Pairs follow the dictionary's enumeration order, and an empty dictionary yields an
            // empty string and so an empty request body.
            foreach (string key in parameterList.Keys)
            {
                i++;
                sb.Append(key);
                sb.Append("=");
                // Only the value goes through Application.GetHttpEscape; the key and the '=' and
                // '&' separators are appended as they are.
                string value = Application.GetHttpEscape(parameterList[key]);
                sb.Append(value);
                if (i < length)
                {
                    sb.Append("&");
                }
            }

            return RequestOriString(url, sb.ToString(), timeout, out str, out msg);
        }

        /// <summary>
        /// Same default-timeout route as the dictionary overload, but for a parameter string the
        /// caller has already joined.
        /// </summary>
        public static bool RequestString(string url, string parameterString, out string str, out string msg)
        {
            return RequestString(url, parameterString, 0, out str, out msg);
        }


        /// <summary>
        /// Here the whole joined string, separators included, goes through
        /// Application.GetHttpEscape, not only the values as in the dictionary overload.
        /// </summary>
        public static bool RequestString(string url, string parameterString, int timeout, out string str, out string msg)
        {
            parameterString = Application.GetHttpEscape(parameterString);
            return RequestOriString(url, parameterString, timeout, out str, out msg);
        }

        /// <summary>
        /// Passes the string through Application.GetHttpEscape and routes to the variant that
        /// appends the parameters to the URL and sends accessToken as the X-AUTH-TOKEN header,
        /// using the default timeout.
        /// </summary>
        public static bool RequestString(string url, string parameterString,string accessToken,bool isOld, out string str, out string msg)
        {
            parameterString = Application.GetHttpEscape(parameterString);
            return RequestOriString(url, parameterString,accessToken,isOld, 0, out str, out msg);
        }
        /// <summary>
        /// Certificate callback used by the RequestOriString variants: a server certificate is
        /// accepted only when SslPolicyErrors reports no error at all.
        /// </summary>
        public static bool CheckValidationResult(
            object sender, X509Certificate certificate, X509Chain chain, SslPolicyErrors errors)
        {
            return errors == SslPolicyErrors.None;
        }
        /// <summary>
        /// Form-encoded POST: parameterString is the body, and the token header value is taken from
        /// an accessToken pair inside that same string. Returns true only when the reply is 200 OK
        /// and its body has been read into str.
        /// </summary>
        private static bool RequestOriString(string url, string parameterString, int timeout, out string str, out string msg)
        {
            // The caller's timeout is in seconds, while HttpWebRequest.Timeout is in milliseconds:
            // 30 becomes 30000, and 0 or a negative value becomes 100000 (100 seconds).
            timeout = timeout <= 0 ? 100000 : timeout * 1000;
            bool succeeded = false;
            msg = string.Empty;
            str = string.Empty;
            HttpWebRequest request = null;
            CookieContainer cookieContainer = new CookieContainer();

            try
            {
                // The body bytes come from Application.GetHttpEncodingBytes, and their count is
                // what ContentLength is set to below, so exactly these bytes must be written.
                byte[] encodingBytes = Application.GetHttpEncodingBytes(parameterString);
                // Removing before adding keeps a single copy of CheckValidationResult in the
                // static invocation list across repeated calls, since Delegate.Remove matches a
                // new delegate for the same static method. The callback is process-wide, so it
                // applies to every HTTPS request in the process, not only this one.
                ServicePointManager.ServerCertificateValidationCallback = (RemoteCertificateValidationCallback)Delegate.Remove(ServicePointManager.ServerCertificateValidationCallback, new RemoteCertificateValidationCallback(CheckValidationResult));
                ServicePointManager.ServerCertificateValidationCallback = (RemoteCertificateValidationCallback)Delegate.Combine(ServicePointManager.ServerCertificateValidationCallback, new RemoteCertificateValidationCallback(CheckValidationResult));
               
                // The URL is passed through Application.GetHttpEscape and then trimmed, so leading
                // or trailing spaces from the caller do not reach WebRequest.Create.
                request = (HttpWebRequest)WebRequest.Create(Application.GetHttpEscape(url).Trim());
                request.ContentType = "application/x-www-form-urlencoded;charset=utf-8";
                string token = "";
                // Scans the pairs for the first one whose name is exactly accessToken. For
                // "a=1&accessToken=xyz" the token is "xyz"; a pair with no '=' or starting with
                // '=' is skipped, and if nothing matches the token stays empty.
                var args = parameterString.Split('&');
                foreach (var i in args)
                {
                    var index = i.IndexOf("=");
                    if (index > 0)
                    {
                        if (i.Substring(0, index) == "accessToken")
                        {
                            token = i.Substring(index + 1);
                            break;
                        }
                    }
                }
                // Headers.Add(string) takes the "name:value" form, so the header is always sent,
                // with an empty value when no token was found.
                request.Headers.Add(string.Format("X-AUTH-TOKEN:{0}", token));
                request.ContentLength = encodingBytes.Length;
                request.Method = "POST";
                request.ContentLength = encodingBytes.Length;
                // Turning off Expect: 100-continue makes the body go out at once, without waiting
                // for the server's interim 100 reply.
                request.ServicePoint.Expect100Continue = false;
                request.Proxy = Proxy.WebProxy;
                request.Timeout = timeout;

                // The body must be fully written and its stream closed before GetResponse; the
                // using block closes it, and the byte count has to equal ContentLength or the
                // framework throws.
                using (Stream requestStream = request.GetRequestStream())
                {
                    requestStream.Write(encodingBytes, 0, encodingBytes.Length);
                }
                HttpWebResponse response = (HttpWebResponse)request.GetResponse();
                // GetResponse throws for 4xx and 5xx, so those land in the catch. Other non-200
                // replies, such as 201 or 204, fall through with succeeded false and msg empty.
                if (response.StatusCode == HttpStatusCode.OK)
                {
                    // Reads the reply in 256-character chunks until Read returns 0, appending each
                    // chunk; the reader uses its default encoding detection.
                    Stream responseStream = response.GetResponseStream();
                    StreamReader reader = new StreamReader(responseStream);
                    char[] buffer = new char[0x100];
                    int length = reader.Read(buffer, 0, 0x100);
                    StringBuilder builder = new StringBuilder();
                    while (length > 0)
                    {
                        builder.Append(new string(buffer, 0, length));
                        length = reader.Read(buffer, 0, 0x100);
                    }
                    str = builder.ToString();
                    response.Close();
                    reader.Close();
                    succeeded = true;
                }
            }
            catch (WebException ee)
            {
                // Any WebException, including timeouts, DNS failures and 4xx/5xx replies, ends up
                // here with the result false.
                succeeded = false;
                LogHelper.WriteLog("异常", ee);

                // ProtocolError means the server did answer, so ee.Response carries the status
                // code and description that go into msg; for other statuses only the exception
                // text is kept.
                if (ee.Status == WebExceptionStatus.ProtocolError)
                {
                    msg = string.Format("StatusCode：{0}，StatusDescription：{1}"
                        , ((HttpWebResponse)ee.Response).StatusCode, ((HttpWebResponse)ee.Response).StatusDescription);
                    Debug.Write(msg);
                }
                else
                {
                    msg = ee.Message;
                    Debug.Write(ee.Message);
                }
            }
            catch (Exception ex)
            {
                succeeded = false;
                msg = ex.Message;
                LogHelper.WriteLog("异常", ex);
                Debug.Write(ex.Message);
            }
            finally
            {
                // The finally block aborts the request on every path, after the response body has
                // already been read on success, so the connection is not left open after an error.
                if (request != null)
                {
                    request.Abort();
                }
            }
            return succeeded;
        }

        /// <summary>
        /// JSON-typed POST that appends parameterString directly to the URL and also sends the same
        /// string as the body, with accessToken as the header value. No separator is inserted, so
        /// url must already end in one, as in ".../api?" + "a=1".
        /// </summary>
        private static bool RequestOriString(string url, string parameterString,string accessToken,bool isOld, int timeout, out string str, out string msg)
        {
            // Same seconds-to-milliseconds rule: 0 or less gives 100000 ms.
            timeout = timeout <= 0 ? 100000 : timeout * 1000;
            bool succeeded = false;
            msg = string.Empty;
            str = string.Empty;
            HttpWebRequest request = null;
            CookieContainer cookieContainer = new CookieContainer();
            try
            {
                // The body is built from the same parameterString that is also placed in the URL,
                // so the server receives it twice.
                byte[] encodingBytes = Application.GetHttpEncodingBytes(parameterString);
                ServicePointManager.ServerCertificateValidationCallback = (RemoteCertificateValidationCallback)Delegate.Remove(ServicePointManager.ServerCertificateValidationCallback, new RemoteCertificateValidationCallback(CheckValidationResult));
                // Same remove-then-add step as the form-encoded variant, keeping one copy of the
                // static callback.
                ServicePointManager.ServerCertificateValidationCallback = (RemoteCertificateValidationCallback)Delegate.Combine(ServicePointManager.ServerCertificateValidationCallback, new RemoteCertificateValidationCallback(CheckValidationResult));
               
                // The concatenated URL and parameters go through Application.GetHttpEscape
                // together before being trimmed.
                request = (HttpWebRequest)WebRequest.Create(Application.GetHttpEscape(url + parameterString).Trim());

                request.ContentType = "application/json;charset=utf-8";

                // The token comes straight from the argument; no scan of parameterString is done
                // in this variant.
                request.Headers.Add(string.Format("X-AUTH-TOKEN:{0}", accessToken));
                request.ContentLength = encodingBytes.Length;
                request.Method = "POST";
                request.ContentLength = encodingBytes.Length;
                request.ServicePoint.Expect100Continue = false;
                request.Proxy = Proxy.WebProxy;
                request.Timeout = timeout;

                using (Stream requestStream = request.GetRequestStream())
                {
                    requestStream.Write(encodingBytes, 0, encodingBytes.Length);
                }
                HttpWebResponse response = (HttpWebResponse)request.GetResponse();
                // Only 200 OK counts as success; other 2xx or 3xx replies leave succeeded false
                // with an empty msg.
                if (response.StatusCode == HttpStatusCode.OK)
                {
                    Stream responseStream = response.GetResponseStream();
                    StreamReader reader = new StreamReader(responseStream);
                    char[] buffer = new char[0x100];
                    int length = reader.Read(buffer, 0, 0x100);
                    StringBuilder builder = new StringBuilder();
                    while (length > 0)
                    {
                        builder.Append(new string(buffer, 0, length));
                        length = reader.Read(buffer, 0, 0x100);
                    }
                    str = builder.ToString();
                    response.Close();
                    reader.Close();
                    succeeded = true;
                }
            }
            catch (WebException ee)
            {
                succeeded = false;
                LogHelper.WriteLog("异常", ee);

                // Same error shaping as the form-encoded variant: the status code and description
                // for protocol errors, otherwise the exception message.
                if (ee.Status == WebExceptionStatus.ProtocolError)
                {
                    msg = string.Format("StatusCode：{0}，StatusDescription：{1}"
                        , ((HttpWebResponse)ee.Response).StatusCode, ((HttpWebResponse)ee.Response).StatusDescription);
                    Debug.Write(msg);
                }
                else
                {
                    msg = ee.Message;
                    Debug.Write(ee.Message);
                }
            }

            catch (Exception ex)
            {
                succeeded = false;
                msg = ex.Message;
                LogHelper.WriteLog("异常", ex);
                Debug.Write(ex.Message);
            }
            finally
            {
                // The request is aborted in every case, as in the other variants.
                if (request != null)
                {
                    request.Abort();
                }
            }
            return succeeded;
        }


        /// <summary>
        /// Sends the parameter string as the body with accessToken as the header, using the default
        /// timeout. Unlike the other string overloads, it does not pass the parameters through
        /// Application.GetHttpEscape here.
        /// </summary>
        public static bool RequestString(string url, string parameterString,string accessToken, out string str, out string msg)
        {
            return RequestOriString(url, parameterString,accessToken, 0, out str, out msg);
        }

        /// <summary>
        /// JSON-typed POST with a plain URL: parameterString is the whole body, such as a JSON
        /// document, and accessToken is the X-AUTH-TOKEN value. The read and error handling are the
        /// same as in the other two variants.
        /// </summary>
        private static bool RequestOriString(string url, string parameterString,string accessToken, int timeout, out string str, out string msg)
        {
            // 0 or less gives the 100000 ms default; any other value is multiplied by 1000.
            timeout = timeout <= 0 ? 100000 : timeout * 1000;
            bool succeeded = false;
            msg = string.Empty;
            str = string.Empty;
            HttpWebRequest request = null;
            CookieContainer cookieContainer = new CookieContainer();
            try
            {
                // The body bytes come from Application.GetHttpEncodingBytes, and ContentLength is
                // set to their count.
                byte[] encodingBytes = Application.GetHttpEncodingBytes(parameterString);
                ServicePointManager.ServerCertificateValidationCallback = (RemoteCertificateValidationCallback)Delegate.Remove(ServicePointManager.ServerCertificateValidationCallback, new RemoteCertificateValidationCallback(CheckValidationResult));
                ServicePointManager.ServerCertificateValidationCallback = (RemoteCertificateValidationCallback)Delegate.Combine(ServicePointManager.ServerCertificateValidationCallback, new RemoteCertificateValidationCallback(CheckValidationResult));
               
                // Only the URL is escaped and trimmed here; the parameters stay out of it.
                request = (HttpWebRequest)WebRequest.Create(Application.GetHttpEscape(url).Trim());
                request.ContentType = "application/json;charset=utf-8";
                request.Headers.Add(string.Format("X-AUTH-TOKEN:{0}", accessToken));
                request.ContentLength = encodingBytes.Length;
                request.Method = "POST";
                request.ContentLength = encodingBytes.Length;
                request.ServicePoint.Expect100Continue = false;
                request.Proxy = Proxy.WebProxy;
                request.Timeout = timeout;

                using (Stream requestStream = request.GetRequestStream())
                {
                    requestStream.Write(encodingBytes, 0, encodingBytes.Length);
                }
                HttpWebResponse response = (HttpWebResponse)request.GetResponse();
                // Only a 200 reply fills str; other non-error statuses return false with msg left
                // empty.
                if (response.StatusCode == HttpStatusCode.OK)
                {
                    Stream responseStream = response.GetResponseStream();
                    StreamReader reader = new StreamReader(responseStream);
                    char[] buffer = new char[0x100];
                    int length = reader.Read(buffer, 0, 0x100);
                    StringBuilder builder = new StringBuilder();
                    while (length > 0)
                    {
                        builder.Append(new string(buffer, 0, length));
                        length = reader.Read(buffer, 0, 0x100);
                    }
                    str = builder.ToString();
                    response.Close();
                    reader.Close();
                    succeeded = true;
                }
            }
            catch (WebException ee)
            {
                succeeded = false;
                LogHelper.WriteLog("异常", ee);

                if (ee.Status == WebExceptionStatus.ProtocolError)
                {
                    msg = string.Format("StatusCode：{0}，StatusDescription：{1}"
                        , ((HttpWebResponse)ee.Response).StatusCode, ((HttpWebResponse)ee.Response).StatusDescription);
                    Debug.Write(msg);
                }
                else
                {
                    msg = ee.Message;
                    Debug.Write(ee.Message);
                }
            }

            catch (Exception ex)
            {
                succeeded = false;
                msg = ex.Message;
                LogHelper.WriteLog("异常", ex);
                Debug.Write(ex.Message);
            }
            finally
            {
                // The finally block aborts the request even after a successful read.
                if (request != null)
                {
                    request.Abort();
                }
            }
            return succeeded;
        }
        
        /// <summary>
        /// Wraps one file into a collection under the given form field name and passes it to
        /// UploadFiles along with the extra text fields.
        /// </summary>
        public static bool UploadFile(string url, string fileFormName, string file, NameValueCollection formParams, out string resultStr, out string msg)
        {
            NameValueCollection filesNv = new NameValueCollection();
            filesNv.Add(fileFormName, file);
            return UploadFiles(url, filesNv, formParams, out resultStr, out msg);

        }


        /// <summary>
        /// Uses WebClient.UploadFile, which POSTs the file as multipart/form-data, and decodes the
        /// reply bytes as UTF-8. Any exception gives false with an empty msg, and nothing is
        /// logged.
        /// </summary>
        public static bool UploadFile2(string url, string fileName, out string resultStr, out string msg)
        {
            try
            {
                WebClient client = new WebClient();
                var result = client.UploadFile(url, fileName);
                resultStr = Encoding.UTF8.GetString(result);
                msg = "";
                return true;
            }
            catch
            {
                resultStr = "";
                msg = "";
                return false;
            }

        }

        /// <summary>
        /// 上传文件
        /// </summary>
        /// <param name="url"></param>
        /// <param name="fileName"></param>
        /// <param name="resultStr"></param>
        /// <param name="msg"></param>
        /// <returns></returns>

        public static bool UploadFile(string url, string fileName, out string resultStr, out string msg)
        {
            // Multipart upload of one file under the fixed field name "file", with no other
            // fields. The full body is built in memory first so that ContentLength can be set.
            bool succeeded = false;
            HttpWebRequest request = null;

            msg = string.Empty;
            resultStr = string.Empty;
            try
            {
                // The URL is passed through Application.GetHttpEscape and trimmed before the
                // request is created.
                url = Application.GetHttpEscape(url).Trim();
                // The boundary is the current time to the millisecond. Because it contains spaces,
                // slashes and colons, it is quoted in the Content-Type header, while the body uses
                // it without quotes.
                string s = DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss:fff", DateTimeFormatInfo.InvariantInfo);
                request = (HttpWebRequest)WebRequest.Create(url);
                request.ContentType = "multipart/form-data; boundary=\"" + s + "\"";
                request.Method = "POST";
                request.Proxy = Proxy.WebProxy;

                // Redirects are not followed, so a 3xx reply leaves succeeded false.
                request.AllowAutoRedirect = false;
                // A fixed 600000 ms (10 minute) timeout is used here instead of a caller argument.
                request.Timeout = 600000; 
                request.ServicePoint.Expect100Continue = false;
                // Setting Proxy to null after the Proxy.WebProxy assignment means this request
                // connects directly, without a proxy.
                request.Proxy = null;
                Stream ms = new MemoryStream();
  
                // The part header sends only the file's name, not its directory, as the filename;
                // Path.GetFileName("C:\\d\\a.png") gives "a.png".
                byte[] partHeader = Encoding.UTF8.GetBytes("--" + s + "\r\nContent-Disposition: form-data; name=\"file\"; filename=\"" +
                    Path.GetFileName(fileName) + "\"\r\nContent-Type: application/octet-stream\r\n\r\n");
                ms.Write(partHeader, 0, partHeader.Length);
                // The file is copied in 1024-byte chunks into the MemoryStream, so memory use
                // grows with the file size. A missing file throws here and ends up in the general
                // catch.
                FileStream fileStream = new FileStream(fileName, FileMode.Open, FileAccess.Read);
                byte[] bytes = new byte[1024];
                int count;
                while ((count = fileStream.Read(bytes, 0, bytes.Length)) != 0)
                {
                    ms.Write(bytes, 0, count);
                }
                fileStream.Close();
                // The closing delimiter is the boundary with a trailing "--", which ends the
                // multipart body.
                byte[] partEnd = Encoding.UTF8.GetBytes("\r\n--" + s + "--\r\n");
                ms.Write(partEnd, 0, partEnd.Length);

                // ContentLength must be set before GetRequestStream, and it equals the whole
                // buffered body.
                request.ContentLength = ms.Length;
                Stream requestStream = request.GetRequestStream();
                // The MemoryStream has to be rewound after writing, or the Read below would copy
                // nothing.
                ms.Position = 0;
                byte[] data = new byte[ms.Length];
                ms.Read(data, 0, data.Length);
                ms.Close();
                requestStream.Write(data, 0, data.Length);
                requestStream.Close();

                HttpWebResponse response = (HttpWebResponse)request.GetResponse();
                // The body is read only on 200; any other non-error status leaves resultStr empty
                // and returns false.
                if (response.StatusCode == HttpStatusCode.OK)
                {
                    Stream responseStream = response.GetResponseStream();
                    StreamReader reader = new StreamReader(responseStream);
                    resultStr = reader.ReadToEnd();
                    reader.Close();
                    responseStream.Close();
                    succeeded = true;
                }
                response.Close();
                // Clearing request stops the finally block from aborting a request that has
                // already finished normally.
                request = null;
                response = null;
            }
            catch (WebException ee)
            {
                succeeded = false;
                LogHelper.WriteLog("异常", ee);

                // For protocol errors, msg gets the status code and description from the error
                // response; otherwise it gets the exception message.
                if (ee.Status == WebExceptionStatus.ProtocolError)
                {
                    msg = string.Format("状态码：{0}，描述：{1}"
                        , ((HttpWebResponse)ee.Response).StatusCode, ((HttpWebResponse)ee.Response).StatusDescription);
                    Debug.Write(msg);
                }
                else
                {
                    msg = ee.Message;
                    Debug.Write(ee.Message);
                }
            }
            catch (Exception exception)
            {
                succeeded = false;
                msg = exception.Message;
                LogHelper.WriteLog("异常", exception);
                Debug.Write(exception.Message);
            }
            finally
            {
                // This runs only when an exception left request set, since the success path has
                // already cleared it.
                if (request != null)
                {
                    request.Abort();
                }
            }
            return succeeded;
        }

        /// <summary>
        /// Multipart upload of any number of text fields (nvc) and files (files maps field name to
        /// local path). Text parts are written first, then each file part, then the closing
        /// boundary; the body is built in memory and then sent in one write.
        /// </summary>
        public static bool UploadFiles(string url, NameValueCollection files, NameValueCollection nvc, out string resultStr, out string msg)
        {
            bool succeeded = false;
            HttpWebRequest request = null;

            msg = string.Empty;
            resultStr = string.Empty;
            try
            {
                url = Application.GetHttpEscape(url).Trim();
                // The boundary is the current tick count in hexadecimal, which contains no
                // characters that need quoting in the header.
                string s = DateTime.Now.Ticks.ToString("x");
                request = (HttpWebRequest)WebRequest.Create(url);
                request.ContentType = "multipart/form-data; boundary=" + s;
                request.Method = "POST";
                request.Proxy = Proxy.WebProxy;
                request.Accept = "*/*";
                request.KeepAlive = true;
                // Sends the current process's default Windows credentials if the server asks for
                // authentication.
                request.Credentials = CredentialCache.DefaultCredentials;
                request.ServicePoint.Expect100Continue = false;
                // Proxy is cleared after being set, so this request also goes direct.
                request.Proxy = null;
                Stream ms = new MemoryStream();
                //file the begin boundary
                s = "--" + s;
                //param format
                string format = s + "\r\nContent-Disposition: form-data; name=\"{0}\";\r\n\r\n{1}\r\n";
                // A null nvc just skips the text fields; files, by contrast, is enumerated without
                // a null check, so a null there throws and returns false.
                if (nvc != null)
                {
                    //write the string key
                    foreach (string key in nvc.Keys)
                    {
                        // Each text part ends with CRLF, and each file template below starts with
                        // another CRLF before its boundary line.
                        string formItem = string.Format(format, key, nvc[key]);
                        byte[] bytes = Encoding.UTF8.GetBytes(formItem);
                        ms.Write(bytes, 0, bytes.Length);
                    }
                }
                //write the file data
                string formdataTemplate =
                   "\r\n" + s +
                   "\r\nContent-Disposition: form-data; name=\"{0}\";filename=\"{1}\"\r\nContent-Type:application/octet-stream\r\n\r\n";
                foreach (string fileKey in files.Keys)
                {
                    // The part's filename is only the last segment of the path, while the full
                    // path stored in files is what gets opened below.
                    string formitem = string.Format(formdataTemplate, fileKey, Path.GetFileName(files[fileKey]));
                    byte[] bytes = Encoding.UTF8.GetBytes(formitem);
                    ms.Write(bytes, 0, bytes.Length);
                    // Each file is read completely into the buffer; with several large files, all
                    // of them are held in memory at once.
                    FileStream fileStream = new FileStream(files[fileKey], FileMode.Open, FileAccess.Read);
                    byte[] bytes2 = new byte[1024];
                    int count;
                    while ((count = fileStream.Read(bytes2, 0, bytes2.Length)) != 0)
                    {
                        ms.Write(bytes2, 0, count);
                    }
                    fileStream.Close();
                }
                // The final "--" after the boundary tells the server that no more parts follow.
                byte[] endBoundaryBytes = Encoding.UTF8.GetBytes("\r\n" + s + "--\r\n");
                ms.Write(endBoundaryBytes, 0, endBoundaryBytes.Length);
                // ContentLength is taken from the finished buffer, which covers all text and file
                // parts.
                request.ContentLength = ms.Length;
                Stream requestStream = request.GetRequestStream();
                // Rewinding is required before copying the buffer into the byte array that is
                // sent.
                ms.Position = 0;
                byte[] data = new byte[ms.Length];
                ms.Read(data, 0, data.Length);
                ms.Close();
                requestStream.Write(data, 0, data.Length);
                requestStream.Close();
                HttpWebResponse response = (HttpWebResponse)request.GetResponse();
                // Only a 200 reply is read into resultStr.
                if (response.StatusCode == HttpStatusCode.OK)
                {
                    Stream responseStream = response.GetResponseStream();
                    StreamReader reader = new StreamReader(responseStream);
                    resultStr = reader.ReadToEnd();
                    reader.Close();
                    responseStream.Close();
                    succeeded = true;
                }
                response.Close();
                // As in UploadFile, clearing request on the success path keeps the finally block
                // from aborting it.
                request = null;
                response = null;
            }
            catch (WebException ee)
            {
                succeeded = false;
                LogHelper.WriteLog("异常", ee);

                // A protocol error puts the server's status code and description in msg; other
                // errors use the exception text.
                if (ee.Status == WebExceptionStatus.ProtocolError)
                {
                    msg = string.Format("状态码：{0}，描述：{1}"
                        , ((HttpWebResponse)ee.Response).StatusCode, ((HttpWebResponse)ee.Response).StatusDescription);
                    Debug.Write(msg);
                }
                else
                {
                    msg = ee.Message;
                    Debug.Write(ee.Message);
                }
            }
            catch (Exception exception)
            {
                succeeded = false;
                msg = exception.Message;
                LogHelper.WriteLog("异常", exception);
                Debug.Write(exception.Message);
            }
            finally
            {
                if (request != null)
                {
                    request.Abort();
                }
            }
            return succeeded;
        }


        #region 上传文件（为提供选择手机图片或拍摄照片服务）

        /// <summary>
        /// 上传文件
        /// </summary>
        /// <param name="url"></param>
        /// <param name="stream"></param>
        /// <param name="str"></param>
        /// <param name="msg"></param>
        /// <returns></returns>
        public static bool UpLoadAffix(string url, Stream stream, out string str, out string msg)
        {
            // Default-timeout form: 0 becomes 100000 ms in the overload below.
            return UpLoadAffix(url, stream, 0, out str, out msg);
        }

        /// <summary>
        /// Posts the remaining bytes of the caller's stream as the raw request body. There is no
        /// multipart wrapping, no certificate callback and no LogHelper logging, and the stream is
        /// left open for the caller.
        /// </summary>
        public static bool UpLoadAffix(string url, Stream stream, int timeout, out string str, out string msg)
        {
            // Seconds to milliseconds, with 0 or less giving 100000.
            timeout = timeout <= 0 ? 100000 : timeout * 1000;
            bool succeeded = false;
            msg = string.Empty;
            str = string.Empty;
            HttpWebRequest request = null;
            CookieContainer cookieContainer = new CookieContainer();

            try
            {
                // The buffer is sized from stream.Length, so the stream must support Length; one
                // that does not throws, and the call returns false.
                byte[] encodingBytes = new byte[stream.Length];
                stream.Read(encodingBytes, 0, encodingBytes.Length);
                // Unlike the other request methods, the URL is only trimmed and not passed through
                // Application.GetHttpEscape.
                request = (HttpWebRequest)WebRequest.Create(url.Trim());
                request.ContentType = "application/x-www-form-urlencoded";
                request.ContentLength = encodingBytes.Length;
                request.Method = "POST";
                request.Proxy = Proxy.WebProxy;
                request.ServicePoint.Expect100Continue = false;
                request.Timeout = timeout;

                using (Stream requestStream = request.GetRequestStream())
                {
                    requestStream.Write(encodingBytes, 0, encodingBytes.Length);
                }
                HttpWebResponse response = (HttpWebResponse)request.GetResponse();
                if (response.StatusCode == HttpStatusCode.OK)
                {
                    Stream responseStream = response.GetResponseStream();
                    // The reply is decoded explicitly as UTF-8 rather than through the reader's
                    // default detection.
                    StreamReader reader = new StreamReader(responseStream, Encoding.UTF8);
                    char[] buffer = new char[0x100];
                    int length = reader.Read(buffer, 0, 0x100);
                    StringBuilder builder = new StringBuilder();
                    while (length > 0)
                    {
                        builder.Append(new string(buffer, 0, length));
                        length = reader.Read(buffer, 0, 0x100);
                    }
                    str = builder.ToString();
                    response.Close();
                    reader.Close();
                    succeeded = true;
                }
                response.Close();
            }
            catch (WebException ee)
            {
                // This catch only sets msg and writes to Debug; nothing is sent to LogHelper.
                succeeded = false;

                if (ee.Status == WebExceptionStatus.ProtocolError)
                {
                    msg = string.Format("状态码：{0}，描述：{1}"
                        , ((HttpWebResponse)ee.Response).StatusCode, ((HttpWebResponse)ee.Response).StatusDescription);
                    Debug.Write(msg);
                }
                else
                {
                    msg = ee.Message;
                    Debug.Write(ee.Message);
                }
                // There is no finally block here, so the error response, when one exists, is
                // closed in this catch.
                if (ee.Response != null)
                {
                    ee.Response.Close();
                }
            }
            catch (Exception ex)
            {
                // General failures, such as a stream that cannot report its Length, give false and
                // the exception message.
                succeeded = false;
                msg = ex.Message;
                Debug.Write(ex.Message);
            }
            return succeeded;
        }

        #endregion
        /// <summary>
        /// Uses reflection to set the non-public useUnsafeHeaderParsing field on the framework's
        /// internal settings instance, loosening HTTP header parsing for later requests in the
        /// process. Returns true only when every lookup succeeds and the field is set. A missing
        /// type or field gives false, and only a null assembly triggers the Debug.Assert.
        /// </summary>
        public static bool SetAllowUnsafeHeaderParsing()
        {
            //取得Assembly中的Type使用实例
            Assembly assembly = Assembly.GetAssembly(typeof(System.Net.Configuration.SettingsSection));
            if (assembly != null)
            {
                //取得内部类 System.Net.Configuration.SettingsSectionInternal
                Type settingsSectionType = assembly.GetType("System.Net.Configuration.SettingsSectionInternal");
                if (settingsSectionType != null)
                {
                    //获取System.Net.Configuration.SettingsSectionInternal的静态方法 Section
                    object settingsSectionInstance = settingsSectionType.InvokeMember("Section",
                          BindingFlags.Static | BindingFlags.GetProperty | BindingFlags.NonPublic, null, null, new object[] { });
                    if (settingsSectionInstance != null)
                    {
                        //获取私有字段 System.Net.Configuration.SettingsSectionInternal.useUnsafeHeaderParsing
                        FieldInfo useUnsafeHeaderParsing = settingsSectionType.GetField("useUnsafeHeaderParsing"
                        , BindingFlags.NonPublic | BindingFlags.Instance);
                        if (useUnsafeHeaderParsing != null)
                        {
                            // The change applies to the shared settings object, so it stays in
                            // effect for the rest of the process.
                            useUnsafeHeaderParsing.SetValue(settingsSectionInstance, true);
                            return true;
                        }
                    }
                }
            }
            else
            {
                Debug.Assert(false, "Assembly.GetAssembly(typeof(System.Net.Configuration.SettingsSection)) 操作失败！");
            }
            return false;
        }



        /// <summary>
        /// Reads the same reflected useUnsafeHeaderParsing field as SetAllowUnsafeHeaderParsing. It
        /// returns false both when the setting is off and when any lookup fails, so false alone
        /// does not tell the two apart.
        /// </summary>
        public static bool GetAllowUnsafeHeaderParsing()
        {
            //取得Assembly中的Type使用实例
            Assembly assembly = Assembly.GetAssembly(typeof(System.Net.Configuration.SettingsSection));
            if (assembly != null)
            {
                //取得内部类 System.Net.Configuration.SettingsSectionInternal
                Type settingsSectionType = assembly.GetType("System.Net.Configuration.SettingsSectionInternal");
                if (settingsSectionType != null)
                {
                    //获取System.Net.Configuration.SettingsSectionInternal的静态方法 Section
                    object settingsSectionInstance = settingsSectionType.InvokeMember("Section",
                          BindingFlags.Static | BindingFlags.GetProperty | BindingFlags.NonPublic, null, null, new object[] { });
                    if (settingsSectionInstance != null)
                    {
                        //获取私有字段 System.Net.Configuration.SettingsSectionInternal.useUnsafeHeaderParsing
                        FieldInfo useUnsafeHeaderParsing = settingsSectionType.GetField("useUnsafeHeaderParsing"
                        , BindingFlags.NonPublic | BindingFlags.Instance);
                        if (useUnsafeHeaderParsing != null)
                        {
                            // The field is unboxed as bool, matching the value
                            // SetAllowUnsafeHeaderParsing writes.
                            return (bool)useUnsafeHeaderParsing.GetValue(settingsSectionInstance);
                        }
                    }
                }
            }
            else
            {
                Debug.Assert(false, "Assembly.GetAssembly(typeof(System.Net.Configuration.SettingsSection)) 操作失败！");
            }
            return false;
        }

        /// <summary>
        /// 上传文件
        /// </summary>
        /// <param name="url"></param>
        /// <param name="file"></param>
        /// <param name="timeout"></param>
        /// <param name="str"></param>
        /// <param name="msg"></param>
        /// <returns></returns>
        public static bool PostFile(string url, string file, int timeout, out string str, out string msg)
        {
            // Multipart upload of one file with three parts: a text field "fname" holding a new
            // GUID plus the file's extension, the file itself under field "photo", and a text
            // field "Upload" with "Submit Query". The timeout is in seconds, and 0 or less gives
            // 100000 ms.
            timeout = timeout <= 0 ? 100000 : timeout * 1000;
            bool succeeded = false;
            msg = string.Empty;
            str = string.Empty;
            HttpWebRequest request = null;
            CookieContainer cookieContainer = new CookieContainer();

            try
            {
                // The boundary is the tick count in hexadecimal; it gets the "--" prefix only
                // inside the body.
                string s = DateTime.Now.Ticks.ToString("x");
                request = (HttpWebRequest)WebRequest.Create(Application.GetHttpEscape(url).Trim());
                request.ContentType = "multipart/form-data; boundary=" + s;
                request.Method = "POST";
                // Unlike UploadFile and UploadFiles, Proxy.WebProxy is kept here and not cleared.
                request.Proxy = Proxy.WebProxy;
                request.Accept = "*/*";
                request.KeepAlive = true;
                request.Credentials = CredentialCache.DefaultCredentials;
                request.ServicePoint.Expect100Continue = false;
                request.Timeout = timeout;
                //写入图片数据
                Stream ms = new MemoryStream();
                // With a null or empty path no body is written at all, and the request is sent as
                // a POST with no content.
                if (!string.IsNullOrEmpty(file))
                {
                    s = "--" + s;
                    string format = s + "\r\nContent-Disposition: form-data; name=\"{0}\";\r\n\r\n{1}\r\n";
                    NameValueCollection formParams = new NameValueCollection();
                    // For "C:\\p\\img.jpg" the fname value is a GUID string followed by ".jpg",
                    // while the photo part's filename is "img.jpg".
                    formParams.Add("fname", Guid.NewGuid().ToString() + Path.GetExtension(file));
                    foreach (string key in formParams.Keys)
                    {
                        string s2 = string.Format(format, key, formParams[key]);
                        byte[] bytes = Encoding.UTF8.GetBytes(s2);
                        ms.Write(bytes, 0, bytes.Length);
                    }

                    string str3 =
                        s + "\r\nContent-Disposition: form-data; name=\"{0}\";filename=\"{1}\"\r\nContent-Type:application/octet-stream\r\n\r\n";
                    string str2 = string.Format(str3, "photo", Path.GetFileName(file));
                    byte[] buffer2 = Encoding.UTF8.GetBytes(str2);
                    ms.Write(buffer2, 0, buffer2.Length);

                    // The file is copied in 1024-byte (0x400) chunks into the MemoryStream before
                    // anything is sent.
                    FileStream stream = new FileStream(file, FileMode.Open, FileAccess.Read);
                    byte[] buffer = new byte[0x400];
                    int num = 0;
                    while ((num = stream.Read(buffer, 0, buffer.Length)) != 0)
                    {
                        ms.Write(buffer, 0, num);
                    }
                    stream.Close();
                    // Writes the "Upload" part and then the closing boundary, which ends with "--"
                    // and no trailing CRLF.
                    byte[] bytes1 = Encoding.UTF8.GetBytes("\r\n" + s + "\r\nContent-Disposition: form-data; name=\"Upload\"" +
                        "\r\n\r\nSubmit Query\r\n" + s + "--");
                    ms.Write(bytes1, 0, bytes1.Length);
                    // ContentLength must equal the buffered body and must be set before
                    // GetRequestStream is called.
                    request.ContentLength = ms.Length;

                    Stream requestStream = request.GetRequestStream();
                    // Rewinding lets the whole buffer be read back into the array that is written
                    // to the request stream.
                    ms.Position = 0L;
                    byte[] buffer5 = new byte[ms.Length];
                    ms.Read(buffer5, 0, buffer5.Length);
                    ms.Close();
                    requestStream.Write(buffer5, 0, buffer5.Length);
                    requestStream.Close();
                }
                HttpWebResponse response = (HttpWebResponse)request.GetResponse();
                // Only a 200 reply is read, in 256-character chunks, into str.
                if (response.StatusCode == HttpStatusCode.OK)
                {
                    Stream responseStream = response.GetResponseStream();
                    StreamReader reader = new StreamReader(responseStream);
                    char[] buffer6 = new char[0x100];
                    int length = reader.Read(buffer6, 0, 0x100);
                    StringBuilder builder = new StringBuilder();
                    while (length > 0)
                    {
                        builder.Append(new string(buffer6, 0, length));
                        length = reader.Read(buffer6, 0, 0x100);
                    }
                    str = builder.ToString();
                    response.Close();
                    reader.Close();
                    succeeded = true;
                }
            }
            catch (WebException ee)
            {
                succeeded = false;
                LogHelper.WriteLog("异常", ee);

                // A protocol error puts the status code and description into msg; other failures
                // keep the exception message.
                if (ee.Status == WebExceptionStatus.ProtocolError)
                {
                    msg = string.Format("状态码：{0}，描述：{1}"
                        , ((HttpWebResponse)ee.Response).StatusCode, ((HttpWebResponse)ee.Response).StatusDescription);
                    Debug.Write(msg);
                }
                else
                {
                    msg = ee.Message;
                    Debug.Write(ee.Message);
                }
            }
            catch (Exception exception)
            {
                succeeded = false;
                msg = exception.Message;
                LogHelper.WriteLog("异常", exception);
                Debug.Write(exception.Message);
            }
            finally
            {
                // The finally block aborts the request on every path, after the reply has already
                // been read on success.
                if (request != null)
                {
                    request.Abort();
                }
            }
            return succeeded;
        }



        /// <summary>
        /// 下载文件
        /// </summary>
        /// <param name="downLoadUrl"></param>
        /// <param name="stream"></param>
        public static bool DownloadFile(string downLoadUrl, ref Stream stream)
        {
            // GETs the URL and copies the reply body into the caller's stream, starting at its
            // current position, without rewinding it. A null or empty URL sets stream to null and
            // returns false; any exception is logged and returns false, and the stream may already
            // hold part of the data.
            bool result = false;
            if (!string.IsNullOrEmpty(downLoadUrl))
            {
                try
                {
                    // The URL is passed through Application.GetHttpEscape before the request is
                    // created.
                    string urlStr = Application.GetHttpEscape(downLoadUrl);
                    HttpWebRequest hwr = (HttpWebRequest)WebRequest.Create(urlStr);
                    hwr.ServicePoint.Expect100Continue = false;
                    hwr.Method = "GET";
                    hwr.Proxy = Proxy.WebProxy;
                    hwr.KeepAlive = true;
                    // Redirects are followed, so the body copied is the one from the final
                    // location.
                    hwr.AllowAutoRedirect = true;
                    // Sends a fixed Accept-Language and a browser-style User-Agent with every
                    // download.
                    hwr.Headers.Add("Accept-Language", "zh-cn");
                    hwr.UserAgent = "Mozilla/5.0 (compatible; MSIE 9.0; Windows NT 6.1; Trident/5.0; BOIE9;ZHCN)";
                    hwr.Accept = "*/*";
                    // GetResponse throws for 4xx and 5xx replies, so those go to the catch, and
                    // nothing is copied.
                    using (HttpWebResponse response = (HttpWebResponse)hwr.GetResponse())
                    {
                        Stream sourceStream = response.GetResponseStream();
                        // The caller's stream must be writable; the copy writes through to the end
                        // of the response body.
                        CopyStream(sourceStream, stream);
                        response.Close();
                    }
                    result = true;
                }
                catch (Exception ex)
                {
                    // No message is returned, so the log written here is the only record of why
                    // the download failed.
                    LogHelper.WriteLog("下载文件：", ex);
                }
                return result;
            }
            else
            {
                // On this path the caller's reference is replaced with null; on the other paths
                // the same instance is kept.
                stream = null;
                return result;
            }
        }

        /// <summary>
        /// 从源流拷贝到目标流
        /// </summary>
        /// <param name="sourceStream"></param>
        /// <param name="targetStream"></param>
        private static void CopyStream(Stream sourceStream, Stream targetStream)
        {
            // Copies in 4096-byte chunks until Read returns 0 or less, writing only the bytes
            // actually read in each pass. Neither stream is flushed or closed here.
            int BufferSize = 4096;
            byte[] buff = new byte[BufferSize];
            while (true)
            {
                int nRead = sourceStream.Read(buff, 0, buff.Length);
                if (nRead <= 0)
                    break;
                targetStream.Write(buff, 0, nRead);
            }
        }
    }
}
