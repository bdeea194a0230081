/*
 * Runs a seven-step wizard that takes a tender project from type selection through basic info,
 * organizations, material list, bid sections and attachments to a preview that is submitted. Each
 * step's control is created the first time it is opened, kept in a field and embedded into
 * pnlContent, while exactly one footer panel (pnlTail1 to pnlTail7) is shown with that step's
 * buttons. The seven header controls in pnlStepControlContainer are repainted for the current
 * step, and a header becomes clickable only once it has a Tag and DisplayStepForm is subscribed to
 * it. The static Constants.tenderId chooses the mode: empty starts a new project at the type step,
 * while a non-empty id starts at basic info with headers two to seven clickable. Saving a step and
 * then opening the next happens in the footer click handlers, except step two, which moves on only
 * when its control raises _finishPrjBaseInfoEvent.
 */
using WELRITEC.BaseLibrary;
using WELRITEC.JsonHelper;
using WELRITEC.ProjectManage.Common;
using WELRITEC.ProjectManage.UserControls;
using System;
using System.Windows.Forms;
using System.Drawing;
using WELRITEC.ProjectManage.Properties;
using Comm.Controls.VCL;
using Comm.Library;
using System.Collections;
using System.Collections.Generic;
using WELRITEC.Res;
using WELRITEC.BaseLibrary.Common;

namespace WELRITEC.ProjectManage.Views.MasterForm
{
    public partial class FrmMaster : Form
    {
        //第一步：项目类型选择
        FrmCtrlSelProjectType _frmCtrlSelProjectType;

        //第二步 ：项目信息表单
        FrmCtrlSelProjectInfos _frmCtrlSelProjectInfos;

        //第三步：机构信息
        CtrlOrganizationInfo _ctrlOrganizationInfo;

        //第四步：标的清单（项目集合）
        CtrlMaterial _ctrlMaterial;

        //第五步：标段（包）（标段集合）
        CtrlPackage _ctrlPackage;

        //第六步：附件上传
        CtrlUploadAttachments _ctrlUploadAttachments;

        //第七步：预览
        CtrlPreviewProjectDetails _ctrlPreviewProjectDetails;

        /// <summary>
        /// 待审核的项目相关信息
        /// </summary>
        ProjectApproveInfos _projectApproveInfos = new ProjectApproveInfos();

        /// <summary>
        /// Starts a new project: the shared tender id is cleared, so every later step runs in
        /// new-project mode and the type step opens first.
        /// </summary>
        public FrmMaster()
        {
            // Must run first, because GetButtonParts and every step method below read the controls
            // that InitializeComponent creates; before it those fields are null.
            InitializeComponent();

            // Gives all thirteen footer buttons the shared blue from Constants, replacing the
            // BackColor set in the designer.
            foreach (CtrlRoundPanel item in GetButtonParts())
            {
                item.BackColor = Constants.Const_Color_Blue;
            }

            // Constants.tenderId is read through the type, so it is shared rather than held per
            // form; it has to be set before the two step methods below, which both branch on it.
            Constants.tenderId = string.Empty;
            Constants.EditPath = WELRITEC.BaseLibrary.Application.GetApplicationResTempPath();
            // Opens the type step, showing pnlTail1 and painting header one as current;
            // InitializeStepControlProperty then makes only header one clickable, because the
            // tender id is empty.
            InitializeStepFromDisplay(ProjectApprovalStepEnum.Type);

            InitializeStepControlProperty();
        }


        /// <summary>
        /// Opens the wizard for an existing tender when tenderId is non-empty; a null or empty id
        /// behaves exactly like the parameterless constructor.
        /// </summary>
        public FrmMaster(string tenderId)
        {
            InitializeComponent();
            foreach (CtrlRoundPanel item in GetButtonParts())
            {
                item.BackColor = Constants.Const_Color_Blue;
            }
            // Stored before the calls below, since both InitializeStepFromDisplay and
            // InitializeStepControlProperty read Constants.tenderId rather than this parameter.
            Constants.tenderId = tenderId;
            Constants.EditPath = WELRITEC.BaseLibrary.Application.GetApplicationResTempPath();
            // Editing skips the type step: BasicInfo is opened directly, and in that mode its
            // RefreshData is given an empty classification name instead of the one chosen on step
            // one.
            if (string.IsNullOrEmpty(tenderId))
            {
                InitializeStepFromDisplay(ProjectApprovalStepEnum.Type);
            }
            else
            {
                InitializeStepFromDisplay(ProjectApprovalStepEnum.BasicInfo);
            }

            InitializeStepControlProperty();
        }

        /// <summary>
        /// Lists the thirteen round-panel buttons spread across the seven footer panels; the
        /// iterator is lazy, so it returns the field values as they are when enumerated, after
        /// InitializeComponent has run.
        /// </summary>
        IEnumerable<CtrlRoundPanel> GetButtonParts()
        {
            yield return btnNextStep1;
            yield return btnPrevious2;
            yield return btnNextStep2;
            yield return btnPrevious3;
            yield return btnNextStep3;
            yield return btnPrevious4;
            yield return btnComplete;
            yield return btnPrevious5;
            yield return btnPreview5;
            yield return btnEdit;
            yield return btnSubmit;
            yield return ctrlRoundPanel1;
            yield return ctrlRoundPanel2;
        }

        /// <summary>
        /// Decides which headers respond to clicks at start-up by giving each one its step enum as
        /// Tag and subscribing DisplayStepForm, which reads that Tag to know which step to open.
        /// </summary>
        private void InitializeStepControlProperty()
        {

            // Header one is always tagged and subscribed first, so in new-project mode it is the
            // only clickable header until btnNextStep1 and FinishPrjBaseInfoEvent enable the
            // others.
            ctrlStepDisplay1.Tag = ProjectApprovalStepEnum.Type;
            ctrlStepDisplay1.DisplayStageFormEvent += DisplayStepForm;
            if (!string.IsNullOrEmpty(Constants.tenderId))
            {
                // In edit mode the type step must not be reopened, so the handler just added is
                // removed again, leaving header one not clickable.
                ctrlStepDisplay1.DisplayStageFormEvent -= DisplayStepForm;

                // Each of headers two to seven gets its Tag before its handler; DisplayStepForm
                // casts Tag to ProjectApprovalStepEnum, so a subscribed header with no Tag would
                // make that cast fail.
                ctrlStepDisplay2.Tag = ProjectApprovalStepEnum.BasicInfo;
                ctrlStepDisplay2.DisplayStageFormEvent += DisplayStepForm;

                ctrlStepDisplay3.Tag = ProjectApprovalStepEnum.OrganizationInfo;
                ctrlStepDisplay3.DisplayStageFormEvent += DisplayStepForm;

                ctrlStepDisplay4.Tag = ProjectApprovalStepEnum.Material;
                ctrlStepDisplay4.DisplayStageFormEvent += DisplayStepForm;

                ctrlStepDisplay5.Tag = ProjectApprovalStepEnum.BidSection;
                ctrlStepDisplay5.DisplayStageFormEvent += DisplayStepForm;

                ctrlStepDisplay6.Tag = ProjectApprovalStepEnum.Attachment;
                ctrlStepDisplay6.DisplayStageFormEvent += DisplayStepForm;

                ctrlStepDisplay7.Tag = ProjectApprovalStepEnum.Preview;
                ctrlStepDisplay7.DisplayStageFormEvent += DisplayStepForm;
            }
        }



        /// <summary>
        /// 显示指定阶段的窗体
        /// </summary>
        private void InitializeStepFromDisplay(ProjectApprovalStepEnum step)
        {
            try
            {
                // Every case follows the same pattern: create the step control if its field is
                // still null, reload its data where the case does so, embed it in pnlContent, and
                // make only that step's footer panel visible.
                switch (step)
                {
                    case ProjectApprovalStepEnum.Type:
                        //创建窗体
                        if (_frmCtrlSelProjectType == null)
                        {
                            // Created once and then reused, so whatever the user entered is still
                            // there when they come back through the previous-step buttons or a
                            // header.
                            _frmCtrlSelProjectType = new FrmCtrlSelProjectType();
                        }

                        // FrmMainControl.Manager.EmbedControl is given the step control and
                        // pnlContent as host; every case embeds into the same panel.
                        FrmMainControl.Manager.EmbedControl(_frmCtrlSelProjectType, pnlContent);
                        // Exactly one footer is visible per step; pnlTail3 belongs to the
                        // organization step and pnlTail4 to the material step, so the footer
                        // numbers do not follow the step order.
                        pnlTail1.Visible = true;
                        pnlTail2.Visible = false;
                        pnlTail3.Visible = false;
                        pnlTail4.Visible = false;
                        pnlTail5.Visible = false;
                        pnlTail6.Visible = false;
                        pnlTail7.Visible = false;
                        break;
                    //基本信息
                    case ProjectApprovalStepEnum.BasicInfo:
                        // An empty tender id means a new project, which depends on the type picked
                        // on step one; in edit mode the else branch refreshes with an empty string
                        // instead.
                        if (string.IsNullOrEmpty(Constants.tenderId))
                        {
                            // In new-project mode the type control already exists, because both
                            // constructors open the type step before this case can run; only its
                            // chosen classification name is checked here.
                            if (string.IsNullOrEmpty(_frmCtrlSelProjectType._projectClassficationName))
                            {
                                FrmMessage.Show("请先选择项目类型");
                                // The early return skips InitializeStepControlDisplay as well, so
                                // the headers, the footer and pnlContent stay on the type step.
                                return;
                            }
                            if (_frmCtrlSelProjectInfos == null)
                            {
                                _frmCtrlSelProjectInfos = new FrmCtrlSelProjectInfos();
                            }
                            // The basic-info form is reloaded on every visit with the currently
                            // chosen classification name, so choosing another type and coming back
                            // passes the new name.
                            _frmCtrlSelProjectInfos.RefreshData(_frmCtrlSelProjectType._projectClassficationName);
                        }
                        else
                        {
                            if (_frmCtrlSelProjectInfos == null)
                            {
                                _frmCtrlSelProjectInfos = new FrmCtrlSelProjectInfos();
                            }
                            _frmCtrlSelProjectInfos.RefreshData(string.Empty);
                        }
                        // Removing before adding keeps exactly one FinishPrjBaseInfoEvent
                        // subscription however often this step is opened; that handler is what
                        // moves the wizard on to the organization step.
                        _frmCtrlSelProjectInfos._finishPrjBaseInfoEvent -= FinishPrjBaseInfoEvent;
                        _frmCtrlSelProjectInfos._finishPrjBaseInfoEvent += FinishPrjBaseInfoEvent;
                        FrmMainControl.Manager.EmbedControl(_frmCtrlSelProjectInfos, pnlContent);
                        pnlTail1.Visible = false;
                        pnlTail2.Visible = true;
                        pnlTail3.Visible = false;
                        pnlTail4.Visible = false;
                        pnlTail5.Visible = false;
                        pnlTail6.Visible = false;
                        pnlTail7.Visible = false;
                        break;
                    case ProjectApprovalStepEnum.OrganizationInfo:
                        if (_ctrlOrganizationInfo == null)
                        {
                            _ctrlOrganizationInfo = new CtrlOrganizationInfo();
                        }
                        // The organization control is reloaded on every visit and before it is
                        // embedded; the material case below follows the same order.
                        _ctrlOrganizationInfo.RefreshData();
                        FrmMainControl.Manager.EmbedControl(_ctrlOrganizationInfo, pnlContent);
                        pnlTail1.Visible = false;
                        pnlTail2.Visible = false;
                        pnlTail3.Visible = true;
                        pnlTail4.Visible = false;
                        pnlTail5.Visible = false;
                        pnlTail6.Visible = false;
                        pnlTail7.Visible = false;
                        break;
                    case ProjectApprovalStepEnum.Material:
                        if (_ctrlMaterial == null)
                        {
                            _ctrlMaterial = new CtrlMaterial();
                        }
                        _ctrlMaterial.RefreshData();
                        FrmMainControl.Manager.EmbedControl(_ctrlMaterial, pnlContent);
                        pnlTail1.Visible = false;
                        pnlTail2.Visible = false;
                        pnlTail3.Visible = false;
                        pnlTail4.Visible = true;
                        pnlTail5.Visible = false;
                        pnlTail6.Visible = false;
                        pnlTail7.Visible = false;
                        break;
                    case ProjectApprovalStepEnum.BidSection:
                        if (_ctrlPackage == null)
                        {
                            _ctrlPackage = new CtrlPackage();
                        }
                        // Unlike the organization and material cases, the package control is
                        // embedded first and refreshed afterwards.
                        FrmMainControl.Manager.EmbedControl(_ctrlPackage, pnlContent);
                        _ctrlPackage.RefreshData();
                        pnlTail1.Visible = false;
                        pnlTail2.Visible = false;
                        pnlTail3.Visible = false;
                        pnlTail4.Visible = false;
                        pnlTail5.Visible = true;
                        pnlTail6.Visible = false;
                        pnlTail7.Visible = false;
                        break;
                    // The attachment step calls no refresh here, so the control keeps its state
                    // from the earlier visit.
                    case ProjectApprovalStepEnum.Attachment:
                        if (_ctrlUploadAttachments == null)
                        {
                            _ctrlUploadAttachments = new CtrlUploadAttachments();
                        }
                        FrmMainControl.Manager.EmbedControl(_ctrlUploadAttachments, pnlContent);
                        pnlTail1.Visible = false;
                        pnlTail2.Visible = false;
                        pnlTail3.Visible = false;
                        pnlTail4.Visible = false;
                        pnlTail5.Visible = false;
                        pnlTail6.Visible = true;
                        pnlTail7.Visible = false;
                        break;
                    case ProjectApprovalStepEnum.Preview:
                        if (_ctrlPreviewProjectDetails == null)
                        {
                            _ctrlPreviewProjectDetails = new CtrlPreviewProjectDetails();
                            // Subscribed only in the creation branch, so OnSubmissionFinished is
                            // attached once however many times the preview is reopened.
                            _ctrlPreviewProjectDetails.OnSubmissionFinished += OnSubmissionFinished;
                        }
                        FrmMainControl.Manager.EmbedControl(_ctrlPreviewProjectDetails, pnlContent);
                        pnlTail1.Visible = false;
                        pnlTail2.Visible = false;
                        pnlTail3.Visible = false;
                        pnlTail4.Visible = false;
                        pnlTail5.Visible = false;
                        pnlTail6.Visible = false;
                        pnlTail7.Visible = true;

                        //提交成功后   pnlTail7 会隐藏起来
                        break;
                    // Any other enum value changes no panel, and the header call below does not
                    // repaint for it either.
                    default:
                        break;
                }
                // Runs only after a case has finished without returning early or throwing, so the
                // headers always match the step that was just embedded.
                InitializeStepControlDisplay(step);
            }
            catch (Exception ex)
            {
                // Any exception from creating, refreshing or embedding a step is logged and
                // swallowed; the footer and header changes that come after the failing statement
                // are not applied, so the screen can be left partly switched.
                LogHelper.WriteLog("打开阶段窗体异常，", ex);
            }

        }



        /// <summary>
        /// 设置阶段显示 布
        /// </summary>
        /// <param name="step">进入第几步</param>
        private void InitializeStepControlDisplay(ProjectApprovalStepEnum step)
        {

            // Each case repaints all seven headers from scratch, so the outcome depends only on
            // the target step and not on the previous one. The current header gets the
            // StepSelected back color, white text and its Step_UnSelected icon; the others get
            // white backs, StepSelected text and Step_Selected icons. The horn of the header right
            // after the current one is Horn_Blue and all other horns are Horn_White. For example,
            // Material makes header four current and turns header five's horn blue.
            switch (step)
            {
                // Header one's horn is never set in any case, so it keeps the designer's
                // _hornVisible false.
                case ProjectApprovalStepEnum.Type:
                    ctrlStepDisplay1._backColor = Constants.Const_BackColor_StepSelected;
                    ctrlStepDisplay1._fontColor = Color.White;
                    ctrlStepDisplay1._stepIconImage = Resources.Step_UnSelected_1;

                    ctrlStepDisplay2._backColor = Color.White;
                    ctrlStepDisplay2._fontColor = Constants.Const_BackColor_StepSelected;
                    ctrlStepDisplay2._stepIconImage = Resources.Step_Selected_2;
                    ctrlStepDisplay2._hornVisible = true;
                    ctrlStepDisplay2._HornIconImage = Resources.Horn_Blue;

                    ctrlStepDisplay3._backColor = Color.White;
                    ctrlStepDisplay3._fontColor =Constants.Const_BackColor_StepSelected;
                    ctrlStepDisplay3._stepIconImage = Resources.Step_Selected_3;
                    ctrlStepDisplay3._hornVisible = true;
                    ctrlStepDisplay3._HornIconImage = Resources.Horn_White;
;
                    ctrlStepDisplay4._backColor = Color.White;
                    ctrlStepDisplay4._fontColor = Constants.Const_BackColor_StepSelected;
                    ctrlStepDisplay4._stepIconImage = Resources.Step_Selected_4;
                    ctrlStepDisplay4._hornVisible = true;
                    ctrlStepDisplay4._HornIconImage = Resources.Horn_White; ;

                    ctrlStepDisplay5._backColor = Color.White;
                    ctrlStepDisplay5._fontColor = Constants.Const_BackColor_StepSelected;
                    ctrlStepDisplay5._stepIconImage = Resources.Step_Selected_5;
                    ctrlStepDisplay5._hornVisible = true;
                    ctrlStepDisplay5._HornIconImage = Resources.Horn_White; ;

                    ctrlStepDisplay6._backColor = Color.White;
                    ctrlStepDisplay6._fontColor = Constants.Const_BackColor_StepSelected;
                    ctrlStepDisplay6._stepIconImage = Resources.Step_Selected_6;
                    ctrlStepDisplay6._hornVisible = true;
                    ctrlStepDisplay6._HornIconImage = Resources.Horn_White; ;

                    ctrlStepDisplay7._backColor = Color.White;
                    ctrlStepDisplay7._fontColor = Constants.Const_BackColor_StepSelected;
                    ctrlStepDisplay7._stepIconImage = Resources.Step_Selected_7;
                    ctrlStepDisplay7._hornVisible = true;
                    // The preview case is the only one that sets no blue horn, because there is no
                    // header after step seven.
                    ctrlStepDisplay7._HornIconImage = Resources.Horn_White;
                    break;
                //基本信息
                case ProjectApprovalStepEnum.BasicInfo:
                    ctrlStepDisplay1._backColor =Color.White;
                    ctrlStepDisplay1._fontColor = Constants.Const_BackColor_StepSelected;
                    ctrlStepDisplay1._stepIconImage = Resources.Step_Selected_1;

                    ctrlStepDisplay2._backColor = Constants.Const_BackColor_StepSelected;
                    ctrlStepDisplay2._fontColor = Color.White;
                    ctrlStepDisplay2._stepIconImage = Resources.Step_UnSelected_2;
                    ctrlStepDisplay2._hornVisible = true;
                    ctrlStepDisplay2._HornIconImage = Resources.Horn_White;

                    ctrlStepDisplay3._backColor = Color.White;
                    ctrlStepDisplay3._fontColor = Constants.Const_BackColor_StepSelected;
                    ctrlStepDisplay3._stepIconImage = Resources.Step_Selected_3;
                    ctrlStepDisplay3._hornVisible = true;
                    ctrlStepDisplay3._HornIconImage = Resources.Horn_Blue;

                    ctrlStepDisplay4._backColor = Color.White;
                    ctrlStepDisplay4._fontColor = Constants.Const_BackColor_StepSelected;
                    ctrlStepDisplay4._stepIconImage = Resources.Step_Selected_4;
                    ctrlStepDisplay4._hornVisible = true;
                    ctrlStepDisplay4._HornIconImage = Resources.Horn_White; ;

                    ctrlStepDisplay5._backColor = Color.White;
                    ctrlStepDisplay5._fontColor = Constants.Const_BackColor_StepSelected;
                    ctrlStepDisplay5._stepIconImage = Resources.Step_Selected_5;
                    ctrlStepDisplay5._hornVisible = true;
                    ctrlStepDisplay5._HornIconImage = Resources.Horn_White; ;

                    ctrlStepDisplay6._backColor = Color.White;
                    ctrlStepDisplay6._fontColor = Constants.Const_BackColor_StepSelected;
                    ctrlStepDisplay6._stepIconImage = Resources.Step_Selected_6;
                    ctrlStepDisplay6._hornVisible = true;
                    ctrlStepDisplay6._HornIconImage = Resources.Horn_White; ;

                    ctrlStepDisplay7._backColor = Color.White;
                    ctrlStepDisplay7._fontColor = Constants.Const_BackColor_StepSelected;
                    ctrlStepDisplay7._stepIconImage = Resources.Step_Selected_7;
                    ctrlStepDisplay7._hornVisible = true;
                    ctrlStepDisplay7._HornIconImage = Resources.Horn_White;
                    break;
                case ProjectApprovalStepEnum.OrganizationInfo:
                    ctrlStepDisplay1._backColor = Color.White;
                    ctrlStepDisplay1._fontColor = Constants.Const_BackColor_StepSelected;
                    ctrlStepDisplay1._stepIconImage = Resources.Step_Selected_1;

                    ctrlStepDisplay2._backColor = Color.White;
                    ctrlStepDisplay2._fontColor = Constants.Const_BackColor_StepSelected;
                    ctrlStepDisplay2._stepIconImage = Resources.Step_Selected_2;
                    ctrlStepDisplay2._hornVisible = true;
                    ctrlStepDisplay2._HornIconImage = Resources.Horn_White;

                    ctrlStepDisplay3._backColor = Constants.Const_BackColor_StepSelected;
                    ctrlStepDisplay3._fontColor = Color.White;
                    ctrlStepDisplay3._stepIconImage = Resources.Step_UnSelected_3;
                    ctrlStepDisplay3._hornVisible = true;
                    ctrlStepDisplay3._HornIconImage = Resources.Horn_White;


                    ctrlStepDisplay4._backColor = Color.White;
                    ctrlStepDisplay4._fontColor = Constants.Const_BackColor_StepSelected;
                    ctrlStepDisplay4._stepIconImage = Resources.Step_Selected_4;
                    ctrlStepDisplay4._hornVisible = true;
                    ctrlStepDisplay4._HornIconImage = Resources.Horn_Blue; ;

                    ctrlStepDisplay5._backColor = Color.White;
                    ctrlStepDisplay5._fontColor = Constants.Const_BackColor_StepSelected;
                    ctrlStepDisplay5._stepIconImage = Resources.Step_Selected_5;
                    ctrlStepDisplay5._hornVisible = true;
                    ctrlStepDisplay5._HornIconImage = Resources.Horn_White; ;

                    ctrlStepDisplay6._backColor = Color.White;
                    ctrlStepDisplay6._fontColor = Constants.Const_BackColor_StepSelected;
                    ctrlStepDisplay6._stepIconImage = Resources.Step_Selected_6;
                    ctrlStepDisplay6._hornVisible = true;
                    ctrlStepDisplay6._HornIconImage = Resources.Horn_White;

                    ctrlStepDisplay7._backColor = Color.White;
                    ctrlStepDisplay7._fontColor = Constants.Const_BackColor_StepSelected;
                    ctrlStepDisplay7._stepIconImage = Resources.Step_Selected_7;
                    ctrlStepDisplay7._hornVisible = true;
                    ctrlStepDisplay7._HornIconImage = Resources.Horn_White;
                    break;
                case ProjectApprovalStepEnum.Material:
                    ctrlStepDisplay1._backColor = Color.White;
                    ctrlStepDisplay1._fontColor = Constants.Const_BackColor_StepSelected;
                    ctrlStepDisplay1._stepIconImage = Resources.Step_Selected_1;

                    ctrlStepDisplay2._backColor = Color.White;
                    ctrlStepDisplay2._fontColor = Constants.Const_BackColor_StepSelected;
                    ctrlStepDisplay2._stepIconImage = Resources.Step_Selected_2;
                    ctrlStepDisplay2._hornVisible = true;
                    ctrlStepDisplay2._HornIconImage = Resources.Horn_White;

                    ctrlStepDisplay3._backColor = Color.White;
                    ctrlStepDisplay3._fontColor = Constants.Const_BackColor_StepSelected;
                    ctrlStepDisplay3._stepIconImage = Resources.Step_Selected_3;
                    ctrlStepDisplay3._hornVisible = true;
                    ctrlStepDisplay3._HornIconImage = Resources.Horn_White;

                    ctrlStepDisplay4._backColor = Constants.Const_BackColor_StepSelected;
                    ctrlStepDisplay4._fontColor = Color.White;
                    ctrlStepDisplay4._stepIconImage = Resources.Step_UnSelected_4;
                    ctrlStepDisplay4._hornVisible = true;
                    ctrlStepDisplay4._HornIconImage = Resources.Horn_White;

                    ctrlStepDisplay5._backColor = Color.White;
                    ctrlStepDisplay5._fontColor = Constants.Const_BackColor_StepSelected;
                    ctrlStepDisplay5._stepIconImage = Resources.Step_Selected_5;
                    ctrlStepDisplay5._hornVisible = true;
                    ctrlStepDisplay5._HornIconImage = Resources.Horn_Blue;

                    ctrlStepDisplay6._backColor = Color.White;
                    ctrlStepDisplay6._fontColor = Constants.Const_BackColor_StepSelected;
                    ctrlStepDisplay6._stepIconImage = Resources.Step_Selected_6;
                    ctrlStepDisplay6._hornVisible = true;
                    ctrlStepDisplay6._HornIconImage = Resources.Horn_White; ;

                    ctrlStepDisplay7._backColor = Color.White;
                    ctrlStepDisplay7._fontColor = Constants.Const_BackColor_StepSelected;
                    ctrlStepDisplay7._stepIconImage = Resources.Step_Selected_7;
                    ctrlStepDisplay7._hornVisible = true;
                    ctrlStepDisplay7._HornIconImage = Resources.Horn_White;
                    break;
                case ProjectApprovalStepEnum.BidSection:
                    ctrlStepDisplay1._backColor = Color.White;
                    ctrlStepDisplay1._fontColor = Constants.Const_BackColor_StepSelected;
                    ctrlStepDisplay1._stepIconImage = Resources.Step_Selected_1;

                    ctrlStepDisplay2._backColor = Color.White;
                    ctrlStepDisplay2._fontColor = Constants.Const_BackColor_StepSelected;
                    ctrlStepDisplay2._stepIconImage = Resources.Step_Selected_2;
                    ctrlStepDisplay2._hornVisible = true;
                    ctrlStepDisplay2._HornIconImage = Resources.Horn_White;

                    ctrlStepDisplay3._backColor = Color.White;
                    ctrlStepDisplay3._fontColor = Constants.Const_BackColor_StepSelected;
                    ctrlStepDisplay3._stepIconImage = Resources.Step_Selected_3;
                    ctrlStepDisplay3._hornVisible = true;
                    ctrlStepDisplay3._HornIconImage = Resources.Horn_White;

                    ctrlStepDisplay4._backColor = Color.White;
                    ctrlStepDisplay4._fontColor = Constants.Const_BackColor_StepSelected;
                    ctrlStepDisplay4._stepIconImage = Resources.Step_Selected_4;
                    ctrlStepDisplay4._hornVisible = true;
                    ctrlStepDisplay4._HornIconImage = Resources.Horn_White;

                    ctrlStepDisplay5._backColor = Constants.Const_BackColor_StepSelected;
                    ctrlStepDisplay5._fontColor = Color.White;
                    ctrlStepDisplay5._stepIconImage = Resources.Step_UnSelected_5;
                    ctrlStepDisplay5._hornVisible = true;
                    ctrlStepDisplay5._HornIconImage = Resources.Horn_White;

                    ctrlStepDisplay6._backColor = Color.White;
                    ctrlStepDisplay6._fontColor = Constants.Const_BackColor_StepSelected;
                    ctrlStepDisplay6._stepIconImage = Resources.Step_Selected_6;
                    ctrlStepDisplay6._hornVisible = true;
                    ctrlStepDisplay6._HornIconImage = Resources.Horn_Blue;

                    ctrlStepDisplay7._backColor = Color.White;
                    ctrlStepDisplay7._fontColor = Constants.Const_BackColor_StepSelected;
                    ctrlStepDisplay7._stepIconImage = Resources.Step_Selected_7;
                    ctrlStepDisplay7._hornVisible = true;
                    ctrlStepDisplay7._HornIconImage = Resources.Horn_White;
                    break;
                case ProjectApprovalStepEnum.Attachment:
                    ctrlStepDisplay1._backColor = Color.White;
                    ctrlStepDisplay1._fontColor = Constants.Const_BackColor_StepSelected;
                    ctrlStepDisplay1._stepIconImage = Resources.Step_Selected_1;

                    ctrlStepDisplay2._backColor = Color.White;
                    ctrlStepDisplay2._fontColor = Constants.Const_BackColor_StepSelected;
                    ctrlStepDisplay2._stepIconImage = Resources.Step_Selected_2;
                    ctrlStepDisplay2._hornVisible = true;
                    ctrlStepDisplay2._HornIconImage = Resources.Horn_White;


                    ctrlStepDisplay3._backColor = Color.White;
                    ctrlStepDisplay3._fontColor = Constants.Const_BackColor_StepSelected;
                    ctrlStepDisplay3._stepIconImage = Resources.Step_Selected_3;
                    ctrlStepDisplay3._hornVisible = true;
                    ctrlStepDisplay3._HornIconImage = Resources.Horn_White;
                    ctrlStepDisplay3._HornIconImage = Resources.Horn_White;

                    ctrlStepDisplay4._backColor = Color.White;
                    ctrlStepDisplay4._fontColor = Constants.Const_BackColor_StepSelected;
                    ctrlStepDisplay4._stepIconImage = Resources.Step_Selected_4;
                    ctrlStepDisplay4._hornVisible = true;
                    ctrlStepDisplay4._HornIconImage = Resources.Horn_White; ;

                    ctrlStepDisplay5._backColor = Color.White;
                    ctrlStepDisplay5._fontColor = Constants.Const_BackColor_StepSelected;
                    ctrlStepDisplay5._stepIconImage = Resources.Step_Selected_5;
                    ctrlStepDisplay5._hornVisible = true;
                    ctrlStepDisplay5._HornIconImage = Resources.Horn_White; ;

                    ctrlStepDisplay6._backColor = Constants.Const_BackColor_StepSelected;
                    ctrlStepDisplay6._fontColor = Color.White;
                    ctrlStepDisplay6._stepIconImage = Resources.Step_UnSelected_6;
                    ctrlStepDisplay6._hornVisible = true;
                    ctrlStepDisplay6._HornIconImage = Resources.Horn_White;

                    ctrlStepDisplay7._backColor = Color.White;
                    ctrlStepDisplay7._fontColor = Constants.Const_BackColor_StepSelected;
                    ctrlStepDisplay7._stepIconImage = Resources.Step_Selected_7;
                    ctrlStepDisplay7._hornVisible = true;
                    ctrlStepDisplay7._HornIconImage = Resources.Horn_Blue;
                    break;
                case ProjectApprovalStepEnum.Preview:
                    ctrlStepDisplay1._backColor = Color.White;
                    ctrlStepDisplay1._fontColor = Constants.Const_BackColor_StepSelected;
                    ctrlStepDisplay1._stepIconImage = Resources.Step_Selected_1;

                    ctrlStepDisplay2._backColor = Color.White;
                    ctrlStepDisplay2._fontColor = Constants.Const_BackColor_StepSelected;
                    ctrlStepDisplay2._stepIconImage = Resources.Step_Selected_2;
                    ctrlStepDisplay2._hornVisible = true;
                    ctrlStepDisplay2._HornIconImage = Resources.Horn_White;

                    ctrlStepDisplay3._backColor = Color.White;
                    ctrlStepDisplay3._fontColor = Constants.Const_BackColor_StepSelected;
                    ctrlStepDisplay3._stepIconImage = Resources.Step_Selected_3;
                    ctrlStepDisplay3._hornVisible = true;
                    ctrlStepDisplay3._HornIconImage = Resources.Horn_White;

                    ctrlStepDisplay4._backColor = Color.White;
                    ctrlStepDisplay4._fontColor = Constants.Const_BackColor_StepSelected;
                    ctrlStepDisplay4._stepIconImage = Resources.Step_Selected_4;
                    ctrlStepDisplay4._hornVisible = true;
                    ctrlStepDisplay4._HornIconImage = Resources.Horn_White; ;

                    ctrlStepDisplay5._backColor = Color.White;
                    ctrlStepDisplay5._fontColor = Constants.Const_BackColor_StepSelected;
                    ctrlStepDisplay5._stepIconImage = Resources.Step_Selected_5;
                    ctrlStepDisplay5._hornVisible = true;
                    ctrlStepDisplay5._HornIconImage = Resources.Horn_White; ;

                    ctrlStepDisplay6._backColor = Color.White;
                    ctrlStepDisplay6._fontColor = Constants.Const_BackColor_StepSelected;
                    ctrlStepDisplay6._stepIconImage = Resources.Step_Selected_6;
                    ctrlStepDisplay6._hornVisible = true;
                    ctrlStepDisplay6._HornIconImage = Resources.Horn_White; ;

                    ctrlStepDisplay7._backColor = Constants.Const_BackColor_StepSelected;
                    ctrlStepDisplay7._fontColor = Color.White;
                    ctrlStepDisplay7._stepIconImage = Resources.Step_UnSelected_7;
                    ctrlStepDisplay7._hornVisible = true;
                    ctrlStepDisplay7._HornIconImage = Resources.Horn_White;
                    break;
            }
        }

        #region  项目阶段响应事件
        private void DisplayStepForm(object sender, MouseEventArgs e)
        {
            // Only header controls are wired to this handler, and each one is given its Tag before
            // it is subscribed.
            CtrlStepDisplay step = sender as CtrlStepDisplay;
            // The Tag holds the step enum assigned by InitializeStepControlProperty,
            // btnNextStep1_Click_Event or FinishPrjBaseInfoEvent; the same step method then opens
            // it, so a header click and a footer button give the same result.
            ProjectApprovalStepEnum stepEnum = (ProjectApprovalStepEnum)step.Tag;
            InitializeStepFromDisplay(stepEnum);
        }


        /// <summary>
        /// 下一步1 （选择项目类型）
        /// </summary>
        /// <param name="e"></param>
        private void btnNextStep1_Click_Event(object sender, MouseEventArgs e)
        {
            // Leaving the type step enables header two, so the user can later jump back to basic
            // info from the header row.
            ctrlStepDisplay2.Tag = ProjectApprovalStepEnum.BasicInfo;
            // Removing before adding stops repeated clicks from stacking handlers, which would
            // otherwise run DisplayStepForm several times per header click.
            ctrlStepDisplay2.DisplayStageFormEvent -= DisplayStepForm;
            ctrlStepDisplay2.DisplayStageFormEvent += DisplayStepForm;
            // If no type has been chosen yet, the BasicInfo case shows a message and returns, so
            // the wizard stays on step one, but header two is already clickable from the lines
            // above.
            InitializeStepFromDisplay(ProjectApprovalStepEnum.BasicInfo);
        }

        /// <summary>
        ///  上一步2 （基础信息---选择项目类型）
        /// </summary>
        private void btnPrevious2_Click_Event(object sender, MouseEventArgs e)
        {
            InitializeStepFromDisplay(ProjectApprovalStepEnum.Type);
        }

        /// <summary>
        /// 下一步2 （基础信息---输入招标项目基础信息）
        /// </summary>
        /// <param name="e"></param>
        private void btnNextStep2_Click_Event(object sender, MouseEventArgs e)
        {
            // Validate fills faileItems by reference with the names of the missing fields; the
            // step is only saved when validation passes.
            if (_frmCtrlSelProjectInfos != null)
            {
                string faileItems = string.Empty;
                if (!_frmCtrlSelProjectInfos.Validate(ref faileItems))
                {
                    // A failed validation always stops here, but a message is shown only when
                    // faileItems is non-empty; otherwise the user sees nothing.
                    if (!string.IsNullOrEmpty(faileItems))
                    {
                        FrmMessage.Show("请填写" + faileItems);
                    }
                    return;
                }
            }
            // Saving does not change the step itself: the move to the organization step happens in
            // FinishPrjBaseInfoEvent, when the basic-info control raises _finishPrjBaseInfoEvent.
            _frmCtrlSelProjectInfos.SaveBaseTenderProjectInfo();

        }
        /// <summary>
        /// Raised by the basic-info control after it saves. It opens step three, and headers three
        /// to seven become clickable only at this point, so in new-project mode the user cannot
        /// jump ahead before the basic info has been saved.
        /// </summary>
        private void FinishPrjBaseInfoEvent(object sender, EventArgs e)
        {
            InitializeStepFromDisplay(ProjectApprovalStepEnum.OrganizationInfo);

            // The same remove-then-add pattern keeps exactly one handler per header, both in edit
            // mode, where InitializeStepControlProperty has already subscribed them, and when
            // basic info is saved more than once.
            ctrlStepDisplay3.Tag = ProjectApprovalStepEnum.OrganizationInfo;
            ctrlStepDisplay3.DisplayStageFormEvent -= DisplayStepForm;
            ctrlStepDisplay3.DisplayStageFormEvent += DisplayStepForm;

            ctrlStepDisplay4.Tag = ProjectApprovalStepEnum.Material;
            ctrlStepDisplay4.DisplayStageFormEvent -= DisplayStepForm;
            ctrlStepDisplay4.DisplayStageFormEvent += DisplayStepForm;

            ctrlStepDisplay5.Tag = ProjectApprovalStepEnum.BidSection;
            ctrlStepDisplay5.DisplayStageFormEvent -= DisplayStepForm;
            ctrlStepDisplay5.DisplayStageFormEvent += DisplayStepForm;

            ctrlStepDisplay6.Tag = ProjectApprovalStepEnum.Attachment;
            ctrlStepDisplay6.DisplayStageFormEvent -= DisplayStepForm;
            ctrlStepDisplay6.DisplayStageFormEvent += DisplayStepForm;

            ctrlStepDisplay7.Tag = ProjectApprovalStepEnum.Preview;
            ctrlStepDisplay7.DisplayStageFormEvent -= DisplayStepForm;
            ctrlStepDisplay7.DisplayStageFormEvent += DisplayStepForm;
        }

        /// <summary>
        /// 上一步3 （机构信息---进入基础信息）
        /// </summary>
        /// <param name="e"></param>
        private void ctrlRoundPanel1_Click_Event(object sender, MouseEventArgs e)
        {
            InitializeStepFromDisplay(ProjectApprovalStepEnum.BasicInfo);
        }

        /// <summary>
        /// 下一步3 （机构信息---进入物供内容）
        /// </summary>
        /// <param name="e"></param>
        private void ctrlRoundPanel2_Click_Event(object sender, MouseEventArgs e)
        {
            // The material step opens only if IsValid succeeds; otherwise nothing changes here,
            // and any message comes from the organization control.
            if (_ctrlOrganizationInfo.IsValid())
            {
                _ctrlOrganizationInfo.SaveTenderProjectDepartInfo();
                InitializeStepFromDisplay(ProjectApprovalStepEnum.Material);
            }
        }

        /// <summary>
        /// 上一步4 （进入机构信息）
        /// </summary>
        /// <param name="e"></param>
        private void btnPrevious3_Click_Event(object sender, MouseEventArgs e)
        {
            InitializeStepFromDisplay(ProjectApprovalStepEnum.OrganizationInfo);
        }

        /// <summary>
        /// 下一步4  (物供内容---暂存进入标段信息)
        /// </summary>
        /// <param name="e"></param>
        private void btnNextStep3_Click_Event(object sender, MouseEventArgs e)
        {
            // Same rule as step three: the material list is saved and the bid-section step opened
            // only when IsValid returns true.
            if (_ctrlMaterial.IsValid())
            {
                _ctrlMaterial.SaveTenderMaterielInfo();
                InitializeStepFromDisplay(ProjectApprovalStepEnum.BidSection);
            }
        }

        /// <summary>
        ///  上一步5 （进入物供内容）
        /// </summary>
        /// <param name="e"></param>
        private void btnPrevious4_Click_Event(object sender, MouseEventArgs e)
        {
            InitializeStepFromDisplay(ProjectApprovalStepEnum.Material);
        }

        /// <summary>
        ///  下一步5 （暂存，进入附件上传）
        /// </summary>
        /// <param name="e"></param>
        private void btnComplete_Click_Event(object sender, MouseEventArgs e)
        {
            // No validity check is made on this step: the package info is saved and the attachment
            // step opens straight away.
            _ctrlPackage.SavePackageInfo();
            InitializeStepFromDisplay(ProjectApprovalStepEnum.Attachment);
        }

        /// <summary>
        /// 上一步6 （进入标段列表）
        /// </summary>
        /// <param name="e"></param>
        private void btnPrevious5_Click_Event(object sender, MouseEventArgs e)
        {
            InitializeStepFromDisplay(ProjectApprovalStepEnum.BidSection);
        }

        /// <summary>
        /// 下一步6 （预览按钮 第七步）
        /// </summary>
        /// <param name="e"></param>
        private void btnPreview5_Click_Event(object sender, MouseEventArgs e)
        {
            // Nothing is saved here, and the attachment step has no save of its own in this
            // handler; the preview control is just embedded and pnlTail7 shown.
            InitializeStepFromDisplay(ProjectApprovalStepEnum.Preview);
        }
        /// <summary>
        /// 编辑    返回第二步基础信息
        /// </summary>
        /// <param name="e"></param>
        private void btnEdit_Click_Event(object sender, MouseEventArgs e)
        {
            // Goes back to basic info; the preview control stays in its field, and its
            // OnSubmissionFinished subscription remains.
            InitializeStepFromDisplay(ProjectApprovalStepEnum.BasicInfo);
        }

        /// <summary>
        /// 提交
        /// </summary>
        /// <param name="e"></param>
        private void btnSubmit_Click_Event(object sender, MouseEventArgs e)
        {

            // Asks the user to confirm with an OK/Cancel box; only OK submits, and any other
            // result returns without any change.
            DialogResult result = FrmMessage.Show("确定要提交？", FrmMessageType.OKAndCancel);
            if (result == System.Windows.Forms.DialogResult.OK)
            {
                // The outcome is not handled here: a finished submission is reported through the
                // OnSubmissionFinished event that was subscribed when the preview control was
                // created.
                _ctrlPreviewProjectDetails.SubmitTenderProjectInfo();
            }
        }

        private void OnSubmissionFinished(object sender, EventArgs e)
        {
            // Hiding the preview footer removes the edit and submit buttons, so the same project
            // cannot be submitted again from this form.
            pnlTail7.Visible = false;

            // Every header loses its click handler, including any that was never subscribed, which
            // leaves the finished wizard on the preview with no way to navigate. The cast in the
            // foreach assumes that every child of the container is a CtrlStepDisplay, which holds
            // for the seven headers InitializeComponent adds.
            foreach (CtrlStepDisplay item in pnlStepControlContainer.Controls)
            {
                item.DisplayStageFormEvent -= DisplayStepForm;
            }
        }
        #endregion

        /// <summary>
        /// 根据窗体变化 调整分布宽度
        /// </summary>
        private void FrmMaster_SizeChanged(object sender, EventArgs e)
        {
            // Uses integer division, so each header gets an equal whole-pixel width and any
            // remainder is left empty at the right. For example, 1085 / 7 = 155 fills the
            // container exactly, while 1000 / 7 = 142 leaves 6 pixels unused.
            int width = pnlStepControlContainer.Width / pnlStepControlContainer.Controls.Count;
            // The headers are docked Left, so setting only their widths lays them out side by side
            // across the container, whose width follows the form through its Left and Right
            // anchors.
            foreach (Control item in pnlStepControlContainer.Controls)
            {
                item.Width = width;
            }
        }
    }
}
