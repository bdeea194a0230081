/*
 * Encrypts strings with DES into Base64 text and decrypts them back. Both methods share one static
 * key and IV, so only output of EncryptDES round-trips through DecryptDES. On any failure each
 * method returns its input unchanged.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace WELRITEC.BaseLibrary
{
    /// <summary>
    /// Summary description for Encryption.
    /// </summary>
   
    public class Encryption
    {
        private static byte[] Keys = { 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 };
        /// <summary>
        /// Its first 8 characters, as UTF-8 bytes, are the DES key. Fewer than 8 characters, or any
        /// character that needs more than one UTF-8 byte, makes both methods fail into their catch.
        /// </summary>
        private static string encryptKey = "ENCRYPTION_KEY_PLACEHOLDER";

        /// <summary>
        /// 加密数据
        /// </summary>
        /// <param name="encryptString">需要加密的字符串</param>
        /// <returns>加密成功返回加密后的字符串，失败返回原字符串</returns>
        public static string EncryptDES(string encryptString)
        {
            string rstr = "";
            rstr = encryptString;
            try
            {
                byte[] rgbKey = System.Text.Encoding.UTF8.GetBytes(encryptKey.Substring(0, 8));
                byte[] rgbIV = Keys;
                // A null input throws here and comes back as null. With the default PKCS7 padding,
                // "abc" (3 bytes) fills one 8-byte block, which is written as 12 Base64
                // characters.
                byte[] inputByteArray = Encoding.UTF8.GetBytes(encryptString);
                DESCryptoServiceProvider dCSP = new DESCryptoServiceProvider();
                MemoryStream mStream = new MemoryStream();
                CryptoStream cStream = new CryptoStream(mStream, dCSP.CreateEncryptor(rgbKey, rgbIV), CryptoStreamMode.Write);
                cStream.Write(inputByteArray, 0, inputByteArray.Length);
                cStream.FlushFinalBlock();
                return Convert.ToBase64String(mStream.ToArray());
            }
            catch
            {
                return rstr;
            }
        }
        public static string DecryptDES(string decryptString)
        {
            string rstr = "";
            rstr = decryptString;
            try
            {
                byte[] rgbKey = System.Text.Encoding.UTF8.GetBytes(encryptKey.Substring(0, 8));
                byte[] rgbIV = Keys;
                // Invalid Base64, or padding that fails its check at FlushFinalBlock, also returns
                // the input as it is, so the return value alone doesn't show whether decryption
                // happened.
                byte[] inputByteArray = Convert.FromBase64String(rstr);
                DESCryptoServiceProvider DCSP = new DESCryptoServiceProvider();
                MemoryStream mStream = new MemoryStream();
                CryptoStream cStream = new CryptoStream(mStream, DCSP.CreateDecryptor(rgbKey, rgbIV), CryptoStreamMode.Write);
                cStream.Write(inputByteArray, 0, inputByteArray.Length);
                cStream.FlushFinalBlock();
                return UTF8Encoding.UTF8.GetString(mStream.ToArray());
            }
            catch
            {
                return rstr;
            }
        }
    }


}
