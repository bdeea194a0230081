// Stand-in for the CryptoKitLib key library (COM component CryptoAgent, provided with the CA's USB key
// and used by the LorroNix UNION CA driver, 096, and the QR-code CA driver, 040). The key is a device that is not here: every
// operation throws, as the library does with no key plugged in. Only the members the driver calls are
// here.
using System.Runtime.InteropServices;

namespace CryptoKitLib
{
    public interface ICryptoAgent
    {
        string GenSymKey(string symAlg);
        bool SymEncryptFile(string inFile, string symAlg, string key, string outFile);
        bool SymDecryptFile(string inFile, string symAlg, string key, string outFile);
        void SetEncryptCert(string cert);
        string GetEncryptCertInfo(string infoType);
        string EncryptMsgCMSEnvelope(string data, string symAlg);
        string DecryptMsgCMSEnvelope(string data, string cspNameList);
    }

    public class CryptoAgentClass : ICryptoAgent
    {
        public string GenSymKey(string symAlg) { throw NoKey(); }
        public bool SymEncryptFile(string inFile, string symAlg, string key, string outFile) { throw NoKey(); }
        public bool SymDecryptFile(string inFile, string symAlg, string key, string outFile) { throw NoKey(); }
        public void SetEncryptCert(string cert) { throw NoKey(); }
        public string GetEncryptCertInfo(string infoType) { throw NoKey(); }
        public string EncryptMsgCMSEnvelope(string data, string symAlg) { throw NoKey(); }
        public string DecryptMsgCMSEnvelope(string data, string cspNameList) { throw NoKey(); }

        private static COMException NoKey() { return new COMException("没有检测到CA Key，请确认CA Key已经插入"); }
    }
}
