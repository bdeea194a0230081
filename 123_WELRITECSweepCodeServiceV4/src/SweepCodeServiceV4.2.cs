/*
 * Client for the signing server. Each request method posts a form-style string to _serviceUrl plus
 * an endpoint name through HttpWebRequestV2.RequestString, logs the request and the reply, and
 * turns the JSON envelope read by JsonResultPack into a model, enum, string or bool. SetServiceUrl
 * must be called first, since every endpoint is concatenated onto that value. Failure shows as a
 * null, false or default-status result plus the out lInfo text, which carries the transport
 * message, the server's Msg, or a fixed parse-error text. GetQRCodeContent yields the TId and PId
 * that the other calls take as keys.
 */
using Comm.Library.Log;
using Comm.Net.HttpWebRequestV2;
using WELRITEC.JsonHelper;
using WELRITEC.SweepCodeServiceV4.Model;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace WELRITEC.SweepCodeServiceV4
{
    /// <summary>
    /// 调用服务器扫码获取数据
    /// </summary>
    public class SweepCodeServiceV4:ISweepCodeServiceV4
    {
        /// <summary>
        /// Base address shared by every request. It starts empty, and each method appends its
        /// endpoint name with no separator, so the value must already end with whatever the server
        /// path needs before that name.
        /// </summary>
        private string _serviceUrl = "";
        /// <summary>
        /// 设置服务器Url
        /// </summary>
        /// <param name="serviceUrl"></param>
        public void SetServiceUrl(string serviceUrl)
        {
            // Stored as given, with no check or trimming; it affects only calls made afterwards on
            // this instance.
            _serviceUrl = serviceUrl;
        }
        /// <summary>
        /// 日志中隐藏密码和令牌
        /// </summary>
        /// <param name="postStr"></param>
        /// <returns></returns>
        private static string MaskSecrets(string postStr)
        {
            // Replaces the value after each "&password=" or "&accessToken=" up to the next "&"
            // with ***, keeping the key. For example, "&userName=a&password=p&accessToken=t" is
            // logged as "&userName=a&password=***&accessToken=***". Matching is case-sensitive and
            // needs the leading "&", which every post string built here supplies.
            return Regex.Replace(postStr, "(&(?:password|accessToken)=)[^&]*", "$1***");
        }
        /// <summary>
        /// 获取二维码数据
        /// </summary>
        /// <param name="userName"></param>
        /// <param name="passoword"></param>
        /// <param name="accessToken"></param>
        /// <param name="QRCodeType"></param>
        /// <returns></returns>
        public QRCodeInfo GetQRCodeContent(string userName, string passoword, string accessToken, string QRCodeType, string orgCode, out string lInfo, string sealBelong = "", string hashCodeSign = "", string messageSign = "", string signUserId = "", string certSn = "", string sealImageType = "")
        {
            // The endpoint name is appended directly to the base URL.
            string urlStr = this._serviceUrl + "getQRCodeContent";
            // All eleven fields are always sent, and optional ones go as empty values when the
            // caller omits them. Values are placed in the string exactly as given.
            string pStr = string.Format("&userName={0}&password={1}&accessToken={2}&QRCodeType={3}&sealBelong={4}&hashCodeSign={5}&messageSign={6}&signUserId={7}&certSn={8}&sealImageType={9}&orgCode={10}",
                userName, passoword, accessToken, QRCodeType, sealBelong, hashCodeSign, messageSign, signUserId, certSn, sealImageType, orgCode);
            // Only the masked copy reaches the log; pStr itself, with the real password and token,
            // is what gets posted.
            LogHelper.WriteLog("获取二维码数据Url:" + urlStr + MaskSecrets(pStr));
            string result;
            // A false return means the transport step failed. RequestString's out message then
            // stays in lInfo and the method returns null.
            if (HttpWebRequestV2.RequestString(urlStr, pStr, out result, out lInfo))
            {
                LogHelper.WriteLog("获取二维码数据getQRCodeContent:" + result);
                // Cleared on transport success, so a good result leaves lInfo empty and a later
                // parse or server error can set its own text.
                lInfo = "";
                // The ok flag decides between building the model and passing back the server's
                // message. The envelope is read again for Data or Msg below.
                if (JsonResultPack.GetInstance(result).RetIsOk())
                {
                    try
                    {
                        var dataStr = JsonResultPack.GetInstance(result).Data;
                        // Data is deserialized into QRCodeInfo and returned unchecked. An
                        // exception from reading or deserializing Data lands in the catch below.
                        QRCodeInfo qrCodeInfo = JsonResolveTool.Deserialize<QRCodeInfo>(dataStr);
                        return qrCodeInfo;
                    }
                    catch
                    {
                        LogHelper.WriteLog(">>>当前进度：服务器返回错误");
                        LogHelper.WriteLog(result);
                        // A fixed text sets an unreadable reply apart from an error the server
                        // itself reported.
                        lInfo = "服务器返回的数据无法解析";
                        return null;
                    }
                }
                else
                {
                    LogHelper.WriteLog(">>>当前进度：服务器返回错误");
                    LogHelper.WriteLog(result);
                    // The server's own message is passed back to the caller.
                    lInfo = JsonResultPack.GetInstance(result).Msg;
                    return null;
                }
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 获取二维码是否已经扫码
        /// </summary>
        /// <param name="TId"></param>
        /// <param name="QRCodeType"></param>
        /// <returns></returns>
        public IsScanedStatus GetQRCodeIsScaned(string TId, string QRCodeType, out string lInfo)
        {
            string url = this._serviceUrl + "getQRCodeIsScaned";
            // Only the task ID and terminal type are sent, so there is nothing to mask and the
            // string is logged unchanged.
            string postStr = string.Format("&TId={0}&QRCodeType={1}", TId, QRCodeType);
            LogHelper.WriteLog("获取二维码扫码状态Url:" + url + postStr);
            string result;
            if (HttpWebRequestV2.RequestString(url, postStr, out result, out lInfo))
            {
                LogHelper.WriteLog("获取二维码扫码状态getQRCodeIsScaned:" + result);
                lInfo = "";
                if (JsonResultPack.GetInstance(result).RetIsOk())
                {
                    try
                    {
                        var dataStr = JsonResultPack.GetInstance(result).Data;
                        // Only the exact string "01" counts as scanned. Any other Data, including
                        // null, maps to UnScaned, and this method never returns CancelScaned.
                        if (dataStr == "01") return IsScanedStatus.IsScaned;
                        return IsScanedStatus.UnScaned;
                    }
                    catch
                    {
                        LogHelper.WriteLog(">>>当前进度：服务器返回错误");
                        LogHelper.WriteLog(result);
                        lInfo = "服务器返回的数据无法解析";
                        // A parse failure also reports UnScaned, with the fixed parse-error text
                        // in lInfo.
                        return IsScanedStatus.UnScaned;
                    }
                }
                else
                {
                    LogHelper.WriteLog(">>>当前进度：服务器返回错误");
                    LogHelper.WriteLog(result);
                    lInfo = JsonResultPack.GetInstance(result).Msg;
                    // A server-reported error also returns UnScaned, with the server's Msg in
                    // lInfo.
                    return IsScanedStatus.UnScaned;
                }
            }
            else
            {
                // Transport failure returns UnScaned too. A caller polling this method can
                // therefore tell a failure from "not yet scanned" only through lInfo.
                return IsScanedStatus.UnScaned;
            }
        }

        /// <summary>
        /// 获取二维码签名信息
        /// </summary>
        /// <param name="userName"></param>
        /// <param name="passoword"></param>
        /// <param name="accessToken"></param>
        /// <param name="TId"></param>
        /// <returns></returns>
        public QRCodeSignInfo GetQRCodeSignInfo(string userName, string passoword, string accessToken, string TId,out string lInfo)
        {
            string urlStr = this._serviceUrl + "getQRCodeSignInfo";
            // Credentials and the task ID are sent; the password and token are masked only in the
            // log line.
            string pStr = string.Format("&userName={0}&password={1}&accessToken={2}&TId={3}", userName, passoword, accessToken, TId);
            LogHelper.WriteLog("获取二维码签名信息Url:" + urlStr + MaskSecrets(pStr));
            string result;
            if (HttpWebRequestV2.RequestString(urlStr, pStr, out result, out lInfo))
            {
                LogHelper.WriteLog("获取二维码签名信息getQRCodeSignInfo:" + result);
                lInfo = "";
                if (JsonResultPack.GetInstance(result).RetIsOk())
                {
                    try
                    {
                        var dataStr = JsonResultPack.GetInstance(result).Data;
                        // If deserialization yields null, reading its properties below throws, and
                        // the catch reports the reply as unparseable.
                        QRCodeSignInfo qrCodeInfo = JsonResolveTool.Deserialize<QRCodeSignInfo>(dataStr);

                        // A multi-hash reply carries signatureValueList as JSON text inside Data,
                        // and it is decoded a second time into a list of hashCodeInfo. This branch
                        // wins even when SignatureValue is also set.
                        if (!string.IsNullOrEmpty(qrCodeInfo.SignatureValueListStr))
                        {
                            // Malformed list text throws here and ends in the parse-error path,
                            // not in a partly filled result.
                            qrCodeInfo.SignatureValueList = JsonConvert.DeserializeObject<List<hashCodeInfo>>(qrCodeInfo.SignatureValueListStr);
                            return qrCodeInfo;
                        }
                        else if (!string.IsNullOrEmpty(qrCodeInfo.SignatureValue))
                        {
                            // A single-value reply is returned with SignatureValueList unset. When
                            // both fields are empty, the method returns null with lInfo still
                            // empty, unlike the error paths, which set it.
                            return qrCodeInfo;
                        }
                        else return null;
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
                    lInfo = JsonResultPack.GetInstance(result).Msg;
                    return null;
                }
            }
            else
            {
                return null;
            }
        }

        
        /// <summary>
        /// Maps the server's authenticationStatusCode to AuthenticationStatus. It keeps the
        /// transport message in a separate requestInfo and assigns lInfo on every path itself.
        /// </summary>
        public AuthenticationStatus GetAuthenticationStatus(string userName, string passoword, string accessToken, string TId, out string lInfo)
        {
            string urlStr = this._serviceUrl + "getAuthenticationStatus";
            string pStr = string.Format("&userName={0}&password={1}&accessToken={2}&TId={3}", userName, passoword, accessToken, TId);
            LogHelper.WriteLog("获取身份认证状态getAuthenticationStatusUrl:" + urlStr + MaskSecrets(pStr));
            string result, requestInfo;
            if (HttpWebRequestV2.RequestString(urlStr, pStr, out result, out requestInfo))
            {
                LogHelper.WriteLog("获取getAuthenticationStatus:" + result);
                lInfo = "";
                if (JsonResultPack.GetInstance(result).RetIsOk())
                {
                    // Data is read outside the try, so only the deserialization step below is
                    // guarded.
                    var dataStr = JsonResultPack.GetInstance(result).Data;
                    // Malformed or empty Data leaves infoDic null, which ends as failure like a
                    // missing status code.
                    Dictionary<string, string> infoDic = null;
                    try
                    {
                        infoDic = JsonResolveTool.Deserialize<Dictionary<string, string>>(dataStr);
                    }
                    catch
                    {
                        LogHelper.WriteLog(">>>当前进度：服务器返回错误");
                        LogHelper.WriteLog(result);
                    }
                    // On an ok reply, lInfo holds the server's Msg whatever the status turns out
                    // to be, not an empty string.
                    lInfo = JsonResultPack.GetInstance(result).Msg;
                    // When the ok response lacks authenticationStatusCode, AuthenticationStatusFail
                    // is returned with lInfo set to the server message.
                    if (infoDic != null && infoDic.ContainsKey("authenticationStatusCode"))
                    {
                        var code = infoDic["authenticationStatusCode"];
                        // Trace: {"authenticationStatusCode":"00"} gives UnAuthenticationStatus,
                        // "01" gives AuthenticationStatusSuccess, and any other code, for example
                        // "02", gives AuthenticationStatusFail.
                        if (code == "00")
                        {
                            return AuthenticationStatus.UnAuthenticationStatus;
                        }
                        else if (code == "01")
                        {
                            return AuthenticationStatus.AuthenticationStatusSuccess;
                        }
                        else
                        {
                            return AuthenticationStatus.AuthenticationStatusFail;
                        }
                    }
                    return AuthenticationStatus.AuthenticationStatusFail;
                }
                else
                {
                    LogHelper.WriteLog(">>>当前进度：服务器返回错误");
                    LogHelper.WriteLog(result);
                    // Server error: the status is AuthenticationStatusFail and lInfo is the server
                    // message.
                    lInfo = JsonResultPack.GetInstance(result).Msg;
                    return AuthenticationStatus.AuthenticationStatusFail;
                }
            }
            // Transport failure: the RequestString message becomes lInfo.
            lInfo = requestInfo;
            return AuthenticationStatus.AuthenticationStatusFail;
        }

        /// <summary>
        /// Chooses between two endpoints by whether signUserId is given, and returns the parsed
        /// image list, or null on failure.
        /// </summary>
        public List<SignImage> GetSignaturePicListInfo(string userName, string password, string accessToken, string TId, string PId, out string lInfo,string signUserId="")
        {
            // Default request for the image list of a task and PId. The token comes before the
            // password in this string.
            string pStr = string.Format("&userName={0}&accessToken={1}&password={2}&TId={3}&PId={4}", userName, accessToken, password, TId, PId);
            string type = "getSealImageListInfo";
            // A non-empty signUserId switches to getSignUserSealImageList and rebuilds the post
            // string, which then carries signUserId and TId but not PId.
            if (!string.IsNullOrEmpty(signUserId))
            {
                type = "getSignUserSealImageList";
                pStr = string.Format("&userName={0}&accessToken={1}&password={2}&signUserId={3}&TId={4}", userName, accessToken, password, signUserId, TId);
            }
            string url = this._serviceUrl + type;
            // Assigned before the request; RequestString then overwrites it through its out
            // parameter. On success it is not reset, so lInfo holds whatever RequestString wrote.
            lInfo = "";
            LogHelper.WriteLog("获取要签章的图片列表信息:" + url + MaskSecrets(pStr));
            string result;
            if (HttpWebRequestV2.RequestString(url, pStr, out result, out lInfo))
            {
                LogHelper.WriteLog("获取要签章的图片信息完成解析数据:" + result);
                // This method has no try/catch around parsing, so an exception from deserializing
                // Data propagates to the caller instead of becoming a parse-error message.
                if (JsonResultPack.GetInstance(result).RetIsOk())
                {
                    List<SignImage> signImageList=null;
                    var dataStr = JsonResultPack.GetInstance(result).Data;
                    // Null Data skips deserialization and returns null as an ok result, with no
                    // error text set here.
                    if(dataStr!=null)
                    signImageList = JsonResolveTool.Deserialize<List<SignImage>>(dataStr);
                    return signImageList;
                }
                else
                {
                    // The server message is kept in lInfo and also written to the log.
                    lInfo = JsonResultPack.GetInstance(result).Msg;
                    LogHelper.WriteLog("获取要签章的图片信息失败" + lInfo);
                    return null;
                }
            }
            // Transport failure leaves the RequestString message in lInfo.
            return null;
        }
        /// <summary>
        /// 获取身份认证信息 扫码者使用
        /// </summary>
        /// <param name="userName"></param>
        /// <param name="passoword"></param>
        /// <param name="accessToken"></param>
        /// <param name="TId"></param>
        /// <param name="lInfo"></param>
        /// <returns></returns>
        public bool GetSignUserIdentityInfo(string userName, string passoword, string accessToken, string TId, out string signUserId,out string personName, out string lInfo)
        {
            string urlStr = this._serviceUrl + "getSignUserIdentityInfo";
            string pStr = string.Format("&userName={0}&password={1}&accessToken={2}&TId={3}", userName, passoword, accessToken, TId);
            // Logged with the password and token masked; the posted string keeps them.
            LogHelper.WriteLog("获取身份认证状态getSignUserIdentityInfo:" + urlStr + MaskSecrets(pStr));
            // Both outputs are cleared before the request. Every return path therefore leaves them
            // as empty strings unless both keys are found.
            signUserId = "";
            personName = "";
            string result, requestInfo;
            if (HttpWebRequestV2.RequestString(urlStr, pStr, out result, out requestInfo))
            {
                LogHelper.WriteLog("获取getSignUserIdentityInfo:" + result);
                lInfo = "";
                if (JsonResultPack.GetInstance(result).RetIsOk())
                {
                    try
                    {
                        var dataStr = JsonResultPack.GetInstance(result).Data;
                        // If deserialization yields null, the key lookup below throws and the
                        // catch returns false with the parse-error text.
                        var infoDic = JsonResolveTool.Deserialize<Dictionary<string, string>>(dataStr);
                        // Msg is recorded first so a successful lookup returns it in lInfo; the
                        // missing-key branch overwrites it.
                        lInfo = JsonResultPack.GetInstance(result).Msg;
                        // Both keys must be present. A reply with only signUserId or only
                        // personName returns false with a fixed message and leaves both outputs
                        // empty.
                        if (infoDic.ContainsKey("signUserId") && infoDic.ContainsKey("personName"))
                        {
                            signUserId = infoDic["signUserId"];
                            personName = infoDic["personName"];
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
                    // Server-reported failure: false, with the server message in lInfo.
                    lInfo = JsonResultPack.GetInstance(result).Msg;
                    return false;
                }
            }
            // Reached only on transport failure.
            lInfo = requestInfo;
            return false;
        }
        /// <summary>
        /// 获取签名证书信息
        /// </summary>
        /// <param name="userName"></param>
        /// <param name="passoword"></param>
        /// <param name="accessToken"></param>
        /// <param name="TId"></param>
        /// <param name="lInfo"></param>
        /// <returns></returns>
        public SignCertInfo GetSignCertInfo(string userName, string passoword, string accessToken, string TId, out string lInfo)
        {
            string urlStr = this._serviceUrl + "getSignCertInfo";
            // Same credentials and task ID as the other TId-based queries.
            string pStr = string.Format("&userName={0}&password={1}&accessToken={2}&TId={3}", userName, passoword, accessToken, TId);
            LogHelper.WriteLog("获取二维码签名信息Url:" + urlStr + MaskSecrets(pStr));
            string result;
            if (HttpWebRequestV2.RequestString(urlStr, pStr, out result, out lInfo))
            {
                LogHelper.WriteLog("获取二维码签名信息getSignCertInfo:" + result);
                lInfo = "";
                if (JsonResultPack.GetInstance(result).RetIsOk())
                {
                    try
                    {
                        var dataStr = JsonResultPack.GetInstance(result).Data;
                        // If deserialization yields null, the check below returns null rather than
                        // throwing.
                        SignCertInfo qrCodeInfo = JsonResolveTool.Deserialize<SignCertInfo>(dataStr);

                        // A certificate reply counts only when SignPubCert is non-empty. Otherwise
                        // null is returned with lInfo still empty, which sets this case apart from
                        // the error paths. The other certificate fields are not checked.
                        if (qrCodeInfo != null && !string.IsNullOrEmpty(qrCodeInfo.SignPubCert))
                        {
                            return qrCodeInfo;
                        }
                        else return null;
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
                    // Server error: null, with the server message in lInfo.
                    lInfo = JsonResultPack.GetInstance(result).Msg;
                    return null;
                }
            }
            else
            {
                return null;
            }
        }
        /// <summary>
        /// 签章完成后可通过该方法还原set数据，继续连续签章。
        /// </summary>
        /// <param name="userName"></param>
        /// <param name="passoword"></param>
        /// <param name="accessToken"></param>
        /// <param name="PId"></param>
        /// <param name="hashCode"></param>
        /// <param name="sealBelong"></param>
        /// <param name="sealImageType"></param>
        /// <param name="signUserId"></param>
        /// <param name="lInfo"></param>
        /// <returns></returns>
        public string SetContinueSignInfo(string userName, string passoword, string accessToken, string PId, string hashCode, string sealBelong, string sealImageType, string signUserId, out string lInfo)
        {
            // Continued signing is keyed by PId, not by TId.
            string urlStr = this._serviceUrl + "setContinueSignInfo";
            // The hash, seal ownership, seal image type and signer ID for the next signature are
            // sent with the PId; none of them is checked for emptiness here.
            string pStr = string.Format("&userName={0}&password={1}&accessToken={2}&PId={3}&hashCode={4}&sealBelong={5}&sealImageType={6}&signUserId={7}",
                userName, passoword, accessToken, PId, hashCode,sealBelong,sealImageType,signUserId);
            LogHelper.WriteLog("setContinueSignInfo:" + urlStr + MaskSecrets(pStr));
            // requestInfo keeps the transport message separate and is copied into lInfo only when
            // the request itself fails.
            string result, requestInfo;
            if (HttpWebRequestV2.RequestString(urlStr, pStr, out result, out requestInfo))
            {
                LogHelper.WriteLog("setContinueSignInfo:" + result);
                lInfo = "";
                if (JsonResultPack.GetInstance(result).RetIsOk())
                {
                    try
                    {
                        var dataStr = JsonResultPack.GetInstance(result).Data;
                        // If deserialization yields null, the key lookup below throws and the
                        // catch turns it into the parse-error text.
                        var infoDic = JsonResolveTool.Deserialize<Dictionary<string, string>>(dataStr);
                        // On the success path, lInfo holds the server's Msg rather than an empty
                        // string.
                        lInfo = JsonResultPack.GetInstance(result).Msg;
                        // The new TId for the next signing round is returned; an ok response
                        // without TId returns null with lInfo set to the server message.
                        if (infoDic.ContainsKey("TId"))
                        {
                            
                            return infoDic["TId"];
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
                    lInfo = JsonResultPack.GetInstance(result).Msg;
                    return null;
                }
            }
            // Transport failure: null, with the request's message in lInfo.
            lInfo = requestInfo;
            return null;
        }
        /// <summary>
        /// 告知服务器退出连续签章
        /// </summary>
        /// <param name="userName"></param>
        /// <param name="passoword"></param>
        /// <param name="accessToken"></param>
        /// <param name="PId"></param>
        /// <param name="lInfo"></param>
        /// <returns></returns>
        public bool SetExitContinueSign(string userName, string passoword, string accessToken, string PId, out string lInfo)
        {
            // Tells the server, by PId, to end continued signing.
            string urlStr = this._serviceUrl + "setExitContinueSign";
            string pStr = string.Format("&userName={0}&password={1}&accessToken={2}&PId={3}",
                userName, passoword, accessToken, PId);
            LogHelper.WriteLog("setExitContinueSign:" + urlStr + MaskSecrets(pStr));
            string result;
            if (HttpWebRequestV2.RequestString(urlStr, pStr, out result, out lInfo))
            {
                LogHelper.WriteLog("setExitContinueSign:" + result);
                lInfo = "";
                // Success depends only on the envelope's ok flag; Data is not read.
                if (JsonResultPack.GetInstance(result).RetIsOk())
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
                    lInfo = JsonResultPack.GetInstance(result).Msg;
                    // Server error: false, with the server message in lInfo.
                    return false;
                }
            }
            else
            {
                // Transport failure: false, with RequestString's message left in lInfo.
                return false;
            }
        }
        /// <summary>
        /// 获取是否退出的签章
        /// </summary>
        /// <param name="userName"></param>
        /// <param name="passoword"></param>
        /// <param name="accessToken"></param>
        /// <param name="PId"></param>
        /// <param name="lInfo"></param>
        /// <returns></returns>
        public bool GetExitContinueSignStutas(string userName, string passoword, string accessToken, string PId, out string lInfo)
        {
            // Asks the server, by PId, whether continued signing has been exited.
            string urlStr = this._serviceUrl + "getExitContinueSignStutas";
            string pStr = string.Format("&userName={0}&password={1}&accessToken={2}&PId={3}",
                userName, passoword, accessToken, PId);
            LogHelper.WriteLog("getExitContinueSignStutas:" + urlStr + MaskSecrets(pStr));
            string result, requestInfo;
            if (HttpWebRequestV2.RequestString(urlStr, pStr, out result, out requestInfo))
            {
                LogHelper.WriteLog("getExitContinueSignStutas:" + result);
                // Cleared here, but an ok reply that is not "01" ends with lInfo replaced below.
                lInfo = "";
                if (JsonResultPack.GetInstance(result).RetIsOk())
                {
                    try
                    {
                        var dataStr = JsonResultPack.GetInstance(result).Data;
                        // Only Data equal to "01" returns true. Any other value leaves the try
                        // without returning, so control falls through to the end of the method,
                        // where lInfo is set to the request's info text and false is returned.
                        if (dataStr == "01")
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
                    lInfo = JsonResultPack.GetInstance(result).Msg;
                    // Server error: false, with the server message in lInfo.
                    return false;
                }
            }
            // Reached both on transport failure and on an ok reply whose Data is not "01".
            lInfo = requestInfo;
            return false;
        }

        /// <summary>
        /// Posts a signing request keyed by PId with the hash string, continuation flag and seal
        /// choices. It returns the envelope's Data string on success, or null on failure.
        /// </summary>
        public string setNoIdentitySignInfo(string userName, string passoword, string accessToken
            , string PId, string hashCodestr, string isContinueSign, string sealBelong, string sealImageType, string signUserId, out string lInfo)
        {
            string urlStr = this._serviceUrl + "setNoIdentitySignInfo";
            // The parameter hashCodestr is sent under the key hashCodeStr; isContinueSign and the
            // seal fields are passed through as given.
            string pStr = string.Format("&userName={0}&password={1}&accessToken={2}&PId={3}&hashCodeStr={4}" +
                "&isContinueSign={5}&sealBelong={6}&sealImageType={7}&signUserId={8}",
                userName, passoword, accessToken, PId, hashCodestr, isContinueSign, sealBelong, sealImageType, signUserId);
            // The posted string keeps the real password and token; only this log copy is masked.
            LogHelper.WriteLog("setNoIdentitySignInfo:" + urlStr + MaskSecrets(pStr));
            var result = "";
            if (HttpWebRequestV2.RequestString(urlStr, pStr, out result, out lInfo))
            {
                LogHelper.WriteLog("setNoIdentitySignInfo:" + result);
                lInfo = "";
                if (JsonResultPack.GetInstance(result).RetIsOk())
                {
                    try
                    {
                        var dataStr = JsonResultPack.GetInstance(result).Data;
                        
                        // Data is returned as raw text with no deserialization or check. Null or
                        // empty Data therefore comes back as is, with lInfo empty.
                        return dataStr;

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
                    // Server error: null, with the server message in lInfo.
                    lInfo = JsonResultPack.GetInstance(result).Msg;
                    return null;
                }
            }
            else
            {
                // Transport failure: null, with RequestString's message left in lInfo.
                return null;
            }
        }
    }
}
