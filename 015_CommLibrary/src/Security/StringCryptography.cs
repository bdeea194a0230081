using System;
using System.Security.Cryptography;
using System.Text;

namespace Comm.Library.Security
{
    /// <summary>
    /// 字符串摘要
    /// </summary>
    public class StringCryptography
    {
        /// <summary>
        /// 32位MD5（UTF-8，大写十六进制）
        /// </summary>
        public static string StringTo32MD5(string val)
        {
            using (MD5 md5 = MD5.Create())
            {
                return ToHex(md5.ComputeHash(Encoding.UTF8.GetBytes(val ?? string.Empty)));
            }
        }

        /// <summary>
        /// SHA摘要，length为十六进制位数：40 SHA1，64 SHA256，96 SHA384，128 SHA512
        /// </summary>
        public static string StringToSHA(string val, int length)
        {
            HashAlgorithm sha;
            switch (length)
            {
                case 40: sha = SHA1.Create(); break;
                case 64: sha = SHA256.Create(); break;
                case 96: sha = SHA384.Create(); break;
                case 128: sha = SHA512.Create(); break;
                default: throw new ArgumentException("不支持的SHA长度：" + length);
            }
            using (sha)
            {
                return ToHex(sha.ComputeHash(Encoding.UTF8.GetBytes(val ?? string.Empty)));
            }
        }

        private static string ToHex(byte[] values)
        {
            StringBuilder sb = new StringBuilder();
            foreach (byte value in values) sb.AppendFormat("{0:X2}", value);
            return sb.ToString();
        }
    }
}
