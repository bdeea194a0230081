// Stand-in for the seal library's interface class (UTCSeal.BLL.UTC_InterFace), which TalreRex's
// listener calls by function name: the PDF standard seal's signature data, the web seal and the seal
// checks are PKCS#7 signatures of the USB key, whose stand-in is the software key
// (Net.Pkcs11Interop.Token), through .NET's CMS classes. Sealing inside a Word, Excel or PDF file
// needs the vendor's document components (an engine, not rebuilt): those calls answer that they are
// not available here.
using System;
using System.IO;
using System.Security.Cryptography;
using System.Security.Cryptography.Pkcs;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Net.Pkcs11Interop;

namespace UTCSeal.BLL
{
    /// <summary>
    /// 每个接口的参数为 JSON：file 文件路径，fileabst 要签名的数据（Base64，如 PDF 的摘要），data 网页签章的
    /// 原文，signature 签名包（Base64 PKCS#7），pin 钥匙的 PIN 码，certDN 要用的证书主题，pfx/password 软证书。
    /// 返回 {"Code":"0","Result":...}，出错时 {"Code":"0x03000000","Message":...}
    /// </summary>
    public class UTC_InterFace
    {
        public string DoSealInWordByCoord(string parmStr) { return NotHere("Word"); }

        public string DoSealInExcelByCoord(string parmStr) { return NotHere("Excel"); }

        public string DoPdfStdSealByKeyAtPos(string parmStr) { return NotHere("PDF"); }

        public string DoPdfStdSealByKeyAtKw(string parmStr) { return NotHere("PDF"); }

        /// <summary>文件的摘要（SHA-256，Base64）</summary>
        public string getHashCode(string parmStr)
        {
            return Run(parmStr, p =>
            {
                using (SHA256 sha = SHA256.Create())
                    return Convert.ToBase64String(sha.ComputeHash(File.ReadAllBytes(Text(p, "file"))));
            });
        }

        /// <summary>PDF 标准签章的签名数据：钥匙对 fileabst 的 PKCS#7 分离签名</summary>
        public string GetPdfStdSealDataByKey(string parmStr)
        {
            return Run(parmStr, p => SoftKey.Sign(Convert.FromBase64String(Text(p, "fileabst")), SoftKey.Cert((string)p["pin"], (string)p["certDN"])));
        }

        /// <summary>钥匙（软证书）的密钥是 RSA 的，不是 SM2 的</summary>
        public string GetPdfStdSealDataBySM2Key(string parmStr)
        {
            return Run(parmStr, p => { throw new NotSupportedException("电子钥匙不是SM2钥匙"); });
        }

        public string GetPdfStdSealDataByPfx(string parmStr)
        {
            return Run(parmStr, p => SoftKey.Sign(Convert.FromBase64String(Text(p, "fileabst")), new X509Certificate2(Convert.FromBase64String(Text(p, "pfx")), Text(p, "password"))));
        }

        /// <summary>网页签章：钥匙对原文 data 的分离签名和钥匙的证书</summary>
        public string DoWebSealByEKey(string parmStr)
        {
            return Run(parmStr, p =>
            {
                X509Certificate2 cert = SoftKey.Cert(Text(p, "pin"), null);
                return new JObject { ["signature"] = SoftKey.Sign(Encoding.UTF8.GetBytes(Text(p, "data")), cert), ["cert"] = Convert.ToBase64String(cert.RawData) };
            });
        }

        /// <summary>网页签章的标识：签名包的 SHA-1（十六进制）</summary>
        public string DoWebSealGetBoundId(string parmStr)
        {
            return Run(parmStr, p =>
            {
                using (SHA1 sha = SHA1.Create())
                    return BitConverter.ToString(sha.ComputeHash(Convert.FromBase64String(Text(p, "signature")))).Replace("-", "");
            });
        }

        public string DoWebSealVerify(string parmStr)
        {
            return Run(parmStr, p => SoftKey.Verify(Encoding.UTF8.GetBytes(Text(p, "data")), Text(p, "signature")));
        }

        /// <summary>钥匙的证书（Base64）</summary>
        public string GetUserCert(string parmStr)
        {
            return Run(parmStr, p => Convert.ToBase64String(SoftKey.Cert(null, null).RawData));
        }

        /// <summary>验证签章：fileabst 的分离签名，返回签名者</summary>
        public string VerifySeal(string parmStr)
        {
            return Run(parmStr, p => SoftKey.Verify(Convert.FromBase64String(Text(p, "fileabst")), Text(p, "signature")));
        }

        private static string NotHere(string what)
        {
            return new JObject { ["Code"] = "0x03000000", ["Message"] = "本机没有" + what + "签章组件" }.ToString(Formatting.None);
        }

        internal static string Run(string parmStr, Func<JObject, object> call)
        {
            JObject ret;
            try
            {
                ret = new JObject { ["Code"] = "0", ["Result"] = JToken.FromObject(call(JObject.Parse(parmStr))) };
            }
            catch (Exception e)
            {
                ret = new JObject { ["Code"] = "0x03000000", ["Message"] = e.Message };
            }
            return ret.ToString(Formatting.None);
        }

        private static string Text(JObject p, string name)
        {
            JToken value = p[name];
            if (value == null || value.Type == JTokenType.Null) throw new ArgumentException("缺少参数 " + name);
            return (string)value;
        }
    }

    /// <summary>
    /// 钥匙（软证书）的证书和 PKCS#7 签名
    /// </summary>
    internal static class SoftKey
    {
        /// <summary>钥匙的证书；pin 不为 null 时带私钥（PIN 须正确），certDN 不为空时须是该证书</summary>
        internal static X509Certificate2 Cert(string pin, string certDN)
        {
            X509Certificate2 cert = Token.Certificate;
            if (cert == null) throw new InvalidOperationException("未检测到电子钥匙");
            if (!string.IsNullOrEmpty(certDN) && certDN != cert.Subject) throw new InvalidOperationException("电子钥匙的证书不是 " + certDN);
            if (pin == null) return new X509Certificate2(cert.RawData);
            if (pin != Token.Pin) throw new UnauthorizedAccessException("钥匙密码错误");
            return cert;
        }

        internal static string Sign(byte[] data, X509Certificate2 cert)
        {
            SignedCms cms = new SignedCms(new ContentInfo(data), true);
            CmsSigner signer = new CmsSigner(cert);
            signer.SignedAttributes.Add(new Pkcs9SigningTime());
            cms.ComputeSignature(signer);
            return Convert.ToBase64String(cms.Encode());
        }

        /// <summary>验证 data 的分离签名，返回签名者的证书主题；不通过时抛出异常</summary>
        internal static string Verify(byte[] data, string signature)
        {
            SignedCms cms = new SignedCms(new ContentInfo(data), true);
            cms.Decode(Convert.FromBase64String(signature));
            cms.CheckSignature(true);
            return cms.SignerInfos[0].Certificate.Subject;
        }
    }
}

namespace PRIDEVIOSeal
{
    /// <summary>
    /// PDF 标准签章（远程签名用）
    /// </summary>
    public class AdobeSeal
    {
        /// <summary>钥匙对 fileabst（Base64）的 PKCS#7 分离签名，证书须为 certDN；返回同 UTC_InterFace</summary>
        public string GetPdfStdSealDataByKey(string fileabst, string keypin, string certDN)
        {
            return UTCSeal.BLL.UTC_InterFace.Run("{}", p => UTCSeal.BLL.SoftKey.Sign(Convert.FromBase64String(fileabst), UTCSeal.BLL.SoftKey.Cert(keypin, certDN)));
        }
    }
}
