// Stand-in for the UTCCrypt library's interface class (UTCCrypt.BLL.UTC_InterFace), which TalreRex's
// listener calls by function name: PKCS#7 (CMS) signing, verifying, enveloping and opening with the
// USB key, whose stand-in is the software key (Net.Pkcs11Interop.Token: its PFX, the PFX password its
// PIN), through .NET's CMS classes.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Security.Cryptography.Pkcs;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Net.Pkcs11Interop;

namespace UTCCrypt.BLL
{
    /// <summary>
    /// 每个接口的参数为 JSON：msg/msgs 文本（UTF-8），file/files 文件路径，cert/certs 证书（Base64 DER），
    /// signature/signatures 签名包（Base64 PKCS#7），hash 摘要（Base64），pin 钥匙的 PIN 码。
    /// 返回 {"Code":"0","Result":...}，出错时 {"Code":"0x03000000","Message":...}；签名、数字信封为 Base64
    /// </summary>
    public class UTC_InterFace
    {
        public string EnvelopMsg(string parmStr) { return Run(parmStr, p => Envelop(Text(p, "msg"), Cert(p, "cert"))); }

        public string EnvelopMsgs(string parmStr) { return Run(parmStr, p => Texts(p, "msgs").Select(m => Envelop(m, Cert(p, "cert"))).ToArray()); }

        public string EnvelopFile(string parmStr) { return Run(parmStr, p => Envelop(FileBytes(p, "file"), Cert(p, "cert"))); }

        public string EnvelopMsgByKey(string parmStr) { return Run(parmStr, p => Envelop(Text(p, "msg"), KeyCert())); }

        public string EnvelopFileByKey(string parmStr) { return Run(parmStr, p => Envelop(FileBytes(p, "file"), KeyCert())); }

        public string DecEnvelopedMsg(string parmStr) { return Run(parmStr, p => Encoding.UTF8.GetString(Open(Base64(p, "msg"), p))); }

        public string DecEnvelopedFile(string parmStr) { return Run(parmStr, p => Convert.ToBase64String(Open(Pkcs7File(p, "file"), p))); }

        public string SignMsg(string parmStr) { return Run(parmStr, p => Sign(Utf8(Text(p, "msg")), false, p)); }

        public string SignMsgs(string parmStr) { return Run(parmStr, p => Texts(p, "msgs").Select(m => Sign(Utf8(m), false, p)).ToArray()); }

        public string SignMsgDetached(string parmStr) { return Run(parmStr, p => Sign(Utf8(Text(p, "msg")), true, p)); }

        public string SignMsgsDetached(string parmStr) { return Run(parmStr, p => Texts(p, "msgs").Select(m => Sign(Utf8(m), true, p)).ToArray()); }

        public string SignFile(string parmStr) { return Run(parmStr, p => Sign(FileBytes(p, "file"), false, p)); }

        public string SignFileDetachedToMsg(string parmStr) { return Run(parmStr, p => Sign(FileBytes(p, "file"), true, p)); }

        public string SignFilesDetached(string parmStr) { return Run(parmStr, p => Texts(p, "files").Select(f => Sign(File.ReadAllBytes(f), true, p)).ToArray()); }

        public string SignEncMsgs(string parmStr) { return Run(parmStr, p => Texts(p, "msgs").Select(m => Envelop(Convert.FromBase64String(Sign(Utf8(m), false, p)), Cert(p, "cert"))).ToArray()); }

        public string EncSignFile(string parmStr) { return Run(parmStr, p => Sign(Convert.FromBase64String(Envelop(FileBytes(p, "file"), Cert(p, "cert"))), false, p)); }

        /// <summary>验证含原文的签名包，返回原文</summary>
        public string VerifyMsg(string parmStr) { return Run(parmStr, p => Encoding.UTF8.GetString(Verify(null, Base64(p, "signature")).ContentInfo.Content)); }

        public string VerifyMsgDetached(string parmStr) { return Run(parmStr, p => Verify(Utf8(Text(p, "msg")), Base64(p, "signature")) != null); }

        public string VerifyFilesDetached(string parmStr)
        {
            return Run(parmStr, p =>
            {
                string[] files = Texts(p, "files");
                string[] signatures = Texts(p, "signatures");
                if (files.Length != signatures.Length) throw new ArgumentException("文件与签名的个数不一致");
                return files.Select((f, i) => Verify(File.ReadAllBytes(f), Convert.FromBase64String(signatures[i])) != null).ToArray();
            });
        }

        /// <summary>用钥匙对摘要签名（RSA PKCS#1，20 字节为 SHA1，其他为 SHA256），返回签名值</summary>
        public string SignHashMsgDetached(string parmStr)
        {
            return Run(parmStr, p =>
            {
                byte[] hash = Base64(p, "hash");
                using (RSA rsa = KeyCert(p).GetRSAPrivateKey())
                    return Convert.ToBase64String(rsa.SignHash(hash, HashOf(hash), RSASignaturePadding.Pkcs1));
            });
        }

        /// <summary>验证摘要的签名值（证书 cert，没有时为钥匙的证书）</summary>
        public string VerifyHashMsgDetached(string parmStr)
        {
            return Run(parmStr, p =>
            {
                byte[] hash = Base64(p, "hash");
                X509Certificate2 cert = p["cert"] == null ? KeyCert() : Cert(p, "cert");
                using (RSA rsa = cert.GetRSAPublicKey())
                    return rsa.VerifyHash(hash, Base64(p, "signature"), HashOf(hash), RSASignaturePadding.Pkcs1);
            });
        }

        /// <summary>签名包的内容：签名者、证书、签名时间，含原文时为原文（Base64）</summary>
        public string GetSigPack(string parmStr)
        {
            return Run(parmStr, p =>
            {
                SignedCms cms = new SignedCms();
                cms.Decode(Base64(p, "signature"));
                SignerInfo signer = cms.SignerInfos[0];
                Pkcs9SigningTime time = signer.SignedAttributes.Cast<CryptographicAttributeObject>()
                    .SelectMany(a => a.Values.Cast<AsnEncodedData>()).OfType<Pkcs9SigningTime>().FirstOrDefault();
                return new JObject
                {
                    ["subject"] = signer.Certificate.Subject,
                    ["cert"] = Convert.ToBase64String(signer.Certificate.RawData),
                    ["signTime"] = time == null ? null : time.SigningTime.ToString("yyyy-MM-dd HH:mm:ss"),
                    ["content"] = cms.ContentInfo.Content.Length == 0 ? null : Convert.ToBase64String(cms.ContentInfo.Content)
                };
            });
        }

        private static string Run(string parmStr, Func<JObject, object> call)
        {
            JObject ret = new JObject();
            try
            {
                ret["Code"] = "0";
                ret["Result"] = JToken.FromObject(call(JObject.Parse(parmStr)));
            }
            catch (Exception e)
            {
                Exception inner = e is CryptographicException || e.InnerException == null ? e : e.InnerException;
                ret = new JObject { ["Code"] = "0x03000000", ["Message"] = inner.Message };
            }
            return ret.ToString(Formatting.None);
        }

        private static string Text(JObject p, string name)
        {
            JToken value = p[name];
            if (value == null || value.Type == JTokenType.Null) throw new ArgumentException("缺少参数 " + name);
            return (string)value;
        }

        private static string[] Texts(JObject p, string name)
        {
            JArray values = p[name] as JArray;
            if (values == null) throw new ArgumentException("缺少参数 " + name);
            return values.Select(v => (string)v).ToArray();
        }

        private static byte[] Utf8(string text) { return Encoding.UTF8.GetBytes(text); }

        private static byte[] Base64(JObject p, string name) { return Convert.FromBase64String(Text(p, name)); }

        private static byte[] FileBytes(JObject p, string name) { return File.ReadAllBytes(Text(p, name)); }

        /// <summary>PKCS#7 文件：DER，或其 Base64 文本</summary>
        private static byte[] Pkcs7File(JObject p, string name)
        {
            byte[] bytes = FileBytes(p, name);
            try
            {
                return Convert.FromBase64String(Encoding.ASCII.GetString(bytes).Trim());
            }
            catch (FormatException)
            {
                return bytes;
            }
        }

        private static X509Certificate2 Cert(JObject p, string name) { return new X509Certificate2(Base64(p, name)); }

        private static HashAlgorithmName HashOf(byte[] hash) { return hash.Length == 20 ? HashAlgorithmName.SHA1 : HashAlgorithmName.SHA256; }

        /// <summary>钥匙的证书（不需 PIN）</summary>
        private static X509Certificate2 KeyCert()
        {
            X509Certificate2 cert = Token.Certificate;
            if (cert == null) throw new InvalidOperationException("未检测到电子钥匙");
            return new X509Certificate2(cert.RawData);
        }

        /// <summary>钥匙的证书和私钥：PIN 码须正确</summary>
        private static X509Certificate2 KeyCert(JObject p)
        {
            X509Certificate2 cert = Token.Certificate;
            if (cert == null) throw new InvalidOperationException("未检测到电子钥匙");
            if (Text(p, "pin") != Token.Pin) throw new UnauthorizedAccessException("钥匙密码错误");
            return cert;
        }

        private static string Envelop(string msg, X509Certificate2 cert) { return Envelop(Utf8(msg), cert); }

        private static string Envelop(byte[] data, X509Certificate2 cert)
        {
            EnvelopedCms cms = new EnvelopedCms(new ContentInfo(data));
            cms.Encrypt(new CmsRecipient(cert));
            return Convert.ToBase64String(cms.Encode());
        }

        private static byte[] Open(byte[] envelope, JObject p)
        {
            EnvelopedCms cms = new EnvelopedCms();
            cms.Decode(envelope);
            cms.Decrypt(new X509Certificate2Collection(KeyCert(p)));
            return cms.ContentInfo.Content;
        }

        private static string Sign(byte[] data, bool detached, JObject p)
        {
            SignedCms cms = new SignedCms(new ContentInfo(data), detached);
            CmsSigner signer = new CmsSigner(KeyCert(p));
            signer.SignedAttributes.Add(new Pkcs9SigningTime());
            cms.ComputeSignature(signer);
            return Convert.ToBase64String(cms.Encode());
        }

        /// <summary>验证签名包（data 为 null 时含原文），不通过时抛出异常</summary>
        private static SignedCms Verify(byte[] data, byte[] signature)
        {
            SignedCms cms = data == null ? new SignedCms() : new SignedCms(new ContentInfo(data), true);
            cms.Decode(signature);
            cms.CheckSignature(true);
            return cms;
        }
    }
}
