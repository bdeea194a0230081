// Stand-in for the PRIDEVIOCrypt crypto library: RSA encryption with the certificate (or PFX) bytes the
// caller hands in and decryption with the PFX and its password, through .NET's RSA (PKCS#1 v1.5).
// The program ships no such key files, so these fail until a key is given. EnvelopMsg makes a CMS
// EnvelopedData for a certificate.
using System;
using System.Security.Cryptography;
using System.Security.Cryptography.Pkcs;
using System.Security.Cryptography.X509Certificates;
using System.Text;

namespace PRIDEVIOCrypt
{
    public class PRIDEVIOCrypt
    {
        /// <summary>The symmetric algorithm name callers pass to EnvelopMsg.</summary>
        public const string RC4 = "RC4";

        /// <summary>
        /// Envelops the Base64 data for the Base64 certificate: JSON {"Code":"0","Result":Base64 CMS}, or
        /// {"Code":"0x03000000","Message":...} when it fails. The content cipher is the platform's
        /// default (RC4 is not offered by .NET).
        /// </summary>
        public string EnvelopMsg(string data, string cert, string alg)
        {
            try
            {
                EnvelopedCms cms = new EnvelopedCms(new ContentInfo(Convert.FromBase64String(data)));
                cms.Encrypt(new CmsRecipient(new X509Certificate2(Convert.FromBase64String(cert))));
                return "{\"Code\":\"0\",\"Result\":\"" + Convert.ToBase64String(cms.Encode()) + "\"}";
            }
            catch (Exception e)
            {
                return "{\"Code\":\"0x03000000\",\"Message\":\"" + e.Message.Replace("\\", "/").Replace("\"", "'") + "\"}";
            }
        }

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
