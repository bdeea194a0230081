/*
 * Wraps five remote calls for inquiry/compare pricing and reverse auctions behind
 * IInquireComparePriceService. Each call is an HTTP POST to one configured service URL, with the
 * operation name appended as the query string. Every method follows the same path: it URL-encodes
 * the arguments into a form body through Encode, sends the body with RequestString, then reads the
 * reply through JsonResultPack. The query methods then deserialize one named data key into the
 * model types. Results come back two ways: the return value, which is null or false on failure,
 * and the ref lInfo string, which receives the transport message, the server's Msg or an exception
 * message. No state is kept between calls, and the base URL is fetched from SettingConfig on every
 * call.
 */
using System;
using System.Collections.Generic;
using WELRITEC.HttpWebRequestUtils;
using Comm.Library;
using WELRITEC.BaseLibrary;
using WELRITEC.JsonHelper;
using WELRITEC.InquireComparePriceService.Model;

namespace WELRITEC.InquireComparePriceService
{
    public class InquireComparePriceService :IInquireComparePriceService
    {
        /// <summary>
        /// Null or empty input gives an empty string, so a missing optional argument is sent as an
        /// empty field. Any other value is percent-encoded by Uri.EscapeDataString, so "a&amp;b=c"
        /// becomes "a%26b%3Dc" and a space becomes "%20".
        /// </summary>
        private static string Encode(string value)
        {
            return string.IsNullOrEmpty(value) ? string.Empty : Uri.EscapeDataString(value);
        }

        /// <summary>
        /// 获取一个询比价或竞价项目下的所有轮次信息（getInquireCompareRoundInfoList）
        /// </summary>
        /// <param name="userName"></param>
        /// <param name="password"></param>
        /// <param name="accessToken"></param>
        /// <param name="tenderNo"></param>
        /// <param name="tenderNoNumber"></param>
        /// <param name="lInfo"></param>
        /// <returns></returns>
        public List<InquireCompareRoundInfo> GetInquireCompareRoundInfoList(string userName, string password, string accessToken, string tenderNo, string tenderNoNumber, ref string lInfo)
        {
            // The operation name goes in the query string after '?', while every argument goes in
            // the posted body built on the next line.
            string url = SettingConfig.SystemConfigManager().GetInquireCompareServiceUrl() + "?getInquireCompareRoundInfoList";
            // Values are URL encoded, so a value containing '&' or '=' stays within its own
            // form field.
            string posData = string.Format("&userName={0}&password={1}&accessToken={2}&tenderNo={3}&tenderNoNumber={4}", Encode(userName), Encode(password), Encode(accessToken), Encode(tenderNo), Encode(tenderNoNumber));
            // This is a separate, unencoded copy used only for the log, with password and
            // accessToken replaced by ***. It is never sent.
            string logData = string.Format("&userName={0}&password=***&accessToken=***&tenderNo={1}&tenderNoNumber={2}", userName, tenderNo, tenderNoNumber);

            LogHelper.WriteLog("getInquireCompareRoundInfoList的URL:" + url + logData);

            string responseData;
            string msg;

            // RequestString reports transport success as its return value. When it returns false,
            // msg holds the error text and the else branch hands it back through lInfo.
            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(url, posData, out responseData, out msg))
            {
                try
                {
                    // RetIsOk chooses between the data path and the error path. GetInstance is
                    // called again on the same responseData for each later read in this method.
                    if (JsonResultPack.GetInstance(responseData).RetIsOk())
                    {
                        // Takes the value of the inquireCompareRoundInfoList data key as a string
                        // and deserializes it into the round list, where each round carries its
                        // own list of bids.
                        string inquireCompareRoundInfo = JsonResultPack.GetInstance(responseData).GetDataKeyValue("inquireCompareRoundInfoList");


                        List<InquireCompareRoundInfo> objInfo = JsonResolveTool.Deserialize<List<InquireCompareRoundInfo>>(inquireCompareRoundInfo);
                        // On success lInfo is left exactly as the caller passed it in.
                        return objInfo;
                    }
                    else
                    {
                        // If the reply is read but is not OK, the method returns null and puts the
                        // server's Msg in lInfo.
                        lInfo = JsonResultPack.GetInstance(responseData).Msg;
                        LogHelper.WriteLog(lInfo);
                        return null;
                    }
                }
                catch (Exception ex)
                {
                    // A parse or deserialize error is logged and its message passed back through
                    // lInfo.
                    LogHelper.WriteLog("异常", ex);
                    lInfo = ex.Message;
                    return null;
                }
            }
            else
            {
                lInfo = msg;
                return null;
            }

        }

        /// <summary>
        /// 询比价和竞价-提交报价（submitBidPriceInfo）
        /// </summary>
        /// <param name="userName"></param>
        /// <param name="password"></param>
        /// <param name="accessToken"></param>
        /// <param name="tenderNo"></param>
        /// <param name="tenderNoNumber"></param>
        /// <param name="bidPrice"></param>
        /// <param name="currency"></param>
        /// <param name="relationFileId"></param>
        /// <param name="inquireCompareType"></param>
        /// <param name="lInfo"></param>
        /// <returns></returns>
        public bool SubmitBidPriceInfo(string userName, string password, string accessToken, string tenderNo, string tenderNoNumber, string bidPrice, string currency, string relationFileId, string inquireCompareType, ref string lInfo)
        {
            string url = SettingConfig.SystemConfigManager().GetInquireCompareServiceUrl() + "?submitBidPriceInfo";
            // The four optional arguments may be null. Encode turns each of them into an empty
            // field, so every key still appears in the body.
            string posData = string.Format("&userName={0}&password={1}&accessToken={2}&tenderNo={3}&tenderNoNumber={4}&bidPrice={5}&currency={6}&relationFileId={7}&inquireCompareType={8}", Encode(userName), Encode(password), Encode(accessToken), Encode(tenderNo), Encode(tenderNoNumber), Encode(bidPrice), Encode(currency), Encode(relationFileId), Encode(inquireCompareType));
            string logData = string.Format("&userName={0}&password=***&accessToken=***&tenderNo={1}&tenderNoNumber={2}&bidPrice={3}&currency={4}&relationFileId={5}&inquireCompareType={6}", userName, tenderNo, tenderNoNumber, bidPrice, currency, relationFileId, inquireCompareType);

            LogHelper.WriteLog("submitBidPriceInfo_url:" + url + logData);

            string responseData;
            string msg;

            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(url, posData, out responseData, out msg))
            {
                try
                {
                    // The reply is wrapped once, and that one wrapper is used for both the status
                    // check and Msg.
                    JsonResultPack jsonResult = JsonResultPack.GetInstance(responseData);
                    if (jsonResult.RetIsOk())
                    {
                        // Unlike the query methods, a successful submit also passes the server's
                        // Msg back to the caller.
                        lInfo = jsonResult.Msg;
                        return true;
                    }
                    else {
                        LogHelper.WriteLog(">>>当前进度：");
                        // This line runs before lInfo is assigned, so it records the value the
                        // caller passed in.
                        LogHelper.WriteLog("提交询比价报价信息（submitBidPriceInfo）：" + lInfo);
                        // When the server gives no Msg, the whole raw reply is used instead, so a
                        // false result still carries the server's answer.
                        if (!string.IsNullOrEmpty(jsonResult.Msg))
                            lInfo = jsonResult.Msg;
                        else
                            lInfo = responseData;

                        return false;
                    }
                }
                catch (Exception ex)
                {
                    // An exception thrown while reading the reply becomes a false result, with the
                    // exception's message in lInfo.
                    LogHelper.WriteLog("提交询比价报价信息（submitBidPriceInfo）：", ex);
                    lInfo = ex.Message;
                    return false;
                }
            }

            // A transport failure returns false and copies msg into lInfo, like the list
            // and standing methods.
            lInfo = msg;
            return false;
        }

        

        /// <summary>
        /// 询比价和竞价-撤销报价
        /// </summary>
        /// <param name="userName"></param>
        /// <param name="password"></param>
        /// <param name="accessToken"></param>
        /// <param name="tenderNo"></param>
        /// <param name="tenderNoNumber"></param>
        /// <param name="roundCode"></param>
        /// <param name="lInfo"></param>
        /// <returns></returns>
        public bool RevokeBidPriceInfo(string userName, string password, string accessToken, string tenderNo, string tenderNoNumber, string roundCode,  ref string lInfo)
        {
            string url = SettingConfig.SystemConfigManager().GetInquireCompareServiceUrl() + "?revokeBidPriceInfo";
            // roundCode is the only argument beyond the common five. Unlike submit, revoke does
            // not log the URL or the arguments before sending.
            string posData = string.Format("&userName={0}&password={1}&accessToken={2}&tenderNo={3}&tenderNoNumber={4}&roundCode={5}", Encode(userName), Encode(password), Encode(accessToken), Encode(tenderNo), Encode(tenderNoNumber), Encode(roundCode));

            string responseData;
            string msg;

            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(url, posData, out responseData, out msg))
            {
                try
                {
                    JsonResultPack jsonResult = JsonResultPack.GetInstance(responseData);
                    if (jsonResult.RetIsOk())
                    {
                        lInfo = jsonResult.Msg;
                        return true;
                    }
                    else {
                        // As in submit, this logging happens before lInfo is assigned, so it shows
                        // the incoming value. The raw reply is logged in full on the next line.
                        LogHelper.WriteLog("撤销询比价报价（revokeBidPriceInfo）：" + lInfo);
                        LogHelper.WriteLog(responseData);
                        if (!string.IsNullOrEmpty(jsonResult.Msg))
                            lInfo = jsonResult.Msg;
                        else
                            lInfo = responseData;

                        return false;
                    }
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog("撤销询比价报价（revokeBidPriceInfo）：", ex);
                    lInfo = ex.Message;
                    return false;
                }
            }

            // As with submit, a transport failure passes msg back through lInfo.
            lInfo = msg;
            return false;
        }

        /// <summary>
        /// 获取当前竞价信息（getReverseAuctionBidPriceInfoByTenderNo）
        /// </summary>
        /// <param name="userName"></param>
        /// <param name="password"></param>
        /// <param name="accessToken"></param>
        /// <param name="tenderNo"></param>
        /// <param name="tenderNoNumber"></param>
        /// <param name="lInfo"></param>
        /// <returns></returns>
        public ReverseAuctionBidPriceinfo GetReverseAuctionBidPriceInfoByTenderNo(string userName, string password, string accessToken, string tenderNo, string tenderNoNumber,  ref string lInfo)
        {
            // Takes the same five arguments as the round list, but the reply holds a single object
            // instead of a list.
            string url = SettingConfig.SystemConfigManager().GetInquireCompareServiceUrl() + "?getReverseAuctionBidPriceInfoByTenderNo";
            string posData = string.Format("&userName={0}&password={1}&accessToken={2}&tenderNo={3}&tenderNoNumber={4}", Encode(userName), Encode(password), Encode(accessToken), Encode(tenderNo), Encode(tenderNoNumber));

            string responseData;
            string msg;

            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(url, posData, out responseData, out msg))
            {
                try
                {
                    if (JsonResultPack.GetInstance(responseData).RetIsOk())
                    {
                        // Reads the reverseAuctionBidPriceinfo data key and deserializes it as one
                        // ReverseAuctionBidPriceinfo.
                        string currentBidPriceInfo = JsonResultPack.GetInstance(responseData).GetDataKeyValue("reverseAuctionBidPriceinfo");


                        ReverseAuctionBidPriceinfo objInfo = JsonResolveTool.Deserialize<ReverseAuctionBidPriceinfo>(currentBidPriceInfo);
                        // Here success also copies the server's Msg into lInfo, unlike the two
                        // list methods.
                        lInfo = JsonResultPack.GetInstance(responseData).Msg;
                        return objInfo; 
                    }
                    else
                    {
                        lInfo = JsonResultPack.GetInstance(responseData).Msg;
                        // The message is logged twice: once on its own and once with the operation
                        // label.
                        LogHelper.WriteLog(lInfo);
                        LogHelper.WriteLog("获取当前竞价信息（getReverseAuctionBidPriceInfoByTenderNo）：" + lInfo);
                        return null;
                    }
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog("获取当前竞价信息（getReverseAuctionBidPriceInfoByTenderNo）：", ex);
                    lInfo = ex.Message;
                    return null;
                }
            }
            else
            {
                lInfo = msg;
                return null;
            }

        }

        /// <summary>
        /// 获取我的报价列表信息（逆向竞拍）（getMyReverseAuctionBidPriceInfoList）
        /// </summary>
        /// <param name="userName"></param>
        /// <param name="password"></param>
        /// <param name="accessToken"></param>
        /// <param name="tenderNo"></param>
        /// <param name="tenderNoNumber"></param>
        /// <param name="lInfo"></param>
        /// <returns></returns>
        public List<InquireCompareBidPriceInfo> GetMyReverseAuctionBidPriceInfoList(string userName, string password, string accessToken, string tenderNo, string tenderNoNumber,  ref string lInfo)
        {
            // Returns the caller's own bids as the same InquireCompareBidPriceInfo items that
            // appear inside each round's list.
            string url = SettingConfig.SystemConfigManager().GetInquireCompareServiceUrl() + "?getMyReverseAuctionBidPriceInfoList";
            string posData = string.Format("&userName={0}&password={1}&accessToken={2}&tenderNo={3}&tenderNoNumber={4}", Encode(userName), Encode(password), Encode(accessToken), Encode(tenderNo), Encode(tenderNoNumber));

            string responseData;
            string msg;

            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(url, posData, out responseData, out msg))
            {
                try
                {
                    if (JsonResultPack.GetInstance(responseData).RetIsOk())
                    {
                        // Reads the key inquireCompareBidPriceInfoList, whereas inside a round the
                        // same items come under bidPriceInfoList.
                        string inquireCompareBidPriceInfo = JsonResultPack.GetInstance(responseData).GetDataKeyValue("inquireCompareBidPriceInfoList");


                        List<InquireCompareBidPriceInfo> objInfo = JsonResolveTool.Deserialize<List<InquireCompareBidPriceInfo>>(inquireCompareBidPriceInfo);
                        return objInfo;
                    }
                    else
                    {
                        lInfo = JsonResultPack.GetInstance(responseData).Msg;
                        LogHelper.WriteLog("获取我的报价列表信息（逆向竞拍）（getMyReverseAuctionBidPriceInfoList）：" + lInfo);
                        return null;
                    }
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog("获取我的报价列表信息（逆向竞拍）（getMyReverseAuctionBidPriceInfoList）：", ex);
                    lInfo = ex.Message;
                    return null;
                }
            }
            else
            {
                lInfo = msg;
                return null;
            }

        }
    }
}
