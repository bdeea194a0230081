/*
 * Wraps a remote QR-code signing service behind ISweepCodeServiceV4. Each public method builds an
 * ampersand-separated form string from its arguments, appends a '?'-prefixed selector such as
 * ?getQRCodeContent to the base URL stored by SetServiceUrl, and posts it through
 * HttpWebRequestUtils.RequestString. The JSON reply is checked with JsonResultPack.RetIsOk before
 * its data section is turned into a model, a string dictionary or a single field. Transport and
 * service errors are reported rather than thrown: the method returns null, false or a fallback
 * enum value and puts a message in the out parameter lInfo. SetServiceUrl has to run before any
 * request, because every URL is built from the stored base.
 */
using System;
using System.Collections.Generic;
using WELRITEC.SweepCodeServiceV4.Model;
using Comm.Library.Log;
using WELRITEC.HttpWebRequestUtils;
using WELRITEC.JsonHelper;
using Newtonsoft.Json;

namespace WELRITEC.SweepCodeServiceV4
{
    /// <summary>
    /// The only state is the base URL, so each request method depends only on its arguments and
    /// that one field.
    /// </summary>
    public class SweepCodeServiceV4DT: ISweepCodeServiceV4
    {
        /// <summary>
        /// Each method builds its URL by plain concatenation, e.g. base + "?getQRCodeIsScaned".
        /// While this is still null, concatenation yields just the selector, because C# treats a
        /// null string operand as empty.
        /// </summary>
        private string _serviceUrl;
        public void SetServiceUrl(string serviceUrl)
        {
            this._serviceUrl = serviceUrl;
        }
        /// <summary>
        /// Replaces whatever follows "&amp;password=" or "&amp;accessToken=", up to the next
        /// '&amp;' or the end, with "***" so credentials stay out of the log. For example
        /// "&amp;userName=a&amp;password=xy&amp;accessToken=t&amp;TId=1" becomes
        /// "&amp;userName=a&amp;password=***&amp;accessToken=***&amp;TId=1". A key is matched only
        /// when it is preceded by '&amp;', which fits every form string built here, since each
        /// begins with '&amp;'. Null or empty input is returned unchanged.
        /// </summary>
        private static string MaskSecrets(string postData)
        {
            if (string.IsNullOrEmpty(postData))
                return postData;
            return System.Text.RegularExpressions.Regex.Replace(postData, "(&(?:password|accessToken)=)[^&]*", "$1***");
        }
        /// <summary>
        /// Turns null into an empty field and percent-escapes everything else with
        /// Uri.EscapeDataString, so a value holding '&amp;' or '=' cannot split or forge fields.
        /// For example "a&amp;b=c" is sent as "a%26b%3Dc".
        /// </summary>
        private static string EncodeValue(string value)
        {
            return value == null ? "" : Uri.EscapeDataString(value);
        }
        /// <summary>
        /// Asks the service for the content of a new QR code and returns the object found under the
        /// "QRCodeInfo" key of the reply's data. The optional arguments default to "" and are still
        /// sent as empty fields. The result is null on a transport failure, a non-ok ret or an
        /// unparsable payload, and lInfo explains which.
        /// </summary>
        public QRCodeInfo GetQRCodeContent(string userName, string passoword, string accessToken, string QRCodeType, string orgCode, out string lInfo, string sealBelong = "", string hashCodeSign = "", string messageSign = "", string signUserId = "",string certSn="",string sealImageType="")
        {
            string url = _serviceUrl + "?getQRCodeContent";
            // The field order in the form string differs from the parameter order; orgCode is
            // placeholder {10} and goes last. When a field is added, its index and argument
            // position must be kept in step.
            string postData = string.Format("&userName={0}&password={1}&accessToken={2}&QRCodeType={3}&sealBelong={4}&hashCodeSign={5}&messageSign={6}&signUserId={7}&certSn={8}&sealImageType={9}&orgCode={10}", EncodeValue(userName), EncodeValue(passoword), accessToken, EncodeValue(QRCodeType), EncodeValue(sealBelong), EncodeValue(hashCodeSign), EncodeValue(messageSign), EncodeValue(signUserId), EncodeValue(certSn), EncodeValue(sealImageType), EncodeValue(orgCode));
            // The logged string goes through MaskSecrets, but the unmasked postData is what gets
            // sent.
            LogHelper.WriteLog("获取二维码数据Url:" + url + MaskSecrets(postData));
            string resultString, reqErrInfo;
            // RequestString reports success through its return value. When it returns false,
            // reqErrInfo holds the error text, and resultString is not read on that path.
            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(url, postData, out resultString, out reqErrInfo))
            {
                LogHelper.WriteLog("获取二维码数据getQRCodeContent:" + resultString);
                // Cleared here so a successful call always hands back an empty lInfo.
                lInfo = "";
                // The raw reply is parsed again by each JsonResultPack.GetInstance call in this
                // method. The ret check, the data lookup and the Msg read below all work from the
                // same resultString.
                if (JsonResultPack.GetInstance(resultString).RetIsOk())
                {
                    try
                    {
                        // GetDataKeyValue picks one named entry out of the data section. Its
                        // string is then deserialized by itself into QRCodeInfo.
                        string interString = JsonResultPack.GetInstance(resultString).GetDataKeyValue("QRCodeInfo");
                        QRCodeInfo model = JsonResolveTool.Deserialize<QRCodeInfo>(interString);
                        return model;
                    }
                    catch
                    {
                        // Any exception during the lookup or the deserialization ends up here. The
                        // raw reply is logged for diagnosis, and the caller gets null with a fixed
                        // "cannot parse" message.
                        LogHelper.WriteLog(">>>当前进度：服务器返回错误");
                        LogHelper.WriteLog(resultString);
                        lInfo = "服务器返回的数据无法解析";
                        return null;
                    }
                }
                else
                {
                    // ret was not ok: the server's own Msg becomes lInfo, and the full reply is
                    // logged.
                    LogHelper.WriteLog(">>>当前进度：服务器返回错误");
                    LogHelper.WriteLog(resultString);
                    lInfo = JsonResultPack.GetInstance(resultString).Msg;
                    return null;
                }
            }
            else
            {
                lInfo = reqErrInfo;
                return null;
            }
        }

        /// <summary>
        /// Polls whether a QR code has been scanned. The TId and QRCodeType values are inserted
        /// into the form string as given. Every failure path returns UnScaned, so a caller can tell
        /// a failed poll from a code that simply has not been scanned yet only by checking whether
        /// lInfo is non-empty.
        /// </summary>
        public IsScanedStatus GetQRCodeIsScaned(string TId, string QRCodeType, out string lInfo)
        {
            string url = _serviceUrl + "?getQRCodeIsScaned";
            string postData = string.Format("&TId={0}&QRCodeType={1}", TId,QRCodeType);
            // This form string has no password or token field, so it is logged without masking.
            LogHelper.WriteLog("获取二维码扫码状态Url:" + url + postData);
            string resultString, reqErrInfo;
            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(url, postData, out resultString, out reqErrInfo))
            {
                LogHelper.WriteLog("获取二维码扫码状态getQRCodeIsScaned:" + resultString);
                lInfo = "";
                if (JsonResultPack.GetInstance(resultString).RetIsOk())
                {
                    try
                    {
                        // Here the whole data section, not a single key, is read as a flat
                        // string-to-string dictionary.
                        string interString = JsonResultPack.GetInstance(resultString).Data;
                        Dictionary<string, string> resultDic = JsonResolveTool.Deserialize<Dictionary<string, string>>(interString);
                        // Status mapping: "01" gives IsScaned and "02" gives CancelScaned. Any
                        // other value, or a missing key, gives UnScaned; for example
                        // {"isScanedStatus":"00"} returns UnScaned with an empty lInfo.
                        if (resultDic.ContainsKey("isScanedStatus"))
                        {
                            if (resultDic["isScanedStatus"] == "01")
                                return IsScanedStatus.IsScaned;
                            else if (resultDic["isScanedStatus"] == "02")
                                return IsScanedStatus.CancelScaned;
                            else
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
                        LogHelper.WriteLog(resultString);
                        // Parse failures also map to UnScaned, and the "cannot parse" text in
                        // lInfo is the only sign of the error.
                        lInfo = "服务器返回的数据无法解析";
                        return IsScanedStatus.UnScaned;
                    }
                }
                else
                {
                    LogHelper.WriteLog(">>>当前进度：服务器返回错误");
                    LogHelper.WriteLog(resultString);
                    lInfo = JsonResultPack.GetInstance(resultString).Msg;
                    return IsScanedStatus.UnScaned;
                }
            }
            else
            {
                lInfo = reqErrInfo;
                return IsScanedStatus.UnScaned;
            }
        }
        /// <summary>
        /// Fetches the signing information for transaction TId and returns a QRCodeSignInfo. It
        /// returns null with lInfo set when the request, the ret check or any parsing step fails.
        /// </summary>
        public QRCodeSignInfo GetQRCodeSignInfo(string userName, string passoword, string accessToken, string TId, out string lInfo)
        {
            string url = _serviceUrl + "?getQRCodeSignInfo";
            string postData = string.Format("&userName={0}&password={1}&accessToken={2}&TId={3}", EncodeValue(userName), EncodeValue(passoword), accessToken, EncodeValue(TId));
            LogHelper.WriteLog("获取二维码签名信息Url:" + url + MaskSecrets(postData));
            string resultString, reqErrInfo;
            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(url, postData, out resultString, out reqErrInfo))
            {
                LogHelper.WriteLog("获取二维码签名信息getQRCodeSignInfo:" + resultString);
                lInfo = "";
                if (JsonResultPack.GetInstance(resultString).RetIsOk())
                {
                    try
                    {
                        // The data section is deserialized into the model in one step. One of its
                        // fields is itself a JSON document held as text, so it needs a second
                        // pass, done below.
                        string interString = JsonResultPack.GetInstance(resultString).Data;
                        QRCodeSignInfo model = JsonResolveTool.Deserialize<QRCodeSignInfo>(interString);
                        // SignatureValueListString contains a JSON array inside a string. It is
                        // decoded with Newtonsoft into List<hashCodeInfo> only when it is
                        // non-empty; otherwise SignatureValueList keeps whatever the first
                        // deserialization left there. A malformed inner array throws, and the
                        // catch below then returns null for the whole call.
                        if (!string.IsNullOrEmpty(model.SignatureValueListString))
                        {
                            model.SignatureValueList = JsonConvert.DeserializeObject<List<hashCodeInfo>>(model.SignatureValueListString);
                        }
                        return model;
                    }
                    catch
                    {
                        LogHelper.WriteLog(">>>当前进度：服务器返回错误");
                        LogHelper.WriteLog(resultString);
                        lInfo = "服务器返回的数据无法解析";
                        return null;
                    }
                }
                else
                {
                    LogHelper.WriteLog(">>>当前进度：服务器返回错误");
                    LogHelper.WriteLog(resultString);
                    lInfo = JsonResultPack.GetInstance(resultString).Msg;
                    return null;
                }
            }
            else
            {
                lInfo = reqErrInfo;
                return null;
            }
        }
        /// <summary>
        /// Maps the service's authentication status for TId to the AuthenticationStatus enum. It
        /// differs from the other calls in that a dictionary parse failure does not return early.
        /// It leaves resultDic null and falls through to AuthenticationStatusFail.
        /// </summary>
        public AuthenticationStatus GetAuthenticationStatus(string userName, string passoword, string accessToken, string TId, out string lInfo)
        {
            string url = _serviceUrl + "?getAuthenticationStatus";
            string postData = string.Format("&userName={0}&password={1}&accessToken={2}&TId={3}", EncodeValue(userName), EncodeValue(passoword), accessToken, EncodeValue(TId));
            LogHelper.WriteLog("获取身份认证状态getAuthenticationStatusUrl:" + url + MaskSecrets(postData));
            string resultString, reqErrInfo;
            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(url, postData, out resultString, out reqErrInfo))
            {
                LogHelper.WriteLog("获取getAuthenticationStatus:" + resultString);
                lInfo = "";
                if (JsonResultPack.GetInstance(resultString).RetIsOk())
                {
                    string interString = JsonResultPack.GetInstance(resultString).Data;
                    Dictionary<string, string> resultDic = null;
                    try
                    {
                        // A failure is only logged here, and resultDic stays null. The check
                        // further down turns that into AuthenticationStatusFail, with lInfo
                        // holding the server's Msg rather than a parse message.
                        resultDic = JsonResolveTool.Deserialize<Dictionary<string, string>>(interString);
                    }
                    catch
                    {
                        LogHelper.WriteLog(">>>当前进度：服务器返回错误");
                        LogHelper.WriteLog(resultString);
                    }
                    // lInfo takes the server's Msg even when ret was ok, so a successful call can
                    // return a non-empty message.
                    lInfo = JsonResultPack.GetInstance(resultString).Msg;
                    if (resultDic != null && resultDic.ContainsKey("authenticationStatusCode"))
                    {
                        string statusCode = resultDic["authenticationStatusCode"];
                        // "00" gives UnAuthenticationStatus and "01" gives
                        // AuthenticationStatusSuccess. Any other code, such as "02" or "", gives
                        // AuthenticationStatusFail, as does a missing key.
                        if (statusCode == "00")
                        {
                            return AuthenticationStatus.UnAuthenticationStatus;
                        }
                        else if (statusCode == "01")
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
                    LogHelper.WriteLog(resultString);
                    lInfo = JsonResultPack.GetInstance(resultString).Msg;
                    return AuthenticationStatus.AuthenticationStatusFail;
                }
            }
            // Only reached when RequestString returned false, since every path inside the success
            // branch returns.
            lInfo = reqErrInfo;
            return AuthenticationStatus.AuthenticationStatusFail;
        }
        /// <summary>
        /// 获取要签章的图片列表信息
        /// </summary>
        /// <param name="signUserId">注册用户编号(身份验证成功获取的userid)</param>
        public List<SignImage> GetSignaturePicListInfo(string userName, string password, string accessToken, string TId, string PId, out string lInfo, string signUserId = "")
        {

            // Two endpoints share this method. With no signUserId, "?getSealImageListInfo" is
            // called with PId. With a signUserId, "?getSignUserSealImageList" is called and the
            // form string is rebuilt with signUserId in place of PId. Fields here are ordered
            // userName, accessToken, password, unlike the other methods.
            string postData = string.Format("&userName={0}&accessToken={1}&password={2}&TId={3}&PId={4}", EncodeValue(userName), accessToken, EncodeValue(password), EncodeValue(TId), EncodeValue(PId));
            string strService = "?getSealImageListInfo";

            // An empty string and null both count as "no user", because the check uses
            // string.IsNullOrEmpty.
            if (!string.IsNullOrEmpty(signUserId))
            {
                strService = "?getSignUserSealImageList";
                postData = string.Format("&userName={0}&accessToken={1}&password={2}&signUserId={3}&TId={4}", EncodeValue(userName), accessToken, EncodeValue(password), EncodeValue(signUserId), EncodeValue(TId));
            }
            string url = this._serviceUrl + strService;
            // This assignment is overwritten at once, because lInfo is passed straight to
            // RequestString as its error out parameter. After a successful request, lInfo holds
            // whatever RequestString wrote there.
            lInfo = "";
            LogHelper.WriteLog("获取要签章的图片列表信息:" + url + MaskSecrets(postData));
            string resultString;
            // On transport failure this method returns null and leaves the request's error text in
            // lInfo, with no separate variable.
            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(url, postData, out resultString, out lInfo))
            {
                LogHelper.WriteLog("获取要签章的图片信息完成解析数据:" + resultString);
                if (JsonResultPack.GetInstance(resultString).RetIsOk())
                {
                    List<SignImage> model = null;
                    // The list sits under the "sealImageInfoList" key of the data. When that
                    // lookup gives null, the method returns null even though ret was ok.
                    string interString = JsonResultPack.GetInstance(resultString).GetDataKeyValue("sealImageInfoList");
                    if (interString != null)
                        model = JsonResolveTool.Deserialize<List<SignImage>>(interString);
                    return model;
                }
                else
                {
                    // A non-ok ret is logged together with the server's Msg rather than the full
                    // reply.
                    lInfo = JsonResultPack.GetInstance(resultString).Msg;
                    LogHelper.WriteLog("获取要签章的图片信息失败" + lInfo);
                    return null;
                }
            }
            else
                return null;
        }
        /// <summary>
        /// Reads the identity of whoever scanned transaction TId. It returns true only when the
        /// data holds both "signUserId" and "personName", and it fills the two out values from
        /// them.
        /// </summary>
        public bool GetSignUserIdentityInfo(string userName, string passoword, string accessToken, string TId, out string signUserId, out string personName, out string lInfo)
        {
            string url = _serviceUrl + "?getSignUserIdentityInfo";
            string postData = string.Format("&userName={0}&password={1}&accessToken={2}&TId={3}", EncodeValue(userName), EncodeValue(passoword), accessToken, EncodeValue(TId));
            LogHelper.WriteLog("获取身份认证状态getSignUserIdentityInfo:" + url + MaskSecrets(postData));
            // Preset so both out values are assigned on every path. They stay "" whenever the
            // method returns false.
            signUserId = "";
            personName = "";
            string resultString, reqErrInfo;
            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(url, postData, out resultString, out reqErrInfo))
            {
                LogHelper.WriteLog("获取getSignUserIdentityInfo:" + resultString);
                lInfo = "";
                if (JsonResultPack.GetInstance(resultString).RetIsOk())
                {
                    try
                    {
                        string interString = JsonResultPack.GetInstance(resultString).Data;
                        Dictionary<string, string> resultDic = JsonResolveTool.Deserialize<Dictionary<string, string>>(interString);
                        // The server's Msg is copied into lInfo before the key check. If either
                        // key is missing, the fixed "incorrect scanner data" text replaces it.
                        lInfo = JsonResultPack.GetInstance(resultString).Msg;
                        if (resultDic.ContainsKey("signUserId") && resultDic.ContainsKey("personName"))
                        {
                            signUserId = resultDic["signUserId"];
                            personName = resultDic["personName"];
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
                        LogHelper.WriteLog(resultString);
                        lInfo = "服务器返回的数据无法解析";
                        return false;
                    }
                }
                else
                {
                    LogHelper.WriteLog(">>>当前进度：服务器返回错误");
                    LogHelper.WriteLog(resultString);
                    lInfo = JsonResultPack.GetInstance(resultString).Msg;
                    return false;
                }
            }
            lInfo = reqErrInfo;
            return false;
        }
        /// <summary>
        /// 获取印章签名信息
        /// </summary>
        public SignCertInfo GetSignCertInfo(string userName, string passoword, string accessToken, string TId, out string lInfo)
        {
            string url = _serviceUrl + "?getSignCertInfo";
            string postData = string.Format("&userName={0}&password={1}&accessToken={2}&TId={3}", EncodeValue(userName), EncodeValue(passoword), accessToken, EncodeValue(TId));
            // The log prefix here is the same text used by GetQRCodeSignInfo. The selector in the
            // URL is what tells the two calls apart in the log.
            LogHelper.WriteLog("获取二维码签名信息Url:" + url + MaskSecrets(postData));
            string resultString, reqErrInfo;
            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(url, postData, out resultString, out reqErrInfo))
            {
                LogHelper.WriteLog("获取二维码签名信息getSignCertInfo:" + resultString);
                lInfo = "";
                if (JsonResultPack.GetInstance(resultString).RetIsOk())
                {
                    try
                    {
                        string interString = JsonResultPack.GetInstance(resultString).Data;
                        SignCertInfo model = JsonResolveTool.Deserialize<SignCertInfo>(interString);
                        return model;
                    }
                    catch
                    {
                        LogHelper.WriteLog(">>>当前进度：服务器返回错误");
                        LogHelper.WriteLog(resultString);
                        lInfo = "服务器返回的数据无法解析";
                        return null;
                    }
                }
                else
                {
                    LogHelper.WriteLog(">>>当前进度：服务器返回错误");
                    LogHelper.WriteLog(resultString);
                    lInfo = JsonResultPack.GetInstance(resultString).Msg;
                    return null;
                }
            }
            else
            {
                lInfo = reqErrInfo;
                return null;
            }
        }



        /// <summary>
        /// Registers one step of a continuous signing run for PId and returns the "TId" value from
        /// the reply's data. A null result can mean a failed request, a non-ok ret, an unparsable
        /// payload or a reply without "TId"; lInfo tells these apart.
        /// </summary>
        public string SetContinueSignInfo(string userName, string passoword, string accessToken, string PId, string hashCode, string sealBelong, string sealImageType, string signUserId, out string lInfo)
        {
            string url = _serviceUrl + "?setContinueSignInfo";
            string postData = string.Format("&userName={0}&password={1}&accessToken={2}&PId={3}&hashCode={4}&sealBelong={5}&sealImageType={6}&signUserId={7}", EncodeValue(userName), EncodeValue(passoword), accessToken, EncodeValue(PId), EncodeValue(hashCode), EncodeValue(sealBelong), EncodeValue(sealImageType), EncodeValue(signUserId));
            LogHelper.WriteLog("setContinueSignInfo:" + url + MaskSecrets(postData));
            string resultString, reqErrInfo;
            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(url, postData, out resultString, out reqErrInfo))
            {
                LogHelper.WriteLog("setContinueSignInfo:" + resultString);
                lInfo = "";
                if (JsonResultPack.GetInstance(resultString).RetIsOk())
                {
                    try
                    {
                        string interString = JsonResultPack.GetInstance(resultString).Data;
                        Dictionary<string, string> resultDic = JsonResolveTool.Deserialize<Dictionary<string, string>>(interString);
                        // On success lInfo carries the server's Msg, not "".
                        lInfo = JsonResultPack.GetInstance(resultString).Msg;

                        if (resultDic.ContainsKey("TId"))
                        {
                            return resultDic["TId"];
                        }
                        // An ok reply without a "TId" key returns null but keeps the server's Msg
                        // in lInfo, so that message is all that separates it from the failure
                        // paths.
                        return null;
                       
                    }
                    catch
                    {
                        LogHelper.WriteLog(">>>当前进度：服务器返回错误");
                        LogHelper.WriteLog(resultString);
                        lInfo = "服务器返回的数据无法解析";
                        return null;
                    }
                }
                else
                {
                    LogHelper.WriteLog(">>>当前进度：服务器返回错误");
                    LogHelper.WriteLog(resultString);
                    lInfo = JsonResultPack.GetInstance(resultString).Msg;
                    return null;
                }
            }
            lInfo = reqErrInfo;
            return null;
        }
        /// <summary>
        /// Ends the continuous signing run for PId. Only the ret flag decides the result: true when
        /// it is ok, and false with the server's Msg or the request error otherwise. The data
        /// section is not read.
        /// </summary>
        public bool SetExitContinueSign(string userName, string passoword, string accessToken, string PId,out string lInfo)
        {
            string url = _serviceUrl + "?setExitContinueSign";
            string postData = string.Format("&userName={0}&password={1}&accessToken={2}&PId={3}", EncodeValue(userName), EncodeValue(passoword), accessToken, EncodeValue(PId));
            LogHelper.WriteLog("setExitContinueSign:" + url + MaskSecrets(postData));
            string resultString, reqErrInfo;
            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(url, postData, out resultString,out reqErrInfo))
            {
                LogHelper.WriteLog("setExitContinueSign:"+ resultString);
                lInfo = "";
                if (JsonResultPack.GetInstance(resultString).RetIsOk())
                {
                    try
                    {
                        return true;
                    }
                    catch
                    {
                        LogHelper.WriteLog(">>>当前进度：服务器返回错误");
                        LogHelper.WriteLog(resultString);
                        lInfo = "服务器返回的数据无法解析";
                        return false;
                    }
                }
                else
                {
                    LogHelper.WriteLog(">>>当前进度：服务器返回错误");
                    LogHelper.WriteLog(resultString);
                    lInfo = JsonResultPack.GetInstance(resultString).Msg;
                    return false;
                }
            }
            else
            {
                lInfo = reqErrInfo;
                return false;
            }
        }

        /// <summary>
        /// 获取结束连续签章启动状态
        /// </summary>
        public bool GetExitContinueSignStutas(string userName, string passoword, string accessToken, string PId, out string lInfo)
        {
            string url = _serviceUrl + "?getExitContinueSignStutas";
            // Uses the same field set as SetExitContinueSign, posted to the status selector
            // instead.
            string postData = string.Format("&userName={0}&password={1}&accessToken={2}&PId={3}", EncodeValue(userName), EncodeValue(passoword), accessToken, EncodeValue(PId));
            LogHelper.WriteLog("getExitContinueSignStutas:" + url + MaskSecrets(postData));
            string resultString, reqErrInfo;
            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(url, postData, out resultString, out reqErrInfo))
            {
                LogHelper.WriteLog("getExitContinueSignStutas:" + resultString);
                lInfo = "";
                if (JsonResultPack.GetInstance(resultString).RetIsOk())
                {
                    try
                    {
                        string interString = JsonResultPack.GetInstance(resultString).Data;
                        Dictionary<string, string> resultDic = JsonResolveTool.Deserialize<Dictionary<string, string>>(interString);
                        lInfo = JsonResultPack.GetInstance(resultString).Msg;
                        // True only for an "exitStutasCode" of exactly "01". With any other value
                        // or a missing key, control leaves the try block without returning and
                        // reaches the shared tail below.
                        if (resultDic.ContainsKey("exitStutasCode")&& resultDic["exitStutasCode"] == "01")
                        {
                            return true;
                        }
                    }
                    catch
                    {
                        LogHelper.WriteLog(">>>当前进度：服务器返回错误");
                        LogHelper.WriteLog(resultString);
                        lInfo = "服务器返回的数据无法解析";
                        return false;
                    }
                }
                else
                {
                    LogHelper.WriteLog(">>>当前进度：服务器返回错误");
                    LogHelper.WriteLog(resultString);
                    lInfo = JsonResultPack.GetInstance(resultString).Msg;
                    return false;
                }
            }
            // Reached both after a transport failure and when an ok reply did not report "01". In
            // the second case the Msg assigned inside the try is overwritten with reqErrInfo from
            // the successful request.
            lInfo = reqErrInfo;
            return false;
        }


        /// <summary>
        /// Submits a signing request that needs no identity check. It returns the "TId" issued by
        /// the service, or null with lInfo set, following the same result rules as
        /// SetContinueSignInfo. isContinueSign is passed through as a string and not interpreted
        /// here.
        /// </summary>
        public string setNoIdentitySignInfo(string  userName,string passoword, string accessToken, string PId,string hashCodestr, string isContinueSign, string sealBelong, string sealImageType, string signUserId ,out string lInfo)
        {
            string url = _serviceUrl + "?setNoIdentitySignInfo";
            // The parameter hashCodestr is posted under the key "hashCodeStr", with a capital S.
            // The key spelling is what the service receives, whatever the parameter is called.
            string postData = string.Format("&userName={0}&password={1}&accessToken={2}&PId={3}&hashCodeStr={4}&isContinueSign={5}&sealBelong={6}&sealImageType={7}&signUserId={8}", EncodeValue(userName), EncodeValue(passoword), accessToken, EncodeValue(PId), EncodeValue(hashCodestr), EncodeValue(isContinueSign), EncodeValue(sealBelong), EncodeValue(sealImageType), EncodeValue(signUserId));
            LogHelper.WriteLog("setNoIdentitySignInfo:" + url + MaskSecrets(postData));
            string resultString, reqErrInfo;
            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(url, postData, out resultString, out reqErrInfo))
            {
                LogHelper.WriteLog("setNoIdentitySignInfo:" + resultString);
                lInfo = "";
                if (JsonResultPack.GetInstance(resultString).RetIsOk())
                {
                    try
                    {
                        string interString = JsonResultPack.GetInstance(resultString).Data;
                        Dictionary<string, string> resultDic = JsonResolveTool.Deserialize<Dictionary<string, string>>(interString);
                        lInfo = JsonResultPack.GetInstance(resultString).Msg;

                        // A missing "TId" on an ok reply yields null while lInfo still holds the
                        // server's Msg.
                        if (resultDic.ContainsKey("TId"))
                        {
                            return resultDic["TId"];
                        }
                        return null;

                    }
                    catch
                    {
                        LogHelper.WriteLog(">>>当前进度：服务器返回错误");
                        LogHelper.WriteLog(resultString);
                        lInfo = "服务器返回的数据无法解析";
                        return null;
                    }
                }
                else
                {
                    LogHelper.WriteLog(">>>当前进度：服务器返回错误");
                    LogHelper.WriteLog(resultString);
                    lInfo = JsonResultPack.GetInstance(resultString).Msg;
                    return null;
                }
            }
            // Only the transport-failure path reaches this point; every branch inside the success
            // block returns on its own.
            lInfo = reqErrInfo;
            return null;
        }
    }
}
