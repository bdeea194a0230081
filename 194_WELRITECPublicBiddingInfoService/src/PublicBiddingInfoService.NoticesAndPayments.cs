/*
 * Client-side wrappers for a set of remote HTTP services covering notices, tender projects and bid
 * sections, organizations, bulletin payment orders, payment and signature records, and
 * advertisements. Most methods follow one path: pick a base address from SettingConfig or
 * ServicesConfig, add a method selector, build an "&"-prefixed parameter string, call
 * HttpWebRequestUtils.RequestString, then read the JSON envelope through JsonResultPack and
 * deserialize one named entry of its data. Failures come back as null, false or an empty string,
 * with a message in the ref lInfo argument; exceptions are logged and swallowed. Paged queries
 * also return the server's totalCount string. An order from CreateBulletinPayOrder supplies the
 * values PayBulltinOrderByEBank needs to open a payment page.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Text;
using WELRITEC.BaseLibrary;
using Comm.Library;
using WELRITEC.HttpWebRequestUtils;
using WELRITEC.PublicBiddingInfoService.Model;
using WELRITEC.JsonHelper;
using Newtonsoft.Json;

namespace WELRITEC.PublicBiddingInfoService
{
    using HttpWebRequestUtils = WELRITEC.HttpWebRequestUtils.HttpWebRequestUtils;

    public partial class PublicBiddingInfoService : IPublicBiddingInfoService
    {
        /// <summary>
        /// 查询单位流标数和入围数（废标）
        /// </summary>
        public List<CountryNoticeStatisticalInfo> GetNoticeStatisticalInfo(string username, string accessToken, string password, string keyword, string startTime, string endTime, ref string lInfo)
        {
            // This endpoint comes from the bulletin service address, so the selector goes straight
            // after "?". The overload below takes a noticeType and uses the AsiaBank host plus a
            // "cnoticeInfoHS.do" path instead.
            var xServiceUrl = SettingConfig.SystemConfigManager().GetBulletinServiceUrl() + "?getCTNoticeStatisticalInfo";
            // The parameter string starts with "&" and is passed separately from the URL, which
            // already carries the method selector after "?". The keyword is escaped, since the
            // user may type characters with meaning in a query string.
            var xParameter = string.Format("&userName={0}&accessToken={1}&password={2}&keyword={3}&startTime={4}&endTime={5}", username, accessToken, password, Uri.EscapeDataString(keyword ?? ""), startTime, endTime);
            // Both out values come from RequestString. xResult is parsed only when the call
            // reports success; otherwise xErr is what the caller sees.
            string xResult;
            string xErr;
            // A false return means the transport failed, so no JSON is parsed. The caller gets
            // null and lInfo holds the transport error text rather than a server message.
            if (!HttpWebRequestUtils.RequestString(xServiceUrl, xParameter, out xResult, out xErr))
            {
                lInfo = xErr;
                return null;
            }
            try
            {
                // RetIsOk decides between the data branch and the server-message branch. Each
                // JsonResultPack.GetInstance call below reads the same xResult text, so every
                // access sees the same envelope.
                if (JsonResultPack.GetInstance(xResult).RetIsOk())
                {
                    var mListData = new List<CountryNoticeStatisticalInfo>();
                    // GetDataKeyValue gives the "noticeStatisticalInfoList" entry of the
                    // envelope's data as a string. That string is deserialized in a second step
                    // rather than read as typed JSON.
                    string noticeStatisticalInfoList = JsonResultPack.GetInstance(xResult).GetDataKeyValue("noticeStatisticalInfoList");
                    // The list created just above is replaced by the deserialized result. Whatever
                    // the deserializer returns for this entry is passed to the caller as is.
                    mListData = JsonResolveTool.Deserialize<List<CountryNoticeStatisticalInfo>>(noticeStatisticalInfoList);
                    return mListData;
                }
                // This is the server-side rejection path: the envelope parsed but did not report
                // success. Its Msg goes to both lInfo and the log, and null is returned.
                lInfo = JsonResultPack.GetInstance(xResult).Msg;
                LogHelper.WriteLog(lInfo);
                return null;
            }
            catch (Exception ex)
            {
                // A parse or deserialization failure ends here. It is logged under a fixed label
                // and null is returned, but lInfo keeps whatever value the caller passed in, so a
                // caller cannot tell this case from others by lInfo alone.
                LogHelper.WriteLog("异常", ex);
                return null;
            }
        }

        /// <summary>
        /// 获取竞价单位的流标数、废标数和确认废标数
        /// </summary>
        public CountryNoticeStatisticalInfo GetNoticeStatisticalInfo(string username, string accessToken, string password, string keyword, string startTime, string endTime,string noticeType, ref string lInfo)
        {
            // This overload is chosen by its extra noticeType argument. It calls the AsiaBank
            // host, and unlike the list version above it returns one statistics object, read from
            // the singular "noticeStatisticalInfo" key.
            var xServiceUrl = ServicesConfig.ServicesConfigManager().GetAsiaBankHost() + "cnoticeInfoHS.do?getCTNoticeStatisticalInfo";
            // Only keyword is escaped. noticeType, the times and the credentials go into the
            // string exactly as given, so the caller must pass values that are already valid in a
            // query string.
            var xParameter = string.Format("&userName={0}&accessToken={1}&password={2}&keyword={3}&startTime={4}&endTime={5}&noticeType={6}", username, accessToken, password, Uri.EscapeDataString(keyword ?? ""), startTime, endTime, noticeType);
            string xResult;
            string xErr;
            if (!HttpWebRequestUtils.RequestString(xServiceUrl, xParameter, out xResult, out xErr))
            {
                lInfo = xErr;
                return null;
            }
            try
            {
                if (JsonResultPack.GetInstance(xResult).RetIsOk())
                {
                    var mListData = new CountryNoticeStatisticalInfo();
                    // The data key is singular here, while the first overload reads a plural key.
                    // A mismatch with the server's key name yields whatever the deserializer makes
                    // of a missing entry, not an error branch.
                    string noticeStatisticalInfo = JsonResultPack.GetInstance(xResult).GetDataKeyValue("noticeStatisticalInfo");
                    mListData = JsonResolveTool.Deserialize<CountryNoticeStatisticalInfo>(noticeStatisticalInfo);
                    return mListData;
                }
                lInfo = JsonResultPack.GetInstance(xResult).Msg;
                LogHelper.WriteLog(lInfo);
                return null;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("异常", ex);
                return null;
            }
        }

        /// <summary>
        /// 查询公告列表
        /// </summary>
        /// <returns></returns>
        public List<CountryNotice> GetNoticelist(string username, string accessToken, string password, string keyword, string noticeType, string publishState, string startTime, string endTime, string pageNo, string pageSize, string onlyMyself, out string totalCount, ref string lInfo)
        {
            // totalCount is set before any request so the out parameter has a value on every
            // return path. It is an empty string whenever no successful response was parsed.
            totalCount = "";
            // The notice list comes from the AsiaBank host. pageNo and pageSize are strings sent
            // unchanged, so paging rules such as the first page number belong to the server.
            var xServiceUrl = ServicesConfig.ServicesConfigManager().GetAsiaBankHost() + "cnoticeInfoHS.do?getCTNoticeList";
            var xParameter = string.Format("&userName={0}&accessToken={1}&password={2}&keyword={3}&noticeType={4}&publishState={5}&startTime={6}&endTime={7}&pageNo={8}&pageSize={9}&onlyMyself={10}", username, accessToken, password, Uri.EscapeDataString(keyword ?? ""), noticeType, publishState, startTime, endTime, pageNo, pageSize, onlyMyself);
            string xResult;
            string xErr;
            if (!HttpWebRequestUtils.RequestString(xServiceUrl, xParameter, out xResult, out xErr))
            {
                lInfo = xErr;
                return null;
            }
            try
            {
                if (JsonResultPack.GetInstance(xResult).RetIsOk())
                {
                    var mListData = new List<CountryNotice>();
                    string noticeList = JsonResultPack.GetInstance(xResult).GetDataKeyValue("noticeList");
                    mListData = JsonResolveTool.Deserialize<List<CountryNotice>>(noticeList);
                    // totalCount is the raw string from the data entry and is not converted here.
                    // A caller building a pager must parse it, and should expect "" after any
                    // failure.
                    totalCount = JsonResultPack.GetInstance(xResult).GetDataKeyValue("totalCount");
                    return mListData;
                }
                lInfo = JsonResultPack.GetInstance(xResult).Msg;
                LogHelper.WriteLog(lInfo);
                return null;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("异常", ex);
                return null;
            }
        }

        /// <summary>
        /// 查询项目列表
        /// </summary>
        public List<CountryTenderProjectBidSections> GetNoticeTenderProjectAndBidSectionList(string username, string accessToken, string password, string keyword, string noticeType, string startTime, string endTime, ref string lInfo)
        {
            // This project-and-section list uses the bulletin service address, not the AsiaBank
            // host, and has no paging. keyword is escaped; noticeType and both times are not.
            var xServiceUrl = SettingConfig.SystemConfigManager().GetBulletinServiceUrl() + "?getCTNoticeTenderProjectAndBidSectionList";
            var xParameter = string.Format("&userName={0}&accessToken={1}&password={2}&keyword={3}&noticeType={4}&startTime={5}&endTime={6}", username, accessToken, password, Uri.EscapeDataString(keyword ?? ""),noticeType, startTime, endTime);
            string xResult;
            string xErr;
            if (!HttpWebRequestUtils.RequestString(xServiceUrl, xParameter, out xResult, out xErr))
            {
                lInfo = xErr;
                return null;
            }
            try
            {
                if (JsonResultPack.GetInstance(xResult).RetIsOk())
                {
                    var mListData = new List<CountryTenderProjectBidSections>();
                    string tenderProjectBidSectionsList = JsonResultPack.GetInstance(xResult).GetDataKeyValue("tenderProjectBidSectionsList");
                    mListData = JsonResolveTool.Deserialize<List<CountryTenderProjectBidSections>>(tenderProjectBidSectionsList);
                    return mListData;
                }
                lInfo = JsonResultPack.GetInstance(xResult).Msg;
                LogHelper.WriteLog(lInfo);
                return null;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("异常", ex);
                return null;
            }
        }

        /// <summary>
        /// 获取竞价公告详情
        /// </summary>
        /// <returns></returns>
        public CountryNoticeInfo GetNoticeInfo(string username, string accessToken, string password, string noticeId, ref string lInfo)
        {
            // The notice detail is looked up by noticeId alone. The id goes into the query
            // unescaped, so it is expected to contain only characters that are valid in a query
            // string.
            var xServiceUrl = ServicesConfig.ServicesConfigManager().GetAsiaBankHost() + "cnoticeInfoHS.do?getCTNoticeInfoById";
            var xParameter = string.Format("&userName={0}&accessToken={1}&password={2}&noticeId={3}", username, accessToken, password, noticeId);
            string xResult;
            string xErr;
            if (!HttpWebRequestUtils.RequestString(xServiceUrl, xParameter, out xResult, out xErr))
            {
                lInfo = xErr;
                return null;
            }
            try
            {
                if (JsonResultPack.GetInstance(xResult).RetIsOk())
                {
                    string NoticeInfo = JsonResultPack.GetInstance(xResult).GetDataKeyValue("noticeInfo");
                    CountryNoticeInfo mObject = JsonResolveTool.Deserialize<CountryNoticeInfo>(NoticeInfo);
                    // On success this method also fills lInfo with the server's Msg. The list
                    // queries above leave lInfo untouched on success, so callers should not treat
                    // a non-empty lInfo as an error here.
                    lInfo = JsonResultPack.GetInstance(xResult).Msg;
                    return mObject;
                }
                lInfo = JsonResultPack.GetInstance(xResult).Msg;
                LogHelper.WriteLog(lInfo);
                return null;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("异常", ex);
                return null;
            }
        }

        /// <summary>
        /// 获取竞价磋商最后公告详情
        /// </summary>
        public CountryNoticeInfo GetSelectionNoticeInfo(string username, string accessToken, string password, string noticeId, ref string lInfo)
        {
            // This uses the same shape as GetNoticeInfo but a different selector and data key, and
            // still returns CountryNoticeInfo, so both kinds of notice share one model type.
            var xServiceUrl = ServicesConfig.ServicesConfigManager().GetAsiaBankHost() + "cnoticeInfoHS.do?getCTConsultNoticeInfoById";
            var xParameter = string.Format("&userName={0}&accessToken={1}&password={2}&noticeId={3}", username, accessToken, password, noticeId);
            string xResult;
            string xErr;
            if (!HttpWebRequestUtils.RequestString(xServiceUrl, xParameter, out xResult, out xErr))
            {
                lInfo = xErr;
                return null;
            }
            try
            {
                if (JsonResultPack.GetInstance(xResult).RetIsOk())
                {
                    // The key starts with a capital "C", unlike the other data keys in this file.
                    // It has to match the server's spelling exactly to be found.
                    string NoticeInfo = JsonResultPack.GetInstance(xResult).GetDataKeyValue("ConsultNoticeInfo");
                    CountryNoticeInfo mObject = JsonResolveTool.Deserialize<CountryNoticeInfo>(NoticeInfo);
                    lInfo = JsonResultPack.GetInstance(xResult).Msg;
                    return mObject;
                }
                lInfo = JsonResultPack.GetInstance(xResult).Msg;
                LogHelper.WriteLog(lInfo);
                return null;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("异常", ex);
                return null;
            }
        }

        /// <summary>
        /// 获取竞价入围公告详情
        /// </summary>
        public CountryWinCandidateNoticeInfo GetWinCandidateNoticeInfo(string username, string accessToken, string password, string noticeId, ref string lInfo)
        {
            // The winning-candidate notice detail uses its own selector and model type. Its
            // success and failure handling is the same as GetNoticeInfo, including the success
            // message in lInfo.
            var xServiceUrl = ServicesConfig.ServicesConfigManager().GetAsiaBankHost() + "cnoticeInfoHS.do?getCTWinCandidateNoticeInfoById";
            var xParameter = string.Format("&userName={0}&accessToken={1}&password={2}&noticeId={3}", username, accessToken, password, noticeId);
            string xResult;
            string xErr;
            if (!HttpWebRequestUtils.RequestString(xServiceUrl, xParameter, out xResult, out xErr))
            {
                lInfo = xErr;
                return null;
            }
            try
            {
                if (JsonResultPack.GetInstance(xResult).RetIsOk())
                {
                    string WinCandidateNoticeInfo = JsonResultPack.GetInstance(xResult).GetDataKeyValue("winCandidateNoticeInfo");
                    CountryWinCandidateNoticeInfo mObject = JsonResolveTool.Deserialize<CountryWinCandidateNoticeInfo>(WinCandidateNoticeInfo);
                    lInfo = JsonResultPack.GetInstance(xResult).Msg;
                    return mObject;
                }
                lInfo = JsonResultPack.GetInstance(xResult).Msg;
                LogHelper.WriteLog(lInfo);
                return null;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("异常", ex);
                return null;
            }
        }

        /// <summary>
        /// 获取竞价中标公告详情
        /// </summary>
        public CountryWinBidNoticeInfo GetWinBidNoticeInfo(string username, string accessToken, string password, string noticeId, string associatedId,ref string lInfo)
        {
            // Unlike the other detail lookups, this one also sends associatedId next to noticeId.
            // Both are passed unescaped and unvalidated; the server decides what an empty
            // associatedId means.
            var xServiceUrl = ServicesConfig.ServicesConfigManager().GetAsiaBankHost() + "cnoticeInfoHS.do?getCTWinBidNoticeInfoById";
            var xParameter = string.Format("&userName={0}&accessToken={1}&password={2}&noticeId={3}&associatedId={4}", username, accessToken, password, noticeId, associatedId);
            string xResult;
            string xErr;
            if (!HttpWebRequestUtils.RequestString(xServiceUrl, xParameter, out xResult, out xErr))
            {
                lInfo = xErr;
                return null;
            }
            try
            {
                if (JsonResultPack.GetInstance(xResult).RetIsOk())
                {
                    string WinBidNoticeInfo = JsonResultPack.GetInstance(xResult).GetDataKeyValue("winBidNoticeInfo");
                    CountryWinBidNoticeInfo mObject = JsonResolveTool.Deserialize<CountryWinBidNoticeInfo>(WinBidNoticeInfo);
                    lInfo = JsonResultPack.GetInstance(xResult).Msg;
                    return mObject;
                }
                lInfo = JsonResultPack.GetInstance(xResult).Msg;
                LogHelper.WriteLog(lInfo);
                return null;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("异常", ex);
                return null;
            }
        }

        /// <summary>
        /// 获取竞价公告变更详情
        /// </summary>
        public CountryChangeNoticeInfo GetChangeNoticeInfoById(string username, string accessToken, string password, string noticeId, ref string lInfo)
        {
            // The change-notice detail is fetched by noticeId from the AsiaBank host and returned
            // as CountryChangeNoticeInfo, with lInfo set to the server message on success.
            var xServiceUrl = ServicesConfig.ServicesConfigManager().GetAsiaBankHost() + "cnoticeInfoHS.do?getCTChangeNoticeInfoById";
            var xParameter = string.Format("&userName={0}&accessToken={1}&password={2}&noticeId={3}", username, accessToken, password, noticeId);
            string xResult;
            string xErr;
            if (!HttpWebRequestUtils.RequestString(xServiceUrl, xParameter, out xResult, out xErr))
            {
                lInfo = xErr;
                return null;
            }
            try
            {
                if (JsonResultPack.GetInstance(xResult).RetIsOk())
                {
                    string ChangeNoticeInfo = JsonResultPack.GetInstance(xResult).GetDataKeyValue("changeNoticeInfo");
                    CountryChangeNoticeInfo mObject = JsonResolveTool.Deserialize<CountryChangeNoticeInfo>(ChangeNoticeInfo);
                    lInfo = JsonResultPack.GetInstance(xResult).Msg;
                    return mObject;
                }
                lInfo = JsonResultPack.GetInstance(xResult).Msg;
                LogHelper.WriteLog(lInfo);
                return null;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("异常", ex);
                return null;
            }
        }


        /// <summary>
        /// 获取合同公告详情
        /// </summary>
        public ContractNoticeInfo GetContractNoticeInfoById(string username, string accessToken, string password, string noticeId, ref string lInfo)
        {
            // The contract notice comes from the bulletin service address, unlike the other notice
            // detail lookups, which use the AsiaBank host.
            var xServiceUrl = SettingConfig.SystemConfigManager().GetBulletinServiceUrl() + "?getCTContractNoticeInfoById";
            var xParameter = string.Format("&userName={0}&accessToken={1}&password={2}&noticeId={3}", username, accessToken, password, noticeId);
            string xResult;
            string xErr;
            if (!HttpWebRequestUtils.RequestString(xServiceUrl, xParameter, out xResult, out xErr))
            {
                lInfo = xErr;
                return null;
            }
            try
            {
                if (JsonResultPack.GetInstance(xResult).RetIsOk())
                {
                    string ContractNoticeInfo = JsonResultPack.GetInstance(xResult).GetDataKeyValue("contractNoticeInfo");
                    ContractNoticeInfo mObject = JsonResolveTool.Deserialize<ContractNoticeInfo>(ContractNoticeInfo);
                    lInfo = JsonResultPack.GetInstance(xResult).Msg;
                    return mObject;
                }
                lInfo = JsonResultPack.GetInstance(xResult).Msg;
                LogHelper.WriteLog(lInfo);
                return null;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("异常", ex);
                return null;
            }
        }

        /// <summary>
        /// 获取项目编号
        /// </summary>
        /// <returns></returns>
        public string GetTenderProjectCode(string userName, string password, string accessToken, ref string lInfo)
        {
            // The parameter order here is userName, password, accessToken, unlike the username,
            // accessToken, password order of most methods in this file. Callers must follow this
            // signature, because all three are plain strings and a swap still compiles.
            var xServiceUrl = SettingConfig.SystemConfigManager().GetProjectServiceUrl() + "?getCTTenderProjectCode";
            var xParameter = string.Format("&userName={0}&password={1}&accessToken={2}", userName, password, accessToken);
            string xResult;
            string xErr;
            if (!HttpWebRequestUtils.RequestString(xServiceUrl, xParameter, out xResult, out xErr))
            {
                lInfo = xErr;
                // Transport failure returns an empty string, not null. Callers of this method need
                // to check for both "" and null, because the exception path below returns null.
                return "";
            }
            try
            {
                if (JsonResultPack.GetInstance(xResult).RetIsOk())
                {
                    // The whole data part is read as a flat string-to-string dictionary instead of
                    // reading one key through GetDataKeyValue. The code is then taken from it by
                    // name.
                    string data = JsonResultPack.GetInstance(xResult).Data;
                    Dictionary<string, string> dictionary = JsonResolveTool.Deserialize<Dictionary<String, String>>(data);
                    lInfo = JsonResultPack.GetInstance(xResult).Msg;
                    // If "tenderProjectCode" is missing, the indexer throws KeyNotFoundException.
                    // The catch below then returns null, so the three outcomes are the code, ""
                    // for a reported failure, and null for a parse or lookup failure.
                    return dictionary["tenderProjectCode"];
                }
                else
                {
                    // The raw response is logged before Msg is read, so a failed envelope is
                    // recorded in full even when its message is empty.
                    LogHelper.WriteLog(xResult);
                    lInfo = JsonResultPack.GetInstance(xResult).Msg;
                    return "";
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("异常", ex);
                return null;
            }
        }

        /// <summary>
        /// 查询项目列表
        /// </summary>
        /// <returns></returns>
        public List<CountryTenderProject> GetMyTenderProjectPageList(string username, string accessToken, string password, string keyword, string startTime, string endTime, string pageNo, string pageSize, out string totalCount, ref string lInfo)
        {
            totalCount = "";
            // The caller's own project list is paged through pageNo and pageSize and also reports
            // totalCount. It uses the "ctenderProjectInfoHS.do" path on the AsiaBank host, not the
            // notice path.
            var xServiceUrl = ServicesConfig.ServicesConfigManager().GetAsiaBankHost() + "ctenderProjectInfoHS.do?getCTMyTenderProjectPageList";
            var xParameter = string.Format("&userName={0}&accessToken={1}&password={2}&keyword={3}&startTime={4}&endTime={5}&pageNo={6}&pageSize={7}", username, accessToken, password, Uri.EscapeDataString(keyword ?? ""), startTime, endTime, pageNo, pageSize);
            string xResult;
            string xErr;
            if (!HttpWebRequestUtils.RequestString(xServiceUrl, xParameter, out xResult, out xErr))
            {
                lInfo = xErr;
                return null;
            }
            try
            {
                if (JsonResultPack.GetInstance(xResult).RetIsOk())
                {
                    var mListData = new List<CountryTenderProject>();
                    string mFactoryInfoList = JsonResultPack.GetInstance(xResult).GetDataKeyValue("tenderProjectList");
                    mListData = JsonResolveTool.Deserialize<List<CountryTenderProject>>(mFactoryInfoList);
                    totalCount = JsonResultPack.GetInstance(xResult).GetDataKeyValue("totalCount");
                    return mListData;
                }
                lInfo = JsonResultPack.GetInstance(xResult).Msg;
                LogHelper.WriteLog(lInfo);
                return null;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("异常", ex);
                return null;
            }
        }

        /// <summary>
        /// 获取标段编号
        /// </summary>
        /// <returns></returns>
        public string GetBidSectionCode(string userName, string password, string accessToken, string tenderProjectCode, ref string lInfo)
        {
            // The section code is requested for a given tenderProjectCode and read from the flat
            // data dictionary like GetTenderProjectCode. It keeps the same "", null and value
            // outcomes and the same userName, password, accessToken argument order.
            var xServiceUrl = SettingConfig.SystemConfigManager().GetProjectServiceUrl() + "?getCTBidSectionCode";
            var xParameter = string.Format("&userName={0}&password={1}&accessToken={2}&tenderProjectCode={3}", userName, password, accessToken, tenderProjectCode);
            string xResult;
            string xErr;
            if (!HttpWebRequestUtils.RequestString(xServiceUrl, xParameter, out xResult, out xErr))
            {
                lInfo = xErr;
                return "";
            }
            try
            {
                if (JsonResultPack.GetInstance(xResult).RetIsOk())
                {
                    string data = JsonResultPack.GetInstance(xResult).Data;
                    Dictionary<string, string> dictionary = JsonResolveTool.Deserialize<Dictionary<String, String>>(data);
                    lInfo = JsonResultPack.GetInstance(xResult).Msg;
                    return dictionary["bidSectionCode"];
                }
                else
                {
                    LogHelper.WriteLog(xResult);
                    lInfo = JsonResultPack.GetInstance(xResult).Msg;
                    return "";
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("异常", ex);
                return null;
            }
        }

        /// <summary>
        /// 分页查询项目信息列表
        /// </summary>
        /// <returns></returns>
        public List<CountryBidSectionInfo> GetTenderBidSectionList(string userName, string password, string accessToken, string tenderProjectCode, string noticeType,out string totalCount, ref string lInfo)
        {
            totalCount = "";
            // This method fills totalCount but sends no page parameters, so paging, if any, is
            // decided by the server. noticeType goes with the project code to filter the sections.
            var xServiceUrl = ServicesConfig.ServicesConfigManager().GetAsiaBankHost() + "ctenderProjectInfoHS.do?getCTTenderBidSectionList";
            var xParameter = string.Format("&userName={0}&password={1}&accessToken={2}&tenderProjectCode={3}&noticeType={4}", userName, password, accessToken, tenderProjectCode,noticeType);
            string xResult;
            string xErr;

            if (!HttpWebRequestUtils.RequestString(xServiceUrl, xParameter, out xResult, out xErr))
            {
                lInfo = xErr;
                return null;
            }
            try
            {
                if (JsonResultPack.GetInstance(xResult).RetIsOk())
                {
                    var mListData = new List<CountryBidSectionInfo>();
                    string mFactoryInfoList = JsonResultPack.GetInstance(xResult).GetDataKeyValue("bidSectionInfoList");
                    mListData = JsonResolveTool.Deserialize<List<CountryBidSectionInfo>>(mFactoryInfoList);
                    totalCount = JsonResultPack.GetInstance(xResult).GetDataKeyValue("totalCount");
                    return mListData;
                }
                else
                {
                    // On a reported failure both the raw response and the extracted Msg are
                    // logged, which gives two log entries for one failed call.
                    LogHelper.WriteLog(xResult);
                    lInfo = JsonResultPack.GetInstance(xResult).Msg;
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

        /// <summary>
        /// 获取项目详情
        /// </summary>
        /// <returns></returns>
        public CountryTenderProjectBidSections GetCTenderProjectDetail(string username, string accessToken, string password, string tenderProjectCode, ref string lInfo)
        {
            // This detail call uses the project service address. GetTenderProjectDetailByCode
            // sends the same selector to the AsiaBank host, so the two differ only in which server
            // answers.
            var xServiceUrl = SettingConfig.SystemConfigManager().GetProjectServiceUrl() + "?getCTTenderProjectDetail";
            var xParameter = string.Format("&userName={0}&accessToken={1}&password={2}&tenderProjectCode={3}", username, accessToken, password, tenderProjectCode);
            string xResult;
            string xErr;
            if (!HttpWebRequestUtils.RequestString(xServiceUrl, xParameter, out xResult, out xErr))
            {
                lInfo = xErr;
                return null;
            }
            try
            {
                if (JsonResultPack.GetInstance(xResult).RetIsOk())
                {
                    string TenderProjectDetail = JsonResultPack.GetInstance(xResult).GetDataKeyValue("tenderProjectDetail");
                    CountryTenderProjectBidSections mObject = JsonResolveTool.Deserialize<CountryTenderProjectBidSections>(TenderProjectDetail);
                    lInfo = JsonResultPack.GetInstance(xResult).Msg;
                    return mObject;
                }
                lInfo = JsonResultPack.GetInstance(xResult).Msg;
                LogHelper.WriteLog(lInfo);
                return null;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("异常", ex);
                return null;
            }
        }

        /// <summary>
        /// 删除标段信息
        /// </summary>
        public bool DeleteTenderBidSection(string username, string accessToken, string password, string tenderProjectCode, string bidSectionCode , ref string lInfo)
        {
            // A bid section is identified by the pair tenderProjectCode and bidSectionCode. Both
            // are sent unescaped and the result is just a success flag.
            var xServiceUrl = SettingConfig.SystemConfigManager().GetProjectServiceUrl() + "?deleteCTTenderBidSectionById";
            var xParameter = string.Format("&userName={0}&accessToken={1}&password={2}&tenderProjectCode={3}&bidSectionCode={4}", username, accessToken, password, tenderProjectCode, bidSectionCode);
            string xResult;
            string xErr;
            if (!HttpWebRequestUtils.RequestString(xServiceUrl, xParameter, out xResult, out xErr))
            {
                lInfo = xErr;
                return false;
            }
            try
            {
                if (JsonResultPack.GetInstance(xResult).RetIsOk())
                {
                    // On success lInfo receives the server's Msg. DeleteNoticeById and
                    // DeleteTenderProject leave lInfo unchanged on success.
                    lInfo = JsonResultPack.GetInstance(xResult).Msg;
                    return true;
                }
                lInfo = JsonResultPack.GetInstance(xResult).Msg;
                LogHelper.WriteLog(lInfo);
                return false;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("异常", ex);
                return false;
            }
        }

        /// <summary>
        /// 获取项目详情
        /// </summary>
        /// <returns></returns>
        public CountryTenderProjectBidSections GetTenderProjectDetailByCode(string username, string accessToken, string password, string tenderProjectCode, ref string lInfo)
        {
            // This is the same request as GetCTenderProjectDetail, including selector, parameters
            // and data key, but sent to the AsiaBank host under the "ctenderProjectInfoHS.do"
            // path.
            var xServiceUrl = ServicesConfig.ServicesConfigManager().GetAsiaBankHost() + "ctenderProjectInfoHS.do?getCTTenderProjectDetail";
            var xParameter = string.Format("&userName={0}&accessToken={1}&password={2}&tenderProjectCode={3}", username, accessToken, password, tenderProjectCode);
            string xResult;
            string xErr;
            if (!HttpWebRequestUtils.RequestString(xServiceUrl, xParameter, out xResult, out xErr))
            {
                lInfo = xErr;
                return null;
            }
            try
            {
                if (JsonResultPack.GetInstance(xResult).RetIsOk())
                {
                    string TenderProjectDetail = JsonResultPack.GetInstance(xResult).GetDataKeyValue("tenderProjectDetail");
                    CountryTenderProjectBidSections mObject = JsonResolveTool.Deserialize<CountryTenderProjectBidSections>(TenderProjectDetail);
                    lInfo = JsonResultPack.GetInstance(xResult).Msg;
                    return mObject;
                }
                lInfo = JsonResultPack.GetInstance(xResult).Msg;
                LogHelper.WriteLog(lInfo);
                return null;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("异常", ex);
                return null;
            }
        }

        /// <summary>
        /// 根据类型获取分支机构列表
        /// </summary>
        /// <returns></returns>
        public List<SupplierInfo> GetOrgInfoList(string username, string accessToken, string password, string orgType, string searchOrgName, string searchOrgCode, string pageSize, string pageNo, out string totalCount, ref string lInfo)
        {
            totalCount ="";
            // Organizations are listed from the user manager address, filtered by orgType. Only
            // searchOrgName is escaped; searchOrgCode is sent as given. pageSize comes before
            // pageNo in both the signature and the query.
            var xServiceUrl = SettingConfig.SystemConfigManager().GetUserManagerUrl() + "?getCTOrgInfoListByType";
            var xParameter = string.Format("&userName={0}&accessToken={1}&password={2}&orgType={3}&searchOrgName={4}&searchOrgCode={5}&pageSize={6}&pageNo={7}", username, accessToken, password, orgType, Uri.EscapeDataString(searchOrgName ?? ""), searchOrgCode, pageSize, pageNo);
            string xResult;
            string xErr;
            if (!HttpWebRequestUtils.RequestString(xServiceUrl, xParameter, out xResult, out xErr))
            {
                lInfo = xErr;
                return null;
            }
            try
            {
                if (JsonResultPack.GetInstance(xResult).RetIsOk())
                {
                    var mListData = new List<SupplierInfo>();
                    // The list is read from the "departInfoList" key and deserialized into
                    // SupplierInfo items. Key name and model type must agree with the server's
                    // field names.
                    string mFactoryInfoList = JsonResultPack.GetInstance(xResult).GetDataKeyValue("departInfoList");
                    mListData = JsonResolveTool.Deserialize<List<SupplierInfo>>(mFactoryInfoList);
                    totalCount = JsonResultPack.GetInstance(xResult).GetDataKeyValue("totalCount");
                    return mListData;
                }
                lInfo = JsonResultPack.GetInstance(xResult).Msg;
                LogHelper.WriteLog(lInfo);
                return null;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("异常", ex);
                return null;
            }
        }

        /// <summary>
        /// 删除公告信息
        /// </summary>
        public bool DeleteNoticeById(string username, string accessToken, string password, string noticeId, string noticeType ,ref string lInfo)
        {
            // noticeType is sent with the id so the server can tell which kind of notice to
            // delete. On success lInfo is not assigned.
            var xServiceUrl = ServicesConfig.ServicesConfigManager().GetAsiaBankHost() + "cnoticeInfoHS.do?deleteCTNoticeById";
            var xParameter = string.Format("&userName={0}&accessToken={1}&password={2}&noticeId={3}&noticeType={4}", username, accessToken, password, noticeId, noticeType);
            string xResult;
            string xErr;
            if (!HttpWebRequestUtils.RequestString(xServiceUrl, xParameter, out xResult, out xErr))
            {
                lInfo = xErr;
                return false;
            }
            try
            {
                if (JsonResultPack.GetInstance(xResult).RetIsOk())
                {
                    return true;
                }
                lInfo = JsonResultPack.GetInstance(xResult).Msg;
                LogHelper.WriteLog(lInfo);
                return false;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("异常", ex);
                return false;
            }
        }

        /// <summary>
        /// 删除项目信息
        /// </summary>
        public bool DeleteTenderProject(string username, string accessToken, string password, string tenderProjectCode, ref string lInfo)
        {
            // The whole project is deleted by tenderProjectCode on the project service, as opposed
            // to DeleteTenderBidSection, which deletes one section.
            var xServiceUrl = SettingConfig.SystemConfigManager().GetProjectServiceUrl() + "?deleteCTTenderProject";
            var xParameter = string.Format("&userName={0}&accessToken={1}&password={2}&tenderProjectCode={3}", username, accessToken, password, tenderProjectCode);
            string xResult;
            string xErr;
            if (!HttpWebRequestUtils.RequestString(xServiceUrl, xParameter, out xResult, out xErr))
            {
                lInfo = xErr;
                return false;
            }
            try
            {
                if (JsonResultPack.GetInstance(xResult).RetIsOk())
                {
                    return true;
                }
                lInfo = JsonResultPack.GetInstance(xResult).Msg;
                LogHelper.WriteLog(lInfo);
                return false;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("异常", ex);
                return false;
            }
        }

        /// <summary>
        /// 撤销公告信息
        /// </summary>
        public bool RevocationNoticeById(string username, string accessToken, string password, string noticeId,string noticeType, ref string lInfo)
        {
            // Revocation uses the same parameters as DeleteNoticeById and differs only by
            // selector. It returns true without setting lInfo when the server reports success.
            var xServiceUrl = ServicesConfig.ServicesConfigManager().GetAsiaBankHost() + "cnoticeInfoHS.do?revocationCTNoticeById";
            var xParameter = string.Format("&userName={0}&accessToken={1}&password={2}&noticeId={3}&noticeType={4}", username, accessToken, password, noticeId,noticeType);
            string xResult;
            string xErr;
            if (!HttpWebRequestUtils.RequestString(xServiceUrl, xParameter, out xResult, out xErr))
            {
                lInfo = xErr;
                return false;
            }
            try
            {
                if (JsonResultPack.GetInstance(xResult).RetIsOk())
                {
                    return true;
                }
                lInfo = JsonResultPack.GetInstance(xResult).Msg;
                LogHelper.WriteLog(lInfo);
                return false;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("异常", ex);
                return false;
            }
        }

        /// <summary>
        /// 查看用户余额
        /// </summary>
        /// <returns></returns>
        public string GetUserBulletinPublicationTimes(string username, string accessToken, string password, ref string lInfo)
        {
            // The "publicationTimes" value is returned as the raw string from the data, with no
            // deserialization or number parsing. Failures return null, so callers must handle null
            // before converting it.
            var xServiceUrl = SettingConfig.SystemConfigManager().GetPayBulletinServiceUrl() + "?getUserBulletinPublicationTimes";
            var xParameter = string.Format("&userName={0}&accessToken={1}&password={2}", username, accessToken, password);
            string xResult;
            string xErr;
            if (!HttpWebRequestUtils.RequestString(xServiceUrl, xParameter, out xResult, out xErr))
            {
                lInfo = xErr;
                return null;
            }
            try
            {
                if (JsonResultPack.GetInstance(xResult).RetIsOk())
                {
                    string dataKeyValue = JsonResultPack.GetInstance(xResult).GetDataKeyValue("publicationTimes");
                    lInfo = JsonResultPack.GetInstance(xResult).Msg;
                    return dataKeyValue;
                }
                lInfo = JsonResultPack.GetInstance(xResult).Msg;
                LogHelper.WriteLog(lInfo);
                return null;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("异常", ex);
                return null;
            }
        }
        
        /// <summary>
        /// 查询支付方式
        /// </summary>
        /// <returns></returns>
        public List<PayModeInfo> GetPayTypes(string username, string accessToken, string password, ref string lInfo)
        {
            // The payment modes list is read from the pay bulletin service address under the
            // "payModeInfoList" key. On success lInfo carries the server's message.
            var xServiceUrl = SettingConfig.SystemConfigManager().GetPayBulletinServiceUrl() + "?getPayModeInfoListForBulletin";
            var xParameter = string.Format("&userName={0}&accessToken={1}&password={2}", username, accessToken, password);
            string xResult;
            string xErr;
            if (!HttpWebRequestUtils.RequestString(xServiceUrl, xParameter, out xResult, out xErr))
            {
                lInfo = xErr;
                return null;
            }
            try
            {
                if (JsonResultPack.GetInstance(xResult).RetIsOk())
                {
                    string PayModeInfoList = JsonResultPack.GetInstance(xResult).GetDataKeyValue("payModeInfoList");
                    List<PayModeInfo> mListData = JsonResolveTool.Deserialize<List<PayModeInfo>>(PayModeInfoList);
                    lInfo = JsonResultPack.GetInstance(xResult).Msg;
                    return mListData;
                }
                lInfo = JsonResultPack.GetInstance(xResult).Msg;
                LogHelper.WriteLog(lInfo);
                return null;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("异常", ex);
                return null;
            }
        }

        /// <summary>
        /// 获取支付产品列表
        /// </summary>
        /// <returns></returns>
        public List<PackAgeInfo> GetPackAgeInfos(string username, string accessToken, string password, ref string lInfo)
        {
            // The package list comes from the same pay bulletin service as GetPayTypes, read from
            // "packAgeInfoList" and deserialized into PackAgeInfo items.
            var xServiceUrl = SettingConfig.SystemConfigManager().GetPayBulletinServiceUrl() + "?getPackAgeInfoListForBulletin";
            var xParameter = string.Format("&userName={0}&accessToken={1}&password={2}", username, accessToken, password);
            string xResult;
            string xErr;
            if (!HttpWebRequestUtils.RequestString(xServiceUrl, xParameter, out xResult, out xErr))
            {
                lInfo = xErr;
                return null;
            }
            try
            {
                if (JsonResultPack.GetInstance(xResult).RetIsOk())
                {
                    string PackAgeInfoList = JsonResultPack.GetInstance(xResult).GetDataKeyValue("packAgeInfoList");
                    List<PackAgeInfo> mListData = JsonResolveTool.Deserialize<List<PackAgeInfo>>(PackAgeInfoList);
                    lInfo = JsonResultPack.GetInstance(xResult).Msg;
                    return mListData;
                }
                lInfo = JsonResultPack.GetInstance(xResult).Msg;
                LogHelper.WriteLog(lInfo);
                return null;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("异常", ex);
                return null;
            }
        }

        /// <summary>
        /// 创建订单
        /// </summary>
        /// <returns></returns>
        public PayOrderInfo CreateBulletinPayOrder(string username, string accessToken, string password, string payType, string packAgedId, string linker, string linkTel, string payModeId, string orderNo, string invoiceId, string isPostInvoice, string mailAddress, string recipient, string recipientTel, ref string lInfo)
        {
            // Orders are created through the general service address plus a controller path. This
            // overload and the one below post to the same selector with different parameter sets.
            var xServiceUrl = SettingConfig.SystemConfigManager().GetServiceUrl() + "tBOrderController.do?createBulletinPayOrder";
            // The query name is "packAgeId" while the argument is named packAgedId; the server
            // sees only the query name. Text such as linker, mailAddress and recipient is sent
            // unescaped.
            var xParameter = string.Format("&userName={0}&accessToken={1}&password={2}&payType={3}&packAgeId={4}&linker={5}&linkTel={6}&payModeId={7}&invoiceId={8}&isPostInvoice={9}&mailAddress={10}&recipient={11}&recipientTel={12}", username, accessToken, password, payType, packAgedId, linker, linkTel, payModeId, invoiceId, isPostInvoice, mailAddress, recipient, recipientTel);
            string xResult;
            string xErr;
            if (!HttpWebRequestUtils.RequestString(xServiceUrl, xParameter, out xResult, out xErr))
            {
                lInfo = xErr;
                return null;
            }
            try
            {
                // op is taken once so its Data can be read for each field below. The success check
                // still creates its own instance from the same xResult text.
                JsonResultPack op = JsonResultPack.GetInstance(xResult);
                if (JsonResultPack.GetInstance(xResult).RetIsOk())
                {
                    var payOrderInfo = new PayOrderInfo();
                    // The four order fields are read one by one with GetStringByKey rather than
                    // deserialized as a whole. They are exactly the orderNo, payExtinfoId,
                    // payConfigId and orderName values that PayBulltinOrderByEBank takes.
                    payOrderInfo.OrderNo = JsonResolveTool.GetStringByKey(op.Data, "orderNo");
                    payOrderInfo.PayExtinfoId = JsonResolveTool.GetStringByKey(op.Data, "payExtInfoId");
                    payOrderInfo.PayConfigId = JsonResolveTool.GetStringByKey(op.Data, "payConfigId");
                    payOrderInfo.OrderName = JsonResolveTool.GetStringByKey(op.Data, "orderName");
                    return payOrderInfo;
                }
                lInfo = JsonResultPack.GetInstance(xResult).Msg;
                LogHelper.WriteLog(lInfo);
                return null;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("异常", ex);
                return null;
            }
        }

        //生成订单

        public PayOrderInfo CreateBulletinPayOrder(string username, string accessToken, string password, string payType, string payMode, string openTicket, string invoiceTitle, string taxNo, string email, string linker, string linkTel, string orderNo, string mealsId, ref string lInfo)
        {
            // The overloads are told apart only by argument count: 13 strings plus lInfo here,
            // against 14 above. This one sends orderNo, mealsId and invoice fields such as
            // openTicket, invoiceTitle, taxNo and email, all unescaped.
            var xServiceUrl = SettingConfig.SystemConfigManager().GetServiceUrl() + "tBOrderController.do?createBulletinPayOrder";
            var xParameter = string.Format("&userName={0}&accessToken={1}&password={2}&payType={3}&payMode={4}&openTicket={5}&invoiceTitle={6}&taxNo={7}&email={8}&linker={9}&linkTel={10}&orderNo={11}&mealsId={12}", username, accessToken, password, payType, payMode, openTicket, invoiceTitle, taxNo, email, linker, linkTel, orderNo, mealsId);
            string xResult;
            string xErr;
            if (!HttpWebRequestUtils.RequestString(xServiceUrl, xParameter, out xResult, out xErr))
            {
                lInfo = xErr;
                return null;
            }
            try
            {
                JsonResultPack op = JsonResultPack.GetInstance(xResult);
                if (JsonResultPack.GetInstance(xResult).RetIsOk())
                {
                    var payOrderInfo = new PayOrderInfo();
                    payOrderInfo.OrderNo = JsonResolveTool.GetStringByKey(op.Data, "orderNo");
                    payOrderInfo.PayExtinfoId = JsonResolveTool.GetStringByKey(op.Data, "payExtInfoId");
                    payOrderInfo.PayConfigId = JsonResolveTool.GetStringByKey(op.Data, "payConfigId");
                    payOrderInfo.OrderName = JsonResolveTool.GetStringByKey(op.Data, "orderName");
                    return payOrderInfo;
                }
                lInfo = JsonResultPack.GetInstance(xResult).Msg;
                LogHelper.WriteLog(lInfo);
                return null;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("异常", ex);
                return null;
            }
        }

        /// <summary>
        /// 通过网银支付订单
        /// </summary>
        /// <returns></returns>
        public void PayBulltinOrderByEBank(string username, string accessToken, string password, string payModeId, string orderNo, string payExtinfoId
                                                    , string payConfigId, string orderName, string payMode)
        {
            // The target stays an empty string unless payMode matches one of the cases below. In
            // that case Process.Start receives only the parameter string.
            string xUrlServices = "";
            // The payMode codes "00" and "02" use the second pay bulletin address with the
            // selector right after "?". The codes "01" and "04" use the general service address
            // plus a controller path. No other codes are handled.
            switch (payMode)
            {
                case "00":// 易宝支付
                    xUrlServices = SettingConfig.SystemConfigManager().GetPayBulletinServiceUrl2() + "?toPageYiBaoForMealsPayment";
                    break;
                case "01":// 支付宝
                    xUrlServices = SettingConfig.SystemConfigManager().GetServiceUrl() + "payMealsRequestHS.do?toPageAliPayForMeals";
                    break;
                case "02":// 中金支付
                    xUrlServices = SettingConfig.SystemConfigManager().GetPayBulletinServiceUrl2() + "?toPageZhongJinForMealsPayment";
                    break;
                case "04":// 微信
                    xUrlServices = SettingConfig.SystemConfigManager().GetServiceUrl() + "payMealsRequestHS.do?toPageWeixinPayForMeals";
                    break;
            }
            // Only orderName goes through UrlEncode, because it is free text. The fixed orderType
            // and addvalueType values are added on every call, whichever provider is chosen.
            var xParameter = string.Format("&userName={0}&accessToken={1}&password={2}&payModeId={3}&orderNo={4}&payExtInfoId={5}&payConfigId={6}&orderName={7}&orderType=addvalue&addvalueType=00", username, accessToken, password, payModeId, orderNo, payExtinfoId, payConfigId, UrlEncode(orderName));
            // The complete URL is handed to Process.Start, so the payment page opens outside this
            // process. The method returns no result, so the order's state has to be checked
            // afterwards, for example with GetBidDocPayInfoListByOrderNo.
            Process.Start(xUrlServices + xParameter);
        }
        //url中不能出现中文等字符
        public static string UrlEncode(string str)
        {
            // Every byte of the UTF-8 form is percent-encoded, letters and digits too. "ab"
            // becomes "%61%62", and a three-byte character such as "中" (e4 b8 ad) becomes
            // "%e4%b8%ad". An empty string gives an empty result.
            StringBuilder sb = new StringBuilder();
            // A null str makes Encoding.UTF8.GetBytes throw ArgumentNullException. The exception
            // escapes to PayBulltinOrderByEBank, which has no try block.
            byte[] byStr = System.Text.Encoding.UTF8.GetBytes(str);
            for (int i = 0; i < byStr.Length; i++)
            {
                // Convert.ToString with base 16 gives lowercase hex without a leading zero, so
                // PadLeft keeps exactly two digits. The byte 10 turns into "a", then "0a", then
                // "%0a".
                sb.Append(@"%" + Convert.ToString(byStr[i], 16).PadLeft(2, '0'));
            }
            return (sb.ToString());
        }

        /// <summary>
        /// 通过订单查询支付信息
        /// </summary>
        /// <returns></returns>
        public BulletinPayInfo GetBidDocPayInfoListByOrderNo(string username, string accessToken, string password, string orderNo,ref string lInfo)
        {
            // Payment status is looked up by the orderNo returned from order creation. The data
            // key "bidServicePayInfo" is deserialized into BulletinPayInfo.
            var xServiceUrl = SettingConfig.SystemConfigManager().GetServiceUrl() + "tBOrderController.do?getOrderInfo";
            var xParameter = string.Format("&userName={0}&accessToken={1}&password={2}&orderNo={3}", username, accessToken, password , orderNo);
            string xResult;
            string xErr;
            if (!HttpWebRequestUtils.RequestString(xServiceUrl, xParameter, out xResult, out xErr))
            {
                lInfo = xErr;
                return null;
            }
            try
            {
                if (JsonResultPack.GetInstance(xResult).RetIsOk())
                {
                    string bidServicePayInfo = JsonResultPack.GetInstance(xResult).GetDataKeyValue("bidServicePayInfo");
                    BulletinPayInfo mObject = JsonResolveTool.Deserialize<BulletinPayInfo>(bidServicePayInfo);
                    lInfo = JsonResultPack.GetInstance(xResult).Msg;
                    return mObject;
                }
                lInfo = JsonResultPack.GetInstance(xResult).Msg;
                LogHelper.WriteLog(lInfo);
                return null;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("异常", ex);
                return null;
            }
        }

        /// <summary>
        /// 查询交易记录
        /// </summary>
        public List<PaymentRecord> GetPaymentRecordList(string username, string accessToken, string password, string keyword, string startTime, string endTime, string pageNo, string pageSize, out string totalCount, ref string lInfo)
        {
            totalCount = "";
            // Payment records come from the order controller under the "PaymentRecord" key, with
            // keyword escaped and paging passed through. lInfo is not set on success.
            var xServiceUrl = SettingConfig.SystemConfigManager().GetServiceUrl() + "tBOrderController.do?getPaymentRecordList";
            var xParameter = string.Format("&userName={0}&accessToken={1}&password={2}&keyword={3}&startTime={4}&endTime={5}&pageNo={6}&pageSize={7}", username, accessToken, password, Uri.EscapeDataString(keyword ?? ""), startTime, endTime, pageNo, pageSize);
            string xResult;
            string xErr;
            if (!HttpWebRequestUtils.RequestString(xServiceUrl, xParameter, out xResult, out xErr))
            {
                lInfo = xErr;
                return null;
            }
            try
            {
                if (JsonResultPack.GetInstance(xResult).RetIsOk())
                {
                    string bidServicePayInfoList = JsonResultPack.GetInstance(xResult).GetDataKeyValue("PaymentRecord");
                    List<PaymentRecord> mListData = JsonResolveTool.Deserialize<List<PaymentRecord>>(bidServicePayInfoList);
                    totalCount = JsonResultPack.GetInstance(xResult).GetDataKeyValue("totalCount");
                    return mListData;
                }
                lInfo = JsonResultPack.GetInstance(xResult).Msg;
                LogHelper.WriteLog(lInfo);
                return null;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("异常", ex);
                return null;
            }
        }

        /// <summary>
        /// 查询签章记录
        /// </summary>
        public List<SignatureRecord> GetSignatureRecordList(string username, string accessToken, string password, string keyword, string startTime, string endTime, string pageNo, string pageSize, out string totalCount, ref string lInfo)
        {
            totalCount = "";
            // Signature records use the same filter and paging parameters as payment records but a
            // different controller. Their list is read from the "userSealList" key.
            var xServiceUrl = SettingConfig.SystemConfigManager().GetServiceUrl() + "tBlSignRecordController.do?getSignatureRecordList";
            var xParameter = string.Format("&userName={0}&accessToken={1}&password={2}&keyword={3}&startTime={4}&endTime={5}&pageNo={6}&pageSize={7}", username, accessToken, password, Uri.EscapeDataString(keyword ?? ""), startTime, endTime, pageNo, pageSize);
            string xResult;
            string xErr;
            if (!HttpWebRequestUtils.RequestString(xServiceUrl, xParameter, out xResult, out xErr))
            {
                lInfo = xErr;
                return null;
            }
            try
            {
                if (JsonResultPack.GetInstance(xResult).RetIsOk())
                {
                    string userSealList = JsonResultPack.GetInstance(xResult).GetDataKeyValue("userSealList");
                    List<SignatureRecord> mListData = JsonResolveTool.Deserialize<List<SignatureRecord>>(userSealList);
                    totalCount = JsonResultPack.GetInstance(xResult).GetDataKeyValue("totalCount");
                    return mListData;
                }
                lInfo = JsonResultPack.GetInstance(xResult).Msg;
                LogHelper.WriteLog(lInfo);
                return null;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("异常", ex);
                return null;
            }
        }

        /// <summary>
        /// 查询专家的公告列表
        /// </summary>
        public List<CountryNotice> GetCanExpertNoticeList(string username, string accessToken, string password, string keyword, string startTime, string endTime, string pageNo, string pageSize, out string totalCount, ref string lInfo)
        {
            totalCount = "";
            // The expert notice list uses the general service address plus "cnoticeInfoHS.do", not
            // the AsiaBank host the other notice queries use. The list is read from the
            // "CountryNotice" key.
            var xServiceUrl = SettingConfig.SystemConfigManager().GetServiceUrl() + "cnoticeInfoHS.do?getExpertNoticelist";
            var xParameter = string.Format("&userName={0}&accessToken={1}&password={2}&keyword={3}&startTime={4}&endTime={5}&pageNo={6}&pageSize={7}", username, accessToken, password, Uri.EscapeDataString(keyword ?? ""), startTime, endTime, pageNo, pageSize);
            string xResult;
            string xErr;
            if (!HttpWebRequestUtils.RequestString(xServiceUrl, xParameter, out xResult, out xErr))
            {
                lInfo = xErr;
                return null;
            }
            try
            {
                if (JsonResultPack.GetInstance(xResult).RetIsOk())
                {
                    var mListData = new List<CountryNotice>();
                    string CountryNotice = JsonResultPack.GetInstance(xResult).GetDataKeyValue("CountryNotice");
                    mListData = JsonResolveTool.Deserialize<List<CountryNotice>>(CountryNotice);
                    totalCount = JsonResultPack.GetInstance(xResult).GetDataKeyValue("totalCount");
                    return mListData;
                }
                lInfo = JsonResultPack.GetInstance(xResult).Msg;
                LogHelper.WriteLog(lInfo);
                return null;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("异常", ex);
                return null;
            }
        }

        /// <summary>
        /// 获取轮播广告
        /// </summary>
        public List<AdsInfo> GetAds(string username, string accessToken, string password, ref string lInfo)
        {
            // The ads are read from the "AdsInfo" key of the data and deserialized into AdsInfo
            // items. The server's message goes to lInfo on success.
            var xServiceUrl = SettingConfig.SystemConfigManager().GetServiceUrl() + "tBlBroadcastController.do?getAds";
            var xParameter = string.Format("&userName={0}&accessToken={1}&password={2}", username, accessToken, password);
            string xResult;
            string xErr;
            if (!HttpWebRequestUtils.RequestString(xServiceUrl, xParameter, out xResult, out xErr))
            {
                lInfo = xErr;
                return null;
            }
            try
            {
                if (JsonResultPack.GetInstance(xResult).RetIsOk())
                {
                    string mFactoryInfoList = JsonResultPack.GetInstance(xResult).GetDataKeyValue("AdsInfo");
                    var mData = JsonResolveTool.Deserialize<List<AdsInfo>>(mFactoryInfoList);
                    lInfo = JsonResultPack.GetInstance(xResult).Msg;
                    return mData;
                }
                lInfo = JsonResultPack.GetInstance(xResult).Msg;
                LogHelper.WriteLog(lInfo);
                return null;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("异常", ex);
                return null;
            }
        }

        /// <summary>
        /// 获取首页轮播广告
        /// </summary>
        public List<RoundAds> GetRoundAdsList(string imgsMd5, string type, ref string lInfo)
        {
            // This call sends no credentials, only imgsMd5 and type, both unescaped. Any use the
            // server makes of imgsMd5 is decided server-side.
            var xServiceUrl = SettingConfig.SystemConfigManager().GetServiceUrl() + "tBlAdvertisementController.do?getRoundAdsList";
            var xParameter = string.Format("&imgsMd5={0}&type={1}", imgsMd5, type);
            string xResult;
            string xErr;
            if (!HttpWebRequestUtils.RequestString(xServiceUrl, xParameter, out xResult, out xErr))
            {
                lInfo = xErr;
                return null;
            }
            try
            {
                if (JsonResultPack.GetInstance(xResult).RetIsOk())
                {
                    string RoundAdsList = JsonResultPack.GetInstance(xResult).GetDataKeyValue("RoundAdsList");
                    List<RoundAds> mListData = JsonResolveTool.Deserialize<List<RoundAds>>(RoundAdsList);
                    lInfo = JsonResultPack.GetInstance(xResult).Msg;
                    return mListData;
                }
                lInfo = JsonResultPack.GetInstance(xResult).Msg;
                LogHelper.WriteLog(lInfo);
                return null;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("异常", ex);
                return null;
            }
        }

        /// <summary>
        /// 统计广告信息
        /// </summary>
        public bool RoundAdsStatisticsInfo(string adsId,string ipAddress,string clientVersion,string infoType, ref string lInfo)
        {
            // Ad statistics are reported without credentials. The four values go into the query
            // unescaped, so they must already be valid query text.
            var xServiceUrl = SettingConfig.SystemConfigManager().GetServiceUrl() + "tBlAdvertisementController.do?roundAdsStatisticsInfo";
            var xParameter = string.Format("&adsId={0}&ipAddress={1}&clientVersion={2}&infoType={3}", adsId, ipAddress, clientVersion, infoType);
            string xResult;
            string xErr;
            if (!HttpWebRequestUtils.RequestString(xServiceUrl, xParameter, out xResult, out xErr))
            {
                lInfo = xErr;
                return false;
            }
            try
            {
                if (JsonResultPack.GetInstance(xResult).RetIsOk())
                {
                    // Success returns true without touching lInfo. A false result comes with
                    // either a transport error or the server's message in lInfo, except after an
                    // exception, which only logs.
                    return true;
                }
                lInfo = JsonResultPack.GetInstance(xResult).Msg;
                LogHelper.WriteLog(lInfo);
                return false;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("异常", ex);
                return false;
            }
        }
    }
}
