/*
 * Implements InterfaceCA over the native certificate library. The constructor loads the
 * certificate listing once into _certInfoList, and lookups by serial number work from that cached
 * list. A certificate is chosen through the selection dialog or SetCurrentCertByID and remembered
 * in _currCertID. GetCertUseType maps a serial number plus a usage code to the matching signature
 * or encryption certificate, pairing the two through an identical Subject. Methods whose native
 * call fails store the error text in _lastErrorMSg and return an empty string, false or "-1"
 * instead of throwing, and file signing signs the file's MD5 hex digest rather than its bytes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using CA.Interface;
using System.IO;
using System.Text.RegularExpressions;
using System.Reflection;
using System.Security.Cryptography;
using System.Windows.Forms;
using CA.Interface.Model;

namespace CA.EvsaVel.V2
{
    public class EvsaVelCA_V2 : InterfaceCA
    {
        /// <summary>
        /// Overwritten on each native failure and not cleared by a later success, so it can
        /// describe an older call.
        /// </summary>
        private string _lastErrorMSg;
        /// <summary>
        /// Starts true, and InitializeCAComObj only ever sets it to true again; only the public
        /// setter can make it false.
        /// </summary>
        private bool _CaComObjInitSuccess = true;
        /// <summary>
        /// _dataType goes to every signature, verify, encrypt and decrypt call, and _signatureType
        /// goes to signature and verify, so signing and verification agree on format.
        /// </summary>
        private string _dataType = "text";
        private string _signatureType = "PKCS7#Detach";
        /// <summary>
        /// Set by GetCertID or SetCurrentCertByID, and it becomes null when the selection dialog is
        /// cancelled.
        /// </summary>
        private string _currCertID = ""; //当前证书
        /// <summary>
        /// Assigned only in the constructor, so certificates that appear later are not seen by this
        /// instance.
        /// </summary>
        private List<CertInfo> _certInfoList = new List<CertInfo>();

        public EvsaVelCA_V2()
        {
            // File.Exists resolves this relative name against the current working directory, so
            // construction throws unless the library file is there.
            if(!File.Exists("Certkit.dll"))
            {
                throw new Exception("未找到Certkit.dll文件");
            }
            Int32 pcbCertBlobCount = 0;
            string pbCertBlob = null;
            // The first call passes a null buffer and gets the length of the listing back in
            // pcbCertBlobCount.
            int v_find = Certkit.find(ref pbCertBlob, ref pcbCertBlobCount);

            if (1 == v_find)
            {
                // The second call fills a string of exactly that many NUL characters with the
                // listing text.
                pbCertBlob = new String('\0', pcbCertBlobCount);
                Certkit.find(ref pbCertBlob, ref pcbCertBlobCount);
                _certInfoList = InitCertInfoList(pbCertBlob);
            }
            else
            {
                // On failure the list stays empty, so HasCAKey reports false and the error text is
                // kept for GetLastErrorMsg.
                String errorBuf = new String('\0', 256);
                Int32 errlenCount = 0;

                Certkit.getError(ref errorBuf, ref errlenCount);
                _lastErrorMSg = errorBuf;
            }
            
        }

        /// <summary>
        /// Parses the listing into CertInfo objects, one per bracketed block, keeping only blocks
        /// that contain a fixed CN marker; a null or empty listing gives an empty list.
        /// </summary>
        private List<CertInfo> InitCertInfoList(string certsStr)
        {
            List<CertInfo> certInfoList = new List<CertInfo>();
            if (!string.IsNullOrEmpty(certsStr))
            {
                // The non-greedy match takes each [ ... ] block on its own, so "[a=1;b=2][a=3]"
                // yields two blocks, and a value cannot contain ']'.
                MatchCollection matchs = Regex.Matches(certsStr, @"\[[\S\s]*?\]");
                foreach (Match match in matchs)
                {
                    // The block is lowercased before the check, so the marker matches in any
                    // letter case; blocks without it are dropped.
                    if(!match.Value.ToLower().Contains("cn=itruschina"))
                    {
                        continue;
                    }

                    Dictionary<string, string> kvs = GetCertKeyValue(match.Value);

                    //反射CertInfo实体
                    CertInfo certInfo = new CertInfo();
                    Type type = certInfo.GetType();
                    PropertyInfo[] propertyInfos = type.GetProperties();
                    // Every public property is assigned, either the parsed value or an empty
                    // string, so no property of a listed certificate is null.
                    foreach (PropertyInfo member in propertyInfos)
                    {
                        string memberName = member.Name.ToLower();
                        string memberValue = "";
                        // Parsed keys keep their original case while the property name is
                        // lowercased, so only lowercase listing keys such as serialnumber are
                        // picked up.
                        if (kvs.ContainsKey(memberName))
                        {
                            memberValue = kvs[memberName];
                        }
                        type.InvokeMember(member.Name, BindingFlags.SetProperty, null, certInfo, new object[] { memberValue });
                    }
                    certInfoList.Add(certInfo);
                }
            }
            return certInfoList;
        }

        /// <summary>
        /// 解析证书
        /// </summary>
        /// <param name="cert"></param>
        private Dictionary<string, string> GetCertKeyValue(string cert)
        {
            cert = cert.Replace("[", "");
            cert = cert.Replace("]", "");

            Dictionary<string, string> kvs = new Dictionary<string, string>();
            string[] keyValueArr = cert.Split(';');
            for(int i=0;i<keyValueArr.Length;i++)
            {
                var index = keyValueArr[i].IndexOf("=");
                string key = keyValueArr[i].Substring(0,index);
                string value = keyValueArr[i].Substring(index+1);
                kvs.Add(key, value);
            }
            return kvs;

        }
        #region 公共方法
        /// <summary>
        /// CA的COM对象是否初始化成功
        /// </summary>
        public bool CaComObjInitSuccess
        {
            get
            {
                return _CaComObjInitSuccess;
            }
            set
            {
                _CaComObjInitSuccess = value;
            }
        }
        /// <summary>
        /// 初始化CA的COM对象
        /// </summary>
        public void InitializeCAComObj()
        {
            _CaComObjInitSuccess = true;
        }

        /// <summary>
        /// 判断是否有签名证书
        /// </summary>
        /// <returns></returns>
        public bool HasCAKey()
        {
            // True when at least one certificate passed the CN filter, of either usage.
            return _certInfoList.Count > 0;
        }

        /// <summary>
        /// Stores the dialog result as the current certificate even when it is null after a cancel.
        /// </summary>
        public string GetCertID()
        {
           _currCertID =  ShowSelCertForm(_certInfoList);
           return _currCertID;
        }

        /// <summary>
        /// Returns the chosen certificate's serial number, or null when the dialog is cancelled or
        /// cannot be shown.
        /// </summary>
        private string ShowSelCertForm(List<CertInfo> certInfoList)
        {
            CertInfo selectedCertInfo = null;
            if (FrmSelCert.ExecSelCert(certInfoList, out selectedCertInfo))
            {
                return selectedCertInfo.SerialNumber;
            }
            return null;
        }

        /// <summary>
        /// 获取对称加密密钥证书id
        /// </summary>
        /// <returns></returns>
        public string GetEncCertID()
        {
            // Prompts only when no certificate is current. The current one is then resolved to its
            // encryption certificate, and the result is null when none matches, because
            // GetCertUseType then returns an empty CertInfo.
            if(string.IsNullOrEmpty(_currCertID))
            {
                GetCertID();
            }
            return GetCertUseType(_currCertID, CertType.Encrypt).SerialNumber;
        }
        /// <summary>
        /// 获取加密密钥证书
        /// </summary>
        /// <param name="certID"></param>
        /// <returns></returns>
        public string ExportExchangeCert(string certID)
        {

            // A signing certificate's serial also works here, because GetCertUseType falls back to
            // the encryption certificate with the same Subject; an unmatched ID yields null.
            var cert = GetCertUseType(certID, CertType.Encrypt);

          
            return cert.Encoded;
        }

        public string CaType
        {
            get
            {
                return "EvsaVelCA_V2";
            }
        }

        public string ExportUserCert(string certID)
        {
            if (string.IsNullOrEmpty(_currCertID))
            {
                GetCertID();
            }
           
            // The lookup uses the certID argument with the signature usage code, and a null result
            // means no signature certificate matched.
            return GetCertUseType(certID, CertType.Signature).Encoded;
        }

        /// <summary>
        /// Picks the cached certificate whose Encoded text equals cert exactly and returns the
        /// field chosen by type; any other type code returns an empty string.
        /// </summary>
        public string GetCertInfo(string cert, short type)
        {
            CertInfo certInfo = new CertInfo();
            foreach (var item in _certInfoList)
            {
                if (item.Encoded == cert)
                {
                    certInfo = item;
                    break;
                }
            }
            switch (type)
            {
                case 14://证书DN中的CN部分
                    return certInfo.CommonName;
                case 33://结构化的证书信息DN
                    return certInfo.Subject;
                case 100://用CA来签发客户端证书时，DN中的OU部分必须填为code+号码，本方法可以获取该号码
                // Type 201 falls through to the same OU code extraction as 100.
                case 201:
                    // Takes the first space-separated Subject token starting with OU=code: and
                    // returns the rest with NULs removed. For example, "CN=x OU=code:12345 O=y"
                    // gives "12345", and no such token gives an empty string.
                    string[] subjects = certInfo.Subject.Split(' ');
                    foreach (var item in subjects)
                    {
                        var key = "OU=code:";
                        var str = item.Replace(" ", "");
                        if (str.StartsWith(key))
                        {
                            str = str.Substring(key.Length, item.Length - key.Length);
                            if (str.EndsWith("\0"))
                            {
                                str = str.Replace("\0", "");
                            }

                            return str;
                        }
                    }
                    return "";
                default:
                    return "";
            }
        }

        /// <summary>
        /// 使用企业私钥对报文进行签名，并返回签名后的base64字符串
        /// </summary>
        /// <param name="certID"></param>
        /// <param name="data"></param>
        /// <returns></returns>
        public string SignedData(string certID, string data)
        {
            // Same two-call pattern as the constructor: the first call returns 1 with the
            // signature length, and the second fills a buffer of that size.
            string pbSignedBlob = null;
            Int32 pcbSignedBlob = 0;
            // An ID of either usage resolves to the signature certificate, paired through Subject
            // as in GetCertUseType.
            var cert = GetCertUseType(certID, CertType.Signature);


            string encodedString = cert.Encoded;

            Int32 signatureResult = Certkit.signature(encodedString, data, _dataType, _signatureType, ref pbSignedBlob, ref pcbSignedBlob);
            if (1 == signatureResult)
            {
                pbSignedBlob = new String('\0', pcbSignedBlob);
                Certkit.signature(encodedString, data, _dataType, _signatureType, ref pbSignedBlob, ref pcbSignedBlob);
                return pbSignedBlob;
            }
            else
            {
                String errorBuf = new String('\0', 256);
                Int32 errlenCount = 0;

                Certkit.getError(ref errorBuf, ref errlenCount);
                _lastErrorMSg = errorBuf;
                // Failure yields an empty string, with the native error kept in _lastErrorMSg.
                return "";
            }
        }

        /// <summary>
        /// 验证签名证书
        /// </summary>
        /// <param name="cert"></param>
        /// <param name="data"></param>
        /// <param name="signValue"></param>
        /// <returns></returns>
        public bool VerifySignedData(string cert, string data, string signValue)
        {
            // The plaintext and its length are sent in and the encoded output buffer starts empty;
            // only the return code decides the result, 1 meaning the signature verified.
            string plainBuf = data;
            Int32 plianbufCount = data.Length;

            String encodedBuf = null;
            Int32 encodedbufCount = 0;
            int i = Certkit.verify(signValue, ref plainBuf, ref plianbufCount, _dataType, _signatureType, ref encodedBuf, ref encodedbufCount);
            if (1 == i)
            {
                return true;
            }
            else
            {
                String errorBuf = new String('\0', 256);
                Int32 errlenCount = 0;

                Certkit.getError(ref errorBuf, ref errlenCount);
                _lastErrorMSg = errorBuf;
                return false;
            }
        }

        /// <summary>
        /// 对文件进行签名,并返回签名后的base64字符串
        /// </summary>
        /// <param name="certID"></param>
        /// <param name="file"></param>
        /// <returns></returns>
        public string SignedFile(string certID, string file)
        {
            // Signs the 32-character uppercase hex MD5 of the file contents, so a signature only
            // matches a file hashed the same way by VerifySignedFile.
            string md5 = CretaeMD5(file);//传文件路径
            return SignedData(certID, md5);
        }

        public bool VerifySignedFile(string cert, string file, string signValue)
        {
            // Recomputes the same digest, so a signature made by SignedFile verifies only while
            // the file bytes are unchanged.
            string md5 = CretaeMD5(file);//传文件路径
            return VerifySignedData(cert, md5, signValue);

        }


        /// <summary>
        /// Streams the file through MD5 and returns 32 uppercase hex digits. The file is opened
        /// read-only and shared for reading, and a missing or locked file throws to the caller.
        /// </summary>
        public static string CretaeMD5(string fileName)
        {
            string md5Str = string.Empty;
            try
            {
                // 创建或打开一个保存流对象
                using (FileStream fs = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.Read))
                {
                MD5CryptoServiceProvider md5Generator = new MD5CryptoServiceProvider();
                byte[] buffer = md5Generator.ComputeHash(fs);
                md5Str = ByteArrayToHexString(buffer);
                fs.Close();
                fs.Dispose();
                }

            }
            catch (Exception e)
            {
                throw e;
            }
            return md5Str;
        }


        /// <summary>
        /// Writes two uppercase hex digits per byte, so {0x0A, 0xFF} becomes "0AFF"; it is static
        /// so the static file hash can use it.
        /// </summary>
        private static string ByteArrayToHexString(byte[] values)
        {
            var hex = new StringBuilder();
            foreach (byte b in values)
                hex.AppendFormat("{0:X2}", b);
            return hex.ToString();
        }


        /// <summary>
        /// 生成随机数
        /// </summary>
        /// <param name="length"></param>
        public string GenRandom(short length)
        {
            // Returns length random bytes as hex. 32-character chunks are appended until there are
            // at least 2 × length characters, then the text is cut to exactly that: for length 20,
            // two chunks give 64 characters cut to 40, and zero or a negative length gives an
            // empty string.
            StringBuilder random = new StringBuilder();
            while (random.Length < length * 2)
            {
                random.Append(CreateRandomHex());
            }
            return random.ToString().Substring(0, Math.Max(length * 2, 0));
        }
        /// <summary>
        /// 生成随机密钥
        /// </summary>
        /// <returns></returns>
        public string GenRandomKey()
        {
            // Returns 48 hex characters: a 32-character random value followed by its own first 16
            // characters.
            var a = CreateRandomHex();
            return a + a.Substring(0,16);
        }

        /// <summary>
        /// 对指定文件进行本底加密
        /// </summary>
        /// <param name="key"></param>
        /// <param name="inFile"></param>
        /// <param name="outFile"></param>
        /// <returns></returns>
        public string EncryptFile(string key, string inFile, string outFile)
        {
            // The key text, the algorithm name AES, mode ecb and an empty IV go straight to the
            // native call, and DecryptFile passes the same values. Success returns the key itself
            // and failure returns "-1".
            Int32 result = Certkit.fileSymmetricEncrypt("AES", inFile, key, "ecb", "", outFile);
            if (1 == result)
            {
                return key;
            }
            else
            {
                String errorBuf = new String('\0', 256);
                Int32 errlenCount = 0;

                Certkit.getError(ref errorBuf, ref errlenCount);
                _lastErrorMSg = errorBuf;

                return "-1";
            }
        }

        /// <summary>
        /// 对指导文件进行解密
        /// </summary>
        /// <param name="key"></param>
        /// <param name="sM2CSPNameList"></param>
        /// <param name="inFile"></param>
        /// <param name="outFile"></param>
        /// <returns></returns>
        public bool DecryptFile(string key, string sM2CSPNameList, string inFile, string outFile)
        {
            // Uses the same algorithm, mode and IV as EncryptFile and returns false with the
            // native error saved on failure.
            Int32 result = Certkit.fileSymmetricDecrypt("AES", inFile, key, "ecb", "", outFile);
            if (1 == result)
            {
                return true;
            }
            else
            {
                String errorBuf = new String('\0', 256);
                Int32 errlenCount = 0;

                Certkit.getError(ref errorBuf, ref errlenCount);
                _lastErrorMSg = errorBuf;

                return false;
            }
        }

        public bool IsNeedDecryptKeyEnvelope()
        {
            return false;
        }

        /// <summary>
        /// 使用公钥进行加密，返回base64字符串
        /// </summary>
        /// <param name="cert"></param>
        /// <param name="data"></param>
        /// <returns></returns>
        public string PubKeyEnc(string cert, string data)
        {
            // cert goes straight to the native call as certificate text, with no lookup in the
            // cached list, so the recipient need not be a local certificate.
            string pbEncryptedBlob = null;
            Int32 pcbEncryptedBlob = 0;

            // Two-call pattern: the first call reports the output length and the second fills a
            // buffer of that length.
            Int32 result = Certkit.encrypt(cert, data, _dataType, ref pbEncryptedBlob, ref pcbEncryptedBlob);
            if (1 == result)
            {
                pbEncryptedBlob = new String('\0', pcbEncryptedBlob);
                Certkit.encrypt(cert, data, _dataType, ref pbEncryptedBlob, ref pcbEncryptedBlob);
                return pbEncryptedBlob;
            }
            else
            {
                String errorBuf = new String('\0', 256);
                Int32 errlenCount = 0;

                Certkit.getError(ref errorBuf, ref errlenCount);
                _lastErrorMSg = errorBuf;

                return "";
            }
        }

        /// <summary>
        /// 使用私钥进行解密，返回解密后的数据
        /// </summary>
        /// <param name="encryptedData"></param>
        /// <returns></returns>
        public string PriKeyDec(string certID, string encryptedData)
        {
            string pbDecryptedBlob = null;
            Int32 pcbDecryptedBlob = 0;
            // Resolves certID to the encryption certificate, pairing through Subject when a
            // signature certificate's serial is given, and passes its Encoded text to the native
            // decrypt.
            var cert = GetCertUseType(certID, CertType.Encrypt);
            string encodedString = cert.Encoded;
            Int32 result = Certkit.decrypt(encodedString, encryptedData, _dataType, ref pbDecryptedBlob, ref pcbDecryptedBlob);
            if (1 == result)
            {
                pbDecryptedBlob = new String('\0', pcbDecryptedBlob);
                Certkit.decrypt(encodedString, encryptedData, _dataType, ref pbDecryptedBlob, ref pcbDecryptedBlob);
                return pbDecryptedBlob;
            }
            else
            {
                String errorBuf = new String('\0', 256);
                Int32 errlenCount = 0;

                Certkit.getError(ref errorBuf, ref errlenCount);
                _lastErrorMSg = errorBuf;

                return "";
            }
        }

        /// <summary>
        /// Finds the certificate whose serial matches id ignoring case; if its KeyUsage is not the
        /// requested type, it takes another cached certificate with the same Subject and that type.
        /// With signing certificate A and encryption certificate B sharing a Subject, asking for A
        /// with the encryption code returns B. No match returns a new CertInfo whose properties are
        /// all null.
        /// </summary>
        CertInfo GetCertUseType(string id, string type)
        {
            CertInfo cert = new CertInfo();
            foreach (var item in _certInfoList)
            {
                if (item.SerialNumber.Equals(id, StringComparison.OrdinalIgnoreCase))
                {
                    if (item.KeyUsage == type)
                    {
                        cert = item;
                        break;
                    }
                    else
                    {
                        foreach (var it in _certInfoList)
                        {
                            if (item.Subject == it.Subject && it.KeyUsage == type)
                            {
                                cert = it;
                                // This break ends only the inner loop, so the outer scan goes on
                                // and a later entry with the same serial can replace the choice.
                                break;
                            }
                        }
                    }
                }
            }
            return cert;
        }
        /// <summary>
        /// 获取错误编号
        /// </summary>
        /// <returns></returns>
        public int GetLastError()
        {
            // Always 0; error details are available only as text from GetLastErrorMsg.
            return 0;
        }
        /// <summary>
        /// 获取最后一次出错信息
        /// </summary>
        /// <returns></returns>
        public string GetLastErrorMsg()
        {
            return _lastErrorMSg;
        }
        /// <summary>
        /// 获取签名证书的机构信息
        /// </summary>
        /// <param name="certID"></param>
        /// <returns></returns>
        public string GetOrgName(string certID)
        {
            // Returns the CommonName of the first certificate with a matching serial, of either
            // usage, or an empty string.
            foreach (var cert in _certInfoList)
            {
                if (cert.SerialNumber.Equals(certID, StringComparison.OrdinalIgnoreCase))
                {
                    return cert.CommonName;
                }
            }

            return "";
        }
        /// <summary>
        /// 获取加密密钥
        /// </summary>
        /// <param name="certID">证书ID</param>
        /// <returns></returns>
        public string GetEncryptPassword(string certID)
        {
            // Each call returns a fresh 48-character key from GenRandomKey.
            return GenRandomKey();
        }

        #endregion

        #region 私有方法
        /// <summary>
        /// 根据字符串生成md5值
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        private string CreateMD5(string str)
        {
            //将字符串转换为字节数组
            byte[] fromData = System.Text.Encoding.UTF8.GetBytes(str);
            return this.CretaeMD5(fromData, 0, str.Length);
        }

        /// <summary>
        /// MD5加密
        /// </summary>
        /// <param name="buffer"></param>
        /// <param name="offset"></param>
        /// <param name="count"></param>
        /// <returns></returns>
        private string CretaeMD5(byte[] buffer, int offset, int count)
        {
            // Hashes count bytes starting at offset and returns the digest as 32 uppercase hex
            // characters.
            MD5CryptoServiceProvider md5 = new MD5CryptoServiceProvider();
            byte[] targetData = md5.ComputeHash(buffer, offset, count);
            return this.BytesToHexString(targetData);
        }

        /// <summary>
        /// 生成16字节安全随机数的十六进制字符串
        /// </summary>
        /// <returns></returns>
        private string CreateRandomHex()
        {
            // 16 bytes from the cryptographic generator give 32 hex characters, the chunk size
            // that GenRandom and GenRandomKey build on.
            byte[] randomData = new byte[16];
            using (RandomNumberGenerator rng = RandomNumberGenerator.Create())
            {
                rng.GetBytes(randomData);
            }
            return this.BytesToHexString(randomData);
        }

        //将二进制转换成字符串形式
        private string BytesToHexString(byte[] bytes)
        {
            // Same format as ByteArrayToHexString, used by the instance helpers.
            StringBuilder builder = new StringBuilder();
            foreach (byte b in bytes)
                builder.AppendFormat("{0:X2}", b);
            return builder.ToString();
        }
        #endregion

        #region CA登录

        /// <summary>
        /// 获取证书列表
        /// </summary>
        /// <returns></returns>
        public List<Interface.Model.CertInfo> GetCertInfoList()
        {
            // Only signature-usage certificates are listed, identified by serial number, so a
            // caller picks a signing certificate and reaches its encryption pair through
            // GetCertUseType.
            List<Interface.Model.CertInfo> certInfoList = new List<Interface.Model.CertInfo>();
            foreach(CertInfo certInfo in _certInfoList)
            {
                if(certInfo.KeyUsage==CertType.Signature) //DigitalSignature
                {
                    certInfoList.Add(new Interface.Model.CertInfo() { CertID = certInfo.SerialNumber, CertName = certInfo .CommonName, CertPublisher = "iTrusChina", ValidDate = null ,CertInfoObj = null});
                }
            }
            return certInfoList;
        }

        /// <summary>
        /// 设置当前证书ID
        /// </summary>
        /// <param name="certID"></param>
        public void SetCurrentCertByID(string certID)
        {
            // The ID is not checked against the cached list; an unknown ID shows up later as empty
            // or null lookup results.
            _currCertID = certID;
            
        }
        /// <summary>
        /// 是否支持证书列表
        /// </summary>
        /// <returns></returns>
        public bool CanListCert()
        {
            return true;
        }

        /// <summary>
        /// 获取用于加解密的证书的截至日期
        /// 用于判断证书是否快到截至日期
        /// </summary>
        public DateTime GetValidTo()
        {
            // Reads the current certificate's To text; with no match, including when nothing is
            // current, it returns the current time.
            foreach (CertInfo cert in _certInfoList)
            {
                if (cert.SerialNumber.Equals(_currCertID, StringComparison.OrdinalIgnoreCase))
                {
                    // Convert.ToDateTime parses with the current culture, so the listing's date
                    // text must suit that culture.
                    return Convert.ToDateTime( cert.To);
                }
            }

            return DateTime.Now;
        }

        /// <summary>
        /// 对数据data使用公钥cert公钥加密结果并base64
        /// </summary>
        /// <param name="base64Cert">公钥cert</param>
        /// <param name="data">被加密data</param>
        /// <returns></returns>
        public string Base64PubCertEncryptMsg(string base64Cert, string data)
        {
            // Same result as PubKeyEnc, so failure gives an empty string.
            var resut = PubKeyEnc(base64Cert, data);
            return resut;
        }
        #endregion

        /// <summary>
        /// 导出加密证书
        /// </summary>
        public string ExportEncPubCert()
        {
            // Both exports act on _currCertID, so a certificate must be chosen or set first.
            return ExportExchangeCert(_currCertID);
        }

        /// <summary>
        /// 导出签名证书
        /// </summary>
        public string ExportSignPubCert()
        {
            return ExportUserCert(_currCertID);
        }

        public string EncryptData(string key, string data)
        {
            // Always throws; data encryption here goes through PubKeyEnc and PriKeyDec.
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
            // Returns the same MD5 hex digest that SignedFile signs.
            return CretaeMD5(fileName);
        }
    }
}
