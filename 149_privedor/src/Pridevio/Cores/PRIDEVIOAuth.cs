/*
 * Reads, checks and writes the software-use authorization that is stored on a hardware key, either
 * as a PKCS#11 data object labelled "10" or as an SKF file named "10". On the read side,
 * GetProIDNoLogOut decrypts the data object with a key built from the token serial number plus
 * UTCKEYTAG.utckey, splits it on "--END--", and yields an auth name and a start/end time pair.
 * ChkProID splits that auth name into old and new IDs, and ChkProBySer posts them to the
 * configured server, whose returned code is mapped to success or to a specific error. The
 * write-side methods (SetProLic, SetCompLic, SetLicTime, SetAllLic) decrypt the existing object,
 * build a replacement through PRIDEVIOServices.DoAuthStr, create it on the key and then delete the
 * old one. Many methods read or reassign the static privedor.Service._selectedSlot, so the slot
 * that methods without a slot parameter use depends on the order of earlier calls.
 */
#region Reference
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Net;
using System.Net.NetworkInformation;
using System.Management;
using System.Runtime;
using System.IO.Ports;
using Net.Pkcs11Interop.HighLevelAPI;
using Pridevio.Utils;
using PRIDEVIOCrypt;
using PriveDor.Skf;
using static PriveDor.Skf.SEntity;
using NewtonsoftJson = Newtonsoft;
using TorbeRioSeal = TorbeRio;
using privedor;
using PriveDor;
using TorbeRio;
using Net.Pkcs11Admin;
using Pridevio.Entities;
using PRIDEVIOSkfApi = PriveDor.Skf.API;
using Pridevio.Utils.NLog;
using Net.Pkcs11Interop.Common;

#endregion

namespace Pridevio.Cores
{
    /// <summary>
    /// Its static members read from the key and validate; its instance members go through the
    /// shared sers helper and are the ones that write authorization data back to the key.
    /// </summary>
    public class PRIDEVIOAuth
    {
        #region 静态属性
        /// <summary>
        /// Every method logs through this one shared logger instance, and informational traces are
        /// also written at Error level.
        /// </summary>
        private static NLogger logger = NLogger.GetInstance();
        /// <summary>
        /// Passed as the cname argument when WriteKeyAuth(Pkcs11Slot, PridevioEAuth) calls
        /// SetAllLic, so a record written that way carries this configured name.
        /// </summary>
        public static string compname = PriveDor.PriveDor.Default.PRIDEVIOLicName;
        #endregion

        /// <summary>
        /// Used by the instance write methods to build the replacement object list through
        /// DoAuthStr; GetProIDNoLogOut creates its own PRIDEVIOServices instead because it is
        /// static.
        /// </summary>
        private PRIDEVIOServices sers = new PRIDEVIOServices();

        /// <summary>
        /// UKEYStandard接口调用
        /// </summary>
        /// <param name="pin">口令</param>
        /// <returns></returns>
        public static PridevioEAuth GetKeyAuth(string pin)
        {
            // A default PridevioEAuth is returned whenever the service call, JSON parsing or the
            // return-code check fails, because the catch below swallows every exception.
            PridevioEAuth ret = new PridevioEAuth();
            try
            {
                privedor.Service ikey = new privedor.Service();
                string strResult = ikey.GetKeyAuthWithOutLogOut(pin);
                // The service returns a JSON envelope whose Result is a PridevioEAuth; only a code
                // accepted by ValidRetCode lets that Result replace the default.
                var tResult = UTCFn.DeserializeJson<PridevioResult<PridevioEAuth>>(strResult);
                if (UTCFn.ValidRetCode(tResult.Code))
                {
                    ret = tResult.Result;
                    if (!string.IsNullOrEmpty(ret.AuthTime))
                    {
                        // AuthTime is expected as "start|end"; for example "a|b" gives
                        // StartUnixTime from "a" and ExpireUnixTime from "b", each passed through
                        // ToUnixTime.
                        string[] arrTimes = UTConvert.ToArray(ret.AuthTime, "|");
                        if (arrTimes.Length > 0)
                        {
                            // IsAuth is set only when AuthTime is present, so an entry without
                            // times stays unauthorized even if the code was valid.
                            ret.IsAuth = true;
                            ret.StartUnixTime = UTConvert.ToUnixTime(arrTimes[0]);
                            ret.ExpireUnixTime = UTConvert.ToUnixTime(arrTimes[1]);
                        }
                    }
                }
            }
            catch { }

            return ret;
        }

        /// <summary>
        /// UKEYStandard接口调用，授权
        /// </summary>
        /// <param name="au"></param>
        /// <returns></returns>
        public static bool ChkKeyAuth(PridevioEAuth au)
        {
            // Starts as false and is only changed by the ini comparison, so expiry, an empty name,
            // a NeedAuth value other than "yes", or any exception all return false.
            bool ret = false;
            try
            {
                // Expiry is checked against the current Unix time; an ExpireUnixTime equal to now
                // still passes, and only a strictly smaller value fails.
                int currentUnixTime = UTConvert.ToUnixTime();
                if (au.ExpireUnixTime < currentUnixTime)
                    return ret;
                if (string.IsNullOrEmpty(au.AuthName))
                    return ret;
                //是否需要授权
                if (UTCFn.ReadUtcekaciIniValue("PRIDEVIOAuthChk", "NeedAuth") == "yes")
                {
                    //授权匹配：仅判断授权码是否匹配
                    ret = (UTCFn.ReadUtcekaciIniValue("PRIDEVIOAuthChk", "AuthCode") == au.AuthName);
                }
            }
            catch { }

            return ret;
        }

        /// <summary>
        /// 判断使用该项目是否符合标准：rsa数据解析
        /// </summary>
        /// <param name="projectID">项目ID,未加密</param>
        /// <param name="_selectedSlot">slot对象</param>
        /// <returns></returns>
        public PridevioResult ChkProID(string projectID, Pkcs11Slot _selectedSlot)
        {
            // Validates the key's contents and delegates the server decision to the string
            // overload; domainname stays empty throughout.
            var utcresult = new PridevioResult();
            string domainname = "";
            try
            {
                //如果key中没有数据，直接提示不让使用
                if (_selectedSlot.ReadDataObjects() == null)
                {
                    utcresult = UTConvert.ToErrRet(PridevioErrs.ErrCode.E0x03000036, "");
                    logger.Error(utcresult.Message);
                    return utcresult;
                }
                if (_selectedSlot.ReadTokenInfo() == null)
                {
                    utcresult = UTConvert.ToErrRet(PridevioErrs.ErrCode.E0x03000035, "");
                    logger.Error(utcresult.Message);
                    return utcresult;
                }

                PridevioEAuth auther = new PridevioEAuth();
                // The NoLogOut variant is used here, so the slot stays logged in after the read;
                // GetProID and GetProIDLogOut are the variants that log out and dispose the
                // library.
                PridevioResult ret = PRIDEVIOAuth.GetProIDNoLogOut(_selectedSlot, out auther);
                bool isNeedAuth = auther.IsAuth;
                // When the key data could not be parsed, IsAuth is still false and the failing
                // result from GetProIDNoLogOut is returned unchanged.
                if (auther == null || !isNeedAuth)
                {
                    return ret;
                }

                string proID = auther.AuthName;
                int startTime = auther.StartUnixTime;
                int endTime = auther.ExpireUnixTime;
                // AuthName comes from GetProIDNoLogOut as "old" or "old|new"; for example a
                // 12-field record gives "f7|f10", so oldproid is "f7" and newproid is "f10".
                string[] strCmbs = proID.Split(new char[] { '|' }); ;
                string oldproid = string.Empty;
                string newproid = string.Empty;
                if (strCmbs.Length == 1)
                {
                    //只有旧授权码，那么新proisd为空。
                    oldproid = strCmbs[0];
                }
                else
                {
                    oldproid = strCmbs[0];
                    newproid = strCmbs[1];
                }

                // The Unix start and end times are handed on as decimal strings, and the overload
                // converts them back with Time2Date before they are sent.
                utcresult = ChkProID(projectID, newproid, oldproid, startTime + "", endTime + "", domainname);

                return utcresult;
            }
            catch (Exception ex)
            {
                logger.Error(ex);
                return UTConvert.ToErrRet(PridevioErrs.ErrCode.E0x03000000, ex.Message);
            }
        }

        public PridevioResult ChkProID(string projectID, string newproID, string oldproid, string startTime, string endTime, string domainname)
        {
            // Turns a server reply code into a PridevioResult. Where no server check is made,
            // result is set to "0", which reaches the success branch.
            string hostName = "";
            var utcresult = new PridevioResult();
            string result = string.Empty;
            try
            {
                hostName = PriveDor.PriveDor.Default.HostName;
                // With domainname empty, as every caller in this class passes it, this branch is
                // taken only when HostName is itself the empty string.
                if (string.IsNullOrEmpty(domainname) && hostName.Equals(domainname))
                {
                    result = "0";
                }
                else if (FenraLio.GlobalVars.IsConnectNetwork)
                {
                    logger.Error("网络是通的");
                    if (FenraLio.GlobalVars.IsConnectUtcServer)
                    {
                        logger.Error("外网");
                        result = ChkProBySer(projectID, privedor.StringOperator.Time2Date(startTime), privedor.StringOperator.Time2Date(endTime), oldproid, newproID, domainname, true);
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
            catch (System.Net.WebException ex)
            {
                //外网不通
                logger.Error("内网1" + ex);
                result = "0";
            }
            catch (System.Net.Sockets.SocketException sex)
            {
                //内网网络不通
                logger.Error("内网2" + sex);
                result = "0";
            }
            catch (Exception ex)
            {
                logger.Error(ex.ToString());
                return UTConvert.ToErrRet(PridevioErrs.ErrCode.E0x03000000, ex.Message);
            }


            // Maps server codes to errors: "304" to E0x03000023, "303" to E0x03000025, "301" to
            // E0x03000020, "-1" to E0x03000050, "0" to success, and any other value, including an
            // empty string, to E0x03000017.
            if (result.Equals("304"))
            {
                utcresult = UTConvert.ToErrRet(PridevioErrs.ErrCode.E0x03000023, "");
                logger.Error(utcresult.Message);
                return utcresult;
            }
            else if (result.Equals("303"))
            {
                utcresult = UTConvert.ToErrRet(PridevioErrs.ErrCode.E0x03000025, "");
                logger.Error(utcresult.Message);
                return utcresult;
            }
            else if (result.Equals("301"))
            {
                utcresult = UTConvert.ToErrRet(PridevioErrs.ErrCode.E0x03000020, "");
                logger.Error(utcresult.Message);
                return utcresult;
            }
            else if (result.Equals("-1"))
            {
                utcresult = UTConvert.ToErrRet(PridevioErrs.ErrCode.E0x03000050, "");
                logger.Error(utcresult.Message);
                return utcresult;
            }
            else if (result.Equals("0"))
            {
                return UTConvert.ToSuccessRet("success", "");
            }
            else
            {
                utcresult = UTConvert.ToErrRet(PridevioErrs.ErrCode.E0x03000017, "");
                logger.Error(utcresult.Message);
                return utcresult;
            }
        }


        #region  //token方式判断数据，ukeystandard方式剔除了。
        public string ChkProBySer(string pinCode, string projectcode)
        {
            // Reads the key's info list through the service without logging out and passes it to
            // the three-argument overload; any exception is rethrown.
            List<object> obj = new List<object>();
            privedor.Service ikey = new privedor.Service();
            try
            {
                obj = ikey.GetKeyInfoWithOutLogout(pinCode);
            }
            catch (Exception ex) { throw ex; }
            return ChkProBySer(pinCode, projectcode, obj);
        }

        public string ChkProBySer(string pinCode, string projectcode, List<object> listall)
        {
            privedor.Service ikey = new privedor.Service();
            // The service returns a JSON envelope with Code, Message and Result, where Result is
            // itself a JSON string that carries authTime and authName.
            string strResult = ikey.GetKeyAuthWithOutLogOut(pinCode, listall);


            string hostName = PriveDor.PriveDor.Default.HostName;
            string originName = Pridevio.Entities.PRIDEVIOEntity.originName;

            if (originName != null && !originName.Equals(""))
            {
                originName = PRIDEVIOCrypt.PRIDEVIOCrypt.RSADecrypt(originName, PriveDor.Properties.Resources.test, "KEY_PASSWORD_PLACEHOLDER", false);
            }
            string domainname = "";
            domainname = null;
            if (!"".Equals(domainname) && hostName.Equals(domainname))
            {
                Pridevio.Entities.PRIDEVIOEntity.chkold = "new";
                return "0";
            }
            try
            {
                NewtonsoftJson.Json.Linq.JObject jo1 = (NewtonsoftJson.Json.Linq.JObject)NewtonsoftJson.Json.JsonConvert.DeserializeObject(strResult);

                string result = jo1["Result"].ToString();
                string message = jo1["Message"].ToString();

                // A Code other than "0" is logged together with the raw reply and thrown with the
                // service's message.
                if (!jo1["Code"].ToString().Equals("0"))
                {
                    logger.Error("获取签章数据失败：" + strResult);
                    throw new Exception(message);
                }
                NewtonsoftJson.Json.Linq.JObject jo = (NewtonsoftJson.Json.Linq.JObject)NewtonsoftJson.Json.JsonConvert.DeserializeObject(result);

                string authBefor = jo["authTime"].ToString();
                string authName = jo["authName"].ToString();
                string oldAuthName = string.Empty;
                string newProID = string.Empty;

                //---注意！此处为新老授权判断的关键！
                if (authName.Contains("||"))
                {
                    newProID = authName.Replace("||", "%").Split('&')[0];
                    oldAuthName = authName.Replace("||", "%").Split('&')[1];
                }
                // authTime must have the form "start|end"; the two parts are passed on as they
                // are, as the date strings for the server request.
                if (!authBefor.Contains("|"))
                {
                    throw new Exception("数据格式不正确");
                }
                string start = authBefor.Split('|')[0];
                string end = authBefor.Split('|')[1];
                logger.Error("authBefor:" + start);
                return ChkProBySer(projectcode, start, end, newProID, oldAuthName, domainname, true);
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }

        #endregion
        /// <summary>
        /// 获取项目ID和口令，TOKEN方式
        /// </summary>
        /// <returns></returns>

        public string ChkProBySer(string projectcode, string authBefor, string authAfter, string authName, string newProID, string domainname, bool isencprojectcode = true)
        {
            // The request URL is the hostName entry of the UTCHOST profile section followed by the
            // fixed authUrl path.
            string wbserverUrl = TorbeRio.PRIDEVIOEnDe.readProfile("UTCHOST", "hostName")[0] + TorbeRio.UTCKEYTAG.authUrl;
            String begTime = "2019-01-25 00:00:00";
            String newProIDEnc = "";
            String newOldName = "";
            string result = string.Empty;
            Return errorstr = new Return();
            try
            {
                // At least one of the two IDs has to be non-empty, or nothing is left to send and
                // the key is rejected.
                if (string.IsNullOrEmpty(authName) && string.IsNullOrEmpty(newProID))
                {
                    throw new Exception("钥匙不可以在该平台使用，签章数据为空");
                }
                DateTime beftime;
                DateTime afttime;
                DateTime compareTime;
                try
                {
                    // Both time strings must parse with Convert.ToDateTime; any failure, including
                    // an empty value, is rethrown as a single time-conversion exception.
                    if (authBefor.Equals("") || authBefor == null || authAfter.Equals("") || authAfter == null)
                    {
                        throw new Exception("授权时间为空");
                    }
                    beftime = System.Convert.ToDateTime(authBefor);
                    afttime = System.Convert.ToDateTime(authAfter);
                }
                catch (Exception ex)
                {
                    logger.Error(ex.ToString());
                    throw new Exception("时间转换异常,请检查授权时间是否正确");
                }
                try
                {

                    compareTime = System.Convert.ToDateTime(begTime);
                }
                catch (Exception ex)
                {
                    logger.Error(ex.ToString());
                    throw new Exception("时间转换异常");
                }
                // Compares the auth start with the fixed begTime cutoff; the outcome is only used
                // to log keys that start before the cutoff.
                int result1 = System.DateTime.Compare(beftime, compareTime);
                Dictionary<String, String> par1 = new Dictionary<String, String>();
                String authNameEnc = string.Empty;

                try
                {
                    // A 128-character authName is sent as it is; any other non-empty value is
                    // RSA-encrypted with the test1 resource first. A null authName makes the
                    // Length check throw, and the catch turns that into the errorstr exception.
                    if (authName.Length == 128)
                    {
                        newOldName = authName;
                    }
                    else
                    {
                        if (authName.Equals("") || authName == null)
                        {
                            logger.Error("老授权码是空");
                        }
                        else
                        {
                            authNameEnc = PRIDEVIOCrypt.PRIDEVIOCrypt.RSAEncrypt(authName, PriveDor.Properties.Resources.test1, false);
                        }
                        logger.Error("authName" + authName);
                        newOldName = authNameEnc;
                    }
                }
                catch (Exception ex)
                {
                    logger.Error("加密失败" + ex.ToString());
                    throw new Exception(errorstr.Code + "PRIDEVIOError" + errorstr.Message);
                }
                // An empty old ID is still added as an empty "platformoldcode" value, so the
                // server always gets the field.
                par1.Add("platformoldcode", newOldName);
                if (result1 < 0)
                {
                    logger.Error("老的钥匙：" + authNameEnc);
                }


                String newname = "";
                try
                {
                    // A non-empty new ID is encrypted and also sets the global chkold flag to
                    // "new"; an empty one is sent as an empty "platformcode".
                    if (string.IsNullOrEmpty(newProID))
                    {
                        logger.Error("新的授权ID是空：" + newProID);
                        newname = string.Empty;
                    }
                    else
                    {
                        newname = PRIDEVIOCrypt.PRIDEVIOCrypt.RSAEncrypt(newProID, PriveDor.Properties.Resources.test1, false);
                        Pridevio.Entities.PRIDEVIOEntity.chkold = "new";
                    }
                    logger.Error("authName" + authName);
                }
                catch (Exception ex)
                {
                    errorstr = UTCENUM.codeStr(UTCENUM.DES(PridevioErrs.ErrCode.E0x03000023));
                    logger.Error("加密失败" + ex.ToString());
                    throw new Exception(errorstr.Code + "PRIDEVIOError" + errorstr.Message);
                }
                newProIDEnc = newname;
                par1.Add("platformcode", newProIDEnc);

                // isencprojectcode defaults to true, meaning the caller already passes an
                // encrypted project code; only false makes this method encrypt it.
                if (!isencprojectcode)
                {
                    projectcode = PRIDEVIOCrypt.PRIDEVIOCrypt.RSAEncrypt(projectcode, PriveDor.Properties.Resources.test1, false);
                }
                par1.Add("projectcode", projectcode);

                if (domainname == null || domainname.Equals(""))
                {
                    par1.Add("domainname", "");
                }
                else
                {
                    par1.Add("domainname", domainname);
                }
                // The reply is parsed as a PridevioResult, and only its Code is returned for the
                // caller to map to a result.
                result = PriveDor.HttpRequest.CreatePostHttpResponse(wbserverUrl, par1);
                logger.Error("服务器结果是：" + result);
                var cRet = UTCFn.DeserializeJson<PridevioResult>(result);
                result = cRet.Code;
                return result;
            }
            catch (Exception ex)
            {
                throw ex;
            }


        }



        /// <summary>
        /// 获取软件使用标识
        /// </summary>
        /// <returns></returns>
        public static PridevioResult GetProID(Pkcs11Slot _selectedSlot, out PridevioEAuth auther)
        {
            // Reads the authorization like GetProIDNoLogOut, but the finally block always logs out
            // of the slot and disposes the PKCS#11 library, even on success, so a later key access
            // has to open them again.
            auther = new PridevioEAuth();
            try
            {
                PridevioResult ret = PRIDEVIOAuth.GetProIDNoLogOut(_selectedSlot, out auther);
                return ret;
            }
            catch (Exception ex)
            {
                logger.Error(ex);
                return UTConvert.ToErrRet(PridevioErrs.ErrCode.E0x03000000, ex.Message);
            }
            finally
            {
                PRIDEVIOServices.LogoutSlot();
                PRIDEVIOServices.DisposeLibrary();
            }
        }

        public static PridevioResult GetProIDLogOut(Pkcs11Slot _selectedSlot, out PridevioEAuth auther)
        {
            // The same read and cleanup as GetProID, but exceptions are swallowed silently, so a
            // failure returns either the partial result or an empty PridevioResult.
            PridevioResult ret=new PridevioResult();
            auther = new PridevioEAuth();
            try
            {
                ret = PRIDEVIOAuth.GetProIDNoLogOut(_selectedSlot, out auther);
            }
            catch (Exception ex)
            {
            }
            finally
            {
                PRIDEVIOServices.LogoutSlot();
                PRIDEVIOServices.DisposeLibrary();
            }

            return ret;
        }


        /// <summary>
        /// 通过SKF方法获取SKF中（KeyName=10）的数据，并解析，主要注意此Key为敏感Key，加密密钥时，需加设备序列号信息
        /// </summary>
        /// <returns></returns>
        public static PridevioResult GetProID_Skf(out PridevioEAuth auther)
        {
            // Reads the SKF file "10" through CoreApi, which is opened with the shared SKF_APP
            // device, application and PIN values; SetAllLic_Skf writes the same file in the same
            // format.
            auther = new PridevioEAuth();
            PridevioResult ret = new PridevioResult();
            try
            {
                PRIDEVIOSkfApi.CoreApi mCoreApi = new PRIDEVIOSkfApi.CoreApi(SKF_APP.phdev, SKF_APP.ppapp, SKF_APP.KeyPin);
                string skfData = mCoreApi.ReadFile("10");


                // A missing or empty file is returned directly as E0x03000026 and is not routed
                // through the catch.
                if (string.IsNullOrEmpty(skfData))
                {
                    ret = UTConvert.ToErrRet(PridevioErrs.ErrCode.E0x03000026);
                    return ret;
                }

                string curKeyId = string.Empty;
                PRIDEVIOSkfApi.Lm_SApi.DEVINFO devinfo = new PRIDEVIOSkfApi.Lm_SApi.DEVINFO();
                // A nonzero GetKeyInfo status means the device serial cannot be read, and without
                // it the decryption key cannot be built.
                if (mCoreApi.GetKeyInfo(ref devinfo) == 0)
                {
                    curKeyId = PriveDor.Skf.Utils.GetKeyIdBySkf(devinfo.SerialNumber);
                }
                else
                {
                    ret = UTConvert.ToErrRet(PridevioErrs.ErrCode.E0x03000006);
                    logger.Error(UTCFn.SerializeToJson(ret));
                    throw new Exception(ret.Code + "PRIDEVIOError" + ret.Message);
                }
                // The decryption key is the key ID derived from the SKF serial number followed by
                // UTCKEYTAG.utckey, so the data only decrypts on the device it was written for.
                string keypin = curKeyId + UTCKEYTAG.utckey;
                byte[] bytedecdata = PRIDEVIOEnDe.PRIDEVIODecryptString(skfData, keypin);
                var authStrObj = Pridevio.Utils.JsonUtil.Deserialize<PridevioEAuth>(PriveDor.Skf.Utils.GetString(bytedecdata));

                // The decrypted JSON counts as valid only when it parses, IsAuth is true and
                // AuthName is non-empty; otherwise E0x03000039 is thrown and ends up as the
                // message of an E0x03000000 result.
                if (authStrObj != null && authStrObj.IsAuth && !string.IsNullOrEmpty(authStrObj.AuthName))
                {
                    ret.Result = authStrObj;
                    ret.Code = "0";
                    return ret;
                }
                else
                {
                    ret = UTConvert.ToErrRet(PridevioErrs.ErrCode.E0x03000039);
                    throw new Exception(ret.Code + "PRIDEVIOError" + ret.Message);
                }
            }
            catch (Exception ex)
            {
                // Every thrown error, including the coded ones above, is folded into E0x03000000,
                // with the original code and message in the text.
                logger.Error(ex.ToString());
                ret = UTConvert.ToErrRet(PridevioErrs.ErrCode.E0x03000000, ex.Message);
            }

            return ret;
        }

        /// <summary>
        /// 根据元数据的值解析授权类型：新授权（SQ）、老授权（FSAppExt）
        /// </summary>
        /// <param name="_selectedSlot"></param>
        /// <returns></returns>
        public static PridevioResult GetProIDNoLogOut(Pkcs11Slot _selectedSlot, out PridevioEAuth auther)
        {
            // tRet.Result carries a dictionary with "authTime" and "authName", and the out
            // parameter auther gets the same values as typed fields.
            PridevioResult tRet = new PridevioResult();
            auther = new PridevioEAuth();

            PRIDEVIOServices sers = new PRIDEVIOServices();

            try
            {
                // A missing slot, or a loaded library whose name contains "NORLERIA", makes the
                // code reselect the slot with the stored PIN and publish it in the static
                // privedor.Service._selectedSlot.
                if (_selectedSlot == null || (Pridevio.Entities.PridevioEUkey.Ware != null && Pridevio.Entities.PridevioEUkey.Ware.LibraryName.Contains("NORLERIA")))
                {
                    _selectedSlot = sers.GetSelectedSlot(PridevioEUkey.KeyPin);
                    privedor.Service._selectedSlot = _selectedSlot;
                }
                List<Pkcs11DataObjectInfo> p11doi = _selectedSlot.ReadDataObjects();
                if (p11doi == null)
                {
                    tRet = UTConvert.ToErrRet(PridevioErrs.ErrCode.E0x03000036);
                    logger.Error(tRet.Message);
                    return tRet;
                }

                Pkcs11TokenInfo tokenInfo = _selectedSlot.ReadTokenInfo();

                if (tokenInfo == null)
                {
                    tRet = UTConvert.ToErrRet(PridevioErrs.ErrCode.E0x03000035);
                    logger.Error(tRet.Message);
                    return tRet;
                }

                // An empty object list triggers one reselection and reread; if the list is still
                // empty, the loop finds nothing and E0x03000024 follows.
                if (p11doi.Count <= 0)
                {
                    _selectedSlot = sers.GetSelectedSlot(PridevioEUkey.KeyPin);
                    privedor.Service._selectedSlot = _selectedSlot;
                    p11doi = _selectedSlot.ReadDataObjects();
                }

                string exportFileName = null;
                byte[] exportFileData = null;
                bool finDataFile = false;
                logger.Info("p11doi的元素个数" + p11doi.Count);
                foreach (var p11do in p11doi)
                {
                    string skfFileName = "";
                    skfFileName = p11do.CkaLabel;
                    logger.Info("CkaApplication:" + p11do.CkaApplication + "，CkaLabel：" + skfFileName);
                    // The label is matched both with and without a trailing NUL character, so
                    // tokens that store labels either way are found.
                    if (p11do != null && skfFileName != null
                    && (skfFileName.Equals("10\0")
                    || skfFileName.Equals("10")))
                    {

                        finDataFile = true;

                        try
                        {
                            // An export failure is returned as E0x03000007 straight away, and no
                            // other objects are tried.
                            _selectedSlot.ExportDataObject(p11do, out exportFileName, out exportFileData);
                        }
                        catch (Exception e)
                        {
                            tRet = UTConvert.ToErrRet(PridevioErrs.ErrCode.E0x03000007);
                            logger.Error(e.ToString());
                            return tRet;
                        }
                        if (exportFileData != null && !exportFileData.Equals(""))
                        {
                            string dataStr = Encoding.UTF8.GetString(exportFileData);
                            // The exported bytes are read as UTF-8 text and decrypted with the
                            // token serial number plus UTCKEYTAG.utckey; the plaintext is then
                            // decoded with the system default encoding.
                            byte[] bytedecdata = PRIDEVIOEnDe.PRIDEVIODecryptString(dataStr, tokenInfo.SerialNumber + UTCKEYTAG.utckey);
                            dataStr = System.Text.Encoding.Default.GetString(bytedecdata);
                            logger.Error(dataStr.ToString());
                            dataStr = dataStr.Replace("\r\n", ""); //去掉换行 13,10
                            // Fields are separated by "--END--" after CR/LF pairs are removed;
                            // only records with 9, 11 or 12 fields are accepted, and any other
                            // count returns E0x03000040.
                            string[] arrWrite = privedor.StringOperator.split(dataStr, "--END--", true);
                            //长度不对返回false
                            if (arrWrite.Length != 11 //老的产品检验数据格式
                                && arrWrite.Length != 9//新的数据格式无授权标识
                                &&arrWrite.Length != 12)
                            {
                                tRet = UTConvert.ToErrRet(PridevioErrs.ErrCode.E0x03000040);
                                logger.Error(tRet.Message);
                                return tRet;

                            }
                            Dictionary<String, String> par1 = new Dictionary<String, String>();
                            String start = "";
                            String end = "";
                            // Field 4 is the start time, field 5 the end time, field 7 the first
                            // auth ID, and field 10, present only when there are more than 10
                            // fields, the second auth ID.
                            string bgtime = arrWrite[4];
                            string enttime = arrWrite[5];
                            string bgtimend = arrWrite[7];
                            string enttimend = arrWrite.Length > 10 ? arrWrite[10] : "";


                            // Times that already contain '-' are stored as they are; otherwise
                            // both are converted with Time2DateS, so "authTime" always joins the
                            // two values with '|'. Empty times are stored as "".
                            if (bgtime != "" && enttime != "")
                            {
                                //兼容-
                                if (bgtime.Contains("-") && enttime.Contains("-"))
                                {
                                    start = bgtime;
                                    end = enttime;
                                    par1.Add("authTime", start + "|" + end);
                                }
                                else
                                {
                                    start = privedor.StringOperator.Time2DateS(bgtime);
                                    end = privedor.StringOperator.Time2DateS(enttime);
                                    par1.Add("authTime", start + "|" + end);
                                }

                            }
                            else
                            {
                                par1.Add("authTime", "");
                            }
                            //新授权ID

                            String useauthName = string.Empty;
                            // Only a 12-field record joins fields 7 and 10 as "f7|f10"; 9- and
                            // 11-field records keep field 7 alone, so callers splitting on '|' get
                            // just an old ID.
                            if (arrWrite.Length >= 12)
                            {
                                useauthName = bgtimend + "|" + enttimend;

                                par1.Add("authName", useauthName);
                            }
                            else {
                                useauthName = bgtimend;
                                par1.Add("authName", useauthName);
                            }
                            if (arrWrite.Length >= 13)
                            {
                                string savetype = arrWrite[11];
                                par1.Add("saveType", savetype);
                            }


                            auther.AuthName = useauthName;
                            auther.IsAuth = true;
                            // The Unix fields must parse as Int32; otherwise the exception reaches
                            // the outer catch and the whole read returns E0x03000000.
                            auther.StartUnixTime = Convert.ToInt32(bgtime);
                            auther.ExpireUnixTime = Convert.ToInt32(enttime);

                            tRet.Result = par1;
                            tRet.Code = "0";
                            return tRet;
                        }
                        else
                        {
                            tRet = UTConvert.ToErrRet(PridevioErrs.ErrCode.E0x03000002);
                            return tRet;
                        }
                    }
                }

                // Reached only when no data object with label "10" exists, because a found object
                // always returns from inside the loop.
                if (!finDataFile)
                {
                    tRet = UTConvert.ToErrRet(PridevioErrs.ErrCode.E0x03000024);
                    logger.Error(tRet.Message);
                    return tRet;
                }
                else
                {
                    logger.Error("hashAuthMsg结果为：" + finDataFile.ToString() + "，但是文件导出失败了");
                    tRet = UTConvert.ToErrRet(PridevioErrs.ErrCode.E0x03000024);
                    logger.Error(tRet.Message);
                    return tRet;
                }
            }
            catch (Exception ex)
            {
                logger.Error(ex.ToString());
                return UTConvert.ToErrRet(PridevioErrs.ErrCode.E0x03000000, ex.Message);
            }
        }

        /// <summary>
        /// UKEYStandard接口调用，写入授权信息
        /// </summary>
        /// <param name="pin">口令</param>
        /// <param name="authCode">授权码</param>
        /// <param name="startUnixTime">授权开始</param>
        /// <param name="expireUnixTime">授权过期</param>
        /// <returns></returns>
        public static PridevioResult WriteKeyAuth(string pin, string authCode, string startUnixTime, string expireUnixTime)
        {
            // Writes the auth code first and the licence time second, and stops after a failed
            // code write so the time is not written.
            PridevioResult ret = new PridevioResult();
            try
            {
                privedor.Service ikey = new privedor.Service();
                // An empty authCode skips the code write; an empty expireUnixTime skips the time
                // write. With both empty, an empty PridevioResult is returned.
                if (!string.IsNullOrEmpty(authCode))
                {
                    string strResult = ikey.SetProInfo(pin, authCode);
                    ret = UTCFn.DeserializeJson<PridevioResult>(strResult);
                    if (!UTCFn.ValidRetCode(ret.Code))
                        return ret;
                }
                if (!string.IsNullOrEmpty(expireUnixTime))
                {
                    string strResult = ikey.SetLisenceTime(pin, startUnixTime, expireUnixTime);
                    ret = UTCFn.DeserializeJson<PridevioResult>(strResult);
                }
            }
            catch { }
            return ret;
        }

        /// <summary>
        /// 写入对象的授权信息
        /// </summary>
        /// <param name="auth"></param>
        /// <returns></returns>
        public static PridevioResult WriteKeyAuth(Pkcs11Slot _slot, PridevioEAuth auth)
        {
            // An empty PridevioResult means not written; a success result is returned only when
            // SetAllLic reports true.
            PridevioResult ret = new PridevioResult();
            try
            {
                PRIDEVIOAuth ua = new PRIDEVIOAuth();



                string authCode = auth.AuthName;

                // When the auth is marked as not encrypted, the value that gets RSA-encrypted is
                // the static PridevioEUkey.Auth.AuthName, not the auth parameter's own name.
                if (!auth.isAuthEnc && !string.IsNullOrEmpty(authCode))
                {
                    authCode = EnDeUtil.RsaEncrypt(PridevioEUkey.Auth.AuthName, "RSA_KEY_XML_PLACEHOLDER", "utf-8");
                }
                // The auth code and both times must be present and positive, so a zero or unset
                // time leaves the key unchanged.
                if (!string.IsNullOrEmpty(authCode) && auth.StartUnixTime > 0 && auth.ExpireUnixTime > 0)
                {
                    // SetAllLic without a slot argument works on the static slot, which is why
                    // _slot is published there first.
                    privedor.Service._selectedSlot = _slot;
                    if (ua.SetAllLic(authCode, auth.StartUnixTime + "", auth.ExpireUnixTime + "", PRIDEVIOAuth.compname, ""))
                    {
                        return UTConvert.ToSuccessRet("Success", "Success");
                    }
                }
            }
            catch (Exception ex)
            {
                logger.Error("写入SQ失败了：" + ex);
            }

            return ret;
        }
        /// <summary>
        /// Splits an encrypted proID into its old and new auth IDs. It decrypts with the test
        /// resource and a fixed password, then splits the plaintext on '|'.
        /// </summary>
        private void DECProID(string proID, out string oldproid, out string newproid)
        {
            string oldauthid = string.Empty;
            string newauthid = string.Empty;
            Return errorstr = new Return();
            // An empty proID yields two empty IDs and no error. proID must not be null, because
            // Equals is called on it first.
            if (!proID.Equals("") && proID != null)
            {
                //proid待解析
                logger.Error(proID);
                string decodename = PRIDEVIOCrypt.PRIDEVIOCrypt.RSADecrypt(proID, PriveDor.Properties.Resources.test, "KEY_PASSWORD_PLACEHOLDER", false);
                logger.Info("解密后的proID" + decodename);
                // Plaintext without '|' throws with E0x03000030. Otherwise "A|B" gives old "A" and
                // new "B", and anything after a second '|' is ignored.
                if (!decodename.Contains("|"))
                {

                    errorstr = UTCENUM.codeStr(UTCENUM.DES(PridevioErrs.ErrCode.E0x03000030));
                    throw new Exception(errorstr.Code + "PRIDEVIOError" + errorstr.Message);
                }
                oldauthid = decodename.Split('|')[0];
                newauthid = decodename.Split('|')[1];
            }
            else
            {
                oldauthid = "";
                newauthid = "";
            }
            oldproid = oldauthid;
            newproid = newauthid;
        }

        /// <summary>
        /// 设置点击使用按纽弹出对话框 的软件key存储授权信息
        /// </summary>
        /// <returns></returns>
        internal bool SetProLic(Pkcs11Slot _slot, string proID, string cname)
        {

            // Replaces the key's authorization object with one that carries the old and new auth
            // IDs and cname; times are not touched.
            Return errorstr = new Return();
            string oldAuthId = string.Empty;
            string newAuthId = string.Empty;

            try
            {
                // Any decoding failure is reported as E0x03000023, whatever the inner cause.
                DECProID(proID, out oldAuthId, out newAuthId);
            }
            catch (Exception ex)
            {
                errorstr = UTCENUM.codeStr(UTCENUM.DES(PridevioErrs.ErrCode.E0x03000023));
                logger.Error(ex.ToString());
                throw new Exception(errorstr.Code + "PRIDEVIOError" + errorstr.Message);
            }

            Pkcs11TokenInfo tokeninfo = _slot.ReadTokenInfo();
            if (tokeninfo == null)
            {
                errorstr = UTCENUM.codeStr(UTCENUM.DES(PridevioErrs.ErrCode.E0x03000035));
                logger.Error(UTCFn.SerializeToJson(errorstr));
                throw new Exception(errorstr.Code + "PRIDEVIOError" + errorstr.Message);
            }
            string sernum = tokeninfo.SerialNumber;
            // The same serial-plus-utckey key used for reading, so the rewritten object stays
            // readable by GetProIDNoLogOut.
            string keypin = sernum + UTCKEYTAG.utckey;
            bool finDataFile = false;
            try
            {
                foreach (var p11do in _slot.ReadDataObjects())
                {
                    string skfFileName = "";
                    skfFileName = p11do.CkaLabel;
                    logger.Info("CkaApplication:" + p11do.CkaApplication + "，CkaLabel：" + skfFileName);
                    // The condition matches objects whose label is null, "10" or "10\0"; the first
                    // match is rewritten and the method returns from inside the loop.
                    if (finDataFile && p11do == null || (skfFileName == null || skfFileName.Equals("10\0") || skfFileName.Equals("10")))
                    {
                        finDataFile = true;
                        try
                        {
                            string exportFileName = null;
                            byte[] exportFileData = null;
                            _slot.ExportDataObject(p11do, out exportFileName, out exportFileData);
                            string dataStr = Encoding.UTF8.GetString(exportFileData);
                            byte[] bytedecdata = PRIDEVIOEnDe.PRIDEVIODecryptString(dataStr, keypin);
                            dataStr = System.Text.Encoding.Default.GetString(bytedecdata);
                            dataStr = dataStr.Replace("\r\n", ""); //去掉换行 13,10
                            bool isnewdata = true;
                            // DoAuthStr receives the decrypted existing data, so fields not set
                            // here are carried into the new object list. The true flags pair with
                            // oldAuthId and newAuthId.
                            var authList = sers.DoAuthStr(p11do, sernum, dataStr, keypin, isnewdata, false, "", "", false, "", false, "", true, oldAuthId, false, "", true, newAuthId, cname, "");
                            //这里是数据增加
                            bool isExport = PRIDEVIOKey.CreateObjectToKey(privedor.Service._selectedSlot, authList);
                            if (isnewdata)
                            {
                                privedor.Service._selectedSlot = _slot;
                                //先写入，后删除
                                try
                                {
                                    var ret = _slot.ReadDataObjects();
                                    PRIDEVIOKey.DeleteObjectFormKey(_slot, p11do);
                                }
                                catch (Exception dex) { Pridevio.Utils.Globals.logger.Error("先写后删除" + dex); }
                            }
                            return isExport;
                        }
                        catch (Exception e)
                        {

                            errorstr = UTCENUM.codeStr(UTCENUM.DES(PridevioErrs.ErrCode.E0x03000000), e);
                            logger.Error(e.ToString());
                            throw new Exception(errorstr.Code + "PRIDEVIOError" + errorstr.Message);
                        }
                    }
                }
                // No existing object means a fresh one is built from empty data with the same ID
                // and name settings.
                if (!finDataFile)
                {
                    var authListArr = sers.DoAuthStr(null, sernum, "", keypin, false, false, "", "", false, "", false, "", true, oldAuthId, false, "", true, newAuthId, cname, "");
                    //这里是数据增加
                    return PRIDEVIOKey.CreateObjectToKey(_slot, authListArr);

                }

            }
            catch (Exception e)
            {
                errorstr = UTCENUM.codeStr(UTCENUM.DES(PridevioErrs.ErrCode.E0x03000000), e);
                logger.Error(e.ToString());
                throw new Exception(errorstr.Code + "PRIDEVIOError" + errorstr.Message);
            }
            return false;
        }

        /// <summary>
        /// Uses whichever slot was last published in privedor.Service._selectedSlot, so a call that
        /// changed it earlier decides which token is written.
        /// </summary>
        internal bool SetProLic(string proID, string cname)
        {
            var _slot = privedor.Service._selectedSlot;
            return this.SetProLic(_slot, proID, cname);
        }

        /// <summary>
        /// 设置点击使用按纽弹出对话框 的软件key存储授权组件
        /// </summary>
        /// <param name="cname"></param>
        /// <returns></returns>
        internal bool SetCompLic(string cname)
        {
            // Rewrites the authorization object with cname only, passing no auth IDs or times; it
            // always works on the static privedor.Service._selectedSlot.
            List<Pkcs11DataObjectInfo> p11doi = null; ;
            Return errorstr = new Return();
            string keypin = string.Empty;

            try
            {
                p11doi = privedor.Service._selectedSlot.ReadDataObjects();
                // A null object list throws E0x03000001, while a missing token info throws
                // E0x03000035.
                if (p11doi == null)
                {
                    errorstr = UTCENUM.codeStr(UTCENUM.DES(PridevioErrs.ErrCode.E0x03000001));
                    logger.Error(UTCFn.SerializeToJson(errorstr));
                    throw new Exception(errorstr.Code + "PRIDEVIOError" + errorstr.Message);
                }
                Pkcs11TokenInfo tokeninfo = privedor.Service._selectedSlot.ReadTokenInfo();
                if (tokeninfo == null)
                {
                    errorstr = UTCENUM.codeStr(UTCENUM.DES(PridevioErrs.ErrCode.E0x03000035));
                    logger.Error(UTCFn.SerializeToJson(errorstr));
                    throw new Exception(errorstr.Code + "PRIDEVIOError" + errorstr.Message);
                }
                string sernum = tokeninfo.SerialNumber;
                keypin = sernum + UTCKEYTAG.utckey;
                bool finDataFile = false;
                logger.Info("p11doi的元素个数" + p11doi.Count);
                try
                {
                    foreach (var p11do in p11doi)
                    {
                        string skfFileName = "";
                        skfFileName = p11do.CkaLabel;
                        logger.Info("CkaApplication:" + p11do.CkaApplication + "，CkaLabel：" + skfFileName);
                        // Uses the same label match and write-then-delete order as SetProLic; the
                        // first matching object is replaced and its creation result returned.
                        if (finDataFile && p11do == null || (skfFileName == null || skfFileName.Equals("10\0") || skfFileName.Equals("10")))
                        {
                            finDataFile = true;
                            try
                            {
                                string exportFileName = null;
                                byte[] exportFileData = null;
                                privedor.Service._selectedSlot.ExportDataObject(p11do, out exportFileName, out exportFileData);
                                string dataStr = Encoding.UTF8.GetString(exportFileData);
                                byte[] bytedecdata = PRIDEVIOEnDe.PRIDEVIODecryptString(dataStr, keypin);
                                dataStr = System.Text.Encoding.Default.GetString(bytedecdata);
                                dataStr = dataStr.Replace("\r\n", ""); //去掉换行 13,10
                                bool isnewdata = true;
                                // The boolean flags for times and auth IDs are all false here, so
                                // DoAuthStr gets only the existing data and cname.
                                var authList = sers.DoAuthStr(p11do, sernum, dataStr, keypin, isnewdata, false, "", "", false, "", false, "", false, "", false, "", false, "", cname, "");
                                //这里是数据增加
                                bool isExport = PRIDEVIOKey.CreateObjectToKey(privedor.Service._selectedSlot, authList);
                                if (isnewdata)
                                {
                                    try
                                    {
                                        p11doi = privedor.Service._selectedSlot.ReadDataObjects();
                                        PRIDEVIOKey.DeleteObjectFormKey(privedor.Service._selectedSlot, p11do);
                                    }
                                    catch (Exception dex) { Pridevio.Utils.Globals.logger.Error("先写后删除" + dex); }
                                }
                                return isExport;

                            }
                            catch (Exception e)
                            {
                                errorstr = UTCENUM.codeStr(UTCENUM.DES(PridevioErrs.ErrCode.E0x03000000), e);
                                logger.Error(e.ToString());
                                throw new Exception(errorstr.Code + "PRIDEVIOError" + errorstr.Message);
                            }
                        }
                    }
                    // With no object labelled "10", a new one is created from empty data and
                    // carries only cname.
                    if (!finDataFile)
                    {
                        var authList = sers.DoAuthStr(null, sernum, "", keypin, false, false, "", "", false, "", false, "", false, "", false, "", false, "", cname, "");
                        //这里是数据增加
                        return PRIDEVIOKey.CreateObjectToKey(privedor.Service._selectedSlot, authList);

                    }
                }
                catch (Exception e)
                {
                    errorstr = UTCENUM.codeStr(UTCENUM.DES(PridevioErrs.ErrCode.E0x03000000), e);
                    logger.Error(e.ToString());
                    throw new Exception(errorstr.Code + "PRIDEVIOError" + errorstr.Message);
                }
            }
            catch (Exception e)
            {
                errorstr = UTCENUM.codeStr(UTCENUM.DES(PridevioErrs.ErrCode.E0x03000000), e);
                logger.Error(e.ToString());
                throw new Exception(errorstr.Code + "PRIDEVIOError" + errorstr.Message);
            }
            return false;
        }

        internal bool SetLicTime(Pkcs11Slot _slot, string startTime, string endTime, string cname)
        {
            // Rewrites only the start and end times of the authorization object on _slot; the
            // finally block publishes _slot as the static selected slot whether or not the write
            // succeeds.
            PridevioResult tRet = new PridevioResult();
            List<Pkcs11DataObjectInfo> p11doi = new List<Pkcs11DataObjectInfo>();
            string sernum = string.Empty;
            string keypin = string.Empty;
            try
            {
                // A null object list or missing token info is thrown here and then wrapped again
                // by the outer catch as E0x03000030.
                p11doi = _slot.ReadDataObjects();
                if (p11doi == null)
                {
                    tRet = UTConvert.ToErrRet(PridevioErrs.ErrCode.E0x03000001);
                    logger.Error(UTCFn.SerializeToJson(tRet));
                    throw new Exception(tRet.Code + "PRIDEVIOError" + tRet.Message);
                }
                Pkcs11TokenInfo tokeninfo = _slot.ReadTokenInfo();
                if (tokeninfo == null)
                {
                    tRet = UTConvert.ToErrRet(PridevioErrs.ErrCode.E0x03000035); ;
                    logger.Error(UTCFn.SerializeToJson(tRet));
                    throw new Exception(tRet.Code + "PRIDEVIOError" + tRet.Message);
                }
                sernum = tokeninfo.SerialNumber;
                keypin = sernum + UTCKEYTAG.utckey;
                bool finDataFile = false;
                logger.Info("p11doi的元素个数" + p11doi.Count);
                foreach (var p11do in p11doi)
                {
                    string skfFileName = "";
                    skfFileName = p11do.CkaLabel;
                    logger.Info("CkaApplication:" + p11do.CkaApplication + "，CkaLabel：" + skfFileName);
                    if (finDataFile && p11do == null || (skfFileName == null || skfFileName.Equals("10\0") || skfFileName.Equals("10")))
                    {
                        finDataFile = true;
                        try
                        {
                            string exportFileName = null;
                            byte[] exportFileData = null;
                            _slot.ExportDataObject(p11do, out exportFileName, out exportFileData);
                            string dataStr = Encoding.UTF8.GetString(exportFileData);
                            byte[] bytedecdata = PRIDEVIOEnDe.PRIDEVIODecryptString(dataStr, keypin);
                            dataStr = System.Text.Encoding.Default.GetString(bytedecdata);

                            dataStr = dataStr.Replace("\r\n", ""); //去掉换行 13,10
                            bool isnewdata = true;
                            // The true flag after isnewdata pairs with startTime and endTime, so
                            // DoAuthStr replaces only the time fields in the existing data.
                            var authList = sers.DoAuthStr(p11do, sernum, dataStr, keypin, isnewdata, true, startTime, endTime, false, "", false, "", false, "", false, "", false, "", cname, "");

                            logger.Error("写入数据结果开始");
                            bool isExport = PRIDEVIOKey.CreateObjectToKey(_slot, authList);
                            if (isnewdata)
                            {
                                try
                                {

                                    // The static slot is set before deletion so that
                                    // DeleteObjectFormKey, which is given the static slot, works
                                    // on the same token that was just written.
                                    privedor.Service._selectedSlot = _slot;
                                    var ret = _slot.ReadDataObjects();
                                    PRIDEVIOKey.DeleteObjectFormKey(privedor.Service._selectedSlot, p11do);
                                }
                                catch (Exception dex) { Pridevio.Utils.Globals.logger.Error("先写后删除" + dex); }
                            }

                            logger.Error("写入数据结果：" + isExport.ToString());
                            return isExport;

                        }
                        catch (Exception e)
                        {
                            tRet = UTConvert.ToErrRet(PridevioErrs.ErrCode.E0x03000030, e.Message);
                            logger.Error(e.ToString());
                            throw new Exception(tRet.Code + "PRIDEVIOError" + tRet.Message);
                        }
                    }
                }
                // No existing object: a new one is created that holds only the times and cname.
                if (!finDataFile)
                {
                    //再次没有找到
                    var authList = sers.DoAuthStr(null, sernum, "", keypin, false, true, startTime, endTime, false, "", false, "", false, "", false, "", false, "", cname, "");
                    //这里是数据增加
                    return PRIDEVIOKey.CreateObjectToKey(_slot, authList);
                }
            }
            catch (Exception e)
            {
                tRet = UTConvert.ToErrRet(PridevioErrs.ErrCode.E0x03000030, e.Message);
                logger.Error(e.ToString());
                throw new Exception(tRet.Code + "PRIDEVIOError" + tRet.Message);
            }
            finally
            {
                privedor.Service._selectedSlot = _slot;
            }

            return false;
        }

        /// <summary>
        /// Uses the slot last published in privedor.Service._selectedSlot; after the call that
        /// static holds the same slot again because of the finally block.
        /// </summary>
        internal bool SetLicTime(string startTime, string endTime, string cname)
        {
            var _slot = privedor.Service._selectedSlot;
            return this.SetLicTime(_slot, startTime, endTime, cname);
        }

        /// <summary>
        /// 软件key SKF接口存储授权组件（授权时间、授权信息、签章）
        /// </summary>
        /// <param name="proID"></param>
        /// <param name="startTime"></param>
        /// <param name="endTime"></param>
        /// <param name="cname"></param>
        /// <returns></returns>
        public bool SetAllLic_Skf(string proID, string startTime, string endTime, string cname)
        {
            // Writes the complete authorization (both auth IDs and both times) to the SKF file
            // "10" as encrypted JSON, the format GetProID_Skf reads back.
            PridevioResult tRet = new PridevioResult();
            int length2 = 10;
            string oldAuthId = string.Empty;
            string newAuthId = string.Empty;
            string serNum = string.Empty;
            string keypin = string.Empty;
            string reqStr = string.Empty;

            try
            {
                DECProID(proID, out oldAuthId, out newAuthId);
            }
            catch (Exception ex)
            {
                tRet = UTConvert.ToErrRet(PridevioErrs.ErrCode.E0x03000023);
                logger.Error(ex.ToString());
                throw new Exception(tRet.Code + "PRIDEVIOError" + tRet.Message);
            }

            // Both times must have at least 10 characters and are cut to their first 10. For
            // example a 13-character value keeps its first 10 characters, while a 9-character
            // value throws E0x03000057.
            if (startTime.Length < length2 || endTime.Length < length2)
            {
                tRet = UTConvert.ToErrRet(PridevioErrs.ErrCode.E0x03000057);
                logger.Error(UTCFn.SerializeToJson(tRet));
                throw new Exception(tRet.Code + "PRIDEVIOError" + tRet.Message);
            }
            if (startTime.Length > length2)
            {
                startTime = startTime.Substring(0, length2);
            }
            if (endTime.Length > length2)
            {
                endTime = endTime.Substring(0, length2);
            }
            PRIDEVIOSkfApi.CoreApi mCoreApi = new PRIDEVIOSkfApi.CoreApi(SKF_APP.phdev, SKF_APP.ppapp, SKF_APP.KeyPin);
            PRIDEVIOSkfApi.Lm_SApi.DEVINFO devinfo = new PRIDEVIOSkfApi.Lm_SApi.DEVINFO();
            // The device serial sets the encryption key, so a failure to read it (a nonzero
            // status) stops the write with E0x03000006.
            if (mCoreApi.GetKeyInfo(ref devinfo) == 0)
            {
                serNum = PriveDor.Skf.Utils.GetKeyIdBySkf(devinfo.SerialNumber);
            }
            else
            {
                tRet = UTConvert.ToErrRet(PridevioErrs.ErrCode.E0x03000006);
                logger.Error(UTCFn.SerializeToJson(tRet));
                throw new Exception(tRet.Code + "PRIDEVIOError" + tRet.Message);
            }

            // AuthName is stored as "old|new", the same shape ChkProID later splits on '|'. The
            // times must fit Int32, and a 10-digit value such as "9999999999" overflows and the
            // exception propagates.
            string reqJsonStr = Pridevio.Utils.JsonUtil.Serialize(new PridevioEAuth() { AuthName = oldAuthId + "|" + newAuthId, IsAuth = true, isNeedRewrite = false, StartUnixTime = Convert.ToInt32(startTime), ExpireUnixTime = Convert.ToInt32(endTime) });

            keypin = serNum + UTCKEYTAG.utckey;
            reqStr = PRIDEVIOEnDe.PRIDEVIOEncryptString(PriveDor.Skf.Utils.GetBytes(reqJsonStr), keypin);
            // CreateAndWriteFile returns 0 on success; any other status throws E0x03000003, so
            // true is returned only after a completed write.
            if (mCoreApi.CreateAndWriteFile("10", reqStr) != 0)
            {
                tRet = UTConvert.ToErrRet(PridevioErrs.ErrCode.E0x03000003);
                logger.Error(UTCFn.SerializeToJson(tRet));
                throw new Exception(tRet.Code + "PRIDEVIOError" + tRet.Message);
            }
            return true;

        }


        /// <summary>
        ///UKEYMsse接口SKF、NORLERIA-JITUKEY，SKF-2007SKF、S卡
        /// </summary>
        /// <param name="proID"></param>
        /// <param name="startTime"></param>
        /// <param name="endTime"></param>
        /// <param name="cname"></param>
        /// <returns></returns>
        public bool SetAllLic(string proID, string startTime, string endTime, string cname, string saveType = "")
        {
            // Writes auth IDs, times, cname and saveType to the authorization object on the static
            // slot. All parameters, including the encrypted proID, are logged at Error level.
            logger.Error("参数：" + proID + "," + startTime + "," + endTime + "," + cname + ".");

            PridevioResult tRet = new PridevioResult();
            string oldAuthId = string.Empty;
            string newAuthId = string.Empty;

            int length2 = 10;
            try
            {
                DECProID(proID, out oldAuthId, out newAuthId);
            }
            catch (Exception ex)
            {
                tRet = UTConvert.ToErrRet(PridevioErrs.ErrCode.E0x03000023);
                logger.Error(ex.ToString());
                throw new Exception(tRet.Code + "PRIDEVIOError" + tRet.Message);
            }
            // Same time rule as SetAllLic_Skf: shorter than 10 characters is rejected, longer
            // values are cut to their first 10 characters.
            if (startTime.Length < length2 || endTime.Length < length2)
            {
                tRet = UTConvert.ToErrRet(PridevioErrs.ErrCode.E0x03000057);
                logger.Error(UTCFn.SerializeToJson(tRet));
                throw new Exception(tRet.Code + "PRIDEVIOError" + tRet.Message);
            }
            if (startTime.Length > length2)
            {
                startTime = startTime.Substring(0, length2);
            }
            if (endTime.Length > length2)
            {
                endTime = endTime.Substring(0, length2);
            }
            // Works entirely on privedor.Service._selectedSlot, so the caller must have published
            // the target slot there; WriteKeyAuth does this before calling.
            Pkcs11TokenInfo tokeninfo = privedor.Service._selectedSlot.ReadTokenInfo();
            if (tokeninfo == null)
            {
                tRet = UTConvert.ToErrRet(PridevioErrs.ErrCode.E0x03000035);
                logger.Error(UTCFn.SerializeToJson(tRet));
                throw new Exception(tRet.Code + "PRIDEVIOError" + tRet.Message);
            }
            string sernum = tokeninfo.SerialNumber;
            string keypin = sernum + UTCKEYTAG.utckey;
            bool finDataFile = false;
            try
            {
                foreach (var p11do in privedor.Service._selectedSlot.ReadDataObjects())
                {
                    string skfFileName = "";
                    skfFileName = p11do.CkaLabel;
                    logger.Info("CkaApplication:" + p11do.CkaApplication + "，CkaLabel：" + skfFileName);
                    // Same label match as the other writers; the first object labelled null, "10"
                    // or "10\0" is exported, decrypted and replaced.
                    if (finDataFile && p11do == null || (skfFileName == null || skfFileName.Equals("10\0") || skfFileName.Equals("10")))
                    {
                        finDataFile = true;
                        try
                        {
                            string exportFileName = null;
                            byte[] exportFileData = null;
                            privedor.Service._selectedSlot.ExportDataObject(p11do, out exportFileName, out exportFileData);
                            string dataStr = Encoding.UTF8.GetString(exportFileData);
                            byte[] bytedecdata = PRIDEVIOEnDe.PRIDEVIODecryptString(dataStr, keypin);
                            dataStr = System.Text.Encoding.Default.GetString(bytedecdata);
                            dataStr = dataStr.Replace("\r\n", ""); //去掉换行 13,10
                            bool isnewdata = true;
                            // Both the time flag and the two auth-ID flags are true, and saveType
                            // is passed through, so every licence field is replaced in one write.
                            var authList = sers.DoAuthStr(p11do, sernum, dataStr, keypin, isnewdata, true, startTime, endTime, false, "", false, "", true, oldAuthId, false, "", true, newAuthId, cname, saveType);
                            //这里是数据增加
                            bool isExport = PRIDEVIOKey.CreateObjectToKey(privedor.Service._selectedSlot, authList);
                            // Write-then-delete: the old object is removed only after
                            // CreateObjectToKey has run, and a delete failure is only logged.
                            if (isnewdata)
                            {
                                try
                                {
                                    var ret = privedor.Service._selectedSlot.ReadDataObjects();
                                    PRIDEVIOKey.DeleteObjectFormKey(privedor.Service._selectedSlot, p11do);
                                }
                                catch (Exception dex) { Pridevio.Utils.Globals.logger.Error("先写后删除" + dex); }
                            }
                            return isExport;

                        }
                        catch (Exception e)
                        {
                            tRet = UTConvert.ToErrRet(PridevioErrs.ErrCode.E0x03000000, e.Message);
                            logger.Error(e.ToString());
                            throw new Exception(tRet.Code + "PRIDEVIOError" + tRet.Message);
                        }
                    }
                }
                // With no existing object, a fresh object holding all the given fields is created.
                if (!finDataFile)
                {
                    //再次没有找到
                    var authList = sers.DoAuthStr(null, sernum, "", keypin, false, true, startTime, endTime, false, "", false, "", true, oldAuthId, false, "", true, newAuthId, cname, saveType);
                    //这里是数据增加
                    return PRIDEVIOKey.CreateObjectToKey(privedor.Service._selectedSlot, authList);
                }
            }
            catch (Exception e)
            {
                tRet = UTConvert.ToErrRet(PridevioErrs.ErrCode.E0x03000000, e.Message);
                logger.Error(e.ToString());
                throw new Exception(tRet.Code + "PRIDEVIOError" + tRet.Message);
            }
            return false;

        }

        /// <summary>
        ///UKEYMsse接口SKF、NORLERIA-JITUKEY，SKF-2007SKF、S卡
        /// </summary>
        /// <param name="_slot"></param>
        /// <param name="proID"></param>
        /// <param name="startTime"></param>
        /// <param name="endTime"></param>
        /// <param name="cname"></param>
        /// <returns></returns>
        public bool SetAllLic(Pkcs11Slot _slot, string proID, string startTime, string endTime, string cname, string saveType = "")
        {
            // Same as the other SetAllLic overload, but reads and writes the explicit _slot, and
            // the finally block publishes _slot as the static selected slot.
            logger.Error("参数：" + proID + "," + startTime + "," + endTime + "," + cname + ".");

            PridevioResult tRet = new PridevioResult();
            string oldAuthId = string.Empty;
            string newAuthId = string.Empty;

            int length2 = 10;
            try
            {
                DECProID(proID, out oldAuthId, out newAuthId);
            }
            catch (Exception ex)
            {
                tRet = UTConvert.ToErrRet(PridevioErrs.ErrCode.E0x03000023);
                logger.Error(ex.ToString());
                throw new Exception(tRet.Code + "PRIDEVIOError" + tRet.Message);
            }
            // Start and end must each have at least 10 characters; longer values keep only their
            // first 10, matching the Unix-seconds width that GetProIDNoLogOut parses.
            if (startTime.Length < length2 || endTime.Length < length2)
            {
                tRet = UTConvert.ToErrRet(PridevioErrs.ErrCode.E0x03000057);
                logger.Error(UTCFn.SerializeToJson(tRet));
                throw new Exception(tRet.Code + "PRIDEVIOError" + tRet.Message);
            }
            if (startTime.Length > length2)
            {
                startTime = startTime.Substring(0, length2);
            }
            if (endTime.Length > length2)
            {
                endTime = endTime.Substring(0, length2);
            }
            Pkcs11TokenInfo tokeninfo = _slot.ReadTokenInfo();
            if (tokeninfo == null)
            {
                tRet = UTConvert.ToErrRet(PridevioErrs.ErrCode.E0x03000035);
                logger.Error(UTCFn.SerializeToJson(tRet));
                throw new Exception(tRet.Code + "PRIDEVIOError" + tRet.Message);
            }
            string sernum = tokeninfo.SerialNumber;
            string keypin = sernum + UTCKEYTAG.utckey;
            bool finDataFile = false;
            try
            {
                // Each object's CkaLabel is read before the match test, so the label check decides
                // which single object is rewritten.
                foreach (var p11do in _slot.ReadDataObjects())
                {
                    string skfFileName = "";
                    skfFileName = p11do.CkaLabel;
                    logger.Info("CkaApplication:" + p11do.CkaApplication + "，CkaLabel：" + skfFileName);
                    if (finDataFile && p11do == null || (skfFileName == null || skfFileName.Equals("10\0") || skfFileName.Equals("10")))
                    {
                        finDataFile = true;
                        try
                        {
                            string exportFileName = null;
                            byte[] exportFileData = null;
                            _slot.ExportDataObject(p11do, out exportFileName, out exportFileData);
                            string dataStr = Encoding.UTF8.GetString(exportFileData);
                            byte[] bytedecdata = PRIDEVIOEnDe.PRIDEVIODecryptString(dataStr, keypin);
                            dataStr = System.Text.Encoding.Default.GetString(bytedecdata);
                            dataStr = dataStr.Replace("\r\n", ""); //去掉换行 13,10
                            bool isnewdata = true;
                            var authList = sers.DoAuthStr(p11do, sernum, dataStr, keypin, isnewdata, true, startTime, endTime, false, "", false, "", true, oldAuthId, false, "", true, newAuthId, cname, saveType);
                            //这里是数据增加
                            bool isExport = PRIDEVIOKey.CreateObjectToKey(_slot, authList);
                            if (isnewdata)
                            {
                                try
                                {
                                    var ret = _slot.ReadDataObjects();
                                    PRIDEVIOKey.DeleteObjectFormKey(_slot, p11do);
                                }
                                catch (Exception dex) { Pridevio.Utils.Globals.logger.Error("先写后删除" + dex); }
                            }
                            return isExport;

                        }
                        catch (Exception e)
                        {
                            tRet = UTConvert.ToErrRet(PridevioErrs.ErrCode.E0x03000000, e.Message);
                            logger.Error(e.ToString());
                            throw new Exception(tRet.Code + "PRIDEVIOError" + tRet.Message);
                        }
                    }
                }
                // No matching object: the full record is created fresh on _slot.
                if (!finDataFile)
                {
                    //再次没有找到
                    var authList = sers.DoAuthStr(null, sernum, "", keypin, false, true, startTime, endTime, false, "", false, "", true, oldAuthId, false, "", true, newAuthId, cname, saveType);
                    //这里是数据增加
                    return PRIDEVIOKey.CreateObjectToKey(_slot, authList);
                }
            }
            catch (Exception e)
            {
                tRet = UTConvert.ToErrRet(PridevioErrs.ErrCode.E0x03000000, e.Message);
                logger.Error(e.ToString());
                throw new Exception(tRet.Code + "PRIDEVIOError" + tRet.Message);
            }
            finally
            {
                privedor.Service._selectedSlot = _slot;
            }
            return false;

        }
    }
}
