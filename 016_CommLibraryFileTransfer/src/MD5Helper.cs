/*
 * Computes MD5 digests of a file, a stream or a byte range and returns each as 32 uppercase
 * hexadecimal characters. The byte-range overload hashes single transfer chunks for comparison
 * with the server's MD5 header, and every overload formats its digest through
 * ByteArrayToHexString.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;
namespace Comm.Library.FileTransfer
{
    /// <summary>
    /// MD5 加密
    /// </summary>
    static class MD5Helper
    {
        /// <summary>
        /// 获取文件MD5
        /// </summary>
        /// <param name="fileName">文件名称及其路径</param>
        /// <returns></returns>
        public static string CretaeMD5(string fileName)
        {

            string _md5 = string.Empty;
            try
            {
                // FileShare.Read lets other readers open the file while it is hashed.
                using (FileStream FileStream = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.Read))
                {
                MD5CryptoServiceProvider MD5CryptoServiceProvider = new MD5CryptoServiceProvider();
                byte[] bytes = MD5CryptoServiceProvider.ComputeHash(FileStream);
                _md5 = ByteArrayToHexString(bytes);
                FileStream.Close();
                FileStream.Dispose();
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return _md5;
        }
        /// <summary>
        /// MD5 
        ///创建MD5值。
        /// </summary>
        /// <param name="stream"> </param>
        /// <returns> </returns>
        public static string CretaeMD5(Stream stream)
        {
            MD5CryptoServiceProvider md5 = new MD5CryptoServiceProvider();
            // Hashes from the stream's current position to its end; the position is not restored.
            byte[] hash = md5.ComputeHash(stream);
            return ByteArrayToHexString(hash);
        }
        public static string CretaeMD5(byte[] buffer,int offset,int count)
        {
            MD5CryptoServiceProvider md5 = new MD5CryptoServiceProvider();
            // Only count bytes starting at offset are hashed, so a partly filled buffer hashes
            // just its filled part.
            byte[] hash = md5.ComputeHash(buffer,offset,count);
            return ByteArrayToHexString(hash);
        }
        /// <summary>
        /// 字节数组转十六进制字符串。
        /// </summary>
        /// <param name="values"> </param>
        /// <returns> </returns>
        static string ByteArrayToHexString(byte[] values)
        {
            StringBuilder sb = new StringBuilder();
            // X2 writes two uppercase hex digits per byte, e.g. 0x0A becomes 0A, so a 16-byte MD5
            // gives 32 characters.
            foreach (byte value in values) sb.AppendFormat("{0:X2}", value);
            return sb.ToString();
        }
    }
}
