// Stand-in for the licence component's LicenseHelper. There is no licence server or key here:
// JugeIsHaveEffectiveLicense always refuses, whatever the product, settings or date.
using System.Security.Cryptography;
using System.Text;

namespace License
{
    public static class LicenseHelper
    {
        /// <summary>
        /// 是否有有效的授权：本替身永远没有
        /// </summary>
        public static bool JugeIsHaveEffectiveLicense(string productCode, ref string message)
        {
            message = NoLicenseMessage;
            return false;
        }

        internal const string NoLicenseMessage = "未找到有效的授权许可。";

        /// <summary>
        /// 字符串的MD5（大写十六进制），用于机器码
        /// </summary>
        public static string StrToMD5(string str)
        {
            using (MD5 md5 = MD5.Create())
            {
                StringBuilder sb = new StringBuilder();
                foreach (byte b in md5.ComputeHash(Encoding.UTF8.GetBytes(str ?? string.Empty)))
                {
                    sb.Append(b.ToString("X2"));
                }
                return sb.ToString();
            }
        }
    }
}
