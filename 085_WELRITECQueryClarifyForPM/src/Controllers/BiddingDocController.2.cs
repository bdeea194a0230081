/*
 * Builds requests to the remote query and clarification services for tender documents and returns
 * the results as typed lists, through one lazily created shared instance. Each method reads the
 * current login account's user name and access token, joins a configured base URL with a fixed
 * method path, formats its arguments into a query string, and passes both to the common service
 * fetched once in the constructor. The lInfo and messageInfo references are handed on unchanged to
 * that service call. The two methods differ only in base URL, method path and result type.
 */
using System.Collections.Generic;
using WELRITEC.BaseLibrary;
using WELRITEC.CommonMessage;
using WELRITEC.CommonService;
using Comm.Net.Base;
using WELRITEC.QueryClarifyService.Model;
using WELRITEC.QueryClarifyForPM.Common;

namespace WELRITEC.QueryClarifyForPM.Controllers
{
    public class BiddingDocController
    {
        private static object _obj = new object();
        private static BiddingDocController instance = null;

        public static BiddingDocController Instance
        {
            get
            {
                // The outer check skips the lock once the instance exists; the inner check stops
                // two threads that both saw null from each creating an instance.
                if (instance == null)
                {
                    lock (_obj)
                    {
                        if (instance == null)
                        {
                            instance = new BiddingDocController();
                        }
                    }
                }
                return instance;
            }
        }

        /// <summary>
        /// Obtained once in the private constructor and shared by every call made through the
        /// single instance.
        /// </summary>
        private ICommonServiceNormal commonService = null;

        private BiddingDocController()
        {
            commonService = CommonServiceNormalFactory.GetCommonService();
        }

        #region 质疑函相关
        /// <summary>
        /// 分页获取招投标文件对应的质疑列表
        /// </summary>
        /// <param name="tenderNoNumber"></param>
        /// <param name="fileId"></param>
        /// <param name="stageId"></param>
        /// <param name="keyWord"></param>
        /// <param name="pageSize"></param>
        /// <param name="pageNumber"></param>
        /// <param name="lInfo"></param>
        /// <param name="messageInfo"></param>
        /// <returns></returns>
        internal List<Question> GetQuestionListForBiddingDocument(string tenderNoNumber, string fileId, string stageId, string keyWord, string pageSize, string pageNumber, ref string lInfo, ref MessageInfo messageInfo)
        {
            string userName = string.Empty;
            string accessToken = "";
            // With no login account, both values stay empty strings and are still sent as empty
            // userName and accessToken parameters.
            if (Consts.MeberShip.LoginAccount != null)
            {
                userName = Consts.MeberShip.LoginAccount.LoginAccount;
                accessToken = Consts.MeberShip.LoginAccount.AccessToken;
            }

            string methodUrl =URIUtils.CombineUrlAndMethodPath(  SettingConfig.SystemConfigManager().GetQueryClarifyServiceUrl(), "listClarificationQuestionOfSupplierPages");
            // Values are inserted as given, with stageId sent as stageIds and pageNumber as
            // pageNo; for tender "T1", stage "2", empty keyword, page size "10" and page "1" the
            // string ends "&tenderNoNumber=T1&stageIds=2&keyWord=&pageSize=10&pageNo=1".
            string queryParam = string.Format("&userName={0}&accessToken={1}&tenderNoNumber={2}&stageIds={3}&keyWord={4}&pageSize={5}&pageNo={6}", userName, accessToken, tenderNoNumber, stageId, keyWord, pageSize, pageNumber);

            // Paging is carried only by the pageSize and pageNo values in the query, so the single
            // result list is one page.
            return commonService.GetResultNoPage<List<Question>>(methodUrl, queryParam, ref lInfo, ref messageInfo);
        }

        /// <summary>
        /// 分页获取招投标文件对应的质疑澄清列表
        /// </summary>
        /// <param name="tenderNoNumber"></param>
        /// <param name="fileId"></param>
        /// <param name="stageId"></param>
        /// <param name="keyWord"></param>
        /// <param name="pageSize"></param>
        /// <param name="pageNumber"></param>
        /// <param name="lInfo"></param>
        /// <param name="messageInfo"></param>
        /// <returns></returns>
        internal List<ClarifyAddendum> GetClarifyAddendumListForBiddingDocument(string tenderNoNumber, string fileId, string stageId, string keyWord, string pageSize, string pageNumber, ref string lInfo, ref MessageInfo messageInfo)
        {
            string userName = string.Empty;
            string accessToken = "";
            if (Consts.MeberShip.LoginAccount != null)
            {
                userName = Consts.MeberShip.LoginAccount.LoginAccount;
                accessToken = Consts.MeberShip.LoginAccount.AccessToken;
            }

            // Same request shape as the question list, but it goes to a separately configured
            // service URL and method path.
            string methodUrl = URIUtils.CombineUrlAndMethodPath(SettingConfig.SystemConfigManager().GetQueryClarifySuspectedServiceUrl(), "listClarificationOfToolesPages");
            string queryParam = string.Format("&userName={0}&accessToken={1}&tenderNoNumber={2}&stageIds={3}&keyWord={4}&pageSize={5}&pageNo={6}", userName, accessToken, tenderNoNumber, stageId, keyWord, pageSize, pageNumber);

            return commonService.GetResultNoPage<List<ClarifyAddendum>>(methodUrl, queryParam, ref lInfo, ref messageInfo);
        }

        #endregion
    }
}
