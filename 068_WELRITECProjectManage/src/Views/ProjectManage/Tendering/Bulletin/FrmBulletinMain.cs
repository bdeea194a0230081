/*
 * Hosts the bulletin editing screens inside pnlMain and picks which one to show from a server
 * query of how many bulletins the current tender project has. On load it builds the details
 * control for Constants.BulletinType, then calls OnRefreshBulletinMainForm. The details, list and
 * preview controls also raise that handler to make the form query again and swap views. More than
 * one bulletin shows the list, exactly one shows the preview, details or list depending on
 * IsJumpList and AuditStatus, and zero shows the details editor. The list and preview controls are
 * created the first time they are needed, then reused, and share Constants.bulletinId with the
 * rest of the program.
 */
using System;
using System.Windows.Forms;
using Comm.Library;
using Comm.Controls;
using WELRITEC.ProjectManage.Common;
using WELRITEC.ProjectManageService.Model;

namespace WELRITEC.ProjectManage.Views.ProjectManage.Tendering.Bulletin
{
    /// <summary>
    /// 公告编制主页面
    /// </summary>
    public partial class FrmBulletinMain : Form
    {
        /// <summary>
        /// 底部公告具体详情编写Page
        /// </summary>
        private Control _ctrlBulletinDetails;

        /// <summary>
        /// 公告列表Page
        /// </summary>
        private CtrlBulletinList _ctrlBulletinList;

        /// <summary>
        /// 公告列表预览Page
        /// </summary>
        private CtrlBulletinPreview _ctrlBulletinPreview;

        /// <summary>
        /// 公告状态
        /// </summary>
        private QueryTenderBulletinNumByTenderIdVo bulletinStatus;

        /// <summary>
        /// 公告个数
        /// </summary>
        private int _bulletinNumber;

        public FrmBulletinMain()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 控件预载入
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmBulletinMain_Load(object sender, EventArgs e)
        {
            // Only the two type codes below assign a details control. Subscribing to its refresh
            // event lets that control ask this form to choose its view again.
            switch (Constants.BulletinType)
            {
                // 正式公告
                case "01":
                    _ctrlBulletinDetails = new CtrlBulletinDetails();
                    (_ctrlBulletinDetails as CtrlBulletinDetails).OnRefreshBulletinMainForm += new EventHandler(OnRefreshBulletinMainForm);
                    break;
                // 资格预审公告
                case "21":
                    _ctrlBulletinDetails = new WELRITEC.ProjectManage.Views.ProjectManage.Tendering.BulletinPre.CtrlQualificationExamBulletinDetails();
                    (_ctrlBulletinDetails as WELRITEC.ProjectManage.Views.ProjectManage.Tendering.BulletinPre.CtrlQualificationExamBulletinDetails).OnRefreshBulletinMainForm += new EventHandler(OnRefreshBulletinMainForm);
                    break;
            }

            // Called directly with null arguments to choose the first view. The handler never
            // reads sender or e, so this is the same as a refresh raised by a child control.
            OnRefreshBulletinMainForm(null, null);
        }

        /// <summary>
        /// 刷新公告界面主界面
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnRefreshBulletinMainForm(object sender, EventArgs e)
        {
            try
            {
                // Cleared before the query, so a failed or throwing query leaves no id from an
                // earlier refresh in the shared constant.
                Constants.bulletinId = String.Empty;
                string strErrMsg = String.Empty;
                // The manager reports failure by returning null and putting its message in
                // strErrMsg. In that case the panel keeps whatever view it had.
                bulletinStatus = FrmMainControl.Manager.QueryTenderBulletinNumByTenderId(Constants.tenderProjectInfo.Id, Constants.BulletinType, ref strErrMsg);
                if (bulletinStatus == null)
                {
                    LogHelper.WriteLog("查询公告状态信息异常，" + strErrMsg);
                    return;
                }
                Constants.bulletinId = bulletinStatus.BulletinId;  // 公告编制ID
                _bulletinNumber = bulletinStatus.BulletinNum;  // 公告编制个数

                #region 公告列表、列表预览、详情编写
                // 公告个数大于1，显示公告列表
                if (bulletinStatus.BulletinNum > 1)
                {
                    // 初始化公告列表界面
                    if (_ctrlBulletinList == null)
                    {
                        // Created only once. Later refreshes reuse it, so the new-bulletin button
                        // flag from the first query is kept and the three handlers are not
                        // subscribed twice.
                        _ctrlBulletinList = new CtrlBulletinList();
                        _ctrlBulletinList.IsShowNewBulletinButton = bulletinStatus.Display == "01" ? false : true;   // 显示新建公告按钮
                        // Only on first creation is the id just taken from the query cleared
                        // again, so the list starts with an empty Constants.bulletinId. On later
                        // refreshes the queried id stays.
                        Constants.bulletinId = String.Empty;

                        _ctrlBulletinList.OnNewBulletin += new EventHandler(OnNewBulletin);  // 新建公告
                        _ctrlBulletinList.OnPreviewBulletin += new EventHandler(OnPreviewBulletin);  // 列表预览
                        _ctrlBulletinList.OnRefreshBulletinMainForm += new EventHandler(OnRefreshBulletinMainForm);//刷新公告界面
                    }

                    // The list reloads its data on every refresh, before it is placed in the
                    // panel.
                    _ctrlBulletinList.RefreshData();   // 刷新界面数据
                    FrmMainControl.Manager.EmbedControl(_ctrlBulletinList, pnlMain);
                }
                else if (bulletinStatus.BulletinNum == 1)
                {
                    // 封盖情况且公告状态未审核未正式发布，直接跳转到公告列表进行预览
                    if (bulletinStatus.IsJumpList == "01")
                    {
                        // Example: with one bulletin and IsJumpList "01", AuditStatus "00" or "01"
                        // shows the preview, and any other status opens the details editor. If
                        // IsJumpList is neither "01" nor "00", no branch embeds anything and the
                        // panel is left unchanged.
                        if (bulletinStatus.AuditStatus == "00" || bulletinStatus.AuditStatus == "01")
                        {
                            if (_ctrlBulletinPreview == null)
                            {
                                // Built once and reused; the header is set from the current count
                                // below.
                                _ctrlBulletinPreview = new CtrlBulletinPreview(Common.BulletinTypeEnum.Bulletin, _bulletinNumber != 1, "公告列表");
                                _ctrlBulletinPreview.OnReturnBulletinList += OnRefreshBulletinMainForm;
                            }
                            // A count of 1 hides the preview header. The constructor argument only
                            // applied when the control was first built, so it is set again on each
                            // refresh.
                            _ctrlBulletinPreview.pnlHead.Visible = _bulletinNumber != 1;
                            // 发布 (to the portal) is offered for the bulletin once it has passed its audit.
                            _ctrlBulletinPreview.IsShowPublisButton = bulletinStatus.AuditStatus == "01";

                            // Here the control is embedded before its data is refreshed, which is
                            // the same order OnPreviewBulletin uses.
                            FrmMainControl.Manager.EmbedControl(_ctrlBulletinPreview, pnlMain);
                            _ctrlBulletinPreview.RefreshData();
                        }
                        else
                        {
                            FrmMainControl.Manager.EmbedControl(_ctrlBulletinDetails, pnlMain);
                        }
                    }
                    else if (bulletinStatus.IsJumpList == "00")//公告列表（封盖情况且未审核通过且未正式发布，进入公告列表界面）
                    {
                        // 初始化公告列表界面
                        if (_ctrlBulletinList == null)
                        {
                            _ctrlBulletinList = new CtrlBulletinList();
                            _ctrlBulletinList.IsShowNewBulletinButton = bulletinStatus.Display == "01" ? false : true;   // 显示新建公告按钮
                            Constants.bulletinId = String.Empty;

                            _ctrlBulletinList.OnNewBulletin += new EventHandler(OnNewBulletin);  // 新建公告
                            _ctrlBulletinList.OnPreviewBulletin += new EventHandler(OnPreviewBulletin);  // 列表预览
                            _ctrlBulletinList.OnRefreshBulletinMainForm += new EventHandler(OnRefreshBulletinMainForm);//刷新公告界面
                        }
                        _ctrlBulletinList.RefreshData();
                        FrmMainControl.Manager.EmbedControl(_ctrlBulletinList, pnlMain);
                    }
                }
                // 公告创建步骤
                else
                {
                    // Reached when the queried count is zero or less, so creation starts in the
                    // details control built on load.
                    FrmMainControl.Manager.EmbedControl(_ctrlBulletinDetails, pnlMain);
                }
                #endregion
            }
            catch (Exception ex)
            {
                // Any exception while building or embedding a view is logged and swallowed, so the
                // form stays open with its previous content.
                LogHelper.WriteLog("初始化加载公告列表窗体或公告制作步骤窗体异常，", ex);
                return;
            }
        }

        /// <summary>
        /// 新建公告
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnNewBulletin(object sender, EventArgs e)
        {
            try
            {
                // Raised by the list's new-bulletin event. It reuses the details control created
                // on load instead of building a new one.
                FrmMainControl.Manager.EmbedControl(_ctrlBulletinDetails, pnlMain);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("进入公告制作流程界面异常，", ex);
                return;
            }
        }

        /// <summary>
        /// 公告列表预览
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnPreviewBulletin(object sender, EventArgs e)
        {
            try
            {
                // Uses the same lazy creation as the refresh path, so whichever path runs first
                // builds the preview. Its return event runs the refresh handler again, which
                // queries the count and picks the view anew.
                if (_ctrlBulletinPreview == null)
                {
                    _ctrlBulletinPreview = new CtrlBulletinPreview(Common.BulletinTypeEnum.Bulletin, _bulletinNumber != 1, "公告列表");
                    _ctrlBulletinPreview.OnReturnBulletinList += OnRefreshBulletinMainForm;
                }
                // _bulletinNumber holds the count from the last successful query. For example, 3
                // shows the header and 1 hides it.
                _ctrlBulletinPreview.pnlHead.Visible = _bulletinNumber != 1;

                FrmMainControl.Manager.EmbedControl(_ctrlBulletinPreview, pnlMain);
                _ctrlBulletinPreview.RefreshData();
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("进入公告预览界面异常，", ex);
                return;
            }
        }
    }
}
