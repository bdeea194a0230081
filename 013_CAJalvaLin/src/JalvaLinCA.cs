/*
 * Wraps a certificate key's crypto component, the Encrypt object, behind the CA interfaces:
 * certificate lookup, organisation details, signing, verification and asymmetric or file
 * encryption. InitializeCAComObj creates the component and must run first, because the other
 * methods use _encrypt without a null check. Most public methods first call GetCert, which
 * re-reads the key's certificate list as JSON and fills the signing and encryption certificate
 * fields, the subject dictionary and the organisation name and id. Key operations then select a
 * certificate by its serial number and read a JSON reply whose "resVal" must be "0". Failures come
 * back as empty strings, false or null, with the reason kept for GetLastErrorMsg.
 */
using CA.Interface;
using CA.Interface.Model;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using NPdfCryptoLib;
using System;
using System.Collections.Generic;
using System.Security.Cryptography.X509Certificates;
using System.Text;

namespace CA.JalvaLin
{
    /// <summary>
    /// One entry of the "certsInfo" array returned by the key, with property names matching the
    /// JSON keys so Json.NET can fill it; GetCert treats certType 0 as the signing certificate and
    /// 1 as the encryption certificate.
    /// </summary>
    public class CertInfo_GARLAVEX
    {
        //证书类型
        public int certType { set; get; }
        //证书数据
        public string certData { set; get; }
        //主题
        public string certSubject { set; get; }

        //颁发者
        public string certIssuer { set; get; }

        //证书sn
        public string certSn { set; get; }

        //证书有效起始时间
        public string certStartTime { set; get; }

        //证书有效结束时间
        public string certEndTime { set; get; }
    }
    /// <summary>
    /// certID arguments are not used to pick a certificate: every operation works on the single
    /// signing or encryption certificate found by the latest GetCert call.
    /// </summary>
    public class JalvaLinCA : InterfaceCA, InterfaceQRCodeCA
    {
        /// <summary>
        /// Only InitializeCAComObj sets this to true; GetCert sets it back to false when the key
        /// returns no certificate data.
        /// </summary>
        bool _initSuccess = false;
        public bool CaComObjInitSuccess { get { return _initSuccess; } }
        private Encrypt _encrypt;
        /// <summary>
        /// Both fields reflect only the most recent GetCert call, so they are refreshed at the
        /// start of each operation rather than loaded once.
        /// </summary>
        private CertInfo_GARLAVEX _signCertInfo = null;
        private CertInfo_GARLAVEX _encCertInfo = null;
        /// <summary>
        /// Subject RDN names mapped to values, cleared before each non-empty subject parse.
        /// </summary>
        private Dictionary<string, string> _subjectDic = new Dictionary<string, string>();
        /// <summary>
        /// _orgName and _orgId come from the CN and are not reset by GetCert, so a later subject
        /// without a CN or without an '@' part leaves the earlier values in place.
        /// </summary>
        private string _orgName = "";
        private string _orgId = "";

        public string CaType
        {
            get { return "CA.JalvaLin"; }
        }

        public void InitializeCAComObj()
        {
            _initSuccess = false;

            // Any exception from creating the component is shown in a message box and leaves the
            // flag false, so callers check CaComObjInitSuccess instead of catching.
            try
            {
                _encrypt = new EncryptClass();
                _initSuccess = true;
            }
            catch (Exception e)
            {
                System.Windows.Forms.MessageBox.Show(string.Format("CA驱动初始化失败，请检查或安装CA驱动！ \r\n{0}", e.Message));
                _initSuccess = false;
            }
        }

        /// <summary>
        /// 获取证书信息
        /// </summary>
        /// <param name="msg"></param>
        /// <returns></returns>
        private bool GetCert(out string msg)
        {
            // Both certificate fields are cleared first, so a failure before either is found
            // leaves them null; if only the encryption certificate is missing, _signCertInfo stays
            // set.
            _lastErrorMSg = msg = "";
            _signCertInfo = null;
            _encCertInfo = null;
            string certsInfoJson = _encrypt.Infosec_GetCertInfos();
            // A null or empty reply counts as no key inserted and also marks the component as
            // uninitialised.
            if (string.IsNullOrEmpty(certsInfoJson))
            {
                _initSuccess = false;
                _lastErrorMSg = msg = "没有插入CA！";
                return false;
            }
            // The reply must be an object holding a "certsInfo" array, which is reserialised and
            // read back as typed entries; a missing property makes this line throw, outside any
            // try, into the calling method.
            JArray certsArr = (JArray)((JObject)JsonConvert.DeserializeObject(certsInfoJson))["certsInfo"];
            string certsInfoJson1 = certsArr.ToString();
            List<CertInfo_GARLAVEX> certsInfo = JsonConvert.DeserializeObject<List<CertInfo_GARLAVEX>>(certsInfoJson1);
            if (certsInfo == null || certsInfo.Count == 0)
            {
                _lastErrorMSg = msg = "没有插入CA！";
                return false;
            }
            else if (certsInfo.Count > 2)
            {
                _lastErrorMSg = msg = "检测到电脑上插入了多把CA，请拔掉多余的CA后重试！";
                return false;
            }
            // Find takes the first match, so entries of types [0, 0] pass the count check and then
            // fail on the missing encryption certificate.
            _signCertInfo = certsInfo.Find(x => x.certType == 0);
            if (_signCertInfo == null)
            {
                _lastErrorMSg = msg = "当前Key中没有签名证书";
                return false;
            }
            _encCertInfo = certsInfo.Find(x => x.certType == 1);
            if (_encCertInfo == null)
            {
                _lastErrorMSg = msg = "当前Key中没有加密证书";
                return false;
            }
            //得到使用者信息
            try
            {
                // The subject is read from the first raw array entry rather than from
                // _signCertInfo, so it depends on the order the key lists certificates; any
                // exception in this block is swallowed and GetCert still returns true.
                string subject = ((JObject)JsonConvert.DeserializeObject(certsInfoJson))["certsInfo"][0]["certSubject"].ToString();
                if (!string.IsNullOrEmpty(subject))
                {
                    // Drops one surrounding double quote at each end when the subject arrives as a
                    // quoted string.
                    if (subject.StartsWith("\""))
                    {
                        subject = subject.Substring(1);
                    }
                    if (subject.EndsWith("\""))
                    {
                        subject = subject.Substring(0, subject.Length - 1);
                    }
                    // Double spaces become separators and single spaces are removed, so values
                    // lose inner spaces: "CN=Org A@123  O=X" becomes "CN=OrgA@123,O=X".
                    subject = subject.Replace("  ", ",");
                    subject = subject.Replace(" ", "");
                    string[] st = subject.Split(new char[] { ',' });

                    _subjectDic.Clear();
                    foreach (string item in st)
                    {

                        // Empty pieces come from adjacent or trailing commas.
                        if (item == "")
                        {
                            continue;
                        }

                        // Splits at the first '=' so values containing '=' stay whole; a repeated
                        // name overwrites the earlier value, and a piece without '=' throws and
                        // ends the parse.
                        int stemp = item.IndexOf("=");
                        _subjectDic[item.Substring(0, stemp)] = item.Substring(stemp + 1);
                    }
                    if (_subjectDic.ContainsKey("CN"))
                    {
                        // A CN such as "OrgA@123" gives _orgName "OrgA" and _orgId "123"; parts
                        // after a second '@' are ignored.
                        string[] str = _subjectDic["CN"].Split(new char[] { '@' });
                        _orgName = str[0];

                        if (str.Length > 1)
                        {
                            _orgId = str[1];
                        }
                    }
                }

            }
            catch (Exception)
            {
            }
            return true;
        }

        /// <summary>
        /// 使用使用对方的Base64公钥证书加密字符串
        /// </summary>
        /// <param name="base64Cert"></param>
        /// <param name="data"></param>
        /// <returns></returns>
        public string Base64PubCertEncryptMsg(string base64Cert, string data)
        {
            return "";
        }
        /// <summary>
        /// 能否列出用户所有的CA证书信息
        /// </summary>
        /// <returns></returns>
        public bool CanListCert()
        {
            return true;
        }

        public string EncryptData(string key, string data)
        {
            return "";
        }
        public string DecryptData(string key, string data)
        {
            return "";
        }

        public string EncryptFile(string key, string inFile, string outFile)
        {
            // The caller's key goes straight to the component with the flag 0; a non-zero status
            // returns an empty string, while success returns the key itself, which lets callers
            // tell the two apart.
            uint resVal = _encrypt.Infosec_SymmEncrypt(key, inFile, outFile, 0);
            if (resVal != 0)
            {
                return "";
            }
            return key;
        }
        public bool DecryptFile(string key, string sM2CSPNameList, string inFile, string outFile)
        {
            // sM2CSPNameList is not used; the result is true only for status 0.
            uint resVal = _encrypt.Infosec_SymmDecrypt(key, inFile, outFile, 0);
            if (resVal != 0)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 导出加密证书
        /// </summary>
        /// <returns></returns>
        public string ExportEncPubCert()
        {
            string msg;
            // GetCert's result is not checked: _encCertInfo is non-null only when GetCert
            // succeeded, so the null check stands in for it.
            GetCert(out msg);
           
            if (_encCertInfo != null)
                return _encCertInfo.certData;
            return "";
        }

        /// <summary>
        /// 导出签名证书
        /// </summary>
        /// <returns></returns>
        public string ExportSignPubCert()
        {
            string msg;
            // Unlike the encryption export, this still returns the signing certificate when
            // GetCert failed only because the encryption certificate is missing.
            GetCert(out msg);
            if (_signCertInfo != null)
                return _signCertInfo.certData;
            return "";
        }

        public string ExportUserCert(string certID)
        {
            return ExportSignPubCert();
        }

        public string GenRandom(short length)
        {
            throw new NotSupportedException();
        }

        public string GenRandomKey()
        {
            throw new NotSupportedException();
        }

        public string GetCertID()
        {
            string msg;
            // The serial returned here is the value later passed to Infosec_SelectCert for
            // signing.
            GetCert(out msg);
            if (_signCertInfo != null)
                return _signCertInfo.certSn;
            return "";
        }
        /// <summary>
        /// 当被读获取的属性是byte型数据时，返回内容为该数据按BASE64编码后的字符串
        /// </summary>
        /// <param name="cert">一串BASE64String证书字符串（签名证书和加密证书不可以混用）被读获取属性为byte型</param>
        /// <param name="type"></param>
        /// <returns></returns>
        public string GetCertInfo(string cert, short type)
        {
            // The cert argument is not used; every case reads from the key currently inserted.
            switch (type)
            {
                case 14: //组织机构名称
                    return GetOrgName("");
                case 33: //使用者可辨别名           
                    try
                    {
                        // Reads the first entry's subject directly, without GetCert, so it comes
                        // back unprocessed, with quotes and spaces intact.
                        string certsInfoJson = _encrypt.Infosec_GetCertInfos();
                        string subject = ((JObject)JsonConvert.DeserializeObject(certsInfoJson))["certsInfo"][0]["certSubject"].ToString();
                        return subject;
                    }
                    catch (Exception)
                    {
                        return "";
                    }
                case 201: //附加信息,单位编码
                    string msg;
                    // Returns the id after the '@' in the CN, or the previous value when the
                    // current CN has none.
                    GetCert(out msg);
                    return _orgId;
                default:
                    return "";
            }

        }

        /// <summary>
        /// 所有证书列表键值对，公章和私章不混存
        /// </summary>
        /// <returns></returns>
        public List<CertInfo> GetCertInfoList()
        {
            string msg;
            GetCert(out msg);
            // The list holds at most one entry, built from the signing certificate's serial and
            // the CN organisation name; null, not an empty list, when no signing certificate is
            // found.
            if (_signCertInfo != null)
            {
                List<CertInfo> ret = new List<CertInfo>();
                CertInfo certinfo = new CertInfo();
                ret.Add(certinfo);
                certinfo.CertName = _orgName;
                certinfo.CertID = _signCertInfo.certSn;
                return ret;
            }
            return null;
        }

        public string GetEncCertID()
        {
            string msg;
            GetCert(out msg);
            if (_encCertInfo != null)
            {
                return _encCertInfo.certSn;
            }
            return "";
        }

        public string GetEncryptPassword(string certID)
        {
            // Eight hex characters from a new GUID, Base64-encoded from UTF-8, so each call gives
            // a different 12-character value (8 bytes make 3 Base64 groups); certID is not used.
            return EncodeBase64(Guid.NewGuid().ToString("N").Substring(0, 8));
        }

        public int GetLastError()
        {
            return 0;
        }
        /// <summary>
        /// Written by GetCert and reset to empty at the start of each GetCert call, so it describes
        /// only the latest certificate read.
        /// </summary>
        private string _lastErrorMSg = "";
        public string GetLastErrorMsg()
        {
            return _lastErrorMSg;
        }

        /// <summary>
        /// 获取证书对应的机构名称
        /// </summary>
        /// <param name="certID"></param>
        /// <returns></returns>
        public string GetOrgName(string certID)
        {
            string msg;
            GetCert(out msg);
            return _orgName;
        }

        /// <summary>
        /// 获取证书有效期止时间
        /// </summary>
        /// <returns></returns>
        public DateTime GetValidTo()
        {
            string msg;
            GetCert(out msg);


            DateTime dt;
            // TryParse uses the current culture; a missing certificate or an unparseable end time
            // falls back to the current time, which a caller can't tell apart from a certificate
            // ending now.
            if (_encCertInfo != null && DateTime.TryParse(_encCertInfo.certEndTime, out dt))
            {
                return dt;
            }
            return DateTime.Now;

        }

        public bool HasCAKey()
        {
            // The out argument is the same field GetCert also writes directly; either certificate
            // alone makes this return true.
            GetCert(out _lastErrorMSg);
            if ((_signCertInfo != null) || (_encCertInfo != null))
            {
                return true;
            }
            return false;
        }

        public bool IsNeedDecryptKeyEnvelope()
        {
            return false;
        }

        /// <summary>
        /// 公钥加密
        /// </summary>
        /// <param name="cert">证书base64，有些CA可以为空</param>
        /// <param name="data"></param>
        /// <returns>base64</returns>
        public string PubKeyEnc(string cert, string data)
        {
            string msg;
            GetCert(out msg);
            if (_encCertInfo == null)
                return "";
            // The cert argument is not used; the key's own encryption certificate is selected by
            // serial, and status 0 means selection succeeded.
            uint resVal3 = (uint)_encrypt.Infosec_SelectCert(_encCertInfo.certSn);
            if (resVal3 == 0)
            {
                // Data is encrypted as the Base64 of its UTF-8 bytes, which PriKeyDec undoes after
                // decryption.
                data = EncodeBase64(data);
                string encData = _encrypt.Infosec_AsymmEncrypt(data);
                var result = (JObject)JsonConvert.DeserializeObject(encData);
                if (result.SelectToken("resVal").ToString() == "0")
                {
                    return result.SelectToken("encData").ToString();
                }
            }
            return "";
        }

        public string PriKeyDec(string certID, string encryptedData)
        {
            string msg;
            GetCert(out msg);
            if (_encCertInfo == null)
                return "";
            uint resVal1 = (uint)_encrypt.Infosec_SelectCert(_encCertInfo.certSn);
            if (resVal1 == 0)
            {

                // The decrypted Base64 arrives under the same "encData" field that encryption
                // uses, and is decoded as UTF-8; invalid Base64 yields an empty string.
                string decData = _encrypt.Infosec_AsymmDecrypt(encryptedData);
                var result = (JObject)JsonConvert.DeserializeObject(decData);
                if (result.SelectToken("resVal").ToString() == "0")
                {
                    return DecodeBase64(result.SelectToken("encData").ToString());
                }
            }
            return "";
        }

        public void SetCurrentCertByID(string certID)
        {
        }

        public void SetPubCert(string pubCert)
        {

        }

        /// <summary>
        /// 私钥签名返回BASE64
        /// </summary>
        /// <param name="certID"></param>
        /// <param name="data">BASE64</param>
        /// <returns></returns>
        public string SignedData(string certID, string data)
        {
            string msg;
            GetCert(out msg);
            if (_signCertInfo == null)
                return "";
            // Signing needs the signing certificate selected first; data goes to the component
            // unchanged, and the signature comes back under "signData".
            uint resVal1 = (uint)_encrypt.Infosec_SelectCert(_signCertInfo.certSn);
            if (resVal1 == 0)
            {
                string signData = _encrypt.Infosec_SignData(data);
                var result = (JObject)JsonConvert.DeserializeObject(signData);
                if (result.SelectToken("resVal").ToString() == "0")
                {
                    return result.SelectToken("signData").ToString();
                }
            }
            return "";
        }

        /// <summary>
        /// 使用公钥证书验证签名
        /// </summary>
        /// <param name="cert">base64</param>
        /// <param name="data">BASE64</param>
        /// <param name="signValue">BASE64</param>
        /// <returns></returns>
        public bool VerifySignedData(string cert, string data, string signValue)
        {
            string msg;
            GetCert(out msg);
            // Verification runs only when selecting the key's signing certificate succeeds, even
            // when an explicit cert is supplied; a return of 0 from the component means the
            // signature is valid.
            uint resVal1 = (uint)_encrypt.Infosec_SelectCert(_signCertInfo.certSn);
            if (resVal1 == 0)
            {
                // The signature is checked against the cert argument, or against the signing
                // certificate on the key when cert is empty.
                return _encrypt.Infosec_VerifyData(string.IsNullOrEmpty(cert) ? _signCertInfo.certData : cert, data, signValue) == 0;
            }
            return false;
        }

        /// <summary>
        /// 对文件签名返回BASE64
        /// </summary>
        /// <param name="certID"></param>
        /// <param name="file"></param>
        /// <returns></returns>
        public string SignedFile(string certID, string file)
        {
            string msg;
            GetCert(out msg);
            if (_signCertInfo == null)
                return "";
            // Same flow as SignedData, except that the component reads and signs the file at the
            // given path.
            uint resVal1 = (uint)_encrypt.Infosec_SelectCert(_signCertInfo.certSn);
            if (resVal1 == 0)
            {
                string signData = _encrypt.Infosec_SignFile(file);
                var result = (JObject)JsonConvert.DeserializeObject(signData);
                if (result.SelectToken("resVal").ToString() == "0")
                {
                    return result.SelectToken("signData").ToString();
                }
            }
            return "";
        }

        /// <summary>
        /// 使用公钥证书验签文件，BASE64
        /// </summary>
        /// <param name="cert"></param>
        /// <param name="file"></param>
        /// <param name="signValue"></param>
        /// <returns></returns>
        public bool VerifySignedFile(string cert, string file, string signValue)
        {
            string msg;
            GetCert(out msg);
            // A key is required here as well: the signing certificate is selected before the file
            // is checked.
            uint resVal1 = (uint)_encrypt.Infosec_SelectCert(_signCertInfo.certSn);
            if (resVal1 == 0)
            {
                // As with data, the signature is checked against the cert argument, or against
                // the signing certificate on the key when cert is empty.
                return _encrypt.Infosec_VerifyFile(string.IsNullOrEmpty(cert) ? _signCertInfo.certData : cert, file, signValue) == 0;
            }
            return false;
        }

        /// <summary>
        /// base64编码
        /// </summary>
        /// <param name="codeTypeName">utf-8</param>
        /// <param name="plaintext">明文字符串</param>
        /// <returns>Base64编码字符串</returns>
        public string EncodeBase64(String codeTypeName, string plaintext)
        {
            String encode = string.Empty;
            // The encoding is looked up by name through Encoding.GetEncoding and runs outside the
            // try, so an unknown name or null text throws to the caller.
            byte[] bytes = Encoding.GetEncoding(codeTypeName).GetBytes(plaintext);
            try
            {
                encode = Convert.ToBase64String(bytes);
            }
            catch (System.Exception)
            {
            }
            return encode;
        }

        /// <summary>
        /// base64编码,采用utf8编码方式加密
        /// </summary>
        /// <param name="input">明文字符串</param>
        /// <returns>Base64编码字符串</returns>
        public string EncodeBase64(string plaintext)
        {
            return EncodeBase64("utf-8", plaintext);
        }

        /// <summary>
        /// base64解码
        /// </summary>
        /// <param name="codeTypeName">utf-8</param>
        /// <param name="ciphertext">Base64编码字符串</param>
        /// <returns>解码后字符串</returns>
        public string DecodeBase64(String codeTypeName, string ciphertext)
        {
            String decode = string.Empty;
            // Decoding and the encoding lookup both sit inside the try, so invalid Base64 or an
            // unknown encoding name returns an empty string, the same as decoding empty input.
            try
            {
                byte[] bytes = Convert.FromBase64String(ciphertext);
                decode = Encoding.GetEncoding(codeTypeName).GetString(bytes);
            }
            catch (System.Exception)
            {
            }
            return decode;
        }

        /// <summary>
        /// base64解码，采用utf8编码方式解码
        /// </summary>
        /// <param name="input">Base64编码字符串</param>
        /// <returns>解码后的字符串</returns>
        public string DecodeBase64(string ciphertext)
        {
            return DecodeBase64("utf-8", ciphertext);
        }

        /// <summary>
        /// 获取文件的HASH
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        public string GetFileHash(string fileName)
        {
            return "";
        }
    }
}
