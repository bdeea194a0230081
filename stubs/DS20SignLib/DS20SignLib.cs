// Stand-in for the DS20SignLib key SDK (COM control of the NorvaNex CA driver, 009). A USB key is a
// device that is not here: the key's certificate list is always empty, and every operation that needs
// the key throws, as the SDK does with no key plugged in. Only the members the driver calls are here.
using System;
using System.Runtime.InteropServices;

namespace DS20SignLib
{
    public enum CERT_ENCODING
    {
        BASE64 = 1,
    }

    /// <summary>证书过滤条件</summary>
    public class Filter
    {
        public string Issuer { get; set; }
        public string SerialNumber { get; set; }
    }

    public interface ICertificate
    {
        int KeyUsage { get; }
        string CommonName { get; }
        string Issuer { get; }
        string SerialNumber { get; }
        string Subject { get; }
        DateTime ValidTo { get; }
        string GetEncodedCert(CERT_ENCODING encoding);
        string SignMessage(string data, int option);
        string EnvelopedEncryptMsg(string data, int length);
    }

    public interface Certificate : ICertificate
    {
    }

    public class Certificates
    {
        public int Count { get { return 0; } }
        public object this[int index] { get { throw new ArgumentOutOfRangeException("index"); } }
        public object GetCertByIndex(int index) { return this[index]; }
    }

    public interface DS20SignCtl
    {
        Filter Filter { get; }
        Certificates Certificates { get; }
        object VerifyMsg(string signValue, int option, string data);
        string GenertKey();
        int SymEncryptFile(string inFile, string outFile, string key);
        int SymDecryptFile(string inFile, string outFile, string key);
        string EnvelopedDecryptMsg(string data, int length);
    }

    public class DS20SignCtlClass : DS20SignCtl
    {
        private readonly Filter _filter = new Filter();
        public Filter Filter { get { return _filter; } }
        /// <summary>No key is plugged in: no certificate matches any filter.</summary>
        public Certificates Certificates { get { return new Certificates(); } }
        public object VerifyMsg(string signValue, int option, string data) { throw NoKey(); }
        public string GenertKey() { throw NoKey(); }
        public int SymEncryptFile(string inFile, string outFile, string key) { throw NoKey(); }
        public int SymDecryptFile(string inFile, string outFile, string key) { throw NoKey(); }
        public string EnvelopedDecryptMsg(string data, int length) { throw NoKey(); }

        private static COMException NoKey() { return new COMException("没有检测到证书，请确认CA Key已经插入"); }
    }
}
