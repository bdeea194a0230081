/*
 * Fetches procurement notices for the signed-in account from a remote service, either as one page
 * of notices for a package or as one notice for a supplier and winning result. A single lazily
 * built instance holds the service proxy. Each call reads the login name and access token from
 * Consts.MeberShip, appends them to a query string, and passes page and message details back
 * through ref parameters. Callers get null when no account is signed in or the service returns
 * nothing.
 */
using Comm.Library.FileTransferV3;
using Comm.Library.Log;
using WELRITEC.BaseLibrary;
using WELRITEC.BaseModel;
using WELRITEC.CommonMessage;
using WELRITEC.CommonService;
using WELRITEC.ProcurementNotice.Common;
using WELRITEC.ServiceProxy;
using WELRITEC.ProjectManager.NonTender.Models;
using WELRITEC.Membership;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace WELRITEC.ProcurementNotice.Controller
{
    class ProcurementNoticeController
    {
        private IDownloadFile _fileDownload;
        /// <summary>
        /// Private so that instances come only from Instance, which creates the proxy used by both
        /// queries.
        /// </summary>
        private ProcurementNoticeController()
        {
            commonServiceNormal = ServiceProxyFactory.Create();
        }

        /// <summary>
        /// Asks for page pageNo, holding pageSize notices, for packId, and the service fills
        /// pageInfo with paging data. A null result is logged with the service's reason before null
        /// is returned.
        /// </summary>
        internal List<NonNoticeInfo> GetNoticeInfoList(string pageSize, string pageNo, string packId, ref PageInfo pageInfo, ref MessageInfo messageInfo)
        {
            // Both the membership and its LoginAccount are checked here, so a missing account
            // returns null.
            if (Consts.MeberShip != null && Consts.MeberShip.LoginAccount != null)
            {
                string reason = "";
                string url = CommonServiceURLs.ProcurementNoticeServiceURL + "listProcurementNoticeSupplierPages";
                string jsonParameters = String.Format("&userName={0}&accessToken={1}&pageSize={2}&pageNo={3}&packId={4}", Consts.MeberShip.LoginAccount.LoginAccount, Consts.MeberShip.LoginAccount.AccessToken, pageSize, pageNo, packId);
                List<NonNoticeInfo> dtResult = commonServiceNormal.GetResult<List<NonNoticeInfo>>(url, jsonParameters, ref pageInfo, ref reason, ref messageInfo);
                if (dtResult != null)
                {
                    return dtResult;
                }
                else
                {
                    LogHelper.WriteLog("采购--获取通知书信息失败:" + reason);
                    return null;
                }
            }
            return null;
        }


        /// <summary>
        /// Unlike the list call, this method logs a missing account, while a null service result is
        /// returned without logging.
        /// </summary>
        internal NonNoticeInfo GetNoticeInfo(string supplierId, string winningResultId, ref MessageInfo messageInfo)
        {
            NonNoticeInfo dtResult = null;
            string reason = "";
            if (Consts.MeberShip != null && Consts.MeberShip.LoginAccount != null)
            {
                string url = CommonServiceURLs.ProcurementNoticeServiceURL + "queryNoticeOrSupplier";
                string jsonParameters = String.Format("&userName={0}&accessToken={1}&supplierId={2}&winningResultId={3}",
                    Consts.MeberShip.LoginAccount.LoginAccount,
                    Consts.MeberShip.LoginAccount.AccessToken,
                    supplierId,
                    winningResultId);
                dtResult = commonServiceNormal.GetResult<NonNoticeInfo>(url, jsonParameters, ref reason, ref messageInfo);
            }
            else
            {
                LogHelper.WriteLog("采购-获取通知书详情失败");
            }
            return dtResult;
        }

        public static IMemberShip _meberShip = null;//代理人信息

        private ICommonServiceNormal commonServiceNormal = null;
        private static readonly object _obj = new object();
        private static ProcurementNoticeController instance = null;
        /// <summary>
        /// The outer null check skips the lock once the instance exists. The inner check stops two
        /// threads that both saw null from each creating a controller.
        /// </summary>
        public static ProcurementNoticeController Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (_obj)
                    {
                        if (instance == null)
                        {
                            instance = new ProcurementNoticeController();
                        }
                    }
                }
                return instance;
            }
        }
        /*控件列表*/
        public static List<Control> contrl = new List<Control>();
    }
}
