/*
 * Implements a certificate-authority driver on top of a PTA COM object that lists the certificates
 * on a plugged-in key, selects a signing and an encryption certificate, exports them, and does
 * file encryption, hashing and random key generation. InitializeCAComObj must run first, because
 * nearly every other member uses _iTrusPTA without checking it. The user's certificates pass as a
 * "&&&Name||Org||Serial" string from GetUserList to GetUserCertList, which turns it into CertInfo
 * objects for the selection form. The chosen certificates are kept in _currSignCertificate and
 * _currEncCertificate, which the export, info and expiry methods read. The shared Filter on
 * _iTrusPTA decides what MyCertificates returns, so every method that narrows it by serial number
 * clears it again afterwards.
 */
using System;
using System.Collections.Generic;
using System.Text;
using PTALib;
using CA.Interface;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.IO;
using CA.Interface.Model;
using System.Diagnostics;
using System.Windows.Forms;

namespace CA.EvsaVel.SoftCert
{
    public class EvsaVelCA : InterfaceCA
    {
        #region 对称加密算法分析类型
        private const Int32 ALG_3DES = 0x00020000;
        #endregion
        /// <summary>
        /// COM entry point whose Filter (issuer and serial number) determines the contents of
        /// MyCertificates for all callers.
        /// </summary>
        private IiTrusPTA _iTrusPTA;
        /// <summary>
        /// Set by SetCurrentCertByID or the selection form; methods that export or read the
        /// certificate need it set first.
        /// </summary>
        private Certificate _currSignCertificate;
        /// <summary>
        /// Either a separate key-encipherment certificate with the same Subject as the signing one,
        /// or the signing certificate itself when no such certificate exists.
        /// </summary>
        private Certificate _currEncCertificate;
        private SECURETOOLLib.ICCertificate _iCCertificate;
        private string _lastErrorMSg;

        /// <summary>
        /// Starts as true, so it reads true even before initialization; only a failed
        /// InitializeCAComObj sets it to false.
        /// </summary>
        private bool _CaComObjInitSuccess = true;
        public bool CaComObjInitSuccess
        {
            get { return _CaComObjInitSuccess; }
            set { _CaComObjInitSuccess = value; }
        }
        /// <summary>
        /// 根据Key类型设置证书Issuer条件
        /// </summary>
        private void SetIssuer()
        {
            // The first issuer is kept if it matches at least one certificate; otherwise the
            // second issuer is set and left in place without counting its matches.
            Int32 userCount = 0;
            //第一步取正式证书
            _iTrusPTA.Filter.Issuer = "C=CN, O=iTrusChina, OU=China Trust Network, CN=iTrusChina Class 2 Enterprise Subscriber CA - G3";
            userCount = _iTrusPTA.MyCertificates.Count;
            if (userCount > 0)
            {
                //已找到证书 OK 直接退出
                return;
            }
            else
            //第二步取测试证书
            {
                _iTrusPTA.Filter.Issuer = "CN=Shen Zhen iTrusChina Class Enterprise Subscriber CA - Test, OU=测试部试用, O=天诚安信试用, C=CN";
            }
        }
        /// <summary>
        /// 实例化CA控件
        /// </summary>
        public void InitializeCAComObj()
        {
            try
            {
                // If creating a COM object throws (for example, the driver is not registered), the
                // catch shows a message and records the failure instead of rethrowing.
                _iTrusPTA = new iTrusPTAClass();
                SetIssuer();
                _iCCertificate = new SECURETOOLLib.CCertificateClass();
                _CaComObjInitSuccess = true;
            }
            catch (Exception e)
            {
                MessageBox.Show(string.Format("CA驱动初始化失败，请检查或安装CA驱动！ \r\n{0}", e.Message));
                _CaComObjInitSuccess = false;
            }
        }

        /// <summary>
        /// 获取用户KEY列表
        /// </summary>
        /// <returns></returns>
        public string GetUserList()
        {
            // Clears any serial-number filter left by an earlier selection so that every
            // certificate under the current issuer is listed.
            _iTrusPTA.Filter.SerialNumber = "";
            Certificates cers = _iTrusPTA.MyCertificates;
            string str = "";
            // Only certificates whose KeyUsage value is 192 or 160 are listed; entries have the
            // form "&&&CommonName||IssuerO||SerialNumber", and an empty result means none
            // qualified.
            foreach (Certificate c in cers)
            {
                //v1.1.0.2 修改此处增加对1行P2类型证书的支持
                if (((int)c.KeyUsage == 192) ||
                    ((int)c.KeyUsage == 160))
                {
                    str += "&&&" + c.CommonName + "||" + GetIssuerO(c.Issuer) + "||" + c.SerialNumber;
                }
            }

            return str;
        }

        /// <summary>
        /// 通过issuer获取颁发者O(颁发机构名)
        /// </summary>
        /// <param name="issuer"></param>
        /// <returns></returns>
        public string GetIssuerO(string issuer)
        {
            string[] arrStrOtype;
            // Splits the distinguished name on commas and returns the value of the first part
            // whose key is "O" in any case. For example, "C=CN, O=Acme, CN=X" returns "Acme". The
            // value is not trimmed, and it returns "" when no O part exists.
            arrStrOtype = issuer.Split(',');
            foreach (string z in arrStrOtype)
            {
                var arrStr = z.Split(new char[] { '=' });
                if (arrStr[0].Trim().Equals("o", StringComparison.CurrentCultureIgnoreCase))
                {
                    return arrStr[1];
                }
            }

            return "";
        }

        /// <summary>
        /// 获取CAKey中签名证书ID
        /// </summary>
        /// <returns></returns>
        public string GetCertID()
        {
            // An empty list means no certificate qualified, so null is returned after a message;
            // otherwise the choice is made in the selection form.
            string userList = GetUserList();
            if (string.IsNullOrEmpty(userList))
            {
                MessageBox.Show("没有检测到证书！请确认CA Key已经插入.");
                return null;
            }

            //如果返回多个证书，则弹出证书可选择窗口
            return ShowSelCertForm(userList);
        }
        /// <summary>
        /// 获取加密证书ID
        /// </summary>
        /// <returns></returns>
        public string GetEncCertID()
        {
            // GetCertID fills _currEncCertificate as a side effect when the user confirms a
            // certificate in the selection form.
            if (_currEncCertificate == null)
            {
                GetCertID();
            }
            return _currEncCertificate.SerialNumber;
        }
        /// <summary>
        /// 查询证书信息的列表
        /// </summary>
        /// <returns></returns>
        public bool CanListCert()
        {
            return true;
        }
        /// <summary>
        /// 列表形式显示CAKey中的证书信息
        /// </summary>
        /// <returns></returns>
        public List<CertInfo> GetCertInfoList()
        {
            // An empty user list gives an empty CertInfo list, because GetUserCertList drops empty
            // entries.
            string userList = GetUserList();
            List<CertInfo> certList = GetUserCertList(userList);

            return certList;
        }

        /// <summary>
        /// 根据证书ID 设置加解密证书
        /// </summary>
        /// <param name="certID"></param>
        public void SetCurrentCertByID(string certID)
        {
            // Narrows MyCertificates to the given serial number; only the first match becomes the
            // signing certificate. With no match, the field keeps its earlier value.
            _iTrusPTA.Filter.SerialNumber = certID;
            Certificates Certification;
            Certification = _iTrusPTA.MyCertificates;
            foreach (Certificate item in Certification)
            {
                _currSignCertificate = item;
                break;
            }

            // Falls back to the signing certificate so that the encryption certificate is always
            // set when the loop below finds no partner.
            _currEncCertificate = _currSignCertificate;

            // The filter must be cleared before the second scan, which searches all certificates;
            // leaving it set would also narrow later calls such as HasCAKey and GetUserList.
            _iTrusPTA.Filter.SerialNumber = "";
            Certification = _iTrusPTA.MyCertificates;
            foreach (Certificate item in Certification)
            {
                // A partner certificate is matched by its KeyEncipherment usage and a Subject
                // string equal to the signing certificate's; the first match wins.
                if (item.KeyUsage == KEY_USAGE_TYPE.KeyEncipherment
                    && item.Subject.Equals(_currSignCertificate.Subject))
                {
                    _currEncCertificate = item;
                    break;
                }
            }
        }



        /// <summary>
        /// 如果有多个证书时利用CertView实现证书选择功能
        /// </summary>
        /// <param name="userlist"></param>
        /// <returns></returns>
        private string ShowSelCertForm(string userlist)
        {
            var certList = GetUserCertList(userlist);
            CertInfo certInfo;
            // If the user cancels the form, no certificate field changes and null is returned. On
            // confirmation, the same sign/encryption pairing as in SetCurrentCertByID is run for
            // the chosen CertID.
            if (FrmSelCert.ExecSelCert(certList, out certInfo))
            {
                _iTrusPTA.Filter.SerialNumber = certInfo.CertID;
                Certificates Certification;
                Certification = _iTrusPTA.MyCertificates;
                foreach (Certificate item in Certification)
                {
                    _currSignCertificate = item;
                    break;
                }

                _currEncCertificate = _currSignCertificate;

                _iTrusPTA.Filter.SerialNumber = "";
                Certification = _iTrusPTA.MyCertificates;
                foreach (Certificate item in Certification)
                {
                    if (item.KeyUsage == KEY_USAGE_TYPE.KeyEncipherment
                        && item.Subject.Equals(_currSignCertificate.Subject))
                    {
                        _currEncCertificate = item;
                        break;
                    }
                }
                return certInfo.CertID;
            }

            return null;
        }
        /// <summary>
        /// 判断用户是否插了正确的UsbKey,否则提示用户插正确UsbKey
        /// </summary>
        /// <returns></returns>
        public bool HasCAKey()
        {
            // Counts the certificates under the current Filter, so it depends on the issuer chosen
            // by SetIssuer and on any serial filter still set.
            return _iTrusPTA.MyCertificates.Count > 0;
        }
        private List<CertInfo> GetUserCertList(string userList)
        {
            List<CertInfo> certList = new List<CertInfo>();
            // Reverses the GetUserList format: "&&&A||O1||1&&&B||O2||2" gives two CertInfo
            // entries, (A, O1, 1) and (B, O2, 2).
            string[] arrStrKeys = userList.Split(new string[] { "&&&" }, StringSplitOptions.RemoveEmptyEntries);
            foreach (string key in arrStrKeys)
            {
                var keyList = key.Split(new string[] { "||" }, StringSplitOptions.None);
                var keyInfo = new CertInfo() { CertName = keyList[0], CertPublisher = keyList[1], CertID = keyList[2] };
                certList.Add(keyInfo);
            }
            return certList;
        }


        /// <summary>
        /// 交换证书和其他一些东西 用于协商Bankey
        /// </summary>
        /// <param name="certID"></param>
        /// <returns></returns>
        public string ExportExchangeCert(string certID)
        {
            // The certID argument is ignored; the currently selected encryption certificate is
            // exported.
            string cert = _currEncCertificate.GetEncodedCert(CERT_ENCODING.BASE64);
            if (cert != null)
            {
                // Keeps only the text between the first and second newline. For example,
                // "header\nbody\nfooter" becomes "body". With no newline, the text is returned
                // unchanged.
                int pos = cert.IndexOf("\n");
                if (pos > -1)
                {
                    cert = cert.Remove(0, pos + "\n".Length);
                }
                pos = cert.IndexOf("\n");
                if (pos > -1)
                {
                    cert = cert.Remove(pos);
                }
            }


            return cert;
        }

        /// <summary>
        /// A fixed identifier for this driver implementation.
        /// </summary>
        public string CaType
        {
            get { return "EvsaVelCA_1.0"; }
        }

        /// <summary>
        /// 签名证书
        /// </summary>
        /// <param name="certID"></param>
        /// <returns></returns>
        public string ExportUserCert(string certID)
        {
            // Returns the full Base64 encoding of the selected signing certificate, without the
            // newline trimming used for the exchange certificate.
            return _currSignCertificate.GetEncodedCert(CERT_ENCODING.BASE64);
        }

        public string GetCertInfo(string cert, Int16 type)
        {
            // Returns "" when no certificate is selected; for any type code other than 14 or 33,
            // "" is also returned.
            if (_currSignCertificate == null)
                return "";

            switch (type)
            {
                case 14:     //通用名字段
                    return _currSignCertificate.CommonName;
                case 33:      //主题字段
                    return _currSignCertificate.Subject;
                default:
                    break;
            }
            return "";
        }

        public string SignedData(string certID, string data)
        {
            // Returns the same fixed string for any certificate and data.
            return "DefSignValue For SoftCert";
        }

        public string GetOrgName(string certID)
        {
            // Returns the signing certificate's CommonName, not the issuer's O value.
            return _currSignCertificate.CommonName;
        }

        public bool VerifySignedData(string cert, string data, string signValue)
        {
            try
            {
                return true;

            }
            catch (Exception e)
            {
                _lastErrorMSg = e.Message;

            }
            return false;
        }

        public string SignedFile(string certID, string file)
        {
            // The file is reduced to its uppercase hex MD5 digest, and that digest string is what
            // gets passed on as the data to sign.
            string passMd5 = CretaeMD5(file);
            return SignedData(certID, passMd5);
        }

        public bool VerifySignedFile(string cert, string file, string signValue)
        {
            // Hashes the file the same way as SignedFile, so both sides compare the same
            // 32-character digest string.
            string passMd5 = CretaeMD5(file);
            return VerifySignedData(cert, passMd5, signValue);
        }
        public static string CretaeMD5(string fileName)
        {
            string md5Str = string.Empty;
            try
            {
                // Opened read-only with FileShare.Read, so other readers may keep the file open.
                // Any error, such as a missing file, propagates to the caller.
                using (FileStream file = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.Read))
                {
                System.Security.Cryptography.MD5 md5 = new MD5CryptoServiceProvider();
                byte[] retVal = md5.ComputeHash(file);
                // MD5 gives 16 bytes, so the result is always 32 uppercase hex characters.
                md5Str = ByteArrayToHexString(retVal);
                file.Close();
                file.Dispose();
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return md5Str;
        }

        private static string ByteArrayToHexString(byte[] values)
        {
            StringBuilder sb = new StringBuilder();
            foreach (byte test in values)
            {
                // X2 writes each byte as two uppercase hex digits; for example, byte 10 becomes
                // "0A".
                sb.AppendFormat("{0:X2}", test);
            }
            return sb.ToString();
        }

        public string GenRandom(short length)
        {
            StringBuilder sb = new StringBuilder();
            while (sb.Length < length * 2) sb.Append(CreateRandomHex());
            return sb.ToString(0, length * 2);
        }

        public string GenRandomKey()
        {
            var key = CreateRandomHex();
            // Appends the first 16 characters of a 32-character random hex string, giving 48
            // characters in which the last 16 repeat the first 16.
            return key + key.Substring(0, 16);
        }

        /// <summary>
        /// 获取加解密口令
        /// </summary>
        /// <param name="certID"></param>
        /// <returns></returns>
        public string GetEncryptPassword(string certID)
        {
            // The certID is not used; each call returns a fresh random key from GenRandomKey.
            return GenRandomKey();
        }
        private string CreateRandomHex()
        {
            // 16 random bytes from the cryptographic RNG give a 32-character hex string.
            byte[] bytes = new byte[16];
            using (RNGCryptoServiceProvider rng = new RNGCryptoServiceProvider())
            {
                rng.GetBytes(bytes);
            }
            return BytesToHexString(bytes);
        }
        private string BytesToHexString(byte[] bytes)
        {
            StringBuilder sb = new StringBuilder();
            foreach (byte test in bytes)
            {
                sb.AppendFormat("{0:X2}", test);
            }
            return sb.ToString();
        }

        public string EncryptFile(string sKey, string inFile, string outFile)
        {
            try
            {
                // The IV is the first 16 characters of the key, so a key shorter than 16
                // characters throws and the method returns "-1".
                string iv = sKey.Substring(0, 16);
                //file1.txt 文件加密 生成file2.txt， 每次处理4k
                //8位指定文件头
                _iTrusPTA.SymmEnc(inFile, 4096, outFile, 4096, ALG_3DES, sKey, iv);
                // On success the key is returned to the caller; on failure it returns "-1", and
                // the message is kept for GetLastErrorMsg.
                return sKey;
            }
            catch (Exception ex)
            {
                _lastErrorMSg = ex.Message;
            }
            return "-1";
        }

        public bool IsNeedDecryptKeyEnvelope()
        {
            return false;
        }

        public bool DecryptFile(string sKey, string sM2CSPNameList, string inFile, string outFile)
        {
            try
            {
                // The IV must be derived exactly as in EncryptFile, from the first 16 key
                // characters, with the same block sizes and algorithm, or the output will not
                // match the original. The CSP name list is not used.
                string iv = sKey.Substring(0, 16);
                //file1.txt 文件解密 生成file3.txt， 每次处理4k
                //8位指定文件头
                //比较file1.txt和file3.txt如果相同，则加解密成功
                _iTrusPTA.SymmDec(inFile, 4096, outFile, 4096, ALG_3DES, sKey, iv);
                return true;
            }
            catch (Exception ex)
            {
                _lastErrorMSg = ex.Message;
            }
            return false;
        }

        public string PubKeyEnc(string cert, string data)
        {
            try
            {
                return data;
            }
            catch (Exception ex)
            {
                _lastErrorMSg = ex.Message;
            }
            return "";

        }

        public string PriKeyDec(string certID, string data)
        {
            try
            {
                // The assertion only takes effect in debug builds; the data is returned unchanged
                // either way.
                Debug.Assert(_currEncCertificate != null, "未选择加密证书！");
                return data;
            }
            catch (Exception ex)
            {
                _lastErrorMSg = ex.Message;
            }
            return "";
        }

        public Int32 GetLastError()
        {
            // Always returns 0; details of the last failure are available only as text through
            // GetLastErrorMsg.
            return 0;
        }

        public string GetLastErrorMsg()
        {
            return _lastErrorMSg;
        }

        public DateTime GetValidTo()
        {
            // Reads the encryption certificate, which may be the signing certificate itself when
            // no separate key-encipherment certificate was found.
            return _currEncCertificate.ValidTo;
        }

        public string Base64PubCertEncryptMsg(string base64Cert, string data)
        {
            // Builds a one-recipient collection from the given Base64 certificate and encrypts the
            // data as an S/MIME message returned as a Base64 string.
            ICertificate cert = new CertificateClass();
            cert.CreateFromStream(base64Cert);
            Certificates certs = _iTrusPTA.GetEmptyCertificates();
            certs.Add(cert);
            string result = certs.EncryptMessage(data, OPTION.OPTN_SMIME | OPTION.OPTN_Base64String);
            return result;
        }

        /// <summary>
        /// 加密证书（InterfaceCA 的导出加密证书即本版本的交换证书）
        /// </summary>
        public string ExportEncPubCert()
        {
            // Passes null because ExportExchangeCert ignores its certID and uses the selected
            // encryption certificate.
            return ExportExchangeCert(null);
        }

        /// <summary>
        /// 签名证书
        /// </summary>
        public string ExportSignPubCert()
        {
            // Passes null because ExportUserCert ignores its certID and uses the selected signing
            // certificate.
            return ExportUserCert(null);
        }

        /// <summary>
        /// 本驱动不以密钥加解密数据
        /// </summary>
        public string EncryptData(string key, string data)
        {
            throw new NotSupportedException();
        }

        public string DecryptData(string key, string data)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// 获取文件摘要
        /// </summary>
        public string GetFileHash(string fileName)
        {
            // Uses the same uppercase hex MD5 digest as SignedFile and VerifySignedFile.
            return CretaeMD5(fileName);
        }
    }
}
