/*
 * Serves the signing client's request interface. DealData decodes an incoming request, refreshes
 * the seal-type setting and the cached key PIN, and then picks either the legacy or the 2019
 * authorization path. Each path may run license, whitelist, permission and token checks before
 * InvokedFunction looks up the function name in a fixed chain of name tables and calls the
 * matching library entry or one of this class's own handlers. ProcessInterfaceResult turns the
 * returned JSON into a Result, serializes it, and may start a background thread that shows an
 * error popup. State is shared through statics: the per-request authorization flag,
 * PridevioEUkey's PIN and slot, CacheUtil and UTCache entries for licenses, versions and used
 * tokens, and the dialog fields used by the STA file-picker threads. Helpers read ini values,
 * decrypt with an RSA key parsed from DER bytes, draw and encode images, and post statistics and
 * HTTP bodies.
 */
using Microsoft.Win32;
using Net.Pkcs11Admin;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Net;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Threading;
using System.Web;
using System.Windows.Forms;
using PriveDor;
using PriveDor.API;
using PriveDor.Driver.UKEY;
using UTCCrypt.BLL;
using TalreRex.Controls;
using TalreRex.Entities;
using TalreRex.Properties;
using TalreRex.Utils;
using FenraLio;
using UTCSeal.BLL;
using UTCTIP;
using TorbeRio;
using Pridevio.Cores;
using Pridevio.Entities;
using Utc.Security.Api;
using Pridevio.Utils;
using DaemonConvert = TalreRex.Utils.UTConvert;
using UtcConvert = Pridevio.Utils.UTConvert;

namespace TalreRex
{
	/// <summary>
	/// Holds both the request pipeline and the handlers that DaeMap reaches by reflection.
	/// InvokedFunction builds a fresh UTCService for those handlers, so instance fields such as uk
	/// and fileDialog belong to that new object. Static fields are shared by every instance and
	/// every request thread.
	/// </summary>
	internal class UTCService
	{
        /// <summary>
        /// Popup form most recently shown by PopErrorCode. The next popup reads this field to close
        /// the earlier window first. It is written from background threads and still points at the
        /// disposed form after that form closes, which is why PopErrorCode checks IsDisposed.
        /// </summary>
        internal static UTCCodePop FrmSingleton = null;

        /// <summary>
        /// Key helper used by GetCertList for the certificate list and by GetProInfo for the key's
        /// authorization data.
        /// </summary>
        private UTCAEKey uk = new UTCAEKey();

        /// <summary>
        /// Static flag that CheckNeedAuthorizeFromIni resets on every request before the request
        /// methods read it. Because it is static, concurrent requests write the same field.
        /// </summary>
        private static bool IsNeedCheckAuthorizeOn = false;

        /// <summary>
        /// Source of the statistics fields read by RecordDataToSer and RecordDataToSerRenew. When
        /// it is null, both methods post an empty body.
        /// </summary>
        private static JObject obJson = null;

        /// <summary>
        /// Path appended to the host value read from the UTCHOST/hostName ini entry to form the
        /// statistics URL.
        /// </summary>
        private static string addStatisUrl = "/utcbpc/statis/addStatisDetail";

        /// <summary>
        /// Project code that SaveKeyAuthByProCode passes to GetChkOutDKey.
        /// </summary>
        private static string tempProjCode = string.Empty;

        /// <summary>
        /// STA thread that shows the file dialogs. The caller Joins it, so each file-picking call
        /// blocks until the user closes the dialog.
        /// </summary>
        private static Thread invokeThread;

        /// <summary>
        /// Form shown by InvokeMethod on the STA thread. It must be assigned before that thread
        /// starts.
        /// </summary>
        private FormDialog fileDialog;

        /// <summary>
        /// Outcome of the backup file dialog. It is static so that the dialog lambda can write it
        /// on its own thread and the caller can read it after Join.
        /// </summary>
        private static DialogResult selectFileresult = DialogResult.None;

        // kernel32's profile reader in managed code (TorbeRio.IniFile), as Mono has none
        private static int GetPrivateProfileString(string lpAppName, string lpKeyName, string lpDefault, StringBuilder lpReturnedString, int nSize, string lpFileName)
        {
            // Whatever the IniFile reader returns is passed back. The readers in this class ignore
            // the count and inspect the StringBuilder instead.
            return TorbeRio.IniFile.GetPrivateProfileString(lpAppName, lpKeyName, lpDefault, lpReturnedString, nSize, lpFileName);
        }

        /// <summary>
        /// 统一类型进行来源区分
        /// </summary>
        private static Dictionary<string, string> CryptMap = new Dictionary<string, string>() {
                    {"EnvelopMsg","EnvelopMsgCert64"},
                    {"EnvelopMsgs","EnvelopMsgCert64MultiSrc" },
                    {"EnvelopMsgMulti","EnvelopMsgCert64Multi" },
                    {"EnvelopFile","EnvelopFileCert64"},
                    {"EnvelopMsgByKey","EnvelopMsgUkey"},
                    {"EnvelopFileByKey","EnvelopFileUkey"},
                    {"DecEnvelopedMsg","DecryptMsgUkey"},
                    {"DecEnvelopedFile","DecryptFileUkey"},
                };

        /// <summary>
        /// Maps a public function name to the entry name given to SgccApi.Invoked. InvokedFunction
        /// checks this table in both crypt modes, after the crypt and signature tables.
        /// </summary>
        private static Dictionary<string, string> CryptSgccMap = new Dictionary<string, string>()
                {
                    { "CheckFileType","CheckFileType"},
                };

        /// <summary>
        /// Read by SigApi in both modes, but in non-"bc" mode CrySigMap is checked first. Names
        /// such as SignMsg are therefore taken by CrySigMap there, and only SignMsgDetachedMulti,
        /// SignMsgMulti, VerifyFileDetached and VerifyFile still reach SigApi.
        /// </summary>
        private static Dictionary<string, string> SigMap = new Dictionary<string, string>() {
                    {"SignMsgDetached","SignMsgDetachedUkey"},
                    {"SignMsgsDetached","SignMsgDetachedMultiSrc"},
                    {"SignMsg","SignMsgEncapsulatedUkey"},
                    {"SignMsgs","SignMsgEncapsulatedMultiSrc"},
                    {"SignMsgDetachedMulti","SignMsgDetachedMulti"},
                    {"SignMsgMulti","SignMsgEncapsulatedMulti"},
                    {"SignFileDetachedToMsg","SignFileDetachedUkey"},
                    {"SignFile","SignFileEncapsulatedUkey"},
                    {"VerifyMsgDetached","VerifyMsgDetached"},
                    {"VerifyMsg","VerifyMsgEncapsulated"},
                    {"VerifyFileDetached","VerifyFileDetached"},
                    {"VerifyFile","VerifyFileEncapsulated"},
                };

        /// <summary>
        /// Identity mapping to method names on UTCSeal.BLL.UTC_InterFace, called through
        /// reflection. InvokedFunction reaches this table only when no crypt or signature table
        /// matched, whatever the mode.
        /// </summary>
        private static Dictionary<string, string> SealMap = new Dictionary<string, string>() {
                    {"DoSealInWordByCoord","DoSealInWordByCoord"},
                    {"DoSealInExcelByCoord","DoSealInExcelByCoord"},
                    {"getHashCode","getHashCode"},
                    {"GetPdfStdSealDataByKey","GetPdfStdSealDataByKey"},
                    {"GetPdfStdSealDataBySM2Key","GetPdfStdSealDataBySM2Key"},
                    {"GetPdfStdSealDataByPfx","GetPdfStdSealDataByPfx"},
                    {"DoPdfStdSealByKeyAtPos","DoPdfStdSealByKeyAtPos"},
                    {"DoPdfStdSealByKeyAtKw","DoPdfStdSealByKeyAtKw"},
                    {"DoWebSealByEKey","DoWebSealByEKey"},
                    {"DoWebSealGetBoundId","DoWebSealGetBoundId"},
                    {"DoWebSealVerify","DoWebSealVerify"},
                    {"GetUserCert","GetUserCert"},
                    {"VerifySeal","VerifySeal"}
                };

        /// <summary>
        /// Routes to AdaptAPI.Invoked, sometimes under a different entry name. For example, a
        /// request for GetHeardWareID runs GetKeyIDForBradeRex, and SetSynthManager runs
        /// SynthManager.
        /// </summary>
        private static Dictionary<string, string> N_AdtMap = new Dictionary<string, string>()
                {
                    { "GetSealEncInfo","GetSealEncInfo"},
                    { "GetSafeSealInfo","GetSafeSealImage"},
                    { "GetHeardWareID","GetKeyIDForBradeRex"},
                    { "GetCertRawData","GetCertRawData"},
                    { "SetSynthManager","SynthManager"},
                    { "LoginKey","LoginKey"},
                    { "LogoutKey","LogoutKey"}
                };

        /// <summary>
        /// Method names on PriveDor.BLL.UTC_InterFace, called through reflection. Lookup uses the
        /// dictionary's default case-sensitive comparer, so "getKeyID" matches while "GetKeyID"
        /// does not, and "getCert" runs GetCertDn.
        /// </summary>
        private static Dictionary<string, string> AdtMap = new Dictionary<string, string>()
                {
                    { "getKeyID","GetKeyID"},
                    { "GetKeyHWInfos","GetKeyHWInfos"},
                    { "GetKeyAuthorization","GetKeyAuthorization"},

                    { "getCert","GetCertDn"},

                    { "ChkKeyPin","ChkKeyPin"},
                    { "ChkEkey","ChkEkey"},
                    { "ChangePin","ChangePin"},
                    { "GetCertValidDate","GetCertValidDate"},
                    { "GetSealImage","GetSealImage"},
                    { "GetZoomSealImage","GetZoomSealImage"},
                    { "GetLocalCertDn","GetLocalCertDn"},

                    { "SetAuthInfo","SetAuthInfo"},//设置签章权限
                    { "SetLisence","SetLisence"},
                    { "SetLisenceTime","SetLisenceTime"},
                    { "SetProInfo","SetProInfo"},
                    { "AddProInfo","AddProInfo"},
                    { "DelProInfo","DelProInfo"},
                    { "DelAuthInfo","DelAuthInfo"},//删除签章权限
                    { "ResetPwd","ResetPwd"},//重置PIN码
                    { "SetSealInfo","SetSealInfo"},//设置签章
                    { "DelSealInfo","DelSealInfo"},//删除签章
                    { "GetCertCon","GetCertCon"},
                    { "GetPKCS10","GetPKCS10"},
                    { "SetCertInfo","SetCertInfo"},//设置证书
                    { "SetLicCertSeal","SetLicCertSeal"},//设置密钥授权证书印章
                    { "SetLicCert","SetLicCert"},//设置密钥授权证书
                    { "DelCertInfo","DelCertInfo"},//删除证书
                    { "AlterCert","AlterCert"},//更换证书
                    { "AlterLicSealCert","AlterLicSealCert"},//更换密钥授权证书和章
                    { "RenewCert","RenewCert"},//续期证书
                    { "GetKeyCount","GetKeyCount"}
                };

        /// <summary>
        /// Routes to this class's own public handlers, all of which take a Dictionary&lt;string,
        /// object&gt;. InvokedFunction calls them on a new UTCService through CommonReflect rather
        /// than CommonReflectStr.
        /// </summary>
        private static Dictionary<string, string> DaeMap = new Dictionary<string, string>()
                {
                    { "GetLocalFilePath","GetLocalFilePath"},
                    { "GetCertList","GetCertList"},
                    { "ChkUKeyPin","ChkUKeyPin"},
                    { "GetAuxCtlVer","GetAuxCtlVer"},
                };


        /// <summary>
        /// Used only when the crypt mode is not "bc". Each name is invoked by reflection on
        /// UTCCrypt.BLL.UTC_InterFace, and this table wins over SigMap for any name that appears in
        /// both.
        /// </summary>
        private static Dictionary<string, string> CrySigMap = new Dictionary<string, string>() {
                    {"EnvelopMsgs","EnvelopMsgs"},
                    {"EncSignFile","EncSignFile"},
                    {"SignEncMsgs","SignEncMsgs"},
                    {"SignMsgsDetached","SignMsgsDetached"},
                    {"SignMsgs","SignMsgs"},
                    {"VerifyFilesDetached","VerifyFilesDetached"},
                    {"SignHashMsgDetached","SignHashMsgDetached"},
                    {"VerifyHashMsgDetached","VerifyHashMsgDetached"},
                    {"SignMsgDetached","SignMsgDetached"},
                    {"SignMsg","SignMsg"},
                    {"SignFileDetachedToMsg","SignFileDetachedToMsg"},
                    {"SignFile","SignFile"},
                    {"VerifyMsgDetached","VerifyMsgDetached"},
                    {"VerifyMsg","VerifyMsg"},
                    {"SignFilesDetached","SignFilesDetached"},
                    {"EnvelopMsg","EnvelopMsg"},
                    {"EnvelopFile","EnvelopFile"},
                    {"EnvelopMsgByKey","EnvelopMsgByKey"},
                    {"EnvelopFileByKey","EnvelopFileByKey"},
                    {"DecEnvelopedMsg","DecEnvelopedMsg"},
                    {"DecEnvelopedFile","DecEnvelopedFile"},
                    {"GetSigPack","GetSigPack"},
                };

        /// <summary>
        /// Functions that CheckAllKeyLic sends through CheckReqToken after the permission check
        /// passes. The 2019 path does not read this list.
        /// </summary>
        private static string[] VerifyMap =new string[]{
                    "ChkUKeyPin",
                    "ChkUKeyPin2",
        };
        
#region 客户端方法

        /// <summary>
        /// 构造器
        /// </summary>
        public UTCService()
        {
        }


        /// <summary>
        /// Returns the license string for a project. A cached value is used while present;
        /// otherwise the remote queryProjLic answer is used, and the local UTCAuthChk/License ini
        /// value is the fallback. An empty result means no license, and "0" means CheckApiLicense
        /// accepts without further checks. When the server answers with a non-OK code, nothing is
        /// cached and license stays empty, so the next call asks the network again.
        /// </summary>
        private string GetApiLicense(string projCode)
        {
            // Each project has its own cache entry, so one project's license never answers for
            // another.
            string chkProKey = "CacProjLic_" + projCode;

            string license = string.Empty;
            //获取本地授权缓存
            try
            {
                // A cache miss is the only case that contacts the server.
                if (CacheUtil.Get(chkProKey) == null)
                {
                    //调用远程接口返回授权许可
                    string remoteData = string.Empty;
                    try
                    {
                        // A failed request is logged and leaves remoteData empty, which falls into
                        // the offline branch below.
                        remoteData = HttpUtil.HttpPost(Globals.UtcBpcApiUrl + "project/queryProjLic?projcode=" + projCode,null,true, 0);
                    }
                    catch (Exception e)
                    {
                        Globals.logger.Error("CheckApiLicense Exp1：" + e.ToString());
                    }
                    // An empty answer counts as no connection. Both flags are cleared, and
                    // CheckInterfacePermission reads IsConnectUtcServer to skip its remote
                    // permission call.
                    if (string.IsNullOrEmpty(remoteData))
                    {
                        GlobalVars.IsConnectNetwork = false;
                        GlobalVars.IsConnectUtcServer = false;
                        license = Pridevio.Utils.UTCFn.ReadUtcekaciIniValue("UTCAuthChk", "License");
                        if (string.IsNullOrEmpty(license))
                        {
                            // A missing local license becomes "0", so an offline client with no
                            // configured license passes CheckApiLicense with 100.
                            license = "0";
                        }

                        // Cache lifetime in CacheUtil's units, defaulting to 2. A non-numeric
                        // value makes Convert.ToInt32 throw, and the outer catch then falls back
                        // to the ini license.
                        string LisInterval = Pridevio.Utils.UTCFn.ReadUtcekaciIniValue("UTCAuthChk", "Interval");
                        if (string.IsNullOrEmpty(LisInterval))
                        {
                            LisInterval = "2";
                        }
                        CacheUtil.Set(chkProKey, license,Convert.ToInt32(LisInterval));
                        //远程授权接口不可用时使用本地配置的授权
                        Tentity.LicAuth = null;
                    }
                    else
                    {
                        GlobalVars.IsConnectNetwork = true;
                        GlobalVars.IsConnectUtcServer = true;
                        // The server reply is a JsonData<string>. Only an OK code updates the
                        // cache; any other code leaves license empty.
                        JsonData<string> chkres = JsonUtil.Deserialize<JsonData<string>>(remoteData);
                        if (ValidateUtil.IsResultOk(chkres.Code))
                        {
                            // An empty Data field is cached as an empty license. CheckApiLicense
                            // maps that to 500 for the whole cache interval.
                            if (string.IsNullOrEmpty(chkres.Data))
                            {
                                //没有指定授权，说明该项目不需要授权证书验证
                                license = string.Empty;
                            }
                            else
                            {
                                //指定授权，远程授权保存到本地缓存
                                license = chkres.Data.ToString();
                            }

                            string LisInterval = Pridevio.Utils.UTCFn.ReadUtcekaciIniValue("UTCAuthChk", "Interval");
                            if (string.IsNullOrEmpty(LisInterval))
                            {
                                LisInterval = "2";
                            }
                            CacheUtil.Set(chkProKey, license,Convert.ToInt32(LisInterval));
                            Tentity.LicAuth = null;
                        }
                    }
                }
                else
                {
                    // Cache hit: the stored string is returned without touching the network flags.
                    license = CacheUtil.Get(chkProKey).ToString();
                }
            }
            catch (Exception e)
            {
                // Any failure in the steps above clears the network flags and reads the ini
                // license without the "0" default, so it may return empty.
                Globals.logger.Error("CheckApiLicense Exp：" + e.ToString());
                try
                {
                    GlobalVars.IsConnectNetwork = false;
                    GlobalVars.IsConnectUtcServer = false;
                    //获取失败，读取本地授权，防止授权中心故障
                    license = Pridevio.Utils.UTCFn.ReadUtcekaciIniValue("UTCAuthChk", "License");
                }
                catch { }
            }
            return license;
        }

        /// <summary>
        /// 检查签章接口是否授权使用
        /// </summary>
        /// <param name="apiName"></param>
        /// <param name="projCode"></param>
        /// <param name="allowHost"></param>
        /// <returns></returns>
        internal int CheckApiLicense(string apiName, string projCode, string allowHost)
        {
            // Gives a status code from the project license. 100 means the license is "0", 500
            // means the license is empty, -1 means an exception, and anything else is
            // ApiUtil.CheckApiLicense's own result. CheckAllKeyLic turns 500 and values of 400 or
            // more into errors; smaller values, -1 included, go on to the whitelist step.
            try
            {
                string ChkRes = GetApiLicense(projCode);
                if (!string.IsNullOrEmpty(ChkRes))
                {
                    if (ChkRes == "0")
                        return 100;
                    else
                    {
                        // The literal "NOCK" is passed as a fixed argument alongside the license,
                        // project code, allowed host and function name.
                        int result= ApiUtil.CheckApiLicense(ChkRes, projCode, allowHost, "NOCK", apiName);
                        Globals.logger.Error("错误码：" + result);
                        return result;
                    }
                }
                else
                    return 500;
            }
            catch (Exception e)
            {
                Globals.logger.Error("CheckApiLicense Exp：" + e.ToString());
            }
            return -1;
        }

        /// <summary>
        /// Checks project authorization against the key itself. Success is remembered in the
        /// "License_2019" cache entry, which is not keyed by project, so one pass covers every
        /// project until it expires. It returns 100 on pass, 400 when ChkProID rejects and -1 on an
        /// exception.
        /// </summary>
        internal int CheckApiLicense_2019(string projCode)
        {

            Pkcs11Slot slot = null;
            // The PIN is read before the login dialog may run, so this local copy is the value
            // that was cached on entry.
            string pin = PridevioEUkey.KeyPin;
            PRIDEVIOServices utcsev = new PRIDEVIOServices();
            try
            {
                // While the PASS entry lives, no key or PIN work happens at all.
                if (CacheUtil.Get("License_2019") != null)
                {
                    return 100;
                }
                else {
                    if (string.IsNullOrEmpty(pin))
                    {
                        // The modal login dialog blocks this request thread until the user closes
                        // it.
                        using (TalreRex.Forms.Device_Login dl = new TalreRex.Forms.Device_Login())
                        {
                            dl.ShowDialog();
                        }
                    }
                    slot = PridevioEUkey.p11slot;
                    if (slot == null)
                    {
                        // The first attempt uses the slot from UC_CHKeyInfos.slotnologin. If that
                        // yields nothing, the service's default selected slot is tried with the
                        // same PIN.
                        PridevioEUkey.p11slot = utcsev.GetSelectedSlot(UC_CHKeyInfos.slotnologin,pin);
                        if (PridevioEUkey.p11slot == null)
                        {
                            PridevioEUkey.p11slot = utcsev.GetSelectedSlot(utcsev.GetSelectedSlot(), pin);
                        }
                        if (PridevioEUkey.p11slot != null)
                        {
                            // The PIN is stored globally only once a slot was found with it.
                            PridevioEUkey.KeyPin = pin;
                        }
                        slot = PridevioEUkey.p11slot;
                    }
                    //1、判断项目是否授权
                    PridevioResult chkRes = new PRIDEVIOAuth().ChkProID(projCode, slot);
                    if (chkRes.Code != "0")
                    {
                        Globals.logger.Error( "判断失败：" + chkRes.Message);
                        return 400;
                    }
                    else
                    {
                        // Cached for 2 CacheUtil units, after which the next request repeats the
                        // key check.
                        CacheUtil.Set("License_2019", "PASS", 2);
                        return 100;
                    }
                }
                
            }
            catch (Exception e)
            {
                Globals.logger.Error("CheckApiLicense Exp：" + e.ToString());
            }
            return -1;
        }

        /// <summary>
        /// Requests the authorization status for tempProjCode and only logs a failure; nothing is
        /// returned or stored.
        /// </summary>
        private void SaveKeyAuthByProCode()
        {
            JsonData<AuthStatusChk> chkRes = Pridevio.Utils.UTCFn.GetChkOutDKey(tempProjCode);
            if (chkRes.Code != "0")
            {
                Globals.logger.Error(JsonUtil.Serialize(chkRes));
            }
        }
#endregion

        /// <summary>
        /// 数据解密并对应相应的方法运行
        /// </summary>
        /// <param name="data"></param>
        /// <param name="isJson"></param>
        public string DealData(string data, bool isJson)
        {
            // Turns a raw request into a ReqData and routes it. Non-JSON input is URL-decoded,
            // Base64-decoded unless it already contains "function", and cut after its first "=".
            // For example "data={...}" becomes "{...}"; with no "=", IndexOf gives -1 and the
            // whole string is kept. Empty data returns "".
            string retdata = "";
            try
            {
                if (!isJson)
                {
                    data = HttpUtility.UrlDecode(data);
                    if (!string.IsNullOrEmpty(data))
                    {
                        if (!data.Contains("function"))
                        {
                            // Base64 text is decoded with the system default code page, so the
                            // request's non-ASCII characters depend on that code page.
                            byte[] reqBytes = Convert.FromBase64String(data);
                            data = Encoding.Default.GetString(reqBytes);
                        }
                        data = data.Substring(data.IndexOf("=") + 1);
                    }
                }
                if (!string.IsNullOrEmpty(data))
                {
                    ReqData req = JsonUtil.Deserialize<ReqData>(data);
                    // The seal type is re-read from the ini file and saved to the user settings on
                    // every request, so a change to the ini takes effect on the next call.
                    string sealType = PriveDor.CFn.ReadUtcekaciIniValue("UserSet", "SEALTYPE");
                    Properties.Settings.Default.SEALTYPE = sealType;
                    Properties.Settings.Default.Save();
                    string reqValue = req.Value.ToString();
                    // A non-empty PIN in the request replaces the cached key PIN, which every
                    // later request then shares.
                    string pin = GetPinCode(reqValue);
                    if (!string.IsNullOrEmpty(pin) && pin != PridevioEUkey.KeyPin)
                    {
                        PridevioEUkey.KeyPin = pin;
                    }
                    // An empty seal type, or one equal to the numeric value of SetCode.ON, selects
                    // the legacy authorization path. Any other value selects the 2019 path.
                    if (string.IsNullOrEmpty(sealType) || Convert.ToInt32(PRIDEVIOFlags.SetCode.ON).ToString() == sealType)
                    {
                        return ProcessInterfaceRequest(req);
                    }
                    return ProcessInterfaceRequest_2019(req);
                }
            }
            catch (Exception e)
            {
                // Any failure here, such as bad Base64, bad JSON or a null Value, becomes an
                // E0x06000001 error JSON.
                Result errRet = DaemonConvert.ToFormattedJson(UtcConvert.ToErrRet(PRIDEVIOErrs.ErrCode.E0x06000001, ""));
                Globals.logger.Error(e.ToString());
                return Pridevio.Utils.UTCFn.SerializeToJson(errRet);
            }
            return retdata;
        }

        /// <summary>
        /// Legacy path. It decides from the ini whether authorization is needed. If so,
        /// CheckAllKeyLic must succeed according to ValidateUtil.IsResultOk before the function
        /// runs; a failed check is returned as the response. Exceptions from the call are turned
        /// into code 0x06000000.
        /// </summary>
        public string ProcessInterfaceRequest(ReqData req)
        {
            string apiResp;
            try
            {
                Result checkRes = new Result();
                //检查是否需要使用授权
                CheckNeedAuthorizeFromIni();

                //检查是否需要使用授权
                if (IsNeedCheckAuthorizeOn)
                {
                    //可能存在用户未登录和项目码需要输入PIN码的情况
                    checkRes = CheckAllKeyLic(req);
                    // Only a passing check runs the function. Otherwise the check's own error
                    // Result is serialized as the response.
                    if (ValidateUtil.IsResultOk(checkRes.code))
                    {
                        object result = InvokedFunction(req.Function, req.Value);
                        apiResp = ProcessInterfaceResult(result, req);
                    }
                    else
                    {
                        apiResp = JsonUtil.Serialize(checkRes);
                    }
                }
                else
                {
                    object result = InvokedFunction(req.Function, req.Value);
                    apiResp = ProcessInterfaceResult(result, req);
                }
            }
            catch (Exception e)
            {
                apiResp = HandleException(e);
            }
            return apiResp;
        }

        /// <summary>
        /// 2019 path. It follows the same flow as ProcessInterfaceRequest but with
        /// CheckAllKeyLic_2019, whose success codes are literal strings.
        /// </summary>
        public string ProcessInterfaceRequest_2019(ReqData req)
        {
            string apiResp;
            try
            {
                Result checkRes = new Result();
                //检查是否需要使用授权
                CheckNeedAuthorizeFromIni();

                //检查是否需要使用授权
                if (IsNeedCheckAuthorizeOn)
                {
                    //可能存在用户未登录和项目码需要输入PIN码的情况
                    checkRes = CheckAllKeyLic_2019(req);
                    // "100" comes from CheckAllKeyLic_2019 copying the license status into code,
                    // and "0" comes from a whitelist hit. Any other code, such as 400, is returned
                    // to the caller.
                    if (checkRes.code == "100" ||
                        checkRes.code == "0"
                        )
                    {
                        object result = InvokedFunction(req.Function, req.Value);
                        apiResp = ProcessInterfaceResult(result, req);
                    }
                    else
                    {
                        apiResp = JsonUtil.Serialize(checkRes);
                    }
                }
                else
                {
                    object result = InvokedFunction(req.Function, req.Value);
                    apiResp = ProcessInterfaceResult(result, req);
                }
            }
            catch (Exception e)
            {
                apiResp = HandleException(e);
            }
            return apiResp;
        }

        /// <summary>
        /// 接口返回处理
        /// </summary>
        /// <param name="result"></param>
        /// <param name="reqdata"></param>
        /// <returns></returns>
        private string ProcessInterfaceResult(object result, ReqData reqdata)
        {
            // Normalizes a handler's JSON reply and may trigger the error popup. The serialized
            // reply is produced before the popup decision, so the popup never changes what is
            // returned. An exception keeps the partly filled Result but overwrites its code and
            // message.
            String sendStrData = "";
            Result apiResponse = new Result();
            try
            {
                // needPopCode reads the request value to decide whether a popup is allowed at all.
                // When it is false, config is forced to "0".
                bool popCodeFalg = UTCFn.needPopCode(reqdata.Value.ToString());
                // An empty or null handler reply is treated as a broken installation and turned
                // into an error by the catch below.
                if (result == null || string.IsNullOrEmpty(result.ToString()))
                    throw new Exception("组件出现异常，请重新安装签章客户端");

                //错误信息转换
                apiResponse = ChangeDataFormat(result.ToString());
                sendStrData = Pridevio.Utils.UTCFn.SerializeToJson(apiResponse);


                string config = string.Empty;
                if (!popCodeFalg)
                    config = "0";
                else
                {
                    try
                    {
                        // If reading IsPop fails, config stays empty. An empty string is not "0",
                        // so a read failure leaves popups enabled.
                        config = Pridevio.Utils.UTCFn.ReadUtcekaciIniValue("UTCPopCode", "IsPop");
                    }
                    catch (Exception e)
                    {
                        Globals.logger.Error("配置文件异常：" + e.ToString());
                    }
                }
                if (!config.Equals("0"))
                {
                    // The code and message parts go into static PRIDEVIOEntity fields before the
                    // popup thread starts. Concurrent failures therefore overwrite each other's
                    // text.
                    PRIDEVIOEntity.errorCode = apiResponse.code;
                    if (!apiResponse.code.Equals("0"))//这里发生了异常信息
                    {
                        if (apiResponse.errormsg != null)
                        {
                            // Splits the message on CRLF: the first part becomes the tip and the
                            // second becomes the how-to line. Since ChangeDataFormat already
                            // rewrote CRLF to "！\r\n", "A\r\nB" yields the tip "A！" and the how-to
                            // "B".
                            string[] errMsg = UTCEnDe.split(apiResponse.errormsg.ToString(), "\r\n", false);
                            if (errMsg != null)
                            {
                                if (errMsg.Length > 0)
                                    PRIDEVIOEntity.errMsgTip = errMsg[0];
                                if (errMsg.Length > 1)
                                    PRIDEVIOEntity.HowDo = errMsg[1];
                            }
                            else
                            {
                                PRIDEVIOEntity.HowDo = "出错了";
                                PRIDEVIOEntity.errMsgTip = "请联系管理员";
                            }
                        }
                        // The popup runs on its own background thread so that the response returns
                        // without waiting for the dialog. As a background thread it does not keep
                        // the process alive.
                        Thread threadpop = new Thread(new ThreadStart(UTCService.PopErrorCode));
                        Globals.logger.Error("popcode初始化成功");
                        threadpop.IsBackground = true;
                        threadpop.Start();
                    }
                }
            }
            catch (Exception e)
            {
                // The Result built so far is reused, so any result or sessionid already set stays
                // in the error JSON.
                sendStrData = HandleException(e, apiResponse);
            }

            return sendStrData;
        }

        /// <summary>
        /// 功能方法绑定
        /// </summary>
        /// <param name="funName"></param>
        /// <param name="reqVal"></param>
        /// <returns></returns>
        private object InvokedFunction(string funName, object reqVal)
        {
            // Looks up funName in the tables in a fixed order, and the first match wins. In "bc"
            // mode the order is CryptMap, SigMap, CryptSgccMap; otherwise it is CrySigMap, SigMap,
            // CryptSgccMap. After that come SealMap, AdtMap, N_AdtMap and DaeMap in both modes. An
            // unknown name throws "不支持的功能", which is logged and rethrown to the caller.
            object result = null;
            try
            {
				// Ware is created on first use. Once its UseBC is set, the mode stays fixed for
				// the rest of the process because later calls skip the ini read.
				if (PridevioEUkey.Ware == null) {
					PridevioEUkey.Ware = new Pridevio.Entities.PridevioEWare();
				}
				if (PridevioEUkey.Ware.UseBC == null || string.IsNullOrEmpty(PridevioEUkey.Ware.UseBC))
				{
					// Takes the first element that readProfile returns for SIGNMODE/crypt.
					string temp = UTCEnDe.readProfile("SIGNMODE", "crypt")[0];
					PridevioEUkey.Ware.UseBC = temp;
				}
				// Exact, case-sensitive comparison: only the value "bc" selects the
				// CryptApi/SigApi/SgccApi branch.
				if (PridevioEUkey.Ware.UseBC == "bc")
                {
                    if (CryptMap.ContainsKey(funName))
                    {
                        // The request Value is passed on as JSON text together with the mapped
                        // entry name.
                        result = new CryptApi("<API_LICENSE_KEY>").Invoked((string)CryptMap[funName], reqVal.ToString());
                        return result;
                    }
                    else
                    if (SigMap.ContainsKey(funName))
                    {
                        result = new SigApi("<API_LICENSE_KEY>").Invoked((string)SigMap[funName], reqVal.ToString());
                        return result;
                    }
                    else
                    if (CryptSgccMap.ContainsKey(funName))
                    {
                        result = new SgccApi("<API_LICENSE_KEY>").Invoked((string)CryptSgccMap[funName], reqVal.ToString());
                        return result;
                    }
                }
                else
                {
                    if (CrySigMap.ContainsKey(funName))
                    {
                        // A new interface object is created for each call, and the reflection
                        // helper receives the mapped method name, the type, the instance and the
                        // JSON text.
                        UTCCrypt.BLL.UTC_InterFace cry = new UTCCrypt.BLL.UTC_InterFace();
                        result = PRIDEVIOService_Reflect.CommonReflectStr(CrySigMap[funName], cry.GetType(), cry, reqVal.ToString());
                        return result;
                    }
                    else
                    if (SigMap.ContainsKey(funName))
                    {
                        result = new SigApi("<API_LICENSE_KEY>").Invoked((string)SigMap[funName], reqVal.ToString());
                        return result;
                    }
                    else
                    if (CryptSgccMap.ContainsKey(funName))
                    {
                        result = new SgccApi("<API_LICENSE_KEY>").Invoked((string)CryptSgccMap[funName], reqVal.ToString());
                        return result;
                    }
                }
                // The seal, admin, adapter and daemon tables are checked the same way whatever the
                // crypt mode.
                if (SealMap.ContainsKey(funName))
                {
                    UTCSeal.BLL.UTC_InterFace seal = new UTCSeal.BLL.UTC_InterFace();
                    result = PRIDEVIOService_Reflect.CommonReflectStr(SealMap[funName], seal.GetType(), seal, reqVal.ToString());
                    return result;
                }
                if (AdtMap.ContainsKey(funName))
                {
                    PriveDor.BLL.UTC_InterFace adt = new PriveDor.BLL.UTC_InterFace();
                    result = PRIDEVIOService_Reflect.CommonReflectStr(AdtMap[funName], adt.GetType(), adt, reqVal.ToString());
                    return result;
                }
                if (N_AdtMap.ContainsKey(funName))
                {
                    // The static license field is assigned before every AdaptAPI call rather than
                    // once.
                    AdaptAPI.license = "<API_LICENSE_KEY>";
                    result = new AdaptAPI().Invoked((string)N_AdtMap[funName], reqVal.ToString());
                    return result;
                }
                if (DaeMap.ContainsKey(funName))
                {
                    // The handler runs on a new UTCService, so it does not see this instance's
                    // dialog or key fields, only the statics.
                    UTCService daemonApi = new UTCService();
                    result = PRIDEVIOService_Reflect.CommonReflect(DaeMap[funName], daemonApi.GetType(), daemonApi, reqVal.ToString());
                    return result;
                }
                throw new Exception("不支持的功能");
            }
            catch (Exception e)
            {
                Globals.logger.Error("InvokedFunction" + e);
                throw;
            }
            return result;
        }
        /// <summary>
        /// 校验请求令牌，防止超时和重放
        /// </summary>
        /// <param name="req"></param>
        /// <returns></returns>
        private Result CheckReqToken(ReqData req)
        {
            // Rejects stale, replayed or tampered requests. The token must be present. Value must
            // carry "rand" as milliseconds since the Unix epoch, no more than 30 whole seconds
            // old. The token must not already be cached, and it must appear inside the MD5 hex
            // digest of Value with CRLF and spaces removed. Any exception, such as a missing
            // "rand" key or a non-numeric rand, yields E0x06000000.
            Result ret = new Result();
            string token = req.Token;

            string value = req.Value.ToString();
            try
            {
                
                if (string.IsNullOrEmpty(token))
                    return DaemonConvert.ToFormattedJson(UtcConvert.ToErrRet(PRIDEVIOErrs.ErrCode.E0x06000005, ""));

                // Indexing the dictionary with "rand" throws KeyNotFoundException when the key is
                // absent, and the catch below turns that into an error.
                string rand = Pridevio.Utils.UTCFn.DeserializeJson<Dictionary<string, string>>(value)["rand"];
                if (string.IsNullOrEmpty(rand))
                    return DaemonConvert.ToFormattedJson(UtcConvert.ToErrRet(PRIDEVIOErrs.ErrCode.E0x06000008, ""));

                DateTime nowtime = DateTime.Now;
                nowtime = nowtime.ToUniversalTime();
                // 621355968000000000 is the tick count at 1970-01-01 UTC, and dividing by 10000
                // converts 100-ns ticks to milliseconds, giving Unix time in ms.
                long sss = (nowtime.Ticks - 621355968000000000L) / 10000;
                long lrand = long.Parse(rand);
                // Integer division truncates. With a gap of 30999 ms the value is 30 and the
                // request passes; with 31500 ms it is 31 and the request is rejected. A rand in
                // the future gives a negative gap and passes.
                if (((sss - lrand) / 1000) > 30)
                {
                    Globals.logger.Error("大于30秒,则认为超时");
                    return DaemonConvert.ToFormattedJson(UtcConvert.ToErrRet(PRIDEVIOErrs.ErrCode.E0x06000008, ""));
                }

                // A token seen within the last 30 seconds is refused as a replay.
                if (UTCache.Get(token) != null)
                {
                    return DaemonConvert.ToFormattedJson(UtcConvert.ToErrRet(PRIDEVIOErrs.ErrCode.E0x06000009,""));
                }

                // Every space is removed, including spaces inside string values, so the client
                // must hash exactly this stripped text.
                value = value.Replace("\r\n", "").Replace(" ", "");

                // Substring comparison: the token must occur inside the 32-character lowercase hex
                // MD5 of the stripped Value.
                if (!Md5Encrypt(value).Contains(token))
                {
                    return DaemonConvert.ToFormattedJson(UtcConvert.ToErrRet(PRIDEVIOErrs.ErrCode.E0x06000007, ""));
                }
                // The token is remembered for 30 seconds, matching the freshness window, so any
                // replay still inside the window is caught by the cache check above.
                UTCache.Set(token,DateTime.Now,new TimeSpan(0,0,30));
                ret.code = "0";
                return ret;
            }
            catch (Exception e)
            {
                Globals.logger.Error("获取value的MD5出现异常：" + e);
                return DaemonConvert.ToFormattedJson(UtcConvert.ToErrRet(PRIDEVIOErrs.ErrCode.E0x06000000, e.Message));
            }
        }

        /// <summary>
        /// Hashes the string's bytes in the system default code page and returns the 16-byte MD5 as
        /// 32 lowercase hex digits with the dashes removed.
        /// </summary>
        private static string Md5Encrypt(string strSource)
        {
            var bytes = Encoding.Default.GetBytes(strSource);
            var md5 = new MD5CryptoServiceProvider();
            string Md5Str = BitConverter.ToString(md5.ComputeHash(bytes)).Replace("-", "").ToLower();
            return Md5Str;
        }

        /// <summary>
        /// Builds the fixed E0x06000003 error reply as serialized JSON.
        /// </summary>
        public string DealTimeOutData()
        {
            Result ret = new Result();
            ret = DaemonConvert.ToFormattedJson(UtcConvert.ToErrRet(PRIDEVIOErrs.ErrCode.E0x06000003, ""));
            return Pridevio.Utils.UTCFn.SerializeToJson(ret);
        }

        /// <summary>
        /// Builds the fixed E0x06000006 error reply as serialized JSON.
        /// </summary>
        public string DealOutTimeLine()
        {
            Result ret = new Result();
            ret = DaemonConvert.ToFormattedJson(UtcConvert.ToErrRet(PRIDEVIOErrs.ErrCode.E0x06000006, ""));
            return Pridevio.Utils.UTCFn.SerializeToJson(ret);
        }

        /// <summary>
        /// 弹出错误信息提示框
        /// </summary>
        public static void PopErrorCode()
        {
            // Runs on its own background thread for each error. It asks any previous popup to
            // close on that popup's own thread through BeginInvoke, then shows a new modal popup
            // on the current thread until the user closes it. Failures are only logged.
            try
            {
                //要弹出的内容有：表头，内容，错误,处理方式
                UTCCodePop prev = FrmSingleton;
                if (prev != null && !prev.IsDisposed && prev.IsHandleCreated)
                {
                    try
                    {
                        // BeginInvoke marshals Close onto the thread that created the old form,
                        // because a form may only be closed from its own thread.
                        prev.BeginInvoke(new MethodInvoker(prev.Close));
                    }
                    catch { }
                }
                using (UTCCodePop frm = new UTCCodePop())
                {
                    // The field is set before ShowDialog blocks, so a later error can find and
                    // close this window.
                    FrmSingleton = frm;
                    frm.ShowDialog();
                }
            }
            catch (Exception e)
            {
                Globals.logger.Error("弹出对话框的时候报错：" + e.ToString());
            }
        }

        /// <summary>
        /// 检查根据ini文件配置是否需要授权
        /// 整个系统有两种情况，需要授权，以及不需要授权
        /// </summary>
        /// <returns></returns>
        private bool CheckNeedAuthorizeFromIni()
        {
            //先默认为需要授权
            IsNeedCheckAuthorizeOn = true;

            //配置文件读取异常，认为开启
            try
            {
                IsNeedCheckAuthorizeOn = MainForm_Utils.CheckAuthCode();
            }
            catch
            {
                IsNeedCheckAuthorizeOn = true;
            }
            return IsNeedCheckAuthorizeOn;
        }

        /// <summary>
        /// 获取解密后的项目码
        /// </summary>
        /// <param name="codeson"></param>
        /// <returns></returns>
        private string GetProjCode(string codeson)
        {
            // Reads "proID" from the request JSON and RSA-decrypts it into the project code. A
            // missing key, a bad JSON body or a failed decryption is logged and yields an empty
            // string.
            string projCode = string.Empty;

            try
            {
                string proID = JsonUtil.DeserializeDict<object>(codeson)["proID"].ToString();
                if (string.IsNullOrEmpty(proID))
                    return string.Empty;

                // Spaces are turned back into '+' because URL decoding turns '+' in Base64 text
                // into spaces.
                projCode = EnDeUtil.RsaDecrypt(proID.Replace(" ", "+").ToString(), "<RSA_PRIVATE_KEY_XML>", "");
            }
            catch (Exception e)
            {
                Globals.logger.Error("解密项目码：" + e);
            }
            return projCode;
        }


        /// <summary>
        /// 获取请求中的PIN码
        /// </summary>
        /// <param name="codeson"></param>
        /// <returns></returns>
        private string GetPinCode(string codeson)
        {
            // Returns the PIN from the request JSON, preferring "pin" over "keyPin", as sent. A
            // missing or empty value gives an empty string, and a body that is not a JSON object
            // is logged and also gives an empty string.
            string projCode = string.Empty;

            try
            {
                Dictionary<string, object> pcode = JsonUtil.DeserializeDict<object>(codeson);
                string pin = string.Empty;
                try
                {
                    if (pcode.ContainsKey("pin"))
                    {
                        pin = pcode["pin"].ToString();
                    }
                    else if (pcode.ContainsKey("keyPin")) {
                        pin = pcode["keyPin"].ToString();
                    }
                }
                catch
                {
                    //do nothing
                }
                
                if (string.IsNullOrEmpty(pin))
                    return string.Empty;

                projCode = pin;
            }
            catch (Exception e)
            {
                Globals.logger.Error("解密项目码：" + e);
            }
            return projCode;
        }

        /// <summary>
        /// Overwrites the given Result with code 0x06000000 and the exception message, keeping any
        /// result or sessionid it already held.
        /// </summary>
        private string HandleException(Exception ex, Result r)
        {
            r.code = "0x06000000";
            Globals.logger.Error(ex.ToString());
            r.errormsg = ex.Message;
            return Pridevio.Utils.UTCFn.SerializeToJson(r);
        }

        /// <summary>
        /// Same error reply as the overload above, but built on a fresh Result.
        /// </summary>
        private string HandleException(Exception ex)
        {
            Result r = new Result();
            r.code = "0x06000000";
            Globals.logger.Error(ex.ToString());
            r.errormsg = ex.Message;
            return Pridevio.Utils.UTCFn.SerializeToJson(r);
        }

        /// <summary>
        /// Thread body for GetLocalFilePath: ShowDialog blocks this STA thread until the form
        /// closes.
        /// </summary>
        private void InvokeMethod()
        {
            fileDialog.ShowDialog();
        }

        /// <summary>
        /// 检查接口授权、白名单及接口权限
        /// </summary>
        /// <param name="req"></param>
        /// <returns></returns>
        private Result CheckAllKeyLic(ReqData req)
        {
            // Legacy checks in order: decrypt the project code, check the license, then the
            // whitelist. A whitelisted function returns at once and skips the permission and token
            // checks. Otherwise CheckInterfacePermission must not fail, and functions listed in
            // VerifyMap must also pass CheckReqToken, whose result becomes the answer. For
            // example, a non-whitelisted ChkUKeyPin with license 100 and permission "0" succeeds
            // only if its token is valid.
            Result checkRes = new Result();
            string projCode = GetProjCode(req.Value.ToString());
            int licRes = CheckApiLicense(req.Function, projCode, Tentity.EnvCfg.Host);
            // 500 means the project has no license string at all.
            if (licRes == 500)
            {
                return DaemonConvert.ToFormattedJson(UtcConvert.ToErrRet(PRIDEVIOErrs.ErrCode.E0x06000020, ""));
            }
            if (licRes >= 400)
            {
                return DaemonConvert.ToFormattedJson(UtcConvert.ToErrRet(PRIDEVIOErrs.ErrCode.E0x06000015, ""));
            }
            checkRes = DecidekWhiteList(req.Function, Tentity.EnvCfg.Host);
            if (checkRes.code != "0")
            {
                checkRes = CheckInterfacePermission(projCode);
            }
            else
            {
                return checkRes;
            }
            if (ValidateUtil.IsResultFail(checkRes.code))
            {
                return checkRes;
            }
            if (Array.IndexOf(VerifyMap, req.Function) >= 0)
            {
                return CheckReqToken(req);
            }
            return checkRes;
        }

        private Result CheckAllKeyLic_2019(ReqData req)
        {
            Result checkRes = new Result();
            string projCode = string.Empty;
            // The whitelist comes first here, so whitelisted functions skip the PIN dialog and the
            // key check entirely.
            checkRes = DecidekWhiteList(req.Function, Tentity.EnvCfg.Host);
            if (checkRes.code == "0")
            {
                return checkRes;
            }
            projCode = GetProjCode(req.Value.ToString());
            // An empty project code is still passed on. When the cached PASS flag is present, the
            // project code is not examined.
            int licRes = CheckApiLicense_2019(projCode);
            if (licRes == 500)
            {
                return DaemonConvert.ToFormattedJson(UtcConvert.ToErrRet(PRIDEVIOErrs.ErrCode.E0x06000020, ""));
            }
            if (licRes >= 400)
            {
                return DaemonConvert.ToFormattedJson(UtcConvert.ToErrRet(PRIDEVIOErrs.ErrCode.E0x06000015, ""));
            }
            // A pass puts "100" into code, which ProcessInterfaceRequest_2019 accepts as success
            // alongside "0".
            checkRes.code = licRes.ToString();
            checkRes.errormsg = "";
            return checkRes;
        }

        /// <summary>
        /// 检查项目下的接口使用权限
        /// </summary>
        /// <param name="projCode"></param>
        /// <returns></returns>
        private Result CheckInterfacePermission(string projCode)
        {
            // Asks the server whether this project may use the interface. With no server
            // connection recorded by GetApiLicense it passes with "0". The server's code selects
            // the outcome: E0x06000000 is copied through, B0x06002000 returns a QR value,
            // B0x06002001 registers the key's authorization, 531003 maps to B0x06002004, and
            // anything else maps to B0x06002003. Exceptions, including a null Data when qr is
            // read, become E0x06000000 with the message.
            Result checkRes = new Result();
            string authName = string.Empty;
            if (!GlobalVars.IsConnectUtcServer)
            {
                checkRes.code = "0";
                return checkRes;
            }
            try
            {
                JsonData<AuthStatusChk> licRes = Pridevio.Utils.UTCFn.GetChkLic(projCode);
                // Codes are compared as the decimal strings of the enum values. This branch copies
                // the server code unchanged, and the caller's ValidateUtil decides whether it
                // counts as failure.
                if (licRes.Code == Convert.ToInt32(PRIDEVIOErrs.ErrCode.E0x06000000).ToString())
                {
                    checkRes.code = licRes.Code;
                    return checkRes;
                }
                if (licRes.Code == Convert.ToInt32(PRIDEVIOErrs.ErrCode.B0x06002000).ToString())
                {
                    // The QR value goes into both the error text and the result field, so the
                    // caller can read it from either place.
                    checkRes = DaemonConvert.ToFormattedJson(UtcConvert.ToErrRet(PRIDEVIOErrs.ErrCode.B0x06002000, licRes.Data.qr));
                    checkRes.result = licRes.Data.qr;
                    return checkRes;
                }
                // The project wants this key registered. A PIN is obtained if needed, the
                // authorization name and expiry are read from the current slot, and both are saved
                // to the server.
                if (licRes.Code == Convert.ToInt32(PRIDEVIOErrs.ErrCode.B0x06002001).ToString())
                {
                    if (string.IsNullOrEmpty(PridevioEUkey.KeyPin))
                    {
                        using (TalreRex.Forms.Device_Login dl = new TalreRex.Forms.Device_Login())
                        {
                            // The modal login dialog blocks the request until the user closes it.
                            dl.ShowDialog();
                        }
                    }
                    PRIDEVIOServices utcsev = new PRIDEVIOServices();
                    PRIDEVIOAuth auth = new PRIDEVIOAuth();
                    PridevioEAuth authInfo = new PridevioEAuth();
                    // The authorization info is read through the slot cached in PridevioEUkey. A
                    // non-zero code aborts with the key's message.
                    PridevioResult proRes = PRIDEVIOAuth.GetProIDNoLogOut(PridevioEUkey.p11slot, out authInfo);
                    if (proRes.Code != "0")
                    {
                        return DaemonConvert.ToFormattedJson(UtcConvert.ToErrRet(PRIDEVIOErrs.ErrCode.E0x06000000, "错误信息：" + proRes.Message));
                    }
                    authName = authInfo.AuthName;
                    JsonData<AuthStatusChk> saveRes = Pridevio.Utils.UTCFn.SaveChkLic(projCode, authName, authInfo.ExpireUnixTime);
                    // The save reply is read with the same code scheme as the initial check,
                    // except that E0x06000000 here produces a fresh success Result with code "0".
                    if (saveRes.Code == Convert.ToInt32(PRIDEVIOErrs.ErrCode.E0x06000000).ToString())
                    {
                        Result okRes = new Result();
                        okRes.code = "0";
                        okRes.result = "Success";
                        return okRes;
                    }
                    if (saveRes.Code == Convert.ToInt32(PRIDEVIOErrs.ErrCode.B0x06002000).ToString())
                    {
                        checkRes = DaemonConvert.ToFormattedJson(UtcConvert.ToErrRet(PRIDEVIOErrs.ErrCode.B0x06002000, saveRes.Data.qr));
                        checkRes.result = saveRes.Data.qr;
                        return checkRes;
                    }
                    if (saveRes.Code == "531003")
                    {
                        checkRes = DaemonConvert.ToFormattedJson(UtcConvert.ToErrRet(PRIDEVIOErrs.ErrCode.B0x06002004, ""));
                        Globals.logger.Error("授权判断错误：" + saveRes.Code);
                        return checkRes;
                    }
                    checkRes = DaemonConvert.ToFormattedJson(UtcConvert.ToErrRet(PRIDEVIOErrs.ErrCode.B0x06002003, saveRes.Message));
                    Globals.logger.Error("授权判断错误：" + saveRes.Code);
                    return checkRes;
                }
                if (licRes.Code == "531003")
                {
                    checkRes = DaemonConvert.ToFormattedJson(UtcConvert.ToErrRet(PRIDEVIOErrs.ErrCode.B0x06002004, ""));
                    Globals.logger.Error("授权判断错误：" + licRes.Code);
                    return checkRes;
                }
                checkRes = DaemonConvert.ToFormattedJson(UtcConvert.ToErrRet(PRIDEVIOErrs.ErrCode.B0x06002003, licRes.Message));
                Globals.logger.Error("授权判断错误：" + licRes.Code);
                return checkRes;
            }
            catch (Exception e)
            {
                checkRes = DaemonConvert.ToFormattedJson(UtcConvert.ToErrRet(PRIDEVIOErrs.ErrCode.E0x06000000, e.Message));
                return checkRes;
            }
        }

        /// <summary>
        /// 判断接口是否在白名单内
        /// </summary>
        /// <param name="apiName"></param>
        /// <param name="allowHost"></param>
        /// <returns></returns>
        private Result DecidekWhiteList(string apiName, string allowHost)
        {
            // Success when the function name is on UC_WhiteList, checked by its index being 0 or
            // more. The callers treat code "0" as a whitelist hit. allowHost takes no part in the
            // decision.
            if (UC_CHKey_Utils.UC_WhiteList.ISFunctionInList(apiName) >= 0)
            {
                return DaemonConvert.ToFormattedJson(UtcConvert.ToSuccessRet("Success", "Success"));
            }
            return DaemonConvert.ToFormattedJson(UtcConvert.ToErrRet(PRIDEVIOErrs.ErrCode.E0x06000000, "非白名单内接口"));
        }

        #region 请求接口功能

        ///// <summary>
        ///// 用于浏览器获取用户选择文件的路径
        ///// 由于火狐无权去获取客户选择文件的本地绝对路径
        ///// 故采用让签章客户端打开对话框，然后选择文件，
        ///// 拿到用户的选择路径，回传给Web签章页面
        ///// </summary>
        ///// <param name="parm"></param>
        ///// <returns></returns>
        public string GetLocalFilePathbackup(JObject parm)
        {
            // Shows a standard open-file dialog on a separate STA thread, because WinForms dialogs
            // need a single-threaded apartment, and waits for it with Join. OK returns the chosen
            // path with code "0", cancel returns E0x06000004, and exceptions return E0x06000000.
            Result result = new Result();
            try
            {
                offd = new System.Windows.Forms.OpenFileDialog();
                offd.Filter = "所有文件|*.*";

                // The lambda stores the dialog result in a static field because the thread cannot
                // return a value, and Join guarantees the value is written before it is read.
                invokeThread = new Thread(new ThreadStart(() => { selectFileresult = offd.ShowDialog(); }));
                invokeThread.IsBackground = true;
                invokeThread.SetApartmentState(ApartmentState.STA);
                invokeThread.Start();
                invokeThread.Join();

                string selectedPath = offd.FileName;
                offd.Dispose();
                if (selectFileresult == DialogResult.OK)
                {
                    result.result = selectedPath;
                    result.code = "0";
                    Globals.logger.Info("选择文件成功：" + result.result);
                    return Pridevio.Utils.UTCFn.SerializeToJson(result);
                }
                result = DaemonConvert.ToFormattedJson(UtcConvert.ToErrRet(PRIDEVIOErrs.ErrCode.E0x06000004, ""));
                return Pridevio.Utils.UTCFn.SerializeToJson(result);
            }
            catch (Exception e)
            {
                Globals.logger.Error(e.ToString());
                result = DaemonConvert.ToFormattedJson(UtcConvert.ToErrRet(PRIDEVIOErrs.ErrCode.E0x06000000, e.Message));
                return Pridevio.Utils.UTCFn.SerializeToJson(result);
            }
            finally
            {
                try
                {
                                        
                    // Cleanup in finally swallows any exception and clears the shared dialog field
                    // for the next call.
                    offd.Dispose();
                    offd = null;
                }
                catch { }
            }
        }

        /// <summary>
        /// Shows FormDialog on a foreground STA thread and blocks until it closes, then returns the
        /// static FormDialog.DialogVal text as the reply without wrapping it. Exceptions become an
        /// E0x06000000 JSON reply.
        /// </summary>
        public string GetLocalFilePath(Dictionary<string, object> parm)
        {
            Result result = new Result();
            try
            {
                
                fileDialog = new FormDialog();
                invokeThread = new Thread(new ThreadStart(InvokeMethod));
                // A foreground thread keeps the process alive while the dialog is open.
                invokeThread.IsBackground = false;

                invokeThread.SetApartmentState(ApartmentState.STA);
                invokeThread.Start();
                invokeThread.Join();

                return FormDialog.DialogVal;
            }
            catch (Exception e)
            {
                Globals.logger.Error(e.ToString());
                return Pridevio.Utils.UTCFn.SerializeToJson(DaemonConvert.ToFormattedJson(UtcConvert.ToErrRet(PRIDEVIOErrs.ErrCode.E0x06000000, e.Message)));
            }
            finally
            {
                try
                {
                    offd.Dispose();
                    offd = null;
                }
                catch { }
            }
        }
        /// <summary>
        /// 获取本地签章工具中已经导入签章的证书列表
        /// </summary>
        /// <returns></returns>
        public string GetCertList(Dictionary<string, object> parm)
        {
            // Returns the certificate-list string from the key helper unchanged. Exceptions become
            // a 0x06000000 error JSON.
            Result result = new Result();
            try
            {
                return uk.GetX509CertList();
            }
            catch (Exception e)
            {
                return HandleException(e, result);
            }
        }

        /// <summary>
        /// 校验UKey的PIN码
        /// </summary>
        public string ChkUKeyPin(Dictionary<string, object> parm)
        {
            // Verifies a Base64-encoded PIN on the key. The network check must first return code
            // "0", and both "pin" and "rand" must be present. The reply carries the key's check
            // result plus a sessionid equal to MD5 of code + pin + rand; for example, code "0",
            // PIN "1234" and rand "99" hash the text "0123499".
            Result result = new Result();
            result = MainForm_Utils.ChkECP20NetWork();
            if ("0" != result.code) {
                return Pridevio.Utils.UTCFn.SerializeToJson(result);
                
            }
            string[] paramKey = new string[] { "pin", "rand" };

            // The key service object is created before the parameter check, so it exists even when
            // the request is rejected.
            privedor.Service serve = new privedor.Service();

            try
            {
                if (UTCStringOperator.checkParams(parm, paramKey))
                {
                    //测试PIN码
                    string p1 = parm["pin"].ToString();
                    string rand = parm["rand"].ToString();

                    //base64解码
                    byte[] cert_data = Convert.FromBase64String(p1);
                    // The decoded bytes are read in the system default code page, so a non-ASCII
                    // PIN depends on that code page.
                    string pin = Encoding.Default.GetString(cert_data);

                    // The service's JSON uses Code/Result/Message, which the JObject overload of
                    // changeDataFormat expects.
                    JObject checkRes = (JObject)JsonConvert.DeserializeObject(serve.CheckKeyPin(pin));
                    result = changeDataFormat(checkRes);


                    //授权密钥
                    string chk = Md5Encrypt(result.code + pin + rand);
                    result.sessionid = chk;
                }
                else
                {
                    result = DaemonConvert.ToFormattedJson(UtcConvert.ToErrRet(PRIDEVIOErrs.ErrCode.E0x06000005, ""));
                }
            }
            catch (Exception e)
            {
                return HandleException(e, result);
            }
            return Pridevio.Utils.UTCFn.SerializeToJson(result);
        }
        /// <summary>
        /// 获取签章工具的版本信息
        /// </summary>
        /// <param name="parm"></param>
        /// <returns></returns>
        public string GetAuxCtlVer(Dictionary<string, object> parm)
        {
            // Returns the client version from the registry, caching it for 12 CacheUtil units. A
            // missing registry key or Version value makes ToString throw on null, and the catch
            // turns that into E0x06000013. An empty value gives the same error code without an
            // exception.
            object regpath = null;
            Result result = new Result();
            try
            {
                regpath = CacheUtil.Get("GetAuxCtlVer");
                if (regpath != null)
                {
                    result.code = "0";
                    result.result = regpath.ToString();
                    return Pridevio.Utils.UTCFn.SerializeToJson(result);
                }
            }
            catch { }
            // The registry subkey name comes from the update XML, read with argument 4, and is
            // placed under HKCU\SOFTWARE.
            string lab = Pridevio.Utils.UTCFn.ReadUTCNameFromUpdateXML(4);

            try
            {
                using (RegistryKey verKey = Registry.CurrentUser.OpenSubKey("SOFTWARE\\" + lab, true))
                {
                    regpath = verKey.GetValue("Version");
                }
                if (string.IsNullOrEmpty(regpath.ToString()))
                {
                    result = DaemonConvert.ToFormattedJson(UtcConvert.ToErrRet(PRIDEVIOErrs.ErrCode.E0x06000013, ""));
                }
                else
                {
                    result.code = "0";
                    result.result = regpath.ToString();
                    CacheUtil.Set("GetAuxCtlVer", regpath, 12);
                }
            }
            catch (Exception e)
            {
                Globals.logger.Error("注册表异常：" + regpath + "||" + e.ToString());
                result = DaemonConvert.ToFormattedJson(UtcConvert.ToErrRet(PRIDEVIOErrs.ErrCode.E0x06000013, ""));
            }
            return Pridevio.Utils.UTCFn.SerializeToJson(result);
        }


        /// <summary>
        /// The key's authorization JSON must contain a Result field whose text is JSON with an
        /// authName. Otherwise parsing throws, and the exception reaches the caller.
        /// </summary>
        public PRIDEVIOEntity GetProInfo(string pin)
        {
            Result result = new Result();
            PRIDEVIOEntity obj = new PRIDEVIOEntity();
            try
            {
                JObject orderResponse = (JObject)JsonConvert.DeserializeObject(uk.getKeyAuthorization(pin));
                changeDataFormat(orderResponse);

                JObject jsonResponse = (JObject)JsonConvert.DeserializeObject(orderResponse["Result"].ToString());
                string authName = jsonResponse["authName"].ToString();
            }
            catch (Exception e)
            {
                throw e;
            }
            return obj;
        }

        #endregion
        /// <summary>
        /// Shared by the file-dialog methods. It is static so the dialog thread and the caller see
        /// the same object, and it is nulled after each use.
        /// </summary>
        private static System.Windows.Forms.OpenFileDialog offd = null;

        /// <summary>
        /// 按比例缩放图片
        /// </summary>
        /// <param name="ms"></param>
        /// <param name="xpercent"></param>
        /// <param name="ypercent"></param>
        /// <returns></returns>
        private Bitmap ZoomBitMap(MemoryStream ms, float xpercent, float ypercent)
        {

            // Scales each axis independently, truncating to whole pixels. For example, 200x100
            // with factors 0.5 and 1.5 becomes 100x150. A factor that truncates a side to 0 makes
            // the Bitmap constructor throw.
            Bitmap m_Bmp = new Bitmap(ms);
            int newWidth = (int)(m_Bmp.Width * xpercent); ;
            int newHeight = (int)(m_Bmp.Height * ypercent); ;

           Bitmap newBmp = new Bitmap(newWidth, newHeight);
            Graphics g = Graphics.FromImage(newBmp);

            Rectangle newSize = new Rectangle(0, 0, newWidth, newHeight);
            Rectangle oldSize = new Rectangle(0, 0, m_Bmp.Width, m_Bmp.Height);

            g.DrawImage(m_Bmp, newSize, oldSize, GraphicsUnit.Pixel);

            g.Dispose();
            return newBmp;
        }

        public static String AndStrToPic(Bitmap bit)
        {
            try
            {

                // Draws a fixed text label in dark gray onto the given bitmap in place, then
                // returns the bitmap as Base64 PNG. Drawing exceptions are rethrown.
                using (Graphics drawPhoto = Graphics.FromImage(bit))
                using (Font drawFont = new Font("Calibri", 25))
                using (Brush drawBrush = new SolidBrush(Color.Black))
                {
                    // Integer division picks the vertical middle. With a height of 101 the y is
                    // 50, and LineAlignment.Center centers the text on that line at the left edge.
                    PointF drawPoint = new PointF(0, bit.Height / 2);

                    StringFormat drawFormat = new StringFormat();
                    drawFormat.LineAlignment = StringAlignment.Center;
                    drawFormat.Alignment = StringAlignment.Near;

                    drawPhoto.DrawString("BRADEREX", drawFont, Brushes.DarkGray, drawPoint, drawFormat);

                    drawPhoto.Flush();
                }

                return GetBase64FromImage(bit);
            }
            catch (Exception e)
            {
                throw e;
            }
        }



        /// <summary>
        /// 把Bitmap类型图片转换成字符串类型图片
        /// </summary>
        /// <param name="image">图片</param>
        /// <returns>返回字符串</returns>
        public static string GetBase64FromImage(Bitmap image)
        {
            // Encodes the bitmap as PNG in memory and returns it as Base64. Any failure is
            // replaced by a generic exception.
            string strbaser64 = "";
            try
            {
                Bitmap bmp = image;
                MemoryStream ms = new MemoryStream();
                bmp.Save(ms, System.Drawing.Imaging.ImageFormat.Png);
                byte[] arr = new byte[ms.Length];
                // Save leaves the stream position at the end, so it must be rewound before reading
                // or the array would stay empty.
                ms.Position = 0;
                ms.Read(arr, 0, (int)ms.Length);
                ms.Close();
                strbaser64 = Convert.ToBase64String(arr);
                return strbaser64;
            }
            catch (Exception)
            {
                throw new Exception("Something wrong during convert!");
            }
        }

        /// <summary>
        /// 记录数据统计到业务平台
        /// </summary>
        internal static void RecordDataToSer()
        {
            // Posts a form-style statistics body to the host read from UTCHOST/hostName plus
            // addStatisUrl. Each field defaults to 0 or empty when missing or not convertible. For
            // example, businessid 12, channelid 3, ordsn "A1" and no projectid give
            // "type=…&busid=12&chnid=3&ordsn=A1&prjid=0". Failures are only logged.
            string urlStr = string.Empty;
            try
            {
                // Takes the first value that readProfile returns for the host setting.
                string replyCrtDnUrl = UTCEnDe.readProfile("UTCHOST", "hostName")[0] + addStatisUrl;
                Dictionary<string, string> parameters = new Dictionary<string, string>();
                string data = "";
                
                if (obJson != null)
                {
                    int businessid = 0;
                    try
                    {
                        // Each field is parsed in its own try block, so one bad field does not
                        // drop the others.
                        businessid = Convert.ToInt32(obJson["businessid"]);
                    }
                    catch { }//do nothing

                    int channelid = 0;
                    try
                    {
                        channelid = Convert.ToInt32(obJson["channelid"]);
                    }
                    catch { }//do nothing

                    int prjid = 0;
                    try
                    {
                        prjid = Convert.ToInt32(obJson["projectid"]);
                    }
                    catch { }//do nothing

                    string ordsn = string.Empty;
                    try
                    {
                        ordsn = obJson["ordsn"].ToString();
                    }
                    catch { }//do nothing
                    data += "type=" + (int)DataStatis.Statisticstype.Signature + "&busid=" + businessid + "&chnid=" + channelid + "&ordsn=" + ordsn + "&prjid=" + prjid;
                }
                Globals.logger.Error(data);
                // Sent through UTCStringOperator. RecordDataToSerRenew builds the same body but
                // posts through PriveDor.HttpRequest.
                UTCStringOperator.CreatePostHttpResponse(replyCrtDnUrl, data, null);
            }
            catch (Exception e)
            {
                Globals.logger.Error("数据统计：" + e.ToString());
            }
        }

        internal static void RecordDataToSerRenew()
        {
            // Builds the same statistics body as RecordDataToSer and posts it through
            // PriveDor.HttpRequest instead. Failures are only logged.
            string urlStr = string.Empty;
            try
            {
                string replyCrtDnUrl = UTCEnDe.readProfile("UTCHOST", "hostName")[0] + addStatisUrl;
                Dictionary<string, object> parameters = new Dictionary<string, object>();
                string data = "";

                if (obJson != null)
                {
                    int businessid = 0;
                    try
                    {
                        businessid = Convert.ToInt32(obJson["businessid"]);
                    }
                    catch { }//do nothing

                    int channelid = 0;
                    try
                    {
                        channelid = Convert.ToInt32(obJson["channelid"]);
                    }
                    catch { }//do nothing

                    int prjid = 0;
                    try
                    {
                        prjid = Convert.ToInt32(obJson["projectid"]);
                    }
                    catch { }//do nothing

                    string ordsn = string.Empty;
                    try
                    {
                        ordsn = obJson["ordsn"].ToString();
                    }
                    catch { }//do nothing
                    data += "type=" + (int)DataStatis.Statisticstype.Signature + "&busid=" + businessid + "&chnid=" + channelid + "&ordsn=" + ordsn + "&prjid=" + prjid;
                }
                Globals.logger.Error(data);
                PriveDor.HttpRequest.CreatePostHttpResponse(replyCrtDnUrl, data, null);
            }
            catch (Exception e)
            {
                Globals.logger.Error("数据统计：" + e.ToString());
            }
        }

        //错误信息转换
        [Obsolete]
        private Result changeDataFormat(JObject jo)
        {
            // Reads the capitalized Code/Result/Message shape. A missing Code or Message throws
            // outside the try, so the exception reaches the caller. CRLF becomes "！\r\n" before
            // the message is converted with ConvertToVernacular.
            Result r1 = new Result();
            r1.code = jo["Code"].ToString();
            r1.result = jo["Result"];
            string msg = jo["Message"].ToString();
            try
            {
                msg = msg.Replace("\r\n", "！\r\n");
            }
            catch (Exception e)
            {
                Globals.logger.Error("msg截取：" + e.ToString());
            }
            r1.errormsg = UTCFn.ConvertToVernacular(msg);
            return r1;
        }

        //错误信息转换
        private Result ChangeDataFormat(string rjson)
        {
            // Accepts two reply shapes. If an "errormsg" key exists, the lowercase
            // code/result/errormsg/sessionid fields are read; otherwise Code/Result/Message are
            // read. Parse failures are logged and the partly filled Result is returned, so its
            // code may be null.
            Result r1 = new Result();
            try
            {
                Dictionary<string, object> o = JsonUtil.Deserialize<Dictionary<string, object>>(rjson);
                object msg = null;
                if (o.ContainsKey("errormsg"))
                {
                    r1.code = o["code"].ToString();
                    r1.result = o["result"];
                    msg = o["errormsg"];
                    if (o.ContainsKey("sessionid"))
                    {
                        r1.sessionid = o["sessionid"];
                    }
                }
                else
                {
                    r1.code = o["Code"].ToString();
                    r1.result = o["Result"];
                    msg = o["Message"];
                }


                if (msg != null && !string.IsNullOrEmpty(msg.ToString()))
                {
                    // Only a non-empty message is rewritten and converted; otherwise errormsg
                    // stays unset.
                    r1.errormsg = UTCFn.ConvertToVernacular(msg.ToString().Replace("\r\n", "！\r\n"));
                }
            }
            catch (Exception e)
            {
                Globals.logger.Error("msg截取：" + e.ToString());
            }
            return r1;
        }

        //错误信息转换
        private Result changeDataFormat(PridevioResult resu)
        {
            // Also writes the converted message back into the passed PridevioResult, so the
            // caller's object changes too.
            Result r1 = new Result();
            string msg = UTCFn.ConvertToVernacular(resu.Message);
            resu.Message = msg;
            r1.code = resu.Code;
            r1.result =resu.Result;
            r1.errormsg = resu.Message;
            return r1;
        }


        public static string CreatePostHttpResponse(string url, IDictionary<string, string> parameters)
        {
            // Posts the dictionary as a UTF-8 JSON body; a null or empty dictionary sends no body.
            // The response text is returned only on status 200, and other success statuses return
            // "". Error statuses make GetResponse throw WebException to the caller.
            HttpWebRequest request = WebRequest.Create(url) as HttpWebRequest;
            request.Method = "POST";
            request.ContentType = "application/json";
            if (parameters != null && parameters.Count != 0)
            {
                if (parameters.Count == 0) return "";
                string data = Newtonsoft.Json.JsonConvert.SerializeObject(parameters);
                byte[] bs = System.Text.Encoding.UTF8.GetBytes(data);
                using (Stream reqStream = request.GetRequestStream())
                {
                    reqStream.Write(bs, 0, bs.Length);
                }
            }
            HttpWebResponse response = (HttpWebResponse)request.GetResponse();
            string encoding = "";
            if (response.StatusCode == HttpStatusCode.OK)
            {
                StreamReader reader = new StreamReader(response.GetResponseStream());
                encoding = reader.ReadToEnd();
            }
            response.Close();
            return encoding;
        }

        internal static string CreatePostHttpResponse(string url, string parameters, CookieCollection cookies)
        {
            // Posts the string as a form-urlencoded UTF-8 body, attaching the cookies when given.
            // The URL scheme does not change the request setup. The response is read as UTF-8 only
            // on status 200, other success statuses give "", and error statuses throw from
            // GetResponse.
            HttpWebRequest request = null;
            //如果是发送HTTPS请求  
            if (url.StartsWith("https", StringComparison.OrdinalIgnoreCase))
            {
                request = WebRequest.Create(url) as HttpWebRequest;
            }
            else
            {
                request = WebRequest.Create(url) as HttpWebRequest;
            }
            request.Method = "POST";
            request.ContentType = "application/x-www-form-urlencoded";


            if (cookies != null)
            {
                request.CookieContainer = new CookieContainer();
                request.CookieContainer.Add(cookies);
            }
            //发送POST数据  
            if (parameters != null)
            {
                byte[] data = Encoding.UTF8.GetBytes(parameters.ToString());
                using (Stream reqStream = request.GetRequestStream())
                {
                    reqStream.Write(data, 0, data.Length);
                }
            }
            HttpWebResponse response = (HttpWebResponse)request.GetResponse();
            string encoding = "";
            if (response.StatusCode == HttpStatusCode.OK)
            {
                StreamReader reader = new StreamReader(response.GetResponseStream(), Encoding.GetEncoding("utf-8"));
                encoding = reader.ReadToEnd();
            }
            response.Close();
            return encoding;
        }

        private string getCertInfo(string dnName, string certPwd)
        {
            // Opens the embedded test resource as a password-protected certificate and reads its
            // subject. The return value is the Base64 of the resource bytes, whatever dnName
            // holds.
            byte[] cert_data = TalreRex.Properties.Resources.test;

            X509Certificate2 cert = new X509Certificate2(cert_data, "<CERT_PASSWORD>");
            string certDn = cert.SubjectName.Name;
            dnName.Contains(certDn);

            return Convert.ToBase64String(cert_data);
        }


        /// <summary>
        /// 读ini文件
        /// </summary>
        /// <param name="lApp"></param>
        /// <param name="keyStr"></param>
        /// <returns></returns>
        public static string readProfile(string lApp, string keyStr)
        {
            // Reads a value from the UTCEKACI file in the system directory and returns the first
            // piece after splitting on the delimiters {" and "}. For example, {"abc"} returns
            // "abc". An empty buffer leaves symArray null, and indexing it throws.
            StringBuilder sbCnt = new StringBuilder(1024);
            sbCnt.Append("1");
            string[] symArray = null;
            try
            {
                // At most 255 characters are read, although the buffer holds 1024.
                GetPrivateProfileString(lApp, keyStr, "", sbCnt, 255, System.Environment.SystemDirectory + Path.DirectorySeparatorChar + "UTCEKACI");//从ini中读取指定Key的value
                if (sbCnt.Length > 0)
                {
                    symArray = sbCnt.ToString().Split(new string[] { "{\"", "\"}" }, StringSplitOptions.RemoveEmptyEntries);
                }

            }
            catch (Exception e)
            {
                throw e;
            }
            return symArray[0];
        }

        /// <summary>
        /// 读ini文件
        /// </summary>
        /// <param name="lApp"></param>
        /// <param name="keyStr"></param>
        /// <returns></returns>
        public static string readEncProfile(string lApp, string keyStr)
        {
            // Looks up the key named lApp inside section lApp; keyStr only chooses which field of
            // the decrypted VerInfo to return. "devVer" and "licTime" are the recognized fields,
            // and any other name, a missing entry or a failed decryption gives an empty string.
            StringBuilder sbCnt = new StringBuilder(1024);
            sbCnt.Append("1");
            string[] symArray = null;
            try
            {
                GetPrivateProfileString(lApp, lApp, "", sbCnt, 255, System.Environment.SystemDirectory + Path.DirectorySeparatorChar + "UTCEKACI");//从ini中读取指定Key的value
                if (sbCnt.Length > 0)
                {
                    symArray = sbCnt.ToString().Split(new string[] { "{\"", "\"}" }, StringSplitOptions.RemoveEmptyEntries);
                }
            }
            catch (Exception e)
            {
                throw e;
            }
            string sign = "";
            try
            {
                if (null == symArray)
                    return string.Empty;
                sign = symArray[0];
                byte[] certPath = null;
                var pfxPassWord = "";
                // The path and password passed here are not used by RSADecrypt, which always uses
                // its own built-in key.
                VerInfo v = JsonConvert.DeserializeObject<VerInfo>(RSADecrypt(sign, certPath, pfxPassWord, false));
                if ("devVer".Equals(keyStr))
                    return v.devVer;

                if ("licTime".Equals(keyStr))
                    return v.licTime;

            }
            catch (Exception e)
            {
                Globals.logger.Error(e.ToString());
            }
            return string.Empty;
        }
        

        /// <summary>
        /// RSA解密
        /// </summary>
        /// <param name="val"></param>
        /// <param name="pfxPath"></param>
        /// <param name="pfxPwd"></param>
        /// <param name="DoOAEPPadding"></param>
        /// <returns></returns>
        public static string RSADecrypt(string val, byte[] pfxPath, string pfxPwd, bool DoOAEPPadding)
        {
            // Base64-decodes the input, builds the private key from the built-in Base64 PKCS#1
            // blob, decrypts with PKCS#1 v1.5 padding and returns the text in the default code
            // page. pfxPath, pfxPwd and DoOAEPPadding are ignored. Failures are logged and
            // rethrown, with a NullReferenceException replaced by a message-only exception.
            RSACryptoServiceProvider prikey = null;
            byte[] decryptBytes = null;
            try
            {
                String privateKey = "<RSA_PRIVATE_KEY_BASE64>";
                decryptBytes = System.Convert.FromBase64String(val);

                string pvk = privateKey;

                prikey = DecodeRSAPrivateKey(pvk);
                // Passing false selects PKCS#1 v1.5 padding rather than OAEP, so the data must
                // have been encrypted with the same padding.
                decryptBytes = prikey.Decrypt(decryptBytes, false);
                if (decryptBytes == null)
                {
                    throw new Exception("数据转换出现异常");
                }
                return Encoding.Default.GetString(decryptBytes);
            }
            catch (NullReferenceException nullex)
            {
                Globals.logger.Error("NullReferenceException:" + nullex.ToString());
                throw new Exception("授权数据为空，无法进行解密");
            }
            catch (CryptographicException cryex)
            {
                Globals.logger.Error("CryptographicException:" + cryex.ToString());
                throw cryex;
            }
            catch (Exception ex)
            {
                Globals.logger.Error("Exception:" + ex.ToString());
                throw ex;
            }
            finally
            {
                if (prikey != null)
                {
                    try
                    {
                        // Clear releases the key's resources whether decryption succeeded or not.
                        prikey.Clear();
                    }
                    catch (Exception ex)
                    {
                        Globals.logger.Error(ex.ToString());
                    }
                }
            }
        }


        #region 外部利用private_key进行数据解密


        /// <summary>
        /// 从Base64编码的私钥解码返回RSACryptoServiceProvider 
        /// </summary>
        /// <param name="privateKey">私钥</param>
        /// <returns></returns>
        private static RSACryptoServiceProvider DecodeRSAPrivateKey(string privateKey)
        {
            // Parses a DER RSAPrivateKey (the PKCS#1 structure): a SEQUENCE header, version 0,
            // then eight INTEGERs in the fixed order modulus, public exponent, private exponent,
            // prime P, prime Q, DP, DQ and InverseQ. The reads must follow that order because each
            // one consumes the stream.
            byte[] privateKeyBits = System.Convert.FromBase64String(privateKey);

            // ---------  Set up stream to read the asn.1 encoded private key blob  ------
            System.IO.MemoryStream mem = new System.IO.MemoryStream(privateKeyBits);
            System.IO.BinaryReader binr = new System.IO.BinaryReader(mem);    //wrap Memory Stream with BinaryReader for easy reading
            byte bt = 0;
            ushort twobytes = 0;
            try
            {
                // The two header bytes are read as a little-endian UInt16, so the bytes 30 82
                // appear as 0x8230. A short-form length, which is a single byte below 0x80, is not
                // accepted and throws.
                twobytes = binr.ReadUInt16();
                if (twobytes == 0x8130) //data read as little endian order (actual data order for Sequence is 30 81)
                    binr.ReadByte();    //advance 1 byte
                else if (twobytes == 0x8230)
                    binr.ReadInt16();   //advance 2 bytes
                else
                    throw new Exception("Unexpected value read binr.ReadUInt16()");

                // Bytes 02 01 read little-endian give 0x0102: an INTEGER tag with a one-byte
                // length. The version byte that follows must be 0.
                twobytes = binr.ReadUInt16();
                if (twobytes != 0x0102) //version number
                    throw new Exception("Unexpected version");

                bt = binr.ReadByte();
                if (bt != 0x00)
                    throw new Exception("Unexpected value read binr.ReadByte()");

                RSAParameters RSAparams = new RSAParameters();
                RSAparams.Modulus = binr.ReadBytes(GetIntegerSize(binr));
                RSAparams.Exponent = binr.ReadBytes(GetIntegerSize(binr));
                RSAparams.D = binr.ReadBytes(GetIntegerSize(binr));
                RSAparams.P = binr.ReadBytes(GetIntegerSize(binr));
                RSAparams.Q = binr.ReadBytes(GetIntegerSize(binr));
                RSAparams.DP = binr.ReadBytes(GetIntegerSize(binr));
                RSAparams.DQ = binr.ReadBytes(GetIntegerSize(binr));
                RSAparams.InverseQ = binr.ReadBytes(GetIntegerSize(binr));


                // 转换为私钥结构
                RSACryptoServiceProvider rsa = new RSACryptoServiceProvider();
                rsa.ImportParameters(RSAparams);
                return rsa;
            }
            finally
            {
                // Closing the reader also closes the memory stream under it.
                binr.Close();
            }
        }

        /// <summary>
        /// 值类型最大长度转换
        /// </summary>
        /// <param name="binr"></param>
        /// <returns></returns>
        private static int GetIntegerSize(BinaryReader binr)
        {
            // Reads one INTEGER header and returns the length of its value without leading zero
            // bytes, leaving the stream on the first significant byte. A tag other than 0x02
            // returns 0, so the matching RSAParameters field is read as empty.
            byte bt = 0;
            byte lowbyte = 0x00;
            byte highbyte = 0x00;
            int count = 0;
            bt = binr.ReadByte();
            if (bt != 0x02)        //expect integer
                return 0;
            bt = binr.ReadByte();

            // 0x81 means the next byte holds the length. 0x82 means the next two bytes hold it
            // big-endian. Any other byte is itself the short-form length.
            if (bt == 0x81)
                count = binr.ReadByte();    // data size in next byte
            else
                if (bt == 0x82)
            {
                highbyte = binr.ReadByte(); // data size in next 2 bytes
                lowbyte = binr.ReadByte();
                // The bytes are swapped to suit little-endian BitConverter. For example, 82 01 01
                // gives {0x01,0x01,0,0}, which is 257.
                byte[] modint = { lowbyte, highbyte, 0x00, 0x00 };
                count = BitConverter.ToInt32(modint, 0);
            }
            else
            {
                count = bt;     // we already have the data size
            }



            // DER adds a 0x00 byte to keep a positive INTEGER from looking negative, while
            // RSAParameters expects unsigned bytes. For example, a length of 129 starting with 00
            // C3 becomes 128.
            while (binr.ReadByte() == 0x00)
            {   //remove high order zeros in data
                count -= 1;
            }
            // The loop has consumed the first non-zero byte, so stepping back one byte keeps it
            // inside the value that ReadBytes reads next.
            binr.BaseStream.Seek(-1, SeekOrigin.Current);     //last ReadByte wasn't a removed zero, so back up a byte
            return count;
        }

        #endregion
    }
}
