/*
 * Looks up the current user's code from the intelligent review service. Instance builds the
 * controller once under a lock, with a second null check inside the lock. The constructor creates
 * the service client, and GetUserCode uses it to send the login name and access token and read
 * back one field of the result.
 */
using Comm.Library;
using System;
using WELRITEC.CommonMessage;
using Comm.Library.Log;
using Comm.Net.Base;
using WELRITEC.BaseLibrary;
using WELRITEC.BiddingDocumentsService.Model;
using WELRITEC.CommonService;
using WELRITEC.ServiceProxy;
using WELRITEC.BiddingDocumentChanged.BLL;
using WELRITEC.Membership;
using System.IO;
using WELRITEC.CountdownTime;
using WELRITEC.GetProjectConfigFile;
using System.Windows.Forms;
using WELRITEC.FormBase;
using WELRITEC.DeliveryBidServiceV3;
using WELRITEC.FileTransferModels;
using Comm.Library.FileTransferV3;
using WELRITEC.ProjectManagerV2Models;
using WELRITEC.BidResponseV2.Common;
using WELRITEC.FormBase.Controller;
using WELRITEC.TransferCenterContext;

namespace WELRITEC.BidResponseV2.Controller
{
    /// <summary>
    /// 智能评审相关业务
    /// </summary>
    internal class BussIntelligentReviewController
    {
        #region 单例模式
        private static readonly object _obj = new Object();
        private static BussIntelligentReviewController instance = null;
        private BussIntelligentReviewController()
        {
            this.commonServiceNormal = ServiceProxyFactory.Create();
        }
        public static BussIntelligentReviewController Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (_obj)
                    {
                        // Checked again inside the lock so that a thread which waited for the lock
                        // does not replace an instance another thread has just built.
                        if (instance == null)
                            instance = new BussIntelligentReviewController();
                    }
                }
                return instance;
            }
        }
        #endregion

        private ICommonServiceNormal commonServiceNormal = null;
        /// <summary>
        /// 通过登录名称查询用户编码
        /// </summary>
        /// <returns></returns>
        internal string GetUserCode()
        {
            MessageInfo messageInfo = new MessageInfo();
            string method = URIUtils.CombineUrlAndMethodPath(SettingConfig.SystemConfigManager().GetBussIntelligentReviewUrl(), "getUserCodeByUserName");
            // The login name and access token come from Consts.MemerShip, so a user must be logged
            // in before this is called; both values are inserted as they are.
            string parameterStr = string.Format("&userName={0}&accessToken={1}", Consts.MemerShip.LoginAccount.LoginAccount, Consts.MemerShip.LoginAccount.AccessToken);
            // Returns the "code" field of the service response. Any error detail the call writes
            // into messageInfo stays local and is not passed back to the caller.
            return this.commonServiceNormal.GetResultString(method, parameterStr, "code", ref messageInfo);
        }
    }
}
