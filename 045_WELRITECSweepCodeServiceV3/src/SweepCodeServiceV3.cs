/*
 * Sends requests to a QR-code scanning backend and turns its JSON replies into model objects or
 * status values, and one method draws a QR image locally with ZXing. Most methods follow the same
 * path: build a parameter string that starts with '&' or '?', log it, send it with
 * HttpWebRequestV2.RequestString or the shared service proxy, check the reply envelope with
 * JsonResultPack or JsonResultPackForZZHL, then deserialize its Data. Errors come back to the
 * caller through the out lInfo text and, in some methods, a MessageInfo filled by
 * RequestReturnFail. The only state kept across calls is the proxy field, so values such as
 * accessToken or TId pass from call to call through parameters and return values.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text;
using System.IO;
using Comm.Library.Log;
using Comm.Net.HttpWebRequestV2;
using WELRITEC.SweepCodeServiceV3.Model;

using Comm.Net.Base;
using WELRITEC.BaseLibrary;
using WELRITEC.JsonHelper;
using WELRITEC.CommonService;
using WELRITEC.ServiceProxy;
using WELRITEC.CommonMessage;

namespace WELRITEC.SweepCodeServiceV3
{
    /// <summary>
    /// Each method reads the base URL from SettingConfig on every call. On most paths lInfo ends up
    /// as "" after a usable reply, as the server Msg when the envelope reports failure, as the
    /// transport descMsg when the request itself fails, and as a fixed text when a reply cannot be
    /// parsed. Methods that return objects give null in every failure case, so callers must read
    /// lInfo to learn why.
    /// </summary>
    public class SweepCodeServiceV3 : ISweepCodeServiceV3
    {
        /// <summary>
        /// The proxy is created once for each service instance. Only GetQRCodeContent and the
        /// MessageInfo overload of GetQRCodeIsScaned use it, and they let it send the request,
        /// parse the envelope and fill lInfo and messageInfo.
        /// </summary>
        private ICommonServiceNormal _commonServiceNormal = ServiceProxyFactory.Create();
        /// <summary>
        /// 获取二维码信息
        /// </summary>
        /// <param name="accessToken"></param>
        /// <param name="QRCodeType"></param>
        /// <param name="lInfo"></param>
        /// <returns></returns>
        public QRCodeInfo GetQRCodeContent(string accessToken, string QRCodeType, out string lInfo, out WELRITEC.CommonMessage.MessageInfo messageInfo, string sealBelong = "", string hashCodeSign = "", string messageSign = "", string signUserId = "", string certSn="",string userType="",string unifiedTransactionCode="",string personalTransactionCode="",string orgCode="",string idCard="",string currentUserType="",string loginUserType="",string idCardMD5="",string idNumberMd5="")
        {
            // messageInfo must be a real object before it is passed by ref to GetResultNoPage,
            // which writes into it. Every path out of this method therefore leaves it non-null.
            messageInfo = new WELRITEC.CommonMessage.MessageInfo();
            // CombineUrlAndMethodPath joins the configured base URL and the method name
            // "getQRCodeContent", so the base does not need to end with a separator.
            string servicePath = URIUtils.CombineUrlAndMethodPath(SettingConfig.SystemConfigManager().GetQRCodeBaseServiceUrl(), "getQRCodeContent");
            // Values go in raw after each key, and optional arguments left at "" still send their
            // key with an empty value, such as "&sealBelong=&hashCode=". hashCodeSign is sent
            // under the key hashCode and messageSign under message, and orgCode fills both format
            // slots {10} and {12}, so the server gets the same value as orgCode and encOrgCode.
            string post = string.Format("&accessToken={0}&QRCodeType={1}&sealBelong={2}&hashCode={3}&message={4}&signUserId={5}&certSn={6}&userType={7}&unifiedTransactionCode={8}&personalTransactionCode={9}&orgCode={10}&idCard={11}&encOrgCode={12}&currentUserType={13}&loginUserType={14}&idCardMD5={15}&idNumberMd5={16}", accessToken, QRCodeType, sealBelong, hashCodeSign, messageSign, signUserId, certSn, userType, unifiedTransactionCode, personalTransactionCode, orgCode, idCard, orgCode, currentUserType, loginUserType, idCardMD5, idNumberMd5);
            // lInfo is set to "" first because it is passed by ref next, and the proxy may leave
            // it as it is on success.
            lInfo = "";
            // The proxy does the request and turns the Data of the reply into a QRCodeInfo. A
            // failed call gives null, with the reason in lInfo and messageInfo.
            QRCodeInfo qrCodeinfo = _commonServiceNormal.GetResultNoPage<QRCodeInfo>(servicePath, post, ref lInfo,ref messageInfo);
            // When the reply has no QRCodeType, the requested type is copied in so that callers
            // can always read it from the result. For example, a request for type "02" whose reply
            // has an empty type returns an object with QRCodeType "02". A null result stays null.
            if (qrCodeinfo != null && string.IsNullOrEmpty(qrCodeinfo.QRCodeType)) qrCodeinfo.QRCodeType = QRCodeType;
            return qrCodeinfo;
        }

        public QRCodeInfo GetQRCodeContent(string mi, string mt, string accessToken, string QRCodeType, out string lInfo, out WELRITEC.CommonMessage.MessageInfo messageInfo, string sealBelong = "", string hashCodeSign = "", string messageSign = "", string signUserId = "", string certSn = "")
        {
            lInfo = "";
            messageInfo = new WELRITEC.CommonMessage.MessageInfo();
            return null;
        }

        /// <summary>
        /// 二维码是否已扫码
        /// </summary>
        /// <param name="TId"></param>
        /// <param name="QRCodeType"></param>
        /// <param name="lInfo"></param>
        /// <returns></returns>
        public IsScanedStatus GetQRCodeIsScaned(string TId, string QRCodeType, out string lInfo)
        {
            // Same endpoint as the MessageInfo overload below, but this version calls the HTTP
            // layer directly and reads the envelope itself.
            string servicePath = URIUtils.CombineUrlAndMethodPath(SettingConfig.SystemConfigManager().GetQRCodeBaseServiceUrl(), "getQRCodeIsScaned");
            // Only TId and QRCodeType are sent, and no accessToken is needed for this status poll.
            string post = string.Format("&TId={0}&QRCodeType={1}", TId,QRCodeType);
            LogHelper.WriteLog("获取二维码扫码状态Url:" + servicePath+post);
            string result;
            string descMsg;
            // RequestString returns false when the transport fails. result is then ignored, and
            // descMsg holds the description that ends up in lInfo.
            if (HttpWebRequestV2.RequestString(servicePath, post,out result, out descMsg))
            {                
                LogHelper.WriteLog("获取二维码扫码状态getQRCodeIsScaned:" + result);
                lInfo = "";
                // A parsed envelope whose ret flag is not OK goes to the else branch, where the
                // server Msg becomes lInfo.
                if (JsonResultPack.GetInstance(result).RetIsOk())
                {
                    try
                    {
                        // Data is read from a fresh GetInstance of the same reply text. Any
                        // exception thrown while reading it is caught below and reported as
                        // unparseable data.
                        string datastr = JsonResultPack.GetInstance(result).Data;

                        // The status is decided by exact string equality: only "01" means scanned.
                        // "00", an empty string, null or any other value all give UnScaned.
                        if (datastr == "01") return IsScanedStatus.IsScaned;

                        return IsScanedStatus.UnScaned;
                    }
                    catch
                    {
                        // Every failure path returns UnScaned rather than throwing, so a polling
                        // caller keeps polling and has to check lInfo to tell a real "not yet"
                        // from an error.
                        LogHelper.WriteLog(">>>当前进度：服务器返回错误");
                        LogHelper.WriteLog(result);
                        lInfo = "服务器返回的数据无法解析";
                        return IsScanedStatus.UnScaned;
                    }
                }
                else
                {
                    LogHelper.WriteLog(">>>当前进度：服务器返回错误");
                    LogHelper.WriteLog(result);
                    // The server message becomes lInfo, so the caller can show the backend's own
                    // explanation.
                    lInfo = JsonResultPack.GetInstance(result).Msg;
                    return IsScanedStatus.UnScaned;
                }
                
            }
            else
            {
                // Transport failure: lInfo carries the description from the HTTP layer.
                lInfo = descMsg;
                return IsScanedStatus.UnScaned;
            }
        }

        /// <summary>
        /// The proxy-based variant. The proxy unwraps the envelope and returns Data as a string,
        /// and the failure details go into lInfo and messageInfo as the proxy fills them.
        /// </summary>
        public IsScanedStatus GetQRCodeIsScaned(string TId, string QRCodeType, out string lInfo, out WELRITEC.CommonMessage.MessageInfo messageInfo)
        {
            string servicePath = URIUtils.CombineUrlAndMethodPath(SettingConfig.SystemConfigManager().GetQRCodeBaseServiceUrl(), "getQRCodeIsScaned");
            string post = string.Format("&TId={0}&QRCodeType={1}", TId, QRCodeType);
            LogHelper.WriteLog("获取二维码扫码状态Url:" + servicePath + post);
            lInfo = "";
            // messageInfo is created before it is passed by ref, so the caller always gets an
            // object back.
            messageInfo = new WELRITEC.CommonMessage.MessageInfo();

            // When the proxy call fails, datastr is null and the comparison below gives UnScaned.
            string datastr = _commonServiceNormal.GetResultNoPage<string>(servicePath, post, ref lInfo, ref messageInfo);

            // As in the overload above, only the exact Data value "01" counts as scanned.
            if (datastr == "01") return IsScanedStatus.IsScaned;

            return IsScanedStatus.UnScaned;
        }

        /// <summary>
        /// 获取二维码签名信息
        /// </summary>
        /// <param name="accessToken"></param>
        /// <param name="TId"></param>
        /// <param name="lInfo"></param>
        /// <returns></returns>
        public QRCodeSignInfo GetQRCodeSignInfo(string accessToken, string TId, out string lInfo)
        {
            // Fetches the signing data for TId, using accessToken to prove the session.
            string servicePath = URIUtils.CombineUrlAndMethodPath(SettingConfig.SystemConfigManager().GetQRCodeBaseServiceUrl(), "getQRCodeSignInfo");
            string post = string.Format("&accessToken={0}&TId={1}", accessToken, TId);
            LogHelper.WriteLog("获取二维码签名信息Url:" + servicePath + post);
            string result;
            string descMsg;
            // The same three-way outcome as the scan-status method: transport failure,
            // server-reported failure, or an OK envelope whose Data is parsed.
            if (HttpWebRequestV2.RequestString(servicePath, post, out result, out descMsg))
            {
                LogHelper.WriteLog("获取二维码签名信息getQRCodeSignInfo:" + result);
                lInfo = "";
                if (JsonResultPack.GetInstance(result).RetIsOk())
                {
                    try
                    {
                        string datastr = JsonResultPack.GetInstance(result).Data;

                        // Data holds a JSON object that is deserialized into QRCodeSignInfo. A
                        // malformed object throws and is caught below, so the caller gets null
                        // with a fixed message instead of an exception.
                        QRCodeSignInfo signInfo = JsonResolveTool.Deserialize<QRCodeSignInfo>(datastr);
                        return signInfo;
                    }
                    catch
                    {
                        LogHelper.WriteLog(">>>当前进度：服务器返回错误");
                        LogHelper.WriteLog(result);
                        lInfo = "服务器返回的数据无法解析";
                        return null;
                    }
                }
                else
                {
                    LogHelper.WriteLog(">>>当前进度：服务器返回错误");
                    LogHelper.WriteLog(result);
                    // The server-reported failure returns null with the server's Msg.
                    lInfo = JsonResultPack.GetInstance(result).Msg;
                    return null;
                }

            }
            else
            {
                // Transport failure returns null with the HTTP layer's description.
                lInfo = descMsg;
                return null;
            }
        }

        /// <summary>
        /// 获取二维码身份认证状态
        /// </summary>
        /// <param name="accessToken"></param>
        /// <param name="TId"></param>
        /// <param name="lInfo"></param>
        /// <returns></returns>
        public AuthenticationStatus GetAuthenticationStatus(string accessToken, string TId, out string unifiedTransactionCode, out string personalTransactionCode, out string newAccessToken, out string lInfo)
        {
            // Endpoint getAuthenticationStatus, with the same accessToken and TId pair as the
            // sign-info call.
            string servicePath = URIUtils.CombineUrlAndMethodPath(SettingConfig.SystemConfigManager().GetQRCodeBaseServiceUrl(), "getAuthenticationStatus");
            string post = string.Format("&accessToken={0}&TId={1}", accessToken, TId);
            // All three extra outputs start as "" so every return path leaves them defined. Only
            // the "01" branch below overwrites them.
            personalTransactionCode = ""; unifiedTransactionCode = ""; newAccessToken = "";
            LogHelper.WriteLog("获取身份认证状态getAuthenticationStatusUrl:" + servicePath + post);
            string result;
            string descMsg;
            // Transport failure skips the block and lands at the end with lInfo set to descMsg.
            if (HttpWebRequestV2.RequestString(servicePath, post, out result, out descMsg))
            {
                LogHelper.WriteLog("获取getAuthenticationStatus:" + result);
                lInfo = "";
                if (JsonResultPack.GetInstance(result).RetIsOk())
                {
                       
                    // This method has no try/catch around parsing, so an exception from reading
                    // Data or deserializing it reaches the caller instead of becoming a failure
                    // status.
                    string datastr = JsonResultPack.GetInstance(result).Data;                 

                    // Data is read as a flat map of string keys to string values, and keys are
                    // looked up by exact name.
                    Dictionary<string, string> resultDict = JsonResolveTool.Deserialize<Dictionary<string, string>>(datastr);
                    // Unlike the other methods, lInfo takes the server Msg even on an OK reply, so
                    // after a successful call it can hold text.
                    lInfo = JsonResultPack.GetInstance(result).Msg;
                    // A successful reply without authenticationStatusCode reports failure with
                    // lInfo set to the server message.
                    if (resultDict.ContainsKey("authenticationStatusCode"))
                    {
                        // Reading the code by key is safe here because ContainsKey was checked
                        // just above.
                        string authenticationStatusCode = resultDict["authenticationStatusCode"];
                        // "00" means not yet authenticated, which lets a caller keep polling.
                        if (authenticationStatusCode == "00")
                        {
                            return AuthenticationStatus.UnAuthenticationStatus;
                        }
                        else if (authenticationStatusCode == "01")
                        {

                            // Each value is copied only when its key is present. For example, Data
                            // of {"authenticationStatusCode":"01","accessToken":"t2"} gives
                            // AuthenticationStatusSuccess with newAccessToken "t2", while both
                            // transaction codes stay "".
                            if (resultDict.ContainsKey("unifiedTransactionCode")) unifiedTransactionCode = resultDict["unifiedTransactionCode"];
                            if (resultDict.ContainsKey("personalTransactionCode")) personalTransactionCode = resultDict["personalTransactionCode"];
                            if (resultDict.ContainsKey("accessToken")) newAccessToken = resultDict["accessToken"];
                            return AuthenticationStatus.AuthenticationStatusSuccess;
                        }
                        else
                        {
                            // Any code other than "00" or "01", including an empty one, counts as
                            // a failure.
                            return AuthenticationStatus.AuthenticationStatusFail;
                        }

                    }
                    return AuthenticationStatus.AuthenticationStatusFail;

                }
                else
                {
                    // Server-reported failure: the result is logged and its Msg is passed on.
                    LogHelper.WriteLog(">>>当前进度：服务器返回错误");
                    LogHelper.WriteLog(result);
                    lInfo = JsonResultPack.GetInstance(result).Msg;
                    return AuthenticationStatus.AuthenticationStatusFail;
                }
                
            }
            // Reached only when RequestString returned false.
            lInfo = descMsg;
                return AuthenticationStatus.AuthenticationStatusFail;
        }

        /// <summary>
        /// 获取二维码身份认证状态（带MI、MT）：本版本不支持，与SweepCodeServiceV3DT中不支持的重载一致
        /// </summary>
        public AuthenticationStatus GetAuthenticationStatus(string MI, string MT, string accessToken, string TId, out string unifiedTransactionCode, out string personalTransactionCode, out string newAccessToken, out string lInfo)
        {
            personalTransactionCode = "";
            unifiedTransactionCode = "";
            newAccessToken = "";
            lInfo = "";
            return AuthenticationStatus.AuthenticationStatusFail;
        }

        #region 获取要签章的图片列表信息
        /// <summary>
        /// Lists the seal images available to sign with. When signUserId is given, the list is
        /// limited to that signer.
        /// </summary>
        public List<SignImage> GetSignaturePicListInfo(string accessToken, out string lInfo, string signUserId = "")
        {
            // By default only accessToken is sent, to the endpoint getSealImageListInfo.
            string requestXml = string.Format(@"&accessToken={0}", accessToken);
            string getXml = "getSealImageListInfo";
            // A non-empty signUserId switches both the endpoint and the parameters. For example,
            // "u1" sends "&accessToken=...&signUserId=u1" to getSignUserSealImageList.
            if(!string.IsNullOrEmpty(signUserId))
            {
                getXml = "getSignUserSealImageList";
                requestXml = string.Format(@"&accessToken={0}&signUserId={1}", accessToken, signUserId);
            }
            string servicePath = URIUtils.CombineUrlAndMethodPath(SettingConfig.SystemConfigManager().GetQRCodeBaseServiceUrl(), getXml);
            // This assignment is overwritten at once, because lInfo is passed as the out descMsg
            // argument of RequestString below.
            lInfo = "";
            LogHelper.WriteLog("获取要签章的图片列表信息:" + servicePath + requestXml);
            string result;
            // lInfo takes the transport description directly, so the transport-failure branch at
            // the end only needs to return null.
            if (HttpWebRequestV2.RequestString(servicePath, requestXml, out result, out lInfo))
            {
                LogHelper.WriteLog("获取要签章的图片信息完成解析数据:" + result);
                if (JsonResultPack.GetInstance(result).RetIsOk())
                {
                    // The list stays null when Data is null, so an OK reply without Data also
                    // returns null.
                    List<SignImage> signImageSealList = null;
                    string datastr = JsonResultPack.GetInstance(result).Data;
                    if (datastr != null)
                        signImageSealList = JsonResolveTool.Deserialize<List<SignImage>>(datastr);
                    return signImageSealList;
                }
                else
                {
                    // A server-reported failure is logged with its Msg and returns null.
                    lInfo = JsonResultPack.GetInstance(result).Msg;
                    LogHelper.WriteLog("获取要签章的图片信息失败" + lInfo);
                    return null;
                }
                
            }
            else
                return null;
        }
        #endregion

        #region 获取签名人信息
        /// <summary>
        /// Checks a user name and password for the scan identified by TId, and returns the signer's
        /// id and name through out parameters.
        /// </summary>
        public bool GetSignUserIdentityInfo(string userName, string passoword, string accessToken, string TId, out string signUserId, out string personName, out string lInfo)
        {
            string servicePath = URIUtils.CombineUrlAndMethodPath(SettingConfig.SystemConfigManager().GetQRCodeBaseServiceUrl(), "getSignUserIdentityInfo");
            // The password is sent in the request body together with the other fields.
            string post = string.Format("&userName={0}&password={1}&accessToken={2}&TId={3}", userName, passoword, accessToken, TId);
            // The logged string is rebuilt from userName and TId only, so the password and
            // accessToken from the body do not go to the log.
            LogHelper.WriteLog("获取身份认证状态getSignUserIdentityInfo:" + servicePath + string.Format("&userName={0}&TId={1}", userName, TId));
            // Both outputs start as "" so that every false return leaves them defined.
            signUserId = "";
            personName = "";
            string result;
            string descMsg;
            if (HttpWebRequestV2.RequestString(servicePath, post, out result, out descMsg))
            {
                LogHelper.WriteLog("获取getSignUserIdentityInfo:" + result);
                lInfo = "";
                if (JsonResultPack.GetInstance(result).RetIsOk())
                {
                    try
                    {
                        string datastr = JsonResultPack.GetInstance(result).Data;
                        Dictionary<string, string> resultDict = JsonResolveTool.Deserialize<Dictionary<string, string>>(datastr);
                        // lInfo takes the server Msg at first and is replaced below if the reply
                        // lacks the expected keys.
                        lInfo = JsonResultPack.GetInstance(result).Msg;
                        // Both signUserId and personName must be present. A reply that carries
                        // only one of them returns false with a fixed message and leaves both
                        // outputs "".
                        if (resultDict.ContainsKey("signUserId") && resultDict.ContainsKey("personName"))
                        {
                            signUserId = resultDict["signUserId"];
                            personName = resultDict["personName"];
                            return true;
                        }
                        else
                        {
                            lInfo = "获取扫码人信息数据不正确！";
                            return false;
                        }
                    }
                    catch
                    {
                        // A parse or lookup exception inside the block becomes false with a fixed
                        // message, not an exception.
                        LogHelper.WriteLog(">>>当前进度：服务器返回错误");
                        LogHelper.WriteLog(result);
                        lInfo = "服务器返回的数据无法解析";
                        return false;
                    }
                }
                else
                {
                    LogHelper.WriteLog(">>>当前进度：服务器返回错误");
                    LogHelper.WriteLog(result);
                    // Server-reported failure: the envelope's Msg is passed on.
                    lInfo = JsonResultPack.GetInstance(result).Msg;
                    return false;
                }
            }
            // Reached only after a transport failure, with lInfo taken from the HTTP layer.
            lInfo = descMsg;
            return false;
        }
        #endregion

        /// <summary>
        /// 获取加密证书信息
        /// </summary>
        /// <param name="accessToken"></param>
        /// <param name="TId"></param>
        /// <param name="lInfo"></param>
        /// <returns></returns>
        public QRCodeEncSignInfo GetEncSignInfoV3(string accessToken, string TId, out string lInfo)
        {
            // Same shape as GetQRCodeSignInfo, but the endpoint is getEncSignInfo and Data becomes
            // a QRCodeEncSignInfo.
            string servicePath = URIUtils.CombineUrlAndMethodPath(SettingConfig.SystemConfigManager().GetQRCodeBaseServiceUrl(), "getEncSignInfo");
            string post = string.Format("&accessToken={0}&TId={1}", accessToken, TId);
            LogHelper.WriteLog("获取加密证书信息Url:" + servicePath + post);
            string result;
            string descMsg;
            if (HttpWebRequestV2.RequestString(servicePath, post, out result, out descMsg))
            {
                LogHelper.WriteLog("获取加密证书信息getEncSignInfo:" + result);
                lInfo = "";
                if (JsonResultPack.GetInstance(result).RetIsOk())
                {
                    try
                    {
                        string datastr = JsonResultPack.GetInstance(result).Data;

                        // A malformed Data object throws here and is turned into null with a fixed
                        // message by the catch.
                        QRCodeEncSignInfo encSignInfo = JsonResolveTool.Deserialize<QRCodeEncSignInfo>(datastr);                       
                        return encSignInfo;
                    }
                    catch
                    {
                        LogHelper.WriteLog(">>>当前进度：服务器返回错误");
                        LogHelper.WriteLog(result);
                        lInfo = "服务器返回的数据无法解析";
                        return null;
                    }
                }
                else
                {
                    LogHelper.WriteLog(">>>当前进度：服务器返回错误");
                    LogHelper.WriteLog(result);
                    // Server-reported failure: null with the server Msg.
                    lInfo = JsonResultPack.GetInstance(result).Msg;
                    return null;
                }

            }
            else
            {
                // Transport failure: null with the HTTP layer's description.
                lInfo = descMsg;
                return null;
            }
        }

        /// <summary>
        /// 获取加密证书信息（带MI、MT）：本版本不支持，与SweepCodeServiceV3DT中不支持的重载一致
        /// </summary>
        public QRCodeEncSignInfo GetEncSignInfoV3(string MI, string MT, string accessToken, string TId, out string lInfo)
        {
            lInfo = "";
            return null;
        }

        
        /// <summary>
        /// 获取加密证书信息
        /// </summary>
        /// <param name="accessToken"></param>
        /// <param name="TId"></param>
        /// <param name="lInfo"></param>
        /// <returns></returns>
        public QRCodeEncSignInfo GetAuthEncCertInfo(string accessToken, string TId, out string lInfo)
        {
            // Same request and the same parsing as GetEncSignInfoV3, sent to the endpoint
            // getAuthEncCertInfo.
            string servicePath = URIUtils.CombineUrlAndMethodPath(SettingConfig.SystemConfigManager().GetQRCodeBaseServiceUrl(), "getAuthEncCertInfo");
            string post = string.Format("&accessToken={0}&TId={1}", accessToken, TId);
            LogHelper.WriteLog("获取加密证书信息Url:" + servicePath + post);
            string result;
            string descMsg;
            if (HttpWebRequestV2.RequestString(servicePath, post, out result, out descMsg))
            {
                LogHelper.WriteLog("获取加密证书信息getEncSignInfo:" + result);
                lInfo = "";
                if (JsonResultPack.GetInstance(result).RetIsOk())
                {
                    try
                    {
                        string datastr = JsonResultPack.GetInstance(result).Data;

                        // Deserialized into the same QRCodeEncSignInfo model as GetEncSignInfoV3.
                        QRCodeEncSignInfo encSignInfo = JsonResolveTool.Deserialize<QRCodeEncSignInfo>(datastr);
                        return encSignInfo;
                    }
                    catch
                    {
                        LogHelper.WriteLog(">>>当前进度：服务器返回错误");
                        LogHelper.WriteLog(result);
                        lInfo = "服务器返回的数据无法解析";
                        return null;
                    }
                }
                else
                {
                    LogHelper.WriteLog(">>>当前进度：服务器返回错误");
                    LogHelper.WriteLog(result);
                    // Server-reported failure: null with the server Msg.
                    lInfo = JsonResultPack.GetInstance(result).Msg;
                    return null;
                }

            }
            else
            {
                // Transport failure: null with the HTTP layer's description.
                lInfo = descMsg;
                return null;
            }
        }

        /// <summary>
        /// 获取企业及人员信息
        /// </summary>
        /// <param name="TId"></param>
        /// <param name="lInfo"></param>
        /// <returns></returns>
        public bool GetDecUserInfo(string TId, out string lInfo)
        {
            // Reports only whether the user-info call gave data. The data itself is not parsed or
            // returned.
            string servicePath = URIUtils.CombineUrlAndMethodPath(SettingConfig.SystemConfigManager().GetQRCodeBaseServiceUrl(), "getDecUserInfo");
            string post = string.Format("&TId={0}", TId);
            LogHelper.WriteLog("获取用户信息Url:" + servicePath + post);
            string result;
            string descMsg;
            if (HttpWebRequestV2.RequestString(servicePath, post, out result, out descMsg))
            {
                LogHelper.WriteLog("获取用户信息:" + result);
                lInfo = "";
                if (JsonResultPack.GetInstance(result).RetIsOk())
                {
                    try
                    {
                        // The content of Data is never examined. Any non-empty string counts as
                        // success.
                        string datastr = JsonResultPack.GetInstance(result).Data;

                        // An OK reply with empty or null Data skips this return, leaves the try,
                        // and falls to the end, where it returns false with lInfo set to descMsg.
                        if (!string.IsNullOrEmpty(datastr))
                        {
                            return true;
                        }
                    }
                    catch
                    {
                        LogHelper.WriteLog(">>>当前进度：服务器返回错误");
                        LogHelper.WriteLog(result);
                        lInfo = "服务器返回的数据无法解析";
                        return false;
                    }
                }
                else
                {
                    LogHelper.WriteLog(">>>当前进度：服务器返回错误");
                    LogHelper.WriteLog(result);
                    // Server-reported failure: false with the server Msg.
                    lInfo = JsonResultPack.GetInstance(result).Msg;
                    return false;
                }
            }
            // Reached both after a transport failure and after an OK reply with empty Data.
            lInfo = descMsg;
            return false;
        }

        /// <summary>
        /// 设置待解密信息
        /// </summary>
        /// <param name="accessToken"></param>
        /// <param name="TId"></param>
        /// <param name="stageType"></param>
        /// <param name="stageIdsAndBidTypes"></param>
        /// <param name="tenderNo"></param>
        /// <param name="tenderNoNumber"></param>
        /// <param name="openStageType"></param>
        /// <param name="lInfo"></param>
        /// <returns></returns>
        public bool SetDecPackInfoV3(string accessToken, string TId, string stageType, string stageIdsAndBidTypes, string tenderNo, string tenderNoNumber, string openStageType, out string lInfo)
        {
            // Registers the packages to decrypt for TId: stage type, the stage and bid-type list,
            // tender numbers and the open-stage type.
            string servicePath = URIUtils.CombineUrlAndMethodPath(SettingConfig.SystemConfigManager().GetQRCodeBaseServiceUrl(), "setDecPackInfo");
            // stageIdsAndBidTypes is sent under the key decPackInfoStageIdBidTypeList. If it
            // starts with '[', FormatParametersToJson below keeps it as a JSON array rather than a
            // string.
            string post = string.Format("&accessToken={0}&TId={1}&stageType={2}&decPackInfoStageIdBidTypeList={3}&tenderNo={4}&tenderNoNumber={5}&openStageType={6}", accessToken, TId, stageType, stageIdsAndBidTypes, tenderNo, tenderNoNumber, openStageType);
            // The '&' list is turned into a body of the form "json:{...}", and that string is both
            // logged and sent.
            post = FormatParametersToJson(post);
            LogHelper.WriteLog("设置解密信息Url:" + servicePath + post);
            string result;
            string descMsg;
            if (HttpWebRequestV2.RequestString(servicePath, post, out result, out descMsg))
            {
                LogHelper.WriteLog("获取加密证书信息setDecPackInfo:" + result);
                lInfo = "";
                // Success is only the envelope's ret flag. No Data is read.
                if (JsonResultPack.GetInstance(result).RetIsOk())
                {
                    return true;
                }
                else
                {
                    LogHelper.WriteLog(">>>当前进度：服务器返回错误");
                    LogHelper.WriteLog(result);
                    // Server-reported failure: false with the server Msg.
                    lInfo = JsonResultPack.GetInstance(result).Msg;
                    return false;
                }

            }
            else
            {
                // Transport failure: false with the HTTP layer's description.
                lInfo = descMsg;
                return false;
            }
        }

        /// <summary>
        /// 获取app退出状态
        /// </summary>
        /// <param name="accessToken"></param>
        /// <param name="PId"></param>
        /// <param name="lInfo"></param>
        /// <returns></returns>
        public bool GetExitContinueSignStutas(string accessToken, string PId, out string lInfo)
        {
            string servicePath = URIUtils.CombineUrlAndMethodPath(SettingConfig.SystemConfigManager().GetQRCodeBaseServiceUrl(), "getExitContinueSignStutas");
            // The PId argument is sent under the key TId.
            string post = string.Format("&accessToken={0}&TId={1}", accessToken, PId);
            // Sent as a "json:{...}" body, as in SetDecPackInfoV3.
            post = FormatParametersToJson(post);
            LogHelper.WriteLog("获取app退出状态Url:" + servicePath + post);
            string result;
            string descMsg;
            if (HttpWebRequestV2.RequestString(servicePath, post, out result, out descMsg))
            {
                LogHelper.WriteLog("获取app退出状态getExitContinueSignStutas:" + result);
                lInfo = "";
                if (JsonResultPack.GetInstance(result).RetIsOk())
                {
                    string datastr = JsonResultPack.GetInstance(result).Data;

                    // Only an OK reply with Data exactly "01" returns true. Any other Data falls
                    // to the end and returns false with lInfo set to descMsg.
                    if (datastr == "01")
                    {
                        return true;
                    }
                }
                else
                {
                    LogHelper.WriteLog(">>>当前进度：服务器返回错误");
                    LogHelper.WriteLog(result);
                    // Server-reported failure: false with the server Msg.
                    lInfo = JsonResultPack.GetInstance(result).Msg;
                    return false;
                }

            }
            // Reached after a transport failure, or after an OK reply whose Data is not "01".
            lInfo = descMsg;
            return false;
        }

        /// <summary>
        /// 格式化特殊参数信息
        /// </summary>
        /// <param name="parameterString"></param>
        /// <returns></returns>
        public string FormatParametersToJson(string parameterString)
        {
            // A null or empty input gives "", without the "json:" prefix.
            if (string.IsNullOrEmpty(parameterString))
                return "";
            else
            {
                StringBuilder jsonValue = new StringBuilder();

                // The object is built by hand, one key-value pair per '&'-separated part.
                jsonValue.Append("{");
                // Splitting a leading '&' list gives an empty first part. For example, "&a=1"
                // gives ["", "a=1"].
                string[] parameters = parameterString.Split('&');
                for (int i = 0; i < parameters.Length; i++)
                {
                    string parameter = parameters[i];
                    // Only the first '=' splits a pair, so "a=b=c" gives key "a" and value "b=c".
                    // A part with no '=' at all, such as the empty first part, is skipped.
                    int equalPos = parameter.IndexOf('=');
                    if (equalPos == -1)
                    {
                        continue;
                    }
                    else
                    {
                        jsonValue.Append("\"");
                        // The key goes into the output exactly as it is, with no escaping.
                        string key = parameter.Substring(0, equalPos);
                        string value = parameter.Substring(equalPos + 1, parameter.Length - equalPos - 1);


                        jsonValue.Append(key);
                        jsonValue.Append("\":");
                        // A value starting with "[" is written bare so an array passed in, such as
                        // a stage and bid-type list, stays a JSON array; every other value,
                        // including an empty one, is quoted with its quotes and backslashes
                        // escaped.
                        if (value!=""&&value!=null)
                        {
                            if (value[0].ToString()!="[")
                            {
                                jsonValue.Append("\"");
                            }
                            
                        }
                        else
                        {
                            jsonValue.Append("\"");
                        }
                        
                        // Worked example: the value "[1,2]" is written as [1,2], while the value
                        // x"y goes through EscapeJsonText and is written as x\"y between the
                        // surrounding quotes.
                        jsonValue.Append(value != "" && value != null && value[0].ToString() == "[" ? value : EscapeJsonText(value));
                        if (value!=""&&value!=null)
                        {
                            if (value[0].ToString() != "[")
                            {
                                jsonValue.Append("\"");
                            }

                        }
                        else
                        {
                            jsonValue.Append("\"");
                        }
                        
                        // A comma follows every part except the last one of the split array.
                        if (i < parameters.Length - 1)
                        {
                            jsonValue.Append(",");
                        }

                    }

                }
                // Trace: "&a=1&b=[x]" splits into "", "a=1" and "b=[x]". The empty part is
                // skipped, "a=1" adds "a":"1" plus a comma, and "b=[x]" adds "b":[x], giving
                // json:{"a":"1","b":[x]}.
                jsonValue.Append("}");
                return "json:" + jsonValue.ToString();
            }

        }

        private static string EscapeJsonText(string value)
        {
            // JsonConvert.ToString on a string returns a complete JSON string literal, quotes
            // included, with inner quotes, backslashes and control characters escaped. A null
            // input is treated as "".
            string quoted = Newtonsoft.Json.JsonConvert.ToString(value ?? "");
            // Removing the first and last characters drops the surrounding quotes and keeps the
            // escaped body. For example, a"b becomes "a\"b" and then a\"b, and "" becomes "\"\""
            // and then "".
            return quoted.Substring(1, quoted.Length - 2);
        }

        /// <summary>
        /// 设置后台URL
        /// </summary>
        /// <returns></returns>
        public string SetServiceUrl()
        {
            // Despite its name it changes nothing and only returns the configured base URL. The
            // methods below attach their paths to it by plain string joining.
            return SettingConfig.SystemConfigManager().GetQRCodeBaseServiceUrl();
        }

        /// <summary>
        /// 获取登陆二维码
        /// </summary>
        /// <returns></returns>
        public QRCodeInfo GetLoginQrcode(string currentUserType, string plateformCode, string idNumberMd5, string orgCode, out string lInfo)
        {
            // Plain concatenation: the path is added exactly as written, with no separator
            // handling, unlike CombineUrlAndMethodPath.
            string servicePath = SetServiceUrl() + "login/getLoginQrcode";
            // idNumberMd5 is the last format slot even though it comes before orgCode in the
            // parameter list.
            string post = string.Format("&currentUserType={0}&plateformCode={1}&orgCode={2}&idNumberMd5={3}", currentUserType, plateformCode, orgCode,idNumberMd5);
            string result;
            string descMsg = "";
            LogHelper.WriteLog("获取二维码数据Url:" + servicePath + post);
            try
            {
                // The request and the parsing are inside the try, so any exception from them
                // reaches the catch below.
                if (HttpWebRequestV2.RequestString(servicePath, post, out result,out descMsg))
                {
                    lInfo = "";
                    // Newer endpoints are checked through GetSignInstance and RetIsSucess rather
                    // than GetInstance and RetIsOk. The failure Msg below is still read through
                    // GetInstance.
                    if (JsonResultPack.GetSignInstance(result).RetIsSucess())
                    {
                        string data = JsonResultPack.GetSignInstance(result).Data;

                        // Data becomes a QRCodeInfo. A malformed object throws into the outer
                        // catch.
                        QRCodeInfo qrCodeinfo = JsonResolveTool.Deserialize<QRCodeInfo>(data);
                        return qrCodeinfo;
                    }
                    else
                    {
                        LogHelper.WriteLog(">>>当前进度：服务器返回错误");
                        LogHelper.WriteLog(result);
                        // Server-reported failure: null with the server Msg.
                        lInfo = JsonResultPack.GetInstance(result).Msg;
                        return null;
                    }
                }
            }
            catch (Exception ex)
            {
                // After an exception the caller gets null with the exception message in lInfo.
                lInfo = ex.Message;
                LogHelper.WriteLog(">>>当前进度：服务器返回错误", ex);
                return null;
            }
            // Transport failure: null with the HTTP layer's description.
            lInfo = descMsg;
            return null;
        }

        /// <summary>
        /// 获取加密二维码
        /// </summary>
        /// <returns></returns>
        public QRCodeInfo GetEncryptQrcode(string currentUserType, string plateformCode, string idNumberMd5, string orgCode, out string lInfo, out WELRITEC.CommonMessage.MessageInfo messageInfo)
        {
            // Same parameters as GetLoginQrcode, sent to the encrypt endpoint, with failures also
            // reported through messageInfo.
            string servicePath = SetServiceUrl() + "encrypt/getEncryptQrcode";
            string post = string.Format("&currentUserType={0}&plateformCode={1}&orgCode={2}&idNumberMd5={3}", currentUserType, plateformCode, orgCode, idNumberMd5);
            
            string result;
            string descMsg = "";
            string code = "";
            // messageInfo is always created, so it is non-null even on paths that never fill it,
            // such as success or a thrown exception.
            messageInfo = new WELRITEC.CommonMessage.MessageInfo();

            LogHelper.WriteLog("获取二维码数据Url:" + servicePath + post);
            try
            {
                if (HttpWebRequestV2.RequestString(servicePath, post, out result, out descMsg))
                {
                    lInfo = "";
                    // The envelope code is read before the success check so that RequestReturnFail
                    // can sort a failure into Fail or Error.
                    code = JsonResultPack.GetInstance(result).Code;
                    if (JsonResultPack.GetSignInstance(result).RetIsSucess())
                    {
                        string data = JsonResultPack.GetSignInstance(result).Data;

                        QRCodeInfo qrCodeinfo = JsonResolveTool.Deserialize<QRCodeInfo>(data);
                        return qrCodeinfo;
                    }
                    else
                    {
                        LogHelper.WriteLog(">>>当前进度：服务器返回错误");
                        LogHelper.WriteLog(result);
                        // RequestReturnFail fills messageInfo and returns the server Msg, which
                        // becomes lInfo.
                        lInfo = RequestReturnFail(messageInfo, result, descMsg, code);
                        return null;
                    }
                }
            }
            catch (Exception ex)
            {
                // An exception gives null with its message in lInfo, and messageInfo keeps its
                // default contents.
                lInfo = ex.Message;
                LogHelper.WriteLog(">>>当前进度：服务器返回错误", ex);
                return null;
            }
            // Transport failure: null with the HTTP layer's description.
            lInfo = descMsg; 
            return null;
        }

        /// <summary>
        /// 获取是否扫码
        /// </summary>
        /// <returns></returns>
        public IsScanedStatus GetScanStatus(string actionId, string actionType, out string lInfo, out WELRITEC.CommonMessage.MessageInfo messageInfo)
        {
            // Polls the scan state of an action by actionId and actionType rather than by TId.
            string servicePath = SetServiceUrl() + "common/getScanStatus";
            string post = string.Format("&actionId={0}&actionType={1}", actionId, actionType);

            // result starts as "" because the catch block logs it. If the request itself throws,
            // an empty string is logged.
            string result = "";
            string descMsg = "";
            string code = "";
            messageInfo = new WELRITEC.CommonMessage.MessageInfo();

            LogHelper.WriteLog("获取二维码扫码状态Url:" + servicePath + post);
            try
            {
                if (HttpWebRequestV2.RequestString(servicePath, post, out result, out descMsg))
                {
                    LogHelper.WriteLog("获取二维码扫码状态getQRCodeIsScaned:" + result);
                    lInfo = "";
                    code = JsonResultPack.GetInstance(result).Code;
                    if (JsonResultPack.GetSignInstance(result).RetIsSucess())
                    {
                        string datastr = JsonResultPack.GetSignInstance(result).Data;

                        // Data is read as a flat string map. A malformed object throws into the
                        // outer catch, which returns UnScaned.
                        Dictionary<string, string> resultDict = JsonResolveTool.Deserialize<Dictionary<string, string>>(datastr);
                        if (resultDict.ContainsKey("scanStatus"))
                        {
                            // Only "01" means scanned. "00", any other value and a missing
                            // scanStatus key all give UnScaned.
                            if (resultDict["scanStatus"] == "01") return IsScanedStatus.IsScaned;
                            else if (resultDict["scanStatus"] == "00") return IsScanedStatus.UnScaned;
                            else return IsScanedStatus.UnScaned;
                        }
                        else
                        {
                            return IsScanedStatus.UnScaned;
                        }
                        
                    }
                    else
                    {
                        LogHelper.WriteLog(">>>当前进度：服务器返回错误");
                        LogHelper.WriteLog(result);
                        // Server-reported failure fills messageInfo through RequestReturnFail and
                        // still returns UnScaned, so pollers must check lInfo or messageInfo.
                        lInfo = RequestReturnFail(messageInfo, result, descMsg, code);
                        return IsScanedStatus.UnScaned;
                    }

                }
            }
            catch (Exception ex)
            {
                // Exceptions are logged together with the raw reply and reported as UnScaned with
                // the exception message.
                lInfo = ex.Message;
                LogHelper.WriteLog(">>>当前进度：服务器返回错误", ex);
                LogHelper.WriteLog(result);
                return IsScanedStatus.UnScaned;
            }
            // Transport failure: UnScaned with the HTTP layer's description.
            lInfo = descMsg;
            return IsScanedStatus.UnScaned;
        }

        /// <summary>
        /// 获取加密签名信息
        /// </summary>
        /// <returns></returns>
        public QRCodeEncSignInfo GetEncryptCert(string actionId, string actionType, out string lInfo, out WELRITEC.CommonMessage.MessageInfo messageInfo)
        {
            // Fetches the encryption certificate data for an action, identified by actionId and
            // actionType.
            string servicePath = SetServiceUrl() + "encrypt/getEncryptCert";
            string post = string.Format("&actionId={0}&actionType={1}", actionId, actionType);

            string result;
            string descMsg = "";
            string code = "";

            messageInfo = new WELRITEC.CommonMessage.MessageInfo();
            LogHelper.WriteLog("获取二维码签名信息Url:" + servicePath + post);
            try
            {
                if (HttpWebRequestV2.RequestString(servicePath, post, out result, out descMsg))
                {
                    LogHelper.WriteLog("获取二维码签名信息getQRCodeSignInfo:" + result);
                    lInfo = "";
                    code = JsonResultPack.GetInstance(result).Code;
                    if (JsonResultPack.GetSignInstance(result).RetIsSucess())
                    {
                        // The inner try turns a deserialization failure into a fixed message.
                        // Exceptions from the request or from the envelope checks go to the outer
                        // catch instead.
                        try
                        {
                            string datastr = JsonResultPack.GetSignInstance(result).Data;

                            // Data becomes a QRCodeEncSignInfo, the same model the older
                            // certificate methods return.
                            QRCodeEncSignInfo encCertInfo = JsonResolveTool.Deserialize<QRCodeEncSignInfo>(datastr);
                            return encCertInfo;
                        }
                        catch
                        {
                            LogHelper.WriteLog(">>>当前进度：服务器返回错误");
                            LogHelper.WriteLog(result);
                            lInfo = "服务器返回的数据无法解析";
                            return null;
                        }
                    }
                    else
                    {
                        LogHelper.WriteLog(">>>当前进度：服务器返回错误");
                        LogHelper.WriteLog(result);
                        // Server-reported failure: messageInfo is filled and the server Msg
                        // returned.
                        lInfo =  RequestReturnFail(messageInfo, result, descMsg, code);
                        return null;
                    }
                }
            }
            catch (Exception ex)
            {
                // An exception gives null with its message in lInfo.
                lInfo = ex.Message;
                LogHelper.WriteLog(">>>当前进度：服务器返回错误", ex);
                return null;
            }
            lInfo = descMsg;
            return null;
        }

        /// <summary>
        /// 解密获取人信息
        /// </summary>
        /// <returns></returns>
        public QRCodeInfo GetDecryptQrcode(string currentUserType, string plateformCode, string idNumberMd5, string orgCode, out string lInfo, out WELRITEC.CommonMessage.MessageInfo messageInfo)
        {
            // Same shape as GetEncryptQrcode, sent to the decrypt endpoint.
            string servicePath = SetServiceUrl() + "decrypt/getDecryptQrcode";
            // This request sends the key as IdNumberMd5 with a capital I, unlike the idNumberMd5
            // key in the login and encrypt requests. The server receives exactly this spelling.
            string post = string.Format("&currentUserType={0}&plateformCode={1}&orgCode={2}&IdNumberMd5={3}", currentUserType, plateformCode, orgCode, idNumberMd5);
            
            string result;
            string descMsg = "";
            string code = "";

            messageInfo = new WELRITEC.CommonMessage.MessageInfo();
            LogHelper.WriteLog("获取二维码数据Url:" + servicePath + post);
            try
            {
                if (HttpWebRequestV2.RequestString(servicePath, post, out result, out descMsg))
                {
                    lInfo = "";
                    code = JsonResultPack.GetInstance(result).Code;
                    if (JsonResultPack.GetSignInstance(result).RetIsSucess())
                    {
                        try
                        {
                            string data = JsonResultPack.GetSignInstance(result).Data;

                            // A malformed object is caught by the inner catch and reported with
                            // the fixed unparseable-data message.
                            QRCodeInfo qrCodeinfo = JsonResolveTool.Deserialize<QRCodeInfo>(data);
                            return qrCodeinfo;
                        }
                        catch
                        {
                            LogHelper.WriteLog(">>>当前进度：服务器返回错误");
                            LogHelper.WriteLog(result);
                            lInfo = "服务器返回的数据无法解析";
                            return null;
                        }
                    }
                    else
                    {
                        LogHelper.WriteLog(">>>当前进度：服务器返回错误");
                        LogHelper.WriteLog(result);
                        // Server-reported failure: messageInfo is filled and the server Msg
                        // returned.
                        lInfo =  RequestReturnFail(messageInfo, result, descMsg, code);
                        return null;
                    }

                }
            }
            catch (Exception ex)
            {
                lInfo = ex.Message;
                LogHelper.WriteLog(">>>当前进度：服务器返回错误", ex);
                return null;
            }
            lInfo = descMsg;
            return null;
        }

        /// <summary>
        /// 获取解密是否存在人员选择
        /// </summary>
        /// <returns></returns>
        public bool GetDecryptUser(string actionId, string actionType, out string lInfo)
        {
            // Reports only whether the server returned any Data for this action. Nothing in it is
            // parsed.
            string servicePath = SetServiceUrl() + "decrypt/getDecryptUser";
            string post = string.Format("&actionId={0}&actionType={1}", actionId, actionType);
            
            string result = "";
            string descMsg = "";
            string code = "";

            LogHelper.WriteLog("获取用户选择信息Url:" + servicePath + post);
            try
            {
                if (HttpWebRequestV2.RequestString(servicePath, post, out result, out descMsg))
                {
                    LogHelper.WriteLog("获取用户选择信息result:" + result);
                    // lInfo is "" from here on, so the server-failure branch below returns false
                    // with an empty lInfo.
                    lInfo = "";
                    code = JsonResultPack.GetInstance(result).Code;
                    if (JsonResultPack.GetSignInstance(result).RetIsSucess())
                    {

                        string datastr = JsonResultPack.GetSignInstance(result).Data;
                        // An OK reply with empty Data falls to the end and returns false with
                        // lInfo set to descMsg.
                        if (!string.IsNullOrEmpty(datastr))
                        {
                            return true;
                        }
                    }
                    else
                    {
                        LogHelper.WriteLog(">>>当前进度：服务器返回错误");
                        LogHelper.WriteLog(result);
                        return false;
                    }

                }
            }
            catch (Exception ex)
            {
                // An exception gives false with its message, and the raw reply is logged, or "" if
                // the request never completed.
                lInfo = ex.Message;
                LogHelper.WriteLog(">>>当前进度：服务器返回错误", ex);
                LogHelper.WriteLog(result);
                return false;
            }
            lInfo = descMsg;
            return false;
        }

        /// <summary>
        /// 设置待解密信息
        /// </summary>
        /// <returns></returns>
        public bool SetDecPackInfoV4(string accessToken, string actionId, string stageType, string stageIdsAndBidTypes, string tenderNo, string tenderNoNumber, string openStageType, out string lInfo, out WELRITEC.CommonMessage.MessageInfo messageInfo)
        {
            // Same fields as SetDecPackInfoV3, but keyed by actionId instead of TId and sent to a
            // different path.
            string servicePath = SetServiceUrl() + "decrypt/setDecPackInfo";
            string post = string.Format("&accessToken={0}&actionId={1}&stageType={2}&decPackInfoStageIdBidTypeList={3}&tenderNo={4}&tenderNoNumber={5}&openStageType={6}", accessToken, actionId, stageType, stageIdsAndBidTypes, tenderNo, tenderNoNumber, openStageType);
            // The stage and bid-type list keeps its JSON array form when it starts with '[', as
            // shown in FormatParametersToJson.
            post = FormatParametersToJson(post);

            string result;
            string descMsg = "";
            string code = "";

            LogHelper.WriteLog("设置待解密信息Url:" + servicePath + post);
            // messageInfo is created here, after the URL and body are built and before the
            // request.
            messageInfo = new WELRITEC.CommonMessage.MessageInfo();
            try
            {
                if (HttpWebRequestV2.RequestString(servicePath, post, out result, out descMsg))
                {
                    LogHelper.WriteLog("设置待解密信息result" + result);
                    lInfo = "";
                    code = JsonResultPack.GetInstance(result).Code;
                    // Success means the envelope check passes. No Data is read.
                    if (JsonResultPack.GetSignInstance(result).RetIsSucess())
                    {
                        try
                        {
                            return true;
                        }
                        catch
                        {
                            LogHelper.WriteLog(">>>当前进度：服务器返回错误");
                            LogHelper.WriteLog(result);
                            lInfo = "服务器返回的数据无法解析";
                            return false;
                        }
                    }
                    else
                    {
                        LogHelper.WriteLog(">>>当前进度：服务器返回错误");
                        LogHelper.WriteLog(result);
                        // Server-reported failure: messageInfo is filled through RequestReturnFail
                        // and false returned.
                        lInfo =  RequestReturnFail(messageInfo, result, descMsg, code);
                        return false;
                    }

                }
            }
            catch (Exception ex)
            {
                // An exception gives false with its message.
                lInfo = ex.Message;
                LogHelper.WriteLog(">>>当前进度：服务器返回错误", ex);
                return false;
            }
            lInfo = descMsg;
            return false;
        }
        /// <summary>
        /// Fills message from a failed reply and returns the server Msg as the caller's lInfo. code
        /// is the envelope Code already read by the caller.
        /// </summary>
        private static string RequestReturnFail(WELRITEC.CommonMessage.MessageInfo message, string result, string descMsg,string code)
        {
            string returnMsg = "";
            // Only the exact code "400" counts as Fail. Every other code, including "" or "500",
            // counts as Error. Both branches fill the other fields the same way.
            if (code == "400")
            {
                message.ReturnCode = code;
                message.MessageCode = WELRITEC.CommonMessage.MessageCodeStatus.Fail;
                // A non-empty descMsg from the transport takes priority for MessageDesc over the
                // server Msg.
                if (!string.IsNullOrEmpty(descMsg))
                {
                    message.MessageDesc =  descMsg;
                }
                else
                {
                    message.MessageDesc = JsonResultPack.GetInstance(result).Msg;
                }
                // The returned text is always the server Msg, whichever text went into
                // MessageDesc. For example, code "400", descMsg "" and Msg "bad" give ReturnCode
                // "400", Fail, MessageDesc "bad" and return "bad".
                returnMsg = JsonResultPack.GetInstance(result).Msg;
            }
            else
            {
                message.ReturnCode = code;
                message.MessageCode = WELRITEC.CommonMessage.MessageCodeStatus.Error;
                if (!string.IsNullOrEmpty(descMsg))
                {
                    message.MessageDesc = descMsg;
                }
                else
                {
                    message.MessageDesc = JsonResultPack.GetInstance(result).Msg;
                }
                returnMsg = JsonResultPack.GetInstance(result).Msg;
            }
            return returnMsg;
        }

        #region ZZ平台接口

        /// <summary>
        /// 获取登录二维码
        /// </summary>
        /// <param name="plateformCode"></param>
        /// <param name="lInfo"></param>
        /// <returns></returns>
        public QRCodeInfo GetZZLoginQrcode(string plateformCode, out string lInfo)
        {
            // ZZ endpoints join a path that starts with '/' to the base URL by concatenation.
            string servicePath = SetServiceUrl() + "/zz-login/login/endpoint/generate-qr";
            // The parameters are built with a leading '?' but are still passed as the request
            // body, not added to the URL.
            string post = string.Format("?platformCode={0}", plateformCode);
            string result;
            string descMsg;
            try
            {
                if (HttpWebRequestV2.RequestString(servicePath, post, out result, out descMsg))
                {
                    lInfo = "";
                    // ZZ replies use a different envelope: success is its success flag, read
                    // through JsonResultPackForZZHL.
                    if (JsonResultPackForZZHL.GetInstance(result).SuccessIsTrue())
                    {
                        try
                        {
                            string datastr = JsonResultPackForZZHL.GetInstance(result).Data;

                            // Data becomes a QRCodeInfo. A malformed object is caught just below.
                            QRCodeInfo qrCodeinfo = JsonResolveTool.Deserialize<QRCodeInfo>(datastr);
                            return qrCodeinfo;
                        }
                        catch
                        {
                            LogHelper.WriteLog(">>>当前进度：服务器返回错误");
                            LogHelper.WriteLog(result);
                            lInfo = "服务器返回的数据无法解析";
                            return null;
                        }
                    }
                    else
                    {
                        LogHelper.WriteLog(">>>当前进度：服务器返回错误");
                        LogHelper.WriteLog(result);
                        // Server-reported failure: null with the ZZ envelope's Msg.
                        lInfo = JsonResultPackForZZHL.GetInstance(result).Msg;
                        return null;
                    }

                }
            }
            catch (Exception ex)
            {
                // The rethrow keeps the original exception and stack, so request errors reach the
                // caller and lInfo is not set on that path.
                throw;
            }
            // Transport failure: null with the HTTP layer's description.
            lInfo = descMsg;
            return null;
        }

        /// <summary>
        /// 获取当前用户信息
        /// </summary>
        /// <param name="TId"></param>
        /// <param name="lInfo"></param>
        /// <returns></returns>
        public UserCertInfo GetZZUserInfo(string TId, out string lInfo)
        {
            string servicePath = SetServiceUrl() + "/zz-login/login/endpoint/get-user-info";
            // This ZZ call uses a leading '&' in its body, while its sibling ZZ calls use '?'.
            string post = string.Format("&TId={0}", TId);
            string result;
            string descMsg;
            if (HttpWebRequestV2.RequestString(servicePath, post, out result, out descMsg))
            {
                lInfo = "";
                if (JsonResultPackForZZHL.GetInstance(result).SuccessIsTrue())
                {
                    try
                    {
                        string datastr = JsonResultPackForZZHL.GetInstance(result).Data;


                        // Data becomes a UserCertInfo. Both a null deserialization result and a
                        // malformed object give null, the latter with a fixed message.
                        UserCertInfo userCert = JsonResolveTool.Deserialize<UserCertInfo>(datastr);
                        if (userCert != null)
                        {
                            return userCert;
                        }
                        return null;
                    }
                    catch
                    {
                        LogHelper.WriteLog(">>>当前进度：服务器返回错误");
                        LogHelper.WriteLog(result);
                        lInfo = "服务器返回的数据无法解析";
                        return null;
                    }
                }
                else
                {
                    LogHelper.WriteLog(">>>当前进度：服务器返回错误");
                    LogHelper.WriteLog(result);
                    // Server-reported failure: null with the ZZ envelope's Msg.
                    lInfo = JsonResultPackForZZHL.GetInstance(result).Msg;
                    return null;
                }
            }
            else
            {
                // Transport failure: null with the HTTP layer's description.
                lInfo = descMsg;
                return null;
            }
        }

        /// <summary>
        /// 获取签名二维码
        /// </summary>
        /// <param name="plateformCode"></param>
        /// <param name="loginUserType"></param>
        /// <param name="idCard"></param>
        /// <param name="platformOrgCode"></param>
        /// <param name="lInfo"></param>
        /// <returns></returns>
        public QRCodeInfo GetZZEncryptQrcode(string plateformCode, string loginUserType, string idCard, string platformOrgCode, out string lInfo)
        {
            string servicePath = SetServiceUrl() + "/zz-encrypt/encrypt/endpoint/generate-qr";
            // All four values are placed raw after a leading '?' in the request body.
            string post = string.Format("?platformCode={0}&loginUserType={1}&idCard={2}&platformOrgCode={3}", plateformCode,loginUserType,idCard,platformOrgCode);
            string result;
            string descMsg;
            try
            {
                if (HttpWebRequestV2.RequestString(servicePath, post, out result, out descMsg))
                {
                    lInfo = "";
                    if (JsonResultPackForZZHL.GetInstance(result).SuccessIsTrue())
                    {
                        try
                        {
                            string datastr = JsonResultPackForZZHL.GetInstance(result).Data;

                            QRCodeInfo qrCodeinfo = JsonResolveTool.Deserialize<QRCodeInfo>(datastr);
                            // Data becomes a QRCodeInfo, as in GetZZLoginQrcode.
                            return qrCodeinfo;
                        }
                        catch
                        {
                            LogHelper.WriteLog(">>>当前进度：服务器返回错误");
                            LogHelper.WriteLog(result);
                            lInfo = "服务器返回的数据无法解析";
                            return null;
                        }
                    }
                    else
                    {
                        LogHelper.WriteLog(">>>当前进度：服务器返回错误");
                        LogHelper.WriteLog(result);
                        // Server-reported failure: null with the ZZ envelope's Msg.
                        lInfo = JsonResultPackForZZHL.GetInstance(result).Msg;
                        return null;
                    }

                }
            }
            catch (Exception ex)
            {
                // Exceptions from the request or the envelope reach the caller unchanged.
                throw;
            }
            lInfo = descMsg;
            return null;
        }

        /// <summary>
        /// 获取扫码状态
        /// </summary>
        /// <param name="TId"></param>
        /// <param name="lInfo"></param>
        /// <returns></returns>
        public IsScanedStatus GetZZScanStatus(string TId, out string lInfo)
        {
            string servicePath = SetServiceUrl() + "/zz-qr/qr/endpoint/scan-status";
            string post = string.Format("?TId={0}", TId);
            // Here the query is added to the URL itself, and an empty string is sent as the body.
            string url = servicePath + post;
            LogHelper.WriteLog("scan-status-Url:" + url);
            string result;
            string descMsg;
            if (HttpWebRequestV2.RequestString(url, "", out result, out descMsg))
            {
                LogHelper.WriteLog("scan-status-result:" + result);
                lInfo = "";
                if (JsonResultPackForZZHL.GetInstance(result).SuccessIsTrue())
                {
                    try
                    {
                        string datastr = JsonResultPackForZZHL.GetInstance(result).Data;
                        // Data is read as a flat string map. Malformed Data is caught below and
                        // reported as UnScaned.
                        Dictionary<string, string> returnValue = JsonResolveTool.Deserialize<Dictionary<string, string>>(datastr);

                        // The ZZ key is isScanned, spelled with a double n. Only its exact value
                        // "01" means scanned, and a missing key gives UnScaned.
                        if(returnValue.ContainsKey("isScanned"))
                        {
                            if (returnValue["isScanned"] == "01") return IsScanedStatus.IsScaned;

                            return IsScanedStatus.UnScaned;
                        }
                        else
                        {
                            return IsScanedStatus.UnScaned;
                        }
                        
                    }
                    catch
                    {
                        LogHelper.WriteLog(">>>当前进度：服务器返回错误");
                        LogHelper.WriteLog(result);
                        lInfo = "服务器返回的数据无法解析";
                        return IsScanedStatus.UnScaned;
                    }
                }
                else
                {
                    LogHelper.WriteLog(">>>当前进度：服务器返回错误");
                    LogHelper.WriteLog(result);
                    // Server-reported failure: UnScaned with the ZZ envelope's Msg.
                    lInfo = JsonResultPackForZZHL.GetInstance(result).Msg;
                    return IsScanedStatus.UnScaned;
                }
            }
            else
            {
                // Transport failure: UnScaned with the HTTP layer's description.
                lInfo = descMsg;
                return IsScanedStatus.UnScaned;
            }
        }

        /// <summary>
        /// 获取加密证书信息
        /// </summary>
        /// <param name="TId"></param>
        /// <param name="lInfo"></param>
        /// <returns></returns>
        public QRCodeEncSignInfo GetZZEncryptCert(string TId, out string lInfo)
        {
            string servicePath = SetServiceUrl() + "/zz-encrypt/encrypt/endpoint/user-and-cert-ext";
            string post = string.Format("?TId={0}", TId);
            // As in GetZZScanStatus, TId goes in the URL query and the body is empty.
            string url = servicePath + post;
            string result;
            string descMsg;
            if (HttpWebRequestV2.RequestString(url, "", out result, out descMsg))
            {
                lInfo = "";
                if (JsonResultPackForZZHL.GetInstance(result).SuccessIsTrue())
                {
                    try
                    {
                        string datastr = JsonResultPackForZZHL.GetInstance(result).Data;

                        QRCodeEncSignInfo qrCodeEnc = JsonResolveTool.Deserialize<QRCodeEncSignInfo>(datastr);
                        // A certificate without PubCert counts as no result: null is returned with
                        // lInfo left "", so the caller cannot tell it apart from a failure by
                        // lInfo alone.
                        if (qrCodeEnc != null && !string.IsNullOrEmpty(qrCodeEnc.PubCert))
                        {
                            return qrCodeEnc;
                        }
                        return null;
                    }
                    catch
                    {
                        LogHelper.WriteLog(">>>当前进度：服务器返回错误");
                        LogHelper.WriteLog(result);
                        lInfo = "服务器返回的数据无法解析";
                        return null;
                    }
                }
                else
                {
                    LogHelper.WriteLog(">>>当前进度：服务器返回错误");
                    LogHelper.WriteLog(result);
                    // Server-reported failure: null with the ZZ envelope's Msg.
                    lInfo = JsonResultPackForZZHL.GetInstance(result).Msg;
                    return null;
                }
            }
            else
            {
                // Transport failure: null with the HTTP layer's description.
                lInfo = descMsg;
                return null;
            }
        }

        /// <summary>
        /// 获取待解密二维码
        /// </summary>
        /// <param name="plateformCode"></param>
        /// <param name="legalCode"></param>
        /// <param name="loginUserType"></param>
        /// <param name="idCardMD5"></param>
        /// <param name="lInfo"></param>
        /// <returns></returns>
        public QRCodeInfo GetZZDecryptQrcode(string plateformCode, string legalCode, string loginUserType, string idCardMD5, out string lInfo)
        {
            string servicePath = SetServiceUrl() + "/zz-decrypt/decrypt/endpoint/generate-qr";
            // Unlike the other ZZ QR requests, this body starts with '&'.
            string post = string.Format("&platformCode={0}&legalCode={1}&loginUserType={2}&idCardMD5={3}", plateformCode, legalCode, loginUserType,idCardMD5);
            string result;
            string descMsg;
            try
            {
                if (HttpWebRequestV2.RequestString(servicePath, post, out result, out descMsg))
                {
                    lInfo = "";
                    if (JsonResultPackForZZHL.GetInstance(result).SuccessIsTrue())
                    {
                        try
                        {
                            string datastr = JsonResultPackForZZHL.GetInstance(result).Data;

                            QRCodeInfo qrCodeinfo = JsonResolveTool.Deserialize<QRCodeInfo>(datastr);
                            // Data becomes a QRCodeInfo. A malformed object is caught just below.
                            return qrCodeinfo;
                        }
                        catch
                        {
                            LogHelper.WriteLog(">>>当前进度：服务器返回错误");
                            LogHelper.WriteLog(result);
                            lInfo = "服务器返回的数据无法解析";
                            return null;
                        }
                    }
                    else
                    {
                        LogHelper.WriteLog(">>>当前进度：服务器返回错误");
                        LogHelper.WriteLog(result);
                        // Server-reported failure: null with the ZZ envelope's Msg.
                        lInfo = JsonResultPackForZZHL.GetInstance(result).Msg;
                        return null;
                    }

                }
            }
            catch (Exception ex)
            {
                // Exceptions from the request or the envelope reach the caller unchanged.
                throw;
            }
            lInfo = descMsg;
            return null;
        }

        /// <summary>
        /// 设置解密信息
        /// </summary>
        /// <param name="accessToken"></param>
        /// <param name="appScanKey"></param>
        /// <param name="TId"></param>
        /// <param name="stageType"></param>
        /// <param name="stageIdsAndBidTypes"></param>
        /// <param name="tenderNo"></param>
        /// <param name="tenderNoNumber"></param>
        /// <param name="openStageType"></param>
        /// <param name="lInfo"></param>
        /// <returns></returns>
        public bool SetZZDecPackInfo(string accessToken, string appScanKey, string TId, string stageType, string stageIdsAndBidTypes, string tenderNo, string tenderNoNumber, string openStageType, out string lInfo)
        {
            // This call uses the separate platform URL, not the base URL the other ZZ methods use.
            string servicePath = URIUtils.CombineUrlAndMethodPath(SettingConfig.SystemConfigManager().GetQRCodePlatformServiceUrl(), "setDecPackInfo");
            // appScanKey is added last. The other fields match SetDecPackInfoV3.
            string post = string.Format("&accessToken={0}&TId={1}&stageType={2}&decPackInfoStageIdBidTypeList={3}&tenderNo={4}&tenderNoNumber={5}&openStageType={6}&appScanKey={7}", accessToken, TId, stageType, stageIdsAndBidTypes, tenderNo, tenderNoNumber, openStageType,appScanKey);
            // Turned into a "json:{...}" body, so a list starting with '[' stays a JSON array.
            post = FormatParametersToJson(post);
            LogHelper.WriteLog("设置解密信息Url:" + servicePath + post);
            string result;
            string descMsg;
            if (HttpWebRequestV2.RequestString(servicePath, post, out result, out descMsg))
            {
                LogHelper.WriteLog("获取加密证书信息setDecPackInfo:" + result);
                lInfo = "";
                // The reply is checked with JsonResultPack and its ret flag, not with the ZZ
                // envelope, because this endpoint sits on the platform URL.
                if (JsonResultPack.GetInstance(result).RetIsOk())
                {
                    return true;
                }
                else
                {
                    LogHelper.WriteLog(">>>当前进度：服务器返回错误");
                    LogHelper.WriteLog(result);
                    lInfo = JsonResultPack.GetInstance(result).Msg;
                    return false;
                }

            }
            else
            {
                // Transport failure: false with the HTTP layer's description.
                lInfo = descMsg;
                return false;
            }
        }

        /// <summary>
        /// 获取信封信息
        /// </summary>
        /// <param name="TId"></param>
        /// <param name="lInfo"></param>
        /// <returns></returns>
        public List<DecEnvelope> GetZZDecryptEnvelope(string TId, out string lInfo)
        {
            string servicePath = SetServiceUrl() + "/zz-decrypt/decrypt/endpoint/decrypt-envelope";
            string post = string.Format("?TId={0}", TId);
            // TId goes in the URL query and the body is empty.
            string url = servicePath + post;
            string result;
            string descMsg;
            try
            {
                if (HttpWebRequestV2.RequestString(url, "", out result, out descMsg))
                {
                    lInfo = "";

                    LogHelper.WriteLog("decrypt-envelope_result:" + result);
                    if (JsonResultPackForZZHL.GetInstance(result).SuccessIsTrue())
                    {
                        try
                        {
                            string datastr = JsonResultPackForZZHL.GetInstance(result).Data;

                            // Data is a JSON array of DecEnvelope. A null result or an empty list
                            // both give null with lInfo "", so a caller treats "no envelopes" the
                            // same as failure.
                            List<DecEnvelope> decryptEnvelope = JsonResolveTool.Deserialize<List<DecEnvelope>>(datastr);
                            if (decryptEnvelope == null || decryptEnvelope.Count < 1)
                            {
                                return null;
                            }
                            return decryptEnvelope;
                        }
                        catch
                        {
                            LogHelper.WriteLog(">>>当前进度：服务器返回错误");
                            LogHelper.WriteLog(result);
                            lInfo = "服务器返回的数据无法解析";
                            return null;
                        }
                    }
                    else
                    {
                        LogHelper.WriteLog(">>>当前进度：服务器返回错误");
                        LogHelper.WriteLog(result);
                        // Server-reported failure: null with the ZZ envelope's Msg.
                        lInfo = JsonResultPackForZZHL.GetInstance(result).Msg;
                        return null;
                    }

                }
                else
                {
                    // In this method the transport-failure branch sits inside the try and returns
                    // directly.
                    lInfo = descMsg;
                    return null;
                }
            }
            catch (Exception ex)
            {
                // Exceptions reach the caller unchanged.
                throw;
            }
        }

        /// <summary>
        /// 发送解密数据
        /// </summary>
        /// <param name="accessToken"></param>
        /// <param name="TId"></param>
        /// <param name="decryptInfoList"></param>
        /// <param name="lInfo"></param>
        /// <returns></returns>
        public bool ReceivDecryInfoData(string accessToken, string TId, string decryptInfoList, out string lInfo)
        {
            // Sends decrypted data for TId to the platform URL.
            string servicePath = URIUtils.CombineUrlAndMethodPath(SettingConfig.SystemConfigManager().GetQRCodePlatformServiceUrl(), "receivDecryInfoData");
            string post = string.Format("&accessToken={0}&decryptInfoList={1}&TId={2}", accessToken, decryptInfoList,TId);
            // If decryptInfoList starts with '[' it is inlined as a JSON array. Otherwise it is
            // sent as an escaped JSON string.
            post = FormatParametersToJson(post);
            string result;
            string descMsg;
            if (HttpWebRequestV2.RequestString(servicePath, post, out result, out descMsg))
            {
                LogHelper.WriteLog("发送解密信封receivDecryInfoData:" + result);
                lInfo = "";
                // Success is only the ret flag. No Data is read.
                if (JsonResultPack.GetInstance(result).RetIsOk())
                {
                    return true;
                }
                else
                {
                    LogHelper.WriteLog(">>>当前进度：服务器返回错误");
                    LogHelper.WriteLog(result);
                    lInfo = JsonResultPack.GetInstance(result).Msg;
                    return false;
                }

            }
            else
            {
                // Transport failure: false with the HTTP layer's description.
                lInfo = descMsg;
                return false;
            }
        }


        
        #endregion

        /// <summary>
        /// 查询加密消息传输的签章响应信息和加密响应数据
        /// </summary>
        /// <param name="userName"></param>
        /// <param name="accessToken"></param>
        /// <param name="TId"></param>
        /// <param name="lInfo"></param>
        /// <returns></returns>
        public QRCodeEncSignInfo GetZSCEncryptBaseInfo(string userName, string accessToken, string TId, out string lInfo)
        {
            // The method name is joined straight onto the base URL, so the configured base must
            // already end where the name can be added.
            string servicePath = SettingConfig.SystemConfigManager().GetQRCodeBaseServiceUrl() + "getEncryptBaseInfo";
            string post = string.Format("&userName={0}&accessToken={1}&TId={2}", userName, accessToken, TId);
            LogHelper.WriteLog("获取扫描加密基础信息:" + servicePath + post);
            string result;
            // The result object is made up front but returned only from the OK branch. Every other
            // path returns null.
            QRCodeEncSignInfo response = new QRCodeEncSignInfo();
            // lInfo receives the transport description directly from RequestString.
            if (HttpWebRequestV2.RequestString(servicePath, post, out result, out lInfo))
            {              
                if (JsonResultPack.GetInstance(result).RetIsOk())
                {
                    string datastr = JsonResultPack.GetInstance(result).Data;

                    // There is no try/catch, so malformed Data throws to the caller.
                    Dictionary<string, string> resultDict = JsonResolveTool.Deserialize<Dictionary<string, string>>(datastr);
                    // The key is checked in the parsed map, but the value is read again through
                    // GetDataKeyValue. A missing signVal or encCert leaves that property at its
                    // default.
                    if (resultDict.ContainsKey("signVal"))
                    {
                        response.SignatureValue = JsonResultPack.GetInstance(result).GetDataKeyValue("signVal");
                    }
                    if (resultDict.ContainsKey("encCert"))
                    {
                        response.EncPubCert = JsonResultPack.GetInstance(result).GetDataKeyValue("encCert");
                    }
                    // On success lInfo holds the server Msg, not "".
                    lInfo = JsonResultPack.GetInstance(result).Msg;
                    return response;
                }
                else
                {
                    LogHelper.WriteLog(result);
                    // Server-reported failure: the Msg is kept in lInfo and control falls to the
                    // shared return null.
                    lInfo = JsonResultPack.GetInstance(result).Msg;
                }
            }

            // Reached after both transport and server-reported failures.
            return null;

        }

        /// <summary>
        /// 是否已扫码
        /// </summary>
        /// <param name="userName"></param>
        /// <param name="accessToken"></param>
        /// <param name="TId"></param>
        /// <param name="actionType"></param>
        /// <returns></returns>
        public IsScanedStatus GetZSCQRCodeIsScaned(string userName, string accessToken, string TId, String actionType, out string lInfo)
        {
            // The method name is joined straight onto the base URL, as in GetZSCEncryptBaseInfo.
            string servicePath = SettingConfig.SystemConfigManager().GetQRCodeBaseServiceUrl() + "getQRCodeIsScaned";
            string post = string.Format("&userName={0}&accessToken={1}&TId={2}&actionType={3}", userName, accessToken, TId, actionType);
            lInfo = "";
            LogHelper.WriteLog("获取是否已扫码:" + servicePath + post);
            string result;
            // lInfo receives the transport description directly from RequestString.
            if (HttpWebRequestV2.RequestString(servicePath, post, out result, out lInfo))
            {

                if (JsonResultPack.GetInstance(result).RetIsOk())
                {
                    string datastr = JsonResultPack.GetInstance(result).Data;

                    Dictionary<string, string> resultDict = JsonResolveTool.Deserialize<Dictionary<string, string>>(datastr);
                    // This endpoint's key is isScaned, spelled with a single n. The status is
                    // IsScaned only when the key is present and its value is exactly "01".
                    if (resultDict.ContainsKey("isScaned") && resultDict["isScaned"] == "01")
                    {
                        return IsScanedStatus.IsScaned;
                    }
                    else
                    {
                        return IsScanedStatus.UnScaned;
                    }

                }
                else
                {
                    LogHelper.WriteLog(result);
                    // Server-reported failure: the Msg goes to lInfo and the method falls through
                    // to UnScaned.
                    lInfo = JsonResultPack.GetInstance(result).Msg;
                }
            }
            // Every non-scanned outcome, including failures, returns UnScaned, so only lInfo tells
            // them apart.
            return IsScanedStatus.UnScaned;
        }

        #region 获取二维码数据，返回图片base64

        /// <summary>
        /// Builds the QR image locally, with no request to the backend, and returns it as Base64
        /// inside a QRCodeInfo.
        /// </summary>
        public QRCodeInfo GetZSCQRCodeContent(string userName, string accessToken, string QRCodeType, string TId, string signOriVal, Size size, out string lInfo)
        {
            try
            {
                // The payload is semicolon-separated key=value pairs with the arguments inserted
                // raw, and two of the fields get the literal "01".
                string data = string.Format("QRCodeType={0};userName={1};TId={2};signOriVal={3};accessToken={4};systemVersion={5}", "01", userName, TId, signOriVal, accessToken, "01");
                // ZXing's BarcodeWriter renders straight to a Bitmap, set here to the QR_CODE
                // format.
                ZXing.BarcodeWriter barcodeWriter = new ZXing.BarcodeWriter();
                barcodeWriter.Format = ZXing.BarcodeFormat.QR_CODE;
                //编码格式             

                ZXing.QrCode.QrCodeEncodingOptions encodeOptions = new ZXing.QrCode.QrCodeEncodingOptions();
                // With ECI disabled, ZXing writes no ECI designator, and the UTF-8 character set
                // below still controls how the text becomes bytes.
                encodeOptions.DisableECI = true;
                encodeOptions.CharacterSet = "UTF-8";
                // The image size comes from the caller's Size, in pixels.
                encodeOptions.Width = size.Width;
                encodeOptions.Height = size.Height;
                // Margin is the quiet zone around the symbol, measured in modules.
                encodeOptions.Margin = 1;
                // Level H is the strongest QR error-correction level. The QR standard lets it
                // recover about 30% of codewords, at the cost of a denser symbol.
                encodeOptions.ErrorCorrection = ZXing.QrCode.Internal.ErrorCorrectionLevel.H;
                encodeOptions.PureBarcode = false;

                barcodeWriter.Options = encodeOptions;
                byte[] arr;
                using (Bitmap bitmap = barcodeWriter.Write(data))
                using (MemoryStream ms = new MemoryStream())
                {
                    // The bitmap is encoded as JPEG into memory.
                    bitmap.Save(ms, System.Drawing.Imaging.ImageFormat.Jpeg);

                    // The array is sized to the full encoded image, whose length is known once
                    // Save has finished.
                    arr = new byte[ms.Length];

                    // Save leaves the stream position at the end. Without rewinding to 0, Read
                    // would return no bytes and the array would stay all zeros.
                    ms.Position = 0;

                    // Reads the whole stream in one call, which works here because a MemoryStream
                    // returns all of the requested bytes. The stream and bitmap are disposed when
                    // this block ends, even if Save throws.
                    ms.Read(arr, 0, (int)ms.Length);

                    ms.Close();
                }

                // The Base64 text of the JPEG bytes becomes the image string returned to the
                // caller.
                string outstr = Convert.ToBase64String(arr);

                QRCodeInfo qrcodeInfo = new QRCodeInfo();
                // Only TId and the image string are set on the result. All other QRCodeInfo fields
                // keep their defaults.
                qrcodeInfo.TId = TId;
                qrcodeInfo.QRCodeImageBase64Str = outstr;
                lInfo = "";
                return qrcodeInfo;
            }
            catch (Exception ex)
            {
                // lInfo gets the exception message before the rethrow, although a caller that
                // catches the exception does not get an assigned out value.
                lInfo = ex.Message;
                throw;
            }

        }

        #endregion
    }
}
