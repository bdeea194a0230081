/*
 * Wraps remote bulletin and invitation web-service operations as typed calls. Each method builds a
 * URL from a configured base address plus a "?operation" suffix, formats the credentials and
 * arguments into an '&'-joined parameter string, and hands both to
 * HttpWebRequestUtils.RequestString. If the transport fails, the request's message comes back
 * through the ref string; otherwise JsonResultPack decides success from the response body. The
 * list and detail queries then deserialize one named data key into Model types and return null on
 * failure, while the two refusal operations return a bool. The class holds no fields, so calls
 * share no state.
 */
namespace WELRITEC.BiddingInfoService
{
    using System;
    using System.Collections.Generic;
    using WELRITEC.BaseLibrary;
    using WELRITEC.BaseModel;   
    using Comm.Library;
    using WELRITEC.HttpWebRequestUtils;
    using WELRITEC.JsonHelper;
    using WELRITEC.BiddingInfoService;


    /// <summary>
    /// 发布信息实现类
    /// </summary>
    public class BiddingInfoService : IBiddingInfoService
    {

        /// <summary>
        /// Queries the bulletin service by keyword, type, page size and time window. Every argument
        /// except keyword goes into the parameter string unescaped, so those values must already be
        /// URL-safe.
        /// </summary>
        public List<Model.Bulletin> GetBulletinList(string username, string accessToken, string password, string keyword, string bulletinType, string pageSize, string startTime, string endTime, ref string lInfo)
        {
            // The base address comes from the system configuration. The other methods reuse the
            // same base with different operation suffixes.
            string url = SettingConfig.SystemConfigManager().GetBulletinServiceUrl() + "?getBulletinList";
            // The keyword is escaped so that '&' or '=' in it stays part of its value. The string
            // starts with '&' because the URL already carries "?getBulletinList" as the operation name.
            string param = string.Format("&userName={0}&accessToken={1}&password={2}&keyword={3}&bulletinType={4}&pageSize={5}&startTime={6}&endTime={7}",
                                username, accessToken, password, Uri.EscapeDataString(keyword ?? string.Empty), bulletinType, pageSize, startTime, endTime);
            string result, info;
            // RequestString reports success through its return value. The result string is read
            // only on the true branch, and info supplies the message for the false branch.
            if (HttpWebRequestUtils.RequestString(url, param, out result, out info))          //开始处理webservice返回值
            {
                // Any exception from parsing or deserialization is logged and turned into a null
                // return. lInfo is not assigned in the catch, so the caller keeps whatever value
                // it passed in.
                try
                {
                    if (JsonResultPack.GetInstance(result).RetIsOk())
                    {
                        var list = new List<Model.Bulletin>();
                        // Only the "bulletinList" key of the data payload is read and deserialized
                        // into Bulletin objects.
                        string bulletinInfos = JsonResultPack.GetInstance(result).GetDataKeyValue("bulletinList");
                        list = JsonResolveTool.Deserialize<List<Model.Bulletin>>(bulletinInfos);                       

                        // On success lInfo is not touched. GetBulletinInfo and
                        // GetPreBidResultInfoList, by contrast, copy the server message into it.
                        return list;
                    }
                    else
                    {
                        lInfo = JsonResultPack.GetInstance(result).Msg;//返回的错误信息
                        LogHelper.WriteLog(lInfo);
                        // To the caller this null looks the same as the null from the catch; only
                        // this path also refreshes lInfo with the server message.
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
                // The request's own message replaces lInfo, and no parsing is attempted.
                lInfo = info;
                return null;
            }

        }

        /// <summary>
        /// 获取邀请书列表
        /// </summary>
        public List<Model.Bulletin> GetInvitationList(string username, string accessToken, string password, string keyword, string pageSize, string startTime, string endTime, ref string lInfo)
        {
            // Follows the same flow as GetBulletinList against the invitation service URL, without
            // a bulletinType filter. The response is still read from the "bulletinList" key into
            // Bulletin objects.
            string url = SettingConfig.SystemConfigManager().GetInvitationServiceUrl() + "?getSupplierInvitationList";
            // The placeholder indexes differ from GetBulletinList because pageSize is {4} here, so
            // they must be renumbered whenever a field is added or removed.
            string param = string.Format("&userName={0}&accessToken={1}&password={2}&keyword={3}&pageSize={4}&startTime={5}&endTime={6}",
                                username, accessToken, password, Uri.EscapeDataString(keyword ?? string.Empty), pageSize, startTime, endTime);
            string result, info;
            if (HttpWebRequestUtils.RequestString(url, param, out result, out info))          //开始处理webservice返回值
            {
                try
                {
                    if (JsonResultPack.GetInstance(result).RetIsOk())
                    {
                        var list = new List<Model.Bulletin>();
                        string bulletinInfos = JsonResultPack.GetInstance(result).GetDataKeyValue("bulletinList");
                        list = JsonResolveTool.Deserialize<List<Model.Bulletin>>(bulletinInfos);                        

                        return list;
                    }
                    else
                    {
                        lInfo = JsonResultPack.GetInstance(result).Msg;//返回的错误信息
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
                lInfo = info;
                return null;
            }
        }

        /// <summary>
        /// 拒绝邀请书
        /// </summary>
        public bool RefuseInvitation(string username, string accessToken, string password, string bulletinId, string relationFileId, ref string info)
        {
            // Sends the refusal for one bulletin with its related file id. Both ids are inserted
            // unescaped.
            string url = SettingConfig.SystemConfigManager().GetInvitationServiceUrl() + "?refuseSupplierInvitation";
            string param = string.Format("&userName={0}&accessToken={1}&password={2}&bulletinId={3}&relationFileId={4}", username, accessToken, password, bulletinId, relationFileId);
            string result, lInfo;
            // Unlike the query methods, this call has no try block, so an exception thrown while
            // parsing result reaches the caller.
            if (HttpWebRequestUtils.RequestString(url, param, out result, out lInfo))          //开始处理webservice返回值
            {
                if (JsonResultPack.GetInstance(result).RetIsOk())
                {
                    // On success info receives the transport message from RequestString, not the
                    // server's Msg.
                    info = lInfo;
                    return true;
                }
                else
                {
                    // On a server rejection the full raw response is logged, and info again
                    // receives the transport message rather than the server's Msg.
                    LogHelper.WriteLog(">>>当前进度：服务器返回错误");
                    LogHelper.WriteLog(result);
                    info = lInfo;
                    return false;
                }
            }
            // When the transport fails, info receives the transport message and the method
            // returns false.
            info = lInfo;
            return false;
        }



        /// <summary>
        /// 拒绝邀请书
        /// </summary>
        public bool RefuseSupplierInvitationWithFile(string username, string accessToken, string password, string bulletinId, string packCodes, string relationFileId, ref string info)
        {
            // Works like RefuseInvitation but also sends packCodes, passed through as a single
            // unescaped string.
            string url = SettingConfig.SystemConfigManager().GetInvitationServiceUrl() + "?refuseSupplierInvitationWithFile";
            string param = string.Format("&userName={0}&accessToken={1}&password={2}&bulletinId={3}&packCodes={4}&relationFileId={5}", username, accessToken, password, bulletinId, packCodes, relationFileId);
            string result, lInfo;
            if (HttpWebRequestUtils.RequestString(url, param, out result, out lInfo))          //开始处理webservice返回值
            {
                if (JsonResultPack.GetInstance(result).RetIsOk())
                {
                    // On success info stays as the caller passed it, whereas RefuseInvitation
                    // overwrites it.
                    return true;
                }
                else
                {
                    LogHelper.WriteLog(">>>当前进度：服务器返回错误");
                    LogHelper.WriteLog(result);
                    info = lInfo;
                    return false;
                }
            }
            // Reached only when RequestString returns false, because both inner branches return.
            info = lInfo;
            return false;
        }





        /// <summary>
        /// 根据公告Id获取公告详情
        /// </summary>
        public Model.BulletinInfo GetBulletinInfo(string username, string accessToken, string password, string bulletinId, string bulletinType, ref string lInfo)
        {
            // Logs the requested id and type before the call, and the built URL after it, so a
            // failed lookup can be matched to its inputs in the log.
            LogHelper.WriteLog(">>>当前进度  获取公告详情          " + bulletinId + "公告类型              " + bulletinType);
            string url = SettingConfig.SystemConfigManager().GetBulletinServiceUrl() + "?getBulletinInfo";
            string param = string.Format("&userName={0}&accessToken={1}&password={2}&bulletinId={3}&bulletinType={4}",
                                username, accessToken, password, bulletinId, bulletinType);
            LogHelper.WriteLog("getBulletinInfo_url:" + url);
            string result, info;
            if (HttpWebRequestUtils.RequestString(url, param, out result, out info))          //开始处理webservice返回值
            {
                try
                {
                    if (JsonResultPack.GetInstance(result).RetIsOk())
                    {
                        // The detail is read from the "bulletinInfo" key as a single object rather
                        // than a list.
                        string bulletinInfos = JsonResultPack.GetInstance(result).GetDataKeyValue("bulletinInfo");
                        var bulletinInfo = JsonResolveTool.Deserialize<Model.BulletinInfo>(bulletinInfos);
                        // On success the server's Msg is also handed back through lInfo.
                        lInfo = JsonResultPack.GetInstance(result).Msg;
                        return bulletinInfo;
                    }
                    else
                    {
                        lInfo = JsonResultPack.GetInstance(result).Msg;//返回的错误信息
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
                lInfo = info;
                return null;
            }


        }

        /// <summary>
        /// 根据公告Id跟踪拥有权限的公告列表
        /// </summary>
        public List<Model.Bulletin> GetBulletinListByBulletinId(string username, string accessToken, string password, string bulletinId, ref string lInfo)
        {
            // Fetches the bulletins linked to one bulletinId from the bulletin service, following
            // the same flow and null-on-failure rules as GetBulletinList.
            string url = SettingConfig.SystemConfigManager().GetBulletinServiceUrl() + "?getBulletinListByBulletinId";
            string param = string.Format("&userName={0}&accessToken={1}&password={2}&bulletinId={3}",
                                username, accessToken, password, bulletinId);
            string result, info;
            if (HttpWebRequestUtils.RequestString(url, param, out result, out info))          //开始处理webservice返回值
            {

                try
                {
                    if (JsonResultPack.GetInstance(result).RetIsOk())
                    {
                        var list = new List<Model.Bulletin>();
                        string bulletinInfos = JsonResultPack.GetInstance(result).GetDataKeyValue("bulletinList");
                        list = JsonResolveTool.Deserialize<List<Model.Bulletin>>(bulletinInfos);                        
                        return list;
                    }
                    else
                    {
                        lInfo = JsonResultPack.GetInstance(result).Msg;//返回的错误信息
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
                lInfo = info;
                return null;
            }
        }




        /// <summary>
        /// 获取资格预审项目建议书列表
        /// </summary>
        public List<Model.Bulletin> GetPreBidResultInfoList(string username, string accessToken, string password, string tenderNo, string stageType, string tenderNoNumber, string stageId, ref string lInfo)
        {
            // Uses the bid-notice service URL with the getZSInvitationList operation. tenderNo,
            // stageType, tenderNoNumber and stageId are sent unescaped.
            string url = SettingConfig.SystemConfigManager().GetBidNoticeServiceUrl() + "?getZSInvitationList";
            string param = string.Format("&userName={0}&accessToken={1}&password={2}&tenderNo={3}&stageType={4}&tenderNoNumber={5}&stageId={6}",
                                username, accessToken, password, tenderNo, stageType, tenderNoNumber, stageId);
            string result, info;
            if (HttpWebRequestUtils.RequestString(url, param, out result, out info))//开始处理webservice返回值
            {

                try
                {
                    if (JsonResultPack.GetInstance(result).RetIsOk())
                    {
                        // The response is read from the same "bulletinList" key, in the same
                        // shape, as the bulletin queries.
                        string bulletinInfos = JsonResultPack.GetInstance(result).GetDataKeyValue("bulletinList");
                        var list = JsonResolveTool.Deserialize<List<Model.Bulletin>>(bulletinInfos);                       
                      
                        // As in GetBulletinInfo, the server's Msg is returned through lInfo even
                        // on success.
                        lInfo = JsonResultPack.GetInstance(result).Msg;

                        return list;
                    }
                    else
                    {
                        lInfo = JsonResultPack.GetInstance(result).Msg;//返回的错误信息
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
                lInfo = info;
                return null;
            }
        }


    }
}
