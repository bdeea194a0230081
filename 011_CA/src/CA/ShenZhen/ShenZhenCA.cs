/*
 * Wraps a COM PKI client object to implement the InterfaceCA contract: certificate lookup, signing
 * and verification, file encryption, public-key encryption to a server certificate, and random hex
 * keys. InitializeCAComObj must run first. It creates the COM object, checks its client version
 * against a required string, picks a CSP by USB key type and loads the server public certificate.
 * GetCertID then stores the signing and encryption serials in fields that later calls check or
 * return. Signing, verification and file encryption calls set a certificate filter string on the
 * shared COM object first. Calls that set none act on whatever the previous call left current.
 */
using System;
using System.Collections.Generic;
using System.Text;
using CallaLix;

namespace CA.ShenZhen
{
    using System.IO;
    using System.Security.Cryptography;
    using System.Windows.Forms;
    using CA.Interface;
    using CA.Interface.Model;
    using Comm.Library.SystemUtils;

    public class ShenZhenCA : InterfaceCA
    {
        /// <summary>
        /// Starts true, so callers that never run InitializeCAComObj see success; within this class
        /// it becomes false only on a version mismatch.
        /// </summary>
        private bool _CaComObjInitSuccess = true;

        // 服务器公钥
        private string _serverPubCert = "";

        /// <summary>
        /// One COM object shared by every call; it is null until InitializeCAComObj runs, so
        /// members that dereference it throw NullReferenceException before that.
        /// </summary>
        private SZCAPKIAClass _szCAComObj;

        /// <summary>
        /// Default required client version; ReadCAReqVerConfig may replace it, and
        /// InitializeCAComObj compares it with the installed client version by exact string match.
        /// </summary>
        private string _caReqVer = "V3.6.4.6RALVOBEX";
        public bool CaComObjInitSuccess
        {
            get { return this._CaComObjInitSuccess; }
            set { this._CaComObjInitSuccess = value; }
        }

        /// <summary>
        /// Reads SZCAReqVer.config from the assembly's folder as UTF-8 and trims it; a missing,
        /// empty or whitespace-only file keeps the current required version.
        /// </summary>
        public void ReadCAReqVerConfig()
        {
            var reqVerFile = Path.Combine(Path.GetDirectoryName(GetType().Assembly.Location), "SZCAReqVer.config");
            if (File.Exists(reqVerFile))
            {
                var reqVer = new StreamReader(reqVerFile, Encoding.UTF8);
                var verString = reqVer.ReadToEnd().Trim();
                reqVer.Dispose();
                if (!string.IsNullOrEmpty(verString))
                {
                    this._caReqVer = verString;
                }

            }
        }


        private string GetCAVerInfo()
        {
            return this._szCAComObj.AxGetClientVersion();
        }
        /// <summary>
        /// Reading the config before the comparison matters, otherwise the default version would be
        /// checked instead of the configured one.
        /// </summary>
        public void InitializeCAComObj()
        {
            this._szCAComObj = new SZCAPKIAClass();
            ReadCAReqVerConfig();
            var ver = GetCAVerInfo();
            // Holding Control during this call skips a mismatch and proceeds as if the versions
            // matched. On a real mismatch no CSP is set and the server certificate is not loaded,
            // so PubKeyEnc later throws unless an earlier call loaded one.
            if (ver != this._caReqVer && !Keyboard.ControlIsPress())
            {
                MessageBox.Show(string.Format("CA驱动版本不一致, 您的版本为{0}，需要安装{1}版本！", ver, _caReqVer));
                this._CaComObjInitSuccess = false;
            }
            else
            {
                var provider = "";
                // Key types 1 to 3 each map to a CSP name; any other type leaves the name empty,
                // and that empty name is still passed to AxSetCSPName.
                var type = this._szCAComObj.AxGetUsbKeyType();
                if (type == 1) provider = "JustTide SMKEYCSP V1.0";
                else if (type == 2)
                {
                    provider = "EnterSafe ePass3003 CSP For SZCA v1.0";
                }
                else if (type == 3)
                {
                    provider = "EnterSafe ePass3000GM CSP For SZCA v1.0";
                }
                else
                {
                }

                this._szCAComObj.AxSetCSPName(provider);

                // The file is read untrimmed as UTF-8; if it is missing or empty, a value loaded
                // by an earlier call is kept, so the exception below fires only when none was ever
                // loaded.
                var serverCert = Path.Combine(Path.GetDirectoryName(GetType().Assembly.Location), "SZServerPubKey.cer");
                if (File.Exists(serverCert))
                {
                    var reqVer = new StreamReader(serverCert, Encoding.UTF8);
                    var verString = reqVer.ReadToEnd();
                    reqVer.Dispose();
                    if (!string.IsNullOrEmpty(verString))
                    {
                        this._serverPubCert = verString;
                    }
                }

                if (string.IsNullOrEmpty(this._serverPubCert))
                {
                    throw new Exception("没有获取到加密公钥数据，请检查公钥文件是否正确！");
                }
                this._CaComObjInitSuccess = true;
            }


        }

        // 当前证书序列号
        private string _currSignCertificate;

        // 当前加密证书序列号
        private string _currEncCertificate;
        /// <summary>
        /// Reads the serial under the signing filter, then switches to the encryption filter and
        /// reads that serial only when AxSetKeyUsbKeyP1 returned true. Otherwise the encryption
        /// serial keeps its previous value. The COM object is left on the encryption filter. With
        /// no signing serial, a message is shown and "" is returned.
        /// </summary>
        public string GetCertID()
        {
            this._szCAComObj.AxSetCertFilterStr("SC;SZCA;#;#;#;");
            var result = this._szCAComObj.AxSetKeyUsbKeyP1();
            this._currSignCertificate = this._szCAComObj.AxGetCertInfo("SN");

            this._szCAComObj.AxSetCertFilterStr("EC;SZCA;#;#;#;");
            if (result)
            {
                this._currEncCertificate = this._szCAComObj.AxGetCertInfo("SN");
            }
            if (string.IsNullOrEmpty(this._currSignCertificate))
            {
                MessageBox.Show(@"没有检测到证书！请确认CA Key已经插入.");
                return "";
            }

            return this._currSignCertificate;
        }

        /// <summary>
        /// Null until GetCertID has found an encryption certificate; this maps that case to "".
        /// </summary>
        public string GetEncCertID()
        {
            if (this._currEncCertificate == null)
            {
                return "";
            }

            return this._currEncCertificate;
        }

        public bool CanListCert()
        {
            return false;
        }

        public List<CertInfo> GetCertInfoList()
        {
            return null;
        }

        public void SetCurrentCertByID(string certID)
        {
        }

        public bool HasCAKey()
        {
            return this._szCAComObj.AxGetUsbKeyTypeEx() != 0;
        }

        /// <summary>
        /// certID is ignored; the data comes from whatever certificate the COM object's last filter
        /// and selection left current.
        /// </summary>
        public string ExportExchangeCert(string certID)
        {
            return this._szCAComObj.AxGetCertData();
        }

        public string CaType
        {
            get { return "ShenZhenCA_1.0"; }
        }

        /// <summary>
        /// Returns the signing serial stored by GetCertID, not certificate data; it is null before
        /// GetCertID.
        /// </summary>
        public string ExportUserCert(string certID)
        {
            return this._currSignCertificate;
        }

        /// <summary>
        /// cert is ignored and values come from the COM object's current certificate; everything
        /// returns "" until GetCertID has stored a signing serial, and unlisted type codes return
        /// "".
        /// </summary>
        public string GetCertInfo(string cert, short type)
        {
            if (this._currSignCertificate == null) return "";

            switch (type)
            {
                    //主体名称
                case 14:
                    {
                        return "";
                    }
                    //主体入口凭证关联信息
                case 33:
                    {
                        return this._szCAComObj.AxGetCertInfo("DN");
                    }
                    //颁发者信息
                case 100:
                    {
                        return "";
                    }
                    //个人用户社会保障卡号
                case 201:
                    {
                        return this._szCAComObj.AxGetCertExt("1.2.86.11.7.7550243.1");
                    }
                    //个人用户身份证号
                case 202:
                    {
                       
                        return this._szCAComObj.AxGetCertExt("1.2.86.11.7.7550307");
                    }

                default:

                    return "";
            }
        }

        /// <summary>
        /// certID is ignored; the signing filter is set again because GetCertID leaves the
        /// encryption filter active.
        /// </summary>
        public string SignedData(string certID, string data)
        {
            this._szCAComObj.AxSetCertFilterStr("SC;SZCA;#;#;#;");
            var sign = this._szCAComObj.AxSign(data);
            return sign;
        }

        /// <summary>
        /// Example: DN "C=CN, O=Org, CN=Example" splits on commas, each piece is trimmed, and the
        /// first one starting with "CN=" gives "Example". With no CN piece, or no signing serial
        /// stored, the result is "".
        /// </summary>
        public string GetOrgName(string certID)
        {
            var result = "";
            var dn = GetCertInfo("", 33);
            var subCerts = dn.Split(',');
            foreach (var item in subCerts)
            {
                var trimmed = item.Trim();
                if (trimmed.StartsWith("CN="))
                {
                    result = trimmed.Substring(3, trimmed.Length - 3);
                    break;
                }
            }

            return result;
        }

        /// <summary>
        /// Succeeds only when AxVerify's result equals data by exact ordinal comparison; any
        /// exception is stored in _lastErrorMSg and false is returned.
        /// </summary>
        public bool VerifySignedData(string cert, string data, string signValue)
        {
            try
            {
                this._szCAComObj.AxSetCertFilterStr("SC;SZCA;#;#;#;");
                return this._szCAComObj.AxVerify(signValue) == data;
            }
            catch (Exception e)
            {
                this._lastErrorMSg = e.Message;
            }
            return false;
        }

        /// <summary>
        /// Signs the uppercase MD5 hex string of the file content, not its bytes; VerifySignedFile
        /// recomputes the same hash, so any change to the file makes verification fail.
        /// </summary>
        public string SignedFile(string certID, string file)
        {
            var md5 = CretaeMD5(file);
            return this.SignedData(certID, md5);
        }

        public bool VerifySignedFile(string cert, string file, string signValue)
        {
            var md5 = CretaeMD5(file);
            return this.VerifySignedData(cert, md5, signValue);
        }

        /// <summary>
        /// The file is opened read-only while still allowing other readers; a missing or locked
        /// file throws out of this method.
        /// </summary>
        public static String CretaeMD5(String fileName)
        {
            String result = String.Empty;
            try
            {
                FileStream fileStream = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.Read);
                MD5CryptoServiceProvider md5 = new MD5CryptoServiceProvider();
                byte[] retVal = md5.ComputeHash(fileStream);
                result = ByteArrayToHexString(retVal);
                fileStream.Close();
                fileStream.Dispose();
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return result;
        }

        /// <summary>
        /// Writes two uppercase hex digits per byte, e.g. {0x0A, 0xFF} gives "0AFF"; an empty array
        /// gives "".
        /// </summary>
        private static string ByteArrayToHexString(byte[] values)
        {
            StringBuilder result = new StringBuilder();
            foreach (byte b in values)
            {
                result.AppendFormat("{0:X2}", b);
            }
            return result.ToString();
        }

        /// <summary>
        /// length counts bytes, so the result has 2*length hex characters built from 32-character
        /// random chunks. For length 20, 40 characters are needed, two chunks give 64, and the
        /// result is cut to 40. Zero gives ""; a negative length makes ToString throw
        /// ArgumentOutOfRangeException.
        /// </summary>
        public string GenRandom(short length)
        {
            StringBuilder sb = new StringBuilder();
            while (sb.Length < length * 2) sb.Append(CreateRandomHex());
            return sb.ToString(0, length * 2);
        }

        /// <summary>
        /// Returns 48 hex characters: one 32-character random string followed by a copy of its
        /// first 16 characters.
        /// </summary>
        public string GenRandomKey()
        {
            var result = this.CreateRandomHex();
            return result + result.Substring(0, 16);
        }

        public string EncryptData(string key, string data)
        {
            throw new NotSupportedException();
        }

        public string DecryptData(string key, string data)
        {
            throw new NotSupportedException();
        }

        public string GetEncryptPassword(string certID)
        {
            return this._szCAComObj.AxGetBase64Decode(certID);
        }


        /// <summary>
        /// 16 bytes from the cryptographic RNG become 32 uppercase hex characters.
        /// </summary>
        private string CreateRandomHex()
        {
            var buffer = new byte[16];
            using (var rng = new RNGCryptoServiceProvider())
            {
                rng.GetBytes(buffer);
            }
            return BytesToHexString(buffer);
        }
        private string BytesToHexString(byte[] bytes)
        {
            StringBuilder result1 = new StringBuilder();
            foreach (byte b in bytes)
            {
                result1.AppendFormat("{0:X2}", b);
            }
            return result1.ToString();
        }

        /// <summary>
        /// sKey is ignored; the COM object generates the key, and the returned key is what
        /// DecryptFile needs later. On failure the message is stored and "-1" is returned.
        /// </summary>
        public string EncryptFile(string sKey, string inFile, string outFile)
        {
            try
            {
                this._szCAComObj.AxSetCertFilterStr("EC;SZCA;#;#;#;");
                string genKey = this._szCAComObj.AxGenkey();
                this._szCAComObj.AxEncryptSymmEx(inFile, genKey, outFile);
                return genKey;
            }
            catch (Exception e)
            {
                this._lastErrorMSg = e.Message;
            }
            return "-1";
        }

        public bool IsNeedDecryptKeyEnvelope()
        {
            return false;
        }

        /// <summary>
        /// sM2CSPNameList is ignored; sKey is passed straight to the COM decrypt under the
        /// encryption filter, and exceptions give false with the message stored.
        /// </summary>
        public bool DecryptFile(string sKey, string sM2CSPNameList, string inFile, string outFile)
        {
            try
            {
                this._szCAComObj.AxSetCertFilterStr("EC;SZCA;#;#;#;");
                return this._szCAComObj.AxDecryptSymmEx(inFile, sKey, outFile);
            }
            catch (Exception e)
            {
                this._lastErrorMSg = e.Message;
            }
            return false;
        }

        /// <summary>
        /// cert is ignored; data is always encrypted to the server certificate loaded by
        /// InitializeCAComObj. An empty result throws with the AxGetVersion output and the required
        /// version.
        /// </summary>
        public string PubKeyEnc(string cert, string data)
        {
            if (!string.IsNullOrEmpty(this._serverPubCert))
            {
                _szCAComObj.AxSetCert(this._serverPubCert);
                var encData = _szCAComObj.AxAsymmEncryptData(data, this._serverPubCert);
                if (string.IsNullOrEmpty(encData))
                {
                    var ver = _szCAComObj.AxGetVersion();
                    throw new Exception(string.Format("公钥加密失败，请确定安装的驱动版本,安装版本为{0}，需求的版本为{1}！", ver, this._caReqVer));
                }
                return encData;
            }
            else
                throw new Exception("加密公钥为空，加密失败！");
           
        }

        public string PriKeyDec(string certID, string data)
        {
            try
            {
                return data;
            }
            catch (Exception e)
            {
                this._lastErrorMSg = e.Message;
            }
            return "";
        }

        public int GetLastError()
        {
            return 0;
        }

        /// <summary>
        /// The _last error MSG.
        /// </summary>
        private string _lastErrorMSg;

        /// <summary>
        /// Holds only messages caught in VerifySignedData, EncryptFile, DecryptFile and PriKeyDec;
        /// null until one of them fails.
        /// </summary>
        public string GetLastErrorMsg()
        {
            return this._lastErrorMSg;
        }

        /// <summary>
        /// Reads "TIMEE" from the current certificate; an empty or unparseable value returns
        /// DateTime.MinValue, because a failed TryParse sets its out value to the default.
        /// </summary>
        public DateTime GetValidTo()
        {
            var value = this._szCAComObj.AxGetCertInfo("TIMEE");
            DateTime time;
            DateTime.TryParse(value, out time);
            return time;
        }

        public string Base64PubCertEncryptMsg(string base64Cert, string data)
        {
            return "";
        }

        /// <summary>
        /// 导出加密证书
        /// </summary>
        public string ExportEncPubCert()
        {
            return ExportExchangeCert("");
        }

        /// <summary>
        /// 导出签名证书
        /// </summary>
        public string ExportSignPubCert()
        {
            return ExportUserCert("");
        }

        /// <summary>
        /// 获取文件摘要
        /// </summary>
        public string GetFileHash(string fileName)
        {
            return CretaeMD5(fileName);
        }
    }
}
