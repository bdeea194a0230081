/*
 * Runs a ten-step wizard for editing a tender bulletin inside a WinForms user control. Clicks on
 * the row of step displays and on each step's Save or Previous button all lead to
 * InitializeStepFormDisplay. That method highlights the matching step display, shows only that
 * step's button bar and embeds that step's editor in pnlContent. Step editors are created on first
 * visit and kept in fields, except the opening-time editor, which is rebuilt on every visit, so
 * each save handler works on the editor instance last shown. A Save button advances only when the
 * editor's checks return true, while Previous goes back without saving.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Comm.Library;
using WELRITEC.ProjectManage.Common;
using WELRITEC.ProjectManage.UserControls;
using WELRITEC.ProjectManageService;
using WELRITEC.Res;
using WELRITEC.ShowDoc;

namespace WELRITEC.ProjectManage.Views.ProjectManage.Tendering.Bulletin
{
    public partial class CtrlBulletinDetails : UserControl
    {
        /// <summary>
        /// The step display currently marked selected. InitializeStepControlDisplay(step) records
        /// it, and DisplayStepForm unselects it before switching to a new step.
        /// </summary>
        CtrlBulletinStepDisplay _ctrlBulletinStepDisplay;
        /// <summary>
        /// These step editors stay null until InitializeStepFormDisplay first shows their step.
        /// Each Save handler dereferences its editor, relying on that step's button bar becoming
        /// visible only after the step has been shown.
        /// </summary>
        CtrlBiddingNoticeConditions _ctrlBiddingNoticeConditions;
        CtrlBiddingNoticeOverview _ctrlBiddingNoticeOverview;
        CtrlObtainingFiles _ctrlObtainingFiles;
        CtrlQualiReqMain _ctrlQualiReqMain;
        CtrlOpenTimeAndPlace _ctrlOpenTimeAndPlace;
        TenderFileSubmit _tenderFileSubmit;
        CtrlOther _ctrlOther;
        CtrlMonitorDepartment _ctrlMonitorDepartment;
        CtrlContactInfo _ctrlContactInfo;
        /// <summary>
        /// Forwarded to the submission editor's OnRefreshBulletinMainForm when the Bulletin step is
        /// first shown. It must be assigned before then, because the subscription binds to the
        /// delegate held at that moment and a later reassignment of this field is not seen.
        /// </summary>
        public EventHandler OnRefreshBulletinMainForm;
        CtrlBulletinSubmission _ctrlBulletinSubmission;
        /// <summary>
        /// Holds "Y" or "N" from the last signature attempt; it stays empty until the signature
        /// button has been clicked.
        /// </summary>
        string _AddSignatureResult = string.Empty;

        public CtrlBulletinDetails()
        {
            InitializeComponent();

            // Overrides the designer's button colours for all twenty step buttons, including
            // signature and submit.
            foreach (var item in GetStepButtonControls())
                item.BackColor = Constants.Const_Color_Blue;

            // Must run before InitializeStepFormDisplay. The designer leaves string tags such as
            // "01" on the step displays, and InitializeStepControlDisplay(step) unboxes every Tag
            // to ProjectBulletinStepEnum, which throws InvalidCastException on a string.
            InitializeStepControlDisplay();
            InitializeStepFormDisplay(ProjectBulletinStepEnum.Condition);
        }

        private void CtrlBulletinDetails_Load(object sender, System.EventArgs e)
        {
            // With no bulletin id, step displays 2 to 10 are disabled, so only the first step can
            // be reached. Step display 1 is not yielded by GetControls and stays enabled. btnSave1
            // re-enables the others after its save succeeds.
            if (string.IsNullOrEmpty(Constants.bulletinId))
                InitializeStepControlEnabled(false);
        }

        /// <summary>
        /// Yields step displays 2 to 10 and leaves out the first, so InitializeStepControlEnabled
        /// never changes the first step's enabled state.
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
        }

        /// <summary>
        /// Yields each Save and Previous button in step order, followed by the signature and submit
        /// buttons.
        /// </summary>
        private IEnumerable<CtrlRoundPanel> GetStepButtonControls()
        {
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

        private void InitializeStepControlEnabled(bool enabled)
        {
            foreach (var item in GetControls())
                item.Enabled = enabled;
        }

        /// <summary>
        /// For every known step this highlights its display, hides all ten tail panels except the
        /// matching one, reuses or creates the step's editor and embeds it in pnlContent. For
        /// example, ProjectOverview shows pnlTail2 with btnPrevious2 and btnSave2. A value with no
        /// case falls to default: the highlighting has already changed, but the panels and content
        /// stay as they were.
        /// </summary>
        private void InitializeStepFormDisplay(ProjectBulletinStepEnum step)
        {
            // Runs the highlight pass first, so _ctrlBulletinStepDisplay follows the new step even
            // when a Save or Previous button calls this method instead of DisplayStepForm.
            InitializeStepControlDisplay(step);
            switch (step)
            {
                case ProjectBulletinStepEnum.Condition:  //招标条件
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

                    if (_ctrlBiddingNoticeConditions == null)
                        _ctrlBiddingNoticeConditions = new CtrlBiddingNoticeConditions();

                    FrmMainControl.Manager.EmbedControl(_ctrlBiddingNoticeConditions,pnlContent);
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

                    if (_ctrlObtainingFiles == null)
                        _ctrlObtainingFiles = new CtrlObtainingFiles();
                    FrmMainControl.Manager.EmbedControl(_ctrlObtainingFiles, pnlContent);
                    // The BiddingFile, Requirement, Submission and Other steps call RefreshData
                    // after embedding on every visit, so their editors reload each time. The
                    // Condition, ProjectOverview, MonitorDep and ContactInfo steps keep whatever
                    // their editors already hold.
                    _ctrlObtainingFiles.RefreshData();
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

                    if (_ctrlQualiReqMain == null)
                        _ctrlQualiReqMain = new CtrlQualiReqMain();
                    FrmMainControl.Manager.EmbedControl(_ctrlQualiReqMain, pnlContent);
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

                    // Has no null check, so a new editor replaces the field on each visit.
                    // btnSave6 therefore validates and saves the latest instance, and input left
                    // on an earlier instance does not carry over.
                    _ctrlOpenTimeAndPlace = new CtrlOpenTimeAndPlace();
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
                    _ctrlOther.RefreshData();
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
                        // The editor is created once with the argument "01" and subscribed once,
                        // so repeat visits to this step add no duplicate handlers.
                        _ctrlBulletinSubmission = new CtrlBulletinSubmission("01");
                        _ctrlBulletinSubmission.OnRefreshBulletinMainForm += OnRefreshBulletinMainForm.Invoke;
                    }
                    // Unlike the other refreshing steps, this one calls RefreshData before the
                    // editor is embedded.
                    _ctrlBulletinSubmission.RefreshData();
                    FrmMainControl.Manager.EmbedControl(_ctrlBulletinSubmission, pnlContent);
                    break;
                default:
                    break;
            }
        }

        private void InitializeStepControlDisplay(ProjectBulletinStepEnum step)
        {
            // Casts every child of the container to CtrlBulletinStepDisplay, so adding any other
            // control to the container would throw here. For example, passing step Other matches
            // only ctrlBulletinStepDisplay7, whose tag was set to Other; the other nine are reset
            // to the general colour.
            foreach (var item in pnlStepControlContainer.Controls)
                if ((ProjectBulletinStepEnum)((CtrlBulletinStepDisplay)item).Tag == step)
                {
                    ((CtrlBulletinStepDisplay)item)._fontColor = Constants.Const_BackColor_StepSelected;
                    ((CtrlBulletinStepDisplay)item).IsSelected = true;
                    _ctrlBulletinStepDisplay = (CtrlBulletinStepDisplay)item;
                }
                else
                {
                    ((CtrlBulletinStepDisplay)item)._fontColor = Constants.Const_ForeColor_General;
                    ((CtrlBulletinStepDisplay)item).IsSelected = false;
                }
        }

        /// <summary>
        /// Wires each step display's click to DisplayStepForm and replaces the designer's string
        /// tags with enum values. Each call subscribes again, so calling this twice would run
        /// DisplayStepForm twice per click.
        /// </summary>
        private void InitializeStepControlDisplay()
        {
            foreach (var item in pnlStepControlContainer.Controls)
                ((CtrlBulletinStepDisplay)item).DisplayStepFormEvent += DisplayStepForm;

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
        /// Handles a click on a step display. It clears the previous selection, marks the sender,
        /// then lets InitializeStepFormDisplay reapply the full highlighting and swap the editor.
        /// Any exception, including a sender that is not a step display, is logged and not
        /// rethrown. The button handlers below have no such catch.
        /// </summary>
        private void DisplayStepForm(object sender, MouseEventArgs e)
        {
            try
            {
                CtrlBulletinStepDisplay _new_BulletinStepDisplay = sender as CtrlBulletinStepDisplay;
                InitializeUnselectedStepDisplay(_ctrlBulletinStepDisplay);
                _new_BulletinStepDisplay.IsSelected = true;
                InitializeStepFormDisplay((ProjectBulletinStepEnum)_new_BulletinStepDisplay.Tag);
                _ctrlBulletinStepDisplay = _new_BulletinStepDisplay;
            }
            catch (System.Exception ex)
            {
                LogHelper.WriteLog("由菜单按钮切换窗体异常，", ex);
            }
        }

        /// <summary>
        /// Sets the same pair of values as the selected branch of
        /// InitializeStepControlDisplay(step).
        /// </summary>
        private void InitializeSelectedStepDisplay(CtrlBulletinStepDisplay control)
        {
            control.IsSelected = true;
            control._fontColor = Constants.Const_BackColor_StepSelected;
        }

        /// <summary>
        /// Sets the same pair of values as the unselected branch of
        /// InitializeStepControlDisplay(step). DisplayStepForm uses it to clear the old step before
        /// the full pass.
        /// </summary>
        private void InitializeUnselectedStepDisplay(CtrlBulletinStepDisplay control)
        {
            control.IsSelected = false;
            control._fontColor = Constants.Const_ForeColor_General;
        }

        /// <summary>
        /// The step 1 save. When both IsValid and Save return true, it moves to ProjectOverview and
        /// enables step displays 2 to 10, undoing the Load-time disable for a new bulletin. If
        /// either returns false, the wizard stays on step 1.
        /// </summary>
        private void btnSave1_Click_Event(object sender, MouseEventArgs e)
        {
            if (_ctrlBiddingNoticeConditions.IsValid())
            {
                if (_ctrlBiddingNoticeConditions.Save())
                {
                    InitializeStepFormDisplay(ProjectBulletinStepEnum.ProjectOverview);
                    InitializeStepControlEnabled(true);
                }
            }
        }

        /// <summary>
        /// Each Previous handler goes back one step without validating or saving. The cached
        /// editors keep their state, except the opening-time editor, which is rebuilt on every
        /// visit.
        /// </summary>
        private void btnPrevious2_Click_Event(object sender, MouseEventArgs e)
        {
            InitializeStepFormDisplay(ProjectBulletinStepEnum.Condition);
        }

        private void btnSave2_Click_Event(object sender, MouseEventArgs e)
        {
            if (_ctrlBiddingNoticeOverview.IsValid())
            {
                if (_ctrlBiddingNoticeOverview.Save())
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
            InitializeStepFormDisplay(ProjectBulletinStepEnum.BiddingFile);
        }

        /// <summary>
        /// The requirements step calls Save without a separate IsValid check before advancing to
        /// Submission.
        /// </summary>
        private void btnSave4_Click_Event(object sender, MouseEventArgs e)
        {
            if (_ctrlQualiReqMain.Save())
            {
                InitializeStepFormDisplay(ProjectBulletinStepEnum.Submission);
            }
        }

        private void btnPrevious5_Click_Event(object sender, MouseEventArgs e)
        {
            InitializeStepFormDisplay(ProjectBulletinStepEnum.Requirement);
        }

        private void btnSave5_Click_Event(object sender, MouseEventArgs e)
        {
            if (_tenderFileSubmit.IsValid())
            {
                if (_tenderFileSubmit.Save())
                {
                    InitializeStepFormDisplay(ProjectBulletinStepEnum.OpeningTime);
                }
            }
        }

        private void btnPrevious6_Click_Event(object sender, MouseEventArgs e)
        {
            InitializeStepFormDisplay(ProjectBulletinStepEnum.Submission);
        }

        /// <summary>
        /// Works on the opening-time editor created at the most recent visit to that step.
        /// </summary>
        private void btnSave6_Click_Event(object sender, MouseEventArgs e)
        {
            if (_ctrlOpenTimeAndPlace.IsValid())
            {
                if (_ctrlOpenTimeAndPlace.Save())
                {
                    InitializeStepFormDisplay(ProjectBulletinStepEnum.Other);
                }
            }
        }

        private void btnPrevious7_Click_Event(object sender, MouseEventArgs e)
        {
            InitializeStepFormDisplay(ProjectBulletinStepEnum.OpeningTime);
        }

        private void btnSave7_Click_Event(object sender, MouseEventArgs e)
        {
            if (_ctrlOther.IsValid())
            {
                if (_ctrlOther.Save())
                {
                    InitializeStepFormDisplay(ProjectBulletinStepEnum.MonitorDep);
                }
            }
        }

        private void btnPrevious8_Click_Event(object sender, MouseEventArgs e)
        {
            InitializeStepFormDisplay(ProjectBulletinStepEnum.Other);
        }

        private void btnSave8_Click_Event(object sender, MouseEventArgs e)
        {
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

        /// <summary>
        /// The last data step advances to Bulletin, which creates the submission editor on its
        /// first visit.
        /// </summary>
        private void btnSave9_Click_Event(object sender, MouseEventArgs e)
        {
            if (_ctrlContactInfo.IsValid())
            {
                if (_ctrlContactInfo.Save())
                {
                    InitializeStepFormDisplay(ProjectBulletinStepEnum.Bulletin);
                }
            }
        }

        private void btnPrevious10_Click_Event(object sender, MouseEventArgs e)
        {
            InitializeStepFormDisplay(ProjectBulletinStepEnum.ContactInfo);
        }

        private void btnSignature_Click_Event(object sender, MouseEventArgs e)
        {
            // Clears the field before the call, so if AddSignature throws, the field is left empty
            // and does not keep the previous result. The designer starts this button hidden.
            this._AddSignatureResult = string.Empty;
            this._AddSignatureResult = _ctrlBulletinSubmission.AddSignature() ? "Y" : "N";
        }
        /// <summary>
        /// The result of SubmitTenderBulletin is not checked here, and this control does no further
        /// navigation after submitting.
        /// </summary>
        private void btnSubmit_Click_Event(object sender, MouseEventArgs e)
        {
            _ctrlBulletinSubmission.SubmitTenderBulletin();
        }
    }
}
