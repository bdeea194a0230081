/*
 * Fetches bidder qualification, performance, finance, business licence, project leader and bidder
 * basic info lists from a remote endpoint whose base URL comes from SettingConfig. Each public
 * method follows the same pattern. It appends an action name to the base URL, builds an
 * ampersand-separated parameter string, and sends both through HttpWebRequestUtils.RequestString.
 * When the JSON envelope reports success, it pulls one named array out of the data part and
 * deserializes it into the model list. The list is the return value, while the server's count and
 * message come back through the ref parameters size and lInfo. The class has no fields, so the
 * methods share no state and can be called in any order.
 */
using System;
using System.Collections.Generic;

using WELRITEC.QualificationModels.StructBaseModel;
using WELRITEC.HttpWebRequestUtils;
using WELRITEC.JsonHelper;
using Comm.Library.Log;
using WELRITEC.BaseLibrary;
namespace WELRITEC.BidQualificationService
{
    /// <summary>
    /// Remote implementation of IBidQualificationService. Every method returns null on any failure,
    /// so callers must check the list before using it and read lInfo for a reason where one is
    /// given.
    /// </summary>
    public class BidQualificationService : IBidQualificationService
    {
        /// <summary>
        /// 获取资质列表信息
        /// </summary>
        /// <param name="userId"></param>
        /// <param name="accessToken"></param>
        /// <param name="password"></param>
        /// <param name="quaType">资质分类编码</param>
        /// <param name="searchWord"></param>
        /// <param name="pageSize"></param>
        /// <param name="page"></param>
        /// <param name="size"></param>
        /// <param name="lInfo"></param>
        /// <returns></returns>
        public List<Qualification> GetQualificationList(string userId, string accessToken, string password, string quaType, string searchWord, string pageSize, string page, ref string size, ref string lInfo)
        {
            // The action is a bare query-string token after '?'. The parameters are passed to
            // RequestString separately in _data. The methods differ mainly in this token, the
            // parameters they send and the data key they read back.
            string url = SettingConfig.SystemConfigManager().GetUserManagerUrl() + "?getQualificationList";

            // Values are inserted in this fixed order, with userId sent under the name userName.
            // The access token stays unescaped, as it is also sent as the X-AUTH-TOKEN header.
            string _data = string.Format("&userName={0}&accessToken={1}&password={2}&searchWord={3}&pageSize={4}&page={5}&quaType={6}", Uri.EscapeDataString(userId ?? ""), accessToken, Uri.EscapeDataString(password ?? ""), Uri.EscapeDataString(searchWord ?? ""), Uri.EscapeDataString(pageSize ?? ""), Uri.EscapeDataString(page ?? ""), Uri.EscapeDataString(quaType ?? ""));
            // Filled by RequestString: responseValue holds the response body on success, and
            // responseMessage holds the transport error text on failure.
            string responseValue, responseMessage;
            // RequestString returns false when the HTTP exchange itself fails. In that case the
            // else branch hands responseMessage back through lInfo without logging it.
            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(url, _data, out responseValue, out responseMessage))
            {
                // The try covers only the handling of the response. A malformed or unexpected JSON
                // body becomes a logged null result instead of an exception for the caller.
                try
                {
                    // RetIsOk checks the service's own status inside the JSON envelope, so an HTTP
                    // exchange that succeeded can still land in the failure branch.
                    if (JsonResultPack.GetInstance(responseValue).RetIsOk())
                    {
                        // The array is taken out as raw JSON text under the quatifiList key of the
                        // envelope's data part, then typed by the deserializer on the next line.
                        string sJson = JsonResultPack.GetInstance(responseValue).GetDataKeyValue("quatifiList");

                        List<Qualification> list = JsonResolveTool.Deserialize<List<Qualification>>(sJson);
                        // On success, lInfo receives the server's message. Size is read from the
                        // envelope as a string rather than computed from list.Count, so it is
                        // whatever count the server reports for this query.
                        lInfo = JsonResultPack.GetInstance(responseValue).Msg;
                        size = JsonResultPack.GetInstance(responseValue).Size;

                        return list;
                    }
                    else
                    {
                        // On a service-level failure, size keeps the caller's value, lInfo gets
                        // the server's message, and that message is also written to the log.
                        lInfo = JsonResultPack.GetInstance(responseValue).Msg;
                        LogHelper.WriteLog(lInfo);
                        return null;
                    }

                }
                catch (Exception ex)
                {
                    // On a parse error, the exception is logged but lInfo and size keep the values
                    // the caller passed in. Only the null return signals the failure.
                    LogHelper.WriteLog("异常", ex);
                    return null;
                }
            }
            else
            {
                // The transport error text is returned as-is and is not logged here.
                lInfo = responseMessage;
                return null;
            }
        }

        /// <summary>
        /// 获取业绩列表
        /// </summary>
        /// <param name="userId"></param>
        /// <param name="accessToken"></param>
        /// <param name="password"></param>
        /// <param name="searchWord"></param>
        /// <param name="pageSize"></param>
        /// <param name="page"></param>
        /// <param name="startTime"></param>
        /// <param name="endTime"></param>
        /// <param name="configXmlName"></param>
        /// <param name="size"></param>
        /// <param name="lInfo"></param>
        /// <returns></returns>
        public List<Performance> GetPerformanceList(string userId, string accessToken, string password, string searchWord, string pageSize, string page, string startTime, string endTime, string configXmlName, ref string size, ref string lInfo)
        {
            // Same request and result contract as the qualification query, but sent with the
            // getPerformanceList action.
            string url = SettingConfig.SystemConfigManager().GetUserManagerUrl() + "?getPerformanceList";

            // Here pageSize, page, startTime and endTime are inserted without escaping. Callers
            // must pass values that are already valid in a query string, such as plain digits for
            // paging. A null in any of them is formatted as an empty value.
            string _data = string.Format("&userName={0}&accessToken={1}&password={2}&searchWord={3}&pageSize={4}&page={5}&startTime={6}&endTime={7}", Uri.EscapeDataString(userId ?? ""), accessToken, Uri.EscapeDataString(password ?? ""), Uri.EscapeDataString(searchWord ?? ""), pageSize, page, startTime, endTime);
            string responseValue, responseMessage;
            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(url, _data, out responseValue, out responseMessage))
            {
                try
                {
                    // Only a successful envelope leads to deserialization. Any other status takes
                    // the logged failure branch below.
                    if (JsonResultPack.GetInstance(responseValue).RetIsOk())
                    {
                        // Performance records are read from the perforList key of the data part.
                        string sJson = JsonResultPack.GetInstance(responseValue).GetDataKeyValue("perforList");

                        List<Performance> list = JsonResolveTool.Deserialize<List<Performance>>(sJson);
                        lInfo = JsonResultPack.GetInstance(responseValue).Msg;
                        // Size comes from the server's envelope, not from the number of records
                        // deserialized.
                        size = JsonResultPack.GetInstance(responseValue).Size;

                        return list;
                    }
                    else
                    {
                        lInfo = JsonResultPack.GetInstance(responseValue).Msg;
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
                // A transport failure leaves size untouched and returns RequestString's message.
                lInfo = responseMessage;
                return null;
            }
        }

        public List<Finance> GetFinanceList(string userId, string accessToken, string password, string searchWord, string pageSize, string page, ref string size, ref string lInfo)
        {
            // Finance query using the getFinanceList action. It sends no category or date filters.
            string url = SettingConfig.SystemConfigManager().GetUserManagerUrl() + "?getFinanceList";

            // pageSize and page are inserted unescaped, so they must already be query-safe. Only
            // userId, password and searchWord pass through Uri.EscapeDataString.
            string _data = string.Format("&userName={0}&accessToken={1}&password={2}&searchWord={3}&pageSize={4}&page={5}", Uri.EscapeDataString(userId ?? ""), accessToken, Uri.EscapeDataString(password ?? ""), Uri.EscapeDataString(searchWord ?? ""), pageSize, page);
            string responseValue, responseMessage;
            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(url, _data, out responseValue, out responseMessage))
            {
                try
                {
                    if (JsonResultPack.GetInstance(responseValue).RetIsOk())
                    {
                        // Finance records are read from the financeList key of the data part.
                        string sJson = JsonResultPack.GetInstance(responseValue).GetDataKeyValue("financeList");

                        List<Finance> list = JsonResolveTool.Deserialize<List<Finance>>(sJson);
                        lInfo = JsonResultPack.GetInstance(responseValue).Msg;
                        // As in the other queries, size is the server-reported count, carried as a
                        // string.
                        size = JsonResultPack.GetInstance(responseValue).Size;

                        return list;
                    }
                    else
                    {
                        lInfo = JsonResultPack.GetInstance(responseValue).Msg;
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
                lInfo = responseMessage;
                return null;
            }
        }

        public List<BusinessLicense> GetBusinessLicenseList(string userId, string accessToken, string password,  string searchWord, string pageSize, string page, ref string size, ref string lInfo)
        {
            // The action token here is getBusinessLicense, without the List suffix used by the
            // other actions. The server must recognise exactly this spelling.
            string url = SettingConfig.SystemConfigManager().GetUserManagerUrl() + "?getBusinessLicense";

            // Same parameter set as the finance query, with pageSize and page sent unescaped.
            string _data = string.Format("&userName={0}&accessToken={1}&password={2}&searchWord={3}&pageSize={4}&page={5}", Uri.EscapeDataString(userId ?? ""), accessToken, Uri.EscapeDataString(password ?? ""), Uri.EscapeDataString(searchWord ?? ""), pageSize, page);
            string responseValue, responseMessage;
            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(url, _data, out responseValue, out responseMessage))
            {
                try
                {
                    if (JsonResultPack.GetInstance(responseValue).RetIsOk())
                    {
                        // Licence records are read from the businessLicenseList key of the data
                        // part.
                        string sJson = JsonResultPack.GetInstance(responseValue).GetDataKeyValue("businessLicenseList");

                        List<BusinessLicense> list = JsonResolveTool.Deserialize<List<BusinessLicense>>(sJson);
                        lInfo = JsonResultPack.GetInstance(responseValue).Msg;
                        size = JsonResultPack.GetInstance(responseValue).Size;

                        return list;
                    }
                    else
                    {
                        lInfo = JsonResultPack.GetInstance(responseValue).Msg;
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
                lInfo = responseMessage;
                return null;
            }
        }
        /// <summary>
        /// 获取项目负责人列表信息
        /// </summary>
        /// <param name="userId"></param>
        /// <param name="accessToken"></param>
        /// <param name="password"></param>
        /// <param name="quaType">资质分类编码</param>
        /// <param name="searchWord"></param>
        /// <param name="pageSize"></param>
        /// <param name="page"></param>
        /// <param name="size"></param>
        /// <param name="lInfo"></param>
        /// <returns></returns>
        public List<ProjectLeader> GetProjectLeaderList(string userId, string accessToken, string password, string quaType, string searchWord, string pageSize, string page, ref string size, ref string lInfo)
        {
            // Project leader query using the getProjectLeaderList action, filtered by the quaType
            // category code.
            string url = SettingConfig.SystemConfigManager().GetUserManagerUrl() + "?getProjectLeaderList";

            // Unlike the qualification query, pageSize, page and quaType are inserted here without
            // escaping. A category code such as "18" passes through unchanged.
            string _data = string.Format("&userName={0}&accessToken={1}&password={2}&searchWord={3}&pageSize={4}&page={5}&quaType={6}", Uri.EscapeDataString(userId ?? ""), accessToken, Uri.EscapeDataString(password ?? ""), Uri.EscapeDataString(searchWord ?? ""), pageSize, page, quaType);
            string responseValue, responseMessage;
            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(url, _data, out responseValue, out responseMessage))
            {
                try
                {
                    if (JsonResultPack.GetInstance(responseValue).RetIsOk())
                    {
                        // Reads the same quatifiList key as the qualification query, but
                        // deserializes the array into ProjectLeader entries.
                        string sJson = JsonResultPack.GetInstance(responseValue).GetDataKeyValue("quatifiList");

                        List<ProjectLeader> list = JsonResolveTool.Deserialize<List<ProjectLeader>>(sJson);
                        lInfo = JsonResultPack.GetInstance(responseValue).Msg;
                        // Size and lInfo are taken from the envelope exactly as in the other list
                        // queries.
                        size = JsonResultPack.GetInstance(responseValue).Size;

                        return list;
                    }
                    else
                    {
                        lInfo = JsonResultPack.GetInstance(responseValue).Msg;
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
                lInfo = responseMessage;
                return null;
            }
        }

        /// <summary>
        /// Same parameters and result contract as the project leader query. quaType is passed
        /// through as the category code.
        /// </summary>
        public List<BidderBasicInfo> GetBidderBasicInfoList(string userId, string accessToken, string password, string quaType, string searchWord, string pageSize, string page, ref string size, ref string lInfo)
        {
            string url = SettingConfig.SystemConfigManager().GetUserManagerUrl() + "?getProjectLeaderList";

            // quaType, pageSize and page are sent unescaped here as well.
            string _data = string.Format("&userName={0}&accessToken={1}&password={2}&searchWord={3}&pageSize={4}&page={5}&quaType={6}", Uri.EscapeDataString(userId ?? ""), accessToken, Uri.EscapeDataString(password ?? ""), Uri.EscapeDataString(searchWord ?? ""), pageSize, page, quaType);
            string responseValue, responseMessage;
            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(url, _data, out responseValue, out responseMessage))
            {
                try
                {
                    if (JsonResultPack.GetInstance(responseValue).RetIsOk())
                    {
                        string sJson = JsonResultPack.GetInstance(responseValue).GetDataKeyValue("quatifiList");

                        List<BidderBasicInfo> list = JsonResolveTool.Deserialize<List<BidderBasicInfo>>(sJson);
                        lInfo = JsonResultPack.GetInstance(responseValue).Msg;
                        // On success, size and lInfo are filled from the envelope in the same way
                        // as every other query in this class.
                        size = JsonResultPack.GetInstance(responseValue).Size;

                        return list;
                    }
                    else
                    {
                        lInfo = JsonResultPack.GetInstance(responseValue).Msg;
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
                // A transport failure returns null with RequestString's message in lInfo.
                lInfo = responseMessage;
                return null;
            }
        }
    }
}
