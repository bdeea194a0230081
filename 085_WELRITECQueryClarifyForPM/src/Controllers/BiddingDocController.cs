/*
 * Fetches bidding-document questions and addenda from remote services through one shared
 * common-service client. The singleton creates that client once, in its private constructor. Each
 * query method reads the logged-in account and builds a query string from the credentials, tender
 * number, stage, keyword and paging values. It then passes the URL and parameters to the client,
 * and messages come back through the ref arguments.
 */
using Comm.Library.Log;
using Comm.Net.Base;
using WELRITEC.BaseLibrary;
using WELRITEC.CommonMessage;
using WELRITEC.CommonService;
using WELRITEC.QueryClarifyForPM.Common;
using WELRITEC.QueryClarifyService.Model;
using System.Collections.Generic;

namespace WELRITEC.QueryClarifyForPM.Controllers
{
    /// <summary>
    /// 招标文件控制器：比如问题，补遗等
    /// </summary>
    public class BiddingDocController
    {
        #region Singleton

        private static object _obj = new object();
        private static BiddingDocController instance = null;

        public static BiddingDocController Instance
        {
            get
            {
                // Double-checked locking: the outer test skips the lock once the instance exists.
                // The inner test, under the lock, stops two threads that both saw null from each
                // creating a controller.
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

        private ICommonServiceNormal commonService = null;

        /// <summary>
        /// 构造函数
        /// </summary>
        private BiddingDocController()
        {
            // The service client is obtained once here and reused by every query made through the
            // singleton.
            commonService = CommonServiceNormalFactory.GetCommonService();
        }
        #endregion

        /// <summary>
        /// 得到招标文件问题列表
        /// </summary>
        internal List<Question> GetQuestionListForBiddingDocument(string tenderNoNumber, string fileId, string stageId, string keyWord, string pageSize, string pageNumber, ref string lInfo, ref MessageInfo messageInfo)
        {
            string userName = "";//用户名
            string accessToken = "";//令牌
            // With no logged-in account, the user name and token stay empty strings and are still
            // sent in the query string.
            if (Consts.MeberShip.LoginAccount != null)
            {
                userName = Consts.MeberShip.LoginAccount.LoginAccount;
                accessToken = Consts.MeberShip.LoginAccount.AccessToken;
            }

            //服务地址
            string url = URIUtils.CombineUrlAndMethodPath(SettingConfig.SystemConfigManager().GetQueryClarifyServiceUrl(), "listClarificationQuestionOfSupplierPages");
            //方法参数
            string parameter = string.Format("&userName={0}&accessToken={1}&tenderNoNumber={2}&stageIds={3}&keyWord={4}&pageSize={5}&pageNo={6}", userName, accessToken, tenderNoNumber, stageId, keyWord, pageSize, pageNumber);//拼接service中方法的参数

            // The parameter string begins with an ampersand and is passed separately from the URL.
            // The generic argument fixes the returned list type, and lInfo and messageInfo are
            // passed by ref so the client can report back through them.
            return commonService.GetResultNoPage<List<Question>>(url, parameter, ref lInfo, ref messageInfo);
        }

        /// <summary>
        /// 得到招标文件补遗内容
        /// </summary>
        internal List<ClarifyAddendum> GetClarifyAddendumListForBiddingDocument(string tenderNoNumber, string fileId, string stageId, string keyWord, string pageSize, string pageNumber, ref string lInfo, ref MessageInfo messageInfo)
        {
            string userName = "";//用户名
            string accessToken = "";//令牌
            if (Consts.MeberShip.LoginAccount != null)
            {
                userName = Consts.MeberShip.LoginAccount.LoginAccount;
                accessToken = Consts.MeberShip.LoginAccount.AccessToken;
            }

            //服务地址
            string url = URIUtils.CombineUrlAndMethodPath(SettingConfig.SystemConfigManager().GetQueryClarifySuspectedServiceUrl(), "listClarificationOfToolesPages");
            //方法参数
            string parameter = string.Format("&userName={0}&accessToken={1}&tenderNoNumber={2}&stageIds={3}&keyWord={4}&pageSize={5}&pageNo={6}", userName, accessToken, tenderNoNumber, stageId, keyWord, pageSize, pageNumber);//拼接service中方法的参数

            // Same request shape as the question query, but sent to the suspected-clarification
            // service URL with a different method path, and it returns addenda.
            return commonService.GetResultNoPage<List<ClarifyAddendum>>(url,parameter,ref lInfo,ref messageInfo);
        }
    }
}
