/*
 * Reads and saves the consortium members for a bid stage through the bid response service.
 * Instance creates the controller once, and its constructor builds the service client that both
 * calls use. GetConsortiums fetches the joint-bidding flag with its member list. SaveConsortium
 * sends the member list, the stage and the joint-bidding choice, and reports whether the service
 * accepted them. Both requests carry the logged-in account name and access token.
 */
using System;
using Comm.Library;
using Comm.Library.Log;
using Comm.Net.Base;
using WELRITEC.BaseLibrary;
using WELRITEC.CommonMessage;
using WELRITEC.Membership;
using WELRITEC.CommonService;
using WELRITEC.ServiceProxy;
using WELRITEC.BiddingDocumentsService.Model;
using System.Windows.Forms;
using WELRITEC.BidResponseV2.Common;
using System.IO;
using WELRITEC.ShoppingCartAndOrder.Model;
using WELRITEC.ProjectManagerV2Models;
using WELRITEC.BidResponseV2.View.Controls;
using WELRITEC.ProjectService.Model;

namespace WELRITEC.BidResponseV2.Controller
{
    /// <summary>
    /// 设置联合体投标
    /// </summary>
    public class SetjointBiddingController
    {
        #region 单例模式
        private static readonly object _obj = new Object();
        private static SetjointBiddingController instance = null;
        private SetjointBiddingController()
        {
            this.commonServiceNormal = ServiceProxyFactory.Create();
        }
        public static SetjointBiddingController Instance
        {
            get
            {
                // The null check is repeated inside the lock, so two threads arriving together
                // build only one instance.
                if (instance == null)
                {
                    lock (_obj)
                    {
                        if (instance == null)
                            instance = new SetjointBiddingController();
                    }
                }
                return instance;
            }
        }
        #endregion


        private BiddingDocument biddingDocument = null;


        private ICommonServiceNormal commonServiceNormal = null;
        /// <summary>
        /// 获取联合体成员
        /// </summary>
        /// <param name="stageId"></param>
        /// <returns></returns>
        internal Model.JointUserInfo GetConsortiums(string stageId)
        {
            string errorMessage = string.Empty;
            Model.JointUserInfo jointUserInfoMode = null;
            // Without a member or a login account, no request is made and null is returned.
            if (Membership.Membership.GetIMemberShip() != null && 
                Membership.Membership.GetIMemberShip().LoginAccount != null)
            {
                string url = string.Empty;
                url = URIUtils.CombineUrlAndMethodPath(
                    SettingConfig.SystemConfigManager().GetBidResponseServiceUrl(),
                    "getConsortiums");

                string parameterStr = string.Format("&userName={0}&accessToken={1}&stageId={2}",
                    Membership.Membership.GetIMemberShip().LoginAccount.LoginAccount,
                    Membership.Membership.GetIMemberShip().LoginAccount.AccessToken, stageId);


                // The response is deserialized into JointUserInfo. Any error text the call puts in
                // errorMessage is not returned, so callers see only the returned object.
                jointUserInfoMode = this.commonServiceNormal.GetResultNoPage<Model.JointUserInfo>(
                    url, parameterStr, ref errorMessage);
            }
            return jointUserInfoMode;
        }

        /// <summary>
        /// 保存联合体中的成员
        /// </summary>
        /// <param name="consortiumDtos">联合体各成员</param>
        /// <param name="stageId"></param>
        /// <param name="jointBidding">单投、联合体投</param>
        /// <param name="messageInfo"></param>
        internal bool SaveConsortium(string consortiumDtos, string stageId, string jointBidding, ref MessageInfo messageInfo)
        {
            bool result = false;
            // Unlike GetConsortiums, this method does not check the membership first, so a
            // logged-in account must exist before it is called.
            string method = URIUtils.CombineUrlAndMethodPath(SettingConfig.SystemConfigManager().GetBidResponseServiceUrl(), "saveConsortium");

            // consortiumDtos goes into jointList exactly as passed, and no encoding is applied
            // here.
            string parameterStr = string.Format("&userName={0}&accessToken={1}&jointList={2}&stageId={3}&jointBidding={4}", Membership.Membership.GetIMemberShip().LoginAccount.LoginAccount, Membership.Membership.GetIMemberShip().LoginAccount.AccessToken, consortiumDtos, stageId, jointBidding);

            // The boolean comes from the service call, and any message it returns is written into
            // the caller's messageInfo.
            result = this.commonServiceNormal.GetResult(method, parameterStr, ref messageInfo);

            return result;
        }
    }
}
