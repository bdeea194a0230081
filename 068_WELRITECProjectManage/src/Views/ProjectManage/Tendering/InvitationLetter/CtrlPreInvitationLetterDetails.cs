/*
 * Drives an eleven-step wizard for editing an invitation letter. A row of step headers sits in
 * pnlStepControlContainer, the current step's editor is embedded in pnlContent, and one footer
 * panel per step holds that step's buttons. The constructor tags each header with its
 * ProjectBulletinStepEnum value and opens the Condition step. Header clicks and footer buttons all
 * end in InitializeStepFormDisplay, which highlights the header, shows only that step's footer and
 * embeds the step's editor, creating most editors on first use and reusing them afterwards. Save
 * buttons advance only when the editor's Save returns true (most also require IsValid first), and
 * Previous buttons move back without saving. When Constants.invitationId is empty at load, every
 * header but the first stays disabled until the Condition step saves.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Comm.Library;
using WELRITEC.ProjectManage.Common;
using WELRITEC.ProjectManage.UserControls;
using WELRITEC.ProjectManage.Views.ProjectManage.Tendering.Invitation;
using WELRITEC.ProjectManage.Views.ProjectManage.Tendering.InvitationPre;
using CtrlBiddingNoticeOverview = WELRITEC.ProjectManage.Views.ProjectManage.Tendering.Bulletin.CtrlBiddingNoticeOverview;
using TenderFileSubmit = WELRITEC.ProjectManage.Views.ProjectManage.Tendering.Bulletin.TenderFileSubmit;
using CtrlContactInfo = WELRITEC.ProjectManage.Views.ProjectManage.Tendering.Bulletin.CtrlContactInfo;
using CtrlOther = WELRITEC.ProjectManage.Views.ProjectManage.Tendering.InvitationPre.CtrlOther;

namespace WELRITEC.ProjectManage.Views.ProjectManage.Tendering.InvitationLetter
{
    public partial class CtrlPreInvitationLetterDetails : UserControl
    {
        /// <summary>
        /// Set to "Y" or "N" from the result of AddSignature each time the signature button is
        /// clicked. It stays empty until the first click.
        /// </summary>
        private string _AddSignatureResult = string.Empty;
        /// <summary>
        /// The header currently drawn as selected. InitializeStepControlDisplay(step) sets it, and
        /// DisplayStepForm reads it to clear the old highlight. The constructor opens the Condition
        /// step, so this is assigned before any header can be clicked.
        /// </summary>
        CtrlBulletinStepDisplay _ctrlBulletinStepDisplay;

        /// <summary>
        /// These fields hold one editor per step. Each is created the first time its step is shown
        /// and then reused, so going back and forth shows the same instance. A step's footer is
        /// visible only while that step is shown, so the field a footer button uses is already
        /// non-null when its handler runs.
        /// </summary>
        CtrlCondition _ctrlCondition;
        /// <summary>
        /// The using aliases above fix which namespace CtrlBiddingNoticeOverview, TenderFileSubmit,
        /// CtrlContactInfo and CtrlOther come from, so these fields use those exact types.
        /// </summary>
        CtrlBiddingNoticeOverview _ctrlBiddingNoticeOverview;
        CtrlObtainingFiles _ctrlObtainingFiles;
        CtrlQualiReqMain _ctrlQualiReqMain;
        /// <summary>
        /// Unlike the other editors, this one is replaced on every visit to the OpeningTime step.
        /// </summary>
        CtrlOpenTimeAndPlace_Pretrial _ctrlOpenTimeAndPlace_Pretrial;
        TenderFileSubmit _tenderFileSubmit;
        CtrlOther _ctrlOther;
        CtrlMonitorDepartment _ctrlMonitorDepartment;
        CtrlInvitationList _ctrlInvitationList;
        CtrlContactInfo _ctrlContactInfo;
        CtrlBulletinSubmission _ctrlBulletinSubmission;

        /// <summary>
        /// The call order matters. The parameterless InitializeStepControlDisplay replaces the
        /// designer's string tags ("01" and so on) with enum values. InitializeStepFormDisplay then
        /// unboxes every Tag as ProjectBulletinStepEnum, which would throw InvalidCastException on
        /// a string.
        /// </summary>
        public CtrlPreInvitationLetterDetails()
        {
            InitializeComponent();

            InitializeStepControlDisplay();
            InitializeStepFormDisplay(ProjectBulletinStepEnum.Condition);
        }
        /// <summary>
        /// Passed on to the submission editor when the Bulletin step is first shown. The delegate
        /// value is captured at that moment, so later reassignments of this field do not reach that
        /// editor.
        /// </summary>
        public EventHandler OnRefreshBulletinMainForm;

        private void CtrlBulletinDetails_Load(object sender, EventArgs e)
        {
            // With no current invitation id, every header except Condition is disabled, so only
            // the first step can be opened. btnSave1 enables them again, and so do several
            // Previous and Save buttons.
            if (string.IsNullOrEmpty(Constants.invitationId))
            {
                InitializeStepControlEnabled(false);
            }
        }

        /// <summary>
        /// Yields headers 2 through 11 in step order. The Condition header is left out, so
        /// disabling this set still leaves the first step reachable.
        /// </summary>
        private IEnumerable<CtrlBulletinStepDisplay> GetControls()
        {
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

        /// <summary>
        /// Reaches headers only through GetControls, so the Condition header keeps whatever Enabled
        /// state it already has.
        /// </summary>
        private void InitializeStepControlEnabled(bool enabled)
        {
            foreach (CtrlBulletinStepDisplay item in GetControls())
            {
                item.Enabled = enabled;
            }
        }

        /// <summary>
        /// This is the single step switch, used by the constructor, by header clicks and by every
        /// footer button. It shows exactly one footer, pnlTail1 for Condition through pnlTail11 for
        /// Bulletin in step order, and embeds that step's editor into pnlContent. A value with no
        /// matching case only updates the header highlight.
        /// </summary>
        private void InitializeStepFormDisplay(ProjectBulletinStepEnum step)
        {
            InitializeStepControlDisplay(step);

            switch (step)
            {
                case ProjectBulletinStepEnum.Condition:
                    // pnlTail1 holds only btnSave1, so the first step offers no way back.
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

                    if (_ctrlCondition == null)
                        _ctrlCondition = new CtrlCondition();

                    FrmMainControl.Manager.EmbedControl(_ctrlCondition, pnlContent);

                    break;

                case ProjectBulletinStepEnum.ProjectOverview:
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

                case ProjectBulletinStepEnum.BiddingFile:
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

                    if (_ctrlObtainingFiles == null)
                        _ctrlObtainingFiles = new CtrlObtainingFiles();

                    FrmMainControl.Manager.EmbedControl(_ctrlObtainingFiles, pnlContent);
                    break;

                case ProjectBulletinStepEnum.Requirement:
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

                case ProjectBulletinStepEnum.Submission:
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

                case ProjectBulletinStepEnum.OpeningTime:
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
                    // A fresh editor is built on every visit, so nothing held by the earlier
                    // instance carries over. btnSave6 always saves the instance embedded most
                    // recently.
                    _ctrlOpenTimeAndPlace_Pretrial = new CtrlOpenTimeAndPlace_Pretrial();

                    FrmMainControl.Manager.EmbedControl(_ctrlOpenTimeAndPlace_Pretrial, pnlContent);
                    break;

                case ProjectBulletinStepEnum.Other:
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

                case ProjectBulletinStepEnum.MonitorDep:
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
                    // The list is refreshed before embedding on every visit, so a reused instance
                    // reloads its data each time the step is shown.
                    _ctrlInvitationList.RefreshData();

                    FrmMainControl.Manager.EmbedControl(_ctrlInvitationList, pnlContent);
                    break;
                case ProjectBulletinStepEnum.ContactInfo:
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
                case ProjectBulletinStepEnum.Bulletin:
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
                    // The refresh handler is attached only when the editor is created, so repeat
                    // visits do not add duplicate subscriptions.
                    if (_ctrlBulletinSubmission == null)
                    {
                        this._ctrlBulletinSubmission = new CtrlBulletinSubmission();
                        this._ctrlBulletinSubmission.OnRefreshBulletinMainForm += new EventHandler(this.OnRefreshBulletinMainForm);
                    }
                    FrmMainControl.Manager.EmbedControl(_ctrlBulletinSubmission, pnlContent);

                    // Unlike the invitation list, this editor is refreshed after it has been
                    // embedded, on first and later visits alike.
                    _ctrlBulletinSubmission.RefreshData();
                    break;
            }
        }

        /// <summary>
        /// The header whose Tag matches turns blue, is marked selected and becomes
        /// _ctrlBulletinStepDisplay. Every other header is reset to the general color. The foreach
        /// cast requires that the container hold only step headers; any other control placed there
        /// would throw InvalidCastException.
        /// </summary>
        private void InitializeStepControlDisplay(ProjectBulletinStepEnum step)
        {
            foreach (CtrlBulletinStepDisplay item in pnlStepControlContainer.Controls)
            {
                // Unboxing works only because the constructor has already replaced the designer's
                // string tags with enum values.
                if ((ProjectBulletinStepEnum)item.Tag == step)
                {
                    item._fontColor = Constants.Const_Color_Blue;
                    item.IsSelected = true;
                    _ctrlBulletinStepDisplay = item;
                }
                else
                {
                    item._fontColor = Constants.Const_ForeColor_General;
                    item.IsSelected = false;
                }
            }
        }

        /// <summary>
        /// Runs once, from the constructor. It subscribes DisplayStepForm to every header and
        /// overwrites the designer's string Tags with enum values. The designer gives headers 9 and
        /// 10 the same "09", so these assignments are what tell them apart.
        /// </summary>
        private void InitializeStepControlDisplay()
        {
            foreach (CtrlBulletinStepDisplay item in pnlStepControlContainer.Controls)
            {
                item.DisplayStepFormEvent += DisplayStepForm;
            }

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
        /// Handles a header click: it clears the previous header, selects the clicked one and shows
        /// its step. Any exception is logged and swallowed, including the NullReferenceException
        /// raised when sender is not a step header. A failed switch therefore leaves the wizard
        /// wherever it got to.
        /// </summary>
        private void DisplayStepForm(object sender, MouseEventArgs e)
        {
            try
            {
                var control = sender as CtrlBulletinStepDisplay;

                // InitializeStepFormDisplay below recolors and reselects every header anyway, so
                // the final look of each header comes from there.
                InitializeUnselectedStepDisplay(_ctrlBulletinStepDisplay);

                control.IsSelected = true;

                InitializeStepFormDisplay((ProjectBulletinStepEnum)control.Tag);

                // InitializeStepFormDisplay already set this when the Tag matched; assigning it
                // again keeps it on the clicked header.
                _ctrlBulletinStepDisplay = control;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("由菜单按钮切换窗体异常，", ex);
            }

        }

        private void InitializeSelectedStepDisplay(CtrlBulletinStepDisplay control)
        {
            control.IsSelected = true;
            control._fontColor = Color.Red;
        }

        /// <summary>
        /// Resets a header to unselected with a fixed gray font (RGB 85, 85, 85).
        /// </summary>
        private void InitializeUnselectedStepDisplay(CtrlBulletinStepDisplay control)
        {
            control.IsSelected = false;
            control._fontColor = Color.FromArgb(85, 85, 85);
        }

        /// <summary>
        /// 招标条件保存
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSave1_Click_Event(object sender, MouseEventArgs e)
        {
            // Nothing happens unless both IsValid and Save return true. Saving this step is what
            // enables the other headers after Load has disabled them for a missing invitation id.
            if (_ctrlCondition.IsValid())
            {
                if (_ctrlCondition.Save())
                {
                    InitializeStepFormDisplay(ProjectBulletinStepEnum.ProjectOverview);
                    InitializeStepControlEnabled(true);
                }
            }
        }
        /// <summary>
        /// 上一步（招标条件）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnPrevious2_Click_Event(object sender, MouseEventArgs e)
        {
            // Goes back without saving. The ProjectOverview editor stays cached, so it keeps its
            // state for the next visit.
            InitializeStepFormDisplay(ProjectBulletinStepEnum.Condition);
        }



        /// <summary>
        /// 项目概况保存
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSave2_Click_Event(object sender, MouseEventArgs e)
        {
            // Uses the same validate-then-save gate; on success the wizard moves to BiddingFile.
            if (_ctrlBiddingNoticeOverview.IsValid())
            {
                if (_ctrlBiddingNoticeOverview.Save())
                {
                    InitializeStepFormDisplay(ProjectBulletinStepEnum.BiddingFile);
                }
            }
        }
        /// <summary>
        /// 上一步（项目概况）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnPrevious3_Click_Event(object sender, MouseEventArgs e)
        {
            // Returns to the cached ProjectOverview editor without saving the current one.
            InitializeStepFormDisplay(ProjectBulletinStepEnum.ProjectOverview);
        }


        /// <summary>
        /// 资格预审文件的获取保存
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSave3_Click_Event(object sender, MouseEventArgs e)
        {
            if (_ctrlObtainingFiles.IsValid())
            {
                if (_ctrlObtainingFiles.Save())
                {
                    // Moves on to Requirement only after this editor both validates and saves.
                    InitializeStepFormDisplay(ProjectBulletinStepEnum.Requirement);
                }
            }
        }
        /// <summary>
        /// 上一步（资格预审文件的获取）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnPrevious4_Click_Event(object sender, MouseEventArgs e)
        {
            InitializeStepFormDisplay(ProjectBulletinStepEnum.BiddingFile);
            // Also re-enables the step headers. btnPrevious5 and btnPrevious6 do the same; the
            // other Previous buttons do not.
            InitializeStepControlEnabled(true);
        }


        /// <summary>
        /// 申请人资格要求保存
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSave4_Click_Event(object sender, MouseEventArgs e)
        {
            // Only Save's result decides here, with no IsValid call first. On true the wizard
            // moves to Submission and enables all headers.
            if (_ctrlQualiReqMain.Save())
            {
                InitializeStepFormDisplay(ProjectBulletinStepEnum.Submission);
                InitializeStepControlEnabled(true);
            }
        }
        /// <summary>
        /// 上一步（申请人资格要求）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnPrevious5_Click_Event(object sender, MouseEventArgs e)
        {
            // Back to Requirement, which reuses its cached editor, and headers are enabled again.
            InitializeStepFormDisplay(ProjectBulletinStepEnum.Requirement);
            InitializeStepControlEnabled(true);
        }

        /// <summary>
        /// 资格预审申请文件的递交
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSave5_Click_Event(object sender, MouseEventArgs e)
        {
            // As with btnSave4 and btnSave6, Save's result alone decides whether the wizard
            // advances to OpeningTime.
            if (_tenderFileSubmit.Save())
            {
                InitializeStepFormDisplay(ProjectBulletinStepEnum.OpeningTime);
                InitializeStepControlEnabled(true);
            }
        }


        /// <summary>
        /// 上一步（资格预审申请文件的递交）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnPrevious6_Click_Event(object sender, MouseEventArgs e)
        {
            // Back to Submission, with headers enabled again.
            InitializeStepFormDisplay(ProjectBulletinStepEnum.Submission);
            InitializeStepControlEnabled(true);
        }

        /// <summary>
        /// 资格预审开标时间及地点保存
        /// </summary>
        /// <param name="sender"></param> 
        /// <param name="e"></param>
        private void btnSave6_Click_Event(object sender, MouseEventArgs e)
        {
            // Saves the instance created on the latest visit to OpeningTime; on success moves to
            // Other.
            if (_ctrlOpenTimeAndPlace_Pretrial.Save())
            {
                InitializeStepFormDisplay(ProjectBulletinStepEnum.Other);
                InitializeStepControlEnabled(true);
            }
        }

        /// <summary>
        /// 上一步（资格预审开标时间及地点）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnPrevious7_Click_Event(object sender, MouseEventArgs e)
        {
            // Returning here builds a new OpeningTime editor rather than showing the previous one.
            InitializeStepFormDisplay(ProjectBulletinStepEnum.OpeningTime);

        }

        /// <summary>
        /// 其他保存
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSave7_Click_Event(object sender, MouseEventArgs e)
        {
            // Validates and saves before moving on to MonitorDep.
            if (_ctrlOther.IsValid())
            {
                if (_ctrlOther.Save())
                {
                    InitializeStepFormDisplay(ProjectBulletinStepEnum.MonitorDep);
                }
            }
        }
        /// <summary>
        /// 上一步（其他）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnPrevious8_Click_Event(object sender, MouseEventArgs e)
        {
            InitializeStepFormDisplay(ProjectBulletinStepEnum.Other);
        }

        /// <summary>
        /// 监督部门管理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSave8_Click_Event(object sender, MouseEventArgs e)
        {
            // On success moves to InvitationList, whose editor reloads its data on arrival.
            if (_ctrlMonitorDepartment.IsValid())
            {
                if (_ctrlMonitorDepartment.Save())
                {
                    InitializeStepFormDisplay(ProjectBulletinStepEnum.InvitationList);
                }
            }
        }

        /// <summary>
        /// 邀请名单上一步（监督部门）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnInvitationLetterPrevious_Click_Event(object sender, MouseEventArgs e)
        {
            // Back to MonitorDep without saving the invitation list.
            InitializeStepFormDisplay(ProjectBulletinStepEnum.MonitorDep);
        }

        /// <summary>
        /// 邀请名单下一步
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnInvitationLetterNext_Click_Event(object sender, MouseEventArgs e)
        {
            // Uses the same gate as the other steps; on success the wizard moves to ContactInfo.
            if (_ctrlInvitationList.IsValid())
            {
                if (_ctrlInvitationList.Save())
                {
                    InitializeStepFormDisplay(ProjectBulletinStepEnum.ContactInfo);
                }
            }
        }

        /// <summary>
        /// 联系方式界面-上一步跳转到（邀请名单界面）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnPrevious9_Click_Event(object sender, MouseEventArgs e)
        {
            // Back to InvitationList, which triggers another RefreshData on that editor.
            InitializeStepFormDisplay(ProjectBulletinStepEnum.InvitationList); 
        }


        /// <summary>
        /// 联系方式保存
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSave9_Click_Event(object sender, MouseEventArgs e)
        {
            // On success shows the Bulletin step, which creates the submission editor on first use
            // and refreshes it.
            if (_ctrlContactInfo.IsValid())
            {
                if (_ctrlContactInfo.Save())
                {
                    InitializeStepFormDisplay(ProjectBulletinStepEnum.Bulletin);
                }
            }
        }

        /// <summary>
        /// 提交邀请函界面（上一步）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnPrevious10_Click_Event(object sender, MouseEventArgs e)
        { 
           // Back to ContactInfo; the submission editor stays cached along with its event
           // subscription.
           InitializeStepFormDisplay(ProjectBulletinStepEnum.ContactInfo);      
        }

        /// <summary>
        /// 签章保存
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSignature_Click_Event(object sender, MouseEventArgs e)
        {
            // Cleared first, so if AddSignature throws, the field is left empty rather than
            // holding an earlier "Y" or "N". The button sits on pnlTail11, so the submission
            // editor already exists when this runs.
            _AddSignatureResult = string.Empty;
            _AddSignatureResult = _ctrlBulletinSubmission.AddSignature() ? "Y" : "N";
        }

        /// <summary>
        /// 提交
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSubmit_Click_Event(object sender, MouseEventArgs e)
        {
            // Submission is handled entirely by the submission editor; the wizard neither changes
            // step nor resets anything afterwards.
            _ctrlBulletinSubmission.SubmitTenderBulletin();
        }
    }
}
