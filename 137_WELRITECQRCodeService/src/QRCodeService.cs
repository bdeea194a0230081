/*
 * Sends each operation to a remote signing service over HTTP and reads back a JSON reply. Every
 * public method follows the same path. GetIsSystem picks the URL base, and EncodeValue escapes
 * most arguments into a form-style body. RequestString posts the body, and JsonResultPack checks
 * the reply's success flag and reads Msg, Data or a key inside Data. The class holds no fields, so
 * its methods share no state and need no call order. Failure comes back as an empty string, null
 * or false, with a message placed in the ref lInfo argument on most failure paths.
 */
using System;
using System.Collections.Generic;

using Comm.Library;

using WELRITEC.JsonHelper;
using WELRITEC.HttpWebRequestUtils;
using WELRITEC.BaseLibrary;

using WELRITEC.QRCodeService.Model;

namespace WELRITEC.QRCodeService
{
    /// <summary>
    /// 二维码签章服务
    /// </summary>
    public class QRCodeService: IQRCodeService
    {
        #region IQRCodeService 成员

        /// <summary>
        /// 获取用户签章余额
        /// </summary>
        /// <param name="userName">用户名称</param>
        /// <param name="accessToken">通行令牌</param>
        /// <param name="password">密码</param>
        /// <param name="lInfo">[out]</param>
        /// <returns></returns>
        public string GetUserSignatureTimes(string userName, string accessToken, string password, ref string lInfo)
        {
            // GetIsSystem returns false, so the address becomes GetServiceUrl() followed by
            // tSSignatureController.do?getUserSignatureTimes. The action name sits in the query
            // string, while the credentials travel in the posted body.
            var url = GetIsSystem() ? SettingConfig.SystemConfigManager().GetUserManagerUrl() + "?getUserSignatureTimes" : SettingConfig.SystemConfigManager().GetServiceUrl() + "tSSignatureController.do?getUserSignatureTimes";

            // The body starts with "&" and the values are escaped as form data, except the access
            // token, which the transport also sends as it is in its X-AUTH-TOKEN header. A null
            // argument formats as an empty value, for example "&userName=&accessToken=...".
            string postStr = string.Format("&userName={0}&accessToken={1}&password={2}",EncodeValue(userName),accessToken, EncodeValue(password));
            // RequestString fills these as out arguments: outResultStr holds the reply text and
            // err holds the transport message.
            string outResultStr, err;
            // A false return means no usable reply arrived. That path skips all JSON parsing and
            // passes err back through lInfo.
            bool ret = HttpWebRequestUtils.HttpWebRequestUtils.RequestString(url, postStr, out outResultStr, out err);

            if (ret)
            {
                try
                {
                    // A reply can arrive and still report failure. RetIsOk reads the service's own
                    // success flag, and only a set flag leads on to reading Data.
                    ret = JsonResultPack.GetInstance(outResultStr).RetIsOk();
                    if (ret)
                    {
                        string userTimesJson = JsonResultPack.GetInstance(outResultStr).Data;
                        // Data is itself JSON and is read as flat string pairs, so Data
                        // {"signatureTimes":"12"} makes the method return "12".
                        Dictionary<string, string> userSignatureTimes = JsonResolveTool.Deserialize<Dictionary<string, string>>(userTimesJson);
                        // lInfo carries the server's Msg on success as well, so callers see the
                        // service message for both outcomes.
                        lInfo = JsonResultPack.GetInstance(outResultStr).Msg;
                        // If "signatureTimes" is missing from Data, the dictionary throws
                        // KeyNotFoundException. The catch below then returns "" with the exception
                        // message in lInfo.
                        return userSignatureTimes["signatureTimes"];
                    }
                    else
                    {
                        lInfo = JsonResultPack.GetInstance(outResultStr).Msg;
                        // Server-side refusals are logged here. Transport failures in the outer
                        // else are passed back without a log entry.
                        LogHelper.WriteLog(lInfo);
                        // The empty string is the failure value on every path of this method. A
                        // caller must read lInfo to tell a refusal, a parse error and a transport
                        // error apart.
                        return "";
                    }
                }
                catch (Exception ex)
                {
                    // Parse and lookup errors end up here. lInfo receives the exception message.
                    lInfo = ex.Message;
                    LogHelper.WriteLog("异常", ex);
                    return "";
                }
            }
            else
            {
                lInfo = err;
                return "";
            }            
        }

        /// <summary>
        /// 获取用户印章列表
        /// </summary>
        /// <param name="userName"></param>
        /// <param name="accessToken"></param>
        /// <param name="password"></param>
        /// <param name="lInfo"></param>
        /// <returns></returns>
        public List<UserSeal> GetSealList(string userName, string accessToken, string password, ref string lInfo)
        {
            // Sends the same request as GetUserSignatureTimes but with the getSealList action. The
            // result is a typed list, and every failure path returns null instead of an empty
            // string.
            var url = GetIsSystem() ? SettingConfig.SystemConfigManager().GetSealServiceUrl() + "?getSealList" : SettingConfig.SystemConfigManager().GetServiceUrl() + "tSSignatureController.do?getSealList";

            string postStr = string.Format("&userName={0}&accessToken={1}&password={2}", EncodeValue(userName), accessToken, EncodeValue(password));
            string outResultStr, err;
            bool ret = HttpWebRequestUtils.HttpWebRequestUtils.RequestString(url, postStr, out outResultStr, out err);

            if (ret)
            {
                try
                {
                    ret = JsonResultPack.GetInstance(outResultStr).RetIsOk();
                    if (ret)
                    {
                        // GetDataKeyValue takes the raw JSON under userSealList inside Data. Each
                        // element becomes a UserSeal through its JsonProperty names, so an item's
                        // "caid" fills CaId.
                        string seallistJson = JsonResultPack.GetInstance(outResultStr).GetDataKeyValue("userSealList");
                        return JsonResolveTool.Deserialize<List<UserSeal>>(seallistJson);
                    }
                    else
                    {
                        lInfo = JsonResultPack.GetInstance(outResultStr).Msg;
                        LogHelper.WriteLog(lInfo);
                        return null;
                    }
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog("异常", ex);
                    return null;
                }
            }
            else
            {
                lInfo = err;
                return null;
            }
        }



        /// <summary>
        /// 获取用户二维码
        /// </summary>
        /// <param name="userName">用户名称</param>
        /// <param name="accessToken">通行令牌</param>
        /// <param name="password">密码</param>
        /// <param name="hashCode">待签数据</param>
        /// <param name="sealBelong">用户授权允许的印章，比如个人印章，部门印章，公司印章等dealFunction.do?getSealList</param>
        /// <param name="lInfo"></param>
        /// <returns></returns>
        public string GetQRCode(string userName, string accessToken, string password, string hashCode, string sealBelong, string caId, ref string lInfo)
        {
            var url = GetIsSystem() ? SettingConfig.SystemConfigManager().GetBulletinServiceUrl() + "?getQRCode" : SettingConfig.SystemConfigManager().GetServiceUrl() + "tSSignatureController.do?getQRCode";
            // Besides the credentials, the body carries the data to sign, the seal owner kind and
            // the CA id. The caId argument is posted under the lowercase key caid.
            string postStr = "&userName={0}&accessToken={1}&password={2}&hashCode={3}&sealBelong={4}&caid={5}";
            // Escaping stops reserved characters in hashCode and the other values from breaking
            // the form: "a+b=" is posted as "a%2Bb%3D".
            postStr = string.Format(postStr, EncodeValue(userName), accessToken, EncodeValue(password), EncodeValue(hashCode), EncodeValue(sealBelong), EncodeValue(caId));   //格式化要传入的字符串 
            string outResultStr, err;
            bool ret = HttpWebRequestUtils.HttpWebRequestUtils.RequestString(url, postStr, out outResultStr, out err);

            if (ret)
            {
                try
                {
                    ret = JsonResultPack.GetInstance(outResultStr).RetIsOk();
                    if (ret)
                    {
                        string qrCodeJson = JsonResultPack.GetInstance(outResultStr).Data;
                        Dictionary<string, string> userQrCode = JsonResolveTool.Deserialize<Dictionary<string, string>>(qrCodeJson);
                        lInfo = JsonResultPack.GetInstance(outResultStr).Msg;
                        // The QRCode value is wrapped in a small JSON envelope, so Data
                        // {"QRCode":"abc"} yields {"operType":"SignData","data":"abc"}. A missing
                        // QRCode key throws, and the catch then returns an empty string.
                        return "{\"operType\":\"SignData\",\"data\":\"" + userQrCode["QRCode"] + "\"}";
                    }
                    else
                    {
                        lInfo = JsonResultPack.GetInstance(outResultStr).Msg;
                        LogHelper.WriteLog(lInfo);
                        return "";
                    }
                }
                catch (Exception ex)
                {
                    // Parse errors and a missing QRCode key land here. The exception message goes
                    // to lInfo, and the caller receives an empty string, the same value a refusal
                    // returns.
                    lInfo = ex.Message;
                    LogHelper.WriteLog("异常", ex);
                    return "";
                }
            }
            else
            {
                lInfo = err;
                return "";
            }
        }

        /// <summary>
        /// 获取签名结果
        /// </summary>
        /// <param name="userName">用户名称</param>
        /// <param name="accessToken">通行令牌</param>
        /// <param name="password">密码</param>
        /// <param name="qrCode">签名结果二维码字符串</param>
        /// <param name="hashCode">待签数据</param>
        /// <param name="sealBelong">用户授权允许的印章，比如个人印章，部门印章，公司印章等</param> 
        /// <param name="lInfo"></param>
        /// <returns></returns>
        public string GetSignatureValue(string userName, string accessToken, string password, string qrCode, string hashCode, string sealBelong, ref string lInfo)
        {
            // Posts the QRCode string back together with hashCode and sealBelong. It returns the
            // signatureValue key from Data, so Data {"signatureValue":"xyz"} returns "xyz".
            var url = GetIsSystem() ? SettingConfig.SystemConfigManager().GetBulletinServiceUrl() + "?getSignatureValue" : SettingConfig.SystemConfigManager().GetServiceUrl() + "tSSignatureController.do?getSignatureValue";

            // The QRCode field name is capitalised here, unlike the lowercase keys in the rest of
            // the body.
            string postStr = "&userName={0}&accessToken={1}&password={2}&QRCode={3}&hashCode={4}&sealBelong={5}";
            postStr = string.Format(postStr, EncodeValue(userName), accessToken, EncodeValue(password), EncodeValue(qrCode), EncodeValue(hashCode), EncodeValue(sealBelong));   //格式化要传入的字符串 
            string outResultStr, err;
            bool ret = HttpWebRequestUtils.HttpWebRequestUtils.RequestString(url, postStr, out outResultStr, out err);

            if (ret)
            {
                try
                {
                    ret = JsonResultPack.GetInstance(outResultStr).RetIsOk();
                    if (ret)
                    {
                        string signatureValueJson = JsonResultPack.GetInstance(outResultStr).Data;
                        Dictionary<string, string> userSignatureValue = JsonResolveTool.Deserialize<Dictionary<string, string>>(signatureValueJson);
                        lInfo = JsonResultPack.GetInstance(outResultStr).Msg;
                        return userSignatureValue["signatureValue"];
                    }
                    else
                    {
                        lInfo = JsonResultPack.GetInstance(outResultStr).Msg;
                        LogHelper.WriteLog(lInfo);
                        return "";
                    }
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog("异常", ex);
                    return "";
                }
            }
            else
            {
                lInfo = err;
                return "";
            }
        }

        /// <summary>
        ///减少用户印章 
        /// </summary>
        /// <param name="userName">用户名称</param>
        /// <param name="accessToken">通行令牌</param>
        /// <param name="password">密码</param>
        /// <param name="hashCode">待签数据</param>
        /// <param name="noticeId">通知id</param>
        /// <param name="noticeName">通告名称</param>
        /// <param name="noticeType">通告类型,YY_FW预约服务  GG 公告</param>
        /// <param name="sealBelong">用户授权允许的印章，比如个人印章，部门印章，公司印章等</param>
        /// <param name="useTimesType">使用章的类型,IN内部公告包含机构章；PUBLIC内部公告包含公共章；INCLUSION 内部公告包含个人章</param>
        /// <param name="lInfo">[out]</param>
        /// <returns></returns>
        public bool SubtractTimes(string userName, string accessToken, string password, string hashCode, string noticeId, string noticeName, string noticeType,string sealBelong,string useTimesType, ref string lInfo)
        {
            var url = GetIsSystem() ? SettingConfig.SystemConfigManager().GetBulletinServiceUrl() + "?subtractTimes" : SettingConfig.SystemConfigManager().GetServiceUrl() + "tSSignatureController.do?subtractTimes";
            string postStr = "&userName={0}&accessToken={1}&password={2}&hashCode={3}&noticeId={4}&noticeName={5}&noticeType={6}&sealBelong={7}";
            postStr = string.Format(postStr, EncodeValue(userName), accessToken, EncodeValue(password), EncodeValue(hashCode), noticeId,noticeName,noticeType,sealBelong); 
            var outResultStr = string.Empty;
            var err = string.Empty;
            // RequestString must assign both out variables, so their string.Empty starting values
            // are overwritten before any use.
            var ret = HttpWebRequestUtils.HttpWebRequestUtils.RequestString(url, postStr, out outResultStr, out err);

            if (ret)
            {
                try
                {
                    ret = JsonResultPack.GetInstance(outResultStr).RetIsOk();
                    // Success returns at once without copying Msg into lInfo, so after a true
                    // result lInfo still holds whatever the caller passed in.
                    if (ret) return true;

                    // A service refusal stores Msg in lInfo and logs it before returning false.
                    lInfo = JsonResultPack.GetInstance(outResultStr).Msg;
                    LogHelper.WriteLog(lInfo);
                    return false;
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog("异常", ex);
                    return false;
                }
            }

            // This line is reached only when RequestString failed, because every branch inside the
            // if returns.
            lInfo = err;
            return false;
        }

        /// <summary>
        /// 更新用户身份信息
        /// </summary>
        /// <param name="userName">用户名称</param>
        /// <param name="accessToken">通行令牌</param>
        /// <param name="password">密码</param>
        /// <param name="idNum">(用户身份证)</param>
        /// <param name="name">(用户姓名)</param>
        /// <param name="phoneNum">(手机号)</param>
        /// <param name="lInfo">[out]</param>
        /// <returns></returns>
        public bool UpdateIdentityInfo(string userName, string accessToken, string password, string idNum, string name, string phoneNum, ref string lInfo)
        {
            var url = GetIsSystem() ? SettingConfig.SystemConfigManager().GetServiceUrl() + "userHS.do?updateIdentityInfo" : SettingConfig.SystemConfigManager().GetServiceUrl() + "tSSignatureController.do?updateIdentityInfo";
            // The form uses the server's field names rather than the parameter names: idNum is
            // sent as idcodeno, name as realname and phoneNum as mobilePhone.
            string postStr = "&userName={0}&accessToken={1}&password={2}&idcodeno={3}&realname={4}&mobilePhone={5}";
            postStr = string.Format(postStr, EncodeValue(userName), accessToken, EncodeValue(password), idNum, name, phoneNum); 
            var outResultStr = string.Empty;
            var err = string.Empty;
            var ret = HttpWebRequestUtils.HttpWebRequestUtils.RequestString(url, postStr, out outResultStr, out err);

            if (ret)
            {
                try
                {
                    // Result handling matches SubtractTimes. The success flag alone gives true, a
                    // refusal gives false with Msg in lInfo, and any exception gives false.
                    ret = JsonResultPack.GetInstance(outResultStr).RetIsOk();
                    if (ret) return true;

                    lInfo = JsonResultPack.GetInstance(outResultStr).Msg;
                    LogHelper.WriteLog(lInfo);
                    return false;
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog("异常", ex);
                    return false;
                }
            }

            lInfo = err;
            return false;
        }

        /// <summary>
        /// 更新二维码手机号
        /// </summary>
        /// <param name="userName">用户名称</param>
        /// <param name="accessToken">通行令牌</param>
        /// <param name="password">密码</param>
        /// <param name="idNum">用户身份证</param>
        /// <param name="name">用户姓名</param>
        /// <param name="phoneNum">手机号</param>
        /// <param name="lInfo">[out]</param>
        /// <returns></returns>
        public bool UpdateCaUserMobile(string userName, string accessToken, string password, string idNum, string name, string phoneNum, ref string lInfo)
        {
            // Sends the same body as UpdateIdentityInfo, field for field, with the same result
            // handling. Only the action in the URL differs.
            var url = GetIsSystem() ? SettingConfig.SystemConfigManager().GetServiceUrl() + "tBAgreementController.do?updateCaUserMobile" : SettingConfig.SystemConfigManager().GetServiceUrl() + "tSSignatureController.do?updateCaUserMobile";
            string postStr = "&userName={0}&accessToken={1}&password={2}&idcodeno={3}&realname={4}&mobilePhone={5}";
            postStr = string.Format(postStr, EncodeValue(userName), accessToken, EncodeValue(password), idNum, name, phoneNum); 
            var outResultStr = string.Empty;
            var err = string.Empty;
            var ret = HttpWebRequestUtils.HttpWebRequestUtils.RequestString(url, postStr, out outResultStr, out err);

            if (ret)
            {
                try
                {
                    ret = JsonResultPack.GetInstance(outResultStr).RetIsOk();
                    if (ret) return true;

                    lInfo = JsonResultPack.GetInstance(outResultStr).Msg;
                    LogHelper.WriteLog(lInfo);
                    return false;
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog("异常", ex);
                    return false;
                }
            }

            lInfo = err;
            return false;
        }

        /// <summary>
        /// 是否开通签章服务
        /// </summary>
        /// <param name="userName">用户名称</param>
        /// <param name="accessToken">通讯令牌</param>
        /// <param name="password">密码</param>
        /// <param name="certificateInfo">证书信息[out]</param>
        /// <param name="lInfo">[out]</param>
        /// <returns></returns>
        public bool IsOpenSignatureService(string userName, string accessToken, string password, out CertificateInfo certificateInfo, ref string lInfo)
        {
            // certificateInfo is cleared first because an out parameter must be assigned on every
            // path, including the early return and the catch.
            certificateInfo = null;
            var url = GetIsSystem() ? SettingConfig.SystemConfigManager().GetServiceUrl() + "userHS.do?isOpenSignatureService" : SettingConfig.SystemConfigManager().GetServiceUrl() + "tSSignatureController.do?isOpenSignatureService";
            string postStr = string.Format("&userName={0}&accessToken={1}&password={2}",EncodeValue(userName), accessToken, EncodeValue(password)); 
            var outResultStr = string.Empty;
            var err = string.Empty;
            var ret = HttpWebRequestUtils.HttpWebRequestUtils.RequestString(url, postStr, out outResultStr, out err);

            if (ret)
            {
                try
                {
                    ret = JsonResultPack.GetInstance(outResultStr).RetIsOk();
                    if (ret)
                    {
                        // The certificateInfo value is read as raw JSON text from inside Data. It
                        // is then deserialized into CertificateInfo by its JsonProperty names,
                        // such as validityDate and mobileNum.
                        var cerInfo = JsonResultPack.GetInstance(outResultStr).GetDataKeyValue("certificateInfo");
                        // A successful reply whose certificateInfo key is missing or empty still
                        // counts as not opened, and the method returns false.
                        ret = !string.IsNullOrEmpty(cerInfo);
                        if (!ret) return false;
                        certificateInfo = JsonResolveTool.Deserialize<CertificateInfo>(cerInfo);
                        // Msg reaches lInfo here only after a certificate has been read.
                        lInfo = JsonResultPack.GetInstance(outResultStr).Msg;
                        return true;
                    }

                    lInfo = JsonResultPack.GetInstance(outResultStr).Msg;
                    LogHelper.WriteLog(lInfo);
                    return false;
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog("异常", ex);
                    return false;
                }
            }

            lInfo = err;
            return false;
        }

        /// <summary>
        /// 开通签章服务
        /// </summary>
        /// <param name="userName">用户名称</param>
        /// <param name="accessToken">通讯令牌</param>
        /// <param name="password">密码</param>
        /// <param name="certificateInfo">证书信息[out]</param>
        /// <param name="lInfo">[out]</param>
        /// <returns></returns>
        public bool OpenSignatureService(string userName, string accessToken, string password, out CertificateInfo certificateInfo, ref string lInfo)
        {
            certificateInfo = null;
            // Parses the reply exactly as IsOpenSignatureService does, so after opening, the
            // caller receives the certificate details in the same CertificateInfo shape.
            var url = GetIsSystem() ? SettingConfig.SystemConfigManager().GetServiceUrl() + "userHS.do?openSignatureService" : SettingConfig.SystemConfigManager().GetServiceUrl() + "tSSignatureController.do?openSignatureService";
            // The body holds only the credentials; the certificate details come back in the reply.
            string postStr = string.Format("&userName={0}&accessToken={1}&password={2}",EncodeValue(userName), accessToken, EncodeValue(password));
            var outResultStr = string.Empty;
            var err = string.Empty;
            var ret = HttpWebRequestUtils.HttpWebRequestUtils.RequestString(url, postStr, out outResultStr, out err);

            if (ret)
            {
                try
                {
                    ret = JsonResultPack.GetInstance(outResultStr).RetIsOk();
                    if (ret)
                    {
                        var cerInfo = JsonResultPack.GetInstance(outResultStr).GetDataKeyValue("certificateInfo");
                        ret = !string.IsNullOrEmpty(cerInfo);
                        if (!ret) return false;
                        certificateInfo = JsonResolveTool.Deserialize<CertificateInfo>(cerInfo);
                        lInfo = JsonResultPack.GetInstance(outResultStr).Msg;
                        return true;
                    }

                    lInfo = JsonResultPack.GetInstance(outResultStr).Msg;
                    LogHelper.WriteLog(lInfo);
                    return false;
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog("异常", ex);
                    return false;
                }
            }

            lInfo = err;
            return false;
        }

        /// <summary>
        /// 获取设备列表
        /// </summary>
        /// <param name="userName">用户名称</param>
        /// <param name="accessToken">通讯令牌</param>
        /// <param name="password">密码</param>
        /// <param name="lInfo">[out]</param>
        /// <returns>[true]:能获取到设备且成功获取到设备列表;[false]:不能获取到设备或者获取不到设备列表</returns>
        public bool GetUserDeviceList(string userName, string accessToken, string password, ref string lInfo)
        {
            // The result reports only whether a usable device exists. The device list is checked
            // but not handed back to the caller.
            var url = GetIsSystem() ? SettingConfig.SystemConfigManager().GetServiceUrl() + "tBAgreementController.do?getUserDeviceList" 
                : SettingConfig.SystemConfigManager().GetServiceUrl() + "tSSignatureController.do?getUserDeviceList";
            string postStr = string.Format("&userName={0}&accessToken={1}&password={2}", EncodeValue(userName), accessToken, EncodeValue(password));
            var outResultStr = string.Empty;
            var err = string.Empty;
            var ret = HttpWebRequestUtils.HttpWebRequestUtils.RequestString(url, postStr, out outResultStr, out err);

            if (ret)
            {
                try
                {
                    ret = JsonResultPack.GetInstance(outResultStr).RetIsOk();
                    if (ret)
                    {
                        // When isHaveDevice is present and non-empty, it alone decides the result,
                        // and the device list is not examined. When it is missing or empty, the
                        // UserDeviceList key decides instead.
                        var isHaveDevice = JsonResultPack.GetInstance(outResultStr).GetDataKeyValue("isHaveDevice");
                        ret = !string.IsNullOrEmpty(isHaveDevice);
                        if (!ret) {
                            // This key name starts with a capital U, unlike the other Data keys
                            // read in this class. A missing or empty value returns false.
                            var deviceList = JsonResultPack.GetInstance(outResultStr).GetDataKeyValue("UserDeviceList");
                            ret = !string.IsNullOrEmpty(deviceList);
                            if (!ret) return false;

                            var deviceLists = JsonResolveTool.Deserialize<List<UserDevice>>(deviceList);
                            // A list that deserializes to null or to zero items counts as no
                            // device. One or more UserDevice entries give true.
                            ret = deviceLists != null && deviceLists.Count > 0;
                            if (!ret) return false;
                            return true;
                     
                        }
                        // This is an exact string comparison: "01" gives true, while "1", "00" or
                        // " 01" give false.
                        return isHaveDevice == "01" ? true : false;
                    }
                    lInfo = JsonResultPack.GetInstance(outResultStr).Msg;
                    LogHelper.WriteLog(lInfo);
                    return false;
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog("异常", ex);
                    return false;
                }
            }
            lInfo = err;
            return false;
        }

        #endregion

        /// <summary>
        /// 判断是否使用独立的签章系统地址（当前固定为否）
        /// </summary>
        /// <returns></returns>
        private bool GetIsSystem()
        {
            // With this returning false, each URL choice above resolves to GetServiceUrl() +
            // "tSSignatureController.do?<action>". Returning true would switch every method to its
            // other endpoint at once.
            return false;
        }

        /// <summary>
        /// Escapes a value with Uri.EscapeDataString so that characters such as &amp;, = and spaces
        /// cannot split the form body: "a b&amp;c" becomes "a%20b%26c".
        /// </summary>
        private static string EncodeValue(string value)
        {
            // Null passes through as null rather than reaching Uri.EscapeDataString, which throws
            // ArgumentNullException on null.
            return value == null ? null : Uri.EscapeDataString(value);
        }
    }
}
