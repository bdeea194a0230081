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

    /// <summary>水印位置</summary>
    public enum Position
    {
        LeftTop,
        RightTop,
        Center,
        LeftBottom,
        RightBottom
    }

    /// <summary>文字水印</summary>
    public class TextSetting
    {
        public bool WatermarkTextEnable { get; set; }
        public string WatermarkText { get; set; }
        public Color TextColor { get; set; }
        public float TextRotatedDegree { get; set; }
        public double Opacity { get; set; }
        /// <summary>字号（像素）</summary>
        public int Size { get; set; }
        public List<Position> PositionList { get; set; }
    }

    /// <summary>图片水印</summary>
    public class PictureSetting
    {
        public bool WatermarkPictureEnable { get; set; }
        public Image WatermarkPicture { get; set; }
        public double Opacity { get; set; }
        /// <summary>宽高（像素）</summary>
        public int Size { get; set; }
        public List<Position> PositionList { get; set; }
    }

    public class ImageUtil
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

        /// <summary>在图片的各个位置加文字水印和图片水印，返回新图片；output 不为空时另存为该文件</summary>
        public Image MakeImageWatermark(Image source, TextSetting text, PictureSetting picture, string output)
        {
            Bitmap result = new Bitmap(source.Width, source.Height, PixelFormat.Format32bppArgb);
            using (Graphics g = Graphics.FromImage(result))
            {
                g.DrawImage(source, 0, 0, source.Width, source.Height);
                if (text != null && text.WatermarkTextEnable && !string.IsNullOrEmpty(text.WatermarkText))
                {
                    using (Font font = new Font(FontFamily.GenericSansSerif, text.Size, GraphicsUnit.Pixel))
                    using (Brush brush = new SolidBrush(Color.FromArgb((int)(text.Opacity * 255), text.TextColor)))
                    {
                        SizeF size = g.MeasureString(text.WatermarkText, font);
                        foreach (Position p in text.PositionList ?? new List<Position>())
                        {
                            PointF at = Place(p, source.Size, size);
                            g.TranslateTransform(at.X + size.Width / 2, at.Y + size.Height / 2);
                            g.RotateTransform(text.TextRotatedDegree);
                            g.DrawString(text.WatermarkText, font, brush, -size.Width / 2, -size.Height / 2);
                            g.ResetTransform();
                        }
                    }
                }
                if (picture != null && picture.WatermarkPictureEnable && picture.WatermarkPicture != null)
                {
                    ColorMatrix matrix = new ColorMatrix { Matrix33 = (float)picture.Opacity };
                    using (ImageAttributes attributes = new ImageAttributes())
                    {
                        attributes.SetColorMatrix(matrix);
                        SizeF size = new SizeF(picture.Size, picture.Size);
                        foreach (Position p in picture.PositionList ?? new List<Position>())
                        {
                            PointF at = Place(p, source.Size, size);
                            g.DrawImage(picture.WatermarkPicture, new Rectangle((int)at.X, (int)at.Y, picture.Size, picture.Size),
                                0, 0, picture.WatermarkPicture.Width, picture.WatermarkPicture.Height, GraphicsUnit.Pixel, attributes);
                        }
                    }
                }
            }
            if (!string.IsNullOrEmpty(output))
            {
                result.Save(output, ImageFormat.Png);
            }
            return result;
        }

        private static PointF Place(Position p, Size image, SizeF mark)
        {
            switch (p)
            {
                case Position.LeftTop: return new PointF(0, 0);
                case Position.RightTop: return new PointF(image.Width - mark.Width, 0);
                case Position.LeftBottom: return new PointF(0, image.Height - mark.Height);
                case Position.RightBottom: return new PointF(image.Width - mark.Width, image.Height - mark.Height);
                default: return new PointF((image.Width - mark.Width) / 2, (image.Height - mark.Height) / 2);
            }
        }
    }

    /// <summary>返回结果：Code、Result、Message</summary>
    public class g<TCode, TResult, TMessage>
    {
        public g(TCode code, TResult result, TMessage message)
        {
            Code = code;
            Result = result;
            Message = message;
        }

        public TCode Code { get; set; }
        public TResult Result { get; set; }
        public TMessage Message { get; set; }

        public string SerializeToJson()
        {
            return JsonConvert.SerializeObject(this);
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
