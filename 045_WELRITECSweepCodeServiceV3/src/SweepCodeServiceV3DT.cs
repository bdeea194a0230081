/*
 * Acts as the client side of a QR-code scanning service. Each working method builds a parameter
 * string that starts with '&', sends it with HttpWebRequestUtils.RequestString or
 * HttpWebRequestV2.RequestString to the base address read from SettingConfig, logs the exchange
 * and unwraps the reply through JsonResultPack. When the reply's envelope reports success, its
 * Data is deserialized with JsonResolveTool into a model object or a string dictionary of status
 * codes, or is ignored; otherwise the method returns null, false or a default enum value and puts
 * the reason in lInfo. The methods keep nothing between calls, so callers must carry TId and
 * accessToken from one call to the next. Several interface members return fixed values without any
 * request.
 */
using System;
using System.Text;
using System.Collections.Generic;

using WELRITEC.HttpWebRequestUtils;
using WELRITEC.SweepCodeServiceV3.Model;
using WELRITEC.JsonHelper;
using Comm.Net.Base;
using Comm.Net.HttpWebRequestV2;
using WELRITEC.CommonService;
using WELRITEC.ServiceProxy;
using Comm.Library.Log;
using WELRITEC.BaseLibrary;
using WELRITEC.CommonMessage;
using System.Drawing;
namespace WELRITEC.SweepCodeServiceV3
{
    /// <summary>
    /// 扫码服务平台V3服务接口实现
    /// </summary>
    public class SweepCodeServiceV3DT : ISweepCodeServiceV3
    {
        /// <summary>
        /// 后台服务地址
        /// </summary>
        public string SetServiceUrl()
        {
            // Gives the configured base address of the scanning service. The request methods below
            // call GetQRCodeBaseServiceUrl themselves on every call rather than going through this
            // method.
            return SettingConfig.SystemConfigManager().GetQRCodeBaseServiceUrl();
        }

        #region '获取二维码相关'
        /// <summary>
        /// 生成二维码
        /// </summary>
        /// <param name="accessToken">访问令牌</param>
        /// <param name="QRCodeType">二维码类型</param>
        /// <param name="lInfo">输出信息</param>
        /// <returns></returns>
        public QRCodeInfo GetQRCodeContent(string accessToken, string QRCodeType, out string lInfo, out MessageInfo messageInfo, string sealBelong = "", string hashCodeSign = "", string messageSign = "", string signUserId = "", string certSn = "", string userType = "", string unifiedTransactionCode = "", string personalTransactionCode = ""
            , string orgCode = "", string idCard = "", string currentUserType = "", string loginUserType = "", string idCardMD5 = "", string idNumberMd5 = "")
        {
            // Sends no request. The caller always gets null, an empty lInfo and a new MessageInfo,
            // so code using this overload must handle a null QRCodeInfo.
            messageInfo = new MessageInfo();
            lInfo = "";
            return null;
        }

        /// <summary>
        /// 生成二维码
        /// </summary>
        /// <param name="MI">代理员里认可的用来唯一确定代理机构的，不可抵赖自己行为的，正式用户名，可以是代理机构的统一社会信用代码，也可以是与代理机构绑定的用户证书中的证书序列号</param>
        /// <param name="MT">上传MI的时候，要附带证书加密签名，所使用证书的颁发者标识，可上传private关键词，代表MI不是使用证书而是用的其他方式进行确认的，不可抵赖自己行为的项目招标业务中使用</param>
        /// <param name="accessToken">访问令牌</param>
        /// <param name="QRCodeType">二维码类型</param>
        /// <param name="lInfo">输出信息</param>
        /// <returns></returns>
        public QRCodeInfo GetQRCodeContent(string MI, string MT, string accessToken, string QRCodeType, out string lInfo, out MessageInfo messageInfo, string sealBelong = "", string hashCodeSign = "", string messageSign = "", string signUserId = "", string certSn = "")
        {
            // messageInfo is created empty and is not filled anywhere below, so the outcome is
            // carried only by the return value and lInfo.
            messageInfo = new MessageInfo();
            // The method name goes into the query part of the base address. Throughout this file
            // that style is paired with HttpWebRequestUtils, while methods that use
            // URIUtils.CombineUrlAndMethodPath send through HttpWebRequestV2.
            string url = SettingConfig.SystemConfigManager().GetQRCodeBaseServiceUrl() + "?" + "getQRCodeContent";
            // MI and MT are sent under the names userName and password. Every value is inserted as
            // given, with no encoding done in this method. Optional arguments left at their
            // defaults still appear as empty pairs such as '&sealBelong='.
            string param = string.Format("&userName={0}&password={1}&accessToken={2}&QRCodeType={3}&sealBelong={4}&hashCodeSign={5}&messageSign={6}&signUserId={7}&certSn={8}", MI, MT, accessToken, QRCodeType, sealBelong, hashCodeSign, messageSign, signUserId, certSn);
            // Only the URL is logged here. The parameter string, which holds userName and
            // password, is not written to the log.
            Comm.Library.Log.LogHelper.WriteLog("获取二维码数据Url:" + url);
            // A false return from the helper means the request itself failed. lInfo then keeps
            // whatever the helper wrote, and the method returns null without reading result.
            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(url, param, out string result, out lInfo))
            {
                Comm.Library.Log.LogHelper.WriteLog("获取二维码数据getQRCodeContent:" + result);
                // Clears any text the helper left in lInfo, so a QR code that is returned
                // successfully comes with an empty message.
                lInfo = "";
                // RetIsOk checks the service's own result envelope, not the transport. A delivered
                // reply whose envelope reports failure goes to the else branch and returns null
                // with the envelope's Msg.
                if (JsonHelper.JsonResultPack.GetInstance(result).RetIsOk())
                {
                    string tempJsonStr = "";
                    try
                    {
                        // Unlike the other lookups in this file, the QR code object is read from
                        // the 'QRCodeInfo' key inside the data, not from the whole Data value.
                        tempJsonStr = JsonHelper.JsonResultPack.GetInstance(result).GetDataKeyValue("QRCodeInfo");
                        QRCodeInfo qrInfo = JsonResolveTool.Deserialize<QRCodeInfo>(tempJsonStr);
                        // If the reply leaves QRCodeType empty, the requested type is copied in.
                        // For example, a request for type 'A' whose reply has no type returns an
                        // object whose QRCodeType is 'A'. A null deserialization result is
                        // returned as null with lInfo still empty.
                        if (qrInfo != null && string.IsNullOrEmpty(qrInfo.QRCodeType))
                            qrInfo.QRCodeType = QRCodeType;
                        return qrInfo;
                    }
                    catch
                    {
                        // Any exception raised while reading the key or deserializing is caught
                        // here. The raw reply goes to the log, and the caller sees only null and
                        // the fixed parse message.
                        Comm.Library.Log.LogHelper.WriteLog(">>>当前进度：服务器返回错误");
                        Comm.Library.Log.LogHelper.WriteLog(result);
                        lInfo = "服务器返回的数据无法解析";
                        return null;
                    }
                }
                else
                {
                    Comm.Library.Log.LogHelper.WriteLog(">>>当前进度：服务器返回错误");
                    Comm.Library.Log.LogHelper.WriteLog(result);
                    // The log records the full reply first. The caller gets only the envelope's
                    // Msg.
                    lInfo = JsonHelper.JsonResultPack.GetInstance(result).Msg;
                    return null;
                }
            }
            else
            {
                lInfo = lInfo;
                return null;
            }
        }

        /// <summary>
        /// 获取二维码是否被扫描
        /// </summary>
        /// <param name="TId">唯一标识（任务ID）</param>
        /// <param name="QRCodeType">二维码类型</param>
        /// <param name="lInfo">输出信息</param>
        /// <see cref="二维码扫码状态"/>
        /// <returns></returns>
        public IsScanedStatus GetQRCodeIsScaned(string TId, string QRCodeType, out string lInfo)
        {
            // This lookup sends only TId and QRCodeType, with no token or credentials. Unlike
            // GetQRCodeContent, the log line below includes the parameter string.
            string url = SettingConfig.SystemConfigManager().GetQRCodeBaseServiceUrl() + "?" + "getQRCodeIsScaned";
            string param = string.Format("&TId={0}&QRCodeType={1}", TId, QRCodeType);
            Comm.Library.Log.LogHelper.WriteLog("获取二维码扫码状态Url:" + url + param);
            // Every failure path returns UnScaned, the same value as a code that has not been
            // scanned yet. The cases differ only in lInfo: it is cleared after a successful
            // request, and the error branches set it from the helper, the envelope Msg or a fixed
            // text.
            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(url, param, out string result, out lInfo))
            {
                Comm.Library.Log.LogHelper.WriteLog("获取二维码扫码状态getQRCodeIsScaned:" + result);
                lInfo = "";
                if (JsonHelper.JsonResultPack.GetInstance(result).RetIsOk())
                {
                    string tempJsonStr = "";
                    try
                    {
                        // Data must be a flat JSON object of string values. If Deserialize yields
                        // null, ContainsKey throws, and the catch below turns that into UnScaned
                        // with the fixed parse message.
                        tempJsonStr = JsonHelper.JsonResultPack.GetInstance(result).Data;
                        Dictionary<string, string> dic = JsonResolveTool.Deserialize<Dictionary<string, string>>(tempJsonStr);
                        if (dic.ContainsKey("isScanedStatus"))
                        {
                            // '01' maps to IsScaned and '02' to CancelScaned. Any other value, for
                            // example '00', counts as UnScaned, and so does a reply without the
                            // isScanedStatus key.
                            if (dic["isScanedStatus"] == "01")
                                return IsScanedStatus.IsScaned;
                            else if (dic["isScanedStatus"] == "02")
                                return IsScanedStatus.CancelScaned;
                            else
                                return IsScanedStatus.UnScaned;
                        }
                        else
                            return IsScanedStatus.UnScaned;
                    }
                    catch
                    {
                        // Parse failures log the raw reply and report a fixed message, but still
                        // return UnScaned.
                        Comm.Library.Log.LogHelper.WriteLog(">>>当前进度：服务器返回错误");
                        Comm.Library.Log.LogHelper.WriteLog(result);
                        lInfo = "服务器返回的数据无法解析";
                        return IsScanedStatus.UnScaned;
                    }
                }
                else
                {
                    // A failing envelope is logged in full. Its Msg becomes lInfo, and the status
                    // returned is UnScaned.
                    Comm.Library.Log.LogHelper.WriteLog(">>>当前进度：服务器返回错误");
                    Comm.Library.Log.LogHelper.WriteLog(result);
                    lInfo = JsonHelper.JsonResultPack.GetInstance(result).Msg;
                    return IsScanedStatus.UnScaned;
                }
            }
            else
            {
                lInfo = lInfo;
                return IsScanedStatus.UnScaned;
            }

        }

        /// <summary>
        /// 获取二维码是否被扫描
        /// </summary>
        /// <param name="TId">唯一标识（任务ID）</param>
        /// <param name="QRCodeType">二维码类型</param>
        /// <param name="lInfo">输出信息</param>
        /// <see cref="二维码扫码状态"/>
        /// <returns></returns>
        public IsScanedStatus GetQRCodeIsScaned(string TId, string QRCodeType, out string lInfo, out MessageInfo messageInfo)
        {
            // This overload sends no request. It always reports UnScaned with an empty lInfo and a
            // new MessageInfo.
            lInfo = "";
            messageInfo = new MessageInfo();
            return IsScanedStatus.UnScaned;
        }
        #endregion

        #region '请求时到服务器对象存储平台获取签名信息'
        /// <summary>
        /// 获取二维码签名信息
        /// </summary>
        /// <param name="accessToken">访问令牌</param>
        /// <param name="TId">唯一标识（任务ID）</param>
        /// <param name="lInfo">输出信息</param>
        /// <returns></returns>
        public QRCodeSignInfo GetQRCodeSignInfo(string accessToken, string TId, out string lInfo)
        {
            // Only accessToken and TId are sent, and the whole Data value of a successful reply is
            // deserialized as QRCodeSignInfo.
            string url = URIUtils.CombineUrlAndMethodPath(SettingConfig.SystemConfigManager().GetQRCodeBaseServiceUrl(),"getQRCodeSignInfo");
            string param = string.Format("&accessToken={0}&TId={1}", accessToken, TId);
            Comm.Library.Log.LogHelper.WriteLog("获取二维码签名信息Url:" + url);
            // On request failure lInfo keeps the helper's message and the method returns null.
            // After a successful request it is cleared first.
            if (HttpWebRequestV2.RequestString(url, param, out string result, out lInfo))
            {
                Comm.Library.Log.LogHelper.WriteLog("获取二维码签名信息getQRCodeSignInfo:" + result);
                lInfo = "";
                if (JsonHelper.JsonResultPack.GetInstance(result).RetIsOk())
                {
                    string tempJsonStr = "";
                    try
                    {
                        // If the envelope succeeds but Data deserializes to null, the caller gets
                        // null with an empty lInfo. Only the empty lInfo tells this apart from the
                        // failure branches, which all set a message.
                        tempJsonStr = JsonHelper.JsonResultPack.GetInstance(result).Data;
                        QRCodeSignInfo signInfo = JsonResolveTool.Deserialize<QRCodeSignInfo>(tempJsonStr);
                        return signInfo;
                    }
                    catch
                    {
                        // Any exception from reading Data or deserializing is caught here. The
                        // caller gets null and the fixed parse message, and the reply is logged.
                        Comm.Library.Log.LogHelper.WriteLog(">>>当前进度：服务器返回错误");
                        Comm.Library.Log.LogHelper.WriteLog(result);
                        lInfo = "服务器返回的数据无法解析";
                        return null;
                    }
                }
                else
                {
                    Comm.Library.Log.LogHelper.WriteLog(">>>当前进度：服务器返回错误");
                    Comm.Library.Log.LogHelper.WriteLog(result);
                    lInfo = JsonHelper.JsonResultPack.GetInstance(result).Msg;
                    return null;
                }
            }
            else
            {
                lInfo = lInfo;
                return null;
            }
        }

        /// <summary>
        /// 获取身份认证的证书信息
        /// </summary>
        /// <param name="accessToken">访问令牌</param>
        /// <param name="TId">唯一标识（任务ID）</param>
        /// <param name="lInfo">输出信息</param>
        /// <returns></returns>
        public QRCodeEncSignInfo GetAuthEncCertInfo(string accessToken, string TId, out string lInfo)
        {
            // The request has the same shape as GetQRCodeSignInfo, but it names getAuthEncCertInfo
            // and reads Data as QRCodeEncSignInfo. GetEncSignInfoV3 returns the same type.
            string url = URIUtils.CombineUrlAndMethodPath(SettingConfig.SystemConfigManager().GetQRCodeBaseServiceUrl(),"getAuthEncCertInfo");
            string param = string.Format("&accessToken={0}&TId={1}", accessToken, TId);
            Comm.Library.Log.LogHelper.WriteLog("获取加密证书信息Url:" + url);
            if (HttpWebRequestV2.RequestString(url, param, out string result, out lInfo))
            {
                Comm.Library.Log.LogHelper.WriteLog("获取加密证书信息getEncSignInfo:" + result);
                lInfo = "";
                if (JsonHelper.JsonResultPack.GetInstance(result).RetIsOk())
                {
                    string tempJsonStr = "";
                    try
                    {
                        // The whole Data value is deserialized. A null result is returned as null
                        // with an empty lInfo.
                        tempJsonStr = JsonHelper.JsonResultPack.GetInstance(result).Data;
                        QRCodeEncSignInfo signInfo = JsonResolveTool.Deserialize<QRCodeEncSignInfo>(tempJsonStr);
                        return signInfo;
                    }
                    catch
                    {
                        Comm.Library.Log.LogHelper.WriteLog(">>>当前进度：服务器返回错误");
                        Comm.Library.Log.LogHelper.WriteLog(result);
                        lInfo = "服务器返回的数据无法解析";
                        return null;
                    }
                }
                else
                {
                    Comm.Library.Log.LogHelper.WriteLog(">>>当前进度：服务器返回错误");
                    Comm.Library.Log.LogHelper.WriteLog(result);
                    // A failing envelope passes its Msg through lInfo and returns null after the
                    // reply is logged.
                    lInfo = JsonHelper.JsonResultPack.GetInstance(result).Msg;
                    return null;
                }
            }
            else
            {
                lInfo = lInfo;
                return null;
            }
        }

        /// <summary>
        /// 获取二维码扫描认证状态
        /// </summary>
        /// <param name="accessToken">授权码</param>
        /// <param name="TId">唯一标识（任务ID）</param>
        /// <param name="unifiedTransactionCode">统一交易码</param>
        /// <param name="personalTransactionCode">个人交易码</param>
        /// <param name="lInfo">输出的信息</param>
        /// <returns></returns>
        public AuthenticationStatus GetAuthenticationStatus(string accessToken, string TId, out string unifiedTransactionCode, out string personalTransactionCode, out string newAccessToken, out string lInfo)
        {
            // This overload sends no request. It always reports AuthenticationStatusFail and sets
            // every out value to an empty string, including newAccessToken.
            personalTransactionCode = "";
            unifiedTransactionCode = "";
            newAccessToken = "";
            lInfo = "";
            return AuthenticationStatus.AuthenticationStatusFail;
        }

        /// <summary>
        /// 获取二维码扫描认证状态,认证成功之后返回新的访问令牌
        /// </summary>
        /// <param name="MI">代理员里认可的用来唯一确定代理机构的，不可抵赖自己行为的，正式用户名，可以是代理机构的统一社会信用代码，也可以是与代理机构绑定的用户证书中的证书序列号</param>
        /// <param name="MT">上传MI的时候，要附带证书加密签名，所使用证书的颁发者标识，可上传private关键词，代表MI不是使用证书而是用的其他方式进行确认的，不可抵赖自己行为的项目招标业务中使用</param>
        /// <param name="accessToken">授权码</param>
        /// <param name="TId">唯一标识（任务ID）</param>
        /// <param name="unifiedTransactionCode">统一交易码</param>
        /// <param name="personalTransactionCode">个人交易码</param>
        /// <param name="lInfo">输出的信息</param>
        /// <returns></returns>
        public AuthenticationStatus GetAuthenticationStatus(string MI, string MT, string accessToken, string TId, out string unifiedTransactionCode, out string personalTransactionCode, out string newAccessToken, out string lInfo)
        {
            // As in GetQRCodeContent, the method is named in the query part of the base address.
            // MI and MT travel as userName and password, along with accessToken and TId.
            string url = SettingConfig.SystemConfigManager().GetQRCodeBaseServiceUrl() + "?" + "getAuthenticationStatus";
            string param = string.Format("&userName={0}&password={1}&accessToken={2}&TId={3}", MI, MT, accessToken, TId);
            personalTransactionCode = "";
            unifiedTransactionCode = "";
            newAccessToken = "";
            Comm.Library.Log.LogHelper.WriteLog("获取身份认证状态getAuthenticationStatusUrl:" + url);
            //默认将输入的access_token返回
            newAccessToken = accessToken;
            // The helper's message goes into a separate errorInfo, so lInfo is assigned on each
            // branch below. On request failure it receives errorInfo just before Fail is returned.
            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(url, param, out string result, out string errorInfo))
            {
                Comm.Library.Log.LogHelper.WriteLog("获取getAuthenticationStatus:" + result);
                lInfo = "";
                if (JsonHelper.JsonResultPack.GetInstance(result).RetIsOk())
                {
                    string tempJsonStr = JsonHelper.JsonResultPack.GetInstance(result).Data;
                    Dictionary<string, string> dic = JsonResolveTool.Deserialize<Dictionary<string, string>>(tempJsonStr);
                    // lInfo takes the envelope's Msg even when authentication succeeds, so a
                    // non-empty lInfo from this method does not by itself mean an error.
                    lInfo = JsonHelper.JsonResultPack.GetInstance(result).Msg;
                    if (dic.ContainsKey("authenticationStatusCode"))
                    {
                        string statusCode = dic["authenticationStatusCode"];
                        // '00' returns UnAuthenticationStatus and '01' returns
                        // AuthenticationStatusSuccess. Any other code, and a Data object without
                        // authenticationStatusCode, returns AuthenticationStatusFail. For example,
                        // a reply with code '02' returns Fail, and newAccessToken stays equal to
                        // the input token.
                        if (statusCode == "00")
                        {
                            return AuthenticationStatus.UnAuthenticationStatus;
                        }
                        else if (statusCode == "01")
                        {
                            //认证成功时获取新的access_token
                            if (dic.ContainsKey("accessToken"))
                            {
                                // The new token replaces the input one only when the reply has
                                // this key. A '01' reply without accessToken still reports success
                                // and hands back the original token.
                                newAccessToken = dic["accessToken"].ToString();
                            }
                            return AuthenticationStatus.AuthenticationStatusSuccess;
                        }
                        else
                        {
                            return AuthenticationStatus.AuthenticationStatusFail;
                        }
                    }
                    // Data that parses but has no authenticationStatusCode key ends here as a
                    // failure. lInfo still holds the envelope's Msg.
                    return AuthenticationStatus.AuthenticationStatusFail;
                }
                else
                {
                    Comm.Library.Log.LogHelper.WriteLog(">>>当前进度：服务器返回错误");
                    Comm.Library.Log.LogHelper.WriteLog(result);
                    // A failing envelope is logged and reported through its Msg. newAccessToken
                    // keeps the input token on this path too.
                    lInfo = JsonHelper.JsonResultPack.GetInstance(result).Msg;
                    return AuthenticationStatus.AuthenticationStatusFail;
                }
            }
            lInfo = errorInfo;
            return AuthenticationStatus.AuthenticationStatusFail;
        }

        /// <summary>
        /// 获取服务器保存图片信息
        /// </summary>
        /// <param name="accessToken">代理员标识</param>
        /// <param name="lInfo">返回信息</param>
        /// <returns></returns>
        public List<SignImage> GetSignaturePicListInfo(string accessToken, out string lInfo, string signUserId = "")
        {
            // The method name and parameters depend on signUserId. Null or empty calls
            // getSealImageListInfo with only the token. A value such as 'u1' calls
            // getSignUserSealImageList with '&accessToken=...&signUserId=u1'.
            string parameters = string.Format("&accessToken={0}", accessToken);
            string methodName = "getSealImageListInfo";
            if (!string.IsNullOrEmpty(signUserId))
            {
                methodName = "getSignUserSealImageList";
                parameters = string.Format("&accessToken={0}&signUserId={1}", accessToken, signUserId);
            }
            string url = URIUtils.CombineUrlAndMethodPath(SettingConfig.SystemConfigManager().GetQRCodeBaseServiceUrl(),methodName);
            lInfo = "";
            Comm.Library.Log.LogHelper.WriteLog("获取要签章的图片列表信息:" + url);
            // lInfo is handed to the helper as an out argument and is not cleared afterwards. On
            // the success path it keeps whatever text the helper wrote.
            if (HttpWebRequestV2.RequestString(url, parameters, out string responseJsonStr, out lInfo))
            {
                //将数据解析到service里面
                Comm.Library.Log.LogHelper.WriteLog("获取要签章的图片信息完成解析数据:" + responseJsonStr);
                if (JsonHelper.JsonResultPack.GetInstance(responseJsonStr).RetIsOk())
                {
                    List<SignImage> signImageList = null;
                    string tempJsonStr = JsonHelper.JsonResultPack.GetInstance(responseJsonStr).Data;

                    // A null Data gives a null list even though the envelope reported success,
                    // while an empty JSON array gives an empty list. Callers need to check for
                    // both.
                    if (tempJsonStr != null)
                        signImageList = JsonResolveTool.Deserialize<List<SignImage>>(tempJsonStr);
                    return signImageList;
                }
                else
                {
                    // A failing envelope's Msg becomes lInfo and is logged with a short prefix.
                    // The full reply is not logged on this path.
                    lInfo = JsonHelper.JsonResultPack.GetInstance(responseJsonStr).Msg;
                    Comm.Library.Log.LogHelper.WriteLog("获取要签章的图片信息失败" + lInfo);
                    return null;
                }

            }
            // On request failure the method returns null and lInfo holds the helper's message.
            // Nothing is logged on this path.
            return null;
        }

        /// <summary>
        /// 获取扫码人的身份信息
        /// </summary>
        /// <param name="userName">正式用户 
        /// （可以是代理机构的统一社会信用代码，也可以是与代理机构绑定的用户证书中的证书序列号）</param>
        /// <param name="passoword">上传userName的时候，要附带证书加密签名，所使用证书的颁发者标识</param>
        /// <param name="accessToken">访问令牌</param>
        /// <param name="TId">唯一标识（任务ID）</param>
        /// <param name="signUserId">扫码人所在的单位</param>
        /// <param name="personName">扫码人的名称</param>
        /// <param name="lInfo">返回的信息</param>
        /// <returns></returns>
        public bool GetSignUserIdentityInfo(string userName, string passoword, string accessToken, string TId
            , out string signUserId, out string personName, out string lInfo)
        {
            // Credentials are passed as userName and password here too, but this call uses the
            // combined-path style with HttpWebRequestV2.
            string url = URIUtils.CombineUrlAndMethodPath(SettingConfig.SystemConfigManager().GetQRCodeBaseServiceUrl(),"getSignUserIdentityInfo");
            string param = string.Format("&userName={0}&password={1}&accessToken={2}&TId={3}", userName, passoword, accessToken, TId);
            Comm.Library.Log.LogHelper.WriteLog("获取身份认证状态getSignUserIdentityInfo:" + url);
            // Both outputs start empty and stay empty on every false return. They are filled only
            // together, on the single true path.
            signUserId = "";
            personName = "";
            if (HttpWebRequestV2.RequestString(url, param, out string result, out string errorInfo))
            {
                Comm.Library.Log.LogHelper.WriteLog("获取getSignUserIdentityInfo:" + result);
                lInfo = "";
                if (JsonHelper.JsonResultPack.GetInstance(result).RetIsOk())
                {
                    try
                    {
                        string tempJsonStr = JsonHelper.JsonResultPack.GetInstance(result).Data;
                        // Data that is missing or not a flat map of strings reports failure with
                        // a fixed message.
                        Dictionary<string, string> dic = JsonResolveTool.Deserialize<Dictionary<string, string>>(tempJsonStr);
                        lInfo = JsonHelper.JsonResultPack.GetInstance(result).Msg;
                        // Both keys must be present. A reply with signUserId but no personName
                        // returns false with a fixed message and leaves both outputs empty.
                        if (dic.ContainsKey("signUserId") && dic.ContainsKey("personName"))
                        {
                            signUserId = dic["signUserId"];
                            personName = dic["personName"];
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
                        // Any exception raised while reading or parsing Data, including a null
                        // dictionary reaching ContainsKey, ends here as false with the fixed parse
                        // message.
                        lInfo = "服务器返回的数据无法解析";
                        return false;
                    }
                }
                else
                {
                    // A failing envelope returns false with its Msg in lInfo. This method writes
                    // nothing to the log on this path.
                    lInfo = JsonHelper.JsonResultPack.GetInstance(result).Msg;
                    return false;
                }
            }
            // Request failure passes the helper's errorInfo through lInfo.
            lInfo = errorInfo;
            return false;
        }
        #endregion

        #region '安全文件包'

        /// <summary>
        /// 获取文件解密密钥
        /// </summary>
        /// <param name="accessToken">访问令牌</param>
        /// <param name="TId">唯一标识（任务ID）</param>
        /// <param name="lInfo">输出信息</param>
        /// <returns></returns>
        public QRCodeEncSignInfo GetEncSignInfoV3(string accessToken, string TId, out string lInfo)
        {
            // Sends no request and always returns null with an empty lInfo. The overload below,
            // which takes MI and MT, is the one that contacts the service.
            lInfo = "";
            return null;
        }

        /// <summary>
        /// 获取文件解密密钥
        /// </summary>
        /// <param name="MI">代理员里认可的用来唯一确定代理机构的，不可抵赖自己行为的，正式用户名，可以是代理机构的统一社会信用代码，也可以是与代理机构绑定的用户证书中的证书序列号</param>
        /// <param name="MT">上传MI的时候，要附带证书加密签名，所使用证书的颁发者标识，可上传private关键词，代表MI不是使用证书而是用的其他方式进行确认的，不可抵赖自己行为的项目招标业务中使用</param>
        /// <param name="accessToken">访问令牌</param>
        /// <param name="TId">唯一标识（任务ID）</param>
        /// <param name="lInfo">输出信息</param>
        /// <returns></returns>
        public QRCodeEncSignInfo GetEncSignInfoV3(string MI, string MT, string accessToken, string TId, out string lInfo)
        {
            // Names getEncSignInfo in the query part of the base address and sends MI and MT as
            // userName and password. The whole Data value of a successful reply is read as
            // QRCodeEncSignInfo.
            string url = SettingConfig.SystemConfigManager().GetQRCodeBaseServiceUrl() + "?" + "getEncSignInfo";
            string param = string.Format("&userName={0}&password={1}&accessToken={2}&TId={3}", MI, MT, accessToken, TId);
            Comm.Library.Log.LogHelper.WriteLog("获取加密证书信息Url:" + url);
            // Failures follow the same pattern as the other lookups: the helper's message on
            // request failure, the envelope's Msg on a failing envelope, and a fixed text when
            // parsing throws.
            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(url, param, out string result, out lInfo))
            {
                Comm.Library.Log.LogHelper.WriteLog("获取加密证书信息getEncSignInfo:" + result);
                lInfo = "";
                if (JsonHelper.JsonResultPack.GetInstance(result).RetIsOk())
                {
                    string tempJsonStr = "";
                    try
                    {
                        tempJsonStr = JsonHelper.JsonResultPack.GetInstance(result).Data;
                        QRCodeEncSignInfo signInfo = JsonResolveTool.Deserialize<QRCodeEncSignInfo>(tempJsonStr);
                        return signInfo;
                    }
                    catch
                    {
                        Comm.Library.Log.LogHelper.WriteLog(">>>当前进度：服务器返回错误");
                        Comm.Library.Log.LogHelper.WriteLog(result);
                        lInfo = "服务器返回的数据无法解析";
                        return null;
                    }
                }
                else
                {
                    Comm.Library.Log.LogHelper.WriteLog(">>>当前进度：服务器返回错误");
                    Comm.Library.Log.LogHelper.WriteLog(result);
                    lInfo = JsonHelper.JsonResultPack.GetInstance(result).Msg;
                    return null;
                }
            }
            else
            {
                lInfo = lInfo;
                return null;
            }
        }

        /// <summary>
        ///  根据二维码ID获取对应用户信息
        /// </summary>
        /// <param name="TId">TId</param>
        /// <param name="lInfo">lInfo</param>
        /// <returns></returns>
        public bool GetDecUserInfo(string TId, out string lInfo)
        {
            // Always returns false with an empty lInfo, without contacting the service.
            lInfo = "";
            return false;
        }

        /// <summary>
        /// 上传解密所需的开标信息
        /// </summary>
        /// <param name="accessToken">访问令牌</param>
        /// <param name="TId">唯一标识（任务ID）</param>
        /// <param name="stageType">阶段类型</param>
        /// <param name="stageIdsAndBidTypes">阶段id及投标类型</param>
        /// <param name="tenderNo">标段编号</param>
        /// <param name="tenderNoNumber">开标次序</param>
        /// <param name="openStageType">开标阶段</param>
        /// <param name="lInfo"></param>
        /// <returns></returns>
        public bool SetDecPackInfoV3(string accessToken, string TId, string stageType, string stageIdsAndBidTypes, string tenderNo, string tenderNoNumber, string openStageType, out string lInfo)
        {
            string url = URIUtils.CombineUrlAndMethodPath(SettingConfig.SystemConfigManager().GetQRCodeBaseServiceUrl(),"setDecPackInfo");
            // stageIdsAndBidTypes is sent under the key decPackInfoStageIdBidTypeList. If that
            // text starts with '[', it is written into the JSON body unquoted, as an array.
            string param = string.Format("&accessToken={0}&TId={1}&stageType={2}&decPackInfoStageIdBidTypeList={3}&tenderNo={4}&tenderNoNumber={5}&openStageType={6}", accessToken, TId
                , stageType, stageIdsAndBidTypes, tenderNo, tenderNoNumber, openStageType);
            // The '&'-joined pairs are rewritten as a JSON object prefixed with 'json:' before
            // sending. The other request methods send their '&' string unchanged.
            param = FormatParametersToJson(param);
            Comm.Library.Log.LogHelper.WriteLog("设置解密信息Url:" + url);
            if (HttpWebRequestV2.RequestString(url, param, out string result, out lInfo))
            {
                Comm.Library.Log.LogHelper.WriteLog("获取加密证书信息setDecPackInfo:" + result);
                lInfo = "";
                // Success depends only on the envelope. Any Data in the reply is ignored.
                if (JsonHelper.JsonResultPack.GetInstance(result).RetIsOk())
                {

                    return true;
                }
                else
                {
                    Comm.Library.Log.LogHelper.WriteLog(">>>当前进度：服务器返回错误");
                    Comm.Library.Log.LogHelper.WriteLog(result);
                    // A failing envelope is logged and its Msg returned through lInfo with false.
                    lInfo = JsonHelper.JsonResultPack.GetInstance(result).Msg;
                    return false;
                }
            }
            else
            {
                lInfo = lInfo;
                return false;
            }
        }

        /// <summary>
        /// 格式化参数成JSON
        /// </summary>
        /// <param name="parameterString"></param>
        /// <returns></returns>
        public string FormatParametersToJson(string parameterString)
        {
            // Builds a flat JSON object from key=value pairs joined by '&'. Null or empty input
            // gives an empty string without the 'json:' prefix.
            if (string.IsNullOrEmpty(parameterString))
                return "";
            StringBuilder jsonSb = new StringBuilder();
            jsonSb.Append("{");
            // The string is split on every '&', so values must not contain '&'. The leading '&'
            // that callers put first produces an empty element, which has no '=' and is skipped.
            string[] parameterArray = parameterString.Split('&');
            for (int i = 0; i < parameterArray.Length; i++)
            {
                string keyValueStrTemp = parameterArray[i];
                // Only the first '=' separates key from value, so 'a=b=c' gives key 'a' and value
                // 'b=c'. Keys are written as they are, with no escaping.
                int index = keyValueStrTemp.IndexOf('=');
                if (index == -1)
                    continue;
                jsonSb.Append("\"");
                string keyTemp = keyValueStrTemp.Substring(0, index);
                string valueTemp = keyValueStrTemp.Substring(index + 1, keyValueStrTemp.Length - index - 1);
                jsonSb.Append(keyTemp);
                jsonSb.Append("\":");
                if (valueTemp != "" && valueTemp != null)
                {
                    // A value that starts with '[' is written without quotes, so a list passed as
                    // text becomes a JSON array. Every other value, including an empty one, is
                    // written as a quoted string with its quotes and backslashes escaped.
                    if (valueTemp[0].ToString() != "[")
                    {
                        jsonSb.Append("\"");
                    }
                }
                else
                {
                    jsonSb.Append("\"");
                }
                // An empty value goes through EscapeJsonText, which returns an empty string, so
                // the pair is written as "key":"". A value copied raw because it starts with '['
                // must already be valid JSON.
                jsonSb.Append(valueTemp != "" && valueTemp != null && valueTemp[0].ToString() == "[" ? valueTemp : EscapeJsonText(valueTemp));
                if (valueTemp != "" && valueTemp != null)
                {
                    if (valueTemp[0].ToString() != "[")
                    {
                        jsonSb.Append("\"");
                    }
                }
                else
                {
                    jsonSb.Append("\"");
                }
                // A comma is written after each element except the last. A skipped empty element
                // at the start adds none. For example, '&a=1&b=[2]' becomes {"a":"1","b":[2]},
                // which is then returned with the prefix 'json:'.
                if (i < parameterArray.Length - 1)
                {
                    jsonSb.Append(",");
                }
            }
            jsonSb.Append("}");
            return "json:" + jsonSb.ToString();
        }

        /// <summary>
        /// Returns the inside of a JSON string literal. JsonConvert.ToString wraps the text in
        /// double quotes and escapes it, and the first and last characters are then removed. For
        /// example, a"b becomes a\"b. Null is treated as empty and gives an empty result.
        /// </summary>
        private static string EscapeJsonText(string value)
        {
            string quoted = Newtonsoft.Json.JsonConvert.ToString(value ?? "");
            return quoted.Substring(1, quoted.Length - 2);
        }

        /// <summary>
        /// 获取是否退出继续标识
        /// </summary>
        /// <param name="accessToken">访问令牌</param>
        /// <param name="PId">PId</param>
        /// <param name="lInfo">返回信息</param>
        /// <returns></returns>
        public bool GetExitContinueSignStutas(string accessToken, string PId, out string lInfo)
        {
            // Always returns false with an empty lInfo, without contacting the service.
            lInfo = "";
            return false;
        }
        #endregion

        #region '招标前置（资格预审）'
        /// <summary>
        /// 生成加密二维码(招标前置)
        /// </summary>
        /// <param name="currentUserType">当前用户类型 02:招标机构 03:招标工作人员</param>
        /// <param name="plateformCode">平台编码</param>
        /// <param name="idNumberMd5">招标工作人员 身份证件MD5</param>
        /// <param name="orgCode">机构代码</param>
        /// <param name="lInfo">lInfo</param>
        /// <param name="messageInfo">messageInfo</param>
        /// <returns></returns>
        public QRCodeInfo GetEncryptQrcode(string currentUserType, string plateformCode, string idNumberMd5 ,string orgCode, out string lInfo, out MessageInfo messageInfo)
        {
            // Sends no request. It always returns null with an empty lInfo and a new MessageInfo.
            lInfo = "";
            messageInfo = new MessageInfo();
            return null;
        }

        /// <summary>
        /// 获取二维码扫描状态
        /// </summary>
        /// <param name="actionId">actionId</param>
        /// <param name="actionType">actionType</param>
        /// <param name="lInfo">lInfo</param>
        /// <param name="messageInfo">messageInfo</param>
        /// <returns></returns>
        public IsScanedStatus GetScanStatus(string actionId, string actionType, out string lInfo, out MessageInfo messageInfo)
        {
            // Always returns CancelScaned rather than UnScaned, so a caller polling this method
            // sees a cancelled scan on the first call.
            lInfo = "";
            messageInfo = new MessageInfo();
            return IsScanedStatus.CancelScaned;
        }

        /// <summary>
        /// 获取加密二维码证书
        /// </summary>
        /// <param name="continueId">continueId</param>
        /// <param name="actionType">actionType</param>
        /// <param name="lInfo">lInfo</param>
        /// <param name="messageInfo">messageInfo</param>
        /// <returns></returns>
        public QRCodeEncSignInfo GetEncryptCert(string continueId, string actionType, out string lInfo, out MessageInfo messageInfo)
        {
            // Always returns null with an empty lInfo and a new MessageInfo, without contacting
            // the service.
            lInfo = "";
            messageInfo = new MessageInfo();
            return null;
        }

        /// <summary>
        /// 生成解密二维码
        /// </summary>
        /// <param name="currentUserType">当前用户类型 02:招标机构 03:招标工作人员</param>
        /// <param name="plateformCode">平台编码</param>
        /// <param name="idNumberMd5">招标工作人员 身份证件MD5</param>
        /// <param name="orgCode">机构代码</param>
        /// <param name="lInfo">lInfo</param>
        /// <param name="messageInfo">messageInfo</param>
        /// <returns></returns>
        public QRCodeInfo GetDecryptQrcode(string currentUserType, string plateformCode, string idNumberMd5, string orgCode, out string lInfo, out MessageInfo messageInfo)
        {
            // Sends no request and returns null with an empty lInfo and a new MessageInfo.
            lInfo = "";
            messageInfo = new MessageInfo();
            return null;
        }

        /// <summary>
        /// 上传解密包所需的解密信息
        /// </summary>
        /// <param name="accessToken">accessToken</param>
        /// <param name="actionId">actionId 类型为00时，有值 该值包含阶段</param>
        /// <param name="stageType">阶段类型</param>
        /// <param name="stageIdsAndBidTypes">阶段id及投标类型</param>
        /// <param name="tenderNo">标段编号</param>
        /// <param name="tenderNoNumber">开标次序</param>
        /// <param name="openStageType">开标阶段</param>
        /// <param name="lInfo">lInfo</param>
        /// <param name="messageInfo">messageInfo</param>
        /// <returns></returns>
        public bool SetDecPackInfoV4(string accessToken, string actionId, string stageType, string stageIdsAndBidTypes, string tenderNo, string tenderNoNumber, string openStageType, out string lInfo, out MessageInfo messageInfo)
        {
            // Always returns false with an empty lInfo and a new MessageInfo. None of the
            // arguments are sent anywhere.
            lInfo = "";
            messageInfo = new MessageInfo();
            return false;
        }

        /// <summary>
        ///  根据二维码ID获取对应招标文件解密人信息
        /// </summary>
        /// <param name="actionId">actionId</param>
        /// <param name="actionType">actionType</param>
        /// <param name="lInfo">lInfo</param>
        /// <returns></returns>
        public bool GetDecryptUser(string actionId, string actionType, out string lInfo)
        {
            // Always returns false with an empty lInfo, without contacting the service.
            lInfo = "";
            return false;
        }
        #endregion

        #region '登录二维码相关'

        /// <summary>
        /// 生成登录解密登录系统的二维码
        /// </summary>
        /// <param name="currentUserType">当前用户类型 02:招标机构 03:招标工作人员</param>
        /// <param name="plateformCode">平台编码</param>
        /// <param name="idNumberMd5">招标工作人员 身份证件MD5</param>
        /// <param name="orgCode">机构代码</param>
        /// <param name="lInfo">lInfo</param>
        /// <returns></returns>
        public QRCodeInfo GetLoginQrcode(string currentUserType, string plateformCode, string idNumberMd5, string orgCode, out string lInfo)
        {
            // Returns null with an empty lInfo, without contacting the service.
            lInfo = "";
            return null;
        }

        #endregion

        #region '招资前置接口'

        /// <summary>
        /// 生成加密二维码(招资前置)
        /// </summary>
        /// <param name="plateformCode">平台标识</param>
        /// <param name="loginUserType">当前登录二维码用户类型 02:招标机构 03:招标工作人员 05企业用户  注：对于招资加密操作中的企业类型，此参数值固定传输为“05”；对于招标加密操作中的类型继续使用原有的值；对于招标的登录操作中的类型继续使用原有的值</param>
        /// <param name="idCard">登录人身份证件号码（必须加密） 对于登录操作，此参数非必传；</param>
        /// <param name="platformOrgCode">平台机构或用户的编码（必须加密）</param>
        /// <param name="lInfo">输出信息</param>
        /// <returns>返回二维码数据信息</returns>
        public QRCodeInfo GetZZEncryptQrcode(string plateformCode, string loginUserType, string idCard ,string platformOrgCode, out string lInfo)
        {
            // Returns null with an empty lInfo. None of its arguments are used.
            lInfo = "";
            return null;
        }

        /// <summary>
        /// 获取二维码扫描状态
        /// </summary>
        /// <param name="TId">二维码ID</param>
        /// <param name="lInfo">返回的信息</param>
        /// <returns></returns>
        public IsScanedStatus GetZZScanStatus(string TId, out string lInfo)
        {
            // Always returns CancelScaned with an empty lInfo, the same fixed status as
            // GetScanStatus.
            lInfo = "";
            return IsScanedStatus.CancelScaned;
        }

        /// <summary>
        /// 获取加密二维码证书
        /// </summary>
        /// <param name="TId">二维码ID</param>
        /// <param name="lInfo">返回的信息</param>
        /// <returns></returns>
        public QRCodeEncSignInfo GetZZEncryptCert(string TId, out string lInfo)
        {
            // Returns null with an empty lInfo, without contacting the service.
            lInfo = "";
            return null;
        }

        /// <summary>
        /// 生成解密二维码
        /// </summary>
        /// <param name="plateformCode">平台编码</param>
        /// <param name="loginUserType">请求解密人用户类型 02:招标机构 03:招标工作人员 05企业用户  注：对于招资解密操作中的企业类型，此参数值固定传输为“05”；</param>
        /// <param name="idCardMD5">登录人身份证件MD5</param>
        /// <param name="lInfo">返回的信息</param>
        /// <returns></returns>
        public QRCodeInfo GetZZDecryptQrcode(string plateformCode, string legalCode, string loginUserType, string idCardMD5, out string lInfo)
        {
            // Returns null with an empty lInfo. legalCode and the other arguments are not used.
            lInfo = "";
            return null;
        }

        /// <summary>
        /// 生成登录解密登录系统的二维码
        /// </summary>
        /// <param name="plateformCode">平台编码</param>
        /// <param name="lInfo">返回的信息</param>
        /// <returns></returns>
        public QRCodeInfo GetZZLoginQrcode(string plateformCode, out string lInfo)
        {
            // Returns null with an empty lInfo, without contacting the service.
            lInfo = "";
            return null;
        }

        /// <summary>
        /// 获取用户信息
        /// </summary>
        /// <param name="TId"></param>
        /// <param name="lInfo"></param>
        /// <returns></returns>
        public UserCertInfo GetZZUserInfo(string TId, out string lInfo)
        {
            // Returns null with an empty lInfo, so callers must handle a missing UserCertInfo.
            lInfo = "";
            return null;
        }


        /// <summary>
        /// 获取解密二维码的文件信封列表
        /// </summary>
        /// <param name="TId">二维码ID</param>
        /// <param name="lInfo">返回的信息</param>
        /// <returns></returns>
        public List<DecEnvelope> GetZZDecryptEnvelope(string TId, out string lInfo)
        {
            // Returns null rather than an empty list, with an empty lInfo.
            lInfo = "";
            return null;
        }

        /// <summary>
        /// 上传解密包所需的解密信息
        /// </summary>
        /// <param name="accessToken">代理机构的访问令牌</param>
        /// <param name="QRaccessToken">访问令牌</param>
        /// <param name="TId">二维码ID</param>
        /// <param name="stageType">阶段类型</param>
        /// <param name="stageIdsAndBidTypes">阶段id及投标类型</param>
        /// <param name="tenderNo">标段编号</param>
        /// <param name="tenderNoNumber">开标次序</param>
        /// <param name="openStageType">开标阶段</param>
        /// <param name="lInfo">返回的信息</param>
        public bool SetZZDecPackInfo(string accessToken, string QRaccessToken, string TId, string stageType, string stageIdsAndBidTypes, string tenderNo, string tenderNoNumber, string openStageType, out string lInfo)
        {
            // Always returns true with an empty lInfo and sends none of its arguments, so a caller
            // checking the result sees success.
            lInfo = "";
            return true;
        }

        /// <summary>
        /// 接收解密信息数据
        /// </summary>
        /// <param name="accessToken"></param>
        /// <param name="TId"></param>
        /// <param name="decryptInfoList"></param>
        /// <param name="lInfo"></param>
        /// <returns></returns>
        public bool ReceivDecryInfoData(string accessToken, string TId, string decryptInfoList, out string lInfo)
        {
            // Always returns true with an empty lInfo. decryptInfoList is not read.
            lInfo = "";
            return true;
        }


        /// <summary>
        /// 生成印章服务加解密二维码包含信息
        /// </summary>
        /// <param name="userName">正式用户名 可以是代理机构的统一社会信用代码，也可以是与代理机构绑定的用户证书中的证书序列号</param>
        /// <param name="accessToken">访问令牌</param>
        /// <param name="TId"> 唯一标识（任务ID） ,若只需要一次获取加密或解密证书，此参数非必传</param>
        /// <param name="lInfo">返回的信息</param>
        public QRCodeEncSignInfo GetZSCEncryptBaseInfo(string userName, string accessToken, string TId, out string lInfo)
        {
            // Returns null with an empty lInfo, without contacting the service.
            lInfo = "";
            return null;
        }

        /// <summary>
        /// 获取二维码
        /// </summary>
        /// <param name="userName"></param>
        /// <param name="accessToken"></param>
        /// <param name="QRCodeType"></param>
        /// <param name="TId"></param>
        /// <param name="signOriVal">签名原文（用于显示到印章系统端webui 二维码上方，为空表示无，以最终效果图为准）</param>
        /// <param name="size">二维码显示尺寸</param>
        /// <param name="lInfo"></param>
        /// <returns></returns>
        public QRCodeInfo GetZSCQRCodeContent(string userName, string accessToken, string QRCodeType, string TId, string signOriVal, Size size, out string lInfo)
        {
            // Returns null with an empty lInfo. The size and signOriVal arguments are not used.
            lInfo = "";
            return null;
        }

        /// <summary>
        /// 获取印章服务二维码是否被扫描
        /// </summary>
        /// <param name="userName">所属机构</param>
        /// <param name="accessToken">授权码</param>
        /// <param name="TId">二维码应用ID</param>
        /// <param name="actionType">二维码功能类型</param>
        /// <param name="lInfo"></param>
        /// <returns></returns>
        public IsScanedStatus GetZSCQRCodeIsScaned(string userName, string accessToken, string TId, string actionType, out string lInfo)
        {
            // Always returns CancelScaned with an empty lInfo, without contacting the service.
            lInfo = "";
            return IsScanedStatus.CancelScaned;
        }
        #endregion

        #region -----扫码服务平台---

        /// <summary>
        /// Service proxy set once, in the constructor.
        /// </summary>
        ICommonServiceNormal _commonServiceNormal;
        #endregion

        /// <summary>
        /// Each instance builds its own proxy through ServiceProxyFactory.Create(). What that call
        /// returns is decided by the factory.
        /// </summary>
        public SweepCodeServiceV3DT()
        {
            _commonServiceNormal = ServiceProxyFactory.Create();
        }
    }
}
