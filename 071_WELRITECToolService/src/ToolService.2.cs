/*
 * Calls remote user-activity, bulletin-subscription, user-info and payment services over HTTP and
 * turns their JSON replies into model objects, booleans, counts or order numbers. Each method
 * builds an address from a SettingConfig.SystemConfigManager() base URL plus a "?action" suffix
 * and formats its arguments into an "&name=value" string. Most methods then send both through
 * HttpWebRequestUtils.RequestString and wrap the reply with JsonResultPack.GetInstance to check
 * RetIsOk and read Msg, Data, Size or a named data key. Most methods report failure through the
 * ref parameter lInfo, using the transport error text or the server's Msg, and return null, 0,
 * false or "". PayVipPayOrder and PayProductOrderOnLine do not send a request; they open the
 * formatted address with Process.Start and read no reply. The class keeps no state between calls,
 * so its methods can be called in any order.
 */
using System;
using System.Collections.Generic;
using System.Timers;
using System.IO;
using System.Diagnostics;
using System.Drawing;

using WELRITEC.BaseLibrary;
using WELRITEC.JsonHelper;
using WELRITEC.HttpWebRequestUtils;
using WELRITEC.ToolService.Model;

using Comm.Library;

namespace WELRITEC.ToolService
{
    /// <summary>
    /// Has no fields; each method fetches its endpoint base from
    /// SettingConfig.SystemConfigManager() on every call rather than storing it.
    /// </summary>
    class ToolService : IToolService
    {

        #region 用户活动记录（登录/退出）

        /// <summary>
        /// Reports one user activity event to the user-activity service and returns true only when
        /// a reply arrives and RetIsOk holds, with lInfo then set to the server's Msg. activityType
        /// is passed through as given, so this method does not itself tell a login from a logout.
        /// devicelId is sent under the name deviceId and deciveSystem under deviceSystem.
        /// </summary>
        public bool UserLoginOrLogout(string devicelId,
            string userName,
            string platformId,
            string toolId,
            string toolVersion,
            string deciveSystem,
            string activityType,
            string orgCode,
            string companyName,
            string coordinate,
            string position,
            ref string lInfo
)
        {
            // sData starts with '&' so that it can follow this '?action' suffix; the two Pay
            // methods further down join url and sData in exactly that way.
            string url = SettingConfig.SystemConfigManager().GetUserActivetyServiceUrl() + "?userLoginOrLogout";
            // Placeholder indexes follow the argument order here, so {5} is deciveSystem.
            // string.Format writes a null argument as an empty string, so a null value produces
            // "name=" rather than an exception.
            string sData = string.Format("&deviceId={0}&userName={1}&platformId={2}&toolId={3}&toolVersion={4}&deviceSystem={5}&activityType={6}&orgCode={7}&companyName={8}&coordinate={9}&position={10}",
                devicelId, userName, platformId, toolId, toolVersion, deciveSystem, activityType, orgCode, companyName, coordinate, position);
            string outData, err;
            // A false return means the HTTP exchange itself failed and err holds its text. A true
            // return only means a reply arrived, and its JSON may still report an error.
            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(url, sData, out outData, out err))
            {
                // The reply is parsed once and reused for both the check and Msg. No try/catch
                // surrounds it, so any exception thrown while parsing outData reaches the caller.
                var jsonPack = JsonResultPack.GetInstance(outData);
                if (jsonPack.RetIsOk())
                {
                    //成功
                    lInfo = jsonPack.Msg;
                    return true;
                }
                else
                {
                    LogHelper.WriteLog(">>>当前进度：服务器返回错误");
                    // The raw reply is logged in full before lInfo is chosen. lInfo gets Msg when
                    // that is non-empty, and otherwise the whole outData string, so the caller
                    // always receives some text.
                    LogHelper.WriteLog(outData);
                    //服务器返回错误
                    if (!string.IsNullOrEmpty(jsonPack.Msg)) lInfo = jsonPack.Msg;
                    else lInfo = outData;
                    return false;
                }
            }
            // Reached only when RequestString returned false; lInfo gets the transport error text.
            lInfo = err;
            return false;
        }

        #endregion

        #region 公告订阅

        /// <summary>
        /// 添加订阅
        /// </summary>
        public bool SubmitSubscribeInfo(string userId, string accessToken, string password, string keywords, string regions, string industryTypes, ref string lInfo)
        {
            // Request and reply handling are the same as in UserLoginOrLogout. The three
            // credentials and the keywords, regions and industryTypes strings are sent exactly as
            // given, so any list format inside those strings is up to the caller.
            string url = SettingConfig.SystemConfigManager().GetBulletinSubscribeServiceUrl() + "?submitSubscribeInfo";
            string sData = string.Format("&userId={0}&accessToken={1}&password={2}&keywords={3}&regions={4}&industryTypes={5}",
                userId, accessToken, password, keywords, regions, industryTypes);
            string outData, err;
            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(url, sData, out outData, out err))
            {
                var jsonPack = JsonResultPack.GetInstance(outData);
                if (jsonPack.RetIsOk())
                {
                    //成功
                    lInfo = jsonPack.Msg;
                    return true;
                }
                else
                {
                    // Only the progress marker differs from the failure branch of the login
                    // method.
                    LogHelper.WriteLog(">>>当前进度：提交订阅信息");
                    LogHelper.WriteLog(outData);
                    //服务器返回错误
                    if (!string.IsNullOrEmpty(jsonPack.Msg)) lInfo = jsonPack.Msg;
                    else lInfo = outData;
                    return false;
                }
            }
            lInfo = err;
            return false;
        }
        /// <summary>
        /// 获取订阅信息
        /// </summary>
        public SubscribeInfo GetSubscribeInfo(string userId, string accessToken, string password, ref string lInfo)
        {
            // Fetches the stored subscription for the user. On success, a SubscribeInfo is
            // deserialized from the 'subscribeInfo' key of the reply data, and lInfo receives Msg.
            string url = SettingConfig.SystemConfigManager().GetBulletinSubscribeServiceUrl() + "?getSubscribeInfo";
            string sData = string.Format("&userId={0}&accessToken={1}&password={2}", userId, accessToken, password);
            string outData, err;
            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(url, sData, out outData, out err))
            {
                // The try covers parsing and deserializing, which the boolean methods above leave
                // unguarded. An exception here is logged and null is returned, and lInfo stays as
                // the caller passed it.
                try
                {
                    if (JsonResultPack.GetInstance(outData).RetIsOk())
                    {
                        // GetDataKeyValue extracts the 'subscribeInfo' value as a JSON string,
                        // which is then deserialized in a separate step. Any exception from that
                        // step is handled by the catch below.
                        var jsonDataStr = JsonResultPack.GetInstance(outData).GetDataKeyValue("subscribeInfo");
                        var result = JsonResolveTool.Deserialize<SubscribeInfo>(jsonDataStr);
                        // lInfo is assigned only after deserialization has returned, so a throwing
                        // Deserialize leaves it unchanged.
                        lInfo = JsonResultPack.GetInstance(outData).Msg;
                        return result;
                    }
                    else
                    {
                        // A not-ok reply returns null, the same value as a transport failure or an
                        // exception, so callers can tell the cases apart only through lInfo.
                        lInfo = JsonResultPack.GetInstance(outData).Msg;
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

        #endregion

        #region 公告列表

        /// <summary>
        /// Fetches one page of bulletins filtered by search word, subscription filters, type, time
        /// range and source. pageSize and pageNum are strings and are sent without checks. The list
        /// comes from the 'bulletinList' key, and on success lInfo is not written.
        /// </summary>
        public List<Bulletin> GetBulletinList(string userId, string accessToken, string password, string searchWord, string keywords, string regions, string industryTypes, string bulletinType, string pageSize, string pageNum, string startTime, string endTime, string bulletinSourceId, ref string lInfo)
        {
            string url = SettingConfig.SystemConfigManager().GetBulletinSubscribeServiceUrl() + "?getBulletinList";
            // The argument order differs from the parameter order: pageSize fills {8}, startTime
            // {9}, endTime {10}, and pageNum fills {11} under the name page. Example: pageSize
            // "20" and pageNum "3" produce
            // ...&pageSize=20&startTime=...&endTime=...&page=3&bulletinSourceId=.... Adding a
            // field means renumbering carefully.
            string sData = string.Format("&userId={0}&accessToken={1}&password={2}&searchWord={3}&keywords={4}&regions={5}&industryTypes={6}&bulletinType={7}&pageSize={8}&startTime={9}&endTime={10}&page={11}&bulletinSourceId={12}",
                userId, accessToken, password, searchWord, keywords, regions, industryTypes, bulletinType, pageSize, startTime, endTime, pageNum, bulletinSourceId);
            string outData, err;
            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(url, sData, out outData, out err))
            {
                try
                {
                    if (JsonResultPack.GetInstance(outData).RetIsOk())
                    {
                        // This empty list is replaced by the Deserialize result, so the caller
                        // gets what Deserialize returns rather than this list.
                        var result = new List<Bulletin>();
                        var jsonDataStr = JsonResultPack.GetInstance(outData).GetDataKeyValue("bulletinList");
                        result = JsonResolveTool.Deserialize<List<Bulletin>>(jsonDataStr);
                        return result;
                    }
                    else
                    {
                        // A not-ok reply records Msg both in lInfo and in the log.
                        lInfo = JsonResultPack.GetInstance(outData).Msg;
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
        /// Reuses the getBulletinList action with every filter empty, pageSize "1" and page "1".
        /// Only one bulletin is requested, and the total is read from the reply's Size field
        /// instead of from the list.
        /// </summary>
        public int GetBulletinTotalCount(ref string lInfo)
        {
            string url = SettingConfig.SystemConfigManager().GetBulletinSubscribeServiceUrl() + "?getBulletinList";
            // Unlike GetBulletinList, no bulletinSourceId field is sent. {8} is the pageSize "1"
            // and {11} is the page "1".
            string sData = string.Format("&userId={0}&accessToken={1}&password={2}&searchWord={3}&keywords={4}&regions={5}&industryTypes={6}&bulletinType={7}&pageSize={8}&startTime={9}&endTime={10}&page={11}",
                "", "", "", "", "", "", "", "", "1", "", "", "1");
            string outData, err;
            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(url, sData, out outData, out err))
            {
                try
                {
                    if (JsonResultPack.GetInstance(outData).RetIsOk())
                    {
                        int totalCount;
                        // int.TryParse leaves totalCount at 0 when Size is null, empty or not an
                        // integer, so a bad Size looks the same as zero bulletins. Example: Size
                        // "1532" returns 1532, and Size "" returns 0.
                        int.TryParse(JsonResultPack.GetInstance(outData).Size, out totalCount);
                        return totalCount;
                    }
                    else
                    {
                        lInfo = JsonResultPack.GetInstance(outData).Msg;
                        LogHelper.WriteLog(lInfo);
                        // Every failure path also returns 0, so the count alone cannot signal an
                        // error; callers need lInfo for that.
                        return 0;
                    }
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog("异常", ex);
                    return 0;
                }
            }
            else
            {
                lInfo = err;
                return 0;
            }
        }

        //获取订阅公告总数
        public int GetSubBulletinTotalCount(string keywords, string regions, string industryTypes, ref string lInfo)
        {
            // Same count query as GetBulletinTotalCount, with only keywords, regions and
            // industryTypes filled in at {4} to {6}. The result is the number of bulletins that
            // match those filter values.
            string url = SettingConfig.SystemConfigManager().GetBulletinSubscribeServiceUrl() + "?getBulletinList";
            string sData = string.Format("&userId={0}&accessToken={1}&password={2}&searchWord={3}&keywords={4}&regions={5}&industryTypes={6}&bulletinType={7}&pageSize={8}&startTime={9}&endTime={10}&page={11}",
                "", "", "", "", keywords, regions, industryTypes, "", "1", "", "", "1");
            string outData, err;
            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(url, sData, out outData, out err))
            {
                try
                {
                    if (JsonResultPack.GetInstance(outData).RetIsOk())
                    {
                        int totalCount;
                        // The total is read from Size, with the same zero fallback as the
                        // unfiltered count.
                        int.TryParse(JsonResultPack.GetInstance(outData).Size, out totalCount);
                        return totalCount;
                    }
                    else
                    {
                        lInfo = JsonResultPack.GetInstance(outData).Msg;
                        LogHelper.WriteLog(lInfo);
                        return 0;
                    }
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog("异常", ex);
                    return 0;
                }
            }
            else
            {
                lInfo = err;
                return 0;
            }
        }

        //获取当天发布的公告信息
        public int GetTodayBulletinCount(string starTime, string endTime, ref string lInfo)
        {
            // Counts bulletins in a time range by filling only {9} and {10}. starTime and endTime
            // are passed through unchanged, so the caller decides what range "today" covers and in
            // what text format.
            string url = SettingConfig.SystemConfigManager().GetBulletinSubscribeServiceUrl() + "?getBulletinList";
            string sData = string.Format("&userId={0}&accessToken={1}&password={2}&searchWord={3}&keywords={4}&regions={5}&industryTypes={6}&bulletinType={7}&pageSize={8}&startTime={9}&endTime={10}&page={11}",
                "", "", "", "", "", "", "", "", "1", starTime, endTime, "1");
            string outData, err;
            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(url, sData, out outData, out err))
            {
                try
                {
                    if (JsonResultPack.GetInstance(outData).RetIsOk())
                    {
                        int totalCount;
                        int.TryParse(JsonResultPack.GetInstance(outData).Size, out totalCount);
                        return totalCount;
                    }
                    else
                    {
                        lInfo = JsonResultPack.GetInstance(outData).Msg;
                        LogHelper.WriteLog(lInfo);
                        return 0;
                    }
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog("异常", ex);
                    return 0;
                }
            }
            else
            {
                lInfo = err;
                return 0;
            }
        }

        #endregion

        #region 公告来源

        //获取按公告来源分类的数量
        public int GetBulletinCountBySourceId(string bulletinSourceId, ref string lInfo)
        {
            // Adds bulletinSourceId as {12} to the otherwise empty count query. An empty id sends
            // the field with no value.
            string url = SettingConfig.SystemConfigManager().GetBulletinSubscribeServiceUrl() + "?getBulletinList";
            string sData = string.Format("&userId={0}&accessToken={1}&password={2}&searchWord={3}&keywords={4}&regions={5}&industryTypes={6}&bulletinType={7}&pageSize={8}&startTime={9}&endTime={10}&page={11}&bulletinSourceId={12}",
                "", "", "", "", "", "", "", "", "1", "", "", "1", bulletinSourceId);
            string outData, err;
            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(url, sData, out outData, out err))
            {
                try
                {
                    if (JsonResultPack.GetInstance(outData).RetIsOk())
                    {
                        int totalCount;
                        int.TryParse(JsonResultPack.GetInstance(outData).Size, out totalCount);
                        return totalCount;
                    }
                    else
                    {
                        lInfo = JsonResultPack.GetInstance(outData).Msg;
                        LogHelper.WriteLog(lInfo);
                        return 0;
                    }
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog("异常", ex);
                    return 0;
                }
            }
            else
            {
                lInfo = err;
                return 0;
            }
        }

        //获取公告来源列表
        public List<BulletinSourceInfo> GetBulletinSourceInfoList(string userId, string accessToken, string password, string bulletinTotalCount, ref string lInfo)
        {
            // Fetches the bulletin sources and then downloads each source's logo image. One call
            // therefore costs one request plus one download per source that has a logo URL, done
            // one after another on the calling thread.
            string url = SettingConfig.SystemConfigManager().GetBulletinSubscribeServiceUrl() + "?getBulletinSourceInfoList";
            // bulletinTotalCount is sent, as given, under the name isGetBulletinCount.
            string sData = string.Format("&userId={0}&accessToken={1}&password={2}&isGetBulletinCount={3}",
                userId, accessToken, password, bulletinTotalCount);
            string outData, err;
            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(url, sData, out outData, out err))
            {
                try
                {
                    if (JsonResultPack.GetInstance(outData).RetIsOk())
                    {
                        var result = new List<BulletinSourceInfo>();
                        var jsonDataStr = JsonResultPack.GetInstance(outData).GetDataKeyValue("bulletinSourceInfoList");
                        result = JsonResolveTool.Deserialize<List<BulletinSourceInfo>>(jsonDataStr);
                        // The logo loop is skipped when deserialization gives null or an empty
                        // list; that result is still returned as it is.
                        if (result != null && result.Count > 0)
                        {
                            foreach (var item in result)
                            {
                                // Sources with a null or empty logo URL keep whatever
                                // BulletinSourceLogo value the deserializer gave them.
                                if (!string.IsNullOrEmpty(item.BulletinSourceLogoUrl))
                                {
                                    // Each item has its own try, so a failed download is logged
                                    // with its URL and the loop moves on to the next source.
                                    try
                                    {
                                        Image image = null;
                                        // The stream is passed by ref, so DownloadFile is able to
                                        // replace it; the null check below covers a stream that
                                        // comes back null.
                                        Stream stream = new MemoryStream();
                                        if (HttpWebRequestUtils.HttpWebRequestUtils.DownloadFile(item.BulletinSourceLogoUrl, ref stream))
                                        {
                                            // An empty stream leaves the item's logo unchanged
                                            // instead of trying to decode zero bytes.
                                            if (stream != null && stream.Length > 0)
                                            {
                                                try
                                                {
                                                    // The second argument turns on embedded colour
                                                    // management. The stream is not disposed here, and
                                                    // GDI+ images created from a stream need that stream
                                                    // to stay open for as long as the image is used.
                                                    image = Image.FromStream(stream, true);
                                                }
                                                catch (Exception)
                                                {
                                                    // Decoding errors are swallowed here, so data that
                                                    // cannot be decoded sets the logo to null instead of
                                                    // reaching the outer catch.
                                                    image = null;
                                                }
                                                // Runs after either branch, so a failed decode
                                                // overwrites any earlier logo with null.
                                                item.BulletinSourceLogo = image;
                                            }
                                        }
                                    }
                                    catch
                                    {
                                        LogHelper.WriteLog("下载公告来源Logo异常：" + item.BulletinSourceLogoUrl);
                                    }
                                }
                            }
                        }
                        // Returned even when some logos failed; those items simply have no image.
                        return result;
                    }
                    else
                    {
                        lInfo = JsonResultPack.GetInstance(outData).Msg;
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

        #endregion

        #region 公告详情

        /// <summary>
        /// 获取公告信息
        /// </summary>
        public BulletinInfo GetBulletinInfo(string userId, string accessToken, string password, string bulletinId, ref string lInfo)
        {
            // Fetches full details for one bulletinId. Handling matches GetSubscribeInfo: the
            // 'bulletinInfo' key is read, and lInfo is set to Msg only after deserializing
            // returns.
            string url = SettingConfig.SystemConfigManager().GetBulletinSubscribeServiceUrl() + "?getBulletinInfo";
            string sData = string.Format("&userId={0}&accessToken={1}&password={2}&bulletinId={3}", userId, accessToken, password, bulletinId);
            string outData, err;
            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(url, sData, out outData, out err))
            {
                try
                {
                    if (JsonResultPack.GetInstance(outData).RetIsOk())
                    {
                        var jsonDataStr = JsonResultPack.GetInstance(outData).GetDataKeyValue("bulletinInfo");
                        var result = JsonResolveTool.Deserialize<BulletinInfo>(jsonDataStr);
                        lInfo = JsonResultPack.GetInstance(outData).Msg;
                        return result;
                    }
                    else
                    {
                        lInfo = JsonResultPack.GetInstance(outData).Msg;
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

        #endregion

        #region 用户相关

        /// <summary>
        /// 发送手机验证码
        /// </summary>
        public bool SentVerificationCode(string phoneNum, ref string lInfo)
        {
            // Asks the user-info service to send a verification code to phoneNum, which is sent as
            // telephoneNum. Returns true for an ok reply and puts Msg in lInfo. The code itself is
            // never read here; VerificationIdentityByTelphoneNum takes it back for checking.
            string url = SettingConfig.SystemConfigManager().GetUserInfoServiceUrl() + "?sentVerificationCode";
            string sData = string.Format("&telephoneNum={0}", phoneNum);
            string outData, err;
            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(url, sData, out outData, out err))
            {
                var jsonPack = JsonResultPack.GetInstance(outData);
                if (jsonPack.RetIsOk())
                {
                    //成功
                    lInfo = jsonPack.Msg;
                    return true;
                }
                else
                {
                    LogHelper.WriteLog(">>>当前操作：获取验证码");
                    LogHelper.WriteLog(outData);
                    //服务器返回错误
                    if (!string.IsNullOrEmpty(jsonPack.Msg)) lInfo = jsonPack.Msg;
                    else lInfo = outData;
                    return false;
                }
            }
            lInfo = err;
            return false;
        }

        /// <summary>
        /// 通过手机验证码验证身份
        /// </summary>
        public string VerificationIdentityByTelphoneNum(string phoneNum, string verificationCode, ref string lInfo)
        {
            // Exchanges a phone number and the code sent by SentVerificationCode for the matching
            // userId string.
            string url = SettingConfig.SystemConfigManager().GetUserInfoServiceUrl() + "?verificationIdentityByTelphoneNum";
            string sData = string.Format("&telephoneNum={0}&verificationCode={1}", phoneNum, verificationCode);
            string outData, err;
            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(url, sData, out outData, out err))
            {
                // There is no try/catch here, so a parse or deserialization exception reaches the
                // caller.
                var jsonPack = JsonResultPack.GetInstance(outData);
                if (jsonPack.RetIsOk())
                {
                    // Reads the whole Data payload rather than one key and expects a flat JSON
                    // object of string values, such as {"userId":"..."}. Any other keys are
                    // ignored.
                    string jsonstr = JsonResultPack.GetInstance(outData).Data;
                    Dictionary<string, string> openInfo = JsonResolveTool.Deserialize<Dictionary<string, string>>(jsonstr);
                    // If Data deserializes without a userId entry, execution falls through to the
                    // final return null with lInfo unchanged.
                    if (openInfo.ContainsKey("userId"))
                    {
                        return openInfo["userId"];
                    }
                }
                else
                {
                    LogHelper.WriteLog(">>>当前操作：验证身份");
                    LogHelper.WriteLog(outData);
                    //服务器返回错误
                    if (!string.IsNullOrEmpty(jsonPack.Msg)) lInfo = jsonPack.Msg;
                    else lInfo = outData;
                    return null;
                }
            }
            // Reached on a transport failure or a missing userId. In both cases lInfo is not
            // written, unlike in most methods here.
            return null;
        }

        #endregion

        #region VIP支付缴费

        /// <summary>
        /// Reads the user's VIP status from the user-info service, not the payment service. The
        /// result comes from the 'userVipInfo' key, and lInfo is set to Msg on success.
        /// </summary>
        public UserVipInfo GetUserVipInfo(string userId, string accessToken, string password, ref string lInfo)
        {
            string url = SettingConfig.SystemConfigManager().GetUserInfoServiceUrl() + "?getUserVipInfo";
            string sData = string.Format("&userId={0}&accessToken={1}&password={2}", userId, accessToken, password);
            string outData, err;
            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(url, sData, out outData, out err))
            {
                try
                {
                    if (JsonResultPack.GetInstance(outData).RetIsOk())
                    {
                        var jsonDataStr = JsonResultPack.GetInstance(outData).GetDataKeyValue("userVipInfo");
                        var result = JsonResolveTool.Deserialize<UserVipInfo>(jsonDataStr);
                        lInfo = JsonResultPack.GetInstance(outData).Msg;
                        return result;
                    }
                    else
                    {
                        lInfo = JsonResultPack.GetInstance(outData).Msg;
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

        //获取VIP会员充值优惠套餐列表
        public List<VipSetMeal> GetVipSetMealList(string userId, string accessToken, string password, ref string lInfo)
        {
            // Lists VIP packages from the payment service under the key 'vipSetMealList'; on
            // success lInfo is not written.
            string url = SettingConfig.SystemConfigManager().GetPayVIPFeeServiceUrl() + "?getVipSetMealList";
            string sData = string.Format("&userId={0}&accessToken={1}&password={2}", userId, accessToken, password);
            string outData, err;
            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(url, sData, out outData, out err))
            {
                try
                {
                    if (JsonResultPack.GetInstance(outData).RetIsOk())
                    {
                        var result = new List<VipSetMeal>();
                        var jsonDataStr = JsonResultPack.GetInstance(outData).GetDataKeyValue("vipSetMealList");
                        result = JsonResolveTool.Deserialize<List<VipSetMeal>>(jsonDataStr);
                        return result;
                    }
                    else
                    {
                        lInfo = JsonResultPack.GetInstance(outData).Msg;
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

        //获取VIP费用支付方式列表
        public List<PayModeInfo> GetPayTypes(string username, string accessToken, string password, ref string lInfo)
        {
            // The parameter is named username but is sent as userId. The payment modes come from
            // 'payModeInfoList', and lInfo gets Msg on success.
            string url = SettingConfig.SystemConfigManager().GetPayVIPFeeServiceUrl() + "?getPayModeInfoList";
            string sData = string.Format("&userId={0}&accessToken={1}&password={2}", username, accessToken, password);
            string outData, err;
            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(url, sData, out outData, out err))
            {
                try
                {
                    if (JsonResultPack.GetInstance(outData).RetIsOk())
                    {
                        var jsonDataStr = JsonResultPack.GetInstance(outData).GetDataKeyValue("payModeInfoList");
                        var result = JsonResolveTool.Deserialize<List<PayModeInfo>>(jsonDataStr);
                        lInfo = JsonResultPack.GetInstance(outData).Msg;
                        return result;
                    }
                    else
                    {
                        lInfo = JsonResultPack.GetInstance(outData).Msg;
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


        //生成VIP订单
        public string CreateVipPayOrder(string username, string accessToken, string password, string payMode, string orderNo, string invoiceTitle, string invoiceTaxNum,
            string mailboxUrl, string setMealType, ref string lInfo)
        {
            // Creates a VIP order and returns the value the server puts under the 'orderNo' data
            // key, not the orderNo argument. Every failure returns an empty string, so callers
            // should test the result with string.IsNullOrEmpty.
            string url = SettingConfig.SystemConfigManager().GetPayVIPFeeServiceUrl() + "?createVipPayOrder";
            // payMode is sent as payModeId, invoiceTaxNum as taxpayerIdentificationNumber and
            // mailboxUrl as mailbox. price is always the fixed text "1.01", whatever setMealType
            // is.
            string sData = string.Format("&userId={0}&accessToken={1}&password={2}&payModeId={3}&orderNo={4}&invoiceTitle={5}&taxpayerIdentificationNumber={6}&mailbox={7}&setMealType={8}&price={9}",
                username, accessToken, password, payMode, orderNo, invoiceTitle, invoiceTaxNum, mailboxUrl, setMealType, "1.01");
            string outData, err;
            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(url, sData, out outData, out err))
            {
                try
                {
                    if (JsonResultPack.GetInstance(outData).RetIsOk())
                    {
                        var jsonDataStr = JsonResultPack.GetInstance(outData).GetDataKeyValue("orderNo");
                        // The string from GetDataKeyValue is returned directly, without
                        // deserializing.
                        return jsonDataStr;
                    }
                    else
                    {
                        lInfo = JsonResultPack.GetInstance(outData).Msg;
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
        /// 继续VIP支付
        /// </summary>
        public void PayVipPayOrder(string username, string accessToken, string password, string payMode, string orderNo, string invoiceTitle, string invoiceTaxNum,
            string mailboxUrl, string setMealType)
        {
            // Builds the same field set as CreateVipPayOrder, aimed at the VipPay action, and
            // opens the address instead of requesting it.
            string url = SettingConfig.SystemConfigManager().GetPayVIPFeeServiceUrl() + "?VipPay";
            // Field names, field order and the fixed price text are the same as in the
            // CreateVipPayOrder string.
            string sData = string.Format("&userId={0}&accessToken={1}&password={2}&payModeId={3}&orderNo={4}&invoiceTitle={5}&taxpayerIdentificationNumber={6}&mailbox={7}&setMealType={8}&price={9}",
                username, accessToken, password, payMode, orderNo, invoiceTitle, invoiceTaxNum, mailboxUrl, setMealType, "1.01");
            try
            {
                // url ends with '?VipPay' and sData begins with '&', so the joined string is a
                // complete address, which Process.Start opens through the system. The method
                // returns right away and reports nothing about whether payment completed.
                Process.Start(url + sData);
            }
            catch (Exception ex)
            {
                // A failure to open is only logged, and the caller gets no signal.
                LogHelper.WriteLog("打开支付页面失败:", ex);
            }

        }
        /// <summary>
        /// 根据订单Id获取支付记录
        /// </summary>
        public List<VipPayInfo> GetPayInfoListByOrderNo(string userId, string accessToken, string password, string orderNo, ref string lInfo)
        {
            // Lists the payment records for one orderNo from the 'vipPayInfoList' key; lInfo is
            // not written on success.
            string url = SettingConfig.SystemConfigManager().GetPayVIPFeeServiceUrl() + "?getPayInfoListByOrderNo";
            string sData = string.Format("&userId={0}&accessToken={1}&password={2}&orderNo={3}", userId, accessToken, password, orderNo);
            string outData, err;
            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(url, sData, out outData, out err))
            {
                try
                {
                    if (JsonResultPack.GetInstance(outData).RetIsOk())
                    {
                        var result = new List<VipPayInfo>();
                        var jsonDataStr = JsonResultPack.GetInstance(outData).GetDataKeyValue("vipPayInfoList");
                        result = JsonResolveTool.Deserialize<List<VipPayInfo>>(jsonDataStr);
                        return result;
                    }
                    else
                    {
                        lInfo = JsonResultPack.GetInstance(outData).Msg;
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

        //取消订单
        public bool CancelPayOrderNo(string userId, string accessToken, string password, string orderNo, ref string lInfo)
        {
            // Cancels an order and returns true only for an ok reply, with Msg in lInfo.
            string url = SettingConfig.SystemConfigManager().GetPayVIPFeeServiceUrl() + "?cancelPayOrderNo";
            string sData = string.Format("&userId={0}&accessToken={1}&password={2}&orderNo={3}", userId, accessToken, password, orderNo);
            string outData, err;
            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(url, sData, out outData, out err))
            {
                var jsonPack = JsonResultPack.GetInstance(outData);
                if (jsonPack.RetIsOk())
                {
                    //成功
                    lInfo = jsonPack.Msg;
                    return true;
                }
                else
                {
                    LogHelper.WriteLog(">>>当前操作：取消订单");
                    LogHelper.WriteLog(outData);
                    //服务器返回错误
                    if (!string.IsNullOrEmpty(jsonPack.Msg)) lInfo = jsonPack.Msg;
                    else lInfo = outData;
                    return false;
                }
            }
            // Transport failures also return false but leave lInfo unchanged, because err is not
            // copied here.
            return false;
        }
        //根据用户Id获取缴费记录
        public List<VipPayInfo> GetPayInfoListByUserId(string userId, string accessToken, string password, ref string lInfo)
        {
            // Reads the same 'vipPayInfoList' key as the by-order lookup, but this action covers
            // all of the user's VIP payments.
            string url = SettingConfig.SystemConfigManager().GetPayVIPFeeServiceUrl() + "?getVipPayInfoListByUserId";
            string sData = string.Format("&userId={0}&accessToken={1}&password={2}", userId, accessToken, password);
            string outData, err;
            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(url, sData, out outData, out err))
            {
                try
                {
                    if (JsonResultPack.GetInstance(outData).RetIsOk())
                    {
                        var result = new List<VipPayInfo>();
                        var jsonDataStr = JsonResultPack.GetInstance(outData).GetDataKeyValue("vipPayInfoList");
                        result = JsonResolveTool.Deserialize<List<VipPayInfo>>(jsonDataStr);
                        return result;
                    }
                    else
                    {
                        lInfo = JsonResultPack.GetInstance(outData).Msg;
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
        /// Lists the user's orders from 'userOrderInfoList'. Returns null for any failure and
        /// leaves lInfo untouched on success.
        /// </summary>
        public List<UserOrderInfo> GetUserOrderInfoByUserId(string userId, string accessToken, string password, ref string lInfo)
        {
            string url = SettingConfig.SystemConfigManager().GetPayVIPFeeServiceUrl() + "?getOrderInfoListByUserId";
            string sData = string.Format("&userId={0}&accessToken={1}&password={2}", userId, accessToken, password);
            string outData, err;
            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(url, sData, out outData, out err))
            {
                try
                {
                    if (JsonResultPack.GetInstance(outData).RetIsOk())
                    {
                        var result = new List<UserOrderInfo>();
                        var jsonDataStr = JsonResultPack.GetInstance(outData).GetDataKeyValue("userOrderInfoList");
                        result = JsonResolveTool.Deserialize<List<UserOrderInfo>>(jsonDataStr);
                        return result;
                    }
                    else
                    {
                        lInfo = JsonResultPack.GetInstance(outData).Msg;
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
        #endregion

        #region 购买金牛指数终端
        /// <summary>
        /// 根据平台产品的类型获取套餐列表
        /// </summary>
        public List<VipSetMeal> GetSetMealListByProductType(string userId, string accessToken, string password, string productType, ref string lInfo)
        {
            // Returns the packages for a productType, read from the key 'SetMealList' with a
            // capital S, unlike 'vipSetMealList' above.
            string url = SettingConfig.SystemConfigManager().GetPayVIPFeeServiceUrl() + "?getSetMealListByProductType";
            string sData = string.Format("&userId={0}&accessToken={1}&password={2}&productType={3}", userId, accessToken, password, productType);
            string outData, err;
            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(url, sData, out outData, out err))
            {
                try
                {
                    if (JsonResultPack.GetInstance(outData).RetIsOk())
                    {
                        var result = new List<VipSetMeal>();
                        var jsonDataStr = JsonResultPack.GetInstance(outData).GetDataKeyValue("SetMealList");
                        result = JsonResolveTool.Deserialize<List<VipSetMeal>>(jsonDataStr);
                        return result;
                    }
                    else
                    {
                        lInfo = JsonResultPack.GetInstance(outData).Msg;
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

        //生成第三方订单
        public string CreatePayOrder(string userId, string accessToken, string password, string mailbox, string payModeId, string invoiceTitle, string taxpayerIdentificationNumber,
            string setMealType, string productType, string orderNo, ref string lInfo)
        {
            // Product counterpart of CreateVipPayOrder: productType is added, no fixed price is
            // sent, and the fields appear in a different order. Each field is sent under the same
            // name as its parameter. Returns the reply's 'orderNo' value, or "" on any failure.
            string url = SettingConfig.SystemConfigManager().GetPayVIPFeeServiceUrl() + "?createPayOrder";
            string sData = string.Format("&userId={0}&accessToken={1}&password={2}&mailbox={3}&payModeId={4}&invoiceTitle={5}&taxpayerIdentificationNumber={6}&setMealType={7}&productType={8}&orderNo={9}",
                userId, accessToken, password, mailbox, payModeId, invoiceTitle, taxpayerIdentificationNumber, setMealType, productType, orderNo);
            string outData, err;
            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(url, sData, out outData, out err))
            {
                try
                {
                    if (JsonResultPack.GetInstance(outData).RetIsOk())
                    {
                        var jsonDataStr = JsonResultPack.GetInstance(outData).GetDataKeyValue("orderNo");
                        return jsonDataStr;
                    }
                    else
                    {
                        lInfo = JsonResultPack.GetInstance(outData).Msg;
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
        /// 更改订单状态
        /// </summary>
        /// <param name="orderId">平台订单Id</param>
        /// <param name="orderServiceStatus">0:未开通1:已开通</param>
        public void SetOrdeStaterByOrderId(string userId, string accessToken, string password, string orderId, string orderServiceStatus, ref string lInfo)
        {
            // Sets an order's service status. The parameter doc gives "0" or "1" for
            // orderServiceStatus, but the value is sent without checks. Nothing is returned and
            // lInfo is left untouched on success, so callers should clear it before the call to
            // tell the outcomes apart.
            string url = SettingConfig.SystemConfigManager().GetPayVIPFeeServiceUrl() + "?setOrdeStaterByOrderId";
            string sData = string.Format("&userId={0}&accessToken={1}&password={2}&orderId={3}&orderServiceStatus={4}", userId, accessToken, password,
                orderId, orderServiceStatus);
            string outData, err;
            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(url, sData, out outData, out err))
            {
                try
                {
                    // Only a not-ok reply is acted on; an ok reply does nothing more.
                    if (!JsonResultPack.GetInstance(outData).RetIsOk())
                    {
                        lInfo = JsonResultPack.GetInstance(outData).Msg;
                        LogHelper.WriteLog(lInfo);
                    }
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog("异常", ex);
                }
            }
            else
            {
                lInfo = err;
            }
        }

        public List<UserOrderInfo> GetProductOrderList(string userId, string accessToken, string password, string productType, string setMealType,
            string orderStatus, string orderServiceStatus, ref string lInfo)
        {
            // Filters orders by productType, setMealType, orderStatus and orderServiceStatus, all
            // sent as given. The list is read from the key 'orderinfoList', which has a lowercase
            // i.
            string url = SettingConfig.SystemConfigManager().GetPayVIPFeeServiceUrl() + "?getProductOrderList";
            string sData = string.Format("&userId={0}&accessToken={1}&password={2}&productType={3}&setMealType={4}&orderStatus={5}&orderServiceStatus={6}",
                userId, accessToken, password, productType, setMealType, orderStatus, orderServiceStatus);
            string outData, err;
            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(url, sData, out outData, out err))
            {
                try
                {
                    if (JsonResultPack.GetInstance(outData).RetIsOk())
                    {
                        var result = new List<UserOrderInfo>();
                        var jsonDataStr = JsonResultPack.GetInstance(outData).GetDataKeyValue("orderinfoList");
                        result = JsonResolveTool.Deserialize<List<UserOrderInfo>>(jsonDataStr);
                        return result;
                    }
                    else
                    {
                        lInfo = JsonResultPack.GetInstance(outData).Msg;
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
        public List<VipPayInfo> GetUserPayInfoListByProductType(string userId, string accessToken, string password, string productType, ref string lInfo)
        {
            // Reads the same 'orderinfoList' key as GetProductOrderList but deserializes it into
            // VipPayInfo records.
            string url = SettingConfig.SystemConfigManager().GetPayVIPFeeServiceUrl() + "?getUserPayInfoListByProductType";
            string sData = string.Format("&userId={0}&accessToken={1}&password={2}&productType={3}", userId, accessToken, password, productType);
            string outData, err;
            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(url, sData, out outData, out err))
            {
                try
                {
                    if (JsonResultPack.GetInstance(outData).RetIsOk())
                    {
                        var result = new List<VipPayInfo>();
                        var jsonDataStr = JsonResultPack.GetInstance(outData).GetDataKeyValue("orderinfoList");
                        result = JsonResolveTool.Deserialize<List<VipPayInfo>>(jsonDataStr);
                        return result;
                    }
                    else
                    {
                        lInfo = JsonResultPack.GetInstance(outData).Msg;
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
        /// 产品订单在线支付
        /// </summary>
        public void PayProductOrderOnLine(string username, string accessToken, string password, string payMode, string orderNo, string invoiceTitle,
            string invoiceTaxNum, string mailboxUrl, string setMealType, string productType)
        {
            // Opens the productPay address for an existing order. Like PayVipPayOrder, it returns
            // before any payment happens and only logs a failure to open.
            string url = SettingConfig.SystemConfigManager().GetPayVIPFeeServiceUrl() + "?productPay";
            // Field order matches PayVipPayOrder up to setMealType; productType takes the slot
            // that carries price there, and no fixed price is sent.
            string sData = string.Format("&userId={0}&accessToken={1}&password={2}&payModeId={3}&orderNo={4}&invoiceTitle={5}&taxpayerIdentificationNumber={6}&mailbox={7}&setMealType={8}&productType={9}",
                username, accessToken, password, payMode, orderNo, invoiceTitle, invoiceTaxNum, mailboxUrl, setMealType, productType);
            try
            {
                Process.Start(url + sData);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("打开支付页面失败:", ex);
            }

        }

        #endregion
    }
}
