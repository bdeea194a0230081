// Stand-in for the NPdfCryptoLib key SDK (COM component used by the JalvaLin CA driver, 013).
// It works as a software key: the certificates and private keys of the PFX file that SoftKey.config
// (beside this assembly, in the CA folder) names stand for the key's certificates. Signing and
// verifying are detached CMS/PKCS#7 signatures, the asymmetric envelope is CMS EnvelopedData for the
// selected certificate, file encryption is AES-256-CBC; all with .NET's own cryptography. Without the
// PFX file it reports no key. Only the members the driver calls are here.
using System;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Security.Cryptography.Pkcs;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Xml;
using Newtonsoft.Json;

namespace NPdfCryptoLib
{
    /// <summary>
    /// Key SDK interface. Results: 0 for success, else one of the error codes of EncryptClass;
    /// the string results are JSON with "resVal" and the value ("signData" or "encData").
    /// </summary>
    public interface Encrypt
    {
        string Infosec_GetCertInfos();
        int Infosec_SelectCert(string certSn);
        string Infosec_SignData(string data);
        uint Infosec_VerifyData(string certData, string data, string signValue);
        string Infosec_SignFile(string fileName);
        uint Infosec_VerifyFile(string certData, string fileName, string signValue);
        string Infosec_AsymmEncrypt(string data);
        string Infosec_AsymmDecrypt(string encData);
        uint Infosec_SymmEncrypt(string key, string inFile, string outFile, int flag);
        uint Infosec_SymmDecrypt(string key, string inFile, string outFile, int flag);
    }

    public class EncryptClass : Encrypt
    {
        /// <summary>没有Key，或没有选中证书</summary>
        public const uint ErrNoKey = 1;
        /// <summary>签名无效、解密失败或文件读写失败</summary>
        public const uint ErrFailed = 2;

        private const string SettingFileName = "SoftKey.config";

        /// <summary>Certificates of the PFX, read again by Infosec_GetCertInfos (the key may be pulled out).</summary>
        private X509Certificate2Collection _certs = new X509Certificate2Collection();
        private X509Certificate2 _selected;

        /// <summary>
        /// 读取Key中的证书：JSON {"certsInfo":[...]}，每个证书按用途列出：签名用途certType 0，加密用途certType 1；
        /// 没有Key时返回空字符串
        /// </summary>
        public string Infosec_GetCertInfos()
        {
            _certs = LoadKey();
            _selected = null;
            var list = new System.Collections.Generic.List<object>();
            foreach (X509Certificate2 cert in _certs)
            {
                if (!cert.HasPrivateKey) continue;
                X509KeyUsageExtension usage = cert.Extensions["2.5.29.15"] as X509KeyUsageExtension;
                X509KeyUsageFlags flags = usage == null ? X509KeyUsageFlags.None : usage.KeyUsages;
                if (usage == null || (flags & (X509KeyUsageFlags.DigitalSignature | X509KeyUsageFlags.NonRepudiation)) != 0)
                    list.Add(CertInfo(cert, 0));
                if (usage == null || (flags & (X509KeyUsageFlags.KeyEncipherment | X509KeyUsageFlags.DataEncipherment)) != 0)
                    list.Add(CertInfo(cert, 1));
            }
            if (list.Count == 0) return "";
            return JsonConvert.SerializeObject(new { certsInfo = list });
        }

        /// <summary>按序列号选中证书（之后的签名、解密用它）</summary>
        public int Infosec_SelectCert(string certSn)
        {
            _selected = _certs.Cast<X509Certificate2>().FirstOrDefault(
                c => c.HasPrivateKey && string.Equals(c.SerialNumber, certSn, StringComparison.OrdinalIgnoreCase));
            return _selected == null ? (int)ErrNoKey : 0;
        }

        /// <summary>对数据（UTF-8）做不含原文的PKCS#7签名，signData为BASE64</summary>
        public string Infosec_SignData(string data)
        {
            return Sign(Encoding.UTF8.GetBytes(data ?? ""));
        }

        /// <summary>用证书（BASE64）验证数据的PKCS#7签名</summary>
        public uint Infosec_VerifyData(string certData, string data, string signValue)
        {
            return Verify(certData, Encoding.UTF8.GetBytes(data ?? ""), signValue);
        }

        /// <summary>对文件内容做不含原文的PKCS#7签名</summary>
        public string Infosec_SignFile(string fileName)
        {
            byte[] content;
            try { content = File.ReadAllBytes(fileName); }
            catch (Exception) { return Result(ErrFailed, "signData", ""); }
            return Sign(content);
        }

        /// <summary>用证书（BASE64）验证文件内容的PKCS#7签名</summary>
        public uint Infosec_VerifyFile(string certData, string fileName, string signValue)
        {
            try { return Verify(certData, File.ReadAllBytes(fileName), signValue); }
            catch (Exception) { return ErrFailed; }
        }

        /// <summary>给选中的证书做数字信封（CMS EnvelopedData），encData为BASE64</summary>
        public string Infosec_AsymmEncrypt(string data)
        {
            if (_selected == null) return Result(ErrNoKey, "encData", "");
            try
            {
                EnvelopedCms envelope = new EnvelopedCms(new ContentInfo(Encoding.UTF8.GetBytes(data ?? "")));
                envelope.Encrypt(new CmsRecipient(_selected));
                return Result(0, "encData", Convert.ToBase64String(envelope.Encode()));
            }
            catch (Exception) { return Result(ErrFailed, "encData", ""); }
        }

        /// <summary>用选中证书的私钥打开数字信封，encData为原文</summary>
        public string Infosec_AsymmDecrypt(string encData)
        {
            if (_selected == null) return Result(ErrNoKey, "encData", "");
            try
            {
                EnvelopedCms envelope = new EnvelopedCms();
                envelope.Decode(Convert.FromBase64String(encData));
                envelope.Decrypt(new X509Certificate2Collection(_selected));
                return Result(0, "encData", Encoding.UTF8.GetString(envelope.ContentInfo.Content));
            }
            catch (Exception) { return Result(ErrFailed, "encData", ""); }
        }

        /// <summary>用密钥加密文件（AES-256-CBC，密钥为key的SHA-256，文件头为随机IV）</summary>
        public uint Infosec_SymmEncrypt(string key, string inFile, string outFile, int flag)
        {
            return Symm(key, inFile, outFile, true);
        }

        /// <summary>用密钥解密Infosec_SymmEncrypt加密的文件；密钥不对时失败</summary>
        public uint Infosec_SymmDecrypt(string key, string inFile, string outFile, int flag)
        {
            return Symm(key, inFile, outFile, false);
        }

        private string Sign(byte[] content)
        {
            if (_selected == null) return Result(ErrNoKey, "signData", "");
            try
            {
                SignedCms cms = new SignedCms(new ContentInfo(content), true);
                cms.ComputeSignature(new CmsSigner(_selected) { IncludeOption = X509IncludeOption.EndCertOnly });
                return Result(0, "signData", Convert.ToBase64String(cms.Encode()));
            }
            catch (Exception) { return Result(ErrFailed, "signData", ""); }
        }

        private static uint Verify(string certData, byte[] content, string signValue)
        {
            try
            {
                X509Certificate2 cert = new X509Certificate2(Convert.FromBase64String(certData));
                SignedCms cms = new SignedCms(new ContentInfo(content), true);
                cms.Decode(Convert.FromBase64String(signValue));
                cms.CheckSignature(new X509Certificate2Collection(cert), true);
                foreach (SignerInfo signer in cms.SignerInfos)
                {
                    if (signer.Certificate == null || signer.Certificate.Thumbprint != cert.Thumbprint)
                        return ErrFailed;
                }
                return cms.SignerInfos.Count > 0 ? 0 : ErrFailed;
            }
            catch (Exception) { return ErrFailed; }
        }

        private static uint Symm(string key, string inFile, string outFile, bool encrypt)
        {
            try
            {
                using (Aes aes = Aes.Create())
                using (SHA256 sha = SHA256.Create())
                using (FileStream input = File.OpenRead(inFile))
                using (FileStream output = File.Create(outFile))
                {
                    aes.Key = sha.ComputeHash(Encoding.UTF8.GetBytes(key ?? ""));
                    byte[] iv = new byte[16];
                    if (encrypt)
                    {
                        aes.GenerateIV();
                        iv = aes.IV;
                        output.Write(iv, 0, iv.Length);
                    }
                    else if (input.Read(iv, 0, iv.Length) != iv.Length)
                    {
                        throw new CryptographicException("文件太短");
                    }
                    aes.IV = iv;
                    ICryptoTransform transform = encrypt ? aes.CreateEncryptor() : aes.CreateDecryptor();
                    using (CryptoStream crypto = new CryptoStream(output, transform, CryptoStreamMode.Write))
                    {
                        input.CopyTo(crypto);
                    }
                }
                return 0;
            }
            catch (Exception)
            {
                try { File.Delete(outFile); } catch (Exception) { }
                return ErrFailed;
            }
        }

        private static object CertInfo(X509Certificate2 cert, int certType)
        {
            return new
            {
                certType = certType,
                certData = Convert.ToBase64String(cert.RawData),
                certSubject = cert.Subject,
                certIssuer = cert.Issuer,
                certSn = cert.SerialNumber,
                certStartTime = cert.NotBefore.ToString("yyyy-MM-dd HH:mm:ss"),
                certEndTime = cert.NotAfter.ToString("yyyy-MM-dd HH:mm:ss")
            };
        }

        private static string Result(uint resVal, string name, string value)
        {
            return JsonConvert.SerializeObject(new System.Collections.Generic.Dictionary<string, object> { { "resVal", resVal }, { name, value } });
        }

        /// <summary>
        /// Reads SoftKey.config beside this assembly and the PFX it names; an empty collection when
        /// either is missing or the PFX can't be opened (no key plugged in).
        /// </summary>
        private static X509Certificate2Collection LoadKey()
        {
            X509Certificate2Collection certs = new X509Certificate2Collection();
            try
            {
                string folder = Path.GetDirectoryName(typeof(EncryptClass).Assembly.Location);
                string setting = Path.Combine(folder, SettingFileName);
                if (!File.Exists(setting)) return certs;
                XmlDocument doc = new XmlDocument();
                doc.Load(setting);
                string pfx = doc.SelectSingleNode("/softKey/pfxFile").InnerText.Trim();
                string password = doc.SelectSingleNode("/softKey/password").InnerText;
                pfx = Path.Combine(folder, pfx);
                if (File.Exists(pfx)) certs.Import(pfx, password, X509KeyStorageFlags.Exportable);
            }
            catch (Exception) { certs.Clear(); }
            return certs;
        }
    }
}
