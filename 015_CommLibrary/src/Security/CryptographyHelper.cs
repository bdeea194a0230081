/*
 * Provides string-level DES encryption with Base64 output, Base64 text conversion through a named
 * encoding, and an exception type. DESCryptography derives its key and IV from the first 8
 * characters of the key's MD5 string, runs DES in ECB mode over bytes in the system default
 * encoding, and carries the ciphertext as Base64. Decrypt and Encrypt each return an empty string
 * when any step throws. EncodingBase64 defaults to UTF-8 and logs conversion errors instead of
 * throwing.
 */
using System;
using System.Text;
using System.Security.Cryptography;
using System.IO;

namespace Comm.Library.Security
{
    /// <summary>
    /// DES加密
    /// </summary>
    public class DESCryptography
    {
        /// <summary>
        /// 解密
        /// </summary>
        /// <param name="val">字符串</param>
        /// <param name="key">密钥</param>
        /// <returns></returns>
        public static String Decrypt(String val, String key)
        {
            try
            {
                // Encrypt derives the key the same way, so both sides only need the same key
                // string.
                string keyMd5 = StringCryptography.StringTo32MD5(key);
                string ivMd5 = keyMd5;
                // The first 8 characters of the MD5 string give 8 bytes when each is a single
                // UTF-8 byte, which is the key size DES requires.
                byte[] KEY_64 = Encoding.UTF8.GetBytes((keyMd5).Substring(0, 8));//注意由同一个32位MD5码组成。
                byte[] IV_64 = Encoding.UTF8.GetBytes((ivMd5).Substring(0, 8));
                DESCryptoServiceProvider dp = new DESCryptoServiceProvider();
                // ECB encrypts each 8-byte block on its own and does not use the IV set below.
                dp.Mode = CipherMode.ECB;
                //字符串设置
                dp.Key = KEY_64;
                dp.IV = IV_64;
                ICryptoTransform ict = dp.CreateDecryptor(dp.Key, dp.IV);

                // Input that is not valid Base64 throws a FormatException here, and the catch
                // turns it into "".
                byte[] byt = Convert.FromBase64String(val);
                MemoryStream ms = new MemoryStream();
                CryptoStream cs = new CryptoStream(ms, ict, CryptoStreamMode.Write);
                cs.Write(byt, 0, byt.Length);
                // Checks and removes the padding. A wrong key usually fails this check and ends in
                // the catch.
                cs.FlushFinalBlock();
                cs.Close();
                // Must use the same encoding as Encrypt's GetBytes for the text to round-trip.
                return Encoding.Default.GetString(ms.ToArray());
            }
            catch
            {
                return "";
            }
        }

        /// <summary>
        /// 字符加密
        /// </summary>
        /// <param name="val">字符串</param>
        /// <param name="key">密钥</param>
        /// <returns></returns>
        public static String Encrypt(String val, String key)
        {
            try
            {
                string keyMd5 = StringCryptography.StringTo32MD5(key);
                string ivMd5 = keyMd5;
                byte[] KEY_64 = Encoding.UTF8.GetBytes((keyMd5).Substring(0, 8));//注意由同一个32位MD5码组成。
                byte[] IV_64 = Encoding.UTF8.GetBytes((ivMd5).Substring(0, 8));
                DESCryptoServiceProvider dp = new DESCryptoServiceProvider();
                dp.Mode = CipherMode.ECB;
                //字符串设置
                dp.Key = KEY_64;
                dp.IV = IV_64;
                ICryptoTransform ict = dp.CreateEncryptor(dp.Key, dp.IV);
                // Example: 5 input bytes are padded to one 8-byte block, which Base64 renders as
                // 12 characters.
                byte[] byt = Encoding.Default.GetBytes(val);
                MemoryStream ms = new MemoryStream();
                CryptoStream cs = new CryptoStream(ms, ict, CryptoStreamMode.Write);
                cs.Write(byt, 0, byt.Length);
                cs.FlushFinalBlock();
                cs.Close();
                return Convert.ToBase64String(ms.ToArray());
            }
            catch
            {
                return "";
            }
        }
    }

    /// <summary>
    /// Base64加密解密类
    /// </summary>
    public class EncodingBase64
    {
        public static string EncodeBase64(string codeTypeName, string plaintext)
        {
            string encodestr = string.Empty;
            // This runs outside the try, so an unknown encoding name or a null plaintext throws to
            // the caller instead of being logged.
            byte[] bytes = Encoding.GetEncoding(codeTypeName).GetBytes(plaintext);
            try
            {
                encodestr = Convert.ToBase64String(bytes);
            }
            catch (Exception e)
            {
                LogHelper.WriteLog("异常", e);
            }
            return encodestr;
        }

        /// <summary>
        /// base64编码
        /// </summary>
        /// <param name="plaintext"></param>
        /// <returns></returns>
        public static string EncodeBase64(string plaintext)
        {
            // Uses UTF-8, so non-ASCII text encodes to multi-byte sequences before Base64.
            return EncodeBase64("utf-8", plaintext);
        }

        public static string DecodeBase64(string codeTypeName, string ciphertext)
        {
            string decodestr = string.Empty;
            try
            {
                // Malformed Base64 or an unknown encoding name is logged, and the method then
                // returns string.Empty.
                byte[] bytes = Convert.FromBase64String(ciphertext);
                decodestr = Encoding.GetEncoding(codeTypeName).GetString(bytes);
            }
            catch(Exception e )
            {
                LogHelper.WriteLog("异常", e);
            }
            return decodestr;
        }

        /// <summary>
        /// Base64解码方法
        /// </summary>
        /// <param name="ciphertext"></param>
        /// <returns></returns>
        public static string DecodeBase64(string ciphertext)
        {
            // Must be paired with a UTF-8 encode, or non-ASCII characters will decode wrongly.
            return DecodeBase64("utf-8", ciphertext);
        }
    }

    /// <summary>
    /// 异常类
    /// </summary>
    public class CryptoHelpException : System.ApplicationException
    {
        /// <summary>
        /// 异常方法，基于父类
        /// </summary>
        /// <param name="msg">具体的异常信息</param>
        public CryptoHelpException(string msg)
            : base(msg)
        {
        }
    }

}
