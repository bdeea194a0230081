/*
 * Looks up a tender project's package information by tender number from the project service and
 * records the result for the rest of the client. A lazily created singleton owns one service
 * proxy, which is made in the private constructor. The lookup builds the method URL from the
 * configured project service address, adds the logged-in account name, access token, tender number
 * and current stage type as parameters, and fetches one non-paged result. A non-null result is
 * stored in a shared static slot and passed to the recent project controller to be saved.
 */
using WELRITEC.CommonService;
using WELRITEC.ProjectService.Model;
using WELRITEC.BaseLibrary;
using WELRITEC.MainV3.Common;
using WELRITEC.BiddingProject.BLL;
using WELRITEC.CommonMessage;
using WELRITEC.ProjectManagerCommonInfo;
using WELRITEC.ServiceProxy;


namespace WELRITEC.MainV3.Controller
{
    class TenderInfoController
    {

        /// <summary>
        /// 对象
        /// </summary>
        private static readonly object _obj = new object();
        /// <summary>
        /// 单例对象
        /// </summary>
        private static TenderInfoController instance = null;

        /// <summary>
        /// 获取单例对象
        /// </summary>
        public static TenderInfoController Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (_obj)
                    {
                        // This second check inside the lock stops two threads that both saw null
                        // from each building an instance.
                        if (instance == null)
                        {
                            instance = new TenderInfoController();
                        }
                    }
                }
                return instance;
            }
        }

        /// <summary>
        /// 通用接口
        /// </summary>
        private ICommonServiceNormal commonServiceNormal=null;

        /// <summary>
        /// 构造函数
        /// </summary>
        private TenderInfoController()
        {
            commonServiceNormal = ServiceProxyFactory.Create(); 
        }

        #region GetProjectInfoByTenderNoNumber 通过招标编号获取项目信息
        /// <summary>
        /// 通过招标编号获取项目信息
        /// </summary>
        /// <param name="tenderNoNumber">招标编号</param>
        /// <returns>招标分包信息</returns>
        internal TenderProjectPacks GetProjectInfoByTenderNoNumber(string tenderNoNumber,ref MessageInfo messageInfo)
        {
            string errorMessage = "";
            TenderProjectPacks returnProject = null;
            // With no logged-in account, no request is sent and the method returns null.
            if (Consts.MembershipApp != null && Consts.MembershipApp.LoginAccount != null)
            {
                //获取请求api的URL
                string methodUrl = "";
                methodUrl = Comm.Net.Base.URIUtils.CombineUrlAndMethodPath(SettingConfig.SystemConfigManager().GetProjectServiceUrl(), "getProjectBaseInfoByTenderNoNumber");
                // The string starts with '&' and reads like
                // "&userName=u1&accessToken=t1&tenderNoNumber=T-001&stageType=2".
                string methodParameters = string.Format("&userName={0}&accessToken={1}&tenderNoNumber={2}&stageType={3}",
                Consts.MembershipApp.LoginAccount.LoginAccount,
                Consts.MembershipApp.LoginAccount.AccessToken,
                tenderNoNumber,
                ProjectContext.StageType);
                // errorMessage is local and is dropped after this call; only messageInfo reaches
                // the caller.
                returnProject = commonServiceNormal.GetResultNoPage<TenderProjectPacks>(methodUrl, methodParameters, ref errorMessage,ref messageInfo);

                //如果成功获取则赋值到共享实例中
                if (returnProject != null)
                {
                    // The shared slot is set before the recent-project save. A null result leaves
                    // any project stored earlier in the slot unchanged.
                    ProjectManagerCommonInfo.Common.Consts.tenderProjectPacks = returnProject;
                    RecentProjectController.Instance.SaveProjectInfo(returnProject);

                }
            }
            return returnProject;
        }
        #endregion GetProjectInfoByTenderNoNumber 通过招标编号获取项目信息
    }
}
