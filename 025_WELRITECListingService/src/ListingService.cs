/*
 * Sends each listing-room operation to the listing service over HTTP and turns the JSON reply into
 * a plain value, a list or a string dictionary. Every method is built the same way: the configured
 * base URL plus a query naming the action, a parameter string starting with '&', one RequestString
 * call, then a check of the reply through JsonResultPack. A failed transport call copies
 * RequestString's message into lInfo. A reply whose RetIsOk is false copies the server's Msg into
 * lInfo, and otherwise the reply's data is read. Failure comes back as false or null, so callers
 * read lInfo to learn why, and the class keeps no fields, so calls share no state.
 */
using System;
using System.Collections.Generic;
using WELRITEC.BaseLibrary;
using Comm.Library;
using WELRITEC.HttpWebRequestUtils;
using WELRITEC.JsonHelper;
using WELRITEC.ListingService.Model;

namespace WELRITEC.ListingService
{
    /// <summary>
    /// Declared without an access modifier, so it is internal to this assembly. Outside code gets
    /// it as IListingService from ListingServiceFactory, which creates it by its full type name, so
    /// renaming the class or moving its namespace breaks that factory.
    /// </summary>
    class ListingService : IListingService
    {
        /// <summary>
        /// The argument order here is username, accessToken, password, unlike EnterListingRoom and
        /// the submit methods, which take password before accessToken. Callers must follow each
        /// signature, because all the arguments are strings and a swap still compiles.
        /// </summary>
        public List<ListingTenderInfo> GetListingTenderInfoList(string username, string accessToken, string password, string startTime, string endTime, ref string lInfo)
        {
            // The action name travels in the query part of the URL, and the named arguments go in
            // the separate parameter string handed to RequestString.
            string sUrl = SettingConfig.SystemConfigManager().GetListingServiceUrl() + "?getSupplierListingProjectList";

            string param_format = "&userName={0}&accessToken={1}&password={2}&startTime={3}&endTime={4}";

            // Values are inserted exactly as given, so an empty startTime or endTime is still sent
            // as an empty field.
            string param = string.Format(param_format, username, accessToken, password, startTime, endTime);

            string sResult, sInfo;

            // RequestString returns false when the request itself fails; sInfo then holds its
            // message and sResult is not read at all.
            if (WELRITEC.HttpWebRequestUtils.HttpWebRequestUtils.RequestString(sUrl, param, out sResult, out sInfo))
            {
                List<ListingTenderInfo> items;

                try
                {
                    // This check is inside the try, so a reply that cannot be parsed ends in the
                    // catch below instead of escaping to the caller.
                    if (!JsonResultPack.GetInstance(sResult).RetIsOk())
                    {
                        lInfo = JsonResultPack.GetInstance(sResult).Msg;

                        return null;
                    }

                    items = new List<ListingTenderInfo>();

                    // GetDataKeyValue returns the listingTenderInfoList part of the reply's data
                    // as JSON text, which is then bound to ListingTenderInfo objects through their
                    // JsonProperty names.
                    string collection = JsonResultPack.GetInstance(sResult).GetDataKeyValue("listingTenderInfoList");
                    items = JsonResolveTool.Deserialize<List<ListingTenderInfo>>(collection);

                    // On success lInfo is left as the caller passed it, because only the failure
                    // paths assign it.
                    return items;
                }
                catch (Exception ex)
                {
                    // A parse exception is logged. Null is returned and lInfo takes the exception
                    // message.
                    LogHelper.WriteLog("获取开标项目列表（getSupplierListingProjectList）：", ex);

                    lInfo = ex.Message;

                    return null;
                }
            }
            else
            {
                // Transport failure: lInfo gets RequestString's message, and nothing is logged on
                // this path.
                lInfo = sInfo;

                return null;
            }
        }

        /// <summary>
        /// 进入挂牌室
        /// </summary>
        /// <returns></returns>
        public bool EnterListingRoom(string userName, string password, string accessToken, string tenderNo, string packId, out string bidPriceManCode, ref string lInfo)
        {
            // An out parameter must be assigned on every path, so it starts empty, and callers see
            // an empty code whenever the method returns false.
            bidPriceManCode = "";

            string sUrl = SettingConfig.SystemConfigManager().GetListingServiceUrl() + "?enterListingRoom";

            string param_format = "&userName={0}&password={1}&accessToken={2}&tenderNo={3}&packId={4}";

            string param = string.Format(param_format, userName, password, accessToken, tenderNo, packId);

            string sResult, sInfo;

            if (WELRITEC.HttpWebRequestUtils.HttpWebRequestUtils.RequestString(sUrl, param, out sResult, out sInfo))
            {
                // This method has no try/catch, so an exception thrown while reading or
                // deserializing the reply reaches the caller.
                if (JsonResultPack.GetInstance(sResult).RetIsOk())
                {
                    // The data section is read as a flat dictionary of string values.
                    string ret = JsonResultPack.GetInstance(sResult).Data;

                    // Msg is copied before the data is checked, so a false return from a
                    // successful reply still carries the server's message.
                    lInfo = JsonResultPack.GetInstance(sResult).Msg;

                    Dictionary<string, string> kv = JsonResolveTool.Deserialize<Dictionary<string, string>>(ret);

                    // Entry counts as done only when the data holds bidPriceManCode; a successful
                    // reply without that key returns false, with bidPriceManCode still empty.
                    if (kv != null && kv.ContainsKey("bidPriceManCode"))
                    {
                        bidPriceManCode = kv["bidPriceManCode"];

                        return true;
                    }

                    return false;
                }
                else
                {
                    // Server refusals are logged with the user name, project and pack, followed by
                    // the raw reply, so a rejected call can be found in the log.
                    LogHelper.WriteLog(">>>当前进度：服务器返回错误(进入挂牌室：)");

                    string mark = String.Format("{0} {1} {2} ", userName, tenderNo, packId);

                    LogHelper.WriteLog(mark + sResult);

                    lInfo = JsonResultPack.GetInstance(sResult).Msg;

                    return false;
                }
            }
            else
            {
                lInfo = sInfo;

                return false;
            }
        }

        /// <summary>
        /// 退出挂牌室
        /// </summary>
        /// <returns></returns>
        public bool ExitListingRoom(string userName, string password, string accessToken, string tenderNo, string packId, ref string lInfo)
        {
            string sUrl = SettingConfig.SystemConfigManager().GetListingServiceUrl() + "?outListingRoom";

            string param_format = "&userName={0}&password={1}&accessToken={2}&tenderNo={3}&packId={4}";

            string param = string.Format(param_format, userName, password, accessToken, tenderNo, packId);

            string sResult, sInfo;

            // Exit reads no data from the reply: RetIsOk alone decides the result.
            if (WELRITEC.HttpWebRequestUtils.HttpWebRequestUtils.RequestString(sUrl, param, out sResult, out sInfo))
            {
                if (JsonResultPack.GetInstance(sResult).RetIsOk())
                {
                    lInfo = JsonResultPack.GetInstance(sResult).Msg;

                    return true;
                }
                else
                {
                    LogHelper.WriteLog(">>>当前进度：服务器返回错误(退出挂牌室：outListingRoom)");

                    string mark = String.Format("{0} {1} {2} ", userName, tenderNo, packId);

                    LogHelper.WriteLog(mark + sResult);

                    lInfo = JsonResultPack.GetInstance(sResult).Msg;

                    return false;
                }
            }
            else
            {
                lInfo = sInfo;

                return false;
            }
        }

        /// <summary>
        /// 获取竞价状态
        /// </summary>
        /// <returns></returns>
        public string GetListingTenderStatus(string userName, string password, string accessToken, string tenderNo, string packId, ref string lInfo)
        {
            string sUrl = SettingConfig.SystemConfigManager().GetListingServiceUrl() + "?getListingTenderStatus";

            string param_format = "&userName={0}&password={1}&accessToken={2}&tenderNo={3}&packId={4}";

            string param = string.Format(param_format, userName, password, accessToken, tenderNo, packId);

            string sResult, sInfo;

            if (WELRITEC.HttpWebRequestUtils.HttpWebRequestUtils.RequestString(sUrl, param, out sResult, out sInfo))
            {
                // As in EnterListingRoom, there is no try/catch here.
                if (JsonResultPack.GetInstance(sResult).RetIsOk())
                {
                    string ret = JsonResultPack.GetInstance(sResult).Data;

                    Dictionary<string, string> kv = JsonResolveTool.Deserialize<Dictionary<string, string>>(ret);

                    if (kv != null && kv.ContainsKey("listingStatus"))
                    {
                        // The listingStatus value is returned unchanged as a string, and this path
                        // leaves lInfo as the caller passed it.
                        return kv["listingStatus"];
                    }

                    // A successful reply without listingStatus returns null just like a failure,
                    // so lInfo, which then holds the server's Msg, is the only way to tell them
                    // apart.
                    lInfo = JsonResultPack.GetInstance(sResult).Msg;

                    return null;
                }
                else
                {
                    lInfo = JsonResultPack.GetInstance(sResult).Msg;

                    return null;
                }
            }
            else
            {
                // Only transport failure is logged here, stamped with the current time; server
                // refusals are not logged.
                LogHelper.WriteLog("结束调用获取竞价状态请求失败：" + DateTime.Now.ToString());

                lInfo = sInfo;

                return null;
            }
        }

        /// <summary>
        /// 根据项目编号产品编号获取（最高最低价）
        /// </summary>
        /// <param name="userName"></param>
        /// <param name="password"></param>
        /// <param name="tenderNo"></param>
        /// <param name="packId"></param>
        /// <param name="lInfo"></param>
        /// <returns></returns>
        public Dictionary<string, string> GetListingBidPriceInfo(string userName, string password, string accessToken, string tenderNo, string packId, ref string lInfo)
        {
            string sUrl = SettingConfig.SystemConfigManager().GetListingServiceUrl() + "?getListingBidPriceInfo";

            string param_format = "&userName={0}&password={1}&accessToken={2}&tenderNo={3}&packId={4}";

            string param = string.Format(param_format, userName, password, accessToken, tenderNo, packId);

            string sResult, sInfo;

            if (WELRITEC.HttpWebRequestUtils.HttpWebRequestUtils.RequestString(sUrl, param, out sResult, out sInfo))
            {
                // The whole data object comes back as a string dictionary with no key check, so
                // callers must test for null and for the keys they need.
                if (JsonResultPack.GetInstance(sResult).RetIsOk())
                {
                    string ret = JsonResultPack.GetInstance(sResult).Data;

                    Dictionary<string, string> kv = JsonResolveTool.Deserialize<Dictionary<string, string>>(ret);

                    lInfo = JsonResultPack.GetInstance(sResult).Msg;

                    return kv;
                }
                else
                {
                    lInfo = JsonResultPack.GetInstance(sResult).Msg;

                    return null;
                }
            }
            else
            {
                LogHelper.WriteLog("结束调用获取竞价状态请求失败：" + DateTime.Now.ToString());

                lInfo = sInfo;

                return null;
            }
        }

        /// <summary>
        /// 根据项目编号产品编号获取（我的）最高最低价
        /// </summary>
        /// <param name="userName"></param>
        /// <param name="password"></param>
        /// <param name="tenderNo"></param>
        /// <param name="packId"></param>
        /// <param name="lInfo"></param>
        /// <returns></returns>
        public Dictionary<string, string> GetMyListingNewPrice(string userName, string password, string accessToken, string tenderNo, string packId, ref string lInfo)
        {
            string sUrl = SettingConfig.SystemConfigManager().GetListingServiceUrl() + "?getMyListingNewPrice";

            string param_format = "&userName={0}&password={1}&accessToken={2}&tenderNo={3}&packId={4}";

            string param = string.Format(param_format, userName, password, accessToken, tenderNo, packId);

            string sResult, sInfo;

            if (WELRITEC.HttpWebRequestUtils.HttpWebRequestUtils.RequestString(sUrl, param, out sResult, out sInfo))
            {
                if (JsonResultPack.GetInstance(sResult).RetIsOk())
                {
                    string ret = JsonResultPack.GetInstance(sResult).Data;

                    Dictionary<string, string> kv = JsonResolveTool.Deserialize<Dictionary<string, string>>(ret);

                    lInfo = JsonResultPack.GetInstance(sResult).Msg;

                    return kv;
                }
                else
                {
                    // Unlike GetListingBidPriceInfo, a server refusal is logged here together with
                    // its message.
                    lInfo = JsonResultPack.GetInstance(sResult).Msg;

                    LogHelper.WriteLog("结束调用获取我的最高（最低）报价 方法请求失败：" + lInfo);

                    return null;
                }
            }
            else
            {
                LogHelper.WriteLog("结束调用获取获取最高（最低）报价 方法请求失败：" + DateTime.Now.ToString());

                lInfo = sInfo;

                return null;
            }
        }

        /// <summary>
        /// 提交投标价格
        /// </summary>
        /// <param name="userName"></param>
        /// <param name="password"></param>
        /// <param name="tenderNo">项目编号</param>
        /// <param name="packId">产品编号</param>
        /// <param name="price">提交价格</param>
        /// <param name="relationId">相关文件</param>
        /// <param name="lInfo"></param>
        /// <returns></returns>
        public bool SubmitListingBidPrice(string userName, string password, string accessToken, string tenderNo, string packId, string price, string relationId, ref string lInfo)
        {
            // The price is sent as the caller's string, with no parsing or unit conversion, and
            // relationId reaches the server under the name relationFileId.
            string sUrl = SettingConfig.SystemConfigManager().GetListingServiceUrl() + "?submitListingBidPrice";

            string param_format = "&userName={0}&password={1}&accessToken={2}&tenderNo={3}&packId={4}&price={5}&relationFileId={6}";

            string param = string.Format(param_format, userName, password, accessToken, tenderNo, packId, price, relationId);

            string sResult, sInfo;

            if (WELRITEC.HttpWebRequestUtils.HttpWebRequestUtils.RequestString(sUrl, param, out sResult, out sInfo))
            {
                // Only RetIsOk decides success; the reply's data is not read.
                if (JsonResultPack.GetInstance(sResult).RetIsOk())
                {
                    lInfo = JsonResultPack.GetInstance(sResult).Msg;

                    return true;
                }
                else
                {
                    //逻辑错误

                    LogHelper.WriteLog(">>>当前进度：服务器返回错误(submitListingBidPrice)");

                    string mark = String.Format("{0} {1} {2} ", userName, tenderNo, packId);

                    LogHelper.WriteLog(mark + sResult);

                    lInfo = JsonResultPack.GetInstance(sResult).Msg;

                    return false;
                }
            }
            else
            {
                //网络错误

                lInfo = sInfo;

                return false;
            }
        }

        /// <summary>
        /// 获取投标价格记录
        /// </summary>
        /// <returns></returns>
        public List<ListingRecordInfo> getListingBidPriceRecordList(string username, string accessToken, string password, string tenderNo, string packId, string startDateTime, string endDateTime, ref string lInfo)
        {
            string sUrl = SettingConfig.SystemConfigManager().GetListingServiceUrl() + "?getSupplierListingBidPriceRecordList";

            // The signature takes accessToken before password, while the query string lists
            // password first; callers must follow the signature.
            string param_format = "&userName={0}&password={1}&accessToken={2}&tenderNo={3}&packId={4}&startDateTime={5}&endDateTime={6}";

            string param = string.Format(param_format, username, password, accessToken, tenderNo, packId, startDateTime, endDateTime);

            string sResult, sInfo;

            if (WELRITEC.HttpWebRequestUtils.HttpWebRequestUtils.RequestString(sUrl, param, out sResult, out sInfo))
            {
                List<ListingRecordInfo> items;
                try
                {
                    if (!JsonResultPack.GetInstance(sResult).RetIsOk())
                    {
                        lInfo = JsonResultPack.GetInstance(sResult).Msg;

                        return null;
                    }
                    items = new List<ListingRecordInfo>();

                    // The key must match the server's spelling listingBidPriceRecodeInfoList
                    // exactly. Each element becomes a ListingRecordInfo whose Price stays a string
                    // until DoublePrice or ShowPrice parses it.
                    string collection = JsonResultPack.GetInstance(sResult).GetDataKeyValue("listingBidPriceRecodeInfoList");
                    items = JsonResolveTool.Deserialize<List<ListingRecordInfo>>(collection);

                    return items;
                }
                catch (Exception ex)
                {
                    // As in GetListingTenderInfoList, null is returned and lInfo takes the
                    // exception message.
                    LogHelper.WriteLog("getSupplierListingBidPriceRecordList：", ex);

                    lInfo = ex.Message;

                    return null;
                }
            }
            else
            {
                lInfo = sInfo;

                return null;
            }
        }

        /// <summary>
        /// 根据投标价格记录Id 获取文本地址
        /// </summary>
        /// <returns>文本地址</returns>
        public string GetDownloadBidPriceFileUrl(string userName, string password, string accessToken, string tenderNo, string packId, string id, ref string lInfo)
        {
            string sUrl = SettingConfig.SystemConfigManager().GetListingServiceUrl() + "?getDownloadBidPriceFileUrl";

            // The record id goes out as bidPriceId, the same element name that
            // ListingRecordInfo.BidPriceId is read from.
            string param_format = "&userName={0}&password={1}&accessToken={2}&tenderNo={3}&packId={4}&bidPriceId={5}";

            string param = string.Format(param_format, userName, password, accessToken, tenderNo, packId, id);

            string sResult, sInfo;

            if (WELRITEC.HttpWebRequestUtils.HttpWebRequestUtils.RequestString(sUrl, param, out sResult, out sInfo))
            {
                if (JsonResultPack.GetInstance(sResult).RetIsOk())
                {
                    string ret = JsonResultPack.GetInstance(sResult).Data;

                    Dictionary<string, string> kv = JsonResolveTool.Deserialize<Dictionary<string, string>>(ret);

                    // Only the downloadBidPriceFileUrl entry is returned, and that path leaves
                    // lInfo unchanged; a successful reply without it returns null with the
                    // server's Msg in lInfo.
                    if (kv != null && kv.ContainsKey("downloadBidPriceFileUrl"))
                    {
                        return kv["downloadBidPriceFileUrl"];
                    }

                    lInfo = JsonResultPack.GetInstance(sResult).Msg;

                    return null;
                }
                else
                {
                    lInfo = JsonResultPack.GetInstance(sResult).Msg;

                    return null;
                }
            }
            else
            {
                // Transport failure is logged with the action name only; the reason is in lInfo.
                LogHelper.WriteLog("getDownloadBidPriceFileUrl：");

                lInfo = sInfo;

                return null;
            }
        }

        /// <summary>
        /// 根据项目编号及产品编号获取供应商是否参加延时公告提示信息
        /// 例如：已提交是或否
        /// </summary>
        /// <param name="userName"></param>
        /// <param name="password"></param>
        /// <param name="tenderNo"></param>
        /// <param name="packId"></param>
        /// <param name="lInfo"></param>
        /// <returns></returns>
        public Dictionary<string, string> GetParticipateDelayedStatus(string username, string accessToken, string password, string tenderNo, string packId, ref string lInfo)
        {
            string sUrl = SettingConfig.SystemConfigManager().GetListingServiceUrl() + "?getParticipateDelayedStatus";

            // Signature and query string agree here: username, accessToken, password.
            string param_format = "&userName={0}&accessToken={1}&password={2}&tenderNo={3}&packId={4}";

            string param = string.Format(param_format, username, accessToken, password, tenderNo, packId);

            string sResult, sInfo;

            if (WELRITEC.HttpWebRequestUtils.HttpWebRequestUtils.RequestString(sUrl, param, out sResult, out sInfo))
            {
                // Unlike the other dictionary getters, this parse is wrapped. An exception returns
                // null with the exception message in lInfo.
                try
                {
                    if (!JsonResultPack.GetInstance(sResult).RetIsOk())
                    {
                        lInfo = JsonResultPack.GetInstance(sResult).Msg;

                        return null;
                    }

                    string ret = JsonResultPack.GetInstance(sResult).Data;

                    Dictionary<string, string> kv = JsonResolveTool.Deserialize<Dictionary<string, string>>(ret);

                    // Msg is copied only after deserializing succeeds, so if that step throws,
                    // lInfo holds the exception message instead.
                    lInfo = JsonResultPack.GetInstance(sResult).Msg;

                    return kv;
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog("getParticipateDelayedStatus：", ex);

                    lInfo = ex.Message;

                    return null;
                }
            }
            else
            {
                lInfo = sInfo;

                return null;
            }
        }

        /// <summary>
        /// 根据项目编号及产品编号提交供应商对延时公告提示信息
        /// </summary>
        /// <param name="userName"></param>
        /// <param name="password"></param>
        /// <param name="tenderNo">项目编号</param>
        /// <param name="packId">产品编号</param>
        /// <param name="isParticipate">false表示不参加竞价 true表示参加竞价</param>
        /// <param name="lInfo"></param>
        /// <returns></returns>
        public bool SubmitParticipateDelayedStatus(string userName, string password, string accessToken, string tenderNo, string packId, string isParticipate, ref string lInfo)
        {
            string sUrl = SettingConfig.SystemConfigManager().GetListingServiceUrl() + "?submitParticipateDelayedStatus";

            string param_format = "&userName={0}&password={1}&accessToken={2}&tenderNo={3}&packId={4}&isParticipate={5}";

            // isParticipate is a string, not a bool, and is sent unchanged.
            string param = string.Format(param_format, userName, password, accessToken, tenderNo, packId, isParticipate);

            string sResult, sInfo;

            if (WELRITEC.HttpWebRequestUtils.HttpWebRequestUtils.RequestString(sUrl, param, out sResult, out sInfo))
            {
                if (JsonResultPack.GetInstance(sResult).RetIsOk())
                {
                    lInfo = JsonResultPack.GetInstance(sResult).Msg;

                    return true;
                }
                else
                {
                    //逻辑错误

                    LogHelper.WriteLog(">>>当前进度：服务器返回错误(submitParticipateDelayedStatus)");

                    string mark = String.Format("{0} {1} {2} ", userName, tenderNo, packId);

                    LogHelper.WriteLog(mark + sResult);

                    lInfo = JsonResultPack.GetInstance(sResult).Msg;

                    return false;
                }
            }
            else
            {
                //网络错误

                lInfo = sInfo;

                return false;
            }
        }

        /// <summary>
        /// 获取谈判结果
        /// </summary>
        /// <param name="username"></param>
        /// <param name="accessToken"></param>
        /// <param name="password"></param>
        /// <param name="tenderNo"></param>
        /// <param name="packId"></param>
        /// <param name="lInfo"></param>
        /// <returns></returns>
        public Dictionary<string, string> GetListingResultInfo(string username, string accessToken, string password, string tenderNo, string packId, ref string lInfo)
        {
            string sUrl = SettingConfig.SystemConfigManager().GetListingServiceUrl() + "?getListingResultInfo";

            // Same field order as GetParticipateDelayedStatus, in both the signature and the query
            // string.
            string param_format = "&userName={0}&accessToken={1}&password={2}&tenderNo={3}&packId={4}";

            string param = string.Format(param_format, username, accessToken, password, tenderNo, packId);

            string sResult, sInfo;

            if (WELRITEC.HttpWebRequestUtils.HttpWebRequestUtils.RequestString(sUrl, param, out sResult, out sInfo))
            {
                // Same wrapped parse as GetParticipateDelayedStatus: an exception returns null
                // with the exception message in lInfo.
                try
                {
                    if (!JsonResultPack.GetInstance(sResult).RetIsOk())
                    {
                        lInfo = JsonResultPack.GetInstance(sResult).Msg;

                        return null;
                    }

                    string ret = JsonResultPack.GetInstance(sResult).Data;

                    Dictionary<string, string> kv = JsonResolveTool.Deserialize<Dictionary<string, string>>(ret);

                    // As in GetParticipateDelayedStatus, Msg is set only after the data has
                    // deserialized.
                    lInfo = JsonResultPack.GetInstance(sResult).Msg;

                    return kv;
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog("getListingResultInfo：", ex);

                    lInfo = ex.Message;

                    return null;
                }
            }
            else
            {
                lInfo = sInfo;

                return null;
            }
        }
    }
}
