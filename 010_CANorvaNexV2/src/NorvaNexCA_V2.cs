/*
 * Adapts a signing and encryption component, reached through a CEvtavelSecApp instance, to the
 * InterfaceCA contract. Nearly every call to that component returns a JSON string, which is parsed
 * into a dictionary; its "msg_body" is parsed again, and fields such as "result", "errcode" and
 * "cipher_key" are read from it. InitializeCAComObj must run first: it enumerates certificates and
 * caches the user list, the certificate list and the signing and encryption certificates. The
 * other members read that cached state, and empty strings, false or null stand for failure or
 * absence.
 */
using CA.Interface.Model;
using daltalor;
using WELRITEC.JsonHelper;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;

namespace CA.NorvaNex.V2
{
    /// <summary>
    /// Keeps one component instance and the state cached by InitializeCAComObj; the
    /// certificate-based methods return empty or false until that call has found the matching
    /// certificate.
    /// </summary>
    public class NorvaNexCA_V2 : CA.Interface.InterfaceCA
    {
        /// <summary>
        /// 国富安WebOCX对象
        /// </summary>
        private CEvtavelSecApp gfaSecAppObj = new CEvtavelSecApp();
        /// <summary>
        /// 用户信息列表
        /// </summary>
        private string _userInfolistString = "";
        /// <summary>
        /// 证书信息列表
        /// </summary>
        private List<GFACertInfo> _cerInfoList = null;
        /// <summary>
        /// 当前签名证书信息对象
        /// </summary>
        private GFACertInfo _signCertInfo = null;

        /// <summary>
        /// 当前加密证书信息对象
        /// </summary>
        private GFACertInfo _encCertInfo = null;

        /// <summary>
        /// Only PriKeyDec writes it, with an exception message; GetLastErrorMsg returns it as is,
        /// so it stays null until such an exception occurs.
        /// </summary>
        private string _lastErrorMSg=null;//记录最后一次异常信息
        public bool CaComObjInitSuccess
        {
            get { return _initSuccess; }
        }

        /// <summary>
        /// Only InitializeCAComObj sets it to true, and only after a "msg_body" was found in the
        /// enumeration reply.
        /// </summary>
        private bool _initSuccess = false;//标记国富安是否已识别到CA

        /// <summary>
        /// 初始化CA相关对象
        /// </summary>
        public void InitializeCAComObj()
        {
            // All cached state is cleared first, so a failed or early return leaves nothing from
            // an earlier call, except what this call has already stored before returning.
            _initSuccess = false;
            _userInfolistString = "";
            _cerInfoList = null;
            _signCertInfo = null;
            _encCertInfo = null;
            int certtype = 3;
            // The reply is the outer JSON envelope; its "msg_body" holds a second JSON document
            // that must be parsed separately.
            string strInput = gfaSecAppObj.EnumCerts(certtype);
            Dictionary<string, object> decodedvalue =
                JsonResolveTool.Deserialize<Dictionary<string, object>>(strInput);
            // A "msg_type_conn_fail" reply makes the method return with _initSuccess still false
            // and every cache still empty.
            if (decodedvalue.ContainsKey("msg_type") &&
               decodedvalue["msg_type"].ToString() == "msg_type_conn_fail")
            {//插件未安装
                MessageBox.Show("插件未安装，请安装插件。");
                return;
            }
            // Without "msg_body" nothing is cached and _initSuccess stays false.
            if (decodedvalue.ContainsKey("msg_body"))
            {
                string msg_body = decodedvalue["msg_body"].ToString();
                Dictionary<string, object> msg_bodycontent =
                        JsonResolveTool.Deserialize<Dictionary<string, object>>(msg_body);
                if (msg_bodycontent.ContainsKey("userlist"))
                {
                    _userInfolistString = msg_bodycontent["userlist"].ToString();
                }
                if (msg_bodycontent.ContainsKey("certs") && msg_bodycontent["certs"] != null)
                {
                    string des = msg_bodycontent["certs"].ToString();
                    _cerInfoList = JsonResolveTool.Deserialize<List<GFACertInfo>>(des);
                    // With four or more entries the method returns early: _userInfolistString and
                    // _cerInfoList keep what was just read, but no certificate is chosen and
                    // _initSuccess stays false.
                    if (_cerInfoList != null && _cerInfoList.Count > 3)
                    {
                        MessageBox.Show("检测到电脑上插入了多把CA，请拔掉多余的CA后重试！");
                        return;
                    }
                    if (_cerInfoList != null && _cerInfoList.Count > 0)
                    {
                        // Entries are sorted by Keyspec alone: "1" goes to the encryption slot and
                        // "2" to the signing slot. Later entries of the same kind overwrite
                        // earlier ones, and any other value is ignored.
                        foreach (GFACertInfo info in _cerInfoList)
                        {
                            if (info.Keyspec == "1")
                            {
                                _encCertInfo = info;
                            }
                            else if (info.Keyspec == "2")
                            {
                                _signCertInfo = info;
                            }
                        }
                    }
                }
                // Reached even when "certs" is missing or empty, so success here means only that a
                // body was returned; the certificate slots may still be null.
                _initSuccess = true;
            }
        }

        /// <summary>
        /// 该方法返回当前客户端必要的加密、签名证书是否具备
        /// </summary>
        /// <returns></returns>
        public bool HasCAKey()
        {
            // Depends only on the user list text being non-empty; it does not check that a signing
            // or encryption certificate was found.
            if (!string.IsNullOrEmpty(_userInfolistString))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 获取证书ID/签名证书序列号
        /// </summary>
        /// <returns></returns>
        public string GetCertID()
        {
            // Returns the serial number of the cached signing certificate, or an empty string when
            // none was found.
            if (_signCertInfo != null)
            {
                return _signCertInfo.SN;
            }
            return "";
        }

        /// <summary>
        /// 返回加密证书ID
        /// </summary>
        /// <returns></returns>
        public string GetEncCertID()
        {
            // Same rule as GetCertID, but for the encryption certificate.
            if (_encCertInfo != null)
            {
                return _encCertInfo.SN;
            }
            return "";
        }

        /// <summary>
        /// 获取加密公钥证书
        /// </summary>
        /// <returns></returns>
        public string ExportEncPubCert()
        {
            // Base64 certificate text of the encryption certificate, or empty when none was found.
            if (_encCertInfo != null)
                return _encCertInfo.B64cert;
            return "";
        }

        /// <summary>
        /// 获取签名公钥证书
        /// </summary>
        /// <returns></returns>
        public string ExportSignPubCert()
        {
            // Base64 certificate text of the signing certificate, or empty when none was found.
            if (_signCertInfo != null)
                return _signCertInfo.B64cert;
            return "";
        }


        /// <summary>
        /// 返回CA厂商类型
        /// 老版本没有重载
        /// </summary>
        public string CaType
        {
            get { return "EvtaLinNorvaNexCA_2.0"; }
        }

        /// <summary>
        /// 目前版本传值：CN
        /// 证书对象
        /// </summary>
        /// <param name="certID"></param>
        /// <returns></returns>
        public string ExportUserCert(string certID)
        {
            // certID is not consulted; the cached signing certificate is always the one exported.
            if (_signCertInfo != null)
                return _signCertInfo.B64cert;
            return "";
        }

        /// <summary>
        /// 根据证书详情类型返回详情
        /// </summary>
        /// <returns>The cert info.</returns>
        /// <param name="cert">Cert.</param>
        /// <param name="type">Type.</param>
        public string GetCertInfo(string cert, short type)
        {
            // Only types 14, 33 and 201 are handled, and cert is not read; any other type returns
            // an empty string.
            switch (type)
            {
                case 14:
                    if (!string.IsNullOrEmpty(_userInfolistString))
                    {
                        // Split always yields at least one element, so items[0] exists. For
                        // example, "A&&&B" gives "A", and a list without the separator is returned
                        // whole.
                        String[] items = _userInfolistString.Split(new string[] { "&&&" }, StringSplitOptions.None);
                        if (items != null && items.Length > 0)
                        {
                            return items[0];
                        }
                    }
                    return "";
                case 33://主题
                    if (_cerInfoList != null && _cerInfoList.Count > 0)
                    {
                        return _cerInfoList[0].Subject;
                    }
                    return "";
                case 201://单位名
                         //国富安无直接字段所以做了一次字符切割处理
                    if (_cerInfoList != null && _cerInfoList.Count > 0)
                    {
                        // Each comma-separated part is trimmed and lower-cased before the prefix
                        // test. For example, the part " O = Example Org" becomes "o = example
                        // org", starts with "o =", and yields "example org". An "OU = ..." part
                        // does not match, because its text starts with "ou".
                        String[] items = _cerInfoList[0].Subject.Split(',');
                        foreach (var item in items)
                        {
                            string content = "o =";
                            string curUnit = "";
                            string text = item.Trim().ToLower();
                            if (text.StartsWith(content))
                            {
                                // Removes the three characters of "o =" and trims, so the space
                                // after "=" is dropped; the returned name is in lower case.
                                curUnit = text.Substring(3, text.Length - 3).Trim();
                                return curUnit;
                            }
                        }
                    }
                    return "";
            }
            return "";
        }

        /// <summary>
        /// 使用CA的私钥对数据进行签名
        /// </summary>
        /// <returns>The data.</returns>
        /// <param name="data">Data.</param>
        public string SignedData(string certID, string data)
        {
            // Without a signing certificate the component is not called and an empty string is
            // returned.
            if (_signCertInfo != null)
            {
                // Signs with the device name, application name and KC of the cached signing
                // certificate, not of certID. The data length passed is the string's character
                // count.
                string strInput1 = gfaSecAppObj.SignEx(_signCertInfo.Dev_name, _signCertInfo.App_name, _signCertInfo.KC, data, data.Length);
                Dictionary<string, object> decodedvalue1 =
                    JsonResolveTool.Deserialize<Dictionary<string, object>>(strInput1);
                if (decodedvalue1.ContainsKey("msg_body"))
                {
                    string msg_body = decodedvalue1["msg_body"].ToString();
                    // This marker is tested before parsing, so it is never handed to the
                    // deserializer; the method then returns an empty string.
                    if (msg_body == "msg_type_user_cancel_pin_or_pin_lock") return "";
                    Dictionary<string, object> msg_bodyInfo =
                        JsonResolveTool.Deserialize<Dictionary<string, object>>(msg_body);
                    // Unlike the file methods, errcode is not checked here; whatever "result"
                    // holds is returned, and a missing "result" gives an empty string.
                    if (msg_bodyInfo.ContainsKey("result"))
                    {
                        return msg_bodyInfo["result"].ToString();
                    }
                }
            }
            return "";
        }

        /// <summary>
        /// 验签
        /// </summary>
        /// <returns>The signed data.</returns>
        /// <param name="cert">Cert.</param>
        /// <param name="data">Data.</param>
        /// <param name="signValue">Sign value.</param>
        public bool VerifySignedData(string cert, string data, string signValue)
        {
            if (_signCertInfo != null)
            {
                // cert is not used; verification always runs against the cached signing
                // certificate, with data and signValue lengths counted in characters.
                String strInput1 = gfaSecAppObj.Verify(_signCertInfo.Dev_name, _signCertInfo.App_name, _signCertInfo.KC, data, data.Length, signValue, signValue.Length);
                Dictionary<string, object> decodedvalue1 =
                    JsonResolveTool.Deserialize<Dictionary<string, object>>(strInput1);
                if (decodedvalue1.ContainsKey("msg_body"))
                {
                    string result = "";
                    string bodystring = decodedvalue1["msg_body"].ToString();
                    Dictionary<string, object> msg_bodyInfo =
                    JsonResolveTool.Deserialize<Dictionary<string, object>>(bodystring);
                    if (msg_bodyInfo.ContainsKey("result"))
                    {
                        result = msg_bodyInfo["result"].ToString();
                    }
                    string errcode = "";
                    if (msg_bodyInfo.ContainsKey("errcode"))
                    {
                        errcode = msg_bodyInfo["errcode"].ToString();
                    }
                    // Both values must be "0x0". A missing key leaves an empty string, so a reply
                    // without errcode or result counts as a failed verification.
                    if (("0x0" == errcode) && ("0x0" == result))
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Signs the given file path with the cached signing certificate; certID is not consulted.
        /// </summary>
        public string SignedFile(string certID, string file)
        {
            if (_signCertInfo != null)
            {
                String strInput1 = gfaSecAppObj.SignFile(_signCertInfo.Dev_name, _signCertInfo.App_name, _signCertInfo.KC, file, file.Length);
                Dictionary<string, object> decodedvalue1 =
                    JsonResolveTool.Deserialize<Dictionary<string, object>>(strInput1);
                if (decodedvalue1.ContainsKey("msg_body"))
                {
                    string result = "";
                    string bodystring = decodedvalue1["msg_body"].ToString();
                    // A cancelled or locked PIN returns an empty string before the body is parsed.
                    if (bodystring == "msg_type_user_cancel_pin_or_pin_lock") return "";
                    Dictionary<string, object> msg_bodyInfo =
                    JsonResolveTool.Deserialize<Dictionary<string, object>>(bodystring);
                    if (msg_bodyInfo.ContainsKey("result"))
                    {
                        result = msg_bodyInfo["result"].ToString();
                    }
                    string errcode = "";
                    if (msg_bodyInfo.ContainsKey("errcode"))
                    {
                        errcode = msg_bodyInfo["errcode"].ToString();
                    }
                    // The "result" value is returned only when errcode is exactly "0x0"; a missing
                    // errcode therefore yields an empty string, even when a result is present.
                    if (("0x0" == errcode))
                    {
                        return result;
                    }
                }
            }
            return "";

        }

        /// <summary>
        /// Same flow and success rule as VerifySignedData, but the component is given a file path;
        /// cert is not read.
        /// </summary>
        public bool VerifySignedFile(string cert, string file, string signValue)
        {
            if (_signCertInfo != null)
            {
                String strInput1 = gfaSecAppObj.VerifyFile(_signCertInfo.Dev_name, _signCertInfo.App_name, _signCertInfo.KC, file, file.Length, signValue, signValue.Length);
                Dictionary<string, object> decodedvalue1 =
                    JsonResolveTool.Deserialize<Dictionary<string, object>>(strInput1);
                if (decodedvalue1.ContainsKey("msg_body"))
                {
                    string result = "";
                    string bodystring = decodedvalue1["msg_body"].ToString();
                    Dictionary<string, object> msg_bodyInfo =
                    JsonResolveTool.Deserialize<Dictionary<string, object>>(bodystring);
                    if (msg_bodyInfo.ContainsKey("result"))
                    {
                        result = msg_bodyInfo["result"].ToString();
                    }
                    string errcode = "";
                    if (msg_bodyInfo.ContainsKey("errcode"))
                    {
                        errcode = msg_bodyInfo["errcode"].ToString();
                    }
                    if (("0x0" == errcode) && ("0x0" == result))
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// 生成随机数
        /// </summary>
        /// <returns>The random.</returns>
        /// <param name="length">Length.</param>
        public string GenRandom(short length)
        {
            // Each CreateRandomHex call adds 32 hex characters, so chunks are added until there
            // are at least two characters per requested byte. For example, length 20 needs 40
            // characters: two chunks give 64, which are cut to 40.
            StringBuilder sb = new StringBuilder();
            while (sb.Length < length * 2) sb.Append(CreateRandomHex());
            // With length 0 the loop never runs and the result is an empty string.
            return sb.ToString(0, length * 2);
        }

        /// <summary>
        /// 生成随机密钥，固定48字符 
        /// 提供将文档进行加密时，密钥的生成
        /// </summary>
        /// <returns>The random key.</returns>
        public string GenRandomKey()
        {
            // The key is 32 random hex characters followed by their first 16, giving 48
            // characters. The last 16 characters are therefore a copy of the first 16, not new
            // random data.
            string key = CreateRandomHex();
            return key + key.Substring(0, 16);
        }

        /// <summary>
        /// 生成32位16进制随机字符串
        /// </summary>
        private string CreateRandomHex()
        {
            // Draws 16 bytes from the cryptographic random generator; the provider is disposed
            // right after the single GetBytes call.
            byte[] bytes = new byte[16];
            using (RNGCryptoServiceProvider rng = new RNGCryptoServiceProvider())
            {
                rng.GetBytes(bytes);
            }
            return BytesToHexString(bytes);
        }
        /// <summary>
        /// byte数组转16进制字符串
        /// </summary>
        private string BytesToHexString(byte[] bytes)
        {
            // "X2" writes each byte as two upper-case hex digits, so 16 bytes become 32
            // characters; for example, byte 10 becomes "0A". An empty array gives an empty string.
            StringBuilder result = new StringBuilder();
            foreach (byte b in bytes)
            {
                result.AppendFormat("{0:X2}", b);
            }
            return result.ToString();
        }

        /// <summary>
        /// 使用密钥加密数据，目前还不支持
        /// </summary>
        /// <returns>The data.</returns>
        /// <param name="key">Key.</param>
        /// <param name="data">Data.</param>
        public string EncryptData(string key, string data)
        {
            return "";
        }

        /// <summary>
        /// 解密
        /// </summary>
        /// <returns>The data.</returns>
        /// <param name="key">Key.</param>
        /// <param name="data">Data.</param>
        public string DecryptData(string key, string data)
        {
            return "";
        }

        /// <summary>
        /// 文件加密
        /// </summary>
        /// <returns>The file.</returns>
        /// <param name="inFile">In file.传入的文件路径</param>
        /// <param name="outFile">Out file.输出文件路径</param>
        public string EncryptFile(string key, string inFile, string outFile)
        {
            inFile = inFile.Replace("\\", "\\\\");
            outFile = outFile.Replace("\\", "\\\\");
            string strInput3 = gfaSecAppObj.SymEncryptFile(key, key.Length, inFile, outFile);
            Dictionary<string, object> decodedvalue3 =
                JsonResolveTool.Deserialize<Dictionary<string, object>>(strInput3);
            if (decodedvalue3.ContainsKey("msg_body"))
            {
                string cipher_key = "";
                string errcode = "";
                string msg_body = decodedvalue3["msg_body"].ToString();
                // A cancelled or locked PIN returns the original key unchanged.
                if (msg_body == "msg_type_user_cancel_pin_or_pin_lock") return key;
                Dictionary<string, object> msg_bodyInfo =
                    JsonResolveTool.Deserialize<Dictionary<string, object>>(msg_body);
                if (msg_bodyInfo.ContainsKey("cipher_key"))
                {
                    cipher_key = msg_bodyInfo["cipher_key"].ToString();
                }
                if (msg_bodyInfo.ContainsKey("errcode"))
                {
                    errcode = msg_bodyInfo["errcode"].ToString();
                }
                // On a non-"0x0" errcode the user sees a message box, and execution falls through
                // to return the original key. Callers get the same value as when encryption was
                // not attempted.
                if ("0x0" != errcode)
                {
                    MessageBox.Show("文件加密失败！");
                }
                else
                {
                    // On success the component's "cipher_key" replaces the caller's key, unless
                    // the reply leaves it out or empty.
                    if (string.IsNullOrEmpty(cipher_key)) return key;
                    return cipher_key;
                }
            }
            return key;
        }

        /// <summary>
        /// 是否需要解密密钥信封
        /// </summary>
        /// <returns></returns>
        public bool IsNeedDecryptKeyEnvelope() {
            // Always false for this class, whatever the key.
            return false;
        }

        /// <summary>
        /// 解密文件
        /// </summary>
        /// <returns>The file.</returns>
        /// <param name="inFile">In file.</param>
        /// <param name="outFile">Out file.</param>
        public bool DecryptFile(string key, string sM2CSPNameList, string inFile, string outFile)
        {
            // Returns false without calling the component when no encryption certificate was
            // cached. The certificate itself is not passed on, and sM2CSPNameList is ignored.
            if (_encCertInfo == null) return false;
            // Paths are escaped the same way as in EncryptFile before they are handed over.
            inFile = inFile.Replace("\\", "\\\\");
            outFile = outFile.Replace("\\", "\\\\");
            string strInput1 = gfaSecAppObj.SymDecryptFile(key, key.Length, inFile, outFile);
            Dictionary<string, object> decodedvalue1 =
                JsonResolveTool.Deserialize<Dictionary<string, object>>(strInput1);
            if (decodedvalue1.ContainsKey("msg_body"))
            {
                string msg_body = decodedvalue1["msg_body"].ToString();
                if (msg_body == "msg_type_user_cancel_pin_or_pin_lock") return false;
                Dictionary<string, object> msg_bodyInfo =
                    JsonResolveTool.Deserialize<Dictionary<string, object>>(msg_body);
                string errcode = "";
                if (msg_bodyInfo.ContainsKey("errcode"))
                {
                    errcode = msg_bodyInfo["errcode"].ToString();
                }
                // Success means errcode is exactly "0x0"; a missing errcode reads as an empty
                // string and counts as failure.
                if ("0x0" != errcode)
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 公钥加密
        /// </summary>
        /// <returns>The key enc.</returns>
        /// <param name="cert">Cert.</param>
        /// <param name="data">Data.</param>
        public string PubKeyEnc(string cert, string data)
        {
            // The recipient defaults to the cached encryption certificate, but a non-empty cert
            // argument takes precedence. With neither, an empty string is passed with length 0.
            string publicKey = "";
            if (_encCertInfo != null)
            {
                publicKey = _encCertInfo.B64cert;
            }
            if (!string.IsNullOrEmpty(cert)) publicKey = cert;

            string strInput1 = gfaSecAppObj.P7EncryptMsgEx(publicKey, publicKey.Length, data, data.Length);
            Dictionary<string, object> decodedvalue1 =
                JsonResolveTool.Deserialize<Dictionary<string, object>>(strInput1);
            if (decodedvalue1.ContainsKey("msg_body"))
            {
                string result = "";
                string cipher_key = "";
                string bodystring = decodedvalue1["msg_body"].ToString();
                Dictionary<string, object> msg_bodyInfo =
                JsonResolveTool.Deserialize<Dictionary<string, object>>(bodystring);
                if (msg_bodyInfo.ContainsKey("result"))
                {
                    result = msg_bodyInfo["result"].ToString();
                }
                if (msg_bodyInfo.ContainsKey("cipher_key"))
                {
                    cipher_key = msg_bodyInfo["cipher_key"].ToString();
                }
                string errcode = "";
                if (msg_bodyInfo.ContainsKey("errcode"))
                {
                    errcode = msg_bodyInfo["errcode"].ToString();
                }
                // Only the "result" text is returned, and only when errcode is "0x0"; otherwise
                // the caller gets an empty string.
                if ("0x0" != errcode)
                {
                    return "";
                }
                else
                {
                    return result;
                }
            }
            return "";
        }

        /// <summary>
        /// 私钥解密
        /// </summary>
        /// <returns>The key dec.</returns>
        /// <param name="encryptedData">Encrypted data.</param>
        public string PriKeyDec(string certID, string encryptedData)
        {
            try
            {
                // Decrypts using the serial number of the cached encryption certificate; certID is
                // not consulted. With no encryption certificate, reading SN throws, and the catch
                // below turns that into an empty result.
                string strInput1 = gfaSecAppObj.P7DecryptMsgEx(_encCertInfo.SN, _encCertInfo.SN.Length, encryptedData, encryptedData.Length);
                Dictionary<string, object> decodedvalue1 =
                    JsonResolveTool.Deserialize<Dictionary<string, object>>(strInput1);
                if (decodedvalue1.ContainsKey("msg_body"))
                {
                    string result = "";
                    string cipher_key = "";
                    string msg_body = decodedvalue1["msg_body"].ToString();
                    Dictionary<string, object> msg_bodyInfo =
                    JsonResolveTool.Deserialize<Dictionary<string, object>>(msg_body);
                    if (msg_bodyInfo.ContainsKey("result"))
                    {
                        result = msg_bodyInfo["result"].ToString();
                    }
                    if (msg_bodyInfo.ContainsKey("cipher_key"))
                    {
                        cipher_key = msg_bodyInfo["cipher_key"].ToString();
                    }
                    string errcode = "";
                    if (msg_bodyInfo.ContainsKey("errcode"))
                    {
                        errcode = msg_bodyInfo["errcode"].ToString();
                    }
                    // Same success rule as PubKeyEnc: "result" is returned only when errcode is
                    // "0x0".
                    if ("0x0" != errcode)
                    {
                        return "";
                    }
                    else
                    {
                        return result;
                    }
                }
            }
            catch(Exception ex)
            {
                // Any exception from the component call or from parsing is recorded here for
                // GetLastErrorMsg and reported to the caller as an empty string.
                _lastErrorMSg = ex.Message;
            }
            return "";
        }

        /// <summary>
        /// 获取CA上一次操作错误码
        /// 老版本没有重载
        /// </summary>
        public int GetLastError() {
            // Always 0; failures are reported through return values and GetLastErrorMsg instead.
            return 0;
        }

        /// <summary>
        /// 获取CA上一次操作错误的详细信息
        /// 老版本没有重载
        /// 此处返回的为系统异常
        /// </summary>
        public string GetLastErrorMsg() {
            // Holds only the message of the last exception caught in PriKeyDec; component errcode
            // values are not stored here.
            return _lastErrorMSg;
        }

        /// <summary>
        /// 获取单位名称
        /// 单位的机器号
        /// </summary>
        /// <param name="certID">Cert I.</param>
        public string GetOrgName(string certID)
        {
            //国富安无法直接获取到BAR，只能通过解析基本字段去获取
            if (_cerInfoList != null && _cerInfoList.Count > 0)
            {
                // Same parsing as GetCertInfo type 201, but for the "ou =" prefix. For example, "
                // OU = 12345 " trims to "ou = 12345", and removing four characters and trimming
                // again gives "12345". certID is not consulted.
                String[] items = _cerInfoList[0].Subject.Split(',');
                foreach (var item in items)
                {
                    string content = "ou =";
                    string curUnit = "";
                    string text = item.Trim().ToLower();
                    if (text.StartsWith(content))
                    {
                        curUnit = text.Substring(4, text.Length - 4).Trim();
                        return curUnit;
                    }
                }
            }
            return "";
        }

        /// <summary>
        /// 取得信封密钥
        /// 产生一个与当前密钥相同形式的密钥，用于对称密钥在网银系统的非对称加密传输，所有的CA, 都要求实现并支持这个接口。主要用于密钥加密。
        /// </summary>
        public string GetEncryptPassword(string certID)
        {
            // Asks the component for a secret key and returns the body's "result". Unlike the
            // other calls, no errcode is checked; a body without "result" gives an empty string,
            // and a reply without "msg_body" does as well.
            string strInput1 = gfaSecAppObj.GenSecretKey(24);
            Dictionary<string, object> decodedvalue1 =
                JsonResolveTool.Deserialize<Dictionary<string, object>>(strInput1);
            if (decodedvalue1.ContainsKey("msg_body"))
            {
                string result = "";
                string msg_body = decodedvalue1["msg_body"].ToString();
                Dictionary<string, object> msg_bodyInfo =
                    JsonResolveTool.Deserialize<Dictionary<string, object>>(msg_body);
                if (msg_bodyInfo.ContainsKey("result"))
                {
                    result = msg_bodyInfo["result"].ToString();
                }
                return result;
            }
            return "";
        }

        /// <summary>
        /// 获取当前识别到的证书列表
        /// </summary>
        /// <returns></returns>
        public List<CA.Interface.Model.CertInfo> GetCertInfoList()
        {
            // The list holds at most one entry, built from the cached signing certificate's CN and
            // SN; without a signing certificate the method returns null rather than an empty list.
            if (_signCertInfo != null)
            {
                List<CA.Interface.Model.CertInfo> curCertInfoList = new List<CA.Interface.Model.CertInfo>();
                CA.Interface.Model.CertInfo curCertInfo = new CA.Interface.Model.CertInfo();
                curCertInfoList.Add(curCertInfo);
                curCertInfo.CertName = _signCertInfo.CN;
                curCertInfo.CertID = _signCertInfo.SN;
                return curCertInfoList;
            }
            return null;
        }

        /// <summary>
        /// 默认认为用户只有一个证书
        /// </summary>
        /// <param name="certID">指定证书ID</param>
        public void SetCurrentCertByID(string certID)
        {
        }

        /// <summary>
        /// 是否支持多个证书
        /// </summary>
        public bool CanListCert()
        {
            // Returns true unconditionally, although GetCertInfoList yields at most one entry.
            return true;
        }
        /// <summary>
        /// 获取证书有效时间
        /// </summary>
        /// <returns>The valid to.</returns>
        public DateTime GetValidTo()
        {
            // Requires a cached signing certificate; DateTime.Parse reads the To text using the
            // current culture and throws FormatException if the text is not a date it recognizes.
            return DateTime.Parse(_signCertInfo.To);
        }
        /// <summary>
        /// 公钥加密#2
        /// </summary>
        public string Base64PubCertEncryptMsg(string base64Cert, string data)
        {
            return "";
        }

        /// <summary>
        /// 获取文件摘要（不支持）
        /// </summary>
        public string GetFileHash(string fileName)
        {
            return "";
        }
    }
}
