/*
 * Client calls for a family of web services: user activity, bulletin subscription, user info and
 * VIP or product payment. Most public methods follow one path. They read a service base URL from
 * SettingConfig.SystemConfigManager(), add "?method" and a string of "&key=value" pairs, and send
 * it through HttpWebRequestUtils.RequestString. They then wrap the reply in JsonResultPack, check
 * RetIsOk(), and deserialize one named entry under data with JsonResolveTool. Failures come back
 * as false, null, 0 or "", with a message in the ref lInfo where the method writes one. The two
 * payment-page methods instead open the built URL through Process.Start.
 */
using Comm.Library.Log;
using System;
using System.Collections.Generic;
using System.IO;
using WELRITEC.AttachmentModels;
using WELRITEC.BaseLibrary;
using WELRITEC.HttpWebRequestUtils;
using WELRITEC.JsonHelper;
namespace WELRITEC.ToolService
{
   /// <summary>
   /// The class has no fields, so calls share no state and need no set order. The only order shown
   /// is that a verification code is sent before it is checked, and that an order is created before
   /// its payment page is opened. The user's userId, accessToken and password are passed into every
   /// call that needs them.
   /// </summary>
   internal class ToolService : IToolService
    {
       #region 接口
        /// <summary>
        /// Reports one activity event to the user-activity service. Login and logout differ only in
        /// the activityType value, which is sent unchanged. It returns true, with the server's Msg
        /// in lInfo, only when the reply parses and RetIsOk() holds.
        /// </summary>
        public bool UserLoginOrLogout(string devicelId, string userName, string platformId, string toolId, string toolVersion, string deciveSystem, string activityType, string orgCode, string companyName, string coordinate, string position, ref string lInfo)
        {
            // The base URL gets the service method name as the first query item. Each parameter
            // string in this class begins with '&' to follow it, and the payment-page methods
            // below join the two directly with '+'.
            string loginOrLogutURL = SettingConfig.SystemConfigManager().GetUserActivetyServiceUrl() + "?userLoginOrLogout";
            // Eleven values fill {0} to {10} in argument order. The parameter devicelId goes out
            // under the key deviceId and deciveSystem under deviceSystem, so the server keys are
            // not the C# names.
            string loginPamas = string.Format("&deviceId={0}&userName={1}&platformId={2}&toolId={3}&toolVersion={4}&deviceSystem={5}&activityType={6}&orgCode={7}&companyName={8}&coordinate={9}&position={10}", devicelId, userName, platformId, toolId, toolVersion, deciveSystem, activityType, orgCode, companyName, coordinate, position);
            // res is read only after RequestString returns true, and msgStr only on the false
            // path.
            string res;
            string msgStr;
            // A failed request returns false from the block below with msgStr in lInfo, as in the
            // query methods.
            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(loginOrLogutURL, loginPamas, out  res, out  msgStr))
            {
                // The reply is wrapped once here and reused for both the status check and the
                // message, while the query methods call GetInstance again for each field they
                // read.
                JsonResultPack pack = JsonResultPack.GetInstance(res);
                if (pack.RetIsOk())
                {
                  lInfo = pack.Msg;
                    return true;
                }
                else
                {
                    // On rejection, a progress marker and then the raw reply are logged so the
                    // full server answer can be found in the log. lInfo then takes Msg, or the
                    // whole raw reply text when Msg is null or empty.
                    LogHelper.WriteLog(">>>当前进度：服务器返回错误");
                    LogHelper.WriteLog(res);
                    if (!string.IsNullOrEmpty(pack.Msg))
                        lInfo = pack.Msg;
                    else lInfo = res;
                    return false;
                }
            }
            {
                lInfo = msgStr;
                return false;
            }
        }
        /// <summary>
        /// 提交订阅信息
        /// </summary>
        public bool SubmitSubscribeInfo(string userId, string accessToken, string password, string keywords, string regions, string industryTypes, ref string lInfo)
        {
            // Sends a whole subscription (keywords, regions and industry types) to the
            // bulletin-subscribe service in one request. The server's Msg comes back in lInfo on
            // success and, when present, on rejection.
            string loginOrLogutURL = SettingConfig.SystemConfigManager().GetBulletinSubscribeServiceUrl() + "?submitSubscribeInfo";
            // keywords, regions and industryTypes each travel as a single string value. Any
            // packing of several entries into one value is left to the caller and the server, and
            // nothing here splits or joins them.
            string loginPamas = string.Format("&userId={0}&accessToken={1}&password={2}&keywords={3}&regions={4}&industryTypes={5}", userId, accessToken, password, keywords, regions, industryTypes);
            string res;
            string msgStr;
            // Three outcomes, as in the login call. RetIsOk gives true. A server rejection gives
            // false with Msg or the raw reply. A failed request gives false with the transport
            // message msgStr.
            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(loginOrLogutURL, loginPamas, out  res, out  msgStr))
            {
                JsonResultPack pack = JsonResultPack.GetInstance(res);
                if (pack.RetIsOk())
                {
                   lInfo = pack.Msg;
                    return true;
                }
                else
                {
                    // The logged marker names the submit step so that a rejected reply can be told
                    // apart from the other calls in the same log.
                    LogHelper.WriteLog(">>>当前进度：提交订阅信息");
                    LogHelper.WriteLog(res);
                    if (!string.IsNullOrEmpty(pack.Msg))
                        lInfo = pack.Msg;
                    else lInfo = res;
                    return false;
                }
            }
            else
            {
                lInfo = msgStr;
                return false;
            }
        }
        /// <summary>
        /// 获取订阅信息
        /// </summary>
        public Model.SubscribeInfo GetSubscribeInfo(string userId, string accessToken, string password, ref  string lInfo)
        {
            // Reads the stored subscription for one user. GetDataKeyValue takes the subscribeInfo
            // entry under data as JSON text, and JsonResolveTool turns it into
            // Model.SubscribeInfo.
            string reqUrl = SettingConfig.SystemConfigManager().GetBulletinSubscribeServiceUrl() + "?getSubscribeInfo";
            string reqParam = string.Format("&userId={0}&accessToken={1}&password={2}", userId, accessToken, password);
            string res;
            string msgStr;
            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(reqUrl, reqParam, out  res, out  msgStr))
            {
                // The try covers parsing and deserialization only. A malformed reply or JSON that
                // does not fit SubscribeInfo is logged and gives null, with lInfo left as the
                // caller passed it.
                try
                {
                    // GetInstance(res) is called again for each field read in this branch rather
                    // than kept in a variable, so the same response text is handed to it three
                    // times on success.
                    if (JsonResultPack.GetInstance(res).RetIsOk())
                    {
                        string data = JsonResultPack.GetInstance(res).GetDataKeyValue("subscribeInfo");
                        WELRITEC.ToolService.Model.SubscribeInfo sub = JsonResolveTool.Deserialize<WELRITEC.ToolService.Model.SubscribeInfo>(data);
                        // The server's Msg is copied out on success too, so lInfo is written on
                        // every path of this method except the exception path.
                        lInfo = JsonResultPack.GetInstance(res).Msg;
                        return sub;
                    }
                    else
                    {
                        // A rejection also returns null. The caller can tell a rejection from a
                        // transport failure or a parse exception only by what lInfo then holds.
                        lInfo = JsonResultPack.GetInstance(res).Msg;
                        LogHelper.WriteLog(lInfo);
                        return null;
                    }
                }
                catch (Exception e)
                {
                    LogHelper.WriteLog("异常", e);
                    return null;
                }
            }
            else
            {
                lInfo = msgStr;
                return null;
            }
        }
        /// <summary>
        /// 获取公告列表
        /// </summary>
        public List<WELRITEC.ToolService.Model.Bulletin> GetBulletinList(string userId, string accessToken, string password, string searchWord, string keywords, string regions, string industryTypes, string bulletinType, string pageSize, string pageNum, string startTime, string endTime, string bulletinSourceId, ref string lInfo)
        {
            // Fetches one page of bulletins filtered by search word, the subscription fields,
            // type, time window and source. The three count methods and the per-source count below
            // call the same ?getBulletinList endpoint with pageSize 1 and read only the total.
            string reqUrl = SettingConfig.SystemConfigManager().GetBulletinSubscribeServiceUrl() + "?getBulletinList";
            // The arguments are not in the method's parameter order: pageNum is the twelfth
            // argument, so it fills page={11} after endTime, and bulletinSourceId fills {12}. For
            // example, pageSize "20" and pageNum "3" give
            // "&pageSize=20&startTime=..&endTime=..&page=3". Values other than accessToken pass
            // through EscapeQueryValue, so null filters are sent as empty pairs such as
            // "&keywords=".
            string reqParam = string.Format("&userId={0}&accessToken={1}&password={2}&searchWord={3}&keywords={4}&regions={5}&industryTypes={6}&bulletinType={7}&pageSize={8}&startTime={9}&endTime={10}&page={11}&bulletinSourceId={12}", EscapeQueryValue(userId), accessToken, EscapeQueryValue(password), EscapeQueryValue(searchWord), EscapeQueryValue(keywords), EscapeQueryValue(regions), EscapeQueryValue(industryTypes), EscapeQueryValue(bulletinType), EscapeQueryValue(pageSize), EscapeQueryValue(startTime), EscapeQueryValue(endTime), EscapeQueryValue(pageNum), EscapeQueryValue(bulletinSourceId));
            string res;
            string msgStr;
            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(reqUrl, reqParam, out  res, out  msgStr))
            {
                try
                {
                    if (JsonResultPack.GetInstance(res).RetIsOk())
                    {
                        List<WELRITEC.ToolService.Model.Bulletin> bulletinList = new List<WELRITEC.ToolService.Model.Bulletin>();
                        // The bulletinList entry under data holds the page, and whatever
                        // Deserialize yields for it, including null, is returned. On this success
                        // path lInfo is not written.
                        string data = JsonResultPack.GetInstance(res).GetDataKeyValue("bulletinList");
                        bulletinList = JsonResolveTool.Deserialize<List<WELRITEC.ToolService.Model.Bulletin>>(data);
                        return bulletinList;
                    }
                    else
                    {
                        lInfo = JsonResultPack.GetInstance(res).Msg;
                        // Only the server message is logged here, not the raw reply as in the
                        // bool-returning methods.
                        LogHelper.WriteLog(lInfo);
                        return null;
                    }
                }
                catch (Exception e)
                {
                    LogHelper.WriteLog("异常", e);
                    return null;
                }
            }
            else
            {
                lInfo = msgStr;
                return null;
            }
        }
        /// <summary>
        /// 获取公告总数
        /// </summary>
        public int GetBulletinTotalCount(ref string lInfo)
        {
            // Gets the overall total with a one-item probe of the bulletin list. pageSize and page
            // are both "1", and only the reply's Size field is used, so the items themselves are
            // ignored.
            string reqUrl = SettingConfig.SystemConfigManager().GetBulletinSubscribeServiceUrl() + "?getBulletinList";
            // Every filter and every credential is sent as an empty string, and no
            // bulletinSourceId pair is included, so no user, filter or source narrows the request.
            string reqParam = string.Format("&userId={0}&accessToken={1}&password={2}&searchWord={3}&keywords={4}&regions={5}&industryTypes={6}&bulletinType={7}&pageSize={8}&startTime={9}&endTime={10}&page={11}", "", "", "", "", "", "", "", "", "1", "", "", "1");
            string res;
            string msgStr;
            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(reqUrl, reqParam, out  res, out  msgStr))
            {
                try
                {
                    if (JsonResultPack.GetInstance(res).RetIsOk())
                    {
                        int count;
                        // int.TryParse leaves count at 0 when Size is null, empty or not a whole
                        // number. A Size of "1532" returns 1532, while "" or "12.5" returns 0.
                        // That is the same value the failure paths give, and lInfo is not touched
                        // in that case.
                        int.TryParse(JsonResultPack.GetInstance(res).Size, out count);
                        return count;
                    }
                    else
                    {
                        // A rejection, an exception and a failed request also return 0. Only
                        // lInfo, written on the rejection and request-failure paths, separates
                        // them from a true total of zero.
                        lInfo = JsonResultPack.GetInstance(res).Msg;
                        LogHelper.WriteLog(lInfo);
                        return 0;
                    }
                }
                catch (Exception e)
                {
                    LogHelper.WriteLog("异常", e);
                    return 0;
                }
            }
            else
            {
                lInfo = msgStr;
                return 0;
            }
        }
        /// <summary>
        /// 获取订阅公告总数
        /// </summary>
        public int GetSubBulletinTotalCount(string keywords, string regions, string industryTypes, ref string lInfo)
        {
            // The same one-item probe as GetBulletinTotalCount, but with the caller's keywords,
            // regions and industryTypes as filters, so Size reflects only the bulletins the server
            // matches to them.
            string reqUrl = SettingConfig.SystemConfigManager().GetBulletinSubscribeServiceUrl() + "?getBulletinList";
            // The three filters fill {4}, {5} and {6} as given, with no escaping. The credentials
            // go empty, so the request carries no user identity.
            string reqParam = string.Format("&userId={0}&accessToken={1}&password={2}&searchWord={3}&keywords={4}&regions={5}&industryTypes={6}&bulletinType={7}&pageSize={8}&startTime={9}&endTime={10}&page={11}", "", "", "", "", keywords, regions, industryTypes, "", "1", "", "", "1");
            string res;
            string msgStr;
            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(reqUrl, reqParam, out  res, out  msgStr))
            {
                try
                {
                    if (JsonResultPack.GetInstance(res).RetIsOk())
                    {
                        int count;
                        int.TryParse(JsonResultPack.GetInstance(res).Size, out count);
                        return count;
                    }
                    else
                    {
                        lInfo = JsonResultPack.GetInstance(res).Msg;
                        LogHelper.WriteLog(lInfo);
                        return 0;
                    }
                }
                catch (Exception e)
                {
                    LogHelper.WriteLog("异常", e);
                    return 0;
                }
            }
            else
            {
                lInfo = msgStr;
                return 0;
            }
        }
        /// <summary>
        /// 获取今日公告总数
        /// </summary>
        public int GetTodayBulletinCount(string starTime, string endTime, ref string lInfo)
        {
            // Counts bulletins in a time window. starTime and endTime fill {9} and {10}, and every
            // other filter is empty. No day bounds are computed here; the caller supplies both
            // ends in whatever text form the server parses.
            string reqUrl = SettingConfig.SystemConfigManager().GetBulletinSubscribeServiceUrl() + "?getBulletinList";
            string reqParam = string.Format("&userId={0}&accessToken={1}&password={2}&searchWord={3}&keywords={4}&regions={5}&industryTypes={6}&bulletinType={7}&pageSize={8}&startTime={9}&endTime={10}&page={11}", "", "", "", "", "", "", "", "", "1", starTime, endTime, "1");
            string res;
            string msgStr;
            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(reqUrl, reqParam, out  res, out  msgStr))
            {
                try
                {
                    if (JsonResultPack.GetInstance(res).RetIsOk())
                    {
                        int count;
                        // A reply with RetIsOk but no parsable Size yields 0, the same as an empty
                        // window.
                        int.TryParse(JsonResultPack.GetInstance(res).Size, out count);
                        return count;
                    }
                    else
                    {
                        lInfo = JsonResultPack.GetInstance(res).Msg;
                        LogHelper.WriteLog(lInfo);
                        return 0;
                    }
                }
                catch (Exception e)
                {
                    LogHelper.WriteLog("异常", e);
                    return 0;
                }
            }
            else
            {
                lInfo = msgStr;
                return 0;
            }
        }
        /// <summary>
        /// 获取某来源公告数量
        /// </summary>
        public int GetBulletinCountBySourceId(string bulletinSourceId, ref  string lInfo)
        {
            // Per-source count: the same probe, with bulletinSourceId appended as {12} and every
            // other filter empty. string.Format writes a null argument as nothing, so a null id
            // gives "&bulletinSourceId=".
            string reqUrl = SettingConfig.SystemConfigManager().GetBulletinSubscribeServiceUrl() + "?getBulletinList";
            string reqParam = string.Format("&userId={0}&accessToken={1}&password={2}&searchWord={3}&keywords={4}&regions={5}&industryTypes={6}&bulletinType={7}&pageSize={8}&startTime={9}&endTime={10}&page={11}&bulletinSourceId={12}","","","","","","","","","1","","","1",bulletinSourceId);
            string res;
            string msgStr;
            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(reqUrl, reqParam, out  res, out  msgStr))
            {
                try
                {
                    if (JsonResultPack.GetInstance(res).RetIsOk())
                    {
                        int count;
                        // As in the other counts, a Size that does not parse returns 0 and leaves
                        // lInfo unchanged.
                        int.TryParse(JsonResultPack.GetInstance(res).Size, out count);
                        return count;
                    }
                    else
                    {
                        lInfo = JsonResultPack.GetInstance(res).Msg;
                        LogHelper.WriteLog(lInfo);
                        return 0;
                    }
                }
                catch (Exception e)
                {
                    LogHelper.WriteLog("异常", e);
                    return 0;
                }
            }
            else
            {
                lInfo = msgStr;
                return 0;
            }
        }
        /// <summary>
        /// 获取公告来源信息列表
        /// </summary>
        public List<WELRITEC.ToolService.Model.BulletinSourceInfo> GetBulletinSourceInfoList(string userId, string accessToken, string password, string bulletinTotalCount, ref  string lInfo)
        {
            // Loads the list of bulletin sources, then downloads each source's logo into
            // BulletinSourceLogo one after another on the calling thread. The call lasts as long
            // as the list request plus every logo download.
            string reqUrl = SettingConfig.SystemConfigManager().GetBulletinSubscribeServiceUrl() + "?getBulletinSourceInfoList";
            // bulletinTotalCount is sent under the key isGetBulletinCount, and its value goes
            // through unchanged.
            string reqParam = string.Format("&userId={0}&accessToken={1}&password={2}&isGetBulletinCount={3}", userId, accessToken, password, bulletinTotalCount); ;
            string res;
            string msgStr;
            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(reqUrl, reqParam, out  res, out  msgStr))
            {
                try
                {
                    if (JsonResultPack.GetInstance(res).RetIsOk())
                    {
                        List<WELRITEC.ToolService.Model.BulletinSourceInfo> bulletinSourceInfoList = new List<WELRITEC.ToolService.Model.BulletinSourceInfo>();
                        // The list sits under the bulletinSourceInfoList entry of data.
                        string data = JsonResultPack.GetInstance(res).GetDataKeyValue("bulletinSourceInfoList");
                        bulletinSourceInfoList = JsonResolveTool.Deserialize<List<WELRITEC.ToolService.Model.BulletinSourceInfo>>(data);
                        // A null or empty list skips the logo loop and is returned as it is. A
                        // successful reply can therefore give null, an empty list or a filled one.
                        if (bulletinSourceInfoList != null && bulletinSourceInfoList.Count > 0)
                        {
                            foreach (WELRITEC.ToolService.Model.BulletinSourceInfo bulletinSourceInfo in bulletinSourceInfoList)
                            {
                                // Sources with no logo URL keep BulletinSourceLogo at whatever
                                // Deserialize left it.
                                if (!string.IsNullOrEmpty(bulletinSourceInfo.BulletinSourceLogoUrl))
                                {
                                    // This inner try keeps one failed download from stopping the
                                    // rest. The URL is logged and the loop goes on to the next
                                    // source, while the outer catch handles failures in parsing
                                    // the list.
                                    try
                                    {
                                        System.Drawing.Image remoteImage = null;
                                        // DownloadFile receives the stream by ref, so it may fill
                                        // this MemoryStream or hand back another one. The null
                                        // check below covers the case where it hands back none.
                                        Stream remoteSteam = new MemoryStream();
                                        if (HttpWebRequestUtils.HttpWebRequestUtils.DownloadFile(bulletinSourceInfo.BulletinSourceLogoUrl, ref remoteSteam))
                                        {
                                            // A false return from DownloadFile or an empty stream
                                            // skips the assignment, so the logo keeps its earlier
                                            // value rather than being set to null.
                                            if (remoteSteam != null && remoteSteam.Length > 0)
                                            {
                                                try
                                                {
                                                    // Image.FromStream with validation on throws for
                                                    // data that is not a readable image, and the catch
                                                    // turns that into a null logo. A GDI+ image made
                                                    // from a stream keeps reading that stream, so the
                                                    // stream must stay open while the logo is in use.
                                                    remoteImage = System.Drawing.Image.FromStream(remoteSteam, true);
                                                }
                                                catch (Exception)
                                                {
                                                    remoteImage = null;
                                                }
                                                bulletinSourceInfo.BulletinSourceLogo = remoteImage;
                                            }
                                        }
                                    }
                                    catch
                                    {
                                        LogHelper.WriteLog("下载公告来源Logo异常：" + bulletinSourceInfo.BulletinSourceLogoUrl);
                                    }
                                }
                            }
                        }
                        // The list goes back even when some or all logos failed; each entry's logo
                        // is set or left as described above.
                        return bulletinSourceInfoList;
                    }
                    else
                    {
                        lInfo = JsonResultPack.GetInstance(res).Msg;
                        LogHelper.WriteLog(lInfo);
                        return null;
                    }
                }
                catch (Exception e)
                {
                    LogHelper.WriteLog("异常", e);
                    return null;
                }
            }
            else
            {
                lInfo = msgStr;
                return null;
            }
        }
        /// <summary>
        /// 获取公告详细信息
        /// </summary>
        public WELRITEC.ToolService.Model.BulletinInfo GetBulletinInfo(string userId, string accessToken, string password, string bulletinId, ref  string lInfo)
        {
            // Fetches one bulletin's full detail by bulletinId from the bulletinInfo entry under
            // data. Success puts the server's Msg in lInfo; a rejection logs it and returns null.
            string reqUrl = SettingConfig.SystemConfigManager().GetBulletinSubscribeServiceUrl() + "?getBulletinInfo";
            string reqParam = string.Format("&userId={0}&accessToken={1}&password={2}&bulletinId={3}", userId, accessToken, password, bulletinId);
            string res;
            string msgStr;
            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(reqUrl, reqParam, out  res, out  msgStr))
            {
                try
                {
                    if (JsonResultPack.GetInstance(res).RetIsOk())
                    {
                        string data = JsonResultPack.GetInstance(res).GetDataKeyValue("bulletinInfo");
                        WELRITEC.ToolService.Model.BulletinInfo bulletinInfo = JsonResolveTool.Deserialize<WELRITEC.ToolService.Model.BulletinInfo>(data);
                        lInfo = JsonResultPack.GetInstance(res).Msg;
                        return bulletinInfo;
                    }
                    else
                    {
                        lInfo = JsonResultPack.GetInstance(res).Msg;
                        LogHelper.WriteLog(lInfo);
                        return null;
                    }
                }
                catch (Exception e)
                {
                    LogHelper.WriteLog("异常", e);
                    return null;
                }
            }
            else
            {
                lInfo = msgStr;
                return null;
            }
        }
        /// <summary>
        /// 请求手机验证码
        /// </summary>
        public bool SentVerificationCode(string phoneNum, ref string lInfo)
        {
            // Asks the user-info service to send a verification code to the phone number under the
            // key telephoneNum. Only the send request is made here; the code the user receives is
            // checked by VerificationIdentityByTelphoneNum.
            string loginOrLogutURL = SettingConfig.SystemConfigManager().GetUserInfoServiceUrl() + "?sentVerificationCode";
            string loginPamas = string.Format("&telephoneNum={0}", phoneNum);
            string res;
            string msgStr;
            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(loginOrLogutURL, loginPamas, out  res, out  msgStr))
            {
                JsonResultPack pack = JsonResultPack.GetInstance(res);
                if (pack.RetIsOk())
                {
                   lInfo = pack.Msg;
                    return true;
                }
                else
                {
                    // The marker names the code request step, followed by the raw reply, in the
                    // same pattern as the other bool-returning calls.
                    LogHelper.WriteLog(">>>当前操作：获取验证码");
                    LogHelper.WriteLog(res);
                    if (!string.IsNullOrEmpty(pack.Msg))
                        lInfo = pack.Msg;
                    else lInfo = res;
                    return false;
                }
            }
            else
            {
                lInfo = msgStr;
                return false;
            }
        }
        /// <summary>
        /// 验证手机验证码
        /// </summary>
        public string VerificationIdentityByTelphoneNum(string phoneNum, string verificationCode, ref  string lInfo)
        {
            // Checks a phone number and code pair and, on RetIsOk, returns the userId the server
            // supplies. Unlike the other readers, it deserializes the whole Data text rather than
            // one entry under it, and treats Data as a flat JSON object of string values.
            string loginOrLogutURL = SettingConfig.SystemConfigManager().GetUserInfoServiceUrl() + "?verificationIdentityByTelphoneNum";
            string loginPamas = string.Format("&telephoneNum={0}&verificationCode={1}", phoneNum, verificationCode);
            string res;
            string msgStr;
            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(loginOrLogutURL, loginPamas, out  res, out  msgStr))
            {
                JsonResultPack pack = JsonResultPack.GetInstance(res);
                if (pack.RetIsOk())
                {
                    string data = JsonResultPack.GetInstance(res).Data;
                    Dictionary<string, string> dic = JsonResolveTool.Deserialize<Dictionary<string, string>>(data);
                    // A success reply without a userId entry falls through to the final return
                    // null with lInfo unchanged. A failed request reaches the same final line.
                    if (dic.ContainsKey("userId"))
                    {
                        return dic["userId"];
                    }
                }
                else
                {
                    LogHelper.WriteLog(">>>当前操作：验证身份");
                    LogHelper.WriteLog(res);
                    if (!string.IsNullOrEmpty(pack.Msg))
                        lInfo = pack.Msg;
                    else lInfo = res;
                    return null;
                }
            }
            return null;
        }
        /// <summary>
        /// 获取用户VIP信息
        /// </summary>
        public WELRITEC.ToolService.Model.UserVipInfo GetUserVipInfo(string userId, string accessToken, string password, ref  string lInfo)
        {
            // Reads the user's VIP record from the userVipInfo entry under data into
            // Model.UserVipInfo. The server's Msg is copied to lInfo on success and on rejection.
            string reqUrl = SettingConfig.SystemConfigManager().GetUserInfoServiceUrl() + "?getUserVipInfo";
            string reqParam = string.Format("&userId={0}&accessToken={1}&password={2}", userId, accessToken, password);
            string res;
            string msgStr;
            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(reqUrl, reqParam, out  res, out  msgStr))
            {
                try
                {
                    if (JsonResultPack.GetInstance(res).RetIsOk())
                    {
                        string data = JsonResultPack.GetInstance(res).GetDataKeyValue("userVipInfo");
                        WELRITEC.ToolService.Model.UserVipInfo vips = JsonResolveTool.Deserialize<WELRITEC.ToolService.Model.UserVipInfo>(data);
                        lInfo = JsonResultPack.GetInstance(res).Msg;
                        return vips;
                    }
                    else
                    {
                        lInfo = JsonResultPack.GetInstance(res).Msg;
                        LogHelper.WriteLog(lInfo);
                        return null;
                    }
                }
                catch (Exception e)
                {
                    LogHelper.WriteLog("异常", e);
                    return null;
                }
            }
            else
            {
                lInfo = msgStr;
                return null;
            }
        }
        /// <summary>
        /// 获取服务器时间
        /// </summary>
        public bool GetTimeV2(string devicelId, string userName, string platformId, string toolId, string toolVersion, string deciveSystem, string activityType, ref string lInfo)
        {
            // Sends the first seven device and tool fields of UserLoginOrLogout, without
            // organisation, company, coordinate or position, to ?getTimeV2. The result is only a
            // bool plus the server's Msg in lInfo; no time value is parsed in this method.
            string loginOrLogutURL = SettingConfig.SystemConfigManager().GetUserActivetyServiceUrl() + "?getTimeV2";
            string loginPamas = string.Format("&deviceId={0}&userName={1}&platformId={2}&toolId={3}&toolVersion={4}&deviceSystem={5}&activityType={6}", devicelId, userName, platformId, toolId, toolVersion, deciveSystem, activityType);
            string res;
            string msgStr;
            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(loginOrLogutURL, loginPamas, out  res, out  msgStr))
            {
                JsonResultPack pack = JsonResultPack.GetInstance(res);
                if (pack.RetIsOk())
                {
                   lInfo = pack.Msg;
                    return true;
                }
                else
                {
                    // The same marker text as the login call is logged on rejection, so the raw
                    // reply that follows it is what tells the two calls apart in the log.
                    LogHelper.WriteLog(">>>当前进度：服务器返回错误");
                    LogHelper.WriteLog(res);
                    if (!string.IsNullOrEmpty(pack.Msg))
                        lInfo = pack.Msg;
                    else lInfo = res;
                    return false;
                }
            }
            {
                // A failed request returns false without writing lInfo, so the caller keeps
                // whatever value it passed in.
                return false;
            }
        }
        /// <summary>
        /// 获取VIP集合
        /// </summary>
        public List<WELRITEC.ToolService.Model.VipSetMeal> GetVipSetMealList(string userId, string accessToken, string password, ref  string lInfo)
        {
            // Lists VIP packages. From this method to the end of the class, every call goes to the
            // base URL from GetPayVIPFeeServiceUrl.
            string reqUrl = SettingConfig.SystemConfigManager().GetPayVIPFeeServiceUrl() + "?getVipSetMealList";
            string reqParam = string.Format("&userId={0}&accessToken={1}&password={2}", userId, accessToken, password);
            string res;
            string msgStr;
            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(reqUrl, reqParam, out  res, out  msgStr))
            {
                try
                {
                    if (JsonResultPack.GetInstance(res).RetIsOk())
                    {
                        List<WELRITEC.ToolService.Model.VipSetMeal> vipSetMealList = new List<WELRITEC.ToolService.Model.VipSetMeal>();
                        // The packages sit under vipSetMealList. On success, lInfo is not written.
                        string data = JsonResultPack.GetInstance(res).GetDataKeyValue("vipSetMealList");
                        vipSetMealList = JsonResolveTool.Deserialize<List<WELRITEC.ToolService.Model.VipSetMeal>>(data);
                        return vipSetMealList;
                    }
                    else
                    {
                        lInfo = JsonResultPack.GetInstance(res).Msg;
                        LogHelper.WriteLog(lInfo);
                        return null;
                    }
                }
                catch (Exception e)
                {
                    LogHelper.WriteLog("异常", e);
                    return null;
                }
            }
            else
            {
                lInfo = msgStr;
                return null;
            }
        }
        /// <summary>
        /// 获取支付方式
        /// </summary>
        public List<WELRITEC.ToolService.Model.PayModeInfo> GetPayTypes(string username, string accessToken, string password, ref  string lInfo)
        {
            string reqUrl = SettingConfig.SystemConfigManager().GetPayVIPFeeServiceUrl() + "?getPayModeInfoList";
            // The value passed as username is sent under the key userId.
            string reqParam = string.Format("&userId={0}&accessToken={1}&password={2}", username, accessToken, password);
            string res;
            string msgStr;
            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(reqUrl, reqParam, out  res, out  msgStr))
            {
                try
                {
                    if (JsonResultPack.GetInstance(res).RetIsOk())
                    {
                        // The payment modes are read from payModeInfoList, and the server's Msg is
                        // copied to lInfo on success as well as on rejection.
                        string data = JsonResultPack.GetInstance(res).GetDataKeyValue("payModeInfoList");
                        List<WELRITEC.ToolService.Model.PayModeInfo> payTypes = JsonResolveTool.Deserialize<List<WELRITEC.ToolService.Model.PayModeInfo>>(data);
                        lInfo = JsonResultPack.GetInstance(res).Msg;
                        return payTypes;
                    }
                    else
                    {
                        lInfo = JsonResultPack.GetInstance(res).Msg;
                        LogHelper.WriteLog(lInfo);
                        return null;
                    }
                }
                catch (Exception e)
                {
                    LogHelper.WriteLog("异常", e);
                    return null;
                }
            }
            else
            {
                lInfo = msgStr;
                return null;
            }
        }
        /// <summary>
        /// 创建VIP订单
        /// </summary>
        public string CreateVipPayOrder(string username, string accessToken, string password, string payMode, string orderNo, string invoiceTitle, string invoiceTaxNum, string mailboxUrl, string setMealType, ref string lInfo)
        {
            // Registers a VIP order and returns the order number the server reports under
            // data.orderNo. An empty string stands for a rejection, a parse exception or a failed
            // request.
            string reqUrl = SettingConfig.SystemConfigManager().GetPayVIPFeeServiceUrl() + "?createVipPayOrder";
            // Ten placeholders: payMode goes out as payModeId, invoiceTaxNum as
            // taxpayerIdentificationNumber and mailboxUrl as mailbox. price is always the fixed
            // text "1.01", not a caller value. The values are not escaped here, unlike the page
            // URL built in PayVipPayOrder.
            string reqParam = string.Format("&userId={0}&accessToken={1}&password={2}&payModeId={3}&orderNo={4}&invoiceTitle={5}&taxpayerIdentificationNumber={6}&mailbox={7}&setMealType={8}&price={9}", username, accessToken, password, payMode, orderNo, invoiceTitle, invoiceTaxNum, mailboxUrl, setMealType, "1.01");
            string res;
            string msgStr;
            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(reqUrl, reqParam, out  res, out  msgStr))
            {
                try
                {
                    if (JsonResultPack.GetInstance(res).RetIsOk())
                    {
                        // The returned value is what the server reports, which is not necessarily
                        // the orderNo that was sent.
                        string data = JsonResultPack.GetInstance(res).GetDataKeyValue("orderNo");
                        return data;
                    }
                    else
                    {
                        lInfo = JsonResultPack.GetInstance(res).Msg;
                        LogHelper.WriteLog(lInfo);
                        return "";
                    }
                }
                catch (Exception e)
                {
                    // Exceptions leave lInfo untouched, so "" with an unchanged lInfo points to a
                    // failure that was written only to the log.
                    LogHelper.WriteLog("异常", e);
                    return "";
                }
            }
            else
            {
                lInfo = msgStr;
                return "";
            }
        }
        /// <summary>
        /// VIP支付
        /// </summary>
        public void PayVipPayOrder(string username, string accessToken, string password, string payMode, string orderNo, string invoiceTitle, string invoiceTaxNum, string mailboxUrl, string setMealType)
        {
             // Opens the VIP payment page instead of calling the service. The same fields as
             // CreateVipPayOrder are escaped and joined to the ?VipPay URL, and the full string is
             // passed to Process.Start. On the shell-execute path, that opens it with the system's
             // default handler for the URL.
             string reqUrl = SettingConfig.SystemConfigManager().GetPayVIPFeeServiceUrl() + "?VipPay";
            // Each value is escaped because the whole URL is passed as one string. For example, an
            // invoice title "A&B Co" becomes "invoiceTitle=A%26B%20Co", so its & does not start a
            // new pair. price is again the fixed "1.01".
            string reqParam = string.Format("&userId={0}&accessToken={1}&password={2}&payModeId={3}&orderNo={4}&invoiceTitle={5}&taxpayerIdentificationNumber={6}&mailbox={7}&setMealType={8}&price={9}", EscapeQueryValue(username), EscapeQueryValue(accessToken), EscapeQueryValue(password), EscapeQueryValue(payMode), EscapeQueryValue(orderNo), EscapeQueryValue(invoiceTitle), EscapeQueryValue(invoiceTaxNum), EscapeQueryValue(mailboxUrl), EscapeQueryValue(setMealType), "1.01");
            try
            {
                // The method returns as soon as the page is launched and learns nothing about the
                // payment. Only a failure to launch is logged.
                System.Diagnostics.Process.Start(reqUrl + reqParam);
            }
            catch (Exception e)
            {
                LogHelper.WriteLog("打开支付页面失败:", e);
            }
        }
        /// <summary>
        /// 根据订单号获取包年包月订单明细
        /// </summary>
        public List<WELRITEC.ToolService.Model.VipPayInfo> GetPayInfoListByOrderNo(string userId, string accessToken, string password, string orderNo, ref  string lInfo) 
        {
            // Reads the payment records for one order number from data.vipPayInfoList into
            // Model.VipPayInfo items. On success, lInfo is not written.
            string reqUrl = SettingConfig.SystemConfigManager().GetPayVIPFeeServiceUrl() + "?getPayInfoListByOrderNo";
            string reqParam = string.Format("&userId={0}&accessToken={1}&password={2}&orderNo={3}", userId, accessToken, password, orderNo);
            string res;
            string msgStr;
            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(reqUrl, reqParam, out  res, out  msgStr))
            {
                try
                {
                    if (JsonResultPack.GetInstance(res).RetIsOk())
                    {
                        List<WELRITEC.ToolService.Model.VipPayInfo> vipPayInfoList = new List<Model.VipPayInfo>();
                        string data = JsonResultPack.GetInstance(res).GetDataKeyValue("vipPayInfoList");
                        vipPayInfoList = JsonResolveTool.Deserialize<List<WELRITEC.ToolService.Model.VipPayInfo>>(data);
                        return vipPayInfoList;
                    }
                    else
                    {
                        lInfo = JsonResultPack.GetInstance(res).Msg;
                        LogHelper.WriteLog(lInfo);
                        return null;
                    }
                }
                catch (Exception e)
                {
                    LogHelper.WriteLog("异常", e);
                    return null;
                }
            }
            else
            {
                lInfo = msgStr;
                return null;
            }
        }
        /// <summary>
        /// 取消VIP订单
        /// </summary>
        public bool  CancelPayOrderNo(string userId, string accessToken, string password, string orderNo, ref  string lInfo)
        {
            // Cancels one order by orderNo and returns true only when RetIsOk holds. A failed
            // request returns false and leaves lInfo unwritten, while the rejection path fills it.
            string reqUrl = SettingConfig.SystemConfigManager().GetPayVIPFeeServiceUrl() + "?cancelPayOrderNo";
            string reqParam = string.Format("&userId={0}&accessToken={1}&password={2}&orderNo={3}", userId, accessToken, password, orderNo);
            string res;
            string msgStr;
            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(reqUrl, reqParam, out  res, out  msgStr))
            {
                JsonResultPack pack = JsonResultPack.GetInstance(res);
                if (pack.RetIsOk())
                {
                    lInfo = pack.Msg;
                    return true;
                }
                else
                {
                    LogHelper.WriteLog(">>>当前操作：取消订单");
                    LogHelper.WriteLog(res);
                    if (!string.IsNullOrEmpty(pack.Msg))
                        lInfo = pack.Msg;
                    else lInfo = res;
                    return false;
                }
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// 根据用户获取包年包月订单明细
        /// </summary>
        public List<WELRITEC.ToolService.Model.VipPayInfo> GetPayInfoListByUserId(string userId, string accessToken, string password, ref  string lInfo)
        {
            // Reads the same vipPayInfoList entry as GetPayInfoListByOrderNo, but the
            // ?getVipPayInfoListByUserId endpoint selects records by user rather than by one
            // order.
            string reqUrl = SettingConfig.SystemConfigManager().GetPayVIPFeeServiceUrl() + "?getVipPayInfoListByUserId";
            string reqParam = string.Format("&userId={0}&accessToken={1}&password={2}", userId, accessToken, password);
            string res;
            string msgStr;
            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(reqUrl, reqParam, out  res, out  msgStr))
            {
                try
                {
                    if (JsonResultPack.GetInstance(res).RetIsOk())
                    {
                        List<WELRITEC.ToolService.Model.VipPayInfo> vipPayInfoList = new List<Model.VipPayInfo>();
                        string data = JsonResultPack.GetInstance(res).GetDataKeyValue("vipPayInfoList");
                        vipPayInfoList = JsonResolveTool.Deserialize<List<WELRITEC.ToolService.Model.VipPayInfo>>(data);
                        return vipPayInfoList;
                    }
                    else
                    {
                        lInfo = JsonResultPack.GetInstance(res).Msg;
                        LogHelper.WriteLog(lInfo);
                        return null;
                    }
                }
                catch (Exception e)
                {
                    LogHelper.WriteLog("异常", e);
                    return null;
                }
            }
            else
            {
                lInfo = msgStr;
                return null;
            }
        }
        /// <summary>
        /// 根据用户获取订单信息列表
        /// </summary>
        public List<WELRITEC.ToolService.Model.UserOrderInfo> GetUserOrderInfoByUserId(string userId, string accessToken, string password, ref  string lInfo)
        {
            // The ?getOrderInfoListByUserId endpoint returns orders under data.userOrderInfoList,
            // deserialized into Model.UserOrderInfo items. On success, lInfo is not written.
            string reqUrl = SettingConfig.SystemConfigManager().GetPayVIPFeeServiceUrl() + "?getOrderInfoListByUserId";
            string reqParam = string.Format("&userId={0}&accessToken={1}&password={2}", userId, accessToken, password);
            string res;
            string msgStr;
            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(reqUrl, reqParam, out  res, out  msgStr))
            {
                try
                {
                    if (JsonResultPack.GetInstance(res).RetIsOk())
                    {
                        List<WELRITEC.ToolService.Model.UserOrderInfo> userOrderInfoList = new List<Model.UserOrderInfo>();
                        string data = JsonResultPack.GetInstance(res).GetDataKeyValue("userOrderInfoList");
                        userOrderInfoList = JsonResolveTool.Deserialize<List<WELRITEC.ToolService.Model.UserOrderInfo>>(data);
                        return userOrderInfoList;
                    }
                    else
                    {
                        lInfo = JsonResultPack.GetInstance(res).Msg;
                        LogHelper.WriteLog(lInfo);
                        return null;
                    }
                }
                catch (Exception e)
                {
                    LogHelper.WriteLog("异常", e);
                    return null;
                }
            }
            else
            {
                lInfo = msgStr;
                return null;
            }
        }
        /// <summary>
        /// 根据产品类型获取产品套餐信息列表
        /// </summary>
        public List<WELRITEC.ToolService.Model.VipSetMeal> GetSetMealListByProductType(string userId, string accessToken, string password, string productType, ref  string lInfo)
        {
            // Filters packages by productType. The result is read from the entry named
            // SetMealList, with a capital S, unlike the vipSetMealList entry read by
            // GetVipSetMealList, although both become Model.VipSetMeal lists.
            string reqUrl = SettingConfig.SystemConfigManager().GetPayVIPFeeServiceUrl() + "?getSetMealListByProductType";
            string reqParam = string.Format("&userId={0}&accessToken={1}&password={2}&productType={3}", userId, accessToken, password, productType);
            string res;
            string msgStr;
            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(reqUrl, reqParam, out  res, out  msgStr))
            {
                try
                {
                    if (JsonResultPack.GetInstance(res).RetIsOk())
                    {
                        List<WELRITEC.ToolService.Model.VipSetMeal> SetMealList = new List<WELRITEC.ToolService.Model.VipSetMeal>();
                        string data = JsonResultPack.GetInstance(res).GetDataKeyValue("SetMealList");
                        SetMealList = JsonResolveTool.Deserialize<List<WELRITEC.ToolService.Model.VipSetMeal>>(data);
                        return SetMealList;
                    }
                    else
                    {
                        lInfo = JsonResultPack.GetInstance(res).Msg;
                        LogHelper.WriteLog(lInfo);
                        return null;
                    }
                }
                catch (Exception e)
                {
                    LogHelper.WriteLog("异常", e);
                    return null;
                }
            }
            else
            {
                lInfo = msgStr;
                return null;
            }
        }
        /// <summary>
        /// 创建订单信息
        /// </summary>
        public string CreatePayOrder(string userId, string accessToken, string password, string mailbox, string payModeId, string invoiceTitle, string taxpayerIdentificationNumber, string setMealType, string productType, string orderNo, ref  string lInfo)
        {
            // General product order creation: like CreateVipPayOrder, but with a productType pair
            // and no price pair. It returns the server's data.orderNo, or "" on any failure.
            string reqUrl = SettingConfig.SystemConfigManager().GetPayVIPFeeServiceUrl() + "?createPayOrder";
            // The arguments here run mailbox then payModeId, unlike the payMode-first order of the
            // VIP methods. The placeholders follow this argument list, so each key still receives
            // its own value.
            string reqParam = string.Format("&userId={0}&accessToken={1}&password={2}&mailbox={3}&payModeId={4}&invoiceTitle={5}&taxpayerIdentificationNumber={6}&setMealType={7}&productType={8}&orderNo={9}", userId, accessToken, password, mailbox, payModeId, invoiceTitle, taxpayerIdentificationNumber, setMealType, productType, orderNo);
            string res;
            string msgStr;
            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(reqUrl, reqParam, out  res, out  msgStr))
            {
                try
                {
                    if (JsonResultPack.GetInstance(res).RetIsOk())
                    {
                        string data = JsonResultPack.GetInstance(res).GetDataKeyValue("orderNo");
                        return data;
                    }
                    else
                    {
                        lInfo = JsonResultPack.GetInstance(res).Msg;
                        LogHelper.WriteLog(lInfo);
                        return "";
                    }
                }
                catch (Exception e)
                {
                    LogHelper.WriteLog("异常", e);
                    return "";
                }
            }
            else
            {
                lInfo = msgStr;
                return "";
            }
        }
        /// <summary>
        /// 设置订单的服务状态
        /// </summary>
        public void SetOrdeStaterByOrderId(string userId, string accessToken, string password, string orderId, string orderServiceStatus, ref  string lInfo) 
        {
            // Sets an order's service status by orderId. The method returns nothing, so lInfo is
            // its only result: msgStr from the request, replaced by the server's Msg when RetIsOk
            // is false.
            string reqUrl = SettingConfig.SystemConfigManager().GetPayVIPFeeServiceUrl() + "?setOrdeStaterByOrderId";
            string reqParam = string.Format("&userId={0}&accessToken={1}&password={2}&orderId={3}&orderServiceStatus={4}", userId, accessToken, password, orderId, orderServiceStatus);
            string res;
            string msgStr;
            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(reqUrl, reqParam, out  res, out  msgStr))
            {
                // This is written before parsing, so lInfo already holds msgStr when the reply is
                // accepted or when parsing throws.
                lInfo = msgStr;
                try
                {
                    if (!JsonResultPack.GetInstance(res).RetIsOk())
                    {
                        lInfo = JsonResultPack.GetInstance(res).Msg;
                        LogHelper.WriteLog(lInfo);
                    }
                }
                catch (Exception e)
                {
                    // Exceptions are logged and swallowed, so the caller cannot tell a parse
                    // failure from success except through the log.
                    LogHelper.WriteLog("异常", e);
                }
            }
            else
                lInfo = msgStr;
        }
        /// <summary>
        /// 获取工具下载订单列表（包括购买明细）
        /// </summary>
        public List<WELRITEC.ToolService.Model.UserOrderInfo> GetProductOrderList(string userId, string accessToken, string password, string productType, string setMealType, string orderStatus, string orderServiceStatus, ref  string lInfo) 
        {
            // Filters product orders by productType, setMealType, orderStatus and
            // orderServiceStatus. The status values are passed through as given, and the server
            // decides what they mean.
            string reqUrl = SettingConfig.SystemConfigManager().GetPayVIPFeeServiceUrl() + "?getProductOrderList";
            string reqParam = string.Format("&userId={0}&accessToken={1}&password={2}&productType={3}&setMealType={4}&orderStatus={5}&orderServiceStatus={6}", userId, accessToken, password, productType, setMealType, orderStatus, orderServiceStatus);
            string res;
            string msgStr;
            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(reqUrl, reqParam, out  res, out  msgStr))
            {
                try
                {
                    if (JsonResultPack.GetInstance(res).RetIsOk())
                    {
                        List<WELRITEC.ToolService.Model.UserOrderInfo> userOrderInfoList = new List<Model.UserOrderInfo>();
                        // The entry is orderinfoList, with a lower-case i.
                        // GetUserPayInfoListByProductType reads the same entry name into a
                        // different model.
                        string data = JsonResultPack.GetInstance(res).GetDataKeyValue("orderinfoList");
                         userOrderInfoList = JsonResolveTool.Deserialize<List<WELRITEC.ToolService.Model.UserOrderInfo>>(data);
                        return userOrderInfoList;
                    }
                    else
                    {
                        lInfo = JsonResultPack.GetInstance(res).Msg;
                        LogHelper.WriteLog(lInfo);
                        return null;
                    }
                }
                catch (Exception e)
                {
                    LogHelper.WriteLog("异常", e);
                    return null;
                }
            }
            else
            {
                lInfo = msgStr;
                return null;
            }
        }
        /// <summary>
        /// 根据产品类别获取用户支付列表
        /// </summary>
        public List<WELRITEC.ToolService.Model.VipPayInfo> GetUserPayInfoListByProductType(string userId, string accessToken, string password, string productType, ref  string lInfo) 
        {
            // Reads one user's payments for a product type from the
            // ?getUserPayInfoListByProductType endpoint.
            string reqUrl = SettingConfig.SystemConfigManager().GetPayVIPFeeServiceUrl() + "?getUserPayInfoListByProductType";
            string reqParam = string.Format("&userId={0}&accessToken={1}&password={2}&productType={3}", userId, accessToken, password, productType);
            string res;
            string msgStr;
            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(reqUrl, reqParam, out  res, out  msgStr))
            {
                try
                {
                    if (JsonResultPack.GetInstance(res).RetIsOk())
                    {
                        List<WELRITEC.ToolService.Model.VipPayInfo> vipPayInfoList = new List<Model.VipPayInfo>();
                        // The orderinfoList entry is deserialized into Model.VipPayInfo here
                        // rather than Model.UserOrderInfo, so its items are mapped onto the
                        // payment model's fields.
                        string data = JsonResultPack.GetInstance(res).GetDataKeyValue("orderinfoList");
                        vipPayInfoList = JsonResolveTool.Deserialize<List<WELRITEC.ToolService.Model.VipPayInfo>>(data);
                        return vipPayInfoList;
                    }
                    else
                    {
                        lInfo = JsonResultPack.GetInstance(res).Msg;
                        LogHelper.WriteLog(lInfo);
                        return null;
                    }
                }
                catch (Exception e)
                {
                    LogHelper.WriteLog("异常", e);
                    return null;
                }
            }
            else
            {
                lInfo = msgStr;
                return null;
            }
        }
        /// <summary>
        /// 产品在线支付
        /// </summary>
        public void PayProductOrderOnLine(string username, string accessToken, string password, string payMode, string orderNo, string invoiceTitle, string invoiceTaxNum, string mailboxUrl, string setMealType, string productType)
        {
            // Opens the product payment page at ?productPay in the same way PayVipPayOrder opens
            // ?VipPay, with productType added and no price pair. All ten values go through
            // EscapeQueryValue.
            string reqUrl = SettingConfig.SystemConfigManager().GetPayVIPFeeServiceUrl() + "?productPay";
            string reqParam = string.Format("&userId={0}&accessToken={1}&password={2}&payModeId={3}&orderNo={4}&invoiceTitle={5}&taxpayerIdentificationNumber={6}&mailbox={7}&setMealType={8}&productType={9}", EscapeQueryValue(username), EscapeQueryValue(accessToken), EscapeQueryValue(password), EscapeQueryValue(payMode), EscapeQueryValue(orderNo), EscapeQueryValue(invoiceTitle), EscapeQueryValue(invoiceTaxNum), EscapeQueryValue(mailboxUrl), EscapeQueryValue(setMealType), EscapeQueryValue(productType));
            try
            {
                // As with the VIP page, control returns at once and the payment outcome is not
                // seen here. A launch failure is only logged.
                System.Diagnostics.Process.Start(reqUrl + reqParam);
            }
            catch (Exception e)
            {
                LogHelper.WriteLog("打开支付页面失败:", e);
            }
        }

        /// <summary>
        /// Percent-encodes one query value for the browser URLs; null or empty gives "", and "a
        /// b&amp;c" gives "a%20b%26c". It is used by the two methods that open a payment page and by
        /// the bulletin list request; other requests insert values as given.
        /// </summary>
        private static string EscapeQueryValue(string value)
        {
            // Uri.EscapeDataString leaves letters, digits and - _ . ~ as they are and writes every
            // other character as UTF-8 percent triples, so "é" becomes "%C3%A9".
            return string.IsNullOrEmpty(value) ? string.Empty : Uri.EscapeDataString(value);
        }
       #endregion
    }
}
