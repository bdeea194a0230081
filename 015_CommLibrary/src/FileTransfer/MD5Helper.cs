/*
 * Computes MD5 digests of a file, a stream or a byte range and renders each as uppercase
 * hexadecimal text. Each overload hashes with its own provider, and all three share one formatting
 * helper.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace Comm.Library.FileTransfer
{
    internal static class MD5Helper
    {
        public static string CretaeMD5(string fileName)
        {
            string md5 = string.Empty;
            try
            {
                // FileShare.Read lets other readers keep the file open during hashing; a missing
                // file throws here and is rethrown to the caller.
                using (FileStream fs = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.Read))
                {
                    MD5CryptoServiceProvider md5Provider = new MD5CryptoServiceProvider();
                    byte[] values = md5Provider.ComputeHash(fs);
                    md5 = ByteArrayToHexString(values);
                    fs.Close();
                    fs.Dispose();
                }
            }
            catch (Exception e)
            {
                throw e;
            }
            return md5;
        }

        public static string CretaeMD5(Stream stream)
        {
            MD5CryptoServiceProvider md5Provider = new MD5CryptoServiceProvider();
            // Hashing reads from the stream's current position to its end, so callers should
            // position it first.
            byte[] values = md5Provider.ComputeHash(stream);
            return ByteArrayToHexString(values);
        }

        public static string CretaeMD5(byte[] buffer, int offset, int count)
        {
            MD5CryptoServiceProvider md5Provider = new MD5CryptoServiceProvider();
            byte[] values = md5Provider.ComputeHash(buffer, offset, count);
            return ByteArrayToHexString(values);
        }

        private static string ByteArrayToHexString(byte[] values)
        {
            StringBuilder sb = new StringBuilder();
            foreach (byte num in values)
            {
                // X2 pads each byte to two uppercase digits, so 0x0A becomes 0A and a 16-byte
                // digest gives 32 characters.
                sb.AppendFormat("{0:X2}", num);
            }
            return sb.ToString();
        }
    }
}
