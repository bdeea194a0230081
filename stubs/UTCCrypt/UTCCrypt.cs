// Stand-in for the UTCCrypt crypto library: RSA encryption with the certificate (or PFX) bytes the
// caller hands in and decryption with the PFX and its password, through .NET's RSA (PKCS#1 v1.5).
// The program ships no such key files, so these fail until a key is given.
using System;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;

namespace UTCCrypt
{
    public class UTCCrypt
    {
        /// <summary>Encrypts the UTF-8 text with the key's public key; Base64 result.</summary>
        public static string RSAEncrypt(string data, byte[] key, bool oaep)
        {
            X509Certificate2 cert = new X509Certificate2(key);
            using (RSA rsa = cert.GetRSAPublicKey())
            {
                byte[] enc = rsa.Encrypt(Encoding.UTF8.GetBytes(data), oaep ? RSAEncryptionPadding.OaepSHA1 : RSAEncryptionPadding.Pkcs1);
                return Convert.ToBase64String(enc);
            }
        }

        /// <summary>Decrypts RSAEncrypt's Base64 result with the PFX's private key.</summary>
        public static string RSADecrypt(string data, byte[] pfx, string password, bool oaep)
        {
            X509Certificate2 cert = new X509Certificate2(pfx, password);
            using (RSA rsa = cert.GetRSAPrivateKey())
            {
                byte[] dec = rsa.Decrypt(Convert.FromBase64String(data), oaep ? RSAEncryptionPadding.OaepSHA1 : RSAEncryptionPadding.Pkcs1);
                return Encoding.UTF8.GetString(dec);
            }
        }
    }
}
