/*
 * Computes MD5 hashes of a file, a stream or a byte range and returns them as 32 uppercase
 * hexadecimal characters.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace Comm.Library.FileTransferV3
{
    static class MD5Helper
    {
        public static string CretaeMD5(string fileName)
        {
            string result = string.Empty;
            try
            {
                // FileShare.Read lets other readers keep the file open while it is hashed; any
                // failure is rethrown to the caller.
                using (FileStream fs = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.Read))
                {
                MD5CryptoServiceProvider md5 = new MD5CryptoServiceProvider();
                byte[] retVal = md5.ComputeHash(fs);
                result = ByteArrayToHexString(retVal);
                fs.Close();
                fs.Dispose();
                }
            }
            catch (Exception e)
            {
                throw e;
            }
            return result;
        }

        /// <summary>
        /// Hashes from the stream's current position to its end; the stream is not closed here.
        /// </summary>
        public static string CretaeMD5(System.IO.Stream stream)
        {
            MD5CryptoServiceProvider md5 = new MD5CryptoServiceProvider();
            byte[] retVal = md5.ComputeHash(stream);
            return ByteArrayToHexString(retVal);
        }

        /// <summary>
        /// Hashes count bytes starting at offset; the transfer classes pass a chunk buffer and its
        /// length.
        /// </summary>
        public static string CretaeMD5(byte[] buffer, int offset, int count)
        {
            MD5CryptoServiceProvider md5 = new MD5CryptoServiceProvider();
            byte[] retVal = md5.ComputeHash(buffer, offset, count);
            return ByteArrayToHexString(retVal);
        }

        /// <summary>
        /// Two uppercase hex digits per byte, so a 16-byte MD5 becomes 32 characters.
        /// </summary>
        private static string ByteArrayToHexString(byte[] values)
        {
            StringBuilder strResult = new StringBuilder();
            foreach (byte b in values)
            {
                strResult.AppendFormat("{0:X2}", b);
            }
            return strResult.ToString();
        }
    }
}
