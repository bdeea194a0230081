/*
 * Implements ISweepCodeServiceV7 as a thin HTTP client. Each method picks an endpoint from
 * signToolType, builds query or parameter text, and calls HttpWebRequestV2.RequestString. When
 * that call reports success, the reply is read through the JsonResultPackForZZHL envelope. A true
 * success flag leads to parsing Data into the model type; a false one logs the raw reply and
 * copies Msg into lInfo. When the call itself fails, its error text becomes lInfo and the method
 * returns null, false or UnScaned. The only shared state is the base address in _serviceUrl.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using Comm.Net.HttpWebRequestV2;
using WELRITEC.JsonHelper;
using WELRITEC.SweepCodeServiceV7.Model;
using Comm.Library.Log;
using Newtonsoft.Json;

namespace WELRITEC.SweepCodeServiceV7
{
    public class SweepCodeServiceV7 : ISweepCodeServiceV7
    {
        /// <summary>
        /// Base address that every route is appended to; only SetServiceUrl sets it. If it is still
        /// null, C# string concatenation treats it as empty, so a request would go to the bare
        /// path, such as "/exit/notice".
        /// </summary>
        private string _serviceUrl;

        /// <summary>
        /// Must run before any request. The value is used exactly as given, so a trailing '/'
        /// produces "//" in front of each route.
        /// </summary>
        public void SetServiceUrl(string serviceUrl)
        {
            _serviceUrl = serviceUrl;
        }

        /// <summary>
        /// Percent-encodes a query value with Uri.EscapeDataString and maps null to an empty
        /// string, so a null argument yields "name=" instead of an ArgumentNullException. Example:
        /// "a&amp;b=c" becomes "a%26b%3Dc".
        /// </summary>
        private static string EncodeQueryValue(string value)
        {
            return value == null ? "" : Uri.EscapeDataString(value);
        }

        /// <summary>
        /// 扫码签章-获取二维码原文
        /// </summary>
        public QRCodeInfo GetQRCodeContent(string signToolType,
            string plateformCode, string toolCode, out string lInfo)
        {
            string serviceUrl;
            // Only the exact string "01" selects the first route set; "1", null or any other value
            // falls through to the second.
            if(signToolType == "01")
            {
                serviceUrl = _serviceUrl + "/zzhlBuyerController/getNoIdentitySignatureQRCodeContent";
            }
            else
            {
                serviceUrl = _serviceUrl + "/zz-chapter/signature/endpoint/generate-qr";
            }

            // Values go into the query as given. Example: with base B, tool type "01",
            // platformCode "P1" and toolCode "T1", the request goes to
            // B/zzhlBuyerController/getNoIdentitySignatureQRCodeContent?platformCode=P1&toolCode=T1
            // with an empty parameter string.
            string parameter = string.Format("?platformCode={0}&toolCode={1}", plateformCode, toolCode);
            string url = serviceUrl + parameter;
            
            string str,strError;
            try 
            {
                // A true result only means the HTTP exchange worked. Whether the service accepted
                // the request is decided next by the envelope's success flag.
                if (HttpWebRequestV2.RequestString(url, "", out str, out strError))
                {
                    // lInfo is cleared before the envelope checks, so a successful parse returns
                    // with an empty message.
                    lInfo = "";
                    if (JsonResultPackForZZHL.GetInstance(str).SuccessIsTrue())
                    {
                        try
                        {
                            string Data = JsonResultPackForZZHL.GetInstance(str).Data;
                            // A malformed Data string throws here. The catch below turns it into
                            // the fixed parse-failure message and writes the raw reply to the log.
                            QRCodeInfo qrCodeInfo = JsonResolveTool.Deserialize<QRCodeInfo>(Data);
                            return qrCodeInfo;
                        }
                        catch
                        {
                            LogHelper.WriteLog(">>>当前进度：服务器返回错误");
                            LogHelper.WriteLog(str);
                            lInfo = "服务器返回的数据无法解析";
                            return null;
                        }
                    }
                    else
                    {
                        LogHelper.WriteLog(">>>当前进度：服务器返回错误");
                        LogHelper.WriteLog(str);
                        lInfo = JsonResultPackForZZHL.GetInstance(str).Msg;
                        return null;
                    }
                }
            }
            catch(Exception) 
            {
                // Exceptions from RequestString or the envelope are rethrown unchanged, so this
                // method does not turn them into lInfo.
                throw;
            }
            // Reached only when RequestString returned false; its error text goes back to the
            // caller.
            lInfo = strError;
            return null;
        }

        /// <summary>
        /// Follows the same flow as GetQRCodeContent, except that certSn, toolCode and platformCode
        /// travel in the separate parameter argument of RequestString instead of in the URL.
        /// </summary>
        public QRCodeInfo GetWithdrawQRCodeContent(string signToolType, string certSn, string toolCode, string platformCode, out string lInfo)
        {
            string serviceUrl;
            if (signToolType == "01")
            {
                serviceUrl = _serviceUrl + "/zzhlBuyerController/getWithdrawQRCodenContent";
            }
            else
            {
                serviceUrl = _serviceUrl + "/zz-chapter/withdraw-sign/endpoint/generate-qr";
            }

            // Unlike the '&'-prefixed parameter strings of GetUserInfo and SetExitContinueSign,
            // this one starts directly with certSn=. The values are inserted as given.
            string parameter = string.Format("certSn={0}&toolCode={1}&platformCode={2}", certSn, toolCode, platformCode);
            LogHelper.WriteLog("withdraw-sign-Url:" + serviceUrl + parameter);
            string str, strError;
            try
            {
                if (HttpWebRequestV2.RequestString(serviceUrl, parameter, out str, out strError))
                {
                    lInfo = "";
                    if (JsonResultPackForZZHL.GetInstance(str).SuccessIsTrue())
                    {
                        try
                        {
                            string Data = JsonResultPackForZZHL.GetInstance(str).Data;
                            QRCodeInfo qrCodeInfo = JsonResolveTool.Deserialize<QRCodeInfo>(Data);
                            return qrCodeInfo;
                        }
                        catch
                        {
                            LogHelper.WriteLog(">>>当前进度：服务器返回错误");
                            LogHelper.WriteLog(str);
                            lInfo = "服务器返回的数据无法解析";
                            return null;
                        }
                    }
                    else
                    {
                        LogHelper.WriteLog(">>>当前进度：服务器返回错误");
                        LogHelper.WriteLog(str);
                        lInfo = JsonResultPackForZZHL.GetInstance(str).Msg;
                        return null;
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
            lInfo = strError;
            return null;
        }

        /// <summary>
        /// 扫码签章-查询二维码是否已经被扫描
        /// </summary>
        public IsScanedStatus GetQRCodeIsScaned(string signToolType, string TId, out string lInfo)
        {
            string serviceUrl;
            if (signToolType == "01")
            {
                serviceUrl = _serviceUrl + "/zzhlBuyerController/getQRCodeIsScaned";
            }
            else
            {
                serviceUrl = _serviceUrl + "/zz-qr/qr/endpoint/scan-status";
            }

            // The TId is inserted as given, e.g. ?TId=abc.
            string parameter = string.Format("?TId={0}", TId);
            string url = serviceUrl + parameter;

            string str, strError;
            if (HttpWebRequestV2.RequestString(url, "", out str, out strError))
            {
                lInfo = "";
                if (JsonResultPackForZZHL.GetInstance(str).SuccessIsTrue())
                {
                    try
                    {
                        string Data = JsonResultPackForZZHL.GetInstance(str).Data;
                        // If Data cannot become a Dictionary<string,string>, or comes back null so
                        // that ContainsKey throws, control lands in the catch below, which reports
                        // UnScaned with the parse-failure message.
                        Dictionary<string, string> Dicdata = JsonResolveTool.Deserialize<Dictionary<string, string>>(Data);
                        // Two keys are accepted; isScanned is checked first and wins when both
                        // exist, and only "01" counts as scanned. Example:
                        // {"isScanned":"00","scannedStatus":"01"} gives UnScaned,
                        // {"scannedStatus":"01"} gives IsScaned, and an object with neither key
                        // gives UnScaned.
                        if (Dicdata.ContainsKey("isScanned"))
                        {
                            if (Dicdata["isScanned"] == "01") return IsScanedStatus.IsScaned;
                            else return IsScanedStatus.UnScaned;
                        }
                        else if (Dicdata.ContainsKey("scannedStatus"))
                        {
                            if (Dicdata["scannedStatus"] == "01") return IsScanedStatus.IsScaned;
                            else return IsScanedStatus.UnScaned;
                        }
                        else 
                            return IsScanedStatus.UnScaned;
                    }
                    catch
                    {
                        LogHelper.WriteLog(">>>当前进度：服务器返回错误");
                        LogHelper.WriteLog(str);
                        lInfo = "服务器返回的数据无法解析";
                        return IsScanedStatus.UnScaned;
                    }
                }
                else
                {
                    LogHelper.WriteLog(">>>当前进度：服务器返回错误");
                    LogHelper.WriteLog(str);
                    lInfo = JsonResultPackForZZHL.GetInstance(str).Msg;
                    return IsScanedStatus.UnScaned;
                }
            }

            // Every failure path also returns UnScaned. A caller therefore has to check lInfo to
            // tell an error from a code that has simply not been scanned.
            lInfo = strError;
            return IsScanedStatus.UnScaned;
        }
        /// <summary>
        /// 根据二维码获取用户信息
        /// </summary>
        public UserCertInfo GetUserInfo(string signToolType, string TId, out string lInfo)
        {
            string serviceUrl;
            string parameter = "";
            // The two route sets pass TId differently. "01" puts it in the URL as ?TId=..., while
            // the other sends "&TId=..." as the parameter argument with a bare URL, so parameter
            // stays empty for "01".
            if (signToolType == "01")
            {
                serviceUrl = _serviceUrl + "/zzhlBuyerController/getSignUserCertInfo";
                serviceUrl += string.Format("?TId={0}", TId);
            }
            else
            {
                serviceUrl = _serviceUrl + "/zz-login/login/endpoint/get-user-info";
                parameter = string.Format("&TId={0}",TId);
            }

            
            string str, strError;
            if (HttpWebRequestV2.RequestString(serviceUrl, parameter, out str,out strError))
            {
                lInfo = "";
                if (JsonResultPackForZZHL.GetInstance(str).SuccessIsTrue())
                {
                    try
                    {
                        string Data = JsonResultPackForZZHL.GetInstance(str).Data;
                        UserCertInfo user = JsonResolveTool.Deserialize<UserCertInfo>(Data);
                        // A user object with an empty PubCert is discarded: null comes back with
                        // lInfo still empty. The envelope and parse failures, by contrast, set
                        // lInfo.
                        if (user != null && !string.IsNullOrEmpty(user.PubCert))
                        {
                            return user;
                        }
                        return null;
                    }
                    catch
                    {
                        LogHelper.WriteLog(">>>当前进度：服务器返回错误");
                        LogHelper.WriteLog(str);
                        lInfo = "服务器返回的数据无法解析";
                        return null;
                    }
                }
                else
                {
                    LogHelper.WriteLog(">>>当前进度：服务器返回错误");
                    LogHelper.WriteLog(str);
                    lInfo = JsonResultPackForZZHL.GetInstance(str).Msg;
                    return null;
                }

            }

            lInfo = strError;
            return null;
        }
        /// <summary>
        /// 获取印章图片列表
        /// </summary>
        public List<SignImage> GetSignaturePicListInfo(string signToolType, string accessToken, string platformCode,
            string toolCode, string personalTransactionCode, string unifiedTransactionCode, string certBelongType,
            string loginUserType, string TId, string PId, out string lInfo)
        {
            string serviceUrl;
            string parameter = "";
            if (signToolType == "01")
            {
                serviceUrl = _serviceUrl + "/zzhlBuyerController/getSealImageListInfo";
                // Values are URL encoded, so characters such as '&' or '=' in a token or code
                // keep their meaning in the query.
                serviceUrl += string.Format("?accessToken={0}&platformCode={1}&personalTransactionCode={2}&unifiedTransactionCode={3}&certBelongType={4}&TId={5}&PId={6}&loginUserType={7}",
               EncodeQueryValue(accessToken), EncodeQueryValue(platformCode), EncodeQueryValue(personalTransactionCode), EncodeQueryValue(unifiedTransactionCode), EncodeQueryValue(certBelongType), EncodeQueryValue(TId), EncodeQueryValue(PId), EncodeQueryValue(loginUserType));
            }
            else
            {
                serviceUrl = _serviceUrl + "/zz-chapter/signature/endpoint/get-seal-img";
                // This route's parameter string starts with '&' and goes in the separate parameter
                // argument, with the route URL left bare.
                parameter = string.Format("&accessToken={0}&platformCode={1}&personalTransactionCode={2}&unifiedTransactionCode={3}&certBelongType={4}&TId={5}&PId={6}&loginUserType={7}",
                accessToken, platformCode, personalTransactionCode, unifiedTransactionCode, certBelongType, TId, PId, loginUserType);
            }
            
            lInfo = "";
            string str;
            // lInfo is passed straight to RequestString as its error output. After a successful
            // exchange it holds whatever that call wrote there; after a failed one it holds the
            // transport error and the method returns null.
            if (HttpWebRequestV2.RequestString(serviceUrl, parameter, out str, out lInfo))
            {
                if (JsonResultPackForZZHL.GetInstance(str).SuccessIsTrue())
                {
                    List<SignImage> spiclist = null;
                    string Data = JsonResultPackForZZHL.GetInstance(str).Data;
                    // A null Data yields a null list even on success. There is no catch here, so a
                    // Data string that does not deserialize to List<SignImage> throws to the
                    // caller.
                    if (Data != null)
                        spiclist = JsonResolveTool.Deserialize<List<SignImage>>(Data);
                    return spiclist;
                }
                else
                {
                    lInfo = JsonResultPackForZZHL.GetInstance(str).Msg;
                    LogHelper.WriteLog("获取要签章的图片信息失败" + lInfo);
                    return null;
                }
            }
            return null;
        }
        /// <summary>
        /// 协同签名-计算要签章的原文并上传给App
        /// </summary>
        /// <returns>是否需要继续签章："01"-是，"02"-否</returns>
        public string SetHashToApp(string signToolType, string PId, string accessToken, string sealId,string sealImageType,
            string loginUserType ,string unifiedTransactionCode, string personalTransactionCode,
            string platformCode, string toolCode,
            List<hashCodeInfo> hashCodestr, string signContinued,out string lInfo)
        {
            string serviceUrl;
            if (signToolType == "01")
            {
                serviceUrl = _serviceUrl + "/zzhlBuyerController/setSignHashListToAppService";
            }
            else
            {
                serviceUrl = _serviceUrl + "/zz-chapter/signature/endpoint/hash-to-app";
            }
            
            string parameter;

            HashToAppParameter parameterbody = new HashToAppParameter();
            parameterbody.PId = PId;
            parameterbody.AccessToken = accessToken;
            parameterbody.SealId = sealId;
            parameterbody.SealImageType = sealImageType;
            parameterbody.LoginUserType = loginUserType;
            parameterbody.UnifiedTransactionCode = unifiedTransactionCode;
            parameterbody.PersonalTransactionCode = personalTransactionCode;
            parameterbody.PlatformCode = platformCode;
            parameterbody.ToolCode = toolCode;
            parameterbody.SignContinued = signContinued;
            parameterbody.HashCodeList  = new List<hashCodeInfo>();
            // hashCodestr becomes HashCodeList as given, so a null argument is serialized as
            // "hashCodeList":null.
            parameterbody.HashCodeList = hashCodestr;
            string hashstr = JsonConvert.SerializeObject(parameterbody);
            // The body goes out as the parameter argument in the form
            // json:{"PId":"p","sealId":"s",...,"hashCodeList":[...]}.
            parameter = "json:"+ hashstr;

            string str, strError;
            if (HttpWebRequestV2.RequestString(serviceUrl, parameter, out str, out strError))
            {
                lInfo = "";
                if (JsonResultPackForZZHL.GetInstance(str).SuccessIsTrue())
                {
                    try
                    {
                        string Data = JsonResultPackForZZHL.GetInstance(str).Data;
                        // On success the method returns Data as text and, unlike the other
                        // methods, also sets lInfo to the envelope's Msg, so lInfo can be
                        // non-empty on success. Per the interface, Data "01" means signing
                        // continues and "02" means it stops.
                        lInfo = JsonResultPackForZZHL.GetInstance(str).Msg;
                        return Data;
                    }
                    catch
                    {
                        LogHelper.WriteLog(">>>当前进度：服务器返回错误");
                        LogHelper.WriteLog(str);
                        lInfo = "服务器返回的数据无法解析";
                        return null;
                    }
                }
                else
                {
                    LogHelper.WriteLog(">>>当前进度：服务器返回错误");
                    LogHelper.WriteLog(str);
                    lInfo = JsonResultPackForZZHL.GetInstance(str).Msg;
                    return null;
                }
            }
            else
            {
                lInfo = strError;
                return null;
            }

        }
        /// <summary>
        /// 扫码签章-获取App返回的签名值
        /// </summary>
        public QRCodeSignInfo GetQRCodeSignInfo(string signToolType, string TId, out string lInfo)
        {
            string serviceUrl;
            if (signToolType == "01")
            {
                serviceUrl = _serviceUrl + "/zzhlBuyerController/getSignatureValue";
            }
            else
            {
                serviceUrl = _serviceUrl + "/zz-sign/sign/endpoint/get-ext";
            }

            string parameter = string.Format("?TId={0}", TId);
            string url = serviceUrl + parameter;

            string str, strError;
            if (HttpWebRequestV2.RequestString(url, "", out str, out strError))
            {
                lInfo = "";
                if (JsonResultPackForZZHL.GetInstance(str).SuccessIsTrue())
                {
                    try
                    {
                        string Data = JsonResultPackForZZHL.GetInstance(str).Data;
                        // An empty Data under a success flag returns null with lInfo empty. This
                        // is the same result as a reply that carries neither signature field.
                        if (string.IsNullOrEmpty(Data))
                            return null;
                        QRCodeSignInfo signInfo = JsonResolveTool.Deserialize<QRCodeSignInfo>(Data);
                        if (signInfo == null)
                            return null;
                        // The list form is checked before the single value, so when both are
                        // present the list is parsed and SignatureValue is returned alongside it
                        // untouched. JsonConvert parses the list string, and a bad string throws
                        // into the catch below.
                        if (!string.IsNullOrEmpty(signInfo.SignatureValueListStr))
                        {//获取App签名弹窗
                            signInfo.SignatureValueList = JsonConvert.DeserializeObject<List<hashCodeInfo>>(signInfo.SignatureValueListStr);
                            return signInfo;
                        }else if (!string.IsNullOrEmpty(signInfo.SignatureValue))
                        {//获取扫码签名弹窗 
                            return signInfo;
                        }
                        else
                            return null;
                    }
                    catch
                    {
                        LogHelper.WriteLog(">>>当前进度：服务器返回错误");
                        LogHelper.WriteLog(str);
                        lInfo = "服务器返回的数据无法解析";
                        return null;
                    }
                }
                else
                {
                    LogHelper.WriteLog(">>>当前进度：服务器没有返回签名值");
                    LogHelper.WriteLog(str);
                    lInfo = JsonResultPackForZZHL.GetInstance(str).Msg;
                    return null;
                }
            }

            lInfo = strError;
            return null;
        }
        /// <summary>
        /// 中断协同签章
        /// </summary>
        public bool SetExitContinueSign(string signToolType, string accessToken, string platformCode, string TId, string PId, out string lInfo)
        {
            string serviceUrl;
            if (signToolType == "01")
            {
                serviceUrl = _serviceUrl + "/zzhlBuyerController/exitContinuitySign";
            }
            else
            {
                serviceUrl = _serviceUrl + "/exit/notice";
            }
            // The four values travel in the parameter argument as an '&'-prefixed string, e.g.
            // &accessToken=A&platformCode=P&TId=T&PId=I, with the route URL left bare.
            string parameter = string.Format("&accessToken={0}&platformCode={1}&TId={2}&PId={3}",
                accessToken, platformCode, TId, PId);
            
            string str, strError;
            if (HttpWebRequestV2.RequestString(serviceUrl, parameter, out str, out strError))
            {
                lInfo = "";
                // The result depends only on the envelope's flag; Data is not read, so true means
                // the service accepted the exit notice.
                if (JsonResultPackForZZHL.GetInstance(str).SuccessIsTrue())
                {
                    try
                    {
                        return true;
                    }
                    catch
                    {
                        LogHelper.WriteLog(">>>当前进度：服务器返回错误");
                        LogHelper.WriteLog(str);
                        lInfo = "服务器返回的数据无法解析";
                        return false;
                    }
                }
                else
                {
                    LogHelper.WriteLog(">>>当前进度：服务器返回错误");
                    LogHelper.WriteLog(str);
                    lInfo = JsonResultPackForZZHL.GetInstance(str).Msg;
                    return false;
                }
            }

            lInfo = strError;
            return false;
        }

        /// <summary>
        /// 获取App端确认中断协同签章
        /// </summary>
        public bool GetExitSignStutas(string signToolType, string TId, string PId, out string lInfo)
        {
            string serviceUrl;
            if (signToolType == "01")
            {
                serviceUrl = _serviceUrl + "/zzhlBuyerController/getExitContinuitySignByApp";
            }
            else
            {
                serviceUrl = _serviceUrl + "/exit/get-app-status";
            }

            // Both values go into the URL query, e.g. ?TId=T&PId=I.
            string parameter = string.Format("?TId={0}&PId={1}", TId, PId);
            
            string str, strError;
            string url = serviceUrl + parameter;
            if (HttpWebRequestV2.RequestString(url, "", out str, out strError))
            {
                lInfo = "";
                if (JsonResultPackForZZHL.GetInstance(str).SuccessIsTrue())
                {
                    try
                    {
                        string Data = JsonResultPackForZZHL.GetInstance(str).Data;
                        // Empty Data and a null ExitInfo both return false with lInfo empty.
                        if (!string.IsNullOrEmpty(Data))
                        {
                            ExitInfo exitInfo = JsonResolveTool.Deserialize<ExitInfo>(Data);
                            if (exitInfo != null)
                            {
                                // The two route sets use different fields. For "01", a non-empty
                                // ExitReason returns true; for any other tool type, a non-empty
                                // Msg does. Exit and ExitType are not read. Example:
                                // {"exitReason":"cancel"} gives true for "01" but false for "02"
                                // unless msg is also set.
                                if (signToolType == "01")
                                {
                                    if (!string.IsNullOrEmpty(exitInfo.ExitReason))
                                    {
                                        return true;
                                    }
                                    return false;
                                }
                                else
                                {
                                    if (!string.IsNullOrEmpty(exitInfo.Msg))
                                    {
                                        return true;
                                    }
                                    return false;
                                }
                                
                            }
                            else
                                return false;
                        }
                        else
                            return false;
                    }
                    catch
                    {
                        LogHelper.WriteLog(">>>当前进度：服务器返回错误");
                        LogHelper.WriteLog(str);
                        lInfo = "服务器返回的数据无法解析";
                        return false;
                    }
                }
                else
                {
                    LogHelper.WriteLog(">>>当前进度：服务器返回错误");
                    LogHelper.WriteLog(str);
                    lInfo = JsonResultPackForZZHL.GetInstance(str).Msg;
                    return false;
                }
            }

            // Every failure also returns false, so false alone does not separate an error from a
            // reply without an exit signal; lInfo has to be checked.
            lInfo = strError;
            return false;
        }

    }
}
