/*
 * Shows a left navigation list with two project categories and, beside it, one of two child
 * controls docked into the same data panel: one for recent local projects and one for platform
 * projects. The form keeps _localProjectList, ordered newest first, and saves it through
 * FrmMainControl whenever a project is downloaded, imported or reopened. Downloads and reopen
 * requests from the child controls arrive through delegates set in InitialUILayout. They end in
 * EnterPrjByPrjInfo, which shows a lazily built FrmProjectDetails over the whole form; turning
 * back hides it and reloads the recent list. LoadCurrUserProject must run before any path that
 * adds or reopens a project, because AddLocalProject and UploadTenderProjectLasttime use the list
 * without a null check.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using WELRITEC.AppFrame;
using WELRITEC.Membership;
using WELRITEC.Res;
using ObjectListViewEx;

using Comm.Controls;
using Comm.Controls.VCL;
using WELRITEC.BaseLibrary;
using WELRITEC.ProjectService.Model;
using WELRITEC.BaseModel;
using WELRITEC.ProjectManager.Model;
using Comm.Library.Controls;
using WELRITEC.FrmMessageBox;

namespace WELRITEC.ProjectManager.View
{
    public partial class FrmMain : Form
    {
        /// <summary>
        /// Kept newest first: LoadCurrUserProject sorts it with LastTimeComparer, and every later
        /// change inserts at index 0. It is shared with the recent-projects control and saved whole
        /// after each change.
        /// </summary>
        List<TenderProject> _localProjectList;//本地保存的项目数据列表.
        /// <summary>
        /// Null until the first project is entered, then reused. RefreshCurrPrjTypeUIData and
        /// RefreshStatus check for null before touching it.
        /// </summary>
        FrmProjectDetails frmDetails;

        /// <summary>
        /// Both child controls fill pnlPrjDataPanel, so only their Visible flags decide which one
        /// shows.
        /// </summary>
        FrmMyPlatformProject _myFlatformPrjControl = null;
        FrmMyRencentlyProject _myRecentlyPrjControl = null;

        /// <summary>
        /// IDs of the two navigation rows. The ImageGetter and SetPrjTypeDataUI both compare
        /// against these values.
        /// </summary>
        const string PTRecentlyPrj = "00";
        const string PTPlatformPrj = "01";

        public FrmMain()
        {
            InitializeComponent();

            // Runs in the constructor, so both child controls exist before any navigation row can
            // be selected.
            InitialUILayout();
        }

        /// <summary>
        /// 初始UI布局.
        /// </summary>
        void InitialUILayout()
        {
            // 我的平台项目.
            if (_myFlatformPrjControl == null)
            {
                _myFlatformPrjControl = new FrmMyPlatformProject();
                ControlDockUtil.DockFillTo(_myFlatformPrjControl, pnlPrjDataPanel);

                // 绑定事件委托.
                _myFlatformPrjControl.HasPrjName = this.HasPrjNameListener;
                // A finished download from either control goes to DownPrjInfoComplateListener,
                // which stores the project and then opens its details.
                _myFlatformPrjControl.OnDownPrjInfoComplate = this.DownPrjInfoComplateListener;
            }

            // 最近的项目.
            if (_myRecentlyPrjControl == null)
            {
                _myRecentlyPrjControl = new FrmMyRencentlyProject();
                ControlDockUtil.DockFillTo(_myRecentlyPrjControl, pnlPrjDataPanel);

                // 绑定事件委托.
                _myRecentlyPrjControl.HasPrjName = this.HasPrjNameListener;
                _myRecentlyPrjControl.OnDownPrjInfoComplate = this.DownPrjInfoComplateListener;
                _myRecentlyPrjControl.OnEnterPrjDetail = this.EnterPrjDetailListener;
                _myRecentlyPrjControl.OnProjectImportSucess = this.ProjectImportSucess;
                // Points the manager's OnEnterProject at this control's AsyncGetPrjData, so a
                // project entered through the manager is loaded by the recent-projects control.
                FrmMainControl.FrmMainControlManager().OnEnterProject = _myRecentlyPrjControl.AsyncGetPrjData;
                // Sets a static factory that builds one VideoItem for each meetingInfo it is
                // given.
                WELRITEC.VideoConference.FrmShowVideoConference.CreateItem = meetingInfo => new VideoConferencing.Controls.VideoItem(meetingInfo);
            }
        }

        /// <summary>
        /// 加载当前项目类型导航数据.
        /// </summary>
        public void LoadPrjTypeNavigationData()
        {
            // The row order is fixed: index 0 is recent projects and index 1 is platform projects.
            // DispPlatformPrjData relies on index 0 when it falls back to the recent list.
            List<PrjType> lst = new List<PrjType>();
            PrjType pt = new PrjType();
            if (Consts.isSupportLanguage)
            {
                // The second argument is the same Chinese text used when language support is off.
                pt.Name = Consts.GetLangHelperInstance().GetValueByKey("FrmMain_Recent", "最近项目");//最近项目
            }
            else
            {
                pt.Name = "最近项目";//最近项目
            }
            
            pt.ID = PTRecentlyPrj;
            lst.Add(pt);

            pt = new PrjType();
            if (Consts.isSupportLanguage)
            {
                pt.Name = Consts.GetLangHelperInstance().GetValueByKey("FrmMain_Myprojects","我参与的项目");//我的项目
            }
            else
            {
                pt.Name = "我参与的项目";//我的项目
            }
            pt.ID = PTPlatformPrj;
            lst.Add(pt);

            this.olvPrjTypeNavi.SetObjects(lst);

            // Selecting row 0 only when nothing is selected keeps the user's current choice when
            // the data is reloaded.
            if (this.olvPrjTypeNavi.SelectedIndex < 0)
                this.olvPrjTypeNavi.SelectedIndex = 0;

            //绑定ImageGetter.
            this.colPrjType.ImageGetter = rowObj =>
            {
                // Returns an index into naviImageList. The recent row gets 0 ("l1"), or 1 ("l2")
                // while selected; the platform row gets 2 ("y1"), or 3 ("y2") while selected. An
                // unknown ID gives -1.
                PrjType prjTypeObj = rowObj as PrjType;
                if (prjTypeObj.ID == PTRecentlyPrj)
                {//最近的项目:
                    if (olvPrjTypeNavi.SelectedObject != null &&
                        (olvPrjTypeNavi.SelectedObject as PrjType).ID == PTRecentlyPrj)
                    {
                        return 1;
                    }
                    else
                        return 0;
                }
                else if (prjTypeObj.ID == PTPlatformPrj)
                {//我参与的平台项目:
                    if (olvPrjTypeNavi.SelectedObject != null &&
                        (olvPrjTypeNavi.SelectedObject as PrjType).ID == PTPlatformPrj)
                    {
                        return 3;
                    }
                    else
                        return 2;
                }
                return -1;
            };
        }

        public void SkinChange(Color skinColor)
        {
            // Stored globally so other code reading GlobalColors.NaviActiveBackColor follows the
            // skin.
            Color skinColor2 = skinColor;
            GlobalColors.NaviActiveBackColor = skinColor2;

            #region 导航.
            this.olvPrjTypeNavi.HighlightBackgroundColor = GlobalColors.NaviActiveBackColor;
            this.olvPrjTypeNavi.HighlightForegroundColor = GlobalColors.NaviActiveForeColor;
            // The unfocused colours are set too, so the selected row keeps the skin colour after
            // the list loses focus.
            this.olvPrjTypeNavi.UnfocusedHighlightBackgroundColor = GlobalColors.NaviActiveBackColor;
            this.olvPrjTypeNavi.UnfocusedHighlightForegroundColor = GlobalColors.NaviActiveForeColor;
            #endregion
        }

        void LoadRecentlyPrjData()
        {
            // Passes the shared list itself, so the control shows the current newest-first order.
            _myRecentlyPrjControl.LoadRecentlyPrjData(_localProjectList);
        }

        /// <summary>
        /// 根据项目对象进入详情界面.
        /// </summary>
        /// <param name="prjInfo">项目基本信息.</param>
        void EnterPrjByPrjInfo(TenderProject prjInfo, object obj)
        {
            // Built on first use as a non-top-level child filling FrmMain. The turnBack handler is
            // attached only here, so it is never attached twice.
            if (frmDetails == null)
            {
                frmDetails = new FrmProjectDetails();
                frmDetails.TopLevel = false;
                frmDetails.Parent = this;
                frmDetails.Dock = DockStyle.Fill;
                frmDetails.turnBackEvent += new EventHandler(frmDetails_turnBackEvent);
            }

            // Loads the full package for the project. If that fails, a localized message is shown
            // and the details form is not shown or updated.
            TenderProjectPacks fullTPPacks = FrmMainControl.FrmMainControlManager().GetTenderProjectPacks(prjInfo);
            if (fullTPPacks == null)
            {
                string defaultText = "无法获取项目信息！";
                // Builds the key "FrmMain_msg1"; the ref argument keeps its default text unless
                // the helper supplies one.
                Consts.GetLangHelperInstance().GetValueByKey(string.Format("{0}_{1}", "FrmMain", "msg1"), ref defaultText);
                FrmMessage.Show(defaultText);
                return;
            }
            // Carries the caller's object into the details form. It is null when reopening from
            // the list and the download's own Tag after a download.
            fullTPPacks.Tag = obj;
            // The project's stage (00 prequalification, 01 tender) for the page's modules, as the other ways in set it.
            WELRITEC.ProjectManagerCommonInfo.ProjectContext.StageType = fullTPPacks.QualificationMethod;
            frmDetails.Init(fullTPPacks);//初始文件
            // For TenderMethod "12" or "13" the HTML data is not refreshed.
            if (fullTPPacks.TenderMethod != "12" && fullTPPacks.TenderMethod != "13")
            {
                frmDetails.ReFirshHtmlData();               
            }
            // BringToFront is needed because the details form shares FrmMain's controls with
            // panel_myProject and must cover it.
            frmDetails.Show();
            frmDetails.BringToFront();
            // Starts only after the form is shown and initialised with the package.
            frmDetails.StartAsynInitBidGuarantee();
            //处理多轮磋商
            if (SettingConfig.SystemConfigManager().GetIsTenderTurnNego()=="true")
                frmDetails.ShowFrmNegoResp();
        }

        /// <summary>
        /// 检测本地是否已经存在此项目.
        /// </summary>
        /// <param name="tenderNo">项目名称.(TenderID).</param>
        /// <returns>true:已经存在.false:还不存在.</returns>
        bool HasLocalProject(string tenderNo)
        {
            // Looks the project up by TenderIdOrNo in the in-memory list only.
            TenderProject tp = GetPrjInfoByPrjCode(tenderNo);
            return tp == null ? false : true;
        }

        void UploadTenderProjectLasttime(TenderProject tenderProject)
        {
            // Stored as culture-formatted text, which LastTimeComparer later reads back with
            // DateTime.Parse.
            tenderProject.LastTime = DateTime.Now.ToString();
            // 刷新最近使用时间.
            if (_localProjectList.Contains(tenderProject))
            {
                // Removing and then inserting at 0 moves an existing entry to the front without
                // duplicating it.
                _localProjectList.Remove(tenderProject);
            }
            _localProjectList.Insert(0, tenderProject);

            // The whole list is saved after each change.
            FrmMainControl.FrmMainControlManager().SaveLocalProjectToFile(_localProjectList);
        }

        TenderProject AddLocalProject(TenderProjectPacks tenderProjectPacks, TenderProject listItemtp)
        {
            TenderProject tp = null;
            // The match is by TenderIdOrNo. The break right after Remove stops the foreach, which
            // would otherwise throw because the list changed during enumeration.
            foreach (TenderProject ttp in _localProjectList)
            {
                if (ttp.TenderIdOrNo == tenderProjectPacks.TenderIdOrNo)
                {
                    tp = ttp;
                    _localProjectList.Remove(ttp);
                    break;
                }
            }

            if (tp == null)
            {
                tp = new TenderProject();
            }
            // The entry is placed first before its fields are filled. Because it is the same
            // object, the assignments below still reach the list and the save. Example: a match at
            // index 3 moves to index 0 and is then overwritten.
            _localProjectList.Insert(0, tp); // 最近下载的项目插入至最前.

            tp.TenderId = tenderProjectPacks.TenderId;
            tp.TenderNo = tenderProjectPacks.TenderNo;
            tp.TenderNoNumber = tenderProjectPacks.TenderNoNumber;
            tp.TenderName = tenderProjectPacks.TenderName;
            tp.TenderMethod = tenderProjectPacks.TenderMethod;
            // When a list item is given and its TenderMethod differs from the package's, the list
            // item's value wins. Imports pass null, so they keep the package's value.
            if (listItemtp != null)
            {
                if (tenderProjectPacks.TenderMethod != listItemtp.TenderMethod)
                {
                    tp.TenderMethod = listItemtp.TenderMethod;
                }
            }
            tp.TenderType = tenderProjectPacks.TenderType;
            tp.PurcategoryNames = tenderProjectPacks.PurcategoryNames;
            tp.IndustryName = tenderProjectPacks.IndustryName;
            tp.ProjectAreaName = tenderProjectPacks.ProjectAreaName;
            
            tp.Buyersid = tenderProjectPacks.Buyersid;
            tp.BuyersName = tenderProjectPacks.BuyersName;
            
            tp.AgenciesId = tenderProjectPacks.AgenciesId;
            tp.AgenciesName = tenderProjectPacks.AgenciesName;

            tp.IsPack = tenderProjectPacks.IsPack;
            tp.QualificationMethod = tenderProjectPacks.QualificationMethod;

            tp.CreateTime = tenderProjectPacks.CreateTime;

            tp.StageId = tenderProjectPacks.StageId;
            tp.PreStageId = tenderProjectPacks.PreStageId;
            tp.PreBiddingFileChangedTime = tenderProjectPacks.PreBiddingFileChangedTime;
            tp.BiddingFileChangedTime = tenderProjectPacks.BiddingFileChangedTime;
            tp.CreateMethod = tenderProjectPacks.CreateMethod;

            // A fresh LastTime makes the entry sort first the next time the list is loaded.
            tp.LastTime = DateTime.Now.ToString();

            // The package file is written before the list that refers to it is saved.
            FrmMainControl.FrmMainControlManager().CreateTenderProjectPacksFile(tenderProjectPacks);
            FrmMainControl.FrmMainControlManager().SaveLocalProjectToFile(_localProjectList);

            return tp;
        }

        #region 控件事件Listener

        bool HasPrjNameListener(string prjCode, bool hasTenderId, bool hasTenderNoNumber)
        {
            // The answer comes from the manager's store, not from _localProjectList.
            return FrmMainControl.FrmMainControlManager().HasLocalProject(prjCode, hasTenderId, hasTenderNoNumber);
        }

        private void frmDetails_turnBackEvent(object sender, EventArgs e)
        {
            // Reloading the recent list after hiding the details shows the order updated by the
            // project just used.
            frmDetails.Visible = false;
            LoadRecentlyPrjData();
        }

        /// <summary>
        /// 获取工程信息根据项目编号.
        /// </summary>
        /// <param name="prjCode">项目Code. 招标工程编号(TenderIdOrNo).</param>
        /// <returns>工程信息对象.</returns>
        TenderProject GetPrjInfoByPrjCode(string prjCode)
        {
            // Null until LoadCurrUserProject has run; in that case no project is found.
            if (_localProjectList != null)
            {
                foreach (TenderProject tp in _localProjectList)
                {
                    if (tp.TenderIdOrNo.Equals(prjCode))
                        return tp;
                }
            }
            return null;
        }

        /// <summary>
        /// 项目下载完成, 事件.
        /// </summary>
        /// <param name="tenderProjectPacks">下载完成后的项目包.</param>
        /// <param name="listItemtp">列表中的项目信息.</param>
        void DownPrjInfoComplateListener(TenderProjectPacks tenderProjectPacks, TenderProject listItemtp)
        {
            // A failed download, reported as null, is ignored.
            if (tenderProjectPacks == null) return;

            // The returned entry is the one now first in the list, and it is what the details form
            // receives.
            TenderProject tp = AddLocalProject(tenderProjectPacks, listItemtp);

            // 进入后续流程: 进入项目详情界面.
            EnterPrjByPrjInfo(tp, tenderProjectPacks.Tag);
        }
        /// <summary>
        /// 进入项目详情事件.
        /// </summary>
        void EnterPrjDetailListener(string prjCode)
        {
            // An unknown code does nothing: there is no message and no details form.
            TenderProject tp = GetPrjInfoByPrjCode(prjCode);
            if (tp != null)
            {
                //进入项目执行流程; 将最近使用的项目, 插入 _localProjectList 第一位.
                UploadTenderProjectLasttime(tp);

                //进入详情
                EnterPrjByPrjInfo(tp, null);
            }
        }

        /// <summary>
        /// 项目导入成功.
        /// </summary>
        /// <param name="tenderProjectPacks"></param>
        void ProjectImportSucess(TenderProjectPacks tenderProjectPacks)
        {
            // An imported project is stored and saved but not opened.
            AddLocalProject(tenderProjectPacks, null);
        }

        #endregion

        public void LoadCurrUserProject()
        {
            // A null result becomes an empty list, so later lookups and inserts work on an empty
            // list. Otherwise the list is sorted newest first.
            _localProjectList = FrmMainControl.FrmMainControlManager().GetCurrUserProject();
            if (_localProjectList != null)
                _localProjectList.Sort(new LastTimeComparer());
            else
            {
                _localProjectList = new List<TenderProject>();
            }
        }

        /// <summary>
        /// 刷新当前项目类型UI数据.
        /// </summary>
        public void RefreshCurrPrjTypeUIData()
        {
            // Any open details form is hidden, and the recent data reloaded, before switching
            // panels.
            if (frmDetails != null) frmDetails_turnBackEvent(null, null);
            // SelectedItem is dereferenced directly, so a caller outside the selection handler
            // must make sure a row is selected.
            PrjType currPt = (PrjType)this.olvPrjTypeNavi.SelectedItem.RowObject;
            SetPrjTypeDataUI(currPt.ID);
        }

        /// <summary>
        /// 显示项目平台的项目数据.
        /// </summary>
        public void DispPlatformPrjData()
        {
            // When logged in, the platform control is shown, given the account and asked to load
            // its data asynchronously.
            if (Consts.MeberShip.LoginAccount != null)
            {
                _myFlatformPrjControl.Visible = true;
                _myRecentlyPrjControl.Visible = false;
                _myFlatformPrjControl.UserInfo = Consts.MeberShip.LoginAccount;
                _myFlatformPrjControl.AsyncLookupData();
            }
            else
            {
                //如果为空，就让显示最近的项目。
                string newUrl = SettingConfig.SystemConfigManager().GetUserManagerUrl();
                string loginModeStr = SettingConfig.SystemConfigManager().GetAppSettingsLoginMode();
                LoginMode loginMode = SettingConfig.SystemConfigManager().LoginModeStrToEnum(loginModeStr);

                // Asks the host application to start a login, naming this module as the sender and
                // downloadproject as the data.
                BroadcastMsg bmsg = new BroadcastMsg();
                bmsg.SenderName = "welritec_xmgl";
                bmsg.Data = "downloadproject";
                bmsg.Action = "login";
                Consts.HostApp.SendBroadcast(bmsg);

                // Checked again after the broadcast; if there is still no account, the navigation
                // goes back to row 0, the recent projects.
                if (Consts.MeberShip.LoginAccount == null)//如果不登陆，让显示最近的项目。
                {
                    this.olvPrjTypeNavi.SelectedIndex = 0;
                }
            }
        }

        void SetPrjTypeDataUI(string prjTypeID)
        {
            // Only the recent branch toggles visibility here; the platform branch leaves that to
            // DispPlatformPrjData.
            if (prjTypeID == PTRecentlyPrj)
            {//最近的项目
                if (_myFlatformPrjControl != null) _myFlatformPrjControl.Visible = false;
                _myRecentlyPrjControl.Visible = true;

                // 加载最近的项目数据.
                LoadRecentlyPrjData();
            }
            else if (prjTypeID == PTPlatformPrj)
            {//我的平台项目.

                DispPlatformPrjData();
            }
        }

        private void olvPrjTypeNavi_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Selection changes can fire while no row is selected; RefreshCurrPrjTypeUIData would
            // fail on a null SelectedItem.
            if (((FastObjectListView)sender).SelectedItem == null) return;
            this.RefreshCurrPrjTypeUIData();
        }

        internal void RefreshStatus()
        {
            // 重新加载状态信息.
            if (frmDetails != null)
            {
                // Refreshes the details form whenever it exists, even while it is hidden.
                frmDetails.RefreshPrjData();
            }
        }

    }


    /// <summary>
    /// 按最近使用时间(LastTime)降序比较器.
    /// </summary>
    public class LastTimeComparer : IComparer<TenderProject>
    {
        public int Compare(TenderProject x, TenderProject y)
        {
            // If either LastTime is null or empty, the pair compares as equal. Any other value
            // must parse with DateTime.Parse, or Sort throws.
            if (string.IsNullOrEmpty(x.LastTime) || string.IsNullOrEmpty(y.LastTime)) return 0;
            // Example: if x was used an hour after y, timeX is later, so -1 is returned and x
            // sorts ahead of y.
            DateTime timeX = DateTime.Parse(x.LastTime);
            DateTime timeY = DateTime.Parse(y.LastTime);

            if (timeX.Equals(timeY)) return 0;
            else if (timeX > timeY) return -1;
            else return 1;
        }
    }
}
