/*
 * Fetches supplier bid bond records from the remote bid bond service and sets up file downloads,
 * through one shared controller. The private constructor creates the service proxy once. Both list
 * methods build a URL from the configured bid bond base address plus a method name, add the
 * logged-in user's name and access token to the query, and let the proxy fill the paging and
 * message objects. Download setup reads the thread and retry limits from system settings on every
 * call.
 */
using System;
using System.Collections.Generic;
using WELRITEC.BidBondPayService;
using Comm.Library.FileTransferV3;
using WELRITEC.BaseLibrary;
using WELRITEC.ServiceProxy;
using WELRITEC.CommonService;
using Comm.Library.Log;

namespace WELRITEC.BidBond.Controller
{
    class BidBondController
    {
        #region 属性
        private static readonly object _obj = new object();
        private static BidBondController instance = null;
        private readonly WELRITEC.BidBondPayService.IBidBondPayService bidBondPayService;  
        /// <summary>
        /// Uses double-checked locking, and the private constructor means this property is the only
        /// way to get an instance.
        /// </summary>
        static public BidBondController Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (_obj)
                    {
                        if (instance == null)
                        {
                            instance = new BidBondController();
                        }
                    }
                }

                return instance;
            }
        }

        #endregion

        #region 字段
        /// <summary>
        /// Holds the most recent downloader created by GetDownloadFileInf; each call replaces it.
        /// </summary>
        IDownloadFile _fileDownload;  

        private WELRITEC.CommonService.ICommonServiceNormal commonServiceNormal = null;

        #endregion

        #region 构造函数
        private BidBondController()
        {
            commonServiceNormal = ServiceProxyFactory.Create();
            this.bidBondPayService = WELRITEC.BidBondPayService.BidBondPayServiceFactory.GetBidBondPayService();
        }
        #endregion

        #region 方法
        /// <summary>
        /// The token is appended with a leading &amp;, so downloadUrl needs to carry a query string
        /// already; for example, a?id=1 becomes a?id=1&amp;accessToken=&lt;token&gt;.
        /// </summary>
        public IDownloadFile GetDownloadFileInf(string downloadUrl, string savePath, string accessToken)
        {
            //线程数
            int threadcount = SettingConfig.SystemConfigManager().GetMaxFileTransferThreadCount();

            //重试次数          
            int retryTimes = SettingConfig.SystemConfigManager().GetFileTransferExceptionRetryTimes();

            downloadUrl = downloadUrl + "&accessToken=" + accessToken;

            //文件下载管理实例
            _fileDownload = FileTransferFactory.GetDownloadFileIntf(savePath, downloadUrl, threadcount, retryTimes);

            return _fileDownload;
        }

        internal List<BidBondPayService.Model.BidCashDepositInfo> GetSupplierBidBondList(string pageSize, string currentPage, string tenderNoNumber,
                                                                      ref WELRITEC.BaseModel.PageInfo pageInfo, ref WELRITEC.CommonMessage.MessageInfo messageInfo)
        {
            // Returns null without calling the service when no one is logged in. Exceptions are
            // logged and also give null, so the return value alone does not tell the two cases
            // apart.
            if (WELRITEC.BidBond.Common.Consts.MemberShip != null && WELRITEC.BidBond.Common.Consts.MemberShip.LoginAccount != null)
            {
                try
                {
                    string requestDataJson = "";
                    string typeKey, loginAccount, accessToken;
                    loginAccount = WELRITEC.BidBond.Common.Consts.MemberShip.LoginAccount.LoginAccount;
                    accessToken = WELRITEC.BidBond.Common.Consts.MemberShip.LoginAccount.AccessToken;

                    string uriPath = Comm.Net.Base.URIUtils.CombineUrlAndMethodPath(SettingConfig.SystemConfigManager().GetBidBondUrl(), "getSupplierBidBondList");

                    // The query begins with & and is passed separately from the path. currentPage
                    // is sent under the name pageNo.
                    string urlQueryString = string.Format("&userName={0}&accessToken={1}&tenderNoNumber={2}" +
                                               "&pageSize={3}&pageNo={4}",
                                               loginAccount, accessToken, tenderNoNumber,
                                               pageSize, currentPage);
                    // GetResult deserializes the response into the list and writes paging and
                    // message details back through the ref arguments.
                    List<WELRITEC.BidBondPayService.Model.BidCashDepositInfo> m_list = commonServiceNormal.
                        GetResult<List<WELRITEC.BidBondPayService.Model.BidCashDepositInfo>>(uriPath, urlQueryString,
                         ref pageInfo, ref requestDataJson, ref messageInfo);
                    return m_list;
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog("获取保证金列表失败！", ex);                   
                }
            }
            return null;
        }

        /// <summary>
        /// Same flow as GetSupplierBidBondList, but calls the getSupplierBidBondListNew method
        /// path.
        /// </summary>
        internal List<BidBondPayService.Model.BidCashDepositInfo> GetSupplierBidBondListNew(string pageSize, string currentPage, string tenderNoNumber, ref WELRITEC.BaseModel.PageInfo pageInfo, ref WELRITEC.CommonMessage.MessageInfo messageInfo)
        {
            if (WELRITEC.BidBond.Common.Consts.MemberShip != null && WELRITEC.BidBond.Common.Consts.MemberShip.LoginAccount != null)
            {
                try
                {
                    string requestDataJson = "";
                    string typeKey, loginAccount, accessToken;
                    loginAccount = WELRITEC.BidBond.Common.Consts.MemberShip.LoginAccount.LoginAccount;
                    accessToken = WELRITEC.BidBond.Common.Consts.MemberShip.LoginAccount.AccessToken;

                    string uriPath = Comm.Net.Base.URIUtils.CombineUrlAndMethodPath(SettingConfig.SystemConfigManager().GetBidBondUrl(), "getSupplierBidBondListNew");

                    string urlQueryString = string.Format("&userName={0}&accessToken={1}&tenderNoNumber={2}" +
                                               "&pageSize={3}&pageNo={4}",
                                               loginAccount, accessToken, tenderNoNumber,
                                               pageSize, currentPage);
                    List<WELRITEC.BidBondPayService.Model.BidCashDepositInfo> m_list = commonServiceNormal.
                        GetResult<List<WELRITEC.BidBondPayService.Model.BidCashDepositInfo>>(uriPath, urlQueryString,
                         ref pageInfo, ref requestDataJson, ref messageInfo);
                    return m_list;
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog("获取保证金列表失败！", ex);
                }
            }
            return null;
        }
        #endregion
    }
}
