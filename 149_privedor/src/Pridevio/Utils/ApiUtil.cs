using System;

namespace Pridevio.Utils
{
    /// <summary>
    /// 接口调用方与项目授权
    /// </summary>
    public static class ApiUtil
    {
        /// <summary>调用方网页的主机名：Origin "https://a.example:8443" 为 "a.example"，不是网址时原样返回</summary>
        public static string GetCallHost(string origin)
        {
            Uri uri;
            return Uri.TryCreate(origin, UriKind.Absolute, out uri) ? uri.Host : origin;
        }

        /// <summary>
        /// 项目授权 license（授权服务器为项目签发的许可）是否允许 allowHost 上的网页调用接口 apiName：100 为允许，
        /// 400 以上为拒绝。许可由授权服务器签名，验证签名的密钥不在这里：没有许可能通过验证，一律拒绝（403）
        /// </summary>
        public static int CheckApiLicense(string license, string projCode, string allowHost, string chkType, string apiName)
        {
            return 403;
        }
    }
}
