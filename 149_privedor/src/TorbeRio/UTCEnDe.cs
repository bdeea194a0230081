using System;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using Microsoft.Win32;

namespace TorbeRio
{
    /// <summary>
    /// 配置文件 UTCEKACI 的读取，钥匙中数据对象的加解密，证书和 CSP 的可用性检查
    /// </summary>
    public class UTCEnDe
    {
        /// <summary>
        /// 读取 UTCEKACI 中节 lApp 下 keyStr 的值，按逗号分成各项；removeEmpty 为 false 时保留空项（按位置读取的值）
        /// </summary>
        public static string[] readProfile(string lApp, string keyStr, bool removeEmpty = true)
        {
            string value = IniFile.Read(lApp, keyStr, string.Empty, Environment.SystemDirectory + "\\UTCEKACI");
            return split(value, ",", removeEmpty);
        }

        /// <summary>按 separator 分开，各项去掉首尾空白</summary>
        public static string[] split(string str, string separator, bool removeEmpty)
        {
            if (str == null)
            {
                return null;
            }
            string[] parts = str.Split(new string[] { separator }, removeEmpty ? StringSplitOptions.RemoveEmptyEntries : StringSplitOptions.None);
            return parts.Select(p => p.Trim()).ToArray();
        }

        /// <summary>用 key 加密数据（AES-256-CBC，密钥为 key 的 SHA-256，随机 IV 在前），Base64</summary>
        public static string UTCEncryptString(byte[] data, string key)
        {
            using (Aes aes = Aes.Create())
            {
                aes.Key = KeyOf(key);
                aes.GenerateIV();
                using (ICryptoTransform enc = aes.CreateEncryptor())
                {
                    byte[] body = enc.TransformFinalBlock(data, 0, data.Length);
                    return Convert.ToBase64String(aes.IV.Concat(body).ToArray());
                }
            }
        }

        /// <summary>UTCEncryptString 的逆运算</summary>
        public static byte[] UTCDecryptString(string data, string key)
        {
            byte[] all = Convert.FromBase64String(data);
            using (Aes aes = Aes.Create())
            {
                aes.Key = KeyOf(key);
                aes.IV = all.Take(16).ToArray();
                using (ICryptoTransform dec = aes.CreateDecryptor())
                {
                    return dec.TransformFinalBlock(all, 16, all.Length - 16);
                }
            }
        }

        /// <summary>用默认密钥加密（印章图片等）</summary>
        public static string UTCEncryptBytes(byte[] data)
        {
            return UTCEncryptString(data, UTCKEYTAG.utckey);
        }

        /// <summary>是否安装了该名称的 CSP（Windows 的加密服务提供程序列表）</summary>
        public static bool AvailableCSP(string cspName)
        {
            if (string.IsNullOrEmpty(cspName))
            {
                return false;
            }
            using (RegistryKey key = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\Cryptography\Defaults\Provider\" + cspName))
            {
                return key != null;
            }
        }

        /// <summary>证书可用于签名</summary>
        public static bool AvailableSig(X509Certificate2 cert)
        {
            X509KeyUsageExtension usage = cert.Extensions.OfType<X509KeyUsageExtension>().FirstOrDefault();
            return usage == null || (usage.KeyUsages & (X509KeyUsageFlags.DigitalSignature | X509KeyUsageFlags.NonRepudiation)) != 0;
        }

        /// <summary>证书可用于加密</summary>
        public static bool AvailableEnc(X509Certificate2 cert)
        {
            X509KeyUsageExtension usage = cert.Extensions.OfType<X509KeyUsageExtension>().FirstOrDefault();
            return usage == null || (usage.KeyUsages & (X509KeyUsageFlags.KeyEncipherment | X509KeyUsageFlags.DataEncipherment)) != 0;
        }

        /// <summary>用 sourcefile 替换 newfile</summary>
        public static void ChangeFile(string newfile, string sourcefile)
        {
            File.Copy(sourcefile, newfile, true);
        }

        private static byte[] KeyOf(string key)
        {
            using (SHA256 sha = SHA256.Create())
            {
                return sha.ComputeHash(Encoding.UTF8.GetBytes(key ?? string.Empty));
            }
        }
    }

    /// <summary>
    /// 同 UTCEnDe（新名称）
    /// </summary>
    public class PRIDEVIOEnDe : UTCEnDe
    {
        public static string PRIDEVIOEncryptString(byte[] data, string key)
        {
            return UTCEncryptString(data, key);
        }

        /// <summary>加密 Base64 的数据（如印章图片）</summary>
        public static string PRIDEVIOEncryptString(string data, string key)
        {
            return UTCEncryptString(Convert.FromBase64String(data), key);
        }

        public static byte[] PRIDEVIODecryptString(string data, string key)
        {
            return UTCDecryptString(data, key);
        }

        /// <summary>UTCEncryptBytes 的逆运算</summary>
        public static byte[] PRIDEVIODecryptToBytes(string data)
        {
            return UTCDecryptString(data, UTCKEYTAG.utckey);
        }
    }
}
