/*
 * Runs a five-step wizard for a contract bulletin. Each step's form is embedded in pnlBody,
 * SetNavStyle highlights the matching header label and shows that step's button strip, and a Next
 * click first calls the current step's LoadingModel event, which can veto leaving by returning
 * false. Step forms are created once and kept in fields, so going back re-embeds the same instance
 * with its entered data. Publishing and temporary saving both go through _asynchLoader: the
 * contract notice is copied into a candidate notice and a result notice, each is written to XML
 * and zipped into its own .egg package, and the candidate package uploads first. The upload
 * callbacks share _fileType and _resultExmFileName to chain the second upload and split the
 * progress bar into halves, and every UI change they make goes through Invoke.
 */
using System;
using System.Windows.Forms;
using Comm.Controls.VCL;
using WELRITEC.CountryPublicBiddingInfo.Common.Enums;
using System.Collections.Generic;
using Newtonsoft.Json;
using WELRITEC.CountryPublicBiddingInfo.Common.Global;
using System.IO;
using Comm.Library.XML;
using WELRITEC.BaseLibrary;
using Comm.Library;
using Comm.Library.FileTransfer;
using System.Drawing;
using WELRITEC.CountryPublicBiddingInfo.Common;
using Comm.Library.Asynchronous;
using WELRITEC.CountryPublicBiddingInfo.Properties;
using WELRITEC.JsonHelper;
using WELRITEC.FrmMessageBox;

namespace WELRITEC.CountryPublicBiddingInfo.Views.Bulletins.ContractBulletin
{
    public partial class FrmContractBulletinProcess : Form
    {

        /// <summary>
        /// Step forms stay in these fields for the life of the wizard. RefreshEmbedForm only
        /// detaches them from pnlBody, so going back shows the same instance with its data.
        /// _frmShowPdf is embedded for both step three and step four.
        /// </summary>
        private FrmCreateContractBulletin _frmCreateContractBulletin;//第一步
        private FrmBidderContainer _frmBidderContainer;//第二步
        private FrmShowPDF _frmShowPdf;//第三步
        /// <summary>
        /// Runs AsyncLoadData with a LoaderObject whose Pool chooses between publishing
        /// (UploadFile) and temporary saving (SaveFile). It is wired once in the constructor and
        /// reused for every save and publish.
        /// </summary>
        private AsynchLoader _asynchLoader;
        private FrmUploadBulletinAttachment _frmUploadBulletinAttachment;
        /// <summary>
        /// Holds either "winCandidateNoticeFile" or "winBidNoticeFile", the package now uploading.
        /// The progress and completion callbacks read it to tell the first upload from the second.
        /// </summary>
        private string _fileType;//上传文件类型
        /// <summary>
        /// Keeps the second package's generated name from the moment it is zipped until the first
        /// upload's completion callback starts uploading it.
        /// </summary>
        private string _resultExmFileName;//上传的结果文件名称
        /// <summary>
        /// Set to true when going back from step two to step one. Set to false when steps two or
        /// three move forward.
        /// </summary>
        private bool _isLeavePdfPage = false;
        /// <summary>
        /// isNew chooses between a fresh bulletin and editing the notice already in
        /// GlobalVariable.Manager.CurrentContractNoticeInfo. The same flag is passed on to the
        /// step-two container.
        /// </summary>
        public FrmContractBulletinProcess(bool isNew = true)
        {
            InitializeComponent();
            _asynchLoader = new AsynchLoader();
            // Both handlers are attached before any Start call, so the first save or publish
            // already has its work and completion handlers.
            _asynchLoader.InvokeParameterizedMethod += AsyncLoadData;
            _asynchLoader.InvokeParameterizedMethodCompleted += AsynchLoadDataComplete;
            _asynchLoader.ParentControl = this;
            _isNew = isNew;
            if (isNew)
            {
                // For a new bulletin the shared global state and all three notice objects are
                // cleared, so the wizard does not start with a previous notice's data. In edit
                // mode they are kept because the load handler reads CurrentContractNoticeInfo.
                FrmMainControl.Manager.ResetGlobalVariable(false);
                GlobalVariable.Manager.CurrentCountryWinCandidateNoticeInfo = null;
                GlobalVariable.Manager.CountryWinBidNoticeInfo = null;
                GlobalVariable.Manager.CurrentContractNoticeInfo = null;
            }
            // The designer leaves all five button strips visible. This call hides strips two to
            // five and highlights step one before the form is first shown.
            SetNavStyle(BulletinPubishState.First);
        }
        #region 属性
        /// <summary>
        /// Read in the load handler rather than the constructor. Setting it after construction but
        /// before Load still changes which step-one form is built, but the global reset above does
        /// not run again.
        /// </summary>
        public bool _isNew { get; set; }
        #endregion
        private void FrmContractBulletinProcess_Load(object sender, EventArgs e)
        {

            // A new bulletin gets an empty step-one form. Otherwise the form is filled from the
            // global contract notice, which must already be set by the code that opened this
            // wizard.
            if (_isNew)
                _frmCreateContractBulletin = new FrmCreateContractBulletin();
            else
                _frmCreateContractBulletin = new FrmCreateContractBulletin(GlobalVariable.Manager.CurrentContractNoticeInfo);
            // Refresh requests from the step-one form are passed upward through
            // RefreshEmbedSubForm.
            _frmCreateContractBulletin.RefreshFormInPanel += RefreshEmbedSubForm;
            // Clearing the event before adding leaves exactly one handler. Its bool result alone
            // decides whether step one may be left.
            BasicInfoFormLoadingModel = null;
            BasicInfoFormLoadingModel += _frmCreateContractBulletin.LoadingModelDataBeforeLeave;
            RefreshEmbedForm(_frmCreateContractBulletin);
        }

        #region 进度条状态切换
        /// <summary>
        /// 按钮切换效果
        /// </summary>
        /// <param name="step"></param>
        private void SetNavStyle(BulletinPubishState step)
        {
            // Layout is suspended so the many image, colour and visibility changes below cause one
            // layout pass instead of one per property.
            pnlMain.SuspendLayout();

            switch (step)
            {
                // Every case follows one pattern. The active step gets its unsuffixed step image
                // and the blue (4,111,187) label, and the other steps get suffixed images and gray
                // (204,204,204) labels. The arrow after the active step gets 箭头1, and only the
                // active step's button strip is visible.
                case BulletinPubishState.First:
                    {
                        lblStep1.Image = Resources.步骤1;
                        lblStep2.Image = Resources.步骤2_2;
                        lblStep3.Image = Resources.步骤3_3;
                        lblStep4.Image = Resources.步骤4_4;
                        lblStep5.Image = Resources.步骤5_5;
                        lblFirst.BackColor = System.Drawing.Color.FromArgb(4, 111, 187);
                        lblSecond.BackColor = System.Drawing.Color.FromArgb(204, 204, 204);
                        lblThird.BackColor = System.Drawing.Color.FromArgb(204, 204, 204);
                        lblFourth.BackColor = System.Drawing.Color.FromArgb(204, 204, 204);
                        lblFive.BackColor = System.Drawing.Color.FromArgb(204, 204, 204);
                        lblArrow1.Image= Resources.箭头1;
                        lblArrow2.Image = Resources.箭头2;
                        lblArrow3.Image = Resources.箭头2;
                        lblArrow4.Image = Resources.箭头2;
                        pnlStep1.Visible = true;
                        pnlStep2.Visible = false;
                        pnlStep3.Visible = false;
                        pnlStep4.Visible = false;
                        pnlStep5.Visible = false;
                        // Step one has no previous step, so its back button is disabled. The
                        // shared EnabledChanged handler then paints it gray.
                        btnForwardStep1.Enabled = false;
                        break;
                    }
                case BulletinPubishState.Second:
                    {
                        lblStep1.Image = Resources.步骤1_1;
                        lblStep2.Image = Resources.步骤2;
                        lblStep3.Image = Resources.步骤3_3;
                        lblStep4.Image = Resources.步骤4_4;
                        lblStep5.Image = Resources.步骤5_5;
                        lblFirst.BackColor = System.Drawing.Color.FromArgb(204, 204, 204);
                        lblSecond.BackColor = System.Drawing.Color.FromArgb(4, 111, 187);
                        lblThird.BackColor = System.Drawing.Color.FromArgb(204, 204, 204);
                        lblFourth.BackColor = System.Drawing.Color.FromArgb(204, 204, 204);
                        lblFive.BackColor = System.Drawing.Color.FromArgb(204, 204, 204);
                        lblArrow1.Image = Resources.箭头2;
                        lblArrow2.Image = Resources.箭头1;
                        lblArrow3.Image = Resources.箭头2;
                        lblArrow4.Image = Resources.箭头2;
                        pnlStep1.Visible = false;
                        pnlStep2.Visible = true;
                        pnlStep3.Visible = false;
                        pnlStep4.Visible = false;
                        pnlStep5.Visible = false;
                        break;
                    }
                case BulletinPubishState.Third:
                    {
                        lblStep1.Image = Resources.步骤1_1;
                        lblStep2.Image = Resources.步骤2_2;
                        lblStep3.Image = Resources.步骤3;
                        lblStep4.Image = Resources.步骤4_4;
                        lblStep5.Image = Resources.步骤5_5;
                        lblFirst.BackColor = System.Drawing.Color.FromArgb(204, 204, 204);
                        lblSecond.BackColor = System.Drawing.Color.FromArgb(204, 204, 204);
                        lblThird.BackColor = System.Drawing.Color.FromArgb(4, 111, 187);
                        lblFourth.BackColor = System.Drawing.Color.FromArgb(204, 204, 204);
                        lblFive.BackColor = System.Drawing.Color.FromArgb(204, 204, 204);
                        lblArrow1.Image = Resources.箭头2;
                        lblArrow2.Image = Resources.箭头2;
                        lblArrow3.Image = Resources.箭头1;
                        lblArrow4.Image = Resources.箭头2;
                        pnlStep1.Visible = false;
                        pnlStep2.Visible = false;
                        pnlStep3.Visible = true;
                        pnlStep4.Visible = false;
                        pnlStep5.Visible = false;
                        // A read-only client cannot move on from step three. Nothing in this form
                        // sets btnNextStep3.Enabled back to true.
                        if (Consts.ClientIsRead)
                        {
                            btnNextStep3.Enabled = false;
                        }
                        
                        break;
                    }
                case BulletinPubishState.Fourth:
                    {
                        lblStep1.Image = Resources.步骤1_1;
                        lblStep2.Image = Resources.步骤2_2;
                        lblStep3.Image = Resources.步骤3_3;
                        lblStep4.Image = Resources.步骤4;
                        lblStep5.Image = Resources.步骤5_5;
                        lblFirst.BackColor = System.Drawing.Color.FromArgb(204, 204, 204);
                        lblSecond.BackColor = System.Drawing.Color.FromArgb(204, 204, 204);
                        lblThird.BackColor = System.Drawing.Color.FromArgb(204, 204, 204);
                        lblFourth.BackColor = System.Drawing.Color.FromArgb(4, 111, 187);
                        lblFive.BackColor = System.Drawing.Color.FromArgb(204, 204, 204);
                        lblArrow1.Image = Resources.箭头2;
                        lblArrow2.Image = Resources.箭头2;
                        lblArrow3.Image = Resources.箭头2;
                        lblArrow4.Image = Resources.箭头1;
                        pnlStep1.Visible = false;
                        pnlStep2.Visible = false;
                        pnlStep3.Visible = false;
                        pnlStep4.Visible = true;
                        pnlStep5.Visible = false;
                        break;
                    }
                // No arrow gets 箭头1 here because no step follows the fifth.
                case BulletinPubishState.Five:
                    {
                        lblStep1.Image = Resources.步骤1_1;
                        lblStep2.Image = Resources.步骤2_2;
                        lblStep3.Image = Resources.步骤3_3;
                        lblStep4.Image = Resources.步骤4_4;
                        lblStep5.Image = Resources.步骤5;
                        lblFirst.BackColor = System.Drawing.Color.FromArgb(204, 204, 204);
                        lblSecond.BackColor = System.Drawing.Color.FromArgb(204, 204, 204);
                        lblThird.BackColor = System.Drawing.Color.FromArgb(204, 204, 204);
                        lblFourth.BackColor = System.Drawing.Color.FromArgb(204, 204, 204);
                        lblFive.BackColor = System.Drawing.Color.FromArgb(4, 111, 187);
                        lblArrow1.Image = Resources.箭头2;
                        lblArrow2.Image = Resources.箭头2;
                        lblArrow3.Image = Resources.箭头2;
                        lblArrow4.Image = Resources.箭头2;
                        pnlStep1.Visible = false;
                        pnlStep2.Visible = false;
                        pnlStep3.Visible = false;
                        pnlStep4.Visible = false;
                        pnlStep5.Visible = true;
                        break;
                    }
            }

            pnlMain.ResumeLayout();
        }
        #endregion

        /// <summary>
        /// Shared by all five step labels. It draws a dashed SlateGray border over the label's full
        /// client rectangle on each repaint, so the border survives the background colour changes
        /// made in SetNavStyle.
        /// </summary>
        private void lblFirst_Paint(object sender, PaintEventArgs e)
        {
            var control = sender as Control;
            // The rectangle starts at 0,0 because Paint coordinates are relative to the label
            // itself, not its parent.
            var render = new Rectangle(0, 0, control.Width, control.Height); //渲染边框位置和大小
            ControlPaint.DrawBorder(e.Graphics, render, Color.SlateGray, ButtonBorderStyle.Dashed); //顺便设置边框是虚线
        }

        #region 嵌入子界面

        /// <summary>
        /// 嵌入到Pnal
        /// </summary>
        private void RefreshEmbedForm(Control control)
        {
            // Replaces whatever pnlBody shows with the given step form. Removed forms are not
            // disposed, so they can be embedded again later from their fields.
            pnlBody.SuspendLayout();
            // Children are removed from the last index down, so each RemoveAt leaves the indexes
            // still to visit valid.
            for (int i = pnlBody.Controls.Count - 1; i > -1; i--)
            {
                pnlBody.Controls.RemoveAt(i);
            }
            if (pnlBody.Contains(control))
            {
                control.Dock = DockStyle.Fill;
                control.BringToFront();
            }
            else
            {
                // A Form must have TopLevel set to false before it can be parented inside another
                // control, because WinForms rejects a top-level form as a child. The border is
                // removed so the form looks like part of the panel.
                if (control is Form)
                {
                    ((Form)control).TopLevel = false;
                    ((Form)control).FormBorderStyle = FormBorderStyle.None;
                }
                // The step form fills pnlBody, which itself fills the space between the header and
                // the visible bottom strip.
                control.Parent = pnlBody;
                pnlBody.Controls.Add(control);
                control.Visible = true;
                control.Dock = DockStyle.Fill;
                control.BringToFront();
                pnlBody.ResumeLayout();
            }
        }
        #endregion

        #region 进度条按钮

        #region 填写中标公示基本信息
        /// <summary>
        /// A step's handler returns false to keep the wizard on that step. With several subscribers
        /// only the last handler's result would be seen, which is why each event is reset before
        /// its single handler is attached.
        /// </summary>
        public delegate bool LoadingModelEventHandler(object sender, EventArgs e);
        public delegate void RefreshFromEvent();
        public event LoadingModelEventHandler BasicInfoFormLoadingModel;
        public event LoadingModelEventHandler CandidateFromLoadingModel;
        public event LoadingModelEventHandler AddPackFormLoadingModel;
        public event LoadingModelEventHandler BulletPubishFormLoadingModel;
        public event LoadingModelEventHandler PDFEditFormLoadingModel;
        public event LoadingModelEventHandler CandidateAndResultFormLoadingModel;
        /// <summary>
        /// Raised on the UI thread after both packages of a publish have uploaded. It is not raised
        /// for a temporary save.
        /// </summary>
        public event RefreshFromEvent CreateSuccess;
        /// <summary>
        /// Lets step one validate and store its data, then builds or reuses the step-two container
        /// and switches the wizard to step two.
        /// </summary>
        private void btnNextStep1_Click(object sender, EventArgs e)
        {
            if (BasicInfoFormLoadingModel != null)
                if (!BasicInfoFormLoadingModel(sender, e))
                {
                    return;
                }
            // The container is created on the first arrival only. Later visits reuse it, so bidder
            // data entered there survives a trip back to step one.
            if (_frmBidderContainer == null)
                _frmBidderContainer = new FrmBidderContainer(_isNew);
            CandidateAndResultFormLoadingModel = null;
            CandidateAndResultFormLoadingModel += _frmBidderContainer.LoadingModelDataBeforeLeave;
            RefreshEmbedForm(_frmBidderContainer);
            SetNavStyle(BulletinPubishState.Second);
        }
        #endregion
        #region 填写投标人及中标人信息
        /// <summary>
        /// Goes back to step one by re-embedding the kept step-one form. Step two's data is not
        /// collected first.
        /// </summary>
        private void btnForwardStep2_Click(object sender, EventArgs e)
        {
            _isLeavePdfPage = true;
            RefreshEmbedForm(_frmCreateContractBulletin);
            SetNavStyle(BulletinPubishState.First);
        }

        /// <summary>
        /// The three step-two buttons are disabled while saving. The save code calls
        /// FrmMainControl.Manager.SetEnabledTrueButton when it finishes or reports an error.
        /// </summary>
        private void btnResaveStep2_Click(object sender, EventArgs e)
        {
            FrmMainControl.Manager.SetEnabledFalseButton(new List<Button>() { btnResaveStep2, btnForwardStep2, btnNextStep2 });
            // The caption here is "暂存", so StorageOrSaveAs routes this to the asynchronous Storage
            // path.
            StorageOrSaveAs(btnResaveStep2.Text);
        }

        /// <summary>
        /// Lets the container collect bidder and winner data, then shows the PDF step. It creates
        /// the PDF form on the first visit and reconfigures it on every visit.
        /// </summary>
        private void btnNextStep2_Click(object sender, EventArgs e)
        {
            if (CandidateAndResultFormLoadingModel != null)
                if (!CandidateAndResultFormLoadingModel(sender, e))
                {
                    return;
                }
            if (_frmShowPdf == null)
            {
                // The template path is TemplatePath\ContractNotice\ContractNotice followed by
                // Consts.TemplateFileExtention. It is used only when the PDF form is first built.
                string strName = Path.Combine(Path.Combine(Consts.TemplatePath, NoticeType.ContractNotice.ToString()), NoticeType.ContractNotice.ToString() + Consts.TemplateFileExtention);
                _frmShowPdf = new FrmShowPDF(strName, NoticeType.ContractNotice);
            }
            RefreshEmbedForm(_frmShowPdf);

            // Attachment mode is set on every arrival from step two, including repeat visits where
            // the PDF form already exists.
            _frmShowPdf.SetAttachmentMode();
            // Consts.UpdateOrDownLoadPdf decides what the PDF form does on arrival. "01" refreshes
            // its data items and snapshots the bidder lists, "02" downloads the PDF, and "00" or
            // any other value does neither.
            switch (Consts.UpdateOrDownLoadPdf)
            {
                case "00":
                    break;
                case "01":
                    _frmShowPdf.UpdateDataItemAsync();
                    // Serializing and deserializing the live lists through JSON gives the
                    // container independent copies. Later edits in step two therefore do not
                    // change these snapshots.
                    _frmBidderContainer._countryWinBidInfoOld = WELRITEC.JsonHelper.JsonResolveTool.Deserialize<List<PublicBiddingInfoService.Model.CountryWinBidInfo>>(WELRITEC.JsonHelper.JsonResolveTool.Serialize(GlobalVariable.Manager.CurrentContractNoticeInfo.CountryWinBidInfoList));
                    _frmBidderContainer._countryWinCandidateInfoOld = WELRITEC.JsonHelper.JsonResolveTool.Deserialize<List<PublicBiddingInfoService.Model.CountryWinCandidateInfo>>(WELRITEC.JsonHelper.JsonResolveTool.Serialize(GlobalVariable.Manager.CurrentContractNoticeInfo.CountryWinCandidateInfoList));
                    break;
                case "02":
                    _frmShowPdf.DownLoadPDFFileAsync();
                    break;
                default:
                    break;
            }

            //修正bug:第三步点击上一步，进行修改的PDF内容并保存摘要，第四步切换签章方式，返回第三步后，签章内容不更新
            _frmShowPdf.ChangeSignatureMode -= _frmShowPDF_ChangeSignatureMode;
            _frmShowPdf.QRSignatureSuccess -= _frmShowPDF_QRSignatureSuccess;
            // Removing before adding keeps each handler attached once, even though _frmShowPdf is
            // reused on every pass from step two. Without the removal, each repeat visit would
            // stack another handler that runs on the same event.
            _frmShowPdf.ChangeSignatureMode += _frmShowPDF_ChangeSignatureMode;
            _frmShowPdf.QRSignatureSuccess += _frmShowPDF_QRSignatureSuccess;

            _isLeavePdfPage = false;
            // Entering step three marks the PDF as created and the edits as not yet saved in the
            // shared Consts flags.
            Consts.IsCreatedPdf = true;
            Consts.IsSavedChanges = false;
            SetNavStyle(BulletinPubishState.Third);
        }
        #endregion
        #region 生成PDF文件
        /// <summary>
        /// Goes back to step two. The container is re-embedded as it was left, without collecting
        /// step-three data.
        /// </summary>
        private void btnForwardStep3_Click(object sender, EventArgs e)
        {
            RefreshEmbedForm(_frmBidderContainer);
            SetNavStyle(BulletinPubishState.Second);
        }

        /// <summary>
        /// The step-three caption is "另存为", so this exports the current PDF through SaveAs and does
        /// not start an asynchronous job.
        /// </summary>
        private void btnResaveStep3_Click(object sender, EventArgs e)
        {
            StorageOrSaveAs(btnResaveStep3.Text);
        }

        /// <summary>
        /// Applies a signing mode to the PDF form and prepares the step-four button before
        /// switching the view. The PDF form stays embedded, because step four uses it too.
        /// </summary>
        private void btnNextStep3_Click(object sender, EventArgs e)
        {
            // GetDefSignMode returns null when no default signing mode is stored. Then a dialog
            // asks for one, and a null answer from its event counts as false, the non-QR mode.
            bool? seeting = FrmMainControl.Manager.GetDefSignMode();
            if (!seeting.HasValue)
            {
                FrmSetDefSignMode frmSetDefSignMode = new FrmSetDefSignMode() { StartPosition = FormStartPosition.CenterParent };
                frmSetDefSignMode.SetSignModeEvent += (object isQrCodeMode, EventArgs arg) =>
                {
                    if (isQrCodeMode != null)
                    {
                        _frmShowPdf.SetDefSignMode((bool)isQrCodeMode);
                    }
                    else
                    {
                        _frmShowPdf.SetDefSignMode(false);
                    }
                };
                frmSetDefSignMode.ShowDialog(this);
                // The dialog is shown modally, so its event has already fired and been handled
                // before it is disposed here.
                frmSetDefSignMode.Dispose();
            }
            else
            {
                _frmShowPdf.SetDefSignMode(seeting.Value);
                // A stored QR-code default hides the step-four Save As button from the start.
                btnResaveStep4.Visible = !seeting.Value;
            }
            _isLeavePdfPage = false;
            Consts.IsCreatedPdf = true;
            Consts.IsSavedChanges = false;

            if (Consts.ClientIsRead)
            {
                btnNextOrSubmitStep4.Enabled = false;
            }
            else
            {
                btnNextOrSubmitStep4.Enabled = true;
            }

            // In QR mode step four publishes directly, so the caption becomes "发布" and the button
            // stays disabled until a QR signature has succeeded. For example, IsSelectedQRCode
            // true with QRSignatureSucceed false gives Enabled false until
            // _frmShowPDF_QRSignatureSuccess turns it on. In non-QR mode the caption is "下一步" and
            // this line leaves the button enabled.
            btnNextOrSubmitStep4.Text = Consts.IsSelectedQRCode ? "发布" : "下一步";
            btnNextOrSubmitStep4.Enabled = !Consts.IsSelectedQRCode || Consts.QRSignatureSucceed;

            SetNavStyle(BulletinPubishState.Fourth);
        }
        #endregion
        #region 文件签章
        /// <summary>
        /// Steps three and four share the embedded PDF form. Going back only switches that form to
        /// attachment mode, with no re-embedding.
        /// </summary>
        private void btnForwardStep4_Click(object sender, EventArgs e)
        {
            _frmShowPdf.SetAttachmentMode();
            SetNavStyle(BulletinPubishState.Third);
           
        }

        /// <summary>
        /// The step-four caption is set to "另存为" wherever it changes in this form, so this exports
        /// the PDF.
        /// </summary>
        private void btnResaveStep4_Click(object sender, EventArgs e)
        {
            StorageOrSaveAs(btnResaveStep4.Text);
        }

        /// <summary>
        /// Either publishes straight from step four in QR mode, or opens the attachment step. The
        /// choice is made from the button caption set by the signing-mode logic.
        /// </summary>
        private void btnNextOrSubmitStep4_Click(object sender, EventArgs e)
        {
            // Any caption other than "下一步" (here "发布") publishes at once and skips step five.
            if (btnNextOrSubmitStep4.Text != "下一步")
            {
                // Publishing stops here if the personal-seal check fails. That check logs the
                // reason itself.
                if (!SubmitWarningAboutSignature())
                {
                    return;
                }
                    //发布公告，将公告文件拷贝到发布时公告附件的pdf
                    try
                    {
                        // Overwrites any existing signed copy with the current PDF. A failed copy
                        // is only logged and the publish still goes ahead.
                        File.Copy(Path.Combine(Consts.BulletinEditPath, Consts.BulletinPDFFile),
                    Path.Combine(Consts.BulletinEditPath, Consts.BulletinPDFSignedFile), true);
                    }
                    catch (Exception ei)
                    {
                        LogHelper.WriteLog("pdf复制为附件pdf失败："+ei);
                    }
                   
                    FrmMainControl.Manager.SetEnabledFalseButton(new List<Button>() { btnNextOrSubmitStep4,btnResaveStep4 , btnForwardStep4});

                    // Starts the same UploadFile job that step five's Submit uses.
                    LoaderObject loaderObject = new LoaderObject() { Pool = LoaderPool.UploadFile };
                    _asynchLoader.Start(loaderObject);
            }
            else
            {
                // The attachment form is built once and its events are hooked inside this check,
                // so returning to step five adds no duplicate handlers.
                if (_frmUploadBulletinAttachment == null)
                {
                    _frmUploadBulletinAttachment = new FrmUploadBulletinAttachment(NoticeType.ContractNotice);
                    _frmUploadBulletinAttachment.AddSignedFile += AddSignedFileHandle;
                    _frmUploadBulletinAttachment.DeleteFile += DelSignedFileHandle;
                    BulletPubishFormLoadingModel += _frmUploadBulletinAttachment.LoadingModelDataBeforeLeave;
                }

                // The QR signature is copied on every arrival, so a signature made after an
                // earlier visit is still picked up.
                _frmUploadBulletinAttachment.CopyQRCodeSignature();
                RefreshEmbedForm(_frmUploadBulletinAttachment);
                // Submit is available when a QR signature succeeded or at least one attachment is
                // listed. A null list counts as empty, so with no QR signature and a null list
                // Submit starts disabled.
                if (Consts.QRSignatureSucceed || ( _frmUploadBulletinAttachment._attachementList!=null && _frmUploadBulletinAttachment._attachementList.Count > 0))
                {
                    btnSubmitStep5.Enabled = true;
                }
                else
                {
                    btnSubmitStep5.Enabled = false;
                }
                // The captions are reset because StorageOrSaveAs chooses its action from them:
                // "暂存" saves to the server and "提交" labels the submit button.
                btnResaveStep5.Text = "暂存";
                btnSubmitStep5.Text = "提交";
                SetNavStyle(BulletinPubishState.Five);
            }
        }
        #endregion
        #region 选择附件和提交
        /// <summary>
        /// Returns to step four by re-embedding the PDF form. It restores the captions and the
        /// enable rule used when entering step four, so Save As exports again and the QR rule still
        /// gates the next button.
        /// </summary>
        private void btnForwardStep5_Click(object sender, EventArgs e)
        {
            RefreshEmbedForm(_frmShowPdf);
            btnResaveStep4.Text = "另存为";
            btnNextOrSubmitStep4.Text = "下一步";
            btnNextOrSubmitStep4.Enabled = !Consts.IsSelectedQRCode||Consts.QRSignatureSucceed;
            SetNavStyle(BulletinPubishState.Fourth);
        }

        /// <summary>
        /// Disables the step-five buttons, then saves to the server because the caption is "暂存".
        /// </summary>
        private void btnResaveStep5_Click(object sender, EventArgs e)
        {
            FrmMainControl.Manager.SetEnabledFalseButton(new List<Button>() { btnResaveStep5, btnForwardStep5, btnSubmitStep5 });
            StorageOrSaveAs(btnResaveStep5.Text);
        }

        /// <summary>
        /// Runs the seal check first, then lets the attachment form collect its data and veto. Only
        /// after both pass are the buttons disabled and the upload job started.
        /// </summary>
        private void btnSubmitStep5_Click(object sender, EventArgs e)
        {
            if (!SubmitWarningAboutSignature())
            {
                return;
            }
            if (BulletPubishFormLoadingModel != null)
                if (!BulletPubishFormLoadingModel(sender, e))
                {
                    return;
                }

            FrmMainControl.Manager.SetEnabledFalseButton(new List<Button>() { btnResaveStep5, btnForwardStep5, btnSubmitStep5 });
            LoaderObject loaderObject = new LoaderObject();
            loaderObject.Pool = LoaderPool.UploadFile;
            _asynchLoader.Start(loaderObject);
        }


        #endregion
        #region 按钮的enable状态
        /// <summary>
        /// 将页面底部的按钮禁用时设为灰色
        /// </summary>
        private void btnForwardStep1_EnabledChanged(object sender, EventArgs e)
        {
            // Shared by every bottom button. The designer gives each one an explicit blue
            // BackColor, so without this handler a disabled button would keep its blue fill.
            // Enabled buttons get (17,108,201), disabled ones (204,204,204), with white text
            // either way.
            Button btn = (Button)sender;
            if (btn.Enabled)
            {
                btn.BackColor = System.Drawing.Color.FromArgb(17, 108, 201);
                btn.ForeColor = System.Drawing.Color.White;
            }
            else
            {
                btn.BackColor = System.Drawing.Color.FromArgb(204, 204, 204);
                btn.ForeColor = System.Drawing.Color.White;

            }
        }
        #endregion

        #endregion

        #region 处理嵌入到子窗体

        public delegate void RefreshForm(object sender, string type, List<string> updateNodes);
        public event RefreshForm RefreshFormInPanel;

        /// <summary>
        /// Passes a child form's refresh request on to this form's own subscribers. A
        /// "FrmCreateNewProject" request is re-targeted to "panelExMainDeep2", with this form as
        /// sender; any other type is forwarded unchanged. With no subscribers, nothing happens.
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
        #endregion
        #region 生成PDF成功回调函数
        /// <summary>
        /// 修改签章方式回调函数
        /// </summary>
        /// <param name="isQRSignature"></param>
        private void _frmShowPDF_ChangeSignatureMode(bool isQRSignature)
        {
            // Switching to QR signing hides Save As, relabels the button "发布" and enables it only
            // if a QR signature already succeeded.
            if (isQRSignature)
            {
                btnResaveStep4.Visible = false;
                btnNextOrSubmitStep4.Text = "发布";
                btnNextOrSubmitStep4.Enabled = Consts.QRSignatureSucceed;
                
            }
            else if(!Consts.ClientIsRead)
            {
                // Switching to non-QR signing restores Save As and an enabled "下一步" button, but
                // only for a client that is not read-only. For a read-only client the buttons are
                // left as they were.
                btnResaveStep4.Visible = true;
                btnNextOrSubmitStep4.Text = "下一步";
                btnNextOrSubmitStep4.Enabled = true;
            }
        }
        /// <summary>
        /// 二维码签章成功回调事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _frmShowPDF_QRSignatureSuccess(object sender, EventArgs e)
        {
            // A successful QR signature is what enables publishing from step four in QR mode.
            btnNextOrSubmitStep4.Enabled = true;
        }
        #endregion

        #region 提交警告
        /// <summary>
        /// 提交公告之前，检测个人章是否签署
        /// </summary>
        /// <returns>true:已经签章；false:未签章</returns>
        private bool SubmitWarningAboutSignature()
        {
            // Delegates to FrmMainControl using the current contract notice. A false result is
            // logged, and callers then abandon the submit.
            if (!FrmMainControl.Manager.SubmitWarningAboutSignature(GlobalVariable.Manager.CurrentContractNoticeInfo))
            {
                LogHelper.WriteLog("未签个人章");
                return false;
            }
            return true;
        }
        #endregion
        #region 异步加载数据

        /// <summary>
        /// 多线程调取数据
        /// </summary>
        private void AsyncLoadData(ref LoaderObject loaderObject)
        {
            // The Pool on the LoaderObject picks the job. Both jobs catch and report their own
            // errors, so this catch only logs what escapes them.
            try
            {
                switch (loaderObject.Pool)
                {
                    case LoaderPool.UploadFile:
                        {
                            asyncUploadFileMethord(null);
                            break;
                        }
                    case LoaderPool.SaveFile:
                        {
                            asyncSaveFileMethord(null);
                            break;
                        }
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message);
            }
        }
        /// <summary>
        /// 多线程调取数据完成执行
        /// </summary>
        private void AsynchLoadDataComplete(ref LoaderObject loaderObject)
        {
            // No pool needs any work on completion. The result of an upload or save is reported
            // from the transfer callbacks instead.
            switch (loaderObject.Pool)
            {
                case LoaderPool.UploadFile:
                    {
                        break;
                    }
                default:
                    break;
            }
        }

        /// <summary>
        /// 上传文件
        /// </summary>
        private void asyncUploadFileMethord(object obj)
        {
            // Prepares and uploads both packages of a publish. On any failure it hides the
            // progress panel, shows a message and re-enables the buttons.
            try
            {
                LogHelper.WriteLog(string.Format("{0}: 开始上传文件", DateTime.Now.ToString()));
                // UI changes are marshalled with Invoke because this method is started by the
                // loader, not by a UI event. Invoke waits until the UI thread has run the
                // delegate.
                this.Invoke(new MethodInvoker(() =>
                {
                    progressBarDownLoad.Value = 0;
                    panelUpload.Visible = true;
                    panelUpload.BringToFront();
                    lblUploadingFile.Text = "准备上传文件...";
                    lblUploadingFile.Refresh();
                    lblUploadingFile.Text = "正在压缩文件...";
                    lblUploadingFile.Refresh();
                }));

                // These fields are set on the contract notice before SetCandidateAndResultValue
                // copies it. That way both derived notices carry the audit state, platform, client
                // and organisation.
                GlobalVariable.Manager.CurrentContractNoticeInfo.AuditStates = "00";
                GlobalVariable.Manager.CurrentContractNoticeInfo.PlatformCode = FrmMainControl.Manager.GetPlatformCode();
                GlobalVariable.Manager.CurrentContractNoticeInfo.ClientCode = Consts.MembershipApp.LoginAccount.ClientCode;
                GlobalVariable.Manager.CurrentContractNoticeInfo.OrgName = Consts.MembershipApp.LoginAccount.OrganizationName;
                // A null NoticeId becomes an empty string. IsNullOrEmpty is true for both, so only
                // a null value is actually changed.
                if (string.IsNullOrEmpty(GlobalVariable.Manager.CurrentContractNoticeInfo.NoticeId))
                {
                    GlobalVariable.Manager.CurrentContractNoticeInfo.NoticeId = string.Empty;
                }
                GlobalVariable.Manager.CurrentContractNoticeInfo.IsCreatePdf = "01";
                // The QR flag is "01" only when QR mode is selected, the attachments are unchanged
                // and the QR signature succeeded. Any other combination writes "00".
                if (Consts.IsSelectedQRCode && !Consts.IsChangedAttachment &&Consts.QRSignatureSucceed)
                {
                    GlobalVariable.Manager.CurrentContractNoticeInfo.IsQRCodeSignature = "01";
                }
                else
                {
                    GlobalVariable.Manager.CurrentContractNoticeInfo.IsQRCodeSignature = "00";
                }
                SetCandidateAndResultValue();
                string candidateFile = "CandidateBulletin.xml";
                string candidateFileIndex = "CandidateBulletinFileIndex.xml";
                string candidateXmlPath = Path.Combine(Consts.BulletinEditPath, candidateFile);
                // Both notices use the root element "countryNoticeInfo". The candidate XML goes
                // into BulletinEditPath and the result XML into BulletinEditPath2, next to the
                // other files of each package.
                XmlSerializerHelper.SerializerToFile(GlobalVariable.Manager.CurrentCountryWinCandidateNoticeInfo, "countryNoticeInfo", candidateXmlPath);
                string resultFile = "BiddingResult.xml";
                string resultFileIndex = "BiddingResultFileIndex.xml";
                string resultXmlPath = Path.Combine(Consts.BulletinEditPath2, resultFile);
                XmlSerializerHelper.SerializerToFile(GlobalVariable.Manager.CountryWinBidNoticeInfo, "countryNoticeInfo", resultXmlPath);

                // The generated Word file is renamed to the candidate name, and the result copy is
                // made from it. FileInfo.MoveTo throws IOException when CandidateBulletin.docx
                // already exists. The catch below logs and reports it.
                if (File.Exists(Path.Combine(Consts.BulletinEditPath, "ContractNotice.docx")))
                {
                    FileInfo fileInfo = new FileInfo(Path.Combine(Consts.BulletinEditPath, "ContractNotice.docx"));
                    fileInfo.MoveTo(Path.Combine(Consts.BulletinEditPath, "CandidateBulletin.docx"));
                    File.Copy(Path.Combine(Consts.BulletinEditPath, "CandidateBulletin.docx"), Path.Combine(Consts.BulletinEditPath2, "BiddingResult.docx"), true);
                }
                // When present, the unsigned and signed PDFs are copied into BulletinEditPath2
                // with overwrite, so both packages carry the same PDFs.
                if (File.Exists(Path.Combine(Consts.BulletinEditPath, "BulletinPDFFile.pdf")))
                {
                    File.Copy(Path.Combine(Consts.BulletinEditPath, "BulletinPDFFile.pdf"), Path.Combine(Consts.BulletinEditPath2, "BulletinPDFFile.pdf"), true);
                }
                if (File.Exists(Path.Combine(Consts.BulletinEditPath, "BulletinPDFSignedFile.pdf")))
                {
                    File.Copy(Path.Combine(Consts.BulletinEditPath, "BulletinPDFSignedFile.pdf"), Path.Combine(Consts.BulletinEditPath2, "BulletinPDFSignedFile.pdf"), true);
                }
                LogHelper.WriteLog(string.Format("{0}: 压缩公示文件", DateTime.Now.ToString()));
                // The Guid format "N" gives 32 hexadecimal digits with no hyphens. Each attempt
                // therefore produces fresh names of 32 hex characters plus ".egg".
                string candidateExmFileName = Guid.NewGuid().ToString("N") + ".egg";
                ////上传包名+.egg
                string resultExmFileName = Guid.NewGuid().ToString("N") + ".egg";
                // Stored in a field because the result package is uploaded later, from the
                // candidate upload's completion callback.
                _resultExmFileName = resultExmFileName;
                string err = "";
                // ZipBulletinfiles gets only file names and an output name. A false result ends
                // the publish with its error text shown to the user.
                if (!FrmMainControl.Manager.ZipBulletinfiles(candidateExmFileName, candidateFile, candidateFileIndex, out err))
                {

                    this.Invoke(new MethodInvoker(() =>
                    {
                        progressBarDownLoad.Value = 0;
                        panelUpload.Visible = false;
                        FrmMessage.ShowModal("压缩公示文件错误！\r\n" + err);
                        panelUpload.Visible = false;
                        FrmMainControl.Manager.SetEnabledTrueButton();
                    }));
                    return;
                }
                // The result package is zipped with BulletinEditPath pointed at BulletinEditPath2,
                // and the path is restored on both the failure and the success branch. Its .egg is
                // later uploaded from BulletinEditPath2.
                var tempPath = Consts.BulletinEditPath;
                Consts.BulletinEditPath = Consts.BulletinEditPath2;
                if (!FrmMainControl.Manager.ZipBulletinfiles(resultExmFileName, resultFile, resultFileIndex, out err))
                {
                    Consts.BulletinEditPath = tempPath;

                    this.Invoke(new MethodInvoker(() =>
                    {
                        progressBarDownLoad.Value = 0;
                        panelUpload.Visible = false;
                        FrmMessage.ShowModal("压缩公示文件错误！\r\n" + err);
                        panelUpload.Visible = false;
                        FrmMainControl.Manager.SetEnabledTrueButton();
                    }));
                    return;
                }
                Consts.BulletinEditPath = tempPath;
                LogHelper.WriteLog(string.Format("{0}: 上传公示文件", DateTime.Now.ToString()));
                // Only the candidate package is uploaded here. Project_UpLoadTranOver starts the
                // result package when this transfer finishes.
                UploadBulletinFile(Consts.BulletinEditPath, candidateExmFileName, "winCandidateNoticeFile");
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message);
                this.Invoke(new MethodInvoker(() =>
                {
                    progressBarDownLoad.Value = 0;
                    panelUpload.Visible = false;
                    FrmMessage.ShowModal("上传时出错：\r\n" + ex.Message);
                    FrmMainControl.Manager.SetEnabledTrueButton();
                }));
            }
        }
        /// <summary>
        /// 上传公告文件
        /// </summary>
        /// <param name="filePath">文件路径</param>
        /// <param name="bulletinExmFileName">公告文件名称</param>
        public void UploadBulletinFile(string filePath, string bulletinExmFileName, string fileType)
        {
            // Set before the transfer starts because every callback of this upload reads it.
            _fileType = fileType;
            try
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    lblUploadingFile.Text = "正在上传文件...";
                }));
                string sourceBulletinFile = System.IO.Path.Combine(filePath, bulletinExmFileName);
                // If the package is missing, the buttons are re-enabled and a message is shown,
                // and no transfer starts.
                if (System.IO.File.Exists(sourceBulletinFile))
                {
                    // Each call gets its own upload object with these four callbacks. The
                    // completion callback decides whether a second upload follows.
                    IUploadFile projectinProjectFileUpload = FrmMainControl.Manager.GetUploadBulletinFileInf(sourceBulletinFile, fileType);
                    projectinProjectFileUpload.FileTransferException += new FileTransferException(Project_UpLoadFileTransferException);
                    projectinProjectFileUpload.ProgressChanged += new ProgressChangedEventHandler(Project_UpLoadTranProgress);
                    projectinProjectFileUpload.OnTimeChanged += new OnTimeChangedEventHandler(FileUpload_OnTimeChanged);
                    projectinProjectFileUpload.FileTranOver += new FileTranOver(Project_UpLoadTranOver);
                    projectinProjectFileUpload.UploadFile();
                }
                else
                {
                    this.Invoke(new MethodInvoker(() =>
                    {
                        FrmMainControl.Manager.SetEnabledTrueButton();
                        string message = "";
                        message = "公告文件不存在！";
                        FrmMessage.ShowModal(message);
                    }));
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("上传公告文件报错", ex);
                this.Invoke(new MethodInvoker(() =>
                {
                    FrmMessage.ShowModal("上传时出错：\r\n" + ex.Message);
                }));
            }
        }

        #region 上传文件回调方法
        /// <summary>
        /// Runs when a transfer fails. It resets the progress panel and buttons on the UI thread
        /// and reports the error.
        /// </summary>
        private void Project_UpLoadFileTransferException(object sender, Exception exception, ref bool abort)
        {
            MethodInvoker method = new MethodInvoker(() =>
            {
                FrmMainControl.Manager.SetEnabledTrueButton();
                progressBarDownLoad.Value = 0;
                panelUpload.Visible = false;
                FrmMessage.ShowModal("上传公示文件错误！\r\n" + exception.Message);
                LogHelper.WriteLog("上传公示文件", exception);
                panelUpload.Visible = false;
            });
            this.Invoke(method);
            // abort is set after the UI has been reset, telling the uploader to stop this
            // transfer.
            abort = true;
        }
        /// <summary>
        /// Maps each package to half of the bar: the candidate upload fills 0 to 50 and the result
        /// upload 50 to 100. For example, 60 percent gives 60/2 = 30 for the first package and 50 +
        /// 30 = 80 for the second.
        /// </summary>
        private void Project_UpLoadTranProgress(object sender, double totalBytes, double transBytes, double progressPercentage, double speed)
        {
            MethodInvoker method = new MethodInvoker(() =>
            {
                try
                {
                    progressBarDownLoad.Visible = true;

                    if (_fileType == "winCandidateNoticeFile")
                    {
                        // Integer division drops the remainder, so 61 percent also shows 30.
                        progressBarDownLoad.Value = Convert.ToInt32(progressPercentage) / 2;
                    }
                    else
                    {
                        progressBarDownLoad.Value = 50 + Convert.ToInt32(progressPercentage) / 2;
                    }
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog(ex.Message);
                }
            });
            this.Invoke(method);
        }

        /// <summary>
        /// Replaces the status text with the current speed, formatted by CommonFunctions.GetSpeed,
        /// each time the uploader reports timing.
        /// </summary>
        private void FileUpload_OnTimeChanged(object sender, double totalBytes, double transBytes, double speed)
        {
            this.Invoke(new MethodInvoker(() =>
            {
                lblUploadingFile.Text = "上传速度：" + CommonFunctions.GetSpeed(speed);
            }));
        }
        /// <summary>
        /// Completion of the first package starts the second. Completion of the second ends the
        /// publish with a success message and raises CreateSuccess.
        /// </summary>
        private void Project_UpLoadTranOver(object sender, string fileName, string url, ref object responseData)
        {
            try
            {
                // The result upload is started from inside this callback. It replaces _fileType,
                // so the next completion takes the success branch.
                if (_fileType == "winCandidateNoticeFile")
                {
                    UploadBulletinFile(Consts.BulletinEditPath2, _resultExmFileName, "winBidNoticeFile");
                    return;
                }

                MethodInvoker method = new MethodInvoker(() =>
                {
                    FrmMainControl.Manager.SetEnabledTrueButton();
                    panelUpload.Visible = false;
                    panelUpload.Refresh();
                    string strTip = "中标信息公示提交成功！";
                    FrmMessage.ShowModal(strTip);
                    LogHelper.WriteLog(string.Format("{0}: {1}", System.DateTime.Now.ToString(), strTip));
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
        #endregion
        /// <summary>
        /// 暂存
        /// </summary>
        private void asyncSaveFileMethord(object obj)
        {
            // Same package preparation as the publish path, but it marks the notice for temporary
            // saving and uploads through UploadTempBulletinFile, whose completion shows "暂存成功！"
            // instead of raising CreateSuccess.
            try
            {
                LogHelper.WriteLog(string.Format("{0}: 正在保存公示信息", DateTime.Now.ToString()));
                this.Invoke(new MethodInvoker(() =>
                {
                    progressBarDownLoad.Value = 0;
                    panelUpload.Visible = true;
                    panelUpload.BringToFront();
                    lblUploadingFile.Text = "正在保存公示信息...";
                    lblUploadingFile.Refresh();
                }));

                // "03" here replaces the "00" written when publishing. Platform, client and
                // organisation are not refreshed on this path.
                GlobalVariable.Manager.CurrentContractNoticeInfo.AuditStates = "03";
                if (string.IsNullOrEmpty(GlobalVariable.Manager.CurrentContractNoticeInfo.NoticeId))
                {
                    GlobalVariable.Manager.CurrentContractNoticeInfo.NoticeId = string.Empty;
                }
                SetCandidateAndResultValue();
                string candidateFile = "CandidateBulletin.xml";
                string candidateFileIndex = "CandidateBulletinFileIndex.xml";
                string candidateXmlPath = Path.Combine(Consts.BulletinEditPath, candidateFile);
                XmlSerializerHelper.SerializerToFile(GlobalVariable.Manager.CurrentCountryWinCandidateNoticeInfo, "countryNoticeInfo", candidateXmlPath);
                string resultFile = "BiddingResult.xml";
                string resultFileIndex = "BiddingResultFileIndex.xml";
                string resultXmlPath = Path.Combine(Consts.BulletinEditPath2, resultFile);
                XmlSerializerHelper.SerializerToFile(GlobalVariable.Manager.CountryWinBidNoticeInfo, "countryNoticeInfo", resultXmlPath);

                if (File.Exists(Path.Combine(Consts.BulletinEditPath, "ContractNotice.docx")))
                {
                    FileInfo fileInfo = new FileInfo(Path.Combine(Consts.BulletinEditPath, "ContractNotice.docx"));
                    fileInfo.MoveTo(Path.Combine(Consts.BulletinEditPath, "CandidateBulletin.docx"));
                }
                // Unlike the publish path, the Word copy into BulletinEditPath2 runs whenever
                // CandidateBulletin.docx exists, including when an earlier save already renamed
                // it.
                if (File.Exists(Path.Combine(Consts.BulletinEditPath, "CandidateBulletin.docx")))
                    File.Copy(Path.Combine(Consts.BulletinEditPath, "CandidateBulletin.docx"), Path.Combine(Consts.BulletinEditPath2, "BiddingResult.docx"), true);
                if (File.Exists(Path.Combine(Consts.BulletinEditPath, "BulletinPDFFile.pdf")))
                    File.Copy(Path.Combine(Consts.BulletinEditPath, "BulletinPDFFile.pdf"), Path.Combine(Consts.BulletinEditPath2, "BulletinPDFFile.pdf"), true);
                if (File.Exists(Path.Combine(Consts.BulletinEditPath, "BulletinPDFSignedFile.pdf")))
                    File.Copy(Path.Combine(Consts.BulletinEditPath, "BulletinPDFSignedFile.pdf"), Path.Combine(Consts.BulletinEditPath2, "BulletinPDFSignedFile.pdf"), true);
                LogHelper.WriteLog(string.Format("{0}: 压缩公示临时文件", DateTime.Now.ToString()));
                string candidateExmFileName = Guid.NewGuid().ToString("N") + ".egg";
                ////上传包名+.egg
                string resultExmFileName = Guid.NewGuid().ToString("N") + ".egg";
                // Kept in a field for UploadTempFile_TranOver, which uploads the result package
                // after the candidate one.
                _resultExmFileName = resultExmFileName;
                string err = "";
                if (!FrmMainControl.Manager.ZipBulletinfiles(candidateExmFileName, candidateFile, candidateFileIndex, out err))
                {

                    this.Invoke(new MethodInvoker(() =>
                    {
                        progressBarDownLoad.Value = 0;
                        panelUpload.Visible = false;
                        FrmMessage.ShowModal("压缩公示文件错误！\r\n" + err);
                        panelUpload.Visible = false;
                        FrmMainControl.Manager.SetEnabledTrueButton();
                    }));
                    return;
                }
                // The same path swap as in publishing: the result package is zipped against
                // BulletinEditPath2, and the path is restored on both branches.
                var tempPath = Consts.BulletinEditPath;
                Consts.BulletinEditPath = Consts.BulletinEditPath2;
                if (!FrmMainControl.Manager.ZipBulletinfiles(resultExmFileName, resultFile, resultFileIndex, out err))
                {
                    Consts.BulletinEditPath = tempPath;

                    this.Invoke(new MethodInvoker(() =>
                    {
                        progressBarDownLoad.Value = 0;
                        panelUpload.Visible = false;
                        FrmMessage.ShowModal("压缩公示文件错误！\r\n" + err);
                        panelUpload.Visible = false;
                        FrmMainControl.Manager.SetEnabledTrueButton();
                    }));
                    return;
                }
                Consts.BulletinEditPath = tempPath;
                LogHelper.WriteLog(string.Format("{0}: 上传临时公示文件", DateTime.Now.ToString()));
                UploadTempBulletinFile(Consts.BulletinEditPath, candidateExmFileName, "winCandidateNoticeFile");
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message);
                this.Invoke(new MethodInvoker(() =>
                {
                    progressBarDownLoad.Value = 0;
                    panelUpload.Visible = false;
                    FrmMessage.ShowModal("暂存时出错：\r\n" + ex.Message);
                    FrmMainControl.Manager.SetEnabledTrueButton();
                }));
            }
        }
        /// <summary>
        /// 上传临时公告文件
        /// </summary>
        /// <param name="filePath">文件路径</param>
        /// <param name="bulletinExmFileName">公告文件名称</param>
        public void UploadTempBulletinFile(string filePath, string bulletinExmFileName, string fileType)
        {
            // Mirrors UploadBulletinFile, but attaches UploadTempFile_TranOver as the completion
            // callback, so the chain ends in a temporary-save message.
            _fileType = fileType;
            try
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    lblUploadingFile.Text = "开始暂存到服务器...";
                }));
                string sourceBulletinFile = System.IO.Path.Combine(filePath, bulletinExmFileName);
                if (System.IO.File.Exists(sourceBulletinFile))
                {
                    IUploadFile projectinProjectFileUpload = FrmMainControl.Manager.GetUploadBulletinFileInf(sourceBulletinFile, fileType);
                    projectinProjectFileUpload.FileTransferException += new FileTransferException(Project_UpLoadFileTransferException);
                    projectinProjectFileUpload.ProgressChanged += new ProgressChangedEventHandler(Project_UpLoadTranProgress);
                    projectinProjectFileUpload.OnTimeChanged += new OnTimeChangedEventHandler(FileUpload_OnTimeChanged);
                    projectinProjectFileUpload.FileTranOver += new FileTranOver(UploadTempFile_TranOver);
                    projectinProjectFileUpload.UploadFile();
                }
                else
                {
                    this.Invoke(new MethodInvoker(() =>
                    {
                        FrmMainControl.Manager.SetEnabledTrueButton();
                        string message = "";
                        message = "公示文件不存在！";
                        FrmMessage.ShowModal(message);
                    }));
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("上传公示文件报错", ex);
                this.Invoke(new MethodInvoker(() =>
                {
                    FrmMessage.ShowModal("暂存时出错：\r\n" + ex.Message);
                }));
            }
        }
        /// <summary>
        /// After the candidate package, this uploads the result package from BulletinEditPath2.
        /// After that one it re-enables the buttons and reports success.
        /// </summary>
        private void UploadTempFile_TranOver(object sender, string fileName, string url, ref object responseData)
        {
            try
            {
                if (_fileType == "winCandidateNoticeFile")
                {
                    UploadTempBulletinFile(Consts.BulletinEditPath2, _resultExmFileName, "winBidNoticeFile");
                    return;
                }

                MethodInvoker method = new MethodInvoker(() =>
                {
                    FrmMainControl.Manager.SetEnabledTrueButton();
                    panelUpload.Visible = false;
                    panelUpload.Refresh();
                    FrmMessage.ShowModal("暂存成功！");
                    LogHelper.WriteLog(string.Format("{0}: 暂存成功", DateTime.Now.ToString()));
                });
                this.Invoke(method);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message);
            }
        }

        /// <summary>
        /// Adding any attachment enables Submit, whatever the QR signature state.
        /// </summary>
        private void AddSignedFileHandle(object sender, EventArgs e)
        {
            btnSubmitStep5.Enabled = true;
        }

        private void DelSignedFileHandle(object sender, EventArgs e)
        {
            // With a successful QR signature, or while an attached file remains, Submit stays
            // enabled after a deletion.
            if (!Consts.QRSignatureSucceed && (_frmUploadBulletinAttachment._attachementList == null || _frmUploadBulletinAttachment._attachementList.Count == 0))
            {
                btnSubmitStep5.Enabled = false;
            }

        }
        #endregion

        #region 中标通知和结果公示赋值
        /// <summary>
        /// Copies the contract notice into the candidate notice and the result notice, the two
        /// objects that are serialized and uploaded. Both global notices must already exist,
        /// because they are used without null checks.
        /// </summary>
        public void SetCandidateAndResultValue()
        {
            var noticeInfo = GlobalVariable.Manager.CurrentContractNoticeInfo;
            var candidateNoticeInfo = GlobalVariable.Manager.CurrentCountryWinCandidateNoticeInfo;
            var resultInfo = GlobalVariable.Manager.CountryWinBidNoticeInfo;
            // One fresh 32-hex-digit value is written to both notices, so the two packages of one
            // save or publish carry the same AssociatedId.
            var associateid = Guid.NewGuid().ToString("N");
            candidateNoticeInfo.AssociatedId = associateid;
            candidateNoticeInfo.AttachmentCode = noticeInfo.AttachmentCode;
            // The candidate notice takes the candidate list and the result notice below takes the
            // win-bid list. The other fields are largely shared.
            candidateNoticeInfo.CountryWinCandidateInfoList = noticeInfo.CountryWinCandidateInfoList;
            candidateNoticeInfo.ExaminerName = noticeInfo.ExaminerName;
            candidateNoticeInfo.BidSectionCodes = noticeInfo.BidSectionCodes;
            candidateNoticeInfo.NoticeId = noticeInfo.NoticeId;
            candidateNoticeInfo.IsCreatePdf = noticeInfo.IsCreatePdf;
            candidateNoticeInfo.IsSignCompany = noticeInfo.IsSignCompany;
            candidateNoticeInfo.TenderCode = noticeInfo.TenderCode;
            candidateNoticeInfo.ReleaseDate = noticeInfo.ReleaseDate;
            candidateNoticeInfo.DownUrl = noticeInfo.DownUrl;
            candidateNoticeInfo.AttachmentFileList = noticeInfo.AttachmentFileList;
            candidateNoticeInfo.ObjectionMethod = noticeInfo.ObjectionMethod;
            candidateNoticeInfo.IsSignPersonal = noticeInfo.IsSignPersonal;
            candidateNoticeInfo.BidSectionInfoList = noticeInfo.BidSectionInfoList;
            candidateNoticeInfo.PublicityName = noticeInfo.PublicityName;
            candidateNoticeInfo.NoticeMedia = noticeInfo.NoticeMedia;
            candidateNoticeInfo.IsQRCodeSignature = noticeInfo.IsQRCodeSignature;
            candidateNoticeInfo.TenderInfoList = noticeInfo.TenderInfoList;
            candidateNoticeInfo.ClientCode = noticeInfo.ClientCode;
            candidateNoticeInfo.OtherContent = noticeInfo.OtherContent;
            candidateNoticeInfo.TenderName = noticeInfo.TenderName;
            candidateNoticeInfo.AuditStates = noticeInfo.AuditStates;
            candidateNoticeInfo.NoticeDuty = noticeInfo.NoticeDuty;
            candidateNoticeInfo.WordAttachmentName = noticeInfo.WordAttachmentName;
            candidateNoticeInfo.NoticeNature = noticeInfo.NoticeNature;
            candidateNoticeInfo.NoticeSendTime = noticeInfo.NoticeSendTime;
            candidateNoticeInfo.NoticeUrl = noticeInfo.NoticeUrl;
            candidateNoticeInfo.OrgName = noticeInfo.OrgName;
            candidateNoticeInfo.PlatformCode = noticeInfo.PlatformCode;
            // The candidate notice keeps the contract's NoticeContent as PublicityContent, while
            // the result notice keeps it as NoticeContent.
            candidateNoticeInfo.PublicityContent = noticeInfo.NoticeContent;
            candidateNoticeInfo.PublicityEndTime = noticeInfo.PublicityEndTime;
            candidateNoticeInfo.PublicityStartTime = noticeInfo.PublicityStartTime;
            candidateNoticeInfo.PublicityType = noticeInfo.PublicityType;
            candidateNoticeInfo.RelationId = noticeInfo.RelationId;
            candidateNoticeInfo.SubmitTimestamp = noticeInfo.SubmitTimestamp;
            candidateNoticeInfo.TenderAgencyInfo = noticeInfo.TenderAgencyInfo;
            candidateNoticeInfo.TenderProjectCode = noticeInfo.TenderProjectCode;
            candidateNoticeInfo.ABankProjectName = noticeInfo.ABankProjectName;
            candidateNoticeInfo.ABankLoanCode = noticeInfo.ABankLoanCode;
            candidateNoticeInfo.ABankContractName = noticeInfo.ABankContractName;
            candidateNoticeInfo.ABankContractCode = noticeInfo.ABankContractCode;
            candidateNoticeInfo.ComplaintAddress = noticeInfo.ComplaintAddress;
            candidateNoticeInfo.ComplaintValidity = noticeInfo.ComplaintValidity;
            candidateNoticeInfo.ComplaintContact = noticeInfo.ComplaintContact;

            //结果公示
            resultInfo.AssociatedId = associateid;
            resultInfo.AttachmentCode = noticeInfo.AttachmentCode;
            resultInfo.CountryWinBidInfoList = noticeInfo.CountryWinBidInfoList;
            resultInfo.ExaminerName = noticeInfo.ExaminerName;
            resultInfo.BidSectionCodes = noticeInfo.BidSectionCodes;
            resultInfo.TenderProjectCode = noticeInfo.TenderProjectCode;
            resultInfo.PlatformCode = noticeInfo.PlatformCode;
            resultInfo.NoticeId = noticeInfo.NoticeId;
            resultInfo.IsCreatePdf = noticeInfo.IsCreatePdf;
            resultInfo.OrgName = noticeInfo.OrgName;
            resultInfo.IsSignPersonal = noticeInfo.IsSignPersonal;
            resultInfo.IsSignCompany = noticeInfo.IsSignCompany;
            resultInfo.DownUrl = noticeInfo.DownUrl;
            resultInfo.AttachmentFileList = noticeInfo.AttachmentFileList;
            resultInfo.TenderAgencyInfo = noticeInfo.TenderAgencyInfo;
            resultInfo.AuditStates = noticeInfo.AuditStates;
            resultInfo.NoticeUrl = noticeInfo.NoticeUrl;
            resultInfo.BidSectionInfoList = noticeInfo.BidSectionInfoList;
            resultInfo.TenderCode = noticeInfo.TenderCode;
            resultInfo.ReleaseDate = noticeInfo.ReleaseDate;
            resultInfo.NoticeNature = noticeInfo.NoticeNature;
            resultInfo.NoticeMedia = noticeInfo.NoticeMedia;
            resultInfo.IsQRCodeSignature = noticeInfo.IsQRCodeSignature;
            resultInfo.TenderInfoList = noticeInfo.TenderInfoList;
            resultInfo.ClientCode = noticeInfo.ClientCode;
            resultInfo.OtherContent = noticeInfo.OtherContent;
            resultInfo.TenderName = noticeInfo.TenderName;
            resultInfo.RelationId = noticeInfo.RelationId;
            resultInfo.NoticeSendTime = noticeInfo.NoticeSendTime;
            resultInfo.NoticeDuty = noticeInfo.NoticeDuty;
            resultInfo.SubmitTimestamp = noticeInfo.SubmitTimestamp;
            resultInfo.WordAttachmentName = noticeInfo.WordAttachmentName;
            resultInfo.NoticeContent = noticeInfo.NoticeContent;
            resultInfo.NoticeName = noticeInfo.NoticeName;
            resultInfo.ABankProjectName = noticeInfo.ABankProjectName;
            resultInfo.ABankLoanCode = noticeInfo.ABankLoanCode;
            resultInfo.ABankContractName = noticeInfo.ABankContractName;
            resultInfo.ABankContractCode = noticeInfo.ABankContractCode;
            resultInfo.ComplaintAddress = noticeInfo.ComplaintAddress;
            resultInfo.ComplaintValidity = noticeInfo.ComplaintValidity;
            resultInfo.ComplaintContact = noticeInfo.ComplaintContact;
        }
        #endregion

        #region 暂存与另存为成功

        /// <summary>
        /// 另存为PDF
        /// </summary>
        private void SaveAs()
        {
            // Export needs the current PDF path. While it is empty, the user is asked to wait for
            // the notice file to finish loading.
            if (String.IsNullOrEmpty(Consts.CurrentBulletinPDFFile))
            {
                FrmMessage.ShowModal("请等待公告文件加载完成，再进行此操作！");
                return;
            }
            // The suggested file name comes from the notice's PublicityName, cleaned below before
            // the dialog opens.
            SaveFileDialog saveFileDialog1 = new SaveFileDialog();
            saveFileDialog1.Filter = "PDF文件|*.pdf";
            saveFileDialog1.FileName = GlobalVariable.Manager.CurrentContractNoticeInfo.PublicityName;
            saveFileDialog1.FilterIndex = 2;
            saveFileDialog1.RestoreDirectory = true;
            try
            {
                var filename = saveFileDialog1.FileName;
                // Removes \ / : * ? " < and > from the suggested name. For example "A/B:C" becomes
                // "ABC".
                filename = filename.Replace("\\", "");
                filename = filename.Replace("/", "");
                filename = filename.Replace(":", "");
                filename = filename.Replace("*", "");
                filename = filename.Replace("?", "");
                filename = filename.Replace("\"", "");
                filename = filename.Replace("<", "");
                filename = filename.Replace(">", "");
                saveFileDialog1.FileName = filename;

                if (saveFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    // The check is case-insensitive and matches ".pdf" anywhere in the name.
                    // "Report" becomes "Report.pdf", while "Report.PDF" is left as it is.
                    if (!saveFileDialog1.FileName.ToLower().Contains(".pdf"))
                    {
                        saveFileDialog1.FileName = saveFileDialog1.FileName + ".pdf";
                    }
                    // Overwrites an existing file at the chosen path.
                    File.Copy(Consts.CurrentBulletinPDFFile, saveFileDialog1.FileName, true);
                    FrmMessage.ShowModal(string.Format("{0}文件保存成功", Path.GetFileName(System.IO.Path.GetFileName(saveFileDialog1.FileName))));
                }
            }
            catch (Exception e)
            {
                // After a failure the error is logged before the second attempt. If that attempt
                // also fails, the user sees a failure message.
                LogHelper.WriteLog("pdf另存为异常", e);
                // After a failure the dialog opens once more with an empty suggested name.
                saveFileDialog1.FileName = "";
                if (saveFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    if (!saveFileDialog1.FileName.ToLower().Contains(".pdf"))
                    {
                        saveFileDialog1.FileName = saveFileDialog1.FileName + ".pdf";
                    }
                    try
                    {
                        File.Copy(Consts.CurrentBulletinPDFFile, saveFileDialog1.FileName, true);
                        FrmMessage.ShowModal(string.Format("{0}文件保存成功", Path.GetFileName(System.IO.Path.GetFileName(saveFileDialog1.FileName))));
                    }
                    catch (Exception e2)
                    {
                        LogHelper.WriteLog("pdf另存为异常", e2);
                        FrmMessage.ShowModal("文件保存失败！");
                    }
                }
            }
        }
        /// <summary>
        /// 暂存(异步方式)
        /// </summary>
        private void Storage()
        {
            // Chooses the save state from the visible button strip: step two gives Second, step
            // five gives Five, and any other step gives First.
            BulletinPubishState state = BulletinPubishState.First;
            if (pnlStep2.Visible)
            {
                state = BulletinPubishState.Second;
            }
            else if (pnlStep5.Visible)//选择附件和提交
            {
                state = BulletinPubishState.Five;
            }
            // FrmMainControl fills the notice from the current forms for that state. On false the
            // buttons are re-enabled and no job is started.
            bool result = FrmMainControl.Manager.SetValueWhenSave(state, GlobalVariable.Manager.CurrentContractNoticeInfo, _frmBidderContainer);
            if (!result)
            {
                FrmMainControl.Manager.SetEnabledTrueButton();
                return;
            }
            // The SaveFile job runs asyncSaveFileMethord through the shared loader.
            LoaderObject loaderObject = new LoaderObject();
            loaderObject.Pool = LoaderPool.SaveFile;
            _asynchLoader.Start(loaderObject);
        }

        /// <summary>
        /// 根据选项另存或暂存
        /// </summary>
        /// <param name="type"></param>
        private void StorageOrSaveAs(string type)
        {
            // Dispatches on a button caption: "另存为" exports the PDF locally and "暂存" saves to the
            // server. Any other text does nothing, so the captions double as mode switches.
            if (type == "另存为")
            {
                SaveAs();
            }
            else if (type == "暂存")
            {
                Storage();

            }
        }
        #endregion

    }
}
