/*
 * Shows one invitation view at a time inside the form's single docked panel, chosen from the
 * tender's qualification settings and a status record fetched from the manager. The constructor
 * decides once which details control to build and which invitation type code to store in the
 * shared Constants. Each refresh then queries the status for that type and tender, and embeds the
 * list, the preview or the details control into pnlMain. Child controls raise refresh or return
 * events that call the same refresh handler, so every navigation goes back through the status
 * query. The refresh reads Constants.InvitationType, so the constructor must run before it.
 */
using WELRITEC.ProjectManage.Common;
using WELRITEC.ProjectManageService.Model;
using System;
using WELRITEC.ProjectManage.Views.ProjectManage.Tendering.InvitationLetter;
using System.Windows.Forms;
using Comm.Library;
using System.Linq.Expressions;

namespace WELRITEC.ProjectManage.Views.ProjectManage.Tendering.Invitation
{
    public partial class FrmInvitationMain : Form
    {
        /// <summary>
        /// Held as a plain Control so that either details type can be embedded. It is shown when
        /// there is no invitation, when a single invitation's audit status is not "00" or "01", or
        /// when the list asks for a new one.
        /// </summary>
        private Control _ctrlBulletinDetails;
        /// <summary>
        /// Created lazily on the first refresh that needs it and then reused, so its handlers are
        /// attached only once.
        /// </summary>
        private CtrlInvitationList _ctrlInvitationList;
        /// <summary>
        /// Status from the most recent refresh, overwritten each time the refresh handler runs.
        /// </summary>
        private WELRITEC.ProjectManageService.Model.QueryTenderInvitationNumByTenderIdVo invitationStatus;
        /// <summary>
        /// Created lazily by either the refresh path or the preview handler, then shared between
        /// them.
        /// </summary>
        private CtrlInvitationPreview _ctrlInvitationPreview;

        public FrmInvitationMain()
        {
            InitializeComponent();

            // Three cases build CtrlPreInvitationLetterDetails with type "01".
            // CtrlInvitationLetterDetails is used when qualification is off (type "01"), or in the
            // prequalification stage with a StageType other than "00" (type "02"). Each branch
            // subscribes the refresh handler so the details control can reload this form.
            if (!Constants.tenderProjectInfo.IsQualification)
            {
                Constants.InvitationType = "01";
                CtrlInvitationLetterDetails ctrlInvitationLetterDetailsCtrl = new CtrlInvitationLetterDetails();
                ctrlInvitationLetterDetailsCtrl.OnRefreshBulletinMainForm += OnRefreshBulletinMainForm;
                _ctrlBulletinDetails = ctrlInvitationLetterDetailsCtrl;
            }
            else
            {
                if (Constants.IsPrequalificationStage)
                {
                    if (Constants.StageType == "00")
                    {
                        Constants.InvitationType = "01";
                        CtrlPreInvitationLetterDetails ctrlInvitationLetterDetailsCtrl = new CtrlPreInvitationLetterDetails();
                        ctrlInvitationLetterDetailsCtrl.OnRefreshBulletinMainForm += OnRefreshBulletinMainForm;
                        _ctrlBulletinDetails = ctrlInvitationLetterDetailsCtrl;
                    }
                    else
                    {
                        Constants.InvitationType = "02";
                        CtrlInvitationLetterDetails ctrlInvitationLetterDetailsCtrl = new CtrlInvitationLetterDetails();
                        ctrlInvitationLetterDetailsCtrl.OnRefreshBulletinMainForm += OnRefreshBulletinMainForm;
                        _ctrlBulletinDetails = ctrlInvitationLetterDetailsCtrl;
                    }
                }
                else
                {
                    Constants.InvitationType = "01";
                    CtrlPreInvitationLetterDetails ctrlInvitationLetterDetailsCtrl = new CtrlPreInvitationLetterDetails();
                    ctrlInvitationLetterDetailsCtrl.OnRefreshBulletinMainForm += OnRefreshBulletinMainForm;
                    _ctrlBulletinDetails = ctrlInvitationLetterDetailsCtrl;
                }
            }
        }



        /// <summary>
        /// Load calls the same handler the child controls use, passing nulls because the arguments
        /// are not read.
        /// </summary>
        private void FrmBulletinMain_Load(object sender, EventArgs e)
        {
            OnRefreshBulletinMainForm(null, null);
        }

        private void OnRefreshBulletinMainForm(object sender, EventArgs e)
        {
            try
            {
                // Cleared on every refresh so that no bulletin id carries over from an earlier
                // view.
                Constants.bulletinId = string.Empty;

                string errMsg = string.Empty;
                // A null result means failure, with the reason in errMsg. In that case the panel
                // keeps its current content and only a log entry is written.
                invitationStatus = FrmMainControl.Manager.QueryTenderInvitationNumByTenderId(Constants.InvitationType, Constants.tenderProjectInfo.Id, ref errMsg);
                if (invitationStatus == null)
                {
                    LogHelper.WriteLog("查询邀请函状态信息异常，" + errMsg);
                    return;
                }
                // Taken from the status, but cleared to empty below whenever the list control is
                // first created.
                Constants.invitationId = invitationStatus.InvitationId;
                // For example, InvitationNum 3 shows the list, 1 depends on IsJumpList, and 0 or
                // less opens the details control.
                if (invitationStatus.InvitationNum > 1)//说明已经存在，配有多份
                {
                    if (this._ctrlInvitationList == null)
                    {
                        this._ctrlInvitationList = new CtrlInvitationList();
                        // The button visibility is set only when the control is created, so later
                        // refreshes reuse the first value. A Display of "01" hides the button.
                        this._ctrlInvitationList.IsShowNewBulletinButton = invitationStatus.Display == "01" ? false : true;
                        Constants.invitationId = string.Empty;//新建状态
                        this._ctrlInvitationList.OnNewBulletin += OnNewBulletin;
                        this._ctrlInvitationList.OnPreviewBulletin += OnPreviewBulletin;
                        this._ctrlInvitationList.OnRefreshBulletinMainForm += OnRefreshBulletinMainForm;
                    }
                    this._ctrlInvitationList.RefreshData();
                    FrmMainControl.Manager.EmbedControl(this._ctrlInvitationList, this.pnlMain);
                }
                else if (invitationStatus.InvitationNum == 1)
                {
                    // When IsJumpList is "01", audit status "00" or "01" shows the preview and any
                    // other status opens the details. When IsJumpList is neither "00" nor "01",
                    // nothing new is embedded.
                    if (invitationStatus.IsJumpList == "01")
                    {
                        if (invitationStatus.AuditStatus == "00" || invitationStatus.AuditStatus == "01")
                        {
                            if (this._ctrlInvitationPreview == null)
                            {
                                this._ctrlInvitationPreview = new CtrlInvitationPreview(false);
                                this._ctrlInvitationPreview.OnReturnInvitationList += OnRefreshBulletinMainForm;
                            }
                            // The control is embedded before its data is refreshed, in the same
                            // order as in the preview handler.
                            FrmMainControl.Manager.EmbedControl(this._ctrlInvitationPreview, this.pnlMain);
                            this._ctrlInvitationPreview.RefreshData();
                        }
                        else
                        {
                            FrmMainControl.Manager.EmbedControl(this._ctrlBulletinDetails, this.pnlMain);
                        }
                    }
                    else if (invitationStatus.IsJumpList == "00")
                    {
                        if (this._ctrlInvitationList == null)
                        {
                            this._ctrlInvitationList = new CtrlInvitationList();
                            // Unlike the branch for several invitations, this one hides the button
                            // in the prequalification stage whatever Display holds.
                            this._ctrlInvitationList.IsShowNewBulletinButton = Constants.IsPrequalificationStage ? false : (invitationStatus.Display == "01" ? false : true);
                            Constants.invitationId = string.Empty;//新建状态
                            this._ctrlInvitationList.OnNewBulletin += OnNewBulletin;
                            this._ctrlInvitationList.OnPreviewBulletin += OnPreviewBulletin;
                            this._ctrlInvitationList.OnRefreshBulletinMainForm += OnRefreshBulletinMainForm;
                        }
                        this._ctrlInvitationList.RefreshData();
                        FrmMainControl.Manager.EmbedControl(this._ctrlInvitationList, this.pnlMain);
                    }
                }
                else
                {
                    // Reached when InvitationNum is zero or negative.
                    FrmMainControl.Manager.EmbedControl(this._ctrlBulletinDetails, this.pnlMain);
                }
            }
            catch (Exception ex)
            {
                // Exceptions from the query or from embedding are logged and not rethrown, so Load
                // and the child events never receive them.
                LogHelper.WriteLog("初始化加载公告列表窗体或公告制作步骤窗体异常，", ex);
            }
        }

        /// <summary>
        /// 响应下一步事件，进入公告制作界面
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnNewBulletin(object sender, EventArgs e)
        {
            try
            {
                // Reuses the details control built in the constructor rather than a new one, so
                // its state carries over between visits.
                FrmMainControl.Manager.EmbedControl(this._ctrlBulletinDetails, this.pnlMain);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("进入公告制作流程界面异常，", ex);
            }
        }

        /// <summary>
        /// 响应查看详情，进入邀请函预览界面
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnPreviewBulletin(object sender, EventArgs e)
        {
            try
            {
                // This path wires OnReturnInvitationListForm, while the refresh path wires
                // OnReturnInvitationList. Only the path that creates the preview first attaches
                // its event.
                if (this._ctrlInvitationPreview == null)
                {
                    this._ctrlInvitationPreview = new CtrlInvitationPreview(false);
                    this._ctrlInvitationPreview.OnReturnInvitationListForm += OnRefreshBulletinMainForm;
                }
                FrmMainControl.Manager.EmbedControl(this._ctrlInvitationPreview, this.pnlMain);
                this._ctrlInvitationPreview.RefreshData();
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("进入邀请函预览界面异常，", ex);
            }
        }
    }
}
