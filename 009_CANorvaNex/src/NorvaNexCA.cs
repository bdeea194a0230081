/*
 * Wraps a DS20SignLib COM control to implement the InterfaceCA contract: it lists certificates,
 * lets the user pick one, and then signs, verifies, exports, builds digital envelopes and encrypts
 * files with that choice. InitializeCAComObj must run first to create the control. Most later
 * calls read _currSignCertificate or _currEncCertificate, which are set by GetCertID (through
 * ShowSelCertForm) or by SetCurrentCertByID. Certificate lists travel as one string of
 * "&&&name||issuerO||serial" entries, built by GetUserList and parsed by GetUserCertList. The
 * control's Filter.SerialNumber is shared state: methods set it to narrow Certificates and set it
 * back to "" afterwards.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Security.Cryptography;
using System.IO;
using System.Diagnostics;
using DS20SignLib;
using CA.Interface;

namespace CA.NorvaNex
{
    public class NorvaNexCA : Interface.InterfaceCA
    {
        /// <summary>
        /// Compared for exact equality in SetCurrentCertByID to find the encryption certificate
        /// that pairs with the chosen signing certificate.
        /// </summary>
        const int KEY_USAGE_KEY_ENCIPHERMENT = 0x20;//加密
        const int ALG_3DES = 0x00020000;
        /// <summary>
        /// Created by InitializeCAComObj; every certificate query reads its Certificates under
        /// whatever Filter values were left by the previous call.
        /// </summary>
        private DS20SignLib.DS20SignCtl _DS20SignCtl;

        /// <summary>
        /// Set by ShowSelCertForm or SetCurrentCertByID; signing, signing-certificate export and
        /// GetCertInfo all read it.
        /// </summary>
        private DS20SignLib.ICertificate _currSignCertificate;
        /// <summary>
        /// Starts out equal to the signing certificate and is replaced when a certificate with the
        /// same subject is found.
        /// </summary>
        private DS20SignLib.ICertificate _currEncCertificate;
        /// <summary>
        /// Holds the message of the last caught exception from verify, file and envelope calls; it
        /// is null until the first failure.
        /// </summary>
        private string _lastErrorMSg;
        private bool _CaComObjInitSuccess = true;

        public bool CaComObjInitSuccess { get { return _CaComObjInitSuccess; } set { _CaComObjInitSuccess = value; } }

        //设置证书搜索条件
        private void SetIssuer()
        {
            int certCount = 0;

            // Only this method assigns the issuer filter, so the value stays on the control for
            // the life of this object.
            _DS20SignCtl.Filter.Issuer = "C=CN, S=BEIJING, L=BETDA, O=CIECC, OU=GFA TRUST NETWORK, CN=ROOT CERTIFICATE FOR GFA TRUST NETWORK";
            certCount = _DS20SignCtl.Certificates.Count;
            if (certCount > 0)
            {

            }
        }

        public void InitializeCAComObj()
        {
            try
            {
                // If creation throws, _DS20SignCtl is not assigned, and the catch clears the flag
                // so callers can check CaComObjInitSuccess.
                _DS20SignCtl = new DS20SignCtlClass();
                SetIssuer();
                _CaComObjInitSuccess = true;
            }
            catch (Exception e)
            {
                // Shows the user a message box asking them to check or install the CA driver,
                // followed by the exception text.
                MessageBox.Show(string.Format("CA驱动初始化失败，请检查或安装CA驱动！ \r\n{0}", e.Message));
                _CaComObjInitSuccess = false;
            }

        }
        //获取当前用户列表
        public string GetUserList()
        {
            // Clears any serial filter left by an earlier selection so that all certificates are
            // listed.
            _DS20SignCtl.Filter.SerialNumber = "";
            DS20SignLib.Certificates pkcs = _DS20SignCtl.Certificates;
            int count = _DS20SignCtl.Certificates.Count;
            string list = "";
            for (int i = 0; i < count; i++)
            {
                DS20SignLib.Certificate g = (DS20SignLib.Certificate)_DS20SignCtl.Certificates[i];
                // Only KeyUsage values of exactly 0xF8 or 0xC0 are listed. With two matches the
                // result is "&&&A||B||1&&&C||D||2"; with none it is "", which GetCertID treats as
                // no key inserted.
                if (g.KeyUsage == 0xF8 || g.KeyUsage == 0xC0)//0x40 数字信封用途 0x80 数字签名用途
                {
                    list += "&&&" + g.CommonName + "||" + GetIssuerO(g.Issuer) + "||" + g.SerialNumber;
                }
            }
            return list;
        }

        /// <summary>
        /// Splits the DN on commas and each part on '=', then returns the text after the '=' of the
        /// first part whose trimmed key is O, ignoring case. For example, "C=CN, O=X, CN=Y" gives
        /// "X". It returns "" when there is no O part.
        /// </summary>
        public string GetIssuerO(string issuer)
        {
            string[] items = issuer.Split(new char[] { ',' });
            foreach (string item in items)
            {
                string[] nameValue = item.Split(new char[] { '=' });
                if (nameValue[0].Trim().Equals("o", StringComparison.CurrentCultureIgnoreCase))
                {
                    return nameValue[1];
                }
            }
            return "";
        }

        /// <summary>
        /// Returns null both when no certificate is found and when the user cancels the selection
        /// dialog.
        /// </summary>
        public string GetCertID()
        {
            string userList = GetUserList();
            if (string.IsNullOrEmpty(userList))
            {
                MessageBox.Show("没有检测到证书！请确认CA Key已经插入.");
                return null;
            }
            return ShowSelCertForm(userList);
        }

        public string GetEncCertID()
        {
            // If no encryption certificate has been chosen yet, this runs the interactive
            // selection first.
            if (_currEncCertificate == null)
            {
                GetCertID();
            }


            return _currEncCertificate.SerialNumber;
        }


        public bool CanListCert()
        {
            return true;
        }
        //获取当前用户列表
        public List<Interface.Model.CertInfo> GetCertInfoList()
        {
            string userList = GetUserList();
            List<Interface.Model.CertInfo> list = GetUserCertList(userList);
            return list;
        }
        //按证书id查找当前用户
        public void SetCurrentCertByID(string certID)
        {
            // Narrows the list to the given serial; the loop keeps only the first match. If
            // nothing matches, the previous signing certificate stays selected.
            _DS20SignCtl.Filter.SerialNumber = certID;
            DS20SignLib.Certificates pkcs = _DS20SignCtl.Certificates;
            for (int i = 0; i < pkcs.Count; i++)
            {
                _currSignCertificate = (DS20SignLib.ICertificate)pkcs.GetCertByIndex(i);
                break;
            }

            _currEncCertificate = _currSignCertificate;

            // The second pass scans all certificates for the same subject with key usage exactly
            // 0x20. If none is found, encryption falls back to the signing certificate.
            _DS20SignCtl.Filter.SerialNumber = "";
            pkcs = _DS20SignCtl.Certificates;
            for (int i = 0; i < pkcs.Count; i++)
            {
                DS20SignLib.ICertificate g = (DS20SignLib.ICertificate)pkcs.GetCertByIndex(i);
                if (g.KeyUsage == KEY_USAGE_KEY_ENCIPHERMENT
                    && g.Subject.Equals(_currSignCertificate.Subject))
                {
                    _currEncCertificate = g;
                    break;
                }
            }
        }
        //显示证书表单
        private string ShowSelCertForm(string userlist)
        {
            List<Interface.Model.CertInfo> list = GetUserCertList(userlist);

            Interface.Model.CertInfo certInfo;

            // A false result means the user cancelled; the method then returns null and leaves the
            // current certificates unchanged.
            if (Interface.FrmSelCert.ExecSelCert(list, out certInfo))
            {
                _DS20SignCtl.Filter.SerialNumber = certInfo.CertID;
                DS20SignLib.Certificates pkcs = _DS20SignCtl.Certificates;
                int count = _DS20SignCtl.Certificates.Count;
                for (int i = 0; i < count; i++)
                {
                    _currSignCertificate = (DS20SignLib.Certificate)_DS20SignCtl.Certificates[i];
                    break;
                }

                _currEncCertificate = _currSignCertificate;

                // Unlike SetCurrentCertByID, this pass matches on subject only. The first
                // certificate with that subject wins, which can be the signing certificate itself.
                _DS20SignCtl.Filter.SerialNumber = "";
                pkcs = _DS20SignCtl.Certificates;
                for (int i = 0; i < count; i++)
                {
                    DS20SignLib.Certificate g = (DS20SignLib.Certificate)_DS20SignCtl.Certificates[i];
                    if (g.Subject.Equals(_currSignCertificate.Subject))
                    {
                        _currEncCertificate = g;
                        break;
                    }
                }

                return certInfo.CertID;
            }
            return null;
        }

        //是否从CAkey
        public bool HasCAKey()
        {
            // Counts the certificates visible under the control's current filter settings.
            return _DS20SignCtl.Certificates.Count > 0;
        }
        //获取当前用户列表
        private List<Interface.Model.CertInfo> GetUserCertList(string userList)
        {
            List<Interface.Model.CertInfo> list = new List<Interface.Model.CertInfo>();
            // RemoveEmptyEntries drops the empty piece before the leading "&&&". Each remaining
            // item must hold three "||"-separated fields: name, publisher and ID.
            string[] userItems = userList.Split(new string[] { "&&&" }, StringSplitOptions.RemoveEmptyEntries);
            foreach (string userItem in userItems)
            {
                string[] pps = userItem.Split(new string[] { "||" }, StringSplitOptions.None);
                Interface.Model.CertInfo certInfo = new Interface.Model.CertInfo();
                certInfo.CertName = pps[0];
                certInfo.CertPublisher = pps[1];
                certInfo.CertID = pps[2];
                list.Add(certInfo);
            }

            return list;
        }
        //导出加密证书
        public string ExportExchangeCert(string certID)
        {
            // certID is ignored and the selected encryption certificate is exported. The text up
            // to and including the first newline is removed, then everything from the next newline
            // on is cut. For example, "H\nBODY\nF" becomes "BODY".
            string cert = _currEncCertificate.GetEncodedCert(DS20SignLib.CERT_ENCODING.BASE64);
            if (cert != null)
            {
                int newLinePos = cert.IndexOf("\n");
                if (newLinePos > -1)
                {
                    cert = cert.Remove(0, newLinePos + "\n".Length);
                }

                newLinePos = cert.IndexOf("\n");
                if (newLinePos > -1)
                {
                    cert = cert.Remove(newLinePos);
                }
            }

            return cert;
        }

        public string CaType
        {
            get
            {
                return "EvtaLinNorvaNexCA_1.0";
            }
        }
        //导出签名证书
        public string ExportUserCert(string certID)
        {
            // certID is ignored, and the Base64 text is returned without the line trimming that
            // ExportExchangeCert does.
            return _currSignCertificate.GetEncodedCert(DS20SignLib.CERT_ENCODING.BASE64);
        }
        //获取证书信息（申请单位/主题）
        public string GetCertInfo(string cert, short type)
        {
            if (_currSignCertificate == null)
                return "";

            // Type 14 returns the common name and 33 the full subject; any other type returns "".
            // The cert argument is not used.
            switch (type)
            {
                case 14:
                    return _currSignCertificate.CommonName;
                case 33:
                    return _currSignCertificate.Subject;
            }
            return "";
        }

        public string SignedData(string certID, string data)
        {
            return _currSignCertificate.SignMessage(data, 0);
        }

        public string GetOrgName(string certID)
        {
            return _currSignCertificate.CommonName;
        }

        public bool VerifySignedData(string cert, string data, string signValue)
        {
            try
            {
                // Success means VerifyMsg returned a non-null value. An exception gives false and
                // stores its message. The cert argument is not used.
                return _DS20SignCtl.VerifyMsg(signValue, 0, data) != null;
            }
            catch (Exception e)
            {
                _lastErrorMSg = e.Message;

            }
            return false;
        }

        public string SignedFile(string certID, string file)
        {
            // Signing a file signs the uppercase hex MD5 string of its contents, so a verifier
            // must hash the same file the same way.
            string MD5 = CretaeMD5(file);
            return SignedData(certID, MD5);
        }

        public bool VerifySignedFile(string cert, string file, string signValue)
        {
            string MD5 = CretaeMD5(file);
            return VerifySignedData(cert, MD5, signValue);
        }
        /// <summary>
        /// 创建原文哈希值
        /// </summary>
        /// <param name="fileName">文件名</param>
        /// <returns></returns>
        public static string CretaeMD5(string fileName)
        {
            string hash = string.Empty;
            try
            {
                // Opens the file read-only while allowing other readers. The catch rethrows, so a
                // missing or locked file reaches the caller as an exception.
                using (FileStream fs = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.Read))
                {
                MD5CryptoServiceProvider md5 = new MD5CryptoServiceProvider();
                byte[] retVal = md5.ComputeHash(fs);
                hash = ByteArrayToHexString(retVal);
                fs.Close();
                fs.Dispose();
                }
            }
            catch (System.Exception e)
            {
                throw e;
            }
            return hash;
        }
        private static string ByteArrayToHexString(byte[] values)
        {
            StringBuilder sb = new StringBuilder();
            foreach (byte b in values)
            {
                // X2 writes two uppercase hex digits per byte, so a 16-byte MD5 becomes 32
                // characters.
                sb.AppendFormat("{0:X2}", b);
            }
            return sb.ToString();
        }
        //生成随机数
        public string GenRandom(short length)
        {
            // Gives 2×length hex characters; for example, length 8 yields 16 characters.
            byte[] randomBytes = new byte[length];
            using (RNGCryptoServiceProvider rng = new RNGCryptoServiceProvider())
                rng.GetBytes(randomBytes);
            return BytesToHexString(randomBytes);
        }
        //生成密钥
        public string GenRandomKey()
        {
            byte[] randomBytes = new byte[16];
            using (RNGCryptoServiceProvider rng = new RNGCryptoServiceProvider())
                rng.GetBytes(randomBytes);
            string chars = BytesToHexString(randomBytes);
            // 16 random bytes give 32 hex characters. The first 16 are then appended, making 48
            // characters whose last 16 repeat the first 16.
            return chars + chars.Substring(0, 16);
        }
        //获取加密口令
        public string GetEncryptPassword(string certID)
        {
            // certID is ignored; the key comes from the control.
            return _DS20SignCtl.GenertKey();
        }

        private string CreateMD5(string str)
        {
            byte[] bytes = Encoding.UTF8.GetBytes(str);
            return this.CretaeMD5(bytes, 0, str.Length);
        }


        private string CretaeMD5(byte[] buffer, int offset, int count)
        {
            MD5CryptoServiceProvider md5 = new MD5CryptoServiceProvider();
            // Hashes count bytes of buffer starting at offset.
            byte[] retVal = md5.ComputeHash(buffer, offset, count);
            return BytesToHexString(retVal);
        }

        private string BytesToHexString(byte[] bytes)
        {
            StringBuilder sb = new StringBuilder();
            foreach (byte b in bytes)
            {
                sb.AppendFormat("{0:X2}", b);
            }
            return sb.ToString();
        }
        //文件加密
        public string EncryptFile(string sKey, string inFile, string outFile)
        {
            try
            {
                // Returns the key itself when the control reports 1. It returns "-1" for any other
                // result or on an exception.
                if (_DS20SignCtl.SymEncryptFile(inFile, outFile, sKey) == 1)
                    return sKey;
            }
            catch (Exception e)
            {
                _lastErrorMSg = e.Message;

            }
            return "-1";
        }


        public bool IsNeedDecryptKeyEnvelope()
        {
            // Always reports that no separate key-envelope decryption step is needed.
            return false;
        }
        //文件解密
        public bool DecryptFile(string sKey, string sM2CSPNameList, string inFile, string outFile)
        {
            try
            {
                // sM2CSPNameList is not used. The result is true only when the control returns 1.
                return _DS20SignCtl.SymDecryptFile(inFile, outFile, sKey) == 1;
            }
            catch (Exception e)
            {
                _lastErrorMSg = e.Message;

            }
            return false;
        }
        //数字信封加密方法
        public string PubKeyEnc(string cert, string data)
        {
            try
            {
                Debug.Assert(_currEncCertificate != null, "未选择加密证书！");
                // Narrows the control to the encryption certificate for the envelope call, then
                // clears the filter so later listings see all certificates.
                _DS20SignCtl.Filter.SerialNumber = _currEncCertificate.SerialNumber;
                // The length argument is data.Length, the number of characters in the string.
                string retVal = _currSignCertificate.EnvelopedEncryptMsg(data, data.Length);
                _DS20SignCtl.Filter.SerialNumber = "";
                return retVal;
            }
            catch (Exception e)
            {
                _lastErrorMSg = e.Message;
            }
            return "";
        }
        //数字信封解密方法
        public string PriKeyDec(string certID, string data)
        {
            try
            {
                Debug.Assert(_currEncCertificate != null, "未选择加密证书！");
                // Uses the same filter narrowing as PubKeyEnc so the control works with the
                // selected encryption certificate.
                _DS20SignCtl.Filter.SerialNumber = _currEncCertificate.SerialNumber;
                string retVal = _DS20SignCtl.EnvelopedDecryptMsg(data, data.Length); ;
                _DS20SignCtl.Filter.SerialNumber = "";
                return retVal;
            }
            catch (Exception e)
            {
                _lastErrorMSg = e.Message;
            }
            return "";
        }


        public int GetLastError()
        {
            // Always 0; error details are only available through GetLastErrorMsg.
            return 0;
        }

        public string GetLastErrorMsg()
        {
            return _lastErrorMSg;
        }

        public DateTime GetValidTo()
        {
            // Reports the validity end of the encryption certificate, not the signing one.
            return _currEncCertificate.ValidTo;
        }

        public string Base64PubCertEncryptMsg(string base64Cert, string data)
        {
            // Returns null without using either argument.
            return null;
        }

        /// <summary>
        /// 导出加密证书
        /// </summary>
        public string ExportEncPubCert()
        {
            // An empty ID is enough because ExportExchangeCert ignores its argument.
            return ExportExchangeCert("");
        }

        /// <summary>
        /// 导出签名证书
        /// </summary>
        public string ExportSignPubCert()
        {
            return ExportUserCert("");
        }

        public string EncryptData(string key, string data)
        {
            // Symmetric encryption of strings is not offered; only file encryption is.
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
            // Gives the same uppercase hex MD5 that SignedFile and VerifySignedFile sign and
            // check.
            return CretaeMD5(fileName);
        }
    }
}
