// Stand-in for the CallaLix key SDK (COM control SZCAPKIA of the ShenZhen CA driver, 011). A USB key
// is a device that is not here: no client version is installed, the key type is 0 (none), the
// certificate filter finds no certificate, and every operation that needs the key throws. Only the
// members the driver calls are here.
using System.Runtime.InteropServices;

namespace CallaLix
{
    public class SZCAPKIAClass
    {
        /// <summary>安装的客户端版本：没有安装时为空</summary>
        public string AxGetClientVersion() { return ""; }
        public string AxGetVersion() { return ""; }
        /// <summary>Key类型：0为没有插入Key</summary>
        public int AxGetUsbKeyType() { return 0; }
        public int AxGetUsbKeyTypeEx() { return 0; }
        public int AxSetCSPName(string cspname) { return 0; }
        public void AxSetCertFilterStr(string filterStr) { }
        /// <summary>按过滤条件选证书：没有Key时选不到</summary>
        public bool AxSetKeyUsbKeyP1() { return false; }
        public string AxGetCertInfo(string infoType) { return ""; }
        public string AxGetCertData() { return ""; }
        public string AxGetCertExt(string oID) { return ""; }
        public string AxSign(string indata) { throw NoKey(); }
        public string AxVerify(string indata) { throw NoKey(); }
        public string AxGetBase64Decode(string base64Data) { throw NoKey(); }
        public string AxGenkey() { throw NoKey(); }
        public bool AxEncryptSymmEx(string filein, string keyfile, string fileout) { throw NoKey(); }
        public bool AxDecryptSymmEx(string filein, string keyfile, string fileout) { throw NoKey(); }
        public bool AxSetCert(string indata) { throw NoKey(); }
        public string AxAsymmEncryptData(string plainData, string b64Cert) { throw NoKey(); }

        private static COMException NoKey() { return new COMException("没有检测到证书，请确认CA Key已经插入"); }
    }
}
