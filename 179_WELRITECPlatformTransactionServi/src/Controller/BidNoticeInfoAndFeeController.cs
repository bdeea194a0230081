/*
 * Sends two kinds of request to configured back-end services for the signed-in member. One fetches
 * a paged list of winning-bid notices and the other creates a payment order for the platform
 * transaction service fee. Each method first checks that Consts.MeberShip is not null. It builds
 * the service URL from a configured base address and a method path, formats a form-style post
 * string that starts with the user name and access token, and passes both to the shared common
 * service proxy. Callers get null when there is no membership, when the list call returns nothing,
 * or when any exception is caught and logged.
 */
namespace WELRITEC.PlatformTransactionServiceFee.Controller
{
    using System;
    using System.Collections.Generic;
    using WELRITEC.BaseModel;
    using WELRITEC.BidWinNoticeService.Model;
    using WELRITEC.CommonMessage;
    using WELRITEC.CommonService;
    using Comm.Library.Log;
    using Comm.Net.Base;
    using WELRITEC.BaseLibrary;
    using WELRITEC.ProjectManagerCommonInfo.Common;
    using WELRITEC.Internationalized;
    using WELRITEC.ServiceProxy;
    using WELRITEC.PlatformTransactionServiceFee.Model;
    using PlatformTransactionServiceFee.Common;
    using Consts = WELRITEC.PlatformTransactionServiceFee.Common.Consts;
    class BidNoticeInfoAndFeeController
    {
        /// <summary>
        /// Created once in the private constructor and reused by both request methods for the life
        /// of the singleton.
        /// </summary>
        readonly ICommonServiceNormal commonService = null;


        private static readonly object _obj = new object();
        private static BidNoticeInfoAndFeeController instance = null;
        /// <summary>
        /// 获取公共业务共通基类的单例
        /// </summary>
        public static BidNoticeInfoAndFeeController Instance
        {
            get
            {
                // Double-checked lock: the outer check skips locking after the first creation, and
                // the inner check stops a second thread that waited on the lock from building
                // another controller.
                if (instance == null)
                {
                    lock (_obj)
                    {
                        if (instance == null)
                        {
                            instance = new BidNoticeInfoAndFeeController();
                        }
                    }
                }

                return instance;
            }
        }
        private BidNoticeInfoAndFeeController()
        {
            commonService = ServiceProxyFactory.Create();
        }


        /// <summary>
        /// 获取服务中标结果信息
        /// </summary>
        /// <param name="tenderNoNumber"></param>
        /// <param name="stageType">阶段类型【新增标书输入框】</param>
        /// <param name="pageSize"></param>
        /// <param name="pageNo"></param>
        /// <param name="pageInfo"></param>
        /// <param name="lInfo"></param>
        /// <param name="messageInfo"></param>
        /// <returns></returns>
        internal List<BidNoticeInfo> GetBidNoticeInfoList(
          string tenderNoNumber,string stageType, string pageSize, string pageNo,//pageSize，pageNo
          ref  WELRITEC.BaseModel.PageInfo pageInfo, ref string lInfo, ref MessageInfo messageInfo)
        {
            try
            {
                // Without a signed-in membership, no request is sent and null is returned.
                if (Consts.MeberShip != null)
                {
                    string SeverUrl = "";

                    string NormalUrl = URIUtils.CombineUrlAndMethodPath(
                        SettingConfig.SystemConfigManager().GetBidNoticeServiceUrl(),
                    "getBiddingResultNoticetList");

                    // Paging values arrive as strings and are placed as given; for example,
                    // tenderNoNumber "T1", stageType "", pageSize "10" and pageNo "1" end the
                    // string with "&tenderNoNumber=T1&stageType=&pageSize=10&pageNo=1".
                    string postData = string.Format(
                        "&userName={0}&accessToken={1}&tenderNoNumber={2}&stageType={3}&pageSize={4}&pageNo={5}",
                        Consts.MeberShip.LoginAccount.LoginAccount,
                        Consts.MeberShip.LoginAccount.AccessToken,
                        tenderNoNumber,stageType,
                        pageSize, pageNo);

                    // The proxy fills pageInfo, lInfo and messageInfo through the ref parameters,
                    // so the caller can read paging and message details even when the list comes
                    // back null.
                    List<BidNoticeInfo> nodeNoticeInfoList =
                        commonService.GetResult<List<BidNoticeInfo>>(
                        NormalUrl, postData, ref pageInfo, ref lInfo, ref messageInfo);

                    if (nodeNoticeInfoList != null)
                    {
                        return nodeNoticeInfoList;
                    }
                    else
                    {
                        LogHelper.WriteLog("获取中标结果列表失败:" + SeverUrl);
                        return null;
                    }
                }
                else
                {
                    return null;
                }
            }
            catch (Exception ex)
            {
                // Any exception is logged and turned into null, so callers cannot tell a failure
                // from an empty result except through messageInfo.
                LogHelper.WriteLog("获取中标结果列表发生错误:", ex);
                return null;
            }
        }
        /// <summary>
        /// 支付平台交易服务费
        /// </summary>
        /// <param name="tenderNoNumber"></param>
        /// <param name="invoiceId"></param>
        /// <param name="invoiceType"></param>
        /// <param name="postLinker"></param>
        /// <param name="postLinkerTel"></param>
        /// <param name="postLinkerAddress"></param>
        /// <param name="linkerEmail"></param>
        /// <param name="stageId"></param>
        /// <param name="noticeId"></param>
        /// <param name="winServicePayType"></param>
        /// <param name="messageInfo"></param>
        /// <returns></returns>
        internal PayInfo PayPlatformTransactionServiceFee(
            string tenderNoNumber,
            string invoiceId,
            string invoiceType,
            string postLinker,
            string postLinkerTel,
            string postLinkerAddress,
            string linkerEmail,
            string stageId,
            string noticeId,
            string winServicePayType,
            ref MessageInfo messageInfo)
        {
            try
            {
                if (Consts.MeberShip != null)
                {
                    string url = "";
                    string urlpath = URIUtils.CombineUrlAndMethodPath(
                        SettingConfig.SystemConfigManager().GetPlatformTransactionServiceFeeUrl(),
                        "createWinPricePayOrder");

                    // Takes the credentials from MembershipAccountInfo, not from the LoginAccount
                    // object used for the notice list, and places the twelve values in the order
                    // of the placeholders {0} to {11}.
                    string postData = string.Format(
                        "&userName={0}&accessToken={1}&invoiceId={2}&invoiceType={3}&postLinker={4}&postLinkerTel={5}&postLinkerAddress={6}&linkerEmail={7}&stageId={8}&noticeId={9}&winServicePayType={10}&tenderNoNumber={11}",
                        Consts.MeberShip.MembershipAccountInfo.LoginAccount,
                        Consts.MeberShip.MembershipAccountInfo.AccessToken,
                        invoiceId,
                        invoiceType,
                        postLinker,
                        postLinkerTel,
                        postLinkerAddress,
                        linkerEmail,
                        stageId,
                        noticeId,
                        winServicePayType,
                        tenderNoNumber);

                    // Uses the non-paged proxy call; the ref url and messageInfo are filled by the
                    // proxy, and the PayInfo returned carries the order number and web pay
                    // address.
                    return commonService.GetResultNoPage<PayInfo>(urlpath, postData, ref url, ref messageInfo);

                }
                else
                {
                    return null;
                }
            }
            catch (Exception ex)
            {
                // Logged and turned into null, the same result as when there is no membership.
                LogHelper.WriteLog("获取平台交易服务费支付信息发生错误", ex);
                return null;
            }
        }
    }
}
