/*
 * Singleton that asks the project service for a tender project's base information on behalf of the
 * logged-in account. The service proxy is created once, in the private constructor. A non-null
 * result is stored in Consts.tenderProjectPacks and passed to
 * RecentProjectController.SaveProjectInfo, so a fetched project also moves to the front of the
 * recent list.
 */
#region

using Comm.Net.Base;
using WELRITEC.BaseLibrary;
using WELRITEC.CommonService;
using WELRITEC.Membership;
using WELRITEC.ProjectManagerCommonInfo;
using WELRITEC.ProjectManagerCommonInfo.Common;
using WELRITEC.ProjectManagerCommonInfo.Controller;
using WELRITEC.ProjectService.Model;
using WELRITEC.ServiceProxy;

#endregion

namespace WELRITEC.BiddingProject.BLL
{
    public class TenderInfoController
    {
        private static readonly object _obj = new object(); //标识
        private static TenderInfoController instance = null;//静态变量

        /// <summary>
        /// Set only by the constructor and reused for every request.
        /// </summary>
        private ICommonServiceNormal commonServiceNormal = null;
        #region

        public static TenderInfoController Instance
        {
            get
            {
                // The null check is repeated inside the lock, so only one instance and one
                // service proxy are created.
                if (instance == null)
                {
                    lock (_obj)
                    {
                        if (instance == null)
                        {
                            instance = new TenderInfoController();
                        }
                    }
                }
                return instance;
            }
        }

        #endregion

        private TenderInfoController()
        {
            commonServiceNormal = ServiceProxyFactory.Create();
        }

        /// <summary>
        ///     服务端获取项目信息
        /// </summary>
        /// <param name="tenderNoNumber"></param>
        /// <returns></returns>
        internal TenderProjectPacks GetProjectInfoByTenderNoNumber(string tenderNoNumber)
        {
            string message = "";
            TenderProjectPacks tenderProjectPacks = null;
            // Without a membership object or login account, no request is sent and null is
            // returned.
            if (Membership.Membership.GetIMemberShip() != null && Membership.Membership.GetIMemberShip().LoginAccount != null)
            {
                var serverAddress = "";
                 serverAddress = URIUtils.CombineUrlAndMethodPath(SettingConfig.SystemConfigManager().GetProjectServiceUrl(), "getProjectBaseInfoByTenderNoNumber");
                // The query carries the account name, access token, requested tender number and
                // the current ProjectContext.StageType.
                var filters = string.Format("&userName={0}&accessToken={1}&tenderNoNumber={2}&stageType={3}",
                    Membership.Membership.GetIMemberShip().LoginAccount.LoginAccount,
                    Membership.Membership.GetIMemberShip().LoginAccount.AccessToken,
                    tenderNoNumber, ProjectContext.StageType);

                // Error text from the service is written into message, which this method does not
                // return.
                tenderProjectPacks = commonServiceNormal.GetResultNoPage<TenderProjectPacks>(serverAddress, filters,
                    ref message);

                // A null result changes neither Consts.tenderProjectPacks nor the recent list.
                if (tenderProjectPacks != null)
                {
                    Consts.tenderProjectPacks = tenderProjectPacks;
                    RecentProjectController.Instance.SaveProjectInfo(tenderProjectPacks);
                }
            }
            return tenderProjectPacks;
        }
    }
}
