/*
 * Wraps each remote call of the QR-code decryption and signing flow in one method: build a URL
 * from a configured base address, format a query string, send it through RequestString, then
 * unpack the JSON reply via JsonResultPack. Calls built on GetBidOpeningServiceUrl and calls built
 * on GetAppQRCodeServiceUrl go to two separately configured services. Every method shares one
 * failure shape: when RequestString returns false, lInfo keeps the message it produced, while a
 * reply whose ret is not OK is logged raw and its Msg copied into lInfo. The class holds no
 * fields, so calls share no state.
 */
using Comm.Library.Log;
using WELRITEC.BaseLibrary;
using WELRITEC.HttpWebRequestUtils;
using WELRITEC.JsonHelper;
using WELRITEC.SweepCodeService.Model;
using System;
using System.Collections.Generic;

namespace WELRITEC.SweepCodeService
{
    /// <summary>
    /// Has no fields, so one instance can serve any number of calls; each method reads its base
    /// address from configuration on every call.
    /// </summary>
    public class SweepCodeService : ISweepCodeService
    {
        /// <summary>
        /// 获取扫描加密信息
        /// </summary>
        public bool GetSweepCodeEncryptBaseInfo(string userName, string password, string accessToken, string orgCode, string IdNumber, string TId,out string signVal,out string encCert, out string lInfo)
        {
            // /?getEncryptBaseInfo
            string url = SettingConfig.SystemConfigManager().GetBidOpeningServiceUrl() + "?getEncryptBaseInfo";
         
            // The string starts with '&', following the '?getEncryptBaseInfo' already on the URL;
            // the six arguments are inserted as given.
            string paramStr = string.Format("&userName={0}&password={1}&accessToken={2}&orgCode={3}&IdNumber={4}&TId={5}",userName,password,accessToken,orgCode,IdNumber,TId);
            // Out values start empty so every return path leaves them defined; a false return can
            // still carry one of signVal or encCert filled.
            signVal = "";
            encCert = "";
            lInfo = "";
            // Only the URL is logged here; the query with its credentials is not written.
            LogHelper.WriteLog("获取扫描加密基础信息:" + url);
            string strResult;
            // On a false result lInfo holds RequestString's message and the method falls through
            // to return false with both out values empty.
            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(url, paramStr,out strResult, out lInfo))
            {
                if (JsonResultPack.GetInstance(strResult).RetIsOk())
                {
                    string dataStr = JsonResultPack.GetInstance(strResult).Data;

                    // The data payload is parsed as a flat string map only to test which keys
                    // exist; the values themselves are read back through GetDataKeyValue.
                    Dictionary<string, string> dataDic = JsonResolveTool.Deserialize<Dictionary<string, string>>(dataStr);
                    if (dataDic.ContainsKey("signVal"))
                    {
                        signVal = JsonResultPack.GetInstance(strResult).GetDataKeyValue("signVal");
                    }
                    if (dataDic.ContainsKey("encCert"))
                    {
                        encCert = JsonResultPack.GetInstance(strResult).GetDataKeyValue("encCert");
                    }
        
                    // The server message is copied even on success, so lInfo may carry text when
                    // true is returned.
                    lInfo = JsonResultPack.GetInstance(strResult).Msg;
                    // Success needs both values. Example: data {'signVal':'s1'} with no encCert
                    // sets signVal to 's1' but returns false, with lInfo holding the server Msg.
                    if (!string.IsNullOrEmpty(signVal) &&
                        !string.IsNullOrEmpty(encCert))
                    {
                        return true;
                    }
                }
                else
                {
                    // A reply whose ret is not OK is logged in full and its Msg becomes lInfo;
                    // signVal and encCert stay empty.
                    LogHelper.WriteLog(strResult);
                    lInfo = JsonResultPack.GetInstance(strResult).Msg;
                }
            }
            return false;
        }
        /// <summary>
        /// 传递要扫码解密的包件信息到服务端
        /// </summary>
        public bool SetSweepCodeDecPackBaseInfo(string userName, string password, string accessToken, string tenderNoNumber, string stageType, string TId,string decPackBaseInfo,string decType,string bidOpeningMothod, out string lInfo)
        {
            // ?setDecPackBaseInfo
            string url = SettingConfig.SystemConfigManager().GetBidOpeningServiceUrl() + "?setDecPackBaseInfo";

            // Nine values, including the package info in decPackBaseInfo and the decryption type
            // and opening method, go into one '&'-led string.
            string paramStr = string.Format("&userName={0}&password={1}&accessToken={2}&tenderNoNumber={3}&stageType={4}&TId={5}&decPackBaseInfo={6}&decType={7}&bidOpeningMothod={8}", userName, password, accessToken, tenderNoNumber, stageType, TId, decPackBaseInfo, decType, bidOpeningMothod);
            lInfo = "";
            LogHelper.WriteLog("递要扫码解密的包件信息到服务端:" + url);
            string strResult;
            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(url, paramStr, out strResult, out lInfo))
            {
                // Only the ret flag decides the result: any OK reply returns true regardless of
                // its data, and lInfo then keeps whatever RequestString produced.
                if (JsonResultPack.GetInstance(strResult).RetIsOk())
                {
                    return true;
                }
                else
                {
                    LogHelper.WriteLog(strResult);
                    lInfo = JsonResultPack.GetInstance(strResult).Msg;
                }
            }
            return false;
        }
        /// <summary>
        /// 获取扫码结果
        /// </summary>
        public bool GetQRCodeIsScaned(string userName, string password, string accessToken, string orgCode, string IdNumber, string TId,string actionType, out string lInfo)
        {
            // ?getQRCodeIsScaned
            string url = SettingConfig.SystemConfigManager().GetBidOpeningServiceUrl() + "?getQRCodeIsScaned";

            string paramStr = string.Format("&userName={0}&password={1}&accessToken={2}&orgCode={3}&IdNumber={4}&TId={5}&actionType={6}",userName,password,accessToken,orgCode,IdNumber,TId,actionType);
            lInfo = "";
            LogHelper.WriteLog("获取是否已扫码:" + url);
            string strResult;
            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(url, paramStr, out strResult, out lInfo))
            {
                if (JsonResultPack.GetInstance(strResult).RetIsOk())
                {
                    // The data payload has to be a flat JSON object of strings to deserialize into
                    // this map.
                    string dataStr = JsonResultPack.GetInstance(strResult).Data;

                    Dictionary<string, string> dataDic = JsonResolveTool.Deserialize<Dictionary<string, string>>(dataStr);
                    // Only the exact string '01' means scanned. Example: isScaned '00', '1' or a
                    // missing key all return false while lInfo keeps RequestString's message
                    // instead of the server Msg, so false alone does not tell 'not yet scanned'
                    // from a failed request.
                    if (dataDic.ContainsKey("isScaned") && dataDic["isScaned"] == "01")
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                    
                }
                else
                {
                    LogHelper.WriteLog(strResult);
                    lInfo = JsonResultPack.GetInstance(strResult).Msg;
                }
            }
            return false;
        }
        /// <summary>
        /// 服务端是否启用解密
        /// </summary>
        public bool GetDecryptIsStarted(string userName, string password, string accessToken,string TId, out string lInfo)
        {
            // ?getDecryptIsStarted
            string url = SettingConfig.SystemConfigManager().GetBidOpeningServiceUrl() + "?getDecryptIsStarted";

            // Only credentials, token and TId are sent; no org code or ID number is needed for
            // this check.
            string paramStr = string.Format("&userName={0}&password={1}&accessToken={2}&TId={3}",userName,password,accessToken,TId);
            lInfo = "";
            LogHelper.WriteLog("获取是否已开始解密:" + url);
            string strResult;
            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(url, paramStr, out strResult, out lInfo))
            {
                if (JsonResultPack.GetInstance(strResult).RetIsOk())
                {
                    string dataStr = JsonResultPack.GetInstance(strResult).Data;

                    Dictionary<string, string> dataDic = JsonResolveTool.Deserialize<Dictionary<string, string>>(dataStr);
                    // Same rule as the scan check: only decryptIsStarted equal to '01' returns
                    // true; '00' or an absent key returns false without touching lInfo.
                    if (dataDic.ContainsKey("decryptIsStarted") && dataDic["decryptIsStarted"] == "01")
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    LogHelper.WriteLog(strResult);
                    lInfo = JsonResultPack.GetInstance(strResult).Msg;
                }
            }
            return false;
        }
        /// <summary>
        /// 获取二维码加密、签名数据(区分证书)
        /// </summary>
        public bool GetEncSignInfo(string TId, string unifiedTransactionCode, out string signOriVal, out string signVal, out string encPubCert, out string lInfo)
        {
            // This and the other app-side calls use the QR-code service address from
            // ServicesConfig, not the bid-opening address, and put the operation name before the
            // '?'.
            string url = ServicesConfig.ServicesConfigManager().GetAppQRCodeServiceUrl() + "getEncSignInfo?";

            // Only TId and unifiedTransactionCode are sent; the overload below adds the access
            // token.
            string paramStr = string.Format("&TId={0}&unifiedTransactionCode={1}",TId,unifiedTransactionCode);
            signOriVal = "";
            signVal = "";
            encPubCert = "";
            lInfo = "";
            // Here the full query is logged along with the URL; it holds no credentials.
            LogHelper.WriteLog("获取扫描加密基础信息:" + url + paramStr);
            string strResult;
            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(url, paramStr, out strResult, out lInfo))
            {
                if (JsonResultPack.GetInstance(strResult).RetIsOk())
                {
                    // The signing fields sit one level down, inside the encryptInfo value of the
                    // data payload, which is itself parsed as a string map.
                    string dataStr = JsonResultPack.GetInstance(strResult).GetDataKeyValue("encryptInfo");

                    Dictionary<string, string> dataDic = JsonResolveTool.Deserialize<Dictionary<string,string>>(dataStr);
                    if (dataDic.ContainsKey("signVal"))
                    {
                        // Keys read here are signVal, encPubCert and signOriVal; the token
                        // overload takes the signature from signatureValue instead.
                        signVal = dataDic["signVal"];
                    }
                    if (dataDic.ContainsKey("encPubCert"))
                    {
                        encPubCert = dataDic["encPubCert"];
                    }
                    if (dataDic.ContainsKey("signOriVal"))
                    {
                        signOriVal = dataDic["signOriVal"];
                    }
                    lInfo = JsonResultPack.GetInstance(strResult).Msg;
                    // signOriVal is optional for success; signVal and encPubCert must both be
                    // non-empty, otherwise false returns with whatever fields were found.
                    if (!string.IsNullOrEmpty(signVal) &&
                        !string.IsNullOrEmpty(encPubCert))
                    {
                        return true;
                    }
                }
                else
                {
                    LogHelper.WriteLog(strResult);
                    lInfo = JsonResultPack.GetInstance(strResult).Msg;
                }
            }
            return false;
        }

        /// <summary>
        ///  获取二维码加密、签名数据(区分证书)
        /// </summary>
        public bool GetEncSignInfo(string accessToken,string TId, string unifiedTransactionCode,out EncBaseDataInfo encBaseDataInfo, out string lInfo)
        {
                        
            string url = ServicesConfig.ServicesConfigManager().GetAppQRCodeServiceUrl() + "getEncSignInfo?";

            // The token travels as a third query value next to TId and unifiedTransactionCode.
            string paramStr = string.Format("&TId={0}&unifiedTransactionCode={1}&accessToken={2}", TId, unifiedTransactionCode, accessToken);
            // Created before the request, so the out object is never null even on failure;
            // properties the reply lacks stay null.
            encBaseDataInfo = new EncBaseDataInfo();
            LogHelper.WriteLog("获取扫描加密基础信息:" + url);
            string strResult;

            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(url, paramStr, out strResult, out lInfo))
            {
                if (JsonResultPack.GetInstance(strResult).RetIsOk())
                {
                    // Unlike the first overload, the fields are read straight from the data
                    // payload, not from a nested encryptInfo object.
                    string dataStr = JsonResultPack.GetInstance(strResult).Data;

                    Dictionary<string, string> dataDic = JsonResolveTool.Deserialize<Dictionary<string, string>>(dataStr);
                    if (dataDic.ContainsKey("signatureValue"))
                    {
                        // The signature arrives under signatureValue but is stored as SignVal.
                        encBaseDataInfo.SignVal = dataDic["signatureValue"];
                    }
                    if (dataDic.ContainsKey("encPubCert"))
                    {
                        encBaseDataInfo.EncPubCert = dataDic["encPubCert"];
                    }
                    if (dataDic.ContainsKey("signOriVal"))
                    {
                        encBaseDataInfo.SignOriVal = dataDic["signOriVal"];
                    }
                    if (dataDic.ContainsKey("signCertSn"))
                    {
                        encBaseDataInfo.SignCertSn = dataDic["signCertSn"];
                    }
                    if (dataDic.ContainsKey("encCertSn"))
                    {
                        encBaseDataInfo.EncCertSn = dataDic["encCertSn"];
                    }
                    if (dataDic.ContainsKey("caOrgType"))
                    {
                        encBaseDataInfo.CaOrgType = dataDic["caOrgType"];
                    }
                    
                    lInfo = JsonResultPack.GetInstance(strResult).Msg;
                    // Same success rule as the other overload: SignVal and EncPubCert must both be
                    // present; the serial numbers and CaOrgType never affect the result.
                    if (!string.IsNullOrEmpty(encBaseDataInfo.SignVal) &&
                        !string.IsNullOrEmpty(encBaseDataInfo.EncPubCert))
                    {
                        return true;
                    }
                }
                else
                {
                    LogHelper.WriteLog(strResult);
                    lInfo = JsonResultPack.GetInstance(strResult).Msg;
                }
            }
            return false;
        }
        /// <summary>
        /// 设置加密秘钥到app服务端
        /// </summary>
        public bool SetEncryptionStrToAppService(string accessToken,string TId,string encryptStr, string unifiedTransactionCode, string platformCode, out string lInfo)
        {
            string url = ServicesConfig.ServicesConfigManager().GetAppQRCodeServiceUrl() + "setEncryptionStrToAppService?";

            // Unlike the bid-opening calls, this query has no leading "&". The encryption string
            // is URL encoded, so base64 '+', '/' or '=' characters arrive intact.
            string paramStr = string.Format("TId={0}&encryptStr={1}&unifiedTransactionCode={2}&accessToken={3}&platformCode={4}",TId,Uri.EscapeDataString(encryptStr ?? ""),unifiedTransactionCode,accessToken,platformCode);
            lInfo = "";
            LogHelper.WriteLog("设置加密秘钥到app服务端:" + url);
            string strResult;
            // Success depends only on the ret flag of the reply; its data payload is ignored.
            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(url, paramStr, out strResult, out lInfo))
            {
                if (JsonResultPack.GetInstance(strResult).RetIsOk())
                {
                    return true;
                }
                else
                {
                    LogHelper.WriteLog(strResult);
                    lInfo = JsonResultPack.GetInstance(strResult).Msg;
                }
            }            
            return false;
        }

        /// <summary>
        /// 从app服务端获取解密秘钥
        /// </summary>
        public string GetDecryptInfo(string accessToken, string TId, string encryptStr, string unifiedTransactionCode, out string lInfo)
        {
            string url = ServicesConfig.ServicesConfigManager().GetAppQRCodeServiceUrl() + "getDecryptInfo?";

            // encryptStr is escaped as in SetEncryptionStrToAppService, and a null value is sent
            // as an empty string.
            string paramStr = string.Format("TId={0}&encryptStr={1}&unifiedTransactionCode={2}&accessToken={3}",TId,Uri.EscapeDataString(encryptStr ?? ""),unifiedTransactionCode,accessToken);
            lInfo = "";
            LogHelper.WriteLog("从app服务端获取解密秘钥:" + url);
            string strResult;
            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(url, paramStr, out strResult, out lInfo))
            {
                if (JsonResultPack.GetInstance(strResult).RetIsOk())
                {
                    // The whole data payload is handed back unparsed; interpreting it is left to
                    // the caller.
                    string data = JsonResultPack.GetInstance(strResult).Data;
                    return data;
                }
                else
                {
                    LogHelper.WriteLog(strResult);
                    lInfo = JsonResultPack.GetInstance(strResult).Msg;
                }
            }
            // An empty string marks failure, with the reason in lInfo; on success lInfo keeps
            // RequestString's text.
            return "";
        }

        /// <summary>
        /// 获取北京CA的扫码是否完成
        /// </summary>
        public bool GetQRCodeIsScanedMINETIA(string TId, out string lInfo)
        {
            // ?getQRCodeIsScaned
            string url = ServicesConfig.ServicesConfigManager().GetAppQRCodeServiceUrl() + "getQRCodeIsScaned?";

            // Only TId identifies the scan session here; the bid-opening variant also sends
            // credentials, org code, ID number and an action type.
            string paramStr = string.Format("TId={0}",TId);
            lInfo = "";
            LogHelper.WriteLog("获取是否已扫码:" + url + paramStr);
            string strResult;
            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(url, paramStr, out strResult, out lInfo))
            {
                if (JsonResultPack.GetInstance(strResult).RetIsOk())
                {
                    string dataStr = JsonResultPack.GetInstance(strResult).Data;

                    Dictionary<string, string> dataDic = JsonResolveTool.Deserialize<Dictionary<string, string>>(dataStr);
                    // Same '01' rule as GetQRCodeIsScaned: any other value or a missing key gives
                    // false with lInfo untouched.
                    if (dataDic.ContainsKey("isScaned") && dataDic["isScaned"] == "01")
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }

                }
                else
                {
                    LogHelper.WriteLog(strResult);
                    lInfo = JsonResultPack.GetInstance(strResult).Msg;
                }
            }
            return false;
        }

        /// <summary>
        /// 获取授权印章信息
        /// </summary>
        public List<SealImageInfo> GetCaAuthorizeInfoByCaId(string accessToken,string caOrgType,string unifiedTransactionCode, out string lInfo)
        {
            // Unlike the other bid-opening calls, the operation name goes before '?' and the
            // parameters start without '&'.
            string url = SettingConfig.SystemConfigManager().GetBidOpeningServiceUrl() + "getCaAuthorizeInfoByCaId?";
            
            string paramStr = string.Format("accessToken={0}&caOrgType={1}&unifiedTransactionCode={2}",accessToken,caOrgType, unifiedTransactionCode);
            lInfo = "";
            LogHelper.WriteLog("获取数字证书授权情况:" + url);
            string strResult;
            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(url, paramStr, out strResult, out lInfo))
            {
                if (JsonResultPack.GetInstance(strResult).RetIsOk())
                {
                    List<SealImageInfo> sealImageInfoList = new List<SealImageInfo>();
                    string dataStr = JsonResultPack.GetInstance(strResult).GetDataKeyValue("sealImageInfo");
                    // The list is deserialized from the sealImageInfo value inside the data
                    // payload.
                    sealImageInfoList = JsonResolveTool.Deserialize<List<SealImageInfo>>(dataStr);
                    return sealImageInfoList;
                }
                else
                {
                    LogHelper.WriteLog(strResult);
                    lInfo = JsonResultPack.GetInstance(strResult).Msg;
                }
            }
            // null marks failure and differs from any list the OK path returns, so callers test
            // for null before iterating; lInfo holds the reason.
            return null;
        }

        /// <summary>
        /// 获取要手写签名的数据
        /// </summary>
        public bool GetSignatureValue(string accessToken, string TId,out string signatureSignVal,out string allReturn, out string lInfo)
        {
            string url = ServicesConfig.ServicesConfigManager().GetAppQRCodeServiceUrl() + "getSignatureValue?";

            // Sends TId and token only, to the app-side service.
            string paramStr = string.Format("TId={0}&accessToken={1}", TId, accessToken);
            signatureSignVal = "";
            allReturn = "";
            lInfo = "";
            LogHelper.WriteLog("获取要签章的签名数据地址:" + url);
            // The address goes to the console as well as to the log.
            Console.WriteLine("获取要签章的签名数据地址:" + url);
            string strResult;
            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(url, paramStr, out strResult, out lInfo))
            {
                // The raw reply is logged before its ret flag is checked, so both failed and
                // successful replies appear in the log.
                LogHelper.WriteLog("获取要签章的签名数据 解析数据:" + strResult);
                if (JsonResultPack.GetInstance(strResult).RetIsOk())
                {

                    string dataStr = JsonResultPack.GetInstance(strResult).Data;
                    // allReturn receives the full data payload before the key check, so it is
                    // filled whenever ret is OK, even when false is later returned.
                    allReturn = dataStr;
                    Dictionary<string, string> dataDic = JsonResolveTool.Deserialize<Dictionary<string, string>>(dataStr);
                    if (dataDic.ContainsKey("signatureValue"))
                    {
                        signatureSignVal = JsonResultPack.GetInstance(strResult).GetDataKeyValue("signatureValue");
                        
                    }
                    lInfo = JsonResultPack.GetInstance(strResult).Msg;
                    // Example: data {'other':'x'} returns false with allReturn holding that JSON
                    // and lInfo the server Msg; a non-empty signatureValue returns true.
                    if (!string.IsNullOrEmpty(signatureSignVal))
                    {
                        return true;
                    }
                }
                else
                {
                    LogHelper.WriteLog("获取要签章的签名数据失败:" + strResult);
                    lInfo = JsonResultPack.GetInstance(strResult).Msg;
                }
            }
            
            return false;
        }
        /// <summary>
        /// 获取事务id
        /// </summary>
        /// <param name="signOriVal">专业名（如投标函、报价函等）</param>
        public string GetSignEventId(string signOriVal, out string lInfo)
        {
            string url = ServicesConfig.ServicesConfigManager().GetAppQRCodeServiceUrl() + "getSignEventId?";

            // signOriVal is the only value sent; no token or TId goes with it.
            string paramStr = string.Format("signOriVal={0}", signOriVal);
            lInfo = "";
            LogHelper.WriteLog("获取事务id的地址:" + url + paramStr);
            Console.WriteLine("获取事务id的地址:" + url + paramStr);
            string strResult;
            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(url, paramStr, out strResult,out lInfo))
            {
                LogHelper.WriteLog("获取事务id接口 解析数据:" + strResult);
                if (JsonResultPack.GetInstance(strResult).RetIsOk())
                {

                    string dataStr = JsonResultPack.GetInstance(strResult).Data;
                    Dictionary<string, string> dataDic = JsonResolveTool.Deserialize<Dictionary<string, string>>(dataStr);
                    // The event id is read by its signEventId key from the flat data map.
                    return dataDic["signEventId"];
                }
                else
                {
                    LogHelper.WriteLog("获取事务id失败:" + strResult);
                    lInfo = JsonResultPack.GetInstance(strResult).Msg;
                }
            }

            // An empty string marks failure, with the reason in lInfo.
            return "";
        }
    }
   
}
