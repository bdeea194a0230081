/*
 * Drives a ten-step wizard for filling in a qualification pre-examination bulletin. It is built
 * from three parts: a row of step controls across the top, one page embedded in pnlContent, and
 * one bottom bar of buttons per step. The constructor recolors the buttons, wires the step bar and
 * tags each step control with its ProjectBulletinStepEnum value, then opens the first step.
 * InitializeStepFormDisplay is the single place where pages are switched; both the step bar
 * (through DisplayStepForm) and the save and previous buttons go through it. Step pages are
 * created on first use and kept in fields, and a save button moves forward only when its page
 * reports a successful save.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using WELRITEC.ProjectManage.Common;
using WELRITEC.ProjectManage.UserControls;
using WELRITEC.ProjectManage.Views.ProjectManage.Tendering.Bulletin;
using Comm.Library;
namespace WELRITEC.ProjectManage.Views.ProjectManage.Tendering.BulletinPre
{
    /// <summary>
    /// 资格预审
    /// </summary>
    public partial class CtrlQualificationExamBulletinDetails : UserControl
    {
        /// <summary>
        /// Step control currently marked as selected. It is set by
        /// InitializeStepControlDisplay(step) and DisplayStepForm, and read by DisplayStepForm to
        /// deselect it before switching; it is non-null once the constructor has opened the first
        /// step.
        /// </summary>
        private CtrlBulletinStepDisplay _ctrlBulletinStepDisplay;
        private CtrlBiddingNoticeConditions _ctrlCondition;//招标条件
        private CtrlBiddingNoticeOverviewPre _ctrlBiddingNoticeOverviewPre;//项目概况
        private CtrlObtainingFiles _ctrlObtainingFiles;//资格预审文件的获取
        private CtrlQualiReqMain _ctrlQualiReqMain;//申请人资格要求
        private CtrlOpenTimeAndPlace_Pretrial _ctrlOpenTimeAndPlace;//资格预审开始时间及地点
        private TenderFileSubmit _tenderFileSubmit;//资格预审申请文件的递交
        private CtrlOther _ctrlOther;//其他
        private CtrlMonitorDepartment _ctrlMonitorDepartment;//监督部门
        private CtrlContactInfo _ctrlContactInfo;//联系方式
        /// <summary>
        /// Page for the last step. It is created with the argument "21" and subscribed to
        /// OnRefreshBulletinMainForm on first creation only; the signature and submit handlers use
        /// it, so it must exist before they fire.
        /// </summary>
        private CtrlBulletinSubmission _ctrlBulletinSubmission;

        /// <summary>
        /// Handler handed on to the submission page when that page is first built. The delegate
        /// value held at that moment is what the page receives, so it should be assigned before the
        /// last step is first opened.
        /// </summary>
        public EventHandler OnRefreshBulletinMainForm;

        public CtrlQualificationExamBulletinDetails()
        {
            InitializeComponent();
            // Gives all twenty save, previous, signature and submit buttons the same color,
            // replacing the background colors set in the designer.
            foreach (var control in GetStepButtonControls())
            {
                control.BackColor = Constants.Const_Color_Blue;
            }
            // Must run before InitializeStepFormDisplay. It replaces the designer's string tags
            // ("01" to "10") with enum values, and InitializeStepControlDisplay(step) casts each
            // Tag to ProjectBulletinStepEnum, which would fail on a string.
            InitializeStepControlDisplay();
            InitializeStepFormDisplay(ProjectBulletinStepEnum.Condition);
        }
        /// <summary>
        /// Outcome of the last signature attempt, "Y" or "N"; it stays empty until the signature
        /// button is pressed.
        /// </summary>
        string _AddSignatureResult = string.Empty;
        /// <summary>
        /// 从UserControl类继承的Dispose方法重写时使用IContainer类型的释放管理。
        /// </summary>
        /// <param name="disposing">true表示托管资源和非托管资源都应被释放，false则只有非托管资源被释放。</param>
        protected override void Dispose(bool disposing)
        {
            // components is the container the designer passes to each CtrlRoundPanel constructor;
            // it is disposed only on the managed path, when disposing is true.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void CtrlQualificationExamBulletinDetails_Load(object sender, EventArgs e)
        {
            // When Constants.bulletinId is null or empty, steps two to ten on the step bar are
            // disabled. btnSave1 enables them again after the first page saves, and step one stays
            // enabled because GetControls leaves it out.
            if (string.IsNullOrEmpty(Constants.bulletinId))
            {
                InitializeStepControlEnabled(false);
            }
        }

        /// <summary>
        /// 获取导航条下步骤控件（第一步除外）
        /// </summary>
        /// <returns></returns>
        private IEnumerable<CtrlBulletinStepDisplay> GetControls()
        {
            // Steps two to ten in bar order. Step one is omitted so that
            // InitializeStepControlEnabled can never disable it.
            yield return ctrlBulletinStepDisplay2;
            yield return ctrlBulletinStepDisplay3;
            yield return ctrlBulletinStepDisplay4;
            yield return ctrlBulletinStepDisplay5;
            yield return ctrlBulletinStepDisplay6;
            yield return ctrlBulletinStepDisplay7;
            yield return ctrlBulletinStepDisplay8;
            yield return ctrlBulletinStepDisplay9;
            yield return ctrlBulletinStepDisplay10;
        }

        private IEnumerable<CtrlRoundPanel> GetStepButtonControls()
        {
            // Buttons follow step order: the save button of one step, then the previous button of
            // the next. The last step adds the signature and submit buttons.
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
            yield return btnSignature;
            yield return btnSubmit;
        }

        /// <summary>
        /// 导航条启用禁用
        /// </summary>
        private void InitializeStepControlEnabled(bool enabled)
        {
            // Touches only steps two to ten. Calling it with true when they are already enabled
            // changes nothing, so the later handlers that repeat the call are harmless.
            foreach (CtrlBulletinStepDisplay control in GetControls())
            {
                control.Enabled = enabled;
            }
        }

        /// <summary>
        /// 根据当前步骤初始化显示的招标文件准备步骤媒介窗体
        /// </summary>
        private void InitializeStepFormDisplay(ProjectBulletinStepEnum step)
        {
            // Runs before the page swap: it marks the matching step control as selected and blue,
            // and records it in _ctrlBulletinStepDisplay.
            InitializeStepControlDisplay(step);
            // Each case shows one bottom bar, pnlTailN for step N, hides the other nine, and
            // embeds that step's page in pnlContent. A step value with no case here changes only
            // the step bar.
            switch (step)
            {
                case ProjectBulletinStepEnum.Condition:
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
                    // The page is built once and kept, so values entered on it survive moving away
                    // and coming back.
                    if (_ctrlCondition == null)
                        _ctrlCondition = new CtrlBiddingNoticeConditions();
                    FrmMainControl.Manager.EmbedControl(_ctrlCondition, pnlContent);
                    break;

                case ProjectBulletinStepEnum.ProjectOverview://续项目概况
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
                    if (_ctrlBiddingNoticeOverviewPre == null)
                    {
                        _ctrlBiddingNoticeOverviewPre = new CtrlBiddingNoticeOverviewPre();
                    }
                    FrmMainControl.Manager.EmbedControl(_ctrlBiddingNoticeOverviewPre, pnlContent);
                    break;
                case ProjectBulletinStepEnum.BiddingFile://续资格预审文件的获取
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
                    if (_ctrlObtainingFiles == null)
                        _ctrlObtainingFiles = new CtrlObtainingFiles();
                    FrmMainControl.Manager.EmbedControl(_ctrlObtainingFiles, pnlContent);
                    // Unlike the first two steps, this page reloads its data on every visit, after
                    // it has been embedded.
                    _ctrlObtainingFiles.RefreshData();
                    break;
                case ProjectBulletinStepEnum.Requirement://续申请人资格要求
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
                    if (_ctrlQualiReqMain == null)
                        _ctrlQualiReqMain = new CtrlQualiReqMain();
                    FrmMainControl.Manager.EmbedControl(_ctrlQualiReqMain, pnlContent);
                    // Reloaded on each visit, in the same order as the previous step.
                    _ctrlQualiReqMain.RefreshData();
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
                    if (_tenderFileSubmit == null)
                        _tenderFileSubmit = new TenderFileSubmit();
                    FrmMainControl.Manager.EmbedControl(_tenderFileSubmit, pnlContent);
                    _tenderFileSubmit.RefreshData();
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
                    // There is no null check here: a new page is built on every visit and replaces
                    // the field, so btnSave6 always saves the instance currently shown.
                    _ctrlOpenTimeAndPlace = new CtrlOpenTimeAndPlace_Pretrial();
                    FrmMainControl.Manager.EmbedControl(_ctrlOpenTimeAndPlace, pnlContent);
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
                    if (_ctrlMonitorDepartment == null)
                        _ctrlMonitorDepartment = new CtrlMonitorDepartment();
                    FrmMainControl.Manager.EmbedControl(_ctrlMonitorDepartment, pnlContent);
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
                    pnlTail9.Visible = true;
                    pnlTail10.Visible = false;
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
                    pnlTail10.Visible = true;
                    if (_ctrlBulletinSubmission == null)
                    {
                        // The subscription happens only inside this null check, so the handler is
                        // attached once no matter how often the step is revisited.
                        _ctrlBulletinSubmission = new CtrlBulletinSubmission("21");
                        _ctrlBulletinSubmission.OnRefreshBulletinMainForm += new EventHandler(this.OnRefreshBulletinMainForm);
                    }
                    // Data is refreshed before embedding here, the reverse of the order used for
                    // the earlier steps that refresh.
                    _ctrlBulletinSubmission.RefreshData();
                    FrmMainControl.Manager.EmbedControl(_ctrlBulletinSubmission, pnlContent);
                    break;
            }
        }

        /// <summary>
        /// 根据当前招标准备步骤初始化步骤控件显示样式
        /// 选中为蓝色，不选中为黑色
        /// </summary>
        /// <param name="step"></param>
        private void InitializeStepControlDisplay(ProjectBulletinStepEnum step)
        {
            // Every child of pnlStepControlContainer is cast to CtrlBulletinStepDisplay and its
            // Tag to the enum, so adding any other kind of control there, or a non-enum Tag,
            // throws. Example: for step Requirement, only ctrlBulletinStepDisplay4 turns blue and
            // selected, and the other nine get the general fore color.
            foreach (CtrlBulletinStepDisplay stepControl in pnlStepControlContainer.Controls)
            {
                if ((ProjectBulletinStepEnum)stepControl.Tag == step)
                {
                    stepControl._fontColor = Constants.Const_Color_Blue;
                    stepControl.IsSelected = true;
                    _ctrlBulletinStepDisplay = stepControl;
                }
                else
                {
                    stepControl._fontColor = Constants.Const_ForeColor_General;
                    stepControl.IsSelected = false;
                }
            }
        }
        private void InitializeStepControlDisplay()
        {
            foreach (CtrlBulletinStepDisplay stepControl in pnlStepControlContainer.Controls)
            {
                // One shared handler serves all ten step controls; DisplayStepForm tells them
                // apart through sender and its Tag.
                stepControl.DisplayStepFormEvent += new MouseEventHandler(DisplayStepForm);
            }
            // These tags map each position on the bar to its step. Page switching depends on this
            // mapping, so bar order and enum values must stay matched.
            ctrlBulletinStepDisplay1.Tag = ProjectBulletinStepEnum.Condition;
            ctrlBulletinStepDisplay2.Tag = ProjectBulletinStepEnum.ProjectOverview;
            ctrlBulletinStepDisplay3.Tag = ProjectBulletinStepEnum.BiddingFile;
            ctrlBulletinStepDisplay4.Tag = ProjectBulletinStepEnum.Requirement;
            ctrlBulletinStepDisplay5.Tag = ProjectBulletinStepEnum.Submission;
            ctrlBulletinStepDisplay6.Tag = ProjectBulletinStepEnum.OpeningTime;
            ctrlBulletinStepDisplay7.Tag = ProjectBulletinStepEnum.Other;
            ctrlBulletinStepDisplay8.Tag = ProjectBulletinStepEnum.MonitorDep;
            ctrlBulletinStepDisplay9.Tag = ProjectBulletinStepEnum.ContactInfo;
            ctrlBulletinStepDisplay10.Tag = ProjectBulletinStepEnum.Bulletin;

        }

        /// <summary>
        /// 跳转至招标文件准备步骤媒介窗体
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DisplayStepForm(object sender, MouseEventArgs e)
        {
            try
            {
                // sender is the clicked step control. The previous one is deselected first; the
                // page switch then recolors the whole bar, so the final colors come from
                // InitializeStepControlDisplay(step).
                CtrlBulletinStepDisplay control = sender as CtrlBulletinStepDisplay;
                InitializeUnselectedStepDisplay(_ctrlBulletinStepDisplay);
                control.IsSelected = true;
                InitializeStepFormDisplay((ProjectBulletinStepEnum)control.Tag);
                _ctrlBulletinStepDisplay = control;
            }
            catch (Exception ex)
            {
                // Any exception during the switch, such as a page constructor throwing, is logged
                // instead of being passed out of the mouse event.
                LogHelper.WriteLog("由菜单按钮切换窗体异常，", ex);
            }
        }
        /// <summary>
        /// 文本颜色以及是否选中处理
        /// </summary>
        /// <param name="control"></param>
        private void InitializeSelectedStepDisplay(CtrlBulletinStepDisplay control)
        {
            control.IsSelected = true;
            control._fontColor = Color.Red;
        }
        private void InitializeUnselectedStepDisplay(CtrlBulletinStepDisplay control)
        {
            // Gray used when a step is deselected from the bar. InitializeStepControlDisplay(step)
            // overwrites it right afterwards with Constants.Const_ForeColor_General.
            control.IsSelected = false;
            control._fontColor = Color.FromArgb(85, 85, 85);
        }

        /// <summary>
        /// 控件按钮暂存，进入下一步
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSave1_Click_Event(object sender, MouseEventArgs e)
        {
            // Validation runs before saving. Only when both succeed does the wizard move to step
            // two and unlock the rest of the step bar, which Load may have disabled.
            if (_ctrlCondition.IsValid())
            {
                if (_ctrlCondition.Save())
                {
                    InitializeStepFormDisplay(ProjectBulletinStepEnum.ProjectOverview);
                    InitializeStepControlEnabled(true);
                }
            }
        }

        private void btnPrevious2_Click_Event(object sender, MouseEventArgs e)
        {
            // Going back does not save; unsaved edits on the page being left remain only in its
            // page object.
            InitializeStepFormDisplay(ProjectBulletinStepEnum.Condition);
        }

        private void btnSave2_Click_Event(object sender, MouseEventArgs e)
        {
            if (_ctrlBiddingNoticeOverviewPre.IsValid())
            {
                if (_ctrlBiddingNoticeOverviewPre.Save())
                {
                    InitializeStepFormDisplay(ProjectBulletinStepEnum.BiddingFile);
                }
            }
        }

        private void btnPrevious3_Click_Event(object sender, MouseEventArgs e)
        {
            InitializeStepFormDisplay(ProjectBulletinStepEnum.ProjectOverview);
        }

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

        private void btnPrevious4_Click_Event(object sender, MouseEventArgs e)
        {
            // Also re-enables the step bar, as several other buttons do; this has an effect only
            // if the bar is still disabled.
            InitializeStepFormDisplay(ProjectBulletinStepEnum.BiddingFile);
            InitializeStepControlEnabled(true);
        }

        private void btnSave4_Click_Event(object sender, MouseEventArgs e)
        {
            // Steps four to seven call Save without a separate IsValid check, so moving on depends
            // only on Save returning true.
            if (_ctrlQualiReqMain.Save())
            {
                InitializeStepFormDisplay(ProjectBulletinStepEnum.Submission);
                InitializeStepControlEnabled(true);
            }
        }

        private void btnPrevious5_Click_Event(object sender, MouseEventArgs e)
        {
            InitializeStepFormDisplay(ProjectBulletinStepEnum.Requirement);
            InitializeStepControlEnabled(true);
        }

        private void btnSave5_Click_Event(object sender, MouseEventArgs e)
        {
            if (_tenderFileSubmit.Save())
            {
                InitializeStepFormDisplay(ProjectBulletinStepEnum.OpeningTime);
                InitializeStepControlEnabled(true);
            }
        }

        private void btnPrevious6_Click_Event(object sender, MouseEventArgs e)
        {
            InitializeStepFormDisplay(ProjectBulletinStepEnum.Submission);
            InitializeStepControlEnabled(true);
        }

        private void btnSave6_Click_Event(object sender, MouseEventArgs e)
        {
            // Saves the page built on the latest visit to step six.
            if (_ctrlOpenTimeAndPlace.Save())
            {
                InitializeStepFormDisplay(ProjectBulletinStepEnum.Other);
                InitializeStepControlEnabled(true);
            }
        }

        private void btnPrevious7_Click_Event(object sender, MouseEventArgs e)
        {
            InitializeStepFormDisplay(ProjectBulletinStepEnum.OpeningTime);
        }

        private void btnSave7_Click_Event(object sender, MouseEventArgs e)
        {
            if (_ctrlOther.Save())
            {
                InitializeStepFormDisplay(ProjectBulletinStepEnum.MonitorDep);
            }
        }

        private void btnPrevious8_Click_Event(object sender, MouseEventArgs e)
        {
            InitializeStepFormDisplay(ProjectBulletinStepEnum.Other);
        }

        private void btnSave8_Click_Event(object sender, MouseEventArgs e)
        {
            // Same validate-then-save order as steps one to three.
            if (_ctrlMonitorDepartment.IsValid())
            {
                if (_ctrlMonitorDepartment.Save())
                {
                    InitializeStepFormDisplay(ProjectBulletinStepEnum.ContactInfo);
                }
            }
        }

        private void btnPrevious9_Click_Event(object sender, MouseEventArgs e)
        {
            InitializeStepFormDisplay(ProjectBulletinStepEnum.MonitorDep);
        }

        private void btnSave9_Click_Event(object sender, MouseEventArgs e)
        {
            if (_ctrlContactInfo.IsValid())
            {
                if (_ctrlContactInfo.Save())
                {
                    // Opening the last step creates the submission page that the signature and
                    // submit buttons rely on.
                    InitializeStepFormDisplay(ProjectBulletinStepEnum.Bulletin);
                }
            }
        }

        private void btnPrevious10_Click_Event(object sender, MouseEventArgs e)
        {
            // Returning from the last step keeps the submission page and its subscription;
            // reopening that step only refreshes its data.
            InitializeStepFormDisplay(ProjectBulletinStepEnum.ContactInfo);
        }

        private void btnSignature_Click_Event(object sender, MouseEventArgs e)
        {
            _AddSignatureResult = string.Empty;
            // Stores the boolean result of AddSignature as "Y" or "N". The button starts hidden in
            // the designer, so it fires only after something makes it visible.
            _AddSignatureResult = _ctrlBulletinSubmission.AddSignature() ? "Y" : "N";
        }

        private void btnSubmit_Click_Event(object sender, MouseEventArgs e)
        {
            // Submission goes through the page built when the last step was opened; this button
            // sits on pnlTail10, which is shown only on that step.
            _ctrlBulletinSubmission.SubmitTenderBulletin();
        }
    }
}
