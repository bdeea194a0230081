// Stand-in for the PTALib key SDK (COM component of the EvsaVel CA driver, 012). A USB key is a
// device that is not here: the certificate store of the key is always empty, and every operation that
// needs the key's private key or its crypto engine throws, as the SDK does with no key plugged in.
// Only the members the driver calls are here, with the names its other version (042) reads.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace PTALib
{
    public enum CERT_ENCODING
    {
        CERT_ENCODING_BASE64 = 1,
        BASE64 = 1,
    }

    public enum OPTION
    {
        SOP_EOR_SHA1 = 0x1,
        SOP_EOR_PKCS7 = 0x2,
        OPTN_SMIME = 0x4,
        OPTN_Base64String = 0x8,
    }

    public enum KEY_USAGE_TYPE
    {
        KU_KEY_ENCIPHERMENT = 0x20,
        KeyEncipherment = 0x20,
    }

    /// <summary>证书过滤条件</summary>
    public class Filter
    {
        public string Issuer { get; set; }
        public string SerialNumber { get; set; }
    }

    public interface ICertificate
    {
        KEY_USAGE_TYPE KeyUsage { get; }
        string CommonName { get; }
        string Issuer { get; }
        string SerialNumber { get; }
        string Subject { get; }
        DateTime ValidTo { get; }
        string GetEncodedCert(CERT_ENCODING encoding);
        string SignMessage(string data, OPTION option);
        void CreateFromStream(string data);
    }

    public interface Certificate : ICertificate
    {
    }

    /// <summary>A certificate read from a stream; its key is on no device, so it can't sign.</summary>
    public class CertificateClass : Certificate
    {
        private string _encoded;
        public KEY_USAGE_TYPE KeyUsage { get; private set; }
        public string CommonName { get; private set; }
        public string Issuer { get; private set; }
        public string SerialNumber { get; private set; }
        public string Subject { get; private set; }
        public DateTime ValidTo { get; private set; }
        public string GetEncodedCert(CERT_ENCODING encoding) { return _encoded; }
        public string SignMessage(string data, OPTION option) { throw NoKey.Error(); }
        public void CreateFromStream(string data) { _encoded = data; }
    }

    public class Certificates : IEnumerable
    {
        private readonly List<ICertificate> _items = new List<ICertificate>();
        public int Count { get { return _items.Count; } }
        public void Add(ICertificate cert) { _items.Add(cert); }
        public IEnumerator GetEnumerator() { return _items.GetEnumerator(); }
        public string EncryptMessage(string data, OPTION option) { throw NoKey.Error(); }
    }

    public interface IiTrusPTA
    {
        Filter Filter { get; }
        Certificates MyCertificates { get; }
        Certificates GetEmptyCertificates();
        void VerifySignature(string data, string signValue, OPTION option);
        string DecryptMessage(string data, OPTION option);
        string SymmEnc(string inFile, int inBlock, string outFile, int outBlock, int alg, string key, string iv);
        string SymmDec(string inFile, int inBlock, string outFile, int outBlock, int alg, string key, string iv);
    }

    public class iTrusPTAClass : IiTrusPTA
    {
        private readonly Filter _filter = new Filter();
        public Filter Filter { get { return _filter; } }
        /// <summary>No key is plugged in: no certificate matches any filter.</summary>
        public Certificates MyCertificates { get { return new Certificates(); } }
        public Certificates GetEmptyCertificates() { return new Certificates(); }
        public void VerifySignature(string data, string signValue, OPTION option) { throw NoKey.Error(); }
        public string DecryptMessage(string data, OPTION option) { throw NoKey.Error(); }
        public string SymmEnc(string inFile, int inBlock, string outFile, int outBlock, int alg, string key, string iv) { throw NoKey.Error(); }
        public string SymmDec(string inFile, int inBlock, string outFile, int outBlock, int alg, string key, string iv) { throw NoKey.Error(); }
    }

    internal static class NoKey
    {
        public static COMException Error() { return new COMException("没有检测到证书，请确认CA Key已经插入"); }
    }
}
