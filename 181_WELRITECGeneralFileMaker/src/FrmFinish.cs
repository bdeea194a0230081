/*
 * Drives the last step of making a general file: it shows the generated document in a PDF editor
 * control or an embedded FrmShowDoc view, lets the user sign it by hardware key or phone scan,
 * manages attachments, and exports or uploads the packed ".egg" file. The constructor reads
 * settings to decide which sign buttons show and stores the result in currentSignBtnType, which
 * GetPDFDefaultTypeBySignMethod later maps to a PDF control type. RefreshData rebuilds either the
 * supplier list or the file tree, then asynchLoaderCreateFile_OnThreadMethod prepares the
 * documents and loads the viewer. Export and upload run off the UI thread and come back through
 * Invoke; long jobs first turn off SetDoingOrDidUI and IsCanLeave and turn them back on where they
 * end. Shared state lives largely in the static Consts, above all Consts.PDFEditorForFinish, which
 * the sign handlers replace when the needed PDF type differs.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using WELRITEC.GeneralFileMaker.Model;
using WELRITEC.GeneralFileMaker.Common;
using AsposeWordEx = WELRITEC.GeneralFileMaker.Common.AsposeWordEx;
using Comm.Library;
using WELRITEC.BaseLibrary;
using WELRITEC.GeneralFileMaker.BusinessLogic;
using WELRITEC.GeneralFileMaker.BusinessLogic.FileType;
using WELRITEC.GeneralFileService.Model;
using ObjectListViewEx;
using System.IO;
using System.Collections;
using System.Threading;
using WELRITEC.ShowDoc;
using WELRITEC.GeneralFileMaker.Controls;
using System.Drawing.Drawing2D;
using Comm.Library.FileTransfer;
using System.Diagnostics;
using PDF.Interface;

namespace WELRITEC.GeneralFileMaker
{
    /// <summary>
    /// 导出采购文件界面【这所有实现在本地离线操作】
    /// </summary>
    public partial class FrmFinish : Form
    {
        #region 变量属性

      
        /// <summary>
        /// 是否已上传采购文件_允许离开
        /// </summary>
        public bool IsUpload { get { return isUpload; } set { isUpload = value; } }

        /// <summary>
        /// 是否已经完成采购文件制作
        /// </summary>
        public bool IsComplete
        {
            get { return isComplete; }
        }
        private bool isComplete = false;
        
        private bool isUpload = false;
        private string fileName = string.Empty;

        /// <summary>
        /// 是否可以切换页签
        /// </summary>
        public bool IsCanLeave = true;
        /// <summary>
        /// Tag written on attachments added through the lower attachment panel
        /// (lblImportAttachment_Click). The tree's ChildrenGetter filters out index entries with
        /// this AttachmentType, so panel attachments and tree attachments stay in separate lists
        /// even though both live in the same appendix index.
        /// </summary>
        private string _attachmentType = "multiAttachment";

        /// <summary>
        /// 当前文件完整路径
        /// </summary>
        private string currentFileFullName = "";

        /// <summary>
        /// 当前签章模式配置参数
        /// </summary>
        public SignBtnVisibleEnum currentSignBtnType = SignBtnVisibleEnum.signNull;

        /// <summary>
        /// Set in InitializetlvBiddingFiles only when GeneralFileType is "07" and
        /// Consts.IsExistNoticeDoc is false; it then turns on the hand cursor, the "add notice"
        /// tooltip and the white/gray add icon for the notice row. Each call to
        /// InitializetlvBiddingFiles clears it before deciding again.
        /// </summary>
        bool isSearchNoticeNeedAdd = false;

        /// <summary>
        /// Created once, on the first LoadPDFBiddingFile_PDF call, and reused afterwards through
        /// OpenDocFile. Many handlers dereference it whenever Consts.IsRemoveEditPage is true, so
        /// in that mode it must have been built before those handlers run.
        /// </summary>
        private FrmShowDoc _frmShowDoc;

        /// <summary>
        /// Path of the PDF that was loaded before a sign handler swapped the PDF control;
        /// PDFShow_OnAddSignature and PDFShow_OnDelSignature save the signed result back to this
        /// path.
        /// </summary>
        private string _pdfFile = "";
        #endregion

        #region 采购文件导出

        /// <summary>
        /// Target path chosen in ExportPurchaseFile on the UI thread and read later by
        /// ExportEzbFile or ExportEzbFileCanNotEdit on the loader thread, so it must be set before
        /// asynchLoader1.Start is called.
        /// </summary>
        private string exportEzbFileName = string.Empty;
        /// <summary>
        /// 导出临时文件名附件
        /// </summary>
        private string exportTemplateFileName = string.Empty;
        
        

        /// <summary>
        /// 导出询价文件
        /// </summary>
        public void ExportPurchaseFile()
        {
            string titleName = "导出为";
            // The dialog offers one ".egg" filter labelled with Consts.ApplicationName, and
            // DefaultExt adds ".egg" when the user types a bare name.
            string filter = string.Format("{0}(*.egg)|*.egg", Consts.ApplicationName);

            SaveFileDialog fileDialog = new SaveFileDialog();
            fileDialog.Filter = filter;
            fileDialog.FilterIndex = 2;
            fileDialog.RestoreDirectory = true;

            fileDialog.Title = titleName;
            // The "N" format gives 32 hex digits with no hyphens, so the suggested name is a fresh
            // random string such as 3f2a...9c that the user may overwrite.
            string name = Guid.NewGuid().ToString("N");
            fileDialog.FileName = name;
            fileDialog.DefaultExt = "egg";
            // On OK the path is stored, asynchLoader1 is centred on the form and started; its
            // OnThreadMethod, wired in InitializeContext, is asynchLoader1_OnThreadMethod, which
            // performs the actual packing and re-enables the UI when done.
            if (fileDialog.ShowDialog() == DialogResult.OK)
            {
                exportEzbFileName = fileDialog.FileName;

                ResetExportLocation();
                asynchLoader1.Visible = true;
                asynchLoader1.BringToFront();
                asynchLoader1.Start();
            }
            else
            {
                // Callers disable the UI and set IsCanLeave to false before calling this method,
                // so cancelling the dialog has to undo both here or the page would stay locked.
                IsCanLeave = true;

                SetDoingOrDidUI(true);
            }
        }

        #endregion

        #region 导出并上传采购文件

        /// <summary>
        /// 导出采购文件
        /// </summary>
        public void ApplyAndUploadBiddingFile()
        {
            string lInfo = string.Empty;

            //申请文件关系Id
            string applyId = string.Empty;
            bool r = false;
            // Asks the platform for an upload relation id; applyId goes into Consts.FileRelationId
            // before r is checked, and lInfo carries the text shown to the user on failure. This
            // method runs on the worker thread started by StartNewThreadUploadFileMethord, so
            // every UI touch below goes through Invoke.
            r = FileTypeContext.Manager.GetUploadApply(out applyId, out lInfo);
            Consts.FileRelationId = applyId;
            // The window closed while the platform answered: nothing is left to ask or show.
            if (!this.IsHandleCreated || this.IsDisposed) return;
            if (r == false)
            {
                // Invoke blocks the worker until the message box closes, so the return below
                // happens only after the user has dismissed it and the UI is enabled again.
                this.Invoke(new MethodInvoker(() => 
                {
                    FrmMessage.Show("无法上传文件，" + lInfo, FrmMessageType.OK);
                    SetDoingOrDidUI(true);
                }));
                return;
            }
            // The lambdas below write isGoOn from the UI thread; because Invoke is synchronous,
            // the worker sees the updated value as soon as Invoke returns and can stop before
            // uploading.
            bool isGoOn = true;
            this.Invoke(new MethodInvoker(() =>
            {
                if (FrmMessage.Show(string.Format("是否上传{0}?", Consts.ApplicationName), FrmMessageType.YesNo) != System.Windows.Forms.DialogResult.Yes)
                {
                    IsCanLeave = true;
                    SetDoingOrDidUI(true);
                    isGoOn = false;
                    return;
                }
            }));
            if (isGoOn == false) return;

            // The config check decides whether an approver must be chosen; when it returns false
            // the approver step is skipped and the upload starts straight away.
            string configType = FrmMainControl.Manager.GetConfigType();
            bool b = FrmMainControl.Manager.GetSystemConfigValueByConfigType(configType, ref lInfo);
            if (!this.IsHandleCreated || this.IsDisposed) return;
            if (b)
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    FrmApproverList frmApproverList = new FrmApproverList();
                    // Three cases by ApproverNumber: more than one shows the list and needs OK;
                    // exactly one skips the dialog; zero or less aborts with a message. Both
                    // success cases build ProcessToolInitDto from
                    // FrmMainControl.Manager.approverInfo and processDefinitionKey.
                    if (frmApproverList.ApproverNumber > 1)
                    {
                        if (frmApproverList.ShowDialog() != DialogResult.OK)
                        {
                            IsCanLeave = true;
                            SetDoingOrDidUI(true);
                            isGoOn = false;
                        }
                        else
                        {
                            FrmMainControl.Manager.processToolInitDto = new ProcessToolInitDto() {
                                AuditUserNames = FrmMainControl.Manager.approverInfo.RealName,
                                UserId = FrmMainControl.Manager.approverInfo.UserId,
                                ProcessDefinitionKey = FrmMainControl.Manager.processDefinitionKey
                            };
                        }
                    }
                    else if (frmApproverList.ApproverNumber == 1)
                    {
                        frmApproverList.Dispose();
                        FrmMainControl.Manager.processToolInitDto = new ProcessToolInitDto()
                        {
                            AuditUserNames = FrmMainControl.Manager.approverInfo.RealName,
                            UserId = FrmMainControl.Manager.approverInfo.UserId,
                            ProcessDefinitionKey = FrmMainControl.Manager.processDefinitionKey
                        };
                    }
                    else
                    {
                        frmApproverList.Dispose();
                        
                        MessageBox.Show("没有查询到审批人信息");
                        IsCanLeave = true;
                        SetDoingOrDidUI(true);
                        isGoOn = false;
                    }
                }));
            }

            if (isGoOn == false) return;
            // Still on the same worker thread, so zipping and the upload start run without
            // blocking the UI.
            UploadPurchasefile();
        }
        #endregion

        #region 上传电子公告

        /// <summary>
        /// 上传询价文件
        /// </summary>
        public void UploadPurchasefile()
        {
            try
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    progressBarDownLoad.Value = 0;
                    ResetPanelUploadLocation();
                    panelUpload.Visible = true;
                    panelUpload.BringToFront();
                    label4.Text = "正在处理文件...";
                    label4.Refresh();
                    //保存加密文件
                    if (Consts.PDFEditorForFinish != null && Consts.PDFEditorForFinish.Control.Visible
                        && !string.IsNullOrEmpty(Consts.PDFEditorForFinish.PathName))
                    {
                        // The open PDF is written out before zipping so signatures added in the
                        // editor end up inside the package; the call is skipped when the editor is
                        // hidden or has no file loaded.
                        Consts.PDFEditorForFinish.SaveAs("");
                    }
                    LogHelper.WriteLog("PDFEditorForFinisH 保存PDF");
                    label4.Text = "准备上传文件...";
                    label4.Refresh();
                    // The two label texts are set and painted one after the other inside a single
                    // Invoke, so the first is visible only for the time of one Refresh.
                    label4.Text = "正在压缩文件...";
                    label4.Refresh();
                }));

                

                string zipName = Guid.NewGuid().ToString("N") + ".egg";
                //准备数据
                if (Consts.GeneralFileType == "41" || Consts.GeneralFileType == "101")
                {
                    // Per-supplier file types pass GeneralFileType so the packer can treat the
                    // per-supplier files; other types use the plain overload.
                    FrmMainControl.Manager.Zipfiles(zipName, Consts.GeneralFileType);
                }
                else
                {
                    FrmMainControl.Manager.Zipfiles(zipName);
                }
                this.Invoke(new MethodInvoker(() =>
                {
                    label4.Text = "正在上传文件...";
                }));

                // Built by simple concatenation, for example FilesBufferPath "D:\buf" and zipName
                // "ab12.egg" give "D:\buf\ab12.egg".
                _sourceFilePath = Consts.FilesBufferPath + Path.DirectorySeparatorChar + zipName;

                //判断是否存在上传文件
                if (File.Exists(_sourceFilePath))
                {
                    // The MD5 is stored globally because the completion callback passes it to
                    // GetConfirmBulletinComplete to confirm the uploaded package on the platform.
                    Consts.filemd5 = FileUtil.CretaeMD5(_sourceFilePath);
                    //压缩文件生成成功后自动上传文件包
                    IUploadFile upload = FrmMainControl.Manager.GetUploadBiddingFileInf(_sourceFilePath);
                    // Error, progress, speed and completion are all reported through these events;
                    // the completion and error handlers are where the upload panel is hidden and
                    // the UI re-enabled.
                    upload.FileTransferException += new FileTransferException(BiddingMakerBLL_UpLoadFileTransferException);
                    upload.ProgressChanged += new Comm.Library.FileTransfer.ProgressChangedEventHandler(BiddingMakerBLL_UpLoadTranProgress);
                    upload.OnTimeChanged += FileUpload_OnTimeChanged;
                    upload.FileTranOver += new FileTranOver(BiddingMakerBLL_UpLoadTranOver);
                    upload.UploadFile();
                }
                else
                {
                    // No package on disk means zipping produced nothing under the expected name,
                    // so the page is unlocked and the user is told the file does not exist.
                    this.Invoke(new MethodInvoker(() =>
                    {
                        IsCanLeave = true;
                        SetDoingOrDidUI(true);
                        FrmMessage.Show(string.Format("{0}文件不存在！", Consts.ApplicationName));
                    }));
                }
            }
            catch (Exception ex)
            {
                // Any exception in the preparation or start of the upload is logged and the page
                // is unlocked; the user gets no message on this path.
                LogHelper.WriteLog("上传报错", ex);
                this.Invoke(new MethodInvoker(() =>
                {
                    panelUpload.Visible = false;
                    IsCanLeave = true;
                    SetDoingOrDidUI(true);
                }));
            }

        }

        /// <summary>
        /// 查看当前上传的速度
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="totalBytes"></param>
        /// <param name="transBytes"></param>
        /// <param name="speed"></param>
        void FileUpload_OnTimeChanged(object sender, double totalBytes, double transBytes, double speed)
        {
            // Replaces the status text with the current speed formatted by
            // CommonFunctions.GetSpeed; Invoke moves the update onto the UI thread.
            this.Invoke(new MethodInvoker(() =>
            {
                label4.Text = "上传速度：" + CommonFunctions.GetSpeed(speed);
            }));
        }
        #endregion

        #region 创建临时公告文件

        /// <summary>
        /// word方式，将word模板内置的项目数据单独出来放到公告文件中
        /// </summary>
        private void LoadPDFBiddingFile_Word()
        {
            // Editor-mode loader: picks the generated PDF, shows it in Consts.PDFEditorForFinish,
            // and for per-supplier types rebuilds the attachment panel for the current supplier.
            string purchasePDF = string.Empty;
            if (Consts.GeneralFileType == "41" || Consts.GeneralFileType == "101")
            {
                // Per-supplier types keep one file per supplier: SupplierId "S01" gives
                // "GeneralFile_S01" followed by Consts.PurchasePDFFileNameExt inside EditPath.
                purchasePDF = Path.Combine(Consts.EditPath, "GeneralFile_" + FrmMainControl.Manager.CurrentSupplier.SupplierId + Consts.PurchasePDFFileNameExt);
            }
            else
            {
                purchasePDF = Path.Combine(Consts.EditPath, "GeneralFile" + Consts.PurchasePDFFileNameExt);
            }
            // When editing is off, the first "*.pdf" found directly in EditPath is used instead;
            // if there is none, purchasePDF is left as the EditPath folder itself and that is what
            // LoadFile receives.
            if (Consts.EditMode == false)
            {
                purchasePDF = Consts.EditPath;
                DirectoryInfo dInfo = new DirectoryInfo(purchasePDF);
                FileInfo[] files = dInfo.GetFiles("*.pdf", SearchOption.TopDirectoryOnly);
                if (files != null && files.Length > 0)
                {
                    purchasePDF = files[0].FullName;
                }
            }
            // The control is undocked, placed under the toolbar at pnlPDF width by pnlPDF height
            // minus toolbar height (559x442 with a 40 px toolbar gives 559x402), then docked to
            // Fill again.
            if (Consts.PDFEditorForFinish != null)
            {
                Consts.PDFEditorForFinish.Control.Visible = true;
                Consts.PDFEditorForFinish.LoadFile(purchasePDF);
                Consts.PDFEditorForFinish.Control.Dock = DockStyle.None;
                Consts.PDFEditorForFinish.ShowDefMenu = false;
                Consts.PDFEditorForFinish.ShowToolBar = false;
                Consts.PDFEditorForFinish.ShowScrollBarButton = 1;

                Consts.PDFEditorForFinish.ShowView = ShowViewEnum.NO_NAVIGATE;
                Size pdfSize = new Size(pnlPDF.Size.Width, pnlPDF.Size.Height - pnlToolStrip.Size.Height);
                Consts.PDFEditorForFinish.Control.Location = new Point(pnlToolStrip.Left, pnlToolStrip.Size.Height);
                Consts.PDFEditorForFinish.Control.Size = pdfSize;
                Consts.PDFEditorForFinish.Control.Dock = DockStyle.Fill;
            }
            else
            {
                // With no PDF control available the orange install tip is shown instead;
                // pnlPDF_SizeChanged keeps it centred.
                lblPdfTip.Visible = true;
            }

            // Only per-supplier types show the attachment panel with per-supplier content, so the
            // panel is cleared and refilled with this supplier's "generalAttachment" entries each
            // time the document is reloaded.
            if (Consts.GeneralFileType == "41" || Consts.GeneralFileType == "101")
            {
                List<BulletinInfoFileIndexItem> fileIndex = FrmMainControl.Manager.GetAppendixIndexList();
                pnlAttachmentsContainer.Controls.Clear();
                if (fileIndex != null && fileIndex.Count > 0)
                {
                    List<BulletinInfoFileIndexItem> TempList = fileIndex.FindAll(x => x.SupplierId == FrmMainControl.Manager.CurrentSupplier.SupplierId
                    && x.Type == "generalAttachment");
                    if (TempList != null && TempList.Count > 0)
                    {
                        foreach (var item in TempList)
                        {
                            CtrlAttachmentUp ctrl = new CtrlAttachmentUp(Path.Combine(Consts.EditPath, item.FileName), item.Name);
                            ctrl.delAttachmentEvent += ctrl_delAttachmentEvent;
                            pnlAttachmentsContainer.Controls.Add(ctrl);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Document-view loader used when Consts.IsRemoveEditPage is true: it opens the Word file
        /// (BiddingFileNameExt, not the PDF extension) inside FrmShowDoc, which uses
        /// Consts.PDFEditorForFinish for display and signing.
        /// </summary>
        private void LoadPDFBiddingFile_PDF()
        {
            LogHelper.WriteLog("不依賴office：LoadPDFBiddingFile_PDF");
            string purchasePDF = string.Empty;
            if (Consts.GeneralFileType == "41" || Consts.GeneralFileType == "101")
            {
                purchasePDF = Path.Combine(Consts.EditPath, "GeneralFile_" + FrmMainControl.Manager.CurrentSupplier.SupplierId + Consts.BiddingFileNameExt);
            }
            else
            {
                purchasePDF = Path.Combine(Consts.EditPath, "GeneralFile" + Consts.BiddingFileNameExt);
            }
            // Without edit mode the file is looked up by name: "GeneralFile.docx" first, then
            // "GeneralFile.doc"; if neither exists the path is only logged and still passed on.
            if (Consts.EditMode == false)
            {
                purchasePDF = Consts.EditPath + @"\GeneralFile.docx";
                if (!File.Exists(purchasePDF))
                {
                    purchasePDF = Consts.EditPath + @"\GeneralFile.doc";
                }
                if (!File.Exists(purchasePDF))
                {
                    LogHelper.WriteLog("公告文件不存在：" + purchasePDF);
                }
            }

            

            // The PDF control is created lazily with the type chosen by the current sign mode; a
            // failure is logged and leaves the field null, which later shows lblPdfTip.
            if (Consts.PDFEditorForFinish == null)
            {
                try
                {
                    string pdfType = GetPDFDefaultTypeBySignMethod(currentSignBtnType);
                    Consts.PDFEditorForFinish = PDF.Helper.PdfHelper.GetPDF(pdfType);

                    LogHelper.WriteLog("Common.Consts.PDFEditorForFinish：" + Consts.PDFEditorForFinish.ToString());
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog("Common.Consts.PDFEditorForFinish 加载异常：" + ex.Message, ex);
                }
                
            }
            if (Consts.PDFEditorForFinish != null)
            {
                // Removing before adding keeps exactly one OnAddSignature subscription however
                // often the document is reloaded.
                Consts.PDFEditorForFinish.OnAddSignature -= PDFEditorSign_OnAddSignature;
                Consts.PDFEditorForFinish.OnAddSignature += PDFEditorSign_OnAddSignature;
                Consts.PDFEditorForFinish.Control.Visible = true;


                Consts.PDFEditorForFinish.ShowDefMenu = false;
                Consts.PDFEditorForFinish.ShowToolBar = false;
                Consts.PDFEditorForFinish.ShowScrollBarButton = 0;
            }
            else
            {
                lblPdfTip.Visible = true;
            }

            // On first use FrmShowDoc is embedded as a child of pnlPDF; WinForms will not add a
            // Form to a control collection while TopLevel is true, so that must be switched off
            // before Controls.Add.
            if (_frmShowDoc == null)
            {
                LogHelper.WriteLog("初始化_frmShowDoc");
                try
                {
                    _frmShowDoc = new FrmShowDoc(purchasePDF, FrmMainControl.Manager.DataItemList, false, Consts.PDFEditorForFinish);
                    _frmShowDoc.FormBorderStyle = FormBorderStyle.None;
                    _frmShowDoc.TopLevel = false;
                    pnlPDF.Controls.Add(_frmShowDoc);
                    Size pdfSize = new Size(pnlPDF.Size.Width, pnlPDF.Size.Height - pnlToolStrip.Size.Height);
                    // Scan-only mode places the view right under the toolbar; other modes start it
                    // 20 px higher, so with a 40 px toolbar y is 40 or 20.
                    if (currentSignBtnType == SignBtnVisibleEnum.onlyScanSign)
                    {
                        _frmShowDoc.Location = new Point(pnlToolStrip.Left, pnlToolStrip.Size.Height);
                    }
                    else
                    {
                        _frmShowDoc.Location = new Point(pnlToolStrip.Left, pnlToolStrip.Size.Height - 20);
                    }
                    _frmShowDoc.Size = pdfSize;
                    _frmShowDoc.Show();
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog("初始化_frmShowDoc異常：", ex);
                }
            }
            else
            {
                // Saving first writes the current view's pending changes to disk before
                // OpenDocFile replaces the document.
                SaveDoc();
                _frmShowDoc.OpenDocFile(purchasePDF, FrmMainControl.Manager.DataItemList, false,true);
            }
            
            // Same attachment rebuild as in LoadPDFBiddingFile_Word, so switching suppliers
            // refreshes the panel in both view modes.
            if (Consts.GeneralFileType == "41" || Consts.GeneralFileType == "101")
            {
                List<BulletinInfoFileIndexItem> fileIndex = FrmMainControl.Manager.GetAppendixIndexList();
                pnlAttachmentsContainer.Controls.Clear();
                if (fileIndex != null && fileIndex.Count > 0)
                {
                    List<BulletinInfoFileIndexItem> TempList = fileIndex.FindAll(x => x.SupplierId == FrmMainControl.Manager.CurrentSupplier.SupplierId
                    && x.Type == "generalAttachment");
                    if (TempList != null && TempList.Count > 0)
                    {
                        foreach (var item in TempList)
                        {
                            CtrlAttachmentUp ctrl = new CtrlAttachmentUp(Path.Combine(Consts.EditPath, item.FileName), item.Name);
                            ctrl.delAttachmentEvent += ctrl_delAttachmentEvent;
                            pnlAttachmentsContainer.Controls.Add(ctrl);
                        }
                    }
                }
            }
        }
        #endregion

        #region 窗体事件

        /// <summary>
        /// Raised with null sender and args after a confirmed upload when the user chooses to close
        /// the tool; whoever owns the form decides what closing means.
        /// </summary>
        public System.Windows.Forms.FormClosingEventHandler CloseEvent;

        /// <summary>
        /// 导出采购文件界面【这所有实现在本地离线操作】
        /// </summary>
        public FrmFinish()
        {
            InitializeComponent();
            // This static switch turns off the cross-thread check for every control in the
            // process, so handlers reached from worker threads do not raise the invalid
            // cross-thread exception when they touch controls directly.
            Control.CheckForIllegalCrossThreadCalls = false;

            // In offline startup there is no platform to upload to, so the upload button is
            // hidden.
            if (Consts.StartupType == "OffLine")
            {
                btnUploadBiddingFile.Visible = false;
            }
            else
            {
                btnUploadBiddingFile.Visible = true;
            }
            

            InitializeContext();

            // These buttons hand focus to their parent as soon as they get it, via
            // button_GotFocus.
            btnExportBiddingFile.GotFocus += new EventHandler(button_GotFocus);
            btnAddSeal.GotFocus += new EventHandler(button_GotFocus);
            btnUploadBiddingFile.GotFocus += new EventHandler(button_GotFocus);

            // Without edit mode the action buttons stay disabled and the loader shown until
            // asynchLoaderCreateFile_OnThreadMethod calls SetIsDownFinish(true).
            if (Consts.EditMode == false)
            {
                SetIsDownFinish(false);
            }

            string isShowSign = WELRITEC.BaseLibrary.SettingConfig.SystemConfigManager().GetAppSettingsIsShowSign();

            // Sign buttons are considered only when the IsShowSign setting is exactly "true" and
            // the tool started online; otherwise both are hidden and the mode is signNull.
            if (string.Equals(isShowSign, "true") && Consts.StartupType == "OnLine")
            {

                string showType = WELRITEC.BaseLibrary.SettingConfig.SystemConfigManager().GetAppSettingsKeyValue("ShowPlatOrScanSign");

                // A non-empty value other than "true" (any case) selects a mode by its trimmed
                // code; a code outside "00", "01", "02" leaves the designer default of both
                // buttons visible with currentSignBtnType still signNull.
                if (!string.IsNullOrEmpty(showType) && !"true".Equals(showType.ToLower().ToString()))
                {
                    switch (showType.Trim())
                    {
                        //只显示硬件签章
                        case "00":
                            // Hardware-only mode hides the scan button and moves the CA button to
                            // the scan button's position before recording onlyCASign.
                            btnAddSeal.Visible = false;
                            btnCASign.Visible = true;
                            btnCASign.Location = new System.Drawing.Point(btnAddSeal.Location.X, btnAddSeal.Location.Y);
                            currentSignBtnType = SignBtnVisibleEnum.onlyCASign;
                            break;
                        //只显示扫码
                        case "01":
                            btnAddSeal.Visible = true;
                            btnCASign.Visible = false;
                            currentSignBtnType = SignBtnVisibleEnum.onlyScanSign;
                            break;
                        //硬件签章与扫码
                        case "02":
                            btnAddSeal.Visible = true;
                            btnCASign.Visible = true;
                            currentSignBtnType = SignBtnVisibleEnum.CaScanALL;
                            break;
                    }
                }
                else
                {
                    //只显示扫码
                    btnAddSeal.Visible = true;
                    // An empty ShowPlatOrScanSign or the value "true" falls back to scan-only
                    // signing.
                    btnCASign.Visible = false;
                    currentSignBtnType = SignBtnVisibleEnum.onlyScanSign;
                }
            }
            else
            {
                btnAddSeal.Visible = false;
                btnCASign.Visible = false;
                currentSignBtnType = SignBtnVisibleEnum.signNull;
            }

            // The button strip fills the toolbar until continuous-sign mode swaps it for
            // pnlContinueSign in SetContinueAddByPnl.
            pnlToolStripPart.Dock = DockStyle.Fill;
            pnlToolStripPart.Visible = true;

            // On the GDTNEW platform the separate Word button is hidden because
            // btnExportBiddingFile then opens a menu that already offers PDF, Word and egg export.
            if (Consts.PlatformFormType == PlatformType.GDTNEW)
            {
                btnExportWord.Visible = false;
            }
            else
            {
                btnExportWord.Visible = true;
            }
        }

        private void InitializeContext()
        {
            lblTitle.Text = "公告文件内容";
            // Hooks the packing work to asynchLoader1; ExportPurchaseFile starts it after the user
            // picks a target path.
            this.asynchLoader1.OnThreadMethod += new Comm.Controls.Asynchronous.AsynchLoader.DelegateThread(asynchLoader1_OnThreadMethod);

            // Per-supplier types swap the file tree for the supplier list and show the attachment
            // panel; the supplier column is added here once.
            if (Consts.GeneralFileType == "41" || Consts.GeneralFileType == "101")
            {
                this.pnlSuppliersList.Visible = true;
                InitializeSuppliersContainer();

                pnlLeft.Visible = false;
                pnlAttachments.Visible = true;
            }
            // Type "11" keeps the file tree but also shows the attachment panel with its red hint
            // about approval documents.
            if (Consts.GeneralFileType == "11")
            {
                pnlAttachments.Visible = true;
                lblTip.Visible = true;
            }
        }

        private void InitializeSuppliersContainer()
        {
            // One column bound to the SupplierName property of each SupplierEvaluationResult; it
            // fills free space but never shrinks below 200 px.
            OLVColumn colSupp = new OLVColumn();
            colSupp.Text = "供应商名称";
            colSupp.AspectName = "SupplierName";
            colSupp.FillsFreeSpace = true;
            colSupp.Width = 200;
            colSupp.MinimumWidth = 200;
            colSupp.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            colSupp.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            colSupp.HeaderFont = new System.Drawing.Font("SimSun", 10F, System.Drawing.GraphicsUnit.Point);
            this.olvSuppliersList.Columns.Add(colSupp);
        }

        #endregion

        #region 上传公告接口回调事件
        /// <summary>
        /// 上传时状态变化的单位
        /// </summary>
        /// <param name="totalBytes">上传总字节</param>
        /// <param name="transBytes"> 已传输的字节</param>
        /// <param name="speed">传输速度</param>
        private void BiddingMakerBLL_UpLoadTranProgress(object sender, double totalBytes, double transBytes, double progressPercentage, double speed)
        {
            // Convert.ToInt32 rounds to the nearest even integer, so 49.5 becomes 50 and 50.5
            // becomes 50; a value outside the bar's 0..100 range makes the Value setter throw,
            // which the catch logs.
            MethodInvoker di = new MethodInvoker(() =>
            {
                try
                {
                    progressBarDownLoad.Visible = true;
                    progressBarDownLoad.Value = Convert.ToInt32(progressPercentage);
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog(ex.Message);
                }
            });
            this.Invoke(di);
        }

        /// <summary>
        /// 上传询价文件完成的回调事件
        /// </summary>
        /// <param name="sender">发送这</param>
        /// <param name="fileName">上传成功后返回的文件名</param>
        private void BiddingMakerBLL_UpLoadTranOver(object sender, string fileName, string url, ref object responseData)
        {
            // Completion callback: the UI is unlocked and the buffer folder deleted before the
            // platform is asked to confirm, so even a failed confirmation leaves the page usable.
            MethodInvoker di = new MethodInvoker(() =>
            {
                panelUpload.Visible = false;
                panelUpload.Refresh();
                SetDoingOrDidUI(true);
                IsCanLeave = true;
                try
                {
                    // The whole FilesBufferPath tree, including the uploaded package, is removed;
                    // any failure to delete is ignored.
                    Directory.Delete(Consts.FilesBufferPath, true);
                }
                catch { }

                string lInfo = string.Empty;
                bool complete = false;

                //调用接口更新文件状态
                ProcessToolInitDto ptd = new ProcessToolInitDto()
                {
                    AuditUserNames = FrmMainControl.Manager.approverInfo.RealName,
                    UserId = FrmMainControl.Manager.approverInfo.UserId,
                    ProcessDefinitionKey = FrmMainControl.Manager.processDefinitionKey
                };
                // The platform confirms the upload by the MD5 computed from the package before it
                // was sent; on false the user sees a failure message and no close prompt.
                complete = FileTypeContext.Manager.GetConfirmBulletinComplete(Consts.filemd5, out lInfo);
                
                if (complete == false)
                {
                    MessageBox.Show(string.Format("{0}文件上传失败！", Consts.ApplicationName));
                    return;
                }
                else
                {
                    LogHelper.WriteLog("上传成功后更新文件状态，" + lInfo);
                }
                DialogResult dr = DialogResult.No;
                string txtinfo = string.Format("{0}文件上传成功，是否关闭{0}文件制作工具？", Consts.ApplicationName);
                // Only Yes raises CloseEvent; No leaves the page open with the upload done.
                dr = FrmMessage.Show(txtinfo, FrmMessageType.YesNo);
                if (dr == DialogResult.Yes)
                {
                    if (CloseEvent != null)
                    {
                        CloseEvent(null, null);
                    }
                }
            });
            this.Invoke(di);
        }

        /// <summary>
        /// Transfer error handler: resets the bar, hides the panel, reports the exception text,
        /// clears unused buffer folders and unlocks the page.
        /// </summary>
        private void BiddingMakerBLL_UpLoadFileTransferException(object sender, Exception exception, ref bool abort)
        {
            MethodInvoker di = new MethodInvoker(() =>
            {
                progressBarDownLoad.Value = 0;
                panelUpload.Visible = false;
                string txtinfo = string.Format("上传{0}文件错误，详情：{1}", Consts.ApplicationName, exception.Message);
                MessageBox.Show(txtinfo);
                LogHelper.WriteLog("上传公告", exception);
                ClearBufferData();
                SetDoingOrDidUI(true);
                IsCanLeave = true;
            });

            this.Invoke(di);
            // Set after Invoke returns, so the transfer is told to abort only once the error has
            // been shown and the UI reset.
            abort = true;

        }

        #endregion

        #region 导出在线文件

        /// <summary>
        /// 在线模式导出egg
        /// </summary>
        private void asynchLoader1_OnThreadMethod()
        {
            // Runs on asynchLoader1's thread. In document-view mode the shown document is saved
            // and HTML copies regenerated by BeforeLeave before packing, so the package holds the
            // latest edits.
            if (Consts.IsRemoveEditPage)
            {
                SaveDoc();
                BeforeLeave();
            }
            // Edit mode packs through ExportEzbFile, which can strip Word comments; otherwise
            // ExportEzbFileCanNotEdit packs the files as they are.
            if (Consts.EditMode)
            {
                ExportEzbFile();
            }
            else
            {
                ExportEzbFileCanNotEdit();
            }

            this.Invoke(new MethodInvoker(() =>
            {
                SetDoingOrDidUI(true);
                IsCanLeave = true;
            }));
        }

        /// <summary>
        /// 存储不能编辑时，直接导出egg文件
        /// </summary>
        private void ExportEzbFileCanNotEdit()
        {
            // In editor mode the open PDF is saved first; a save error is only logged and packing
            // still goes ahead.
            LogHelper.WriteLog("开始导出文件！");
            if (Consts.IsRemoveEditPage == false)
            {
                try
                {
                    if (Consts.PDFEditorForFinish != null)
                    {
                        Consts.PDFEditorForFinish.SaveAs("");
                    }
                }
                catch (Exception exp)
                {
                    LogHelper.WriteLog("异常", exp);
                }
            }
            // Per-supplier types pass GeneralFileType so Export writes all supplier files into the
            // package at exportEzbFileName.
            if (Consts.GeneralFileType == "41" || Consts.GeneralFileType == "101")
            {
                FrmMainControl.Manager.Export(exportEzbFileName, Consts.GeneralFileType);
            }
            else
            {
                FrmMainControl.Manager.Export(exportEzbFileName);
            }

            // Back on the UI thread the loader is hidden and the user may open Explorer at the new
            // file; the caller re-enables the UI afterwards.
            this.Invoke(new MethodInvoker(() =>
            {
                asynchLoader1.Visible = false;
                string filename = Path.GetFileName(exportEzbFileName);
                string txtinfo = string.Format("成功导出文件 [ {0} ] 是否为您打开目录?", filename);
                DialogResult dr = DialogResult.No;
                dr = FrmMessage.Show(txtinfo, FrmMessageType.YesNo);
                if (dr == DialogResult.Yes)
                {
                    FrmMainControl.Manager.OpenFolderAndSelectFile(exportEzbFileName);
                }
            }));

        }
        #endregion

        #region 离开页面事件

        private void FrmWizardStep4_FormClosing(object sender, FormClosingEventArgs e)
        {
           
        }

        #endregion

        #region 重置界面上传的位置

        /// <summary>
        /// 重置界面上传的位置
        /// </summary>
        private void ResetPanelUploadLocation()
        {
            // Centres the upload panel on the form using integer division: a 1023x562 form with
            // the 460x137 panel gives Left 281 and Top 212.
            panelUpload.Left = (this.Width - panelUpload.Width) / 2;
            panelUpload.Top = (this.Height - panelUpload.Height) / 2;

        }
        #endregion

        #region  重置界面导出的位置

        /// <summary>
        /// 重置界面导出的位置
        /// </summary>
        private void ResetExportLocation()
        {
            // Same centring for the export loader: 384x102 on a 1023x562 form gives Left 319 and
            // Top 230.
            asynchLoader1.Left = (this.Width - asynchLoader1.Width) / 2;
            asynchLoader1.Top = (this.Height - asynchLoader1.Height) / 2;

        }
        #endregion

        #region 清空不在编程页面的数据
        /// <summary>
        /// 清空不在编程页面的数据.存在文件使用中则清空
        /// </summary>
        private void ClearBufferData()
        {
            // Each direct subfolder of Consts.BufferPath is deleted with its contents unless one
            // of its top-level files is in use; files in nested subfolders are not checked, and IO
            // exceptions reach the caller.
            string[] dirs = Directory.GetDirectories(Consts.BufferPath);
            for (int i = 0; i < dirs.Length; i++)
            {
                bool isused = false;
                string[] files = Directory.GetFiles(dirs[i]);
                for (int j = 0; j < files.Length; j++)
                {
                    if (FileUtil.FileIsUsed(files[j]))
                    {
                        isused = true;
                        break;
                    }
                }
                if (isused == false)
                {
                    Directory.Delete(dirs[i], true);
                }
            }
        }

        #endregion

        #region 其他

        #region 在线导出公告文件
        /// <summary>
        /// 导出公告文件（离线直接导出）
        /// </summary>
        private void ExportEzbFile()
        {
            string fileId = string.Empty;
            // In document-view mode the Word file behind FrmShowDoc is cleaned of comments before
            // packing; in editor mode the open PDF is saved instead, with save errors only logged.
            if (Consts.IsRemoveEditPage)
            {
                string filePath =_frmShowDoc._docPath;
                FrmControl.DeletWordFileComment(filePath);
            }
            else
            {
                try
                {
                    if (Consts.PDFEditorForFinish != null)
                    {
                        Consts.PDFEditorForFinish.SaveAs("");
                    }
                }
                catch (Exception exp)
                {
                    LogHelper.WriteLog("异常", exp);
                }
            }

            if (Consts.GeneralFileType == "41" || Consts.GeneralFileType == "101")
            {
                FrmMainControl.Manager.Export(exportEzbFileName, Consts.GeneralFileType);
            }
            else
            {
                FrmMainControl.Manager.Export(exportEzbFileName);
            }

            this.Invoke(new MethodInvoker(() =>
            {
                asynchLoader1.Visible = false;
                string filename = Path.GetFileName(exportEzbFileName);
                string txtinfo = string.Format("成功导出文件 [ {0} ] 是否为您打开目录?", filename);
                DialogResult dr = DialogResult.No;
                dr = FrmMessage.Show(txtinfo, FrmMessageType.YesNo);

                if (dr == DialogResult.Yes)
                {
                    FrmMainControl.Manager.OpenFolderAndSelectFile(exportEzbFileName);
                }
            }));

        }

        #region 上传电子公告文件时，控件初始化内容设置
        
        /// <summary>
        /// 保存主控件pnlWizardStep 中的所有按钮状态
        /// </summary>
        private void SetDoingOrDidUI(bool b)
        {
            // Locks or unlocks the tree, export, upload and PDF control together; btnExportWord is
            // only touched while visible, and the sign buttons are left to SetBtnSignEnable and
            // SetIsDownFinish.
            tlvBiddingFiles.Enabled = b;
            btnExportBiddingFile.Enabled = b;

            if (btnExportWord.Visible)
            {
                btnExportWord.Enabled = b;
            }
            btnUploadBiddingFile.Enabled = b;
            if (Consts.PDFEditorForFinish != null)
            {
                Consts.PDFEditorForFinish.Control.Enabled = b;
            }
            
        }
        #endregion

        #region 初始化LeftList树列表公告文件

        /// <summary>
        /// 初始化白尾型列表公告文件
        /// </summary>
        private void InitializetlvBiddingFiles()
        {
            tlvBiddingFiles.HighlightBackgroundColor = SkinForm.FormUI.FrmSkin.StaticSkinPrimaryColor;
            tlvBiddingFiles.UnfocusedHighlightBackgroundColor = SkinForm.FormUI.FrmSkin.StaticSkinPrimaryColor;
            tlvBiddingFiles.UnfocusedHighlightForegroundColor = System.Drawing.Color.White;
            tlvBiddingFiles.HierarchicalCheckboxes = true;
            tlvBiddingFiles.HideSelection = false;
            // Only the attachment folder node can expand; all other rows are leaves.
            tlvBiddingFiles.CanExpandGetter = delegate(object x)
            {
                if (x is FileNodeData && ((FileNodeData)x).FileNodeType == FileNodeAttributes.AttatchmentFolder)
                    return true;
                else
                    return false;
            };

            // Children are read fresh from the appendix index on every expand, so SetBiddingFiles
            // followed by ExpandAll shows newly added or removed attachments.
            tlvBiddingFiles.ChildrenGetter = delegate(object x)
            {
                if (x is FileNodeData && ((FileNodeData)x).FileNodeType == FileNodeAttributes.AttatchmentFolder)
                {
                    ArrayList childNodes = new ArrayList();

                    List<BulletinInfoFileIndexItem> fileIndex = FrmMainControl.Manager.GetAppendixIndexList();

                    // Entries tagged with _attachmentType belong to the lower attachment panel and
                    // are left out of the tree, as are entries whose Type is "general".
                    fileIndex = fileIndex.FindAll(o => o.AttachmentType != _attachmentType);
                    if (fileIndex != null)
                    {
                        foreach (BulletinInfoFileIndexItem item in fileIndex)
                        {
                            if (item.Type.Equals("general"))
                                continue;
                            FileNodeData childNode = new FileNodeData();
                            childNode.Name = item.Name;
                            childNode.FileNodeType = FileNodeAttributes.Attatchment;
                            childNode.FileExt = Path.GetExtension(item.FileName);
                            childNodes.Add(childNode);
                        }

                        return childNodes;
                    }
                }
                return null;
            };
            //不显示复选框
            tlvBiddingFiles.CheckBoxes = false;
            // With IsShowLines off the tree draws no connector lines, so it looks like a flat list
            // with the attachment rows indented.
            TreeListView.TreeRenderer renderer = tlvBiddingFiles.TreeColumnRenderer;
            //是否显示树形结构的显示线(TrueFalse)   如果设置为“=False”，则树形列表就成了与列表样式类似的结构
            renderer.IsShowLines = false;
           
            try
            {
                // Folder and document rows get their own icons, switched to the white variants
                // when the selected row has the same node type; other rows get the system icon for
                // their file extension from SysImageListHelper.
                SysImageListHelper imageListHelper = new SysImageListHelper(tlvBiddingFiles);
                treeColumnName.ImageGetter = delegate(object x)
                {
                    if (((FileNodeData)x).FileNodeType == FileNodeAttributes.AttatchmentFolder)
                    {
                        if (this.tlvBiddingFiles.SelectedObject != null && ((FileNodeData)this.tlvBiddingFiles.SelectedObject).FileNodeType == FileNodeAttributes.AttatchmentFolder)
                            return imgListIcon.Images.IndexOfKey("attachmentWhite");
                        else
                            return imgListIcon.Images.IndexOfKey("attachment");
                    }
                    else if (((FileNodeData)x).FileNodeType == FileNodeAttributes.DocumentStructure)
                    {
                        if (this.tlvBiddingFiles.SelectedObject != null && ((FileNodeData)this.tlvBiddingFiles.SelectedObject).FileNodeType == FileNodeAttributes.DocumentStructure)
                            return imgListIcon.Images.IndexOfKey("checkWhite");
                        else
                            return imgListIcon.Images.IndexOfKey("check");
                    }

                    else
                    {
                        return imageListHelper.GetImageIndex(((FileNodeData)x).FileExt);
                    }
                };

            }
            catch (Exception exp)
            {
                LogHelper.WriteLog(exp.Message, exp);
            }
            // The hidden attributes column exposes the node type, and the flag renderer below
            // turns that value into an add or remove icon.
            treeColumnAttributes.AspectGetter = delegate(object x)
            {
                return ((FileNodeData)x).FileNodeType;
            };

            // A fresh renderer replaces the designer instance each time the tree is initialised;
            // removing the handler first keeps the subscription single.
            frBiddingFileTreeOper = new FlagRendererEx();
            frBiddingFileTreeOper.ImageList = imgListOption;
            frBiddingFileTreeOper.Offset = new Size(3, 0);
            frBiddingFileTreeOper.OnFlagRendering -= frBiddingFileTreeOper_OnFlagRendering;
            frBiddingFileTreeOper.OnFlagRendering += new FlagRendererEx.FlagRendering(frBiddingFileTreeOper_OnFlagRendering);
            isSearchNoticeNeedAdd = false;
            // For type "07" without a notice document the notice row also gets an add icon and
            // isSearchNoticeNeedAdd turns on its click and tooltip handling.
            if (Consts.GeneralFileType == "07" && !Consts.IsExistNoticeDoc)
            {
                frBiddingFileTreeOper.Add(FileNodeAttributes.BiddingNotice, "plusGray", "");
                isSearchNoticeNeedAdd = true;
            }
            frBiddingFileTreeOper.Add(FileNodeAttributes.AttatchmentFolder, "plusGray", "");
            frBiddingFileTreeOper.Add(FileNodeAttributes.Attatchment, "remove", "");
            treeColumnAttributes.Renderer = frBiddingFileTreeOper;
            // Roots are filled and the first row selected; RefreshData has detached
            // SelectedIndexChanged during this, so the selection does not yet load a document.
            SetBiddingFiles();
            tlvBiddingFiles.SelectedIndex = 0;
        }
        #endregion

        #region 初始化列表的内容
        /// <summary>
        /// 设置公告文件的列表
        /// </summary>
        private void SetBiddingFiles()
        {    
            // Builds the root rows: type "07" gets a file row and a notice row, other types one
            // "公告文件" row, and all get the attachment folder last, so there are three or two roots;
            // any exception is swallowed and leaves the tree as it was.
            try
            {
                ArrayList list = new ArrayList();
                FileNodeData item = new FileNodeData();
                if (Consts.GeneralFileType == "07")
                {

                    lblTitle.Text = "文件内容";
                    item = new FileNodeData();
                    item.Name = "探寻文件";
                    item.FileNodeType = FileNodeAttributes.BulletinFile;
                    item.FileExt = ".pdf";
                    list.Add(item);

                    item = new FileNodeData();
                    item.Name = "公告文件";
                    item.FileNodeType = FileNodeAttributes.BiddingNotice;
                    item.FileExt = ".pdf";
                    list.Add(item);
                }
                else
                {
                    item.Name = "公告文件";
                    item.FileNodeType = FileNodeAttributes.BulletinFile;
                    item.FileExt = ".pdf";
                    list.Add(item);
                }
                pnlLeft.Visible = true;
                item = new FileNodeData();
                item.Name = "附件";
                item.FileNodeType = FileNodeAttributes.AttatchmentFolder;
                item.FileExt = "";
                list.Add(item);
                // Assigning Roots replaces the whole tree; ExpandAll then calls ChildrenGetter so
                // attachments appear under the folder at once.
                tlvBiddingFiles.Roots = list;
                tlvBiddingFiles.ExpandAll();
            }
            catch (Exception)
            {
            }

        }
        #endregion

        #region 重载内容

        /// <summary>
        /// 重置内容
        /// </summary>
        public void RefreshData()
        {
            try
            {
                // The selection handler is detached while the tree or supplier list is rebuilt so
                // intermediate selections do not load documents, and reattached before the
                // preparation step runs.
                tlvBiddingFiles.SelectedIndexChanged -= tlvBiddingFiles_SelectedIndexChanged;
                if (Consts.GeneralFileType == "41" || Consts.GeneralFileType == "101")
                {
                    _isChangeSupplier = false;
                    // Suppliers come from the first pack; type "41" keeps those with WinTheBidding
                    // "01" and type "101" those with "00", and the filtered list is shared with
                    // the manager.
                    _suppliersList = FrmMainControl.Manager.PackList != null ? FrmMainControl.Manager.PackList[0].SupplierInfoList : new List<SupplierEvaluationResult>();
                    _suppliersList = Consts.GeneralFileType == "41"
                        ? _suppliersList.FindAll(x => x.WinTheBidding == "01")
                        : _suppliersList.FindAll(x => x.WinTheBidding == "00");
                    this.olvSuppliersList.SetObjects(_suppliersList);
                    FrmMainControl.Manager.SuppliersList = _suppliersList;
                    if (_suppliersList != null)
                    {
                        // The first remaining supplier becomes current so the first preparation
                        // pass has a supplier to load.
                        FrmMainControl.Manager.CurrentSupplier = _suppliersList[0];
                    }
                }
                else
                {
                    InitializetlvBiddingFiles();
                }
                this.tlvBiddingFiles.SelectedIndexChanged += tlvBiddingFiles_SelectedIndexChanged;

                // The loader animation is shown, then the preparation method is called directly on
                // the current thread rather than left to the loader.
                asynchLoaderCreateFile.Start();
                asynchLoaderCreateFile.Visible = true;
                asynchLoaderCreateFile.BringToFront();
                this.asynchLoaderCreateFile_OnThreadMethod();

                // Cleared after preparation, so changes made while generating the files are not
                // counted as user edits.
                FrmMainControl.Manager.IsDocFileChanged = false;

            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("异常", ex);
            }

            //默认关闭续签页面，并显示正常显示控件
            SetContinueAddByPnl(false);

        }
        #endregion

        #endregion

        #region 制作新建公告文件处理的一些相关逻辑

        /// <summary>
        /// 开启任务准备公告文件
        /// </summary>
        private void asynchLoaderCreateFile_OnThreadMethod()
        {
            // Blocks leaving the page while files are prepared; IsCanLeave is released at the end
            // of this method.
            IsCanLeave = false;
            if (Consts.IsRemoveEditPage)
            {
                // In document-view mode the Word files are copied from the template and synced
                // with data items before anything is shown.
                InitData();
            }
            // A full load (first entry) regenerates and reloads everything; a supplier switch only
            // reloads the viewer for the new supplier.
            if (_isChangeSupplier == false)
            {
                SetDoingOrDidUI(false);
                if (Consts.EditMode == false)
                {
                    // Without edit mode this enables the action buttons and hides the loader that
                    // the constructor showed.
                    SetIsDownFinish(true);
                }
                //备份公告文件
                if (Consts.IsRemoveEditPage == false)
                {
                    // In editor mode the PDF copies are generated from the Word files first;
                    // _suppliersList is null for types without a supplier list.
                    FrmMainControl.Manager.ExportBiddingPDFFile(_suppliersList);
                }
                if (Consts.IsRemoveEditPage)
                {
                    LoadPDFBiddingFile_PDF();
                }
                else
                {
                    try
                    {
                        // The PDF control is created once, hidden, and added to pnlPDF only if not
                        // already there; LoadPDFBiddingFile_Word then makes it visible with the
                        // document loaded.
                        if (Consts.PDFEditorForFinish == null)
                        {
                            string pdfType = GetPDFDefaultTypeBySignMethod(currentSignBtnType);
                            Consts.PDFEditorForFinish = PDF.Helper.PdfHelper.GetPDF(pdfType);

                            if (Consts.PDFEditorForFinish != null)
                            {
                                Consts.PDFEditorForFinish.OnAddSignature -= PDFEditorSign_OnAddSignature;
                                Consts.PDFEditorForFinish.OnAddSignature += PDFEditorSign_OnAddSignature;
                                Consts.PDFEditorForFinish.Control.Visible = false;
                                if (!pnlPDF.Controls.Contains(Consts.PDFEditorForFinish.Control))
                                {
                                    pnlPDF.Controls.Add(Consts.PDFEditorForFinish.Control);
                                }

                            }
                        }


                        LoadPDFBiddingFile_Word();
                    }
                    catch (Exception ex)
                    {
                        LogHelper.WriteLog(ex.Message);
                    }
                }
                // The selection handler is attached again by now, so selecting row 0 loads that
                // row's document into the viewer.
                this.tlvBiddingFiles.SelectedIndex = 0;
            }
            else
            {
                if (Consts.IsRemoveEditPage)
                {
                    LoadPDFBiddingFile_PDF();
                }
                else
                {
                    LoadPDFBiddingFile_Word();
                }
            }
            // Releases the page and unlocks the UI through Invoke, which runs at once when already
            // on the UI thread.
            IsCanLeave = true;
            this.Invoke(new MethodInvoker(() =>
            {
                SetDoingOrDidUI(true);
            }));
        }

        /// <summary>
        /// 根据签章模式获取对应的PDF
        /// </summary>
        /// <param name="currentSignBtnType"></param>
        /// <returns></returns>
        public string GetPDFDefaultTypeBySignMethod(SignBtnVisibleEnum currentSignBtnType)
        {
            // Maps the sign mode to a PDF control type from configuration: signNull and
            // onlyScanSign use the QR code type, onlyCASign the selected service PDF id, and
            // CaScanALL the platform type with the service id as fallback when empty. Any
            // exception, or a mode outside these four, yields "".
            string pdfType = "";
            try
            {
                switch (currentSignBtnType)
                {
                    //显示签章模式为默认的隐藏签章
                    case SignBtnVisibleEnum.signNull:
                        pdfType = WELRITEC.BaseLibrary.SettingConfig.SystemConfigManager().GetQRCodePDFType();
                        break;
                    //显示签章模式为仅CA签章
                    case SignBtnVisibleEnum.onlyCASign:
                        pdfType = WELRITEC.BaseLibrary.ServicesConfig.ServicesConfigManager().GetSelectedPDFId();
                        break;
                    //显示签章模式为仅扫码
                    case SignBtnVisibleEnum.onlyScanSign:
                        pdfType = WELRITEC.BaseLibrary.SettingConfig.SystemConfigManager().GetQRCodePDFType();
                        break;
                    //都显示
                    case SignBtnVisibleEnum.CaScanALL:
                        pdfType = WELRITEC.BaseLibrary.SettingConfig.SystemConfigManager().GetPlatformPDFType();
                        if (string.IsNullOrEmpty(pdfType))
                        {
                            pdfType = WELRITEC.BaseLibrary.ServicesConfig.ServicesConfigManager().GetSelectedPDFId();
                        }
                        break;
                }
            }
            catch(Exception ex)
            {
                pdfType = "";
                LogHelper.WriteLog(ex.Message, ex);
            }
            return pdfType;
        }


        /// <summary>
        /// 离开前保存文档内容
        /// </summary>
        private void InitData()
        {
            try
            {
                // Marks the document as not needing further editing before regenerating files.
                FrmMainControl.Manager.IsNeedToEdited = false;
                if (Consts.GeneralFileType != "41" && Consts.GeneralFileType != "101")
                {
                    // Single-file types only rebuild the working copy while the edit status is
                    // UnEdit; otherwise the existing file is kept untouched.
                    if (FrmMainControl.Manager.CurrentEditStatus == EditStatus.UnEdit)
                    {
                        string extension = "";
                        // If nothing was downloaded or imported, the template is copied into
                        // EditPath under "GeneralFile" with the template's extension, and that
                        // extension becomes Consts.BiddingFileNameExt; a template "a.docx" gives
                        // "GeneralFile.docx".
                        if (!Consts.IsHadDownloadBiddingFile && !Consts.IsImprotEzbFile)
                        {
                            extension = Path.GetExtension(FrmMainControl.Manager.CurrentTemplateFile);
                            Consts.BiddingFileNameExt = extension;
                            currentFileFullName = string.Format("{1}{0}{2}{3}", Path.DirectorySeparatorChar, Consts.EditPath, "GeneralFile", Consts.BiddingFileNameExt);
                            File.Copy(FrmMainControl.Manager.CurrentTemplateFile, currentFileFullName, true);
                        }
                        else
                        {
                            // For downloaded or imported files the existing working copy is used,
                            // ".docx" preferred and ".doc" otherwise.
                            string filepath = Consts.EditPath + @"\GeneralFile.docx";
                            if (File.Exists(filepath))
                            {
                                currentFileFullName = filepath;
                            }
                            else
                            {
                                currentFileFullName = Consts.EditPath + @"\GeneralFile.doc";
                            }
                        }

                        // A missing working copy stops preparation here with a message, and the
                        // page is unlocked since nothing more can be shown.
                        if (!File.Exists(currentFileFullName))
                        {
                            this.Invoke(new MethodInvoker(() =>
                            {
                                FrmMessage.Show("公告文件不存在！");
                                SetDoingOrDidUI(true);
                                IsCanLeave = true;
                            }));
                            return;
                        }
                        // When project data items changed, they are written into the working copy;
                        // the error text from BatchUpdateDataItems is not checked on this path.
                        if (Consts.IsChangedDataItems)
                        {
                            this.Invoke(new MethodInvoker(() =>
                            {
                                asynchLoaderCreateFile.LoadingInfo = "正在同步项目信息，请稍候...";
                                asynchLoaderCreateFile.Refresh();
                            }));
                            LogHelper.WriteLog("准备同步项目信息");
                            string error = string.Empty;
                            AsposeWordEx.BatchUpdateDataItems(currentFileFullName, FrmMainControl.Manager.DataItemList, ref error);

                        }

                    }
                }
                else
                {
                    // On a supplier switch the file extension defaults to ".doc" when unset, and
                    // falls back to ".docx" if "GeneralFile_<id>.doc" is missing, for example
                    // "GeneralFile_S01.doc" then "GeneralFile_S01.docx"; the editable ranges of
                    // that file are then removed.
                    if (_isChangeSupplier)
                    {
                        if (string.IsNullOrEmpty(Consts.BiddingFileNameExt))
                        {
                            Consts.BiddingFileNameExt = ".doc";
                        }
                        string currentSupplierPath = Consts.EditPath + Path.DirectorySeparatorChar
                           + "GeneralFile_" + FrmMainControl.Manager.CurrentSupplier.SupplierId + Consts.BiddingFileNameExt;
                        if (!File.Exists(currentSupplierPath))
                        {
                            Consts.BiddingFileNameExt = ".docx";
                            currentSupplierPath = Consts.EditPath + Path.DirectorySeparatorChar
                               + "GeneralFile_" + FrmMainControl.Manager.CurrentSupplier.SupplierId + Consts.BiddingFileNameExt;
                        }
                        AsposeWordEx.DeleteEditableRange(currentSupplierPath);
                    }
                    else
                    {
                        // First load for per-supplier types: the template extension is recorded
                        // and each supplier's Word file is prepared in turn, with supplierName set
                        // on the manager for that supplier.
                        string extension = "";
                        int i = 0;
                        extension = Path.GetExtension(FrmMainControl.Manager.CurrentTemplateFile);
                        Consts.BiddingFileNameExt = extension;
                        List<BulletinInfoFileIndexItem> fileIndex = new List<BulletinInfoFileIndexItem>();
                        foreach (SupplierEvaluationResult item in _suppliersList)
                        {
                            FrmMainControl.Manager.supplierName = item.SupplierName;
                            if (FrmMainControl.Manager.CurrentEditStatus == EditStatus.UnEdit)
                            {
                                // Fresh files are copied from the template as
                                // "GeneralFile_<SupplierId>" with the template extension and
                                // converted to "GeneralFile_<SupplierId>.pdf" next to them.
                                if (!Consts.IsHadDownloadBiddingFile && !Consts.IsImprotEzbFile)
                                {
                                    currentFileFullName = string.Format("{1}{0}{2}{3}", Path.DirectorySeparatorChar
                                        , Consts.EditPath, "GeneralFile_" + item.SupplierId, Consts.BiddingFileNameExt);
                                    File.Copy(FrmMainControl.Manager.CurrentTemplateFile, currentFileFullName, true);

                                    //对应供应商的PDF
                                    string suppliePDFPath = string.Format("{1}{0}{2}{3}", Path.DirectorySeparatorChar
                                        , Consts.EditPath, "GeneralFile_" + item.SupplierId, ".pdf");
                                    string error = string.Empty;
                                    AsposeWordEx.ToPdf(currentFileFullName, out error, suppliePDFPath);
                                }
                                else
                                {
                                    string filepath = Consts.EditPath + @"\GeneralFile_" + item.SupplierId + ".docx";

                                    if (File.Exists(filepath))
                                    {
                                        currentFileFullName = filepath;
                                    }
                                    else
                                    {
                                        currentFileFullName = Consts.EditPath + @"\GeneralFile_" + item.SupplierId + ".doc";
                                    }
                                }
                            }
                            // Data item sync runs per supplier and failures are only logged;
                            // editable ranges are removed just from the first supplier's file,
                            // counted by i. After the loop currentFileFullName holds the last
                            // supplier's path, which btnEditFile_Click opens.
                            if (Consts.IsChangedDataItems)
                            {
                                this.Invoke(new MethodInvoker(() =>
                                {
                                    asynchLoaderCreateFile.LoadingInfo = "正在同步项目信息，请稍候...";
                                    asynchLoaderCreateFile.Refresh();
                                }));
                                LogHelper.WriteLog("准备同步项目信息");
                                string error = string.Empty;
                                if (!AsposeWordEx.BatchUpdateDataItems(currentFileFullName, FrmMainControl.Manager.DataItemList, ref error))
                                {
                                    LogHelper.WriteLog(string.Format("更新{0}文档异常", item.SupplierName) + error);
                                }

                                if (i == 0)
                                {
                                    AsposeWordEx.DeleteEditableRange(currentFileFullName);
                                    i++;
                                }
                            }

                        }
                       
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.ToString());
            }
        }
        #endregion

        #region  公告文件LeftList树列表列表事件

        /// <summary>
        /// The hand cursor marks clickable flag cells: UserData 2 and 4, or any flag hit while a
        /// type "07" notice may still be added.
        /// </summary>
        private void tlvBiddingFiles_CellOver(object sender, CellOverEventArgs e)
        {
            OlvListViewHitTestInfo info = e.HitTest;
            if (info.UserData != null)
            {
                if (((int)info.UserData) == 2 || ((int)info.UserData) == 4|| (Consts.GeneralFileType == "07"&&isSearchNoticeNeedAdd))
                {
                    ((ObjectListView)sender).Cursor = Cursors.Hand;
                }
                else
                {
                    ((ObjectListView)sender).Cursor = Cursors.Default;
                }
            }
            else
            {
                ((ObjectListView)sender).Cursor = Cursors.Default;
            }
        }
        /// <summary>
        /// 点击某单元格后引发的事件
        /// </summary>
        private void tlvBiddingFiles_CellClick(object sender, CellClickEventArgs e)
        {
            // Clicks are routed by the flag value under the mouse: 2 adds a tree attachment, 4
            // removes one, and 16 on type "07" imports the notice document.
            if (e.Item == null)
                return;
            FileNodeData node = (FileNodeData)e.Item.RowObject;
            if (e.HitTest.UserData != null)
            {
               
                if (((int)e.HitTest.UserData) == 2)
                {
                    OpenFileDialog fa = new OpenFileDialog();
                    fa.Title = "选择附件";
                    fa.Filter = "附件|*.*";
                    fa.RestoreDirectory = true;
                    
                    if (fa.ShowDialog() == DialogResult.OK)
                    {
                        // The attachment is stored under a random name with the original
                        // extension, e.g. "3f2a...9c.pdf", while Name keeps the original file name
                        // for display; no AttachmentType is set, so the tree's filter keeps it
                        // visible.
                        BulletinInfoFileIndexItem index = new BulletinInfoFileIndexItem();
                        index.Name = Path.GetFileName(fa.FileName);
                        index.FileName = Guid.NewGuid().ToString("N") + Path.GetExtension(fa.FileName);
                        index.Type = "generalAttachment";
                        FrmMainControl.Manager.ImportDocument(fa.FileName, index.FileName);
                        List<BulletinInfoFileIndexItem> list = FrmMainControl.Manager.GetAppendixIndexList();
                        list.Add(index);
                        FrmMainControl.Manager.SaveAppendixIndexList(list);
                        SetBiddingFiles();
                        tlvBiddingFiles.SelectedItem = e.Item;
                    }
                }
                else if (((int)e.HitTest.UserData) == 4)
                {
                    // Removal matches by display Name, so with two attachments of the same name
                    // only the first in the index is deleted from disk and from the list.
                    if (FrmMessage.Show("确认要删除'"+node.Name+"'吗?", FrmMessageType.YesNo) == DialogResult.Yes)
                    {
                        List<BulletinInfoFileIndexItem> list = FrmMainControl.Manager.GetAppendixIndexList();
                        for (int i = 0; i < list.Count; i++)
                        {
                            if (list[i].Name == node.Name)
                            {
                                string path = Path.Combine(Consts.EditPath, list[i].FileName);
                                File.Delete(path);
                                list.RemoveAt(i);
                                break;
                            }
                        }
                        FrmMainControl.Manager.SaveAppendixIndexList(list);
                        SetBiddingFiles();
                        tlvBiddingFiles.SelectedIndex = 0;
                    }
                   
                }
                else if (Consts.GeneralFileType == "07"
                    && ((int)e.HitTest.UserData) == 16)
                {
                    OpenFileDialog fa = new OpenFileDialog();
                    fa.Title = "选择公告文件";
                    fa.Filter = "公告文件|*.doc;*.docx";
                    fa.RestoreDirectory = true;
                    if (fa.ShowDialog() == DialogResult.OK)
                    {
                        string extension = Path.GetExtension(fa.FileName);
                        // The notice is stored as "NoticeFile" plus the chosen extension in
                        // EditPath; its PDF and HTML forms use fixed names beside it.
                        string genatedDocPath = Consts.EditPath + @"\NoticeFile" + extension;
              
                        string noticeFile = Consts.EditPath + @"\NoticeFile.pdf";
                        string htmNoticeFile = Consts.EditPath + @"\NoticeFile.htm";
                        string message = "此操作将覆盖公告文件，是否继续？";
                        // An existing NoticeFile.pdf is replaced only after the user confirms.
                        if (File.Exists(noticeFile))
                        {
                            if (MessageBox.Show(message, "确认",
                                MessageBoxButtons.YesNo) != System.Windows.Forms.DialogResult.Yes)
                            {
                                return;
                            }
                        }
                        if (Consts.PDFEditorForFinish != null)
                        {
                            // In editor mode, if a NoticeFile is currently loaded, it is copied to
                            // a "Temp" name (e.g. "D:\e\NoticeFile.pdf" to
                            // "D:\e\NoticeFileTemp.pdf") and the editor switched to that copy, so
                            // NoticeFile itself is no longer the loaded file when it is
                            // regenerated below.
                            if (Consts.IsRemoveEditPage == false)
                            {
                                string file = Consts.PDFEditorForFinish.PathName;
                                if (!string.IsNullOrEmpty(file))
                                {
                                    if (Path.GetFileName(file).Contains("NoticeFile"))
                                    {
                                        try
                                        {
                                            string TempFilePath = file.Substring(0, file.LastIndexOf(".")) + "Temp" + Path.GetExtension(file);
                                            File.Copy(file, TempFilePath, true);
                                            Consts.PDFEditorForFinish.LoadFile(TempFilePath);
                                            Consts.PDFEditorForFinish.SaveAs("");
                                        }
                                        catch(Exception ex)
                                        {
                                            LogHelper.WriteLog(ex.Message, ex);
                                        }
                                    }
                                }
                            }
                        }
                        //拷贝源文档到副本
                        FrmMainControl.Manager.ImportDocument(fa.FileName, genatedDocPath);

                        //生成PDF模板文件
                        if (!string.IsNullOrEmpty(extension) && extension.ToLower().Contains("doc"))
                        {
                            string error = string.Empty;
                            //一定要让前一个word先释放掉，不然下面代码执行会失败
                            if (Consts.IsRemoveEditPage == false)
                            {
                                BusinessLogic.FileHelper.AsposeWordClass.SaveAs(genatedDocPath, noticeFile, ref error);
                            }
                            
                            BusinessLogic.FileHelper.AsposeWordClass.SaveAs(genatedDocPath, htmNoticeFile, ref error);
                        }
                        else if(!string.IsNullOrEmpty(extension) && extension.ToLower().Contains("pdf"))
                        {
                            // A PDF source needs no conversion, so the HTML copy and the first
                            // leftover NoticeFile.doc* are deleted; failures are only logged.
                            try
                            {
                                File.Delete(htmNoticeFile);
                                string[] fileList = Directory.GetFiles(Consts.EditPath, string.Format("{0}.doc*", "NoticeFile"), System.IO.SearchOption.TopDirectoryOnly);
                                if (fileList != null && fileList.Length > 0)
                                {
                                    File.Delete(fileList[0]);
                                }
                            }
                            catch (Exception exp)
                            {
                                LogHelper.WriteLog("招标公告导入PDF文件时，删除公告多余的文件异常:" + exp.Message, exp);
                            }
                        }

                        // From now on the export and upload checks treat the notice as present.
                        Consts.IsExistNoticeDoc = true;

                        //重新加载PDF文档到View中显示
                        try
                        {
                            // The new notice is shown in whichever view mode is active: through
                            // FrmShowDoc after saving the current document, or by loading and
                            // saving the PDF in the editor.
                            if (Consts.PDFEditorForFinish != null)
                            {
                                if (Consts.IsRemoveEditPage)
                                {
                                    SaveDoc();
                                    _frmShowDoc.OpenDocFile(genatedDocPath, FrmMainControl.Manager.DataItemList, false,true);
                                }
                                else
                                {
                                    Consts.PDFEditorForFinish.LoadFile(noticeFile);
                                    Consts.PDFEditorForFinish.SaveAs("");
                                }

                            }
                        }
                        catch (Exception exp)
                        {
                            LogHelper.WriteLog(exp.Message, exp);
                        }
                        //刷新列表
                        SetBiddingFiles();
                    }
                }
            }
        }

        /// <summary>
        /// 鼠标悬停时弹出悬浮提示
        /// </summary>
        private void tlvBiddingFiles_CellToolTipShowing(object sender, ToolTipShowingEventArgs e)
        {
            // Tooltips apply only to the hidden attributes column and depend on the node type;
            // setting Handled to true suppresses the tooltip.
            if (e.Column == this.treeColumnAttributes)
            {
                if (e.HitTest.UserData != null)
                {
                    var node = (FileNodeData)e.Item.RowObject;
                    switch (node.FileNodeType)
                    {
                        case FileNodeAttributes.AttatchmentFolder: e.Text = "添加一个附件";
                            break;
                        case FileNodeAttributes.Attatchment: e.Text = "删除当前附件";
                            break;
                        case FileNodeAttributes.BiddingNotice:
                            if (isSearchNoticeNeedAdd)
                            {
                                e.Text = "添加公告文件";
                            }
                            else
                            {
                                e.Text = "";
                                e.Handled = true;
                            }
                            break;
                        default:
                            e.Handled = true;//不弹出
                            break;
                    }
                }
                else
                {
                    e.Text = "";
                    e.Handled = true;
                }
            }

        }

        /// <summary>
        /// 列表操作
        /// </summary>
        void frBiddingFileTreeOper_OnFlagRendering(object RowObject, object column, Graphics g, Rectangle r, ref bool handled)
        {
            // Remove icons on attachment rows are drawn only while the mouse is over that row:
            // handled = true skips drawing for every other row. The check reads the live mouse
            // position, which is why MouseMove invalidates rows as the pointer moves.
            Point pt = tlvBiddingFiles.PointToClient(Control.MousePosition);
            if (((FileNodeData)RowObject).FileNodeType == FileNodeAttributes.Attatchment)
            {
                OlvListViewHitTestInfo info = tlvBiddingFiles.OlvHitTest(pt.X, pt.Y);
                if (info.Item != null)
                {
                    //看看鼠标是否在CELL上
                    handled = !(info.Item.RowObject == RowObject);

                }
                else
                {
                    handled = true;
                }

            }
        }

        /// <summary>
        /// 当移动鼠标的时候，选中背景焦点随着变化
        /// </summary>
        private void tlvBiddingFiles_MouseMove(object sender, MouseEventArgs e)
        {
            // Invalidating the old and new row makes the flag renderer redraw both, so the remove
            // icon follows the pointer; preItem remembers the last row hovered.
            OlvListViewHitTestInfo info = tlvBiddingFiles.OlvHitTest(e.X, e.Y);
            if (info.Item != null)
            {

                if (info.Item != preItem)
                {
                    if (preItem != null)
                    {
                        this.tlvBiddingFiles.Invalidate(preItem.Bounds);
                    }
                    tlvBiddingFiles.Invalidate(info.Item.Bounds);
                    preItem = info.Item;
                }
            }
            else
            {
                if (preItem != null)
                {
                    tlvBiddingFiles.Invalidate(preItem.Bounds);
                    preItem = null;
                }
            }
        }

        /// <summary>
        /// 打开对象列表事件，公告文件详解
        /// </summary>
        void tlvBiddingFiles_SelectedIndexChanged(object sender, EventArgs e)
        {
            // On selection the add icons switch to the white variant for the selected folder or
            // notice row, and the matching document is loaded into the viewer.
            if (tlvBiddingFiles.SelectedItem != null)
            {
                object node = tlvBiddingFiles.SelectedItem.RowObject;
                if (((FileNodeData)node).FileNodeType == FileNodeAttributes.AttatchmentFolder)
                {
                    frBiddingFileTreeOper.Add(FileNodeAttributes.AttatchmentFolder, "plusWhite", "");
                }
                if (Consts.GeneralFileType == "07" && isSearchNoticeNeedAdd)
                {
                    if (((FileNodeData)node).FileNodeType == FileNodeAttributes.BiddingNotice)
                    {
                        frBiddingFileTreeOper.Add(FileNodeAttributes.BiddingNotice, "plusWhite", "");
                    }
                }
                //采购公告
                if (((FileNodeData)node).FileNodeType == FileNodeAttributes.BulletinFile)
                {

                    // The main file row loads "GeneralFile" with the PDF extension in editor mode,
                    // or the Word file through FrmShowDoc in document-view mode, after saving the
                    // current document.
                    string purchasePDF = Path.Combine(Consts.EditPath, "GeneralFile" + Consts.PurchasePDFFileNameExt);
                    string purchaseFile = Path.Combine(Consts.EditPath, "GeneralFile" + Consts.BiddingFileNameExt);
                    if (Consts.PDFEditorForFinish != null)
                    {
                        Consts.PDFEditorForFinish.Control.Visible = true;
                        if (Consts.IsRemoveEditPage)
                        {
                            SaveDoc();
                            if (File.Exists(purchaseFile))
                            {
                                _frmShowDoc.OpenDocFile(purchaseFile, FrmMainControl.Manager.DataItemList, false,false);
                                
                            }
                            Consts.PDFEditorForFinish.ShowDefMenu = false;
                            Consts.PDFEditorForFinish.ShowToolBar = false;
                            Consts.PDFEditorForFinish.ShowScrollBarButton = 1;
                        }
                        else
                        {
                            // The PDF is loaded, saved, switched to design view and sized to
                            // pnlPDF minus the toolbar height.
                            Consts.PDFEditorForFinish.LoadFile(purchasePDF);
                            Consts.PDFEditorForFinish.SaveAs("");
                            Consts.PDFEditorForFinish.Control.Dock = DockStyle.None;
                            Consts.PDFEditorForFinish.ShowDefMenu = false;
                            Consts.PDFEditorForFinish.ShowToolBar = false;
                            Consts.PDFEditorForFinish.ShowScrollBarButton = 1;
                            Consts.PDFEditorForFinish.ShowView = ShowViewEnum.PDFDesignMode;
                            Size pdfSize = new Size(pnlPDF.Size.Width, pnlPDF.Size.Height - pnlToolStrip.Size.Height);
                            Consts.PDFEditorForFinish.Control.Location = new Point(pnlToolStrip.Left, pnlToolStrip.Size.Height);
                            Consts.PDFEditorForFinish.Control.Size = pdfSize;
                        }
                        lblPdfTip.Visible = false;
                    }
                }
                if (((FileNodeData)node).FileNodeType == FileNodeAttributes.BiddingNotice)
                {
                    // The notice row needs NoticeFile's PDF to exist in either mode; without it
                    // the user is told and nothing is loaded.
                    string purchasePDF = Path.Combine(Consts.EditPath, "NoticeFile" + Consts.PurchasePDFFileNameExt);
                    string purchaseFile = Path.Combine(Consts.EditPath, "NoticeFile" + Consts.BiddingFileNameExt);
                    if (Consts.PDFEditorForFinish != null)
                    {
                        Consts.PDFEditorForFinish.Control.Visible = true;
                        lblPdfTip.Visible = false;
                        if (!File.Exists(purchasePDF))
                        {
                            FrmMessage.Show("未找到对应的公告文件");
                            LogHelper.WriteLog("未找到对应的公告文件。File:" + purchasePDF);
                        }
                        else if (Consts.IsRemoveEditPage)
                        {
                            SaveDoc();
                            if (File.Exists(purchaseFile))
                            {
                                _frmShowDoc.OpenDocFile(purchaseFile, FrmMainControl.Manager.DataItemList, false,false);
                                
                            }
                            Consts.PDFEditorForFinish.ShowDefMenu = false;
                            Consts.PDFEditorForFinish.ShowToolBar = false;
                            Consts.PDFEditorForFinish.ShowScrollBarButton = 1;
                        }
                        else
                        {
                            Consts.PDFEditorForFinish.LoadFile(purchasePDF);

                            Consts.PDFEditorForFinish.SaveAs("");
                            Consts.PDFEditorForFinish.Control.Dock = DockStyle.None;
                            Consts.PDFEditorForFinish.ShowDefMenu = false;
                            Consts.PDFEditorForFinish.ShowToolBar = false;
                            Consts.PDFEditorForFinish.ShowScrollBarButton = 1;
                            Consts.PDFEditorForFinish.ShowView = ShowViewEnum.PDFDesignMode;
                            Size pdfSize = new Size(pnlPDF.Size.Width, pnlPDF.Size.Height - pnlToolStrip.Size.Height);
                            Consts.PDFEditorForFinish.Control.Location = new Point(pnlToolStrip.Left, pnlToolStrip.Size.Height);
                            Consts.PDFEditorForFinish.Control.Size = pdfSize;
                        }
                    }
                }
            }
            else
            {
                // With no selection both add icons return to gray.
                frBiddingFileTreeOper.Add(FileNodeAttributes.AttatchmentFolder, "plusGray", "");
                if (Consts.GeneralFileType == "07" && isSearchNoticeNeedAdd)
                {
                    frBiddingFileTreeOper.Add(FileNodeAttributes.BiddingNotice, "plusGray", "");
                }
            }
        }
        /// <summary>
        /// Row last hovered in the file tree, kept so MouseMove and MouseLeave can repaint it when
        /// the pointer moves away.
        /// </summary>
        private OLVListItem preItem = null;
        /// <summary>
        /// 当当前tlvBiddingFiles失去焦点时，选中背景置为空
        /// </summary>
        private void tlvBiddingFiles_MouseLeave(object sender, EventArgs e)
        {
            // Repaints the last hovered row so its remove icon disappears once the mouse leaves
            // the tree.
            if (preItem != null)
            {
                tlvBiddingFiles.Invalidate(preItem.Bounds);
                preItem = null;
            }
        }

        /// <summary>
        /// 双击左侧树下面的附件打开附件内容
        /// </summary>
        private void tlvBiddingFiles_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // The double-clicked row is looked up by display Name in the appendix index and the
            // stored file opened with its default program via Process.Start; rows that match no
            // entry do nothing.
            OlvListViewHitTestInfo info = tlvBiddingFiles.OlvHitTest(e.X, e.Y);
            if (info.Item != null)
            {
                FileNodeData node = (FileNodeData)info.Item.RowObject;
                if(node != null)
                {
                    List<BulletinInfoFileIndexItem> fileIndex = FrmMainControl.Manager.GetAppendixIndexList();

                    for (int i = 0; i < fileIndex.Count; i++)
                    {
                        if (fileIndex[i].Name == node.Name)
                        {
                            string path = Path.Combine(Consts.EditPath, fileIndex[i].FileName);
                            Process.Start(path);
                            break;
                        }
                    }
                }
                
            }

        }
        #endregion

        #region 编辑公告方法

        /// <summary>
        /// Writes the shown document to disk. In document-view mode FrmShowDoc is updated if
        /// unsaved and its PDF copied beside the Word file with a ".pdf" extension, e.g.
        /// "D:\e\GeneralFile.docx" gives "D:\e\GeneralFile.pdf"; this needs _frmShowDoc to exist.
        /// In editor mode the PDF is saved when visible and loaded.
        /// </summary>
        public void SaveDoc()
        {
            if (Consts.IsRemoveEditPage)
            {
                if(_frmShowDoc.IsSaved() == false)
                {
                    _frmShowDoc.UpdateBookmarksAndPdf();
                }
                if (!string.IsNullOrEmpty(_frmShowDoc._pdfPath))
                {
                    File.Copy(_frmShowDoc._pdfPath, _frmShowDoc._docPath.Substring(0, _frmShowDoc._docPath.LastIndexOf(".")) + ".pdf", true);
                }
            }
            else
            {
                if (Consts.PDFEditorForFinish != null && Consts.PDFEditorForFinish.Control.Visible
                    && !string.IsNullOrEmpty(Consts.PDFEditorForFinish.PathName))
                {
                    Consts.PDFEditorForFinish.SaveAs("");
                }
            }
            
        }
        #endregion

        #region 导出打包采购文件
        /// <summary>
        /// 导出打包采购文件
        /// </summary>
        private void btnExportBiddingFile_Click(object sender, EventArgs e)
        {
            // On GDTNEW the button opens cmsExportFile right-aligned under itself: with the button
            // at x 316, width 75 and the menu 158 wide, the menu starts at x 233, y 40 in
            // pnlToolStrip coordinates.
            if (Consts.PlatformFormType == PlatformType.GDTNEW)
            {
                try
                {

                    Point popPoint = this.pnlToolStrip.PointToScreen(new Point(this.btnExportBiddingFile.Location.X + btnExportBiddingFile.Width - this.cmsExportFile.Width, this.btnExportBiddingFile.Location.Y + btnExportBiddingFile.Height));
                    Comm.Library.Controls.ContextMenuDecorate.PopContextMenu(popPoint, this.cmsExportFile);

                    return;
                }
                catch (Exception exp)
                {
                    LogHelper.WriteLog("异常" + exp.Message, exp);
                    return;
                }
            }
            try
            {
                //获得焦点，转存入三个文件
                (sender as Control).Parent.Focus();
                // The page is locked before the save and check; ExportPurchaseFile unlocks it on
                // cancel and the export thread unlocks it when done.
                IsCanLeave = false;
                SetDoingOrDidUI(false);
                if (Consts.IsRemoveEditPage == false)
                {
                    SaveDoc();
                }
                // Type "07" asks for confirmation when no notice PDF exists; a No ends the export
                // here.
                if (Consts.GeneralFileType == "07")
                {
                    if (!SearchFileNeedNotice(false))
                    {
                        return;
                    }
                }
                ExportPurchaseFile();
            }
            catch (Exception exp)
            {
                LogHelper.WriteLog("公告文件导出时异常，异常:" + exp.Message, exp);
            }
        }

        #endregion

        #region 文件导出
        /// <summary>
        /// 导出word文件
        /// </summary>
        private void btnExportWordFile_Click(object sender, EventArgs e)
        {
            try
            {
                string titleName = "导出为";

                SaveFileDialog fileDialog = new SaveFileDialog();

                fileDialog.FilterIndex = 2;
                fileDialog.RestoreDirectory = true;

                fileDialog.Title = titleName;
                fileDialog.FileName = Guid.NewGuid().ToString("N");//临时文件名

                string noticeFilePath = string.Empty; ;
                // The Word file to copy is chosen per type: "GeneralFile_<id>" for per-supplier
                // types, "GeneralFile" otherwise, ".docx" preferred, and the dialog filter and
                // default extension follow whichever one was picked.
                if (Consts.GeneralFileType == "41" || Consts.GeneralFileType == "101")
                {
                    noticeFilePath = Consts.EditPath + Path.DirectorySeparatorChar + "GeneralFile_" + FrmMainControl.Manager.CurrentSupplier.SupplierId + ".docx";
                }
                else
                {
                    noticeFilePath = Consts.EditPath + Path.DirectorySeparatorChar + "GeneralFile.docx";
                }
                if (File.Exists(noticeFilePath))
                {
                    fileDialog.Filter = string.Format("{0}(*.docx)|*.docx", Consts.ApplicationName);
                    fileDialog.DefaultExt = "docx";
                }
                else
                {
                    if (Consts.GeneralFileType == "41" || Consts.GeneralFileType == "101")
                    {
                        noticeFilePath = Consts.EditPath + Path.DirectorySeparatorChar + "GeneralFile_" + FrmMainControl.Manager.CurrentSupplier.SupplierId + ".doc";
                    }
                    else
                    {
                        noticeFilePath = Consts.EditPath + Path.DirectorySeparatorChar + "GeneralFile.doc";
                    }
                    fileDialog.Filter = string.Format("{0}(*.doc)|*.doc", Consts.ApplicationName);
                    fileDialog.DefaultExt = "doc";
                }
                
                if (fileDialog.ShowDialog() == DialogResult.OK)
                {
                    // Document-view mode saves first so the copied Word file holds the latest
                    // edits.
                    if (Consts.IsRemoveEditPage)
                    {
                        SaveDoc();
                    }

                    // The working copy is copied over any existing file at the target; any error
                    // is shown and logged.
                    File.Copy(noticeFilePath, fileDialog.FileName, true);

                    FrmMessage.Show("文件导出成功");
                }
            }
            catch (Exception exp)
            {
                FrmMessage.Show("文件导出异常，" + exp.Message);
                LogHelper.WriteLog("文件导出异常，异常:" + exp.Message, exp);
            }
        }

        #endregion

        #region 公告文件上传
        /// <summary>
        /// 上传按钮 生成压缩包
        /// </summary>
        private void btnUploadBiddingFile_Click(object sender, EventArgs e)
        {
            try
            {
                // Document-view mode saves the document and regenerates the HTML copies before the
                // upload packs the files.
                if (Consts.IsRemoveEditPage)
                {
                    SaveDoc();
                    BeforeLeave();

                }
                //上传文件时弹出确认框
                if (WELRITEC.BaseLibrary.SettingConfig.SystemConfigManager().GetAppSettingsCheckBiddingFileHtml())
                {
                    // The confirm dialog gets the selected supplier's id, or the first supplier's
                    // when none is selected; types without a supplier list pass an empty id.
                    string firstSupplierId = string.Empty;
                    if (_suppliersList != null)
                    {
                        SupplierEvaluationResult sel = null;
                        if (this.olvSuppliersList.SelectedObject == null)
                        {
                            sel = _suppliersList.First();
                        }
                        else
                        {
                            sel = this.olvSuppliersList.SelectedObject as SupplierEvaluationResult;
                        }
                        firstSupplierId = sel.SupplierId;
                    }
                    FmUploadConfirm fm = new FmUploadConfirm(firstSupplierId);
                    // Only Cancel stops the upload; any other dialog result continues.
                    if (fm.ShowDialog() == DialogResult.Cancel)
                    {
                        return;
                    }
                }

                (sender as Control).Parent.Focus();

                // The apply-and-upload chain runs on a new thread so the platform calls and
                // zipping do not freeze the form.
                Thread thread = new Thread(new ThreadStart(StartNewThreadUploadFileMethord));
                thread.Start();
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("数据上传时异常：" + ex.Message, ex);
            }
        }

        #region 检查是否上传公告文件
        /// <summary>
        /// 检查是否上传公告文件
        /// </summary>
        /// <param name="isUpload">为true 时操作 为报名   false 为获取公告</param>
        /// <returns></returns>
        public bool SearchFileNeedNotice(bool isUpload)
        {
            // Returns false only when NoticeFile.pdf is missing and the user answers No; an
            // exception is logged and counts as true. isUpload only picks the verb "上传" or "导出" in
            // the question.
            bool index = true;
            try
            {
            string noticeFile = Consts.EditPath + Path.DirectorySeparatorChar + "NoticeFile.pdf";
            if (!File.Exists(noticeFile))
            {
                string operationString = "导出";
                if (isUpload) operationString = "上传";
                string message = string.Format("探寻文件未添加公告文件，是否继续{0}?", operationString);
                if (FrmMessage.Show(message, FrmMessageType.YesNo) == DialogResult.No)
                { 
                    index = false; 
                }
            }
            }
            catch (Exception exp)
            {
                LogHelper.WriteLog(exp.Message, exp);
            }
            return index;

        }
        #endregion
        
        /// <summary>
        /// Locks the page on the UI thread first, then runs ApplyAndUploadBiddingFile on this
        /// worker thread.
        /// </summary>
        private void StartNewThreadUploadFileMethord()
        {
            this.Invoke(new MethodInvoker(() =>
            {
                this.IsCanLeave = false;
                this.SetDoingOrDidUI(false);
            }));
            ApplyAndUploadBiddingFile();
        }
        #endregion

        #endregion

        /// <summary>
        /// Full path of the package being uploaded, set in UploadPurchasefile.
        /// </summary>
        private string _sourceFilePath = "";

        /// <summary>
        /// In document-view mode only the install tip is centred when no PDF control exists; in
        /// editor mode the control is resized to pnlPDF minus the toolbar and docked, or the tip
        /// centred. With pnlPDF 559x442 and the 220x28 tip, the tip goes to Left 169, Top 207.
        /// </summary>
        private void pnlPDF_SizeChanged(object sender, EventArgs e)
        {
            if (Consts.IsRemoveEditPage ) 
            {
                if (Consts.PDFEditorForFinish == null)
                {
                    lblPdfTip.Top = (pnlPDF.Height - lblPdfTip.Height) / 2;
                    lblPdfTip.Left = (pnlPDF.Width - lblPdfTip.Width) / 2;
                }
            }
            else
            {
                if (Consts.PDFEditorForFinish != null)
                {
                    Size pdfSize = new Size(pnlPDF.Size.Width, pnlPDF.Size.Height - pnlToolStrip.Size.Height );
                    Consts.PDFEditorForFinish.Control.Size = pdfSize;
                    Consts.PDFEditorForFinish.Control.Dock = DockStyle.Fill;
                }
                else
                {
                    lblPdfTip.Top = (pnlPDF.Height - lblPdfTip.Height) / 2;
                    lblPdfTip.Left = (pnlPDF.Width - lblPdfTip.Width) / 2;
                }
            }


        }

        #region  PDF添加公告文件签章成功时做的相关处理，（保存服务端需要的内容）

        /// <summary>
        /// PDF添加公告文件签章成功
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PDFEditorSign_OnAddSignature(object sender, ControlEventArgs e)
        {
            // Records which PDF control type produced the signature, but only while a tree row is
            // selected.
            if (tlvBiddingFiles.SelectedItem != null)
            {
                Consts.Bidding_FileSignType = Consts.PDFEditorForFinish.PdfType();
            }
        }
        #endregion

        #region  其他无核心的方法

        /// <summary>
        /// 聚焦到把按鈕
        /// </summary>
        private void button_GotFocus(object sender, EventArgs e)
        {
            // Moving focus to the parent keeps the buttons from holding focus after a click.
            if (sender != null)
            {
                (sender as Control).Parent.Focus();
            }
        }

        /// <summary>
        /// Enables or disables the upload, export and scan-sign buttons and shows the preparation
        /// loader while they are disabled; btnCASign is not touched here.
        /// </summary>
        private void SetIsDownFinish(bool b)
        {
            btnAddSeal.Enabled = b;
            btnUploadBiddingFile.Enabled = b;
            btnExportBiddingFile.Enabled = b;
            if (btnExportWord.Visible)
            {
                btnExportWord.Enabled = b;
            }
            asynchLoaderCreateFile.Visible = !b;
        }
        #endregion

        #region 选择不同供应商，重新生成文件
        /// <summary>
        /// True after the user picks another supplier, false after RefreshData;
        /// asynchLoaderCreateFile_OnThreadMethod and InitData use it to choose between a full
        /// rebuild and a single-supplier reload.
        /// </summary>
        private bool _isChangeSupplier = false;
        /// <summary>
        /// Filtered supplier list built by RefreshData; it stays null for file types without
        /// suppliers.
        /// </summary>
        private List<SupplierEvaluationResult> _suppliersList;

        private void olvSuppliersList_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A null selection, as when the list is cleared, is ignored; otherwise the loader is
            // started with a message naming the supplier.
            FrmMainControl.Manager.CurrentSupplier = olvSuppliersList.SelectedObject as SupplierEvaluationResult;
            if (FrmMainControl.Manager.CurrentSupplier != null)
            {
                _isChangeSupplier = true;
                asynchLoaderCreateFile.LoadingInfo = string.Format("正在加载{0}的中标结果通知书", FrmMainControl.Manager.CurrentSupplier.SupplierName);
                asynchLoaderCreateFile.Start();
            }
        }

        #endregion

        #region 上传与删除附件

        private void lblImportAttachment_Click(object sender, EventArgs e)
        {
            try
            {
                OpenFileDialog fdOpen = new OpenFileDialog();
                // Type "11" limits the picker to documents, archives and images; other types
                // accept any file.
                if (Consts.GeneralFileType == "11")
                {
                    fdOpen.Filter = "所有文件|*.doc; *.docx; *.pdf; *.zip; *.png; *.jpg";
                }
                if (fdOpen.ShowDialog() == DialogResult.OK)
                {
                    
                    string filepath = fdOpen.FileName;
                    FileInfo fflie = new FileInfo(filepath);
                    // Empty files are rejected before anything is copied or indexed.
                    if (fflie.Length <= 0)
                    {
                        FrmMessage.Show("该文件内容为空，请重新上传");
                        return;
                    }

                    // The copy is stored under a random name with the original extension, tagged
                    // with _attachmentType so the tree ignores it, and linked to the current
                    // supplier except for type "11".
                    BulletinInfoFileIndexItem index = new BulletinInfoFileIndexItem();
                    index.Name = Path.GetFileName(fdOpen.FileName);
                    index.FileName = Guid.NewGuid().ToString("N") + Path.GetExtension(fdOpen.FileName);
                    index.Type = "generalAttachment";
                    if (Consts.GeneralFileType != "11")
                    {
                        index.SupplierId = FrmMainControl.Manager.CurrentSupplier.SupplierId;
                    }
                    index.AttachmentType = _attachmentType;
                    FrmMainControl.Manager.ImportDocument(fdOpen.FileName, index.FileName);
                    CtrlAttachmentUp ctrl = new CtrlAttachmentUp(Path.Combine(Consts.EditPath, index.FileName), index.Name);
                    ctrl.delAttachmentEvent += ctrl_delAttachmentEvent;
                    pnlAttachmentsContainer.Controls.Add(ctrl);
                    
                    // The index entry is appended and saved after the control is shown, so an
                    // exception in the copy leaves neither a control nor an entry.
                    List<BulletinInfoFileIndexItem> list = FrmMainControl.Manager.GetAppendixIndexList();
                    list.Add(index);
                    FrmMainControl.Manager.SaveAppendixIndexList(list);
                }
            }
            catch (Exception ex)
            {
                FrmMessage.Show("上传附件异常，" + ex.Message);
                LogHelper.WriteLog("上传附件异常，", ex);
            }
        }
        /// <summary>
        /// 删除附件
        /// </summary>
        void ctrl_delAttachmentEvent(object sender, EventArgs e)
        {
            // The file path comes from the control's Tag and is matched against index FileName,
            // the stored random name, unlike the tree's delete which matches display Name; the
            // first match is removed from disk and from the index.
            CtrlAttachmentUp ctrl = sender as CtrlAttachmentUp;
            string filePath = ctrl.Tag as string;
            pnlAttachmentsContainer.Controls.Remove(ctrl);
            List<BulletinInfoFileIndexItem> list = FrmMainControl.Manager.GetAppendixIndexList();
            for (int i = 0; i < list.Count; i++)
            {
                if (list[i].FileName == Path.GetFileName(filePath))
                {
                    string path = Path.Combine(Consts.EditPath, list[i].FileName);
                    File.Delete(path);
                    list.RemoveAt(i);
                    break;
                }
            }
            FrmMainControl.Manager.SaveAppendixIndexList(list);
        }
        #endregion

        #region 完成页面离开保存数据
        public void BeforeLeave()
        {
            try
            {
                // Per-supplier types write an HTML copy of each supplier's Word file; other types
                // write one for "GeneralFile". ".docx" is preferred, ".doc" used otherwise, and
                // conversion errors are not checked.
                if(Consts.GeneralFileType == "41" || Consts.GeneralFileType == "101")
                {
                    string htmlFileName = string.Empty;
                    string htmlFilePath = string.Empty;
                    foreach (SupplierEvaluationResult item in _suppliersList)
                    {
                        htmlFileName = "GeneralFile_" + item.SupplierId +
                                           Consts.PurchaseHTMFileNameExt;
                        htmlFilePath = Path.Combine(Consts.EditPath,
                            htmlFileName);
                        // The HTML name is "GeneralFile_<SupplierId>" plus
                        // Consts.PurchaseHTMFileNameExt, beside the Word file in EditPath.
                        string noticeFilePath = Consts.EditPath + @"\GeneralFile_" + item.SupplierId + ".docx"; ;

                        string filepath = "";
                        if (File.Exists(noticeFilePath))
                        {
                            filepath = noticeFilePath;
                        }
                        else
                        {
                            filepath = Consts.EditPath + @"\GeneralFile_" + item.SupplierId + ".doc";
                        }
                        string error = string.Empty;

                        //下载Html
                        BusinessLogic.FileHelper.AsposeWordClass.SaveAs(filepath, htmlFilePath, ref error);
                    }
                }
                else
                {
                    string htmlFileName = "GeneralFile" + Consts.PurchaseHTMFileNameExt;

                    string htmlFilePath = Path.Combine(Consts.EditPath, htmlFileName);

                    string noticeFilePath = Consts.EditPath + @"\GeneralFile" + ".docx";

                    string filepath = "";
                    if (File.Exists(noticeFilePath))
                    {
                        filepath = noticeFilePath;
                    }
                    else
                    {
                        filepath = Consts.EditPath + @"\GeneralFile" + ".doc";
                    }

                    string error = string.Empty;

                    //下载Html
                    BusinessLogic.FileHelper.AsposeWordClass.SaveAs(filepath, htmlFilePath, ref error);
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("完成页面离开保存数据出错！", ex);
            }
        }
        #endregion

        #region CA签章

        private void btnCASign_Click(object sender, EventArgs e)
        {
            try
            {
                // Document-view mode hands CA signing to FrmShowDoc with the platform PDF type and
                // listens for its button-state event to re-enable the sign buttons.
                if (Consts.IsRemoveEditPage)
                {
                    string pdftype ;
                    pdftype = WELRITEC.BaseLibrary.SettingConfig.SystemConfigManager().GetPlatformPDFType();
                    _frmShowDoc.OnAddSignBtnVisibleEvent -= OnSetBtnSignEnable;
                    _frmShowDoc.OnAddSignBtnVisibleEvent += OnSetBtnSignEnable;
                    _frmShowDoc.AddSealByCA(pdftype);
                }
                else
                {
                    if (Consts.PDFEditorForFinish != null)
                    {
                        // With auto-detection on, the PDF type is derived from the current key; if
                        // it differs from the loaded control, the old document is closed, the
                        // control removed and a new one created, wired and reloaded. This branch
                        // only swaps and reloads the control; it does not call AddSeal.
                        if (WELRITEC.BaseLibrary.SettingConfig.SystemConfigManager().GetAppSettingsAutoDetectionSignType())
                        {
                            string requireCAPDFType = PDF.Helper.PdfHelper.GetValidKeyPdfType(Consts.CurrKeyPDFSignType);
                            Consts.CurrKeyPDFSignType = requireCAPDFType;
                            if (requireCAPDFType != Consts.PDFEditorForFinish.PdfType())
                            {
                                if (Consts.PDFEditorForFinish != null)
                                {
                                    Consts.PDFEditorForFinish.CloseDoc(1);
                                    pnlPDF.Controls.Remove(Consts.PDFEditorForFinish.Control);
                                }
                                Consts.PDFEditorForFinish = PDF.Helper.PdfHelper.GetPDF(requireCAPDFType);
                                if (Consts.PDFEditorForFinish != null)
                                {
                                    if (Consts.IsRemoveEditPage)
                                    {
                                        _frmShowDoc.ChangePdfControl(Consts.PDFEditorForFinish);
                                    }
                                    Consts.PDFEditorForFinish.OnAddSignature -= PDFEditorSign_OnAddSignature;
                                    Consts.PDFEditorForFinish.OnAddSignature += PDFEditorSign_OnAddSignature;
                                    if (!pnlPDF.Controls.Contains(Consts.PDFEditorForFinish.Control))
                                    {
                                        pnlPDF.Controls.Add(Consts.PDFEditorForFinish.Control);
                                    }
                                }
                                if (Consts.IsRemoveEditPage)
                                {
                                    LoadPDFBiddingFile_PDF();
                                }
                                else
                                {
                                    LoadPDFBiddingFile_Word();
                                }
                                // Called directly to size the new control to pnlPDF minus the
                                // toolbar.
                                pnlPDF_SizeChanged(null, null);
                            }
                        }
                        else
                        {
                            // Without auto-detection the platform PDF type is used; a control of
                            // another type is replaced, keeping the path of the loaded PDF in
                            // _pdfFile so the new control can load it and save signatures back to
                            // it.
                            string pdftype = WELRITEC.BaseLibrary.SettingConfig.SystemConfigManager().GetPlatformPDFType();
                            if (Consts.PDFEditorForFinish != null)
                            {
                                //当前的类型，切换的类型将不一样，切换PDF控件，并且使用原来的参数
                                if (Consts.PDFEditorForFinish.PdfType() != pdftype)
                                {

                                    _pdfFile = Consts.PDFEditorForFinish.PathName;
                                    Consts.PDFEditorForFinish.CloseDoc(1);
                                    pnlPDF.Controls.Remove(Consts.PDFEditorForFinish.Control);
                                    Consts.PDFEditorForFinish = PDF.Helper.PdfHelper.GetPDF(pdftype);
                                    if (Consts.PDFEditorForFinish != null)
                                    {
                                        // The new control starts half a toolbar down: a 40 px
                                        // toolbar puts it at y 20 with height pnlPDF height minus
                                        // 20, before docking to Fill.
                                        Size pdfSize = new Size(this.pnlPDF.Size.Width, this.pnlPDF.Size.Height - this.pnlToolStrip.Height / 2);
                                        Consts.PDFEditorForFinish.Control.Location = new Point(1, this.pnlToolStrip.Height / 2);
                                        Consts.PDFEditorForFinish.Control.Size = pdfSize;
                                        Consts.PDFEditorForFinish.Control.Dock = DockStyle.Fill;
                                        Consts.PDFEditorForFinish.ShowToolBar = false;
                                        Consts.PDFEditorForFinish.ShowDefMenu = false;
                                        Consts.PDFEditorForFinish.LoadFile(_pdfFile);
                                        this.pnlPDF.Controls.Add(Consts.PDFEditorForFinish.Control);
                                        this.pnlPDF.Dock = System.Windows.Forms.DockStyle.Fill;
                                        if (Consts.PDFEditorForFinish == null)
                                        {
                                            SetBtnSignEnable(true);
                                            return;
                                        }
                                        // Add and delete signature handlers save the PDF to
                                        // _pdfFile; removing first keeps one subscription each.
                                        Consts.PDFEditorForFinish.OnAddSignature -= PDFShow_OnAddSignature;
                                        Consts.PDFEditorForFinish.OnAddSignature += PDFShow_OnAddSignature;
                                        Consts.PDFEditorForFinish.OnDelSignature -= PDFShow_OnDelSignature;
                                        Consts.PDFEditorForFinish.OnDelSignature += PDFShow_OnDelSignature;

                                        Consts.PDFEditorForFinish.SetSignView();
                                    }
                                }
                            }
                            else
                            {
                                Consts.PDFEditorForFinish = PDF.Helper.PdfHelper.GetPDF(pdftype);
                                if (Consts.PDFEditorForFinish == null)
                                {
                                    SetBtnSignEnable(true);
                                    return;
                                }
                                Consts.PDFEditorForFinish.OnAddSignature -= PDFShow_OnAddSignature;
                                Consts.PDFEditorForFinish.OnAddSignature += PDFShow_OnAddSignature;
                                Consts.PDFEditorForFinish.OnDelSignature -= PDFShow_OnDelSignature;
                                Consts.PDFEditorForFinish.OnDelSignature += PDFShow_OnDelSignature;

                                Consts.PDFEditorForFinish.SetSignView();
                            }

                            if (Consts.PDFEditorForFinish != null)
                            {
                                // The seal is placed by the control; the returned flag is not
                                // used, and the buttons are re-enabled by PDFShow_OnAddSignature.
                                bool result = Consts.PDFEditorForFinish.AddSeal();
                            }
                            else
                            {
                                SetBtnSignEnable(true);
                                FrmMessage.Show("签章控件加载失败！");
                            }
                        }
                    }
                    else
                    {
                        SetBtnSignEnable(true);
                        FrmMessage.Show("签章控件加载失败！");
                    }
                }
            }
            catch (Exception exp)
            {
                // Any exception re-enables the sign buttons so the user can try again.
                SetBtnSignEnable(true);
                LogHelper.WriteLog("btnCASign_Click异常:" + exp.Message, exp);
            }
        }

        #endregion

        #region 扫码签章

        private void btnAddSeal_Click(object sender, EventArgs e)
        {
            try
            {
                // Both scan settings are read up front; document-view mode passes them with the
                // user's credentials, the QR service address and the toolbar height to FrmShowDoc.
                string scanpdftype = WELRITEC.BaseLibrary.SettingConfig.SystemConfigManager().GetQRCodePDFType();
                string scancatype = WELRITEC.BaseLibrary.SettingConfig.SystemConfigManager().GetQRCodeCaType();
                if (Consts.IsRemoveEditPage)
                {
                    string serviceUrl = WELRITEC.BaseLibrary.SettingConfig.SystemConfigManager().GetQRCodeBaseServiceUrl();
                    _frmShowDoc.OnAddSignBtnVisibleEvent -= OnSetBtnSignEnable;
                    _frmShowDoc.OnAddSignBtnVisibleEvent += OnSetBtnSignEnable;
                    _frmShowDoc.OnContinueSignPnlVisibleEvent -= OnContinueSignPnlVisible;
                    _frmShowDoc.OnContinueSignPnlVisibleEvent += OnContinueSignPnlVisible;

                    _frmShowDoc.AddSealByPhone(scanpdftype, scancatype, Consts.UserName, Consts.Password,
                        Consts.AccessToken, serviceUrl, pnlToolStrip.Height);
                }
                else
                {
                    if (Consts.PDFEditorForFinish != null)
                    {
                        // The loaded PDF path is kept before any swap so a new control can reload
                        // it and signature events save back to it.
                        _pdfFile = Consts.PDFEditorForFinish.PathName;

                        //当前类型一致，无需切换PDF控件，使用
                        if (Consts.PDFEditorForFinish.PdfType() == scanpdftype)
                        {
                            Consts.PDFEditorForFinish.OnAddSignature -= PDFShow_OnAddSignature;
                            Consts.PDFEditorForFinish.OnAddSignature += PDFShow_OnAddSignature;
                            Consts.PDFEditorForFinish.OnDelSignature -= PDFShow_OnDelSignature;
                            Consts.PDFEditorForFinish.OnDelSignature += PDFShow_OnDelSignature;

                            // Controls that support continuous signing get handlers that switch
                            // the toolbar into or out of continuous-sign mode.
                            if (Consts.PDFEditorForFinish is IPdfContinuousSign) //PDF控件支持续签模式
                            {
                                IPdfContinuousSign ipdfConinuousSign = Consts.PDFEditorForFinish as IPdfContinuousSign;
                                ipdfConinuousSign.OnSetUpContinuousSign -= ipdfConinuousSign_OnSetUpContinuousSign;
                                ipdfConinuousSign.OnSetUpContinuousSign += ipdfConinuousSign_OnSetUpContinuousSign;

                                ipdfConinuousSign.OnCancleContinuousSign -= ipdfConinuousSign_OnCancleContinuousSign;
                                ipdfConinuousSign.OnCancleContinuousSign += ipdfConinuousSign_OnCancleContinuousSign;
                            }
                            Consts.PDFEditorForFinish.SetSignView();
                            // QR code controls also need the login data and service address, set
                            // by SetIpdfParam.
                            SetIpdfParam();
                        }
                        else //更换成当前模式的控件，当前控制与原控制一致。
                        {
                            if (Consts.PDFEditorForFinish != null)
                            {
                                Consts.PDFEditorForFinish.CloseDoc(1);
                                pnlPDF.Controls.Remove(Consts.PDFEditorForFinish.Control);
                                Consts.PDFEditorForFinish = PDF.Helper.PdfHelper.GetPDF(scanpdftype);
                                if (Consts.PDFEditorForFinish != null)
                                {
                                    // A replacement control fills the whole of pnlPDF; it is
                                    // loaded and added to pnlPDF only when _pdfFile exists on
                                    // disk.
                                    Size pdfSize = new Size(this.pnlPDF.Size.Width, this.pnlPDF.Size.Height);
                                    Consts.PDFEditorForFinish.Control.Location = new Point(0, 0);
                                    Consts.PDFEditorForFinish.Control.Size = pdfSize;
                                    Consts.PDFEditorForFinish.Control.Dock = DockStyle.Fill;
                                    if (!string.IsNullOrEmpty(_pdfFile) && File.Exists(_pdfFile))
                                    {
                                        Consts.PDFEditorForFinish.LoadFile(_pdfFile);
                                        pnlPDF.Controls.Add(Consts.PDFEditorForFinish.Control);
                                        if (Consts.PDFEditorForFinish is IPdfContinuousSign) //PDF控件支持续签模式
                                        {
                                            IPdfContinuousSign ipdfConinuousSign = Consts.PDFEditorForFinish as IPdfContinuousSign;
                                            ipdfConinuousSign.OnSetUpContinuousSign -= ipdfConinuousSign_OnSetUpContinuousSign;
                                            ipdfConinuousSign.OnSetUpContinuousSign += ipdfConinuousSign_OnSetUpContinuousSign;

                                            ipdfConinuousSign.OnCancleContinuousSign -= ipdfConinuousSign_OnCancleContinuousSign;
                                            ipdfConinuousSign.OnCancleContinuousSign += ipdfConinuousSign_OnCancleContinuousSign;
                                        }

                                        Consts.PDFEditorForFinish.OnAddSignature -= PDFShow_OnAddSignature;
                                        Consts.PDFEditorForFinish.OnAddSignature += PDFShow_OnAddSignature;
                                        Consts.PDFEditorForFinish.OnDelSignature -= PDFShow_OnDelSignature;
                                        Consts.PDFEditorForFinish.OnDelSignature += PDFShow_OnDelSignature;
                                        Consts.PDFEditorForFinish.SetSignView();
                                        SetIpdfParam();
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        SetBtnSignEnable(true);
                        return;
                    }

                    // Placing the seal happens after the control is ready; the returned flag is
                    // not used.
                    if (Consts.PDFEditorForFinish != null)
                    {
                        bool result = Consts.PDFEditorForFinish.AddSeal();
                    }
                    else
                    {
                        SetBtnSignEnable(true);
                        FrmMessage.Show("签章控件加载失败！");
                    }
                }
            }
            catch (Exception exp)
            {
                SetBtnSignEnable(true);
                LogHelper.WriteLog("btnScanSign:", exp);
            }

        }

        /// <summary>
        /// 签章成功后显示操作按钮
        /// </summary>
        private void OnSetBtnSignEnable(object sender, EventArgs e)
        {
            // Called when FrmShowDoc reports a change: the toolbar is always enabled and both sign
            // buttons follow FrmShowDoc's setBtnVisible flag.
            try
            {
                bool isEnable = _frmShowDoc.setBtnVisible;
                this.Invoke(new MethodInvoker(() =>
                {
                    pnlToolStrip.Enabled = true;
                    btnAddSeal.Enabled = isEnable;
                    btnCASign.Enabled = isEnable;
                }));
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("进入公告制作流程界面异常，", ex);
            }
        }

        /// <summary>
        /// Mirrors FrmShowDoc's continuous-sign panel state onto this form's panel and swaps the
        /// toolbar content to match.
        /// </summary>
        private void OnContinueSignPnlVisible(object sender, EventArgs e)
        {
            try
            {
                bool pnlSignVisible = _frmShowDoc.pnlContinueSignVisibleStatus;
                this.Invoke(new MethodInvoker(() =>
                {
                    pnlContinueSign.Visible = pnlSignVisible;
                    SetContinueAddByPnl(pnlSignVisible);
                }));
             }
            catch (Exception ex)
            {
                LogHelper.WriteLog("进入公告制作流程界面异常，", ex);
            }
        }

        /// <summary>
        /// Like OnSetBtnSignEnable, but the toolbar itself also follows setBtnVisible.
        /// </summary>
        private void OnContinueSignPnlExit(object sender, EventArgs e)
        {
            try
            {
                bool isEnable = _frmShowDoc.setBtnVisible;
                this.Invoke(new MethodInvoker(() =>
                {
                    pnlToolStrip.Enabled = isEnable;
                    btnAddSeal.Enabled = isEnable;
                    btnCASign.Enabled = isEnable;
                }));
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("进入公告制作流程界面异常，", ex);
            }
        }

        //保存服务端需要的签章参数内容
        private void PDFShow_OnAddSignature(object sender, ControlEventArgs e)
        {
            // Writes the signed document back to the file it was loaded from and re-enables the
            // sign buttons.
            Consts.PDFEditorForFinish.SaveAs(_pdfFile);
            SetBtnSignEnable(true);
        }

        private void PDFShow_OnDelSignature(object sender, ControlEventArgs e)
        {
            // Saves to the same path after a signature is removed, so the file always matches what
            // the control shows.
            Consts.PDFEditorForFinish.SaveAs(_pdfFile);
        }

        #endregion

        #region 切换续签模式事件

        /// <summary>
        /// Entering continuous signing shows the exit panel in place of the buttons, then disables
        /// the toolbar and both sign buttons.
        /// </summary>
        private void ipdfConinuousSign_OnSetUpContinuousSign(object sender,ControlEventArgs e)
        {
            this.Invoke(new MethodInvoker(() =>
            {
                pnlContinueSign.Visible = true;
                SetContinueAddByPnl(true);
            }));
            SetBtnSignEnable(false);
        }

        /// <summary>
        /// Leaving continuous signing hides the exit panel and re-enables the toolbar and sign
        /// buttons.
        /// </summary>
        private void ipdfConinuousSign_OnCancleContinuousSign(object sender, ControlEventArgs e)
        {
            pnlContinueSign.Visible = false;
            SetBtnSignEnable(true);
        }

        /// <summary>
        /// 设置左侧属性控件与连续签章退出控件
        /// </summary>
        public void SetContinueAddByPnl(bool pnlContinueSignVisible)
        {
            try
            {
                // Invoke lets background handlers call this method; on the UI thread it runs at
                // once.
                this.Invoke(new MethodInvoker(() =>
                {
                    if (pnlContinueSignVisible)
                    {
                        //连续签章模式显示退出控件
                        pnlContinueSign.Visible = true;
                        pnlContinueSign.BringToFront();
                        pnlContinueSign.Dock = DockStyle.Fill;
                        pnlToolStripPart.Visible = false;
                        // The hint is centred in the panel and the exit label placed 4 px to its
                        // right and 4 px higher: a 555 px panel and a 161 px hint give x 197, exit
                        // at x 362, y 8.
                        int leftLocal1 = (pnlContinueSign.Width - lblContinueAddTig.Width) / 2;
                        int TopLocal1 = 12;
                        lblContinueAddTig.Location = new Point(leftLocal1, TopLocal1);
                        lblContinueAddExit.Location = new Point(lblContinueAddTig.Location.X + lblContinueAddTig.Width+4, 
                            lblContinueAddTig.Location.Y-4);
                    }
                    else
                    {
                        //非连续签章模式显示操作按钮框
                        pnlContinueSign.Visible = false;
                        // Normal mode brings the button strip back and docks it to fill the
                        // toolbar.
                        pnlToolStripPart.Visible = true;
                        pnlToolStripPart.BringToFront();
                        pnlToolStripPart.Dock = DockStyle.Fill;
                    }
                }));

            }
            catch (Exception exp)
            {
                LogHelper.WriteLog(exp.Message, exp);
            }
        }
        #endregion

        #region 控制相关操作按钮的可用性
        private void SetBtnSignEnable(bool isEnable)
        {
            // Toolbar and both sign buttons are switched together on the UI thread.
            this.Invoke(new MethodInvoker(() =>
            {
                pnlToolStrip.Enabled = isEnable;
                btnAddSeal.Enabled = isEnable;
                btnCASign.Enabled = isEnable;
            }));
        }
        #endregion

        #region 设置PDF控件的相关参数

        /// <summary>
        /// 设置服务端需要的参数
        /// </summary>
        public void SetIpdfParam()
        {
            try
            {
                // Only control types whose name starts with "qrcodepdf", in any case, get
                // parameters; the cast uses "as", so a control without IPdfQRCodeV3 throws on use
                // and the catch logs it.
                if (Consts.PDFEditorForFinish.PdfType().ToLower().StartsWith("qrcodepdf"))
                {
                    IPdfQRCodeV3 ipdf = Consts.PDFEditorForFinish as IPdfQRCodeV3;
                    Dictionary<string, string> paras = new Dictionary<string, string>();
                    paras.Add("userName", Consts.UserName);
                    paras.Add("password", Consts.Password);
                    paras.Add("accessToken", Consts.AccessToken);
                    //这个用于显示二维码弹出界面设置的服务器地址
                    paras.Add("serviceUrl", WELRITEC.BaseLibrary.SettingConfig.SystemConfigManager().GetQRCodeBaseServiceUrl());
                    string signUserId = "";
                    paras.Add("signUserId", signUserId);
                    ipdf.SetQRCodeParas(paras);
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message, ex);
            }
        }

        #endregion

        #region 点击退出连续签章按钮执行的相关处理

        private void lblContinueAddExit_Click(object sender, EventArgs e)
        {
            // In document-view mode the panel hides only when FrmShowDoc confirms the exit; in
            // editor mode a control with continuous signing cancels it and the normal buttons
            // return.
            if (Consts.IsRemoveEditPage)
            {
                if (_frmShowDoc.ExitContinueSign())
                {
                    pnlContinueSign.Visible = false;
                }
            }
            else
            {
                if(Consts.PDFEditorForFinish is IPdfContinuousSign)
                {
                    IPdfContinuousSign ipdfConinuousSign = Consts.PDFEditorForFinish as IPdfContinuousSign;
                    ipdfConinuousSign.CancleConinuousSignModel();
                    pnlContinueSign.Visible = false;
                    SetContinueAddByPnl(false);
                }
            }
        }

        #endregion

        #region 三种方式的导出

        private void TSMIPDF_Click(object sender, EventArgs e)
        {
            try
            {
                // Saves the shown document before copying "GeneralFile" with the PDF extension to
                // the chosen path; the default name is Consts.TenderName.
                IsCanLeave = false;
                SaveDoc();
                string titleName = "导出为";

                SaveFileDialog fileDialog = new SaveFileDialog();

                fileDialog.Filter = string.Format("{0}(*.pdf)|*.pdf", Consts.ApplicationName);
                fileDialog.FilterIndex = 2;
                fileDialog.RestoreDirectory = true;

                fileDialog.Title = titleName;
                fileDialog.FileName = Consts.TenderName;
                fileDialog.DefaultExt = "pdf";
                if (fileDialog.ShowDialog() == DialogResult.OK)
                {
                    string saveFilePath = fileDialog.FileName;

                    ResetExportLocation();

                    string biddingPDF = Path.Combine(Consts.EditPath, "GeneralFile" + Consts.PurchasePDFFileNameExt);

                    // ImportDocument is used here as a copy from the working PDF to the user's
                    // target.
                    FrmMainControl.Manager.ImportDocument(biddingPDF, saveFilePath);

                    string filename = Path.GetFileName(saveFilePath);
                    string txtinfo = string.Format("成功导出文件 [ {0} ] 是否为您打开目录?", filename);
                    DialogResult dr = DialogResult.No;
                    dr = FrmMessage.Show(txtinfo, FrmMessageType.YesNo);
                    if (dr == DialogResult.Yes)
                    {
                        FrmMainControl.Manager.OpenFolderAndSelectFile(saveFilePath);
                    }
                    SetDoingOrDidUI(true);
                }
                // The page is unlocked on both OK and cancel.
                IsCanLeave = true;
                SetDoingOrDidUI(true);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("异常", ex);
            }
        }

        private void TSMIWord_Click(object sender, EventArgs e)
        {
            // The Word export handler does not read its arguments, so passing null is enough.
            btnExportWordFile_Click(null, null);
        }

        /// <summary>
        /// Same steps as btnExportBiddingFile_Click without the GDTNEW menu and the focus move:
        /// lock the page, save in editor mode, check the notice for type "07", then pick the
        /// target.
        /// </summary>
        private void TSMIEgg_Click(object sender, EventArgs e)
        {
            try
            {
                IsCanLeave = false;
                SetDoingOrDidUI(false);
                if (Consts.IsRemoveEditPage == false)
                {
                    SaveDoc();
                }
                if (Consts.GeneralFileType == "07")
                {
                    if (!SearchFileNeedNotice(false))
                    {
                        return;
                    }
                }
                    ExportPurchaseFile();
            }
            catch (Exception exp)
            {
                LogHelper.WriteLog("公告文件导出时异常，异常:" + exp.Message, exp);
            }
        }


        private void btnEditFile_Click(object sender, EventArgs e)
        {
            try
            {
                // When the working copy exists and is free, it is opened with an open-success
                // callback that starts FrmShowDoc's file watching; otherwise an existing file is
                // opened without watching. currentFileFullName is set only by InitData.
                if (FrmMainControl.Manager.IsFileExistOrNotUsed(currentFileFullName))
                {
                    FrmControl.AsyncProcessStart((openSucc, info) =>
                    {
                        if (!openSucc)
                        {
                            LogHelper.WriteLog("打开文件超时：" + currentFileFullName);
                        }
                        else
                        {
                            _frmShowDoc.WatchTempFile();
                            LogHelper.WriteLog("word文件打开成功：" + currentFileFullName);
                        }
                    }, currentFileFullName, 20, 100);
                }
                else
                {
                    if (File.Exists(currentFileFullName))
                    {
                        FrmControl.AsyncProcessStart((openSucc, info) => { }, currentFileFullName, 20, 100);
                    }
                } 
            }
            catch (Exception exp)
            {
                LogHelper.WriteLog("打开word失败：" + exp.Message + "\r\n路径：" + currentFileFullName + "\r\n打开整个文件进行编辑");
            }
        }
        #endregion
    }

}
