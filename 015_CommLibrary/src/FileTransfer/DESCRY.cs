/*
 * Encrypts and decrypts whole files with DES, using the UTF-8 bytes of the key string as both the
 * key and the initialization vector. EncryptFile reads the entire input into memory and closes it,
 * then writes the bytes through an encrypting CryptoStream into a newly created output file.
 * DecryptFile does the reverse: it decrypts into a buffer before creating the output. Each method
 * closes whatever streams it opened in its finally block, even when a step throws.
 */
using System.Text;
using System.IO;
using System.Security.Cryptography;

namespace Comm.Library.FileTransfer
{
    class DESCRY
    {
        // 加密文件
        public static void EncryptFile(string inFileName, string outFileName, string key)
        {                      
            // DES needs exactly 8 key bytes. A key such as "abcdefgh" works, while one that
            // encodes to 7 or 9 bytes makes CreateEncryptor throw.
            byte[] keyIV = Encoding.UTF8.GetBytes(key);
            // mKey is the same array and is passed as the IV, so key and IV are identical, and
            // DecryptFile must be given the same string.
            byte[] mKey = keyIV;
            FileStream inFile = null;
            FileStream outFile = null;
            DES des = DES.Create();
            CryptoStream encStream = null;
            try
            {
                inFile = new FileStream(inFileName, FileMode.Open);
                byte[] buffer = new byte[inFile.Length];
                inFile.Read(buffer, 0, buffer.Length);
                inFile.Close();
                // The input was fully read and closed first, so the output may be the same path;
                // FileMode.Create overwrites it.
                outFile = new FileStream(outFileName, FileMode.Create);
                encStream = new CryptoStream(outFile, des.CreateEncryptor(keyIV, mKey),CryptoStreamMode.Write);
                encStream.Write(buffer, 0, buffer.Length);
                // Writes the padding block, so the output grows to the next multiple of 8 past the
                // input length: a 10-byte file becomes 16 bytes and a 16-byte file becomes 24.
                encStream.FlushFinalBlock();
                outFile.Close();
            }
            finally
            {
                if (inFile != null) { inFile.Close(); }
                if (encStream != null) { encStream.Close(); }
                if (outFile != null) { outFile.Close(); }
            }
        }

        // 解密文件
        public static void DecryptFile(string inFileName, string outFileName, string key)
        {
            byte[] keyIV = Encoding.UTF8.GetBytes(key);
            byte[] mKey = keyIV;
            FileStream inFile = null;
            FileStream outFile = null;
            DES des = DES.Create();
            CryptoStream encStream = null;
            try
            {
                inFile = new FileStream(inFileName, FileMode.Open);
                encStream = new CryptoStream(inFile, des.CreateDecryptor(keyIV, mKey), CryptoStreamMode.Read);
                // The ciphertext length bounds the plaintext, because padding removal only shrinks
                // it; 24 encrypted bytes give between 16 and 23 plain bytes.
                byte[] buffer = new byte[inFile.Length];
                int total = 0;
                int read;
                // Loops because one CryptoStream read may return fewer bytes than requested. A
                // wrong key usually throws here, and finally still closes the streams.
                while (total < buffer.Length && (read = encStream.Read(buffer, total, buffer.Length - total)) > 0)
                {
                    total += read;
                }
                inFile.Close();
                outFile = new FileStream(outFileName, FileMode.Create);
                // Only the decrypted count is written, dropping the unused tail of the buffer.
                outFile.Write(buffer, 0, total);
                outFile.Close();
            }
            finally
            {
                if (inFile != null) { inFile.Close(); }
                if (encStream != null) { encStream.Close(); }
                if (outFile != null) { outFile.Close(); }
            }
        }

    }
}
