/*
 * Runs a five-step wizard for creating and submitting a notice. `_state` records the current step.
 * The Next and Back handlers switch on it, embed the matching child form into one of four body
 * panels through RefreshEmbedForm, and reset button captions, visibility and Enabled. Before
 * leaving a step, Next raises that step's LoadingModelEventHandler event, which the child form
 * subscribes to, and a false result keeps the user on the step. Submitting and temporary saving
 * both serialize the global CountryNoticeInfo to XML, zip it under a GUID name and upload it
 * through an AsynchLoader job, passing every UI change back through Invoke. The upload callbacks
 * then re-enable the buttons. Steps three and four share the PDF form in panelExThird, and step
 * five uses panelExFourth.
 */
namespace WELRITEC.CountryPublicBiddingInfo.Views.Bulletins
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using Comm.Controls.VCL;
    using Comm.Library;
    using Comm.Library.Asynchronous;
    using Comm.Library.FileTransfer;
    using Comm.Library.XML;
    using WELRITEC.BaseLibrary;
    using WELRITEC.CountryPublicBiddingInfo.Common.Enums;
    using WELRITEC.CountryPublicBiddingInfo.Common.Global;
    using WELRITEC.CountryPublicBiddingInfo.Properties;
    using PublicBiddingInfoService.Model;
    using WELRITEC.FrmMessageBox;

    public partial class FrmCreateBulletinProcess : Form
    {
        /// <summary>
        /// btnSave's caption doubles as its mode. btnSave_Click compares Text with this constant
        /// and with Storage to choose between copying the PDF to a local file and saving
        /// temporarily to the server.
        /// </summary>
        private const string SaveAs = "另存为";
        /// <summary>
        /// The current wizard step, set to First at the end of InitFromData. The Next and Back
        /// handlers read it to choose their transition. Each header label's Paint handler reads it
        /// to decide whether that label is drawn as active, which is why panelExHeader is refreshed
        /// after every change.
        /// </summary>
        private BulletinPubishState _state;
        // Header images are read once and reused on every paint.
        private readonly Image _imgArrow1 = Resources.箭头1;
        private readonly Image _imgArrow2 = Resources.箭头2;
        /// <summary>
        /// Images come in pairs per step. The plain name is the icon shown while that step is
        /// active, and the name with the repeated suffix is the icon shown otherwise, as the Paint
        /// handlers below assign them.
        /// </summary>
        private readonly Image _imgStep1 = Resources.步骤1;
        private readonly Image _imgStep1_1 = Resources.步骤1_1;
        private readonly Image _imgStep2 = Resources.步骤2;
        private readonly Image _imgStep2_2 = Resources.步骤2_2;
        private readonly Image _imgStep3 = Resources.步骤3;
        private readonly Image _imgStep3_3 = Resources.步骤3_3;
        private readonly Image _imgStep4 = Resources.步骤4;
        private readonly Image _imgStep4_4 = Resources.步骤4_4;
        private readonly Image _imgStep5 = Resources.步骤5;
        private readonly Image _imgStep5_5 = Resources.步骤5_5;
        /// <summary>
        /// Child forms are created lazily, at most once each, and kept for the life of this form.
        /// Going Back and Next again therefore reuses the same instance and whatever the user
        /// entered in it. Each field stays null until its step is first reached.
        /// </summary>
        private FrmCreateBiddingBulletin _frmCreateNewBulletinInfo = null;
        private FrmCreateSelectionBulletin _frmCreateSelectionBulletin = null;
        private FrmAddPackInfo _frmAddPackInfo = null;
        private FrmUploadBulletinAttachment _frmUploadBulletinAttachment = null;
        private FrmShowPDF _frmShowPDF = null;
        private FrmAddAttachment _frmAddAttachment = null;
        /// <summary>
        /// Caption btnSave carries on the info and attachment steps. In btnSave_Click it selects
        /// the server-side temporary save.
        /// </summary>
        private const string Storage = "暂存";
        /// <summary>
        /// Runs the upload and save jobs. AsyncLoadData dispatches on the LoaderObject.Pool passed
        /// to Start.
        /// </summary>
        private AsynchLoader _asynchLoader;
        /// <summary>
        /// Upload category handed to GetUploadBulletinFileInf for both submit and temporary save.
        /// The constructor switches it to "consultNoticeFile" for SelectionBulletin.
        /// </summary>
        private string _noticeType = "noticeFile";
        /// <summary>
        /// Two-tick latch used by timer1_Tick: the first tick sets it, and from then on every tick
        /// hides panelUpload.
        /// </summary>
        private bool _closeFlag = false;

        /// <summary>
        /// 当前公告类型
        /// </summary>
        public NoticeType _currentType
        {
            get;
            set;
        }

        /// <summary>
        /// A handler returns false to veto leaving the current step, and btnNext_Click then returns
        /// without changing `_state`. When a multicast delegate of this type is invoked, only the
        /// last handler's return value comes back. That is why AddBasicInfosIntoModel is cleared
        /// before its single handler is attached.
        /// </summary>
        public delegate bool LoadingModelEventHandler(object sender, EventArgs e);
        public event LoadingModelEventHandler AddBasicInfosIntoModel;
        public event LoadingModelEventHandler AddPackInfoIntoModel;
        public event LoadingModelEventHandler BulletPubishFormLoadingModel;
        public event LoadingModelEventHandler PDFEditFormLoadingModel;
        /// <summary>
        /// CreateSuccess is raised on the UI thread after the final upload completes and the
        /// success message has been closed.
        /// </summary>
        public delegate void RefreshFromEvent();
        public event RefreshFromEvent CreateSuccess;
        public event EventHandler UpdateUserInfolHanddle;
        /// <summary>
        /// Child forms raise their own RefreshFormInPanel, and RefreshEmbedSubForm relays it
        /// through this event to whoever hosts the wizard.
        /// </summary>
        public delegate void RefreshForm(object sender, string type, System.Collections.Generic.List<string> updateNodes);
        public event RefreshForm RefreshFormInPanel;


        /// <summary>
        /// `noticeType` fixes the first-step form, the first label's text, the PDF template path
        /// and the success message. `isNew` controls whether the global project and notice are
        /// cleared and whether InitFromData builds blank or pre-filled forms.
        /// </summary>
        public FrmCreateBulletinProcess(NoticeType noticeType, bool isNew = true)
        {
            InitializeComponent();
            // Selection notices are uploaded under a different category name. Every other type
            // keeps "noticeFile".
            if (noticeType == NoticeType.SelectionBulletin)
            {
                this._noticeType = "consultNoticeFile";
            }
            //开始一个新项目时清空全局变量
            if (isNew)
            {
                // The globals are cleared here, before Load fires, because InitFromData reads
                // GlobalVariable.Manager.CurrentCountryNoticeInfo when it builds the first-step
                // form.
                FrmMainControl.Manager.ResetGlobalVariable(false);
                GlobalVariable.Manager.CurrentCountryTenderProject = null;
                GlobalVariable.Manager.CurrentCountryNoticeInfo = null;
            }
            _currentType = noticeType;
            // The loader reports back to this form. AsyncLoadData does the work for both
            // LoaderPool.UploadFile and LoaderPool.SaveFile jobs.
            _asynchLoader = new AsynchLoader();
            _asynchLoader.InvokeParameterizedMethod += AsyncLoadData;
            _asynchLoader.InvokeParameterizedMethodCompleted += AsynchLoadDataComplete;
            _asynchLoader.ParentControl = this;
            // `_isNew` is read by InitFromData during Load and passed to FrmAddPackInfo, so it
            // must be set before the form is shown.
            _isNew = isNew;
        }

        /// <summary>
        /// 标记为新增还是修改
        /// </summary>
        public bool _isNew { get; set; }

        /// <summary>
        /// Load runs after the constructor has set `_currentType` and `_isNew`, so the step-one
        /// form can be built from them.
        /// </summary>
        private void FrmCreateNewBulletin_Load(object sender, EventArgs e)
        {
            InitFromData();
        }

        /// <summary>
        /// Sets up step one: the label text by notice type, the first-step form, and its save
        /// handler. It ends by setting `_state` to First.
        /// </summary>
        private void InitFromData()
        {
            // Back has nowhere to go from step one. Disabling it also fires
            // btnForward_EnabledChanged, which greys the button.
            btnForward.Enabled = false;
            // BiddingBulletin and PreQualificationBulletin get their own captions. Any other type,
            // including SelectionBulletin, falls to the consulting-selection caption.
            if (_currentType == NoticeType.BiddingBulletin)
            {
                this.lblFirst.Text = "第一步：填写招标投标邀请书信息";
            }
            else if (_currentType == NoticeType.PreQualificationBulletin)
            {
                this.lblFirst.Text = "第一步：填写资格预审公告";
            }
            else
            {
                this.lblFirst.Text = "第一步：填写咨询服务遴选信息";
            }

            // Selection notices use FrmCreateSelectionBulletin and every other type uses
            // FrmCreateBiddingBulletin. For each form, a read-only client or an edit gets the
            // current global notice, and a new notice gets a blank form.
            if (_currentType == NoticeType.SelectionBulletin)
            {
                // In read-only mode no save handler is attached, so Next from step one goes
                // straight on without validation.
                if (Consts.ClientIsRead || !_isNew)
                {
                    this._frmCreateSelectionBulletin = new FrmCreateSelectionBulletin(GlobalVariable.Manager.CurrentCountryNoticeInfo);
                    this._frmCreateSelectionBulletin.RefreshFormInPanel += this.RefreshEmbedSubForm;
                    if (!Consts.ClientIsRead)
                    {
                        // Clearing first guarantees exactly one subscriber, even if InitFromData
                        // runs again. The bool btnNext_Click checks then comes from this form.
                        AddBasicInfosIntoModel = null;
                        AddBasicInfosIntoModel += this._frmCreateSelectionBulletin.LoadingModelDataBeforeLeave;    
                    }
                    this.RefreshEmbedForm(this._frmCreateSelectionBulletin, this.panelExFirst);
                }
                else
                {
                    this._frmCreateSelectionBulletin = new FrmCreateSelectionBulletin();
                    this._frmCreateSelectionBulletin.RefreshFormInPanel += this.RefreshEmbedSubForm;
                    AddBasicInfosIntoModel = null;
                    AddBasicInfosIntoModel += this._frmCreateSelectionBulletin.LoadingModelDataBeforeLeave;
                    this.RefreshEmbedForm(this._frmCreateSelectionBulletin, this.panelExFirst);
                }
            }
            else
            {
                if (Consts.ClientIsRead || !_isNew)
                {
                    this._frmCreateNewBulletinInfo = new FrmCreateBiddingBulletin(_currentType, GlobalVariable.Manager.CurrentCountryNoticeInfo);
                    this._frmCreateNewBulletinInfo.RefreshFormInPanel += this.RefreshEmbedSubForm;
                    if (!Consts.ClientIsRead)
                    {
                        AddBasicInfosIntoModel = null;
                        AddBasicInfosIntoModel += this._frmCreateNewBulletinInfo.LoadingModelDataBeforeLeave;    
                    }
                    this.RefreshEmbedForm(this._frmCreateNewBulletinInfo, this.panelExFirst);
                }
                else
                {
                    this._frmCreateNewBulletinInfo = new FrmCreateBiddingBulletin(this._currentType);
                    this._frmCreateNewBulletinInfo.RefreshFormInPanel += this.RefreshEmbedSubForm;
                    AddBasicInfosIntoModel = null;
                    AddBasicInfosIntoModel += this._frmCreateNewBulletinInfo.LoadingModelDataBeforeLeave;
                    this.RefreshEmbedForm(this._frmCreateNewBulletinInfo, this.panelExFirst);
                }
            }
            // `_state` is set only after the form is embedded. The header labels pick up the First
            // styling on their next paint.
            this._state = BulletinPubishState.First;
        }

        //点击下一步按钮
        private void btnNext_Click(object sender, EventArgs e)
        {
            // Handles Next. Each case runs the current step's save event, creates or refreshes the
            // next child form, embeds it, updates the buttons and advances `_state`. An exception
            // is only logged, and `_state` keeps whatever value it had when the throw happened.
            try
            {
                switch (_state)
                {
                    // Step one to step two. Validation and saving of step one happen through
                    // AddBasicInfosIntoModel before anything changes.
                    case BulletinPubishState.First:
                        //跳转页面前调用子页面保存方法
                        if (AddBasicInfosIntoModel != null)
                        {
                            if (!AddBasicInfosIntoModel(sender, e))
                            {
                                return;
                            }
                        }
                        // FrmAddPackInfo is built once, and its save handler is attached only
                        // then, so repeated visits don't stack handlers. Later visits call InitUI
                        // to refresh the existing instance instead.
                        if (_frmAddPackInfo == null)
                        {
                            _frmAddPackInfo = new FrmAddPackInfo(_isNew);
                            if (!Consts.ClientIsRead) AddPackInfoIntoModel += _frmAddPackInfo.LoadingModelDataBeforeLeave;
                        }
                        else
                        {
                            _frmAddPackInfo.InitUI();
                        }
                        RefreshEmbedForm(_frmAddPackInfo, panelExSecond);
                        btnForward.BackColor = Color.FromArgb(17, 108, 201);
                        btnForward.Enabled = true;
                        btnNextOrUpload.BackColor = Color.FromArgb(17, 108, 201);
                        btnNextOrUpload.Enabled = true;
                        // On step two the save button means the temporary server save. It is
                        // hidden for a read-only client.
                        btnSave.Visible = !Consts.ClientIsRead;
                        btnSave.Text = Storage;
                        _state = BulletinPubishState.Second;
                        btnForward.Visible = true;
                        break;
                    // Step two to step three, the PDF page.
                    case BulletinPubishState.Second:
                        //跳转页面前调用子页面保存方法
                        if (AddPackInfoIntoModel != null)
                        {
                            if (!AddPackInfoIntoModel(sender, e))
                            {
                                return;
                            }
                        }

                        // A read-only client downloads the existing PDF. Otherwise the PDF form is
                        // built from a template at
                        // TemplatePath/<type>/<type><TemplateFileExtention>; for BiddingBulletin
                        // that is TemplatePath\BiddingBulletin\BiddingBulletin plus the extension.
                        if (Consts.ClientIsRead)
                        {
                            if (_frmShowPDF == null)
                            {
                                _frmShowPDF = new FrmShowPDF(_currentType);
                                this.RefreshEmbedForm(this._frmShowPDF, this.panelExThird);
                                this._frmShowPDF.DownLoadPDFFileAsync();
                                this._frmShowPDF.SetAttachmentMode();
                            }
                            else
                            {
                                this.RefreshEmbedForm(this._frmShowPDF, this.panelExThird);
                                this._frmShowPDF.SetAttachmentMode();
                            }
                        }
                        else
                        {
                            if (_frmShowPDF == null)
                            {
                                string sourceFilePath = System.IO.Path.Combine(System.IO.Path.Combine(Consts.TemplatePath, _currentType.ToString()), _currentType.ToString() + Consts.TemplateFileExtention);
                                _frmShowPDF = new FrmShowPDF(sourceFilePath, _currentType);
                                this.RefreshEmbedForm(this._frmShowPDF, this.panelExThird);
                                _frmShowPDF.SetAttachmentMode();
                                // Attached only when the PDF form is first created, so step four's
                                // save handler is never doubled.
                                PDFEditFormLoadingModel += _frmShowPDF.LoadingModelDataBeforeLeave;
                            }
                            else
                            {
                                this.RefreshEmbedForm(this._frmShowPDF, this.panelExThird);
                                _frmShowPDF.SetAttachmentMode();
                            }
                            // The code "01" triggers UpdateDataItemAsync and "02" triggers
                            // DownLoadPDFFileAsync. "00" and any other value leave the PDF form as
                            // it is.
                            switch (Consts.UpdateOrDownLoadPdf)
                            {
                                case "00":
                                    break;
                                case "01":
                                    _frmShowPDF.UpdateDataItemAsync();
                                    break;
                                case "02":
                                    _frmShowPDF.DownLoadPDFFileAsync();
                                    break;
                            }
                        }
                        // This case runs on every visit to step three. Removing the handlers
                        // before adding them keeps exactly one subscription per event.
                        _frmShowPDF.ChangeSignatureMode -= _frmShowPDF_ChangeSignatureMode;
                        _frmShowPDF.QRSignatureSuccess -= _frmShowPDF_QRSignatureSuccess;
                        _frmShowPDF.ChangeSignatureMode += _frmShowPDF_ChangeSignatureMode;
                        _frmShowPDF.QRSignatureSuccess += _frmShowPDF_QRSignatureSuccess;
                        // Reaching the PDF page resets these flags, whichever branch created or
                        // reused the form.
                        this._isLeavePdfPage = false;
                        Consts.IsCreatedPdf = true;
                        Consts.IsSavedChanges = false;
                        if (Consts.ClientIsRead)
                        {
                            btnNextOrUpload.Enabled = false;
                        }
                        else
                        {
                            btnNextOrUpload.Enabled = true;
                        }
                        // Save As is offered on the PDF page even to a read-only client, because
                        // it only copies the local PDF.
                        btnSave.Visible = true;
                        btnSave.Text = SaveAs;
                        _state = BulletinPubishState.Third;
                        btnNextOrUpload.Text = "下一步";
                        break;
                    // Step three to step four. The PDF form is told which signing mode to use
                    // first: the stored default, or the user's choice from a dialog when none is
                    // stored. A null from the dialog callback is treated as false.
                    case BulletinPubishState.Third:
                        System.Nullable<bool> isQrCodeMode = FrmMainControl.Manager.GetDefSignMode();
                        if (isQrCodeMode == null)
                        {
                            FrmSetDefSignMode d = new FrmSetDefSignMode() {StartPosition = FormStartPosition.CenterParent};
                            d.SetSignModeEvent += (object isQRCode, EventArgs e2) =>
                            {
                                if (isQRCode != null)
                                {
                                    this._frmShowPDF.SetDefSignMode((bool) isQRCode);
                                }
                                else
                                {
                                    this._frmShowPDF.SetDefSignMode(false);
                                }
                            };
                            d.ShowDialog(this);
                            d.Dispose();
                        }
                        else
                        {
                            this._frmShowPDF.SetDefSignMode(isQrCodeMode.Value);
                            // Save As is hidden when the stored default is QR signing. In the
                            // dialog branch, visibility is left to the ChangeSignatureMode
                            // handler.
                            btnSave.Visible = !isQrCodeMode.Value;
                        }
                        this._isLeavePdfPage = false;
                        Consts.IsCreatedPdf = true;
                        Consts.IsSavedChanges = false;
                        if (Consts.ClientIsRead)
                        {
                            btnNextOrUpload.Enabled = false;
                        }
                        else
                        {
                            btnNextOrUpload.Enabled = true;
                        }
                        btnSave.Text = SaveAs;
                        _state = BulletinPubishState.Fourth;
                        // These two lines run after the ClientIsRead branch above, so they decide
                        // the final Enabled value. If IsSelectedQRCode is false, the caption is
                        // "下一步" and Enabled is true. If it is true, the caption is "发布" and
                        // Enabled follows QRSignatureSucceed.
                        btnNextOrUpload.Text = (Consts.IsSelectedQRCode) ? "发布" : "下一步";
                        btnNextOrUpload.Enabled = !Consts.IsSelectedQRCode ? true : Consts.QRSignatureSucceed;
                        break;
                    // On step four a "提交" or "发布" caption means submit now, skipping the
                    // attachment step. Any other caption runs the PDF save event and moves on to
                    // step five.
                    case BulletinPubishState.Fourth:
                        //跳过PDF生成与签名部分
                        if (btnNextOrUpload.Text == "提交" || btnNextOrUpload.Text=="发布")
                        {
                            //先手印校验
                            if (!this.SubmitWarningAboutSignature())
                            {
                                return;
                            }

                            // The generated PDF is copied over the signed-file name before upload,
                            // overwriting any earlier copy. A failure is only logged and the
                            // upload still starts.
                            try
                            {
                                System.IO.File.Copy(System.IO.Path.Combine(Consts.BulletinEditPath, Consts.BulletinPDFFile),
                                    System.IO.Path.Combine(Consts.BulletinEditPath, Consts.BulletinPDFSignedFile), true);
                            }
                            catch (Exception ex)
                            {
                                LogHelper.WriteLog("pdf复制为附件pdf失败：" + ex);
                            }
                            // Next, Back and Save are disabled before the job starts so the upload
                            // can't be started twice. The upload callbacks re-enable them through
                            // SetEnabledTrueButton.
                            FrmMainControl.Manager.SetEnabledFalseButton(new System.Collections.Generic.List<Button> {this.btnNextOrUpload, this.btnForward, this.btnSave});
                            // UploadFile makes AsyncLoadData run asyncUploadFileMethord.
                            LoaderObject loaderObject = new LoaderObject { Pool = LoaderPool.UploadFile };
                            _asynchLoader.Start(loaderObject);
                            break;
                        }
                        //跳转页面前调用子页面保存方法
                        if (PDFEditFormLoadingModel != null)
                        {
                            if (!PDFEditFormLoadingModel(sender, e))
                            {
                                return;
                            }
                        }
                        // The attachment form is created once. Its AddSignedFile and DeleteFile
                        // events toggle Next as files come and go.
                        if (_frmUploadBulletinAttachment == null)
                        {
                            _frmUploadBulletinAttachment = new FrmUploadBulletinAttachment(_currentType);
                            this._frmUploadBulletinAttachment.AddSignedFile += this.AddSignedFileHandle;
                            this._frmUploadBulletinAttachment.DeleteFile += this.DelSignedFileHandle;
                            BulletPubishFormLoadingModel += this._frmUploadBulletinAttachment.LoadingModelDataBeforeLeave;
                        }
                        // Called on every entry to step five, not only when the form is created.
                        this._frmUploadBulletinAttachment.CopyQRCodeSignature();
                        RefreshEmbedForm(_frmUploadBulletinAttachment, panelExFourth);

                        // Submit is allowed once the QR signature has succeeded or at least one
                        // attachment exists. With QRSignatureSucceed false and an empty list, Next
                        // stays disabled until AddSignedFileHandle fires.
                        if (Consts.QRSignatureSucceed || (_frmUploadBulletinAttachment._attachementList != null && _frmUploadBulletinAttachment._attachementList.Count > 0))
                        {
                            btnNextOrUpload.Enabled = true;
                        }
                        else
                        {
                            btnNextOrUpload.Enabled = false;
                        }
                        // From here Next reads "提交" and Save goes back to the temporary server
                        // save.
                        this._state = BulletinPubishState.Five;
                        btnSave.Text = Storage;
                        btnNextOrUpload.Text = "提交";
                        break;
                    // Final submit. The signature check runs first, then the attachment form's
                    // save event. `_state` stays Five, so after a failed upload the user can press
                    // Submit again.
                    case BulletinPubishState.Five:
                        //先手印校验
                        if (!this.SubmitWarningAboutSignature())
                        {
                            return;
                        }
                        //跳转页面前调用子页面保存方法
                        if (BulletPubishFormLoadingModel != null)
                        {
                            if (!BulletPubishFormLoadingModel(sender, e))
                            {
                                return;
                            }
                        }
                        //上传公告文件
                        FrmMainControl.Manager.SetEnabledFalseButton(new System.Collections.Generic.List<Button> {this.btnNextOrUpload, this.btnForward, this.btnSave});
                        LoaderObject loaderObject11 = new LoaderObject { Pool = LoaderPool.UploadFile };
                        _asynchLoader.Start(loaderObject11);
                        break;
                }
                // Repaints the header so each label's Paint handler restyles it for the new
                // `_state`.
                this.panelExHeader.Refresh();
            }
            catch (Exception exc)
            {
                // Errors are only logged. No message is shown to the user here.
                LogHelper.WriteLog(exc.Message);
            }
            finally
            {
                // The finally block also runs after the early returns from vetoed steps, so the
                // header always matches `_state`.
                this.panelExHeader.Refresh();
            }
        }

        /// <summary>
        /// Wraps the manager's signature check on the current global notice. A false result is
        /// logged and stops the submit.
        /// </summary>
        private bool SubmitWarningAboutSignature()
        {
            if (!FrmMainControl.Manager.SubmitWarningAboutSignature(GlobalVariable.Manager.CurrentCountryNoticeInfo))
            {
                LogHelper.WriteLog("未签个人章");
                return false;
            }
            return true;
        }

        /// <summary>
        /// Last signing mode reported by the PDF form through ChangeSignatureMode.
        /// </summary>
        private bool _isQRSignature = true;

        /// <summary>
        /// Raised by the PDF form after a QR signature succeeds. This is what enables "发布" in QR
        /// mode.
        /// </summary>
        private void _frmShowPDF_QRSignatureSuccess(object sender, EventArgs e)
        {
            btnNextOrUpload.Enabled = true;
        }

        /// <summary>
        /// Called by the PDF form when the signing mode switches. QR mode hides Save As and turns
        /// Next into "发布", enabled only once QRSignatureSucceed is true. The other mode restores
        /// "下一步" and Save As, but a read-only client returns without touching the buttons.
        /// </summary>
        private void _frmShowPDF_ChangeSignatureMode(bool isQRSignature)
        {
            _isQRSignature = isQRSignature;
            if (isQRSignature)
            {
                btnSave.Visible = false;
                btnNextOrUpload.Text = "发布";
                btnNextOrUpload.Enabled = Consts.QRSignatureSucceed;
            }
            else
            {
                if (Consts.ClientIsRead) return;
                btnSave.Visible = true;
                btnNextOrUpload.Text = "下一步";
                btnNextOrUpload.Enabled = true;
            }
        }

        /// <summary>
        /// 添加签章文件事件驱动
        /// </summary>
        /// <param name="sender">参数</param>
        /// <param name="e">e参数</param>
        private void AddSignedFileHandle(object sender, EventArgs e)
        {
            // Any added signed file makes submission possible, whatever the QR state.
            btnNextOrUpload.Enabled = true;
        }

        /// <summary>
        /// 删除签章文件事件驱动
        /// </summary>
        /// <param name="sender">参数</param>
        /// <param name="e">e参数</param>
        private void DelSignedFileHandle(object sender, EventArgs e)
        {
            // Removing a signed file disables submission unless the QR signature has already
            // succeeded or an attached file remains.
            if (!Consts.QRSignatureSucceed && (_frmUploadBulletinAttachment == null || _frmUploadBulletinAttachment._attachementList == null || _frmUploadBulletinAttachment._attachementList.Count == 0))
            {
                btnNextOrUpload.Enabled = false;
            }
        }

        //点击上一步按钮
        private void btnForward_Click(object sender, EventArgs e)
        {
            // Handles Back. Each case re-embeds the already created form of the previous step and
            // restores that step's captions. No save event is raised, so edits on the page being
            // left stay only in its child form until Next is pressed again.
            switch (_state)
            {
                // Back is disabled on step one, so this case does nothing.
                case BulletinPubishState.First:
                    break;
                // Returns to whichever first-step form InitFromData built for this notice type.
                // Back is disabled again and Save is hidden.
                case BulletinPubishState.Second:
                    this._state = BulletinPubishState.First;
                    if (_currentType == NoticeType.SelectionBulletin)
                    {
                        this.RefreshEmbedForm(this._frmCreateSelectionBulletin, this.panelExFirst);
                    }
                    else
                    {
                        this.RefreshEmbedForm(this._frmCreateNewBulletinInfo, this.panelExFirst);
                    }
                    btnForward.Enabled = false;
                    btnSave.Visible = false;
                    break;
                // Leaving the PDF page for the info step: Save becomes the temporary save again
                // and `_isLeavePdfPage` is set.
                case BulletinPubishState.Third:
                    this.RefreshEmbedForm(this._frmAddPackInfo, this.panelExSecond);
                    btnSave.Visible = !Consts.ClientIsRead;
                    btnSave.Text = Storage;
                    btnForward.Enabled = true;
                    btnNextOrUpload.Enabled = true;
                    _isLeavePdfPage = true;
                    btnNextOrUpload.Text = "下一步";
                    btnNextOrUpload.Enabled = true;
                    _state = BulletinPubishState.Second;
                    break;
                // Steps three and four show the same PDF form in panelExThird. Only `_state`, the
                // captions and SetAttachmentMode differ.
                case BulletinPubishState.Fourth:
                    this.RefreshEmbedForm(this._frmShowPDF, this.panelExThird);
                    this._frmShowPDF.SetAttachmentMode();
                    btnNextOrUpload.Enabled = true;
                    btnSave.Text = SaveAs;
                    btnSave.Visible = true;
                    btnNextOrUpload.Text = "下一步";
                    this._state = BulletinPubishState.Third;
                    break;
                // Returning from attachments applies the same rule as entering step four: Next is
                // enabled unless QR signing is selected and hasn't succeeded yet.
                case BulletinPubishState.Five:
                    this.RefreshEmbedForm(this._frmShowPDF, this.panelExThird);
                    btnSave.Text = SaveAs;
                    btnNextOrUpload.Text = "下一步";
                    btnNextOrUpload.Enabled = !Consts.IsSelectedQRCode || Consts.QRSignatureSucceed;
                    this._state = BulletinPubishState.Fourth;
                    break;
            }
            this.panelExHeader.Refresh();
        }

        /// <summary>
        /// Runs for each AsynchLoader job and dispatches on Pool. The methods it calls reach the
        /// controls only through Invoke. Exceptions that escape them are logged here.
        /// </summary>
        private void AsyncLoadData(ref LoaderObject loaderObject)
        {
            try
            {
                switch (loaderObject.Pool)
                {
                    case LoaderPool.UploadFile:
                        this.asyncUploadFileMethord(null);
                        break;
                    case LoaderPool.SaveFile:
                        this.asyncSaveFileMethord(null);
                        break;
                }
            }
            catch (Exception exc)
            {
                LogHelper.WriteLog(exc.Message);
            }
        }

        private void AsynchLoadDataComplete(ref LoaderObject loaderObject)
        {
            switch (loaderObject.Pool)
            {
                case LoaderPool.UploadFile:
                    break;
            }
        }

        /// <summary>
        /// Submit pipeline: show the progress panel, stamp the global notice, serialize it to
        /// bulletinInfo.xml under BulletinEditPath, zip it under a GUID name, then upload. A zip
        /// failure or an exception shows an error and re-enables the buttons.
        /// </summary>
        private void asyncUploadFileMethord(object obj)
        {
            try
            {
                LogHelper.WriteLog($"{DateTime.Now}: 开始上传文件");
                // Invoke waits for the UI thread to apply these changes. The two status texts are
                // refreshed explicitly because the label would not repaint in between otherwise.
                this.Invoke(new MethodInvoker(() =>
                {
                    progressBarDownLoad.Value = 0;
                    ResetPanelUploadLocation();
                    panelUpload.Visible = true;
                    panelUpload.BringToFront();
                    this.lblUploadingFile.Text = "准备上传文件...";
                    this.lblUploadingFile.Refresh();
                    this.lblUploadingFile.Text = "正在压缩文件...";
                    this.lblUploadingFile.Refresh();
                }));
                // These fields are set before serialization so they end up in the uploaded XML. A
                // null or empty NoticeId is normalized to an empty string.
                GlobalVariable.Manager.CurrentCountryNoticeInfo.AuditStates = "00";
                GlobalVariable.Manager.CurrentCountryNoticeInfo.PlatformCode = FrmMainControl.Manager.GetPlatformCode();
                GlobalVariable.Manager.CurrentCountryNoticeInfo.ClientCode = Consts.MembershipApp.LoginAccount.ClientCode;
                GlobalVariable.Manager.CurrentCountryNoticeInfo.OrgName = Consts.MembershipApp.LoginAccount.OrganizationName;
                if (string.IsNullOrEmpty(GlobalVariable.Manager.CurrentCountryNoticeInfo.NoticeId))
                {
                    GlobalVariable.Manager.CurrentCountryNoticeInfo.NoticeId = string.Empty;
                }

                GlobalVariable.Manager.CurrentCountryNoticeInfo.IsCreatePdf = "01";
                // IsQRCodeSignature is "01" only when QR signing was chosen, the attachments were
                // not changed, and the QR signature succeeded. In every other case it is "00".
                if (Consts.IsSelectedQRCode && !Consts.IsChangedAttachment && Consts.QRSignatureSucceed)
                {
                    GlobalVariable.Manager.CurrentCountryNoticeInfo.IsQRCodeSignature = "01";
                }
                else
                {
                    GlobalVariable.Manager.CurrentCountryNoticeInfo.IsQRCodeSignature = "00";
                }
				// Both file names are reassigned before each use, because ZipBulletinfiles
				// receives them and the XML path is built from the first.
				Consts.BulletinInfoFileName = "bulletinInfo.xml";
				Consts.BulletinInfoFileIndexFileName = "bulletinInfoFileIndex.xml";
                string bulletinInfoFilePath = System.IO.Path.Combine(Consts.BulletinEditPath, Consts.BulletinInfoFileName);
				XmlSerializerHelper.SerializerToFile<CountryNoticeInfo>(GlobalVariable.Manager.CurrentCountryNoticeInfo, "countryNoticeInfo", bulletinInfoFilePath);
                LogHelper.WriteLog($"{DateTime.Now}: 压缩公告文件");
                // Format "N" gives 32 hex digits without hyphens, so each attempt creates a new
                // archive name such as 32 hex characters followed by ".egg".
                string bulletinExmFileName = Guid.NewGuid().ToString("N") + ".egg";
                string err = "";
                //压缩文件
                if (!FrmMainControl.Manager.ZipBulletinfiles(bulletinExmFileName, Consts.BulletinInfoFileName, Consts.BulletinInfoFileIndexFileName, out err))
                {
                    this.Invoke(new MethodInvoker(() =>
                    {
                        progressBarDownLoad.Value = 0;
                        this.panelUpload.Visible = false;
                        FrmMessage.ShowModal("上传公告文件错误！\r\n" + err);
                        this.panelUpload.Visible = false;
                        btnForward.Enabled = true;
                        btnForward.BackColor = Color.FromArgb(17, 108, 201);
                        btnNextOrUpload.Enabled = true;
                        btnNextOrUpload.BackColor = Color.FromArgb(17, 108, 201);
                        FrmMainControl.Manager.SetEnabledTrueButton();
                    }));
                    return;
                }
                LogHelper.WriteLog($"{DateTime.Now}: 上传公告文件");
                // Runs on the same thread, after zipping has succeeded.
                UploadBulletinFile(bulletinExmFileName);
            }
            catch (Exception exc)
            {
                LogHelper.WriteLog(exc.Message);
                // Any unexpected error hides the panel and hands the buttons back, so the user can
                // retry from the same step.
                this.Invoke(new MethodInvoker(() =>
                {
                    progressBarDownLoad.Value = 0;
                    this.panelUpload.Visible = false;
                    FrmMessage.ShowModal("上传公告文件错误！");
                    btnForward.Enabled = true;
                    btnNextOrUpload.Enabled = true;
                    FrmMainControl.Manager.SetEnabledTrueButton();
                }));
            }
        }

        //上传招标公告（zip）
        public void UploadBulletinFile(string bulletinExmFileName)
        {
            // Uploads the zip produced by asyncUploadFileMethord. The transfer's outcome arrives
            // through the four events wired below. If the file is missing, buttons are re-enabled
            // and a message is shown.
            try
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    this.lblUploadingFile.Text = "正在上传文件...";
                }));
                string fileName = System.IO.Path.Combine(Consts.BulletinEditPath, bulletinExmFileName);
                if (System.IO.File.Exists(fileName))
                {
                    IUploadFile projectUpload = FrmMainControl.Manager.GetUploadBulletinFileInf(fileName, _noticeType);
                    // Exception, progress and speed handlers are shared with the temporary save.
                    // Only the completion handler differs.
                    projectUpload.FileTransferException += Project_UpLoadFileTransferException;
                    projectUpload.ProgressChanged += Project_UpLoadTranProgress;
                    projectUpload.OnTimeChanged += FileUpload_OnTimeChanged;
                    projectUpload.FileTranOver += Project_UpLoadTranOver;
                    projectUpload.UploadFile();
                }
                else
                {
                    this.Invoke(new MethodInvoker(() =>
                    {
                        FrmMainControl.Manager.SetEnabledTrueButton();
                        string err = "";
                        err = "公告文件不存在！";
                        FrmMessage.ShowModal(err);
                    }));
                }
            }
            catch (Exception ex)
            {
                // Errors thrown while setting up the transfer are only logged.
                LogHelper.WriteLog("上传公告文件报错", ex);
            }
        }

        /// <summary>
        /// 上传失败
        /// </summary>
        private void Project_UpLoadFileTransferException(object sender, Exception exception, ref bool abort)
        {
            // Upload failure: restores the panel and buttons on the UI thread, then sets the ref
            // flag `abort` for the uploader after Invoke has returned.
            System.Windows.Forms.MethodInvoker method = new System.Windows.Forms.MethodInvoker(() =>
            {
                progressBarDownLoad.Value = 0;
                this.panelUpload.Visible = false;
                FrmMessage.ShowModal("上传公告文件错误！");
                LogHelper.WriteLog("上传公告文件", exception);
                this.panelUpload.Visible = false;
                btnForward.Enabled = true;
                btnForward.BackColor = Color.FromArgb(17, 108, 201);
                btnNextOrUpload.Enabled = true;
                btnNextOrUpload.BackColor = Color.FromArgb(17, 108, 201);
                FrmMainControl.Manager.SetEnabledTrueButton();
            });
            this.Invoke(method);
            abort = true;
        }

        /// <summary>
        /// 上传进度
        /// </summary>
        private void Project_UpLoadTranProgress(object sender, double totalBytes, double transBytes, double progressPercentage, double speed)
        {
            // Convert.ToInt32 rounds half to even, so 42.5 becomes 42 and 42.6 becomes 43. A value
            // outside the progress bar's default 0–100 range throws and is logged instead of
            // shown.
            MethodInvoker method = new MethodInvoker(() =>
            {
                try
                {
                    progressBarDownLoad.Visible = true;
                    progressBarDownLoad.Value = Convert.ToInt32(progressPercentage);
                }
                catch (Exception e)
                {
                    LogHelper.WriteLog(e.Message);
                }
            });
            this.Invoke(method);
        }

        /// <summary>
        /// 上传速度改变
        /// </summary>
        private void FileUpload_OnTimeChanged(object sender, double totalBytes, double transBytes, double speed)
        {
            // Replaces the status text with the formatted speed, overwriting the earlier stage
            // messages.
            this.Invoke(new MethodInvoker(() =>
            {
                this.lblUploadingFile.Text = "上传速度：" + CommonFunctions.GetSpeed(speed);
            }));
        }

        /// <summary>
        /// 招标公告上传完成
        /// </summary>
        private void Project_UpLoadTranOver(object sender, string fileName, string url, ref object responseData)
        {
            // Successful submit: re-enables the buttons, hides the panel and shows a message
            // chosen by notice type, then raises CreateSuccess. `_state` is left unchanged.
            try
            {
                if (responseData != null)
                {
                }
                System.Windows.Forms.MethodInvoker method = new System.Windows.Forms.MethodInvoker(() =>
                {
                    FrmMainControl.Manager.SetEnabledTrueButton();
                    btnNextOrUpload.Enabled = true;
                    btnForward.Enabled = true;
                    panelUpload.Visible = false;
                    panelUpload.Refresh();
                    string message="";
                    // Each of the three known notice types has its own success text. Any other
                    // type gets the generic one.
                    if (this._currentType == NoticeType.PreQualificationBulletin)
                    {
                        message = "资格预审公告提交成功！";
                    }
                    else if (this._currentType == NoticeType.BiddingBulletin)
                    {
                        message = "招标投标邀请书提交成功！";
                    }
                    else if (this._currentType == NoticeType.SelectionBulletin)
                    {
                        message = "咨询服务遴选公告提交成功！";
                    }
                    else
                    {
                        message = "公告提交成功！";
                    }
                    FrmMessage.ShowModal(message);
                    LogHelper.WriteLog($"{DateTime.Now}: {message}");
                    // Raised after the modal message closes, so subscribers act only after the
                    // user has seen the result.
                    if (CreateSuccess != null)
                    {
                        CreateSuccess();
                    }
                });
                this.Invoke(method);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message);
            }
        }

        /// <summary>
        /// 暂存文件到服务器
        /// </summary>
        private void asyncSaveFileMethord(object obj)
        {
            // Temporary save: the same serialize–zip–upload sequence as submit. It stamps only
            // AuditStates and NoticeId and leaves the platform, client, PDF and QR fields as they
            // are. Completion goes to UploadTempFile_TranOver.
            try
            {
                LogHelper.WriteLog($"{DateTime.Now}: 正在保存公告信息");
                this.Invoke(new MethodInvoker(() =>
                {
                    progressBarDownLoad.Value = 0;
                    ResetPanelUploadLocation();
                    panelUpload.Visible = true;
                    panelUpload.BringToFront();
                    this.lblUploadingFile.Text = "正在保存公告信息...";
                    this.lblUploadingFile.Refresh();
                }));
				Consts.BulletinInfoFileName = "bulletinInfo.xml";
				Consts.BulletinInfoFileIndexFileName = "bulletinInfoFileIndex.xml";
                // Stamped before serialization so the saved XML carries this audit state.
                GlobalVariable.Manager.CurrentCountryNoticeInfo.AuditStates = "03";
                if (string.IsNullOrEmpty(GlobalVariable.Manager.CurrentCountryNoticeInfo.NoticeId))
                {
                    GlobalVariable.Manager.CurrentCountryNoticeInfo.NoticeId = string.Empty;
                }
                string bulletinInfoFilePath = System.IO.Path.Combine(Consts.BulletinEditPath, Consts.BulletinInfoFileName);
                XmlSerializerHelper.SerializerToFile<CountryNoticeInfo>(GlobalVariable.Manager.CurrentCountryNoticeInfo, "countryNoticeInfo", bulletinInfoFilePath);
                LogHelper.WriteLog($"{DateTime.Now}: 压缩公告临时文件");
                string bulletinExmFileName = Guid.NewGuid().ToString("N") + ".egg";
                string err = "";
                //压缩文件
                if (!FrmMainControl.Manager.ZipBulletinfiles(bulletinExmFileName, Consts.BulletinInfoFileName, Consts.BulletinInfoFileIndexFileName, out err))
                {
                    this.Invoke(new MethodInvoker(() =>
                    {
                        progressBarDownLoad.Value = 0;
                        this.panelUpload.Visible = false;
                        FrmMessage.ShowModal("上传公告文件错误！\r\n" + err);
                        this.panelUpload.Visible = false;
                        btnForward.Enabled = true;
                        btnForward.BackColor = Color.FromArgb(17, 108, 201);
                        btnNextOrUpload.Enabled = true;
                        btnNextOrUpload.BackColor = Color.FromArgb(17, 108, 201);
                        FrmMainControl.Manager.SetEnabledTrueButton();
                    }));
                    return;
                }
                LogHelper.WriteLog($"{DateTime.Now}: 上传临时公告文件");
                UploadTempBulletinFile(bulletinExmFileName);
            }
            catch (Exception exc)
            {
                // Failures show a temporary-save error and re-enable the buttons through the
                // manager only.
                LogHelper.WriteLog(exc.Message);
                this.Invoke(new MethodInvoker(() =>
                {
                    progressBarDownLoad.Value = 0;
                    this.panelUpload.Visible = false;
                    FrmMessage.ShowModal("暂存公告文件错误！");
                    FrmMainControl.Manager.SetEnabledTrueButton();
                }));
            }
        }

        //上传招标公告（zip）
        public void UploadTempBulletinFile(string bulletinExmFileName)
        {
            // Same steps as UploadBulletinFile, with the same upload category, but completion is
            // handled by UploadTempFile_TranOver.
            try
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    this.lblUploadingFile.Text = "开始暂存到服务器...";
                }));
                string fileName = System.IO.Path.Combine(Consts.BulletinEditPath, bulletinExmFileName);
                if (System.IO.File.Exists(fileName))
                {
                    IUploadFile projectUpload = FrmMainControl.Manager.GetUploadBulletinFileInf(fileName, _noticeType);
                    projectUpload.FileTransferException += Project_UpLoadFileTransferException;
                    projectUpload.ProgressChanged += Project_UpLoadTranProgress;
                    projectUpload.OnTimeChanged += FileUpload_OnTimeChanged;
                    projectUpload.FileTranOver += UploadTempFile_TranOver;
                    projectUpload.UploadFile();
                }
                else
                {
                    this.Invoke(new MethodInvoker(() =>
                    {
                        FrmMainControl.Manager.SetEnabledTrueButton();
                        string err = "";
                        err = "公告文件不存在！";
                        FrmMessage.ShowModal(err);
                    }));
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("上传公告文件报错", ex);
            }
        }

        /// <summary>
        /// 文件暂存完成
        /// </summary>
        private void UploadTempFile_TranOver(object sender, string fileName, string url, ref object responseData)
        {
            // Temporary save finished. Buttons come back only through SetEnabledTrueButton, and no
            // event is raised, so the wizard stays on its current step.
            try
            {
                if (responseData != null)
                {
                }
                System.Windows.Forms.MethodInvoker method = new System.Windows.Forms.MethodInvoker(() =>
                {
                    FrmMainControl.Manager.SetEnabledTrueButton();
                    panelUpload.Visible = false;
                    panelUpload.Refresh();
                    FrmMessage.ShowModal("暂存成功！");
                    LogHelper.WriteLog($"{DateTime.Now}: 暂存成功");
                });
                this.Invoke(method);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message);
            }
        }

        /// <summary>
        /// 设置进度条窗体位置
        /// </summary>
        private void ResetPanelUploadLocation()
        {
            // Centres the panel in the form. With a 1004×588 form and a 460×111 panel, Left =
            // 544/2 = 272 and Top = 477/2 = 238, using integer division.
            panelUpload.Left = (this.Width - panelUpload.Width) / 2;
            panelUpload.Top = (this.Height - panelUpload.Height) / 2;
        }

        //点击暂存（含另存为）按钮
        private void btnSave_Click(object sender, EventArgs e)
        {
            // Save As needs the PDF path that the PDF form fills in once loading finishes, so an
            // empty path stops with a wait message.
            if (btnSave.Text == SaveAs)
            {
                if (string.IsNullOrEmpty(Consts.CurrentBulletinPDFFile))
                {
                    FrmMessage.ShowModal("请等待公告文件加载完成，再进行此操作！");
                    return;
                }
                System.Windows.Forms.SaveFileDialog saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
                saveFileDialog1.Filter = "PDF文件|*.pdf";
                saveFileDialog1.AddExtension = true;
                // The suggested name is the notice name with \ / : * ? " < > removed; for example
                // "A/B:C" becomes "ABC".
                saveFileDialog1.FileName = GlobalVariable.Manager.CurrentCountryNoticeInfo.NoticeName;
                saveFileDialog1.FilterIndex = 2;
                saveFileDialog1.RestoreDirectory = true;
                try
                {
                    string name = saveFileDialog1.FileName;
                    name =name.Replace("\\", "");
                    name =name.Replace("/", "");
                    name =name.Replace(":", "");
                    name =name.Replace("*", "");
                    name =name.Replace("?", "");
                    name =name.Replace("\"", "");
                    name =name.Replace("<", "");
                    name =name.Replace(">", "");
                    saveFileDialog1.FileName = name;
                    if (saveFileDialog1.ShowDialog() == DialogResult.OK)
                    {
                        // ".pdf" is appended only if the name contains it nowhere, compared
                        // case-insensitively. "notice" becomes "notice.pdf", while "Notice.PDF" is
                        // kept.
                        if (!saveFileDialog1.FileName.ToLower().Contains(".pdf"))
                        {
                            saveFileDialog1.FileName = saveFileDialog1.FileName + ".pdf";
                        }
                        // Overwrites an existing file at the chosen location.
                        System.IO.File.Copy(Consts.CurrentBulletinPDFFile, saveFileDialog1.FileName, true);
                        FrmMessage.ShowModal($"{System.IO.Path.GetFileName(saveFileDialog1.FileName)}文件保存成功");
                    }
                }
                catch (System.Exception ex)
                {
                    // After any failure the dialog opens once more with an empty name. A second
                    // failure only shows a message.
                    Comm.Library.LogHelper.WriteLog("pdf另存为异常", ex);
                    //重试
                    saveFileDialog1.FileName = "";
                    if (saveFileDialog1.ShowDialog() == DialogResult.OK)
                    {
                        if (!saveFileDialog1.FileName.ToLower().Contains(".pdf"))
                        {
                            saveFileDialog1.FileName = saveFileDialog1.FileName + ".pdf";
                        }
                        try
                        {
                            System.IO.File.Copy(Consts.CurrentBulletinPDFFile, saveFileDialog1.FileName, true);
                            FrmMessage.ShowModal($"{System.IO.Path.GetFileName(saveFileDialog1.FileName)}文件保存成功");
                        }
                        catch (System.Exception ex2)
                        {
                            Comm.Library.LogHelper.WriteLog("pdf另存为异常", ex2);
                            FrmMessage.ShowModal("文件保存失败！");
                        }
                    }
                }
            }
            // Temporary save: SetValueWhenSave copies the current step's data into the global
            // notice, and a false result aborts. The buttons are then locked and a SaveFile job is
            // started.
            if (btnSave.Text == Storage)
            {
                //保存公告内容到全局变量
                if (!FrmMainControl.Manager.SetValueWhenSave(this._state, GlobalVariable.Manager.CurrentCountryNoticeInfo, this._frmAddPackInfo))
                {
                    return;
                }
                FrmMainControl.Manager.SetEnabledFalseButton(new System.Collections.Generic.List<Button> {this.btnNextOrUpload, this.btnForward, this.btnSave});
                //暂存到服务器
                LoaderObject loaderObject = new LoaderObject { Pool = LoaderPool.SaveFile };
                _asynchLoader.Start(loaderObject);
            }
        }

        /// <summary>
        /// Each header label restyles itself on paint from `_state`. Active means blue background
        /// with a blue dashed border; otherwise it gets a grey background and slate border. It also
        /// sets its step icon and the arrow after it.
        /// </summary>
        private void lblFirst_Paint(object sender, PaintEventArgs e)
        {
            Label label = ((Label)sender);
            if (_state == BulletinPubishState.First)
            {
                label.BackColor = Color.FromArgb(4, 111, 187);
                DrawBorder(e.Graphics, Color.White, Color.Blue, ((Label)sender));
                lblArrow1.Image = _imgArrow1;
                lblStep1.Image = _imgStep1;
            }
            else
            {
                label.BackColor = Color.FromArgb(204, 204, 204);
                DrawBorder(e.Graphics, Color.White, Color.SlateGray, ((Label)sender));
                lblArrow1.Image = _imgArrow2;
                lblStep1.Image = _imgStep1_1;
            }
        }

        /// <summary>
        /// Same pattern for step two, which also controls lblArrow2.
        /// </summary>
        private void lblSecond_Paint(object sender, PaintEventArgs e)
        {
            Label label = ((Label)sender);
            if (_state == BulletinPubishState.Second)
            {
                label.BackColor = Color.FromArgb(4, 111, 187);
                DrawBorder(e.Graphics, Color.White, Color.Blue, ((Label)sender));
                lblStep2.Image = _imgStep2;
                lblArrow2.Image = _imgArrow1;
            }
            else
            {
                label.BackColor = Color.FromArgb(204, 204, 204);
                DrawBorder(e.Graphics, Color.White, Color.SlateGray, ((Label)sender));
                lblStep2.Image = _imgStep2_2;
                lblArrow2.Image = _imgArrow2;
            }
        }

        /// <summary>
        /// Same pattern for step three, which also controls lblArrow3.
        /// </summary>
        private void lblThird_Paint(object sender, PaintEventArgs e)
        {
            Label label = ((Label)sender);
            if (_state == BulletinPubishState.Third)
            {
                label.BackColor = Color.FromArgb(4, 111, 187);
                DrawBorder(e.Graphics, Color.White, Color.Blue, ((Label)sender));
                lblArrow3.Image = _imgArrow1;
                lblStep3.Image = _imgStep3;
            }
            else
            {
                label.BackColor = Color.FromArgb(204, 204, 204);
                DrawBorder(e.Graphics, Color.White, Color.SlateGray, ((Label)sender));
                lblArrow3.Image = _imgArrow2;
                lblStep3.Image = _imgStep3_3;
            }
        }

        /// <summary>
        /// Same pattern for step four, which also controls lblArrow4.
        /// </summary>
        private void lblFourth_Paint(object sender, PaintEventArgs e)
        {
            Label label = ((Label)sender);
            if (_state == BulletinPubishState.Fourth)
            {
                label.BackColor = Color.FromArgb(4, 111, 187);
                DrawBorder(e.Graphics, Color.White, Color.Blue, ((Label)sender));
                lblStep4.Image = _imgStep4;
                lblArrow4.Image = _imgArrow1;
            }
            else
            {
                label.BackColor = Color.FromArgb(204, 204, 204);
                DrawBorder(e.Graphics, Color.White, Color.SlateGray, ((Label)sender));
                lblStep4.Image = _imgStep4_4;
                lblArrow4.Image = _imgArrow2;
            }
        }

        /// <summary>
        /// Step five is last, so only its icon changes and there is no arrow.
        /// </summary>
        private void lblFive_Paint(object sender, PaintEventArgs e)
        {
            Label label = ((Label)sender);
            if (_state == BulletinPubishState.Five)
            {
                label.BackColor = Color.FromArgb(4, 111, 187);
                DrawBorder(e.Graphics, Color.White, Color.Blue, ((Label)sender));
                lblStep5.Image = _imgStep5;
            }
            else
            {
                label.BackColor = Color.FromArgb(204, 204, 204);
                DrawBorder(e.Graphics, Color.White, Color.SlateGray, ((Label)sender));
                lblStep5.Image = _imgStep5_5;
            }
        }

        /// <summary>
        /// Relays a child's refresh request to this form's subscribers. The type
        /// "FrmCreateNewProject" is rewritten to the panel name "panelExMainDeep2", with this form
        /// as sender. If nothing subscribes, nothing happens.
        /// </summary>
        private void RefreshEmbedSubForm(object sender,string formType, System.Collections.Generic.List<string> updateNodes)
        {
            if (this.RefreshFormInPanel != null)
            {
                if (formType == "FrmCreateNewProject")
                {
                    this.RefreshFormInPanel(this, "panelExMainDeep2", updateNodes);
                }
                else
                {
                    this.RefreshFormInPanel(sender, formType, updateNodes);
                }
            }
        }

        /// <summary>
        /// 绘制标签的边框
        /// </summary>
        /// <param name="g"></param>
        /// <param name="foreColor"></param>
        /// <param name="borderColor"></param>
        /// <param name="label"></param>
        private void DrawBorder(Graphics g, Color foreColor, Color borderColor, Label label)
        {
            // Sets the text colour and draws a dashed outline over the label's full size. For a
            // 128×38 label the rectangle is (0, 0, 128, 38).
            label.ForeColor = foreColor;
            Rectangle rect = new Rectangle(0, 0, label.Width, label.Height);
            ControlPaint.DrawBorder(g, rect, borderColor, ButtonBorderStyle.Dashed);
        }

        /// <summary>
        /// Picks the target panel by Name. Exactly one of the four body panels ends up visible and
        /// docked Fill, and the others are hidden with Dock None. An unrecognized name leaves the
        /// panels as they were, but the form is still embedded.
        /// </summary>
        public void RefreshEmbedForm(Control embedForm, PanelEx panel)
        {
            if (panel.Name == "panelExFirst")
            {
                this.panelExFirst.Dock = DockStyle.Fill;
                this.panelExFirst.Visible = true;
                this.panelExSecond.Visible = false;
                this.panelExSecond.Dock = DockStyle.None;
                this.panelExThird.Visible = false;
                this.panelExThird.Dock = DockStyle.None;
                this.panelExFourth.Visible = false;
                this.panelExFourth.Dock = DockStyle.None;
            }
            else if (panel.Name == "panelExSecond")
            {
                this.panelExFirst.Visible = false;
                this.panelExFirst.Dock = DockStyle.None;
                this.panelExThird.Visible = false;
                this.panelExThird.Dock = DockStyle.None;
                this.panelExFourth.Visible = false;
                this.panelExFourth.Dock = DockStyle.None;

                this.panelExSecond.Visible = true;
                this.panelExSecond.Dock = DockStyle.Fill;
            }
            else if (panel.Name == "panelExThird")
            {
                this.panelExFirst.Visible = false;
                this.panelExFirst.Dock = DockStyle.None;
                this.panelExSecond.Visible = false;
                this.panelExSecond.Dock = DockStyle.None;

                this.panelExFourth.Visible = false;
                this.panelExFourth.Dock = DockStyle.None;
                this.panelExThird.Visible = true;
                this.panelExThird.Dock = DockStyle.Fill;
            }
            else if (panel.Name == "panelExFourth")
            {
                this.panelExFirst.Visible = false;
                this.panelExFirst.Dock = DockStyle.None;
                this.panelExSecond.Visible = false;
                this.panelExSecond.Dock = DockStyle.None;
                this.panelExThird.Visible = false;
                this.panelExThird.Dock = DockStyle.None;
                this.panelExFourth.Visible = true;
                this.panelExFourth.Dock = DockStyle.Fill;
            }
            // The manager places the child form inside the panel. It is then shown, raised and
            // repainted so it appears immediately.
            FrmMainControl.Manager.EmbedControl(embedForm, panel);
            embedForm.Show();
            embedForm.BringToFront();
            embedForm.Refresh();
        }

        /// <summary>
        /// Fires every 1000 ms while the timer runs. The first tick only arms `_closeFlag`, and
        /// every later tick hides panelUpload, since the flag is never cleared here.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            if (_closeFlag)
            {
                panelUpload.Visible = false;
            }
            _closeFlag = true;
        }

        /// <summary>
        /// Keeps the colours in step with Enabled: blue when enabled, grey when disabled, always
        /// white text. Other code therefore only needs to toggle Enabled.
        /// </summary>
        private void btnNextOrUpload_EnabledChanged(object sender, EventArgs e)
        {
            System.Windows.Forms.Button btn = (System.Windows.Forms.Button)sender;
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

        /// <summary>
        /// Same colouring rule for the Back button.
        /// </summary>
        private void btnForward_EnabledChanged(object sender, EventArgs e)
        {
            System.Windows.Forms.Button btn = (System.Windows.Forms.Button)sender;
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

        /// <summary>
        /// Set to false each time Next enters the PDF page and to true when Back leaves it for step
        /// two.
        /// </summary>
        private bool _isLeavePdfPage = false;

        private void btnSign_Click(object sender, EventArgs e)
        {
        }
    }
}
