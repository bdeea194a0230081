/*
 * Wraps a certificate-manager object and a crypto agent behind the InterfaceCA contract, so
 * callers can select certificates, sign and verify text or file digests, make and open PKCS#7
 * envelopes, and encrypt or decrypt files with a symmetric key. The selected signing and
 * encryption certificates live in two fields. GetCertID sets both, while GetCertInfoList,
 * GetValidTo and ExportSignPubCert each fill one in on demand if it is still empty.
 * InitializeCAComObj must run before any call that touches _bridatoCom or _cryptoAgentControl. A
 * certificate must be selected before the methods that use a certificate without a null check,
 * such as SignedData, ExportUserCert and ExportExchangeCert. VerifySignedData, PubKeyEnc and
 * PriKeyDec catch their exceptions and record the message for GetLastErrorMsg.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Security.Cryptography;
using System.IO;
using CA.Interface;

namespace CA.LorroNix.UNION
{
    public class LorroNixUnionCA : CA.Interface.InterfaceCA
    {
        /// <summary>
        /// The backing field starts as true, so this reads true even before InitializeCAComObj has
        /// run; only a failed initialisation sets it to false.
        /// </summary>
        public bool CaComObjInitSuccess
        {
            get { return _CaComObjInitSuccess; }
            set { _CaComObjInitSuccess = value; }
        }

        //COM 口
        private ValriNor.CertMgrClass _bridatoCom;
        /// <summary>
        /// The two selected certificates; both stay null until one of the Select calls fills them.
        /// </summary>
        private ValriNor.Cert _currSignCertificate;
        private ValriNor.Cert _currEncCertificate;

        private CryptoKitLib.ICryptoAgent _cryptoAgentControl;

        private bool _CaComObjInitSuccess = true;
        private string _lastErrorMSg;
        /// <summary>
        /// GetEncryptPassword, EncryptFile and DecryptFile all pass this same algorithm name, so a
        /// key generated by the agent matches the algorithm used on files.
        /// </summary>
        private string strSymAlg = "3DES";
        /// <summary>
        /// The crypto agent is created before the certificate manager, so if the second constructor
        /// throws, _cryptoAgentControl may already be set even though the flag ends up false.
        /// </summary>
        public void InitializeCAComObj()
        {
            try
            {
                _cryptoAgentControl = new CryptoKitLib.CryptoAgentClass();
                _bridatoCom = new ValriNor.CertMgrClass();
                _bridatoCom.Licence = "<LICENCE_KEY>";
                _CaComObjInitSuccess = true;
            }
            catch (Exception e)
            {
                System.Windows.Forms.MessageBox.Show(string.Format("CA驱动初始化失败，请检查或安装CA驱动！ \r\n{0}", e.Message));
                _CaComObjInitSuccess = false;
            }
        }

        /// <summary>
        /// 获取证书序列号
        /// </summary>
        /// <returns></returns>
        public string GetCertID()
        {
            // The encryption certificate is selected only if a signing certificate is found, and
            // the serial is returned only when both are found. If only the signing certificate is
            // found, the result is "" but _currSignCertificate stays set while _currEncCertificate
            // stays null.
            _currSignCertificate = _bridatoCom.SelectSignCert();
            if (_currSignCertificate != null)
            {
                _currEncCertificate = _bridatoCom.SelectEncryptCert();
                if (_currEncCertificate != null)
                {
                    return _currSignCertificate.GetSerialNumber();
                }
            }
            return "";
        }

        public string GetEncCertID()
        {
            if (_currEncCertificate == null) return "";
            return _currEncCertificate.GetSerialNumber();
        }

        public bool CanListCert()
        {
            return true;
        }

        /// <summary>
        /// Returns at most one entry, for the current signing certificate, selecting one if none is
        /// held; if selection yields null, the list is empty.
        /// </summary>
        public List<CA.Interface.Model.CertInfo> GetCertInfoList()
        {
            List<CA.Interface.Model.CertInfo> result = new List<CA.Interface.Model.CertInfo>();
            if (_currSignCertificate == null)
            {
                _currSignCertificate = _bridatoCom.SelectSignCert();
            }
            if (_currSignCertificate == null) return result;
            CA.Interface.Model.CertInfo ci = new CA.Interface.Model.CertInfo();
            ci.CertName = GetOrgName(string.Empty);
            ci.CertID = _currSignCertificate.GetSerialNumber();
            result.Add(ci);
            return result;
        }

        public void SetCurrentCertByID(string certID)
        {
        }

        public bool HasCAKey()
        {
            return true;
        }

        /// <summary>
        /// certID is not used; the result is the Base64 of the encryption certificate, which must
        /// already have been selected.
        /// </summary>
        public string ExportExchangeCert(string certID)
        {
            string inf = _currEncCertificate.GetCertB64();
            return inf;
        }



        public string CaType
        {
            get { return "CA.LorroNix.UNION"; }
        }

        public string ExportUserCert(string certID)
        {
            return _currSignCertificate.GetCertB64();
        }

        /// <summary>
        /// The cert argument is not read. Type 14 returns the subject's O item and 33 the full
        /// subject; every other type, 100 included, returns "", as does having no signing
        /// certificate.
        /// </summary>
        public string GetCertInfo(string cert, short type)
        {
            if (_currSignCertificate == null) return "";
            switch (type)
            {
                case 14:
                    return _currSignCertificate.GetSubjectItem("O");
                case 33:
                    return _currSignCertificate.GetSubject();
                case 100:
                    return "";
            }
            return "";
        }

        public string SignedData(string certID, string data)
        {
            return _currSignCertificate.SignText(data, ValriNor.SignAlg.S_SHA1_RSA);
        }

        /// <summary>
        /// Splits the subject on commas and keeps the text after "CN=" in any trimmed part, so the
        /// last CN wins. For example, "O=X, CN=Y" gives "Y", and a subject with no CN gives "". A
        /// comma inside a value would split that value.
        /// </summary>
        public string GetOrgName(string certID)
        {
            string orgName = "";
            string subject = GetCertInfo("", 33);
            string[] subs = subject.Split(',');
            foreach (string s in subs)
            {
                if (s.Trim().StartsWith("CN="))
                {
                    orgName = s.Trim().Substring(3);
                }
            }
            return orgName;
        }

        /// <summary>
        /// 验证签名
        /// </summary>
        /// <param name="cert">证书</param>
        /// <param name="data">待验签的数据</param>
        /// <param name="signValue">签名值</param>
        /// <returns></returns>
        public bool VerifySignedData(string cert, string data, string signValue)
        {
            try
            {
                // Success means only that this call did not throw. The cert argument is not used,
                // because the check always runs against the current signing certificate.
                _currSignCertificate.VerifySignatureText(data, signValue, ValriNor.SignAlg.S_SHA1_RSA);
                return true;
            }
            catch (Exception e)
            {
                _lastErrorMSg = e.Message;
                return false;
            }
        }


        /// <summary>
        /// 文件签名
        /// </summary>
        /// <param name="certID">签名证书</param>
        /// <param name="file">文件</param>
        /// <returns></returns>
        public string SignedFile(string certID, string file)
        {
            // What is signed is the uppercase hex MD5 string of the file's content, not the file
            // bytes, so VerifySignedFile must produce the same string through CretaeMD5 to match.
            string md5 = CretaeMD5(file);
            return SignedData(certID, md5);
        }

        /// <summary>
        /// 验证文件签名
        /// </summary>
        /// <param name="cert">证书</param>
        /// <param name="file">文件</param>
        /// <param name="signValue">签名值</param>
        /// <returns></returns>
        public bool VerifySignedFile(string cert, string file, string signValue)
        {
            string md5 = CretaeMD5(file);
            return VerifySignedData(cert, md5, signValue);
        }


        /// <summary>    
        /// 获得一个文件的MD5值    
        /// </summary> 
        /// <param name="fileName">文件名，文件不存在会抛出异常</param>/// <returns>md5 string</returns>
        public static string CretaeMD5(string fileName)
        {
            string result = string.Empty;
            try
            {
                // FileShare.Read lets other readers open the file while it is hashed; a missing
                // file throws, and the catch block throws it on.
                using (FileStream file = new FileStream(fileName, System.IO.FileMode.Open, System.IO.FileAccess.Read, FileShare.Read))
                {
                MD5 md5 = new MD5CryptoServiceProvider();
                byte[] hashBytes = md5.ComputeHash(file);
                // A 16-byte MD5 digest becomes 32 uppercase hex characters.
                result = ByteArrayToHexString(hashBytes);
                file.Close();
                file.Dispose();
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return result;
        }
        /// <summary>    
        /// 二进制数组转16进制字符串    
        /// </summary>    
        ///    
        private static string ByteArrayToHexString(byte[] values)
        {
            StringBuilder sb = new StringBuilder();
            foreach (byte b in values)
            {
                // X2 gives two uppercase digits per byte, so byte 10 becomes "0A".
                sb.AppendFormat("{0:X2}", b);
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
            // The result has 48 hex characters: the 32 generated ones followed by a repeat of
            // their first 16.
            string result = CreateRandomHex();
            return result + result.Substring(0, 16);
        }


        public string EncryptData(string key, string data)
        {
            return null;
        }

        public string DecryptData(string key, string data)
        {
            return null;
        }



        public string GetEncryptPassword(string certID)
        {
            // certID is not used; the agent generates the key with strSymAlg.
            return _cryptoAgentControl.GenSymKey(strSymAlg);
        }
       
        #region  随机数
        private string CreateRandomHex()
        {
            byte[] buffer = new byte[16];
            // A new cryptographic generator is created and disposed for each 16-byte block.
            using (RandomNumberGenerator rng = new RNGCryptoServiceProvider())
            {
                rng.GetBytes(buffer);
            }
            return BytesToHexString(buffer);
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

        #endregion

        public bool IsNeedDecryptKeyEnvelope()
        {
            return false;
        }

        public string EncryptFile(string key, string inFile, string outFile)
        {
            try
            {
                // Any existing output file is deleted first. The key is returned on success and
                // "-1" on failure or on an exception, the exception case after showing a message
                // box, so callers test for "-1".
                if (File.Exists(outFile)) File.Delete(outFile);
                bool succ = _cryptoAgentControl.SymEncryptFile(inFile, strSymAlg, key, outFile);
                if (succ) return key;
                return "-1";
            }
            catch (Exception e)
            {
                System.Windows.Forms.MessageBox.Show(e.Message);
                return "-1";
            }
        }

        public bool DecryptFile(string key, string sM2CSPNameList, string inFile, string outFile)
        {
            // sM2CSPNameList is not used, and unlike EncryptFile, exceptions from the agent reach
            // the caller.
            return _cryptoAgentControl.SymDecryptFile(inFile, strSymAlg, key, outFile);
        }

        public string PubKeyEnc(string cert, string data)
        {
            try
            {
                // Debug.Assert only fires in debug builds. When cert is non-empty, the selected
                // encryption certificate is not needed at all; when cert is empty and none is
                // selected, the null access throws, is caught, and "" is returned.
                System.Diagnostics.Debug.Assert(_currEncCertificate != null, "未选择加密证书！");
                ValriNor.Pkcs7 p7 = _bridatoCom.CreatePkcs7();
                string stringCert = string.IsNullOrEmpty(cert) ? _currEncCertificate.GetCertB64() : cert;
                p7.AddRecipientCert(stringCert);
                string r = p7.EnvelopText(data, ValriNor.EnvelopAlg.E_3DES_INDEFINITE);
                return r;
            }
            catch (Exception e)
            {
                _lastErrorMSg = e.Message;
                return "";
            }
        }

        public string PriKeyDec(string certID, string data)
        {
            try
            {
                System.Diagnostics.Debug.Assert(_currEncCertificate != null, "未选择加密证书！");
                ValriNor.Pkcs7 p7 = _bridatoCom.CreatePkcs7();
                // The selected encryption certificate is added as recipient before opening the
                // envelope; certID is ignored, and any failure returns "" with its message saved.
                string stringCert = _currEncCertificate.GetCertB64();
                p7.AddRecipientCert(stringCert);
                string r = p7.UnEnvelopText(data);
                return r;
            }
            catch (Exception e)
            {
                _lastErrorMSg = e.Message;
                return "";
            }
        }

        public int GetLastError()
        {
            return 0;
        }

        /// <summary>
        /// Holds the message from the last failure in VerifySignedData, PubKeyEnc or PriKeyDec. It
        /// is null before any failure and is not cleared on later success.
        /// </summary>
        public string GetLastErrorMsg()
        {
            return _lastErrorMSg;
        }

        public DateTime GetValidTo()
        {
            // The expiry comes from the encryption certificate, which is selected on demand; if
            // selection still yields null, reading NotAfter throws.
            if (_currEncCertificate == null)
            {
                _currEncCertificate = _bridatoCom.SelectEncryptCert();
            }
            return _currEncCertificate.NotAfter;
        }

        public string Base64PubCertEncryptMsg(string base64Cert, string data)
        {
            return "";
        }



        public string ExportEncPubCert()
        {
            return "";
        }


        public string ExportSignPubCert()
        {
            // The signing certificate is selected on demand here as well; if that yields null,
            // GetCertB64 throws.
            if (_currSignCertificate == null)
            {
                _currSignCertificate = _bridatoCom.SelectSignCert();
            }
            return _currSignCertificate.GetCertB64();
        }

        public string GetFileHash(string fileName)
        {
            return "";
        }
    }
}
