/*
 * Client for the sweep-code signing web service. Each method appends an endpoint name to the base
 * URL given to SetServiceUrl, posts form fields through HttpWebRequestV2.RequestString, and
 * unwraps the reply with JsonResultPack: RetIsOk decides whether Data is used, and Msg becomes the
 * error text. Results come back as return values, and status text goes out through lInfo, which on
 * success is either empty or the service Msg. TId from GetQRCodeContent feeds the per-code
 * queries, and PId feeds the batch and continuous-signing calls. Transport and service errors are
 * turned into null, false, UnScaned or AuthenticationStatusFail rather than thrown.
 */
using System.Collections.Generic;
using WELRITEC.SweepCodeServiceV4.Model;
using Comm.Net.HttpWebRequestV2;
using WELRITEC.JsonHelper;
using Comm.Library.Log;
using Newtonsoft.Json;

namespace WELRITEC.SweepCodeServiceV4
{
    public class SweepCodeServiceV4 : ISweepCodeServiceV4
    {
        /// <summary>
        /// The one piece of shared state. Every request URL is this value followed directly by an
        /// endpoint name, so it has to be set before the first call.
        /// </summary>
        private string _serviceUrl;

        /// <summary>
        /// No separator is added, so the base must already end with "/" (base ".../api/" plus
        /// "getQRCodeContent" gives ".../api/getQRCodeContent"). If the base is null, C#
        /// concatenation leaves only the bare endpoint name.
        /// </summary>
        public void SetServiceUrl(string serviceUrl)
        {
            _serviceUrl = serviceUrl;
        }

        public QRCodeInfo GetQRCodeContent(string userName, string passoword, string accessToken, string QRCodeType, string orgCode, out string lInfo, string sealBelong = "", string hashCodeSign = "", string messageSign = "", string signUserId = "", string certSn = "", string sealImageType = "")
        {
            string url = _serviceUrl + "getQRCodeContent";
            // The body starts with "&" and the values are inserted unencoded, so callers have to
            // pass values without "&" or "=". Optional parameters left at their defaults are still
            // sent, as empty fields, and orgCode goes last even though it is the fifth parameter.
            string postData = string.Format("&userName={0}&password={1}&accessToken={2}&QRCodeType={3}&sealBelong={4}&hashCodeSign={5}&messageSign={6}&signUserId={7}&certSn={8}&sealImageType={9}&orgCode={10}",
                                           userName, passoword, accessToken, QRCodeType, sealBelong, hashCodeSign, messageSign, signUserId, certSn, sealImageType,orgCode);
            LogHelper.WriteLog("获取二维码数据Url:" + url);
            string retData;
            string strError;
            // A false result from RequestString means the request itself failed; strError is then
            // passed out as lInfo and null is returned.
            if (HttpWebRequestV2.RequestString(url, postData, out retData,out strError))
            {
                LogHelper.WriteLog("获取二维码数据getQRCodeContent:" + retData);

                lInfo = "";
                // The service's own failure indicator is checked before Data is touched. On
                // failure, the service's Msg rather than a local message reaches the caller.
                if ( JsonResultPack.GetInstance(retData).RetIsOk() )
                {
                    try
                    {
                        string strData2 = JsonResultPack.GetInstance(retData).Data;
                        // A Data value that does not deserialize lands in the catch below, which
                        // returns null with a fixed "cannot parse" message in lInfo.
                        QRCodeInfo info2 = JsonResolveTool.Deserialize<QRCodeInfo>(strData2);
                        return info2;
                    }
                    catch
                    {
                        LogHelper.WriteLog(">>>" + "当前进度：" + "服务器返回错误");
                        LogHelper.WriteLog(retData);
                        lInfo = "服务器返回的数据无法解析";
                        return null;
                    }
                }
                else
                {
                    LogHelper.WriteLog(">>>" + "当前进度：" + "服务器返回错误");
                    LogHelper.WriteLog(retData);
                    lInfo = JsonResultPack.GetInstance(retData).Msg;
                    return null;
                }
            }
            else
            {
                lInfo = strError;
                return null;
            }
        }

        public IsScanedStatus GetQRCodeIsScaned(string TId, string QRCodeType, out string lInfo)
        {
            string url = _serviceUrl + "getQRCodeIsScaned";
            // This endpoint is called without user name, password or token. Because those are
            // absent, the whole query can be logged together with the URL.
            string postData = string.Format("&TId={0}&QRCodeType={1}", TId, QRCodeType);
            LogHelper.WriteLog("获取二维码扫码状态Url:" + url+postData);
            string retData;
            string strError;
            if (HttpWebRequestV2.RequestString(url, postData, out retData,out strError))
            {
                LogHelper.WriteLog("获取二维码扫码状态getQRCodeIsScaned:" + retData);

                lInfo = "";
                if (JsonResultPack.GetInstance(retData).RetIsOk())
                {
                    try
                    {
                        string strData2 = JsonResultPack.GetInstance(retData).Data;
                        // The exact string "01" counts as scanned; "00", null or any other value
                        // reads as not scanned yet. Since errors also return UnScaned, callers
                        // that poll must check lInfo to tell "keep waiting" apart from a failure.
                        if (strData2 == "01")
                            return IsScanedStatus.IsScaned;
                        return IsScanedStatus.UnScaned;
                    }
                    catch
                    {
                        LogHelper.WriteLog(">>>" + "当前进度：" + "服务器返回错误");
                        LogHelper.WriteLog(retData);
                        lInfo = "服务器返回的数据无法解析";
                        return IsScanedStatus.UnScaned;
                    }
                }
                else
                {
                    LogHelper.WriteLog(">>>" + "当前进度：" + "服务器返回错误");
                    LogHelper.WriteLog(retData);
                    lInfo = JsonResultPack.GetInstance(retData).Msg;
                    return IsScanedStatus.UnScaned;
                }
            }
            else
            {
                lInfo = strError;
                return IsScanedStatus.UnScaned;
            }
        }

        public QRCodeSignInfo GetQRCodeSignInfo(string userName, string passoword, string accessToken, string TId, out string lInfo)
        {
            string url = _serviceUrl + "getQRCodeSignInfo";
            string postData = string.Format("&userName={0}&password={1}&accessToken={2}&TId={3}",
                                           userName, passoword, accessToken, TId);
            LogHelper.WriteLog("获取二维码签名信息Url:" + url);
            string retData;
            string strError;
            if (HttpWebRequestV2.RequestString(url, postData, out retData,out strError))
            {
                LogHelper.WriteLog("获取二维码签名信息getQRCodeSignInfo:" + retData);

                lInfo = "";
                if (JsonResultPack.GetInstance(retData).RetIsOk())
                {
                    try
                    {
                        string strData2 = JsonResultPack.GetInstance(retData).Data;
                        QRCodeSignInfo info2 = JsonResolveTool.Deserialize<QRCodeSignInfo>(strData2);

                        // A batch result takes priority. When signatureValueList is non-empty it
                        // is parsed with JsonConvert into SignatureValueList, and SignatureValue
                        // is then not checked.
                        if (!string.IsNullOrEmpty(info2.SignatureValueListStr))
                        {
                            info2.SignatureValueList = JsonConvert.DeserializeObject<List<hashCodeInfo>>(info2.SignatureValueListStr);
                            return info2;
                        }
                        else if (!string.IsNullOrEmpty(info2.SignatureValue))
                        {

                          
                            return info2;
                        }
                        
                        // Neither field holds a value yet. This returns null with lInfo still
                        // empty, unlike the error paths, which always set lInfo. A null info2
                        // throws on the check above instead and ends in the catch.
                        return null;
                    }
                    catch
                    {
                        LogHelper.WriteLog(">>>" + "当前进度：" + "服务器返回错误");
                        LogHelper.WriteLog(retData);
                        lInfo = "服务器返回的数据无法解析";
                        return null;
                    }
                }
                else
                {
                    LogHelper.WriteLog(">>>" + "当前进度：" + "服务器返回错误");
                    LogHelper.WriteLog(retData);
                    lInfo = JsonResultPack.GetInstance(retData).Msg;
                    return null;
                }

            }
            else
            {
                lInfo = strError;
                return null;
            }
        }

        public AuthenticationStatus GetAuthenticationStatus(string userName, string passoword, string accessToken, string TId, out string lInfo)
        {
            string url = _serviceUrl + "getAuthenticationStatus";
            string postData = string.Format("&userName={0}&password={1}&accessToken={2}&TId={3}",
                                           userName, passoword, accessToken, TId);
            LogHelper.WriteLog("获取身份认证状态getAuthenticationStatusUrl:" + url);
            string retData;
            string strError;
            if (HttpWebRequestV2.RequestString(url, postData, out retData,out strError))
            {
                LogHelper.WriteLog("获取getAuthenticationStatus:" + retData);

                lInfo = "";

                if (JsonResultPack.GetInstance(retData).RetIsOk())
                {
                    string strData2 = JsonResultPack.GetInstance(retData).Data;

                    // Unlike the sibling methods, this parse has no try block around it, so a
                    // malformed Data value raises an exception to the caller instead of returning
                    // Fail.
                    Dictionary<string,string> dic = JsonResolveTool.Deserialize<Dictionary<string, string>>(strData2);
                    // The service Msg is exposed even on success, so lInfo is not necessarily
                    // empty here.
                    lInfo = JsonResultPack.GetInstance(retData).Msg;
                    // Without this key, AuthenticationStatusFail is returned with the service
                    // message in lInfo.
                    if (dic.ContainsKey("authenticationStatusCode"))
                    {
                        string info2 = dic["authenticationStatusCode"];
                        if (info2 == "00")
                        {
                            return AuthenticationStatus.UnAuthenticationStatus;
                        }
                        else if (info2 == "01")
                        {
                            return AuthenticationStatus.AuthenticationStatusSuccess;
                        }

                        return AuthenticationStatus.AuthenticationStatusFail;
                        
                    }
                    return AuthenticationStatus.AuthenticationStatusFail;
                }
                else
                {
                   LogHelper.WriteLog(">>>" + "当前进度：" + "服务器返回错误");
                   LogHelper.WriteLog(retData);
                   lInfo = JsonResultPack.GetInstance(retData).Msg;
                   return AuthenticationStatus.AuthenticationStatusFail;
                    
                }
            }
            lInfo = strError;
            return AuthenticationStatus.AuthenticationStatusFail;
        }

        public List<SignImage> GetSignaturePicListInfo(string userName, string password, string accessToken, string TId, string PId, out string lInfo, string signUserId = "")
        {

            // Default form for the batch-wide seal image list, keyed by PId.
            string postData = string.Format("&userName={0}&accessToken={1}&password={2}&TId={3}&PId={4}",
                                                userName, accessToken, password,TId,PId);
            string getSealFun = "getSealImageListInfo";
            // A non-empty signUserId switches to the per-user endpoint and rebuilds the form with
            // signUserId in place of PId.
            if (!string.IsNullOrEmpty(signUserId))
            {
                getSealFun = "getSignUserSealImageList";
                postData = string.Format("&userName={0}&accessToken={1}&password={2}&signUserId={3}&TId={4}",
                                                userName, accessToken, password, signUserId, TId);
            }

            string url = this._serviceUrl + getSealFun;

            // lInfo is also the error out-parameter of RequestString, so a transport error is
            // written into it directly and the method returns null.
            lInfo = "";

            string strData;
            LogHelper.WriteLog("获取要签章的图片列表信息:" + url);
            if (HttpWebRequestV2.RequestString(url, postData, out strData, out lInfo))
            {
                LogHelper.WriteLog("获取要签章的图片信息完成解析数据:" + strData);
                if (JsonResultPack.GetInstance(strData).RetIsOk())
                {
                    List<SignImage> retList = null;

                    string sealInfo = JsonResultPack.GetInstance(strData).Data;
                    // RetIsOk with a null Data returns null rather than an empty list, so callers
                    // have to handle null on success as well.
                    if (sealInfo != null)
                        retList = JsonResolveTool.Deserialize<List<SignImage>>(sealInfo);
                    return retList;
                }
                else
                {
                    // The service's failure message is kept in lInfo, and control falls through to
                    // the final return null.
                    lInfo = JsonResultPack.GetInstance(strData).Msg;
                    LogHelper.WriteLog("获取要签章的图片信息失败"+lInfo);
                }
            }
            else
                return null;
            return null;
        }

        public bool GetSignUserIdentityInfo(string userName, string passoword, string accessToken,  string TId, out string signUserId, out string personName,out string lInfo)
        {
            string url = _serviceUrl + "getSignUserIdentityInfo";
            string postData = string.Format("&userName={0}&password={1}&accessToken={2}&TId={3}",
                                           userName, passoword, accessToken, TId);
            LogHelper.WriteLog("获取身份认证状态getSignUserIdentityInfo:" + url);
            // Both outputs are cleared before any request, so every false return leaves them as
            // empty strings.
            signUserId = "";
            personName = "";
            string retData;
            string strError;
            if (HttpWebRequestV2.RequestString(url, postData, out retData, out strError))
            {
                LogHelper.WriteLog("获取getSignUserIdentityInfo:" + retData);

                lInfo = "";

                if (JsonResultPack.GetInstance(retData).RetIsOk())
                {
                    try
                    {
                        string strData2 = JsonResultPack.GetInstance(retData).Data;

                        Dictionary<string, string> dic = JsonResolveTool.Deserialize<Dictionary<string, string>>(strData2);
                        lInfo = JsonResultPack.GetInstance(retData).Msg;
                        // True only when both keys are present. A reply holding just one of them
                        // is treated as incomplete, and the Msg copied above is replaced by a
                        // fixed message.
                        if (dic.ContainsKey("signUserId") && dic.ContainsKey("personName"))
                        {
                            signUserId = dic["signUserId"];
                            personName = dic["personName"];
                            return true;
                        }
                        lInfo = "获取扫码人信息数据不正确！";
                        return false;
                    }
                    catch
                    {
                        LogHelper.WriteLog(">>>" + "当前进度：" + "服务器返回错误");
                        LogHelper.WriteLog(retData);
                        lInfo = "服务器返回的数据无法解析";
                        return false;
                    }
                }
                else
                {
                    LogHelper.WriteLog(">>>" + "当前进度：" + "服务器返回错误");
                    LogHelper.WriteLog(retData);
                    lInfo = JsonResultPack.GetInstance(retData).Msg;
                    return false;
                }
            }
            lInfo = strError;
            return false;
        }

        public SignCertInfo GetSignCertInfo(string userName, string passoword, string accessToken, string TId, out string lInfo)
        { 
            string url = _serviceUrl + "getSignCertInfo";
            string postData = string.Format("&userName={0}&password={1}&accessToken={2}&TId={3}",
                                           userName, passoword, accessToken, TId);
            LogHelper.WriteLog("获取二维码签名信息Url:" + url);
            string retData;
            string strError;
            if (HttpWebRequestV2.RequestString(url, postData, out retData, out strError))
            {
                LogHelper.WriteLog("获取二维码签名信息getSignCertInfo:" + retData);

                lInfo = "";
                if (JsonResultPack.GetInstance(retData).RetIsOk())
                {
                    try
                    {
                        string strData2 = JsonResultPack.GetInstance(retData).Data;
                        SignCertInfo info2 = JsonResolveTool.Deserialize<SignCertInfo>(strData2);

                        // A reply without a signing public certificate is treated as "not
                        // available": null is returned with lInfo empty, which keeps it distinct
                        // from the error paths.
                        if (info2 != null && !string.IsNullOrEmpty(info2.SignPubCert))
                        {
                            return info2;
                        }
                        return null;
                    }
                    catch
                    {
                        LogHelper.WriteLog(">>>" + "当前进度：" + "服务器返回错误");
                        LogHelper.WriteLog(retData);
                        lInfo = "服务器返回的数据无法解析";
                        return null;
                    }
                }
                else
                {
                    LogHelper.WriteLog(">>>" + "当前进度：" + "服务器返回错误");
                    LogHelper.WriteLog(retData);
                    lInfo = JsonResultPack.GetInstance(retData).Msg;
                    return null;
                }

            }
            else
            {
                lInfo = strError;
                return null;
            }

        }




        public string SetContinueSignInfo(string userName, string passoword, string accessToken, string PId, string hashCode, string sealBelong, string sealImageType, string signUserId, out string lInfo)
        {
            string url = _serviceUrl + "setContinueSignInfo";
            // hashCode carries the digest for the next code in the PId batch. The TId returned
            // from the reply identifies the newly issued code.
            string postData = string.Format("&userName={0}&password={1}&accessToken={2}&PId={3}&hashCode={4}&sealBelong={5}&sealImageType={6}&signUserId={7}",
                                           userName, passoword, accessToken, PId, hashCode, sealBelong, sealImageType, signUserId);
            LogHelper.WriteLog("setContinueSignInfo:" + url);
            string retData;
            string strError;
            if (HttpWebRequestV2.RequestString(url, postData, out retData, out strError))
            {
                LogHelper.WriteLog("setContinueSignInfo:" + retData);

                lInfo = "";
                if (JsonResultPack.GetInstance(retData).RetIsOk())
                {
                    try
                    {
                        string strData2 = JsonResultPack.GetInstance(retData).Data;
                        Dictionary<string, string > dic = JsonResolveTool.Deserialize<Dictionary<string, string >>(strData2);
                        lInfo = JsonResultPack.GetInstance(retData).Msg;
                        // When the reply has no TId key, control leaves the try and reaches the
                        // shared tail, which overwrites lInfo with strError and returns null.
                        if (dic.ContainsKey("TId") )
                        {
                            return dic["TId"];
                        }
                    }
                    catch
                    {
                        LogHelper.WriteLog(">>>" + "当前进度：" + "服务器返回错误");
                        LogHelper.WriteLog(retData);
                        lInfo = "服务器返回的数据无法解析";
                        return null;
                    }
                }
                else
                {
                    LogHelper.WriteLog(">>>" + "当前进度：" + "服务器返回错误");
                    LogHelper.WriteLog(retData);
                    lInfo = JsonResultPack.GetInstance(retData).Msg;
                    return null;
                }

            }
            lInfo = strError;
            return null;

        }

        public bool SetExitContinueSign(string userName, string passoword, string accessToken, string PId, out string lInfo)
        {
            string url = _serviceUrl + "setExitContinueSign";
            string postData = string.Format("&userName={0}&password={1}&accessToken={2}&PId={3}",
                                           userName, passoword, accessToken, PId);
            LogHelper.WriteLog("setExitContinueSign:" + url);
            string retData;
            string strError;
            if (HttpWebRequestV2.RequestString(url, postData, out retData, out strError))
            {
                LogHelper.WriteLog("setExitContinueSign:" + retData);

                lInfo = "";
                // Success is judged only by the service's result flag; Data is not read.
                if (JsonResultPack.GetInstance(retData).RetIsOk())
                {
                    try
                    {
                      
                        return true;
                    }
                    catch
                    {
                        LogHelper.WriteLog(">>>" + "当前进度：" + "服务器返回错误");
                        LogHelper.WriteLog(retData);
                        lInfo = "服务器返回的数据无法解析";
                        return false;
                    }
                }
                else
                {
                    LogHelper.WriteLog(">>>" + "当前进度：" + "服务器返回错误");
                    LogHelper.WriteLog(retData);
                    lInfo = JsonResultPack.GetInstance(retData).Msg;
                    return false;
                }

            }
            else
            {
                lInfo = strError;
                return false;
            }
        }

        public bool GetExitContinueSignStutas(string userName, string passoword, string accessToken, string PId, out string lInfo)
        {
            string url = _serviceUrl + "getExitContinueSignStutas";
            string postData = string.Format("&userName={0}&password={1}&accessToken={2}&PId={3}",
                                           userName, passoword, accessToken, PId);
            LogHelper.WriteLog("getExitContinueSignStutas:" + url);
            string retData;
            string strError;
            if (HttpWebRequestV2.RequestString(url, postData, out retData, out strError))
            {
                LogHelper.WriteLog("getExitContinueSignStutas:" + retData);

                lInfo = "";
                if (JsonResultPack.GetInstance(retData).RetIsOk())
                {
                    try
                    {
                        string strData2 = JsonResultPack.GetInstance(retData).Data;
                        // Only "01" reports that the exit has completed. Any other Data falls
                        // through to the tail, which returns false with lInfo set to strError.
                        if (strData2 == "01")
                        {
                            return true;
                        }
                    }
                    catch
                    {
                        LogHelper.WriteLog(">>>" + "当前进度：" + "服务器返回错误");
                        LogHelper.WriteLog(retData);
                        lInfo = "服务器返回的数据无法解析";
                        return false;
                    }
                }
                else
                {
                    LogHelper.WriteLog(">>>" + "当前进度：" + "服务器返回错误");
                    LogHelper.WriteLog(retData);
                    lInfo = JsonResultPack.GetInstance(retData).Msg;
                    return false;
                }

            }
            lInfo = strError;
            return false;
        }

        public string setNoIdentitySignInfo(string userName, string passoword, string accessToken, string PId, string hashCodestr, string isContinueSign, string sealBelong, string sealImageType, string signUserId, out string lInfo)
        {
            string url = _serviceUrl + "setNoIdentitySignInfo";
            // The wire field is hashCodeStr (capital S) even though the parameter is hashCodestr;
            // isContinueSign is passed through as given.
            string postData = string.Format("&userName={0}&password={1}&accessToken={2}&PId={3}&hashCodeStr={4}&isContinueSign={5}&sealBelong={6}&sealImageType={7}&signUserId={8}",
                                           userName, passoword, accessToken, PId, hashCodestr, isContinueSign, sealBelong, sealImageType, signUserId);
            LogHelper.WriteLog("setNoIdentitySignInfo:" + url);
            string retData;
            string strError;
            if (HttpWebRequestV2.RequestString(url, postData, out retData, out strError))
            {
                LogHelper.WriteLog("setNoIdentitySignInfo:" + retData);

                lInfo = "";
                if (JsonResultPack.GetInstance(retData).RetIsOk())
                {
                    try
                    {
                        // Data is returned as raw text without parsing, so the caller interprets
                        // it; it can be null or empty even when RetIsOk is true.
                        string strData2 = JsonResultPack.GetInstance(retData).Data;
                        return strData2;
                    }
                    catch
                    {
                        LogHelper.WriteLog(">>>" + "当前进度：" + "服务器返回错误");
                        LogHelper.WriteLog(retData);
                        lInfo = "服务器返回的数据无法解析";
                        return null;
                    }
                }
                else
                {
                    LogHelper.WriteLog(">>>" + "当前进度：" + "服务器返回错误");
                    LogHelper.WriteLog(retData);
                    lInfo = JsonResultPack.GetInstance(retData).Msg;
                    return null;
                }

            }
            else
            {
                lInfo = strError;
                return null;
            }
        }
    }
}
