/*
 * Partial Service members that work on a PKCS#11 token and return their results as data or as JSON
 * of a Return object. GetKeyInfo reads key information, while AlterCert and RenewCert hand their
 * work to UTChangeCert and UTCRenewKey. The obsolete RenewCertOld does a whole renewal inline: it
 * validates its input, loads a PKCS#11 library, picks the first slot that yields token info and
 * logs in with the PIN. It then runs the NORLERIA algorithm, CSP and import steps in that order,
 * writes an authorization data object with the new start and end times, and deletes the old
 * certificate with the same DN together with its keys. The shared _selectedLibrary and
 * _selectedSlot fields carry the loaded library and chosen slot between these steps, and
 * LogOutFromSlot and DisposeLibrary release them.
 */
using Net.Pkcs11Admin;
using Net.Pkcs11Interop.Common;
using Net.Pkcs11Interop.HighLevelAPI;
using Net.Pkcs11Interop.LowLevelAPI41;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Management;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Threading;
using PriveDor.BLL;
using Pridevio.BLL;
using Pridevio.Cores;
using static Pridevio.Entities.PridevioErrs;
using Pridevio.Utils;
using TorbeRio;

namespace privedor
{
    public partial class Service
    {
        /// <summary>
        /// 读取钥匙信息
        /// </summary>
        /// <param name="pin">pin</param>
        /// <param name="proID">产品id</param>
        /// <returns></returns>
        public List<object> GetKeyInfo(string pin, string proID)
        {
            Return jsonReturn = new Return();
            List<SealValue> sealValues = new List<SealValue>();
            List<object> list = new List<object>();
            // A null or empty PIN throws here, before the try, so the finally below is not reached
            // and no logout or library disposal happens for that call.
            if (pin == null || pin.Equals(""))
            {
                jsonReturn = UTCENUM.codeStr(UTCENUM.DES(CODECLA.E0x03000001));
                throw new Exception(jsonReturn.Code + "UTCError" + jsonReturn.Message);
            }
            try
            {
                // The finally below runs whether this read succeeds or throws, so the slot session
                // and loaded library are released before the list is returned or the exception
                // propagates.
                list = GetKeyInfoWithOutLogout(pin, proID);
            }
            catch (Exception ex)
            {
                // The exception is logged in full but rethrown as a plain Exception carrying only
                // the message of the E0x03000000 entry, so callers lose the original exception
                // type.
                jsonReturn = UTCENUM.codeStr(UTCENUM.DES(CODECLA.E0x03000000), ex);
                logger.Error(ex.ToString());
                throw new Exception(jsonReturn.Message);
            }
            finally
            {
                LogOutFromSlot();
                DisposeLibrary();
            }

            return list;
        }

        /// <summary>
        /// 更换证书
        /// </summary>
        /// <param name="pin">pin</param>
        /// <param name="dn">根据DN</param>
        /// <param name="startTime"></param>
        /// <param name="endTime"></param>
        /// <returns></returns>
        public string AlterCert(string certInfo, string cspName, string keyAlgorithm, int keyLength, string containerName, int certType, Dictionary<string, string> recordData, string dn, string pin, string startTime, string endTime)
        {
            Return jsonReturn = new Return();
            PRIDEVIOServices utcs = new PRIDEVIOServices();
            UTChangeCert utcc = new UTChangeCert();
            try
            {
                // All work is done in UTChangeCert; exceptions are turned into the JSON string
                // from HandleException instead of propagating, and the finally releases the slot
                // and library in both cases.
                return utcc.AlterCert(certInfo, cspName, keyAlgorithm, keyLength, containerName, certType, recordData, dn, pin, startTime, endTime);
            }
            catch (Exception ex)
            {
                logger.Error("删除证书报错：" + ex.ToString());
                return utcs.HandleException(ex, out jsonReturn);
            }
            finally
            {
                LogOutFromSlot();
                DisposeLibrary();
            }
        }
        /// <summary>
        /// 续期证书
        /// </summary>
        /// <param name="pin">pin</param>
        /// <param name="dn">根据DN</param>
        /// <param name="startTime"></param>
        /// <param name="endTime"></param>
        /// <returns></returns>
        public string RenewCert(string certInfo, string cspName, string keyAlgorithm, int keyLength, string containerName, int certType, Dictionary<string, string> recordData, string dn, string pin, string startTime, string endTime)
        {
            UTCRenewKey renewKey = new UTCRenewKey();
            // Unlike AlterCert, this wrapper has no try or finally, so exceptions from UTCRenewKey
            // propagate and no LogOutFromSlot or DisposeLibrary call is made here.
            return renewKey.RenewCert(certInfo, cspName, keyAlgorithm, keyLength, containerName, certType, recordData, dn, pin, startTime, endTime);
        }

        /// <summary>
        /// 续期证书
        /// </summary>
        /// <param name="pin">pin</param>
        /// <param name="dn">根据DN</param>
        /// <param name="startTime"></param>
        /// <param name="endTime"></param>
        /// <returns></returns>
        [Obsolete]
        public string RenewCertOld(string certInfo, string cspName, string keyAlgorithm, int keyLength, string containerName, int certType, Dictionary<string, string> recordData, string dn, string pin, string startTime, string endTime)
        {
            Return jsonReturn = new Return();
            //Version 1.05，制证界面去掉签名加密证书的选择了，程序强制编码传1->
            certType = 1;
            //Version 1.05，制证界面去掉签名加密证书的选择了，程序强制编码传1<-
            PRIDEVIOServices utcs = new PRIDEVIOServices();
            // When the NeedSetCert entry of the Cert profile section contains "false", the method
            // reports success without touching the token; only the first returned value is
            // checked.
            if (UTCEnDe.readProfile("Cert", "NeedSetCert")[0].Contains("false"))
            {
                jsonReturn.Code = "0";
                jsonReturn.Result = "success";
                return JsonConvert.SerializeObject(jsonReturn);
            }
            // Each input check below logs the problem and returns the same E0x03000001 JSON, so
            // the log is the only place that tells which argument failed.
            if (certInfo == null || certInfo.Equals(string.Empty))
            {
                logger.Error("证书内容为空");
                jsonReturn = UTCENUM.codeStr(UTCENUM.DES(CODECLA.E0x03000001));
                return JsonConvert.SerializeObject(jsonReturn);
            }
            if (cspName == null || cspName.Equals(string.Empty))
            {
                logger.Error("csp内容为空");
                jsonReturn = UTCENUM.codeStr(UTCENUM.DES(CODECLA.E0x03000001));
                return JsonConvert.SerializeObject(jsonReturn);
            }
            if (keyAlgorithm == null || keyAlgorithm.Equals(string.Empty))
            {
                logger.Error("算法内容为空");
                jsonReturn = UTCENUM.codeStr(UTCENUM.DES(CODECLA.E0x03000001));
                return JsonConvert.SerializeObject(jsonReturn);
            }
            // Only these four lengths pass; for example 3072 falls to default and returns
            // E0x03000001.
            switch (keyLength)
            {
                case 256:
                case 1024:
                case 2048:
                case 4096:
                    break;
                default:
                    logger.Error("密钥长度不正确:" + keyLength);
                    jsonReturn = UTCENUM.codeStr(UTCENUM.DES(CODECLA.E0x03000001));
                    return JsonConvert.SerializeObject(jsonReturn);
            }
            if (containerName == null || containerName.Equals(string.Empty))
            {
                logger.Error("证书容器为空");
                jsonReturn = UTCENUM.codeStr(UTCENUM.DES(CODECLA.E0x03000001));
                return JsonConvert.SerializeObject(jsonReturn);
            }
            // certType was forced to 1 above, so this check always passes and the certType == 1
            // import branch below is always taken.
            if (certType != 1 && certType != 2)
            {
                logger.Error("证书类型不能为空:" + certType);
                jsonReturn = UTCENUM.codeStr(UTCENUM.DES(CODECLA.E0x03000001));
                return JsonConvert.SerializeObject(jsonReturn);
            }

            // rv starts at 1000, a value the code compares against later; if Login throws before
            // assigning, rv keeps it, which selects the slot re-lookup branch in the login catch.
            CKR rv = (CKR)1000;
            if (dn == null || dn.Equals("") || pin == null || pin.Equals(""))
            {
                jsonReturn = UTCENUM.codeStr(UTCENUM.DES(CODECLA.E0x03000001));
                return JsonConvert.SerializeObject(jsonReturn);
            }
            // certInfoList and keyInfoList are filled from the slot only at the end, during the
            // old-certificate cleanup.
            List<Pkcs11CertificateInfo> certInfoList = new List<Pkcs11CertificateInfo>();
            List<Pkcs11KeyInfo> keyInfoList = new List<Pkcs11KeyInfo>();
            List<Pkcs11KeyInfo> keyInfoList3 = new List<Pkcs11KeyInfo>();
            try
            {
                // The list from getKeyTypeAndLoadDll is passed to LoadDllLibrary, whose result is
                // kept in the shared _selectedLibrary field that DisposeLibrary later releases.
                List<string> listKeytype = utcs.getKeyTypeAndLoadDll();
                // Load PKCS#11 library
                _selectedLibrary = utcs.LoadDllLibrary(listKeytype);
                // Failures in this block are thrown as code + "UTCError" + message and land in the
                // outer catch, which turns them into JSON through HandleException.
                if (_selectedLibrary == null)
                {
                    jsonReturn = UTCENUM.codeStr(UTCENUM.DES(CODECLA.E0x03000009));
                    logger.Error(JsonConvert.SerializeObject(jsonReturn));
                    throw new Exception(jsonReturn.Code + "UTCError" + jsonReturn.Message);
                }
                if (_selectedLibrary.Slots.Count <= 0)
                {
                    jsonReturn = UTCENUM.codeStr(UTCENUM.DES(CODECLA.E0x03000006));
                    logger.Error(JsonConvert.SerializeObject(jsonReturn));
                    throw new Exception(jsonReturn.Code + "UTCError" + jsonReturn.Message);
                }
                try
                {
                    //此处对key的slot进行一次错误排查
                    _selectedSlot = null;
                    // _selectedSlot was cleared just above so a slot from an earlier call is not
                    // reused; the loop takes the first slot whose ReadTokenInfo neither throws nor
                    // returns null, e.g. if slot 0 throws and slot 1 answers, slot 1 is chosen.
                    List<Pkcs11Slot> Pkcs11slotList = _selectedLibrary.Slots;
                    for (int i = 0; i < Pkcs11slotList.Count; i++)
                    {
                        Pkcs11TokenInfo tokenInfo = null;
                        try
                        {
                            tokenInfo = Pkcs11slotList[i].ReadTokenInfo();
                        }
                        catch (Exception ex)
                        {
                            logger.Error("查找钥匙信息出现错误：" + ex);
                        }
                        if (tokenInfo == null)
                        {
                            logger.Info("无可用的slot");
                        }
                        else
                        {
                            _selectedSlot = Pkcs11slotList[i];
                            logger.Info("找到可用的slot");
                            break;
                        }
                    }
                }
                catch (Exception ex)
                {
                    jsonReturn = UTCENUM.codeStr(UTCENUM.DES(CODECLA.E0x03000000), ex);
                    logger.Error(ex.ToString());
                    throw new Exception(jsonReturn.Code + "UTCError" + jsonReturn.Message);
                }
                // Reached when every slot threw or returned null token info.
                if (_selectedSlot == null)
                {
                    jsonReturn = UTCENUM.codeStr(UTCENUM.DES(ErrCode.E03300002));
                    logger.Error(JsonConvert.SerializeObject(jsonReturn));
                    throw new Exception(jsonReturn.Code + "UTCError" + jsonReturn.Message);
                }
                try
                {
                    // _userType is a field shared across the partial class; the value Login
                    // returns is kept in rv for the already-logged-in check after the catch.
                    rv = _selectedSlot.Login(_userType, pin);
                }
                catch (Exception e)
                {
                    // This error code is only stored in jsonReturn; execution continues and later
                    // steps overwrite it.
                    jsonReturn = UTCENUM.codeStr(UTCENUM.DES(CODECLA.E0x03000027));
                    logger.Error(utcs.index(rv) + ",登录失败" + e.ToString());

                    // If Login threw, rv still holds its earlier value; with the initial 1000 the
                    // else branch runs, which replaces _selectedSlot with the slot GetSelectedSlot
                    // finds for the PIN and sets rv to CKR_OK without calling Login here.
                    if (rv == CKR.CKR_USER_ALREADY_LOGGED_IN)
                    {
                        try
                        {
                            _selectedSlot.Logout();
                            rv = _selectedSlot.Login(_userType, pin);
                            logger.Error(rv + ",登录失败后在来一次：" + e.ToString());
                        }
                        catch (Exception e2)
                        {
                            logger.Error(rv + ",登录失败1" + e2.ToString());
                        }
                    }
                    else if (rv == (CKR)1000)
                    {
                        //重新实时查找可用的slot，找到并附值赋予之前的_selectedSlot
                        try
                        {
                            PRIDEVIOServices s = new PRIDEVIOServices();
                            _selectedSlot = s.GetSelectedSlot(pin);
                            rv = CKR.CKR_OK;
                            logger.Error(rv + ",登录失败后在来一次：" + e.ToString());
                        }
                        catch (Exception e2)
                        {
                            logger.Error(rv + ",登录失败1" + e2.ToString());
                        }
                    }
                }
                // A Login that returns CKR_USER_ALREADY_LOGGED_IN instead of throwing is answered
                // by logging out and logging in again with this PIN; failures here are only
                // logged.
                if (rv == CKR.CKR_USER_ALREADY_LOGGED_IN)
                {
                    try
                    {
                        _selectedSlot.Logout();
                        rv = _selectedSlot.Login(_userType, pin);
                    }
                    catch (Exception e)
                    {
                        logger.Error(utcs.index(rv) + ",登录失败2" + e.ToString());
                    }
                }
            }
            catch (Exception ex)
            {
                // Anything thrown during library loading, slot search or login ends here and is
                // returned as the JSON string from HandleException.
                return utcs.HandleException(ex, out jsonReturn); ;
            }
            // norleria_done becomes true only after all three NORLERIA steps succeed; it gates the
            // old-certificate cleanup, whose finally is where this method logs out and disposes
            // the library.
            bool norleria_done = false;
            try
            {
                bool norleria_settingalgorithm = false;
                bool norleria_setcsp = false;
                bool norleria_importcert = false;
                try
                {
                    // Each NORLERIA step runs only if the previous one returned true. A false result
                    // leaves norleria_importcert false and ends in the E0x03000043 branch below.
                    norleria_settingalgorithm = NORLERIA_SetKeyAlgorithm(keyAlgorithm);
                }
                catch (Exception ex)
                {
                    logger.Error(ex.ToString());
                    // The matched text is the start of the Chinese-localized
                    // NullReferenceException message, so a null reference in the algorithm step
                    // maps to E0x03000049 and any other failure maps to E0x03000041.
                    if (ex.Message.Contains("未将对象引用设置到"))
                    {
                        jsonReturn = UTCENUM.codeStr(UTCENUM.DES(CODECLA.E0x03000049));
                        return JsonConvert.SerializeObject(jsonReturn);
                    }
                    logger.Error(ex.ToString() + GetLastErrorDesc());
                    jsonReturn = UTCENUM.codeStr(UTCENUM.DES(CODECLA.E0x03000041));
                    return JsonConvert.SerializeObject(jsonReturn);
                }
                if (norleria_settingalgorithm)
                {
                    try
                    {
                        // Exceptions in the CSP step map to E0x03000042, so the returned code
                        // tells which NORLERIA step failed.
                        norleria_setcsp = NORLERIA_SetCSPInfo(keyLength, cspName);
                    }
                    catch (Exception ex)
                    {
                        logger.Error(ex.ToString() + GetLastErrorDesc());
                        jsonReturn = UTCENUM.codeStr(UTCENUM.DES(CODECLA.E0x03000042));
                        return JsonConvert.SerializeObject(jsonReturn);
                    }
                }
                if (norleria_setcsp && certType == 1)
                {
                    try
                    {
                        // An exception and a false return from the import both yield E0x03000043;
                        // only the log text differs.
                        norleria_importcert = NORLERIA_ImportSignCert(certType, certInfo, containerName);
                    }
                    catch (Exception ex)
                    {
                        logger.Error("单证：" + ex.ToString() + GetLastErrorDesc());
                        jsonReturn = UTCENUM.codeStr(UTCENUM.DES(CODECLA.E0x03000043));
                        return JsonConvert.SerializeObject(jsonReturn);
                    }
                }

                if (norleria_importcert)
                {
                    try
                    {
                        try
                        {
                            // The recording runs in the background and never changes the
                            // returned status.
                            //Version 1.05记录制证记录，用于统计-》5
                            new PRIDEVIORemote().AddStatisDetail(recordData, 5);
                        }
                        catch (Exception ex)
                        {
                            // A failure of the statistics call is logged and swallowed, so it
                            // cannot turn a completed import into an error.
                            logger.Error("线程执行，记录数据出现异常:" + ex.ToString());
                        }
                    }
                    catch (Exception ex)
                    {
                        logger.Error("制证回调函数：" + ex.ToString());
                    }
                    // Success is set before the authorization step; the authorization and cleanup
                    // steps below may overwrite jsonReturn.
                    norleria_done = true;
                    jsonReturn.Code = "0";
                    jsonReturn.Result = "success";
                }
                else
                {
                    logger.Error("接口返回false：" + GetLastErrorDesc());
                    jsonReturn = UTCENUM.codeStr(UTCENUM.DES(CODECLA.E0x03000043));
                    return JsonConvert.SerializeObject(jsonReturn);
                }
            }
            catch (Exception ex)
            {
                logger.Error("制作证书：" + ex.ToString());
                return utcs.HandleException(ex, out jsonReturn); ;
            }
            //Version 1.06 授权证书
            try
            {
                // Every failure path above returns, so reaching this point means the import
                // succeeded and norleria_done is true.
                List<Pkcs11DataObjectInfo> norleriaInfoList = _selectedSlot.ReadDataObjects();
                if (norleriaInfoList == null)
                {
                    jsonReturn = UTCENUM.codeStr(UTCENUM.DES(CODECLA.E0x03000001));
                    logger.Error(JsonConvert.SerializeObject(jsonReturn));
                    return JsonConvert.SerializeObject(jsonReturn);
                }
                Pkcs11TokenInfo tokenInfo = _selectedSlot.ReadTokenInfo();
                if (tokenInfo == null)
                {
                    jsonReturn = UTCENUM.codeStr(UTCENUM.DES(CODECLA.E0x03000035));
                    logger.Error(JsonConvert.SerializeObject(jsonReturn));
                    return JsonConvert.SerializeObject(jsonReturn);
                }
                string seriaNum = tokenInfo.SerialNumber;
                // protect, the token serial number joined with UTCKEYTAG.utckey, is the key passed
                // both to UTCDecryptString and to DoAuthStr, tying the authorization data to this
                // token.
                string protect = seriaNum + UTCKEYTAG.utckey;

                bool hadMessags = false;
                logger.Info("p11doi的元素个数" + norleriaInfoList.Count);
                foreach (Pkcs11DataObjectInfo p11doi in norleriaInfoList)
                {
                    string label = "";
                    label = p11doi.CkaLabel;
                    string application = p11doi.CkaApplication;
                    logger.Info("CkaApplication:" + application + "，CkaLabel：" + label);
                    // && binds tighter than ||, so an object is taken when its label is null, "10"
                    // or "10\0", or when an earlier one was already taken and this entry is null;
                    // e.g. with labels "A" then "10", only the second is processed.
                    if (hadMessags && p11doi == null || label == null || label.Equals("10\0") || label.Equals("10"))
                    {
                        hadMessags = true;
                        try
                        {
                            string objectLabel = null;
                            byte[] objectData = null;
                            // The stored bytes are read as UTF-8 text and decrypted with protect;
                            // the plaintext is then decoded with Encoding.Default and stripped of
                            // CRLF before DoAuthStr rebuilds the attributes with the new start and
                            // end times.
                            _selectedSlot.ExportDataObject(p11doi, out objectLabel, out objectData);
                            string des3Data = Encoding.UTF8.GetString(objectData);
                            byte[] source = UTCEnDe.UTCDecryptString(des3Data, protect);
                            des3Data = Encoding.Default.GetString(source);
                            des3Data = des3Data.Replace("\r\n", "");
                            List<ObjectAttribute> lists = DoAuthStr(p11doi, seriaNum, des3Data, protect, true, true, startTime, endTime, false, "", false, "", false, "", false, "", false, "");

                            // Each matching object writes its own result into jsonReturn, so with
                            // several matches the last one decides; a false result sets Code "1"
                            // but does not stop the method.
                            if (PRIDEVIOKey.CreateObjectToKey(_selectedSlot, lists))
                            {
                                jsonReturn.Code = "0";
                                jsonReturn.Result = "true";
                            }
                            else
                            {
                                jsonReturn.Code = "1";
                                jsonReturn.Message = "false";
                            }
                        }
                        catch (Exception ex)
                        {
                            return utcs.HandleException(ex, out jsonReturn);
                        }
                    }
                }
                // With no existing authorization object, DoAuthStr gets a null object and empty
                // data, so a new object is built from the serial number and the new times.
                if (hadMessags == false)
                {
                    List<ObjectAttribute> lists = DoAuthStr(null, seriaNum, "", protect, false, true, startTime, endTime, false, "", false, "", false, "", false, "", false, "");
                    if (PRIDEVIOKey.CreateObjectToKey(_selectedSlot, lists))
                    {
                        jsonReturn.Code = "0";
                        jsonReturn.Result = "true";
                    }
                    else
                    {
                        jsonReturn.Code = "1";
                        jsonReturn.Message = "false";
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure in reading, decrypting or writing the authorization objects returns
                // the HandleException JSON here, before the cleanup block below.
                logger.Error("授权时间出现BUG：" + ex.ToString());
                return utcs.HandleException(ex, out jsonReturn);
            }
            if (norleria_done)
            {
                // The subject DN of the incoming certificate identifies the new certificate on the
                // token; if certInfo is not valid Base64 certificate data, the error is logged and
                // certSubjectDn stays empty, so the final existence check finds no match.
                string certSubjectDn = string.Empty;
                try
                {
                    logger.Error("certInfo:" + certInfo);
                    X509Certificate2 keyCert = new X509Certificate2(Convert.FromBase64String(certInfo));
                    certSubjectDn = keyCert.SubjectName.Name;
                }
                catch(Exception ex)
                {
                    logger.Error("证书信息"+ ex.ToString());
                }
                
                try
                {
                    certInfoList = _selectedSlot.ReadCertificates();
                    keyInfoList = _selectedSlot.ReadKeys();
                    // With no certificates on the token the block is skipped and jsonReturn keeps
                    // the authorization result.
                    if (certInfoList.Count > 0)
                    {
                        X509Certificate2Collection Certs = new X509Certificate2Collection();
                        logger.Error("所有证书的数量：" + certInfoList.Count);
                        if (certInfoList != null && certInfoList.Count > 0)
                        {
                            // A default DateTime has Year 1, which the loop below uses to tell
                            // that max is still unset.
                            DateTime max = new DateTime();
                            DateTime min = new DateTime();
                            foreach (Pkcs11CertificateInfo p11Cert in certInfoList)
                            {
                                if (p11Cert != null && p11Cert.CkaLabel != null)
                                {
                                    X509Certificate2 keyCert = new X509Certificate2(p11Cert.CkaValue);
                                    string uniqueSn2 = keyCert.SubjectName.Name;
                                    if (dn.Equals(uniqueSn2))
                                    {
                                        DateTime tempdate = keyCert.NotAfter;
                                        //比较dn相同的证书的到期时间大小，大的赋值最大，小的赋值最小
                                        if (max.Year.ToString().Equals("1"))
                                        {
                                            max = tempdate;
                                            min = max;
                                        }
                                        else
                                        {
                                            // max keeps the first matching NotAfter; a
                                            // later-expiring match sets min to max and an earlier
                                            // one sets min to itself. With an old and a new
                                            // certificate sharing the DN, either order ends with
                                            // min at the older NotAfter; with a single match, min
                                            // equals max and that certificate is the one deleted.
                                            int isBefore = DateTime.Compare(max, tempdate);
                                            if (isBefore == -1)
                                            {
                                                min = max;
                                            }
                                            else if (isBefore == 1)
                                            {
                                                min = tempdate;
                                            }
                                        }
                                    }
                                }
                            }
                            foreach (Pkcs11CertificateInfo p11Cert in certInfoList)
                            {
                                if (p11Cert != null && p11Cert.CkaLabel != null)
                                {
                                    X509Certificate2 keyCert = new X509Certificate2(p11Cert.CkaValue);
                                    string uniqueSn2 = keyCert.SubjectName.Name;
                                    // Only certificates with the requested DN and a NotAfter equal
                                    // to min are deleted; if no certificate matched dn, min keeps
                                    // its default value and nothing is deleted.
                                    if (dn.Equals(uniqueSn2) && DateTime.Compare(min, keyCert.NotAfter) == 0)
                                    {
                                        //删除证书
                                        rv = _selectedSlot.DeleteObject(p11Cert);
                                        if (rv == CKR.CKR_OK)
                                        {
                                            // Keys are paired with the certificate by CkaId, with
                                            // both byte arrays decoded through Encoding.Default
                                            // and compared as strings; every matching key is
                                            // deleted and rv keeps the last delete's result.
                                            byte[] certId = p11Cert.CkaId;
                                            string certIdString = System.Text.Encoding.Default.GetString(certId);
                                            //删除与证书对应的密钥
                                            foreach (Pkcs11KeyInfo keyInfo in keyInfoList)
                                            {
                                                string keyId = System.Text.Encoding.Default.GetString(keyInfo.CkaId);
                                                if (certIdString.Equals(keyId))
                                                {
                                                    rv = _selectedSlot.DeleteObject(keyInfo);
                                                }
                                            }
                                        }
                                        // rv here is the result of the last delete in this pass,
                                        // certificate or key; a non-OK value yields E0x03000019,
                                        // but the loop goes on to later certificates.
                                        if (rv == CKR.CKR_OK)
                                        {
                                            jsonReturn.Code = "0";
                                            jsonReturn.Result = "success";
                                        }
                                        else
                                        {
                                            jsonReturn = UTCENUM.codeStr(UTCENUM.DES(CODECLA.E0x03000019));
                                            logger.Error(JsonConvert.SerializeObject(jsonReturn) + "|" + rv);
                                        }
                                    }
                                }
                            }
                            //查询新证书是否存在
                            certInfoList = _selectedSlot.ReadCertificates();
                            keyInfoList = _selectedSlot.ReadKeys();
                            // The token is read again so the check sees its state after deletion;
                            // success returns as soon as a certificate with the new subject DN is
                            // found, and the finally still runs.
                            foreach (Pkcs11CertificateInfo p11Cert in certInfoList)
                            {
                                if (p11Cert != null && p11Cert.CkaLabel != null)
                                {
                                    X509Certificate2 keyCert = new X509Certificate2(p11Cert.CkaValue);
                                    string uniqueSn2 = keyCert.SubjectName.Name;
                                    if (certSubjectDn != null && certSubjectDn.Equals(uniqueSn2))
                                    {
                                        jsonReturn.Code = "0";
                                        jsonReturn.Result = "success";
                                        return JsonConvert.SerializeObject(jsonReturn);
                                    }
                                }
                            }
                            // No certificate with the new subject DN is on the token, so the
                            // renewal is reported as failed with E0x03000043, even when the
                            // deletes succeeded.
                            jsonReturn = UTCENUM.codeStr(UTCENUM.DES(CODECLA.E0x03000043));
                            logger.Error(JsonConvert.SerializeObject(jsonReturn) + "|" + rv);
                            return JsonConvert.SerializeObject(jsonReturn);
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Errors during cleanup are only logged; the method then returns whatever
                    // jsonReturn held when the error occurred.
                    logger.Error("删除证书报错：" + ex.ToString());
                }
                finally
                {
                    // Runs on every exit from the cleanup block, including the returns above, so
                    // the slot is logged out and the library released.
                    LogOutFromSlot();
                    DisposeLibrary();
                }
            }
            // Reached after the cleanup when the token held no certificates or the cleanup threw,
            // and returns the current jsonReturn.
            return JsonConvert.SerializeObject(jsonReturn);
        }
    }
}
