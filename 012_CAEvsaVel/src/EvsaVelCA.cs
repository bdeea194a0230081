/*
 * Adapts a PTALib certificate store to the InterfaceCA contract: it picks certificates by issuer
 * and serial number, signs and verifies data and files, and encrypts messages and files.
 * InitializeCAComObj must run first, because it creates the store object and sets the issuer
 * filter that later certificate listings are narrowed by. Choosing a certificate, through the
 * dialog in GetCertID or directly through SetCurrentCertByID, fills a signing certificate and a
 * matching encryption certificate. The export, sign, info and public-key methods then read these
 * two. The shared state is the store's Filter: methods that narrow it by serial number set it back
 * to empty, so later listings again see the issuer's certificates.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using PTALib;
using CA.Interface;
using CA.Interface.Model;

namespace CA.EvsaVel
{
    public class EvsaVelCA : InterfaceCA
    {
        /// <summary>
        /// Passed as the algorithm argument of SymmEnc and SymmDec, so encrypting and decrypting
        /// files use the same algorithm.
        /// </summary>
        private const int ALG_3DES = 0x00020000;

        private IiTrusPTA _iTrusPTA;
        /// <summary>
        /// Set by ShowSelCertForm or SetCurrentCertByID; stays null until one of them finds a
        /// certificate.
        /// </summary>
        private Certificate _currSignCertificate;
        /// <summary>
        /// Either a key-encipherment certificate with the same Subject as the signing one, or the
        /// signing certificate itself when no such certificate exists.
        /// </summary>
        private Certificate _currEncCertificate;
        private SECURETOOLLib.ICCertificate _iCCertificate;
        /// <summary>
        /// Filled only by the catch blocks below and returned by GetLastErrorMsg; successful calls
        /// do not clear it.
        /// </summary>
        private string _lastErrorMSg;
        private bool _CaComObjInitSuccess = true;

        /// <summary>
        /// Leaves Filter.Issuer set to the issuer whose certificates the store holds. Each line of
        /// a config file next to the assembly is tried in turn, stopping at the first one that
        /// yields certificates. If no line yields any, the last line stays as the filter. Without
        /// the file, the first built-in DN is tried and then the second one is kept.
        /// </summary>
        private void SetIssuer()
        {
            int n = 0;
            string assemblyPath = Path.GetDirectoryName(this.GetType().Assembly.Location);
            string configFile =  assemblyPath + "\\evsavelCaIssuer.config";
            if (File.Exists(configFile))
            {
                using (StreamReader sr = new StreamReader(configFile))
                {
                    string issuer;
                    while ((issuer = sr.ReadLine()) != null)
                    {
                        _iTrusPTA.Filter.Issuer = issuer;
                        n = _iTrusPTA.MyCertificates.Count;
                        if (n > 0) break;
                    }
                }
            }
            else
            {
                _iTrusPTA.Filter.Issuer = "C=CN, O=iTrusChina, OU=China Trust Network, CN=iTrusChina Class 2 Enterprise Subscriber CA - G3";
                n = _iTrusPTA.MyCertificates.Count;
                if (n > 0) return;
                _iTrusPTA.Filter.Issuer = "CN=Shen Zhen iTrusChina Class Enterprise Subscriber CA - Test, OU=测试部试用, O=天诚安信试用, C=CN";
            }

        }


        #region CAInit
        /// <summary>
        /// Starts out true, so callers should check it only after InitializeCAComObj has run.
        /// </summary>
        public bool CaComObjInitSuccess
        {
            set { _CaComObjInitSuccess = value; }
            get { return _CaComObjInitSuccess; }
        }

        /// <summary>
        /// Any exception while creating either COM object, or while setting the issuer, is
        /// swallowed and reported only through CaComObjInitSuccess.
        /// </summary>
        public void InitializeCAComObj()
        {
            try 
            {
                _iTrusPTA = new iTrusPTAClass();
                SetIssuer();
                _iCCertificate = new SECURETOOLLib.CCertificateClass();
                _CaComObjInitSuccess = true;
            }
            catch (Exception)
            {
                _CaComObjInitSuccess = false;
            }
        }
        #endregion

        /// <summary>
        /// Builds records of the form "&amp;&amp;&amp;CN||O||serial". For example, two matching
        /// certificates give "&amp;&amp;&amp;A||OrgX||01&amp;&amp;&amp;B||OrgY||02". An empty
        /// string means that no certificate matched, which GetCertID treats as no key being
        /// present.
        /// </summary>
        public string GetUserList()
        {
            // Clears any serial filter left from an earlier selection, so that every certificate
            // under the issuer filter is listed.
            _iTrusPTA.Filter.SerialNumber = "";
            Certificates certs = this._iTrusPTA.MyCertificates;
            string userList = "";

            foreach (Certificate cert in certs)
            {
                // Only certificates whose KeyUsage converts to one of these three values are
                // listed. Others, such as encryption-only certificates, are left out of the
                // selection list.
                if ((Convert.ToInt32(cert.KeyUsage) == 0xc0) || (Convert.ToInt32(cert.KeyUsage) == 0xa0) || Convert.ToInt32(cert.KeyUsage) == 0xf0)
                {
                    userList = userList + "&&&" + cert.CommonName + "||" + GetIssuerO(cert.Issuer) + "||" + cert.SerialNumber;
                }
            }
            return userList;
        }

        /// <summary>
        /// Splits the DN on commas and then on '='. For "C=CN, O=Org, CN=X" the key " O" is trimmed
        /// and matches, giving "Org". The value is not trimmed. Returns "" when no O field exists.
        /// </summary>
        public string GetIssuerO(string issuer)
        {
            string[] values;
            const string ORGNAME_FIELD = "O";
            values = issuer.Split(',');
            foreach (string keyValue  in values)
            {
                string[] keys = keyValue.Split('=');
                if (keys[0].Trim().Equals(ORGNAME_FIELD, StringComparison.CurrentCultureIgnoreCase))
                {
                    return keys[1];
                }
            }
            return "";
        }


        /// <summary>
        /// Returns null both when no certificate is found, after a message box is shown, and when
        /// the user cancels the dialog.
        /// </summary>
        public string GetCertID()
        {
            string certInfo = GetUserList();

            if (string.IsNullOrEmpty(certInfo))
            {
                System.Windows.Forms.MessageBox.Show("没有检测到证书！请确认CA Key已经插入.");
                return null;
            }

            return ShowSelCertForm(certInfo);
        }

        /// <summary>
        /// If nothing is selected yet, this opens the selection dialog first, so it can block on
        /// user input.
        /// </summary>
        public string GetEncCertID()
        { 
            if(_currEncCertificate == null)
            {
                GetCertID();
            }
            return _currEncCertificate.SerialNumber;
        }

        public bool CanListCert()
        {
            return true;
        }

        public List<CertInfo> GetCertInfoList()
        {
            string userListsData = this.GetUserList();

            List<CertInfo> cilist = GetUserCertList(userListsData);
            return cilist;
        }

        /// <summary>
        /// The first certificate with this serial becomes the signing certificate. If none matches,
        /// the previous selection stays in place.
        /// </summary>
        public void SetCurrentCertByID(string certID)
        {
            _iTrusPTA.Filter.SerialNumber = certID;
            Certificates certs = this._iTrusPTA.MyCertificates;
            foreach (Certificate cert in certs)
            {
                _currSignCertificate = cert;
                break;
            }
            _currEncCertificate = _currSignCertificate;

            // A second listing without the serial filter searches for the encryption partner by
            // equal Subject and key-encipherment usage.
            _iTrusPTA.Filter.SerialNumber = "";
            certs = this._iTrusPTA.MyCertificates;
            foreach (Certificate cert in certs)
            {
                if (cert.KeyUsage == KEY_USAGE_TYPE.KU_KEY_ENCIPHERMENT && cert.Subject.Equals(_currSignCertificate.Subject))
                {
                    _currEncCertificate = cert;
                    break;
                }
            }
        }

        /// <summary>
        /// Parses the same record string as GetCertInfoList, lets the user choose one, and then
        /// selects the pair with the same steps as SetCurrentCertByID.
        /// </summary>
        private string ShowSelCertForm(string userlist)
        {
            List<CertInfo> cilist = GetUserCertList(userlist);

            CertInfo ui;
            if (FrmSelCert.ExecSelCert(cilist, out ui))
            {
                this._iTrusPTA.Filter.SerialNumber = ui.CertID;
                Certificates certs = this._iTrusPTA.MyCertificates;
                foreach (Certificate cert in certs)
                {
                    _currSignCertificate = cert;
                    break;
                }
                _currEncCertificate = _currSignCertificate;

                _iTrusPTA.Filter.SerialNumber = "";
                certs = _iTrusPTA.MyCertificates;
                foreach (Certificate cert in certs)
                {
                    if (cert.KeyUsage == KEY_USAGE_TYPE.KU_KEY_ENCIPHERMENT && cert.Subject.Equals(_currSignCertificate.Subject))
                    {
                        _currEncCertificate = cert;
                        break;
                    }
                }

                return ui.CertID;
            }

            return null;
        }

        /// <summary>
        /// Counts certificates under whatever filter is current. After a PubKeyEnc or PriKeyDec
        /// that threw, the serial filter may still narrow this count.
        /// </summary>
        public bool HasCAKey()
        {
            return _iTrusPTA.MyCertificates.Count > 0;
        }

        /// <summary>
        /// Each record must hold three "||" fields, or the indexing below throws. An empty input
        /// gives an empty list.
        /// </summary>
        private List<CertInfo> GetUserCertList(string userList)
        {
            List<CertInfo> cilist = new List<CertInfo>();

            string[] values = userList.Split(new string[]{"&&&"},StringSplitOptions.RemoveEmptyEntries);
            foreach (string value in values)
            {
                string[] keys = value.Split(new string[]{"||"},StringSplitOptions.None);

                CertInfo ui = new CertInfo();
                ui.CertName = keys[0];
                ui.CertPublisher = keys[1];
                ui.CertID = keys[2];

                cilist.Add(ui);
            }

            return cilist;
        }

        /// <summary>
        /// Keeps only the text between the first and second newline. For "HEADER\nMIIB...\nFOOTER"
        /// it returns "MIIB...". Unlike ExportSignPubCert, this has no null guard on the
        /// certificate.
        /// </summary>
        public string ExportEncPubCert()
        {
            string certStr = _currEncCertificate.GetEncodedCert(PTALib.CERT_ENCODING.CERT_ENCODING_BASE64);
            if (null != certStr)
            {
                int sIdx = certStr.IndexOf("\n");
                if (-1 < sIdx)
                {
                    certStr = certStr.Remove(0, sIdx + "\n".Length);
                }
                sIdx = certStr.IndexOf("\n");
                if (-1 < sIdx)
                {
                    certStr = certStr.Remove(sIdx);
                }
            }
            return certStr;
        }
        public string ExportSignPubCert()
        {
            if (null != _currSignCertificate)
            {
                string certStr = _currSignCertificate.GetEncodedCert(PTALib.CERT_ENCODING.CERT_ENCODING_BASE64);
                if (null != certStr)
                {
                    int sIdx = certStr.IndexOf("\n");
                    if (-1 < sIdx)
                    {
                        certStr = certStr.Remove(0, sIdx + "\n".Length);
                    }
                    sIdx = certStr.IndexOf("\n");
                    if (-1 < sIdx)
                    {
                        certStr = certStr.Remove(sIdx);
                    }
                }
                return certStr;
            }
            else
            {
                return "";
            }
        }

        #region

        /// <summary>
        /// Fixed identifier that callers can use to tell this CA adapter apart from others.
        /// </summary>
        public string CaType
        {
            get { return "EvsaVelCA_1.0"; }
        }

        /// <summary>
        /// Returns the full Base64 encoding of the current signing certificate, without the line
        /// trimming done by ExportSignPubCert. certID is not used.
        /// </summary>
        public string ExportUserCert(string certID)
        {
            return _currSignCertificate.GetEncodedCert(PTALib.CERT_ENCODING.CERT_ENCODING_BASE64);
        }

        /// <summary>
        /// Returns "" before any certificate is selected and for unknown type codes.
        /// </summary>
        public string GetCertInfo(string cert, short type)
        {
            if (_currSignCertificate == null)
                return "";

            const int CERTIFICATE_NAME = 14;
            const int CERTIFICATE_DN = 33;
            const int BUSINESS_LICENSE = 100;
            const int SOCIALSECURITY_CODE = 201;
            string[] infos;
            switch (type)
            {
                case CERTIFICATE_NAME:
                    return _currSignCertificate.CommonName;
                case CERTIFICATE_DN:
                    return _currSignCertificate.Subject;
                case BUSINESS_LICENSE:
                case SOCIALSECURITY_CODE:
                    // Splits the Subject on spaces and looks for a token starting with "OU=code:".
                    // For the token "OU=code:ABC" the result is "ABC", with any NUL characters
                    // removed.
                    infos = _currSignCertificate.Subject.Split(' ');
                    foreach (string info in infos)
                    {
                        const string FLAG = "OU=code:";
                        string rText = info.Replace(" ", "");
                        if (rText.StartsWith(FLAG))
                        {
                            rText = rText.Substring(FLAG.Length, info.Length - FLAG.Length);
                            if (rText.EndsWith("\0"))
                            {
                                rText = rText.Replace("\0", "");
                            }
                            return rText;
                        }
                    }
                    return "";
                default:
                    return "";
            }
        }

        /// <summary>
        /// Always signs with the selected certificate, whatever certID is passed. The option asks
        /// for PKCS#7 output.
        /// </summary>
        public string SignedData(string certID,string data)
        {
            return _currSignCertificate.SignMessage(data, PTALib.OPTION.SOP_EOR_PKCS7);
        }

        public string GetOrgName(string certID)
        {
            return _currSignCertificate.CommonName;
        }

        /// <summary>
        /// Success is signalled only by VerifySignature not throwing. The cert argument is not
        /// used, and the failure text is kept for GetLastErrorMsg.
        /// </summary>
        public bool VerifySignedData(string cert, string data, string signValue)
        {
            bool ret;
            try
            {
                _iTrusPTA.VerifySignature(data, signValue, OPTION.SOP_EOR_SHA1);
                ret = true;
            }
            catch (Exception ex)
            {
                _lastErrorMSg = ex.Message;
                ret = false;
            }

            return ret;
        }

        /// <summary>
        /// Signs the 32-character uppercase MD5 hex string of the file rather than its bytes.
        /// VerifySignedFile recomputes the same string, so the two must stay in step.
        /// </summary>
        public string SignedFile(string certID, string file)
        {
            string md5value = CretaeMD5(file);
            return  SignedData(certID, md5value);
        }

        public bool VerifySignedFile(string cert, string file, string signValue)
        {
            string md5value = CretaeMD5(file);
            return VerifySignedData(cert, md5value, signValue);
        }

        /// <summary>
        /// Hashes the file as a stream, so large files are not loaded whole. Open or read errors
        /// are passed on to the caller.
        /// </summary>
        public static string CretaeMD5(string fileName)
        {
            string strResult = string.Empty;
            try
            {
                using (FileStream fs = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.Read))
                {
                    System.Security.Cryptography.MD5 md5 = new System.Security.Cryptography.MD5CryptoServiceProvider();
                    byte[] bytes = md5.ComputeHash(fs);
                    strResult = ByteArrayToHexString(bytes);
                    fs.Close();
                    fs.Dispose();
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return strResult;
        }

        private static string ByteArrayToHexString(byte[] values)
        {
            StringBuilder strB = new StringBuilder();
            foreach (byte b in values)
            {
                strB.AppendFormat("{0:X2}", b);
            }
            return strB.ToString();
        }

        /// <summary>
        /// Each round appends 32 hex characters, and the result is cut to length*2 characters. For
        /// length 20, two rounds give 64 characters and 40 are returned. A length of 0 gives "".
        /// </summary>
        public string GenRandom(short length)
        {
            StringBuilder sb = new StringBuilder();
            while (sb.Length < length * 2) sb.Append(CreateMD5(CreateRandomSeed()));
            return sb.ToString(0, length * 2);
        }

        /// <summary>
        /// 32 MD5 hex characters plus their first 16 give a 48-character key. EncryptFile takes the
        /// IV from its first 16 characters, which also equal its last 16.
        /// </summary>
        public string GenRandomKey()
        {
            string md5 = CreateMD5(CreateRandomSeed());
            return md5 + md5.Substring(0, 16);
        }

        /// <summary>
        /// Symmetric encryption of strings is not offered here; files go through EncryptFile
        /// instead.
        /// </summary>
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
            return GenRandomKey();
        }

        /// <summary>
        /// 16 bytes from the cryptographic generator become 32 hex characters, which are then
        /// hashed by CreateMD5.
        /// </summary>
        private string CreateRandomSeed()
        {
            byte[] seed = new byte[16];
            using (System.Security.Cryptography.RNGCryptoServiceProvider rng = new System.Security.Cryptography.RNGCryptoServiceProvider())
            {
                rng.GetBytes(seed);
            }
            return BytesToHexString(seed);
        }

        /// <summary>
        /// The count passed is the character count. For the ASCII hex seeds passed in here, it
        /// equals the UTF-8 byte count.
        /// </summary>
        private string CreateMD5(string str)
        {
            byte[] buffer = System.Text.Encoding.UTF8.GetBytes(str);
            return this.CretaeMD5(buffer, 0, str.Length);
        }

        private string CretaeMD5(byte[] buffer, int offset, int count)
        {
            System.Security.Cryptography.MD5CryptoServiceProvider do2 = new System.Security.Cryptography.MD5CryptoServiceProvider();
            byte[] bytes = do2.ComputeHash(buffer, offset, count);
            return BytesToHexString(bytes);
        }

        private string BytesToHexString(byte[] bytes)
        {
            System.Text.StringBuilder builder = new System.Text.StringBuilder();
            foreach (byte num in bytes)
            {
                builder.AppendFormat("{0:X2}", num);
            }
            return builder.ToString();
        }

        /// <summary>
        /// Returns the key itself on success and "-1" on failure. A non-empty result from SymmEnc
        /// counts as failure. A key shorter than 16 characters makes Substring throw, which is
        /// caught and also gives "-1".
        /// </summary>
        public string EncryptFile(string sKey, string inFile, string outFile)
        {
            try
            {
                string sIV = sKey.Substring(0, 16);
                string retvalue = _iTrusPTA.SymmEnc(inFile, 4096, outFile, 4096, ALG_3DES, sKey, sIV);
                if (!string.IsNullOrEmpty(retvalue)) return "-1";
                return sKey;
            }
            catch (Exception ex3)
            {
                _lastErrorMSg = ex3.Message;
            }

            return "-1";
        }

        public bool IsNeedDecryptKeyEnvelope()
        {
            return false;
        }

        /// <summary>
        /// Mirrors EncryptFile with SymmDec and the same IV rule. sM2CSPNameList is not used.
        /// </summary>
        public bool DecryptFile(string sKey, string sM2CSPNameList, string inFile, string outFile)
        {
            try
            {
                string sIV = sKey.Substring(0, 16);
                string retvalue = _iTrusPTA.SymmDec(inFile, 4096, outFile, 4096, ALG_3DES, sKey, sIV);
                if (!string.IsNullOrEmpty(retvalue)) return false;
                return true;
            }
            catch (Exception ex3)
            {
                _lastErrorMSg = ex3.Message;
            }

            return false;
        }

        /// <summary>
        /// The assert only works in debug builds. In release builds a null selection throws inside
        /// the try and gives "". The serial filter narrows MyCertificates to the encryption
        /// certificate, which becomes the only recipient.
        /// </summary>
        public string PubKeyEnc(string cert, string data)
        {
            try
            {
                System.Diagnostics.Debug.Assert(_currEncCertificate != null, "未选择加密证书！");
                _iTrusPTA.Filter.SerialNumber = _currEncCertificate.SerialNumber;
                string strMsg = _iTrusPTA.MyCertificates.EncryptMessage(data, OPTION.SOP_EOR_PKCS7);
                _iTrusPTA.Filter.SerialNumber = "";
                return strMsg;
            }
            catch (Exception ex)
            {
                _lastErrorMSg = ex.Message;
            }
            return "";
        }

        /// <summary>
        /// Narrows the store to the encryption certificate before calling DecryptMessage, then
        /// clears the filter. Failures give "" and store the message.
        /// </summary>
        public string PriKeyDec(string certID,string data)
        {
            try
            {
                System.Diagnostics.Debug.Assert(_currEncCertificate != null, "未选择加密证书！");
                _iTrusPTA.Filter.SerialNumber = _currEncCertificate.SerialNumber;
                string strMsg = _iTrusPTA.DecryptMessage(data, OPTION.SOP_EOR_SHA1);
                _iTrusPTA.Filter.SerialNumber = "";
                return strMsg;
            }
            catch (Exception ex)
            {
                _lastErrorMSg = ex.Message;
            }
            return "";
        }

        /// <summary>
        /// Always returns 0. Error details are available only as text through GetLastErrorMsg.
        /// </summary>
        public int GetLastError()
        {
            return 0;
        }

        public string GetLastErrorMsg()
        {
            return _lastErrorMSg;
        }

        /// <summary>
        /// Reads from the encryption certificate, which is the signing certificate when no separate
        /// one was found. It throws if nothing is selected.
        /// </summary>
        public DateTime GetValidTo()
        {
            return _currEncCertificate.ValidTo;
        }

        /// <summary>
        /// Builds a one-certificate recipient collection from the given Base64 certificate. It uses
        /// neither the current selection nor the store's filter.
        /// </summary>
        public string Base64PubCertEncryptMsg(string base64Cert,string data)
        {
            ICertificate memCert = new CertificateClass();
            memCert.CreateFromStream(base64Cert);
            Certificates certs = _iTrusPTA.GetEmptyCertificates();
            certs.Add(memCert);
            string rsp_msg = certs.EncryptMessage(data, OPTION.SOP_EOR_PKCS7);
            return rsp_msg;
        }

        #endregion

        /// <summary>
        /// 获取文件摘要
        /// </summary>
        public string GetFileHash(string fileName)
        {
            // Same uppercase MD5 hex string that SignedFile and VerifySignedFile sign and check.
            return CretaeMD5(fileName);
        }
    }
}
