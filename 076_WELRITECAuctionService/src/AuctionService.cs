/*
 * Client for a remote auction service. Each method posts a URL-encoded form to the configured
 * service URL, with an action name appended as the query string, and then unpacks the JSON reply.
 * All calls follow one pattern. A transport failure copies the transport's text into lInfo. A
 * reply whose status is not OK copies the server's message into lInfo. An OK reply has its data
 * deserialized into a list, a flat string dictionary or a few out values. No state is kept between
 * calls, so the caller supplies credentials and the tender and package identifiers each time.
 */
using WELRITEC.AuctionService.Model;
using WELRITEC.BaseLibrary;
using WELRITEC.HttpWebRequestUtils;
using WELRITEC.JsonHelper;
using System.Collections.Generic;
using System;

namespace WELRITEC.AuctionService
{
    class AuctionService : IAuctionService
    {
        /// <summary>
        /// Turns null into an empty string and percent-encodes everything else, so a value
        /// containing &amp; or = cannot add or split form fields; for example "a&amp;b c" becomes
        /// "a%26b%20c".
        /// </summary>
        private static string FormValue(string value)
        {
            return value == null ? "" : Uri.EscapeDataString(value);
        }

        /// <summary>
        /// Fetches the auction projects for the startTime to endTime window. Returns null on a
        /// transport failure, on a non-OK reply, and when reading the reply throws. In that last
        /// case the exception is logged and lInfo keeps whatever the caller passed in.
        /// </summary>
        public List<AuctionTenderInfo> GetAuctionTenderInfoList(string username, string accessToken, string password, string startTime, string endTime, ref string lInfo)
        {
            // Only the query string names the action; every argument travels in the form body.
            string url = SettingConfig.SystemConfigManager().GetAuctionServiceUrl() + "?getSupplierAuctionProjectList";
            // Keys are named, so their order in the body does not matter. Values are inserted
            // after URL-encoding, except accessToken, which the transport also sends as the
            // X-AUTH-TOKEN header.
            string postData = "&userName={0}&accessToken={1}&password={2}&startTime={3}&endTime={4}";
            // For example, a password of "p&1" goes into the body as "password=p%261", so its
            // ampersand cannot start a new field.
            postData = string.Format(postData, FormValue(username), accessToken, FormValue(password), FormValue(startTime), FormValue(endTime));
            string nResult;
            string result;
            // RequestString reports transport success through its return value; nResult then holds
            // the reply body, and here result is read only when it returns false.
            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(url, postData, out nResult, out result))
            {
                try
                {
                    if (JsonResultPack.GetInstance(nResult).RetIsOk())
                    {
                        List<AuctionTenderInfo> listResult = new List<AuctionTenderInfo>();
                        // Reads the auctionTenderInfoList entry through GetDataKeyValue, whereas
                        // the dictionary-returning calls deserialize Data whole.
                        string jsonResult = JsonResultPack.GetInstance(nResult).GetDataKeyValue("auctionTenderInfoList");
                        listResult = JsonResolveTool.Deserialize<List<AuctionTenderInfo>>(jsonResult);
                        return listResult;
                    }
                    else
                    {
                        // In the list methods lInfo is written only on failure, so a successful
                        // call leaves the caller's value unchanged.
                        lInfo = JsonResultPack.GetInstance(nResult).Msg;
                        return null;
                    }
                }
                catch (Exception ex)
                {
                    // Any exception while unpacking or deserializing lands here, and the caller
                    // sees only null.
                    Comm.Library.LogHelper.WriteLog("获取开标项目列表（getSupplierBidOpeningProjectList）：", ex);
                    return null;
                }
            }
            else
            {
                // Transport failure: lInfo gets the transport's own text, not a server Msg.
                lInfo = result;
                return null;
            }
        }

        /// <summary>
        /// Joins the bidding room for one tender package. On an OK reply it returns true, sets
        /// lInfo to the server message and fills the three out values from the data dictionary. A
        /// key the server leaves out keeps its empty string.
        /// </summary>
        public bool EnterAuctionRoom(string userName, string password, string accessToken, string tenderNo, string packId,
            out string bidPriceManCode, out string remindTimes, out string remindDelayTime, ref string lInfo)
        {
            string url = SettingConfig.SystemConfigManager().GetAuctionServiceUrl() + "?enterAuctionRoom";
            string postData = "&userName={0}&password={1}&accessToken={2}&tenderNo={3}&packId={4}";
            postData = string.Format(postData, FormValue(userName), FormValue(password), accessToken, FormValue(tenderNo), FormValue(packId));
            string nResult;
            string result;
            // Out parameters must be assigned on every path, including both failure returns, so
            // all three start empty here.
            bidPriceManCode = "";
            remindTimes = "";
            remindDelayTime = "";
            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(url, postData, out nResult, out result))
            {
                if (JsonResultPack.GetInstance(nResult).RetIsOk())
                {
                    string jsonResult = JsonResultPack.GetInstance(nResult).Data;
                    lInfo = JsonResultPack.GetInstance(nResult).Msg;
                    // No try/catch surrounds this parse, so, unlike in the three list methods, an
                    // exception here reaches the caller.
                    Dictionary<string, string> listResult = JsonResolveTool.Deserialize<Dictionary<string, string>>(jsonResult);
                    // If Deserialize yields null for a missing data payload, these checks still
                    // let the call return true with empty out values.
                    if (listResult!=null && listResult.ContainsKey("bidPriceManCode"))
                    {
                        bidPriceManCode = listResult["bidPriceManCode"];
                    }
                    if (listResult != null && listResult.ContainsKey("remindTimes"))
                    {
                        remindTimes = listResult["remindTimes"];
                    }
                    if (listResult != null && listResult.ContainsKey("remindDelayTime"))
                    {
                        remindDelayTime = listResult["remindDelayTime"];
                    }
                    return true;
                }
                else
                {
                    Comm.Library.LogHelper.WriteLog(">>>当前进度：服务器返回错误(进入竞价室：enterAuctionRoom)");
                    // The error log records the user, tender and package plus the raw reply, and
                    // leaves the password out.
                    var strPar = string.Format("{0} {1} {2} ", userName, tenderNo, packId);
                    Comm.Library.LogHelper.WriteLog(strPar + nResult);
                    lInfo = JsonResultPack.GetInstance(nResult).Msg;
                    return false;
                }
            }
            else
            {
                lInfo = result;
                return false;
            }
        }

        /// <summary>
        /// Leaves the bidding room. The request has the same shape as EnterAuctionRoom under the
        /// outAuctionRoom action. It returns true only for an OK reply, and lInfo takes the server
        /// message whether or not the reply is OK.
        /// </summary>
        public bool ExitAuctionRoom(string userName, string password, string accessToken, string tenderNo, string packId, ref string lInfo)
        {
            string url = SettingConfig.SystemConfigManager().GetAuctionServiceUrl() + "?outAuctionRoom";
            string postData = "&userName={0}&password={1}&accessToken={2}&tenderNo={3}&packId={4}";
            postData = string.Format(postData, FormValue(userName), FormValue(password), accessToken, FormValue(tenderNo), FormValue(packId));
            string nResult;
            string result;
            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(url, postData, out nResult, out result))
            {
                if (JsonResultPack.GetInstance(nResult).RetIsOk())
                {
                    lInfo = JsonResultPack.GetInstance(nResult).Msg;

                    return true;
                }
                else
                {
                    Comm.Library.LogHelper.WriteLog(">>>当前进度：服务器返回错误(退出竞价室：outAuctionRoom)");
                    var strPar = string.Format("{0} {1} {2} ", userName, tenderNo, packId);
                    Comm.Library.LogHelper.WriteLog(strPar + nResult);

                    lInfo = JsonResultPack.GetInstance(nResult).Msg;
                    return false;
                }
            }
            else
            {
                lInfo = result;
                return false;
            }
        }

        /// <summary>
        /// Requests the newest price for the package and returns the reply's Data as a flat string
        /// dictionary, with lInfo set to the server message. Null means a transport failure or a
        /// non-OK reply; there is no exception handling here.
        /// </summary>
        public Dictionary<string, string> GetNewPriceInfo(string userName, string password, string accessToken, string tenderNo, string packId, ref string lInfo)
        {
            string url = SettingConfig.SystemConfigManager().GetAuctionServiceUrl() + "?getNewPrice";
            string postData = "&userName={0}&password={1}&accessToken={2}&tenderNo={3}&packId={4}";
            postData = string.Format(postData, FormValue(userName), FormValue(password), accessToken, FormValue(tenderNo), FormValue(packId));
            string nResult;
            string result;
            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(url, postData, out nResult, out result))
            {
                if (JsonResultPack.GetInstance(nResult).RetIsOk())
                {
                    string jsonResult = JsonResultPack.GetInstance(nResult).Data;
                    var listResult = JsonResolveTool.Deserialize<Dictionary<string, string>>(jsonResult);
                    lInfo = JsonResultPack.GetInstance(nResult).Msg;
                    return listResult;
                }
                else
                {
                    lInfo = JsonResultPack.GetInstance(nResult).Msg;
                    // This method logs only the non-OK path, together with the server message.
                    Comm.Library.LogHelper.WriteLog("结束调用获取获取最新报价 方法请求失败：" + lInfo);
                    return null;
                }
            }
            else
            {
                lInfo = 	result;
                return null;
            }
        }
        /// <summary>
        /// Same flow as GetNewPriceInfo under the getMyNewPrice action; a transport failure is also
        /// logged with the current time.
        /// </summary>
        public Dictionary<string, string> GetMyNewPriceInfo(string userName, string password, string accessToken, string tenderNo, string packId, ref string lInfo)
        {
            string url = SettingConfig.SystemConfigManager().GetAuctionServiceUrl() + "?getMyNewPrice";
            string postData = "&userName={0}&password={1}&accessToken={2}&tenderNo={3}&packId={4}";
            postData = string.Format(postData, FormValue(userName), FormValue(password), accessToken, FormValue(tenderNo), FormValue(packId));
            string nResult;
            string result;
            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(url, postData, out nResult, out result))
            {
                if (JsonResultPack.GetInstance(nResult).RetIsOk())
                {
                    string jsonResult = JsonResultPack.GetInstance(nResult).Data;
                    var listResult = JsonResolveTool.Deserialize<Dictionary<string, string>>(jsonResult);
                    lInfo = JsonResultPack.GetInstance(nResult).Msg;
                    return listResult;
                }
                else
                {
                    lInfo = JsonResultPack.GetInstance(nResult).Msg;
                    Comm.Library.LogHelper.WriteLog("结束调用获取我的最高（最低）报价 方法请求失败：" + lInfo);
                    return null;
                }
            }
            else
            {
                Comm.Library.LogHelper.WriteLog("结束调用获取获取最高（最低）报价 方法请求失败：" + DateTime.Now.ToString());
                lInfo = 	result;
                return null;
            }
        }


        /// <summary>获取中标信息</summary>
        public Dictionary<string, string> GetWinningBidInfo(string userName, string password, string accessToken, string tenderNo, string packId, ref string lInfo)
        {
            string url = SettingConfig.SystemConfigManager().GetAuctionServiceUrl() + "?getWinningBidInfo";
            string postData = "&userName={0}&password={1}&accessToken={2}&tenderNo={3}&packId={4}";
            postData = string.Format(postData, FormValue(userName), FormValue(password), accessToken, FormValue(tenderNo), FormValue(packId));
            Comm.Library.LogHelper.WriteLog("开始调用获取中标信息 方法：" + DateTime.Now.ToString());
            string nResult;
            string result;
            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(url, postData, out nResult, out result))
            {
                // Unlike the other calls, this one logs the raw reply, the transport text and the
                // identifiers before the status is checked, so every outcome leaves a trace.
                Comm.Library.LogHelper.WriteLog("结束调用获取获取中标信息 方法请求成功");
                Comm.Library.LogHelper.WriteLog(nResult + result);
                var strPar = string.Format("{0} {1} {2} ", userName, tenderNo, packId);
                Comm.Library.LogHelper.WriteLog(strPar);
                if (JsonResultPack.GetInstance(nResult).RetIsOk())
                {
                    string jsonResult = JsonResultPack.GetInstance(nResult).Data;
                    var listResult = JsonResolveTool.Deserialize<Dictionary<string, string>>(jsonResult);
                    lInfo = JsonResultPack.GetInstance(nResult).Msg;
                    return listResult;
                }
                else
                {

                    lInfo = JsonResultPack.GetInstance(nResult).Msg;
                    return null;
                }
            }
            else
            {
                Comm.Library.LogHelper.WriteLog("结束调用获取获取中标信息方法请求失败：" + DateTime.Now.ToString());
                lInfo = 	result;
                return null;
            }
        }


        /// <summary>
        /// Places a bid. The price goes out as the given string after encoding, with no numeric
        /// check here, and true means only that the server answered OK.
        /// </summary>
        public bool SubmitAuctionPrice(string userName, string password, string accessToken, string tenderNo, string packId, string price, ref string lInfo)
        {
            string url = SettingConfig.SystemConfigManager().GetAuctionServiceUrl() + "?submitAuctionPrice";
            string postData = "&userName={0}&password={1}&accessToken={2}&tenderNo={3}&packId={4}&price={5}";
            postData = string.Format(postData, FormValue(userName), FormValue(password), accessToken, FormValue(tenderNo), FormValue(packId), FormValue(price));
            string nResult;
            string result;
            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(url, postData, out nResult, out result))
            {
                if (JsonResultPack.GetInstance(nResult).RetIsOk())
                {
                    lInfo = JsonResultPack.GetInstance(nResult).Msg;
                    return true;
                }
                else
                {
                    Comm.Library.LogHelper.WriteLog(">>>当前进度：服务器返回错误(SubmitAuctionRoom)");
                    var strPar = string.Format("{0} {1} {2} ", userName, tenderNo, packId);
                    Comm.Library.LogHelper.WriteLog(strPar + nResult);
                    lInfo = JsonResultPack.GetInstance(nResult).Msg;
                    return false;
                }
            }
            else
            {
                lInfo = 	result;
                return false;
            }
        }

        /// <summary>
        /// The signature order is username, accessToken, password, while the body order is user,
        /// password, token; callers must follow the signature. Items come from the
        /// auctionRecordInfoList entry, with the same null and logging rules as
        /// GetAuctionTenderInfoList.
        /// </summary>
        public List<AuctionRecordInfo> GetAuctionRecordList(string username, string accessToken, string password, string tenderNo, string packId, ref string lInfo)
        {
            string url = SettingConfig.SystemConfigManager().GetAuctionServiceUrl() + "?getSupplierAuctionRecordList";
            string postData = "&userName={0}&password={1}&accessToken={2}&tenderNo={3}&packId={4}";
            postData = string.Format(postData, FormValue(username), FormValue(password), accessToken, FormValue(tenderNo), FormValue(packId));
            string nResult;
            string result;
            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(url, postData, out nResult, out result))
            {
                try
                {
                    if (JsonResultPack.GetInstance(nResult).RetIsOk())
                    {
                        List<AuctionRecordInfo> listResult = new List<AuctionRecordInfo>();
                        string jsonResult = JsonResultPack.GetInstance(nResult).GetDataKeyValue("auctionRecordInfoList");
                        listResult = JsonResolveTool.Deserialize<List<AuctionRecordInfo>>(jsonResult);
                        return listResult;
                    }
                    else
                    {
                        lInfo = JsonResultPack.GetInstance(nResult).Msg;
                        return null;
                    }
                }
                catch (Exception ex)
                {
                    Comm.Library.LogHelper.WriteLog("getSupplierAuctionRecordList：", ex);
                    return null;
                }
            }
            else
            {
                lInfo = result;
                return null;
            }
        }

        /// <summary>
        /// Returns the package's auction status as a flat string dictionary; only the
        /// transport-failure path is logged.
        /// </summary>
        public Dictionary<string, string> GetAuctionStatus(string userName, string password, string accessToken, string tenderNo, string packId, ref string lInfo)
        {
            string url = SettingConfig.SystemConfigManager().GetAuctionServiceUrl() + "?getAuctionStatus";
            string postData = "&userName={0}&password={1}&accessToken={2}&tenderNo={3}&packId={4}";
            postData = string.Format(postData, FormValue(userName), FormValue(password), accessToken, FormValue(tenderNo), FormValue(packId));
            string nResult;
            string result;
            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(url, postData, out nResult, out result))
            {

                if (JsonResultPack.GetInstance(nResult).RetIsOk())
                {
                    string jsonResult = JsonResultPack.GetInstance(nResult).Data;
                    var listResult = JsonResolveTool.Deserialize<Dictionary<string, string>>(jsonResult);
                    lInfo = JsonResultPack.GetInstance(nResult).Msg;
                    return listResult;
                }
                else
                {
                    lInfo = JsonResultPack.GetInstance(nResult).Msg;
                    return null;
                }
            }
            else
            {
                Comm.Library.LogHelper.WriteLog("结束调用获取竞价状态请求失败：" + DateTime.Now.ToString());
                lInfo = 	result;
                return null;
            }
        }

        /// <summary>
        /// Polls system messages for a package. lastTime is sent encoded, and null is sent as an
        /// empty value. Items come from the auctionSystemMessageInfoList entry, with the same null
        /// and exception rules as the other list methods.
        /// </summary>
        public List<AuctionSystemMessageInfo> GetAuctionSystemMessageList(string username, string accessToken, string password, string tenderNo, string packId, string lastTime, ref string lInfo)
        {
            string url = SettingConfig.SystemConfigManager().GetAuctionServiceUrl() + "?getAuctionSystemMessage";
            string postData = "&userName={0}&accessToken={1}&password={2}&tenderNo={3}&packId={4}&lastTime={5}";
            postData = string.Format(postData, FormValue(username), accessToken, FormValue(password), FormValue(tenderNo), FormValue(packId), FormValue(lastTime));
            string nResult;
            string result;
            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(url, postData, out nResult, out result))
            {
                try
                {
                    if (JsonResultPack.GetInstance(nResult).RetIsOk())
                    {
                        List<AuctionSystemMessageInfo> listResult = new List<AuctionSystemMessageInfo>();
                        string jsonResult = JsonResultPack.GetInstance(nResult).GetDataKeyValue("auctionSystemMessageInfoList");
                        listResult = JsonResolveTool.Deserialize<List<AuctionSystemMessageInfo>>(jsonResult);
                        return listResult;
                    }
                    else
                    {
                        lInfo = JsonResultPack.GetInstance(nResult).Msg;
                        return null;
                    }
                }
                catch (Exception ex)
                {
                    Comm.Library.LogHelper.WriteLog("getAuctionSystemMessage：", ex);
                    return null;
                }
            }
            else
            {
                lInfo = result;
                return null;
            }
        }
    }
}
