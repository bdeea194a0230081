// Stand-in for the EvteNo signing library: detached CMS (PKCS#7) signatures of UTF-8 text with the
// software key's certificate and private key, and their verification. Results are JSON
// {"Code":"0","Result":...}; without the key the code is "0x03000034" (no key information).
using System;
using System.Security.Cryptography;
using System.Security.Cryptography.Pkcs;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using Net.Pkcs11Interop;

namespace EvteNo
{
    public class EvteNo
    {
        public const string SHA1 = "SHA1";

        /// <summary>Signs msg with the key (dn, when given, must be in the certificate's subject).</summary>
        public string SignMsgDetached(string msg, string dn, string alg)
        {
            X509Certificate2 cert = Token.Certificate;
            if (cert == null || (!string.IsNullOrEmpty(dn) && !cert.Subject.Contains(dn)))
                return Json("0x03000034", "");
            SignedCms cms = new SignedCms(new ContentInfo(Encoding.UTF8.GetBytes(msg)), true);
            CmsSigner signer = new CmsSigner(cert) { DigestAlgorithm = new Oid(alg == SHA1 ? "1.3.14.3.2.26" : "2.16.840.1.101.3.4.2.1") };
            cms.ComputeSignature(signer);
            return Json("0", Convert.ToBase64String(cms.Encode()));
        }

        /// <summary>Checks SignMsgDetached's signature of msg: code "0" when it holds.</summary>
        public string VerifyMsgDetached(string signValue, string msg)
        {
            try
            {
                SignedCms cms = new SignedCms(new ContentInfo(Encoding.UTF8.GetBytes(msg)), true);
                cms.Decode(Convert.FromBase64String(signValue));
                cms.CheckSignature(true);
                return Json("0", "true");
            }
            catch (Exception)
            {
                return Json("0x03000000", "false");
            }
        }

        private static string Json(string code, string result)
        {
            return "{\"Code\":\"" + code + "\",\"Result\":\"" + result + "\"}";
        }
    }
}
