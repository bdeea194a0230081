/*
 * Implements the InterfaceCA contract on top of a COM certificate manager from the ValriNor
 * library, which does signing, verifying, enveloping and file encryption. InitializeCAComObj must
 * run first to create the manager. GetCertID must then run to pick the signing and encryption
 * certificates. The export, sign, verify, envelope and validity methods read these two
 * certificates straight from the fields. File signing and verifying first hash the file to an
 * uppercase MD5 hex string, then sign or verify that string as text. Many failures are caught and
 * their message is kept for GetLastErrorMsg.
 */
using System;
using System.Collections.Generic;
using System.Text;
using CA.Interface;
using System.Diagnostics;

namespace CA.Bridato
{
    /// <summary>
    /// 河北CA客户端驱动
    /// </summary>
    public class LorronixCA:InterfaceCA
    {
        /// <summary>
        /// The COM manager created by InitializeCAComObj. Every method that uses it expects that
        /// call to have succeeded first.
        /// </summary>
        private ValriNor.CertMgrClass _bridatoCom;
        /// <summary>
        /// Set by GetCertID. SignedData, VerifySignedData, ExportUserCert and GetCertInfo all read
        /// this certificate.
        /// </summary>
        private ValriNor.Cert _currSignCertificate;
        /// <summary>
        /// Set by GetCertID only after a signing certificate was chosen. It backs the
        /// encryption-side exports, PubKeyEnc, PriKeyDec and GetValidTo.
        /// </summary>
        private ValriNor.Cert _currEncCertificate;
        /// <summary>
        /// Holds the message of the last caught exception and is never cleared, so after a later
        /// success GetLastErrorMsg still returns an older message.
        /// </summary>
        private string _lastErrorMSg;

        /// <summary>
        /// Starts as true, so it reads true even before InitializeCAComObj has run. Only a failed
        /// initialization sets it to false.
        /// </summary>
        private bool _CaComObjInitSuccess=true;

        /// <summary>
        /// CA控件初始化是否成功
        /// </summary>
        public bool CaComObjInitSuccess
        {
          get { return _CaComObjInitSuccess; }
          set { _CaComObjInitSuccess = value; }
        }

        /// <summary>
        /// 初始化CA的COM对象
        /// </summary>
        public void InitializeCAComObj()
        {
            try
            {
                // Creating the COM object throws if the driver is not registered, and the catch
                // below handles that case.
                _bridatoCom = new ValriNor.CertMgrClass();
                // The licence must be assigned on the new manager before it is used.
                _bridatoCom.Licence = "amViY55mVBLsSltmwHuiaEFkU4ZPWbMdUZfbRgoRDfUPRbhqOuXrJvpPNpEbITrwNi3eJSSQRCq8MhLmPJ3SASXMXt3KHjgZDqEAWkPnWaQoUMEoAWVufGji67PJVNKQC3aigxItrsPt";
                _CaComObjInitSuccess = true;
            }
            catch(Exception er)
            {
                // Shows a blocking message box instead of throwing, so callers must check
                // CaComObjInitSuccess to learn about the failure.
                System.Windows.Forms.MessageBox.Show(string.Format("CA驱动初始化失败，请检查或安装CA驱动！ \r\n{0}", er.Message));
                _CaComObjInitSuccess = false;
            }
        }

        /// <summary>
        /// 获取当前签名证书的ID
        /// </summary>
        /// <returns>失败返回空字符串</returns>
        public string GetCertID()
        {
            // Asks the COM manager to select a signing certificate. The assignment replaces any
            // earlier selection, even when the result is null.
            _currSignCertificate = _bridatoCom.SelectSignCert();

            if (_currSignCertificate != null)
            {
                // An encryption certificate is selected only when a signing certificate was found.
                // If this returns null, the signing certificate stays stored in the field, but the
                // method still returns an empty string.
                _currEncCertificate = _bridatoCom.SelectEncryptCert();
                if (_currEncCertificate != null)
                {
                    return _currSignCertificate.GetSerialNumber();                  
                }
            }
            
            // An empty result means at least one of the two selections failed.
            return "";
        }
        /// <summary>
        /// 获取Key的证书ID
        /// </summary>
        /// <returns>失败返回空字符串</returns>
        public string GetEncCertID()
        {
            // Returns empty until GetCertID has selected an encryption certificate.
            if (_currEncCertificate == null)
            {
                return "";
            }
            return _currEncCertificate.GetSerialNumber();
        }

        /// <summary>
        /// 可获取证书列表
        /// </summary>
        /// <returns></returns>
        public bool CanListCert() { return false; }

        /// <summary>
        /// 获取certList
        /// </summary>
        /// <returns></returns>
        public List<CA.Interface.Model.CertInfo> GetCertInfoList()
        {
            // Returns null, not an empty list, which matches CanListCert returning false.
            return null;
        }

        /// <summary>
        /// 通过ID来选择当前证书
        /// </summary>
        public void SetCurrentCertByID(string certID)
        {
        }
        

        /// <summary>
        /// 判断本地有没有CA签名证书
        /// </summary>
        /// <returns></returns>
        public bool HasCAKey()
        {
            // Always reports a key as present, without asking the device.
            return true;
        }

        /// <summary>
        /// 导出加密证书
        /// </summary>
        /// <param name="certID"></param>
        /// <returns></returns>
        public string ExportExchangeCert(string certID)
        {
            // The certID argument is ignored. The Base64 certificate always comes from the stored
            // encryption certificate.
            return _currEncCertificate.GetCertB64();
        }

        /// <summary>
        /// CA系列类型值
        /// </summary>
        public string CaType
        {
            get { return "LorronixCA_1.0"; }
        }

        /// <summary>
        /// 导出用户证书
        /// </summary>
        /// <param name="certID"></param>
        /// <returns></returns>
        public string ExportUserCert(string certID)
        {
            // Ignores certID and exports the signing certificate chosen by GetCertID.
            return _currSignCertificate.GetCertB64();
        }

        /// <summary>
        /// 获取证书infoitem
        /// </summary>
        /// <param name="cert"></param>
        /// <param name="type"></param>
        /// <returns></returns>
        public string GetCertInfo(string cert, short type)
        {
            // Returns empty before a signing certificate has been selected.
            if (_currSignCertificate == null) return "";
            
            // Only two codes return data: 14 gives the subject's O item, 33 gives the full subject
            // string. Every other code, 100 included, returns an empty string.
            switch (type)
            {
                case 14:
                    return _currSignCertificate.GetSubjectItem("O");
                case 33:
                    return _currSignCertificate.GetSubject();
                case 100:
                    return ""; 
                default:
                    return "";
            }
        }

        /// <summary>
        /// 签名数据
        /// </summary>
        /// <param name="certID">签名证书ID</param>
        /// <param name="data">Base64数据</param>
        /// <returns></returns>
        public string SignedData(string certID, string data)
        {
            // Signs with SHA1WithRSA using the stored signing certificate. The certID argument
            // plays no part.
            return _currSignCertificate.SignText(data, ValriNor.SignAlg.HASH_SHA1WithRSA);
        }
        /// <summary>
        /// 从证书主题中获取企业名称
        /// </summary>
        /// <param name="certID"></param>
        /// <returns></returns>
        public string GetOrgName(string certID)
        {
            string T_OrgName = "";
            string[] T_Split;
            string T_item;
            // Reads the full subject of the signing certificate through code 33, which gives an
            // empty string if none is selected.
            string str_URL = GetCertInfo("", 33);
            T_Split = str_URL.Split(',');
            foreach(string sz in T_Split)
            {
                T_item = sz;
                // Keeps the last CN= part. For example, "C=CN, O=Acme, CN=Alpha Ltd" gives "Alpha
                // Ltd". If there is no CN part, or the subject is empty, the result is an empty
                // string.
                if (T_item.Trim().StartsWith("CN="))
                {
                    T_OrgName = T_item.Trim().Substring(3);
                }
            }
            return T_OrgName;
        }
       
        /// <summary>
        /// 验证签名数据
        /// </summary>
        /// <param name="cert">签名数据证书的Base64值或证书序列</param>
        /// <param name="data">签名数据</param>
        /// <param name="signValue">签名值</param>
        /// <returns></returns>
        public bool VerifySignedData(string cert, string data, string signValue)
        {
            try
            {
                // The cert argument is not used. Verification always runs against the stored
                // signing certificate. A failed check is seen only as an exception.
                _currSignCertificate.VerifySignatureText(data, signValue, ValriNor.SignAlg.HASH_SHA1WithRSA);
                return true;
            }
            catch(Exception er)
            {
                // Any exception, a bad signature included, becomes false, and its message is kept
                // for GetLastErrorMsg.
                _lastErrorMSg = er.Message;
                return false;
            }
        }

        /// <summary>
        /// 签名文件
        /// </summary>
        /// <param name="certID">签名证书ID</param>
        /// <param name="file">文件名</param>
        /// <returns></returns>
        public string SignedFile(string certID, string file)
        {
            // What gets signed is the file's MD5 hex string, not the file's contents. A verifier
            // must hash the file the same way, as VerifySignedFile does.
            string fileData = CretaeMD5(file);
            return SignedData(certID, fileData);
        }
        /// <summary>
        ///验证签名文件
        /// </summary>
        /// <param name="file">源文件名</param>
        /// <param name="signValue">签名值</param>
        /// <returns></returns>
        public bool VerifySignedFile(string cert, string file, string signValue)
        {
            string fileData = CretaeMD5(file);
            return VerifySignedData(cert, fileData, signValue);
        }

        /// <summary>
        /// Returns the MD5 of the file as 32 uppercase hex characters. It is shared by file
        /// signing, file verifying and GetFileHash.
        /// </summary>
        public static string CretaeMD5(string fileName)
        {
            string result = string.Empty;
            try
            {
                // Opens the file read-only and lets other readers share it. A missing file throws
                // here.
                System.IO.FileStream oFileStream = new System.IO.FileStream(fileName, System.IO.FileMode.Open,System.IO.FileAccess.Read, System.IO.FileShare.Read);
                System.Security.Cryptography.MD5CryptoServiceProvider oMD5 = new System.Security.Cryptography.MD5CryptoServiceProvider();

                // ComputeHash reads the whole stream, so large files are hashed without being
                // loaded into memory at once.
                byte[] hashValue = oMD5.ComputeHash(oFileStream);

                result = ByteArrayToHexString(hashValue);

                oFileStream.Close();

                oFileStream.Dispose();
            }
            catch (Exception ex)
            {
                // Exceptions are rethrown to the caller, so file signing and verifying fail with
                // an exception rather than a return code.
                throw ex;
            }

            return result;
        }

        private static string ByteArrayToHexString(byte[] values)
        {
            System.Text.StringBuilder strBuilder = new System.Text.StringBuilder();
            foreach (byte b in values)
            {
                // Each byte becomes two uppercase hex digits. For example, byte 10 gives "0A".
                strBuilder.AppendFormat("{0:X2}", b);
            }
            return strBuilder.ToString();
        }

        /// <summary>
        /// The length is in bytes and the result is in hex characters. For length 20, one call to
        /// CreateRandomHex yields 32 characters, a second yields 64, and the result is cut to the
        /// first 40.
        /// </summary>
        public string GenRandom(short length)
        {
            StringBuilder sb = new StringBuilder();
            while (sb.Length < length * 2) sb.Append(CreateRandomHex());
            return sb.ToString(0, length * 2);
        }

        public string GenRandomKey()
        {
           // Gives 32 random hex characters, which is 16 bytes.
           string key= CreateRandomHex();
           // Appends the first 16 characters again, giving 48 hex characters (24 bytes) in which
           // the last 8 bytes repeat the first 8.
           return key + key.Substring(0, 16);
        }
        /// <summary>
        /// 加密数据
        /// </summary>
        /// <param name="key"></param>
        /// <param name="data"></param>
        /// <returns></returns>
        public string EncryptData(string key, string data)
        {
            // Data encryption is not supported by this implementation. Callers get
            // NotSupportedException.
            throw new NotSupportedException();
        }

        /// <summary>
        /// 解密数据
        /// </summary>
        /// <param name="key"></param>
        /// <param name="data"></param>
        /// <returns></returns>
        public string DecryptData(string key, string data)
        {
            throw new NotSupportedException();
        }

        
        public string GetEncryptPassword(string certID)
        {
            // The session key comes from the COM utility as Base64, and the certID argument is not
            // used.
            return _bridatoCom.Util.GenerateFileKeyB64();//获取加密会话密钥
        }

        #region 摘要
        private string CreateRandomHex()
        {
            // Fills 16 bytes from the cryptographic random generator, giving 32 hex characters.
            byte[] buffer = new byte[16];
            using (System.Security.Cryptography.RNGCryptoServiceProvider oRng = new System.Security.Cryptography.RNGCryptoServiceProvider())
            {
                oRng.GetBytes(buffer);
            }
            return BytesToHexString(buffer);
        }

        private string BytesToHexString(byte[] bytes)
        {
            System.Text.StringBuilder strBuilder = new System.Text.StringBuilder();
            foreach (byte b in bytes)
            {
                strBuilder.AppendFormat("{0:X2}", b);
            }
            return strBuilder.ToString();
        }

        /// <summary>
        /// 加密文件
        /// </summary>
        /// <param name="sKey"></param>
        /// <param name="inFile"></param>
        /// <param name="outFile"></param>
        /// <returns>返回Key加密值-1表示加密失败</returns>
        public string EncryptFile(string sKey, string inFile, string outFile)
        {
            try
            {
                // The same key must later be passed to DecryptFile. On success the key itself is
                // returned as the result.
                _bridatoCom.Util.EncryptFile(sKey, inFile, outFile);
                return sKey;
            }
            catch(Exception er)
            {
                _lastErrorMSg = er.Message;
                // The text "-1" marks failure, and the exception message is kept for
                // GetLastErrorMsg.
                return "-1";
            }
        }


        /// <summary>
        /// 加密文件的时候是否需要获取M2的名称列表
        /// </summary>
        /// <returns></returns>
        public bool IsNeedDecryptKeyEnvelope()
        {
            return false;
        }

        /// <summary>
        /// 解密文件
        /// </summary>
        /// <param name="sKey"></param>
        /// <param name="sM2CSPNameList"></param>
        /// <param name="inFile"></param>
        /// <param name="outFile"></param>
        /// <returns></returns>
        public bool DecryptFile(string sKey, string sM2CSPNameList, string inFile, string outFile)
        {
            try
            {
                // The M2 CSP name list is ignored, which matches IsNeedDecryptKeyEnvelope
                // returning false.
                _bridatoCom.Util.DecryptFile(sKey, inFile, outFile);
                return true;
            }
            catch(Exception er)
            {
                _lastErrorMSg = er.Message;
                return false;
            }
        }

        

        /// <summary>
        /// 公钥加密
        /// </summary>
        /// <param name="cert"></param>
        /// <param name="data"></param>
        /// <returns></returns>
        public string PubKeyEnc(string cert, string data)
        {
            try
            {
                // The assert only works in debug builds. In release builds a missing certificate
                // causes an exception, which is caught below and gives an empty string.
                System.Diagnostics.Debug.Assert(_currEncCertificate != null, "未选择加密证书！");
                
                ValriNor.Pkcs7 pkcs7 = _bridatoCom.CreatePkcs7();
                // If no cert is passed in, the data is enveloped for the locally selected
                // encryption certificate.
                string certB64 = string.IsNullOrEmpty(cert) ? _currEncCertificate.GetCertB64() : cert;
                pkcs7.AddRecipientCert(certB64);

                // Uses the DES_EDE3_CBC envelope algorithm. An empty return value means failure.
                string envelopData = pkcs7.EnvelopText(data, ValriNor.EnvelopAlg.Envelop_DES_EDE3_CBC);

                return envelopData;
            }
            catch (Exception er)
            {
                _lastErrorMSg = er.Message;
                return "";
            }
        }

        /// <summary>
        /// 私钥解密 
        /// </summary>
        /// <param name="certID"></param>
        /// <param name="data"></param>
        /// <returns></returns>
        public string PriKeyDec(string certID, string data)
        {
            try
            {
                // Unlike PubKeyEnc, the recipient is always the selected encryption certificate,
                // and the certID argument is ignored.
                System.Diagnostics.Debug.Assert(_currEncCertificate != null, "未选择加密证书！");
                
                ValriNor.Pkcs7 pkcs7 = _bridatoCom.CreatePkcs7();
                string certB64 = _currEncCertificate.GetCertB64();
                pkcs7.AddRecipientCert(certB64);

                // Opens the envelope with the key that belongs to the selected certificate. Any
                // failure is caught below and gives an empty string.
                string envelopData = pkcs7.UnEnvelopText(data);

                return envelopData;
            }
            catch (Exception er)
            {
                _lastErrorMSg = er.Message;
                return "";
            }
        }

        /// <summary>
        /// 获取最近操作的错误码,以便分析问题
        /// 如果没有错误，则返回0
        /// </summary>
        /// <returns></returns>
        public int GetLastError()
        {
            // Always returns 0. The error details are only available as text through
            // GetLastErrorMsg.
            return 0;
        }
        /// <summary>
        /// 获取最近操作的错误信息描述
        /// </summary>
        /// <returns></returns>
        public string GetLastErrorMsg()
        {
            // Returns null until some operation has caught an exception.
            return _lastErrorMSg;
        }

        /// <summary>
        /// 获取有效期日期
        /// </summary>
        /// <returns></returns>
        public DateTime GetValidTo()
        {
            // The date is the expiry of the encryption certificate, not of the signing
            // certificate. It needs GetCertID to have run first.
            return _currEncCertificate.NotAfter;
        }
        #endregion

        /// <summary>
        /// 二进制证书对数据进行加密
        /// </summary>
        /// <param name="base64Cert"></param>
        /// <param name="data"></param>
        /// <returns></returns>
        public string Base64PubCertEncryptMsg(string base64Cert, string data)
        {
            // This method always returns an empty string and encrypts nothing.
            return "";
        }

        /// <summary>
        /// 导出加密证书
        /// </summary>
        public string ExportEncPubCert()
        {
            // Passes an empty ID, which ExportExchangeCert ignores anyway.
            return ExportExchangeCert("");
        }

        /// <summary>
        /// 导出签名证书
        /// </summary>
        public string ExportSignPubCert()
        {
            // Passes an empty ID, since ExportUserCert always uses the stored signing certificate.
            return ExportUserCert("");
        }

        /// <summary>
        /// 获取文件摘要
        /// </summary>
        public string GetFileHash(string fileName)
        {
            // Uses the same uppercase MD5 hex that file signing uses, so results can be compared
            // with it.
            return CretaeMD5(fileName);
        }
    }
}
