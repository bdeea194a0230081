/*
 * Runs an eleven-step wizard inside one user control. The header holds a row of step indicators,
 * pnlContent shows the current step's form, and each step has its own bottom button strip
 * (pnlTail1 to pnlTail11). InitializeStepFormDisplay is the single switch point: it highlights the
 * matching indicator, shows exactly one strip, creates the step's form if needed and embeds it.
 * Control reaches it from a header click through DisplayStepForm, or from a strip button; Save
 * buttons move forward only when the current form saves, and Previous buttons move back without
 * saving. Step forms are kept in fields and reused, except the opening-time form, which is rebuilt
 * on each visit. The constructor must give the indicators enum tags before the first step is
 * shown, and the Load handler locks every indicator but the first while Constants.invitationId is
 * empty.
 */
using Comm.Library;
using WELRITEC.ProjectManage.Common;
using WELRITEC.ProjectManage.UserControls;
using WELRITEC.ProjectManage.Views.ProjectManage.Tendering.Invitation;
using CtrlBiddingNoticeOverview = WELRITEC.ProjectManage.Views.ProjectManage.Tendering.Bulletin.CtrlBiddingNoticeOverview;
using CtrlOpenTimeAndPlace = WELRITEC.ProjectManage.Views.ProjectManage.Tendering.Bulletin.CtrlOpenTimeAndPlace;
using TenderFileSubmit = WELRITEC.ProjectManage.Views.ProjectManage.Tendering.Bulletin.TenderFileSubmit;
using CtrlContactInfo = WELRITEC.ProjectManage.Views.ProjectManage.Tendering.Bulletin.CtrlContactInfo;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace WELRITEC.ProjectManage.Views.ProjectManage.Tendering.InvitationLetter
{
    public partial class CtrlInvitationLetterDetails : UserControl
    {
        #region 生成组件
        /// <summary>
        /// 招标公告向导显示用户控件
        /// </summary>
        CtrlBulletinStepDisplay _ctrlBulletinStepDisplay;
        /// <summary>
        /// 招标条件显示用户控件
        /// </summary>
        CtrlCondition _ctrlCondition;
        /// <summary>
        /// 项目概况与范围显示用户控件
        /// </summary>
        CtrlBiddingNoticeOverview _ctrlBiddingNoticeOverview;
        /// <summary>
        /// 获取招标文件显示用户控件
        /// </summary>
        CtrlObtainingFiles _ctrlObtainingFiles;
        /// <summary>
        /// 资质要求显示用户控件
        /// </summary>
        CtrlQualiReqMain _ctrlQualiReqMain;
        /// <summary>
        /// 开标时间及地点显示用户控件
        /// </summary>
        CtrlOpenTimeAndPlace _ctrlOpenTimeAndPlace;
        /// <summary>
        /// 投标文件提交显示用户控件
        /// </summary>
        TenderFileSubmit _tenderFileSubmit;
        /// <summary>
        /// 其他显示用户控件
        /// </summary>
        CtrlOther _ctrlOther;
        /// <summary>
        /// 监督部门显示用户控件
        /// </summary>
        CtrlMonitorDepartment _ctrlMonitorDepartment;
        /// <summary>
        /// 邀请名单显示用户控件
        /// </summary>
        CtrlInvitationList _ctrlInvitationList;
        /// <summary>
        /// 联系方式显示用户控件
        /// </summary>
        CtrlContactInfo _ctrlContactInfo;
        /// <summary>
        /// 编制公告显示用户控件
        /// </summary>
        CtrlBulletinSubmission _ctrlBulletinSubmission;

        #endregion
        /// <summary>
        /// Handler supplied by the owner. It is wrapped into the submission form's own
        /// OnRefreshBulletinMainForm only when that form is first created, so it must be assigned
        /// before the user first reaches the final step, and reassigning it afterwards is not
        /// forwarded.
        /// </summary>
        public System.EventHandler OnRefreshBulletinMainForm;

        #region 定义用户窗体界面样式
        /// <summary>
        /// 邀请书步骤容器
        /// </summary>
        public Comm.Controls.VCL.PanelEx pnlBulletinDetail;
        /// <summary>
        /// 招标公告内容区域
        /// </summary>
        public Comm.Controls.VCL.PanelEx panelEx2;
        /// <summary>
        /// 招标公告步骤内容容器
        /// </summary>
        public Comm.Controls.VCL.PanelEx pnlContent;
        /// <summary>
        /// Button strip for the contact-information step. It holds btnSave9 and btnPrevious9 and is
        /// the only strip visible while ContactInfo is the current step.
        /// </summary>
        public Comm.Controls.VCL.PanelEx pnlTail10;
        /// <summary>
        /// 联系方式 保存按钮
        /// </summary>
        private CtrlRoundPanel btnSave9;
        /// <summary>
        /// 联系方式 上一步按钮
        /// </summary>
        private CtrlRoundPanel btnPrevious9;
        /// <summary>
        /// 招标公告头部面板
        /// </summary>
        public Comm.Controls.VCL.PanelEx pnlHead;
        /// <summary>
        /// 招标公告步骤控制容器
        /// </summary>
        public Comm.Controls.VCL.PanelEx pnlStepControlContainer;
        /// <summary>
        /// 招标公告向导显示控件：邀请函
        /// </summary>
        private CtrlBulletinStepDisplay ctrlBulletinStepDisplay11;
        /// <summary>
        /// 招标公告向导显示控件：联系方式
        /// </summary>
        private CtrlBulletinStepDisplay ctrlBulletinStepDisplay10;
        /// <summary>
        /// 招标公告向导显示控件：监督部门
        /// </summary>
        private CtrlBulletinStepDisplay ctrlBulletinStepDisplay8;
        /// <summary>
        /// 招标公告向导显示控件：其他
        /// </summary>
        private CtrlBulletinStepDisplay ctrlBulletinStepDisplay7;
        /// <summary>
        /// 招标公告向导显示控件：开标时间和地点
        /// </summary>
        private CtrlBulletinStepDisplay ctrlBulletinStepDisplay6;
        /// <summary>
        /// 招标公告向导显示控件：投标文件递交
        /// </summary>
        private CtrlBulletinStepDisplay ctrlBulletinStepDisplay5;
        /// <summary>
        /// 招标公告向导显示控件：投标人资格要求
        /// </summary>
        private CtrlBulletinStepDisplay ctrlBulletinStepDisplay4;
        /// <summary>
        /// 招标公告向导显示控件：招标文件的获取
        /// </summary>
        private CtrlBulletinStepDisplay ctrlBulletinStepDisplay3;
        /// <summary>
        /// 招标公告向导显示控件：项目概况与招标范围
        /// </summary>
        private CtrlBulletinStepDisplay ctrlBulletinStepDisplay2;
        /// <summary>
        /// 招标公告向导显示控件：招标条件
        /// </summary>
        private CtrlBulletinStepDisplay ctrlBulletinStepDisplay1;
        /// <summary>
        /// 招标条件面板
        /// </summary>
        public Comm.Controls.VCL.PanelEx pnlTail1;
        /// <summary>
        /// 招标条件 保存按钮
        /// </summary>
        private CtrlRoundPanel btnSave1;
        /// <summary>
        /// 撰写公告面板
        /// </summary>
        public Comm.Controls.VCL.PanelEx pnlTail11;
        /// <summary>
        /// 撰写公告 上一步按钮
        /// </summary>
        private CtrlRoundPanel btnPrevious10;
        /// <summary>
        /// 撰写公告 提交按钮
        /// </summary>
        private CtrlRoundPanel btnSubmit;
        /// <summary>
        /// 监督部门面板
        /// </summary>
        public Comm.Controls.VCL.PanelEx pnlTail8;
        /// <summary>
        /// 监督部门 保存按钮
        /// </summary>
        private CtrlRoundPanel btnSave8;
        /// <summary>
        /// 监督部门 上一步按钮
        /// </summary>
        private CtrlRoundPanel btnPrevious8;
        /// <summary>
        /// 项目概况面板
        /// </summary>
        public Comm.Controls.VCL.PanelEx pnlTail2;
        /// <summary>
        /// 项目概况与范围 保存按钮
        /// </summary>
        private CtrlRoundPanel btnSave2;
        /// <summary>
        /// 项目概况与范围 上一步按钮
        /// </summary>
        private CtrlRoundPanel btnPrevious2;
        /// <summary>
        /// 获取招标文件面板
        /// </summary>
        public Comm.Controls.VCL.PanelEx pnlTail3;
        /// <summary>
        /// 获取招标文件 保存按钮
        /// </summary>
        private CtrlRoundPanel btnSave3;
        /// <summary>
        /// 获取招标文件 上一步按钮
        /// </summary>
        private CtrlRoundPanel btnPrevious3;
        /// <summary>
        /// 资质要求文件面板
        /// </summary>
        public Comm.Controls.VCL.PanelEx pnlTail4;
        /// <summary>
        /// 资质要求文件 保存按钮
        /// </summary>
        private CtrlRoundPanel btnSave4;
        /// <summary>
        /// 资质要求文件 上一步按钮
        /// </summary>
        private CtrlRoundPanel btnPrevious4;
        /// <summary>
        /// 递交文件面板
        /// </summary>
        public Comm.Controls.VCL.PanelEx pnlTail5;
        /// <summary>
        /// 递交文件 保存按钮
        /// </summary>
        private CtrlRoundPanel btnSave5;
        /// <summary>
        /// 递交文件 上一步按钮
        /// </summary>
        private CtrlRoundPanel btnPrevious5;
        /// <summary>
        /// 开标时间及地点面板
        /// </summary>
        public Comm.Controls.VCL.PanelEx pnlTail6;
        /// <summary>
        /// 开标时间及地点 保存按钮
        /// </summary>
        private CtrlRoundPanel btnSave6;
        /// <summary>
        /// 开标时间及地点 上一步按钮
        /// </summary>
        private CtrlRoundPanel btnPrevious6;
        /// <summary>
        /// 其他面板
        /// </summary>
        public Comm.Controls.VCL.PanelEx pnlTail7;
        /// <summary>
        /// 其他 保存按钮
        /// </summary>
        private CtrlRoundPanel btnSave7;
        /// <summary>
        /// 其他 上一步按钮
        /// </summary>
        private CtrlRoundPanel btnPrevious7;
        /// <summary>
        /// 招标公告签章按钮
        /// </summary>
        private CtrlRoundPanel btnSignature;
        /// <summary>
        /// 招标公告向导显示控件：邀请名单
        /// </summary>
        private CtrlBulletinStepDisplay ctrlBulletinStepDisplay9;
        /// <summary>
        /// 招标公告向导邀请名单面板
        /// </summary>
        public Comm.Controls.VCL.PanelEx pnlTail9;
        /// <summary>
        /// 邀请名单下一步按钮
        /// </summary>
        private CtrlRoundPanel btnInvitationLetterNext;
        /// <summary>
        /// 邀请名单上一步按钮
        /// </summary>
        private CtrlRoundPanel btnInvitationLetterPrevious;

        #endregion
        /// <summary>
        /// 构造函数
        /// </summary>
        public CtrlInvitationLetterDetails()
        {
            // Builds the designer layout first; every field used below, including the indicators
            // and buttons, is null until this call returns.
            InitializeComponent();
            // GetStepButtonControls yields all 22 round buttons, so their background comes from
            // Constants.Const_Color_Blue at run time rather than from the colour set in the
            // designer.
            foreach (CtrlRoundPanel control in GetStepButtonControls())
            {
                control.BackColor = Constants.Const_Color_Blue;
            }
            //初始化向导步骤控件
            InitializeStepControlDisplay();
            //初始化向导步骤表单
            InitializeStepFormDisplay(ProjectBulletinStepEnum.Condition);
        }
        /// <summary>
        /// 窗体加载处理函数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CtrlBulletinDetails_Load(object sender, EventArgs e)
        {
            // Runs after the constructor has already shown the Condition step.
            // Constants.invitationId is shared state read here only once, when the control loads.
            if (string.IsNullOrEmpty(WELRITEC.ProjectManage.Common.Constants.invitationId))
            {
                // When the id is null or empty, every indicator except the first is disabled, so a
                // header click can only reach the Condition step. The strip buttons are not
                // affected, and btnSave1_Click_Event is the path that enables the indicators
                // again.
                InitializeStepControlEnabled(false);
            }
        }
        //向导步骤控件集合
        private IEnumerable<CtrlBulletinStepDisplay> GetControls()
        {
            // Yields the indicators for steps 2 to 11 in wizard order. ctrlBulletinStepDisplay1 is
            // not included, which is what keeps the Condition step clickable when
            // InitializeStepControlEnabled(false) runs.
            yield return ctrlBulletinStepDisplay2;
            yield return ctrlBulletinStepDisplay3;
            yield return ctrlBulletinStepDisplay4;
            yield return ctrlBulletinStepDisplay5;
            yield return ctrlBulletinStepDisplay6;
            yield return ctrlBulletinStepDisplay7;
            yield return ctrlBulletinStepDisplay8;
            yield return ctrlBulletinStepDisplay9;
            yield return ctrlBulletinStepDisplay10;
            yield return ctrlBulletinStepDisplay11;
        }
        //向导步骤表单按钮控件集合
        private IEnumerable<CtrlRoundPanel> GetStepButtonControls()
        {
            // Yields every CtrlRoundPanel button the designer creates, 22 in all, grouped by
            // strip. The constructor uses this only to recolour them, so a button added to the
            // designer must also be added here to get the same colour.
            yield return btnSave1;
            yield return btnPrevious2;
            yield return btnSave2;
            yield return btnPrevious3;
            yield return btnSave3;
            yield return btnPrevious4;
            yield return btnSave4;
            yield return btnPrevious5;
            yield return btnSave5;
            yield return btnPrevious6;
            yield return btnSave6;
            yield return btnPrevious7;
            yield return btnSave7;
            yield return btnPrevious8;
            yield return btnSave8;
            yield return btnPrevious9;
            yield return btnSave9;
            yield return btnPrevious10;
            // btnSignature is included even though the designer sets it not visible, so it is
            // recoloured along with the rest.
            yield return btnSignature;
            yield return btnSubmit;
            yield return btnInvitationLetterPrevious;
            yield return btnInvitationLetterNext;
        }
        /// <summary>
        /// 初始化步骤控件可用属性
        /// </summary>
        /// <param name="enabled"></param>
        private void InitializeStepControlEnabled(bool enabled)
        {
            // Only toggles Enabled on the indicators from GetControls; the step currently shown
            // and its strip buttons stay usable whatever the value is.
            foreach (CtrlBulletinStepDisplay control in GetControls())
            {
                control.Enabled = enabled;
            }
        }
        /// <summary>
        /// 初始化向导步骤对应表单的显示
        /// </summary>
        /// <param name="step"></param>
        private void InitializeStepFormDisplay(ProjectBulletinStepEnum step)
        {
            // Recolours all eleven indicators before the switch, so the header highlight follows
            // the requested step. For an enum value the switch does not list, only this
            // recolouring happens, and the content and strips stay as they were.
            InitializeStepControlDisplay(step);
            // Each case follows the same pattern: show only that step's strip, create the step
            // form if its field is null, and embed it in pnlContent through
            // FrmMainControl.Manager.EmbedControl. A strip button becomes visible only after its
            // case has created the form, so the click handlers below can use the form field
            // without a null check.
            switch (step)
            {
                case ProjectBulletinStepEnum.Condition:
                    #region 招标条件
                    // Exactly one of the eleven strips is visible in each case. All strips are
                    // docked to the bottom of pnlBulletinDetail, and a hidden docked control takes
                    // no space, so the visible strip sits directly under the content.
                    pnlTail1.Visible = true;
                    pnlTail2.Visible = false;
                    pnlTail3.Visible = false;
                    pnlTail4.Visible = false;
                    pnlTail5.Visible = false;
                    pnlTail6.Visible = false;
                    pnlTail7.Visible = false;
                    pnlTail8.Visible = false;
                    pnlTail9.Visible = false;
                    pnlTail10.Visible = false;
                    pnlTail11.Visible = false;
                    // Created once and kept in _ctrlCondition; later visits, including the
                    // Previous button of step 2, embed the same instance again.
                    if (_ctrlCondition == null)
                        _ctrlCondition = new CtrlCondition();
                    FrmMainControl.Manager.EmbedControl(_ctrlCondition, pnlContent);
                    break;
                #endregion
                case ProjectBulletinStepEnum.ProjectOverview:
                    #region 项目概况
                    pnlTail1.Visible = false;
                    pnlTail2.Visible = true;
                    pnlTail3.Visible = false;
                    pnlTail4.Visible = false;
                    pnlTail5.Visible = false;
                    pnlTail6.Visible = false;
                    pnlTail7.Visible = false;
                    pnlTail8.Visible = false;
                    pnlTail9.Visible = false;
                    pnlTail10.Visible = false;
                    pnlTail11.Visible = false;
                    if (_ctrlBiddingNoticeOverview == null)
                        _ctrlBiddingNoticeOverview = new CtrlBiddingNoticeOverview();
                    FrmMainControl.Manager.EmbedControl(_ctrlBiddingNoticeOverview, pnlContent);
                    break;
                #endregion
                case ProjectBulletinStepEnum.BiddingFile:
                    #region 获取项目文件
                    pnlTail1.Visible = false;
                    pnlTail2.Visible = false;
                    pnlTail3.Visible = true;
                    pnlTail4.Visible = false;
                    pnlTail5.Visible = false;
                    pnlTail6.Visible = false;
                    pnlTail7.Visible = false;
                    pnlTail8.Visible = false;
                    pnlTail9.Visible = false;
                    pnlTail10.Visible = false;
                    pnlTail11.Visible = false;
                    // First visit creates the file-acquisition form; btnSave3 relies on this
                    // instance existing whenever pnlTail3 is shown.
                    if (_ctrlObtainingFiles == null)
                        _ctrlObtainingFiles = new CtrlObtainingFiles();
                    FrmMainControl.Manager.EmbedControl(_ctrlObtainingFiles, pnlContent);
                    break;
                #endregion
                case ProjectBulletinStepEnum.Requirement:
                    #region 资质要求
                    pnlTail1.Visible = false;
                    pnlTail2.Visible = false;
                    pnlTail3.Visible = false;
                    pnlTail4.Visible = true;
                    pnlTail5.Visible = false;
                    pnlTail6.Visible = false;
                    pnlTail7.Visible = false;
                    pnlTail8.Visible = false;
                    pnlTail9.Visible = false;
                    pnlTail10.Visible = false;
                    pnlTail11.Visible = false;
                    if (_ctrlQualiReqMain == null)
                        _ctrlQualiReqMain = new CtrlQualiReqMain();
                    FrmMainControl.Manager.EmbedControl(_ctrlQualiReqMain, pnlContent);
                    break;
                #endregion
                case ProjectBulletinStepEnum.Submission:
                    #region 递交投标文件
                    pnlTail1.Visible = false;
                    pnlTail2.Visible = false;
                    pnlTail3.Visible = false;
                    pnlTail4.Visible = false;
                    pnlTail5.Visible = true;
                    pnlTail6.Visible = false;
                    pnlTail7.Visible = false;
                    pnlTail8.Visible = false;
                    pnlTail9.Visible = false;
                    pnlTail10.Visible = false;
                    pnlTail11.Visible = false;
                    if (_tenderFileSubmit == null)
                        _tenderFileSubmit = new TenderFileSubmit();
                    FrmMainControl.Manager.EmbedControl(_tenderFileSubmit, pnlContent);
                    break;
                #endregion
                case ProjectBulletinStepEnum.OpeningTime:
                    #region 开标时间和地点
                    pnlTail1.Visible = false;
                    pnlTail2.Visible = false;
                    pnlTail3.Visible = false;
                    pnlTail4.Visible = false;
                    pnlTail5.Visible = false;
                    pnlTail6.Visible = true;
                    pnlTail7.Visible = false;
                    pnlTail8.Visible = false;
                    pnlTail9.Visible = false;
                    pnlTail10.Visible = false;
                    pnlTail11.Visible = false;
                    // Unlike the other cases there is no null check here, so every visit builds a
                    // new CtrlOpenTimeAndPlace and replaces the field. btnSave6 then saves
                    // whichever instance was embedded last.
                    _ctrlOpenTimeAndPlace = new CtrlOpenTimeAndPlace();
                    FrmMainControl.Manager.EmbedControl(_ctrlOpenTimeAndPlace, pnlContent);
                    break;
                #endregion
                case ProjectBulletinStepEnum.Other:
                    #region 其他
                    pnlTail1.Visible = false;
                    pnlTail2.Visible = false;
                    pnlTail3.Visible = false;
                    pnlTail4.Visible = false;
                    pnlTail5.Visible = false;
                    pnlTail6.Visible = false;
                    pnlTail7.Visible = true;
                    pnlTail8.Visible = false;
                    pnlTail9.Visible = false;
                    pnlTail10.Visible = false;
                    pnlTail11.Visible = false;
                    if (_ctrlOther == null)
                        _ctrlOther = new CtrlOther();
                    FrmMainControl.Manager.EmbedControl(_ctrlOther, pnlContent);
                    break;
                #endregion
                case ProjectBulletinStepEnum.MonitorDep:
                    #region 监督部门
                    pnlTail1.Visible = false;
                    pnlTail2.Visible = false;
                    pnlTail3.Visible = false;
                    pnlTail4.Visible = false;
                    pnlTail5.Visible = false;
                    pnlTail6.Visible = false;
                    pnlTail7.Visible = false;
                    pnlTail8.Visible = true;
                    pnlTail9.Visible = false;
                    pnlTail10.Visible = false;
                    pnlTail11.Visible = false;
                    if (_ctrlMonitorDepartment == null)
                        _ctrlMonitorDepartment = new CtrlMonitorDepartment();
                    FrmMainControl.Manager.EmbedControl(_ctrlMonitorDepartment, pnlContent);
                    break;
                #endregion
                // This case has no region block, but it follows the same show-one-strip and
                // create-once pattern as the others.
                case ProjectBulletinStepEnum.InvitationList:
                    pnlTail1.Visible = false;
                    pnlTail2.Visible = false;
                    pnlTail3.Visible = false;
                    pnlTail4.Visible = false;
                    pnlTail5.Visible = false;
                    pnlTail6.Visible = false;
                    pnlTail7.Visible = false;
                    pnlTail8.Visible = false;
                    pnlTail9.Visible = true;
                    pnlTail10.Visible = false;
                    pnlTail11.Visible = false;
                    if (_ctrlInvitationList == null)
                        _ctrlInvitationList = new CtrlInvitationList();
                    // RefreshData runs on every visit before the control is embedded, so the
                    // invitation list reloads even when the instance is reused, for example after
                    // btnPrevious9.
                    _ctrlInvitationList.RefreshData();
                    FrmMainControl.Manager.EmbedControl(_ctrlInvitationList, pnlContent);
                    break;
                case ProjectBulletinStepEnum.ContactInfo:
                    #region 联系方式
                    pnlTail1.Visible = false;
                    pnlTail2.Visible = false;
                    pnlTail3.Visible = false;
                    pnlTail4.Visible = false;
                    pnlTail5.Visible = false;
                    pnlTail6.Visible = false;
                    pnlTail7.Visible = false;
                    pnlTail8.Visible = false;
                    pnlTail9.Visible = false;
                    pnlTail10.Visible = true;
                    pnlTail11.Visible = false;
                    if (_ctrlContactInfo == null)
                        _ctrlContactInfo = new CtrlContactInfo();
                    FrmMainControl.Manager.EmbedControl(_ctrlContactInfo, pnlContent);
                    break;
                #endregion
                // Final step. Its strip, pnlTail11, carries Previous and Submit, plus the
                // Signature button, which the designer leaves hidden.
                case ProjectBulletinStepEnum.Bulletin:
                    #region 编制公告
                    pnlTail1.Visible = false;
                    pnlTail2.Visible = false;
                    pnlTail3.Visible = false;
                    pnlTail4.Visible = false;
                    pnlTail5.Visible = false;
                    pnlTail6.Visible = false;
                    pnlTail7.Visible = false;
                    pnlTail8.Visible = false;
                    pnlTail9.Visible = false;
                    pnlTail10.Visible = false;
                    pnlTail11.Visible = true;
                    if (_ctrlBulletinSubmission == null)
                    {
                        _ctrlBulletinSubmission = new CtrlBulletinSubmission();
                        // The new EventHandler wraps the value OnRefreshBulletinMainForm holds at
                        // this moment, and it is built only once, because the whole block runs
                        // only when the field is still null.
                        _ctrlBulletinSubmission.OnRefreshBulletinMainForm += new System.EventHandler(this.OnRefreshBulletinMainForm);
                    }
                    FrmMainControl.Manager.EmbedControl(_ctrlBulletinSubmission, pnlContent);
                    // Here RefreshData runs after embedding, on every visit, which is the reverse
                    // of the order used in the invitation-list case.
                    _ctrlBulletinSubmission.RefreshData();
                    break;
                    #endregion
            }
        }
        /// <summary>
        /// 初始化步骤控件显示
        /// </summary>
        /// <param name="step"></param>
        private void InitializeStepControlDisplay(ProjectBulletinStepEnum step)
        {
            // The foreach casts each child of pnlStepControlContainer to CtrlBulletinStepDisplay.
            // The designer adds only the eleven indicators there; a child of any other type would
            // throw InvalidCastException.
            foreach (CtrlBulletinStepDisplay control in pnlStepControlContainer.Controls)
            {
                // Unboxing Tag to ProjectBulletinStepEnum needs the enum values set by
                // InitializeStepControlDisplay(). The designer stores strings such as "01" in Tag,
                // and unboxing those would throw, so this method must not run before that setup.
                if ((ProjectBulletinStepEnum)control.Tag == step)
                {
                    control._fontColor = Constants.Const_Color_Blue;
                    control.IsSelected = true;
                    // The matching indicator becomes _ctrlBulletinStepDisplay, the one
                    // DisplayStepForm clears on the next header click.
                    _ctrlBulletinStepDisplay = control;
                }
                else
                {
                    // Every indicator that does not match is reset, so only one stays selected
                    // even if several were marked before.
                    control._fontColor = Constants.Const_ForeColor_General;
                    control.IsSelected = false;
                }
            }
        }
        /// <summary>
        /// 初始化向导步骤控件
        /// </summary>
        private void InitializeStepControlDisplay()
        {
            // Attaches DisplayStepForm to every indicator's DisplayStepFormEvent. The constructor
            // calls this once; calling it again would add a second handler to each indicator.
            foreach (CtrlBulletinStepDisplay control in pnlStepControlContainer.Controls)
            {
                control.DisplayStepFormEvent += new MouseEventHandler(DisplayStepForm);
            }
            // Replaces the designer's string tags with enum values, one per indicator in
            // left-to-right order. This includes ctrlBulletinStepDisplay9 and
            // ctrlBulletinStepDisplay10, which carry the same designer tag. Both
            // InitializeStepControlDisplay(step) and DisplayStepForm cast Tag back to the enum, so
            // every indicator needs a value here.
            ctrlBulletinStepDisplay1.Tag = ProjectBulletinStepEnum.Condition;
            ctrlBulletinStepDisplay2.Tag = ProjectBulletinStepEnum.ProjectOverview;
            ctrlBulletinStepDisplay3.Tag = ProjectBulletinStepEnum.BiddingFile;
            ctrlBulletinStepDisplay4.Tag = ProjectBulletinStepEnum.Requirement;
            ctrlBulletinStepDisplay5.Tag = ProjectBulletinStepEnum.Submission;
            ctrlBulletinStepDisplay6.Tag = ProjectBulletinStepEnum.OpeningTime;
            ctrlBulletinStepDisplay7.Tag = ProjectBulletinStepEnum.Other;
            ctrlBulletinStepDisplay8.Tag = ProjectBulletinStepEnum.MonitorDep;
            ctrlBulletinStepDisplay9.Tag = ProjectBulletinStepEnum.InvitationList;
            ctrlBulletinStepDisplay10.Tag = ProjectBulletinStepEnum.ContactInfo;
            ctrlBulletinStepDisplay11.Tag = ProjectBulletinStepEnum.Bulletin;
        }
        /// <summary>
        /// 显示向导步骤表单
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DisplayStepForm(object sender, MouseEventArgs e)
        {
            // Handles a header click. Any exception raised while switching, including one thrown
            // by a step form's constructor or RefreshData, is logged and swallowed, and the state
            // reached before the throw is kept.
            try
            {
                // The as cast gives null for a sender of any other type. The control.IsSelected
                // line would then throw, and that exception ends up in the catch block below.
                CtrlBulletinStepDisplay control = sender as CtrlBulletinStepDisplay;

                // Clears the previous highlight with a fixed grey. InitializeStepFormDisplay then
                // recolours every indicator with Constants.Const_ForeColor_General or
                // Const_Color_Blue, so those constants decide the final colours.
                InitializeUnselectedStepDisplay(_ctrlBulletinStepDisplay);
                control.IsSelected = true;
                InitializeStepFormDisplay((ProjectBulletinStepEnum)control.Tag);
                // InitializeStepFormDisplay has already set this field to the indicator whose Tag
                // matches. Assigning it again keeps the field pointing at the clicked control.
                _ctrlBulletinStepDisplay = control;
            }
            catch (Exception ex)
            {
                // Logged together with the exception; this handler shows nothing to the user.
                LogHelper.WriteLog("由菜单按钮切换窗体异常，", ex);
            }
        }
        #region 控件样式设置
        /// <summary>
        /// 初始化步骤控件：选中状态
        /// </summary>
        /// <param name="control"></param>
        private void InitializeSelectedStepDisplay(CtrlBulletinStepDisplay control)
        {
            // Marks a control as selected and paints its title red.
            control.IsSelected = true;
            control._fontColor = Color.Red;
        }

        /// <summary>
        /// 初始化步骤控件：非选中状态
        /// </summary>
        /// <param name="control"></param>
        private void InitializeUnselectedStepDisplay(CtrlBulletinStepDisplay control)
        {
            // Uses a fixed grey of RGB 85, 85, 85. DisplayStepForm applies it to the previously
            // selected indicator just before the full recolour.
            control.IsSelected = false;
            control._fontColor = Color.FromArgb(85, 85, 85);
        }
        #endregion
        /// <summary>
        /// 处理招标条件保存按钮单击事件：初始化项目概况与范围表单界面
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSave1_Click_Event(object sender, MouseEventArgs e)
        {
            // Validation runs before saving, and the wizard moves on only when both calls return
            // true; otherwise the Condition step stays on screen.
            if (_ctrlCondition.IsValid())
            {
                if (_ctrlCondition.Save())
                {
                    InitializeStepFormDisplay(ProjectBulletinStepEnum.ProjectOverview);
                    // After the first successful save, the indicators for steps 2 to 11 are
                    // enabled, which lifts the lock the Load handler applies when
                    // Constants.invitationId is empty.
                    InitializeStepControlEnabled(true);
                }
            }
        }

        /// <summary>
        /// 处理项目概况与范围上一步按钮单击事件：初始化招标条件表单界面
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnPrevious2_Click_Event(object sender, MouseEventArgs e)
        {
            // Going back neither validates nor saves the project-overview form; its instance stays
            // in _ctrlBiddingNoticeOverview and is embedded again on return.
            InitializeStepFormDisplay(ProjectBulletinStepEnum.Condition);
        }
        /// <summary>
        /// 处理项目概况保存按钮单击事件：初始化获取招标文件表单界面
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSave2_Click_Event(object sender, MouseEventArgs e)
        {
            // Same validate-then-save gate as step 1, but this handler leaves the indicators'
            // Enabled state unchanged.
            if (_ctrlBiddingNoticeOverview.IsValid())
            {
                if (_ctrlBiddingNoticeOverview.Save())
                {
                    InitializeStepFormDisplay(ProjectBulletinStepEnum.BiddingFile);
                }
            }
        }
        /// <summary>
        /// 处理获取项目文件上一步按钮单击事件：初始化项目概况与招标范围表单界面
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnPrevious3_Click_Event(object sender, MouseEventArgs e)
        {
            // Moves back without saving the file-acquisition form; the project-overview case
            // reuses its existing instance.
            InitializeStepFormDisplay(ProjectBulletinStepEnum.ProjectOverview);
        }
        /// <summary>
        /// 处理获取招标文件保存按钮单击事件：初始化资质要求表单界面
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSave3_Click_Event(object sender, MouseEventArgs e)
        {
            if (_ctrlObtainingFiles.IsValid())
            {
                if (_ctrlObtainingFiles.Save())
                {
                    InitializeStepFormDisplay(ProjectBulletinStepEnum.Requirement);
                }
            }
        }
        /// <summary>
        /// 处理资质要求文件上一步按钮单击事件：初始化获取招标文件表单界面
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnPrevious4_Click_Event(object sender, MouseEventArgs e)
        {
            // Besides moving back, this re-enables the indicators for steps 2 to 11, as the
            // Previous buttons of steps 5 and 6 also do; the other Previous buttons leave Enabled
            // unchanged.
            InitializeStepFormDisplay(ProjectBulletinStepEnum.BiddingFile);
            InitializeStepControlEnabled(true);
        }
        /// <summary>
        /// 处理资质要求文件保存按钮单击事件：初始化递交电子投标文件表单界面
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSave4_Click_Event(object sender, MouseEventArgs e)
        {
            // For the qualification step only Save is called, with no separate IsValid call; the
            // submission step is shown only when Save returns true.
            if (_ctrlQualiReqMain.Save())
            {
                InitializeStepFormDisplay(ProjectBulletinStepEnum.Submission);
                InitializeStepControlEnabled(true);
            }
        }
        /// <summary>
        /// 处理递交电子投标文件上一步按钮单击事件：初始化投标人资质要求文件表单界面
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnPrevious5_Click_Event(object sender, MouseEventArgs e)
        {
            InitializeStepFormDisplay(ProjectBulletinStepEnum.Requirement);
            InitializeStepControlEnabled(true);
        }
        /// <summary>
        /// 处理递交电子投标文件保存按钮单击事件：初始化开标时间及地点表单界面
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSave5_Click_Event(object sender, MouseEventArgs e)
        {
            // Only the result of Save decides whether the opening time and place step appears; the
            // indicators are enabled on success as well.
            if (_tenderFileSubmit.Save())
            {
                InitializeStepFormDisplay(ProjectBulletinStepEnum.OpeningTime);
                InitializeStepControlEnabled(true);
            }
        }
        /// <summary>
        /// 处理开标时间及地点上一步按钮单击事件：初始化递交电子投标文件表单界面
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnPrevious6_Click_Event(object sender, MouseEventArgs e)
        {
            InitializeStepFormDisplay(ProjectBulletinStepEnum.Submission);
            InitializeStepControlEnabled(true);
        }
        /// <summary>
        /// 处理开标时间及地点保存按钮单击事件：初始化其他表单界面
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSave6_Click_Event(object sender, MouseEventArgs e)
        {
            // _ctrlOpenTimeAndPlace is the instance created on the latest visit to this step,
            // because that case rebuilds it every time.
            if (_ctrlOpenTimeAndPlace.Save())
            {
                InitializeStepFormDisplay(ProjectBulletinStepEnum.Other);
                InitializeStepControlEnabled(true);
            }
        }
        /// <summary>
        /// 处理其他上一步按钮单击事件：初始化开标时间及地点表单界面
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnPrevious7_Click_Event(object sender, MouseEventArgs e)
        {
            InitializeStepFormDisplay(ProjectBulletinStepEnum.OpeningTime);
        }
        /// <summary>
        /// 处理其他保存按钮单击事件：初始化监督部门表单界面
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSave7_Click_Event(object sender, MouseEventArgs e)
        {
            // Uses the same two-stage gate as steps 1 to 3; a failure in either call keeps the
            // Other step on screen.
            if (_ctrlOther.IsValid())
            {
                if (_ctrlOther.Save())
                {
                    InitializeStepFormDisplay(ProjectBulletinStepEnum.MonitorDep);
                }
            }
        }
        /// <summary>
        /// 处理监督部门上一步按钮单击事件：初始化其他表单界面
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnPrevious8_Click_Event(object sender, MouseEventArgs e)
        {
            InitializeStepFormDisplay(ProjectBulletinStepEnum.Other);
        }
        /// <summary>
        /// 监督部门保存按钮单击事件：初始化邀请名单表单界面
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSave8_Click_Event(object sender, MouseEventArgs e)
        {
            // Passing both checks leads to the invitation-list case, which reloads its list
            // through RefreshData.
            if (_ctrlMonitorDepartment.IsValid())
            {
                if (_ctrlMonitorDepartment.Save())
                {
                    InitializeStepFormDisplay(ProjectBulletinStepEnum.InvitationList);
                }
            }
        }
        /// <summary>
        /// 处理邀请名单上一步按钮单击事件：初始化监督部门表单界面
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnInvitationLetterPrevious_Click_Event(object sender, MouseEventArgs e)
        {
            InitializeStepFormDisplay(ProjectBulletinStepEnum.MonitorDep);
        }
        /// <summary>
        /// 处理邀请名单保存按钮单击事件：初始化联系方式表单界面
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnInvitationLetterNext_Click_Event(object sender, MouseEventArgs e)
        {
            // Moving on from the invitation list needs both IsValid and Save to return true.
            // ContactInfo then reuses its form if it was built on an earlier visit.
            if (_ctrlInvitationList.IsValid())
            {
                if (_ctrlInvitationList.Save())
                {
                    InitializeStepFormDisplay(ProjectBulletinStepEnum.ContactInfo);
                }
            }
        }
        /// <summary>
        /// 处理联系方式上一步按钮单击事件：初始化邀请名单表单界面
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnPrevious9_Click_Event(object sender, MouseEventArgs e)
        {
            // Returning goes through the invitation-list case again, so RefreshData reloads the
            // list each time.
            InitializeStepFormDisplay(ProjectBulletinStepEnum.InvitationList);
        }
        /// <summary>
        /// 处理联系方式保存按钮单击事件：初始化编制公告表单界面
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSave9_Click_Event(object sender, MouseEventArgs e)
        {
            if (_ctrlContactInfo.IsValid())
            {
                if (_ctrlContactInfo.Save())
                {
                    // Each success here re-embeds the submission form and calls its RefreshData,
                    // because that case runs in full on every visit.
                    InitializeStepFormDisplay(ProjectBulletinStepEnum.Bulletin);
                }
            }
        }
        /// <summary>
        /// 处理撰写公告上一步按钮单击事件：初始化联系方式表单界面
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnPrevious10_Click_Event(object sender, MouseEventArgs e)
        {
            // Steps back to contact information without calling anything on the submission form.
            InitializeStepFormDisplay(ProjectBulletinStepEnum.ContactInfo);
        }

        /// <summary>
        /// Holds the outcome of the last signature attempt: empty before any attempt, "Y" when
        /// AddSignature returned true, and "N" when it returned false.
        /// </summary>
        private string _AddSignatureResult = string.Empty;
        /// <summary>
        /// 处理签章按钮单击事件：为编制的公告添加签章
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSignature_Click_Event(object sender, MouseEventArgs e)
        {
            // Cleared first so that, if AddSignature throws, the field stays empty instead of
            // keeping the previous attempt's result.
            _AddSignatureResult = string.Empty;

            // _ctrlBulletinSubmission exists here because pnlTail11, which holds this button, is
            // shown only by the case that creates that form.
            if (_ctrlBulletinSubmission.AddSignature())
            {
                _AddSignatureResult = "Y";
            }
            else
            {
                _AddSignatureResult = "N";
            }
        }

        /// <summary>
        /// 处理撰写公告步骤确认按钮按钮单击事件：结束向导
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSubmit_Click_Event(object sender, MouseEventArgs e)
        {
            // Submission is left entirely to the submission form. This handler checks no result
            // and changes no step or strip afterwards.
            _ctrlBulletinSubmission.SubmitTenderBulletin();
        }
    }
}
