/*
 * Checks the authorization record stored on a PKCS#11 hardware key, reads the key's certificates
 * and reports their subject, serial number and validity, and logs the key out and releases its
 * driver library. The string-returning methods other than GetSlotId serialize a Return object to
 * JSON, with Code "0" on success or an error built by UTCENUM.codeStr, while the certificate
 * helpers throw instead. The partial class fields _selectedLibrary and _selectedSlot are shared
 * state. GetLisenceAndProWithLogout and GetCertificateByp11s fill them by loading a driver and
 * picking the first slot whose token info can be read, and LogOutByP11 and LogOutKey later log
 * that slot out and dispose the library.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Net.Pkcs11Admin;
using Net.Pkcs11Interop.Common;
using Net.Pkcs11Interop.HighLevelAPI;
using System;
using System.Collections.Generic;
using System.Security.Cryptography.X509Certificates;
using Pridevio.Cores;
using Pridevio.Entities;
using Pridevio.Utils;
using TorbeRio;
using FenraLio;
using System.Security.Cryptography;
using System.Text;
using Net.Pkcs11Interop.LowLevelAPI41;

namespace privedor
{
    public partial class Service
    {
        /// <summary>
        /// 校验钥匙中的授权信息
        /// </summary>
        /// <returns></returns>
        public string GetLisenceAndProWithLogout(string pin, string proID)
        {
            // Login overwrites this starting value before any comparison below reads it.
            CKR ckr = (CKR)1000u;
            Return _ReturnResult = new Return();
            PRIDEVIOServices us = new PRIDEVIOServices();
            // A null or empty PIN is rejected with E0x03000001 before any driver is loaded, so no
            // slot state is touched.
            if (pin == null || pin.Equals(""))
            {
                _ReturnResult = UTCENUM.codeStr(UTCENUM.DES(CODECLA.E0x03000001));
                return JsonConvert.SerializeObject(_ReturnResult);
            }
            try
            {
                // getKeyTypeAndLoadDll yields driver names and LoadDllLibrary turns them into a
                // loaded library; a null library means no driver could be used and ends the call
                // with E0x03000009.
                List<string> keys = us.getKeyTypeAndLoadDll();
                logger.Info("keys的集合元素个数:" + keys.Count.ToString());//打印
                _selectedLibrary = us.LoadDllLibrary(keys);
                if (_selectedLibrary == null)
                {
                    _ReturnResult = UTCENUM.codeStr(UTCENUM.DES(CODECLA.E0x03000009));
                    logger.Error(JsonConvert.SerializeObject(_ReturnResult));
                    return JsonConvert.SerializeObject(_ReturnResult);
                }
                logger.Info("_selectedLibrary.Slots的元素个数：" + _selectedLibrary.Slots.Count);
                if (_selectedLibrary.Slots.Count <= 0)
                {
                    _ReturnResult = UTCENUM.codeStr(UTCENUM.DES(CODECLA.E0x03000006));//没有找到钥匙
                    logger.Error(JsonConvert.SerializeObject(_ReturnResult));
                    return JsonConvert.SerializeObject(_ReturnResult);
                }
                //选择钥匙，默认有效钥匙
                try
                {
                    // The slot is reset first, so a slot left from an earlier call is never
                    // reused. The loop keeps the first slot whose ReadTokenInfo returns a value; a
                    // slot that throws is logged and skipped. For example, with an empty reader at
                    // index 0 and the key at index 1, index 1 is chosen.
                    _selectedSlot = null;
                    var slots = _selectedLibrary.Slots;
                    for (int i = 0; i < slots.Count; i++)
                    {
                        Pkcs11TokenInfo slotToken = null;
                        try
                        {
                            slotToken = slots[i].ReadTokenInfo();
                        }
                        catch (Exception ex)
                        {
                            logger.Error("查找钥匙信息出现错误：" + ex);
                        }
                        if (slotToken == null)
                        {
                            logger.Info("无可用的slot");
                            continue;
                        }
                        _selectedSlot = slots[i];
                        logger.Info("找到可用的slot");
                        break;
                    }
                }
                catch (Exception er)
                {
                    return us.HandleException(er, out _ReturnResult);
                }
                logger.Info("_selectedSlot对象被赋值了");
                // Reached when no slot gave readable token info, for example when every
                // ReadTokenInfo threw.
                if (_selectedSlot == null)
                {
                    _ReturnResult = UTCENUM.codeStr(UTCENUM.DES(CODECLA.E0x03000033));
                    logger.Error(JsonConvert.SerializeObject(_ReturnResult));
                    return JsonConvert.SerializeObject(_ReturnResult);
                }
                try
                {
                    // The user type comes from the _userType field shared with the rest of the
                    // class; an exception here ends the call through HandleException without a
                    // logout.
                    ckr = _selectedSlot.Login(_userType,pin);
                    logger.Info("_selectedSlot登录了");
                }
                catch (Exception er)
                {
                    logger.Info("登录异常，尝试退出登录");
                    return us.HandleException(er, out _ReturnResult);
                }
                // A wrong PIN gets its own error, E0x03000008, and the list of driver names is
                // attached to it.
                if (ckr == CKR.CKR_PIN_INCORRECT)
                {
                    _ReturnResult = UTCENUM.codeStr(UTCENUM.DES(CODECLA.E0x03000008), keys);
                    logger.Error(JsonConvert.SerializeObject(_ReturnResult));
                    return JsonConvert.SerializeObject(_ReturnResult);
                }
                // CKR_USER_ALREADY_LOGGED_IN counts as success, so a repeat call while the session
                // is still logged in goes on to read the key; any other non-OK code returns
                // E0x03000031.
                if (ckr != CKR.CKR_OK && ckr != CKR.CKR_USER_ALREADY_LOGGED_IN)
                {
                    logger.Info("登录没有返回OK，尝试退出登录");
                    _ReturnResult = UTCENUM.codeStr(UTCENUM.DES(CODECLA.E0x03000031));
                    logger.Error(us.index(ckr) + ",电子钥匙登录失败");
                    return JsonConvert.SerializeObject(_ReturnResult);
                }
                //登陆之后才能读取对象
                if (ckr == CKR.CKR_OK)
                {
                    // Only a fresh login stores the PIN and slot in PridevioEUkey; an
                    // already-logged-in result keeps whatever was stored before.
                    PridevioEUkey.KeyPin = pin;
                    PridevioEUkey.p11slot = _selectedSlot;
                }
                List<Pkcs11DataObjectInfo> p11doi = null;
                Pkcs11TokenInfo tokenInfo = null;
                try
                {
                    // Token info is read again after login because its SerialNumber forms part of
                    // the decryption password below; the data objects are read in the same try, so
                    // either failure returns through HandleException.
                    tokenInfo = _selectedSlot.ReadTokenInfo();
                    logger.Info("Pkcs11TokenInfo对象获取到了");
                    p11doi = _selectedSlot.ReadDataObjects();
                    logger.Info("List<Pkcs11DataObjectInfo>对象的集合元素数量：" + p11doi.Count);
                }
                catch (Exception er)
                {
                    return us.HandleException(er, out _ReturnResult);
                }
                // The configured host name is compared with host in the check below.
                string originInfo = PriveDor.PriveDor.Default.HostName;
                string lisence1 = PRIDEVIOEntity.originName;
                if (lisence1 != null && !lisence1.Equals(""))
                {
                    lisence1 = PRIDEVIOCrypt.PRIDEVIOCrypt.RSADecrypt(lisence1, PriveDor.Properties.Resources.test, "<PASSWORD>", false);
                }

                string host = "";

                host = null;//用来判断host的

                if (!"".Equals(host) && originInfo.Equals(host))//跟以前一样，就是host就是以前的winmac
                {
                    PRIDEVIOEntity.chkold = "new";
                    _ReturnResult.Code = "0";
                    _ReturnResult.Result = "true";
                    logger.Error(JsonConvert.SerializeObject(_ReturnResult));
                    return JsonConvert.SerializeObject(_ReturnResult);
                }

                // privOrban and certContent receive the exported object; use_or_not records
                // whether any object carried the authorization label.
                string privOrban = null;
                byte[] certContent = null;
                Boolean use_or_not = false;
                logger.Info("p11doi的元素个数" + p11doi.Count);//打印
                foreach (var doi in p11doi)
                {
                    string CkaLabel = "";
                    CkaLabel = doi.CkaLabel;
                    logger.Info("CkaApplication:" + doi.CkaApplication + "，CkaLabel：" + CkaLabel);
                    if (doi != null)
                    {
                        // The label "10" matches with or without one trailing NUL character. Every
                        // branch inside this match returns, so only the first matching object is
                        // ever examined.
                        if (CkaLabel != null && (CkaLabel.Equals("10" + Convert.ToChar(0)) || CkaLabel.Equals("10")))
                        {
                            use_or_not = true;
                            try
                            {
                                // An export failure returns E0x03000007 at once instead of trying
                                // later objects.
                                _selectedSlot.ExportDataObject(doi, out privOrban, out certContent);
                            }
                            catch (Exception er)
                            {
                                _ReturnResult = UTCENUM.codeStr(UTCENUM.DES(CODECLA.E0x03000007));
                                logger.Error(us.index(ckr) + "||" + er.ToString());
                                return JsonConvert.SerializeObject(_ReturnResult);
                            }
                            if (certContent != null && !certContent.Equals(""))
                            {
                                logger.Info("name和content都导出来了");
                                // The exported bytes are read as UTF-8 text and decrypted with a
                                // password made of the token serial number followed by
                                // UTCKEYTAG.utckey. The result is decoded with the system default
                                // encoding, and CR/LF pairs are removed so that the marker test
                                // and the split see one continuous string.
                                string nameValue = Encoding.UTF8.GetString(certContent);
                                string password = tokenInfo.SerialNumber + UTCKEYTAG.utckey;
                                logger.Info("获取到了钥匙ID和组合码加密");
                                byte[] bytes = PRIDEVIOEnDe.PRIDEVIODecryptString(nameValue, password);
                                logger.Info("加密后二进制长度：" + bytes.Length);
                                nameValue = Encoding.Default.GetString(bytes);
                                nameValue = nameValue.Replace("\r\n", "");
                                _ReturnResult.Code = "0";
                                // Content that contains neither marker string is rejected with
                                // E0x03000021 in the else branch.
                                if (nameValue.Contains("示例电子签章系统 - Example Author - 2004") || nameValue.Contains("示例电子签章系统 - ExampleLicense - 2004"))//新版加密
                                {
                                    //分割时注意带有最后一项为空的
                                    string[] values = StringOperator.split(nameValue, "--END--", true);
                                    // Only 9, 11 or 12 fields are accepted. Fields 4 and 5 are
                                    // turned into dates and field 7 is passed on, so with fewer
                                    // fields than these the indexing would fail; field 10 is read
                                    // only when there are at least 12 fields.
                                    if (values.Length != 11 && values.Length != 9 && values.Length != 12)
                                    {
                                        _ReturnResult = UTCENUM.codeStr(UTCENUM.DES(CODECLA.E0x03000040));
                                        return JsonConvert.SerializeObject(_ReturnResult);
                                    }
                                    values[7].Split('|');
                                    // A missing product ID is passed on as an empty string rather
                                    // than null.
                                    if (proID == null || proID.Equals(""))
                                    {
                                        proID = "";//没有产品！
                                    }
                                    string result = "";
                                    #region 内网、断网环境
                                    string winmac = string.Empty;
                                    try
                                    {
                                        // With 9 or 11 fields, winmac stays empty when it is
                                        // handed to the server check.
                                        if (values.Length >= 12)
                                        {
                                            winmac = values[10];
                                        }
                                        // ChkProBySer is called only when both
                                        // GlobalVars.IsConnectNetwork and
                                        // GlobalVars.IsConnectUtcServer are true. In every other
                                        // case result becomes "0", which the code below treats as
                                        // an accepted license.
                                        if (GlobalVars.IsConnectNetwork)//是否是联网环境
                                        {
                                            logger.Error("网络是通的");
                                            if (GlobalVars.IsConnectUtcServer)//连上验签服务器了
                                            {
                                                logger.Error("联网了");
                                                PRIDEVIOAuth auth = new PRIDEVIOAuth();
                                                result = auth.ChkProBySer(proID, StringOperator.Time2Date(values[4]), StringOperator.Time2Date(values[5]), values[7], winmac, host, true);
                                            }
                                            else
                                            {
                                                logger.Error("内网");
                                                result = "0";
                                            }
                                        }
                                        else
                                        {
                                            logger.Error("内网");
                                            result = "0";
                                        }
                                    }
                                    catch (Exception er)
                                    {
                                        logger.Error(er.ToString());
                                        return us.HandleException(er, out _ReturnResult);
                                    }
                                    #endregion

                                    // The result strings map as follows: "304" to E0x03000023,
                                    // "303" to E0x03000025, "301" to E0x03000020, "-1" to
                                    // E0x03000050, "0" to success with Result "true", and anything
                                    // else to E0x03000017.
                                    if (result.Equals("304"))
                                    {
                                        _ReturnResult = UTCENUM.codeStr(UTCENUM.DES(CODECLA.E0x03000023));//认证核发的授权免验证已过期
                                        logger.Error(JsonConvert.SerializeObject(_ReturnResult));
                                        return JsonConvert.SerializeObject(_ReturnResult);
                                    }
                                    else if (result.Equals("303"))
                                    {
                                        _ReturnResult = UTCENUM.codeStr(UTCENUM.DES(CODECLA.E0x03000025));//授权未通过唯一性验证
                                        logger.Error(JsonConvert.SerializeObject(_ReturnResult));
                                        return JsonConvert.SerializeObject(_ReturnResult);
                                    }
                                    else if (result.Equals("301"))
                                    {
                                        _ReturnResult = UTCENUM.codeStr(UTCENUM.DES(CODECLA.E0x03000020));//该应用不属于认证核发的认证产品
                                        logger.Error(JsonConvert.SerializeObject(_ReturnResult));
                                        return JsonConvert.SerializeObject(_ReturnResult);
                                    }
                                    else if (result.Equals("-1"))
                                    {
                                        _ReturnResult = UTCENUM.codeStr(UTCENUM.DES(CODECLA.E0x03000050));
                                        logger.Error(JsonConvert.SerializeObject(_ReturnResult));
                                        return JsonConvert.SerializeObject(_ReturnResult);
                                    }
                                    else if (result.Equals("0"))
                                    {
                                        // Success is reported as Code "0" with the string "true"
                                        // as Result, not a boolean.
                                        _ReturnResult.Code = "0";
                                        _ReturnResult.Result = "true";
                                        logger.Error(JsonConvert.SerializeObject(_ReturnResult));
                                        return JsonConvert.SerializeObject(_ReturnResult);
                                    }
                                    else
                                    {
                                        _ReturnResult = UTCENUM.codeStr(UTCENUM.DES(CODECLA.E0x03000017));
                                        logger.Error(JsonConvert.SerializeObject(_ReturnResult));
                                        return JsonConvert.SerializeObject(_ReturnResult);
                                    }
                                }
                                else
                                {
                                    _ReturnResult = UTCENUM.codeStr(UTCENUM.DES(CODECLA.E0x03000021));
                                    logger.Error(JsonConvert.SerializeObject(_ReturnResult));
                                    return JsonConvert.SerializeObject(_ReturnResult);
                                }
                            }
                            else if (certContent == null)
                            {
                                // A null export gets E0x03000002, which is separate from the
                                // marker and field-count errors above.
                                _ReturnResult = UTCENUM.codeStr(UTCENUM.DES(CODECLA.E0x03000002));
                                return JsonConvert.SerializeObject(_ReturnResult);
                            }
                        }
                    }
                }
                // No data object carried the "10" label, including the case of a token with no
                // data objects at all.
                if (!use_or_not)
                {
                    _ReturnResult = UTCENUM.codeStr(UTCENUM.DES(CODECLA.E0x03000024));//认证核发的授权文件不存在
                    logger.Error(JsonConvert.SerializeObject(_ReturnResult));
                    return JsonConvert.SerializeObject(_ReturnResult);
                }
            }
            catch (Exception er)
            {
                return us.HandleException(er, out _ReturnResult);
            }
            return JsonConvert.SerializeObject(_ReturnResult);
        }

        /// <summary>
        /// 获取槽ID
        /// </summary>
        /// <param name="keys">驱动名集合</param>
        /// <returns>槽ID</returns>
        public string GetSlotId(List<string> keys)
        {
            // Returns "slotId,count" for the first slot that holds a token, or "-1" when none
            // does; any failure is logged and rethrown to the caller rather than returned as JSON.
            try
            {
                // A null or empty driver list throws here, and the outer catch logs the exception
                // again and rethrows it.
                if (keys == null || keys.Count <= 0)
                {
                    logger.Error("没有找到钥匙");
                    throw new Exception("没有找到钥匙");
                }
                // Only the first driver name is used, even when more are given.
                string dllName = keys[0];
                logger.Info("dllName,dll名称：" + dllName);
                Net.Pkcs11Interop.LowLevelAPI41.Pkcs11 pkcs11 = null;
                // The same driver is loaded twice: the low-level instance supplies C_GetSlotInfo
                // and the high-level one lists every slot, including slots with no token present.
                pkcs11 = new Net.Pkcs11Interop.LowLevelAPI41.Pkcs11(dllName, false);// 加载动态链接库  
                Net.Pkcs11Interop.HighLevelAPI.Pkcs11 pkcs = new Net.Pkcs11Interop.HighLevelAPI.Pkcs11(dllName, AppType.MultiThreaded, InitType.WithFunctionList);//获取netlib库  
                List<Slot> slotList = pkcs.GetSlotList(SlotsType.WithOrWithoutTokenPresent);
                int tokenNum = 0;
                foreach (var slot in slotList)
                {
                    try
                    {
                        CK_SLOT_INFO info= new CK_SLOT_INFO();
                        CKR result=pkcs11.C_GetSlotInfo((uint)slot.SlotId, ref info);
                        logger.Info("info.Flags值+:" + info.Flags);
                        if (result == CKR.CKR_OK)
                        {

                            #region 优化代码
                            // An odd Flags value means the lowest bit is set, which in a PKCS#11
                            // CK_SLOT_INFO is CKF_TOKEN_PRESENT. The method returns at the first
                            // such slot, so tokenNum is always 1. For example, slot 0 empty and
                            // slot 1 holding a key gives "1,1".
                            if (info.Flags % 2 == 1)
                            {
                                tokenNum++;
                                return Convert.ToInt32(slot.SlotId) + "," + tokenNum;
                            }
                            else if (info.Flags % 2 == 0)
                            {
                                logger.Info("低位为0");
                            }
                            #endregion
                        }
                        else
                        {
                            // A non-OK C_GetSlotInfo ends the whole scan with an exception, so
                            // later slots are not checked.
                            logger.Error(result.ToString());
                            throw new Exception(result.ToString());
                        }
                    }
                    catch (Exception ex)
                    {
                        logger.Error(ex);
                        throw ex;
                    }
                }
            }
            catch (Exception ex)
            {
                logger.Error(ex.ToString());
                throw ex;
            }
            // Reached only when every slot reported an even Flags value, meaning no token bit was
            // set.
            return "-1";
        }
        /// <summary>
        /// 获取证书信息
        /// </summary>
        /// <returns></returns>
        public string GetCertificateInfo()
        {
            // Lists each certificate on the key as a JSON object. The library is released in the
            // finally block on every path, including the early returns.
            Return _ReturnResult = new Return();
            JArray jArray = new JArray();
            PRIDEVIOServices us = new PRIDEVIOServices();
            try
            {
                // GetKeyInfo returns a list whose element at index 1 is cast to the certificate
                // list, so it must hold a List of Pkcs11CertificateInfo; a null or empty outer
                // list gives E0x03000034.
                List<object> certAndKeyList = GetKeyInfo();
                if (certAndKeyList == null || certAndKeyList.Count <= 0)
                {
                    _ReturnResult = UTCENUM.codeStr(UTCENUM.DES(CODECLA.E0x03000034));
                    logger.Error(JsonConvert.SerializeObject(_ReturnResult));
                    return JsonConvert.SerializeObject(_ReturnResult);
                }
                List<Pkcs11CertificateInfo> p11_cert = (List<Pkcs11CertificateInfo>)certAndKeyList[1];
                // A null or empty certificate list falls through to the end, which returns the
                // default Return object without a success code.
                if (p11_cert != null && p11_cert.Count > 0)
                {
                    foreach (var cert in p11_cert)
                    {
                        JObject obj = new JObject();
                        // Each certificate's CKA_VALUE bytes are parsed as an X509Certificate2.
                        // Its serial, issuer, subject and both validity dates become one JSON
                        // object per certificate.
                        X509Certificate2 p11_certinfo = new X509Certificate2(cert.CkaValue);
                        obj.Add("SerialNumber", p11_certinfo.SerialNumber);
                        obj.Add("IssuerName", p11_certinfo.IssuerName.Name);
                        obj.Add("SubjectName", p11_certinfo.SubjectName.Name);
                        obj.Add("NotBefore", p11_certinfo.NotBefore);
                        obj.Add("NotAfter", p11_certinfo.NotAfter);
                        jArray.Add(obj);
                    }
                    _ReturnResult.Code = "0";
                    _ReturnResult.Message = null;
                    _ReturnResult.Result = jArray;
                    logger.Error(JsonConvert.SerializeObject(_ReturnResult));
                    return JsonConvert.SerializeObject(_ReturnResult);
                }
            }
            catch (Exception er)
            {
                return us.HandleException(er, out _ReturnResult);
            }
            finally
            {
                // DisposeLibrary runs after the return value has been serialized, so the caller's
                // result is already complete.
                DisposeLibrary();
            }
            return JsonConvert.SerializeObject(_ReturnResult);
        }
        /// <summary>
        /// 退出停止
        /// </summary>
        public static void LogOutFromSlot()
        {
            // The static entry point hands the logout to PRIDEVIOServices.LogoutSlot and does not
            // use the _selectedSlot of any instance.
            PRIDEVIOServices.LogoutSlot();
        }

        /// <summary>
        /// 删除对象
        /// </summary>
        public void LogOutByP11()
        {
            // isLoginUser starts true, so if refreshing the session info throws, the logout is
            // still attempted.
            bool isLoginUser = true;
            if (_selectedSlot != null)
            {
                try
                {
                    // The slot is reloaded with fresh token info before CanLogout is read, so the
                    // decision reflects the key's current session.
                    _selectedSlot.Reload(_selectedSlot.ReadTokenInfo());
                    isLoginUser = _selectedSlot.SessionInfo.CanLogout;
                }
                catch (Exception er)
                {
                    logger.Error(er.ToString());
                }
                try
                {
                    if (isLoginUser)
                    {
                        _selectedSlot.Logout();
                    }
                }
                catch (Exception er)
                {
                    // _selectedSlot is cleared only when Logout throws; after a successful logout
                    // the field keeps the slot.
                    _selectedSlot = null;
                    logger.Error(er.ToString());
                }
                try
                {
                    // The library is disposed only inside the _selectedSlot check, so with no
                    // selected slot this method does nothing at all.
                    if (_selectedLibrary != null)
                    {
                        _selectedLibrary.Dispose();
                    }
                }
                catch (Exception er)
                {
                    logger.Error(er.ToString());
                }
            }
        }

        /// <summary>
        /// 删除对象
        /// </summary>
        public void LogOutKey()
        {
            // Unlike LogOutByP11, this does not check CanLogout: isLoginUser is never changed, so
            // Logout is always attempted once PRIDEVIOKey.LogoutKey has run.
            bool isLoginUser = true;
            PRIDEVIOKey.LogoutKey();
            if (_selectedSlot != null)
            {
                try
                {
                    if (isLoginUser)
                    {
                        _selectedSlot.Logout();
                    }
                }
                catch (Exception er)
                {
                    // As in LogOutByP11, the slot reference is dropped only when Logout throws,
                    // and library disposal still follows.
                    _selectedSlot = null;
                    logger.Error(er.ToString());
                }
                try
                {
                    if (_selectedLibrary != null)
                    {
                        _selectedLibrary.Dispose();
                    }
                }
                catch (Exception er)
                {
                    logger.Error(er.ToString());
                }
            }

        }

        /// <summary>
        /// Hands off to the static PRIDEVIOServices.DisposeLibrary; GetCertificateInfo calls it in
        /// its finally block.
        /// </summary>
        public void DisposeLibrary()
        {
            PRIDEVIOServices.DisposeLibrary();
        }

        /// <summary>
        /// 获取签章证书名字
        /// </summary>
        /// <returns></returns>
        public string GetSubjectName()
        {
            // Returns "subject||serial||notBefore&notAfter" for one signing certificate. The dates
            // come from DateTime's default string form, so they follow the current culture.
            Return _ReturnResult = new Return();
            string subjectName = "";
            try
            {
                X509Certificate2 cert = null;
                // UTCFn.UsingP11 chooses the source. On the PKCS#11 path a new Service instance
                // reads the key and may show a selection dialog when there is more than one
                // certificate; otherwise GetSignerCert supplies the certificate.
                if (UTCFn.UsingP11())
                {
                    cert = new Service().GetCertificateByP11();
                }
                else
                {
                    cert = Service.GetSignerCert();
                }

                //去掉Subjectname双引号
                string sNSET = cert.SubjectName.Name;
                // Double quotes are removed from the subject so the string embeds cleanly once it
                // is serialized as JSON.
                if (sNSET.Contains("\""))
                {
                    sNSET = sNSET.Replace("\"", "");
                }
                subjectName = sNSET + "||" + cert.SerialNumber + "||" + cert.NotBefore + "&" + cert.NotAfter;
                _ReturnResult.Code = "0";
                _ReturnResult.Result = subjectName;
                logger.Error("获取证书数据并成功返回了：：" + subjectName);
                return JsonConvert.SerializeObject(_ReturnResult);
            }
            catch (Exception er)
            {
                logger.Error(er.ToString());
                // The error is chosen by text: a message containing "没有证书" gives E0x03000012, and
                // any other exception is wrapped in E0x03000000.
                if (er.Message.Contains("没有证书"))
                {
                    _ReturnResult = UTCENUM.codeStr(UTCENUM.DES(CODECLA.E0x03000012));
                }
                else
                {
                    _ReturnResult = UTCENUM.codeStr(UTCENUM.DES(CODECLA.E0x03000000), er);
                }
                return JsonConvert.SerializeObject(_ReturnResult);
            }
        }

        /// <summary>
        /// 获取所有的证书主题
        /// </summary>
        /// <returns></returns>
        public string GetAllCertDNs()
        {
            // Lists every certificate on the key with formatted dates. The driver list is checked
            // first, and a missing driver returns E0x03000009 before the key is touched.
            Return _ReturnResult = new Return();
            PRIDEVIOServices us = new PRIDEVIOServices();
            List<JObject> jObject = new List<JObject>();
            List<string> keys = us.getKeyTypeAndLoadDll();
            if (keys == null || keys.Count <= 0)
            {
                _ReturnResult = UTCENUM.codeStr(UTCENUM.DES(CODECLA.E0x03000009));
                logger.Error(JsonConvert.SerializeObject(_ReturnResult));
                return JsonConvert.SerializeObject(_ReturnResult);
            }
            try
            {
                // The certificates are read before the UsingCert setting is checked, so the key is
                // accessed even when the setting hides certificates. A key with no certificates
                // makes GetCertificateByp11s throw, which ends in HandleException.
                X509Certificate2Collection e_certs = new Service().GetCertificateByp11s();
                if (!UTCFn.UsingCert())
                {
                    _ReturnResult = UTCENUM.codeStr(UTCENUM.DES(CODECLA.E0x03000012));
                    logger.Error("配置不显示");
                    return JsonConvert.SerializeObject(_ReturnResult);
                }
                // This sets E0x03000012 but does not return; with no certificates the loop body
                // never runs, and that error is what gets serialized.
                if (e_certs.Count <= 0)
                {
                    _ReturnResult = UTCENUM.codeStr(UTCENUM.DES(CODECLA.E0x03000012));
                    logger.Error(JsonConvert.SerializeObject(_ReturnResult));
                }
                foreach (var cert in e_certs)
                {
                    JObject jo1 = new JObject();
                    jo1.Add("SerialNumber", cert.SerialNumber ?? "");
                    jo1.Add("IssuerName", cert.IssuerName.Name ?? "");
                    jo1.Add("SubjectName", cert.SubjectName.Name ?? "");
                    System.DateTime dtbf = cert.NotBefore;
                    System.DateTime dtaf = cert.NotAfter;
                    // FormatTime is given "/" as the date separator; a null result is stored as an
                    // empty string.
                    String notBefore = Pridevio.Utils.UTConvert.FormatTime(dtbf, "/");
                    String notAfter = Pridevio.Utils.UTConvert.FormatTime(dtaf, "/");
                    jo1.Add("NotBefore", notBefore ?? "");
                    jo1.Add("NotAfter", notAfter ?? "");
                    logger.Error(notBefore + "证书时间" + notAfter);
                    jObject.Add(jo1);
                    // Code and Result are set on each pass, but Result always points to the same
                    // list, so after the loop it holds every certificate's object.
                    _ReturnResult.Code = "0";
                    _ReturnResult.Result = jObject;
                    _ReturnResult.Message = null;
                }

            }
            catch (Exception er)
            {
                logger.Error(er.ToString());
                return us.HandleException(er, out _ReturnResult);
            }
            return JsonConvert.SerializeObject(_ReturnResult);
        }

        /// <summary>
        /// 获取证书主题数据
        /// </summary>
        /// <returns></returns>
        public string GetLocalCertDn()
        {
            // Returns "subject||serial||notBefore-notAfter" for the local signer certificate, with
            // dates formatted using "/". On failure Code is the fixed string "0x00030000" and
            // Message carries the exception text, without going through UTCENUM.
            Return _ReturnResult = new Return();
            string result = "";
            try
            {
                X509Certificate2 cert = Service.GetLocalSignerCert();
                result = cert.SubjectName.Name;
                System.DateTime dtbf = cert.NotBefore;
                System.DateTime dtaf = cert.NotAfter;
                String notBefore = Pridevio.Utils.UTConvert.FormatTime(dtbf, "/");
                String notAfter = Pridevio.Utils.UTConvert.FormatTime(dtaf, "/");

                result = cert.SubjectName.Name + "||" + cert.SerialNumber + "||" + notBefore + "-" + notAfter;
                _ReturnResult.Code = "0";
                _ReturnResult.Result = result;
            }
            catch (Exception er)
            {
                logger.Error(er.ToString());
                _ReturnResult.Code = "0x00030000";
                _ReturnResult.Message = er.Message;
                _ReturnResult.Result = null;
            }
            return JsonConvert.SerializeObject(_ReturnResult);
        }

        /// <summary>
        /// 获取证书有效期
        /// </summary>
        /// <returns></returns>
        public string GetCertValidDate()
        {
            // Returns the signer certificate's validity as two "yyyy-M-d HH:mm:ss" strings joined
            // by "&". Month and day have no leading zero and hours use the 24-hour clock.
            Return _ReturnResult = new Return();
            PRIDEVIOServices us = new PRIDEVIOServices();
            try
            {
                X509Certificate2 cert = Service.GetSignerCert();
                DateTime dtbf = cert.NotBefore;
                DateTime dtaf = cert.NotAfter;
                string dtbfStr = string.Format("{0:yyyy-M-d HH:mm:ss}", dtbf);
                string dtafStr = string.Format("{0:yyyy-M-d HH:mm:ss}", dtaf);
                _ReturnResult.Code = "0";
                _ReturnResult.Result = dtbfStr + "&" + dtafStr;
            }
            catch (Exception er)
            {
                return us.HandleException(er, out _ReturnResult);
            }
            return JsonConvert.SerializeObject(_ReturnResult);
        }



        /// <summary>
        /// 通过P11接口获取一张证书
        /// </summary>
        /// <returns></returns>
        public X509Certificate2 GetCertificateByP11(bool needsig = false)
        {
            // Returns the one certificate directly. With any other count, the Windows certificate
            // picker is shown in single-selection mode and its first pick is returned.
            X509Certificate2 retCert = new X509Certificate2();
            X509Certificate2Collection p11Certs = new X509Certificate2Collection();
            X509Certificate2Collection retCerts = new X509Certificate2Collection();

            p11Certs = GetCertificateByp11s();
            // When needsig is true, UTCert.GetSignCert narrows the list before the count is
            // checked, so a key holding one signing certificate and one other certificate still
            // avoids the dialog.
            if (needsig)
            {
                retCerts = UTCert.GetSignCert(p11Certs);
            }
            else
            {
                retCerts = p11Certs;
            }

            if (retCerts.Count == 1)
            {
                retCert=retCerts[0];
            }
            else
            {
                retCert = X509Certificate2UI.SelectFromCollection(retCerts, "选择数字证书", "", X509SelectionFlag.SingleSelection)[0];
            }
            return retCert;
        }

        /// <summary>
        /// 通过P11接口获取所有证书
        /// </summary>
        /// <returns></returns>
        public X509Certificate2Collection GetCertificateByp11s()
        {
            // Reads every certificate from the first usable slot without logging in. Each failure
            // is thrown as an exception whose message is Code + "PRIDEVIOError" + Message, except
            // a read failure, which carries only the message.
            Return _ReturnResult = new Return();
            X509Certificate2 cert = new X509Certificate2();
            PRIDEVIOServices us = new PRIDEVIOServices();
            CKR ckrLogin = (CKR)1000u;
            X509Certificate2Collection allcerts = new X509Certificate2Collection();
            try
            {
                // At least one CSP name is required. Each entry is split on '|', so the first
                // entry needs a second field or the indexing throws.
                List< string> cspNameList = GetCspName();
                if (cspNameList == null || cspNameList.Count <= 0)
                {
                    throw new Exception("no csp");
                }
                string dllIndex = cspNameList[0].Split('|')[1];


                // This loads the driver and picks the slot the same way GetLisenceAndProWithLogout
                // does, and it overwrites the shared _selectedLibrary and _selectedSlot.
                List<string> keys = us.getKeyTypeAndLoadDll();
                _selectedLibrary = us.LoadDllLibrary(keys);
                if (_selectedLibrary == null)
                {
                    _ReturnResult = UTCENUM.codeStr(UTCENUM.DES(CODECLA.E0x03000009));
                    logger.Error(JsonConvert.SerializeObject(_ReturnResult));
                    throw new Exception(_ReturnResult.Code + "PRIDEVIOError" + _ReturnResult.Message);
                }

                if (_selectedLibrary.Slots.Count <= 0)
                {
                    _ReturnResult = UTCENUM.codeStr(UTCENUM.DES(CODECLA.E0x03000006));//没有找到钥匙
                    logger.Error(JsonConvert.SerializeObject(_ReturnResult));
                    throw new Exception(_ReturnResult.Code + "PRIDEVIOError" + _ReturnResult.Message);
                }

                //选择钥匙，默认有效钥匙
                try
                {
                    _selectedSlot = null;
                    var slots = _selectedLibrary.Slots;
                    for (int i = 0; i < slots.Count; i++)
                    {
                        Pkcs11TokenInfo tokenInfo = null;
                        try
                        {
                            tokenInfo = slots[i].ReadTokenInfo();
                        }
                        catch (Exception ex)
                        {
                            logger.Error("查找钥匙信息出现错误：" + ex);
                        }
                        if (tokenInfo == null)
                        {
                            logger.Info("无可用的slot");
                            continue;
                        }
                        _selectedSlot = slots[i];
                        logger.Info("找到可用的slot");
                        break;

                    }
                }
                catch (Exception er)
                {
                    _ReturnResult = UTCENUM.codeStr(UTCENUM.DES(CODECLA.E0x03000000), er);
                    logger.Error(er.ToString());
                    throw new Exception(_ReturnResult.Code + "PRIDEVIOError" + _ReturnResult.Message);
                }

                // A missing slot uses PridevioErrs.ErrCode.E03300002 rather than the CODECLA code
                // used for the same case during license checking.
                if (_selectedSlot == null)
                {
                    _ReturnResult = UTCENUM.codeStr(UTCENUM.DES(Pridevio.Entities.PridevioErrs.ErrCode.E03300002));
                    logger.Error(JsonConvert.SerializeObject(_ReturnResult));
                    throw new Exception(_ReturnResult.Code + "PRIDEVIOError" + _ReturnResult.Message);
                }

                List<Pkcs11CertificateInfo> p11Certs = null;
                try
                {
                    // No Login happens before this read, so only objects the token exposes without
                    // a login are returned.
                    p11Certs = _selectedSlot.ReadCertificates();
                }
                catch (Exception er)
                {
                    _ReturnResult = UTCENUM.codeStr(UTCENUM.DES(CODECLA.E0x03000026));//获取证书出错！
                    logger.Error(us.index(ckrLogin) + "：读取对象出现异常：" + er.ToString());
                    throw new Exception(_ReturnResult.Message);
                }

                if (p11Certs != null && p11Certs.Count > 0)
                {
                    logger.Error("所有证书的数量：" + p11Certs.Count);
                    for (int j = 0; j < p11Certs.Count; j++)
                    {
                        Pkcs11CertificateInfo cifo = p11Certs[j];

                        // Each CKA_VALUE is parsed into an X509Certificate2, and the whole
                        // collection is returned once the loop ends.
                        cert = new X509Certificate2((cifo.CkaValue as byte[]));
                        if (cert != null)
                        {
                            allcerts.Add(cert);
                        }
                    }
                    return allcerts;
                }
                else
                {
                    // A null or empty certificate list is thrown as E0x03000012 instead of
                    // returning an empty collection.
                    _ReturnResult = UTCENUM.codeStr(UTCENUM.DES(CODECLA.E0x03000012));
                    logger.Error(JsonConvert.SerializeObject(_ReturnResult));
                    throw new Exception(_ReturnResult.Code + "PRIDEVIOError" + _ReturnResult.Message);
                }
            }
            catch (Exception er)
            {
                throw er;
            }
        }

        /// <summary>
        /// 通过SKF接口获取一张证书
        /// </summary>
        /// <returns></returns>
        public X509Certificate2Collection GetCertificateBySkf()
        {
            // Enumerates certificates through the SKF interface, using the device and application
            // handles held in SKF_APP's static fields. An empty result is thrown as E0x03000012.
            X509Certificate2Collection retCerts = new X509Certificate2Collection();
            Return _ReturnResult = new Return();
            PriveDor.Skf.API.CoreApi coreApi = null;
            try
            {
                coreApi = new PriveDor.Skf.API.CoreApi(PriveDor.Skf.SEntity.SKF_APP.phdev, PriveDor.Skf.SEntity.SKF_APP.ppapp);

                coreApi.EnumCerts(false, out retCerts);
                if (retCerts.Count > 0)
                {
                    return retCerts;
                }
                else
                {
                    _ReturnResult = UTCENUM.codeStr(UTCENUM.DES(CODECLA.E0x03000012));
                    throw new Exception(_ReturnResult.Code + "PRIDEVIOError" + _ReturnResult.Message);
                }
            }
            catch (Exception er)
            {
                throw er;
            }
            finally
            {
                try
                {
                    // EndInitKey is always attempted, and any error from it is swallowed. That
                    // includes the case where the CoreApi constructor threw and coreApi is still
                    // null.
                    coreApi.EndInitKey();
                }
                catch
                {
                }
            }
        }

        #region"POST"

        /// <summary>
        /// Static pass-through to PRIDEVIOServices.GetSignerCertByDN, which does the actual lookup
        /// by distinguished name.
        /// </summary>
        public static X509Certificate2 GetSignerCertByDN(string dn)
        {
            return Pridevio.Utils.PRIDEVIOServices.GetSignerCertByDN(dn);
        }

        #endregion
    }
}
