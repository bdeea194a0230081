// Stand-in for the ValriNor certificate manager (COM component CertMgr of the LorroNix CA drivers,
// 096 and 100; its event interface is in 142_ValriNor). A USB key is a device that is not here: no
// signing or encryption certificate can be selected, and every operation that needs the key throws.
// Only the members the drivers call are here (both SDK versions' names of the algorithms).
using System;
using System.Runtime.InteropServices;

namespace ValriNor
{
    public enum SignAlg
    {
        S_SHA1_RSA = 1,
        S_MD5_RSA = 2,
        HASH_SHA1WithRSA = 1,
    }

    public enum EnvelopAlg
    {
        E_3DES_INDEFINITE = 1,
        Envelop_DES_EDE3_CBC = 1,
    }

    public class CertMgrClass
    {
        private readonly Util _util = new Util();

        /// <summary>组件授权串（由调用者设置）</summary>
        public string Licence { get; set; }

        public Util Util { get { return _util; } }

        /// <summary>选择签名证书：没有插入Key时为null</summary>
        public Cert SelectSignCert() { return null; }

        /// <summary>选择加密证书：没有插入Key时为null</summary>
        public Cert SelectEncryptCert() { return null; }

        public Pkcs7 CreatePkcs7() { return new Pkcs7(); }

        internal static COMException NoKey() { return new COMException("没有检测到证书，请确认CA Key已经插入"); }
    }

    /// <summary>A certificate of the key (none can be had without the key).</summary>
    public class Cert
    {
        public DateTime NotAfter { get { throw CertMgrClass.NoKey(); } }
        public string GetSerialNumber() { throw CertMgrClass.NoKey(); }
        public string GetCertB64() { throw CertMgrClass.NoKey(); }
        public string GetSubject() { throw CertMgrClass.NoKey(); }
        public string GetSubjectItem(string item) { throw CertMgrClass.NoKey(); }
        public string SignText(string data, SignAlg alg) { throw CertMgrClass.NoKey(); }
        public void VerifySignatureText(string data, string signValue, SignAlg alg) { throw CertMgrClass.NoKey(); }
    }

    public class Pkcs7
    {
        public void AddRecipientCert(string certB64) { }
        public string EnvelopText(string data, EnvelopAlg alg) { throw CertMgrClass.NoKey(); }
        public string UnEnvelopText(string data) { throw CertMgrClass.NoKey(); }
    }

    public class Util
    {
        public string GenerateFileKeyB64() { throw CertMgrClass.NoKey(); }
        public void EncryptFile(string key, string inFile, string outFile) { throw CertMgrClass.NoKey(); }
        public void DecryptFile(string key, string inFile, string outFile) { throw CertMgrClass.NoKey(); }
    }
}
