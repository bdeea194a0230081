using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Net;
using System.Runtime.Caching;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using Newtonsoft.Json;

namespace Pridevio.Utils
{
    /// <summary>
    /// 接口返回的 JSON：{"code":..,"message":..,"data":..}
    /// </summary>
    public class JsonData<T>
    {
        [JsonProperty("code")]
        public string Code { get; set; }

        [JsonProperty("message")]
        public string Message { get; set; }

        [JsonProperty("data")]
        public T Data { get; set; }

        [JsonProperty("result")]
        public object Result { get; set; }
    }

    /// <summary>
    /// JSON 序列化（Newtonsoft.Json）
    /// </summary>
    public static class JsonUtil
    {
        public static string Serialize(object obj)
        {
            return JsonConvert.SerializeObject(obj);
        }

        public static T Deserialize<T>(string json)
        {
            return JsonConvert.DeserializeObject<T>(json);
        }

        public static Dictionary<string, T> DeserializeDict<T>(string json)
        {
            return JsonConvert.DeserializeObject<Dictionary<string, T>>(json);
        }

        /// <summary>服务端的返回数据 {"code","message","data"}</summary>
        public static JsonData<T> DeserializeJson<T>(string json)
        {
            return JsonConvert.DeserializeObject<JsonData<T>>(json);
        }
    }

    /// <summary>
    /// 进程内缓存：数值型有效期为小时
    /// </summary>
    public static class CacheUtil
    {
        private static readonly MemoryCache cache = new MemoryCache("Pridevio");

        public static object Get(string key)
        {
            return cache.Get(key);
        }

        public static void Set(string key, object value, int hours)
        {
            Set(key, value, TimeSpan.FromHours(hours));
        }

        public static void Set(string key, object value, TimeSpan expire)
        {
            if (value == null)
            {
                Remove(key);
                return;
            }
            cache.Set(key, value, DateTimeOffset.Now.Add(expire));
        }

        public static void Remove(string key)
        {
            cache.Remove(key);
        }
    }

    /// <summary>
    /// HTTP 请求
    /// </summary>
    public static class HttpUtil
    {
        /// <summary>POST 数据（JSON 或表单），返回响应文本；timeout 为毫秒，0 为默认</summary>
        public static string HttpPost(string url, string data, bool isJson = true, int timeout = 0)
        {
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
            request.Method = "POST";
            request.ContentType = isJson ? "application/json;charset=utf-8" : "application/x-www-form-urlencoded;charset=utf-8";
            if (timeout > 0)
            {
                request.Timeout = timeout;
            }
            byte[] body = Encoding.UTF8.GetBytes(data ?? string.Empty);
            request.ContentLength = body.Length;
            using (Stream stream = request.GetRequestStream())
            {
                stream.Write(body, 0, body.Length);
            }
            using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
            using (StreamReader reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
            {
                return reader.ReadToEnd();
            }
        }
    }

    public static class DateUtil
    {
        /// <summary>当前 Unix 时间（秒）</summary>
        public static int GetUnixTime()
        {
            return (int)DateTimeOffset.UtcNow.ToUnixTimeSeconds();
        }
    }

    public static class ValidateUtil
    {
        /// <summary>返回码为 "0" 时成功</summary>
        public static bool IsResultOk(string code)
        {
            return code == "0";
        }

        public static bool IsResultFail(string code)
        {
            return !IsResultOk(code);
        }

        /// <summary>只含字母和数字</summary>
        public static bool IsNumberAndLitter(string str)
        {
            return !string.IsNullOrEmpty(str) && Regex.IsMatch(str, "^[A-Za-z0-9]+$");
        }
    }

    public static class MD5Crypto
    {
        /// <summary>UTF-8 文本的 MD5，32 位小写十六进制</summary>
        public static string GetMD5(string str)
        {
            using (MD5 md5 = MD5.Create())
            {
                byte[] hash = md5.ComputeHash(Encoding.UTF8.GetBytes(str ?? string.Empty));
                StringBuilder sb = new StringBuilder();
                foreach (byte b in hash)
                {
                    sb.Append(b.ToString("x2"));
                }
                return sb.ToString();
            }
        }
    }

    public static class ImageUtil
    {
        /// <summary>图片的 PNG 编码，Base64</summary>
        public static string GetBase64FromImage(Image image)
        {
            using (MemoryStream ms = new MemoryStream())
            {
                image.Save(ms, ImageFormat.Png);
                return Convert.ToBase64String(ms.ToArray());
            }
        }
    }

    /// <summary>
    /// 请求加密：RSA 用公钥 XML 加密；RC4 加密服务端请求的数据体。解密的一方（隐藏的应用编号、密钥和界面列表）
    /// 在这里不写：见 README。
    /// </summary>
    public static class EnDeUtil
    {
        public static string RsaEncrypt(string data, string publicKeyXml, string encoding)
        {
            using (RSACryptoServiceProvider rsa = new RSACryptoServiceProvider())
            {
                rsa.FromXmlString(publicKeyXml);
                Encoding enc = string.IsNullOrEmpty(encoding) ? Encoding.UTF8 : Encoding.GetEncoding(encoding);
                return Convert.ToBase64String(rsa.Encrypt(enc.GetBytes(data), false));
            }
        }

        /// <summary>The code's hidden literals are read through here: no decoder is written for them.</summary>
        public static string RsaDecrypt(string data, string privateKeyXml, string encoding)
        {
            throw new NotSupportedException("RsaDecrypt: the hidden values are not decoded here");
        }

        /// <summary>RC4 of the UTF-8 text with the key, Base64.</summary>
        public static string Rc4Encrypt(string data, string key)
        {
            return Convert.ToBase64String(Rc4(Encoding.UTF8.GetBytes(data ?? string.Empty), Encoding.UTF8.GetBytes(key)));
        }

        /// <summary>Its one caller decodes the hidden UI list: no decoder is written for it.</summary>
        public static string Rc4Decrypt(string data, string key)
        {
            throw new NotSupportedException("Rc4Decrypt: the hidden values are not decoded here");
        }

        private static byte[] Rc4(byte[] data, byte[] key)
        {
            byte[] s = new byte[256];
            for (int i = 0; i < 256; i++) s[i] = (byte)i;
            for (int i = 0, j = 0; i < 256; i++)
            {
                j = (j + s[i] + key[i % key.Length]) & 255;
                byte t = s[i]; s[i] = s[j]; s[j] = t;
            }
            byte[] result = new byte[data.Length];
            for (int k = 0, i = 0, j = 0; k < data.Length; k++)
            {
                i = (i + 1) & 255;
                j = (j + s[i]) & 255;
                byte t = s[i]; s[i] = s[j]; s[j] = t;
                result[k] = (byte)(data[k] ^ s[(s[i] + s[j]) & 255]);
            }
            return result;
        }
    }
}
