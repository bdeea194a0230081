/*
 * Sends bid operations to a remote bid service and turns the JSON replies into return values. Each
 * method builds a URL from the configured base address plus an operation name, then formats its
 * arguments into a parameter string whose entries each begin with '&'. It passes both to
 * HttpWebRequestUtils.RequestString and reads the reply through JsonResultPack. Every method has
 * three outcomes: a transport failure puts the request utility's message in lInfo; a reply whose
 * RetIsOk is false is logged and its Msg goes to lInfo; a good reply puts its Msg in lInfo and its
 * Data becomes the result.
 */
using System.Collections.Generic;
using System.Linq;
using Comm.Library;

using WELRITEC.BaseLibrary;
using WELRITEC.JsonHelper;
using WELRITEC.HttpWebRequestUtils;
using WELRITEC.DeliveryBidService.Model;

namespace WELRITEC.DeliveryBidService
{
    /// <summary>
    /// Has no fields, so methods share no state and need no call order, except that
    /// GetLastUploadTime runs GetBidInfo; BidServiceFactory finds this class by its full type name,
    /// so renaming or moving it changes what the factory creates.
    /// </summary>
    public class BidService: IBidService
    {

        /// <summary>
        /// 获取投标文件
        /// </summary>
        /// <param name="userName">用户名</param>
        /// <param name="password"></param>
        /// <param name="accessToken"></param>
        /// <param name="tenderNo">标段编号</param>
        /// <param name="packCode">包件编号</param>
        /// <param name="stageType">投标阶段类型</param>
        /// <param name="stageId">投标阶段编号</param>
        /// <param name="lInfo">错误信息</param>
        /// <returns></returns>
        public string GetBidFileUrl(string userName, string password, string accessToken,
            string tenderNo, string packCode, string stageType, string stageId, string tenderNoNumber, string orgCode, ref string lInfo)
        {
            // The base address is read from SettingConfig on each call, and the operation name
            // becomes the bare query after '?'.
            string url = SettingConfig.SystemConfigManager().GetBidServiceUrl();
            url = url + "?getBidFileApply";
            // The tenth placeholder, isDownDecrypt, is always filled with the fixed "00" below;
            // arguments are inserted as given, and only ConfirmBidComplete escapes them through
            // FormValue.
            string actionName = "&userName={0}&password={1}&accessToken={2}&tenderNo={3}&packCode={4}&stageType={5}&stageId={6}&tenderNoNumber={7}&orgCode={8}&isDownDecrypt={9}";
            string ret;
            ret = string.Format(actionName, userName, password, accessToken, tenderNo, packCode, stageType, stageId, tenderNoNumber, orgCode, "00");
            string retString, lMsg;
            // The bool result reports transport success; retString carries the reply body and lMsg
            // the transport error text used in the else branch.
            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(url, ret, out retString, out lMsg))
            {
                // RetIsOk chooses between the server-success and server-error branches; the same
                // reply text is handed to JsonResultPack.GetInstance again for Data and Msg below.
                if (JsonResultPack.GetInstance(retString).RetIsOk())
                {
                    string data = JsonResultPack.GetInstance(retString).Data;
                    // Data is read as a flat JSON object of string values, such as one with a
                    // downUrl entry.
                    var dic = JsonResolveTool.Deserialize<Dictionary<string, string>>(data);
                    lInfo = JsonResultPack.GetInstance(retString).Msg;
                    // Unlike ConfirmBidComplete and WithdrawBid there is no ContainsKey check, so
                    // a success reply without downUrl makes the Dictionary indexer throw
                    // KeyNotFoundException instead of returning an empty string.
                    return dic["downUrl"];
                }
                else
                {
                    LogHelper.WriteLog(">>>当前进度：服务器返回错误（获取投标回执：getBidReceiptFile）");
                    // The raw reply text is logged after the progress line so the server's
                    // rejection can be traced.
                    LogHelper.WriteLog(retString);
                    lInfo = JsonResultPack.GetInstance(retString).Msg;
                    // An empty string signals failure, and lInfo holds the server's reason.
                    return "";
                }
            }
            else
            {
                // On transport failure lInfo gets the request utility's message and no JSON is
                // parsed.
                lInfo = lMsg;
                return "";
            }
        }

        /// <summary>
        /// 2015-11-12 update 批量下载文件，获取投标状态信息
        /// </summary>
        /// <param name="userName">用户名</param>
        /// <param name="password"></param>
        /// <param name="accessToken"></param>
        /// <param name="tenderNo">标段编号</param>        
        /// <param name="packCode">包件编号</param>
        /// <param name="stageType">投标阶段类型</param>
        /// <param name="stageId">投标阶段编号</param>
        /// <param name="lInfo">日志信息</param>
        /// <returns></returns>
        public List<BidFileStatusInfo> GetBidInfo(string userName, string password, string accessToken,
            string tenderNo, string packCode, string stageType, string stageId, string tenderNoNumber, ref string lInfo)
        {
            string url = SettingConfig.SystemConfigManager().GetBidServiceUrl();
            // Takes the same parameters as GetBidFileUrl minus orgCode and isDownDecrypt.
            url = url + "?getBidInfo";
            string actionName = "&userName={0}&password={1}&accessToken={2}&tenderNo={3}&packCode={4}&stageType={5}&stageId={6}&tenderNoNumber={7}";
            string ret;
            ret = string.Format(actionName, userName, password, accessToken, tenderNo, packCode, stageType, stageId,tenderNoNumber);
            string retString, lMsg;
            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(url, ret, out retString, out lMsg))
            {
                if (JsonResultPack.GetInstance(retString).RetIsOk())
                {
                    // GetDataKeyValue pulls the bidFileStatusInfoList entry out of Data, so the
                    // list sits one level below the data object rather than being Data itself.
                    string data = JsonResultPack.GetInstance(retString).GetDataKeyValue("bidFileStatusInfoList");
                    // Each element maps onto BidFileStatusInfo, whose Name, FileId, FileSize and
                    // LastUploadTime are all strings.
                    var newData = JsonResolveTool.Deserialize<List<BidFileStatusInfo>>(data);
                    lInfo = JsonResultPack.GetInstance(retString).Msg;
                    return newData;
                }
                else
                {
                    LogHelper.WriteLog(">>>当前进度：服务器返回错误（获取投标状态信息：getBidInfo）");
                    LogHelper.WriteLog(retString);
                    lInfo = JsonResultPack.GetInstance(retString).Msg;
                    // Both failure paths return a new empty list rather than null, so
                    // GetLastUploadTime sees Count 0 and returns null.
                    return new List<BidFileStatusInfo>();
                }
            }
            else
            {
                lInfo = lMsg;
                return new List<BidFileStatusInfo>();
            }
        }

        /// <summary>
        /// 2015-11-12 update 通过获取投标信息，获取投标文件上传的最新时间
        /// </summary>
        /// <param name="userName">用户名</param>
        /// <param name="password"></param>
        /// <param name="accessToken"></param>
        /// <param name="tenderNo">标段编号</param>
        /// <param name="packCode">包件编号</param>
        /// <param name="stageType">投标阶段类型</param>
        /// <param name="stageId">投标阶段编号</param>
        /// <param name="lInfo">日志信息</param>
        /// <returns></returns>
        public string GetLastUploadTime(string userName, string password, string accessToken,
            string tenderNo, string packCode, string stageType, string stageId, string tenderNoNumber, ref string lInfo)
        {
            // lInfo is passed on by ref, so it ends with whatever message GetBidInfo set, on
            // success or failure.
            List<BidFileStatusInfo> bfsInfo = GetBidInfo(userName, password, accessToken,tenderNo, packCode, stageType, stageId, tenderNoNumber, ref lInfo);
            // Only the first entry is read: with entries A then B, A's LastUploadTime is returned;
            // the null check also covers a deserializer result of null.
            if (bfsInfo != null && bfsInfo.Count > 0)
                return bfsInfo[0].LastUploadTime;
            // Null covers both an empty list and any failure inside GetBidInfo; lInfo tells them
            // apart.
            return null;
        }

        /// <summary>
        /// 申请投标
        /// </summary>
        /// <param name="userName">用户名</param>
        /// <param name="password"></param>
        /// <param name="accessToken"></param>
        /// <param name="tenderNo">标段编号</param>
        /// <param name="packCode">包件编号</param>
        /// <param name="stageType">投标阶段类型</param>
        /// <param name="stageId">投标阶段编号</param>
        /// <param name="tenderNoNumber">交易系统原始标段编号</param>
        /// <param name="lInfo">错误信息</param>
        /// <param name="bgi">保证金类型</param>
        /// <returns>申请成功，返回true</returns>
        public bool BidApply(string userName, string password, string accessToken,
            string tenderNo, string packCode, string stageType, string stageId, string tenderNoNumber, ref string lInfo, out BidGuaranteeInfo bgi)
        {
            // The operation name comes from WebMethodConfig instead of a literal query, so the
            // path after the base address is set by configuration.
            string url = SettingConfig.SystemConfigManager().GetBidServiceUrl() + WebMethodConfig.GetInstance().GetbidApplyConfig();
            string actionName = "&userName={0}&password={1}&accessToken={2}&tenderNo={3}&packCode={4}&stageType={5}&stageId={6}&tenderNoNumber={7}";
            string ret;
            ret = string.Format(actionName, userName, password, accessToken, tenderNo, packCode, stageType, stageId, tenderNoNumber);
            // The same parameter layout with password and accessToken replaced by asterisks, used
            // only for the log lines so the credentials are not written to the log.
            string logRet = string.Format(actionName, userName, "******", "******", tenderNo, packCode, stageType, stageId, tenderNoNumber);
            LogHelper.WriteLog("applyUrl:" + url + logRet);
            string retString, lMsg;
            // bgi is created before the request so the out parameter is assigned on every path;
            // HasBidGuarantee starts at "00" and BidGuaranteeToDate stays null unless the server
            // supplies values.
            bgi = new BidGuaranteeInfo();
            bgi.HasBidGuarantee = "00";
            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(url, ret, out retString, out lMsg))
            {
                LogHelper.WriteLog(url + logRet);
                // Parsed once and reused here, whereas the other methods call GetInstance again
                // for each field.
                JsonResultPack obj = JsonResultPack.GetInstance(retString);
                if (obj.RetIsOk())
                {
                    lInfo = obj.Msg;
                    // dictData only checks that Data converts to a dictionary; the two fields are
                    // then read from the raw Data string.
                    Dictionary<string, object> dictData = JsonResolveTool.ToDictionary(obj.Data);
                    if (dictData != null)
                    {
                        string sHasBidGuarantee = JsonResolveTool.GetStringByKey(obj.Data, "hasBidGuarantee");
                        string sBidGuaranteeToDate = JsonResolveTool.GetStringByKey(obj.Data, "bidGuaranteeToDate");
                        // Both fields are copied only when hasBidGuarantee is non-empty, so a
                        // reply carrying only bidGuaranteeToDate leaves bgi at "00" with no date.
                        if (!string.IsNullOrEmpty(sHasBidGuarantee))
                        {
                            bgi.HasBidGuarantee = sHasBidGuarantee;
                            bgi.BidGuaranteeToDate = sBidGuaranteeToDate;
                        }
                    }
                    // A success reply returns true even when Data does not convert, with bgi still
                    // at its defaults.
                    return true;
                }
                else
                {
                    LogHelper.WriteLog(">>>当前进度：服务器返回错误（申请投标：bidApply）");
                    LogHelper.WriteLog(retString);
                    lInfo = obj.Msg;
                    return false;
                }
            }
            else
            {
                lInfo = lMsg;
                return false;
            }
        }

        /// <summary>
        /// 确认完成投标
        /// </summary>
        /// <param name="userName">用户名</param>
        /// <param name="password"></param>
        /// <param name="accessToken"></param>
        /// <param name="tenderNo">标段编号</param>
        /// <param name="packCode">包件编号</param>
        /// <param name="stageType">投标阶段类型</param>
        /// <param name="stageId">投标阶段编号</param>
        /// <param name="bidFileIndexXml">投标文件索引信息</param>
        /// <param name="downHuizhiUrl">下载地址</param>
        /// <param name="lInfo">错误信息</param>
        /// <returns>确认成功，返回true</returns>
        public bool ConfirmBidComplete(string userName, string password, string accessToken,
            string tenderNo, string packCode, string stageType, string stageId, string bidFileIndexXml, string tenderNoNumber, out string downHuizhiUrl, ref string lInfo)
        {
            // Assigned first so the out parameter holds an empty string on every failure path.
            downHuizhiUrl = "";
            string url = SettingConfig.SystemConfigManager().GetBidServiceUrl() + WebMethodConfig.GetInstance().ConfirmBidCompleteConfig();
            string actionName = "&userName={0}&password={1}&accessToken={2}&tenderNo={3}&packCode={4}&stageType={5}&stageId={6}&bidFileIndexXml={7}&tenderNoNumber={8}";
            string ret;
            // Every value except accessToken goes through FormValue, because the XML index can
            // contain '&', '=' or '<', which would otherwise break the parameter string; for
            // example "a&b" is sent as "a%26b".
            ret = string.Format(actionName, FormValue(userName), FormValue(password), accessToken, FormValue(tenderNo), FormValue(packCode), FormValue(stageType), FormValue(stageId), FormValue(bidFileIndexXml), FormValue(tenderNoNumber));
            string retString, lMsg;
            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(url, ret, out retString, out lMsg))
            {
                if (JsonResultPack.GetInstance(retString).RetIsOk())
                {
                    string data = JsonResultPack.GetInstance(retString).Data;
                    var dic = JsonResolveTool.Deserialize<Dictionary<string, string>>(data);
                    lInfo = JsonResultPack.GetInstance(retString).Msg;
                    // downUrl is optional here: without it the confirmation still returns true and
                    // downHuizhiUrl stays empty.
                    if (dic.ContainsKey("downUrl"))
                        downHuizhiUrl = dic["downUrl"];
                    return true;
                }
                else
                {
                    LogHelper.WriteLog(">>>当前进度：服务器返回错误（确认完成投标：confirmBidComplete）");
                    LogHelper.WriteLog(retString);
                    lInfo = JsonResultPack.GetInstance(retString).Msg;
                    return false;
                }
            }
            else
            {
                lInfo = lMsg;
                return false;
            }
        }

        /// <summary>
        /// 获取投标回执
        /// </summary>
        /// <param name="userName">用户名</param>
        /// <param name="password"></param>
        /// <param name="accessToken"></param>
        /// <param name="tenderNo">标段编号</param>
        /// <param name="packCode">包件编号</param>
        /// <param name="stageType">投标阶段类型</param>
        /// <param name="stageId">投标阶段编号</param>
        /// <param name="lInfo">错误信息</param>
        /// <returns>回执下载地址</returns>
        public string GetBidReceiptFile(string userName, string password, string accessToken,
            string tenderNo, string packCode, string stageType, string stageId, string tenderNoNumber, ref string lInfo)
        {
            string url = SettingConfig.SystemConfigManager().GetBidServiceUrl();
            // Same parameters as GetBidInfo; only the operation name and how the reply is read
            // differ.
            url = url + "?getBidReceiptFile";
            string actionName = "&userName={0}&password={1}&accessToken={2}&tenderNo={3}&packCode={4}&stageType={5}&stageId={6}&tenderNoNumber={7}";
            string ret;
            ret = string.Format(actionName, userName, password, accessToken, tenderNo, packCode, stageType, stageId, tenderNoNumber);
            string retString, lMsg;
            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(url, ret, out retString, out lMsg))
            {
                if (JsonResultPack.GetInstance(retString).RetIsOk())
                {
                    string data = JsonResultPack.GetInstance(retString).Data;
                    var dic = JsonResolveTool.Deserialize<Dictionary<string, string>>(data);
                    lInfo = JsonResultPack.GetInstance(retString).Msg;
                    // As in GetBidFileUrl, a success reply without downUrl throws
                    // KeyNotFoundException rather than returning an empty string.
                    return dic["downUrl"];
                }
                else
                {
                    LogHelper.WriteLog(">>>当前进度：服务器返回错误（获取投标回执：getBidReceiptFile）");
                    LogHelper.WriteLog(retString);
                    lInfo = JsonResultPack.GetInstance(retString).Msg;
                    return "";
                }
            }
            else
            {
                lInfo = lMsg;
                return "";
            }
        }

        /// <summary>
        /// 撤标
        /// </summary>
        /// <param name="userName">用户名</param>
        /// <param name="password"></param>
        /// <param name="accessToken"></param>
        /// <param name="tenderNo">标段编号</param>
        /// <param name="packCode">包件编号</param>
        /// <param name="stageType">投标阶段类型</param>
        /// <param name="stageId">投标阶段编号</param>
        /// <param name="downHuizhiUrl">下载地址</param>
        /// <param name="lInfo">错误信息</param>
        /// <returns>撤标成功，返回true</returns>
        public bool WithdrawBid(string userName, string password, string accessToken,
            string tenderNo, string packCode, string stageType, string stageId, string tenderNoNumber, out string downHuizhiUrl, ref string lInfo)
        {
            // Set before the request so every failure path leaves an empty receipt URL.
            downHuizhiUrl = "";
            string url = SettingConfig.SystemConfigManager().GetBidServiceUrl();
            url = url + "?withdrawBid";
            string actionName = "&userName={0}&password={1}&accessToken={2}&tenderNo={3}&packCode={4}&stageType={5}&stageId={6}&tenderNoNumber={7}";
            string ret;
            ret = string.Format(actionName, userName, password, accessToken, tenderNo, packCode, stageType, stageId, tenderNoNumber);
            string retString, lMsg;
            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(url, ret, out retString, out lMsg))
            {
                if (JsonResultPack.GetInstance(retString).RetIsOk())
                {
                    string data = JsonResultPack.GetInstance(retString).Data;
                    var dic = JsonResolveTool.Deserialize<Dictionary<string, string>>(data);
                    lInfo = JsonResultPack.GetInstance(retString).Msg;
                    // A withdrawal counts as successful whether or not the reply carries a receipt
                    // URL.
                    if (dic.ContainsKey("downUrl"))
                        downHuizhiUrl = dic["downUrl"];
                    return true;
                }
                else
                {
                    LogHelper.WriteLog(">>>当前进度：服务器返回错误（撤标：withdrawBid）");
                    LogHelper.WriteLog(retString);
                    lInfo = JsonResultPack.GetInstance(retString).Msg;
                    return false;
                }
            }
            else
            {
                lInfo = lMsg;
                return false;
            }
        }

        /// <summary>
        /// 获取撤标回执
        /// </summary>
        /// <param name="userName">用户名</param>
        /// <param name="password"></param>
        /// <param name="accessToken"></param>
        /// <param name="tenderNo">标段编号</param>
        /// <param name="packCode">包件编号</param>
        /// <param name="stageType">投标阶段类型</param>
        /// <param name="stageId">投标阶段编号</param>
        /// <param name="lInfo">错误信息</param>
        /// <returns>回执下载地址</returns>
        public string GetBidWithdrawFile(string userName, string password, string accessToken,
            string tenderNo, string packCode, string stageType, string stageId, string tenderNoNumber, ref string lInfo)
        {
            string url = SettingConfig.SystemConfigManager().GetBidServiceUrl();
            // Same parameters as GetBidReceiptFile; only the operation name differs.
            url = url + "?getBidWithdrawFile";
            string actionName = "&userName={0}&password={1}&accessToken={2}&tenderNo={3}&packCode={4}&stageType={5}&stageId={6}&tenderNoNumber={7}";
            string ret;
            ret = string.Format(actionName, userName, password, accessToken, tenderNo, packCode, stageType, stageId, tenderNoNumber);
            string retString, lMsg;
            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(url, ret, out retString, out lMsg))
            {
                if (JsonResultPack.GetInstance(retString).RetIsOk())
                {
                    string data = JsonResultPack.GetInstance(retString).Data;
                    var dic = JsonResolveTool.Deserialize<Dictionary<string, string>>(data);
                    lInfo = JsonResultPack.GetInstance(retString).Msg;
                    // No ContainsKey check here either, so a missing downUrl throws instead of
                    // returning an empty string.
                    return dic["downUrl"];
                }
                else
                {
                    LogHelper.WriteLog(">>>当前进度：服务器返回错误（获取撤标回执：getBidWithdrawFile）");
                    LogHelper.WriteLog(retString);
                    lInfo = JsonResultPack.GetInstance(retString).Msg;
                    return "";
                }
            }
            else
            {
                lInfo = lMsg;
                return "";
            }
        }

        /// <summary>
        /// 2013-11-11获取最新的投标撤标记录
        /// </summary>
        /// <param name="userName"></param>
        /// <param name="password"></param>
        /// <param name="tenderNo"></param>
        /// <param name="packCode"></param>
        /// <param name="stageType"></param>
        /// <param name="stageId"></param>
        /// <param name="lInfo"></param>
        /// <returns></returns>
        public BidRecordInfo GetNewBidRecordInfo(string userName, string password, string accessToken,
            string tenderNo, string packCode, string stageType, string stageId, string tenderNoNumber, ref string lInfo)
        {
            string url = SettingConfig.SystemConfigManager().GetBidServiceUrl() + WebMethodConfig.GetInstance().GetNewBidRecordInfoConfig();
            string actionName = "&userName={0}&password={1}&accessToken={2}&tenderNo={3}&packCode={4}&stageType={5}&stageId={6}&tenderNoNumber={7}";
            string ret;
            string retString, lMsg;
            ret = string.Format(actionName, userName, password, accessToken, tenderNo, packCode, stageType, stageId, tenderNoNumber);
            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(url, ret, out retString, out lMsg))
            {
                if (JsonResultPack.GetInstance(retString).RetIsOk())
                {
                    // The record sits under the bidRecordInfo key of Data and maps onto
                    // BidRecordInfo's string properties.
                    string data = JsonResultPack.GetInstance(retString).GetDataKeyValue("bidRecordInfo");
                    var newData = JsonResolveTool.Deserialize<BidRecordInfo>(data);
                    lInfo = JsonResultPack.GetInstance(retString).Msg;
                    return newData;
                }
                else
                {
                    LogHelper.WriteLog(">>>当前进度：服务器返回错误（获取最新的投标撤标记录：getNewBidRecordInfo）");
                    LogHelper.WriteLog(retString);
                    lInfo = JsonResultPack.GetInstance(retString).Msg;
                    // Unlike the list methods, failure here returns null, so callers must check
                    // for null before reading fields.
                    return null;
                }
            }
            else
            {
                lInfo = lMsg;
                return null;
            }
        }

        /// <summary>
        /// 2013-11-11获取投标撤标记录的列表
        /// </summary>
        /// <param name="userName"></param>
        /// <param name="password"></param>
        /// <param name="tenderNo"></param>
        /// <param name="packCode"></param>
        /// <param name="stageType"></param>
        /// <param name="stageId"></param>
        /// <param name="lInfo"></param>
        /// <returns></returns>
        public List<BidRecordInfo> GetBidRecordInfoList(string userName, string password, string accessToken,
            string tenderNo, string packCode, string stageType, string stageId, string tenderNoNumber, ref string lInfo)
        {
            string url = SettingConfig.SystemConfigManager().GetBidServiceUrl() + WebMethodConfig.GetInstance().GetBidRecordInfoListConfig();
            string actionName = "&userName={0}&password={1}&accessToken={2}&tenderNo={3}&packCode={4}&stageType={5}&stageId={6}&tenderNoNumber={7}";
            string ret;
            string retString, lMsg;
            ret = string.Format(actionName, userName, password, accessToken, tenderNo, packCode, stageType, stageId,tenderNoNumber);
            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(url, ret, out retString, out lMsg))
            {
                if (JsonResultPack.GetInstance(retString).RetIsOk())
                {
                    // Read from the bidRecordInfoList key; each element is one bid or withdrawal
                    // entry, as told by its OprateType.
                    string data = JsonResultPack.GetInstance(retString).GetDataKeyValue("bidRecordInfoList");
                    var newData = JsonResolveTool.Deserialize<List<BidRecordInfo>>(data);
                    lInfo = JsonResultPack.GetInstance(retString).Msg;
                    return newData;
                }
                else
                {
                    LogHelper.WriteLog(">>>当前进度：服务器返回错误（获取投撤标记录列表：getBidRecordInfoList）");
                    LogHelper.WriteLog(retString);
                    lInfo = JsonResultPack.GetInstance(retString).Msg;
                    // An empty list on both failure paths, matching GetBidInfo.
                    return new List<BidRecordInfo>();
                }
            }
            else
            {
                lInfo = lMsg;
                return new List<BidRecordInfo>();
            }
        }

        /// <summary>
        /// Turns null into an empty string and percent-encodes everything else with
        /// Uri.EscapeDataString, so "a b&amp;c" becomes "a%20b%26c"; only ConfirmBidComplete calls
        /// it.
        /// </summary>
        private static string FormValue(string value)
        {
            return value == null ? "" : System.Uri.EscapeDataString(value);
        }

    }
}
