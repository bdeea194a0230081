/*
 * Runs a step-by-step wizard that builds, signs and uploads one notice of three kinds: a candidate
 * bulletin, a bidding result or a change notice. The private _state field selects the step;
 * btnNext_Click advances it, btnForward_Click moves it back, and the label Paint handlers redraw
 * the header from it. Each step's sub-form lives in an embedded panel and is checked through a
 * LoadingModel event before the wizard leaves that step. The notice objects are held in
 * GlobalVariable.Manager and the file, PDF and signing flags in Consts, so these statics are
 * shared with the sub-forms. Submit and temporary save both write the notice to XML, zip it into a
 * GUID-named .egg file and upload it on the loader thread, then marshal every UI change back
 * through Invoke.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Comm.Controls.VCL;
using Comm.Library;
using Comm.Library.XML;
using WELRITEC.BaseLibrary;
using WELRITEC.CountryPublicBiddingInfo.Common.Enums;
using WELRITEC.CountryPublicBiddingInfo.Common.Global;
using WELRITEC.PublicBiddingInfoService.Model;
using WELRITEC.QRCodeService.Model;
using WELRITEC.FrmMessageBox;

namespace WELRITEC.CountryPublicBiddingInfo.Views.Bulletins
{
    /// <summary>
    /// Each step's sub-form is kept in a field once built, so stepping back shows the same instance
    /// with the data already entered. RefreshEmbedForm makes only one of the four body panels
    /// visible and fills the body with it.
    /// </summary>
    public class FrmCreateCandidateBulletinProcess : Form
    {
        /// <summary>
        /// 离开页面前加载数据
        /// </summary>
        public delegate bool LoadingModelEventHandler(object sender, EventArgs e);

        /// <summary>
        /// 加载数据
        /// </summary>
        public event LoadingModelEventHandler BasicInfoFormLoadingModel;

        /// <summary>
        /// 加载数据
        /// </summary>
        public event LoadingModelEventHandler CandidateFromLoadingModel;

        public event LoadingModelEventHandler AddPackFormLoadingModel;
        /// <summary>
        /// 加载数据
        /// </summary>
        public event LoadingModelEventHandler BulletPubishFormLoadingModel;

        /// <summary>
        /// 加载数据
        /// </summary>
        public event LoadingModelEventHandler PDFEditFormLoadingModel;

        /// <summary>
        /// 刷新表单数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="type"></param>
        /// <param name="updateNodes"></param>
        public delegate void RefreshForm(object sender, string type, List<string> updateNodes);
        /// <summary>
        /// Raised only from RefreshEmbedSubForm, which passes refresh requests from the embedded
        /// sub-forms up to whoever hosts this wizard.
        /// </summary>
        public event RefreshForm RefreshFormInPanel;

        /// <summary>
        /// 回调
        /// </summary>
        public delegate void RefreshFromEvent();

        /// <summary>
        /// 提交项目后刷新界面委托
        /// </summary>
        public event RefreshFromEvent CreateSuccess;

        public event EventHandler UpdateUserInfolHanddle;


        String _bulletinType;
        /// <summary>
        /// For change notices, Project selects FrmCreatePublishAlterBulletinInfoByProject; any
        /// other value selects FrmCreatePublishAlterBulletinInfo. The step-one constructor of that
        /// form also receives this value when the notice is new.
        /// </summary>
        public AlterNoticeType _alterNoticeType { get; set; }
        public NoticeType _currentNoticeType { get; set; }
        /// <summary>
        /// When false, or when Consts.ClientIsRead is set, the first form is built from the notice
        /// already held in GlobalVariable.Manager and the header shows the detail labels instead of
        /// the fill-in labels.
        /// </summary>
        public bool _isNew { get; set; }

        /// <summary>
        /// The current wizard step. Each Next or Back branch sets it and then calls
        /// panelExHeader.Refresh(), so the five label Paint handlers compare against the new value
        /// and highlight the matching step.
        /// </summary>
        private BulletinPubishState _state;
        // Header images are read once and reused on every paint.
        private readonly Image _imgArrow1 = Properties.Resources.箭头1;
        private readonly Image _imgArrow2 = Properties.Resources.箭头2;
        private readonly Image _imgStep1 = Properties.Resources.步骤1;
        private readonly Image _imgStep1_1 = Properties.Resources.步骤1_1;
        private readonly Image _imgStep2 = Properties.Resources.步骤2;
        private readonly Image _imgStep2_2 = Properties.Resources.步骤2_2;
        private readonly Image _imgStep3 = Properties.Resources.步骤3;
        private readonly Image _imgStep3_3 = Properties.Resources.步骤3_3;
        private readonly Image _imgStep4 = Properties.Resources.步骤4;
        private readonly Image _imgStep4_4 = Properties.Resources.步骤4_4;
        private readonly Image _imgStep5 = Properties.Resources.步骤5;
        private readonly Image _imgStep5_5 = Properties.Resources.步骤5_5;
        private bool _isLeavePdfPage = false;
        string _fileType;
        private bool _isQRSignature = true;

        /// <summary>
        /// Only the first move from step one to step two builds the package form with _isNew. Later
        /// moves build a fresh package form from the step-one form's IsChangedTender, so a package
        /// form built earlier is replaced, not reused.
        /// </summary>
        private bool _isFirstEnter = true;

        /// <summary>
        /// The caption of btnSave is also its mode. btnSave_Click compares btnSave.Text against
        /// these two constants, so any caption assigned to btnSave must be exactly one of them or a
        /// click does nothing.
        /// </summary>
        private const string SaveAs = "另存为";
        private const string Storage = "暂存";
        FrmAddAttachment _frmAddAttachment;
        FrmCreateBiddingBulletin _frmCreateNewBulletinInfo;
        /// <summary>
        /// The basic-information form of the step and the package forms of the next step. Only
        /// those for the current notice type are created; the others stay null for the life of the
        /// wizard.
        /// </summary>
        FrmCreateCandidateBulletin _frmCreateCandidateBulletin;
        FrmCreateCandidateForPackage _frmCreateCandidateForPackage;
        FrmCreateResultForPackage _frmCreateResultForPackage;
        FrmCreateBiddingResult _frmCreateBiddingResult;
        FrmCreatePublishAlterBulletinInfo _frmCreatePublishAlterBulletinInfo;
        public FrmCreatePublishAlterBulletinInfoByProject _frmCreatePublishAlterBulletinInfoByProject { get; set; }
        FrmUploadBulletinAttachment _frmUploadBulletinAttachment;
        /// <summary>
        /// Built on the first entry to the PDF step and reused after that. It also raises the
        /// signing-mode and QR-signature events that change the captions and enabled state of the
        /// bottom buttons.
        /// </summary>
        FrmShowPDF _frmShowPDF;


        
        /// <summary>
        /// Runs save and submit work off the UI thread. The Pool set on each LoaderObject selects
        /// the work: First submits, Second stores temporarily. AsyncLoadData performs the dispatch.
        /// </summary>
        Comm.Library.Asynchronous.AsynchLoader _asynchLoader;

        /// <summary>
        /// Only sets up state. The sub-forms are built later, in the Load handler, from the
        /// noticeType, alterNoticeType and isNew values stored here.
        /// </summary>
        public FrmCreateCandidateBulletinProcess(NoticeType noticeType, AlterNoticeType alterNoticeType = AlterNoticeType.BiddingBulletin, bool isNew = true)
        {
            InitializeComponent();
            if (isNew)
            {
                FrmMainControl.Manager.ResetGlobalVariable(false);
                // A change notice keeps the current tender project in the global state; the other
                // two kinds clear it. All three notice objects are cleared, so a new wizard never
                // starts from a notice left behind by an earlier one.
                if (noticeType != NoticeType.ChangeNoticeInfo)
                {
                    GlobalVariable.Manager.CurrentCountryTenderProject = null;
                }

                GlobalVariable.Manager.CurrentCountryWinCandidateNoticeInfo = null;
                GlobalVariable.Manager.CountryWinBidNoticeInfo = null;
                GlobalVariable.Manager.CurrentCountryChangeNoticeInfo = null;
            }
            _currentNoticeType = noticeType;
            _alterNoticeType = alterNoticeType;
            _asynchLoader = new Comm.Library.Asynchronous.AsynchLoader();

            // The loader calls AsyncLoadData to do the work and AsynchLoadDataComplete when it
            // ends. ParentControl is given this form.
            _asynchLoader.InvokeParameterizedMethod += AsyncLoadData;
            _asynchLoader.InvokeParameterizedMethodCompleted += AsynchLoadDataComplete;
            _asynchLoader.ParentControl = this;
            _isNew = isNew;
        }

        /// <summary>
        /// Building the sub-forms here, not in the constructor, means a value assigned to the
        /// public _isNew or _alterNoticeType properties after construction but before the form
        /// loads still decides which forms are created.
        /// </summary>
        private void FrmCreateCandidateProcess_Load(object sender, EventArgs e)
        {
            InitFromData();
        }

        /// <summary>
        /// 初始化第一步表单
        /// </summary>
        private void InitFromData()
        {
            // For the chosen notice type this picks the upload file type, sets the header texts
            // and builds the step-one form, either empty or from the global notice. In read-only
            // mode most branches attach no validator, so Next moves on without checking. The
            // project change-notice branch attaches one in every mode.
            if (NoticeType.CandidateBulletin == _currentNoticeType)
            {
                // _fileType is passed to GetUploadBulletinFileInf by both upload paths, so it
                // fixes how the server receives this notice's archive for both submit and
                // temporary save.
                _fileType = "winCandidateNoticeFile";
                if (Consts.ClientIsRead || !_isNew)
                {
                    lblFirst.Text = "第一步：中标候选人公示基本信息详情";
                    lblSecond.Text = "第二步：中标候选人及项目负责人信息详情";
                    _frmCreateCandidateBulletin = new FrmCreateCandidateBulletin(GlobalVariable.Manager.CurrentCountryWinCandidateNoticeInfo);
                    if (!Consts.ClientIsRead)
                    {
                        // Clearing the event before adding the handler keeps exactly one validator
                        // even if this method runs again on the same wizard.
                        BasicInfoFormLoadingModel = null;
                        BasicInfoFormLoadingModel += _frmCreateCandidateBulletin.LoadingModelDataBeforeLeave;
                    }
                }
                else
                {
                    lblFirst.Text = "第一步：填写中标候选人公示基本信息";
                    lblSecond.Text = "第二步：填写中标候选人及项目负责人信息";
                    _frmCreateCandidateBulletin = new FrmCreateCandidateBulletin();
                    BasicInfoFormLoadingModel = null;
                    BasicInfoFormLoadingModel += _frmCreateCandidateBulletin.LoadingModelDataBeforeLeave;
                }
                // Refresh requests from the sub-form go through RefreshEmbedSubForm, which may
                // rename them before passing them on through this form's own RefreshFormInPanel.
                _frmCreateCandidateBulletin.RefreshFormInPanel += RefreshEmbedSubForm;
                RefreshEmbedForm(_frmCreateCandidateBulletin, panelExFirst);
            }
            else if (NoticeType.BiddingResult == _currentNoticeType)
            {
                _fileType = "winBidNoticeFile";
                if (Consts.ClientIsRead || !_isNew)
                {
                    lblFirst.Text = "第一步：中标结果公示基本信息详情";
                    lblSecond.Text = "第二步：中标人信息详情";
                    _frmCreateBiddingResult = new FrmCreateBiddingResult(GlobalVariable.Manager.CountryWinBidNoticeInfo);
                    if (!Consts.ClientIsRead)
                    {
                        BasicInfoFormLoadingModel = null;
                        BasicInfoFormLoadingModel += _frmCreateBiddingResult.LoadingModelDataBeforeLeave;
                    }
                }
                else
                {
                    lblFirst.Text = "第一步：填写中标结果公示基本信息";
                    lblSecond.Text = "第二步：填写中标人信息";
                    _frmCreateBiddingResult = new FrmCreateBiddingResult();
                    BasicInfoFormLoadingModel = null;
                    BasicInfoFormLoadingModel += _frmCreateBiddingResult.LoadingModelDataBeforeLeave;
                }
                _frmCreateBiddingResult.RefreshFormInPanel += RefreshEmbedSubForm;
                RefreshEmbedForm(_frmCreateBiddingResult, panelExFirst);
            }
            else if (NoticeType.ChangeNoticeInfo == _currentNoticeType)
            {
                _fileType = "changeNoticeFile";

                // Change notices have no package step. SetNavigationBar hides step one in the
                // header, and the remaining four captions are numbered from one.
                SetNavigationBar();
                if (_alterNoticeType == AlterNoticeType.Project)
                {
                    // Unlike the other read-only branches, this one attaches the validator even
                    // when Consts.ClientIsRead is set. It also wires RefreshFormInPanel only for a
                    // new project change notice.
                    if (Consts.ClientIsRead || !_isNew)
                    {
                        lblSecond.Text = "第一步：更正公告公示信息详情";
                        _frmCreatePublishAlterBulletinInfoByProject = new FrmCreatePublishAlterBulletinInfoByProject(GlobalVariable.Manager.CurrentCountryChangeNoticeInfo);
                        BasicInfoFormLoadingModel = null;
                        BasicInfoFormLoadingModel += _frmCreatePublishAlterBulletinInfoByProject.LoadingModelDataBeforeLeave;
                    }
                    else
                    {
                        lblSecond.Text = "第一步：填写更正公告公示信息";
                        _frmCreatePublishAlterBulletinInfoByProject = new FrmCreatePublishAlterBulletinInfoByProject();
                        _frmCreatePublishAlterBulletinInfoByProject.RefreshFormInPanel += RefreshEmbedSubForm;
                        BasicInfoFormLoadingModel = null;
                        BasicInfoFormLoadingModel += _frmCreatePublishAlterBulletinInfoByProject.LoadingModelDataBeforeLeave;
                    }
                    RefreshEmbedForm(_frmCreatePublishAlterBulletinInfoByProject, panelExFirst);
                }
                else
                {
                    if (Consts.ClientIsRead || !_isNew)
                    {
                        lblSecond.Text = "第一步：更正公告公示信息详情";
                        _frmCreatePublishAlterBulletinInfo = new FrmCreatePublishAlterBulletinInfo(GlobalVariable.Manager.CurrentCountryChangeNoticeInfo);
                        if (!Consts.ClientIsRead)
                        {
                            BasicInfoFormLoadingModel = null;
                            BasicInfoFormLoadingModel += _frmCreatePublishAlterBulletinInfo.LoadingModelDataBeforeLeave;
                        }
                    }
                    else
                    {
                        lblSecond.Text = "第一步：填写更正公告公示信息";
                        _frmCreatePublishAlterBulletinInfo = new FrmCreatePublishAlterBulletinInfo(_alterNoticeType);
                        BasicInfoFormLoadingModel = null;
                        BasicInfoFormLoadingModel += _frmCreatePublishAlterBulletinInfo.LoadingModelDataBeforeLeave;
                    }
                    _frmCreatePublishAlterBulletinInfo.RefreshFormInPanel += RefreshEmbedSubForm;
                    RefreshEmbedForm(_frmCreatePublishAlterBulletinInfo, panelExFirst);
                }
            }

            // Setting Enabled to false fires btnForward_EnabledChanged, which repaints the button
            // in its own disabled colour after this line.
            btnForward.BackColor = Color.Gray;
            btnForward.Enabled = false;
            // Change notices start at Second. Their first Next click therefore runs the Second
            // branch, which checks BasicInfoFormLoadingModel for them before the package
            // validator.
            if (_currentNoticeType == NoticeType.ChangeNoticeInfo)
            {
                _state = BulletinPubishState.Second;
                btnSave.Visible = !Consts.ClientIsRead;
            }
            else
            {
                _state = BulletinPubishState.First;
            }
        }

        /// <summary>
        /// Used only for change notices. It hides the step-one icon, caption and arrow, renames the
        /// later captions, puts btnSave into temporary-save mode and centres the remaining header
        /// row.
        /// </summary>
        void SetNavigationBar()
        {
            lblStep1.Visible = false;
            lblFirst.Visible = false;
            lblArrow1.Visible = false;
            lblThird.Text = "第二步：生成PDF文件";
            lblFourth.Text = "第三步：文件签章";
            lblFive.Text = "第四步：提交完成";
            btnSave.Visible = true;
            btnSave.Text = Storage;

            // Example with the designer sizes: four 35-pixel icons (140), four 128-pixel captions
            // (512), arrows 29+29+32 (90) and 9*3 (27) make a width of 769. In a 1009-pixel
            // header, left = (1009-769)/2 = 120.
            int distance = 3;
            int width = lblStep2.Width + lblStep3.Width + lblStep4.Width + lblStep5.Width + lblSecond.Width + lblThird.Width + lblFourth.Width
                + lblFive.Width + lblArrow2.Width + lblArrow3.Width + lblArrow4.Width + distance * 9;
            int left = (panelExHeader.Width - width) / 2;
            // Each item is placed three pixels to the right of the previous one. With left = 120:
            // lblSecond at 158, lblArrow2 at 289, lblStep3 at 321, lblThird at 359, lblStep4 at
            // 522 and lblFourth at 560.
            lblStep2.Location = new Point(left, lblStep2.Location.Y);
            lblSecond.Location = new Point(lblStep2.Right + distance, lblSecond.Location.Y);
            lblArrow2.Location = new Point(lblSecond.Right + distance, lblArrow2.Location.Y);
            lblStep3.Location = new Point(lblArrow2.Right + distance, lblStep3.Location.Y);
            lblThird.Location = new Point(lblStep3.Right + distance, lblThird.Location.Y);
            lblArrow3.Location = new Point(lblThird.Right + distance, lblArrow3.Location.Y);
            lblStep4.Location = new Point(lblArrow3.Right + distance, lblStep4.Location.Y);
            lblFourth.Location = new Point(lblStep4.Right + distance, lblFourth.Location.Y);
            lblArrow4.Location = new Point(lblFourth.Right + distance, lblArrow4.Location.Y);
            // lblStep5 is placed right against lblArrow4 with no gap. With the numbers above it
            // sits at 723, and lblFive then lands at 761 and ends at 889.
            lblStep5.Location = new Point(lblArrow4.Right, lblStep5.Location.Y);
            lblFive.Location = new Point(lblStep5.Right + distance, lblFive.Location.Y);
        }


        /// <summary>
        /// 保存公示
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSave_Click(object sender, EventArgs e)
        {
            // In Save As mode this copies the PDF the viewer has already loaded to a place the
            // user picks. In Storage mode it collects the form values and starts a temporary save
            // on the loader. The two checks cannot both pass on one click, because the first
            // branch never changes the caption.
            if (btnSave.Text == SaveAs)
            {
                if (string.IsNullOrEmpty(Consts.CurrentBulletinPDFFile))
                {
                    FrmMessage.ShowModal("请等待公告文件加载完成，再进行此操作！");
                    return;
                }
                // The suggested name is the notice's own name field; the field used depends on the
                // notice type. If the matching global notice object is null, reading the name
                // throws before the try block.
                SaveFileDialog sfd = new SaveFileDialog();
                sfd.Filter = "PDF文件|*.pdf";
                if (NoticeType.CandidateBulletin == _currentNoticeType)
                {
                    sfd.FileName = GlobalVariable.Manager.CurrentCountryWinCandidateNoticeInfo.PublicityName;
                }
                else if (NoticeType.BiddingResult == _currentNoticeType)
                {
                    sfd.FileName = GlobalVariable.Manager.CountryWinBidNoticeInfo.NoticeName;
                }
                else if (NoticeType.ChangeNoticeInfo == _currentNoticeType)
                {
                    sfd.FileName = GlobalVariable.Manager.CurrentCountryChangeNoticeInfo.NoticeName;
                }
                sfd.FilterIndex = 2;
                sfd.RestoreDirectory = true;

                try
                {
                    // The characters removed here are not allowed in Windows file names. A
                    // suggested name containing one of them would otherwise make the dialog fail.
                    // For example, "A/B:C" is offered as "ABC".
                    string file = sfd.FileName;
                    file = file.Replace(@"\", "");
                    file = file.Replace("/", "");
                    file = file.Replace(":", "");
                    file = file.Replace("*", "");
                    file = file.Replace("?", "");
                    file = file.Replace("\"", "");
                    file = file.Replace("<", "");
                    file = file.Replace(">", "");

                    sfd.FileName = file;
                    if (sfd.ShowDialog() == DialogResult.OK)
                    {
                        // The test looks for ".pdf" anywhere in the lowercased name, so a name
                        // that already contains it anywhere is left as it is; otherwise the suffix
                        // is added.
                        if (!sfd.FileName.ToLower().Contains(".pdf"))
                        {
                            sfd.FileName = sfd.FileName + ".pdf";
                        }
                        // Overwrite is true, so an existing file chosen in the dialog is replaced
                        // without a second prompt after the dialog's own confirmation.
                        System.IO.File.Copy(Consts.CurrentBulletinPDFFile, sfd.FileName, true);
                        FrmMessage.ShowModal(string.Format("{0}文件保存成功", Path.GetFileName(sfd.FileName)));
                    }
                }
                catch (Exception ex)
                {
                    // Any failure above, from the dialog or from the copy, is logged and the
                    // dialog is shown once more with an empty name.
                    LogHelper.WriteLog("pdf另存为异常", ex);

                    sfd.FileName = "";
                    if (sfd.ShowDialog() == DialogResult.OK)
                    {
                        if (!sfd.FileName.ToLower().Contains(".pdf"))
                        {
                            sfd.FileName = sfd.FileName + ".pdf";
                        }
                        try
                        {
                            System.IO.File.Copy(Consts.CurrentBulletinPDFFile, sfd.FileName, true);
                            FrmMessage.ShowModal(string.Format("{0}文件保存成功", Path.GetFileName(sfd.FileName)));
                        }
                        catch (Exception ex2)
                        {
                            LogHelper.WriteLog("pdf另存为异常", ex2);
                            FrmMessage.ShowModal("文件保存失败！");
                        }
                    }
                }
            }

            // SetValueWhenSave gets the current step, the global notice of this type and the form
            // of the step it expects. When it returns false nothing is queued and the buttons stay
            // enabled.
            if (btnSave.Text == Storage)
            {
                if (_currentNoticeType == NoticeType.CandidateBulletin)
                {
                    if (!FrmMainControl.Manager.SetValueWhenSave(_state, GlobalVariable.Manager.CurrentCountryWinCandidateNoticeInfo, _frmCreateCandidateForPackage))
                    {
                        return;
                    }
                }
                else if (_currentNoticeType == NoticeType.BiddingResult)
                {
                    if (!FrmMainControl.Manager.SetValueWhenSave(_state, GlobalVariable.Manager.CountryWinBidNoticeInfo, _frmCreateResultForPackage))
                    {
                        return;
                    }
                }
                else if (_currentNoticeType == NoticeType.ChangeNoticeInfo)
                {
                    if (_alterNoticeType == AlterNoticeType.Project)
                    {
                        if (!FrmMainControl.Manager.SetValueWhenSave(_state, GlobalVariable.Manager.CurrentCountryChangeNoticeInfo, _frmCreatePublishAlterBulletinInfoByProject))
                        {
                            return;
                        }
                    }
                    else
                    {
                        if (!FrmMainControl.Manager.SetValueWhenSave(_state, GlobalVariable.Manager.CurrentCountryChangeNoticeInfo, _frmCreatePublishAlterBulletinInfo))
                        {
                            return;
                        }
                    }
                }
                // The three bottom buttons stay disabled until a callback or error path on the
                // loader thread calls SetEnabledTrueButton or enables them itself.
                FrmMainControl.Manager.SetEnabledFalseButton(new List<Button> { btnNextOrUpload, btnForward, btnSave });
                Comm.Library.Asynchronous.LoaderObject loaderObject = new Comm.Library.Asynchronous.LoaderObject();
                loaderObject.Pool = Comm.Library.Asynchronous.LoaderPool.Second;   //保存
                _asynchLoader.Start(loaderObject);
            }
        }

        /// <summary>
        /// 下一步
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnNext_Click(object sender, EventArgs e)
        {
            // Each case checks the forms of the step being left, builds or reuses the next step's
            // form, sets the bottom buttons and moves _state one step on. A failed check returns
            // before _state changes. The header is repainted after every case.
            switch (_state)
            {
                case BulletinPubishState.First:
                    if (BasicInfoFormLoadingModel != null)
                    {
                        if (!BasicInfoFormLoadingModel(sender, e))
                        {
                            return;
                        }
                    }

                    LogHelper.WriteLog("准备进入第二步");
                    // Both package forms are shown in panelExFirst, the panel step one used, so
                    // only the embedded control changes and no panel is swapped.
                    if (_currentNoticeType == NoticeType.CandidateBulletin)
                    {
                        if (_isFirstEnter)
                        {
                            _isFirstEnter = false;
                            _frmCreateCandidateForPackage = new FrmCreateCandidateForPackage(_isNew);
                        }
                        else
                        {
                            _frmCreateCandidateForPackage = new FrmCreateCandidateForPackage(_frmCreateCandidateBulletin.IsChangedTender);
                        }
                        CandidateFromLoadingModel = null;
                        CandidateFromLoadingModel += _frmCreateCandidateForPackage.LoadingModelDataBeforeLeave;

                        RefreshEmbedForm(_frmCreateCandidateForPackage, panelExFirst);
                    }
                    if (_currentNoticeType == NoticeType.BiddingResult)
                    {
                        if (_isFirstEnter)
                        {
                            _isFirstEnter = false;
                            _frmCreateResultForPackage = new FrmCreateResultForPackage(_isNew);
                        }
                        else
                        {
                            _frmCreateResultForPackage = new FrmCreateResultForPackage(_frmCreateBiddingResult.IsChangedTender);
                        }
                        CandidateFromLoadingModel = null;
                        CandidateFromLoadingModel += _frmCreateResultForPackage.LoadingModelDataBeforeLeave;

                        RefreshEmbedForm(_frmCreateResultForPackage, panelExFirst);
                    }
                    // From step two on, Back is available. btnSave switches to temporary save,
                    // hidden for read-only clients.
                    btnForward.Enabled = true;
                    btnSave.Visible = !Consts.ClientIsRead;
                    btnSave.Text = Storage;
                    _state = BulletinPubishState.Second;
                    break;
                case BulletinPubishState.Second:
                    // Change notices begin at Second, so their basic form is checked here. For the
                    // other types CandidateFromLoadingModel holds the package form set by the
                    // First branch. For change notices that event is never set and the check is
                    // skipped.
                    if (_currentNoticeType == NoticeType.ChangeNoticeInfo)
                    {
                        if (BasicInfoFormLoadingModel != null)
                        {
                            if (!BasicInfoFormLoadingModel(sender, e))
                            {
                                return;
                            }
                        }
                    }

                    if (CandidateFromLoadingModel != null)
                    {
                        if (!CandidateFromLoadingModel(sender, e))
                        {
                            return;
                        }
                    }

                    LogHelper.WriteLog("准备进入第三步");
                    // A read-only client downloads the stored PDF on the first visit only. Later
                    // visits reuse the viewer and show it in panelExThird, while the first visit
                    // puts it in panelExSecond.
                    if (Consts.ClientIsRead)
                    {
                        LogHelper.WriteLog(string.Format("查看详情：{0}",_currentNoticeType));
                        if (_frmShowPDF == null)
                        {
                            _frmShowPDF = new FrmShowPDF(_currentNoticeType);
                            RefreshEmbedForm(_frmShowPDF, panelExSecond);
                            _frmShowPDF.DownLoadPDFFileAsync();
                            _frmShowPDF.SetAttachmentMode();
                        }
                        else
                        {
                            RefreshEmbedForm(_frmShowPDF, panelExThird);
                            _frmShowPDF.SetAttachmentMode();
                        }
                    }
                    else
                    {
                        LogHelper.WriteLog(string.Format("新建公告：{0}",_currentNoticeType));
                        if (_frmShowPDF == null)
                        {
                            // Example: with a template root T and the candidate type, this builds
                            // T\CandidateBulletin\CandidateBulletin plus
                            // Consts.TemplateFileExtention. The enum name gives both the folder
                            // and the file name.
                            string templatePath = Path.Combine(Path.Combine(Consts.TemplatePath, _currentNoticeType.ToString()), _currentNoticeType.ToString() + Consts.TemplateFileExtention);
                            LogHelper.WriteLog(templatePath + "模板路径");
                            _frmShowPDF = new FrmShowPDF(templatePath,_currentNoticeType);
                            RefreshEmbedForm(_frmShowPDF, panelExThird);
                            _frmShowPDF.SetAttachmentMode();
                            PDFEditFormLoadingModel += _frmShowPDF.LoadingModelDataBeforeLeave;
                        }
                        else
                        {
                            RefreshEmbedForm(_frmShowPDF, panelExThird);
                            _frmShowPDF.SetAttachmentMode();
                        }

                        // Consts.UpdateOrDownLoadPdf decides how an existing viewer is refreshed:
                        // "01" calls UpdateDataItemAsync, "02" downloads the file again, and "00"
                        // or any other value leaves the viewer as it is.
                        switch (Consts.UpdateOrDownLoadPdf)
                        {
                            case "00":      //不用下载不用更新
                                break;
                            case "01":
                                _frmShowPDF.UpdateDataItemAsync();
                                break;
                            case "02":      //重新下载
                                _frmShowPDF.DownLoadPDFFileAsync();
                                break;
                        }
                    }

                    // These flags are set on every entry to the PDF step, so the shared state
                    // reads as "PDF created, changes not yet saved" whenever the user comes back
                    // to it.
                    _isLeavePdfPage = false;
                    Consts.IsCreatedPdf = true;
                    Consts.IsSavedChanges = false;

                    // Removing the handlers before adding them keeps exactly one subscription to
                    // each event however many times the user passes through this step.
                    _frmShowPDF.ChangeSignatureMode -= _frmShowPDF_ChangeSignatureMode;
                    _frmShowPDF.QRSignatureSuccess -= _frmShowPDF_QRSignatureSuccess;
                    _frmShowPDF.ChangeSignatureMode += _frmShowPDF_ChangeSignatureMode;
                    _frmShowPDF.QRSignatureSuccess += _frmShowPDF_QRSignatureSuccess;

                    btnForward.Enabled = true;
                    if (_currentNoticeType == NoticeType.ChangeNoticeInfo)
                    {
                        btnSave.Text = SaveAs;
                        btnSave.Visible = true;
                    }
                    else
                    {
                        btnSave.Visible = true;
                        btnSave.Text = SaveAs;
                    }
                    if (Consts.ClientIsRead)
                    {
                        btnNextOrUpload.Enabled = false;
                    }

                    _state = BulletinPubishState.Third;
                    btnNextOrUpload.Text = "下一步";
                    break;
                case BulletinPubishState.Third:
                    // Stays false when the choice dialog is used, because the dialog's answer goes
                    // straight to the viewer. In that case btnSave stays visible below even if the
                    // user picks QR signing; ChangeSignatureMode can still hide it.
                    bool isQRCodeMode = false;
                    //新增的选则公示签章的方式，如果设置项有相关配置就直接读配置项，如果没有相应的设置项就弹出选择框，此选择作为一个通用选择。
                    if (FrmMainControl.Manager.GetDefSignMode() == null)
                    {
                        FrmSetDefSignMode frm = new FrmSetDefSignMode();
                        frm.StartPosition = FormStartPosition.CenterParent;
                        // The dialog reports its choice as a boxed bool; a null result is treated
                        // as false, the non-QR mode.
                        frm.SetSignModeEvent += (object obj, EventArgs arg) =>
                        {
                            if (obj != null)
                            {
                                _frmShowPDF.SetDefSignMode((bool)obj);
                            }
                            else
                            {
                                _frmShowPDF.SetDefSignMode(false);
                            }
                        };
                        frm.ShowDialog(this);
                        frm.Dispose();
                    }
                    else
                    {
                        // The configured default is a nullable bool. Only an explicit true selects
                        // QR mode; false does not.
                        isQRCodeMode = FrmMainControl.Manager.GetDefSignMode() == true;
                        _frmShowPDF.SetDefSignMode(isQRCodeMode);
                    }

                    _isLeavePdfPage = false;
                    Consts.IsCreatedPdf = true;
                    Consts.IsSavedChanges = false;

                    btnForward.Enabled = true;
                    RefreshEmbedForm(_frmShowPDF, panelExSecond);
                    if (_currentNoticeType == NoticeType.ChangeNoticeInfo)
                    {
                        if (isQRCodeMode)
                        {
                            btnSave.Visible = false;
                        }
                        else
                        {
                            btnSave.Visible = true;
                        }
                        btnSave.Text = SaveAs;
                    }
                    else
                    {
                        if (isQRCodeMode)
                        {
                            btnSave.Visible = false;
                        }
                        else
                        {
                            btnSave.Visible = true;
                        }
                        btnSave.Text = SaveAs;
                    }
                    if (Consts.ClientIsRead)
                    {
                        btnNextOrUpload.Enabled = false;
                    }

                    // In QR mode the button caption becomes the publish text, and the button stays
                    // disabled until Consts.QRSignatureSucceed is true. In the other mode it stays
                    // a plain Next button and is enabled.
                    _state = BulletinPubishState.Fourth;
                    btnNextOrUpload.Text = Consts.IsSelectedQRCode ? "发布" : "下一步";
                    btnNextOrUpload.Enabled = (!Consts.IsSelectedQRCode) || Consts.QRSignatureSucceed;

                    break;
                case BulletinPubishState.Fourth:
                    // The caption decides the path. The publish or submit caption, set in QR mode,
                    // submits straight from this step. Any other caption checks the PDF form and
                    // moves on to the attachment step.
                    if (btnNextOrUpload.Text == "提交" || btnNextOrUpload.Text == "发布")
                    {
                        if (!SubmitWarningAboutSignature())
                        {
                            return;
                        }

                        try
                        {
                            // The edited PDF is copied over the signed-file name in the same
                            // folder. A failed copy is only logged, and the submit still goes
                            // ahead.
                            File.Copy(Path.Combine(Consts.BulletinEditPath, Consts.BulletinPDFFile), Path.Combine(Consts.BulletinEditPath, Consts.BulletinPDFSignedFile), true);
                        }
                        catch (Exception exx)
                        {
                            LogHelper.WriteLog("pdf复制为附件pdf失败：" + exx);
                        }

                        FrmMainControl.Manager.SetEnabledFalseButton(new List<Button> { btnNextOrUpload, btnForward, btnSave });
                        Comm.Library.Asynchronous.LoaderObject loaderObject = new Comm.Library.Asynchronous.LoaderObject();
                        loaderObject.Pool = Comm.Library.Asynchronous.LoaderPool.First;   //提交
                        _asynchLoader.Start(loaderObject);
                    }
                    else
                    {
                        // The validator was added when the viewer was first built. It is attached
                        // only for new notices, so read-only runs skip this check.
                        if (PDFEditFormLoadingModel != null)
                        {
                            if (!PDFEditFormLoadingModel(sender, e))
                            {
                                return;
                            }
                        }

                        // Built once and cached. Adding the handlers and the validator inside this
                        // null check keeps each to a single subscription across repeat visits.
                        if (_frmUploadBulletinAttachment == null)
                        {
                            _frmUploadBulletinAttachment = new FrmUploadBulletinAttachment(_currentNoticeType);
                            _frmUploadBulletinAttachment.AddSignedFile += AddSignedFileHandle;
                            _frmUploadBulletinAttachment.DeleteFile += DelSignedFileHandle;
                            BulletPubishFormLoadingModel += _frmUploadBulletinAttachment.LoadingModelDataBeforeLeave;
                        }
                        _frmUploadBulletinAttachment.CopyQRCodeSignature();

                        // Submit is allowed when a QR signature succeeded or at least one
                        // attachment is listed. AddSignedFileHandle and DelSignedFileHandle keep
                        // the same rule as files are added or removed.
                        if (Consts.QRSignatureSucceed || (_frmUploadBulletinAttachment._attachementList != null &&  _frmUploadBulletinAttachment._attachementList.Count > 0 ))
                        {
                            btnNextOrUpload.Enabled = true;
                        }
                        else
                        {
                            btnNextOrUpload.Enabled = false;
                        }

                        RefreshEmbedForm(_frmUploadBulletinAttachment, panelExThird);

                        btnSave.Text = Storage;
                        btnNextOrUpload.Text = "提交";

                        _state = BulletinPubishState.Five;
                    }

                    break;
                case BulletinPubishState.Five:
                    // The last step repeats the signature warning and then the attachment form's
                    // check before submitting. Either can cancel the submit without changing the
                    // state.
                    if (!SubmitWarningAboutSignature())
                    {
                        return;
                    }

                    if (BulletPubishFormLoadingModel != null)
                    {
                        if (!BulletPubishFormLoadingModel(sender, e))
                        {
                            return;
                        }
                    }

                    FrmMainControl.Manager.SetEnabledFalseButton(new List<Button> { btnNextOrUpload, btnForward, btnSave });
                    Comm.Library.Asynchronous.LoaderObject loaderObject2 = new Comm.Library.Asynchronous.LoaderObject();
                    loaderObject2.Pool = Comm.Library.Asynchronous.LoaderPool.First;   //提交
                    _asynchLoader.Start(loaderObject2);
                    break;
            }
            panelExHeader.Refresh();
        }

        /// <summary>
        /// Raised by the viewer once a QR signature succeeds; this enables the publish button that
        /// the Third branch left disabled.
        /// </summary>
        private void _frmShowPDF_QRSignatureSuccess(object sender, EventArgs e)
        {
            btnNextOrUpload.Enabled = true;
        }

        /// <summary>
        /// QR mode hides btnSave and enables publish only after a successful QR signature. The
        /// other mode shows Next and btnSave, but only for clients that are not read-only. For
        /// read-only clients nothing changes in that mode.
        /// </summary>
        private void _frmShowPDF_ChangeSignatureMode(bool isQRSignature)
        {
            _isQRSignature = isQRSignature;
            if (isQRSignature)//二维码签名
            {
                btnSave.Visible = false;
                btnNextOrUpload.Text = "发布";
                btnNextOrUpload.Enabled = Consts.QRSignatureSucceed;
            }
            else//其他签名
            {
                // 非只读模式并且非二维码模式显示暂存按钮
                if (!Consts.ClientIsRead)
                {
                    btnNextOrUpload.Text = "下一步";
                    btnSave.Visible = true;

                    btnNextOrUpload.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Moves one step back without running any validator. The cached forms are shown again. At
        /// First, and at Second for change notices where Back is disabled, nothing happens.
        /// </summary>
        private void btnForward_Click(object sender, EventArgs e)
        {
            switch (_state)
            {
                case BulletinPubishState.First:
                    break;
                case BulletinPubishState.Second:
                    _state = BulletinPubishState.First;
                    // GetCountryWinCandidateInfo is called on the package form before the step-one
                    // form is shown again. The same method name is used for both the candidate and
                    // result package forms.
                    if (_currentNoticeType == NoticeType.CandidateBulletin)
                    {
                        _frmCreateCandidateForPackage.GetCountryWinCandidateInfo();
                        RefreshEmbedForm(_frmCreateCandidateBulletin, panelExFirst);
                    }
                    if (_currentNoticeType == NoticeType.BiddingResult)
                    {
                        _frmCreateResultForPackage.GetCountryWinCandidateInfo();
                        RefreshEmbedForm(_frmCreateBiddingResult, panelExFirst);
                    }
                    if (_currentNoticeType == NoticeType.ChangeNoticeInfo)
                    {
                        if (_alterNoticeType == AlterNoticeType.Project)
                        {
                            RefreshEmbedForm(_frmCreatePublishAlterBulletinInfoByProject, panelExFirst);
                        }
                        else
                        {
                            RefreshEmbedForm(_frmCreatePublishAlterBulletinInfo, panelExFirst);
                        }
                    }

                    btnForward.Enabled = false;
                    btnNextOrUpload.Enabled = true;
                    btnSave.Visible = false;
                    break;
                case BulletinPubishState.Third:
                    _state = BulletinPubishState.Second;
                    if (_currentNoticeType == NoticeType.CandidateBulletin)
                    {
                        RefreshEmbedForm(_frmCreateCandidateForPackage, panelExFirst);
                    }
                    if (_currentNoticeType == NoticeType.BiddingResult)
                    {
                        RefreshEmbedForm(_frmCreateResultForPackage, panelExFirst);
                    }
                    if (_currentNoticeType == NoticeType.ChangeNoticeInfo)
                    {
                        if (_alterNoticeType == AlterNoticeType.Project)
                        {
                            RefreshEmbedForm(_frmCreatePublishAlterBulletinInfoByProject, panelExFirst);
                        }
                        else
                        {
                            RefreshEmbedForm(_frmCreatePublishAlterBulletinInfo, panelExFirst);
                        }
                    }

                    // Second is the first step for change notices, so Back stays disabled there.
                    // For the other types it leads to step one.
                    btnForward.Enabled = _currentNoticeType != NoticeType.ChangeNoticeInfo;
                    btnSave.Text = Storage;
                    btnSave.Visible = !Consts.ClientIsRead;
                    btnNextOrUpload.Enabled = true;
                    _isLeavePdfPage = true;

                    btnNextOrUpload.Text = "下一步";
                    btnNextOrUpload.Enabled = true;
                    break;
                // Back from signing returns to the PDF viewer in panelExSecond and puts btnSave
                // back into Save As mode.
                case BulletinPubishState.Fourth:
                    _state = BulletinPubishState.Third;
                    RefreshEmbedForm(_frmShowPDF, panelExSecond);
                    _frmShowPDF.SetAttachmentMode();
                    btnSave.Visible = true;
                    btnSave.Text = SaveAs;

                    btnNextOrUpload.Text = "下一步";
                    btnNextOrUpload.Enabled = true;
                    btnForward.Enabled = true;
                    break;
                // Back from the attachment step shows the viewer again. It restores the Save As
                // caption but not the visibility of btnSave, which keeps its current state.
                case BulletinPubishState.Five:
                    _state = BulletinPubishState.Fourth;
                    RefreshEmbedForm(_frmShowPDF, panelExSecond);
                    btnSave.Text = SaveAs;

                    btnNextOrUpload.Text = "下一步";
                    btnNextOrUpload.Enabled = true;
                    btnForward.Enabled = true;
                    break;
            }
            panelExHeader.Refresh();
        }

        /// <summary>
        /// Raised by the attachment form when a signed file is added; one file is enough to allow
        /// submit.
        /// </summary>
        private void AddSignedFileHandle(object sender, EventArgs e)
        {
            btnNextOrUpload.Enabled = true;
        }

        private void DelSignedFileHandle(object sender, EventArgs e)
        {
            // Disables submit only when no QR signature has succeeded and the attachment list is
            // null or empty. Otherwise the button keeps its state.
            if (!Consts.QRSignatureSucceed && (_frmUploadBulletinAttachment._attachementList == null || _frmUploadBulletinAttachment._attachementList.Count == 0))
            {
                btnNextOrUpload.Enabled = false;
            }
        }


        /// <summary>
        /// Runs on the loader's worker thread. Both called methods show their own errors, so this
        /// catch only logs what escapes them.
        /// </summary>
        private void AsyncLoadData(ref Comm.Library.Asynchronous.LoaderObject loaderObject)
        {
            try
            {
                switch (loaderObject.Pool)
                {
                    case Comm.Library.Asynchronous.LoaderPool.First:    //提交
                        this.asyncUploadFileMethord(null);
                        break;
                    case Comm.Library.Asynchronous.LoaderPool.Second:   //保存
                        this.asyncSaveFileMethord(null);
                        break;
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message);
            }
        }

        /// <summary>
        /// Every pool falls through to an empty case, so finishing work here changes nothing. The
        /// upload callbacks restore the UI instead.
        /// </summary>
        private void AsynchLoadDataComplete(ref Comm.Library.Asynchronous.LoaderObject loaderObject)
        {
            switch (loaderObject.Pool)
            {
                case Comm.Library.Asynchronous.LoaderPool.First:    //提交
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Returns false, and logs it, when the manager's check for the current notice type fails;
        /// callers then stop the submit. A notice type not matched here passes.
        /// </summary>
        bool SubmitWarningAboutSignature()
        {
            if (_currentNoticeType == NoticeType.CandidateBulletin)
            {
                if (!FrmMainControl.Manager.SubmitWarningAboutSignature(GlobalVariable.Manager.CurrentCountryWinCandidateNoticeInfo))
                {
                    LogHelper.WriteLog("未签个人章");
                    return false;
                }
            }
            else if (_currentNoticeType == NoticeType.BiddingResult)
            {
                if (!FrmMainControl.Manager.SubmitWarningAboutSignature(GlobalVariable.Manager.CountryWinBidNoticeInfo))
                {
                    LogHelper.WriteLog("未签个人章");
                    return false;
                }
            }
            else if (_currentNoticeType == NoticeType.ChangeNoticeInfo)
            {
                if (!FrmMainControl.Manager.SubmitWarningAboutSignature(GlobalVariable.Manager.CurrentCountryChangeNoticeInfo))
                {
                    LogHelper.WriteLog("未签个人章");
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// 异步加载,提交PDF到服务器
        /// </summary>
        /// <param name="obj"></param>
        private void asyncUploadFileMethord(object obj)
        {
            // Prepares and submits the current notice: shows the progress overlay, stamps and
            // writes the notice XML, zips it and hands the archive to UploadBulletinFile. Errors
            // are shown on the UI thread.
            try
            {
                LogHelper.WriteLog(string.Format("{0}: 开始上传文件", DateTime.Now.ToString()));
                // Invoke waits until the UI thread has run the block. The overlay is therefore
                // visible before the XML and zip work starts on this thread.
                this.Invoke(new MethodInvoker(() =>
                {
                    progressBarDownLoad.Value = 0;
                    ResetPanelUploadLocation();
                    panelUpload.Visible = true;
                    panelUpload.BringToFront();
                    lblUploadingFile.Text = "准备上传文件...";
                    lblUploadingFile.Refresh();

                    lblUploadingFile.Text = "正在压缩文件...";
                    lblUploadingFile.Refresh();
                }));

                // The XML names come from the enum name, for example CandidateBulletin.xml and
                // CandidateBulletinFileIndex.xml. ZipBulletinfiles reads these names from Consts,
                // so they must be set before it is called.
                if (_currentNoticeType == NoticeType.CandidateBulletin)
                {
                    Consts.BulletinInfoFileName = NoticeType.CandidateBulletin.ToString() + ".xml";
                    Consts.BulletinInfoFileIndexFileName = NoticeType.CandidateBulletin.ToString() + "FileIndex.xml";

                    GlobalVariable.Manager.CurrentCountryWinCandidateNoticeInfo.AuditStates = "00";
                    GlobalVariable.Manager.CurrentCountryWinCandidateNoticeInfo.PlatformCode = FrmMainControl.Manager.GetPlatformCode();
                    GlobalVariable.Manager.CurrentCountryWinCandidateNoticeInfo.ClientCode = Consts.MembershipApp.LoginAccount.ClientCode;
                    GlobalVariable.Manager.CurrentCountryWinCandidateNoticeInfo.OrgName = Consts.MembershipApp.LoginAccount.OrganizationName;
                    // A null NoticeId is changed to an empty string before the notice is written;
                    // a value already present is kept.
                    if (string.IsNullOrEmpty(GlobalVariable.Manager.CurrentCountryWinCandidateNoticeInfo.NoticeId))
                    {
                        GlobalVariable.Manager.CurrentCountryWinCandidateNoticeInfo.NoticeId = string.Empty;
                    }
                    GlobalVariable.Manager.CurrentCountryWinCandidateNoticeInfo.IsCreatePdf = "01";
                    // The QR flag is set only when QR signing was chosen, the attachments are
                    // unchanged and the QR signature succeeded. If any of the three fails, the
                    // notice is marked "00".
                    if (Consts.IsSelectedQRCode && !Consts.IsChangedAttachment && Consts.QRSignatureSucceed)
                    {
                        GlobalVariable.Manager.CurrentCountryWinCandidateNoticeInfo.IsQRCodeSignature = "01";
                    }
                    else
                    {
                        GlobalVariable.Manager.CurrentCountryWinCandidateNoticeInfo.IsQRCodeSignature = "00";
                    }

                    string saveFilePath = Path.Combine(Consts.BulletinEditPath, Consts.BulletinInfoFileName);
                    // The notice is written under the root element name countryNoticeInfo into
                    // Consts.BulletinEditPath, the folder where the archive is created next.
                    XmlSerializerHelper.SerializerToFile(GlobalVariable.Manager.CurrentCountryWinCandidateNoticeInfo, "countryNoticeInfo", saveFilePath);
                }
                else if (_currentNoticeType == NoticeType.BiddingResult)
                {
                    Consts.BulletinInfoFileName = NoticeType.BiddingResult.ToString() + ".xml";
                    Consts.BulletinInfoFileIndexFileName = NoticeType.BiddingResult.ToString() + "FileIndex.xml";

                    GlobalVariable.Manager.CountryWinBidNoticeInfo.AuditStates = "00";
                    GlobalVariable.Manager.CountryWinBidNoticeInfo.PlatformCode = FrmMainControl.Manager.GetPlatformCode();
                    GlobalVariable.Manager.CountryWinBidNoticeInfo.ClientCode = Consts.MembershipApp.LoginAccount.ClientCode;
                    GlobalVariable.Manager.CountryWinBidNoticeInfo.OrgName = Consts.MembershipApp.LoginAccount.OrganizationName;
                    if (string.IsNullOrEmpty(GlobalVariable.Manager.CountryWinBidNoticeInfo.NoticeId))
                    {
                        GlobalVariable.Manager.CountryWinBidNoticeInfo.NoticeId = string.Empty;
                    }
                    GlobalVariable.Manager.CountryWinBidNoticeInfo.IsCreatePdf = "01";
                    if (Consts.IsSelectedQRCode && !Consts.IsChangedAttachment && Consts.QRSignatureSucceed)
                    {
                        GlobalVariable.Manager.CountryWinBidNoticeInfo.IsQRCodeSignature = "01";
                    }
                    else
                    {
                        GlobalVariable.Manager.CountryWinBidNoticeInfo.IsQRCodeSignature = "00";
                    }

                    string saveFilePath = Path.Combine(Consts.BulletinEditPath, Consts.BulletinInfoFileName);
                    XmlSerializerHelper.SerializerToFile(GlobalVariable.Manager.CountryWinBidNoticeInfo, "countryNoticeInfo", saveFilePath);
                }
                else if (_currentNoticeType == NoticeType.ChangeNoticeInfo)
                {
                    Consts.BulletinInfoFileName = "changeNoticeInfo.xml";
                    Consts.BulletinInfoFileIndexFileName = "changeNoticeInfoFileIndex.xml";

                    GlobalVariable.Manager.CurrentCountryChangeNoticeInfo.AuditStates = "00";
                    GlobalVariable.Manager.CurrentCountryChangeNoticeInfo.PlatformCode = FrmMainControl.Manager.GetPlatformCode();
                    GlobalVariable.Manager.CurrentCountryChangeNoticeInfo.ClientCode = Consts.MembershipApp.LoginAccount.ClientCode;
                    GlobalVariable.Manager.CurrentCountryChangeNoticeInfo.OrgName = Consts.MembershipApp.LoginAccount.OrganizationName;
                    if (string.IsNullOrEmpty(GlobalVariable.Manager.CurrentCountryChangeNoticeInfo.NoticeId))
                    {
                        GlobalVariable.Manager.CurrentCountryChangeNoticeInfo.NoticeId = string.Empty;
                    }
                    GlobalVariable.Manager.CurrentCountryChangeNoticeInfo.IsCreatePdf = "01";
                    if (Consts.IsSelectedQRCode && !Consts.IsChangedAttachment && Consts.QRSignatureSucceed)
                    {
                        GlobalVariable.Manager.CurrentCountryChangeNoticeInfo.IsQRCodeSignature = "01";
                    }
                    else
                    {
                        GlobalVariable.Manager.CurrentCountryChangeNoticeInfo.IsQRCodeSignature = "00";
                    }

                    string saveFilePath = Path.Combine(Consts.BulletinEditPath, Consts.BulletinInfoFileName);
                    XmlSerializerHelper.SerializerToFile(GlobalVariable.Manager.CurrentCountryChangeNoticeInfo, "countryNoticeInfo", saveFilePath);
                }

                LogHelper.WriteLog(string.Format("{0}: 准备公告文件", DateTime.Now.ToString()));
                // A new GUID in "N" format, 32 hex digits with no hyphens, gives each attempt its
                // own archive name, so one archive never overwrites an earlier one.
                string bulletinExmFileName = Guid.NewGuid().ToString("N") + ".egg";
                string err = "";
                // If zipping fails, the overlay is hidden, Back and Next are re-enabled with their
                // colours set, and the manager's buttons are restored; no upload is started.
                if (!FrmMainControl.Manager.ZipBulletinfiles(bulletinExmFileName, Consts.BulletinInfoFileName, Consts.BulletinInfoFileIndexFileName, out err))
                {
                    this.Invoke(new MethodInvoker(() =>
                    {
                        FrmMessage.ShowModal("上传公告文件错误！\r\n" + err);
                        panelUpload.Visible = false;
                        btnForward.Enabled = true;
                        btnForward.BackColor = Color.FromArgb(17, 108, 201);
                        btnNextOrUpload.Enabled = true;
                        btnNextOrUpload.BackColor = Color.FromArgb(17, 108, 201);
                        FrmMainControl.Manager.SetEnabledTrueButton();
                    }));
                    return;
                }

                LogHelper.WriteLog(string.Format("{0}: 上传公告文件", DateTime.Now.ToString()));
                // UploadBulletinFile starts the transfer. Success and failure are reported later
                // through the transfer object's events, not as a return value.
                UploadBulletinFile(bulletinExmFileName);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message);
                // This path hides the overlay and calls SetEnabledTrueButton only. It does not
                // enable Back and Next directly, unlike the zip-failure path.
                this.Invoke(new MethodInvoker(() =>
                {
                    FrmMessage.ShowModal("上传公告文件错误！\r\n" + ex.Message);
                    panelUpload.Visible = false;
                    FrmMainControl.Manager.SetEnabledTrueButton();
                }));
            }
        }

        /// <summary>
        /// 上传项目文件方法
        /// </summary>
        /// <param name="bulletinExmFileName">公告压缩文件名</param>
        public void UploadBulletinFile(string bulletinExmFileName)
        {
            try
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    lblUploadingFile.Text = "正在上传文件...";
                }));

                string bulletinEggPDFFile = Path.Combine(Consts.BulletinEditPath, bulletinExmFileName);
                // A missing archive ends the attempt with a message and restores the manager's
                // buttons; no transfer object is created.
                if (File.Exists(bulletinEggPDFFile))
                {
                    // The same four handlers are attached in the temporary-save path, except that
                    // there completion goes to TempFile_UploadTranOver.
                    var uploadFile = FrmMainControl.Manager.GetUploadBulletinFileInf(bulletinEggPDFFile, _fileType);
                    uploadFile.FileTransferException += Project_UpLoadFileTransferException;
                    uploadFile.ProgressChanged += Project_UpLoadTranProgress;
                    uploadFile.OnTimeChanged += FileUpload_OnTimeChanged;
                    uploadFile.FileTranOver += Project_UpLoadTranOver;
                    uploadFile.UploadFile();
                }
                else
                {
                    this.Invoke(new MethodInvoker(() =>
                    {
                        FrmMainControl.Manager.SetEnabledTrueButton();
                        string msg = "";
                        msg = "公告文件不存在！";
                        FrmMessage.ShowModal(msg);
                    }));
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("上传公告文件报错", ex);
            }
        }


        /// <summary>
        /// 断点续传文件出错
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="exception"></param>
        /// <param name="abort"></param>
        private void Project_UpLoadFileTransferException(object sender, Exception exception, ref bool abort)
        {
            // Restores the same controls as a failed zip. The ref abort flag is set after Invoke
            // returns, which tells the transfer to stop.
            MethodInvoker uploadFileTransferException = new MethodInvoker(() =>
            {
                FrmMessage.ShowModal("上传公告文件错误！" + exception.Message);
                LogHelper.WriteLog("上传公告文件", exception);

                panelUpload.Visible = false;
                btnForward.Enabled = true;
                btnForward.BackColor = Color.FromArgb(17, 108, 201);
                btnNextOrUpload.Enabled = true;
                btnNextOrUpload.BackColor = Color.FromArgb(17, 108, 201);
                FrmMainControl.Manager.SetEnabledTrueButton();
            });
            this.Invoke(uploadFileTransferException);
            abort = true;
        }

        /// <summary>
        /// 进度条事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="totalBytes"></param>
        /// <param name="transBytes"></param>
        /// <param name="progressPercentage"></param>
        /// <param name="speed"></param>
        private void Project_UpLoadTranProgress(object sender, double totalBytes, double transBytes, double progressPercentage, double speed)
        {
            MethodInvoker project_UpLoadTranProgressDelegate = new MethodInvoker(() =>
            {
                try
                {
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog(ex.Message);
                }
            });
            this.Invoke(project_UpLoadTranProgressDelegate);
        }

        /// <summary>
        /// 相差时间
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="totalBytes"></param>
        /// <param name="transBytes"></param>
        /// <param name="speed"></param>
        private void FileUpload_OnTimeChanged(object sender, double totalBytes, double transBytes, double speed)
        {
            this.Invoke(new MethodInvoker(() =>
            {
            }));
        }

        /// <summary>
        /// 文件上传成功后提示
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="fileName"></param>
        /// <param name="url"></param>
        /// <param name="responseData"></param>
        private void Project_UpLoadTranOver(object sender, string fileName, string url, ref object responseData)
        {
            try
            {
                try
                {
                    // Runs on the UI thread through Invoke. It re-enables the buttons, hides the
                    // overlay and shows a message chosen by notice type; change notices get the
                    // general text.
                    MethodInvoker project_UpLoadTranOverDelegate = new MethodInvoker(() =>
                    {
                        FrmMainControl.Manager.SetEnabledTrueButton();
                        panelUpload.Visible = false;
                        panelUpload.Refresh();
                        btnNextOrUpload.Enabled = true;
                        btnForward.Enabled = true;
                        string msg = "";
                        if (_currentNoticeType == NoticeType.CandidateBulletin)
                        {
                            msg = "中标候选人公示提交成功！";
                        }else if (_currentNoticeType == NoticeType.BiddingResult)
                        {
                            msg = "中标结果公示提交成功！";
                        }else{
                            msg = "公示提交成功！";
                        }
                        FrmMessage.ShowModal(msg);
                        LogHelper.WriteLog(string.Format("{0}: {1}", DateTime.Now.ToString(), msg));
                        // CreateSuccess is raised inside the invoked block, so its handlers run on
                        // the UI thread after the message box closes.
                        if (CreateSuccess != null)
                        {
                            CreateSuccess();
                        }
                    });
                    this.Invoke(project_UpLoadTranOverDelegate);
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog(ex.Message);
                }
            }
            finally
            {
            }
        }

        /// <summary>
        /// Centres the overlay using the form's size. With the designer size of 1009 by 586 and the
        /// 460 by 111 overlay, left is 274 and top is 237.
        /// </summary>
        private void ResetPanelUploadLocation()
        {
            panelUpload.Left = (Width - panelUpload.Width) / 2;
            panelUpload.Top = (Height - panelUpload.Height) / 2;
        }

        /// <summary>
        /// Follows the submit path but writes AuditStates "03" and leaves the platform, client, PDF
        /// and QR fields as they are. The archive then goes to UploadTempBulletinFile, which ends
        /// in TempFile_UploadTranOver.
        /// </summary>
        private void asyncSaveFileMethord(object obj)
        {
            try
            {
                LogHelper.WriteLog(String.Format("{0}: 正在保存公告信息", DateTime.Now.ToString()));
                this.Invoke(new MethodInvoker(() =>
                {
                    progressBarDownLoad.Value = 0;

                    ResetPanelUploadLocation();
                    panelUpload.Visible = true;
                    panelUpload.BringToFront();
                    lblUploadingFile.Text = "正在保存公告信息...";
                    lblUploadingFile.Refresh();
                }));

                if (_currentNoticeType == NoticeType.CandidateBulletin)
                {
                    Consts.BulletinInfoFileName = NoticeType.CandidateBulletin.ToString() + ".xml";
                    Consts.BulletinInfoFileIndexFileName = NoticeType.CandidateBulletin.ToString() + "FileIndex.xml";

                    GlobalVariable.Manager.CurrentCountryWinCandidateNoticeInfo.AuditStates = "03";   //如果不是保存，直接设置状态为03
                    if (string.IsNullOrEmpty(GlobalVariable.Manager.CurrentCountryWinCandidateNoticeInfo.NoticeId))
                    {
                        GlobalVariable.Manager.CurrentCountryWinCandidateNoticeInfo.NoticeId = string.Empty;
                    }

                    string saveFilePath = Path.Combine(Consts.BulletinEditPath, Consts.BulletinInfoFileName);
                    XmlSerializerHelper.SerializerToFile(GlobalVariable.Manager.CurrentCountryWinCandidateNoticeInfo, "countryNoticeInfo", saveFilePath);
                }
                else if (_currentNoticeType == NoticeType.BiddingResult)
                {
                    Consts.BulletinInfoFileName = NoticeType.BiddingResult.ToString() + ".xml";
                    Consts.BulletinInfoFileIndexFileName = NoticeType.BiddingResult.ToString() + "FileIndex.xml";

                    GlobalVariable.Manager.CountryWinBidNoticeInfo.AuditStates = "03";   //如果不是保存，直接设置状态为03
                    if (string.IsNullOrEmpty(GlobalVariable.Manager.CountryWinBidNoticeInfo.NoticeId))
                    {
                        GlobalVariable.Manager.CountryWinBidNoticeInfo.NoticeId = string.Empty;
                    }

                    string saveFilePath = Path.Combine(Consts.BulletinEditPath, Consts.BulletinInfoFileName);
                    XmlSerializerHelper.SerializerToFile(GlobalVariable.Manager.CountryWinBidNoticeInfo, "countryNoticeInfo", saveFilePath);
                }
                else if (_currentNoticeType == NoticeType.ChangeNoticeInfo)
                {
                    Consts.BulletinInfoFileName = "changeNoticeInfo.xml";
                    Consts.BulletinInfoFileIndexFileName = "changeNoticeInfoFileIndex.xml";

                    GlobalVariable.Manager.CurrentCountryChangeNoticeInfo.AuditStates = "03";   //如果不是保存，直接设置状态为03
                    if (string.IsNullOrEmpty(GlobalVariable.Manager.CurrentCountryChangeNoticeInfo.NoticeId))
                    {
                        GlobalVariable.Manager.CurrentCountryChangeNoticeInfo.NoticeId = string.Empty;
                    }

                    string saveFilePath = Path.Combine(Consts.BulletinEditPath, Consts.BulletinInfoFileName);
                    XmlSerializerHelper.SerializerToFile(GlobalVariable.Manager.CurrentCountryChangeNoticeInfo, "countryNoticeInfo", saveFilePath);
                }

                LogHelper.WriteLog(string.Format("{0}: 压缩公告临时文件", DateTime.Now.ToString()));
                string bulletinExmFileName = Guid.NewGuid().ToString("N") + ".egg";
                string err = "";
                if (!FrmMainControl.Manager.ZipBulletinfiles(bulletinExmFileName, Consts.BulletinInfoFileName, Consts.BulletinInfoFileIndexFileName, out err))
                {
                    this.Invoke(new MethodInvoker(() =>
                    {
                        FrmMessage.ShowModal("上传公告文件错误！\r\n" + err);
                        panelUpload.Visible = false;
                        btnForward.Enabled = true;
                        btnForward.BackColor = Color.FromArgb(17, 108, 201);
                        btnNextOrUpload.Enabled = true;
                        btnNextOrUpload.BackColor = Color.FromArgb(17, 108, 201);
                        FrmMainControl.Manager.SetEnabledTrueButton();
                    }));
                    return;
                }

                LogHelper.WriteLog(string.Format("{0}: 上传临时公告文件", DateTime.Now.ToString()));
                // Only the completion handler differs from the submit path. A transfer error still
                // goes to Project_UpLoadFileTransferException, which restores the same controls.
                UploadTempBulletinFile(bulletinExmFileName);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message);
                this.Invoke(new MethodInvoker(() =>
                {
                    FrmMessage.ShowModal("上传公告文件错误！\r\n" + ex.Message);
                    panelUpload.Visible = false;
                    FrmMainControl.Manager.SetEnabledTrueButton();
                }));
            }
        }

        public void UploadTempBulletinFile(string bulletinExmFileName)
        {
            try
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    lblUploadingFile.Text = "开始暂存到服务器...";
                }));

                string bulletinEggPDFFile = Path.Combine(Consts.BulletinEditPath, bulletinExmFileName);
                if (File.Exists(bulletinEggPDFFile))
                {
                    var uploadFile = FrmMainControl.Manager.GetUploadBulletinFileInf(bulletinEggPDFFile, _fileType);
                    uploadFile.FileTransferException += Project_UpLoadFileTransferException;
                    uploadFile.ProgressChanged += Project_UpLoadTranProgress;
                    uploadFile.OnTimeChanged += FileUpload_OnTimeChanged;
                    // Completion of a temporary save only hides the overlay and reports success.
                    // It does not change _state and does not raise CreateSuccess.
                    uploadFile.FileTranOver += TempFile_UploadTranOver;
                    uploadFile.UploadFile();
                }
                else
                {
                    this.Invoke(new MethodInvoker(() =>
                    {
                        FrmMainControl.Manager.SetEnabledTrueButton();
                        string msg = "";
                        msg = "公告文件不存在！";
                        FrmMessage.ShowModal(msg);
                    }));
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("上传公告文件报错", ex);
            }
        }

        /// <summary>
        /// Runs on the transfer's thread. The UI work is passed to Invoke, and any exception that
        /// comes back from it is only logged.
        /// </summary>
        private void TempFile_UploadTranOver(object sender, string fileName, string url, ref object responseData)
        {
            try
            {
                if (responseData != null)
                {
                }

                MethodInvoker project_UpLoadTranOverDelegate = new MethodInvoker(() =>
                {
                    FrmMainControl.Manager.SetEnabledTrueButton();
                    panelUpload.Visible = false;
                    panelUpload.Refresh();
                    FrmMessage.ShowModal("暂存成功！");
                    LogHelper.WriteLog(string.Format("{0}: 暂存公告成功", DateTime.Now.ToString()));
                });
                this.Invoke(project_UpLoadTranOverDelegate);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message);
            }
        }

        /// <summary>
        /// Each caption's Paint handler draws it as active when _state matches its step and as
        /// inactive otherwise. It also swaps the images of the neighbouring step icon and arrow, so
        /// the whole header follows _state after panelExHeader.Refresh().
        /// </summary>
        private void lblFirst_Paint(object sender, PaintEventArgs e)
        {
            Label currLabel = (Label)sender;
            if (_state == BulletinPubishState.First)
            {
                currLabel.BackColor = Color.FromArgb(4, 111, 187);
                this.DrawBorder(e.Graphics, Color.White, Color.Blue, (Label)sender);
                lblArrow1.Image = _imgArrow1;
                lblStep1.Image = _imgStep1;
            }
            else
            {
                currLabel.BackColor = Color.FromArgb(204, 204, 204);
                this.DrawBorder(e.Graphics, Color.White, Color.SlateGray, (Label)sender);
                lblArrow1.Image = _imgArrow2;
                lblStep1.Image = _imgStep1_1;
            }
        }

        private void lblSecond_Paint(object sender, PaintEventArgs e)
        {
            Label currLabel = (Label)sender;
            if (_state == BulletinPubishState.Second)
            {
                currLabel.BackColor = Color.FromArgb(4, 111, 187);
                this.DrawBorder(e.Graphics, Color.White, Color.Blue, (Label)sender);
                // Change notices hide step one, so their icons are shifted by one. In the Second
                // state lblStep2 shows the step-one image, and each later handler does the same.
                if (_currentNoticeType == NoticeType.ChangeNoticeInfo)
                {
                    lblStep2.Image = _imgStep1;
                }
                else
                {
                    lblStep2.Image = _imgStep2;
                }
                lblArrow2.Image = _imgArrow1;
            }
            else
            {
                currLabel.BackColor = Color.FromArgb(204, 204, 204);
                this.DrawBorder(e.Graphics, Color.White, Color.SlateGray, (Label)sender);
                if (_currentNoticeType == NoticeType.ChangeNoticeInfo)
                {
                    lblStep2.Image = _imgStep1_1;
                }
                else
                {
                    lblStep2.Image = _imgStep2_2;
                }

                lblArrow2.Image = _imgArrow2;
            }
        }

        private void lblThird_Paint(object sender, PaintEventArgs e)
        {
            Label currLabel = (Label)sender;
            if (_state == BulletinPubishState.Third)
            {
                currLabel.BackColor = Color.FromArgb(4, 111, 187);
                this.DrawBorder(e.Graphics, Color.White, Color.Blue, (Label)sender);
                if (_currentNoticeType == NoticeType.ChangeNoticeInfo)
                {
                    lblStep3.Image = _imgStep2;
                }
                else
                {
                    lblStep3.Image = _imgStep3;
                }
                lblArrow3.Image = _imgArrow1;
            }
            else
            {
                currLabel.BackColor = Color.FromArgb(204, 204, 204);
                this.DrawBorder(e.Graphics, Color.White, Color.SlateGray, (Label)sender);
                if (_currentNoticeType == NoticeType.ChangeNoticeInfo)
                {
                    lblStep3.Image = _imgStep2_2;
                }
                else
                {
                    lblStep3.Image = _imgStep3_3;
                }
                
                lblArrow3.Image = _imgArrow2;
            }
        }

        private void lblFourth_Paint(object sender, PaintEventArgs e)
        {
            Label currLabel = (Label)sender;
            if (_state == BulletinPubishState.Fourth)
            {
                currLabel.BackColor = Color.FromArgb(4, 111, 187);
                this.DrawBorder(e.Graphics, Color.White, Color.Blue, (Label)sender);
                if (_currentNoticeType == NoticeType.ChangeNoticeInfo)
                {
                    lblStep4.Image = _imgStep3;
                }
                else
                {
                    lblStep4.Image = _imgStep4;
                }
                
                lblArrow4.Image = _imgArrow1;
            }
            else
            {
                currLabel.BackColor = Color.FromArgb(204, 204, 204);
                this.DrawBorder(e.Graphics, Color.White, Color.SlateGray, (Label)sender);
                if (_currentNoticeType == NoticeType.ChangeNoticeInfo)
                {
                    lblStep4.Image = _imgStep3_3;
                }
                else
                {
                    lblStep4.Image = _imgStep4_4;
                }
                
                lblArrow4.Image = _imgArrow2;
            }
        }

        private void lblFive_Paint(object sender, PaintEventArgs e)
        {
            Label currLabel = (Label)sender;
            // The last step has no arrow after it, so only its icon image changes here.
            if (_state == BulletinPubishState.Five)
            {
                currLabel.BackColor = Color.FromArgb(4, 111, 187);
                this.DrawBorder(e.Graphics, Color.White, Color.Blue, (Label)sender);
                if (_currentNoticeType == NoticeType.ChangeNoticeInfo)
                {
                    lblStep5.Image = _imgStep4;
                }
                else
                {
                    lblStep5.Image = _imgStep5;
                }
                
            }
            else
            {
                currLabel.BackColor = Color.FromArgb(204, 204, 204);
                this.DrawBorder(e.Graphics, Color.White, Color.SlateGray, (Label)sender);
                if (_currentNoticeType == NoticeType.ChangeNoticeInfo)
                {
                    lblStep5.Image = _imgStep4_4;
                }
                else
                {
                    lblStep5.Image = _imgStep5_5;
                }
                
            }
        }

        /// <summary>
        /// Requests from a sub-form typed "FrmCreateNewProject" are forwarded with this wizard as
        /// sender and the panel name "panelExMainDeep2". Every other request is passed on
        /// unchanged. Nothing is sent when the wizard's own event has no subscriber.
        /// </summary>
        private void RefreshEmbedSubForm(object sender, string formType, List<string> updateNodes)
        {
            if (RefreshFormInPanel != null)
            {
                if (formType == "FrmCreateNewProject")
                {
                    RefreshFormInPanel(this, "panelExMainDeep2", updateNodes);
                }
                else
                {
                    RefreshFormInPanel(sender, formType, updateNodes);
                }
            }
        }

        /// <summary>
        /// 文字上下左右均有border
        /// </summary>
        /// <param name="g"></param>
        /// <param name="foreColor"></param>
        /// <param name="borderColor"></param>
        /// <param name="label"></param>
        void DrawBorder(Graphics g, Color foreColor, Color borderColor, Label label)
        {
            // Sets the caption colour and draws a dashed border along the label's full client
            // rectangle, from (0,0) to its width and height.
            label.ForeColor = foreColor;

            Rectangle rec = new Rectangle(0, 0, label.Width, label.Height);
            ControlPaint.DrawBorder(g, rec, borderColor, ButtonBorderStyle.Dashed);
        }

        /// <summary>
        /// 刷新嵌套窗口
        /// </summary>
        /// <param name="embedForm"></param>
        /// <param name="panel"></param>
        public void RefreshEmbedForm(Control embedForm, PanelEx panel)
        {
            // Panels are matched by Name. The target panel is shown and fills the body, and the
            // other three are hidden and undocked. A panel matching none of the four still gets
            // Fill docking, but the others stay as they are.
            if (panelExFirst.Name == panel.Name)
            {
                panelExFirst.Dock = DockStyle.Fill;
                panelExFirst.Visible = true;

                panelExSecond.Visible = false;
                panelExSecond.Dock = DockStyle.None;
                panelExThird.Visible = false;
                panelExThird.Dock = DockStyle.None;
                panelExFourth.Visible = false;
                panelExFourth.Dock = DockStyle.None;

            }
            else if (panelExSecond.Name == panel.Name)
            {
                panelExFirst.Visible = false;
                panelExFirst.Dock = DockStyle.None;
                panelExThird.Visible = false;
                panelExThird.Dock = DockStyle.None;
                panelExFourth.Visible = false;
                panelExFourth.Dock = DockStyle.None;

                panelExSecond.Visible = true;
                panelExSecond.Dock = DockStyle.Fill;
            }
            else if (panelExThird.Name == panel.Name)
            {
                panelExFirst.Visible = false;
                panelExFirst.Dock = DockStyle.None;
                panelExSecond.Visible = false;
                panelExSecond.Dock = DockStyle.None;
                panelExFourth.Visible = false;
                panelExFourth.Dock = DockStyle.None;

                panelExThird.Visible = true;
                panelExThird.Dock = DockStyle.Fill;
            }
            else if (panelExFourth.Name == panel.Name)
            {

                panelExFirst.Visible = false;
                panelExFirst.Dock = DockStyle.None;
                panelExSecond.Visible = false;
                panelExSecond.Dock = DockStyle.None;
                panelExThird.Visible = false;
                panelExThird.Dock = DockStyle.None;

                panelExFourth.Visible = true;
                panelExFourth.Dock = DockStyle.Fill;
            }
            panel.Dock = DockStyle.Fill;
            FrmMainControl.Manager.EmbedControl(embedForm, panel);
            embedForm.Show();
            embedForm.BringToFront();
            embedForm.Refresh();
        }

        /// <summary>
        /// The first tick only sets _closeFlag. From the second tick on, each tick hides the upload
        /// overlay, because nothing shown here clears the flag again.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            if (_closeFlag)
            {
                panelUpload.Visible = false;
            }
            _closeFlag = true;
        }

        private bool _closeFlag = false;

        /// <summary>
        /// Keeps the enabled and disabled colours of the Next button in step with its Enabled
        /// value, so code elsewhere only has to set Enabled. btnForward_EnabledChanged does the
        /// same for Back.
        /// </summary>
        private void btnNext_EnabledChanged(object sender, EventArgs e)
        {
            Button btn = (Button)sender;
            if (btn.Enabled)
            {
                btn.BackColor = Color.FromArgb(17, 108, 201);
                btn.ForeColor = Color.White;
            }
            else
            {
                btn.BackColor = Color.FromArgb(204, 204, 204);
                btn.ForeColor = Color.White;
            }
        }

        private void btnForward_EnabledChanged(object sender, EventArgs e)
        {
            Button btn = (Button)sender;
            if (btn.Enabled)
            {
                btn.BackColor = Color.FromArgb(17, 108, 201);
                btn.ForeColor = Color.White;
            }
            else
            {
                btn.BackColor = Color.FromArgb(204, 204, 204);
                btn.ForeColor = Color.White;
            }
        }

        private void btnSign_Click(object sender, EventArgs e)
        {

        }

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the header of five captions, five step icons and four arrows, the body with four
        /// stacked content panels and a hidden upload overlay, and the bottom bar of buttons.
        /// InitFromData and SetNavigationBar replace the designer caption texts at run time.
        /// btnSign and panelEmpty start hidden.
        /// </summary>
        private void InitializeComponent()
        {
            TBorderRenderStyle headerBorderStyle = new TBorderRenderStyle();
            TBorderRenderStyle bodyBorderStyle = new TBorderRenderStyle();
            TBorderRenderStyle fourthBorderStyle = new TBorderRenderStyle();
            TBorderRenderStyle thirdBorderStyle = new TBorderRenderStyle();
            TBorderRenderStyle secondBorderStyle = new TBorderRenderStyle();
            TBorderRenderStyle firstBorderStyle = new TBorderRenderStyle();
            TBorderRenderStyle buttomBorderStyle = new TBorderRenderStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmCreateCandidateBulletinProcess));
            this.panelExHeader = new PanelEx();
            this.lblStep5 = new Label();
            this.lblFive = new Label();
            this.lblArrow4 = new Label();
            this.lblFourth = new Label();
            this.lblStep4 = new Label();
            this.lblArrow3 = new Label();
            this.lblStep3 = new Label();
            this.lblArrow2 = new Label();
            this.lblStep2 = new Label();
            this.lblArrow1 = new Label();
            this.lblStep1 = new Label();
            this.lblThird = new Label();
            this.lblSecond = new Label();
            this.lblFirst = new Label();
            this.panelExBody = new PanelEx();
            this.panelUpload = new Panel();
            this.lblUploadingFile = new Label();
            this.progressBarDownLoad = new ProgressBar();
            this.panelExFourth = new PanelEx();
            this.panelExThird = new PanelEx();
            this.panelExSecond = new PanelEx();
            this.panelExFirst = new PanelEx();
            this.panelExButtom = new PanelEx();
            this.btnSign = new Button();
            this.btnSave = new Button();
            this.panelEmpty = new Panel();
            this.picLoading = new PictureBox();
            this.btnForward = new Button();
            this.btnNextOrUpload = new Button();
            this.panelExHeader.SuspendLayout();
            this.panelExBody.SuspendLayout();
            this.panelUpload.SuspendLayout();
            this.panelExButtom.SuspendLayout();
            this.panelEmpty.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picLoading)).BeginInit();
            this.SuspendLayout();
            // 
            // panelExHeader
            // 
            this.panelExHeader.BackColor = SystemColors.Control;
            headerBorderStyle.LineColor = Color.LightGray;
            headerBorderStyle.LineWidth = 0F;
            headerBorderStyle.ShowRightLine = false;
            this.panelExHeader.BorderRenderStyle = headerBorderStyle;
            this.panelExHeader.Controls.Add(this.lblStep5);
            this.panelExHeader.Controls.Add(this.lblFive);
            this.panelExHeader.Controls.Add(this.lblArrow4);
            this.panelExHeader.Controls.Add(this.lblFourth);
            this.panelExHeader.Controls.Add(this.lblStep4);
            this.panelExHeader.Controls.Add(this.lblArrow3);
            this.panelExHeader.Controls.Add(this.lblStep3);
            this.panelExHeader.Controls.Add(this.lblArrow2);
            this.panelExHeader.Controls.Add(this.lblStep2);
            this.panelExHeader.Controls.Add(this.lblArrow1);
            this.panelExHeader.Controls.Add(this.lblStep1);
            this.panelExHeader.Controls.Add(this.lblThird);
            this.panelExHeader.Controls.Add(this.lblSecond);
            this.panelExHeader.Controls.Add(this.lblFirst);
            this.panelExHeader.Dock = DockStyle.Top;
            this.panelExHeader.Location = new Point(0, 0);
            this.panelExHeader.Name = "panelExHeader";
            this.panelExHeader.Size = new Size(1009, 52);
            this.panelExHeader.TabIndex = 5;
            // 
            // lblStep5
            // 
            this.lblStep5.Anchor = AnchorStyles.None;
            this.lblStep5.BackColor = Color.Transparent;
            this.lblStep5.Image = Properties.Resources.步骤5_5;
            this.lblStep5.Location = new Point(826, 7);
            this.lblStep5.Name = "lblStep5";
            this.lblStep5.Size = new Size(35, 36);
            this.lblStep5.TabIndex = 129;
            // 
            // lblFive
            // 
            this.lblFive.Anchor = AnchorStyles.None;
            this.lblFive.BackColor = Color.FromArgb(204, 204, 204);
            this.lblFive.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.lblFive.ForeColor = SystemColors.Window;
            this.lblFive.Location = new Point(866, 7);
            this.lblFive.Name = "lblFive";
            this.lblFive.Size = new Size(128, 38);
            this.lblFive.TabIndex = 128;
            this.lblFive.Text = "第五步：提交完成";
            this.lblFive.TextAlign = ContentAlignment.MiddleCenter;
            this.lblFive.Paint += new PaintEventHandler(this.lblFive_Paint);
            // 
            // lblArrow4
            // 
            this.lblArrow4.Anchor = AnchorStyles.None;
            this.lblArrow4.ForeColor = Color.Black;
            this.lblArrow4.Image = Properties.Resources.箭头2;
            this.lblArrow4.Location = new Point(792, 7);
            this.lblArrow4.Margin = new Padding(4, 0, 4, 0);
            this.lblArrow4.Name = "lblArrow4";
            this.lblArrow4.Size = new Size(32, 36);
            this.lblArrow4.TabIndex = 127;
            this.lblArrow4.Text = "     ";
            // 
            // lblFourth
            // 
            this.lblFourth.Anchor = AnchorStyles.None;
            this.lblFourth.BackColor = Color.FromArgb(204, 204, 204);
            this.lblFourth.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.lblFourth.ForeColor = SystemColors.Window;
            this.lblFourth.Location = new Point(662, 7);
            this.lblFourth.Name = "lblFourth";
            this.lblFourth.Size = new Size(128, 38);
            this.lblFourth.TabIndex = 126;
            this.lblFourth.Text = "第四步：文件签章";
            this.lblFourth.TextAlign = ContentAlignment.MiddleCenter;
            this.lblFourth.Paint += new PaintEventHandler(this.lblFourth_Paint);
            // 
            // lblStep4
            // 
            this.lblStep4.Anchor = AnchorStyles.None;
            this.lblStep4.BackColor = Color.Transparent;
            this.lblStep4.Image = Properties.Resources.步骤4_4;
            this.lblStep4.Location = new Point(623, 7);
            this.lblStep4.Name = "lblStep4";
            this.lblStep4.Size = new Size(35, 39);
            this.lblStep4.TabIndex = 125;
            // 
            // lblArrow3
            // 
            this.lblArrow3.Anchor = AnchorStyles.None;
            this.lblArrow3.ForeColor = Color.Black;
            this.lblArrow3.Image = Properties.Resources.箭头2;
            this.lblArrow3.Location = new Point(589, 7);
            this.lblArrow3.Margin = new Padding(4, 0, 4, 0);
            this.lblArrow3.Name = "lblArrow3";
            this.lblArrow3.Size = new Size(29, 39);
            this.lblArrow3.TabIndex = 124;
            this.lblArrow3.Text = "     ";
            // 
            // lblStep3
            // 
            this.lblStep3.Anchor = AnchorStyles.None;
            this.lblStep3.BackColor = Color.Transparent;
            this.lblStep3.Image = Properties.Resources.步骤3_3;
            this.lblStep3.Location = new Point(420, 7);
            this.lblStep3.Name = "lblStep3";
            this.lblStep3.Size = new Size(35, 39);
            this.lblStep3.TabIndex = 123;
            // 
            // lblArrow2
            // 
            this.lblArrow2.Anchor = AnchorStyles.None;
            this.lblArrow2.ForeColor = Color.Black;
            this.lblArrow2.Image = Properties.Resources.箭头2;
            this.lblArrow2.Location = new Point(386, 7);
            this.lblArrow2.Margin = new Padding(4, 0, 4, 0);
            this.lblArrow2.Name = "lblArrow2";
            this.lblArrow2.Size = new Size(29, 39);
            this.lblArrow2.TabIndex = 122;
            this.lblArrow2.Text = "     ";
            // 
            // lblStep2
            // 
            this.lblStep2.Anchor = AnchorStyles.None;
            this.lblStep2.BackColor = Color.Transparent;
            this.lblStep2.Image = Properties.Resources.步骤2_2;
            this.lblStep2.Location = new Point(217, 7);
            this.lblStep2.Name = "lblStep2";
            this.lblStep2.Size = new Size(35, 39);
            this.lblStep2.TabIndex = 121;
            // 
            // lblArrow1
            // 
            this.lblArrow1.Anchor = AnchorStyles.None;
            this.lblArrow1.ForeColor = Color.FromArgb(204, 204, 204);
            this.lblArrow1.Image = Properties.Resources.箭头1;
            this.lblArrow1.Location = new Point(184, 7);
            this.lblArrow1.Margin = new Padding(4, 0, 4, 0);
            this.lblArrow1.Name = "lblArrow1";
            this.lblArrow1.Size = new Size(29, 39);
            this.lblArrow1.TabIndex = 120;
            this.lblArrow1.Text = "       ";
            // 
            // lblStep1
            // 
            this.lblStep1.Anchor = AnchorStyles.None;
            this.lblStep1.BackColor = Color.Transparent;
            this.lblStep1.Image = Properties.Resources.步骤1;
            this.lblStep1.Location = new Point(15, 7);
            this.lblStep1.Name = "lblStep1";
            this.lblStep1.Size = new Size(35, 39);
            this.lblStep1.TabIndex = 119;
            // 
            // lblThird
            // 
            this.lblThird.Anchor = AnchorStyles.None;
            this.lblThird.BackColor = Color.FromArgb(204, 204, 204);
            this.lblThird.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.lblThird.ForeColor = SystemColors.Window;
            this.lblThird.Location = new Point(459, 7);
            this.lblThird.Name = "lblThird";
            this.lblThird.Size = new Size(128, 38);
            this.lblThird.TabIndex = 117;
            this.lblThird.Text = "第三步：生成PDF文件";
            this.lblThird.TextAlign = ContentAlignment.MiddleCenter;
            this.lblThird.Paint += new PaintEventHandler(this.lblThird_Paint);
            // 
            // lblSecond
            // 
            this.lblSecond.Anchor = AnchorStyles.None;
            this.lblSecond.BackColor = Color.FromArgb(204, 204, 204);
            this.lblSecond.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.lblSecond.ForeColor = SystemColors.Window;
            this.lblSecond.Location = new Point(256, 7);
            this.lblSecond.Name = "lblSecond";
            this.lblSecond.Size = new Size(128, 38);
            this.lblSecond.TabIndex = 117;
            this.lblSecond.Text = "第二步：填写中标候选人信息";
            this.lblSecond.TextAlign = ContentAlignment.MiddleCenter;
            this.lblSecond.Paint += new PaintEventHandler(this.lblSecond_Paint);
            // 
            // lblFirst
            // 
            this.lblFirst.Anchor = AnchorStyles.None;
            this.lblFirst.BackColor = Color.FromArgb(4, 111, 187);
            this.lblFirst.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.lblFirst.ForeColor = SystemColors.Window;
            this.lblFirst.Location = new Point(54, 7);
            this.lblFirst.Name = "lblFirst";
            this.lblFirst.Size = new Size(128, 38);
            this.lblFirst.TabIndex = 117;
            this.lblFirst.Text = "第一步：填写招标公告信息";
            this.lblFirst.TextAlign = ContentAlignment.MiddleCenter;
            this.lblFirst.Paint += new PaintEventHandler(this.lblFirst_Paint);
            // 
            // panelExBody
            // 
            this.panelExBody.BackColor = SystemColors.Control;
            bodyBorderStyle.LineColor = Color.LightGray;
            bodyBorderStyle.LineWidth = 0F;
            bodyBorderStyle.ShowBottomLine = false;
            bodyBorderStyle.ShowRightLine = false;
            bodyBorderStyle.ShowTopLine = false;
            this.panelExBody.BorderRenderStyle = bodyBorderStyle;
            this.panelExBody.Controls.Add(this.panelUpload);
            this.panelExBody.Controls.Add(this.panelExFourth);
            this.panelExBody.Controls.Add(this.panelExThird);
            this.panelExBody.Controls.Add(this.panelExSecond);
            this.panelExBody.Controls.Add(this.panelExFirst);
            this.panelExBody.Dock = DockStyle.Fill;
            this.panelExBody.Location = new Point(0, 52);
            this.panelExBody.Margin = new Padding(4);
            this.panelExBody.Name = "panelExBody";
            this.panelExBody.Padding = new Padding(22, 0, 22, 0);
            this.panelExBody.Size = new Size(1009, 475);
            this.panelExBody.TabIndex = 6;
            // 
            // panelUpload
            // 
            this.panelUpload.Anchor = AnchorStyles.None;
            this.panelUpload.BackColor = Color.FromArgb(69, 69, 69);
            this.panelUpload.Controls.Add(this.lblUploadingFile);
            this.panelUpload.Controls.Add(this.progressBarDownLoad);
            this.panelUpload.Location = new Point(274, 182);
            this.panelUpload.Name = "panelUpload";
            this.panelUpload.Size = new Size(460, 111);
            this.panelUpload.TabIndex = 12;
            this.panelUpload.Visible = false;
            // 
            // lblUploadingFile
            // 
            this.lblUploadingFile.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.lblUploadingFile.AutoEllipsis = true;
            this.lblUploadingFile.BackColor = Color.Transparent;
            this.lblUploadingFile.Font = new Font("微软雅黑", 13F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.lblUploadingFile.ForeColor = Color.White;
            this.lblUploadingFile.Location = new Point(24, 33);
            this.lblUploadingFile.Name = "lblUploadingFile";
            this.lblUploadingFile.Size = new Size(412, 21);
            this.lblUploadingFile.TabIndex = 23;
            this.lblUploadingFile.Text = "正在上传招标文件...";
            // 
            // progressBarDownLoad
            // 
            this.progressBarDownLoad.ForeColor = Color.RoyalBlue;
            this.progressBarDownLoad.Location = new Point(27, 67);
            this.progressBarDownLoad.Name = "progressBarDownLoad";
            this.progressBarDownLoad.Size = new Size(409, 10);
            this.progressBarDownLoad.TabIndex = 22;
            // 
            // panelExFourth
            // 
            this.panelExFourth.AutoScroll = true;
            this.panelExFourth.BackColor = Color.Transparent;
            fourthBorderStyle.LineColor = Color.LightGray;
            fourthBorderStyle.LineWidth = 0.5F;
            this.panelExFourth.BorderRenderStyle = fourthBorderStyle;
            this.panelExFourth.Location = new Point(393, 321);
            this.panelExFourth.Name = "panelExFourth";
            this.panelExFourth.Size = new Size(200, 100);
            this.panelExFourth.TabIndex = 0;
            this.panelExFourth.Visible = false;
            // 
            // panelExThird
            // 
            this.panelExThird.AutoScroll = true;
            this.panelExThird.BackColor = Color.Transparent;
            thirdBorderStyle.LineColor = Color.LightGray;
            thirdBorderStyle.LineWidth = 0.5F;
            this.panelExThird.BorderRenderStyle = thirdBorderStyle;
            this.panelExThird.Location = new Point(718, 156);
            this.panelExThird.Name = "panelExThird";
            this.panelExThird.Size = new Size(200, 100);
            this.panelExThird.TabIndex = 0;
            // 
            // panelExSecond
            // 
            this.panelExSecond.AutoScroll = true;
            this.panelExSecond.BackColor = Color.Transparent;
            secondBorderStyle.LineColor = Color.LightGray;
            secondBorderStyle.LineWidth = 0.5F;
            this.panelExSecond.BorderRenderStyle = secondBorderStyle;
            this.panelExSecond.Location = new Point(393, 156);
            this.panelExSecond.Name = "panelExSecond";
            this.panelExSecond.Size = new Size(200, 100);
            this.panelExSecond.TabIndex = 0;
            // 
            // panelExFirst
            // 
            this.panelExFirst.AutoScroll = true;
            this.panelExFirst.BackColor = Color.Transparent;
            firstBorderStyle.LineColor = Color.LightGray;
            firstBorderStyle.LineWidth = 0.5F;
            this.panelExFirst.BorderRenderStyle = firstBorderStyle;
            this.panelExFirst.Location = new Point(68, 156);
            this.panelExFirst.Name = "panelExFirst";
            this.panelExFirst.Size = new Size(200, 100);
            this.panelExFirst.TabIndex = 0;
            // 
            // panelExButtom
            // 
            this.panelExButtom.BackColor = SystemColors.Control;
            buttomBorderStyle.LineColor = Color.LightGray;
            buttomBorderStyle.LineWidth = 0.5F;
            buttomBorderStyle.ShowRightLine = false;
            this.panelExButtom.BorderRenderStyle = buttomBorderStyle;
            this.panelExButtom.Controls.Add(this.btnSign);
            this.panelExButtom.Controls.Add(this.btnSave);
            this.panelExButtom.Controls.Add(this.panelEmpty);
            this.panelExButtom.Controls.Add(this.btnForward);
            this.panelExButtom.Controls.Add(this.btnNextOrUpload);
            this.panelExButtom.Dock = DockStyle.Bottom;
            this.panelExButtom.Location = new Point(0, 527);
            this.panelExButtom.Name = "panelExButtom";
            this.panelExButtom.Size = new Size(1009, 59);
            this.panelExButtom.TabIndex = 7;
            // 
            // btnSign
            // 
            this.btnSign.Anchor = AnchorStyles.Top | AnchorStyles.Bottom;
            this.btnSign.BackColor = Color.FromArgb(0, 192, 0);
            this.btnSign.Cursor = Cursors.Hand;
            this.btnSign.FlatAppearance.BorderSize = 0;
            this.btnSign.FlatStyle = FlatStyle.Flat;
            this.btnSign.Font = new Font("微软雅黑", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.btnSign.ForeColor = Color.White;
            this.btnSign.Location = new Point(667, 13);
            this.btnSign.Name = "btnSign";
            this.btnSign.Size = new Size(105, 32);
            this.btnSign.TabIndex = 56;
            this.btnSign.Text = "电子签章";
            this.btnSign.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btnSign.UseVisualStyleBackColor = false;
            this.btnSign.Visible = false;
            this.btnSign.Click += new EventHandler(this.btnSign_Click);
            // 
            // btnSave
            // 
            this.btnSave.Anchor = AnchorStyles.Top | AnchorStyles.Bottom;
            this.btnSave.BackColor = Color.FromArgb(17, 108, 201);
            this.btnSave.Cursor = Cursors.Hand;
            this.btnSave.FlatAppearance.BorderSize = 0;
            this.btnSave.FlatStyle = FlatStyle.Flat;
            this.btnSave.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.btnSave.ForeColor = Color.White;
            this.btnSave.Location = new Point(468, 14);
            this.btnSave.Margin = new Padding(3, 5, 3, 5);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new Size(94, 31);
            this.btnSave.TabIndex = 55;
            this.btnSave.Text = "另存为";
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Visible = false;
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            // 
            // panelEmpty
            // 
            this.panelEmpty.Controls.Add(this.picLoading);
            this.panelEmpty.Location = new Point(817, 5);
            this.panelEmpty.Name = "panelEmpty";
            this.panelEmpty.Size = new Size(150, 49);
            this.panelEmpty.TabIndex = 53;
            this.panelEmpty.Visible = false;
            // 
            // picLoading
            // 
            this.picLoading.Anchor = AnchorStyles.None;
            this.picLoading.BackColor = Color.Transparent;
            this.picLoading.Image = ((Image)(resources.GetObject("picLoading.Image")));
            this.picLoading.Location = new Point(60, 7);
            this.picLoading.Name = "picLoading";
            this.picLoading.Size = new Size(32, 32);
            this.picLoading.TabIndex = 84;
            this.picLoading.TabStop = false;
            // 
            // btnForward
            // 
            this.btnForward.Anchor = AnchorStyles.Top | AnchorStyles.Bottom;
            this.btnForward.BackColor = Color.FromArgb(17, 108, 201);
            this.btnForward.Cursor = Cursors.Hand;
            this.btnForward.FlatAppearance.BorderSize = 0;
            this.btnForward.FlatStyle = FlatStyle.Flat;
            this.btnForward.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.btnForward.ForeColor = Color.White;
            this.btnForward.Location = new Point(368, 14);
            this.btnForward.Margin = new Padding(3, 5, 3, 5);
            this.btnForward.Name = "btnForward";
            this.btnForward.Size = new Size(94, 31);
            this.btnForward.TabIndex = 11;
            this.btnForward.Text = "上一步";
            this.btnForward.UseVisualStyleBackColor = false;
            this.btnForward.EnabledChanged += new EventHandler(this.btnForward_EnabledChanged);
            this.btnForward.Click += new EventHandler(this.btnForward_Click);
            // 
            // btnNextOrUpload
            // 
            this.btnNextOrUpload.Anchor = AnchorStyles.Top | AnchorStyles.Bottom;
            this.btnNextOrUpload.BackColor = Color.FromArgb(17, 108, 201);
            this.btnNextOrUpload.Cursor = Cursors.Hand;
            this.btnNextOrUpload.FlatAppearance.BorderSize = 0;
            this.btnNextOrUpload.FlatStyle = FlatStyle.Flat;
            this.btnNextOrUpload.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.btnNextOrUpload.ForeColor = Color.White;
            this.btnNextOrUpload.Location = new Point(568, 14);
            this.btnNextOrUpload.Margin = new Padding(3, 5, 3, 5);
            this.btnNextOrUpload.Name = "btnNextOrUpload";
            this.btnNextOrUpload.Size = new Size(93, 31);
            this.btnNextOrUpload.TabIndex = 10;
            this.btnNextOrUpload.Text = "下一步";
            this.btnNextOrUpload.UseVisualStyleBackColor = false;
            this.btnNextOrUpload.EnabledChanged += new EventHandler(this.btnNext_EnabledChanged);
            this.btnNextOrUpload.Click += new EventHandler(this.btnNext_Click);
            // 
            // FrmCreateCandidateBulletinProcess
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new Size(1009, 586);
            this.Controls.Add(this.panelExBody);
            this.Controls.Add(this.panelExButtom);
            this.Controls.Add(this.panelExHeader);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "FrmCreateCandidateBulletinProcess";
            this.Text = "FrmCreateCandidateProcess";
            this.Load += new EventHandler(this.FrmCreateCandidateProcess_Load);
            this.panelExHeader.ResumeLayout(false);
            this.panelExBody.ResumeLayout(false);
            this.panelUpload.ResumeLayout(false);
            this.panelExButtom.ResumeLayout(false);
            this.panelEmpty.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picLoading)).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// panelExFirst to panelExFourth hold the step sub-forms and are switched by
        /// RefreshEmbedForm. panelUpload is the progress overlay, shown and hidden by the save and
        /// submit paths.
        /// </summary>
        private PanelEx panelExHeader;
        private Label lblThird;
        private Label lblSecond;
        private Label lblFirst;
        private PanelEx panelExBody;
        private PanelEx panelExFourth;
        private PanelEx panelExThird;
        private PanelEx panelExSecond;
        private PanelEx panelExFirst;
        private PanelEx panelExButtom;
        private Panel panelEmpty;
        private PictureBox picLoading;
        private Button btnForward;
        /// <summary>
        /// Its Text is read by the Fourth case of btnNext_Click to choose between submitting and
        /// moving on. The captions set in the Next, Back and signing-mode handlers therefore also
        /// set what the next click will do.
        /// </summary>
        private Button btnNextOrUpload;
        private Panel panelUpload;
        private Label lblUploadingFile;
        private ProgressBar progressBarDownLoad;
        private Label lblStep1;
        private Label lblStep2;
        private Label lblArrow1;
        private Label lblStep3;
        private Label lblArrow2;
        private Button btnSave;
        private Button btnSign;
        private Label lblFourth;
        private Label lblStep4;
        private Label lblArrow3;
        private Label lblStep5;
        private Label lblFive;
        private Label lblArrow4;
    }
}
