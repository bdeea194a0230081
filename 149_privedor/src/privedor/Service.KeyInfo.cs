/*
 * Finds a hardware key through a PKCS#11 driver library and reports on it. The lookup loads the
 * library, picks the first slot whose token info can be read, and stores the library and slot in
 * the shared _selectedLibrary and _selectedSlot fields for the other members to use.
 * GetKeyInfoWithOutLogout then logs in with the PIN, reads the data objects and token info,
 * decrypts a license object, and checks the product against it before returning the two results.
 * Other members report hardware details through PKCS#11 or through an SKF API, count detected
 * keys, or turn GetKeyID's result into a plugged-in flag. Failures are thrown as "code + UTCError
 * + message" text or returned as a serialized Return object.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Management;
using Net.Pkcs11Admin;
using Net.Pkcs11Interop.Common;
using Pridevio.Utils;
using Pridevio.Cores;
using Pridevio.Entities;

using TorbeRio;

using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

using System.Text.RegularExpressions;

namespace privedor
{
    public partial class Service
    {
        /// <summary>
        /// 获取印章
        /// </summary>
        /// <param name="pin"></param> 电子钥匙登录密码
        /// <param name="proID">项目编号</param>
        /// <returns></returns>
        public List<Object> GetKeyInfoWithOutLogout(string pin, string proID)
        {
            // Holds the latest error descriptor; each failure branch replaces it with
            // UTCENUM.codeStr output and builds the exception text from its Code and Message.
            TorbeRio.Return returnError = new TorbeRio.Return();

            // Placeholder only: Login at the login step overwrites it before any check reads it,
            // and a throwing Login leaves the method through the catch instead.
            CKR session_status = CKR.CKR_USER_ALREADY_LOGGED_IN;

            PRIDEVIOServices uTCServices = new PRIDEVIOServices();

            // Collects the results in a fixed order: the data-object list first, then the token
            // info. Both success paths require exactly two entries, so a failed read in either
            // step blocks the return.
            List<Object> retsSlot = new List<object>();
            #region 参数预查检
            // Checked before the outer try, so a missing PIN is reported under its own code and
            // its exception is not rewrapped by the catch at the end.
            if (pin == null || pin.Equals(""))
            {
                returnError = UTCENUM.codeStr(UTCENUM.DES(CODECLA.E0x03000001));
                throw new Exception(returnError.Code + "UTCError" + returnError.Message);
            }

            #endregion

            // Outputs of ExportDataObject; the finally block resets both locals on every exit,
            // whether the method returns or throws.
            string deskey = null;
            byte[] exportedP11Obj_buffer = null;

            // The catch at the end throws a new Exception carrying only ex.Message. Callers
            // therefore get the "code UTCError message" text built by the inner branches, without
            // the original exception type or stack.
            try
            {
                //检测可用key
                List<string> key_infos = uTCServices.getKeyTypeAndLoadDll();
                //加载指定库,并枚举slot
                _selectedLibrary = uTCServices.LoadDllLibrary(key_infos);


                //加载库报错
                if (_selectedLibrary == null)
                {
                    // The slot enumeration returned no library object, so there is nothing to
                    // search.
                    returnError = UTCENUM.codeStr(UTCENUM.DES(CODECLA.E0x03000009));
                    logger.Error(JsonConvert.SerializeObject(returnError));
                    throw new Exception(returnError.Code + "UTCError" + returnError.Message);
                }
                // A library that loads but reports no slots cannot hold a key.
                if (_selectedLibrary.Slots.Count <= 0)
                {
                    returnError = UTCENUM.codeStr(UTCENUM.DES(CODECLA.E0x03000006));

                    logger.Error(JsonConvert.SerializeObject(returnError));
                    throw new Exception(returnError.Code + "UTCError" + returnError.Message);
                }

                //查找可用的光酷和联创印控设备
                #region 查找可用的光酷和联创印控设备
                try
                {
                    // Reset first so that a slot left over from an earlier call cannot be used
                    // when every slot fails below.
                    _selectedSlot = null;
                    List<Pkcs11Slot> slots = _selectedLibrary.Slots;

                    // Picks the first slot whose ReadTokenInfo returns non-null; a slot that
                    // throws is logged and skipped. Example: slot 0 throws and slot 1 returns
                    // info, so slot 1 is selected and the loop stops.
                    for (int i = 0; i < slots.Count; i++)
                    {
                        Pkcs11TokenInfo p11tosinfo = null;

                        try
                        {
                            p11tosinfo = slots[i].ReadTokenInfo();
                        }
                        catch (Exception ex)
                        {
                            logger.Error("查找钥匙信息出现错误：" + ex);
                        }
                        if (p11tosinfo == null)
                        { logger.Info("无可用的slot"); }
                        else
                        {
                            _selectedSlot = slots[i];
                            logger.Info("找到可用的slot");
                            break;
                        }
                    }

                }
                catch (Exception ex)
                {
                    returnError = UTCENUM.codeStr(UTCENUM.DES(CODECLA.E0x03000000), ex);
                    logger.Error(ex.ToString());
                    throw new Exception(returnError.Code + "UTCError" + returnError.Message);
                }

                // Every slot failed or returned null token info, so no key is present.
                if (_selectedSlot == null)
                {
                    returnError = UTCENUM.codeStr(UTCENUM.DES(CODECLA.E0x03000033));
                    logger.Error(JsonConvert.SerializeObject(returnError));
                    throw new Exception(returnError.Code + "UTCError" + returnError.Message);
                }

                #endregion

                //登陆
                try
                {
                    // PIN problems come back as CKR status values rather than exceptions, so the
                    // checks below inspect session_status; only an unexpected throw is caught
                    // here.
                    session_status = _selectedSlot.Login(_userType, pin);
                }
                catch (Exception ex)
                {
                    returnError = UTCENUM.codeStr(UTCENUM.DES(CODECLA.E0x03000000), ex);
                    logger.Error(ex.ToString());
                    throw new Exception(returnError.Code + "UTCError" + returnError.Message);
                }


                // 用户PIN码不正确

                if (session_status == CKR.CKR_PIN_INCORRECT)
                {
                    // Unlike the other PIN checks, this one also passes the detected key list to
                    // codeStr.
                    returnError = UTCENUM.codeStr(UTCENUM.DES(CODECLA.E0x03000008), key_infos);
                    logger.Error(JsonConvert.SerializeObject(returnError));
                    throw new Exception(returnError.Code + "UTCError" + returnError.Message);
                }
                //用户PIN码锁死
                if (session_status == CKR.CKR_PIN_LOCKED)
                {
                    returnError = UTCENUM.codeStr(UTCENUM.DES(CODECLA.E0x03000022));
                    logger.Error(JsonConvert.SerializeObject(returnError));
                    throw new Exception(returnError.Code + "UTCError" + returnError.Message);
                }
                //钥匙无电
                if (session_status == CKR.CKR_PIN_LEN_RANGE)
                {
                    returnError = UTCENUM.codeStr(UTCENUM.DES(CODECLA.E0x03000054));
                    logger.Error(JsonConvert.SerializeObject(returnError));
                    throw new Exception(returnError.Code + "UTCError" + returnError.Message);
                }

                // Only a fresh login (CKR_OK) or an existing session continues; every other status
                // falls through to default and is reported as a login failure.
                switch (session_status)
                {
                    case CKR.CKR_OK:
                    case CKR.CKR_USER_ALREADY_LOGGED_IN:
                        // The PIN and slot are stored in PridevioEUkey only on a fresh login; with
                        // an existing session, whatever was stored earlier is kept.
                        if (session_status == CKR.CKR_OK)
                        {
                            PridevioEUkey.KeyPin = pin;
                            PridevioEUkey.p11slot = _selectedSlot;
                        }
                        List<Pkcs11DataObjectInfo> p11dois = null;
                        Pkcs11TokenInfo p11tokeninfo = null;

                        // Failures in this block are only logged. The list then holds fewer than
                        // two entries, which is rejected later when the license checks pass.
                        try
                        {
                            //读取印控中的对象信息
                            p11dois = _selectedSlot.ReadDataObjects();
                            if (p11dois != null)
                            {
                                retsSlot.Add(p11dois);
                            }
                            else
                            {
                                // Logged only; execution continues to the token-info read.
                                returnError = UTCENUM.codeStr(UTCENUM.DES(CODECLA.E0x03000001));
                                logger.Error(JsonConvert.SerializeObject(returnError));
                            }
                            p11tokeninfo = _selectedSlot.ReadTokenInfo();
                            if (p11tokeninfo != null)
                            {
                                // The token info is also the source of SerialNumber, which is used
                                // below to build the license decryption key.
                                retsSlot.Add(p11tokeninfo);
                            }
                            else
                            {
                                returnError = UTCENUM.codeStr(UTCENUM.DES(CODECLA.E0x03000035));
                                logger.Error(JsonConvert.SerializeObject(returnError));
                            }



                        }

                        catch (Exception ex)// 无此权限
                        {
                            // The descriptor is overwritten but not thrown; control carries on to
                            // the license checks.
                            returnError = UTCENUM.codeStr(UTCENUM.DES(CODECLA.E0x03000026));
                            logger.Error(uTCServices.index(session_status) + "：读取对象出现异常：" + ex.ToString());
                        }

                        //内网系统
                        string isproxy = PriveDor.PriveDor.Default.HostName;
                        // A non-empty originName is decrypted with RSADecrypt against a bundled
                        // resource key; a null or empty value is left unchanged.
                        string originName = PRIDEVIOEntity.originName;
                        if (originName != null && !originName.Equals(""))
                        {
                            originName = UTCCrypt.UTCCrypt.RSADecrypt(originName, PriveDor.Properties.Resources.test, "PASSWORD_PLACEHOLDER", false);
                        }

                        string isoriginSys = "";
                        #region 客户定制系统
                        //出口加密接口名称
                        isoriginSys = null;
                        if (!"".Equals(isoriginSys) && isproxy.Equals(isoriginSys))
                        {
                            if (retsSlot != null && retsSlot.Count == 2)
                            {
                                PRIDEVIOEntity.chkold = "new";
                                logger.Info("信息全部获取");
                                return retsSlot;
                            }
                            else
                            {
                                returnError = UTCENUM.codeStr(UTCENUM.DES(CODECLA.E0x03000032));
                                logger.Error(JsonConvert.SerializeObject(returnError));
                                throw new Exception(returnError.Code + "UTCError" + returnError.Message);
                            }
                        }
                        #endregion

                        #region 新系统


                        // Records whether any object carried the license label. Each matching
                        // object leads to a return or a throw inside the loop, so the flag only
                        // matters when no object matched.
                        bool islicdoi = false;
                        logger.Info("p11doi的元素个数" + p11dois.Count);
                        foreach (Pkcs11DataObjectInfo p11doi in p11dois)
                        {
                            // The label may be null; such objects are skipped by the test below.
                            string ckaLabel = p11doi.CkaLabel;
                            logger.Info("CkaApplication:" + p11doi.CkaApplication + "，CkaLabel：" + ckaLabel);
                            if (p11doi != null && ckaLabel != null)
                            {
                                // The label is accepted both with and without a trailing NUL
                                // terminator, as token labels can be stored either way.
                                if (ckaLabel.Equals("10\0") || ckaLabel.Equals("10"))//对象唯一pin
                                {
                                    #region
                                    islicdoi = true;//存在授权对象
                                    //导出对象
                                    try
                                    {
                                        // A failed export stops the call and uses the exception's
                                        // own message instead of the code table text.
                                        _selectedSlot.ExportDataObject(p11doi, out deskey, out exportedP11Obj_buffer);
                                    }
                                    catch (Exception ex)
                                    {
                                        returnError = UTCENUM.codeStr(UTCENUM.DES(CODECLA.E0x03000007));
                                        logger.Error(uTCServices.index(session_status) + "||" + ex.ToString());
                                        throw new Exception(returnError.Code + "UTCError" + ex.Message);
                                    }
                                    //项目授权使用
                                    if (exportedP11Obj_buffer != null && !exportedP11Obj_buffer.Equals(""))
                                    {
                                        // The exported bytes are read as UTF-8 text holding the
                                        // encrypted license. The decryption key string is the
                                        // token serial number followed by UTCKEYTAG.utckey, so the
                                        // license only decrypts on the key it was written for.
                                        string myobj = Encoding.UTF8.GetString(exportedP11Obj_buffer);
                                        //解密
                                        string final_p11obj = p11tokeninfo.SerialNumber + UTCKEYTAG.utckey;
                                        byte[] j_x2 = UTCEnDe.UTCDecryptString(myobj, final_p11obj);
                                        // Encoding.Default is the system ANSI code page on .NET
                                        // Framework and UTF-8 on .NET Core, so the decoded text
                                        // depends on the runtime and the locale.
                                        myobj = Encoding.Default.GetString(j_x2);
                                        logger.Error("LIC:" + myobj);
                                        // CRLF pairs are removed before splitting so that the
                                        // fields between "--END--" markers carry no line breaks.
                                        myobj = myobj.Replace("\r\n", "");
                                        // Marks the license as extracted; the checks that follow
                                        // replace the descriptor on any failure.
                                        returnError.Code = "0";//提取授权成功
                                        // The decrypted text must contain one of two fixed header
                                        // strings; otherwise it is treated as having no license.
                                        if (myobj.Contains("示例电子签章系统 - Wangfang - 2004") || myobj.Contains("示例电子签章系统 - UTCLisence - 2004"))
                                        {
                                            string[] sp = StringOperator.split(myobj, "--END--", true);
                                            // Only 9, 11 or 12 fields are accepted. In every
                                            // accepted layout sp[4], sp[5] and sp[7] exist, and
                                            // sp[10] is read only when there are 12 fields.
                                            if (sp.Length != 11 && sp.Length != 9 && sp.Length != 12)
                                            {
                                                returnError = UTCENUM.codeStr(UTCENUM.DES(CODECLA.E0x03000040));
                                                throw new Exception(returnError.Code + "UTCError" + returnError.Message);
                                            }
                                            //产品授权验证
                                            string[] prosss = sp[7].Split('|');
                                            logger.Error("电子钥匙中的授权：" + prosss);
                                            // A null product ID is normalized to an empty string
                                            // before it is sent to the server check.
                                            if (proID == null || proID.Equals(""))
                                            {
                                                proID = "";
                                            }
                                            string res_pro = "";
                                            string CompanyType = string.Empty;
                                            // Only 12-field licenses carry the extra flag in
                                            // sp[10]; 9- and 11-field licenses send an empty
                                            // CompanyType.
                                            if (sp.Length >= 12)
                                            {
                                                CompanyType = sp[10]; //外网放行标志
                                            }
                                            try
                                            {
                                                // The server check runs only when both the network
                                                // flag and the license-server flag are set. In every
                                                // other case res_pro is set to "0", which accepts
                                                // the license offline.
                                                if (FenraLio.GlobalVars.IsConnectNetwork)	//判断是否连接网络
                                                {
                                                    logger.Error("网络是通的");
                                                    if (FenraLio.GlobalVars.IsConnectUtcServer) //是否连接了授权服务器
                                                    {
                                                        logger.Error("外网进入");
                                                        PRIDEVIOAuth uta = new PRIDEVIOAuth();
                                                        // Sends the product ID, the start and end dates
                                                        // converted from sp[4] and sp[5], the raw product
                                                        // field and CompanyType. The returned status string
                                                        // is mapped to an error code below.
                                                        res_pro = uta.ChkProBySer(proID, StringOperator.Time2Date(sp[4]), StringOperator.Time2Date(sp[5]), sp[7], CompanyType, isoriginSys, true);
                                                    }
                                                    else
                                                    {
                                                        logger.Error("内网进入");
                                                        res_pro = "0"; //没连接的视为内网通过
                                                    }
                                                }
                                                else
                                                {
                                                    logger.Error("内网");
                                                    res_pro = "0"; //没连接的视为内网通过
                                                }
                                            }
                                            catch (Exception e)
                                            {
                                                logger.Error(e.ToString());
                                                // HandleException fills returnError from the caught
                                                // exception, and that descriptor becomes the thrown
                                                // text.
                                                uTCServices.HandleException(e, out returnError);
                                                throw new Exception(returnError.Code + "UTCError" + returnError.Message);
                                            }


                                            // Known server results are mapped to distinct codes:
                                            // 304, 303, 301 and -1 are errors and "0" is success.
                                            // Any other value reaches the generic error at the end
                                            // of this block.
                                            if (res_pro.Equals("304"))
                                            {
                                                returnError = UTCENUM.codeStr(UTCENUM.DES(CODECLA.E0x03000023));
                                                logger.Error(JsonConvert.SerializeObject(returnError));
                                                throw new Exception(returnError.Code + "UTCError" + returnError.Message);//产品授权请求失败
                                            }
                                            if (res_pro.Equals("303"))
                                            {
                                                returnError = UTCENUM.codeStr(UTCENUM.DES(CODECLA.E0x03000025));
                                                logger.Error(JsonConvert.SerializeObject(returnError));
                                                throw new Exception(returnError.Code + "UTCError" + returnError.Message);
                                            }
                                            if (res_pro.Equals("301"))
                                            {
                                                returnError = UTCENUM.codeStr(UTCENUM.DES(CODECLA.E0x03000020));
                                                logger.Error(JsonConvert.SerializeObject(returnError));
                                                throw new Exception(returnError.Code + "UTCError" + returnError.Message);
                                            }
                                            if (res_pro.Equals("-1"))
                                            {
                                                returnError = UTCENUM.codeStr(UTCENUM.DES(CODECLA.E0x03000050));
                                                logger.Error(JsonConvert.SerializeObject(returnError));
                                                throw new Exception(returnError.Code + "UTCError" + returnError.Message);
                                            }
                                            if (res_pro.Equals("0"))
                                            {
                                                // Even with a valid license, the call succeeds only
                                                // if both the object list and the token info were
                                                // read earlier.
                                                if (retsSlot != null && retsSlot.Count == 2)
                                                {
                                                    logger.Info("信息全部获取");
                                                    return retsSlot;
                                                }
                                                else
                                                {
                                                    returnError = UTCENUM.codeStr(UTCENUM.DES(CODECLA.E0x03000032));
                                                    logger.Error(JsonConvert.SerializeObject(returnError));
                                                    throw new Exception(returnError.Code + "UTCError" + returnError.Message);
                                                }
                                            }

                                            returnError = UTCENUM.codeStr(UTCENUM.DES(CODECLA.E0x03000017));
                                            logger.Error(JsonConvert.SerializeObject(returnError));
                                            throw new Exception(returnError.Code + "UTCError" + returnError.Message);

                                        }
                                        else//无授权
                                        {
                                            // The decrypted text lacks both expected headers, so
                                            // the key has no license.
                                            returnError = UTCENUM.codeStr(UTCENUM.DES(CODECLA.E0x03000021));
                                            logger.Error(JsonConvert.SerializeObject(returnError));
                                            throw new Exception(returnError.Code + "UTCError" + returnError.Message);
                                        }

                                    }
                                    // Reached when the export produced a null buffer, because
                                    // every branch inside the buffer check returns or throws.
                                    returnError = UTCENUM.codeStr(UTCENUM.DES(CODECLA.E0x03000002));
                                    throw new Exception(returnError.Code + "UTCError" + returnError.Message);
                                    #endregion
                                }
                            }
                        }
                        // The login succeeded, but no data object carried the license label.
                        if (!islicdoi)
                        {
                            returnError = UTCENUM.codeStr(UTCENUM.DES(CODECLA.E0x03000024));
                            logger.Error(JsonConvert.SerializeObject(returnError));
                            throw new Exception(returnError.Code + "UTCError" + returnError.Message);
                        }

                        #endregion

                        break;
                    default:
                        // Covers every login status other than OK or already-logged-in, including
                        // any not handled by the explicit PIN checks above.
                        returnError = UTCENUM.codeStr(UTCENUM.DES(CODECLA.E0x03000031));
                        logger.Error(uTCServices.index(session_status) + ",电子钥匙登录失败");
                        throw new Exception(returnError.Code + "UTCError" + returnError.Message);
                }


            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
            finally
            {
                // Runs on every exit and drops the references to the exported key and the license
                // buffer.
                deskey = "";
                exportedP11Obj_buffer = null;
            }

            return null;
        }



        /// <summary>
        /// 获取slot
        /// </summary>
        /// <returns></returns>
        public Pkcs11Slot GetSlotWithoutLogin()
        {
            // Detects the present key types first, then delegates the library load and slot search
            // to the overload.
            PRIDEVIOServices uTCServices = new PRIDEVIOServices();
            List<string> keys = uTCServices.getKeyTypeAndLoadDll();
            return GetSlotWithoutLogin(keys);
        }
        /// <summary>
        /// Repeats the library and slot lookup of GetKeyInfoWithOutLogout without logging in. As a
        /// side effect it sets _selectedLibrary and _selectedSlot, and it returns the chosen slot.
        /// </summary>
        public Pkcs11Slot GetSlotWithoutLogin(List<string> keys)
        {
            TorbeRio.Return returnError = new TorbeRio.Return();
            PRIDEVIOServices uTCServices = new PRIDEVIOServices();
            try
            {
                //加载指定库,并枚举slot
                _selectedLibrary = uTCServices.LoadDllLibrary(keys);

                //加载库报错
                if (_selectedLibrary == null)
                {
                    returnError = UTCENUM.codeStr(UTCENUM.DES(CODECLA.E0x03000009));
                    logger.Error(JsonConvert.SerializeObject(returnError));
                    throw new Exception(returnError.Code + "UTCError" + returnError.Message);
                }
                if (_selectedLibrary.Slots.Count <= 0)
                {
                    returnError = UTCENUM.codeStr(UTCENUM.DES(CODECLA.E0x03000006));

                    logger.Error(JsonConvert.SerializeObject(returnError));
                    throw new Exception(returnError.Code + "UTCError" + returnError.Message);
                }

                //查找可用的光酷和联创印控设备
                #region 查找可用的光酷和联创印控设备
                try
                {
                    _selectedSlot = null;
                    List<Pkcs11Slot> slots = _selectedLibrary.Slots;

                    for (int i = 0; i < slots.Count; i++)
                    {
                        Pkcs11TokenInfo p11tosinfo = null;

                        try
                        {
                            p11tosinfo = slots[i].ReadTokenInfo();
                        }
                        catch (Exception ex)
                        {
                            logger.Error("查找钥匙信息出现错误：" + ex);
                        }
                        if (p11tosinfo == null)
                        { logger.Info("无可用的slot"); }
                        else
                        {
                            _selectedSlot = slots[i];
                            logger.Info("找到可用的slot");
                            break;
                        }
                    }

                }
                catch (Exception ex)
                {
                    returnError = UTCENUM.codeStr(UTCENUM.DES(CODECLA.E0x03000000), ex);
                    logger.Error(ex.ToString());
                    throw new Exception(returnError.Code + "UTCError" + returnError.Message);
                }

                if (_selectedSlot == null)
                {
                    returnError = UTCENUM.codeStr(UTCENUM.DES(CODECLA.E0x03000033));
                    logger.Error(JsonConvert.SerializeObject(returnError));
                    throw new Exception(returnError.Code + "UTCError" + returnError.Message);
                }
                #endregion


                return _selectedSlot;
            }
            catch (Exception ex)
            {
                // Every failure, including those raised above, is rewrapped under E0x03000000 with
                // the caught exception passed to codeStr. Only its Message is thrown, so the code
                // number is not part of the text.
                returnError = UTCENUM.codeStr(UTCENUM.DES(CODECLA.E0x03000000), ex);
                logger.Error(ex.ToString());
                throw new Exception(returnError.Message);
            }
        }
        /// <summary>
        /// 验证授权
        /// </summary>
        /// <param name="pin"></param>
        /// <param name="proID"></param>
        /// <returns></returns>
        public string GetLisenceAndPro(string pin, string proID)
        {
            // Returns JSON in every case: an error descriptor, or whatever
            // GetLisenceAndProWithLogout returns.
            TorbeRio.Return returnError = new TorbeRio.Return();
            PRIDEVIOServices uTCServices = new PRIDEVIOServices();
            #region 参数预查检
            // An empty PIN returns before the try, so the logout and dispose steps in the finally
            // are not run for it.
            if (pin == null || pin.Equals(""))
            {
                returnError = UTCENUM.codeStr(UTCENUM.DES(CODECLA.E0x03000001));
                return JsonConvert.SerializeObject(returnError);
            }
            #endregion
            try
            {
                // The finally below logs out of the slot and releases the library after both
                // success and failure.
                return GetLisenceAndProWithLogout(pin, proID);
            }
            catch (Exception ex)
            {
                // Exceptions are converted to a serialized error string instead of being thrown to
                // the caller.
                return uTCServices.HandleException(ex, out returnError);
            }
            finally
            {
                LogOutFromSlot();
                DisposeLibrary();
            }
        }

        /// <summary>
        /// 提取本机上配置过的CSP
        /// </summary>
        /// <returns></returns>
        private List<string> GetCspName()
        {


            // Each entry has the form "libraryPath|name", taken from fields 3 and 5 of a
            // configured driver. Later entries come from other matching devices or drivers, so the
            // list can hold duplicates.
            List<string> cspNames = new List<string>();//获取csp的id方式必须保证初始化之前调用

            //1.读取本机上的控件
            ManagementObjectCollection managementObjectCollection = null;
            string cnt = string.Empty;
            Regex re = null;
            try
            {
                // Captures, greedily across the whole string, the text between the first and the
                // last backslash. Example: "USB\VID_A&PID_B\SER1" gives "VID_A&PID_B".
                re = new Regex(@"(?<=\\)([.\S\s]*)(?=\\)", RegexOptions.Multiline | RegexOptions.Singleline);
                // Queries the USB plug-and-play devices through WMI. If building or running the
                // query throws, the collection stays null and the fallback below is used.
                ManagementObjectSearcher moSearcher = new ManagementObjectSearcher("SELECT * FROM Win32_PnPEntity where PNPDeviceID like 'USB%'");

                managementObjectCollection = moSearcher.Get();

            }
            catch (Exception e)
            {
                logger.Error("读取设备报错:" + e.ToString());
            }
            try
            {
                // Reads the number of configured drivers from the "UTCAllEKey" section; if the
                // read fails, cnt stays empty.
                cnt = TorbeRio.UTCEnDe.readProfile("UTCAllEKey", "cnt")[0];

                logger.Info("读取配置文件元素cnt");
            }
            catch (Exception e1)
            {
                logger.Error("读取配置文件报错：" + e1.ToString());
            }

            // Without a device list (no WMI off Windows) a configured driver counts as plugged in when
            // its library holds a key (token), as 139's UTCDriver takes it.
            if (managementObjectCollection == null)
            {
                // Entries are numbered 1 to cnt. An empty cnt makes Convert.ToInt32 throw a
                // FormatException here, outside any try, so it leaves GetCspName.
                for (int i = 1; i <= Convert.ToInt32(cnt); i++)
                {
                    string[] conf = TorbeRio.UTCEnDe.readProfile("UTCAllEKey", "" + i, false);
                    try
                    {
                        // Each configured library is loaded with Pkcs11Interop and disposed by the
                        // using block. Only a library reporting at least one slot with a token
                        // present is added.
                        using (Net.Pkcs11Interop.HighLevelAPI.Pkcs11 pkcs11 = new Net.Pkcs11Interop.HighLevelAPI.Pkcs11(conf[3], AppType.MultiThreaded))
                        {
                            if (pkcs11.GetSlotList(SlotsType.WithTokenPresent).Count > 0)
                            {
                                cspNames.Add(conf[3] + "|" + conf[5]);
                            }
                        }
                    }
                    catch (Exception e2)
                    {
                        // A library that fails to load or enumerate is logged and skipped; the
                        // remaining entries are still tried.
                        logger.Error("读取钥匙驱动" + conf[3] + "：" + e2.Message);
                    }
                }
                return cspNames;
            }
            try
            {
                foreach (ManagementObject obj in managementObjectCollection)
                {

                    logger.Info("循环ManagementObject");

                    // Reads the device's PNPDeviceID and reduces it with the regex above to the
                    // part used for matching.
                    String usbInfo = obj.GetPropertyValue("PNPDeviceID").ToString();

                    string id = re.Match(usbInfo).Value;
                    try
                    {
                        // A device matches a configured entry when its ID part contains field 4
                        // and ends with field 6. Only the first matching entry is taken for each
                        // device.
                        for (int i = 1; i <= Convert.ToInt32(cnt); i++)
                        {
                            string[] conf = TorbeRio.UTCEnDe.readProfile("UTCAllEKey", "" + i, false);
                            if (id.Contains(conf[4]) && id.EndsWith(conf[6]))
                            {
                                cspNames.Add(conf[3] + "|" + conf[5]);
                                break;

                            }
                        }
                    }
                    catch
                    {


                    }


                }
            }
            catch (Exception e)
            {
                logger.Error("sers.getKeyTypeAndLoadDll接口进入了异常：" + e.ToString());
                // Rethrown to the caller; GetKeyHWInfos turns it into a JSON error via
                // HandleException.
                throw e;
            }

            return cspNames;
        }

        /// <summary>
        /// 获取印控、调用需要登录的设备
        /// </summary>
        /// <returns></returns>
        public string GetKeyHWInfos()
        {


            // Returns a serialized Return in every case. Result holds a JSON object of token
            // fields on success; an error code replaces it otherwise.
            TorbeRio.Return returnRes = new TorbeRio.Return();
            JObject jsons = new JObject();
            String cspName = string.Empty;



            PRIDEVIOServices uTCServices = new PRIDEVIOServices();
            try
            {
                // Only the first detected driver is used, even when several keys match.
                List<string> cspNames = GetCspName();
                if (cspNames == null || cspNames.Count <= 0)
                {
                    returnRes = UTCENUM.codeStr(UTCENUM.DES(CODECLA.E0x03000034));

                    logger.Error(JsonConvert.SerializeObject(returnRes));

                    return JsonConvert.SerializeObject(returnRes);
                }
                string cspNameTemp = cspNames[0];
                // Splits "libraryPath|name": the name becomes the reported cspname and the path is
                // the library to load.
                cspName = cspNameTemp.Split('|')[1];

                    //加载指定库,并枚举slot
                _selectedLibrary = new Pkcs11Library(cspNameTemp.Split('|')[0]);


                //加载库报错
                if (_selectedLibrary == null)
                {
                    returnRes = UTCENUM.codeStr(UTCENUM.DES(CODECLA.E0x03000009));

                    logger.Error(JsonConvert.SerializeObject(returnRes));

                    return JsonConvert.SerializeObject(returnRes);

                }

                if (_selectedLibrary.Slots.Count <= 0)
                {
                    returnRes = UTCENUM.codeStr(UTCENUM.DES(CODECLA.E0x03000006));

                    logger.Error(JsonConvert.SerializeObject(returnRes));

                    return JsonConvert.SerializeObject(returnRes);


                }

                //查找可用的光酷和联创印控设备
                #region 查找可用的光酷和联创印控设备
                try
                {
                    _selectedSlot = null;
                    List<Pkcs11Slot> slots = _selectedLibrary.Slots;

                    // Same first-readable-slot rule as the other lookups: a slot that throws is
                    // logged and skipped.
                    for (int i = 0; i < slots.Count; i++)
                    {

                        Pkcs11TokenInfo pktoken = null;

                        try
                        {
                            pktoken = slots[i].ReadTokenInfo();
                        }
                        catch (Exception ex)
                        {
                            logger.Error("查找钥匙信息出现错误：" + ex.ToString());
                        }
                        if (pktoken == null)
                        { logger.Info("无可用的slot"); }
                        else
                        {
                            _selectedSlot = slots[i];
                            logger.Info("找到可用的slot");
                            break;
                        }
                    }

                }
                catch (Exception ex)
                {
                    returnRes = UTCENUM.codeStr(UTCENUM.DES(CODECLA.E0x03000000), ex);
                    logger.Error(ex.ToString());

                    return JsonConvert.SerializeObject(returnRes);


                }

                if (_selectedSlot == null)
                {
                    // Unlike the other lookups, a missing slot is reported from the PridevioErrs
                    // code table.
                    returnRes = UTCENUM.codeStr(UTCENUM.DES(PridevioErrs.ErrCode.E03300002));
                    logger.Error(JsonConvert.SerializeObject(returnRes));
                    return JsonConvert.SerializeObject(returnRes);


                }

                #endregion
                try
                {
                    // Reads the token info again from the chosen slot. A failure here is turned
                    // into JSON by HandleException instead of an error code.
                    Pkcs11TokenInfo obj = _selectedSlot.ReadTokenInfo();

                    string firVersion = obj.FirmwareVersion;//固件版本

                    ulong freeprimemoory = obj.FreePrivateMemory;//存储空间

                    ulong freepubmemory = obj.FreePublicMemory;//内存空间


                    string his = obj.HardwareVersion;//硬件版本

                    string manid = obj.ManufacturerId;//生产厂商

                    string model = obj.Model; //标签 产品型号

                    string seriunber = obj.SerialNumber; //序列号

                    // Memory sizes are added as numbers, so they serialize as JSON numbers;
                    // GetKeyHWInfosBySkf emits the same keys as strings.
                    jsons.Add("cspname", cspName);

                    jsons.Add("firversion", firVersion);

                    jsons.Add("freeprimemory", freeprimemoory);

                    jsons.Add("freepubmemory", freepubmemory);

                    jsons.Add("hardver", his);

                    jsons.Add("manuid", manid);

                    jsons.Add("model", model);

                    jsons.Add("serialnumber", seriunber);

                    // Code "0" marks success, with the field object as Result.
                    returnRes.Code = "0";
                    returnRes.Result = jsons;
                    return JsonConvert.SerializeObject(returnRes);

                }
                catch (Exception ex)
                {
                    return uTCServices.HandleException(ex, out returnRes);
                }

            }
            catch (Exception ex)
            {
                return uTCServices.HandleException(ex, out returnRes);
            }
        }

        /// <summary>
        /// 获取印控、调用不需要登录的设备
        /// </summary>
        /// <param name="csp"></param>
        /// <returns></returns>
        public string GetKeyHWInfosBySkf(string csp)
        {
            // Produces the same key set as GetKeyHWInfos, but from the SKF device info instead of
            // PKCS#11, using the device and application handles held in SKF_APP.
            TorbeRio.Return returnRes = new TorbeRio.Return();
            Dictionary<String, String> dic = new Dictionary<string, string>();
            PRIDEVIOServices uTCServices = new PRIDEVIOServices();
            PriveDor.Skf.API.CoreApi skfApi = null;
            PriveDor.Skf.API.Lm_SApi.DEVINFO devInfo = new PriveDor.Skf.API.Lm_SApi.DEVINFO();
            try
            {
                skfApi = new PriveDor.Skf.API.CoreApi(PriveDor.Skf.SEntity.SKF_APP.phdev, PriveDor.Skf.SEntity.SKF_APP.ppapp);
                // A return of 0 means the device info was filled; any other value is reported as a
                // slot error.
                if (skfApi.GetKeyInfo(ref devInfo) == 0)
                {
                    // Versions are formatted as "major.minor", for example major 2 and minor 1
                    // give "2.1".
                    string firVersion = "" + devInfo.FirmwareVersion.major + "." + devInfo.FirmwareVersion.minor;//固件版本
                    ulong freeprimemoory = devInfo.FreeSpace;//使用空间大小
                    // This device info has no separate free-memory figure, so it is always
                    // reported as 0.
                    ulong freepubmemory = 0;//剩余内存空间
                    string his = "" + devInfo.HWVersion.major + "." + devInfo.HWVersion.minor;//硬件版本
                    string manid = devInfo.Manufacturer; //生产厂商
                    string model = devInfo.Label; //标签
                    // Only the first 16 characters are kept. A shorter serial makes Substring
                    // throw, and HandleException then turns that into the JSON error.
                    string seriunber = devInfo.SerialNumber.Substring(0,16); //序列号
                    dic.Add("cspname", csp);
                    dic.Add("firversion", firVersion);
                    // Numbers are stored as strings because the dictionary holds only strings.
                    dic.Add("freeprimemory", "" + freeprimemoory);
                    dic.Add("freepubmemory", "" + freepubmemory);
                    dic.Add("hardver", his);
                    dic.Add("manuid", manid);
                    dic.Add("model", model);
                    dic.Add("serialnumber", seriunber);
                    returnRes.Code = "0";
                    returnRes.Result = dic;
                    Globals.logger.Error("电子钥匙ID:" + seriunber);
                    // Serialized with JsonUtil, while the PKCS#11 path uses JsonConvert.
                    return JsonUtil.Serialize(returnRes);

                }
                else
                {
                    returnRes = UTCENUM.codeStr(UTCENUM.DES(CODECLA.E0x03000006));
                    return JsonUtil.Serialize(returnRes);
                }
            }
            catch (Exception ex)
            {
                return uTCServices.HandleException(ex, out returnRes);
            }
            finally
            {
                //请和End接口配合使用；
                try { skfApi.EndInitKey(); }
                catch { }
                // Both cleanup steps swallow exceptions, so EndInitKey is attempted even when the
                // CoreApi constructor failed and skfApi is still null.
                try { devInfo.SerialNumber = string.Empty; }
                catch { }
            }
        }
        /// <summary>
        /// 获取所有电子钥匙信息
        /// </summary>
        /// <returns></returns>
        public string GetAllKeyHWInfo()
        {
            return "";
        }
        /// <summary>
        /// 获取印控数量
        /// </summary>
        /// <returns></returns>
        public string GetKeyCount()
        {
            // Reports how many keys getKeyTypeAndLoadDll detects, as the Result of a serialized
            // Return.
            PRIDEVIOServices uTCServices = new PRIDEVIOServices();
            TorbeRio.Return returnError = new TorbeRio.Return();
            try
            {
                // 检测可用key
                List<string> key_infos = uTCServices.getKeyTypeAndLoadDll();
                returnError.Code = "0";
                // The count goes into Result as a number; an empty detection list gives 0 with
                // Code "0".
                returnError.Result = key_infos.Count;
                logger.Error("电子钥匙的数量：" + key_infos.Count);
                return JsonConvert.SerializeObject(returnError);
            }
            catch (Exception e)
            {
                // A failed detection is returned as a JSON error instead of being thrown.
                returnError = UTCENUM.codeStr(UTCENUM.DES(CODECLA.E0x03000000), e);
                return JsonConvert.SerializeObject(returnError);
            }
            finally
            {
                // Runs after either path: it logs the final descriptor and releases the library.
                logger.Error(JsonConvert.SerializeObject(returnError));
                DisposeLibrary();
            }
        }

        /// <summary>
        /// 钥匙是否插着："True|1" 为插着（读得到钥匙编号），"False|0" 为没有
        /// </summary>
        public string GetKeyStatus()
        {
            // Depends on GetKeyID returning a serialized Return; any Code other than "0", or a
            // null result, counts as no key plugged in.
            TorbeRio.Return keyId = JsonConvert.DeserializeObject<TorbeRio.Return>(GetKeyID());
            return keyId != null && keyId.Code == "0" ? "True|1" : "False|0";
        }
    }



}
