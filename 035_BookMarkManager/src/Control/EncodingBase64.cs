/*
 * Converts text to and from Base64 by first turning it into bytes with a named character encoding,
 * with UTF-8 overloads that just pass "utf-8" through. Both directions catch errors inside their
 * try blocks, log the message to Trace, and return an empty string, so callers cannot tell a
 * failure from empty input.
 */
using System;
using System.Text;
using System.Diagnostics;

namespace BookMarkManager.Control
{
    public class EncodingBase64
    {
        /// <summary>
        /// 将字符串以指定的编码方式使用Base64算法进行编码
        /// </summary>
        /// <param name="codeTypeName">编码类别的名字</param>
        /// <param name="plaintext">要编码的字符串</param>
        /// <returns>编码后的字符串，若出错，返回值为空字符串</returns>
        public static string EncodeBase64(string codeTypeName, string plaintext)
        {
            string encode = string.Empty;
            // The encoding lookup and GetBytes sit outside the try, so an unknown encoding name or
            // a null plaintext throws to the caller instead of returning empty.
            byte[] bytes = Encoding.GetEncoding(codeTypeName).GetBytes(plaintext);
            try
            {
                encode = Convert.ToBase64String(bytes);
            }
            catch (Exception ex)
            {
                Trace.WriteLine("异常" + ex.Message);
                
            }
            return encode;
        }

        /// <summary>
        /// 使用Base64算法，以默认的utf - 8 编码方式编码
        /// </summary>
        /// <param name="plaintext"></param>
        /// <returns></returns>
        public static string EncodeBase64(string plaintext)
        {
            // Example: "ab" becomes the bytes 0x61 0x62 and encodes to "YWI=".
            return EncodeBase64("utf-8", plaintext);
        }

        /// <summary>
        /// 将字符串以指定的编码方式使用Base64算法进行解码
        /// </summary>
        /// <param name="codeTypeName">编码类别的名字</param>
        /// <param name="ciphertext">要解码的字符串</param>
        /// <returns>解码后的字符串，若出错，返回值为空字符串</returns>
        public static string DecodeBase64(string codeTypeName, string ciphertext)
        {
            string decode = string.Empty;
            try
            {
                // Text that is not valid Base64 makes FromBase64String throw, and the catch below
                // then leaves decode empty.
                byte[] bytes = Convert.FromBase64String(ciphertext);
                decode = Encoding.GetEncoding(codeTypeName).GetString(bytes);
               
            }
            catch (Exception ex)
            {
                Trace.WriteLine("异常" + ex.Message);
                
            }
            return decode;
        }

        /// <summary>
        ///  使用Base64算法，默认的编码格式是：utf - 8 
        /// </summary>
        /// <param name="ciphertext"></param>
        /// <returns></returns>
        public static string DecodeBase64(string ciphertext)
        {
            return DecodeBase64("utf-8", ciphertext);
        }

    }
}
