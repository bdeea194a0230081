/*
 * Extends the MainV3 main-frame controller with docking of child controls into host panels,
 * navigation-style hooks, and thin wrappers over the user, project-management and public-bidding
 * services. Callers reach it through the lazily created Manager instance. Each service wrapper
 * reads the current login from Consts.MembershipApp at call time, so a login must be stored there
 * before any query runs. Only RefreshAccessToken checks that the account and token are present.
 * Paging numbers and totals cross the public-bidding service as strings, and the four
 * project-management wrappers return error text through a ref parameter.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Windows.Forms;
using System.Xml;
using WELRITEC.AppFrame;
using WELRITEC.BaseLibrary;
using WELRITEC.BaseModel.User;
using WELRITEC.Membership;
using WELRITEC.PublicBiddingInfoService;
using WELRITEC.PublicBiddingInfoService.Model;
using WELRITEC.ProjectManageService.Model;
using WELRITEC.UserService;
using WELRITEC.ZBGJMain.Common;
using WELRITEC.ProjectManageService;
using WELRITEC.BaseService;
using WELRITEC.BaseService.Model;
using TenderProjectInfo = WELRITEC.ProjectManageService.Model.TenderProjectInfo;

namespace WELRITEC.ZBGJMain
{
    /// <summary>
    /// 主框架控件：选项、检查更新、关于、插件的打开由 251 的 MainFrmControl 做（同一份），
    /// 这里是招标管家自己的：嵌入控件、导航样式、项目与待办查询、刷新令牌
    /// </summary>
    public class MainFrmControl : WELRITEC.MainV3.MainFrmControl
    {
        #region 字段
        /// <summary>
        /// 用户接口
        /// </summary>
        private IUserService _userService = UserServiceFactory.GetUserService();
        /// <summary>
        /// Created together with the instance and used by the four project-management wrappers
        /// below, each of which passes the current access token as its first argument.
        /// </summary>
        private IProjectManageService _projectManageService = ProjectManageServiceFactory.GetProjectService();
       /// <summary>
       /// Left null at construction and assigned from the factory at the start of GetMyProjectList
       /// and GetMyTodoProjectList; no other member assigns it.
       /// </summary>
       private IPublicBiddingInfoService _projectService;

        /// <summary>
        /// 当前登录的账户（启动与主窗口登录后记在 Consts.MembershipApp）
        /// </summary>
        private IMemberShip MembershipAccountInfo
        {
            // Read on every access rather than cached, so a later login that replaces
            // Consts.MembershipApp is picked up by the next service call.
            get { return Consts.MembershipApp; }
        }
        #endregion

        #region 插件相关
        /// <summary>
        /// 主动变色
        /// 关键字菜单变色
        /// </summary>
        public delegate void SetControlStyle();
        /// <summary>
        /// Hooks that other code assigns; they stay null until then, and invoking a null delegate
        /// throws NullReferenceException.
        /// </summary>
        public SetControlStyle SetPrjManageNavigationControlSelectedStyle;
        public SetControlStyle SetHomePageNavigationControlSelectedStyle;

        #endregion

        #region 内嵌控件到指定父控件中去(不清除之前内嵌内容)
        /// <summary>
        /// 内嵌控件到指定父控件中去(不清除之前内嵌内容)
        /// </summary>
        /// <param name="control">内嵌的控件名称</param>
        /// <param name="parentControl">父控件</param>
        public void EmbedControl(Control control, Control parentControl)
        {
            // A Form can only sit inside another control once TopLevel is false; dropping the
            // border makes it look like a panel.
            if (control is Form)
            {
                ((Form)control).TopLevel = false;
                ((Form)control).FormBorderStyle = FormBorderStyle.None;
            }

            // Removes whatever the parent already held, so the embedded control becomes its only
            // child; Clear does not dispose the removed controls.
            parentControl.Controls.Clear();

            control.Parent = parentControl;
            // Fill makes the control cover the parent's whole client area and follow it when the
            // parent resizes.
            control.Dock = DockStyle.Fill;
            control.Visible = true;
            control.BringToFront();
        }

        /// <summary>
        /// 内嵌控件到指定父控件中去(不清除之前内嵌内容/提前不隐藏要添加内容)
        /// </summary>
        /// <param name="control">内嵌的控件名称</param>
        /// <param name="parentControl">父控件</param>
        public void EmbedControlNoClear(Control control, Control parentControl)
        {
            // Unlike EmbedControl, the parent's existing children stay; a Form is hidden while it
            // is converted and added, and is shown only once it is docked.
            if (control is Form)
            {
                ((Form)control).TopLevel = false;
                ((Form)control).FormBorderStyle = FormBorderStyle.None;
                control.Visible = false;
            }
            control.BringToFront();
            // Repeated calls with the same parent leave several Fill-docked controls in its
            // collection.
            parentControl.Controls.Add(control);
            control.Dock = DockStyle.Fill;
            control.Visible = true;
        }
        #endregion

        #region 实例

        /// <summary>
        /// Created on the first read of Manager; each later read returns the same object.
        /// </summary>
        private static MainFrmControl _instance = null;

        public static MainFrmControl Manager
        {
            get
            {
                if (_instance == null)
                    _instance = new MainFrmControl();

                return _instance;
            }
        }


        #endregion

        #region 我参与的投标项目
        /// <summary>
        /// Pages through the tender projects of the logged-in user, optionally filtered by
        /// searchKey. For example, page 2 with a size of 20 is sent as "2" and "20", and the total
        /// arrives as text in totalNum.
        /// </summary>
        public List<TenderProjectP> GetMyProjectList(int _currentPageNumber, int _pageSize
           , string searchKey, out string totalNum)
        {

            _projectService = PublicBiddingInfoServiceFactory.GetProjectService();
            string strError = string.Empty;


            string acessToken = MembershipAccountInfo.LoginAccount.AccessToken;
               // The service receives the account's LoginAccountPassword value as its uniqueFlag
               // argument, and iden is sent as an empty string.
               string uniqueFlag = MembershipAccountInfo.LoginAccount.LoginAccountPassword;
            string iden = string.Empty;

            List<TenderProjectP> listLugu = _projectService.GetMyProjectList(acessToken,
                  iden, uniqueFlag, _currentPageNumber.ToString(), _pageSize.ToString(), searchKey, out totalNum, ref strError);
            return listLugu;
        }
#endregion
        #region 我的待办项目数量
        /// <summary>
        /// Follows the same call pattern as GetMyProjectList, with roleType and projectType
        /// narrowing the pending items; totalCount receives the service's total as a string.
        /// </summary>
        public List<TodoProjectInfo> GetMyTodoProjectList(int _currentPageNumber, int _pageSize, string roleType
           , string projectType, out  string totalCount)
        {
            _projectService = PublicBiddingInfoServiceFactory.GetProjectService();
            string strError = string.Empty;


            string acessToken = MembershipAccountInfo.LoginAccount.AccessToken;
              string uniqueFlag = MembershipAccountInfo.LoginAccount.LoginAccountPassword;
            string iden = string.Empty;

            List<TodoProjectInfo> listLugu = _projectService.GetMyTodoProjectList(acessToken,
                  iden, uniqueFlag, _currentPageNumber.ToString(), _pageSize.ToString(),
                  roleType, projectType, out totalCount, ref strError);
            return listLugu;
        }
        #endregion
        /// <summary>
        /// 通知服务端重新刷新token信息
        /// </summary>
        /// <param name="lInfo"></param>
        /// <returns></returns>
        public bool RefreshAccessToken(out string lInfo)
        {
            lInfo = string.Empty;
            // Returns false without contacting the server when there is no account, no login
            // account or an empty token; lInfo stays empty in that case.
            if (MembershipAccountInfo == null || MembershipAccountInfo.LoginAccount == null || string.IsNullOrEmpty(MembershipAccountInfo.LoginAccount.AccessToken))
            {
                return false;

            }
            // Otherwise both the result and the message come straight from the user service.
            return _userService.RefreshAccessToken(MembershipAccountInfo.LoginAccount.AccessToken, out lInfo);
        }
        #region 标书制作待办
        /// <summary>
        /// 获取标书制作待办的任务列表
        /// </summary>
        /// <param name="tenderNo">投标项目编号(可为空)</param>
        /// <param name="tenderName">投标项目名称(可为空)</param>
        /// <param name="processName">任务名称（可为空）</param>
        /// <param name="pageNo">页数</param>
        /// <param name="pageSize">每页返回数</param>
        /// <param name="totalCount">总数量</param>
        /// <returns></returns>
        public List<RuTask> GetBidTodoList(string tenderNo, string tenderName,
            string processName, int pageNo, int pageSize, out string totalCount, ref string errorMessage)
        {
            // Here pageNo and pageSize go to the service as ints, unlike the string paging of the
            // public-bidding calls above.
            return _projectManageService.GetBidTodoList(MembershipAccountInfo.LoginAccount.AccessToken, tenderNo,
                tenderName, processName, pageNo, pageSize, out totalCount, ref errorMessage);
        }

        /// <summary>
        ///  统计自己开标查询
        /// </summary>
        /// <param name="currentDate">格式：yyyy--MM</param>
        /// <param name="errorMessage">错误信息</param>
        /// <returns></returns>
        public List<GetCertainMonthOpeningListVo> GetCertainMonthOpeningList(
            string currentDate, ref string errorMessage)
        {
            return _projectManageService.GetCertainMonthOpeningList(MembershipAccountInfo.LoginAccount.AccessToken, currentDate, ref errorMessage);
        }

        /// <summary>
        /// 分页查询本单位的招标项目（首页的项目任务）
        /// </summary>
        public List<TenderProjectInfo> ListTenderProjectPages(string tenderNo, string tenderName, string tenderMethod, string qualificationMethod,
            string auditStatus, string createBeginTime, string createEndTime, int pageNo, int pageSize, ref string totalCount, ref string lInfo)
        {
            // totalCount is a ref parameter here but is handed to the service as out, so whatever
            // the caller put in it is overwritten before return.
            return _projectManageService.ListTenderProjectPages(MembershipAccountInfo.LoginAccount.AccessToken, tenderNo, tenderName, tenderMethod,
                qualificationMethod, auditStatus, createBeginTime, createEndTime, pageNo, pageSize, out totalCount, ref lInfo);
        }

        #region 基础查询
        /// <summary>
        /// 查询基础标准投标项目详情接口
        /// </summary>
        /// <param name="tenderId"></param>
        /// <returns></returns>
        public TenderProjectInfo QueryBaseTenderProjectInfo(string tenderId, ref string lInfo)
        {
            // Loads one tender project by its id using the current token; error text goes into
            // lInfo.
            return _projectManageService.QueryBaseTenderProjectInfo(MembershipAccountInfo.LoginAccount.AccessToken, tenderId, ref lInfo);
        }
        #endregion 基础查询
        #endregion 标书制作待办

     
    }
}
